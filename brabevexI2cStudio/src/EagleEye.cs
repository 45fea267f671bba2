using System;
using System.Windows.Forms;
using System.Drawing;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Class EagleEye
    /// </summary>
    public class EagleEye : Control
    {
        /// <summary>
        /// The m_tp_index
        /// </summary>
        private ToolTip m_tp_index;
        /// <summary>
        /// The m_click_timer
        /// </summary>
        private Timer m_click_timer;

        /// <summary>
        /// The m_alternating_brush
        /// </summary>
        private SolidBrush m_alternating_brush;
        /// <summary>
        /// The m_bg_brush
        /// </summary>
        private SolidBrush m_bg_brush;
        /// <summary>
        /// The m_index_brush
        /// </summary>
        private SolidBrush m_index_brush;
        /// <summary>
        /// The m_border_pen
        /// </summary>
        private Pen m_border_pen;

        /// <summary>
        /// The m_rowcount
        /// </summary>
        private Int64 m_count;
        /// <summary>
        /// The m_firstvisibleindex
        /// </summary>
        private Int64 m_index;
        /// <summary>
        /// The m_lastvisibleindex
        /// </summary>
        private Int64 m_last_visible_index;

        /// <summary>
        /// The m_tooltip_enabled
        /// </summary>
        private bool m_tool_tip_enabled;
        /// <summary>
        /// The m_last_clicked_index
        /// </summary>
        private Int64 m_last_clicked_index;
        /// <summary>
        /// The m_mouse_clicked
        /// </summary>
        private bool m_mouse_clicked;
        /// <summary>
        /// The m_last_mouse_y_position
        /// </summary>
        private int m_last_mouse_y_position;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Events
        /// <summary>
        /// Event EagleEyeClick
        /// </summary>
        public event EventHandler<EagleEyeClickEventArgs> EagleEyeClick;
        /// <summary>
        /// Class EagleEyeClickEventArgs
        /// </summary>
        public class EagleEyeClickEventArgs : EventArgs  // delegate of Event give new type
        {
            /// <summary>
            /// Gets or sets the index.
            /// </summary>
            /// <value>The index.</value>
            public Int64 Index { get; set; }
        };
        #endregion Events

        /// <summary>
        /// Constructor
        /// </summary>
        public EagleEye()
            : base()
        {
            // Initialize Windows Form Components
            InitializeComponent();
            // Create I2C Panel Tool Tip
            m_tp_index = new ToolTip();
            // ShowAlways lets the tooltip appear even when the owning form is not the active
            // window. ShowToolTip keeps this in step with m_tool_tip_enabled.
            m_tp_index.ShowAlways = true;
            m_tool_tip_enabled = true;

            // Private Globals
            m_last_mouse_y_position = 0;

            // Public Globals
            m_count = 0;
            m_index = 0;
            m_last_visible_index = 0;

            ShowAlternatingColor = true;

            // Local Globals
            m_mouse_clicked = false;
            // -1 is never a row index, so the first click on any row, row 0 included, counts as a
            // change and gets queued.
            m_last_clicked_index = -1;

            // Create Drawing Colors
            m_alternating_brush = new SolidBrush(Color.FromArgb(216, 228, 248));
            m_bg_brush = new SolidBrush(Color.White);
            m_index_brush = new SolidBrush(SystemColors.MenuHighlight);
            m_border_pen = new Pen(SystemColors.ControlDark);

            // Create Event Click Timer
            m_click_timer = new Timer();
            // Clicks and drags only set m_mouse_clicked and m_last_clicked_index. This timer
            // delivers at most one EagleEyeClick per 150 ms tick, carrying the latest row, so a
            // drag across many rows raises far fewer events than mouse moves. Windows Forms timers
            // tick on the UI thread, so handlers run there.
            m_click_timer.Interval = 150;	// 150ms
            m_click_timer.Tick += new System.EventHandler(m_click_timer_Tick);
            m_click_timer.Start();

            // Turn off Base User Paint to Remove Background Flicker
            this.SetStyle(
                    ControlStyles.UserPaint |
                    ControlStyles.Opaque |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer,
                true);
        }

        #region Properties
        /// <summary>
        /// Gets or sets the row count.
        /// </summary>
        /// <value>The row count.</value>
        public Int64 RowCount
        {
            get
            {
                return m_count;
            }
            set
            {
                // Storing a new value does not repaint. The owner must invalidate the control
                // after changing RowCount, VisibleTopIndex or LastVisibleIndex.
                if (m_count != value)
                {
                    m_count = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the visible top index.
        /// </summary>
        /// <value>The visible top index.</value>
        public Int64 VisibleTopIndex
        {
            get
            {
                return m_index;
            }
            set
            {
                if (m_index != value)
                {
                    // VisibleTopIndex and LastVisibleIndex are both inclusive. Painting highlights
                    // every row from one to the other. Neither is checked against RowCount.
                    m_index = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the last index of the visible.
        /// </summary>
        /// <value>The last index of the visible.</value>
        public Int64 LastVisibleIndex
        {
            get
            {
                return m_last_visible_index;
            }
            set
            {
                if (m_last_visible_index != value)
                {
                    m_last_visible_index = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the alternating.
        /// </summary>
        /// <value>The color of the alternating.</value>
        public Color AlternatingColor
        {
            get
            {
                return m_alternating_brush.Color;
            }
            set
            {
                // The brush colour is changed in place, so it takes effect on the next paint
                // without a new brush.
                m_alternating_brush.Color = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        public Color BackgroundColor
        {
            get
            {
                return m_bg_brush.Color;
            }
            set
            {
                m_bg_brush.Color = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the visible area.
        /// </summary>
        /// <value>The color of the visible area.</value>
        public Color VisibleAreaColor
        {
            get
            {
                return m_index_brush.Color;
            }
            set
            {
                m_index_brush.Color = value;
            }
        }

        /// <summary>
        /// Shows the color of the alternating.
        /// </summary>
        /// <value><c>true</c> if [show alternating color]; otherwise, <c>false</c>.</value>
        public bool ShowAlternatingColor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show tool tip].
        /// </summary>
        /// <value><c>true</c> if [show tool tip]; otherwise, <c>false</c>.</value>
        public bool ShowToolTip
        {
            get
            {
                return m_tool_tip_enabled;
            }
            set
            {
                m_tool_tip_enabled = value;
                m_tp_index.ShowAlways = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// M_clicks the timer_ tick.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_click_timer_Tick(object sender, System.EventArgs e)
        {
            // The flag is cleared on every tick whether or not anyone listens. A row clicked with
            // no subscriber is dropped, not delivered later.
            if ((EagleEyeClick != null) && m_mouse_clicked)
            {
                EagleEyeClickEventArgs eea = new EagleEyeClickEventArgs();
                eea.Index = m_last_clicked_index;
                EagleEyeClick(this, eea);
            }
            m_mouse_clicked = false;
        }

        /// <summary>
        /// Raises the click event
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs" /> that contains the event data.</param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                m_last_mouse_y_position = e.Y;
                // Clicking the row already reported raises nothing, because m_last_clicked_index
                // still holds it across ticks.
                if (m_last_clicked_index != CalcTopIndex(m_last_mouse_y_position))
                {
                    m_last_clicked_index = CalcTopIndex(m_last_mouse_y_position);
                    m_mouse_clicked = true;
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="E:MouseMove" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Checking RowCount keeps CalcTopIndex away from zero rows. A repeated Y is ignored so
            // the tooltip is not reset on every move.
            if ((RowCount > 0) && (m_last_mouse_y_position != e.Y))
            {
                m_last_mouse_y_position = e.Y;

                Int64 index = CalcTopIndex(m_last_mouse_y_position);

                if (m_tool_tip_enabled)
                {
                    m_tp_index.SetToolTip(this, String.Format("Row index: {0}", index));
                }

                // Dragging with the left button held queues each new row under the pointer. The
                // click timer throttles delivery.
                if ((e.Button == MouseButtons.Left) && (m_last_clicked_index != index))
                {
                    m_last_clicked_index = index;
                    m_mouse_clicked = true;
                }

            }
        }

        /// <summary>
        /// On paint
        /// </summary>
        /// <param name="pe">The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // if row count is greater than 0 and last visible row is not greater then row count
            if ((RowCount > 0) && (LastVisibleIndex != RowCount))
            {
                // Draw Instrument Control Outlin
                pe.Graphics.DrawRectangle(m_border_pen, 0, 0, Width - 1, Height - 1);

                // height of the row
                float rect_height = ((float)(Height - 2) / (float)RowCount);
                // create rectangle for next row
                RectangleF row_rect = new RectangleF(1.0f, 1.0f, Width - 2, rect_height);

                // If we have enough space to paint alternating color
                if (rect_height > 2)
                {
                    // Each row gets its own strip, starting at y = 1 inside the border. For
                    // example, Height 202 and RowCount 50 give 200 / 50 = 4 px per row. This
                    // branch runs only when strips are over 2 px.
                    for (int index = 0; index < RowCount; index++)
                    {
                        // Rows inside the inclusive visible range are filled with the highlight
                        // colour instead of the row colour.
                        if ((index >= VisibleTopIndex) && (index <= LastVisibleIndex))
                        {
                            pe.Graphics.FillRectangle(m_index_brush, row_rect);
                        }
                        else
                        {
                            if (ShowAlternatingColor)
                            {
                                // Odd rows use the alternating colour and even rows the
                                // background.
                                if ((index % 2) != 0)
                                {
                                    pe.Graphics.FillRectangle(m_alternating_brush, row_rect);
                                }
                                else
                                {
                                    pe.Graphics.FillRectangle(m_bg_brush, row_rect);
                                }
                            }
                            else
                            {
                                pe.Graphics.FillRectangle(m_bg_brush, row_rect);
                            }
                        }
                        // Y accumulates as a float, so fractional heights add up, e.g. 2.5 px rows
                        // land at 1, 3.5, 6, and so on.
                        row_rect.Y += rect_height;
                    }
                }
                else // size of rows are smaller than 3 pixels so just fill the region highlight
                {
                    // At 2 px or less per row (e.g. Height 202 and RowCount 1000 give 0.2 px),
                    // per-row strips would blur together. The background is filled once and the
                    // visible range is drawn as a single block.
                    pe.Graphics.FillRectangle(m_bg_brush, 1, 1, Width - 2, Height - 2);
                    row_rect.Y = rect_height * VisibleTopIndex;
                    // The block covers the inclusive range. For example, rows 100 to 149 at 0.2 px
                    // give Y 20 and height 10.
                    row_rect.Height = rect_height * (LastVisibleIndex - VisibleTopIndex + 1);
                    // The block is kept at least 2 px tall so a short visible range still shows.
                    // For example, 5 rows at 0.2 px would give 1 px.
                    if (row_rect.Height < 2)
                    {
                        row_rect.Height = 2.0f;
                    }
                    pe.Graphics.FillRectangle(m_index_brush, row_rect);
                }

                if (m_tool_tip_enabled)
                {
                    // Refreshed on every paint because the row under a given Y changes whenever
                    // RowCount or Height changes.
                    m_tp_index.SetToolTip(this, String.Format("Row Index: {0}", CalcTopIndex(m_last_mouse_y_position)));
                }
            }
            else
            {
                // Drawn when there are no rows or LastVisibleIndex equals RowCount. The strip then
                // shows as an empty, inactive box.
                pe.Graphics.DrawRectangle(new Pen(SystemColors.InactiveBorder), 0, 0, Width - 1, Height - 1);
                pe.Graphics.FillRectangle(new SolidBrush(SystemColors.InactiveCaptionText), 1, 1, Width - 2, Height - 1);
            }

            // pass on event to parent
            base.OnPaint(pe);
        }

        /// <summary>
        /// Calculates the top index.
        /// </summary>
        /// <param name="y_location">The y_location.</param>
        /// <returns>Int64.</returns>
        private Int64 CalcTopIndex(int y_location)
        {
            // height of grid
            float rect_height = ((float)(Height - 2) / (float)RowCount);
            // Always calculate at the 0 minus border.
            Int64 index = (Int64)((y_location - 1) / rect_height);
            // Subtracting 1 skips the top border. For example, with 4 px rows, y = 9 gives 8 / 4 =
            // row 2. y = 0 gives -0.25, which truncates to 0 anyway.
            if (index < 0)
                index = 0;
            // Pointer positions on the bottom border map to the last row. With RowCount 0 the row
            // height is infinite, the index comes out 0, and this clamp turns it into -1.
            if (index > (RowCount - 1))
                index = RowCount - 1;
            return index;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_click_timer != null)
                {
                    // Disposing the timer stops it, so no tick raises EagleEyeClick after
                    // disposal. Setting the fields to null makes a second Dispose call do nothing.
                    m_click_timer.Dispose();
                    m_click_timer = null;
                }
                if (m_tp_index != null)
                {
                    m_tp_index.Dispose();
                    m_tp_index = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}

/*
 * Wraps a row renderer in a user control and adds a header strip for column titles, a thumb wheel,
 * four navigation buttons and an overview strip that shows which part of the list is in view. Most
 * public members pass straight through to the renderer, and the renderer's events are raised again
 * as this control's own events, so callers never touch the renderer. Whenever the renderer reports
 * a change, the button states and the overview strip are brought back in line with its top row,
 * visible range and row count. A second constructor builds a bare renderer for printing, where a
 * print job calls BeginPrint, then Print once per page, then EndPrint. A shared flag stops the
 * ScrollOffset setter and the thumb wheel handler from running inside each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class AdvancedLister : UserControl
    {
        /// <summary>
        /// Shared by the screen header and the printed header; both drawing methods change its
        /// colour before each line, so the colour left over from a previous call does not matter.
        /// </summary>
        private Pen m_pen;
        private SolidBrush m_brush;
        /// <summary>
        /// Cached header bitmap and its Graphics; they are rebuilt only when the header box changes
        /// size, otherwise the same bitmap is redrawn in place.
        /// </summary>
        private Bitmap m_image;
        private Graphics m_graphics;
        /// <summary>
        /// Column widths received in print mode; Print uses them to draw the printed header, so a
        /// ColumnSettingsChanged event must have arrived before the first Print call.
        /// </summary>
        private int[] m_print_columns_settings;

        /// <summary>
        /// Created on first use by the Graphics property and then kept for later calls.
        /// </summary>
        private Graphics m_graph;

        private bool m_print_mode;

        private bool m_eagle_eye_visible;

        /// <summary>
        /// Re-entry guard: while set, the ScrollOffset setter and the thumb wheel handler do
        /// nothing, so a scroll that is already being applied is not applied a second time from
        /// inside its own call chain.
        /// </summary>
        private bool m_lock_scrolloffset;

        public AdvancedLister()
        {
            // Creates the child controls and wires their events first; the fields set below do not
            // depend on the layout.
            InitializeComponent();

            this.m_eagle_eye_visible = true;

            this.m_print_mode = false;

            this.m_lock_scrolloffset = false;

            this.m_pen = new Pen(SystemColors.InactiveBorder);

            this.m_brush = new SolidBrush(Color.Black);
        }
        /// <summary>
        /// Printing constructor: InitializeComponent is not called, so the table, buttons, thumb
        /// wheel, overview strip and header box are never created, and only the renderer built here
        /// exists.
        /// </summary>
        public AdvancedLister(bool print_mode)
        {
            // Print mode makes UpdateButtons, the thumb wheel handler and the screen header
            // handler return at once, since the controls they use do not exist.
            this.m_print_mode = true;

            this.m_lock_scrolloffset = false;

            this.m_adv_renderer = new AdvListerRenderer();
            this.m_adv_renderer.AlternatingColor = Color.FromArgb(216, 228, 248);
            this.m_adv_renderer.Background = Color.White;
            this.m_adv_renderer.Name = "m_adv_renderer";
            this.m_adv_renderer.RowCount = 0;
            this.m_adv_renderer.SelectRow = -1;
            this.m_adv_renderer.SeparatorColor = SystemColors.Control;
            this.m_adv_renderer.TopRowIndex = 0;
            this.m_adv_renderer.TopRowPosition = 0;
            // Only row requests and column widths are wired here; RendererChanged is left
            // unhooked, so nothing in this mode tries to update the missing buttons or overview
            // strip.
            this.m_adv_renderer.RowNeeded += this.m_adv_renderer_RowNeeded;
            this.m_adv_renderer.ColumnSettingsChanged += this.m_adv_renderer_print_ColumnSettingsChanged;
            this.m_adv_renderer.PrintMode = true;

            this.m_pen = new Pen(SystemColors.InactiveBorder);

            this.m_brush = new SolidBrush(Color.Black);
        }

        public class RowNeededEventArgs : EventArgs
        {
            /// <summary>
            /// The row object the renderer is asking for; the handler fills this same instance.
            /// </summary>
            public AdvListerRow Row { get; set; }
        }

        public event EventHandler<RowNeededEventArgs> RowNeeded;

        public class RowMouseClickedEventArgs : EventArgs
        {
            public long Index { get; set; }
        }

        public event EventHandler<RowMouseClickedEventArgs> RowMouseClicked;

        public class RowMouseDoubleClickedEventArgs : EventArgs
        {
            public long Index { get; set; }
        }

        public event EventHandler<RowMouseDoubleClickedEventArgs> RowMouseDoubleClicked;

        public class LockNeededEventArgs : EventArgs
        {
            public bool LockNeeded { get; set; }
        }

        public event EventHandler<LockNeededEventArgs> LockNeeded;

        public class ManualScrollEventArgs : EventArgs
        {
            public bool ManualScrollEnabled { get; set; }
        }

        public event EventHandler<ManualScrollEventArgs> ManualScroll;

        /// <summary>
        /// Redraws one row by index through the renderer.
        /// </summary>
        public void InvalidRow(long index)
        {
            this.m_adv_renderer.UpdateRow(index);
        }

        public void Invalid()
        {
            this.m_adv_renderer.Invalidate();
        }
        
        public void Clear()
        {
            this.m_adv_renderer.Clear();
        }

        public void BeginPrint()
        {
            this.m_adv_renderer.BeginPrint();
        }

        /// <summary>
        /// Resizes the renderer to the page width first, so its column layout fits the page. It
        /// then draws the header band, which moves the origin and clip below the header and shrinks
        /// the height, and finally lets the renderer print rows into the space that is left and
        /// returns the renderer's result.
        /// </summary>
        public bool Print(Graphics graph, Rectangle margin)
        {
            this.m_adv_renderer.Width = margin.Width;
            margin = this.PrintColumns(graph, margin, this.m_print_columns_settings);
            return this.m_adv_renderer.Print(graph, margin);
        }

        /// <summary>
        /// Nothing to undo here.
        /// </summary>
        public void EndPrint()
        {

        }

        /// <summary>
        /// Hides the overview strip by squeezing its table column to zero width rather than
        /// removing the control; an AutoSize style gives the column its width back.
        /// </summary>
        public bool EnableEagleEye
        {
            get { return this.m_eagle_eye_visible; }
            set
            {
                this.m_eagle_eye_visible = value;
                if (!this.m_eagle_eye_visible)
                {
                    this.m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, 0);
                }
                else
                {
                    this.m_tlp_main.ColumnStyles[1] = new ColumnStyle(SizeType.AutoSize);
                }
            }
        }

        public bool ShowEagleEyeToolTip
        {
            get { return this.m_eagle_eye.ShowToolTip; }
            set { this.m_eagle_eye.ShowToolTip = value; }
        }

        public bool EnableRowSeparator
        {
            get { return this.m_adv_renderer.EnableRowSeparator; }
            set { this.m_adv_renderer.EnableRowSeparator = value; }
        }

        public Color SeparatorColor
        {
            get { return this.m_adv_renderer.SeparatorColor; }
            set { this.m_adv_renderer.SeparatorColor = value; }
        }

        public long RowCount
        {
            get { return this.m_adv_renderer.RowCount; }
            set { this.m_adv_renderer.RowCount = value; }
        }

        /// <summary>
        /// Write-only: the value goes straight to the renderer's ScrollOffset. A nested write that
        /// arrives while the lock is held is dropped.
        /// </summary>
        public int ScrollOffset
        {
            set
            {
                if (this.m_lock_scrolloffset)
                {
                    return;
                }
                this.m_lock_scrolloffset = true;
                this.m_adv_renderer.ScrollOffset = value;
                this.m_lock_scrolloffset = false;
            }
        }

        public int TopRowPosition
        {
            get { return this.m_adv_renderer.TopRowPosition; }
            set { this.m_adv_renderer.TopRowPosition = value; }
        }

        /// <summary>
        /// Clamps the requested top row to LastTopRowIndex before applying it, so the view cannot
        /// start past the last full page. For example, with LastTopRowIndex 90 a request for 95
        /// becomes 90. The pixel position is applied after the index.
        /// </summary>
        private void UpdatePosition(int position, long index)
        {
            // check the new possition correct
            if (index > this.LastTopRowIndex)
            {
                this.m_adv_renderer.TopRowIndex = this.LastTopRowIndex;
            }
            else
            {
                this.m_adv_renderer.TopRowIndex = index;
            }
            this.m_adv_renderer.TopRowPosition = position;
        }

        public long TopRowIndex
        {
            get { return this.m_adv_renderer.TopRowIndex; }
            // Clamps to RowCount, not LastTopRowIndex: with 100 rows, a value of 150 becomes 100.
            set
            {
                if (value > this.RowCount)
                {
                    this.m_adv_renderer.TopRowIndex = this.RowCount;
                }
                else
                {
                    this.m_adv_renderer.TopRowIndex = value;
                }
            }
        }

        public long LastTopRowIndex
        {
            get { return this.m_adv_renderer.LastTopRowIndex; }
        }

        public long SelectRow
        {
            get { return this.m_adv_renderer.SelectRow; }
            set { this.m_adv_renderer.SelectRow = value; }
        }

        /// <summary>
        /// Pushes the colour to the overview strip as well, so its stripes match the rows, and
        /// repaints the strip at once.
        /// </summary>
        public Color AlternatingColor
        {
            get
            {
                return this.m_adv_renderer.AlternatingColor;
            }
            set
            {
                this.m_adv_renderer.AlternatingColor = value;
                this.m_eagle_eye.AlternatingColor = value;
                this.m_eagle_eye.Invalidate();
            }
        }

        public Color Background
        {
            get { return this.m_adv_renderer.Background; }
            set { this.m_adv_renderer.Background = value; }
        }

        /// <summary>
        /// Hidden from the property grid and never serialized into designer code; columns are set
        /// in code at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AdvListerColumn> Columns
        {
            get { return this.m_adv_renderer.Columns; }
            set { this.m_adv_renderer.Columns = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Graphics Graphics
        {
            get 
            {
                if (this.m_graph == null)
                {
                    this.m_graph = this.CreateGraphics();
                }
                return this.m_graph; 
            }
        }

        /// <summary>
        /// Copies the renderer's top index, last visible index and row count into the overview
        /// strip, and repaints only when at least one of the three has changed.
        /// </summary>
        private void UpdateEagleEye()
        {
            // check for changes and INVALIDATE
            if (this.m_eagle_eye.LastVisibleIndex != this.m_adv_renderer.LastVisibleRowIndex ||
                this.m_eagle_eye.VisibleTopIndex != this.m_adv_renderer.TopRowIndex ||
                this.m_eagle_eye.RowCount != this.m_adv_renderer.RowCount)
            {
                this.m_eagle_eye.LastVisibleIndex = this.m_adv_renderer.LastVisibleRowIndex;
                this.m_eagle_eye.VisibleTopIndex = this.m_adv_renderer.TopRowIndex;
                this.m_eagle_eye.RowCount = this.m_adv_renderer.RowCount;
                this.m_eagle_eye.Invalidate();
            }
        }

        /// <summary>
        /// Sets the four navigation buttons from the scroll state. With no rows, all four are
        /// disabled. At the very top (index 0, offset 0), first and previous are off, and next and
        /// last are on only if the last visible row reaches the renderer's height, meaning there is
        /// more to scroll. At the bottom, first and previous are on, and next and last depend on
        /// whether the renderer reports that a new calculation is needed. Anywhere else, all four
        /// are on.
        /// </summary>
        private void UpdateButtons()
        {
            if (this.m_print_mode)
            {
                return;
            }
            if (this.m_adv_renderer.RowCount == 0)
            {
                this.m_btn_first_msg.Enabled = false;
                this.m_btn_prev_msg.Enabled = false;
                this.m_btn_next_msg.Enabled = false;
                this.m_btn_last_msg.Enabled = false;
            }
            else if (this.m_adv_renderer.TopRowIndex == 0 &&
                     this.m_adv_renderer.TopRowPosition == 0)
            {
                this.m_btn_first_msg.Enabled = false;
                this.m_btn_prev_msg.Enabled = false;
                if (this.m_adv_renderer.LastVisibleRowEndPosition < this.m_adv_renderer.Height)
                {
                    this.m_btn_next_msg.Enabled = false;
                    this.m_btn_last_msg.Enabled = false;
                }
                else
                {
                    this.m_btn_next_msg.Enabled = true;
                    this.m_btn_last_msg.Enabled = true;
                }
            }
            else if((this.m_adv_renderer.TopRowIndex == this.m_adv_renderer.LastTopRowIndex &&
                    -this.m_adv_renderer.TopRowPosition == this.m_adv_renderer.LastTopRowPosition) ||
                    this.m_adv_renderer.TopRowIndex > this.m_adv_renderer.LastTopRowIndex)
            {
                this.m_btn_first_msg.Enabled = true;
                this.m_btn_prev_msg.Enabled = true;
                if (this.m_adv_renderer.NewCalculationNeeded)
                {
                    this.m_btn_next_msg.Enabled = true;
                    this.m_btn_last_msg.Enabled = true;
                }
                else
                {
                    this.m_btn_next_msg.Enabled = false;
                    this.m_btn_last_msg.Enabled = false;
                }
            }
            else
            {
                this.m_btn_first_msg.Enabled = true;
                this.m_btn_prev_msg.Enabled = true;
                this.m_btn_next_msg.Enabled = true;
                this.m_btn_last_msg.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after any renderer change so the buttons and the overview strip never lag behind
        /// the view.
        /// </summary>
        private void m_adv_renderer_RendererChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
            this.UpdateEagleEye();
        }

        /// <summary>
        /// Turns the wheel's deflection into a scroll speed. The deflection is the distance of the
        /// angle from 90; max is half of MoveableAngels, which is 90 with the designer's 180. The
        /// thresholds are then about 85, 81.8, 75, 69.2, 64.3 and 60, and they give multipliers of
        /// 128, 32, 16, 8, 4 and 2, or 1 below 60. For example, angle 10 gives a deflection of 80,
        /// which exceeds 75, so the scroll is value times 16.
        /// </summary>
        private void m_thumb_wheel_ValueChanged(object sender, ThumbWheel.EventArgsThumbwheel e)
        {
            if (this.m_print_mode)
            {
                return;
            }
            if (this.m_lock_scrolloffset)
            {
                return;
            }

            this.m_lock_scrolloffset = true;

            // A zero value means the wheel is at rest, so no scroll and no ManualScroll event
            // follow.
            if (e.m_value != 0)
            {
                int max = this.m_thumb_wheel.MoveableAngels / 2;
                int val = Math.Abs(e.m_angle - 90);
                if (val > max - 5)
                {
                    this.m_adv_renderer.ScrollOffset = e.m_value * 128;
                    // Writes the applied offset to the console for debugging.
                    Console.WriteLine("64 Value: {0}", e.m_value * 128);
                }
                else if (val > max / 1.1)
                {
                    this.m_adv_renderer.ScrollOffset = e.m_value * 32;
                    Console.WriteLine("16 Value: {0}", e.m_value * 32);
                }
                else if (val > max / 1.2)
                {
                    this.m_adv_renderer.ScrollOffset = e.m_value * 16;
                    Console.WriteLine("8 Value: {0}", e.m_value * 16);
                }
                else if (val > max / 1.3)
                {
                    this.m_adv_renderer.ScrollOffset = e.m_value * 8;
                    Console.WriteLine("4 Value: {0}", e.m_value * 8);
                }
                else if (val > max / 1.4)
                {
                    this.m_adv_renderer.ScrollOffset = e.m_value * 4;
                    Console.WriteLine("2 Value: {0}", e.m_value * 4);
                }
                else if (val > max / 1.5)
                {
                    this.m_adv_renderer.ScrollOffset = e.m_value * 2;
                    Console.WriteLine("2 Value: {0}", e.m_value * 2);
                }
                else
                {
                    this.m_adv_renderer.ScrollOffset = e.m_value;
                    Console.WriteLine("1 Value: {0}", e.m_value);
                }

                if (this.ManualScroll != null)
                {
                    this.ManualScroll(this, new ManualScrollEventArgs()
                    {
                        ManualScrollEnabled = true,
                    });
                }
            }

            // Released at the end, so later ScrollOffset writes and wheel moves are accepted
            // again.
            this.m_lock_scrolloffset = false;
        }

        /// <summary>
        /// Passes the renderer's own row object on, so whatever the subscriber puts into Row is
        /// what the renderer draws.
        /// </summary>
        private void m_adv_renderer_RowNeeded(object sender, AdvListerRenderer.RowNeededEventArgs e)
        {
            if (this.RowNeeded != null)
            {
                this.RowNeeded(this, new RowNeededEventArgs()
                {
                    Row = e.Row,
                });
            }
        }

        /// <summary>
        /// A row selection in the renderer is raised to callers as RowMouseClicked.
        /// </summary>
        private void m_adv_renderer_RowSelected(object sender, AdvListerRenderer.RowSelectedEventArgs e)
        {
            if (this.RowMouseClicked != null)
            {
                this.RowMouseClicked(this, new RowMouseClickedEventArgs()
                {
                    Index = e.Index,
                });
            }
        }

        /// <summary>
        /// The renderer's RowSynchronize is raised to callers as RowMouseDoubleClicked.
        /// </summary>
        private void m_adv_renderer_RowSynchronize(object sender, AdvListerRenderer.RowSynchronizeEventArgs e)
        {
            if (this.RowMouseDoubleClicked != null)
            {
                this.RowMouseDoubleClicked(this, new RowMouseDoubleClickedEventArgs()
                {
                    Index = e.Index,
                });
            }
        }

        private void m_adv_renderer_LockNeeded(object sender, AdvListerRenderer.LockNeededEventArgs e)
        {
            if (this.LockNeeded != null)
            {
                this.LockNeeded(this, new LockNeededEventArgs()
                {
                    LockNeeded = e.LockNeeded,
                });
            }
        }

        /// <summary>
        /// The pixel offset is reset before the index, so the view lands exactly on the top edge of
        /// row 0.
        /// </summary>
        private void m_btn_first_msg_Click(object sender, EventArgs e)
        {
            this.m_adv_renderer.TopRowPosition = 0;
            this.m_adv_renderer.TopRowIndex = 0;
            if (this.ManualScroll != null)
            {
                this.ManualScroll(this, new ManualScrollEventArgs()
                {
                    ManualScrollEnabled = true,
                });
            }
        }

        /// <summary>
        /// If the top row is only partly scrolled out, the first press snaps back to its top edge;
        /// only a further press moves up one row.
        /// </summary>
        private void m_btn_prev_msg_Click(object sender, EventArgs e)
        {
            if (this.m_adv_renderer.TopRowPosition != 0)
            {
                this.m_adv_renderer.TopRowPosition = 0;
            }
            else if (this.m_adv_renderer.TopRowIndex > 0)
            {
                this.m_adv_renderer.TopRowIndex--;
            }
            if (this.ManualScroll != null)
            {
                this.ManualScroll(this, new ManualScrollEventArgs()
                {
                    ManualScrollEnabled = true,
                });
            }
        }

        /// <summary>
        /// Drops any pixel offset, then steps down one row unless the top row is already the last
        /// row.
        /// </summary>
        private void m_btn_next_msg_Click(object sender, EventArgs e)
        {
            this.m_adv_renderer.TopRowPosition = 0;
            if (this.m_adv_renderer.TopRowIndex < this.m_adv_renderer.RowCount - 1)
            {
                this.m_adv_renderer.TopRowIndex++;
            }
            if (this.ManualScroll != null)
            {
                this.ManualScroll(this, new ManualScrollEventArgs()
                {
                    ManualScrollEnabled = true,
                });
            }
        }

        private void m_btn_last_msg_Click(object sender, EventArgs e)
        {
            this.m_adv_renderer.TopRowPosition = 0;
            // Asks for RowCount as the top index; the renderer decides how this maps onto the
            // final page.
            this.m_adv_renderer.TopRowIndex = this.m_adv_renderer.RowCount;
            if (this.ManualScroll != null)
            {
                this.ManualScroll(this, new ManualScrollEventArgs()
                {
                    ManualScrollEnabled = false,
                });
            }
        }

        private void m_adv_renderer_print_ColumnSettingsChanged(object sender, AdvListerRenderer.ColumnSettingsChangedEventArgs e)
        {
            this.m_print_columns_settings = e.ColumnSettings;
        }

        /// <summary>
        /// Redraws the screen header when column widths change. It returns early in print mode and
        /// when the control or header box has no area, since a bitmap cannot be made with zero
        /// width or height.
        /// </summary>
        private void m_adv_renderer_ColumnSettingsChanged(object sender, AdvListerRenderer.ColumnSettingsChangedEventArgs e)
        {
            bool new_image = false;
            if (this.m_print_mode)
            {
                return;
            }
            if (this.Width <= 0 ||
                this.Height <= 0)
            {
                return;
            }
            if(this.m_pic_column.Width <= 0 ||
                this.m_pic_column.Height <= 0)
            {
                return;
            }
            // A new bitmap is needed on first use or when the header box has been resized;
            // otherwise the existing one is drawn over.
            if (this.m_image == null || this.m_image.Size != this.m_pic_column.Size)
            {
                this.m_image = new Bitmap(this.m_pic_column.Width,this.m_pic_column.Height);
                this.m_graphics = Graphics.FromImage(this.m_image);
                new_image = true;
            }
            this.DrawColumns(this.m_graphics, e.ColumnSettings);
            // A new bitmap must be given to the picture box; an existing one is already shown and
            // only needs a repaint.
            if (new_image)
            {
                this.m_pic_column.Image = this.m_image;
            }
            else
            {
                this.m_pic_column.Invalidate();
            }
        }

        /// <summary>
        /// A click beyond the last page start clears the renderer's scroll offset and moves the
        /// target back to LastTopRowIndex. For example, with LastTopRowIndex 80 a click on row 95
        /// goes to row 80. Nothing moves and no event is raised if the view already starts at that
        /// row.
        /// </summary>
        private void m_eagle_eye_EagleEyeClick(object sender, EagleEye.EagleEyeClickEventArgs e)
        {
            // check the new index correct
            if (e.Index > this.LastTopRowIndex)
            {
                this.m_adv_renderer.ScrollOffset = 0;
            }
            if (e.Index > this.LastTopRowIndex)
            {
                e.Index = this.LastTopRowIndex;
            }

            if (this.TopRowIndex != e.Index)
            {
                this.TopRowPosition = 0;
                this.TopRowIndex = e.Index;
                if (this.ManualScroll != null)
                {
                    this.ManualScroll(this, new ManualScrollEventArgs()
                    {
                        ManualScrollEnabled = true,
                    });
                }
            }
        }

        /// <summary>
        /// Lays column titles left to right on the header bitmap. Entry i in column_settings is the
        /// pixel width of Columns[i], so the two must line up, and widths of zero or less skip that
        /// column entirely. Each visible column adds a top line, a bottom line and a grey right
        /// edge at x - 1, with a white line at x beside it.
        /// </summary>
        private void DrawColumns(Graphics graph, int[] column_settings)
        {
            graph.Clear(this.BackColor);
            int x = 0;
            for (int i = 0; i < column_settings.Length; i++)
            {
                if (column_settings[i] > 0)
                {
                    graph.DrawString(this.m_adv_renderer.Columns[i].Text, this.Font, this.m_brush, x, 2);
                    x += column_settings[i];
                    this.m_pen.Color = SystemColors.InactiveBorder;
                    graph.DrawLine(this.m_pen, 0, 0, x - 1, 0);
                    graph.DrawLine(this.m_pen, x - 1, 2, x - 1, graph.VisibleClipBounds.Height - 3);
                    graph.DrawLine(this.m_pen, 0, graph.VisibleClipBounds.Height - 1, x - 1, graph.VisibleClipBounds.Height - 1);
                    this.m_pen.Color = Color.White;
                    graph.DrawLine(this.m_pen, x, 2, x, graph.VisibleClipBounds.Height - 3);
                }
            }
        }

        /// <summary>
        /// Draws the printed header and sets the Graphics up for the rows. The origin is moved to
        /// the margin's corner and drawing is clipped to a band of font height plus 4; each visible
        /// column gets its title inset 2 px and a black box, and a box is drawn round the whole
        /// band.
        /// </summary>
        private Rectangle PrintColumns(Graphics graph, Rectangle margin, int[] column_settings)
        {
            graph.TranslateTransform(margin.X, margin.Y);
            graph.SetClip(new RectangleF(0, 0, margin.Width, this.Font.Height + 4));
            int x = 0;
            for (int i = 0; i < column_settings.Length; i++)
            {
                if (column_settings[i] > 0)
                {
                    graph.DrawString(this.m_adv_renderer.Columns[i].Text, this.Font, this.m_brush, 2 + x, 2);
                    this.m_pen.Color = Color.Black;
                    graph.DrawRectangle(this.m_pen, x, 0, column_settings[i], this.Font.Height + 4);
                    x += column_settings[i];
                }
            }
            graph.DrawRectangle(this.m_pen, 0, 0, margin.Width, this.Font.Height + 4);
            // Afterwards the clip and origin move below the band and the returned height shrinks
            // by font height plus 5. For example, with a 13 px font and a 1000 px margin the band
            // is 17 px and the rows get 982 px. These transforms stay on the caller's Graphics.
            graph.SetClip(new RectangleF(0, this.Font.Height + 4, margin.Width, margin.Height - (this.Font.Height + 4)));
            graph.TranslateTransform(0, this.Font.Height + 4);
            margin.Height = margin.Height - (this.Font.Height + 5);
            return margin;
        }

        /// <summary>
        /// Handles only the key-down messages WM_KEYDOWN (0x100) and WM_SYSKEYDOWN (0x104); any
        /// other message is reported as handled and goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100 ||
                msg.Msg == 0x104)
            {
                long row;
                bool shift_key = false;

                Keys key_data = keyData;
                // True when the Shift modifier bit is present in the key data.
                if ((int)(key_data & Keys.Shift) == 0x10000)
                {
                    shift_key = true;
                }
                // Tab goes to the base class so focus can still move between controls.
                if ((keyData & Keys.KeyCode) == Keys.Tab)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else if (key_data == Keys.Up)
                {
                    row = this.SelectRow;
                    // With no selection (-1), counting starts from the top visible row: with
                    // TopRowIndex 10, Up selects 9 and Down selects 11.
                    if (row == -1)
                    {
                        row = this.TopRowIndex;
                    }
                    if (row > 0)
                    {
                        this.SelectRow = row - 1;
                    }
                    if (this.ManualScroll != null)
                    {
                        this.ManualScroll(this, new ManualScrollEventArgs()
                        {
                            ManualScrollEnabled = true,
                        });
                    }
                    return true;
                }
                else if (key_data == Keys.Down)
                {
                    row = this.SelectRow;
                    if (row == -1)
                    {
                        row = this.TopRowIndex;
                    }
                    if (row < this.RowCount - 1)
                    {
                        this.SelectRow = row + 1;
                    }
                    if (this.ManualScroll != null)
                    {
                        this.ManualScroll(this, new ManualScrollEventArgs()
                        {
                            ManualScrollEnabled = true,
                        });
                    }
                    return true;
                }
                else if (key_data == Keys.PageDown)
                {
                    // A negative offset scrolls toward later rows; one renderer height scrolls one
                    // page.
                    this.m_adv_renderer.ScrollOffset = -this.m_adv_renderer.Height;
                    if (this.ManualScroll != null)
                    {
                        this.ManualScroll(this, new ManualScrollEventArgs()
                        {
                            ManualScrollEnabled = true,
                        });
                    }
                    return true;
                }
                else if (key_data == Keys.PageUp)
                {
                    this.m_adv_renderer.ScrollOffset = this.m_adv_renderer.Height;
                    if (this.ManualScroll != null)
                    {
                        this.ManualScroll(this, new ManualScrollEventArgs()
                        {
                            ManualScrollEnabled = true,
                        });
                    }
                    return true;
                }
                else if ((key_data & Keys.KeyCode) == Keys.Down)
                {
                    if (shift_key)
                    {
                        this.m_adv_renderer.ScrollOffset = -15;
                        if (this.ManualScroll != null)
                        {
                            this.ManualScroll(this, new ManualScrollEventArgs()
                            {
                                ManualScrollEnabled = true,
                            });
                        }
                        return true;
                    }
                }
                else if ((key_data & Keys.KeyCode) == Keys.Up)
                {
                    if (shift_key)
                    {
                        this.m_adv_renderer.ScrollOffset = 15;
                        if (this.ManualScroll != null)
                        {
                            this.ManualScroll(this, new ManualScrollEventArgs()
                            {
                                ManualScrollEnabled = true,
                            });
                        }
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Passes the renderer's manual-scroll flag on unchanged.
        /// </summary>
        private void m_adv_renderer_ManualScroll(object sender, AdvListerRenderer.ManualScrollEventArgs e)
        {
            if (this.ManualScroll != null)
            {
                this.ManualScroll(this, new ManualScrollEventArgs()
                {
                    ManualScrollEnabled = e.ManualScrollEnabled,
                });
            }
        }
    }
}

/*
 * Renders one test pin channel of a time viewer as two bitmaps: a signal trace built from a shared
 * list of Transition items with x coordinates in pixels, and a label with the channel name and the
 * high and low level texts. DrawList redraws the trace into m_data_bitmap and makes its idle color
 * transparent. It then composes that bitmap over an idle background and an optional selection
 * rectangle in m_current_pic_bitmap, which becomes the data picture box image. SelectionOff and
 * DrawSelectionMove recompose only that second layer from the last trace bitmap, so the trace
 * appears there only after DrawList has run. The color properties change the cached pens and
 * brushes in place, so the next redraw picks them up.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class TimeViewerTestPinDraw
    {
        /// <summary>
        /// Target for the composed trace image; it stays null with the size-only constructor, and
        /// then the picture-box methods and properties return early.
        /// </summary>
        private PictureBox m_data_picturebox;

        private PictureBox m_label_picturebox;

        private Button m_previous_button;

        private Button m_next_button;

        /// <summary>
        /// Holds only the trace; after each DrawList its idle-colored pixels are transparent, so it
        /// can be laid over the selection rectangle.
        /// </summary>
        private Bitmap m_data_bitmap = null;

        private Bitmap m_label_bitmap;

        /// <summary>
        /// Background, selection and trace composed together; the same instance is assigned to the
        /// data picture box on every redraw and is replaced only when the box size changes.
        /// </summary>
        private Bitmap m_current_pic_bitmap;

        /// <summary>
        /// Held by reference and not copied, so entries the caller clears or adds appear on the
        /// next DrawList.
        /// </summary>
        private List<Transition> m_draw_data_list;

        private SolidBrush m_background_brush = null;

        private SolidBrush m_selection_brush;

        private Pen m_signal_pen;

        private Pen m_start_pen;

        private Pen m_pause_pen;

        private Pen m_stop_pen;

        private SolidBrush m_label_brush;

        private Pen m_idle_pen;

        private SolidBrush m_pause_brush;

        private SolidBrush m_start_brush;

        private SolidBrush m_stop_brush;

        private SolidBrush m_notdrawable_brush;

        /// <summary>
        /// Y coordinate of the high level, equal to m_signal_offset from the top; the low level
        /// sits m_signal_offset above the bottom, so offset 5 with height 40 gives 5 and 35.
        /// </summary>
        private int m_high_signal_position;

        private int m_low_signal_position;

        /// <summary>
        /// Stored so that start is never greater than end; DrawSelectionMove keeps this order and
        /// DrawList redraws the range on every refresh while m_draw_selection is true.
        /// </summary>
        private int m_selection_start;

        private int m_selection_end;

        private bool m_draw_selection;

        private int m_label_width;

        private int m_label_height;

        private int m_signal_offset;

        /// <summary>
        /// Set by DrawGraph: true after a non-empty list is drawn, false after an empty one.
        /// DrawList returns early only when this is false and the list is still empty, so an
        /// emptied list clears the trace once and later calls skip the redraw.
        /// </summary>
        private bool m_clear_draw;

        private bool m_monochrome;

        /// <summary>
        /// The chosen colors are kept apart from the pens and brushes so that turning Monochrome
        /// off can restore them.
        /// </summary>
        private Color m_signal_color;

        private Color m_notdrawable_color;

        private Color m_pause_color;

        private Color m_start_color;

        private Color m_stop_color;

        private Color m_idle_color;

        private Color m_selection_color;

        private Color m_label_color;

        private string m_label_text1;

        private string m_label_text2;

        #region constructors
        /// <summary>
        /// This class draws the testpin signals in the given picturebox.
        /// It handles all properties that depend on drawing, if you change
        /// e.g. color of testpins, this class will update all required
        /// bitmaps.
        /// </summary>
        public TimeViewerTestPinDraw(List<Transition> draw_data_list,
                                     PictureBox data_picturebox,
                                     PictureBox label_picturebox,
                                     Button previous_button,
                                     Button next_button
                                     )
        {
            m_draw_data_list = draw_data_list;

            m_data_picturebox = data_picturebox;
            m_label_picturebox = label_picturebox;
            m_previous_button = previous_button;
            m_next_button = next_button;

            // Bitmaps are sized from the picture boxes here; DrawList and DrawLabelPic recreate
            // them when the boxes later change size.
            m_data_bitmap = new Bitmap(m_data_picturebox.Width, m_data_picturebox.Height);
            DataWidth = m_data_picturebox.Width;
            Height = m_data_picturebox.Height;

            m_current_pic_bitmap = new Bitmap(m_data_picturebox.Width,
                                              m_data_picturebox.Height);

            m_label_bitmap = new Bitmap(m_label_picturebox.Width,
                                        m_label_picturebox.Height);

            m_label_width = m_label_picturebox.Width;
            m_label_height = m_label_picturebox.Height;

            // Init derives the low signal level from Height, so Height must be set before this
            // call.
            Init();
        }

        /// <summary>
        /// No picture boxes or bitmaps are created here. Drawing therefore goes through DrawGraph
        /// and DrawLabelGraph on a Graphics the caller supplies, and the methods that check for
        /// picture boxes return early.
        /// </summary>
        public TimeViewerTestPinDraw(List<Transition> draw_data_list,
                                     int draw_width, int draw_height,
                                     int label_width, int label_height)
        {
            m_draw_data_list = draw_data_list;

            DataWidth = draw_width;
            Height = draw_height;

            m_label_width = label_width;
            m_label_height = label_height;

            Init();
        }

        /// <summary>
        /// Sets the default colors and fonts and creates every pen and brush from those colors. The
        /// color properties later change these same objects in place rather than replacing them.
        /// </summary>
        private void Init()
        {
            m_selection_start = 0;
            m_selection_end = 0;

            m_signal_offset = 5;

            m_draw_selection = false;
            m_clear_draw = true;

            m_monochrome = false;

            // In DrawLabelGraph, m_label_text1 is drawn at the top right beside the high level and
            // m_label_text2 at the bottom right beside the low level.
            ChannelLabel = "";
            m_label_text1 = "1";
            m_label_text2 = "0";

            m_signal_color = Color.Red;
            m_notdrawable_color = Color.Pink;
            m_pause_color = Color.DimGray;
            m_start_color = Color.Green;
            m_stop_color = Color.Red;
            m_idle_color = Color.DarkGray;
            m_selection_color = SystemColors.Highlight;
            m_label_color = Color.Black;

            LabelBackgroundColor = Color.White;

            // Font is used for the level texts and for MinHeight; LabelFont is used for the
            // channel name.
            Font = new Font("Arial", 7f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelFont = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));


            m_background_brush = new SolidBrush(m_idle_color);
            m_selection_brush = new SolidBrush(m_selection_color);

            m_signal_pen = new Pen(m_signal_color, 1f);

            // Start and stop pens are three pixels wide, while the signal, pause and idle pens are
            // one pixel wide.
            m_start_pen = new Pen(m_start_color, 3);
            m_start_brush = new SolidBrush(m_start_color);

            m_stop_pen = new Pen(m_stop_color, 3);
            m_stop_brush = new SolidBrush(m_stop_color);

            m_pause_pen = new Pen(m_pause_color, 1f);
            m_pause_brush = new SolidBrush(m_pause_color);

            m_notdrawable_brush = new SolidBrush(m_notdrawable_color);

            m_label_brush = new SolidBrush(m_label_color);

            m_idle_pen = new Pen(m_idle_color, 1f);

            // With the default offset 5 and a height of 30, the high level is at y 5 and the low
            // level at y 25.
            m_high_signal_position = m_signal_offset;
            m_low_signal_position = Height - m_signal_offset;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Sets the visible state of all picturesboxes
        /// </summary>
        public bool Visible
        {
            get
            {
                // Returns false when built without picture boxes.
                if (m_data_picturebox == null) return false;
                return m_data_picturebox.Visible;
            }
            set
            {
                // Only the data box is checked, because the first constructor sets all four
                // controls together.
                if (m_data_picturebox == null) return;
                m_data_picturebox.Visible = value;
                m_label_picturebox.Visible = value;
                m_previous_button.Visible = value;
                m_next_button.Visible = value;
            }
        }

        /// <summary>
        /// Toggles monochrome mode
        /// </summary>
        public bool Monochrome
        {
            get { return m_monochrome; }
            set
            {
                m_monochrome = value;

                // In monochrome the signal, start and stop pens and brushes turn black and the
                // not-drawable brush turns dark gray; the pause, idle and selection colors stay as
                // they are.
                if (m_monochrome == true)
                {
                    m_signal_pen.Color = Color.Black;
                    m_notdrawable_brush.Color = Color.DarkGray;
                    m_start_pen.Color = Color.Black;
                    m_start_brush.Color = Color.Black;
                    m_stop_pen.Color = Color.Black;
                    m_stop_brush.Color = Color.Black;
                }
                else
                {
                    // Restores the colors from the stored fields.
                    m_signal_pen.Color = m_signal_color;
                    m_notdrawable_brush.Color = m_notdrawable_color;
                    m_start_pen.Color = m_start_color;
                    m_start_brush.Color = m_start_color;
                    m_stop_pen.Color = m_stop_color;
                    m_stop_brush.Color = m_stop_color;
                }
            }
        }

        /// <summary>
        /// Get and set location of the complete control, checks
        /// bounds and automaticly adjusts components
        /// </summary>
        public Point Location
        {
            get
            {
                Point location = new Point(0, 0);
                // Reports the previous button's position, since that button is the leftmost
                // control.
                if (m_previous_button == null) return location;
                location.X = m_previous_button.Location.X;
                location.Y = m_previous_button.Location.Y;
                return location;
            }
            set
            {
                // Places the four controls left to right on the same Y: previous button, label
                // box, data box, next button. For value (10, 20), a button 20 wide and a label 60
                // wide, the label goes to x 30 and the data box to x 90.
                if (m_previous_button == null) return;
                m_previous_button.Location = value;
                m_label_picturebox.Location = new Point(value.X + m_previous_button.Width, value.Y);
                m_data_picturebox.Location = new Point(m_label_picturebox.Location.X + m_label_picturebox.Width, value.Y);
                m_next_button.Location = new Point(m_data_picturebox.Location.X + m_data_picturebox.Width, value.Y);
            }
        }

        public Point DataLocation
        {
            get
            {
                Point location = new Point(0, 0);
                if (m_data_picturebox == null) return location;
                location.X = m_data_picturebox.Location.X;
                location.Y = m_data_picturebox.Location.Y;
                return location;
            }
        }

        public int Height
        {
            get;
            private set;
        }

        /// <summary>
        /// Right clipping limit for the draw methods; DrawList resets it to the box width after a
        /// resize.
        /// </summary>
        public int DataWidth
        {
            get;
            set;
        }

        public int MinHeight
        {
            get
            {
                // One line of Font, as measured by MeasureFont, plus 8 pixels for the signal
                // offsets and margins.
                return MeasureFont.Height(Font) + 8;
            }
        }

        public int SignalOffset
        {
            get { return m_signal_offset; }
            set
            {
                // Recomputes both levels from the current Height; for example offset 3 with height
                // 40 gives 3 and 37. Nothing is redrawn until the next DrawList.
                m_signal_offset = value;
                m_high_signal_position = value;
                m_low_signal_position = Height - value;
            }
        }


        /// <summary>
        /// Color for testpin signal lines, updates the drawing pen.
        /// </summary>
        public Color SignalColor
        {
            get { return m_signal_color; }
            set
            {
                m_signal_color = value;
                m_signal_pen.Color = m_signal_color;
            }
        }


        /// <summary>
        /// Color for testpins that where not drawable, updates the drawing brush.
        /// </summary>
        public Color NotDrawableColor
        {
            get { return m_notdrawable_color; }
            set
            {
                m_notdrawable_color = value;
                m_notdrawable_brush.Color = value;
            }
        }


        /// <summary>
        /// Color for testpin pause, updates the drawing pen and brush.
        /// </summary>
        public Color PauseColor
        {
            get { return m_pause_color; }
            set
            {
                m_pause_color = value;
                m_pause_pen.Color = value;
                m_pause_brush.Color = value;
            }
        }

        /// <summary>
        /// Color for testpin start, updates the drawing pen and brush.
        /// </summary>
        public Color StartColor
        {
            get { return m_start_color; }
            set
            {
                m_start_color = value;
                m_start_pen.Color = m_start_color;
                m_start_brush.Color = m_start_color;
            }
        }

        /// <summary>
        /// Color for testpin stop, updates the drawing pen and brush.
        /// </summary>
        public Color StopColor
        {
            get { return m_stop_color; }
            set
            {
                m_stop_color = value;
                m_stop_pen.Color = m_stop_color;
                m_stop_brush.Color = m_stop_color;
            }
        }

        /// <summary>
        /// Color for testpin idle, updates the drawing pen.
        /// </summary>
        public Color IdleColor
        {
            get { return m_idle_color; }
            set
            {
                m_idle_color = value;
                m_idle_pen.Color = value;
            }
        }


        /// <summary>
        /// Color for selected area, updates the drawing brush.
        /// </summary>
        public Color SelectionColor
        {
            get { return m_selection_color; }
            set
            {
                m_selection_color = value;
                m_selection_brush.Color = value;
            }
        }


        /// <summary>
        /// Sets the descriptive testpin channel label.
        /// </summary>
        public string ChannelLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the low level descriptor testpin channel label.
        /// </summary>
        public string ChannelText1
        {
            get { return m_label_text1; }
            set
            {
                m_label_text1 = value;
                // Redraws the label at once only when picture boxes exist; otherwise the text is
                // used by the next DrawLabelGraph call.
                if (m_data_picturebox != null)
                {
                    DrawLabelPic();
                }
            }
        }


        /// <summary>
        /// Sets the highh  level descriptor testpin channel label.
        /// </summary>
        public string ChannelText2
        {
            get { return m_label_text2; }
            set
            {
                m_label_text2 = value;
                if (m_data_picturebox != null)
                {
                    DrawLabelPic();
                }
            }
        }

        /// <summary>
        /// Sets the testpin label color, updates the drawing brush.
        /// </summary>
        public Color LabelColor
        {
            get { return m_label_color; }
            set
            {
                m_label_color = value;
                // Only the brush color changes; the label bitmap keeps its old colors until
                // DrawLabelPic runs again.
                m_label_brush.Color = m_label_color;
            }
        }

        /// <summary>
        /// Sets the testpin label background.
        /// </summary>
        public Color LabelBackgroundColor
        {
            // Used only when DrawLabelPic clears the label bitmap, so no brush needs updating.
            get;
            set;
        }

        /// <summary>
        /// Sets the font for drawing in the testpin canvas.
        /// </summary>
        public Font Font
        {
            // Changing Font or LabelFont triggers no redraw; the next label or trace draw uses
            // them.
            get;
            set;
        }

        /// <summary>
        /// Sets the font for drawing the testpin canvas label.
        /// </summary>
        public Font LabelFont
        {
            get;
            set;
        }
        #endregion

        #region methods
        /// <summary>
        /// Turns the selectiono off and updates the picture box.
        /// </summary>
        public void SelectionOff()
        {
            // The selection state is reset even when there is no picture box.
            m_draw_selection = false;
            m_selection_start = 0;
            m_selection_end = 0;

            if (m_data_picturebox == null) return;
            if (m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0) return;

            Graphics pic_graphics = Graphics.FromImage(m_current_pic_bitmap);

            // The trace bitmap is transparent wherever it holds the idle color, so laying it over
            // this background leaves just the trace.
            pic_graphics.Clear(m_idle_color);
            // With an empty list the old trace bitmap is skipped, which leaves a plain background.
            if (m_draw_data_list.Count > 0)
            {
                pic_graphics.DrawImage(m_data_bitmap, 0, 0);
            }
            pic_graphics.Dispose();

            m_data_picturebox.Image = m_current_pic_bitmap;
        }

        /// <summary>
        /// Updates the selection area, and stores in the m_current_pic_bitmap
        /// Updates the picture box data.
        /// </summary>
        /// <param name="selection_start">Start x coordinate</param>
        /// <param name="selection_end">End x coordinate</param>
        public void DrawSelectionMove(int selection_start, int selection_end)
        {
            if (m_data_picturebox == null) return;
            // A zero-width selection returns without touching the stored range, so the previous
            // selection stays in effect.
            if (selection_start == selection_end) return;
            if (m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0) return;

            // Normalizes the order; a drag from 120 back to 40 stores 40 to 120 and fills a
            // rectangle 80 wide.
            if (selection_start > selection_end)
            {
                m_selection_start = selection_end;
                m_selection_end = selection_start;
            }
            else
            {
                m_selection_start = selection_start;
                m_selection_end = selection_end;
            }
            m_draw_selection = true;

            Graphics pic_graphics = Graphics.FromImage(m_current_pic_bitmap);

            pic_graphics.Clear(m_idle_color);

            // The selection is drawn first and the trace over it, so the signal lines stay visible
            // inside the highlighted range.
            pic_graphics.FillRectangle(m_selection_brush, m_selection_start, 0,
                                       m_selection_end - m_selection_start,
                                       m_data_picturebox.Height - 1);

            if (m_draw_data_list.Count > 0)
            {
                pic_graphics.DrawImage(m_data_bitmap, 0, 0);
            }
            pic_graphics.Dispose();

            m_data_picturebox.Image = m_current_pic_bitmap;
        }

        /// <summary>
        /// Take the current data list and draws it in the testpin picture box.
        /// </summary>
        public void DrawList()
        {
            if (m_data_picturebox == null) return;
            if (m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0) return;

            Graphics data_graphics;
            // The size of the bitmap is compared with the box size to detect a resize of the form.
            Size draw_size = m_data_bitmap.Size;

            /* was the form resized? */
            if (draw_size.Width != m_data_picturebox.Width
                || draw_size.Height != m_data_picturebox.Height)
            {
                m_data_bitmap = new Bitmap(m_data_picturebox.Width, m_data_picturebox.Height);
                DataWidth = m_data_picturebox.Width;
                Height = m_data_picturebox.Height;
                // Only the low level depends on Height; the high level equals the offset and needs
                // no update.
                m_low_signal_position = Height - m_signal_offset;

                m_current_pic_bitmap = new Bitmap(m_data_picturebox.Width,
                                                    m_data_picturebox.Height);
                // Forces a redraw into the new bitmap even when the list is empty.
                m_clear_draw = true;
            }

            if (m_clear_draw == false
                && m_draw_data_list.Count <= 0)
            {
                return;
            }

            data_graphics = Graphics.FromImage(m_data_bitmap);
            data_graphics.Clear(m_idle_color);
            DrawGraph(data_graphics);
            data_graphics.Dispose();
            // Turns every pixel in the idle color transparent, so the selection rectangle shows
            // through the gaps in the trace.
            m_data_bitmap.MakeTransparent(m_idle_color);


            Graphics pic_graphics = Graphics.FromImage(m_current_pic_bitmap);

            pic_graphics.Clear(m_idle_color);

            // The stored range is redrawn on every refresh, so the selection survives data updates
            // and resizes.
            if (m_draw_selection == true)
            {
                pic_graphics.FillRectangle(m_selection_brush, m_selection_start, 0,
                                                m_selection_end - m_selection_start, Height - 1);
            }

            if (m_draw_data_list.Count > 0)
            {
                pic_graphics.DrawImage(m_data_bitmap, 0, 0);
            }
            pic_graphics.Dispose();

            m_data_picturebox.Image = m_current_pic_bitmap;
        }

        /// <summary>
        /// Draws current data list on the given test graphics image.
        /// </summary>
        /// <param name="graphics_image">Graphics image</param>
        public void DrawGraph(Graphics graphics_image)
        {
            // DrawGraph is public so a caller can render the trace into its own Graphics. The
            // m_clear_draw flag it sets is read by DrawList.
            if (m_draw_data_list.Count > 0)
            {
                UpdateTestpinPicture(graphics_image, DataWidth);
                m_clear_draw = true;
            }
            else
            {
                m_clear_draw = false;
            }
        }

        /// <summary>
        /// Drawns the list of graph types in the picture box
        /// </summary>
        private void UpdateTestpinPicture(Graphics graphics_image, int width)
        {
            // Items are drawn in list order. Each draw method returns the item's unclipped X2, or
            // DataWidth when the item starts right of the area. The loop stops after the first
            // returned value beyond width, so later items are skipped. Types without a case leave
            // prev_pixel unchanged.
            int prev_pixel = 0;

            foreach (Transition transition in m_draw_data_list)
            {
                switch (transition.Type)
                {
                    case TestPinItemType.HighLow:
                        {
                            prev_pixel = drawHighLow(transition, graphics_image);
                        }
                        break;
                    case TestPinItemType.LowHigh:
                        {
                            prev_pixel = drawLowHigh(transition, graphics_image);
                        }
                        break;
                    case TestPinItemType.Area:
                        {
                            prev_pixel = drawArea(transition, graphics_image);
                        }
                        break;
                    case TestPinItemType.NotDrawable:
                        {
                            prev_pixel = drawNotDrawable(transition, graphics_image);
                        }
                        break;
                    case TestPinItemType.StartHigh:
                        {
                            prev_pixel = drawStartHigh(transition, graphics_image);
                        }
                        break;
                    case TestPinItemType.StartLow:
                        {
                            prev_pixel = drawStartLow(transition, graphics_image);
                        }
                        break;
                    case TestPinItemType.Stop:
                        {
                            prev_pixel = drawStop(transition, graphics_image);
                        }
                        break;
                }

                if (prev_pixel > width)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Draws a line at the high level from X1 to X2, clipped on the right to DataWidth. Nothing
        /// is drawn when X2 is at or left of 0. For X1 -2, X2 700 and DataWidth 500 it draws from
        /// -2 to 500 and returns 700.
        /// </summary>
        private int drawStartHigh(Transition Trans, Graphics graphics_image)
        {
            int low_pixel = Trans.X1Coord;
            int high_pixel = Trans.X2Coord;

            if (low_pixel > DataWidth) { return DataWidth; }
            if (high_pixel > DataWidth) { high_pixel = DataWidth; }

            if (high_pixel > 0)
            {
                graphics_image.DrawLine(m_signal_pen,
                                           low_pixel,
                                           m_high_signal_position,
                                           high_pixel,
                                           m_high_signal_position);
            }

            return Trans.X2Coord;
        }

        /// <summary>
        /// Same as drawStartHigh, but the line is drawn at the low level.
        /// </summary>
        private int drawStartLow(Transition Trans, Graphics graphics_image)
        {
            int low_pixel = Trans.X1Coord;
            int high_pixel = Trans.X2Coord;

            if (low_pixel > DataWidth) { return DataWidth; }
            if (high_pixel > DataWidth) { high_pixel = DataWidth; }

            if (high_pixel > 0)
            {
                // low
                graphics_image.DrawLine(m_signal_pen,
                                           low_pixel,
                                           m_low_signal_position,
                                           high_pixel,
                                           m_low_signal_position);
            }

            return Trans.X2Coord;
        }

        /// <summary>
        /// Fills a three-pixel bar over the full height ending at X1, so X1 100 covers x 98 to 100.
        /// A start right of DataWidth returns DataWidth without drawing.
        /// </summary>
        private int drawStop(Transition Trans, Graphics graphics_image)
        {
            int position = Trans.X1Coord;

            if (position > DataWidth) { return DataWidth; }

            if (position >= 0)
            {
                graphics_image.FillRectangle(m_stop_brush, position - 2, 0,
                                                3, Height);
            }

            return Trans.X2Coord;
        }

        /// <summary>
        /// Draws the falling edge at X1 only when X1 is greater than 0, so an edge pushed to -2 by
        /// the manager is not drawn. The low line is then drawn from X1, moved up to 0 if negative,
        /// to X2 clipped to DataWidth. For X1 -2 and X2 50 there is no edge and the low line runs
        /// from 0 to 50.
        /// </summary>
        private int drawHighLow(Transition Trans, Graphics graphics_image)
        {
            int low_pixel = Trans.X1Coord;
            int high_pixel = Trans.X2Coord;

            if (low_pixel > DataWidth) { return DataWidth; }

            if (low_pixel > 0)
            {
                graphics_image.DrawLine(m_signal_pen,
                                           low_pixel,
                                           m_high_signal_position,
                                           low_pixel,
                                           m_low_signal_position);
            }
            if (low_pixel < 0 && high_pixel > 0)
            {
                low_pixel = 0;
            }

            if (high_pixel > DataWidth) { high_pixel = DataWidth; }

            if (high_pixel > 0)
            {
                graphics_image.DrawLine(m_signal_pen,
                                           low_pixel,
                                           m_low_signal_position,
                                           high_pixel,
                                           m_low_signal_position);
            }

            return Trans.X2Coord;
        }

        /// <summary>
        /// Mirror of drawHighLow: the vertical edge is drawn at X1 and the following line at the
        /// high level.
        /// </summary>
        private int drawLowHigh(Transition Trans, Graphics graphics_image)
        {
            int low_pixel = Trans.X1Coord;
            int high_pixel = Trans.X2Coord;

            if (low_pixel > DataWidth) { return DataWidth; }

            if (low_pixel > 0)
            {
                graphics_image.DrawLine(m_signal_pen,
                                        low_pixel,
                                        m_high_signal_position,
                                        low_pixel,
                                        m_low_signal_position);
            }
            if (low_pixel < 0 && high_pixel > 0)
            {
                low_pixel = 0;
            }

            if (high_pixel > DataWidth) { high_pixel = DataWidth; }

            if (high_pixel > 0)
            {
                graphics_image.DrawLine(m_signal_pen,
                                        low_pixel,
                                        m_high_signal_position,
                                        high_pixel,
                                        m_high_signal_position);
            }

            return Trans.X2Coord;
        }

        /// <summary>
        /// Fills the pause span over the full height with a border line at each end. No DataWidth
        /// clipping happens here; the bitmap bounds cut any overrun.
        /// </summary>
        private int drawArea(Transition Trans, Graphics graphics_image)
        {
            int width = Trans.X2Coord - Trans.X1Coord;

            graphics_image.FillRectangle(m_pause_brush, Trans.X1Coord, 0,
                                        width, Height - 1);

            graphics_image.DrawLine(m_pause_pen, Trans.X1Coord, 0,
                                        Trans.X1Coord, Height - 1);

            graphics_image.DrawLine(m_pause_pen, Trans.X2Coord, 0,
                                        Trans.X2Coord, Height - 1);

            return Trans.X2Coord;
        }


        /// <summary>
        /// Handles not drawable testpins
        /// </summary>
        private int drawNotDrawable(Transition Trans,
                                   Graphics graphics_image)
        {
            // The block starts at the high level, is as wide as X2 minus X1 and is
            // m_low_signal_position tall. There is no DataWidth check; the bitmap bounds cut any
            // overrun.
            int width = Trans.X2Coord - Trans.X1Coord;

            graphics_image.FillRectangle(m_notdrawable_brush, Trans.X1Coord, m_high_signal_position,
                                         width, m_low_signal_position);

            return Trans.X2Coord;
        }

        /// <summary>
        /// Update the label picture.
        /// </summary>
        public void DrawLabelPic()
        {
            if (m_label_picturebox == null) return;
            if (m_label_picturebox.Width == 0 || m_label_picturebox.Height == 0) return;

            Graphics label_graphics;
            // Resize detection as in DrawList: the bitmap and the stored label size are replaced
            // when the box size differs.
            Size label_size = m_label_bitmap.Size;

            /* was the form resized? */
            if (label_size.Width != m_label_picturebox.Width
                || label_size.Height != m_label_picturebox.Height)
            {
                m_label_bitmap = new Bitmap(m_label_picturebox.Width, m_label_picturebox.Height);
                m_label_width = m_label_picturebox.Width;
                m_label_height = m_label_picturebox.Height;
            }

            label_graphics = Graphics.FromImage(m_label_bitmap);
            // Clears to LabelBackgroundColor before drawing; the label bitmap is not made
            // transparent, unlike the trace bitmap.
            label_graphics.Clear(LabelBackgroundColor);
            DrawLabelGraph(label_graphics);
            label_graphics.Dispose();
            m_label_picturebox.Image = m_label_bitmap;
        }

        /// <summary>
        /// Draw the the label on the outut image.
        /// </summary>
        public void DrawLabelGraph(Graphics graphics_image)
        {
            int y;

            // The level texts are drawn only when the label is taller than two lines of Font plus
            // 4 pixels. With a line height of 11 the label must be taller than 26 pixels.
            if (m_label_height > (int)(graphics_image.MeasureString("X", Font).Height * 2 + 4))
            {
                // The low-level text is right aligned at the bottom edge, using its measured
                // height and width.
                y = (int)m_label_height - (int)graphics_image.MeasureString(m_label_text2, Font).Height;
                int x = m_label_width - (int)graphics_image.MeasureString(m_label_text2, Font).Width;
                graphics_image.DrawString(m_label_text2, Font, m_label_brush, x, y);

                y = 1;
                x = m_label_width - (int)graphics_image.MeasureString(m_label_text1, Font).Width;
                graphics_image.DrawString(m_label_text1, Font, m_label_brush, x, y);
            }

            // Centers the channel name vertically and shifts it 2 pixels down. For a height of 40
            // and a LabelFont height of 13 this gives 27 / 2 + 2 = 15.
            y = ((m_label_height - (int)graphics_image.MeasureString(ChannelLabel, LabelFont).Height) / 2) + 2;
            graphics_image.DrawString(ChannelLabel, LabelFont, m_label_brush, 1, y);
            // Draws left, top and bottom border lines in the idle color, with no right edge toward
            // the data box. The border is skipped when there is no label picture box.
            if (m_label_picturebox != null)
            {
                graphics_image.DrawLine(m_idle_pen, 0, 0, 0, m_label_height - 1);
                graphics_image.DrawLine(m_idle_pen, 0, 0, m_label_width, 0);
                graphics_image.DrawLine(m_idle_pen, 0, m_label_height - 1, m_label_width, m_label_height - 1);
            }
        }
        #endregion

    }
}

/*
 * Draws one test pin's signal as a waveform from a list of Transition items, and draws a matching
 * label strip with the channel name and the two level texts. When built around picture boxes,
 * DrawList renders the transitions into m_data_bitmap and makes the idle color transparent. It
 * then lays that bitmap over the selection rectangle in m_current_pic_bitmap, which is the image
 * the data box shows. SelectionOff and DrawSelectionMove rebuild that composite from the cached
 * m_data_bitmap without redrawing the transitions. The size-only constructor leaves the controls
 * null, so only DrawGraph and DrawLabelGraph, drawing onto a caller's Graphics, produce output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using brabevex.I2cApi.DotNet;
namespace brabevex.I2cStudio.TimeViewer
{
    public class TimeViewerTestPinDraw
    {
        private TimeViewerPictureBox m_data_picturebox = null;
        private TimeViewerPictureBox m_label_picturebox = null;
        private Button m_previous_button = null;
        private Button m_next_button = null;
        private MeasureFont m_measure_font = null;
        /// <summary>
        /// Waveform layer only; DrawList clears it to the idle color and then makes that color
        /// transparent so a selection drawn underneath shows through the gaps.
        /// </summary>
        private Bitmap m_data_bitmap = null;
        private Bitmap m_label_bitmap = null;
        /// <summary>
        /// Composite image assigned to the data picture box: idle background, then the optional
        /// selection rectangle, then m_data_bitmap on top.
        /// </summary>
        private Bitmap m_current_pic_bitmap = null;
        private ArrayList m_draw_data_list = null;
        private SolidBrush m_background_brush = null;
        private SolidBrush m_selection_brush = null;
        private Pen m_signal_pen = null;
        private Pen m_start_pen = null;
        private Pen m_pause_pen = null;
        private Pen m_stop_pen = null;
        private SolidBrush m_label_brush = null; 
        private Pen m_idle_pen = null;
        private SolidBrush m_pause_brush = null;
        private SolidBrush m_start_brush = null;
        private SolidBrush m_stop_brush = null;
        private SolidBrush m_notdrawable_brush = null;

        private int m_high_signal_position;
        private int m_low_signal_position;
        private int m_data_height;

        private int m_label_width;
        private int m_label_height;
        private int m_data_width;

        private int m_label_font_width = 0;
        private int m_label_font_height = 0;
        private int m_text1_width = 0;
        private int m_text2_width = 0;
        private int m_text1_height = 0;
        private int m_text2_height = 0;
        private int m_selection_start = 0;
        private int m_selection_end = 0;

        private bool m_draw_selection = false;
        /// <summary>
        /// True while the data bitmap may still hold drawn transitions; DrawList uses it to repaint
        /// an empty list once and then skip further empty repaints.
        /// </summary>
        private bool m_clear_draw = true;
        private bool m_monochrome = false;
        private int  m_signal_offset = 5;

        private Color m_signal_color      = Color.Red;
        private Color m_notdrawable_color = Color.Pink;
        private Color m_pause_color       = Color.DarkGray;
        private Color m_start_color       = Color.Green;
        private Color m_stop_color        = Color.Red;
        private Color m_idle_color        = Color.DarkGray;
        private Color m_selection_color   = SystemColors.Highlight;
        private string m_label_text = "";
        private Font m_label_font;
        private Font m_label_text_font;
        private string m_label_text1 = "1";
        private string m_label_text2 = "0";
        private Color m_label_color   = Color.Black;
        private Color m_label_background_color = Color.White;

        /// <summary>
        /// Sizes all three bitmaps and the stored widths and heights from the picture boxes at
        /// construction time; DrawList and DrawLabelPic recreate them later if the boxes have been
        /// resized.
        /// </summary>
        public TimeViewerTestPinDraw(ArrayList draw_data_list, TimeViewerPictureBox data_picturebox, TimeViewerPictureBox label_picturebox, Button previous_button, Button next_button)
        {
            m_draw_data_list     = draw_data_list;
            m_data_picturebox    = data_picturebox;
            m_label_picturebox   = label_picturebox;
            m_previous_button    = previous_button;
            m_next_button        = next_button;

            m_data_bitmap        = new Bitmap(m_data_picturebox.Width, m_data_picturebox.Height);
            m_data_width         = m_data_picturebox.Width;
            m_data_height        = m_data_picturebox.Height;

            m_current_pic_bitmap = new Bitmap(m_data_picturebox.Width, m_data_picturebox.Height);

            m_label_bitmap        = new Bitmap(m_label_picturebox.Width, m_label_picturebox.Height);
            m_label_width         = m_label_picturebox.Width;
            m_label_height        = m_label_picturebox.Height;
            init();
        }
        /// <summary>
        /// Stores sizes without controls or bitmaps; every member that first checks
        /// m_data_picturebox or m_label_picturebox then returns early, so drawing works only
        /// through DrawGraph and DrawLabelGraph.
        /// </summary>
        public TimeViewerTestPinDraw(ArrayList draw_data_list, int draw_width, int draw_height, int label_width, int label_height)
        {
            m_draw_data_list     = draw_data_list;
            m_data_width         = draw_width;
            m_data_height        = draw_height;
            m_label_width        = label_width;
            m_label_height       = label_height;
            init();
        }

        private void init()
        {
            m_label_font           = new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point, 0);
            m_label_text_font      = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, 0);
            m_measure_font         = new MeasureFont();
            // The channel label height is measured with the 8 point text font, while the two level
            // texts use the 7 point font.
            m_label_font_height    = m_measure_font.Height(m_label_text_font, "X");
            m_text1_height         = m_measure_font.Height(m_label_font, "X");
            m_text2_height         = m_measure_font.Height(m_label_font, "X");

            m_background_brush= new SolidBrush(m_idle_color);
            m_selection_brush = new SolidBrush(m_selection_color);
            m_signal_pen      = new Pen(m_signal_color, 1);
            // Start and stop pens are three pixels wide, while the signal, pause and idle pens are
            // one pixel wide.
            m_start_pen       = new Pen(m_start_color, 3);
            m_start_brush     = new SolidBrush(m_start_color);
            m_stop_pen        = new Pen(m_stop_color, 3);
            m_stop_brush      = new SolidBrush(m_stop_color);
            m_pause_pen       = new Pen(m_pause_color, 1);
            m_pause_brush     = new SolidBrush(m_pause_color);
            m_notdrawable_brush     = new SolidBrush(m_notdrawable_color);
            m_label_brush     = new SolidBrush(m_label_color); 
            m_idle_pen        = new Pen(m_idle_color, 1);
          
            // Computed from the current height. DrawList recomputes the low position when it
            // picks up a resize; SignalOffset recomputes both.
            m_high_signal_position = m_signal_offset;
            m_low_signal_position  = m_data_height - m_signal_offset;
        }
        public bool Visible
        {
            get
            {
                if(m_data_picturebox == null)
                    return false;
                return m_data_picturebox.Visible;
            }
            // Only the data picture box is checked for null; the label box and both buttons are
            // then used directly.
            set
            {
                if(m_data_picturebox == null)
                    return;
                m_data_picturebox.Visible     = value;
                m_label_picturebox.Visible    = value;
                m_previous_button.Visible     = value;
                m_next_button.Visible         = value;
            }
        }
        public bool Monochrome
        {
            get  { return m_monochrome; }
            set  {
                m_monochrome = value;
                // Monochrome only changes pens and brushes. Each start marker redraw reassigns
                // m_start_brush and m_signal_pen, keeping black for those while monochrome is
                // on.
                if(m_monochrome == true)
                {
                    m_signal_pen.Color = Color.Black;

                    m_notdrawable_brush.Color= Color.DarkGray;
                    m_start_pen.Color = Color.Black;
                    m_start_brush.Color = Color.Black;
                    m_stop_pen.Color = Color.Black;
                    m_stop_brush.Color = Color.Black;
                }
                else
                {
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
        /// Reads the row's position from the previous button, which is the leftmost control; with
        /// no controls it reports (0,0).
        /// </summary>
        public Point Location
        {
            get
            {
                Point location = new Point(0,0);
                if(m_previous_button == null)
                    return location;
                location.X = m_previous_button.Location.X;
                location.Y = m_previous_button.Location.Y;
                return location;
            }
            set 
            {
                if(m_previous_button == null)
                    return;
                // Places the four controls left to right on one row: previous button, label box,
                // data box, next button, each starting where the one before it ends.
                m_previous_button.Location   = value;
                m_label_picturebox.Location  = new Point(value.X + m_previous_button.Width, value.Y);
                m_data_picturebox.Location   = new Point(m_label_picturebox.Location.X + m_label_picturebox.Width, value.Y);
                m_next_button.Location       = new Point(m_data_picturebox.Location.X + m_data_picturebox.Width, value.Y);

            }
        }

        public Point DataLocation
        {
            get
            {
                Point location = new Point(0,0);
                if(m_data_picturebox == null)
                    return location;
                location.X = m_data_picturebox.Location.X;
                location.Y = m_data_picturebox.Location.Y;
                return location;
            }
        }

        public int Height
        {
            get  { return m_data_height; }
        }

        public int DataWidth
        {
            get  { return m_data_width; }
            set  { m_data_width = value; }
        }

        /// <summary>
        /// Label font height plus 8 pixels of margin.
        /// </summary>
        public int MinHeight
        {
            get  { return m_measure_font.Height(m_label_font) + 8; }
        }

        /// <summary>
        /// Moves both signal levels: for a height of 40 and an offset of 5, the high line is drawn
        /// at y = 5 and the low line at y = 35.
        /// </summary>
        public int SignalOffset
        {
            get { return m_signal_offset; }
            set {
                m_signal_offset = value;
                m_high_signal_position = value;
                m_low_signal_position  = m_data_height - value;
            }
        }

        public Color SignalColor
        {
            get  { return m_signal_color; }
            set  { m_signal_color = value; m_signal_pen.Color = m_signal_color;}
        }

        public Color NotDrawableColor
        {
            get  { return m_notdrawable_color; }
            set  { m_notdrawable_color = value; m_notdrawable_brush.Color = value;}
        }
        public Color PauseColor
        {
            get  { return m_pause_color; }
            set  { m_pause_color = value; m_pause_pen.Color = value; m_pause_brush.Color = value;}
        }

        public Color StartColor
        {
            get  { return m_start_color; }
            set  { m_start_color = value; m_start_pen.Color = m_start_color; m_start_brush.Color = m_start_color;}
        }
        public Color StopColor
        {
            get  { return m_stop_color; }
            set  { m_stop_color = value; m_stop_pen.Color = m_stop_color; m_stop_brush.Color = m_stop_color;}
        }

        public Color IdleColor
        {
            get  { return m_idle_color; }
            set  { m_idle_color = value; m_idle_pen.Color = value;}
        }

        public Color SelectionColor
        {
            get  { return m_selection_color; }
            set  {
                m_selection_color = value;
                m_selection_brush.Color = value;
            }
        }

        /// <summary>
        /// Only re-measures the label width; the label strip is not redrawn until DrawLabelPic is
        /// called.
        /// </summary>
        public string ChannelLabel
        {
            get  { return m_label_text; }
            set  {
                m_label_text = value;
                m_label_font_width = m_measure_font.Width(m_label_text_font, m_label_text);
            }
        }

        public string ChannelText1
        {
            get  { return m_label_text1; }
            // Re-measures the text width and, when controls exist, redraws the label strip at once
            // so right alignment uses the new width.
            set  {
                m_label_text1 = value;
                m_text1_width = m_measure_font.Width(m_label_font, m_label_text1);
                if(m_data_picturebox != null)
                {
                    DrawLabelPic();
                }
            }
        }

        public string ChannelText2
        {
            get  { return m_label_text2; }
            set  {
                m_label_text2 = value;
                m_text2_width = m_measure_font.Width(m_label_font, m_label_text2);
                if(m_data_picturebox != null)
                {
                    DrawLabelPic();
                }
            }
        }

        public Color LabelColor
        {
            get  { return m_label_color; }
            set  { m_label_color = value; m_label_brush.Color = m_label_color;}
        }
        public Color LabelBackgroundColor
        {
            get  { return m_label_background_color; }
            set  { m_label_background_color = value; }
        }

        public Font Font
        {
            get { return m_label_font; }
            // Re-measures both level texts with the new font but does not redraw; a DrawLabelPic
            // call is needed to show the change.
            set { m_label_font = value;  
                m_text1_width = m_measure_font.Width(m_label_font, m_label_text1); 
                m_text2_width = m_measure_font.Width(m_label_font, m_label_text2);
                m_text1_height = m_measure_font.Height(m_label_font, "X");
                m_text2_height = m_measure_font.Height(m_label_font, "X");
            }
        }
        public Font LabelFont
        {
            get { return m_label_text_font; }
            set { m_label_text_font = value;  
                m_label_font_height = m_measure_font.Height(m_label_text_font, "X");
            }
        }

        /// <summary>
        /// Clears the selection state and rebuilds the shown image from the cached waveform layer
        /// without redrawing the transitions.
        /// </summary>
        public void SelectionOff()
        {
            m_draw_selection = false;
            m_selection_start = 0;
            m_selection_end = 0;
            if(m_data_picturebox == null)
                return;
            if(m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0)
                return;
            Graphics g_dx = Graphics.FromImage( m_current_pic_bitmap );
            g_dx.Clear(m_idle_color);
            if(m_draw_data_list.Count > 0)
                g_dx.DrawImage(m_data_bitmap, 0, 0);
            g_dx.Dispose();
            m_data_picturebox.Image = m_current_pic_bitmap;
        }

        /// <summary>
        /// Updates the highlighted range from two x positions in either order; an empty range
        /// leaves the previous selection and image unchanged.
        /// </summary>
        public void DrawSelectionMove(int selection_start, int selection_end)
        {
            if(m_data_picturebox == null)
                return;
            if(selection_start == selection_end)
                return;
            if(m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0)
                return;
            if(selection_start > selection_end)
            {
                m_selection_start = selection_end;
                m_selection_end = selection_start;
            }else
            {
                m_selection_start = selection_start;
                m_selection_end = selection_end;
            }
            m_draw_selection = true;
            Graphics g_dx = Graphics.FromImage( m_current_pic_bitmap );
            g_dx.Clear(m_idle_color);
            // The rectangle is filled before the waveform is drawn over it, so the transparent
            // parts of m_data_bitmap show the highlight.
            g_dx.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, m_data_picturebox.Height - 1);
            if(m_draw_data_list.Count > 0)
                g_dx.DrawImage(m_data_bitmap, 0, 0);
            g_dx.Dispose();
            m_data_picturebox.Image = m_current_pic_bitmap;
        }

        /// <summary>
        /// Redraws the transitions into the waveform layer and rebuilds the shown composite; it is
        /// the only method here that calls DrawGraph on the internal bitmaps.
        /// </summary>
        public void DrawList()
        {
            if(m_data_picturebox == null)
                return;
            if(m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0)
                return;
            Size image_size = m_data_bitmap.Size;
            // On a resize both bitmaps are replaced, the low signal level is moved to the new
            // height, and a full repaint is forced.
            if(image_size.Width != m_data_picturebox.Width || image_size.Height != m_data_picturebox.Height)
            {
                m_data_bitmap        = new Bitmap(m_data_picturebox.Width, m_data_picturebox.Height);
                m_data_width         = m_data_picturebox.Width;
                m_data_height        = m_data_picturebox.Height;
                m_low_signal_position = m_data_height - m_signal_offset;
                m_current_pic_bitmap = new Bitmap(m_data_picturebox.Width, m_data_picturebox.Height);
                m_clear_draw = true;
            }
            // Skips the work when the list is empty and the previous pass already left the bitmap
            // cleared, because nothing would change.
            if(m_clear_draw == false && m_draw_data_list.Count <= 0)
                return;
            Graphics g_dx = Graphics.FromImage( m_data_bitmap );
            g_dx.Clear(m_idle_color);
            DrawGraph(g_dx);
            g_dx.Dispose();
            // Turns every idle-colored pixel transparent, so drawing must never use the idle color
            // for signal content that should stay visible.
            m_data_bitmap.MakeTransparent(m_idle_color);
            Graphics m_current_dx = Graphics.FromImage( m_current_pic_bitmap );
            m_current_dx.Clear(m_idle_color);
            if(m_draw_selection == true)
                m_current_dx.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, m_data_height - 1);
            if(m_draw_data_list.Count > 0)
                m_current_dx.DrawImage(m_data_bitmap, 0, 0);
            m_current_dx.Dispose();
            m_data_picturebox.Image = m_current_pic_bitmap;
        }

        /// <summary>
        /// Draws onto any Graphics and records whether anything was drawn, which decides whether
        /// DrawList's next empty-list call still needs to clear the bitmap.
        /// </summary>
        public void DrawGraph(System.Drawing.Graphics graphics_image)
        {
            if(m_draw_data_list.Count > 0)
            {
                UpdateTestpinPicture(graphics_image, m_data_width);
                m_clear_draw = true;
            }
            else
                m_clear_draw = false;
        }

        /// <summary>
        /// Walks the transitions in list order, dispatching on type; each drawing helper returns
        /// the item's end x, and the walk stops once that value passes width.
        /// </summary>
        private void UpdateTestpinPicture(Graphics graphics_image, int width)
        {
            int x = 0;
            Transition Trans;

            for(int i = 0; i < m_draw_data_list.Count; i++)
            {
                Trans = (Transition) m_draw_data_list[i];
                switch(Trans.Type)
                {
                    case TestPinItemType.HighLow:
                        x = drawHighLow(Trans, graphics_image);
                        break;
                    case TestPinItemType.LowHigh:
                        x = drawLowHigh(Trans, graphics_image);
                        break;
                    case TestPinItemType.NotDrawable:
                        x = drawNotDrawable(Trans, graphics_image);
                        break;
                    case TestPinItemType.StartHigh:
                        x = drawStartHigh(Trans, graphics_image);
                        break;
                    case TestPinItemType.StartLow:
                        x = drawStartLow(Trans, graphics_image);
                        break;
                    case TestPinItemType.Stop:
                        x = drawStop(Trans, graphics_image);
                        break;
                    // The int-prefixed types draw nothing, and x keeps the value from the previous
                    // item.
                    case TestPinItemType.intStartHigh:
                        break;
                    case TestPinItemType.intStartLow:
                        break;
                    case TestPinItemType.intStop:
                        break;
                    case TestPinItemType.intLowHigh:
                        break;
                }
                // Helpers return exactly the width for items that start past it, so only an item
                // whose X2Coord goes beyond the width ends the walk.
                if( x > width) 
                    return;
            }
            return;
        }

        /// <summary>
        /// Draws the high level from X1Coord to X2Coord, clipped at the right edge, and a
        /// full-height start bar covering the three pixels just left of X1Coord.
        /// </summary>
        private int drawStartHigh(Transition Trans, Graphics graphics_image)
        {
            int x1 = Trans.X1Coord;
            int x2 = Trans.X2Coord;
            int draw_width = m_data_width;

            // Colors are reapplied on each call so the start marker follows the current monochrome
            // setting.
            m_start_brush.Color = m_monochrome ? Color.Black : m_start_color;
            m_signal_pen.Color  = m_monochrome ? Color.Black : m_signal_color;

            if(x1 > draw_width)
                return draw_width;
            if(x2 > draw_width)
                x2 = draw_width;

            if(x2 > 0)
                graphics_image.DrawLine(m_signal_pen, x1, m_high_signal_position, x2, m_high_signal_position);
            if(x1 >= 0)
                graphics_image.FillRectangle(m_start_brush, x1 - 3, 0, 3, m_data_height);
            // Returns the unclipped end coordinate so the caller can detect that drawing has
            // passed the right edge.
            return Trans.X2Coord;
        }
        private int drawStartLow(Transition Trans, Graphics graphics_image)
        {
            int x1 = Trans.X1Coord;
            int x2 = Trans.X2Coord;
            int draw_width = m_data_width;

            m_start_brush.Color = m_monochrome ? Color.Black : m_start_color;
            m_signal_pen.Color  = m_monochrome ? Color.Black : m_signal_color;

            if(x1 > draw_width)
                return draw_width;
            if(x2 > draw_width)
                x2 = draw_width;
            if(x2 > 0)
                graphics_image.DrawLine(m_signal_pen, x1, m_low_signal_position, x2, m_low_signal_position);

            if(x1 >= 0)
                graphics_image.FillRectangle(m_start_brush, x1 - 3, 0, 3, m_data_height);
            return Trans.X2Coord;
        }
        /// <summary>
        /// Marks a stop with a three-pixel-wide full-height bar covering x-2 to x; only X1Coord is
        /// used for drawing.
        /// </summary>
        private int drawStop(Transition Trans, Graphics graphics_image)
        {
            int x = Trans.X1Coord;
            int draw_width = m_data_width;
            if(x > draw_width)
                return draw_width;
            if(x >= 0)
                graphics_image.FillRectangle(m_stop_brush, x - 2, 0, 3, m_data_height);
            return Trans.X2Coord;
        }

        /// <summary>
        /// Draws the edge at X1Coord from high to low when it is visible, then the high level
        /// across the span; for X1Coord = -10 and X2Coord = 40, no edge is drawn and the line runs
        /// from 0 to 40.
        /// </summary>
        private int drawHighLow(Transition Trans, System.Drawing.Graphics graphics_image)
        {
            int x1 = Trans.X1Coord;
            int x2 = Trans.X2Coord;
            int draw_width = m_data_width;
            if(x1 > draw_width)
                return draw_width;
            if(x1 > 0)
                graphics_image.DrawLine(m_signal_pen, x1, m_high_signal_position, x1, m_low_signal_position);
            // Pulls a span that starts left of the view to x = 0 so only the visible part of the
            // line is drawn.
            if(x1 < 0 && x2 > 0)
                x1 = 0;
            if(x2 > draw_width)
                x2 = draw_width;
            if(x2 > 0)
                graphics_image.DrawLine(m_signal_pen, x1, m_high_signal_position, x2, m_high_signal_position);
            return Trans.X2Coord;
        }
        /// <summary>
        /// Same clipping as drawHighLow, but the horizontal line is drawn at the low level.
        /// </summary>
        private int drawLowHigh(Transition Trans, System.Drawing.Graphics graphics_image)
        {
            int x1 = Trans.X1Coord;
            int x2 = Trans.X2Coord;
            int draw_width = m_data_width;
            if(x1 > draw_width)
                return draw_width;
            if(x1 > 0)
                graphics_image.DrawLine(m_signal_pen, x1, m_high_signal_position, x1, m_low_signal_position);
            if(x1 < 0 && x2 > 0)
                x1 = 0;
            if(x2 > draw_width)
                x2 = draw_width;
            if(x2 > 0)
                graphics_image.DrawLine(m_signal_pen, x1, m_low_signal_position, x2, m_low_signal_position);
            return Trans.X2Coord;
        }
        /// <summary>
        /// Fills the span from X1Coord to X2Coord in the pause color with a vertical border at each
        /// end, without clipping to the drawing width.
        /// </summary>
        private int drawArea(Transition Trans, System.Drawing.Graphics graphics_image)
        {
            int width = Trans.X2Coord - Trans.X1Coord;
            graphics_image.FillRectangle(m_pause_brush, Trans.X1Coord, 0, width, m_data_height - 1);
            graphics_image.DrawLine(m_pause_pen,  Trans.X1Coord, 0, Trans.X1Coord, m_data_height - 1);
            graphics_image.DrawLine(m_pause_pen,  Trans.X2Coord, 0, Trans.X2Coord, m_data_height - 1);
            return Trans.X2Coord;
        }
        /// <summary>
        /// Fills the span with the not-drawable brush starting at the high level, passing
        /// m_low_signal_position as the rectangle height and leaving clipping to the Graphics.
        /// </summary>
        private int drawNotDrawable(Transition Trans, System.Drawing.Graphics graphics_image)
        {
            int width = Trans.X2Coord - Trans.X1Coord;
            graphics_image.FillRectangle(m_notdrawable_brush, Trans.X1Coord, m_high_signal_position, width, m_low_signal_position);
            return Trans.X2Coord;
        }


        /// <summary>
        /// Renders the label strip into m_label_bitmap, recreating the bitmap first if the label
        /// box has been resized, and assigns it to the label box.
        /// </summary>
        public void DrawLabelPic()
        {
            if(m_label_picturebox == null)
                return;
            if(m_label_picturebox.Width == 0 || m_label_picturebox.Height == 0)
                return;
            Size image_size = m_label_bitmap.Size;
            if(image_size.Width != m_label_picturebox.Width || image_size.Height != m_label_picturebox.Height)
            {
                m_label_bitmap   = new Bitmap(m_label_picturebox.Width, m_label_picturebox.Height);
                m_label_width    = m_label_picturebox.Width;
                m_label_height   = m_label_picturebox.Height;
            }
            Graphics g_dx = Graphics.FromImage( m_label_bitmap );
            g_dx.Clear(m_label_background_color);
            DrawLabelGraph(g_dx);
            g_dx.Dispose();
            m_label_picturebox.Image = m_label_bitmap;
        }

        /// <summary>
        /// Draws the two level texts right-aligned at the top and bottom when there is room, the
        /// channel label vertically centered at the left, and top and bottom border lines.
        /// </summary>
        public void DrawLabelGraph(Graphics graphics_image)
        {
            int start_height = 0;
            // The level texts are drawn only when the strip is taller than two lines of the label
            // font, so they do not overlap the channel label.
            if(m_label_height > m_measure_font.Height(m_label_font) * 2)
            {
                // The bottom text's top edge is its own height up from the bottom plus 3 pixels,
                // and its x position is the strip width minus the measured text width.
                start_height = m_label_height -  m_text2_height + 3;
                int width = m_label_width -  m_text2_width;
                graphics_image.DrawString(m_label_text2, m_label_font, m_label_brush, width, start_height);
                width = m_label_width -  m_text1_width;
                graphics_image.DrawString(m_label_text1, m_label_font, m_label_brush, width, 1);
            }

            // Centers the channel label: for a height of 40 and a measured font height of 12, y =
            // (40 - 12) / 2 + 2 = 16.
            start_height = (m_label_height - m_label_font_height)/2 + 2;
            graphics_image.DrawString(m_label_text, m_label_text_font, m_label_brush, 1, start_height);
            // Border lines are drawn only when a label picture box exists, not in the size-only
            // mode.
            if(m_label_picturebox != null)
            {
                graphics_image.DrawLine(m_idle_pen, 0, 0, m_label_width, 0);
                graphics_image.DrawLine(m_idle_pen, 0, m_label_height - 1, m_label_width, m_label_height -1);
            }
        }
    }
}

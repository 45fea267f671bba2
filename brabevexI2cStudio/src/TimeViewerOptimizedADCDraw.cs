/*
 * Renders decoded I2C traffic as two stylized waveform strips, one for SDA and one for SCL, plus a
 * name label for each. It draws either into its own bitmaps shown in four PictureBoxes or onto
 * Graphics objects that a caller passes in. A public draw call clears the strips and hands each
 * one to an Update*Picture walker. The walker steps through the shared list of ParsedMessageItem
 * in order and sends each item by type to a draw helper, which returns the x where the item ends;
 * that x becomes the start of the next item. The helpers share per-channel level flags, which each
 * walker resets before it starts. With an active selection the strip is first filled with the
 * highlight and then redrawn by the *FG walkers, which outline areas instead of filling them so
 * the highlight stays visible.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Keeps the item list by reference, not as a copy, so items the caller adds later are drawn on
    /// the next pass. Some draw steps also write clamped or zeroed X1Coord values back into those
    /// shared items.
    /// </summary>
    public class TimeViewerOptimizedADCDraw
    {
        /// <summary>
        /// The four boxes stay null when the size-only constructor is used; DrawList and
        /// DrawLabelPic then return at once, and drawing goes through DrawGraph and DrawLabelGraph
        /// instead.
        /// </summary>
        private PictureBox m_pic_opt_sda;
        private PictureBox m_lbl_opt_sda;
        private PictureBox m_pic_opt_scl;
        private PictureBox m_lbl_opt_scl;
        /// <summary>
        /// Data bitmaps are replaced in DrawList and label bitmaps in DrawLabelPic whenever the box
        /// size no longer matches, so a bitmap always has its box's current size before it is drawn
        /// on.
        /// </summary>
        private Bitmap m_sda_data_bitmap;
        private Bitmap m_sda_label_bitmap;
        private Bitmap m_scl_data_bitmap;
        private Bitmap m_scl_label_bitmap;
        /// <summary>
        /// Items are drawn in list order. Each one starts where the previous one ended, so the list
        /// is expected to be sorted by x.
        /// </summary>
        private List<ParsedMessageItem> m_draw_data_list;
        private SolidBrush m_selection_brush;
        private SolidBrush m_background_brush;
        private SolidBrush m_string1_brush;
        private SolidBrush m_string2_brush;
        private SolidBrush m_brush;
        private Pen m_default_pen;
        private Pen m_sda_pen;
        private Pen m_scl_pen;
        private Color m_selection_color;
        private Color m_sda_color;
        private Color m_scl_color;
        private Font m_font;
        private Font m_label_font;
        private Font m_label_text_font;
        private int m_data_height;
        private int m_label_width;
        private int m_label_height;
        /// <summary>
        /// Y of the high level, near the top of the strip. The low level is drawn on Height, the
        /// bottom pixel row, so a larger y means a lower signal.
        /// </summary>
        private int m_signal_high;
        private int m_char_width;
        private int m_char_height;
        private int m_label_font_width;
        private int m_label_font_height;
        /// <summary>
        /// Selection bounds in pixels, always stored with start &lt;= end; their difference is the
        /// width of the highlight rectangle.
        /// </summary>
        private int m_selection_start;
        private int m_selection_end;
        private bool m_draw_selection;
        /// <summary>
        /// Set to false only after a pass that found the list empty. DrawList then skips later
        /// calls until data arrives or the box is resized, so an empty strip is not cleared again
        /// and again.
        /// </summary>
        private bool m_clear_draw;
        /// <summary>
        /// Per-channel level state, shared by the Update* walkers and the draw helpers: whether the
        /// line currently sits low, and whether the last Line item was the non-red or red kind.
        /// Byte and line helpers read these flags to decide which edges to draw first.
        /// </summary>
        private bool m_sda_current_low;
        private bool m_scl_current_low;
        private bool m_sda_prev_signal_start;
        private bool m_sda_prev_signal_stop;
        private bool m_scl_prev_signal_start;
        private string m_sda_label_text;
        private string m_scl_label_text;
        private const int m_pen_width = 3;
        /// <summary>
        /// Limits used by CheckCoord: every clamped coordinate stays within -8388607..8388607.
        /// </summary>
        private const int m_max_pos = 0x7FFFFF;
        private const int m_min_pos = -8388607;

        /// <summary>
        /// Sizes the data strips from the SDA box; DataWidth and the low row come from its width
        /// and height, while the SCL bitmap takes its own box's size.
        /// </summary>
        public TimeViewerOptimizedADCDraw(List<ParsedMessageItem> draw_data_list, PictureBox pic_opt_sda, PictureBox lbl_opt_sda,
                                                PictureBox pic_opt_scl, PictureBox lbl_opt_scl)
        {
            m_draw_data_list = draw_data_list;
            m_pic_opt_sda = pic_opt_sda;
            m_lbl_opt_sda = lbl_opt_sda;
            m_pic_opt_scl = pic_opt_scl;
            m_lbl_opt_scl = lbl_opt_scl;
            
            m_sda_data_bitmap  = new Bitmap(m_pic_opt_sda.Width, m_pic_opt_sda.Height);
            m_scl_data_bitmap  = new Bitmap(m_pic_opt_scl.Width, m_pic_opt_scl.Height);
            DataWidth = m_pic_opt_sda.Width;
            m_data_height = m_pic_opt_sda.Height;

            // since we are using one dimenstion for data, not two like the fpga app
            // we cannot have different values for low and high. 

            m_signal_high = 2; // +1 offset 

            // Bottom pixel row, where low levels are drawn; for example a 40 px tall box gives
            // Height 39.
            Height = m_data_height - 1;

            m_sda_label_bitmap = new Bitmap(lbl_opt_sda.Width, lbl_opt_sda.Height);
            m_scl_label_bitmap = new Bitmap(lbl_opt_scl.Width, lbl_opt_scl.Height);

            m_label_width = m_lbl_opt_sda.Width;
            m_label_height = m_lbl_opt_sda.Height;
            
            // Init runs last because it measures fonts and builds brushes and pens, which every
            // draw call uses.
            Init();
        }

        /// <summary>
        /// Builds a renderer without boxes or bitmaps for drawing onto caller-supplied Graphics;
        /// width and height also serve as the label size used by DrawLabelGraph.
        /// </summary>
        public TimeViewerOptimizedADCDraw(List<ParsedMessageItem> draw_data_list, int width, int height)
        {
            m_draw_data_list = draw_data_list;
            DataWidth = width;
            m_data_height = height;

            // since we are using one dimenstion for data, not two like the fpga app
            // we cannot have different values for low and high. 

            m_signal_high = 2; // +1 offset 

            Height = m_data_height - 1;

            m_label_width = width;
            m_label_height = height;

            Init();

        }

        /// <summary>
        /// Sets default colors, label texts and fonts and measures the fonts once. It also creates
        /// the brushes and pens that the property setters later recolor in place.
        /// </summary>
        private void Init()
        {
            m_label_font_width = 0; 
            m_label_font_height = 0;
            m_selection_start = 0;
            m_selection_end = 0;
            m_draw_selection = false;
            Monochrome = false;
            // True so the first DrawList clears and paints the strips even when the list is still
            // empty.
            m_clear_draw = true; // initially set to clear the plot

            BGColor = Color.White;
            IdleColor = Color.DarkGray;
            m_selection_color = SystemColors.Highlight;
            LabelColor = Color.Black;
            LabelBackgroundColor = Color.White;
            m_sda_color = Color.Red;
            m_scl_color = Color.Green;

            m_sda_label_text = "SDA";
            m_scl_label_text = "SCL";

            m_font = new Font("Lucida Console", 9.0f);
            m_label_text_font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            
            // The label text height is measured on "X" and later used to center the label text
            // vertically in DrawLabelGraph.
            m_label_font_height = MeasureFont.Height(m_label_text_font, "X");
            m_char_width = MeasureFont.Width(m_font);
            m_char_height = MeasureFont.Height(m_font);

            // All three text brushes start in the background color; DrawLabelGraph recolors
            // m_brush to LabelColor before it draws text.
            m_background_brush = new SolidBrush(BGColor);
            m_selection_brush = new SolidBrush(m_selection_color);
            m_string1_brush = new SolidBrush(BGColor);
            m_string2_brush = new SolidBrush(BGColor);
            m_brush = new SolidBrush(BGColor);

            m_default_pen = new Pen(Color.Black);
            m_sda_pen = new Pen(Color.Green);
            m_scl_pen = new Pen(Color.Red);

        }

        /// <summary>
        /// Clears the selection state first, so even when there is nothing to draw, later DrawList
        /// and DrawGraph calls treat the selection as off.
        /// </summary>
        public void SelectionOff()
        {
            m_draw_selection = false;
            m_selection_start = 0;
            m_selection_end = 0;

            // A zero size or missing bitmaps, as with the size-only constructor, stops here after
            // the selection state has been reset.
            if (DataWidth == 0 || m_data_height == 0) return;

            if (m_sda_data_bitmap == null || m_scl_data_bitmap == null) return;

            // Repaints both strips from scratch: clear to IdleColor, then the full walkers, which
            // fill areas.
            Graphics sda_graphics_image = Graphics.FromImage(m_sda_data_bitmap);
            sda_graphics_image.Clear(IdleColor);

            Graphics scl_graphics_image = Graphics.FromImage(m_scl_data_bitmap);
            scl_graphics_image.Clear(IdleColor);

            // The walkers index item 0 without checking the count, so they must only run on a
            // non-empty list.
            if (m_draw_data_list.Count > 0)
            {
                UpdateSDAPicture(sda_graphics_image, DataWidth);
                UpdateSCLPicture(scl_graphics_image, DataWidth);
            }

            m_pic_opt_sda.Image = m_sda_data_bitmap;
            m_pic_opt_scl.Image = m_scl_data_bitmap;
        } // end SelectionOff()

        /// <summary>
        /// Records a new highlight span and redraws both strips with it in three layers: idle
        /// background, full waveform, highlight rectangle, then waveform outlines on top.
        /// </summary>
        public void DrawSelectionMove(int selection_start_pixel, int selection_end)
        {
            // A zero-width span is ignored and the previous selection stays as it is.
            if (selection_start_pixel == selection_end) return;

            if (DataWidth == 0 || m_data_height == 0) return;
            
            // Normalizes the order; for example (120, 40) becomes start 40 and end 120, giving an
            // 80 px wide highlight.
            if (selection_start_pixel > selection_end)
            {
                m_selection_start = selection_end;
                m_selection_end = selection_start_pixel;
            }
            else
            {
                m_selection_start = selection_start_pixel;
                m_selection_end = selection_end;
            }

            m_draw_selection = true;

            // The selection is already recorded, so DrawGraph will show it even when there are no
            // bitmaps to repaint here.
            if (m_sda_data_bitmap == null || m_scl_data_bitmap == null) return;

            Graphics sda_graphics_image = Graphics.FromImage(m_sda_data_bitmap);
            sda_graphics_image.Clear(IdleColor);

            Graphics scl_graphics_image = Graphics.FromImage(m_scl_data_bitmap);
            scl_graphics_image.Clear(IdleColor);

            if (m_draw_data_list.Count > 0)
            {
                UpdateSDAPicture(sda_graphics_image, DataWidth);
                UpdateSCLPicture(scl_graphics_image, DataWidth);
            }

            // The highlight covers the full strip height from row 0 to Height and hides the
            // waveform just drawn in that span.
            sda_graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, Height);
            scl_graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, Height);

            //draw again to get the line above the selected area
            if (m_draw_data_list.Count > 0)
            {
                // The FG walkers redraw lines and only outline areas, so the waveform shows again
                // above the highlight without covering it.
                UpdateSDAPictureFG(sda_graphics_image, DataWidth);
                UpdateSCLPictureFG(scl_graphics_image, DataWidth);
            }

            m_pic_opt_sda.Image = m_sda_data_bitmap;
            m_pic_opt_scl.Image = m_scl_data_bitmap;

        } // end DrawSelectionMove

        #region Public properties

        /// <summary>
        /// Replacing the font measures the new character width again; the character height stays as
        /// Init measured it.
        /// </summary>
        public Font Font
        {
            get { return m_font; }
            set 
            {
                m_font = value;
                m_char_width = MeasureFont.Width(m_font); 
            }
        }

        public bool Monochrome { get; set; }

        public int DataWidth{ get; set; } 
       
        /// <summary>
        /// Smallest strip height that fits one line of m_font plus 8 px.
        /// </summary>
        public int MinHeight
        {
            get
            {
                return MeasureFont.Height(m_font) + 8;
            }
        }
        
        /// <summary>
        /// Set only from the data height minus one; see the constructors and DrawList.
        /// </summary>
        public int Height{ get; private set; }
        
        public Color BGColor { get; set; }

        public Color IdleColor { get; set; }
        
        /// <summary>
        /// Recolors the existing brush in place, so the next draw uses the new highlight color
        /// without a new brush.
        /// </summary>
        public Color SelectionColor
        {
            get { return m_selection_color; }
            set
            {
                m_selection_color = value;
                m_selection_brush.Color = value;
            }
        } // end SelectionColor

        /// <summary>
        /// Setting either channel label measures its width into the same field, so the label set
        /// last decides m_label_font_width.
        /// </summary>
        public string SDAChannelLabel
        {
            get { return m_sda_label_text; }
            set 
            { 
                m_sda_label_text = value;
                m_label_font_width = MeasureFont.Width(m_label_text_font, m_sda_label_text);
            }
        }
        public string SCLChannelLabel
        {
            get { return m_scl_label_text; }
            set
            {
                m_scl_label_text = value;
                m_label_font_width = MeasureFont.Width(m_label_text_font, m_scl_label_text);
            }
        }

        public Color LabelColor { get; set; }

        public Color LabelBackgroundColor { get; set; }

        /// <summary>
        /// Changes the pen used by every SDA helper; like the SCL color, it takes effect on the
        /// next draw.
        /// </summary>
        public Color SDAChannelColor
        {
            get { return m_sda_color; }
            set 
            { 
                m_sda_color = value;
                m_sda_pen.Color = value;
            }
        }
        public Color SCLChannelColor
        {
            get { return m_scl_color; }
            set 
            { 
                m_scl_color = value;
                m_scl_pen.Color = value;
            }
        }

        public Font FontLabel
        {
            get { return m_label_font; }
            set 
            { 
                m_label_font = value;
                m_label_font_height = MeasureFont.Height(m_label_text_font, "X");
            }
        }

        /// <summary>
        /// Recomputes the label text height used to center the labels; DrawLabelGraph uses the new
        /// value on its next call.
        /// </summary>
        public Font LabelFont
        {
            get { return m_label_text_font; }
            set 
            { 
                m_label_text_font = value;
                m_label_font_height = MeasureFont.Height(m_label_text_font, "X");
            }
        }

        #endregion

        #region Drawing
        /// <summary>
        /// Repaints both data strips into their bitmaps and assigns them to the boxes. It resizes
        /// the bitmaps first if the boxes changed size, and picks the plain or the selection
        /// layering.
        /// </summary>
        public void DrawList()
        {
            if (m_pic_opt_sda == null)
                return;

            if (m_pic_opt_sda.Width == 0 || m_pic_opt_sda.Height == 0)
                return;

            Bitmap sda_local_data_bitmap = m_sda_data_bitmap;

            Size sda_current_size = sda_local_data_bitmap.Size;

            // On resize both bitmaps, DataWidth and Height are rebuilt from the boxes, and
            // m_clear_draw is forced so the new blank bitmaps get painted even with no data.
            if ( (sda_current_size.Width != m_pic_opt_sda.Width) || 
                (sda_current_size.Height != m_pic_opt_sda.Height) )
            {
                m_sda_data_bitmap = new Bitmap(m_pic_opt_sda.Width, m_pic_opt_sda.Height);
                m_scl_data_bitmap = new Bitmap(m_pic_opt_scl.Width, m_pic_opt_scl.Height);
                DataWidth = m_pic_opt_sda.Width;
                m_data_height = m_pic_opt_sda.Height;

                // since we are using one dimenstion for data, not two like the fpga app
                // we cannot have different values for low and high. 

                m_signal_high = 2; // +1 offset 

                Height = m_data_height - 1;
                m_clear_draw = true;
            }

            // Skips the repaint when an earlier call already cleared empty strips.
            if (m_clear_draw == false && m_draw_data_list.Count <= 0)
                return;

            Graphics sda_graphics_image = Graphics.FromImage(m_sda_data_bitmap);
            sda_graphics_image.Clear(IdleColor);

            Graphics scl_graphics_image = Graphics.FromImage(m_scl_data_bitmap);
            scl_graphics_image.Clear(IdleColor);

            // With no selection the full walkers draw everything. With the selection off but an
            // empty list, the else branch runs, and after SelectionOff or Init its rectangle has
            // zero width.
            if (m_draw_selection == false && m_draw_data_list.Count > 0)
            {
                
                UpdateSDAPicture(sda_graphics_image, DataWidth);
                UpdateSCLPicture(scl_graphics_image, DataWidth);

                m_clear_draw = true;
            }
            else
            {
                // Highlight first, then the FG pass on top, as in DrawSelectionMove.
                sda_graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, Height);
                scl_graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, Height);

                //draw again to get the line above the selected area
                if (m_draw_data_list.Count > 0)
                {
                    UpdateSDAPictureFG(sda_graphics_image, DataWidth);
                    UpdateSCLPictureFG(scl_graphics_image, DataWidth);
                    m_clear_draw = true;
                }
                else
                {
                    // An empty list leaves cleared strips, so m_clear_draw is dropped and the next
                    // empty call returns early.
                    m_clear_draw = false;
                }
            }

            m_pic_opt_sda.Image = m_sda_data_bitmap;
            m_pic_opt_scl.Image = m_scl_data_bitmap;
        }

        /// <summary>
        /// Draws onto surfaces owned by the caller and does not clear them first, so the caller
        /// prepares the background. Returns true only when the SCL walker stopped early because an
        /// item reached past DataWidth; the selection branch always returns false.
        /// </summary>
        public bool DrawGraph(Graphics sda_graphics_image, Graphics scl_graphics_image)
        {
            bool ret = false;
            
            if (m_draw_selection == false && m_draw_data_list.Count > 0)
            {
                UpdateSDAPicture(sda_graphics_image, DataWidth);
                // Only the SCL walker's early-stop result is returned; the SDA result is dropped.
                ret = UpdateSCLPicture(scl_graphics_image, DataWidth);
            }
            else
            {
                sda_graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, Height);
                scl_graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, Height);

                //draw again to get the line above the selected area
                if(m_draw_data_list.Count> 0)
                {
                    UpdateSDAPictureFG(sda_graphics_image, DataWidth);
                    UpdateSCLPictureFG(scl_graphics_image, DataWidth);
                }

            }

            return ret;
        }

        /// <summary>
        /// Full SDA pass. It picks a start x from the first item, walks the items through the SDA
        /// helpers, and finally extends the last level to the right edge. Returns true if it
        /// stopped because an item ended at or beyond width. Needs a non-empty list, because item 0
        /// is read without a check.
        /// </summary>
        private bool UpdateSDAPicture(Graphics sda_graphics_image, int width)
        {
            int last_coord = 0;
            bool stop_draw = false;

            if (m_draw_data_list.Count == 0)
                m_clear_draw = false;
            else
                m_clear_draw = true;

            // Starts the pass high with no previous start or stop, so the first helper draws from
            // a known level.
            m_sda_current_low = false;
            m_sda_prev_signal_start = false;
            m_sda_prev_signal_stop = false;

            ParsedMessageItem ParsedMessageItem;
            // The start x is taken from the first item's SDA coordinate, or from its SCL
            // coordinate for NotDrawable items, and then limited to at most 0.
            ParsedMessageItem = m_draw_data_list[0];

            switch (ParsedMessageItem.Type)
            {
                case MessageItemType.Rect:
                    last_coord = ((Rect)ParsedMessageItem).SDAX1Coord;
                    break;

                case MessageItemType.Line:
                    last_coord = ((Line)ParsedMessageItem).SDAX1Coord;

                    // When the first two items are both Lines, the first item's X1Coord in the
                    // shared list is set to 0.
                    if (m_draw_data_list.Count > 1 && m_draw_data_list[1].Type == MessageItemType.Line)
                        m_draw_data_list[0].X1Coord = 0;

                    if (last_coord < 0) last_coord = 0;
                    break;

                case MessageItemType.Area:
                    last_coord = ((Area)ParsedMessageItem).SDAX1Coord;
                    break;

                case MessageItemType.NotDrawable:
                    // NotDrawable items have no SDA-specific start here, so the SCL start is used.
                    last_coord = ((NotDrawable)ParsedMessageItem).SCLX1Coord;
                    break;

                default:
                    last_coord = 0;
                    break;
            } // end switch

            // A positive start becomes 0, so drawing begins at the left edge or at a negative
            // offset for items that began off screen. For example, SDAX1Coord 35 becomes 0 and -20
            // stays -20.
            if (last_coord > 0) last_coord = 0;

            for (int i = 0; i < m_draw_data_list.Count; i++)
            {
                ParsedMessageItem = m_draw_data_list[i];

                switch (ParsedMessageItem.Type)
                {
                    case MessageItemType.Rect:
                        last_coord = drawSDAByte((Rect)ParsedMessageItem, sda_graphics_image, last_coord);
                        break;

                    case MessageItemType.Line:
                        last_coord = drawSDALine((Line)ParsedMessageItem, sda_graphics_image, last_coord, width);
                        break;

                    case MessageItemType.Area:
                        last_coord = drawArea((Area)ParsedMessageItem, sda_graphics_image);

                        // An area breaks the waveform, so SDA resumes high with no pending start
                        // or stop after it.
                        m_sda_current_low = false;
                        m_sda_prev_signal_start = false;
                        m_sda_prev_signal_stop = false;

                        break;

                    case MessageItemType.NotDrawable:
                        last_coord = drawNotDrawable((NotDrawable)ParsedMessageItem, sda_graphics_image);
                        break;

                } // end switch

                // Stops at the first item whose end reaches the strip width; later items would
                // only be clamped off screen.
                if (last_coord >= width)
                {
                    stop_draw = true;
                    break;
                }
            } // end for

            // Continues the final level from where the last item ended to the right edge, so the
            // strip has no gap after the data.
            if (m_sda_current_low)
                sda_graphics_image.DrawLine(m_sda_pen, CheckCoord(last_coord), Height, width, Height);
            else
                sda_graphics_image.DrawLine(m_sda_pen, CheckCoord(last_coord), m_signal_high, width, m_signal_high);

            return stop_draw;
        } // end UpdateSDAPicture()

        /// <summary>
        /// SCL counterpart of UpdateSDAPicture, with the same start-x rule and the same non-empty
        /// precondition, using the SCL helpers and flags.
        /// </summary>
        private bool UpdateSCLPicture(Graphics scl_graphics_image, int width)
        {
            int last_coord = 0;
            bool stop_draw = false;

            if (m_draw_data_list.Count == 0)
                m_clear_draw = false;
            else
                m_clear_draw = true;

            m_scl_current_low = false;
            m_scl_prev_signal_start = false;

            ParsedMessageItem ParsedMessageItem;
            ParsedMessageItem = m_draw_data_list[0];

            switch (ParsedMessageItem.Type)
            {
                case MessageItemType.Rect:
                    last_coord = ((Rect)ParsedMessageItem).SCLX1Coord;
                    break;

                case MessageItemType.Line:
                    last_coord = ((Line)ParsedMessageItem).SCLX1Coord;

                    // Unlike the SDA pass, a negative start is reset to 0 only when the first two
                    // items are both Lines.
                    if (m_draw_data_list.Count > 1 &&
                        m_draw_data_list[1].Type == MessageItemType.Line)
                    {
                        m_draw_data_list[0].X1Coord = 0;
                        if (last_coord < 0) last_coord = 0;
                    }

                   
                    break;

                case MessageItemType.Area:
                    last_coord = ((Area)ParsedMessageItem).SCLX1Coord;
                    break;

                case MessageItemType.NotDrawable:
                    last_coord = ((NotDrawable)ParsedMessageItem).SCLX1Coord;
                    break;

                default:
                    last_coord = 0;
                    break;
            } // end switch

            if (last_coord > 0)
                last_coord = 0;

            for (int i = 0; i < m_draw_data_list.Count; i++)
            {
                ParsedMessageItem = m_draw_data_list[i];

                switch (ParsedMessageItem.Type)
                {
                    case MessageItemType.Rect:
                        last_coord = drawSCLByte((Rect)ParsedMessageItem, scl_graphics_image, last_coord);
                        break;

                    case MessageItemType.Line:
                        last_coord = drawSCLLine((Line)ParsedMessageItem, scl_graphics_image, last_coord, width);
                        break;

                    case MessageItemType.Area:
                        last_coord = drawArea((Area)ParsedMessageItem, scl_graphics_image);

                        // After an area, SCL resumes high with no pending start.
                        m_scl_current_low = false;
                        m_scl_prev_signal_start = false;

                        break;

                    case MessageItemType.NotDrawable:
                        last_coord = drawNotDrawable((NotDrawable)ParsedMessageItem, scl_graphics_image);
                        break;

                } // end switch

                // Strict comparison: an item ending exactly at width does not stop the loop,
                // unlike the SDA pass.
                if (last_coord > width)
                {
                    stop_draw = true;
                    break;
                }
            } // end for

            // Extends the final SCL level to the right edge.
            if (m_scl_current_low)
                scl_graphics_image.DrawLine(m_scl_pen, CheckCoord(last_coord), Height, width, Height);
            else
                scl_graphics_image.DrawLine(m_scl_pen, CheckCoord(last_coord), m_signal_high, width, m_signal_high);

            return stop_draw;
        }// end UpdateSCLPicture

        /// <summary>
        /// Paints a NotDrawable item's span with its own brush and a black border across the full
        /// strip height and returns its right edge.
        /// </summary>
        private int drawNotDrawable(NotDrawable NotDrawable, Graphics graphics_image)
        {
            int x1 = NotDrawable.X1Coord;
            int x2 = NotDrawable.X2Coord;

            int width = x2 - x1;

            x1 = CheckCoord(x1);
            width = CheckCoord(width);
             // Same value as Height, run through the clamp.
             int height = CheckCoord(m_data_height - 1);

            graphics_image.FillRectangle(NotDrawable.Brush, x1, 0, width, height);
            graphics_image.DrawRectangle(m_default_pen, x1, 0, width, height); // border
            

            // Resets both channels' level flags, not just the channel being drawn, so the walker
            // of either channel starts high after this block.
            m_sda_current_low = false;
            m_scl_current_low = false;

            m_sda_prev_signal_start = false;
            m_sda_prev_signal_stop = false;

            m_scl_prev_signal_start = false;

            return x2;
        } // end drawNotDrawable()

        /// <summary>
        /// Foreground SDA pass used over a selection highlight. It matches UpdateSDAPicture, but
        /// areas are only outlined via drawAreaFG, and on overrun last_coord is cut to width
        /// instead of reporting a stop.
        /// </summary>
        private void UpdateSDAPictureFG(Graphics sda_graphics_image, int width)
        {
            int last_coord = 0;

            m_sda_current_low = false;
            m_sda_prev_signal_start = false;
            m_sda_prev_signal_stop = false;

            ParsedMessageItem ParsedMessageItem;
            ParsedMessageItem = m_draw_data_list[0];

            switch (ParsedMessageItem.Type)
            {
                case MessageItemType.Rect:
                    last_coord = ((Rect)ParsedMessageItem).SDAX1Coord;
                    break;

                case MessageItemType.Line:
                    last_coord = ((Line)ParsedMessageItem).SDAX1Coord;
                    if (m_draw_data_list.Count > 1 &&
                        m_draw_data_list[1].Type == MessageItemType.Line)
                        m_draw_data_list[0].X1Coord = 0;

                    if (last_coord < 0) last_coord = 0;
                    break;

                case MessageItemType.Area:
                    last_coord = ((Area)ParsedMessageItem).SDAX1Coord;
                    break;

                case MessageItemType.NotDrawable:
                    last_coord = ((NotDrawable)ParsedMessageItem).SCLX1Coord;
                    break;

                default:
                    last_coord = 0;
                    break;
            } // end switch

            if (last_coord > 0) last_coord = 0;

            for (int i = 0; i < m_draw_data_list.Count; i++)
            {
                ParsedMessageItem = m_draw_data_list[i];

                switch (ParsedMessageItem.Type)
                {
                    case MessageItemType.Rect:
                        last_coord = drawSDAByte((Rect)ParsedMessageItem, sda_graphics_image, last_coord);
                        break;

                    case MessageItemType.Line:
                        last_coord = drawSDALine((Line)ParsedMessageItem, sda_graphics_image, last_coord, width);
                        break;

                    case MessageItemType.Area:
                        last_coord = drawAreaFG((Area)ParsedMessageItem, sda_graphics_image);
                        break;

                    case MessageItemType.NotDrawable:
                        last_coord = drawNotDrawable((NotDrawable)ParsedMessageItem, sda_graphics_image);
                        break;

                } // end switch

                // Clamping to width makes the closing segment below zero-length instead of
                // starting past the edge.
                if (last_coord > width)
                {
                    last_coord = width;
                    break;
                }
            } // end for

            // No CheckCoord here, since last_coord has been cut to width or comes from a helper.
            if (m_sda_current_low)
                sda_graphics_image.DrawLine(m_sda_pen, last_coord, Height, width, Height);
            else
                sda_graphics_image.DrawLine(m_sda_pen, last_coord, m_signal_high, width, m_signal_high);

        } // end UpdateSDAPictureFG

        /// <summary>
        /// Foreground SCL pass: like UpdateSCLPicture with outlined areas, but the Line start is
        /// neither zeroed nor limited, and the shared list is not modified.
        /// </summary>
        private void UpdateSCLPictureFG(Graphics scl_graphics_image, int width)
        {
            int last_coord = 0;
            m_scl_current_low = false;
            m_scl_prev_signal_start = false;

            ParsedMessageItem ParsedMessageItem;
            ParsedMessageItem = m_draw_data_list[0];

            switch (ParsedMessageItem.Type)
            {
                case MessageItemType.Rect:
                    last_coord = ((Rect)ParsedMessageItem).SCLX1Coord;
                    break;

                case MessageItemType.Line:
                    last_coord = ((Line)ParsedMessageItem).SCLX1Coord;
                    break;

                case MessageItemType.Area:
                    last_coord = ((Area)ParsedMessageItem).SCLX1Coord;
                    break;

                case MessageItemType.NotDrawable:
                    last_coord = ((NotDrawable)ParsedMessageItem).SCLX1Coord;
                    break;

                default:
                    last_coord = 0;
                    break;
            } // end switch

            if (last_coord > 0) last_coord = 0;

            // Walks the same items in the same order as the indexed loops of the other passes.
            foreach (ParsedMessageItem gi in m_draw_data_list)
            {
                switch (gi.Type)
                {
                    case MessageItemType.Rect:
                        last_coord = drawSCLByte((Rect)gi, scl_graphics_image, last_coord);
                        break;

                    case MessageItemType.Line:
                        last_coord = drawSCLLine((Line)gi, scl_graphics_image, last_coord, width);
                        break;

                    case MessageItemType.Area:
                        last_coord = drawAreaFG((Area)gi, scl_graphics_image);
                        break;

                    case MessageItemType.NotDrawable:
                        last_coord = drawNotDrawable((NotDrawable)gi, scl_graphics_image);
                        break;

                } // end switch

                if (last_coord > width)
                {
                    last_coord = width;
                    break;
                }
            }// end for

            if (m_scl_current_low)
                scl_graphics_image.DrawLine(m_scl_pen, last_coord, Height, width, Height);
            else
                scl_graphics_image.DrawLine(m_scl_pen, last_coord, m_signal_high, width, m_signal_high);
        } // end UpdateSCLPictureFG()

        /// <summary>
        /// Draws one byte of clock pulses for an SCL Rect item and returns SCLX2Coord as the next
        /// start. The span is split into 8 slots, or 9 when StrData2 is not empty, each holding one
        /// pulse. The clock is left low afterwards.
        /// </summary>
        private int drawSCLByte(Rect rectangle, Graphics scl_graphics_image, int last_coord)
        {
            int width, low, high, current_x;
            current_x = last_coord;

            // An empty StrData2 means there is no ninth slot for an acknowledge pulse.
            int num_byte_bytes = 9;
            if (rectangle.StrData2 == "")
                num_byte_bytes = 8;

            width = rectangle.SCLX2Coord - rectangle.SCLX1Coord;

            high = width / num_byte_bytes;

            // When a slot would be 4 px or less, pulses cannot be told apart, so the span is
            // hatched as not drawable. For example, a 36 px span with 9 slots gives 4 and is
            // hatched.
            if (high <= 4)
            {
                drawNotDrawable(last_coord, rectangle.SCLX2Coord, scl_graphics_image);
                m_scl_current_low = true;
                m_scl_prev_signal_start = false;
                return rectangle.SCLX2Coord;
            }

            // After a non-red Line the clock first shows a quarter slot high, a falling edge and a
            // quarter slot low, and the slots are then sized again from what is left. Example:
            // width 90 with 8 slots gives slot 11, quarter 2; 4 px are used, leaving a slot of (90
            // - 4) / 8 = 10.
            if (m_scl_prev_signal_start) { high /= 4; scl_graphics_image.DrawLine(m_scl_pen, CheckCoord(current_x), m_signal_high, CheckCoord(current_x + high), m_signal_high); current_x += high; scl_graphics_image.DrawLine(m_scl_pen, CheckCoord(current_x), Height, CheckCoord(current_x), m_signal_high); scl_graphics_image.DrawLine(m_scl_pen, CheckCoord(current_x), Height, CheckCoord(current_x + high), Height); current_x += high; high = (width - (2 * high)) / num_byte_bytes; }
            // Each pulse is low for a quarter slot, high for half a slot, then low for a quarter
            // slot again. For example, slot 11 gives low 2 and high 5, so 9 px per pulse and 72 px
            // for 8 pulses.
            low = high / 4;
            high /= 2;

            // Always eight data pulses, whatever the byte value.
            for (int i = 0; i < 8; i++)
            {
                current_x = DrawPulse(scl_graphics_image, current_x, low, high);
            }

            // The ninth pulse is drawn only for StrData2 "A" or "N"; any other non-empty text
            // keeps the 9-slot sizing without the pulse.
            if ((rectangle.StrData2 == "A") || (rectangle.StrData2 == "N"))
            {
                current_x = DrawPulse(scl_graphics_image, current_x, low, high);
            }

            // Keeps the clock low from the last pulse to the item's right edge, covering rounding
            // leftovers.
            scl_graphics_image.DrawLine(m_scl_pen, current_x, Height, CheckCoord(rectangle.SCLX2Coord), Height);
            m_scl_current_low = true;
            m_scl_prev_signal_start = false;
            return rectangle.SCLX2Coord;
        } // end drawSCLByte()

        /// <summary>
        /// Draws one clock pulse starting at x1: low for low_width, rising edge, high for
        /// high_width, falling edge, low for low_width. Returns x1 + 2*low_width + high_width.
        /// </summary>
        private int DrawPulse(Graphics graphics_image, int x1, int low_width, int high_width)
        {
            // go low
             graphics_image.DrawLine(m_scl_pen, CheckCoord(x1), Height, CheckCoord(x1 + low_width), Height); 
            x1 += low_width;

            // go up 
            graphics_image.DrawLine(m_scl_pen, CheckCoord(x1), Height, CheckCoord(x1), m_signal_high);
            graphics_image.DrawLine(m_scl_pen, CheckCoord(x1), m_signal_high, CheckCoord(x1 + high_width), m_signal_high); // high 
            x1 += high_width;

            // go low
            graphics_image.DrawLine(m_scl_pen, CheckCoord(x1), Height, CheckCoord(x1), m_signal_high); 
            graphics_image.DrawLine(m_scl_pen, CheckCoord(x1), Height, CheckCoord(x1 + low_width), Height); // low 
            x1 += low_width;

            return x1;
        } // end DrawPulse()

        /// <summary>
        /// Draws SDA up to a Line item's x and ends with a vertical edge there. A red Line leaves
        /// SDA high and marks a stop; any other color leaves it low and marks a start. Returns
        /// line.X1Coord as the next start.
        /// </summary>
        private int drawSDALine(Line line, Graphics sda_graphics_image, int last_coord, int image_width)
        {
           
            // Items far beyond the strip only get the current level extended to the edge.
            // Returning image_width makes the SDA walker stop on its >= check.
            if (line.X1Coord > image_width + 100000)
            {
                if (m_sda_current_low) sda_graphics_image.DrawLine(m_sda_pen, CheckCoord(last_coord), Height, CheckCoord(image_width), Height);
                else sda_graphics_image.DrawLine(m_sda_pen, CheckCoord(last_coord), m_signal_high, CheckCoord(image_width), m_signal_high);
                return image_width;
            } // end if

            int current_pos_x = CheckCoord(last_coord);

            int width, low;

            width = line.X1Coord - last_coord;

            low = width / 3;

            // A gap of 4 px or less is hatched, but the level flags are still updated as if the
            // edge had been drawn, so the next item continues from the right state.
            if (width <= 4)
            {
                // too close to distinguis signals, so draw "empty" paper
                drawNotDrawable(last_coord, line.X1Coord, sda_graphics_image);
                if (line.Color.Name == "Red")
                {
                    m_sda_current_low = false;
                    m_sda_prev_signal_start = false;
                    m_sda_prev_signal_stop = true;
                }
                else
                {
                    m_sda_current_low = true;
                    m_sda_prev_signal_start = true;
                    m_sda_prev_signal_stop = false;
                }
                return line.X1Coord;
            } // end if

            // Red line. If SDA is already low it stays low up to X1. Otherwise SDA falls, either
            // at once or after a third of the gap when it follows a start or stop, stays low, and
            // rises at X1. Example: last 100, X1 130, gap 30, third 10; without a pending start or
            // stop SDA falls at 100 and stays low 100..130.
            if (line.Color.Name == "Red")
            {

                if (m_sda_current_low)
                {
                    sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, Height, CheckCoord(line.X1Coord), Height);
                }
                else
                {
                    // With no pending start or stop, SDA falls at the left edge and stays low for
                    // the first third.
                    if (m_sda_prev_signal_start == false && m_sda_prev_signal_stop == false)
                    {
                        sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, m_signal_high, current_pos_x, Height);
                        sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, Height, CheckCoord(current_pos_x + low), Height);
                        current_pos_x += low;
                    }
                    else
                    {
                        sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, m_signal_high, CheckCoord(current_pos_x + low), m_signal_high);
                        current_pos_x += low;
                        sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, m_signal_high, current_pos_x, Height);
                    }

                    // The remaining width usually brings current_pos_x to X1, so the following
                    // high segment has zero length and the line rises at X1 through the closing
                    // vertical edge.
                    width = width - low;

                    sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, Height, CheckCoord(current_pos_x + width), Height);
                    current_pos_x += width;
                    sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, m_signal_high, CheckCoord(line.X1Coord), m_signal_high);
                }

                m_sda_current_low = false;
                m_sda_prev_signal_start = false;
                m_sda_prev_signal_stop = true;
            }
            else
            {
                // Non-red line: when coming from low, SDA stays low for a third of the gap and
                // rises. It then stays high up to X1, where the closing vertical edge marks the
                // fall. Example: last 100, X1 130 gives low 100..110, rise at 110, high 110..130.
                if (m_sda_current_low)
                {
                    sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, Height, CheckCoord(current_pos_x + low), Height);
                    current_pos_x += low;
                    sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, Height, current_pos_x, m_signal_high);
                }

                sda_graphics_image.DrawLine(m_sda_pen, current_pos_x, m_signal_high, CheckCoord(line.X1Coord), m_signal_high);

                m_sda_current_low = true;
                m_sda_prev_signal_start = true;
                m_sda_prev_signal_stop = false;
            }

            // The closing vertical edge at X1 is drawn for both colors: a rise for red, a fall for
            // the other color.
            sda_graphics_image.DrawLine(m_sda_pen, CheckCoord(line.X1Coord), m_signal_high, CheckCoord(line.X1Coord), Height);

            return line.X1Coord;
        } // end drawSDALine()

        /// <summary>
        /// Draws the data bits of an SDA Rect item from its Byte, most significant bit first. A set
        /// bit is drawn high and a clear bit low. An optional ninth slot is drawn low for "A" and
        /// high for "N". Returns SDAX2Coord.
        /// </summary>
        private int drawSDAByte(Rect rectangle, Graphics sda_graphics_image, int last_coord)
        {

            int width, low, high, current_pos_x;
            current_pos_x = last_coord;

            int num_bytes = 9; // this case

            if (rectangle.StrData2.Equals(""))
                num_bytes = 8;

            width = rectangle.SDAX2Coord - rectangle.SDAX1Coord;

            high = width / num_bytes;

            // Slots of 4 px or less cannot be shown, so the span is hatched and SDA is marked low.
            if (high <= 4)
            {
                drawNotDrawable(last_coord, rectangle.SDAX2Coord, sda_graphics_image);
                m_sda_current_low = true;
                m_sda_prev_signal_start = false;
                m_sda_prev_signal_stop = false;
                return rectangle.SDAX2Coord;
            } // end if

            // After a start, SDA first stays low for half a slot, and the bit slots are then sized
            // again from what is left. Example: width 90 with 9 slots gives slot 10; (10/4)*2 = 4
            // px low, then (90 - 4) / 9 = 9 per slot.
            if (m_sda_prev_signal_start) { high /= 4; high *= 2; sda_graphics_image.DrawLine(m_sda_pen, CheckCoord(current_pos_x), Height, CheckCoord(current_pos_x + high), Height); current_pos_x += high; high = (width - high) / num_bytes; m_sda_current_low = true; }
            // Bit width is half a slot plus two quarter slots; for example slot 10 gives 5 + 2*2 =
            // 9 px, slightly less than a slot because of integer rounding.
            low = high / 4;
            high /= 2;
            high += (low * 2);

            Byte bit_mask = new byte();
            bit_mask = 0x80;

            for (int i = 0; i < 8; i++)
            {
                // The mask moves from 0x80 down to 0x01, so bits are drawn left to right from the
                // most significant one.
                if ((rectangle.Byte & bit_mask) == bit_mask)
                    DrawBitLevel(sda_graphics_image, false, current_pos_x, current_pos_x + high);
                else
                    DrawBitLevel(sda_graphics_image, true, current_pos_x, current_pos_x + high);

                current_pos_x += high;
                bit_mask = (byte)(bit_mask >> 1);
            }

            // The acknowledge slot runs to the item's right edge, so it also takes up the rounding
            // leftovers.
            if (rectangle.StrData2 == "A")
            {
                DrawBitLevel(sda_graphics_image, true, current_pos_x, rectangle.SDAX2Coord);
            }
            else if (rectangle.StrData2 == "N")
            {
                DrawBitLevel(sda_graphics_image, false, current_pos_x, rectangle.SDAX2Coord);
            }

            m_sda_prev_signal_start = false;
            m_sda_prev_signal_stop = false;
            return rectangle.SDAX2Coord;
        } // end drawSDAByte()

        /// <summary>
        /// Draws one level segment from x1 to x2 at the top row for high or at Height for low. A
        /// vertical edge is added at x1 only when the level differs from the current SDA level. The
        /// new level is stored for the next call.
        /// </summary>
        private void DrawBitLevel(Graphics graphics_image, bool low, int x1, int x2)
        {
            x1 = CheckCoord(x1);
            x2 = CheckCoord(x2);
            // because we are using one dimenstion, we need to check if level was changed
            // in that case we have to draw a vertical line 
            if (low != m_sda_current_low)
            {
                graphics_image.DrawLine(m_sda_pen, x1, m_signal_high, x1, Height);
            }

            // low == false means the high row at m_signal_high.
            if (low == false)
            {
                graphics_image.DrawLine(m_sda_pen, x1, m_signal_high, x2, m_signal_high);
            }
            else
            {
                graphics_image.DrawLine(m_sda_pen, x1, Height, x2, Height);
            }

            m_sda_current_low = low;
        } // end DrawBitLevel()

        /// <summary>
        /// Draws SCL up to a Line item's x and returns line.X1Coord. It always leaves the clock
        /// marked high; a red Line clears the pending start flag and any other color sets it.
        /// </summary>
        private int drawSCLLine(Line line, Graphics graphics_image, int last_coord, int image_width)
        {
            // Items far beyond the strip only get the current level extended to the edge,
            // returning image_width.
            if (line.X1Coord > image_width + 100000)
            {
                if (m_scl_current_low) graphics_image.DrawLine(m_scl_pen, CheckCoord(last_coord), Height, CheckCoord(image_width), Height);
                else graphics_image.DrawLine(m_scl_pen, CheckCoord(last_coord), m_signal_high, CheckCoord(image_width), m_signal_high);
                return image_width;
            } // end if

            int current_pos_x = CheckCoord(last_coord);

            int width = line.X1Coord - last_coord;

            // Gaps of 4 px or less are hatched; the clock is marked high for both colors and only
            // the start flag differs.
            if (width <= 4)
            {
                // too close to distinguis signals, so draw "empty" paper
                drawNotDrawable(last_coord, line.X1Coord, graphics_image);
                if (line.Color.Name == "Red")
                {
                    m_scl_current_low = false;
                    m_scl_prev_signal_start = false;
                }
                else
                {
                    m_scl_current_low = false;
                    m_scl_prev_signal_start = true;
                }
                return line.X1Coord;
            }

            int low, high;

            // Coming from low, the clock stays low for two thirds of the gap, rises, and runs high
            // to X1. Example: gap 30 gives low 100..120, rise at 120, high 120..130. current_pos_x
            // stays at the rise point, and the flag is still true, so the color branches below add
            // nothing.
            if (m_scl_current_low)
            {
                // we have to draw a start of the clock before the other signals
                low = width / 3;
                high = width - low;

                graphics_image.DrawLine(m_scl_pen, current_pos_x, Height, CheckCoord(current_pos_x + high), Height);
                current_pos_x += high;
                graphics_image.DrawLine(m_scl_pen, current_pos_x, m_signal_high, current_pos_x, Height);
                graphics_image.DrawLine(m_scl_pen, current_pos_x, m_signal_high, CheckCoord(line.X1Coord), m_signal_high);

            }

            // Red on a high clock draws just a high segment to X1.
            if (line.Color.Name == "Red")
            {
                if (m_scl_current_low == false)
                    graphics_image.DrawLine(m_scl_pen, current_pos_x, m_signal_high, CheckCoord(line.X1Coord), m_signal_high);
                m_scl_prev_signal_start = false;
            }
            else
            {
                if (m_scl_current_low == false)
                {
                    // A second non-red line in a row draws high for half of the two-thirds part
                    // and a falling edge. It then draws a segment twice as long that ends on the
                    // low row, and after that a high segment to X1. Example: gap 30 gives high
                    // 100..110, fall at 110, then a segment to (130, Height).
                    if (m_scl_prev_signal_start)
                    {
                        low = width / 3;
                        high = (width - low) / 2;
                        graphics_image.DrawLine(m_scl_pen, current_pos_x, m_signal_high, CheckCoord(current_pos_x + high), m_signal_high);
                        current_pos_x += high;
                        graphics_image.DrawLine(m_scl_pen, current_pos_x, m_signal_high, current_pos_x, Height);
                        high = high * 2;
                        graphics_image.DrawLine(m_scl_pen, current_pos_x, m_signal_high, CheckCoord(current_pos_x + high), Height);
                        current_pos_x += high;
                    }
                    graphics_image.DrawLine(m_scl_pen, current_pos_x, m_signal_high, CheckCoord(line.X1Coord), m_signal_high);

                }

                m_scl_prev_signal_start = true;
            }

            // Whatever was drawn, the clock is treated as high for the next item.
            m_scl_current_low = false;
            return line.X1Coord;
        } // end drawSCLLine()

        /// <summary>
        /// Fills an Area item's span with its brush and a black border over the full strip height,
        /// and returns X2Coord. The width is taken before the clamp, and the clamped X1Coord is
        /// written back into the item.
        /// </summary>
        private int drawArea(Area area, Graphics graphics_image)
        {
            int width = area.X2Coord - area.X1Coord ;

            area.X1Coord = CheckCoord(area.X1Coord);
            width = CheckCoord(width);
            int heigh = CheckCoord(Height);

            graphics_image.FillRectangle(area.Brush, area.X1Coord, 0, width, heigh);
            graphics_image.DrawRectangle(m_default_pen, area.X1Coord, 0, width, heigh); // border
            return area.X2Coord;
        }

        /// <summary>
        /// Outlines an Area without filling it, so a selection highlight drawn earlier shows
        /// through. It writes the clamped X1Coord back into the item just like drawArea.
        /// </summary>
        private int drawAreaFG(Area area, Graphics graphics_image)
        {
            int width = area.X2Coord - area.X1Coord ;

            area.X1Coord = CheckCoord(area.X1Coord);
            width = CheckCoord(width);
            int heigh = CheckCoord(Height);
            graphics_image.DrawRectangle(m_default_pen, area.X1Coord, 0, width, heigh);
            return area.X2Coord;
        }

        /// <summary>
        /// Hatches the span x1..x2 in gray on white with a black border to mark a region too narrow
        /// to draw. Level flags are left to the caller. Returns x2.
        /// </summary>
        private int drawNotDrawable(int x1, int x2, Graphics graphics_image)
        {
            int width = x2 - x1;

            x1 = CheckCoord(x1);
            width = CheckCoord(width);
            int heigh = CheckCoord(Height);

            // A new HatchBrush is built on each call; no field holds it.
            HatchBrush drawBrush = new HatchBrush(HatchStyle.DiagonalCross, Color.Gray, Color.White);
            graphics_image.FillRectangle(drawBrush, x1, 0, width, heigh);
            graphics_image.DrawRectangle(m_default_pen, x1, 0, width, heigh); // border
            return x2;
        }

        /// <summary>
        /// Border-only form of the NotDrawable item drawing, using the clamped coordinates and full
        /// strip height.
        /// </summary>
        private int drawNotDrawableFG(NotDrawable NotDrawable, Graphics graphics_image)
        {
            int x1 = NotDrawable.X1Coord ;
            int x2 = NotDrawable.X2Coord ;

            int width = x2 - x1;

            x1 = CheckCoord(x1);
            width = CheckCoord(width);
            int height = CheckCoord(Height);

            graphics_image.DrawRectangle(m_default_pen, x1, 0, width, height);
            return x2;
        }

        #endregion

        #region Label drawing
        /// <summary>
        /// Repaints both channel labels into their bitmaps and shows them, building new bitmaps
        /// first if the label boxes were resized.
        /// </summary>
        public void DrawLabelPic()
        {
            if (m_lbl_opt_sda == null)
                return;

            if (m_lbl_opt_sda.Width == 0 || m_lbl_opt_sda.Height == 0)
                return;

            Bitmap sda_local_data_bitmap = m_sda_label_bitmap;
            
            Size sda_current_size = sda_local_data_bitmap.Size;

            
            // Only the SDA label box is compared; both label bitmaps and the label size used for
            // layout are then rebuilt from their boxes.
            if ((sda_current_size.Width != m_lbl_opt_sda.Width)
                || (sda_current_size.Height != m_lbl_opt_sda.Height))
            {
                m_sda_label_bitmap = new Bitmap(m_lbl_opt_sda.Width, m_lbl_opt_sda.Height);
                m_scl_label_bitmap = new Bitmap(m_lbl_opt_scl.Width, m_lbl_opt_scl.Height);
                m_label_width  = m_lbl_opt_sda.Width;
                m_label_height = m_lbl_opt_sda.Height;
            }

            Graphics sda_graphics_image = Graphics.FromImage(m_sda_label_bitmap);
            sda_graphics_image.Clear(LabelBackgroundColor);

            Graphics scl_graphics_image = Graphics.FromImage(m_scl_label_bitmap);
            scl_graphics_image.Clear(LabelBackgroundColor);

            DrawLabelGraph(sda_graphics_image, scl_graphics_image);
            
            m_lbl_opt_sda.Image = m_sda_label_bitmap;
            m_lbl_opt_scl.Image = m_scl_label_bitmap;
        } // end DrawLabelPic()

        /// <summary>
        /// Draws each channel name at x = 1, centered vertically. It adds left, top and bottom
        /// border lines in IdleColor, but no right border. Does not clear the surfaces.
        /// </summary>
        public void DrawLabelGraph(Graphics sda_graphics_image, Graphics scl_graphics_image)
        {
            int pos_y = 0;

            Pen dark_pen = new Pen(IdleColor);

            m_brush.Color = LabelColor;

            // Centering: for example a 20 px label with 14 px text gives (20 - 14) / 2 + 2 = 5.
            pos_y = (m_label_height - m_label_font_height) / 2 + 2;

            sda_graphics_image.DrawString(m_sda_label_text, m_label_text_font, m_brush, 1, pos_y);
            // Left border, then top and bottom rows, so the label joins the data strip to its
            // right without a dividing line.
            sda_graphics_image.DrawLine(dark_pen, 0, 0, 0, m_label_height - 1);
            sda_graphics_image.DrawLine(dark_pen, 0, 0, m_label_width, 0);
            sda_graphics_image.DrawLine(dark_pen, 0, m_label_height - 1, m_label_width, m_label_height - 1);

            scl_graphics_image.DrawString(m_scl_label_text, m_label_text_font, m_brush, 1, pos_y);
            scl_graphics_image.DrawLine(dark_pen, 0, 0, 0, m_label_height - 1);
            scl_graphics_image.DrawLine(dark_pen, 0, 0, m_label_width, 0);
            scl_graphics_image.DrawLine(dark_pen, 0, m_label_height - 1, m_label_width, m_label_height - 1);
        } // end DrawLabelGraph()
        #endregion

        #region Checks
        /// <summary>
        /// Clamps a coordinate into m_min_pos..m_max_pos so overly large or small item coordinates
        /// stay within this fixed range when passed to the drawing calls. For example, 9,000,000
        /// becomes 8,388,607.
        /// </summary>
        private int CheckCoord(int coord)
        {
            if (coord < m_min_pos) return m_min_pos;
            if (coord > m_max_pos) return m_max_pos;
            return coord;
        }
        #endregion

    } // end TimeViewerOptimizedADCDraw
} // end brabevex.I2cStudio

/*
 * Draws a time scale, made of tick lines and time labels taken from a TimeScaleList, in one of two
 * ways. When built with a PictureBox and a Label, DrawList renders into a private bitmap sized to
 * the box, sets it as the box image and writes the time base into the label. When built with only
 * a width and height there is no picture box, so DrawList returns at once and callers draw into
 * their own Graphics through DrawGraph, DrawTimeBaseGraph and DrawExactTimeBaseGraph. Font, colors
 * and IgnoreZero are shared by every draw path and take effect on the next call.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TimeViewerTimeDraw
    {
        // front-end
        PictureBox m_data_picturebox;
        Label m_time_label;
        /// <summary>
        /// Back buffer for DrawList, replaced whenever the picture box size changes; the
        /// width/height constructor does not create it.
        /// </summary>
        System.Drawing.Bitmap m_data_bitmap;
        TimeScaleList m_draw_list;

        /// <summary>
        /// Kept in step with the bitmap height by DrawList.
        /// </summary>
        int m_time_scale_height;
        SolidBrush m_draw_brush;
        Pen m_draw_pen;
        Pen m_light_draw_pen;
        Color m_draw_color;
        /// <summary>
        /// Only DrawGraph reads this flag: when it is true, labels at x 0 or less are skipped.
        /// DrawList skips them in every case.
        /// </summary>
        public Boolean IgnoreZero { get; set; }   // first label has no time

        public TimeViewerTimeDraw(TimeScaleList draw_list, PictureBox data_picturebox, Label time_label)
        {
            this.m_draw_list = draw_list;
            this.m_data_picturebox = data_picturebox;
            this.m_time_label = time_label;
            // Size is taken once here; DrawList checks the box size again and rebuilds the bitmap
            // if it has changed.
            this.TimeScaleWidth = data_picturebox.Width;
            this.m_time_scale_height = data_picturebox.Height;
            this.m_data_bitmap = new Bitmap(TimeScaleWidth, m_time_scale_height);
            Init();
        }

        /// <summary>
        /// No picture box or label is kept, so DrawList returns at once and DrawTimeBase is never
        /// reached; only the Graphics-based methods draw anything.
        /// </summary>
        public TimeViewerTimeDraw(TimeScaleList draw_list, int width, int height)
        {
            this.m_draw_list = draw_list;
            this.TimeScaleWidth = width;
            this.m_time_scale_height = height;
            Init();
        }

        /// <summary>
        /// Called by both constructors so the brush and pens exist before DrawColor can be set; a
        /// pen width of 0 draws one-pixel lines.
        /// </summary>
        void Init()
        {
            IgnoreZero = true;
            BGColor = Color.White;
            this.m_draw_color = Color.Black;
            this.m_draw_brush = new SolidBrush(m_draw_color);
            this.m_draw_pen = new Pen(m_draw_color, 0.0f);
            this.m_light_draw_pen = new Pen(Color.Blue, 0.0f);
            this.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        public Font Font
        { get; set; }

        public Color BGColor
        { get; set; }

        /// <summary>
        /// Setting the color recolors the shared brush and pen, so labels and lines drawn
        /// afterwards use it; the blue pen keeps its color.
        /// </summary>
        public Color DrawColor
        {
            get
            {
                return m_draw_color;
            }
            set
            {
                m_draw_color = value;
                m_draw_brush.Color = value;
                m_draw_pen.Color = value;
            }
        }
        public int TimeScaleWidth
        { get; set; }

        public void DrawList()
        {
            TimeScale temp_time_item;
            Scale scale_item;
            int time_width;

            if (m_data_picturebox == null)
            {
                return;
            }

            // Returns before touching the bitmap, because a Bitmap cannot be created with zero
            // width or height.
            if (m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0)
            {
                return;
            }
            // The label is updated before the empty check, so the time base is shown even when
            // there are no items.
            DrawTimeBase();

            if (m_draw_list.arrTimeItems.Count <= 0)
            {
                return;
            }


            Size bitmap_size = m_data_bitmap.Size;
            // The bitmap follows the picture box size, and TimeScaleWidth and the height are
            // updated along with it.
            if (bitmap_size.Width != m_data_picturebox.Width || bitmap_size.Height != m_data_picturebox.Height)
            {
                m_data_bitmap = new Bitmap(m_data_picturebox.Width, m_data_picturebox.Height);
                this.TimeScaleWidth = m_data_picturebox.Width;
                this.m_time_scale_height = m_data_picturebox.Height;
            }
            Graphics m_time_scale_graph = Graphics.FromImage(m_data_bitmap);
            // Each redraw clears the whole bitmap to BGColor, so nothing from the previous frame
            // remains.
            m_time_scale_graph.Clear(BGColor);

            if (m_draw_list.arrTimeItems.Count == 0)
            {
                m_time_scale_graph.Dispose();
                m_data_picturebox.Image = m_data_bitmap;
                return;
            }


            foreach (TimeItem time_item in m_draw_list.arrTimeItems)
            {
                switch (time_item.Type)
                {
                    case TimeScaleItemType.TimeScale:
                        temp_time_item = (TimeScale)time_item;
                        time_width = MeasureFont.Width(Font, temp_time_item.strTime);
                        // don´t show invalid strings, dispaly completly 
                        if ((temp_time_item.StringXCoord > 0) && (temp_time_item.StringXCoord + time_width) <= m_data_picturebox.Width)
                        {
                            drawTimeString(temp_time_item.strTime, temp_time_item.StringXCoord,
                                temp_time_item.StringYCoord, m_time_scale_graph);
                        }
                        // The tick is vertical because X1 is used for both ends; X2 plays no part
                        // here.
                        m_time_scale_graph.DrawLine(m_draw_pen, temp_time_item.X1Coord, temp_time_item.Y1Coord,
                          temp_time_item.X1Coord, temp_time_item.Y2Coord);
                        break;
                    case TimeScaleItemType.Scale:
                        scale_item = (Scale)time_item;
                        m_time_scale_graph.DrawLine(m_draw_pen, scale_item.X1Coord, scale_item.Y1Coord,
                          scale_item.X2Coord, scale_item.Y2Coord);
                        break;
                }
            }
            // The graphics is released before the bitmap is assigned, and the box then displays
            // the finished bitmap.
            m_time_scale_graph.Dispose();
            m_data_picturebox.Image = m_data_bitmap;
        }

        void DrawTimeBase()
        {
            m_time_label.Text = m_draw_list.TimeBase.ToString();
        }


        /// <summary>
        /// Draws onto a Graphics owned by the caller, which is neither cleared nor disposed here.
        /// Unlike DrawList, labels are not checked against the width, and tick lines run from X1 to
        /// X2.
        /// </summary>
        public void DrawGraph(Graphics m_time_scale_graph)
        {
            if (m_time_scale_graph == null)
            {
                return;
            }
            if (m_draw_list.arrTimeItems.Count == 0)
            {
                return;
            }
            TimeScale time;
            Scale scale_item;

            foreach (TimeItem time_item in m_draw_list.arrTimeItems)
            {
                switch (time_item.Type)
                {
                    case TimeScaleItemType.TimeScale:
                        time = (TimeScale)time_item;
                        if (!IgnoreZero)        // show Zero label too
                        {
                            drawTimeString(time.strTime, time.StringXCoord,
                                time.StringYCoord, m_time_scale_graph);
                        }
                        else
                        {
                            if (time.StringXCoord > 0)       // don´t show zero
                            {
                                drawTimeString(time.strTime, time.StringXCoord,
                                    time.StringYCoord, m_time_scale_graph);
                            }
                        }
                        m_time_scale_graph.DrawLine(m_draw_pen, time.X1Coord, time.Y1Coord,
                          time.X2Coord, time.Y2Coord);
                        break;
                    case TimeScaleItemType.Scale:
                        scale_item = (Scale)time_item;
                        m_time_scale_graph.DrawLine(m_draw_pen, scale_item.X1Coord, scale_item.Y1Coord,
                          scale_item.X2Coord, scale_item.Y2Coord);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the time base text at (1, 0) on the caller's surface, and only when the list has
        /// items.
        /// </summary>
        public void DrawTimeBaseGraph(Graphics m_time_scale_label)
        {
            if (m_time_scale_label == null)
            {
                return;
            }

            if (m_draw_list.arrTimeItems.Count == 0)
            {
                return;
            }
            m_time_scale_label.DrawString(m_draw_list.TimeBase.ToString(), this.Font, m_draw_brush,
                1, 0);
        }


        /// <summary>
        /// Same as DrawTimeBaseGraph, but writes TimeBaseTooltip instead of TimeBase.
        /// </summary>
        public void DrawExactTimeBaseGraph(Graphics m_time_scale_label)
        {
            if (m_time_scale_label == null)
            {
                return;
            }

            if (m_draw_list.arrTimeItems.Count == 0)
            {
                return;
            }

            m_time_scale_label.DrawString(m_draw_list.TimeBaseTooltip.ToString(), this.Font, m_draw_brush,
                1, 0);
        }

        /// <summary>
        /// Every label passes through here, so all labels use the current Font and DrawColor.
        /// </summary>
        void drawTimeString(string strTime, int iXCoord, int iYCoord, Graphics graphics_data_image)
        {
            graphics_data_image.DrawString(strTime, this.Font, m_draw_brush, iXCoord, iYCoord);
        }

    }
}

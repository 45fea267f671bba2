/*
 * Renders one analog channel of a time viewer into bitmaps: a signal area built from a list of
 * line, sample-point, rectangle and pretrigger items, and a label area showing the channel name
 * with either two text strips or a voltage scale. DrawList paints the items into a data bitmap,
 * keys its idle colour out as transparent, and composites it over an optional selection rectangle
 * into the bitmap shown in the signal picture box. DrawSelectionMove and SelectionOff recomposite
 * that cached data bitmap without redrawing the items. DrawLabel does the same for the label
 * picture box through DrawLabelGraph. Colour and font setters update the shared pens, brushes and
 * cached text sizes that every draw method reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections; 

namespace brabevex.I2cStudio.TimeViewer
{
	public class TimeViewerAnalogDraw
	{
		private TimeViewerPictureBox m_pic_analog_signal;
		private TimeViewerPictureBox m_pic_analog_label;		
		private MeasureFont m_measure_font;
				
		/// <summary>
		/// Holds the rendered signal items; after DrawList its idle-coloured pixels are transparent
		/// so a selection painted underneath shows through.
		/// </summary>
		private Bitmap m_data_bitmap;
		/// <summary>
		/// Composite of idle background, selection and data bitmap; this is the image handed to the
		/// signal picture box.
		/// </summary>
		private Bitmap m_current_pic_bitmap;
		private Bitmap m_analog_label_bitmap;
		
		/// <summary>
		/// SignalItem objects drawn in list order, so later items paint over earlier ones; an empty
		/// list leaves only the idle background.
		/// </summary>
		private ArrayList m_draw_data_list;
		private ArrayList m_draw_scale_list;

		private int m_data_height;
		
		private int m_label_width;
		private int m_label_height;
				
		private Pen m_signal_pen;
		private Pen m_pretrigger_pen;
		private SolidBrush m_signal_brush;
		private SolidBrush m_notDrawable_brush;
		private Pen m_idle_pen;
		private Pen m_black_pen;
		
		private SolidBrush m_channel_name_brush;
		private SolidBrush m_channel_text1_brush;
		private SolidBrush m_channel_text2_brush;

		/// <summary>
		/// Scratch references: init creates them, and UpdateAnalogPicture then overwrites them with
		/// whichever list item it is drawing.
		/// </summary>
		private SignalLine m_analog_line;
		private SignalRect m_analog_rectangle;
		private SignalPoint m_analog_point;
		private PretriggerLine m_pretrigger;
		
		private SolidBrush m_selection_brush;

		private int m_label_font_width = 0;
		private int m_label_font_height = 0;
		private int m_label_location_x = 0;
		private int m_text1_width = 0;
		private int m_text1_height = 0;
		private int m_text2_width = 0;
		private int m_text2_height = 0;

		private bool m_draw_selection = false;
		private int m_selection_start = 0;
		private int m_selection_end = 0;
		
		private int m_data_width;
		
		/// <summary>
		/// True when the last DrawGraph drew data; DrawList uses it to skip repainting when the
		/// list was already empty last time and still is.
		/// </summary>
		private bool m_clear_channel = true;

		/// <summary>
		/// Side length in pixels of the filled square drawn for each sample point.
		/// </summary>
		private int m_sample_point_width = 3;

		private Color m_signal_color = Color.Red;
		private Color m_notdrawable_color = Color.Pink;
		private Color m_idle_color = Color.DarkGray;
		private Color m_pretrigger_color = Color.Blue;
		private Color m_selection_color = SystemColors.Highlight;
		private bool m_monochrome = false;
		/// <summary>
		/// 1 draws the name with two coloured text strips; 2 draws voltage scale ticks with the
		/// name at the left; other values draw nothing but the cleared background.
		/// </summary>
		private byte m_label_mode = 1;
		
		private string m_channel_name = "";
		private string m_channel_text1 = "";
		private Color m_channel_text1_background = Color.Red;
		private string m_channel_text2 = "";
		private Color m_channel_text2_background = Color.Blue;
		
		private Color m_channel_name_color = Color.Black;
		private Color m_channel_background = Color.White;

		private Font m_font_text;
		private Font m_font_label;

		/// <summary>
		/// Binds to picture boxes and sizes all three bitmaps from them, so later draws can show
		/// their results directly.
		/// </summary>
		public TimeViewerAnalogDraw(ArrayList draw_data_list,
			TimeViewerPictureBox pic_analog_signal,
			TimeViewerPictureBox pic_analog_label, 
			ArrayList draw_scale_list)
		{
			// 변수 초기화
			m_draw_data_list = draw_data_list;
			m_pic_analog_signal = pic_analog_signal;
			m_pic_analog_label = pic_analog_label;

			// 비트맵을 생성 
			m_data_bitmap = new Bitmap(m_pic_analog_signal.Width, m_pic_analog_signal.Height);
			m_current_pic_bitmap = new Bitmap(m_pic_analog_signal.Width, m_pic_analog_signal.Height);
			m_analog_label_bitmap = new Bitmap(pic_analog_label.Width, pic_analog_label.Height);

			// Signal Picture의 SIZE를 용이하게 읽음
			m_data_width = m_pic_analog_signal.Width;
			m_data_height = m_pic_analog_signal.Height;
			
			m_label_width = pic_analog_label.Width;
			m_label_height = pic_analog_label.Height;
			
			// Scale을 표시하기 위한 List
			m_draw_scale_list = draw_scale_list;

			m_font_text = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			m_font_label = new Font("Arial", 13, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			
			init();
		}
		
		/// <summary>
		/// Picture-box-free variant: no bitmaps are created and DrawList, DrawLabel and the
		/// selection methods return early, leaving DrawGraph and DrawLabelGraph for drawing on a
		/// caller-supplied Graphics.
		/// </summary>
		public TimeViewerAnalogDraw(ArrayList draw_data_list,
			int data_width,
			int data_height,
			int label_width,
			int label_height,
			ArrayList draw_scale_list)
		{
			// 변수 초기화
			m_draw_data_list = draw_data_list; 
			
			// data, label width, height 초기화
			m_data_width = data_width;
			m_data_height = data_height;
			m_label_width = label_width;
			m_label_height = label_height;
			
			// Scale을 표시하기 위한 List
			m_draw_scale_list = draw_scale_list;

			m_font_text = new Font("Lucida Console", 9);
			m_font_label = new Font("Lucida Console", 13);

			init();
		}
		
		/// <summary>
		/// Must run after the fonts are set, since it measures them, and before any property
		/// setter, which all touch the pens, brushes or measurer created here.
		/// </summary>
		private void init()
		{
			// 색상 설정
			m_selection_brush = new SolidBrush(m_selection_color);
			
			// Font Measure Class
			m_measure_font = new MeasureFont();
			// Heights come from a single capital letter, so they do not depend on the actual text.
			m_label_font_height = m_measure_font.Height(m_font_label, "X");
			m_text1_height = m_measure_font.Height(m_font_text, "X");
			m_text2_height = m_measure_font.Height(m_font_text, "X");

			m_signal_pen = new Pen(m_signal_color, 1);
			m_pretrigger_pen = new Pen(m_pretrigger_color, 1);
			m_idle_pen = new Pen(m_idle_color, 1);
			m_black_pen = new Pen(Color.Black, 1);
			m_notDrawable_brush = new SolidBrush(m_notdrawable_color);
			m_signal_brush = new SolidBrush(m_signal_color);

			m_channel_name_brush = new SolidBrush(m_channel_name_color);
			m_channel_text1_brush  = new SolidBrush(m_channel_text1_background);
			m_channel_text2_brush = new SolidBrush(m_channel_text2_background);
			
			m_analog_line = new SignalLine();
			m_analog_rectangle = new SignalRect();
			m_analog_point = new SignalPoint();
			m_pretrigger = new PretriggerLine();
		}

		/// <summary>
		/// Changing this does not resize the bitmaps; DrawList resets it from the picture box
		/// whenever the sizes differ.
		/// </summary>
		public int DataWidth
		{
			get { return m_data_width; }
			set { m_data_width = value; }
		}
				
		/// <summary>
		/// Setting it updates both label and data height, while reading returns only the label
		/// height.
		/// </summary>
		public int Height
		{
			get { return m_label_height; }
			set 
			{
				m_label_height = value;
				m_data_height = value;
			}
		}

		public int SamplePointWidth
		{
			get { return m_sample_point_width; }
			set { m_sample_point_width = value; }
		}
		
		public Color SignalColor
		{
			get { return m_signal_color; }
			set 
			{ 
				m_signal_color = value;
				m_signal_pen.Color = value;
				m_signal_brush.Color = value;
			}
		}
		
		public Color NotDrawableColor
		{
			get { return m_notdrawable_color; }
			set
			{
				m_notdrawable_color = value;
				m_notDrawable_brush.Color = value;
			}
		}
		
		public Color IdleColor
		{
			get { return m_idle_color; }
			set
			{
				m_idle_color = value;
				m_idle_pen.Color = value;
			}
		}
		
		public Color PreTriggerColor
		{
			get { return m_pretrigger_color; }
			set
			{
				m_pretrigger_color = value;
				m_pretrigger_pen.Color = value;
			}
		}
		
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
		/// While on, the signal and pretrigger drawing colours are black, but the stored colours
		/// are kept and restored when it is turned off; setting SignalColor or PreTriggerColor
		/// afterwards recolours the pen regardless.
		/// </summary>
		public bool Monochrome
		{
			get { return m_monochrome; }
			set
			{
				m_monochrome = value;
				if(m_monochrome == true)
				{
					m_signal_pen.Color = Color.Black;
					m_signal_brush.Color = Color.Black;
					m_pretrigger_pen.Color = Color.Black;
				}
				else
				{
					m_signal_pen.Color = m_signal_color;
					m_signal_brush.Color = m_signal_color;
					m_pretrigger_pen.Color = m_pretrigger_color;
				}
			}
		}
		
		public byte LabelMode
		{
			get { return m_label_mode; }
			set { m_label_mode = value; }
		}
		
		public string ChannelLabel
		{
			get { return m_channel_name; }
			set 
			{ 
				m_channel_name = value; 
				m_label_font_width = m_measure_font.Width(m_font_label, m_channel_name);
				// Centres the name horizontally, e.g. label width 100 and text width 40 give x =
				// 30; LabelFont does not redo this, so set ChannelLabel after changing LabelFont.
				m_label_location_x = (m_label_width - m_label_font_width) / 2;
			}
		}
		
		public string ChannelText1
		{
			get { return m_channel_text1; }
			set 
			{ 
				m_channel_text1 = value;
				m_text1_width = m_measure_font.Width(m_font_text, m_channel_text1); 
				// Redraws the label at once only when a label picture box exists; ChannelLabel and
				// the colour setters leave redrawing to the caller.
				if(m_pic_analog_label != null)
				{
					DrawLabel();
				}
			}
		}
		
		public Color Text1BackgroundColor
		{
			get { return m_channel_text1_background; }
			set 
			{ 
				m_channel_text1_background = value;
				m_channel_text1_brush.Color = value;
			}
		}

		public string ChannelText2
		{
			get { return m_channel_text2; }
			set
			{
				m_channel_text2 = value;
				m_text2_width = m_measure_font.Width(m_font_text, m_channel_text2);
				if(m_pic_analog_label != null)
				{
					DrawLabel();
				}
			}
		}
		
		public Color Text2BackgroundColor
		{
			get { return m_channel_text2_background; }
			set 
			{ 
				m_channel_text2_background = value;
				m_channel_text2_brush.Color = value;
			}
		}
		
		public Color LabelColor
		{
			get { return m_channel_name_color; }
			set 
			{ 
				m_channel_name_color = value;
				m_channel_name_brush.Color = value;
			}
		}
		
		public Color LabelBackgroundColor
		{
			get { return m_channel_background; }
			set { m_channel_background = value; }
		}
		
		/// <summary>
		/// Replacing the text font remeasures both strip widths and heights so the label layout
		/// follows the new font.
		/// </summary>
		public Font Font
		{
			get { return m_font_text; }
			set 
			{ 
				m_font_text = value;
				m_text1_width = m_measure_font.Width(m_font_text, m_channel_text1);
				m_text2_width = m_measure_font.Width(m_font_text, m_channel_text2);
				m_text1_height = m_measure_font.Height(m_font_text, "X");
				m_text2_height = m_measure_font.Height(m_font_text, "X");
			}
		}
		
		/// <summary>
		/// Only the name height is remeasured; the name width and its centred position stay as
		/// computed for the old font.
		/// </summary>
		public Font LabelFont
		{
			get { return m_font_label; }
			set 
			{
				m_font_label = value;
				m_label_font_height = m_measure_font.Height(m_font_label, "X");
			}
		}
		
		/// <summary>
		/// Clears the stored selection and recomposites the cached data bitmap over a plain idle
		/// background, so the items are not redrawn.
		/// </summary>
		public void SelectionOff()
		{
			m_draw_selection = false;
			m_selection_start = 0;
			m_selection_end = 0;			
			
			if(m_pic_analog_signal == null)
			{
				return;
			}
			
			// Width or height zero means the bitmaps were never sized usefully, so nothing is
			// drawn.
			if(m_data_width == 0 || m_data_height == 0)
			{
				return;
			}
	
			
			Graphics temp = Graphics.FromImage(m_current_pic_bitmap);
			temp.Clear(m_idle_color);
			
			// 캡쳐해둔 Bitmap을 출력한다.
			temp.DrawImage(m_data_bitmap, 0, 0);
			temp.Dispose();
			
			m_pic_analog_signal.Image = m_current_pic_bitmap;
		}
		
		public void DrawSelectionMove(int selection_start_pixel, int selection_end)
		{
			if(m_pic_analog_signal == null)
			{
				return;
			}
			
			// A zero-width selection returns without touching the stored selection or the picture.
			if(selection_start_pixel == selection_end)
			{
				return;
			}
			
			if(m_data_width == 0 || m_data_height == 0)
			{
				return;
			}
									
			// Orders the two ends so the rectangle width is positive, e.g. start 80 and end 20
			// store 20 and 80 and fill 60 pixels.
			if(selection_start_pixel > selection_end)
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

			Graphics temp = Graphics.FromImage(m_current_pic_bitmap);
			temp.Clear(m_idle_color);
						
			// 기존 Bitmap의 Color에 대해서 Transparent 효과를 한다.
			m_data_bitmap.MakeTransparent(m_idle_color);

			// 캡쳐해둔 Bitmap을 출력한다.
			temp.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end - m_selection_start, m_pic_analog_signal.Height - 1);
			// With no items the data bitmap would only hold the idle background, so it is not
			// drawn over the selection.
			if(m_draw_data_list.Count > 0)
			{
				temp.DrawImage(m_data_bitmap, 0, 0);
			}
			temp.Dispose();
			
			m_pic_analog_signal.Image = m_current_pic_bitmap;
		}		

		/// <summary>
		/// Redraws all items into the data bitmap, then composites selection and data into the
		/// displayed bitmap; the data bitmap must be drawn before the composite because the
		/// composite copies it.
		/// </summary>
		public void DrawList()
		{
			if (m_pic_analog_signal == null)
			{
				return;
			}

			if (m_pic_analog_signal.Width == 0 || m_pic_analog_signal.Height == 0)
			{
				return;
			}

			Size temp_size = m_data_bitmap.Size;
			// After a picture box resize both bitmaps are recreated at the new size and a full
			// redraw is forced through m_clear_channel.
			if (temp_size.Width != m_pic_analog_signal.Width || temp_size.Height != m_pic_analog_signal.Height)
			{
				m_data_bitmap = new Bitmap(m_pic_analog_signal.Width, m_pic_analog_signal.Height);
				m_current_pic_bitmap = new Bitmap(m_pic_analog_signal.Width, m_pic_analog_signal.Height);

				m_data_width = m_pic_analog_signal.Width;
				m_data_height = m_pic_analog_signal.Height;

				m_clear_channel = true;
			}

			// On the first empty-list call the channel is still cleared once; DrawGraph then sets
			// the flag false, so later empty calls return and the picture keeps its last image.
			if (m_clear_channel == false && m_draw_data_list.Count <= 0)
			{
				return;
			}

			// Data를 표시하기 위해 Picture에 옵션을 반영해 Data Bitmap을 Draw한다.
			Graphics temp = Graphics.FromImage(m_data_bitmap);
			temp.Clear(m_idle_color);
			DrawGraph(temp);

			// Data Bitmap의 Color에 대해서 Transparent 효과를 한다.
			m_data_bitmap.MakeTransparent(m_idle_color);

			// Selection 표시
			Graphics temp2 = Graphics.FromImage(m_current_pic_bitmap);
			temp2.Clear(m_idle_color);
			// The selection is filled first so that it appears behind the data, visible through
			// the transparent idle pixels.
			if (m_draw_selection)
			{
				temp2.FillRectangle(m_selection_brush, m_selection_start, 0, 
						m_selection_end - m_selection_start, m_pic_analog_signal.Height - 1);
			}

			// Data Bitmap을 캡쳐해둔 Bitmap에 출력한다.
			if (m_draw_data_list.Count > 0)
			{
				// Draws the data only when items exist, as in DrawSelectionMove.
				temp2.DrawImage(m_data_bitmap, 0, 0);
			}
			temp.Dispose();
			temp2.Dispose();

			m_pic_analog_signal.Image = m_current_pic_bitmap;			
		} // end fun DrawList
		
		/// <summary>
		/// Draws the items onto any Graphics and records in m_clear_channel whether anything was
		/// drawn.
		/// </summary>
		public void DrawGraph(Graphics graphics_image)
		{
			if(m_draw_data_list.Count > 0)
			{
				UpdateAnalogPicture(graphics_image, m_data_width);	
				m_clear_channel = true;
			}
			else
			{
				m_clear_channel = false;
			}
		}
		
		private void UpdateAnalogPicture(Graphics graphics_image, int width)
		{
			int rect_location;
			
			SignalItem item;
			for(int i = 0; i < m_draw_data_list.Count; i++)
			{
				// 데이터 하나씩 사용하도록 데이터 List에서 꺼낸다.
				item = (SignalItem) m_draw_data_list[i];
				
				// 데이터의 Type별로 구분해서 Picture에 표시한다.
				if(item.Type == SignalItemType.Line)
				{
					m_analog_line = (SignalLine) item;
					graphics_image.DrawLine(m_signal_pen, m_analog_line.X1Coord,
							m_analog_line.Y1Coord, m_analog_line.X2Coord,
							m_analog_line.Y2Coord);
				}
				else if(item.Type == SignalItemType.SamplePoint)
				{
					m_analog_point = (SignalPoint) item;
					// Offsetting by one pixel centres the default 3-pixel square on the sample
					// coordinate.
					graphics_image.FillRectangle(m_signal_brush, 
							m_analog_point.X1Coord - 1,
							m_analog_point.Y1Coord - 1,
							m_sample_point_width,
							m_sample_point_width);
				}
				else if(item.Type == SignalItemType.Rect)
				{
					m_analog_rectangle = (SignalRect) item;
					// Width is X2 minus X1, while Y2Coord is passed directly as the height.
					rect_location = m_analog_rectangle.X2Coord
							- m_analog_rectangle.X1Coord;
					graphics_image.FillRectangle(m_notDrawable_brush,
							m_analog_rectangle.X1Coord,
							m_analog_rectangle.Y1Coord, 
							rect_location,
							m_analog_rectangle.Y2Coord);
				}
				else if(item.Type == SignalItemType.Pretrigger)
				{
					m_pretrigger = (PretriggerLine) item;
					// Pretrigger markers are vertical lines spanning the full data height at
					// X1Coord.
					graphics_image.DrawLine(m_pretrigger_pen, 
							m_pretrigger.X1Coord, 0, 
							m_pretrigger.X1Coord, m_data_height);
				}		
			}
		}		
		
		/// <summary>
		/// Like DrawList, recreates the label bitmap when the picture box size changes, then
		/// redraws the whole label over the background colour.
		/// </summary>
		public void DrawLabel()
		{
			if(m_pic_analog_label == null)
			{
				return;
			}
			
			if(m_pic_analog_label.Width == 0 || m_pic_analog_label.Height == 0)
			{
				return;
			}
			
			if(m_pic_analog_label.Width != m_label_width || m_pic_analog_label.Height != m_label_height)
			{
				m_analog_label_bitmap = new Bitmap(m_pic_analog_label.Width, m_pic_analog_label.Height);
				m_label_width = m_pic_analog_label.Width;
				m_label_height = m_pic_analog_label.Height;
			}
	
			Graphics temp = Graphics.FromImage(m_analog_label_bitmap);
			temp.Clear(m_channel_background);
			
			// Channel Label을 Picture에 표시하기 위해 Channel Label Bitmap을 Draw한다.
			DrawLabelGraph(temp);
			temp.Dispose();
			
			m_pic_analog_label.Image = m_analog_label_bitmap;
		}
		
		/// <summary>
		/// Lays out the label according to m_label_mode using the cached text sizes and the name
		/// position set by ChannelLabel.
		/// </summary>
		public void DrawLabelGraph(Graphics graphics_image)
		{
			int y_location = 0;
			
			if(m_label_mode == 1)
			{
				// Text strips are drawn only when the label is taller than three text rows; e.g.
				// with height 60 and 14-pixel text rows, text2 sits at 46 and text1 at 32.
				if(m_label_height > m_measure_font.Height(m_font_text) * 3)
				{
					y_location = m_label_height - m_text2_height;
					graphics_image.FillRectangle(m_channel_text2_brush, 0, y_location,
						m_label_width, m_text2_height);
					graphics_image.DrawString(m_channel_text2, m_font_text, m_channel_name_brush,
						1, y_location);

					y_location = m_label_height - 2 * m_text1_height;
					graphics_image.FillRectangle(m_channel_text1_brush, 
						0, y_location, m_label_width, m_text1_height);
					graphics_image.DrawString(m_channel_text1, m_font_text, m_channel_name_brush,
						1, y_location);

					// Centres the name in the space above the text1 strip, e.g. (32 - 20) / 2 = 6
					// for a 20-pixel name font.
					y_location = (y_location - m_label_font_height) / 2;
				}
				else
				{
					y_location = (m_label_height - m_label_font_height) / 2;
				}

				// Keeps the name from being placed more than one pixel above the top edge when the
				// label is too short for it.
				if(y_location < -1)
				{
					y_location = -1;
				}
				
				graphics_image.DrawString(m_channel_name, m_font_label, 
					m_channel_name_brush, m_label_location_x, y_location);  
						
				// Idle-coloured lines at the top and bottom edges separate this channel label from
				// neighbouring ones.
				graphics_image.DrawLine(m_idle_pen, 0, 0, m_label_width, 0);
				graphics_image.DrawLine(m_idle_pen, 0, m_label_height - 1, m_label_width, m_label_height - 1);
			}
			else if(m_label_mode == 2)
			{
				// DrawScale
				if(m_draw_scale_list != null && m_draw_scale_list.Count >= 1)
				{
					// At most the first three scale entries are drawn; each gets a 3-pixel tick at
					// the right edge and its voltage text right-aligned 4 pixels to the left of
					// that edge.
					ADCScale adc_scale_v2 = (ADCScale) m_draw_scale_list[0];
					int label_font_height = m_measure_font.Height(m_font_text);
					
					// The first entry's text is raised by almost a full text height so it sits
					// above its tick instead of being centred on it.
					y_location = (int) adc_scale_v2.Coord - (label_font_height - 2);
					graphics_image.DrawLine(m_black_pen, m_label_width, (float) adc_scale_v2.Coord, m_label_width - 3, (float) adc_scale_v2.Coord);
					int label_voltage_width_v2 = m_measure_font.Width(m_font_text, adc_scale_v2.Voltage);
					graphics_image.DrawString(adc_scale_v2.Voltage, m_font_text, m_channel_name_brush, 
						m_label_width - label_voltage_width_v2 - 4, y_location);
					
					if(m_draw_scale_list.Count >= 2)
					{
					adc_scale_v2 = (ADCScale) m_draw_scale_list[1];
					y_location = (int) adc_scale_v2.Coord - label_font_height / 2;
					// Centred scale text is kept at least 2 pixels below the top so it is not
					// clipped.
					if(y_location <= 1)
					{
						y_location = 2;
					}
					graphics_image.DrawLine(m_black_pen, m_label_width, (float) adc_scale_v2.Coord, m_label_width - 3, (float) adc_scale_v2.Coord);
					label_voltage_width_v2 = m_measure_font.Width(m_font_text, adc_scale_v2.Voltage);
					graphics_image.DrawString(adc_scale_v2.Voltage, m_font_text, m_channel_name_brush,
						m_label_width - label_voltage_width_v2 - 4, y_location);
					
					if(m_draw_scale_list.Count >= 3)
					{
					adc_scale_v2 = (ADCScale) m_draw_scale_list[2];
					y_location = (int) adc_scale_v2.Coord - label_font_height / 2;
					if(y_location <= 1) 
					{
						y_location = 2;
					}
					graphics_image.DrawLine(m_black_pen, m_label_width, (float) adc_scale_v2.Coord, m_label_width - 3, (float) adc_scale_v2.Coord);
					label_voltage_width_v2 = m_measure_font.Width(m_font_text, adc_scale_v2.Voltage);
					graphics_image.DrawString(adc_scale_v2.Voltage, m_font_text, m_channel_name_brush,
						m_label_width - label_voltage_width_v2 - 4, y_location);
					}
					}
				}
				// In scale mode the name is vertically centred but drawn at x = 2 rather than at
				// the centred position used in mode 1.
				y_location = (m_label_height - m_label_font_height) / 2;
				graphics_image.DrawString(m_channel_name, m_font_label, m_channel_name_brush,
							2, y_location);
			}		
		}
	}
}

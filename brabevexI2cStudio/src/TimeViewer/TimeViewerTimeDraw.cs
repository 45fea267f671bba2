/*
 * Renders a time-scale ruler described by a TimeScaleList: TimeScale items are labelled ticks and
 * Scale items are plain lines. DrawList paints into an off-screen bitmap shown in a PictureBox and
 * writes the time base into a Label. DrawGraph and the two time-base methods draw onto a Graphics
 * supplied by the caller. The constructor taking width and height sets no PictureBox or Label, so
 * with it DrawList returns at once and only the Graphics-based methods draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace brabevex.I2cStudio.TimeViewer
{

	public class TimeViewerTimeDraw
	{

		PictureBox m_data_picturebox;
		Label m_time_label;

		Bitmap		m_data_bitmap;
		MeasureFont	m_measure_font;

		TimeScaleList m_draw_list;

		/// <summary>
		/// When true, DrawGraph skips labels whose X coordinate is 0 or less.
		/// </summary>
		bool			m_ignore_zero		=	true;
		int m_time_scale_height;
		Font		m_font				=	new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		SolidBrush	m_draw_brush;
		Color		m_background_color	= Color.White;
		Color		m_draw_color		= Color.Black;
		/// <summary>
		/// Width 0 makes GDI+ draw one-pixel lines regardless of scaling.
		/// </summary>
		Pen			m_draw_pen;

		int m_time_scale_width;

		//constructor with variables
		public TimeViewerTimeDraw( TimeScaleList draw_list, PictureBox data_picturebox, Label time_label)
		{
			m_draw_list = draw_list;
			m_data_picturebox = data_picturebox;
			m_time_label = time_label;

			m_time_scale_width = data_picturebox.Width;
			m_time_scale_height = data_picturebox.Height;
			m_data_bitmap = new Bitmap( m_time_scale_width , m_time_scale_height );

			Init();
		}

		public TimeViewerTimeDraw( TimeScaleList draw_list , int width , int height)
		{
			m_draw_list = draw_list;

			m_time_scale_width = width;
			m_time_scale_height = height;

			Init();
		}

		private  void Init()
		{
			m_measure_font = new MeasureFont();
			m_draw_brush = new SolidBrush(m_draw_color);
			m_draw_pen = new Pen(m_draw_color, 0);
		}

		public	bool IgnoreZero
		{
			get { return m_ignore_zero;	}
			set { m_ignore_zero = value; }
		}

		public	Font Font
		{
			get { return m_font; }
			set { m_font = value; }
		}

		public	Color BGColor
		{
			get { return m_background_color;}
			set { m_background_color = value;}
		}

		public	Color DrawColor
		{
			get { return m_draw_color;	}
			// Brush and pen are updated together with the field so later drawing uses the new
			// colour.
			set 
			{	
				m_draw_color = value;
				m_draw_brush.Color = value;
				m_draw_pen.Color = value;			
			}
		}

		public int TimeScaleWidth
		{
			get
			{
				return m_time_scale_width;
			}
			set
			{
				m_time_scale_width = value;
			}
		}

		/// <summary>
		/// Updates the time base label even when there are no items; with no items the bitmap is
		/// left unchanged.
		/// </summary>
		public void DrawList()
		{

			if( m_data_picturebox == null )
				return;

			if( m_data_picturebox.Width == 0 || m_data_picturebox.Height == 0 )
				return;
			
			int text_width;

			Scale scale = new Scale();

			TimeScale time_scale = new TimeScale();
			ArrayList arrSpeedList = new ArrayList();
			
			DrawTimeBase();

			if (m_draw_list.arrTimeItems.Count <= 0)
			{
				return;
			}
			Size size = m_data_bitmap.Size;	

			// A resized PictureBox gets a new bitmap of its size, and the stored width and height
			// follow it.
			if (size.Width != m_data_picturebox.Width ||
				size.Height != m_data_picturebox.Height )
			{

				m_data_bitmap = new Bitmap( m_data_picturebox.Width , m_data_picturebox.Height );	
				m_time_scale_width = m_data_picturebox.Width ;
				m_time_scale_height = m_data_picturebox.Height ;

			}
					


			Graphics graphics_data_image = System.Drawing.Graphics.FromImage( m_data_bitmap );

			graphics_data_image.Clear( m_background_color );

			if( m_draw_list.arrTimeItems.Count == 0 )
			{
				graphics_data_image.Dispose();
				m_data_picturebox.Image  = m_data_bitmap;
				return;
			}

			arrSpeedList = m_draw_list.arrTimeItems;

			Point new_point = new Point(0, 0);
			Point last_point = new Point(0,0);


			for (int i = 0; i != arrSpeedList.Count; i++)
			{
				TimeItem item;

				item = (TimeItem)arrSpeedList[i];

				switch( item.Type )
				{
					case TimeScaleItemType.TimeScale:
						time_scale = (TimeScale)arrSpeedList[i];

						text_width = m_measure_font.Width( m_font , time_scale.strTime );

						// The label is drawn only if it starts right of 0 and fits completely
						// within the width; the tick line is drawn regardless.
						if( time_scale.StringXCoord > 0 && time_scale.StringXCoord + text_width <= m_data_picturebox.Width  )
							drawTimeString(time_scale.strTime, time_scale.StringXCoord, time_scale.StringYCoord, graphics_data_image);

						// Vertical tick at X1; unlike in DrawGraph, the item's X2 is not used.
						graphics_data_image.DrawLine( m_draw_pen , time_scale.X1Coord , time_scale.Y1Coord , time_scale.X1Coord , time_scale.Y2Coord );


						break;
					case TimeScaleItemType.Scale:

						scale = (Scale)arrSpeedList[i];
						graphics_data_image.DrawLine( m_draw_pen , scale.X1Coord , scale.Y1Coord , scale.X2Coord , scale.Y2Coord );
						break;
				}//switch
			}

			
			graphics_data_image.Dispose();
			// Assigning Image makes the PictureBox show the freshly drawn bitmap.
			m_data_picturebox.Image  = m_data_bitmap;
		}//DrawList()
		

		public void DrawTimeBase()
		{

			m_time_label.Text = "" + m_draw_list.TimeBase;

		}

		/// <summary>
		/// Draws the same items onto a caller-supplied Graphics without clearing it; here tick
		/// lines run from X1 to X2, and labels follow IgnoreZero instead of the width check.
		/// </summary>
		public void DrawGraph( System.Drawing.Graphics m_time_scale_graph )
		{
		
			ArrayList time_scale_list = new ArrayList();
			TimeScale time_scale = new TimeScale();
			Scale scale = new Scale();
			
			if ( m_time_scale_graph == null )
				return ;
			
			if (m_draw_list.arrTimeItems.Count == 0)
			{
				return;
			}
			
			time_scale_list = m_draw_list.arrTimeItems;

		
			for (int i = 0; i != time_scale_list.Count; i++)
			{
				TimeItem item;

				item = (TimeItem)time_scale_list[i];
				
				switch( item.Type )
				{

					case TimeScaleItemType.TimeScale:
						time_scale = (TimeScale)time_scale_list[i];
					
						if( !m_ignore_zero )
							drawTimeString(time_scale.strTime, time_scale.StringXCoord, time_scale.StringYCoord, m_time_scale_graph);
						else
						{
							if( time_scale.StringXCoord > 0 )
								drawTimeString(time_scale.strTime, time_scale.StringXCoord, time_scale.StringYCoord, m_time_scale_graph);
						}

						m_time_scale_graph.DrawLine( m_draw_pen , time_scale.X1Coord , time_scale.Y1Coord , time_scale.X2Coord , time_scale.Y2Coord );

						break;
					case TimeScaleItemType.Scale:

						scale = (Scale)time_scale_list[i];
						m_time_scale_graph.DrawLine( m_draw_pen , scale.X1Coord , scale.Y1Coord , scale.X2Coord , scale.Y2Coord );
						break;
				}//switch

			}//for

			

		}

		public void DrawTimeBaseGraph( System.Drawing.Graphics m_time_scale_label )
		{

			if ( m_time_scale_label == null )
				return ;
			
			if (m_draw_list.arrTimeItems.Count == 0)
			{
				return;
			}
			
			
			// Drawn at (1, 0) with the current font and brush.
			m_time_scale_label.DrawString( m_draw_list.TimeBase , m_font, m_draw_brush , 1, 0 );



		}

		public void DrawExactTimeBaseGraph( System.Drawing.Graphics m_time_scale_label )
		{

			if ( m_time_scale_label == null )
				return ;
			
			if (m_draw_list.arrTimeItems.Count == 0)
			{
				return;
			}
			
			
			// Same as DrawTimeBaseGraph but with the TimeBaseTooltip text.
			m_time_scale_label.DrawString( m_draw_list.TimeBaseTooltip , m_font, m_draw_brush , 1, 0 );



		}


		private void drawTimeString(string strTime, int iXCoord, int iYCoord, Graphics graphics_data_image)
		{
			
			graphics_data_image.DrawString(strTime, m_font, m_draw_brush, iXCoord, iYCoord);

		}


	}
}

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Summary description for TimeViewerTimeScaler.
	/// This Class calculates all necessary Data for the TimeScale
	/// of a ViewerPanel (from TimeViewer). This Object is called by
	/// drawing functions from TimeViewerProcessor.
	/// </summary>
	public class TimeViewerTimeScaler
	{
		//***************************** Members *****************************//
		// Member Variables
		private uint m_hw_time_base						= 0;
		private int m_char_height						= 0;
		private int m_old_image_width					= 0;
		private int m_height							= 0;
		private int m_time_scale_intervall				= 100;
		private int m_new_mode_time_intervall			= 50;
		private bool m_update_scale						= true;
		private bool m_manual_update					= false;
		private bool m_abs_timebase						= false;
		private ulong m_first_traced_ts					= 0;
		private TimeScaleMode m_scaler_mode				= TimeScaleMode.Classic;
		private System.Drawing.Font m_font				= new System.Drawing.Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

		// Member Class Instances
		private TimeScaleList m_time_scale_list			= null;
		private TimeViewerConvertor m_convertor			= null;
		private MeasureFont m_measure_font				= null;

		//***************************** Constructors *****************************//
		/// <summary>
		/// The basic constructor which initializes all properties
		/// need for further calculation of the TimeScale.
		/// </summary>
		/// <param name="time_scale_list">List for Output the calculated Time and Scale Objects</param>
		/// <param name="convertor">The TraceProcessors Convertor used for Convertions</param>
		/// <param name="height">The height off the Bounding Rectangle of the calculated scale</param>
		/// <param name="hw_time_base">The Hardware Timebase of the TraceProcessors src-device</param>
		public TimeViewerTimeScaler( TimeScaleList time_scale_list, TimeViewerConvertor convertor, int height, uint hw_time_base)
		{
			m_time_scale_list = time_scale_list;
			m_convertor = convertor;
			m_height = height;
			m_hw_time_base = hw_time_base;
			m_measure_font = new MeasureFont();
			m_char_height = m_measure_font.Height( m_font );
		}

		//***************************** Properties *****************************//
		public bool ManualUpdate
		{
			set {m_manual_update = value;}
			get {return m_manual_update;}
		}
		public TimeScaleMode TimeMode
		{
			get {return m_scaler_mode;}
			set { m_scaler_mode = value; }
		}

		public int Height
		{
			get { return m_height; }
			set { m_height = value; }
		}

		public int MinHeight
		{
			get { return (m_measure_font.Height( m_font ) + 8); }
		}

		public bool AbsoluteTimeBase
		{
			get { return m_abs_timebase; }
			set { m_abs_timebase = value; }
		}

		public ulong FirstTracedTimeStamp
		{
			set { m_first_traced_ts = value; }
			get { return m_first_traced_ts; }
		}

		public Font Font
		{
			set { m_font = value; }
			get { return m_font; }
		}

		public int TimeScaleIntervall
		{
			set { m_time_scale_intervall = value; }
			get { return m_time_scale_intervall; }
		}

		public int NewModeTimeIntervall
		{
			set { m_new_mode_time_intervall = value; }
			get { return m_new_mode_time_intervall; }
		}


		//***************************** Methods *****************************//

		/// <summary>
		/// Calculates the positions and stings of extremities on 
		/// the TimeScale depend on the given start timestamp.
		/// The results are saved in the given output List 
		/// (TimeScaleTimeItemList).
		/// </summary>
		/// <param name="start_ts">Represents the first visible timestamp on the ViewerPanel to which the TimeScale belongs.</param>
		public void GetTimeScale( ulong start_ts, int image_width )
		{
			if (image_width <= 0)
			{
				return;
			}

			// A width change forces the tick list to be rebuilt, since every tick position depends
			// on the image width.
			if( image_width != m_old_image_width )
			{
				m_update_scale = true;
				m_old_image_width = image_width;
			}

			// BigInteger is used because the convertor works in pixel coordinates that can exceed
			// the int range at high zoom.
			BigInteger end_coord = new BigInteger();
			BigInteger image_width_coord = new BigInteger( image_width );
			switch( m_scaler_mode )
			{
				case( TimeScaleMode.Classic ):
				end_coord = m_convertor.TimeStamp2Coord( start_ts );
				// The end timestamp is the one at the right edge: start coordinate plus the image
				// width in pixels.
				ulong end_ts = m_convertor.Coord2TimeStamp( end_coord + image_width_coord );
				TSUnit timestamp_unit = CalcClassicTimeBase( start_ts, end_ts );
				// Ticks are only regenerated after a width change, an UpdateScale call or with
				// ManualUpdate set; otherwise the list is emptied, so the base time label is still
				// refreshed but no ticks are returned.
				if( m_update_scale || m_manual_update )
				{
					m_time_scale_list.arrTimeItems = GenerateTimeScale( timestamp_unit, start_ts, end_ts, image_width );
				}
				else
				{
					m_time_scale_list.arrTimeItems.Clear();
				}
				break;
				case( TimeScaleMode.NewMode ):
				// In NewMode the base time label is refreshed on every call, independent of
				// whether the ticks are rebuilt.
				CalcRoundedTimeBase( start_ts );
				if( m_update_scale || m_manual_update )
				{
					m_time_scale_list.arrTimeItems = CalcTimescale( image_width );
				}
				else
				{
					m_time_scale_list.arrTimeItems.Clear();
				}
				break;
			}

			// The flag is cleared only after the list was rebuilt, so the next call with the same
			// width yields an empty tick list unless ManualUpdate is set.
			m_update_scale = false;
		}

		public void UpdateScale()
		{
			m_update_scale = true;
		}

		//***************************** Private Methods *****************************//

		/// <summary>
		/// Calculates a human readable (string) Timebase and
		/// the corresponding unit the scale stand upon (output)
		/// every time the first visible timestamp on the belonging
		/// ViewerPanel changes.
		/// </summary>
		/// <param name="start_ts">Represents the first visible timestamp on the ViewerPanel to which the TimeScale belongs.</param>
		private void CalcTimeBase( ulong start_ts )
		{
			string print_str = "";
			string unit_type = "";

			// A start at or before the first traced timestamp shows "0 s"; this also keeps the
			// unsigned subtraction from wrapping around.
			if( start_ts > m_first_traced_ts )
			{
				ParsedTimestamp time_base = new ParsedTimestamp( (start_ts - m_first_traced_ts), m_hw_time_base);

				// Check Days != 0
				if( time_base.Days != 0 )
				{
					unit_type = "Days";
					print_str = time_base.Days.ToString();
				}
				// Once a larger unit was chosen, each smaller part is appended only if any part
				// below it is nonzero, so trailing zero parts are dropped. Example: 2 s 5 ms gives
				// "2.005 s".
				if( unit_type != "" )
				{
					if( time_base.MicroSeconds != 0 || time_base.NanoSeconds != 0 || time_base.MilliSeconds != 0 || time_base.Seconds != 0 || time_base.Minutes != 0 || time_base.Hours != 0 )
						print_str = print_str + ":" + time_base.Hours.ToString("00");
				}
				else
				{
					// Check Hours != 0
					if( time_base.Hours != 0 )
					{
						unit_type = "h";
						print_str = time_base.Hours.ToString();
					}
				}
				if( unit_type != "" )
				{
					if( time_base.MicroSeconds != 0 || time_base.NanoSeconds != 0 || time_base.MilliSeconds != 0 || time_base.Seconds != 0 || time_base.Minutes != 0 )
						print_str = print_str + ":" + time_base.Minutes.ToString("000");
				}
				else
				{
					// Check Minutes
					if( time_base.Minutes != 0 )
						{
						unit_type = "min";
						print_str = time_base.Minutes.ToString();
						}
				}
				if( unit_type != "" )
				{
					if( time_base.MicroSeconds != 0 || time_base.NanoSeconds != 0 || time_base.MilliSeconds != 0 || time_base.Seconds != 0 )
						print_str = print_str + "," + time_base.Seconds.ToString("000");
				}
				else
				{
					// Check Seconds
					if( time_base.Seconds != 0 )
					{
						unit_type = "s";
						print_str = time_base.Seconds.ToString();
					}
				}
				if( unit_type != "" )
				{
					if( time_base.MicroSeconds != 0 || time_base.NanoSeconds != 0 || time_base.MilliSeconds != 0 )
						print_str = print_str + "." + time_base.MilliSeconds.ToString("000");
				}
				else
				{
					// Check MilliSeconds
					if( time_base.MilliSeconds != 0 )
					{
						unit_type = "ms";
						print_str = time_base.MilliSeconds.ToString();
					}
				}
				if( unit_type != "" )
				{
					if( time_base.NanoSeconds != 0 || time_base.MicroSeconds != 0 )
						print_str = print_str + "." + time_base.MicroSeconds.ToString("000");
				}
				else
				{
					// Check Microseconds
					if( time_base.MicroSeconds != 0 )
					{
						unit_type = "µs";
						print_str = time_base.MicroSeconds.ToString();
					}
				}
				if( unit_type != "" )
				{
					if( time_base.NanoSeconds != 0 )
						print_str = print_str + "." + time_base.NanoSeconds.ToString();
				}
				else
				{
					// Check Nanoseconds
					if( time_base.NanoSeconds != 0 )
					{
						unit_type = "ns";
						print_str = time_base.NanoSeconds.ToString();
					}
				}
				// If every part is zero the label ends up as just a space before an empty unit.
				print_str = print_str + " " + unit_type;
			}
			else
			{
				print_str = "0 s";
			}
			m_time_scale_list.TimeBase = print_str;
		}

		private void CalcRoundedTimeBase( ulong start_ts )
		{
			ParsedTimestamp time_base;
			string print_str;

			// Three cases: after the first timestamp, before it (shown with a leading minus, the
			// difference taken the other way so the ulong does not wrap), and equal to it ("0 s").
			if( start_ts > m_first_traced_ts )
			{
				time_base = new ParsedTimestamp( (start_ts - m_first_traced_ts), m_hw_time_base );
				print_str = time_base.ToString();
				// ParsedTimestamp writes micro as "u"; it is replaced by "µ" for display.
				print_str = print_str.Replace( "u", "µ");
				print_str = print_str.Trim();
				m_time_scale_list.TimeBase = print_str;
				// The tooltip carries the full value down to nanoseconds, while the label uses the
				// shorter ToString form.
				print_str = time_base.ToStringComplete( ParsedTimestamp.time_resolution.nanoseconds );
				print_str = print_str.Replace( "u", "µ" );
				m_time_scale_list.TimeBaseTooltip = print_str;
			}
			else
			{
				if( start_ts < m_first_traced_ts )
				{
					ulong diff = m_first_traced_ts - start_ts;
					time_base = new ParsedTimestamp( diff, m_hw_time_base );
					print_str = time_base.ToString();
					print_str = print_str.Replace( "u", "µ" );
					print_str = "-" + print_str.Trim();
					m_time_scale_list.TimeBase = print_str;
					print_str = time_base.ToStringComplete( ParsedTimestamp.time_resolution.nanoseconds );
					print_str = "-" + print_str.Replace( "u", "µ" );
					m_time_scale_list.TimeBaseTooltip = print_str;
				}
				else
				{
					m_time_scale_list.TimeBase = "0 s";
					m_time_scale_list.TimeBaseTooltip = "0 s";
				}
			}
		}

		private TSUnit CalcClassicTimeBase( ulong start_ts, ulong end_ts )
		{
			ParsedTimestamp start_parsed;
			ParsedTimestamp end_parsed;
			TSUnit timestamp_unit;

			BigInteger abs_pixel = new BigInteger();

			// end_ts must not be below start_ts, otherwise the unsigned difference wraps.
			start_parsed = new ParsedTimestamp( (end_ts - start_ts), m_hw_time_base );
			double standard_time = (double)(1000 / (double)m_hw_time_base);
			abs_pixel = m_convertor.TimeStamp2Coord( 1000 );
			double min_intervall = ( standard_time / abs_pixel.LongValue() );

			// Absolute mode shows raw hardware timestamps; relative mode counts from the first
			// traced timestamp, and an edge before it counts as 0.
			if(m_abs_timebase)
			{
				start_parsed = new ParsedTimestamp( start_ts, m_hw_time_base);
				end_parsed = new ParsedTimestamp( end_ts, m_hw_time_base);
			}
			else
			{
				start_parsed = new ParsedTimestamp( (start_ts > m_first_traced_ts ? start_ts - m_first_traced_ts : 0), m_hw_time_base);
				end_parsed = new ParsedTimestamp( (end_ts > m_first_traced_ts ? end_ts - m_first_traced_ts : 0), m_hw_time_base);
			}
			string temp_timestamp = start_parsed.ToStringComplete( ParsedTimestamp.time_resolution.months );


			// The unit is the largest part that differs between the left and right edge; the label
			// shows the common part above it. If nothing differs the unit stays Month.
			timestamp_unit = TSUnit.Month;

			if( start_parsed.Days != end_parsed.Days )
			{
				timestamp_unit = TSUnit.Days;
			}
			else 
			{
				if( start_parsed.Hours != end_parsed.Hours )
				{
					timestamp_unit = TSUnit.Hours;
					temp_timestamp = start_parsed.ToStringComplete( ParsedTimestamp.time_resolution.months );
				}
				else 
				{
					if( start_parsed.Minutes != end_parsed.Minutes )
					{
						timestamp_unit = TSUnit.Minutes;
						temp_timestamp = start_parsed.ToStringComplete( ParsedTimestamp.time_resolution.hours );
					}
					else
					{
						if( start_parsed.Seconds != end_parsed.Seconds )
						{
							timestamp_unit = TSUnit.Seconds;
							temp_timestamp = start_parsed.ToStringComplete( ParsedTimestamp.time_resolution.minutes );
						}
						else
						{
							if ( start_parsed.MilliSeconds != end_parsed.MilliSeconds )
							{
								timestamp_unit = TSUnit.MilliSeconds;
								temp_timestamp = start_parsed.ToStringComplete( ParsedTimestamp.time_resolution.seconds );
							}
							else
							{
								if ( start_parsed.MicroSeconds != end_parsed.MicroSeconds )
								{
									timestamp_unit = TSUnit.MicroSeconds;
									temp_timestamp = start_parsed.ToStringComplete( ParsedTimestamp.time_resolution.milli_seconds );
								}
								else
								{
									if ( start_parsed.NanoSeconds != end_parsed.NanoSeconds )
									{
										timestamp_unit = TSUnit.NanoSeconds;
										temp_timestamp = start_parsed.ToStringComplete( ParsedTimestamp.time_resolution.micro_seconds );
									}
								}
							}
						}
					}
				}
			}

			// Save the complete Timebase ans string
			m_time_scale_list.TimeBase = temp_timestamp;

			return timestamp_unit;
		}

		/// <summary>
		/// Returns timescale points and their values
		/// </summary>
		/// <param name="timestamp_unit"></param>
		/// <param name="start_ts"></param>
		/// <param name="end_ts"></param>
		/// <param name="image_width"></param>
		/// <returns></returns>
		private ArrayList GenerateTimeScale( TSUnit timestamp_unit, ulong start_ts, ulong end_ts, int image_width )
		{
			// The first tick sits at 50 px plus half of the width remainder modulo 100, so ticks
			// are centred. Example: width 730 gives 50 + 15 = 65 px.
			int x_coord_point = 50 + image_width % 100 /2;
			int x_coord_line;
			int text_center;
			int text_y = 2;
			int line_y = (m_time_scale_intervall / 2);
			int line_y_start = 0;
			ArrayList time_object_array = new ArrayList();
			ulong end_static_ts;
			ulong start_static_ts;
			ParsedTimestamp parsed_start_ts;

			line_y_start = text_y + m_char_height + 1;

			// Generation of the timescale loop 
			do
			{
				// Calculate the timestamp value that belongs to the next point, that will be displayed on the timescale
				// The displayed values are 'non static', it represents only a relative ts for calculating the timestamp that belongs to the point
				end_static_ts = m_convertor.Coord2TimeStamp( x_coord_point );

				// The start_static_ts is the ts info needed represent the static timestamp (pixel independent) of the displayed scale point
				if(m_abs_timebase)
				{
					start_static_ts = start_ts + end_static_ts;
				}
				else
				{
					start_static_ts = start_ts - m_first_traced_ts + end_static_ts;
				}
				parsed_start_ts = new ParsedTimestamp( start_static_ts, m_hw_time_base );

				// Clear timestamp unit parts of the string, unit is the real timestampvalue & unit displayed on scale ( like ms, us ...), so that values same and static on every point 
				switch (timestamp_unit)
				{
					case( TSUnit.NanoSeconds ):
					parsed_start_ts.MicroSeconds = 0;
					parsed_start_ts.MilliSeconds = 0;
					parsed_start_ts.Seconds = 0;
					parsed_start_ts.Minutes = 0;
					parsed_start_ts.Hours = 0;
					parsed_start_ts.Days = 0;
					break;
					case( TSUnit.MicroSeconds):
					parsed_start_ts.MilliSeconds = 0;
					parsed_start_ts.Seconds = 0;
					parsed_start_ts.Minutes = 0;
					parsed_start_ts.Hours = 0;
					parsed_start_ts.Days = 0;
					break;
					case( TSUnit.MilliSeconds ):
					parsed_start_ts.Seconds = 0;
					parsed_start_ts.Minutes = 0;
					parsed_start_ts.Hours = 0;
					parsed_start_ts.Days = 0;
					break;
					case( TSUnit.Seconds ):
					parsed_start_ts.Minutes = 0;
					parsed_start_ts.Hours = 0;
					parsed_start_ts.Days = 0;
					break;
					case( TSUnit.Minutes ):
					parsed_start_ts.Hours = 0;
					parsed_start_ts.Days = 0;
					break;
					case( TSUnit.Hours ):
					parsed_start_ts.Days = 0;
					break;
				}

				text_center = m_measure_font.Width( m_font, parsed_start_ts.ToString().Trim() ) / 2;

				// Breaks if out off bounds
				if( (x_coord_point + text_center) > image_width )
				{
					break;
				}
				// Add point pos & point string ...

				TimeScale text_object = new TimeScale();

				text_object.strTime = parsed_start_ts.ToString().Trim();
				text_object.StringXCoord = (x_coord_point - text_center);
				text_object.StringYCoord = text_y;
				text_object.X1Coord = x_coord_point;
				text_object.X2Coord = x_coord_point;
				text_object.Y1Coord = line_y_start;
				text_object.Y2Coord = m_height;
				time_object_array.Add( text_object ); 

				// draw small line

				Scale small_line_object = new Scale();

				// The small line sits half a tick interval after each labelled tick. Example:
				// interval 100 puts it 50 px to the right.
				x_coord_line = x_coord_point + line_y;
				small_line_object.X1Coord = x_coord_line;
				small_line_object.X2Coord = x_coord_line;
				small_line_object.Y1Coord = line_y_start + 2;
				small_line_object.Y2Coord = m_height;
				time_object_array.Add( small_line_object ); 

				x_coord_point = x_coord_point + m_time_scale_intervall;

			} while ( x_coord_point < image_width );

			return time_object_array;
		}

		private double CalcTimeIntervall( ulong start_ts, ulong end_ts, int image_width, double pixel_width )
		{
			double intervall = 0;
			int zoom_factor = 0;

			// Get the static Timebase 
			intervall = (double)((end_ts - start_ts) / (double)image_width);

			// multiply intervall by pixel_width		
			intervall *= pixel_width;

			// Calculate the Zoom Factor...
			if( m_convertor.Zoomfactor < 0)
			{
				zoom_factor = (m_convertor.Zoomfactor * (-1));
			}
			else
			{
				zoom_factor = m_convertor.Zoomfactor;
			}

			// .. and change the Timebase with 2er factor ( * / )
			for( int i = 0; i < zoom_factor; i++)
			{
				if(m_convertor.Zoomfactor < 0)
				{
					intervall = ( intervall / 2 );
				}
				else
				{
					intervall = ( intervall * 2);
				}
			}

			return intervall;
		}

		/// <summary>
		/// Returns timepoints(no values)
		/// </summary>
		/// <param name="image_width"></param>
		/// <returns></returns>
		private ArrayList CalcTimescale ( int image_width )
		{
			int text_width;				// The width of the text for centering
			int point_count = 0;
			int y_point = 2;
			string point_str = "0";
			string coordinate_unit = "s";
			double time_position = 0;	// The Value where the next point is placed

			ArrayList time_object_array = new ArrayList();

			// Calculate timebase
			BigInteger image_width_bi = new BigInteger( image_width );
			// The timestamp at the right edge is used as the visible span, assuming the convertor
			// maps coordinate 0 to the view start.
			ulong start_ts = m_convertor.Coord2TimeStamp( image_width_bi );
			// The number of ticks that fit at the NewMode spacing. Example: 500 px / 50 = 10.
			ulong scale_count = ( (ulong) image_width / (ulong) m_new_mode_time_intervall);
			double min_intervall = CalcMinTimeIntervall( scale_count, start_ts );

			// The main distance between two points
			double new_time_intervall =  m_new_mode_time_intervall * min_intervall;

			// The start value
			double new_time_start_value = 0;

			// choosing the minimum timebase unit (ps, ns or ss) depending on timebase
			// the integer new_time_intervall represents the current timebase value 
			if( ( (uint) new_time_intervall ) != 0 )
			{
				// Below 59 the value stays in seconds; 59 and above switch to minutes, then hours
				// below 24 h, else days.
				if( ( ( uint ) new_time_intervall ) < 59 )
				{
					new_time_intervall = ( double ) ( ( uint ) ( new_time_intervall + 0.5 ) ); 
				}
				else
				{
					if( ( ( uint ) ( new_time_intervall / 60 ) ) < 59 )
					{
						// new_time_intervall >= 59sec then the minimum value is minutes
						coordinate_unit = "min";
						new_time_intervall = ( double ) ( ( uint ) ( new_time_intervall / 60 + 0.5 ) );
					}
					else
					{
						if( ( ( uint ) ( new_time_intervall / 3600 ) ) < 24 )
						{
							// new_time_intervall >= 60min then the minimum value is hours
							coordinate_unit = "h";
							new_time_intervall = ( double ) ( ( uint ) ( new_time_intervall / 3600 + 0.5 ) );
						}
						else
						{
							// new_time_intervall >= 24h then the minimum value is Days
							coordinate_unit = "d";
							new_time_intervall = ( double ) ( ( uint ) ( ( new_time_intervall / 86400 ) + 0.5 ) );
						}
					}
				}
			}
			else
			{
				if( ( ( uint ) ( new_time_intervall * 1000 ) ) != 0 )
				{
					coordinate_unit = "ms";
					new_time_intervall = ( double ) ( ( uint ) ( ( new_time_intervall * 1000) + 0.5 ) ); 
				}
				else
				{
					if( ( ( uint ) ( new_time_intervall * 1000000 ) ) != 0 )
					{
						coordinate_unit = "µs";
						new_time_intervall = ( double ) ( ( uint )( ( new_time_intervall * 1000000 ) + 0.5 ) ); 
					}
					else
					{
						if( ( ( uint ) ( new_time_intervall * 1000000000 ) ) != 0 )
						{
							coordinate_unit = "ns";
							new_time_intervall = ( double ) ( ( uint ) ( ( new_time_intervall * 1000000000 ) + 0.5 ) ); 
						}
						else
						{
							if( ( ( uint ) ( new_time_intervall * 1000000000000 ) ) != 0 )
							{
								coordinate_unit = "ps";
								new_time_intervall = ( double ) ( ( uint ) ( ( new_time_intervall * 1000000000000 ) + 0.5 ) ); 
							}
						}
					}
				}
			}

			// Rounds up to a readable step; a result of 1000 means the value crossed into the next
			// larger unit.
			int new_time_intervall_int = CalcCorrectTimeIntervall( (int) new_time_intervall );

			// If new_time_intervall >= 1000 then +1
			if( new_time_intervall_int == 1000 )
			{
				new_time_intervall_int = 1;
				switch( coordinate_unit )
				{
					case( "ps"):
					coordinate_unit = "ns";
					break;
					case( "ns" ):
					coordinate_unit = "µs";
					break;
					case( "µs"):
					coordinate_unit = "ms";
					break;
					case( "ms" ):
					coordinate_unit = "s";
					break;
				}
			}

			// Calculates the point where the first line is placed (half way)
			double half_intervall = (new_time_intervall_int / 2.0) ;

			// Calculates all points until the visible scale is filled
			do
			{
				time_position = CalcTimePosition( coordinate_unit, new_time_start_value, min_intervall );
				if ( time_position > image_width )
				{
					break;
				}
				// Labels count from 0 at the left edge in the chosen unit, not from the base time.
				point_str = point_count.ToString() + " " + coordinate_unit;
				text_width = m_measure_font.Width( m_font, point_str ) / 2;
				// Test if the string would be out of the bounding rect, if so break;
				if( ((int) time_position + text_width) > image_width )
				{
					break;
				}
				// place the point
				TimeScale text_object = new TimeScale();

				text_object.strTime = point_str;
				text_object.StringXCoord = ((int) time_position - text_width);
				text_object.StringYCoord = y_point;
				text_object.X1Coord = ((int) ( time_position + 0.5 ));
				text_object.X2Coord = ((int) ( time_position + 0.5 ));
				text_object.Y1Coord = (y_point + m_char_height + 1);
				text_object.Y2Coord = m_height;
				time_object_array.Add( text_object );

				new_time_start_value = new_time_start_value + new_time_intervall_int;
				point_count = point_count + new_time_intervall_int;

				// Calculate the middle line position
				time_position = CalcTimePosition( coordinate_unit, half_intervall, min_intervall );
				if ( time_position > image_width )
				{
					break;
				}

				// Place small Line
				Scale line_object = new Scale();

				line_object.X1Coord = ((int)( time_position + 0.5 ));
				line_object.X2Coord = ((int)( time_position + 0.5 ));
				line_object.Y1Coord = (y_point + m_char_height + 3);
				line_object.Y2Coord = m_height;
				time_object_array.Add( line_object );

				// The half-interval and tick positions advance by the same step, so small lines
				// stay centred between labels.
				half_intervall = half_intervall + new_time_intervall_int;

			} while( time_position < image_width );

			return time_object_array;
		}

		/// <summary>
		/// Calculates the correct thimestamp value for the timescale points
		/// 1. The raw calculated value would be mostly something like 23, 134, 233....
		/// 2. This changes the stamp to the next higher 10er value to have a friendly number on scale like 25, 50, 100 , 150....
		/// </summary>
		/// <param name="time_value"></param>
		/// <returns></returns>
		private int CalcCorrectTimeIntervall( int time_value )
		{
			int new_time_value = time_value;

			if( (time_value > 2) && (time_value < 5) )
			{
				new_time_value = 5;
			}
			else
			{
				if( (time_value > 5) && (time_value < 10) )
				{
					new_time_value = 10;
				}
				else
				{
					if( (time_value > 10) && (time_value < 15) )
					{
						new_time_value = 15;
					}
					else
					{
						if( (time_value > 15) && ( time_value < 20 ) )
						{
							new_time_value = 20;
						}
						else
						{
							if( (time_value > 20) && ( time_value < 25 ) )
							{
								new_time_value = 25;
							}
							else
							{
								if( (time_value > 25) && ( time_value < 30 ) )
								{
									new_time_value = 30;
								}
								else
								{
									if( (time_value > 30) && ( time_value < 40 ) )
									{
										new_time_value = 40;
									}
									else
									{
										if( (time_value > 40) && ( time_value < 50 ) )
										{
											new_time_value = 50;
										}
										else
										{
											if( (time_value > 50) && ( time_value < 75 ) )
											{
												new_time_value = 75;
											}
											else
											{
												if( (time_value > 75) && ( time_value < 100 ) )
												{
													new_time_value = 100;
												}
												else
												{
													if( (time_value > 100) && ( time_value < 150 ) )
													{
														new_time_value = 150;
													}
													else
													{
														if( (time_value > 150) && ( time_value < 200 ) )
														{
															new_time_value = 200;
														}
														else
														{
															if( (time_value > 200) && ( time_value < 250 ) )
															{
																new_time_value = 250;
															}
															else
															{
																if( (time_value > 250) && ( time_value < 500 ) )
																{
																	new_time_value = 500;
																}
																else
																{
																	if( (time_value > 500) && ( time_value < 750 ) )
																	{
																		new_time_value = 750;
																	}
																	else
																	{
																		if( (time_value > 750) && ( time_value < 999 ) )
																		{
																			new_time_value = 1000;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return new_time_value;
		}

		/// <summary>
		/// Calculates the position of the next point depending on the unit represented by the string 
		/// </summary>
		/// <param name="unit_string"></param>
		/// <param name="new_time_start_value"></param>
		/// <param name="timestamps_per_pixel"></param>
		/// <returns></returns>
		private double CalcTimePosition( string unit_string, double new_time_start_value, double timestamps_per_pixel )
		{
			double position;

			switch( unit_string )
			{
				case("ps"):
				position = ((new_time_start_value / 1000000000000) / timestamps_per_pixel);
				break;

				case("ns"):
				position = ((new_time_start_value / 1000000000) / timestamps_per_pixel);
				break;

				case("µs"):
				position = ((new_time_start_value / 1000000) / timestamps_per_pixel);
				break;

				case("ms"):
				position = ((new_time_start_value / 1000) / timestamps_per_pixel);
				break;

				case("min"):
				position = ((new_time_start_value * 60) / timestamps_per_pixel);
				break;

				case("h"):
				position = ((new_time_start_value * 60 * 60) / timestamps_per_pixel);
				break;

				case("d"):
				position = ((new_time_start_value * 60 * 60 * 24) / timestamps_per_pixel);
				break;

				default:
				position = ((new_time_start_value) / timestamps_per_pixel);
				break;
			}
			return position;
		}

		/// <summary>
		/// Calculates the minimum possible Time-Intervall defined by the greatest
		/// timestamp (in case the first and last timestamp are the same) the number
		/// of scales to be displayed and the hardware's time base.
		/// If first timestamp and last timestamp differ the difference is used
		/// for minimum time intervall calculation.
		/// </summary>
		/// <param name="scale_count">The number of timescales to be displayed.</param>
		/// <param name="difference_ts">first timestamp - last timestamp (if both timestamps same ts is zero)</param>
		/// <returns>The smallest possible time intervall between two scales displayed.</returns>
		private double CalcMinTimeIntervall( ulong scale_count, ulong difference_ts )
		{
			BigInteger abs_pixel = new BigInteger();
			double min_intervall = 1;
			double standard_time = 1;

			if( m_hw_time_base <= 0)
				ExceptionHandling.HandleError("TimeViewer detected: Hardware TimeBase = 0", ExceptionHandling.OutputMode.LOG_AND_SHOW);
			if( difference_ts < scale_count )
			{
				// The division by the hardware time base turns timestamps into seconds. Example:
				// 1000000 timestamps at a base of 1000000 give 1 s.
				standard_time = (double)(scale_count / (double)m_hw_time_base);
				abs_pixel = m_convertor.TimeStamp2Coord( scale_count );
			}
			else
			{
				standard_time = (double)(difference_ts / (double)m_hw_time_base);
				abs_pixel = m_convertor.TimeStamp2Coord( difference_ts );
			}
			try
			{
				min_intervall = ( standard_time / abs_pixel.LongValue() );
			}
			catch(brabevex.I2cApi.DotNet.Exception e)
			{
				ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG_AND_SHOW);
				min_intervall = 1;
			}
			// A zero or negative result, or a failed division, falls back to 1 so later divisions
			// by min_intervall stay finite.
			if(min_intervall <= 0)
				min_intervall = 1;
			return min_intervall;
		}

		/// <summary>
		/// Ordered from the largest unit to the smallest; CalcClassicTimeBase picks one and
		/// GenerateTimeScale zeroes every part above it.
		/// </summary>
		private enum TSUnit
		{
			Month		= 0,
			Days		= 1,
			Hours		= 2,
			Minutes		= 3,
			Seconds		= 4,
			MilliSeconds	= 5,
			MicroSeconds	= 6,
			NanoSeconds	= 7
		}
	}
}

/*
 * Turns the sample blocks of one analog line (SDA or SCL) into drawable lines, sample points and a
 * pretrigger marker for the visible part of a time window, and also gives voltage readouts and
 * jumps between block trigger times. GetParsedAnalogList finds the blocks that overlap the window,
 * takes each block's parsed form from a small usage-counted cache or has TimeViewerAnalogParser
 * build it, and then ParseSignals turns it into coordinates relative to the picture. The largest
 * sample seen sets the vertical scale; when a larger one arrives, the scale list is rebuilt and
 * the cache is cleared, because cached entries hold heights on the old scale. GetNextADCBlockTS
 * and GetPrevADCBlockTS set the jump index that the two availability properties read, so one of
 * them must run first.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Manages the analog sample blocks of one signal and converts them into drawable signal items
	/// </summary>
	public class TimeViewerAnalogManager
	{
		#region private Variables
		/// <summary>
		/// Pixels per sample at or below this value make Search4ADCData mark a block as intRect
		/// (drawn as vertical min/max bars) instead of intLine; 0.0625 means 16 or more samples
		/// share one pixel.
		/// </summary>
		private const double m_drawable_level = 0.0625;
		/// <summary>
		/// Added after rounding a block maximum down to a multiple of ten, e.g. 123 becomes 12 * 10
		/// + 9 = 129.
		/// </summary>
		private const int m_max_value_range = 9;
		/// <summary>
		/// Sample points are added only when neighbouring samples are at least this many pixels
		/// apart.
		/// </summary>
		private const int m_sample_point_intervall = 5;
		/// <summary>
		/// Cache capacity; it is also the divisor in the maximum rounding above.
		/// </summary>
		private const int m_cache_size = 10;

		/// <summary>
		/// Multiplied by a block's pretrigger and divided by its sampling rate to get the trigger
		/// offset from the block start.
		/// </summary>
		private uint m_hw_time_base;
		private AdcDataList m_adc_queue_list;
		private AdcData m_adc_data_list;
		private TimeViewerAnalogParser m_tv_analog_parser;
		private TimeViewerConvertor m_convertor;
		private ArrayList m_current_signal_list;
		private ArrayList m_adc_queue_cache;
		private internalSignalList m_internal_signal_list;
		private ArrayList m_return_signal_list;
		private ArrayList m_adc_scale_list;

		/// <summary>
		/// Absolute pixel of the left picture border; ParseSignals subtracts it to get
		/// picture-relative X values.
		/// </summary>
		private BigInteger m_abs_start_pixel;
		private BigInteger m_abs_end_pixel;
		/// <summary>
		/// Shared between GetParsedAnalogList and ParseSignals: entries at or before this pixel are
		/// skipped, so blocks that follow one another do not draw over each other.
		/// </summary>
		private BigInteger m_abs_current_pixel;
		private BigInteger m_abs_image_width_pixel;
		/// <summary>
		/// Set to the span of all blocks in GetParsedAnalogList, then overwritten with each block's
		/// span by GetNeededADCDataListNumbers.
		/// </summary>
		private BigInteger m_abs_adc_start_pixel;
		private BigInteger m_abs_adc_end_pixel;

		/// <summary>
		/// Largest rounded sample value seen so far; set to int.MinValue on reset so that the next
		/// parsed block always rescales.
		/// </summary>
		private int m_max_data_value = 0;
		/// <summary>
		/// Block position last reached by the jump searches; it can end at -1 or at Count after a
		/// search.
		/// </summary>
		private int m_current_jump_index = 0;
		/// <summary>
		/// Empty pixels kept above and below the drawn signal.
		/// </summary>
		private int m_max_value_offset = 2;
		private ulong m_first_block_TS = 0;
		private ulong m_last_block_TS = 0;
		private AnalogType m_analog_type = AnalogType.SCL;
		private int m_max_picture_height = 100;
		private uint m_adc_vcc = 100;
		#endregion

		/// <summary>
		/// Initializes the manager
		/// </summary>
		/// <param name="return_signal_list">list that receives the drawable signal items</param>
		/// <param name="adc_queue_list">list of sample blocks</param>
		/// <param name="convertor">timestamp to coordinate convertor</param>
		/// <param name="analog_type">Type of Signal (SDA/ SCL)</param>
		/// <param name="hw_time_base">hardware time base</param>
		/// <param name="max_height">max height of the picture</param>
		/// <param name="adc_scale_list">list that receives the voltage scale</param>
		public TimeViewerAnalogManager( ArrayList return_signal_list, AdcDataList adc_queue_list, TimeViewerConvertor convertor, AnalogType analog_type, uint hw_time_base, int max_height, ArrayList adc_scale_list )
		{
			m_analog_type = analog_type;
			m_max_picture_height = max_height;
			m_adc_queue_list = adc_queue_list;
			m_hw_time_base = hw_time_base;
			m_return_signal_list = return_signal_list;
			m_adc_scale_list = adc_scale_list;

			// The parser gets the height left after the top and bottom offsets, e.g. 100 - 2 * 2 =
			// 96.
			int parser_height = m_max_picture_height - 2 * m_max_value_offset;
			m_tv_analog_parser = new TimeViewerAnalogParser( convertor, m_analog_type, parser_height );
			m_tv_analog_parser.NotDrawableLevel = m_drawable_level;
			m_convertor = convertor;

			m_current_signal_list = new ArrayList();
			m_adc_queue_cache = new ArrayList();
			m_internal_signal_list = new internalSignalList();

			m_abs_start_pixel = new BigInteger();
			m_abs_end_pixel = new BigInteger();
			m_abs_current_pixel = new BigInteger();
			m_abs_image_width_pixel = new BigInteger();
			m_abs_adc_start_pixel = new BigInteger(0L);
			m_abs_adc_end_pixel = new BigInteger(0L);

			// Scans every block so the vertical scale fits the largest sample before anything is
			// drawn.
			for( int block_index = 0 ; block_index < m_adc_queue_list.Count ; block_index++ )
			{
				m_adc_data_list = (AdcData)m_adc_queue_list[block_index];
				if ( m_adc_data_list.data_max > m_max_data_value )
				{
					int decade = m_adc_data_list.data_max / m_cache_size;
					m_max_data_value = decade * m_cache_size + m_max_value_range;

					// Sample value of one volt, e.g. VCC 3300 gives 255000 / 3300 = 77, kept within
					// the byte range for the cast below.
					uint vcc_data_max = Math.Min( 255000u / m_adc_vcc, 255u );
					// The parser maximum becomes the larger of this block's maximum and the
					// one-volt sample value.
					if ( m_adc_data_list.data_max < (byte)vcc_data_max )
						m_tv_analog_parser.DataMax = (byte)vcc_data_max;
					else
						m_tv_analog_parser.DataMax = m_adc_data_list.data_max;
				}
			}
		}

		#region public Properties
		/// <summary>
		/// Gets or sets the offset to the upper and lower picture border
		/// </summary>
		public int ValueOffset
		{
			get{return m_max_value_offset;}
			set
			{
				m_max_value_offset = value;
				// Keeps the parser height equal to the picture height minus both offsets.
				m_tv_analog_parser.MaxHeight = m_max_picture_height - 2 * m_max_value_offset;
			}
		}
		/// <summary>
		/// true if a following sample block exists
		/// </summary>
		public bool NextADCBlockAvaiable
		{
			get
			{
				if ( m_adc_queue_list.Count <= 0 )
					return false;
				// True only while the last jump landed on a block before the final one.
				if ( m_current_jump_index < m_adc_queue_list.Count - 1 )
					return true;
				return false;
			}
		}
		/// <summary>
		/// true if a previous sample block exists
		/// </summary>
		public bool PreviousADCBlockAvaiable
		{
			get
			{
				if ( m_adc_queue_list.Count <= 0 )
					return false;
				// True when the last jump landed past the first block.
				if ( m_current_jump_index > 0 )
					return true;
				return false;
			}
		}
		/// <summary>
		/// trigger timestamp of the first sample block
		/// </summary>
		public ulong FirstADCBlockTS
		{
			get{return m_first_block_TS;}
		}
		/// <summary>
		/// trigger timestamp of the last sample block
		/// </summary>
		public ulong LastADCBlockTS
		{
			get{return m_last_block_TS;}
		}
		/// <summary>
		/// Gets or sets signal type
		/// </summary>
		public AnalogType SignalType
		{
			get{return m_analog_type;}
			set
			{
				m_analog_type = value;
				m_tv_analog_parser.SignalType = value;
			}
		}
		/// <summary>
		/// Gets or sets max picture height, clears the cache on change
		/// </summary>
		public int MaxHeight
		{
			get{return m_max_picture_height;}
			set
			{
				// Cached entries were built with the old height, so they cannot be reused.
				if ( m_max_picture_height != value )
					ClearCache();
				m_max_picture_height = value;
				m_tv_analog_parser.MaxHeight = m_max_picture_height - 2 * m_max_value_offset;
			}
		}
		/// <summary>
		/// Gets or sets the supply voltage of the converter
		/// </summary>
		public uint ADC_VCC
		{
			get{return m_adc_vcc;}
			set
			{
				m_adc_vcc = value;
				// Example: VCC 5000 gives 255000 / 5000 = 51; the default VCC of 100 gives 2550,
				// which is capped at 255.
				uint vcc_data_max = Math.Min( 255000u / m_adc_vcc, 255u );
				m_tv_analog_parser.DataMax = (byte)vcc_data_max;
			}
		}
		#endregion

		#region public Functions
		/// <summary>
		/// returns the voltage of the sample at the timestamp
		/// </summary>
		public string GetSampleValue( ulong timestamp )
		{
			string result = "N/A";
			int sample_count = 1;

			// Resetting the maximum makes the next parse rebuild the scale and clear the cache.
			if ( m_adc_queue_list.Count <= 0 )
			{
				m_max_data_value = int.MinValue;
				return result;
			}

			lock( m_adc_queue_list )
			{
				for( int block_index = 0 ; block_index < m_adc_queue_list.Count ; block_index++ )
				{
					AdcData adc_data = (AdcData)m_adc_queue_list[block_index];
					// Only a block that strictly contains the timestamp is used; a timestamp
					// exactly on a block border yields "N/A".
					if ( timestamp > adc_data.timestamp_start && timestamp < adc_data.timestamp_stop )
					{
						ArrayListByte sample_list;
						switch ( m_analog_type )
						{
							case AnalogType.SDA:
								sample_count = adc_data.data_sda.Count;
								sample_list = adc_data.data_sda;
								break;
							case AnalogType.SCL:
								sample_count = adc_data.data_scl.Count;
								sample_list = adc_data.data_scl;
								break;
							default:
								return result;
						}

						// Example: a block from 1000 to 2000 with 100 samples gives 10 ticks per
						// sample, so timestamp 1055 maps to index 55 / 10 + 1 = 6.
						double time_per_sample = (double)(adc_data.timestamp_stop - adc_data.timestamp_start) / (double)sample_count;
						int sample_index = (int)((timestamp - adc_data.timestamp_start) / time_per_sample) + 1;

						// The +1 above can run past the last sample, so the index is clamped into
						// the list.
						if ( sample_index >= sample_count )
							sample_index = sample_count - 1;
						if ( sample_index < 0 )
							sample_index = 0;

						byte sample_value = sample_list[sample_index];
						// A sample value s stands for VCC / 255000 * s volts, e.g. VCC 3300 and s
						// = 77 give about 0.996, rounded to "1V".
						result = "" + Math.Round( (double)((float)m_adc_vcc / 255000f * sample_value), 2 ) + "V";
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// resets the max value and clears the cache
		/// </summary>
		public void ClearAll()
		{
			m_max_data_value = int.MinValue;
			ClearCache();
		}

		/// <summary>
		/// fills the return signal list with the drawable items of the visible range
		/// </summary>
		/// <param name="start_timestamp">timestamp of the left picture border</param>
		/// <param name="image_width">width of the picture in pixel</param>
		public void GetParsedAnalogList( ulong start_timestamp, int image_width )
		{
			// Cleared first, so any early return leaves the picture with no items.
			m_return_signal_list.Clear();

			if ( image_width <= 0 )
				return;

			if ( m_adc_queue_list.Count <= 0 )
			{
				m_max_data_value = int.MinValue;
				return;
			}

			ulong first_timestamp = ((AdcData)m_adc_queue_list[0]).timestamp_start;
			m_abs_adc_start_pixel = m_convertor.TimeStamp2Coord( first_timestamp );
			ulong last_timestamp = ((AdcData)m_adc_queue_list[m_adc_queue_list.Count - 1]).timestamp_stop;
			m_abs_adc_end_pixel = m_convertor.TimeStamp2Coord( last_timestamp );

			m_abs_start_pixel = m_convertor.TimeStamp2Coord( start_timestamp );
			// The width becomes a BigInteger so it can be added to absolute pixel positions.
			m_abs_image_width_pixel = (BigInteger)(ulong)image_width;
			m_abs_end_pixel = m_abs_start_pixel + m_abs_image_width_pixel;

			//visible range outside of all sample blocks
			if ( m_abs_start_pixel > m_abs_adc_end_pixel || m_abs_end_pixel < m_abs_adc_start_pixel )
				return;

			m_abs_current_pixel = m_abs_start_pixel;

			ArrayList needed_blocks = new ArrayList();
			internalSignalList signal_list = new internalSignalList();

			lock( m_return_signal_list )
			{
				try
				{
					// The indices come back in list order, and each block is drawn from where the
					// previous one ended.
					needed_blocks = GetNeededADCDataListNumbers();
					while ( needed_blocks.Count > 0 )
					{
						signal_list = null;
						// A cache hit saves parsing again; a miss parses the block and stores a
						// copy.
						if ( m_adc_queue_cache.Count > 0 )
							signal_list = SearchInCache( (int)needed_blocks[0] );

						if ( signal_list == null )
							signal_list = Search4ADCData( (int)needed_blocks[0] );

						needed_blocks.RemoveAt(0);
						ParseSignals( signal_list, m_abs_current_pixel );
						// The next block starts one pixel after this block's end, and that pixel
						// also replaces the relative pretrigger value that ParseSignals left in
						// the field.
						m_abs_current_pixel = signal_list.X2Coord + (BigInteger)1;
					}
				}
				catch( Exception ex )
				{
					// The exception is logged and the list keeps whatever items were added before
					// the failure.
					ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
				}
			}
		}

		/// <summary>
		/// returns the trigger timestamp of the next sample block
		/// </summary>
		public ulong GetNextADCBlockTS( ulong timestamp )
		{
			if ( m_adc_queue_list.Count > 0 )
			{
				// The search starts from the first block each time and leaves the index on the
				// block it returns, or on Count when none follows.
				m_current_jump_index = 0;
				while ( m_current_jump_index < m_adc_queue_list.Count )
				{
					AdcData adc_data = (AdcData)m_adc_queue_list[m_current_jump_index];
					// Example: time base 1000000, pretrigger 500 and sampling rate 100000 put the
					// trigger 5000 ticks after the block start.
					ulong trigger_timestamp = (ulong)((double)((ulong)m_hw_time_base * (ulong)adc_data.pretrigger) / (double)adc_data.sampling_rate);
					trigger_timestamp += adc_data.timestamp_start;

					if ( timestamp < trigger_timestamp )
						return trigger_timestamp;

					m_current_jump_index++;
				}
			}
			// With no later trigger the position stays where it was.
			return timestamp;
		}

		/// <summary>
		/// returns the trigger timestamp of the previous sample block
		/// </summary>
		public ulong GetPrevADCBlockTS( ulong timestamp )
		{
			ulong result = timestamp;
			if ( m_adc_queue_list.Count > 0 )
			{
				m_current_jump_index = 0;
				while ( m_current_jump_index < m_adc_queue_list.Count )
				{
					AdcData adc_data = (AdcData)m_adc_queue_list[m_current_jump_index];
					ulong trigger_timestamp = (ulong)((double)((ulong)m_hw_time_base * (ulong)adc_data.pretrigger) / (double)adc_data.sampling_rate);
					trigger_timestamp += adc_data.timestamp_start;

					// Keeps the latest trigger that lies strictly before the timestamp while
					// walking forward in list order.
					if ( timestamp > trigger_timestamp )
					{
						result = trigger_timestamp;
					}
					else
					{
						// Leaves the index on the block whose trigger was returned, or on -1 if
						// even the first trigger is not earlier.
						m_current_jump_index--;
						return result;
					}
					m_current_jump_index++;
				}
				// All triggers were earlier, so the index points at the last block.
				m_current_jump_index--;
			}
			return result;
		}

		/// <summary>
		/// calculates the trigger timestamps of the first and last sample block
		/// </summary>
		public void CalcIndexTS()
		{
			if ( m_adc_queue_list.Count <= 0 )
			{
				m_first_block_TS = 0;
				m_last_block_TS = 0;
				// With no blocks, cached entries no longer match any block index.
				m_adc_queue_cache.Clear();
				return;
			}

			AdcData adc_data = (AdcData)m_adc_queue_list[0];
			ulong trigger_timestamp = (ulong)((double)((ulong)m_hw_time_base * (ulong)adc_data.pretrigger) / (double)adc_data.sampling_rate);
			trigger_timestamp += adc_data.timestamp_start;
			m_first_block_TS = trigger_timestamp;

			adc_data = (AdcData)m_adc_queue_list[m_adc_queue_list.Count - 1];
			trigger_timestamp = (ulong)((double)((ulong)m_hw_time_base * (ulong)adc_data.pretrigger) / (double)adc_data.sampling_rate);
			trigger_timestamp += adc_data.timestamp_start;
			m_last_block_TS = trigger_timestamp;
		}

		/// <summary>
		/// clears the cache of parsed sample blocks
		/// </summary>
		public void ClearCache()
		{
			m_adc_queue_cache.Clear();
		}
		#endregion

		#region private Functions
		/// <summary>
		/// fills the voltage scale list (0V, half and max value)
		/// </summary>
		private void GetVoltageScale( int max_data_value )
		{
			m_adc_scale_list.Clear();

			ADCScale scale = new ADCScale();
			// Picture Y grows downward, so 0 V lies on the base line just above the lower offset.
			scale.Coord = (uint)(m_max_picture_height - m_max_value_offset);
			scale.Voltage = "0V";
			m_adc_scale_list.Add( scale.Clone() );

			// The maximum cancels out for any nonzero value, so this is the drawable height, e.g.
			// 100 - 2 * 2 = 96.
			double scale_height = m_max_data_value * ((double)(m_max_picture_height - 2 * m_max_value_offset) / (double)m_max_data_value);

			// With height 100 and offset 2, the three marks sit at Y 98, 50 and 2.
			scale.Coord = (uint)(m_max_picture_height - m_max_value_offset - (uint)scale_height / 2u);
			// Integer division halves the maximum before it is converted, e.g. 77 / 2 = 38.
			scale.Voltage = "" + Math.Round( (double)((float)m_adc_vcc / 255000f * (max_data_value / 2)), 1 ) + "V";
			m_adc_scale_list.Add( scale.Clone() );

			scale.Coord = (uint)(m_max_picture_height - m_max_value_offset - (uint)scale_height);
			scale.Voltage = "" + Math.Round( (double)((float)m_adc_vcc / 255000f * max_data_value), 1 ) + "V";
			m_adc_scale_list.Add( scale.Clone() );
		}

		/// <summary>
		/// converts the internal signal list into drawable items relative to the picture
		/// </summary>
		private void ParseSignals( internalSignalList internal_signal_list, BigInteger abs_current_pixel )
		{
			BigInteger relative_pixel = new BigInteger();
			ArrayList graph_list = new ArrayList();
			// The list is used as it stands; entries are read, never changed here.
			graph_list = internal_signal_list.arrIntGraphList;

			if ( internal_signal_list.Type == SignalItemType.intLine )
			{
				internalSignalLine previous_line = new internalSignalLine();
				internalSignalLine current_line = new internalSignalLine();

				// Parser heights are measured up from the base line, so each Y is subtracted from
				// it.
				int base_line = m_max_picture_height - m_max_value_offset;
				// Starts near the current pixel instead of at index 0, so a long block is not
				// walked from its beginning.
				int start_index = Search4StartIndex( internal_signal_list, m_abs_current_pixel );

				previous_line = (internalSignalLine)graph_list[start_index];

				for( int index = start_index ; index < graph_list.Count ; index++ )
				{
					current_line = (internalSignalLine)graph_list[index];
					// Entries at or before the current pixel belong to an earlier block or lie
					// left of the picture; previous_line still follows them, so the first segment
					// starts at the last skipped entry.
					if ( current_line.X1Coord > m_abs_current_pixel )
					{
						SignalLine line = new SignalLine();

						relative_pixel = previous_line.X1Coord - m_abs_start_pixel;
						if ( relative_pixel < (BigInteger)0 )
							relative_pixel = (BigInteger)0;

						line.X1Coord = relative_pixel.IntValue();
						line.Y1Coord = base_line - previous_line.Y1Coord;

						relative_pixel = current_line.X1Coord - m_abs_start_pixel;
						// A segment that ends right of the picture is cut at its width, and the
						// loop stops after it.
						if ( relative_pixel > m_abs_image_width_pixel )
							line.X2Coord = m_abs_image_width_pixel.IntValue();
						else
							line.X2Coord = relative_pixel.IntValue();
						line.Y2Coord = base_line - current_line.Y1Coord;

						line.SetType = SignalItemType.Line;
						m_return_signal_list.Add( line );

						//mark sample points if they are far enough apart
						if ( internal_signal_list.Intervall >= m_sample_point_intervall )
						{
							SignalPoint point = new SignalPoint();
							point.X1Coord = line.X1Coord;
							point.Y1Coord = line.Y1Coord;
							m_return_signal_list.Add( point );
						}

						if ( relative_pixel >= m_abs_image_width_pixel )
							break;
					}
					previous_line = (internalSignalLine)graph_list[index];
				}
			}
			else
			{
				internalSignalLine min_line = new internalSignalLine();
				internalSignalLine max_line = new internalSignalLine();

				int base_line = m_max_picture_height - m_max_value_offset;
				int start_index = Search4StartIndex( internal_signal_list, m_abs_current_pixel );

				//entries come in min/max pairs
				if ( start_index % 2 != 0 )
					start_index--;

				for( int index = start_index ; index < graph_list.Count ; index += 2 )
				{
					min_line = (internalSignalLine)graph_list[index];
					// The parser adds min and max together, so index + 1 is present whenever index
					// is.
					max_line = (internalSignalLine)graph_list[index + 1];
					if ( min_line.X1Coord > m_abs_current_pixel )
					{
						SignalLine line = new SignalLine();

						relative_pixel = min_line.X1Coord - m_abs_start_pixel;
						if ( relative_pixel < (BigInteger)0 )
							relative_pixel = (BigInteger)0;

						int x_coord = relative_pixel.IntValue();
						line.X1Coord = x_coord;
						line.Y1Coord = base_line - min_line.Y1Coord;
						// Both ends share one X, so the segment is a vertical bar covering the
						// range of samples at that pixel.
						line.X2Coord = x_coord;
						line.Y2Coord = base_line - max_line.Y1Coord;
						line.SetType = SignalItemType.Line;
						m_return_signal_list.Add( line );

						if ( relative_pixel >= m_abs_image_width_pixel )
							break;
					}
				}
			}

			PretriggerLine pretrigger_line = new PretriggerLine();
			// The field now holds a picture-relative value; GetParsedAnalogList sets it again
			// after this call returns.
			m_abs_current_pixel = internal_signal_list.PreTriggerXCoord - m_abs_start_pixel;
			pretrigger_line.X1Coord = m_abs_current_pixel.IntValue();
			// The marker is drawn only strictly inside the picture, never on its borders.
			if ( m_abs_current_pixel > (BigInteger)0 && m_abs_current_pixel < m_abs_image_width_pixel )
				m_return_signal_list.Add( pretrigger_line );
		}

		/// <summary>
		/// returns the list index of the first entry at the pixel
		/// </summary>
		private int Search4StartIndex( internalSignalList internal_signal_list, BigInteger abs_current_pixel )
		{
			int start_index = 0;
			// A pixel at or before the block start, or an interval of zero, starts at index 0.
			if ( abs_current_pixel > internal_signal_list.X1Coord && internal_signal_list.Intervall != 0 )
			{
				BigInteger pixel_distance = new BigInteger();
				pixel_distance = abs_current_pixel - internal_signal_list.X1Coord;
				// Example: a block starting at pixel 1000, current pixel 1050 and interval 2.5
				// give index 50 / 2.5 = 20.
				start_index = (int)(pixel_distance.LongValue() / internal_signal_list.Intervall);
			}
			return start_index;
		}

		/// <summary>
		/// searches the cache for the parsed sample block
		/// </summary>
		private internalSignalList SearchInCache( int index )
		{
			internalSignalList cached_list = new internalSignalList();
			for( int cache_index = 0 ; cache_index < m_adc_queue_cache.Count ; cache_index++ )
			{
				cached_list = (internalSignalList)m_adc_queue_cache[cache_index];
				if ( cached_list.Index == index )
				{
					// A hit raises the usage count, which AddInCache reads to pick the entry to
					// evict.
					cached_list.LifeCounter++;
					return cached_list;
				}
			}
			return null;
		}

		/// <summary>
		/// parses the sample block and adds it to the cache
		/// </summary>
		private internalSignalList Search4ADCData( int index )
		{
			BigInteger start_pixel = new BigInteger();
			BigInteger stop_pixel = new BigInteger();
			BigInteger pretrigger_pixel = new BigInteger();
			BigInteger duration_pixel = new BigInteger();
			ulong duration = 0;
			double pretrigger_time;
			// If the signal type is neither SDA nor SCL the count stays 1, so the interval is the
			// full block width.
			int sample_count = 1;

			internalSignalList signal_list = new internalSignalList();
			try
			{
				m_adc_data_list = (AdcData)m_adc_queue_list[index];

				start_pixel = m_convertor.TimeStamp2Coord( m_adc_data_list.timestamp_start );
				stop_pixel = m_convertor.TimeStamp2Coord( m_adc_data_list.timestamp_stop );
				duration = m_adc_data_list.timestamp_stop - m_adc_data_list.timestamp_start;
				// The duration is passed to the convertor as a timestamp to get the block width in
				// pixels.
				duration_pixel = m_convertor.TimeStamp2Coord( duration );

				switch ( m_analog_type )
				{
					case AnalogType.SDA:
						sample_count = m_adc_data_list.data_sda.Count;
						break;
					case AnalogType.SCL:
						sample_count = m_adc_data_list.data_scl.Count;
						break;
				}

				// Example: 200 pixels for 800 samples give 0.25 pixels per sample, which is above
				// 0.0625, so the block is an intLine.
				double pixel_intervall = (double)duration_pixel.LongValue() / (double)sample_count;

				if ( m_adc_data_list.data_max > m_max_data_value )
				{
					int decade = m_adc_data_list.data_max / m_cache_size;
					m_max_data_value = decade * m_cache_size + m_max_value_range;

					uint vcc_data_max = Math.Min( 255000u / m_adc_vcc, 255u );
					if ( m_adc_data_list.data_max < (byte)vcc_data_max )
						m_tv_analog_parser.DataMax = (byte)vcc_data_max;
					else
						m_tv_analog_parser.DataMax = m_adc_data_list.data_max;

					GetVoltageScale( m_tv_analog_parser.DataMax );
					// Cached entries hold heights on the old scale, so they are dropped before
					// this block is added.
					ClearCache();
				}

				m_current_signal_list = m_tv_analog_parser.GetAnalogList( m_adc_data_list, pixel_intervall );

				pretrigger_time = (double)((ulong)m_hw_time_base * (ulong)m_adc_data_list.pretrigger) / (double)m_adc_data_list.sampling_rate;
				// The pretrigger time is converted like the duration, as an offset, and then moved
				// to the block start pixel.
				pretrigger_pixel = m_convertor.TimeStamp2Coord( (ulong)pretrigger_time );
				pretrigger_pixel += start_pixel;

				signal_list = new internalSignalList();
				signal_list.PreTriggerXCoord = pretrigger_pixel;
				signal_list.arrIntGraphList = m_current_signal_list;
				signal_list.Index = index;
				signal_list.LifeCounter = 0;
				signal_list.X1Coord = start_pixel;
				signal_list.X2Coord = stop_pixel;

				if ( pixel_intervall <= 1 )
					signal_list.Intervall = 1;
				else
					signal_list.Intervall = pixel_intervall;

				if ( pixel_intervall <= m_drawable_level )
					signal_list.SetType = SignalItemType.intRect;
				else
					signal_list.SetType = SignalItemType.intLine;

				AddInCache( signal_list );
			}
			catch( Exception ex )
			{
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
			}
			// Returns a list even when the parse failed, so callers never receive null from here.
			return signal_list;
		}

		/// <summary>
		/// adds a copy to the cache, removes the least used entry if the cache is full
		/// </summary>
		private void AddInCache( internalSignalList internal_cache_signal_list )
		{
			ulong min_life_counter = ulong.MaxValue;
			int remove_index = 0;
			try
			{
				// When the cache is full, the entry with the lowest usage count is evicted; with
				// equal counts the earliest one goes.
				if ( m_adc_queue_cache.Count >= m_cache_size )
				{
					for( int cache_index = 0 ; cache_index < m_adc_queue_cache.Count ; cache_index++ )
					{
						internalSignalList cached_list = new internalSignalList();
						cached_list = (internalSignalList)m_adc_queue_cache[cache_index];
						if ( cached_list.LifeCounter < min_life_counter )
						{
							min_life_counter = cached_list.LifeCounter;
							remove_index = cache_index;
						}
					}
					m_adc_queue_cache.RemoveAt( remove_index );
				}
				// The cache keeps the result of Clone, not the object that is returned to the
				// caller.
				internalSignalList new_entry = (internalSignalList)internal_cache_signal_list.Clone();
				m_adc_queue_cache.Add( new_entry );
			}
			catch( Exception ex )
			{
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
			}
		}

		/// <summary>
		/// returns the indexes of all sample blocks inside the visible range
		/// </summary>
		private ArrayList GetNeededADCDataListNumbers()
		{
			ArrayList needed_blocks = new ArrayList();
			for( int block_index = 0 ; block_index < m_adc_queue_list.Count ; block_index++ )
			{
				m_adc_data_list = (AdcData)m_adc_queue_list[block_index];
				m_abs_adc_start_pixel = m_convertor.TimeStamp2Coord( m_adc_data_list.timestamp_start );
				m_abs_adc_end_pixel = m_convertor.TimeStamp2Coord( m_adc_data_list.timestamp_stop );

				// Blocks that only touch a picture border are excluded, because both comparisons
				// are strict.
				if ( m_abs_start_pixel < m_abs_adc_end_pixel && m_abs_end_pixel > m_abs_adc_start_pixel )
					needed_blocks.Add( block_index );
			}
			return needed_blocks;
		}
		#endregion
	}
}

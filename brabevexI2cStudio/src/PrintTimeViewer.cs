/*
 * Holds the settings for printing a stretch of a trace shown in a TimeViewerControl, and converts
 * between message indexes and timestamps. Setting Mode takes the timestamp range from the whole
 * trace, from the two cursors, or from the selection. The Calc and Check methods clamp typed start
 * and end messages between FirstMessage and LastMessage, then recompute StartTimestamp and
 * EndTimestamp from the TracerMessageList. GetHashTable packs the range and print flags into a key
 * table. UpdatePrintSetting passes that table to the viewer's CalcPrint and copies returned
 * values, such as page count and cursor positions, back into the fields.
 */
using System;


using System.Collections;
using System.Xml.Serialization;

using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Printing;

using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio
{
	/// <summary>
	/// Container with everything neccessary to print a TimeViewer.
	/// </summary>
	public class PrintTimeViewer
	{
		#region enum Members
		/// <summary>
		/// Selects which stored pair the Mode setter copies into the start and end timestamps.
		/// </summary>
		public enum Range
		{
			All,
			Cursor,
			Selection
		}
		#endregion

		#region Private Members
		// Timeviewer
		private Range m_mode;
		/// <summary>
		/// Supplies the first and last traced timestamps for Range.All, and is the CalcPrint target
		/// of UpdatePrintSetting.
		/// </summary>
		private TimeViewerControl m_time_viewer;

		// TracerMessageList responsible
		private TracerMessageList m_tracer_message_list;
	
		// used for local calcualtions
		private int m_first_message = 0;
		/// <summary>
		/// FirstMessage and LastMessage bound the selectable messages, and StartMessage and
		/// EndMessage are the chosen range inside them. CalcTimestamps uses the chosen pair as
		/// indexes into the list's StartReferences.
		/// </summary>
		private int m_last_message = 0;
		private int m_start_message = 0;
		private int m_end_message = 0;

		private ulong m_start_timestamp = 0;	// timestamp of frist frame
		private ulong m_end_timestamp = 0;		// timestamp of last frame

		/// <summary>
		/// The limits are set together with the range by Mode; otherwise they are only read and
		/// written through their properties.
		/// </summary>
		private ulong m_start_limit_ts = ulong.MinValue; 
		private ulong m_end_limit_ts = 0;

		// markers and selection
		private ulong m_cursor_0_ts = 0;		
		/// <summary>
		/// Cursor1 and Cursor2 map to these two fields. ParseHashtable2 refreshes them, and the
		/// selection bounds, from the viewer's answer.
		/// </summary>
		private ulong m_cursor_1_ts = 0;
		private ulong m_start_sel_ts = 0;
		private ulong m_end_sel_ts = 0;

		// intervall of the time_line
		private ulong m_time_line_interval = ulong.MinValue;
		private int m_zoomfactor = 0;

		// compability with TimeViewerControl.CalcPrint()
		private bool m_print_info = true;
		private bool m_print_frame = true;		
		private bool m_print_sda = true;
		private bool m_print_scl = true;
		private bool m_print_tst_1 = true;
		private bool m_print_tst_2 = true;
		private bool m_print_legend = true;

		/// <summary>
		/// When true, GetHashTable sends NumberOfPages once and then clears this flag.
		/// </summary>
		private bool m_calc_by_pages = false;
		private uint m_number_of_pages = 0;

		private bool m_print_mono = false;
		#endregion

		#region Properties
		public int FirstMessage
		{
			set { m_first_message = value; }
			get { return m_first_message; }
		}
		public int LastMessage
		{
			set { m_last_message = value; }
			get { return m_last_message; }
		}
		public int StartMessage
		{
			set { m_start_message = value; }
			get { return m_start_message; }
		}
		public int EndMessage
		{
			set { m_end_message = value; }
			get { return m_end_message; }
		}

		public ulong StartTimestamp
		{
			set { m_start_timestamp = value; }
			get { return m_start_timestamp; }
		}
		public ulong EndTimestamp
		{
			set { m_end_timestamp = value; }
			get { return m_end_timestamp; }
		}

		public ulong StartTimestampLimit
		{
			set { m_start_limit_ts = value; }
			get { return m_start_limit_ts; }
		}
		public ulong EndTimestampLimit
		{
			set { m_end_limit_ts = value; }
			get { return m_end_limit_ts; }
		}

		public ulong Cursor1
		{
			set { m_cursor_0_ts = value; }
			get { return m_cursor_0_ts; }
		}
		public ulong Cursor2
		{
			set { m_cursor_1_ts = value; }
			get { return m_cursor_1_ts; }
		}

		public ulong SelectionStart
		{
			set { m_start_sel_ts = value; }
			get { return m_start_sel_ts; }
		}
		public ulong SelectionEnd
		{
			set { m_end_sel_ts = value; }
			get { return m_end_sel_ts; }
		}

		public ulong TimeLineIntervall
		{
			set { m_time_line_interval = value; }
			get { return m_time_line_interval; }
		}

		public uint NumberOfPages
		{
			set { m_number_of_pages = value; }
			get { return m_number_of_pages; }
		}

		public int ZoomFactor
		{
			set { m_zoomfactor = value; }
			get { return m_zoomfactor; }
		}

		public bool PrintInfo
		{
			set { m_print_info = value; }
			get { return m_print_info; }
		}
		public bool PrintFrameData
		{
			set { m_print_frame = value; }
			get { return m_print_frame; }
		}
		public bool PrintSDA
		{
			set { m_print_sda = value; }
			get { return m_print_sda; }
		}
		public bool PrintSCL
		{
			set { m_print_scl = value; }
			get { return m_print_scl; }
		}
		public bool PrintTestpin1
		{
			set { m_print_tst_1 = value; }
			get { return m_print_tst_1; }
		}
		public bool PrintTestpin2
		{
			set { m_print_tst_2 = value; }
			get { return m_print_tst_2; }
		}
		public bool PrintLegend
		{
			set { m_print_legend = value; }
			get { return m_print_legend; }
		}
		public bool PrintMono
		{
			set { m_print_mono = value; }
			get { return m_print_mono; }
		}

		/// <summary>
		/// Reads the count from whichever list the constructor or UpdateTracerMessageList last
		/// stored.
		/// </summary>
		public int MessageCount
		{
			get { return m_tracer_message_list.Count; }
		}
		#endregion

		#region Public Methods
		public Range Mode
		{
			// The start, end and both limits always receive the same pair. Cursor and Selection
			// copy the stored values as they are, without sorting, so these must be current before
			// Mode is set, for example after UpdatePrintSetting has run ParseHashtable2.
			set
			{
				m_mode = value;

				switch(m_mode)
				{
					case Range.All:
						StartTimestamp = m_time_viewer.GetFirstTracedTimeStamp;
						EndTimestamp = m_time_viewer.GetLastTracedTimeStamp;
						StartTimestampLimit = m_time_viewer.GetFirstTracedTimeStamp;
						EndTimestampLimit = m_time_viewer.GetLastTracedTimeStamp;
						break;

					case Range.Cursor:
						StartTimestamp = Cursor1;
						EndTimestamp = Cursor2;
						StartTimestampLimit = Cursor1;
						EndTimestampLimit = Cursor2;
						break;

					case Range.Selection:
						StartTimestamp = SelectionStart;
						EndTimestamp = SelectionEnd;
						StartTimestampLimit = SelectionStart;
						EndTimestampLimit = SelectionEnd;
						break;
				}
			}
			get{return m_mode;}
		}

		public PrintTimeViewer( TimeViewerControl time_viewer, TracerMessageList tracer_message_list )
		{
			m_time_viewer = time_viewer;
			m_tracer_message_list = tracer_message_list;
		}

		/// <summary>
		/// Only swaps the list. Stored indexes and timestamps are not recomputed until a Check or
		/// Calc call runs CalcTimestamps.
		/// </summary>
		public void UpdateTracerMessageList( TracerMessageList tracer_message_list )
		{
			m_tracer_message_list = tracer_message_list;
		}

		/// <summary>
		/// Parses decimal text, clamps it through CheckStartMessage, and returns the stored start
		/// as text so the caller can show the corrected value. Empty text returns an empty string
		/// and changes nothing. A value outside int range becomes int.MaxValue and ends up at
		/// LastMessage. Text that is not a number makes Convert throw a FormatException, which is
		/// not caught here.
		/// </summary>
		public string CalcStartMessage(string start)
		{
			int start_msg;

			if(start.Length == 0)
			{
				return "";
			}			

			try { start_msg = System.Convert.ToInt32(start,10);								}
			catch(OverflowException){	start_msg = int.MaxValue;							}							

			CheckStartMessage(start_msg);

			start = m_start_message.ToString();

			CalcTimestamps();

			return start;
		}

		/// <summary>
		/// Follows the same steps as CalcStartMessage, but clamps through CheckEndMessage and
		/// returns the stored end.
		/// </summary>
		public string CalcEndMessage(string end)
		{
			int end_msg;

			if(end.Length == 0)
			{
				return "";
			}

			try { end_msg = System.Convert.ToInt32(end,10);						}
			catch(OverflowException){	end_msg = int.MaxValue;					}		

			CheckEndMessage(end_msg);

			end = m_end_message.ToString();

			CalcTimestamps();

			return end;
		}

		/// <summary>
		/// Moving the start past the end drags the end along with it, capped at LastMessage; the
		/// start itself is then capped at LastMessage. Example with last 10 and end 4: start 7
		/// gives start 7 and end 7, and start 15 gives start 10 and end 10.
		/// </summary>
		public void CheckStartMessage(int start_msg)
		{
			if(start_msg > m_end_message)
			{
				m_start_message = start_msg;

				if(start_msg <= m_last_message)	
				{
					m_end_message = start_msg;
				}
				else
				{
					m_end_message = m_last_message;
				}
			}

			if(start_msg < m_last_message)			{	m_start_message = start_msg;	}
			else									{ m_start_message = m_last_message;}

			CalcTimestamps();
		}

		/// <summary>
		/// An end below the start pulls the start down, but not below FirstMessage; the end is then
		/// capped at LastMessage. Example with first 0, start 5 and last 10: end 3 gives start 3
		/// and end 3.
		/// </summary>
		public void CheckEndMessage(int end_msg)
		{
			if(end_msg < m_start_message )						
			{
				if(end_msg < m_first_message)					{ m_start_message = m_first_message;	}
				else
				{
					m_start_message = end_msg;
				}
			}

			if(end_msg < m_last_message)			{	m_end_message = end_msg;	}
			else									{ m_end_message = m_last_message;}

			CalcTimestamps();			
		}

		/// <summary>
		/// Sets the end so the range spans msg_range messages from StartMessage, treating 0 as 1.
		/// Example with start 2 and last 10: a range of 3 gives end 4, while a range of 20 exceeds
		/// 8 and gives end 10.
		/// </summary>
		public void CheckMessageRange(int msg_range)
		{
			if(msg_range == 0)
			{
				msg_range = 1;
			}

			if(msg_range > (m_last_message - m_start_message))
			{
				m_end_message = m_last_message;
			}
			else
			{
				m_end_message = m_start_message + msg_range - 1;
			}			

			CalcTimestamps();
		}

		/// <summary>
		/// Derives the message indexes from the current timestamps and sets each bound equal to its
		/// range end. Start and first share one value, as do end and last, so later clamping stays
		/// inside what the timestamps cover.
		/// </summary>
		public void UpdateMessageRange()
		{
			int msg_index;

			//start message
			msg_index = m_tracer_message_list.get_IndexByTimestamp(StartTimestamp);
			StartMessage = m_tracer_message_list.StartReferences.GetLowerBound(msg_index);
			FirstMessage = m_tracer_message_list.StartReferences.GetLowerBound(msg_index);

			//stop message
			msg_index = m_tracer_message_list.get_IndexByTimestamp(EndTimestamp);
			EndMessage = m_tracer_message_list.StartReferences.GetLowerBound(msg_index);
			LastMessage = m_tracer_message_list.StartReferences.GetLowerBound(msg_index);
		}

		/// <summary>
		/// Clamps StartMessage and EndMessage into FirstMessage..LastMessage. An inverted pair
		/// first moves the start to one below the end, so start 8 with end 5 gives start 4 before
		/// clamping.
		/// </summary>
		public void CheckMessageRange()
		{
			//start message

			if(StartMessage > EndMessage)
			{
				StartMessage = EndMessage - 1;
			}

			if(StartMessage < FirstMessage)
			{
				StartMessage = FirstMessage;
			}
			if(StartMessage > LastMessage)
			{
				StartMessage = LastMessage;
			}

			//end message
			if(EndMessage < FirstMessage)
			{
				EndMessage = FirstMessage;
			}
			if(EndMessage > LastMessage)
			{
				EndMessage = LastMessage;
			}
		}

		/// <summary>
		/// Returns the request table, not CalcPrint's answer. The answer only updates fields,
		/// through ParseHashtable1 (pages, time line, zoom) or ParseHashtable2 (pages, cursors,
		/// selection, channel flags).
		/// </summary>
		public Hashtable UpdatePrintSetting( RectangleF rect, bool hashtable_1)
		{
			Hashtable hashtable = GetHashTable( rect );

			// An empty time range skips CalcPrint, so no field is updated.
			if(StartTimestamp == EndTimestamp)
			{
				return hashtable;
			}

			Hashtable tv_hash_table = m_time_viewer.CalcPrint( hashtable );

			if(hashtable_1)	{	ParseHashtable1(tv_hash_table);	}
			else					{	ParseHashtable2(tv_hash_table);	}

			return hashtable;
		}

		public Hashtable GetHashTable( RectangleF rect)
		{
			Hashtable hashtable = new Hashtable();
			
			// data_margin carries the printable rectangle to CalcPrint.
			hashtable.Add("data_margin", rect);

			hashtable.Add("mode", 0);

			hashtable.Add("start_ts", StartTimestamp);
			hashtable.Add("end_ts", EndTimestamp);
			
			hashtable.Add("zoomfactor", m_zoomfactor);
			if(m_calc_by_pages)
			{
				hashtable.Add("pages", NumberOfPages);
			}
			m_calc_by_pages = false;

			hashtable.Add("info_box", m_print_info );
			hashtable.Add("message", m_print_frame );
			hashtable.Add("adc_sda", m_print_sda);
			hashtable.Add("adc_scl", m_print_scl );
			// The channel keys count from 0 while the field names end in 1 and 2, so tst_0 carries
			// m_print_tst_1 and tst_1 carries m_print_tst_2.
			hashtable.Add("tst_0", m_print_tst_1 );
			hashtable.Add("tst_1", m_print_tst_2 );
			hashtable.Add("legend", m_print_legend);

			hashtable.Add("mono", m_print_mono );

			return hashtable;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Turns StartMessage and EndMessage into timestamps. The start is the first element of
		/// StartMessage, and the end is the element just before the next message's first element.
		/// Example with StartReferences 0, 4, 9: EndMessage 1 gives element 8, while EndMessage 2
		/// has no successor and uses LastElementIndex.
		/// </summary>
		private void CalcTimestamps()
		{
			// An empty list or an inverted range leaves both timestamps as they were.
			if(m_tracer_message_list.Count <= 0)	{ return;	}			

			if(StartMessage > EndMessage)			{	return; }

			TracerMessage tm;
			int index;
			
			index = m_tracer_message_list.StartReferences[StartMessage];
			tm = (TracerMessage)m_tracer_message_list[ index ];
			StartTimestamp = tm.timestamp;

			if(EndMessage+1 > m_tracer_message_list.StartReferences.Count - 1)
			{
				index = m_tracer_message_list.LastElementIndex;
			}
			else
			{
				index = m_tracer_message_list.StartReferences[EndMessage+1];
				// Keeps the index from going negative when the next message starts at element 0.
				if(index > 0){ index--;}
			}

			tm = (TracerMessage)m_tracer_message_list[index];
			EndTimestamp = tm.timestamp;
		}

		private void ParseHashtable1( Hashtable tv_hash_table )
		{
			// Unboxing needs the exact stored type, so CalcPrint must store a uint, ulong and int
			// under these keys or an InvalidCastException is thrown. A missing key leaves its
			// field unchanged.
			if(tv_hash_table.ContainsKey("pages"))		{	m_number_of_pages = (uint)tv_hash_table["pages"];		}
			if(tv_hash_table.ContainsKey("time_line"))	{	m_time_line_interval = (ulong)tv_hash_table["time_line"];}
			if(tv_hash_table.ContainsKey("zoomfactor")) {	m_zoomfactor = (int)tv_hash_table["zoomfactor"];		}
		}

		private void ParseHashtable2( Hashtable tv_hash_table )
		{
			if(tv_hash_table.ContainsKey("pages"))		{	m_number_of_pages = (uint)tv_hash_table["pages"];		}
			if(tv_hash_table.ContainsKey("crs_0"))		{	m_cursor_0_ts = (ulong)tv_hash_table["crs_0"];	}
			if(tv_hash_table.ContainsKey("crs_1"))		{	m_cursor_1_ts = (ulong)tv_hash_table["crs_1"];	}
			if(tv_hash_table.ContainsKey("sel_start"))	{	m_start_sel_ts = (ulong)tv_hash_table["sel_start"];	}
			if(tv_hash_table.ContainsKey("sel_stop"))	{	m_end_sel_ts = (ulong)tv_hash_table["sel_stop"];	}
			if(tv_hash_table.ContainsKey("chk_adc_sda")){	m_print_sda = (bool)tv_hash_table["chk_adc_sda"];	}
			if(tv_hash_table.ContainsKey("chk_adc_scl")){	m_print_scl = (bool)tv_hash_table["chk_adc_scl"];	}
			if(tv_hash_table.ContainsKey("chk_tst_0"))	{	m_print_tst_1 = (bool)tv_hash_table["chk_tst_0"];	}
			if(tv_hash_table.ContainsKey("chk_tst_1"))	{	m_print_tst_2 = (bool)tv_hash_table["chk_tst_1"];	}
		}
		#endregion		
	}
}

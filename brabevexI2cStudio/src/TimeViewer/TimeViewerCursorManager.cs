/*
 * Creates and drives up to two time cursors on a host control, one per entry in its colour list.
 * It keeps every cursor in step with the shared start, first and last traced timestamps, x range,
 * height and tooltip setting. Each cursor's move event is turned into a manager event that carries
 * the interval and frequency text between the first two cursors and both of their timestamps.
 * Cursors are addressed by list index, which also equals their cursor number. Focus changes
 * recolour the cursors gray, or back to their list colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	//------------------------------
	//

	public class EventArgsCrsManagerMove : EventArgs
	{
    /// <summary>
    /// Text from TimeIntervall and Frequency, or 'N/A' while there are fewer than two cursors.
    /// </summary>
    public String frequency;
    public String time_intervall;
    public UInt64 cursor1_timestamp;
    public UInt64 cursor2_timestamp;
	};

	//------------------------------
	//

	public class TimeViewerCursorManager
	{
		/// <summary>
		/// Timestamps of cursors 0 and 1, refreshed as a side effect each time TimeIntervall or
		/// Frequency is read.
		/// </summary>
		private UInt64 m_crs1_timestamp = 0;
		private UInt64 m_crs2_timestamp = 0;
		/// <summary>
		/// m_cursor_list holds CursorItem objects and m_cursor_color_list holds their Color values,
		/// both by index. The colour list's length caps the number of cursors.
		/// </summary>
		private ArrayList m_cursor_list, m_cursor_color_list;
		private int m_x_start_coord=0, m_x_end_coord=0;
		private int m_y_start_coord=0, m_y_end_coord=0;
		private Control m_win_control;
		private TimeViewerConvertor m_convertor;
		private UInt32 m_hw_time_base=1;
		private UInt64 m_start_ts=0;
		private UInt64 m_first_traced_ts=0;
		private UInt64 m_last_traced_ts=0;
		private bool m_tooltip = true;

		public event CrsManagerMoveEventHandler CrsManagerMoveEvent;

		//***********************************
		//*
		//*	forwar event to client project
		//*
		private void OnCrsManagerMoveEvent(int cursor_number, UInt64 timestamp)
		{
			// TimeIntervall and Frequency are read before the timestamp fields are copied, because
			// reading them is what refreshes those fields.
			EventArgsCrsManagerMove e = new EventArgsCrsManagerMove();

			if(CrsManagerMoveEvent != null)
			{
				e.time_intervall = TimeIntervall;
				e.frequency = Frequency;
				e.cursor1_timestamp = this.m_crs1_timestamp;
				e.cursor2_timestamp = this.m_crs2_timestamp;
				CrsManagerMoveEvent(this, e);
			}
		}

		//***********************************
		//*
		//*	generation of cursor manager
		//*
		public TimeViewerCursorManager(Control win_control, UInt64 start_ts, 
			int x_start_coord, int x_end_coord, int y_start_coord,
			int y_end_coord, TimeViewerConvertor convertor, UInt32 hw_time_base)
		{
			//	add cursor colors
			m_cursor_color_list	= new ArrayList();
			// Two colours allow at most two cursors: the first gets light blue and the second
			// light green.
			m_cursor_color_list.AddRange( new Color[] {	Color.LightBlue, Color.LightGreen } );
			m_cursor_list = new ArrayList();

			//	copy given values
			m_win_control	= new Control();
			m_convertor		= convertor;
			m_start_ts		= start_ts;
			m_x_start_coord	= x_start_coord;
			m_y_start_coord	= y_start_coord;
			m_x_end_coord	= x_end_coord;
			m_y_end_coord	= y_end_coord;
			m_hw_time_base	= hw_time_base;
			UpdateCursorHeight(m_y_start_coord, m_y_end_coord);
			m_win_control	= win_control;
		}


		//***********************************
		//*
		//*	timestamp
		//*
		public UInt64 CurrentStartTimestamp
		{
			// Each cursor re-maps its stored timestamp to the new start, so cursors move or park
			// at an edge while the view scrolls.
			set
			{
				m_start_ts = value;
				foreach(CursorItem item in m_cursor_list)
				{
					item.StartTimestamp = m_start_ts;
				}
			}
			get
			{
				return m_start_ts;
			}
		}


		//***********************************
		//*
		//*	first traced timestamp
		//*
		public UInt64 FirstTracedTimestamp
		{
			// Cursors only store this value and use it at their next position or timestamp
			// calculation.
			set
			{
				m_first_traced_ts = value;
				foreach(CursorItem item in m_cursor_list)
				{
					item.FirstTracedTimestamp = m_first_traced_ts;
				}
			}
			get
			{
				return m_first_traced_ts;
			}
		}


		//***********************************
		//*
		//*	last traced timestamp
		//*
		public UInt64 LastTracedTimestamp
		{
			set
			{
				m_last_traced_ts = value;
				foreach(CursorItem item in m_cursor_list)
				{
					item.LastTracedTimestamp = m_last_traced_ts;
				}
			}
			get
			{
				return m_last_traced_ts;
			}
		}

		//***********************************
		//*
		//*	time intervall
		//*
		public String TimeIntervall
		{
			// Absolute difference of the first two cursors' timestamps, formatted by
			// ParsedTimestamp with the hardware time base. Timestamps 500 and 800 give 300 in
			// either order. An empty result becomes 'N/A', and every 'u' is replaced by 'µ'.
			get
			{
				UInt64 interval;
				string text = "N/A";

				//	check if there are two cursors
				if(m_cursor_list.Count<2)
				{
					return text;
				}

				//	get timestamps for both cursors
				CursorItem item1 = (CursorItem) m_cursor_list[0];
				m_crs1_timestamp = item1.CurrentAbsoluteTS;
				CursorItem item2 = (CursorItem) m_cursor_list[1];
				m_crs2_timestamp = item2.CurrentAbsoluteTS;

				//	calculate time intervall
				if(m_crs1_timestamp>m_crs2_timestamp)
				{
					interval = m_crs1_timestamp - m_crs2_timestamp;
				}
				else
				{
					interval = m_crs2_timestamp - m_crs1_timestamp;
				}
				ParsedTimestamp timestamp = new ParsedTimestamp(interval, m_hw_time_base);
				text = timestamp.ToString();
				if(text=="")
				{
					text = "N/A";
				}
				text = text.Replace("u", "µ");
				text = text.Trim();
				return text;
			}
		}

		//***********************************
		//*
		//*	frequency
		//*
		public String Frequency
		{
			// Same interval as TimeIntervall, formatted as a frequency by ParsedTimestamp; an
			// empty result becomes 'N/A'.
			get
			{
				UInt64 interval;
				string text = "N/A";

				//	check if there are two cursors
				if(m_cursor_list.Count<2)
				{
					return text;
				}

				//	get timestamps for both cursors
				CursorItem item1 = (CursorItem) m_cursor_list[0];
				m_crs1_timestamp = item1.CurrentAbsoluteTS;
				CursorItem item2 = (CursorItem) m_cursor_list[1];
				m_crs2_timestamp = item2.CurrentAbsoluteTS;

				//	calculate time intervall
				if(m_crs1_timestamp>m_crs2_timestamp)
				{
					interval = m_crs1_timestamp - m_crs2_timestamp;
				}
				else
				{
					interval = m_crs2_timestamp - m_crs1_timestamp;
				}
				ParsedTimestamp timestamp = new ParsedTimestamp(interval, m_hw_time_base);
				text = timestamp.ToStringFrequency();
				if(text=="")
				{
					text = "N/A";
				}
				return text;
			}
		}

		//***********************************
		//*
		//*	cursor height
		//*
		public int AbsCursorHeight
		{
			// Label height of the first cursor, or 0 when there are no cursors.
			get
			{
				if(m_cursor_list.Count>0)
				{
					CursorItem item = (CursorItem) m_cursor_list[0];
					return item.AbsCursorHeight;
				}
				return 0;
			}
		}


		//***********************************
		//*
		//*	num of cursor
		//*
		public int Count
		{
			get
			{
				return m_cursor_list.Count;
			}
		}


		//***********************************
		//*
		//*	crs tooltip
		//*
		public bool CrsTooltip
		{
			get
			{
				return m_tooltip;
			}
			set
			{
				m_tooltip = value;
				foreach(CursorItem item in m_cursor_list)
				{
					item.Tooltip = m_tooltip;
				}
			}
		}


		//***********************************
		//*
		//*	zoomfactor changed
		//*
		public void ZoomChanged()
		{
			foreach(CursorItem item in m_cursor_list)
			{
				item.ZoomChanged();
			}
		}


		//***********************************
		//*
		//*	generate new cursor
		//*
		public void GenerateNewCursor()
		{
			//	check if no more cursor have to be generated
			if(m_cursor_list.Count==m_cursor_color_list.Count)
			{
				// Once both colours are in use, further calls add nothing.
				return;
			}

			//	generate new cursor item
			// Each new cursor takes the next colour and its list index as its cursor number, so
			// index, number and colour stay aligned.
			CursorItem cursor_item	= new CursorItem(	m_win_control, m_convertor,	
														(Color) m_cursor_color_list[m_cursor_list.Count],
														m_cursor_list.Count, m_start_ts,
														m_y_end_coord - m_y_start_coord, m_x_start_coord, m_x_end_coord, 
														m_y_start_coord, m_hw_time_base);
			// The constructor supplies the start timestamp, range and height; only the first
			// traced timestamp is set here. BringToFront raises the new cursor's controls above
			// the host's other child controls.
			cursor_item.FirstTracedTimestamp = m_first_traced_ts;
			cursor_item.BringToFront();
			cursor_item.CursorMoveEvent += new CursorMoveEventHandler(cursor_item_CursorMoveEvent);
			m_cursor_list.Add(cursor_item);
		}


		//***********************************
		//*
		//*	observed event CursorMoveEvent
		//*
		private void cursor_item_CursorMoveEvent(object sender, EventArgsCursorMove e)
		{
			//	forward event to our client project
			OnCrsManagerMoveEvent(e.iCursorNumber, e.ulTimeStamp);
		}


		//***********************************
		//*
		//*	cursor range changed
		//*	- cursor configuration
		//*
		public void UpdateCursorRange(int x_start_coord, int x_end_coord)
		{
			//	check if something changed
			if(m_x_start_coord==x_start_coord && m_x_end_coord==x_end_coord)
			{
				return;
			}
			// Both edges are pushed to every cursor, and each setter calls CheckRange, which
			// clamps or re-maps the line. Because the range fields in CursorItem are static, the
			// first cursor's update already sets them for all cursors.
			m_x_start_coord = x_start_coord;
			m_x_end_coord	= x_end_coord;

			//	redesign from cursor
			foreach(CursorItem item in m_cursor_list)
			{
				item.XStartCoord	= m_x_start_coord;
				item.XEndCoord		= m_x_end_coord;
			}
		} 


		//***********************************
		//*
		//*	cursor height changed
		//*	- cursor configuration
		//*
		public void UpdateCursorHeight(int y_start_coord, int y_end_coord)
		{
			//	check if something changed
			if(m_y_start_coord==y_start_coord && m_y_end_coord==y_end_coord)
			{
				return;
			}
			// Height and YPosition are stored before ChangeHeight, because ChangeHeight reads them
			// to place the controls.
			m_y_start_coord	= y_start_coord;
			m_y_end_coord	= y_end_coord;

			//	redesign from cursor
			foreach(CursorItem item in m_cursor_list)
			{
				item.Height = m_y_end_coord - m_y_start_coord;
				item.YPosition	 = m_y_start_coord;
				item.ChangeHeight();
			}
		} 


		//***********************************
		//*
		//*	get min und max timestamp of all cursor
		//*
		public TimeViewerScrollBar.Range GetCursorRange()
		{
			// Smallest and largest relative timestamp over all cursors. With no cursors, start
			// stays UInt64.MaxValue and stop stays 0, so start is larger than stop.
			TimeViewerScrollBar.Range range = new TimeViewerScrollBar.Range();

			range.start	= UInt64.MaxValue;		//	min
			range.stop	= 0;					//	max

			foreach(CursorItem item in m_cursor_list)
			{
				if(item.CurrentRelativeTS < range.start)
				{
					range.start = item.CurrentRelativeTS;
				}
				if(item.CurrentRelativeTS > range.stop)
				{
					range.stop = item.CurrentRelativeTS;
				}
			}
			return range;
		}



		//***********************************
		//*
		//*	do bring to front
		//*
		public void BringToFront()
		{
			foreach(CursorItem item in m_cursor_list)
			{
				item.BringToFront();
			}
		} 


		//***********************************
		//*
		//*	get timerstamp from cursor
		//*
		public UInt64 GetCursorTimeStamp(int CursorNumber)
		{
			// An index outside the list makes ArrayList throw ArgumentOutOfRangeException; the
			// same holds for the other index-based methods.
			CursorItem curItem = (CursorItem) m_cursor_list[CursorNumber];
			return curItem.CurrentAbsoluteTS;
		}


		//***********************************
		//*
		//*	set timerstamp from cursor
		//*
		public void SetCursorTimestamp(int CursorNumber, UInt64 timestamp)
		{
			CursorItem curItem = (CursorItem) m_cursor_list[CursorNumber];
			curItem.CurrentAbsoluteTS = timestamp;
		}


		//***********************************
		//*
		//*	get cursor color
		//*
		public Color GetCursorColor(int CursorNumber)
		{
			CursorItem curItem = (CursorItem) m_cursor_list[CursorNumber];
			return curItem.Color;
		}


		//***********************************
		//*
		//*	change cursor position
		//*
		public void SetCursorPosition(int Cursor_number, int position)
		{
			// position is relative to the range start, and a negative value or one past the end
			// leaves the cursor where it is. MoveCursor refreshes the button text but not the
			// stored timestamp, and no move event is raised.
			CursorItem curItem = (CursorItem) m_cursor_list[Cursor_number];

			//	check bounds
			if(m_x_start_coord+position>m_x_end_coord)
			{
				return;
			}
			if(m_x_start_coord+position<m_x_start_coord)
			{
				return;
			}
			// change position
			curItem.MoveCursor(m_x_start_coord+position);
		}


		//***********************************
		//*
		//*	get cursor position
		//*
		public int GetCursorPosition(int Cursor_number)
		{
			CursorItem curItem = (CursorItem) m_cursor_list[Cursor_number];
			return curItem.CurrentRelativePosition;		//	return position, calculated from 0
		}



		//***********************************
		//*
		//*	cursor activ
		//*
		public void CursorActive()
		{
			// Colours are restored by list index, so cursor i gets colour i again. Setting
			// LostFocus to false then repaints the controls with that colour.
			for(int i=0; i<m_cursor_list.Count; i++)
			{
				CursorItem curItem = (CursorItem) m_cursor_list[i];
				curItem.Color = (Color) m_cursor_color_list[i];
				if(curItem.LostFocus)
				{
					curItem.LostFocus = false;
				}
			}
		}


		//***********************************
		//*
		//*	cursor inactiv
		//*
		public void CursorInactive()
		{
			// Color is set before LostFocus because the LostFocus setter repaints the controls
			// with the stored colour.
			foreach(CursorItem curItem in m_cursor_list)
			{
				curItem.Color = Color.Gray;
				curItem.LostFocus = true;
			}
		}
	}
}

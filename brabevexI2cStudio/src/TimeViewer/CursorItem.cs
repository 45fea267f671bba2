/*
 * Draws one draggable time cursor on a host control as three child controls: a one-pixel-wide
 * vertical line, a button above it showing the cursor's time offset, and a numbered label below
 * it. Dragging the button or label moves all three together. Each drag step recomputes the time
 * under the line through the convertor, updates the button text and tooltip, and raises
 * CursorMoveEvent with the cursor number and timestamp. Setting a timestamp, start timestamp or x
 * range works the other way: the time is mapped back to a pixel column, and the cursor is parked
 * at an edge and marked inactive when that time lies outside the visible range.
 */
namespace brabevex.I2cStudio.TimeViewer
{
	using brabevex.I2cApi.DotNet;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	#region c#

    public class CursorItem
	{
		// events
		public event CursorMoveEventHandler CursorMoveEvent;
		
		// controls
		private System.Windows.Forms.Control m_win_control;
		/// <summary>
		/// The line, button and label are added to the host in one call and are always moved
		/// together by MoveCursor.
		/// </summary>
		private System.Windows.Forms.Control[] m_controls;
		private System.Windows.Forms.Button m_cursor_btn;
		private System.Windows.Forms.PictureBox m_cursor_pic;
		private System.Windows.Forms.Label m_cursor_lbl;
		private System.Windows.Forms.ToolTip m_toolTip;

		private TimeViewerConvertor m_convertor;
		/// <summary>
		/// True from a left or right mouse-down until a left or right mouse-up on the button or
		/// label; mouse moves drag the cursor only while it is set.
		/// </summary>
		private bool m_clicked = false;
		/// <summary>
		/// Set when the cursor's timestamp falls outside the visible range and the cursor is parked
		/// at an edge. While it is set, the button shows '&lt;' or '&gt;' instead of a time, and
		/// mouse moves raise no event.
		/// </summary>
		private bool m_cursor_inactive = false;
		private bool m_timeviewer_lost_focus=false;
		/// <summary>
		/// Pointer x inside the button or label at the moment a drag starts; keeping it fixed holds
		/// the grabbed point under the pointer.
		/// </summary>
		private int m_grab_offset = 0;


		// cursor date
		private BigInteger m_abs_current_pixel = new BigInteger(0);
		private Color m_cursor_color = Color.LightBlue;
		private int m_cursor_number = 1;
		private bool m_moveable = true;
		private int m_cursor_height = 0;
		private ulong m_cursor_timestamp = 0;
		/// <summary>
		/// The x range and y position are static, so every CursorItem shares them. Constructing
		/// another cursor, or setting XStartCoord, XEndCoord or YPosition on any one cursor,
		/// changes them for all.
		/// </summary>
		private static int m_x_start_coord = 0;
		private static int m_x_end_coord = 0;
		private static int m_y_coord = 0;
		private ulong m_first_traced_ts;
		private ulong m_last_traced_ts;
		private ulong m_start_ts;
		private uint m_hw_timebase;
		private int m_new_time_mode_intervall = 50; // after this intervall it change the time mode e.g. us -> ms, {50 -> 1000}
		private bool m_tooltips = true;
		
		public CursorItem(Control control_form, TimeViewerConvertor convertor, Color cursor_color, int cursor_number, ulong start_ts, int cursor_height, int x_start_coord, int x_end_coord, int y_position, uint hw_timebase)
		{
			m_convertor = convertor;

			m_win_control = new System.Windows.Forms.Control();
			m_win_control = control_form;

			m_cursor_color = cursor_color;
			m_cursor_number = cursor_number;
			m_start_ts = start_ts;
			m_cursor_height = cursor_height;
			m_x_start_coord = x_start_coord;
			m_x_end_coord = x_end_coord;
			m_y_coord = y_position;
			m_hw_timebase = hw_timebase;

			// A new cursor starts at the start timestamp, and its controls are placed at the left
			// edge of the range.
			m_cursor_timestamp = m_start_ts;

			m_cursor_btn = new System.Windows.Forms.Button();
			m_cursor_pic = new System.Windows.Forms.PictureBox();
			m_cursor_lbl = new System.Windows.Forms.Label();
			m_toolTip = new System.Windows.Forms.ToolTip();

			// 
			// m_cursor_btn
			// 
			this.m_cursor_btn.Size = new System.Drawing.Size(75, 19);
			// The button is centred on the line and its bottom edge sits at m_y_coord; the label
			// below the line is centred the same way.
			this.m_cursor_btn.Location = new System.Drawing.Point(m_x_start_coord - this.m_cursor_btn.Width / 2, m_y_coord - this.m_cursor_btn.Height);
			this.m_cursor_btn.BackColor = m_cursor_color;
			this.m_cursor_btn.Name = "m_cursor_btn";
			this.m_cursor_btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_cursor_btn.Text = "Cursor";
			this.m_cursor_btn.TabStop = false;
			this.m_cursor_btn.FlatStyle = FlatStyle.Popup;
			this.m_cursor_btn.Enter += new EventHandler(this.Focus_Enter);
			this.m_cursor_btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Crs_MouseUp);
			this.m_cursor_btn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Crs_MouseMove);
			this.m_cursor_btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Crs_MouseDown);
			// 
			// m_cursor_pic
			//  
			this.m_cursor_pic.Size = new System.Drawing.Size(1, m_cursor_height);
			this.m_cursor_pic.Location = new System.Drawing.Point(m_x_start_coord, m_y_coord);
			this.m_cursor_pic.BackColor = m_cursor_color;
			this.m_cursor_pic.Name = "m_cursor_pic";
			// 
			// m_cursor_lbl
			// 
			this.m_cursor_lbl.Size = new System.Drawing.Size(32, 16);
			this.m_cursor_lbl.Location = new System.Drawing.Point(m_x_start_coord - this.m_cursor_lbl.Width / 2, this.m_cursor_pic.Location.Y + this.m_cursor_pic.Height);
			this.m_cursor_lbl.BackColor = m_cursor_color;
			this.m_cursor_lbl.Name = "m_cursor_lbl";
			this.m_cursor_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_cursor_lbl.Text = m_cursor_number.ToString();
			this.m_cursor_lbl.Enter += new EventHandler(this.Focus_Enter);
			this.m_cursor_lbl.Click += new EventHandler(this.Focus_Enter);
			this.m_cursor_lbl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Crs_MouseUp);
			this.m_cursor_lbl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Crs_MouseMove);
			this.m_cursor_lbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Crs_MouseDown);

			this.m_controls = new Control[] {this.m_cursor_pic, m_cursor_btn, m_cursor_lbl};
			m_win_control.Controls.AddRange(this.m_controls);
		}


		/// <summary>
		/// Re-applies m_y_coord and m_cursor_height to the existing controls and keeps their x. Set
		/// Height and YPosition first, because this method only reads them.
		/// </summary>
		public void ChangeHeight()
		{
			this.m_cursor_btn.Location = new System.Drawing.Point(this.m_cursor_btn.Location.X, m_y_coord - this.m_cursor_btn.Height);
			this.m_cursor_pic.Location = new System.Drawing.Point(this.m_cursor_pic.Location.X, m_y_coord);
			this.m_cursor_pic.Size = new System.Drawing.Size(1, m_cursor_height);
			this.m_cursor_lbl.Location = new System.Drawing.Point(this.m_cursor_lbl.Location.X, this.m_cursor_pic.Location.Y + this.m_cursor_pic.Height);
		}

		public void BringToFront()
		{
			this.m_cursor_btn.BringToFront();
			this.m_cursor_pic.BringToFront();
			this.m_cursor_lbl.BringToFront();
		}

		#region private methods ########################################################
		
		/// <summary>
		/// Entering or clicking the button or label hands focus back to the host control.
		/// </summary>
		private void Focus_Enter(object sender, System.EventArgs e)
		{
			m_win_control.Focus();
		}

		private void Crs_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Drags only while a button is held, the cursor is moveable and the new line position
			// stays within the range. The new x is the line's x plus the pointer's movement since
			// the grab: grabbed at x 30 on the button and now at x 35, the line moves 5 pixels
			// right. Otherwise the pointer's x is stored as the grab offset for the next drag.
			if(m_clicked && m_moveable && ((m_cursor_pic.Left - m_grab_offset + e.X) >= m_x_start_coord) && ((m_cursor_pic.Left - m_grab_offset + e.X) <= m_x_end_coord))
			{
				m_cursor_inactive = false;
				m_abs_current_pixel = m_cursor_pic.Left + (m_x_start_coord - m_grab_offset + e.X);
				MoveCursor(m_cursor_pic.Left - m_grab_offset + e.X);
			}
			else
			{
				m_grab_offset = e.X;
			}

			if(m_cursor_inactive)
			{
				return;
			}


			// Converts the position to a relative timestamp and adds the gap between the start and
			// first traced timestamps. Example: start 1000, first 200 and relative 50 give 850.
			// CalcNewCursorPosition reverses this: 850 + 200 - 1000 = 50.
			ulong ts = this.CalcTimeStamp();
			m_cursor_timestamp = (m_start_ts - m_first_traced_ts) + ts;
			OnCursorMoveEvent(m_cursor_number, m_cursor_timestamp);

			// With tooltips off or a start timestamp of 0, the tooltip is cleared instead of
			// filled.
			if(!m_tooltips || m_start_ts == 0)
			{
				m_toolTip.SetToolTip(sender as Control, "");
				return;
			}

			string time_text="";
			string unit = "";
			ts = m_convertor.Coord2TimeStamp(m_cursor_pic.Left - m_x_start_coord);
			ParsedTimestamp timeStamp = new ParsedTimestamp((this.m_start_ts - this.m_first_traced_ts) + ts, m_hw_timebase);
			// The largest non-zero unit from hours down to nanoseconds picks the unit and the
			// first number. Each smaller unit is appended after ':' or '.', but only while some
			// smaller part is still non-zero. For 2 min 5 s with nothing smaller, the text is '2:5
			// min'.
			if(timeStamp.Days!=0)
				time_text = timeStamp.Days.ToString() + "Days ";

			if(timeStamp.Hours!=0)
			{
				unit = "h";
				time_text = timeStamp.Hours.ToString();
			}
			if(unit != "")
			{
				if(timeStamp.MicroSeconds != 0 || timeStamp.NanoSeconds != 0 || timeStamp.MilliSeconds != 0 || timeStamp.Seconds != 0 || timeStamp.Minutes != 0)
				{
					time_text += ":" + timeStamp.Minutes.ToString();
				}
			}
			else if(timeStamp.Minutes!=0)
			{
				unit = "min";
				time_text = timeStamp.Minutes.ToString();
			}
			if(unit != "")
			{
				if(timeStamp.MicroSeconds != 0 || timeStamp.NanoSeconds != 0 || timeStamp.MilliSeconds != 0 || timeStamp.Seconds != 0)
				{
					time_text += ":" + timeStamp.Seconds.ToString();
				}
			}
			else if(timeStamp.Seconds!=0)
			{
				unit = "s";
				time_text = timeStamp.Seconds.ToString();
			}
			if(unit != "")
			{
				if(timeStamp.MicroSeconds != 0 || timeStamp.NanoSeconds != 0 || timeStamp.MilliSeconds != 0)
				{
					time_text += "." + timeStamp.MilliSeconds.ToString();
				}
			}
			else if(timeStamp.MilliSeconds!=0)
			{
				unit = "ms";
				time_text = timeStamp.MilliSeconds.ToString();
			}
			if(unit != "")
			{
				if(timeStamp.NanoSeconds != 0 || timeStamp.MicroSeconds != 0)
				{
					time_text += "." + timeStamp.MicroSeconds.ToString();
				}
			}
			else if(timeStamp.MicroSeconds!=0)
			{
				unit = "µs";
				time_text = timeStamp.MicroSeconds.ToString();
			}
			if(unit != "")
			{
				if(timeStamp.NanoSeconds != 0)
				{
					time_text += "." + timeStamp.NanoSeconds.ToString();
				}
			}
			else if(timeStamp.NanoSeconds!=0)
			{
				unit = "ns";
				time_text = timeStamp.NanoSeconds.ToString();
			}

			time_text = time_text + " " + unit;

			string newTip = "------ Cursor No: " + m_cursor_number + " Info: ------\n";
			newTip = newTip + "Total trace time: " + time_text;

			m_toolTip.SetToolTip(sender as Control, newTip);
		}

		/// <summary>
		/// Either the left or the right button ends a drag; other buttons leave m_clicked
		/// unchanged.
		/// </summary>
		private void Crs_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button.ToString() == "Left")
			{
				m_clicked = false;
			}
			if(e.Button.ToString() == "Right")
			{
				m_clicked = false;
			}
		}

		/// <summary>
		/// The left or right button starts a drag, and the next mouse move uses the grab offset
		/// stored while hovering.
		/// </summary>
		private void Crs_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button.ToString() == "Left")
			{
				m_clicked = true;
			}
			if(e.Button.ToString() == "Right")
			{
				m_clicked = true;
			}
		}

		#endregion


		#region public properties ##########################################################

		/// <summary>
		/// Stores the colour only. The controls are repainted with it when LostFocus is set or when
		/// CheckCursorActive finds the cursor active.
		/// </summary>
		public Color Color
		{
			set { m_cursor_color = value; }
			get { return m_cursor_color; }
		}

		public int Number
		{
			set
			{
				m_cursor_number = value;
				m_cursor_lbl.Text = m_cursor_number.ToString();
			}
			get { return m_cursor_number; }
		}

		public bool Moveable
		{
			set { m_moveable = value; }
			get { return m_moveable; }
		}

		/// <summary>
		/// Setting either value repaints all three controls with the stored colour, which is why
		/// the manager sets Color before LostFocus.
		/// </summary>
		public bool LostFocus
		{
			set
			{
				m_timeviewer_lost_focus = value;
				m_cursor_pic.BackColor = m_cursor_color;
				m_cursor_lbl.BackColor = m_cursor_color;
				m_cursor_btn.BackColor = m_cursor_color;
			}
			get
			{
				return m_timeviewer_lost_focus;
			}
		}

		/// <summary>
		/// Stored only; ChangeHeight applies it to the controls.
		/// </summary>
		public int Height
		{
			set { m_cursor_height = value; }
			get { return m_cursor_height; }
		}

		/// <summary>
		/// Returns the height of the number label, not of the line.
		/// </summary>
		public int AbsCursorHeight
		{
			get { return m_cursor_lbl.Height; }
		}

		/// <summary>
		/// A new value is mapped to a pixel column by CalcNewCursorPosition, which may park the
		/// cursor at an edge; an equal value does nothing. Setting it does not raise
		/// CursorMoveEvent.
		/// </summary>
		public ulong CurrentAbsoluteTS
		{
			set
			{
				if(m_cursor_timestamp == value)
				{
					return;
				}
				m_cursor_timestamp = value;
				CalcNewCursorPosition();
			}
			get { return m_cursor_timestamp; }
		}

		/// <summary>
		/// Stored only; it takes effect at the next position or timestamp calculation.
		/// </summary>
		public ulong FirstTracedTimestamp
		{
			set
			{
				if(m_first_traced_ts == value)
				{
					return;
				}
				m_first_traced_ts = value;
			}
			get { return m_first_traced_ts; }
		}

		public ulong LastTracedTimestamp
		{
			set { m_last_traced_ts = value; }
			get { return m_last_traced_ts; }
		}

		/// <summary>
		/// A new start timestamp re-maps the stored timestamp to a new pixel column, so the cursor
		/// moves or parks while the view scrolls.
		/// </summary>
		public ulong StartTimestamp
		{
			set
			{
				if(m_start_ts == value)
				{
					return;
				}
				m_start_ts = value;
				CalcNewCursorPosition();
			}
			get { return m_start_ts; }
		}

		/// <summary>
		/// Each change re-checks the line against the new range through CheckRange.
		/// </summary>
		public int XStartCoord
		{
			set
			{
				m_x_start_coord = value;
				CheckRange();
			}
			get { return m_x_start_coord; }
		}

		public int XEndCoord
		{
			set
			{
				m_x_end_coord = value;
				CheckRange();
			}
			get { return m_x_end_coord; }
		}

		public int YPosition
		{
			set { m_y_coord = value;}
			get { return m_y_coord; }
		}

		/// <summary>
		/// Timestamp under the line, counted from the left edge of the range and without the start
		/// or first-traced offsets.
		/// </summary>
		public ulong CurrentRelativeTS
		{
			get { return m_convertor.Coord2TimeStamp(m_cursor_pic.Left - m_x_start_coord); }
		}

		public int CurrentRelativePosition
		{
			get { return m_cursor_pic.Left - m_x_start_coord; }
		}

		public int NewModeTimeIntervall
		{
			set { m_new_time_mode_intervall = value; }
			get { return m_new_time_mode_intervall; }
		}

		public bool Tooltip
		{
			set { m_tooltips = value; }
			get { return m_tooltips; }
		}

		#endregion


		#region public methods #############################################################

		/// <summary>
		/// Refreshes the button text for the new scale; the returned timestamp is discarded.
		/// </summary>
		public void ZoomChanged()
		{
			CalcTimeStamp();
		}

		/// <summary>
		/// x_coord is an absolute host coordinate, and no range check is done here. The line is
		/// placed at it, and the button and label are centred on it.
		/// </summary>
		public void MoveCursor(int x_coord)
		{
			m_cursor_pic.Left = x_coord;
			m_cursor_lbl.Left = x_coord - m_cursor_lbl.Width / 2;
			m_cursor_btn.Left = x_coord - m_cursor_btn.Width / 2;

			CheckCursorActive();
		}

		/// <summary>
		/// An inactive cursor shows '&lt;' when it sits at the range start and '&gt;' anywhere
		/// else, which is the end edge it is parked at. An active cursor gets its colour back and a
		/// fresh time text.
		/// </summary>
		private void CheckCursorActive()
		{
			if(m_cursor_inactive)
			{
				if(m_cursor_pic.Location.X == m_x_start_coord)
				{
					m_cursor_btn.Text = "<";
				}
				else
				{
					m_cursor_btn.Text = ">";
				}
			}
			else
			{
				m_cursor_pic.BackColor = m_cursor_color;
				m_cursor_lbl.BackColor = m_cursor_color;
				m_cursor_btn.BackColor = m_cursor_color;
				CalcTimeStamp();
			}
		}

		/// <summary>
		/// Maps the stored timestamp back to a column: add the first traced timestamp, subtract the
		/// start, convert the difference to pixels and offset by the range start. A time before the
		/// start parks the cursor at the left edge, and one beyond the end parks it at the right
		/// edge; both are marked inactive.
		/// </summary>
		private void CalcNewCursorPosition()
		{
			BigInteger pixel_position = new BigInteger();
			ulong difference_ts = m_cursor_timestamp + m_first_traced_ts;
			
			if(difference_ts < m_start_ts)
			{
				m_cursor_inactive = true;
				MoveCursor(m_x_start_coord);
				return;
			}

			pixel_position = m_convertor.TimeStamp2Coord(difference_ts - m_start_ts);

			if(pixel_position.IntValue() + m_x_start_coord > m_x_end_coord)
			{
				m_cursor_inactive = true;
				MoveCursor(m_x_end_coord);
				return;
			}

			if(pixel_position.IntValue() < 0)
			{
				m_cursor_inactive = true;
				MoveCursor(m_x_start_coord);
				return;
			}

			m_cursor_inactive = false;
			MoveCursor(pixel_position.IntValue() + m_x_start_coord);
		}

		/// <summary>
		/// A line already outside the new range is clamped to the nearer edge and marked inactive.
		/// Otherwise its position is recomputed from the stored timestamp.
		/// </summary>
		private void CheckRange()
		{
			if(m_cursor_pic.Location.X < m_x_start_coord)
			{
				m_cursor_inactive = true;
				MoveCursor(m_x_start_coord);
				return;
			}

			if(m_cursor_pic.Location.X > m_x_end_coord)
			{
				m_cursor_inactive = true;
				MoveCursor(m_x_end_coord);
				return;
			}

			CalcNewCursorPosition();
			CheckCursorActive();
		}

		/// <summary>
		/// Builds the button text for the line's current position and returns the relative
		/// timestamp under it. scale_count is the range width divided by the line's offset: 1000 px
		/// wide and 250 px in gives 4. CalcMinTimeIntervall then turns this into time per pixel,
		/// which chooses the display unit.
		/// </summary>
		private ulong CalcTimeStamp()
		{
			BigInteger cursor_coord = new BigInteger(m_x_end_coord - m_x_start_coord);
			ulong ulScale = m_convertor.Coord2TimeStamp(cursor_coord);
			double new_min_time_intervall;
			UInt64 scale_count;
			string output="";

			// bei 0 kann es nicht nach rechts gehen => fehler!
			if(m_cursor_pic.Left - m_x_start_coord > 0)
			{
				scale_count = ((ulong)(m_x_end_coord - m_x_start_coord)) / ((ulong)(m_cursor_pic.Left - m_x_start_coord));
			}
			else
			{
				scale_count = 0;
			}

			new_min_time_intervall = CalcMinTimeIntervall(scale_count, ulScale);
			// differ_time is the line's offset converted to time, and new_mode_time_2 is the time
			// spanned by m_new_time_mode_intervall pixels. Example: at 0.001 per pixel, an offset
			// of 250 gives 0.25, which truncates to 0, so the smaller-unit branches run. There 50
			// × 0.001 × 1000 = 50 is non-zero, so the unit is 'ms'.
			double differ_time = (((m_cursor_pic.Left - m_x_start_coord))) * new_min_time_intervall;
			double new_mode_time_2 = m_new_time_mode_intervall * new_min_time_intervall;

			string time_ending = "s";

			if((uint)differ_time != 0)
			{
				if((uint)new_mode_time_2 < 59)
					time_ending = "s";
				else if((uint)(new_mode_time_2 / 60.0) < 59)
					time_ending = "min";
				else if((uint)(new_mode_time_2 / 3600.0) < 24)
					time_ending = "h";
				else
					time_ending = "d";
			}
			else if((uint)(new_mode_time_2 * 1000.0) != 0)
				time_ending = "ms";
			else if((uint)(new_mode_time_2 * 1000000.0) != 0)
				time_ending = "µs";
			else if((uint)(new_mode_time_2 * 1000000000.0) != 0)
				time_ending = "ns";
			else if((uint)(new_mode_time_2 * 1000000000000.0) != 0)
				time_ending = "ps";

			ulong timestamp = m_convertor.Coord2TimeStamp(m_cursor_pic.Left - m_x_start_coord);
			ParsedTimestamp parsedTimestamp = new ParsedTimestamp(timestamp, m_hw_timebase);
			// Each case folds the next larger unit into the number and appends the next smaller
			// one, zero-padded to three digits where shown. In 'ms' mode, 1 s 20 ms 5 µs gives
			// '1020.005'. The 'ps' unit has no case, so its text stays empty.
			switch (time_ending)
			{
				case "d":
				{
					output = parsedTimestamp.Days.ToString();
					if(parsedTimestamp.Hours > 0)
						output = output + "." + parsedTimestamp.Hours;
					break;
				}
				case "h":
				{
					output = "" + (parsedTimestamp.Days * 24 + parsedTimestamp.Hours);
					if(parsedTimestamp.Minutes > 0)
						output = output + "." + parsedTimestamp.Minutes;
					break;
				}
				case "min":
				{
					output = "" + (parsedTimestamp.Hours * 60 + parsedTimestamp.Minutes);
					if(parsedTimestamp.Seconds > 0)
						output = output + "." + parsedTimestamp.Seconds;
					break;
				}
				case "s":
				{
					output = "" + (parsedTimestamp.Minutes * 60 + parsedTimestamp.Seconds);
					if (parsedTimestamp.MilliSeconds > 0)
						output = output + "." + parsedTimestamp.MilliSeconds.ToString().PadLeft(3, '0');
					break;
				}
				case "ms":
				{
					output = "" + (parsedTimestamp.Seconds * 1000 + parsedTimestamp.MilliSeconds);

					if(parsedTimestamp.MicroSeconds > 0)
						output = output + "." + parsedTimestamp.MicroSeconds.ToString().PadLeft(3, '0');
					break;
				}
				case "µs":
				{
					output = "" + (parsedTimestamp.MilliSeconds * 1000 + parsedTimestamp.MicroSeconds);
					if(parsedTimestamp.NanoSeconds > 0)
						output = output + "." + parsedTimestamp.NanoSeconds.ToString().PadLeft(3, '0');
					break;
				}
				case "ns":
				{
					UInt32 nanoseconds = (UInt32)(parsedTimestamp.MicroSeconds * 1000 + parsedTimestamp.NanoSeconds);
					if(nanoseconds != 0)
						output = "" + nanoseconds.ToString().PadLeft(3, '0');
					break;
				}
			}

			// A parked cursor keeps its '<' or '>' text, and an empty result is shown as '0 s'.
			if(!m_cursor_inactive)
			{
				if(output == "")
					m_cursor_btn.Text = "0 s";
				else
					m_cursor_btn.Text = output + " " + time_ending;
			}

			return timestamp;
		}

		/// <summary>
		/// Takes the larger of scale_count and differ_ts and divides it by the hardware time base.
		/// It then divides again by the pixel count the convertor gives for that span, yielding
		/// time per pixel. Example: 1,000,000 with a time base of 1,000,000 gives 1.0; if that maps
		/// to 1000 pixels, the result is 0.001. A pixel count of zero or less returns 0.
		/// </summary>
		private double CalcMinTimeIntervall(ulong scale_count, ulong differ_ts)
		{
			BigInteger differ_coord = new BigInteger();
			double retVal = 1;
			double Scale_Period_in_ns = 1;

			if(differ_ts < scale_count)
			{
				Scale_Period_in_ns = (double)scale_count / (double)m_hw_timebase;
				differ_coord = m_convertor.TimeStamp2Coord(scale_count);
			}
			else
			{
				Scale_Period_in_ns = (double)differ_ts / (double)m_hw_timebase;
				differ_coord = m_convertor.TimeStamp2Coord(differ_ts);
			}

			if(differ_coord.LongValue() > 0)
			{
				retVal = Scale_Period_in_ns / differ_coord.LongValue();
			}
			else
			{
				retVal = 0;
			}

			return retVal;
		}

		#endregion


		#region event handler ##############################################################

		/// <summary>
		/// The event is raised only when a handler is subscribed.
		/// </summary>
		private void OnCursorMoveEvent(int cursor_number, ulong timestamp)
		{
			if(this.CursorMoveEvent != null)
			{
				EventArgsCursorMove args = new EventArgsCursorMove();
				args.iCursorNumber = cursor_number;
				args.ulTimeStamp = timestamp;
				this.CursorMoveEvent(this, args);
			}
		}

		#endregion

	}
    #endregion
}

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio
{

    /// <summary>
    /// Payload of CrsManagerMoveEvent: the formatted interval and frequency between cursor 0 and
    /// cursor 1, and the absolute timestamps of those two cursors as they stood when the event was
    /// raised.
    /// </summary>
    public class EventArgsCrsManagerMove : EventArgs
    {
        public string frequency;
        public string time_intervall ;
        /// <summary>
        /// Copied from the manager's cached values, which keep their last value (initially 0) while
        /// fewer than two cursors exist.
        /// </summary>
        public ulong  cursor1_timestamp;
        public ulong  cursor2_timestamp ;
    }

    /// <summary>
    /// Owns the list of CursorItem instances and creates them on demand, at most one per entry in
    /// the color list. It forwards view changes to each cursor and computes measurements between
    /// cursor 0 and cursor 1.
    /// </summary>
    public class TimeViewerCursorManager
    {
        #region variable

        // private variable 
        private Control      m_win_control;   // unsere hauptformular der HBA
        private TimeViewerConvertor m_convertor;         // the timeviewer to timestamp convertor
        private List<CursorItem>    m_cursor_list;      // generated cursor items
        private List<Color>  m_cursor_color_list;    // the different colors for the generated cursor

        // timestamp properties
        private ulong m_crs1_timestamp;
        /// <summary>
        /// These two fields cache the absolute timestamps of cursors 0 and 1; reading TimeIntervall
        /// or Frequency refreshes them when at least two cursors exist, and the event copies them.
        /// </summary>
        private ulong m_crs2_timestamp;

        // position of the cursor
        private int m_x_start_coord;
        /// <summary>
        /// Horizontal pixel range the cursor lines may occupy; a cursor's relative position is its
        /// line's Left minus the start value.
        /// </summary>
        private int m_x_end_coord;

        /// <summary>
        /// Top of the cursor lines and bottom of the viewer area; their difference is the height
        /// given to each line.
        /// </summary>
        private int m_y_start_coord;
        private int m_y_end_coord;

        // hardware timebase
        private uint m_hw_time_base;
        /// <summary>
        /// The manager keeps its own copies of these timestamps so that cursors created later
        /// receive the current start and first traced values.
        /// </summary>
        private ulong m_start_ts;
        private ulong m_first_traced_ts;
        private ulong m_last_traced_ts;

        /// <summary>
        /// Copied into every existing cursor by CrsTooltip; a newly created cursor starts with its
        /// own default of true rather than this value.
        /// </summary>
        private bool m_tooltip;

        #endregion

        #region events

        /// <summary>
        /// Raised whenever any cursor reports a move; subscribers get the interval, the frequency
        /// and the first two cursors' timestamps, not the number of the cursor that moved.
        /// </summary>
        public event System.EventHandler<EventArgsCrsManagerMove> CrsManagerMoveEvent;

        /// <summary>
        /// The cursor_number and timestamp parameters are not read; the data is rebuilt from
        /// cursors 0 and 1. TimeIntervall is read before the timestamp fields are copied because
        /// its getter is what refreshes m_crs1_timestamp and m_crs2_timestamp.
        /// </summary>
        private void OnCrsManagerMoveEvent(int cursor_number, ulong timestamp)
        {
            EventArgsCrsManagerMove eventarg = new EventArgsCrsManagerMove();

            if (CrsManagerMoveEvent != null)
            {
                // create event structure for transfer new value
                eventarg.time_intervall = this.TimeIntervall;
                eventarg.frequency = this.Frequency;
                eventarg.cursor1_timestamp = m_crs1_timestamp;
                eventarg.cursor2_timestamp = m_crs2_timestamp;

                // propagate new value to subscribers
                this.CrsManagerMoveEvent(this, eventarg);
            }
        }

        #endregion

        #region general functions
        /// <summary>
        /// The cursor list starts empty; cursors appear only through GenerateNewCursor, which gives
        /// cursor i the color at index i.
        /// </summary>
        public TimeViewerCursorManager(Control win_control, ulong start_ts, int x_start_coord, int x_end_coord, int y_start_coord, int y_end_coord, TimeViewerConvertor convertor, uint hw_time_base)
        {
            m_cursor_color_list = new List<Color>();
            // One color per allowed cursor, three in all: GenerateNewCursor refuses once the list
            // holds as many cursors as there are colors.
            m_cursor_color_list.AddRange(new Color[] {Color.LightBlue, Color.LightGreen, Color.LightSkyBlue });

            m_cursor_list = new List<CursorItem>();
            m_win_control = new Control();
            m_convertor = convertor ;
            m_start_ts = start_ts;

            m_x_start_coord = x_start_coord;
            m_y_start_coord = y_start_coord;
            m_x_end_coord = x_end_coord;
            m_y_end_coord = y_end_coord;
            m_hw_time_base = hw_time_base;
            
            UpdateCursorHeight(m_y_start_coord, m_y_end_coord);

           // Every cursor created later adds its line, button and label to this control.
           m_win_control = win_control;
        
        }

        private void Init()
        {
            m_crs1_timestamp = 0;
            m_crs2_timestamp = 0;

            m_x_start_coord = 0;
            m_x_end_coord = 0;
            m_y_start_coord = 0;
            m_y_end_coord = 0;
            m_hw_time_base = 1;
            m_start_ts = 0;
            m_first_traced_ts = 0;
            m_last_traced_ts = 0;
            m_tooltip = true;
        }
        #endregion

        #region allocation methods      
        /// <summary>
        /// Setting pushes the new view start into every cursor; each cursor whose value changed
        /// recomputes its pixel position from its stored timestamp, so it stays on the same instant
        /// while the view scrolls.
        /// </summary>
        public UInt64 CurrentStartTimestamp
        {
            get
            {
                return m_start_ts;
            }

            set
            {
                m_start_ts = value;
                foreach(CursorItem crs in m_cursor_list)
                {
                    crs.StartTimestamp = m_start_ts;
                }
            }
        }

        /// <summary>
        /// Pushes the value into every cursor; cursors only store it, so no line moves until the
        /// next timestamp or start change.
        /// </summary>
        public UInt64 FirstTracedTimestamp
        {
            get
            {
                return m_first_traced_ts;
            }

            set
            {
                m_first_traced_ts = value;
                foreach (CursorItem crs in m_cursor_list)
                {
                    crs.FirstTracedTimestamp = m_first_traced_ts;
                }
            }
        }

        /// <summary>
        /// Stored and pushed into existing cursors only; GenerateNewCursor does not pass it to new
        /// ones.
        /// </summary>
        public UInt64 LastTracedTimestamp
        {
            get
            {
                return m_last_traced_ts;
            }

            set
            {
                m_last_traced_ts = value;
                foreach (CursorItem crs in m_cursor_list)
                {
                    crs.LastTracedTimestamp = m_last_traced_ts;
                }
            }
        }

        /// <summary>
        /// Absolute difference between the timestamps of cursor 0 and cursor 1, formatted by
        /// ParsedTimestamp with the hardware timebase; a third cursor is ignored. Reading this
        /// property also overwrites the cached cursor timestamps.
        /// </summary>
        public String TimeIntervall
        {
            get
            {
                UInt64 differ_ts;

                string time_intervall = "0 s";

                // With zero or one cursor there is nothing to measure, so the fixed text is
                // returned and the cached timestamps are left unchanged.
                if (m_cursor_list.Count < 2)
                {
                    return time_intervall;
                }

                m_crs1_timestamp = m_cursor_list[0].CurrentAbsoluteTS;
                m_crs2_timestamp = m_cursor_list[1].CurrentAbsoluteTS;

                // Subtracting the smaller from the larger keeps the unsigned difference from
                // wrapping: cursor 0 at 1000 and cursor 1 at 400 give 600, and so does the
                // reverse.
                if(m_crs1_timestamp > m_crs2_timestamp)
                {
                    differ_ts = m_crs1_timestamp - m_crs2_timestamp;
                }
                else
                {
                    differ_ts = m_crs2_timestamp - m_crs1_timestamp;
                }

                ParsedTimestamp differ_ats = new ParsedTimestamp(differ_ts, m_hw_time_base);

                time_intervall = differ_ats.ToString();

                // An empty formatted result is shown as zero seconds.
                if (time_intervall == "")
                {
                    time_intervall = "0 s";
                }

                // Every letter u in the text becomes the micro sign, then surrounding whitespace
                // is dropped.
                time_intervall = time_intervall.Replace("u", "µ");
                time_intervall = time_intervall.Trim();
      
                return time_intervall;
            }
        }

           /// <summary>
           /// Same measurement as TimeIntervall, formatted with ToStringFrequency; N/A is returned
           /// for fewer than two cursors or an empty result. Reading it also refreshes the cached
           /// cursor timestamps.
           /// </summary>
           public String Frequency
        {
            get
            {
                UInt64 differ_ts;

                string frequency = "N/A";

                if (m_cursor_list.Count < 2)
                {
                    return frequency;
                }

                m_crs1_timestamp = m_cursor_list[0].CurrentAbsoluteTS;
                m_crs2_timestamp = m_cursor_list[1].CurrentAbsoluteTS;

                if (m_crs1_timestamp > m_crs2_timestamp)
                {
                    differ_ts = m_crs1_timestamp - m_crs2_timestamp;
                }
                else
                {
                    differ_ts = m_crs2_timestamp - m_crs1_timestamp;
                }

                ParsedTimestamp differ_ats = new ParsedTimestamp(differ_ts, m_hw_time_base);

                frequency = differ_ats.ToStringFrequency();

                if (frequency == "")
                {
                    frequency = "N/A";
                }

                return frequency;
            }
        }

        /// <summary>
        /// Every label is created with the same fixed size, so cursor 0 answers for all cursors; 0
        /// when no cursor exists.
        /// </summary>
        public int  CursorBottomLabelHeight
        {
            get
            {
                if (m_cursor_list.Count > 0)
                {
                    return m_cursor_list[0].CursorBottomLabelHeight;
                }
                return 0;
            }
        }

        public int CursorTopLabelHeight
        {
            get
            {
                if (m_cursor_list.Count > 0)
                {
                    return m_cursor_list[0].CursorTopLabelHeight;
                }
                return 0;
            }
        }

        public int Count
        {
            get {
                return m_cursor_list.Count;
            }
        }

        /// <summary>
        /// Each cursor reads its own flag in its mouse-move handler to decide whether to show the
        /// trace-time tooltip.
        /// </summary>
        public bool CrsTooltip
        {
            get {  return m_tooltip; }
            set {
                m_tooltip = value;
                foreach (CursorItem crs in m_cursor_list)
                {
                    crs.Tooltip = m_tooltip;
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Refreshes each cursor's button text for the new scale; positions and stored timestamps
        /// are not changed.
        /// </summary>
        public void ZoomChanged()
        {
            foreach (CursorItem crs in m_cursor_list)
            {
                crs.ZoomChanged();
            }  
        }

        /// <summary>
        ///  generate an new cursor,  ONLY for internal use
        /// </summary>
        /// <returns>true if a new cursor was created</returns>
        public bool GenerateNewCursor()
        {
            // Neu einen cursor erstellen, falls noch einer frei ist
            if (m_cursor_list.Count == m_cursor_color_list.Count)
            {
                // All colors are in use, so a fourth call returns false without creating anything.
                return false;
            }

            // The line spans the viewer area from the y start to the y end.
            int Cursor_height = m_y_end_coord - m_y_start_coord;

            // The current count serves as both the color index and the cursor number, so cursors
            // are numbered 0, 1 and 2 in creation order and start at the left edge of the range.
            CursorItem an_cursor = new CursorItem(m_win_control, m_convertor, (Color) m_cursor_color_list[m_cursor_list.Count], m_cursor_list.Count, m_start_ts, Cursor_height, m_x_start_coord, m_x_end_coord, m_y_start_coord, m_hw_time_base);
            // Only the first traced timestamp is set after construction; the last traced timestamp
            // and the tooltip flag keep the cursor's own defaults.
            an_cursor.FirstTracedTimestamp = m_first_traced_ts;
            // Raises the new cursor's controls above the form's other children so they receive
            // mouse input.
            an_cursor.BringToFront();
            // The manager relays every move of this cursor through its own event.
            an_cursor.CursorMoveEvent += new System.EventHandler<EventArgsCursorMove>(cursor_item_CursorMoveEvent);
            m_cursor_list.Add(an_cursor);
            return true;
        }

        /// <summary>
        /// One handler serves all cursors; the manager's event is rebuilt from cursors 0 and 1
        /// regardless of which one moved.
        /// </summary>
        private void cursor_item_CursorMoveEvent(object sender, EventArgsCursorMove e)
        {
            this.OnCrsManagerMoveEvent(e.iCursorNumber, e.ulTimeStamp);
        }

        /// <summary>
        /// Update the x start and x end coordinates of the cursor range, in detail the left and right max position of the cursor
        /// </summary>
        /// <param name="x_start_coord">x start coordinate</param>
        /// <param name="x_end_coord">x end coordinate</param>
        /// <returns>nothing</returns>
        public void UpdateCursorRange(int x_start_coord, int x_end_coord)
        {
           // no changes
            if (m_x_start_coord == x_start_coord && m_x_end_coord == x_end_coord)
            {
                return;
            }

            // Each cursor gets the start first and then the end; since each setter runs
            // CheckRange, a cursor is checked once against the new start with the old end, then
            // against the full new range. The coordinates are static in CursorItem, so the first
            // cursor's assignments already change the range seen by all.
            m_x_start_coord = x_start_coord;
            m_x_end_coord = x_end_coord;

            foreach (CursorItem crs in m_cursor_list)
            {
                crs.XStartCoord = m_x_start_coord;
                crs.XEndCoord = m_x_end_coord; 
            }

        }

        /// <summary>
        ///  update start high and end high of the cursor items, called by the AIITimeViewerMain form
        /// </summary>
        /// <param name="y_start_coord">y coordinate of the timeviewer scrool window (without titlebar height)</param>
        /// <param name="y_end_coord">height of the timeviewer scrool window</param>
        public void UpdateCursorHeight(int y_start_coord, int y_end_coord)
        {
            // height hasn't been changed
            if (m_y_start_coord == y_start_coord && m_y_end_coord == y_end_coord)
            {
                return;
            }
            
            // Every cursor gets the new height and top; ChangeHeight then resizes the line and
            // moves the button above it and the label below it.
            m_y_start_coord = y_start_coord;
            m_y_end_coord = y_end_coord;

            foreach (CursorItem crs in m_cursor_list)
            {
                crs.Height = m_y_end_coord - m_y_start_coord; 
                crs.YPosition = m_y_start_coord;
                crs.ChangeHeight();
            }

        }

        /// <summary>
        ///  gets the minimum and maximum cursor position in timestamps
        /// </summary>
        /// <returns> reference of timestamp range</returns>
        public TimeViewerScrollBar.Range GetCursorRange()
        {
           // Starts with an inverted range so any cursor narrows it; with no cursors the result
           // stays at start UInt64.MaxValue and stop 0.
           TimeViewerScrollBar.Range timerange  = new TimeViewerScrollBar.Range();
           timerange.start = UInt64.MaxValue;
           timerange.stop = 0;
            
            foreach (CursorItem crs in m_cursor_list)
            {
                // Relative timestamps come from each cursor's current pixel offset, not its stored
                // absolute timestamp, so a cursor parked at an edge reports the time at that edge.
                if (crs.CurrentRelativeTS < timerange.start)
                {
                    timerange.start = crs.CurrentRelativeTS;
                }

                if (crs.CurrentRelativeTS > timerange.stop)
                {
                    timerange.stop = crs.CurrentRelativeTS;
                }
            }

            return timerange;
       }



        /// <summary>
        ///  bring the cursor on the actual form to front (for mouse and cursor control)
        /// </summary>
        public void BringToFront()
        {
            foreach (CursorItem crs in m_cursor_list)
            {
                crs.BringToFront();
            }
        }


        /// <summary>
        /// bring the cursor back behind our first corsor, for title bar follow mode they shold never in front of the timeviewer
        /// </summary>
        /// <param name="cursor_index">cursor number</param>
        public void BringToBack(int cursor_index)
        {
            // An index outside the list throws ArgumentOutOfRangeException, as it does in the
            // other index-based methods here.
            m_cursor_list[cursor_index].BringToBack();   
        }

        public UInt64 GetCursorTimeStamp(int CursorNumber)
        {
           // A cursor parked at an edge still reports its stored timestamp here, not the time at
           // the edge.
           return m_cursor_list[CursorNumber].CurrentAbsoluteTS;
        }

        public void SetCursorTimestamp(int CursorNumber, UInt64 timestamp)
        {
            // A different value makes the cursor recompute its pixel position; an equal value is
            // ignored. No move event is raised.
            m_cursor_list[CursorNumber].CurrentAbsoluteTS = timestamp;
        }

        public Color GetCursorColor(int CursorNumber)
        {
            return m_cursor_list[CursorNumber].Color;
        }

        /// <summary>
        /// position is a pixel offset from the start of the range. With a range of 100 to 900,
        /// position 200 moves the line to x 300, while 850 (x 950) or any negative offset is
        /// ignored. The stored absolute timestamp is not changed and no event is raised.
        /// </summary>
        public void SetCursorPosition(int Cursor_number, int position)
        {
            CursorItem target_cursor = m_cursor_list[Cursor_number];

            if (m_x_start_coord + position > m_x_end_coord)
            {
                return;
            }
            else if (m_x_start_coord + position < m_x_start_coord)
            {
                return;
            }
            else
            {
                target_cursor.MoveCursor(m_x_start_coord + position);
            }
        }


        public int GetCursorPosition(int Cursor_number)
        {
             // Pixel offset of the line from the start of the range, the same unit
             // SetCursorPosition takes.
             return m_cursor_list[Cursor_number].CurrentRelativePosition;
        }


        /// <summary>
        /// generate the active color for all cursor items
        /// </summary>
        /// <returns>nothing</returns>
        public void CursorActive()
        {
            // Restores each cursor's own color by index. LostFocus is set, and the controls
            // repainted, only for cursors marked as having lost focus; others show the color on
            // their next repaint in CheckCursorActive.
            CursorItem cursor;
            
            for (int i = 0; i < m_cursor_list.Count; i++)
            {
                cursor = m_cursor_list[i];
                cursor.Color = m_cursor_color_list[i];
                if (cursor.LostFocus)
                {
                    cursor.LostFocus = false;
                }
            }
        }

        /// <summary>
        /// generate the inactive for all cursor items
        /// </summary>
        /// <returns>nothing</returns>
        public void CursorInactive()
        {
            // Gray is assigned before LostFocus because the LostFocus setter repaints all three
            // controls with the current color, which turns them gray at once.
            foreach (CursorItem crs in m_cursor_list)
            {
                crs.Color = Color.Gray;
                crs.LostFocus = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Data of a single cursor's move: its number and its absolute timestamp, computed as view
    /// start minus first traced timestamp plus the timestamp under the line.
    /// </summary>
    public class EventArgsCursorMove : EventArgs
    {
        public int    iCursorNumber;
        public UInt64 ulTimeStamp;
    }

    /// <summary>
    /// One cursor: a button showing the time at its position, a one-pixel picture box as the
    /// vertical line, and a label with the cursor number. Dragging the button or label with the
    /// left or right mouse button moves all three.
    /// </summary>
    public class CursorItem
    {
        #region variables

        // controls for win_control
        private System.Windows.Forms.Control m_win_control;         // our main form
        /// <summary>
        /// The three controls in the order they are added to the form: line, button, label.
        /// </summary>
        private System.Windows.Forms.Control[] m_controls;

        // controls for cursoritem
        private System.Windows.Forms.Button m_cursor_btn;
        private System.Windows.Forms.PictureBox m_cursor_pic;
        private System.Windows.Forms.Label m_cursor_lbl;
        private System.Windows.Forms.ToolTip m_toolTip;
     
        // Timeviewer zu hardware timestamp convertor
        private TimeViewerConvertor m_convertor;

        // hardware timebase
        private UInt32 m_hw_timebase;

        // cursor infos
        private bool       m_clicked;               // variable for mouse_move event to figure out if the mouse button are down when mouse is moving 
        /// <summary>
        /// True while the cursor is parked at an edge because its timestamp lies outside the view;
        /// while it is set, the button shows &lt; or &gt;, the time text is not written and mouse
        /// moves raise no event.
        /// </summary>
        private bool       m_cursor_inactive;       // figure out whether the cursor is exceeded the limitation
        private bool       m_timeviewer_lost_focus; // figure out whether the timeviewer has got focus or not
        /// <summary>
        /// While no button is held, crs_MouseMove stores the pointer's x inside the control here;
        /// during a drag the line moves by the pointer's distance from that value, so the cursor
        /// keeps its grip point.
        /// </summary>
        private int        m_new_position;          // virtuell cursor position, first used cause it was first need for moving and second for saving purpose   
        private BigInteger m_abs_current_pixel;     // current pixel die man sieht in ganzer Länge   

        // public properties
        private int        m_cursor_number;         // cursor number

        // timestamps
        private UInt64 m_cursor_timestamp;
        private UInt64 m_first_traced_ts;
        private UInt64 m_start_ts;

        /// <summary>
        /// Static, so shared by every CursorItem: assigning them on one cursor, or constructing a
        /// new one, changes the range and y position used by all cursors.
        /// </summary>
        private static int m_x_start_coord;
        private static int m_x_end_coord;
        private static int m_y_coord;

        #endregion

        #region events
        
        /// <summary>
        /// Raised from crs_MouseMove whenever the cursor is not inactive, both while dragging and
        /// while the pointer merely moves over the button or label.
        /// </summary>
        public event System.EventHandler<EventArgsCursorMove> CursorMoveEvent;

        private void OnCursorMoveEvent(int cursor_number, UInt64 timestamp) 
        {
            if (CursorMoveEvent != null)
            {  
                EventArgsCursorMove eventarg = new EventArgsCursorMove() ;
                
                // create event structure for transfer new value
                eventarg.iCursorNumber  = cursor_number;
                eventarg.ulTimeStamp = timestamp;
                
                // propagate new value to subscribers
                this.CursorMoveEvent(this, eventarg);
            } 
        }      
        #endregion

        #region general cursor functions
        /// <summary>
        /// Constructor to generiere CourserItem
        /// </summary>
        /// <param name="Control_form">our form which has the listbox</param>
        public CursorItem(Control control_form, TimeViewerConvertor convertor, Color cursor_color, int cursor_number, UInt64 start_ts, int cursor_height, int x_start_coord, int x_end_coord, int y_position, UInt32 hw_timebase)
        {

            // Init runs first so every field has a default, including zeroing the shared static
            // coordinates, before the arguments overwrite them.
            Init();

            m_convertor = convertor;

            // unsere hauptformular der HBA
            m_win_control = new Control();
            m_win_control = control_form;

            // Cursor Einstellungen
            this.Color = cursor_color;
            m_cursor_number = cursor_number;
            m_start_ts = start_ts;
            this.Height = cursor_height;
            m_x_start_coord = x_start_coord;
            m_x_end_coord = x_end_coord;
            m_y_coord = y_position;

            m_hw_timebase = hw_timebase;
            
            // A new cursor's stored timestamp is the view start, while its line is placed at the
            // start of the pixel range.
            this.m_cursor_timestamp = m_start_ts;
            

            // objekt initialisieren
            m_cursor_btn = new System.Windows.Forms.Button();
            m_cursor_pic = new System.Windows.Forms.PictureBox();
            m_cursor_lbl = new System.Windows.Forms.Label();
            m_toolTip = new System.Windows.Forms.ToolTip();

            // Cursor
            m_cursor_btn.Size = new System.Drawing.Size(75, 21);
            // The 75 by 21 button is centered on the line's x and sits directly above the line's
            // top.
            m_cursor_btn.Location = new System.Drawing.Point(m_x_start_coord - (m_cursor_btn.Width / 2), m_y_coord - m_cursor_btn.Height);
            m_cursor_btn.BackColor = this.Color;
            m_cursor_btn.Name = "m_cursor_btn";
            m_cursor_btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_cursor_btn.Text = "Cursor";
            m_cursor_btn.TabStop = false;
            m_cursor_btn.FlatStyle = FlatStyle.Popup;
   
            // Vertical line
            m_cursor_pic.Size = new System.Drawing.Size(1, this.Height);
            m_cursor_pic.Location = new System.Drawing.Point(m_x_start_coord, m_y_coord);
            m_cursor_pic.BackColor = this.Color;
            m_cursor_pic.Name = "m_cursor_pic";

            // Cursor description
            m_cursor_lbl.Size = new System.Drawing.Size(32, 16);
            // The 32 by 16 label is centered on the line and placed just below its bottom end.
            m_cursor_lbl.Location = new System.Drawing.Point(m_x_start_coord - (m_cursor_lbl.Width / 2), m_cursor_pic.Location.Y + m_cursor_pic.Height);
            m_cursor_lbl.BackColor = Color;
            m_cursor_lbl.Name = "m_cursor_lbl";
            m_cursor_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_cursor_lbl.Text = m_cursor_number.ToString();

            // mouse enter
            m_cursor_btn.Enter += new System.EventHandler(this.Focus_Enter);
            m_cursor_lbl.Enter += new System.EventHandler(this.Focus_Enter);
            m_cursor_lbl.Click += new System.EventHandler(this.Focus_Enter);

            // mouse up
            m_cursor_btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.crs_MouseUp);
            m_cursor_lbl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.crs_MouseUp);

            // mouse move
            m_cursor_btn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crs_MouseMove);
            m_cursor_lbl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.crs_MouseMove);

            // mouse down
            m_cursor_btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.crs_MouseDown);
            m_cursor_lbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.crs_MouseDown);
            
            // add cursor to our mutter form
            m_controls = new Control[] { m_cursor_pic, m_cursor_btn, m_cursor_lbl};

            m_win_control.Controls.AddRange(m_controls);

        }

        private void Init()
        {
            m_abs_current_pixel = new BigInteger();
            m_clicked = false;
            m_cursor_inactive = false;
            m_timeviewer_lost_focus = false;
            m_new_position = 0;

            m_abs_current_pixel = new BigInteger();
            this.Color = Color.LightBlue;
            m_cursor_number = 1;

            this.Moveable = true;
            this.Height = 0;
            this.m_cursor_timestamp = 0;
            this.m_first_traced_ts = 0;
            this.LastTracedTimestamp = 0;
            this.m_start_ts = 0;

            m_x_start_coord = 0;
            m_x_end_coord = 0;
            m_y_coord = 0;
            // Pixel width (50) that CalcTimeStamp multiplies by the time per pixel to choose the
            // display unit.
            this.NewModeTimeIntervall = 50;
            this.Tooltip = true;
        }

        /// <summary>
        ///  change the height of the cursor, called by cursor manager when mouse_move over the divider bar or resizing
        /// </summary>
        public void ChangeHeight()
        {
            // Uses the shared y position and this cursor's Height; x positions are kept, so after
            // a resize the button is above the line and the label below it.
            m_cursor_btn.Location = new System.Drawing.Point(m_cursor_btn.Location.X, m_y_coord - m_cursor_btn.Height);

            m_cursor_pic.Location = new System.Drawing.Point(m_cursor_pic.Location.X, m_y_coord);
            m_cursor_pic.Size = new System.Drawing.Size(1, Height);

            m_cursor_lbl.Location = new System.Drawing.Point(m_cursor_lbl.Location.X, m_cursor_pic.Location.Y + m_cursor_pic.Height);
        }

        /// <summary>
        /// bring the cursor on the actual form to front (for mouse and cursor control)
        /// </summary>
        public void BringToFront()
        {
            // Each call raises one control to the top, so the label ends up topmost, then the
            // line, then the button.
            m_cursor_btn.BringToFront();
            m_cursor_pic.BringToFront();
            m_cursor_lbl.BringToFront();

        }

        public void BringToBack()
        {
            // SendToBack in the same order leaves the label at the very back, with the line and
            // then the button in front of it.
            m_cursor_btn.SendToBack();
            m_cursor_pic.SendToBack();
            m_cursor_lbl.SendToBack();
        }

        /// <summary>
        /// eventhandler in entering cursor event
        /// </summary>
        /// <param name="sender">number of the object, which has occured the event</param>
        /// <param name="e"></param>
        /// <returns>nothing</returns>
        private void Focus_Enter(object sender, EventArgs e)
        {
            // allowed to use control in onetime
            m_win_control.Focus();
        }

        /// <summary>
        /// eventhandler for mouse_move event, for moving the cursor
        /// </summary>
        /// <param name="sender">number of the object, which has occured the event</param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void crs_MouseMove(object sender, MouseEventArgs e)
        {
            // The target x is the line's Left plus the pointer's travel since the grip point: with
            // the line at 300, grip at 40 and e.X now 55, the target is 315.
            UInt64 cursor_timestamp;
            // Culture separators: the decimal separator joins the first smaller unit, the group
            // separator any later ones.
            string nfi_CurrencyDecimalSeparator = System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            string nfi_CurrencyGroupSeparator   = System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

            // A drag moves the cursor only while the target stays inside the range; outside it,
            // the else branch takes the current pointer x as the new grip point.
            if (m_clicked && (m_cursor_pic.Left - m_new_position + e.X) >= m_x_start_coord && (m_cursor_pic.Left - m_new_position + e.X) <= m_x_end_coord)
            {
                // correct var for the false move
                m_cursor_inactive = false;
                m_abs_current_pixel = (BigInteger)(m_cursor_pic.Left + (m_x_start_coord - m_new_position + e.X));
                // The inactive flag is cleared first, so MoveCursor's check repaints the cursor
                // and writes its time text.
                MoveCursor(m_cursor_pic.Left - m_new_position + e.X);     
            }
            else
            {
                // mouse position saving (because a second step in the same condition is moving of the cursor not possible
                m_new_position = (Int32) e.X;
            }
           
            // A parked cursor that was not dragged back into range raises no event and gets no
            // tooltip.
            if (m_cursor_inactive)
            {
                return;
            }

            // CalcTimeStamp gives the timestamp under the line relative to the view start; adding
            // the view start and subtracting the first traced timestamp gives the stored absolute
            // value. Example: start 5000, first traced 1000 and relative 200 give 4200.
            cursor_timestamp = CalcTimeStamp();
            m_cursor_timestamp = m_start_ts - m_first_traced_ts + cursor_timestamp;

            OnCursorMoveEvent(m_cursor_number, m_cursor_timestamp);

            // With tooltips off, or while the view start timestamp is 0, the tooltip text is
            // cleared.
            if (!this.Tooltip || m_start_ts == 0)
            {
                m_toolTip.SetToolTip(sender as Control, "");
                return;
            }

            string time_total = "";
            string hms_divider = nfi_CurrencyDecimalSeparator;
            string hms_divider_type = "";

            // The same relative timestamp is taken again from the line position and split into
            // days down to nanoseconds by ParsedTimestamp.
            cursor_timestamp = m_convertor.Coord2TimeStamp(m_cursor_pic.Left - m_x_start_coord);

            ParsedTimestamp cs = new ParsedTimestamp(m_start_ts - m_first_traced_ts + cursor_timestamp, m_hw_timebase);

            if (cs.Days != 0)
            {
                time_total = String.Format("{0} Days ", cs.Days);

            } 
            
            // The largest nonzero unit from hours down to nanoseconds sets the unit name and the
            // leading number; each smaller block then appends its value when any remaining unit is
            // nonzero. With a period as currency decimal separator, 2 min, 5 s, 30 ms and nothing
            // smaller become 2:5.30 min.
            if (cs.Hours != 0)
            {
                hms_divider_type = "h";
                time_total = cs.Hours.ToString();
            }

            if (hms_divider_type != "")
            {
                if (cs.MicroSeconds != 0 || cs.NanoSeconds != 0 || cs.MilliSeconds != 0 || cs.Seconds != 0 || cs.Minutes != 0)
                {
                    // The first appended unit uses the decimal separator; from then on the group
                    // separator is used.
                    time_total += hms_divider + cs.Minutes.ToString();
                    hms_divider = nfi_CurrencyGroupSeparator;
                }
            }
            else if (cs.Minutes != 0)
            {
                hms_divider_type = "min";
                time_total = cs.Minutes.ToString();
            }

            if (hms_divider_type != "")
            {
                if (cs.MicroSeconds != 0 || cs.NanoSeconds != 0 || cs.MilliSeconds != 0 || cs.Seconds != 0)
                {
                    // Seconds are always joined with a colon, which does not change the separator
                    // for later units.
                    time_total += String.Format(":{0}", cs.Seconds);
                }
            }
            else if (cs.Seconds != 0)
            {
                hms_divider_type = "s";
                time_total = cs.Seconds.ToString();
            }

            if (hms_divider_type != "")
            {
                if (cs.MicroSeconds != 0 || cs.NanoSeconds != 0 || cs.MilliSeconds != 0)
                {
                    time_total += hms_divider + cs.MilliSeconds.ToString();
                    hms_divider = nfi_CurrencyGroupSeparator;
                }
            }
            else if (cs.MilliSeconds != 0)
            {
                hms_divider_type = "ms";
                time_total = cs.MilliSeconds.ToString();
            }

            if (hms_divider_type != "")
            {
                if (cs.NanoSeconds != 0 || cs.MicroSeconds != 0)
                {
                    time_total += hms_divider + cs.MicroSeconds.ToString();
                    hms_divider = nfi_CurrencyGroupSeparator;
                }
            }
            else if (cs.MicroSeconds != 0)
            {
                hms_divider_type = "µs";
                time_total = cs.MicroSeconds.ToString();
            }

            if (hms_divider_type != "")
            {
                if (cs.NanoSeconds != 0)
                {
                    time_total += hms_divider + cs.NanoSeconds.ToString();
                                hms_divider = nfi_CurrencyGroupSeparator;
                }
            }
            else if (cs.NanoSeconds != 0)
            {
                hms_divider_type = "ns";
                time_total = cs.NanoSeconds.ToString();
            }

            // The unit name is empty when no unit from hours down is nonzero.
            time_total += " " + hms_divider_type;

            string tooltip = String.Format("------ Cursor No: {0} Info: ------\n", m_cursor_number);
            tooltip += String.Format("Total trace time: {0}", time_total); 
            // The tooltip is attached to whichever control raised the mouse move, the button or
            // the label.
            m_toolTip.SetToolTip(sender as Control, tooltip);
        }

        /// <summary>
        ///  eventhandler for mouse_up event, eleminating the mouse button down event
        /// </summary>
        /// <param name="sender">number of the object, which has occured the event</param>
        /// <param name="e"></param>
        /// <returns>nothing</returns>
        private void crs_MouseUp(System.Object sender, MouseEventArgs e)
        {
            // The left or right button ends a drag; other buttons leave the drag state unchanged.
            if (e.Button.ToString() == "Left")
            {
                m_clicked = false;
            }
            if (e.Button.ToString() == "Right")
            {
                m_clicked = false;
            }
        }

        /// <summary>
        /// eventhandler for mouse_down event,   for indikation of remaining mouse down events
        /// </summary>
        /// <param name="sender">number of the object, which has occured the event</param>
        /// <param name="e"></param>
        /// <returns>nothing</returns>
        private void crs_MouseDown(System.Object sender, MouseEventArgs e)
        {
            // The left or right button starts a drag; the grip point comes from the mouse moves
            // over the control before the press.
            if (e.Button.ToString() == "Left")
            {
                m_clicked = true;
            }
            if (e.Button.ToString() == "Right")
            {
                m_clicked = true;
            }
        }
        #endregion

        #region allocation methods
        /// <summary>
        ///  cursor colour
        /// </summary>
        public Color Color
        {
            // Only stored; the controls take this color when LostFocus is set or when
            // CheckCursorActive repaints an active cursor.
            get;
            set;
        }

        /// <summary>
        /// number of the cursor 
        /// </summary>
        public int Number
        {
            get
            {
                return m_cursor_number;
            }

            set
            {
                // The label text follows the new number.
                m_cursor_number = value;
                m_cursor_lbl.Text = m_cursor_number.ToString();
            }
        }

        /// <summary>
        ///  property if the cursor can be also moved out of the view field
        /// </summary>
        public bool Moveable
        {
            get;
            set;
        }

        /// <summary>
        ///  cursor lost focus 
        /// </summary>
        public bool LostFocus
        {
            // Setting either value repaints the line, button and label with the current Color,
            // which is how CursorActive and CursorInactive make a color change visible.
            get 
            {
                return m_timeviewer_lost_focus;
            }

            set
            {
                m_timeviewer_lost_focus = value;
                m_cursor_pic.BackColor = this.Color;
                m_cursor_lbl.BackColor = this.Color;
                m_cursor_btn.BackColor = this.Color;
            }
        }
        /// <summary>
        ///  heigth of the cursor
        /// </summary>
        public int Height
        {
            // Only stored; the line is resized when ChangeHeight runs.
            get;
            set;
        }

        /// <summary>
        ///  height of the cursor bottom label
        /// </summary>
        public int CursorBottomLabelHeight
        {
            get
            {
                return m_cursor_lbl.Height;
            }
        }

        /// <summary>
        ///  height of the cursor top label
        /// </summary>
        public int CursorTopLabelHeight
        {
            get
            {
                return m_cursor_btn.Height;
            }
        }



        /// <summary>
        ///  timestamp value of cursor
        /// </summary>
        public UInt64 CurrentAbsoluteTS
        {
            get
            {
                return m_cursor_timestamp;
            }

            // An equal value is ignored; a new one makes the cursor recompute where its line
            // belongs, parking it at an edge if the time is outside the view.
            set
            {
                // lock unnecessary operating  
                if (m_cursor_timestamp == value)
                {
                    return;
                }

                m_cursor_timestamp = value;

                // recalc the cursor position
                CalcNewCursorPosition();
            }
        }

        public UInt64 FirstTracedTimestamp
        {
            get { return m_first_traced_ts; }
            // Unlike StartTimestamp, a change here does not move the line.
            set 
            {
                // lock unnecessary operating  
                if (m_first_traced_ts == value)
                {
                    return;
                }
                 m_first_traced_ts = value;
            }
        }

        public UInt64 LastTracedTimestamp
        {
            get;
            set;
        }


        public UInt64 StartTimestamp
        {
            get { return m_start_ts; }
            // A new view start moves the line so the stored timestamp stays under it, or parks it
            // at an edge.
            set 
            {
                // lock unnecessary operating  
                if (m_start_ts == value)
                {
                    return;
                }
                m_start_ts = value;

                // recalc the cursor position
                CalcNewCursorPosition();
            }
        }

        /// <summary>
        /// DO NOT USE => use UpdateCursorRange
        /// x_start_coord coordinate of the timeviewer scrool window
        /// </summary>
        public int XStartCoord
        {
            get {
                return m_x_start_coord;
            }

            // The static field is shared, so this changes the range for all cursors, but only this
            // cursor is rechecked.
            set
            {
                m_x_start_coord = value;

                // test cursor position is in the given range
                CheckRange();
            }
        }

        /// <summary>
        /// DO NOT USE => use UpdateCursorRange
        /// x_end_coord coordinate of the timeviewer scrool window
        /// </summary>
        public int XEndCoord
        {
            get
            {
                return m_x_end_coord;
            }

            set
            {
                m_x_end_coord = value;

                // test cursor position is in the given range
                CheckRange();
            }
        }

        /// <summary>
        /// y_position cursor position
        /// </summary>
        public int YPosition
        {
            get
            {
                return m_y_coord;
            }

            // Static and shared; nothing moves until ChangeHeight runs.
            set
            {
                m_y_coord = value;
               
            }
        }

        /// <summary>
        /// return the current cursor timestamp (without first traced timestamp)
        /// </summary>
        public UInt64 CurrentRelativeTS
        {
            // Converts the line's pixel offset from the range start into a timestamp relative to
            // the view start, independent of the stored absolute timestamp.
            get
            {
                return m_convertor.Coord2TimeStamp(m_cursor_pic.Left - m_x_start_coord) ;
            }
        }

        public int CurrentRelativePosition
        {
            get
            {
                return (m_cursor_pic.Left - m_x_start_coord);
            }
        }

        public int NewModeTimeIntervall
        {
            get;
            set;
        }

        public bool Tooltip
        {
            get;
            set;
        }
        #endregion

        #region public functions
        /// <summary>
        /// Recomputes the button text at the unchanged pixel position; the returned timestamp is
        /// discarded and the stored timestamp is not updated.
        /// </summary>
        public void ZoomChanged()
        {
             CalcTimeStamp();
        }
        /// <summary>
        /// Places the line at x_coord and centers the button and label on it without clamping;
        /// callers check the range. CheckCursorActive then sets the button text, and Update makes
        /// the form repaint at once, which keeps a drag visible.
        /// </summary>
        public void MoveCursor(int x_coord)
        {
            m_cursor_pic.Left = x_coord;
            m_cursor_lbl.Left = x_coord - (m_cursor_lbl.Width / 2);
            m_cursor_btn.Left = x_coord - (m_cursor_btn.Width / 2);
            
            CheckCursorActive();

            m_win_control.Update();
         }

        #endregion

        #region private method

        /// <summary>
        ///  check the cursor position: is it in the right range of the timeviewer scrool window, if not, set the cursor_incative because we can't give it a rightful timestamp  
        /// </summary>
        /// <returns>nothing</returns>
        private void CheckCursorActive()
        {
            // A parked cursor shows < when it sits on the left edge and > otherwise, indicating
            // which side of the view its timestamp lies beyond.
            if (m_cursor_inactive)
            {   
                // different reason for cursor inactive varianten so we have to decide whit picture to be set
                if (m_cursor_pic.Location.X == m_x_start_coord)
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
                // An active cursor is repainted in its color, and its button gets the time for its
                // position.
                m_cursor_pic.BackColor = this.Color;
                m_cursor_lbl.BackColor = this.Color;
                m_cursor_btn.BackColor = this.Color;

                CalcTimeStamp();
            }
        }

        /// <summary>
        /// Inverts the conversion made while dragging: the stored timestamp plus the first traced
        /// timestamp gives an absolute time, and its distance from the view start is converted to
        /// pixels. With start 5000, first traced 1000 and stored 4200, the distance is 200
        /// timestamp units.
        /// </summary>
        private void CalcNewCursorPosition()
        {
            BigInteger scale_cursor = new BigInteger();
            UInt64     long_pos_cursor;

            // diese UInt64 variable sollte nicht überlaufen 4 Tage o.k. 5 Tage gehen ich übrig aber eigentlich nicht
            // with given starttimestamp, we can calculate the new cursor position
            long_pos_cursor = m_cursor_timestamp + m_first_traced_ts;

            // Times before the view start park the cursor on the left edge. The flag is set before
            // MoveCursor because MoveCursor's check reads it to choose the < or > text.
            if (long_pos_cursor < m_start_ts)
            {
                m_cursor_inactive = true;
                MoveCursor(m_x_start_coord);
                return;
            }

            scale_cursor = m_convertor.TimeStamp2Coord(long_pos_cursor - m_start_ts);

            // With a range of 100 to 900, a converted offset of 850 gives 950, past the end, so
            // the line parks at 900 showing >; an offset of 300 places it at 400.
            if (scale_cursor.IntValue() + m_x_start_coord > m_x_end_coord)
            {
                m_cursor_inactive = true;
                MoveCursor(m_x_end_coord);
                return;
            }
            else if (scale_cursor.IntValue() < 0)
            {
                m_cursor_inactive = true;
                MoveCursor(m_x_start_coord);
                return;
            }
            else
            {
                // In range, the flag is cleared so that MoveCursor writes the time text.
                m_cursor_inactive = false;
                MoveCursor(scale_cursor.IntValue() + m_x_start_coord); 
            }
        }

        /// <summary>
        /// test current cursor position in the given range of the timeviewer, if not, set inactive
        /// </summary>
        /// <returns>nothing</returns>
        private void CheckRange()
        {
            // A line left outside the new range is parked on the edge it crossed; otherwise its
            // position is recomputed from the stored timestamp and its state applied again.
            if (m_cursor_pic.Location.X < m_x_start_coord)
            {
                m_cursor_inactive = true;
                MoveCursor(m_x_start_coord);
            }
            else if (m_cursor_pic.Location.X > m_x_end_coord)
            {
                m_cursor_inactive = true;
                MoveCursor(m_x_end_coord);
            }
            else
            {
                CalcNewCursorPosition();
                CheckCursorActive();
            }
        }

        /// <summary>
        /// calculate the cursor timestamp from cursor position and 
        /// </summary>
        /// <returns>timestamp value</returns>
        private UInt64 CalcTimeStamp()
        {
            // Chooses a display unit from how much time NewModeTimeIntervall pixels cover at the
            // current zoom. It then writes the time at the line's pixel position, in that unit, to
            // the button and returns that relative timestamp.
            BigInteger scale_count  = new BigInteger((long)(m_x_end_coord - m_x_start_coord));

            UInt64     long_pos_cursor;
            UInt64     long_differ_ts_ts;
            UInt64     pixel_per_timeintervall;

            string sec_ns = "";
            string hms_divider = "";
            string nfi_CurrencyDecimalSeparator = System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            string nfi_CurrencyGroupSeparator = System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

            if (m_cursor_pic.Left - m_x_start_coord > 0)
            {
                // Integer ratio of range width to the line's offset: width 800 and offset 200 give
                // 4; at the left edge or beyond it the ratio is 0.
                pixel_per_timeintervall = (UInt64)(m_x_end_coord - m_x_start_coord) / (UInt64)(m_cursor_pic.Left - m_x_start_coord);
            }
            else
            {
                pixel_per_timeintervall = 0; 
            }

            // Time span covered by the whole visible width.
            long_differ_ts_ts = m_convertor.Coord2TimeStamp(scale_count);

            // Time per pixel, used below to scale pixel counts to time.
            double min_intervall = CalcMinTimeIntervall(pixel_per_timeintervall, long_differ_ts_ts);
            double current_time_intervall = (m_cursor_pic.Left - m_x_start_coord) * min_intervall;
            double new_style_time_intervall = NewModeTimeIntervall * min_intervall;

            string check_intervall = "s";


            // If the line's own offset amounts to at least one whole unit, the choice among s,
            // min, h and d depends on the time that NewModeTimeIntervall pixels cover; under 59
            // keeps seconds.
            if ((uint) current_time_intervall > 0)
            {
                if ((uint) new_style_time_intervall < 59)
                {
                    check_intervall = "s";
                   
                }
                else if ((uint) (new_style_time_intervall / 60) < 59)
                {
                    check_intervall = "min";
                }
                else if ((uint)(new_style_time_intervall / 3600) < 24)
                {
                    check_intervall = "h";
                }
                else
                {
                    check_intervall = "d";
                }
            }
            else
            {               
                // Otherwise the first scale at which those pixels reach a whole count picks ms,
                // µs, ns or ps, and if none does the unit stays s. Example: 0.00125 per pixel
                // gives 0.0625 for 50 pixels, or 62 after multiplying by 1000, so ms.
                if ((uint) (new_style_time_intervall * 1000) > 0)
                {
                    check_intervall = "ms";
                }
                else if ((uint) (new_style_time_intervall * 1000000) > 0)
                {
                    check_intervall = "µs";
                }
                else if ((uint) (new_style_time_intervall * 1000000000) > 0)
                {
                    check_intervall = "ns";
                }
                else if ((uint)(new_style_time_intervall * 1000000000000) > 0)
                {
                    check_intervall = "ps";
                }
            }

            // The time at the line, relative to the view start, is split into units by
            // ParsedTimestamp to build the text.
            long_pos_cursor = m_convertor.Coord2TimeStamp(m_cursor_pic.Left - m_x_start_coord);

            ParsedTimestamp cs = new ParsedTimestamp(long_pos_cursor, m_hw_timebase);

            // Each case folds the next larger unit into the chosen one and appends the next
            // smaller unit after the decimal separator when it is nonzero; fractions below seconds
            // are padded to three digits, so 1 s and 5 ms in the s case read 1.005 s with a period
            // separator.
            switch (check_intervall)
            {
                case "d" :            
                        sec_ns = cs.Days.ToString();

                        if (cs.Hours > 0)
                        {
                            sec_ns += nfi_CurrencyDecimalSeparator + cs.Hours;
                            hms_divider = nfi_CurrencyGroupSeparator;
                        }
                        break;

                case "h":
                        sec_ns = (cs.Days * 24 + cs.Hours).ToString();

                        if (cs.Minutes > 0)
                        {
                            sec_ns += nfi_CurrencyDecimalSeparator + cs.Minutes;
                            hms_divider = nfi_CurrencyGroupSeparator;
                        }
                        break;

                case "min":
                        sec_ns = (cs.Hours * 60 + cs.Minutes).ToString();

                        if (cs.Seconds > 0)
                        {
                            sec_ns += nfi_CurrencyDecimalSeparator + cs.Seconds;
                            hms_divider = nfi_CurrencyGroupSeparator;
                        }
                        break;

                case "s":
                        sec_ns = (cs.Minutes * 60 + cs.Seconds).ToString();

                        if (cs.MilliSeconds > 0)
                        {
                            sec_ns += nfi_CurrencyDecimalSeparator + cs.MilliSeconds.ToString().PadLeft(3, '0');
                            hms_divider = nfi_CurrencyGroupSeparator;
                        }
                        break;
                 
                case "ms":
                        sec_ns = (cs.Seconds * 1000 + cs.MilliSeconds).ToString();

                        if (cs.MicroSeconds > 0)
                        {
                            sec_ns += nfi_CurrencyDecimalSeparator + cs.MicroSeconds.ToString().PadLeft(3, '0');
                            hms_divider = nfi_CurrencyGroupSeparator;
                        }

                        break;

                case "µs" :
                       sec_ns = (cs.MilliSeconds * 1000 + cs.MicroSeconds).ToString();

                        if (cs.NanoSeconds > 0)
                        {
                           sec_ns += nfi_CurrencyDecimalSeparator + cs.NanoSeconds.ToString().PadLeft(3, '0');
                        }
                    break;

                // Microseconds and nanoseconds are combined; zero leaves the text empty.
                case "ns" :
                            UInt32 ms_sec_ns =  cs.MicroSeconds * 1000 + cs.NanoSeconds;
                            if (ms_sec_ns != 0)
                            {
                                sec_ns = ms_sec_ns.ToString().PadLeft(3, '0') ;
                            }
                    break;

                // No text is built for picoseconds, so the button shows 0 s.
                case "ps":
                    break;
             }

           // A parked cursor keeps its < or > text.
           if (!m_cursor_inactive)
           {
               if (sec_ns == "")
               {
                   m_cursor_btn.Text = "0 s";
               }
               else
               {
                   m_cursor_btn.Text = sec_ns +" "+ check_intervall ;
               }
           }
           // The returned value is relative to the view start; crs_MouseMove adds the offsets to
           // make it absolute.
           return long_pos_cursor;
        }
          
        /// <summary>
        /// calculate the minimum measurable interval, the  the actual timeviewer width range is uinteresting
        /// </summary>
        /// <param name="scale_count">actual timeviewer-screen pixel widh</param>
        /// <param name="differ_ts">Timestamp of the actual timeviewer range</param>
        /// <returns></returns>
        private double CalcMinTimeIntervall(UInt64 scale_count, UInt64 differ_ts)
        {
            // Takes the larger of the two inputs as a timestamp span, divides it by the hardware
            // timebase, converts it to pixels with TimeStamp2Coord, and returns time per pixel.
            // Example: span 1,000,000 with timebase 1,000,000 gives 1.0; if that span maps to 800
            // pixels, the result is 0.00125.
            BigInteger long_pixel_ts = new BigInteger();
            double min_unit_value = 1.0;
            double pixel_ts_res = 1.0;

            if (differ_ts < scale_count)
            {
                pixel_ts_res = (double)((double)scale_count / m_hw_timebase);
                long_pixel_ts = m_convertor.TimeStamp2Coord(scale_count);
            }
            else
            {
                pixel_ts_res = (double)((double)differ_ts / m_hw_timebase);
                long_pixel_ts = m_convertor.TimeStamp2Coord(differ_ts);
            }

            // A span that converts to no pixels yields 0, which makes every interval derived from
            // it 0 and leaves the unit at s.
            if (long_pixel_ts.LongValue() > 0)
            {
                min_unit_value = (double)((double)pixel_ts_res / (double)long_pixel_ts.LongValue());
            }
            else
            {
                min_unit_value = 0.0;
            }
            return min_unit_value;
        }
        #endregion
    }

      
}

/*
 * Shows a list of MatrixLine rows as a picture: a MatrixScreen draws into a fresh bitmap that the
 * picture box displays, and the control sets up the scroll bars and zoom buttons around it.
 * Callers fill DataLines and call Draw or ClearMatrix. These build m_matrix_lines (caption row
 * first, then the data rows) and mark an update as pending. The timer tick then runs
 * UpdateMatrixStatus, which reloads the screen, sets the status line, redraws and, when asked,
 * exports the text to a file. User actions go through UpdateMatrix, which redraws at once unless
 * UpdateInProgress is set, in which case it hands the work to the timer. m_enable_update_events is
 * cleared while code moves the scroll bars, so their handlers return early instead of running
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace brabevex.I2cStudio
{
    public partial class MatrixControl : UserControl
    {
        /// <summary>
        /// Used both as a tick count and as a pixel size. As a count, it is the number of timer
        /// ticks in the throttle and clear delays; with the Timer's default 100 ms interval, 10
        /// ticks are about one second. As a size, it is the side of the top-left corner square that
        /// a right click uses to turn on zoom-selected mode.
        /// </summary>
        private const int TICS_START = 10;
        /// <summary>
        /// Cleared while scroll bar values are set from code and during a redraw, so the scroll and
        /// mouse handlers return at once instead of starting a second update.
        /// </summary>
        bool m_enable_update_events = true;
        #region Events
        /// <summary>
        /// Raised through OnVScrolling after the first displayed line changes, by the scroll bar or
        /// by the first and last buttons.
        /// </summary>
        public event EventHandler ScrollingVChanged;
        /// <summary>
        /// Raised through OnHScrolling after the time scroll bar moves and the start byte has been
        /// computed again.
        /// </summary>
        public event EventHandler ScrollingHChanged;
        /// <summary>
        /// Raised through OnSelectionChanged only when a left click makes the screen report a new
        /// current line.
        /// </summary>
        public event EventHandler SelectionChanged;

        #endregion Events
        #region Attributes
        /// <summary>
        /// Re-entry guard for DrawMatrixUpdateScrollbar: set on entry and reset in its finally
        /// block, so a nested call made during a redraw does nothing.
        /// </summary>
        private bool m_update_client;
        
        private bool m_enable_move_cursor;
        private bool m_enable_zoom_selected;
        /// <summary>
        /// Throttle counter for pending updates. The timer counts it down to 0, and it is reloaded
        /// with TICS_START after each redraw that has data lines.
        /// </summary>
        private int m_update_tics;
        /// <summary>
        /// Countdown for the clear-pending state. ClearMatrix loads TICS_START, and the tick
        /// redraws when the counter reaches 1.
        /// </summary>
        private int m_update_text_tics;

        private MatrixScreen m_matrix;
        private Graphics m_graph;
        private Bitmap m_image;
        /// <summary>
        /// The caller's list, held by reference. ClearMatrix empties this same list, so the
        /// caller's list is emptied too.
        /// </summary>
        private List<MatrixLine> m_data_lines;
        /// <summary>
        /// The list actually loaded into the screen: the caption row followed by the data rows. It
        /// is rebuilt only by CopyMatrixLines, so rows added to m_data_lines do not show until
        /// Draw(true) or ClearMatrix runs.
        /// </summary>
        private List<MatrixLine> m_matrix_lines;
        /// <summary>
        /// State read and advanced by m_update_timer_Tick; see UpdateStatus for the order of
        /// states.
        /// </summary>
        private UpdateStatus m_update_status;

        public enum MatrixDisplayType { EMPTY, TEST_SIGNALS, TEST_RESULTS };
        private MatrixDisplayType m_matrix_type;

        /// <summary>
        /// Captions and texts are paired by index in GetStatusLineText, and only the shorter length
        /// of the two is used.
        /// </summary>
        private string[] m_status_line_caption_list;
        private string[] m_status_line_text_list;
        
        /// <summary>
        /// While true, every reload in UpdateMatrixStatus asks the screen to reset its maximum
        /// value. It is set by InitMaxValue, ClearMatrix and the zoom reset button, and only the
        /// constructor clears it.
        /// </summary>
        private bool m_init_max_value;
    
        /// <summary>
        /// One-shot request. It is read and cleared by the next UpdateMatrixStatus, so nothing is
        /// written until a Draw or ClearMatrix makes the timer reload.
        /// </summary>
        private bool m_export_data;

        /// <summary>
        /// Pending caption set through CaptionLine. InitCaptionLine copies it into m_caption_line
        /// and then sets it back to null.
        /// </summary>
        public MatrixLine m_caption_line_new;
        /// <summary>
        /// Caption row that CopyMatrixLines puts first. The constructor and InitCaptionLine both
        /// assign a new line, so it is never null here.
        /// </summary>
        public MatrixLine m_caption_line;

        /// <summary>
        /// Order of states: Draw and UpdateMatrix set UPDATE_MATRIX_PENDING, and ClearMatrix sets
        /// UPDATE_CLEAR_MATRIX_PENDING. The timer moves a due request to UPDATE_MATRIX_IN_PROGRESS
        /// for the length of the reload, and every tick that ends in progress falls back to
        /// UP_TO_DATE.
        /// </summary>
        private enum UpdateStatus
        {
            UP_TO_DATE,
            UPDATE_CLEAR_MATRIX_PENDING,
            UPDATE_MATRIX_PENDING,
            UPDATE_MATRIX_IN_PROGRESS
        }
        #endregion Attributes

        #region Accessors

        /// <summary>
        /// Gets and sets the option to show address in decimal notation
        /// </summary>
        public bool AddressDecimal
        {
            get { return m_matrix.AddressDecimal; }
            set { m_matrix.AddressDecimal = value; }
        }
        /// <summary>
        /// Gets and sets the option to show 8 bit address
        /// </summary>
        public bool Address8Bit
        {
            get { return m_matrix.Address8Bit; }
            set { m_matrix.Address8Bit = value; }
        }
        /// <summary>
        /// Gets and sets the index of the current line on the matrix screen
        /// </summary>
        public int CurrentLineIndex
        {
            get { return m_matrix.CurrentLineIndex; }
            set { m_matrix.CurrentLineIndex = value; }
        }
        /// <summary>
        /// Gets and sets the index of the current column on the matrix screen
        /// </summary>
        public int CurrentColumnIndex
        {
            get { return m_matrix.CurrentColumnIndex; }
            set { m_matrix.CurrentColumnIndex = value; }
        }
        /// <summary>
        /// Get the index of the first displayed line on the matrix screen
        /// </summary>
        public int FirstDisplayLine
        {
            // -1, set by the constructor, lets UpdateMatrixStatus keep the screen's own first
            // line. Any value of 0 or more overrides the screen's first line on each reload.
            get;
            set;
        }
        /// <summary>
        /// Gets and sets the reference to the Matrix object 
        /// </summary>
        public MatrixScreen Screen
        {
            // Replaces the renderer used by every forwarding property. UpdateMatrixStatus sets
            // HasStatusLine on whichever screen is current.
            get { return m_matrix; }
            set { m_matrix = value; }
        }
        /// <summary>
        /// Gets the last updated caption line 
        /// </summary>
        public MatrixLine CaptionLine
        {
            // Returns the pending caption if one is waiting, otherwise the caption in use, so a
            // reader sees a new caption before Draw(true) takes it over.
            get 
            { 
                MatrixLine l = m_caption_line_new;
                if (l == null)
                    l = m_caption_line; 
                return l;
            }
            // Only stores the line as pending; it takes effect when Draw(true) calls
            // InitCaptionLine.
            set { m_caption_line_new = value; }
        }
        public MatrixLine DataLineTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets if the screen update is in progress 
        /// </summary>
        public bool UpdateInProgress
        {
            // While true, UpdateMatrix only queues redraws for the timer, and UpdateMatrixStatus
            // draws with ALL_INPROGRESS instead of SCROLL_UPDATE.
            get;
            set;
        }
        /// <summary>
        /// Gets and sets the enable move cursor
        /// </summary>
        public bool EnableMoveCursor
        {
            get { return m_enable_move_cursor; }
            set {
                // Stored before InitControls runs, because InitControls reads this field to set
                // the zoom-selected button's visibility.
                m_enable_move_cursor = value;
                InitControls();
            }
        }
        /// <summary>
        /// Gets and sets the enable zoom selected time interval
        /// </summary>
        public bool EnableZoomSelected
        {
            get { return m_enable_zoom_selected; }
            set {
                // This flag decides whether left, middle and right clicks move the time-scale
                // markers in m_pic_matrix_MouseClick.
                m_enable_zoom_selected = value;
                InitControls();
                }
        }
        /// <summary>
        /// Gets and sets the enable status line 
        /// </summary>
        public bool EnableStatusLine
        {
            // When false, GetStatusLineText returns an empty string. A Ctrl+double-click on the
            // picture toggles it.
            get;
            set;
        }
        /// <summary>
        /// Gets and sets the list of MatrixLine objects passed to the MatrixControl control
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MatrixLine> DataLines
        {
            get { return m_data_lines; }
            set { m_data_lines = value; }
        }
        /// <summary>
        /// Gets and sets the Scroll Last Line flag
        /// </summary>
        public bool ScrollLastLine
        {
            // While true, each redraw pushes the vertical scroll bar to its maximum. The move-last
            // button sets it, and a manual scroll, the move-first button or a line click clears
            // it.
            get;
            set;
        }

        /// <summary>
        /// Get the type of the MATRIX display
        /// </summary>
        public MatrixDisplayType MatrixType
        {
            get { return m_matrix_type; }
            set
            {
                m_matrix_type = value;
                // Only TEST_RESULTS changes the buttons here: it hides the zoom buttons and the
                // time scroll bar. Every type also sets the screen colors later, in
                // InitCaptionLine.
                switch (m_matrix_type)
                {
                    case MatrixDisplayType.TEST_RESULTS:
                        m_btn_zoom_selected.Visible = false;
                        m_btn_zoom_in.Visible = false;
                        m_btn_zoom_out.Visible = false;
                        m_btn_zoom_reset.Visible = false;
                        m_hsb_matrix_time.Visible = false;
                        break;
                }
            }
        }
		/// <summary>
		/// Get or set test progress index
		/// </summary>
		public  virtual double CreateProgress
		{
			get;
			set;
		}
        /// <summary>
        /// Get or set StatusNumberPass index
        /// </summary>
        public virtual int StatusNumberPass
        {
            get;
            set;
        }
		/// <summary>
        /// Get or set StatusNumberFail index
		/// </summary>
        public virtual int StatusNumberFail
		{
			get;
			set;
		}


        /// <summary>
        /// This flag indicates that the highlighted byte index should be shown
        /// </summary>
        public Boolean ShowMarkedByte
        {
            // Read on each left click. When true, the clicked line marks the signal range of
            // MarkedByteIndex; when false, the marked range is set to -1.
            get;
            set;
        }
        /// <summary>
        /// Get or set the index of the highlighted byte in the matrix signals
        /// </summary>
        public int MarkedByteIndex
        {
            get { return m_matrix.MarkedByteIndex; }
            set { m_matrix.MarkedByteIndex = value; }
        }
        /// <summary>
        /// Gets the graphic properties of the matrix signals 
        /// </summary>
        public CellValueSignals GraphicProperties
        {
            get { return m_matrix.GraphicProperties; }
        }

        #endregion Accessors

        #region CTOR and DTOR

        /// <summary>
        /// Constructor
        /// </summary>
        public MatrixControl()
        {
            // Must run first, because InitControls below sets the visibility of a button that it
            // creates.
            InitializeComponent();
            
            m_matrix = new MatrixScreen();
            // UpdateMatrixStatus sets this again on every reload, together with the status cell
            // properties.
            m_matrix.HasStatusLine = true;
            m_data_lines = new List<MatrixLine>();
            m_matrix_lines = new List<MatrixLine>();
            m_update_status = UpdateStatus.UP_TO_DATE;
            
            // Runs while m_enable_move_cursor still holds its default false, so the zoom-selected
            // button starts hidden.
            InitControls();
            
            m_update_tics = 0;
            m_update_text_tics = 0;
            m_matrix_type = MatrixDisplayType.EMPTY;
            // -1 tells UpdateMatrixStatus not to override the screen's first display line.
            FirstDisplayLine = -1;
            UpdateInProgress = false;
            
            m_init_max_value = false;
            m_export_data = false;
            
            m_status_line_caption_list = null;
            m_status_line_text_list = null;
            EnableStatusLine = false;
            
            // Starts with an empty caption row, so CopyMatrixLines always has a row to put at
            // index 0.
            m_caption_line = new MatrixLine(); ;
        }

        #endregion CTOR and DTOR

        #region Public Methods
        /// <summary>
        /// Set the status line caption
        /// </summary>
        /// <param name="caption_list"></param>
        public void SetStatusLineCaption(String[] caption_list)
        {
            // A non-empty array is copied, so later edits by the caller do not change the
            // captions. A null or empty array is stored as it is.
            m_status_line_caption_list = caption_list;
            if (m_status_line_caption_list != null)
            {
                int max_index = caption_list.Length-1;
                if (max_index >= 0)
                {
                    m_status_line_caption_list = new String[max_index + 1];
                    for (int i = 0; i <= max_index; i++)
                    {
                        m_status_line_caption_list[i] = caption_list[i];
                    }
                }
            }
        }
        /// <summary>
        /// Set the status line text
        /// </summary>
        /// <param name="text_list"></param>
        public void SetStatusLineText(String[] text_list)
        {
            // When captions exist, the texts are cut to the caption count. For example, 3 captions
            // and 5 texts keep only the first 3 texts. If the captions are null, the caller's
            // array is stored without a copy and is not cut, so set the captions first.
            m_status_line_text_list = text_list;
            if (m_status_line_caption_list != null && m_status_line_text_list != null)
            {
                int max_index = Math.Min(text_list.Length-1, m_status_line_caption_list.Length-1);
                if (max_index >= 0)
                {
                    m_status_line_text_list = new String[max_index + 1];
                    for (int i = 0; i <= max_index; i++)
                    {
                        m_status_line_text_list[i] = text_list[i];
                    }
                }
            }
        }
        /// <summary>
        /// Show the specified text in the top middle or on the left of the graphic control
        /// </summary>
        /// <param name="progress_text"></param>
        /// <param name="location"></param>
        public void ShowStatusText(String progress_text, int location)
        { 
         // Draws straight onto the current bitmap through m_graph and does not invalidate the
         // picture box. The next redraw makes a new bitmap, which removes the text.
         Brush red_brush = new SolidBrush(Color.Red);
         Brush text_brush = new SolidBrush(this.ForeColor);
         Brush back_brush = new SolidBrush(this.BackColor);
         Pen pen = new Pen(this.ForeColor);
         Point text_position = new Point(0, 0);
         // The text is measured only after a first redraw has created m_graph; before that,
         // nothing is drawn.
         SizeF size = (m_graph != null) ? m_graph.MeasureString(progress_text, this.Font) : SizeF.Empty;
         Rectangle r;
         r = new Rectangle(0, 0, 0, 0);

         if (m_graph != null)
         {
             // Location 1 fills a red box twice the text width at (0,100). Location 0 centers a
             // box in the background color along the top edge. Any other value leaves r empty, and
             // the text is drawn at (0,0).
             if (location == 1)
             {
                 text_position = new System.Drawing.Point(0, 100);
                 r = new Rectangle(text_position, new Size((int)size.Width*2, (int)size.Height));

                 m_graph.FillRectangle(red_brush, r);
             }
             else if (location == 0) //If you want top midle
             {
                 // Centering example: for a picture 540 pixels wide and text 100 pixels wide, x =
                 // 270 - 50 = 220.
                 text_position = new Point((int)(m_pic_matrix.Width / 2 - size.Width / 2.0), 0); ;
                 r = new Rectangle(text_position, new Size((int)size.Width, (int)size.Height));

                 m_graph.FillRectangle(back_brush, r);
             }
             // The outline and the text are drawn in ForeColor on top of the filled box.
             m_graph.DrawRectangle(pen, r);
             m_graph.DrawString(progress_text, this.Font, text_brush, text_position);
         }                
        }
        /// <summary>
        /// Sets maximum value init flag
        /// </summary>
        public void InitMaxValue()
        {
            // Takes effect only at the next timer reload in UpdateMatrixStatus, and from then on
            // stays set on every reload.
            m_init_max_value = true;
        }
        /// <summary>
        /// Draw the current data. 
        /// Used when the matrix control content should be shown as static, i.e. from tester's thread.
        /// Not thread-safe 
        /// </summary>
        /// <param name="copy_matrix_lines">Use true for static display only. </param>
        /// <returns></returns>
        public bool Draw(bool copy_matrix_lines)
        {
            // With true, any pending caption is taken over and the row list is rebuilt from
            // m_data_lines. With false, the previous list is drawn again, and rows added since the
            // last rebuild do not appear.
            if (copy_matrix_lines == true)
            {
                InitCaptionLine();
                m_matrix_lines = CopyMatrixLines(m_caption_line, m_data_lines);
                
            }
            // Each Draw starts the signal display again at byte 0.
            m_matrix.StartByteIndex = 0;
            // While a reload is running, the request is not queued: the status stays in progress,
            // and the end of the tick sets it to up to date.
            if (m_update_status != UpdateStatus.UPDATE_MATRIX_IN_PROGRESS)
            {
                m_update_status = UpdateStatus.UPDATE_MATRIX_PENDING;
            }
            return true;
        }
        /// <summary>
        /// Clear the matrix 
        /// </summary>
        /// <returns></returns>
        public bool ClearMatrix()
        {
            // Empties the caller's list in place. The rebuilt row list then holds only the caption
            // row.
            m_data_lines.Clear();
            m_matrix_lines = CopyMatrixLines(m_caption_line, m_data_lines);
            // The tick decrements before it checks, so 10 becomes 9 on the first tick and the
            // clear redraws on the ninth tick, when the counter reaches 1. Another call restarts
            // the countdown.
            m_update_text_tics = TICS_START;
            // Also makes every later reload reset the maximum value, because the flag stays set.
            m_init_max_value = true;
            m_update_status = UpdateStatus.UPDATE_CLEAR_MATRIX_PENDING;
            return true;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Starts data export to file
        /// </summary>
        public void Export()
        {
            // Only raises the flag. The file is written during the next timer reload, so a Draw or
            // ClearMatrix is still needed to trigger it.
            m_export_data = true;
        }
        /// <summary>
        /// Zoom out button click event. Scales the signal x 2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_zoom_out_Click(Object sender, EventArgs e)
        {
            // 2.0 raises the value scale index by one in ZoomSignals.
            ZoomSignals(2.0);
        }
        /// <summary>
        /// Zoom in button click event. Scales the signal x1/2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_zoom_in_Click(Object sender, EventArgs e)
        {
            // 0.5 lowers the value scale index by one in ZoomSignals, since any factor below 1
            // counts as a zoom in.
            ZoomSignals(0.5);
        }
        /// <summary>
        /// Zoom reset button click event. Resets the value scale and the time scroll bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_zoom_reset_Click(Object sender, EventArgs e)
        {
            // Sets the persistent flag for later reloads and resets the screen at once, so this
            // redraw already uses the reset scale.
            m_init_max_value = true;
            Screen.InitMaxValue();
            UpdateMatrix(MatrixScreen.UpdateScreenFunction.SCROLL_UPDATE);
            // Set after the redraw, which had loaded Maximum from the screen's count. The next
            // redraw loads that count again.
            m_hsb_matrix_time.Minimum = 0;
            m_hsb_matrix_time.Maximum = 1;
            m_hsb_matrix_time.Value = 0;
        }
        /// <summary>
        /// Zoom selected time interval
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_zoom_selected_Click(Object sender, EventArgs e)
        {
        }
        private void m_vsb_matrix_message_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged also fires when code sets Value, so this guard keeps the redraw code
            // from repeating those changes.
            if (m_enable_update_events == false)
            {
                return;
            }
            // A manual scroll leaves last-line mode. The scroll bar value becomes the index of the
            // first displayed line.
            ScrollLastLine = false;
            m_matrix.FirstDisplayLine = m_vsb_matrix_message.Value;
            UpdateMatrix(MatrixScreen.UpdateScreenFunction.SCROLL_UPDATE);
            OnVScrolling();
        }
        private void m_hsb_matrix_time_Scroll(object sender, ScrollEventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }
            
            // The screen is given the new position first, and only then is the start byte computed
            // from the time-scale window in GraphicProperties.
            int value = m_hsb_matrix_time.Value;
            m_matrix.SetTimeScrollBarPosition(value);
            int byte_index = GetFirstByteIndexGraphic();
            m_matrix.StartByteIndex = byte_index;
            UpdateMatrix(MatrixScreen.UpdateScreenFunction.UPDATE);
            OnHScrolling();
        }
        /// <summary>
        /// Compute the index of the first graphic signal to be displayed
        /// </summary>
        /// <returns></returns>
        public int GetFirstByteIndexGraphic()
        {
            // Walks the values of the last cell of the last row and adds up their signal lengths.
            // max_byte_index is the first value whose end reaches StartTimeScaleIndex, and
            // min_byte_index is the last value that starts at or before EndTimeScaleIndex. For
            // lengths 8, 8, 8 with a window from 10 to 20: value 1 ends at 16 (at least 10), so
            // both become 1; value 2 starts at 16 (at most 20), so min becomes 2. Clamping 0 into
            // that range returns 1. With no rows, no cells or no match, the result is 0.
            MatrixCell cell = null;
            int byte_index = 0;
            int max_byte_index = -1;
            int min_byte_index = -1;
            int max_line = m_matrix_lines.Count - 1;
            if (max_line >= 0)
            {
                int last = m_matrix_lines[max_line].GetMaxCell();
                if (last >= 0)
                {
                    cell = m_matrix_lines[max_line].GetCell(last);
                    int count = cell.GetNumberValues() - 1;
                    int index = 0;
                    for (int i = 0; i <= count; i++)
                    {
                        // Each value is cast to CellValueSignals, so the last column must hold
                        // signal values, or the cast throws.
                        int signal_length = ((CellValueSignals)cell.GetValue(i)).GetSignalsLength(-1);
                        if (max_byte_index == -1 && index + signal_length >= GraphicProperties.StartTimeScaleIndex)
                        {
                            max_byte_index = i;
                        }
                        if (index <= GraphicProperties.EndTimeScaleIndex && max_byte_index != -1)
                        {
                            min_byte_index = i;
                        }
                        index += signal_length;
                    }
                }
            }
            if (max_byte_index != -1 && min_byte_index != -1)
            {
                // Clamps the start value 0 between the two bounds. When max is at most min, the
                // result is max_byte_index.
                if (byte_index < max_byte_index)
                    byte_index = max_byte_index;
                if (byte_index > min_byte_index)
                    byte_index = min_byte_index;
            }
            return byte_index;
        }
        /// <summary>
        /// Compute the start and end signal indexes of the current byte or bit
        /// </summary>
        /// <returns></returns>
        public bool GetCurrentMessageSignalIndex(int current_byte, int current_bit, ref int signal_start, ref int signal_end)
        {
            // Both outputs start at 0, and they stay 0 when the method returns false because there
            // is no row or no cell.
            MatrixCell cell = null;
            signal_start = 0;
            signal_end = 0;
            int max_line = m_matrix_lines.Count - 1;
            if (max_line >= 0)
            {
                int last = m_matrix_lines[max_line].GetMaxCell();
                if (last >= 0)
                {
                    cell = m_matrix_lines[max_line].GetCell(last);
                    // The start is the length returned for the previous byte, and the end is one
                    // less than the length for this byte. For example, if byte 1 returns 16 and
                    // byte 2 returns 24, then byte 2 spans 16 to 23. Byte 0 starts at 0.
                    if (current_byte > 0)
                    {
                        signal_start = cell.GetSignalsLength(current_byte - 1, -1);
                    }
                    signal_end = cell.GetSignalsLength(current_byte, -1) - 1;
                    // A bit of -1 keeps the range of the whole byte; a bit of 0 or more narrows it
                    // to that bit, using the same previous-and-current scheme.
                    if (current_bit >= 0)
                    {
                        if (current_bit > 0)
                        {
                            signal_start = cell.GetSignalsLength(current_byte, current_bit - 1);
                        }
                        signal_end = cell.GetSignalsLength(current_byte, current_bit) - 1;
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Move the cursor to the first available test line
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_move_first_Click(object sender, EventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }
            // The events stay off while Value is set, so the ValueChanged handler returns early
            // and the update below runs only once.
            m_enable_update_events = false;
            m_vsb_matrix_message.Value = 0;
            m_enable_update_events = true;
            ScrollLastLine = false;
            m_matrix.FirstDisplayLine = m_vsb_matrix_message.Value;
            UpdateMatrix(MatrixScreen.UpdateScreenFunction.SCROLL_UPDATE);
            OnVScrolling();
        }
        /// <summary>
        /// Any key pressed while the button has focus acts as a click.
        /// </summary>
        private void m_btn_move_first_KeyDown(object sender, KeyEventArgs e)
        {
            m_btn_move_first_Click(null, null);
        }

        /// <summary>
        /// Move the cursor to the last available test line
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_move_last_Click(object sender, EventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }
            m_enable_update_events = false;
            // Setting Value with the events off avoids a ValueChanged pass that would clear
            // ScrollLastLine again.
            m_vsb_matrix_message.Value = m_vsb_matrix_message.Maximum;
            m_enable_update_events = true;
            ScrollLastLine = true;
            // One past the screen's maximum scroll line is passed in as the first display line;
            // the redraw below draws with ScrollLastLine set.
            int new_first_index = m_matrix.GetMaxScrollLine() + 1;
            m_matrix.FirstDisplayLine = new_first_index;
            UpdateMatrix(MatrixScreen.UpdateScreenFunction.SCROLL_UPDATE);
            OnVScrolling();
        }
        private void m_btn_move_last_KeyDown(object sender, KeyEventArgs e)
        {
            m_btn_move_last_Click(null, null);

        }
        /// <summary>
        /// Mouse move event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_pic_matrix_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }
            System.Drawing.Point position = e.Location;
            
            // Mode 0 of SetTimeScalePosition is used only when cursor moving is on, and the
            // picture is redrawn only when the screen reports a change.
            if (m_enable_move_cursor == true)
            {
                if (m_matrix.SetTimeScalePosition(position, 0) == true)
                    UpdateMatrix(MatrixScreen.UpdateScreenFunction.UPDATE);   
            }
        }
        /// <summary>
        /// Mouse click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_pic_matrix_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }
            System.Drawing.Point position = e.Location;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // In zoom-selected mode, a left click first places marker 1 at the click and
                    // then tries to select the clicked line.
                    if (m_enable_zoom_selected == true)
                    {
                        m_matrix.SetTimeScalePosition(position, 1);
                    }
                    if (m_matrix.SetCurrentLine(position) == true)
                    {
                        ScrollLastLine = false;
                        int signal_start = 0;
                        int signal_end = 0;
                        // If the byte range cannot be computed, the previous marked range stays in
                        // place.
                        if (ShowMarkedByte == true)
                        {
                            if (GetCurrentMessageSignalIndex(m_matrix.MarkedByteIndex, -1, ref signal_start, ref signal_end) == true)
                            {
                                GraphicProperties.MarkedSignalStartIndex = signal_start;
                                GraphicProperties.MarkedSignalEndIndex = signal_end;
                            }
                        }
                        else
                        {
                            GraphicProperties.MarkedSignalStartIndex = -1;
                            GraphicProperties.MarkedSignalEndIndex = -1;
                        }
                        UpdateMatrix(MatrixScreen.UpdateScreenFunction.UPDATE);
                        OnSelectionChanged();
                    }
                    break;
                // Moves both markers, 1 and 2, to the origin point.
                case MouseButtons.Middle:
                    if (m_enable_zoom_selected == true)
                    {
                        position = new Point(0, 0);
                        m_matrix.SetTimeScalePosition(position, 1);
                        m_matrix.SetTimeScalePosition(position, 2);
                        UpdateMatrix(MatrixScreen.UpdateScreenFunction.UPDATE);
                    }
                    break;
                case MouseButtons.Right:
                    if (m_enable_zoom_selected == true)
                    {
                        // Marker 2 follows a right click only in zoom-selected mode.
                        m_matrix.SetTimeScalePosition(position, 2);
                        UpdateMatrix(MatrixScreen.UpdateScreenFunction.UPDATE);
                    }
                    // A right click inside the 10 by 10 pixel top-left corner turns zoom-selected
                    // mode on. Nothing in this handler turns it off.
                    if (position.X < TICS_START && position.Y < TICS_START)
                    {
                        m_enable_zoom_selected = true;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Mouse double click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_pic_matrix_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Needs Ctrl with no other modifier, because the whole modifier state is compared for
            // equality. The new setting shows at the next reload, when the status text is built
            // again.
            if (Control.ModifierKeys == Keys.Control)
            {
                EnableStatusLine = (EnableStatusLine == true) ? false : true;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Update the matrix content
        /// </summary>
        private void UpdateMatrixStatus()
        {
            int line_index;
            // A FirstDisplayLine of 0 or more overrides the screen's own first line; -1 keeps it.
            int first_display_line = (FirstDisplayLine >= 0) ? FirstDisplayLine : m_matrix.FirstDisplayLine;
            m_matrix.FirstDisplayLine = first_display_line;
            List<MatrixLine> matrix_lines = m_matrix_lines;
            // The screen is emptied and refilled with the same row objects, in order, with the
            // caption first.
            m_matrix.DeleteLines();
            {
                int max_index = matrix_lines.Count - 1;
                for (line_index = 0; line_index <= max_index; line_index++)
                {
                    m_matrix.AddLine(matrix_lines[line_index]);
                }
            }

            if (m_init_max_value == true)
            {
                m_matrix.InitMaxValue();
            }

            // must set the properties before assignment
            m_matrix.PropertiesStatusCell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
            m_matrix.PropertiesStatusCell.BackColor = Color.LightGray;
            m_matrix.PropertiesStatusCell.AlignX = MatrixCell.EAlignX.CENTER;
            m_matrix.HasStatusLine = true;
            // Built without export; it is empty unless EnableStatusLine is set and both lists
            // exist.
            m_matrix.StatusText = GetStatusLineText(false, MatrixCell.ETextFormat.PLAIN);

            // The reload calls DrawMatrixUpdateScrollbar directly, so the UpdateInProgress
            // deferral in UpdateMatrix does not apply here.
            MatrixScreen.UpdateScreenFunction update_function = MatrixScreen.UpdateScreenFunction.SCROLL_UPDATE;
            if (UpdateInProgress == true)
            {
                update_function = MatrixScreen.UpdateScreenFunction.ALL_INPROGRESS;
            }
            DrawMatrixUpdateScrollbar(update_function);

            // The export reuses the screen's text and adds the status line. The flag is cleared
            // after the block, whether or not text was obtained.
            if (m_export_data == true)
            {
                // Save log to location
                MatrixCell.ETextFormat text_format = MatrixCell.ETextFormat.PLAIN;
                String text = "";
                if (m_matrix.GetText(text_format, "", null, ref text) == true)
                {
                    // The status line is forced on just for the export text, so it is exported
                    // even while hidden, and the user's setting is put back right after.
                    bool status_visible_saved = EnableStatusLine;
                    EnableStatusLine = true;
                    text = text + "\r\n" + GetStatusLineText(true, MatrixCell.ETextFormat.PLAIN);
                    EnableStatusLine = status_visible_saved;
                    // Overwrites the same file under the document folder on each export. The
                    // subfolder must already exist for StreamWriter to open it.
                    StreamWriter xml_file = new StreamWriter(Path.Combine(I2cStudioFiles.DocumentFolder, "negative_tester_report\\matrix_data.txt"));
                    xml_file.WriteLine(text);
                    xml_file.Close();
                }
                m_export_data = false;
            }
        }
        /// <summary>
        /// Gets the status line text
        /// </summary>
        /// <param name="export_text"></param>
        /// <returns></returns>
        private String GetStatusLineText(bool export_text, MatrixCell.ETextFormat text_format)
        {
            string text = "";
            // Pairs caption i with text i up to the shorter list. The caption is used as the
            // format string, with {0} appended, so brace characters in a caption are read as
            // format items.
            if (EnableStatusLine == true &&
                m_status_line_caption_list != null && m_status_line_text_list != null)
            {
                if (export_text == false)
                {
                    int max_index = Math.Min(m_status_line_caption_list.Length - 1, m_status_line_text_list.Length - 1);
                    for (int i = 0; i <= max_index; i++)
                    {
                        String value = m_status_line_text_list[i];
                        // The "[lines]" placeholder is replaced by the data row count. For
                        // example, captions "Lines: " and " Pass: " with texts "[lines]" and "3"
                        // and 42 rows give "Lines: 42 Pass: 3".
                        if (value == "[lines]")
                        {
                            value = m_data_lines.Count.ToString();
                        }
                        text += string.Format(m_status_line_caption_list[i] + "{0}", value);
                    }
                }
                else
                {
                    // For export, only PLAIN produces text; every other format returns an empty
                    // string.
                    switch (text_format)
                    {
                        case MatrixCell.ETextFormat.PLAIN:
                            int max_index = Math.Min(m_status_line_caption_list.Length - 1, m_status_line_text_list.Length - 1);
                            for (int i = 0; i <= max_index; i++)
                            {
                                String value = m_status_line_text_list[i];
                                if (value == "[lines]")
                                {
                                    value = m_data_lines.Count.ToString();
                                }
                                text += string.Format(m_status_line_caption_list[i] + "{0}", value);
                            }
                            break;
                        case MatrixCell.ETextFormat.HTML_CAPTION:
                        case MatrixCell.ETextFormat.HTML:
                        case MatrixCell.ETextFormat.SEPARATOR:
                        case MatrixCell.ETextFormat.ASCII_TABLE:
                        default:
                            break;
                    }
                }
            }
            return text;
        }
        /// <summary>
        /// Update the matrix content. Skip it it is already in progress.
        /// </summary>
        private void UpdateMatrix(MatrixScreen.UpdateScreenFunction update_function)
        {
            // Deferred path: TICS_START/10 is 1, and the status becomes a plain pending update.
            // This also turns a pending clear into a normal reload, which uses the rows that
            // ClearMatrix already rebuilt.
            if (UpdateInProgress == true)
            {
                m_update_text_tics = TICS_START/10;
                m_update_status = UpdateStatus.UPDATE_MATRIX_PENDING;
                return;
            }
            DrawMatrixUpdateScrollbar(update_function);
        }
        /// <summary>
        /// Redraws the matrix picture
        /// </summary>
        private void DrawMatrixUpdateScrollbar(MatrixScreen.UpdateScreenFunction update_function)
        {
            try
            {
                // While one redraw is running, a nested call falls through to finally and does
                // nothing.
                if (m_update_client == false)
                {
                    m_update_client = true;
                    m_enable_update_events = false;
                    // A zero-size picture box cannot back a bitmap, so the events are turned back
                    // on before the early return. finally still resets m_update_client.
                    if (m_pic_matrix.Width <= 0 || m_pic_matrix.Height <= 0)
                    {
                        m_enable_update_events = true;
                        return;
                    }
                    int scroll_time_count = 0;
                    // The time scroll count comes from the screen and becomes the horizontal bar's
                    // Maximum.
                    m_matrix.GetTimeScrollBarPosition(ref scroll_time_count);// option to adjust
                    m_hsb_matrix_time.Visible = true;
                    // Properties are written only when they differ, which avoids needless changes
                    // to the scroll bar.
                    if (m_hsb_matrix_time.Minimum != 0)
                    {
                        m_hsb_matrix_time.Minimum = 0;
                    }
                    if (m_hsb_matrix_time.Maximum != scroll_time_count)
                    {
                        m_hsb_matrix_time.Maximum = scroll_time_count;
                    }
                    if (m_hsb_matrix_time.LargeChange != 100)
                    {
                        m_hsb_matrix_time.LargeChange = 100;
                    }

                    // A new bitmap the size of the picture box is made on each redraw. The old
                    // bitmap and graphics are disposed only after the picture box points at the
                    // new image.
                    Bitmap old_image = m_image;
                    Graphics old_graph = m_graph;
                    m_image = new Bitmap(m_pic_matrix.Width, m_pic_matrix.Height);
                    m_graph = Graphics.FromImage(m_image);
                    m_pic_matrix.Image = m_image;
                    if (old_graph != null)
                        old_graph.Dispose();
                    if (old_image != null)
                        old_image.Dispose();

                    // Four pixels narrower than the picture box; the height is the full picture
                    // height.
                    m_matrix.ClientRect = new Rectangle(0, 0, m_pic_matrix.Width-4, m_pic_matrix.Size.Height);  //one pixel border
                    m_matrix.Draw(m_graph, update_function, ScrollLastLine);
                    // In last-line mode the bar is pushed to its maximum while the events are
                    // still off, so its ValueChanged handler returns early.
                    if (ScrollLastLine == true)
                    {
                        m_vsb_matrix_message.Value = m_vsb_matrix_message.Maximum;
                    }
                    m_matrix.GetMaxLine();
                    int scroll_lines_count = m_matrix.GetMaxScrollLine();
                    int first_index = m_matrix.FirstDisplayLine;
                    int last_index = m_matrix.GetLastDisplayLine();
                    m_vsb_matrix_message.Visible = true;
                    if (m_vsb_matrix_message.Minimum != 0)
                    {
                        m_vsb_matrix_message.Minimum = 0;
                    }
                    if (m_vsb_matrix_message.SmallChange != 1)
                    {
                        m_vsb_matrix_message.SmallChange = 1;
                    }
                    int large_change = Math.Max(last_index - first_index - 1, 2);
                    m_vsb_matrix_message.LargeChange = large_change;
                    // A scroll bar can reach at most Maximum minus LargeChange plus 1. For
                    // example, 50 scroll lines with a page of 19 give Maximum 69, which allows
                    // values up to 51.
                    int maximum = scroll_lines_count + m_vsb_matrix_message.LargeChange;
                    {
                        m_vsb_matrix_message.Maximum = maximum;
                    }

                    // Turned back on only after all scroll bar values are in place.
                    m_enable_update_events = true;
                }
            }
            catch (Exception ex)
            {
                // ignore can happen to be updated while the object is being deleted even with the use of locks
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Always reset, so that an exception or an early return does not block later
                // redraws.
                m_update_client = false;
            }
        }
        /// <summary>
        /// Timer used to limit the number of updates and prevent lags on multiple refreshes
        /// Can also be used to refreshed counters if needed. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_update_timer_Tick(object sender, EventArgs e)
        {
            // Both counters stop at 0 and are decremented before the state is checked.
            if (m_update_tics > 0)
                m_update_tics--;
            if (m_update_text_tics > 0)
                m_update_text_tics--;

            switch (m_update_status)
            {
                case UpdateStatus.UPDATE_CLEAR_MATRIX_PENDING:
                    // Waits for the countdown that ClearMatrix started, so bursts of clears cause
                    // one redraw.
                    if (m_update_text_tics == 1)
                    {
                        m_update_status = UpdateStatus.UPDATE_MATRIX_IN_PROGRESS;
                        //Reduces flickering
                        UpdateMatrixStatus();
                    }
                    break;
                case UpdateStatus.UPDATE_MATRIX_PENDING:
                    // Runs as soon as the throttle is 0. A redraw that had data lines sets the
                    // throttle to TICS_START again, so later pending updates wait about 10 ticks.
                    if (m_update_tics == 0)
                    {
                        m_update_status = UpdateStatus.UPDATE_MATRIX_IN_PROGRESS;
                        UpdateMatrixStatus();
                        if (m_update_status == UpdateStatus.UPDATE_MATRIX_IN_PROGRESS && m_data_lines.Count > 0)
                        {
                            m_update_tics = TICS_START;
                        }
                    }
                    break;
                default:
                    break;
            }
            // Ends the tick's reload. A Draw that came in during the reload kept this state and is
            // dropped here.
            if (m_update_status == UpdateStatus.UPDATE_MATRIX_IN_PROGRESS)
            {
                m_update_status = UpdateStatus.UP_TO_DATE;
            }
        }
        /// <summary>
        /// Zooms in/out the value scale of the last column
        /// </summary>
        /// <param name="in_out"></param>
        private void ZoomSignals(double in_out)
        {
            // Changes only the last column: the first value's scale index moves one step, and the
            // column maximum is recomputed from the new scale.
            MatrixLine line = m_matrix.GetColumnsProperties();
            if (line != null)
            {
                MatrixCell cell = line.GetCell(line.GetMaxCell());
                if (cell != null)
                {
                    cell.MaxValueColumn.GetULong();
                    CellValue cv = cell.GetValue(0);
                    int scale = cv.MaxValueScaleIndex;
                    if (in_out < 1)
                        scale--;
                    else
                        scale++;
                    cv.MaxValueScaleIndex = scale;
                    cell.MaxValueColumn = cv.GetMaxValueScale();
                    UpdateMatrix(MatrixScreen.UpdateScreenFunction.UPDATE);
                }
            }
        }
        /// <summary>
        /// Initialize the controls on the matrix control 
        /// </summary>
        private void InitControls()
        {
            // Ties the zoom-selected button's visibility to the move-cursor flag.
            m_btn_zoom_selected.Visible = m_enable_move_cursor;
        }
        /// <summary>
        /// Take over the new caption line and set the screen colors
        /// </summary>
        private void InitCaptionLine()
        {
            // Does nothing unless a caption is pending. The pending line is copied, hidden columns
            // are applied from the screen, and the pending slot is cleared, so a later call keeps
            // the current caption.
            if (m_caption_line_new != null)
            {
                m_caption_line = new MatrixLine(m_caption_line_new);
                m_matrix.ColumnProperties.SetHide(m_caption_line);
                m_caption_line_new = null;
                // EMPTY keeps the current colors. TEST_SIGNALS uses one plain background.
                // TEST_RESULTS and any other value reset the maximum value and alternate the line
                // colors.
                switch (m_matrix_type)
                {
                    case MatrixDisplayType.EMPTY:
                        break;
                    case MatrixDisplayType.TEST_SIGNALS:
                        Screen.BackColorOddLine = Color.WhiteSmoke;
                        Screen.BackColor = Color.WhiteSmoke;
                        break;
                    case MatrixDisplayType.TEST_RESULTS:
                        Screen.InitMaxValue();
                        Screen.BackColorOddLine = Color.FromArgb(216, 228, 248);
                        Screen.BackColor = Color.WhiteSmoke;
                        break;
                    default:
                        Screen.InitMaxValue();
                        Screen.BackColorOddLine = Color.FromArgb(216, 228, 248);
                        Screen.BackColor = Color.WhiteSmoke;
                        break;
                }
            }
        }
        /// <summary>
        /// Trigger Scrolling V Changed event
        /// </summary>
        private void OnVScrolling()
        {
            // Each On* helper raises its event only when a handler is attached, with the control
            // as sender.
            if (ScrollingVChanged == null)
                return;
            ScrollingVChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Trigger Scrolling H Changed event
        /// </summary>
        private void OnHScrolling()
        {
            if (ScrollingHChanged == null)
                return;
            ScrollingHChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Trigger selection changed event
        /// </summary>
        private void OnSelectionChanged()
        {
            if (SelectionChanged == null)
                return;
            SelectionChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Prepares the matrix lines vector
        /// </summary>
        /// <returns></returns>
        private List<MatrixLine> CopyMatrixLines(MatrixLine caption, List<MatrixLine> src)
        {
            // Builds a new list, but the rows in it are the same objects as in src, and each one
            // gets SetHide with the caption. Example: a caption and 3 data rows give 4 entries,
            // with the caption at index 0.
            List<MatrixLine> matrix_lines = new List<MatrixLine>();
            if (caption != null)
            {
                matrix_lines.Add(caption);
            }
            if (src != null)
            {
                // The address display options are copied to the screen's common properties before
                // the rows are added.
                m_matrix.CommonProperties.Address8Bit = Address8Bit;
                m_matrix.CommonProperties.AddressDecimal = AddressDecimal;

                int max_index = src.Count - 1;
                for (int i = 0; i <= max_index; i++)
                {
                    src[i].SetHide(caption);
                    matrix_lines.Add(src[i]);
                }
            }
            return matrix_lines;
        }

        #endregion Private Methods
    }
}

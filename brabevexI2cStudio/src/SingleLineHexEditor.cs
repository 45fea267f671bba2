/*
 * Implements a one-row hex byte editor that it draws itself. Bytes are held in a List<byte> and
 * shown as two hex digits plus a space, so every position is a digit index (byte * 2 + nibble).
 * Digit indices map to pixels through the measured monospace cell size and a horizontal scroll
 * offset. Keyboard and mouse handlers move a digit caret and two selection marks, edit the list
 * with trimming or padding against the limits given to SetData, and then repaint. Each timer tick
 * drives both the caret blink counter and edge autoscrolling while the left button is held, and
 * copy, cut and paste exchange raw byte arrays through the system clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Single-line hex byte editor control.
	/// </summary>
	public partial class SingleLineHexEditor : Control
	{
        /// <summary>
        /// Chooses what DataToClipboard does with the selected bytes: COPY only puts them on the
        /// clipboard, CUT puts them there and removes them, and DELETE removes them without
        /// touching the clipboard.
        /// </summary>
        private enum ClipboardOperation
        {
            COPY,
            CUT,
            DELETE
        }
							
        /// <summary>
        /// Brush for unselected digits; the ForeColorChanged handler rebuilds it whenever ForeColor
        /// differs from its colour.
        /// </summary>
        SolidBrush m_foreground_brush = new SolidBrush(SystemColors.ControlText);

        /// <summary>
        /// In INSERT, a key typed on a byte's first digit inserts a new zero byte before editing
        /// it; OVERWRITE edits the nibbles of the existing byte in place. The Insert key toggles
        /// between them, and Draw shows INSERT as a one-pixel bar and OVERWRITE as a filled cell.
        /// </summary>
        public enum EditMode
		{
			INSERT,
			OVERWRITE
		}
        /// <summary>
        /// Counts timer ticks for the caret blink: the caret is drawn while the count is below 30,
        /// erased at 30, and the count restarts after passing 40. Setting it to 0 shows the caret
        /// at once, and 35 keeps it hidden.
        /// </summary>
        private int m_cursor_blink_count = 0;
		private SingleLineHexEditor.EditMode m_edit_mode = SingleLineHexEditor.EditMode.INSERT;
        /// <summary>
        /// Size of one monospace cell in whole pixels; all layout (three cells per byte, control
        /// height) is derived from it, and an empty size means it has not been measured yet.
        /// </summary>
        private Size m_char_size = new Size();

        /// <summary>
        /// Selection marks are digit indices, with -1 meaning no selection. The first is the
        /// anchor, set on mouse down or on the first shifted move; the second follows the caret or
        /// mouse, and the two may be in either order.
        /// </summary>
        private int m_selection_first_mark = -1;
        private int m_selection_second_mark = -1;
        /// <summary>
        /// Edited bytes; GetData hands out this same list.
        /// </summary>
        private List<byte> m_data = new List<byte>();

        private int	m_visual_start_x = 0;	// Pixels drawing is offset from left of scroll width

        /// <summary>
        /// Caret position as a digit index from 0 to 2 * m_data.Count. Even values are a byte's
        /// high digit, odd values its low digit, and 2 * Count is the append position after the
        /// last byte.
        /// </summary>
        private int	m_digit_cursor = 0;

        /// <summary>
        /// Length limits set by SetData. Both stay 0 until SetData is called, so until then every
        /// typed digit is swallowed by the maximum check in KeyDown.
        /// </summary>
        private int m_min_bytes = 0;
        private int m_max_bytes = 0;

        /// <summary>
        /// Measures the width and height of X in the control font with typographic format, so no
        /// padding is added, and truncates to whole pixels. It draws on a Graphics taken from the
        /// window handle.
        /// </summary>
        private void CalculateCharSize()
        {
            Graphics g = Graphics.FromHwnd(this.Handle);
            SizeF size = g.MeasureString("X", this.Font, new SizeF(0, 0), StringFormat.GenericTypographic);

            m_char_size = new Size((int)size.Width, (int)size.Height);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (m_char_size.IsEmpty)
            {
                CalculateCharSize();
            }

            // Width is left to the layout, and height is one text row plus 5 pixels; for example,
            // a 13-pixel row gives 18.
            return new Size(proposedSize.Width, m_char_size.Height + 5);
        }

        protected override Size DefaultSize
        {
            get
            {
                if (m_char_size.IsEmpty)
                {
                    CalculateCharSize();
                }

                // Default width is 100 pixels; the height uses the same formula as
                // GetPreferredSize and OnResize so all three agree.
                return new Size(100, m_char_size.Height + 5);
            }
        }

        /* For obtaining / setting the underlying data */ 
        public void SetData(byte[] data, int min, int max)
        {
            // Selection, caret and scroll are reset because their old digit indices may not fit
            // the new data.
            m_selection_second_mark = -1;
            m_selection_first_mark = -1;
            m_digit_cursor = 0;
            m_visual_start_x = 0;
            m_data.Clear();

            // The caller's bytes are copied into the list, then truncated to max and zero-padded
            // up to min. For example, 6 bytes with min 2 and max 4 keep the first 4, while 1 byte
            // with min 3 gains two zero bytes.
            m_data.AddRange(data);

            if (m_data.Count > max)
            {
                m_data.RemoveRange(max, m_data.Count - max);
            }

            if (m_data.Count < min)
            {
                m_data.AddRange(new byte[min - m_data.Count]);
            }

            // Limits are stored after the fit; Delete, Backspace, paste and typing enforce them
            // later.
            m_min_bytes = min;
            m_max_bytes = max;

            Refresh();
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it appear at the next
        /// repaint, and edits in the control are visible to whoever holds it.
        /// </summary>
        public List<byte> GetData()
        {
            return m_data;
        }

        /// <summary>
        /// Returns the lower mark rounded down to an even digit, which is the first digit of its
        /// byte. With no selection both marks are -1 and -1 &amp; ~1 gives -2; Draw never matches
        /// that because the length is then -1, so end is -3.
        /// </summary>
        private int GetSelectionStart()
        {
            int start_mark = 0;

            if (m_selection_first_mark < m_selection_second_mark)
                start_mark = m_selection_first_mark;
	        else
                start_mark = m_selection_second_mark;

	        return start_mark & ~(1);
        }

        /// <summary>
        /// Gives the digit count of the selection widened to whole bytes: the higher mark is
        /// rounded up to an odd digit and the lower down to an even one. Marks 3 and 6 give (6|1) -
        /// (3&amp;~1) + 1 = 7 - 2 + 1 = 6 digits, bytes 1 to 3; equal marks 4 and 4 give 5 - 4 + 1
        /// = 2, one byte.
        /// </summary>
        private int GetSelectionLength()
        {
            // Returns -1 when there is no selection.
            if (m_selection_second_mark < 0)
                return -1;

            int length;
	        if (m_selection_first_mark < m_selection_second_mark)
                length = (m_selection_second_mark | (1)) - (m_selection_first_mark & ~(1)) + 1;
	        else
                length = (m_selection_first_mark | (1)) - (m_selection_second_mark & ~(1)) + 1;

            if (length == 1) return 2;
            if (length == -1) return 0;
	        return length;
        }

        // returns drawing location for the digit, relative to current scroll position in the control.
        private Point GetDigitDrawingLocation(int digit_index)
        {
            // Text is vertically centred in the control.
            int top = (Height - m_char_size.Height) / 2;
            int byte_index = digit_index >> 1;
            int digit_offset = digit_index & 1;		// 0 or 1
            // Each byte takes three cells: two digits and a space. With 7-pixel cells, digit 5 is
            // byte 2, low digit, at 2*3*7 + 7 = 49 pixels before scrolling.
            int x = (byte_index * 3 * m_char_size.Width) + (digit_offset * m_char_size.Width);

            // Subtracting the scroll offset makes off-screen digits land below 0 or beyond Width.
            x -= m_visual_start_x;

	        return new Point(x, top);
        }

        /// <summary>
        /// Maps a pixel position plus the scroll offset back to a digit index, the inverse of
        /// GetDigitDrawingLocation, and the space cell after each byte maps to its low digit. With
        /// 7-pixel cells, x = 60 is byte 60/21 = 2, cell 18/7 = 2 clamped to 1, giving digit 5. The
        /// result is not limited to the data length.
        /// </summary>
        private int GetDigitIndex(Point location)
        {
            // Before the font is measured there is no cell width to divide by, so 0 is returned.
            if(m_char_size.Width == 0)
                return 0;

            int x = location.X + m_visual_start_x;
            int byte_index = x / (m_char_size.Width * 3);
            int digit_offset = (x % (m_char_size.Width * 3)) / m_char_size.Width;

	        if (digit_offset > 1)
                digit_offset = 1;

	        return byte_index * 2 + digit_offset;
        }

        /// <summary>
        /// Colours come from shared static fields of CustomHexEditControl. HandleCreated reruns the
        /// font handler so the cell size is measured once a window exists.
        /// </summary>
        public SingleLineHexEditor()
		{
            InitializeComponent();

			ForeColor = CustomHexEditControl.m_text_fore_color;
			BackColor = CustomHexEditControl.m_bg_color;
			Padding = new Padding(0,0,0,0);
			Margin = new Padding(0,0,0,0);

            this.HandleCreated += new EventHandler(SingleLineHexEditor_FontChanged);
		}
		
		
        /// <summary>
        /// Pins the height to one text row plus 5 pixels whatever the layout asks for. Setting Size
        /// again raises another resize, which finds the height already correct and stops.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            
            if (m_char_size.IsEmpty)
            {
                CalculateCharSize();
            }
            
            Size current_size = this.Size;
            if (current_size.Height != (m_char_size.Height + 5))
            {
                // force height to char_height
                this.Size = new Size(Size.Width, (m_char_size.Height + 5));     // Add some fudge to be safe.
            }
        }

        /// <summary>
        /// Replaces fonts other than Courier New with the generic monospace family at the same size
        /// and style, which raises FontChanged again; the column arithmetic relies on every
        /// character having the same width.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            if (this.Font.Name != "Courier New")
            {
                this.Font = new Font(FontFamily.GenericMonospace, this.Font.Size, this.Font.Style);
            }
            else
            {
                CalculateCharSize();
            }
        }

        /// <summary>
        /// Resetting the blink count shows the caret immediately on focus.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
		    m_cursor_blink_count = 0;
		    Refresh();
		    base.OnEnter(e);
        }

        /// <summary>
        /// 35 falls in the hidden part of the blink cycle (30 to 40), so the caret stays undrawn
        /// until OnEnter resets it; Draw also skips the caret whenever the control is unfocused.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
		    // Hide cursor
		    m_cursor_blink_count = 35;
		    Refresh();
		    base.OnLeave(e);
        }

		/// <summary>
		/// Paints only the digits whose cells overlap the visible width, found by mapping pixel 0
		/// and Width back to digit indices and clamping to the data. Selected digits get a
		/// highlight cell and highlight text.
		/// </summary>
		private void Draw(PaintEventArgs pe)
		{
            int start = GetSelectionStart();
		    int length = GetSelectionLength();
		    // end is exclusive; for example, start 2 and length 6 highlight digits 2 to 7.
		    int end = start + length;

		    pe.Graphics.Clear(BackColor);

            int first_render_digit_index = GetDigitIndex(new Point(0, 0));	    // first digit index to draw
            int last_render_digit_index = GetDigitIndex(new Point(Width, 0));	// last digit index to draw

		    if(first_render_digit_index < 0)
			    first_render_digit_index = 0;

		    // Clamping keeps the loop inside the data; with no bytes the last index is -1 and
		    // nothing is drawn.
		    if(last_render_digit_index >= (m_data.Count << 1))
			    last_render_digit_index = (m_data.Count << 1) - 1;

            // For each digit to be rendered (formatted as 'XX XX ")
            for (int i = first_render_digit_index; i <= last_render_digit_index; i++)
            {
                // Get the string to show at this location
                string character = CustomHexEditControl.GetCharString(i, m_data);

                // Get the location to draw this string at
                Point draw_location = GetDigitDrawingLocation(i);

                // Draw text
                if (i >= start && i < end)
                {
                    pe.Graphics.FillRectangle(SystemBrushes.Highlight,
                                      draw_location.X,
                                      draw_location.Y,
                                      m_char_size.Width,
                                      m_char_size.Height);

                    HexEditForm.DrawText(pe.Graphics, character, Font, draw_location, SystemBrushes.HighlightText);

                }
                else
                {
                    HexEditForm.DrawText(pe.Graphics, character, Font, draw_location, m_foreground_brush);
                }
            }

            // Draw the cursor only if it is focused
            if (Focused)
            {
                // Below 30 is the visible part of the blink cycle driven by timer1_Tick.
                if (m_cursor_blink_count<30)
                {
                    Point cursor_loc = GetDigitDrawingLocation(m_digit_cursor);

                    switch (m_edit_mode)
                    {
                        case EditMode.INSERT:
                            {
                                pe.Graphics.FillRectangle(
                                    SystemBrushes.Highlight,
                                    cursor_loc.X,
                                    cursor_loc.Y,
                                    1,
                                    m_char_size.Height);
                            }
                            break;
                        // The full cell is filled and the digit is redrawn in highlight text so it
                        // stays readable under the block caret.
                        case EditMode.OVERWRITE:
                            {
                                pe.Graphics.FillRectangle(
                                    SystemBrushes.Highlight,
                                    cursor_loc.X,
                                    cursor_loc.Y,
                                    m_char_size.Width,
                                    m_char_size.Height);

                                string character = CustomHexEditControl.GetCharString(m_digit_cursor, m_data);

                                HexEditForm.DrawText(pe.Graphics, character, Font, cursor_loc, SystemBrushes.HighlightText);
                            }
                            break;
                    }
                }
            }
		}
		
		// Makes it so that the control processes the Left and Right arrow keys, with or without Shift
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
			case Keys.Left:
			case Keys.Right:
			case Keys.Left | Keys.Shift:
			case Keys.Right | Keys.Shift:
				return true;
			}

			return base.IsInputKey(keyData);
		}
		
		
        /// <summary>
        /// Pixel width of all bytes at three cells each; 10 bytes of 7-pixel cells is 210.
        /// Autoscroll stops once the view's right edge reaches it.
        /// </summary>
        private int VirtualWidth
        {
            get
            {
                return m_data.Count * 3 * m_char_size.Width;
            }
        }

		/// <summary>
		/// Hooked to both FontChanged and HandleCreated. Replacing a non-monospace family raises
		/// FontChanged again, so the size is measured again for the final font.
		/// </summary>
		private void SingleLineHexEditor_FontChanged(object sender, EventArgs e)
		{

            if (Font.FontFamily != FontFamily.GenericMonospace)
                Font = new Font( FontFamily.GenericMonospace, Font.Size, Font.Style );		// Will generate another FontChanged

            CalculateCharSize();
		}
		
		/// <summary>
		/// Runs on every tick of timer1, which the designer sets to 25 ms and enables at creation.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Do autoscrolling
			
			Point	local_mouse_position = PointToClient(MousePosition);

			// Autoscroll applies only while the left button is held with the pointer inside the
			// control and within half a cell of either edge.
			if (ClientRectangle.Contains(local_mouse_position) && MouseButtons == MouseButtons.Left)
			{
			    if(local_mouse_position.X > (Width - (m_char_size.Width / 2)))
			    {
	                // Scrolls right one cell per tick while content remains past the right edge,
	                // extending the selection to the digit under the pointer. Otherwise it snaps
	                // the offset so the last byte lines up with the edge; VirtualWidth 210 and
	                // Width 100 give 110.
	                if(m_visual_start_x + Width < VirtualWidth)
	                {
                        m_selection_second_mark = GetDigitIndex(local_mouse_position);
                        m_visual_start_x += m_char_size.Width;
                        Refresh();
	                }
	                else if(VirtualWidth > Width)
	                {
                        m_selection_second_mark = GetDigitIndex(local_mouse_position);
                        m_visual_start_x = VirtualWidth - Width;
                        Refresh();
	                }
			    }
			    else if(local_mouse_position.X < (m_char_size.Width / 2))
			    {
	                // Scrolls left one cell per tick, or snaps to 0 when no more than a cell
	                // remains, so the offset never goes negative; the selection mark is not moved
	                // here.
	                if (m_visual_start_x > m_char_size.Width)
	                {
                        m_visual_start_x -= m_char_size.Width;
                        Refresh();
	                }
	                else if(m_visual_start_x > 0)
	                {
                        m_visual_start_x = 0;
                        Refresh();
	                }
			    }
			}
			
			// Just toggle cursor status for flashing selection indicator
			if (m_cursor_blink_count>40)
			{
				// Set cursor status to visible and invalidate cursor rectangle
				m_cursor_blink_count = 0;
				Invalidate(new Rectangle(GetDigitDrawingLocation(m_digit_cursor), m_char_size));
			}
			else if (m_cursor_blink_count==30)
			{
				// Invalidate cursor rectangle so that it's removed from display.
				Invalidate(new Rectangle(GetDigitDrawingLocation(m_digit_cursor), m_char_size));

				m_cursor_blink_count ++;
			}
			else
				m_cursor_blink_count ++;
		}
		
		/// <summary>
		/// Converts the digit selection to a byte range clamped to the data, then puts a copy of
		/// those bytes on the clipboard as a byte array, removes them, or both. Returns true
		/// whenever both marks are set, even if nothing was in range, and false without a
		/// selection.
		/// </summary>
		private bool DataToClipboard(ClipboardOperation operation)
		{
			if (m_selection_second_mark >= 0 && m_selection_first_mark >= 0)
			{
				// Copy the selection to the clipboard.
				int start = GetSelectionStart();
				int length = GetSelectionLength();
				
				if (length < 0)
				{
					start += length;
					length = -length;
				}
				
				// Normalize start and end to byte offsets from digit offsets
				start >>= 1;
				// Marks 3 and 6 give start digit 2 and 6 digits, so start byte 1 and length 3.
				length >>= 1;
				
				// Safety check
				if (start + length > m_data.Count)
					length = m_data.Count - start;

				// The range can be empty or negative when the selection lies past the data, since
				// mouse marks are not clamped; then nothing is copied or removed.
				if (length>0)
				{
					byte[] c = m_data.GetRange(start,length).ToArray();
					
					// Stored as a byte[] data object, which is the format the Ctrl+V branch checks
					// for.
					if (operation != ClipboardOperation.DELETE)
						Clipboard.SetDataObject(c);
					
					if (operation == ClipboardOperation.CUT	|| operation == ClipboardOperation.DELETE)
					{
						// The caret goes to the first digit where the removed range began, and the
						// selection is cleared.
						m_data.RemoveRange(start, length);
						
						// Safety check
						if (m_digit_cursor > (m_data.Count<<1))
							m_digit_cursor = (m_data.Count<<1);	// Last character
	
						// Set insertion point
						m_digit_cursor = start<<1;	// digit cursor moved
	
						// Refresh
						m_selection_first_mark = -1;
						m_selection_second_mark = -1;
						Refresh();					
					}
				}
				return true;
			}

			return false;
		}		

		// Key events are forwarded to this method
        private void MoveCursor(int new_digit_position, bool select)
        {
            // Call this to interpret cursor movement key presses and shift key status
            // (INVALIDATE!)
            if (new_digit_position > (m_data.Count << 1))
                new_digit_position = (m_data.Count << 1);
            if (new_digit_position < 0)
                new_digit_position = 0;

            // Positions are first clamped to 0 through 2 * Count. With select, the first shifted
            // move anchors the selection at the old caret and later moves only drag the second
            // mark; moving without select drops the selection.
            if (select)
            {
                bool first = m_selection_first_mark < 0;

                if (first)  // no previous selections
                {
                    m_selection_first_mark = m_digit_cursor;
                    m_selection_second_mark = new_digit_position;
                }
                else
                {
                    m_selection_second_mark = new_digit_position;
                }
            }
            else
            {
                m_selection_second_mark = -1;
                m_selection_first_mark = -1;
            }
            // Restarting the blink count keeps the caret visible while it moves.
            m_cursor_blink_count = 0;

            m_digit_cursor = new_digit_position;
            // Scroll is adjusted before the repaint so the new caret position is on screen.
            SetCursorVisible();
            Refresh();
        }

        /// <summary>
        /// Scrolls just far enough to keep the caret cell inside the view: with Width 100, 7-pixel
        /// cells and the caret at x 98, it scrolls right by 98 - 93 = 5. A negative x scrolls left
        /// by that amount. Only the offset changes, so callers repaint.
        /// </summary>
        private void SetCursorVisible()
        {
            Point cursor_pos = GetDigitDrawingLocation(m_digit_cursor);
            if (cursor_pos.X > (Width - m_char_size.Width))
            {
                m_visual_start_x += cursor_pos.X - (Width - m_char_size.Width);
            }
            else if (cursor_pos.X < 0)
            {
                m_visual_start_x += cursor_pos.X;
            }
        }

        /// <summary>
        /// All editing runs here, since the KeyPress and KeyUp handlers are empty. Navigation keys
        /// pass e.Shift to MoveCursor so that Shift extends the selection.
        /// </summary>
        void SingleLineHexEditor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.End:
                case Keys.End | Keys.Shift:
                    {
                        // End goes to the append position after the last byte.
                        int last_cursor_pos = m_data.Count << 1;
                        if (last_cursor_pos >= 0)
                            MoveCursor(last_cursor_pos, e.Shift);
                        e.Handled = true;
                    }
                    break;
                case Keys.Home:
                case Keys.Home | Keys.Shift:
                    {
                        MoveCursor(0, e.Shift);
                        e.Handled = true;
                    }
                    break;
                case Keys.Right:
                case Keys.Right | Keys.Shift:
                    {
                        MoveCursor(m_digit_cursor + 1, e.Shift);
                        e.Handled = true;
                    }
                    break;
                case Keys.Left:
                case Keys.Left | Keys.Shift:
                    {
                        MoveCursor(m_digit_cursor - 1, e.Shift);
                        e.Handled = true;
                    }
                    break;
                case Keys.Delete:
                    {
                        // If there is a selection, ignore 'Insert' mode and delete all selected bytes
                        if (m_selection_first_mark >= 0 && m_selection_second_mark >= 0)
                        {
                            DataToClipboard(ClipboardOperation.DELETE);
                        }
                        else
                        {
                            // If cursor is within data range
                            int index = m_digit_cursor >> 1;

                            // Without a selection, the byte under the caret is removed whichever
                            // digit the caret is on, and zero bytes are appended back up to the
                            // minimum; the caret stays put.
                            if (index < m_data.Count)
                            {
                                m_data.RemoveAt(index);
                                while (m_data.Count < m_min_bytes)
                                    m_data.Add(0);

                                Refresh();
                            }
                        }
                        e.Handled = true;
                    }
                    break;
                case Keys.Back:
                    {
                        // If there is a selection, ignore 'Insert' mode and delete all selected bytes
                        if (m_selection_first_mark >= 0 && m_selection_second_mark >= 0)
                        {
                            DataToClipboard(ClipboardOperation.DELETE);
                        }
                        else
                        {
                            // If cursor is within data range
                            int index = m_digit_cursor >> 1;

                            // Removes the byte before the caret's byte, not the digit before it: a
                            // caret on digit 7 (byte 3) removes byte 2 and moves to digit 4. At
                            // byte 0 nothing happens.
                            if (index > 0)
                            {
                                index--;

                                m_data.RemoveAt(index);

                                m_digit_cursor = index << 1;

                                // If we scroll away from the cursor, use it.
                                Point pos = this.GetDigitDrawingLocation((m_digit_cursor >> 1) << 1);
                                if (pos.X < 0)
                                    m_visual_start_x += pos.X;

                                while(this.m_data.Count < this.m_min_bytes)
                                    m_data.Add(0);
    
                                Refresh();
                            }
                        }
                        e.Handled = true;
                    }
                    break;
                case Keys.Insert:
                    {
                        // Toggles the mode, and the repaint shows the new caret shape.
                        switch (m_edit_mode)
                        {
                            case EditMode.INSERT: m_edit_mode = EditMode.OVERWRITE; break;
                            case EditMode.OVERWRITE: m_edit_mode = EditMode.INSERT; break;
                        }
                        Refresh();
                        e.Handled = true;
                    }
                    break;
                // Ctrl+C and Ctrl+X leave e.Handled unset.
                case Keys.C | Keys.Control:
                    {
                        DataToClipboard(ClipboardOperation.COPY);
                    }
                    break;
                case Keys.X | Keys.Control:
                    {
                        DataToClipboard(ClipboardOperation.CUT);
                    }
                    break;
                case Keys.V | Keys.Control:
                    {
                        // Paste clipboard data into control if its bytes are available
                        if (Clipboard.GetDataObject().GetDataPresent(typeof(byte[])))
                        {
                            // Pasted bytes go in before the caret's byte, or are appended when the
                            // caret is at the end. The selection is dropped but the caret does not
                            // move, and anything beyond m_max_bytes is cut from the end, which can
                            // drop pasted or existing trailing bytes.
                            m_selection_first_mark = -1;
                            m_selection_second_mark = -1;

                            byte[] data = (byte[]) Clipboard.GetDataObject().GetData(typeof(byte[]));

                            int byte_index = m_digit_cursor >> 1;

                            if (byte_index < 0)
                                byte_index = 0;

                            if (byte_index < m_data.Count)
                            {
                                m_data.InsertRange(byte_index, data);

                                // delete any excess overflow beyond max
                                if (m_data.Count > m_max_bytes)
                                    m_data.RemoveRange(m_max_bytes, m_data.Count - m_max_bytes);

                                // Force display refresh
                                Refresh();
                            }
                            else
                            {
                                m_data.AddRange(data);

                                // delete any excess overflow beyond max
                                if (m_data.Count > m_max_bytes)
                                    m_data.RemoveRange(m_max_bytes, m_data.Count - m_max_bytes);

                                // Force display refresh
                                Refresh();
                            }
                        }
                    }
                    break;
                default:
                    {
                        // Typing at or past the maximum byte is swallowed; with max 4, digits 8
                        // and 9 are refused.
                        if (m_digit_cursor >> 1 >= m_max_bytes)
                        {
                            // No content beyond maximum.
                            e.Handled = true;
                            break;
                        }

                        // Only keys accepted by HexEditControl.IsValidKeyValue edit the data;
                        // other keys pass through unhandled.
                        if (HexEditControl.IsValidKeyValue(e.KeyData))
                        {
                            int value = HexEditControl.GetKeyValue(e.KeyData);

                            m_selection_second_mark = -1;
                            m_selection_first_mark = -1;

                            // In INSERT mode a key on an even digit first inserts a zero byte
                            // there, so the next two keys build a new byte: values 0xA then 0xB at
                            // digit 0 of [12] give [A0 12], then [AB 12].
                            if (m_edit_mode == EditMode.INSERT)
                            {
                                // Insert new blank byte when editing on at first character
                                if ((m_digit_cursor & 1) == 0)
                                {
                                    m_data.Insert(m_digit_cursor >> 1, 0);
                                }
                            }

                            // Pad buffer if necessary

                            if(m_digit_cursor >> 1 >= m_data.Count)
                                m_data.Add(0);

                            // The padding above makes the caret's byte exist even at the append
                            // position. The masks keep the other nibble: value 0x5 on the low
                            // digit of 0x3C gives 0x30 | 0x5 = 0x35, and on the high digit gives
                            // 0x0C | 0x50 = 0x5C.
                            byte existing_value = m_data[m_digit_cursor >> 1];

                            if ((m_digit_cursor & 1) == 1)
                            {
                                existing_value &= 0xf0;
                            }
                            else
                            {
                                existing_value &= 0x0f;
                                value <<= 4;
                            }

                            m_data[m_digit_cursor >> 1] = (byte)(existing_value | value);

                            // The caret advances one digit, so two keys fill one byte and the
                            // third starts the next.
                            m_digit_cursor ++;	// digit cursor moved

                            SetCursorVisible();

                            // Enforce maximum size; after the fact so that index display is updated
                            while (m_data.Count > m_max_bytes)
                                m_data.RemoveAt(m_data.Count - 1);
   
                            Refresh();

                            e.Handled = true;
                        }
                    }
                    break;
            }
        }

        void SingleLineHexEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        void SingleLineHexEditor_KeyUp(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// A left click sets both marks to the clicked digit, so the clicked byte counts as a
        /// one-byte selection (marks 5 and 5 highlight digits 4 and 5) until a drag, an unshifted
        /// move or an edit. The caret is clamped to the append position but the marks are not.
        /// </summary>
        void SingleLineHexEditor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_selection_first_mark = GetDigitIndex(e.Location);
                m_selection_second_mark = GetDigitIndex(e.Location);
            }

            // Taking focus sends key events and the caret to this control.
            Focus();

            int digit_under_cursor = GetDigitIndex(e.Location);

            // If within 'empty' area just beyond where data bytes have been drawn,
            // place cursor just beyond the last whole byte
            if (digit_under_cursor > (m_data.Count << 1))
                digit_under_cursor = m_data.Count << 1;

            m_digit_cursor = digit_under_cursor;

            Refresh();
		}

        /// <summary>
        /// Dragging with the left button extends the selection from the anchor set on mouse down,
        /// with clamping and scrolling done by MoveCursor.
        /// </summary>
        void SingleLineHexEditor_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MoveCursor(GetDigitIndex(e.Location), true);
            }
        }

        void SingleLineHexEditor_ForeColorChanged(object sender, EventArgs e)
        {
            if (ForeColor != m_foreground_brush.Color)
                m_foreground_brush = new SolidBrush(ForeColor);
        }

        void SingleLineHexEditor_Paint(object sender, PaintEventArgs e)
        {
            Draw(e);
        }
    }
}

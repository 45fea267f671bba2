/*
 * Handles keyboard editing. ProcessDialogKey receives keys and ProcessDialogChar receives
 * characters typed into the text pane. Tab switches between the hex and text panes; in the hex
 * pane digit keys go to AddDigit before navigation is tried, while the text pane only handles
 * navigation keys. Each move method shifts the digit cursor (two steps per byte), and with Shift
 * it extends the selection and sets m_selection_update so ProcessDialogKey keeps it instead of
 * resetting it. After a processed key, the array is fitted to its limits, the blink cycle restarts
 * and the scrollbar follows the cursor; scrolling moves the view in pixels and its virtual start
 * in coarse steps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace brabevex.I2cStudio
{
    public partial class HexEditControl : UserControl
    {
        /// <summary>
        /// Removes bytes from the end, or appends bytes, until minimum ≤ length ≤ maximum.
        /// </summary>
        private void FitArrayToLimits()
        {
            while (m_hex_view.GetArrayLength() > m_maximal_array_length)
                m_hex_view.DeleteAtEnd();

            while (m_hex_view.GetArrayLength() < m_minimal_array_length)
                m_hex_view.AddByte();
        }

        /// <summary>
        /// Returns false for non-digit keys (value 16), so the caller can try them as navigation
        /// keys.
        /// </summary>
        private bool ProcessHexInputKey(Keys keyData)
        {
            byte value = GetKeyValue(keyData);

            if (value <= 0x0f)
            {
                AddDigit(value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Left and Right move one nibble, while Shift+Left and Shift+Right move a whole byte and
        /// extend the selection. Returns false for unhandled keys so the caller can pass them on.
        /// </summary>
        private bool ProcessHexNavigationKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Down:
                    MoveDown(false);
                    break;
                case Keys.Shift | Keys.Down:
                    MoveDown(true);
                    break;

                case Keys.Up:
                    MoveUp(false);
                    break;
                case Keys.Shift | Keys.Up:
                    MoveUp(true);
                    break;

                case Keys.PageDown:
                    MovePageDown(false);
                    break;
                case Keys.Shift | Keys.PageDown:
                    MovePageDown(true);
                    break;

                case Keys.PageUp:
                    MovePageUp(false);
                    break;
                case Keys.Shift | Keys.PageUp:
                    MovePageUp(true);
                    break;

                case Keys.Left:
                    MoveLeftDigit(false);
                    break;
                case Keys.Right:
                    MoveRightDigit(false);
                    break;

                case Keys.Shift | Keys.Left:
                    MoveLeftByte(true);
                    break;
                case Keys.Shift | Keys.Right:
                    MoveRightByte(true);
                    break;

                // With no selection, the view is told whether the array is already at or below the
                // minimum length. With a selection, the whole selection is cut instead.
                case Keys.Back:
                    if (m_hex_view.SelectionLength == 0)
                        m_hex_view.BackspaceAtCursorLocation(m_hex_view.GetArrayLength() <= m_minimal_array_length);
                    else
                        m_tt_cut_Click(null, null);
                    break;

                case Keys.Delete:
                    if (m_hex_view.SelectionLength == 0)
                        m_hex_view.DeleteAtCursorLocation(m_hex_view.GetArrayLength() <= m_minimal_array_length);
                    else
                        m_tt_cut_Click(null, null);
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// With no selection, this anchors one at the byte the cursor was on before the move;
        /// otherwise it keeps the anchor and stretches to the current byte. The length is negative
        /// when the cursor is before the anchor: anchor 10 and cursor 6 give length -4, which copy
        /// and cut turn into a forward range.
        /// </summary>
        void UpdateSelection(int last_byte_location)
        {
            if (m_hex_view.SelectionLength == 0)
                m_hex_view.SetSelection(last_byte_location, m_hex_view.ByteCursorLocation - last_byte_location);
            else
                m_hex_view.SetSelection(m_hex_view.SelectionStart, m_hex_view.ByteCursorLocation - m_hex_view.SelectionStart);
        }

        /// <summary>
        /// Returns the tallest working area over all screens, or 0 if none are listed.
        /// </summary>
        private int GetMaximumScreenHeight()
        {
            int max_height = 0;

            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                int current_height = Screen.AllScreens[i].WorkingArea.Height;

                if (current_height > max_height)
                    max_height = current_height;
            }

            return max_height;
        }

        /// <summary>
        /// A left click moves the cursor to the clicked point and anchors a zero-length selection
        /// there. MouseMove extends that selection while the button is held.
        /// </summary>
        private void customHexEditControl1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_hex_view.SetCursor(e.Location);
                m_hex_view.SetSelection(m_hex_view.ByteCursorLocation, 0);
                m_hex_view.Refresh();
            }
        }

        /// <summary>
        /// Keeps the view as wide as the panel's client area, assigning only when the width
        /// differs.
        /// </summary>
        private void m_panel_Layout(object sender, LayoutEventArgs e)
        {
            int panel_width = m_panel.ClientRectangle.Width;
            int hex_width = m_hex_view.Width;

            if (panel_width != hex_width)
                m_hex_view.Width = panel_width;
        }

        /// <summary>
        /// Splits the scroll value into a coarse virtual start, a multiple of
        /// m_virtual_location_steps, and a negative pixel offset for the view's top. Example: steps
        /// 5400 and value 12000 give offset -1200 and virtual start 10800. VirtualStartLocation is
        /// assigned only when it changes, so scrolling within one step just moves the control.
        /// </summary>
        private void m_scrollbar_ValueChanged(object sender, EventArgs e)
        {
            // get screen value
            int screen_value = m_scrollbar.Value;

            // generate virtual location step
            int virtual_screen_delta = -(screen_value % m_virtual_location_steps);
            int virtual_location = screen_value + virtual_screen_delta;

            // move control
            m_hex_view.Location = new Point(0, virtual_screen_delta);

            // calc virtual size
            if (m_hex_view.VirtualStartLocation != virtual_location)
                m_hex_view.VirtualStartLocation = virtual_location;
        }

        /// <summary>
        /// Moves one line down in digits, clamped to the position just past the last byte. Example:
        /// 40 bytes (80 digits), cursor 60 and a line jump of 32 move the cursor to 80. The byte
        /// under the cursor before the move becomes the selection anchor.
        /// </summary>
        private void MoveDown(bool selected)
        {
            m_selection_update |= selected;

            int byte_cursor = m_hex_view.ByteCursorLocation;
            int digit_jump = 0;

            if ((m_hex_view.DigitCursorLocation + m_hex_view.GetLineJumpCount()) < (m_hex_view.GetArrayLength() * 2))
                digit_jump = m_hex_view.GetLineJumpCount();
            else
                digit_jump = (m_hex_view.GetArrayLength() * 2) - m_hex_view.DigitCursorLocation;

            m_hex_view.DigitCursorLocation += digit_jump;

            if (selected)
                UpdateSelection(byte_cursor);
        }

        /// <summary>
        /// Moves one line up in digits, clamped at digit 0.
        /// </summary>
        private void MoveUp(bool selected)
        {
            m_selection_update |= selected;

            int byte_cursor = m_hex_view.ByteCursorLocation;
            int digit_jump = 0;

            if ((m_hex_view.DigitCursorLocation - m_hex_view.GetLineJumpCount()) >= 0)
                digit_jump = - m_hex_view.GetLineJumpCount();
            else
                digit_jump = - m_hex_view.DigitCursorLocation;

            m_hex_view.DigitCursorLocation += digit_jump;

            if (selected)
                UpdateSelection(byte_cursor);
        }

        /// <summary>
        /// The cursor may reach twice the array length, the position just past the last byte, where
        /// typing can append.
        /// </summary>
        private void MoveRightDigit(bool selected)
        {
            m_selection_update |= selected;

            int digit_cursor = m_hex_view.DigitCursorLocation;

            if ((m_hex_view.DigitCursorLocation + 1) <= (m_hex_view.GetArrayLength() * 2))
                m_hex_view.DigitCursorLocation += 1;

            if (selected)
                UpdateSelection(digit_cursor >> 1);
        }

        private void MoveLeftDigit(bool selected)
        {
            m_selection_update |= selected;

            int digit_cursor = m_hex_view.DigitCursorLocation;

            if ((m_hex_view.DigitCursorLocation - 1) >= 0)
                m_hex_view.DigitCursorLocation -= 1;

            if (selected)
                UpdateSelection(digit_cursor >> 1);
        }

        /// <summary>
        /// Two digit steps. With Shift, the first step may anchor a new selection and the second
        /// extends it.
        /// </summary>
        private void MoveRightByte(bool selected)
        {
            MoveRightDigit(selected);
            MoveRightDigit(selected);
        }

        private void MoveLeftByte(bool selected)
        {
            MoveLeftDigit(selected);
            MoveLeftDigit(selected);
        }

        /// <summary>
        /// The page size comes from the panel height. The cursor is clamped at digit 0.
        /// </summary>
        private void MovePageUp(bool selected)
        {
            m_selection_update |= selected;

            int digit_cursor = m_hex_view.DigitCursorLocation;

            if ((m_hex_view.DigitCursorLocation - m_hex_view.GetPageJumpCount(m_panel.Height)) >= 0)
                m_hex_view.DigitCursorLocation -= m_hex_view.GetPageJumpCount(m_panel.Height);
            else
                m_hex_view.DigitCursorLocation = 0;

            if (selected)
                UpdateSelection(digit_cursor >> 1);
        }

        /// <summary>
        /// Clamps to the last digit of the last byte (2 × length − 1), whereas MoveDown can reach
        /// one past the end.
        /// </summary>
        private void MovePageDown(bool selected)
        {
            m_selection_update |= selected;

            int digit_cursor = m_hex_view.DigitCursorLocation;

            if ((m_hex_view.DigitCursorLocation + m_hex_view.GetPageJumpCount(m_panel.Height)) < (m_hex_view.GetArrayLength() * 2))
                m_hex_view.DigitCursorLocation += m_hex_view.GetPageJumpCount(m_panel.Height);
            else
                m_hex_view.DigitCursorLocation = (m_hex_view.GetArrayLength() << 1) - 1;

            if (selected)
                UpdateSelection(digit_cursor >> 1);
        }

        /// <summary>
        /// Works like the hex key map, except unshifted Left and Right move a whole byte, because
        /// each typed character fills a whole byte.
        /// </summary>
        private bool ProcessTextNavigationKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Down:
                    MoveDown(false);
                    break;
                case Keys.Shift | Keys.Down:
                    MoveDown(true);
                    break;

                case Keys.Up:
                    MoveUp(false);
                    break;
                case Keys.Shift | Keys.Up:
                    MoveUp(true);
                    break;

                case Keys.PageDown:
                    MovePageDown(false);
                    break;
                case Keys.Shift | Keys.PageDown:
                    MovePageDown(true);
                    break;

                case Keys.PageUp:
                    MovePageUp(false);
                    break;
                case Keys.Shift | Keys.PageUp:
                    MovePageUp(true);
                    break;

                case Keys.Left:
                    MoveLeftByte(false);
                    break;
                case Keys.Right:
                    MoveRightByte(false);
                    break;

                case Keys.Shift | Keys.Left:
                    MoveLeftByte(true);
                    break;
                case Keys.Shift | Keys.Right:
                    MoveRightByte(true);
                    break;

                case Keys.Back:
                    if (m_hex_view.SelectionLength == 0)
                        m_hex_view.BackspaceAtCursorLocation(m_hex_view.GetArrayLength() <= m_minimal_array_length);
                    else
                        m_tt_cut_Click(null, null);
                    break;

                case Keys.Delete:
                    if (m_hex_view.SelectionLength == 0)
                        m_hex_view.DeleteAtCursorLocation(m_hex_view.GetArrayLength() <= m_minimal_array_length);
                    else
                        m_tt_cut_Click(null, null);
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Only the text pane takes characters. Each character's code is cast to a byte, keeping
        /// its low 8 bits, written at the cursor, and the cursor then moves on one byte. In the hex
        /// pane, false passes the character on.
        /// </summary>
        protected override bool ProcessDialogChar(char charCode)
        {
            if (m_hex_view.InputFocus == CustomHexEditControl.EInputFocus.TEXT)
            {
                if (m_hex_view.CursorVisualization == CustomHexEditControl.CursorType.INSERT_CURSOR)
                {
                    m_hex_view.InsertAtCursorLocation();
                }

                if (m_hex_view.CursorVisualization == CustomHexEditControl.CursorType.OVERWRITE_CURSOR)
                {
                    if ((m_hex_view.ByteCursorLocation == m_hex_view.GetArrayLength()))
                    {
                        if ((m_hex_view.GetArrayLength() < m_maximal_array_length))
                            m_hex_view.AddByte();
                    }
                }

                // Nothing is written when the array is at its maximum length and the cursor is
                // past the end.
                if ((m_hex_view.DigitCursorLocation >> 1) < m_hex_view.GetArrayLength())
                {
                    m_hex_view.SetByte((byte)charCode);
                    m_hex_view.DigitCursorLocation += 2;

                    m_hex_view.SetCursorVisibility(true);
                    // Resetting the counter restarts the visible phase of the blink cycle.
                    m_blink_timer = 0;

                    // bringt Position in den sichtbaren Bereich
                    Rectangle r = m_hex_view.GetVirtualDigitRectangle(m_hex_view.DigitCursorLocation);

                    // Scrolls just enough for the cursor's rectangle, in virtual coordinates, to
                    // lie within the panel's visible height.
                    if (r.Top < m_scrollbar.Value)
                        m_scrollbar.Value = r.Top;

                    if (r.Bottom > m_scrollbar.Value + m_panel.ClientRectangle.Height)
                        m_scrollbar.Value = r.Bottom - m_panel.ClientRectangle.Height;
                }

                FitArrayToLimits();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The handlers set m_selection_update when they extend or keep a selection. If it is still
        /// false at the end, the selection is reset for every key except bare modifiers, so
        /// pressing Shift alone before an arrow keeps it.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            m_selection_update = false;

            bool key_processed = false;

            // toggle focus on tab keys
            if ((keyData == Keys.Tab) || (keyData == (Keys.Shift | Keys.Tab)))
            {
                switch (m_hex_view.InputFocus)
                {
                    case CustomHexEditControl.EInputFocus.HEX:
                        m_hex_view.InputFocus = CustomHexEditControl.EInputFocus.TEXT;
                        key_processed = true;
                        break;
                    case CustomHexEditControl.EInputFocus.TEXT:
                        m_hex_view.InputFocus = CustomHexEditControl.EInputFocus.HEX;
                        key_processed = true;
                        break;
                }
            }
            else
            {
                // process key depending on focus
                switch (m_hex_view.InputFocus)
                {
                    case CustomHexEditControl.EInputFocus.HEX:
                        // Digit keys are tried first; A–F count as digits here, so in the hex pane
                        // they never reach navigation.
                        if (ProcessHexInputKey(keyData))
                            key_processed = true;
                        else if (ProcessHexNavigationKey(keyData))
                            key_processed = true;
                        break;
                    case CustomHexEditControl.EInputFocus.TEXT:
                        if (ProcessTextNavigationKey(keyData))
                            key_processed = true;
                        break;
                }
            }

            // toggle CursorVisualization on insert key
            if (keyData == Keys.Insert)
            {
                // Insert is neither a digit nor a navigation key, so routing leaves it
                // unprocessed; it is handled here.
                switch (m_hex_view.CursorVisualization)
                {
                    case CustomHexEditControl.CursorType.INSERT_CURSOR:
                        m_hex_view.CursorVisualization = CustomHexEditControl.CursorType.OVERWRITE_CURSOR;
                        key_processed = true;
                        break;
                    case CustomHexEditControl.CursorType.OVERWRITE_CURSOR:
                        m_hex_view.CursorVisualization = CustomHexEditControl.CursorType.INSERT_CURSOR;
                        key_processed = true;
                        break;

                }
            }
            else if ((keyData | Keys.Shift) == (Keys.Home | Keys.Shift))
            {
                // Home and Shift+Home both match because Shift is OR'ed into both sides. The
                // cursor goes to the first byte of its line. Example: 16 bytes per line and cursor
                // 37 give 37 / 16 = 2, so byte 32.
                int act_loc = m_hex_view.ByteCursorLocation;
                
                int in_line_loc = act_loc / m_hex_view.BytesPerLine;
                
                m_hex_view.ByteCursorLocation = (in_line_loc * m_hex_view.BytesPerLine);

                if (keyData == (Keys.Home | Keys.Shift))
                {
                    UpdateSelection(act_loc);
                    m_selection_update = true;
                }
            }
            else if ((keyData | Keys.Shift) == (Keys.End | Keys.Shift))
            {
                // Goes to the last byte of the line, or to the last byte of the array on a short
                // final line. Example: 16 per line, cursor 37 and 40 bytes give 47, clamped to 39.
                int act_loc = m_hex_view.ByteCursorLocation;
                int bytes_per_line = m_hex_view.BytesPerLine;
                int in_line_loc = act_loc / bytes_per_line;
                int new_loc = (in_line_loc * bytes_per_line) + (bytes_per_line - 1);
                if (new_loc >= m_hex_view.GetArrayLength())
                    new_loc = m_hex_view.GetArrayLength() - 1;
                m_hex_view.ByteCursorLocation = (new_loc);

                if (keyData == (Keys.End | Keys.Shift))
                {
                    UpdateSelection(act_loc);
                    m_selection_update = true;
                }
            }
            else if (keyData == (Keys.A | Keys.Control))
            {
                m_hex_view.SetSelection(0, m_hex_view.GetArrayLength());
                m_selection_update = true;
            }
            else if (keyData == (Keys.X | Keys.Control))
            {
                m_tt_cut_Click(null, null);
            }
            else if (keyData == (Keys.V | Keys.Control))
            {
                m_tt_paste_Click(null, null);
            }
            else if (keyData == (Keys.C | Keys.Control))
            {
                // Copy sets the flag so the copied selection stays visible.
                m_tt_copy_Click(null, null);
                m_selection_update = true;
            }

            if (m_selection_update == false)
            {
                // Bare modifier presses keep the selection; any other key drops it.
                switch (keyData)
                {
                    case Keys.Shift:
                    case Keys.Shift | Keys.ShiftKey:
                    case Keys.Control:
                    case Keys.Control | Keys.ControlKey:
                    case Keys.Control | Keys.Menu:
                    case Keys.Alt:
                    case Keys.Alt | Keys.Menu:
                        break;
                    default:
                        m_hex_view.SetSelection(0, 0);
                        break;
                }
            }

            if (key_processed)
            {
                // A processed key restores the length limits, restarts the blink cycle and scrolls
                // the cursor into view. Unprocessed keys fall through to the base class.
                FitArrayToLimits();

                m_hex_view.SetCursorVisibility(true);
                m_blink_timer = 0;

                // bringt Position in den sichtbaren Bereich
                Rectangle r = m_hex_view.GetVirtualDigitRectangle(m_hex_view.DigitCursorLocation);

                if (r.Top < m_scrollbar.Value)
                    m_scrollbar.Value = r.Top;

                if (r.Bottom > m_scrollbar.Value + m_panel.ClientRectangle.Height)
                    m_scrollbar.Value = r.Bottom - m_panel.ClientRectangle.Height;

                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
    }
}

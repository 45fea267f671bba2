/*
 * Turns hex digit keys into nibble edits of the byte at the cursor. GetKeyValue maps a key to
 * 0–15, with 16 meaning "not a hex digit". AddDigit then may insert a byte (insert mode, at an
 * upper nibble) or append one (overwrite mode, at the end), writes the nibble and advances the
 * digit cursor. The digit cursor counts two positions per byte, and the array and maximum length
 * limit how far it moves.
 */
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class HexEditControl : UserControl
    {
        public bool IsContextMenuActive
        {
            get { return m_context_menu_strip.Visible; }
        }

        /// <summary>
        /// Keeps the low nibble and replaces the high one. Example: original 0x3A with digit 0x7
        /// gives 0x7A. Bits of digit above the low four are shifted out of the byte.
        /// </summary>
        byte SetUpperDigit(byte original, byte digit)
        {
            original = (byte)(original & 0x0F);
            digit = (byte)(digit << 4);
            return (byte)(digit | original);
        }

        /// <summary>
        /// Keeps the high nibble and replaces the low one. Example: 0x3A with digit 0x7 gives 0x37.
        /// </summary>
        byte SetLowerDigit(byte original, byte digit)
        {
            original = (byte)(original & 0xF0);
            digit = (byte)(digit & 0x0F);
            return (byte)(digit | original);
        }

        /// <summary>
        /// Letters match with or without Shift. Digit keys match only without modifiers, so
        /// Shift+D1 returns 16, as does every other unlisted key.
        /// </summary>
        public static byte GetKeyValue(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.D0:
                case Keys.NumPad0:
                    return 0;
                case Keys.D1:
                case Keys.NumPad1:
                    return 1;
                case Keys.D2:
                case Keys.NumPad2:
                    return 2;
                case Keys.D3:
                case Keys.NumPad3:
                    return 3;
                case Keys.D4:
                case Keys.NumPad4:
                    return 4;
                case Keys.D5:
                case Keys.NumPad5:
                    return 5;
                case Keys.D6:
                case Keys.NumPad6:
                    return 6;
                case Keys.D7:
                case Keys.NumPad7:
                    return 7;
                case Keys.D8:
                case Keys.NumPad8:
                    return 8;
                case Keys.D9:
                case Keys.NumPad9:
                    return 9;
                case Keys.A:
                case Keys.A | Keys.Shift:
                    return 10;
                case Keys.B:
                case Keys.B | Keys.Shift:
                    return 11;
                case Keys.C:
                case Keys.C | Keys.Shift:
                    return 12;
                case Keys.D:
                case Keys.D | Keys.Shift:
                    return 13;
                case Keys.E:
                case Keys.E | Keys.Shift:
                    return 14;
                case Keys.F:
                case Keys.F | Keys.Shift:
                    return 15;
                default:
                    return 16;
            }
        }

        public static bool IsValidKeyValue(Keys keyData)
        {
            return (GetKeyValue(keyData) < 16);
        }

        /// <summary>
        /// Insertion is allowed while the array is below the maximum length, or when it is full but
        /// the cursor is on an existing byte rather than one past the end.
        /// </summary>
        bool CanInsert
        {
            get
            {
                int array_length = m_hex_view.GetArrayLength();
                int byte_cursor_location = m_hex_view.ByteCursorLocation;

                if (array_length < m_maximal_array_length)
                    return true;

                if (byte_cursor_location < array_length)
                    return true;

                return false; 
            }
        }

        private void AddDigit(byte digit)
        {
            // In insert mode a byte is inserted only when typing starts at an upper nibble, so the
            // second digit edits the byte just inserted. When insertion is not allowed, the digit
            // is dropped.
            if (m_hex_view.CursorVisualization == CustomHexEditControl.CursorType.INSERT_CURSOR)
            {
                if (m_hex_view.IsCursorAtUpperLocation())
                {
                    if (CanInsert)
                        m_hex_view.InsertAtCursorLocation();
                    else
                        return;
                }
            }

            // In overwrite mode, a cursor one past the last byte appends a new byte if the maximum
            // length allows.
            if (m_hex_view.CursorVisualization == CustomHexEditControl.CursorType.OVERWRITE_CURSOR)
            {
                if ((m_hex_view.ByteCursorLocation == m_hex_view.GetArrayLength()))
                {
                    if ((m_hex_view.GetArrayLength() < m_maximal_array_length))
                        m_hex_view.AddByte();
                }
            }

            // Digit position 2n is the upper nibble of byte n and 2n+1 is the lower one. Example:
            // digit cursor 5 is byte 2, lower nibble.
            int digit_cursor_location = m_hex_view.DigitCursorLocation;
            int byte_cursor_location = digit_cursor_location >> 1;
            bool upper_digit = (digit_cursor_location & 0x1) == 0;

            // The array is not longer than the cursor byte when nothing could be appended at the
            // maximum length; then no byte is written.
            if (m_hex_view.GetArrayLength() > byte_cursor_location)
            {
                // get original byte
                byte value = (byte)m_hex_view.GetByte(byte_cursor_location);

                // set part of it
                if (upper_digit)
                    m_hex_view.SetByte(SetUpperDigit(value, digit));
                else
                    m_hex_view.SetByte(SetLowerDigit(value, digit));

                // The cursor stays put when advancing would reach a byte index at or past the
                // maximum. Example: max 4 and cursor 7 (last nibble of byte 3) gives 8 >> 1 = 4,
                // so the cursor stays at 7.
                int next_digit_cursor_location = m_hex_view.DigitCursorLocation + 1;
                if ((next_digit_cursor_location >> 1) >= m_maximal_array_length)
                    next_digit_cursor_location = m_hex_view.DigitCursorLocation;

                // check if end framing is kept
                if (next_digit_cursor_location <= (m_hex_view.GetArrayLength() * 2))
                    m_hex_view.DigitCursorLocation = next_digit_cursor_location;
            }
        }
    }
}

/*
 * Renders a byte array as a hex dump. Each line holds a zero-padded hex offset with a colon,
 * followed by two-digit uppercase hex values spaced three character widths apart. SetContent
 * stores the bytes and the offset digit count, and the width, height and drawing calculations all
 * read both. Draw sends printer output to a path that pushes lines past page breaks, and screen
 * output to a path that draws only the rows inside the clip. With details hidden, only "..." is
 * drawn, on one line.
 */
using System.Drawing;
using brabevex.Midevo.MagicLocal;

namespace brabevex.I2cStudio
{
    public class MasterByteArrayBox : MasterDrawingBox
    {
        #region Internal Storage

        /// <summary>
        /// Starts as an empty array rather than null, so the Length checks in the layout and
        /// drawing code need no null test.
        /// </summary>
        private byte[] m_byte_array = new byte[0];

        /// <summary>
        /// Holds one "X2" string per byte value, indexed by the byte. The static constructor fills
        /// it once, so drawing looks up text instead of formatting each byte.
        /// </summary>
        private static string[] m_hex_strings;
        static MasterByteArrayBox()
        {
            m_hex_strings = new string[256];
            for (int  i = 0; i < m_hex_strings.Length; i++)
            {
                m_hex_strings[i] = i.ToString("X2");
            }
        }
        #endregion

        public MasterByteArrayBox(string name) : base(name)
        {
        }

        #region Internal Info

        /// <summary>
        /// Hex digit count of the array length. For example, length 300 is 0x12C, which gives 3. It
        /// pads every printed offset and sizes the offset column.
        /// </summary>
        private int m_address_digit_count;

        #endregion

        /// <summary>
        /// Copies the bytes into a new array, so the clone and this box do not share a buffer.
        /// SetContent, by contrast, keeps the caller's array.
        /// </summary>
        public override MasterDrawingBox CreateDataClone()
        {
            MasterByteArrayBox mbab = new MasterByteArrayBox(Name);

            mbab.m_byte_array = (byte[])m_byte_array.Clone();
            mbab.m_address_digit_count = m_address_digit_count;

            return mbab;
        }
       
        /// <summary>
        /// True only when a page break falls strictly inside the first line. The box then has to
        /// start on the next page. For example, with a font height of 12, a break at 5 gives true,
        /// while a break at 0 or 12 gives false.
        /// </summary>
        public override bool AnyContentBeforePageBreak(DrawingContext context, int page_break_location)
        {
            if (page_break_location <= 0)
                return false;
            if (page_break_location < context.FontSize.Height)
                return true; // we need next whole line
            return false;
        }

        private static string GetHexString(byte b)
        {
            return m_hex_strings[b];
        }

        /// <summary>
        /// A non-null array is kept by reference, so later changes the caller makes to it show up
        /// on the next draw. Null resets the box to empty with zero digits.
        /// </summary>
        public void SetContent(byte[] list)
        {
            if (list == null)
            {
                m_byte_array = new byte[0];
                m_address_digit_count = 0;
                return;
            }

            m_byte_array = list;
            // A length of 16 formats as "10", giving 2 digits. A length of 0 formats as "0",
            // giving 1 digit.
            m_address_digit_count = m_byte_array.Length.ToString("X").Length;
        }

        #region Core Drawing

        protected override bool CanDraw(DrawingContext context, Rectangle logical_area)
        {
            if (logical_area.Width < context.FontSize.Width * 2)
                return false;
            return true;
        }

        protected override int GetMaxWidth_BG(DrawingContext context)
        {
            if (context.Format.HideDetails)
            {
                return context.FontSize.Width * 3;
            }

            if (m_byte_array.Length == 0)
                return 0;

            // The maximum width puts every byte on one line: the offset column plus three
            // character widths per byte.
            int width = context.FontSize.Width;
            int address_width = (m_address_digit_count + 1) * width;
            // Counts how many values would fit in int.MaxValue. If the array is at least that
            // long, the width saturates at int.MaxValue instead of overflowing the multiplication
            // below.
            int values_per_line = (int.MaxValue - address_width) / (width * 3);

            if (values_per_line <= m_byte_array.Length)
                return int.MaxValue; 

            // For example, 16 bytes with a character width of 8 and 2 digits gives 24 + 16*3*8 =
            // 408.
            return address_width + m_byte_array.Length * 3 * width;
        }

        protected override int GetMinWidth_BG(DrawingContext context)
        {
            if (context.Format.HideDetails)
            {
                return GetMaxWidth_BG(context);
            }

            if (m_byte_array.Length == 0)
                return GetMaxWidth_BG(context);

            int width = context.FontSize.Width;
            int address_width = (m_address_digit_count + 1) * width;
            // The minimum width fits the offset column and a single value.
            return width * 3 + address_width;
        }

        /// <summary>
        /// Returns how many whole values fit after the offset column. A result of 0 makes every
        /// caller draw nothing and report zero height. For example, width 200, character width 8
        /// and 2 digits give (200-24)/24 = 7.
        /// </summary>
        private int GetValuesPerLine(DrawingContext context, int width)
        {
            int x_size = context.FontSize.Width;
            int address_width = (m_address_digit_count + 1) * x_size;
            if (x_size == 0) return 0;
            if ((width - address_width) < (x_size * 3)) return 0;
            int values_per_line = (width - address_width) / (x_size * 3);
            return values_per_line;
        }

        /// <summary>
        /// Finds the line's top from its index and y. If the format's page break lands strictly
        /// inside that line, returns the distance from the line's top to the break, which callers
        /// add to y. Otherwise it returns 0. For example, a line top of 100, height 12 and a break
        /// at 106 give 6.
        /// </summary>
        private int GetPageBreakSpace(DrawingContext context, int line_number, int y)
        {
            // returns the space required on this line to get to next page.

            int line_height = context.FontSize.Height;

            int line_top = line_number * line_height + y;
            int line_bottom = line_top + line_height;
            int next_page_break = context.Format.GetFirstPageBreak(line_top, line_height);
            if (next_page_break > line_top && next_page_break < line_bottom)
            {
                int delta = next_page_break - line_top;
                return delta;
            }

            return 0;
        }

        protected override int GetBoxHeight_BG(DrawingContext context, int width, int y)
        {
            if (context.Format.HideDetails)
            {
                int pb_hide = 0;
                if (context.TargetDevice == DrawingContext.ETargetDevice.PRINTER)
                    pb_hide = GetPageBreakSpace(context, 0, y);

                // The hidden form is one line tall, plus any page-break shift on the printer.
                return context.FontSize.Height + pb_hide;
            }

            int values_per_line = GetValuesPerLine(context, width);
            if (values_per_line == 0)
                return 0;

            // Rounds the line count up. For example, 20 bytes at 7 per line gives 3 lines.
            int total_lines = (m_byte_array.Length + (values_per_line - 1)) / values_per_line;
            int y_add = 0;
            if (context.TargetDevice == DrawingContext.ETargetDevice.PRINTER)
            {
                // Each line is checked at a y already shifted by the earlier additions, so the
                // added space matches the way DrawPrinter moves y before each line.
                for (int i = 0; i < total_lines; i++)
                {
                    int pb_add = GetPageBreakSpace(context, i, y + y_add);
                    y_add += pb_add;
                }
            }

            int total_height = total_lines * context.FontSize.Height + y_add;

            return total_height;
        }
        #endregion

        #region Drawing Functions

        protected override void Draw(DrawingContext context, Rectangle logical_area)
        {
            // Device values other than PRINTER and SCREEN draw nothing.
            switch (context.TargetDevice)
            {
                case DrawingContext.ETargetDevice.PRINTER:
                    DrawPrinter(context, logical_area);
                    break;
                case DrawingContext.ETargetDevice.SCREEN:
                    DrawScreen(context, logical_area);
                    break;
            }
        }

        private void DrawPrinter(DrawingContext context, Rectangle logical_area)
        {
            if (context.Format.HideDetails)
            {
                int y_hide = logical_area.Y + GetPageBreakSpace(context, 0, logical_area.Y);
                context.DrawString("...", logical_area.X, y_hide);
                return;
            }

            int values_per_line = GetValuesPerLine(context, logical_area.Width);
            if (values_per_line == 0)
                return;
            // For example, 20 bytes at 7 per line gives 2 filled lines and 6 extra values.
            int filled_lines = m_byte_array.Length / values_per_line;
            int extra_values = m_byte_array.Length % values_per_line;

            int y = logical_area.Y;
            int y_add = GetPageBreakSpace(context, 0, y);
            // Values start after the offset digits, the colon and one blank column.
            int x_offset = (m_address_digit_count + 2) * context.FontSize.Width;

            y += y_add;
            int address = 0;
            string address_string = "";
            for (int line = 0; line < filled_lines; line++)
            {
                address = values_per_line * line;

                // For example, address 14 with 2 digits becomes "0E:".
                address_string = address.ToString("X").PadLeft(m_address_digit_count, '0') + ":";
                context.DrawString(address_string, logical_area.X, y);

                for (int i = 0; i < values_per_line; i++)
                {
                    int x = logical_area.X + x_offset +
                        context.FontSize.Width * 3 * i;

                    string value = GetHexString(m_byte_array[line * values_per_line + i]);
                    context.DrawString(value, x, y);
                }

                y += context.FontSize.Height;

                y_add = GetPageBreakSpace(context, 0, y);
                y += y_add;
            }

            // The final line is drawn even when extra_values is 0, in which case it shows only an
            // offset equal to the array length.
            address = filled_lines * values_per_line;
            address_string = address.ToString("X").PadLeft(m_address_digit_count, '0') + ":";
            context.DrawString(address_string, logical_area.X, y);

            for (int j = 0; j < extra_values; j++)
            {
                int x = logical_area.X + x_offset +
                    context.FontSize.Width * 3 * j;

                string value = GetHexString(m_byte_array[filled_lines * values_per_line + j]);
                context.DrawString(value, x, y);
            }
        }

        private void DrawScreen(DrawingContext context, Rectangle logical_area)
        {
            int x_start = logical_area.X;
            int y_start = logical_area.Y;

            if (context.Format.HideDetails)
            {
                context.DrawString("...", x_start, y_start);
                return;
            }

            int width = logical_area.Width;
            int values_per_line = GetValuesPerLine(context, width);
            if (values_per_line == 0)
                return;
            // Round-up division, as in GetBoxHeight_BG.
            int total_lines = (m_byte_array.Length + (values_per_line - 1)) / values_per_line;

            Rectangle r = context.Clip;
            // round down the first row
            int first_line = (r.Y - logical_area.Y) / context.FontSize.Height;
            // round up the last row
            int last_line = (context.FontSize.Height + context.Clip.Bottom - logical_area.Y) / context.FontSize.Height;
            // A clip that starts above the box gives a negative row, which is clamped to the first
            // row.
            if (first_line < 0)
                first_line = 0;

            int address_offset = (m_address_digit_count + 2) * context.FontSize.Width;
            // index follows the next byte to draw, starting at the first visible row. The trailing
            // row below continues from it.
            int index = first_line * values_per_line;
            int x = x_start;
            int y = y_start + first_line * context.FontSize.Height;

            // now draw rows we need for context.Clip
            
            if (last_line > (total_lines - 1))
                last_line = total_lines - 1; // to make sure that we don't get half-line at the end.

            int address;
            string address_string = "";
            // Draws full rows up to but not including last_line. That row is drawn afterwards with
            // its values bounded by the array length, which covers a partial final row. For
            // example, with 20 bytes at 7 per line, last_line is clamped to 2, rows 0 and 1 are
            // drawn here, and row 2 shows bytes 14 to 19.
            for (int i = first_line; i < last_line; i++)
            {
                address = i * values_per_line;
                address_string = address.ToString("X").PadLeft(m_address_digit_count, '0') + ":";
                context.DrawString(address_string, x, y);
                x += address_offset;

                for (int j = 0; j < values_per_line; j++)
                {
                    context.DrawString(GetHexString(m_byte_array[index]), x, y);
                    index++;
                    x += context.FontSize.Width * 3;
                }

                x = x_start; // the same starting X point for each row
                y += context.FontSize.Height; // next row
            }

            address = last_line * values_per_line;
            // An empty array gives total_lines 0 and last_line -1, which would produce a negative
            // offset without this clamp.
            if (address <=0)
                address = 0;
            address_string = address.ToString("X").PadLeft(m_address_digit_count, '0') + ":";
            context.DrawString(address_string, x, y);
            x += address_offset;

            // now draw the extra items;
            for (int i = index; i < m_byte_array.Length && (i - index) < values_per_line; i++)
            {
                // This loop stops at the array end or after one row of values, whichever comes
                // first.
                context.DrawString(GetHexString(m_byte_array[i]), x, y);
                x += context.FontSize.Width * 3;
            }
        }
        #endregion

    }
}

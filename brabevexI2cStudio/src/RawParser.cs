/*
 * Draws each raw trace message into one row of the AdvancedLister. The lister calls LockNeeded to
 * take and release the formatter's mutex around its work. For each row it then calls RowNeeded,
 * which either collapses rows past the formatter's message count or calls FillRawMessage.
 * FillRawMessage writes the per-message cells (number and times) once. It then walks the message's
 * sub-messages from top to bottom, drawing icons, address, direction, length and data at a shared
 * vertical position, with separator lines between them. m_last_address carries state through that
 * walk so that a repeated address is drawn only once.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Fills one list row per message from DorlenexTraceFormatter. Column numbers 0..8 used here match
    /// RawModeManager's column constants.
    /// </summary>
    class RawParser : MessageViewParser
    {
        #region Attributes
        /// <summary>
        /// Characters CalcTimeStrings treats as the start of the fractional or clock part: a colon
        /// and the first character of the current culture's currency decimal separator, read once
        /// at construction.
        /// </summary>
        private readonly char[] m_time_separator_list; 
        private readonly Size m_icon_size;
        /// <summary>
        /// Address text last drawn in the current row; reset at the start of every row.
        /// </summary>
        private string m_last_address;
        /// <summary>
        /// Two-character markers (backslash followed by 2 or 1) inside data strings that switch
        /// between error and normal colouring.
        /// </summary>
        private readonly string[] m_split_separator;
        #endregion
        #region Static Attributs
        /// <summary>
        /// Static bitmaps loaded once for all parsers; each known status, speed, start/stop,
        /// direction and address type string maps to one of them.
        /// </summary>
        private readonly static Bitmap BITMAP_TRACER_OK = Properties.Resources.tracer__ok;
        private readonly static Bitmap BITMAP_TRACER_NACK = Properties.Resources.tracer__nack;
        private readonly static Bitmap BITMAP_TRACER_NACK_ADDR = Properties.Resources.tracer__nack_addr;
        private readonly static Bitmap BITMAP_TRACER_ERR = Properties.Resources.tracer__err;
        private readonly static Bitmap BITMAP_TRACER_LS = Properties.Resources.tracer__ls;
        private readonly static Bitmap BITMAP_TRACER_HS = Properties.Resources.tracer__hs;
        private readonly static Bitmap BITMAP_TRACER_SP = Properties.Resources.tracer__sp;
        private readonly static Bitmap BITMAP_TRACER_S = Properties.Resources.tracer__s;
        private readonly static Bitmap BITMAP_TRACER_P = Properties.Resources.tracer__p;
        private readonly static Bitmap BITMAP_TRACER_TX = Properties.Resources.tracer__tx;
        private readonly static Bitmap BITMAP_TRACER_RX = Properties.Resources.tracer__rx;
        private readonly static Bitmap BITMAP_TRACER_ADDR7 = Properties.Resources.tracer__addr7;
        private readonly static Bitmap BITMAP_TRACER_ADDR8 = Properties.Resources.tracer__addr8;
        private readonly static Bitmap BITMAP_TRACER_ADDR10 = Properties.Resources.tracer__addr10;
        #endregion
        public RawParser(HardwareInfo hwinfo, DorlenexTraceValueList msgs,
            DorlenexMap dorlenex_map, DorlenexTraceFormatter dorlenex_formatter,
            Graphics graph)
            : base(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph)
        {            
            // All icon positions and minimum row heights use the OK bitmap's size.
            m_icon_size = BITMAP_TRACER_OK.Size;

            NumberFormatInfo number_format = Thread.CurrentThread.CurrentCulture.NumberFormat;
            m_time_separator_list = new char[] { ':' , number_format.CurrencyDecimalSeparator[0] };
            m_split_separator = new string[] { "\\2", "\\1" };
        }

        public override void LockNeeded(AdvancedLister sender, bool lock_needed)
        {
            // Called by the lister to bracket its access; each call with true must be followed by
            // one with false to release the formatter's mutex.
            if (lock_needed)
            {
                DorlenexTraceFormatter.MutexEnter();
            }
            else
            {
                DorlenexTraceFormatter.MutexExit();
            }
        }

        public override void RowNeeded(AdvancedLister sender, AdvListerRow row)
        {
            // Rows at or past the formatter's count get zero height, e.g. with 10 messages, row
            // index 10 collapses. Filled rows are at least one icon plus 2 pixels high.
            if (DorlenexTraceFormatter.Count <= (int)row.Index)
            {
                row.MinimumHeight = 0;
            }
            else
            {
                FillRawMessage(row);
                row.MinimumHeight = m_icon_size.Height + 2;
            }
        }

        public override bool IsRowCompleted(long index)
        {
            // Takes the lock itself and releases it in finally, so it is freed even when the
            // lookup throws.
            DorlenexTraceFormatter.MutexEnter();
            try
            {
                DorlenexTraceFormatter.RawSubMessage message;
                DorlenexTraceFormatter.RawSubMessageBase[] array = DorlenexTraceFormatter.GetRawMsg((int)index).ToArray();

                // A message counts as finished when its last sub-message has a stop (start_stop
                // "SP" or " P") or is an error; otherwise it is still open.
                message = array[array.Length - 1] as DorlenexTraceFormatter.RawSubMessage;
                if (message != null && message.start_stop.Contains("P"))
                {
                    return true;
                }

                if (array[array.Length - 1] is DorlenexTraceFormatter.RawSubMessageError)
                {
                    return true;
                }
            }
            finally
            {
                DorlenexTraceFormatter.MutexExit();
            }
            return false;
        }


        private void FillRawMessage(AdvListerRow row)
        {
            // Cleared per row so that the first sub-message always draws its address.
            m_last_address = "";

            bool new_address = false;

            DorlenexTraceFormatter.RawSubMessage message;
            DorlenexTraceFormatter.RawSubMessageError error;
            DorlenexTraceFormatter.RawSubMessageBase array_element;
            DorlenexTraceFormatter.RawSubMessageBase[] array;
            // Shared draw position for all sub-messages: X stays at 2 while Y moves down after
            // each one.
            PointF position = new PointF(2, 1);

            int index = (int)row.Index;
            // These per-message cells are drawn before the empty check, so a message without
            // sub-messages still shows its number and times.
            DrawMessageNumber(row, index);
            DrawMsgTime(row, index);
            DrawAbsTime(row, index);
            DrawIdleTime(row, index);

            array = DorlenexTraceFormatter.GetRawMsg(index).ToArray();

            if (array.Length == 0)
            {
                return;
            }

            for (int i = 0; i < array.Length; i++)
            {
                array_element = array[i];
                // The status icon is drawn for every element, including ones that are neither a
                // normal sub-message nor an error.
                DrawMessageStatus(row, array_element.status, position);
                message = array[i] as DorlenexTraceFormatter.RawSubMessage;

                if (message != null)
                {
                    DrawSubMessageStatus(row, message.speed, message.start_stop, position);
                    // True only when the address differed from the previous one and the address
                    // column is visible.
                    new_address = DrawSubMessageAddress(row, message.i2c_addr_type, message.i2c_addr + " " + message.i2c_addr_alias, position);
                    // Taken right after the address block so its bottom edge can be compared with
                    // how far the data text reached.
                    PointF last_position = row.NextTextLinePosition;
                    DrawSubMessageDirection(row, message.direction, position);
                    DrawDataLength(row, message.data_length, position);
                    DrawData(row, message.data, position);

                    // Next Y is below the lowest text drawn so far, but at least one icon height
                    // plus 2 from the row's top.
                    position.Y = Math.Max(row.NextTextLinePosition.Y, m_icon_size.Height + 2);
                    // When the address text reaches lower than the data and more elements follow,
                    // Y stays at the data's end. This lets the next same-address sub-message
                    // continue directly below. Only a following sub-message with a different
                    // address moves Y down to the address text's end. In all other cases Y becomes
                    // row.Height.
                    if (position.Y < last_position.Y && i + 1 < array.Length)
                    {
                        // line pulls out, because there are more data strings in the address:
                        message = array[i + 1] as DorlenexTraceFormatter.RawSubMessage;
                        if (message != null && m_last_address != message.i2c_addr + " " + message.i2c_addr_alias)
                        {
                            // next element is message with other address:
                            position.Y = (int)last_position.Y;
                        }
                    }
                    else
                    {
                        position.Y = row.Height;
                    }
                    // Separator lines are drawn only between sub-messages, half a pixel below Y.
                    // The address column gets one only when this sub-message drew a new address
                    // and is not the first.
                    if (i < array.Length - 1)
                    {
                        if (new_address && i > 0)
                        {
                            row.DrawLine(2, SeparatorLinePen, 0, position.Y + 0.5f, row.Columns[2], position.Y + 0.5F, true);
                        }
                        row.DrawLine(1, SeparatorLinePen, 0, position.Y + 0.5f, row.Columns[1], position.Y + 0.5F, true);
                        row.DrawLine(6, SeparatorLinePen, 0, position.Y + 0.5f, row.Columns[6], position.Y + 0.5F, true);
                        row.DrawLine(7, SeparatorLinePen, 0, position.Y + 0.5f, row.Columns[7], position.Y + 0.5F, true);
                        row.DrawLine(8, SeparatorLinePen, 0, position.Y + 0.5f, row.Columns[8], position.Y + 0.5F, true);
                    }
                    // Two pixels of spacing before the next element.
                    position.Y += 2;
                }
                else
                {
                    // Errors draw only their description in the data column; Y then follows that
                    // text as for normal sub-messages.
                    error = array[i] as DorlenexTraceFormatter.RawSubMessageError;
                    if (error != null)
                    {
                        DrawSubMessageError(row, ((DorlenexTraceFormatter.RawSubMessageBase)error).status, error.error_description, position);
                        position.Y = Math.Max(row.NextTextLinePosition.Y, m_icon_size.Height + 2);
                    }
                }
            }
        }

        private void DrawMessageNumber(AdvListerRow row, int index)
        {
            // A column width of zero or less means the column is hidden, so nothing is drawn;
            // every Draw method below uses the same check with its own column number.
            if (row.Columns[0] <= 0)
            {
                return;
            }
            row.DrawString(0, index.ToString(), Font, Brush, StringAlignment.Near, 1);
        }

        private void DrawMessageStatus(AdvListerRow row, string status, PointF position)
        {
            if (row.Columns[1] <= 0)
            {
                return;
            }

            // Status strings other than these four draw no icon.
            if (status == "OK")
            {
                row.DrawImage(1, BITMAP_TRACER_OK, position.X, position.Y, GdiDrawingInstance.DrawOk);
            }
            else if (status == "NACK")
            {
                row.DrawImage(1, BITMAP_TRACER_NACK, position.X, position.Y, GdiDrawingInstance.DrawNack);
            }
            else if (status == "ADDR")
            {
                row.DrawImage(1, BITMAP_TRACER_NACK_ADDR, position.X, position.Y, GdiDrawingInstance.DrawNackAddr);
            }
            else if (status == "ERR")
            {
                row.DrawImage(1, BITMAP_TRACER_ERR, position.X, position.Y, GdiDrawingInstance.DrawErr);
            }
        }

        private void DrawSubMessageStatus(AdvListerRow row, string speed,
            string start_stop, PointF position)
        {
            if (row.Columns[1] <= 0)
            {
                return;
            }
            // The speed icon sits right of the status icon and the start/stop icon right of that.
            // With a 16 pixel icon, x is 19 and then 36.
            float x_pos = 1 + 2 + m_icon_size.Width;

            switch (speed)
            {
                case "LS":
                    row.DrawImage(1, BITMAP_TRACER_LS, x_pos, position.Y, GdiDrawingInstance.DrawLowSpeed);
                    break;
                case "HS":
                    row.DrawImage(1, BITMAP_TRACER_HS, x_pos, position.Y, GdiDrawingInstance.DrawHighSpeed);
                    break;
                default:
                    break;
            }
            x_pos += m_icon_size.Width + 1;
            // Start/stop codes are two characters, with a space in place of the missing part;
            // other values draw nothing.
            if (start_stop == "SP")
            {
                row.DrawImage(1, BITMAP_TRACER_SP, x_pos, position.Y, GdiDrawingInstance.DrawStartStop);
            }
            else if (start_stop == "S ")
            {
                row.DrawImage(1, BITMAP_TRACER_S, x_pos, position.Y, GdiDrawingInstance.DrawStart);
            }
            else if (start_stop == " P")
            {
                row.DrawImage(1, BITMAP_TRACER_P, x_pos, position.Y, GdiDrawingInstance.DrawStop);
            }
        }

        private void DrawMsgTime(AdvListerRow row, int index)
        {
            if (row.Columns[3] <= 0 )
            {
                return;
            }
            row.DrawString(3, CalcTimeStrings(DorlenexTraceFormatter.GetMsgTime(index)),
                Font, Brush, StringAlignment.Far, 1);
        }

        private void DrawAbsTime(AdvListerRow row, int index)
        {
            if (row.Columns[4] <= 0)
            {
                return;
            }
            // Short mode aligns the time through CalcTimeStrings. Complete and relative mode draw
            // the formatter's full string, with relative mode measured against AbsTimeOffset. Any
            // other mode leaves the cell empty.
            switch (AbsTimeMode)
            {
                case MessageViewerControl.ABS_TIME_MODE.SHORT_MODE:
                    row.DrawString(4, CalcTimeStrings(DorlenexTraceFormatter.GetAbsTime(index, 0)),
                        Font, Brush, StringAlignment.Far, 1);
                    break;
                case MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE:
                    row.DrawString(4, DorlenexTraceFormatter.GetAbsTimeComplete(index, 0),
                        Font, Brush, StringAlignment.Far, 1);
                    break;
                case MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE:
                    row.DrawString(4,
                        DorlenexTraceFormatter.GetAbsTimeComplete(index, AbsTimeOffset),
                        Font, Brush, StringAlignment.Far, 1);
                    break;
                default:
                    break;
            }
        }

        private void DrawIdleTime(AdvListerRow row, int index)
        {
            if (row.Columns[5] <= 0)
            {
                return;
            }
            row.DrawString(5, CalcTimeStrings(DorlenexTraceFormatter.GetToPrevMsgTime(index)),
                Font, Brush, StringAlignment.Far, 1);
        }

        private void DrawSubMessageDirection(AdvListerRow row, string direction, PointF position)
        {
            if (row.Columns[6] <= 0)
            {
                return;
            }

            if (direction == "TX")
            {
                row.DrawImage(6, BITMAP_TRACER_TX, position.X, position.Y, GdiDrawingInstance.DrawTx);
            }
            else if (direction == "RX")
            {
                row.DrawImage(6, BITMAP_TRACER_RX, position.X, position.Y, GdiDrawingInstance.DrawRx);
            }
        }

        private bool DrawSubMessageAddress(AdvListerRow row, string type, string address, PointF position)
        {
            if (row.Columns[2] <= 0)
            {
                return false;
            }
            // A sub-message whose address text matches the previous one leaves the address cell
            // blank and returns false. When the column is hidden, m_last_address is not updated
            // and false is returned too.
            if (address == m_last_address)
            {
                return false;
            }
            m_last_address = address;
            switch (type)
            {
                case "7":
                    row.DrawImage(2, BITMAP_TRACER_ADDR7, position.X, position.Y, GdiDrawingInstance.Draw7Bit);
                    break;
                case "8":
                    row.DrawImage(2, BITMAP_TRACER_ADDR8, position.X, position.Y, GdiDrawingInstance.Draw8Bit);
                    break;
                case "10":
                    row.DrawImage(2, BITMAP_TRACER_ADDR10, position.X, position.Y, GdiDrawingInstance.Draw10Bit);
                    break;
                default:
                    break;
            }
            // Address text is placed right of the type icon; types other than 7, 8 and 10 get the
            // text without an icon.
            row.DrawTextBlock(2, 2, address, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, m_icon_size.Width + 2, position.Y);
            return true;
        }

        private void DrawDataLength(AdvListerRow row, string length, PointF position)
        {
            if (row.Columns[7] <= 0)
            {
                return;
            }
            row.DrawString(7, length, Font, Brush, StringAlignment.Near, position.Y);
        }

        private void DrawData(AdvListerRow row, string data_value, PointF position)
        {
            if (row.Columns[8] <= 0)
            {
                return;
            }
            // Segments alternate colour. The first is drawn normally, or with the error brush when
            // the string begins with the backslash-2 marker. For example, backslash-2 AB
            // backslash-1 CD splits into AB in error colour and CD in normal colour.
            bool normal_style = true;
            PointF current_position = position;
            // Data starts at the column's left edge, and each later segment continues where the
            // previous one ended.
            current_position.X = 0;
            if (data_value.Length > 1 && data_value[0] == '\\' && data_value[1] == '2')
            {
                normal_style = false;
            }
            // The markers themselves are removed, and empty pieces between markers are dropped.
            string[] split = data_value.Split(m_split_separator, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in split)
            {
                if (normal_style)
                {
                    row.DrawTextBlock(8, 8, str, Font, Brush, m_icon_size.Height + 1, current_position.X, current_position.Y);
                }
                else
                {
                    row.DrawTextBlock(8, 8, str, Font, ErrorBrush, m_icon_size.Height + 1, current_position.X, current_position.Y);
                }
                current_position = row.NextCharPosition;
                normal_style = !normal_style;
            }
        }

        private void DrawSubMessageError(AdvListerRow row, string status,
            string description, PointF position)
        {
            if (row.Columns[8] <= 0)
            {
                return;
            }

            // A non-empty status colours the description with the error brush; otherwise the
            // normal brush is used.
            if (status != "")
            {
                row.DrawTextBlock(8, 8, description, Font, ErrorBrush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
            }
            else
            {
                row.DrawTextBlock(8, 8, description, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
            }
        }

        /// <summary>
        /// Pads a time string so values line up: the part before the separator is padded to three
        /// characters and the unit to three. Empty input returns empty.
        /// </summary>
        private string CalcTimeStrings(string time)
        {
            if (time.Length == 0)
            {
                return "";
            }
            int pos = time.IndexOfAny(m_time_separator_list);
            // Example with '.' as separator: "1.234 us" has the separator at index 1, so it gets
            // two leading spaces and becomes "  1.234 us".
            if (pos > -1 && pos <= 3)
            {
                time = new string(' ', 3 - pos) + time;
            }
            else
            {
                // Without a separator in the first four characters, a two-part value like "12 ms"
                // becomes " 12    ms", with four spaces in place of the fraction. A leading part
                // longer than three characters is returned unchanged, and other shapes skip this
                // padding.
                string[] array = time.Split(' ');
                if (array.Length == 2)
                {
                    if (array[0].Length > 3)
                    {
                        return time;
                    }
                    time = new string(' ', 3 - array[0].Length) + array[0] + "    " + array[1];
                }
            }
            // Distance from the end to a space in the last three characters. A result of 3 means a
            // two-letter unit, padded with one space ("  1.234 us" gives 10 - 7). A result of 2
            // means a one-letter unit, padded with two. With no space there, IndexOf gives -1 and
            // nothing is added.
            pos = time.Length - time.IndexOf(' ', time.Length - 3);
            if (pos == 3)
            {
                time += " ";
            }
            else if (pos == 2)
            {
                time += "  ";
            }
            return time;
        }
    }
}

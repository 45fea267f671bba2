/*
 * Draws the rows of the register view. For each row the lister requests, it reads the formatted
 * entry from DorlenexTraceFormatter and draws the number, times, status and address icons,
 * followed by either register name and data lines or plug-in text. The lister brackets these reads
 * with LockNeeded, which holds the formatter's mutex. RowNeeded picks one of two fill methods per
 * row. Both share m_last_address, so a sub-message shows its address only when it differs from the
 * last one drawn, and both stack sub-messages downward by carrying a running position.
 */
using System;
using System.Drawing;
using brabevex.I2cApi.DotNet;
using System.Threading;

namespace brabevex.I2cStudio
{
    class RegisterParser : MessageViewParser
    {
        /// <summary>
        /// Markers inside a data string that switch between normal and error colouring; see
        /// DrawData.
        /// </summary>
        private readonly string[] m_split_separator;
        /// <summary>
        /// Characters that end the leading number of a time string in CalcTimeStrings: a colon and
        /// the first character of the current culture's currency decimal separator. Both are read
        /// once, at construction.
        /// </summary>
        private readonly char[] m_time_separator_list;

        /// <summary>
        /// Address text of the last sub-message whose address was drawn in the current row; cleared
        /// at the start of each fill method.
        /// </summary>
        private string m_last_address;

        /// <summary>
        /// Icons shared by all instances; the GDI drawing delegate passed with each one goes to the
        /// lister together with the image.
        /// </summary>
        private static readonly Bitmap BITMAP_TRACER_OK = Properties.Resources.tracer__ok;
        private static readonly Bitmap BITMAP_TRACER_NACK = Properties.Resources.tracer__nack;
        private static readonly Bitmap BITMAP_TRACER_ERR = Properties.Resources.tracer__err;
        private static readonly Bitmap BITMAP_TRACER_TX = Properties.Resources.tracer__tx;
        private static readonly Bitmap BITMAP_TRACER_RX = Properties.Resources.tracer__rx;
        private static readonly Bitmap BITMAP_TRACER_TX_RX = Properties.Resources.tracer__tx_rx;
        private static readonly Bitmap BITMAP_TRACER_ADDR7 = Properties.Resources.tracer__addr7;
        private static readonly Bitmap BITMAP_TRACER_ADDR8 = Properties.Resources.tracer__addr8;
        private static readonly Bitmap BITMAP_TRACER_ADDR10 = Properties.Resources.tracer__addr10;
        private static readonly Bitmap BITMAP_TRACER_PEC_OK = Properties.Resources.tracer__pec_ok;
        private static readonly Bitmap BITMAP_TRACER_PEC_ERR = Properties.Resources.tracer__pec_err;

        /// <summary>
        /// Size of the OK icon, used for the minimum row height, icon offsets and text line
        /// spacing.
        /// </summary>
        private readonly Size m_icon_size;
        #region MessageViewParser implementation
        public RegisterParser(HardwareInfo hwinfo, DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, DorlenexTraceFormatter dorlenex_formatter, Graphics graph) :
            base(hwinfo, msgs, dorlenex_map, dorlenex_formatter, graph)
        {
            m_icon_size = BITMAP_TRACER_OK.Size;
            System.Globalization.NumberFormatInfo p = Thread.CurrentThread.CurrentCulture.NumberFormat;
            m_time_separator_list = new char[] { ':', p.CurrencyDecimalSeparator[0] };
            m_split_separator = new string[] { "\\2", "\\1" };
        }
        /// <summary>
        /// Enter and exit calls must pair up, since the formatter mutex stays held between them
        /// while the lister reads rows.
        /// </summary>
        public override void LockNeeded(AdvancedLister sender, bool lock_needed)
        {
            if (lock_needed == true)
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
            // Rows past the end of the formatted trace get zero height and nothing drawn.
            if (DorlenexTraceFormatter.Count <= (int)row.Index)
            {
                row.MinimumHeight = 0;
                return;
            }

            // Every data row is at least one icon plus 2 pixels high.
            row.MinimumHeight = m_icon_size.Height + 2;
            DorlenexTraceFormatter.PlugInMessageBase[] plug_in_msgs = DorlenexTraceFormatter.GetPlugInMsg((int)row.Index).ToArray();
            DorlenexTraceFormatter.PlugInMessageError error_msg = null;
            if (plug_in_msgs.Length > 0)
                error_msg = plug_in_msgs[0] as DorlenexTraceFormatter.PlugInMessageError;
            // The register layout is used only when the first plug-in sub-message is an error
            // reading Unknown IC. A row with no plug-in sub-messages, or with any other first
            // entry, goes to the plug-in layout, which still draws the number and time columns.
            if (error_msg == null || (error_msg != null && error_msg.error_description != "Unknown IC"))
            {
                FillPlugInsMessage(row);
            }
            else
            {
                FillRegisterMessage(row);
            }

        }

        private void FillRegisterMessage(AdvListerRow row)
        {
            // Reset so the first sub-message of this row always draws its address.
            m_last_address = "";
            DorlenexTraceFormatter.RegisterMessage reg_msg;
            DorlenexTraceFormatter.RegisterMessageBase msg;
            DorlenexTraceFormatter.RegisterMessageBase[] msgs;
            DorlenexTraceFormatter.RegisterMessageError error_msg;
            PointF pos;
            PointF sub_msg_start_pos;
            PointF sub_msg_reg_pos;
            PointF sub_msg_data_pos;
            int index;

            bool draw_new_address = false;

            index = (int)row.Index;
            // Drawing starts 2 pixels in and 1 pixel down; pos.Y moves down after each
            // sub-message.
            pos = new PointF(2, 1);
            // Number and time columns are drawn once per row, before the empty check, so a row
            // with no register sub-messages still shows them.
            DrawMessageNumber(row, index);
            DrawMsgTime(row, index);
            DrawAbsTime(row, index);
            DrawIdleTime(row, index);
            msgs = DorlenexTraceFormatter.GetRegisterMsg(index).ToArray();
            if (msgs.Length == 0)
            {
                return;
            }
            for (int i = 0; i < msgs.Length; ++i)
            {
                msg = msgs[i];
                DrawMessageStatus(row, msg.status, pos);
                draw_new_address = DrawSubMessageAddress(row, msg.i2c_addr_type, msg.i2c_addr + " " + msg.i2c_addr_alias, pos);
                // The row's next text line position before the register name and data are drawn;
                // it is compared below to decide where the next sub-message starts.
                sub_msg_start_pos = row.NextTextLinePosition;
                reg_msg = msgs[i] as DorlenexTraceFormatter.RegisterMessage;
                if (reg_msg != null)
                {
                    DrawSubMessageStatus(row, reg_msg, pos);
                    DrawSubMessageDirection(row, reg_msg, pos);
                    // Register shown as its name followed by its value in parentheses.
                    DrawRegisterName(row, String.Format("{0} ({1})", reg_msg.reg_name, reg_msg.reg_value), pos);
                    sub_msg_reg_pos = row.NextTextLinePosition;
                    DrawData(row, reg_msg.value, pos);
                    sub_msg_data_pos = row.NextTextLinePosition;
                    // The next sub-message goes below the tallest of: the drawn text, the register
                    // block, the data block, and one icon plus 2 pixels.
                    pos.Y = Math.Max(row.NextTextLinePosition.Y, m_icon_size.Height + 2);
                    pos.Y = Math.Max(pos.Y, sub_msg_reg_pos.Y);
                    pos.Y = Math.Max(pos.Y, sub_msg_data_pos.Y);
                    // If the content ended above the start line and the next sub-message is a
                    // register message with a different address, the next one begins at that start
                    // line. If the next address is the same, pos.Y keeps the maximum computed
                    // above. If either outer test fails, it begins at the current row height.
                    if (pos.Y < sub_msg_start_pos.Y && i + 1 < msgs.Length)
                    {
                        msg = msgs[i+1] as DorlenexTraceFormatter.RegisterMessage;
                        if (msg != null && m_last_address != msg.i2c_addr + " " + msg.i2c_addr_alias)
                        {
                            pos.Y = (int)sub_msg_start_pos.Y;
                        }
                    }
                    else
                    {
                        pos.Y = row.Height;
                    }
                    // Separator lines go between sub-messages, never after the last. The address
                    // column gets one only when this sub-message drew its own address and is not
                    // the first.
                    if (i < msgs.Length - 1)
                    {
                        if (draw_new_address == true && i > 0)
                        {
                            row.DrawLine(2, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[2], pos.Y + 0.5f, true);
                        }
                        row.DrawLine(1, SeparatorLinePen, 0.0f, pos.Y, row.Columns[1], pos.Y + 0.5f, true);
                        row.DrawLine(6, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[6], pos.Y + 0.5f, true);
                        row.DrawLine(7, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[7], pos.Y + 0.5f, true);
                        row.DrawLine(8, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[8], pos.Y + 0.5f, true);
                    }
                    // A 2 pixel gap below the separator before the next sub-message.
                    pos.Y += 2;
                    continue;
                }
                error_msg = msgs[i] as DorlenexTraceFormatter.RegisterMessageError;
                if (error_msg != null)
                {
                    // Error text spans the register and data columns, and the next entry starts at
                    // the current row height.
                    DrawSubMessageError(row, error_msg.error_description, error_msg.status, pos);
                    pos.Y = row.Height;
                }
            }
        }

        private void FillPlugInsMessage(AdvListerRow row)
        {
            // Follows the same scheme as FillRegisterMessage, but each sub-message has a single
            // text drawn across the register and data columns, so the next one simply starts at
            // the current row height.
            m_last_address = "";
            DorlenexTraceFormatter.PlugInMessageBase msg;
            DorlenexTraceFormatter.PlugInMessage plug_ins_msg;
            DorlenexTraceFormatter.PlugInMessageError error_msg;
            DorlenexTraceFormatter.PlugInMessageBase[] msgs;
            PointF pos;
            int index;

            bool draw_new_address = false;

            index = (int)row.Index;
            pos = new PointF(2, 1);
            DrawMessageNumber(row, index);
            DrawMsgTime(row, index);
            DrawAbsTime(row, index);
            DrawIdleTime(row, index);
            msgs = DorlenexTraceFormatter.GetPlugInMsg(index).ToArray();
            if (msgs.Length == 0)
            {
                return;
            }
            for (int i = 0; i < msgs.Length; ++i)
            {
                msg = msgs[i];
                DrawMessageStatus(row, msg.status, pos);
                draw_new_address = DrawSubMessageAddress(row, msg.i2c_addr_type, msg.i2c_addr + " " + msg.i2c_addr_alias, pos);
                plug_ins_msg = msgs[i] as DorlenexTraceFormatter.PlugInMessage;
                if (plug_ins_msg != null)
                {
                    DrawPlugIns(row, plug_ins_msg.value, pos);
                    pos.Y = row.Height;
                    if (i < msgs.Length - 1)
                    {
                        if (draw_new_address == true && i > 0)
                        {
                            row.DrawLine(2, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[2], pos.Y + 0.5f, true);
                        }
                        // Same separator rule as in the register layout.
                        row.DrawLine(1, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[1], pos.Y + 0.5f, true);
                        row.DrawLine(6, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[6], pos.Y + 0.5f, true);
                        row.DrawLine(7, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[7], pos.Y + 0.5f, true);
                        row.DrawLine(8, SeparatorLinePen, 0.0f, pos.Y + 0.5f, row.Columns[8], pos.Y + 0.5f, true);
                    }
                    pos.Y += 2;
                    continue;
                }
                error_msg = msgs[i] as DorlenexTraceFormatter.PlugInMessageError;
                if (error_msg != null)
                {
                    DrawSubMessageError(row, error_msg.error_description, error_msg.status, pos);
                    pos.Y = row.Height;
                    continue;
                }
            }
        }

        #endregion

        #region DrawIndividualItems
        private void DrawMessageNumber(AdvListerRow row, int index)
        {
            // A width of zero or less marks a hidden column. The draw methods below check their
            // own column this way, and the ones spanning columns 7 and 8 check the sum of both.
            if (row.Columns[0] <= 0)
                return;
            row.DrawString(0, index.ToString(), Font, Brush, StringAlignment.Near, 0.0f);
        }
        private void DrawMessageStatus(AdvListerRow row, string status, PointF position)
        {
            if (row.Columns[1] <= 0)
                return;
            // Only the status strings OK, NACK and ERR get an icon; any other status leaves the
            // column empty.
            switch (status)
            {
                case "OK":
                    row.DrawImage(1, BITMAP_TRACER_OK, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawOk));
                    break;
                case "NACK":
                    row.DrawImage(1, BITMAP_TRACER_NACK, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawNack));
                    break;
                case "ERR":
                    row.DrawImage(1, BITMAP_TRACER_ERR, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawErr));
                    break;
                default:
                    break;
            }
        }
        private void DrawSubMessageStatus(AdvListerRow row, DorlenexTraceFormatter.RegisterMessage reg_sub_msg, PointF position)
        {
            if (row.Columns[1] <= 0)
                return;
            // The PEC icon sits 1 pixel right of the status icon, which is drawn at x = 2;
            // RegisterModeManager sizes the status column for both icons.
            float x = 3 + m_icon_size.Width;

            // NACK and ERR both show the PEC error icon.
            switch (reg_sub_msg.pec_status)
            {
                case "OK":
                    row.DrawImage(1, BITMAP_TRACER_PEC_OK, x, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawPecOk));
                    break;
                case "NACK":
                case "ERR":
                    row.DrawImage(1, BITMAP_TRACER_PEC_ERR, x, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawPecError));
                    break;
                default:
                    break;
            }
        }
        private void DrawMsgTime(AdvListerRow row, int index)
        {
            if (row.Columns[3] <= 0)
                return;
            // Message time is padded by CalcTimeStrings and right aligned, so values line up.
            row.DrawString(3, CalcTimeStrings(DorlenexTraceFormatter.GetMsgTime(index)), Font, Brush, StringAlignment.Far, 0.0f);
        }
        private void DrawAbsTime(AdvListerRow row, int index)
        {
            if (row.Columns[4] <= 0)
                return;
            // Relative mode shows the time measured from AbsTimeOffset.
            switch (AbsTimeMode)
            {
                case MessageViewerControl.ABS_TIME_MODE.SHORT_MODE:
                    row.DrawString(4, CalcTimeStrings(DorlenexTraceFormatter.GetAbsTime(index, 0)), Font, Brush, StringAlignment.Far, 1.0f);
                    break;
                case MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE:
                    row.DrawString(4, DorlenexTraceFormatter.GetAbsTimeComplete(index, 0), Font, Brush, StringAlignment.Far, 1.0f);
                    break;
                case MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE:
                    row.DrawString(4, DorlenexTraceFormatter.GetAbsTimeComplete(index, AbsTimeOffset), Font, Brush, StringAlignment.Far, 1.0f);
                    break;
                default:
                    break;
            }
        }
        private void DrawIdleTime(AdvListerRow row, int index)
        {
            if (row.Columns[5] <= 0)
                return;
            // Idle time is the time to the previous message, formatted like the message time.
            row.DrawString(5, CalcTimeStrings(DorlenexTraceFormatter.GetToPrevMsgTime(index)), Font, Brush, StringAlignment.Far, 0.0f);
        }
        private void DrawSubMessageDirection(AdvListerRow row, DorlenexTraceFormatter.RegisterMessage reg_sub_msg, PointF position)
        {
            if (row.Columns[6] <= 0)
                return;
            // Direction strings other than TX, RX and TX/RX draw no icon.
            switch (reg_sub_msg.direction)
            {
                case "TX":
                    row.DrawImage(6, BITMAP_TRACER_TX, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawTx));
                    break;
                case "RX":
                    row.DrawImage(6, BITMAP_TRACER_RX, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawRx));
                    break;
                case "TX/RX":
                    row.DrawImage(6, BITMAP_TRACER_TX_RX, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.DrawRx));
                    break;
                default:
                    break;
            }
        }
        private bool DrawSubMessageAddress(AdvListerRow row, string type, string address, PointF position)
        {
            if (row.Columns[2] <= 0)
                return false;
            // If the address text matches the last one drawn in this row, nothing is drawn and
            // false is returned. In the fill methods, that false also suppresses the address
            // column separator line.
            if (address == m_last_address)
                return false;
            m_last_address = address;
            // Unknown address types draw no icon, but the address text is still drawn.
            switch (type)
            {
                case "7":
                    row.DrawImage(2, BITMAP_TRACER_ADDR7, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.Draw7Bit));
                    break;
                case "8":
                    row.DrawImage(2, BITMAP_TRACER_ADDR8, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.Draw8Bit));
                    break;
                case "10":
                    row.DrawImage(2, BITMAP_TRACER_ADDR10, position.X, position.Y, new ListerImageItem.DrawGdiImage(GdiDrawingInstance.Draw10Bit)); ;
                    break;
            }
            // Text starts right of the icon at icon width + 2, the same offset RegisterModeManager
            // reserves in the address column minimum.
            row.DrawTextBlock(2, 2, address, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, m_icon_size.Width + 2, position.Y);
            return true;
        }
        private void DrawRegisterName(AdvListerRow row, string register, PointF position)
        {
            if (row.Columns[7] <= 0)
                return;
            row.DrawTextBlock(7, 7, register, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
        }
        private void DrawData(AdvListerRow row, string data_string, PointF position)
        {
            if (row.Columns[8] <= 0)
                return;
            // Colour alternates per piece, starting normal unless the string begins with the \2
            // marker. Example: AB\2CD\1EF splits into AB, CD and EF, drawn normal, error, normal.
            // Empty pieces are dropped, so two adjacent markers do not toggle the colour.
            bool state = true;
            PointF wrote_pos = position;
            wrote_pos.X = 0;

            if (data_string.Length > 1 && data_string[0] == '\\' && data_string[1] == '2')
            {
                state = false;
            }
            foreach (string str in data_string.Split(m_split_separator, StringSplitOptions.RemoveEmptyEntries))
            {
                if (state == true)
                {
                    row.DrawTextBlock(8, 8, str, Font, Brush, m_icon_size.Height + 1, wrote_pos.X, wrote_pos.Y);
                }
                else
                {
                    row.DrawTextBlock(8, 8, str, Font, ErrorBrush, m_icon_size.Height + 1, wrote_pos.X, wrote_pos.Y);
                }
                // Each piece continues where the previous one ended.
                wrote_pos = row.NextCharPosition;
                state = !state;
            }
        }
        private void DrawPlugIns(AdvListerRow row, string plug_ins_value, PointF position)
        {
            if (row.Columns[7] + row.Columns[8] <= 0)
                return;
            // The separator after column 7 is turned off so the text reads as one block across the
            // register and data columns.
            row.EnableColumnSeparator[7] = false;
            row.DrawTextBlock(7, 8, plug_ins_value, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
        }
        private void DrawSubMessageError(AdvListerRow row, string description, string status, PointF position)
        {
            if (row.Columns[7] + row.Columns[8] <= 0)
                return;
            row.EnableColumnSeparator[7] = false;
            // A non-empty status draws the text with ErrorBrush; an empty status uses the normal
            // brush.
            if (status != "")
                row.DrawTextBlock(7, 8, description, Font, ErrorBrush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
            else
                row.DrawTextBlock(7, 8, description, Font, Brush, StringAlignment.Near, m_icon_size.Height + 1, 0, position.Y);
        }
        #endregion

        #region Helper
        /// <summary>
        /// Pads a time string so right aligned values line up: the leading number is padded on the
        /// left to 3 characters, and the unit after the last space is padded on the right to 3. An
        /// empty input returns empty.
        /// </summary>
        private string CalcTimeStrings(string time)
        {
            if (time.Length == 0)
                return "";

            // time = "1:23.240 ms"
            int i = time.IndexOfAny(m_time_separator_list);
            // When a separator falls within the first four characters, spaces are added in front
            // so it lands at index 3; in the example the colon is at index 1, so two spaces are
            // added.
            if (i != -1 && i <= 3)
            {
                time = new string(' ', 3 - i) + time;
            }

            else
            {
                // Otherwise only a number-and-unit pair is reformatted. A number part longer than
                // 3 characters is returned unchanged; a shorter one is padded, so 12 ms becomes a
                // space, 12, four spaces and ms. Other shapes go on unchanged to the unit padding.
                string[] time_parts = time.Split(new char[] { ' ' });
                if (time_parts.Length == 2)
                {
                    if (time_parts[0].Length > 3)
                    {
                        return time;
                    }
                    time = new string(' ', 3 - time_parts[0].Length) + time_parts[0] + "    " + time_parts[1];
                }
            }

            // Distance from the end to a space within the last three characters, which is the unit
            // length + 1. A unit of ms gives 3, so one space is added; s gives 2, so two are
            // added. With no space there, IndexOf gives -1 and nothing is added.
            i = time.Length - time.IndexOf(' ', time.Length - 3);

            if (i == 3)
                time = time + " ";
            else if (i == 2)
                time = time + "  ";
            return time;
        }
        #endregion
    }
}

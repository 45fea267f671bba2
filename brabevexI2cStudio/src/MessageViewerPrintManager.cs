/*
 * Prints a range of decoded I2C trace messages as a paged table through System.Drawing.Printing,
 * in a raw, register or value layout. The constructor reads a Hashtable of options, picks the
 * layout and computes the column offsets. Each PrintPage call then locks the trace formatter,
 * draws the header and as many message rows as fit, and reports through HasMorePages whether
 * another page is needed. The Get*Data methods turn one message into parallel per-sub-message
 * string lists, and the Draw* methods place icons and word-wrapped text into the columns. The
 * paging state (next message, sub-message, wrapped lines already printed and the y cursor) lives
 * in fields and carries from one PrintPage call to the next, so pages must be drawn in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Holds the paging state for one print job. Nothing resets m_msg_start or the other cursors
    /// after the last page, so printing the same range again needs a new instance.
    /// </summary>
    internal class MessageViewerPrintManager
    {
        // layout parameters
        private const float m_space = 3.0f;        // space bettwen text and cell border
        /// <summary>
        /// Gap between a cell's left border and its first icon or its single-line text.
        /// </summary>
        private const float m_cell_margin = 1.5f;   // space between cell border and icon
        /// <summary>
        /// Horizontal step between neighbouring icons in a cell; address text starts after one icon
        /// width plus the cell margin.
        /// </summary>
        private const float m_icon_width = 16.0f;   // width of one icon in pixels

        /// <summary>
        /// Supplies the times and decoded sub-messages for each message index; PrintPage holds its
        /// mutex while a page is drawn.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexTraceFormatter m_dorlenex_formatter;  // dorlenex trace formatter
        /// <summary>
        /// Only its Count is read here: it clamps the stop index and sets the width of the
        /// message-number column.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexTraceValueList m_msgs = null;    // messages loaded from file
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map = null;            // loaded dorlenex file
        private brabevex.I2cApi.DotNet.HardwareInfo m_hwinfo = null;
        /// <summary>
        /// First message of the current page; a page break overwrites it with the message to resume
        /// at.
        /// </summary>
        private int m_msg_start;                                        // first message to print
        /// <summary>
        /// Inclusive, and clamped to Count - 1 in the constructor.
        /// </summary>
        private int m_msg_stop;                                         // last message to print
        /// <summary>
        /// Index of the sub-message to resume at after a page break; zero together with zero rest
        /// lines means the message starts fresh.
        /// </summary>
        private int m_curr_sub_msg_number;                              // number of the sub message which was printed at last
        /// <summary>
        /// Wrapped text lines of the interrupted sub-row already printed on earlier pages; the draw
        /// methods start their split-line loops at this index.
        /// </summary>
        private int m_curr_msg_rest_lines;                              // number of the lines which didn't fit into the last message field
        /// <summary>
        /// Running y cursor in page coordinates; it moves down as rows are drawn and goes back to
        /// the top of the data area after a page break.
        /// </summary>
        private float m_curr_msg_y_location;                            // y position of current message
        /// <summary>
        /// Top of the current sub-message row, where the thin separator between sub-messages is
        /// drawn.
        /// </summary>
        private float m_curr_sub_msg_y_location;                        // y position of current sub message
        /// <summary>
        /// Bottom of the printable area; text lines and rows stop before they reach it.
        /// </summary>
        private float m_bottom_end;                                     // end of page line

        private Font m_item_font;                       // font to print
        private Font m_item_font_bold;                  // bold font to print
        private Font m_header_font;                     // font for the table header
        /// <summary>
        /// Height of one text line and average width of one character of m_item_font, set by
        /// MeasureFont; the fixed text columns are sized as multiples of this width.
        /// </summary>
        private SizeF m_item_font_size;                 // m_item_font size in pixels
        private Brush m_head_brush;                     // brush for header background
        private Brush m_black_brush;                    // black brush
        private Pen m_black_pen;                        // black pen
        /// <summary>
        /// Two-pixel pen for the line under each complete message.
        /// </summary>
        private Pen m_black_fat_pen;                    // black fat pen
        /// <summary>
        /// Created on the first page so that it can follow that page's colour setting.
        /// </summary>
        private IconGdiCollection m_icons;              // collection of icons
        // data print position and width
        private RectangleF m_data_margin;               // messasage viewer data rectangle
        /// <summary>
        /// Left offset of each column relative to m_data_margin.Left, one entry per column. A
        /// column's right edge is the next entry, or the right margin for the last column, so equal
        /// neighbours mark a hidden column.
        /// </summary>
        private float[] m_column_start;                 // start positions of the columns
        /// <summary>
        /// Per column, whether the thin sub-message separator crosses it; the columns with
        /// per-message values stay false so that their cell spans all sub-messages.
        /// </summary>
        private bool[] m_sub_msg_lines;
        /// <summary>
        /// Built lazily by CalcTimeStrings.
        /// </summary>
        private char[] m_time_seperator_list = null;

        /// <summary>
        /// Passed to the formatter whenever absolute times are read.
        /// </summary>
        private ulong m_abs_time_offset = 0;
        /// <summary>
        /// Address last printed within the current message; a repeated address gets neither text
        /// nor icon, and each new message clears it.
        /// </summary>
        private string m_last_address;

        // mode flags
        private MessageViewer2Control.TracerMode m_tracer_mode;

        // constructor
        public MessageViewerPrintManager(brabevex.I2cApi.DotNet.DorlenexTraceFormatter dorlenex_formatter
            , brabevex.I2cApi.DotNet.DorlenexTraceValueList msgs
            , brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map
            , brabevex.I2cApi.DotNet.HardwareInfo hwinfo
            , ulong abs_time_offset
            , System.Collections.Hashtable param)
        {
            // Every param key read below must be present with the boxed type the cast expects, or
            // the unboxing throws; start_msg and stop_msg give an inclusive range and data_margin
            // the printable rectangle.
            m_dorlenex_formatter = dorlenex_formatter;
            m_msgs = msgs;                                              // remember all messages
            m_dorlenex_map = dorlenex_map;                                        // remember dorlenex map
            m_hwinfo = hwinfo;
            m_abs_time_offset = abs_time_offset;

            // Switches the shared formatter's raw data style to characters; nothing here sets it
            // back after printing.
            m_dorlenex_formatter.RawDataFormat = brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawDataFormatStyle.Characters;

            // fonts and currents
            m_item_font = new Font("Lucida Console", 8.0f);
            // Bold variant, used only for error text.
            m_item_font_bold = new Font(m_item_font, FontStyle.Bold);
            m_header_font = new Font("Lucida Console", 8.0f);                     // standard font for table header
            // Must run after m_item_font exists and before CalculateColumns, which sizes columns
            // from m_item_font_size.
            MeasureFont();

            // Light grey fill behind the header cells.
            m_head_brush = new SolidBrush(Color.FromArgb(208, 208, 208));
            m_black_brush = new SolidBrush(Color.Black);
            m_black_pen = new Pen(m_black_brush);
            m_black_fat_pen = new Pen(m_black_brush, 2);

            // settings
            if ((bool)param["raw_mode"])
            {
                // raw_mode wins over reg_mode; when neither is set, the value layout is used.
                m_tracer_mode = MessageViewer2Control.TracerMode.RAW_MODE;
            }
            else if ((bool)param["reg_mode"])
            {
                m_tracer_mode = MessageViewer2Control.TracerMode.REGISTER_MODE;
            }
            else
            {
                m_tracer_mode = MessageViewer2Control.TracerMode.VALUE_MODE;
            }

            // A negative start is raised to zero.
            m_msg_start = Math.Max(0, (int)param["start_msg"]);                                 // first message to be printed
            // The stop index is lowered to the last message. If it is still below the start, the
            // draw loop runs zero times and the page reports no more pages.
            m_msg_stop = Math.Min((int)param["stop_msg"], m_msgs.Count - 1);                    // last message to be printed
            m_data_margin = (RectangleF)param["data_margin"];
            // Shrinks the rectangle by one pixel at the top and one at the bottom, e.g. Y 50 and
            // Height 700 become 51 and 698.
            m_data_margin.Y += 1.0f;
            m_data_margin.Height -= 2.0f;
            m_curr_msg_y_location = m_data_margin.Top;                          // start y position of messages
            // Equals the Bottom of the shrunk rectangle.
            m_bottom_end = m_data_margin.Top + m_data_margin.Height;            // lower end of page
            m_curr_sub_msg_number = 0;                                          // have not printed any sub message (data blocks)
            m_curr_msg_rest_lines = 0;                                          // have not printed any rest lines
            // Needs m_tracer_mode, m_item_font_size and m_data_margin to be set above.
            CalculateColumns(param);
        }

        // calculate the column positions
        public void CalculateColumns(System.Collections.Hashtable param)
        {
            // preset column size to minimum needed space
            float actual_size = 0;
            // Gives each column a width and fills m_column_start with running sums. Fixed columns
            // get a width derived from the character width, and an unchecked column gets zero. The
            // spare width is shared among the address and text columns, and the last column takes
            // whatever is left up to the margin. Column order: 0 number, 1 status icons, 2
            // address, 3 message time, 4 absolute time, 5 idle time, 6 direction, 7 length,
            // register or value, 8 data, and 9 registers in value mode only.
            float extra_size;
            float[] standard_size = new float[8];
            int i;

            // standard_size has one entry fewer than m_column_start because the last column has no
            // width of its own.
            switch (m_tracer_mode)
            {
                case MessageViewer2Control.TracerMode.RAW_MODE:
                    standard_size = new float[8];
                    m_column_start = new float[9];
                    m_sub_msg_lines = new bool[9];
                    m_sub_msg_lines[1] = true;
                    m_sub_msg_lines[2] = false;
                    m_sub_msg_lines[7] = true;
                    m_sub_msg_lines[8] = true;
                    // Room for three icon slots, matching the status, speed and start/stop icons
                    // that raw mode draws.
                    if ((bool)param["flags"]) standard_size[1] = 17 * 3f;
                    // Seven characters, the width the length text is padded to when it is drawn.
                    if ((bool)param["raw_length"]) standard_size[7] = 7 * m_item_font_size.Width + 3.0f;
                    break;
                case MessageViewer2Control.TracerMode.REGISTER_MODE:
                    standard_size = new float[8];
                    m_column_start = new float[9];
                    m_sub_msg_lines = new bool[9];
                    m_sub_msg_lines[1] = true;
                    m_sub_msg_lines[2] = false;
                    m_sub_msg_lines[7] = true;
                    m_sub_msg_lines[8] = true;
                    // Register and value mode draw two status icons in this column.
                    if ((bool)param["flags"]) standard_size[1] = 35.0f;
                    break;
                case MessageViewer2Control.TracerMode.VALUE_MODE:
                    standard_size = new float[9];
                    m_column_start = new float[10];
                    m_sub_msg_lines = new bool[10];
                    m_sub_msg_lines[1] = true;
                    m_sub_msg_lines[2] = false;
                    m_sub_msg_lines[7] = true;
                    m_sub_msg_lines[8] = true;
                    m_sub_msg_lines[9] = true;
                    if ((bool)param["flags"]) standard_size[1] = 35.0f;
                    break;
            }

            // Digit count of Count plus two, the same padding used when numbers are drawn; e.g.
            // 1500 messages give 6 characters, so 6 × width + 3.
            if ((bool)param["message_no"]) standard_size[0] = (m_msgs.Count.ToString().Length + 2) * m_item_font_size.Width + 3.0f;
            m_sub_msg_lines[0] = false;
            // Eleven characters, the padded width of every time string.
            if ((bool)param["msg_time"]) standard_size[3] = 11.0f * m_item_font_size.Width + 3.0f;
            m_sub_msg_lines[3] = false;
            if ((bool)param["abs_time"]) standard_size[4] = 11.0f * m_item_font_size.Width + 3.0f;
            m_sub_msg_lines[4] = false;
            if ((bool)param["idle_time"]) standard_size[5] = 11.0f * m_item_font_size.Width + 3.0f;
            m_sub_msg_lines[5] = false;
            if ((bool)param["direction"]) standard_size[6] = 19.0f;
            // Each sub-message has its own direction, so separators cross this column; they do not
            // cross the number and time columns.
            m_sub_msg_lines[6] = true;

            // Sums the fixed widths only; the address and text columns are still zero at this
            // point.
            for (i = 0; i < standard_size.Length; i++)
            {
                actual_size += standard_size[i];
            }

            // return if size is too small
            if (m_data_margin.Width < actual_size)
            {
                // With too little width the columns are not laid out: m_column_start keeps its
                // zeros, so every column but the last compares equal to its neighbour and is
                // skipped as hidden.
                return;
            }

            // Spare width shared among the flexible columns below; whatever they do not take ends
            // up in the last column.
            extra_size = m_data_margin.Width - actual_size;
            switch (m_tracer_mode)
            {
                case MessageViewer2Control.TracerMode.RAW_MODE:
                    if ((bool)param["i2c_address"])
                    {
                        // The address gets 40 % of the spare width but never less than one icon
                        // plus seven characters; e.g. spare 400 and character width 6 give
                        // max(160, 58) + 3 = 163.
                        standard_size[2] = (float)(Math.Max(extra_size * 0.4, m_icon_width + 7.0 * m_item_font_size.Width)) + 3.0f;
                    }
                    break;
                case MessageViewer2Control.TracerMode.REGISTER_MODE:
                    // Each branch widens only the columns that are switched on, so an unchecked
                    // column keeps width zero and stays hidden.
                    if ((bool)param["i2c_address"] && (bool)param["reg_register"])
                    {
                        standard_size[2] = (float)(Math.Max(extra_size * 0.2, m_icon_width + 7.0 * m_item_font_size.Width)) + 3.0f;
                        // The register column may take half of the spare width; the data column,
                        // being last, gets the rest.
                        standard_size[7] = (float)(Math.Max(extra_size * 0.5, 7.0 * m_item_font_size.Width)) + 3.0f;
                    }
                    else if ((bool)param["i2c_address"] && !(bool)param["reg_register"])
                    {
                        standard_size[2] = (float)(Math.Max(extra_size * 0.4, m_icon_width + 7.0 * m_item_font_size.Width)) + 3.0f;
                    }
                    else if (!(bool)param["i2c_address"] && (bool)param["reg_register"])
                    {
                        standard_size[7] = (float)(Math.Max(extra_size * 0.5, 7.0 * m_item_font_size.Width)) + 3.0f;
                    }
                    break;
                case MessageViewer2Control.TracerMode.VALUE_MODE:
                    // all columns visible
                    if ((bool)param["i2c_address"] && (bool)param["val_values"] && (bool)param["val_data"])
                    {
                        // With all three shown, address, value and data take 20, 30 and 20 % of
                        // the spare width, and the registers column keeps the remaining part.
                        standard_size[2] = (float)(Math.Max(extra_size * 0.2, m_icon_width + 7.0 * m_item_font_size.Width)) + 3.0f;
                        standard_size[7] = (float)(Math.Max(extra_size * 0.3, 7.0 * m_item_font_size.Width)) + 3.0f;
                        standard_size[8] = (float)(Math.Max(extra_size * 0.2, 5.0 * m_item_font_size.Width)) + 3.0f;
                    }
                    // no data column displayed
                    else if ((bool)param["i2c_address"] && (bool)param["val_values"] && !(bool)param["val_data"])
                    {
                        standard_size[2] = (float)(Math.Max(extra_size * 0.3, m_icon_width + 7.0 * m_item_font_size.Width)) + 3.0f;
                        standard_size[7] = (float)(Math.Max(extra_size * 0.5, 7.0 * m_item_font_size.Width)) + 3.0f;
                    }
                    // no values column displayed
                    else if ((bool)param["i2c_address"] && !(bool)param["val_values"] && (bool)param["val_data"])
                    {
                        standard_size[2] = (float)(Math.Max(extra_size * 0.3, m_icon_width + 7.0 * m_item_font_size.Width)) + 3.0f;
                        standard_size[8] = (float)(Math.Max(extra_size * 0.4, 5.0 * m_item_font_size.Width)) + 3.0f;
                    }
                    // no addr column displayed
                    else if (!(bool)param["i2c_address"] && (bool)param["val_values"] && (bool)param["val_data"])
                    {
                        standard_size[7] = (float)(Math.Max(extra_size * 0.4, 7.0 * m_item_font_size.Width)) + 3.0f;
                        // Data copies the value column's width, so both are equally wide.
                        standard_size[8] = standard_size[7];
                    }
                    // no addr column displayed & only data column displayed
                    else if (!(bool)param["i2c_address"] && !(bool)param["val_values"] && (bool)param["val_data"])
                    {
                        // Data takes half the spare width; the registers column, being last, gets
                        // the other half.
                        standard_size[8] = extra_size / 2.0f + 3.0f;
                    }
                    // no addr column displayed & only values column displayed
                    else if (!(bool)param["i2c_address"] && (bool)param["val_values"] && !(bool)param["val_data"])
                    {
                        standard_size[7] = extra_size / 2.0f + 3.0f;
                    }
                    else if ((bool)param["i2c_address"] && !(bool)param["val_values"] && !(bool)param["val_data"])
                    {
                        // The address takes all of the spare width, which pushes the last start
                        // three pixels past the margin; the widening step below then stretches the
                        // margin to match.
                        standard_size[2] = extra_size + 3.0f;
                    }
                    break;
            }

            // create column container
            m_column_start[0] = 0.0f;
            // Each start is the previous start plus the previous column's width; e.g. widths 27,
            // 51 and 163 give starts 0, 27, 78 and 241.
            m_column_start[1] = m_column_start[0];
            m_column_start[1] += standard_size[0];
            m_column_start[2] = m_column_start[1];
            m_column_start[2] += standard_size[1];
            m_column_start[3] = m_column_start[2];
            m_column_start[3] += standard_size[2];
            m_column_start[4] = m_column_start[3];
            m_column_start[4] += standard_size[3];
            m_column_start[5] = m_column_start[4];
            m_column_start[5] += standard_size[4];
            m_column_start[6] = m_column_start[5];
            m_column_start[6] += standard_size[5];
            m_column_start[7] = m_column_start[6];
            m_column_start[7] += standard_size[6];
            m_column_start[8] = m_column_start[7];
            m_column_start[8] += standard_size[7];
            // Only value mode has a tenth column.
            if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
            {
                m_column_start[9] = m_column_start[8];
                m_column_start[9] += standard_size[8];
            }

            // If the minimum widths pushed the last start past the margin, the margin is widened
            // so the last column's width is not negative; drawing can then extend past the
            // original rectangle.
            if (m_data_margin.Width < m_column_start[m_column_start.Length - 1])
            {
                m_data_margin.Width = m_column_start[m_column_start.Length - 1];
            }

        }

        // print page
        public void PrintPage(System.Drawing.Printing.PrintPageEventArgs event_args)
        {
            // Draws one page from the saved paging state. The formatter's mutex is held across
            // every formatter call on the page, and the finally block releases it even when
            // drawing throws.
            m_dorlenex_formatter.MutexEnter();
            try
            {
                System.Drawing.Graphics graph = event_args.Graphics;
                // Nearest-neighbour sampling keeps scaled icon pixels sharp instead of blending
                // them.
                graph.InterpolationMode = InterpolationMode.NearestNeighbor;
                if (m_icons == null)
                {
                    // Built once; the argument is true when the page settings ask for no colour.
                    m_icons = new IconGdiCollection(!event_args.PageSettings.Color);
                }
                // Stays false if the mode matches no case below.
                event_args.HasMorePages = false;

                // draw messages
                switch (m_tracer_mode)
                {
                    case MessageViewer2Control.TracerMode.RAW_MODE:
                        event_args.HasMorePages = DrawRawMode(graph);
                        break;
                    case MessageViewer2Control.TracerMode.REGISTER_MODE:
                        event_args.HasMorePages = DrawRegMode(graph);
                        break;
                    case MessageViewer2Control.TracerMode.VALUE_MODE:
                        event_args.HasMorePages = DrawValMode(graph);
                        break;
                }
            }
            finally
            {
                m_dorlenex_formatter.MutexExit();
            }
        }

        // draw all messages which can print
        private bool DrawRawMode(System.Drawing.Graphics graph)
        {
            // Prints rows from m_msg_start until the page is full or m_msg_stop is done, and
            // returns true when another page is needed. A message is drawn as its per-message
            // fields once, then one sub-row per sub-message holding icons, address, length and
            // wrapped data or error text.
            int lines1;
            int lines2;
            int lines_max;
            float curr_y_location;
            string address = "";
            bool error = false;

            DrawRawHeader(graph);

            RawMessageInfo raw_message_info;
            for (int msg_number = m_msg_start; msg_number <= m_msg_stop; msg_number++)
            {
                // Top of the current sub-row, from which DrawColumnLines draws the vertical
                // borders.
                curr_y_location = m_curr_msg_y_location;
                raw_message_info = GetRawData(msg_number);

                // True only when a message starts fresh; a message resumed on a new page does not
                // repeat its number and times.
                if (m_curr_sub_msg_number == 0 && m_curr_msg_rest_lines == 0)
                {
                    m_curr_sub_msg_y_location = m_curr_msg_y_location;
                    // Two-pixel gap between the separator line and the text below it.
                    m_curr_msg_y_location += 2.0f;
                    // The padding matches the width computed for column 0.
                    DrawTextString(graph, 0, msg_number.ToString().PadLeft(m_msgs.Count.ToString().Length + 2, ' '));
                    DrawTextString(graph, 3, raw_message_info.MsgTime.ToString().PadLeft(11, ' '));
                    DrawTextString(graph, 4, raw_message_info.AbsoluteTime.ToString().PadLeft(11, ' '));
                    DrawTextString(graph, 5, raw_message_info.IdleTime.ToString().PadLeft(11, ' '));
                    // The first sub-message of each message shows its address, even when the
                    // previous message ended with the same one.
                    m_last_address = "";
                }

                // Starts at the resume sub-message after a page break, otherwise at zero.
                for (int sub_line = m_curr_sub_msg_number; sub_line < raw_message_info.Data.Count; sub_line++)
                {
                    // Sub-message 0 already got its top and gap together with the per-message
                    // fields.
                    if (sub_line != 0)
                    {
                        m_curr_sub_msg_y_location = m_curr_msg_y_location;
                        m_curr_msg_y_location += 2.0f;
                    }

                    address = (string)raw_message_info.Address[sub_line];

                    // Icons and length are one-line items; they are drawn only on the page where
                    // the sub-row starts, not again for its wrapped remainder.
                    if (m_curr_msg_rest_lines == 0)
                    {
                        DrawRawStatusIcons(graph, 1, raw_message_info, sub_line);
                        // Must come before DrawAddress, which updates the m_last_address this call
                        // compares against.
                        DrawAddressIcon(graph, 2, address, (string)raw_message_info.AddressType[sub_line]);
                        DrawDirectionIcon(graph, 6, (string)raw_message_info.Direction[sub_line]);
                        DrawTextString(graph, 7, raw_message_info.DataLength[sub_line].ToString().PadLeft(7, ' '));
                    }

                    // Always returns at least 1, so every sub-row is at least one text line high.
                    lines1 = DrawAddress(graph, 2, address);
                    // lines_max tracks the most lines any column drew; it becomes the resume count
                    // if the page breaks.
                    lines_max = Math.Max(lines1, m_curr_msg_rest_lines);

                    if ((string)raw_message_info.Error[sub_line] == "")
                    {
                        // Data wraps at spaces; an embedded newline ends a line with '!' appended.
                        lines2 = DrawTextField(graph, 8, (string)raw_message_info.Data[sub_line], " ", "!");
                        error = false;
                    }
                    else
                    {
                        // Error text takes the place of the data and runs in bold to the right
                        // margin.
                        lines2 = DrawError(graph, 8, (string)raw_message_info.Error[sub_line]);
                        error = true;
                    }
                    lines_max = Math.Max(lines2, lines_max);

                    // Row height is the taller of address and data or error text, plus a
                    // three-pixel gap; e.g. 1 and 3 lines at a font height of 11 advance 36 px.
                    m_curr_msg_y_location += Math.Max(lines1, lines2) * m_item_font.Height;
                    m_curr_msg_y_location += 3.0f;

                    // Vertical borders from this sub-row's top down to its new bottom.
                    DrawColumnLines(graph, curr_y_location, m_curr_msg_y_location, error, false);

                    curr_y_location = m_curr_msg_y_location;

                    // The first sub-row of a message, or the first one on a resumed page, has no
                    // thin line above it; every other sub-row gets one at its top across the
                    // flagged columns.
                    if (m_curr_sub_msg_number != sub_line) DrawSubMsgSeperator(graph);

                    // Breaks when one more text line would not fit above the bottom; the row just
                    // drawn stays on this page, possibly cut short by the draw methods' own bottom
                    // checks.
                    if (m_curr_msg_y_location + m_item_font.Height >= m_bottom_end)      // we have to stop printing here because of buttom line
                    {
                        m_msg_start = msg_number;                                       // remember message number to continue printing at next page
                        m_curr_sub_msg_number = sub_line;                               // remember sub message number to continue printing at next page
                        if (lines_max == 0) m_curr_sub_msg_number++;                    // message wasn't printed totaly
                        // Added to the rest count, which the split-line loops use as their first
                        // index when this sub-message continues on the next page.
                        m_curr_msg_rest_lines += lines_max;                           // remember rest lines to continue printing at next page
                        // The next page's header moves the cursor down again from here.
                        m_curr_msg_y_location = m_data_margin.Top;                      // start y position of current message on the next page
                        return true;                                                    // nothing more can be printed
                    }

                    // Sub-row done, so the next sub-row draws its text from the first line.
                    m_curr_msg_rest_lines = 0;                                          // this message row is totaly printed
                }
                // Thick line across the full width under the message; 100 lies beyond the last
                // index, so the line ends at the right margin.
                DrawMsgSeperator(graph, 0, 100);

                // The next message starts fresh.
                m_curr_sub_msg_number = 0;                                          // message was printed totaly
            }
            // Every message up to m_msg_stop has been printed.
            return false;
        }

        // draw all messages which can print
        private bool DrawRegMode(System.Drawing.Graphics graph)
        {
            // Same paging scheme as DrawRawMode, with a register column and plug-in output in
            // place of the length and raw data; the bottom test keeps two more pixels free.
            int lines1;
            int lines2;
            int lines3;
            int lines_max;
            float curr_y_location;
            string address = "";
            bool error = false;

            DrawRegHeader(graph);

            RegisterMessageInfo reg_message_info;
            for (int msg_number = m_msg_start; msg_number <= m_msg_stop; msg_number++)
            {
                curr_y_location = m_curr_msg_y_location;
                reg_message_info = GetRegData(msg_number);

                if (m_curr_sub_msg_number == 0 && m_curr_msg_rest_lines == 0)
                {
                    m_curr_sub_msg_y_location = m_curr_msg_y_location;
                    m_curr_msg_y_location += 2.0f;
                    DrawTextString(graph, 0, msg_number.ToString().PadLeft(m_msgs.Count.ToString().Length + 2, ' '));
                    DrawTextString(graph, 3, reg_message_info.MsgTime.ToString().PadLeft(11, ' '));
                    DrawTextString(graph, 4, reg_message_info.AbsoluteTime.ToString().PadLeft(11, ' '));
                    DrawTextString(graph, 5, reg_message_info.IdleTime.ToString().PadLeft(11, ' '));
                    m_last_address = "";
                }

                for (int sub_line = m_curr_sub_msg_number; sub_line < reg_message_info.Data.Count; sub_line++)
                {
                    if (sub_line != 0)
                    {
                        m_curr_sub_msg_y_location = m_curr_msg_y_location;
                        m_curr_msg_y_location += 2.0f;
                    }

                    address = (string)reg_message_info.Address[sub_line];

                    if (m_curr_msg_rest_lines == 0)
                    {
                        DrawRegStatusIcons(graph, 1, reg_message_info, sub_line);
                        DrawAddressIcon(graph, 2, address, (string)reg_message_info.AddressType[sub_line]);
                        DrawDirectionIcon(graph, 6, (string)reg_message_info.Direction[sub_line]);
                    }

                    lines1 = DrawAddress(graph, 2, address);
                    lines_max = Math.Max(lines1, m_curr_msg_rest_lines);

                    if ((string)reg_message_info.Error[sub_line] == "")
                    {
                        // Decoded register messages fill the register and data columns separately,
                        // while plug-in text spans both.
                        if (!reg_message_info.PlugIns)
                        {
                            // The register text comes as name followed by the value in brackets;
                            // an embedded newline becomes a space.
                            lines2 = DrawTextField(graph, 7, (string)reg_message_info.RegisterName[sub_line], " ", " ");
                            lines_max = Math.Max(lines2, lines_max);
                            lines3 = DrawTextField(graph, 8, (string)reg_message_info.Data[sub_line], " ", "!");
                            lines_max = Math.Max(lines3, lines_max);
                        }
                        else
                        {
                            // Plug-in text starts in column 7 and runs to the right margin, across
                            // column 8.
                            lines2 = DrawPlugIns(graph, 7, 8, (string)reg_message_info.PlugInsMessage[sub_line]);
                            lines_max = Math.Max(lines2, lines_max);
                            lines3 = 0;
                        }
                        // Row height uses the tallest of address, register and data or plug-in
                        // text.
                        lines3 = Math.Max(lines1, lines3);
                        m_curr_msg_y_location += Math.Max(lines3, lines2) * m_item_font.Height;
                        m_curr_msg_y_location += 3.0f;
                        error = false;
                    }
                    else
                    {
                        lines2 = DrawError(graph, 7, (string)reg_message_info.Error[sub_line]);
                        lines_max = Math.Max(lines2, lines_max);
                        m_curr_msg_y_location += Math.Max(lines1, lines2) * m_item_font.Height;
                        m_curr_msg_y_location += 3.0f;
                        error = true;
                    }

                    // For plug-in messages the border between the register and data columns is
                    // left out so that the spanning text is not crossed.
                    DrawColumnLines(graph, curr_y_location, m_curr_msg_y_location, error, reg_message_info.PlugIns);

                    curr_y_location = m_curr_msg_y_location;

                    if (m_curr_sub_msg_number != sub_line) DrawSubMsgSeperator(graph);

                    // The extra 2 px equal the gap each new sub-row adds at its top.
                    if (m_curr_msg_y_location + m_item_font.Height + 2.0f >= m_bottom_end)      // we have to stop printing here because of buttom line
                    {
                        m_msg_start = msg_number;                                       // remember message number to continue printing at next page
                        m_curr_sub_msg_number = sub_line;                               // remember sub message number to continue printing at next page
                        if (lines_max == 0) m_curr_sub_msg_number++;                    // message wasn't printed totaly
                        m_curr_msg_rest_lines += lines_max;                             // remember rest lines to continue printing at next page
                        m_curr_msg_y_location = m_data_margin.Top;                      // start y position of current message on the next page
                        return true;                                                    // nothing more can be printed
                    }

                    m_curr_msg_rest_lines = 0;                                          // this message row is totaly printed
                }
                DrawMsgSeperator(graph, 0, 100);

                m_curr_sub_msg_number = 0;                                          // message was printed totaly
            }
            return false;
        }

        // draw all messages which can print
        private bool DrawValMode(System.Drawing.Graphics graph)
        {
            // Same paging scheme as the other modes, with value name, value and register columns;
            // plug-in text spans value and data instead, and the registers column is filled in
            // both cases.
            int lines1;
            int lines2;
            int lines3;
            int lines4;
            int lines_max;
            float curr_y_location;
            string address = "";
            bool error = false;

            DrawValHeader(graph);

            ValueMessageInfo val_message_info;
            for (int msg_number = m_msg_start; msg_number <= m_msg_stop; msg_number++)
            {
                curr_y_location = m_curr_msg_y_location;
                val_message_info = GetValData(msg_number);

                if (m_curr_sub_msg_number == 0 && m_curr_msg_rest_lines == 0)
                {
                    m_curr_sub_msg_y_location = m_curr_msg_y_location;
                    m_curr_msg_y_location += 2.0f;
                    DrawTextString(graph, 0, msg_number.ToString().PadLeft(m_msgs.Count.ToString().Length + 2, ' '));
                    DrawTextString(graph, 3, val_message_info.MsgTime.ToString().PadLeft(11, ' '));
                    DrawTextString(graph, 4, val_message_info.AbsoluteTime.ToString().PadLeft(11, ' '));
                    DrawTextString(graph, 5, val_message_info.IdleTime.ToString().PadLeft(11, ' '));
                    m_last_address = "";
                }

                for (int sub_line = m_curr_sub_msg_number; sub_line < val_message_info.Data.Count; sub_line++)
                {
                    if (sub_line != 0)
                    {
                        m_curr_sub_msg_y_location = m_curr_msg_y_location;
                        m_curr_msg_y_location += 2.0f;
                    }

                    address = (string)val_message_info.Address[sub_line];

                    if (m_curr_msg_rest_lines == 0)
                    {
                        DrawValStatusIcons(graph, 1, val_message_info, sub_line);
                        DrawAddressIcon(graph, 2, address, (string)val_message_info.AddressType[sub_line]);
                        DrawDirectionIcon(graph, 6, (string)val_message_info.Direction[sub_line]);
                    }

                    lines1 = DrawAddress(graph, 2, address);
                    lines_max = Math.Max(lines1, m_curr_msg_rest_lines);
                    if ((string)val_message_info.Error[sub_line] == "")
                    {
                        if (!val_message_info.PlugIns)
                        {
                            // An empty next-line string means an embedded newline simply ends the
                            // line without a marker.
                            lines2 = DrawTextField(graph, 7, (string)val_message_info.ValueName[sub_line], " ", "");
                            lines_max = Math.Max(lines2, lines_max);
                            lines3 = DrawTextField(graph, 8, (string)val_message_info.Data[sub_line], " ", "");
                            lines_max = Math.Max(lines3, lines_max);
                            error = false;
                        }
                        else
                        {
                            // Spans the value and data columns and stops where the registers
                            // column starts.
                            lines2 = DrawPlugIns(graph, 7, 9, (string)val_message_info.PlugInsMessage[sub_line]);
                            lines_max = lines2;
                            lines3 = 0;
                            error = false;
                        }
                        // Registers print for plug-in and plain values alike; GetValueMessage puts
                        // one register per text line.
                        lines4 = DrawTextField(graph, 9, (string)val_message_info.Registers[sub_line], " ", "!");
                        lines_max = Math.Max(lines4, lines_max);
                        // Row height follows the tallest of address, value or plug-in text, data
                        // and registers.
                        lines3 = Math.Max(lines2, lines3);
                        lines3 = Math.Max(lines3, lines4);
                        m_curr_msg_y_location += Math.Max(lines1, lines3) * m_item_font.Height;
                        m_curr_msg_y_location += 3.0f;
                    }
                    else
                    {
                        lines2 = DrawError(graph, 7, (string)val_message_info.Error[sub_line]);
                        lines_max = Math.Max(lines2, lines_max);
                        m_curr_msg_y_location += Math.Max(lines1, lines2) * m_item_font.Height;
                        m_curr_msg_y_location += 3.0f;
                        error = true;
                    }

                    DrawColumnLines(graph, curr_y_location, m_curr_msg_y_location, error, val_message_info.PlugIns);

                    curr_y_location = m_curr_msg_y_location;

                    if (m_curr_sub_msg_number != sub_line) DrawSubMsgSeperator(graph);

                    if (m_curr_msg_y_location + m_item_font.Height + 2.0f >= m_bottom_end)      // we have to stop printing here because of buttom line
                    {
                        m_msg_start = msg_number;                                       // remember message number to continue printing at next page
                        m_curr_sub_msg_number = sub_line;                               // remember sub message number to continue printing at next page
                        if (lines_max == 0) m_curr_sub_msg_number++;                    // message wasn't printed totaly
                        m_curr_msg_rest_lines += lines_max;                             // remember rest lines to continue printing at next page
                        m_curr_msg_y_location = m_data_margin.Top;                      // start y position of current message on the next page
                        return true;                                                    // nothing more can be printed
                    }

                    m_curr_msg_rest_lines = 0;                                          // this message row is totaly printed
                }
                DrawMsgSeperator(graph, 0, 100);

                m_curr_sub_msg_number = 0;                                          // message was printed totaly
            }
            return false;
        }

        // updates status icons for raw mode
        private void DrawRawStatusIcons(System.Drawing.Graphics graph, int pos, RawMessageInfo raw_message_info, int sub_line)
        {
            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column doesn't exists
            {
                // A hidden column's start equals the next column's start; the last column never
                // counts as hidden because it has no next start.
                return;
            }

            // calculate column start
            float dest_x_icon = m_data_margin.Left + m_column_start[pos] + m_cell_margin;
            // Draws up to three icons left to right in slots one icon wide; an unknown string
            // leaves its slot blank, but the next icon still moves over.
            switch ((string)raw_message_info.Status[sub_line])
            {
                case "OK":
                    m_icons.DrawOk(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "NACK":
                    m_icons.DrawNack(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "ADDR":
                    m_icons.DrawNackAddr(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "ERR":
                    m_icons.DrawErr(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
            dest_x_icon += m_icon_width;

            switch ((string)raw_message_info.Speed[sub_line])
            {
                case "LS":
                    m_icons.DrawLowSpeed(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "HS":
                    m_icons.DrawHighSpeed(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
            dest_x_icon += m_icon_width;

            switch ((string)raw_message_info.MessageType[sub_line])
            {
                case "SP":
                    m_icons.DrawStartStop(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                // Start/stop strings are two characters wide, with a space in the unused position.
                case "S ":
                    m_icons.DrawStart(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case " P":
                    m_icons.DrawStop(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
        }

        // updates status icons for reg mode
        private void DrawRegStatusIcons(System.Drawing.Graphics graph, int pos, RegisterMessageInfo reg_message_info, int sub_line)
        {
            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column doesn't exists
            {
                return;
            }

            // calculate column start
            float dest_x_icon = m_data_margin.Left + m_column_start[pos] + m_cell_margin;
            // Transfer status icon first, then the PEC result in the next slot; both ERR and NACK
            // PEC states show the PEC error icon.
            switch ((string)reg_message_info.Status[sub_line])
            {
                case "OK":
                    m_icons.DrawOk(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "NACK":
                    m_icons.DrawNack(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "ERR":
                    m_icons.DrawErr(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
            dest_x_icon += m_icon_width;

            switch ((string)reg_message_info.PEC_Status[sub_line])
            {
                case "OK":
                    m_icons.DrawPecOk(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "ERR":
                case "NACK":
                    m_icons.DrawPecError(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
        }

        // updates status icons for value mode
        private void DrawValStatusIcons(System.Drawing.Graphics graph, int pos, ValueMessageInfo val_message_info, int sub_line)
        {
            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column doesn't exists
            {
                return;
            }

            // calculate column start
            float dest_x_icon = m_data_margin.Left + m_column_start[pos] + m_cell_margin;
            // Status icon, then range icon; any other string leaves that slot empty.
            switch ((string)val_message_info.Status[sub_line])
            {
                case "OK":
                    m_icons.DrawOk(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "ERR":
                    m_icons.DrawErr(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
            dest_x_icon += m_icon_width;

            switch ((string)val_message_info.OutOfRange[sub_line])
            {
                case "OK":
                    m_icons.DrawRangeOk(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "RANGE":
                    m_icons.DrawOutOfRange(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
        }

        // updates address icons
        private void DrawAddressIcon(System.Drawing.Graphics graph, int pos, string address, string address_type)
        {
            // Repeated addresses get no icon; this test relies on running before DrawAddress
            // records the new address.
            if (address == m_last_address) return;
            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column doesn't exists
            {
                return;
            }

            // calculate column start
            float dest_x_icon = m_data_margin.Left + m_column_start[pos] + m_cell_margin;
            // Icon for a 7, 8 or 10 bit address; any other string draws nothing.
            switch (address_type)
            {
                case "7":
                    m_icons.Draw7Bit(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "8":
                    m_icons.Draw8Bit(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "10":
                    m_icons.Draw10Bit(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
        }

        // writes address
        private int DrawAddress(System.Drawing.Graphics graph, int pos, string address)
        {

            // Empty addresses, as used for error sub-messages and empty messages, count as one
            // line and change no state.
            if (address == "")
            {
                return 1;
            }

            if (address == m_last_address)
            {
                // Same address as the previous sub-message: the text is not repeated and the
                // separator stays out of the address column, so both sub-rows read as one address
                // cell.
                m_sub_msg_lines[2] = false;
                return 1;
            }

            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])
            {
                // column doesn't exists
                return 1;
            }

            int lines = 0;
            float curr_y = m_curr_msg_y_location;
            m_last_address = address;
            // A new address turns the separator over the address column back on.
            m_sub_msg_lines[2] = true;

            // calculate column start
            float column_start;
            // Relative to the data margin; the text sits to the right of the address icon.
            column_start = m_column_start[pos] + m_icon_width + m_cell_margin;

            // calculate width
            float width;
            // Width up to the next column's start less 3 px; the address is never the last column,
            // so pos + 1 exists.
            width = m_column_start[pos + 1] - column_start - 3.0f;

            // Breaks at spaces, so the address and the alias that the Get methods join with a
            // space wrap as separate words.
            ArrayList lines_list = SplittString2ArrayList(graph, address, width, " ", "");
            // Starts at the lines already printed on an earlier page.
            for (int i = m_curr_msg_rest_lines; i < lines_list.Count; i++)
            {
                DrawItemString(graph, (string)lines_list[i], column_start, curr_y);
                curr_y += m_item_font.Height;
                lines++;
                // Stops once the next line would cross the bottom; the remainder follows after the
                // page break.
                if (curr_y + m_item_font.Height > m_bottom_end) break;
            }
            // At least one line, even when the rest index already lies past the end of the list.
            if (lines == 0) lines = 1;
            return lines;
        }

        // updates direction icon
        private void DrawDirectionIcon(System.Drawing.Graphics graph, int pos, string direction)
        {
            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column doesn't exists
            {
                return;
            }

            // calculate column start
            float dest_x_icon = m_data_margin.Left + m_column_start[pos] + m_cell_margin;

            // TX and RX icons; any other string draws nothing.
            switch (direction)
            {
                case "TX":
                    m_icons.DrawTx(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
                case "RX":
                    m_icons.DrawRx(graph, dest_x_icon, m_curr_msg_y_location);
                    break;
            }
        }

        // writes string
        private void DrawTextString(System.Drawing.Graphics g, int pos, string number)
        {
            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column exeeded data margin
            {
                return;
            }

            // Single line without wrapping, drawn at the cell margin; text longer than the column
            // is not clipped.
            DrawItemString(g, number, m_column_start[pos] + m_cell_margin, m_curr_msg_y_location);
        }

        // writes text vaues
        private int DrawTextField(System.Drawing.Graphics graph, int pos, string data, string prev_line, string next_line)
        {
            // Draws data word-wrapped in column pos from the current y and returns how many lines
            // landed on this page; zero means nothing was drawn, for empty data or a hidden
            // column.
            float column_start = 0.0f;
            float width = 0.0f;
            float curr_y;
            int lines = 0;

            // no data
            if (data == "")
            {
                return lines;
            }

            // column exceeds matrix
            if (pos > m_column_start.Length)
            {
                // An index beyond the array has nothing to draw.
                return lines;
            }


            // column exist ?
            if (pos < m_column_start.Length - 1)
            {
                // column exist
                if (m_column_start[pos] == m_column_start[pos + 1])
                {
                    // column is hidden
                    return lines;
                }

                column_start = m_column_start[pos];
                // Inner column: up to the next start less 3 px.
                width = m_column_start[pos + 1] - column_start - 3.0f;
            }
            else if (pos == m_column_start.Length - 1)
            {
                column_start = m_column_start[pos];
                // Last column: up to the right margin less 3 px.
                width = m_data_margin.Width - column_start - 3.0f;
            }

            curr_y = m_curr_msg_y_location;
            // prev_line is the break character searched inside a chunk, next_line the marker put
            // where a newline was cut.
            ArrayList lines_list = SplittString2ArrayList(graph, data, width, prev_line, next_line);
            for (int i = m_curr_msg_rest_lines; i < lines_list.Count; i++)
            {
                // Text starts at the column border, without the cell margin that DrawTextString
                // adds.
                DrawItemString(graph, (string)lines_list[i], m_column_start[pos], curr_y);
                curr_y += m_item_font.Height;
                lines++;
                if (curr_y + m_item_font.Height > m_bottom_end) break;
            }
            return lines;
        }
        /// <summary>
        /// Draws bold error text from column pos to the right margin across the later columns and
        /// returns the lines drawn on this page. DrawColumnLines leaves out those inner borders for
        /// error rows in register and value mode.
        /// </summary>
        private int DrawError(System.Drawing.Graphics graph, int pos, string text)
        {
            float column_start;
            float width;
            float curr_y;
            int lines = 0;

            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column doesn't exists
            {
                return lines;
            }

            // calculate
            curr_y = m_curr_msg_y_location;

            // calculate column start
            column_start = m_column_start[pos];

            // calculate width
            width = m_data_margin.Width - column_start - 3.0f;

            ArrayList lines_list = SplittString2ArrayList(graph, text, width, " ", " ");
            for (int i = m_curr_msg_rest_lines; i < lines_list.Count; i++)
            {
                DrawItemStringBold(graph, (string)lines_list[i], m_column_start[pos], curr_y);
                curr_y += m_item_font.Height;
                lines++;
                if (curr_y + m_item_font.Height > m_bottom_end) break;
            }
            return lines;
        }

        // writes plugins messages
        private int DrawPlugIns(System.Drawing.Graphics graph, int start_pos, int end_pos, string text)
        {
            // Draws plug-in text over a span of columns starting at start_pos and returns the
            // lines drawn on this page, zero for empty text.
            float column_start;
            float width;
            float curr_y;
            int lines = 0;

            // no data
            if (text == "")
            {
                return lines;
            }

            // column exist ?
            if (start_pos < m_column_start.Length - 1)
            {
                // column exceeds matrix
                if (end_pos > m_column_start.Length)
                {
                    return lines;
                }

                // value mode
                if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
                {
                    // columns are hidden
                    if (m_column_start[start_pos] == m_column_start[end_pos])
                    {
                        return lines;
                    }
                }
                else if (m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
                {
                    // columns are hidden
                    if (m_column_start[start_pos] == m_column_start[start_pos + 1] && m_column_start[end_pos] == m_column_start[end_pos + 1])
                    {
                        return lines;
                    }
                }
            }

            // In register mode the width runs from start_pos to the right margin less 3 px.
            curr_y = m_curr_msg_y_location;

            // calculate column start
            column_start = m_column_start[start_pos];

            // calculate width
            width = m_data_margin.Width - column_start - 3.0f;

            // In value mode the span ends at end_pos's start so the registers column stays free;
            // e.g. margin width 600 and starts 300 and 500 give 600 − 300 − 3 − (600 − 500) = 197.
            if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
            {
                column_start = m_column_start[end_pos];
                width -= m_data_margin.Width - column_start;
            }

            ArrayList lines_list = SplittString2ArrayList(graph, text, width, " ", " ");
            for (int i = m_curr_msg_rest_lines; i < lines_list.Count; i++)
            {
                DrawItemString(graph, (string)lines_list[i], m_column_start[start_pos], curr_y);
                curr_y += m_item_font.Height;
                lines++;
                if (curr_y + m_item_font.Height > m_bottom_end) break;
            }
            return lines;
        }

        // splitt data string to array list
        private ArrayList SplittString2ArrayList(System.Drawing.Graphics graph, string data_string, float width, string prev_new_line_char, string next_new_line_char)
        {
            // Cuts data_string into lines of a fixed character count that fits the width, padding
            // each to that count. A line ends at an embedded newline (marked with
            // next_new_line_char), at a space right after a full chunk, at the last
            // prev_new_line_char inside the chunk, or else with a hard cut. With a chunk of 8 and
            // space breaks, 'hello world foo' gives 'hello', 'world' and 'foo', each padded to 8.
            ArrayList lines_list;
            string actual_string;
            int actual_string_size = 0;

            int ptr;
            int linebrk_pos;
            int remaining_size;

            lines_list = new ArrayList();

            // no width
            if (width == 0.0f)
            {
                // A zero width yields no lines at all.
                return lines_list;
            }

            // Keeps a three-pixel gap inside the column.
            width -= 3.0f;  // space

            // find max string size for this column
            do
            {
                // Lucida Console is monospaced, so a run of X stands for any text. The count grows
                // until the run reaches the width and is at least one; if X measured 6 px with 97
                // px available, 16 X give 96 and the loop stops at 17.
                actual_string_size++;
                actual_string = new string('X', actual_string_size);
            }
            while (graph.MeasureString(actual_string, m_item_font).Width < width);

            // data string less than width
            if (data_string.Length <= actual_string_size)
            {
                // Short data stays one padded line, even when it holds a newline.
                lines_list.Add(data_string.PadRight(actual_string_size, ' '));
                return lines_list;
            }

            // splitt data to sub messages
            actual_string = "";
            ptr = 0;
            remaining_size = data_string.Length;

            int snippet_length;
            do
            {
                // The last chunk may be shorter than the line size.
                if (ptr + actual_string_size > data_string.Length)
                {
                    actual_string = data_string.Substring(ptr, data_string.Length - ptr);
                }
                else
                {
                    actual_string = data_string.Substring(ptr, actual_string_size);
                }

                // Newline in the chunk: the line ends before it and gets next_new_line_char, and
                // the newline itself is consumed; e.g. 'AB\nCDEF' with size 4 and marker '!' gives
                // 'AB! ' and then 'CDEF'.
                if ((actual_string.IndexOf("\n")) != -1)
                {
                    snippet_length = actual_string.IndexOf("\n") + 1;
                    actual_string = actual_string.Substring(0, snippet_length - 1) + next_new_line_char;
                    actual_string = actual_string.PadRight(actual_string_size, ' ');
                }
                else
                {
                    snippet_length = actual_string_size;
                    // A full chunk followed by a space ends exactly on a word boundary, so the
                    // chunk is kept whole and the space skipped; this test needs at least one more
                    // character after that space.
                    if (ptr + snippet_length + 1 < data_string.Length)
                    {
                        char space = data_string[ptr + snippet_length];
                        if (space.ToString() == " ")
                        {
                            ptr += snippet_length + 1;
                            remaining_size -= snippet_length + 1;
                            lines_list.Add(actual_string.PadRight(actual_string_size, ' '));
                            // In a do-while, continue jumps to the remaining_size test.
                            continue;
                        }
                    }
                }

                // find the forward break line character
                if (ptr + snippet_length < data_string.Length && data_string[ptr + snippet_length - 1] != '\n')
                {
                    // find the last break line character
                    linebrk_pos = actual_string.LastIndexOf(prev_new_line_char);
                    // Break at the last break character in the chunk: the line ends before it and
                    // the character itself is skipped.
                    if (linebrk_pos != -1)
                    {
                        if (ptr + linebrk_pos >= data_string.Length) linebrk_pos = data_string.Length - ptr - 1;
                        // last break line character found
                        actual_string = data_string.Substring(ptr, linebrk_pos);
                        ptr = ptr + linebrk_pos + 1;
                        remaining_size -= linebrk_pos + 1;
                    }
                    else
                    {
                        // last break line character not found, word wrap
                        ptr = ptr + snippet_length;
                        // No break character in the chunk: a hard cut at the chunk size that
                        // splits the word.
                        remaining_size -= snippet_length;
                    }
                }
                else
                {
                    // A chunk that ended on a newline or reached the end of the data;
                    // remaining_size can go negative on the final short chunk, which also ends the
                    // loop.
                    ptr = ptr + snippet_length;
                    remaining_size -= snippet_length;
                }
                lines_list.Add(actual_string.PadRight(actual_string_size, ' '));
            }
            while (remaining_size > 0);
            return lines_list;
        }


        // DRAW HEADER
        #region DRAW HEADER

        private void DrawRawHeader(System.Drawing.Graphics graph)
        {
            // One header cell per column, with hidden columns skipped by DrawHeadItem; column 8 is
            // last here, so its cell runs to the right margin.
            DrawHeadItem(graph, 0, "No.");
            DrawHeadItem(graph, 1, "Status");
            DrawHeadItem(graph, 2, "Addr");
            DrawHeadItem(graph, 3, "Msg. Time");
            DrawHeadItem(graph, 4, "Abs. Time");
            DrawHeadItem(graph, 5, "Idle Time");
            DrawHeadItem(graph, 6, "Dir");
            DrawHeadItem(graph, 7, "Length");
            DrawHeadItem(graph, 8, "Data");
            // move y location for printing messages
            m_curr_msg_y_location += m_item_font.Height * 2;            // frame score
        }

        /// <summary>
        /// Register layout header, with register names in column 7.
        /// </summary>
        private void DrawRegHeader(System.Drawing.Graphics graph)
        {
            DrawHeadItem(graph, 0, "No.");
            DrawHeadItem(graph, 1, "Status");
            DrawHeadItem(graph, 2, "Addr");
            DrawHeadItem(graph, 3, "Msg. Time");
            DrawHeadItem(graph, 4, "Abs. Time");
            DrawHeadItem(graph, 5, "Idle Time");
            DrawHeadItem(graph, 6, "Dir");
            DrawHeadItem(graph, 7, "Register");
            DrawHeadItem(graph, 8, "Data");
            // move y location for printing messages
            m_curr_msg_y_location += m_item_font.Height * 2;            // frame score
        }

        /// <summary>
        /// Value layout header with the extra registers column, which is last and runs to the
        /// margin.
        /// </summary>
        private void DrawValHeader(System.Drawing.Graphics graph)
        {
            DrawHeadItem(graph, 0, "No.");
            DrawHeadItem(graph, 1, "Status");
            DrawHeadItem(graph, 2, "Addr");
            DrawHeadItem(graph, 3, "Msg. Time");
            DrawHeadItem(graph, 4, "Abs. Time");
            DrawHeadItem(graph, 5, "Idle Time");
            DrawHeadItem(graph, 6, "Dir");
            DrawHeadItem(graph, 7, "Value");
            DrawHeadItem(graph, 8, "Data");
            DrawHeadItem(graph, 9, "Registers");
            // move y location for printing messages
            m_curr_msg_y_location += m_item_font.Height * 2;            // frame score
        }

        // writes column header item
        private void DrawHeadItem(System.Drawing.Graphics graph, int pos, string str)
        {
            // does column exist?
            if (pos < m_column_start.Length - 1 && m_column_start[pos] == m_column_start[pos + 1])     // column exceeds data margin
            {
                // A hidden column gets no header cell.
                return;
            }

            // calculate
            float x = m_data_margin.Left + m_column_start[pos];
            // The header sits 5 px below the data top on every page, independent of the y cursor.
            float y = m_data_margin.Top + 5;
            float width;
            // One text line plus m_space.
            float height = m_item_font_size.Height + m_space;

            // calculate column start
            if (pos < m_column_start.Length - 1)
            {
                width = m_column_start[pos + 1] - m_column_start[pos];
            }
            else
            {
                // The last column's cell runs to the right margin.
                width = m_data_margin.Width - m_column_start[pos];
            }

            // drawing
            graph.FillRectangle(m_head_brush, x, y, width, height);
            graph.DrawRectangle(m_black_pen, x, y, width, height);
            // Text inset one pixel from the cell's corner.
            graph.DrawString(str, m_header_font, m_black_brush, x + 1, y + 1);
        }

        #endregion

        // DRAW GRAPHICS
        #region DRAW GRAPHICS

        private void DrawSubMsgSeperator(System.Drawing.Graphics graph)
        {
            // Draws the thin line at m_curr_sub_msg_y_location across every column whose
            // m_sub_msg_lines flag is set, one segment per column; a hidden column gives a
            // zero-length segment.
            int start_ptr;
            int stop_ptr;
            PointF begin_p;
            PointF end_p;

            for (int i = 0; i < m_sub_msg_lines.Length; i++)
            {
                if (!m_sub_msg_lines[i]) continue;

                start_ptr = i;                                                                // begin on
                stop_ptr = i + 1;                                                             // stop

                begin_p = new PointF(m_data_margin.Left + m_column_start[start_ptr], m_curr_sub_msg_y_location);       // begin
                // The last column's segment ends at the right margin.
                if (stop_ptr > m_column_start.Length - 1)                                               // end
                {
                    end_p = new PointF(m_data_margin.Left + m_data_margin.Width, m_curr_sub_msg_y_location);
                }
                else
                {
                    end_p = new PointF(m_data_margin.Left + m_column_start[stop_ptr], m_curr_sub_msg_y_location);
                }
                graph.DrawLine(m_black_pen, begin_p, end_p);
            }
        }

        /// <summary>
        /// Thick line at the current y from column pos1's start to column pos2's start, or to the
        /// right margin when pos2 lies past the last column.
        /// </summary>
        private void DrawMsgSeperator(System.Drawing.Graphics graph, int pos1, int pos2)
        {
            PointF begin_point = new PointF(m_data_margin.Left + m_column_start[pos1], m_curr_msg_y_location);
            PointF end_point;
            if (pos2 > m_column_start.Length - 1)
            {
                end_point = new PointF(m_data_margin.Left + m_data_margin.Width, m_curr_msg_y_location);
            }
            else
            {
                end_point = new PointF(m_data_margin.Left + m_column_start[pos2], m_curr_msg_y_location);
            }

            graph.DrawLine(m_black_fat_pen, begin_point, end_point);
        }

        #endregion

        // GET DATA
        #region GET DATA

        // gets message information
        private RawMessageInfo GetRawData(int index)
        {
            // Flattens one message into parallel lists with one entry per sub-message, which the
            // draw loop indexes by sub_line. On an exception the handler is called and whatever
            // was filled so far is returned.
            RawMessageInfo data = new RawMessageInfo();
            try
            {
                string address = "";
                string address_type = "";
                data.MsgTime = CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index));
                data.AbsoluteTime = CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, m_abs_time_offset));
                data.IdleTime = CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index));
                List<brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageBase> list = m_dorlenex_formatter.GetRawMsg(index);
                // An empty message still gets one all-empty entry, so it prints as one row with
                // its number and times.
                if (list.Count == 0)
                {
                    data.Status.Add("");
                    data.Address.Add("");
                    data.AddressType.Add("");
                    data.Speed.Add("");
                    data.Direction.Add("");
                    data.DataLength.Add("");
                    data.Data.Add("");
                    data.MessageType.Add("");
                    data.Error.Add("");
                    return data;
                }
                for (int i = 0; i < list.Count; ++i)
                {
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageBase base_message = list[i];
                    // Status comes from the base type, whichever subtype the sub-message has.
                    data.Status.Add(base_message.status);
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage message = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage;
                    if (message != null)
                    {
                        address_type = message.i2c_addr_type;
                        data.AddressType.Add(address_type);
                        // Address and alias are joined by a space so DrawAddress can wrap between
                        // them.
                        address = message.i2c_addr + " " + message.i2c_addr_alias;
                        data.Address.Add(address);
                        data.Speed.Add(message.speed);
                        data.Direction.Add(message.direction);
                        data.DataLength.Add(message.data_length);
                        data.Data.Add(message.data);
                        data.MessageType.Add(message.start_stop);
                        data.Error.Add("");
                        continue;
                    }
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageError error_message = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageError;
                    // Error sub-messages leave every column empty except Error, which makes the
                    // draw loop print the description in place of data.
                    if (error_message != null)
                    {
                        data.AddressType.Add("");
                        data.Address.Add("");
                        data.Speed.Add("");
                        data.Direction.Add("");
                        data.DataLength.Add("");
                        data.Data.Add("");
                        data.Error.Add(error_message.error_description);
                        data.MessageType.Add("");
                    }
                }
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Trace Function Window", "MessageViewerControl", "MessageViewerPrintManager.GetRawData", Framework.EExceptionPriority.MEDIUM);
            }
            return data;
        }

        /// <summary>
        /// Chooses register decoding when the first plug-in entry for this message is an error
        /// reading 'Unknown IC', and the plug-in output otherwise. Any exception, including the one
        /// an empty plug-in list raises at index 0, is passed to the handler, and a new
        /// RegisterMessageInfo is returned.
        /// </summary>
        private RegisterMessageInfo GetRegData(int index)
        {
            try
            {
                List<brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase> list = m_dorlenex_formatter.GetPlugInMsg(index);
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError error_message = list[0] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError;
                // Only the first plug-in entry decides the decoding for the whole message.
                if (error_message != null && error_message.error_description == "Unknown IC")
                {
                    return this.GetRegisterMessage(index);
                }
                return this.GetRegisterPlugInsMessage(index);
            }
            catch (Exception exception)
            {
                Framework.ExceptionHandler(exception, "Trace Function Window", "MessageViewerControl", "Printer.UpdateMessageContainer(...)", Framework.EExceptionPriority.MEDIUM);
            }
            return new RegisterMessageInfo();
        }

        /// <summary>
        /// Register decoding with PlugIns false, so the draw loop fills the register and data
        /// columns separately.
        /// </summary>
        private RegisterMessageInfo GetRegisterMessage(int index)
        {
            RegisterMessageInfo data = new RegisterMessageInfo();
            try
            {
                data.PlugIns = false;
                data.MsgTime = CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index));
                data.AbsoluteTime = CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, this.m_abs_time_offset));
                data.IdleTime = CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index));
                List<brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageBase> list = m_dorlenex_formatter.GetRegisterMsg(index);
                if (list.Count == 0)
                {
                    data.Status.Add("");
                    data.Address.Add("");
                    data.AddressType.Add("");
                    data.PEC_Status.Add("");
                    data.Direction.Add("");
                    data.RegisterName.Add("");
                    data.Data.Add("");
                    data.Error.Add("");
                    data.PlugInsMessage.Add("");
                    return data;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageBase base2 = list[i];
                    data.Status.Add(base2.status);
                    data.Address.Add(base2.i2c_addr + " " + base2.i2c_addr_alias);
                    data.AddressType.Add(base2.i2c_addr_type);
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage message = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage;
                    if (message != null)
                    {
                        data.PEC_Status.Add(message.pec_status);
                        data.Direction.Add(message.direction);
                        // The register column shows the register name followed by its value in
                        // brackets.
                        data.RegisterName.Add(message.reg_name + " (" + message.reg_value + ")");
                        data.Data.Add(message.value);
                        data.Error.Add("");
                        data.PlugInsMessage.Add("");
                    }
                    else
                    {
                        brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageError error = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageError;
                        if (error != null)
                        {
                            data.PEC_Status.Add("");
                            data.Direction.Add("");
                            data.RegisterName.Add("");
                            data.Data.Add("");
                            if (base2.status != "")
                            {
                                data.Error.Add(error.error_description);
                            }
                            else
                            {
                                data.Error.Add(error.error_description);
                            }
                            data.PlugInsMessage.Add("");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Framework.ExceptionHandler(exception, "Trace Function Window", "MessageViewerControl", "MessageViewerPrintManager.GetRegData(...)", Framework.EExceptionPriority.MEDIUM);
            }
            return data;
        }

        /// <summary>
        /// Plug-in output for register mode: each plug-in text goes into PlugInsMessage, while the
        /// register, data and direction fields stay empty, so no direction icon is drawn.
        /// </summary>
        private RegisterMessageInfo GetRegisterPlugInsMessage(int index)
        {
            RegisterMessageInfo data = new RegisterMessageInfo();
            try
            {
                data.MsgTime = CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index));
                data.AbsoluteTime = CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, this.m_abs_time_offset));
                data.IdleTime = CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index));
                List<brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase> list = m_dorlenex_formatter.GetPlugInMsg(index);
                if (list.Count == 0)
                {
                    data.Status.Add("");
                    data.Address.Add("");
                    data.AddressType.Add("");
                    data.PEC_Status.Add("");
                    data.Direction.Add("");
                    data.RegisterName.Add("");
                    data.Data.Add("");
                    data.Error.Add("");
                    data.PlugInsMessage.Add("");
                    return data;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase base2 = list[i];
                    data.Status.Add(base2.status);
                    data.Address.Add(base2.i2c_addr + " " + base2.i2c_addr_alias);
                    data.AddressType.Add(base2.i2c_addr_type);
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessage message = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessage;
                    if (message != null)
                    {
                        data.PEC_Status.Add("");
                        data.Direction.Add("");
                        data.RegisterName.Add("");
                        data.Data.Add("");
                        data.Error.Add("");
                        data.PlugInsMessage.Add(message.value);
                    }
                    else
                    {
                        brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError error = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError;
                        if (error != null)
                        {
                            data.PEC_Status.Add("");
                            data.Direction.Add("");
                            data.RegisterName.Add("");
                            data.Data.Add("");
                            if (base2.status != "")
                            {
                                data.Error.Add(error.error_description);
                            }
                            else
                            {
                                data.Error.Add(error.error_description);
                            }
                            data.PlugInsMessage.Add("");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Framework.ExceptionHandler(exception, "Trace Function Window", "MessageViewerControl", "Printer.UpdateMessageContainer(...)", Framework.EExceptionPriority.MEDIUM);
            }
            return data;
        }

        /// <summary>
        /// Same choice as GetRegData for the value layout: 'Unknown IC' in the first plug-in entry
        /// selects value decoding, otherwise plug-in output; on an exception a new ValueMessageInfo
        /// is returned.
        /// </summary>
        private ValueMessageInfo GetValData(int index)
        {
            try
            {
                List<brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase> list = m_dorlenex_formatter.GetPlugInMsg(index);
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError error_message = list[0] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError;
                if (error_message != null && error_message.error_description == "Unknown IC")
                {
                    return this.GetValueMessage(index);
                }
                return this.GetValuePlugInsMessage(index);
            }
            catch (Exception exception)
            {
                Framework.ExceptionHandler(exception, "Trace Function Window", "MessageViewerControl", "Print.UpdateMessageContainer(...)", Framework.EExceptionPriority.MEDIUM);
            }
            return new ValueMessageInfo();
        }

        /// <summary>
        /// Value decoding with PlugIns false: name, value and range state per sub-message, plus its
        /// registers as text.
        /// </summary>
        private ValueMessageInfo GetValueMessage(int index)
        {
            ValueMessageInfo data = new ValueMessageInfo();
            try
            {
                data.PlugIns = false;
                data.MsgTime = CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index));
                data.AbsoluteTime = CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, this.m_abs_time_offset));
                data.IdleTime = CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index));
                List<brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageBase> list = m_dorlenex_formatter.GetValueMsg(index);
                if (list.Count == 0)
                {
                    data.Status.Add("");
                    data.Address.Add("");
                    data.AddressType.Add("");
                    data.OutOfRange.Add("");
                    data.Direction.Add("");
                    data.ValueName.Add("");
                    data.Data.Add("");
                    data.Error.Add("");
                    data.Registers.Add("");
                    data.PlugInsMessage.Add("");
                    return data;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageBase base2 = list[i];
                    data.Status.Add(base2.status);
                    data.Address.Add(base2.i2c_addr + " " + base2.i2c_addr_alias);
                    data.AddressType.Add(base2.i2c_addr_type);
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage message = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage;
                    if (message != null)
                    {
                        data.OutOfRange.Add(message.out_of_range);
                        data.Direction.Add(message.direction);
                        data.ValueName.Add(message.name);
                        data.Data.Add(message.value);
                        data.Error.Add("");
                        string str = "";
                        // Each register is followed by a space and a newline, so the splitter
                        // breaks between registers once the text is longer than one column line.
                        for (int j = 0; j < message.registers.Count; j++)
                        {
                            str = str + message.registers[j].ToString() + " \n";
                        }
                        // Drops the trailing space and newline, so registers R1 and R2 give 'R1
                        // \nR2'.
                        if (str.Length > 0)
                        {
                            str = str.Substring(0, str.Length - 2);
                        }
                        data.Registers.Add(str);
                        data.PlugInsMessage.Add("");
                    }
                    else
                    {
                        brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageError error = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageError;
                        if (error != null)
                        {
                            data.OutOfRange.Add("");
                            data.Direction.Add("");
                            data.ValueName.Add("");
                            data.Data.Add("");
                            if (base2.status != "")
                            {
                                data.Error.Add(error.error_description);
                            }
                            else
                            {
                                data.Error.Add(error.error_description);
                            }
                            data.Registers.Add("");
                            data.PlugInsMessage.Add("");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Framework.ExceptionHandler(exception, "Trace Function Window", "MessageViewerControl", "MessageViewerPrintManager.GetValData(...)", Framework.EExceptionPriority.MEDIUM);
            }
            return data;
        }

        /// <summary>
        /// Plug-in output for value mode with PlugIns true, so the draw loop spans the plug-in text
        /// over the value and data columns while the registers column stays empty.
        /// </summary>
        private ValueMessageInfo GetValuePlugInsMessage(int index)
        {
            ValueMessageInfo data = new ValueMessageInfo();
            try
            {
                data.PlugIns = true;
                data.MsgTime = CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index));
                data.AbsoluteTime = CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, this.m_abs_time_offset));
                data.IdleTime = CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index));
                List<brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase> list = m_dorlenex_formatter.GetPlugInMsg(index);
                if (list.Count == 0)
                {
                    data.Status.Add("");
                    data.Address.Add("");
                    data.AddressType.Add("");
                    data.OutOfRange.Add("");
                    data.Direction.Add("");
                    data.ValueName.Add("");
                    data.Data.Add("");
                    data.Error.Add("");
                    data.Registers.Add("");
                    data.PlugInsMessage.Add("");
                    return data;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase base2 = list[i];
                    data.Status.Add(base2.status);
                    data.Address.Add(base2.i2c_addr + " " + base2.i2c_addr_alias);
                    data.AddressType.Add(base2.i2c_addr_type);
                    brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessage message = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessage;
                    if (message != null)
                    {
                        data.OutOfRange.Add("");
                        data.Direction.Add("");
                        data.ValueName.Add("");
                        data.Data.Add("");
                        data.Error.Add("");
                        data.Registers.Add("");
                        data.PlugInsMessage.Add(message.value);
                    }
                    else
                    {
                        brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError error = list[i] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError;
                        if (error != null)
                        {
                            data.OutOfRange.Add("");
                            data.Direction.Add("");
                            data.ValueName.Add("");
                            data.Data.Add("");
                            if (base2.status != "")
                            {
                                data.Error.Add(error.error_description);
                            }
                            else
                            {
                                data.Error.Add(error.error_description);
                            }
                            data.Registers.Add("");
                            data.PlugInsMessage.Add("");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Framework.ExceptionHandler(exception, "Trace Function Window", "MessageViewerControl", "MessageViewerPrintManager.UpdateMessageContainer(...)", Framework.EExceptionPriority.MEDIUM);
            }
            return data;
        }

        #endregion

        /// <summary>
        /// Aligns a time on its first ':' or '.' by padding on the left until that separator sits
        /// at index 3, swaps ' us' for ' µs' and pads right to 10; e.g. '5.250 ms' gets two leading
        /// spaces. A separator past index 3, or none at all, leaves the start unchanged.
        /// </summary>
        private string CalcTimeStrings(string time)
        {
            if (m_time_seperator_list == null) m_time_seperator_list = new char[] {':', '.'};
            int index_max = time.IndexOfAny(m_time_seperator_list);
            if (index_max != -1 && index_max <= 3)
            {
                time = new string(' ', 3 - index_max) + time;
            }
            time = time.Replace(" us", " µs");
            time = time.PadRight(10, ' ');
            return time;
        }

        // GDI+ functions 
        #region GDI+ functions

        // measure a font size
        private void MeasureFont()
        {
            Label label1 = new Label();
            // A label's window handle supplies a screen Graphics to measure with, since the
            // constructor has no printer Graphics.
            Graphics gfx = System.Drawing.Graphics.FromHwnd(label1.Handle);

            // Ten X measured together and divided by ten give the per-character width, while the
            // height stays that of one line.
            m_item_font_size = gfx.MeasureString("XXXXXXXXXX", m_item_font);
            m_item_font_size.Width = m_item_font_size.Width / 10;
        }

        // draws an item string
        private void DrawItemString(System.Drawing.Graphics g, string str, float x, float y)
        {
            // x is relative to the data margin, y is an absolute page position.
            g.DrawString(str, m_item_font, m_black_brush, m_data_margin.Left + x, y);
        }

        // draws an item string
        private void DrawItemStringBold(System.Drawing.Graphics g, string str, float x, float y)
        {
            // Bold counterpart used for error text.
            g.DrawString(str, m_item_font_bold, m_black_brush, m_data_margin.Left + x, y);
        }

        /// <summary>
        /// Draws the vertical borders of one sub-row from msg_y_location down to the parameter
        /// m_curr_msg_y_location, which shadows the field of that name and carries the row's
        /// bottom. Error rows and plug-in rows leave out the borders their spanning text crosses.
        /// </summary>
        private void DrawColumnLines(System.Drawing.Graphics graph, float msg_y_location, float m_curr_msg_y_location, bool error, bool plugins)
        {
            float lineleft_x;
            int count = 0;
            // Error text starts at column 7 in register and value mode, so register mode skips the
            // border at column 8 and value mode those at 8 and 9; in raw mode the error sits in
            // the last column and every border is drawn.
            if (error)
            {
                switch (m_tracer_mode)
                {
                    case MessageViewer2Control.TracerMode.REGISTER_MODE:
                        count = this.m_column_start.Length - 1;
                        break;

                    case MessageViewer2Control.TracerMode.VALUE_MODE:
                        count = this.m_column_start.Length - 2;
                        break;

                    default:
                        count = this.m_column_start.Length;
                        break;
                }
            }
            else
            {
                count = this.m_column_start.Length;
            }
            // Each border is the left edge of column i; a hidden column shares its start with the
            // next one, so only one line is drawn there, and the last column's edge is always
            // drawn.
            for (int i = 0; i < count; i++)
            {
                // does column exist?
                if (i >= m_column_start.Length - 1 || m_column_start[i] != m_column_start[i + 1])     // column exeeded data margin
                {
                    if (plugins)
                    {
                        switch (m_tracer_mode)
                        {
                            case MessageViewer2Control.TracerMode.REGISTER_MODE:
                                // Register plug-in rows skip the border at index count − 1, the
                                // data column's start, because the plug-in text spans the register
                                // and data columns.
                                if (i != count - 1)
                                {
                                    break;
                                }
                                continue;

                            case MessageViewer2Control.TracerMode.VALUE_MODE:
                                // Value plug-in rows skip the border at index count − 2, the data
                                // column's start.
                                if (i == count - 2) continue;
                                break;
                        }
                    }
                    lineleft_x = m_data_margin.Left + m_column_start[i];
                    graph.DrawLine(m_black_pen, lineleft_x, msg_y_location, lineleft_x, m_curr_msg_y_location);
                }
            }

            // draw left boarder
            graph.DrawLine(m_black_pen, m_data_margin.Left, msg_y_location, m_data_margin.Left, m_curr_msg_y_location);

            // draw right boarder
            graph.DrawLine(m_black_pen, m_data_margin.Left + m_data_margin.Width, msg_y_location, m_data_margin.Left + m_data_margin.Width, m_curr_msg_y_location);
        }
        #endregion
    }

}

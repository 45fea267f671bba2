/*
 * Writes a range of I2C trace messages to a StreamWriter as a fixed-width text table framed with
 * '|', '+', '-' and '=' characters. The column switches, the tracer mode and the line width are
 * set through properties, and each of their setters rebuilds one shared eight-entry width array.
 * The header, separator and row writers all read that array. Export2ASCII walks the message
 * indexes and asks the formatter for raw, register, value or plug-in sub-messages depending on the
 * mode. Long cell text is wrapped into several lines, and every continuation line is prefixed with
 * blank cells so the table columns stay aligned. At least one setter has to run before exporting,
 * because the width array stays null until then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// One instance keeps a single layout (column switches, mode, line width) and can export any
    /// index range with it; the widths are recomputed when a setting changes, not at export time.
    /// </summary>
    public class MessageViewerASCIIExport
    {

        /// <summary>
        /// Receives an integer percentage computed by OnStatusEvent from the position of the
        /// current index within the exported range.
        /// </summary>
        public delegate void StatusEventHandler(int percent);
        /// <summary>
        /// Raised once per exported message, after that message and its closing separator have been
        /// written.
        /// </summary>
        public event StatusEventHandler StatusEventAscii;

        /// <summary>
        /// Source of the per-index sub-message lists (raw, register, value, plug-in) and of the
        /// time strings used in the time columns.
        /// </summary>
        private DorlenexTraceFormatter m_dorlenex_formatter;
        /// <summary>
        /// Only its message count is read here, to size the number column; the parsed list taken
        /// from it also feeds the minimum length width.
        /// </summary>
        private DorlenexTraceValueList m_msgs; //Contains trace messages
        /// <summary>
        /// Supplies the I2C addresses and their aliases; the longest alias sets the preferred width
        /// of the address column.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private HardwareInfo m_hwinfo;

        /// <summary>
        /// Each switch turns one table column on or off; m_output_values is read only by the value
        /// and plug-in row writers and by the value-mode minimum widths.
        /// </summary>
        private bool m_output_message_number;
        private bool m_output_flags;
        private bool m_output_address;
        private bool m_output_length;
        private bool m_output_data;
        private bool m_output_absolute_time;
        private bool m_output_idle_time;
        private bool m_output_message_time;
        private bool m_output_values;
        private bool m_output_register;
        /// <summary>
        /// Passed unchanged to the formatter's absolute-time query for each message.
        /// </summary>
        private ulong m_abs_time_offset;
        /// <summary>
        /// Chooses which sub-message list the export loop fetches, which width table
        /// CalculateColumnWidth applies and which cells stay open in sub-separators.
        /// </summary>
        private MessageViewer2Control.TracerMode m_tracer_mode;
        
        /// <summary>
        /// Requested table width in characters; starts at 81 and is raised by the LineWidth setter
        /// to at least the sum of the current minimum column widths.
        /// </summary>
        private int m_line_width;
        /// <summary>
        /// Eight widths by position: 0 number, 1 flags, 2 address, 3 message time, 4 absolute time,
        /// 5 idle time, 6 length/register/value text, 7 data/registers; a zero means the column is
        /// left out of every row and separator.
        /// </summary>
        private int[] m_column_width;

        
        private ParsedTracerMessageList m_parsed_msgs;

        /// <summary>
        /// Every switch setter stores the flag and then rebuilds m_column_width, so properties may
        /// be set in any order and the last call leaves widths matching all current settings.
        /// </summary>
        public bool OutputMessageNumber { 
            get{return m_output_message_number;} 
            set{m_output_message_number = value;m_column_width = CalculateColumnWidth();} 
        }
        public bool OutputFlags { 
            get { return m_output_flags; }
            set { m_output_flags = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputAddress { 
            get { return m_output_address; }
            set { m_output_address = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputLength { 
            get { return m_output_length; }
            set { m_output_length = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputAbsoluteTime { 
            get { return m_output_absolute_time; }
            set { m_output_absolute_time = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputIdleTime
        {
            get { return m_output_idle_time; }
            set { m_output_idle_time = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputMessageTime
        {
            get { return m_output_message_time; }
            set { m_output_message_time = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputRegister
        {
            get { return m_output_register; }
            set { m_output_register = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputData { 
            get { return m_output_data; }
            set { m_output_data = value; m_column_width = CalculateColumnWidth(); }
        }
        public bool OutputValues
        {
            get { return m_output_values; }
            set { m_output_values = value; m_column_width = CalculateColumnWidth(); }
        }
        /// <summary>
        /// No width recalculation here: the offset only changes the absolute-time strings fetched
        /// during export, and those cells have a fixed width of 10.
        /// </summary>
        public ulong AbsTimeOffset { 
            get { return m_abs_time_offset; }
            set { m_abs_time_offset = value;}
        }
        public int LineWidth
        {
            get { return m_line_width; }
            set {
                // Clamps the requested width to the space the switched-on columns need, counting
                // each nonzero minimum width plus 3 for its " | " framing; e.g. raw mode with
                // number 4, flags 13, address 6 and message time 10 needs 7+16+9+13 = 45, so a
                // request of 30 becomes 45.
                int min_size = 0;
                int[] min_col_width = CalculateMinColumnWidth();
                for(int i = 0; i < min_col_width.Length; i++){
                    if(min_col_width[i] != 0){
                        min_size += min_col_width[i] + 3;
                    }
                }
                // The clamp uses the switches as they are now; switching more columns on later
                // rebuilds the widths but does not raise m_line_width again.
                m_line_width = Math.Max(value,min_size);
                m_column_width = CalculateColumnWidth();
            }
        }

        /// <summary>
        /// Changing mode rebuilds the widths because the flags width, the width table and the
        /// meaning of columns 6 and 7 all depend on it.
        /// </summary>
        public MessageViewer2Control.TracerMode Mode
        {
            get{
                return m_tracer_mode;
            }
            set
            {
                m_tracer_mode = value;
                m_column_width = CalculateColumnWidth();
            }
        }

        public int MinLineWidth
        {
            get{
                // Adds each of the eight minimum widths plus 3, with no check for zero entries, so
                // every column slot contributes at least 3.
                int min_size = 0;
                int[] min_col_width = CalculateMinColumnWidth();
                for(int i = 0; i < min_col_width.Length; i++){
                    min_size += min_col_width[i] + 3;
                }
                return min_size;
            }
        }

        /// <summary>
        /// Stores the collaborators and sets the default width; it does not compute column widths,
        /// so a property setter must run before Export2ASCII or the separator code meets a null
        /// array.
        /// </summary>
        public MessageViewerASCIIExport(DorlenexTraceFormatter dorlenex_formatter,
                                        DorlenexTraceValueList msgs,
                                        DorlenexMap dorlenex_map,
                                        HardwareInfo hw_info)
        {
            m_dorlenex_formatter = dorlenex_formatter;
            m_msgs = msgs;
            m_dorlenex_map = dorlenex_map;
            m_hwinfo = hw_info;
            m_parsed_msgs = msgs.GetParsedTracerMessageList();
            // Default line width; it is only a starting value and is not checked against the
            // minimum until LineWidth is set.
            m_line_width = 81;
        }


        /// <summary>
        /// Writes trace messages to a stream
        /// </summary>
        /// <param name="file">A filestream to write the messages</param>
        /// <param name="start_index">Index of the first message</param>
        /// <param name="stop_index">Stop after the message of stop_index minus 1.</param>
        public void Export2ASCII(StreamWriter file, int start_index, int stop_index)
        {

            // The table opens with a separator, the header row and another separator, all built
            // from the current m_column_width.
            file.WriteLine(CreateSeperator());
            file.WriteLine(CreateHeader());
            file.WriteLine(CreateSeperator());

            List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg;
            List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_reg_msg;
            List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_val_msg;
            List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg;

            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError error_plugins_msg;
            // Half-open range: stop_index itself is not exported, and an empty or reversed range
            // writes only the header block and the footer.
            for (int ix = start_index; ix < stop_index; ix++)
            {

                // Raw mode formats byte-level sub-messages with length and data columns.
                if (m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
                {
                    dorlenex_msg = m_dorlenex_formatter.GetRawMsg(ix);
                    ParseRawMessage2Stream(dorlenex_msg, ix, file);
                }
                else if (m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
                {

                    // Register mode first asks for the plug-in view of the message; only its first
                    // entry is inspected, so the returned list must not be empty.
                    plugins_msg = m_dorlenex_formatter.GetPlugInMsg(ix);
                    error_plugins_msg = plugins_msg[0] as DorlenexTraceFormatter.PlugInMessageError;
                    // A first entry that is a plug-in error with exactly the text "Unknown IC"
                    // means no plug-in decoded this message, so the register view is written
                    // instead; any other first entry, including other errors, goes to the plug-in
                    // writer.
                    if (error_plugins_msg != null && error_plugins_msg.error_description == "Unknown IC")
                    {
                        dorlenex_reg_msg = m_dorlenex_formatter.GetRegisterMsg(ix);
                        ParseRegMessage2Stream(dorlenex_reg_msg, ix, file);
                    }
                    else
                    {
                        ParsePlugInsMessage2Stream(plugins_msg, ix, file);
                    }

                }
                else
                {
                    // Every mode other than raw and register, value mode included, takes this
                    // branch and falls back to the value view on the same "Unknown IC" test.
                    plugins_msg = m_dorlenex_formatter.GetPlugInMsg(ix);
                    error_plugins_msg = plugins_msg[0] as DorlenexTraceFormatter.PlugInMessageError;
                    if (error_plugins_msg != null && error_plugins_msg.error_description == "Unknown IC")
                    {
                        dorlenex_val_msg = m_dorlenex_formatter.GetValueMsg(ix);
                        ParseValMessage2Stream(dorlenex_val_msg, ix, file);
                    }
                    else
                    {
                        ParsePlugInsMessage2Stream(plugins_msg, ix, file);
                    }
                }
                // The heavy separator closes each message; the row writers put lighter
                // sub-separators only between its sub-messages.
                file.WriteLine(CreateSeperator());

                // Progress is reported after the message is fully written, so the last call of a
                // range reports slightly below 100.
                OnStatusEvent(start_index, stop_index, ix);
            }
            // The footer is written once after the last message, even when the range was empty.
            file.WriteLine(CreateFooter());
        }

        /// <summary>
        /// Writes one table row per raw sub-message of a message; the number and the time cells
        /// appear only on the first row, and the address cell only when it differs from the
        /// previous row's.
        /// </summary>
        private void ParseRawMessage2Stream(List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            DorlenexTraceFormatter.RawSubMessage sub_msg;
            DorlenexTraceFormatter.RawSubMessageError sub_msg_error;
            // Despite its name this stays empty; padding it to a column width gives a blank cell.
            string time_string = "";
            // Reset for every message, so the first sub-message with an address always prints it
            // and later rows repeat it only when it changes.
            string last_address_string = "";

            for (int i = 0; i < dorlenex_msg.Count; i++)
            {
                sub_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessage;
                sub_msg_error = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessageError;
                file.Write("| ");

                if (m_output_message_number)
                {
                    if (i == 0)
                    {
                        // The message index is printed, right-aligned, only on the first
                        // sub-message row; later rows get a blank cell so the number visually
                        // spans the whole message.
                        file.Write(index.ToString().PadLeft(m_column_width[0], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[0], ' ') + " | ");
                    }
                }

                if (m_output_flags)
                {
                    // Only RawSubMessage entries get flag text; other entries such as
                    // RawSubMessageError get a blank flags cell.
                    if (sub_msg != null)
                    {
                        file.Write(Item2String(dorlenex_msg, i).PadLeft(m_column_width[1], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[1], ' ') + " | ");
                    }
                }

                if (m_output_address)
                {
                    if (sub_msg != null && Item2Address(sub_msg) != last_address_string)
                    {
                        last_address_string = Item2Address(sub_msg);
                        // Address text longer than the column is cut to the column width; e.g. a
                        // 12-character text in a 10-wide column keeps its first 10 characters.
                        if (last_address_string.Length > m_column_width[2])
                        {
                            last_address_string = last_address_string.Remove(m_column_width[2], last_address_string.Length - m_column_width[2]);
                        }
                        file.Write(last_address_string.PadLeft(m_column_width[2], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[2], ' ') + " | ");
                    }
                }

                // Adds the message-time, absolute-time and idle-time cells, each with its trailing
                // " | "; on rows after the first they are blank.
                file.Write(Time2String(index, i));

                if (m_output_length)
                {
                    if (sub_msg != null)
                    {
                        // The length arrives already as text from the formatter and is only
                        // right-aligned here.
                        file.Write(sub_msg.data_length.PadLeft(m_column_width[6], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[6], ' ') + " | ");
                    }
                }

                if (m_output_data)
                {
                    ArrayList splitted_data;
                    if (sub_msg != null)
                    {
                        // Data longer than the data column is wrapped; each returned line except
                        // the first already carries blank cells for all earlier columns, and every
                        // line is closed with " |" and a line break.
                        splitted_data = Data2String(sub_msg.data);
                        for (int j = 0; j < splitted_data.Count; j++)
                        {
                            file.WriteLine(splitted_data[j] + " |");
                        }
                    }
                    else if (sub_msg_error != null)
                    {
                        // An error entry shows its error description in the data column, wrapped
                        // the same way as data.
                        splitted_data = Data2String(sub_msg_error.error_description);
                        for (int j = 0; j < splitted_data.Count; j++)
                        {
                            file.WriteLine(splitted_data[j] + " |");
                        }
                    }
                    else
                    {
                        // An entry that is neither data nor error gets one blank data cell.
                        file.WriteLine(time_string.PadLeft(m_column_width[7], ' ') + " |");
                    }
                }
                else
                {
                    // Without a data column the row ends right after the last cell's " | ".
                    file.WriteLine("");
                }

                // Sub-separators go only between rows of the same message, not after the last one,
                // because the caller follows each message with a full separator.
                if (i + 1 < dorlenex_msg.Count)
                {
                    file.WriteLine(CreateSubSeperator());
                }
            }
        }

        /// <summary>
        /// Writes one table row per register sub-message, using the same number, flags, address and
        /// time cells as the raw writer and a combined register/data area in columns 6 and 7.
        /// </summary>
        private void ParseRegMessage2Stream(List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            DorlenexTraceFormatter.RegisterMessage sub_msg;
            DorlenexTraceFormatter.RegisterMessageBase sub_msg_base;
            DorlenexTraceFormatter.RegisterMessageError reg_error;
            string time_string = "";
            string last_address_string = "";

            for (int i = 0; i < dorlenex_msg.Count; i++)
            {
                file.Write("| ");
                sub_msg_base = dorlenex_msg[i];
                sub_msg = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessage;
                reg_error = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessageError;

                if (m_output_message_number)
                {
                    if (i == 0)
                    {
                        file.Write(index.ToString().PadLeft(m_column_width[0], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[0], ' ') + " | ");
                    }
                }

                if (m_output_flags)
                {
                    // Flags are shown for every non-null entry, including register errors, which
                    // Item2String pads to the same width.
                    if (sub_msg_base != null)
                    {
                        file.Write(Item2String(dorlenex_msg, i).PadLeft(m_column_width[1], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[1], ' ') + " | ");
                    }
                }

                if (m_output_address)
                {
                    if (sub_msg != null && Item2Address(sub_msg) != last_address_string)
                    {
                        last_address_string = Item2Address(sub_msg);
                        if (last_address_string.Length > m_column_width[2])
                        {
                            last_address_string = last_address_string.Remove(m_column_width[2],
                                                        last_address_string.Length - m_column_width[2]);
                        }
                        file.Write(last_address_string.PadLeft(m_column_width[2], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[2], ' ') + " | ");
                    }
                }

                file.Write(Time2String(index, i));

                // The register and data cells are built together by RegAndData2String; the last
                // line is written without a line break so that the WriteLine after this block ends
                // it.
                if (m_output_data || m_output_register)
                {
                    ArrayList splitted_reg_and_data;
                    if (sub_msg != null)
                    {
                        // The register cell shows the register name with its value in parentheses,
                        // and the data column shows the decoded value text.
                        splitted_reg_and_data = RegAndData2String(sub_msg.reg_name + " (" + sub_msg.reg_value + ")", sub_msg.value);
                        for (int j = 0; j < splitted_reg_and_data.Count; j++)
                        {
                            if (j < splitted_reg_and_data.Count - 1)
                            {
                                file.WriteLine(splitted_reg_and_data[j] + " |");
                            }
                            else
                            {
                                file.Write(splitted_reg_and_data[j] + " |");
                            }
                        }
                    }
                    else if (reg_error != null)
                    {
                        // An empty data argument lets RegAndData2String spread the error text
                        // across both the register and the data column when both are switched on.
                        splitted_reg_and_data = RegAndData2String(reg_error.error_description, "");
                        for (int j = 0; j < splitted_reg_and_data.Count; j++)
                        {
                            if (j < splitted_reg_and_data.Count - 1)
                            {
                                file.WriteLine(splitted_reg_and_data[j] + " |");
                            }
                            else
                            {
                                file.Write(splitted_reg_and_data[j] + " |");
                            }
                        }
                    }
                    else
                    {
                        // Neither register nor error: both cells are written blank whichever of
                        // the two switches is on.
                        file.Write(time_string.PadLeft(m_column_width[6], ' ') + " | ");
                        file.Write(time_string.PadLeft(m_column_width[7], ' ') + " | ");
                    }
                }
                file.WriteLine("");
                if (i + 1 < dorlenex_msg.Count)
                {
                    file.WriteLine(CreateSubSeperator());
                }

            }
        }
        
        /// <summary>
        /// Writes one table row per value sub-message; it mirrors the register writer but puts
        /// "name: value" in column 6 and the list of source registers in column 7.
        /// </summary>
        private void ParseValMessage2Stream(List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            DorlenexTraceFormatter.ValueMessageBase sub_msg_base;
            DorlenexTraceFormatter.ValueMessage sub_msg;
            DorlenexTraceFormatter.ValueMessageError val_error;
            string time_string = "";
            string last_address_string = "";

            for (int i = 0; i < dorlenex_msg.Count; i++)
            {
                file.Write("| ");
                sub_msg_base = dorlenex_msg[i];
                sub_msg = dorlenex_msg[i] as DorlenexTraceFormatter.ValueMessage;
                val_error = dorlenex_msg[i] as DorlenexTraceFormatter.ValueMessageError;

                if (m_output_message_number)
                {
                    if (i == 0)
                    {
                        file.Write(index.ToString().PadLeft(m_column_width[0], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[0], ' ') + " | ");
                    }
                }

                if (m_output_flags)
                {
                    if (sub_msg_base != null)
                    {
                        file.Write(Item2String(dorlenex_msg, i).PadLeft(m_column_width[1], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[1], ' ') + " | ");
                    }
                }

                if (m_output_address)
                {
                    // Only ValueMessage entries carry an address; errors and other entries leave
                    // the address cell blank and do not change the remembered address.
                    if (sub_msg != null)
                    {
                        if (Item2Address(sub_msg) != last_address_string)
                        {
                            last_address_string = Item2Address(sub_msg);
                            if (last_address_string.Length > m_column_width[2])
                            {
                                last_address_string = last_address_string.Remove(m_column_width[2],
                                                            last_address_string.Length - m_column_width[2]);
                            }
                            file.Write(last_address_string.PadLeft(m_column_width[2], ' ') + " | ");
                        }
                        else
                        {
                            file.Write(time_string.PadLeft(m_column_width[2], ' ') + " | ");
                        }
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[2], ' ') + " | ");
                    }
                }

                file.Write(Time2String(index, i));

                // Any of values, data or register switches opens the value/register area, because
                // column 6 holds the value text in this mode.
                if (m_output_values || m_output_data || m_output_register)
                {
                    List<string> splitted_reg_and_data;
                    if (sub_msg != null)
                    {
                        // The registers list is passed as it stands, so each register becomes its
                        // own entry in column 7.
                        splitted_reg_and_data = ValueAndRegisters2String(sub_msg.name + ": " + sub_msg.value,
                                                                         sub_msg.registers);
                        for (int j = 0; j < splitted_reg_and_data.Count; j++)
                        {
                            if (j < splitted_reg_and_data.Count - 1)
                            {
                                file.WriteLine(splitted_reg_and_data[j] + " |");
                            }
                            else
                            {
                                file.Write(splitted_reg_and_data[j] + " |");
                            }
                        }
                    }
                    else if (val_error != null)
                    {
                        // Passing null registers makes ValueAndRegisters2String spread the error
                        // text over columns 6 and 7 when values and data are both on.
                        splitted_reg_and_data = ValueAndRegisters2String(val_error.error_description, null);
                        for (int j = 0; j < splitted_reg_and_data.Count; j++)
                        {
                            if (j < splitted_reg_and_data.Count - 1)
                            {
                                file.WriteLine(splitted_reg_and_data[j] + " |");
                            }
                            else
                            {
                                file.Write(splitted_reg_and_data[j] + " |");
                            }
                        }
                    }
                    else
                    {
                        // Blank cells are written only for the columns whose switches are on,
                        // mirroring the layout used for real values.
                        if (m_output_values || m_output_data)
                        {
                            file.Write(time_string.PadLeft(m_column_width[6], ' ') + " | ");
                        }
                        if (m_output_register)
                        {
                            file.Write(time_string.PadLeft(m_column_width[7], ' ') + " |");
                        }
                    }
                }

                file.WriteLine();

                // Same rule as the other writers: sub-separators only between sub-messages of one
                // message.
                if (i < dorlenex_msg.Count - 1)
                {
                    file.WriteLine(CreateSubSeperator());
                }

            }
        }

        /// <summary>
        /// Writes one table row per plug-in sub-message; it follows the value writer's layout but
        /// takes its flags from PlugInsFlags2String and has no register list.
        /// </summary>
        private void ParsePlugInsMessage2Stream(List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list, int index, StreamWriter file)
        {
            DorlenexTraceFormatter.PlugInMessageBase first_plugins_msg_base;
            DorlenexTraceFormatter.PlugInMessage plugins_sub_msg;
            DorlenexTraceFormatter.PlugInMessageError plugins_error;

            string time_string = "";
            string last_address_string = "";

            for (int i = 0; i < plugins_msg_base_list.Count; i++)
            {
                file.Write("| ");
                first_plugins_msg_base = plugins_msg_base_list[i];
                plugins_sub_msg = plugins_msg_base_list[i] as DorlenexTraceFormatter.PlugInMessage;
                plugins_error = plugins_msg_base_list[i] as DorlenexTraceFormatter.PlugInMessageError;

                if (m_output_message_number)
                {
                    if (i == 0)
                    {
                        file.Write(index.ToString().PadLeft(m_column_width[0], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[0], ' ') + " | ");
                    }
                }

                if (m_output_flags)
                {
                    if (first_plugins_msg_base != null)
                    {
                        // Plug-in flags show only the status; the text is shorter in value mode
                        // but right-alignment fills it to the flags column width.
                        file.Write(PlugInsFlags2String(plugins_msg_base_list, i).PadLeft(m_column_width[1], ' ') + " | ");
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[1], ' ') + " | ");
                    }
                }

                if (m_output_address)
                {
                    if (plugins_sub_msg != null)
                    {
                        if (Item2Address(plugins_sub_msg) != last_address_string)
                        {
                            last_address_string = Item2Address(plugins_sub_msg);
                            if (last_address_string.Length > m_column_width[2])
                            {
                                last_address_string = last_address_string.Remove(m_column_width[2],
                                                            last_address_string.Length - m_column_width[2]);
                            }
                            file.Write(last_address_string.PadLeft(m_column_width[2], ' ') + " | ");
                        }
                        else
                        {
                            file.Write(time_string.PadLeft(m_column_width[2], ' ') + " | ");
                        }
                    }
                    else
                    {
                        file.Write(time_string.PadLeft(m_column_width[2], ' ') + " | ");
                    }
                }

                file.Write(Time2String(index, i));

                if (m_output_values || m_output_data || m_output_register)
                {
                    List<string> splitted_reg_and_data;
                    if (plugins_sub_msg != null)
                    {
                        // An empty (not null) register list keeps the value text in column 6 alone
                        // instead of spreading it over columns 6 and 7.
                        splitted_reg_and_data = ValueAndRegisters2String(plugins_sub_msg.value,
                                                                         new List<string>());
                        for (int j = 0; j < splitted_reg_and_data.Count; j++)
                        {
                            if (j < splitted_reg_and_data.Count - 1)
                            {
                                file.WriteLine(splitted_reg_and_data[j] + " |");
                            }
                            else
                            {
                                file.Write(splitted_reg_and_data[j] + " |");
                            }
                        }
                    }
                    else if (plugins_error != null)
                    {
                        // Null here lets a plug-in error span columns 6 and 7 when values and data
                        // are both on, the same way as value errors.
                        splitted_reg_and_data = ValueAndRegisters2String(plugins_error.error_description, null);
                        for (int j = 0; j < splitted_reg_and_data.Count; j++)
                        {
                            if (j < splitted_reg_and_data.Count - 1)
                            {
                                file.WriteLine(splitted_reg_and_data[j] + " |");
                            }
                            else
                            {
                                file.Write(splitted_reg_and_data[j] + " |");
                            }
                        }
                    }
                    else
                    {
                        if (m_output_values || m_output_data)
                        {
                            file.Write(time_string.PadLeft(m_column_width[6], ' ') + " | ");
                        }
                        if (m_output_register)
                        {
                            file.Write(time_string.PadLeft(m_column_width[7], ' ') + " |");
                        }
                    }
                }

                // Ends the row whose last content line was written without a line break.
                file.WriteLine();
                if (i < plugins_msg_base_list.Count - 1)
                {
                    file.WriteLine(CreateSubSeperator());
                }
            }
        }
        


        /// <summary>
        /// Builds the three optional time cells for one row, each right-aligned in its 10-wide
        /// column and followed by " | ".
        /// </summary>
        private string Time2String(int index, int sub_index)
        {
            string time = "";
            string time_string = "";

            // Only the first sub-message asks the formatter for times; later rows get blank cells
            // so times appear once per message.
            if (sub_index == 0)
            {
                if (m_output_message_time)
                {
                    time_string += CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index)).PadLeft(m_column_width[3], ' ') + " | ";
                }
                if (m_output_absolute_time)
                {
                    time_string += CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, m_abs_time_offset)).PadLeft(m_column_width[4], ' ') + " | ";
                }
                if (m_output_idle_time)
                {
                    time_string += CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index)).PadLeft(m_column_width[5], ' ') + " | ";
                }
            }
            else
            {
                if (m_output_message_time)
                {
                    time_string += time.PadLeft(m_column_width[3], ' ') + " | ";
                }
                if (m_output_absolute_time)
                {
                    time_string += time.PadLeft(m_column_width[4], ' ') + " | ";
                }
                if (m_output_idle_time)
                {
                    time_string += time.PadLeft(m_column_width[5], ' ') + " | ";
                }
            }

            // Done after padding; " us" and " µs" have the same length, so column alignment is
            // kept.
            time_string = time_string.Replace(" us", " µs");

            return time_string;
        }

        /// <summary>
        /// Address cell text is the address and its alias joined by one space; the four overloads
        /// differ only in the sub-message type they read.
        /// </summary>
        private string Item2Address(DorlenexTraceFormatter.RawSubMessage raw_sub_msg)
        {
            return raw_sub_msg.i2c_addr + " " + raw_sub_msg.i2c_addr_alias;
        }
        
        private string Item2Address(DorlenexTraceFormatter.RegisterMessage reg_msg)
        {
            return reg_msg.i2c_addr + " " + reg_msg.i2c_addr_alias;
        }
        
        private string Item2Address(DorlenexTraceFormatter.ValueMessage val_msg)
        {
            return val_msg.i2c_addr + " " + val_msg.i2c_addr_alias;
        }
        
        private string Item2Address(DorlenexTraceFormatter.PlugInMessage plugins_sub_msg)
        {
            return plugins_sub_msg.i2c_addr + " " + plugins_sub_msg.i2c_addr_alias;
        }


        /// <summary>
        /// Converts the time string to a fixed length and adds spaces at the begin
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string CalcTimeStrings(string time)
        {
            // Shifts the time right so its first ':' or '.' sits at position 3; e.g. "12.345 ms"
            // has '.' at 2, gets one leading space and becomes " 12.345 ms", which already has the
            // 10 characters PadRight asks for.
            int seperator_position = time.IndexOfAny(new char[] {':', '.'});
            if(seperator_position != -1 && seperator_position <= 3)
            {
                // A separator further right than position 3, or none at all, leaves the text
                // unshifted.
                time = new string(' ', 3 - seperator_position) + time;
            }
            // Text longer than 10 is not cut, so an unusually long time can push a row wider than
            // the column.
            return time.PadRight(10, ' ');
        }




        /// <summary>
        /// Calculates the required column width
        /// </summary>
        /// <returns>Length 8 integer array with the width of each column.</returns>
        private int[] CalculateColumnWidth()
        {
            // Fixed-width columns (number, flags, time columns) are sized first, and the space
            // left on the line is then shared among address, length/register and data according to
            // which of them are switched on.
            int[] column_width = new int[8];
            int address_max_alias_length = 0;
            int tmp_address_max_alias_length;
            int required_address_width;
            
            List<DorlenexTraceFormatter.RawSubMessageBase> dummy_dorlenex_msg = new List<DorlenexTraceFormatter.RawSubMessageBase>();
            List<DorlenexTraceFormatter.RegisterMessageBase> dummy_dorlenex_reg_msg = new List<DorlenexTraceFormatter.RegisterMessageBase>();
            List<DorlenexTraceFormatter.ValueMessageBase> dummy_dorlenex_val_msg = new List<DorlenexTraceFormatter.ValueMessageBase>();

            //determine column width
            if (m_output_message_number)
            {
                // Wide enough for the largest message count and never narrower than "No.": 50
                // messages give 3, 1000 give 4.
                column_width[0] = Math.Max(m_msgs.Count.ToString().Length, "No.".Length);
            }
            else
            {
                column_width[0] = 0;
            }
            if (m_output_flags)
            {
                // The flags width is measured by formatting an empty list, which returns the
                // 13-space placeholder; a mode not listed here leaves the flags width at 0 even
                // when flags are on.
                switch (m_tracer_mode)
                {
                    case MessageViewer2Control.TracerMode.RAW_MODE:
                        column_width[1] = Item2String(dummy_dorlenex_msg, 0).Length;
                        break;
                    case MessageViewer2Control.TracerMode.REGISTER_MODE:
                        column_width[1] = Item2String(dummy_dorlenex_reg_msg, 0).Length;
                        break;
                    case MessageViewer2Control.TracerMode.VALUE_MODE:
                        column_width[1] = Item2String(dummy_dorlenex_val_msg, 0).Length;
                        break;
                }
            }
            else
            {
                column_width[1] = 0;
            }

            // Finds the longest alias over all mapped addresses; an empty map leaves it at 0.
            for (int i = 0; i < m_dorlenex_map.I2cAddresses.Count; i++)
            {
                I2cAddress current_i2caddress = m_dorlenex_map.I2cAddresses[i];

                tmp_address_max_alias_length = m_dorlenex_map.GetAlias(current_i2caddress).Length;
                if (tmp_address_max_alias_length > address_max_alias_length)
                {
                    address_max_alias_length = tmp_address_max_alias_length;
                }
            }

            // Adds 6 characters for the address text and the separating space in front of the
            // alias; e.g. a longest alias of 10 gives a preferred address width of 16.
            required_address_width = address_max_alias_length + 6;

            // Each time column is a fixed 10 wide, matching the padding done by CalcTimeStrings.
            if (m_output_message_time)
            {
                column_width[3] = 10;
            }
            else
            {
                column_width[3] = 0;
            }
            if (m_output_absolute_time)
            {
                column_width[4] = 10;
            }
            else
            {
                column_width[4] = 0;
            }
            if (m_output_idle_time)
            {
                column_width[5] = 10;
            }
            else
            {
                column_width[5] = 0;
            }

            // Subtracts the two outer border characters; the loop below then removes each fixed
            // column plus its 3 framing characters.
            int content_with = m_line_width - 2; //from start and end border
            column_width[2] = 0;
            column_width[7] = 0;
            // Columns 2 and 7 are zeroed first and 6 is still zero in the new array, so only fixed
            // columns are subtracted; e.g. width 81, number 4, flags 13 and one time column 10
            // leave 79 - 7 - 16 - 13 = 43.
            for (int i = 0; i < column_width.Length; i++)
            {
                if (column_width[i] != 0)
                {
                    content_with -= column_width[i] + 3;
                }
            }
            // With no space left, address, length/register and data keep width 0 and so vanish
            // from the table even when switched on.
            if (content_with <= 0)
            {
                return column_width;
            }



            // Raw-mode table keyed on the address, length and data switches; the trailing comments
            // give that triple as 0/1 values.
            if (m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
            {
                if (!m_output_address && !m_output_length && !m_output_data) // 0 0 0
                {
                    column_width[2] = 0;
                    column_width[6] = 0;
                    column_width[7] = 0;
                }
                else if (!m_output_address && !m_output_length && m_output_data) // 0 0 1
                {
                    column_width[2] = 0;
                    column_width[6] = 0;
                    column_width[7] = content_with - 3;
                }
                else if (!m_output_address && m_output_length && !m_output_data) // 0 1 0
                {
                    int length_column_width = content_with - 3;
                    column_width[2] = 0;
                    column_width[6] = length_column_width;
                    column_width[7] = 0;
                }
                else if (m_output_address && !m_output_length && !m_output_data) // 1 0 0
                {
                    column_width[2] = content_with - 3;
                    column_width[6] = 0;
                    column_width[7] = 0;
                }
                else if (m_output_address && !m_output_length && m_output_data) // 1 0 1
                {
                    // Address gets at most half the space and at most its preferred width, and
                    // data takes the rest; with 43 left and a preferred address width of 16,
                    // address is min(18, 16) = 16 and data is 43 - 16 - 3 = 24.
                    int data_column_width = content_with / 2 - 3;
                    column_width[2] = Math.Min(data_column_width, required_address_width);
                    column_width[6] = 0;
                    column_width[7] = (content_with - column_width[2]) - 3;

                }
                else if (m_output_address && m_output_length && !m_output_data) // 1 1 0
                {
                    int typ_column_width = content_with / 2 - 3;
                    column_width[2] = Math.Min(typ_column_width, required_address_width);
                    column_width[6] = content_with - column_width[2] - 3;
                    column_width[7] = 0;
                }
                else if (!m_output_address && m_output_length && m_output_data) // 0 1 1
                {
                    // The length column is capped at 9 characters, enough for the 8-character
                    // padded length, and data takes the rest.
                    int typ_column_width = content_with / 2 - 3;
                    column_width[2] = 0;
                    column_width[6] = Math.Min(typ_column_width, 9);
                    column_width[7] = content_with - column_width[6] - 3;

                }
                else if (m_output_address && m_output_length && m_output_data) // 1 1 1
                {
                    // Three-way split: with 60 left each share is 17; address min(17, preferred)
                    // and length min(17, 9) = 9, and data takes whatever remains after both.
                    int data_column_width = content_with / 3 - 3;
                    column_width[2] = Math.Min(data_column_width, required_address_width);
                    column_width[6] = Math.Min(data_column_width, 9);
                    column_width[7] = content_with - column_width[2] - column_width[6] - 3;
                }
            }
            else if (m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE ||
                     m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
            {
                
                // Register and value modes share one table keyed on the address, register and data
                // switches; the values switch plays no part in these widths.
                if (!m_output_address && !m_output_register && !m_output_data) // 0 0 0
                {
                    column_width[2] = 0;
                    column_width[6] = 0;
                    column_width[7] = 0;
                }
                else if (m_output_address && !m_output_register && !m_output_data) // 1 0 0
                {
                    column_width[2] = content_with - 3;
                    column_width[6] = 0;
                    column_width[7] = 0;
                }
                else if (!m_output_address && m_output_register && !m_output_data) // 0 1 0
                {
                    int length_column_width = content_with - 3;
                    column_width[2] = 0;
                    column_width[6] = length_column_width;
                    column_width[7] = 0;
                }
                else if (!m_output_address && !m_output_register && m_output_data) // 0 0 1
                {
                    column_width[2] = 0;
                    column_width[6] = 0;
                    column_width[7] = content_with - 3;
                }
                else if (!m_output_address && m_output_register && m_output_data) // 0 1 1
                {
                    // Data gets roughly half and the register column the rest; e.g. 50 left gives
                    // data 22 and register 50 - 22 - 3 = 25.
                    int width = content_with / 2 - 3;
                    column_width[2] = 0;
                    column_width[6] = (content_with - width) - 3;
                    column_width[7] = width;

                }
                else if (m_output_address && !m_output_register && m_output_data) // 1 0 1
                {
                    // Same address-versus-data split as the raw 1 0 1 case, with data taking all
                    // that the address does not.
                    int width = content_with / 2 - 3;
                    column_width[2] = Math.Min(width, required_address_width);
                    column_width[6] = 0;
                    column_width[7] = (content_with - column_width[2]) - 3;

                }
                else if (m_output_address && m_output_register && !m_output_data) // 1 1 0
                {
                    int typ_column_width = content_with / 2 - 3;
                    column_width[2] = Math.Min(typ_column_width, required_address_width);
                    column_width[2] = typ_column_width;
                    column_width[6] = content_with - column_width[2] - 3;
                    column_width[7] = 0;
                }
                else if (m_output_address && m_output_register && m_output_data) // 1 1 1
                {
                    int data_column_width;

                    // On narrow lines fixed small widths are used: up to 20 left gives address 6,
                    // register 8 and no data column; up to 27 adds a 4-wide data column.
                    if (content_with <= (6 + 8 + 6))
                    {
                        column_width[2] = 6;
                        column_width[6] = 8;
                        column_width[7] = 0;
                    }
                    else if (content_with <= (6 + 8 + 4 + 9))
                    {
                        column_width[2] = 6;
                        column_width[6] = 8;
                        column_width[7] = 4;
                    }
                    else
                    {
                        // Wider lines split into thirds; e.g. 60 left gives data 17, address
                        // min(17, preferred) = 16 for a preferred 16, and register 60 - (16 + 17)
                        // - 3 = 24.
                        data_column_width = content_with / 3 - 3;
                        column_width[2] = Math.Min(data_column_width, required_address_width);
                        column_width[6] = content_with - (column_width[2] + data_column_width) - 3;
                        column_width[7] = data_column_width;
                    }
                    

                   
                }
            }

            return column_width;
        }

        /// <summary>
        /// Calculates the minimum column width for each element
        /// </summary>
        /// <returns>Length 8 integer array with the minimum width of each column.</returns>
        private int[] CalculateMinColumnWidth()
        {
            // Returns the smallest width each switched-on column can have in the current mode;
            // LineWidth and MinLineWidth use it, CalculateColumnWidth does not.
            int[] column_width = new int[8];
            for(int i = 0; i<column_width.Length; i++)
            {
                column_width[i] = 0;
            }

            List<DorlenexTraceFormatter.RawSubMessageBase> dummy_dorlenex_msg = new List<DorlenexTraceFormatter.RawSubMessageBase>();
            List<DorlenexTraceFormatter.RegisterMessageBase> dummy_dorlenex_reg_msg = new List<DorlenexTraceFormatter.RegisterMessageBase>();
            List<DorlenexTraceFormatter.ValueMessageBase> dummy_dorlenex_val_msg = new List<DorlenexTraceFormatter.ValueMessageBase>();


            //determine column width
            if (m_output_message_number)
            {
                // Same rule as in CalculateColumnWidth, so the number and flags columns have no
                // shrinkable slack.
                column_width[0] = Math.Max(m_msgs.Count.ToString().Length, "No.".Length);
            }
            if (m_output_flags)
            {
                switch (m_tracer_mode)
                {
                    case MessageViewer2Control.TracerMode.RAW_MODE:
                        column_width[1] = Item2String(dummy_dorlenex_msg, 0).Length;
                        break;
                    case MessageViewer2Control.TracerMode.REGISTER_MODE:
                        column_width[1] = Item2String(dummy_dorlenex_reg_msg, 0).Length;
                        break;
                    case MessageViewer2Control.TracerMode.VALUE_MODE:
                        column_width[1] = Item2String(dummy_dorlenex_val_msg, 0).Length;
                        break;
                }
            }
            if (m_output_address)
            {
                // The address column can shrink down to 6, the same fixed width used by the narrow
                // register/value layouts.
                column_width[2] = 6;
            }
            if (m_output_message_time)
            {
                column_width[3] = 10;
            }
            if (m_output_absolute_time)
            {
                column_width[4] = 10;
            }
            if (m_output_idle_time)
            {
                column_width[5] = 10;
            }

            if (m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
            {
                if (m_output_length)
                {
                    // Reads the first parsed message, so the trace must contain at least one; a
                    // ParsedTraceData entry gives the width of its padded data count, and any
                    // other entry gives 8.
                    ParsedTracerMessageList parsed_messages = m_msgs.GetParsedTracerMessageList();
                    if (parsed_messages[0] is ParsedTraceData)
                    {
                        // Length2String pads to 8, so this is 8 unless the count itself has more
                        // than 8 digits.
                        column_width[6] = Length2String((ParsedTraceData)parsed_messages[0]).Length;
                    }
                    else
                    {
                        column_width[6] = 8;
                    }
                }
                if (m_output_data)
                {
                    column_width[7] = 6;
                }
            }
            else if (m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
            {
                if (m_output_register)
                {
                    column_width[6] = 6;
                }
                if (m_output_data)
                {
                    column_width[7] = 4;
                }
            }
            else if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
            {
                // In value mode column 6 holds the value text, so either the values or the
                // register switch reserves it.
                if (m_output_values || m_output_register)
                {
                    column_width[6] = 8;
                }
                if (m_output_data)
                {
                    column_width[7] = 4;
                }
            }
            return column_width;
        }

        /// <summary>
        /// Byte count of the parsed data, right-aligned in 8 characters.
        /// </summary>
        private string Length2String(ParsedTraceData data)
        {
            return data.data.Count.ToString().PadLeft(8, ' ');
        }

        /// <summary>
        /// Wraps text into lines exactly width characters long, padded with spaces;
        /// prev_new_line_char is the preferred break character and next_new_line_char is appended
        /// where an embedded "\n" ends a line.
        /// </summary>
        private ArrayList SplittString2ArrayList(string data_string, int width, string prev_new_line_char, string next_new_line_char)
        {
            ArrayList result = new ArrayList();
            // A hidden column (width 0) produces no lines at all, so callers write nothing for it.
            if (width == 0)
            {
                return result;
            }
            // Text that fits becomes a single padded line; empty text gives one blank line.
            if (data_string.Length <= width)
            {
                result.Add(data_string.PadRight(width, ' '));
                return result;
            }


            string sub_data_string = "";
            int last_forward_slash;

            int i = 0;
            int rest_string_length = data_string.Length;
            // Each pass takes up to width characters starting at i and advances i;
            // rest_string_length counts what is left, and the loop ends once it is zero or
            // negative.
            do
            {
                int width_minus = width; //Value width changed 
                bool marker_added = false;
                if (i + width > data_string.Length)
                {
                    sub_data_string = data_string.Substring(i, data_string.Length - i);
                    
                }
                else
                {
                    sub_data_string = data_string.Substring(i, width);
                }

                // A newline inside the chunk ends the line there and appends the marker; advancing
                // by the cut text plus a one-character marker steps over the "\n" itself.
                if(sub_data_string.IndexOf("\n") != -1)
                {
                    sub_data_string = sub_data_string.Substring(0, sub_data_string.IndexOf("\n")) + next_new_line_char;
                    width_minus = sub_data_string.Length;
                    marker_added = next_new_line_char.Length > 0;
                    sub_data_string = sub_data_string.PadRight(width, ' ');
                }
                else
                {
                    width_minus = width;
                    // When the character just after a full chunk is a space, the chunk ends on a
                    // word boundary: it is kept whole and the space is skipped.
                    if ((i + width_minus + 1) < data_string.Length)
                    {
                        char c = data_string[i + width_minus];
                        if (c.ToString() == " ")
                        {
                            i += width_minus + 1;
                            rest_string_length = rest_string_length - width_minus - 1;
                            result.Add(sub_data_string.PadRight(width, ' '));
                            continue;
                        }

                    }
                }
                // Otherwise, if more text follows, the line is broken at the last break character
                // inside the chunk; a chunk already ending in the newline marker is taken whole.
                if (!marker_added && sub_data_string[sub_data_string.Length - 1].ToString() != next_new_line_char && (i + width_minus) < data_string.Length)
                {

                    // Worked case with width 8 and break character " ": "hello world foo" yields
                    // "hello   ", then "world   ", then "foo     ", each break consuming its
                    // space.
                    last_forward_slash = sub_data_string.LastIndexOf(prev_new_line_char);
                    if (last_forward_slash != -1)
                    {
                        // Keeps the substring below inside the string when the break position
                        // would reach past its end.
                        if ((i + last_forward_slash) >= data_string.Length)
                        {
                            last_forward_slash = data_string.Length - i - 1;
                        }
                        sub_data_string = data_string.Substring(i, last_forward_slash);
                        i = i + last_forward_slash + 1;
                        rest_string_length = rest_string_length - last_forward_slash - 1;
                    }
                    else
                    {
                        // No break character in the chunk: the word is cut hard at the column
                        // width.
                        i = i + width_minus;
                        rest_string_length = rest_string_length - width_minus;
                    }
                }
                else
                {
                    i = i + width_minus;
                    rest_string_length = rest_string_length - width_minus;
                }

                // Every line is padded to the full width so the following " |" lines up.
                result.Add(sub_data_string.PadRight(width, ' '));
            } while (rest_string_length > 0);
            return result;
        }


        /// <summary>
        /// Wraps data text to the data column width, breaking at spaces and marking embedded line
        /// ends with "!".
        /// </summary>
        private ArrayList Data2String(string data)
        {

            ArrayList result = SplittString2ArrayList(data, m_column_width[7], " ", "!");
            // Zero or one line needs no prefix, since the caller has already written the cells in
            // front of the data column.
            if (result.Count <= 1)
            {
                return result; 
            }

            ArrayList multi_line_result = new ArrayList();
            string res_string = "";
            for (int i = 0; i < result.Count; i++)
            {
                res_string = res_string + result[i];
                multi_line_result.Add(res_string);
                
                // Lines after the first start with "| " and blank cells for columns 0 to 6, so the
                // continuation text lands under the data column.
                res_string = CreateEmptyColumns(0,m_column_width.Length - 1);
            }

            return multi_line_result;
        }

        /// <summary>
        /// Builds the lines for the register and data cells together, returning lines that the
        /// caller closes with " |"; lines after the first start with blank cells for columns 0 to
        /// 5.
        /// </summary>
        private ArrayList RegAndData2String(string register, string data)
        {
            ArrayList data_result;
            ArrayList reg_result;
            ArrayList multi_line_result;
            int data_length = 0;
            int reg_length = 0;
            int max_length = 0;
            string res_string;
            string empty_string = "";

            multi_line_result = new ArrayList();

            // With no data and both columns shown, the register or error text is wrapped over the
            // combined width of both columns plus the 3 characters of the " | " between them.
            if (data == "" && m_output_data && m_output_register)
            {
                data_result = SplittString2ArrayList(register, m_column_width[7] + m_column_width[6] + 3, " ", "");
                res_string = "";
                for (int i = 0; i < data_result.Count; i++)
                {
                    res_string = res_string + data_result[i];
                    multi_line_result.Add(res_string);

                    res_string = CreateEmptyColumns(0, m_column_width.Length - 2);
                }
            }
            else
            {
                if (m_output_data)
                {
                    // Data and register text are wrapped separately: data uses "!" as its newline
                    // marker and the register text uses a space.
                    data_result = SplittString2ArrayList(data, m_column_width[7], " ", "!");
                    data_length = data_result.Count;
                }
                else
                {
                    data_result = new ArrayList();
                }

                if (m_output_register)
                {
                    reg_result = SplittString2ArrayList(register, m_column_width[6], " ", " ");
                    reg_length = reg_result.Count;
                }
                else
                {
                    reg_result = new ArrayList();
                }


                // The two wrapped lists are paired line by line; the shorter one is filled with
                // blank cells so both columns keep their width on every line.
                max_length = Math.Max(data_length, reg_length);
                res_string = "";
                for (int i = 0; i < max_length; i++)
                {
                    if (m_output_register)
                    {
                        if (i < reg_length)
                        {
                            res_string = res_string + reg_result[i];
                        }
                        else
                        {
                            res_string += empty_string.PadRight(m_column_width[6], ' ');
                        }

                        if (m_output_data)
                        {
                            // The inner " | " between register and data is written only when both
                            // are shown, matching the header and the separators.
                            res_string += " | ";
                        }
                    }

                    if (m_output_data)
                    {
                        if (i < data_length)
                        {
                            res_string = res_string + data_result[i];
                        }
                        else
                        {
                            res_string += empty_string.PadRight(m_column_width[7], ' ');
                        }
                    }
                    multi_line_result.Add(res_string);

                    // Prefix for the next line covers columns 0 to 5 only, because this method
                    // writes both column 6 and column 7 itself.
                    res_string = CreateEmptyColumns(0, m_column_width.Length - 2);
                }
            }
            return multi_line_result;
        }
        /// <summary>
        /// Builds the lines for value-mode columns 6 (value text) and 7 (register list), pairing
        /// their wrapped lines the same way as RegAndData2String; a null register list signals text
        /// that may span both columns.
        /// </summary>
        private List<string> ValueAndRegisters2String(string value_name, List<string> registers)
        {
            ArrayList value_result;
            ArrayList reg_result;
            List<string> multi_line_result;
            int value_length = 0;
            int reg_length = 0;
            int max_length = 0;
            string res_string;
            string empty_string = "";

            multi_line_result = new List<string>();
            


            // Spreading over both columns needs null registers and both the values and data
            // switches; otherwise the text stays in column 6.
            if (registers == null && m_output_values && m_output_data)
            {
                value_result = SplittString2ArrayList(value_name, m_column_width[6] + m_column_width[7] + 3, " ", " ");
                res_string = "";
                for (int i = 0; i < value_result.Count; i++)
                {
                    res_string = res_string + value_result[i];
                    multi_line_result.Add(res_string);

                    res_string = CreateEmptyColumns(0, m_column_width.Length - 2);
                }
            }
            else
            {
                if (m_output_values || m_output_data)
                {
                    // Either the values or the data switch makes column 6 visible in this mode, so
                    // both produce the value text.
                    value_result = SplittString2ArrayList(value_name, m_column_width[6], " ", " ");
                    value_length = value_result.Count;
                }
                else
                {
                    value_result = new ArrayList();
                }


                if (m_output_register && registers != null)
                {
                    string reg_string = "";
                    for (int i = 0; i < registers.Count; i++)
                    {
                        // Each register is padded to the column width before joining, so a name
                        // shorter than the column ends in spaces and the wrap below cuts the
                        // joined text at each column boundary, one register per line.
                        reg_string += registers[i].PadRight(m_column_width[7], ' ');
                    }

                    reg_result = SplittString2ArrayList(reg_string, m_column_width[7], " ", " ");
                    reg_length = reg_result.Count;
                }
                else
                {
                    reg_result = new ArrayList();
                }


                max_length = Math.Max(value_length, reg_length);
                res_string = "";
                for (int i = 0; i < max_length; i++)
                {
                    // Column 6 is written whenever the values or data switch is on, with " | "
                    // before column 7 only when registers are shown too.
                    if (m_output_values || m_output_data)
                    {
                        if (i < value_length)
                        {
                            res_string = res_string + value_result[i];
                        }
                        else
                        {
                            res_string += empty_string.PadRight(m_column_width[6], ' ');
                        }

                        if (m_output_register)
                        {
                            res_string += " | ";
                        }
                    }

                    if (m_output_register)
                    {
                        if (i < reg_length)
                        {
                            res_string = res_string + reg_result[i];
                        }
                        else
                        {
                            res_string += empty_string.PadRight(m_column_width[7], ' ');
                        }
                    }

                    multi_line_result.Add(res_string);

                    // Continuation prefix covers columns 0 to 5, the cells in front of the value
                    // column.
                    res_string = CreateEmptyColumns(0, m_column_width.Length - 2);
                }
            }
            return multi_line_result;
        }

        /// <summary>
        /// Gets a stringt with the flags
        /// </summary>
        /// <param name="dorlenex_msg">Dorlenex message to parse</param>
        /// <param name="index">Index of sub message</param>
        /// <returns></returns>
        private string Item2String(List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index)
        {
            DorlenexTraceFormatter.RawSubMessageBase base_class;
            DorlenexTraceFormatter.RawSubMessage sub_class;

            string item2string = "";
            // An empty list or a null entry returns 13 spaces; CalculateColumnWidth relies on
            // this, formatting an empty list to learn the flags width.
            if (dorlenex_msg.Count == 0)
            {
                return item2string = "             ";
            }
            base_class = dorlenex_msg[index];
            if (base_class == null)
            {
                return item2string = "             ";
            }
            // The status field becomes a 5-character code; unknown statuses become blanks of the
            // same length.
            switch (base_class.status)
            {
                case "NACK":
                    item2string = "NACK ";
                    break;
                case "ADDR":
                    item2string = "ADDR ";
                    break;
                case "ERR":
                    item2string = "ERR  ";
                    break;
                case "OK":
                    item2string = "OK   ";
                    break;
                default: 
                    item2string = "     ";
                    break;
            }
            sub_class = dorlenex_msg[index] as DorlenexTraceFormatter.RawSubMessage;

            // Entries that are not RawSubMessage (e.g. errors) get 8 spaces after the status,
            // keeping the 13-character total.
            if (sub_class == null)
            {
                return item2string = item2string + "        ";
            }
            // Direction, start/stop and speed follow, each either its known code or blanks of
            // equal length: 5 + 3 + 3 + 2 = 13 characters.
            switch (sub_class.direction)
            {
                case "TX":
                    item2string = item2string + sub_class.direction + " ";
                    break;
                case "RX":
                    item2string = item2string + sub_class.direction + " ";
                    break;
                default:
                    item2string += "   ";
                    break;

            }
            switch (sub_class.start_stop)
            {
                case "SP":
                    item2string = item2string + sub_class.start_stop + " ";
                    break;
                case "S ":
                    item2string = item2string + sub_class.start_stop + " ";
                    break;
                case " P":
                    item2string = item2string + sub_class.start_stop + " ";
                    break;
                default:
                    item2string += "   ";
                    break;

            }
            switch (sub_class.speed)
            {
                case "LS":
                    item2string += sub_class.speed;
                    break;
                case "HS":
                    item2string += sub_class.speed;
                    break;
                default:
                    item2string += "  ";
                    break;
            }




            return item2string;
        }
        /// <summary>
        /// Gets a stringt with the flags
        /// </summary>
        /// <param name="dorlenex_msg">Dorlenex message to parse</param>
        /// <param name="index">Index of sub message</param>
        /// <returns></returns>
        private string Item2String(List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index)
        {
            DorlenexTraceFormatter.RegisterMessageBase base_class;
            DorlenexTraceFormatter.RegisterMessage sub_class;

            string item2string = "";
            // Register flags use the same empty and null placeholder of 13 spaces as the raw
            // overload.
            if (dorlenex_msg.Count == 0)
            {
                return item2string = "             ";
            }
            base_class = dorlenex_msg[index];
            if (base_class == null)
            {
                return item2string = "             ";
            }
            switch (base_class.status)
            {
                case "NACK":
                    item2string = "NACK ";
                    break;
                case "ERR":
                    item2string = "ERR  ";
                    break;
                case "OK":
                    item2string = "OK   ";
                    break;
                default:
                    item2string = "     ";
                    break;
            }
            sub_class = dorlenex_msg[index] as DorlenexTraceFormatter.RegisterMessage;

            if (sub_class == null)
            {
                return item2string = item2string + "        ";
            }
            // PEC status adds a 6-character code, so status, PEC and a 2-character direction give
            // 5 + 6 + 2 = 13.
            switch (sub_class.pec_status)
            {
                case "OK":
                    item2string += "PEC_O ";
                    break;
                case "ERR":
                    item2string += "PEC_E ";
                    break;
                case "NACK":
                    item2string += "PEC_N ";
                    break;
                default:
                    item2string += "      ";
                    break;
            }
            switch (sub_class.direction)
            {
                case "TX":
                    item2string += sub_class.direction;
                    break;
                case "RX":
                    item2string += sub_class.direction;
                    break;
                default:
                    item2string += "  ";
                    break;
            }
            return item2string;
        }
        /// <summary>
        /// Gets a stringt with the flags
        /// </summary>
        /// <param name="dorlenex_msg">Dorlenex message to parse</param>
        /// <param name="index">Index of sub message</param>
        /// <returns></returns>
        private string Item2String(List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index)
        {
            DorlenexTraceFormatter.ValueMessageBase base_class;
            DorlenexTraceFormatter.ValueMessage sub_class;

            string item2string = "";
            // Value flags start with a 4-character status, giving 4 + 4 + 3 + 2 = 13 for a full
            // entry and 4 + 9 for a non-value entry.
            if (dorlenex_msg.Count == 0)
            {
                return item2string = "             ";
            }
            base_class = dorlenex_msg[index];
            if (base_class == null)
            {
                return item2string = "             ";
            }
            switch (base_class.status)
            {
                case "ERR":
                    item2string = "ERR ";
                    break;
                case "OK":
                    item2string = "OK  ";
                    break;
                default:
                    item2string = "    ";
                    break;
            }

            sub_class = dorlenex_msg[index] as DorlenexTraceFormatter.ValueMessage;

            if (sub_class == null)
            {
                return item2string = item2string + "         ";
            }
            // A PEC NACK is shown with the same "ERR " code as a PEC error.
            switch (sub_class.pec_status)
            {
                case "OK":
                    item2string += "OK  ";
                    break;
                case "ERR":
                    item2string += "ERR ";
                    break;
                case "NACK":
                    item2string += "ERR ";
                    break;
                default:
                    item2string += "    ";
                    break;
            }
            // A value reported as out of range shows "<>" in this field.
            switch (sub_class.out_of_range)
            {
                case "OK":
                    item2string += "OK ";
                    break;
                case "RANGE":
                    item2string += "<> ";
                    break;
                default:
                    item2string += "   ";
                    break;
            }
            // An empty direction becomes two spaces; any other direction is appended as it stands.
            switch (sub_class.direction)
            {
                case "":
                    item2string += "  ";
                    break;
                default:
                    item2string += sub_class.direction;
                    break;
            }
            return item2string;
        }

        /// <summary>
        /// Gets a stringt with the flags
        /// </summary>
        /// <param name="plugins_msg_list">Plug-in message to parse</param>
        /// <param name="index">Index of sub message</param>
        /// <returns></returns>
        private string PlugInsFlags2String(List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_list, int index)
        {
            DorlenexTraceFormatter.PlugInMessageBase base_class;

            string plugins2string = "";
            // Plug-in flags hold only the status; in value mode the text is 9 characters long, in
            // other modes 13, and right-alignment fills it to the flags column.
            if (plugins_msg_list.Count == 0)
            {
                if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
                {
                    return plugins2string = "         ";
                }
                else
                {
                    return plugins2string = "             ";
                }
            }
            base_class = plugins_msg_list[index];
            if (base_class == null)
            {
                if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
                {
                    return plugins2string = "         ";
                }
                else
                {
                    return plugins2string = "             ";
                }
            }
            switch (base_class.status)
            {
                case "ERR":
                    plugins2string = "ERR ";
                    break;
                case "OK":
                    plugins2string = "OK  ";
                    break;
                default:
                    plugins2string = "    ";
                    break;
            }
            // Pads after the 4-character status: 5 spaces in value mode and 9 in other modes.
            if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
            {
                return plugins2string += "     ";
            }
            else
            {
                return plugins2string += "         ";
            }
        }

        /// <summary>
        /// Full separator: "+" followed by '=' repeated width + 2 times and a "+" for each visible
        /// column; widths 4 and 13 give "+======+===============+".
        /// </summary>
        private string CreateSeperator()
        {
            string seperator = "+";
            for (int i = 0; i < m_column_width.Length; i++)
            {
                if (m_column_width[i] != 0)
                {
                    seperator += new string('=', m_column_width[i] + 2) + "+";
                }
            }

            return seperator;
        }
        /// <summary>
        /// Sub-separator between rows of one message: in raw and register modes the number and time
        /// cells stay open ("|" plus spaces) while other cells get "+---" rules, so the number and
        /// times read as one merged cell.
        /// </summary>
        private string CreateSubSeperator()
        {
            string seperator = "";
            if (m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
            {
                seperator = "";
                for (int i = 0; i < m_column_width.Length; i++)
                {
                    if (m_column_width[i] != 0)
                    {
                        if (i == 0 || i == 3 || i == 4 || i == 5)
                        {
                            seperator += "|" + new string(' ', m_column_width[i] + 2);
                        }
                        else
                        {
                            seperator += "+" + new string('-', m_column_width[i] + 2);
                        }
                    }
                }

                seperator += "+";
                
            }
            else if (m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
            {
                seperator = "";
                for (int i = 0; i < m_column_width.Length; i++)
                {
                    if (m_column_width[i] != 0)
                    {
                        if (i == 0 || i == 3 || i == 4 || i == 5)
                        {
                            seperator += "|" + new string(' ', m_column_width[i] + 2);
                        }
                        else
                        {
                            seperator += "+" + new string('-', m_column_width[i] + 2);
                        }
                    }
                }
                seperator += "+";
            }
            // Value mode also keeps the flags cell open; this branch also serves plug-in output,
            // since that is written with the mode's separator.
            if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
            {
                seperator = "";
                for (int i = 0; i < m_column_width.Length; i++)
                {
                    if (m_column_width[i] != 0)
                    {
                        if (i == 0 || i == 1 || i == 3 || i == 4 || i == 5)
                        {
                            seperator += "|" + new string(' ', m_column_width[i] + 2);
                        }
                        else
                        {
                            seperator += "+" + new string('-', m_column_width[i] + 2);
                        }
                    }
                }
                seperator += "+";
            }
            // A mode other than the three handled returns an empty separator.
            return seperator;
        }

        /// <summary>
        /// Returns "| " followed by a blank cell with " | " for every visible column from start up
        /// to, but not including, end; this is the prefix for continuation lines.
        /// </summary>
        private string CreateEmptyColumns(int start, int end)
        {
            string output_stirng = "| ";

            for (int i = start; i < end; i++)
            {
                if (m_column_width[i] != 0)
                {
                    output_stirng += new string(' ', m_column_width[i]) + " | ";
                }
            }
            return output_stirng;
        }

        private string CreateSubMessageSeperator()
        {
            string seperator = "";
            if (m_column_width[0] != 0)
            {
                seperator += "|" + new string(' ', m_column_width[0] + 2);
            }
            if (m_column_width[1] != 0)
            {
                seperator += "+" + new string('-', m_column_width[1] + 2);
            }
            if (m_column_width[2] != 0)
            {
                seperator += "+" + new string(' ', m_column_width[2] + 2);
            }
            if (m_column_width[3] != 0)
            {
                seperator += "+" + new string(' ', m_column_width[3] + 2);
            }
            if (m_column_width[4] != 0)
            {
                seperator += "|" + new string(' ', m_column_width[4] + 2);
            }
            if (m_column_width[5] != 0)
            {
                seperator += "|" + new string(' ', m_column_width[5] + 2);
            }
            if (m_column_width[6] != 0)
            {
                seperator += "+" + new string('-', m_column_width[6] + 2);
            }
            if (m_column_width[7] != 0)
            {
                seperator += "+" + new string('-', m_column_width[7] + 2);
            }
            seperator += "+";

            return seperator;
        }

        /// <summary>
        /// Header labels are left-aligned and padded to the column widths; in register and value
        /// modes columns 6 and 7 are labelled "Register" and "Data".
        /// </summary>
        private string CreateHeader()
        {
            string header = "| ";

            if (m_output_message_number)
            {
                // Labels are not cut, so a column narrower than its label widens the header row;
                // the number column is at least 3, which fits "No".
                header = header + "No".PadRight(m_column_width[0]) + " | ";
            }

            if (m_output_flags)
            {
                header = header + "Flags".PadRight(m_column_width[1]) + " | ";
            }
            if (m_output_address)
            {
                header = header + "Addr.".PadRight(m_column_width[2]) + " | ";
            }

            if (m_output_message_time)
            {
                header = header + "Msg. Time".PadRight(m_column_width[3]) + " | ";
            }

            if (m_output_absolute_time)
            {
                header = header + "Abs. Time".PadRight(m_column_width[4]) + " | ";
            }
            
            if (m_output_idle_time)
            {
                header = header + "Idle Time".PadRight(m_column_width[5]) + " | ";
            }

            // In raw mode columns 6 and 7 are labelled "Length" and "Data".
            if (m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
            {
                if (m_output_length)
                {
                    header = header + "Length".PadRight(m_column_width[6]) + " | ";
                }

                if (m_output_data)
                {
                    header = header + "Data".PadRight(m_column_width[7]) + " | ";

                }
            }
            else if (m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE ||
                     m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
            {
                if (m_output_register)
                {
                    header = header + "Register".PadRight(m_column_width[6]) + " | ";
                }

                if (m_output_data)
                {
                    header = header + "Data".PadRight(m_column_width[7]) + " | ";

                }
            }

            return header;
        }

        private string CreateFooter()
        {
            string footer;
            // The fixed footer text is right-aligned to the separator length; a shorter separator
            // leaves it unpadded, as PadLeft never truncates.
            int seperator_length = this.CreateSeperator().Length;
            footer = "Example Vendor Software Ltd. (http://www.vendor.example)";
            footer = footer.PadLeft(seperator_length, ' ');

            return footer;
        }

        /// <summary>
        /// Eventhandler for progress status
        /// </summary>
        /// <param name="start_index"></param>
        /// <param name="stop_index"></param>
        /// <param name="current_index"></param>
        private void OnStatusEvent(int start_index, int stop_index, int current_index)
        {
            int percent;
            double tmp_start;
            double tmp_stop;
            double range;
            // Nothing is computed when no handler is subscribed.
            if (StatusEventAscii != null)
            {
                // An index of -1 reports 0 percent; the export loop itself never passes -1.
                if (current_index == -1)
                {
                    StatusEventAscii(0);
                    
                }
                else
                {
                    tmp_start = start_index;
                    tmp_stop = stop_index;
                    range = (tmp_stop - tmp_start);
                    // Percent is the share of the range already passed, truncated; e.g. start 0,
                    // stop 200 and current 50 give 25, and the last index 199 gives 99.
                    percent = (int)(((double)(current_index - start_index)/range)*100);

                    StatusEventAscii(percent);
                }
                
            }
            
        }

    }

}

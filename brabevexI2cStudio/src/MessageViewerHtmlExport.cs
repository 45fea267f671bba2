/*
 * Writes a range of captured I2C trace messages as one XHTML 1.0 Strict document into a
 * StreamWriter the caller supplies. Export2XHtml runs the whole pass. It writes the prolog and a
 * head whose embedded style block comes from a CSSTags instance, then a header row whose columns
 * follow the Output* switches and the tracer mode. Next it writes one table row per sub message
 * for every message index in the range, fetched from the formatter, and finally an optional footer
 * with board details. Message number, time and address cells span several rows, and
 * StatusEventHandler listeners get a progress percentage after every message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using brabevex.I2cApi.DotNet;
using System.Web;

namespace brabevex.I2cStudio
{
    // The purpose of the class MessageViewerHtmlExport is to take an
    // .dorlenex-format and convert it to an .xhtml-format.
	public class MessageViewerHtmlExport
	{
        // CSS DEFINITION
        #region CSS Class
        public class CSSTags
        {
            // Standard Style
            public string   Body = "";
            /// <summary>
            /// Every field holds the text placed between the braces of one selector in
            /// ParseCSSTags, so OddLine becomes the body of the *.odd rule. The row writers tag
            /// each tr with odd, even or err, so OddLine, EvenLine and ErrorLine colour whole rows.
            /// </summary>
            public string   OddLine = "";
            public string   EvenLine = "";
            public string   ErrorLine = "";
            public string   Paragraph = "";
            public string   Table = "";
            public string   Table_Data = "";
            public string   Table_Footer = "";
            public string   Table_BoardInfo = "";
            public string   TableHeader = "";
            public string   TableData = "";
            public string   TableData_Footer = "";

            // Data Cells
            public string   TableData_MessageNumber = "";
            /// <summary>
            /// The TableData_ fields style the td classes that BuildCell is given, such as sub_msg,
            /// status, adr or plugins. A class whose field is empty still appears in the style
            /// block, with an empty rule.
            /// </summary>
            public string   TableData_SubMessage = "";
            public string   TableData_Status = "";
            public string   TableData_StartStop = "";
            public string   TableData_Speed = "";
            public string   TableData_Direction = "";
            public string   TableData_PEC = "";
            public string   TableData_Range = "";
            public string   TableData_Address = "";
            public string   TableData_Time = "";
            public string   TableData_DataLength = "";
            public string   TableData_Data = "";
            public string   TableData_Registers = "";
            public string   TableData_ErrorMessage = "";
            public string   TableData_Values = "";
            public string   TableData_Plugins = "";

            /// <summary>
            /// All fields default to empty strings, which produce empty rule bodies.
            /// </summary>
            public CSSTags()
            {
            }
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// The source of every row. Rows are fetched by message index, and the message, absolute
        /// and idle time strings are also asked from it for the same index.
        /// </summary>
        private DorlenexTraceFormatter       m_dorlenex_formatter;
        private DorlenexTraceValueList       m_msgs;
        private DorlenexMap                  m_dorlenex_map;
        /// <summary>
        /// Read only by CreateFooter, for the board type and serial number.
        /// </summary>
        private HardwareInfo            m_hw_info;

        // configuration
        private bool                    m_output_message_number = false;
        /// <summary>
        /// Each flag adds its columns in CreateHeader and the matching cells in the row writers,
        /// and both sides test the same flags. A flag must therefore stay unchanged for the whole
        /// export, or the cells shift against the header. With every flag false, the header row and
        /// all data rows are empty tr elements.
        /// </summary>
        private bool                    m_output_flags = false;
        private bool                    m_output_address = false;
        private bool                    m_output_length = false;
        private bool                    m_output_data = false;
        private bool                    m_output_absolute_time = false;
        private bool                    m_output_idle_time = false;
        private bool                    m_output_message_time = false;
        private bool                    m_output_values = false;
        private bool                    m_output_register = false;
        /// <summary>
        /// Passed to the formatter when absolute times are computed.
        /// </summary>
        private ulong                   m_abs_time_offset = 0;
        /// <summary>
        /// Becomes true only when StyleSheet gets a non-null object. While true, CreateTitle leaves
        /// OddLine alone and writes the caller's rules as given.
        /// </summary>
        private bool                    m_use_extern_style_sheet = false;
        /// <summary>
        /// Controls both the footer table and its three CSS rules in the head.
        /// </summary>
        private bool                    m_enable_footer = true;
        /// <summary>
        /// Written verbatim right after the opening body tag, without HTML encoding, so it must
        /// already be well-formed XHTML for the document to stay parseable.
        /// </summary>
        private string                  m_html_after_body = "";
        /// <summary>
        /// Never null after construction, because the constructor assigns null through StyleSheet,
        /// and that creates a default set.
        /// </summary>
        private MessageViewerHtmlExport.CSSTags     m_css_tags = null;
        /// <summary>
        /// Selects the row writer, the header columns and the default odd-row colour. An instance
        /// that is never given a mode exports raw rows.
        /// </summary>
        private MessageViewer2Control.TracerMode    m_tracer_mode = MessageViewer2Control.TracerMode.RAW_MODE;
        /// <summary>
        /// Separators tried by CalcTimeStrings, in no priority order; the first match is used.
        /// </summary>
        private char[]                  m_time_seperator_list = new char[] { ':', '.' };     // Characters used to seperate time strings

        // status events (fire)
        public delegate void StatusEventHandler(int percent);
        /// <summary>
        /// Raised synchronously inside Export2XHtml once per exported message, after that message's
        /// rows are written. An empty range raises nothing.
        /// </summary>
        public event StatusEventHandler StatusEventHtml;
        #endregion

        #region Properties
        /// <summary>
        /// Adds the No. and Sub. Msg columns, which become the msg_num and sub_msg cells of every
        /// row.
        /// </summary>
        public bool OutputMessageNumber
        {
            get { return m_output_message_number; }
            set { m_output_message_number = value; }
        }

        /// <summary>
        /// Adds the mode's flag columns: four in raw and value mode, three in register mode.
        /// </summary>
        public bool OutputFlags
        {
            get { return m_output_flags; }
            set { m_output_flags = value; }
        }

        /// <summary>
        /// Adds one Address column whose cells span runs of sub messages that share the same
        /// address and alias.
        /// </summary>
        public bool OutputAddress
        {
            get { return m_output_address; }
            set { m_output_address = value; }
        }

        /// <summary>
        /// The Length column exists only in raw mode. The header and the raw row writer are the
        /// only places that read this flag.
        /// </summary>
        public bool OutputLength
        {
            get { return m_output_length; }
            set { m_output_length = value; }
        }

        /// <summary>
        /// The absolute time is computed with AbsTimeOffset, and its cell spans all sub message
        /// rows of a message like the other time cells.
        /// </summary>
        public bool OutputAbsoluteTime
        {
            get { return m_output_absolute_time; }
            set { m_output_absolute_time = value; }
        }

        /// <summary>
        /// The idle time cell shows the time from the previous message, spanning all rows of the
        /// current message.
        /// </summary>
        public bool OutputIdleTime
        {
            get { return m_output_idle_time; }
            set { m_output_idle_time = value; }
        }

        /// <summary>
        /// The message time cell is written once per message, in its first row, with a rowspan
        /// equal to the sub message count.
        /// </summary>
        public bool OutputMessageTime
        {
            get { return m_output_message_time; }
            set { m_output_message_time = value; }
        }

        /// <summary>
        /// In register mode this adds the Register column, holding the register name with its
        /// value. In value mode it adds the Register(s) column at the end, and plug-in rows get a
        /// blank cell there.
        /// </summary>
        public bool OutputRegister
        {
            get { return m_output_register; }
            set { m_output_register = value; }
        }

        /// <summary>
        /// In raw and register mode it adds the Data column alone. In value mode it turns on the
        /// whole Value and Data pair, the same as OutputValues.
        /// </summary>
        public bool OutputData
        {
            get { return m_output_data; }
            set { m_output_data = value; }
        }

        /// <summary>
        /// Read only by the value and plug-in row writers and by the value-mode header. Either this
        /// flag or OutputData turns on the two Value and Data columns.
        /// </summary>
        public bool OutputValues
        {
            get { return m_output_values; }
            set { m_output_values = value; }
        }

        /// <summary>
        /// Forwarded unchanged to GetAbsTime for every message. It has no effect on message or idle
        /// times.
        /// </summary>
        public ulong AbsTimeOffset
        {
            get { return m_abs_time_offset; }
            set { m_abs_time_offset = value; }
        }

        /// <summary>
        /// Read during export by CreateTitle for the odd-row colour, by CreateHeader and by the row
        /// loop, so it must be set before Export2XHtml is called.
        /// </summary>
        public MessageViewer2Control.TracerMode Mode
        {
            get { return m_tracer_mode; }
            set { m_tracer_mode = value; }
        }

        /// <summary>
        /// Read twice per export: once for the footer CSS rules in the head and once before writing
        /// the footer itself.
        /// </summary>
        public bool FooterEnabled
        {
            get { return m_enable_footer; }
            set { m_enable_footer = value; }
        }
        
        /// <summary>
        /// An empty string skips the section together with its surrounding line breaks.
        /// </summary>
        public string HtmlSectionAfterBody
        {
            get { return m_html_after_body; }
            set { m_html_after_body = value; }
        }

        /// <summary>
        /// The getter returns the live object. With the default sheet, each export rewrites its
        /// OddLine for the current mode, so the value read here can change after an export.
        /// </summary>
        public MessageViewerHtmlExport.CSSTags StyleSheet
        {
            get { return m_css_tags; }
            set {
                // Is the extern style sheet not set?
                // If not, use the default one
                if (value == null )
                {
                    // Assigning null replaces any earlier sheet, external or not, with fresh
                    // defaults. InitCSSTags also clears the external flag, so the mode colour
                    // applies again.
                    m_css_tags = new MessageViewerHtmlExport.CSSTags();

                    // Initialize the CSS tags
                    InitCSSTags();
                }
                else
                {
                    // The caller's object is kept by reference, so edits the caller makes to it
                    // later show up in the next export. Its rules are written as given, without
                    // the per-mode odd-row colour.
                    m_css_tags = value;
                    m_use_extern_style_sheet = true;
                }
            }
        }
        #endregion

        // Constructor
        public MessageViewerHtmlExport(DorlenexTraceFormatter dorlenex_formatter, DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, HardwareInfo hw_info)
        {
            // Initialize members
            m_dorlenex_formatter = dorlenex_formatter;
            // The references are stored as given and not checked. The formatter is first queried
            // only when an export runs.
            m_msgs          = msgs;
            m_dorlenex_map       = dorlenex_map;
            m_hw_info       = hw_info;

            // Initialize the CSS tags
            StyleSheet = null;
        }

        // PUBLIC METHODS
		public void Export2XHtml(StreamWriter file, int start_index, int stop_index, string filename)
		{
			// Create the HTML-Header
			CreateHtmlHeader(file);

			// Create the <title>-Tag
			CreateTitle(filename, file);

			// Create the body
			file.Write("<body>\r\n");

            // Add Mask HTML code
            if (m_html_after_body != "")
            {
                // The section is framed by line breaks, so it starts and ends on lines of its own
                // before the table opens.
                file.Write("\r\n");
                file.Write(m_html_after_body);
                file.Write("\r\n");
            }

			// Create the table
			file.Write("<table class=\"data\">\r\n");

			// Build header
			CreateHeader(file);

			// Build data
            switch (m_tracer_mode)
            {
                // Raw mode needs no plug-in lookup: each index maps straight to its list of raw
                // sub messages.
                case MessageViewer2Control.TracerMode.RAW_MODE:
                    // stop_index is exclusive. The range start_index to stop_index - 1 is
                    // exported, and an empty range writes only the header, the empty table and the
                    // footer.
                    for (int i = start_index; i < stop_index; i++)
                    {
                        // GetRawMsg returns the sub messages of message i. Each entry becomes one
                        // table row, so an empty list writes no row at all for that message.
                        List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg = m_dorlenex_formatter.GetRawMsg(i);

                        ParseRawMessage2Stream(dorlenex_msg, i, file);

                    	// Fire repaint event
						OnStatusEvent(start_index, stop_index, i);
                    }
                    break;

            // Register mode tries plug-in decoding first. Plain register rows are used only when
            // the first plug-in entry is an error whose text is exactly "Unknown IC". Any other
            // first entry, including other errors, sends the whole message to the plug-in writer.
            case MessageViewer2Control.TracerMode.REGISTER_MODE:
                for (int i = start_index; i < stop_index; i++)
                {
                    List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list = m_dorlenex_formatter.GetPlugInMsg(i);

                    // Is this an unknown IC?
                    DorlenexTraceFormatter.PlugInMessageError unknow_ic_error = plugins_msg_base_list[0] as
                        DorlenexTraceFormatter.PlugInMessageError;
                    // The first entry decides for the whole message, so a message is always
                    // written by a single row writer. The test is an exact, case-sensitive string
                    // comparison.
                    if (unknow_ic_error != null && unknow_ic_error.error_description == "Unknown IC")
                    {
                        // The register list is fetched only in this branch, so a message that a
                        // plug-in can decode never reaches the register writer.
                        List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg = m_dorlenex_formatter.GetRegisterMsg(i);
                        ParseRegMessage2Stream(dorlenex_msg, i, file);
                    }
                    else
                        ParsePlugInsMessage2Stream(plugins_msg_base_list, i, file);

                    // Fire repaint event
                    OnStatusEvent(start_index, stop_index, i);
                }
                    break;
                // Every mode other than RAW_MODE and REGISTER_MODE is handled as value mode.
                default:
                    for (int i = start_index; i < stop_index; i++)
                    {
                        List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list = m_dorlenex_formatter.GetPlugInMsg(i);

                        // Is this an unknown IC?
                        DorlenexTraceFormatter.PlugInMessageError unknow_ic_error = plugins_msg_base_list[0] as
                            DorlenexTraceFormatter.PlugInMessageError;
                        if (unknow_ic_error != null && unknow_ic_error.error_description == "Unknown IC")
                        {
                            // Same fallback as in register mode, but the value writer handles
                            // messages the plug-ins do not know.
                            List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg = m_dorlenex_formatter.GetValueMsg(i);
                            ParseValMessage2Stream(dorlenex_msg, i, file);
                        }
                        else
                        {
                            ParsePlugInsMessage2Stream(plugins_msg_base_list, i, file);
                        }

                        // Fire repaint event
                        OnStatusEvent(start_index, stop_index, i);
                    }
                    break;
            }
			// WriteLine appends the writer's newline after the literal CRLF, which leaves a blank
			// line after the closing tag.
			file.WriteLine("</table>\r\n");

			// Create Footer?
			if (m_enable_footer)
			{
				// The footer is a separate table placed after the data table but still inside
				// body, and its classes need the footer rules that ParseCSSTags wrote.
				CreateFooter(file);
			}

			// Close body
			file.WriteLine("</body>\r\n");
			
			// Close html
			file.WriteLine(CloseHtml());
		}

		/// <summary>
		/// Writes one tr per raw sub message of message index. Cells follow the header order:
		/// message and sub number, four flags, address, times, length, data. Cells that span rows
		/// (message number, address runs, times) are written only in the first row they cover and
		/// left out of later rows, so every row lines up with the header.
		/// </summary>
		private void ParseRawMessage2Stream(List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index, StreamWriter file)
		{
			// These hold the combined address and alias text, so two sub messages with the same
			// address but a different alias form separate runs.
			string tmp_addr = "";
			string current_addr = "";
			// Holds the first index past the current address run.
			int addr_index = int.MinValue;

			for (int i = 0; i < dorlenex_msg.Count; i++)
			{
				// An entry may be a normal sub message, an error entry or another type. These two
				// casts pick the row class below and decide which cell text is shown.
				DorlenexTraceFormatter.RawSubMessage dorlenex_msg_sub = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessage;
				DorlenexTraceFormatter.RawSubMessageError dorlenex_msg_sub_error = dorlenex_msg[i] as DorlenexTraceFormatter.RawSubMessageError;

				// Error msg? Then make a special column
				if (dorlenex_msg_sub == null)
				{
					// Any entry that is not a RawSubMessage gets the err class. Otherwise odd and
					// even follow the message index, so all rows of one message share a colour;
					// message 7, for example, gives odd to every one of its sub rows.
					file.Write("<tr class=\"err\">\r\n");
				}
				else if (index % 2 == 1)
					file.Write("<tr class=\"odd\">\r\n");
				else
					file.Write("<tr class=\"even\">\r\n");

				// parse message number
				if (m_output_message_number)
				{
					// Only one time!
					if (i == 0)
                        BuildCell(index.ToString(), "msg_num", 0, dorlenex_msg.Count, file);

                    // The msg_num cell above spans all Count rows, so only row 0 writes it. With 3
                    // sub messages it gets rowspan 3, and rows 1 and 2 start directly with
                    // sub_msg. Sub numbers restart at 0 for every message.
                    BuildCell(i.ToString(), "sub_msg", 0, 0, file);
				}

				// Msg flags
				if (m_output_flags)
				{
					// Writes four cells in the order of the raw header: Status, Dir., Start/Stop,
					// Speed.
					RawFlags2String(dorlenex_msg, i, file);
				}

				// parse address
				if (m_output_address)
				{
                    // Error entries get a blank address cell. A run scan stops at the first error
                    // entry, so no spanning address cell ever covers an error row, and this blank
                    // cell never collides with a rowspan.
                    if (dorlenex_msg_sub != null)
                    {
                        // The address cell spans a run of consecutive sub messages with the same
                        // address, so rows inside a run that is already covered must not write
                        // another cell. addr_index starts at int.MinValue so the first valid sub
                        // message always opens a run.
                        if (i >= addr_index)
                        {
                            // A new run opens here. addr_index then moves forward from i to one
                            // past the last matching entry, and rows before that point skip the
                            // address cell.
                            current_addr = dorlenex_msg_sub.i2c_addr + " " + dorlenex_msg_sub.i2c_addr_alias;
                            addr_index = i;

                            // try to look further to the future if the
                            // address is still the same
                            do
                            {
                                // The scan starts on the current sub message itself, so a run is
                                // always at least one row long. It stops at the first error entry
                                // or the first different address.
                                DorlenexTraceFormatter.RawSubMessage tmp_dorlenex_msg_sub = dorlenex_msg[addr_index] as DorlenexTraceFormatter.RawSubMessage;
                                if (tmp_dorlenex_msg_sub == null)
                                    break;

                                tmp_addr = tmp_dorlenex_msg_sub.i2c_addr + " " + tmp_dorlenex_msg_sub.i2c_addr_alias;
                                if (tmp_addr != current_addr)
                                    break;

                                // Each matching entry extends the run by one row. The loop also
                                // ends at the end of the list, so the last run is closed by the
                                // list length.
                                addr_index++;
                            }
                            while (addr_index < dorlenex_msg.Count && tmp_addr == current_addr);

                            // Rowspan is the run length. Example: sub messages 2, 3 and 4 share an
                            // address and 5 differs, so the run starts at i = 2, ends with
                            // addr_index = 5, and the cell spans 3 rows.
                            BuildCell(current_addr, "adr", 0, addr_index - i, file);
                        }
                    }
                    else
                        BuildCell("", file);
				}

				// parse time
                if (i == 0)
                    ParseTimes(index, dorlenex_msg.Count, file);

                // parse length
                if (m_output_length)
                {
                    // Error entries carry no length, so they get a blank cell that keeps the
                    // column in place.
                    if (dorlenex_msg_sub != null)
                        BuildCell(dorlenex_msg_sub.data_length, "data_length", 0, 0, file);
                    else
                        BuildCell("", file);
                }

                // parese data
                if (m_output_data)
                {
                    // For error entries the Data column shows the error text in the error_msg
                    // class, so the failure appears where the data would be.
                    if (dorlenex_msg_sub != null)
                        BuildCell(dorlenex_msg_sub.data, "data", 0, 0, file);
                    else if (dorlenex_msg_sub_error != null)
                        BuildCell(dorlenex_msg_sub_error.error_description, "error_msg", 0, 0, file);
                    else
                        BuildCell("", file);
                }

                file.WriteLine("</tr>");
            }
        }

        /// <summary>
        /// Uses the same row layout as the raw writer, with three flag cells and register and data
        /// columns in place of length and data. The err class needs an error entry and a non-empty
        /// status, so an error entry with an empty status is coloured odd or even like a normal
        /// row.
        /// </summary>
        private void ParseRegMessage2Stream(List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            string tmp_addr = "";
            string current_addr = "";
            int addr_index = int.MinValue;

            for (int i = 0; i < dorlenex_msg.Count; i++)
            {
                DorlenexTraceFormatter.RegisterMessageBase dorlenex_msg_base = dorlenex_msg[i];
                DorlenexTraceFormatter.RegisterMessage dorlenex_msg_sub = dorlenex_msg[i] as DorlenexTraceFormatter.RegisterMessage;
                DorlenexTraceFormatter.RegisterMessageError dorlenex_msg_sub_error = dorlenex_msg[i] as
                    DorlenexTraceFormatter.RegisterMessageError;

                // Error msg? Then make a special column
                if (dorlenex_msg_sub == null && dorlenex_msg_sub_error != null && dorlenex_msg_base.status != "")
                {
                    file.Write("<tr class=\"err\">\r\n");
                }
                else if (index % 2 == 1)
                    file.Write("<tr class=\"odd\">\r\n");
                else
                    file.Write("<tr class=\"even\">\r\n");

                // parse message number
                if (m_output_message_number)
                {
                    // Only one time!
                    if (i == 0)
                        BuildCell(index.ToString(), "msg_num", 0, dorlenex_msg.Count, file);

                    BuildCell(i.ToString(), "sub_msg", 0, 0, file);
                }

                // Msg flags
                if (m_output_flags)
                {
					// Writes three cells in the order of the register header: Status, PEC, Dir.
					RegFlags2String(dorlenex_msg, i, file);
				}

				// parse address
				if (m_output_address)
				{
                    // The address run logic matches the raw writer but tests for RegisterMessage
                    // entries.
                    if (dorlenex_msg_sub != null)
                    {
                        if (i >= addr_index)
                        {
                            current_addr = dorlenex_msg_sub.i2c_addr + " " + dorlenex_msg_sub.i2c_addr_alias;
                            addr_index = i;

                            // try to look further to the future if the
                            // address is still the same
                            do
                            {
                                DorlenexTraceFormatter.RegisterMessage tmp_dorlenex_msg_sub = dorlenex_msg[addr_index] as
                                    DorlenexTraceFormatter.RegisterMessage;

                                if (tmp_dorlenex_msg_sub == null)
                                    break;

                                tmp_addr = tmp_dorlenex_msg_sub.i2c_addr + " " + tmp_dorlenex_msg_sub.i2c_addr_alias;
                                if (tmp_addr != current_addr)
                                    break;

                                addr_index++;
                            }
                            while (addr_index < dorlenex_msg.Count && tmp_addr == current_addr);

                            // Example: four entries with the same address and alias leave
                            // addr_index at 4 when i is 0, giving one address cell with rowspan 4.
                            // Rows 1 to 3 skip the cell because i is below addr_index.
                            BuildCell(current_addr, "adr", 0, addr_index - i, file);
                        }
                    }
                    else
                        BuildCell("", file);
                }

                // parse time
                if (i == 0)
                    ParseTimes(index, dorlenex_msg.Count, file);

                // parse data
                if (m_output_register || m_output_data)
                {
                    if (dorlenex_msg_sub != null)
                    {
                        // Each enabled column gets a cell: register name with its value, then the data.
                        // The error text spans the enabled columns so the row keeps the same width.
                        if (m_output_register)
                            BuildCell((dorlenex_msg_sub.reg_name + " (" + dorlenex_msg_sub.reg_value + ")"), "registers", 0, 0, file);
                        if (m_output_data)
                            BuildCell(dorlenex_msg_sub.value, "data", 0, 0, file);
                    }
                    else if (dorlenex_msg_sub_error != null)
                        BuildCell(dorlenex_msg_sub_error.error_description, "error_msg", (m_output_register && m_output_data) ? 2 : 0, 0, file);
                    else
                    {
                        // Entries that are neither normal nor error write one blank cell per
                        // enabled column. In the error case above with only one column enabled,
                        // the colspan is 0, so BuildCell leaves out the attribute and the error
                        // text fills that single cell.
                        if (m_output_register)
                            BuildCell("", file);
                        if (m_output_data)
                            BuildCell("", file);
                    }
                }

                file.WriteLine("</tr>");
            }
        }

        /// <summary>
        /// Writes value-mode rows: four flag cells, address, times, then a name and value pair and
        /// an optional register list. The name and value cells are written whenever OutputValues or
        /// OutputData is set, the same test CreateHeader uses for its Value and Data pair.
        /// </summary>
        private void ParseValMessage2Stream(List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            string tmp_addr = "";
            string current_addr = "";
            int addr_index = int.MinValue;

            for (int i = 0; i < dorlenex_msg.Count; i++)
            {
                DorlenexTraceFormatter.ValueMessageBase dorlenex_msg_base = dorlenex_msg[i];
                DorlenexTraceFormatter.ValueMessage dorlenex_msg_sub = dorlenex_msg[i] as DorlenexTraceFormatter.ValueMessage;
                DorlenexTraceFormatter.ValueMessageError dorlenex_msg_sub_error = dorlenex_msg[i] as
                    DorlenexTraceFormatter.ValueMessageError;

                // Error msg? Then make a special column
                if (dorlenex_msg_sub == null && dorlenex_msg_sub_error != null && dorlenex_msg_base.status != "")
                {
                    file.Write("<tr class=\"err\">\r\n");
                }
                else if (index % 2 == 1)
                    file.Write("<tr class=\"odd\">\r\n");
                else
                    file.Write("<tr class=\"even\">\r\n");

                // parse message number
                if (m_output_message_number)
                {
                    // Only one time!
                    if (i == 0)
                        BuildCell(index.ToString(), "msg_num", 0, dorlenex_msg.Count, file);

                    BuildCell(i.ToString(), "sub_msg", 0, 0, file);
                }

                // Msg flags
                if (m_output_flags)
                {
					// Writes four cells in the order of the value header: Status, PEC, Range, Dir.
					ValFlags2String(dorlenex_msg, i, file);
				}

				// parse address
				if (m_output_address)
				{
                    // Same run logic as the raw writer, over ValueMessage entries.
                    if (dorlenex_msg_sub != null)
                    {
                        if (i >= addr_index)
                        {
                            current_addr = dorlenex_msg_sub.i2c_addr + " " + dorlenex_msg_sub.i2c_addr_alias;
                            addr_index = i;

                            // try to look further to the future if the
                            // address is still the same
                            do
                            {
                                DorlenexTraceFormatter.ValueMessage tmp_dorlenex_msg_sub = dorlenex_msg[addr_index] as
                                    DorlenexTraceFormatter.ValueMessage;

                                if (tmp_dorlenex_msg_sub == null)
                                    break;

                                tmp_addr = tmp_dorlenex_msg_sub.i2c_addr + " " + tmp_dorlenex_msg_sub.i2c_addr_alias;
                                if (tmp_addr != current_addr)
                                    break;

                                addr_index++;
                            }
                            while (addr_index < dorlenex_msg.Count && tmp_addr == current_addr);

                            BuildCell(current_addr, "adr", 0, addr_index - i, file);
                        }
                    }
                    else
                        BuildCell("", file);
                }

                // parse time
                if (i == 0)
                    ParseTimes(index, dorlenex_msg.Count, file);

                // parse data
                if (m_output_values || m_output_data)
                {
                    if (dorlenex_msg_sub != null)
                    {
                        // Both the name and the value use the "values" class.
                        BuildCell(dorlenex_msg_sub.name, "values", 0, 0, file);
                        BuildCell(dorlenex_msg_sub.value, "values", 0, 0, file);
                    }
                    else if (dorlenex_msg_sub_error != null)
                        BuildCell(dorlenex_msg_sub_error.error_description, "error_msg", 2, 0, file);
                    else
                    {
                        // The error case above spans the name and value columns with colspan 2.
                        // Anything that is neither a value nor an error writes two separate blank
                        // cells in their place.
                        BuildCell("", file);
                        BuildCell("", file);
                    }
                }

                // The register list is joined with CRLF. HTML collapses those breaks to spaces,
                // because only td.plugins is styled with white-space:pre.
                if (m_output_register)
                {
                    // Example: registers "A" and "B" give the text A, a CRLF, then B, with no
                    // separator after the last one. An empty list gives an empty string, which
                    // BuildCell writes as a non-breaking space.
                    if (dorlenex_msg_sub != null)
                    {
                        string text = "";
                        for (int j = 0; j < dorlenex_msg_sub.registers.Count; j++)
                        {
                            text += dorlenex_msg_sub.registers[j];
                            if (j < dorlenex_msg_sub.registers.Count - 1)
                                text += "\r\n";
                        }
                        
                        BuildCell(text, "registers", 0, 0, file);
                    }
                    else
                        BuildCell("", file);
                }

                file.WriteLine("</tr>");
            }
        }

        /// <summary>
        /// Writes plug-in rows in register or value mode. Row class, message number, address runs
        /// and times follow the other writers. The decoded plug-in value fills one cell that spans
        /// two columns, and the register column only gets a blank cell.
        /// </summary>
        private void ParsePlugInsMessage2Stream(List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list, int index, StreamWriter file)
        {
            string tmp_addr = "";
            string current_addr = "";
            int addr_index = int.MinValue;

            for (int i = 0; i < plugins_msg_base_list.Count; i++)
            {
                DorlenexTraceFormatter.PlugInMessageBase plugin_msg_base = plugins_msg_base_list[i];
                DorlenexTraceFormatter.PlugInMessage plugin_msg_sub = plugins_msg_base_list[i] as DorlenexTraceFormatter.PlugInMessage;
                DorlenexTraceFormatter.PlugInMessageError plugin_msg_sub_error = plugins_msg_base_list[i] as
                    DorlenexTraceFormatter.PlugInMessageError;

                // Error msg? Then make a special column
                if (plugin_msg_sub == null && plugin_msg_sub_error != null && plugin_msg_base.status != "")
                {
                    file.Write("<tr class=\"err\">\r\n");
                }
                else if (index % 2 == 1)
                    file.Write("<tr class=\"odd\">\r\n");
                else
                    file.Write("<tr class=\"even\">\r\n");

                // parse message number
                if (m_output_message_number)
                {
                    // Only one time!
                    if (i == 0)
                        BuildCell(index.ToString(), "msg_num", 0, plugins_msg_base_list.Count, file);

                    BuildCell(i.ToString(), "sub_msg", 0, 0, file);
                }

                // Msg flags
                if (m_output_flags)
                {
                    // Writes the status and then blank cells, three cells in all in register mode
                    // and four in value mode. The list is never empty inside this loop.
                    PlugInsFlags2String(plugins_msg_base_list, i, file);
                }

                // parse address
                if (m_output_address)
                {
                    if (plugin_msg_sub != null)
                    {
                        if (i >= addr_index)
                        {
                            current_addr = plugin_msg_sub.i2c_addr + " " + plugin_msg_sub.i2c_addr_alias;
                            addr_index = i;

                            // try to look further to the future if the
                            // address is still the same
                            do
                            {
                                DorlenexTraceFormatter.PlugInMessage tmp_plugin_msg_sub = 
                                    plugins_msg_base_list[addr_index] as DorlenexTraceFormatter.PlugInMessage;

                                if (tmp_plugin_msg_sub == null)
                                    break;

                                tmp_addr = tmp_plugin_msg_sub.i2c_addr + " " + tmp_plugin_msg_sub.i2c_addr_alias;
                                if (tmp_addr != current_addr)
                                    break;

                                addr_index++;
                            }
                            while (addr_index < plugins_msg_base_list.Count && tmp_addr == current_addr);

                            // Runs are counted in positions of the plug-in list, the same
                            // positions the row loop uses, so the rowspan matches the rows
                            // actually written.
                            BuildCell(current_addr, "adr", 0, addr_index - i, file);
                        }
                    }
                    else
                        BuildCell("", file);
                }

                // parse time
                if (i == 0)
                    ParseTimes(index, plugins_msg_base_list.Count, file);

                // parse data
                if (m_output_values || m_output_data)
                {
                    if (plugin_msg_sub != null)
                    {
                        // A plug-in value spans the two value and data columns, using the
                        // preformatted "plugins" class.
                        BuildCell(plugin_msg_sub.value, "plugins", 2, 0, file);
                    }
                    else if (plugin_msg_sub_error != null)
                        BuildCell(plugin_msg_sub_error.error_description, "error_msg", 2, 0, file);
                    else
                    {
                        // Entries that are neither a plug-in value nor an error get two separate
                        // blank cells in place of the spanning one.
                        BuildCell("", file);
                        BuildCell("", file);
                    }
                }

                // Plug-in messages have no register list, so the column only gets a blank cell to
                // keep the table aligned.
                if (m_output_register)
                    BuildCell("", file);

                file.WriteLine("</tr>");
            }
        }

		// Add HTML-Header
		private void CreateHtmlHeader(StreamWriter file)
		{
			// Add HTML-Header
			file.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>\r\n");
			// The prolog ends with the opening html tag in the XHTML namespace, and CloseHtml
			// supplies its closing tag. The XML declaration states UTF-8, so the writer handed to
			// Export2XHtml must use that encoding for the declaration to hold.
			file.Write("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"\r\n");
			file.Write("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n\r\n");
			file.Write("<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
		}

		// Add document title
		private void CreateTitle(string filename, StreamWriter file)
		{
			// Inside head, the encoded title comes first, then the style block. Its content
			// depends on the external flag and on the mode at the moment of export.
			file.Write("<head>\r\n");
			// HtmlEncode escapes characters such as < and & in the file name, so the title stays
			// well-formed.
			file.Write("<title>" + HttpUtility.HtmlEncode(filename) + " - brabevex I2C Studio</title>\r\n");

			// Use extern styles?
			if (!m_use_extern_style_sheet)
				ModifyStyleSheet();

			ParseCSSTags(m_css_tags, file);

			file.Write("</head>\r\n");
		}

        // Initializes CSS-Tags if no extern style sheet is used.
        private void InitCSSTags()
        {
            // These defaults are the starting point for every mode. For a default sheet,
            // ModifyStyleSheet overwrites OddLine before each write.
            m_css_tags.Body = "font-family:sans-serif; font-size:small; vertical-align:top;";
            m_css_tags.OddLine = "background-color:#E4EEFF;";
            m_css_tags.EvenLine = "background-color:#FFFFFF;";
            m_css_tags.ErrorLine = "background-color:#FF9999;";
            m_css_tags.Paragraph = "text-align:right;";
            m_css_tags.Table = "border:2px solid black; border-collapse:collapse;";
            m_css_tags.Table_Data = "width:100%;";
            m_css_tags.Table_Footer = "border:0px solid white; width:100%;";
            m_css_tags.Table_BoardInfo = "border:0px solid white;";
            m_css_tags.TableHeader = "border:1px solid black; padding:5px; border-bottom:double;";
            m_css_tags.TableData = "border:1px solid gray;";
            m_css_tags.TableData_Footer = "border:0px solid white;";

            // Data Cells
            m_css_tags.TableData_MessageNumber = "text-align:right; vertical-align:top";
            m_css_tags.TableData_SubMessage = "text-align:right; vertical-align:top";
            m_css_tags.TableData_Status = "text-align:center; vertical-align:top";
            m_css_tags.TableData_StartStop = "text-align:center; vertical-align:top";
            m_css_tags.TableData_Speed = "text-align:center; vertical-align:top";
            m_css_tags.TableData_Direction = "text-align:center; vertical-align:top";
            m_css_tags.TableData_PEC = "text-align:center; vertical-align:top";
            m_css_tags.TableData_Range = "text-align:center; vertical-align:top";
            m_css_tags.TableData_Address = "white-space:nowrap; vertical-align:top";
            m_css_tags.TableData_Time = "white-space:nowrap; text-align:right; vertical-align:top";
            m_css_tags.TableData_DataLength = "text-align:right; vertical-align:top";
            m_css_tags.TableData_Data = "font-family:monospace; font-size:small; vertical-align:top";
            m_css_tags.TableData_Registers = "vertical-align:top";
            m_css_tags.TableData_ErrorMessage = "vertical-align:top";
            m_css_tags.TableData_Values = "vertical-align:top";
            m_css_tags.TableData_Plugins = "white-space:pre; font-family:monospace; font-size:small; vertical-align:top";

            // Clearing the flag here lets a later null assignment to StyleSheet switch back from
            // an external sheet to the defaults.
            m_use_extern_style_sheet = false;
        }
        
        // Add CSS-Tags
        private void ParseCSSTags(MessageViewerHtmlExport.CSSTags css_tags, StreamWriter file)
        {
            // Each rule is written as the selector, the raw field text and a closing brace. Field
            // text is not escaped, so each field must hold plain CSS declarations without a CDATA
            // end marker.
            file.Write("<style type=\"text/css\">\r\n");

            // The CDATA markers are wrapped in CSS comments, so XML parsers skip the rules and CSS
            // parsers skip the markers.
            file.Write("\t/* <![CDATA[ */\r\n");

            file.Write("\t\tbody { "); file.Write(css_tags.Body); file.Write(" }\r\n");
            // The *.odd, *.even and *.err selectors match any element with those classes. The row
            // writers put them on tr elements.
            file.Write("\t\t*.odd { "); file.Write(css_tags.OddLine); file.Write(" }\r\n");
            file.Write("\t\t*.even { "); file.Write(css_tags.EvenLine); file.Write(" }\r\n");
            file.Write("\t\t*.err { "); file.Write(css_tags.ErrorLine); file.Write(" }\r\n");
            file.Write("\t\tp { "); file.Write(css_tags.Paragraph); file.Write(" }\r\n");
            file.Write("\t\ttable { "); file.Write(css_tags.Table); file.Write(" }\r\n");
            file.Write("\t\ttable.data { "); file.Write(css_tags.Table_Data); file.Write(" }\r\n");
            
            file.Write("\t\tth { "); file.Write(css_tags.TableHeader); file.Write(" }\r\n");

            // The td rule sets the base border of every cell, and the td.class rules below add to
            // it for the class names BuildCell receives.
            file.Write("\t\ttd { "); file.Write(css_tags.TableData); file.Write(" }\r\n");
            file.Write("\t\ttd.msg_num { "); file.Write(css_tags.TableData_MessageNumber); file.Write(" } /* Message number */\r\n");
            file.Write("\t\ttd.sub_msg { "); file.Write(css_tags.TableData_SubMessage); file.Write(" } /* Submessage number */\r\n");
            file.Write("\t\ttd.status { "); file.Write(css_tags.TableData_Status); file.Write(" } /* Status flag */\r\n");
            file.Write("\t\ttd.start_stop { "); file.Write(css_tags.TableData_StartStop); file.Write(" } /* Start/Stop flag */\r\n");
            file.Write("\t\ttd.speed { "); file.Write(css_tags.TableData_Speed); file.Write(" } /* Speed flag */\r\n");
            file.Write("\t\ttd.direction { "); file.Write(css_tags.TableData_Direction); file.Write(" } /* Direction flag */\r\n");
			file.Write("\t\ttd.pec { "); file.Write(css_tags.TableData_PEC); file.Write(" } /* PEC flag */\r\n");
            file.Write("\t\ttd.range { "); file.Write(css_tags.TableData_Range); file.Write(" } /* Range flag */\r\n");
            file.Write("\t\ttd.adr { "); file.Write(css_tags.TableData_Address); file.Write(" } /* I2C Address */\r\n");
            file.Write("\t\ttd.time { "); file.Write(css_tags.TableData_Time); file.Write(" } /* Time(s) */\r\n");
            file.Write("\t\ttd.data_length { "); file.Write(css_tags.TableData_DataLength); file.Write(" } /* Data length */\r\n");
            file.Write("\t\ttd.data { "); file.Write(css_tags.TableData_Data); file.Write(" } /* Data */\r\n");
            file.Write("\t\ttd.registers { "); file.Write(css_tags.TableData_Registers); file.Write(" } /* Registers */\r\n");
            file.Write("\t\ttd.error_msg { "); file.Write(css_tags.TableData_ErrorMessage); file.Write(" } /* Error message */\r\n");
            file.Write("\t\ttd.values { "); file.Write(css_tags.TableData_Values); file.Write(" } /* Values */\r\n");
            file.Write("\t\ttd.plugins { "); file.Write(css_tags.TableData_Plugins); file.Write(" } /* PlugIns */\r\n");

            // Footer rules are emitted only when the footer is enabled. FooterEnabled is read at
            // header time, so it must not change between the header and the footer.
            if (FooterEnabled)
            {
                file.Write("\t\ttable.footer { "); file.Write(css_tags.Table_Footer); file.Write(" }\r\n");
                file.Write("\t\ttable.board_info { "); file.Write(css_tags.Table_BoardInfo); file.Write(" }\r\n");
                file.Write("\t\ttd.footer { "); file.Write(css_tags.TableData_Footer); file.Write(" }\r\n");
            }

            file.Write("\t/* ]]> */\r\n");

            file.Write("</style>\r\n");
        }
        
        private void ModifyStyleSheet()
        {
            // Only OddLine changes, so each mode gets its own odd-row colour while even and error
            // rows keep the defaults. The change is stored in m_css_tags itself, so it stays in
            // place and the StyleSheet getter returns the changed value.
            switch (m_tracer_mode)
            {

                case MessageViewer2Control.TracerMode.RAW_MODE:
                    m_css_tags.OddLine = "background-color:#E4EEFF;";
                    break;
                case MessageViewer2Control.TracerMode.REGISTER_MODE:
                    m_css_tags.OddLine = "background-color:#F5F5DC;";
                    break;
                default:
                    m_css_tags.OddLine = "background-color:#FFEBCD;";
                    break;

            }
        }
		// Add Table header
		private void CreateHeader(StreamWriter file)
		{
			// Header cells are written in the order the row writers use: numbers, flags, address,
			// message, absolute and idle time, then the mode's data columns.
			file.Write("<tr>\r\n");

			// Message Number
			if (m_output_message_number)
			{
				// These two cells sit above the msg_num and sub_msg cells of each row.
				BuildHeaderCell("No.", file);
				BuildHeaderCell("Sub. Msg", file);
			}

			// Message flags
			if (m_output_flags)
			{
                // Flag column counts per mode are raw 4, register 3 and value 4. Each
                // *Flags2String method must write exactly that many cells. Plug-in rows reuse the
                // register or value header, so they write three or four cells to match.
                switch (m_tracer_mode)
                {
                    case MessageViewer2Control.TracerMode.RAW_MODE:
						BuildHeaderCell("Status", file);
						BuildHeaderCell("Dir.", file);
						BuildHeaderCell("Start/Stop", file);
						BuildHeaderCell("Speed", file);
                        break;
                    case MessageViewer2Control.TracerMode.REGISTER_MODE:
                        BuildHeaderCell("Status", file);
						BuildHeaderCell("PEC", file);
                        BuildHeaderCell("Dir.", file);
                        break;
                    case MessageViewer2Control.TracerMode.VALUE_MODE:
                        BuildHeaderCell("Status", file);
						BuildHeaderCell("PEC", file);
                        BuildHeaderCell("Range", file);
                        BuildHeaderCell("Dir.", file);
                        break;
                }
			}

			// Address
			if (m_output_address)
				BuildHeaderCell("Address", file);

			// Message Time
			if (m_output_message_time)
				BuildHeaderCell("Message Time", file);

			// Absolute Time
			if (m_output_absolute_time)
				BuildHeaderCell("Absolute Time", file);

			// Idle Time
			if (m_output_idle_time)
				BuildHeaderCell("Idle Time", file);

            // Column order must match the row writers. In value mode "Value" and "Data" come from
            // the same flag pair that the row writers test, and the register column comes last.
            switch (m_tracer_mode)
            {
                // Raw mode has Length and Data, each behind its own flag, matching the length and
                // data cells of raw rows.
                case MessageViewer2Control.TracerMode.RAW_MODE:
                    // Length
                    if (m_output_length)
                        BuildHeaderCell("Length", file);

                    // Data
                    if (m_output_data)
                        BuildHeaderCell("Data", file);

                    break;
                // Register mode writes Register, then Data, each tested on its own, the same tests
                // the register row writer uses.
                case MessageViewer2Control.TracerMode.REGISTER_MODE:
                    // Register
                    if (m_output_register)
                        BuildHeaderCell("Register", file);

                    // Data
                    if (m_output_data)
                        BuildHeaderCell("Data", file);
                    break;
                case MessageViewer2Control.TracerMode.VALUE_MODE:
                    // Values
                    if (m_output_values || m_output_data)
                    {
                        BuildHeaderCell("Value", file);
                        BuildHeaderCell("Data", file);
                    }

                    // Register
                    if (m_output_register)
                        BuildHeaderCell("Register(s)", file);
                    break;
            }

			file.WriteLine("</tr>\r\n");
		}

		// Create cell with header arguments
		private void BuildHeaderCell(string text, StreamWriter file)
		{
			// An empty string becomes a non-breaking space, so the cell still renders with its
			// borders.
			if (text == "")
			{  file.Write("\t<th>&#160;</th>\r\n");
				return;
			}

			// Header text is HTML encoded, so labels containing & or < stay well-formed.
			file.Write("\t<th>");
			file.Write(HttpUtility.HtmlEncode(text));
			file.Write("</th>\r\n");
		}

		// Create normal cell
		private void BuildCell(string text, StreamWriter file)
		{
			// Same empty-text rule as the header cell: a non-breaking space keeps the cell and its
			// borders visible.
			if (text == "")
			{
				file.Write("\t<td>&#160;</td>\r\n");
				return;
			}

			file.Write("\t<td>");
			file.Write(HttpUtility.HtmlEncode(text));
			file.Write("</td>\r\n");
		}

		// Create cell with extensive informations
		private void BuildCell(string text, string type, int colspan, int rowspan, StreamWriter file)
		{
			// Set type
			if (type != "")
			{
				// type is written without encoding, so it must be one of the fixed class names the
				// style block defines. An empty type leaves out the class attribute.
				file.Write("\t<td class=\"");
				file.Write(type);
				file.Write("\"");
			}
			else
				file.Write("\t<td");

			// Set size
			if (colspan != 0)
			{
				// A colspan or rowspan of 0 leaves the attribute out. Example: text "0x50", type
				// "adr", colspan 0 and rowspan 3 write a td with class adr, rowspan 3 and the
				// encoded text, without any colspan.
				file.Write(" colspan=\"");
				file.Write(colspan);
				file.Write("\"");
			}

			// Set rows
			if (rowspan != 0)
			{
				file.Write(" rowspan=\"");
				file.Write(rowspan);
				file.Write("\"");
			}

			// Add Text
			if (text == "")
			{
				// Empty text still closes the start tag and then writes a non-breaking space as
				// content.
				file.Write(">&#160;</td>\r\n");
				return;
			}

			file.Write(">");
			file.Write(HttpUtility.HtmlEncode(text));
			file.Write("</td>\r\n");
		}

		/// <summary>
		/// Builds a one-row layout table. The left cell holds a nested board_info table with board
		/// type, serial number and generation time, and the right cell is aligned to the bottom
		/// right. Its classes match the three footer rules that ParseCSSTags writes only when the
		/// footer is enabled.
		/// </summary>
		private void CreateFooter(StreamWriter file)
		{
			file.Write("<table class=\"footer\">\r\n");
			file.Write("<tr>\r\n");
				file.Write("\t<td class=\"footer\">\r\n");
				file.Write("\t<table class=\"board_info\">\r\n");
				file.Write("\t<tr>\r\n");
				file.Write("\t\t<td class=\"footer\" align=\"left\">Board Type: </td>\r\n");
				file.Write("\t\t<td class=\"footer\" align=\"left\">");
				// board_type is turned into text with ToString and then encoded before it is
				// shown.
				file.Write(HttpUtility.HtmlEncode(m_hw_info.board_type.ToString()));
				file.Write(" (0x");
				// The serial number is printed as at least four uppercase hex digits.
				file.Write(HttpUtility.HtmlEncode(m_hw_info.serial_number.ToString("X4")));
				// Example: a serial number of 26 prints as 001A, and a number that needs more than
				// four hex digits prints in full.
				file.Write(")</td>\r\n");
				file.Write("\t</tr>\r\n");
				file.Write("\t<tr>\r\n");
				file.Write("\t\t<td class=\"footer\" align=\"left\">Generated At: </td>\r\n");
				file.Write("\t\t<td class=\"footer\" align=\"left\">");
				// The generation time uses the local short date and time formats of the current
				// culture.
				file.Write(HttpUtility.HtmlEncode(DateTime.Now.ToShortDateString()));
				file.Write(" ");
				// DateTime.Now is read separately for the date and for the time, so the two parts
				// come from two clock readings.
				file.Write(HttpUtility.HtmlEncode(DateTime.Now.ToShortTimeString()));
				file.Write("</td>\r\n");
				file.Write("\t</tr>\r\n");
				file.Write("\t</table>\r\n");
				file.Write("\t</td>\r\n");
				file.Write("\t<td class=\"footer\" align=\"right\" valign=\"bottom\"><a href=\"http://www.vendor.example\">Vendor Systems Ltd.</a></td>\r\n");
			file.Write("</tr>\r\n");
			file.Write("</table>\r\n");
		}

		// Close XML-Tags
		private string CloseHtml()
		{
			// Returned rather than written, so Export2XHtml writes it with WriteLine, which adds
			// one more line break at the end of the file.
			return "</html>\r\n";
		}

        // Raw flags
        private void RawFlags2String(List<DorlenexTraceFormatter.RawSubMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            // An empty or null list still writes four blank cells, so the row keeps the raw flag
            // column count.
            if (dorlenex_msg == null || dorlenex_msg.Count == 0)
            {
                BuildCell("", file);
                BuildCell("", file);
                BuildCell("", file);
                BuildCell("", file);
            }
            else
            {
                // index must be within the list. The callers pass the loop index of the same list.
                DorlenexTraceFormatter.RawSubMessageBase dorlenex_msg_base = dorlenex_msg[index];
                // A null entry also writes four blanks, the same as an empty list.
                if (dorlenex_msg_base == null)
                {
                    BuildCell("", file);
                    BuildCell("", file);
                    BuildCell("", file);
                    BuildCell("", file);
                }
                else
                {
                    // Status comes from the base type, so error entries still show their status.
                    // The other three flags exist only on RawSubMessage and stay blank for any
                    // other entry.
                    BuildCell(dorlenex_msg_base.status, "status", 0, 0, file);

                    DorlenexTraceFormatter.RawSubMessage dorlenex_sub_msg = dorlenex_msg[index] as DorlenexTraceFormatter.RawSubMessage;
                    if (dorlenex_sub_msg == null)
                    {
                        BuildCell("", file);
                        BuildCell("", file);
                        BuildCell("", file);
                    }
                    else
                    {
                        // Direction, start/stop and speed follow the raw header labels Dir.,
                        // Start/Stop and Speed.
                        BuildCell(dorlenex_sub_msg.direction, "direction", 0, 0, file);
                        BuildCell(dorlenex_sub_msg.start_stop, "start_stop", 0, 0, file);
                        BuildCell(dorlenex_sub_msg.speed, "speed", 0, 0, file);
                    }
                }
            }
        }

        // Register flags
        private void RegFlags2String(List<DorlenexTraceFormatter.RegisterMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            // The list is not checked for null here, unlike the raw variant.
            if (dorlenex_msg.Count == 0)
            {
                BuildCell("", file);
                BuildCell("", file);
                BuildCell("", file);
            }
            else
            {
                // index comes from the caller's loop over this same list, so it is always in range
                // here.
                DorlenexTraceFormatter.RegisterMessageBase dorlenex_msg_base = dorlenex_msg[index];
                if (dorlenex_msg_base == null)
                {
                    BuildCell("", file);
                    BuildCell("", file);
                    BuildCell("", file);
                }
                else
                {
                    // Status comes first, then pec_status and direction, the order of the register
                    // header's Status, PEC and Dir. labels.
                    BuildCell(dorlenex_msg_base.status, "status", 0, 0, file);

                    DorlenexTraceFormatter.RegisterMessage dorlenex_sub_msg = dorlenex_msg[index] as DorlenexTraceFormatter.RegisterMessage;
                    if (dorlenex_sub_msg == null)
                    {
                        BuildCell("", file);
                        BuildCell("", file);
                    }
                    else
                    {
                        BuildCell(dorlenex_sub_msg.pec_status, "pec", 0, 0, file);
                        BuildCell(dorlenex_sub_msg.direction, "direction", 0, 0, file);
                    }
                }
            }
        }

        // Value flags
        private void ValFlags2String(List<DorlenexTraceFormatter.ValueMessageBase> dorlenex_msg, int index, StreamWriter file)
        {
            // Every branch writes four cells, matching the value header's Status, PEC, Range and
            // Dir.
            if (dorlenex_msg.Count == 0)
            {
                BuildCell("", file);
                BuildCell("", file);
                BuildCell("", file);
                BuildCell("", file);
            }
            else
            {
                DorlenexTraceFormatter.ValueMessageBase dorlenex_msg_base = dorlenex_msg[index];
                if (dorlenex_msg_base == null)
                {
                    BuildCell("", file);
                    BuildCell("", file);
                    BuildCell("", file);
                    BuildCell("", file);
                }
                else
                {
                    BuildCell(dorlenex_msg_base.status, "status", 0, 0, file);

                    DorlenexTraceFormatter.ValueMessage dorlenex_sub_msg = dorlenex_msg[index] as DorlenexTraceFormatter.ValueMessage;
                    if (dorlenex_sub_msg == null)
                    {
                        BuildCell("", file);
                        BuildCell("", file);
                        BuildCell("", file);
                    }
                    else
                    {
                        BuildCell(dorlenex_sub_msg.pec_status, "pec", 0, 0, file);
                        // out_of_range fills the Range column between PEC and direction.
                        BuildCell(dorlenex_sub_msg.out_of_range, "range", 0, 0, file);
                        BuildCell(dorlenex_sub_msg.direction, "direction", 0, 0, file);
                    }
                }
            }
        }

        // PlugIns flags
        private void PlugInsFlags2String(List<DorlenexTraceFormatter.PlugInMessageBase> plugins_msg_base_list, int index, StreamWriter file)
        {
            // An empty list writes three blanks in any mode. ParsePlugInsMessage2Stream calls this
            // only from inside its loop, where the list is not empty.
            if (plugins_msg_base_list.Count == 0)
            {
                BuildCell("", file);
                BuildCell("", file);
                BuildCell("", file);
            }
            else
            {
                DorlenexTraceFormatter.PlugInMessageBase dorlenex_msg_base = plugins_msg_base_list[index];
                if (dorlenex_msg_base == null)
                {
                    BuildCell("", file);
                    BuildCell("", file);
                    BuildCell("", file);
                }
                else
                {
                    BuildCell(dorlenex_msg_base.status, "status", 0, 0, file);
                    // Plug-in messages carry only a status, so the remaining flag columns stay
                    // blank. This matches the three register or four value flag headers.
                    BuildCell("", file);
                    BuildCell("", file);
                    // Example: in VALUE_MODE a non-null entry writes its status cell and three
                    // blanks, four in all. In any other mode it writes the status and two blanks.
                    if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
                        BuildCell("", file);
                }
            }
        }

        // times
        private void ParseTimes(int index, int dorlenex_msg_count, StreamWriter file)
        {
            // message time
            if (m_output_message_time)
                BuildCell(CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index)), "time", 0, dorlenex_msg_count, file);

            // absolute time
            if (m_output_absolute_time)
                BuildCell(CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, m_abs_time_offset)), "time", 0, dorlenex_msg_count, file);

            // idle time
            if (m_output_idle_time)
                BuildCell(CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index)), "time", 0, dorlenex_msg_count, file);
        }

        // Convert non-us-strings to us-strings
        private string CalcTimeStrings(string time)
        {
            // among divisor characters there must a least one dive character
            int divisor_index = time.IndexOfAny(m_time_seperator_list);

            // according to our seperaqtor:
            //  :     sec             (max 255 seconds)
            //  .     100 milliseconds
            if (divisor_index != -1 && divisor_index <= 3)
                time = new string(' ', 3 - divisor_index) + time;

            // Spaces at either end are removed. A string of only spaces becomes empty, and
            // BuildCell then writes it as a non-breaking space.
            time = time.TrimStart(new char[] { ' ' });
            time = time.TrimEnd(new char[] { ' ' });

            // Only " us" preceded by a space is replaced with the micro sign.
            return time.Replace(" us", " µs");
        }

        // raise event of this class
        private void OnStatusEvent(int start_index, int stop_index, int current_index)
        {
            // No listener attached means no progress is computed at all.
            if (StatusEventHtml == null)
                return;

            // A current index of -1 reports 0 percent, which the export loops themselves never
            // pass.
            if (current_index == -1) {
                StatusEventHtml(0);
            } else {
                // diff is a double, so the division keeps its fraction. With integer division 5 /
                // 20 would give 0 before the multiplication.
                double diff = stop_index - start_index;
                // Percent done before this message is written. Example: start 10, stop 30, current
                // 15 gives 5 / 20 * 100 = 25. The last message reports (19 / 20) * 100 = 95, so
                // 100 is never sent from here. When start equals stop the loop body never runs, so
                // the division by zero is never reached.
                int proc = (int)((current_index - start_index) / diff * 100);
                // The cast truncates toward zero, so 1 of 3 messages done reports 33, not 33.33.
                StatusEventHtml(proc);
            }
        }
    }
}

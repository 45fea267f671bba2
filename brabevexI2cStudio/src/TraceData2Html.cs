using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

/*****************************************************************************/

namespace brabevex.I2cStudio
{
    /*************************************************************************/
    /// <summary>
    /// Exports a I2C trace to HTML.
    /// </summary>
    public class TraceData2Html : TraceDataExportBase
    {
        /*********************************************************************/
        /// <summary>
        /// All fields of an HTML table header.
        /// </summary>
        private enum HEADER_CELL
        {
            /// <summary>
            /// These values are used as indices into the header text arrays in WriteTableHeader, so
            /// their order must match the order of those arrays.
            /// </summary>
            NO,             // Number
            SUB_MSG,        // Submessage Number
            STATUS,         // Status Flags
            DIR,            // Read/Write Flag
            START_STOP,     // Start/Stop Flag
            SPEED,          // Speed
            PEC,            // pec_ok Flag
            RANGE,          // out_of_range Flag
            ADDRESS,        // I2C Address
            MSG_TIME,       // Message Time
            ABS_TIME,       // Absolute Message Time
            IDLE_TIME,      // Idle Time
            LENGTH,         // Data Length
            DATA,           // Raw Data
            REGISTER,       // IC Register Name
            VALUE,          // IC Register value
            REGISTERS,      // Used Registers
        }

        private brabevex.I2cApi.DotNet.DorlenexTraceFormatter m_dorlenex_formatter;                  // Format trace data
        /// <summary>
        /// This is only valid during WriteBackend: it is created there and set back to null once
        /// the export finishes.
        /// </summary>
        private System.Xml.XmlWriter m_xml_writer;                                      // Writes HTML

        /*********************************************************************/
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TraceData2Html()
        {
            InitCss();

            // A default test case means WriteMessage can call CreateResultMatrixLine in RAW mode
            // without a null check.
            CurrentTestcase = new NegativeTesterTestCaseMasterData();
            // Null means nothing is inserted before the data table.
            HtmlAfterBody = null;
        }

        /*********************************************************************/
        /// <summary>
        /// All (simple) CSS selectors for the HTML output.
        /// </summary>
        private void InitCss()
        {
            CascadingStyleSheet = new string[] {
                "body { font-family:sans-serif; font-size:small; vertical-align:top; }",
                "*.odd { background-color:#E4EEFF; }",
                "*.even { background-color:#FFFFFF; }",
                "*.err { background-color:#FF9999; }",
                "p { text-align:right; }",
                "table { border:2px solid black; border-collapse:collapse; }",
                "table.data { width:100%; }",
                "th { border:1px solid black; padding:5px; border-bottom:double; }",
                "td { border:1px solid gray; }",
                "td.msg_num { text-align:right; vertical-align:top } /* Message Number */",
                "td.sub_msg { text-align:right; vertical-align:top } /* Submessage Number */",
                "td.status { text-align:center; vertical-align:top } /* Status Flag */",
                "td.start_stop { text-align:center; vertical-align:top } /* Start/Stop Flag */",
                "td.speed { text-align:center; vertical-align:top } /* Speed Flag */",
                "td.direction { text-align:center; vertical-align:top } /* Direction Flag */",
                "td.PEC { text-align:center; vertical-align:top } /* PEC Flag */",
                "td.range { text-align:center; vertical-align:top } /* Range Flag */",
                "td.adr { white-space:nowrap; vertical-align:top } /* I2C Address */",
                "td.time { white-space:nowrap; text-align:right; vertical-align:top } /* Time(s) */",
                "td.data_length { text-align:right; vertical-align:top } /* Data Length */",
                "td.data { font-family:monospace; font-size:small; vertical-align:top } /* Data */",
                "td.registers { vertical-align:top } /* Registers */",
                "td.error_msg { vertical-align:top } /* Error Message */",
                "td.values { vertical-align:top } /* Values */",
                "td.plugins { white-space:pre; font-family:monospace; font-size:small; vertical-align:top } /* PlugIns */",
                "table.footer { border:0px solid white; width:100%; }",
                "table.board_info { border:0px solid white; }",
                "td.footer { border:0px solid white; }"
            };
        }

        /*********************************************************************/
        /// <summary>
        /// Trace values to export. Setting them creates a new trace formatter.
        /// </summary>
        public override brabevex.I2cApi.DotNet.DorlenexTraceValueList DorlenexTraceValueList
        {
            get
            {
                return base.DorlenexTraceValueList;
            }
            set
            {
                base.DorlenexTraceValueList = value;
                // Each new list gets its own formatter. Format options are not kept here;
                // WriteBackend copies them onto the formatter before every export.
                m_dorlenex_formatter = new brabevex.I2cApi.DotNet.DorlenexTraceFormatter(value, 100);
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Specifies, whether or not to output the board information in the bottom right corner of the page.
        /// </summary>
        public bool OutputFooter { get; set; }

        /*********************************************************************/
        /// <summary>
        /// All (simple) CSS selectors for the HTML output.
        /// </summary>
        public string[] CascadingStyleSheet { get; set; }

        /*********************************************************************/
        /// <summary>
        /// An XML object, that is copied and inserted at the beginning of the body element.
        /// May be a single XmlNode, or a sequence of XmlNodes using XmlNode.NextSibling.
        /// </summary>
        public XmlNode HtmlAfterBody { get; set; }

        public NegativeTesterTestCase CurrentTestcase { get; set; }

        /*********************************************************************/
        /// <summary>
        /// Writes a table header cell with the specified text.
        /// </summary>
        /// <param name="text">text of the table header cell.</param>
        private void WriteHeaderCell(string text)
        {
            m_xml_writer.WriteStartElement("th");

            // An empty header still gets a non-breaking space, written as a numeric reference
            // because XML has no nbsp entity.
            if (string.IsNullOrEmpty(text))
            {
                m_xml_writer.WriteRaw("&#160;");
            }
            else
            {
                m_xml_writer.WriteString(text);
            }
            
            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes a table cell with the specified text.
        /// </summary>
        /// <param name="text">text of the table cell.</param>
        private void WriteCell(string text)
        {
            m_xml_writer.WriteStartElement("td");

            if (string.IsNullOrEmpty(text))
            {
                m_xml_writer.WriteRaw("&#160;");
            }
            else
            {
                m_xml_writer.WriteString(text);
            }

            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes a table cell with the specified text and CSS class.
        /// </summary>
        /// <param name="text">text of the table cell.</param>
        /// <param name="type">CSS class of the table cell.</param>
        private void WriteCell(string text, string type, int colspan, int rowspan, bool isRaw = false)
        {
            m_xml_writer.WriteStartElement("td");

            if (string.IsNullOrEmpty(type) == false)
            {
                m_xml_writer.WriteAttributeString("class", type);
            }
            // A span of 0 or 1 writes no attribute, so callers pass 0 for a normal single cell.
            if (colspan > 1)
            {
                m_xml_writer.WriteAttributeString("colspan", colspan.ToString());
            }
            if (rowspan > 1)
            {
                m_xml_writer.WriteAttributeString("rowspan", rowspan.ToString());
            }
            // Empty cells get a non-breaking space so they keep their height and borders. A
            // numeric character reference is used because XML predefines no named entity for it.
            if (string.IsNullOrEmpty(text))
            {
                m_xml_writer.WriteRaw("&#160;");
            }
            else if (isRaw == true)
            {
                // Raw text is inserted as markup without escaping and must be well-formed XML, or
                // the output document breaks.
                m_xml_writer.WriteRaw(text);
            }
            else
            {
                m_xml_writer.WriteString(text);
            }

            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the HTML start element.
        /// </summary>
        private void WriteStartHtml()
        {
            // HTML start tag
            m_xml_writer.WriteDocType("html", "-//W3C//DTD XHTML 1.0 Strict//EN", "http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd", null);
            // The doctype has to come before the root element, and the root carries the XHTML
            // namespace that its child elements inherit.
            m_xml_writer.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the HTML end element.
        /// </summary>
        private void WriteEndHtml()
        {
            // HTML end tag
            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the HTML head element including the specified output file name.
        /// </summary>
        /// <param name="filename">Output file name to write.</param>
        private void WriteHead(string filename)
        {
            // HTML head
            m_xml_writer.WriteStartElement("head");

            // http-equiv="content-type" content="application/xhtml+xml;charset=utf-8"
            m_xml_writer.WriteStartElement("meta");
            m_xml_writer.WriteAttributeString("http-equiv", "content-type");
            m_xml_writer.WriteAttributeString("content", "application/xhtml+xml;charset=utf-8");
            m_xml_writer.WriteEndElement();

            // Title of HTML
            m_xml_writer.WriteStartElement("title");
            m_xml_writer.WriteString(filename + " - brabevex I2C Studio");
            m_xml_writer.WriteEndElement();

            // CSS
            m_xml_writer.WriteStartElement("style");
            m_xml_writer.WriteAttributeString("type", "text/css");
            foreach (string line in CascadingStyleSheet)
            {
                // Each CSS rule goes on its own line with eight spaces of indent, because the
                // writer does not indent text inside the style element.
                m_xml_writer.WriteString("\r\n        " + line);
            }
            // This puts the closing style tag on its own line, indented to match the head content.
            m_xml_writer.WriteString("\r\n    ");
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the start of th HTML body.
        /// </summary>
        private void WriteStartBody()
        {
            // Body
            m_xml_writer.WriteStartElement("body");

            if (HtmlAfterBody != null)
            {
                // WriteContentTo writes the children of HtmlAfterBody, not the node itself, so the
                // node's contents are what appear at the top of the body.
                HtmlAfterBody.WriteContentTo(m_xml_writer);
            }

            // The data table is opened here and closed in WriteEndBody; the header and all message
            // rows go inside it.
            m_xml_writer.WriteStartElement("table");
            m_xml_writer.WriteAttributeString("class", "data");
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the end of the HTML body.
        /// </summary>
        private void WriteEndBody()
        {
            // This closes the data table opened in WriteStartBody. The footer then goes after it,
            // inside the body.
            m_xml_writer.WriteEndElement();

            WriteFooter();

            // End of body
            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the board information and the company link at the bottom of the HTML page.
        /// </summary>
        private void WriteFooter()
        {
            // Footer
            if (OutputFooter == false)
            {
                return;
            }

            // A whole table header
            m_xml_writer.WriteStartElement("table");
            m_xml_writer.WriteAttributeString("class", "footer");

            m_xml_writer.WriteStartElement("tr");

            m_xml_writer.WriteStartElement("td");
            m_xml_writer.WriteAttributeString("class", "footer");

            // Board information
            m_xml_writer.WriteStartElement("table");
            m_xml_writer.WriteAttributeString("class", "board_info");

            m_xml_writer.WriteStartElement("tr");

            // Board Type
            m_xml_writer.WriteStartElement("td");
            m_xml_writer.WriteAttributeString("class", "footer");
            m_xml_writer.WriteAttributeString("align", "left");
            if (Language.IsGerman)
            {
                m_xml_writer.WriteString("I2C Geraete-Typ: ");
            }
            else
            {
                m_xml_writer.WriteString("I2C Interface Type: ");
            }
            m_xml_writer.WriteEndElement();

            // Board Type (Value)
            m_xml_writer.WriteStartElement("td");
            m_xml_writer.WriteAttributeString("class", "footer");
            m_xml_writer.WriteAttributeString("align", "left");
            // The serial number is shown as four hex digits, so 42 gives "0x002A". GetHardwareInfo
            // is called once for each value.
            m_xml_writer.WriteString(string.Format("{0} (0x{1:X4})", DorlenexTraceValueList.HardwareInfo.BoardType, DorlenexTraceValueList.HardwareInfo.SerialNumber));
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteStartElement("tr");

            // Creation Date
            m_xml_writer.WriteStartElement("td");
            m_xml_writer.WriteAttributeString("class", "footer");
            m_xml_writer.WriteAttributeString("align", "left");
            if (Language.IsGerman)
            {
                m_xml_writer.WriteString("Erstellt Am: ");
            }
            else
            {
                m_xml_writer.WriteString("Generated At: ");
            }
            m_xml_writer.WriteEndElement();

            // Creation Date (Value)
            m_xml_writer.WriteStartElement("td");
            m_xml_writer.WriteAttributeString("class", "footer");
            m_xml_writer.WriteAttributeString("align", "left");
            // The date and time use the current culture's short formats and local time, read at
            // the moment the footer is written.
            m_xml_writer.WriteString(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteEndElement();

            // End of board information
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteEndElement();

            // Company
            m_xml_writer.WriteStartElement("td");
            m_xml_writer.WriteAttributeString("class", "footer");
            m_xml_writer.WriteAttributeString("align", "right");
            m_xml_writer.WriteAttributeString("valign", "top");
            m_xml_writer.WriteStartElement("a");
            m_xml_writer.WriteAttributeString("href", "https://www.brabevex.example");
            m_xml_writer.WriteString("brabevex Systementwicklung GmbH");
            m_xml_writer.WriteEndElement();
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the table header to the HTML output.
        /// </summary>
        private void WriteTableHeader()
        {
            // The header cells must come in the same order and under the same conditions as the
            // cells in WriteRawMessage, WriteRegisterMessage, WriteValueMessage and
            // WritePlugInsMessage. Otherwise the data columns no longer line up with their
            // headers.
            m_xml_writer.WriteStartElement("tr");

            string[] columnHeadersEng = new string[] { "No.", "Sub. Msg", "Status", "Dir.", "Start/Stop", "Speed", "PEC", "Range", "Address", "Message Time",    "Absolute Time",    "Idle Time", "Length", "Data", "Register",  "Value",    "Register(s)" };
            string[] columnHeadersGer = new string[] { "Nr.", "Sub-Nachr.", "Status", "Richtung", "Start/Stop",  "Geschwindgkeit",   "PEC",  "Spanne", "Adresse",    "Nachrichten-Dauer", "Absolut-Zeit", "Leerlauf-Zeit",   "Laenge",   "Daten", "Register",   "Wert",      "Register" };

            // The array is sized from the German list, so both lists must keep one entry per
            // HEADER_CELL value, in enum order (17 each).
            string[] columnHeaders = new string[columnHeadersGer.Length];
            if (Language.IsGerman)
                Array.Copy(columnHeadersGer, columnHeaders, columnHeadersGer.Length);
            else
                Array.Copy(columnHeadersEng, columnHeaders, columnHeadersEng.Length);

            // No (Message Number)
            if (OutputMessageNumber)
            {
                WriteHeaderCell(columnHeaders[(int)HEADER_CELL.NO]);

                // Subcount (Submessage Number)
                WriteHeaderCell(columnHeaders[(int)HEADER_CELL.SUB_MSG]);
            }

            // Status Flag
            if (OutputFlags)
            {
                // The writing of column headers depends on the mode
                if (TracerMode == DataMode.RAW)
                {
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.STATUS]);

                    // Dir Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.DIR]);

                    // Start/Stop Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.START_STOP]);

                    // Speed Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.SPEED]);
                }
                else if (TracerMode == DataMode.REGISTER)
                {
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.STATUS]);

                    // pec_ok Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.PEC]);
                    
                    // Dir Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.DIR]);
                }
                else if (TracerMode == DataMode.VALUE)
                {
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.STATUS]);

                    // pec_ok Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.PEC]);
                    
                    // out_of_range Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.RANGE]);
                    
                    // Dir Flag
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.DIR]);
                }
            }

            // I2C Address
            if (OutputAddress)
            {
                WriteHeaderCell(columnHeaders[(int)HEADER_CELL.ADDRESS]);
            }

            // Time
            if (OutputMessageTime)
            {
                WriteHeaderCell(columnHeaders[(int)HEADER_CELL.MSG_TIME]);
            }

            // Absolute Time
            if (OutputAbsoluteTime)
            {
                WriteHeaderCell(columnHeaders[(int)HEADER_CELL.ABS_TIME]);
            }

            // Idle Time
            if (OutputIdleTime)
            {
                WriteHeaderCell(columnHeaders[(int)HEADER_CELL.IDLE_TIME]);
            }

            // The writing of the last column headers depends on the mode
            if (TracerMode == DataMode.RAW)
            {
                // Length
                if (OutputLength)
                {
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.LENGTH]);
                }

                // Data
                if (OutputData)
                {
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.DATA]);
                }
            }
            else if (TracerMode == DataMode.REGISTER)
            {
                // Data (Register - Value)
                if (OutputData)
                {
                    // In register mode the data area has two columns, the register name and the
                    // value under the Data header. An error row spans both with colspan 2.
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.REGISTER]);
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.DATA]);
                }
            }
            else if (TracerMode == DataMode.VALUE)
            {
                // Data (Value - Raw Data)
                if (OutputData)
                {
                    // In value mode the data area has two columns. Error rows and plug-in rows
                    // span both with colspan 2.
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.VALUE]);
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.DATA]);
                }

                // Used Registers
                if (OutputUsedRegister)
                {
                    WriteHeaderCell(columnHeaders[(int)HEADER_CELL.REGISTERS]);
                }
            }

            m_xml_writer.WriteEndElement();
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the RawSubMessage's Flags to the table as table cells.
        /// </summary>
        /// <param name="sub_msg">RawSubMessage.</param>
        private void WriteRawFlags(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageBase sub_msg)
        {
            WriteCell(sub_msg.status, "status", 0, 0);
            if (sub_msg is brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage)
            {
                // Write Dir Flag.
                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage)sub_msg).direction, "direction", 0, 0);

                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage)sub_msg).start_stop, "start_stop", 0, 0);

                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage)sub_msg).speed, "speed", 0, 0);
            }
            else
            {
                // Three empty cells stand in for the Dir, Start/Stop and Speed columns so error
                // rows keep the column count.
                WriteCell(string.Empty);

                WriteCell(string.Empty);

                WriteCell(string.Empty);
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the RegisterMessageBase's Flags to the table as table cells.
        /// </summary>
        /// <param name="sub_msg">RegisterMesssageBase.</param>
        private void WriteRegisterFlags(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageBase sub_msg)
        {
            WriteCell(sub_msg.status, "status", 0, 0);
            if (sub_msg is brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage)
            {
                // Write PEC_OK Flag.
                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage)sub_msg).pec_status, "PEC", 0, 0);

                // Write Dir Flag.
                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage)sub_msg).direction, "direction", 0, 0);
            }
            else
            {
                // Two empty cells stand in for the PEC and Dir columns.
                WriteCell(string.Empty);

                WriteCell(string.Empty);
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the ValueMessageBase's Flags to the table as table cells.
        /// </summary>
        /// <param name="sub_msg">ValueMessageBase.</param>
        private void WriteValueFlags(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageBase sub_msg)
        {
            WriteCell(sub_msg.status, "status", 0, 0);
            if (sub_msg is brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage)
            {
                // Write PEC_OK Flag.
                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage)sub_msg).pec_status, "PEC", 0, 0);

                // Write Range Flag.
                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage)sub_msg).out_of_range, "range", 0, 0);

                // Write Dir Flag.
                WriteCell(((brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage)sub_msg).direction, "direction", 0, 0);
            }
            else
            {
                // Three empty cells stand in for the PEC, Range and Dir columns.
                WriteCell(string.Empty);

                WriteCell(string.Empty);

                WriteCell(string.Empty);
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the PlugInMessages' Flags to the table as table cells.
        /// </summary>
        /// <param name="sub_msg">PlugInMessageBase.</param>
        private void WritePlugInsFlags(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase sub_msg)
        {
            WriteCell(sub_msg.status, "status", 0, 0);
            WriteCell(string.Empty);
            WriteCell(string.Empty);
            // Value mode has one flag column more than register mode, the Range column.
            if (TracerMode == DataMode.VALUE)
            {
                WriteCell(string.Empty);
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes the time flags to the HTML output.
        /// </summary>
        /// <remarks>Be aware, that the sub_msg_count is the row span we specify</remarks>
        /// <param name="index">The message's index.</param>
        /// <param name="sub_msg_count">The submessages count of the message.</param>
        private void WriteTimes(int index, int sub_msg_count)
        {
            // Each time cell spans all sub-message rows; sub_msg_count is used as the rowspan.
            if (OutputMessageTime == true)
            {
                WriteCell(CalcTimeStrings(m_dorlenex_formatter.GetMsgTime(index)), "time", 0, sub_msg_count);
            }

            if (OutputAbsoluteTime == true)
            {
                // AbsoluteTimeCompleteFormat picks the complete absolute-time string; both
                // variants apply AbsoluteTimeOffset.
                if (this.AbsoluteTimeCompleteFormat == false)
                {
                    WriteCell(CalcTimeStrings(m_dorlenex_formatter.GetAbsTime(index, AbsoluteTimeOffset)), "time", 0, sub_msg_count);
                }
                else
                {
                    WriteCell(CalcTimeStrings(m_dorlenex_formatter.GetAbsTimeComplete(index, AbsoluteTimeOffset)), "time", 0, sub_msg_count);
                }               
            }

            if (OutputIdleTime == true)
            {
                WriteCell(CalcTimeStrings(m_dorlenex_formatter.GetToPrevMsgTime(index)), "time", 0, sub_msg_count);
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Removes leading and trailing whitespaces from the specified string.
        /// </summary>
        /// <param name="time">String, that holds time.</param>
        private string CalcTimeStrings(string time)
        {
            // This removes leading and trailing blanks from the formatted time so the
            // right-aligned time cells line up.
            time = time.Trim();

            return time;
        }

        /*********************************************************************/
        /// <summary>
        /// Writes a RawSubMessage to the HTML output.
        /// </summary>
        /// <param name="msg">Raw I2C message.</param>
        /// <param name="index">The message's index.</param>
        private void WriteRawMessage(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageBase[] msg, int index)
        {
            string i2c_addr = string.Empty;
            string i2c_addr_alias = string.Empty;
            // int.MinValue makes the first sub-message always start a new address span.
            int sub_i2c_index = int.MinValue;

            for (int j = 0; j < msg.Length; j++)
            {
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageBase cur_msg = msg[j];
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage cur_submsg = cur_msg as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage;
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageError cur_err = cur_msg as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageError;

                m_xml_writer.WriteStartElement("tr");
                // In raw mode every row that is not a RawSubMessage is marked as an error,
                // whatever its status text.
                if (cur_submsg == null)
                {
                    m_xml_writer.WriteAttributeString("class", "err");
                }
                else if (index % 2 == 1)
                {
                    m_xml_writer.WriteAttributeString("class", "odd");
                }
                else
                {
                    m_xml_writer.WriteAttributeString("class", "even");
                }

                // Message Number and SubMsg Number
                if (OutputMessageNumber)
                {
                    // The message number cell spans all sub-message rows, so it is written only on
                    // the first row. Later rows must not write it, or the columns would shift.
                    if (j == 0)
                    {
                        WriteCell(index.ToString(), "msg_num", 0, msg.Length);
                    }

                    WriteCell(j.ToString(), "sub_msg", 0, 0);
                }

                // Status Flag
                if (OutputFlags)
                {
                    WriteRawFlags(cur_msg);
                }

                // I2C Address
                if (OutputAddress)
                {
                    if (cur_submsg != null)
                    {
                        // Rows already covered by an earlier address rowspan must not write a cell
                        // of their own, or the columns after it would shift.
                        if (j > sub_i2c_index)
                        {
                            i2c_addr_alias = cur_submsg.i2c_addr + " " + cur_submsg.i2c_addr_alias;
                            sub_i2c_index = j;

                            // Consecutive RawSubMessage rows share one address cell whose rowspan
                            // covers the run, and the cell shows the address of the first row in
                            // the run. For example, [Raw, Raw, Err, Raw] gives a cell with rowspan
                            // 2 at j=0, no cell at j=1, an empty cell for the error at j=2, and a
                            // new cell with rowspan 1 at j=3.
                            while (sub_i2c_index < msg.Length && msg[sub_i2c_index] is brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessage)
                            {
                                i2c_addr = i2c_addr_alias;
                                sub_i2c_index++;

                                if (sub_i2c_index >= msg.Length || i2c_addr != i2c_addr_alias)
                                {
                                    break;
                                }
                            }

                            WriteCell(i2c_addr_alias, "adr", 0, sub_i2c_index - j);
                        }
                    }
                    else
                    {
                        WriteCell(string.Empty);
                    }
                }

                // Times
                if (j == 0)
                {
                    WriteTimes(index, msg.Length);
                }

                // Data Length
                if (OutputLength)
                {
                    if (cur_submsg != null)
                    {
                        WriteCell(cur_submsg.data_length, "data_length", 0, 0);
                    }
                    else
                    {
                        WriteCell(string.Empty);
                    }
                }

                // Data
                if (OutputData)
                {
                    if (cur_submsg != null)
                    {
                        WriteCell(cur_submsg.data, "data", 0, 0);
                    }
                    else if (cur_err != null)
                    {
                        WriteCell(cur_err.error_description, "error_msg", 0, 0);
                    }
                    else
                    {
                        WriteCell(string.Empty);
                    }
                }

                m_xml_writer.WriteEndElement();
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes RegisterMessages to the HTML output.
        /// </summary>
        /// <param name="msg">RegisterMessages.</param>
        /// <param name="index">Message number.</param>
        private void WriteRegisterMessage(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageBase[] msg, int index)
        {
            string i2c_addr = string.Empty;
            int sub_i2c_index = int.MinValue;

            for (int j = 0; j < msg.Length; j++)
            {
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage cur_msg = msg[j] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage;
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageBase cur_base_msg = msg[j];
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageError cur_err_msg = cur_base_msg as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageError;

                m_xml_writer.WriteStartElement("tr");
                // A row is marked as an error only if it is a RegisterMessageError with a
                // non-empty status.
                if (cur_msg == null && cur_err_msg != null && string.IsNullOrEmpty(cur_base_msg.status) == false)
                {
                    m_xml_writer.WriteAttributeString("class", "err");
                }
                else if (index % 2 == 1)
                {
                    m_xml_writer.WriteAttributeString("class", "odd");
                }
                else
                {
                    m_xml_writer.WriteAttributeString("class", "even");
                }

                // Message Number and SubMsg Number
                if (OutputMessageNumber)
                {
                    // The message number spans all sub-messages and is written only with the first
                    // row.
                    if (j == 0)
                    {
                        WriteCell(index.ToString(), "msg_num", 0, msg.Length);
                    }

                    WriteCell(j.ToString(), "sub_msg", 0, 0);
                }

                // Status Flag
                if (OutputFlags)
                {
                    WriteRegisterFlags(cur_base_msg);
                }

                // I2C Address
                if (OutputAddress)
                {
                    if (cur_base_msg != null)
                    {
                        StringBuilder offsetI2cAddrAlias = new StringBuilder();
                        offsetI2cAddrAlias.Append(cur_base_msg.i2c_addr);
                        if (!string.IsNullOrEmpty(cur_base_msg.i2c_addr_alias))
                        {
                            offsetI2cAddrAlias.Append(' ');
                            offsetI2cAddrAlias.Append(cur_base_msg.i2c_addr_alias);
                        }

                        // Consecutive RegisterMessage rows share one address cell, and its rowspan
                        // is the length of that run.
                        if (j >= sub_i2c_index)
                        {
                            i2c_addr = offsetI2cAddrAlias.ToString();
                            sub_i2c_index = j;

                            // The run ends at the first element that is not a RegisterMessage, or
                            // at the end of the array.
                            while (sub_i2c_index < msg.Length && msg[sub_i2c_index] is brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessage)
                            {
                                sub_i2c_index++;

                                if (sub_i2c_index >= msg.Length)
                                {
                                    break;
                                }
                            }

                            WriteCell(i2c_addr, "adr", 0, sub_i2c_index - j);
                        }
                    }
                    else
                    {
                        WriteCell(string.Empty);
                    }
                }

                // Times
                if (j == 0)
                {
                    WriteTimes(index, msg.Length);
                }

                // Data
                if (OutputData)
                {
                    if (cur_msg != null)
                    {
                        WriteCell(cur_msg.reg_name + " (" + cur_msg.reg_value + ")", "registers", 0, 0);
                        WriteCell(cur_msg.value, "data", 0, 0);
                    }
                    else if (cur_err_msg != null)
                    {
                        // Colspan 2 makes the error text fill both the register column and the
                        // data column.
                        WriteCell(cur_err_msg.error_description, "error_msg", 2, 0);
                    }
                    else
                    {
                        // Two empty cells stand in for the register and data columns.
                        WriteCell(string.Empty);
                        WriteCell(string.Empty);
                    }
                }

                m_xml_writer.WriteEndElement();
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes ValueMessages to the HTML output.
        /// </summary>
        /// <param name="msg">ValueMessages.</param>
        /// <param name="index">Message number.</param>
        private void WriteValueMessage(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageBase[] msg, int index)
        {
            string i2c_addr = string.Empty;
            int sub_i2c_index = int.MinValue;

            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageBase cur_msg;
            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage cur_value_msg;
            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageError cur_err_msg;

            string used_regs = string.Empty;

            for (int j = 0; j < msg.Length; j++)
            {
                cur_msg = msg[j];
                cur_value_msg = cur_msg as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage;
                cur_err_msg = cur_msg as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageError;

                m_xml_writer.WriteStartElement("tr");
                // A row is marked as an error only if it is a ValueMessageError with a non-empty
                // status.
                if (cur_value_msg == null && cur_err_msg != null && string.IsNullOrEmpty(cur_msg.status) == false)
                {
                    m_xml_writer.WriteAttributeString("class", "err");
                }
                else if (index % 2 == 1)
                {
                    m_xml_writer.WriteAttributeString("class", "odd");
                }
                else
                {
                    m_xml_writer.WriteAttributeString("class", "even");
                }

                // Message Number and SubMsg Number
                if (OutputMessageNumber)
                {
                    // The message number spans all sub-messages and is written only with the first
                    // row.
                    if (j == 0)
                    {
                        WriteCell(index.ToString(), "msg_num", 0, msg.Length);
                    }

                    WriteCell(j.ToString(), "sub_msg", 0, 0);
                }

                // Status Flag
                if (OutputFlags)
                {
                    WriteValueFlags(cur_msg);
                }

                // I2C Address
                if (OutputAddress)
                {
                    if (cur_msg != null)
                    {
                        StringBuilder offsetI2cAddrAlias = new StringBuilder();
                        offsetI2cAddrAlias.Append(cur_msg.i2c_addr);
                        if (!string.IsNullOrEmpty(cur_msg.i2c_addr_alias))
                        {
                            offsetI2cAddrAlias.Append(' ');
                            offsetI2cAddrAlias.Append(cur_msg.i2c_addr_alias);
                        }

                        // Consecutive ValueMessage rows share one address cell, and its rowspan is
                        // the length of that run.
                        if (j >= sub_i2c_index)
                        {
                            i2c_addr = offsetI2cAddrAlias.ToString();
                            sub_i2c_index = j;

                            while (sub_i2c_index < msg.Length && msg[sub_i2c_index] is brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessage)
                            {
                                sub_i2c_index++;

                                if (sub_i2c_index >= msg.Length)
                                {
                                    break;
                                }
                            }

                            WriteCell(i2c_addr, "adr", 0, sub_i2c_index - j);
                        }
                    }
                    else
                    {
                        WriteCell(string.Empty);
                    }
                }

                // Times
                if (j == 0)
                {
                    WriteTimes(index, msg.Length);
                }

                // Data
                if (OutputData)
                {
                    if (cur_value_msg != null)
                    {
                        WriteCell(cur_value_msg.name, "values", 0, 0);
                        WriteCell(cur_value_msg.value, "values", 0, 0);
                    }
                    else if (cur_err_msg != null)
                    {
                        // Colspan 2 makes the error text fill both the name column and the value
                        // column.
                        WriteCell(cur_err_msg.error_description, "error_msg", 2, 0);
                    }
                    else
                    {
                        // Two empty cells stand in for the name and value columns.
                        WriteCell(string.Empty);
                        WriteCell(string.Empty);
                    }
                }

                if (OutputUsedRegister)
                {
                    if (cur_value_msg != null)
                    {
                        // The text is reset for each row, so registers from an earlier sub-message
                        // are never carried over.
                        used_regs = string.Empty;
                        for (int i = 0; i < cur_value_msg.registers.Count; i++)
                        {
                            // Register names are joined with line breaks, so ["A", "B"] becomes
                            // "A<br/>B". An empty Registers array gives an empty string, which
                            // becomes a non-breaking space.
                            used_regs += cur_value_msg.registers[i];
                            if (i < cur_value_msg.registers.Count - 1)
                            {
                                used_regs += "<br/>";
                            }
                        }

                        // The cell is written raw so the <br/> tags become line breaks. The
                        // register text goes out unescaped and must therefore be well-formed
                        // markup.
                        WriteCell(used_regs, "registers", 0, 0, true);
                    }
                    else
                    {
                        WriteCell(string.Empty);
                    }
                }

                m_xml_writer.WriteEndElement();
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes Plug-Ins messages to the HTML output.
        /// </summary>
        /// <param name="msg">Plug-Ins messages.</param>
        /// <param name="index">The message number.</param>
        private void WritePlugInsMessage(brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase[] msg, int index)
        {
            string i2c_addr = string.Empty;
            int sub_i2c_index = int.MinValue;

            for (int j = 0; j < msg.Length; j++)
            {
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase cur_msg = msg[j];
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessage cur_plugInMessage = msg[j] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessage;
                brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError cur_plugInError = msg[j] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError;

                m_xml_writer.WriteStartElement("tr");
                // A row is marked as an error only if it is a PlugInMessageError with a non-empty
                // status.
                if (cur_plugInMessage == null && cur_plugInError != null && string.IsNullOrEmpty(cur_msg.status) == false)
                {
                    m_xml_writer.WriteAttributeString("class", "err");
                }
                else if (index % 2 == 1)
                {
                    m_xml_writer.WriteAttributeString("class", "odd");
                }
                else
                {
                    m_xml_writer.WriteAttributeString("class", "even");
                }

                // Message Number and SubMsg Number
                if (OutputMessageNumber)
                {
                    // The message number spans all sub-messages and is written only with the first
                    // row.
                    if (j == 0)
                    {
                        WriteCell(index.ToString(), "msg_num", 0, msg.Length);
                    }

                    WriteCell(j.ToString(), "sub_msg", 0, 0);
                }

                // Status Flag
                if (OutputFlags)
                {
                    WritePlugInsFlags(cur_msg);
                }

                // I2C Address
                if (OutputAddress)
                {
                    if (cur_msg != null)
                    {
                        StringBuilder offsetI2cAddrAlias = new StringBuilder();
                        offsetI2cAddrAlias.Append(cur_msg.i2c_addr);
                        if (!string.IsNullOrEmpty(cur_msg.i2c_addr_alias))
                        {
                            offsetI2cAddrAlias.Append(' ');
                            offsetI2cAddrAlias.Append(cur_msg.i2c_addr_alias);
                        }

                        // Consecutive PlugInMessage rows share one address cell, and its rowspan
                        // is the length of that run.
                        if (j >= sub_i2c_index)
                        {
                            i2c_addr = offsetI2cAddrAlias.ToString();
                            sub_i2c_index = j;

                            while (sub_i2c_index < msg.Length && msg[sub_i2c_index] is brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessage)
                            {
                                sub_i2c_index++;

                                if (sub_i2c_index >= msg.Length)
                                {
                                    break;
                                }
                            }

                            WriteCell(i2c_addr, "adr", 0, sub_i2c_index - j);
                        }
                    }
                    else
                    {
                        WriteCell(string.Empty);
                    }
                }

                // Times
                if (j == 0)
                {
                    WriteTimes(index, msg.Length);
                }

                // Data
                if (OutputData)
                {
                    if (cur_plugInMessage != null)
                    {
                        // The plug-in output covers both data columns, and the plugins class keeps
                        // its line breaks (white-space:pre).
                        WriteCell(cur_plugInMessage.value, "plugins", 2, 0);
                    }
                    else if (cur_plugInError != null)
                    {
                        WriteCell(cur_plugInError.error_description, "error_msg", 2, 0);
                    }
                    else
                    {
                        // Two empty cells stand in for the two data columns so that later columns
                        // stay aligned.
                        WriteCell(string.Empty);
                        WriteCell(string.Empty);
                    }
                }

                if (OutputUsedRegister)
                {
                    // An empty cell keeps the used-registers column present on plug-in rows.
                    WriteCell(string.Empty);
                }

                m_xml_writer.WriteEndElement();
            }
        }

        /*********************************************************************/
        /// <summary>
        /// Writes a single message to the generated file.
        /// </summary>
        /// <param name="index">Message number. This identifies each message.</param>
        private void WriteMessage(int index)
        {
            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RawSubMessageBase[] raw_msg;

            // RAW mode never looks at plug-in messages.
            if (TracerMode == DataMode.RAW)
            {
                raw_msg = m_dorlenex_formatter.GetRawMsg(index).ToArray();
                WriteRawMessage(raw_msg, index);
                // Result matrix lines are produced only in RAW mode; the other modes return
                // without touching CurrentTestcase.
                CurrentTestcase.CreateResultMatrixLine(raw_msg);
                return;
            }

            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.RegisterMessageBase[] reg_msg;

            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.ValueMessageBase[] val_msg;

            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageBase[] plugIn_msg;
            brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError plugin_err;

            // In register mode, plug-in decoding takes precedence, and the register view is used
            // only when no plug-in could decode the message.
            if (TracerMode == DataMode.REGISTER)
            {
                // First, get plugInMessages in order to know whether or not they're valid. PlugIns override the register tracing.
                plugIn_msg = m_dorlenex_formatter.GetPlugInMsg(index).ToArray();

                // Check if it is an error. This is done by checking the description text with
                // plugIn_msg[0].ErrorDescription == "Unknown IC" or "I2C Address: NACK".
                // WriteRegisterMessage has to be called only in that case, in all other cases WritePlugInsMessage
                // is sufficient.
                plugin_err = plugIn_msg[0] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError;
                // This relies on GetPlugInMsg returning at least one element; an empty array would
                // throw on the index above.
                if (plugin_err != null)
                {
                    // The comparison is exact and case-sensitive. Only these two error texts fall
                    // back to register decoding; any other plug-in error is written as a plug-in
                    // row.
                    if (plugin_err.error_description == "Unknown IC" || plugin_err.error_description == "I2C Address: NACK")
                    {
                        reg_msg = m_dorlenex_formatter.GetRegisterMsg(index).ToArray();
                        WriteRegisterMessage(reg_msg, index);
                        return;
                    }
                }

                WritePlugInsMessage(plugIn_msg, index);
                return;
            }

            // RawSubMessages was not return, so it must be ValueMode
            plugIn_msg = m_dorlenex_formatter.GetPlugInMsg(index).ToArray();

            // Check if it is an error. This is done by checking the description text with
            // plugIn_msg[0].ErrorDescription == "Unknown IC" or "I2C Address: NACK".
            // WriteValueMessage has to be called only in that case, in all other cases WritePlugInsMessage
            // is sufficient.
            plugin_err = plugIn_msg[0] as brabevex.I2cApi.DotNet.DorlenexTraceFormatter.PlugInMessageError;
            // Value mode uses the same fallback rule as register mode, but falls back to value
            // decoding.
            if (plugin_err != null)
            {
                if (plugin_err.error_description == "Unknown IC" || plugin_err.error_description == "I2C Address: NACK")
                {
                    val_msg = m_dorlenex_formatter.GetValueMsg(index).ToArray();
                    WriteValueMessage(val_msg, index);
                    return;
                }
            }

            WritePlugInsMessage(plugIn_msg, index);
            return;
        }

        /*********************************************************************/
        /// <summary>
        /// Exports trace data as custom format.
        /// </summary>
        /// <param name="stream">Destination to which the custom format is written to .</param>
        /// <remarks>In order to buffer disk read accesses (one access per trace line) the lines are saved in blocks of 1000 lines.</remarks>
        protected override void WriteBackend(StreamWriter stream)
        {
            // This check runs before the XmlWriter is created, so nothing is written to the stream
            // when it fails.
            if (DorlenexTraceValueList == null)
            {
                throw new Exception("The DorlenexTraceValueList property has not been set.");
            }

            // Set up DorlenexTraceFormatter so that the address and data format options are overwritten.
            m_dorlenex_formatter.I2cAddressesAs8Bit = I2cAddressesAs8Bit;
            m_dorlenex_formatter.I2cAddressesAsHex = I2cAddressesAsHex;
            m_dorlenex_formatter.DataAsHex = DataAsHex;

            // Setup XmlWriter.
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            // Indentation does not apply to text content, which is why WriteHead adds its own line
            // breaks around the CSS.
            xmlSettings.Indent = true;                                   // Indent XML lines
            xmlSettings.NewLineHandling = NewLineHandling.None;          // Use the newlines from the writer
            xmlSettings.CloseOutput = false;                             // Do not close the underlying stream, StreamWriter needs it

            m_xml_writer = XmlWriter.Create(stream, xmlSettings);

            // Calculate Filename
            FileStream fs = stream.BaseStream as FileStream;
            string filename;
            // Only a FileStream has a name. Other streams give an empty file name, and the title
            // then starts with " - ".
            if (fs != null)
            {
                filename = fs.Name;
            }
            else
            {
                filename = "";
            }

            // Save misc data once
            bool leftForEach = false;

            // All of the events that have to be raised are in this try {} finally {} clause.
            try
            {
                WriteStartHtml();
                WriteHead(filename);
                WriteStartBody();
                WriteTableHeader();

                // Messages are written in blocks of 1000, and the formatter mutex is held for one
                // block at a time so other users of the formatter get a turn between blocks. For
                // example, a start of 0 and a saturated stop of 2499 give blocks at 0, 1000 and
                // 2000, and the last block writes only 2000 to 2499.
                for (int i = VirtualStartIndex; i <= VirtualStopIndexSaturated; i += 1000)
                {
                    // Mutex belongs to DorlenexTraceFormatter
                    m_dorlenex_formatter.MutexEnter();
                    try
                    {
                        // This check runs inside the mutex, once per block, before any message of
                        // the block is read.
                        CheckForUnmodifiedData();

                        // Write all messages of the block
                        for (int j = 0; j < 1000; j++)
                        {
                            // We do have a follow up check here to make sure that we're doing nothing from
                            // index = virtualStopIndex + 1 on to the end of the block,
                            // but saturate it to virtualStopIndex.
                            //
                            if (i + j > VirtualStopIndexSaturated)
                            {
                                break;
                            }

                            // WriteMessage picks raw, register, value or plug-in rows according to
                            // TracerMode.
                            WriteMessage(i + j);

                            // Update Data in Graphical User Interface in a safe manner, so that the user can observe
                            // how the trace log is growing.
                            // This is done by rising the proper events. They are delegated to the GUI-Thread.
                            leftForEach = !OnStatusChanged(i + j);
                            // OnStatusChanged returning false cancels the export. The flag is
                            // checked again after the mutex is released so the outer block loop
                            // also ends.
                            if (leftForEach)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // This runs in finally so the mutex is released even when writing a
                        // message or raising the status event throws.
                        m_dorlenex_formatter.MutexExit();
                    }

                    // After a cancel the loop is left normally, so the data table, footer, body
                    // and html elements are still closed and the partial report stays well-formed.
                    if (leftForEach)
                    {
                        break;
                    }
                }

                // It might happen, that we're still in an area with forward direction, hence we have to check once too much.
                CheckForUnmodifiedData();

                // All calls must happen within an "try {} finally {}" clause for closing the stream and writing the footer in case of premature breaks.
                WriteEndBody();
                WriteEndHtml();
            }
            finally
            {
                // Exceptions from Close are swallowed so that an exception from the export itself
                // is the one that reaches the caller. The writer is null after every export.
                try
                {
                    // Closing the XmlWriter flushes it but leaves the StreamWriter open, because
                    // CloseOutput is false.
                    m_xml_writer.Close();
                    m_xml_writer = null;
                }
                catch
                {
                }
            }
        }
    }
}

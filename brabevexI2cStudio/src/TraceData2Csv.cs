/*
 * Writes a trace value list as delimited text: a header row whose columns depend on the enabled
 * output options and the tracer mode, then one row per sub-message of every trace entry in the
 * virtual index range. CreateHeader builds the header and also records its column count in
 * m_sep_count. Each row resets m_current_sep_count, and every field is followed by a CreateSep
 * call that yields the separator only until that count is reached, so the last column has no
 * trailing separator. WriteBackend drives the export in blocks of 1000 entries under the
 * formatter's mutex, and WriteMessage picks the raw, register, value or plug-in writer for each
 * entry. The DorlenexTraceValueList property must be set first, because its setter creates the
 * formatter that every writer reads from.
 */
using System;
using System.IO;
using System.Text;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TraceData2Csv : TraceDataExportBase
    {
        #region Internal enum

        /// <summary>
        /// Indexes the app_format arrays in CreateHeader, so the member order must match the order
        /// of the four header fragments there: the message-number fragment, then the flag fragments
        /// for raw, register and value mode.
        /// </summary>
        private enum APP_FORMAT
        {
            ALWAYS,
            RAW,
            REGISTER,
            VALUE
        }

        /// <summary>
        /// Indexes the app_text arrays in CreateHeader, so the member order must match the order of
        /// the nine column titles in both languages.
        /// </summary>
        private enum APP_TEXT
        {
            ADDRESS,
            MSG_TIME,
            ABS_TIME,
            IDLE_TIME,
            LENGTH,
            DATA,
            REGISTER,
            VALUE,
            REGISTERS
        }

        #endregion

        #region Internal

        /// <summary>
        /// Output writer, assigned by WriteBackend before any row is written and used by all the
        /// Write* methods.
        /// </summary>
        private StreamWriter m_stream;

        /// <summary>
        /// Created by the DorlenexTraceValueList setter. It supplies the per-index messages and
        /// time strings, and its mutex guards each block of rows in WriteBackend.
        /// </summary>
        private DorlenexTraceFormatter m_dorlenex_formatter;

        /// <summary>
        /// Number of columns in the header, counted by CreateHeader as it appends each title;
        /// CreateSep uses it as the limit of separators per row.
        /// </summary>
        private int m_sep_count;
        /// <summary>
        /// Number of CreateSep calls made so far in the current row; each row writer resets it to
        /// zero before writing its first field.
        /// </summary>
        private int m_current_sep_count;

        #endregion

        #region Constructor

        /// <summary>
        /// Comma is the default separator; it can be changed through the Separator property before
        /// export.
        /// </summary>
        public TraceData2Csv()
        {
            Separator = ",";
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Setting the list also builds a fresh formatter over it; WriteBackend copies the address
        /// and data display options into that formatter before each export.
        /// </summary>
        public override DorlenexTraceValueList DorlenexTraceValueList
        {
            get
            {
                return base.DorlenexTraceValueList;
            }
            set
            {
                base.DorlenexTraceValueList = value;

                m_dorlenex_formatter = new DorlenexTraceFormatter(value, 100);
            }
        }

        /// <summary>
        /// The separator to be used also for undefined fields.
        /// </summary>
        public string Separator { get; set; }

        #endregion
        
        #region Internal methods

        /// <summary>
        /// Builds the header row and sets m_sep_count to the number of columns it contains. The
        /// column order here must match the order in which the Write* methods emit fields, and each
        /// added title needs a matching m_sep_count increment, or rows would end with stray or
        /// missing separators. Example: message number, address and message time enabled in
        /// register mode, without flags or data, give "No,Sub.Msg,Address,\"Message Time\"" and an
        /// m_sep_count of 4.
        /// </summary>
        private string CreateHeader()
        {
            StringBuilder cvs_header = new StringBuilder();

            m_sep_count = 0;

            // Each fragment has a {0} placeholder after every title, which AppendFormat fills with
            // Separator, so a fragment's column count equals its number of placeholders: 2, 4, 3
            // and 4.
            string[] app_format_en = { "No{0}Sub.Msg{0}",
                                       "Status{0}Direction{0}Start/Stop{0}Speed{0}",
                                       "Status{0}PEC{0}Direction{0}",
                                       "Status{0}PEC{0}Range{0}Direction{0}" };

            string[] app_format_de = { "Nr{0}Sub-Nachr.{0}",
                                       "Status{0}Richtung{0}Start/Stop{0}Geschwindigkeit{0}",
                                       "Status{0}PEC{0}Richtung{0}",
                                       "Status{0}PEC{0}Spanne{0}Richtung{0}" };

            // Receives a copy of the language-specific fragments chosen below; app_text works the
            // same way for the single column titles.
            string[] app_format = new string[app_format_de.Length];

            // Passend auswählen

            string[] app_text_en = { "Address",
                                     "\"Message Time\"",
                                     "\"Absolute Time\"",
                                     "\"Idle Time\"",
                                     "Length",
                                     "Data",
                                     "Register",
                                     "Value",
                                     "Registers" };

            // Titles containing spaces are kept in double quotes, as CreateTimes does for time
            // values with spaces. This list must keep the same order as the English one, because
            // both are indexed by APP_TEXT.
            string[] app_text_de = { "Adresse",
                                     "\"Nachrichten-Dauer\"",
                                     "\"Absolut-Zeit\"",
                                     "\"Leerlauf-Zeit\"",
                                     "Länge",
                                     "Daten",
                                     "Register",
                                     "Wert",
                                     "Register" };

            string[] app_text = new string[app_text_de.Length];

            // Language.IsGerman decides which language set is copied into the working arrays;
            // everything below reads only app_format and app_text.
            if (Language.IsGerman)
            {
                Array.Copy(app_format_de, app_format, app_format_de.Length);
                Array.Copy(app_text_de, app_text, app_text_de.Length);
            }
            else
            {
                Array.Copy(app_format_en, app_format, app_format_en.Length);
                Array.Copy(app_text_en, app_text, app_text_en.Length);
            }

            // The message-number fragment adds two columns, the entry index and the sub-message
            // index, which every row writes first.
            if (OutputMessageNumber)
            {
                cvs_header.AppendFormat(app_format[(int)APP_FORMAT.ALWAYS], Separator);

                m_sep_count += 2;
            }

            // The flag columns depend on the tracer mode. Raw mode has four (status, direction,
            // start/stop, speed), register mode three (status, PEC, direction) and value mode four
            // (status, PEC, range, direction); any other mode adds none.
            if (OutputFlags)
            {
                if (TracerMode == DataMode.RAW)
                {
                    cvs_header.AppendFormat(app_format[(int)APP_FORMAT.RAW], Separator);

                    m_sep_count += 4;
                }
                else if (TracerMode == DataMode.REGISTER)
                {
                    cvs_header.AppendFormat(app_format[(int)APP_FORMAT.REGISTER], Separator);

                    m_sep_count += 3;
                }
                else if (TracerMode == DataMode.VALUE)
                {
                    cvs_header.AppendFormat(app_format[(int)APP_FORMAT.VALUE], Separator);

                    m_sep_count += 4;
                }
            }

            if (OutputAddress)
            {
                cvs_header.Append(app_text[(int)APP_TEXT.ADDRESS]);
                cvs_header.Append(Separator);

                m_sep_count++;
            }

            if (OutputMessageTime)
            {
                cvs_header.Append(app_text[(int)APP_TEXT.MSG_TIME]);
                cvs_header.Append(Separator);

                m_sep_count++;
            }

            if (OutputAbsoluteTime)
            {
                cvs_header.Append(app_text[(int)APP_TEXT.ABS_TIME]);
                cvs_header.Append(Separator);

                m_sep_count++;
            }

            if (OutputIdleTime)
            {
                cvs_header.Append(app_text[(int)APP_TEXT.IDLE_TIME]);
                cvs_header.Append(Separator);

                m_sep_count++;
            }

            // The data columns also depend on the mode. Raw mode may add length and data, register
            // mode adds register and data together, and value mode adds value and data plus an
            // optional registers column. OutputLength and OutputUsedRegister only add a header
            // column in the mode where they are tested here.
            if (TracerMode == DataMode.RAW)
            {
                if (OutputLength)
                {
                    cvs_header.Append(app_text[(int)APP_TEXT.LENGTH]);
                    cvs_header.Append(Separator);

                    m_sep_count++;
                }

                if (OutputData)
                {
                    cvs_header.Append(app_text[(int)APP_TEXT.DATA]);
                    cvs_header.Append(Separator);

                    m_sep_count++;
                }
            }
            else if (TracerMode == DataMode.REGISTER)
            {
                if (OutputData)
                {
                    cvs_header.Append(app_text[(int)APP_TEXT.REGISTER]);
                    cvs_header.Append(Separator);
                    cvs_header.Append(app_text[(int)APP_TEXT.DATA]);
                    cvs_header.Append(Separator);

                    m_sep_count += 2;
                }
            }
            else if (TracerMode == DataMode.VALUE)
            {
                if (OutputData)
                {
                    cvs_header.Append(app_text[(int)APP_TEXT.VALUE]);
                    cvs_header.Append(Separator);
                    cvs_header.Append(app_text[(int)APP_TEXT.DATA]);
                    cvs_header.Append(Separator);

                    m_sep_count += 2;
                }

                if (OutputUsedRegister)
                {
                    cvs_header.Append(app_text[(int)APP_TEXT.REGISTERS]);
                    cvs_header.Append(Separator);

                    m_sep_count++;
                }
            }

            // Every title was appended with a trailing separator, and removing the last character
            // drops the one after the final title when Separator is a single character. If no
            // column is enabled, the header stays empty.
            if (cvs_header.Length > 0)
            {
                cvs_header = cvs_header.Remove(cvs_header.Length - 1, 1);
            }

            return cvs_header.ToString();
        }

        /// <summary>
        /// Returns Separator for the first m_sep_count minus one calls of a row and an empty string
        /// after that, so the last column ends the row without a separator. With m_sep_count 3, the
        /// calls return ",", "," and "", and any further calls in the same row also return "".
        /// Because of this limit, padding calls beyond the header's column count add nothing to the
        /// row.
        /// </summary>
        private string CreateSep()
        {
            m_current_sep_count++;

            if (m_current_sep_count < m_sep_count)
            {
                return Separator;
            }

            return "";
        }

        /// <summary>
        /// Builds the four raw flag columns for one sub-message, without the separator after the
        /// last one, which the caller appends. For a RawSubMessage the fields are status,
        /// direction, start/stop and speed; for any other subtype only the status is filled,
        /// followed by separator calls.
        /// </summary>
        private string CreateRawFlags(DorlenexTraceFormatter.RawSubMessageBase msg)
        {
            string result = "";

            result = msg.status + CreateSep();

            DorlenexTraceFormatter.RawSubMessage sub = msg as DorlenexTraceFormatter.RawSubMessage;

            if (sub != null)
            {
                result += sub.direction + CreateSep() +
                          sub.start_stop + CreateSep() +
                          sub.speed;
            }
            else
            {
                return result += CreateSep() +
                                 CreateSep() +
                                 CreateSep();
            }

            return result;
        }

        /// <summary>
        /// Builds the three register-mode flag columns (status, PEC, direction), without the
        /// trailing separator the caller adds. For other subtypes only the status is filled, and
        /// the extra separator call plus the caller's separator leave PEC and direction empty.
        /// </summary>
        private string CreateRegisterFlags(DorlenexTraceFormatter.RegisterMessageBase msg)
        {
            string result = "";

            result = msg.status + CreateSep();

            DorlenexTraceFormatter.RegisterMessage reg = msg as DorlenexTraceFormatter.RegisterMessage;

            if (reg != null)
            {
                result += reg.pec_status + CreateSep();
                result += reg.direction;
            }
            else
            {
                return result += CreateSep();
            }

            return result;
        }

        /// <summary>
        /// Builds the four value-mode flag columns (status, PEC, range, direction), without the
        /// trailing separator. For other subtypes only the status is filled, and the two extra
        /// separator calls plus the caller's separator keep four columns with the rest empty.
        /// </summary>
        private string CreateValueFlags(DorlenexTraceFormatter.ValueMessageBase msg)
        {
            string result = "";

            result = msg.status + CreateSep();

            DorlenexTraceFormatter.ValueMessage val = msg as DorlenexTraceFormatter.ValueMessage;

            if (val != null)
            {
                result += val.pec_status + CreateSep() +
                          val.out_of_range + CreateSep() +
                          val.direction;
            }
            else
            {
                return result += CreateSep() +
                                 CreateSep();
            }

            return result;
        }

        /// <summary>
        /// Builds the flag columns for plug-in output, where only the status is filled. In register
        /// mode it pads to the three register flag columns and in other modes to four, matching the
        /// counts CreateHeader used. A null message yields only separator calls.
        /// </summary>
        private string CreatePlugInsFlags(DorlenexTraceFormatter.PlugInMessageBase msg)
        {
            if (msg != null)
            {
                if (TracerMode == DataMode.REGISTER)
                {
                    return msg.status + CreateSep() +
                           CreateSep();
                }
                return msg.status + CreateSep() +
                       CreateSep() +
                       CreateSep();
            }

            return CreateSep() +
                   CreateSep() +
                   CreateSep();
        }

        /// <summary>
        /// Builds the enabled time columns for one entry, each followed by a separator call. Values
        /// are trimmed, and any that still contain a space are wrapped in double quotes so the
        /// space stays inside one field. The times depend only on the entry index, so every
        /// sub-message row of one entry repeats the same values.
        /// </summary>
        private string CreateTimes(int index)
        {
            string temp;

            string csv = "";

            if (OutputMessageTime)
            {
                temp = m_dorlenex_formatter.GetMsgTime(index);

                temp = temp.Trim();

                if (temp.IndexOf(" ") != -1)
                {
                    csv += String.Format("\"{0}\"", temp) + CreateSep();
                }
                else
                {
                    csv += temp + CreateSep();
                }
            }

            if (OutputAbsoluteTime)
            {
                // AbsoluteTimeCompleteFormat chooses the formatter's complete absolute-time form;
                // both calls receive AbsoluteTimeOffset.
                if (!AbsoluteTimeCompleteFormat)
                {
                    temp = m_dorlenex_formatter.GetAbsTime(index, AbsoluteTimeOffset);
                }
                else
                {
                    temp = m_dorlenex_formatter.GetAbsTimeComplete(index, AbsoluteTimeOffset);
                }

                temp = temp.Trim();

                if (temp.IndexOf(" ") != -1)
                {
                    csv += String.Format("\"{0}\"", temp) + CreateSep();
                }
                else
                {
                    csv += temp + CreateSep();
                }
            }

            if (OutputIdleTime)
            {
                temp = m_dorlenex_formatter.GetToPrevMsgTime(index);

                temp = temp.Trim();

                if (temp.IndexOf(" ") != -1)
                {
                    csv += String.Format("\"{0}\"", temp) + CreateSep();
                }
                else
                {
                    csv += temp + CreateSep();
                }
            }

            return csv;
        }

        /// <summary>
        /// Writes one row per raw sub-message of the entry, in header column order: numbers, flags,
        /// address, times, length, data. The sub-message is cast both to RawSubMessage and to
        /// RawSubMessageError. A field is filled from whichever cast succeeds; otherwise it is left
        /// empty with a bare separator call, so the column count stays fixed.
        /// </summary>
        private void WriteRawMessage(DorlenexTraceFormatter.RawSubMessageBase[] msg, int index)
        {
            for (int sub_msg = 0; sub_msg < msg.Length; sub_msg++)
            {
                // Restarts the separator count so that CreateSep suppresses the separator after
                // this row's last column.
                m_current_sep_count = 0;

                DorlenexTraceFormatter.RawSubMessageBase submsg = msg[sub_msg];

                DorlenexTraceFormatter.RawSubMessage submsgsub = submsg as DorlenexTraceFormatter.RawSubMessage;
                DorlenexTraceFormatter.RawSubMessageError submsgerr = submsg as DorlenexTraceFormatter.RawSubMessageError;

                if (OutputMessageNumber)
                {
                    m_stream.Write(index.ToString() + CreateSep() + sub_msg.ToString() + CreateSep());
                }

                if (OutputFlags)
                {
                    // Flags are only formatted for a RawSubMessage; any other sub-message gets
                    // four empty flag columns.
                    if (submsgsub != null)
                    {
                        // Status-Flags
                        m_stream.Write(CreateRawFlags(submsg) + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep() +
                                       CreateSep() +
                                       CreateSep() +
                                       CreateSep());
                    }
                }

                if (OutputAddress)
                {
                    // The address field is quoted and holds the address, followed by a space and
                    // the alias when one is set.
                    if (submsgsub != null)
                    {
                        // Adresse
                        m_stream.Write("\"" + submsgsub.i2c_addr);

                        if (!string.IsNullOrEmpty(submsgsub.i2c_addr_alias))
                        {
                            m_stream.Write(" " + submsgsub.i2c_addr_alias);
                        }
                        m_stream.Write("\"" + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                // Zeit

                m_stream.Write(CreateTimes(index));

                if (OutputLength)
                {
                    if (submsgsub != null)
                    {
                        // Länge
                        m_stream.Write(submsgsub.data_length + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                // An error sub-message shows its quoted error description in the data column
                // instead of data.
                if (OutputData)
                {
                    if (submsgsub != null)
                    {
                        // Daten
                        m_stream.Write("\"" + submsgsub.data + "\"" + CreateSep());
                    }
                    else if (submsgerr != null)
                    {
                        // Daten
                        m_stream.Write("\"" + submsgerr.error_description + "\"" + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                // Ends the row; the separator after the last column was already suppressed by
                // CreateSep.
                m_stream.WriteLine("");
            }
        }

        /// <summary>
        /// Writes one row per register-mode sub-message, in the raw writer's column order but
        /// without a length column. It ends with two data columns: the register name with its
        /// register value in parentheses, then the value. For example, reg_name "CTRL" with
        /// reg_value "0x01" gives the field "CTRL (0x01)".
        /// </summary>
        private void WriteRegisterMessage(DorlenexTraceFormatter.RegisterMessageBase[] msg, int index)
        {
            for (int sub_msg = 0; sub_msg < msg.Length; sub_msg++)
            {
                m_current_sep_count = 0;

                DorlenexTraceFormatter.RegisterMessageBase submsg = msg[sub_msg];

                DorlenexTraceFormatter.RegisterMessage submsgreg = submsg as DorlenexTraceFormatter.RegisterMessage;
                DorlenexTraceFormatter.RegisterMessageError submsgerr = submsg as DorlenexTraceFormatter.RegisterMessageError;

                if (OutputMessageNumber)
                {
                    m_stream.Write(index.ToString() + CreateSep() + sub_msg.ToString() + CreateSep());
                }

                if (OutputFlags)
                {
                    // Unlike the raw writer, any non-null sub-message, including an error, gets
                    // its flags formatted; CreateRegisterFlags leaves PEC and direction empty for
                    // non-RegisterMessage types.
                    if (submsg != null)
                    {
                        // Status-Flags
                        m_stream.Write(CreateRegisterFlags(submsg) + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep() +
                                       CreateSep() +
                                       CreateSep());
                    }
                }

                if (OutputAddress)
                {
                    if (submsgreg != null)
                    {
                        // Adresse
                        m_stream.Write("\"" + submsgreg.i2c_addr);

                        if (!string.IsNullOrEmpty(submsgreg.i2c_addr_alias))
                        {
                            m_stream.Write(" " + submsgreg.i2c_addr_alias);
                        }
                        m_stream.Write("\"" + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                // Zeit

                m_stream.Write(CreateTimes(index));

                // Both data columns are guarded by OutputData because CreateHeader adds the
                // register and data titles together. An error fills the first column with its
                // description and leaves the second empty.
                if (OutputData)
                {
                    if (submsgreg != null)
                    {
                        // Register + Wert
                        m_stream.Write(String.Format("\"{0} ({1})\"", submsgreg.reg_name, submsgreg.reg_value) + CreateSep());
                    }
                    else if (submsgerr != null)
                    {
                        m_stream.Write(String.Format("\"{0}\"", submsgerr.error_description) + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                if (OutputData)
                {
                    if (submsgreg != null)
                    {
                        // Daten
                        m_stream.Write(String.Format("\"{0}\"", submsgreg.value) + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                m_stream.WriteLine("");
            }
        }

        /// <summary>
        /// Writes one row per value-mode sub-message, with the same leading columns as the other
        /// writers, then the value name, the value and, optionally, the list of used registers.
        /// Double quotes inside these strings are replaced by single quotes, so the surrounding
        /// quotes still enclose the whole field.
        /// </summary>
        private void WriteValueMessage(DorlenexTraceFormatter.ValueMessageBase[] msg, int index)
        {
            DorlenexTraceFormatter.ValueMessageBase submsg;
            DorlenexTraceFormatter.ValueMessage submsgval;
            DorlenexTraceFormatter.ValueMessageError submsgerr;
            String submsgstr = "";

            for (int sub_msg = 0; sub_msg < msg.Length; sub_msg++)
            {
                m_current_sep_count = 0;

                submsg = msg[sub_msg];

                submsgval = submsg as DorlenexTraceFormatter.ValueMessage;
                submsgerr = submsg as DorlenexTraceFormatter.ValueMessageError;

                if (OutputMessageNumber)
                {
                    m_stream.Write(index.ToString() + CreateSep() + sub_msg.ToString() + CreateSep());
                }

                if (OutputFlags)
                {
                    if (submsg != null)
                    {
                        // Status-Flags
                        m_stream.Write(CreateValueFlags(submsg) + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep() +
                                       CreateSep() +
                                       CreateSep());
                    }
                }

                if (OutputAddress)
                {
                    if (submsgval != null)
                    {
                        // Adresse
                        m_stream.Write("\"" + submsgval.i2c_addr);

                        if (!String.IsNullOrEmpty(submsgval.i2c_addr_alias))
                        {
                            m_stream.Write(" " + submsgval.i2c_addr_alias);
                        }
                        m_stream.Write("\"" + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                // Zeit

                m_stream.Write(CreateTimes(index));

                if (OutputData)
                {
                    if (submsgval != null)
                    {
                        // Register
                        submsgstr = submsgval.name;
                        submsgstr = submsgstr.Replace("\"", "'");
                        m_stream.Write(String.Format("\"{0}\"", submsgstr) + CreateSep());
                        // Wert
                        submsgstr = submsgval.value;
                        submsgstr = submsgstr.Replace("\"", "'");
                        m_stream.Write(String.Format("\"{0}\"", submsgstr) + CreateSep());
                    }
                    else if (submsgerr != null)
                    {
                        // An error fills only the first data column; the two separator calls close
                        // it and leave the second column empty.
                        m_stream.Write(String.Format("\"{0}\"", submsgerr.error_description) + CreateSep() + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep() +
                                       CreateSep());
                    }
                }

                if (OutputUsedRegister)
                {
                    if (submsgval != null)
                    {
                        submsgstr = "";

                        // Joins the register entries with ", " into one quoted field. For
                        // registers A and B the field reads "A, B", and an empty list gives an
                        // empty pair of quotes.
                        for (int i = 0; i < submsgval.registers.Count; i++)
                        {
                            submsgstr += submsgval.registers[i];

                            if (i < submsgval.registers.Count - 1)
                            {
                                submsgstr += ", ";
                            }
                        }

                        submsgstr = submsgstr.Replace("\"", "'");

                        m_stream.Write(String.Format("\"{0}\"", submsgstr) + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                m_stream.WriteLine("");
            }
        }

        /// <summary>
        /// Writes one row per plug-in sub-message, used in register and value mode when the plug-in
        /// path is chosen by WriteMessage. The plug-in value goes into the first data column and
        /// the second stays empty, so the row keeps the header's two data columns.
        /// </summary>
        private void WritePlugInMessage(DorlenexTraceFormatter.PlugInMessageBase[] msg, int index)
        {
            DorlenexTraceFormatter.PlugInMessageBase submsg;
            DorlenexTraceFormatter.PlugInMessage submsgplug;
            DorlenexTraceFormatter.PlugInMessageError submsgerr;
            String submsgstr = "";

            for (int sub_msg = 0; sub_msg < msg.Length; sub_msg++)
            {
                m_current_sep_count = 0;

                submsg = msg[sub_msg];

                submsgplug = submsg as DorlenexTraceFormatter.PlugInMessage;
                submsgerr = submsg as DorlenexTraceFormatter.PlugInMessageError;

                if (OutputMessageNumber)
                {
                    m_stream.Write(index.ToString() + CreateSep() + sub_msg.ToString() + CreateSep());
                }

                if (OutputFlags)
                {
                    if (submsg != null)
                    {
                        // Status-Flags
                        m_stream.Write(CreatePlugInsFlags(submsg) + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep() +
                                       CreateSep() +
                                       CreateSep());
                    }
                }

                if (OutputAddress)
                {
                    if (submsgplug != null)
                    {
                        // Adresse
                        m_stream.Write("\"" + submsgplug.i2c_addr);

                        if (!String.IsNullOrEmpty(submsgplug.i2c_addr_alias))
                        {
                            m_stream.Write(" " + submsgplug.i2c_addr_alias);
                        }
                        m_stream.Write("\"" + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep());
                    }
                }

                // Zeit

                m_stream.Write(CreateTimes(index));

                if (OutputData)
                {
                    if (submsgplug != null)
                    {
                        // String
                        submsgstr = submsgplug.value;
                        submsgstr = submsgstr.Replace("\"", "'");
                        m_stream.Write(String.Format("\"{0}\"", submsgstr) + CreateSep());
                        // Leere Spalte
                        m_stream.Write(CreateSep());
                    }
                    else if (submsgerr != null)
                    {
                        m_stream.Write(String.Format("\"{0}\"", submsgerr.error_description) + CreateSep() + CreateSep());
                    }
                    else
                    {
                        m_stream.Write(CreateSep() +
                                       CreateSep());
                    }
                }

                // Only value mode has a registers column, so it is left empty here. In register
                // mode the header has no such column, and CreateSep returns an empty string for
                // this extra call.
                if (OutputUsedRegister)
                {
                    m_stream.Write(CreateSep());
                }

                m_stream.WriteLine("");
            }
        }

        /// <summary>
        /// Chooses the writer for an entry by tracer mode, and raw mode always uses the raw writer.
        /// In the other modes the plug-in messages are fetched first. Only when the first one is a
        /// PlugInMessageError whose description is exactly "Unknown IC" does the entry fall back to
        /// register decoding (register mode) or value decoding (any other mode); otherwise the
        /// plug-in output is written. Because the first element is indexed directly, an empty
        /// GetPlugInMsg result would throw IndexOutOfRangeException.
        /// </summary>
        private void WriteMessage(int index)
        {
            DorlenexTraceFormatter.RawSubMessageBase[] msg_raw;
            DorlenexTraceFormatter.RegisterMessageBase[] msg_reg;
            DorlenexTraceFormatter.ValueMessageBase[] msg_value;
            DorlenexTraceFormatter.PlugInMessageBase[] msg_plug;
            DorlenexTraceFormatter.PlugInMessageError plug_error;

            if (TracerMode == DataMode.RAW)
            {
                msg_raw = m_dorlenex_formatter.GetRawMsg(index).ToArray();

                WriteRawMessage(msg_raw, index);
            }
            else if (TracerMode == DataMode.REGISTER)
            {
                msg_plug = m_dorlenex_formatter.GetPlugInMsg(index).ToArray();
                plug_error = msg_plug[0] as DorlenexTraceFormatter.PlugInMessageError;

                if ((plug_error != null) && plug_error.error_description == "Unknown IC")
                {
                    msg_reg = m_dorlenex_formatter.GetRegisterMsg(index).ToArray();

                    WriteRegisterMessage(msg_reg, index);
                }
                else
                {
                    WritePlugInMessage(msg_plug, index);
                }
            }
            else
            {
                msg_plug = m_dorlenex_formatter.GetPlugInMsg(index).ToArray();
                plug_error = msg_plug[0] as DorlenexTraceFormatter.PlugInMessageError;

                if ((plug_error != null) && plug_error.error_description == "Unknown IC")
                {
                    msg_value = m_dorlenex_formatter.GetValueMsg(index).ToArray();

                    WriteValueMessage(msg_value, index);
                }
                else
                {
                    WritePlugInMessage(msg_plug, index);
                }
            }
        }

        #endregion

        #region TraceDataExportBase

        /// <summary>
        /// Exports the whole range. It checks that the list is set, copies the address and data
        /// display options into the formatter and writes the header, which sets the column count
        /// used by every row. It then writes the entries from VirtualStartIndex through
        /// VirtualStopIndexSaturated inclusive.
        /// </summary>
        protected override void WriteBackend(StreamWriter stream)
        {
            // Set when OnStatusChanged returns false, so a single flag ends both the inner and the
            // outer loop.
            bool break_outer = false;

            // The export needs the list, and the formatter used below is created when the list is
            // set.
            if (DorlenexTraceValueList == null)
            {
                throw new Exception("The DorlenexTraceValueList property has not been set.");
            }


            m_dorlenex_formatter.I2cAddressesAs8Bit = I2cAddressesAs8Bit;
            m_dorlenex_formatter.I2cAddressesAsHex = I2cAddressesAsHex;
            m_dorlenex_formatter.DataAsHex = DataAsHex;

            m_stream = stream;

            m_stream.WriteLine(CreateHeader());

            // Entries are processed in blocks of 1000, and the formatter mutex is held for a whole
            // block rather than for each entry. Example: with start 0 and saturated stop 2499,
            // blocks start at 0, 1000 and 2000, and the inner loop of the last block stops after
            // index 2499.
            for (int i = VirtualStartIndex; i <= VirtualStopIndexSaturated; i = i + 1000)
            {
                m_dorlenex_formatter.MutexEnter();

                try
                {
                    // Runs at the start of each block while the mutex is held.
                    CheckForUnmodifiedData();

                    // The inner offset runs from 0 to 999; the stop check below exits early in a
                    // final partial block.
                    for (int j = 0; j < 1000; j++)
                    {
                        if ((i + j) > VirtualStopIndexSaturated)
                        {
                            break;
                        }

                        WriteMessage(i + j);

                        // Reports progress after each entry; a false return stops the export after
                        // the entry just written.
                        break_outer = !OnStatusChanged(i + j);

                        if (break_outer)
                        {
                            break;
                        }
                    }

                    if (break_outer)
                    {
                        break;
                    }
                }
                finally
                {
                    // Released in finally so the mutex is freed even when writing throws or the
                    // export is cancelled.
                    m_dorlenex_formatter.MutexExit();
                }
            }

            // Runs once more after the last block, in addition to the check before each block.
            CheckForUnmodifiedData();
        }

        #endregion
    }
}

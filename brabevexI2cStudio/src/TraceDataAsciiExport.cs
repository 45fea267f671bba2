/*
 * Renders parsed I2C trace messages as a fixed-width ASCII table and writes it to a plain file, a
 * zip archive of chunked text entries, a gzip file or the clipboard. Property setters store the
 * display options and recompute the per-column widths in m_column_width. The header, separator,
 * row and data-wrapping helpers all read those widths, which keeps every line of the table
 * aligned. Each public export method first sets the internal start and stop indices and then calls
 * Export. Export locks the message list, writes a header, one row per data or error message, and a
 * footer, and raises StatusEvent with percentage progress.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TraceDataAsciiExport
    {
        /// <summary>
        /// Receives progress as an integer percent of the range being written. 0 is sent before the
        /// first row of the first chunk.
        /// </summary>
        public delegate void StatusEventHandler(int percent);
        public event StatusEventHandler StatusEvent;

        // constant combinations
        private static char[] m_time_sep = { ':', '.' };

        // members for constructor
        private ParsedTracerMessageList m_parsed_msgs;
        private HardwareInfo m_hwinfo;

        // configurable members
        ulong m_abs_time_offset;
        /// <summary>
        /// Total table width in characters; the data column gets whatever space the enabled columns
        /// leave.
        /// </summary>
        int m_line_width;
        bool m_output_message_number;
        bool m_output_flags;
        bool m_output_address;
        bool m_output_length;
        bool m_output_absolute_time;
        bool m_output_idle_time;
        bool m_output_message_time;

        // calculated members
        int[] m_column_width;

        // specifications for export
        int m_start_index;
        int m_stop_index;
        /// <summary>
        /// Range written by the next Export call. The public methods set these, so a zip export can
        /// step through chunks while m_start_index and m_stop_index stay unchanged.
        /// </summary>
        int m_start_index_internal;
        int m_stop_index_internal;
        /// <summary>
        /// Number of messages per zip entry in ExportToZipFile.
        /// </summary>
        int m_msgs_per_file;

        #region Properties

        /// <summary>
        /// Subtracted from each message's start timestamp in the absolute-time column, so times can
        /// be shown relative to a chosen origin.
        /// </summary>
        public ulong AbsTimeOffset
        {
            get { return m_abs_time_offset; }
            set { m_abs_time_offset = value; }
        }

        public int LineWidth
        {
            get
            {
                return m_line_width;
            }
            set
            {
                // Clamped to at least 59 characters. Widths are recomputed at once, so the data
                // column follows the new line width.
                m_line_width = Math.Max(value, 59);
                m_column_width = CalculateColumnWidth();
            }
        }

        public bool OutputMessageNumber
        {
            get { return m_output_message_number; }
            // Every output toggle recomputes the widths, because showing or hiding a column
            // changes the space left for data.
            set { m_output_message_number = value; m_column_width = CalculateColumnWidth(); }
        }

        public bool OutputFlags
        {
            get { return m_output_flags; }
            set { m_output_flags = value; m_column_width = CalculateColumnWidth(); }
        }

        public bool OutputAddress
        {
            get { return m_output_address; }
            set { m_output_address = value; m_column_width = CalculateColumnWidth(); }
        }

        public bool OutputLength
        {
            get { return m_output_length; }
            set { m_output_length = value; m_column_width = CalculateColumnWidth(); }
        }

        public bool OutputAbsoluteTime
        {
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

        public int StartIndex
        {
            get { return m_start_index; }
            // Negative values are raised to 0. There is no upper check here; Export clamps the end
            // of the range to the list count.
            set { m_start_index = Math.Max(value, 0); }
        }

        public int StopIndex
        {
            get { return m_stop_index; }
            // int.MaxValue, the default, means through the last message.
            set { m_stop_index = Math.Max(value, 0); }
        }

        #endregion

        /// <summary>
        /// The defaults show number, flags, address and length on an 80-character line, with all
        /// time columns off. Widths are computed last because CalculateColumnWidth reads these
        /// toggles and the message count.
        /// </summary>
        public TraceDataAsciiExport(ParsedTracerMessageList parsed_msgs, HardwareInfo hwinfo)
        {
            // initialize members
            m_parsed_msgs = parsed_msgs;
            m_hwinfo = hwinfo;

            // initialize configurable members
            m_abs_time_offset = 0;
            m_line_width = 80;
            m_output_message_number = true;
            m_output_flags = true;
            m_output_address = true;
            m_output_length = true;
            m_output_absolute_time = false;
            m_output_idle_time = false;
            m_output_message_time = false;

            // initialize specifications for export
            m_start_index = 0;
            m_stop_index = int.MaxValue;
            // For example, a 250000-message zip export becomes three entries.
            m_msgs_per_file = 100000;

            // initialize calculated members
            m_column_width = CalculateColumnWidth();
        }

        #region Private methods for single item export creation

        private string CreateSeperator()
        {
            // Each visible column gets its width plus 2 dashes, which matches the space before and
            // after cell text. The plus signs therefore line up with the row bars.
            string result = "+";
            for (int i = 0; i < m_column_width.Length; i++)
            {
                if (m_column_width[i] != 0)
                {
                    result += new string('-', m_column_width[i] + 2);
                    result += "+";
                }
            }
            return result;
        }

        private string CreateHeader()
        {
            // Column order and indices 0 to 7 must match CalculateColumnWidth and
            // Item2StreamWriter; the data column is always present.
            string result = "| ";

            if (m_output_message_number)
                result += "No".PadRight(m_column_width[0]) + " | ";
            if (m_output_flags)
                result += "Flags".PadRight(m_column_width[1]) + " | ";
            if (m_output_address)
                result += "Addr.".PadRight(m_column_width[2]) + " | ";
            if (m_output_length)
                result += "Length".PadRight(m_column_width[3]) + " | ";
            if (m_output_absolute_time)
                result += "Abs. Time".PadRight(m_column_width[4]) + " | ";
            if (m_output_idle_time)
                result += "Idle Time".PadRight(m_column_width[5]) + " | ";
            if (m_output_message_time)
                result += "Msg. Time".PadRight(m_column_width[6]) + " | ";
            result += "Data".PadRight(m_column_width[7]) + " | ";
            return result;
        }

        private string CreateFooter()
        {
            string result;
            int length_of_line = CreateSeperator().Length;
            // Right-aligns a fixed credit line to the separator length, so it ends at the table's
            // right edge.
            result = "Sample Devices Ltd (http://www.sample-devices.example)".PadLeft(length_of_line, ' ');
            return result;
        }

        /// <summary>
        /// Builds four fixed-width fields: address status (5 characters), direction (3), start/stop
        /// conditions (3) and bus speed (2). For example, an address-and-data message with no NACK,
        /// sent TX with start and stop at low speed, gives "OK   TX SP LS". CalculateColumnWidth
        /// sizes this column by measuring the result for an empty item.
        /// </summary>
        private string Flags2String(ParsedTraceData data)
        {
            string flags_string = "";

            switch(data.i2c_address_status)
            {
                case ParsedTraceData.I2cAddressStatus.ADDRESS_OMITTED:         flags_string = "     "; break;
                case ParsedTraceData.I2cAddressStatus.ADDRESS_UNAVAILABLE:     flags_string = "     "; break;
                case ParsedTraceData.I2cAddressStatus.ADDRESS_ONLY:            flags_string = "ADDR ";    break;
                case ParsedTraceData.I2cAddressStatus.ADDRESS_AND_REPEATED:    flags_string = "ADDR ";    break;
                case ParsedTraceData.I2cAddressStatus.ADDRESS_AND_DATA:
                    // Code for NACK position:
                    if(data.nack_pos.Count == 0)
                        flags_string = "OK   ";
                    else
                        flags_string = "NACK ";
                    break;
            }

            switch(data.data_direction)
            {
                case ParsedTraceData.DataDirection.TX:
                    flags_string += "TX ";
                    break;
                case ParsedTraceData.DataDirection.RX:
                    flags_string += "RX ";
                    break;
                default:
                    flags_string += "   ";
                    break;
            }

            // Both conditions give "SP", start alone "S  " and stop alone " P ", so the field
            // always stays three characters.
            if(data.start_cond == true  &&  data.stop_cond == true)
            {
                flags_string += "SP ";
            }
            else
            {
                if(data.start_cond == true)
                {
                    flags_string += "S  ";
                }
                else
                {
                    if(data.stop_cond == true)
                        flags_string += " P ";
                    else
                        flags_string += "   ";
                }
            }

            switch(data.speed)
            {
                case ParsedTraceData.BusSpeed.LOW_SPEED:
                    flags_string += "LS";
                    break;
                case ParsedTraceData.BusSpeed.HIGH_SPEED:
                    flags_string += "HS";
                    break;
                default:
                    flags_string += "  ";
                    break;
            }
            return flags_string;
        }

        private string Address2String(ParsedTraceData data)
        {
            string string_representation = "";

            // Omitted addresses return six blanks. That is the same width as the 7-bit form " 0x1A
            // " and the 10-bit form "0x2B4*".
            if(data.i2c_address_status == ParsedTraceData.I2cAddressStatus.ADDRESS_OMITTED)
                return "      ";

            if(!data.i2c_address.IsTenBitAddress)
            {
                string_representation = " 0x" + data.i2c_address.Address.ToString("X2") + " ";
            }
            else
            {
                string_representation = "0x";

                // Check for second address byte:
                if(data.i2c_address_status != ParsedTraceData.I2cAddressStatus.ADDRESS_AND_REPEATED)
                {
                    string_representation += data.i2c_address.Address.ToString("X3");
                }
                else
                {
                    // For a repeated 10-bit address only the first hex digit is printed and the
                    // other two become XX, so 0x2B4 shows as "0x2XX*".
                    string_representation += data.i2c_address.Address.ToString("X3")[0] + "XX";
                }
                
                // mark address as 10 bit address
                string_representation += "*";
            }

            return string_representation;
        }

        /// <summary>
        /// Prepends spaces so the first ':' or '.' lands at index 3, which aligns units across
        /// rows. For example, "1.250" has its separator at index 1, gains two spaces to become "
        /// 1.250", and is then right-padded to the width. Text whose separator is absent or beyond
        /// index 3 is only padded.
        /// </summary>
        private string Time2String(ulong timestamp, int width)
        {
            ParsedTimestamp timestamp_parsed = new ParsedTimestamp(timestamp, m_hwinfo.timestamp_timebase);
            string parsed_time_string = timestamp_parsed.ToString();
            int indexOfTimeSep = parsed_time_string.IndexOfAny(m_time_sep);
            if((indexOfTimeSep != -1) && (indexOfTimeSep <= 3))
            {
                parsed_time_string = new string(' ', 3 - indexOfTimeSep) + parsed_time_string;
            }

            return parsed_time_string.PadRight(width, ' ');
        }

        private string AbsTime2String(ParsedTraceDataBase data)
        {
            return Time2String(data.start_timestamp - m_abs_time_offset, m_column_width[4]);
        }

        private string IdleTime2String(int index)
        {
            // The first message has no predecessor, so its cell is blank. The index counts from
            // the start of the whole list, so the first row of a later zip chunk still shows the
            // gap to the message before it.
            if (index < 1)
            {
                return new string(' ', m_column_width[5]);
            }
            ParsedTraceDataBase lastData = m_parsed_msgs[index - 1];
            ParsedTraceDataBase currentData = m_parsed_msgs[index];
            // A timestamp of ulong.MaxValue is treated as unusable and gives a blank cell instead
            // of a computed gap.
            if ((currentData.start_timestamp == ulong.MaxValue) || (lastData.stop_timestamp == ulong.MaxValue))
            {
                return new string(' ', m_column_width[5]);
            }
            // Idle time is the gap from the previous message's stop to this message's start.
            return Time2String(currentData.start_timestamp - lastData.stop_timestamp, m_column_width[5]);
        }

        private string MsgTime2String(ParsedTraceDataBase data)
        {
            // Message time is the span from the message's own start to its stop.
            return Time2String(data.stop_timestamp - data.start_timestamp, m_column_width[6]);
        }

        /// <summary>
        /// Builds "| " followed by a blank cell for each visible column from start up to, but not
        /// including, the data column. It serves as the prefix of wrapped data lines and, from
        /// index 1, as the filler for error rows.
        /// </summary>
        private string CreateEmptyColumns(int start)
        {
            string result = "| ";
            for (int i = start; i < m_column_width.Length - 1; i++)
            {
                if (m_column_width[i] != 0)
                {
                    result += new string(' ', m_column_width[i]);
                    result += " | ";
                }
            }
            return result;
        }

        /// <summary>
        /// Wraps the payload into lines of at most m_column_width[7] characters, three per byte.
        /// The first line is padded to the data width. Later lines begin with the blank-column
        /// prefix, so bytes stay under the data column, and are padded to prefix plus data width.
        /// For example, with width 6 the bytes 10 20 30 give "10 20 ", then the prefix plus "30"
        /// padded.
        /// </summary>
        private ArrayList Data2String(ParsedTraceData data)
        {
            ArrayList result = new ArrayList();
            string all_bytes = "";
            int nack_pos_count = 0;
            int position_in_line = 0;
            // Full length of a continuation line: the blank prefix for all non-data columns plus
            // the data width.
            int indentation = CreateEmptyColumns(0).Length + m_column_width[7];

            for(int i = 0; i < data.data.Count; i++)
            {
                 // byte with NACK:
                if((nack_pos_count < data.nack_pos.Count) && (i == (int)data.nack_pos[nack_pos_count]))
                {
                    // A byte at a NACK position gets '!' instead of a space. nack_pos is walked
                    // once with a single cursor, so positions are marked only when listed in
                    // ascending order.
                    all_bytes += data.data[i].ToString("X2") + "!";
                    nack_pos_count++;
                }
                else
                {
                    all_bytes += data.data[i].ToString("X2") + " ";
                }
                position_in_line += 3;

                // The data width is a multiple of 3 and at least 6, so a line always fills exactly
                // at a byte boundary.
                if(position_in_line >= m_column_width[7])
                {
                    if(result.Count == 0)
                        result.Add(all_bytes.PadRight(m_column_width[7], ' '));
                    else
                        result.Add(all_bytes.PadRight(indentation, ' '));
                    all_bytes = CreateEmptyColumns(0);
                    position_in_line = 0;
                }
            }
            // An empty payload still yields one blank line, so the row is complete. A trailing
            // partial line is added only when it holds bytes.
            if(result.Count == 0)
                result.Add(all_bytes.PadRight(m_column_width[7], ' '));
            else if(position_in_line != 0)
                result.Add(all_bytes.PadRight(indentation, ' '));
            return result;
        }

        private ArrayList Data2String(ParsedTraceDataError data)
        {
            ArrayList result = new ArrayList();
            string output;

            switch(data.error_type)
            {
                case ParsedTraceDataError.ErrorType.I2C_PROTOCOL:
                    output = "I2C PROTOCOL ERROR";
                    break;
                default:
                    output = "ERROR";
                    break;
            }
            // Error rows print a single label in the data column.
            result.Add(output.PadRight(m_column_width[7], ' '));
            return result;
        }

        private string Length2String(ParsedTraceData data)
        {
            // Always at least six characters wide, and CalculateColumnWidth uses this to size the
            // length column.
            return data.data.Count.ToString().PadLeft(6, ' ');
        }

        /// <summary>
        /// Returns widths for the eight columns in header order, where 0 means hidden. Flags,
        /// address and length are sized from sample output, each time column is 10, and the number
        /// column fits the digits of the message count, with a minimum of 3.
        /// </summary>
        private int[] CalculateColumnWidth()
        {
            int[] result = new int[8];
            ParsedTraceData empty_item = new ParsedTraceData();

            // message number
            if(m_output_message_number)
                result[0] = Math.Max(m_parsed_msgs.Count.ToString().Length, 3);
            else
                result[0] = 0;

            // flags
            if(m_output_flags)
                result[1] = Flags2String(empty_item).Length;
            else
                result[1] = 0;

            // address
            if(m_output_address)
                result[2] = Address2String(empty_item).Length;
            else
                result[2] = 0;

            // length
            if(m_output_length)
                result[3] = Length2String(empty_item).Length;
            else
                result[3] = 0;

            // absolute time
            if(m_output_absolute_time)
                result[4] = 10;
            else
                result[4] = 0;

            // idle time
            if(m_output_idle_time)
                result[5] = 10;
            else
                result[5] = 0;

            // message time
            if(m_output_message_time)
                result[6] = 10;
            else
                result[6] = 0;

            // The data column starts with the line width minus the leading "| ". Each visible
            // column then takes its width plus 3 for its surrounding spaces and bar.
            result[7] = m_line_width - 2;
            int start_index=0;
            for (int i = start_index; i < 7; i++)
            {
                if (result[i] != 0)
                {
                    // the two available spaces from the columns + one seperator + one initial spaces
                    result[7] -= result[i] + 3;
                }
            }

            // the minimum length of the data 
            result[7] = Math.Max((result[7] / 3) * 3, 6);

            // The data width was rounded down to whole 3-character bytes, with a minimum of 6. For
            // example, at line width 80 with only a 4-digit number column and the length column
            // visible, 78 - 7 - 9 = 62 rounds to 60, which gives 20 bytes per line.
            return result;
        }

        #endregion

        #region Public methods for export

        /// <summary>
        /// Writes the whole configured range to one plain file. The internal indices must be set
        /// first because Export reads only those.
        /// </summary>
        public void ExportToFile(string filename)
        {
            m_start_index_internal = m_start_index;
            m_stop_index_internal = m_stop_index;

            FileStream file = new FileStream(filename, FileMode.Create);
            Export(file);
            file.Close();
        }

        /// <summary>
        /// Splits the range into entries of m_msgs_per_file messages inside filename.zip. Each
        /// entry is a complete table with its own header and footer, named with a four-digit
        /// counter such as _0000.txt.
        /// </summary>
        public void ExportToZipFile(string filename)
        {
            int counter;
            int stop_index;

            if (m_stop_index == int.MaxValue)
            {
                // An open-ended stop is resolved to the last index, so the loop has a finite
                // bound.
                stop_index = m_parsed_msgs.Count - 1;
            }
            else
            {
                stop_index = m_stop_index;
            }

            ZipOutputStream zip = new ZipOutputStream(new FileStream(filename + ".zip", FileMode.Create));
            counter = 0;
            m_start_index_internal = m_start_index;
            while(m_start_index_internal <= stop_index)
            {
                // Each chunk's end is computed from m_start_index and the counter and then clamped
                // to the stop. For example, start 0 and stop 249999 give 0–99999, 100000–199999
                // and 200000–249999.
                m_stop_index_internal = Math.Min((m_start_index + (m_msgs_per_file * (counter + 1))) - 1, stop_index);
                zip.PutNextEntry(new ZipEntry(filename + "_" + counter.ToString("D4") + ".txt"));
                Export(zip);
                zip.Flush();
                counter++;
                m_start_index_internal += m_msgs_per_file;
            }
            zip.Close();
        }

        public void ExportToGzipFile(string filename)
        {
            m_start_index_internal = m_start_index;
            m_stop_index_internal = m_stop_index;
            GZipOutputStream gzip = new GZipOutputStream(new FileStream(filename + ".gz", FileMode.Create));
            Export(gzip);
            gzip.Close();
        }

        public void ExportToClipboard()
        {
            m_start_index_internal = m_start_index;
            m_stop_index_internal = m_stop_index;
            // Export writes the table into memory, and the bytes are then decoded as ASCII text
            // for the clipboard.
            MemoryStream memory_stream = new MemoryStream();
            Export(memory_stream);
            // ToArray returns only the written data, not the unused rest of the internal buffer.
            byte[] memory_buffer = memory_stream.ToArray();
            memory_stream = null;
            string output = System.Text.Encoding.ASCII.GetString(memory_buffer);
            memory_buffer = null;
            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(output, true);
        }

        #endregion

        #region Private methods for creation of a single item printout

        /// <summary>
        /// Writes one data row: the visible cells in header order, then the data lines. Every data
        /// line except the last is ended by WriteLine, and the final WriteLine ends the row.
        /// Continuation lines carry the blank cells built by Data2String.
        /// </summary>
        private void Item2StreamWriter(ParsedTraceData msg, int pos, StreamWriter file)
        {
            file.Write("| ");
            if(m_output_message_number)
                file.Write(pos.ToString().PadLeft(m_column_width[0], ' ') + " | ");
            if(m_output_flags)
                file.Write(Flags2String(msg) + " | ");
            if(m_output_address)
                file.Write(Address2String(msg) + " | ");
            if(m_output_length)
                file.Write(Length2String(msg) + " | ");
            if(m_output_absolute_time)
                file.Write(AbsTime2String(msg) + " | ");
            // pos is the index in the whole list, which IdleTime2String needs to find the previous
            // message.
            if(m_output_idle_time)
                file.Write(IdleTime2String(pos) + " | ");
            if(m_output_message_time)
                file.Write(MsgTime2String(msg) + " | ");
            ArrayList data_string = Data2String(msg);
            for(int i = 0; i < data_string.Count; i++)
            {
                // test for last element:
                if(i == data_string.Count - 1)
                {
                    file.Write(data_string[i] + " |");
                }
                else
                {
                    file.WriteLine(data_string[i] + " |");
                }
            }
            file.WriteLine("");
        }

        private void Item2StreamWriter(ParsedTraceDataError msg, int pos, StreamWriter file)
        {
            file.Write("| ");
            if(m_output_message_number)
                file.Write(pos.ToString().PadLeft(m_column_width[0], ' ') + " ");
            // The number is followed by a single space because CreateEmptyColumns(1) begins with
            // "| ", which completes the cell. All columns up to the data column stay blank.
            file.Write(CreateEmptyColumns(1));
            ArrayList data_string = Data2String(msg);
            for(int i = 0; i < data_string.Count; i++)
            {
                // test for last element:
                if(i == data_string.Count - 1)
                {
                    file.Write(data_string[i] + " |");
                }
                else
                {
                    file.WriteLine(data_string[i] + " |");
                }
            }
            file.WriteLine("");
        }

        #endregion

        /// <summary>
        /// Holds the list's mutex around every read of Count and of items, and the finally releases
        /// it even when writing throws. The StreamWriter is flushed but not closed, so callers
        /// close the underlying stream themselves, and the zip loop can add further entries to the
        /// same stream.
        /// </summary>
        private void Export(Stream stream)
        {
            ParsedTraceData data_tmp;
            ParsedTraceDataError error_tmp;

            StreamWriter file = new StreamWriter(stream);
            m_parsed_msgs.MutexEnter();
            try
            {
                // write header
                file.WriteLine(CreateSeperator());
                file.WriteLine(CreateHeader());
                file.WriteLine(CreateSeperator());

                int start_pos = m_start_index_internal;
                int last_pos;
                // int.MaxValue means through the end. Otherwise the stop is inclusive, so last_pos
                // is set one past it and clamped to Count; last_pos is exclusive.
                if (m_stop_index_internal == int.MaxValue)
                {
                    last_pos = m_parsed_msgs.Count;
                }
                else
                {
                    last_pos = Math.Min(m_stop_index_internal + 1, m_parsed_msgs.Count);
                }

                // The 0% event is raised only for the first chunk, so a zip export reports its
                // start once.
                if (m_start_index_internal == m_start_index)
                {
                    OnStatusEvent(start_pos, last_pos, -1);
                }

                // write body
                for(int i = start_pos; i < last_pos; i++)
                {
                    // Any item that is not a ParsedTraceData is handled as a ParsedTraceDataError.
                    data_tmp = m_parsed_msgs[i] as ParsedTraceData;

                    if(data_tmp != null)
                    {
                        Item2StreamWriter(data_tmp, i, file);
                    }
                    else
                    {
                        error_tmp = m_parsed_msgs[i] as ParsedTraceDataError;
                        Item2StreamWriter(error_tmp, i, file);
                    }

                    OnStatusEvent(start_pos, last_pos, i);
                }

                // write footer
                file.WriteLine(CreateSeperator());
                file.WriteLine(CreateFooter());
            }
            finally
            {
                m_parsed_msgs.MutexExit();
            }
            file.Flush();
        }

        /// <summary>
        /// The percent is the share of rows that come before the current one. For example, range 0
        /// to 200 at index 50 gives 25, and the last row gives 99, not 100. In a zip export the
        /// bounds are the chunk's own, so the percent restarts for each chunk.
        /// </summary>
        private void OnStatusEvent(int start_index, int stop_index, int current_index)
        {
            if (StatusEvent == null)
            {
                return;
            }
            if (current_index == -1)
            {
                StatusEvent(0);
                return;
            }
            double diff = stop_index - start_index;
            double page = (double)(current_index - start_index) / diff;
            int rounded_page_percent = (int)(page*100);
            StatusEvent(rounded_page_percent);
        }
    }
}

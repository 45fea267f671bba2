using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The statistics of the trace for the statistic view: a parser thread reads the messages
    /// (StatisticViewerMessageList) into one StatisticViewerDataAddr line per address, and
    /// CheckCopyDataInMatrix copies the lines into the view's MatrixScreen (a head line, the
    /// address lines and a line "All"). Export writes the same table as HTML, ASCII or CSV.
    /// </summary>
    public class StatisticViewerData
    {
        /// <summary>
        /// Different export methods for statistic files.
        /// </summary>
        public enum EStatisticExportType
        {
            /// <summary> Display in Internet Browser. </summary>
            HTML = 0,
            /// <summary> Display in Ascii Table. </summary>
            ASCII,
            /// <summary> Comma seperated values. </summary>
            CSV
        }

        private readonly ParsedTracerMessageList m_msgs;
        private readonly HardwareInfo m_hardware_info;
        private readonly MatrixScreen m_matrix;
        private readonly StatisticViewerMessageList m_message_list;
        private readonly List<StatisticViewerDataAddr> m_address_lines;
        private readonly StatisticViewerDataAddr m_global_statistic;
        private readonly StatisticViewerConfigColumnList m_list_disp_columns;
        private readonly StatisticViewerConfigColumnList m_list_export_columns;
        private readonly StatisticViewerConfigColumnList m_list_clipboard_columns;
        private readonly object m_lock = new object();
        private readonly AutoResetEvent m_trigger = new AutoResetEvent(false);
        private Thread m_parser;
        private volatile bool m_stop_parser;
        // the last message while it has no stop condition, and since when
        private bool m_pending;
        private StatisticViewerMessageList.ECurrentMessageData m_pending_message;
        private DateTime m_pending_since;

        public StatisticViewerData(ParsedTracerMessageList msgs, HardwareInfo hardware_info, MatrixScreen matrix)
        {
            m_msgs = msgs;
            m_hardware_info = hardware_info;
            m_matrix = matrix;
            m_message_list = new StatisticViewerMessageList(msgs);
            m_address_lines = new List<StatisticViewerDataAddr>();
            m_global_statistic = new StatisticViewerDataAddr(-1, StatisticViewerDataAddr.ELineType.NO_ADDRESS, "All");

            CaptionColorMatrix = Color.White;
            UpdateDelay = 500;
            IncompleteMessageDelay = 1000;

            m_list_export_columns = new StatisticViewerConfigColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT);
            CreateColumnsList(m_list_export_columns);
            m_list_clipboard_columns = new StatisticViewerConfigColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT_CLIPBOARD);
            CreateColumnsList(m_list_clipboard_columns);
            m_list_disp_columns = new StatisticViewerConfigColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);
            CreateColumnsList(m_list_disp_columns);
            // default view: address, errors, messages and the first graph
            foreach (int column in new int[] { 0, 1, 2, 7 })
                m_list_disp_columns.GetColumn(column, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS).Visible = true;
            // default export: the text columns address, errors, messages and bytes
            foreach (int column in new int[] { 0, 1, 2, 3 })
            {
                m_list_export_columns.GetColumn(column, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS).Visible = true;
                m_list_clipboard_columns.GetColumn(column, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS).Visible = true;
            }
        }

        #region properties

        /// <summary> Background of the head line. </summary>
        public Color CaptionColorMatrix { get; set; }
        /// <summary> A message without stop condition is counted only once it is complete (or after IncompleteMessageDelay). </summary>
        public bool OnlyCompleteMessages { get; set; }
        /// <summary> Every new address gets its own line; else its messages count only for "All". </summary>
        public bool AutoAddData { get; set; }
        /// <summary> Milliseconds between two runs of the parser. </summary>
        public int UpdateDelay { get; set; }
        /// <summary> Milliseconds after which an incomplete last message is counted anyway. </summary>
        public int IncompleteMessageDelay { get; set; }
        /// <summary> The statistics changed since they were copied into the matrix. </summary>
        public bool HasNewData { get; set; }

        /// <summary> The parser has read every message of the list. </summary>
        public bool AllMessagesRead
        {
            get
            {
                lock (m_lock)
                    return m_message_list.LastMessage && !m_pending;
            }
        }

        #endregion

        #region parser

        public void StartParser()
        {
            if (m_parser != null)
                return;
            m_stop_parser = false;
            m_parser = new Thread(ParserLoop);
            m_parser.IsBackground = true;
            m_parser.Name = "Statistic parser";
            m_parser.Start();
        }

        public void StopParser()
        {
            if (m_parser == null)
                return;
            m_stop_parser = true;
            m_trigger.Set();
            m_parser.Join();
            m_parser = null;
        }

        /// <summary>
        /// New trace data (or a cleared list): the parser runs at once.
        /// </summary>
        public void TriggerTracer()
        {
            m_trigger.Set();
        }

        private void ParserLoop()
        {
            while (!m_stop_parser)
            {
                try
                {
                    ReadMessages();
                }
                catch (Exception ex)
                {
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
                }
                m_trigger.WaitOne(Math.Max(UpdateDelay, 10));
            }
        }

        /// <summary>
        /// Counts the messages added since the last run.
        /// </summary>
        public void ReadMessages()
        {
            lock (m_lock)
            {
                bool changed = false;
                bool deleted = false;
                m_msgs.MutexEnter();
                try
                {
                    m_message_list.CheckFirstEntryInList(ref deleted);
                    if (deleted || m_message_list.CheckMessageListDeleted())
                    {
                        m_address_lines.Clear();
                        m_pending = false;
                        changed = true;
                    }

                    while (m_message_list.GetNextMessage())
                    {
                        StatisticViewerMessageList.ECurrentMessageData message = m_message_list.GetCurrentMessageData();
                        // a new message ends the one before, complete or not
                        if (m_pending && !message.last_message_update)
                            CountMessage(m_pending_message);
                        m_pending = false;

                        if (OnlyCompleteMessages && !message.has_stop_cond)
                        {
                            m_pending = true;
                            m_pending_message = message;
                            m_pending_since = DateTime.Now;
                        }
                        else
                        {
                            CountMessage(message);
                        }
                        changed = true;
                    }
                }
                finally
                {
                    m_msgs.MutexExit();
                }

                if (m_pending && (DateTime.Now - m_pending_since).TotalMilliseconds >= IncompleteMessageDelay)
                {
                    CountMessage(m_pending_message);
                    m_pending = false;
                    changed = true;
                }

                if (changed)
                {
                    m_global_statistic.SetDataUpdate();
                    m_global_statistic.CheckUpdateMessageData(m_address_lines, false);
                    HasNewData = true;
                }
            }
        }

        private void CountMessage(StatisticViewerMessageList.ECurrentMessageData message)
        {
            foreach (StatisticViewerDataAddr line in m_address_lines)
            {
                if (line.AddMessageData(message, true))
                    return;
            }
            if (!AutoAddData)
                return;

            // new line, sorted by line type and address
            StatisticViewerDataAddr new_line = new StatisticViewerDataAddr(message, "");
            new_line.ValueRatio = m_hardware_info.timestamp_timebase;
            new_line.AddMessageData(message, false);
            int index = 0;
            while ((index < m_address_lines.Count) && !m_address_lines[index].CheckAddressHigher(new_line))
                index++;
            m_address_lines.Insert(index, new_line);
        }

        #endregion

        #region lines and columns

        /// <summary>
        /// Index of the last address line, -1 without any.
        /// </summary>
        public int GetMaxAddrLine()
        {
            lock (m_lock)
                return m_address_lines.Count - 1;
        }

        public StatisticViewerConfigColumnList GetColumnList(StatisticViewerConfigColumnList.EColumnListType list_type)
        {
            switch (list_type)
            {
                case StatisticViewerConfigColumnList.EColumnListType.EXPORT:
                    return m_list_export_columns;
                case StatisticViewerConfigColumnList.EColumnListType.EXPORT_CLIPBOARD:
                    return m_list_clipboard_columns;
                default:
                    return m_list_disp_columns;
            }
        }

        /// <summary>
        /// The columns the statistics offer: text columns first, then the graphs.
        /// </summary>
        private void CreateColumnsList(StatisticViewerConfigColumnList list_columns)
        {
            StatisticViewerConfigColumn.EColumnType[] length = {
                StatisticViewerConfigColumn.EColumnType.MIN_LENGTH, StatisticViewerConfigColumn.EColumnType.AVG_LENGTH,
                StatisticViewerConfigColumn.EColumnType.MAX_LENGTH };
            StatisticViewerConfigColumn.EColumnType[] time_message = {
                StatisticViewerConfigColumn.EColumnType.MIN_TIME_MESSAGE, StatisticViewerConfigColumn.EColumnType.AVG_TIME_MESSAGE,
                StatisticViewerConfigColumn.EColumnType.MAX_TIME_MESSAGE };
            StatisticViewerConfigColumn.EColumnType[] time_byte = {
                StatisticViewerConfigColumn.EColumnType.MIN_TIME_BYTE, StatisticViewerConfigColumn.EColumnType.AVG_TIME_BYTE,
                StatisticViewerConfigColumn.EColumnType.MAX_TIME_BYTE };
            StatisticViewerConfigColumn.EColumnType[] errors = {
                StatisticViewerConfigColumn.EColumnType.ERRORS, StatisticViewerConfigColumn.EColumnType.MESSAGES };

            list_columns.AddColumn(new StatisticViewerConfigColumn("", "", false, StatisticViewerConfigColumn.EColumnType.ADDRESS));
            list_columns.AddColumn(new StatisticViewerConfigColumn("", "", false, StatisticViewerConfigColumn.EColumnType.ERRORS));
            list_columns.AddColumn(new StatisticViewerConfigColumn("", "", false, StatisticViewerConfigColumn.EColumnType.MESSAGES));
            list_columns.AddColumn(new StatisticViewerConfigColumn("Bytes", "", false, StatisticViewerConfigColumn.EColumnType.BYTES));
            list_columns.AddColumn(CreateColumn("Length/Message", "", false, length, 0));
            list_columns.AddColumn(CreateColumn("Time/Message", "s", false, time_message, 0));
            list_columns.AddColumn(CreateColumn("Time/Byte", "s", false, time_byte, 0));
            list_columns.AddColumn(CreateColumn("Sub Messages/Errors", "", true, errors, 10));
            list_columns.AddColumn(CreateColumn("Bytes", "", true, new StatisticViewerConfigColumn.EColumnType[] { StatisticViewerConfigColumn.EColumnType.BYTES }, 10));
            list_columns.AddColumn(CreateColumn("Length/Message", "", true, length, 10));
            list_columns.AddColumn(CreateColumn("Time/Message", "s", true, time_message, 0));
            list_columns.AddColumn(CreateColumn("Time/Byte", "s", true, time_byte, 0));
            // The "No Graphic" entry has no values; its graph cell is hidden.
            list_columns.AddColumn(new StatisticViewerConfigColumn("No Graphic", "", true, StatisticViewerConfigColumn.EColumnType.NONE));
        }

        private static StatisticViewerConfigColumn CreateColumn(string caption, string unit, bool graph,
            StatisticViewerConfigColumn.EColumnType[] types, int min_graph_value)
        {
            StatisticViewerConfigColumn column = new StatisticViewerConfigColumn(caption, unit, graph, types[0]);
            column.ValueType = types;
            column.Unit = unit;
            if (min_graph_value > 0)
                column.MinGraphValue = min_graph_value;
            return column;
        }

        #endregion

        #region matrix

        /// <summary>
        /// Copies the statistics into the view's matrix if they changed. Returns true then.
        /// </summary>
        public bool CheckCopyDataInMatrix()
        {
            if (!HasNewData)
                return false;
            lock (m_lock)
            {
                HasNewData = false;
                m_list_disp_columns.CreateColumnList();
                UpdateMatrix(m_matrix, m_list_disp_columns);
            }
            return true;
        }

        /// <summary>
        /// Fills matrix with a head line, one line an address and the line "All".
        /// </summary>
        private void UpdateMatrix(MatrixScreen matrix, StatisticViewerConfigColumnList columns)
        {
            int lines = m_address_lines.Count + 2;
            while (matrix.GetMaxLine() + 1 > lines)
                matrix.DeleteLastLine();
            while (matrix.GetMaxLine() + 1 < lines)
                matrix.AddLine(new MatrixLine());

            CopyHeadLine(matrix.GetLine(0), columns);
            for (int i = 0; i < m_address_lines.Count; i++)
                CopyAddrLine(matrix, matrix.GetLine(i + 1), m_address_lines[i], false, columns);
            CopyAddrLine(matrix, matrix.GetLine(lines - 1), m_global_statistic, true, columns);
        }

        private void CopyHeadLine(MatrixLine line, StatisticViewerConfigColumnList columns)
        {
            int max_columns = columns.GetMaxCreatedColumnList(StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS);
            int index_cells = -1;
            string text_before = "";

            for (int column = 0; column <= max_columns; column++)
            {
                StatisticViewerConfigColumn current = columns.GetColumnCreatedList(column, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS);
                StatisticViewerConfigColumn next = columns.GetColumnCreatedList(column + 1, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS);
                StatisticViewerConfigColumn.EColumnType[] types = current.ValueType;
                // grouped values, and text and graph variants of a value, show the caption above
                bool caption = (types.Length > 1) || (current.Graph && (types[0] != StatisticViewerConfigColumn.EColumnType.NONE)) ||
                    (text_before == current.Caption) || ((next != null) && (next.Caption == current.Caption));
                text_before = current.Caption;

                MatrixCell cell = new MatrixCell(1, MatrixCell.ECellType.TEXT);
                cell.BackColor = CaptionColorMatrix;
                cell.DisplaySpace = true;
                cell.AlignX = MatrixCell.EAlignX.CENTER;
                cell.AlignY = MatrixCell.EAlignY.CENTER;
                cell.LineColor = Color.DarkGray;
                cell.Caption = caption ? current.Caption : "";
                for (int value = 0; value < types.Length; value++)
                {
                    if (types[value] == StatisticViewerConfigColumn.EColumnType.NONE)
                        continue;
                    cell.Text = current.GetName(value);
                    SetAddCellToLine(line, ++index_cells, cell);
                }
                if (current.Graph)
                {
                    MatrixCell scale = new MatrixCell(1, MatrixCell.ECellType.SCALE);
                    scale.BackColor = CaptionColorMatrix;
                    scale.LineColor = Color.DarkGray;
                    scale.Caption = cell.Caption;
                    scale.PostValueText = current.Unit;
                    scale.ValFormat = GetValueFormat(types[0]);
                    scale.ValueRatio = ValueRatio(types[0]);
                    scale.SetValue(0, (current.MinGraphValue > 0) ? current.MinGraphValue : 0);
                    scale.HideCell = (types[0] == StatisticViewerConfigColumn.EColumnType.NONE);
                    SetAddCellToLine(line, ++index_cells, scale);
                }
            }
            while (line.GetMaxCell() > index_cells)
                line.DeleteLastCell();
        }

        private void CopyAddrLine(MatrixScreen matrix, MatrixLine line, StatisticViewerDataAddr stat, bool global,
            StatisticViewerConfigColumnList columns)
        {
            int max_columns = columns.GetMaxCreatedColumnList(StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS);
            int index_cells = -1;

            for (int column = 0; column <= max_columns; column++)
            {
                StatisticViewerConfigColumn current = columns.GetColumnCreatedList(column, StatisticViewerConfigColumnList.EGraphTextColumn.ALL_COLUMNS);
                StatisticViewerConfigColumn.EColumnType[] types = current.ValueType;
                CellValue[] values = new CellValue[types.Length];

                for (int value = 0; value < types.Length; value++)
                {
                    StatisticViewerConfigColumn.EColumnType type = types[value];
                    values[value] = GetCellValue(stat, type);
                    if (type == StatisticViewerConfigColumn.EColumnType.NONE)
                        continue;

                    MatrixCell cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);
                    cell.AlignX = MatrixCell.EAlignX.RIGHT;
                    cell.LineColor = Color.FromArgb(208, 208, 208);
                    cell.PostValueText = current.Unit;
                    cell.Address8Bit = matrix.Address8Bit;
                    cell.AddressDecimal = matrix.AddressDecimal;
                    cell.ValFormat = GetValueFormat(type);
                    cell.ValueRatio = ValueRatio(type);
                    if (type == StatisticViewerConfigColumn.EColumnType.ADDRESS)
                        SetAddressCell(cell, stat, global);
                    cell.SetValue(0, values[value]);
                    // values the line has no figure for are not shown
                    if (!stat.CheckValueValid(type))
                    {
                        cell.SetValue(0, 0);
                        cell.HideCell = true;
                    }
                    // error and power lines show their kind and message count only
                    if ((stat.LineType == StatisticViewerDataAddr.ELineType.PROT_ERROR ||
                        stat.LineType == StatisticViewerDataAddr.ELineType.SMB_POWER_OFF ||
                        stat.LineType == StatisticViewerDataAddr.ELineType.SMB_POWER_ON) &&
                        (type != StatisticViewerConfigColumn.EColumnType.ADDRESS) &&
                        (type != StatisticViewerConfigColumn.EColumnType.MESSAGES))
                        cell.HideCell = true;
                    SetAddCellToLine(line, ++index_cells, cell);
                }

                if (current.Graph)
                {
                    MatrixCell graph = new MatrixCell(types.Length, MatrixCell.ECellType.GRAPH);
                    graph.LineColor = Color.FromArgb(208, 208, 208);
                    graph.ValFormat = GetValueFormat(types[0]);
                    graph.ValueRatio = ValueRatio(types[0]);
                    for (int value = 0; value < types.Length; value++)
                        graph.SetValue(value, values[value]);
                    graph.HideCell = global || (types[0] == StatisticViewerConfigColumn.EColumnType.NONE);
                    SetAddCellToLine(line, ++index_cells, graph);
                }
            }
            while (line.GetMaxCell() > index_cells)
                line.DeleteLastCell();
        }

        private static void SetAddressCell(MatrixCell cell, StatisticViewerDataAddr stat, bool global)
        {
            cell.AlignX = MatrixCell.EAlignX.LEFT;
            if (global)
            {
                cell.CellType = MatrixCell.ECellType.TEXT;
                cell.Text = stat.DeviceName;
                return;
            }
            switch (stat.LineType)
            {
                case StatisticViewerDataAddr.ELineType.PROT_ERROR:
                    cell.CellType = MatrixCell.ECellType.TEXT;
                    cell.Text = "Prot. Error";
                    break;
                case StatisticViewerDataAddr.ELineType.SMB_POWER_OFF:
                    cell.CellType = MatrixCell.ECellType.TEXT;
                    cell.Text = "SMB Pwr Off";
                    break;
                case StatisticViewerDataAddr.ELineType.SMB_POWER_ON:
                    cell.CellType = MatrixCell.ECellType.TEXT;
                    cell.Text = "SMB Pwr On";
                    break;
                case StatisticViewerDataAddr.ELineType.NO_ADDRESS:
                    cell.CellType = MatrixCell.ECellType.TEXT;
                    cell.Text = "N/A";
                    break;
                case StatisticViewerDataAddr.ELineType.ADDRESS_7_BIT:
                    cell.IconType = MatrixCell.EIconType.ADDR_7BIT;
                    cell.ValFormat = CellValue.EValueFormat.HEX_2;
                    break;
                case StatisticViewerDataAddr.ELineType.ADDRESS_10_BIT:
                    cell.IconType = MatrixCell.EIconType.ADDR_10BIT;
                    cell.ValFormat = CellValue.EValueFormat.HEX_3;
                    break;
                case StatisticViewerDataAddr.ELineType.ADDRESS_10_BIT_XX:
                    cell.IconType = MatrixCell.EIconType.ADDR_10BIT;
                    cell.ValFormat = CellValue.EValueFormat.HEX_3XX;
                    break;
            }
        }

        /// <summary>
        /// Puts src into the line at val_cell (a copy). Returns true if the cell is new or changed.
        /// </summary>
        private static bool SetAddCellToLine(MatrixLine matrix_line, int val_cell, MatrixCell src_cell)
        {
            MatrixCell act_cell = matrix_line.GetCell(val_cell);
            if (act_cell == null)
            {
                src_cell.Width = 100;
                matrix_line.AddCell(src_cell);
                return true;
            }
            if (!act_cell.Compare(src_cell, false))
            {
                act_cell.Copy(src_cell);
                return true;
            }
            return false;
        }

        private CellValue GetCellValue(StatisticViewerDataAddr stat, StatisticViewerConfigColumn.EColumnType type)
        {
            StatisticViewerDataAddr.SStatisticValue value = stat.GetStatisticValue(type);
            CellValue cell_value = new CellValue(value.val_int, value.val_ulong, value.val_float);
            cell_value.ValFormat = GetValueFormat(type);
            return cell_value;
        }

        /// <summary>
        /// Times are timestamps; they are shown in seconds (the timebase is the divisor).
        /// </summary>
        private ulong ValueRatio(StatisticViewerConfigColumn.EColumnType type)
        {
            return (GetValueFormat(type) == CellValue.EValueFormat.ULONG_TEXT) ? m_hardware_info.timestamp_timebase : 1;
        }

        private static CellValue.EValueFormat GetValueFormat(StatisticViewerConfigColumn.EColumnType column)
        {
            switch (column)
            {
                case StatisticViewerConfigColumn.EColumnType.ADDRESS:
                    return CellValue.EValueFormat.HEX;
                case StatisticViewerConfigColumn.EColumnType.AVG_LENGTH:
                    return CellValue.EValueFormat.FLOAT;
                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_MESSAGE:
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_MESSAGE:
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_MESSAGE:
                case StatisticViewerConfigColumn.EColumnType.MIN_TIME_BYTE:
                case StatisticViewerConfigColumn.EColumnType.MAX_TIME_BYTE:
                case StatisticViewerConfigColumn.EColumnType.AVG_TIME_BYTE:
                    return CellValue.EValueFormat.ULONG_TEXT;
                default:
                    return CellValue.EValueFormat.INT;
            }
        }

        #endregion

        #region export

        /// <summary>
        /// Writes the statistics with the columns of list_type as HTML page, ASCII table or CSV
        /// (UTF-8). The stream stays open.
        /// </summary>
        public void Export(Stream export_stream, EStatisticExportType export_type, string separator, string file_name,
            StatisticViewerConfigColumnList.EColumnListType list_type)
        {
            MatrixScreen matrix = new MatrixScreen();
            StatisticViewerConfigColumnList columns = GetColumnList(list_type);
            columns.CreateColumnList();
            matrix.Address8Bit = m_matrix.Address8Bit;
            matrix.AddressDecimal = m_matrix.AddressDecimal;
            lock (m_lock)
                UpdateMatrix(matrix, columns);

            StreamWriter stream = new StreamWriter(export_stream, Encoding.UTF8);
            string text = "";
            switch (export_type)
            {
                case EStatisticExportType.HTML:
                    stream.WriteLine("<html>");
                    stream.WriteLine("<head>");
                    stream.WriteLine("<title>" + System.Web.HttpUtility.HtmlEncode(((file_name.Length > 0) ? (file_name + " - ") : "") + "I2C Studio") + "</title>");
                    stream.WriteLine("<style type=\"text/css\">");
                    stream.WriteLine("  * { font-family:sans-serif; font-size:small; vertical-align:top; }");
                    stream.WriteLine("  table.main { border:2px solid black; border-collapse:collapse; width:100%; }");
                    stream.WriteLine("  th.main { border:1px solid black; padding:5px; }");
                    stream.WriteLine("  td.main { border:1px solid gray; text-align:right; white-space:nowrap; }");
                    stream.WriteLine("</style>");
                    stream.WriteLine("</head>");
                    stream.WriteLine("<body>");
                    matrix.GetText(MatrixCell.ETextFormat.HTML, "", null, ref text);
                    stream.WriteLine(text);
                    stream.WriteLine("<p>" + System.Web.HttpUtility.HtmlEncode(string.Format("{0} [0x{1:X4}], {2}",
                        HardwareInfo.GetBoardTypeAsString(m_hardware_info.BoardType), m_hardware_info.SerialNumber, DateTime.Now)) + "</p>");
                    stream.WriteLine("</body>");
                    stream.WriteLine("</html>");
                    break;
                case EStatisticExportType.ASCII:
                    matrix.GetText(MatrixCell.ETextFormat.ASCII_TABLE, "", null, ref text);
                    stream.Write(text);
                    break;
                case EStatisticExportType.CSV:
                    matrix.GetText(MatrixCell.ETextFormat.SEPARATOR, separator, null, ref text);
                    stream.Write(text);
                    break;
            }
            stream.Flush();
        }

        #endregion
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Encapsulate all Statistics of the I2C Trace File.
    /// </summary>
    public class Statistics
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

        /// <summary> Evaluated messages at once. </summary>
        public const int MAX_EVALUATED_MESSAGE = 999;
        /// <summary> Saved statistics. </summary>
        private ArrayList m_address_statistic      = null;
        /// <summary> Enable the display of other messages.</summary>
        private bool      m_enable_display_other   = true;
        /// <summary> Enable to add statistic data to the statistic.</summary>
        private bool      m_enable_add_data        = false;
        /// <summary> Enable the global statistic.</summary>
        private bool      m_enable_global_stat     = true;
        /// <summary> Enable the deleting of unfinished messages.</summary>
        private bool      m_unfinished_message     = false;
        /// <summary> The back color of the statistic matrix.</summary>
        private Color     m_back_color_matrix      = Color.White;
        /// <summary> Add data for other addresses.</summary>
        private AddrData m_other_addresses      = null;
        /// <summary> Statistic of all data. </summary>
        private AddrData m_global_statistic     = null;
        /// <summary> Handle of the trace message objects. </summary>
        private ParsedTracerMessageList m_msg_message          = null;
        /// <summary> Encapsulated trace messages. </summary>
        private StatMessage[] m_msg_evaluated     = null;
        /// <summary> Informations about the developed board. </summary>
        private HardwareInfo m_hardware_info      = null;
        /// <summary> Last evaluated Message Index.</summary>
        private int m_max_msg_evaluated    = -1;
        /// <summary> Length of an incomplete I2C message.</summary>
        private int m_length_incomplete_message = -1;
        /// <summary> Current position in the API message list. </summary>
        private int m_current_msg_position = 0;
        /// <summary> First Timestamp of evaluated messages.</summary>
        private ulong m_first_timestamp = 0;
        /// <summary> Current Timestamp of an evaluated messages.</summary>
        private ulong m_current_timestamp = 0;
        /// <summary> Current evaluated message. </summary>
        private StatMessage m_msg_current = null;
        /// <summary> List of columns to be displayed.</summary>
        private StatisticColumnList m_list_disp_columns = null;
        /// <summary> List of columns of the exportable file.</summary>
        private StatisticColumnList m_list_export_columns = null;
        /// <summary> last update of the statistics.</summary>
        private Matrix m_last_statistics_matrix = null;

        /// <summary> Current matrix data.</summary>
        private MatrixCell m_current_matrix_cell = null;

        /// <summary>  Last global statistics (before last incomplete message.</summary>
        private AddrData m_last_global_stat = null;
        /// <summary>  Last statistics of other addresses (before last incomplete message).</summary>
        private AddrData m_last_other_addresses = null;
        /// <summary>  Address line of the last global statistics(before last incomplete message.</summary>
        private AddrData m_last_stored_address_line = null;
        /// <summary> Memory of the last message.</summary>
        private StatMessage m_last_message = null;

        /// <summary>
        /// Enable the display of other messages. This feature must
        /// be disabled if trace files should be appended. Otherwise
        /// special messages cannot be assigned to the right address.
        /// By default this feature is enabled.
        /// </summary>
        public bool DisplayOther
        {
            get
            {
                return m_enable_display_other;
            }
            set
            {
                m_enable_display_other = value;
            }
        }

        /// <summary>
        /// Enable to add statistic data for every new address.
        /// By default it is disabled (=all statistic datas are 
        /// displayed).
        /// </summary>
        public bool AutoAddData
        {
            get
            {
                return m_enable_add_data;
            }
            set
            {
                m_enable_add_data = value;
            }
        }


        /// <summary>
        /// Enable the display of the global statistic.
        /// Is enabled by default.
        /// </summary>
        public bool EnableGlobalStat
        {
            get
            {
                return m_enable_global_stat;
            }
            set
            {
                m_enable_global_stat = value;
            }
        }

        /// <summary>
        /// Enables the deleting of unfinished messages.
        /// </summary>
        public bool EnableDeleteLastUnfinishedMessage
        {
            get
            {
                return m_unfinished_message;
            }
            set
            {
                m_unfinished_message = value;
            }
        }

        /// <summary>
        /// Background color of the statistic matrix.
        /// </summary>
        public Color BackColorMatrix
        {
            get
            {
                return m_back_color_matrix;
            }
            set
            {
                m_back_color_matrix = value;
            }
        }

        /// <summary>
        /// Constructor to create statistic class
        /// </summary>
        /// <param name="msgs">Handle of the message list of the API.</param>
        /// <param name="hardware_info">Informations about the developed board.</param>
        public Statistics(ParsedTracerMessageList msgs, HardwareInfo hardware_info)
        {
            // save the message handle
            m_msg_message = msgs;
            m_hardware_info = hardware_info;

            // create the object
            CreateInit();

        }

        /// <summary>
        /// Start the export of the different statistic type
        /// </summary>
        /// <param name="export_stream">Stream of the File to save.</param>
        /// <param name="export_type">Type of the file</param>
        /// <param name="seperator_char">Values seperator for an CSV-file</param>
        /// <param name="file_name">Display name of the file</param>
        public void Export(Stream export_stream, EStatisticExportType export_type, string seperator_char, string file_name)
        {
            // The writer is flushed but not closed; closing it would also close export_stream,
            // which belongs to the caller.
            StreamWriter stream = null;
            try
            {

                // create the output stream
                if ((stream = new StreamWriter(export_stream, Encoding.UTF8)) != null)
                {
                    // export the data
                    switch (export_type)
                    {
                        case EStatisticExportType.HTML:
                            ExportHtml(stream, file_name);
                            break;
                        case EStatisticExportType.ASCII:
                            ExportAscii(stream);
                            break;
                        case EStatisticExportType.CSV:
                            ExportCsv(stream, seperator_char);
                            break;
                    }
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Flush();
                }
            }
        }


        /// <summary>
        /// Get the visible list of displayed columns
        /// </summary>
        /// <param name="list_type">Choose one list</param>
        /// <returns>Handle of the list. Null on error.</returns>
        public StatisticColumnList GetColumnList(StatisticColumnList.EColumnListType list_type)
        {
            StatisticColumnList act_list = null;
            switch (list_type)
            {
                case StatisticColumnList.EColumnListType.VISIBLE:
                    act_list = m_list_disp_columns;
                    break;

                case StatisticColumnList.EColumnListType.EXPORT:
                    act_list = m_list_export_columns;
                    break;
            }
            return act_list;
        }

        /// <summary>
        /// Get the global statistic.
        /// </summary>
        /// <returns>Handle of the global statistic.</returns>
        public AddrData GetGlobalStat()
        {
            return m_global_statistic;
        }

        /// <summary>
        /// Get index of the highest line of the address index-list.
        /// </summary>
        /// <returns>Max index of the address index list.</returns>
        public int GetMaxAddrLine()
        {
            if (m_address_statistic == null)
                return 0;
            else
                return m_address_statistic.Count - 1;
        }

        /// <summary>
        /// Delete all address lines from the list.
        /// </summary>
        public void DeleteAddrLines()
        {
            if (m_address_statistic == null)
                return;
            else
                m_address_statistic.Clear();
        }

        /// <summary>
        /// Delete one address line from the list of addresses.
        /// </summary>
        /// <param name="line_index">Index of the line to be deleted.</param>
        /// <returns>Success of the operation.</returns>
        public bool DeleteOneAddrLines(int line_index)
        {
            if (m_address_statistic == null)
                return false;
            // GetMaxAddrLine returns 0 for an empty list, but the null check above and RemoveAt on
            // a valid index keep this in range.
            if ((line_index < 0) || (line_index > GetMaxAddrLine()))
                return false;

            m_address_statistic.RemoveAt(line_index);
            return true;
        }

        /// <summary>
        /// Delete the last current address line from the list of addresses.
        /// </summary>
        /// <returns>Success of the operation.</returns>
        public bool DeleteLastAddrLines()
        {
            if ((m_address_statistic == null) || (m_address_statistic.Count == 0))
                return false;

            m_address_statistic.RemoveAt(GetMaxAddrLine());
            return true;
        }

        /// <summary>
        /// Index the line of the address index-list.
        /// </summary>
        /// <param name="index">Line index of the address statistic.</param>
        /// <returns>Address line. Null on error.</returns>
        public AddrData GetAddrLine(int index)
        {
            if (m_address_statistic == null)
                return null;
            if ((index < 0) || (index >= m_address_statistic.Count))
                return null;

            return (AddrData)m_address_statistic[index];
        }

        /// <summary>
        /// Adds an address Line to the statistic. The statistic
        /// is sorted numerical.
        /// </summary>
        /// <param name="address_line">An address statistic.</param>
        /// <param name="number_address_line">Location of a created address statistic. </param>
        /// <returns>Address adding was successfull.</returns>
        public bool AddAddrLine(AddrData address_line, ref int number_address_line)
        {

            AddrData current_addr = null;
            AddrData new_addr_line = null;
            bool address_added = false;

            if (m_address_statistic == null)
            {
                return false;
            }

            if (address_line == null)
            {
                return false;
            }

            if ((new_addr_line = new AddrData(address_line)) == null)
            {
                return false;
            }

            number_address_line = 0;

            // is there a higher address for the current statistic line?
            for (int count = 0; ((count < m_address_statistic.Count) && (!address_added)); ++count)
            {
                current_addr = (AddrData)m_address_statistic[count];
                if (new_addr_line.CheckAddressHigher(current_addr))
                {
                    m_address_statistic.Insert(count, new_addr_line);
                    number_address_line = count;
                    address_added = true;

                }
            }

            // no address line was added
            if (!address_added)
            {
                // add a new address line and set the index
                m_address_statistic.Add(new_addr_line);
                number_address_line = m_address_statistic.Count - 1;
            }

            return true;
        }

        /// <summary>
        /// Index the message line of the output function.
        /// </summary>
        /// <param name="index">Line number to display.</param>
        /// <returns> handle of teh message. Null on error.</returns>
        public StatMessage GetTraceMessage(int index)
        {
            // Only indexes filled in the last read pass are valid; anything above
            // m_max_msg_evaluated gives null.
            if ((index < 0) || (index > m_max_msg_evaluated) || (index > MAX_EVALUATED_MESSAGE))
            {
                return null;
            }

            return m_msg_evaluated[index];
        }

        /// <summary>
        /// Initialize message data in the statistic.
        /// </summary>
        /// <returns>Success of the operation.</returns>
        public bool InitMessageData()
        {
            m_current_msg_position = 0;
            m_global_statistic.Init();
            m_other_addresses.Init();

            // delete the address statistic
            if (GetMaxAddrLine() <= -1)
            {
                return false;
            }

            DeleteAddrLines();

            return true;
        }

        /// <summary>
        /// Add a new trace message to the statistic.
        /// </summary>
        /// <param name="new_message">The new message to be evaluated</param>
        /// <returns>Success of the operation.</returns>
        public bool NewMessage(StatMessage new_message)
        {
            AddrData stat_match = null;
            int index = 0;
            bool is_other_data = true;

            if (m_address_statistic == null) return false;

            // If the previous message was still open and the new one is valid, the figures added
            // for the open message are rolled back first, so a message that grew between two polls
            // is counted once with its final length and not twice.
            if ((!m_last_message.IsComplete) && (m_last_message.IsValidMessage && new_message.IsValidMessage))
            {
                // Same address and address type means the new message continues the open one, so
                // the matching address line and the totals go back to the snapshot taken before
                // the open message was added.
                if ((m_last_message.Address == new_message.Address) && (m_last_message.AddressType == new_message.AddressType))
                {
                    index = GetIndexFromMessage(m_last_message);
                    RestoreLastStatisticData(index, false);
                }
                else
                {
                    // An open message with no address and no bytes went into the NO_ADDRESS line;
                    // that line is rolled back, and it may be deleted again if it was created only
                    // for this message.
                    if (((int)m_last_message.AddressType == (int)EAddressType.NONE) && (m_last_message.Length == 0))
                    {
                        if ((index = GetIndexFromLineType(AddrData.ELineType.NO_ADDRESS)) != -1)
                            RestoreLastStatisticData(index, true);
                    }
                }
            }

            // save the last message address
            m_last_message.Address = new_message.Address;
            m_last_message.AddressType = new_message.AddressType;
            m_last_message.Status = new_message.Status;
            m_last_message.IsComplete = new_message.IsComplete;
            m_last_message.Length = new_message.Length;

            // search matching address statistic
            if ((index = GetIndexFromMessage(new_message)) == -1)
            {
                // if enabled, add a new line in statistic
                is_other_data = false;
                if (m_enable_add_data)
                {
                    if ((stat_match = new AddrData(new_message, "")) == null)
                    {
                        return false;
                    }
                    if (!AddAddrLine(stat_match, ref index))
                    {
                        return false;
                    }
                    stat_match = GetAddrLine(index);
                    stat_match.EnableDeleteLastUnfinishedMessage = EnableDeleteLastUnfinishedMessage;
                    // A newly created line counts as matched, so the message is not also added to
                    // the other-addresses statistic.
                    is_other_data = true;
                }
            }

            // add the data to the statistic
            if (index != -1)
            {
                stat_match = GetAddrLine(index);
            }

            // remember the last matching statistic
            if ((!new_message.IsComplete) && new_message.IsValidMessage)
            {
                // save the last global statistic
                if (m_enable_global_stat == true)
                {
                    m_last_global_stat.Copy(m_global_statistic);
                }
                // save the last address statistic
                if (stat_match != null)
                {
                    m_last_stored_address_line.Copy(stat_match);
                }

                // save the data for other messages
                if (m_enable_display_other == true)
                {
                    m_last_other_addresses.Copy(m_other_addresses);
                }

            }

            // add the data to an existing address line
            if (stat_match != null)
            {
                stat_match.AddMessageData(new_message, false);
            }

            if ((m_enable_display_other) && (!is_other_data))
            {
                m_other_addresses.AddMessageData(new_message, false);
            }

            if (m_enable_global_stat)
            {
                m_global_statistic.AddMessageData(new_message, false);
            }



            // True when the message went into an address line, false when it only counted as other
            // data.
            return is_other_data;
        }

        /// <summary>
        /// Search the address line matching a message.
        /// </summary>
        /// <param name="current_message">Message to search the address line for.</param>
        /// <returns>Index of the matching address line. -1 if not found.</returns>
        public int GetIndexFromMessage(StatMessage current_message)
        {
            AddrData current_addr = null;
            // Returns the first line whose CheckLineValid accepts the message, so with overlapping
            // lines the order decides.
            int max_lines = m_address_statistic.Count;

            for (int count = 0; count < max_lines; ++count)
            {
                current_addr = (AddrData)m_address_statistic[count];
                if (current_addr.CheckLineValid(current_message))
                {
                    return count;
                }
            }

            return -1;
        }

        /// <summary>
        /// Search the first address line of a line type.
        /// </summary>
        /// <param name="line_type">Line type to search for.</param>
        /// <returns>Index of the matching address line. -1 if not found.</returns>
        public int GetIndexFromLineType(AddrData.ELineType line_type)
        {
            AddrData current_addr = null;
            int max_lines = m_address_statistic.Count;

            for (int count = 0; count < max_lines; ++count)
            {
                current_addr = (AddrData)m_address_statistic[count];
                if (current_addr.LineType == line_type)
                {
                    return count;
                }
            }

            return -1;
        }

        /// <summary>
        /// Copies all statistics to a matrix-object. The common matrix class is than
        /// used to display the data.
        /// </summary>
        /// <param name="update_matrix">Matrix to add the statistics to.</param>
        /// <param name="data_updated">True if data was really updated inside the matrix.</param>
        /// <param name="data_deleted">True if data inside the matrix were deleted.</param>
        /// <returns>Success of the operation.</returns>
        public bool CopyDataInMatrix(Matrix update_matrix, ref bool data_updated, ref bool data_deleted)
        {
            bool retval = false;
            ECurrentMatrixData act_data = new ECurrentMatrixData();

            // save last used matrix
            m_last_statistics_matrix = update_matrix;

            // create and update the matrix
            act_data.matrix = update_matrix;
			m_list_disp_columns.CreateColumnList();
            act_data.column_list = m_list_disp_columns;
            act_data.data_updated = false;
            act_data.data_deleted = false;

            retval = UpdateMatrix(ref act_data);

            data_updated = act_data.data_updated;
            data_deleted = act_data.data_deleted;

            return retval;
        }

        /// <summary>
        /// Update of the current matrix.
        /// </summary>
        /// <param name="current_data">Data for the current update.</param>
        /// <returns>Success of the operation.</returns>
        private bool UpdateMatrix(ref ECurrentMatrixData current_data)
        {
            // address index
            int ptr_address_index = 0;
            int ptr_address_index_max = 0;

            // matrix index
            int ptr_matrix_index = 0;

            MatrixLine line_object = new MatrixLine();

            // no new data
            current_data.data_updated = false;
            current_data.data_deleted = false;

            if (current_data.matrix == null)
            {
                return false;
            }

            // flags used
            bool is_new_matrix_line = false;
            bool update_needs_lines = false;
            bool is_delete_matrix_line = false;
            bool is_delete_matrix_cells = false;

            // set address index end
            ptr_matrix_index = 0;
            // The matrix holds a head line and a total line besides the address lines, so
            // GetMaxLine() - 2 is the last address index; with 3 address lines (max index 2) a
            // matching matrix has max line 4.
            if ((current_data.matrix.GetMaxLine() - 2) < GetMaxAddrLine())
                update_needs_lines = true;
            if ((current_data.matrix.GetMaxLine() - 2) > GetMaxAddrLine())
                is_delete_matrix_line = true;

            // loop from Header line to max address index
            ptr_address_index_max = GetMaxAddrLine();
            // Index -1 stands for the head line, so matrix row 0 takes the headings and address
            // line n goes into matrix row n + 1.
            ptr_address_index = -1;
            while (ptr_address_index <= ptr_address_index_max)
            {
                // is max index?
                if (ptr_matrix_index <= current_data.matrix.GetMaxLine())
                {
                    // If the row being written is currently the last one, it is the old total
                    // line, so a new total line has to be added after the loop.
                    if (ptr_matrix_index == current_data.matrix.GetMaxLine())
                        update_needs_lines = true;

                    // header ?
                    if (ptr_address_index < 0)
                    {
                        CopyHeadLineInMatrix(current_data, ref is_new_matrix_line, ref is_delete_matrix_cells);
                    }
                    else
                    {
                        CopyAddrLineInMatrix(current_data, ptr_address_index, ptr_matrix_index, ref is_new_matrix_line, ref is_delete_matrix_cells);
                    }
                }
                else
                {
                    // add data to the line
                    update_needs_lines = true;
                    current_data.matrix.AddLine(line_object);

                    // header ?
                    if (ptr_address_index < 0)
                    {
                        CopyHeadLineInMatrix(current_data, ref is_new_matrix_line, ref is_delete_matrix_cells);
                    }
                    else
                    {
                        CopyAddrLineInMatrix(current_data, ptr_address_index, ptr_matrix_index, ref is_new_matrix_line, ref is_delete_matrix_cells);
                    }
                }

                // increment matrix and address index
                ++ptr_matrix_index;
                ++ptr_address_index;

            }

            // Surplus rows left from deleted address lines are removed from the end until only the
            // head line, the address lines and the total line remain.
            if (is_delete_matrix_line == true)
            {
                // delete all nonely lines
                while ((current_data.matrix.GetMaxLine() - 2) > GetMaxAddrLine())
                {
                    // remove the line
                    current_data.matrix.DeleteLastLine();
                }
            }

            // has the matrix more lines than the statistic but they were not deleted?
            if ((is_new_matrix_line == true) || (update_needs_lines == true) || (is_delete_matrix_line == true) || (is_delete_matrix_cells == true))
            {
                // set the value of the total column
                if (update_needs_lines == true)
                {
                    current_data.matrix.AddLine(line_object);
                }

                // copy the global statistic into the last line
                bool total_line_changed = false;
                // Passing -1 selects the last matrix row and the global statistic; the same flag
                // is used for both results because only the update matters here.
                CopyAddrLineInMatrix(current_data, -1, -1, ref total_line_changed, ref total_line_changed);

            }

            // Deleted lines or cells also count as an update, so the caller redraws.
            current_data.data_deleted = ((is_delete_matrix_line || is_delete_matrix_cells) ? true : false);
            current_data.data_updated = ((is_new_matrix_line || update_needs_lines || current_data.data_deleted) ? true : false);
            return true;
        }

        /// <summary>
        /// Updates the head-line in the statistic matrix.
        /// </summary>
        /// <param name="current_data">Data for the current update.</param>
        /// <param name="has_new_data">Data was updated.</param>
        /// <param name="delete_cells">Cells of the matrix line must be deleted.</param>
        /// <returns>Success of the operation.</returns>
        bool CopyHeadLineInMatrix(ECurrentMatrixData current_data, ref bool has_new_data, ref bool delete_cells)
        {
            MatrixLine line = current_data.matrix.GetLine(0);

            if ((line == null) || (m_current_matrix_cell == null))
            {
                return false;
            }

			int max_columns = current_data.column_list.GetMaxCreatedColumnList(StatisticColumnList.EGraphTextColumn.ALL_COLUMNS);
			StatisticColumn current_column = null;
			int index_cells = -1;
			
			// any column shown?
			if (max_columns > 0)
			{
				int max_values = 0;
				bool[] display_caption = new bool[max_columns + 1];
				string text_before = "";

				// evaluate which captions are displayed
				for (int column = 0; column <= max_columns; ++column)
				{
					display_caption[column] = false;

					if ((current_column = current_data.column_list.GetColumnCreatedList(column, StatisticColumnList.EGraphTextColumn.ALL_COLUMNS)) == null) return false;

					// more than one column? display the caption
					StatisticColumn.EColumnType[] value_types = current_column.ValueType;

					if (value_types.Length > 1) display_caption[column] = true;
					// Two neighbouring columns with the same caption both show it, so the text and
					// graph variants of a value stay grouped.
					if (text_before == current_column.Caption && column > 0)
					{
						display_caption[column - 1] = true;
						display_caption[column] = true;
					}
					// Graph columns show their caption, except the "No Graphic" placeholder.
					if (current_column.Graph == true && current_column.Caption != "No Graphic")
					{
						display_caption[column] = true;
					}

					text_before = current_column.Caption;
				}

				// base cell
				m_current_matrix_cell.NumbValues = 1;
				m_current_matrix_cell.CellType = MatrixCell.ECellType.TEXT;
				m_current_matrix_cell.BackColor = m_back_color_matrix;
				m_current_matrix_cell.IconType = MatrixCell.EIconType.NO_ICON;
				m_current_matrix_cell.DisplaySpace = true;
				m_current_matrix_cell.AlignX = MatrixCell.EAlignX.CENTER;
				m_current_matrix_cell.AlignY = MatrixCell.EAlignY.CENTER;
				m_current_matrix_cell.HideCell = false;

				// copy the headline
				for (int column = 0; column <= max_columns; ++column)
				{
					if ((current_column = current_data.column_list.GetColumnCreatedList(column, StatisticColumnList.EGraphTextColumn.ALL_COLUMNS)) == null) return false;

					// more than one column? display the caption
					StatisticColumn.EColumnType[] value_types = current_column.ValueType;

					// copy all cells
					max_values = value_types.Length - 1;
					m_current_matrix_cell.Caption = ((display_caption[column] == true) ? current_column.Caption : "");
					for (int value = 0; value <= max_values; ++value)
					{
						if (value_types[value] != StatisticColumn.EColumnType.NONE)
						{
							m_current_matrix_cell.CellType = MatrixCell.ECellType.TEXT;
							m_current_matrix_cell.Text = current_column.Names[value];
							m_current_matrix_cell.LineColor = System.Drawing.Color.DarkGray;
							if (SetAddCellToLine(line, ++index_cells, m_current_matrix_cell) == true) has_new_data = true;
						}
					}

					// if graph enabled?
					if (current_column.Graph == true)
					{
						m_current_matrix_cell.PostValueText = current_column.Unit;
						m_current_matrix_cell.CellType = MatrixCell.ECellType.SCALE;
						// The scale cell starts at MinGraphValue when one is set, otherwise at 0.
						m_current_matrix_cell.Value = ((current_column.MinGraphValue > 0) ? current_column.MinGraphValue : 0);
						m_current_matrix_cell.BackColor = m_back_color_matrix;
                        m_current_matrix_cell.ValFormat = GetValueFormat(value_types[0]);
						m_current_matrix_cell.LineColor = System.Drawing.Color.DarkGray;

						if (value_types[0] == StatisticColumn.EColumnType.NONE)
						{
							m_current_matrix_cell.HideCell = true;
						}

						if (SetAddCellToLine(line, ++index_cells, m_current_matrix_cell) == true) has_new_data = true;
					}
				}
			}

            // delete the last cells
            while ((line.GetMaxCell() > index_cells) && (line.GetMaxCell() >= 0))
            {
                line.DeleteLastCell();
                delete_cells = true;
            }

            return true;
        }

        /// <summary>
        /// Copy the statistic data to the destination matrix
        /// </summary>
        /// <param name="current_data">Data for the current update.</param>
        /// <param name="val_address_line">Last index of the statistic reference table</param>
        /// <param name="val_matrix_line">Index of the current destination matrix line.</param>
        /// <param name="has_new_data">Data was updated.</param>
        /// <param name="delete_cells">Cells of the matrix line must be deleted.</param>
        /// <returns></returns>
        bool CopyAddrLineInMatrix(ECurrentMatrixData current_data, int val_address_line, int val_matrix_line, ref bool has_new_data, ref bool delete_cells)
        {
            // global or special statistic?
            // copy the data of a special statistic (-1 for global statistic)
            MatrixLine line;
            AddrData StatAddr;

            if (val_address_line != -1)
            {
                line = current_data.matrix.GetLine(val_matrix_line);
                StatAddr = GetAddrLine(val_address_line);
            }
            else
            {
                // The global statistic always goes into the last matrix row.
                line = current_data.matrix.GetLine(current_data.matrix.GetMaxLine());
                StatAddr = GetGlobalStat();
            }

            if ((line == null) || (StatAddr == null) || (m_current_matrix_cell == null))
            {
                return false;
            }

            m_current_matrix_cell.NumbValues = 1;
            // The shared cell object carries settings over from earlier cells, so every property
            // that can differ must be set again before each SetAddCellToLine.
            m_current_matrix_cell.BackColor = Color.White;

            double[] vals;
            int value_count = 0;
            int index_cells = -1;
            int max_columns = current_data.column_list.GetMaxCreatedColumnList(StatisticColumnList.EGraphTextColumn.ALL_COLUMNS);

            // copy the data into the matrix
            m_current_matrix_cell.NumbValues = 1;

            for (int column = 0; column <= max_columns; ++column)
            {
                StatisticColumn current_column;

                // actual used column
                if ((current_column = current_data.column_list.GetColumnCreatedList(column, StatisticColumnList.EGraphTextColumn.ALL_COLUMNS)) == null) return false;

                // more than one column? display the caption
                StatisticColumn.EColumnType[] value_types = current_column.ValueType;

                // no caption
                m_current_matrix_cell.Caption = "";

                // copy all cells
                value_count = value_types.Length - 1;
                vals = new Double[value_count + 1];
                for (int value = 0; value <= value_count; ++value)
                {
                    m_current_matrix_cell.HideCell = false;

                    if (value_types[value] != StatisticColumn.EColumnType.NONE)
                    {
                        // get the data
                        vals[value] = StatAddr.GetStatisticValue(value_types[value]);
                        m_current_matrix_cell.AlignX = MatrixCell.EAlignX.RIGHT;
                        SetPropertiesCell(column, val_address_line, StatAddr, current_column, value);
                        m_current_matrix_cell.Value = vals[value];
                        // Values the address line reports as not valid are written as 0 and
                        // hidden, so they neither show a figure nor skew the graph.
                        if (StatAddr.CheckValueValid(value_types[value]) == false)
                        {
                            m_current_matrix_cell.Value = 0;
                            m_current_matrix_cell.HideCell = true;
                        }
                        m_current_matrix_cell.LineColor = Color.FromArgb(208, 208, 208);
                        m_current_matrix_cell.PostValueText = current_column.Unit;
                        m_current_matrix_cell.Address8Bit = current_data.matrix.Address8Bit;
                        m_current_matrix_cell.AddressDecimal = current_data.matrix.AddressDecimal;

                        // add the data to the cell
                        // only the address line
                        if (StatAddr.LineType == AddrData.ELineType.NORMAL ||
                            StatAddr.LineType == AddrData.ELineType.SMB_POWER_OFF ||
                            StatAddr.LineType == AddrData.ELineType.SMB_POWER_ON)
                        {
                            if (value_types[value] != StatisticColumn.EColumnType.ADDRESS &&
                                value_types[value] != StatisticColumn.EColumnType.MESSAGES)
                            {
                                m_current_matrix_cell.HideCell = true;
                            }
                        }

                        if (SetAddCellToLine(line, ++index_cells, m_current_matrix_cell) == true) has_new_data = true;


                    }
                }

                // if graph enabled?
                if (current_column.Graph == true && val_address_line != -1)
                {
                    m_current_matrix_cell.CellType = MatrixCell.ECellType.GRAPH;
                    m_current_matrix_cell.IconType = MatrixCell.EIconType.NO_ICON;
                    m_current_matrix_cell.LineColor = Color.FromArgb(208, 208, 208);
                    // The graph cell gets all values of the column, for example min, avg and max
                    // length, as one bar group.
                    m_current_matrix_cell.NumbValues = vals.Length;
                    m_current_matrix_cell.Values = vals;
                    if (value_types[0] == StatisticColumn.EColumnType.NONE)
                    {
                        m_current_matrix_cell.HideCell = true;
                    }
                    m_current_matrix_cell.ValFormat = GetValueFormat(value_types[0]);
                    if (SetAddCellToLine(line, ++index_cells, m_current_matrix_cell) == true) has_new_data = true;

                }
            }

            // delete the last cells
            while ((line.GetMaxCell() > index_cells) && (line.GetMaxCell() >= 0))
            {
                line.DeleteLastCell();
                delete_cells = true;
            }

            return true;
        }

        /// <summary>
        /// Set the properties of the current matrix cell.
        /// </summary>
        /// <param name="column">Column to set the properties for.</param>
        /// <param name="address_line">Address line in the statistic.</param>
        /// <param name="StatAddr">Reference to the statistic class.</param>
        /// <param name="current_column">Handle of the current column.</param>
        /// <param name="column_index">Index of the added column.</param>
        void SetPropertiesCell(int column, int address_line, AddrData StatAddr, StatisticColumn current_column, int column_index)
        {
            // depententc on the column set the address properties
            if (column == 0)
            {
                if (address_line != -1) // normal 
                {
                    // default number
                    m_current_matrix_cell.CellType = MatrixCell.ECellType.NUMBER;

                    switch (StatAddr.LineType)
                    {
                        case AddrData.ELineType.PROT_ERROR:
                            m_current_matrix_cell.CellType = MatrixCell.ECellType.TEXT;
                            m_current_matrix_cell.Text = "Prot. Error";
                            m_current_matrix_cell.AlignX = MatrixCell.EAlignX.LEFT;
                            break;
                        case AddrData.ELineType.SMB_POWER_OFF:
                            m_current_matrix_cell.CellType = MatrixCell.ECellType.TEXT;
                            m_current_matrix_cell.Text = "SMB Pwr Off";
                            m_current_matrix_cell.AlignX = MatrixCell.EAlignX.LEFT;
                            break;
                        case AddrData.ELineType.SMB_POWER_ON:
                            m_current_matrix_cell.CellType = MatrixCell.ECellType.TEXT;
                            m_current_matrix_cell.Text = "SMB Pwr On";
                            m_current_matrix_cell.AlignX = MatrixCell.EAlignX.LEFT;
                            break;
                        case AddrData.ELineType.NO_ADDRESS:
                            m_current_matrix_cell.CellType = MatrixCell.ECellType.TEXT;
                            m_current_matrix_cell.Text = "N/A";
                            m_current_matrix_cell.AlignX = MatrixCell.EAlignX.LEFT;
                            break;
                        case AddrData.ELineType.ADDRESS_7_BIT:
                            m_current_matrix_cell.IconType = MatrixCell.EIconType.IS_7BIT;
                            m_current_matrix_cell.ValFormat = MatrixCell.EValueFormat.HEX_2;
                            break;
                        case AddrData.ELineType.ADDRESS_10_BIT:
                            m_current_matrix_cell.IconType = MatrixCell.EIconType.IS_10BIT;
                            m_current_matrix_cell.ValFormat = MatrixCell.EValueFormat.HEX_3;
                            break;
                        case AddrData.ELineType.ADDRESS_10_BIT_XX:
                            m_current_matrix_cell.IconType = MatrixCell.EIconType.IS_10BIT;
                            m_current_matrix_cell.ValFormat = MatrixCell.EValueFormat.HEX_3XX;
                            break;

                    }
                }
                else
                {
                    // global statistic
                    m_current_matrix_cell.IconType = MatrixCell.EIconType.NO_ICON;
                    m_current_matrix_cell.CellType = MatrixCell.ECellType.TEXT;
                    m_current_matrix_cell.Text = "All";
                    m_current_matrix_cell.AlignX = MatrixCell.EAlignX.LEFT;
                }
            }
            else
            {
                // all other columns normal numbers
                m_current_matrix_cell.CellType = MatrixCell.ECellType.NUMBER;
                m_current_matrix_cell.IconType = MatrixCell.EIconType.NO_ICON;
                StatisticColumn.EColumnType[] value_types = current_column.ValueType;

                // column_index selects which value of a grouped column is formatted, for example
                // AVG_LENGTH shows as float.
                m_current_matrix_cell.ValFormat = GetValueFormat(value_types[column_index]);
            }

        }

        /// <summary>
        /// Set Data to a Matrix Cell
        /// </summary>
        /// <param name="matrix_line">Handle of the Matrix line.</param>
        /// <param name="val_cell">Cell number</param>
        /// <param name="src_cell">Data being added.</param>
        /// <returns>True if data was changed or new.</returns>
        private bool SetAddCellToLine(MatrixLine matrix_line, int val_cell, MatrixCell src_cell)
        {
            bool retval = false;
            MatrixCell act_cell = null;

            // does the data exist
            if ((act_cell = matrix_line.GetCell(val_cell)) == null)
            {
                src_cell.Width = 100;
                if ((act_cell = new MatrixCell(src_cell)) == null)
                {
                    return false;
                }
                matrix_line.AddCell(act_cell);
                retval = true;

            }
            else
            {
                if (act_cell.Compare(src_cell, false) == false)
                {
                    // copy the data
                    act_cell.Copy(src_cell);
                    retval = true;
                }
            }

            return retval;
        }

        /// <summary>
        /// Convert the coulmn type to the right value format
        /// of the MatrixCell class.
        /// </summary>
        /// <param name="column">Column identifier.</param>
        /// <returns>Value format of the matrix.</returns>
        public MatrixCell.EValueFormat GetValueFormat(StatisticColumn.EColumnType column)
        {
            // Types not listed here, such as counts and byte totals, are shown as integers.
            MatrixCell.EValueFormat ret_val = MatrixCell.EValueFormat.INT;

            // switch the type
            switch (column)
            {
                case StatisticColumn.EColumnType.ADDRESS: ret_val = MatrixCell.EValueFormat.HEX; break;
                case StatisticColumn.EColumnType.AVG_LENGTH: ret_val = MatrixCell.EValueFormat.FLOAT; break;
                case StatisticColumn.EColumnType.MIN_TIME_MESSAGE: ret_val = MatrixCell.EValueFormat.FLOAT_TEXT; break;
                case StatisticColumn.EColumnType.MAX_TIME_MESSAGE: ret_val = MatrixCell.EValueFormat.FLOAT_TEXT; break;
                case StatisticColumn.EColumnType.AVG_TIME_MESSAGE: ret_val = MatrixCell.EValueFormat.FLOAT_TEXT; break;
                case StatisticColumn.EColumnType.MIN_TIME_BYTE: ret_val = MatrixCell.EValueFormat.FLOAT_TEXT; break;
                case StatisticColumn.EColumnType.MAX_TIME_BYTE: ret_val = MatrixCell.EValueFormat.FLOAT_TEXT; break;
                case StatisticColumn.EColumnType.AVG_TIME_BYTE: ret_val = MatrixCell.EValueFormat.FLOAT_TEXT; break;
            }

            return ret_val;
        }

        /// <summary>
        /// Depending on the display type the method checks
        /// raw messages, filtered messages or the status
        /// informations on the API. Call this function
        /// periodical (20-100ms).
        /// </summary>
        /// <param name="message_list_deleted">The trace buffer was deleted. Check this inside the matrix.</param>
        /// <param name="last_message_incomplete">Last message is incomplete. Check this inside the matrix.</param>
        /// <returns>Success of the operation. </returns>
        public bool CheckNewTraceData(ref bool message_list_deleted, ref bool last_message_incomplete)
        {
            bool retval = true;
            message_list_deleted = false;

            retval = CheckNewTraceDataMessage(ref message_list_deleted, ref last_message_incomplete);

            return retval;
        }

        /// <summary>
        /// As long as a new linear message is available the message
        /// is added to the statistic.
        /// </summary>
        /// <param name="message_list_deleted">Buffer was deleted.</param>
        /// <param name="last_message_incomplete">Last message was not complete, update together with the last one.</param>
        /// <returns>True if some data was added to the statistic.</returns>
        public bool CheckNewTraceDataMessage(ref bool message_list_deleted, ref bool last_message_incomplete)
        {
            int ptr_message_add;
            bool redraw_screen = false;
            bool all_messages_complete = false;

            // Each pass reads at most MAX_EVALUATED_MESSAGE + 1 (1000) messages, so the loop keeps
            // calling CheckNewMessages until a pass reports nothing new; a backlog of 2500
            // messages is drained in three passes.
            while ((CheckNewMessages(ref all_messages_complete)))
            {
                // add all new messages
                for (ptr_message_add = 0; ptr_message_add <= m_max_msg_evaluated; ++ptr_message_add)
                {
                    // the only complete message is the last on
                    if (ptr_message_add < m_max_msg_evaluated)
                    {
                        // Within one batch every message except the last is followed by another
                        // one, so it counts as finished; only the last may still be growing and
                        // keeps its own IsComplete value.
                        m_msg_evaluated[ptr_message_add].IsComplete = true;
                    }

                    // add the message
                    NewMessage(m_msg_evaluated[ptr_message_add]);

                }

                // redraw screen?
                if (m_max_msg_evaluated >= 0)
                {
                    redraw_screen = true;
                }
            }

            // redraw if message list was deleted
            if (all_messages_complete == true)
            {
                message_list_deleted = true;
                redraw_screen = true;

                // old message is ok again
                m_last_message.IsComplete = true;
            }

            return redraw_screen;
        }

        /// <summary>
        /// Read a bunch of new complete messages.
        /// </summary>
        /// <param name="message_list_deleted">Data inside the buffer was deleted.</param>
        /// <returns>Success of the operation.</returns>
        public bool CheckNewMessages(ref bool message_list_deleted)
        {
            ParsedTraceDataBase first_data;
            bool redraw_screen = false;

            // The API list is locked while it is read, so the counts and indexes cannot change in
            // the middle of a pass; MutexExit in the finally block also runs on the early return.
            m_msg_message.MutexEnter();
            try
            {
                // no element registered
                if (m_msg_message.Count == 0)
                {
                    redraw_screen = ((m_current_msg_position > 0) ? true : false);

                    // no trace messages, delete output list and
                    // return with success but no new messages
                    InitMessageData();
                    message_list_deleted = true;
                    m_max_msg_evaluated = -1;
                    m_length_incomplete_message = -1;
                    m_first_timestamp = 0;

                    return redraw_screen;
                }
                bool buffer_overflow = false;
                ulong start_timestamp;

                // if there are new elements in the buffer?
                if (m_msg_message.Count >= 1)
                {
                    // test for overflow, get both first data
                    first_data = m_msg_message[0];

                    start_timestamp = GetStartTimestamp(first_data);

                    if (m_first_timestamp == 0)
                        m_first_timestamp = start_timestamp;

                    // if overflow occured delete all data begin from
                    // the last timestamp to the last data
                    if (start_timestamp > m_first_timestamp && m_current_timestamp != 0)
                    {
                        buffer_overflow = true;
                    }
                }

                // if new message were received, update the output
                if ((m_current_msg_position < m_msg_message.Count) ||
                    (buffer_overflow) ||
                    (m_length_incomplete_message >= 0))
                {
                    redraw_screen = ReadMessagesFromApi(buffer_overflow);
                }
            }

            catch (Exception e)
            {
                Framework.ExceptionHandler(e, "Trace Function Window", "StatisticControl", "CheckNewMessages(...)", Framework.EExceptionPriority.LOW);
            }
            finally
            {
                // realese message data
                m_msg_message.MutexExit();
            }

            return redraw_screen;
        }

        /// <summary>
        /// Get the start timestamp of the messages contained
        /// in the API-trace-message object.
        /// </summary>
        /// <param name="msg">handle of a value on the API message list.</param>
        /// <returns>Start timestamp of the message. 0 on error. </returns>
        ulong GetStartTimestamp(ParsedTraceDataBase msg)
        {
            // variables for data transfer
            ParsedTraceData RawData;
            ParsedTraceDataError ErrMsgData;
            ulong start_timestamp = 0;

            try
            {
                // transfer information based on the type
                RawData = msg as ParsedTraceData;

                if (RawData != null)
                {
                    // copy address type and data
                    start_timestamp = msg.start_timestamp;
                }
                else
                {
                    ErrMsgData = msg as ParsedTraceDataError;
                    // copy only address type
                    start_timestamp = ErrMsgData.start_timestamp;
                }
            }

            catch (Exception e)
            {
                Framework.ExceptionHandler(e, "Trace Function Window", "StatisticControl", "GetStartTimestamp(...)", Framework.EExceptionPriority.LOW);
            }

            return start_timestamp;
        }

        /// <summary>
        /// Read all unread messages from the api list of messages.
        /// </summary>
        /// <param name="buffer_overflow">Buffer overflow evaluated.</param>
        /// <returns>Success of the operation.</returns>
        bool ReadMessagesFromApi(bool buffer_overflow)
        {
            ParsedTraceDataBase act_data = null;
            bool retval = false;

            try
            {
                // on buffer overflow delete ar read the data from the first
                // word in the reference table
                if (buffer_overflow)
                {
                    // After an overflow the position of the last message read is found by its
                    // timestamp, and reading resumes right after it.
                    GetIndexByTimestamp(m_current_timestamp, ref m_current_msg_position);
                    m_current_msg_position = m_current_msg_position + 1;
                }

                // An unfinished message from the last pass is read again from its own position, so
                // its new length can replace the old figures.
                if (m_length_incomplete_message >= 0)
                {
                    GetIndexByTimestamp(m_current_timestamp, ref m_current_msg_position);
                }

                // evaluate all data one-by-one
                m_max_msg_evaluated = -1;

                while ((m_current_msg_position < m_msg_message.Count) &&
                       (m_max_msg_evaluated < MAX_EVALUATED_MESSAGE))
                {
                    ++m_max_msg_evaluated;

                    // get the message
                    act_data = m_msg_message[m_current_msg_position++];
                    m_msg_evaluated[m_max_msg_evaluated].SetMessageData(act_data);

                    // For the first message of a pass, a message that is still open only counts as
                    // new data when it got longer than the length seen before; otherwise polling
                    // would report a change every time.
                    if (m_max_msg_evaluated == 0)
                    {
                        if (m_msg_evaluated[m_max_msg_evaluated].HasStopCond == true)
                        {
                            retval = true;
                            m_length_incomplete_message = -1;
                        }
                        else
                        {
                            if (m_length_incomplete_message == -1)
                            {
                                m_length_incomplete_message = m_msg_evaluated[m_max_msg_evaluated].Length;
                                retval = true;
                            }
                            else
                            {
                                if (m_msg_evaluated[m_max_msg_evaluated].Length > m_length_incomplete_message)
                                {
                                    m_length_incomplete_message = m_msg_evaluated[m_max_msg_evaluated].Length;
                                    retval = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A later message in the batch is always new; its stop condition decides
                        // whether it stays open for the next pass.
                        if (m_msg_evaluated[m_max_msg_evaluated].HasStopCond == true)
                            m_length_incomplete_message = -1;
                        else
                            m_length_incomplete_message = m_msg_evaluated[m_max_msg_evaluated].Length;
                        retval = true;
                    }

                    // save last timestamp
                    m_current_timestamp = act_data.start_timestamp;
                }
            }
            catch (Exception e)
            {
                Framework.ExceptionHandler(e, "Trace Function Window", "StatisticControl", "ReadMessagesFromApi(...)", Framework.EExceptionPriority.LOW);
            }
            return retval;
        }

        /// <summary>
        /// Get the index value from the timestamp using all different functions
        /// </summary>
        /// <param name="timestamp">Timestamp to match.</param>
        /// <param name="index">Matching entry or last entry if not found.</param>
        /// <returns>Success of the operation.</returns>
        bool GetIndexByTimestamp(ulong timestamp, ref int index)
        {
            try
            {
                // With the true argument the API returns the matching entry, or the last entry
                // when none matches.
                index = m_msg_message.GetIndexByTimestamp(timestamp, true);
                return true;
            }

            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Restore the statistic before adding some unfinished addresses.
        /// </summary>
        /// <param name="current_index">Index of the matching address information.</param>
        /// <param name="last_message_empty">Last message was an I2C stop condition or message without address.</param>
        /// <returns>Success of the operation.</returns>
        bool RestoreLastStatisticData(int current_index, bool last_message_empty)
        {
            AddrData current_addr = null;

            // restore the global statistic?
            if (m_enable_global_stat == true)
            {
                // The global statistic is restored from the snapshot taken before the unfinished
                // message was added.
                m_global_statistic.Copy(m_last_global_stat);
            }

            //	restore the data for other messages
            if (m_enable_display_other == true)
            {
                m_other_addresses.Copy(m_last_other_addresses);
            }

            // search the right matching address location
            if (current_index != -1)
            {
                current_addr = GetAddrLine(current_index);
            }

            // last_message_empty is true for the NO_ADDRESS rollback, which may also remove the
            // line; the normal case only restores the address line.
            if (!last_message_empty)
            {
                // add the data to an existing address line
                if (current_addr != null)
                {
                    current_addr.Copy(m_last_stored_address_line);
                }
            }
            else
            {
                // add the data to an existing address line
                if (current_addr != null)
                {
                    current_addr.Copy(m_last_stored_address_line);
                }

                // also delete the new line in the address statistic
                if ((current_addr.GetStatisticValue(StatisticColumn.EColumnType.MESSAGES) == 0) && (AutoAddData == true))
                {
                    DeleteOneAddrLines(current_index);
                }

                //	restore the data for other messages
                if (m_enable_display_other == true)
                {
                    m_last_global_stat.Copy(m_global_statistic);
                }
            }

            return true;
        }

        /// <summary>
        /// Init the object.
        /// </summary>
        void CreateInit()
        {
            m_address_statistic = new ArrayList();

            // create the statistic message
            m_msg_evaluated = new StatMessage[1000];
            for (int count = 0; count <= MAX_EVALUATED_MESSAGE; ++count)
            {
                m_msg_evaluated[count] = new StatMessage(m_hardware_info);
            }
            m_msg_current = new StatMessage(m_hardware_info);

            // other addresses
            m_other_addresses = new AddrData();

            // default settings
            m_enable_global_stat = true;
            m_unfinished_message = false;

            m_back_color_matrix = System.Drawing.Color.White;

            m_enable_display_other = true;
            m_enable_add_data = false;

            m_global_statistic = new AddrData();
            m_global_statistic.DeviceName = "All";
            m_current_msg_position = 0;
            m_first_timestamp = 0;
            m_current_timestamp = 0;
            m_length_incomplete_message = -1;
            m_max_msg_evaluated = -1;

            // create the currently evaluated matrix cell
            m_current_matrix_cell = new MatrixCell(1, MatrixCell.ECellType.NUMBER);

            // savety options
            m_last_global_stat = new AddrData();
            m_last_other_addresses = new AddrData();
            m_last_stored_address_line = new AddrData();
            // The remembered message starts as complete, so the first NewMessage does no rollback.
            m_last_message = new StatMessage();
            m_last_message.IsComplete = true;

            // list with all possible columns
            m_list_export_columns = new StatisticColumnList(StatisticColumnList.EColumnListType.EXPORT);
            CreateColumnsList(m_list_export_columns);
            m_list_disp_columns = new StatisticColumnList(StatisticColumnList.EColumnListType.VISIBLE);
            CreateColumnsList(m_list_disp_columns);
            
            // enable reset-to-default list
            m_list_disp_columns.GetColumn(0, StatisticColumnList.EGraphTextColumn.ALL_COLUMNS).Visible = true;
            m_list_disp_columns.GetColumn(1, StatisticColumnList.EGraphTextColumn.ALL_COLUMNS).Visible = true;
            m_list_disp_columns.GetColumn(2, StatisticColumnList.EGraphTextColumn.ALL_COLUMNS).Visible = true;
            m_list_disp_columns.GetColumn(7, StatisticColumnList.EGraphTextColumn.ALL_COLUMNS).Visible = true;
        }

        /// <summary>
        /// Create the default columes inside a list.
        /// </summary>
        /// <param name="list_columns">Handle of the statistic column list.</param>
        void CreateColumnsList(StatisticColumnList list_columns)
        {

            if (list_columns == null) return;

            StatisticColumn.EColumnType[] column_type;
            StatisticColumn column_object;
            bool time_stamp_supported = true;

            // These board types do not support timestamps, so all timing columns are marked
            // unused.
            if ((m_hardware_info.board_type == BoardType.FM9) || 
                (m_hardware_info.board_type == BoardType.FM93) ||
                (m_hardware_info.board_type == BoardType.FM94))
                time_stamp_supported = false;
            
            // all command statistics
            // create the columns
            list_columns.AddColumn(new StatisticColumn("", "", false, StatisticColumn.EColumnType.ADDRESS));
			list_columns.AddColumn(new StatisticColumn("", "", false, StatisticColumn.EColumnType.ERRORS));
			list_columns.AddColumn(new StatisticColumn("", "", false, StatisticColumn.EColumnType.MESSAGES));

			list_columns.AddColumn(new StatisticColumn("Bytes", "", false, StatisticColumn.EColumnType.BYTES));

			column_object = new StatisticColumn("Length/Message", "", false, StatisticColumn.EColumnType.MIN_LENGTH);
			column_object.Unit = "";
			column_type = new StatisticColumn.EColumnType[3];
			column_type[0] = StatisticColumn.EColumnType.MIN_LENGTH;
			column_type[1] = StatisticColumn.EColumnType.AVG_LENGTH;
			column_type[2] = StatisticColumn.EColumnType.MAX_LENGTH;
			column_object.ValueType = column_type;
			list_columns.AddColumn(column_object);

			column_object = new StatisticColumn("Time/Message", "", false, StatisticColumn.EColumnType.MIN_TIME_MESSAGE);
			list_columns.GetMaxColumn(StatisticColumnList.EGraphTextColumn.ALL_COLUMNS);
			column_object.Unit = "s";
			column_object.Used = time_stamp_supported;
			column_type = new StatisticColumn.EColumnType[3];
			column_type[0] = StatisticColumn.EColumnType.MIN_TIME_MESSAGE;
			column_type[1] = StatisticColumn.EColumnType.AVG_TIME_MESSAGE;
			column_type[2] = StatisticColumn.EColumnType.MAX_TIME_MESSAGE;
			column_object.ValueType = column_type;
			list_columns.AddColumn(column_object);

			column_object = new StatisticColumn("Time/Byte", "", false, StatisticColumn.EColumnType.MIN_TIME_BYTE);
			column_object.Unit = "s";
			column_object.Used = time_stamp_supported;
			column_type = new StatisticColumn.EColumnType[3];
			column_type[0] = StatisticColumn.EColumnType.MIN_TIME_BYTE;
			column_type[1] = StatisticColumn.EColumnType.AVG_TIME_BYTE;
			column_type[2] = StatisticColumn.EColumnType.MAX_TIME_BYTE;
			column_object.ValueType = column_type;
			list_columns.AddColumn(column_object);

			column_object = new StatisticColumn("Sub Messages/Errors", "", true, StatisticColumn.EColumnType.MIN_LENGTH);
			column_type = new StatisticColumn.EColumnType[2];
			column_type[0] = StatisticColumn.EColumnType.ERRORS;
			column_type[1] = StatisticColumn.EColumnType.MESSAGES;
			column_object.ValueType = column_type;
			column_object.MinGraphValue = 10;
			list_columns.AddColumn(column_object);

			column_object = new StatisticColumn("Bytes", "", true, StatisticColumn.EColumnType.BYTES);
			column_object.MinGraphValue = 10;
			list_columns.AddColumn(column_object);

			column_object = new StatisticColumn("Length/Message", "", true, StatisticColumn.EColumnType.MIN_LENGTH);
			column_type = new StatisticColumn.EColumnType[3];
			column_type[0] = StatisticColumn.EColumnType.MIN_LENGTH;
			column_type[1] = StatisticColumn.EColumnType.AVG_LENGTH;
			column_type[2] = StatisticColumn.EColumnType.MAX_LENGTH;
			column_object.ValueType = column_type;
			column_object.MinGraphValue = 10;
			list_columns.AddColumn(column_object);

			column_object = new StatisticColumn("Time/Message", "", true, StatisticColumn.EColumnType.MIN_LENGTH);
			column_object.Unit = "s";
			column_object.Used = time_stamp_supported;
			column_type = new StatisticColumn.EColumnType[3];
			column_type[0] = StatisticColumn.EColumnType.MIN_TIME_MESSAGE;
			column_type[1] = StatisticColumn.EColumnType.AVG_TIME_MESSAGE;
			column_type[2] = StatisticColumn.EColumnType.MAX_TIME_MESSAGE;
			column_object.ValueType = column_type;
			list_columns.AddColumn(column_object);

			column_object = new StatisticColumn("Time/Byte", "", true, StatisticColumn.EColumnType.MIN_LENGTH);
			column_object.Unit = "s";
			column_object.Used = time_stamp_supported;
			column_type = new StatisticColumn.EColumnType[3];
			column_type[0] = StatisticColumn.EColumnType.MIN_TIME_BYTE;
			column_type[1] = StatisticColumn.EColumnType.AVG_TIME_BYTE;
			column_type[2] = StatisticColumn.EColumnType.MAX_TIME_BYTE;
			column_object.ValueType = column_type;
			list_columns.AddColumn(column_object);

			// The "No Graphic" entry has no value types; its graph cell is hidden through the NONE
			// check.
			list_columns.AddColumn(new StatisticColumn("No Graphic", "", true, StatisticColumn.EColumnType.NONE));

        }

        /// <summary>
        /// Export a Html statistic file.
        /// </summary>
        /// <param name="stream">StreamWriter of the Exportable stream.</param>
        /// <param name="file_name">Name of the file being exported.</param>
        /// <returns>Success of the operation.</returns>
        bool ExportHtml(StreamWriter stream, string file_name)
        {
            // create the matrix, add the text and close
            m_list_export_columns.CreateColumnList();

            // export the html header including the style sheet
            WriteHtmlHeader(stream, file_name);

            // export the table
            WriteHtmlData(stream);

            // export the HTML footer
            WriteHtmlFooter(stream);

            return true;
        }

        /// <summary>
        /// Export an Ascii statistic file.
        /// </summary>
        /// <param name="stream">StreamWriter of the Exportable stream.</param>
        /// <returns>Success of the operation.</returns>
        bool ExportAscii(StreamWriter stream)
        {
            // export the header
            WriteAsciiHeader(stream);

            // export the table
            WriteAsciiData(stream);

            // export the footer
            WriteAsciiFooter(stream);

            return true;

        }

        /// <summary>
        /// Export an CSV statistic file.
        /// </summary>
        /// <param name="stream">StreamWriter of the Exportable stream.</param>
        /// <param name="seperator_char">Separator character for the different columns.</param>
        /// <returns>Success of the operation.</returns>
        bool ExportCsv(StreamWriter stream, string seperator_char)
        {
            // export the header
            WriteCsvHeader(stream);

            // export the table
            WriteCsvData(stream, seperator_char);

            // export the footer
            WriteCsvFooter(stream);

            return true;

        }

        /// <summary>
        /// Copies the HTML file header into the file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <param name="file_name">Name of the file.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteHtmlHeader(StreamWriter stream, string file_name)
        {
            if (stream == null) return false;

            stream.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
            stream.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"");
            stream.WriteLine("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
            stream.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            stream.WriteLine("<head>");

            // write the title
            string title = ((file_name.Length > 0) ? (file_name + " - ") : "");
			stream.WriteLine("<title>" + title + "brabevex I2C Studio</title>");

            // copy the style sheet
            if (WriteHtmlStyleSheet(stream) == false)
            {
                return false;
            }

            stream.WriteLine("</head>");
            return true;
        }

        /// <summary>
        /// Copies the complete statistic table to the output HTML file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteHtmlData(StreamWriter stream)
        {
            string td_text;
            string[] lines;
            Matrix create_matrix;
            ECurrentMatrixData act_data = new ECurrentMatrixData();

            if (stream == null) return false;

            // create the matrix, add the text and close
            if ((create_matrix = new Matrix(m_last_statistics_matrix)) == null) return false;

            stream.WriteLine("<body>");

            act_data.matrix = create_matrix;
            act_data.column_list = m_list_export_columns;
            if (UpdateMatrix(ref act_data) == false)
                return false;

            td_text = "";
            if (create_matrix.GetText(MatrixCell.ETextFormat.HTML, "", ref td_text) == true)
            {
                // write the text in the stream
                lines = td_text.Split('\n');
                for (int count = 0; count < lines.Length; ++count)
                {
                    stream.WriteLine(lines[count]);
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the end of the file into the HTML file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteHtmlFooter(StreamWriter stream)
        {
            if (stream == null) return false;

            string time_date;
            string board_type, serial_number;
            GetBoardInfos(out board_type, out serial_number);
            // Date, board type and serial number are HTML-encoded before they go into the page.
            time_date = System.Web.HttpUtility.HtmlEncode(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());

            stream.WriteLine("<table class=\"footer\" width=\"100%\">");
            stream.WriteLine("<tr>");
            stream.WriteLine("	<td class=\"footer\">");
            stream.WriteLine("	<table class=\"footer\">");
            stream.WriteLine("	<tr>");
            stream.WriteLine("		<td class=\"footer\" align=\"left\">Board Type: </td>");
            stream.WriteLine("		<td class=\"footer\" align=\"left\">(" + board_type + " " + serial_number + ")</td>");
            stream.WriteLine("	</tr>");
            stream.WriteLine("	<tr>");
            stream.WriteLine("		<td class=\"footer\" align=\"left\">Generated At: </td>");
            stream.WriteLine("		<td class=\"footer\" align=\"left\">" + time_date + "</td>");
            stream.WriteLine("	</tr>");
            stream.WriteLine("	</table>");
            stream.WriteLine("	</td>");
			stream.WriteLine("	<td class=\"footer\" align=\"right\" valign=\"bottom\"><a href=\"http://www.brabevex.example\">brabevex Software</a></td>");
            stream.WriteLine("</tr>");
            stream.WriteLine("</table>");
            stream.WriteLine("</body>");
            stream.WriteLine("</html>");

            return true;
        }

        /// <summary>
        /// Copies the style sheet for the statistic HTML file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteHtmlStyleSheet(StreamWriter stream)
        {
            if (stream == null) return false;

            stream.WriteLine("<style type=\"text/css\">");
            stream.WriteLine("/* <![CDATA[ */");
            stream.WriteLine("		* { font-family:sans-serif; font-size:small; vertical-align:top; }");
            stream.WriteLine("		p { text-align:right; }");
            stream.WriteLine("		table { border:2px solid black; border-collapse:collapse; }");
            stream.WriteLine("		table.main { border:2px solid black; border-collapse:collapse; width:100%;}");
            stream.WriteLine("		table.footer { border:0px solid white; }");
            stream.WriteLine("		table.graph { border:thin solid white; }");
            stream.WriteLine("		table.scale { border:thin solid white; table-layout:fixed; }");
            stream.WriteLine("		td.footer { border:0px solid white; }");
            stream.WriteLine("		td.graph { border:0px solid white; padding:0px; height:20px; background-color: gray;}");
            stream.WriteLine("		td.graph_white { border:0px solid white; padding:0px; height:20px; background-color: white; text-align:center; }");
            stream.WriteLine("		td.scale { border:0px solid white; padding:0px; height:10px; background-color: black; }");
            stream.WriteLine("		td.scale_white { border:0px solid white; padding:0px; background-color: white; }");
            stream.WriteLine("		td.scalecaption { border:0px solid white; padding:0px; text-align:center; }");
            stream.WriteLine("		th.main { border:1px solid black; padding:  5px; border-bottom:double; }");
            stream.WriteLine("		th.grap { border:1px solid black; padding:  5px; border-bottom:double; text-align:left; }");
            stream.WriteLine("		td.main { border:1px solid gray; text-align:right; white-space:nowrap; }");
            stream.WriteLine("		td.grap { border:1px solid gray; text-align:left; }");

            // get the maximum graph
            int max_graph_num = m_list_export_columns.GetMaxColumn(StatisticColumnList.EGraphTextColumn.GRAPH_COLUMN);

            stream.WriteLine("	/* ]]> */");
            stream.WriteLine("</style>");

            return true;
        }

        /// <summary>
        /// Copies the header of a CSV file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteCsvHeader(StreamWriter stream)
        {
            if (stream == null) return false;

            // no header create yet
            return true;
        }

        /// <summary>
        /// Copies the complete statistic table to the output CSV file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <param name="char_separator">Separator character for the different columns.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteCsvData(StreamWriter stream, string char_separator)
        {
            string text;
            string[] lines;

            // export data in CSV formoat
            Matrix create_matrix;
            if (stream == null) return false;
            ECurrentMatrixData act_data = new ECurrentMatrixData();

            // create the matrix, add the text and close
            if ((create_matrix = new Matrix(m_last_statistics_matrix)) == null) return false;

            // update the matrix with export format
            act_data.matrix = create_matrix;
			m_list_export_columns.CreateColumnList();
            act_data.column_list = m_list_export_columns;
            if (UpdateMatrix(ref act_data) == false)
                return false;

            // read all matrix cells and make csv from those cells
            text = "";
            if (create_matrix.GetText(MatrixCell.ETextFormat.SEPERATOR, char_separator, ref text) == true)
            {
                // write the text in the stream
                lines = text.Split('\n');
                for (int count = 0; count < lines.Length; ++count)
                {
                    stream.WriteLine(lines[count]);
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the end of a CSV file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteCsvFooter(StreamWriter stream)
        {
            if (stream == null) return false;

            // no footer create yet
            return true;
        }

        /// <summary>
        /// Copies the header of a ASCII file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteAsciiHeader(StreamWriter stream)
        {
            if (stream == null) return false;

            // no header create yet
            return true;
        }

        /// <summary>
        /// Copies the complete statistic table to the output ASCII file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteAsciiData(StreamWriter stream)
        {
            string td_text;
            string[] lines;
            Matrix create_matrix;

            if (stream == null) return false;
            ECurrentMatrixData act_data = new ECurrentMatrixData();

            // create the matrix, add the text and close
            if ((create_matrix = new Matrix(m_last_statistics_matrix)) == null) return false;

            act_data.matrix = create_matrix;
			m_list_export_columns.CreateColumnList();
            act_data.column_list = m_list_export_columns;
            if (UpdateMatrix(ref act_data) == false)
                return false;

            td_text = "";
            if (create_matrix.GetText(MatrixCell.ETextFormat.ASCII_TABLE, "", ref td_text) == true)
            {
                // write the text in the stream
                lines = td_text.Split('\n');
                for (int count = 0; count < lines.Length; ++count)
                {
                    stream.WriteLine(lines[count]);
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the end of a ASCII file.
        /// </summary>
        /// <param name="stream">Stream to the target host.</param>
        /// <returns>Success of the operation.</returns>
        bool WriteAsciiFooter(StreamWriter stream)
        {
            if (stream == null) return false;
            stream.WriteLine("brabevex Software (http://www.brabevex.example)");

            return true;
        }
        /// <summary>
        /// Evaluate the two strings with the board informations.
        /// </summary>
        /// <param name="board_type">board_type</param>
        /// <param name="serial_number">serial_number</param>
        void GetBoardInfos(out string board_type, out string serial_number)
        {
            board_type = System.Web.HttpUtility.HtmlEncode(m_hardware_info.board_type.ToString());
            // The serial number is written as at least four hex digits, for example 255 gives
            // 0x00FF.
            serial_number = System.Web.HttpUtility.HtmlEncode(("0x" + m_hardware_info.serial_number.ToString("X4")));
        }




        /// <summary>
        /// Internally used structure to transfer the data.
        /// </summary>
        public struct ECurrentMatrixData
        {
            /// <summary> Matrix to add data to.</summary>
            public Matrix matrix;
            /// <summary> Current matrix line</summary>
			public MatrixLine line;
			/// <summary> Current evaluated matrix cell.</summary>
			public MatrixCell cell;
			/// <summary> Columns being displayed</summary>
			public StatisticColumnList column_list;

			/// <summary> True if new data was added to the matrix.</summary>
            public bool has_new_data;

			/// <summary> True if some data was deleted or updated inside the matrix.</summary>
			public bool data_updated;
			
			/// <summary> True if some lines were deleted.</summary>
            public bool data_deleted;
		}
    }
}

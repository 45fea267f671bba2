/*
 * Draws a master run's commands into a virtual AdvancedLister, one row per BasicApiCommand in
 * m_command_items, matched by index. For each RowNeeded, DrawMessage fills the row from left to
 * right: type icon, name, status, a type-specific block that DrawTransmissionResults stacks as
 * lines, and the loop count. GetMessageList or ShowMessageList installs the list and sets
 * RowCount. UpdateResultList stores transmit progress, and it repaints only after a 50 ms timer
 * raises a flag on every tenth tick. A context menu toggles columns through m_column_states and a
 * header rebuild, and row clicks set the selection and raise events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class MasterResultViewController
    {
        #region public types -------------------------------------------------

        /// <summary>
        /// Icon kinds that result items report as StatusIcon or as testpin states. GetResultIcon
        /// turns each one into a bitmap, and NONE gives no icon, so DrawMessageStatus draws nothing
        /// for it.
        /// </summary>
        public enum EIconType
        {
            OK,
            ERR,
            VCC_ERR,
            TX,
            RX,
            HI_OK,
            LO_OK,
            HI_ERR,
            LO_ERR,
            HI_DONTCARE,
            LO_DONTCARE,
            HI_OUT,
            LO_OUT,
            TIMEOUT,
            CMD_I2C,
            CMD_DORLENEX,
            CMD_SMB,
            CMD_PAUSE,
            CMD_INPUT,
            CMD_OUTPUT,
            CMD_FOLDER,
            ADR_10BIT,
            ADR_8BIT,
            ADR_7BIT,
            DATA_NACK,
            ADR_NACK,
            PEC_ERR,
            NONE
        }

        /// <summary>
        /// One stacked line in the data/values area. Data is the title in the DATA column, and
        /// Value is drawn in black in the VALUES column with ValueError appended right after it. An
        /// Image, when set, replaces both texts. Each constructor fills the strings it does not
        /// take with string.Empty, which DrawTransmissionResults compares against to decide what to
        /// draw and which colour to use.
        /// </summary>
        private class ResultListEntry
        {
            public ResultListEntry()
            {
                m_data = string.Empty;
                m_value = string.Empty;
                m_value_error = string.Empty;
                m_image = null;
            }
            public ResultListEntry(string data)
            {
                m_data = data;
                m_value = string.Empty;
                m_value_error = string.Empty;
                m_image = null;
            }
            public ResultListEntry(string data, string value)
            {
                m_data = data;
                m_value = value;
                m_value_error = string.Empty;
                m_image = null;
            }
            public ResultListEntry(string data, Image image)
            {
                m_data = data;
                m_value = string.Empty;
                m_value_error = string.Empty;
                m_image = image;
            }
            public ResultListEntry(string data, string value, Image image)
            {
                m_data = data;
                m_value = value;
                m_value_error = string.Empty;
                m_image = image;
            }
            public ResultListEntry(string data, string value, string value_error)
            {
                m_data = data;
                m_value = value;
                m_value_error = value_error;
                m_image = null;
            }
            public ResultListEntry(string data, string value, string value_error, Image image)
            {
                m_data = data;
                m_value = value;
                m_value_error = value_error;
                m_image = image;
            }

            public string Data
            {
                get { return m_data; }
            }

            public Image Image
            {
                get
                {
                    return m_image;
                }
            }

            public string Value
            {
                get
                {
                    return m_value;
                }
            }

            public string ValueError
            {
                get { return m_value_error; }
            }

            private string m_data;
            private string m_value;
            /// <summary>
            /// Text drawn right after Value; a non-empty ValueError is drawn in red.
            /// </summary>
            private string m_value_error;
            /// <summary>
            /// When not null, it is drawn in the VALUES column instead of Value and ValueError.
            /// </summary>
            private Image m_image;
        }

        #endregion

        #region event handling -----------------------------------------------

        /// <summary>
        /// Raised on any row double-click and carries no row data. Handlers read SelectedItem,
        /// which holds the item of the last accepted single click.
        /// </summary>
        public event EventHandler ResultListItemDoubleClicked;

        /// <summary>
        /// Raised after a click on a row inside the command list has updated SelectedItem.
        /// </summary>
        public event EventHandler ResultListItemSelected;

        #endregion

        #region public methods -----------------------------------------------

        /// <summary>
        /// Wires itself to the given lister. It builds the columns from m_column_states, installs a
        /// context menu with one item per column, subscribes to row drawing and mouse events, and
        /// starts the refresh timer. m_column_states must be filled before SetAdvancedListerHeader
        /// runs, because the header indexes it by column type.
        /// </summary>
        public MasterResultViewController(AdvancedLister advanced_lister)
        {
            m_advanced_lister = advanced_lister;
            // The OK icon's size sets the line height of every text block and part of the address
            // column width.
            m_image_size = GetResultIcon(EIconType.OK).Size;
            m_font = new Font("Lucida Console", 8);
            m_pen = new Pen(SystemColors.Control);
            m_solid_brush = new SolidBrush(Color.Black);
            // Red brush for ValueError text and error lines.
            m_solid_brush_error = new SolidBrush(Color.Red);
            m_update_in_progress = false;

            m_columns = new List<AdvListerColumn>();
            m_column_states = new List<bool>();

            // TRANSMISSION_ERROR both labels error lines and marks them for red drawing, so it is
            // fixed here once per instance.
            if (Language.IsGerman)
                TRANSMISSION_ERROR = m_transmission_error_g;
            else
                TRANSMISSION_ERROR = m_transmission_error_e;

            // init column states
            for (int i = 0; i < MasterResultColumns.GetColumnTypeCount(); i++)
            {
                // One flag per column type, all visible at start, indexed by
                // (int)MasterResultColumn.ColumnType.
                m_column_states.Add(true);
            }

            // init master result columns
            m_master_result_column = new MasterResultColumns(m_advanced_lister.Graphics);

            // init advanced lister    
            SetAdvancedListerHeader(m_master_result_column);

            // create context menu
            ContextMenuStrip context_menu_strip = new ContextMenuStrip();
            // The check margin shows which columns are visible.
            context_menu_strip.ShowCheckMargin = true;

            // Menu items are added in m_columns order. context_menu_item_Click rebuilds
            // m_column_states from the items in that same order, so that order must match the
            // ColumnType indexes.
            foreach (AdvListerColumn column in m_columns)
            {
                ToolStripMenuItem context_menu_item = new ToolStripMenuItem();
                context_menu_item.Text = column.Text;
                context_menu_strip.Items.Add(context_menu_item);
                context_menu_item.Checked = true;
                // Checked stays in step with m_column_states only because the click handler
                // toggles it itself.
                context_menu_item.Click += new EventHandler(context_menu_item_Click);
            }

            m_advanced_lister.ContextMenuStrip = context_menu_strip;
            // The lister is virtual: it asks for each visible row, and DrawMessage paints that row
            // from m_command_items.
            m_advanced_lister.RowNeeded += new EventHandler<AdvancedLister.RowNeededEventArgs>(m_advanced_lister_RowNeeded);
            m_advanced_lister.RowMouseClicked += new System.EventHandler<AdvancedLister.RowMouseClickedEventArgs>(m_advanced_lister_RowMouseClicked);
            m_advanced_lister.RowMouseDoubleClicked += new EventHandler<AdvancedLister.RowMouseDoubleClickedEventArgs>(m_advanced_lister_RowMouseDoubleClicked);

            // init data
            m_command_items = new List<BasicApiCommand>();

            // init update progress
            m_transmit_prog.m_current_index = 0;
            m_transmit_prog.m_current_pos = 0;
            m_transmit_prog.m_max_pos = 0;
            
            // A Windows Forms timer, so it ticks on the UI thread every 50 ms. Every tenth tick
            // triggers a repaint, and a pending header rebuild is done on the next tick.
            m_adv_lister_update_timer = new Timer();
            m_adv_lister_update_timer.Interval = 50;
            m_adv_lister_update_timer.Tick += new EventHandler(m_adv_lister_update_timer_Tick);
            m_adv_lister_update = false;

            // start update timer
            m_adv_lister_update_timer.Start();
        }

        /// <summary>
        /// Returns the result item of the command at a row index; an index outside m_command_items
        /// throws.
        /// </summary>
        public MasterResultListItem this[int index]
        {
            get
            {
                return m_command_items[index].ResultListItem;
            }
        }

        /// <summary>
        /// Number of commands, which is also the row count set by GetMessageList and
        /// ShowMessageList; Clear leaves it unchanged.
        /// </summary>
        public int Count
        {
            get
            {
                return m_command_items.Count;
            }
        }

        /// <summary>
        /// The item of the last row clicked inside the list, or null until one is clicked. Loading
        /// a new list does not reset it.
        /// </summary>
        public MasterResultListItem SelectedItem
        {
            get
            {
                if (m_result_list_item_selected != null)
                    return m_result_list_item_selected;
                else
                    return null;
            }
        }

        /// <summary>
        /// Called by the timer every tenth tick without progress, so the stored transmit progress
        /// is kept.
        /// </summary>
        public void UpdateResultList()
        {
            UpdateResultList(null);
        }
        
        /// <summary>
        /// Stores the running command's progress when given. It invalidates the lister only if the
        /// timer has set m_adv_lister_update_result since the last repaint, so frequent progress
        /// reports lead to at most one repaint per flag.
        /// </summary>
        public void UpdateResultList(BasicApiCommand.StatusUpdateEventArgs suea)
        {
            // A call made while another is running returns at once, without storing its progress.
            if (m_update_in_progress)
                return;

            try
            {
                if (suea != null)
                {
                    m_transmit_prog.m_current_index = suea.CurrentIndex;
                    m_transmit_prog.m_current_pos = suea.CurrentPos;
                    m_transmit_prog.m_max_pos = suea.MaxPos;
                }

                m_update_in_progress = true;

                // Clearing the flag here means the next repaint waits until the timer sets it
                // again, ten ticks later.
                if (m_adv_lister_update_result)
                {
                    m_advanced_lister.Invalid();
                    m_adv_lister_update_result = false;
                }
            }
            finally
            {
                m_update_in_progress = false;
            }
        }

        /// <summary>
        /// Empties the lister only. m_command_items, Count and the indexer still refer to the
        /// previous commands until a new list is installed.
        /// </summary>
        public void Clear()
        {
            m_advanced_lister.Clear();
        }

        /// <summary>
        /// Linear search that returns the first command whose ResultListItem == the given item, or
        /// null if none matches.
        /// </summary>
        public BasicApiCommand GetBasicApiCommand(MasterResultListItem result_list_item)
        {
            foreach (BasicApiCommand basic_api_command in m_command_items)
                if (basic_api_command.ResultListItem == result_list_item)
                    return basic_api_command;
            return null;
        }

        /// <summary>
        /// Clears the lister, then builds the folder's execution order into element_list and lets
        /// MasterExecutionList fill the caller's command_list from those elements. The lister shows
        /// that same list object, and RowCount is set last so it reflects the filled list.
        /// </summary>
        public void GetMessageList(MasterDataFolder macro_list, List<BasicApiCommand> command_list, List<InputFileEntry> file_list)
        {
            m_advanced_lister.Clear();
            // The field refers to the caller's list, which the next steps fill.
            m_command_items = command_list;

            List<IMasterDocumentElement> element_list = new List<IMasterDocumentElement>();

            MasterExecutionList.FillCommandList(macro_list, element_list);

            MasterExecutionList.CreateApiCommandList(command_list, element_list, file_list);
            
            m_advanced_lister.RowCount = m_command_items.Count;
        }

        /// <summary>
        /// Shows the given commands as they stand, e.g. those of the last run in a print lister.
        /// </summary>
        public void ShowMessageList(List<BasicApiCommand> command_list)
        {
            m_advanced_lister.Clear();
            // none of them is in progress
            m_transmit_prog.m_current_index = -1;
            // Keeps a reference to the caller's list rather than a copy.
            m_command_items = command_list;
            m_advanced_lister.RowCount = m_command_items.Count;
        }

        /// <summary>
        /// Selects the first row whose command was built from the given document element, compared
        /// by reference. Anything that is not an IMasterDataCommand, or an empty lister, leaves the
        /// selection unchanged.
        /// </summary>
        public void ShowCommand(object command)
        {
            if (command is IMasterDataCommand)
            {
                for (int i = 0; i < m_command_items.Count; i++)
                {
                    if (m_command_items[i].DocumentElement == command && m_advanced_lister.RowCount>0)
                    {
                        m_advanced_lister.SelectRow = i;
                        break;
                    }
                }
            }
        }
        
        #endregion

        #region private methods ----------------------------------------------

        /// <summary>
        /// Paints one row for RowNeeded. draw_point.X moves right by each drawn column's width, and
        /// each type-specific method draws its own lines downwards. The result item's class picks
        /// the branch and the cast of the command, so a command whose ResultListItem class does not
        /// match its command class throws InvalidCastException.
        /// </summary>
        private void DrawMessage(AdvListerRow row)
        {
            PointF draw_point = new Point(2, 0);

            // row.Index is the lister row number and must be below m_command_items.Count.
            MasterResultListItem result_list_item = m_command_items[(int)row.Index].ResultListItem;
            BasicApiCommand api_command = m_command_items[(int)row.Index];

            // The LOOP column grows to fit the count text plus 4 pixels; for example, text 30
            // pixels wide makes it 34. The header itself is rebuilt on the next timer tick, not
            // during painting.
            int loop_width = m_master_result_column.GetStringWidth(api_command.LoopCount.ToString());
            if (loop_width + 4 > m_master_result_column.GetColumnWidth(MasterResultColumn.ColumnType.LOOP))
            {
                m_master_result_column.SetColumnWidth(MasterResultColumn.ColumnType.LOOP, loop_width + 4);
                m_adv_lister_update = true;
            }

            // draw message type
            DrawMessageType(row, api_command.DocumentElement.MessageTypeName, ref draw_point);

            // draw message command name //            
            draw_point.Y += 2;
            // The 2 pixel offset added above lowers the name and every later block of this row.
            DrawMessageCommandName(row, api_command.DocumentElement.Name, ref draw_point);

            // draw message status //
            DrawMessageStatus(row, result_list_item, ref draw_point);

            // draw command message data //
            if (result_list_item is MasterResultListItemI2c)
            {
                // Each branch casts the command to the class matching the result item.
                // ApiCommandPause serves the testpin wait, testpin output and pause rows.
                DrawI2cMessage(row, (ApiCommandI2c)api_command, ref draw_point);
            }
            else if (result_list_item is MasterResultListItemDorlenex)
            {
                DrawDorlenexMessage(row, (ApiCommandDorlenex)api_command, ref draw_point);
            }
            else if (result_list_item is MasterResultListItemSmb)
            {
                DrawSmbSubMessage(row, (ApiCommandSmb)api_command, ref draw_point);
            }
            else if (result_list_item is MasterResultListItemTestpinWait)
            {
                DrawTestpinInMessage(row, (ApiCommandPause)api_command, ref draw_point);
            }
            else if (result_list_item is MasterResultListItemOutputTestpins)
            {
                DrawTestpinOutMessage(row, (ApiCommandPause)api_command, ref draw_point);
            }
            else if (result_list_item is MasterResultListItemPause)
            {
                DrawPauseMessage(row, (ApiCommandPause)api_command, ref draw_point);
            }

            // draw loop count
            DrawMessageLoop(row, api_command.LoopCount.ToString(), ref draw_point);
        }

        /// <summary>
        /// A hidden column draws nothing and does not move draw_point.X.
        /// </summary>
        private void DrawMessageCommandName(AdvListerRow row, string command_name, ref PointF draw_point)
        {
            if (!m_column_states[(int)MasterResultColumn.ColumnType.COMMAND_NAME])
                return;

            int column = (int)MasterResultColumn.ColumnType.COMMAND_NAME;
            row.DrawTextBlock(column, column, command_name, m_font, m_solid_brush, StringAlignment.Near, m_image_size.Height, 0, draw_point.Y);
            draw_point.X += row.Columns[column];
        }

        /// <summary>
        /// Drawn at the row's current Y in the LOOP column, the last one.
        /// </summary>
        private void DrawMessageLoop(AdvListerRow row, string loop, ref PointF draw_point)
        {
            if (!m_column_states[(int)MasterResultColumn.ColumnType.LOOP])
                return;

            int column = (int)MasterResultColumn.ColumnType.LOOP;
            row.DrawTextBlock(column, column, loop, m_font, m_solid_brush, StringAlignment.Near, m_image_size.Height, 0, draw_point.Y);
            // the last column no need to increment x position
        }

        /// <summary>
        /// Maps the message type name to its icon. A name not listed draws no icon, but the column
        /// width is still added.
        /// </summary>
        private void DrawMessageType(AdvListerRow row, string type, ref PointF draw_point)
        {
            if (!m_column_states[(int)MasterResultColumn.ColumnType.MESSAGE_TYPE])
                return;

            Image image = null;

            // Names are compared exactly, case included, e.g. "Cond.Wait" for a testpin wait.
            switch (type)
            {
                case "I2C":
                    image = BITMAP_MASTER_MSG_I2C16;
                    break;
                case "DORLENEX":
                    image = BITMAP_MASTER_MSG_DORLENEX16;
                    break;
                case "SMB":
                    image = BITMAP_MASTER_MSG_SMB16;
                    break;
                case "Pause":
                    image = BITMAP_MASTER_MSG_WAIT16;
                    break;
                case "Cond.Wait":
                    image = BITMAP_MASTER_MSG_TESTPIN_IN16;
                    break;
                case "Output":
                    image = BITMAP_MASTER_MSG_TESTPIN_OUT16;
                    break;
            }

            if (image != null)
            {
                row.DrawImage(image, draw_point.X, draw_point.Y);
            }

            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.MESSAGE_TYPE];
        }

        /// <summary>
        /// draws a complete i2c message with its sub messages
        /// </summary>
        private void DrawI2cMessage(AdvListerRow row, ApiCommandI2c api_command, ref PointF draw_point)
        {
            // Starts one pen width right of the current column edge, at the row's Y.
            PointF draw_pos = new PointF(draw_point.X + m_pen.Width, draw_point.Y);

            MasterMessageList message_list = (MasterMessageList)api_command.ApiMessage;
            MasterResultListItemI2c result_list_item = (MasterResultListItemI2c)m_command_items[(int)row.Index].ResultListItem;

            for (int i = 0; i < message_list.Count; i++)
            {
                DrawMessageAddress(row, message_list.GetItemAsMasterMessage(i).Address, ref draw_pos);
                DrawMessageFlags(row, message_list[i], ref draw_pos);

                bool draw_last_line = true;
                // Only the last sub message gets false, so separators are drawn under every sub
                // message except the last.
                if (i == message_list.Count - 1)
                    draw_last_line = false;

                DrawI2cMessageData(row, api_command, message_list, i, ref draw_pos, draw_last_line);
                // The next sub message starts 2 pixels below the lowest line the previous one
                // used, back at the address column.
                draw_pos = new PointF(draw_point.X + m_pen.Width, row.NextLinePosition.Y + 2);
            }
            
            // no need to change draw pos here. draw complete command                        
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.ADDRESS];
            // X moves past all four data columns at once, however many sub-message lines were
            // drawn.
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.FLAGS];
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.DATA];
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.VALUES];
        }

        /// <summary>
        /// draws a sub i2c message
        /// </summary>
        private void DrawI2cMessageData(AdvListerRow row, ApiCommandI2c api_command, MasterMessageList message_list, int index, ref PointF draw_pos, bool draw_last_line)
        {
            // Titles for the two lines of each sub message, picked by Language.IsGerman.
            const string english_data = "Data";
            const string english_length = "Length";
            const string german_data = "Wert";
            const string german_length = "Länge";
            string result_data = string.Empty;
            string result_data_error = string.Empty;
            string result_data_length = string.Empty;
            string result_data_length_error = string.Empty;

            string data_title;
            string length_title;

            // An index outside the message list draws nothing and leaves draw_pos unchanged.
            if (index < 0 || index >= message_list.Count)
                return;

            if (Language.IsGerman)
            {
                data_title = german_data;
                length_title = german_length;
            }
            else
            {
                data_title = english_data;
                length_title = english_length;
            }

            List<ResultListEntry> list_entries = new List<ResultListEntry>();
            bool error = false;
            NumberFormatInfo number_format = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            MasterResultListItemI2c result_list_item = (MasterResultListItemI2c)m_command_items[(int)row.Index].ResultListItem;

            // For an interrupted or failed command, each byte string is split into transferred and
            // not-transferred parts.
            if (ECommandExecutionState.INTERRUPTED == api_command.ExecutionState ||
                ECommandExecutionState.FINISHED_WITH_ERROR == api_command.ExecutionState)
            {
                error = true;
            }

            if (message_list[index] is MasterMessageTx)
            {
                // For the command currently running, the transferred count comes from the live
                // byte position. For all others, e.g. after ShowMessageList set the index to -1,
                // it comes from the stored counters.
                if (row.Index == m_transmit_prog.m_current_index)
                {
                    // "N0" uses the current culture's group separators; e.g. 1234 becomes "1,234"
                    // under an English culture.
                    result_data_length_error = GetI2cSubMsgPos(result_list_item, message_list, m_transmit_prog, index).ToString("N0", number_format);
                    result_data_length = result_list_item.TxDataBytes[index].Length.ToString("N0", number_format);
                }
                else
                {
                    result_data_length = result_list_item.TxDataBytes[index].Length.ToString("N0", number_format);
                    result_data_length_error = result_list_item.TxBytesTransferred[index].ToString("N0", number_format);
                }

                // Makes the length line read transferred/total, e.g. "3/4 Bytes" when three of
                // four bytes were sent.
                result_data_length_error += string.Format("/{0} Bytes", result_data_length);
                // result_data_error receives the transferred bytes and result_data the
                // untransferred ones. The entry built below passes them as Value, in black, and
                // ValueError, in red.
                FormatI2cDataTransmitResult(result_list_item, index, ref result_data_error, ref result_data, error);
            }
            else if (message_list[index] is MasterMessageRx)
            {
                if (row.Index == m_transmit_prog.m_current_index)
                {
                    result_data_length = result_list_item.RxNumberOfBytes[index].ToString("N0", number_format);
                    result_data_length_error = GetI2cSubMsgPos(result_list_item, message_list, m_transmit_prog, index).ToString("N0", number_format);
                }
                else
                {
                    result_data_length = result_list_item.RxNumberOfBytes[index].ToString("N0", number_format);
                    result_data_length_error = result_list_item.RxBytesTransferred[index].ToString("N0", number_format);
                }

                result_data_length_error += string.Format("/{0} Bytes", result_data_length);
                FormatI2cDataReceiveResult(result_list_item, index, ref result_data_error, ref result_data, error);
            }

            // Each sub message yields two lines: the data bytes and the transferred/total length.
            list_entries.Add(new ResultListEntry(data_title, result_data_error, result_data));
            list_entries.Add(new ResultListEntry(length_title, result_data_length_error));

            // For the last sub message of a failed command, its two lines get a closing separator
            // and the error line follows without one. The last sub message of a successful command
            // ends without a separator, and earlier sub messages always get one.
            if (!draw_last_line)
            {
                if (error)
                {
                    DrawTransmissionResults(row, list_entries, ref draw_pos, !draw_last_line);
                    list_entries.Clear();
                    GeneratorErrorEntry(api_command, ref list_entries);
                    DrawTransmissionResults(row, list_entries, ref draw_pos, draw_last_line);
                }
                else
                {
                    DrawTransmissionResults(row, list_entries, ref draw_pos, draw_last_line);
                }
            }
            else
            {
                DrawTransmissionResults(row, list_entries, ref draw_pos, draw_last_line);
            }
            // Advances past DATA and VALUES; DrawI2cMessage resets draw_pos after this call.
            draw_pos.X += row.Columns[(int)MasterResultColumn.ColumnType.DATA];
            draw_pos.X += row.Columns[(int)MasterResultColumn.ColumnType.VALUES];
        }

        /// <summary>
        /// draws a complete irda message with its sub messages
        /// </summary>
        private void DrawDorlenexMessage(AdvListerRow row, ApiCommandDorlenex api_command, ref PointF draw_point)
        {
            // A DORLENEX command holds a single message, so address, flags and values are drawn
            // once with no closing separator.
            PointF draw_pos = new PointF(draw_point.X + m_pen.Width, draw_point.Y);

            DorlenexMasterMessage master_message = (DorlenexMasterMessage)api_command.ApiMessage;
            MasterDataCommandDorlenex data_command = (MasterDataCommandDorlenex)api_command.DocumentElement;

            DrawMessageAddress(row, master_message.Address, ref draw_pos);
            DrawMessageFlags(row, master_message, ref draw_pos);
            DrawDorlenexMessageData(row, api_command, ref draw_pos);
        }

        /// <summary>
        /// Builds one line per value of the message, titled with the value group's name, then adds
        /// an error line if there is one. A null command draws nothing.
        /// </summary>
        private void DrawDorlenexMessageData(AdvListerRow row, ApiCommandDorlenex api_command, ref PointF draw_point)
        {
            bool error = false;

            if (api_command == null)
                return;

            if (ECommandExecutionState.INTERRUPTED == api_command.ExecutionState ||
                ECommandExecutionState.FINISHED_WITH_ERROR == api_command.ExecutionState)
            {
                error = true;
            }

            MasterDataCommandDorlenex data_command = (MasterDataCommandDorlenex)api_command.DocumentElement;
            ECommandExecutionState state = api_command.ExecutionState;
            MasterDorlenexInfo dev_info = data_command.RootFolder.DorlenexInfo;

            List<ResultListEntry> list_entries = new List<ResultListEntry>();

            DorlenexMasterMessageRx rx_command = api_command.ApiMessage as DorlenexMasterMessageRx;

            if (rx_command != null)
            {
                // Read messages list only values that are not write-only.
                for (int i = 0; i < rx_command.DataCount; i++)
                {
                    // Don't show entries for write-only fields because these can't be read!
                    if (rx_command.ValueGroup[i].Direction != DorlenexDevice.Value.Direction.WRITE_ONLY)
                    {
                        // On error, each line shows the name only, with no value.
                        if (!error)
                        {
                            list_entries.Add(new ResultListEntry(
                                rx_command.ValueGroup[i].Name,
                                ((MasterResultListItemDorlenex)api_command.ResultListItem).ValueString(i)));
                        }
                        else
                        {
                            list_entries.Add(new ResultListEntry(
                                rx_command.ValueGroup[i].Name));
                        }
                    }
                }
            }
            else
            {
                // Write messages list only values that are not read-only, and they show the value
                // string even when the command failed.
                DorlenexMasterMessageTx tx_command = api_command.ApiMessage as DorlenexMasterMessageTx;

                if (tx_command != null)
                {
                    for (int i = 0; i < tx_command.DataCount; i++)
                    {
                        // Don't show entries for read-only fields because these can't be written!
                        if (tx_command.ValueGroup[i].Direction != DorlenexDevice.Value.Direction.READ_ONLY)
                        {
                            list_entries.Add(new ResultListEntry(
                            tx_command.ValueGroup[i].Name,
                            ((MasterResultListItemDorlenex)api_command.ResultListItem).ValueString(i)));
                        }
                    }
                }
            }

            // A message that is neither Rx nor Tx leaves only the error line, if any.
            GeneratorErrorEntry(api_command, ref list_entries);
            DrawTransmissionResults(row, list_entries, ref draw_point, false);
        }

        /// <summary>
        /// Draws the address icon and hex text, optionally followed by a device alias. A hidden or
        /// zero-width column draws nothing and keeps draw_point.X.
        /// </summary>
        private void DrawMessageAddress(AdvListerRow row, I2cAddress i2c_address, ref PointF draw_point)
        {
            if (!m_column_states[(int)MasterResultColumn.ColumnType.ADDRESS])
                return;

            Image image = null;
            int column = (int)MasterResultColumn.ColumnType.ADDRESS;
            if (row.Columns[column] <= 0)
                return;

            string address_value = string.Empty;
            // Ten-bit addresses use three hex digits and 7-bit ones two, e.g. 0x50 prints "0x50"
            // and 0x3A5 prints "0x3A5".
            if (i2c_address.IsTenBitAddress)
            {
                image = BITMAP_TRACER_ADDR10;
                address_value = string.Format("0x{0:X3}", i2c_address.Address);
            }
            else
            {
                image = BITMAP_TRACER_ADDR7;
                address_value = string.Format("0x{0:X2}", i2c_address.Address);
            }
            
            // When the result item carries DORLENEX info that maps this address, the mapped alias
            // is appended after a space.
            MasterDorlenexInfo dev_info = m_command_items[(int)row.Index].ResultListItem.DorlenexInfo;
            if (dev_info != null)
            {
                MappedDeviceDescription mappedDevice = dev_info.GetMappedDevice(i2c_address);
                if (mappedDevice != null)
                {
                    address_value = string.Format("{0} {1}", address_value, mappedDevice.AliasName);
                }
            }

            row.DrawImage(image, draw_point.X, draw_point.Y);
            // The text starts 2 pixels right of the icon, with a line height of the icon height
            // plus 1.
            row.DrawTextBlock(column, column, address_value, m_font, m_solid_brush, StringAlignment.Near, image.Size.Height + 1, image.Size.Width + 2, draw_point.Y);

            draw_point.X += row.Columns[column];
        }

        /// <summary>
        /// Picks a direction icon from the message class: transmit, receive, or both for SMBus
        /// process calls and block write-read. Quick commands follow their TxDirection.
        /// </summary>
        private void DrawMessageFlags(AdvListerRow row, object master_message, ref PointF draw_point)
        {
            if (!m_column_states[(int)MasterResultColumn.ColumnType.FLAGS])
                return;

            Image image = null;
            int column = (int)MasterResultColumn.ColumnType.FLAGS;
            if (row.Columns[column] <= 0)
                return;
            
            // Any I2C master message that is not a transmit counts as a receive.
            if (master_message is MasterMessage)
            {
                if (master_message is MasterMessageTx)
                {
                    image = BITMAP_TRACER_TX;
                }
                else
                {
                    image = BITMAP_TRACER_RX;
                }
            }
            else if (master_message is DorlenexMasterMessage)
            {
                if (master_message is DorlenexMasterMessageTx)
                {
                    image = BITMAP_TRACER_TX;
                }
                else if (master_message is DorlenexMasterMessageRx)
                {
                    image = BITMAP_TRACER_RX;
                }
            }
            else if (master_message is SmbMasterMessage)
            {
                if (master_message is SmbMasterMessageSendByte ||
                    master_message is SmbMasterMessageWriteByte || master_message is SmbMasterMessageWriteWord ||
                    master_message is SmbMasterMessageWrite32 || master_message is SmbMasterMessageWrite64 ||
                    master_message is SmbMasterMessageBlockWrite)
                {
                    image = BITMAP_TRACER_TX;
                }
                else if (master_message is SmbMasterMessageReceiveByte ||
                         master_message is SmbMasterMessageReadByte || master_message is SmbMasterMessageReadWord ||
                         master_message is SmbMasterMessageRead32 || master_message is SmbMasterMessageRead64 ||
                         master_message is SmbMasterMessageBlockRead)
                {
                    image = BITMAP_TRACER_RX;
                }
                else if (master_message is SmbMasterMessageCmdProcessCall ||
                         master_message is SmbMasterMessageBlockWriteRead)
                {
                    // A transfer in both directions gets the combined icon.
                    image = BITMAP_TRACER_TX_RX;
                }
                else if (master_message is SmbMasterMessageQuickCommand)
                {
                    if (((SmbMasterMessageQuickCommand)master_message).TxDirection)
                        image = BITMAP_TRACER_TX;
                    else
                        image = BITMAP_TRACER_RX;
                }
            }

            row.DrawImage(image, draw_point.X, draw_point.Y);
            draw_point.X += row.Columns[column];
        }

        /// <summary>
        /// Draws the StatusIcon of the six known result item classes. NONE, or any other class,
        /// draws no icon but still advances past the column.
        /// </summary>
        private void DrawMessageStatus(AdvListerRow row, MasterResultListItem result_list_item, ref PointF draw_point)
        {
            if (!m_column_states[(int)MasterResultColumn.ColumnType.STATUS])
                return;

            Image image = null;
            int column = (int)MasterResultColumn.ColumnType.STATUS;
            if (row.Columns[column] <= 0)
                return;

            EIconType icon_type = EIconType.NONE;

            if (result_list_item is MasterResultListItemI2c)
                icon_type = ((MasterResultListItemI2c)result_list_item).StatusIcon;
            else if (result_list_item is MasterResultListItemDorlenex)
                icon_type = ((MasterResultListItemDorlenex)result_list_item).StatusIcon;
            else if (result_list_item is MasterResultListItemOutputTestpins)
                icon_type = ((MasterResultListItemOutputTestpins)result_list_item).StatusIcon;
            else if (result_list_item is MasterResultListItemPause)
                icon_type = ((MasterResultListItemPause)result_list_item).StatusIcon;
            else if (result_list_item is MasterResultListItemSmb)
                icon_type = ((MasterResultListItemSmb)result_list_item).StatusIcon;
            else if (result_list_item is MasterResultListItemTestpinWait)
                icon_type = ((MasterResultListItemTestpinWait)result_list_item).StatusIcon;

            if (m_column_states[(int)MasterResultColumn.ColumnType.STATUS])
            {
                if (icon_type != EIconType.NONE)
                {
                    image = GetResultIcon(icon_type);
                    row.DrawImage(image, draw_point.X, draw_point.Y);
                }
                draw_point.X += row.Columns[column];
            }
        }

        /// <summary>
        /// Shows one Interval line, timer value over pause length, plus an error line if there is
        /// one.
        /// </summary>
        private void DrawPauseMessage(AdvListerRow row, ApiCommandPause api_command, ref PointF draw_point)
        {
            MasterResultListItemPause result_list_item = (MasterResultListItemPause)m_command_items[(int)row.Index].ResultListItem;
            // X is 0 because DrawTransmissionResults draws relative to its own columns and ignores
            // the incoming X.
            PointF draw_pos = new PointF(0, draw_point.Y);

            string title = "Interval";
            // For example, a timer at 250 of a 1000 pause gives "250/1000".
            string value = string.Format("{0}/{1}", result_list_item.TimerValue, result_list_item.PauseLength);
            List<ResultListEntry> list_entries = new List<ResultListEntry>();
            list_entries.Add(new ResultListEntry(title, value));

            GeneratorErrorEntry(api_command, ref list_entries);
            DrawTransmissionResults(row, list_entries, ref draw_pos, false);
        }

        /// <summary>
        /// draws a complete Smb sub message
        /// </summary>
        /// 
        private void DrawSmbSubMessage(AdvListerRow row, ApiCommandSmb api_command, ref PointF draw_point)
        {
            // Drawn like one I2C sub message: address, flags and the data lines of a single SMBus
            // message.
            PointF draw_pos = new PointF(draw_point.X + m_pen.Width, draw_point.Y);

            SmbMasterMessage master_command = (SmbMasterMessage)api_command.ApiMessage;

            DrawMessageAddress(row, master_command.Address, ref draw_pos);
            DrawMessageFlags(row, master_command, ref draw_pos);
            DrawSmbSubMessageData(row, api_command, ref draw_pos);

            // always one line 
            draw_pos = new PointF(draw_point.X + m_pen.Width, row.NextLinePosition.Y + 3 * m_pen.Width);

            // no need to change draw pos here. draw complete command                        
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.ADDRESS];
            // Advances past all four data columns, as DrawI2cMessage does.
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.FLAGS];
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.DATA];
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.VALUES];
        }

        /// <summary>
        /// Lists the Type line, then PEC for all but quick commands, and the command byte for all
        /// but quick commands and send/receive byte. The data lines for the transfer kind follow,
        /// and finally an error line if the command failed.
        /// </summary>
        private void DrawSmbSubMessageData(AdvListerRow row, ApiCommandSmb api_command, ref PointF draw_point)
        {
            List<ResultListEntry> list_entries = new List<ResultListEntry>();
            
            string title_type = "Type ";
            string title_command = "Command ";
            string title_pec = "PEC";
            string title_data = "Data";
            string rx_data = "RX Data ";
            string tx_data = "TX Data ";
            SmbMasterMessage master_command = (SmbMasterMessage)api_command.ApiMessage;
            MasterResultListItemSmb result_list_item = (MasterResultListItemSmb)m_command_items[(int)row.Index].ResultListItem;
            ECommandExecutionState state = api_command.ExecutionState;
            // A failed command shows data meant to be sent as ValueError, in red, and data meant
            // to be received as a title with no value.
            bool error = state == ECommandExecutionState.INTERRUPTED || state == ECommandExecutionState.FINISHED_WITH_ERROR;

            if (master_command is SmbMasterMessageQuickCommand)
            {
                list_entries.Add(new ResultListEntry(title_type, result_list_item.Type));
            }
            else if (master_command is SmbMasterMessageSendByte ||
                     master_command is SmbMasterMessageReceiveByte)
            {
                list_entries.Add(new ResultListEntry(title_type, result_list_item.Type));
                list_entries.Add(new ResultListEntry(title_pec, result_list_item.PEC));

                if (!error)
                {
                    if (master_command is SmbMasterMessageSendByte)
                        list_entries.Add(new ResultListEntry(title_data, result_list_item.TxValue));
                    else
                        list_entries.Add(new ResultListEntry(title_data, result_list_item.RxValue));
                }
                else
                {
                    // On error, the byte meant to be sent appears in red, and a received byte is
                    // left blank.
                    if (master_command is SmbMasterMessageSendByte)
                        list_entries.Add(new ResultListEntry(title_data, string.Empty, result_list_item.TxValue));
                    else
                        list_entries.Add(new ResultListEntry(title_data));
                }
            }
            else if (master_command is SmbMasterMessageWriteByte ||
                     master_command is SmbMasterMessageWriteWord || master_command is SmbMasterMessageWrite32 ||
                     master_command is SmbMasterMessageWrite64 || master_command is SmbMasterMessageBlockWrite)
            {
                list_entries.Add(new ResultListEntry(title_type, result_list_item.Type));
                list_entries.Add(new ResultListEntry(title_pec, result_list_item.PEC));
                list_entries.Add(new ResultListEntry(title_command, result_list_item.CommandByte));

                if (!error)
                {
                    if (master_command is SmbMasterMessageBlockWrite)
                        list_entries.Add(new ResultListEntry(title_data, GetHexString(result_list_item.TxData)));
                    else if (master_command is SmbMasterMessageWriteByte ||
                             master_command is SmbMasterMessageWriteWord || master_command is SmbMasterMessageWrite32 ||
                             master_command is SmbMasterMessageWrite64)
                    {
                        list_entries.Add(new ResultListEntry(title_data, result_list_item.TxValue));
                    }
                }
                else
                {
                    if (master_command is SmbMasterMessageBlockWrite)
                        list_entries.Add(new ResultListEntry(title_data, string.Empty, GetHexString(result_list_item.TxData)));
                    else if (master_command is SmbMasterMessageWriteByte ||
                             master_command is SmbMasterMessageWriteWord || master_command is SmbMasterMessageWrite32 ||
                             master_command is SmbMasterMessageWrite64)
                    {
                        list_entries.Add(new ResultListEntry(title_data, string.Empty, result_list_item.TxValue));
                    }
                }
            }
            else if (master_command is SmbMasterMessageReadByte || master_command is SmbMasterMessageBlockRead ||
                     master_command is SmbMasterMessageReadWord || master_command is SmbMasterMessageRead32 ||
                     master_command is SmbMasterMessageRead64)
            {
                list_entries.Add(new ResultListEntry(title_type, result_list_item.Type));
                list_entries.Add(new ResultListEntry(title_pec, result_list_item.PEC));
                list_entries.Add(new ResultListEntry(title_command, result_list_item.CommandByte));

                if (!error)
                {
                    if (master_command is SmbMasterMessageBlockRead)
                        list_entries.Add(new ResultListEntry(title_data, GetHexString(result_list_item.RxData)));
                    else if (master_command is SmbMasterMessageReadByte || master_command is SmbMasterMessageReadWord ||
                             master_command is SmbMasterMessageRead32 || master_command is SmbMasterMessageRead64)
                    {
                        list_entries.Add(new ResultListEntry(title_data, result_list_item.RxValue));
                    }
                }
                else
                {
                    // On error, reads show only the title, for both blocks and single values.
                    list_entries.Add(new ResultListEntry(title_data));
                }
            }
            else if (master_command is SmbMasterMessageCmdProcessCall || master_command is SmbMasterMessageBlockWriteRead)
            {
                list_entries.Add(new ResultListEntry(title_type, result_list_item.Type));
                list_entries.Add(new ResultListEntry(title_pec, result_list_item.PEC));
                list_entries.Add(new ResultListEntry(title_command, result_list_item.CommandByte));

                // Process call and block write-read show both directions, the TX line first and
                // then RX. Single values come as text, and blocks go through GetHexString.
                if (!error)
                {
                    if (master_command is SmbMasterMessageCmdProcessCall)
                        list_entries.Add(new ResultListEntry(tx_data, result_list_item.TxValue));
                    else
                        list_entries.Add(new ResultListEntry(tx_data, GetHexString(result_list_item.TxData)));

                    if (master_command is SmbMasterMessageCmdProcessCall)
                        list_entries.Add(new ResultListEntry(rx_data, result_list_item.RxValue));
                    else
                        list_entries.Add(new ResultListEntry(rx_data, GetHexString(result_list_item.RxData)));
                }
                else
                {
                    if (master_command is SmbMasterMessageCmdProcessCall)
                        list_entries.Add(new ResultListEntry(tx_data, string.Empty, result_list_item.TxValue));
                    else
                        list_entries.Add(new ResultListEntry(tx_data, string.Empty, GetHexString(result_list_item.TxData)));
                    
                    // On error, the RX line has no value.
                    list_entries.Add(new ResultListEntry(rx_data));
                }
            }

            GeneratorErrorEntry(api_command, ref list_entries);
            DrawTransmissionResults(row, list_entries, ref draw_point, false);
            // Advances past DATA and VALUES for the caller.
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.DATA];
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.VALUES];
        }

        /// <summary>
        /// Adds one line per testpin whose state is HI or LO with OK or ERR, showing the state
        /// icon, followed by a timer line when that pin's timer is enabled. Pins in any other state
        /// are skipped.
        /// </summary>
        private void DrawTestpinInMessage(AdvListerRow row, ApiCommandPause api_command, ref PointF draw_point)
        {
            MasterResultListItemTestpinWait result_list_item = (MasterResultListItemTestpinWait)m_command_items[(int)row.Index].ResultListItem;
            
            PointF draw_pos = draw_point;
            Image image = null;

            List<ResultListEntry> list_entries = new List<ResultListEntry>();
            string title = string.Empty;
            string value = string.Empty;
            // TimerEnabled, TimerValue and TimerLimit are indexed by the same pin number, so each
            // must be at least as long as TestpinStates.
            for (int i = 0; i < result_list_item.TestpinStates.Length; i++)
            {
                image = null;
                switch (result_list_item.TestpinStates[i])
                {
                    case EIconType.HI_ERR: image = BITMAP_TRACER_HIGH_ERR; break;
                    case EIconType.HI_OK: image = BITMAP_TRACER_HIGH_OK; break;
                    case EIconType.LO_ERR: image = BITMAP_TRACER_LOW_ERR; break;
                    case EIconType.LO_OK: image = BITMAP_TRACER_LOW_OK; break;
                }
                if (image != null)
                {
                    string data = string.Format("Testpin {0}", i);
                    list_entries.Add(new ResultListEntry(data, image));
                    if (result_list_item.TimerEnabled[i])
                    {
                        // A timer that reached its limit is labelled Elapsed, otherwise Timeout;
                        // e.g. 100/100 is Elapsed and 40/100 is Timeout.
                        if (result_list_item.TimerValue[i] == result_list_item.TimerLimit[i])
                        {
                            title = "Elapsed";
                        }
                        else
                        {
                            title = "Timeout";
                        }
                        value = string.Format("{0}/{1}", result_list_item.TimerValue[i], result_list_item.TimerLimit[i]);
                        list_entries.Add(new ResultListEntry(title, value));
                    }
                }
            }

            GeneratorErrorEntry(api_command, ref list_entries);
            DrawTransmissionResults(row, list_entries, ref draw_pos, false);
        }

        /// <summary>
        /// Builds the same icon lines as the input variant but without timers. Unlike it,
        /// draw_point.X is first advanced past ADDRESS and FLAGS.
        /// </summary>
        private void DrawTestpinOutMessage(AdvListerRow row, ApiCommandPause api_command, ref PointF draw_point)
        {
            MasterResultListItemOutputTestpins result_list_item = (MasterResultListItemOutputTestpins)m_command_items[(int)row.Index].ResultListItem;
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.ADDRESS];
            draw_point.X += row.Columns[(int)MasterResultColumn.ColumnType.FLAGS];

            PointF draw_pos = draw_point;

            List<ResultListEntry> list_entries = new List<ResultListEntry>();
            Image image = null;
            
            for (int i = 0; i < result_list_item.TestpinStates.Length; i++)
            {
                switch (result_list_item.TestpinStates[i])
                {
                    case EIconType.HI_ERR: image = BITMAP_TRACER_HIGH_ERR; break;
                    case EIconType.HI_OK: image = BITMAP_TRACER_HIGH_OK; break;
                    case EIconType.LO_ERR: image = BITMAP_TRACER_LOW_ERR; break;
                    case EIconType.LO_OK: image = BITMAP_TRACER_LOW_OK; break;
                    default: image = null; break;
                }

                if (image != null)
                {
                    string data = string.Format("Testpin {0}", i);
                    list_entries.Add(new ResultListEntry(data, image));
                }
            }

            GeneratorErrorEntry(api_command, ref list_entries);
            DrawTransmissionResults(row, list_entries, ref draw_pos, false);
        }

        /// <summary>
        /// Stacks entries from draw_point.Y downwards: the title goes in DATA, and VALUES gets
        /// either the image or Value with ValueError appended. With draw_last_line false, no
        /// separator follows the last entry. With true, every entry gets one, and ADDRESS and FLAGS
        /// get one at the last Y too. On return, draw_point is the row's next line position, where
        /// the caller continues.
        /// </summary>
        private void DrawTransmissionResults(AdvListerRow row, List<ResultListEntry> list_entries,
            ref PointF draw_point, bool draw_last_line)
        {
            // A null row or an empty list leaves draw_point unchanged.
            if (row == null)
                return;

            if (list_entries.Count == 0)
                return;
            
            int column_data = (int)MasterResultColumn.ColumnType.DATA;
            int column_value = (int)MasterResultColumn.ColumnType.VALUES;

            bool data_on = m_column_states[column_data];
            bool value_on = m_column_states[column_value];

            // X is always 0 because drawing is column-relative; the caller's X is ignored.
            PointF pos = new PointF(0, draw_point.Y);
            PointF last = pos;
            for (int i = 0; i < list_entries.Count; i++)
            {
                // Each line starts 2 pixels below the previous one's bottom.
                pos.Y += 2;

                // draw data
                if (data_on && string.Empty != list_entries[i].Data)
                    row.DrawTextBlock(column_data, column_data, list_entries[i].Data, m_font, m_solid_brush, m_image_size.Height, pos.X, pos.Y);
                
                // Taken after the title is drawn, so a taller title counts when choosing where the
                // next line starts.
                float last_y_pos = row.NextTextLinePosition.Y;

                // draw value
                if (value_on)
                {
                    if (list_entries[i].Image != null)
                    {
                        row.DrawImage(column_value, list_entries[i].Image, pos.X + m_pen.Width, pos.Y);
                        // An image line gets 2 extra pixels of height.
                        last_y_pos += 2;
                    }
                    else
                    {
                        SolidBrush solid_brush = m_solid_brush;

                        // Error lines, whose title is TRANSMISSION_ERROR, and any entry with a
                        // non-empty ValueError draw ValueError in red. Value itself is always
                        // black.
                        if (TRANSMISSION_ERROR != list_entries[i].Data &&
                            string.Empty == list_entries[i].ValueError)
                        {
                            solid_brush = m_solid_brush;
                        }
                        else
                        {
                            solid_brush = m_solid_brush_error;
                        }
                        row.DrawTextBlock(column_value, column_value, list_entries[i].Value, m_font, m_solid_brush, m_image_size.Height, pos.X, pos.Y);
                        // ValueError starts at NextCharPosition, right after Value.
                        row.DrawTextBlock(column_value, column_value, list_entries[i].ValueError, m_font, solid_brush, m_image_size.Height, row.NextCharPosition.X, row.NextCharPosition.Y);
                    }
                }

                // If the title-based height lies below the text just drawn, the next line starts
                // there; otherwise it starts at the row's next line position.
                if (last_y_pos > row.NextTextLinePosition.Y)
                {
                    pos.Y = last_y_pos;
                }
                else
                {
                    pos.Y = row.NextLinePosition.Y;
                }

                // By default the separator sits at the row's next line position; entries before
                // the last use pos instead.
                last = new PointF(pos.X, row.NextLinePosition.Y);
                bool draw_line = true;

                // if draw last line not set and index not last index no line wiil be draw.
                if (!draw_last_line)
                {
                    if (i == list_entries.Count - 1)
                    {
                        draw_line = false;
                    }
                    else
                    {
                        last = pos;
                    }
                }
                else
                {
                    // With a closing separator, the last entry keeps the next line position and
                    // the others use pos.
                    if (i < list_entries.Count - 1)
                        last = pos;
                }

                if (draw_line)
                {
                    // The DATA separator needs a visible, non-empty title. The VALUES separator is
                    // drawn when DATA is visible or the value is non-empty.
                    if (data_on && string.Empty != list_entries[i].Data)
                        row.DrawLine(column_data, m_pen, 0, last.Y, row.Columns[(int)MasterResultColumn.ColumnType.DATA], last.Y, true);
                    if (data_on || string.Empty != list_entries[i].Value)
                        row.DrawLine(column_value, m_pen, 0, last.Y, row.Columns[(int)MasterResultColumn.ColumnType.VALUES], last.Y, true);
                }
            }

            // Extends the closing separator across ADDRESS and FLAGS, so I2C sub messages are
            // divided over the full row.
            if (draw_last_line)
            {
                int column_address = (int)MasterResultColumn.ColumnType.ADDRESS;
                row.DrawLine(column_address, m_pen, 0, last.Y, row.Columns[(int)MasterResultColumn.ColumnType.ADDRESS], last.Y, true);
                int column_flags = (int)MasterResultColumn.ColumnType.FLAGS;
                row.DrawLine(column_flags, m_pen, 0, last.Y, row.Columns[(int)MasterResultColumn.ColumnType.FLAGS], last.Y, true);
            }
            
            // Hands the position below everything drawn back to the caller.
            draw_point = row.NextLinePosition;
        }

        /// <summary>
        /// Splits received bytes into hex text: transferred bytes go to data, and on error, bytes
        /// at or beyond RxBytesTransferred go to data_error. A buffer longer than
        /// MAX_DISPLAYED_DATA_RX shows 255 bytes and "...". For example, bytes 01 02 03 with an
        /// error after 2 transferred give data "01 02 " and data_error "03 ".
        /// </summary>
        private void FormatI2cDataReceiveResult(MasterResultListItemI2c result_list_item, int index,
            ref string data, ref string data_error, bool error)
        {
            StringBuilder success = new StringBuilder();
            StringBuilder error_data = new StringBuilder();

            for (int i = 0; i < result_list_item.RxDataBytes[index].Length; i++)
            {
                // Only the byte at the display limit takes this path; it is written without a
                // trailing space or replaced by the ellipsis.
                if (i >= MAX_DISPLAYED_DATA_RX - 1)
                {
                    // When the buffer is longer than the limit, the ellipsis goes to the error
                    // part on error and to the data part otherwise, and the loop stops.
                    if (result_list_item.RxDataBytes[index].Length > MAX_DISPLAYED_DATA_RX)
                    {
                        if (!error)
                        {
                            success.Append("...");
                        }
                        else
                        {
                            error_data.Append("...");
                        }
                        break;
                    }
                    else
                    {
                        if (error)
                        {
                            if (i < result_list_item.RxBytesTransferred[index])
                            {
                                success.AppendFormat("{0:X2}", result_list_item.RxDataBytes[index][i]);
                            }
                            else
                            {
                                error_data.AppendFormat("{0:X2}", result_list_item.RxDataBytes[index][i]);
                            }
                        }
                        else
                        {
                            success.AppendFormat("{0:X2}", result_list_item.RxDataBytes[index][i]);
                        }
                    }
                }
                else
                {
                    if (error)
                    {
                        if (i < result_list_item.RxBytesTransferred[index])
                        {
                            success.AppendFormat("{0:X2} ", result_list_item.RxDataBytes[index][i]);
                        }
                        else
                        {
                            error_data.AppendFormat("{0:X2} ", result_list_item.RxDataBytes[index][i]);
                        }
                    }
                    else
                    {
                        success.AppendFormat("{0:X2} ", result_list_item.RxDataBytes[index][i]);
                    }
                }
            }
            // Without an error, data_error stays empty.
            data = success.ToString();
            data_error = error_data.ToString();
        }

        /// <summary>
        /// Makes the same split as the receive variant for transmitted bytes, using
        /// TxBytesTransferred and the limit MAX_DISPLAYED_DATA of 64. A 100-byte buffer shows 63
        /// bytes and "...", and a 64-byte buffer shows all 64 with no space after the last.
        /// </summary>
        private void FormatI2cDataTransmitResult(MasterResultListItemI2c result_list_item, int index, 
            ref string data, ref string data_error, bool error)
        {
            StringBuilder success = new StringBuilder();
            StringBuilder error_data = new StringBuilder();

            for (int i = 0; i < result_list_item.TxDataBytes[index].Length; i++)
            {
                if (i >= MAX_DISPLAYED_DATA - 1)
                {
                    if (result_list_item.TxDataBytes[index].Length > MAX_DISPLAYED_DATA)
                    {
                        if (!error)
                        {
                            success.Append("...");
                        }
                        else
                        {
                            error_data.Append("...");
                        }
                        break;
                    }
                    else
                    {
                        if (error)
                        {
                            if (i < result_list_item.TxBytesTransferred[index])
                            {
                                success.AppendFormat("{0:X2}", result_list_item.TxDataBytes[index][i]);
                            }
                            else
                            {
                                error_data.AppendFormat("{0:X2}", result_list_item.TxDataBytes[index][i]);
                            }
                        }
                        else
                        {
                            success.AppendFormat("{0:X2}", result_list_item.TxDataBytes[index][i]);
                        }
                    }
                }
                else
                {
                    if (error)
                    {
                        if (i < result_list_item.TxBytesTransferred[index])
                        {
                            success.AppendFormat("{0:X2} ", result_list_item.TxDataBytes[index][i]);
                        }
                        else
                        {
                            error_data.AppendFormat("{0:X2} ", result_list_item.TxDataBytes[index][i]);
                        }
                    }
                    else
                    {
                        success.AppendFormat("{0:X2} ", result_list_item.TxDataBytes[index][i]);
                    }
                }
            }
            data = success.ToString();
            data_error = error_data.ToString();
        }

        /// <summary>
        /// Adds a red error line only for an interrupted or failed command with a non-empty
        /// message. The message goes into ValueError, with an empty Value.
        /// </summary>
        private void GeneratorErrorEntry(BasicApiCommand api_command, ref List<ResultListEntry> list_entries)
        {
            if (ECommandExecutionState.INTERRUPTED == api_command.ExecutionState ||
                ECommandExecutionState.FINISHED_WITH_ERROR == api_command.ExecutionState)
            {
                if (!string.IsNullOrEmpty(api_command.ResultListErrorMessage))
                    list_entries.Add(new ResultListEntry(TRANSMISSION_ERROR, string.Empty, api_command.ResultListErrorMessage));
            }
        }
        /// <summary>
        /// Formats an ArrayListByte through its byte array.
        /// </summary>
        private string GetHexString(ArrayListByte buffer)
        {
            byte[] data = buffer.ByteArray;
            return GetHexString(data);
        }

        /// <summary>
        /// Hex bytes, each followed by a space, cut at MAX_DISPLAYED_DATA like the I2C transmit
        /// text; e.g. {0xAB, 0x01} gives "AB 01 ".
        /// </summary>
        private string GetHexString(byte[] buffer)
        {
            StringBuilder string_builder = new StringBuilder();
            for (int i = 0; i < buffer.Length; i++)
            {
                if (i >= MAX_DISPLAYED_DATA - 1)
                {
                    if (buffer.Length > MAX_DISPLAYED_DATA)
                    {
                        string_builder.Append("...");
                        break;
                    }
                    else
                    {
                        string_builder.AppendFormat("{0:X2}", buffer[i]);
                    }
                }
                else
                {
                    string_builder.AppendFormat("{0:X2} ", buffer[i]);
                }

            }
            // An empty buffer gives a single space, so Value is never empty when
            // DrawTransmissionResults checks it before drawing the VALUES separator.
            if (string_builder.Length == 0)
                string_builder.Append(" ");

            return string_builder.ToString();
        }

        /// <summary>
        /// Counts the address bytes a sub message adds to the byte position: 1 for a 7-bit address
        /// and 2 for a 10-bit one. It is only 1 when the previous sub message used the same 10-bit
        /// address.
        /// </summary>
        private int GetI2cMsgAddrBytes(MasterMessageList message_list, int index)
        {
            int addr_bytes = 0;
            if (message_list.GetItemAsMasterMessage(index).Address.IsTenBitAddress)
            {
                if (index == 0)
                {
                    addr_bytes = 2;
                }
                else if (index > 0)
                {
                    // A 7-bit predecessor, or a different 10-bit one, needs both address bytes
                    // again.
                    if (false == message_list.GetItemAsMasterMessage(index - 1).Address.IsTenBitAddress)
                    {
                        addr_bytes = 2;
                    }
                    else if (message_list.GetItemAsMasterMessage(index).Address.Equals(message_list.GetItemAsMasterMessage(index - 1).Address))
                    {
                        addr_bytes = 1;
                    }
                    else
                    {
                        addr_bytes = 2;
                    }
                }
            }
            else
            {
                addr_bytes = 1;
            }
            return addr_bytes;
        }

        /// <summary>
        /// Turns the running command's byte position, which counts address bytes as well as data
        /// bytes, into the number of data bytes done in sub message index. Sub messages before the
        /// one holding the position report their full data count. The one holding it reports the
        /// offset past its address, and later ones report 0. Example: a 7-bit Tx of 4 bytes (length
        /// 5), then an Rx of 3 (length 4), at position 7: the Tx reports 4 and the Rx 7 - 5 - 1 =
        /// 1.
        /// </summary>
        private ulong GetI2cSubMsgPos(MasterResultListItemI2c result_item, MasterMessageList message_list,
            TransmitProgress transmit_progress, int index)
        {
            ulong sub_msg_pos = 0;
            ulong sub_msg_data_cnt = 0;

            ulong transmit_pos = transmit_progress.m_current_pos;
            ulong addr_bytes = 0;
            ulong msg_len = 0;

            ulong msg_start_pos = 0;

            // Position 0 means nothing has been transferred yet.
            if (transmit_pos == 0)
                return 0;

            for (int i = 0; i < message_list.Count; i++)
            {
                // the message position has 2 different meanings.
                // the position is every byte that means more times every byte count incl. the Address bytes it's normaly.
                // explanation: one addr byte + 4 data bytes => 5 positions. every data byte an position must incremented.
                // the position is a byte counter. it's normaly.
                // explaination: one addr byte + 4 data bytes => 5 positions. addr byte incremented and data bytes to 4.

                if (message_list[i] is MasterMessageTx)
                {
                    // A Tx counts the data to send, and an Rx counts the bytes requested.
                    sub_msg_data_cnt = (ulong)message_list.GetItemAsMasterMessage(i).Data.Count;
                }
                else if (message_list[i] is MasterMessageRx)
                {
                    sub_msg_data_cnt = ((MasterMessageRx)message_list[i]).NumberOfBytes;
                }

                addr_bytes = (ulong)GetI2cMsgAddrBytes(message_list, i);
                
                msg_len = addr_bytes + sub_msg_data_cnt;

                // The whole sub message lies before the position, so it is complete, and the next
                // one starts after it.
                if (msg_start_pos + msg_len < transmit_pos)
                {
                    msg_start_pos += msg_len;

                    if (index == i)
                        sub_msg_pos = sub_msg_data_cnt;
                    continue;
                }
                else if (msg_start_pos < transmit_pos &&
                         msg_start_pos + msg_len >= transmit_pos)
                {
                    // If the requested sub message is a different one, the value stays as already
                    // set: its full count if it came earlier, 0 if it comes later.
                    if (index != i)
                        break;

                    // Subtracting the address bytes gives the data offset; for a 10-bit address,
                    // one byte less is subtracted. Because the start lies below the position,
                    // neither form goes below 0.
                    if (message_list.GetItemAsMasterMessage(i).Address.IsTenBitAddress)
                        sub_msg_pos = transmit_pos - msg_start_pos - (addr_bytes - 1);
                    else
                        sub_msg_pos = transmit_pos - msg_start_pos - addr_bytes;

                    break;
                }
                else if (msg_start_pos + msg_len > transmit_pos)
                {
                    break;
                }
            }
            // A position past the last sub message leaves every sub message reported as complete.
            return sub_msg_pos;
        }

        /// <summary>
        /// Maps an icon kind to a shared static bitmap, and NONE returns null. Several kinds share
        /// one bitmap; e.g. ERR, VCC_ERR and TIMEOUT all give the error icon.
        /// </summary>
        private Image GetResultIcon(EIconType image_type)
        {
            Image image = null;

            switch (image_type)
            {
                case EIconType.OK:
                    image = BITMAP_TRACER_OK;
                    break;
                case EIconType.ERR:
                    image = BITMAP_TRACER_ERR;
                    break;
                case EIconType.VCC_ERR:
                    image = BITMAP_TRACER_ERR;
                    break;
                case EIconType.TX:
                    image = BITMAP_TRACER_TX;
                    break;
                case EIconType.RX:
                    image = BITMAP_TRACER_RX;
                    break;
                case EIconType.HI_OK:
                    image = BITMAP_TRACER_HIGH_OK;
                    break;
                case EIconType.LO_OK:
                    image = BITMAP_TRACER_LOW_OK;
                    break;
                case EIconType.HI_ERR:
                    image = BITMAP_TRACER_HIGH_ERR;
                    break;
                case EIconType.LO_ERR:
                    image = BITMAP_TRACER_LOW_ERR;
                    break;
                case EIconType.HI_DONTCARE:
                    image = BITMAP_TRACER_HIGH_DONT_CARE;
                    break;
                case EIconType.LO_DONTCARE:
                    image = BITMAP_TRACER_LOW_DONT_CARE;
                    break;
                case EIconType.HI_OUT:
                    image = BITMAP_TRACER_HIGH_OK;
                    break;
                case EIconType.LO_OUT:
                    image = BITMAP_TRACER_HIGH_ERR;
                    break;
                case EIconType.TIMEOUT:
                    image = BITMAP_TRACER_ERR;
                    break;
                case EIconType.CMD_I2C:
                    image = BITMAP_MASTER_MSG_I2C16;
                    break;
                case EIconType.CMD_DORLENEX:
                    image = BITMAP_MASTER_MSG_DORLENEX16;
                    break;
                case EIconType.CMD_SMB:
                    image = BITMAP_MASTER_MSG_SMB16;
                    break;
                case EIconType.CMD_PAUSE:
                    image = BITMAP_MASTER_MSG_WAIT16;
                    break;
                case EIconType.CMD_INPUT:
                    image = BITMAP_MASTER_MSG_TESTPIN_IN16;
                    break;
                case EIconType.CMD_OUTPUT:
                    image = BITMAP_MASTER_MSG_TESTPIN_OUT16;
                    break;
                case EIconType.CMD_FOLDER:
                    image = BITMAP_DOCUMENT_FOLDER_OPEN16;
                    break;
                case EIconType.ADR_10BIT:
                    image = BITMAP_TRACER_ADDR10;
                    break;
                case EIconType.ADR_8BIT:
                    image = BITMAP_TRACER_ADDR8;
                    break;
                case EIconType.ADR_7BIT:
                    image = BITMAP_TRACER_ADDR7;
                    break;
                case EIconType.DATA_NACK:
                    image = BITMAP_TRACER_NACK;
                    break;
                case EIconType.ADR_NACK:
                    image = BITMAP_TRACER_NACK_ADDR;
                    break;
                case EIconType.PEC_ERR:
                    image = BITMAP_TRACER_PEC_ERR;
                    break;
            }
            return image;
        }

        #region event handling

        /// <summary>
        /// Both counters climb together and wrap at RESULT_UPDATE_CNT, so every tenth tick the
        /// repaint flag is set and UpdateResultList consumes it within the same tick. This gives a
        /// repaint every 500 ms, and other callers of UpdateResultList mostly just store progress.
        /// </summary>
        private void m_adv_lister_update_timer_Tick(object sender, EventArgs e)
        {
            m_adv_lister_upd_res_cnt++;
            if (m_adv_lister_upd_res_cnt == RESULT_UPDATE_CNT)
            {
                m_adv_lister_update_result = true;
                m_adv_lister_upd_res_cnt = 0;
            }

            m_update_last_result_cnt++;
            if (m_update_last_result_cnt == RESULT_UPDATE_CNT)
            {
                m_update_last_result_cnt = 0;
                UpdateResultList();
            }

            // A header rebuild requested during painting, e.g. for a wider loop count, is done
            // here, outside the paint.
            if (m_adv_lister_update)
            {
                SetAdvancedListerHeader(m_master_result_column);
                m_adv_lister_update = false;
            }
        }

        private void m_advanced_lister_RowMouseClicked(object sender, AdvancedLister.RowMouseClickedEventArgs e)
        {
            // if `RowCount` is false nothing happens. when the file will be saved after a file error
            // to check an access violation this can be happened. so this must catch.
            if (e.Index < 0 || e.Index >= m_command_items.Count)
                return;

            // Stores the clicked item before raising the event, so handlers can read SelectedItem.
            m_result_list_item_selected = m_command_items[(int)e.Index].ResultListItem;
            OnResultListItemSelected();
        }

        private void m_advanced_lister_RowMouseDoubleClicked(object sender, AdvancedLister.RowMouseDoubleClickedEventArgs e)
        {
            // Raises the event without changing the selection.
            OnResultListItemDoubleClick();
        }

        void m_advanced_lister_RowNeeded(object sender, AdvancedLister.RowNeededEventArgs e)
        {
            // Each requested row is painted completely by DrawMessage.
            DrawMessage(e.Row);
        }

        private void OnResultListItemDoubleClick()
        {
            if (ResultListItemDoubleClicked != null)
                ResultListItemDoubleClicked(this, EventArgs.Empty);
        }

        private void OnResultListItemSelected()
        {
            if (ResultListItemSelected != null)
                ResultListItemSelected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the eight lister columns in display order from m_column_states. A hidden column
        /// keeps its place, with zero width or percentage and its visibility flag false, so
        /// row.Columns stays indexable by ColumnType as long as this order matches the enum. Fixed
        /// columns get measured widths, and COMMAND_NAME, DATA and VALUES share the rest by
        /// percentage. Afterwards, the lister's top row and row count are restored.
        /// </summary>
        private void SetAdvancedListerHeader(MasterResultColumns master_result_column)
        {
            AdvListerColumn column = new AdvListerColumn();
            int width = 0;
            int relative_width = 0;
            string header = string.Empty;

            // m_columns is rebuilt from scratch on every call.
            m_columns.Clear();            
            
            // message type column
            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.MESSAGE_TYPE);

            if (m_column_states[(int)MasterResultColumn.ColumnType.MESSAGE_TYPE])
            {
                // Width of the header text plus 4 pixels.
                width = master_result_column.GetStringWidth(header) + 4;
            }
            else
            {
                width = 0;
            }

            column = AdvListerColumn.CreateColumnAbsolute(header, width, m_column_states[(int)MasterResultColumn.ColumnType.MESSAGE_TYPE]);
            m_columns.Add(column);

            // command definition name //
            if (m_column_states[(int)MasterResultColumn.ColumnType.COMMAND_NAME])
            {
                // 20 percent of the free width, with the stored COMMAND_NAME width as the minimum.
                relative_width = 20;
            }
            else
            {
                relative_width = 0;
            }

            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.COMMAND_NAME);
            width = m_master_result_column.GetColumnWidth(MasterResultColumn.ColumnType.COMMAND_NAME);
            column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(header, relative_width, width, m_column_states[(int)MasterResultColumn.ColumnType.COMMAND_NAME]);
            m_columns.Add(column);

            // result column
            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.STATUS);

            if (m_column_states[(int)MasterResultColumn.ColumnType.STATUS])
            {
                // Just the header text width, with no padding.
                width = m_master_result_column.GetStringWidth(header);
            }
            else
            {
                width = 0;
            }
            column = AdvListerColumn.CreateColumnAbsolute(header, width, m_column_states[(int)MasterResultColumn.ColumnType.STATUS]);
            m_columns.Add(column);

            // address
            if (m_column_states[(int)MasterResultColumn.ColumnType.ADDRESS])
            {
                // Stored address width plus the icon width and 6 pixels, leaving room for the icon
                // and the 2 pixel gap DrawMessageAddress leaves before the text.
                width = m_master_result_column.GetColumnWidth(MasterResultColumn.ColumnType.ADDRESS) + m_image_size.Width + 6;
            }
            else
            {
                width = 0;
            }

            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.ADDRESS);
            column = AdvListerColumn.CreateColumnAbsolute(header, width, m_column_states[(int)MasterResultColumn.ColumnType.ADDRESS]);
            m_columns.Add(column);
            
            if (m_column_states[(int)MasterResultColumn.ColumnType.FLAGS])
            {
                width = m_master_result_column.GetColumnWidth(MasterResultColumn.ColumnType.FLAGS);
            }
            else
            {
                width = 0;
            }

            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.FLAGS);
            column = AdvListerColumn.CreateColumnAbsolute(header, width, m_column_states[(int)MasterResultColumn.ColumnType.FLAGS]);
            m_columns.Add(column);
            
            // result value
            if (m_column_states[(int)MasterResultColumn.ColumnType.DATA])
            {
                // RESULT_UPDATE_CNT doubles as the DATA percentage here, so its value of 10 makes
                // DATA 10 percent. Changing the refresh count changes this width as well.
                relative_width = RESULT_UPDATE_CNT;
            }
            else
            {
                relative_width = 0;
            }

            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.DATA);
            width = m_master_result_column.GetColumnWidth(MasterResultColumn.ColumnType.DATA);
            column = AdvListerColumn.CreateColumnPercentWithAbsoluteMinimum(header, relative_width, width, m_column_states[(int)MasterResultColumn.ColumnType.DATA]);
            m_columns.Add(column);
            
            // result value
            if (m_column_states[(int)MasterResultColumn.ColumnType.VALUES])
            {
                // 30 percent, with no minimum.
                relative_width = 30;
            }
            else
            {
                relative_width = 0;
            }

            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.VALUES);
            column = AdvListerColumn.CreateColumnPercent(header, relative_width, m_column_states[(int)MasterResultColumn.ColumnType.VALUES]);
            m_columns.Add(column);
            
            // loop
            header = MasterResultColumns.GetDefaultColumnName(MasterResultColumn.ColumnType.LOOP);

            if (m_column_states[(int)MasterResultColumn.ColumnType.LOOP])
            {
                // Stored LOOP width, which DrawMessage already sets to the text width plus 4, plus
                // another 4.
                width = m_master_result_column.GetColumnWidth(MasterResultColumn.ColumnType.LOOP) + 4;
            }
            else
            {
                width = 0;
            }

            column = AdvListerColumn.CreateColumnAbsolute(header, width, m_column_states[(int)MasterResultColumn.ColumnType.LOOP]);
            m_columns.Add(column);

            // store position
            long top_row = m_advanced_lister.TopRowIndex;
            // Top row and row count are read before Columns is replaced and written back after it,
            // with the top row position reset to 0.
            long row_count = m_advanced_lister.RowCount;

            m_advanced_lister.Columns = m_columns;
            m_advanced_lister.RowCount = row_count;
            m_advanced_lister.TopRowPosition = 0;
            m_advanced_lister.TopRowIndex = top_row;
        }

        // Erstellen der BITMAP´s zur Anzeige in die den entsprechenden Listen (Kontext: Master)
        private static readonly Bitmap BITMAP_TRACER_OK = brabevex.I2cStudio.Properties.Resources.tracer__ok;
        /// <summary>
        /// The bitmaps are loaded once from the project resources and shared by all instances.
        /// </summary>
        private static readonly Bitmap BITMAP_TRACER_NACK = brabevex.I2cStudio.Properties.Resources.tracer__nack;
        private static readonly Bitmap BITMAP_TRACER_NACK_ADDR = brabevex.I2cStudio.Properties.Resources.tracer__nack_addr;
        private static readonly Bitmap BITMAP_TRACER_ERR = brabevex.I2cStudio.Properties.Resources.tracer__err;
        private static readonly Bitmap BITMAP_TRACER_PEC_ERR = brabevex.I2cStudio.Properties.Resources.tracer__pec_err;
        private static readonly Bitmap BITMAP_TRACER_TX = brabevex.I2cStudio.Properties.Resources.tracer__tx;
        private static readonly Bitmap BITMAP_TRACER_RX = brabevex.I2cStudio.Properties.Resources.tracer__rx;
        private static readonly Bitmap BITMAP_TRACER_TX_RX = brabevex.I2cStudio.Properties.Resources.tracer__tx_rx;
        private static readonly Bitmap BITMAP_TRACER_ADDR7 = brabevex.I2cStudio.Properties.Resources.tracer__addr7;
        private static readonly Bitmap BITMAP_TRACER_ADDR8 = brabevex.I2cStudio.Properties.Resources.tracer__addr8;
        private static readonly Bitmap BITMAP_TRACER_ADDR10 = brabevex.I2cStudio.Properties.Resources.tracer__addr10;
        private static readonly Bitmap BITMAP_TRACER_HIGH_OK = brabevex.I2cStudio.Properties.Resources.tracer__high_ok;
        private static readonly Bitmap BITMAP_TRACER_HIGH_ERR = brabevex.I2cStudio.Properties.Resources.tracer__high_err;
        private static readonly Bitmap BITMAP_TRACER_HIGH_DONT_CARE = brabevex.I2cStudio.Properties.Resources.tracer__high_dont_care;
        private static readonly Bitmap BITMAP_TRACER_LOW_OK = brabevex.I2cStudio.Properties.Resources.tracer__low_ok;
        private static readonly Bitmap BITMAP_TRACER_LOW_ERR = brabevex.I2cStudio.Properties.Resources.tracer__low_err;
        private static readonly Bitmap BITMAP_TRACER_LOW_DONT_CARE = brabevex.I2cStudio.Properties.Resources.tracer__low_dont_care;
        private static readonly Bitmap BITMAP_MASTER_MSG_I2C16 = brabevex.I2cStudio.Properties.Resources.master__msg_i2c16;
        private static readonly Bitmap BITMAP_MASTER_MSG_DORLENEX16 = brabevex.I2cStudio.Properties.Resources.master__msg_dorlenex16;
        private static readonly Bitmap BITMAP_MASTER_MSG_SMB16 = brabevex.I2cStudio.Properties.Resources.master__msg_smb16;
        private static readonly Bitmap BITMAP_MASTER_MSG_WAIT16 = brabevex.I2cStudio.Properties.Resources.master__msg_wait16;
        private static readonly Bitmap BITMAP_MASTER_MSG_TESTPIN_IN16 = brabevex.I2cStudio.Properties.Resources.master__msg_testpin_in16;
        private static readonly Bitmap BITMAP_MASTER_MSG_TESTPIN_OUT16 = brabevex.I2cStudio.Properties.Resources.master__msg_testpin_out16;
        private static readonly Bitmap BITMAP_DOCUMENT_FOLDER_OPEN16 = brabevex.I2cStudio.Properties.Resources.document__folder_open16;

        /// <summary>
        /// Toggles the clicked item itself, then copies every item's check into m_column_states in
        /// menu order and rebuilds the header for the new visibility.
        /// </summary>
        private void context_menu_item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Checked)
            {
                item.Checked = false;
            }
            else
            {
                item.Checked = true;
            }

            // Cleared and refilled, so its length becomes the number of menu items, one per column
            // built by SetAdvancedListerHeader.
            m_column_states.Clear();

            foreach (ToolStripMenuItem menu_item in m_advanced_lister.ContextMenuStrip.Items)
            {
                m_column_states.Add(menu_item.Checked);
            }

            SetAdvancedListerHeader(m_master_result_column);
        }
        #endregion

        #endregion

        #region private fields -----------------------------------------------

        /// <summary>
        /// Also limits GetHexString for SMBus data.
        /// </summary>
        private const int MAX_DISPLAYED_DATA = 64;     // max number of data bytes to display
        private const int MAX_DISPLAYED_DATA_RX = 256; // max number of received data bytes to display

        private const int BORDER_OFFSET = 2;

        private const int RESULT_UPDATE_CNT = 10;       // result update in 10 * 50msec = 500msec

        /// <summary>
        /// Progress of the running command, as reported to UpdateResultList.
        /// </summary>
        private struct TransmitProgress
        {
            /// <summary>
            /// Row index of the running command. It is -1 after ShowMessageList, so no row counts
            /// as running.
            /// </summary>
            public int m_current_index;
            /// <summary>
            /// Byte position within that command, counting address bytes; GetI2cSubMsgPos converts
            /// it for each sub message.
            /// </summary>
            public ulong m_current_pos;
            public ulong m_max_pos;
        }
        
        private const string m_transmission_error_e = "Error";
        private const string m_transmission_error_g = "Fehler";

        private MasterResultViewController.TransmitProgress m_transmit_prog;
        /// <summary>
        /// Set in the constructor to the English or German word. Entries with this title have their
        /// ValueError drawn in red.
        /// </summary>
        private string TRANSMISSION_ERROR = string.Empty;

        private Font m_font;
        private List<AdvListerColumn> m_columns;
        /// <summary>
        /// One visibility flag per column, indexed by (int)MasterResultColumn.ColumnType.
        /// </summary>
        private List<bool> m_column_states;
        /// <summary>
        /// Size of the OK icon, used as the line height for text.
        /// </summary>
        private Size m_image_size;
        private Pen m_pen;
        private SolidBrush m_solid_brush;
        private SolidBrush m_solid_brush_error;

        private AdvancedLister m_advanced_lister;
        private MasterResultColumns m_master_result_column;

        private MasterResultListItem m_result_list_item_selected;

        // for dynamical update of advanced lister header
        private Timer m_adv_lister_update_timer;
        /// <summary>
        /// Set during painting to ask the timer for a header rebuild.
        /// </summary>
        private bool m_adv_lister_update;
        /// <summary>
        /// Set every tenth tick; UpdateResultList repaints only while it is set.
        /// </summary>
        private bool m_adv_lister_update_result;
        /// <summary>
        /// Counts ticks up to RESULT_UPDATE_CNT for the repaint flag.
        /// </summary>
        private int m_adv_lister_upd_res_cnt;
        
        /// <summary>
        /// The caller's command list; row i of the lister shows element i.
        /// </summary>
        private List<BasicApiCommand> m_command_items;
        /// <summary>
        /// Re-entry guard for UpdateResultList.
        /// </summary>
        private bool m_update_in_progress;
        /// <summary>
        /// Counts ticks up to RESULT_UPDATE_CNT for the UpdateResultList call, in step with the
        /// repaint-flag counter.
        /// </summary>
        private int m_update_last_result_cnt;
        #endregion
    }
}

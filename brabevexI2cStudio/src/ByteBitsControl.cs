/*
 * Lets the user edit one data byte of a message as a hex value and, at the same time, as a
 * scrollable list of bit conditions shown eight rows at a time. The host sets CurrentValue and
 * calls UpdateFormFromValue, which loads a working copy into m_current_value. Later edits change
 * only that copy until UpdateValueFromForm writes it back. Edits to the hex box, the combo boxes
 * or the toolbar go through SetValueFromControl or direct list changes, then redraw the rows with
 * UpdateByteListBox and raise ConfigChanged. The flag m_enable_update_events is cleared while the
 * code changes controls itself, so the change handlers ignore those programmatic changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class ByteBitsControl : UserControl
    {
        /// <summary>
        /// Index of the last visible row, not a count: the loops run 0..MAX_LIST_BOX, which covers
        /// the eight combo and label rows.
        /// </summary>
        private const int MAX_LIST_BOX = 7;

        /// <summary>
        /// Working copy that all handlers read and edit. It is null until UpdateFormFromValue runs,
        /// and only IsTransmitMessage and UpdateButtonsStatus check for that.
        /// </summary>
        private CellValueSignals m_current_value;
        /// <summary>
        /// List index of the entry shown in row 0, which is the scroll offset of the eight-row
        /// window.
        /// </summary>
        private int m_start_pos_list_box;
        /// <summary>
        /// Selected row inside the window. The selected list entry is this value plus
        /// m_start_pos_list_box, and the value can briefly leave 0..7 after a scroll until
        /// UpdateByteListBox clamps it.
        /// </summary>
        private int m_index_list_box;

        /// <summary>
        /// While false, every change handler returns at once. Methods that clear it set it back to
        /// true when they finish, so a nested call re-enables it before its caller ends.
        /// </summary>
        private bool m_enable_update_events = false;

        /// <summary>
        /// The value exchanged with the host. It is separate from m_current_value and is
        /// synchronised only by the two Update methods below.
        /// </summary>
        public CellValueSignals CurrentValue { get; set; }

        public int SelectedIndex
        {
            // Example: window start 4 and selected row 2 give list entry 6.
            get { return m_index_list_box + m_start_pos_list_box; }
        }

        public event EventHandler ConfigChanged;

        public event EventHandler SelectionChanged;

        public ByteBitsControl()
        {
            // Keeps handlers quiet while the designer code sets control properties.
            m_enable_update_events = false;
            InitializeComponent();
            InitControls();
            m_start_pos_list_box = 0;

            m_enable_update_events = true;
        }

        #region Public Methods

        public void UpdateFormFromValue()
        {
            m_enable_update_events = false;
            // The edit works on a new CellValueSignals filled through Copy, not on the host's
            // object.
            CellValueSignals valueCopy = new CellValueSignals();
            valueCopy.Copy(CurrentValue);
            m_current_value = valueCopy;
            // UpdateForm derives the transmit or receive radio state from the list and then
            // redraws the rows and the hex text.
            UpdateForm();
            m_enable_update_events = true;
        }

        public void UpdateValueFromForm()
        {
            m_enable_update_events = false;
            CellValueSignals valueCopy = new CellValueSignals();
            // Publishes the working copy as a new object, so later edits to m_current_value do not
            // go through the host's reference.
            valueCopy.Copy(m_current_value);
            CurrentValue = valueCopy;
            m_enable_update_events = true;
        }

        public void InitSelectionBitsListBox()
        {
            // Resets the window to the top with row 0 selected. UpdateByteListBox later moves the
            // selection to row 1 in receive mode.
            m_start_pos_list_box = 0;
            m_index_list_box = 0;
        }

        public void UpdateTimer()
        {
            // Only refreshes the enabled state of the byte toolbar buttons from the current
            // selection. Nothing else is recomputed here.
            UpdateButtonsStatus();
        }

        #endregion

        #region Events

        private void m_current_control_ConfigChanged(object sender, EventArgs e)
        {
            // Handlers that cleared the flag and call this before restoring it raise no event. The
            // up and down handlers end up here with the flag still false when nothing was moved,
            // because then UpdateByteListBox did not run to re-enable it.
            if (m_enable_update_events == false)
            {
                return;
            }

            OnConfigChanged();
        }

        private void m_byte_TextChanged(object sender, EventArgs e)
        {
        }

        private void m_byte_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter commits the hex text. Other keys leave it unparsed until focus leaves the
            // box.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            // Set new value
            m_byte_Leave(sender, e);
        }


        private void m_byte_Leave(object sender, EventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }
            // true tries the hex text first. If that text is not valid hex, the method falls back
            // to reading the combo boxes.
            SetValueFromControl(true);
            UpdateByteListBox();
            // Redraws the rows again and rewrites the hex box from the stored value, which
            // replaces rejected text with the current byte.
            UpdateMessageListBox();
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_bitX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_enable_update_events == false)
            {
                // Apart from the guard this does nothing. Value changes are handled in
                // m_bitX_SelectedValueChanged.
                return;
            }
        }

        private void m_bitX_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }
            // false rebuilds the visible entries from the combo texts and recomputes the byte from
            // them. The hex box is then rewritten to match.
            SetValueFromControl(false);
            UpdateBytesTextField();
            UpdateMessageListBox();
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_bitX_Enter(object sender, EventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }

            ComboBox f_bit = (ComboBox)sender;
            // Finds which row was entered by comparing control names with the combos returned by
            // GetComboBoxBit.
            for (int i = 0; i <= MAX_LIST_BOX; i++)
            {
                ComboBox f_current_combo = GetComboBoxBit(i);
                if (f_bit.Name == f_current_combo.Name)
                {
                    m_index_list_box = i;
                    OnSelectionChanged();
                    // Only moves the highlight. The row texts and the scroll window stay as they
                    // are.
                    SelectLineByteListBox(i);
                }
            }
        }

        private void m_bitX_Click(object sender, EventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }

            // Same row lookup as m_bitX_Enter, but for the index labels, so clicking a label
            // selects its row without opening the combo.
            Label f_bit_right_panel = (Label)sender;
            for (int i = 0; i <= MAX_LIST_BOX; i++)
            {
                Label f_current_label = GetTextBoxBit(i);
                if (f_bit_right_panel.Name == f_current_label.Name)
                {
                    m_index_list_box = i;
                    OnSelectionChanged();
                    SelectLineByteListBox(i);
                }
            }
        }

        private void m_btn_byte_up_Click(object sender, EventArgs e)
        {
            /* Disable all events during building*/
            m_enable_update_events = false;

            // Get the reference to the Bit List
            List<BitCondition> f_bit_list = m_current_value.BitConditionList;

            // Index of the last entry. Example: 10 entries give 9.
            int f_total_bit_list = f_bit_list.Count - 1; // -1 => Index from 1
            int f_index_selected = m_index_list_box + m_start_pos_list_box;

            // Only move when the selected element is not in the first position
            if (f_index_selected > 0 && f_index_selected <= f_total_bit_list)
            {
                // Swap elements
                BitCondition f_temporal_bitdata = new BitCondition(f_bit_list[f_index_selected - 1]);
                // The swap copies contents into the existing BitCondition objects instead of
                // swapping references. The temporary keeps the upper entry's old contents.
                f_bit_list[f_index_selected - 1].Copy(f_bit_list[f_index_selected]);
                f_bit_list[f_index_selected].Copy(f_temporal_bitdata);

                // Focus on the moved element
                m_index_list_box -= 1;

                // Scroll & start position
                if (m_index_list_box < 0)
                {
                    // The moved entry went above the window. Example: start 2 and row 0 select
                    // entry 2; after the swap the row becomes -1, so it is set to 0 and the start
                    // to 1, which shows entry 1 on the top row.
                    m_index_list_box = 0;
                    m_start_pos_list_box--;
                    if (m_start_pos_list_box < 0)
                    {
                        m_start_pos_list_box = 0;
                    }
                    // Keeps the scrollbar in step with the window. The scroll handler is muted
                    // here because the flag is false.
                    m_vsb_bits.Value = m_start_pos_list_box;
                }

                OnSelectionChanged();
                UpdateByteListBox();
            }

            m_current_control_ConfigChanged(sender, e);
            m_enable_update_events = true;
            return;
        }

        private void m_btn_byte_down_Click(object sender, EventArgs e)
        {
            /* Disable all events during building*/
            m_enable_update_events = false;

            // Get the reference to the Bit List
            List<BitCondition> f_bit_list = m_current_value.BitConditionList;

            int f_total_bit_list = f_bit_list.Count - 1; // -1 => Index from 1
            int f_index_selected = m_index_list_box + m_start_pos_list_box;

            // Only move when the selected element is not in the last position
            if (f_index_selected >= 0 && f_index_selected < f_total_bit_list)
            {
                // Swap elements
                BitCondition f_temporal_bitdata = new BitCondition(f_bit_list[f_index_selected]);
                // Same in-place swap as the up handler, this time with the following entry.
                f_bit_list[f_index_selected].Copy(f_bit_list[f_index_selected + 1]);
                f_bit_list[f_index_selected + 1].Copy(f_temporal_bitdata);

                // Focus on the moved element
                m_index_list_box += 1;

                // Scroll & start position
                if (m_index_list_box > MAX_LIST_BOX)
                {
                    // Example: 12 entries, start 0, row 7. The row becomes 8, so it is set back to
                    // 7 and the start to 1, which keeps the moved entry 8 on the bottom row.
                    m_index_list_box = MAX_LIST_BOX;
                    m_start_pos_list_box++;

                    if (m_start_pos_list_box > (f_total_bit_list - MAX_LIST_BOX))
                    {
                        m_index_list_box = f_total_bit_list - MAX_LIST_BOX;
                    }
                    // UpdateByteListBox, called just below, resets the scrollbar range and clamps
                    // this value again.
                    m_vsb_bits.Value = m_start_pos_list_box;
                }

                OnSelectionChanged();
                UpdateByteListBox();
            }

            m_current_control_ConfigChanged(sender, e);
            m_enable_update_events = true;
            return;
        }

        private void m_btn_byte_delete_Click(object sender, EventArgs e)
        {
            /* Disable all events during building*/
            m_enable_update_events = false;

            // Get the reference to the Bit List
            List<BitCondition> f_bit_list = m_current_value.BitConditionList;

            // The guard below also needs this to be above 0, so the last remaining entry can never
            // be deleted.
            int f_total_bit_list = f_bit_list.Count - 1; // -1 => Index from 1
            int f_index_selected = m_index_list_box + m_start_pos_list_box;

            // Only delete a valid selection while more than one element remains
            if (f_index_selected >= 0 && f_index_selected <= f_total_bit_list && f_total_bit_list > 0)
            {
                // Remove element
                f_bit_list.RemoveAt(f_index_selected);
                // The count is recomputed after removal because the window checks below must use
                // the shorter list.
                f_total_bit_list = f_bit_list.Count - 1; // -1 => Index from 1

                //SCROLL AND START LIST FIX ALWAYS FULL
                if ((f_total_bit_list - (m_start_pos_list_box + 0)) < MAX_LIST_BOX)
                {
                    // When the window would show empty rows, it moves up so that the last entry
                    // sits on row 7. Example: 10 entries, start 2, row 5 (entry 7). After the
                    // delete, 9 entries remain (last index 8). Then 8 - 2 = 6 is below 7, so the
                    // start becomes 1 and the row becomes 6, which still selects list position 7,
                    // now the entry that followed the deleted one.
                    m_start_pos_list_box = f_total_bit_list - MAX_LIST_BOX;

                    if (m_start_pos_list_box >= 0)
                    {
                        if (m_index_list_box < MAX_LIST_BOX)
                        {
                            m_index_list_box++;
                        }
                    }
                    else
                    {
                        // The list now fits in eight rows, so the window stays at the top.
                        m_start_pos_list_box = 0;
                    }

                    m_vsb_bits.Value = m_start_pos_list_box;
                }

                UpdateByteListBox();
            }

            m_current_control_ConfigChanged(sender, e);
            m_enable_update_events = true;
            return;
        }

        private void m_btn_byte_add_Click(object sender, EventArgs e)
        {
            /* Disable all events during building*/
            m_enable_update_events = false;

            // Get the reference to the Bit List
            List<BitCondition> f_bit_list = m_current_value.BitConditionList;

            //ADD NEW ELEMENT IN THE END OF LIST
            BitCondition f_bit_add = new BitCondition();
            // New entries use BitCondition's default constructor and always go to the end,
            // whatever is selected.
            f_bit_list.Add(f_bit_add);

            //UPDATE LIST SIZE
            int f_total_bit_list = f_bit_list.Count - 1;

            //ADD THE ELEMENT IN THE END AND SHIFT TO SHOW THE CURRENT ADDED ELEMENT IN THE LAST POSITION
            m_start_pos_list_box = f_total_bit_list - MAX_LIST_BOX;
            // Example: 10 entries give last index 9, so the start is 2 and the new entry is
            // selected on row 7. With 5 entries the start would be -3, so it becomes 0 and row 4
            // is selected.
            if (m_start_pos_list_box >= 0)
            {
                m_index_list_box = MAX_LIST_BOX;
            }
            else
            {
                m_start_pos_list_box = 0;
                m_index_list_box = f_total_bit_list;
            }

            UpdateByteListBox();

            m_current_control_ConfigChanged(sender, e);
            m_enable_update_events = true;
        }

        private void m_vsb_bits_Scroll(object sender, ScrollEventArgs e)
        {
            if (m_enable_update_events == false)
            {
                return;
            }

            // Moves the selected row by the opposite of the scroll step, so the same list entry
            // stays selected even when it scrolls out of view. Example: start 0 with row 3,
            // scrolled to 2, gives row 1 and start 2, which is still entry 3.
            m_index_list_box -= (e.NewValue - m_start_pos_list_box);
            m_start_pos_list_box = e.NewValue;
            UpdateByteListBox();
        }

        private void m_opt_transmitter_CheckedChanged(object sender, EventArgs e)
        {
            // Transmit event
            if (m_opt_transmit.Checked == true)
            {
                // The flag is checked only after the Checked test, so unchecking, or checking it
                // from code during UpdateForm, leaves the list alone.
                if (m_enable_update_events == false)
                {
                    return;
                }

                m_enable_update_events = false;

                m_opt_transmit.Checked = true;
                // The transmit and receive buttons are set explicitly because both buttons sit in
                // the same group box.
                m_opt_receive.Checked = false;

                // Get list
                List<BitCondition> f_bit_list = m_current_value.BitConditionList;

                // Switching mode throws away every existing entry. Transmit starts again with one
                // default condition and the hex text "00".
                f_bit_list.Clear();
                BitCondition f_new = new BitCondition();
                f_bit_list.Add(f_new);

                m_byte.Text = "00";
                m_byte.SelectionStart = 0;
                // Selects both digits so the next typed value replaces them.
                m_byte.SelectionLength = 2;
                m_byte.Focus();
                InitSelectionBitsListBox();
                UpdateByteListBox();

                m_enable_update_events = true;
            }
        }

        private void m_opt_receive_CheckedChanged(object sender, EventArgs e)
        {
            if (m_opt_receive.Checked == true) // Receive event
            {
                if (m_enable_update_events == false)
                {
                    return;
                }

                m_enable_update_events = false;

                // Get list
                List<BitCondition> f_bit_list = m_current_value.BitConditionList;

                f_bit_list.Clear();
                // A receive message is marked by RECEIVE_BYTE in the first entry.
                // IsTransmitMessage checks only that entry, so after this list the control is in
                // receive mode.
                BitCondition f_new = new BitCondition(BitCondition.EBitConditionType.RECEIVE_BYTE, null);
                f_bit_list.Add(f_new);
                f_new = new BitCondition(BitCondition.EBitConditionType.ACK_SEND, null);
                f_bit_list.Add(f_new);
                m_opt_receive.Focus();
                InitSelectionBitsListBox();
                UpdateByteListBox();
                // Unlike the transmit handler, this one reports the reset to the host through
                // ConfigChanged.
                m_current_control_ConfigChanged(sender, e);
                m_enable_update_events = true;
            }
        }

        #endregion

        #region Update Data

        private void UpdateForm()
        {
            m_enable_update_events = false;
            // The radio buttons follow the list contents. They are not stored separately.
            bool is_message_transmit = IsTransmitMessage();

            m_opt_transmit.Checked = is_message_transmit;
            m_opt_receive.Checked = !is_message_transmit;

            UpdateByteListBox();

            UpdateBytesTextField();

            m_enable_update_events = true;
        }

        private void UpdateMessageListBox()
        {
            UpdateByteListBox();
            UpdateBytesTextField();
        }

        private void UpdateBytesTextField()
        {
            // Update only the bytes bits text
            string f_hex_data = m_current_value.GetByteCondText(false);
            // Assigning Text fires m_byte_TextChanged, whose body is empty, so this only refreshes
            // the display.
            m_byte.Text = f_hex_data;
        }

        private void UpdateByteListBox()
        {
            m_enable_update_events = false;

            int f_total_bit_list;
            bool is_message_transmit = IsTransmitMessage();

            // Get the reference to the Bit List
            List<BitCondition> f_bit_list = m_current_value.BitConditionList;
            f_total_bit_list = f_bit_list.Count - 1; // -1 => Index from 1

            // A shorter list (e.g. after a hex edit) pulls the window back inside it; the selected
            // entry stays selected.
            int f_max_start = Math.Max(f_total_bit_list - MAX_LIST_BOX, 0);
            if (m_start_pos_list_box > f_max_start)
            {
                m_index_list_box += m_start_pos_list_box - f_max_start;
                m_start_pos_list_box = f_max_start;
            }

            // Update the items of the Potential Conditions for each Byte-Bit
            InitConditionComboBox();

            // Update byte bit Per bit
            for (int i = 0; i <= MAX_LIST_BOX; i++)
            {
                string f_bit_list_text = "";
                bool isVisibleCombobox = false;
                // Rows beyond the end of the list get empty text and are hidden.
                if (i + m_start_pos_list_box <= f_total_bit_list)
                {
                    // Get bit condition text
                    f_bit_list_text = f_bit_list[i + m_start_pos_list_box].GetConditionListTextFromCondition(is_message_transmit);
                    isVisibleCombobox = true;
                }

                // Get <x> Combobox
                ComboBox f_combobox_bit_condition = GetComboBoxBit(i);

                // Set Text
                f_combobox_bit_condition.Text = f_bit_list_text;

                // Set Visible ComboBox
                if (f_combobox_bit_condition.Visible != isVisibleCombobox)
                {
                    f_combobox_bit_condition.Visible = isVisibleCombobox;
                }

                // Get <x> Byte Bit right panel
                Label f_byte_bit_txt_panel = GetTextBoxBit(i);

                // First bit control byte is witout selection in receiver messages
                bool f_enable_txt_panel = isVisibleCombobox;
                // In receive mode, entry 0 is the RECEIVE_BYTE marker, so its row is disabled.
                // This applies only while the window starts at the top.
                if ((is_message_transmit == false) && (i == 0) && (m_start_pos_list_box == 0))
                {
                    f_enable_txt_panel = false;
                }

                // Set enabled ComboBox
                if (f_combobox_bit_condition.Enabled != f_enable_txt_panel)
                {
                    f_combobox_bit_condition.Enabled = f_enable_txt_panel;
                }

                // Enabled bit conditions
                if (f_byte_bit_txt_panel.Enabled != f_enable_txt_panel)
                {
                    f_byte_bit_txt_panel.Enabled = f_enable_txt_panel;
                }
            }

            // Scrolling Indexes
            int f_index_selected = m_index_list_box + m_start_pos_list_box;
            int f_min_index = 0;
            // In receive mode the selection is moved off the marker entry 0 onto entry 1.
            if ((f_index_selected == f_min_index) && (is_message_transmit == false))
            {
                m_index_list_box = 1;
                f_index_selected = m_index_list_box + m_start_pos_list_box;
            }
            if (f_index_selected > f_total_bit_list)
            {
                // A selection past the end, for example after a delete, moves to the last entry.
                m_index_list_box = f_total_bit_list - m_start_pos_list_box;
            }

            // Set the max index per total elements
            int f_max_bits_index = f_total_bit_list - MAX_LIST_BOX;
            if (f_max_bits_index < 0)
            {
                f_max_bits_index = 0;
            }
            // ScrollBar.Value throws when it falls outside Minimum..Maximum, so it is reset to 0
            // before the range changes and clamped with Math.Min afterwards.
            m_vsb_bits.Value = 0;            // First set defaults
            m_vsb_bits.Minimum = 0;
            m_vsb_bits.Maximum = f_max_bits_index;
            // With LargeChange set to 1 in InitControls, the user can scroll all the way to
            // Maximum, which is the last window start that still fills eight rows.
            m_vsb_bits.Value = Math.Min(m_start_pos_list_box, f_max_bits_index);

            // Select
            SelectLineByteListBox(m_index_list_box);
            m_enable_update_events = true;
        }

        private void SelectLineByteListBox(int index_selected)
        {
            m_enable_update_events = false;

            bool IsMessageTransmit = IsTransmitMessage();

            // Get the reference to the Bit List
            List<BitCondition> f_bit_list = m_current_value.BitConditionList;
            int f_total_bit_list = f_bit_list.Count - 1; // -1 => Index from 1

            // Bit numbers start at the window start and go up by one per row. They do not count
            // the bits covered by entries above the window.
            int f_bit_index = m_start_pos_list_box;

            for (int i = 0; i <= MAX_LIST_BOX; i++)
            {
                // Get combobox bit condition
                ComboBox f_combobox_bit_condition = GetComboBoxBit(i);

                // Get label for the potential text condition
                Label f_label_byte_bit_txt_panel = GetTextBoxBit(i);

                // Color Selected Index
                ComboBoxStyle f_new_combo_style = ComboBoxStyle.DropDown;
                Color f_new_webbcolor_label_panel = Color.LightGray;
                Color f_new_color_text = Color.Black;
                // Only the row at index_selected is highlighted. An index outside 0..7, as after a
                // scroll, leaves every row grey.
                if (i == index_selected)
                {
                    f_new_webbcolor_label_panel = Color.CornflowerBlue;
                    f_new_color_text = Color.White;
                }

                // Set Back Color Label
                if (f_label_byte_bit_txt_panel.BackColor != f_new_webbcolor_label_panel)
                {
                    f_label_byte_bit_txt_panel.BackColor = f_new_webbcolor_label_panel;
                }

                // Set text color
                if (f_label_byte_bit_txt_panel.ForeColor != f_new_color_text)
                {
                    f_label_byte_bit_txt_panel.ForeColor = f_new_color_text;
                }

                // Combobox style selected
                ComboBoxStyle f_combostyle_current = f_combobox_bit_condition.DropDownStyle;

                // Update bit data indexes
                string f_bit_text = "";

                if (i + m_start_pos_list_box <= f_total_bit_list)
                {
                    BitCondition.EBitConditionType f_bit_condition = f_bit_list[i + m_start_pos_list_box].CurrentBitCondition;

                    f_bit_text = string.Format("{0:d2}", f_bit_index);

                    // In receive mode a RECEIVE_BYTE entry covers eight bits. Example: at start 0,
                    // row 0 shows "0..7" and the counter moves to 8, so the ACK_SEND row below
                    // shows "08".
                    if ((f_bit_condition == BitCondition.EBitConditionType.RECEIVE_BYTE) && (IsMessageTransmit == false))
                    {
                        f_bit_text = string.Format("{0:d}..{1:d}", f_bit_index, (f_bit_index + 7));
                        f_bit_index += 7;
                    }
                }
                f_label_byte_bit_txt_panel.Text = f_bit_text;

                // [NEXT BIT INDEX]
                f_bit_index++;

            }

            m_enable_update_events = true;
        }

        private void InitControls()
        {
            CellValueSignals f_cell = new CellValueSignals();
            BitCondition f_bit = new BitCondition();
            // Set here so that InitConditionComboBox runs with the flag on. The constructor then
            // sets it again.
            m_enable_update_events = true;
            InitConditionComboBox();

            m_vsb_bits.SmallChange = 1;
            // A step of 1 on both changes makes one scroll click move the window by exactly one
            // entry.
            m_vsb_bits.LargeChange = 1;
        }

        private void InitConditionComboBox()
        {
            // A scratch condition used only to ask for the display text of each condition type.
            BitCondition f_byte_bit = new BitCondition();
            bool is_message_transmit = IsTransmitMessage();

            // Initialize all the combobox bit conditions
            for (int i = 0; i <= MAX_LIST_BOX; i++)
            {
                GetComboBoxBit(i).Items.Clear();
                // Get all the bit condition types
                for (int t = 0; t <= 9; t++)
                {
                    f_byte_bit.CurrentBitCondition = (BitCondition.EBitConditionType)t;
                    string f_bit_condition = f_byte_bit.GetConditionListTextFromCondition(is_message_transmit);

                    if (f_bit_condition != "")
                    {
                        f_bit_condition = string.Format("{0:s}", f_bit_condition);
                        GetComboBoxBit(i).Items.Add(f_bit_condition);
                    }
                }
            }
        }

        private void UpdateButtonsStatus()
        {
            bool f_enabled;

            int f_min_index = m_index_list_box + m_start_pos_list_box;
            int f_max_index_from_bits;
            // In receive mode, entry 1 cannot move up, so the RECEIVE_BYTE marker always stays at
            // index 0.
            int limit_index = IsTransmitMessage() ? 0 : 1;
            // Until UpdateFormFromValue has run there is no value, and the buttons keep their
            // current state.
            if (m_current_value != null)
            {
                f_max_index_from_bits = m_current_value.BitConditionList.Count - 1;

                // Enabled Add Button always
                f_enabled = true;
                if (f_enabled != m_btn_byte_add.Enabled)
                {
                    m_btn_byte_add.Enabled = f_enabled;
                }

                // Enabled Up Button
                f_enabled = ((f_max_index_from_bits >= 0) && (f_min_index > limit_index));

                if (f_enabled != m_btn_byte_up.Enabled)
                {
                    m_btn_byte_up.Enabled = f_enabled;
                }

                // Enabled Down Button
                f_enabled = ((f_max_index_from_bits >= 0) && (f_min_index < f_max_index_from_bits));
                if (f_enabled != m_btn_byte_down.Enabled)
                {
                    m_btn_byte_down.Enabled = f_enabled;
                }

                // Enabled Delete Button
                f_enabled = ((f_max_index_from_bits >= 0) && (f_min_index != -1));
                if (f_enabled != m_btn_byte_delete.Enabled)
                {
                    m_btn_byte_delete.Enabled = f_enabled;
                }
            }
        }
        #endregion

        private ComboBox GetComboBoxBit(int index)
        {
            // The arrays list the controls in row order, 0 at the top. Any index outside 0..7 maps
            // to the row 0 control instead of throwing.
            ComboBox[] f_bit_list = { m_cmb_byte_bit0, m_cmb_byte_bit1, m_cmb_byte_bit2, m_cmb_byte_bit3, m_cmb_byte_bit4, m_cmb_byte_bit5, m_cmb_byte_bit6, m_cmb_byte_bit7 };
            int f_max_index = f_bit_list.Length - 1;
            if ((index >= 0) && (index <= f_max_index))
            {
                return f_bit_list[index];
            }
            else
            {
                return f_bit_list[0];
            }
        }

        private Label GetTextBoxBit(int index)
        {
            // Get <x> Byte Bit right panel
            Label[] f_bit_list = { m_bits_idx0, m_bits_idx1, m_bits_idx2, m_bits_idx3, m_bits_idx4, m_bits_idx5, m_bits_idx6, m_bits_idx7 };
            int f_max_index = f_bit_list.Length - 1;
            if ((index >= 0) && (index <= f_max_index))
            {
                return f_bit_list[index];
            }
            else
            {
                return f_bit_list[0];
            }
        }

        #region Trigger Events

        private void OnConfigChanged()
        {
            // Raises the event only when a handler is attached. Subscribers get this control as
            // sender and empty arguments.
            if (ConfigChanged != null)
            {
                ConfigChanged(this, EventArgs.Empty);
            }
        }

        private void OnSelectionChanged()
        {
            // Raised whenever the selected row changes, so hosts can read SelectedIndex.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Validation

        // <summary>
        // Transform values from the UI controls to the m_current_value object
        // </summary>
        private void SetValueFromControl(bool hex_bits)
        {
            // Is Transmit Message? -> no onlyvalid Condition num is in ReceiveByte Condition
            bool is_message_transmit = IsTransmitMessage();

            // Read HEX Byte first and return bits callback
            if (hex_bits == true)
            {
                CellValueSignals f_hex_cell = new CellValueSignals();
                int hex_value;
                // The text is accepted when it parses as hex and is at most 0xFF. Example: "1a"
                // becomes 26. When parsing fails, hex_value is 0, and the cell built from it is
                // discarded.
                bool isvalid = int.TryParse(m_byte.Text.Trim(), System.Globalization.NumberStyles.HexNumber, null, out hex_value) && hex_value <= 0xFF;
                f_hex_cell.Set(hex_value);
                // validate input hex data
                if (isvalid)
                {
                    // The working copy is replaced by a new cell built only from the parsed byte.
                    // Its bit list is then regenerated from that byte.
                    m_current_value = f_hex_cell;
                    f_hex_cell.SetBitConditionListFromByte();
                    // Update only the bytes bits text
                    UpdateBytesTextField();
                    return;
                }
                else
                {
                    // Invalid hex is ignored, and the byte is rebuilt from the combo boxes
                    // instead.
                    hex_bits = false;
                }
            }

            // Read Buffer and transfer data to bits
            if (hex_bits == false)
            {
                // Get references to te buffer
                List<BitCondition> f_bit_condition_list = m_current_value.BitConditionList;

                // Get total number of bit conditions
                int f_total_bit_data = f_bit_condition_list.Count - 1; // -1 => Index from 1

                // <<<< Walk over control bit conditions >>>
                for (int i = 0; (i <= MAX_LIST_BOX) && ((i + m_start_pos_list_box) <= f_total_bit_data); i++)
                {
                    // Get each combobox and extrac data
                    ComboBox f_bit_control = GetComboBoxBit(i);
                    // Every visible combo is read by its text here.
                    string f_current_text = f_bit_control.Text;

                    // A new BitCondition is stored for each visible row instead of editing the
                    // existing object.
                    BitCondition f_current_data = new BitCondition();

                    f_current_data.GetConditionListConditionFromText(is_message_transmit, f_current_text);

                    // Add condition data
                    f_bit_condition_list[i + m_start_pos_list_box] = f_current_data;
                }

                // Get Hex byte from bit conditions data list
                m_current_value.SetByteFromBitConditionList();
                m_current_value.BitConditionList = f_bit_condition_list;

            }
        }

        private bool IsTransmitMessage()
        {
            // Transmit is the default, so a null value or an empty list counts as a transmit
            // message.
            bool is_transmit_message = true;
            if (m_current_value != null)
            {
                List<BitCondition> f_bit_condition_list = m_current_value.BitConditionList;
                int f_total_bit_data = f_bit_condition_list.Count;
                if ((f_total_bit_data >= 1) && (f_bit_condition_list[0].CurrentBitCondition == BitCondition.EBitConditionType.RECEIVE_BYTE))
                {
                    is_transmit_message = false;
                }
            }

            return is_transmit_message;
        }
        #endregion
    }
}

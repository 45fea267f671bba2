/*
 * Edits the byte sequence that a negative-tester test case transmits: a list of bytes, plus a
 * bit-level editor for the selected byte. Edits go into a private working copy,
 * m_transmitter_data. UpdateFormFromTestcase loads that copy from the test case and
 * UpdateTestcaseFromForm writes it back; installing the default message also writes it back at
 * once. m_current_byte and m_current_bit keep the list box and the ByteBitsControl in step.
 * Programmatic refreshes clear m_initialized first, so the handlers ignore the events those
 * refreshes raise. Most editing paths act only when the test case's runtime type is exactly
 * NegativeTesterTestCaseMasterBits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public partial class NegativeTesterConfigAllMessageBits : NegativeTesterConfigControl
    {
        /* Variables */
        private int m_current_byte;
        /// <summary>
        /// Index of the selected bit inside the current byte, taken from the bit editor's
        /// SelectedIndex; -1 means the whole byte is selected, and every byte change resets it to
        /// -1.
        /// </summary>
        private int m_current_bit;

        /// <summary>
        /// Working copy of the test case's TransmitterData; every add, move, delete and bit edit
        /// changes this object, not the test case.
        /// </summary>
        private MatrixCell m_transmitter_data;

        /* Properties */
        public int CurrentByte
        {
            // Index of the selected byte in both m_lst_message and m_transmitter_data.
            get
            {
                return this.m_current_byte;
            }
            set
            {
                // Setting it calls UpdateSelectionMessageListBox(false), which only moves the list
                // selection and reloads the bit editor when the list does not already show this
                // byte and the index is within the list.
                this.m_current_byte = value;
                this.UpdateSelectionMessageListBox(false);
            }
        }

        /// <summary>
        /// Read-only; it changes only when the bit editor raises SelectionChanged or when a byte
        /// change resets it.
        /// </summary>
        public int CurrentBit
        {
            get
            {
                return this.m_current_bit;
            }
        }


        /* Constructors */
        public NegativeTesterConfigAllMessageBits()
        {
            // Kept false while the designer controls are built and the bit-editor handlers are
            // attached, so any events raised during construction are ignored.
            this.m_initialized = false;

            InitializeComponent();
            InitControls();

            this.m_current_byte = 0;
            // Byte 0 is selected with no single bit, the same state that UpdateForm restores.
            this.m_current_bit = -1;

            // True means events are handled, false means the form is being filled and handlers
            // must ignore changes.
            this.m_initialized = true;

            /* Init */
            this.m_transmitter_data = new MatrixCell();
        }


        /* Overridden Functions */
        public override void UpdateFormFromTestcase()
        {
            // Loads the working copy, installs the default message if the loaded data is absent or
            // trivial, then rebuilds the list with byte 0 selected.
            try
            {
                if (m_test_case.Configuration != null)
                {
                    // The Copy into the working data and the list rebuild would otherwise fire the
                    // handlers, which write back into that same working data.
                    this.m_initialized = false;
                    /* Initial veriables */
                    this.m_transmitter_data.Copy(this.m_test_case.TransmitterData);

                    /* Update Default message */
                    this.CheckSetDefaultMessage(false);


                    /* Update Form */
                    this.UpdateForm();
                    this.m_initialized = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the working data back into the test case's TransmitterData and returns the test
        /// case; the copy is skipped when there is no test case or no configuration.
        /// </summary>
        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            /* Update Testcase */
            if ((m_test_case != null) &&
              (m_test_case.Configuration != null))
            {
                this.m_initialized = false;

                /* Update testcase values */
                this.m_test_case.TransmitterData.Copy(this.m_transmitter_data);

                this.m_initialized = true;
            }

            return this.m_test_case;
        }

        /// <summary>
        /// Returns the range of signal indices covered by the current selection, taken from the
        /// test case's matrix rather than the working copy, so it reflects data already written
        /// back.
        /// </summary>
        public bool GetCurrentMessageSignalIndex(ref int signal_start,
                                                 ref int signal_end)
        {
            List<MatrixLine> matrix_lines = this.m_test_case.GetMatrixLines();
            MatrixCell transmitted_data = null;

            signal_start = 0;
            signal_end = 0;

            // No matrix lines, or a negative GetMaxCell result, leaves both bounds at 0 and
            // returns false.
            if (matrix_lines.Count - 1 >= 0)
            {
                int num_cell = matrix_lines[0].GetMaxCell();
                if (num_cell >= 0)
                {
                    transmitted_data = matrix_lines[0].GetCell(num_cell);

                    /* Byte and Bit */
                    if (this.m_current_byte > 0)
                    {
                        // The start is the signal length up to the previous byte, and 0 for byte
                        // 0. Example: if GetSignalsLength(1,-1) is 18 and GetSignalsLength(2,-1)
                        // is 27, byte 2 spans signals 18 to 26.
                        signal_start = transmitted_data.GetSignalsLength(
                                              this.m_current_byte - 1, -1);
                    }

                    signal_end = transmitted_data.GetSignalsLength(
                                          this.m_current_byte, -1) - 1;

                    // When a single bit is selected, both bounds are recomputed with the bit
                    // index, replacing the whole-byte range.
                    if (this.m_current_bit >= 0)
                    {
                        signal_start = transmitted_data.GetSignalsLength(
                                              this.m_current_byte, this.m_current_bit - 1);
                        signal_end = transmitted_data.GetSignalsLength(
                                              this.m_current_byte, this.m_current_bit) - 1;
                    }

                    return true;
                }
            }

            return false;
        }


        /* Event Functions */
        private void m_btn_reset_default_Click(object sender, EventArgs e)
        {
            // ConfirmResetDefault asks the user; only a confirmed reset forces the default
            // message, whatever the current data holds.
            if (this.ConfirmResetDefault())
            {
                this.CheckSetDefaultMessage(true);
            }
        }

        /// <summary>
        /// Runs when a bit is edited in the ByteBitsControl. It pulls the edited value back into
        /// the working copy at the current byte, then refreshes the list text.
        /// </summary>
        private void m_current_control_ConfigChanged(object sender, EventArgs e)
        {
            if (this.m_initialized == false)
            {
                return;
            }

            /* Update values */
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                NegativeTesterTestCaseMasterBits nt = (NegativeTesterTestCaseMasterBits)m_test_case;

                int num_bytes = this.m_transmitter_data.GetNumberValues() - 1;

                if ((this.m_current_byte >= 0) && (this.m_current_byte <= num_bytes))
                {
                    // UpdateValueFromForm has to run before CurrentValue is read, so that
                    // CurrentValue reflects the latest edits.
                    this.m_uc_ByteBits.UpdateValueFromForm();
                    CellValueSignals value = this.m_uc_ByteBits.CurrentValue;

                    this.m_transmitter_data.SetValue(this.m_current_byte, value);
                }
            }

            // Passing -1 keeps the current byte. The rebuild still resets m_current_bit to -1 and
            // reloads the bit editor from the stored value.
            this.UpdateMessageListBox(-1);

            /* Event */
            this.OnConfigChanged();
        }

        /// <summary>
        /// Records the bit selected in the editor, so that CurrentBit and
        /// GetCurrentMessageSignalIndex can narrow the range to one bit.
        /// </summary>
        private void m_current_control_SelectionChanged(object sender, EventArgs e)
        {
            if (this.m_initialized == false)
            {
                return;
            }

            /* Update current bit*/
            this.m_current_bit = this.m_uc_ByteBits.SelectedIndex;

            /* Event */
            this.OnSelectionChanged();
        }

        private void m_chk_transmit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_initialized == false)
            {
                return;
            }

            // ConfigChanged is raised before UpdateForm, and UpdateForm then moves the selection
            // back to byte 0.
            this.OnConfigChanged();

            this.UpdateForm();
        }

        private void m_chk_receive_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_initialized == false)
            {
                return;
            }

            this.OnConfigChanged();

            this.UpdateForm();
        }

        /// <summary>
        /// Public hook that refreshes the toolbar button states and forwards the tick to the bit
        /// editor.
        /// </summary>
        public void UpdateTimer()
        {
            this.UpdateButtonsStatus();

            this.m_uc_ByteBits.UpdateTimer();
        }

        private void m_lst_message_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_initialized == false)
            {
                return;
            }

            // The list is the source of truth here. Because UpdateSelectionMessageListBox clears
            // m_initialized before it sets SelectedIndex, this handler is not re-entered.
            this.m_current_byte = this.m_lst_message.SelectedIndex;

            this.m_uc_ByteBits.InitSelectionBitsListBox();
            // Forced with true so that the bit editor reloads and the bit selection clears even
            // though the list already shows this byte.
            this.UpdateSelectionMessageListBox(true);

            this.OnSelectionChanged();
        }

        private void m_btn_message_add_Click(object sender, EventArgs e)
        {
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                this.m_initialized = false;

                /* Add the byte. It copies the last byte */
                CellValueSignals current_value;
                // The new byte starts from the editor's current value, which is the selected byte;
                // AddByte then clears its bit conditions.
                current_value = this.m_uc_ByteBits.CurrentValue;
                this.AddByte(current_value);

                int num_bytes = this.m_transmitter_data.GetNumberValues() - 1;

                /* Update current values */
                if (this.m_current_byte < 0)
                {
                    this.m_current_byte = 0;
                }
                // The newly appended byte becomes the selection. With three bytes, the new one
                // gets index 3.
                this.m_current_byte = num_bytes;

                /* Update Message */
                this.UpdateMessageListBox(this.m_current_byte);
                this.m_initialized = true;

                /* Event */
                this.OnSelectionChanged();
                this.OnConfigChanged();
            }
        }

        private void m_btn_message_up_Click(object sender, EventArgs e)
        {
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                this.m_initialized = false;

                NegativeTesterTestCaseMasterBits testcase = (NegativeTesterTestCaseMasterBits)this.m_test_case;

                // The bounds come from the Values array. Moving up needs a byte at index 1 or
                // higher, because byte 0 has nothing above it.
                int num_bytes = this.m_transmitter_data.Values.Length - 1;
                if ((this.m_current_byte > 0) &&
                    (this.m_current_byte <= num_bytes))
                {
                    /* Swap */
                    CellValue dummy_value = this.m_transmitter_data.Values[this.m_current_byte - 1];
                    // Swaps entries in the Values array in place, for example indices 1 and 2 when
                    // byte 2 is selected; the selection then follows the moved byte to index 1.
                    this.m_transmitter_data.Values[this.m_current_byte - 1] = this.m_transmitter_data.Values[this.m_current_byte];
                    this.m_transmitter_data.Values[this.m_current_byte] = dummy_value;

                    /* Update current values */
                    this.m_current_byte--;
                    if (this.m_current_byte < 0)
                    {
                        this.m_current_byte = 0;
                    }
                    // The bit selection is reset because the selected byte now holds different bit
                    // data.
                    this.m_current_bit = -1;

                    /* Update Message */
                    this.UpdateMessageListBox(this.m_current_byte);

                    /* Event */
                    this.OnSelectionChanged();
                    // m_initialized stays false until after both events, so the list rebuild does
                    // not fire SelectedIndexChanged.
                    this.OnConfigChanged();
                }
                this.m_initialized = true;
            }
        }

        private void m_btn_message_down_Click(object sender, EventArgs e)
        {
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                this.m_initialized = false;

                NegativeTesterTestCaseMasterBits testcase = (NegativeTesterTestCaseMasterBits)this.m_test_case;

                int num_bytes = this.m_transmitter_data.Values.Length - 1;
                // Moving down needs a byte after the current one, so the last index is excluded.
                if ((this.m_current_byte >= 0) &&
                    (this.m_current_byte < num_bytes))
                {
                    /* Swap */
                    CellValue dummy_value = this.m_transmitter_data.Values[this.m_current_byte];
                    // Swaps the current byte with the next one; the selection then follows it to
                    // the higher index.
                    this.m_transmitter_data.Values[this.m_current_byte] = this.m_transmitter_data.Values[this.m_current_byte + 1];
                    this.m_transmitter_data.Values[this.m_current_byte + 1] = dummy_value;

                    /* Update current values */
                    this.m_current_byte++;
                    if (this.m_current_byte < 0)
                    {
                        this.m_current_byte = 0;
                    }

                    /* Update Message */
                    this.UpdateMessageListBox(this.m_current_byte);

                    /* Event */
                    this.OnSelectionChanged();
                    this.OnConfigChanged();
                }
                this.m_initialized = true;
            }
        }

        private void m_btn_message_delete_Click(object sender, EventArgs e)
        {
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                this.m_initialized = false;

                // Removes the byte at the current index. The return value is false if the index is
                // out of range or the test case has a different type.
                if (this.DeleteBýte(this.m_current_byte))
                {
                    int num_bytes = this.m_transmitter_data.Values.Length - 1;
                    int data_byte = this.m_current_byte;
                    // Clamps the selection to the new last byte. With three bytes and byte 2
                    // deleted, num_bytes becomes 1 and byte 1 is selected. If no bytes are left,
                    // -1 keeps m_current_byte unchanged.
                    if (data_byte > num_bytes)
                    {
                        data_byte = num_bytes;
                    }

                    this.UpdateMessageListBox(data_byte);
                }
                this.m_initialized = true;

                /* Event */
                this.OnConfigChanged();
            }
        }


        /* Forms Functions */
        protected override void UpdateForm()
        {
            if (m_test_case != null)
            {
                this.m_initialized = false;
                /* Data */

                this.m_lbl_data.Enabled = true;
                // Every full form refresh moves the selection back to byte 0 and clears the bit
                // selection.
                this.UpdateMessageListBox(0);
                this.m_initialized = true;
            }
        }

        /// <summary>
        /// Rebuilds the list with one entry per working byte. Every stored value must be a
        /// CellValueSignals, because each one is cast. A non-negative argument becomes the new
        /// selection; a negative one keeps the current byte.
        /// </summary>
        private void UpdateMessageListBox(int current_byte)
        {
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                NegativeTesterTestCaseMasterBits nt = (NegativeTesterTestCaseMasterBits)m_test_case;

                this.m_lst_message.Items.Clear();
                int num_bytes = m_transmitter_data.GetNumberValues() - 1;

                for (int i = 0; i <= num_bytes; i++)
                {
                    CellValueSignals values = (CellValueSignals)this.m_transmitter_data.GetValue(i);
                    // GetByteCondText(true) provides the text shown for each byte in the list.
                    string message_byte = values.GetByteCondText(true);

                    this.m_lst_message.Items.Add(message_byte);
                }

                if (current_byte >= 0)
                {
                    this.m_current_byte = current_byte;
                    this.m_current_bit = -1;
                }
                // Always forced, because clearing the items also cleared the list's selection.
                this.UpdateSelectionMessageListBox(true);
            }
        }

        private void UpdateSelectionMessageListBox(bool update_all_changes)
        {
            try
            {
                if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
                {
                    NegativeTesterTestCaseMasterBits nt = (NegativeTesterTestCaseMasterBits)m_test_case;

                    this.m_initialized = false;

                    /* Update */
                    int num_data_bytes = this.m_lst_message.Items.Count - 1;
                    int index_data_byte = this.m_lst_message.SelectedIndex;

                    // An out-of-range byte index, such as -1 or an index past the last item,
                    // leaves the list and the bit editor untouched.
                    if ((this.m_current_byte >= 0) &&
                        (this.m_current_byte <= num_data_bytes))
                    {
                        if ((update_all_changes == true) ||
                            (this.m_lst_message.SelectedIndex != this.m_current_byte))
                        {
                            this.m_lst_message.SelectedIndex = this.m_current_byte;
                            this.m_current_bit = -1;

                            // Loads the bit editor from the byte that is now selected.
                            this.UpdateByteBitsControl();
                        }
                    }

                    this.m_initialized = true;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Pushes the current byte's stored value into the bit editor and redraws the editor; it
        /// does nothing when the index is out of range.
        /// </summary>
        private void UpdateByteBitsControl()
        {
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                NegativeTesterTestCaseMasterBits nt = (NegativeTesterTestCaseMasterBits)m_test_case;

                this.m_initialized = false;

                CellValueSignals current_value;
                int num_bytes = this.m_transmitter_data.GetNumberValues() - 1;

                if ((this.m_current_byte >= 0) && (this.m_current_byte <= num_bytes))
                {
                    current_value = (CellValueSignals)this.m_transmitter_data.GetValue(this.m_current_byte);
                    this.m_uc_ByteBits.CurrentValue = current_value;
                    this.m_uc_ByteBits.UpdateFormFromValue();
                }

                this.m_initialized = true;
            }
        }

        private void InitControls()
        {
            /* Initialize controls */
            new CellValueSignals();

            // The bit editor's events are attached here, not in the designer code. They reach the
            // handlers only after the constructor sets m_initialized.
            this.m_uc_ByteBits.ConfigChanged +=
                new EventHandler(m_current_control_ConfigChanged);
            this.m_uc_ByteBits.SelectionChanged +=
                new EventHandler(m_current_control_SelectionChanged);
        }

        /// <summary>
        /// Each Enabled property is written only when its value changes, so repeated timer calls
        /// leave the buttons untouched. Example: with three items and index 2 selected, Up and
        /// Delete are enabled and Down is disabled.
        /// </summary>
        private void UpdateButtonsStatus()
        {
            bool new_enable;
            int num_bytes = this.m_lst_message.Items.Count - 1;
            int index_data_byte = this.m_lst_message.SelectedIndex;

            new_enable = (true);
            if (new_enable != this.m_btn_message_add.Enabled)
            {
                this.m_btn_message_add.Enabled = new_enable;
            }

            new_enable = ((num_bytes >= 0) && (index_data_byte > 0));
            if (new_enable != this.m_btn_message_up.Enabled)
            {
                this.m_btn_message_up.Enabled = new_enable;
            }

            new_enable = ((num_bytes >= 0) && (index_data_byte < num_bytes));
            if (new_enable != this.m_btn_message_down.Enabled)
            {
                this.m_btn_message_down.Enabled = new_enable;
            }

            new_enable = ((num_bytes >= 0) && (index_data_byte != -1));
            if (new_enable != this.m_btn_message_delete.Enabled)
            {
                this.m_btn_message_delete.Enabled = new_enable;
            }
        }


        /* Data Functions */
        private void CheckSetDefaultMessage(bool set_always)
        {
            // The default is installed when forced, when the data has no Values, or when there is
            // exactly one byte whose bit-condition list has exactly one entry.
            bool set = true;

            if ((set_always == false) &&
                (this.m_transmitter_data.Values != null))
            {
                set = false;

                int num_bytes = this.m_transmitter_data.GetNumberValues() - 1;

                if ((num_bytes == 0) &&
                    (((CellValueSignals)this.m_transmitter_data.GetValue(0)).BitConditionList.Count == 1))
                {
                    set = true;
                }
            }

            if (set == true)
            {
                // Negative markers mark the start and stop entries, so they cannot be confused
                // with the non-negative byte values in the same array.
                const int START = -2;
                const int STOP = -4;

                int[] data = new int[] { START, 160, 0x01, STOP }; // Write single

                this.m_initialized = false;

                NegativeTesterTestCaseMasterBits nt = (NegativeTesterTestCaseMasterBits)m_test_case;
                this.m_transmitter_data.CellType = MatrixCell.ECellType.SIGNAL;

                int last_index = data.Length - 1;
                // Four entries produce four values: index 0 is handled before the loop, and
                // indices 1 to 3 inside it.
                this.m_transmitter_data.SetNumberValues(last_index + 1);

                CellValueSignals value;
                value = new CellValueSignals();
                // Index 0 reuses the first entry of a new value's condition list and replaces it
                // with an S condition, which is why the loop starts at 1.
                value.BitConditionList[0] =
                    new BitCondition(BitCondition.EBitConditionType.S, null);
                this.m_transmitter_data.SetValue(0, value);
                for (int i = 1; i <= last_index; i++)
                {
                    value = new CellValueSignals();
                    value.BitConditionList.Clear();

                    switch (data[i])
                    {
                        case START:
                            value.BitConditionList.Add(new BitCondition(BitCondition.EBitConditionType.S, null));
                            break;
                        case STOP:
                            value.BitConditionList.Add(new BitCondition(BitCondition.EBitConditionType.P, null));
                            break;
                        default:
                            // The plain values 160 and 0x01 are passed to Set; the STOP entry
                            // becomes a P condition.
                            value.Set(data[i]);
                            break;
                    }

                    this.m_transmitter_data.SetValue(i, value);
                }

                // The test case builds its message bits from the new bytes, and the last index is
                // read again after that call.
                nt.CreateMessageBitsFromBytes(this.m_transmitter_data);

                last_index = this.m_transmitter_data.GetNumberValues() - 1;

                /* Update current values */
                if (this.m_current_byte < 0)
                {
                    this.m_current_byte = 0;
                }
                this.m_current_byte = last_index;

                /* Update Message */
                this.UpdateMessageListBox(this.m_current_byte);

                this.m_initialized = true;

                // The default is written to the test case at once, so it holds the default without
                // a call to UpdateTestcaseFromForm.
                this.m_test_case.TransmitterData.Copy(this.m_transmitter_data);
            }
        }

        /// <summary>
        /// Appends one byte after the existing ones, rebuilds the message bits and selects the new
        /// byte. It also raises SelectionChanged and ConfigChanged itself.
        /// </summary>
        private void AddByte(CellValueSignals last_value)
        {
            if (this.m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                NegativeTesterTestCaseMasterBits nt = (NegativeTesterTestCaseMasterBits)m_test_case;

                this.m_transmitter_data.AddValue(new CellValueSignals());

                int last_index = this.m_transmitter_data.GetNumberValues() - 1;
                CellValueSignals values = (CellValueSignals)this.m_transmitter_data.GetValue(last_index);
                values.Set(last_value);
                // The bit-condition list is cleared after Set, so the new byte does not carry over
                // the copied conditions.
                values.BitConditionList.Clear();

                nt.CreateMessageBitsFromBytes(this.m_transmitter_data);

                last_index = this.m_transmitter_data.GetNumberValues() - 1;

                /* Update current values */
                if (this.m_current_byte < 0)
                {
                    this.m_current_byte = 0;
                }
                this.m_current_byte = last_index;

                this.UpdateMessageListBox(this.m_current_byte);

                this.OnSelectionChanged();
                this.OnConfigChanged();
            }
        }

        /// <summary>
        /// Deletes one working byte by index and reports whether anything was removed. Adjusting
        /// the selection is left to the caller.
        /// </summary>
        private bool DeleteBýte(int index_byte)
        {
            bool status = false;

            if (m_test_case.GetType() == typeof(NegativeTesterTestCaseMasterBits))
            {
                int num_bytes = this.m_transmitter_data.Values.Length - 1;
                // Valid indices run from 0 to Values.Length - 1; anything else leaves the data
                // unchanged.
                if ((index_byte >= 0) &&
                    (index_byte <= num_bytes))
                {
                    this.m_transmitter_data.DeleteValue(index_byte);

                    status = true;
                }
            }

            return status;
        }
    }
}

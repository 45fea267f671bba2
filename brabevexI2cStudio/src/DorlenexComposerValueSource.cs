/*
 * Shows the Sources list of a DorlenexDevice.Value in a DataGridView and writes edits back, with
 * rows reordered by dragging row headers. ValuesToGui rebuilds every row from the value and
 * refills the register drop-down, which is filtered by the value's direction. ValuesFromGui clears
 * Sources and rebuilds it from the rows. This round trip runs when the control is created, shown
 * or left, when the value property is set or read, and when hex mode changes. Cell events keep
 * each start/stop pair ordered and give edited rows a default register. Mouse events on the row
 * headers carry out the drag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Edits the Sources list of an DorlenexDevice.Value as grid rows, one row per source, with
    /// drag-to-reorder via the row headers. An empty range cell stands for the full range: bytes
    /// 0..uint.MaxValue and bits 0..7.
    /// </summary>
    public class DorlenexComposerValueSource : UserControl
    {
        /// <summary>
        /// The value being edited; its Sources list is overwritten every time ValuesFromGui runs.
        /// </summary>
        private DorlenexDevice.Value m_dorlenex_device_value;
        /// <summary>
        /// Affects only how numbers are written into cells, because String2UInt accepts both hex
        /// and decimal text in either mode.
        /// </summary>
        private bool m_hex_mode;
        /// <summary>
        /// Index of the row whose header was pressed, or -1 when no drag is in progress.
        /// </summary>
        private int m_row_to_be_moved;

        private IContainer components = null;
        private DataGridView m_data_grid_view;
        private DataGridViewComboBoxColumn m_cmb_register;
        private DataGridViewTextBoxColumn m_txt_start_byte;
        private DataGridViewTextBoxColumn m_txt_start_bit;
        private DataGridViewTextBoxColumn m_txt_stop_byte;
        private DataGridViewTextBoxColumn m_txt_stop_bit;

        public DorlenexComposerValueSource()
        {
            InitializeComponent();
            // The value is still null here, so this leaves the grid empty with adding rows
            // disabled.
            ValuesToGui();
        }

        protected override void OnLeave(EventArgs e)
        {
            // Commits grid edits to the value whenever focus leaves the control.
            ValuesFromGui();
            base.OnLeave(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Re-reading on show also picks up a register dictionary that was assigned after
                // the value.
                ValuesToGui();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape during a cell edit only cancels that edit; returning true stops the key from
            // reaching the host form.
            if (m_data_grid_view.IsCurrentCellInEditMode && keyData == Keys.Escape)
            {
                m_data_grid_view.CancelEdit();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary<string, DorlenexDevice.Register> DorlenexDeviceRegister
        {
            // Setting this does not refresh the grid; assign it before DorlenexDeviceValue or
            // before the control becomes visible.
            get;
            set;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DorlenexDevice.Value DorlenexDeviceValue
        {
            get
            {
                // Reading the value first rewrites its Sources from the grid, so callers always
                // get the current rows.
                ValuesFromGui();
                return m_dorlenex_device_value;
            }
            set
            {
                // Discards any pending cell edit so it cannot be applied to the newly assigned
                // value.
                m_data_grid_view.CancelEdit();
                m_data_grid_view.Rows.Clear();
                m_dorlenex_device_value = value;
                ValuesToGui();
            }
        }

        public bool HexadecimalMode
        {
            get { return m_hex_mode; }
            set
            {
                if (value == m_hex_mode)
                {
                    return;
                }
                m_hex_mode = value;
                // With an edit pending, the cells keep their old format until the next refresh;
                // String2UInt still parses both formats.
                if (!m_data_grid_view.IsCurrentRowDirty && !m_data_grid_view.IsCurrentCellInEditMode)
                {
                    // Commits first and then redraws the rows, so every number is rewritten in the
                    // new format.
                    ValuesFromGui();
                    ValuesToGui();
                }
            }
        }

        private uint String2UInt(string str)
        {
            // An empty cell is handled by the callers as a default, so reaching this point means a
            // value was required.
            if (string.IsNullOrEmpty(str))
            {
                if (Language.IsGerman)
                {
                    throw new FormatException("Kann keine gültigen Ziffern finden.");
                }
                else
                {
                    throw new FormatException("Could not find any parseable digits.");
                }
            }

            // Only a lowercase "0x" prefix selects hex; for example "0x1F" and "31" both give 31,
            // while "0X1F" is parsed as decimal and throws.
            if (str.StartsWith("0x"))
            {
                return Convert.ToUInt32(str.Substring(2, str.Length - 2), 16);
            }
            else
            {
                return Convert.ToUInt32(str, 10);
            }
        }

        private string UInt2String(uint val, uint width)
        {
            if (!m_hex_mode)
            {
                return val.ToString();
            }
            // The width only sets the minimum digit count. Every call in this control passes 1, so
            // 5 becomes "0x05" and 300 becomes "0x12C".
            switch (width)
            {
                case 1:
                    return string.Format("0x{0:X2}", val);
                case 2:
                    return string.Format("0x{0:X4}", val);
                case 4:
                    return string.Format("0x{0:X8}", val);
            }
            return string.Format("0x{0:X2}", val);
        }

        /// <summary>
        /// Lists only the registers usable for the value's direction: registers need sub-address
        /// read for READ_ONLY, write for WRITE_ONLY, and both for READ_WRITE.
        /// </summary>
        private void FillRegisterComboBox()
        {
            // Requires both DorlenexDeviceRegister and the value to be non-null, which ValuesToGui
            // checks before calling this.
            m_cmb_register.Items.Clear();
            foreach (KeyValuePair<string, DorlenexDevice.Register> pair in DorlenexDeviceRegister)
            {
                // With only a default case, every register format takes the same direction check.
                switch (pair.Value.FormatOfRegister)
                {
                    default:
                        switch (m_dorlenex_device_value.DirectionOfValue)
                        {
                            case DorlenexDevice.Value.Direction.READ_WRITE: // only select compatible registers
                                if (!pair.Value.SubAddrReadAvailable)
                                {
                                    // Inside the switch, continue skips to the next register, so
                                    // the Add below is not reached.
                                    continue;
                                }
                                if (!pair.Value.SubAddrWriteAvailable)
                                {
                                    continue;
                                }
                                break;
                            case DorlenexDevice.Value.Direction.READ_ONLY: // only select compatible registers
                                if (!pair.Value.SubAddrReadAvailable)
                                {
                                    continue;
                                }
                                break;
                            case DorlenexDevice.Value.Direction.WRITE_ONLY: // only select compatible registers
                                if (!pair.Value.SubAddrWriteAvailable)
                                {
                                    continue;
                                }
                                break;
                        }
                        // Registers pass when the direction is none of the three listed cases.
                        break; // accept register, above
                }
                m_cmb_register.Items.Add(pair.Key);
            }
        }

        private DataGridViewRow DorlenexDeviceValueSource2DataGridViewRow(DorlenexDevice.Value.Source source)
        {
            DataGridViewRow row = new DataGridViewRow();
            // Creates one cell per grid column, so the Index of each column can address its cell.
            row.CreateCells(m_data_grid_view);
            row.Cells[m_cmb_register.Index].Value = source.Reg;
            // The byte pair is shown as soon as either end differs from the default. For example,
            // StartByte 0 and StopByte 3 show "0" and "3", not an empty start cell.
            if (source.StartByte != 0 || source.StopByte != uint.MaxValue)
            {
                row.Cells[m_txt_start_byte.Index].Value = UInt2String(source.StartByte, 1);
                row.Cells[m_txt_stop_byte.Index].Value = UInt2String(source.StopByte, 1);
            }
            else
            {
                row.Cells[m_txt_start_byte.Index].Value = "";
                row.Cells[m_txt_stop_byte.Index].Value = "";
            }
            // Bits follow the same rule: 0..7 shows two empty cells, while 2..7 shows "2" and "7".
            if (source.StartBit != 0 || source.StopBit != 7)
            {
                row.Cells[m_txt_start_bit.Index].Value = UInt2String(source.StartBit, 1);
                row.Cells[m_txt_stop_bit.Index].Value = UInt2String(source.StopBit, 1);
            }
            else
            {
                row.Cells[m_txt_start_bit.Index].Value = "";
                row.Cells[m_txt_stop_bit.Index].Value = "";
            }
            return row;
        }

        /// <summary>
        /// Inverse of DorlenexDeviceValueSource2DataGridViewRow: empty cells map back to the defaults.
        /// Parse errors propagate, and ValuesFromGui then drops the row.
        /// </summary>
        private DorlenexDevice.Value.Source DataGridViewRow2DorlenexDeviceValueSource(DataGridViewRow row)
        {
            DorlenexDevice.Value.Source source = new DorlenexDevice.Value.Source();
            // Cells are read as strings; an empty register cell gives a null Reg.
            source.Reg = (string)row.Cells[m_cmb_register.Index].Value;
            string value = (string)row.Cells[m_txt_start_byte.Index].Value;
            if (string.IsNullOrEmpty(value))
            {
                source.StartByte = 0;
            }
            else
            {
                source.StartByte = String2UInt(value);
            }
            value = (string)row.Cells[m_txt_stop_byte.Index].Value;
            if (string.IsNullOrEmpty(value))
            {
                source.StopByte = uint.MaxValue;
            }
            else
            {
                source.StopByte = String2UInt(value);
            }
            value = (string)row.Cells[m_txt_start_bit.Index].Value;
            if (string.IsNullOrEmpty(value))
            {
                source.StartBit = 0;
            }
            else
            {
                source.StartBit = String2UInt(value);
            }
            value = (string)row.Cells[m_txt_stop_bit.Index].Value;
            if (string.IsNullOrEmpty(value))
            {
                source.StopBit = 7;
            }
            else
            {
                source.StopBit = String2UInt(value);
            }
            return source;
        }

        private void ValuesToGui()
        {
            m_data_grid_view.Rows.Clear();
            // Without a value or a register list, rows would have nowhere to be stored, so adding
            // new rows is disabled.
            if (m_dorlenex_device_value == null || DorlenexDeviceRegister == null)
            {
                m_data_grid_view.AllowUserToAddRows = false;
                return;
            }
            m_data_grid_view.AllowUserToAddRows = true;
            // Must run before rows are added, so the register cells find their names among the
            // drop-down items.
            FillRegisterComboBox();
            foreach (DorlenexDevice.Value.Source source in m_dorlenex_device_value.Sources)
            {
                m_data_grid_view.Rows.Add(DorlenexDeviceValueSource2DataGridViewRow(source));
            }
        }

        private void ValuesFromGui()
        {
            if (m_dorlenex_device_value == null)
            {
                return;
            }
            m_dorlenex_device_value.Sources.Clear();
            // When no register dictionary is set, Sources is left empty after the Clear above.
            if (DorlenexDeviceRegister == null)
            {
                return;
            }
            foreach (DataGridViewRow row in m_data_grid_view.Rows)
            {
                // Skips the blank placeholder row that the grid shows for adding entries.
                if (row.IsNewRow)
                {
                    continue;
                }
                DorlenexDevice.Value.Source source;
                try
                {
                    source = DataGridViewRow2DorlenexDeviceValueSource(row);
                }
                catch
                {
                    // A row whose text does not parse is left out of Sources and stays in the grid
                    // as typed.
                    continue;
                }
                m_dorlenex_device_value.Sources.Add(source);
            }
        }

        private void ValidateValue(DataGridViewCellValidatingEventArgs e)
        {
            string value = (string)e.FormattedValue;
            // An empty cell is accepted and later means the full range.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            uint val;
            try
            {
                val = String2UInt(value);
            }
            catch (Exception exc)
            {
                // Cancelling keeps focus in the cell until the text parses.
                e.Cancel = true;
                // Overflow from Convert.ToUInt32 is caught here as well, so over-large byte
                // numbers are rejected too.
                ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.SHOW);
                return;
            }
            // Byte columns accept any uint; only the bit columns are limited to 0..7.
            if (e.ColumnIndex == m_txt_start_bit.Index || e.ColumnIndex == m_txt_stop_bit.Index)
            {
                if (val > 7)
                {
                    e.Cancel = true;
                    if (Language.IsGerman)
                    {
                        ExceptionHandling.HandleError("Wert muss im Bereich 0..7 liegen.", ExceptionHandling.OutputMode.SHOW);
                    }
                    else
                    {
                        ExceptionHandling.HandleError("Value has to be within the range 0..7.", ExceptionHandling.OutputMode.SHOW);
                    }
                }
            }
        }

        private void ChangedStartStopByte(DataGridViewRow row, bool start_changed)
        {
            string start = (string)row.Cells[m_txt_start_byte.Index].Value;
            if (string.IsNullOrEmpty(start))
            {
                return;
            }
            string stop = (string)row.Cells[m_txt_stop_byte.Index].Value;
            if (string.IsNullOrEmpty(stop))
            {
                return;
            }
            uint startval = String2UInt(start);
            uint stopval = String2UInt(stop);
            // The cell just edited wins. For example, start "5" and stop "3" with start edited
            // gives stop "5"; with stop edited it gives start "3". The text is copied as typed, in
            // its own format.
            if (startval > stopval)
            {
                if (start_changed)
                {
                    // This assignment raises CellValueChanged for the other column, but that call
                    // finds start equal to stop and changes nothing further.
                    row.Cells[m_txt_stop_byte.Index].Value = row.Cells[m_txt_start_byte.Index].Value;
                }
                else
                {
                    row.Cells[m_txt_start_byte.Index].Value = row.Cells[m_txt_stop_byte.Index].Value;
                }
            }
        }

        private void ChangedStartStopBit(DataGridViewRow row, bool start_changed)
        {
            string start = (string)row.Cells[m_txt_start_bit.Index].Value;
            if (string.IsNullOrEmpty(start))
            {
                return;
            }
            string stop = (string)row.Cells[m_txt_stop_bit.Index].Value;
            if (string.IsNullOrEmpty(stop))
            {
                return;
            }
            uint startval = String2UInt(start);
            uint stopval = String2UInt(stop);
            // Applies the same rule as ChangedStartStopByte to the bit pair.
            if (startval > stopval)
            {
                if (start_changed)
                {
                    row.Cells[m_txt_stop_bit.Index].Value = row.Cells[m_txt_start_bit.Index].Value;
                }
                else
                {
                    row.Cells[m_txt_start_bit.Index].Value = row.Cells[m_txt_stop_bit.Index].Value;
                }
            }
        }

        private void m_data_grid_view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Leaving the untouched placeholder row must not raise parse errors.
            if (m_data_grid_view.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            // The register column is a drop-down and needs no text check.
            if (e.ColumnIndex != m_cmb_register.Index)
            {
                ValidateValue(e);
            }
        }

        private void m_data_grid_view_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // -1 is the column header row, which has no cells to adjust.
            if (e.RowIndex == -1)
            {
                return;
            }
            DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];
            if (e.ColumnIndex == m_txt_start_byte.Index)
            {
                ChangedStartStopByte(row, true);
            }
            else if (e.ColumnIndex == m_txt_stop_byte.Index)
            {
                ChangedStartStopByte(row, false);
            }
            else if (e.ColumnIndex == m_txt_start_bit.Index)
            {
                ChangedStartStopBit(row, true);
            }
            else if (e.ColumnIndex == m_txt_stop_bit.Index)
            {
                ChangedStartStopBit(row, false);
            }
            // Any edit to a row without a register picks the first listed one, so a new row gets a
            // register as soon as a number is typed.
            if (string.IsNullOrEmpty((string)row.Cells[m_cmb_register.Index].Value) && m_cmb_register.Items.Count > 0)
            {
                row.Cells[m_cmb_register.Index].Value = m_cmb_register.Items[0];
            }
        }

        private void m_data_grid_view_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            m_row_to_be_moved = -1;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Only a press on the row header (column -1) starts a drag.
            if (e.ColumnIndex != -1)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            if (m_data_grid_view.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            // Remembered until mouse up or until the pointer leaves the grid.
            m_row_to_be_moved = e.RowIndex;
            m_data_grid_view.Cursor = Cursors.SizeAll;
        }

        private void m_data_grid_view_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_row_to_be_moved == -1)
            {
                return;
            }
            m_data_grid_view.Cursor = Cursors.Default;
            // Releasing over a cell instead of a row header cancels the drag.
            if (e.ColumnIndex != -1)
            {
                m_row_to_be_moved = -1;
                return;
            }
            if (e.RowIndex == m_row_to_be_moved)
            {
                m_row_to_be_moved = -1;
                return;
            }
            // Rows.Count - 1 is the placeholder row, so a row cannot be dropped onto or below it.
            if (e.RowIndex < 0 || e.RowIndex >= m_data_grid_view.Rows.Count - 1)
            {
                m_row_to_be_moved = -1;
                return;
            }
            DataGridViewRow row_orig = m_data_grid_view.Rows[m_row_to_be_moved];
            // Remove then insert at the target index leaves the row at that index. Moving row 0 to
            // row 2 places it after the old row 2, and moving row 3 to row 1 places it before the
            // old row 1.
            m_data_grid_view.Rows.RemoveAt(row_orig.Index);
            m_data_grid_view.Rows.Insert(e.RowIndex, row_orig);
        }

        private void m_data_grid_view_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the grid ends a drag and restores the cursor.
            if (m_row_to_be_moved != -1)
            {
                m_row_to_be_moved = -1;
                m_data_grid_view.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cells are addressed by each column's Index, so the column order set here can change
        /// without touching the conversion code.
        /// </summary>
        private void InitializeComponent()
        {
            m_data_grid_view = new DataGridView();
            m_cmb_register = new DataGridViewComboBoxColumn();
            m_txt_start_byte = new DataGridViewTextBoxColumn();
            m_txt_start_bit = new DataGridViewTextBoxColumn();
            m_txt_stop_byte = new DataGridViewTextBoxColumn();
            m_txt_stop_bit = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)m_data_grid_view).BeginInit();
            SuspendLayout();
            //
            // m_data_grid_view
            //
            m_data_grid_view.AllowUserToResizeRows = false;
            m_data_grid_view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_data_grid_view.Columns.AddRange(new DataGridViewColumn[] { m_cmb_register, m_txt_start_byte, m_txt_start_bit, m_txt_stop_byte, m_txt_stop_bit });
            m_data_grid_view.Dock = DockStyle.Fill;
            m_data_grid_view.Location = new Point(0, 0);
            m_data_grid_view.MultiSelect = false;
            m_data_grid_view.Name = "m_data_grid_view";
            m_data_grid_view.Size = new Size(842, 461);
            m_data_grid_view.TabIndex = 0;
            m_data_grid_view.CellMouseDown += new DataGridViewCellMouseEventHandler(m_data_grid_view_CellMouseDown);
            m_data_grid_view.CellMouseUp += new DataGridViewCellMouseEventHandler(m_data_grid_view_CellMouseUp);
            m_data_grid_view.CellValidating += new DataGridViewCellValidatingEventHandler(m_data_grid_view_CellValidating);
            m_data_grid_view.CellValueChanged += new DataGridViewCellEventHandler(m_data_grid_view_CellValueChanged);
            m_data_grid_view.MouseLeave += new EventHandler(m_data_grid_view_MouseLeave);
            //
            // m_cmb_register
            //
            m_cmb_register.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_cmb_register.FillWeight = 40f;
            m_cmb_register.HeaderText = "Register";
            m_cmb_register.Name = "m_cmb_register";
            m_cmb_register.ToolTipText = "Defines the register.";
            //
            // m_txt_start_byte
            //
            m_txt_start_byte.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_txt_start_byte.FillWeight = 15f;
            m_txt_start_byte.HeaderText = "Start: Byte";
            m_txt_start_byte.MaxInputLength = 20;
            m_txt_start_byte.Name = "m_txt_start_byte";
            m_txt_start_byte.ToolTipText = "Specifies the first byte from the register to be used.";
            //
            // m_txt_start_bit
            //
            m_txt_start_bit.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_txt_start_bit.FillWeight = 15f;
            m_txt_start_bit.HeaderText = "Start: Bit";
            m_txt_start_bit.MaxInputLength = 20;
            m_txt_start_bit.Name = "m_txt_start_bit";
            m_txt_start_bit.ToolTipText = "Specifies the first bit from the register to be used (0..7).";
            //
            // m_txt_stop_byte
            //
            m_txt_stop_byte.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_txt_stop_byte.FillWeight = 15f;
            m_txt_stop_byte.HeaderText = "Stop: Byte";
            m_txt_stop_byte.MaxInputLength = 20;
            m_txt_stop_byte.Name = "m_txt_stop_byte";
            m_txt_stop_byte.ToolTipText = "Specifies the last byte from the register to be used.";
            //
            // m_txt_stop_bit
            //
            m_txt_stop_bit.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_txt_stop_bit.FillWeight = 15f;
            m_txt_stop_bit.HeaderText = "Stop: Bit";
            m_txt_stop_bit.MaxInputLength = 20;
            m_txt_stop_bit.Name = "m_txt_stop_bit";
            m_txt_stop_bit.ToolTipText = "Specifies the first bit from the register to be used (0..7).";
            //
            // DorlenexComposerValueSource
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_data_grid_view);
            Name = "DorlenexComposerValueSource";
            Size = new Size(842, 461);
            ((ISupportInitialize)m_data_grid_view).EndInit();
            ResumeLayout(false);
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The value names of the integer type selected on the integer type page: one row per named
	/// value or range (start, stop, name). Edits go straight into the type's ValueNames, which is
	/// the list the type page keeps for its row. A type with a formula has computed names, shown
	/// read-only.
	/// </summary>
	public class DorlenexComposerTypeIntValue : UserControl
	{
		private DorlenexDevice.TypeInt m_type_int;
		private bool m_hex_mode;
		private bool m_filling;
		private DataGridView m_data_grid_view;
		private DataGridViewTextBoxColumn m_txt_start;
		private DataGridViewTextBoxColumn m_txt_stop;
		private DataGridViewTextBoxColumn m_txt_name;

		public DorlenexComposerTypeIntValue()
		{
			m_data_grid_view = new DataGridView();
			m_data_grid_view.Dock = DockStyle.Fill;
			m_data_grid_view.AllowUserToResizeRows = false;
			m_data_grid_view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			m_txt_start = new DataGridViewTextBoxColumn();
			m_txt_start.HeaderText = "Start";
			m_txt_stop = new DataGridViewTextBoxColumn();
			m_txt_stop.HeaderText = "Stop";
			m_txt_name = new DataGridViewTextBoxColumn();
			m_txt_name.HeaderText = "Name";
			m_txt_name.FillWeight = 200;
			m_data_grid_view.Columns.AddRange(new DataGridViewColumn[] { m_txt_start, m_txt_stop, m_txt_name });
			m_data_grid_view.CellValidating += m_data_grid_view_CellValidating;
			m_data_grid_view.CellValueChanged += delegate { ValuesFromGui(); };
			m_data_grid_view.UserDeletedRow += delegate { ValuesFromGui(); };
			Controls.Add(m_data_grid_view);
			DorlenexDeviceTypeInt = null;
		}

		/// <summary>
		/// The type whose value names are edited; null empties and disables the grid.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DorlenexDevice.TypeInt DorlenexDeviceTypeInt
		{
			get { return m_type_int; }
			set
			{
				m_data_grid_view.CancelEdit();
				m_type_int = value;
				ValuesToGui();
			}
		}

		public bool HexadecimalMode
		{
			get { return m_hex_mode; }
			set
			{
				m_hex_mode = value;
				if (!m_data_grid_view.IsCurrentCellInEditMode)
					ValuesToGui();
			}
		}

		private string Number2String(long val)
		{
			if (!m_hex_mode)
				return val.ToString();
			return m_type_int.SignedValue ? String.Format("0x{0:X}", (int)val) : String.Format("0x{0:X}", (uint)val);
		}

		/// <summary>
		/// "0x" followed by hex digits is read as hex (as the type's raw bits), other text as decimal.
		/// </summary>
		private long String2Number(string str)
		{
			if (String.IsNullOrEmpty(str))
				throw new FormatException(Language.IsGerman ? "Kann keine gültigen Ziffern finden." : "Could not find any parseable digits.");
			if (str.StartsWith("0x"))
			{
				uint raw = Convert.ToUInt32(str.Substring(2), 16);
				return m_type_int.SignedValue ? (long)(int)raw : raw;
			}
			return m_type_int.SignedValue ? (long)Convert.ToInt32(str, 10) : Convert.ToUInt32(str, 10);
		}

		private void ValuesToGui()
		{
			m_filling = true;
			m_data_grid_view.Rows.Clear();
			// Set before the rows are added: turning on the new row afterwards takes the last row
			// for it under Mono.
			m_data_grid_view.Enabled = m_type_int != null;
			m_data_grid_view.ReadOnly = m_type_int == null || !String.IsNullOrEmpty(m_type_int.Formula);
			m_data_grid_view.AllowUserToAddRows = !m_data_grid_view.ReadOnly;
			if (m_type_int != null)
			{
				foreach (DorlenexDevice.TypeInt.ValueName value_name in m_type_int.ValueNames)
				{
					DorlenexDevice.TypeInt.ValueNameInt32 name_s = value_name as DorlenexDevice.TypeInt.ValueNameInt32;
					DorlenexDevice.TypeInt.ValueNameUInt32 name_u = value_name as DorlenexDevice.TypeInt.ValueNameUInt32;
					if (name_s != null)
						m_data_grid_view.Rows.Add(Number2String(name_s.Start), Number2String(name_s.Stop), name_s.Name);
					else if (name_u != null)
						m_data_grid_view.Rows.Add(Number2String(name_u.Start), Number2String(name_u.Stop), name_u.Name);
				}
			}
			m_filling = false;
		}

		/// <summary>
		/// Rebuilds the type's value names from the complete rows; a row with no stop names a
		/// single value.
		/// </summary>
		private void ValuesFromGui()
		{
			if (m_filling || m_type_int == null || m_data_grid_view.ReadOnly)
				return;
			m_type_int.ValueNames.Clear();
			foreach (DataGridViewRow row in m_data_grid_view.Rows)
			{
				if (row.IsNewRow || String.IsNullOrEmpty((string)row.Cells[m_txt_start.Index].Value))
					continue;
				long start = String2Number((string)row.Cells[m_txt_start.Index].Value);
				string stop_text = (string)row.Cells[m_txt_stop.Index].Value;
				long stop = String.IsNullOrEmpty(stop_text) ? start : String2Number(stop_text);
				string name = (string)row.Cells[m_txt_name.Index].Value ?? "";
				if (m_type_int.SignedValue)
				{
					DorlenexDevice.TypeInt.ValueNameInt32 name_s = new DorlenexDevice.TypeInt.ValueNameInt32();
					name_s.Start = (int)start;
					name_s.Stop = (int)stop;
					name_s.Name = name;
					m_type_int.ValueNames.Add(name_s);
				}
				else
				{
					DorlenexDevice.TypeInt.ValueNameUInt32 name_u = new DorlenexDevice.TypeInt.ValueNameUInt32();
					name_u.Start = (uint)start;
					name_u.Stop = (uint)stop;
					name_u.Name = name;
					m_type_int.ValueNames.Add(name_u);
				}
			}
		}

		private void m_data_grid_view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.RowIndex == -1 || e.ColumnIndex == m_txt_name.Index || m_data_grid_view.Rows[e.RowIndex].IsNewRow)
				return;
			string text = (string)e.FormattedValue;
			if (e.ColumnIndex == m_txt_stop.Index && String.IsNullOrEmpty(text))
				return;
			try
			{
				long val = String2Number(text);
				long start = m_type_int.SignedValue ? m_type_int.StartRangeS : m_type_int.StartRangeU;
				long stop = m_type_int.SignedValue ? m_type_int.StopRangeS : m_type_int.StopRangeU;
				if (val < start || val > stop)
					throw new OverflowException(Language.IsGerman ? "Der Wert liegt außerhalb des Bereichs des Typs." : "The value is outside the range of the type.");
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.SHOW);
			}
		}
	}
}

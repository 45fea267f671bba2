using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Composer page for the types of one kind (T): one grid row per type, an ID column and the
	/// columns that a subclass adds. Like the string type page, the grid is the working copy:
	/// ValuesFromGui rebuilds the device's types of kind T from the rows.
	/// </summary>
	public abstract class DorlenexComposerTypeTable<T> : UserControl where T : DorlenexDevice.Type
	{
		private DorlenexDevice m_dorlenex_device = new DorlenexDevice();
		private bool m_hex_mode = false;
		protected DataGridView m_data_grid_view;
		protected DataGridViewTextBoxColumn m_txt_id;

		protected DorlenexComposerTypeTable()
		{
			m_data_grid_view = new DataGridView();
			m_data_grid_view.Dock = DockStyle.Fill;
			m_data_grid_view.AllowUserToResizeRows = false;
			m_data_grid_view.MultiSelect = false;
			m_data_grid_view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			m_txt_id = new DataGridViewTextBoxColumn();
			m_txt_id.HeaderText = "ID";
			m_data_grid_view.Columns.Add(m_txt_id);
			m_data_grid_view.CellValidating += m_data_grid_view_CellValidating;
			m_data_grid_view.RowValidating += m_data_grid_view_RowValidating;
			m_data_grid_view.UserDeletingRow += m_data_grid_view_UserDeletingRow;
			Controls.Add(m_data_grid_view);
		}

		/// <summary>
		/// Fills a row from a type (the ID cell is already set).
		/// </summary>
		protected abstract void Type2Row(T type, DataGridViewRow row);

		/// <summary>
		/// Creates a type from a row (ID included); throws if a cell can't be read.
		/// </summary>
		protected abstract T Row2Type(DataGridViewRow row);

		protected override void OnLeave(EventArgs e)
		{
			ValuesFromGui();
			base.OnLeave(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (m_data_grid_view.IsCurrentCellInEditMode && keyData == Keys.Escape)
			{
				m_data_grid_view.CancelEdit();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DorlenexDevice DorlenexDevice
		{
			get
			{
				ValuesFromGui();
				return m_dorlenex_device;
			}
			set
			{
				m_data_grid_view.CancelEdit();
				m_data_grid_view.Rows.Clear();
				m_dorlenex_device = value;
				ValuesToGui();
			}
		}

		public bool HexadecimalMode
		{
			get { return m_hex_mode; }
			set
			{
				if (value == m_hex_mode)
					return;
				m_hex_mode = value;
				if (!m_data_grid_view.IsCurrentRowDirty && !m_data_grid_view.IsCurrentCellInEditMode)
				{
					ValuesFromGui();
					ValuesToGui();
				}
			}
		}

		/// <summary>
		/// "0x" followed by hex digits is read as hex, other text as decimal.
		/// </summary>
		protected static uint String2UInt(string str)
		{
			if (String.IsNullOrEmpty(str))
			{
				if (Language.IsGerman)
					throw new FormatException("Kann keine gültigen Ziffern finden.");
				throw new FormatException("Could not find any parseable digits.");
			}
			if (str.StartsWith("0x"))
				return Convert.ToUInt32(str.Substring(2), 16);
			return Convert.ToUInt32(str, 10);
		}

		protected string UInt2String(uint val)
		{
			return m_hex_mode ? String.Format("0x{0:X2}", val) : val.ToString();
		}

		private void ValuesToGui()
		{
			m_data_grid_view.Rows.Clear();
			foreach (KeyValuePair<string, DorlenexDevice.Type> pair in new SortedDictionary<string, DorlenexDevice.Type>(m_dorlenex_device.Types))
			{
				T type = pair.Value as T;
				if (type == null)
					continue;
				DataGridViewRow row = new DataGridViewRow();
				row.CreateCells(m_data_grid_view);
				row.Cells[m_txt_id.Index].Value = type.Id;
				Type2Row(type, row);
				m_data_grid_view.Rows.Add(row);
			}
		}

		/// <summary>
		/// Rebuilds the device's types of kind T from the rows; a row that can't be read or has no
		/// ID is left out.
		/// </summary>
		private void ValuesFromGui()
		{
			List<string> ids = new List<string>();
			foreach (KeyValuePair<string, DorlenexDevice.Type> pair in m_dorlenex_device.Types)
				if (pair.Value.GetType() == typeof(T))
					ids.Add(pair.Key);
			foreach (string id in ids)
				m_dorlenex_device.Types.Remove(id);

			foreach (DataGridViewRow row in m_data_grid_view.Rows)
			{
				if (row.IsNewRow)
					continue;
				T type;
				try
				{
					type = Row2Type(row);
				}
				catch
				{
					continue;
				}
				if (!String.IsNullOrEmpty(type.Id) && !m_dorlenex_device.Types.ContainsKey(type.Id))
					m_dorlenex_device.Types.Add(type.Id, type);
			}
		}

		/// <summary>
		/// Same rules as the other composer pages: a letter or '_' first, then letters, digits,
		/// '_', '-' or '.'; unique among the registers, types and values.
		/// </summary>
		private void ValidateId(DataGridViewRow row, string new_id)
		{
			if (String.IsNullOrEmpty(new_id))
			{
				if (Language.IsGerman)
					throw new Exception("Keine ID angegeben.");
				throw new Exception("No ID has been specified.");
			}
			if (Regex.IsMatch(new_id.Substring(1), @"[^a-zA-Z0-9_\-\.]") || Regex.IsMatch(new_id[0].ToString(), @"[^a-zA-Z_]"))
			{
				if (Language.IsGerman)
					throw new Exception("ID enthält ungültige Zeichen.");
				throw new Exception("ID contains invalid characters.");
			}
			bool used = m_dorlenex_device.Registers.ContainsKey(new_id);
			foreach (DataGridViewRow row_test in m_data_grid_view.Rows)
				used |= row_test != row && new_id == (string)row_test.Cells[m_txt_id.Index].Value;
			foreach (KeyValuePair<string, DorlenexDevice.Type> pair in m_dorlenex_device.Types)
				used |= pair.Value.GetType() != typeof(T) && new_id == pair.Key;
			foreach (DorlenexDevice.Value value in m_dorlenex_device.Values)
				used |= new_id == value.Id;
			if (used)
			{
				if (Language.IsGerman)
					throw new Exception(String.Format("\"{0}\" wird bereits als ID verwendet.", new_id));
				throw new Exception(String.Format("\"{0}\" is already used as ID.", new_id));
			}
		}

		private void m_data_grid_view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.RowIndex == -1 || e.ColumnIndex != m_txt_id.Index || m_data_grid_view.Rows[e.RowIndex].IsNewRow)
				return;
			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];
			try
			{
				string new_id = (string)e.FormattedValue;
				ValidateId(row, new_id);
				// Values that use this type follow its new ID.
				string old_id = (string)row.Cells[m_txt_id.Index].Value;
				foreach (DorlenexDevice.Value value in m_dorlenex_device.Values)
					if (value.TypeName == old_id)
						value.TypeName = new_id;
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.SHOW);
			}
		}

		private void m_data_grid_view_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];
			if (row.IsNewRow)
				return;
			try
			{
				ValidateId(row, (string)row.Cells[m_txt_id.Index].Value);
				Row2Type(row);
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.SHOW);
			}
		}

		private void m_data_grid_view_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			string id = (string)e.Row.Cells[m_txt_id.Index].Value;
			foreach (DorlenexDevice.Value value in m_dorlenex_device.Values)
			{
				// A type still named by a value cannot be removed.
				if (value.TypeName == id)
				{
					e.Cancel = true;
					if (Language.IsGerman)
						ExceptionHandling.HandleError(String.Format("Kann diese Zeile nicht löschen, weil ihr Typ von \"{0}\" verwendet wird.", value.Name), ExceptionHandling.OutputMode.SHOW);
					else
						ExceptionHandling.HandleError(String.Format("Cannot delete this row because its type is used by \"{0}\".", value.Name), ExceptionHandling.OutputMode.SHOW);
					return;
				}
			}
		}
	}
}

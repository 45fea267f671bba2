/*
 * Adds a length column to the generic type table. Type2Row shows each array's length in the
 * table's hex or decimal mode, and Row2Type reads the ID and length back when rows are validated
 * or the device's array types are rebuilt.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Composer page for the array types: an ID and a length in bytes per row.
	/// </summary>
	public class DorlenexComposerTypeArray : DorlenexComposerTypeTable<DorlenexDevice.TypeArray>
	{
		private DataGridViewTextBoxColumn m_txt_length;

		public DorlenexComposerTypeArray()
		{
			m_txt_length = new DataGridViewTextBoxColumn();
			m_txt_length.HeaderText = Language.IsGerman ? "Länge" : "Length";
			m_txt_length.MaxInputLength = 20;
			m_data_grid_view.Columns.Add(m_txt_length);
			Name = "DorlenexComposerTypeArray";
		}

		protected override void Type2Row(DorlenexDevice.TypeArray type, DataGridViewRow row)
		{
			// In hex mode a length of 10 shows as "0x0A".
			row.Cells[m_txt_length.Index].Value = UInt2String(type.Length);
		}

		protected override DorlenexDevice.TypeArray Row2Type(DataGridViewRow row)
		{
			DorlenexDevice.TypeArray type = new DorlenexDevice.TypeArray();
			type.Id = (string)row.Cells[m_txt_id.Index].Value;
			// An empty or unreadable length throws, so row validation refuses the row and the
			// rebuild leaves it out.
			type.Length = String2UInt((string)row.Cells[m_txt_length.Index].Value);
			return type;
		}
	}
}

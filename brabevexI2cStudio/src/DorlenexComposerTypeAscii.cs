/*
 * Adds a ranges column to the generic type table and converts each ASCII type to and from its row.
 * Type2Row writes the ranges as text, and Row2Type parses that text back. Row2Type throws
 * FormatException on a bad range, which the base page's row validation shows and its rebuild of
 * the types skips.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Composer page for the ASCII types: an ID and the allowed character ranges per row, written
	/// as "start-stop" pairs separated by commas, e.g. "0x30-0x39, 0x41-0x5A".
	/// </summary>
	public class DorlenexComposerTypeAscii : DorlenexComposerTypeTable<DorlenexDevice.TypeAscii>
	{
		private DataGridViewTextBoxColumn m_txt_ranges;

		public DorlenexComposerTypeAscii()
		{
			m_txt_ranges = new DataGridViewTextBoxColumn();
			m_txt_ranges.HeaderText = Language.IsGerman ? "Bereiche (Start-Stop, ...)" : "Ranges (start-stop, ...)";
			m_txt_ranges.FillWeight = 200;
			m_data_grid_view.Columns.Add(m_txt_ranges);
			Name = "DorlenexComposerTypeAscii";
		}

		protected override void Type2Row(DorlenexDevice.TypeAscii type, DataGridViewRow row)
		{
			List<string> ranges = new List<string>();
			foreach (DorlenexDevice.TypeAscii.Range range in type.Ranges)
				ranges.Add(UInt2String(range.Start) + "-" + UInt2String(range.Stop));
			// Hex mode gives "0x30-0x39", decimal "48-57"; a type with no ranges shows an empty
			// cell.
			row.Cells[m_txt_ranges.Index].Value = String.Join(", ", ranges.ToArray());
		}

		protected override DorlenexDevice.TypeAscii Row2Type(DataGridViewRow row)
		{
			DorlenexDevice.TypeAscii type = new DorlenexDevice.TypeAscii();
			type.Id = (string)row.Cells[m_txt_id.Index].Value;
			// A null cell is read as empty, giving a type with no ranges.
			string text = (string)row.Cells[m_txt_ranges.Index].Value ?? "";
			foreach (string part in text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// A single character code stands for a range of one.
				string[] ends = part.Trim().Split('-');
				DorlenexDevice.TypeAscii.Range range = new DorlenexDevice.TypeAscii.Range();
				range.Start = String2UInt(ends[0].Trim());
				range.Stop = String2UInt(ends[ends.Length - 1].Trim());
				// Rejects "1-2-3" (three ends), "0x5A-0x41" (start above stop) and any stop above
				// 0xFF.
				if (ends.Length > 2 || range.Start > range.Stop || range.Stop > 0xFF)
					throw new FormatException(Language.IsGerman ? "Ungültiger Bereich: " + part : "Invalid range: " + part);
				type.Ranges.Add(range);
			}
			return type;
		}
	}
}

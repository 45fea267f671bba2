/*
 * Lets a user edit the register table of one device in a WinForms DataGridView, with one row per
 * register holding format, write and read sub-addresses, name, power-on value and ID. The device
 * object and the grid are kept in step by full rebuilds. ValuesToGui clears the rows and adds one
 * per register, and ValuesFromGui clears the device's registers and parses every committed row
 * again. The DorlenexDevice getter, OnLeave and hex-mode switches run those rebuilds, so the
 * device reflects the grid only after one of them has run. Cell and row validation handlers reject
 * empty or badly formed IDs, IDs already used by other rows, types or values, duplicate pointers
 * and out-of-range POR values before an edit is committed. Row deletion is refused while a value
 * source still names the register.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Editor for the registers of one DorlenexDevice. The grid is the working copy: ValuesFromGui
	/// rebuilds the device's register list from the rows and ValuesToGui rebuilds the rows from the
	/// device.
	/// </summary>
	public class DorlenexComposerRegister : UserControl
	{
		/// <summary>
		/// Device being edited. Its Registers collection is replaced by ValuesFromGui, its Types
		/// are only read for ID checks, and ChangedId rewrites its value sources when a register ID
		/// changes.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexDevice m_dorlenex_device;
		/// <summary>
		/// Maps each supported format to the text shown in the format combo column; rows store that
		/// text, not the enum value.
		/// </summary>
		private Dictionary<brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format, String> m_format_name_map;
		/// <summary>
		/// Built from m_format_name_map, so both maps hold the same pairs; it turns a row's combo
		/// text back into a format.
		/// </summary>
		private Dictionary<String, brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format> m_name_format_map;
		/// <summary>
		/// When true, numbers are written as 0x-prefixed hex; String2UInt accepts both forms
		/// whatever this is set to.
		/// </summary>
		private bool m_hex_mode;
		/// <summary>
		/// Set when hex mode changed while a row or cell edit was open; the redraw then waits until
		/// OnVisibleChanged sees the control shown.
		/// </summary>
		private bool m_hex_mode_update_pending;

		#region Constructor and Initialisation Methods

		public DorlenexComposerRegister()
		{
			// Starts with an empty device so the DorlenexDevice getter works before anything is
			// assigned.
			m_dorlenex_device = new brabevex.I2cApi.DotNet.DorlenexDevice();
			m_hex_mode_update_pending = false;
			// Must run before InitFormatComboBox, which fills the items of m_cmb_format, a column
			// created here.
			this.InitializeComponent();
			this.InitFormatComboBox();
		}

		private void InitFormatComboBox()
		{
			// Both arrays are indexed by position below, so they must keep the same order and
			// length.
			String[] names_eng = { "Quick Command", "Empty", "Send/Receive Byte", "Byte", "Word", "DWord", "SMBus Process Call", "SMBus Block", "SMBus Block Write/Read Process Call", "Block" };
			String[] names_ger = { "Schnell Kommando", "Leer", "Sende/Empfangs-Byte", "Byte", "Wort", "DWort", "SMBus Prozess-Aufruf", "SMBus Block", "SMBus Block Schreib/Lese Prozess Aufruf", "Block" };

			string[] names = new String[names_ger.Length];
			if (Language.IsGerman)
			{
				Array.Copy(names_ger, names, names_ger.Length);
			}
			else
			{
				Array.Copy(names_eng, names, names_eng.Length);
			}

			// Each format takes the name at its fixed index; registers shown in the grid must use
			// one of these eight formats, because the row conversion looks their name up here.
			m_format_name_map = new Dictionary<brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format, String>();
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.QUICK_CMD, names[0]);
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.EMPTY, names[1]);
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SEND_RECV_BYTE, names[2]);
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BYTE, names[3]);
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.WORD, names[4]);
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.DWORD, names[5]);
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SMB_BLOCK, names[7]);
			m_format_name_map.Add(brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BLOCK, names[9]);

			// Display names must be distinct, or Add throws ArgumentException; each language list
			// has distinct entries.
			m_name_format_map = new Dictionary<String, brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format>();
			foreach (KeyValuePair<brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format, String> pair in m_format_name_map)
			{
				m_name_format_map.Add(pair.Value, pair.Key);
			}

			// The combo column offers only mapped names, so any choice made in it is a key of
			// m_name_format_map.
			foreach (KeyValuePair<brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format, String> pair in m_format_name_map)
			{
				this.m_cmb_format.Items.Add(pair.Value);
			}
		}

		#endregion

		#region Overriding of PreProcessing Methods

		/// <summary>
		/// Pushing the grid into the device before the base raises Leave lets Leave subscribers
		/// find the edited rows in m_dorlenex_device.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			this.ValuesFromGui();
			base.OnLeave(e);
		}

		/// <summary>
		/// Acts only when a hex switch was postponed and the control is now shown. ValuesFromGui
		/// comes first so the rows are captured before ValuesToGui redraws them in the new number
		/// format.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.m_hex_mode_update_pending && Visible)
			{
				this.ValuesFromGui();
				this.ValuesToGui();
				this.m_hex_mode_update_pending = false;
			}
		}

		/// <summary>
		/// Escape while a cell editor is open cancels that edit and returns true, so the key is
		/// consumed here; all other keys take the normal path.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (this.m_data_grid_view.IsCurrentCellInEditMode)
			{
				switch (keyData)
				{
					case Keys.Escape:
						this.m_data_grid_view.CancelEdit();
						return true;
					default:
						break;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public brabevex.I2cApi.DotNet.DorlenexDevice DorlenexDevice
		{
			// Every read parses the grid again first, so the returned device holds the current
			// rows, not just those present at the last sync.
			get 
			{
				ValuesFromGui();
				return this.m_dorlenex_device;
			}
			set 
			{
				// Delete content of DataGridView first (CancelEdit() is called first, because otherwise, we might delete a row that is
				// edited only partially yet; this would lead to a subsequent event call when leaving the row (why ever...)).

				this.m_data_grid_view.CancelEdit();
				this.m_data_grid_view.Rows.Clear();
				// ValuesToGui rebuilds the rows from the newly assigned device.
				this.m_dorlenex_device = value;
				ValuesToGui();
			}
		}

		public bool HexadecimalMode
		{
			get
			{
				return m_hex_mode;
			}
			set
			{
				// Setting the current value again does nothing, so no rebuild happens.
				if (value == m_hex_mode)
				{
					return;
				}

				m_hex_mode = value;

				// Rebuilding now would clear the rows while a row or cell edit is still open, so
				// the rebuild is deferred through m_hex_mode_update_pending.
				if (m_data_grid_view.IsCurrentRowDirty || m_data_grid_view.IsCurrentCellInEditMode)
				{
					m_hex_mode_update_pending = true;
				}
				else
				{
					// Now, we can refersh the user controls.
					ValuesFromGui();
					// Rows are read back first so that text already typed survives the switch and
					// is then shown in the new format.
					ValuesToGui();
					this.m_hex_mode_update_pending = false;
				}
			}
		}

		#endregion

		#region Methods

		// I know this is not really a String2UInt converter, but who cares?

		private UInt32 String2UInt(string str)
		{
			// Blank input raises the same FormatException as a malformed number, so callers that
			// catch FormatException treat an empty cell as "not available".
			if (string.IsNullOrEmpty(str))
			{
				if (Language.IsGerman)
				{
					throw new FormatException("Kann keine gültigen Ziffern finden.");
				}
				throw new FormatException("Could not find any parseable digits.");
			}
			// Only a lowercase "0x" selects base 16. "0x1F" gives 31, while "0X1F" goes to base 10
			// and throws FormatException. Values above 4294967295 raise OverflowException, not
			// FormatException.
			if (str.StartsWith("0x"))
			{
				return Convert.ToUInt32(str.Substring(2, str.Length - 2), 16);
			}
			else
			{
				return Convert.ToUInt32(str, 10);
			}
		}

		/// <summary>
		/// width is a byte count: 2 gives four hex digits, 4 gives eight, and anything else gives
		/// two. For example, 5 with width 2 gives "0x0005", or "5" with hex mode off. The digit
		/// count is a minimum, so 0x1234 with width 1 still prints "0x1234".
		/// </summary>
		private string UInt2String(UInt32 val, UInt32 width)
		{
			if (!this.m_hex_mode)
			{
				return val.ToString();
			}
			switch (width)
			{
				case 2:
					return string.Format("0x{0:X4}", val);
				case 4:
					return string.Format("0x{0:X8}", val);
				case 1:
				case 3:
				default:
					return string.Format("0x{0:X2}", val);
			}
		}

		private DataGridViewRow DorlenexDeviceRegister2DataGridViewRow(brabevex.I2cApi.DotNet.DorlenexDevice.Register reg)
		{
			DataGridViewRow row = new DataGridViewRow();

			// CreateCells gives the row one cell per grid column, so cells can be indexed by
			// column Index before the row is added.
			row.CreateCells(m_data_grid_view);

			row.Cells[m_txt_id.Index].Value = reg.Id;

			// Sub-address digits follow the device-wide SubAddrWidth. An unavailable address is an
			// empty cell, which the reverse conversion reads back as unavailable.
			if (reg.SubAddrWriteAvailable)
			{
				row.Cells[m_txt_tx_reg.Index].Value = this.UInt2String(reg.SubAddrWrite, m_dorlenex_device.SubAddrWidth);
			}
			else
			{
				row.Cells[m_txt_tx_reg.Index].Value = "";
			}
			
			if (reg.SubAddrReadAvailable)
			{
				row.Cells[m_txt_rx_reg.Index].Value = this.UInt2String(reg.SubAddrRead, m_dorlenex_device.SubAddrWidth);
			}
			else
			{
				row.Cells[m_txt_rx_reg.Index].Value = "";
			}
			
			// Stores the display text; m_name_format_map turns it back into the format when the
			// row is read.
			row.Cells[m_cmb_format.Index].Value = m_format_name_map[reg.FormatOfRegister];

			row.Cells[m_txt_name.Index].Value = reg.Name;
			
			// The POR digit count follows the register format: WORD uses 4 hex digits, DWORD 8,
			// and every other format 2.
			if (reg.PorAvailable)
			{
				switch (reg.FormatOfRegister)
				{
					case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.WORD:
						row.Cells[m_txt_por.Index].Value = this.UInt2String(reg.Por, 2);
						break;
					case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.DWORD:
						row.Cells[m_txt_por.Index].Value = this.UInt2String(reg.Por, 4);
						break;
					case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BYTE:
					default:
						row.Cells[m_txt_por.Index].Value = this.UInt2String(reg.Por, 1);
						break;
				}
			}
			else
			{
				row.Cells[m_txt_por.Index].Value = "";
			}

			// Runs after all values are set because it blanks the cells the format disables; for
			// example, a SEND_RECV_BYTE register loses both address texts and its POR here.
			EnableDisableCells(row);

			return row;
		}

		private brabevex.I2cApi.DotNet.DorlenexDevice.Register DataGridViewRow2DorlenexDeviceRegister(DataGridViewRow row)
		{
			brabevex.I2cApi.DotNet.DorlenexDevice.Register reg = new brabevex.I2cApi.DotNet.DorlenexDevice.Register();

			// Cells are read by column Name through FormattedValue, the shown text, so parsing
			// sees what the user sees.
			reg.Id = (string)row.Cells[this.m_txt_id.Name].FormattedValue;

			// A blank or unparseable write address marks the address unavailable instead of
			// failing; only FormatException is caught.
			try
			{
				reg.SubAddrWrite = String2UInt((string)row.Cells[this.m_txt_tx_reg.Name].FormattedValue);
				reg.SubAddrWriteAvailable = true;
			}
			catch (FormatException)
			{
				reg.SubAddrWriteAvailable = false;
			}

			try
			{
				reg.SubAddrRead = String2UInt((string)row.Cells[this.m_txt_rx_reg.Name].FormattedValue);
				reg.SubAddrReadAvailable = true;
			}
			catch (FormatException)
			{
				reg.SubAddrReadAvailable = false;
			}

			// A blank format cell leaves FormatOfRegister at whatever a new Register starts with.
			string fmt = (string)row.Cells[this.m_cmb_format.Name].FormattedValue;
			if (!string.IsNullOrEmpty(fmt))
			{
				reg.FormatOfRegister = m_name_format_map[fmt];
			}

			reg.Name = (string)row.Cells[this.m_txt_name.Name].FormattedValue;

			try
			{
				reg.Por = String2UInt((string)row.Cells[this.m_txt_por.Name].FormattedValue);
				reg.PorAvailable = true;
			}
			catch (FormatException)
			{
				reg.PorAvailable = false;
			}
			return reg;
		}

		private void ValuesToGui()
		{
			// Delete all rows.
			this.m_data_grid_view.Rows.Clear();

			// Add current rows.
			foreach (KeyValuePair<string, brabevex.I2cApi.DotNet.DorlenexDevice.Register> pair in m_dorlenex_device.Registers)
			{
				this.m_data_grid_view.Rows.Add(DorlenexDeviceRegister2DataGridViewRow(pair.Value));
			}
		}

		private void ValuesFromGui()
		{
			// Delete all registers.
			this.m_dorlenex_device.Registers.Clear();

			// Add current rows.
			foreach (DataGridViewRow row in this.m_data_grid_view.Rows)
			{
				// The placeholder row for new input is skipped, and rows with an empty ID are left
				// out because the ID is the key under which the register is stored.
				if (!row.IsNewRow)
				{
                    brabevex.I2cApi.DotNet.DorlenexDevice.Register reg = DataGridViewRow2DorlenexDeviceRegister(row);
					if (!string.IsNullOrEmpty(reg.Id))
					{
						this.m_dorlenex_device.Registers.Add(reg.Id, reg);
					}
				}
			}
		}

		/// <summary>
		/// new_value is the pending edit text from CellValidating. Null means a row-level check,
		/// which uses the committed cell value instead.
		/// </summary>
		private void ValidateId(DataGridViewRow row, Object new_value)
		{
			String id;

			if (new_value != null)
			{
				id = (string)(new_value);
			}
			else
			{
				id = (string)row.Cells[m_txt_id.Index].Value;
			}

            String new_reg_ptr;

			if (String.IsNullOrEmpty(id))
			{
				if (Language.IsGerman)
				{
					throw new Exception("Keine ID angegeben.");
				}
				throw new Exception("No ID has been specified.");
			}

			// The first character must be a letter or underscore, and the rest may also hold
			// digits, '-' and '.'. "reg_1.a" passes, while "1reg" and "re g" fail.
			if (Regex.IsMatch(id.Substring(1, id.Length - 1), @"[^a-zA-Z0-9_\-\.]")
                || Regex.IsMatch(id[0].ToString(), @"[^a-zA-Z_]"))
			{
				if (Language.IsGerman)
				{
					throw new FormatException("ÍD enthält ungültige Zeichen.");
				}
				throw new Exception("ID contains invalid characters.");
			}

			// The ID is compared with the shown IDs of the other rows and with the device's type
			// keys and value IDs, so one name cannot label two different items.
			foreach (DataGridViewRow row_i in m_data_grid_view.Rows)
			{
				if (row != row_i)
				{
					// Same ID in other rows.

					new_reg_ptr = (string)row_i.Cells[m_txt_id.Index].FormattedValue;
					if (id == new_reg_ptr)
					{
						if (Language.IsGerman)
						{
							throw new Exception(string.Format("\"{0}\" wird bereits von einem anderen Register als ID verwendet.", id));
						}
						throw new Exception(string.Format("\"{0}\" is already used by another register as ID.", id));
					}

					// Same ID as Type.

					if (m_dorlenex_device.Types.ContainsKey(id))
					{
						if (Language.IsGerman)
						{
							throw new Exception(string.Format("\"{0}\" wird bereits von einem Typ als ID verwendet.", id));
						}
						throw new Exception(string.Format("\"{0}\" is already used by a type as ID.", id));
					}

					// Same ID as Value.

					foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value val in m_dorlenex_device.Values)
					{
						if (id == val.Id)
						{
							if (Language.IsGerman)
							{
								throw new Exception(string.Format("\"{0}\" wird bereits von einem Wert als ID verwendet.", id));
							}
							throw new Exception(string.Format("\"{0}\" is already used by a value as ID.", id));
						}
					}
				}
			}
		}

		/// <summary>
		/// index picks the write or read column, so each column is checked only against itself, and
		/// a write pointer may equal a read pointer. Values compare as numbers, so "0x10" clashes
		/// with "16". A blank cell means absent and is not checked, and parse errors reach the
		/// handler as a rejection.
		/// </summary>
		private void ValidateTxRx(DataGridViewRow row, Object new_value, int index)
		{
			string str;
			if (new_value != null)
			{
				str = (string)(new_value);
			}
			else
			{
				str = (string)row.Cells[index].Value;
			}

			if (String.IsNullOrEmpty(str))
			{
				return;
			}

			UInt32 reg;
			// A text that cannot be parsed throws here, which rejects the edit through the
			// handler's catch.
			reg = String2UInt(str);

			string str_i;
			UInt32 reg_i;

			foreach (DataGridViewRow row_i in m_data_grid_view.Rows)
			{
				if (row_i != row)
				{
					str_i = (string)row_i.Cells[index].FormattedValue;

					if (!string.IsNullOrEmpty(str_i))
					{
						reg_i = String2UInt(str_i);

						if (reg == reg_i)
						{
							if (Language.IsGerman)
							{
								throw new Exception(string.Format("Es existiert bereits eine Registerdefinition mit dem Registerzeiger \"{0}\".", str));
							}
							throw new Exception(string.Format("There is already a register definition with the register pointer \"{0}\".", str));
						}
					}
				}
			}
		}

		/// <summary>
		/// The limit depends on the row's format: BYTE allows 0..255 and WORD allows 0..65535, so
		/// "0x1FF" in a BYTE row fails with the limit 255. A blank POR passes as absent.
		/// </summary>
		private void ValidatePor(DataGridViewRow row, Object new_value)
		{
			String val_str;
			if (new_value != null)
			{
				val_str = (string)(new_value);
			}
			else
			{
				val_str = (string)row.Cells[m_txt_por.Index].Value;
			}

			if (String.IsNullOrEmpty(val_str))
			{
				return;
			}

			UInt32 val = String2UInt(val_str);

			if (row.Cells[m_cmb_format.Index].Value == null)
			{
				// In this case, we are just creating a new row, where this colum is still empty.
				return;
			}

			// The combo cell holds a display name, which is turned back into a format here.
			brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format fmt = m_name_format_map[(string)row.Cells[m_cmb_format.Index].Value];

			string exception_text;
			if (Language.IsGerman)
			{
				exception_text = "Der POR muss im Bereich 0..{0} liegen.";
			}
			else
			{
				exception_text = "The POR must be within the range 0..{0}.";
			}
			switch (fmt)
			{
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BYTE:
					if (val > Byte.MaxValue)
					{
						throw new Exception(string.Format(exception_text, Byte.MaxValue));
					}
					break;
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.WORD:
					if (val > UInt16.MaxValue)
					{
						throw new Exception(string.Format(exception_text, UInt16.MaxValue));
					}
					break;
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.DWORD:
					if (val > UInt32.MaxValue)
					{
						throw new Exception(string.Format(exception_text, UInt32.MaxValue));
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Scans the sources of every value; the first one naming this register's ID puts that
		/// value's Name into the message that cancels the deletion.
		/// </summary>
		private void ValidateUserDeletingRow(DataGridViewRow row)
		{
			String id = (String)row.Cells[m_txt_id.Index].Value;
			foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value val in m_dorlenex_device.Values)
			{
				foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value.Source src in val.Sources)
				{
					if (src.Reg == id)
					{
						if (Language.IsGerman)
						{
							throw new Exception(string.Format("Kann diese Zeile nicht löschen, weil ihr Register von \"{0}\" verwendet wird.", val.Name));
						}
						throw new Exception(string.Format("Cannot delete this row because its register is used by \"{0}\".", val.Name));
					}
				}
			}
		}

		/// <summary>
		/// Three switches derive from the format whether each column can be edited. QUICK_CMD and
		/// SEND_RECV_BYTE allow no address and no POR. EMPTY allows the write address only.
		/// SMB_BLOCK and BLOCK allow both addresses but no POR. BYTE, WORD and DWORD allow all
		/// three.
		/// </summary>
		private void EnableDisableCells(DataGridViewRow row)
		{
			brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format fmt = m_name_format_map[(string)row.Cells[m_cmb_format.Index].Value];

			bool tx_reg_enabled;
			switch (fmt)
			{
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.QUICK_CMD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					tx_reg_enabled = false;
					break;
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.EMPTY:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BYTE:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.WORD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.DWORD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SMB_BLOCK:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BLOCK:
				default:
					tx_reg_enabled = true;
					break;
			}

			bool rx_reg_enabled;
			switch (fmt)
			{
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.EMPTY:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.QUICK_CMD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					rx_reg_enabled = false;
					break;
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BYTE:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.WORD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.DWORD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SMB_BLOCK:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BLOCK:
				default:
					rx_reg_enabled = true;
					break;
			}

			bool por_enabled;
			switch (fmt)
			{
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.EMPTY:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.QUICK_CMD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SEND_RECV_BYTE:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.SMB_BLOCK:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BLOCK:
					por_enabled = false;
					break;
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BYTE:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.WORD:
				case brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.DWORD:
				default:
					por_enabled = true;
					break;
			}

			// A disabled cell is made read-only, grey and empty. The empty text makes a later
			// ValuesFromGui read that address or POR as unavailable.
			if (tx_reg_enabled)
			{
				row.Cells[m_txt_tx_reg.Index].ReadOnly = false;
				row.Cells[m_txt_tx_reg.Index].Style.BackColor = System.Drawing.Color.White;
			}
			else
			{
				row.Cells[m_txt_tx_reg.Index].ReadOnly = true;
				row.Cells[m_txt_tx_reg.Index].Value = "";
				row.Cells[m_txt_tx_reg.Index].Style.BackColor = System.Drawing.Color.Gray;
			}

			if (rx_reg_enabled)
			{
				row.Cells[m_txt_rx_reg.Index].ReadOnly = false;
				row.Cells[m_txt_rx_reg.Index].Style.BackColor = System.Drawing.Color.White;
			}
			else
			{
				row.Cells[m_txt_rx_reg.Index].ReadOnly = true;
				row.Cells[m_txt_rx_reg.Index].Value = "";
				row.Cells[m_txt_rx_reg.Index].Style.BackColor = System.Drawing.Color.Gray;
			}

			if (por_enabled)
			{
				row.Cells[m_txt_por.Index].ReadOnly = false;
				row.Cells[m_txt_por.Index].Style.BackColor = System.Drawing.Color.White;
			}
			else
			{
				row.Cells[m_txt_por.Index].ReadOnly = true;
				row.Cells[m_txt_por.Index].Value = "";
				row.Cells[m_txt_por.Index].Style.BackColor = System.Drawing.Color.Gray;
			}
		}

		/// <summary>
		/// For example, the name "Status Reg-A" becomes "register__status rega" after lowercasing,
		/// then "register__status_reg-a" once spaces become underscores. Removing every character
		/// other than letters, digits and '_' then gives "register__status_rega".
		/// </summary>
		private void SetIdAutomatically(DataGridViewRow row)
		{
			// Only set the ID if the user did not type in a value.
			string id = (string)row.Cells[m_txt_id.Index].Value;
			if (string.IsNullOrEmpty(id))
			{
				string name = (string)row.Cells[m_txt_name.Index].Value;
				id = String.Format("register__{0}", name.ToLower());
				id = id.Replace(' ', '_');
				id = Regex.Replace(id, @"[^a-zA-Z0-9_]", "");
				row.Cells[m_txt_id.Index].Value = id;
			}
		}

		/// <summary>
		/// Points every value source that named the old ID at the new one. Types and other
		/// registers are left untouched.
		/// </summary>
		private void ChangedId(String old_id, String new_id)
		{
			// Modifiy all sources that reference this id.

			foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value val in m_dorlenex_device.Values)
			{
				foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value.Source src in val.Sources)
				{
					if (src.Reg == old_id)
					{
						// Rename existing source.
						src.Reg = new_id;
					}
				}
			}
		}

		#endregion

		#region Event Handler Methods

		/// <summary>
		/// The header row (-1) and the placeholder new row are skipped. Any exception from a
		/// validator cancels the edit, which keeps the editor open, and is shown through
		/// ExceptionHandling.
		/// </summary>
		private void m_data_grid_view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				return;
			}

			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];

			if (row.IsNewRow)
			{
				return;
			}

			try
			{
				if (e.ColumnIndex == m_txt_id.Index)
				{
					ValidateId(row, e.FormattedValue);
					// During CellValidating the cell Value still holds the old ID and
					// e.FormattedValue the new one, so sources are renamed only after ValidateId
					// has accepted the new text.
					ChangedId((string)row.Cells[m_txt_id.Index].Value, (string)e.FormattedValue);
				}
				else if (e.ColumnIndex == m_txt_tx_reg.Index || e.ColumnIndex == m_txt_rx_reg.Index)
				{
					ValidateTxRx(row, e.FormattedValue, e.ColumnIndex);
				}
				else if (e.ColumnIndex == m_txt_por.Index)
				{
					ValidatePor(row, e.FormattedValue);
				}
			}
			catch (Exception exc)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.SHOW);
			}
		}

		/// <summary>
		/// A format change refreshes the row's cell states, and a name change proposes an ID when
		/// none was typed.
		/// </summary>
		private void m_data_grid_view_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				return;
			}
			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];
			if (e.ColumnIndex == m_cmb_format.Index)
			{
				EnableDisableCells(row);
			}
			else if (e.ColumnIndex == m_txt_name.Index)
			{
				SetIdAutomatically(row);
			}

			// Any change to a row without a format gives it BYTE. Setting that value raises this
			// event again for the format column, which then runs EnableDisableCells for the row.
			if (row.Cells[m_cmb_format.Index].Value == null)
			{
				// set default value
				row.Cells[m_cmb_format.Index].Value = m_format_name_map[brabevex.I2cApi.DotNet.DorlenexDevice.Register.Format.BYTE];
			}
		}

		/// <summary>
		/// On leaving a row, every check runs against the committed cell values; a failure sets
		/// e.Cancel, so the row stays current until it is corrected.
		/// </summary>
		private void m_data_grid_view_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];

			if (row.IsNewRow)
			{
				return;
			}
			try
			{
				ValidateId(row, null);
				ValidateTxRx(row, null, m_txt_tx_reg.Index);
				ValidateTxRx(row, null, m_txt_rx_reg.Index);
				ValidatePor(row, null);
			}
			catch (Exception exc)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.SHOW);
			}
		}

		/// <summary>
		/// Cancels the user's deletion when ValidateUserDeletingRow finds a value source that uses
		/// the register.
		/// </summary>
		private void m_data_grid_view_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			try
			{
				ValidateUserDeletingRow(e.Row);
			}
			catch (Exception exc)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.SHOW);
			}
		}

		#endregion

		#region Methods from Template

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; the base then disposes the child
			// controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorlenexComposerRegister));
			this.m_data_grid_view = new System.Windows.Forms.DataGridView();
			this.m_cmb_format = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_txt_tx_reg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_txt_rx_reg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_txt_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_txt_por = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_txt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_data_grid_view)).BeginInit();
			this.SuspendLayout();
			// 
			// m_data_grid_view
			// 
			resources.ApplyResources(this.m_data_grid_view, "m_data_grid_view");
			this.m_data_grid_view.AllowUserToResizeRows = false;
			this.m_data_grid_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_data_grid_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_cmb_format,
            this.m_txt_tx_reg,
            this.m_txt_rx_reg,
            this.m_txt_name,
            this.m_txt_por,
            this.m_txt_id});
			this.m_data_grid_view.MultiSelect = false;
			this.m_data_grid_view.Name = "m_data_grid_view";
			this.m_data_grid_view.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_data_grid_view_CellValidating);
			this.m_data_grid_view.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_data_grid_view_CellValueChanged);
			this.m_data_grid_view.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_data_grid_view_RowValidating);
			this.m_data_grid_view.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.m_data_grid_view_UserDeletingRow);
			// 
			// m_cmb_format
			// 
			this.m_cmb_format.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.m_cmb_format, "m_cmb_format");
			this.m_cmb_format.Name = "m_cmb_format";
			// 
			// m_txt_tx_reg
			// 
			this.m_txt_tx_reg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.m_txt_tx_reg, "m_txt_tx_reg");
			this.m_txt_tx_reg.MaxInputLength = 20;
			this.m_txt_tx_reg.Name = "m_txt_tx_reg";
			// 
			// m_txt_rx_reg
			// 
			this.m_txt_rx_reg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.m_txt_rx_reg, "m_txt_rx_reg");
			this.m_txt_rx_reg.MaxInputLength = 20;
			this.m_txt_rx_reg.Name = "m_txt_rx_reg";
			// 
			// m_txt_name
			// 
			this.m_txt_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_txt_name.FillWeight = 40F;
			resources.ApplyResources(this.m_txt_name, "m_txt_name");
			this.m_txt_name.Name = "m_txt_name";
			// 
			// m_txt_por
			// 
			this.m_txt_por.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_txt_por.FillWeight = 20F;
			resources.ApplyResources(this.m_txt_por, "m_txt_por");
			this.m_txt_por.MaxInputLength = 20;
			this.m_txt_por.Name = "m_txt_por";
			// 
			// m_txt_id
			// 
			this.m_txt_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_txt_id.FillWeight = 40F;
			resources.ApplyResources(this.m_txt_id, "m_txt_id");
			this.m_txt_id.Name = "m_txt_id";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_data_grid_view);
			this.Name = "DorlenexComposerRegister";
			((System.ComponentModel.ISupportInitialize)(this.m_data_grid_view)).EndInit();
			this.ResumeLayout(false);

		}

		private IContainer components;
		private DataGridView m_data_grid_view;
		/// <summary>
		/// Column order in the grid is format, write address, read address, name, POR and ID. Code
		/// reaches cells through these columns' Index or Name, never through fixed positions.
		/// </summary>
		private DataGridViewComboBoxColumn m_cmb_format;
		private DataGridViewTextBoxColumn m_txt_tx_reg;
		private DataGridViewTextBoxColumn m_txt_rx_reg;
		private DataGridViewTextBoxColumn m_txt_name;
		private DataGridViewTextBoxColumn m_txt_por;
		private DataGridViewTextBoxColumn m_txt_id;

		#endregion
	}
}

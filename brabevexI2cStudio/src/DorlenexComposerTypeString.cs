/*
 * Edits the string-type entries of a device description in a grid: one row per type, with an ID,
 * an allowed-ASCII type and a maximum length. ValuesToGui rebuilds the rows from the device's type
 * dictionary, and ValuesFromGui removes every TypeString entry from the dictionary and re-adds one
 * per row that converts. Grid events check IDs and lengths while the user edits, block deleting a
 * row whose type a value still uses, and point values at a renamed ID. The device is written back
 * when the getter runs or focus leaves, and the grid is redrawn when the control becomes visible,
 * a device is set, or the hex mode changes.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace brabevex.I2cStudio
{
	/*##########################################################################*/

	public class DorlenexComposerTypeString : UserControl
	{
		/*######################################################################*/

		private brabevex.I2cApi.DotNet.DorlenexDevice	m_dorlenex_device	=	new brabevex.I2cApi.DotNet.DorlenexDevice();
		/// <summary>
		/// Chooses only how numbers are displayed (decimal or "0x" hex); String2UInt accepts both
		/// forms in either mode.
		/// </summary>
		private bool							m_hex_mode		=	false;

		/*######################################################################*/

		public DorlenexComposerTypeString()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/*######################################################################*/

		protected override void OnLeave(EventArgs e)
		{
			// Writes the grid back into the device as focus leaves, so the device holds the user's
			// edits once another control takes over.
			ValuesFromGui();
			base.OnLeave(e);
		}

		/*######################################################################*/

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape during a cell edit cancels that edit and is consumed here, so it goes no
			// further up the key chain.
			if (m_data_grid_view.IsCurrentCellInEditMode && keyData == Keys.Escape)
			{
				m_data_grid_view.CancelEdit();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/*######################################################################*/

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (Visible)
			{
				// Rebuilds on each show, so changes made to the device while hidden appear in the
				// grid.
				ValuesToGui();
			}
		}

		/*######################################################################*/

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public brabevex.I2cApi.DotNet.DorlenexDevice DorlenexDevice
		{
			get
			{
				// Reading has a side effect: the grid rows replace the device's TypeString entries
				// before the device is returned.
				ValuesFromGui();
				return m_dorlenex_device;
			}
			set
			{
				// The pending edit and old rows are dropped before the swap, so they are not
				// written into the new device.
				m_data_grid_view.CancelEdit();
				m_data_grid_view.Rows.Clear();
				m_dorlenex_device = value;
				ValuesToGui();
			}
		}

		/*######################################################################*/

		public bool HexadecimalMode
		{
			get
			{
				return m_hex_mode;
			}
			set
			{
				if (value == m_hex_mode)
					return;

				m_hex_mode = value;

				// Redraws only when no row is being edited, since re-rendering would discard what
				// the user is typing; otherwise the new mode shows on the next ValuesToGui.
				if (!m_data_grid_view.IsCurrentRowDirty && !m_data_grid_view.IsCurrentCellInEditMode)
				{
					ValuesFromGui();
					ValuesToGui();
				}
			}
		}

		/*######################################################################*/

		private void FillAllowedAsciiComboBox()
		{
			// Combo choices are the keys of entries whose exact type is TypeAscii, rebuilt on each
			// ValuesToGui.
			m_cmb_allowed_ascii.Items.Clear();

			foreach (KeyValuePair<String, brabevex.I2cApi.DotNet.DorlenexDevice.Type> i in m_dorlenex_device.Types)
			{
				if (i.Value.GetType() == typeof(brabevex.I2cApi.DotNet.DorlenexDevice.TypeAscii))
				{
					m_cmb_allowed_ascii.Items.Add(i.Key);
				}
			}
		}

		/*######################################################################*/

		private void RemoveTypeString()
		{
			// Keys are collected first because removing from a dictionary while enumerating it
			// throws InvalidOperationException.
			List<String> ids_to_remove = new List<String>();

			foreach (KeyValuePair<String, brabevex.I2cApi.DotNet.DorlenexDevice.Type> i in m_dorlenex_device.Types)
			{
				if (i.Value.GetType() == typeof(brabevex.I2cApi.DotNet.DorlenexDevice.TypeString))
				{
					ids_to_remove.Add(i.Key);
				}
			}

			foreach (String id_to_remove in ids_to_remove)
			{
				m_dorlenex_device.Types.Remove(id_to_remove);
			}
		}

		/*######################################################################*/

		private UInt32 String2UInt(String str)
		{
			// Null or empty text raises a localized FormatException, so callers report it like any
			// other parse error.
			if (String.IsNullOrEmpty(str))
			{
				if (Language.IsGerman)
					throw new FormatException("Kann keine gültigen Ziffern finden.");
				else
					throw new FormatException("Could not find any parseable digits.");
			}

			// Only a lowercase "0x" prefix selects hex: "0x1F" gives 31, "31" gives 31, while
			// "0X1F" goes to decimal parsing and throws; Convert also throws on values above
			// 4294967295.
			if (str.StartsWith("0x"))
			{
				return Convert.ToUInt32(str.Substring(2, str.Length - 2), 16);
			}
			else
			{
				return Convert.ToUInt32(str, 10);
			}
		}

		/*######################################################################*/

		private String UInt2String(uint val, uint width)
		{
			// Width is in bytes and picks the minimum hex digits: 2 gives four, 4 gives eight,
			// anything else two; 255 with width 1 gives "0xFF", or "255" in decimal mode, and 300
			// gives "0x12C".
			if (!m_hex_mode)
			{
				return val.ToString();
			}
			else
			{
				switch (width)
				{
					case 2:
						return String.Format("0x{0:X4}", val);
					case 4:
						return String.Format("0x{0:X8}", val);
				}

				return String.Format("0x{0:X2}", val);
			}
		}

		/*######################################################################*/

		private DataGridViewRow DorlenexDeviceTypeString2DataGridViewRow(brabevex.I2cApi.DotNet.DorlenexDevice.TypeString type_string)
		{
			DataGridViewRow row = new DataGridViewRow();
			// CreateCells gives the row one cell per grid column, so cells can be addressed by
			// each column's Index.
			row.CreateCells(m_data_grid_view);

			row.Cells[m_txt_id.Index].Value				=	type_string.Id;
			row.Cells[m_cmb_allowed_ascii.Index].Value	=	type_string.AllowedAscii;
			row.Cells[m_txt_max_length.Index].Value		=	UInt2String(type_string.MaxLength, 1);

			return row;
		}

		/*######################################################################*/

		private brabevex.I2cApi.DotNet.DorlenexDevice.TypeString DataGridViewRow2DorlenexDeviceTypeString(DataGridViewRow row)
		{
			brabevex.I2cApi.DotNet.DorlenexDevice.TypeString	type_string	=	new brabevex.I2cApi.DotNet.DorlenexDevice.TypeString();

			// The casts expect string cell values, and String2UInt throws on empty or bad text;
			// ValuesFromGui catches these and skips the row.
			type_string.Id					=	(String)row.Cells[m_txt_id.Index].Value;
			type_string.AllowedAscii		=	(String)row.Cells[m_cmb_allowed_ascii.Index].Value;
			type_string.MaxLength			=	String2UInt((String)row.Cells[m_txt_max_length.Index].Value);

			return type_string;
		}

		/*######################################################################*/

		private void ValuesToGui()
		{
			m_data_grid_view.Rows.Clear();

			FillAllowedAsciiComboBox();

			// A sorted copy lists rows ordered by ID; the "as" cast keeps TypeString entries and
			// skips all others.
			foreach (KeyValuePair<String, brabevex.I2cApi.DotNet.DorlenexDevice.Type> i in new System.Collections.Generic.SortedDictionary<String, brabevex.I2cApi.DotNet.DorlenexDevice.Type>(m_dorlenex_device.Types))
			{
				brabevex.I2cApi.DotNet.DorlenexDevice.TypeString type_string = i.Value as brabevex.I2cApi.DotNet.DorlenexDevice.TypeString;

				if (type_string != null)
				{
					m_data_grid_view.Rows.Add(DorlenexDeviceTypeString2DataGridViewRow(type_string));
				}
			}

			// New rows are allowed only when at least one ASCII type exists for the allowed-ASCII
			// cell to name.
			m_data_grid_view.AllowUserToAddRows = m_cmb_allowed_ascii.Items.Count > 0 ? true : false;
		}

		/*######################################################################*/

		private void ValuesFromGui()
		{
			// Clearing first means rows the user deleted no longer appear in the device after the
			// rows are re-added.
			RemoveTypeString();

			foreach (DataGridViewRow row in m_data_grid_view.Rows)
			{
				// The grid's blank placeholder row holds no data.
				if (row.IsNewRow)
					continue;

				brabevex.I2cApi.DotNet.DorlenexDevice.TypeString type_string;

				try
				{
					type_string = DataGridViewRow2DorlenexDeviceTypeString(row);
				}
				catch
				{
					// A row that fails to convert is left out of the device without any message.
					continue;
				}

				if (String.IsNullOrEmpty(type_string.Id))
					continue;

				// Dictionary.Add throws ArgumentException on an existing key; ValidateId keeps IDs
				// apart during editing so rows reach here unique.
				m_dorlenex_device.Types.Add(type_string.Id, type_string);
			}
		}

		/*######################################################################*/

		private void ValidateId(DataGridViewRow row, Object new_value)
		{
			String new_id;

			// A null new_value means row-level validation, so the committed cell text is checked
			// instead.
			if (new_value == null)
				new_id = (String)row.Cells[m_txt_id.Index].Value;
			else
				new_id = (String)new_value;

			if (String.IsNullOrEmpty(new_id))
			{
				if (Language.IsGerman)
					throw new Exception("Keine ID angegeben.");
				else
					throw new Exception("No ID has been specified.");
			}

			// The first character must be a letter or underscore, the rest letters, digits, "_",
			// "-" or "."; "_len.v2" passes, "2len" fails; a one-character ID leaves an empty rest,
			// which matches nothing.
			if (Regex.IsMatch(new_id.Substring(1, new_id.Length - 1), @"[^a-zA-Z0-9_\-\.]") || Regex.IsMatch(new_id[0].ToString(), @"[^a-zA-Z_]"))
			{
				if (Language.IsGerman)
					throw new Exception("ID enthält ungültige Zeichen.");
				else
					throw new Exception("ID contains invalid characters.");
			}

			// Duplicates are checked against the grid rather than the device, because the rows
			// hold edits not yet written back.
			foreach (DataGridViewRow row_test in m_data_grid_view.Rows)
			{
				if (row != row_test)
				{
					String id_test = (String)row_test.Cells[m_txt_id.Index].Value;

					if (new_id == id_test)
					{
						if (Language.IsGerman)
							throw new Exception(String.Format("\"{0}\" wird bereits von einem anderen Typ als ID verwendet.", new_id));
						else
							throw new Exception(String.Format("\"{0}\" is already used by another type as ID.", new_id));
					}
				}
			}

			// TypeString entries are skipped because the rows above already stand for them; any
			// other type with this key still blocks it.
			foreach (KeyValuePair<String, brabevex.I2cApi.DotNet.DorlenexDevice.Type> type in m_dorlenex_device.Types)
			{
				if (type.Value.GetType() == typeof(brabevex.I2cApi.DotNet.DorlenexDevice.TypeString))
					continue;
				else
				{
					if (new_id == type.Key)
					{
						if (Language.IsGerman)
							throw new Exception(String.Format("\"{0}\" wird bereits von einem anderen Typ als ID verwendet.", new_id));
						else
							throw new Exception(String.Format("\"{0}\" is already used by another type as ID.", new_id));
					}
				}
			}

			// Types, registers and values share one ID space, so a clash with any of them is
			// rejected.
			if (m_dorlenex_device.Registers.ContainsKey(new_id))
			{
				if (Language.IsGerman)
					throw new Exception(String.Format("\"{0}\" wird bereits von einem Register als ID verwendet.", new_id));
				else
					throw new Exception(String.Format("\"{0}\" is already used by a register as ID.", new_id));
			}

			foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value value in m_dorlenex_device.Values)
			{
				if (new_id == value.Id)
				{
					if (Language.IsGerman)
						throw new Exception(String.Format("\"{0}\" wird bereits von einem Wert als ID verwendet.", new_id));
					else
						throw new Exception(String.Format("\"{0}\" is already used by a value as ID.", new_id));
				}
			}
		}

		/*######################################################################*/

		private void ValidateMaxLength(DataGridViewRow row, Object new_value)
		{
			String str;

			if (new_value == null)
				str = (String)row.Cells[m_txt_max_length.Index].Value;
			else
				str = (String)new_value;

			// The result is discarded; the call only raises for empty, non-numeric or out-of-range
			// text.
			String2UInt(str);
		}

		/*######################################################################*/

		private void ValidateUserDeletingRow(DataGridViewRow row)
		{
			String id = (String)row.Cells[m_txt_id.Index].Value;

			// Deletion is refused while any value's TypeName equals this row's ID.
			foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value i in m_dorlenex_device.Values)
			{
				if (i.TypeName == id)
				{
					if (Language.IsGerman)
						throw new Exception(String.Format("Kann diese Zeile nicht löschen, weil ihr Typ von \"{0}\" verwendet wird.", i.Name));
					else
						throw new Exception(String.Format("Cannot delete this row because its type is used by \"{0}\".", i.Name));
				}
			}
		}

		/*######################################################################*/

		private void ChangedId(String old_id, String new_id)
		{
			// The id of this row has changed, so update all values referring to it.
			foreach (brabevex.I2cApi.DotNet.DorlenexDevice.Value i in m_dorlenex_device.Values)
			{
				if (i.TypeName == old_id)
				{
					i.TypeName = new_id;
				}
			}
		}

		/*######################################################################*/

		private void m_data_grid_view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Index -1 is the header row, which has no cells to check.
			if (e.RowIndex == -1)
				return;

			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];

			if (row.IsNewRow)
				return;

			try
			{
				if (e.ColumnIndex == m_txt_id.Index)
				{
					// ChangedId runs only after ValidateId passes, while the cell still holds the
					// old ID, so values using the old ID are moved to the new one.
					ValidateId(row, e.FormattedValue);
					ChangedId((String)row.Cells[m_txt_id.Index].Value, (String)e.FormattedValue);
				}
				else if (e.ColumnIndex == m_txt_max_length.Index)
				{
					ValidateMaxLength(row, e.FormattedValue);
				}
			}
			catch (Exception ex)
			{
				// Cancelling keeps focus in the cell until it holds a valid value.
				e.Cancel = true;
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.SHOW);
			}
		}

		/*######################################################################*/

		private void m_data_grid_view_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
				return;

			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];

			// Fills defaults once a row gets a value: the first ASCII type, and a length of 255,
			// shown as "0xFF" in hex mode or "255".
			if (String.IsNullOrEmpty((String)row.Cells[m_cmb_allowed_ascii.Index].Value) && m_cmb_allowed_ascii.Items.Count > 0)
			{
				row.Cells[m_cmb_allowed_ascii.Index].Value	=	m_cmb_allowed_ascii.Items[0];
			}

			if (String.IsNullOrEmpty((String)row.Cells[m_txt_max_length.Index].Value))
			{
				row.Cells[m_txt_max_length.Index].Value		=	UInt2String(255, 1);
			}
		}

		/*######################################################################*/

		private void m_data_grid_view_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Re-checks both cells as committed, which also covers cells the user never visited.
			DataGridViewRow row = m_data_grid_view.Rows[e.RowIndex];

			if (row.IsNewRow)
				return;

			try
			{
				ValidateId(row, null);
				ValidateMaxLength(row, null);
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.SHOW);
			}
		}

		/*######################################################################*/

		private void m_data_grid_view_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			try
			{
				// e.Row is the row about to be removed.
				ValidateUserDeletingRow(e.Row);
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.SHOW);
			}
		}

		/*######################################################################*/
		#region Component Designer generated code
		#pragma warning disable 1591

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer-created components only on explicit disposal, not from a
			// finalizer.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(brabevex.I2cStudio.DorlenexComposerTypeString));
			this.m_data_grid_view = new System.Windows.Forms.DataGridView();
			this.m_txt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_cmb_allowed_ascii = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_txt_max_length = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_data_grid_view)).BeginInit();
			this.SuspendLayout();
			// 
			// m_data_grid_view
			// 
			resources.ApplyResources(this.m_data_grid_view, "m_data_grid_view");
			this.m_data_grid_view.AllowUserToResizeRows = false;
			this.m_data_grid_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_data_grid_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.m_txt_id,
									this.m_cmb_allowed_ascii,
									this.m_txt_max_length});
			this.m_data_grid_view.MultiSelect = false;
			this.m_data_grid_view.Name = "m_data_grid_view";
			this.m_data_grid_view.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_data_grid_view_CellValidating);
			this.m_data_grid_view.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_data_grid_view_CellValueChanged);
			this.m_data_grid_view.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_data_grid_view_RowValidating);
			this.m_data_grid_view.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.m_data_grid_view_UserDeletingRow);
			// 
			// m_txt_id
			// 
			this.m_txt_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_txt_id.FillWeight = 40F;
			resources.ApplyResources(this.m_txt_id, "m_txt_id");
			this.m_txt_id.Name = "m_txt_id";
			// 
			// m_cmb_allowed_ascii
			// 
			this.m_cmb_allowed_ascii.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_cmb_allowed_ascii.FillWeight = 40F;
			resources.ApplyResources(this.m_cmb_allowed_ascii, "m_cmb_allowed_ascii");
			this.m_cmb_allowed_ascii.Name = "m_cmb_allowed_ascii";
			// 
			// m_txt_max_length
			// 
			this.m_txt_max_length.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_txt_max_length.FillWeight = 20F;
			resources.ApplyResources(this.m_txt_max_length, "m_txt_max_length");
			this.m_txt_max_length.MaxInputLength = 20;
			this.m_txt_max_length.Name = "m_txt_max_length";
			// 
			// DorlenexComposerTypeString
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_data_grid_view);
			this.Name = "DorlenexComposerTypeString";
			((System.ComponentModel.ISupportInitialize)(this.m_data_grid_view)).EndInit();
			this.ResumeLayout(false);
		}

		#pragma warning restore 1591
		#endregion

		/*######################################################################*/
		#region Member variables

		private System.Windows.Forms.DataGridView m_data_grid_view;
		/// <summary>
		/// ID column; its Index addresses the ID cell of each row.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_txt_id;
		/// <summary>
		/// Allowed-ASCII column; its Items list doubles as the set of valid choices and as the test
		/// for whether rows may be added.
		/// </summary>
		private System.Windows.Forms.DataGridViewComboBoxColumn m_cmb_allowed_ascii;
		/// <summary>
		/// Max-length column; MaxInputLength limits typed text to 20 characters.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_txt_max_length;

		#endregion
		/*######################################################################*/
	}

	/*##########################################################################*/

}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class DorlenexComposerValue : UserControl
	{
		/// <summary>
		/// Display strings indexed by CMB_TEXT. Cells are written from this array and read back by
		/// comparing against it, so both directions must use the same array.
		/// </summary>
		private string[] m_cmb_text = new string[m_cmb_text_g.Length];
		private DorlenexDevice m_dorlenex_device;
		private bool m_hex_mode;
		private Random m_random;
		private int m_row_to_be_moved;

		private System.ComponentModel.IContainer components;
		private TableLayoutPanel m_tlp_main;
		private DataGridView m_data_grid_view;
		private DorlenexComposerValueSource m_dorlenex_comp_value_source;
		private DataGridViewTextBoxColumn m_txt_name;
		private DataGridViewComboBoxColumn m_cmb_access;
		private DataGridViewComboBoxColumn m_cmb_type;
		private DataGridViewTextBoxColumn m_txt_unit;
		private DataGridViewComboBoxColumn m_cmb_signed;
		private DataGridViewComboBoxColumn m_cmb_bcd;
		private DataGridViewTextBoxColumn m_txt_offset;

		public DorlenexComposerValue () : base()
		{
			m_dorlenex_device = new DorlenexDevice ();

			if (Language.IsGerman) {
				Array.Copy (m_cmb_text_e, m_cmb_text, m_cmb_text_g.Length);
			} else {
				Array.Copy (m_cmb_text_e, m_cmb_text, m_cmb_text_e.Length);
			}

			m_random = new Random ();

			InitializeComponent ();
		}

		protected override void OnLeave (EventArgs e)
		{
			// Commits the grid into the device before focus leaves the panel.
			ValuesFromGui ();

			base.OnLeave (e);
		}

		protected override void OnVisibleChanged (EventArgs e)
		{
			base.OnVisibleChanged (e);

			// We are now visible so we need to refresh the data grid view.
			if (Visible) { ValuesToGui (); }
		}

		protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
		{
			// Returning true marks Escape as handled, so it reaches no other handler after
			// cancelling the cell edit.
			if (m_data_grid_view.IsCurrentCellInEditMode && keyData == Keys.Escape) {
				// Reset value with Escape key.
				m_data_grid_view.CancelEdit ();
				return true;
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.DesignerSerializationVisibility
			(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public DorlenexDevice DorlenexDevice {
			get {
				// Each read rebuilds Values from the grid and may assign new IDs.
				ValuesFromGui ();

				return m_dorlenex_device;
			}

			set {
				// The source panel and any pending cell edit are discarded before the device is
				// replaced. Otherwise an edit belonging to the old device could be committed into
				// the new one.
				m_dorlenex_comp_value_source.DorlenexDeviceValue = null;
				m_data_grid_view.CancelEdit ();
				m_data_grid_view.Rows.Clear ();

				m_dorlenex_device = value;

				ValuesToGui ();
			}
		}

		public bool HexadecimalMode {
			get { return m_hex_mode; }

			// Because parsing follows the prefix, m_hex_mode can change before ValuesFromGui runs.
			// The round trip then turns "0x1F" into 31 and back into "31".
			set {
				// Do nothing if nothing has changed.
				if (value == m_hex_mode) { return; }

				// Update value.
				m_hex_mode = value;

				// Update controls.
				m_dorlenex_comp_value_source.HexadecimalMode = value;

				// Do not update the controls if a row is in process of being edited.
				if (!m_data_grid_view.IsCurrentRowDirty &&
					!m_data_grid_view.IsCurrentCellInEditMode) {
					// Store changes from Gui to our private variables and
					// copy them back to the Gui afterwards (with a changed base).
					ValuesFromGui ();
						
					ValuesToGui ();
				}
			}
		}

		// Convert DorlenexDevice.Type to ComboBox.
		private void FillTypeComboBox ()
		{
			// Add default entry: no type
			m_cmb_type.Items.Clear ();
			// The placeholder comes first and maps back to an empty TypeName when a row is read.
			m_cmb_type.Items.Add (m_cmb_text [(int) CMB_TEXT.NO_TYPE]);

			// Sort dictionary.
			SortedDictionary<string, DorlenexDevice.Type> sorted_dict =
				new SortedDictionary<string, DorlenexDevice.Type> (m_dorlenex_device.Types);

			// Add entry for each type.
			foreach (KeyValuePair<string, DorlenexDevice.Type> var in sorted_dict) {
				m_cmb_type.Items.Add (var.Key);
			}
		}

		// "Hex to Int" Helper.
		private int String2Int (string str)
		{
			if (string.IsNullOrEmpty (str)) {
				// Throw exception if getting a empty or null value.
				if (Language.IsGerman) {
					throw new FormatException ("Kann keine gültigen Ziffern finden.");
				} else {
					throw new FormatException ("Could not find any parseable digits.");
				}
			}
			// The base comes from the case-sensitive "0x" prefix, not from m_hex_mode. "0x1F"
			// gives 31 and "31" gives 31, so text in either base parses whatever the current mode
			// is.
			if (str.StartsWith ("0x")) {
				// Hex mode
				return Convert.ToInt32 (str.Substring (2, str.Length - 2), 16);
			} else {
				// Dezimal mode
				return Convert.ToInt32 (str, 10);
			}
		}

		// "Int to Hex/Dec" Helper.
		private string Int2String (int val, uint width)
		{
			if (!m_hex_mode) {
				return val.ToString ();
			}

			// The width is in bytes and sets the minimum number of hex digits; longer values keep
			// all their digits. With width 1, 255 gives "0xFF" and 300 gives "0x12C". A negative
			// int prints in two's complement: -1 gives "0xFFFFFFFF", which String2Int reads back
			// as -1.
			switch (width) {
			case 2:
				return string.Format ("0x{0:X4}", val);
			case 4:
				return string.Format ("0x{0:X8}", val);
			case 1:
			case 3:
			default:
				return string.Format ("0x{0:X2}", val);
			}
		}

		// IsValueIdUsedByOtherValue Helper.
		private bool IsValueIdUsedByOtherValue (DorlenexDevice dorlenex_device, DorlenexDevice.Value dorlenex_value)
		{
			foreach (DorlenexDevice.Value var in dorlenex_device.Values) {
				// The reference check skips the value itself, so only another value holding the
				// same ID counts as a clash.
				if ((dorlenex_value != var) && (dorlenex_value.Id == var.Id)) {
					return true;
				}
			}
			return false;
		}

		// Creates IDs for all values whose ID is empty.
		private void CreateValueIds (DorlenexDevice dorlenex_device)
		{
			// Only values with an empty ID get one here. A name "Max Temp!" becomes
			// "value__max_temp".
			foreach (DorlenexDevice.Value var in dorlenex_device.Values) {
				if (string.IsNullOrEmpty (var.Id)) {
					string name;

					// Remove all illegal characters from name.
					if (var.Name != null) {
						name = var.Name.ToLower ();
						name = name.Replace (' ', '_');
						name = Regex.Replace (name, "[^a-zA-Z0-9_]", "");
					} else {
						name = "";
					}

					if (name.Length > 0) {
						var.Id = string.Format ("value__{0}", name);
					} else {
						// First try of getting a random id.
						var.Id = string.Format ("value__{0}", m_random.Next ());
					}

					// Retry if random id is not unique.
					while (dorlenex_device.Registers.ContainsKey (var.Id) ||
					       dorlenex_device.Types.ContainsKey (var.Id) ||
					       IsValueIdUsedByOtherValue (dorlenex_device, var)) {
						var.Id = string.Format ("value__{0}", m_random.Next ());
					}
				}
			}
		}

		// Converts DorlenexDevice.Value to DataGridViewRow.
		// The DorlenexDevice.Value.Sources are saved in the DataGridViewRow.Tag field.
		private DataGridViewRow DorlenexDeviceValue2DataGridViewRow (DorlenexDevice.Value val)
		{
			// Getting an empty Row.
			DataGridViewRow row = new DataGridViewRow ();
			row.CreateCells (m_data_grid_view);

			// Name
			row.Cells [m_txt_name.Index].Value = val.Name;

			// Direction
			switch (val.DirectionOfValue) {
			case DorlenexDevice.Value.Direction.READ_ONLY:
				row.Cells [m_cmb_access.Index].Value = m_cmb_text [(int) CMB_TEXT.READ];
				break;
			case DorlenexDevice.Value.Direction.READ_WRITE:
				row.Cells [m_cmb_access.Index].Value = m_cmb_text [(int) CMB_TEXT.READ_WRITE];
				break;
			case DorlenexDevice.Value.Direction.WRITE_ONLY:
				row.Cells [m_cmb_access.Index].Value = m_cmb_text [(int) CMB_TEXT.WRITE];
				break;
			}

			// Type
			if (!string.IsNullOrEmpty (val.TypeName)) {
				row.Cells [m_cmb_type.Index].Value = val.TypeName;
			} else {
				row.Cells [m_cmb_type.Index].Value = m_cmb_text [(int) CMB_TEXT.NO_TYPE];
			}

			// Unit
			row.Cells [m_txt_unit.Index].Value = val.Unit;

			// Signed/Unsigned
			if (val.SignedValue) {
				row.Cells [m_cmb_signed.Index].Value = m_cmb_text [(int) CMB_TEXT.SIGNED];
			} else {
				row.Cells [m_cmb_signed.Index].Value = m_cmb_text [(int) CMB_TEXT.UNSIGNED];
			}

			// BCD
			if (val.Bcd) {
				row.Cells [m_cmb_bcd.Index].Value = m_cmb_text [(int) CMB_TEXT.YES];
			} else {
				row.Cells [m_cmb_bcd.Index].Value = m_cmb_text [(int) CMB_TEXT.NO];
			}

			// Offset
			row.Cells [m_txt_offset.Index].Value = Int2String (val.Offset, 1);

			// Sources, the hidden data.
			row.Tag = val.Sources;

			return row;
		}

		// Converts DataGridViewRow to DorlenexDevice.Value.
		// It treats the field "DataGridViewRow.Tag" as DorlenexDevice.Value.Sources.
		private DorlenexDevice.Value DataGridViewRow2DorlenexDeviceValue (DataGridViewRow row)
		{
			// The row holds no ID. Whatever ID this fresh Value ends up with comes from
			// CreateValueIds after ValuesFromGui rebuilds the list.
			DorlenexDevice.Value val = new DorlenexDevice.Value ();

			// Name
			val.Name = (string) row.Cells [m_txt_name.Index].Value;

			// Direction
			string direction = (string) row.Cells [m_cmb_access.Index].Value;
			// Any text other than R or R/W maps to WRITE. A null cell throws here, and callers
			// treat that as an unconvertible row.
			if (direction.Equals (m_cmb_text [(int) CMB_TEXT.READ])) {
				val.DirectionOfValue = brabevex.I2cApi.DotNet.DorlenexDevice.Value.Direction.READ_ONLY;
			} else if (direction.Equals (m_cmb_text [(int) CMB_TEXT.READ_WRITE])) {
				val.DirectionOfValue = brabevex.I2cApi.DotNet.DorlenexDevice.Value.Direction.READ_WRITE;
			} else {
				val.DirectionOfValue = brabevex.I2cApi.DotNet.DorlenexDevice.Value.Direction.WRITE_ONLY;
			}

			// Type
			val.TypeName = (string) row.Cells [m_cmb_type.Index].Value;
			if (val.TypeName.Equals (m_cmb_text [(int) CMB_TEXT.NO_TYPE])) {
				val.TypeName = "";
			}

			// Unit
			val.Unit = (string) row.Cells [m_txt_unit.Index].Value;
			if (val.Unit == null) { val.Unit = ""; }

			// Signed
			string sign = (string) row.Cells [m_cmb_signed.Index].Value;
			// Anything other than the UNSIGNED text counts as signed. Likewise, below, anything
			// other than NO counts as BCD.
			if (sign.Equals (m_cmb_text [(int) CMB_TEXT.UNSIGNED])) {
				val.SignedValue = false;
			} else {
				val.SignedValue = true;
			}

			// BCD
			string bcd = (string) row.Cells [m_cmb_bcd.Index].Value;
			if (bcd.Equals (m_cmb_text [(int) CMB_TEXT.NO])) {
				val.Bcd = false;
			} else {
				val.Bcd = true;
			}

			// Offset
			val.Offset = String2Int ((string) row.Cells [m_txt_offset.Index].Value);

			// Sources
			val.Sources = (IList<DorlenexDevice.Value.Source>) row.Tag;

			return val;
		}

		// Copy private variables to gui.
		private void ValuesToGui ()
		{
			// Adapt the type box to the available types.
			FillTypeComboBox ();

			// Register and Type Lists for Source DataGridView.
			m_dorlenex_comp_value_source.DorlenexDeviceRegister = m_dorlenex_device.Registers;

			// DorlenexDevice.Controls -> m_data_grid_view.Rows
			// Clear all rows.
			m_data_grid_view.Rows.Clear ();

			// Create a new row for each item.
			foreach (DorlenexDevice.Value var in m_dorlenex_device.Values) {
				m_data_grid_view.Rows.Add (DorlenexDeviceValue2DataGridViewRow (var));
			}

			// Do not allow rows to be added if no registers exist.
			if (m_dorlenex_device.Registers.Count > 0) {
				m_data_grid_view.AllowUserToAddRows = true;
			} else {
				m_data_grid_view.AllowUserToAddRows = false;
			}
		}

		// Copy gui to our private variables.
		private void ValuesFromGui ()
		{
			// m_data_grid_view.Rows -> DorlenexDevice.Values
			m_dorlenex_device.Values.Clear ();

			// Step by step copying from Gui to our private dorlenex_device
			// so that the last valid value is not lost in case of an exception.
			foreach (DataGridViewRow var in m_data_grid_view.Rows) {
				// Skip last empty row
				if (var.IsNewRow) { continue; }

				DorlenexDevice.Value val;
				try {
					val = DataGridViewRow2DorlenexDeviceValue (var);
				} catch {
					// Skip invalid rows.
					continue;
				}

				// Add value.
				m_dorlenex_device.Values.Add (val);
			}

			// Create Ids for all values which have not yet got one.
			CreateValueIds (m_dorlenex_device);
		}

		// Helper Method.
		private void ValidateName (DataGridViewRow row, object new_value)
		{
			string name;
			// A null new_value means row-level validation, so the stored cell value is checked
			// instead.
			if (new_value == null) {
				name = (string) row.Cells [m_txt_name.Index].Value;
			} else {
				name = (string) new_value;
			}
			if (string.IsNullOrEmpty (name)) {
				if (Language.IsGerman) {
					throw new FormatException ("Kein Name angegeben.");
				} else {
					throw new Exception ("No Name has been specified.");
				}
			}
		}

		private void ValidateOffset (DataGridViewRow row, object new_value)
		{
			string offset;
			if (new_value == null) {
				offset = (string) row.Cells [m_txt_offset.Index].Value;
			} else {
				offset = (string) new_value;
			}
			try {
				String2Int (offset);
			} catch (FormatException e) {
				if (Language.IsGerman) {
					throw new Exception (
						string.Format ("Der vorgegebene Offset ist ungültig. {0}", e.Message));
				} else {
					throw new Exception (
						string.Format ("The specified Offset is not valid. {0}", e.Message));
				}
			}
		}

		// Update m_dorlenex_comp_value_source to show the sources of the entered row.
		private void m_data_grid_view_CellEnter (object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow row = m_data_grid_view.Rows [e.RowIndex];

			// DorlenexComposerValueSource.DorlenexDeviceValue
			try {
				if (!row.IsNewRow) {
					m_dorlenex_comp_value_source.DorlenexDeviceValue = DataGridViewRow2DorlenexDeviceValue (row);
				} else {
					m_dorlenex_comp_value_source.DorlenexDeviceValue = null;
				}
			} catch { }
		}

		// Checks whether the data are valid.
		private void m_data_grid_view_CellValidating (object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Do not check empty rows or the header row:
			if (e.RowIndex == -1) { return; }

			DataGridViewRow row = m_data_grid_view.Rows [e.RowIndex];
			if (row.IsNewRow) { return; }

			try {
				if (e.ColumnIndex == m_txt_name.Index) {
					ValidateName (row, e.FormattedValue);
				} else if (e.ColumnIndex == m_txt_offset.Index) {
					ValidateOffset (row, e.FormattedValue);
				}
			} catch (Exception ex) {
				// Cancelling keeps focus in the cell until the input is valid.
				e.Cancel = true;
				ExceptionHandling.HandleException (ex,
					ExceptionHandling.OutputMode.SHOW);
			}
		}

		// Insert missing, but needed values after value changed.
		private void m_data_grid_view_CellValueChanged (object sender, DataGridViewCellEventArgs e)
		{
			// Ignore the header row.
			if (e.RowIndex == -1) { return; }

			DataGridViewRow row = m_data_grid_view.Rows [e.RowIndex];

			// Set direction to default value if currently unset
			if (String.IsNullOrEmpty ((string) row.Cells [m_cmb_access.Index].Value)) {
				row.Cells [m_cmb_access.Index].Value = m_cmb_text [(int) CMB_TEXT.READ_WRITE];
			}

			// Set type to default value if currently unset
			if (String.IsNullOrEmpty ((string) row.Cells [m_cmb_type.Index].Value)) {
				row.Cells [m_cmb_type.Index].Value = m_cmb_text [(int) CMB_TEXT.NO_TYPE];
			}
			
			// Set signed to default value if currently unset.
			if (String.IsNullOrEmpty ((string) row.Cells [m_cmb_signed.Index].Value)) {
				row.Cells [m_cmb_signed.Index].Value = m_cmb_text [(int) CMB_TEXT.UNSIGNED];
			}

			// Set bcd to default value if currently unset
			if (String.IsNullOrEmpty ((string) row.Cells [m_cmb_bcd.Index].Value)) {
				row.Cells [m_cmb_bcd.Index].Value = m_cmb_text [(int) CMB_TEXT.NO];
			}

			// Set offset to default value if currently unset.
			if (String.IsNullOrEmpty ((string) row.Cells [m_txt_offset.Index].Value)) {
				row.Cells [m_txt_offset.Index].Value = Int2String (0, 1);
			}

			// Set sources object to empty source list if currently unset.
			if (row.Tag == null) {
				row.Tag = new List<DorlenexDevice.Value.Source> ();
			}
		}

		// Checks whether the datasets (one per row) is valid.
		private void m_data_grid_RowValidating (object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow row = m_data_grid_view.Rows [e.RowIndex];
			if (row.IsNewRow) { return; }

			// Check every value and throw an exception in case of an error.
			try {
				// Cell validation only covers cells that were visited, so the whole row is checked
				// again before it is committed.
				ValidateName (row, null);
				ValidateOffset (row, null);
			} catch (Exception ex) {
				e.Cancel = true;
				ExceptionHandling.HandleException (ex, 
					ExceptionHandling.OutputMode.SHOW);
			}
		}

		// Drag&Drop for moving rows.
		private void m_data_grid_view_CellMouseDown (object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only move a row if the cursor originated from a dragging operation.
			m_row_to_be_moved = -1;

			// Only interested in the header column (first column) for drag&drop.
			if (e.Button != MouseButtons.Left) { return; }
			// Column -1 is the row header; dragging only starts there.
			if (e.ColumnIndex != -1 || e.RowIndex < 0) { return; }

			// Don't move the last row, it is the place holder for the next data set.
			DataGridViewRow row = m_data_grid_view.Rows [e.RowIndex];
			if (row.IsNewRow) { return; }

			// Save row to move and update mouse cursor.
			m_row_to_be_moved = e.RowIndex;
			m_data_grid_view.Cursor = Cursors.SizeAll;
		}

		private void m_data_grid_view_CellMouseUp (object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only move a row if the cursor originated from a dragging operation.
			if (m_row_to_be_moved == -1) { return; }
			m_data_grid_view.Cursor = Cursors.Default;

			if (e.ColumnIndex != -1) {
				// The cell dragging has started on not in the first column.
				m_row_to_be_moved = -1;
				return;
			}
			if (e.RowIndex == m_row_to_be_moved) {
				// Don't move it to its current location.
				m_row_to_be_moved = -1;
				return;
			}
			// Rows.Count - 1 leaves out the placeholder row at the end.
			if ((e.RowIndex < 0) || (e.RowIndex >= (m_data_grid_view.Rows.Count - 1))) {
				// It can't be moved to the empty row.
				m_row_to_be_moved = -1;
				return;
			}

			// Move row.
			DataGridViewRow row = m_data_grid_view.Rows [m_row_to_be_moved];
			// After RemoveAt the rows below shift up by one. Moving row 1 onto row 3 therefore
			// places it below the former row 3. Moving row 3 onto row 1 places it above the former
			// row 1.
			m_data_grid_view.Rows.RemoveAt (row.Index);
			m_data_grid_view.Rows.Insert (e.RowIndex, row);
		}

		private void m_data_grid_view_MouseLeave (object sender, EventArgs e)
		{
			// Leaving the grid ends a drag without moving anything.
			if (m_row_to_be_moved != -1) {
				m_row_to_be_moved = -1;
				m_data_grid_view.Cursor = Cursors.Default;
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager (typeof (DorlenexComposerValue));
			m_tlp_main = new TableLayoutPanel ();
			m_data_grid_view = new DataGridView ();
			m_dorlenex_comp_value_source = new DorlenexComposerValueSource ();
			m_txt_name = new DataGridViewTextBoxColumn ();
			m_cmb_access = new DataGridViewComboBoxColumn ();
			m_cmb_type = new DataGridViewComboBoxColumn ();
			m_txt_unit = new DataGridViewTextBoxColumn ();
			m_cmb_signed = new DataGridViewComboBoxColumn ();
			m_cmb_bcd = new DataGridViewComboBoxColumn ();
			m_txt_offset = new DataGridViewTextBoxColumn ();
			m_tlp_main.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize) m_data_grid_view).BeginInit ();
			SuspendLayout ();

			// m_tlp_main
			resources.ApplyResources (m_tlp_main, "m_tlp_main");
			m_tlp_main.Controls.Add (m_data_grid_view, 0, 0);
			m_tlp_main.Controls.Add (m_dorlenex_comp_value_source, 0, 1);
			m_tlp_main.Name = "m_tlp_main";

			// m_data_grid_view
			resources.ApplyResources (m_data_grid_view, "m_data_grid_view");
			m_data_grid_view.AllowUserToResizeRows = false;
			m_data_grid_view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			m_data_grid_view.Columns.AddRange (new DataGridViewColumn[] {
				m_txt_name,
				m_cmb_access,
				m_cmb_type,
				m_txt_unit,
				m_cmb_signed,
				m_cmb_bcd,
				m_txt_offset });
			m_data_grid_view.MultiSelect = false;
			m_data_grid_view.Name = "m_data_grid_view";
			m_data_grid_view.CellEnter += new DataGridViewCellEventHandler (m_data_grid_view_CellEnter);
			m_data_grid_view.CellMouseDown += new DataGridViewCellMouseEventHandler (m_data_grid_view_CellMouseDown);
			m_data_grid_view.CellMouseUp += new DataGridViewCellMouseEventHandler (m_data_grid_view_CellMouseUp);
			m_data_grid_view.CellValidating += new DataGridViewCellValidatingEventHandler (m_data_grid_view_CellValidating);
			m_data_grid_view.CellValueChanged += new DataGridViewCellEventHandler (m_data_grid_view_CellValueChanged);
			m_data_grid_view.RowValidating += new DataGridViewCellCancelEventHandler (m_data_grid_RowValidating);
			m_data_grid_view.MouseLeave += new EventHandler (m_data_grid_view_MouseLeave);

			// m_dorlenex_comp_value_source
			resources.ApplyResources (m_dorlenex_comp_value_source, "m_dorlenex_comp_value_source");
			m_dorlenex_comp_value_source.HexadecimalMode = false;
			m_dorlenex_comp_value_source.Name = "m_dorlenex_comp_value_source";

			// m_txt_name
			m_txt_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			m_txt_name.FillWeight = 40F;
			resources.ApplyResources (m_txt_name, "m_txt_name");
			m_txt_name.Name = "m_txt_name";

			// m_cmb_access
			m_cmb_access.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources (m_cmb_access, "m_cmb_access");
			m_cmb_access.Items.AddRange (new object[] { "R/W", "R", "W" });
			m_cmb_access.Name = "m_cmb_access";

			// m_cmb_type
			m_cmb_type.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			m_cmb_type.FillWeight = 40F;
			resources.ApplyResources (m_cmb_type, "m_cmb_type");
			m_cmb_type.Name = "m_cmb_type";

			// m_txt_unit
			m_txt_unit.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			m_txt_unit.FillWeight = 10F;
			resources.ApplyResources (m_txt_unit, "m_txt_unit");
			m_txt_unit.Name = "m_txt_unit";

			// m_cmb_signed
			m_cmb_signed.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources (m_cmb_signed, "m_cmb_signed");
			m_cmb_signed.Items.AddRange (new object[] { "Signed", "Unsigned" });
			m_cmb_signed.Name = "m_cmb_signed";

			// m_cmb_bcd
			m_cmb_bcd.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources (m_cmb_bcd, "m_cmb_bcd");
			m_cmb_bcd.Items.AddRange (new object[] { "Yes", "No" });
			m_cmb_bcd.Name = "m_cmb_bcd";

			// m_txt_offset
			m_txt_offset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			m_txt_offset.FillWeight = 10F;
			resources.ApplyResources (m_txt_offset, "m_txt_offset");
			// Twenty characters are enough for "0x" plus eight hex digits or a signed decimal int.
			m_txt_offset.MaxInputLength = 20;
			m_txt_offset.Name = "m_txt_offset";

			// DorlenexComposerValue
			resources.ApplyResources (this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add (m_tlp_main);
			Name = "DorlenexComposerValue";
			m_tlp_main.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize) m_data_grid_view).EndInit ();
			ResumeLayout (false);
		}

		#region ComboBox Text Enumerator
		/// <summary>
		/// These values index m_cmb_text_e and m_cmb_text_g, so the order of the enum and of both
		/// arrays must match.
		/// </summary>
		private enum CMB_TEXT
		{
			SIGNED,
			UNSIGNED,
			YES,
			NO,
			NO_TYPE,
			READ_WRITE,
			READ,
			WRITE,
		}

		private static string[] m_cmb_text_e = new string[] {
			"Signed",
			"Unsigned",
			"Yes",
			"No",
			" === No Type ===",
			"R/W",
			"R",
			"W"
		};

		private static string[] m_cmb_text_g = new string[] {
			"Mit Vorzeichen",
			"Ohne Vorzeichen",
			"Ja",
			"Nein",
			" === Kein Typ ===",
			"R/W",
			"R",
			"W"
		};
		#endregion ComboBox Text Enumerator
	}
}

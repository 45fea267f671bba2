using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Assigns DORLENEX files and plug-ins to the I2C addresses of a tracer window's DORLENEX map:
	/// the list shows every mapped address with its alias, DORLENEX file and plug-in; an address is
	/// added or changed with the fields below the list. "Rescan" reads the DORLENEX and plug-in
	/// directories again; the mappings of another window can be taken over. Assigning files needs
	/// the DORLENEX licence of the board.
	/// </summary>
	public class I2cAddressScanDialog : Form
	{
		private DorlenexMap m_dorlenex_map;
		private Dictionary<string, DorlenexMap> m_maps_other_windows;
		private HardwareInfo m_hwinfo;
		private ArrayList m_dorlenex_files = new ArrayList();
		private ArrayList m_plugin_files = new ArrayList();

		private ListView m_lv_addresses;
		private NumericUpDown m_nud_address;
		private CheckBox m_chk_10bit;
		private TextBox m_txt_alias;
		private ComboBox m_cmb_dorlenex;
		private ComboBox m_cmb_plugin;
		private ComboBox m_cmb_other_windows;
		private Button m_btn_apply;
		private Button m_btn_remove;
		private Button m_btn_rescan;
		private Button m_btn_take_over;
		private Label m_lbl_licence;

		public I2cAddressScanDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The board of the window; its DORLENEX licence allows assigning files. Not set for a
		/// window that shows a saved trace.
		/// </summary>
		public HardwareInfo HardwareInfo
		{
			get { return m_hwinfo; }
			set { m_hwinfo = value; }
		}

		public BoardRemote.Schedulers SchedulerList { get; set; }

		/// <summary>
		/// The map to edit.
		/// </summary>
		public DorlenexMap DorlenexMap
		{
			get { return m_dorlenex_map; }
			set { m_dorlenex_map = value; }
		}

		/// <summary>
		/// The maps of the other windows, by window name, whose mappings can be taken over.
		/// </summary>
		public Dictionary<string, DorlenexMap> DorlenexMapsOtherWindows
		{
			get { return m_maps_other_windows; }
			set { m_maps_other_windows = value; }
		}

		/// <summary>
		/// Read once in OnLoad; a change of boards is not seen while the dialog is open.
		/// </summary>
		private bool DorlenexLicense { get; set; }

		/// <summary>
		/// The board's DORLENEX licence. A window that shows a saved trace has no board: a connected
		/// board's licence counts, as when the window reads the trace.
		/// </summary>
		private bool ReadDorlenexLicense()
		{
			if (m_hwinfo != null)
				return (m_hwinfo.SoftwareLicenses != null) && m_hwinfo.SoftwareLicenses.Dorlenex;
			// Without a board, any listed board with the licence counts, except a NEGATIVE_TESTER.
			using (BoardRemote remote = new BoardRemote())
			{
				if (SchedulerList != null)
					remote.SchedulerList = SchedulerList;
				foreach (HardwareInfo info in remote.ListOfBoards)
				{
					if ((info.BoardType != BoardType.NEGATIVE_TESTER) && info.SoftwareLicenses.Dorlenex)
						return true;
				}
			}
			return false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Read here rather than in the constructor, so that HardwareInfo and SchedulerList set
			// before showing are used.
			DorlenexLicense = ReadDorlenexLicense();

			m_cmb_dorlenex.Enabled = DorlenexLicense;
			m_cmb_plugin.Enabled = DorlenexLicense;
			m_lbl_licence.Visible = !DorlenexLicense;

			m_cmb_other_windows.Items.Clear();
			if (m_maps_other_windows != null)
			{
				foreach (string name in m_maps_other_windows.Keys)
					m_cmb_other_windows.Items.Add(name);
			}
			m_btn_take_over.Enabled = m_cmb_other_windows.Items.Count > 0;
			if (m_cmb_other_windows.Items.Count > 0)
				m_cmb_other_windows.SelectedIndex = 0;

			// The file lists must be filled before a selection in the list calls SelectFile.
			Rescan();
			FillAddressList();
		}

		/// <summary>
		/// Reads the DORLENEX and plug-in directories of the map again.
		/// </summary>
		private void Rescan()
		{
			ArrayList errors = new ArrayList();
			// Both readers add messages to the same list, which is only logged. Every entry must
			// be a string, or ToArray throws InvalidCastException.
			m_dorlenex_files = m_dorlenex_map.GetDorlenexFiles(errors);
			m_plugin_files = m_dorlenex_map.GetPlugInFiles(errors);

			FillFileCombo(m_cmb_dorlenex, m_dorlenex_files);
			FillFileCombo(m_cmb_plugin, m_plugin_files);

			if (errors.Count > 0)
				ExceptionHandling.HandleWarning(string.Join("\n", (string[])errors.ToArray(typeof(string))), ExceptionHandling.OutputMode.LOG);
		}

		private static void FillFileCombo(ComboBox combo, ArrayList files)
		{
			combo.Items.Clear();
			// Entry 0 means "no file", so combo index i + 1 stands for files[i]; SelectFile and
			// SelectedFile rely on this offset.
			combo.Items.Add("");
			foreach (DorlenexMap.Device device in files)
				combo.Items.Add(string.Format("{0} {1} ({2})", device.manufacturer, device.name, device.dorlenex_file));
			combo.SelectedIndex = 0;
		}

		private void FillAddressList()
		{
			m_lv_addresses.BeginUpdate();
			m_lv_addresses.Items.Clear();
			// Sorted in a copy so the map itself is not reordered; the sort needs I2cAddress to
			// compare itself.
			ArrayList addresses = new ArrayList(m_dorlenex_map.I2cAddresses);
			addresses.Sort();
			foreach (I2cAddress address in addresses)
			{
				ListViewItem item = new ListViewItem(address.ToString());
				item.SubItems.Add(GetOrEmpty(() => m_dorlenex_map.GetAlias(address)));
				item.SubItems.Add(GetOrEmpty(() => m_dorlenex_map.GetDorlenexFile(address)));
				item.SubItems.Add(GetOrEmpty(() => m_dorlenex_map.GetPlugInFile(address)));
				// The address is kept in the tag so that selection and removal need not parse the
				// text.
				item.Tag = address;
				m_lv_addresses.Items.Add(item);
			}
			m_lv_addresses.EndUpdate();
		}

		/// <summary>
		/// The map throws for an address without alias or file: shown as empty.
		/// </summary>
		private static string GetOrEmpty(Func<string> get)
		{
			try
			{
				return get() ?? "";
			}
			catch (ExceptionDorlenexMap)
			{
				return "";
			}
		}

		private I2cAddress EnteredAddress
		{
			get { return new I2cAddress((ushort)m_nud_address.Value, m_chk_10bit.Checked); }
		}

		private void m_lv_addresses_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_btn_remove.Enabled = m_lv_addresses.SelectedItems.Count > 0;
			if (m_lv_addresses.SelectedItems.Count == 0)
				return;

			ListViewItem item = m_lv_addresses.SelectedItems[0];
			I2cAddress address = (I2cAddress)item.Tag;
			// The checkbox is set first: its handler raises Maximum to 0x3FF, and a 10-bit address
			// above 0x7F would otherwise make the Value setter throw.
			m_chk_10bit.Checked = address.IsTenBitAddress;
			m_nud_address.Value = address.Address;
			m_txt_alias.Text = item.SubItems[1].Text;
			SelectFile(m_cmb_dorlenex, m_dorlenex_files, item.SubItems[2].Text);
			SelectFile(m_cmb_plugin, m_plugin_files, item.SubItems[3].Text);
		}

		private static void SelectFile(ComboBox combo, ArrayList files, string file)
		{
			combo.SelectedIndex = 0;
			// A file no longer found after a rescan leaves "no file" selected.
			for (int i = 0; i < files.Count; i++)
			{
				if (((DorlenexMap.Device)files[i]).dorlenex_file == file)
					combo.SelectedIndex = i + 1;
			}
		}

		private static string SelectedFile(ComboBox combo, ArrayList files)
		{
			return (combo.SelectedIndex > 0) ? ((DorlenexMap.Device)files[combo.SelectedIndex - 1]).dorlenex_file : "";
		}

		private void m_chk_10bit_CheckedChanged(object sender, EventArgs e)
		{
			// 7-bit addresses range from 0 to 0x7F, 10-bit addresses from 0 to 0x3FF.
			m_nud_address.Maximum = m_chk_10bit.Checked ? 0x3FF : 0x7F;
		}

		private void m_btn_apply_Click(object sender, EventArgs e)
		{
			I2cAddress address = EnteredAddress;
			try
			{
				m_dorlenex_map.SetAlias(address, m_txt_alias.Text);
				// Without the licence only the alias is written, and the address keeps its files.
				if (DorlenexLicense)
				{
					m_dorlenex_map.SetDorlenexFile(address, SelectedFile(m_cmb_dorlenex, m_dorlenex_files));
					m_dorlenex_map.SetPlugInFile(address, SelectedFile(m_cmb_plugin, m_plugin_files));
				}
			}
			catch (Exception ex)
			{
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
			}
			// Refilled even after an error, since the alias may already have been written.
			FillAddressList();
		}

		private void m_btn_remove_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in m_lv_addresses.SelectedItems)
				m_dorlenex_map.Remove((I2cAddress)item.Tag);
			FillAddressList();
		}

		private void m_btn_rescan_Click(object sender, EventArgs e)
		{
			Rescan();
		}

		/// <summary>
		/// Copies the aliases and, with the licence, the files of the chosen window's map.
		/// </summary>
		private void m_btn_take_over_Click(object sender, EventArgs e)
		{
			if (m_cmb_other_windows.SelectedItem == null)
				return;
			// The combo entries are the dictionary keys taken in OnLoad.
			DorlenexMap other = m_maps_other_windows[(string)m_cmb_other_windows.SelectedItem];
			foreach (I2cAddress address in other.I2cAddresses)
			{
				try
				{
					// A missing alias or file is copied as empty and overwrites this map's entry.
					// An address that fails is reported, and the rest are still copied.
					m_dorlenex_map.SetAlias(address, GetOrEmpty(() => other.GetAlias(address)));
					if (DorlenexLicense)
					{
						m_dorlenex_map.SetDorlenexFile(address, GetOrEmpty(() => other.GetDorlenexFile(address)));
						m_dorlenex_map.SetPlugInFile(address, GetOrEmpty(() => other.GetPlugInFile(address)));
					}
				}
				catch (Exception ex)
				{
					ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
				}
			}
			FillAddressList();
		}

		private void InitializeComponent()
		{
			bool german = Language.IsGerman;
			TableLayoutPanel layout = new TableLayoutPanel();
			TableLayoutPanel fields = new TableLayoutPanel();
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			Button btn_close = new Button();

			m_lv_addresses = new ListView();
			m_nud_address = new NumericUpDown();
			m_chk_10bit = new CheckBox();
			m_txt_alias = new TextBox();
			m_cmb_dorlenex = new ComboBox();
			m_cmb_plugin = new ComboBox();
			m_cmb_other_windows = new ComboBox();
			m_btn_apply = new Button();
			m_btn_remove = new Button();
			m_btn_rescan = new Button();
			m_btn_take_over = new Button();
			m_lbl_licence = new Label();

			m_lv_addresses.Dock = DockStyle.Fill;
			m_lv_addresses.View = View.Details;
			m_lv_addresses.FullRowSelect = true;
			m_lv_addresses.HideSelection = false;
			m_lv_addresses.Columns.Add(german ? "Adresse" : "Address", 100);
			m_lv_addresses.Columns.Add("Alias", 120);
			m_lv_addresses.Columns.Add("DORLENEX", 160);
			m_lv_addresses.Columns.Add("Plug-In", 160);
			m_lv_addresses.SelectedIndexChanged += new EventHandler(m_lv_addresses_SelectedIndexChanged);

			m_nud_address.Hexadecimal = true;
			m_nud_address.Maximum = 0x7F;
			m_chk_10bit.Text = "10 Bit";
			m_chk_10bit.AutoSize = true;
			m_chk_10bit.CheckedChanged += new EventHandler(m_chk_10bit_CheckedChanged);
			foreach (ComboBox combo in new ComboBox[] { m_cmb_dorlenex, m_cmb_plugin, m_cmb_other_windows })
			{
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				combo.Dock = DockStyle.Fill;
			}
			m_txt_alias.Dock = DockStyle.Fill;

			fields.Dock = DockStyle.Fill;
			fields.AutoSize = true;
			fields.ColumnCount = 3;
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			AddRow(fields, 0, german ? "Adresse (hex):" : "Address (hex):", m_nud_address, m_chk_10bit);
			AddRow(fields, 1, "Alias:", m_txt_alias, null);
			AddRow(fields, 2, "DORLENEX:", m_cmb_dorlenex, null);
			AddRow(fields, 3, "Plug-In:", m_cmb_plugin, null);
			AddRow(fields, 4, german ? "Anderes Fenster:" : "Other window:", m_cmb_other_windows, m_btn_take_over);

			m_lbl_licence.AutoSize = true;
			m_lbl_licence.Text = german ? "Für DORLENEX-Dateien und Plug-Ins fehlt die DORLENEX-Lizenz." : "Assigning DORLENEX files and plug-ins needs the DORLENEX licence.";

			m_btn_apply.Text = german ? "Übernehmen" : "Apply";
			m_btn_apply.Click += new EventHandler(m_btn_apply_Click);
			m_btn_remove.Text = german ? "Entfernen" : "Remove";
			m_btn_remove.Enabled = false;
			m_btn_remove.Click += new EventHandler(m_btn_remove_Click);
			m_btn_rescan.Text = german ? "Neu suchen" : "Rescan";
			m_btn_rescan.Click += new EventHandler(m_btn_rescan_Click);
			m_btn_take_over.Text = german ? "Übernehmen" : "Take over";
			m_btn_take_over.AutoSize = true;
			m_btn_take_over.Click += new EventHandler(m_btn_take_over_Click);
			btn_close.Text = german ? "Schließen" : "Close";
			btn_close.DialogResult = DialogResult.OK;
			buttons.Dock = DockStyle.Fill;
			buttons.AutoSize = true;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Controls.AddRange(new Control[] { btn_close, m_btn_rescan, m_btn_remove, m_btn_apply });

			layout.Dock = DockStyle.Fill;
			layout.RowCount = 4;
			layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			layout.Controls.Add(m_lv_addresses, 0, 0);
			layout.Controls.Add(fields, 0, 1);
			layout.Controls.Add(m_lbl_licence, 0, 2);
			layout.Controls.Add(buttons, 0, 3);

			this.AcceptButton = btn_close;
			this.Controls.Add(layout);
			this.ClientSize = new System.Drawing.Size(600, 440);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "I2cAddressScanDialog";
			this.Text = german ? "DORLENEX und Plug-Ins" : "DORLENEX and Plug-Ins";
		}

		/// <summary>
		/// Label in column 0, input in the stretched column 1, optional extra control in column 2.
		/// </summary>
		private static void AddRow(TableLayoutPanel panel, int row, string text, Control input, Control extra)
		{
			panel.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
			panel.Controls.Add(input, 1, row);
			if (extra != null)
				panel.Controls.Add(extra, 2, row);
		}
	}
}

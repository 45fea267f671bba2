/*
 * A Windows Forms dialog for editing one DorlenexDevice across seven tab editors that all share
 * the same live instance. The DorlenexDevice setter hands that object to every editor and keeps a
 * clone as the saved baseline. OnClosing and the load handler compare the live device with the
 * baseline through Equals to warn about unsaved edits. Loading replaces the device through the
 * setter. Saving writes the live device and only then refreshes the baseline. m_path remembers the
 * last chosen file for the file dialogs and the window title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class DorlenexComposerDialog : Form
	{
		private IContainer components;

		/// <summary>
		/// Live device that the tab editors change in place; it is the object written on save.
		/// </summary>
		private DorlenexDevice m_dorlenex_device;
		/// <summary>
		/// Baseline snapshot of the last loaded, saved or default state; it is never edited
		/// directly.
		/// </summary>
		private DorlenexDevice m_stored_dorlenex_device;

		/// <summary>
		/// Last path accepted in the open or save dialog, or null before the first one.
		/// </summary>
		private string m_path;
		/// <summary>
		/// Window title from the resources, without any path appended.
		/// </summary>
		private readonly string m_title;

		private TabControl m_tab_control;
		private TabPage m_tp_general;
		private TabPage m_tp_registers;
		private TabPage m_tp_types_int;
		private DorlenexComposerTypeInt m_dorlenex_comp_type_int;
		private DorlenexComposerRegister m_dorlenex_comp_register;
		private Button m_btn_close;
		private Button m_btn_load;
		private Button m_btn_save;
		private OpenFileDialog m_open_file_dialog;
		private SaveFileDialog m_save_file_dialog;
		private TableLayoutPanel m_tlp_main;
		private DorlenexComposerGeneral m_dorlenex_comp_general;
		private TabPage m_tp_values;
		private DorlenexComposerValue m_dorlenex_comp_value;
		private TabPage m_tp_types_ascii;
		private DorlenexComposerTypeAscii m_dorlenex_comp_type_ascii;
		private TabPage m_tp_types_string;
		private DorlenexComposerTypeString m_dorlenex_comp_type_string;
		private TabPage m_tp_types_array;
		private DorlenexComposerTypeArray m_dorlenex_comp_type_array;
		private ContextMenuStrip m_context_menu;
		private ToolStripMenuItem m_context_menu_item_hex;
		private ToolStripSeparator m_tool_strip_sep;
		private ToolStripMenuItem m_context_menu_item_reset;
		private ToolStripMenuItem m_context_menu_item_clear;

		public DorlenexComposerDialog()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because the DorlenexDevice setter passes the device to
			// the tab controls.
			SetDefaultDorlenexDevice();

			// Both dialogs start in the "dorlenex" subfolder until a file has been chosen; after
			// that the load and save handlers point them at the folder of m_path.
			m_open_file_dialog.InitialDirectory = System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex");
			m_save_file_dialog.InitialDirectory = System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex");

			// Captured after resources are applied, so later titles read "base title: path".
			m_title = this.Text;
		}

		/// <summary>
		/// When the device is unchanged, or the user answers Yes, execution falls through to
		/// base.OnClosing so the normal closing logic still runs.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (m_dorlenex_device.Equals(m_stored_dorlenex_device) == false)
			{
				string message = Language.IsGerman ? "Der Dialog enthält ungesicherte Daten. Trotzdem schließen?" : "The dialog contains unsaved data. Close it anyway?";
				string caption = "DORLENEX Composer: " + (Language.IsGerman ? "Ungesicherte Daten" : "Unsaved Data");
				var result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					// Esc and the Close button, which is the CancelButton, also pass through here,
					// so declining keeps the dialog open.
					e.Cancel = true;
					return;
				}
			}

			base.OnClosing(e);
		}

		/// <summary>
		/// The getter returns the live instance, so a caller reads the edits made in the tabs; the
		/// setter calls Clone on its value and therefore needs a non-null device.
		/// </summary>
		public DorlenexDevice DorlenexDevice
		{
			get { return m_dorlenex_device; }
			set
			{
				m_dorlenex_device = value;
				// The stored copy is a clone because every tab edits the live instance directly;
				// the unsaved-data checks compare the two with Equals.
				m_stored_dorlenex_device = (DorlenexDevice)value.Clone();

				m_dorlenex_comp_general.DorlenexDevice = m_dorlenex_device;
				m_dorlenex_comp_register.DorlenexDevice = m_dorlenex_device;
				m_dorlenex_comp_type_int.DorlenexDevice = m_dorlenex_device;
				m_dorlenex_comp_type_ascii.DorlenexDevice = m_dorlenex_device;
				m_dorlenex_comp_type_string.DorlenexDevice = m_dorlenex_device;
				m_dorlenex_comp_type_array.DorlenexDevice = m_dorlenex_device;
				m_dorlenex_comp_value.DorlenexDevice = m_dorlenex_device;
			}
		}

		/// <summary>
		/// Builds a fresh device with placeholder names in the current language and sets it through
		/// the property, which rebinds every tab. Because it also resets the baseline, the defaults
		/// count as saved.
		/// </summary>
		private void SetDefaultDorlenexDevice()
		{
			DorlenexDevice dorlenex_device = new DorlenexDevice();

			if (Language.IsGerman)
			{
				dorlenex_device.Manufacturer = "Unbekannt";
				dorlenex_device.Name = "Unbekannt";
			}
			else
			{
				dorlenex_device.Manufacturer = "Unknown";
				dorlenex_device.Name = "Unknown";
			}

			// Starts with the full 7-bit address range, 0x00 to 0x7f (0 to 127).
			dorlenex_device.I2cAddresses.Add(new I2cAddressRange(new I2cAddress(0x00, false), new I2cAddress(0x7f, false)));

			DorlenexDevice = dorlenex_device;
			m_stored_dorlenex_device = (DorlenexDevice)dorlenex_device.Clone();
		}

		/// <summary>
		/// Asks before discarding unsaved edits, then picks a file and replaces the device with its
		/// contents.
		/// </summary>
		private void m_btn_load_Click(object sender, EventArgs e)
		{
			if (m_dorlenex_device.Equals(m_stored_dorlenex_device) == false)
			{
				if (Language.IsGerman)
				{
					var result = MessageBox.Show("Der Dialog enthält ungesicherte Daten. Neue DORLENEX Datei trotzdem laden?", "DORLENEX Composer: Ungesicherte Daten", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.No)
						return;
				}
				else
				{
					var result = MessageBox.Show("The dialog contains unsaved data. Load new DORLENEX file anyway?", "DORLENEX Composer: Unsaved Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.No)
						return;
				}
			}

			if (string.IsNullOrEmpty(m_path) == false)
			{
				// Reopens in the folder of the last loaded or saved file and preselects it.
				m_open_file_dialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_path);
				m_open_file_dialog.FileName = System.IO.Path.GetFileName(m_path);
			}

			if (m_open_file_dialog.ShowDialog() != DialogResult.OK)
				return;

			// m_path takes the chosen file before reading, so it keeps that path even when the
			// read then fails.
			m_path = m_open_file_dialog.FileName;

			DorlenexReader dorlenex_reader = new DorlenexReader();
			try
			{
				// If reading throws, the current device and title stay as they are.
				this.DorlenexDevice = dorlenex_reader.Read(m_path, null);
			}
			catch (Exception ex)
			{
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
				return;
			}

			// The title changes only after a successful read, because the catch block returns
			// first.
			this.Text = string.Format("{0}: {1}", m_title, m_path);
		}

		/// <summary>
		/// Always shows the save dialog, preset to the last path, so the user confirms the target
		/// file every time.
		/// </summary>
		private void m_btn_save_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(m_path) == false)
			{
				m_save_file_dialog.InitialDirectory = System.IO.Path.GetDirectoryName(m_path);
				m_save_file_dialog.FileName = System.IO.Path.GetFileName(m_path);
			}

			if (m_save_file_dialog.ShowDialog() != DialogResult.OK)
				return;

			m_path = m_save_file_dialog.FileName;

			DorlenexWriter dorlenex_writer = new DorlenexWriter();
			try
			{
				dorlenex_writer.Write(m_path, null, m_dorlenex_device);
			}
			catch (Exception ex)
			{
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
				return;
			}

			this.Text = string.Format("{0}: {1}", m_title, m_path);
			// The stored copy is refreshed only after the write succeeds, so a failed save still
			// counts as unsaved.
			m_stored_dorlenex_device = (DorlenexDevice)m_dorlenex_device.Clone();
		}

		private void m_context_menu_item_hex_Click(object sender, EventArgs e)
		{
			// The handler is attached only to the hex menu item, so the sender is always that
			// item.
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// The designer does not set CheckOnClick, so the check mark is flipped here.
			item.Checked = !(item.Checked);

			// The general tab has no hexadecimal mode, so it is left out.
			m_dorlenex_comp_register.HexadecimalMode = item.Checked;
			m_dorlenex_comp_type_int.HexadecimalMode = item.Checked;
			m_dorlenex_comp_type_ascii.HexadecimalMode = item.Checked;
			m_dorlenex_comp_type_string.HexadecimalMode = item.Checked;
			m_dorlenex_comp_type_array.HexadecimalMode = item.Checked;
			m_dorlenex_comp_value.HexadecimalMode = item.Checked;
		}

		/// <summary>
		/// Restores the last loaded, saved or default state without asking, and drops the current
		/// edits.
		/// </summary>
		private void m_context_menu_item_reset_Click(object sender, EventArgs e)
		{
			// Hands the stored copy to the setter, which clones it again, so later edits cannot
			// alter the reset point.
			this.DorlenexDevice = m_stored_dorlenex_device;
		}

		/// <summary>
		/// Replaces the device with the defaults and marks them as saved, without the unsaved-data
		/// prompt.
		/// </summary>
		private void m_context_menu_item_clear_Click(object sender, EventArgs e)
		{
			SetDefaultDorlenexDevice();
		}

		/// <summary>
		/// components holds the context menu, because the menu is created with that container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, sizes and positions come from the resources. The tab control spans three columns
		/// in row 0, and Load, Save and Close fill row 1. The context menu is attached only to the
		/// tab control. Close returns DialogResult.Cancel and is also the CancelButton, so Esc
		/// closes the dialog and still passes through OnClosing.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorlenexComposerDialog));
			this.m_tab_control = new System.Windows.Forms.TabControl();
			this.m_context_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_context_menu_item_hex = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tool_strip_sep = new System.Windows.Forms.ToolStripSeparator();
			this.m_context_menu_item_reset = new System.Windows.Forms.ToolStripMenuItem();
			this.m_context_menu_item_clear = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tp_general = new System.Windows.Forms.TabPage();
			this.m_dorlenex_comp_general = new DorlenexComposerGeneral();
			this.m_tp_registers = new System.Windows.Forms.TabPage();
			this.m_dorlenex_comp_register = new DorlenexComposerRegister();
			this.m_tp_types_int = new System.Windows.Forms.TabPage();
			this.m_dorlenex_comp_type_int = new DorlenexComposerTypeInt();
			this.m_tp_types_ascii = new System.Windows.Forms.TabPage();
			this.m_dorlenex_comp_type_ascii = new DorlenexComposerTypeAscii();
			this.m_tp_types_string = new System.Windows.Forms.TabPage();
			this.m_dorlenex_comp_type_string = new DorlenexComposerTypeString();
			this.m_tp_types_array = new System.Windows.Forms.TabPage();
			this.m_dorlenex_comp_type_array = new DorlenexComposerTypeArray();
			this.m_tp_values = new System.Windows.Forms.TabPage();
			this.m_dorlenex_comp_value = new DorlenexComposerValue();
			this.m_btn_close = new System.Windows.Forms.Button();
			this.m_btn_load = new System.Windows.Forms.Button();
			this.m_btn_save = new System.Windows.Forms.Button();
			this.m_open_file_dialog = new System.Windows.Forms.OpenFileDialog();
			this.m_save_file_dialog = new System.Windows.Forms.SaveFileDialog();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_tab_control.SuspendLayout();
			this.m_context_menu.SuspendLayout();
			this.m_tp_general.SuspendLayout();
			this.m_tp_registers.SuspendLayout();
			this.m_tp_types_int.SuspendLayout();
			this.m_tp_types_ascii.SuspendLayout();
			this.m_tp_types_string.SuspendLayout();
			this.m_tp_types_array.SuspendLayout();
			this.m_tp_values.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tab_control
			// 
			resources.ApplyResources(this.m_tab_control, "m_tab_control");
			this.m_tlp_main.SetColumnSpan(this.m_tab_control, 3);
			this.m_tab_control.ContextMenuStrip = this.m_context_menu;
			this.m_tab_control.Controls.Add(this.m_tp_general);
			this.m_tab_control.Controls.Add(this.m_tp_registers);
			this.m_tab_control.Controls.Add(this.m_tp_types_int);
			this.m_tab_control.Controls.Add(this.m_tp_types_ascii);
			this.m_tab_control.Controls.Add(this.m_tp_types_string);
			this.m_tab_control.Controls.Add(this.m_tp_types_array);
			this.m_tab_control.Controls.Add(this.m_tp_values);
			this.m_tab_control.Name = "m_tab_control";
			this.m_tab_control.SelectedIndex = 0;
			// 
			// m_context_menu
			// 
			resources.ApplyResources(this.m_context_menu, "m_context_menu");
			this.m_context_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_context_menu_item_hex,
			this.m_tool_strip_sep,
			this.m_context_menu_item_reset,
			this.m_context_menu_item_clear});
			this.m_context_menu.Name = "contextMenuStrip1";
			// 
			// m_context_menu_item_hex
			// 
			resources.ApplyResources(this.m_context_menu_item_hex, "m_context_menu_item_hex");
			this.m_context_menu_item_hex.Name = "m_context_menu_item_hex";
			this.m_context_menu_item_hex.Click += new System.EventHandler(this.m_context_menu_item_hex_Click);
			// 
			// m_tool_strip_sep
			// 
			resources.ApplyResources(this.m_tool_strip_sep, "m_tool_strip_sep");
			this.m_tool_strip_sep.Name = "m_tool_strip_sep";
			// 
			// m_context_menu_item_reset
			// 
			resources.ApplyResources(this.m_context_menu_item_reset, "m_context_menu_item_reset");
			this.m_context_menu_item_reset.Name = "m_context_menu_item_reset";
			this.m_context_menu_item_reset.Click += new System.EventHandler(this.m_context_menu_item_reset_Click);
			// 
			// m_context_menu_item_clear
			// 
			resources.ApplyResources(this.m_context_menu_item_clear, "m_context_menu_item_clear");
			this.m_context_menu_item_clear.Name = "m_context_menu_item_clear";
			this.m_context_menu_item_clear.Click += new System.EventHandler(this.m_context_menu_item_clear_Click);
			// 
			// m_tp_general
			// 
			resources.ApplyResources(this.m_tp_general, "m_tp_general");
			this.m_tp_general.Controls.Add(this.m_dorlenex_comp_general);
			this.m_tp_general.Name = "m_tp_general";
			this.m_tp_general.UseVisualStyleBackColor = true;
			// 
			// m_dorlenex_comp_general
			// 
			resources.ApplyResources(this.m_dorlenex_comp_general, "m_dorlenex_comp_general");
			this.m_dorlenex_comp_general.Name = "m_dorlenex_comp_general";
			// 
			// m_tp_registers
			// 
			resources.ApplyResources(this.m_tp_registers, "m_tp_registers");
			this.m_tp_registers.Controls.Add(this.m_dorlenex_comp_register);
			this.m_tp_registers.Name = "m_tp_registers";
			this.m_tp_registers.UseVisualStyleBackColor = true;
			// 
			// m_dorlenex_comp_register
			// 
			resources.ApplyResources(this.m_dorlenex_comp_register, "m_dorlenex_comp_register");
			this.m_dorlenex_comp_register.HexadecimalMode = false;
			this.m_dorlenex_comp_register.Name = "m_dorlenex_comp_register";
			// 
			// m_tp_types_int
			// 
			resources.ApplyResources(this.m_tp_types_int, "m_tp_types_int");
			this.m_tp_types_int.Controls.Add(this.m_dorlenex_comp_type_int);
			this.m_tp_types_int.Name = "m_tp_types_int";
			this.m_tp_types_int.UseVisualStyleBackColor = true;
			// 
			// m_dorlenex_comp_type_int
			// 
			resources.ApplyResources(this.m_dorlenex_comp_type_int, "m_dorlenex_comp_type_int");
			this.m_dorlenex_comp_type_int.HexadecimalMode = false;
			this.m_dorlenex_comp_type_int.Name = "m_dorlenex_comp_type_int";
			// 
			// m_tp_types_ascii
			// 
			resources.ApplyResources(this.m_tp_types_ascii, "m_tp_types_ascii");
			this.m_tp_types_ascii.Controls.Add(this.m_dorlenex_comp_type_ascii);
			this.m_tp_types_ascii.Name = "m_tp_types_ascii";
			this.m_tp_types_ascii.UseVisualStyleBackColor = true;
			// 
			// m_dorlenex_comp_type_ascii
			// 
			resources.ApplyResources(this.m_dorlenex_comp_type_ascii, "m_dorlenex_comp_type_ascii");
			this.m_dorlenex_comp_type_ascii.HexadecimalMode = false;
			this.m_dorlenex_comp_type_ascii.Name = "m_dorlenex_comp_type_ascii";
			// 
			// m_tp_types_string
			// 
			resources.ApplyResources(this.m_tp_types_string, "m_tp_types_string");
			this.m_tp_types_string.Controls.Add(this.m_dorlenex_comp_type_string);
			this.m_tp_types_string.Name = "m_tp_types_string";
			this.m_tp_types_string.UseVisualStyleBackColor = true;
			// 
			// m_dorlenex_comp_type_string
			// 
			resources.ApplyResources(this.m_dorlenex_comp_type_string, "m_dorlenex_comp_type_string");
			this.m_dorlenex_comp_type_string.HexadecimalMode = false;
			this.m_dorlenex_comp_type_string.Name = "m_dorlenex_comp_type_string";
			// 
			// m_tp_types_array
			// 
			resources.ApplyResources(this.m_tp_types_array, "m_tp_types_array");
			this.m_tp_types_array.Controls.Add(this.m_dorlenex_comp_type_array);
			this.m_tp_types_array.Name = "m_tp_types_array";
			this.m_tp_types_array.UseVisualStyleBackColor = true;
			// 
			// m_dorlenex_comp_type_array
			// 
			resources.ApplyResources(this.m_dorlenex_comp_type_array, "m_dorlenex_comp_type_array");
			this.m_dorlenex_comp_type_array.HexadecimalMode = false;
			this.m_dorlenex_comp_type_array.Name = "m_dorlenex_comp_type_array";
			// 
			// m_tp_values
			// 
			resources.ApplyResources(this.m_tp_values, "m_tp_values");
			this.m_tp_values.Controls.Add(this.m_dorlenex_comp_value);
			this.m_tp_values.Name = "m_tp_values";
			this.m_tp_values.UseVisualStyleBackColor = true;
			// 
			// m_dorlenex_comp_value
			// 
			resources.ApplyResources(this.m_dorlenex_comp_value, "m_dorlenex_comp_value");
			this.m_dorlenex_comp_value.HexadecimalMode = false;
			this.m_dorlenex_comp_value.Name = "m_dorlenex_comp_value";
			// 
			// m_btn_close
			// 
			resources.ApplyResources(this.m_btn_close, "m_btn_close");
			this.m_btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_close.Name = "m_btn_close";
			this.m_btn_close.UseVisualStyleBackColor = true;
			// 
			// m_btn_load
			// 
			resources.ApplyResources(this.m_btn_load, "m_btn_load");
			this.m_btn_load.Name = "m_btn_load";
			this.m_btn_load.UseVisualStyleBackColor = true;
			this.m_btn_load.Click += new System.EventHandler(this.m_btn_load_Click);
			// 
			// m_btn_save
			// 
			resources.ApplyResources(this.m_btn_save, "m_btn_save");
			this.m_btn_save.Name = "m_btn_save";
			this.m_btn_save.UseVisualStyleBackColor = true;
			this.m_btn_save.Click += new System.EventHandler(this.m_btn_save_Click);
			// 
			// m_open_file_dialog
			// 
			resources.ApplyResources(this.m_open_file_dialog, "m_open_file_dialog");
			// 
			// m_save_file_dialog
			// 
			resources.ApplyResources(this.m_save_file_dialog, "m_save_file_dialog");
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_tab_control, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_btn_close, 2, 1);
			this.m_tlp_main.Controls.Add(this.m_btn_save, 1, 1);
			this.m_tlp_main.Controls.Add(this.m_btn_load, 0, 1);
			this.m_tlp_main.Name = "m_tlp_main";
			// 
			// DorlenexComposerDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_close;
			this.Controls.Add(this.m_tlp_main);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DorlenexComposerDialog";
			this.ShowInTaskbar = false;
			this.m_tab_control.ResumeLayout(false);
			this.m_context_menu.ResumeLayout(false);
			this.m_tp_general.ResumeLayout(false);
			this.m_tp_registers.ResumeLayout(false);
			this.m_tp_types_int.ResumeLayout(false);
			this.m_tp_types_ascii.ResumeLayout(false);
			this.m_tp_types_string.ResumeLayout(false);
			this.m_tp_types_array.ResumeLayout(false);
			this.m_tp_values.ResumeLayout(false);
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

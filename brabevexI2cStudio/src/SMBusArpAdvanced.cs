/*
 * Sends SMBus ARP commands through a master object when the user clicks buttons, and keeps the
 * caller's device list in step with the results. The command handlers call the master inside a try
 * block and write a localized sent or failed message to the status label. Once a call has been
 * attempted, they call UpdateControls, which rebuilds the UDID text, the address control and the
 * enabled state of Assign and Info from m_udid. The Get UDID handlers replace m_udid and the
 * resets clear it. A successful assign adds the held UDID to the list through UpdateList, and the
 * resets prune dynamic entries from it. Closing the form drops the references to the shared
 * objects.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio
{
	/// <summary>
	/// Dialog for address resolution on one SMBus ARP master. It edits the caller's device list in
	/// place, so the caller sees every change after the dialog closes.
	/// </summary>
	public class SMBusArpAdvanced : Form
	{
		#region Member Variables

		/// <summary>
		/// Status texts, filled in by the constructor in German or English. Each command has a sent
		/// text and a failed text, and the handlers join the failed text to the exception message
		/// with a single space.
		/// </summary>
		String SMBUS_ARP_PREPARE_COMMAND = string.Empty;
		String SMBUS_ARP_PREPARE_COMMAND_FAILED = string.Empty;
		String SMBUS_ARP_RESET_GEN_COMMAND = string.Empty;
		String SMBUS_ARP_RESET_GEN_COMMAND_FAILED = string.Empty;
		String SMBUS_ARP_UDID_GEN_COMMAND = string.Empty;
		String SMBUS_ARP_UDID_GEN_COMMAND_FAILED = string.Empty;
		

		String SMBUS_ARP_RESET_DIR_COMMAND = string.Empty;
		String SMBUS_ARP_RESET_DIR_COMMAND_FAILED = string.Empty;
		String SMBUS_ARP_UDID_DIR_COMMAND = string.Empty;
		String SMBUS_ARP_UDID_DIR_COMMAND_FAILED = string.Empty;

		String SMBUS_ARP_ASSIGN_COMMAND = string.Empty;
		String SMBUS_ARP_ASSIGN_COMMAND_FAILED = string.Empty;
		String SMBUS_ARP_ASSIGN_WITHOUT_UDID = string.Empty;

		/// <summary>
		/// The caller's list itself, so any Add, RemoveAt or Clear in UpdateList is visible to the
		/// caller at once.
		/// </summary>
		List<SmbArpMaster.Udid> m_device_list;
		/// <summary>
		/// The address put back into the address control whenever no UDID is held. It is set once
		/// in the constructor and never changed afterwards.
		/// </summary>
		I2cAddress m_i2c_defaddr;
		DorlenexMap m_dorlenex_map = null;
		SmbArpMaster m_smb_master = null;
		/// <summary>
		/// The UDID currently shown. Null means no device is selected, and UpdateControls then
		/// shows empty text and the default address and disables Assign and Info.
		/// </summary>
		SmbArpMaster.Udid m_udid = null;

		#endregion Member Variables
		#region Initialization

		/// <summary>
		/// index picks the UDID to preload from device_list. A negative index starts with no device
		/// selected; only the upper bound is checked.
		/// </summary>
		public SMBusArpAdvanced(SmbArpMaster smb_master, DorlenexMap dorlenex_map, List<SmbArpMaster.Udid> device_list, int index)
		{
			// Checked before InitializeComponent, so an invalid argument throws before any control
			// is built.
			if (smb_master == null)
			{
				if (Language.IsGerman) { throw new ArgumentNullException("smb_master", "SMBus ARP Master Objekt ist NULL."); }
				else                   { throw new ArgumentNullException("smb_master", "SMBus ARP master object is NULL."); }
			}
			// With a list of 5 entries, an index of 5 throws, while 4 selects the last entry.
			if (index >= device_list.Count)
			{
				if (Language.IsGerman) { throw new ArgumentOutOfRangeException("Index", "Index außerhalb des Bereichs."); }
				else                   { throw new ArgumentOutOfRangeException("index", "Index out of bounds."); }
			}

			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// The language flag is read only here, so the messages keep the language that was
			// active when the dialog was created.
			if (Language.IsGerman)
			{
				SMBUS_ARP_PREPARE_COMMAND = "'Vorbereiten Für ARP' Kommando wurde gesendet.";
				SMBUS_ARP_PREPARE_COMMAND_FAILED = "'Vorbereiten Für ARP' Kommando fehlgeschlagen.";
				SMBUS_ARP_RESET_GEN_COMMAND = "'Gerät Zurücksetzen (Allgemein)' Kommando wurde gesendet.";
				SMBUS_ARP_RESET_GEN_COMMAND_FAILED = "'Gerät Zurücksetzen (Allgemein)' Kommando fehlgeschlagen.";
				SMBUS_ARP_UDID_GEN_COMMAND = "'Hole UDID (Allgemein)' Kommando wurde gesendet.";
				SMBUS_ARP_UDID_GEN_COMMAND_FAILED = "'Hole UDID (Allgemein)' Kommando fehlgeschlagen.";
				
				SMBUS_ARP_RESET_DIR_COMMAND = "'Gerät Zurücksetzen (Gerichtet)' Kommando wurde gesendet.";
				SMBUS_ARP_RESET_DIR_COMMAND_FAILED = "'Gerät Zurücksetzen (Gerichtet)' Kommando fehlgeschlagen.";
				SMBUS_ARP_UDID_DIR_COMMAND = "'Hole UDID (Gerichtet)' Kommando wurde gesendet.";
				SMBUS_ARP_UDID_DIR_COMMAND_FAILED = "'Hole UDID (Gerichtet)' Kommando fehlgeschlagen.";

				SMBUS_ARP_ASSIGN_COMMAND = "'Adresse Festlegen' Kommando wurde gesendet.";
				SMBUS_ARP_ASSIGN_COMMAND_FAILED = "'Adresse Festlegen' Kommando fehlgeschlagen.";
				SMBUS_ARP_ASSIGN_WITHOUT_UDID = "'Adresse Festlegen' Kommando ohne UDID nicht verfügbar.";
			}
			else
			{
				SMBUS_ARP_PREPARE_COMMAND = "'Prepare To ARP' command has been sent.";
				SMBUS_ARP_PREPARE_COMMAND_FAILED = "'Prepare To ARP' command failed.";
				SMBUS_ARP_RESET_GEN_COMMAND = "'Reset device (general)' command has been sent.";
				SMBUS_ARP_RESET_GEN_COMMAND_FAILED = "'Reset device (general)' command failed.";
				SMBUS_ARP_UDID_GEN_COMMAND = "'Get UDID (general)' command has been sent.";
				SMBUS_ARP_UDID_GEN_COMMAND_FAILED = "'Get UDID (general)' command failed.";

				SMBUS_ARP_RESET_DIR_COMMAND = "'Reset device (directed)' command has been sent.";
				SMBUS_ARP_RESET_DIR_COMMAND_FAILED = "'Reset device (directed)' command failed.";
				SMBUS_ARP_UDID_DIR_COMMAND = "'Get UDID (directed)' command has been sent.";
				SMBUS_ARP_UDID_DIR_COMMAND_FAILED = "'Get UDID (directed)' command failed.";

				SMBUS_ARP_ASSIGN_COMMAND = "'Assign Address' command has been sent.";
				SMBUS_ARP_ASSIGN_COMMAND_FAILED = "'Assign Address' command failed.";
				SMBUS_ARP_ASSIGN_WITHOUT_UDID = "'Assign Address' command not available without UDID.";
			}

			if (index >= 0) 
			{
				m_udid = device_list[index];
			}
			else
			{
				m_udid = null;
			}

			m_device_list = device_list;
			m_dorlenex_map = dorlenex_map;
			m_smb_master = smb_master;

			if (m_dorlenex_map != null)
			{
				m_ctl_address.DORLENEXMap = m_dorlenex_map;
				// The default is whatever the address control shows once the map is set.
				// UpdateControls restores it whenever no UDID is held.
				m_i2c_defaddr = m_ctl_address.Address;
			}
			else
			{
				// Without an DORLENEX map the default falls back to address 127.
				m_i2c_defaddr = new I2cAddress(127, false);
			}

			// Must run after m_udid and m_i2c_defaddr are set, because it reads both.
			UpdateControls();
		}

		#endregion Initialization
		#region Button Access

		// notewhorthy: on close, we have to prevent further use of the objects kept in this class
		//              to prevent the issue of crashes when used from C++ code
		private void SMBusArpAdvancedDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// After closing, the form no longer reaches the master or the caller's list. The list
			// keeps every change made while the dialog was open.
			m_udid = null;
			m_dorlenex_map = null;
			m_device_list = null;
			m_smb_master = null;
		}

		private void m_btn_prepare_arp_Click(object sender, EventArgs e)
		{
			try
			{
				// A failure only changes the status text. m_udid and the list stay as they were.
				m_smb_master.PrepareToArp();
				m_lbl_status.Text = SMBUS_ARP_PREPARE_COMMAND;
			}
			catch (Exception ex)
			{
				m_lbl_status.Text = SMBUS_ARP_PREPARE_COMMAND_FAILED + " " + ex.Message;
			}

			// Runs after success and failure alike, so the controls always match m_udid.
			UpdateControls();
		}

		private void m_btn_reset_general_Click(object sender, EventArgs e)
		{
			try
			{
				// No address argument is passed, so the general form of the reset is sent.
				m_smb_master.ResetDevice();
				// The held UDID is dropped after a reset, so UpdateControls disables Assign and
				// Info.
				m_udid = null;
				m_lbl_status.Text = SMBUS_ARP_RESET_GEN_COMMAND;
				// Null with do_add false selects the general-reset branch of UpdateList, which
				// keeps only fixed-address entries.
				UpdateList (null, false);
			}
			catch (Exception ex)
			{
				m_lbl_status.Text = SMBUS_ARP_RESET_GEN_COMMAND_FAILED + " " + ex.Message;
			}

			UpdateControls();
		}

		private void m_btn_getudid_general_Click(object sender, EventArgs e)
		{
			try
			{
				// A fresh object is filled by GetUdid, so a failing call never alters the UDID
				// already held.
				SmbArpMaster.Udid udid = new SmbArpMaster.Udid();
				m_smb_master.GetUdid(udid);
				// Only reached when GetUdid returns. On an exception the previously held UDID
				// stays selected.
				m_udid = udid;
				m_lbl_status.Text = SMBUS_ARP_UDID_GEN_COMMAND;
			}
			catch (Exception ex)
			{
				m_lbl_status.Text = SMBUS_ARP_UDID_GEN_COMMAND_FAILED + " " + ex.Message;
			}

			UpdateControls();
		}

		private void m_btn_reset_directed_Click(object sender, EventArgs e)
		{
			try
			{
				// Read once, so the reset and the list search below use the same address.
				I2cAddress address = m_ctl_address.Address;
				m_smb_master.ResetDevice(address);
				m_udid = null;
				m_lbl_status.Text = SMBUS_ARP_RESET_DIR_COMMAND;

				// Only the first entry at the reset address is passed on, and UpdateList removes
				// it only if its address type is dynamic.
				foreach (SmbArpMaster.Udid udid in m_device_list)
				{
					if (udid.GetAddress() == address)
					{
						UpdateList(udid, false);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				m_lbl_status.Text = SMBUS_ARP_RESET_DIR_COMMAND_FAILED + " " + ex.Message;
			}

			UpdateControls();
		}

		private void m_btn_getudid_directed_Click(object sender, EventArgs e)
		{
			try
			{
				SmbArpMaster.Udid udid = new SmbArpMaster.Udid();
				// The address comes from the control as it is now, which may differ from the held
				// UDID's address if the user has edited it.
				m_smb_master.GetUdid(m_ctl_address.Address, udid);
				m_udid = udid;
				m_lbl_status.Text = SMBUS_ARP_UDID_DIR_COMMAND;
			}
			catch (Exception ex)
			{
				m_lbl_status.Text = SMBUS_ARP_UDID_DIR_COMMAND_FAILED + " " + ex.Message;
			}

			UpdateControls();
		}

		private void m_btn_assign_address_Click(object sender, EventArgs e)
		{
			// Without a UDID there is nothing to assign to, so a status message is shown instead
			// of calling the master.
			if (m_udid == null)
			{
				m_lbl_status.Text = SMBUS_ARP_ASSIGN_WITHOUT_UDID;
				return;
			}

			try
			{
				// The address typed in the control is sent for the held UDID. Afterwards
				// UpdateControls rewrites the control from the UDID only when IsAddressAvailable
				// is true.
				I2cAddress address = m_ctl_address.Address;
				m_smb_master.AssignAddress(m_udid, address);
				m_lbl_status.Text = SMBUS_ARP_ASSIGN_COMMAND;
				// Reached only when AssignAddress did not throw, so the list gains the device only
				// on success.
				UpdateList (m_udid, true);
			}
			catch (Exception ex)
			{
				m_lbl_status.Text = SMBUS_ARP_ASSIGN_COMMAND_FAILED + " " + ex.Message;
			}

			UpdateControls();
		}

		private void m_btn_info_Click(object sender, EventArgs e)
		{
			if (m_udid == null)
			{
				return;
			}

			// The details dialog is disposed as soon as it closes. It receives the current UDID
			// and map.
			using (SMBusArpDetails dlg = new SMBusArpDetails(m_udid, m_dorlenex_map))
			{
				// Modal, so this dialog cannot be used until the details window closes.
				dlg.ShowDialog();
			}
		}

		#endregion Button Access
		#region Control Initialization

		/// <summary>
		/// Handles three cases. do_add true adds a UDID; do_add false with null prunes the list
		/// after a general reset; do_add false with a UDID removes it after a directed reset.
		/// </summary>
		private void UpdateList(SmbArpMaster.Udid udid, bool do_add)
		{
			if (do_add)
			{
				if (udid == null)
				{
					return;
				}

				// Added only when the UDID carries an address and no entry with the same raw bytes
				// exists, so repeated assigns do not duplicate entries.
				if (udid.IsAddressAvailable() && (GetDeviceListIndex(udid) < 0))
				{
					m_device_list.Add(udid);
				}

				return;
			}

			if (udid == null)
			{
				// General reset: only entries with a fixed address type are kept. Dynamic entries
				// are dropped from the list.
				List<SmbArpMaster.Udid> reply_list = new List<SmbArpMaster.Udid>();

				// The kept entries are collected first because m_device_list cannot be changed
				// while it is being enumerated.
				foreach (SmbArpMaster.Udid val in m_device_list)
				{
					if (val.AddressType == SmbArpMaster.Udid.AddrType.ADDR_TYPE_FIXED)
					{
						reply_list.Add(val);
					}
				}

				// Cleared and refilled in place rather than replaced, because m_device_list is the
				// caller's own list.
				m_device_list.Clear();

				// If no fixed-address entry exists, the caller's list ends up empty after Clear.
				if (reply_list.Count > 0)
				{
					m_device_list.AddRange(reply_list);
				}

				return;
			}

			// Directed reset: only a dynamic entry is removed. A fixed-address device stays
			// listed.
			if ((udid.AddressType == SmbArpMaster.Udid.AddrType.ADDR_TYPE_DYNAMIC_PERSISTENT) || (udid.AddressType == SmbArpMaster.Udid.AddrType.ADDR_TYPE_DYNAMIC_VOLATILE))
			{
				// Only the first entry whose bytes match is removed, even if later entries hold
				// the same bytes.
				int index = GetDeviceListIndex(udid);

				if (index >= 0)
				{
					m_device_list.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Matches on raw UDID bytes rather than on the reference, since each Get UDID creates a
		/// new object. Returns -1 when nothing matches.
		/// </summary>
		private int GetDeviceListIndex(SmbArpMaster.Udid udid)
		{
			// Scans in list order and returns the first index whose raw bytes all equal those of
			// udid.
			for(int i = 0; i < m_device_list.Count; i++)
			{
				SmbArpMaster.Udid val = m_device_list[i];

				if (val.RawUdid.Length != udid.RawUdid.Length)
				{
					break;
				}

				int j;

				// Stops at the first differing byte, which leaves j below the length so the check
				// below fails.
				for (j = 0; j < val.RawUdid.Length; j++)
				{
					if (val.RawUdid[j] != udid.RawUdid[j])
					{
						break;
					}
				}
				
				// j reaches the full length only when no byte differed.
				if (j == val.RawUdid.Length)
				{
					return i;
				}
			}

			return (-1);
		}

		/// <summary>
		/// Called at the end of the constructor and of the command handlers to derive every
		/// UDID-dependent control from m_udid alone.
		/// </summary>
		private void UpdateControls()
		{
			try
			{
				if (m_udid == null)
				{
					SuspendLayout();
					m_tb_udid_txt.Text = "";
					// Restores the default even if the user typed another address, so a reset
					// always shows the starting address again.
					m_ctl_address.Address = m_i2c_defaddr;
					m_btn_assign_address.Enabled = false;
					m_btn_info.Enabled = false;
					return;
				}

				// The raw UDID bytes are shown as a hex string in the read-only text box.
				m_tb_udid_txt.Text = SMBusArp.ByteArrayToHexString(m_udid.RawUdid);

				// The address control is overwritten only when the UDID has an address. Otherwise
				// the user's entry stays for the next assign.
				if (m_udid.IsAddressAvailable())
				{
					m_ctl_address.Address = m_udid.GetAddress();
				}

				// Both buttons are enabled for any held UDID, including one without an address.
				m_btn_assign_address.Enabled = true;
				m_btn_info.Enabled = true;
			}
			finally
			{
				ResumeLayout(false);
			}
		}

		#endregion Control Initialization
		#region Windows Form Generated Code

		// Visual Studio generates code beneath here that cannot be edited
		// easily in this editor.

		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip component, so the tooltip is disposed with the form when
			// disposing is true.
			if (disposing)
			{
				if (components != null) { components.Dispose(); }
			}

			base.Dispose(disposing);
		}

		//Visual Studio generates code beneath here
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button m_btn_prepare_arp;
		private System.Windows.Forms.GroupBox m_grp_status;
		private System.Windows.Forms.GroupBox m_grp_actions;
		private System.Windows.Forms.GroupBox m_grp_general;
		private System.Windows.Forms.Button m_btn_reset_general;
		private System.Windows.Forms.Button m_btn_reset_directed;
		private System.Windows.Forms.Button m_btn_getudid_directed;
		private System.Windows.Forms.Button m_btn_getudid_general;
		private System.Windows.Forms.Button m_btn_assign_address;
		private System.Windows.Forms.Button m_btn_info;
		private System.Windows.Forms.ToolTip m_tooltips;
		private System.Windows.Forms.Label m_lbl_status;
		private System.Windows.Forms.GroupBox m_grp_directed;
		private System.Windows.Forms.Label m_lbl_udid;
		private System.Windows.Forms.TableLayoutPanel m_tlp_general;
		private System.Windows.Forms.TableLayoutPanel m_tlp_directed_buttons;
		private System.Windows.Forms.TableLayoutPanel m_tlp_actions;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.TableLayoutPanel m_tlp_device;
		private System.Windows.Forms.Button m_btn_close;
		private System.Windows.Forms.TableLayoutPanel m_tlp_directed;
		private System.Windows.Forms.TableLayoutPanel m_tlp_address;
		private System.Windows.Forms.Label m_lbl_address;
		private AddressInputControl m_ctl_address;
		private System.Windows.Forms.TextBox m_tb_udid_txt;

		/// <summary>
		/// Builds the layout and wires each command button's Click handler and the FormClosing
		/// handler. Texts, sizes and tooltips are applied from the form's resource file, and the
		/// Close button is the cancel button, so Escape also closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMBusArpAdvanced));
			this.m_btn_reset_general = new System.Windows.Forms.Button();
			this.m_btn_reset_directed = new System.Windows.Forms.Button();
			this.m_btn_prepare_arp = new System.Windows.Forms.Button();
			this.m_grp_status = new System.Windows.Forms.GroupBox();
			this.m_lbl_status = new System.Windows.Forms.Label();
			this.m_btn_getudid_directed = new System.Windows.Forms.Button();
			this.m_grp_actions = new System.Windows.Forms.GroupBox();
			this.m_tlp_actions = new System.Windows.Forms.TableLayoutPanel();
			this.m_grp_general = new System.Windows.Forms.GroupBox();
			this.m_tlp_general = new System.Windows.Forms.TableLayoutPanel();
			this.m_btn_getudid_general = new System.Windows.Forms.Button();
			this.m_grp_directed = new System.Windows.Forms.GroupBox();
			this.m_tlp_directed = new System.Windows.Forms.TableLayoutPanel();
			this.m_tlp_directed_buttons = new System.Windows.Forms.TableLayoutPanel();
			this.m_btn_assign_address = new System.Windows.Forms.Button();
			this.m_tlp_address = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbl_address = new System.Windows.Forms.Label();
			this.m_ctl_address = new brabevex.I2cStudio.AddressInputControl();
			this.m_btn_info = new System.Windows.Forms.Button();
			this.m_tooltips = new System.Windows.Forms.ToolTip(this.components);
			this.m_lbl_udid = new System.Windows.Forms.Label();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_btn_close = new System.Windows.Forms.Button();
			this.m_tlp_device = new System.Windows.Forms.TableLayoutPanel();
			this.m_tb_udid_txt = new System.Windows.Forms.TextBox();
			this.m_grp_status.SuspendLayout();
			this.m_grp_actions.SuspendLayout();
			this.m_tlp_actions.SuspendLayout();
			this.m_grp_general.SuspendLayout();
			this.m_tlp_general.SuspendLayout();
			this.m_grp_directed.SuspendLayout();
			this.m_tlp_directed.SuspendLayout();
			this.m_tlp_directed_buttons.SuspendLayout();
			this.m_tlp_address.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.m_tlp_device.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btn_reset_general
			// 
			resources.ApplyResources(this.m_btn_reset_general, "m_btn_reset_general");
			this.m_btn_reset_general.Name = "m_btn_reset_general";
			this.m_tooltips.SetToolTip(this.m_btn_reset_general, resources.GetString("m_btn_reset_general.ToolTip"));
			this.m_btn_reset_general.Click += new System.EventHandler(this.m_btn_reset_general_Click);
			// 
			// m_btn_reset_directed
			// 
			resources.ApplyResources(this.m_btn_reset_directed, "m_btn_reset_directed");
			this.m_btn_reset_directed.Name = "m_btn_reset_directed";
			this.m_tooltips.SetToolTip(this.m_btn_reset_directed, resources.GetString("m_btn_reset_directed.ToolTip"));
			this.m_btn_reset_directed.Click += new System.EventHandler(this.m_btn_reset_directed_Click);
			// 
			// m_btn_prepare_arp
			// 
			resources.ApplyResources(this.m_btn_prepare_arp, "m_btn_prepare_arp");
			this.m_btn_prepare_arp.Name = "m_btn_prepare_arp";
			this.m_tooltips.SetToolTip(this.m_btn_prepare_arp, resources.GetString("m_btn_prepare_arp.ToolTip"));
			this.m_btn_prepare_arp.Click += new System.EventHandler(this.m_btn_prepare_arp_Click);
			// 
			// m_grp_status
			// 
			resources.ApplyResources(this.m_grp_status, "m_grp_status");
			this.m_grp_status.Controls.Add(this.m_lbl_status);
			this.m_grp_status.Name = "m_grp_status";
			this.m_grp_status.TabStop = false;
			this.m_tooltips.SetToolTip(this.m_grp_status, resources.GetString("m_grp_status.ToolTip"));
			// 
			// m_lbl_status
			// 
			resources.ApplyResources(this.m_lbl_status, "m_lbl_status");
			this.m_lbl_status.Name = "m_lbl_status";
			this.m_tooltips.SetToolTip(this.m_lbl_status, resources.GetString("m_lbl_status.ToolTip"));
			// 
			// m_btn_getudid_directed
			// 
			resources.ApplyResources(this.m_btn_getudid_directed, "m_btn_getudid_directed");
			this.m_btn_getudid_directed.Name = "m_btn_getudid_directed";
			this.m_tooltips.SetToolTip(this.m_btn_getudid_directed, resources.GetString("m_btn_getudid_directed.ToolTip"));
			this.m_btn_getudid_directed.Click += new System.EventHandler(this.m_btn_getudid_directed_Click);
			// 
			// m_grp_actions
			// 
			resources.ApplyResources(this.m_grp_actions, "m_grp_actions");
			this.m_grp_actions.Controls.Add(this.m_tlp_actions);
			this.m_grp_actions.Name = "m_grp_actions";
			this.m_grp_actions.TabStop = false;
			this.m_tooltips.SetToolTip(this.m_grp_actions, resources.GetString("m_grp_actions.ToolTip"));
			// 
			// m_tlp_actions
			// 
			resources.ApplyResources(this.m_tlp_actions, "m_tlp_actions");
			this.m_tlp_actions.Controls.Add(this.m_grp_general, 0, 0);
			this.m_tlp_actions.Controls.Add(this.m_grp_directed, 0, 1);
			this.m_tlp_actions.Name = "m_tlp_actions";
			this.m_tooltips.SetToolTip(this.m_tlp_actions, resources.GetString("m_tlp_actions.ToolTip"));
			// 
			// m_grp_general
			// 
			resources.ApplyResources(this.m_grp_general, "m_grp_general");
			this.m_grp_general.Controls.Add(this.m_tlp_general);
			this.m_grp_general.Name = "m_grp_general";
			this.m_grp_general.TabStop = false;
			this.m_tooltips.SetToolTip(this.m_grp_general, resources.GetString("m_grp_general.ToolTip"));
			// 
			// m_tlp_general
			// 
			resources.ApplyResources(this.m_tlp_general, "m_tlp_general");
			this.m_tlp_general.Controls.Add(this.m_btn_getudid_general, 2, 0);
			this.m_tlp_general.Controls.Add(this.m_btn_prepare_arp, 0, 0);
			this.m_tlp_general.Controls.Add(this.m_btn_reset_general, 1, 0);
			this.m_tlp_general.Name = "m_tlp_general";
			this.m_tooltips.SetToolTip(this.m_tlp_general, resources.GetString("m_tlp_general.ToolTip"));
			// 
			// m_btn_getudid_general
			// 
			resources.ApplyResources(this.m_btn_getudid_general, "m_btn_getudid_general");
			this.m_btn_getudid_general.Name = "m_btn_getudid_general";
			this.m_tooltips.SetToolTip(this.m_btn_getudid_general, resources.GetString("m_btn_getudid_general.ToolTip"));
			this.m_btn_getudid_general.Click += new System.EventHandler(this.m_btn_getudid_general_Click);
			// 
			// m_grp_directed
			// 
			resources.ApplyResources(this.m_grp_directed, "m_grp_directed");
			this.m_grp_directed.Controls.Add(this.m_tlp_directed);
			this.m_grp_directed.Name = "m_grp_directed";
			this.m_grp_directed.TabStop = false;
			this.m_tooltips.SetToolTip(this.m_grp_directed, resources.GetString("m_grp_directed.ToolTip"));
			// 
			// m_tlp_directed
			// 
			resources.ApplyResources(this.m_tlp_directed, "m_tlp_directed");
			this.m_tlp_directed.Controls.Add(this.m_tlp_directed_buttons, 0, 1);
			this.m_tlp_directed.Controls.Add(this.m_tlp_address, 0, 0);
			this.m_tlp_directed.Name = "m_tlp_directed";
			this.m_tooltips.SetToolTip(this.m_tlp_directed, resources.GetString("m_tlp_directed.ToolTip"));
			// 
			// m_tlp_directed_buttons
			// 
			resources.ApplyResources(this.m_tlp_directed_buttons, "m_tlp_directed_buttons");
			this.m_tlp_directed_buttons.Controls.Add(this.m_btn_getudid_directed, 2, 1);
			this.m_tlp_directed_buttons.Controls.Add(this.m_btn_reset_directed, 1, 1);
			this.m_tlp_directed_buttons.Controls.Add(this.m_btn_assign_address, 0, 1);
			this.m_tlp_directed_buttons.Name = "m_tlp_directed_buttons";
			this.m_tooltips.SetToolTip(this.m_tlp_directed_buttons, resources.GetString("m_tlp_directed_buttons.ToolTip"));
			// 
			// m_btn_assign_address
			// 
			resources.ApplyResources(this.m_btn_assign_address, "m_btn_assign_address");
			this.m_btn_assign_address.Name = "m_btn_assign_address";
			this.m_tooltips.SetToolTip(this.m_btn_assign_address, resources.GetString("m_btn_assign_address.ToolTip"));
			this.m_btn_assign_address.Click += new System.EventHandler(this.m_btn_assign_address_Click);
			// 
			// m_tlp_address
			// 
			resources.ApplyResources(this.m_tlp_address, "m_tlp_address");
			this.m_tlp_address.Controls.Add(this.m_lbl_address, 0, 0);
			this.m_tlp_address.Controls.Add(this.m_ctl_address, 1, 0);
			this.m_tlp_address.Name = "m_tlp_address";
			this.m_tooltips.SetToolTip(this.m_tlp_address, resources.GetString("m_tlp_address.ToolTip"));
			// 
			// m_lbl_address
			// 
			resources.ApplyResources(this.m_lbl_address, "m_lbl_address");
			this.m_lbl_address.Name = "m_lbl_address";
			this.m_tooltips.SetToolTip(this.m_lbl_address, resources.GetString("m_lbl_address.ToolTip"));
			// 
			// m_ctl_address
			// 
			resources.ApplyResources(this.m_ctl_address, "m_ctl_address");
			this.m_ctl_address.AddressType = brabevex.I2cStudio.AddressType.I2C_SMB;
			this.m_ctl_address.BackColor = System.Drawing.SystemColors.Control;
			this.m_ctl_address.Name = "m_ctl_address";
			this.m_ctl_address.TenBitAddressEnabled = false;
			this.m_tooltips.SetToolTip(this.m_ctl_address, resources.GetString("m_ctl_address.ToolTip"));
			// 
			// m_btn_info
			// 
			resources.ApplyResources(this.m_btn_info, "m_btn_info");
			this.m_btn_info.Name = "m_btn_info";
			this.m_tooltips.SetToolTip(this.m_btn_info, resources.GetString("m_btn_info.ToolTip"));
			this.m_btn_info.Click += new System.EventHandler(this.m_btn_info_Click);
			// 
			// m_lbl_udid
			// 
			resources.ApplyResources(this.m_lbl_udid, "m_lbl_udid");
			this.m_lbl_udid.Name = "m_lbl_udid";
			this.m_tooltips.SetToolTip(this.m_lbl_udid, resources.GetString("m_lbl_udid.ToolTip"));
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_btn_close, 0, 3);
			this.m_tlp_main.Controls.Add(this.m_grp_status, 0, 2);
			this.m_tlp_main.Controls.Add(this.m_tlp_device, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_grp_actions, 0, 1);
			this.m_tlp_main.Name = "m_tlp_main";
			this.m_tooltips.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
			// 
			// m_btn_close
			// 
			resources.ApplyResources(this.m_btn_close, "m_btn_close");
			this.m_btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_close.Name = "m_btn_close";
			this.m_tooltips.SetToolTip(this.m_btn_close, resources.GetString("m_btn_close.ToolTip"));
			// 
			// m_tlp_device
			// 
			resources.ApplyResources(this.m_tlp_device, "m_tlp_device");
			this.m_tlp_device.Controls.Add(this.m_lbl_udid, 0, 0);
			this.m_tlp_device.Controls.Add(this.m_btn_info, 2, 0);
			this.m_tlp_device.Controls.Add(this.m_tb_udid_txt, 1, 0);
			this.m_tlp_device.Name = "m_tlp_device";
			this.m_tooltips.SetToolTip(this.m_tlp_device, resources.GetString("m_tlp_device.ToolTip"));
			// 
			// m_tb_udid_txt
			// 
			resources.ApplyResources(this.m_tb_udid_txt, "m_tb_udid_txt");
			this.m_tb_udid_txt.Name = "m_tb_udid_txt";
			this.m_tb_udid_txt.ReadOnly = true;
			this.m_tooltips.SetToolTip(this.m_tb_udid_txt, resources.GetString("m_tb_udid_txt.ToolTip"));
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_close;
			this.Controls.Add(this.m_tlp_main);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SMBusArpAdvanced";
			this.ShowInTaskbar = false;
			this.m_tooltips.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMBusArpAdvancedDialog_FormClosing);
			this.m_grp_status.ResumeLayout(false);
			this.m_grp_actions.ResumeLayout(false);
			this.m_grp_actions.PerformLayout();
			this.m_tlp_actions.ResumeLayout(false);
			this.m_tlp_actions.PerformLayout();
			this.m_grp_general.ResumeLayout(false);
			this.m_grp_general.PerformLayout();
			this.m_tlp_general.ResumeLayout(false);
			this.m_tlp_general.PerformLayout();
			this.m_grp_directed.ResumeLayout(false);
			this.m_grp_directed.PerformLayout();
			this.m_tlp_directed.ResumeLayout(false);
			this.m_tlp_directed.PerformLayout();
			this.m_tlp_directed_buttons.ResumeLayout(false);
			this.m_tlp_directed_buttons.PerformLayout();
			this.m_tlp_address.ResumeLayout(false);
			this.m_tlp_address.PerformLayout();
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.m_tlp_device.ResumeLayout(false);
			this.m_tlp_device.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Windows Form Generated Code
	}
}

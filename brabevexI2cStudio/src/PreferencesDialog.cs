/*
 * Shows a modal preferences form for folder paths, reply e-mail, proxy use, scheduler TCP port,
 * remote-access flag and password, and the LPT port. The data constructor copies the current
 * values into the controls and into m_temp_* snapshots. Every change handler calls TestReset,
 * which enables Reset only while some control differs from its snapshot. On OK, the port and
 * remote access are written straight to Board and OnLptPortChanged is raised. The three paths are
 * then checked, and only the valid ones are stored. The form closes only when all three pass, and
 * callers read the edited PrefDialogData through GetNewData.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;

using brabevex.I2cApi;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{	
	/// <summary> 
	///  Creates a PreferencesDialog. Display container for the application preferences. 
	/// </summary>
	public class PreferencesDialog : System.Windows.Forms.Form
	{
		#region Event Delegate

		/// <summary>
		/// Method prototype for OnLptPortChanged event
		/// </summary>
		public delegate void ChangeLptPort(Framework.ELptName used_lpt_port);

		#endregion


		#region Events

		/// <summary>
		/// Issues a ChangeTracii400Port event
		/// </summary>
		public event ChangeLptPort OnLptPortChanged; 

		#endregion


		#region Private Inherited Members

		/// <summary>
		/// Owns the tooltip component, so Dispose releases it through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button m_btn_reset;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.TextBox m_txt_email_address;
		private System.Windows.Forms.GroupBox m_grp_port;
		private System.Windows.Forms.Label m_lbl_scheduler_port;
		private System.Windows.Forms.NumericUpDown m_num_port;
		private System.Windows.Forms.GroupBox m_grp_internet;
		private System.Windows.Forms.CheckBox m_chk_use_proxy;
		private System.Windows.Forms.GroupBox m_grp_remote_scheduler;
		private System.Windows.Forms.Label m_lbl_password;
		private System.Windows.Forms.TextBox m_txt_password;
		private System.Windows.Forms.GroupBox m_grp_tracii400;
		private System.Windows.Forms.ComboBox m_cmb_lpt;
		private System.Windows.Forms.GroupBox m_grp_folder_Locations;
		private System.Windows.Forms.Button m_btn_browse_logfile;
		private System.Windows.Forms.TextBox m_txt_logfile_path;
		private System.Windows.Forms.Label m_lbl_default_path;
		private System.Windows.Forms.Button m_btn_browse_file;
		private System.Windows.Forms.TextBox m_txt_file_path;
		private System.Windows.Forms.Label m_lbl_file_path;
		private System.Windows.Forms.Button m_btn_browse_workspace;
		private System.Windows.Forms.TextBox m_txt_workspace_path;
		private System.Windows.Forms.Label m_lbl_workspace_path;
		private System.Windows.Forms.GroupBox m_groupbox_preferences;
		private System.Windows.Forms.ToolTip m_tooltip_preferences;
		private System.Windows.Forms.CheckBox m_chk_remote_enable;
		private System.Windows.Forms.GroupBox m_groupbox_email;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.TableLayoutPanel m_tlp_folder_locations;
		private System.Windows.Forms.TableLayoutPanel m_tlp_remote_scheduler;
		private System.Windows.Forms.TableLayoutPanel m_tlp_preferences;
		private System.Windows.Forms.TableLayoutPanel m_tlp_port;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;


		/// <summary>
		/// Re-entry guard for m_txt_password_TextChanged, which rewrites the password text and so
		/// raises TextChanged again.
		/// </summary>
		private bool m_lock_txt_changes;
		/// <summary>
		/// Remote-access state as last read from Board; OK compares against these to decide whether
		/// to write Board again.
		/// </summary>
		private bool m_remote_enabled;
		private string m_remote_password = "";

		/// <summary>
		/// Snapshot of each control's value taken in InitDialog; TestReset compares the live
		/// controls against these.
		/// </summary>
		private bool    m_temp_use_proxy;
		private bool    m_temp_remote_enabled;
		private int     m_temp_num_port;
		private string  m_temp_email_address;
		private string  m_temp_file_path;
		private string  m_temp_logfile_path;
		private string  m_temp_remote_password;
		private string  m_temp_workspace_path;
		/// <summary>
		/// LPT port given to the constructor; this file never updates it, so TestReset and Reset
		/// always measure against the port that was current when the dialog opened.
		/// </summary>
		private Framework.ELptName m_lpt_name;
		/// <summary>
		/// Supplied by the caller and edited in place by OK, so the caller sees the changes through
		/// the same object; it stays null with the parameterless constructor.
		/// </summary>
		private PrefDialogData m_prefdialog_data;



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on the explicit-dispose path; the base form is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		/// <summary>
		/// Required method for Windows Form Designer support -- do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesDialog));
            this.m_btn_reset = new System.Windows.Forms.Button();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_btn_ok = new System.Windows.Forms.Button();
            this.m_groupbox_preferences = new System.Windows.Forms.GroupBox();
            this.m_tlp_preferences = new System.Windows.Forms.TableLayoutPanel();
            this.m_groupbox_email = new System.Windows.Forms.GroupBox();
            this.m_txt_email_address = new System.Windows.Forms.TextBox();
            this.m_grp_tracii400 = new System.Windows.Forms.GroupBox();
            this.m_cmb_lpt = new System.Windows.Forms.ComboBox();
            this.m_grp_internet = new System.Windows.Forms.GroupBox();
            this.m_chk_use_proxy = new System.Windows.Forms.CheckBox();
            this.m_grp_folder_Locations = new System.Windows.Forms.GroupBox();
            this.m_tlp_folder_locations = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_browse_logfile = new System.Windows.Forms.Button();
            this.m_lbl_workspace_path = new System.Windows.Forms.Label();
            this.m_lbl_file_path = new System.Windows.Forms.Label();
            this.m_btn_browse_file = new System.Windows.Forms.Button();
            this.m_txt_workspace_path = new System.Windows.Forms.TextBox();
            this.m_lbl_default_path = new System.Windows.Forms.Label();
            this.m_btn_browse_workspace = new System.Windows.Forms.Button();
            this.m_txt_logfile_path = new System.Windows.Forms.TextBox();
            this.m_txt_file_path = new System.Windows.Forms.TextBox();
            this.m_grp_port = new System.Windows.Forms.GroupBox();
            this.m_tlp_port = new System.Windows.Forms.TableLayoutPanel();
            this.m_num_port = new System.Windows.Forms.NumericUpDown();
            this.m_lbl_scheduler_port = new System.Windows.Forms.Label();
            this.m_grp_remote_scheduler = new System.Windows.Forms.GroupBox();
            this.m_tlp_remote_scheduler = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_password = new System.Windows.Forms.TextBox();
            this.m_chk_remote_enable = new System.Windows.Forms.CheckBox();
            this.m_lbl_password = new System.Windows.Forms.Label();
            this.m_tooltip_preferences = new System.Windows.Forms.ToolTip(this.components);
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_groupbox_preferences.SuspendLayout();
            this.m_tlp_preferences.SuspendLayout();
            this.m_groupbox_email.SuspendLayout();
            this.m_grp_tracii400.SuspendLayout();
            this.m_grp_internet.SuspendLayout();
            this.m_grp_folder_Locations.SuspendLayout();
            this.m_tlp_folder_locations.SuspendLayout();
            this.m_grp_port.SuspendLayout();
            this.m_tlp_port.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_port)).BeginInit();
            this.m_grp_remote_scheduler.SuspendLayout();
            this.m_tlp_remote_scheduler.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btn_reset
            // 
            this.m_btn_reset.AutoSize = true;
            this.m_btn_reset.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btn_reset.Location = new System.Drawing.Point(304, 262);
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_btn_reset.Size = new System.Drawing.Size(72, 24);
            this.m_btn_reset.TabIndex = 21;
            this.m_btn_reset.Text = "Reset";
            this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
            // 
            // m_btn_cancel
            // 
            this.m_btn_cancel.AutoSize = true;
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btn_cancel.Location = new System.Drawing.Point(460, 262);
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.Size = new System.Drawing.Size(72, 24);
            this.m_btn_cancel.TabIndex = 20;
            this.m_btn_cancel.Text = "Cancel";
            // 
            // m_btn_ok
            // 
            this.m_btn_ok.AutoSize = true;
            this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btn_ok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btn_ok.Location = new System.Drawing.Point(382, 262);
            this.m_btn_ok.Name = "m_btn_ok";
            this.m_btn_ok.Size = new System.Drawing.Size(72, 24);
            this.m_btn_ok.TabIndex = 19;
            this.m_btn_ok.Text = "OK";
            this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
            // 
            // m_groupbox_preferences
            // 
            this.m_groupbox_preferences.AutoSize = true;
            this.m_tlp_main.SetColumnSpan(this.m_groupbox_preferences, 4);
            this.m_groupbox_preferences.Controls.Add(this.m_tlp_preferences);
            this.m_groupbox_preferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupbox_preferences.Location = new System.Drawing.Point(3, 3);
            this.m_groupbox_preferences.Name = "m_groupbox_preferences";
            this.m_groupbox_preferences.Size = new System.Drawing.Size(529, 227);
            this.m_groupbox_preferences.TabIndex = 22;
            this.m_groupbox_preferences.TabStop = false;
            // 
            // m_tlp_preferences
            // 
            this.m_tlp_preferences.AutoSize = true;
            this.m_tlp_preferences.ColumnCount = 3;
            this.m_tlp_preferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_preferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_preferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_preferences.Controls.Add(this.m_groupbox_email, 1, 2);
            this.m_tlp_preferences.Controls.Add(this.m_grp_tracii400, 2, 1);
            this.m_tlp_preferences.Controls.Add(this.m_grp_internet, 0, 2);
            this.m_tlp_preferences.Controls.Add(this.m_grp_folder_Locations, 0, 0);
            this.m_tlp_preferences.Controls.Add(this.m_grp_port, 1, 1);
            this.m_tlp_preferences.Controls.Add(this.m_grp_remote_scheduler, 0, 1);
            this.m_tlp_preferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_preferences.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_preferences.Name = "m_tlp_preferences";
            this.m_tlp_preferences.RowCount = 3;
            this.m_tlp_preferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_preferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_preferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_preferences.Size = new System.Drawing.Size(523, 208);
            this.m_tlp_preferences.TabIndex = 0;
            // 
            // m_groupbox_email
            // 
            this.m_groupbox_email.AutoSize = true;
            this.m_tlp_preferences.SetColumnSpan(this.m_groupbox_email, 2);
            this.m_groupbox_email.Controls.Add(this.m_txt_email_address);
            this.m_groupbox_email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupbox_email.Location = new System.Drawing.Point(210, 166);
            this.m_groupbox_email.Name = "m_groupbox_email";
            this.m_groupbox_email.Size = new System.Drawing.Size(310, 39);
            this.m_groupbox_email.TabIndex = 36;
            this.m_groupbox_email.TabStop = false;
            this.m_groupbox_email.Text = "Reply E-Mail Address";
            // 
            // m_txt_email_address
            // 
            this.m_txt_email_address.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txt_email_address.Location = new System.Drawing.Point(3, 16);
            this.m_txt_email_address.Name = "m_txt_email_address";
            this.m_txt_email_address.Size = new System.Drawing.Size(304, 20);
            this.m_txt_email_address.TabIndex = 32;
            this.m_txt_email_address.Text = "EMail address";
            this.m_txt_email_address.WordWrap = false;
            this.m_txt_email_address.MouseEnter += new System.EventHandler(this.m_set_email_tooltip);
            this.m_txt_email_address.TextChanged += new System.EventHandler(this.m_txt_email_address_TextChanged);
            // 
            // m_grp_tracii400
            // 
            this.m_grp_tracii400.AutoSize = true;
            this.m_grp_tracii400.Controls.Add(this.m_cmb_lpt);
            this.m_grp_tracii400.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_tracii400.Location = new System.Drawing.Point(352, 115);
            this.m_grp_tracii400.Name = "m_grp_tracii400";
            this.m_grp_tracii400.Size = new System.Drawing.Size(168, 45);
            this.m_grp_tracii400.TabIndex = 32;
            this.m_grp_tracii400.TabStop = false;
            this.m_grp_tracii400.Text = "Tracii 400 Port";
            // 
            // m_cmb_lpt
            // 
            this.m_cmb_lpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_cmb_lpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_lpt.Items.AddRange(new object[] {
            "Disabled",
            "LPT 1",
            "LPT 2",
            "LPT 3"});
            this.m_cmb_lpt.Location = new System.Drawing.Point(3, 16);
            this.m_cmb_lpt.Name = "m_cmb_lpt";
            this.m_cmb_lpt.Size = new System.Drawing.Size(162, 21);
            this.m_cmb_lpt.TabIndex = 0;
            this.m_cmb_lpt.SelectedIndexChanged += new System.EventHandler(this.m_cmb_lpt_SelectedIndexChanged);
            // 
            // m_grp_internet
            // 
            this.m_grp_internet.AutoSize = true;
            this.m_grp_internet.Controls.Add(this.m_chk_use_proxy);
            this.m_grp_internet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_internet.Location = new System.Drawing.Point(3, 166);
            this.m_grp_internet.Name = "m_grp_internet";
            this.m_grp_internet.Size = new System.Drawing.Size(201, 39);
            this.m_grp_internet.TabIndex = 34;
            this.m_grp_internet.TabStop = false;
            this.m_grp_internet.Text = "Internet Connection";
            // 
            // m_chk_use_proxy
            // 
            this.m_chk_use_proxy.AutoSize = true;
            this.m_chk_use_proxy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_chk_use_proxy.Location = new System.Drawing.Point(3, 16);
            this.m_chk_use_proxy.Margin = new System.Windows.Forms.Padding(1);
            this.m_chk_use_proxy.Name = "m_chk_use_proxy";
            this.m_chk_use_proxy.Size = new System.Drawing.Size(195, 20);
            this.m_chk_use_proxy.TabIndex = 19;
            this.m_chk_use_proxy.Text = "Use Internet Explorer Proxy Settings";
            this.m_chk_use_proxy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_chk_use_proxy.CheckedChanged += new System.EventHandler(this.m_chk_use_proxy_CheckedChanged);
            // 
            // m_grp_folder_Locations
            // 
            this.m_grp_folder_Locations.AutoSize = true;
            this.m_tlp_preferences.SetColumnSpan(this.m_grp_folder_Locations, 3);
            this.m_grp_folder_Locations.Controls.Add(this.m_tlp_folder_locations);
            this.m_grp_folder_Locations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_folder_Locations.Location = new System.Drawing.Point(3, 3);
            this.m_grp_folder_Locations.Name = "m_grp_folder_Locations";
            this.m_grp_folder_Locations.Size = new System.Drawing.Size(517, 106);
            this.m_grp_folder_Locations.TabIndex = 31;
            this.m_grp_folder_Locations.TabStop = false;
            this.m_grp_folder_Locations.Text = "Working Directories";
            // 
            // m_tlp_folder_locations
            // 
            this.m_tlp_folder_locations.AutoSize = true;
            this.m_tlp_folder_locations.ColumnCount = 3;
            this.m_tlp_folder_locations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_folder_locations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_folder_locations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_folder_locations.Controls.Add(this.m_btn_browse_logfile, 2, 2);
            this.m_tlp_folder_locations.Controls.Add(this.m_lbl_workspace_path, 0, 0);
            this.m_tlp_folder_locations.Controls.Add(this.m_lbl_file_path, 0, 1);
            this.m_tlp_folder_locations.Controls.Add(this.m_btn_browse_file, 2, 1);
            this.m_tlp_folder_locations.Controls.Add(this.m_txt_workspace_path, 1, 0);
            this.m_tlp_folder_locations.Controls.Add(this.m_lbl_default_path, 0, 2);
            this.m_tlp_folder_locations.Controls.Add(this.m_btn_browse_workspace, 2, 0);
            this.m_tlp_folder_locations.Controls.Add(this.m_txt_logfile_path, 1, 2);
            this.m_tlp_folder_locations.Controls.Add(this.m_txt_file_path, 1, 1);
            this.m_tlp_folder_locations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_folder_locations.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_folder_locations.Name = "m_tlp_folder_locations";
            this.m_tlp_folder_locations.RowCount = 3;
            this.m_tlp_folder_locations.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_folder_locations.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_folder_locations.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_folder_locations.Size = new System.Drawing.Size(511, 87);
            this.m_tlp_folder_locations.TabIndex = 0;
            // 
            // m_btn_browse_logfile
            // 
            this.m_btn_browse_logfile.AutoSize = true;
            this.m_btn_browse_logfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_btn_browse_logfile.Location = new System.Drawing.Point(456, 61);
            this.m_btn_browse_logfile.Name = "m_btn_browse_logfile";
            this.m_btn_browse_logfile.Size = new System.Drawing.Size(52, 23);
            this.m_btn_browse_logfile.TabIndex = 22;
            this.m_btn_browse_logfile.Text = "Browse";
            this.m_btn_browse_logfile.Click += new System.EventHandler(this.m_btn_logfile_path_Click);
            // 
            // m_lbl_workspace_path
            // 
            this.m_lbl_workspace_path.AutoSize = true;
            this.m_lbl_workspace_path.Location = new System.Drawing.Point(3, 3);
            this.m_lbl_workspace_path.Margin = new System.Windows.Forms.Padding(3);
            this.m_lbl_workspace_path.Name = "m_lbl_workspace_path";
            this.m_lbl_workspace_path.Size = new System.Drawing.Size(62, 13);
            this.m_lbl_workspace_path.TabIndex = 14;
            this.m_lbl_workspace_path.Text = "Workspace";
            // 
            // m_lbl_file_path
            // 
            this.m_lbl_file_path.AutoSize = true;
            this.m_lbl_file_path.Location = new System.Drawing.Point(3, 32);
            this.m_lbl_file_path.Margin = new System.Windows.Forms.Padding(3);
            this.m_lbl_file_path.Name = "m_lbl_file_path";
            this.m_lbl_file_path.Size = new System.Drawing.Size(28, 13);
            this.m_lbl_file_path.TabIndex = 17;
            this.m_lbl_file_path.Text = "Files";
            // 
            // m_btn_browse_file
            // 
            this.m_btn_browse_file.AutoSize = true;
            this.m_btn_browse_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_btn_browse_file.Location = new System.Drawing.Point(456, 32);
            this.m_btn_browse_file.Name = "m_btn_browse_file";
            this.m_btn_browse_file.Size = new System.Drawing.Size(52, 23);
            this.m_btn_browse_file.TabIndex = 19;
            this.m_btn_browse_file.Text = "Browse";
            this.m_btn_browse_file.Click += new System.EventHandler(this.m_btn_file_path_Click);
            // 
            // m_txt_workspace_path
            // 
            this.m_txt_workspace_path.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txt_workspace_path.Location = new System.Drawing.Point(71, 3);
            this.m_txt_workspace_path.Name = "m_txt_workspace_path";
            this.m_txt_workspace_path.Size = new System.Drawing.Size(379, 20);
            this.m_txt_workspace_path.TabIndex = 15;
            this.m_txt_workspace_path.Text = "Workspace path";
            this.m_txt_workspace_path.WordWrap = false;
            this.m_txt_workspace_path.MouseEnter += new System.EventHandler(this.m_set_path_tooltip);
            this.m_txt_workspace_path.TextChanged += new System.EventHandler(this.m_txt_paths_TextChanged);
            // 
            // m_lbl_default_path
            // 
            this.m_lbl_default_path.AutoSize = true;
            this.m_lbl_default_path.Location = new System.Drawing.Point(3, 61);
            this.m_lbl_default_path.Margin = new System.Windows.Forms.Padding(3);
            this.m_lbl_default_path.Name = "m_lbl_default_path";
            this.m_lbl_default_path.Size = new System.Drawing.Size(38, 13);
            this.m_lbl_default_path.TabIndex = 20;
            this.m_lbl_default_path.Text = "Logfile";
            // 
            // m_btn_browse_workspace
            // 
            this.m_btn_browse_workspace.AutoSize = true;
            this.m_btn_browse_workspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_btn_browse_workspace.Location = new System.Drawing.Point(456, 3);
            this.m_btn_browse_workspace.Name = "m_btn_browse_workspace";
            this.m_btn_browse_workspace.Size = new System.Drawing.Size(52, 23);
            this.m_btn_browse_workspace.TabIndex = 16;
            this.m_btn_browse_workspace.Text = "Browse";
            this.m_btn_browse_workspace.Click += new System.EventHandler(this.m_btn_workspace_path_Click);
            // 
            // m_txt_logfile_path
            // 
            this.m_txt_logfile_path.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txt_logfile_path.Location = new System.Drawing.Point(71, 61);
            this.m_txt_logfile_path.Name = "m_txt_logfile_path";
            this.m_txt_logfile_path.Size = new System.Drawing.Size(379, 20);
            this.m_txt_logfile_path.TabIndex = 21;
            this.m_txt_logfile_path.Text = "Logfile path";
            this.m_txt_logfile_path.MouseEnter += new System.EventHandler(this.m_set_path_tooltip);
            this.m_txt_logfile_path.TextChanged += new System.EventHandler(this.m_txt_paths_TextChanged);
            // 
            // m_txt_file_path
            // 
            this.m_txt_file_path.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txt_file_path.Location = new System.Drawing.Point(71, 32);
            this.m_txt_file_path.Name = "m_txt_file_path";
            this.m_txt_file_path.Size = new System.Drawing.Size(379, 20);
            this.m_txt_file_path.TabIndex = 18;
            this.m_txt_file_path.Text = "File path";
            this.m_txt_file_path.WordWrap = false;
            this.m_txt_file_path.MouseEnter += new System.EventHandler(this.m_set_path_tooltip);
            this.m_txt_file_path.TextChanged += new System.EventHandler(this.m_txt_paths_TextChanged);
            // 
            // m_grp_port
            // 
            this.m_grp_port.AutoSize = true;
            this.m_grp_port.Controls.Add(this.m_tlp_port);
            this.m_grp_port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_port.Location = new System.Drawing.Point(210, 115);
            this.m_grp_port.Name = "m_grp_port";
            this.m_grp_port.Size = new System.Drawing.Size(136, 45);
            this.m_grp_port.TabIndex = 35;
            this.m_grp_port.TabStop = false;
            this.m_grp_port.Text = "Local Scheduler";
            // 
            // m_tlp_port
            // 
            this.m_tlp_port.AutoSize = true;
            this.m_tlp_port.ColumnCount = 2;
            this.m_tlp_port.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_port.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_port.Controls.Add(this.m_num_port, 1, 0);
            this.m_tlp_port.Controls.Add(this.m_lbl_scheduler_port, 0, 0);
            this.m_tlp_port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_port.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_port.Name = "m_tlp_port";
            this.m_tlp_port.RowCount = 1;
            this.m_tlp_port.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_port.Size = new System.Drawing.Size(130, 26);
            this.m_tlp_port.TabIndex = 0;
            // 
            // m_num_port
            // 
            this.m_num_port.AutoSize = true;
            this.m_num_port.Location = new System.Drawing.Point(74, 3);
            this.m_num_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_num_port.Name = "m_num_port";
            this.m_num_port.Size = new System.Drawing.Size(53, 20);
            this.m_num_port.TabIndex = 23;
            this.m_num_port.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.m_num_port.ValueChanged += new System.EventHandler(this.m_num_port_ValueChanged);
            // 
            // m_lbl_scheduler_port
            // 
            this.m_lbl_scheduler_port.AutoSize = true;
            this.m_lbl_scheduler_port.Location = new System.Drawing.Point(3, 3);
            this.m_lbl_scheduler_port.Margin = new System.Windows.Forms.Padding(3);
            this.m_lbl_scheduler_port.Name = "m_lbl_scheduler_port";
            this.m_lbl_scheduler_port.Size = new System.Drawing.Size(65, 13);
            this.m_lbl_scheduler_port.TabIndex = 24;
            this.m_lbl_scheduler_port.Text = "TCP/IP Port";
            // 
            // m_grp_remote_scheduler
            // 
            this.m_grp_remote_scheduler.AutoSize = true;
            this.m_grp_remote_scheduler.Controls.Add(this.m_tlp_remote_scheduler);
            this.m_grp_remote_scheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_remote_scheduler.Location = new System.Drawing.Point(3, 115);
            this.m_grp_remote_scheduler.Name = "m_grp_remote_scheduler";
            this.m_grp_remote_scheduler.Size = new System.Drawing.Size(201, 45);
            this.m_grp_remote_scheduler.TabIndex = 33;
            this.m_grp_remote_scheduler.TabStop = false;
            this.m_grp_remote_scheduler.Text = "I2C Board Remote Access";
            // 
            // m_tlp_remote_scheduler
            // 
            this.m_tlp_remote_scheduler.AutoSize = true;
            this.m_tlp_remote_scheduler.ColumnCount = 3;
            this.m_tlp_remote_scheduler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_remote_scheduler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_remote_scheduler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_remote_scheduler.Controls.Add(this.m_txt_password, 2, 0);
            this.m_tlp_remote_scheduler.Controls.Add(this.m_chk_remote_enable, 0, 0);
            this.m_tlp_remote_scheduler.Controls.Add(this.m_lbl_password, 1, 0);
            this.m_tlp_remote_scheduler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_remote_scheduler.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_remote_scheduler.Name = "m_tlp_remote_scheduler";
            this.m_tlp_remote_scheduler.RowCount = 1;
            this.m_tlp_remote_scheduler.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_remote_scheduler.Size = new System.Drawing.Size(195, 26);
            this.m_tlp_remote_scheduler.TabIndex = 0;
            // 
            // m_txt_password
            // 
            this.m_txt_password.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txt_password.Location = new System.Drawing.Point(127, 3);
            this.m_txt_password.MaxLength = 8;
            this.m_txt_password.Name = "m_txt_password";
            this.m_txt_password.Size = new System.Drawing.Size(65, 20);
            this.m_txt_password.TabIndex = 0;
            this.m_txt_password.Text = "XXXXXXXX";
            this.m_txt_password.TextChanged += new System.EventHandler(this.m_txt_password_TextChanged);
            // 
            // m_chk_remote_enable
            // 
            this.m_chk_remote_enable.AutoSize = true;
            this.m_chk_remote_enable.BackColor = System.Drawing.Color.Transparent;
            this.m_chk_remote_enable.Location = new System.Drawing.Point(3, 3);
            this.m_chk_remote_enable.Name = "m_chk_remote_enable";
            this.m_chk_remote_enable.Size = new System.Drawing.Size(59, 17);
            this.m_chk_remote_enable.TabIndex = 1;
            this.m_chk_remote_enable.Text = "Enable";
            this.m_chk_remote_enable.UseVisualStyleBackColor = true;
            this.m_chk_remote_enable.CheckedChanged += new System.EventHandler(this.m_chk_remote_enable_CheckedChanged);
            // 
            // m_lbl_password
            // 
            this.m_lbl_password.AutoSize = true;
            this.m_lbl_password.Location = new System.Drawing.Point(68, 3);
            this.m_lbl_password.Margin = new System.Windows.Forms.Padding(3);
            this.m_lbl_password.Name = "m_lbl_password";
            this.m_lbl_password.Size = new System.Drawing.Size(53, 13);
            this.m_lbl_password.TabIndex = 2;
            this.m_lbl_password.Text = "Password";
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize = true;
            this.m_tlp_main.ColumnCount = 4;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_main.Controls.Add(this.m_groupbox_preferences, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_btn_cancel, 3, 1);
            this.m_tlp_main.Controls.Add(this.m_btn_reset, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_btn_ok, 2, 1);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 2;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.Size = new System.Drawing.Size(535, 289);
            this.m_tlp_main.TabIndex = 23;
            // 
            // PreferencesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(535, 289);
            this.Controls.Add(this.m_tlp_main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.PreferencesDialog_Load);
            this.m_groupbox_preferences.ResumeLayout(false);
            this.m_groupbox_preferences.PerformLayout();
            this.m_tlp_preferences.ResumeLayout(false);
            this.m_tlp_preferences.PerformLayout();
            this.m_groupbox_email.ResumeLayout(false);
            this.m_groupbox_email.PerformLayout();
            this.m_grp_tracii400.ResumeLayout(false);
            this.m_grp_internet.ResumeLayout(false);
            this.m_grp_internet.PerformLayout();
            this.m_grp_folder_Locations.ResumeLayout(false);
            this.m_grp_folder_Locations.PerformLayout();
            this.m_tlp_folder_locations.ResumeLayout(false);
            this.m_tlp_folder_locations.PerformLayout();
            this.m_grp_port.ResumeLayout(false);
            this.m_grp_port.PerformLayout();
            this.m_tlp_port.ResumeLayout(false);
            this.m_tlp_port.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_port)).EndInit();
            this.m_grp_remote_scheduler.ResumeLayout(false);
            this.m_grp_remote_scheduler.PerformLayout();
            this.m_tlp_remote_scheduler.ResumeLayout(false);
            this.m_tlp_remote_scheduler.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion Private Inherited Members


		#region Get Property
		/// <summary>
		/// Status Info you wanted to know from this dialog box
		/// </summary>
		public PrefDialogData GetNewData
		{
			// Returns the same object passed to the constructor, after any in-place edits made by
			// OK.
			get { return m_prefdialog_data; }
		}

		#endregion Get Property


		#region Constructors

		/// <summary>
		/// Instantiates a new PreferencesDialog instance. 
		/// </summary>
		/// 
		public PreferencesDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Instantiates a new PreferencesDialog instance.
		/// </summary>
		/// 
		/// <param name="prefdialog_data">Current preferences data</param>
		/// <param name="current_lpt">Current LPT port in use</param>
		public PreferencesDialog(PrefDialogData prefdialog_data, Framework.ELptName current_lpt) : this()
		{
			// Both fields must be set before InitDialog, which reads them to fill the controls and
			// select the combo entry.
			m_prefdialog_data = prefdialog_data;
			m_lpt_name = current_lpt;

			this.Cursor = Cursors.Default;

			// Loading values fires the controls' change handlers, so this must run after
			// InitializeComponent has wired them.
			InitDialog();
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Shows the PreferencesDialog.
		/// </summary>
		/// 
		/// <param name="owner"> Any object that implements IWin32Window (represents a window)</param>
		/// 
		/// <returns>The DialogResult.
		/// <list type="bullet">
		///		<item>
		///			<description>OK - The returned config is available</description>
		///		</item>
		///		<item>
		///			<description>Cancel - The user abandoned the dialog</description>
		///		</item>
		///		<item>
		///			<description>Abort - A serious error has occurred - see the console log for details</description>
		///		</item>
		/// </list></returns>
		///
		public DialogResult ShowDialog(IWin32Window owner)
		{
			// Defaults to the arrow cursor so the finally block has something to restore if
			// reading the owner's cursor throws.
			Cursor ownerCurs = Cursors.Default;

			// The owner is cast to Form, so it is expected to be a Form; a null owner makes the
			// cast's member access throw, which the catch turns into Abort.
			try
			{
				// Save the 'owner form' cursor
				ownerCurs = ((Form)owner).Cursor;

				// Set the 'owner form' cursor to a busy cursor
				((Form)owner).Cursor = Cursors.WaitCursor;

				// Blocks until the dialog closes; the owner keeps the wait cursor for that whole
				// time.
				return base.ShowDialog(owner);
			}
			catch(Exception ex)
			{
				// Any failure while showing is logged at high priority and reported to the caller
				// as Abort instead of being rethrown.
				Framework.ExceptionHandler(ex, null, "I2cDialog", "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
				return DialogResult.Abort;
			}
			finally
			{
				// Should not forget to put the client back in the arrow state
				if (owner != null)
				{
					// Restore the owner cursor
					((Form)owner).Cursor = ownerCurs;

					// Check whether a Select() call would throw an error
					if (((Form)owner).CanSelect == true)
					{
						// Refresh the active window (forces update for main I2cStudio window)
						((Form)owner).Select();
					}
				}
			}
		}

		#endregion Public Methods


		#region Private Methods

		/// <summary>
		/// Init dialog so that the interface works per user request
		/// </summary>
		private void InitDialog()
		{
		   // Get log file path and copy it
			m_txt_logfile_path.Text  = m_prefdialog_data.DefaultLogFilePath;
			// Each snapshot is read back from the control rather than from the data, so it matches
			// exactly what the control holds.
			m_temp_logfile_path = m_txt_logfile_path.Text;
			
		   // Get workspace path and copy it
			m_txt_workspace_path.Text = m_prefdialog_data.DefaultWorkspacePath;
			m_temp_workspace_path = m_txt_workspace_path.Text;
				
		   // Get default path and copy it
			m_txt_file_path.Text = m_prefdialog_data.DefaultFilePath;
			m_temp_file_path = m_txt_file_path.Text;
				
		   // Get email address and copy it
			m_txt_email_address.Text = m_prefdialog_data.EMailAddress;
			m_temp_email_address = m_txt_email_address.Text;

			// Get proxy setting and copy it
			m_chk_use_proxy.Checked = m_prefdialog_data.UseIEProxySettings;
			m_temp_use_proxy = m_chk_use_proxy.Checked;

			// Get remote access setting
			Board.GetSchedulerRemoteAccess(ref m_remote_enabled, ref m_remote_password);
			// Setting the text runs the password filter, which can strip characters outside
			// 32–127, while the snapshot below keeps the Board value.
			m_txt_password.Text = m_remote_password;
			m_temp_remote_password = m_remote_password;

			// Get remoked enabled flag
			m_chk_remote_enable.Checked = m_remote_enabled;
			// If Board reports access enabled with an empty password, the CheckedChanged handler
			// generates a random one during this step.
			m_temp_remote_enabled = m_remote_enabled;

			// Set explicitly because CheckedChanged does not fire when the stored flag equals the
			// designer's unchecked default.
			m_txt_password.Enabled = m_chk_remote_enable.Checked;

			// Get IP port number
			m_num_port.Value = (decimal)Board.GetSchedulerIpPort();
			// The control's range is 0–65535, so the Board port must fall in that range for the
			// assignment to succeed.
			m_temp_num_port = (int) m_num_port.Value;

			//
			// Sets it so you can't forget to change the data in the INI before you issue an OK, thereby ignoring it
			//
			// ***************************************************
			m_prefdialog_data.PreviousLogFile = m_prefdialog_data.DefaultLogFilePath + "I2C Studio.log";
			// ***************************************************

			// Causes the user to be unable to reset if no data has changed
			m_btn_reset.Enabled = false;

			// Selecting the stored port fires SelectedIndexChanged, but TestReset then finds it
			// equal to m_lpt_name, so Reset stays disabled.
			switch(m_lpt_name)
			{
				case Framework.ELptName.NO_LPT:
					m_cmb_lpt.SelectedIndex = 0;
					break;

				case Framework.ELptName.LPT1:
					m_cmb_lpt.SelectedIndex = 1;
					break;

				case Framework.ELptName.LPT2:
					m_cmb_lpt.SelectedIndex = 2;
					break;

				case Framework.ELptName.LPT3:
					m_cmb_lpt.SelectedIndex = 3;
					break;

				// Any other port value leaves the combo with no selection.
				default:
					break;
			}
		}


		/// <summary>
		/// Get path of specified action
		/// </summary>
		///
		/// <param name="caption">Describing comment for the browse dialog</param>
		/// <param name="startup_path">Current start up folder path</param>
		///
		/// <returns>Selected path or null if Cancel button from "Browse Dialog" pressed</returns>
		///
		private string GetPathInfo(string caption, string startup_path)
		{
			// Starts at My Computer, with the current text box value as the initial folder when
			// one is given.
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.ShowNewFolderButton = true;
			dlg.RootFolder = System.Environment.SpecialFolder.MyComputer;

			// Display description
			if (caption != null)
				dlg.Description = caption;
			else
				dlg.Description = "Browse for folder";

			// Set start up folder
			if (startup_path != null)
				dlg.SelectedPath = startup_path;

			// Returns null on Cancel and for a null or blank selection, so callers keep the old
			// text.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				if (dlg.SelectedPath == null)
					return null;
				else if (dlg.SelectedPath.Trim().Length == 0)
					return null;
				else 
				{
					// Guarantees a trailing backslash: "C:\Data" becomes "C:\Data\", while "C:\"
					// is returned unchanged.
					if (dlg.SelectedPath.LastIndexOf('\\') != dlg.SelectedPath.Length - 1)
						return dlg.SelectedPath + "\\";
					else
						return dlg.SelectedPath;
				}
			}
			else
				return null;  /*cancel button pressed*/
		}


		/// <summary>
		/// Generates a random password so that access to the remote client will be difficult to break.
		/// </summary>
		private void GenerateRandomPassword()
		{
			// Builds the password from a cryptographic random source, one printable ASCII
			// character per accepted byte.
			string pw = "";

			// The loop starts at 1, so it yields MaxLength − 1 characters: seven with the
			// designer's MaxLength of 8.
			using (RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider())
			{
				byte[] buf = new byte[1];

				// For all of the characters in the password
				for (int i = 1; i < m_txt_password.MaxLength; ++i)
				{
					// Generate a number from 32 to 126
					do
					{
						// Bytes 190–255 are rejected, so each of the 95 characters comes from
						// exactly two of the 190 accepted byte values and all are equally likely.
						rnd.GetBytes(buf);
					}
					while (buf[0] >= 190);

					// Maps an accepted byte into 32–126; for example, byte 100 gives 100 % 95 = 5,
					// so 37, which is '%'.
					char val = (char) (32 + buf[0] % 95);

					// Add that character to the link
					pw += val;
				}
			}

			// Out with the old, in with the new
			m_txt_password.Text = pw;
		}

		/// <summary>
		/// Testing the preferneces for changes.
		/// </summary>
		private void TestReset()
		{
			// Converts the combo index back to a port so it can be compared with the one the
			// dialog opened with.
			Framework.ELptName lpt;

			switch(m_cmb_lpt.SelectedIndex)
			{
				case 0:
					lpt = Framework.ELptName.NO_LPT;
					break;
				case 1:
					lpt = Framework.ELptName.LPT1;
					break;
				case 2:
					lpt = Framework.ELptName.LPT2;
					break;
				case 3:
					lpt = Framework.ELptName.LPT3;
					break;
				// With no selection (index −1), the value is treated as NO_LPT.
				default:
					lpt = Framework.ELptName.NO_LPT;
					break;
			}

			// Reset is enabled when any one of the nine values differs from its snapshot and
			// disabled when all match.
			if( (m_temp_logfile_path == m_txt_logfile_path.Text) &&
				(m_temp_workspace_path == m_txt_workspace_path.Text) &&
				(m_temp_file_path == m_txt_file_path.Text) &&
				(m_temp_email_address == m_txt_email_address.Text) &&
				(m_temp_use_proxy == m_chk_use_proxy.Checked) &&
				(lpt == m_lpt_name) &&
				(m_temp_remote_enabled == m_chk_remote_enable.Checked) &&
				(m_temp_remote_password == m_txt_password.Text) &&
				(m_temp_num_port == (int)m_num_port.Value))
			{
				m_btn_reset.Enabled = false;
			}
			else
			{
				m_btn_reset.Enabled = true;
			}
		}

		#endregion Private Methods


		#region Event Handlers

		/// <summary>
		/// OK button clicked - final checking invoked by this way
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_btn_ok_Click(object sender, System.EventArgs e)
		{
			// Applied to the workspace class
			DialogResult = DialogResult.OK;
			// Holds the message from each failed path check; the collected messages are shown
			// together at the end.
			string teststr;
			string microsquish = "";

			// The port is written to Board before any path is validated, so it takes effect even
			// if the dialog then stays open.
			if (Board.GetSchedulerIpPort() != (ushort)m_num_port.Value)
			{
				Board.SetSchedulerIpPort((ushort)m_num_port.Value);
			}

			// Remote access is rewritten only when the password or flag differs from the last
			// Board read.
			if ((m_remote_password != m_txt_password.Text) || (m_remote_enabled != m_chk_remote_enable.Checked))
			{
				Board.SetSchedulerRemoteAccess(m_chk_remote_enable.Checked, m_txt_password.Text);
			}
				
			// Stays LPT_ERROR when no combo entry is selected, and that value is what the event
			// then receives.
			Framework.ELptName lpt = Framework.ELptName.LPT_ERROR;

			switch(m_cmb_lpt.SelectedIndex)
			{
				case 0:
					lpt = Framework.ELptName.NO_LPT;
					break;

				case 1:
					lpt = Framework.ELptName.LPT1;
					break;

				case 2:
					lpt = Framework.ELptName.LPT2;
					break;

				case 3:
					lpt = Framework.ELptName.LPT3;
					break;
			}

			// Notify the other UI objects
			if (OnLptPortChanged != null)
			{
				// The event is raised on every OK, even when the port is unchanged and even when
				// path validation fails below.
				OnLptPortChanged(lpt);
			}


			// CheckPath returns null for an accepted path and otherwise a message, which is queued
			// for display.
			if ((teststr = ToolMethods.CheckPath(m_txt_logfile_path.Text)) != null)
			{
				// Setting None keeps the modal form open after this handler returns; the field
				// that failed last keeps the focus.
				DialogResult = DialogResult.None;
				microsquish += "Logfile error: " + teststr + "\r\n";
				m_txt_logfile_path.Focus();
			}
			else
			{
				// Set the new path for the logfile
				m_prefdialog_data.DefaultLogFilePath = m_txt_logfile_path.Text.Trim();
				// Adds a missing trailing backslash, so "C:\Logs" is stored as "C:\Logs\". An
				// empty trimmed path gives −1 on both sides, so nothing is appended.
				if (m_prefdialog_data.DefaultLogFilePath.LastIndexOf('\\') != m_prefdialog_data.DefaultLogFilePath.Length - 1) 
					m_prefdialog_data.DefaultLogFilePath += "\\";
			}


			if ((teststr = ToolMethods.CheckPath(m_txt_workspace_path.Text)) != null)
			{
				DialogResult = DialogResult.None;
				microsquish += "Workspace error: " + teststr + "\r\n";
				m_txt_workspace_path.Focus();
			}
			else
			{
				// Set the new worksapce path
				m_prefdialog_data.DefaultWorkspacePath = m_txt_workspace_path.Text.Trim();
				if (m_prefdialog_data.DefaultWorkspacePath.LastIndexOf('\\') != m_prefdialog_data.DefaultWorkspacePath.Length - 1) 
					m_prefdialog_data.DefaultWorkspacePath += "\\";
			}


			if ((teststr = ToolMethods.CheckPath(m_txt_file_path.Text)) != null)
			{
				DialogResult = DialogResult.None;
				microsquish += "Window error: " + teststr + "\r\n";
				m_txt_file_path.Focus();
			}
			else
			{
				// Set for default file path
				m_prefdialog_data.DefaultFilePath = m_txt_file_path.Text.Trim();
				if (m_prefdialog_data.DefaultFilePath.LastIndexOf('\\') != m_prefdialog_data.DefaultFilePath.Length - 1) 
					m_prefdialog_data.DefaultFilePath += "\\";
			}
		

			// Set the e-mail address, if changed.
			if (m_txt_email_address.Text != m_prefdialog_data.EMailAddress)
				m_prefdialog_data.EMailAddress = m_txt_email_address.Text;

			// Set the proxy setting, if changed.
			if (m_chk_use_proxy.Checked != m_prefdialog_data.UseIEProxySettings)
				m_prefdialog_data.UseIEProxySettings = m_chk_use_proxy.Checked;

			// E-mail and proxy were copied above even when a path failed; the message box lists
			// every failed path at once.
			if (DialogResult == DialogResult.OK)
				Close();
			else
				Framework.MessageBoxShow(this, microsquish, "Preferences");
		}
	

		/// <summary>
		/// Reset button clicked - back to orignal settings
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_btn_reset_Click(object sender, System.EventArgs e)
		{
			// Restores all data fields to their original values since the last save
			m_txt_logfile_path.Text = m_prefdialog_data.DefaultLogFilePath;
			// Restores from PrefDialogData, which an earlier OK may already have edited, so these
			// values can differ from the m_temp_* snapshots.
			m_txt_workspace_path.Text = m_prefdialog_data.DefaultWorkspacePath;
			m_txt_file_path.Text = m_prefdialog_data.DefaultFilePath;
			m_txt_email_address.Text = m_prefdialog_data.EMailAddress;
			// Read back from Board, so a port already written by an earlier OK is what gets
			// restored.
			m_num_port.Value = (decimal)Board.GetSchedulerIpPort();
			m_chk_use_proxy.Checked = m_prefdialog_data.UseIEProxySettings;

			// Refreshes the cached remote state from Board, so later OK comparisons use the
			// current Board values.
			Board.GetSchedulerRemoteAccess(ref m_remote_enabled, ref m_remote_password);
			
			m_txt_password.Text = m_remote_password;

			m_chk_remote_enable.Checked = m_remote_enabled;
			m_txt_password.Enabled = m_chk_remote_enable.Checked;

			// Restores the port the dialog was opened with, which this file never changes.
			switch(m_lpt_name)
			{
				case Framework.ELptName.NO_LPT:
					m_cmb_lpt.SelectedIndex = 0;
					break;

				case Framework.ELptName.LPT1:
					m_cmb_lpt.SelectedIndex = 1;
					break;

				case Framework.ELptName.LPT2:
					m_cmb_lpt.SelectedIndex = 2;
					break;

				case Framework.ELptName.LPT3:
					m_cmb_lpt.SelectedIndex = 3;
					break;
			}

			// set it so they can't change anything
			m_btn_reset.Enabled = false;
		}


		/// <summary>
		/// Browse for logfile button clicked
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_btn_logfile_path_Click(object sender, System.EventArgs e)
		{
			// Keeps the current text when the browse dialog returns null, such as on Cancel.
			string path_info = this.GetPathInfo("Select folder for 'Logfile' storage", m_txt_logfile_path.Text);
			if (path_info != null)
				m_txt_logfile_path.Text = path_info;

			// Called even when the text did not change, so the Reset state is re-evaluated after
			// every browse.
			TestReset();
		}


		/// <summary>
		/// Browse for workspace button clicked
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_btn_workspace_path_Click(object sender, System.EventArgs e)
		{
			string path_info = this.GetPathInfo("Select folder for 'Workspace' storage", m_txt_workspace_path.Text);
			if (path_info != null)
				m_txt_workspace_path.Text = path_info;

			TestReset();
		}


		/// <summary>
		/// Browse for window button clicked
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_btn_file_path_Click(object sender, System.EventArgs e)
		{
			string path_info = this.GetPathInfo("Select folder for 'Window' storage", m_txt_file_path.Text);
			if (path_info != null)
				m_txt_file_path.Text = path_info;

			TestReset();
		}


		/// <summary>
		/// Check if proxy in use changed
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_chk_use_proxy_CheckedChanged(object sender, System.EventArgs e)
		{
			TestReset();
		}


		/// <summary>
		/// Enable/disable remote management
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_chk_remote_enable_CheckedChanged(object sender, System.EventArgs e)
		{
			// The password box is editable only while remote access is checked.
			m_txt_password.Enabled = m_chk_remote_enable.Checked;

			// Enabling access with an empty password fills in a random one; its TextChanged then
			// runs TestReset as well.
			if (m_chk_remote_enable.Checked && m_txt_password.Text == "")
			{
				GenerateRandomPassword();
			}

			TestReset();
		}


		/// <summary>
		/// Check if LPT port changed
		/// </summary>
		///
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void m_cmb_lpt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Like the handlers below, this only re-evaluates whether Reset should be enabled.
			TestReset();
		}

		/// <summary>
		/// Center the window to the screen
		/// </summary>
		/// <param name="sender">The object which sent or issued event. The form itself</param>
		/// <param name="e">Any event argument</param>
		///
		private void PreferencesDialog_Load(object sender, System.EventArgs e)
		{
			// Centers the window to the screen
			ToolMethods.CenterToScreen(this);
		}

		#endregion Event Handlers


		#region Custom event handlers

		/// <summary>
		/// Checks to see if session information has changed because of IP Port control box.
		/// </summary>
		/// <param name="sender">The object which sent or issued event. The spin control itself</param>
		/// <param name="e">Any event argument</param>
		private void m_num_port_ValueChanged(object sender, System.EventArgs e)
		{
			TestReset();
		}


		/// <summary>
		/// Checks to see if email address has changed.
		/// </summary>
		/// <param name="sender">The object which sent or issued event. The field markes an email address</param>
		/// <param name="e">Any event argument</param>
		private void m_txt_email_address_TextChanged(object sender, System.EventArgs e)
		{
			TestReset();
		}

		/// <summary>
		/// Checks to see if a path has changed.
		/// </summary>
		/// <param name="sender">The object which sent or issued event. The field marks a path</param>
		/// <param name="e">Any event argument</param>
		private void m_txt_paths_TextChanged(object sender, System.EventArgs e)
		{
			TestReset();
		}

		/// <summary>
		/// Checks to see if password has changed.
		/// </summary>
		/// <param name="sender">The object which sent or issued event. The field marks a password.</param>
		/// <param name="e">Any event argument</param>
		private void m_txt_password_TextChanged(object sender, System.EventArgs e)
		{
			int pos;
			string pw;

			// String to validate
			string new_pw = "";

			// Returns early for the TextChanged raised by this handler's own rewrite of Text
			// below.
			if (m_lock_txt_changes) 
				return;

			// While the lock is set, the filtered text can be assigned without the handler running
			// again on itself.
			m_lock_txt_changes = true;

			// Save the current text
			pw = m_txt_password.Text;

			// Save the current caret position
			pos = m_txt_password.SelectionStart;

			// For each of the characters in the password
			for (int i = 0; i < m_txt_password.Text.Length; ++i)
			{
				// Characters 32–127 are kept. Each dropped character moves the caret back one; for
				// example, "ab\tc" with the caret at 4 becomes "abc" with the caret at 3.
				char chT = pw[i];

				// If the character is within the range of 32 - 127 ASCII
				if (chT <= 127 && chT >= 32)
				{
					// Add it to the list
					new_pw += chT.ToString();
				}
				else
				{
					// Must remember to change the caret position
					pos--;
				}
			}

			// If the texts are not equal, then a character was removed
			if (m_txt_password.Text != new_pw)
			{
				// Set the new text
				m_txt_password.Text = new_pw;

				// Set the caret position back to it's former glory
				m_txt_password.Select(pos, 0);
			}

			// Released before TestReset so that later user edits are filtered again.
			m_lock_txt_changes = false;

			// Only this outer call evaluates Reset, because the nested call returned early under
			// the lock.
			TestReset();
		}

		/// <summary>
		/// Handles the MouseEnter event of the path TextBoxes
		/// This will create a tool tip window that displays the content of the TextBox.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		///
		private void m_set_path_tooltip(object sender, System.EventArgs e)
		{
			// Create a tool tip window that contains the text of the TextBox
			m_tooltip_preferences.SetToolTip((TextBox)sender, ((TextBox) sender).Text);
		}

		/// <summary>
		/// Same as the path tooltip: on each mouse entry, the tooltip is set to the box's full
		/// current text.
		/// </summary>
		private void m_set_email_tooltip(object sender, System.EventArgs e)
		{
			// Create a tool tip window that contains the text of the TextBox
			m_tooltip_preferences.SetToolTip((TextBox)sender, ((TextBox) sender).Text);
		}


		/// <summary>
		/// Lets Escape close the form from any control before normal key handling runs.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Reacts only to key-down messages: WM_KEYDOWN (0x100) and WM_SYSKEYDOWN (0x104).
			if ((msg.Msg == 0x100) || (msg.Msg == 0x104))
			{
				switch (keyData)
				{
					case System.Windows.Forms.Keys.Escape:
					{
						// Closing from here does not set DialogResult itself, so the caller
						// receives the form's default result for a close.
						Close();
						break;
					}
				}
			}
			// The key still goes to the base handler after the form is closed.
			return base.ProcessCmdKey(ref msg, keyData);
		}


		#endregion Custom event handlers
	}
}

/*
 * Edits a list of remote board schedulers in a modal dialog, where the user adds, updates and
 * removes entries given by IPv4 address or DNS name, port and password. The constructor clones the
 * caller's list into a working list and a snapshot. Every edit changes the working list, passes it
 * into a BoardRemote object through UpdateRemoteBoard, reads it back and rebuilds the list view.
 * BoardRemote status events are marshalled to the UI thread with BeginInvoke and refresh the view.
 * OK raises SchedulersChangedEvent with the working list; Cancel restores the snapshot. Two flags
 * stop the text and selection handlers from re-entering while the code itself writes to the
 * controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Dialog for selecting remote boards
	/// </summary>
	public class IPAddressDialog : System.Windows.Forms.Form
	{
		// ---------------------------------------------------------
		// Constants

		private const String m_connecting_board = "Unknown";

		// ---------------------------------------------------------
		// Member Variables

		// Designer
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Row icons: UpdateListViewList uses image 0 for status "OK", 2 for the m_connecting_board
		/// status and 1 for any other status.
		/// </summary>
		private System.Windows.Forms.ImageList m_image_lst;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.Button m_btn_update;
		private System.Windows.Forms.GroupBox m_grp_status;
		private System.Windows.Forms.Label m_lbl_status;
		private System.Windows.Forms.Button m_btn_remove_all;
		private System.Windows.Forms.Button m_btn_remove;
		private System.Windows.Forms.Button m_btn_add;
		private System.Windows.Forms.GroupBox m_grp_input;
		private System.Windows.Forms.Label m_lbl_port;
		private System.Windows.Forms.TextBox m_txt_dns_name;
		private System.Windows.Forms.ComboBox m_cmb_adr_name;
		private System.Windows.Forms.Panel m_pnl_ip_adr;
		private System.Windows.Forms.Label m_lbl_pt_1;
		private System.Windows.Forms.TextBox m_txt_ip_4;
		private System.Windows.Forms.TextBox m_txt_ip_3;
		private System.Windows.Forms.TextBox m_txt_ip_2;
		private System.Windows.Forms.TextBox m_txt_ip_1;
		private System.Windows.Forms.TextBox m_txt_password;
		private System.Windows.Forms.Label m_lbl_password;
		private System.Windows.Forms.Label m_lbl_adr;
		private System.Windows.Forms.NumericUpDown m_num_port;
		/// <summary>
		/// Each row stores address, port, password and status as sub-items 1 to 4, after the empty
		/// item text, and its Tag holds the scheduler; UpdateInput reads these by position.
		/// </summary>
		private System.Windows.Forms.ListView m_lst_status;
		private System.Windows.Forms.ColumnHeader m_cln_status;
		private System.Windows.Forms.ColumnHeader m_cln_ip_address;
		private System.Windows.Forms.ColumnHeader m_cln_port;
		private System.Windows.Forms.ColumnHeader m_cln_password;

		private System.Windows.Forms.GroupBox m_groupbox_tcpip;
		private System.Windows.Forms.Label m_lbl_pt_3;
		private System.Windows.Forms.Label m_lbl_pt_2;

		/// <summary>
		/// Reused for every raise of SchedulersChangedEvent; OnUpdateSchedulerList sets its
		/// Schedulers property before each call.
		/// </summary>
		private EventArgsSchedulers m_schedulers_event_args;
		private SchedulersChangedEventHandler SchedulersChangedEventHandle;

		/// <summary>
		/// Subscribing and unsubscribing lock on the dialog, so concurrent add and remove calls
		/// cannot overwrite each other's handler list.
		/// </summary>
		public event SchedulersChangedEventHandler SchedulersChangedEvent
		{
			add
			{
				lock(this)
				{
					SchedulersChangedEventHandle += value;
				}
			}
			remove
			{
				lock(this)
				{
					SchedulersChangedEventHandle -= value;
				}
			}
		}

		// Other
		private bool m_lock_txt_changes;
		/// <summary>
		/// Set while the list selection handler runs CheckAddRemoveButtons, because a duplicate
		/// match there can select a row and raise that handler again.
		/// </summary>
		private bool m_lock_sel_changes;
		private string m_curr_ip_address;
		/// <summary>
		/// Password used by add and update; typed text reaches it only on Leave of the password box
		/// or on Enter in ProcessCmdKey.
		/// </summary>
		private string m_curr_password;
		private ushort m_curr_port;
		/// <summary>
		/// The four octet boxes from left to right, indexed by the box_index that ProcessCmdKey
		/// passes to IPAddressKeyboard.
		/// </summary>
		ArrayList m_ip_txt_box_list;
		/// <summary>
		/// Top-row and keypad digit keys; these are the only character keys the octet and port
		/// boxes accept.
		/// </summary>
		ArrayList m_valid_keys_list;
		/// <summary>
		/// Editing and navigation keys that pass through to the focused octet or port box.
		/// </summary>
		ArrayList m_valid_modify_keys_list;
		private I2cApi.DotNet.BoardRemote m_board_remote_obj;
		/// <summary>
		/// Working list; every edit changes it and OK publishes it.
		/// </summary>
		private I2cApi.DotNet.BoardRemote.Schedulers m_schedulers_list;
		/// <summary>
		/// Snapshot of the working list, retaken each time the dialog becomes visible; Cancel
		/// copies it back.
		/// </summary>
		private I2cApi.DotNet.BoardRemote.Schedulers m_schedulers_list_org;
		/// <summary>
		/// The scheduler last created, selected or edited; AddNewBoard and UpdateBoard look up its
		/// position after the refresh to select its row.
		/// </summary>
		private I2cApi.DotNet.BoardRemote.Scheduler m_dummy_scheduler;

		// ---------------------------------------------------------
		// Methods and properties

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) 
			{
				if (disposing && components != null) 
				{
					components.Dispose();
				}
			}
			// The BoardRemote object is disposed whatever the value of disposing, then set to null
			// so a second Dispose call skips it.
			if(m_board_remote_obj != null)
			{
				m_board_remote_obj.Dispose();
				m_board_remote_obj = null;
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPAddressDialog));
			this.m_image_lst = new System.Windows.Forms.ImageList(this.components);
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_groupbox_tcpip = new System.Windows.Forms.GroupBox();
			this.m_btn_update = new System.Windows.Forms.Button();
			this.m_grp_status = new System.Windows.Forms.GroupBox();
			this.m_lbl_status = new System.Windows.Forms.Label();
			this.m_btn_remove_all = new System.Windows.Forms.Button();
			this.m_btn_remove = new System.Windows.Forms.Button();
			this.m_btn_add = new System.Windows.Forms.Button();
			this.m_grp_input = new System.Windows.Forms.GroupBox();
			this.m_lbl_port = new System.Windows.Forms.Label();
			this.m_txt_dns_name = new System.Windows.Forms.TextBox();
			this.m_cmb_adr_name = new System.Windows.Forms.ComboBox();
			this.m_pnl_ip_adr = new System.Windows.Forms.Panel();
			this.m_lbl_pt_3 = new System.Windows.Forms.Label();
			this.m_lbl_pt_2 = new System.Windows.Forms.Label();
			this.m_lbl_pt_1 = new System.Windows.Forms.Label();
			this.m_txt_ip_4 = new System.Windows.Forms.TextBox();
			this.m_txt_ip_3 = new System.Windows.Forms.TextBox();
			this.m_txt_ip_2 = new System.Windows.Forms.TextBox();
			this.m_txt_ip_1 = new System.Windows.Forms.TextBox();
			this.m_txt_password = new System.Windows.Forms.TextBox();
			this.m_lbl_password = new System.Windows.Forms.Label();
			this.m_lbl_adr = new System.Windows.Forms.Label();
			this.m_num_port = new System.Windows.Forms.NumericUpDown();
			this.m_lst_status = new System.Windows.Forms.ListView();
			this.m_cln_status = new System.Windows.Forms.ColumnHeader();
			this.m_cln_ip_address = new System.Windows.Forms.ColumnHeader();
			this.m_cln_port = new System.Windows.Forms.ColumnHeader();
			this.m_cln_password = new System.Windows.Forms.ColumnHeader();
			this.m_groupbox_tcpip.SuspendLayout();
			this.m_grp_status.SuspendLayout();
			this.m_grp_input.SuspendLayout();
			this.m_pnl_ip_adr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_num_port)).BeginInit();
			this.SuspendLayout();
			// 
			// m_image_lst
			// 
			this.m_image_lst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_image_lst.ImageStream")));
			this.m_image_lst.TransparentColor = System.Drawing.Color.Transparent;
			this.m_image_lst.Images.SetKeyName(0, "");
			this.m_image_lst.Images.SetKeyName(1, "");
			this.m_image_lst.Images.SetKeyName(2, "");
			// 
			// m_btn_ok
			// 
			this.m_btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Location = new System.Drawing.Point(312, 325);
			this.m_btn_ok.Name = "m_btn_ok";
			this.m_btn_ok.Size = new System.Drawing.Size(72, 23);
			this.m_btn_ok.TabIndex = 19;
			this.m_btn_ok.Text = "OK";
			this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
			// 
			// m_btn_cancel
			// 
			this.m_btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Location = new System.Drawing.Point(392, 325);
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_btn_cancel.Size = new System.Drawing.Size(72, 23);
			this.m_btn_cancel.TabIndex = 20;
			this.m_btn_cancel.Text = "Cancel";
			this.m_btn_cancel.Click += new System.EventHandler(this.m_btn_cancel_Click);
			// 
			// m_groupbox_tcpip
			// 
			this.m_groupbox_tcpip.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.m_btn_update,
																						   this.m_grp_status,
																						   this.m_btn_remove_all,
																						   this.m_btn_remove,
																						   this.m_btn_add,
																						   this.m_grp_input,
																						   this.m_lst_status});
			this.m_groupbox_tcpip.Location = new System.Drawing.Point(8, 0);
			this.m_groupbox_tcpip.Name = "m_groupbox_tcpip";
			this.m_groupbox_tcpip.Size = new System.Drawing.Size(456, 319);
			this.m_groupbox_tcpip.TabIndex = 22;
			this.m_groupbox_tcpip.TabStop = false;
			// 
			// m_btn_update
			// 
			this.m_btn_update.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.m_btn_update.Location = new System.Drawing.Point(72, 214);
			this.m_btn_update.Name = "m_btn_update";
			this.m_btn_update.Size = new System.Drawing.Size(56, 23);
			this.m_btn_update.TabIndex = 23;
			this.m_btn_update.Text = "Update";
			this.m_btn_update.Click += new System.EventHandler(this.m_btn_update_Click);
			// 
			// m_grp_status
			// 
			this.m_grp_status.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_grp_status.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.m_lbl_status});
			this.m_grp_status.Location = new System.Drawing.Point(8, 243);
			this.m_grp_status.Name = "m_grp_status";
			this.m_grp_status.Size = new System.Drawing.Size(440, 68);
			this.m_grp_status.TabIndex = 21;
			this.m_grp_status.TabStop = false;
			this.m_grp_status.Text = "Status";
			// 
			// m_lbl_status
			// 
			this.m_lbl_status.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lbl_status.Location = new System.Drawing.Point(3, 16);
			this.m_lbl_status.Name = "m_lbl_status";
			this.m_lbl_status.Size = new System.Drawing.Size(434, 49);
			this.m_lbl_status.TabIndex = 0;
			// 
			// m_btn_remove_all
			// 
			this.m_btn_remove_all.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_btn_remove_all.Location = new System.Drawing.Point(376, 214);
			this.m_btn_remove_all.Name = "m_btn_remove_all";
			this.m_btn_remove_all.Size = new System.Drawing.Size(72, 23);
			this.m_btn_remove_all.TabIndex = 25;
			this.m_btn_remove_all.Text = "Remove All";
			this.m_btn_remove_all.Click += new System.EventHandler(this.m_btn_remove_all_Click);
			// 
			// m_btn_remove
			// 
			this.m_btn_remove.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.m_btn_remove.Enabled = false;
			this.m_btn_remove.Location = new System.Drawing.Point(136, 214);
			this.m_btn_remove.Name = "m_btn_remove";
			this.m_btn_remove.Size = new System.Drawing.Size(56, 23);
			this.m_btn_remove.TabIndex = 24;
			this.m_btn_remove.Text = "Remove";
			this.m_btn_remove.Click += new System.EventHandler(this.m_btn_remove_Click);
			// 
			// m_btn_add
			// 
			this.m_btn_add.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.m_btn_add.Location = new System.Drawing.Point(8, 214);
			this.m_btn_add.Name = "m_btn_add";
			this.m_btn_add.Size = new System.Drawing.Size(56, 23);
			this.m_btn_add.TabIndex = 22;
			this.m_btn_add.Text = "Add";
			this.m_btn_add.Click += new System.EventHandler(this.m_btn_add_Click);
			// 
			// m_grp_input
			// 
			this.m_grp_input.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_grp_input.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.m_lbl_port,
																					  this.m_txt_dns_name,
																					  this.m_cmb_adr_name,
																					  this.m_pnl_ip_adr,
																					  this.m_txt_password,
																					  this.m_lbl_password,
																					  this.m_lbl_adr,
																					  this.m_num_port});
			this.m_grp_input.Location = new System.Drawing.Point(8, 136);
			this.m_grp_input.Name = "m_grp_input";
			this.m_grp_input.Size = new System.Drawing.Size(440, 72);
			this.m_grp_input.TabIndex = 20;
			this.m_grp_input.TabStop = false;
			// 
			// m_lbl_port
			// 
			this.m_lbl_port.AutoSize = true;
			this.m_lbl_port.Location = new System.Drawing.Point(344, 18);
			this.m_lbl_port.Name = "m_lbl_port";
			this.m_lbl_port.Size = new System.Drawing.Size(26, 13);
			this.m_lbl_port.TabIndex = 16;
			this.m_lbl_port.Text = "Port";
			// 
			// m_txt_dns_name
			// 
			this.m_txt_dns_name.Location = new System.Drawing.Point(96, 16);
			this.m_txt_dns_name.Name = "m_txt_dns_name";
			this.m_txt_dns_name.Size = new System.Drawing.Size(176, 20);
			this.m_txt_dns_name.TabIndex = 10;
			this.m_txt_dns_name.Leave += new System.EventHandler(this.m_txt_dns_name_Leave);
			this.m_txt_dns_name.TextChanged += new System.EventHandler(this.m_txt_dns_name_TextChanged);
			// 
			// m_cmb_adr_name
			// 
			this.m_cmb_adr_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_adr_name.Items.AddRange(new object[] {
																"IP Address",
																"DNS Name"});
			this.m_cmb_adr_name.Location = new System.Drawing.Point(8, 16);
			this.m_cmb_adr_name.Name = "m_cmb_adr_name";
			this.m_cmb_adr_name.Size = new System.Drawing.Size(80, 21);
			this.m_cmb_adr_name.TabIndex = 9;
			this.m_cmb_adr_name.SelectedIndexChanged += new System.EventHandler(this.m_cmb_adr_name_SelectedIndexChanged);
			// 
			// m_pnl_ip_adr
			// 
			this.m_pnl_ip_adr.BackColor = System.Drawing.SystemColors.Window;
			this.m_pnl_ip_adr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_pnl_ip_adr.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.m_lbl_pt_3,
																					   this.m_lbl_pt_2,
																					   this.m_lbl_pt_1,
																					   this.m_txt_ip_4,
																					   this.m_txt_ip_3,
																					   this.m_txt_ip_2,
																					   this.m_txt_ip_1});
			this.m_pnl_ip_adr.Location = new System.Drawing.Point(96, 16);
			this.m_pnl_ip_adr.Name = "m_pnl_ip_adr";
			this.m_pnl_ip_adr.Size = new System.Drawing.Size(173, 20);
			this.m_pnl_ip_adr.TabIndex = 10;
			// 
			// m_lbl_pt_3
			// 
			this.m_lbl_pt_3.AutoSize = true;
			this.m_lbl_pt_3.Location = new System.Drawing.Point(130, 1);
			this.m_lbl_pt_3.Name = "m_lbl_pt_3";
			this.m_lbl_pt_3.Size = new System.Drawing.Size(10, 13);
			this.m_lbl_pt_3.TabIndex = 16;
			this.m_lbl_pt_3.Text = ".";
			// 
			// m_lbl_pt_2
			// 
			this.m_lbl_pt_2.AutoSize = true;
			this.m_lbl_pt_2.Location = new System.Drawing.Point(83, 1);
			this.m_lbl_pt_2.Name = "m_lbl_pt_2";
			this.m_lbl_pt_2.Size = new System.Drawing.Size(10, 13);
			this.m_lbl_pt_2.TabIndex = 15;
			this.m_lbl_pt_2.Text = ".";
			// 
			// m_lbl_pt_1
			// 
			this.m_lbl_pt_1.AutoSize = true;
			this.m_lbl_pt_1.Location = new System.Drawing.Point(36, 1);
			this.m_lbl_pt_1.Name = "m_lbl_pt_1";
			this.m_lbl_pt_1.Size = new System.Drawing.Size(10, 13);
			this.m_lbl_pt_1.TabIndex = 14;
			this.m_lbl_pt_1.Text = ".";
			// 
			// m_txt_ip_4
			// 
			this.m_txt_ip_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txt_ip_4.Location = new System.Drawing.Point(141, 3);
			this.m_txt_ip_4.MaxLength = 3;
			this.m_txt_ip_4.Name = "m_txt_ip_4";
			this.m_txt_ip_4.Size = new System.Drawing.Size(32, 13);
			this.m_txt_ip_4.TabIndex = 13;
			this.m_txt_ip_4.Text = "0";
			this.m_txt_ip_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_ip_4.Leave += new System.EventHandler(this.m_txt_ip_Leave);
			this.m_txt_ip_4.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
			// 
			// m_txt_ip_3
			// 
			this.m_txt_ip_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txt_ip_3.Location = new System.Drawing.Point(94, 3);
			this.m_txt_ip_3.MaxLength = 3;
			this.m_txt_ip_3.Name = "m_txt_ip_3";
			this.m_txt_ip_3.Size = new System.Drawing.Size(32, 13);
			this.m_txt_ip_3.TabIndex = 12;
			this.m_txt_ip_3.Text = "0";
			this.m_txt_ip_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_ip_3.Leave += new System.EventHandler(this.m_txt_ip_Leave);
			this.m_txt_ip_3.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
			// 
			// m_txt_ip_2
			// 
			this.m_txt_ip_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txt_ip_2.Location = new System.Drawing.Point(47, 3);
			this.m_txt_ip_2.MaxLength = 3;
			this.m_txt_ip_2.Name = "m_txt_ip_2";
			this.m_txt_ip_2.Size = new System.Drawing.Size(32, 13);
			this.m_txt_ip_2.TabIndex = 11;
			this.m_txt_ip_2.Text = "0";
			this.m_txt_ip_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_ip_2.Leave += new System.EventHandler(this.m_txt_ip_Leave);
			this.m_txt_ip_2.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
			// 
			// m_txt_ip_1
			// 
			this.m_txt_ip_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txt_ip_1.Location = new System.Drawing.Point(-1, 3);
			this.m_txt_ip_1.MaxLength = 3;
			this.m_txt_ip_1.Name = "m_txt_ip_1";
			this.m_txt_ip_1.Size = new System.Drawing.Size(32, 13);
			this.m_txt_ip_1.TabIndex = 10;
			this.m_txt_ip_1.Text = "0";
			this.m_txt_ip_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_txt_ip_1.Leave += new System.EventHandler(this.m_txt_ip_Leave);
			this.m_txt_ip_1.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
			// 
			// m_txt_password
			// 
			this.m_txt_password.Location = new System.Drawing.Point(96, 40);
			this.m_txt_password.MaxLength = 8;
			this.m_txt_password.Name = "m_txt_password";
			this.m_txt_password.Size = new System.Drawing.Size(336, 20);
			this.m_txt_password.TabIndex = 14;
			this.m_txt_password.Leave += new System.EventHandler(this.m_txt_password_Leave);
			this.m_txt_password.TextChanged += new System.EventHandler(this.m_txt_password_TextChanged);
			// 
			// m_lbl_password
			// 
			this.m_lbl_password.AutoSize = true;
			this.m_lbl_password.Location = new System.Drawing.Point(8, 42);
			this.m_lbl_password.Name = "m_lbl_password";
			this.m_lbl_password.Size = new System.Drawing.Size(53, 13);
			this.m_lbl_password.TabIndex = 1;
			this.m_lbl_password.Text = "Password";
			// 
			// m_lbl_adr
			// 
			this.m_lbl_adr.AutoSize = true;
			this.m_lbl_adr.Location = new System.Drawing.Point(8, 18);
			this.m_lbl_adr.Name = "m_lbl_adr";
			this.m_lbl_adr.Size = new System.Drawing.Size(57, 13);
			this.m_lbl_adr.TabIndex = 0;
			this.m_lbl_adr.Text = "IP address";
			// 
			// m_num_port
			// 
			this.m_num_port.Location = new System.Drawing.Point(376, 16);
			this.m_num_port.Maximum = new System.Decimal(new int[] {
																	   65535,
																	   0,
																	   0,
																	   0});
			this.m_num_port.Name = "m_num_port";
			this.m_num_port.Size = new System.Drawing.Size(56, 20);
			this.m_num_port.TabIndex = 21;
			this.m_num_port.Value = new System.Decimal(new int[] {
																	 3000,
																	 0,
																	 0,
																	 0});
			this.m_num_port.Leave += new System.EventHandler(this.m_num_port_Leave);
			// 
			// m_lst_status
			// 
			this.m_lst_status.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_lst_status.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.m_cln_status,
																						   this.m_cln_ip_address,
																						   this.m_cln_port,
																						   this.m_cln_password});
			this.m_lst_status.FullRowSelect = true;
			this.m_lst_status.GridLines = true;
			this.m_lst_status.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_lst_status.HideSelection = false;
			this.m_lst_status.Location = new System.Drawing.Point(8, 16);
			this.m_lst_status.MultiSelect = false;
			this.m_lst_status.Name = "m_lst_status";
			this.m_lst_status.Size = new System.Drawing.Size(440, 114);
			this.m_lst_status.SmallImageList = this.m_image_lst;
			this.m_lst_status.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.m_lst_status.TabIndex = 19;
			this.m_lst_status.UseCompatibleStateImageBehavior = false;
			this.m_lst_status.View = System.Windows.Forms.View.Details;
			this.m_lst_status.SelectedIndexChanged += new System.EventHandler(this.m_lst_status_SelectedIndexChanged);
			// 
			// m_cln_status
			// 
			this.m_cln_status.Text = "Status";
			this.m_cln_status.Width = 45;
			// 
			// m_cln_ip_address
			// 
			this.m_cln_ip_address.Text = "IP Address / DNS Name";
			this.m_cln_ip_address.Width = 144;
			// 
			// m_cln_port
			// 
			this.m_cln_port.Text = "Port";
			this.m_cln_port.Width = 83;
			// 
			// m_cln_password
			// 
			this.m_cln_password.Text = "Password";
			this.m_cln_password.Width = 164;
			// 
			// IPAddressDialog
			// 
			this.AcceptButton = this.m_btn_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_cancel;
			this.ClientSize = new System.Drawing.Size(472, 354);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_groupbox_tcpip,
																		  this.m_btn_cancel,
																		  this.m_btn_ok});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(478, 1000);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(478, 312);
			this.Name = "IPAddressDialog";
			this.ShowInTaskbar = false;
			this.Text = "TCP/IP Setting";
			this.VisibleChanged += new System.EventHandler(this.IPAddressDialog_VisibleChanged);
			this.m_groupbox_tcpip.ResumeLayout(false);
			this.m_grp_status.ResumeLayout(false);
			this.m_grp_input.ResumeLayout(false);
			this.m_grp_input.PerformLayout();
			this.m_pnl_ip_adr.ResumeLayout(false);
			this.m_pnl_ip_adr.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_num_port)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public IPAddressDialog(I2cApi.DotNet.BoardRemote.Schedulers schedulers_list)
		{
			// The controls must exist before InitMemberVariables sets their values and collects
			// the octet boxes.
			InitializeComponent();
			InitMemberVariables(schedulers_list);
		}

		/// <summary>
		/// Hides Form.ShowDialog. After the modal loop ends by OK, Cancel or Escape, the working
		/// list is passed to the remote object again and the view is rebuilt. It returns OK
		/// whichever way the dialog was closed.
		/// </summary>
		public DialogResult ShowDialog()
		{
			base.ShowDialog();

			UpdateRemoteBoard();
			UpdateListViewList();
			return DialogResult.OK;
		}

		private void OnUpdateSchedulerList()
		{
			// Nothing is sent when no handler is subscribed.
			if (SchedulersChangedEventHandle != null)
			{
				m_schedulers_event_args.Schedulers = m_schedulers_list;
				SchedulersChangedEventHandle(this, m_schedulers_event_args);
			}
		}

		private void InitMemberVariables(I2cApi.DotNet.BoardRemote.Schedulers schedulers_list_org)
		{
			m_schedulers_event_args = new EventArgsSchedulers();

			m_num_port.Minimum = 0;
			m_num_port.Maximum = 65535;
			m_num_port.Value = 3000;
			m_curr_port = (ushort)m_num_port.Value;

			m_cmb_adr_name.SelectedIndex = 0;
			m_curr_ip_address = "0.0.0.0";
			m_curr_password = "";

			m_lock_txt_changes = false;
			m_lock_sel_changes = false;

			m_ip_txt_box_list = new ArrayList();
			m_ip_txt_box_list.Add(m_txt_ip_1);
			m_ip_txt_box_list.Add(m_txt_ip_2);
			m_ip_txt_box_list.Add(m_txt_ip_3);
			m_ip_txt_box_list.Add(m_txt_ip_4);

			m_valid_modify_keys_list = new ArrayList();
			m_valid_modify_keys_list.Add( Keys.Delete );
			m_valid_modify_keys_list.Add( Keys.Back );
			m_valid_modify_keys_list.Add( Keys.Up );
			m_valid_modify_keys_list.Add( Keys.Down );
			m_valid_modify_keys_list.Add( Keys.Left );
			m_valid_modify_keys_list.Add( Keys.Right );
			m_valid_modify_keys_list.Add( Keys.Enter );
			m_valid_modify_keys_list.Add( Keys.Next );
			m_valid_modify_keys_list.Add( Keys.End );
			m_valid_modify_keys_list.Add( Keys.Home );
			m_valid_modify_keys_list.Add( Keys.Tab );

			m_valid_keys_list = new ArrayList();
			m_valid_keys_list.Add( Keys.NumPad0 );
			m_valid_keys_list.Add( Keys.NumPad1 );
			m_valid_keys_list.Add( Keys.NumPad2 );
			m_valid_keys_list.Add( Keys.NumPad3 );
			m_valid_keys_list.Add( Keys.NumPad4 );
			m_valid_keys_list.Add( Keys.NumPad5 );
			m_valid_keys_list.Add( Keys.NumPad6 );
			m_valid_keys_list.Add( Keys.NumPad7 );
			m_valid_keys_list.Add( Keys.NumPad8 );
			m_valid_keys_list.Add( Keys.NumPad9 );
			m_valid_keys_list.Add( Keys.D0 );
			m_valid_keys_list.Add( Keys.D1 );
			m_valid_keys_list.Add( Keys.D2 );
			m_valid_keys_list.Add( Keys.D3 );
			m_valid_keys_list.Add( Keys.D4 );
			m_valid_keys_list.Add( Keys.D5 );
			m_valid_keys_list.Add( Keys.D6 );
			m_valid_keys_list.Add( Keys.D7 );
			m_valid_keys_list.Add( Keys.D8 );
			m_valid_keys_list.Add( Keys.D9 );

			// The working list and the snapshot both come from Clone calls, not from the caller's
			// object.
			m_schedulers_list = (I2cApi.DotNet.BoardRemote.Schedulers)schedulers_list_org.Clone();
			m_schedulers_list_org = (I2cApi.DotNet.BoardRemote.Schedulers)m_schedulers_list.Clone();
			m_board_remote_obj = new I2cApi.DotNet.BoardRemote();
			// Status events may come in from here on; the handler drops them until the window
			// handle exists.
			m_board_remote_obj.SchedulerStatusChanged += new EventHandler(m_board_remote_obj_OnSchedulerStatusChanged);
		}

		private void InitDialog()
		{
			// Runs each time the dialog becomes visible. It passes the working list to the remote
			// object, takes a new Cancel snapshot of what comes back, and fills the view.
			m_lock_sel_changes = false;

			UpdateRemoteBoard();
			m_schedulers_list_org = (I2cApi.DotNet.BoardRemote.Schedulers)m_schedulers_list.Clone();
			UpdateListViewList();
		}

		delegate void UpdateDelegate();
		
		private void m_board_remote_obj_OnSchedulerStatusChanged(object sender, EventArgs e)
		{
			// BeginInvoke needs a created window handle, so events that arrive earlier are
			// dropped; the refresh itself runs later on the UI thread.
			if(!Created)
			{
				return;
			}
			BeginInvoke(new UpdateDelegate(this.UpdateHandlerBackend));
		}

		private void UpdateHandlerBackend()
		{
			// The selection is kept by row position, not by scheduler: the index selected before
			// the rebuild is selected again afterwards.
			int selected_item_idx = -1;

			if(m_lst_status.SelectedItems.Count > 0)
			{
				selected_item_idx = m_lst_status.SelectedIndices[0];
			}

			// Takes the remote object's list as the working list so that new statuses show up.
			m_schedulers_list = m_board_remote_obj.SchedulerList;
			UpdateListViewList();

			if(selected_item_idx != -1)
			{
				m_lst_status.Items[selected_item_idx].Selected = true;
			}
		}

		private void IPAddressDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				InitDialog();
			}
		}

		/// <summary>
		/// Ip Text changed
		/// </summary>
		private void m_txt_ip_TextChanged(object sender, System.EventArgs e)
		{
			uint ip_value;

			TextBox txt_box = (TextBox)sender;
			// An empty box is left alone here; CheckIPTextBoxes turns it into 0 on Leave.
			if (txt_box.Text.Length == 0)
			{
				return;
			}

			// The lock stops re-entry when this handler empties the box, and skips the handler
			// while ClearInput or UpdateInput fill the boxes.
			if (m_lock_txt_changes) return;
			m_lock_txt_changes = true;

			// A third digit moves focus to the next octet box; the fourth box keeps focus.
			if (txt_box.Text.Length == 3)
			{
				if (txt_box.Name.ToString() == "m_txt_ip_1")
				{
					m_txt_ip_2.Focus();
				}
				else if (txt_box.Name.ToString() == "m_txt_ip_2")
				{
					m_txt_ip_3.Focus();
				}
				else if (txt_box.Name.ToString() == "m_txt_ip_3")
				{
					m_txt_ip_4.Focus();
				}
			}

			// The key filter lets only digits through; pasted text that is not a number empties
			// the box. Values are clamped to 223 or 255 only on Leave.
			try
			{
				ip_value = Convert.ToUInt16(txt_box.Text);
			}
			catch (Exception)
			{
				txt_box.Text = "";
				m_lock_txt_changes = false;
				return;
			}

			if (txt_box.Name.ToString() == "m_txt_ip_1") ParseCurrIPAdr(ip_value, 1);
			else if (txt_box.Name.ToString() == "m_txt_ip_2") ParseCurrIPAdr(ip_value, 2);
			else if (txt_box.Name.ToString() == "m_txt_ip_3") ParseCurrIPAdr(ip_value, 3);
			else ParseCurrIPAdr(ip_value, 4);

			CheckAddRemoveButtons();

			m_lock_txt_changes = false;

		}

		/// <summary>
		/// Ip Text leave
		/// </summary>
		private void m_txt_ip_Leave(object sender, System.EventArgs e)
		{
			TextBox txt= (TextBox)sender;
			// Clamping waits until Leave, so a partly typed value is not changed while the user is
			// still typing.
			CheckIPTextBoxes(txt);
			CheckAddRemoveButtons();
		}

		private void m_txt_password_TextChanged(object sender, System.EventArgs e)
		{

			int sel;
			string org;
			// Keeps only printable ASCII (codes 32 to 127) and moves the caret back one place for
			// each dropped character. For example, pasting a tab after "ab" gives "ab" with the
			// caret at 2 instead of 3. m_curr_password is not updated here.
			string new_val = "";

			// lock
			if (m_lock_txt_changes) return;
			m_lock_txt_changes = true;

			// save orginal and selection start
			org = m_txt_password.Text;
			sel = m_txt_password.SelectionStart;

			// remove all characters not allowed
			for (int loop = 0; loop < m_txt_password.Text.Length; loop++ )
			{
				int val = org[loop];
				if (val < 128 && (val >= 32))
				{
					new_val += ((char)val).ToString();
				}
				else
				{
					sel--;
				}
			}

			// if text changed, restore values
			if (m_txt_password.Text != new_val)
			{
				// Setting Text raises this handler again; the held lock makes that nested call
				// return at once.
				m_txt_password.Text = new_val;
				m_txt_password.Select(sel, 0);
			}

			// check add or remove
			CheckAddRemoveButtons();

			// unlock
			m_lock_txt_changes = false;
		}

		private void m_txt_password_Leave(object sender, System.EventArgs e)
		{

			// Skipped while code is filling the fields, so only user edits are copied.
			if (m_lock_txt_changes) return;
			m_curr_password = m_txt_password.Text;

			// check add or remove
			CheckAddRemoveButtons();
		}

		private void m_txt_dns_name_TextChanged(object sender, System.EventArgs e)
		{
			int sel;
			string org;
			// Same printable-ASCII filter as the password box. The DNS text is read straight from
			// the box wherever it is needed, not kept in a field.
			string new_val = "";

			// lock
			if (m_lock_txt_changes) return;
			m_lock_txt_changes = true;

			// save orginal and selection start
			org = m_txt_dns_name.Text;
			sel = m_txt_dns_name.SelectionStart;

			// remove all characters not allowed
			for (int loop = 0; loop < m_txt_dns_name.Text.Length; loop++ )
			{
				int val = org[loop];
				if (val < 128 && (val >= 32))
				{
					new_val += ((char)val).ToString();
				}
				else
				{
					sel--;
				}
			}

			// if text changed, restore values
			if (m_txt_dns_name.Text != new_val)
			{
				m_txt_dns_name.Text = new_val;
				m_txt_dns_name.Select(sel, 0);
			}

			// check add or remove
			CheckAddRemoveButtons();

			// unlock
			m_lock_txt_changes = false;
		}

		private void m_txt_dns_name_Leave(object sender, System.EventArgs e)
		{
			if (m_lock_txt_changes) return;
			CheckAddRemoveButtons();
		}

		/// <summary>
		/// Publishes the updated schedulers
		/// </summary>
		private void m_btn_ok_Click(object sender, System.EventArgs e)
		{
			// Runs before the form closes with DialogResult.OK, so subscribers receive the list as
			// edited.
			OnUpdateSchedulerList();
		}

		private void m_btn_add_Click(object sender, System.EventArgs e)
		{
			AddNewBoard();
		}


		private void m_btn_update_Click(object sender, System.EventArgs e)
		{
			UpdateBoard();	
		}

		private void m_btn_remove_Click(object sender, System.EventArgs e)
		{
			RemoveBoard();
		}


		private void m_btn_remove_all_Click(object sender, System.EventArgs e)
		{
			RemoveAllBoards();
		}


		private void m_lst_status_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// Clearing the selection resets all inputs to their defaults.
			if (m_lst_status.SelectedIndices.Count == 0)
			{
				m_btn_remove.Enabled = false;

				ClearInput();
				CheckAddRemoveButtons();
				return;
			}

			m_btn_remove.Enabled = true;

			// UpdateInput can switch the address combo, whose handler resets the buttons, so the
			// button check has to come after it.
			UpdateInput(m_lst_status.SelectedItems[0]);

			// CheckIPAddressDoubled can select a row, which raises this handler again; the flag
			// stops that nested button check.
			if (m_lock_sel_changes == true) return;
			m_lock_sel_changes = true;
			CheckAddRemoveButtons();
			m_lock_sel_changes = false;
		}


		private void m_cmb_adr_name_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// Index 0 shows the octet panel and index 1 the DNS box. The rest of the class tells
			// the two modes apart by m_txt_dns_name.Visible.
			if (m_cmb_adr_name.SelectedIndex == 0)
			{
				m_pnl_ip_adr.Visible = true;
				m_txt_dns_name.Visible = false;
			}
			else
			{
				m_pnl_ip_adr.Visible = false;
				m_txt_dns_name.Visible = true;
			}

			// Does nothing when this runs from UpdateInput, because the text lock is held then.
			ClearInput();

			m_btn_add.Enabled = true;
			m_btn_update.Enabled = false;
			m_btn_remove.Enabled = false;
		}


		private void m_num_port_Leave(object sender, System.EventArgs e)
		{
			// The port reaches m_curr_port only here, in ClearInput, in UpdateInput and in
			// UpdateBoard; AddNewBoard uses the stored value.
			m_curr_port = (ushort)m_num_port.Value;
		}

		private void ParseCurrIPAdr(uint ip_value, int position)
		{
			uint val_1 = 0;
			uint val_2 = 0;
			uint val_3 = 0;
			uint val_4 = 0;

			// split current ip adress into components
			string[] str_val = m_curr_ip_address.Split(new char[] { '.' });

			val_1 = Convert.ToUInt16(str_val[0]);
			val_2 = Convert.ToUInt16(str_val[1]);
			val_3 = Convert.ToUInt16(str_val[2]);
			val_4 = Convert.ToUInt16(str_val[3]);

			switch (position)
			{
				case 1: val_1 = ip_value;
					break;
				case 2: val_2 = ip_value;
					break;
				case 3: val_3 = ip_value;
					break;
				case 4: val_4 = ip_value;
					break;
			}
			m_curr_ip_address = val_1.ToString() + "." + val_2.ToString() + "." + val_3.ToString() + "." + val_4.ToString();
		}

		/// <summary>
		/// send remote schedulers
		/// </summary>
		private void UpdateRemoteBoard()
		{
			// Assigns the list and reads it back, so afterwards the working list is whatever the
			// remote object returns.
			m_board_remote_obj.SchedulerList = m_schedulers_list;
			m_schedulers_list = m_board_remote_obj.SchedulerList;
		}

		/// <summary>
		/// Check that the ip-adress doesn't already exist
		/// </summary>
		private bool CheckIPAddressDoubled(bool ip_address)
		{
			// The parameter is true in DNS mode, because callers pass m_txt_dns_name.Visible. The
			// method returns true when no entry matches, which enables Add, and false on a match
			// or on an empty list. In IP mode, entries shaped like dotted numbers are compared
			// with m_curr_ip_address; in DNS mode, the other entries are compared with the DNS
			// text.
			bool add_button_state = true;
			String adress;
			if (m_schedulers_list.Count == 0) return false;

			for(int loop = 0; loop < m_schedulers_list.Count; loop++)
			{
				adress = m_schedulers_list[loop].remote_address;
				if(ip_address == false)
				{
					// O > check ip adress
					if (CheckIPAddress(adress))
					{
						if (adress == m_curr_ip_address)
						{
							// With nothing selected, a match selects its row so that Update and
							// Remove act on it. The row index is loop - 1 because the view leaves
							// out entry 0.
							if(m_lst_status.SelectedIndices.Count == 0)
							{
								if(adress != "0.0.0.0")
								{
									m_lst_status.Items[loop - 1].Selected = true;
								}
							}

							return false;
						}
					}
				}
				else
				{
					// O > check dns name
					if (CheckIPAddress(adress) == false)
					{
						if (adress == m_txt_dns_name.Text)
						{
							// Same row selection on a match as in the IP branch.
							if(m_lst_status.SelectedIndices.Count == 0)
							{
								if(adress != "0.0.0.0")
								{
									m_lst_status.Items[loop - 1].Selected = true;
								}
							}

							return false;
						}
					}

				}
			}
			return add_button_state;
		}

		/// <summary>
		/// Check that it's a valid IP-adress
		/// </summary>
		private bool CheckIPAddress(String ip_adr)
		{
			String[] numbers_str;
			String nums = "0123456789";
			int ix, jx;
			numbers_str = ip_adr.Split(new char[] { '.' });

			if (numbers_str.Length != 4) return false;

			for (ix = 0; ix < numbers_str.Length; ix++)
			{
				for (jx = 0; jx < numbers_str[ix].Length; jx++)
				{
					if (nums.IndexOf(numbers_str[ix].Substring(jx, 1)) < 0)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Clears the input fields
		/// </summary>
		private void ClearInput()
		{
			// Returns without clearing when the text lock is already held, for example when the
			// combo change comes from UpdateInput.
			if (m_lock_txt_changes)
			{
				return;
			}
			m_lock_txt_changes = true;

			m_curr_ip_address = "0.0.0.0";
			m_curr_password = "";

			// The held lock makes the TextChanged handlers skip these writes.
			m_txt_ip_1.Text = "0";
			m_txt_ip_2.Text = "0";
			m_txt_ip_3.Text = "0";
			m_txt_ip_4.Text = "0";
			m_txt_dns_name.Text = "";

			m_num_port.Value = 3000;
			m_curr_port = (ushort)m_num_port.Value;

			m_txt_password.Text = "";

			m_lbl_status.Text = "";

			m_lock_txt_changes = false;
		}

		/// <summary>
		/// Update inputs from ListViewItem
		/// </summary>
		private void UpdateInput(ListViewItem item)
		{
			if (m_lock_txt_changes) return;
			m_lock_txt_changes = true;

			// Read before the combo is switched; a port sub-item that is not a number throws here.
			ushort port = Convert.ToUInt16(item.SubItems[2].Text.ToString());

			m_curr_password = item.SubItems[3].Text.ToString();

			// split current ip adress into components
			if (CheckIPAddress(item.SubItems[1].Text.ToString()) == true)
			{
				// Setting the index raises the combo handler, which shows the matching input and
				// resets the buttons; its ClearInput call is skipped because the lock is held.
				m_cmb_adr_name.SelectedIndex = 0;
				m_curr_ip_address = item.SubItems[1].Text.ToString();

				string[] str_val = m_curr_ip_address.Split(new char[] { '.' });
				if (str_val.Length == 4)
				{
					m_txt_ip_1.Text = str_val[0];
					m_txt_ip_2.Text = str_val[1];
					m_txt_ip_3.Text = str_val[2];
					m_txt_ip_4.Text = str_val[3];
				}
			}
			else
			{
				// For a DNS entry, m_curr_ip_address keeps its previous value.
				m_cmb_adr_name.SelectedIndex = 1;
				m_txt_dns_name.Text = item.SubItems[1].Text.ToString();
			}

			m_txt_password.Text = m_curr_password;

			m_num_port.Value = port;
			m_curr_port = (ushort)m_num_port.Value;

			m_lbl_status.Text = item.SubItems[4].Text.ToString();

			m_dummy_scheduler = (I2cApi.DotNet.BoardRemote.Scheduler) item.Tag;

			m_lock_txt_changes = false;
		}

		private void UpdateListViewList()
		{
			m_lst_status.BeginUpdate();
			m_lst_status.Items.Clear();

			// Starts at 1, so entry 0 of the working list never shows. Code that turns a list
			// index into a row subtracts 1.
			for (int loop = 1; loop < m_schedulers_list.Count; loop++)
			{
				ListViewItem item = new ListViewItem();
				item.Tag = m_schedulers_list[loop];

				String status = m_schedulers_list[loop].Status;
				String remote_address = m_schedulers_list[loop].remote_address;

				// Picks the row icon from the status text.
				if (status == "OK")
				{
					item.ImageIndex = 0;
				}
				else if (status == m_connecting_board)
				{
					item.ImageIndex = 2;
				}
				else
				{
					item.ImageIndex = 1;
				}

				// The order of these sub-items fixes the positions that UpdateInput and the column
				// headers depend on.
				item.SubItems.Add(remote_address);
				item.SubItems.Add(m_schedulers_list[loop].remote_port.ToString());
				item.SubItems.Add(m_schedulers_list[loop].password);
				item.SubItems.Add(status);	// NOTE This has to be the last one!

				m_lst_status.Items.Add(item);
			}
			m_lst_status.Sort();
			m_lst_status.EndUpdate();
		}

		private void AddNewBoard()
		{
			this.Cursor = Cursors.WaitCursor;

			// The visible input decides the address: the tracked octets in IP mode, the DNS text
			// otherwise. Port and password come from the stored fields, not straight from the
			// controls.
			if (m_txt_dns_name.Visible == false)
			{
				m_dummy_scheduler = new I2cApi.DotNet.BoardRemote.Scheduler(m_curr_ip_address, m_curr_port, m_curr_password);
			}
			else
			{
				m_dummy_scheduler = new I2cApi.DotNet.BoardRemote.Scheduler(m_txt_dns_name.Text, m_curr_port, m_curr_password);
			}

			m_schedulers_list.Add(m_dummy_scheduler);
			UpdateRemoteBoard();

			// Shown as the status until the remote object reports another one.
			m_lbl_status.Text = m_connecting_board;

			UpdateListViewList();
			int idx = m_schedulers_list.IndexOf(m_dummy_scheduler);
			// idx - 1 turns the list position into a row, since entry 0 is not listed.
			m_lst_status.Items[idx - 1].Selected = true;

			CheckAddRemoveButtons();

			this.Cursor = Cursors.Default;
		}

		private void UpdateBoard()
		{

			if (m_lst_status.SelectedItems.Count == 0)
			{
				return;
			}

			// Only password and port change; the address of the entry stays as it was. The port is
			// read from the control here, not from m_curr_port.
			ListViewItem temp_item = (ListViewItem)(m_lst_status.SelectedItems[0].Clone());
			m_dummy_scheduler = (I2cApi.DotNet.BoardRemote.Scheduler)temp_item.Tag;
			m_dummy_scheduler.password = m_curr_password;

			m_curr_port = (ushort)m_num_port.Value;
			m_dummy_scheduler.remote_port = m_curr_port;

			UpdateRemoteBoard();

			UpdateListViewList();
			int idx = m_schedulers_list.IndexOf(m_dummy_scheduler);
			m_lst_status.Items[idx - 1].Selected = true;
		}


		private void RemoveBoard()
		{

			// With no row selected there is nothing to remove, so only the status and the button
			// are reset.
			if (m_lst_status.SelectedIndices.Count == 0)
			{
				m_lbl_status.Text = "";
				m_btn_remove.Enabled = false;
				return;
			}
			ListViewItem temp_item = m_lst_status.SelectedItems[0];
			m_dummy_scheduler = (I2cApi.DotNet.BoardRemote.Scheduler)temp_item.Tag;
			// Removes the scheduler stored in the row's Tag, then refreshes the remote object and
			// the view.
			m_schedulers_list.Remove(m_dummy_scheduler);
			UpdateRemoteBoard();

			UpdateListViewList();
			ClearInput();

			CheckAddRemoveButtons();
		}


		private void RemoveAllBoards()
		{
			this.Cursor = Cursors.WaitCursor;

			// Clears every entry, including entry 0, which the view does not show.
			m_schedulers_list.Clear();
			UpdateRemoteBoard();

			UpdateListViewList();
			ClearInput();

			CheckAddRemoveButtons();

			this.Cursor = Cursors.Default;
		}

		private void CheckIPTextBoxes(TextBox txt_box)
		{
			// On Leave, an empty box becomes 0 and the value is clamped to 223 for the first octet
			// and 255 for the others. For example, 300 in the second box becomes 255, and writing
			// the changed text back raises TextChanged, which parses it again.
			uint val = 0;

			// ifCheck box holding IP_1 or IP_2 or IP_2 or IP_4 adress
			// Is the contents empty, no chance
			if (txt_box.Text.Length == 0)
			{
				txt_box.Text = "0";
			}

			// Make it numeric
			val = Convert.ToUInt16(txt_box.Text);

			if (txt_box.Name.ToString() == "m_txt_ip_1")
			{
				if (val > 223)  // Max for a numan
				{
					val = 223;
				}
				txt_box.Text = val.ToString();
			}
			else
			{
				if (val > 255)  // Max for a numan
				{
					val = 255;
				}
				txt_box.Text = val.ToString();
			}

			if (txt_box.Name.ToString() == "m_txt_ip_1") ParseCurrIPAdr(val, 1);
			else if (txt_box.Name.ToString() == "m_txt_ip_2") ParseCurrIPAdr(val, 2);
			else if (txt_box.Name.ToString() == "m_txt_ip_3") ParseCurrIPAdr(val, 3);
			else ParseCurrIPAdr(val, 4);
		}

		/// <summary>
		/// Check status of the buttons
		/// </summary>
		private void CheckAddRemoveButtons()
		{
			// Add is on when the input is usable and matches no entry. Update is on when it
			// matches an entry and a row is selected. Remove is on only when a row is selected and
			// there is a match.
			bool add_button_state = true;

			if (m_txt_dns_name.Visible == false)
			{
				// first byte of ip address, used to check valid adress
				uint first_byte = 0;
				// splitted ip adress, used to check valid adress
				string[] ip_adr_str = m_curr_ip_address.Split(new char[] { '.' });

				// zero ?
				first_byte = Convert.ToUInt16(ip_adr_str[0]);

				// No address, and 127......
				if (m_curr_ip_address.Length < 0 || first_byte == 127 || ip_adr_str.Length < 4)
				{
					// A first octet of 127, or fewer than four parts, disables both Add and
					// Update.
					m_btn_add.Enabled = false;
					m_btn_update.Enabled = false;
				}
				else
				{
					// The argument is false in this branch, which selects the IP comparison.
					add_button_state = CheckIPAddressDoubled(m_txt_dns_name.Visible);
					m_btn_add.Enabled = add_button_state;
					m_btn_update.Enabled = !add_button_state;
				}
			}
			else
			{
				string dns_name = m_txt_dns_name.Text;
				string[] ip_name = dns_name.Split(new char[] { '.' });

				if (dns_name.Length == 0)
				{
					m_btn_add.Enabled = false;
					m_btn_update.Enabled = false;
				}
				else if (ip_name.Length == 4)
				{
					// prevent short ip addresses
					if (ip_name[0].Length == 3 && ip_name[1].Length == 3 && ip_name[2].Length == 3 && ip_name[3].Length == 3)
					{
						m_btn_add.Enabled = false;
						m_btn_update.Enabled = false;
					}
					else
					{
						add_button_state = CheckIPAddressDoubled(m_txt_dns_name.Visible);
						m_btn_add.Enabled = add_button_state;
						m_btn_update.Enabled = !add_button_state;
					}
				}
				else
				{
					add_button_state = CheckIPAddressDoubled(m_txt_dns_name.Visible);
					m_btn_add.Enabled = add_button_state;
					m_btn_update.Enabled = !add_button_state;
				}
			}

			// Update needs a selected row to act on.
			if (m_lst_status.SelectedIndices.Count == 0)
			{
				m_btn_update.Enabled = false;
			}

			if (m_lst_status.SelectedIndices.Count == 0)
			{
				m_btn_remove.Enabled = false;
				m_lbl_status.Text = "";
				return;
			}

			// add_button_state stays true when a disabling branch was taken, so Remove is off
			// then.
			m_btn_remove.Enabled = !(add_button_state);
		}

		protected override bool ProcessCmdKey(ref Message msg,  Keys keyData) 
		{

			// set up control key handling for m_txt_ip_1,2,3 and 4 text boxes
			if (m_txt_ip_1.Focused || m_txt_ip_2.Focused || m_txt_ip_3.Focused || m_txt_ip_4.Focused)
			{
				// Returning true swallows the key before the focused control sees it; returning
				// false passes it on to the control.
				int box_index = 0;
				if (m_txt_ip_1.Focused == true)
				{
					box_index = 0;
				}
				else if (m_txt_ip_2.Focused == true)
				{
					box_index = 1;
				}
				else if (m_txt_ip_3.Focused == true)
				{
					box_index = 2;
				}
				else
				{
					box_index = 3;
				}

				// Enter acts like whichever of Add or Update is enabled, Add first, and then
				// selects the first row.
				if((keyData & Keys.KeyCode) == Keys.Return)
				{
					if(m_btn_add.Enabled == true)
					{
						// Copied here because the password box may not have lost focus yet, so its
						// Leave handler has not run.
						m_curr_password = m_txt_password.Text;
						AddNewBoard();
						m_lst_status.Items[0].Selected = true;
						return true;
					}

					if(m_btn_update.Enabled == true)
					{
						m_curr_password = m_txt_password.Text;
						UpdateBoard();
						m_lst_status.Items[0].Selected = true;
						return true;
					}
				}

				return IPAddressKeyboard(ref msg, keyData, box_index);
			}

			if(m_txt_password.Focused == true)
			{
				if((keyData & Keys.KeyCode) == Keys.Return)
				{
					if(m_btn_add.Enabled == true)
					{
						m_curr_password = m_txt_password.Text;
						AddNewBoard();
						m_lst_status.Items[0].Selected = true;
						return true;
					}

					if(m_btn_update.Enabled == true)
					{
						m_curr_password = m_txt_password.Text;
						UpdateBoard();
						m_lst_status.Items[0].Selected = true;
						return true;
					}
				}

				// Keys in the password box other than the handled Enter pass to it unfiltered.
				return false;
			}

			// set up control key handling for numericupdown port text box
			if (m_num_port.Focused == true)
			{
				return PortKeyboard(ref msg, keyData);
			}

			// if escape is pressed close the dialog box
			if (msg.Msg == 0x100 || msg.Msg == 0x104)  // this is what happens when the user presses a key on the keyboard. win_key_down = 0x100, win_sys_key_down = 0x104
			{
				switch (keyData)
				{
					// Escape closes the dialog without going through the Cancel button handler.
					case Keys.Escape: 
					{
						Close();  
						break;
					}
				}
			}
			else
			{
				// Any other message reaching this point is swallowed.
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private bool PortKeyboard(ref Message msg, Keys keyData)
		{
			// Modifiers are masked off, so a digit pressed with Shift passes here; keys in neither
			// list are swallowed.
			if (m_valid_keys_list.Contains(keyData & Keys.KeyCode) == true ||
				m_valid_modify_keys_list.Contains(keyData & Keys.KeyCode) == true )
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Key buffer for sub ip adress text boxes
		/// </summary>
		private bool IPAddressKeyboard(ref Message msg, Keys keyData, int txt_box_list_index)
		{
			TextBox txt_box = (TextBox)m_ip_txt_box_list[txt_box_list_index];

			// Right at the end of the text jumps to the start of the next box; in the last box the
			// key is swallowed.
			if ((keyData & Keys.KeyCode) == Keys.Right)
			{
				if (txt_box.Text.Length - txt_box.SelectionStart == 0)
				{
					if (txt_box_list_index < m_ip_txt_box_list.Count - 1)
					{
						txt_box = (TextBox)m_ip_txt_box_list[txt_box_list_index + 1];
						txt_box.Focus();
						txt_box.Select(0, 0);
					}
					return true;
				}
			}
			else if ((keyData & Keys.KeyCode) == Keys.Left)
			{
				// Left at position 0 with no selection jumps to the end of the previous box. With
				// a selection, the key moves the caret as usual. In the first box without a
				// selection, it is swallowed.
				if (txt_box.SelectionStart == 0)
				{
					
					if (txt_box_list_index > 0  && txt_box.SelectionLength == 0)
					{
						txt_box = (TextBox)m_ip_txt_box_list[txt_box_list_index - 1];
						txt_box.Focus();
						txt_box.Select(txt_box.Text.Length,  0);
					}
					else if(txt_box.SelectionLength != 0)
					{
						return false;
					}
					return true;
				}
			}

			if (m_valid_modify_keys_list.Contains(keyData & Keys.KeyCode) == true)
			{
				return false;
			}

			// Checked without masking, so a digit with Shift or Ctrl is rejected. The dot key is
			// rejected too: boxes change after three digits or with the arrow keys.
			if (m_valid_keys_list.Contains(keyData) == false)
			{
				return true;
			}
			
			return false;
			
		}

		private void m_btn_cancel_Click(object sender, System.EventArgs e)
		{
			// Restores the snapshot, and no SchedulersChangedEvent is raised; ShowDialog then
			// passes the restored list to the remote object.
			m_schedulers_list = (I2cApi.DotNet.BoardRemote.Schedulers)m_schedulers_list_org.Clone();
		}

		
	}
}

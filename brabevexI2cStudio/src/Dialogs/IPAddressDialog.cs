/*
 * A modal dialog for editing a list of remote board schedulers, each named by an IP address or DNS
 * name with a password, that shows a live connection status beside each entry. The dialog edits a
 * deep copy of the caller's list and writes it back only when OK is clicked. A worker thread
 * queries board status through a BoardRemote object and stores the results as text in a hashtable
 * keyed by address. The worker is woken through an AutoResetEvent by InitDialog, by Add or Update,
 * and by a one-minute timer. A one-second UI timer rebuilds the list view after the worker flags a
 * change. The list, the status table and several flags are shared between the UI thread and the
 * worker, and entry 0 of the list is never shown or polled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using System.Threading;

namespace brabevex.I2cStudio.Dialogs
{	
	/// <summary>
	/// Summary description for : IPAddressDialog.
	/// </summary>
	public class IPAddressDialog : System.Windows.Forms.Form 
	{		
		/// <summary>
		/// This text is shown in the status column and also marks an address as still needing a
		/// check; the worker and the icon choice both compare against it.
		/// </summary>
		const string	m_connecting_board = "Connecting ...";
		/// <summary>
		/// The four octet boxes in left-to-right order, indexed 0 to 3 by IPAddressKeyboard to move
		/// focus between neighbours.
		/// </summary>
		ArrayList		m_ip_txt_box_list;
		/// <summary>
		/// The digit keys allowed in octet boxes. They are compared against the full keyData, so a
		/// digit pressed with Shift or Ctrl does not match.
		/// </summary>
		ArrayList		m_valid_keys_list;
		/// <summary>
		/// The working copy of the schedulers that the dialog edits and the worker copies under
		/// lock at each wake-up.
		/// </summary>
		ArrayList		m_ip_adr_list;
		/// <summary>
		/// The caller's list; it is read in InitDialog and rewritten in the OK handler.
		/// </summary>
		ArrayList		m_ip_adr_list_org;
		/// <summary>
		/// The editing and navigation keys let through to an octet box. They are compared by key
		/// code only, so they pass with modifiers too.
		/// </summary>
		ArrayList		m_valid_modify_keys_list;
		ArrayList		m_ip_adr_list_backup;
		/// <summary>
		/// Maps each remote address to its last status text. The UI thread rebuilds it in
		/// CheckCompleteRemoteBoards and the worker updates it in AddNewStatus.
		/// </summary>
		Hashtable		m_ht_ip_adr_status_list;
		/// <summary>
		/// Set while code itself writes into the input boxes, so the TextChanged and Leave handlers
		/// return at once instead of re-parsing.
		/// </summary>
		bool			m_lock_txt_changes	= false;
		bool			m_lock_sel_changes	= false;
		/// <summary>
		/// The address the worker is querying at this moment, or empty. Its row is drawn grey, and
		/// Update is disabled while the typed address equals it.
		/// </summary>
		string			m_curr_checking_ip	= "";
		string			m_curr_ip_address	= "";
		string			m_curr_password		= "";
		/// <summary>
		/// This board object performs the status queries, indexed by position in its SchedulerList,
		/// which the worker replaces on each pass.
		/// </summary>
		BoardRemote		m_board_remote_obj = null;		
		/// <summary>
		/// A scratch scheduler reference that Add, Update, Remove and the timers reuse in turn.
		/// </summary>
		BoardRemote.Scheduler m_dummy_board = null;
		/// <summary>
		/// The worker loop runs while this is true; ShowDialog and InitDialog clear it to stop the
		/// worker.
		/// </summary>
		bool			m_run_thread		= true;
		bool			m_thread_running	= false;
		/// <summary>
		/// True while the worker is blocked in WaitOne, so InitDialog signals the event only when
		/// there is a waiter to wake.
		/// </summary>
		bool			m_thread_waits		= false;
		bool			m_update_thread_finished= true;
		/// <summary>
		/// Set by AddNewStatus and consumed by the GUI timer, which rebuilds the list view once per
		/// change.
		/// </summary>
		bool			m_need_update		= false;
		/// <summary>
		/// Set by Add and Update to break off a running sweep after the board being queried.
		/// </summary>
		bool			m_cancel_thread		= false;
		/// <summary>
		/// The list index of a single entry for the worker to check next, or -1 for a normal sweep.
		/// </summary>
		int				m_update_one_ip		= -1;
		/// <summary>
		/// Each Set releases one WaitOne. If the worker is busy, the event stays signalled and its
		/// next wait returns at once. The event is created in InitRemoteBoardUpdateThread.
		/// </summary>
		AutoResetEvent	m_event_request		= null;
		Thread			m_update_thread		= null;
		#region Designer

		private ListView				m_lst_status;
		private ColumnHeader			m_cln_status;
		private ColumnHeader			m_cln_ip_address;
		private ColumnHeader			m_cln_password;
		private System.Windows.Forms.ImageList m_image_lst;
		private System.Windows.Forms.GroupBox m_grp_input;
		private System.Windows.Forms.Label m_lbl_adr;
		private System.Windows.Forms.Label m_lbl_password;
		private System.Windows.Forms.TextBox m_txt_password;
		private System.Windows.Forms.Button m_btn_add;
		private System.Windows.Forms.Button m_btn_remove;
		private System.Windows.Forms.Button m_btn_remove_all;
		private System.Windows.Forms.GroupBox m_grp_status;
		private System.Windows.Forms.Label m_lbl_status;
		private System.Windows.Forms.Panel m_pnl_ip_adr;     
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label m_lbl_pt_1;
		private System.Windows.Forms.TextBox m_txt_ip_4;
		private System.Windows.Forms.TextBox m_txt_ip_3;
		private System.Windows.Forms.TextBox m_txt_ip_2;
		private System.Windows.Forms.TextBox m_txt_ip_1;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.Button m_btn_update;
        private System.Windows.Forms.Timer m_thread_timer;
        private System.Windows.Forms.Timer m_gui_update_timer;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.ComboBox m_cmb_adr_name;
		private System.Windows.Forms.TextBox m_txt_dns_name;
		private System.ComponentModel.IContainer components;

		#endregion
		
		/// <summary>
		/// Constructor of this class
		/// </summary>
		public IPAddressDialog(ArrayList ip_adr_list) 
		{	
			InitializeComponent();	
			// Selecting index 0 shows the octet panel and hides the DNS box through the combo's
			// change handler.
			m_cmb_adr_name.SelectedIndex	= 0;
			m_curr_ip_address = "0.0.0.0";
			m_ip_txt_box_list = new ArrayList();
			m_ip_txt_box_list.Add(m_txt_ip_1);
			m_ip_txt_box_list.Add(m_txt_ip_2);	
			m_ip_txt_box_list.Add(m_txt_ip_3);
			m_ip_txt_box_list.Add(m_txt_ip_4);
			m_valid_modify_keys_list = new ArrayList();
			m_valid_modify_keys_list.Add(Keys.Delete);
			m_valid_modify_keys_list.Add(Keys.Back);
			m_valid_modify_keys_list.Add(Keys.Up);
			m_valid_modify_keys_list.Add(Keys.Down);
			m_valid_modify_keys_list.Add(Keys.Left);
			m_valid_modify_keys_list.Add(Keys.Right);
			m_valid_modify_keys_list.Add(Keys.Enter);
			m_valid_modify_keys_list.Add(Keys.PageDown);
			m_valid_modify_keys_list.Add(Keys.End);
			m_valid_modify_keys_list.Add(Keys.Home);
			m_valid_modify_keys_list.Add(Keys.Tab);
			m_valid_keys_list = new ArrayList();
			m_valid_keys_list.Add(Keys.NumPad0);
			m_valid_keys_list.Add(Keys.NumPad1);
			m_valid_keys_list.Add(Keys.NumPad2);
			m_valid_keys_list.Add(Keys.NumPad3);
			m_valid_keys_list.Add(Keys.NumPad4);
			m_valid_keys_list.Add(Keys.NumPad5);
			m_valid_keys_list.Add(Keys.NumPad6);
			m_valid_keys_list.Add(Keys.NumPad7);
			m_valid_keys_list.Add(Keys.NumPad8);
			m_valid_keys_list.Add(Keys.NumPad9);
			m_valid_keys_list.Add(Keys.D0);
			m_valid_keys_list.Add(Keys.D1);
			m_valid_keys_list.Add(Keys.D2);
			m_valid_keys_list.Add(Keys.D3);
			m_valid_keys_list.Add(Keys.D4);
			m_valid_keys_list.Add(Keys.D5);
			m_valid_keys_list.Add(Keys.D6);
			m_valid_keys_list.Add(Keys.D7);
			m_valid_keys_list.Add(Keys.D8);
			m_valid_keys_list.Add(Keys.D9);
			// The caller's list is kept by reference; it is locked for the copy and overwritten in
			// place on OK.
			m_ip_adr_list_org = ip_adr_list;
			lock (m_ip_adr_list_org)
			{
				m_ip_adr_list = DeepCopyIPAddresses(m_ip_adr_list_org);
			}
			// The one board object is reused by every worker pass of every showing of the dialog.
			m_board_remote_obj = new BoardRemote();
			m_ip_adr_list_backup = new ArrayList();
			m_ht_ip_adr_status_list = new Hashtable();
		}

		/// <summary>
		/// Show dialog 
		/// </summary>
		public new DialogResult ShowDialog()
		{
			// base.ShowDialog blocks until the dialog closes. Showing it raises VisibleChanged,
			// which runs InitDialog and creates the event and thread that the following lines use.
			base.ShowDialog();
			// Once the modal loop ends the worker is told to stop and woken so it can leave its
			// wait; the result is always OK, whatever button closed the dialog.
			m_run_thread = false;
			m_event_request.Set();
			m_gui_update_timer.Stop();
			m_thread_timer.Stop();
			return DialogResult.OK;
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{			
			// The timers are stopped first so that no tick wakes the worker or rebuilds the list
			// while the method waits for the worker to leave.
			if( disposing )
			{
                if (m_thread_timer != null)
                {
                    m_thread_timer.Stop();                    
                    m_thread_timer.Dispose();
                }
                if (m_gui_update_timer != null)
                {
                    m_gui_update_timer.Stop();                    
                    m_gui_update_timer.Dispose();
                }
				// Dispose blocks the UI thread until the worker has left its loop, polling every
				// 100 ms.
				while (m_thread_running)
				{					
					System.Threading.Thread.Sleep(100);
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// InitDialog runs each time the form becomes visible, which happens on every ShowDialog
		/// call; hiding the form does nothing here.
		/// </summary>
		private void IPAddressDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				InitDialog();
			}
		}

		/// <summary>
		/// Runs on each showing: it stops any old worker, starts a new worker and both timers,
		/// re-copies the caller's list, rebuilds the status table and the rows, and clears the
		/// input.
		/// </summary>
		private void InitDialog()
		{
            // Any running worker is stopped before a new one is made: it is woken if waiting, then
            // awaited until its finally block runs.
            m_run_thread = false;        
			m_lock_sel_changes = false;
			if (m_thread_waits && m_update_thread != null)
			{
				m_event_request.Set();
			}
			while (m_thread_running)
			{
                System.Threading.Thread.Sleep(100);			
			}
			// A started Thread cannot be restarted, so each showing of the dialog builds a new
			// one.
			m_update_thread = null;
			m_run_thread = true;
			if (m_update_thread == null)
			{
				// Creates a fresh, unsignalled event together with the new thread; the previous
				// worker has already left its loop at this point.
				InitRemoteBoardUpdateThread();
			}
			if (m_update_thread.ThreadState != System.Threading.ThreadState.Running)
			{
				// A newly built thread is in the Unstarted state, so Start runs here.
				m_update_thread.Start();
			}
			m_gui_update_timer.Start();
			m_thread_timer.Start();
			// Both lists are locked in this same order in the OK handler too, keeping the order
			// consistent.
			lock (m_ip_adr_list)
			{
				lock (m_ip_adr_list_org)
				{
					// The dialog edits copies; the caller's list changes only in the OK handler.
					m_ip_adr_list = DeepCopyIPAddresses(m_ip_adr_list_org);
					// Every scheduler in the new working copy gets enable set to true before
					// polling begins.
					EnableRemoteSchedulers();
					m_ip_adr_list_backup.Clear();
					m_ip_adr_list_backup = DeepCopyIPAddresses(m_ip_adr_list_org);
				}
			}
			// Statuses already known for listed addresses are kept; new addresses start as
			// connecting, which the worker's first sweep then checks.
			CheckCompleteRemoteBoards();
			// A count of one means only the unlisted first entry, so there is nothing to poll.
			if (m_ip_adr_list.Count > 1)
			{
				m_event_request.Set();
			}
			ClearInput();
			UpdateListViewList();
		}

		/// <summary>
		/// Sets enable on every entry of the working copy; m_dummy_board is left pointing at the
		/// last entry.
		/// </summary>
		private void EnableRemoteSchedulers()
		{
			for (int i = 0; i < m_ip_adr_list.Count; i++)
			{
				m_dummy_board = (BoardRemote.Scheduler)m_ip_adr_list[i];
				m_dummy_board.enable = true;
			}
		}

		/// <summary>
		/// Clones each entry into a new list, so edits to the copy leave the source's schedulers
		/// untouched. An empty list gives an empty list, and an entry that is not a Scheduler makes
		/// the cast throw.
		/// </summary>
		private ArrayList DeepCopyIPAddresses( ArrayList ip_adr_list)
		{				
			ArrayList dummy_list = new ArrayList();	
			for (int i = 0; i < ip_adr_list.Count; i++)
			{
				dummy_list.Add(((BoardRemote.Scheduler)ip_adr_list[i]).Clone());
			}
			return dummy_list;
		}

		#region Main Designer
		/// <summary>
		/// Builds the form's controls. The octet panel and the DNS box share one position, so only
		/// one is visible at a time. Octet boxes allow 3 characters and the password 8. The thread
		/// timer ticks every 60000 ms and the GUI timer every 1000 ms. OK and Cancel carry their
		/// dialog results, so clicking either closes the form.
		/// </summary>
		void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IPAddressDialog));
            this.m_lst_status = new System.Windows.Forms.ListView();
            this.m_cln_status = new System.Windows.Forms.ColumnHeader();
            this.m_cln_ip_address = new System.Windows.Forms.ColumnHeader();
            this.m_cln_password = new System.Windows.Forms.ColumnHeader();
            this.m_image_lst = new System.Windows.Forms.ImageList(this.components);
            this.m_grp_input = new System.Windows.Forms.GroupBox();
            this.m_txt_dns_name = new System.Windows.Forms.TextBox();
            this.m_cmb_adr_name = new System.Windows.Forms.ComboBox();
            this.m_pnl_ip_adr = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lbl_pt_1 = new System.Windows.Forms.Label();
            this.m_txt_ip_4 = new System.Windows.Forms.TextBox();
            this.m_txt_ip_3 = new System.Windows.Forms.TextBox();
            this.m_txt_ip_2 = new System.Windows.Forms.TextBox();
            this.m_txt_ip_1 = new System.Windows.Forms.TextBox();
            this.m_txt_password = new System.Windows.Forms.TextBox();
            this.m_lbl_password = new System.Windows.Forms.Label();
            this.m_lbl_adr = new System.Windows.Forms.Label();
            this.m_btn_add = new System.Windows.Forms.Button();
            this.m_btn_remove = new System.Windows.Forms.Button();
            this.m_btn_remove_all = new System.Windows.Forms.Button();
            this.m_grp_status = new System.Windows.Forms.GroupBox();
            this.m_lbl_status = new System.Windows.Forms.Label();
            this.m_btn_ok = new System.Windows.Forms.Button();
            this.m_btn_update = new System.Windows.Forms.Button();
            this.m_thread_timer = new System.Windows.Forms.Timer(this.components);
            this.m_gui_update_timer = new System.Windows.Forms.Timer(this.components);
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_grp_input.SuspendLayout();
            this.m_pnl_ip_adr.SuspendLayout();
            this.m_grp_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lst_status
            // 
            this.m_lst_status.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lst_status.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_cln_status,
            this.m_cln_ip_address,
            this.m_cln_password});
            this.m_lst_status.FullRowSelect = true;
            this.m_lst_status.GridLines = true;
            this.m_lst_status.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lst_status.HideSelection = false;
            this.m_lst_status.Location = new System.Drawing.Point(8, 8);
            this.m_lst_status.MultiSelect = false;
            this.m_lst_status.Name = "m_lst_status";
            this.m_lst_status.Size = new System.Drawing.Size(280, 216);
            this.m_lst_status.SmallImageList = this.m_image_lst;
            this.m_lst_status.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_lst_status.TabIndex = 0;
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
            this.m_cln_ip_address.Width = 108;
            // 
            // m_cln_password
            // 
            this.m_cln_password.Text = "Password";
            this.m_cln_password.Width = 111;
            // 
            // m_image_lst
            // 
            this.m_image_lst.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.m_image_lst.ImageSize = new System.Drawing.Size(13, 13);
            this.m_image_lst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_image_lst.ImageStream")));
            this.m_image_lst.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_grp_input
            // 
            this.m_grp_input.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_grp_input.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_txt_dns_name,
            this.m_cmb_adr_name,
            this.m_pnl_ip_adr,
            this.m_txt_password,
            this.m_lbl_password,
            this.m_lbl_adr});
            this.m_grp_input.Location = new System.Drawing.Point(8, 224);
            this.m_grp_input.Name = "m_grp_input";
            this.m_grp_input.Size = new System.Drawing.Size(280, 72);
            this.m_grp_input.TabIndex = 1;
            this.m_grp_input.TabStop = false;
            // 
            // m_txt_dns_name
            // 
            this.m_txt_dns_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txt_dns_name.Location = new System.Drawing.Point(96, 16);
            this.m_txt_dns_name.Name = "m_txt_dns_name";
            this.m_txt_dns_name.Size = new System.Drawing.Size(173, 20);
            this.m_txt_dns_name.TabIndex = 10;
            this.m_txt_dns_name.Text = "";
            this.m_txt_dns_name.TextChanged += new System.EventHandler(this.m_txt_dns_name_TextChanged);
            this.m_txt_dns_name.Leave += new System.EventHandler(this.m_txt_dns_name_Leave);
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
            this.m_pnl_ip_adr.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_pnl_ip_adr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnl_ip_adr.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label2,
            this.label1,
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(7, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = ".";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(83, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(7, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = ".";
            // 
            // m_lbl_pt_1
            // 
            this.m_lbl_pt_1.AutoSize = true;
            this.m_lbl_pt_1.Location = new System.Drawing.Point(36, 1);
            this.m_lbl_pt_1.Name = "m_lbl_pt_1";
            this.m_lbl_pt_1.Size = new System.Drawing.Size(7, 16);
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
            this.m_txt_ip_4.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
            this.m_txt_ip_4.Leave += new System.EventHandler(this.m_txt_ip_Leave);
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
            this.m_txt_ip_3.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
            this.m_txt_ip_3.Leave += new System.EventHandler(this.m_txt_ip_Leave);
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
            this.m_txt_ip_2.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
            this.m_txt_ip_2.Leave += new System.EventHandler(this.m_txt_ip_Leave);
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
            this.m_txt_ip_1.TextChanged += new System.EventHandler(this.m_txt_ip_TextChanged);
            this.m_txt_ip_1.Leave += new System.EventHandler(this.m_txt_ip_Leave);
            // 
            // m_txt_password
            // 
            this.m_txt_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txt_password.Location = new System.Drawing.Point(96, 40);
            this.m_txt_password.MaxLength = 8;
            this.m_txt_password.Name = "m_txt_password";
            this.m_txt_password.Size = new System.Drawing.Size(173, 20);
            this.m_txt_password.TabIndex = 14;
            this.m_txt_password.Text = "";
            this.m_txt_password.TextChanged += new System.EventHandler(this.m_txt_password_TextChanged);
            this.m_txt_password.Leave += new System.EventHandler(this.m_txt_password_Leave);
            // 
            // m_lbl_password
            // 
            this.m_lbl_password.AutoSize = true;
            this.m_lbl_password.Location = new System.Drawing.Point(8, 42);
            this.m_lbl_password.Name = "m_lbl_password";
            this.m_lbl_password.Size = new System.Drawing.Size(54, 16);
            this.m_lbl_password.TabIndex = 1;
            this.m_lbl_password.Text = "Password";
            // 
            // m_lbl_adr
            // 
            this.m_lbl_adr.AutoSize = true;
            this.m_lbl_adr.Location = new System.Drawing.Point(8, 18);
            this.m_lbl_adr.Name = "m_lbl_adr";
            this.m_lbl_adr.Size = new System.Drawing.Size(58, 16);
            this.m_lbl_adr.TabIndex = 0;
            this.m_lbl_adr.Text = "IP address";
            // 
            // m_btn_add
            // 
            this.m_btn_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_add.Location = new System.Drawing.Point(8, 304);
            this.m_btn_add.Name = "m_btn_add";
            this.m_btn_add.Size = new System.Drawing.Size(56, 23);
            this.m_btn_add.TabIndex = 15;
            this.m_btn_add.Text = "Add";
            this.m_btn_add.Click += new System.EventHandler(this.m_btn_add_Click);
            // 
            // m_btn_remove
            // 
            this.m_btn_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_remove.Enabled = false;
            this.m_btn_remove.Location = new System.Drawing.Point(136, 304);
            this.m_btn_remove.Name = "m_btn_remove";
            this.m_btn_remove.Size = new System.Drawing.Size(56, 23);
            this.m_btn_remove.TabIndex = 17;
            this.m_btn_remove.Text = "Remove";
            this.m_btn_remove.Click += new System.EventHandler(this.m_btn_remove_Click);
            // 
            // m_btn_remove_all
            // 
            this.m_btn_remove_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_remove_all.Location = new System.Drawing.Point(215, 304);
            this.m_btn_remove_all.Name = "m_btn_remove_all";
            this.m_btn_remove_all.Size = new System.Drawing.Size(72, 23);
            this.m_btn_remove_all.TabIndex = 18;
            this.m_btn_remove_all.Text = "Remove All";
            this.m_btn_remove_all.Click += new System.EventHandler(this.m_btn_remove_all_Click);
            // 
            // m_grp_status
            // 
            this.m_grp_status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_grp_status.Controls.Add(this.m_lbl_status);
            this.m_grp_status.Location = new System.Drawing.Point(8, 328);
            this.m_grp_status.Name = "m_grp_status";
            this.m_grp_status.Size = new System.Drawing.Size(280, 80);
            this.m_grp_status.TabIndex = 5;
            this.m_grp_status.TabStop = false;
            this.m_grp_status.Text = "Status";
            // 
            // m_lbl_status
            // 
            this.m_lbl_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_status.Location = new System.Drawing.Point(3, 16);
            this.m_lbl_status.Name = "m_lbl_status";
            this.m_lbl_status.Size = new System.Drawing.Size(274, 61);
            this.m_lbl_status.TabIndex = 0;
            // 
            // m_btn_ok
            // 
            this.m_btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btn_ok.Location = new System.Drawing.Point(136, 416);
            this.m_btn_ok.Name = "m_btn_ok";
            this.m_btn_ok.Size = new System.Drawing.Size(72, 23);
            this.m_btn_ok.TabIndex = 19;
            this.m_btn_ok.Text = "OK";
            this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
            // 
            // m_btn_update
            // 
            this.m_btn_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_update.Location = new System.Drawing.Point(72, 304);
            this.m_btn_update.Name = "m_btn_update";
            this.m_btn_update.Size = new System.Drawing.Size(56, 23);
            this.m_btn_update.TabIndex = 16;
            this.m_btn_update.Text = "Update";
            this.m_btn_update.Click += new System.EventHandler(this.m_btn_update_Click);
            // 
            // m_thread_timer
            // 
            this.m_thread_timer.Interval = 60000;
            this.m_thread_timer.Tick += new System.EventHandler(this.m_thread_timer_Tick);
            // 
            // m_gui_update_timer
            // 
            this.m_gui_update_timer.Interval = 1000;
            this.m_gui_update_timer.Tick += new System.EventHandler(this.m_gui_update_timer_Tick);
            // 
            // m_btn_cancel
            // 
            this.m_btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Location = new System.Drawing.Point(215, 416);
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.Size = new System.Drawing.Size(72, 23);
            this.m_btn_cancel.TabIndex = 20;
            this.m_btn_cancel.Text = "Cancel";
            // 
            // IPAddressDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(294, 446);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_btn_cancel,
            this.m_btn_update,
            this.m_btn_ok,
            this.m_grp_status,
            this.m_btn_remove_all,
            this.m_btn_remove,
            this.m_btn_add,
            this.m_grp_input,
            this.m_lst_status});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 1000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 312);
            this.Name = "IPAddressDialog";
            this.ShowInTaskbar = false;
            this.Text = "TCP/IP Setting";
            this.VisibleChanged += new System.EventHandler(this.IPAddressDialog_VisibleChanged);
            this.m_grp_input.ResumeLayout(false);
            this.m_pnl_ip_adr.ResumeLayout(false);
            this.m_grp_status.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
		#region Event Handler Functions

		/// <summary>
		/// Shared by the four octet boxes. It updates one part of m_curr_ip_address as the user
		/// types; range limits wait for Leave.
		/// </summary>
		private void m_txt_ip_TextChanged(object sender, System.EventArgs e)
		{
			uint	l_ip_value; TextBox l_txt_ip = (TextBox)sender;
			// Empty text is skipped, so clearing a box leaves the stored part at its old value
			// until Leave writes 0.
			if (l_txt_ip.Text.Length == 0)
			{
				return;
			}
			// Setting text inside these handlers fires TextChanged again; the flag stops that
			// recursion.
			if (m_lock_txt_changes == true)
			{
				return;
			}
			m_lock_txt_changes = true;
			// A full three-digit octet moves focus to the next box; the fourth box has no next.
			if (l_txt_ip.Text.Length == 3)
			{		
				if (l_txt_ip.Name.ToString() == "m_txt_ip_1")
				{
					m_txt_ip_2.Focus();
				}
				else if (l_txt_ip.Name.ToString() == "m_txt_ip_2")
				{
					m_txt_ip_3.Focus();
				}
				else if (l_txt_ip.Name.ToString() == "m_txt_ip_3")
				{
					m_txt_ip_4.Focus();
				}
			}
			// MaxLength 3 and the digits-only key filter keep typed text within UInt16; pasted
			// text that is not a number empties the box. Range limits are applied later on Leave.
			try
			{
				l_ip_value = Convert.ToUInt16(l_txt_ip.Text);
			}
			catch (Exception)
			{
				l_txt_ip.Text = "";
				m_lock_txt_changes = false;
				return;
			}
			if (l_txt_ip.Name.ToString() == "m_txt_ip_1")
			{
				ParseCurrIPAdr(l_ip_value, 1);
			}		
			else if (l_txt_ip.Name.ToString() == "m_txt_ip_2")
			{
				ParseCurrIPAdr(l_ip_value, 2);
			}
			else if (l_txt_ip.Name.ToString() == "m_txt_ip_3")
			{
				ParseCurrIPAdr(l_ip_value, 3);
			}
			else
			{
				ParseCurrIPAdr(l_ip_value, 4);
			}		
			CheckAddRemoveButtons();
			m_lock_txt_changes = false;
		}
	
		/// <summary>
		/// On leaving a box, its value is capped, written back in normalised form and stored, so
		/// 007 becomes 7.
		/// </summary>
		private void m_txt_ip_Leave(object sender, System.EventArgs e)
		{
			TextBox		l_txt_ip = (TextBox)sender;
			CheckIPTextBoxes(l_txt_ip);	
			CheckAddRemoveButtons();
		}

		/// <summary>
		/// Filters the password to printable ASCII. For example, text a, b, tab, c with the cursor
		/// at 4 becomes abc with the cursor at 3. The stored password changes only on Leave.
		/// </summary>
		private void m_txt_password_TextChanged(object sender, System.EventArgs e)
		{
			string	dummy_str	= "";
			string	password	= "";
			int		cursor_pos;
			if (m_lock_txt_changes == true)
			{
				return;
			}
			m_lock_txt_changes	= true;
			password	= m_txt_password.Text;
			cursor_pos	= m_txt_password.SelectionStart;
			for (int i = 0; i < m_txt_password.Text.Length; i++)
			{
				// Only printable ASCII from 32 to 127 is kept, and the cursor moves back one place
				// for each dropped character so it stays where the user typed.
				if ((password[i] <= 127) && (password[i] >= 32))
				{
					dummy_str += password[i];
				}
				else
				{
					cursor_pos--;
				}
			}
			if (m_txt_password.Text != dummy_str)
			{
				// Writing Text raises this handler again, and the lock flag makes that inner call
				// return.
				m_txt_password.Text = dummy_str;
				m_txt_password.Select(cursor_pos, 0);
			}
			CheckAddRemoveButtons();
			m_lock_txt_changes = false;
		}

		private void m_txt_password_Leave(object sender, System.EventArgs e)
		{			
            // Skipped while a text handler holds the flag; the flag is set and cleared on the
            // UI thread.
            if (m_lock_txt_changes)
            {
                return;
            }
			// Add, Update and CheckIPAddressDoubled read the password from this field, not from
			// the box.
			m_curr_password = m_txt_password.Text;
			CheckAddRemoveButtons();
		}

		/// <summary>
		/// The caller's list is replaced by clones of the working list, taking the locks in the
		/// same order as InitDialog. The button's DialogResult then closes the form.
		/// </summary>
		private void m_btn_ok_Click(object sender, System.EventArgs e)
		{
			lock (m_ip_adr_list)
			{
				lock (m_ip_adr_list_org)
				{
					m_ip_adr_list_org.Clear();					
					for (int i= 0; i < m_ip_adr_list.Count; i++)
					{
						m_ip_adr_list_org.Add(((BoardRemote.Scheduler)m_ip_adr_list[i]).Clone());
					}
				}
			}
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

		/// <summary>
		/// Selecting a row loads its address, password and status into the input. Clearing the
		/// selection empties the input and recomputes the buttons.
		/// </summary>
		private void m_lst_status_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_lst_status.SelectedIndices.Count == 0)
			{
				m_btn_remove.Enabled = false;
				ClearInput();
				CheckAddRemoveButtons();
				return;
			}
			m_btn_remove.Enabled = true;
			UpdateInput(m_lst_status.SelectedItems[0]);
			// CheckAddRemoveButtons can select a row through CheckIPAddressDoubled, which raises
			// this event again; the flag stops that nested call from recomputing the buttons.
			if (m_lock_sel_changes == true)
			{
				return;
			}
			m_lock_sel_changes = true;
			CheckAddRemoveButtons();
			m_lock_sel_changes = false;
		}

		/// <summary>
		/// Returning true means the key was handled and is dropped; false lets the focused control
		/// process it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Keys		validChar = 0;
			if ((m_txt_ip_1.Focused == true) || (m_txt_ip_2.Focused == true) ||
				(m_txt_ip_3.Focused == true) || (m_txt_ip_4.Focused == true))
			{
				int		index = 0;
				if (m_txt_ip_1.Focused == true)
				{
					index = 0;
				}
				else if (m_txt_ip_2.Focused == true)
				{
					index = 1;
				}
				else if (m_txt_ip_3.Focused == true)
				{
					index = 2;
				}
				else
				{
					index = 3;
				}
				return IPAddressKeyboard(ref msg, keyData, index);
			}
			else if (m_txt_password.Focused == true)
			{
				// The password box gets all keys, and its text is filtered in TextChanged.
				return false;
			}
			// 0x100 and 0x104 are WM_KEYDOWN and WM_SYSKEYDOWN; Escape closes the dialog.
			if ((msg.Msg == 0x100) || (msg.Msg == 0x104))
			{			
				validChar = (Keys)(keyData);		
				if (validChar == Keys.Escape)
				{   									
					this.Close();
				} 
			}
			else
			{		
				// Messages other than key-down are reported as handled and are not passed on.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Decides keys for the octet box at the given index. It returns true to drop a key or to
		/// claim it after moving focus, and false to let the box process it. For example, Right
		/// with the caret after 192 in box 0 moves the caret to the start of box 1.
		/// </summary>
		private bool IPAddressKeyboard(ref Message msg, Keys keyData, int txt_box_list_index)
		{
			Keys	validChar = 0;
			TextBox	txt_ip = (TextBox)m_ip_txt_box_list[txt_box_list_index];

			// Right at the end of a box moves to the start of the next; Left at the start moves to
			// the end of the previous, unless text is selected.
			switch((int)(keyData & (Keys.KeyCode)))
			{
				case (int)Keys.Right:
					// The caret is at the end when SelectionStart equals the text length.
					if ((txt_ip.Text.Length - txt_ip.SelectionStart) == 0)
					{
						if (txt_box_list_index < (m_ip_txt_box_list.Count - 1))
						{
							txt_ip = (TextBox)m_ip_txt_box_list[txt_box_list_index + 1];
							txt_ip.Focus();
							txt_ip.Select(0, 0);
						}
						// In the last box, Right at the end is still dropped, so the caret stays
						// where it is.
						return true;
					}
					break;
				case (int)Keys.Left:
					if (txt_ip.SelectionStart == 0)
					{
						if ((txt_box_list_index > 0) && (txt_ip.SelectionLength == 0))
						{
							txt_ip = (TextBox)m_ip_txt_box_list[txt_box_list_index - 1];
							txt_ip.Focus();
							txt_ip.Select(txt_ip.Text.Length, 0);
						}
						else if (txt_ip.SelectionLength != 0)
						{
							// With text selected at the start, the box itself handles Left to
							// collapse the selection.
							return false;
						}
						return true;
					}
					break;
			}
			// Editing and navigation keys go to the box; besides those only digit keys without
			// modifiers are accepted, and true discards all others.
			if (m_valid_modify_keys_list.Contains((Keys)(keyData & Keys.KeyCode)) == true)
			{
				return false;
			}		
			else
			{				
				validChar = (Keys)(keyData);
				// keyData includes modifiers, so Shift+D1 is not equal to D1 and is dropped.
				if (m_valid_keys_list.Contains(validChar) == false)
				{   					
					return true;
				} 
				return false;
			}	
		}

		/// <summary>
		/// Normalises one octet box on Leave: empty becomes 0, the value is capped, the text is
		/// rewritten, and the value is stored in its position of m_curr_ip_address.
		/// </summary>
		private void CheckIPTextBoxes(TextBox txt_box)
		{
			uint	txt_value = 0;
			// An empty box counts as 0, so the address always keeps four numeric parts.
			if (txt_box.Text.Length == 0)
			{
				txt_box.Text = "0";
			}
			txt_value = Convert.ToUInt16(txt_box.Text);
			if (txt_box.Name.ToString() == "m_txt_ip_1")
			{
				// The first octet is capped at 223 and the others at 255; 300 in the first box
				// becomes 223.
				if (txt_value > 223)
				{
					txt_value = 223;
				}
				txt_box.Text = txt_value.ToString();
			}
			else
			{
				if (txt_value > 255)
				{
					txt_value = 255;
				}
				txt_box.Text = txt_value.ToString();
			}
			if (txt_box.Name.ToString() == "m_txt_ip_1")
			{
				ParseCurrIPAdr(txt_value, 1);
			}
			else if (txt_box.Name.ToString() == "m_txt_ip_2")
			{
				ParseCurrIPAdr(txt_value, 2);
			}
			else if (txt_box.Name.ToString() == "m_txt_ip_3")
			{
				ParseCurrIPAdr(txt_value, 3);
			}
			else
			{
				ParseCurrIPAdr(txt_value, 4);
			}
		}

		/// <summary>
		/// Enables Add when the typed address or name is not yet listed and Update when it is.
		/// Remove needs both a selected row and a match, and Remove All needs a non-empty working
		/// list.
		/// </summary>
		private void CheckAddRemoveButtons()
		{			
			bool	btn_add_enabled		= true;
			uint	x0					= 0;
			string[] cmp_ip_adr;
			string	dns_name;
			string[] dns_part_list;
			
			if (m_txt_dns_name.Visible == false)
			{
				cmp_ip_adr = m_curr_ip_address.Split(new Char[] {'.' });
				// The first octet is parsed only for the loopback test.
				x0 = Convert.ToUInt16(cmp_ip_adr[0]);
				// Loopback addresses starting with 127 are never added.
				if ((m_curr_ip_address.Length < 0) || (x0 == 127) || (cmp_ip_adr.Length < 4))
				{
					m_btn_add.Enabled = false;
					m_btn_update.Enabled = false;
				}
				else
				{
					btn_add_enabled		= CheckIPAddressDoubled();
					m_btn_add.Enabled	= btn_add_enabled;
					m_btn_update.Enabled = !btn_add_enabled;
				}
				if (m_curr_checking_ip == m_curr_ip_address)
				{
					m_btn_update.Enabled = false;
				}
			}
			else
			{
				dns_name = m_txt_dns_name.Text;
				dns_part_list = dns_name.Split(new Char[] {'.' });
				if ((dns_name.Length == 0) || 
					((dns_part_list.Length == 4) && (dns_part_list[0].Length == 3) &&
					(dns_part_list[1].Length == 3) && (dns_part_list[2].Length == 3) &&
					(dns_part_list[3].Length == 3)))
				{
					m_btn_add.Enabled = false;
					m_btn_update.Enabled = false;
				}
				else
				{
					btn_add_enabled = CheckIPAddressDoubled();
					m_btn_add.Enabled = btn_add_enabled;
					m_btn_update.Enabled = !btn_add_enabled;
				}
				if (m_curr_checking_ip == m_curr_ip_address)
				{
					m_btn_update.Enabled = false;
				}
			}
			if (m_lst_status.SelectedIndices.Count == 0)
			{
				m_btn_remove.Enabled = false;
				m_lbl_status.Text = "";
			}
			else
			{
				// Remove is enabled only when the typed address matches an existing entry.
				m_btn_remove.Enabled = !btn_add_enabled;
			}
			// The count includes the unlisted entry 0, so Remove All can be enabled while no rows
			// are shown.
			lock (m_ip_adr_list)
			{
				if (m_ip_adr_list.Count == 0)
				{
					m_btn_remove_all.Enabled = false;
				}
				else
				{
					m_btn_remove_all.Enabled = true;
				}
			}
		}

		private void ParseCurrIPAdr(uint ip_value, int position)
		{
			uint x1 = 0;
			uint x2 = 0;
			uint x3 = 0;
			uint x4 = 0;
			string[] cmp_ip_adr = m_curr_ip_address.Split(new Char[] {'.' });
			x1 = Convert.ToUInt16(cmp_ip_adr[0]);
			x2 = Convert.ToUInt16(cmp_ip_adr[1]);
			x3 = Convert.ToUInt16(cmp_ip_adr[2]);
			x4 = Convert.ToUInt16(cmp_ip_adr[3]);
			switch (position)
			{
				case 1:
					x1 = ip_value;
					break;
				case 2:
					x2 = ip_value;
					break;
				case 3:
					x3 = ip_value;
					break;
				case 4:
					x4 = ip_value;
					break;
				default:
					break;
			}
			m_curr_ip_address = x1 + "." + x2 + "." + x3 + "." + x4;
		}

		/// <summary>
		/// Called from InitDialog after the working copy is rebuilt, before the worker is asked to
		/// poll.
		/// </summary>
		private void CheckCompleteRemoteBoards()
		{
			string		remote_adr_status;
			Hashtable	new_ht_ip_adr_status_list = new Hashtable();
			string		remote_address;
			lock (m_ht_ip_adr_status_list)
			{
				lock (m_ip_adr_list)
				{
					for (int i = 0; i < m_ip_adr_list.Count; i++)
					{
						remote_address	= ((BoardRemote.Scheduler)m_ip_adr_list[i]).remote_address;
						if (m_ht_ip_adr_status_list.Contains(remote_address))
						{
							remote_adr_status = (string)m_ht_ip_adr_status_list[remote_address];
							new_ht_ip_adr_status_list.Add(remote_address, remote_adr_status);
						}
						else
						{
							new_ht_ip_adr_status_list.Add(remote_address, m_connecting_board);
						}
					}
					// Rebuilt from the current list so removed boards lose their status; new
					// boards start as connecting.
					m_ht_ip_adr_status_list = (Hashtable)new_ht_ip_adr_status_list.Clone();
				}
			}
		}

		/// <summary>
		/// Returns false on the first match of the typed input among entries of the same kind.
		/// Entries in IP form are compared in IP mode and other entries in DNS mode. It returns
		/// true when nothing matches, and on a match it also moves an existing selection to that
		/// row.
		/// </summary>
		private bool CheckIPAddressDoubled()
		{
			string	remote_address;
			bool	return_value = true;
			// A Scheduler is built from the current input each time the buttons are checked.
			m_dummy_board = new BoardRemote.Scheduler(m_curr_ip_address, m_curr_password);
			lock (m_ip_adr_list)
			{
				for (int i = 0; i < m_ip_adr_list.Count; i++)
				{
					remote_address = ((BoardRemote.Scheduler)m_ip_adr_list[i]).remote_address;
					if (m_txt_dns_name.Visible == false)
					{
						if (CheckIPAddress(remote_address) == true)
						{
							if (remote_address == m_curr_ip_address)
							{
								if ((m_lst_status.SelectedIndices.Count != 0) && (remote_address != "0.0.0.0"))
								{
									// Items[i-1] relies on the offset of one between list entries
									// and view rows; a match at i == 0 has no row.
									m_lst_status.Items[i-1].Selected = true;
								}
								return false;
							}
						}
					}
					else
					{
						if (CheckIPAddress(remote_address) == false)
						{
							if (remote_address == m_txt_dns_name.Text)
							{
								if ((m_lst_status.SelectedIndices.Count != 0) && (remote_address != "0.0.0.0"))
								{
									m_lst_status.Items[i-1].Selected = true;
								}
								return false;
							}
						}
					}
				}
			}
			return return_value;
		}

		/// <summary>
		/// True only for four dot-separated parts of decimal digits; values are not range-checked
		/// and empty parts pass.
		/// </summary>
		private bool CheckIPAddress(string ip_adr)
		{
			string[]	cmp_ip_adr = ip_adr.Split(new Char[] {'.' });
			string		scale_number = "0123456789";
			// A name such as a.b.c has three parts and fails here, which is how DNS entries are
			// told apart from IP entries.
			if (cmp_ip_adr.Length != 4)
			{
				return false;
			}
			for (int i = 0; i < cmp_ip_adr.Length; i++)
			{
				for (int j = 0; j < cmp_ip_adr[i].Length; j++)
				{
					if (scale_number.IndexOf(cmp_ip_adr[i].Substring(j, 1)) < 0)
					{
						return false;
					}
				}
			}
			return true;
		}

		private void ClearInput()
		{
			if (m_lock_txt_changes == true)
			{
				return;
			}
			m_lock_txt_changes = true;
			m_curr_ip_address = "0.0.0.0";
			m_curr_password = "";
			m_txt_ip_1.Text = "";
			m_txt_ip_2.Text = "";
			m_txt_ip_3.Text = "";
			m_txt_ip_4.Text = "";
			m_txt_dns_name.Text = "";
			m_txt_password.Text = "";
			m_lbl_status.Text = "";
			m_lock_txt_changes = false;
		}

		/// <summary>
		/// Copies a row into the input fields while holding the lock flag and points m_dummy_board
		/// at the row's scheduler.
		/// </summary>
		private void UpdateInput(ListViewItem item)
		{
			if (m_lock_txt_changes == true)
			{
				return;
			}			
			m_lock_txt_changes = true;
			// Sub-items are 1 address, 2 password, 3 status; 0 is the status column with the
			// image.
			m_curr_password = item.SubItems[2].Text.ToString();
			if (CheckIPAddress(item.SubItems[1].Text.ToString()) == true)
			{
				// Changing the combo runs its handler, whose ClearInput returns at once because
				// the lock is held, so the values set here remain.
				m_cmb_adr_name.SelectedIndex = 0;
				m_curr_ip_address = item.SubItems[1].Text.ToString();
				string[] ip_adr_list = m_curr_ip_address.Split(new Char[] {'.' });
				if (ip_adr_list.Length == 4)
				{
					m_txt_ip_1.Text = ip_adr_list[0];
					m_txt_ip_2.Text = ip_adr_list[1];
					m_txt_ip_3.Text = ip_adr_list[2];
					m_txt_ip_4.Text = ip_adr_list[3];
				}
			}
			else
			{
				m_cmb_adr_name.SelectedIndex = 1;
				// In DNS mode only the name box is filled; m_curr_ip_address keeps its previous
				// value.
				m_txt_dns_name.Text = item.SubItems[1].Text.ToString();
			}
			m_txt_password.Text = m_curr_password;
			m_lbl_status.Text = item.SubItems[3].Text.ToString();
			m_dummy_board = (BoardRemote.Scheduler)item.Tag;
			m_lock_txt_changes = false;
		}

		/// <summary>
		/// Rebuilds every row from the working list and the status table. The icon is 0 for OK, 2
		/// while connecting and 1 for any other status, and the row being queried is drawn grey.
		/// </summary>
		private void UpdateListViewList()
		{
			m_lst_status.BeginUpdate();
			m_lst_status.Items.Clear();
			ListViewItem	inserted_item;
			string			board_status;
			string			remote_address;
			lock (m_ht_ip_adr_status_list)
			{
				lock (m_ip_adr_list)
				{
					// Index 0 of m_ip_adr_list is never listed; row N of the view holds list entry
					// N+1, so every Items[index-1] elsewhere depends on this offset.
					for (int index = 1; index < m_ip_adr_list.Count; index++)
					{
						inserted_item = new ListViewItem();
						inserted_item.Tag = m_ip_adr_list[index];
						// An address missing from the status table is shown as connecting.
						board_status = m_connecting_board;
						remote_address = ((BoardRemote.Scheduler)m_ip_adr_list[index]).remote_address;
						if (m_ht_ip_adr_status_list.Contains(remote_address))
						{
							board_status = (string)m_ht_ip_adr_status_list[remote_address];
						}
						if (remote_address == m_curr_checking_ip)
						{
							inserted_item.ForeColor = System.Drawing.Color.Gray;
						}
						if (board_status == "OK")
						{
							inserted_item.ImageIndex = 0;
						}
						else if (board_status == m_connecting_board)
						{
							inserted_item.ImageIndex = 2;
						}
						else
						{
							inserted_item.ImageIndex = 1;
						}
						inserted_item.SubItems.Add(remote_address);
						inserted_item.SubItems.Add(((BoardRemote.Scheduler)m_ip_adr_list[index]).password.ToString());
						inserted_item.SubItems.Add(board_status);
						m_lst_status.Items.Add(inserted_item);
					}
				}
			}
			m_lst_status.Sort();
			m_lst_status.EndUpdate();
		}

		/// <summary>
		/// Appends a scheduler built from the IP or DNS input, marks it connecting, asks the worker
		/// to check only that entry, and selects its new row.
		/// </summary>
		private void AddNewBoard()
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if (m_txt_dns_name.Visible == false)
			{
				m_dummy_board = new BoardRemote.Scheduler(m_curr_ip_address, m_curr_password);
			}
			else
			{
				m_dummy_board = new BoardRemote.Scheduler(m_txt_dns_name.Text, m_curr_password);
			}
			int				index;
			lock (m_ip_adr_list)
			{
				m_ip_adr_list.Add(m_dummy_board);
			}
			lock (m_ht_ip_adr_status_list)
			{
				if (m_ht_ip_adr_status_list.Contains(m_dummy_board.remote_address) == false)
				{
					// If a status for the address is already present, it is reset rather than
					// added, because Hashtable.Add throws on an existing key.
					m_ht_ip_adr_status_list.Add(m_dummy_board.remote_address, m_connecting_board);
				}
				else
				{
					m_ht_ip_adr_status_list[m_dummy_board.remote_address] = m_connecting_board;
				}
			}
			m_lbl_status.Text = m_connecting_board;
			// A sweep in progress breaks off after its current board, and the signalled event then
			// starts the single check at once.
			m_cancel_thread = true;
			m_update_one_ip = m_ip_adr_list.IndexOf(m_dummy_board);
			m_event_request.Set();
			UpdateListViewList();
			lock (m_ip_adr_list)
			{
				index = m_ip_adr_list.IndexOf(m_dummy_board);
			}
			// The list view row is one less than the list index because entry 0 is skipped when
			// rows are built.
			m_lst_status.Items[index-1].Selected = true;
			CheckAddRemoveButtons();
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Applies the typed password to the selected board and asks the worker to recheck that
		/// entry alone. It does nothing when no row is selected.
		/// </summary>
		private void UpdateBoard()
		{			
			if (m_lst_status.SelectedItems.Count == 0)
			{
				return;
			}
			int			index;
			// The selected row's Tag is the scheduler in m_ip_adr_list, so the password change
			// writes straight into the dialog's working list.
			ListViewItem update_item = (ListViewItem)m_lst_status.SelectedItems[0].Clone();
			m_dummy_board = (BoardRemote.Scheduler)update_item.Tag;
			m_dummy_board.password = m_curr_password;
			lock (m_ht_ip_adr_status_list)
			{
				// The status is reset so the row shows connecting until the single check writes
				// the new result.
				m_ht_ip_adr_status_list[m_dummy_board.remote_address] = m_connecting_board;
			}
			m_lbl_status.Text = m_connecting_board;
			m_cancel_thread = true;
			m_update_one_ip = m_ip_adr_list.IndexOf(m_dummy_board);
			m_event_request.Set();
			UpdateListViewList();
			lock (m_ip_adr_list)
			{
				index = m_ip_adr_list.IndexOf(m_dummy_board);
			}
		}

		/// <summary>
		/// Removes the selected row's scheduler from the working list by reference and drops its
		/// status entry, then rebuilds the rows and clears the input.
		/// </summary>
		private void RemoveBoard()
		{
			int index;
			if (m_lst_status.SelectedIndices.Count == 0)
			{
				m_lbl_status.Text = "";
				m_btn_remove.Enabled = false;
				return;
			}
			ListViewItem removed_item = m_lst_status.SelectedItems[0];
			m_dummy_board = (BoardRemote.Scheduler)removed_item.Tag;
			lock (m_ip_adr_list)
			{
				index = m_ip_adr_list.IndexOf(m_dummy_board);
				m_ip_adr_list.Remove(m_dummy_board);
			}
			lock (m_ht_ip_adr_status_list)
			{
				m_ht_ip_adr_status_list.Remove(m_dummy_board.remote_address);
			}
			UpdateListViewList();
			ClearInput();
			CheckAddRemoveButtons();
		}

		/// <summary>
		/// Empties the working list, including the unlisted entry 0, and the status table.
		/// </summary>
		private void RemoveAllBoards()
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			lock (m_ip_adr_list)
			{
				m_ip_adr_list.Clear();
				m_board_remote_obj.SchedulerList = m_ip_adr_list;
				// Setting and reading back makes the dialog use the board object's list instance
				// from here on.
				m_ip_adr_list = m_board_remote_obj.SchedulerList;
			}
			lock (m_ht_ip_adr_status_list)
			{
				m_ht_ip_adr_status_list.Clear();
			}
			UpdateListViewList();
			ClearInput();
			CheckAddRemoveButtons();
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// The event starts unsignalled, so the new worker blocks at its first wait until something
		/// calls Set.
		/// </summary>
		private void InitRemoteBoardUpdateThread()
		{
			m_event_request = new AutoResetEvent(false);
			m_update_thread = new Thread(new ThreadStart(UpdateThreadMain));
			m_update_thread.Name = "TCP/IP address Dialog UpdateThread";
		}

		/// <summary>
		/// Each pass copies the working list, drops the loopback entry, hands the copy to the board
		/// object and snapshots the status table. It then runs a full sweep or a single check and
		/// posts each result through AddNewStatus.
		/// </summary>
		private void UpdateThreadMain()
		{	
			try
			{
				string			status_dummy;
				BoardRemote.Scheduler det_board;
				string			ip_dummy;			
				string			board_status;
				string			ip_adr;
				int				update_ix;
				Hashtable		ht_ip_adr_status_list_org;
				ArrayList		ip_adr_list_org;
				// Read by InitDialog and Dispose, which spin until the finally block clears it.
				m_thread_running = true;
				while (m_run_thread == true)
				{
					m_thread_waits = true;
					// Wakes on the minute timer, on add or update, on InitDialog, and on close,
					// when m_run_thread is already false and the loop ends.
					m_event_request.WaitOne();
					m_thread_waits = false;
					try
					{
						// The thread works on a deep copy taken under the lock, so the dialog can
						// add or remove entries while slow status queries run.
						lock (m_ip_adr_list)
						{
							ip_adr_list_org = DeepCopyIPAddresses(m_ip_adr_list);
						}
						for (int i = 0; i < ip_adr_list_org.Count; i++)
						{
							ip_dummy = ((BoardRemote.Scheduler)ip_adr_list_org[i]).remote_address;
							// Only the first loopback entry is dropped; the break ends the scan,
							// so a second one would stay in the copy.
							if (ip_dummy == "127.0.0.1")
							{
								ip_adr_list_org.RemoveAt(i);
								break;
							}
						}					
						// The copy is handed to the board object and read back, so later indices
						// passed to GetSchedulerStatus refer to the board object's own list.
						m_board_remote_obj.SchedulerList = ip_adr_list_org;
						ip_adr_list_org = m_board_remote_obj.SchedulerList;
						lock (m_ht_ip_adr_status_list)
						{
							ht_ip_adr_status_list_org = (Hashtable)m_ht_ip_adr_status_list.Clone();
						}
						// When any listed address is still connecting, the sweep queries only
						// those entries; otherwise every entry from 1 on is queried again.
						if (m_update_one_ip < 0)
						{						
							if (ht_ip_adr_status_list_org.ContainsValue(m_connecting_board) == true)
							{
								// Scanning starts at 1 to match the list view, so entry 0 is never
								// polled.
								for (int i = 1; i < ip_adr_list_org.Count; i++)
								{
									det_board = (BoardRemote.Scheduler)ip_adr_list_org[i];
									ip_adr = det_board.remote_address;
									// An address missing from the snapshot gives null, which does
									// not equal the connecting text, so that entry is skipped.
									status_dummy = (string)ht_ip_adr_status_list_org[ip_adr];
									if (status_dummy == m_connecting_board)
									{
										m_curr_checking_ip = ip_adr;
										// The index i refers to the board object's list, which was
										// set from this same copy above.
										board_status = m_board_remote_obj.GetSchedulerStatus(i);										
										AddNewStatus(det_board.remote_address, board_status);
										m_curr_checking_ip = "";
									}
									// Set from the dialog when a board is added or updated; it
									// stops the current sweep so the thread returns to the wait
									// and serves that request.
									if (m_cancel_thread == true)
									{
										m_cancel_thread = false;
										break;
									}
								}
							}
							else
							{
								// When nothing is pending, every listed board is queried again, as
								// on the minute tick.
								for (int i = 1; i < ip_adr_list_org.Count; i++)
								{
									det_board = (BoardRemote.Scheduler)ip_adr_list_org[i];
									ip_adr = det_board.remote_address;
									status_dummy = (string)ht_ip_adr_status_list_org[ip_adr];
									m_curr_checking_ip = ip_adr;
									board_status = m_board_remote_obj.GetSchedulerStatus(i);
									AddNewStatus(det_board.remote_address, board_status);
									m_curr_checking_ip = "";
									if (m_cancel_thread == true)
									{
										m_cancel_thread = false;
										break;
									}
								}
							}
						}
						else
						{
							// The single-entry request is taken and reset first, so a request set
							// during the query is kept for the next wake-up.
							update_ix = m_update_one_ip;
							m_update_one_ip = -1;
							// An index past the end of the copy is clamped to the last entry,
							// which happens after the loopback entry was dropped.
							if (update_ix >= ip_adr_list_org.Count)
							{
								update_ix = ip_adr_list_org.Count - 1;
							}
							det_board = (BoardRemote.Scheduler)ip_adr_list_org[update_ix];
							ip_adr = det_board.remote_address;
							status_dummy = (string)ht_ip_adr_status_list_org[ip_adr];
							m_curr_checking_ip = ip_adr;
							board_status = m_board_remote_obj.GetSchedulerStatus(update_ix);
							// On a single-entry check the table is written only when the status
							// changed, so an unchanged result raises no list refresh.
							if (status_dummy != board_status)
							{
								AddNewStatus(det_board.remote_address, board_status);
							}						
							m_curr_checking_ip = "";
						}
						// The flag is set once more after the pass, in case the last AddNewStatus
						// left it set anyway.
						m_update_thread_finished = true;
					}
					catch (Exception exc)
					{			
						// A failed sweep is reported and the loop keeps waiting; only m_run_thread
						// ends the thread.
						Framework.ExceptionHandler(exc, "IP Address Dialog", this.Name, "UpdateThreadMain", Framework.EExceptionPriority.MEDIUM);
					}
				}
			} 
			finally
			{
				m_thread_running = false;
			}
		}

		/// <summary>
		/// Replaces an address's status from the worker under the table lock and sets m_need_update
		/// so the GUI timer rebuilds the rows.
		/// </summary>
		private void AddNewStatus(string ip_adr, string new_status)
		{			
			lock (m_ht_ip_adr_status_list)
			{
				// Status for an address no longer in the table, because it was removed meanwhile,
				// is dropped instead of added back.
				if (m_ht_ip_adr_status_list.Contains(ip_adr))
				{
					// The finished flag is cleared around the replacement so the GUI timer skips a
					// refresh while the table is being changed.
					m_update_thread_finished = false;
					m_need_update = true;
					m_ht_ip_adr_status_list.Remove(ip_adr);
					m_ht_ip_adr_status_list.Add(ip_adr, new_status);
					m_update_thread_finished = true;
				}
			}
		}

        /// <summary>
        /// Each minute tick wakes the worker for a new sweep.
        /// </summary>
        private void m_thread_timer_Tick(object sender, System.EventArgs e)
        {
            m_event_request.Set();
            lock (m_ip_adr_list)
            {
                // The timer is restarted only when it was stopped and boards exist.
                if ((m_thread_timer.Enabled == false) && (m_ip_adr_list.Count > 0))
                {
                    m_thread_timer.Start();
                }
            }
        }

		/// <summary>
		/// Rebuilds the rows after a status change. When a row is selected, its selection and the
		/// unsaved text in the input boxes are kept across the rebuild.
		/// </summary>
		private void m_gui_update_timer_Tick(object sender, System.EventArgs e)
		{
			ListViewItem update_item;
			// The list is rebuilt only after the thread posted a new status and no table write is
			// in progress.
			if ((m_need_update == true) && (m_update_thread_finished == true))
			{
				if (m_lst_status.SelectedIndices.Count != 0)
				{
					// The lock keeps the text handlers from reacting while the list is rebuilt and
					// the input boxes are restored from the saved values.
					m_lock_txt_changes = true;
					m_btn_update.Enabled = false;
					// The box contents are saved first because the rebuild clears the selection,
					// and the selection handler would otherwise overwrite them.
					string	curr_password = m_txt_password.Text;
					string	curr_adr_part1 = m_txt_ip_1.Text;
					string	curr_adr_part2 = m_txt_ip_2.Text;
					string	curr_adr_part3 = m_txt_ip_3.Text;
					string	curr_adr_part4 = m_txt_ip_4.Text;
					update_item = m_lst_status.SelectedItems[0];
					UpdateListViewList();
					m_dummy_board = (BoardRemote.Scheduler)update_item.Tag;
					int index;
					lock (m_ip_adr_list)
					{
						index = m_ip_adr_list.IndexOf(m_dummy_board);
					}
					// After the rebuild the selection is restored by list index, minus one for the
					// unlisted first entry.
					if (m_dummy_board.remote_address != m_curr_ip_address)
					{
						if (index > 0)
						{
							m_lst_status.Items[index-1].Selected = true;
						}
					}
					else if (m_dummy_board.password != curr_password)
					{							
						m_ht_ip_adr_status_list[m_dummy_board.remote_address] = m_connecting_board;
						UpdateListViewList();
						if (index > 0)
						{
							m_lst_status.Items[index-1].Selected = true;
						}
					}
					else
					{
						 if (index > 0)
						{
							m_lst_status.Items[index-1].Selected = true;
						}
					} 
					// The status label shows the restored row's status column.
					m_lbl_status.Text = m_lst_status.SelectedItems[0].SubItems[3].Text.ToString();
					m_txt_password.Text = curr_password;
					m_txt_ip_1.Text = curr_adr_part1;
					m_txt_ip_2.Text = curr_adr_part2;
					m_txt_ip_3.Text = curr_adr_part3;
					m_txt_ip_4.Text = curr_adr_part4;
					m_lock_txt_changes = false;
				}
				else 
				{
					UpdateListViewList();
				}
				// The flag is cleared only after a rebuild, so a change posted while a table write
				// is in progress is handled on a later tick.
				m_need_update = false;
			}			
			// Restarting keeps the one-second refresh running.
			m_gui_update_timer.Start();
		}

		/// <summary>
		/// Switching between IP and DNS input shows the matching field, clears all input and resets
		/// the buttons to allow Add only.
		/// </summary>
		private void m_cmb_adr_name_SelectedIndexChanged(object sender, System.EventArgs e)
		{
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
			ClearInput();
			m_btn_add.Enabled = true;
			m_btn_update.Enabled = false;
			m_btn_remove.Enabled = false;
		}

		/// <summary>
		/// Applies the same printable-ASCII filter and cursor correction as the password box, then
		/// recomputes the buttons from the name.
		/// </summary>
		private void m_txt_dns_name_TextChanged(object sender, System.EventArgs e)
		{
			string	dummy_str = "";
			string	curr_dns_name;
			int		cursor_pos;
			if (m_lock_txt_changes == true)
			{
				return;
			}
			m_lock_txt_changes = true;
			curr_dns_name = m_txt_dns_name.Text;
			cursor_pos = m_txt_dns_name.SelectionStart;
			for (int i=0; i<m_txt_dns_name.Text.Length; i++)
			{
				if ((curr_dns_name[i] <= 127) && (curr_dns_name[i] >= 32))
				{
					dummy_str += curr_dns_name[i];
				}
				else
				{
					cursor_pos--;
				}
			}
			if (m_txt_dns_name.Text != dummy_str)
			{
				m_txt_dns_name.Text = dummy_str;
				m_txt_dns_name.Select(cursor_pos, 0);
			}
			CheckAddRemoveButtons();
			m_lock_txt_changes = false;
		}

		/// <summary>
		/// Recomputes the buttons when focus leaves the name box, unless code is currently writing
		/// the input boxes.
		/// </summary>
		private void m_txt_dns_name_Leave(object sender, System.EventArgs e)
		{
            if (m_lock_txt_changes)
            {
                return;
            }
			CheckAddRemoveButtons();
		}

		#endregion
	}
}

/*
 * Runs the SMBus Address Resolution Protocol on a board picked in a selection control and lists
 * the devices found, each with its UDID and assigned I2C address. One background thread does all
 * board work. It blocks on an AutoResetEvent and, when woken, either rebuilds the board and its
 * SmbArpMaster after a selection change, or, after Start, resets the devices, scans the addresses
 * in use and runs ARP into m_device_list. UI handlers only set flags, clear the list and signal
 * the event. The thread reports back through BeginInvoke-based helpers that disable and re-enable
 * controls and redraw the list. Closing clears the run flag, signals the event and waits for the
 * thread to mark itself finished.
 */
using System;
using System.Threading;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Packet = brabevex.I2cApi.DotNet.Packet;
using JtagError = brabevex.I2cApi.DotNet.Connii.JtagError;
using I2cErrorCode = brabevex.I2cApi.DotNet.I2cErrorCode;
using ExceptionMasterAddress = brabevex.I2cApi.DotNet.ExceptionMasterAddress;
using I2cAddress = brabevex.I2cApi.DotNet.I2cAddress;
using HWType = brabevex.I2cApi.DotNet.BoardV1.HW_Types;
using ExceptionCodeFatal = brabevex.I2cApi.DotNet.ExceptionCodeFatal;
using BoardRemote = brabevex.I2cApi.DotNet.BoardRemote;
using BoardOffline = brabevex.I2cApi.DotNet.BoardOffline;
using SmbArpMaster = brabevex.I2cApi.DotNet.SmbArpMaster;
using BoardSpy = brabevex.I2cApi.DotNet.BoardSpy;
using BoardV1 = brabevex.I2cApi.DotNet.BoardV1;
using TraciiXl = brabevex.I2cApi.DotNet.TraciiXl;
using WaveTracer = brabevex.I2cApi.DotNet.WaveTracer;
using DorlenexMap = brabevex.I2cApi.DotNet.DorlenexMap;
using Utility = brabevex.I2cApi.DotNet.Utility;
using Board = brabevex.I2cApi.DotNet.Board;
using I2cApiException = brabevex.I2cApi.DotNet.Exception;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// List view rows are kept in the same order as m_device_list, so the Info and Advanced buttons
    /// use a selected row index directly as an index into that list.
    /// </summary>
    public class SMBusArpDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Signatures for the delegates below, which the helper methods pass to BeginInvoke when a
        /// control is changed from the worker thread.
        /// </summary>
        private delegate void EnableGuiControl(bool state);
        private delegate void CallGuiMethod();
        private delegate void ChangeLabelText(string text);
        private delegate void ChangeCursorStyle(Cursor cursor);
        private delegate ArrayList CallArpExecution(ArrayList reserved_addr_list, ArrayList device_list);

        private System.Windows.Forms.Button m_btn_start;
        /// <summary>
        /// Holds SmbArpMaster.Udid entries that ExecuteArp fills on the worker thread under a lock
        /// on this list; DisplayResults later removes entries it cannot show so the list matches
        /// the rows.
        /// </summary>
        private ArrayList m_device_list;
        private DorlenexMap m_dorlenex_map;
        private System.Windows.Forms.ToolTip m_tooltips;
        private System.Windows.Forms.ColumnHeader m_column_address;
        private System.Windows.Forms.ColumnHeader m_column_udid;
        /// <summary>
        /// Loop condition of ArpThreadMain; InitArpThread sets it true and the Closing handler sets
        /// it false, which also makes UpdateControlsHandler do nothing.
        /// </summary>
        private bool m_thread_enable;
        /// <summary>
        /// The worker clears this when it starts and sets it in its last finally block; the Closing
        /// handler polls it before aborting the thread.
        /// </summary>
        private bool m_arp_thread_finished;
        private System.Windows.Forms.Panel m_pnl_main;
        /// <summary>
        /// Auto-reset, so several Set calls made before the worker waits collapse into one wake-up;
        /// m_board_changed decides which request runs, not the caller that signalled.
        /// </summary>
        private AutoResetEvent m_event_request;
        private BoardSelectionControl m_bsc_selected_board;
        private System.Windows.Forms.Label m_lbl_status;
        private System.Windows.Forms.GroupBox m_grp_device_list;
        private ListViewFixedColumns m_lv_address_list;
        private System.Windows.Forms.Panel m_pnl_button_bar;
        private System.Windows.Forms.Button m_btn_close;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColumnHeader m_lv_colheader_udid;
        private System.Windows.Forms.ColumnHeader m_lv_colheader_address;
        private System.Windows.Forms.GroupBox m_grp_status;
        private System.Windows.Forms.Button m_btn_info;
        private System.Windows.Forms.Button m_btn_advanced;
        /// <summary>
        /// When true, the next wake-up rebuilds the board and master instead of running ARP; it
        /// stays true if CreateBoard returns null.
        /// </summary>
        private bool m_board_changed;
        /// <summary>
        /// Only the worker thread creates and disposes this board; its Master performs the address
        /// scans.
        /// </summary>
        private Board m_board_reference;

        // Update controls delegates
        private CallGuiMethod m_update_status_label;
        /// <summary>
        /// Bound to UpdateResults, which on the UI thread falls through to DisplayResults.
        /// </summary>
        private CallGuiMethod m_display_results;
        private ChangeCursorStyle m_change_cursor;
        private ChangeLabelText m_change_label_text;
        private EnableGuiControl m_change_advanced_button;
        private EnableGuiControl m_change_close_button;
        private EnableGuiControl m_change_board_selection_control;
        private EnableGuiControl m_change_info_button;
        /// <summary>
        /// Bound to UpdateStartButton itself; when invoked on the UI thread, that method takes its
        /// direct branch.
        /// </summary>
        private EnableGuiControl m_change_start_button;

        /// <summary>
        /// Disposes the designer container, which owns the tooltips, before the base form; the
        /// board is released by the worker in ArpThreadMain, not here.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMBusArpDialog));
            this.m_btn_start = new System.Windows.Forms.Button();
            this.m_tooltips = new System.Windows.Forms.ToolTip(this.components);
            this.m_btn_info = new System.Windows.Forms.Button();
            this.m_btn_close = new System.Windows.Forms.Button();
            this.m_btn_advanced = new System.Windows.Forms.Button();
            this.m_column_udid = new System.Windows.Forms.ColumnHeader();
            this.m_column_address = new System.Windows.Forms.ColumnHeader();
            this.m_pnl_main = new System.Windows.Forms.Panel();
            this.m_grp_device_list = new System.Windows.Forms.GroupBox();
            this.m_lv_address_list = new ListViewFixedColumns();
            this.m_lv_colheader_udid = new System.Windows.Forms.ColumnHeader();
            this.m_lv_colheader_address = new System.Windows.Forms.ColumnHeader();
            this.m_bsc_selected_board = new BoardSelectionControl();
            this.m_grp_status = new System.Windows.Forms.GroupBox();
            this.m_lbl_status = new System.Windows.Forms.Label();
            this.m_pnl_button_bar = new System.Windows.Forms.Panel();
            this.m_pnl_main.SuspendLayout();
            this.m_grp_device_list.SuspendLayout();
            this.m_grp_status.SuspendLayout();
            this.m_pnl_button_bar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btn_start
            // 
            this.m_btn_start.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_btn_start.Enabled = false;
            this.m_btn_start.Location = new System.Drawing.Point(258, 176);
            this.m_btn_start.Name = "m_btn_start";
            this.m_btn_start.Size = new System.Drawing.Size(80, 22);
            this.m_btn_start.TabIndex = 2;
            this.m_btn_start.Text = "Start";
            this.m_tooltips.SetToolTip(this.m_btn_start, "Starts the ARP Process");
            this.m_btn_start.Click += new System.EventHandler(this.m_btn_start_Click);
            // 
            // m_btn_info
            // 
            this.m_btn_info.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.m_btn_info.Enabled = false;
            this.m_btn_info.Location = new System.Drawing.Point(6, 176);
            this.m_btn_info.Name = "m_btn_info";
            this.m_btn_info.Size = new System.Drawing.Size(80, 22);
            this.m_btn_info.TabIndex = 28;
            this.m_btn_info.Text = "Device Info..";
            this.m_tooltips.SetToolTip(this.m_btn_info, "Shows all information provided by the UDID of the selected device");
            this.m_btn_info.Click += new System.EventHandler(this.m_btn_info_Click);
            // 
            // m_btn_close
            // 
            this.m_btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.m_btn_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btn_close.Location = new System.Drawing.Point(268, 6);
            this.m_btn_close.Name = "m_btn_close";
            this.m_btn_close.Size = new System.Drawing.Size(80, 24);
            this.m_btn_close.TabIndex = 18;
            this.m_btn_close.Text = "Close";
            this.m_tooltips.SetToolTip(this.m_btn_close, "Leave Dialog");
            // 
            // m_btn_advanced
            // 
            this.m_btn_advanced.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.m_btn_advanced.Location = new System.Drawing.Point(96, 176);
            this.m_btn_advanced.Name = "m_btn_advanced";
            this.m_btn_advanced.Size = new System.Drawing.Size(80, 22);
            this.m_btn_advanced.TabIndex = 19;
            this.m_btn_advanced.Text = "Advanced..";
            this.m_tooltips.SetToolTip(this.m_btn_advanced, "Displays a dialog for advanced SMBus access");
            this.m_btn_advanced.Click += new System.EventHandler(this.m_btn_advanced_Click);
            // 
            // m_column_udid
            // 
            this.m_column_udid.Text = "UDID";
            this.m_column_udid.Width = 268;
            // 
            // m_column_address
            // 
            this.m_column_address.Text = "I2C Address";
            this.m_column_address.Width = 90;
            // 
            // m_pnl_main
            // 
            this.m_pnl_main.Controls.Add(this.m_grp_device_list);
            this.m_pnl_main.Controls.Add(this.m_bsc_selected_board);
            this.m_pnl_main.Controls.Add(this.m_grp_status);
            this.m_pnl_main.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnl_main.Location = new System.Drawing.Point(0, 0);
            this.m_pnl_main.Name = "m_pnl_main";
            this.m_pnl_main.Size = new System.Drawing.Size(354, 300);
            this.m_pnl_main.TabIndex = 18;
            // 
            // m_grp_device_list
            // 
            this.m_grp_device_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grp_device_list.Controls.Add(this.m_btn_info);
            this.m_grp_device_list.Controls.Add(this.m_lv_address_list);
            this.m_grp_device_list.Controls.Add(this.m_btn_start);
            this.m_grp_device_list.Controls.Add(this.m_btn_advanced);
            this.m_grp_device_list.Location = new System.Drawing.Point(4, 48);
            this.m_grp_device_list.Name = "m_grp_device_list";
            this.m_grp_device_list.Size = new System.Drawing.Size(344, 208);
            this.m_grp_device_list.TabIndex = 25;
            this.m_grp_device_list.TabStop = false;
            this.m_grp_device_list.Text = "Devices";
            // 
            // m_lv_address_list
            // 
            this.m_lv_address_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_lv_address_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                 this.m_lv_colheader_udid,
                                                                                                 this.m_lv_colheader_address});
            this.m_lv_address_list.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lv_address_list.FullRowSelect = true;
            this.m_lv_address_list.GridLines = true;
            this.m_lv_address_list.HideSelection = false;
            this.m_lv_address_list.Location = new System.Drawing.Point(6, 16);
            this.m_lv_address_list.MultiSelect = false;
            this.m_lv_address_list.Name = "m_lv_address_list";
            this.m_lv_address_list.Size = new System.Drawing.Size(332, 154);
            this.m_lv_address_list.TabIndex = 27;
            this.m_lv_address_list.UseCompatibleStateImageBehavior = false;
            this.m_lv_address_list.View = System.Windows.Forms.View.Details;
            this.m_lv_address_list.SelectedIndexChanged += new System.EventHandler(this.m_lv_address_list_SelectedIndexChanged);
            // 
            // m_lv_colheader_udid
            // 
            this.m_lv_colheader_udid.Text = "UDID";
            this.m_lv_colheader_udid.Width = 236;
            // 
            // m_lv_colheader_address
            // 
            this.m_lv_colheader_address.Text = "I2C Address";
            this.m_lv_colheader_address.Width = 92;
            // 
            // m_bsc_selected_board
            // 
            this.m_bsc_selected_board.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_bsc_selected_board.Location = new System.Drawing.Point(4, 4);
            this.m_bsc_selected_board.Name = "m_bsc_selected_board";
            this.m_bsc_selected_board.RequiresAdc = false;
            this.m_bsc_selected_board.RequiresMaster = true;
            this.m_bsc_selected_board.RequiresTracer = false;
            this.m_bsc_selected_board.Size = new System.Drawing.Size(346, 44);
            this.m_bsc_selected_board.SupportsConnii = false;
            this.m_bsc_selected_board.SupportsConniiMm = false;
            this.m_bsc_selected_board.SupportsConniiMm2 = false;
            this.m_bsc_selected_board.SupportsDummy = false;
            this.m_bsc_selected_board.SupportsDummyBackupOnly = false;
            this.m_bsc_selected_board.SupportsTracii400 = false;
            this.m_bsc_selected_board.SupportsTraciiXl = true;
            this.m_bsc_selected_board.SupportsTraciiXl2 = true;
            this.m_bsc_selected_board.TabIndex = 24;
            this.m_bsc_selected_board.SelectionIndexChanged += new System.EventHandler(this.m_bsc_selected_board_SelectionIndexChanged);
            // 
            // m_grp_status
            // 
            this.m_grp_status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grp_status.Controls.Add(this.m_lbl_status);
            this.m_grp_status.Location = new System.Drawing.Point(4, 256);
            this.m_grp_status.Name = "m_grp_status";
            this.m_grp_status.Size = new System.Drawing.Size(344, 40);
            this.m_grp_status.TabIndex = 22;
            this.m_grp_status.TabStop = false;
            this.m_grp_status.Text = "Status";
            // 
            // m_lbl_status
            // 
            this.m_lbl_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_status.Location = new System.Drawing.Point(3, 16);
            this.m_lbl_status.Name = "m_lbl_status";
            this.m_lbl_status.Size = new System.Drawing.Size(338, 21);
            this.m_lbl_status.TabIndex = 0;
            // 
            // m_pnl_button_bar
            // 
            this.m_pnl_button_bar.Controls.Add(this.m_btn_close);
            this.m_pnl_button_bar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_button_bar.Location = new System.Drawing.Point(0, 300);
            this.m_pnl_button_bar.Name = "m_pnl_button_bar";
            this.m_pnl_button_bar.Size = new System.Drawing.Size(354, 38);
            this.m_pnl_button_bar.TabIndex = 19;
            // 
            // SMBusArpDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 338);
            this.Controls.Add(this.m_pnl_button_bar);
            this.Controls.Add(this.m_pnl_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMBusArpDialog";
            this.ShowInTaskbar = false;
            this.Text = "SMBus ARP Dialog";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SMBusArpDialog_Closing);
            this.Load += new System.EventHandler(this.SMBusArpDialog_Load);
            this.m_pnl_main.ResumeLayout(false);
            this.m_grp_device_list.ResumeLayout(false);
            this.m_grp_status.ResumeLayout(false);
            this.m_pnl_button_bar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Lock object for the property 'smbArpMaster'.
        /// </summary>
        private object m_master_lock = new object();
        /// <summary>
        /// Read-only property for synchronized access to 'm_smb_arp_master'.
        /// </summary>
        private SmbArpMaster smbArpMaster
        {
            get
            {

                // Taking m_master_lock makes a reader wait while the worker swaps the board and
                // master, so it never sees the master mid-swap; the returned reference is used
                // after the lock is released.
                lock( m_master_lock )
                {

                    return m_smb_arp_master;
                }
            }
        }

        private Thread m_arp_thread;
        /// <summary>
        /// The worker writes this under m_master_lock and nulls it again in its final cleanup;
        /// UpdateControlsHandler reads it without the lock to decide whether Start and Advanced are
        /// enabled.
        /// </summary>
        private SmbArpMaster m_smb_arp_master;

        public SMBusArpDialog()
        {
            m_device_list = new ArrayList();

            InitializeComponent();
            // Must come after InitializeComponent, because one delegate binds m_lbl_status.Update
            // and needs the label to exist.
            InitDelegates();
        }

        /// <summary>
        /// Escape closes the dialog, which runs the Closing handler that stops the worker; the key
        /// is still passed on to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if( msg.Msg == 256 || msg.Msg == 260 )		// WM_KEYDOWN / WM_SYSKEYDOWN
            {
                switch( keyData )
                {
                    case Keys.Escape:
                        this.Close();
                        break;
                }
            }
            return base.ProcessCmdKey (ref msg, keyData);
        }



        /// <summary>
        /// Write-only; the value is forwarded unchanged to the board selection control.
        /// </summary>
        public BoardRemote.Schedulers SchedulerList 
        { 
            set
            {
                m_bsc_selected_board.SchedulerList = value;
            }
        }

        /// <summary>
        /// Write-only; the stored map is handed to the details and advanced dialogs.
        /// </summary>
        public DorlenexMap DORLENEXMap
        {
            set
            {
                m_dorlenex_map = value;
            }
        }

        private void SMBusArpDialog_Load(object sender, System.EventArgs e)
        {
            // Starts the worker before UpdateControlsHandler, because that method needs
            // m_thread_enable set; with no master yet, it leaves Start and Advanced disabled.
            InitArpThread();

            UpdateControlsHandler();
        }

        private void SMBusArpDialog_Closing(object sender, CancelEventArgs e) 
        {  
            // There is nothing to stop if Load never started the worker or this handler has
            // already run.
            if (m_arp_thread == null)
            {
                return;
            }

            // Stop the thread loop if association is not already stopped
            m_thread_enable = false;
            // Wakes the worker out of WaitOne so it sees m_thread_enable false and leaves its
            // loop.
            m_event_request.Set();

            // Wait until the thread main has exited
            while( m_arp_thread_finished == false )
            {
                // Polls in 100 ms steps; the worker sets the flag only after dropping the master
                // and disposing the board.
                Thread.Sleep( 100 );
            }

            // Kill the thread just in case
            m_arp_thread.Abort();
            m_arp_thread = null;

            // Disposed only after the worker has finished, since the worker calls CreateBoard on
            // this control.
            m_bsc_selected_board.Dispose();
        }

        /// <summary>
        /// Marks the board as changed and signals the worker, which disposes the old board, creates
        /// the new one and builds a fresh SmbArpMaster; old results are cleared at once because
        /// they belong to the previous board.
        /// </summary>
        private void m_bsc_selected_board_SelectionIndexChanged(object sender, System.EventArgs e)
        {
            m_board_changed = true;
            UpdateInfoButton( false );
            ResetList();
            // If this runs before InitArpThread, the event is created here and left signalled, so
            // the worker's first WaitOne returns at once and builds the board.
            if( m_event_request == null )
            {
                m_event_request = new AutoResetEvent( false );
            }
            m_event_request.Set();
        }

        private void m_lv_address_list_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            // Info needs a selected row; with MultiSelect off there is at most one.
            if( ( m_lv_address_list.SelectedItems.Count == 0 ) || ( m_lv_address_list.SelectedItems[0] == null ) )
            {
                m_btn_info.Enabled = false;
                return;
            }

            m_btn_info.Enabled = true;
        }

        private void m_btn_info_Click(object sender, System.EventArgs e)
        {
            int                     index;
            SMBusArpDetailsDialog   details_dialog;
            SmbArpMaster.Udid       udid;

            // Without devices or a selection there is no UDID to show, so the click is ignored.
            if( m_device_list.Count == 0 )
            {
                return;
            }

            if( m_lv_address_list.SelectedIndices.Count == 0 )
            {
                return;
            }

            // A count mismatch means a row index could point at the wrong UDID, so the view is
            // redrawn from m_device_list and the click is dropped.
            if( m_lv_address_list.Items.Count != m_device_list.Count )
            {
                UpdateResults();
                return;
            }

            index = m_lv_address_list.SelectedIndices[0];

            // Because row order matches m_device_list, the row index selects the UDID directly.
            udid = m_device_list[index] as SmbArpMaster.Udid;

            details_dialog = new SMBusArpDetailsDialog( udid, m_dorlenex_map );
            details_dialog.ShowDialog();
            details_dialog.Dispose();
        }

        private void m_btn_advanced_Click(object sender, System.EventArgs e)
        {
            int                         index;
            SMBusArpAdvancedDialog      adv_diag;

            // Realigns the rows with m_device_list first, so the index read below refers to the
            // right entry.
            if( m_lv_address_list.Items.Count != m_device_list.Count )
            {
                UpdateResults();
            }

            // -1 is passed to the advanced dialog when no row is selected.
            index = -1;
            if( m_lv_address_list.SelectedIndices.Count > 0 )
            {
                index = m_lv_address_list.SelectedIndices[0];
            }

            try
            {
                // Reads the master through the locked property; it is null while a board change is
                // pending or after board creation returned null.
                if( smbArpMaster == null )
                {
                    UpdateStatusLabelText( "No SMB ARP Master available." );
                    return;
                }
                adv_diag = new SMBusArpAdvancedDialog( smbArpMaster, m_dorlenex_map, m_device_list, index );
                adv_diag.ShowDialog();
                adv_diag.Dispose();

                // After the modal dialog returns, redraws from m_device_list and restores the
                // control states.
                UpdateResults();
                UpdateControlsHandler();
            }
            catch( Exception ex )
            {
                Framework.ExceptionHandler( ex, "SMBus ARP Dialog", this.Name, "m_btn_advanced_Click", Framework.EExceptionPriority.NORMAL );
            }
        }

        /// <summary>
        /// Simply resets the values in the listview and sets <c>m_event_request</c> to start the thread process.
        /// </summary>
        private void m_btn_start_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Runs on the UI thread before the worker is woken, so the controls are disabled
                // and the list is emptied before ARP starts; the worker's finally block re-enables
                // them.
                UpdateCursor( Cursors.WaitCursor );

                UpdateInfoButton( false );
                UpdateAdvancedButton( false );
                UpdateStartButton( false );
                UpdateBoardSelectionControl( false );

                ResetList();

                UpdateStatusLabelText( "Running ARP process ..." );
                // Forces an immediate repaint so the new status text shows before the worker
                // starts.
                UpdateStatusLabel();

                // The worker takes the ARP branch unless m_board_changed is set.
                m_event_request.Set();
            }
            catch( Exception ex )
            {
                Framework.ExceptionHandler( ex, "SMBus ARP Process", this.Name, "m_btn_start_Click", Framework.EExceptionPriority.NORMAL );
                // The worker may not have been signalled, so the control states are restored here.
                UpdateControlsHandler();
            }
        }

        /// <summary>
        /// Initialise the thread that processes arp requests.
        /// </summary>
        private void InitArpThread()
        {
            // Reuses an event that the selection change handler may already have created and
            // signalled.
            if( m_event_request == null )
            {
                m_event_request = new AutoResetEvent( false );
            }
            m_thread_enable = true;
            // Starts true and is cleared by ArpThreadMain once it runs, so Closing does not wait
            // on a thread that never got going.
            m_arp_thread_finished = true;
            m_arp_thread = new Thread( new ThreadStart( ArpThreadMain ) );
            m_arp_thread.Name = "SMBusArpDialog ArpThread";
            m_arp_thread.Start();
        }

        /// <summary>
        /// This is the main routine for the arp thread.
        /// </summary>
        private void ArpThreadMain()
        {
            ArrayList           reserved_addrs;
            ArrayList           tmp;
            I2cAddress          start_addr, end_addr;
            bool                reset_done;

            // Cleared first so the Closing handler waits until this method has finished its
            // cleanup.
            m_arp_thread_finished = false;

            try
            {
                while( m_thread_enable )
                {
                    try
                    {
                        // Blocks until a selection change, Start or closing signals the event.
                        m_event_request.WaitOne();

                        // Closing clears the flag before signalling, so this wake-up is a stop
                        // request.
                        if( !m_thread_enable )
                        {
                            break;
                        }

                        // First check if the board has changed
                        if( m_board_changed == true )
                        {
                            // Held for the whole swap so the smbArpMaster property cannot hand out
                            // the master while its board is being disposed and replaced.
                            lock( m_master_lock )
                            {
                                m_smb_arp_master = null;

                                // With the master nulled, this disables Start and Advanced for the
                                // duration of the swap.
                                UpdateControlsHandler();

                                UpdateStatusLabelText( "Creating SMB ARP Master.." );
                                Framework.DisposeBoard( ref m_board_reference );
                                // If CreateBoard returns null, the master stays null and
                                // m_board_changed stays true, so the finally block shows 'No SMB
                                // ARP Master available' and Start stays disabled.
                                m_board_reference = m_bsc_selected_board.CreateBoard();

                                if( m_board_reference != null )
                                {
                                    m_smb_arp_master = new SmbArpMaster( m_board_reference );
                                    m_board_changed = false;
                                    UpdateStatusLabelText( "SMB ARP Master ready" );
                                }
                            }
                        }
                        else  // This is not a board change, it's a execute run
                        {
                            // Locks the list while it is filled; DisplayResults runs later on the
                            // UI thread through BeginInvoke.
                            lock( m_device_list )
                            {
                                try
                                {
                                    m_device_list.Clear();

                                    // Reset all devices before initialization
                                    reset_done = true;
                                    // If ResetDevice throws ExceptionMasterAddress, the scans and
                                    // ARP are skipped, and the empty list is reported as 'No
                                    // ARP-capable devices found.'
                                    try
                                    {
                                        smbArpMaster.ResetDevice();
                                    }
                                    catch( ExceptionMasterAddress )
                                    {
                                        reset_done = false;
                                    }

                                    if( reset_done )
                                    {
                                        // Get reserved addresses first
                                        reserved_addrs = new ArrayList();
                                        // Addresses that answer these scans are passed to
                                        // ExecuteArp as the reserved list; 0x61 is the only 7-bit
                                        // address that neither range covers.
                                        tmp = new ArrayList();
                                        start_addr = new I2cAddress( 0x00, false );
                                        end_addr = new I2cAddress( 0x60, false );
                                        // Scans the lower range, from 0x00 to 0x60, into tmp.
                                        m_board_reference.Master.ScanAddresses( start_addr, end_addr, 60, tmp );
                                        reserved_addrs.AddRange( tmp );

                                        // SetAddress reuses the same two I2cAddress objects for
                                        // the upper range, from 0x62 to 0x7F.
                                        start_addr.SetAddress( 0x62, false );
                                        end_addr.SetAddress( 0x7F, false );
                                        m_board_reference.Master.ScanAddresses( start_addr, end_addr, 60, tmp );
                                        reserved_addrs.AddRange( tmp );

                                        // Fills m_device_list with SmbArpMaster.Udid entries,
                                        // which is the type DisplayResults casts to.
                                        smbArpMaster.ExecuteArp( reserved_addrs, m_device_list );
                                    }
                                    // Runs even when the reset failed, so an empty result is still
                                    // reported.
                                    UpdateResults();
                                }
                                catch( I2cApiException ex )
                                {
                                    // Shows whatever ExecuteArp had added before the error.
                                    UpdateResults();
                                    Framework.ExceptionHandler( ex, "SMBus ARP Process", "SMBusArpDialog", "m_btn_start_Click", Framework.EExceptionPriority.HIGH );
                                    UpdateStatusLabelText( "I2C Error" );
                                }
                            }
                        }
                    }
                    catch( Exception ex )
                    {
                        Framework.ExceptionHandler( ex, "SMBus ARP Process", "SMBusArpDialog", "m_btn_start_Click", Framework.EExceptionPriority.HIGH );
                        UpdateStatusLabelText( "I2C Error" );
                    }
			        finally
			        {
				        // Runs after every request, including board changes and errors, restoring
				        // the buttons and the default cursor.
				        UpdateControlsHandler();
			        }
                }
            }
            catch( Exception ex )
            {
                Framework.ExceptionHandler( ex, "SMBus ARP Process", "SMBusArpDialog", "m_btn_start_Click", Framework.EExceptionPriority.HIGH );
            }
            finally
            {
                try
                {
                    // The worker owns the board, so it drops the master and disposes the board
                    // before reporting itself finished.
                    m_smb_arp_master = null;
                    if( m_board_reference != null )
                    {
                        Framework.DisposeBoard( ref m_board_reference );
                    }
                }
                finally
                {
                    // Kept in its own finally so the Closing handler's wait ends even if disposing
                    // the board throws.
                    m_arp_thread_finished = true;
                } 
            }
        }

		#region Thread Safe GUI Change Status methods
        /// <summary>
        /// Changes the 'Advanced' button to a given state (<c>true</c> is enabled).
        /// </summary>
        /// <param name="state">State of the button. <c>True</c> for enabled.</param>
        private void UpdateAdvancedButton( bool state )
        {
            // Change the enabled state of the button
            if( m_btn_advanced.InvokeRequired )
            {
                // BeginInvoke posts the change to the UI thread and returns without waiting; the
                // other Update helpers follow the same pattern.
                m_btn_advanced.BeginInvoke( m_change_advanced_button, new object[] { state } );
            }
            else
            {
                m_btn_advanced.Enabled = state;
            }
        }

        /// <summary>
        /// Changes the 'BoardSelectionControl' button to a given state (<c>true</c> is enabled).
        /// </summary>
        /// <param name="state">State of the button. <c>True</c> for enabled.</param>
        private void UpdateBoardSelectionControl( bool state )
        {
            // Change the enabled state of the button
            if( m_bsc_selected_board.InvokeRequired )
            {
                // Disabled while ARP runs so the board cannot be switched while the worker is
                // using it.
                m_bsc_selected_board.BeginInvoke( m_change_board_selection_control, new object[] { state } );
            }
            else
            {
                m_bsc_selected_board.Enabled = state;
            }
        }

        /// <summary>
        /// Changes the 'Close' button to a given state (<c>true</c> is enabled).
        /// </summary>
        /// <param name="state">State of the button. <c>True</c> for enabled.</param>
        private void UpdateCloseButton( bool state )
        {
            // Change the enabled state of the button
            if( m_btn_close.InvokeRequired )
            {
                m_btn_close.BeginInvoke( m_change_close_button, new object[] { state } );
            }
            else
            {
                m_btn_close.Enabled = state;
            }
        }

        /// <summary>
        /// Changes the 'Device Info' button to a given state (<c>true</c> is enabled).
        /// </summary>
        /// <param name="state">State of the button. <c>True</c> for enabled.</param>
        private void UpdateInfoButton(bool state)
        {
            // Change the enabled state of the button
            if (m_btn_info.InvokeRequired)
            {
                m_btn_info.BeginInvoke( m_change_info_button, new object[] { state } );
            }
            else
            {
                m_btn_info.Enabled = state;
            }
        }


        /// <summary>
        /// Changes the content of the status label to a given string.
        /// </summary>
        /// <param name="text">The status text.</param>
        private void UpdateStatusLabelText( string text )
        {
            // Update status label text
            if (m_lbl_status.InvokeRequired)
            {
                // Posts are applied in order on the UI thread, so when the worker sends several
                // texts, the last one wins.
                m_lbl_status.BeginInvoke( m_change_label_text, new object[] { text } );
            }
            else
            {
                m_lbl_status.Text = text;
            }
        }

        /// <summary>
        /// Changes the 'Start' button to a given state (<c>true</c> is enabled).
        /// </summary>
        /// <param name="state">State of the button. <c>True</c> for enabled.</param>
        private void UpdateStartButton( bool state )
        {
            // Change the enabled state of the button
            if (m_btn_start.InvokeRequired) 
            {
                // Called from the worker, this posts m_change_start_button, which is this same
                // method; on the UI thread, it then sets Enabled directly.
                m_btn_start.BeginInvoke( m_change_start_button, new object[] { state } );
            }
            else
            {
                m_btn_start.Enabled = state;
            }
        }

        /// <summary>
        /// Calls the updates the view of the status label
        /// in a thread safe way.
        /// </summary>
        private void UpdateStatusLabel() 
        {
            // Update status label view
            if ( m_lbl_status.InvokeRequired )
            {
                // m_update_status_label is bound to m_lbl_status.Update, which repaints the label.
                m_lbl_status.BeginInvoke( m_update_status_label );                
            }
            else
            {
                m_lbl_status.Update();
            }
        }

        /// <summary>
        /// Change the cursor of the form.
        /// </summary>
        private void UpdateCursor(Cursor cursor)
        {
            if( InvokeRequired)
            {
                // Returns after posting; the cursor changes only when the UI thread runs
                // ChangeCursor.
                this.BeginInvoke( m_change_cursor, new object[] { cursor } );
                return;
            }

            Cursor = cursor;
        }

        /// <summary>
        /// Updates the results inside a thread safe pattern.
        /// </summary>
        private void UpdateResults()
        {
            if( InvokeRequired )
            {
                // m_display_results points back to this method, which on the UI thread calls
                // DisplayResults.
                BeginInvoke( m_display_results );
                return;
            }

            DisplayResults();
        }

		/// <summary>
		/// Update controls based on the state (busy or not), thread safe.
		/// </summary>
		private void UpdateControlsHandler()
		{
            // If the form or the application is shutting down return to cleanup variables.
            if (!m_thread_enable)
            {
                // Skips all control updates once closing has started.
                return;
            }

            // Start and Advanced both need a master, so they are enabled exactly when one exists.
            UpdateAdvancedButton(m_smb_arp_master != null);
            UpdateStartButton( m_smb_arp_master != null );

            // With no boards, the selection control is disabled and its message replaces any other
            // status text.
            if( m_bsc_selected_board.NumberOfBoards == 0 )
            {
                UpdateBoardSelectionControl( false );
                UpdateStatusLabelText( "No board available" );
            }
            else
            {
                UpdateBoardSelectionControl( true );
                if( m_smb_arp_master == null )
                {
                    UpdateStatusLabelText( "No SMB ARP Master available" );
                }
                else if (m_lbl_status.Text == "No board available")
                {
                    UpdateStatusLabelText( "" );
                }
            }
            // Every state refresh ends a busy phase, so this resets the wait cursor set by Start.
            UpdateCursor( Cursors.Default );
		}


        #endregion

        #region GUI Methods
        /// <summary>
        /// Displays the results of the scan inside the ListView.
        /// </summary>
        private void DisplayResults()
        {
            // Runs on the UI thread and rebuilds every row from m_device_list.
            m_lv_address_list.Items.Clear();

            if( m_device_list.Count == 0 )
            {
                UpdateInfoButton( false );
                UpdateStatusLabelText( "No ARP-capable devices found." );
                return;
            }

            try
            {
                m_lv_address_list.BeginUpdate();

                // Entries without an address or with a 10-bit address are removed from
                // m_device_list to keep it aligned with the rows; i-- revisits the index the next
                // entry shifts into, e.g. for [A without address, B], A is removed at i = 0, i
                // becomes -1, the loop increments to 0 and B is handled there.
                for( int i = 0; i < m_device_list.Count; i++ )
                {
                    SmbArpMaster.Udid udid_buf = m_device_list[i] as SmbArpMaster.Udid;

                    // Skip to next device if this one doesn't have its address set.
                    if( udid_buf.IsAddressAvailable() == false )
                    {
                        m_device_list.RemoveAt( i-- );
                        continue;
                    }

                    I2cAddress addr_buf = udid_buf.GetAddress();

                    // If this udid has a 10bit address, remove it kick it to the curb.
                    if( addr_buf.IsTenBitAddress == true )
                    {
                        m_device_list.RemoveAt( i-- );
                        continue;
                    }

                    // The first column is the raw UDID as a hex string, and the second shows the
                    // address in hex and decimal, so 0x35 appears as '0x35 (53)'.
                    ListViewItem lv_itm = new ListViewItem( ToolMethods.ByteArrayToHexString( udid_buf.RawUdid ) );
                    lv_itm.SubItems.AddRange( new string[] { "0x" + addr_buf.Address.ToString( "X2" ) + " (" + addr_buf.Address.ToString() + ")" } );
                    
                    m_lv_address_list.Items.Add( lv_itm );
                }
            }
            finally
            {
                // If rows and entries differ, for example when an exception stopped the loop
                // early, the partial rows are cleared instead of selecting a row.
                if( m_lv_address_list.Items.Count != m_device_list.Count )
                {
                    m_lv_address_list.Items.Clear();
                    UpdateInfoButton( false );
                }
                else
                {
                    // Select the first entry
                    if( m_lv_address_list.Items.Count > 0 )
                    {
                        // Selecting the first row enables Info and scrolls that row into view.
                        m_lv_address_list.Items[0].Selected = true;
                        m_lv_address_list.Items[0].EnsureVisible();
                        UpdateInfoButton( true );
                    }
                    else
                    {
                        UpdateInfoButton( false );
                    }

                    // Reports the count after filtering, so devices without a usable 7-bit address
                    // are not included.
                    UpdateStatusLabelText( "Number of ARP-capable devices with addresses assigned: " + m_device_list.Count.ToString() );
                }

                // In the finally block so it pairs with BeginUpdate even when the loop throws.
                m_lv_address_list.EndUpdate();
            }
        }

        /// <summary>
        /// Resets the list item.
        /// </summary>
        private void ResetList()
        {
            // Clears both the data list and the rows so they stay aligned; the final Update
            // repaints at once. Only the UI-thread handlers for selection change and Start call
            // this.
            m_device_list.Clear();
            m_lv_address_list.BeginUpdate();
            m_lv_address_list.Items.Clear();
            m_lv_address_list.EndUpdate();
            m_lv_address_list.Update();
        }

        /// <summary>
        /// Initializes delegates.
        /// </summary>
        private void InitDelegates()
        {
            // Init delegates
            m_update_status_label = new CallGuiMethod( m_lbl_status.Update );
            m_display_results = new CallGuiMethod( UpdateResults );

            m_change_advanced_button = new EnableGuiControl( ChangeAdvancedButtonState );
            m_change_board_selection_control = new EnableGuiControl( ChangeBoardSelectionControlState );
            m_change_close_button = new EnableGuiControl( ChangeCloseButtonState );
            m_change_cursor = new ChangeCursorStyle( ChangeCursor );
            m_change_info_button = new EnableGuiControl( ChangeInfoButtonState );
            m_change_label_text = new ChangeLabelText( ChangeStatusLabelText );
            m_change_start_button = new EnableGuiControl( UpdateStartButton );
        }


        /// <summary>
        /// Changes the enabled stated of the 'Advanced Button'.
        /// </summary>
        /// <param name="state">Desired state.</param>
        private void ChangeAdvancedButtonState( bool state )
        {
            // Runs on the UI thread as the target of m_change_advanced_button.
            m_btn_advanced.Enabled = state;
        }

        /// <summary>
        /// Changes the enabled stated of the 'Board Selection Control'.
        /// </summary>
        /// <param name="state">Desired state.</param>
        private void ChangeBoardSelectionControlState( bool state )
        {
            m_bsc_selected_board.Enabled = state;
        }

        /// <summary>
        /// Changes the enabled stated of the 'Close Button'.
        /// </summary>
        /// <param name="state">Desired state.</param>
        private void ChangeCloseButtonState( bool state )
        {
            m_btn_close.Enabled = state;
        }

        /// <summary>
        /// Changes the cursor to a desired state.
        /// </summary>
        /// <param name="cursor">Desired cursor.</param>
        private void ChangeCursor( Cursor cursor )
        {
            Cursor = cursor;
        }

        /// <summary>
        /// Changeds the state of the 'Device Info' button.
        /// </summary>
        /// <param name="state">Desired state.</param>
        private void ChangeInfoButtonState( bool state )
        {
            m_btn_info.Enabled = state;
        }

        /// <summary>
        /// Changes the enabled state of the 'Start' button.
        /// </summary>
        /// <param name="state">Desired state.</param>
        private void ChangeStartButtonState( bool state )
        {
            m_btn_start.Enabled = state;
        }

        /// <summary>
        /// Changes the text inside the status label.
        /// </summary>
        /// <param name="new_text">Desired text.</param>
        private void ChangeStatusLabelText( string new_text )
        {
            // Target of m_change_label_text; UpdateControlsHandler compares against the text this
            // last set.
            m_lbl_status.Text = new_text;
        }

        #endregion


    }
}

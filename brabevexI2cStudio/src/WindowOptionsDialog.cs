/*
 * Shows and edits the options of one tracer, master or script function window. Working copies are
 * kept in the dialog's own fields until they are written back to the shared BoardValues object.
 * The constructor picks the window type from the function window's exact runtime type, removes the
 * other tab pages, and leaves the controls disabled. On Load, the stored values are read and shown
 * read-only, and the dialog registers itself in BoardValues. For tracer and master windows, the
 * GetValues, SetWindowOptionsAccess, SetValues and CloseDialog overrides refresh, enable, write
 * back and close the dialog, marshalling their UI work through BeginInvoke, and closing runs as a
 * two-step handshake through DialogDataAccess and ResultOfDialog. Script windows skip the board
 * side and store their values directly on OK.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.CommonControls.I2cAddressInputControl;
using Exception = System.Exception;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for WindowOptionsDialog.
	/// </summary>
	public class WindowOptionsDialog : HardwareOptionsDialog
	{
		/// <summary>
		/// The signature matches both DisplayGetValues and EnableControls, so either can be passed
		/// to BeginInvoke with the access flag as its only argument, and EndInvoke yields the
		/// method's bool result.
		/// </summary>
		public delegate bool DelegateWindowOptionsSetting(bool fullAccess);
		/// <summary>
		/// Wraps the form's Close so that CloseDialog can queue it onto the UI thread.
		/// </summary>
		public delegate void DelegateCloseDialog();

        /// <summary>
        /// Set in Dispose, which also runs when the constructor gives up early or catches an
        /// exception. Callers can check Destroyed to find a dialog that was never fully built.
        /// </summary>
        bool m_Destroyed = false;
        /// <summary>
        /// Returns true, if dialog was destroyed/disposed.
        /// </summary>
        public bool Destroyed
        {
            get { return m_Destroyed; }
        }

        private const int BYTES_PER_MESSAGE = 16;
        /// <summary>
        /// Kilobytes per megabyte. All trace sizes in this dialog are held in KB, so 5 MB is stored
        /// as 5 * 1024 = 5120.
        /// </summary>
        private const int DIVIDER_MBYTE = 1024;
        /// <summary>
        /// Kilobytes per gigabyte (1024 * 1024). Trackbar position 28 gives 1 * 1048576 KB.
        /// </summary>
        private const int DIVIDER_GBYTE = 1048576;

		/// <summary>
		/// These are created in the constructor only for tracer and master dialogs and stay null
		/// for script dialogs. The marshalled calls in GetValues, SetWindowOptionsAccess and
		/// CloseDialog depend on them.
		/// </summary>
		public DelegateWindowOptionsSetting m_DisplayGetValues;
		public DelegateWindowOptionsSetting m_EnableControls;
		public DelegateCloseDialog m_CloseDialog;

		/// <summary>
		/// Chosen once in the constructor, and every later switch branches on it. If the
		/// constructor returns before choosing, it keeps the default value 0, which GetValues
		/// rejects.
		/// </summary>
		private I2cStudioDoc.DocumentType m_type;
		/// <summary>
		/// Taken from the function window for tracer dialogs only. For the other types it remains
		/// null.
		/// </summary>
		private ApiConnection m_boardThread;

		/// <summary>
		/// The trace limit as a message count. CheckForChanges compares it with
		/// tracerValues.sizeLimit, and it is refreshed after each display and each write-back.
		/// </summary>
		private int m_sizeLimitInMessages;
		/// <summary>
		/// The working trace limit in KB, set by the trackbar handler or read from the message
		/// list. Int32.MaxValue stands for an unlimited limit.
		/// </summary>
		private int m_sizeLimitInKByte;
		private bool m_inputTestpinsEnabled;
		private bool m_clearListAtStart;
		private bool m_stopAtEnd;
		private bool m_displayAfterStop;
		private bool m_autoScroll;
		private bool m_enableAddressFilter;
		/// <summary>
		/// The dialog's own copy of the address filter, cloned from the stored list.
		/// DisplayAddresses keeps it sorted and drops repeated entries.
		/// </summary>
		private ArrayList m_addressList;
		/// <summary>
		/// The working bitrates use the same units as the entries of master_sampling_rate and
		/// master_sampling_rate_hs. A high speed rate of 0 means high speed is off.
		/// </summary>
		public uint m_bitRate;
		public uint m_bitRateHs;
		/// <summary>
		/// The high speed rate saved when high speed is unchecked, so checking it again brings the
		/// same rate back. If it is 0, the first supported rate is used instead.
		/// </summary>
		public uint m_oldBitRateHs;
		public bool m_stopOnArbitrationLost;
		public bool m_stopOnError;
		public bool m_send_loop;

        /// <summary>
        /// The index of the last combo entry whose rate exceeds m_maxSamplingRate, or -1 when none
        /// does. Drawing and selection colour every entry at or below this index red.
        /// </summary>
        private int m_txt_bitrate_out_of_specIndex;

		/// <summary>
		/// Working copies for script dialogs, cloned from scriptValues in SetupScriptDialog and
		/// stored back in ScriptDialogOk.
		/// </summary>
		private string m_theStartupObject;
		private ArrayList m_theReferences;

		/// <summary>
		/// The shared options store. It holds the stored values, the result of the dialog and the
		/// DialogDataAccess handshake value, and it points back to this dialog while the dialog is
		/// loaded.
		/// </summary>
		private BoardValues m_boardValues;

		/// <summary>
		/// True until the first SetWindowOptionsAccess call. That first call is marshalled whatever
		/// m_oldAccessState holds.
		/// </summary>
		private bool m_firstAccess;
		private bool m_oldAccessState;
		/// <summary>
		/// The bitrate above which a rate is out of spec. DisplayGetValues sets it to 100000 or
		/// 400000, depending on the bus type.
		/// </summary>
		private uint m_maxSamplingRate;

		private System.Windows.Forms.GroupBox m_grp_bitrate;
		private System.Windows.Forms.Label m_lbl_buffer_size;

		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.Button m_btn_reset;
		private System.Windows.Forms.Button m_btn_set;
		
		private System.Windows.Forms.ComboBox m_cmb_bitrate;
		private System.Windows.Forms.ComboBox m_cmb_high_speed_bitrate;
		private System.Windows.Forms.CheckBox m_chk_high_speed_enabled;

		private System.Windows.Forms.CheckBox m_chk_clear_list_at_start;


		private System.Windows.Forms.CheckBox m_chk_stop_at_end;
		private System.Windows.Forms.TabControl m_tab_output_control;
		private System.Windows.Forms.TabPage m_tabpage_master;
		private System.Windows.Forms.TabPage m_tabpage_tracer;

		private System.Windows.Forms.GroupBox m_grp_address_filter;
		private System.Windows.Forms.Button m_btn_remove;
		private System.Windows.Forms.Button m_btn_add;
		private System.Windows.Forms.Button m_btn_remove_all;
		private System.Windows.Forms.Button m_btn_enable_all;
		private System.Windows.Forms.GroupBox m_grp_general;
		private System.Windows.Forms.Label m_lbl_high_speed_bitrate;
		private System.Windows.Forms.Label m_lbl_bitrate;
		private System.Windows.Forms.TabPage m_tabpage_script;
		private System.Windows.Forms.Panel m_pnl_set;
		private System.Windows.Forms.GroupBox m_grp_settings;
		private System.Windows.Forms.CheckBox m_chk_stop_on_arbitration_lost;
		private System.Windows.Forms.CheckBox m_chk_stop_on_error;
		private System.Windows.Forms.Label m_lbl_startup_object;
		private System.Windows.Forms.TextBox m_txt_startup_object;
		private System.Windows.Forms.Label m_lbl_references;
		private System.Windows.Forms.ListBox m_lbx_references;
		private System.Windows.Forms.Button m_btn_add_references;
		private System.Windows.Forms.Button m_btn_remove_references;
		private System.Windows.Forms.Label m_lbl_high_speed;
        private System.Windows.Forms.Label m_txt_bitrate_out_of_spec;
        private System.Windows.Forms.GroupBox m_grp_input_testpin_enable;
        private System.Windows.Forms.CheckBox m_chk_send_loop;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox m_chk_auto_scroll;
        private System.Windows.Forms.CheckBox m_chk_input_testpin_enable;
        private System.Windows.Forms.Label m_lbl_board_busy;
        private System.Windows.Forms.ToolTip m_tooltip_window_options_dialog;
        private brabevex.I2cStudio.CommonControls.I2cAddressInputControl.I2cAddressInputControl m_i2cadr_input;
        private System.Windows.Forms.Label m_lbl_chosen_size_limit;
        private System.Windows.Forms.TrackBar m_trk_size_limit;
        private System.Windows.Forms.ColumnHeader m_cln_format;
        private System.Windows.Forms.ColumnHeader m_cln_address;
        private System.Windows.Forms.ImageList m_img_icons;
        private ListViewFixedColumns m_lv_addresses;
        private System.Windows.Forms.CheckBox m_chk_filter_enabled;
        private System.Windows.Forms.GroupBox m_grp_trace_memory;

        private enum ESizeLimitTracerMessageList
        {
            SIZE_LIMIT = 1048576
        }

		/// <summary>
		/// Builds the dialog for one window type. The type is matched with exact typeof equality,
		/// so any other window class, including a subclass of the three known ones, reaches the
		/// else branch and disposes the dialog. Any exception is printed and also disposes the
		/// dialog, so callers should check Destroyed before they show it.
		/// </summary>
		public WindowOptionsDialog(FunctionWindow fw, BoardValues boardValues)
		{
            try
            {
                // Required for Windows Form Designer support
				Type fwType = fw.GetType();
                m_Destroyed = false;
                // Marks this instance as a window options dialog for the HardwareOptionsDialog
                // base class.
                DialogType = ETypeOfDialog.TYPE_WINDOW;
                this.Cursor = Cursors.Default;
				InitializeComponent();
				
				m_firstAccess = true;

				// The remote board object serves only the availability check below.
				BoardRemote boardRemote = ((Framework)Framework.frameworkHandle).m_data.RemoteBoard;

				// The availability lookup runs only for tracer and master windows.
				if (fwType != typeof(ScriptFunctionWindow))
                {
                       
                    // Check if board is connected
                    ArrayList BoardAvailable = new ArrayList();
                    // The lookup API takes a list, so a one-element list is built around this
                    // board's hardware info.
                    ArrayList BoardHWInfoList = new ArrayList();
                    BoardHWInfoList.Add(boardValues.BoardHardwareInfo);
                    for (int i = 0; i < BoardHWInfoList.Count; i++)
                    {
                        HardwareInfo board = (HardwareInfo)BoardHWInfoList[i];
                        // A local board is reached through the scheduler's port instead of its
                        // stored port. The HardwareInfo in BoardHardwareInfo is changed in place.
                        if (board.ip_address == "127.0.0.1")
                        {
                            board.ip_port = Board.GetSchedulerIpPort();
                        }

                    }
                    boardRemote.AreBoardsAvailable(BoardHWInfoList, BoardAvailable);
                    // AreBoardsAvailable fills BoardAvailable with one flag for each entry of the
                    // list passed in, and only one board is passed.
                    if (!(bool)BoardAvailable[0])
                    {
                        // The label stays hidden at this point. EnableControls(false), called
                        // later in the constructor, makes it visible, and it then shows this text
                        // instead of "Board busy".
                        m_lbl_board_busy.Text = "Board not connected";
                    }
                }


				// This is checked only after fw.GetType() and the board-availability lookup have
				// already used both arguments. Passing null throws into the catch block instead of
				// reaching this point.
				if (boardValues == null || fw == null)
				{
					Dispose();
					return;
				}

				m_boardValues = boardValues;
                // The result starts as Cancel, so closing without OK reports Cancel. It is set
                // again after TestDialog, which may change it.
                m_boardValues.ResultOfDialog = DialogResult.Cancel;

                // TestDialog runs between the two resets, so whatever it does to ResultOfDialog is
                // overwritten with Cancel.
                m_boardValues.TestDialog();
                m_boardValues.ResultOfDialog = DialogResult.Cancel;

                // Layout is suspended while pages are resized and removed. The unknown-type branch
                // resumes it before disposing, and the normal path resumes it after the tab setup.
                this.SuspendLayout();
				this.m_tab_output_control.SuspendLayout();

				// After the unused pages are removed, this replaces the remaining page's TRACER,
				// MASTER or SCRIPT text as the visible tab title.
				string head = "Unspecified";

				// Traces specific layout setting
				if (fwType == typeof(TraceFunctionWindow))
				{
					m_type = I2cStudioDoc.DocumentType.TRACER;
                    int tmpSizeLimit;
                    // An unlimited limit (Int32.MaxValue) is not pushed into the message list.
                    // Other values are turned from messages into KB under the list's lock, because
                    // the tracer thread uses the same list.
                    if (m_boardValues.tracerValues.sizeLimit < Int32.MaxValue)
                    {
                        lock (m_boardValues.tracerValues.tracerMessageList)
                        {
                            m_boardValues.tracerValues.tracerMessageList.SizeLimitInMessages = m_boardValues.tracerValues.sizeLimit;
                            tmpSizeLimit = m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes; 
                        }
                    }
                    else
                    {
                        tmpSizeLimit = Int32.MaxValue;
                    }
                    // UpdateTraceMemoryTrackbar decides "unlimited" from tracerValues.sizeLimit
                    // itself. The value passed here therefore matters only when the limit is
                    // finite.
                    UpdateTraceMemoryTrackbar(tmpSizeLimit);

                    // Hidden for the tracer page, but EnableControls(false) below shows it again
                    // until access is granted.
                    m_lbl_board_busy.Visible = false;

					m_boardThread = fw.m_boardThread;
					head = "Tracer";
				}
				// Masters specific layout settings
				else if (fwType == typeof(MasterFunctionWindow))
				{
					m_type = I2cStudioDoc.DocumentType.MASTER;

					// With the designer heights of 112 for the bitrate group and 96 for the
					// settings group, the form height becomes 112 + 96 + 26 + 74 = 308 and the tab
					// control height becomes 234.
					m_tabpage_master.SuspendLayout();
					// The master page is shorter. 26 is the tab header height and 74 covers the
					// button panel and the window frame.
					Height = m_grp_bitrate.Height + m_grp_settings.Height + 26 + 74;
					m_tab_output_control.Height = m_grp_bitrate.Height + m_grp_settings.Height + 26;
					m_tabpage_master.Height = m_grp_bitrate.Height + m_grp_settings.Height;
					m_tabpage_master.ResumeLayout(false);

					// Hidden until high speed is checked. The high speed CheckedChanged handler
					// keeps it in step with the checkbox after that.
					m_lbl_high_speed.Visible = false;

					head = "Master";

					// Changes for fixing TR464: Set send loop
					m_chk_send_loop.Checked = m_boardValues.masterValues.loopForever;

					// Reset to 0 here. DisplayGetValues sets the real limit for the bus type
					// before any rate is compared with it.
					m_maxSamplingRate = 0;
				}
				else if (fwType == typeof(ScriptFunctionWindow))
				{
					m_type = I2cStudioDoc.DocumentType.SCRIPT;
					// The script page needs no resizing, so it is only suspended and resumed.
					m_tabpage_script.SuspendLayout();
					m_tabpage_script.ResumeLayout(false);

					head = "Script";
				}
				else
				{
					m_tab_output_control.ResumeLayout(false);
					ResumeLayout(false);
					Dispose();
					return;
				}

				// Every page whose text differs from the type name (TRACER, MASTER, SCRIPT) is
				// removed. The loop restarts at index 0 after each removal, because removing
				// shifts the indexes.
				for (int j = 0; j < m_tab_output_control.TabPages.Count; j++)
				{
					if (m_tab_output_control.TabPages[j].Text != m_type.ToString())
					{
						m_tab_output_control.TabPages.RemoveAt(j);
						// Setting j to -1 makes the loop increment bring it back to 0. Example for
						// MASTER: TRACER at index 0 is removed and the scan restarts, MASTER stays
						// at 0, SCRIPT at 1 is removed and the scan restarts, and the loop ends
						// with one page.
						j = -1;
					}
				}
				// Exactly one page must remain, since the code below uses TabPages[0].
				if (m_tab_output_control.TabPages.Count != 1)
				{
					// The error is reported and the constructor carries on. If no page is left,
					// TabPages[0] below throws and the catch disposes the dialog.
					Framework.ExceptionHandler(new Exception("To much Tab-Pages available. Check delete of Tab-Pages."), 
						null,
						"WindowOptionsDialog", 
						"WindowOptionsDialog(...)", 
						Framework.EExceptionPriority.HIGH);
				}
				m_tab_output_control.TabPages[0].Text = head;
				// Controls start disabled until the board side grants access through
				// SetWindowOptionsAccess.
				m_tab_output_control.Enabled = false;
				EnableControls(false);

				// With a single page left, selecting TabPages[0] always selects the page for this
				// window type.
				m_tab_output_control.SelectedTab = m_tab_output_control.TabPages[0];
				m_tab_output_control.ResumeLayout(false);
				ResumeLayout(false);

				if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
				{
					// These delegates are only created for board-backed types, and the marshalled
					// calls rely on them. Script dialogs never use them.
					m_DisplayGetValues = new DelegateWindowOptionsSetting(DisplayGetValues);
					m_EnableControls = new DelegateWindowOptionsSetting(EnableControls);
					// m_CloseDialog wraps the form's own Close, so CloseDialog runs the Closing
					// handler on the UI thread.
					m_CloseDialog = new DelegateCloseDialog(Close);
				}
			}
			catch(Exception exp)
			{
				// Only the message is printed. The dialog is then disposed, so Destroyed reports
				// true to the caller.
				Console.WriteLine(exp.Message);
				Dispose();
			}
		}

		/// <summary>
		/// Releases the designer components and then clears the back-reference in BoardValues, so
		/// the board side no longer finds this dialog after disposal.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
            m_Destroyed = true;
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// This runs after base.Dispose, and also when the constructor bails out early with
			// Dispose. In that case m_boardValues may never have been assigned, so it can be null.
			if (m_boardValues != null) m_boardValues.WindowDialog = null;
		}

		#region Vom Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WindowOptionsDialog));
            
            this.m_tab_output_control = new System.Windows.Forms.TabControl();
            this.m_tabpage_tracer = new System.Windows.Forms.TabPage();
            this.m_grp_address_filter = new System.Windows.Forms.GroupBox();
            this.m_i2cadr_input = new brabevex.I2cStudio.CommonControls.I2cAddressInputControl.I2cAddressInputControl();
            this.m_btn_remove = new System.Windows.Forms.Button();
            this.m_btn_add = new System.Windows.Forms.Button();
            this.m_btn_remove_all = new System.Windows.Forms.Button();
            this.m_btn_enable_all = new System.Windows.Forms.Button();
            this.m_lv_addresses = new brabevex.I2cStudio.ListViewFixedColumns();
            this.m_cln_format = new System.Windows.Forms.ColumnHeader();
            this.m_cln_address = new System.Windows.Forms.ColumnHeader();
            this.m_img_icons = new System.Windows.Forms.ImageList(this.components);
            this.m_grp_general = new System.Windows.Forms.GroupBox();
            this.m_chk_auto_scroll = new System.Windows.Forms.CheckBox();
            this.m_chk_stop_at_end = new System.Windows.Forms.CheckBox();
            this.m_chk_clear_list_at_start = new System.Windows.Forms.CheckBox();
            this.m_chk_filter_enabled = new System.Windows.Forms.CheckBox();
            this.m_grp_input_testpin_enable = new System.Windows.Forms.GroupBox();
            this.m_chk_input_testpin_enable = new System.Windows.Forms.CheckBox();
            this.m_grp_trace_memory = new System.Windows.Forms.GroupBox();
            this.m_lbl_chosen_size_limit = new System.Windows.Forms.Label();
            this.m_trk_size_limit = new System.Windows.Forms.TrackBar();
            this.m_tabpage_master = new System.Windows.Forms.TabPage();
            this.m_grp_settings = new System.Windows.Forms.GroupBox();
            this.m_chk_send_loop = new System.Windows.Forms.CheckBox();
            this.m_chk_stop_on_arbitration_lost = new System.Windows.Forms.CheckBox();
            this.m_chk_stop_on_error = new System.Windows.Forms.CheckBox();
            this.m_grp_bitrate = new System.Windows.Forms.GroupBox();
            this.m_txt_bitrate_out_of_spec = new System.Windows.Forms.Label();
            this.m_lbl_high_speed = new System.Windows.Forms.Label();
            this.m_chk_high_speed_enabled = new System.Windows.Forms.CheckBox();
            this.m_lbl_high_speed_bitrate = new System.Windows.Forms.Label();
            this.m_cmb_high_speed_bitrate = new System.Windows.Forms.ComboBox();
            this.m_lbl_bitrate = new System.Windows.Forms.Label();
            this.m_cmb_bitrate = new System.Windows.Forms.ComboBox();
            this.m_tabpage_script = new System.Windows.Forms.TabPage();
            this.m_btn_remove_references = new System.Windows.Forms.Button();
            this.m_btn_add_references = new System.Windows.Forms.Button();
            this.m_lbx_references = new System.Windows.Forms.ListBox();
            this.m_lbl_references = new System.Windows.Forms.Label();
            this.m_txt_startup_object = new System.Windows.Forms.TextBox();
            this.m_lbl_startup_object = new System.Windows.Forms.Label();
            this.m_lbl_buffer_size = new System.Windows.Forms.Label();
            this.m_pnl_set = new System.Windows.Forms.Panel();
            this.m_btn_reset = new System.Windows.Forms.Button();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_btn_set = new System.Windows.Forms.Button();
            this.m_lbl_board_busy = new System.Windows.Forms.Label();
            this.m_tooltip_window_options_dialog = new System.Windows.Forms.ToolTip(this.components);
            this.m_tab_output_control.SuspendLayout();
            this.m_tabpage_tracer.SuspendLayout();
            this.m_grp_address_filter.SuspendLayout();
            this.m_grp_general.SuspendLayout();
            this.m_grp_input_testpin_enable.SuspendLayout();
            this.m_grp_trace_memory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trk_size_limit)).BeginInit();
            this.m_tabpage_master.SuspendLayout();
            this.m_grp_settings.SuspendLayout();
            this.m_grp_bitrate.SuspendLayout();
            this.m_tabpage_script.SuspendLayout();
            this.m_pnl_set.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tab_output_control
            // 
            this.m_tab_output_control.Controls.Add(this.m_tabpage_tracer);
            this.m_tab_output_control.Controls.Add(this.m_tabpage_master);
            this.m_tab_output_control.Controls.Add(this.m_tabpage_script);
            this.m_tab_output_control.ItemSize = new System.Drawing.Size(56, 18);
            this.m_tab_output_control.Location = new System.Drawing.Point(0, 0);
            this.m_tab_output_control.Name = "m_tab_output_control";
            this.m_tab_output_control.SelectedIndex = 0;
            this.m_tab_output_control.Size = new System.Drawing.Size(440, 240);
            this.m_tab_output_control.TabIndex = 34;
            // 
            // m_tabpage_tracer
            // 
            this.m_tabpage_tracer.Controls.Add(this.m_grp_address_filter);
            this.m_tabpage_tracer.Controls.Add(this.m_grp_general);
            this.m_tabpage_tracer.Controls.Add(this.m_grp_input_testpin_enable);
            this.m_tabpage_tracer.Controls.Add(this.m_grp_trace_memory);
            this.m_tabpage_tracer.Location = new System.Drawing.Point(4, 22);
            this.m_tabpage_tracer.Name = "m_tabpage_tracer";
            this.m_tabpage_tracer.Size = new System.Drawing.Size(432, 214);
            this.m_tabpage_tracer.TabIndex = 0;
            this.m_tabpage_tracer.Text = "TRACER";
            // 
            // m_grp_address_filter
            // 
            this.m_grp_address_filter.Controls.Add(this.m_i2cadr_input);
            this.m_grp_address_filter.Controls.Add(this.m_btn_remove);
            this.m_grp_address_filter.Controls.Add(this.m_btn_add);
            this.m_grp_address_filter.Controls.Add(this.m_btn_remove_all);
            this.m_grp_address_filter.Controls.Add(this.m_btn_enable_all);
            this.m_grp_address_filter.Controls.Add(this.m_lv_addresses);
            this.m_grp_address_filter.Location = new System.Drawing.Point(168, 0);
            this.m_grp_address_filter.Name = "m_grp_address_filter";
            this.m_grp_address_filter.Size = new System.Drawing.Size(264, 212);
            this.m_grp_address_filter.TabIndex = 2;
            this.m_grp_address_filter.TabStop = false;
            this.m_grp_address_filter.Text = "Address &Filter";
            // 
            // m_i2cadr_input
            // 
            this.m_i2cadr_input.Format = brabevex.I2cStudio.CommonControls.I2cAddressInputControl.AddressFormat.Hexadecimal;
            this.m_i2cadr_input.Location = new System.Drawing.Point(8, 16);
            this.m_i2cadr_input.Name = "m_i2cadr_input";
            this.m_i2cadr_input.ReadOnly = false;
            this.m_i2cadr_input.Size = new System.Drawing.Size(136, 20);
            this.m_i2cadr_input.TabIndex = 13;
            this.m_i2cadr_input.TenBitEnable = true;
            // 
            // m_btn_remove
            // 
            this.m_btn_remove.Location = new System.Drawing.Point(184, 152);
            this.m_btn_remove.Name = "m_btn_remove";
            this.m_btn_remove.Size = new System.Drawing.Size(72, 23);
            this.m_btn_remove.TabIndex = 5;
            this.m_btn_remove.Text = "Remove";
            this.m_btn_remove.Click += new System.EventHandler(this.m_btn_Remove_Click);
            // 
            // m_btn_add
            // 
            this.m_btn_add.Location = new System.Drawing.Point(184, 16);
            this.m_btn_add.Name = "m_btn_add";
            this.m_btn_add.Size = new System.Drawing.Size(72, 23);
            this.m_btn_add.TabIndex = 4;
            this.m_btn_add.Text = "Add";
            this.m_btn_add.Click += new System.EventHandler(this.m_btn_Add_Click);
            // 
            // m_btn_remove_all
            // 
            this.m_btn_remove_all.Location = new System.Drawing.Point(184, 184);
            this.m_btn_remove_all.Name = "m_btn_remove_all";
            this.m_btn_remove_all.Size = new System.Drawing.Size(72, 23);
            this.m_btn_remove_all.TabIndex = 3;
            this.m_btn_remove_all.Text = "Remove All";
            this.m_btn_remove_all.Click += new System.EventHandler(this.m_btn_RemoveAll_Click);
            // 
            // m_btn_enable_all
            // 
            this.m_btn_enable_all.Location = new System.Drawing.Point(184, 48);
            this.m_btn_enable_all.Name = "m_btn_enable_all";
            this.m_btn_enable_all.Size = new System.Drawing.Size(72, 23);
            this.m_btn_enable_all.TabIndex = 2;
            this.m_btn_enable_all.Text = "Add All";
            this.m_btn_enable_all.Click += new System.EventHandler(this.m_btn_EnableAll_Click);
            // 
            // m_lv_addresses
            // 
            this.m_lv_addresses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_cln_format,
            this.m_cln_address});
            this.m_lv_addresses.FullRowSelect = true;
            this.m_lv_addresses.GridLines = true;
            this.m_lv_addresses.Location = new System.Drawing.Point(8, 40);
            this.m_lv_addresses.Name = "m_lv_addresses";
            this.m_lv_addresses.Size = new System.Drawing.Size(168, 168);
            this.m_lv_addresses.SmallImageList = this.m_img_icons;
            this.m_lv_addresses.TabIndex = 14;
            this.m_lv_addresses.View = System.Windows.Forms.View.Details;
            // 
            // m_cln_format
            // 
            this.m_cln_format.Text = "Format";
            // 
            // m_cln_address
            // 
            this.m_cln_address.Text = "I2C Address";
            this.m_cln_address.Width = 86;
            // 
            // m_img_icons
            // 
            this.m_img_icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_img_icons.ImageSize = new System.Drawing.Size(16, 16);
            this.m_img_icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_img_icons.ImageStream")));
            this.m_img_icons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_grp_general
            // 
            this.m_grp_general.Controls.Add(this.m_chk_auto_scroll);
            this.m_grp_general.Controls.Add(this.m_chk_stop_at_end);
            this.m_grp_general.Controls.Add(this.m_chk_clear_list_at_start);
            this.m_grp_general.Controls.Add(this.m_chk_filter_enabled);
            this.m_grp_general.Location = new System.Drawing.Point(0, 0);
            this.m_grp_general.Name = "m_grp_general";
            this.m_grp_general.Size = new System.Drawing.Size(168, 104);
            this.m_grp_general.TabIndex = 1;
            this.m_grp_general.TabStop = false;
            this.m_grp_general.Text = "&General";
            // 
            // m_chk_auto_scroll
            // 
            this.m_chk_auto_scroll.Location = new System.Drawing.Point(8, 80);
            this.m_chk_auto_scroll.Name = "m_chk_auto_scroll";
            this.m_chk_auto_scroll.Size = new System.Drawing.Size(112, 16);
            this.m_chk_auto_scroll.TabIndex = 7;
            this.m_chk_auto_scroll.Text = "Auto Scroll";
            this.m_tooltip_window_options_dialog.SetToolTip(this.m_chk_auto_scroll, "Always display incoming data");
            this.m_chk_auto_scroll.CheckedChanged += new System.EventHandler(this.m_chk_AutoScroll_CheckedChanged);
            // 
            // m_chk_stop_at_end
            // 
            this.m_chk_stop_at_end.Location = new System.Drawing.Point(8, 64);
            this.m_chk_stop_at_end.Name = "m_chk_stop_at_end";
            this.m_chk_stop_at_end.Size = new System.Drawing.Size(112, 16);
            this.m_chk_stop_at_end.TabIndex = 1;
            this.m_chk_stop_at_end.Text = "Stop at end";
            this.m_tooltip_window_options_dialog.SetToolTip(this.m_chk_stop_at_end, "Stop tracer when trace memory is full");
            this.m_chk_stop_at_end.CheckedChanged += new System.EventHandler(this.m_chk_StopAtEnd_CheckedChanged);
            // 
            // m_chk_clear_list_at_start
            // 
            this.m_chk_clear_list_at_start.Location = new System.Drawing.Point(8, 48);
            this.m_chk_clear_list_at_start.Name = "m_chk_clear_list_at_start";
            this.m_chk_clear_list_at_start.Size = new System.Drawing.Size(112, 16);
            this.m_chk_clear_list_at_start.TabIndex = 0;
            this.m_chk_clear_list_at_start.Text = "Clear list at start";
            this.m_tooltip_window_options_dialog.SetToolTip(this.m_chk_clear_list_at_start, "Tracer message list is cleared when starting a new trace");
            this.m_chk_clear_list_at_start.CheckedChanged += new System.EventHandler(this.m_chk_ClearListAtStart_CheckedChanged);
            // 
            // m_chk_filter_enabled
            // 
            this.m_chk_filter_enabled.Location = new System.Drawing.Point(8, 16);
            this.m_chk_filter_enabled.Name = "m_chk_filter_enabled";
            this.m_chk_filter_enabled.Size = new System.Drawing.Size(152, 16);
            this.m_chk_filter_enabled.TabIndex = 1;
            this.m_chk_filter_enabled.Text = "&Enable Address Filter";
            this.m_chk_filter_enabled.CheckedChanged += new System.EventHandler(this.m_chk_FilterEnabled_CheckedChanged);
            // 
            // m_grp_input_testpin_enable
            // 
            this.m_grp_input_testpin_enable.Controls.Add(this.m_chk_input_testpin_enable);
            this.m_grp_input_testpin_enable.Location = new System.Drawing.Point(0, 104);
            this.m_grp_input_testpin_enable.Name = "m_grp_input_testpin_enable";
            this.m_grp_input_testpin_enable.Size = new System.Drawing.Size(168, 40);
            this.m_grp_input_testpin_enable.TabIndex = 0;
            this.m_grp_input_testpin_enable.TabStop = false;
            this.m_grp_input_testpin_enable.Text = "&Testpin Enable";
            // 
            // m_chk_input_testpin_enable
            // 
            this.m_chk_input_testpin_enable.Location = new System.Drawing.Point(8, 12);
            this.m_chk_input_testpin_enable.Name = "m_chk_input_testpin_enable";
            this.m_chk_input_testpin_enable.Size = new System.Drawing.Size(133, 21);
            this.m_chk_input_testpin_enable.TabIndex = 0;
            this.m_chk_input_testpin_enable.Text = "Enable Input Testpins";
            this.m_tooltip_window_options_dialog.SetToolTip(this.m_chk_input_testpin_enable, "Enable input testpins for external trigger conditions");
            this.m_chk_input_testpin_enable.CheckedChanged += new System.EventHandler(this.m_chk_input_testpin_enable_CheckedChanged);
            // 
            // m_grp_trace_memory
            // 
            this.m_grp_trace_memory.Controls.Add(this.m_lbl_chosen_size_limit);
            this.m_grp_trace_memory.Controls.Add(this.m_trk_size_limit);
            this.m_grp_trace_memory.Location = new System.Drawing.Point(0, 144);
            this.m_grp_trace_memory.Name = "m_grp_trace_memory";
            this.m_grp_trace_memory.Size = new System.Drawing.Size(168, 68);
            this.m_grp_trace_memory.TabIndex = 3;
            this.m_grp_trace_memory.TabStop = false;
            this.m_grp_trace_memory.Text = "Trace Memory";
            // 
            // m_lbl_chosen_size_limit
            // 
            this.m_lbl_chosen_size_limit.Location = new System.Drawing.Point(8, 40);
            this.m_lbl_chosen_size_limit.Name = "m_lbl_chosen_size_limit";
            this.m_lbl_chosen_size_limit.Size = new System.Drawing.Size(144, 16);
            this.m_lbl_chosen_size_limit.TabIndex = 11;
            this.m_lbl_chosen_size_limit.Text = "Memory Size";
            this.m_lbl_chosen_size_limit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_trk_size_limit
            // 
            this.m_trk_size_limit.AutoSize = false;
            this.m_trk_size_limit.LargeChange = 2;
            this.m_trk_size_limit.Location = new System.Drawing.Point(2, 16);
            this.m_trk_size_limit.Maximum = 29;
            this.m_trk_size_limit.Minimum = 1;
            this.m_trk_size_limit.Name = "m_trk_size_limit";
            this.m_trk_size_limit.Size = new System.Drawing.Size(160, 20);
            this.m_trk_size_limit.SmallChange = 2;
            this.m_trk_size_limit.TabIndex = 10;
            this.m_trk_size_limit.TickFrequency = 2;
            this.m_trk_size_limit.Value = 1;
            this.m_trk_size_limit.Scroll += new System.EventHandler(this.m_trackBar_SizeLimit_Scroll);
            // 
            // m_tabpage_master
            // 
            this.m_tabpage_master.Controls.Add(this.m_grp_settings);
            this.m_tabpage_master.Controls.Add(this.m_grp_bitrate);
            this.m_tabpage_master.Location = new System.Drawing.Point(4, 22);
            this.m_tabpage_master.Name = "m_tabpage_master";
            this.m_tabpage_master.Size = new System.Drawing.Size(432, 214);
            this.m_tabpage_master.TabIndex = 1;
            this.m_tabpage_master.Text = "MASTER";
            this.m_tabpage_master.Visible = false;
            // 
            // m_grp_settings
            // 
            this.m_grp_settings.Controls.Add(this.m_chk_send_loop);
            this.m_grp_settings.Controls.Add(this.m_chk_stop_on_arbitration_lost);
            this.m_grp_settings.Controls.Add(this.m_chk_stop_on_error);
            this.m_grp_settings.Location = new System.Drawing.Point(0, 112);
            this.m_grp_settings.Name = "m_grp_settings";
            this.m_grp_settings.Size = new System.Drawing.Size(432, 96);
            this.m_grp_settings.TabIndex = 4;
            this.m_grp_settings.TabStop = false;
            this.m_grp_settings.Text = "&Settings";
            // 
            // m_chk_send_loop
            // 
            this.m_chk_send_loop.Location = new System.Drawing.Point(8, 16);
            this.m_chk_send_loop.Name = "m_chk_send_loop";
            this.m_chk_send_loop.Size = new System.Drawing.Size(120, 16);
            this.m_chk_send_loop.TabIndex = 2;
            this.m_chk_send_loop.Text = "Send &loop";
            this.m_chk_send_loop.CheckedChanged += new System.EventHandler(this.m_chk_send_loop_CheckedChanged);
            // 
            // m_chk_stop_on_arbitration_lost
            // 
            this.m_chk_stop_on_arbitration_lost.Location = new System.Drawing.Point(8, 40);
            this.m_chk_stop_on_arbitration_lost.Name = "m_chk_stop_on_arbitration_lost";
            this.m_chk_stop_on_arbitration_lost.Size = new System.Drawing.Size(152, 16);
            this.m_chk_stop_on_arbitration_lost.TabIndex = 1;
            this.m_chk_stop_on_arbitration_lost.Text = "Retry after &arbitration lost";
            this.m_chk_stop_on_arbitration_lost.CheckedChanged += new System.EventHandler(this.m_chk_stop_on_arbitration_lost_CheckedChanged);
            // 
            // m_chk_stop_on_error
            // 
            this.m_chk_stop_on_error.Location = new System.Drawing.Point(8, 64);
            this.m_chk_stop_on_error.Name = "m_chk_stop_on_error";
            this.m_chk_stop_on_error.Size = new System.Drawing.Size(160, 16);
            this.m_chk_stop_on_error.TabIndex = 0;
            this.m_chk_stop_on_error.Text = "Stop &transmission on error";
            this.m_chk_stop_on_error.CheckedChanged += new System.EventHandler(this.m_chk_stop_on_error_CheckedChanged);
            // 
            // m_grp_bitrate
            // 
            this.m_grp_bitrate.Controls.Add(this.m_txt_bitrate_out_of_spec);
            this.m_grp_bitrate.Controls.Add(this.m_lbl_high_speed);
            this.m_grp_bitrate.Controls.Add(this.m_chk_high_speed_enabled);
            this.m_grp_bitrate.Controls.Add(this.m_lbl_high_speed_bitrate);
            this.m_grp_bitrate.Controls.Add(this.m_cmb_high_speed_bitrate);
            this.m_grp_bitrate.Controls.Add(this.m_lbl_bitrate);
            this.m_grp_bitrate.Controls.Add(this.m_cmb_bitrate);
            this.m_grp_bitrate.Location = new System.Drawing.Point(0, 0);
            this.m_grp_bitrate.Name = "m_grp_bitrate";
            this.m_grp_bitrate.Size = new System.Drawing.Size(432, 112);
            this.m_grp_bitrate.TabIndex = 3;
            this.m_grp_bitrate.TabStop = false;
            this.m_grp_bitrate.Text = "&Bitrate";
            // 
            // m_txt_bitrate_out_of_spec
            // 
            this.m_txt_bitrate_out_of_spec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txt_bitrate_out_of_spec.ForeColor = System.Drawing.Color.Red;
            this.m_txt_bitrate_out_of_spec.Location = new System.Drawing.Point(136, 40);
            this.m_txt_bitrate_out_of_spec.Name = "m_txt_bitrate_out_of_spec";
            this.m_txt_bitrate_out_of_spec.Size = new System.Drawing.Size(136, 16);
            this.m_txt_bitrate_out_of_spec.TabIndex = 7;
            this.m_txt_bitrate_out_of_spec.Text = "(Out of I2C specification)";
            this.m_txt_bitrate_out_of_spec.Visible = false;
            // 
            // m_lbl_high_speed
            // 
            this.m_lbl_high_speed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_lbl_high_speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lbl_high_speed.ForeColor = System.Drawing.Color.Red;
            this.m_lbl_high_speed.Location = new System.Drawing.Point(136, 64);
            this.m_lbl_high_speed.Name = "m_lbl_high_speed";
            this.m_lbl_high_speed.Size = new System.Drawing.Size(144, 16);
            this.m_lbl_high_speed.TabIndex = 6;
            this.m_lbl_high_speed.Text = "(Attention, check termination)";
            // 
            // m_chk_high_speed_enabled
            // 
            this.m_chk_high_speed_enabled.Location = new System.Drawing.Point(8, 56);
            this.m_chk_high_speed_enabled.Name = "m_chk_high_speed_enabled";
            this.m_chk_high_speed_enabled.Size = new System.Drawing.Size(136, 24);
            this.m_chk_high_speed_enabled.TabIndex = 5;
            this.m_chk_high_speed_enabled.Text = "High speed &enabled";
            this.m_chk_high_speed_enabled.CheckedChanged += new System.EventHandler(this.m_chk_high_speed_enabled_CheckedChanged);
            // 
            // m_lbl_high_speed_bitrate
            // 
            this.m_lbl_high_speed_bitrate.Location = new System.Drawing.Point(136, 80);
            this.m_lbl_high_speed_bitrate.Name = "m_lbl_high_speed_bitrate";
            this.m_lbl_high_speed_bitrate.Size = new System.Drawing.Size(96, 16);
            this.m_lbl_high_speed_bitrate.TabIndex = 4;
            this.m_lbl_high_speed_bitrate.Text = "High Speed";
            // 
            // m_cmb_high_speed_bitrate
            // 
            this.m_cmb_high_speed_bitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_high_speed_bitrate.Location = new System.Drawing.Point(8, 80);
            this.m_cmb_high_speed_bitrate.Name = "m_cmb_high_speed_bitrate";
            this.m_cmb_high_speed_bitrate.Size = new System.Drawing.Size(120, 21);
            this.m_cmb_high_speed_bitrate.TabIndex = 3;
            this.m_cmb_high_speed_bitrate.SelectedIndexChanged += new System.EventHandler(this.m_cmb_high_speed_bitrate_SelectedIndexChanged);
            // 
            // m_lbl_bitrate
            // 
            this.m_lbl_bitrate.Location = new System.Drawing.Point(136, 24);
            this.m_lbl_bitrate.Name = "m_lbl_bitrate";
            this.m_lbl_bitrate.Size = new System.Drawing.Size(88, 16);
            this.m_lbl_bitrate.TabIndex = 2;
            this.m_lbl_bitrate.Text = "Low/Full Speed";
            // 
            // m_cmb_bitrate
            // 
            this.m_cmb_bitrate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cmb_bitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_bitrate.Location = new System.Drawing.Point(8, 24);
            this.m_cmb_bitrate.Name = "m_cmb_bitrate";
            this.m_cmb_bitrate.Size = new System.Drawing.Size(120, 21);
            this.m_cmb_bitrate.TabIndex = 1;
            this.m_cmb_bitrate.SelectedIndexChanged += new System.EventHandler(this.m_cmb_Bitrate_SelectedIndexChanged);
            this.m_cmb_bitrate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_cmb_Bitrate_DrawItem);
            // 
            // m_tabpage_script
            // 
            this.m_tabpage_script.Controls.Add(this.m_btn_remove_references);
            this.m_tabpage_script.Controls.Add(this.m_btn_add_references);
            this.m_tabpage_script.Controls.Add(this.m_lbx_references);
            this.m_tabpage_script.Controls.Add(this.m_lbl_references);
            this.m_tabpage_script.Controls.Add(this.m_txt_startup_object);
            this.m_tabpage_script.Controls.Add(this.m_lbl_startup_object);
            this.m_tabpage_script.Location = new System.Drawing.Point(4, 22);
            this.m_tabpage_script.Name = "m_tabpage_script";
            this.m_tabpage_script.Size = new System.Drawing.Size(432, 214);
            this.m_tabpage_script.TabIndex = 3;
            this.m_tabpage_script.Text = "SCRIPT";
            this.m_tabpage_script.Visible = false;
            // 
            // m_btn_remove_references
            // 
            this.m_btn_remove_references.Location = new System.Drawing.Point(352, 176);
            this.m_btn_remove_references.Name = "m_btn_remove_references";
            this.m_btn_remove_references.Size = new System.Drawing.Size(72, 23);
            this.m_btn_remove_references.TabIndex = 5;
            this.m_btn_remove_references.Text = "&Remove";
            this.m_btn_remove_references.Click += new System.EventHandler(this.m_btn_remove_references_Click);
            // 
            // m_btn_add_references
            // 
            this.m_btn_add_references.Location = new System.Drawing.Point(272, 176);
            this.m_btn_add_references.Name = "m_btn_add_references";
            this.m_btn_add_references.Size = new System.Drawing.Size(72, 23);
            this.m_btn_add_references.TabIndex = 4;
            this.m_btn_add_references.Text = "&Add";
            this.m_btn_add_references.Click += new System.EventHandler(this.m_btn_add_references_Click);
            // 
            // m_lbx_references
            // 
            this.m_lbx_references.HorizontalScrollbar = true;
            this.m_lbx_references.Location = new System.Drawing.Point(8, 72);
            this.m_lbx_references.Name = "m_lbx_references";
            this.m_lbx_references.Size = new System.Drawing.Size(416, 95);
            this.m_lbx_references.TabIndex = 3;
            // 
            // m_lbl_references
            // 
            this.m_lbl_references.Location = new System.Drawing.Point(8, 56);
            this.m_lbl_references.Name = "m_lbl_references";
            this.m_lbl_references.Size = new System.Drawing.Size(80, 16);
            this.m_lbl_references.TabIndex = 2;
            this.m_lbl_references.Text = "Re&ferences";
            // 
            // m_txt_startup_object
            // 
            this.m_txt_startup_object.Location = new System.Drawing.Point(8, 32);
            this.m_txt_startup_object.Name = "m_txt_startup_object";
            this.m_txt_startup_object.Size = new System.Drawing.Size(416, 20);
            this.m_txt_startup_object.TabIndex = 1;
            this.m_txt_startup_object.Text = "";
            this.m_txt_startup_object.TextChanged += new System.EventHandler(this.m_txt_StartupObject_TextChanged);
            // 
            // m_lbl_startup_object
            // 
            this.m_lbl_startup_object.Location = new System.Drawing.Point(8, 10);
            this.m_lbl_startup_object.Name = "m_lbl_startup_object";
            this.m_lbl_startup_object.Size = new System.Drawing.Size(80, 16);
            this.m_lbl_startup_object.TabIndex = 0;
            this.m_lbl_startup_object.Text = "&Startup Object";
            // 
            // m_lbl_buffer_size
            // 
            this.m_lbl_buffer_size.Location = new System.Drawing.Point(8, 8);
            this.m_lbl_buffer_size.Name = "m_lbl_buffer_size";
            this.m_lbl_buffer_size.Size = new System.Drawing.Size(200, 16);
            this.m_lbl_buffer_size.TabIndex = 0;
            this.m_lbl_buffer_size.Text = "Buffer size";
            // 
            // m_pnl_set
            // 
            this.m_pnl_set.Controls.Add(this.m_btn_reset);
            this.m_pnl_set.Controls.Add(this.m_btn_cancel);
            this.m_pnl_set.Controls.Add(this.m_btn_set);
            this.m_pnl_set.Controls.Add(this.m_lbl_board_busy);
            this.m_pnl_set.Location = new System.Drawing.Point(0, 240);
            this.m_pnl_set.Name = "m_pnl_set";
            this.m_pnl_set.Size = new System.Drawing.Size(440, 40);
            this.m_pnl_set.TabIndex = 35;
            // 
            // m_btn_reset
            // 
            this.m_btn_reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.m_btn_reset.Location = new System.Drawing.Point(200, 8);
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_btn_reset.Size = new System.Drawing.Size(72, 23);
            this.m_btn_reset.TabIndex = 36;
            this.m_btn_reset.Text = "Reset";
            this.m_btn_reset.Click += new System.EventHandler(this.m_btn_Reset_Click);
            // 
            // m_btn_cancel
            // 
            this.m_btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Location = new System.Drawing.Point(360, 8);
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.Size = new System.Drawing.Size(72, 23);
            this.m_btn_cancel.TabIndex = 35;
            this.m_btn_cancel.Text = "Cancel";
            this.m_btn_cancel.Click += new System.EventHandler(this.m_btn_Cancel_Click);
            // 
            // m_btn_set
            // 
            this.m_btn_set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_set.Location = new System.Drawing.Point(280, 8);
            this.m_btn_set.Name = "m_btn_set";
            this.m_btn_set.Size = new System.Drawing.Size(72, 23);
            this.m_btn_set.TabIndex = 34;
            this.m_btn_set.Text = "OK";
            this.m_btn_set.Click += new System.EventHandler(this.m_btn_Set_Click);
            // 
            // m_lbl_board_busy
            // 
            this.m_lbl_board_busy.AutoSize = true;
            this.m_lbl_board_busy.BackColor = System.Drawing.SystemColors.Control;
            this.m_lbl_board_busy.ForeColor = System.Drawing.Color.Red;
            this.m_lbl_board_busy.Location = new System.Drawing.Point(8, 16);
            this.m_lbl_board_busy.Name = "m_lbl_board_busy";
            this.m_lbl_board_busy.Size = new System.Drawing.Size(61, 16);
            this.m_lbl_board_busy.TabIndex = 37;
            this.m_lbl_board_busy.Text = "Board busy";
            this.m_lbl_board_busy.Visible = false;
            // 
            // WindowOptionsDialog
            // 
            this.AcceptButton = this.m_btn_set;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_btn_cancel;
            this.ClientSize = new System.Drawing.Size(442, 280);
            this.Controls.Add(this.m_pnl_set);
            this.Controls.Add(this.m_tab_output_control);
            this.DockPadding.All = 11;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindowOptionsDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Module";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WindowOptionsDialog_Closing);
            this.Load += new System.EventHandler(this.WindowOptionsDialog_Load);
            this.m_tab_output_control.ResumeLayout(false);
            this.m_tabpage_tracer.ResumeLayout(false);
            this.m_grp_address_filter.ResumeLayout(false);
            this.m_grp_general.ResumeLayout(false);
            this.m_grp_input_testpin_enable.ResumeLayout(false);
            this.m_grp_trace_memory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_trk_size_limit)).EndInit();
            this.m_tabpage_master.ResumeLayout(false);
            this.m_grp_settings.ResumeLayout(false);
            this.m_grp_bitrate.ResumeLayout(false);
            this.m_tabpage_script.ResumeLayout(false);
            this.m_pnl_set.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Function extension
        /// <summary>
        /// m_DisplayGetValues.
        /// </summary>
        /// <param name="hardwareOptionsDialog">HardwareOptionsDialogtance from which one reads the
        /// values. The dialoginstance itself might not be visible at this moment.</param>
        /// <param name="fullAccess">To set the paramater True, if the FunctionWindow is connected.
        /// Otherwise, there is only read-access to the functionwindow.</param>
        /// <returns>1, if operation was a success.</returns>
        public override bool GetValues(HardwareOptionsDialog hardwareOptionsDialog, bool fullAccess)
		{
			// The values are read through the passed dialog rather than this. A dialog of another
			// HardwareOptionsDialog type fails the cast, and the exception is not one of the two
			// caught below.
			WindowOptionsDialog tmpWindowOptionsDialog = (WindowOptionsDialog)hardwareOptionsDialog;

			try
			{
				// m_type is 0 when the constructor returned before choosing a type.
				if (tmpWindowOptionsDialog.m_type == 0 || tmpWindowOptionsDialog.m_type == I2cStudioDoc.DocumentType.UNSPECIFIED)
				{
					return false;
				}

                // Stored values are copied into the dialog's fields on the calling thread first.
                // The UI thread then only shows these copies.
                ReadStoredValues(tmpWindowOptionsDialog);

                // While the framework is closing, the stored values are copied but nothing is
                // displayed, and true is returned.
                if (!Framework.IsClosing)
                {
                    try
                    {
                        // GetValues may be called off the UI thread. The display update is
                        // marshalled with BeginInvoke and polled every 250 ms plus 100 ms. This
                        // lets the waiting thread give up when the application closes instead of
                        // blocking on a UI thread that is shutting down.
                        IAsyncResult IAR = tmpWindowOptionsDialog.BeginInvoke(tmpWindowOptionsDialog.m_DisplayGetValues, fullAccess);
                        while (true)
                        {
                            // Each round waits up to 250 ms and then sleeps 100 ms, so a closing
                            // framework is noticed within about 350 ms of the last wait.
                            if (IAR.AsyncWaitHandle.WaitOne(250, true))
                            {
                                // EndInvoke hands back the bool returned by DisplayGetValues on
                                // the UI thread.
                                return (bool)tmpWindowOptionsDialog.EndInvoke(IAR);
                            }
                            else if (Framework.IsClosing)
                            {
                                return true; // Cancels old thread
                            }
                            System.Threading.Thread.Sleep(100);
                        }

                    }
                    catch (Exception)
                    {
                        // Close possible
                        return false;
                    }
                }
                else
					return true;
			}
			// For debugging:
			catch(brabevex.I2cApi.DotNet.Exception e)
			{
				// I2cApi and null-reference errors are reported with different priorities, and
				// both make GetValues return false.
				Framework.ExceptionHandler(e, 
					"Get window values", 
					"WindowOptionsDialog", 
					"GetValues(...)", 
					Framework.EExceptionPriority.MEDIUM);
				return false;
			}
			// For debugging:
			catch(NullReferenceException nre)
			{
				Framework.ExceptionHandler(nre,
					"Get window values",
					"WindowOptionsDialog",
					"GetValues(...)", 
					Framework.EExceptionPriority.HIGH );
				return false;
			}
		}

		/// <summary>
		/// Reads stored values for refreshing members.
		/// </summary>
		/// <param name="windowOptionsDialog"></param>
		private void ReadStoredValues(WindowOptionsDialog windowOptionsDialog)
		{
			// Works on the passed instance's fields and BoardValues, so GetValues can refresh
			// another dialog through it.
			I2cStudioDoc.DocumentType tmpWindowType = windowOptionsDialog.m_type;
			switch (tmpWindowType)
			{
				case I2cStudioDoc.DocumentType.TRACER:
					windowOptionsDialog.m_autoScroll = windowOptionsDialog.m_boardValues.tracerValues.scrollToNewData;

					windowOptionsDialog.m_inputTestpinsEnabled = windowOptionsDialog.m_boardValues.tracerValues.inputTestpinsEnabled;
					windowOptionsDialog.m_clearListAtStart = windowOptionsDialog.m_boardValues.tracerValues.clearListAtStart;
					windowOptionsDialog.m_stopAtEnd = windowOptionsDialog.m_boardValues.tracerValues.stopAtEnd;
					windowOptionsDialog.m_displayAfterStop = windowOptionsDialog.m_boardValues.tracerValues.displayAfterStop;
					windowOptionsDialog.m_enableAddressFilter = windowOptionsDialog.m_boardValues.tracerValues.enableAddressFilter;
					// The list is cloned so that edits in the dialog do not touch the stored
					// filter until SetValues.
					windowOptionsDialog.m_addressList = (ArrayList)windowOptionsDialog.m_boardValues.tracerValues.addressList.Clone();
                    // The limit is read under the list's lock because the tracer thread uses the
                    // same list. Int32.MaxValue is carried over unchanged as the unlimited marker.
                    lock (windowOptionsDialog.m_boardValues.tracerValues.tracerMessageList)
                    {
                        if (windowOptionsDialog.m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes == Int32.MaxValue)
                        {
                            windowOptionsDialog.m_sizeLimitInKByte = windowOptionsDialog.m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes;
                        }
                        else
                        {
                            windowOptionsDialog.m_sizeLimitInKByte = windowOptionsDialog.m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes;
                        }
                    }
                    break;
				case I2cStudioDoc.DocumentType.MASTER:
					windowOptionsDialog.m_bitRate = windowOptionsDialog.m_boardValues.masterValues.bitRate;
					windowOptionsDialog.m_bitRateHs = windowOptionsDialog.m_boardValues.masterValues.bitRateHs;
					// The saved rate is reset to the stored high speed rate. Unchecking and
					// checking high speed again then returns to it, and when it is 0 the first
					// supported rate is used.
					windowOptionsDialog.m_oldBitRateHs = windowOptionsDialog.m_bitRateHs;
					windowOptionsDialog.m_stopOnArbitrationLost = windowOptionsDialog.m_boardValues.masterValues.stopOnArbitrationLost;
					windowOptionsDialog.m_stopOnError = windowOptionsDialog.m_boardValues.masterValues.stopOnError;
					windowOptionsDialog.m_send_loop = windowOptionsDialog.m_boardValues.masterValues.loopForever;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Displays currently grabbed info.
		/// </summary>
		private bool DisplayGetValues(bool fullAccess)
		{
			// Runs on the UI thread, either through m_DisplayGetValues from GetValues or directly
			// from Load with fullAccess false. It copies the working fields into the controls and
			// never reads BoardValues' flags directly.
			try
			{
				SuspendLayout();
				m_tab_output_control.SuspendLayout();

				m_tab_output_control.Enabled = fullAccess;
                EnableControls(fullAccess);
				
				switch (m_type)
				{
					case I2cStudioDoc.DocumentType.TRACER:
						// Setting Checked raises the CheckedChanged handlers only when the value
						// changes. They write the same value back into the field and re-evaluate
						// Reset, and Reset is forced off again at the end of this case.
						m_chk_auto_scroll.Checked = m_autoScroll;
                        m_chk_input_testpin_enable.Checked = m_inputTestpinsEnabled;
						m_chk_clear_list_at_start.Checked = m_clearListAtStart;
						m_chk_stop_at_end.Checked = m_stopAtEnd;
						m_chk_auto_scroll.Checked = m_autoScroll;

                        m_chk_filter_enabled.Checked = m_enableAddressFilter;
                        // Called directly because setting Checked to its current value raises no
                        // CheckedChanged. The filter controls would otherwise keep their designer
                        // state.
                        m_chk_FilterEnabled_CheckedChanged(this, null);

                        UpdateTraceMemoryTrackbar(m_sizeLimitInKByte);

						// DisplayAddresses sorts m_addressList in place before rebuilding the
						// rows, so CompareAddressList later compares sorted lists.
						DisplayAddresses();

                        lock (m_boardValues.tracerValues.tracerMessageList)
                        {
                            if (m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes == UInt32.MaxValue)
                            { }
                        }
                        lock(m_boardValues.tracerValues.tracerMessageList)
                        {
                            // Writing the KB limit back lets the message list work out the
                            // matching message count. That count becomes the baseline that
                            // CheckForChanges compares m_sizeLimitInMessages against.
                            m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes = m_sizeLimitInKByte;
                            m_boardValues.tracerValues.sizeLimit = m_boardValues.tracerValues.tracerMessageList.SizeLimitInMessages;
                        }

                        // After this copy, CheckForChanges sees no size difference until the
                        // trackbar moves.
                        m_sizeLimitInMessages = m_boardValues.tracerValues.sizeLimit;
						// A refresh always ends with Reset disabled, whatever the change handlers
						// above set it to.
						m_btn_reset.Enabled = false;
                        break;

					case I2cStudioDoc.DocumentType.MASTER:
						m_cmb_bitrate.BeginUpdate();
						// The items are cleared and rebuilt from master_sampling_rate in the same
						// order on every refresh. This keeps combo index i equal to rate index i
						// for SelectedIndexChanged.
						m_cmb_bitrate.Items.Clear();
						if (m_boardValues.BoardHardwareInfo.master_sampling_rate.Count > 0)
						{
                            m_txt_bitrate_out_of_specIndex = -1;

							for (int i = 0; i < m_boardValues.BoardHardwareInfo.master_sampling_rate.Count; i++)
							{
								m_cmb_bitrate.Items.Add(ToolMethods.SamplingRateUintToString((uint)m_boardValues.BoardHardwareInfo.master_sampling_rate[i]));

                                // SMBus is limited to 100 kHz and other buses to 400 kHz. A rate
                                // above the limit marks that combo entry as out of spec.
                                if (m_boardValues.hardwareValues.busTypeSMB == Board.BusTypes.SMBusType)
                                    m_maxSamplingRate = 100000;
                                else
                                    m_maxSamplingRate = 400000;
							 
                                // Only the last index whose rate exceeds the limit is kept. The
                                // red marking in DrawItem and SelectedIndexChanged covers every
                                // index up to it.
                                if ((uint)m_boardValues.BoardHardwareInfo.master_sampling_rate[i] > m_maxSamplingRate)
                                    m_txt_bitrate_out_of_specIndex = i;
							}
							
							// With only one supported rate there is nothing to choose, so the
							// combo is disabled but still shows that rate.
							if (m_boardValues.BoardHardwareInfo.master_sampling_rate.Count == 1)
							{
                                m_cmb_bitrate.Enabled = false;
							}
						}
						else
						{
                            // With no supported rates the combo stays empty and disabled, and no
                            // rate is selected later.
                            m_cmb_bitrate.Enabled = false;
						}
						m_cmb_bitrate.EndUpdate();

						m_cmb_high_speed_bitrate.BeginUpdate();
						m_cmb_high_speed_bitrate.Items.Clear();
						// If high speed rates are supported.
						if (m_boardValues.BoardHardwareInfo.master_sampling_rate_hs.Count > 0)
						{
							// Add high speed rates.
							for (int i = 0; i < m_boardValues.BoardHardwareInfo.master_sampling_rate_hs.Count; i++)
							{
								m_cmb_high_speed_bitrate.Items.Add(ToolMethods.SamplingRateUintToString((uint)m_boardValues.BoardHardwareInfo.master_sampling_rate_hs[i]));
							}
							if (m_boardValues.BoardHardwareInfo.master_sampling_rate_hs.Count == 1)
							{
								// A single high speed rate is shown but cannot be changed.
								m_cmb_high_speed_bitrate.Enabled = false;
							}
							// An HS rate of 0 means high speed is off.
							if (m_bitRateHs == 0)
							{
								// Off because m_bitRateHs is 0. Unchecking raises CheckedChanged
								// only if the box was checked, and that handler keeps the rate at
								// 0.
								m_cmb_high_speed_bitrate.Enabled = false;
								// Get high speed enabled false.
								m_chk_high_speed_enabled.Checked = false;
							}
							else
							{
								// Get high speed enabled true.
								m_chk_high_speed_enabled.Checked = true;
							}
						}
						else
						{
							m_cmb_high_speed_bitrate.Enabled = false;
							// The board offers no high speed rates, so the checkbox is cleared and
							// locked as well.
							m_chk_high_speed_enabled.Checked = false;
							m_chk_high_speed_enabled.Enabled = false;
						}
						m_cmb_high_speed_bitrate.EndUpdate();

						// The whole bitrate group is disabled only when neither combo offers a
						// choice.
						if (!m_cmb_bitrate.Enabled && !m_cmb_high_speed_bitrate.Enabled)
						{
                            // Only this whole-group disable depends on both combos. EnableControls
                            // may enable the group again later.
                            m_grp_bitrate.SuspendLayout();
							m_grp_bitrate.Enabled = false;
                            m_grp_bitrate.ResumeLayout(false);
						}

						// As with the tracer checkboxes, these assignments go through the change
						// handlers whenever the value differs.
						m_chk_stop_on_arbitration_lost.Checked = m_stopOnArbitrationLost;
						m_chk_stop_on_error.Checked = m_stopOnError;
						m_chk_send_loop.Checked = m_send_loop;
						m_btn_reset.Enabled = false;
						break;

					case I2cStudioDoc.DocumentType.SCRIPT:
						m_btn_reset.Enabled = false;	// Don't save "Startupobject", "References"
						break;
					default:
						// Unknown type: layout is resumed before returning false, so the form is
						// not left suspended.
						m_tab_output_control.ResumeLayout(false);
						ResumeLayout(false);
						return false;
				}

				m_tab_output_control.ResumeLayout(false);
				ResumeLayout(false);

				if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
				{
					switch (m_type)
					{
						case I2cStudioDoc.DocumentType.MASTER:
							if (m_boardValues.BoardHardwareInfo.master_sampling_rate.Count > 0)
							{
								// The rate is selected only after ResumeLayout. Setting
								// SelectedIndex raises SelectedIndexChanged, which sets the combo
								// colours and the out-of-spec label. If the stored rate is not in
								// the list, FindStringExact gives -1 and nothing is selected.
								m_cmb_bitrate.SelectedIndex = m_cmb_bitrate.FindStringExact(ToolMethods.SamplingRateUintToString(m_bitRate));
							}
							if (m_boardValues.BoardHardwareInfo.master_sampling_rate_hs.Count > 0)
							{
								// Selecting raises SelectedIndexChanged, which sets m_bitRateHs
								// from the rate list. When m_bitRateHs is 0, no entry matches, -1
								// is set and the rate stays 0.
								m_cmb_high_speed_bitrate.SelectedIndex = m_cmb_high_speed_bitrate.FindStringExact(ToolMethods.SamplingRateUintToString(m_bitRateHs));
							}
							break;
						case I2cStudioDoc.DocumentType.TRACER:
							break;
						case I2cStudioDoc.DocumentType.SCRIPT:
							break;
					}
					// Master and tracer dialogs reach this point after a full display and report
					// success.
					return true;
				}
				else if(m_type == I2cStudioDoc.DocumentType.SCRIPT)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			// For debugging:
			catch(NullReferenceException nre)
			{
				Framework.ExceptionHandler(nre, 
					"Display window values", 
					"WindowOptionsDialog", 
					"DisplayGetValues(...)", 
					Framework.EExceptionPriority.HIGH );
				// Layout is resumed here too, because the exception may have come between the
				// suspend and resume calls above.
				m_tab_output_control.ResumeLayout(false);
				ResumeLayout(false);
				return false;
			}
		}

		/// <summary>
		/// DelegateSetValues.
        /// <seealso cref="DemoDelegateHardwareOptionsMethodCall"/>
		/// </summary>
		/// <param name="hardwareOptionsDialog">HardwareOptionsDialogtance from which one reads the
		/// values. The dialoginstance itself might not be visible at this moment.</param>
		/// <param name="board">Board instance  on which one writes the
		/// values. No read or knockdown-request is done!
		/// Returns: True
		/// Remarks: The object "this" might not exist, since a dialog only
		/// is active for a short period of time.
		/// </param>
		/// <returns>1, if operation was a success.</returns>
		public override bool SetValues(HardwareOptionsDialog hardwareOptionsDialog, Board board)
		{
			// Copies the passed dialog's working fields into BoardValues and, for master dialogs,
			// into the board. This can run after the dialog has closed, as long as the instance
			// still exists.
			WindowOptionsDialog tmpWindowOptionsDialog = (WindowOptionsDialog)hardwareOptionsDialog;
			
			// For debugging:
			try
			{
				// retVal is returned only from the default case. After the tracer, master and
				// script cases the method returns true.
				bool retVal = true;
				switch (tmpWindowOptionsDialog.m_type)
				{
					case I2cStudioDoc.DocumentType.TRACER:
                        try
                        { 
                            bool oldInputTestpinsEnabled = tmpWindowOptionsDialog.m_boardValues.tracerValues.inputTestpinsEnabled;
                            bool newInputTestpinsEnabled = tmpWindowOptionsDialog.m_inputTestpinsEnabled;
                            // The stored values are changed in memory only. The board argument is
                            // used only for the master bitrates.
                            tmpWindowOptionsDialog.m_boardValues.tracerValues.inputTestpinsEnabled = tmpWindowOptionsDialog.m_inputTestpinsEnabled;

                            tmpWindowOptionsDialog.m_boardValues.tracerValues.scrollToNewData = tmpWindowOptionsDialog.m_autoScroll;
                        }
                        catch(brabevex.I2cApi.DotNet.Exception e)
                        {
						    Framework.ExceptionHandler(e, 
							    "Set window values", 
							    "WindowOptionsDialog", 
							    "SetValues(...)", 
							    Framework.EExceptionPriority.NORMAL);
                            retVal = false;
                        }

						// These tracer fields are plain copies and cannot fail, so they sit
						// outside the try blocks.
						tmpWindowOptionsDialog.m_boardValues.tracerValues.clearListAtStart = tmpWindowOptionsDialog.m_clearListAtStart;
						tmpWindowOptionsDialog.m_boardValues.tracerValues.stopAtEnd = tmpWindowOptionsDialog.m_stopAtEnd;
						tmpWindowOptionsDialog.m_boardValues.tracerValues.displayAfterStop = tmpWindowOptionsDialog.m_displayAfterStop;
						tmpWindowOptionsDialog.m_boardValues.tracerValues.scrollToNewData = tmpWindowOptionsDialog.m_autoScroll;
						try
						{
                            lock (tmpWindowOptionsDialog.m_boardValues.tracerValues.tracerMessageList)
                            {
                                if (tmpWindowOptionsDialog.m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes == Int32.MaxValue)
                                { }
                            }
                            // The KB limit is written under the list's lock, and the list works
                            // out the matching message count. That count becomes both the stored
                            // limit and the dialog's baseline.
                            lock (tmpWindowOptionsDialog.m_boardValues.tracerValues.tracerMessageList)
                            {
                                tmpWindowOptionsDialog.m_boardValues.tracerValues.tracerMessageList.SizeLimitInKBytes = tmpWindowOptionsDialog.m_sizeLimitInKByte;
                                tmpWindowOptionsDialog.m_boardValues.tracerValues.sizeLimit = tmpWindowOptionsDialog.m_boardValues.tracerValues.tracerMessageList.SizeLimitInMessages;
                            }
                            // With the baseline equal to the stored limit, CheckForChanges no
                            // longer sees a size difference after a write-back.
                            tmpWindowOptionsDialog.m_sizeLimitInMessages = tmpWindowOptionsDialog.m_boardValues.tracerValues.sizeLimit;
						}
						catch(brabevex.I2cApi.DotNet.Exception e)
						{
							Framework.ExceptionHandler(e, 
								"Set window values", 
								"WindowOptionsDialog", 
								"SetValues(...)", 
								Framework.EExceptionPriority.NORMAL);
							retVal = false;
						}

						// The filter flag and list are stored together, so the stored filter
						// matches what the dialog showed.
						tmpWindowOptionsDialog.m_boardValues.tracerValues.enableAddressFilter = tmpWindowOptionsDialog.m_enableAddressFilter;
						// The list is cloned so that later edits in the dialog do not change the
						// stored list until the next SetValues.
						tmpWindowOptionsDialog.m_boardValues.tracerValues.addressList = (ArrayList)tmpWindowOptionsDialog.m_addressList.Clone();
						break;

					case I2cStudioDoc.DocumentType.MASTER:
						try
						{
							// Get bitrate.
							board.Master.Bitrate = tmpWindowOptionsDialog.m_bitRate;
							// The stored rate is updated only after the board setter succeeds. If
							// it throws, masterValues keeps the old rate.
							tmpWindowOptionsDialog.m_boardValues.masterValues.bitRate = tmpWindowOptionsDialog.m_bitRate;
						}
						catch(brabevex.I2cApi.DotNet.Exception e)
						{
							Framework.ExceptionHandler(e, 
								"Set window values", 
								"WindowOptionsDialog", 
								"SetValues(...)", 
								Framework.EExceptionPriority.NORMAL);
							retVal = false;
						}

						try
						{
							// Get highspeed bitrate.
							board.Master.BitrateHs = tmpWindowOptionsDialog.m_bitRateHs;
							tmpWindowOptionsDialog.m_boardValues.masterValues.bitRateHs = tmpWindowOptionsDialog.m_bitRateHs;

						}
						catch(brabevex.I2cApi.DotNet.Exception e)
						{
							Framework.ExceptionHandler(e, 
								"Set window values", 
								"WindowOptionsDialog", 
								"SetValues(...)", 
								Framework.EExceptionPriority.NORMAL);
							retVal = false;
						}

						// These flags are kept in BoardValues only and are not written to the
						// board here.
						tmpWindowOptionsDialog.m_boardValues.masterValues.stopOnArbitrationLost = tmpWindowOptionsDialog.m_stopOnArbitrationLost;
						tmpWindowOptionsDialog.m_boardValues.masterValues.stopOnError = tmpWindowOptionsDialog.m_stopOnError;
						tmpWindowOptionsDialog.m_boardValues.masterValues.loopForever = tmpWindowOptionsDialog.m_send_loop;
						break;
					case I2cStudioDoc.DocumentType.SCRIPT:
						break;
					default:
						// Reached only for an unspecified type, and then retVal is still true.
						return retVal;
				}

				return true;				
			}
			// For debugging:
			catch(NullReferenceException nre)
			{
				Framework.ExceptionHandler(nre, 
					"Set window values", 
					"WindowOptionsDialog", 
					"SetValues(...)", 
					Framework.EExceptionPriority.HIGH );
				// A null reference anywhere above is reported with high priority and makes the
				// whole call return false. Values written before the failure stay written.
				return false;
			}
		}

		/// <summary>
		/// DelegateSetWindowOptionsAccess.
        /// <seealso cref="DemoDelegateHardwareOptionsMethodCall"/>
		/// </summary>
		/// <param name="access">true means, there is full access to the Board-Instance.
		/// false means, there is no access to the board instance.</param>
		public override void SetWindowOptionsAccess(bool access)
		{
			// Enables or disables the dialog's controls for the current board access. For tracer
			// and master dialogs the call is marshalled to the UI thread and waited for with the
			// same 250 ms / 100 ms polling used in GetValues.
			try
			{
				// First calling of method.
				if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
				{
					if (m_firstAccess)
					{
						// Cleared before the marshalled call, so a failing or interrupted first
						// call still counts as the first.
						m_firstAccess = false;
						
                        if (!Framework.IsClosing)
                        {
                            try
                            {
                                // Only the first call, and then each later change of access, is
                                // marshalled to the UI thread. Repeated calls with the same state
                                // do nothing, because m_oldAccessState is compared against the new
                                // value.
                                IAsyncResult IAR = this.BeginInvoke(m_EnableControls, access);
                                while (true)
                                {
                                    if (IAR.AsyncWaitHandle.WaitOne(250, true))
                                    {
                                        // The wait handle fired, so EnableControls has finished on
                                        // the UI thread.
                                        return;
                                    }
                                    else if (Framework.IsClosing)
                                    {
                                        return; // Cancels old thread
                                    }
                                    System.Threading.Thread.Sleep(100);
                                }


                            }
                            catch (Exception)
                            {
                                // Close possible
                                return;
                            }
                        }
                        else
							return;
					}

					// Later calls marshal only when access has changed. Example: true, true, false
					// marshals the first and the third call.
					if (m_oldAccessState != access)
					{
                        if (!Framework.IsClosing)
                        {
                            try
                            {
                                IAsyncResult IAR = this.BeginInvoke(m_EnableControls, access);
                                while (true)
                                {
                                    if (IAR.AsyncWaitHandle.WaitOne(250, true))
                                    {
                                        return;
                                    }
                                    else if (Framework.IsClosing)
                                    {
                                        return; // Cancels old thread
                                    }
                                    System.Threading.Thread.Sleep(100);
                                }


                            }
                            catch (Exception)
                            {
                                // Close possible
                                return;
                            }
                        }
                        else
							return;
					}
				}
				else
				{
					// Script windows call this directly. SetupScriptDialog calls it from the UI
					// thread, and m_EnableControls is never created for scripts.
					EnableControls(access);
				}
			}
			catch(Exception)
			{
				// Any error is swallowed. The finally block still records the requested access.
				return;
			}
			finally
			{
				// This runs on every return path, including the early returns and the exception,
				// so the next call compares against this call's state.
				m_oldAccessState = access;
			}
		}
		#endregion

		#region Controls eventhandler
		/// <summary>
		/// OK for tracer and master windows does not write any values itself. It marks the result
		/// as OK and starts the close handshake, and the board side acts on DialogDataAccess.
		/// </summary>
		private void m_btn_Set_Click(object sender, System.EventArgs e)
		{
			// The result is stored before closing. The Closing handler and ShowDialog both read it
			// from m_boardValues, not from the form's DialogResult.
			m_boardValues.ResultOfDialog = DialogResult.OK;


			if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
			{
				// Controls are locked so nothing can be edited while the handshake runs.
				EnableControls(false);
				// With ResultOfDialog OK and the form enabled, the handler disables the form,
				// leaves DialogResult at None so the form stays open, and sets DialogDataAccess to
				// 4. A later Close, for example through CloseDialog, finds the form disabled and
				// closes it with OK.
				WindowOptionsDialog_Closing(this, null);
			}
			else
			{
				ScriptDialogOk();
			}
		}

		private void m_btn_Reset_Click(object sender, System.EventArgs e)
		{
			// Reset is disabled right away so it cannot be pressed twice while the reload runs.
			m_btn_reset.Enabled = false;
			if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
			{
				EnableControls(false);
				// DialogDataAccess values 2 (reset), 3 (dialog loaded) and 4 (closing) are read by
				// the board side, so their meaning must match that code.
				m_boardValues.DialogDataAccess = 2;				
			}
			else
			{
				ScriptDialogReset();
			}
		}

		/// <summary>
		/// For script dialogs nothing runs here. The button's designer DialogResult of Cancel
		/// closes the form.
		/// </summary>
		private void m_btn_Cancel_Click(object sender, System.EventArgs e)
		{
			if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
			{
				EnableControls(false);
				WindowOptionsDialog_Closing(this, null);
			}
		}

		/// <summary>
		/// Tracer and master dialogs show their values read-only first. Script dialogs are filled
		/// and enabled directly.
		/// </summary>
		private void WindowOptionsDialog_Load(object sender, EventArgs e)
		{
			if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
			{
				// Fields are filled and shown read-only before the dialog is registered. The board
				// side then enables controls through SetWindowOptionsAccess.
				ReadStoredValues(this);
                DisplayGetValues(false);
				// Registering here lets the board side reach the dialog. Dispose clears the
				// reference again.
				m_boardValues.WindowDialog = this;
				m_boardValues.DialogDataAccess = 3;
			}
			else
			{
				SetupScriptDialog();
			}
			// Centres on the screen after the controls are filled, overriding the designer's
			// CenterParent start position.
			ToolMethods.CenterToScreen(this);
		}

		/// <summary>
		/// Non-script flow: the first close request only disables the dialog, cancels the close and
		/// sets DialogDataAccess to 4. The board side then finishes its exchange. A later close,
		/// with the dialog disabled, ends it with the stored result, and a stored None becomes
		/// Cancel.
		/// </summary>
		private void WindowOptionsDialog_Closing(object sender, CancelEventArgs e)
		{
			// Script dialogs need no handshake and close right away.
			if (m_type != I2cStudioDoc.DocumentType.SCRIPT)
			{
				// The cancel path asks BoardValues first, and the OK path always goes through the
				// two-step handshake.
				if (m_boardValues.ResultOfDialog != DialogResult.OK)
				{
					// Cancel path: if the board lets the dialog stop right away, close with the
					// stored result without waiting.
					if (m_boardValues.StopDialog())
					{
						// The stored result is normally Cancel here, since only OK skips this
						// branch.
						DialogResult = m_boardValues.ResultOfDialog;
					}
					else
					{
						if (Enabled)
						{
							Enabled = false;
							// e is null when the Set and Cancel buttons call this directly, so
							// there is nothing to cancel then.
							if (e != null) e.Cancel = true;
							// None keeps a modal form open when this was reached through a button
							// rather than a cancellable Closing event.
							DialogResult = DialogResult.None;
							m_boardValues.DialogDataAccess = 4;
						}
						else
						{
							if (m_boardValues.ResultOfDialog == DialogResult.None)
							{
								DialogResult = DialogResult.Cancel;
							}
							else
							{
								DialogResult = m_boardValues.ResultOfDialog;
							}
						}
					}
				}
				else
				{
					if (Enabled)
					{
						Enabled = false;
						if (e != null) e.Cancel = true;
						DialogResult = DialogResult.None;
						m_boardValues.DialogDataAccess = 4;
					}
					else
					{
						if (m_boardValues.ResultOfDialog == DialogResult.None)
						{
							DialogResult = DialogResult.Cancel;
						}
						else
						{
							DialogResult = m_boardValues.ResultOfDialog;
						}
					}
				}
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Replaces the filter with every 7-bit address outside the two skipped index ranges,
		/// followed by all 10-bit addresses.
		/// </summary>
		private void m_btn_EnableAll_Click(object sender, System.EventArgs e)
		{
            // Inclusive index ranges skipped in the 7-bit loop: 120..123 and 4..7.
            const int TEN_BIT_LIST_INDEX_START = 120;
            const int TEN_BIT_LIST_INDEX_STOP = 123;
            const int RESERVED_LIST_INDEX_START = 4;
            const int RESERVED_LIST_INDEX_STOP = 7;

            // This starts from an empty list, so the result is independent of earlier entries.
            m_btn_RemoveAll_Click(sender, e);

            ushort Index;
            ushort m_AddressCounter = 0;

            // 128 candidates minus the 8 skipped indexes means 120 attempts in this loop.
            for (Index = 0; Index <= 127; Index++)
        {
            // 7-bit indexes 120-123 and 4-7 are skipped. Addresses that I2cAddress rejects throw
            // and are skipped too.
            if (Index < TEN_BIT_LIST_INDEX_START || Index > TEN_BIT_LIST_INDEX_STOP)
                if (Index < RESERVED_LIST_INDEX_START || Index > RESERVED_LIST_INDEX_STOP)
                    try
                    {
                        m_addressList.Add(new I2cAddress(Index, false));
                        m_AddressCounter++;
                    }
                    catch (brabevex.I2cApi.DotNet.Exception) { }
        }

        // All 1024 10-bit addresses are added. Any that I2cAddress rejects are dropped silently.
        for(Index = 0; Index <= 0x3FF; Index++)
        { 
            try
            {
                m_addressList.Add(new I2cAddress(Index, true));
            }
            catch (brabevex.I2cApi.DotNet.Exception) {}
        }
			// DisplayAddresses sorts the new list before showing it, and CheckForChanges then
			// compares it with the stored filter.
			DisplayAddresses();
			CheckForChanges();
		}

		private void m_btn_RemoveAll_Click(object sender, System.EventArgs e)
		{
			// Clearing touches only the working copy. The stored filter changes only in SetValues.
			if (m_addressList.Count > 0)
			{
				m_addressList.Clear();
			}
			DisplayAddresses();
			CheckForChanges();
		}

		/// <summary>
		/// Adds the address typed in the input control unless an equal one is already listed. Any
		/// I2cApi exception from reading or comparing the address leaves the list unchanged.
		/// </summary>
		private void m_btn_Add_Click(object sender, EventArgs e)
		{
			try
			{
				I2cAddress tmpI2cAddress = new I2cAddress();
                tmpI2cAddress = (I2cAddress)m_i2cadr_input.GetI2cAddress();
			
				for (ushort i = 0; i < m_addressList.Count; i++)
				{
					// This uses I2cAddress's == operator. An address that is already listed is not
					// added a second time.
					if ((brabevex.I2cApi.DotNet.I2cAddress)m_addressList[i] == tmpI2cAddress)
					{
						return;
					}
				}

                // The list gets its own copy, so later use of the input control's object does not
                // change the entry.
                m_addressList.Add((brabevex.I2cApi.DotNet.I2cAddress)tmpI2cAddress.Clone() );
				DisplayAddresses();
				CheckForChanges();
			}
			catch(brabevex.I2cApi.DotNet.Exception) {}
		}

		/// <summary>
		/// Removes the selected rows' addresses from the working list. ArrayList.Remove removes the
		/// first entry that Equals the row's Tag.
		/// </summary>
		private void m_btn_Remove_Click(object sender, EventArgs e)
		{
			brabevex.I2cApi.DotNet.I2cAddress m_buffer;
			ArrayList removeList = new ArrayList();
			int tmpCount = m_lv_addresses.SelectedItems.Count;

			if (tmpCount == 0)
			{
				return;
			}
			// Selected items are copied first, because removing entries through DisplayAddresses
			// rebuilds the ListView. Each entry is removed by its Tag, which is the I2cAddress
			// object from the list.
			for (int i = tmpCount; i > 0; i--)
			{
				// Collected from the last selected item to the first, and the loop below walks
				// that copy from its end, so removals follow selection order.
				removeList.Add(m_lv_addresses.SelectedItems[i-1]);
			}
			for (int i = tmpCount; i > 0; i--)
			{
				ListViewItem tmpListViewItem = (ListViewItem)removeList[i-1];
				m_buffer = tmpListViewItem.Tag as brabevex.I2cApi.DotNet.I2cAddress;
				if (m_buffer != null)
				{
					m_addressList.Remove(m_buffer);
				}
			}
			DisplayAddresses();
		}

		private void m_chk_ClearListAtStart_CheckedChanged(object sender, EventArgs e)
		{
			// Like the other checkbox handlers, this copies the box into its working field and
			// re-evaluates Reset. Stored values change only in SetValues.
			m_clearListAtStart = m_chk_clear_list_at_start.Checked;
            CheckForChanges();
        }

		private void m_chk_StopAtEnd_CheckedChanged(object sender, EventArgs e)
		{
			m_stopAtEnd = m_chk_stop_at_end.Checked;
			CheckForChanges();
		}

		private void m_chk_AutoScroll_CheckedChanged(object sender, EventArgs e)
		{
			m_autoScroll = m_chk_auto_scroll.Checked;
			CheckForChanges();
		}

        private void m_chk_input_testpin_enable_CheckedChanged(object sender, EventArgs e)
        {
            m_inputTestpinsEnabled = m_chk_input_testpin_enable.Checked;
            CheckForChanges();
        }

		/// <summary>
		/// Also called directly from DisplayGetValues with a null EventArgs, which this handler
		/// does not read.
		/// </summary>
		private void m_chk_FilterEnabled_CheckedChanged(object sender, EventArgs e)
		{
            SuspendLayout();

            m_enableAddressFilter = m_chk_filter_enabled.Checked;

            m_i2cadr_input.Enabled = m_enableAddressFilter;
            m_btn_enable_all.Enabled = m_enableAddressFilter;
            m_btn_remove_all.Enabled = m_enableAddressFilter;
            m_btn_add.Enabled = m_enableAddressFilter;
            m_btn_remove.Enabled = m_enableAddressFilter;
            // Disabling the group box disables all its child controls, including the address list.
            m_grp_address_filter.Enabled = m_enableAddressFilter;
           
            ResumeLayout(false);
			CheckForChanges();

		}

        /// <summary>
        /// Trackbar positions run 1..29. Positions 1-9 are 1-9 MB, 10-19 are 10-100 MB in steps of
        /// 10, 20-27 are 200-900 MB in steps of 100, 28 is 1 GB and 29 is unlimited. Example:
        /// position 23 gives (23-18)*100 = 500 MB, which is 512000 KB.
        /// </summary>
        private void m_trackBar_SizeLimit_Scroll(object sender, EventArgs e)
        {
            if (m_trk_size_limit.Value < 10)
            {
                m_lbl_chosen_size_limit.Text = m_trk_size_limit.Value.ToString() + " MB";
                // Example: position 5 gives "5 MB" and 5 * 1024 = 5120 KB.
                m_sizeLimitInKByte = m_trk_size_limit.Value * DIVIDER_MBYTE;
            }

            else if (m_trk_size_limit.Value <= 19)
            {
                // Example: position 14 gives (14 - 9) * 10 = 50 MB, which is 51200 KB.
                m_lbl_chosen_size_limit.Text = ((m_trk_size_limit.Value - 9) * 10).ToString() + " MB";
                m_sizeLimitInKByte = ((m_trk_size_limit.Value - 9) * 10) * DIVIDER_MBYTE;
            }
            else if (m_trk_size_limit.Value < 28)
            {
                m_lbl_chosen_size_limit.Text = ((m_trk_size_limit.Value - 18) * 100).ToString() + " MB";
                m_sizeLimitInKByte = ((m_trk_size_limit.Value - 18) * 100) * DIVIDER_MBYTE;
            }
            else if (m_trk_size_limit.Value == 28)
            {
                m_lbl_chosen_size_limit.Text = (m_trk_size_limit.Value - 27).ToString() + " GB";
                // Position 28 gives (28 - 27) * 1048576 = 1048576 KB, which is 1 GB.
                m_sizeLimitInKByte = ((m_trk_size_limit.Value - 27) * DIVIDER_GBYTE);
            }
            else
            {
                m_lbl_chosen_size_limit.Text = "Unlimited";
                // Int32.MaxValue is the marker for "unlimited"; the constructor, ReadStoredValues
                // and UpdateTraceMemoryTrackbar all compare against it.
                m_sizeLimitInKByte = Int32.MaxValue;
            }
        }

		/// <summary>
		/// Owner-draws each bitrate entry. Entries at or below the out-of-spec index get white text
		/// on red, and the others black text on white.
		/// </summary>
		private void m_cmb_Bitrate_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
            try
            {
                // Every item with an index up to and including m_txt_bitrate_out_of_specIndex is
                // drawn red. When no rate exceeds the limit the index is -1, so no item is drawn
                // red. This assumes the rates are listed in order, so that the out-of-spec ones
                // come first.
                if (e.Index > m_txt_bitrate_out_of_specIndex)
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    e.Graphics.DrawString(m_cmb_bitrate.Items[e.Index].ToString(), m_cmb_bitrate.Font, Brushes.Black, new Point(e.Bounds.X, e.Bounds.Y));
                    // Drawing also toggles the out-of-spec label, so its visibility follows the
                    // last item drawn until a selection sets it.
                    m_txt_bitrate_out_of_spec.Visible = false;
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(m_cmb_bitrate.Items[e.Index].ToString(), m_cmb_bitrate.Font, Brushes.White, new Point(e.Bounds.X, e.Bounds.Y));
                    m_txt_bitrate_out_of_spec.Visible = true;
                }
            }
            catch(Exception exp)
            {
                // Drawing errors are only written to the debug output, so a failed draw leaves
                // that item unpainted.
                System.Diagnostics.Debug.WriteLine(exp.ToString());
            }
		}

		private void m_cmb_Bitrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_cmb_bitrate.SelectedIndex != -1)
			{
				// The combo items are filled in the same order as master_sampling_rate, so the
				// selected index maps straight to the rate.
				m_bitRate = (uint)m_boardValues.BoardHardwareInfo.master_sampling_rate[m_cmb_bitrate.SelectedIndex];
                // Example: with rates listed so that index 1 is the last out-of-spec one,
                // selecting index 0 or 1 turns the combo red and shows the label, and index 2 or
                // higher shows normal colours.
                if (m_cmb_bitrate.SelectedIndex > m_txt_bitrate_out_of_specIndex)
                {
                    m_cmb_bitrate.BackColor = Color.White;
                    m_cmb_bitrate.ForeColor = Color.Black;
                    m_txt_bitrate_out_of_spec.Visible = false;
                }
                else
                {
                    m_cmb_bitrate.BackColor = Color.Red;
                    m_cmb_bitrate.ForeColor = Color.White;
                    m_txt_bitrate_out_of_spec.Visible = true;
                }
			}
			// Runs even for index -1, so Reset is re-evaluated when the selection is cleared.
			CheckForChanges();
		}

		private void m_cmb_high_speed_bitrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_cmb_high_speed_bitrate.SelectedIndex != -1)
			{
				// The combo is filled in the order of master_sampling_rate_hs, so the selected
				// index maps straight to a rate.
				m_bitRateHs = (uint)m_boardValues.BoardHardwareInfo.master_sampling_rate_hs[m_cmb_high_speed_bitrate.SelectedIndex];
			}
			CheckForChanges();
		}

		/// <summary>
		/// Unchecking stores the current HS rate in m_oldBitRateHs and sets the rate to 0. A rate
		/// of 0 means high speed is off, and DisplayGetValues reads 0 the same way. Re-checking
		/// restores the stored rate, or the first supported HS rate if none was stored.
		/// </summary>
		private void m_chk_high_speed_enabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_chk_high_speed_enabled.Checked == true)
			{
				if (m_boardValues.BoardHardwareInfo.master_sampling_rate_hs.Count > 0)
				{
					if (m_bitRateHs == 0)
					{
						if (m_oldBitRateHs == 0)
						{
							m_bitRateHs = (uint)m_boardValues.BoardHardwareInfo.master_sampling_rate_hs[0];
						}
						else
						{
							m_bitRateHs = m_oldBitRateHs;
						}
					}

					// Selecting raises SelectedIndexChanged, which writes the same rate back from
					// the list. If the rate is not listed, -1 is set and m_bitRateHs keeps its
					// value.
					m_cmb_high_speed_bitrate.SelectedIndex = m_cmb_high_speed_bitrate.FindStringExact(ToolMethods.SamplingRateUintToString(m_bitRateHs));
					m_cmb_high_speed_bitrate.Enabled = true;
				}
				else
				{
					// The board offers no HS rates, so the check is undone. This re-enters the
					// handler through the else branch and sets the rate to 0.
					m_chk_high_speed_enabled.Checked = false;
				}
			}
			else
			{
				m_oldBitRateHs = m_bitRateHs;
				m_bitRateHs = 0;
				// Clearing the selection raises SelectedIndexChanged, which skips -1, so
				// m_bitRateHs stays 0.
				m_cmb_high_speed_bitrate.SelectedIndex = -1;
				m_cmb_high_speed_bitrate.Enabled = false;
			}
			// The termination warning is shown only while high speed is checked.
			m_lbl_high_speed.Visible = m_chk_high_speed_enabled.Checked;
			CheckForChanges();
		}

		private void m_chk_stop_on_arbitration_lost_CheckedChanged(object sender, System.EventArgs e)
		{
			m_stopOnArbitrationLost = m_chk_stop_on_arbitration_lost.Checked;
			CheckForChanges();
		}

		private void m_chk_stop_on_error_CheckedChanged(object sender, System.EventArgs e)
		{
			m_stopOnError = m_chk_stop_on_error.Checked;
			CheckForChanges();
		}

		private void m_chk_send_loop_CheckedChanged(object sender, EventArgs e)
		{
			// Stored as loopForever by SetValues.
			m_send_loop = m_chk_send_loop.Checked;
			CheckForChanges();
		}

		private void m_txt_StartupObject_TextChanged(object sender, EventArgs e)
		{
			// Only the startup object goes through CheckForChanges. Reference edits enable Reset
			// in their own handlers.
			m_theStartupObject = m_txt_startup_object.Text;
			CheckForChanges();
		}

		/// <summary>
		/// Removes the selected reference from both the working list and the list box. Reset is
		/// then enabled without any comparison with the stored references.
		/// </summary>
		private void m_btn_remove_references_Click(object sender, EventArgs e)
		{
			if (m_lbx_references.SelectedIndex >= 0)
			{
				// Only the first matching entry is removed from m_theReferences. The list box row
				// is removed by its own index.
				string tmpRefStr = (string)m_lbx_references.Items[m_lbx_references.SelectedIndex];
				for (ushort i = 0; i < m_theReferences.Count; i++)
				{
					if ((string)m_theReferences[i] == tmpRefStr)
					{
						m_theReferences.RemoveAt(i);
						break;
					}
				}
				m_lbx_references.SuspendLayout();
				// The row is removed by index. The earlier string match only decides which working
				// list entry goes.
				m_lbx_references.Items.RemoveAt(m_lbx_references.SelectedIndex);
				m_lbx_references.ResumeLayout(false);
				m_btn_reset.Enabled = true;					
			}
			if (m_lbx_references.Items.Count == 0)
			{
				// With no references left, Remove is disabled until a later Add or Reset enables
				// it again.
				m_btn_remove_references.Enabled = false;
			}
		}

		/// <summary>
		/// Adds component files picked by the user, skipping paths that are already referenced. A
		/// file is listed only if Assembly.LoadFrom accepts it.
		/// </summary>
		private void m_btn_add_references_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();

			// Multiselect is left at its default of false, so FileNames holds the single chosen
			// file.
			dlg.Filter = "Component Files (*.dll)|*.dll";
			if (dlg.ShowDialog() != DialogResult.OK)
				return;
			
			string[] selectedFileNames = dlg.FileNames;
			if (selectedFileNames.Length > 0)
			{
				// Check if the file has already been added
				for (int i = 0; i < selectedFileNames.Length; i++)
				{
					for (int j = 0; j < m_theReferences.Count; j++)
					{
						if ((string)m_theReferences[j] == selectedFileNames[i])
						{
							// Files that are already referenced are blanked out instead of
							// removed, and the add loop skips blank entries.
							selectedFileNames[i] = "";
							break;
						}
					}
				}

				if (selectedFileNames.Length > 0)
				{
					m_lbx_references.SuspendLayout();

					// Add non-duplicates
					int num = 0;
					for (int i = 0; i < selectedFileNames.Length; i++)
					{
						if (selectedFileNames[i] != "")
						{
							try
							{
								// The file is loaded only to check that it is an assembly. It is
								// listed only if loading succeeds. num counts every attempt,
								// including failed ones.
								System.Reflection.Assembly.LoadFrom(selectedFileNames[i]);
								// The working list and the list box are added to in the same step,
								// so their entries stay in the same order.
								m_theReferences.Add(selectedFileNames[i]);
								m_lbx_references.Items.Add(selectedFileNames[i]);
							}
							catch (System.BadImageFormatException)					// Not an assembly
							{
								Framework.MessageBoxShow(this, 
									"A reference to '" + selectedFileNames[i].ToString() +"' could not be added. This is not a valid assembly component.", 
									"Error", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error);
							}
							catch (System.Exception exc)							// Some other failure, just display it
							{
								Framework.MessageBoxShow(this, 
									exc.Message.ToString(), 
									"Error", 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error);
							}
							// Counted even when loading failed, so a failed attempt still enables
							// Reset and Remove below.
							num++;
						}
					}
					m_lbx_references.ResumeLayout(false);
					if (num > 0)
					{
						m_btn_reset.Enabled = true;
						m_btn_remove_references.Enabled = true;
					}
				}
			}
		}
		#endregion 

		#region functions
		/// <summary>
		/// Enables Reset while any working field differs from BoardValues. It is called by every
		/// change handler, and its result is overwritten by the refresh in DisplayGetValues.
		/// </summary>
		private void CheckForChanges()
		{
			switch (m_type)
			{
				case I2cStudioDoc.DocumentType.TRACER:
					// Reset is enabled while any field differs from the stored values. The trace
					// size is compared in messages, not in KB.
					if (m_inputTestpinsEnabled != m_boardValues.tracerValues.inputTestpinsEnabled ||
						m_clearListAtStart != m_boardValues.tracerValues.clearListAtStart ||
						m_stopAtEnd != m_boardValues.tracerValues.stopAtEnd ||
						m_autoScroll != m_boardValues.tracerValues.scrollToNewData ||
						m_sizeLimitInMessages != m_boardValues.tracerValues.sizeLimit ||
						m_enableAddressFilter != m_boardValues.tracerValues.enableAddressFilter ||
						!CompareAddressList())
					{
						m_btn_reset.Enabled = true;
					}
					else
					{
						m_btn_reset.Enabled = false;
					}
					break;
				case I2cStudioDoc.DocumentType.MASTER:
					// Master fields are compared directly, including a high speed rate of 0
					// against a stored rate of 0.
					if (m_bitRate != m_boardValues.masterValues.bitRate ||
						m_bitRateHs != m_boardValues.masterValues.bitRateHs ||
						m_stopOnArbitrationLost != m_boardValues.masterValues.stopOnArbitrationLost ||
						m_stopOnError != m_boardValues.masterValues.stopOnError ||
						m_send_loop != m_boardValues.masterValues.loopForever)
					{
						m_btn_reset.Enabled = true;
					}
					else
					{
						m_btn_reset.Enabled = false;
					}
					break;
				case I2cStudioDoc.DocumentType.SCRIPT:
					// Only the startup object is compared. Changes to the references enable Reset
					// directly in their click handlers.
					if (m_theStartupObject != m_boardValues.scriptValues.theStartupObject)
					{
						m_btn_reset.Enabled = true;
					}
					else
					{
						m_btn_reset.Enabled = false;
					}
					break;
				default:
					// Unknown types never enable Reset.
					m_btn_reset.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// True only when both lists have the same count and equal addresses in the same order, by
		/// I2cAddress's != operator.
		/// </summary>
		private bool CompareAddressList()
		{
			// The comparison depends on order. DisplayAddresses sorts the dialog's list, so the
			// stored list is expected to be sorted the same way.
			if (m_addressList.Count != m_boardValues.tracerValues.addressList.Count)
			{
				return false;
			}
			for (int i = 0; i < m_addressList.Count; i++)
			{
				if ((brabevex.I2cApi.DotNet.I2cAddress)(m_addressList[i]) != (brabevex.I2cApi.DotNet.I2cAddress)(m_boardValues.tracerValues.addressList[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the address rows from m_addressList after sorting it. Each row shows the format
		/// icon and the address in hex and decimal.
		/// </summary>
		private void DisplayAddresses()
		{
			brabevex.I2cApi.DotNet.I2cAddress tmpIfcAdr;
			ListViewItem tmpListViewItem;
			// The old row count is taken before any change, so the removal loop below clears
			// exactly the rows that were shown.
			int count = m_lv_addresses.Items.Count;

			try
			{
				SortAddressList();
				m_lv_addresses.BeginUpdate();

				// Empty list.
				for (int i = 0; i < count; i++)
				{
					// The old item count is used and index 0 is removed each time, so every old
					// row is removed while the indexes shift.
					m_lv_addresses.Items.RemoveAt(0);
				}
				for (int i = 0; i < m_addressList.Count; i++)
				{
					// Add list item.
					tmpIfcAdr = (brabevex.I2cApi.DotNet.I2cAddress)(m_addressList[i]);
					if (tmpIfcAdr.IsTenBitAddress == true)
					{
						tmpListViewItem = new ListViewItem("Bit", (int)I2cAddressFormat.format10 );
						// Ten-bit addresses use three hex digits. Example: address 640 shows as
						// "0x280 (640)".
						tmpListViewItem.SubItems.AddRange(new string[]{"0x" + tmpIfcAdr.Address.ToString("X3") + " (" + tmpIfcAdr.Address.ToString() + ")"});
					}
					else
					{
						tmpListViewItem = new ListViewItem("Bit", (int)I2cAddressFormat.format7);
						// Seven-bit addresses use two hex digits. Example: address 80 shows as
						// "0x50 (80)".
						tmpListViewItem.SubItems.AddRange(new string[]{"0x" + tmpIfcAdr.Address.ToString("X2") + " (" + tmpIfcAdr.Address.ToString() + ")"});
					}
					// The Tag is the list's own object, which is what m_btn_Remove_Click removes
					// by.
					tmpListViewItem.Tag = tmpIfcAdr;
					m_lv_addresses.Items.Add(tmpListViewItem);
				}
				m_lv_addresses.EndUpdate();
			}
			catch(Exception)
			{
				// On failure the update is still ended so the list view repaints, but the rows may
				// be only partly rebuilt.
				m_lv_addresses.EndUpdate();
			}
		}

		/// <summary>
		/// This is a selection sort by I2cAddress's &lt; operator, starting from the end of the
		/// list. Contains drops duplicates as the entries are rebuilt in ascending order.
		/// </summary>
		private void SortAddressList()
		{
			// Working copy that the minima are taken from. m_addressList is refilled from it in
			// ascending order.
			ArrayList sortList = new ArrayList();
			brabevex.I2cApi.DotNet.I2cAddress tmpMin = new I2cAddress();
			brabevex.I2cApi.DotNet.I2cAddress tmpCur = new I2cAddress();
			int index, i, tmpCount;

			// Copy ArrayList
			for (int j = 0; j < m_addressList.Count; j++)
			{
				sortList.Add(m_addressList[j]);
			}
			// Clear ArrayList
			m_addressList.Clear();
			
			tmpCount = sortList.Count;
			for (int j = 0; j < tmpCount; j++)
			{
				// Each pass starts with the last element as the minimum and scans backwards.
				// Example: [0x30, 0x10, 0x20] yields 0x10, then 0x20, then 0x30, and each minimum
				// is removed from sortList by its index.
				tmpMin = (brabevex.I2cApi.DotNet.I2cAddress)(sortList[sortList.Count - 1]);
				index = sortList.Count - 1;
				for (i = sortList.Count - 2; i >= 0; i--)
				{
					tmpCur = (brabevex.I2cApi.DotNet.I2cAddress)(sortList[i]);
					if (tmpCur < tmpMin)
					{
						index = i;
						tmpMin = tmpCur;
					}
				}
				if (!m_addressList.Contains(tmpMin))
				{
					m_addressList.Add(tmpMin);
				}
				sortList.RemoveAt(index);
				// Stops as soon as every element has been placed, before the outer loop's own
				// bound is reached.
				if (sortList.Count == 0)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Sets the enabled state of the current type's controls, and of the board busy label where
		/// the type has one. It always returns true so it can serve as a
		/// DelegateWindowOptionsSetting.
		/// </summary>
		private bool EnableControls(bool fullAccess)
		{
			m_tab_output_control.Enabled = fullAccess;

			switch(m_type)
			{
				case I2cStudioDoc.DocumentType.TRACER:
					m_grp_address_filter.Enabled = fullAccess;
					m_grp_general.Enabled = fullAccess;
					m_grp_input_testpin_enable.Enabled = fullAccess;

                    if (fullAccess)
                    {
                        m_lbl_board_busy.Visible = false;
                    }
                    else
                        m_lbl_board_busy.Visible = true;
                    
					break;
				case I2cStudioDoc.DocumentType.MASTER:
					m_grp_settings.Enabled = fullAccess;
                    if (fullAccess)
                        m_lbl_board_busy.Visible = false;
                    else
                        m_lbl_board_busy.Visible = true;
					// The combo is re-enabled together with its group, even if DisplayGetValues
					// disabled it because only one rate was offered.
					m_cmb_bitrate.Enabled = fullAccess;
					m_grp_bitrate.Enabled = fullAccess;
					break;
				case I2cStudioDoc.DocumentType.SCRIPT:
					m_btn_remove_references.Enabled = fullAccess;
					m_btn_add_references.Enabled = fullAccess;
					m_lbx_references.Enabled = fullAccess;
					m_lbl_references.Enabled = fullAccess;
					m_txt_startup_object.Enabled = fullAccess;
					m_lbl_startup_object.Enabled = fullAccess;
					break;
				default:
					// Unknown type: the whole button panel is disabled, but Cancel and OK are
					// still set below.
					m_pnl_set.Enabled = false;
					break;
			}
            
			// Cancel stays usable even without board access, so the dialog can always be closed.
			m_btn_cancel.Enabled = true;
			// OK is enabled only with full access, so values cannot be confirmed while the board
			// is busy.
			m_btn_set.Enabled = fullAccess;
            return true;
		}

        /// <summary>
        /// Maps a KB size to a trackbar position and its label, the inverse of
        /// m_trackBar_SizeLimit_Scroll. Example: 51200 KB is 50 MB, which gives position 50/10+9 =
        /// 14. Example: 307200 KB is 300 MB, which gives 300/15+1 = 21, and 21-18 = 3 gives 300 MB
        /// back in the scroll handler. A size above 1000 MB that is still limited changes neither
        /// the label nor the position.
        /// </summary>
        private void UpdateTraceMemoryTrackbar(int noOfKBytes)
        {
            // Starts at the maximum position, which is the unlimited one, before a branch
            // overwrites it.
            int singleValue = m_trk_size_limit.Maximum;

            if (m_boardValues.tracerValues.sizeLimit < Int32.MaxValue)
            {
                // Up to 10 Mbyte
                if (noOfKBytes / DIVIDER_MBYTE < 10)
                {
                    // Values below 1 MB give 0 here. The label and trackbar are then clamped to
                    // the minimum of 1 MB, since TrackBar.Value would throw if set below Minimum.
                    singleValue = noOfKBytes / DIVIDER_MBYTE;
                    if (singleValue < m_trk_size_limit.Minimum)
                    {
                        m_lbl_chosen_size_limit.Text = m_trk_size_limit.Minimum.ToString() + " MB";
                        m_trk_size_limit.Value = m_trk_size_limit.Minimum;
                    }
                    else
                    {
                        m_lbl_chosen_size_limit.Text = (noOfKBytes / DIVIDER_MBYTE).ToString() + " MB";
                        m_trk_size_limit.Value = singleValue;
                    }
                }
                // Up to 100 Mbyte
                else if (noOfKBytes / DIVIDER_MBYTE <= 100)
                {
                    m_lbl_chosen_size_limit.Text = (noOfKBytes / DIVIDER_MBYTE).ToString() + " MB";
                    // Example: 100 MB gives 100 / 10 + 9 = 19, the top of the 10..100 MB band.
                    m_trk_size_limit.Value = (((noOfKBytes / DIVIDER_MBYTE) / 10) + 9);
                }
                // Up to 1 Gbyte
                else if (noOfKBytes / DIVIDER_MBYTE <= 1000)
                {
                    // For 100..1000 MB this maps to positions 20..28. Example: 500 MB gives 500/25
                    // + 3 = 23. The divisor (MB/100)*5 is never zero here, because this branch is
                    // only reached above 100 MB.
                    singleValue = (noOfKBytes / DIVIDER_MBYTE) / ((noOfKBytes / DIVIDER_MBYTE / 100) * 5) + ((noOfKBytes / DIVIDER_MBYTE / 100) - 2);
                    // Example: 1000 MB gives 1000 / 50 + 8 = 28, the 1 GB position. A result above
                    // Maximum (29) is shown as unlimited.
                    if (singleValue > m_trk_size_limit.Maximum)
                    {
                        m_trk_size_limit.Value = m_trk_size_limit.Maximum;
                        m_lbl_chosen_size_limit.Text = "Unlimited";
                    }
                    else
                    {
                        m_trk_size_limit.Value = singleValue;
                        m_lbl_chosen_size_limit.Text = (noOfKBytes / DIVIDER_MBYTE).ToString() + " MB";
                    }
                }

            }
            else
            {
                // The stored limit is unlimited, so the trackbar goes to its last position
                // whatever noOfKBytes holds.
                m_lbl_chosen_size_limit.Text = "Unlimited";
                m_trk_size_limit.Value = m_trk_size_limit.Maximum;
            }
        }

		// Script related handlers
		private void SetupScriptDialog()
		{
			// Script dialogs take the direct EnableControls branch of SetWindowOptionsAccess, so
			// the controls are enabled at once on the UI thread.
			SetWindowOptionsAccess(true); 

			m_theStartupObject = m_boardValues.scriptValues.theStartupObject;
			m_txt_startup_object.Text = m_theStartupObject;

			// Cloned so that list edits stay in the dialog until ScriptDialogOk stores a clone
			// back.
			m_theReferences = (ArrayList)m_boardValues.scriptValues.theReferences.Clone();
			m_lbx_references.SuspendLayout();
			m_lbx_references.Items.Clear();
			for (ushort i = 0; i < m_theReferences.Count; i++)
			{
				m_lbx_references.Items.Add(m_theReferences[i]);
			}
			m_lbx_references.ResumeLayout(false);
			// Remove is offered only when there is something to remove.
			if (m_lbx_references.Items.Count == 0)
			{
				m_btn_remove_references.Enabled = false;
			}
			else
			{
				m_btn_remove_references.Enabled = true;
			}
		}

		private void ScriptDialogOk()
		{
			m_boardValues.scriptValues.theStartupObject = m_theStartupObject;
			// Stored as a fresh clone, so later edits in another dialog do not reach the stored
			// list.
			m_boardValues.scriptValues.theReferences = (ArrayList)m_theReferences.Clone();
			// Setting DialogResult closes the modal form, and the Closing handler then calls Close
			// for scripts.
			this.DialogResult = DialogResult.OK;
		}

		private void ScriptDialogReset()
		{
			// Reset for scripts reloads the startup object and references from scriptValues,
			// discarding the dialog's edits.
			SetupScriptDialog();
		}
		#endregion

		/// <summary>
		/// Queues the form's Close onto the UI thread and waits with the same 250 ms / 100 ms
		/// polling as GetValues. Any exception, for example from BeginInvoke on a form without a
		/// window handle, ends the call silently.
		/// </summary>
		public override void CloseDialog()
		{
            try
            {
                // This has the same polling pattern as GetValues. The close is queued to the UI
                // thread, and waiting stops once the framework is closing.
                IAsyncResult IAR = this.BeginInvoke(m_CloseDialog);
                while (true)
                {
                    if (IAR.AsyncWaitHandle.WaitOne(250, true))
                    {
                        return;
                    }
                    else if (Framework.IsClosing)
                    {
                        return; // Cancels old thread
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch(Exception)
            {
                // Close possible
                return;
            }
		}

		/// <summary>
		/// Hides the base ShowDialog with new, so only calls made through a WindowOptionsDialog
		/// reference take this path. It shows a wait cursor on the owner while the dialog is open.
		/// </summary>
		public new DialogResult ShowDialog(IWin32Window owner)
		{
            // Default until the owner's real cursor is read, so the finally block always has a
            // cursor to restore.
            Cursor oldCursor = Cursors.Default;
            try
            {
            // This assumes owner is a Form. Any other owner throws and is reported, and the dialog
            // returns Abort.
            oldCursor = ((System.Windows.Forms.Form)owner).Cursor;
                ((System.Windows.Forms.Form)owner).Cursor = Cursors.WaitCursor;

                    // The caller gets the result stored in m_boardValues, because the form's own
                    // result may be None or changed on the way through the close handshake.
                    base.ShowDialog(owner);
                
                return m_boardValues.ResultOfDialog;
            }
            catch (Exception e)
            {
                Framework.ExceptionHandler(e, null, "WindowOptionsDialog", "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
                // Any failure, including an owner that is not a Form, is reported and returned as
                // Abort.
                return DialogResult.Abort;
            }
            finally
            {
                // The owner's cursor is restored and the owner is given focus back on every path.
                // A non-Form owner throws again here, out of the finally block.
                if (owner != null)
                {
                ((System.Windows.Forms.Form)owner).Cursor = oldCursor;
                    if (((System.Windows.Forms.Form)owner).CanSelect)
                        ((System.Windows.Forms.Form)owner).Select();
                }
            }
            
		}
		#region ProcessCmdKey

		/// <summary>
		/// Intercepts key presses before normal dialog key handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only key-down and system key-down messages are checked, so Escape is handled once
			// per press.
			if ((msg.Msg == Framework.WM_KEYDOWN) || (msg.Msg == Framework.WM_SYSKEYDOWN))
			{
				switch (keyData)
				{
					case Keys.Escape:
						// Escape goes through the same close handshake as the Cancel button. After
						// that the base handling still runs, and it also triggers CancelButton.
						m_btn_Cancel_Click(this, null);
						break;
				}
			}
			// The base call runs for every key, including Escape after the handshake has started.
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
	}
}

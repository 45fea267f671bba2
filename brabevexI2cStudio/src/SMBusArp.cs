/*
 * Runs SMBus Address Resolution Protocol discovery against a user-selected I2C interface board and
 * lists the devices found, showing each one's UDID and assigned address. A background worker
 * thread owns the board and the SmbArpMaster; it sleeps on an AutoResetEvent until the UI thread
 * signals it. A board selection change sets m_board_changed before signalling, so the worker
 * rebuilds the master, while a Start click signals it to reset, scan and run ARP into the shared
 * device list. The worker never touches controls directly: every UI change goes through an Update*
 * helper that posts to the UI thread with BeginInvoke. The order is Load (starts the worker), then
 * selection changes and Start requests, and finally Closing, which clears the enable flag, wakes
 * the worker and waits for its finished flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class SMBusArp : Form
    {
        #region Properties

        /// <summary>
        /// Write-only; the value is forwarded straight to the board selection control.
        /// </summary>
        public BoardRemote.Schedulers SchedulerList
        {
            set { m_bsc_selected_board.SchedulerList = value; }
        }

        /// <summary>
        /// Handed unchanged to the details and advanced dialogs; only this class can read it back.
        /// </summary>
        public DorlenexMap DORLENEXMap { private get; set; }

        /// <summary>
        /// Reads the master under m_master_lock, so a UI-thread caller gets either the old or the
        /// new master, never one mid-swap while the worker rebuilds it. It is null before the first
        /// board is created, during a rebuild and after the worker ends.
        /// </summary>
        private SmbArpMaster smbArpMaster
        {
            get
            {
                lock (m_master_lock)
                {
                    return m_smb_arp_master;
                }
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// The device list is created before InitializeComponent so handlers raised during setup
        /// find it. InitDelegates runs last because one delegate binds m_lbl_status.Update, which
        /// needs the label to exist.
        /// </summary>
        public SMBusArp()
        {
            m_device_list = new List<SmbArpMaster.Udid>();
            InitializeComponent();
            if (Language.IsGerman)
            {
                I2C_ERROR = "I2C Fehler";
                NO_BOARD_AVAILABLE = "Kein I2C Gerät verfügbar";
                SMBUS_ARP_NO_DEVICES = "Kein SMBus ARP fähiges Gerät gefunden.";
                SMBUS_ARP_MASTER_CREATE = "Erstelle SMBus ARP Master...";
                SMBUS_ARP_MASTER_PROCESS = "Laufender SMBus ARP Master Prozess...";
                SMBUS_ARP_MASTER_READY = "SMBus ARP Master ist verfügbar.";
                SMBUS_ARP_MASTER_UNAVAILABLE = "Kein SMBus ARP Master verfügbar.";
            }
            else
            {
                I2C_ERROR = "I2C Error";
                NO_BOARD_AVAILABLE = "No I2C interface available";
                SMBUS_ARP_NO_DEVICES = "No SMBus ARP capable devices found.";
                SMBUS_ARP_MASTER_CREATE = "Creating SMBus ARP master...";
                SMBUS_ARP_MASTER_PROCESS = "Running SMBus ARP master process...";
                SMBUS_ARP_MASTER_READY = "SMBus ARP master is ready.";
                SMBUS_ARP_MASTER_UNAVAILABLE = "No SMBus ARP master available.";
            }
            InitDelegates();
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// The worker is started before the control refresh. At this point no master exists yet, so
        /// Start and Advanced stay disabled until a board selection change makes the worker build
        /// one.
        /// </summary>
        private void SMBusArpDialog_Load(object sender, EventArgs e)
        {
            InitArpThread();
            UpdateControlsHandler();
        }

        /// <summary>
        /// Clearing m_thread_enable before Set matters: the woken worker re-checks the flag after
        /// WaitOne and leaves its loop. The UI thread then polls the finished flag every 100 ms.
        /// That flag is set only after the worker has dropped the master and disposed the board, so
        /// Abort runs on a thread that has already finished its cleanup.
        /// </summary>
        private void SMBusArpDialog_Closing(object sender, CancelEventArgs e)
        {
            if (null == m_arp_thread)
            {
                return;
            }
            m_thread_enable = false;
            m_event_request.Set();    // release mutex

            while (false == m_arp_thread_finished)
            {
                Thread.Sleep(100);
            }
            m_arp_thread.Abort();
            m_arp_thread = null;

            m_bsc_selected_board.Dispose();
        }
        /// <summary>
        /// The event is created here if it does not exist yet, so a selection change raised before
        /// Load still has something to signal. The flag makes the next worker pass rebuild the
        /// board and master instead of scanning.
        /// </summary>
        private void m_bsc_selected_board_SelectionIndexChanged(object sender, EventArgs e)
        {
            m_board_changed = true;
            UpdateInfoButton(false);
            ResetList();
            if (null == m_event_request)
            {
                m_event_request = new AutoResetEvent(false);
            }
            m_event_request.Set();
        }

        /// <summary>
        /// Info is only usable while a row is selected; MultiSelect is off, so at most one row
        /// counts.
        /// </summary>
        private void m_lv_address_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lv_address_list.SelectedItems.Count == 0 || null == m_lv_address_list.SelectedItems[0])
            {
                m_btn_info.Enabled = false;
            }
            else
            {
                m_btn_info.Enabled = true;
            }
        }

        /// <summary>
        /// Rows and device list entries match by index, because DisplayResults drops unusable
        /// entries from the list. If the counts differ, the list changed after it was shown, so it
        /// is redisplayed instead of opening details for a possibly wrong device.
        /// </summary>
        private void m_btn_info_Click(object sender, EventArgs e)
        {
            if (m_device_list.Count == 0)
            {
                return;
            }
            // Nothing selected?
            if (m_lv_address_list.SelectedIndices.Count == 0)
            {
                return;
            }

            // Outdated list?
            if (m_lv_address_list.Items.Count != m_device_list.Count)
            {
                UpdateResults();
                return;
            }

            int index = m_lv_address_list.SelectedIndices[0];
            using (SMBusArpDetails dialog = new SMBusArpDetails(m_device_list[index], DORLENEXMap))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// index stays -1 when no row is selected and is passed on as such. The advanced dialog
        /// receives the master and the shared device list itself, so afterwards the list view and
        /// the buttons are refreshed from whatever state it left.
        /// </summary>
        private void m_btn_advanced_Click(object sender, EventArgs e)
        {
            if (m_lv_address_list.Items.Count != m_device_list.Count)
            {
                UpdateResults();
            }

            int index = -1;
            if (m_lv_address_list.SelectedIndices.Count > 0)
            {
                index = m_lv_address_list.SelectedIndices[0];
            }

            try
            {
                if (null == smbArpMaster)
                {
                    UpdateStatusLabelText(SMBUS_ARP_MASTER_UNAVAILABLE);
                    return;
                }

                using (SMBusArpAdvanced dialog = new SMBusArpAdvanced(smbArpMaster, DORLENEXMap, m_device_list, index))
                {
                    dialog.ShowDialog();
                }
                UpdateResults();
                UpdateControlsHandler();
            }
            catch (System.Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }
        }

        /// <summary>
        /// Controls are disabled and the label is repainted right away with Update, so the
        /// "running" text shows before the worker starts. The worker's finally block later calls
        /// UpdateControlsHandler, which re-enables the controls and resets the cursor. If
        /// signalling fails here, the catch restores the controls instead.
        /// </summary>
        private void m_btn_start_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateCursor(Cursors.WaitCursor);
                UpdateInfoButton(false);
                UpdateAdvancedButton(false);
                UpdateStartButton(false);
                UpdateBoardSelectionControl(false);
                ResetList();

                UpdateStatusLabelText(SMBUS_ARP_MASTER_PROCESS);
                UpdateStatusLabel();
                m_event_request.Set();
            }
            catch (System.Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                UpdateControlsHandler();
            }
        }

        #endregion

        #region Private Interface

        /// <summary>
        /// m_arp_thread_finished starts as true and the worker sets it to false on entry.
        /// m_thread_enable must be true before Start, or the loop would exit at once.
        /// </summary>
        private void InitArpThread()
        {
            if (m_event_request == null)
            {
                m_event_request = new AutoResetEvent(false);
            }
            m_thread_enable = true;
            m_arp_thread_finished = true;

            m_arp_thread = new Thread(new ThreadStart(this.ArpThreadMain));
            m_arp_thread.Name = "SMBusArpDialog ArpThread";
            m_arp_thread.Start();
        }

        private void ArpThreadMain()
        {
            m_arp_thread_finished = false;
            try
            {
                while (m_thread_enable)
                {
                    try
                    {
                        // wait for dialog work request
                        m_event_request.WaitOne();
                        // Closing signals the event only after clearing m_thread_enable, so this
                        // check turns that wake-up into a shutdown rather than a scan.
                        if (false == m_thread_enable)
                        {
                            break;
                        }

                        // One wake-up does either a rebuild or a scan, never both. Holding
                        // m_master_lock for the whole rebuild keeps the smbArpMaster property from
                        // returning a master whose board is being replaced.
                        if (m_board_changed)
                        {
                            lock (m_master_lock)
                            {
                                // first kill old master ...
                                m_smb_arp_master = null;

                                // The master is already null here, so this refresh disables Start
                                // and Advanced for the duration of the rebuild.
                                UpdateControlsHandler();        // just in case the ALT+Slider Dialog was
                                // open and prevented the selection index changed to update the controls

                                UpdateStatusLabelText(SMBUS_ARP_MASTER_CREATE);
                                // then current board
                                if (null != m_board)
                                {
                                    // The old board is disposed before CreateBoard so two boards
                                    // are never held at the same time.
                                    m_board.Dispose();
                                    m_board = null;
                                }
                                m_board = m_bsc_selected_board.CreateBoard();
                                if (null != m_board)
                                {
                                    // ...and create new master with given board interface
                                    m_smb_arp_master = new SmbArpMaster(m_board);

                                    // The flag is cleared only on success. If CreateBoard returns
                                    // null, the master stays null and the next signal tries the
                                    // rebuild again.
                                    m_board_changed = false;
                                    UpdateStatusLabelText(SMBUS_ARP_MASTER_READY);
                                }
                            }
                            // The finally block below still runs after continue, re-enabling Start
                            // and Advanced now that a master exists.
                            continue;
                        }
                        // The list is cleared first, so every scan replaces rather than appends to
                        // earlier results.
                        lock (m_device_list)
                        {
                            try
                            {
                                m_device_list.Clear();
                                // If ResetDevice throws ExceptionMasterAddress, scanning is
                                // skipped and the empty list is displayed as "no devices".
                                bool master_address_valid = true;
                                try
                                {
                                    // Reset Device here!
                                    // In the worst case only the hot plugable device gets a 
                                    // reset! 
                                    smbArpMaster.ResetDevice();
                                }
                                catch (ExceptionMasterAddress)
                                {
                                    master_address_valid = false;
                                }

                                if (master_address_valid)
                                {
                                    // Two 7-bit ranges are scanned, 0x00–0x60 and 0x62–0x7F, so
                                    // address 0x61 is never probed. Their hits are merged before
                                    // ExecuteArp filters them down to ARP-capable devices.
                                    var devices = new List<I2cAddress>();

                                    // scan (7-bit)addresses
                                    I2cAddress[] list;
                                    // low range [0 .. 96]
                                    I2cAddress from = new I2cAddress(0x00, false);
                                    I2cAddress to = new I2cAddress(0x60, false); // scan 
                                    list = m_board.Master.ScanAddresses(from, to, 60);
                                    devices.AddRange(list);
                                    // high range [98 .. 127]
                                    from = new I2cAddress(0x62, false);
                                    to = new I2cAddress(0x7f, false);   // scan
                                    list = m_board.Master.ScanAddresses(from, to, 60);
                                    devices.AddRange(list);
                                    // search for ARP capable devices
                                    m_device_list.AddRange(smbArpMaster.ExecuteArp(devices));
                                }

                                // UpdateResults posts DisplayResults to the UI thread; it does not
                                // run before the lock is released.
                                UpdateResults();    // final result
                            }
                            catch (brabevex.I2cApi.DotNet.Exception exception)
                            {
                                // Whatever was gathered before the failure is still shown. The
                                // count text from DisplayResults and this I2C_ERROR text are
                                // posted to the same UI queue in this order, so the error text
                                // ends up on the label.
                                UpdateResults();    // final result

                                ExceptionHandling.HandleException(exception, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                                UpdateStatusLabelText(I2C_ERROR);
                            }
                        }
                    }
                    catch (System.Exception arpException)
                    {
                        ExceptionHandling.HandleException(arpException, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                        UpdateStatusLabelText(I2C_ERROR);
                    }
                    finally
                    {
                        // Runs after every request, including rebuilds and failures, so the
                        // buttons and cursor that Start disabled always come back.
                        UpdateControlsHandler();
                    }
                }
                // Normal exit path; the outer finally repeats this cleanup, guarded by the null
                // check.
                if (null != m_board)
                {
                    m_board.Dispose();
                    m_board = null;
                }
                return;
            }
            catch (System.Exception exception)
            {
                ExceptionHandling.HandleException(exception, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                // no GUI action because this state cannot be reached normally
            }
            finally
            {
                // The finished flag is set in an inner finally, so the polling loop in Closing
                // ends even if disposing the board throws.
                try
                {
                    m_smb_arp_master = null;
                    if (null != m_board)
                    {
                        m_board.Dispose();
                        m_board = null;
                    }
                }
                finally
                {
                    // notify
                    m_arp_thread_finished = true;
                }
            }
        }

        /// <summary>
        /// Each Update* helper applies its change directly on the UI thread and otherwise posts it
        /// with BeginInvoke, which does not wait. The worker therefore never blocks on the UI
        /// thread, which may itself be sleeping in Closing while it waits for the worker.
        /// </summary>
        private void UpdateAdvancedButton(bool state)
        {
            if (m_btn_advanced.InvokeRequired)
            {
                m_btn_advanced.BeginInvoke(m_change_advanced_button, state);
                return;
            }
            m_btn_advanced.Enabled = state;
        }

        /// <summary>
        /// Same pattern for the board selection control; it is disabled during a scan so the board
        /// cannot change underneath it.
        /// </summary>
        private void UpdateBoardSelectionControl(bool state)
        {
            if (m_bsc_selected_board.InvokeRequired)
            {
                m_bsc_selected_board.BeginInvoke(m_change_board_selection_control, state);
                return;
            }
            m_bsc_selected_board.Enabled = state;
        }

        /// <summary>
        /// Same pattern for the close button.
        /// </summary>
        private void UpdateCloseButton(bool state)
        {
            if (m_btn_close.InvokeRequired)
            {
                m_btn_close.BeginInvoke(m_change_close_button, state);
                return;
            }
            m_btn_close.Enabled = state;
        }

        /// <summary>
        /// Same pattern for the info button.
        /// </summary>
        private void UpdateInfoButton(bool state)
        {
            if (m_btn_info.InvokeRequired)
            {
                m_btn_info.BeginInvoke(m_change_info_button, state);
                return;
            }
            m_btn_info.Enabled = state;
        }

        /// <summary>
        /// Posts the text through m_change_label_text when called from the worker.
        /// </summary>
        private void UpdateStatusLabelText(string text)
        {
            if (m_lbl_status.InvokeRequired)
            {
                m_lbl_status.BeginInvoke(m_change_label_text, text);
                return;
            }
            m_lbl_status.Text = text;
        }

        /// <summary>
        /// Same pattern for the start button.
        /// </summary>
        private void UpdateStartButton(bool state)
        {
            if (m_btn_start.InvokeRequired)
            {
                m_btn_start.BeginInvoke(m_change_start_button, state);
                return;
            }
            m_btn_start.Enabled = state;
        }

        /// <summary>
        /// Forces an immediate repaint of the label, so new text appears even while the UI thread
        /// is still busy inside a handler.
        /// </summary>
        private void UpdateStatusLabel()
        {
            if (m_lbl_status.InvokeRequired)
            {
                m_lbl_status.BeginInvoke(m_update_status_label);
                return;
            }
            m_lbl_status.Update();
        }

        /// <summary>
        /// Switches the form's cursor, marshalling to the UI thread when needed.
        /// </summary>
        private void UpdateCursor(Cursor cursor)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(m_change_cursor, cursor);
                return;
            }
            this.Cursor = cursor;
        }

        /// <summary>
        /// Called from both threads. The posted delegate re-enters this method on the UI thread,
        /// where InvokeRequired is false, so DisplayResults runs there.
        /// </summary>
        private void UpdateResults()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(m_display_results);
                return;
            }
            DisplayResults();
        }

        /// <summary>
        /// Does nothing once m_thread_enable is false, so no UI updates run after Closing starts.
        /// Start and Advanced follow whether a master exists. With zero boards, selection is
        /// disabled and "no board" is shown. With a board but no master, "unavailable" is shown.
        /// Otherwise the label is cleared only if it still reads the no-board text, which keeps
        /// result counts and error messages visible.
        /// </summary>
        private void UpdateControlsHandler()
        {
            if (!m_thread_enable)
            {
                return;
            }

            UpdateAdvancedButton(m_smb_arp_master != null);
            UpdateStartButton(m_smb_arp_master != null);

            if (0 == m_bsc_selected_board.NumberOfBoards)
            {
                UpdateBoardSelectionControl(false);
                UpdateStatusLabelText(NO_BOARD_AVAILABLE);
            }
            else
            {
                UpdateBoardSelectionControl(true);
                if (null == m_smb_arp_master)
                {
                    UpdateStatusLabelText(SMBUS_ARP_MASTER_UNAVAILABLE);
                }
                else
                {
                    // change only once
                    if (NO_BOARD_AVAILABLE ==   m_lbl_status.Text)
                    {
                        UpdateStatusLabelText(String.Empty);
                    }
                }
            }
            UpdateCursor(Cursors.Default);

        }

        /// <summary>
        /// Runs on the UI thread. Entries without an address or with a 10-bit address are removed
        /// from m_device_list, so the rows and the list stay index-aligned for the info and
        /// advanced buttons. For example, 3 entries of which one has no address give 2 rows and the
        /// status "...: 2".
        /// </summary>
        private void DisplayResults()
        {
            // clear list
            m_lv_address_list.Items.Clear();

            if (m_device_list.Count == 0)
            {
                UpdateInfoButton(false);
                UpdateStatusLabelText(SMBUS_ARP_NO_DEVICES);

                return;
            }
            try
            {
                m_lv_address_list.BeginUpdate();

                // to avoid accidential change
                var list = m_device_list.ToArray();

                // fill list
                foreach (var udidSmBusAddress in list)
                {
                    if (!udidSmBusAddress.IsAddressAvailable())
                    {
                        m_device_list.Remove(udidSmBusAddress);
                        continue;
                    }
                    var addr = udidSmBusAddress.GetAddress();
                    if (addr.IsTenBitAddress)
                    {
                        m_device_list.Remove(udidSmBusAddress);
                        continue;
                    }

                    // The first column is the UDID in hex; the second shows the address in hex and
                    // decimal, so address 27 appears as "0x1B (27)".
                    var item = new ListViewItem(ByteArrayToHexString(udidSmBusAddress.RawUdid));
                    item.SubItems.Add(String.Format("0x{0:X2} ({0})", addr.Address));

                    m_lv_address_list.Items.Add(item);
                }
            }
            finally
            {
                // Changing the Device list content was not successfull? The partial rows are cleared.
                if (m_lv_address_list.Items.Count != m_device_list.Count)
                {
                    // The counts differ only if the loop stopped early. The partial rows are
                    // dropped so no row can point at the wrong entry.
                    m_lv_address_list.Items.Clear();
                    UpdateInfoButton(false);
                }
                else
                {
                    if (m_lv_address_list.Items.Count > 0)
                    {
                        // The first row is selected and scrolled into view, so Info works
                        // immediately after a scan.
                        m_lv_address_list.Items[0].Selected = true;
                        m_lv_address_list.Items[0].EnsureVisible();

                        UpdateInfoButton(true);
                    }
                    else
                    {
                        UpdateInfoButton(false);
                    }

                    if (Language.IsGerman)
                    {
                        UpdateStatusLabelText(
                            String.Format("Anzahl der ARP-fähigen Geräte mit zugewiesenen Adressen: {0}",
                                m_device_list.Count));
                    }
                    else
                    {
                        UpdateStatusLabelText(
                            String.Format("Number of ARP-capable devices with addresses assigned: {0}",
                                m_device_list.Count));
                    }
                }
                // In finally so it always pairs with BeginUpdate, even when the loop throws.
                m_lv_address_list.EndUpdate();
            }
        }

        /// <summary>
        /// Must run on the UI thread, since it touches the list view directly; both callers are UI
        /// event handlers. Update repaints the emptied list at once.
        /// </summary>
        private void ResetList()
        {
            m_device_list.Clear();
            m_lv_address_list.BeginUpdate();
            m_lv_address_list.Items.Clear();
            m_lv_address_list.EndUpdate();
            m_lv_address_list.Update();
        }

        /// <summary>
        /// Binds each marshalling delegate once, so the Update* helpers reuse them instead of
        /// allocating a delegate per call.
        /// </summary>
        private void InitDelegates()
        {
            m_change_advanced_button = ChangeAdvancedButtonState;
            m_change_board_selection_control = ChangeBoardSelectionControlState;
            m_change_close_button = ChangeCloseButtonState;
            m_change_cursor = ChangeCursor;
            m_change_info_button = ChangeInfoButtonState;
            m_change_label_text = ChangeStatusLabelText;
            m_change_start_button = UpdateStartButton;


            // Bound to the label instance, so it must run after InitializeComponent has created
            // m_lbl_status.
            m_update_status_label = m_lbl_status.Update;
            m_display_results = UpdateResults;
        }

        /// <summary>
        /// The Change* methods are the bodies the helpers post; they run on the UI thread.
        /// </summary>
        private void ChangeAdvancedButtonState(bool state)
        {
            m_btn_advanced.Enabled = state;
        }

        private void ChangeBoardSelectionControlState(bool state)
        {
            m_bsc_selected_board.Enabled = state;
        }

        private void ChangeCloseButtonState(bool state)
        {
            m_btn_close.Enabled = state;
        }

        private void ChangeCursor(Cursor cursor)
        {
            this.Cursor = cursor;
        }

        private void ChangeInfoButtonState(bool state)
        {
            m_btn_info.Enabled = state;
        }

        private void ChangeStartButtonState(bool state)
        {
            m_btn_start.Enabled = state;
        }

        /// <summary>
        /// Target of m_change_label_text.
        /// </summary>
        private void ChangeStatusLabelText(string new_text)
        {
            m_lbl_status.Text = new_text;
        }
        #endregion

        /// <summary>
        /// Writes two uppercase hex digits per byte with no separator, so { 0x01, 0xAB } becomes
        /// "01AB". An empty array gives an empty string, and the builder is sized exactly to that
        /// length.
        /// </summary>
        public static String ByteArrayToHexString(Byte[] data)
        {
            System.Text.StringBuilder retString = new
                System.Text.StringBuilder(data.Length * 2);

            foreach (Byte bData in data)
            {
                retString.AppendFormat("{0:X02}", bData);
            }
            return retString.ToString();
        }

        #region Generated Code

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip; the worker and board are released in Closing and in
            // the worker itself, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMBusArp));
            this.m_btn_start = new System.Windows.Forms.Button();
            this.m_tooltips = new System.Windows.Forms.ToolTip(this.components);
            this.m_btn_info = new System.Windows.Forms.Button();
            this.m_btn_close = new System.Windows.Forms.Button();
            this.m_btn_advanced = new System.Windows.Forms.Button();
            this.m_grp_device_list = new System.Windows.Forms.GroupBox();
            this.m_tlp_devices = new System.Windows.Forms.TableLayoutPanel();
            this.m_lv_address_list = new System.Windows.Forms.ListView();
            this.m_lv_colheader_udid = new System.Windows.Forms.ColumnHeader();
            this.m_lv_colheader_address = new System.Windows.Forms.ColumnHeader();
            this.m_tlp_device_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_status = new System.Windows.Forms.GroupBox();
            this.m_lbl_status = new System.Windows.Forms.Label();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_column_udid = new System.Windows.Forms.ColumnHeader();
            this.m_column_address = new System.Windows.Forms.ColumnHeader();
            this.m_bsc_selected_board = new brabevex.I2cStudio.BoardSelectionControl();
            this.m_grp_device_list.SuspendLayout();
            this.m_tlp_devices.SuspendLayout();
            this.m_tlp_device_buttons.SuspendLayout();
            this.m_grp_status.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btn_start
            // 
            resources.ApplyResources(this.m_btn_start, "m_btn_start");
            this.m_btn_start.Name = "m_btn_start";
            this.m_tooltips.SetToolTip(this.m_btn_start, resources.GetString("m_btn_start.ToolTip"));
            this.m_btn_start.Click += new System.EventHandler(this.m_btn_start_Click);
            // 
            // m_btn_info
            // 
            resources.ApplyResources(this.m_btn_info, "m_btn_info");
            this.m_btn_info.Name = "m_btn_info";
            this.m_tooltips.SetToolTip(this.m_btn_info, resources.GetString("m_btn_info.ToolTip"));
            this.m_btn_info.Click += new System.EventHandler(this.m_btn_info_Click);
            // 
            // m_btn_close
            // 
            resources.ApplyResources(this.m_btn_close, "m_btn_close");
            this.m_btn_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btn_close.Name = "m_btn_close";
            this.m_tooltips.SetToolTip(this.m_btn_close, resources.GetString("m_btn_close.ToolTip"));
            // 
            // m_btn_advanced
            // 
            resources.ApplyResources(this.m_btn_advanced, "m_btn_advanced");
            this.m_btn_advanced.Name = "m_btn_advanced";
            this.m_tooltips.SetToolTip(this.m_btn_advanced, resources.GetString("m_btn_advanced.ToolTip"));
            this.m_btn_advanced.Click += new System.EventHandler(this.m_btn_advanced_Click);
            // 
            // m_grp_device_list
            // 
            resources.ApplyResources(this.m_grp_device_list, "m_grp_device_list");
            this.m_grp_device_list.Controls.Add(this.m_tlp_devices);
            this.m_grp_device_list.Name = "m_grp_device_list";
            this.m_grp_device_list.TabStop = false;
            this.m_tooltips.SetToolTip(this.m_grp_device_list, resources.GetString("m_grp_device_list.ToolTip"));
            // 
            // m_tlp_devices
            // 
            resources.ApplyResources(this.m_tlp_devices, "m_tlp_devices");
            this.m_tlp_devices.Controls.Add(this.m_lv_address_list, 0, 0);
            this.m_tlp_devices.Controls.Add(this.m_tlp_device_buttons, 0, 1);
            this.m_tlp_devices.Name = "m_tlp_devices";
            this.m_tooltips.SetToolTip(this.m_tlp_devices, resources.GetString("m_tlp_devices.ToolTip"));
            // 
            // m_lv_address_list
            // 
            resources.ApplyResources(this.m_lv_address_list, "m_lv_address_list");
            this.m_lv_address_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lv_colheader_udid,
            this.m_lv_colheader_address});
            this.m_lv_address_list.FullRowSelect = true;
            this.m_lv_address_list.GridLines = true;
            this.m_lv_address_list.HideSelection = false;
            this.m_lv_address_list.MultiSelect = false;
            this.m_lv_address_list.Name = "m_lv_address_list";
            this.m_tooltips.SetToolTip(this.m_lv_address_list, resources.GetString("m_lv_address_list.ToolTip"));
            this.m_lv_address_list.UseCompatibleStateImageBehavior = false;
            this.m_lv_address_list.View = System.Windows.Forms.View.Details;
            this.m_lv_address_list.SelectedIndexChanged += new System.EventHandler(this.m_lv_address_list_SelectedIndexChanged);
            // 
            // m_lv_colheader_udid
            // 
            resources.ApplyResources(this.m_lv_colheader_udid, "m_lv_colheader_udid");
            // 
            // m_lv_colheader_address
            // 
            resources.ApplyResources(this.m_lv_colheader_address, "m_lv_colheader_address");
            // 
            // m_tlp_device_buttons
            // 
            resources.ApplyResources(this.m_tlp_device_buttons, "m_tlp_device_buttons");
            this.m_tlp_device_buttons.Controls.Add(this.m_btn_info, 0, 0);
            this.m_tlp_device_buttons.Controls.Add(this.m_btn_start, 2, 0);
            this.m_tlp_device_buttons.Controls.Add(this.m_btn_advanced, 1, 0);
            this.m_tlp_device_buttons.Name = "m_tlp_device_buttons";
            this.m_tooltips.SetToolTip(this.m_tlp_device_buttons, resources.GetString("m_tlp_device_buttons.ToolTip"));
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
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_device_list, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_btn_close, 0, 3);
            this.m_tlp_main.Controls.Add(this.m_bsc_selected_board, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_status, 0, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tooltips.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
            // 
            // m_column_udid
            // 
            resources.ApplyResources(this.m_column_udid, "m_column_udid");
            // 
            // m_column_address
            // 
            resources.ApplyResources(this.m_column_address, "m_column_address");
            // 
            // m_bsc_selected_board
            // 
            resources.ApplyResources(this.m_bsc_selected_board, "m_bsc_selected_board");
            this.m_bsc_selected_board.Name = "m_bsc_selected_board";
            this.m_bsc_selected_board.RequiresAdc = false;
            this.m_bsc_selected_board.RequiresMaster = true;
            this.m_bsc_selected_board.RequiresTracer = false;
            this.m_bsc_selected_board.SupportsConnii = false;
            this.m_bsc_selected_board.SupportsConniiMm = false;
            this.m_bsc_selected_board.SupportsConniiMm2 = false;
            this.m_bsc_selected_board.SupportsDummy = true;
            this.m_bsc_selected_board.SupportsDummyBackupOnly = true;
            this.m_bsc_selected_board.SupportsTraciiXl = true;
            this.m_bsc_selected_board.SupportsTraciiXl2 = true;
            this.m_tooltips.SetToolTip(this.m_bsc_selected_board, resources.GetString("m_bsc_selected_board.ToolTip"));
            this.m_bsc_selected_board.SelectionIndexChanged += new System.EventHandler(this.m_bsc_selected_board_SelectionIndexChanged);
            // 
            // SMBusArp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btn_close;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMBusArp";
            this.ShowInTaskbar = false;
            this.m_tooltips.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SMBusArpDialog_Closing);
            this.Load += new System.EventHandler(this.SMBusArpDialog_Load);
            this.m_grp_device_list.ResumeLayout(false);
            this.m_grp_device_list.PerformLayout();
            this.m_tlp_devices.ResumeLayout(false);
            this.m_tlp_devices.PerformLayout();
            this.m_tlp_device_buttons.ResumeLayout(false);
            this.m_tlp_device_buttons.PerformLayout();
            this.m_grp_status.ResumeLayout(false);
            this.m_grp_status.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion


        #region Members

        /// <summary>
        /// Filled by the worker under its own lock; read, pruned and indexed by the UI thread. Its
        /// order matches the list view rows once DisplayResults has run.
        /// </summary>
        private List<SmbArpMaster.Udid> m_device_list = null;

        /// <summary>
        /// Keeps the worker loop running; it also gates UpdateControlsHandler.
        /// </summary>
        private bool m_thread_enable = false;
        /// <summary>
        /// Written only by the worker: false while it runs, true once its cleanup is done.
        /// </summary>
        private bool m_arp_thread_finished = false;
        /// <summary>
        /// Set by the UI on a board change and cleared by the worker after a successful rebuild.
        /// </summary>
        private bool m_board_changed = false;
        /// <summary>
        /// Auto-reset: each wait releases on one signal. Several Set calls while the worker is busy
        /// merge into a single pending request.
        /// </summary>
        private AutoResetEvent m_event_request = null;

        /// <summary>
        /// Created, used and disposed only by the worker thread.
        /// </summary>
        private Board m_board = null;

        // Strings
        #region Strings
        String I2C_ERROR = String.Empty;
        /// <summary>
        /// Localized status texts, filled in by the constructor.
        /// </summary>
        String NO_BOARD_AVAILABLE = String.Empty;
        String SMBUS_ARP_NO_DEVICES = String.Empty;
        String SMBUS_ARP_MASTER_CREATE = String.Empty;
        String SMBUS_ARP_MASTER_PROCESS = String.Empty;
        String SMBUS_ARP_MASTER_READY = String.Empty;
        String SMBUS_ARP_MASTER_UNAVAILABLE = String.Empty;
        #endregion

        // Delegates
        #region Delegates
        private Action m_update_status_label;
        /// <summary>
        /// Marshalling delegates, bound in InitDelegates and posted by the Update* helpers.
        /// </summary>
        private Action m_display_results;
        private Action<Cursor> m_change_cursor;
        private Action<String> m_change_label_text;
        private Action<bool> m_change_advanced_button;
        private Action<bool> m_change_close_button;
        private Action<bool> m_change_board_selection_control;
        private Action<bool> m_change_info_button;
        private Action<bool> m_change_start_button;
        #endregion

        // Master
        #region Master
        private object m_master_lock = new object();
        /// <summary>
        /// Replaced only by the worker; readers go through smbArpMaster under m_master_lock.
        /// </summary>
        private SmbArpMaster m_smb_arp_master = null;
        /// <summary>
        /// Null before Load and after Closing; Closing uses this to tell whether a worker was ever
        /// started.
        /// </summary>
        private Thread m_arp_thread = null;
        #endregion

        // Controls
        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_btn_start;
        private System.Windows.Forms.ToolTip m_tooltips;
        private System.Windows.Forms.ColumnHeader m_column_address;
        private System.Windows.Forms.ColumnHeader m_column_udid;
        /// <summary>
        /// Supplies the board count and creates boards; its selection event starts a rebuild.
        /// </summary>
        private BoardSelectionControl m_bsc_selected_board;
        private System.Windows.Forms.Label m_lbl_status;
        private System.Windows.Forms.GroupBox m_grp_device_list;
        /// <summary>
        /// Rows mirror m_device_list by index.
        /// </summary>
        private System.Windows.Forms.ListView m_lv_address_list;
        private System.Windows.Forms.Button m_btn_close;
        private System.Windows.Forms.ColumnHeader m_lv_colheader_udid;
        private System.Windows.Forms.ColumnHeader m_lv_colheader_address;
        private System.Windows.Forms.GroupBox m_grp_status;
        private System.Windows.Forms.Button m_btn_info;
        private System.Windows.Forms.Button m_btn_advanced;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.TableLayoutPanel m_tlp_devices;
        private System.Windows.Forms.TableLayoutPanel m_tlp_device_buttons;
        #endregion

        #endregion
    }
}

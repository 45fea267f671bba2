/*
 * Runs the background work for one tool window: it waits for the window to load, finds and opens
 * the matching board, reconciles hardware settings with the document, then serves tracer capture
 * or master transfers until a close or reconnect signal arrives. Control descends through
 * WaitForLoad, WaitForScheduler, WaitForBoard, ReloadSettings, WaitForBoardAccess and the tracer
 * or master loop. Each level returns an exit state that tells the level above whether to retry,
 * reopen or close. UI and board events only set flags such as Enabled, AdcState or TryNewHardware,
 * which the worker loops poll. Results reach the window through BeginInvoke, OnAPIStateChange and
 * the status bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using MagicLibrary;


namespace brabevex.I2cStudio
{
    /// <summary>This class shows how to control the I2C-API and how to get information from the I2C-API during operation. </summary>
    /// <remarks>The methods are gathered in three groups: Manage the thread, Connect with the UI and API-Bridge.
    /// This class should be able to run without calling any method of the UI classes and the I2C-API Bridge.</remarks>
    public class APIThread : IDisposable
    {
        #region Definition of Public Constants
        /// <summary>Use Loop Back in I2C-API to get a virtual device. This device does not need any hardware.</summary>
        public const string LOCALHOST = "127.0.0.1";

        /// <summary>This object is used to synchronize the reconnection of all API threads.</summary>
        public static object m_lock_reconnect = new object();
        #endregion
        #region Declaration of Public Functions

        /// <summary>This event allows to control the Start-Stop buttons and the LEDs in the UI of the main window</summary>
        public event APIStateChangeEventHandler OnAPIStateChange;

        /// <summary>This read-only property returns the button status of the ADC controls
        /// <example>StartAdc</example><example>ClearAdc</example><example>ExportAdcCsv</example>
        /// <example>CreateImageAdc</example><example>PreTrigger</example><example>ConfigAdc</example></summary>
        private EStartStop AdcStateStartStop
        {
            // Holds the last ADC button state given to ControlStateOfStartStopButton. Calls that
            // only change the tracer or master button pass this value back, so the ADC button
            // keeps the state it had. WaitForBoard sets it to ACCESS_DISABLED before each open,
            // and to ACCESS_NOT_ACTIVE only when the opened tracer board reports an ADC.
            get { return m_state_adc_start_stop_button; }
            set { m_state_adc_start_stop_button = value; }
        }

        /// <summary>This read-only property returns the button status of the start / stop button.
        /// <example>Start Button</example><example>Stop Button</example></summary>
        public EStartStop StateStartStop
        {
            // Last tracer or master button state stored by ControlStateOfStartStopButton.
            // ControlStateOfAdc and ChangeVisible pass it back unchanged when only the ADC button
            // changes or the window reappears. The toolbar can therefore be redrawn from these two
            // fields without asking the worker what it is doing.
            get { return m_state_start_stop_button; }
            set { m_state_start_stop_button = value; }
        }
        #endregion

        #region Declaration of Public Methods
        /// <summary>This method checks if the window is visible.</summary>
        private bool Visible
        {
            // Mirrors the window's Visible flag. ChangeVisible sets it on the UI thread, and the
            // worker loops read it to decide whether to refresh the hardware dialog and process
            // clear requests. Unlike Enabled it is read and written without a lock.
            get { return m_visible; }
            set { m_visible = value; }
        }

        /// <summary>This method clears the tracer message list of the board and the ui control.</summary>
        private bool ClearTracerMessageList
        {
            // Request flag for emptying the tracer lists. TracerMessageListClear sets it from a UI
            // event, and ReloadSettings sets it on the first tracer load. TestPinListClear
            // consumes it on the worker thread, resets it, then empties the message list and the
            // test pin list and queues UI refreshes.
            get { return m_clear_tracer_message_list; }
            set { m_clear_tracer_message_list = value; }
        }

        /// <summary>This method enables the I2C activity.</summary>
        private bool Enabled
        {
            // Main run flag shared by the UI event handlers (StartTracer, StopTracer, StartMaster,
            // StopMaster, StartAdcManual) and the worker loops. The tracer loop runs while it is
            // true, and the master paths check it after each step to stop early. Both accessors
            // take m_lock_enable because the flag is read and written from different threads.
            get { lock(m_lock_enable) { return m_enabled; } }
            set { lock (m_lock_enable) { m_enabled = value; } }
        }

        /// <summary>This method clears the ADC list of the board thread, the ADC message list and ui control.</summary>
        private bool ClearAdcList
        {
            // Request flag set by AdcListClear. The worker clears AdcDataList in
            // BoardTracerAccessActive, but only while no ADC run is active, or in
            // TestPinListClear. It then resets this flag and queues an ADC UI refresh when the
            // board has an ADC.
            get { return m_clear_adc_list; }
            set { m_clear_adc_list = value; }
        }

        /// <summary>This variable controls the behaviour of the ADC thread.</summary>
        private EADC_STATE AdcState
        {
            // Current step of the ADC state machine that ControlStateOfAdc advances. It is written
            // from UI handlers (StartAdc, StartAdcManual, StopAdc), from the board callbacks
            // OnSamplingCompletion and OnTransmissionCompletion, and from the worker loop. Each
            // access is therefore done under m_lock_adc_state.
            get { lock (m_lock_adc_state) { return m_adc_state; } }
            set { lock (m_lock_adc_state) { m_adc_state = value; } }
        }

        /// <summary>This read-only property returns the list of available boards.</summary>
        public static List<BoardUpdateStatus> BoardUpdateStatusList
        {
            // Returns the static list shared by every APIThread instance, or null until
            // BuildBoardUpdateList first creates it. Entries are keyed by board type and serial
            // number, so windows using the same board find the same entry and see the flags that
            // other windows set.
            get { return m_board_update_status_list; }
        }

        /// <summary>This method gets or sets the hardware info used by the API thread.</summary>
        public HardwareInfo HardwareInfo
        {
            // Identity of the board this window should use. FindHardware also assigns
            // m_hardware_info directly, replacing it with the matching entry from the board list.
            // RunMasterOperation and the watchdog path use it to reopen the board.
            get { lock (m_lock_hardware_info) { return m_hardware_info; } }
            set { lock (m_lock_hardware_info) { m_hardware_info = value; } }
        }

        /// <summary>This method gets or sets the list of boards used by the API thread.</summary>
        public List<HardwareInfo> ListOfRemoteBoards
        {
            // Set by RemoteBoard_OnBoardAddedRemoved and UpdateListOfBoards. The lock guards the
            // swap of the reference, while callers that keep the returned list work on its
            // contents without it. WaitForScheduler passes the field, not this property, to
            // FindHardware.
            get { lock (m_lock_list_of_boards) { return m_list_of_remote_boards; } }
            set { lock (m_lock_list_of_boards) { m_list_of_remote_boards = value; } }
        }

        /// <summary>This method checks if the API thread need to be restarted but not closed.</summary>
        public bool ReconnectApiThread
        {
            // Set to true by WaitForBoard, WaitForBoardAccess and BoardTracerAccessActive when
            // m_event_reconnect is signalled. WaitForScheduler then finds and opens the board
            // again and clears the flag under the static m_lock_reconnect once a board object
            // exists. If no board is found the flag stays set, so the next pass tries again.
            get { return m_reconnect_api_thread; }
            set { m_reconnect_api_thread = value; }
        }

        /// <summary>This method gets or sets the status of list reset.</summary>
        public bool ResetLists
        {
            // Set to true when ReloadSettings reports an API exception inside WaitForBoard.
            // TestPinListClear clears it again when a tracer clear and an ADC clear are both
            // pending.
            get { lock (m_lock_reset_lists) { return m_reset_lists; } }
            set { lock (m_lock_reset_lists) { m_reset_lists = value; } }
        }

        /// <summary>This method gets or sets the signal to connect the API thread with a new board.</summary>
        public bool TryNewHardware
        {
            // Starts true from the constructor, so the first WaitForScheduler pass searches for
            // the board without waiting for an event. RemoteBoard_OnBoardAddedRemoved sets it
            // again whenever boards are added or removed. WaitForScheduler resets it in the
            // finally block of every pass.
            get { lock (m_lock_try_new_hardware) { return m_try_new_hardware; } }
            set { lock (m_lock_try_new_hardware) { m_try_new_hardware = value; } }
        }

        /// <summary>This property returns the id number of the window.</summary>
        /// <example>-1 window is not initialized</example><example>0 is a start page</example>
        public int WindowNumber
        {
            // Used as the status bar panel index in every ControlStateOfStatusBar and statusbar
            // call. It returns -1 while no window is attached.
            get { if (m_function_window != null) return m_function_window.WindowNumber; return -1; }
        }

        /// <summary>This property returns and controls the status in the status bar of this window.</summary>
        public StatusBarControl.EMODULE_STATUS WindowStatus
        {
            // Returns the status last stored by ControlStateOfStatusBar, which stores it only for
            // tracer and master windows. The setter body is empty, so assignments through this
            // property have no effect.
            get { return m_window_status; }
            set {}
        }
        #endregion
        #region Definition of Private Variables
        /// <summary>
        /// Index of the master command or message shown in the progress text.
        /// DisplayMasterTransferStatus adds 1 for display, so index 0 shows as message 1.
        /// RunMasterCommandQueue sets it directly, and OnTransferDataStatus copies it from
        /// m_current_message_count.
        /// </summary>
        private int m_current_message;
        /// <summary>
        /// Loop index of BoardMasterAccessActive over the message array. It is also moved forward
        /// when results are filled in with DATA_NOT_SENT, and moved back by one when a message has
        /// to be resent after a lost arbitration that is not treated as an error.
        /// </summary>
        private int m_current_message_count;
        private int m_max_message;
        /// <summary>
        /// Number of entries in the current master list or command queue, used as the total in the
        /// progress text. RunMasterCommandQueue and BoardMasterAccessActive set it before sending.
        /// DisplayMasterTransferStatus shows nothing while it is 0.
        /// </summary>
        private int m_max_message_count;
        private bool m_adc_available;
        /// <summary>
        /// Set by OnSamplingCompletion and cleared by OnTransmissionCompletion. In the
        /// ADC_ON_TRANSMISSION_COMPLETION step, ControlStateOfAdc stops the ADC and clears Enabled
        /// only when this flag is false and the tracer was not started first.
        /// </summary>
        private bool m_adc_sample_not_complete;
        /// <summary>
        /// Copied from the opened board's hardware info in WaitForBoard. For tracer windows,
        /// ControlStateOfStartStopButton sets AdcManual in the event args when it is true.
        /// </summary>
        private bool m_adc_trigger_immediately;
        private bool m_clear_adc_list;
        private bool m_clear_tracer_message_list;
        /// <summary>
        /// Lets Close run its teardown only once. The check and the set happen together under
        /// lock(this), so a second call from the UI thread or the worker returns at once.
        /// </summary>
        private bool m_closed;
        private bool m_enabled;
        /// <summary>
        /// Set by FormLoadEvent on the UI thread. WaitForLoad polls it in 100 ms steps before doing
        /// any board work.
        /// </summary>
        private bool m_event_load;
        /// <summary>
        /// Loop option for the older master path. BoardMasterAccessActive copies it from
        /// MasterValues.LoopForever when the list is not empty. DisableSendLoop and the stop check
        /// clear it, which ends the outer do-while after the current pass.
        /// </summary>
        private bool m_loop_forever;
        private bool m_reconnect_api_thread;
        /// <summary>
        /// Set after an ExceptionOpen in WaitForBoard. On the next successful open of a tracer
        /// board, StopTracer runs if the message list still holds messages, and the flag is
        /// cleared.
        /// </summary>
        private bool m_reconnected;
        private bool m_try_new_hardware;
        /// <summary>
        /// True when StartAdcManual had to switch the tracer on itself. The ADC_CANCEL step then
        /// stops the tracer again. ReloadSettings clears the flag on every tracer reload after the
        /// first one.
        /// </summary>
        private bool m_tracer_started_by_adc_manual;
        /// <summary>
        /// True when the tracer was started while no ADC run was active. ControlStateOfAdc uses it
        /// to decide whether the end of an ADC run, or a failed ADC transfer, also clears Enabled.
        /// StopTracer resets it.
        /// </summary>
        private bool m_tracer_started_first;
        /// <summary>
        /// Makes OnTransmissionCompletion act once per transfer. The callback sets it to true, and
        /// the ADC_ON_SAMPLING_COMPLETION step resets it to false right after calling TransferData,
        /// so the next completion is accepted again.
        /// </summary>
        private bool m_transmission_completed;
        private bool m_visible;
        private bool m_reset_lists;
        /// <summary>
        /// Progress position reported by the API through OnTransferDataStatus. Together with
        /// m_max_position it gives the percentage in DisplayMasterTransferStatus. The finally block
        /// of BoardMasterAccessActive resets both to 0.
        /// </summary>
        private uint m_current_position;
        private uint m_max_position;
        /// <summary>
        /// Buffer for one ADC capture. EstablishAdcSettings creates a new one before each start,
        /// TransferData fills it, and OnTransmissionCompletion appends this object to AdcDataList.
        /// Because each run gets a fresh object, stored captures are not overwritten by the next
        /// run.
        /// </summary>
        private AdcData m_adc_data;
        private ApiConnection m_api_connection;
        private Board m_board;
        private BoardRemote m_board_remote;
        /// <summary>
        /// Entry for the currently opened board. It is created right after CreateOpenBoard and
        /// compared by board type and serial number against the shared static list.
        /// CompareHardwareSettings also updates this object directly after writing settings.
        /// </summary>
        private BoardUpdateStatus m_board_update_status;
        private BoardValues m_board_values;
        /// <summary>
        /// Delegates for BeginInvoke, created on first use and then reused, so each trigger method
        /// builds its delegate once per instance.
        /// </summary>
        private CallDifferentThread m_trigger_new_data;
        private CallDifferentThread m_trigger_new_adc_data;
        private CallDifferentThread m_trigger_new_test_pin_data;
        private CallDifferentThread m_trigger_bus_type;
        private EADC_STATE m_adc_state;
        private EStartStop m_state_start_stop_button;
        private EStartStop m_state_adc_start_stop_button;
        private FunctionWindow m_function_window;
        private HardwareInfo m_hardware_info;
        private I2cStudioDoc.DocumentType m_window_type;
        /// <summary>
        /// Null when the opened board lacks the dorlenex license flag or when construction threw.
        /// The older master loop then throws ExceptionDorlenexLicense for dorlenex messages.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        private List<HardwareInfo> m_list_of_remote_boards;
        /// <summary>
        /// The owning window supplies these four signals. m_event_close and m_event_reconnect are
        /// only waited on here. Close sets m_event_closed at the end of teardown, and
        /// WaitForScheduler sets m_event_reconnected after a reconnect.
        /// </summary>
        private ManualResetEvent m_event_close;
        private ManualResetEvent m_event_closed;
        private ManualResetEvent m_event_reconnect;
        private ManualResetEvent m_event_reconnected;
        /// <summary>
        /// Created in InitializeApiThread if it is still null. Every status bar update in this
        /// class goes through it.
        /// </summary>
        private StatusBarControl m_statusbar_control;
        private StatusBarControl.EMODULE_STATUS m_window_status;
        private SmbMaster m_smb_master;
        /// <summary>
        /// Static, so it is shared across all APIThread instances and outlives any single window.
        /// BuildBoardUpdateList creates it lazily.
        /// </summary>
        private static List<BoardUpdateStatus> m_board_update_status_list;

        /// <summary>This object is used to synchronize adc thread.</summary>
        object m_lock_adc_state                 = new Object();

        /// <summary>This object is used to synchronize change state of the window.</summary>
        object m_lock_enable                    = new Object();

        /// <summary>This object is used to synchronize access to hardware info.</summary>
        object m_lock_hardware_info             = new Object();

        /// <summary>This object is used to synchronize access to list of remote boards.</summary>
        object m_lock_list_of_boards            = new Object();

        /// <summary>This object is used to synchronize looking fo the scheduler.</summary>
        object m_lock_look_for_scheduler        = new Object();

        /// <summary>This object is used to synchronizewhich lists need to be reset.</summary>
        object m_lock_reset_lists               = new Object();

        /// <summary>This object is used to synchronize changing hardware.</summary>
        object m_lock_try_new_hardware          = new Object();

        /// <summary>This object is used to synchronize update of the list of remote boards.</summary>
        object m_lock_update_list_of_boards     = new Object();

        /// <summary>This object is used to synchronize thread of the window.</summary>
        readonly object m_lock_thread_object    = new object();
        #endregion
        #region Definition of Constructor, Destructor & Dispose
        /// <summary>This class is managing the communication between API and corresponding UI</summary>
        /// <param name="api_connection">Control objcect, which send events between the API and the UI.</param>
        /// <param name="function_window">The window which represent the diffent tools like the tracer, master or scripting window.</param>
        /// <param name="event_close">This event needs to get a signal when the window as terminated.</param>
        /// <param name="event_closed">This event need signal when the system is terminated by the override routine.</param>
        /// <param name="event_reconnect">This event is signalled when a reconnet is needed and the values of the window need to be reloaded.</param>
        /// <param name="event_reconnected">This event is signalled when a reconnection is done.</param>
        /// <param name="board_remote">This discoveres existing hardware and saves the info about the board.</param>
        /// <param name="list_of_remote_boards">This is a list of boards which are currently in the host system.</param>
        /// <param name="hardware_info">This is the hardwareinfo of the board which is actually used in this window.</param>
        public APIThread(ApiConnection api_connection, FunctionWindow function_window, ManualResetEvent event_close, ManualResetEvent event_closed, ManualResetEvent event_reconnect, ManualResetEvent event_reconnected, BoardRemote board_remote, List<HardwareInfo> list_of_remote_boards, HardwareInfo hardware_info)
        {
            // Starting with TryNewHardware set makes the first WaitForScheduler pass look for the
            // board immediately, instead of waiting for a board added or removed event.
            this.m_try_new_hardware = true;
            this.m_board_remote = board_remote;
            this.m_list_of_remote_boards = list_of_remote_boards;
            this.m_hardware_info = hardware_info;

            // The worker stays idle until a Start event sets Enabled. Visible is updated later by
            // ChangeVisible when the window shows.
            this.Enabled = false;
            this.Visible = false;
            this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
            this.ClearTracerMessageList = false;
            this.ClearAdcList = false;

            //init for the WaitForScheduler()-Method
            this.m_api_connection = api_connection;
            // Progress counters start at zero, and DisplayMasterTransferStatus writes an empty
            // text while m_max_position or m_max_message_count is 0.
            this.m_current_position = 0;
            this.m_max_position = 0;
            this.m_current_message = 0;
            this.m_max_message = 0;
            this.m_current_message_count = 0;
            this.m_max_message_count = 0;
            this.m_tracer_started_by_adc_manual = false;
            this.m_reconnect_api_thread = false;
            this.m_adc_sample_not_complete = false;

            //init for the WaitForLoad()-Method
            this.m_closed = false;
            // m_event_load is released by FormLoadEvent. m_closed guards Close. m_reconnected is
            // only set after an open failure.
            this.m_event_load = false;
            this.m_loop_forever = false;
            this.m_reconnected = false;

            //setup the events of the api_connection class
            this.m_function_window = function_window;
            // Load releases WaitForLoad through FormLoadEvent, and VisibleChanged keeps Visible
            // current through ChangeVisible. Close removes both handlers when the thread ends.
            this.m_function_window.m_board_values.FunctionWindow.Load += new System.EventHandler(this.FormLoadEvent);
            this.m_function_window.m_board_values.FunctionWindow.VisibleChanged += new System.EventHandler(this.ChangeVisible);
            this.m_board_values = function_window.m_board_values;
            this.m_event_close = event_close;
            this.m_event_closed = event_closed;
            this.m_event_reconnect = event_reconnect;
            this.m_event_reconnected = event_reconnected;
            // Both buttons start disabled. They become usable only when WaitForBoardAccess enters
            // its wait loop with an open board.
            this.m_state_start_stop_button = EStartStop.ACCESS_DISABLED;
            this.m_state_adc_start_stop_button = EStartStop.ACCESS_DISABLED;
            this.m_adc_available = false;
            this.m_adc_trigger_immediately = false;

            //register the events for board remote based events
            this.InitializeApiThread();
            // SetupSettings has not run yet, so this switch sees the default value of
            // m_window_type.
            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);

            this.m_transmission_completed = false;
            this.ResetLists = false;
            // No board object exists until WaitForScheduler creates one with CreateOpenBoard.
            this.m_board = null;
        }

        /// <summary>Dispose doesn´t cost Handles</summary>
        public void Dispose()
        {
            // WaitForScheduler calls this after every board attempt and on exit, so the board
            // object is freed and set to null each time. The next attempt creates a new one. A
            // second call does nothing because m_board is already null.
            if (this.m_board != null)
            {
                // freeing the board-object avoids "Access violation at address in telosif2capi_i_net20.dll..."
                // in cases when the board is removed after closing the I2C-Studio
                this.m_board.Dispose();
                this.m_board = null;
            }
        }

        /// <summary>This method memorize all unique boards in the system and maked them availeble.</summary>
        private void BuildBoardUpdateList()
        {
            // Creates the static list on first use by any instance.
            if (m_board_update_status_list == null)
            {
                m_board_update_status_list = new List<BoardUpdateStatus>();
            }

            // An empty list takes this thread's entry directly. Otherwise the entry is added only
            // when no existing entry has the same board type and serial number. Example: a second
            // window on the same board finds the first window's entry and returns, so later
            // lookups by type and serial number keep using that first entry.
            if (m_board_update_status_list.Count == 0)
            {
                m_board_update_status_list.Add(this.m_board_update_status);

                return;
            }

            for (int i = 0; i < m_board_update_status_list.Count; i++)
            {
                if (m_board_update_status_list[i].BoardType == this.m_board_update_status.BoardType && m_board_update_status_list[i].SerialNumber == this.m_board_update_status.SerialNumber)
                {
                    return;
                }
            }

            m_board_update_status_list.Add(this.m_board_update_status);
        }

        /// <summary>This method gets the updateobjekft based on the hardware info.</summary>
        /// <param name="hardware_info">This contains the information about the needed board.</param>
        /// <returns>It returns a valid updateobject when the board is found.</returns>
        private BoardUpdateStatus GetBoardUpdateObject(HardwareInfo hardware_info)
        {
            // Linear search by board type and serial number. It returns the first matching entry,
            // or null when none matches.
            for (int i = 0; i < m_board_update_status_list.Count; i++)
            {
                if (m_board_update_status_list[i].BoardType == hardware_info.board_type && m_board_update_status_list[i].SerialNumber == hardware_info.serial_number)
                {
                    return m_board_update_status_list[i];
                }
            }

            return null;
        }

        /// <summary>This method marks the boards to be busy in the list.</summary>
        /// <param name="state">This method can activate and deactivate the busy flag.</param>
        private void SetBoardWorkingState(bool state)
        {
            // Nothing is marked before BuildBoardUpdateList has created the list.
            if (m_board_update_status_list == null)
            {
                return;
            }

            if (m_board_update_status_list.Count == 0)
            {
                m_board_update_status_list.Add(this.m_board_update_status);

                return;
            }

            // Sets IsBoardBusy on the entry for this board and stops at the first match. Because
            // the entry is shared per board, the flag shows the last Start or Stop call made by
            // any window using that board.
            for (int i = 0; i < m_board_update_status_list.Count; i++)
            {
                if (m_board_update_status_list[i].BoardType == this.m_board_update_status.BoardType && m_board_update_status_list[i].SerialNumber == this.m_board_update_status.SerialNumber)
                {
                    m_board_update_status_list[i].IsBoardBusy = state;

                    return;
                }
            }
        }

        /// <summary>This method triggers the tracer user interface to update data from the thread.</summary>
        private void TriggerNewData()
        {
            // BeginInvoke queues NewData on the window's UI thread and returns at once, so the
            // worker thread does not wait for the UI to redraw.
            if (m_trigger_new_data == null)
            {
                m_trigger_new_data = new CallDifferentThread(this.NewData);
            }

            m_function_window.BeginInvoke(m_trigger_new_data);
        }

        /// <summary>This method triggers the adc user interface to update data from the thread.</summary>
        private void TriggerNewAdcData()
        {
            // Same pattern as TriggerNewData, but queues NewAdcData, which asks the window to
            // reload its ADC list.
            if (m_trigger_new_adc_data == null)
            {
                m_trigger_new_adc_data = new CallDifferentThread(this.NewAdcData);
            }

            m_function_window.BeginInvoke(m_trigger_new_adc_data);
        }

        /// <summary>This method updates the user interface of new testpin data.</summary>
        private void TriggerNewTestPinData()
        {
            // The UI call is skipped when the board reports no input test pins. NewTestPinData
            // repeats the same check on the UI thread.
            if (m_function_window.m_board_values.BoardHardwareInfo.testpins_in > 0)
            {
                if (m_trigger_new_test_pin_data == null)
                {
                    m_trigger_new_test_pin_data = new CallDifferentThread(this.NewTestPinData);
                }

                m_function_window.BeginInvoke(m_trigger_new_test_pin_data);
            }
        }

        /// <summary>This method triggers the update of the bus type editfield in the user interface.</summary>
        private void TriggerBusType()
        {
            // Queues BusType on the UI thread. It only reaches the window when the board reports
            // SMB bus support.
            if (m_trigger_bus_type == null)
            {
                m_trigger_bus_type = new CallDifferentThread(this.BusType);
            }

            m_function_window.BeginInvoke(m_trigger_bus_type);
        }
        #endregion
        #region Definition of Public Functions
        /// <summary>This method gives the ui the status to close</summary>
        public void WaitForLoad()
        {
            // Entry point of the worker thread. It returns once the thread's work is over, whether
            // that happens by close, error or abort.
            try
            {
                // Polls in 100 ms steps until FormLoadEvent sets m_event_load. A close request
                // that arrives before the window has loaded still ends the thread through Close.
                while (!m_event_load)
                {
                    if (m_event_close.WaitOne(100,true))
                    {
                        this.Close();
                        return;
                    }
                }

                // SetupSettings must run before WaitForScheduler because the window type it
                // returns picks the tracer, master or other branch in every later switch and in
                // Close.
                this.m_window_type = SetupSettings(this.m_function_window);
                this.WaitForScheduler();
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                this.m_function_window.ExitCausedByException("brabevex.I2cStudio.APIThread.WaitForLoad", e.Message, e.StackTrace, true);
            }
            catch (System.Threading.ThreadAbortException tae)
            {
                // A thread abort is reported without a message and with false as the last
                // argument, unlike the other two handlers.
                this.m_function_window.ExitCausedByException("brabevex.I2cStudio.APIThread.WaitForLoad", null, tae.StackTrace, false);
            }
            catch (System.Exception e)
            {
                this.m_function_window.ExitCausedByException("brabevex.I2cStudio.APIThread.WaitForLoad", e.Message, e.StackTrace, true);
            }
            finally
            {
                // Runs on every exit path. It frees any board still held and closes an open
                // hardware options dialog.
                if (this.m_function_window != null && this.m_function_window.m_board_values != null)
                {
                    if (this.m_board != null)
                    {
                        this.m_board.Dispose();
                        this.m_board = null;
                    }

                    if (this.m_function_window.m_board_values.WindowDialog != null)
                    {
                        ((HardwareOptionsDialog)this.m_function_window.m_board_values.WindowDialog).CloseDialog();
                    }
                }
            }
        }
        #endregion
        #region Definition of Private Functions
        /// <summary>This method setup the events for differend tools.</summary>
        private I2cStudioDoc.DocumentType SetupSettings(FunctionWindow function_window)
        {
            // Every window type gets the board list and address filter handlers. Only master and
            // tracer windows get Start and Stop handlers below, and Close removes the per-type
            // handlers by the same window type.
            this.m_api_connection.EventUpdateListOfBoards += new ApiConnection.BoardThreadEventType(this.UpdateListOfBoards);
            this.m_api_connection.EventI2cAddressFilterStatus += new ApiConnection.BoolEventType(this.UpdateI2cAddressFilterStatus);

            I2cStudioDoc.DocumentType window_type;
            // The first matching type check decides the document type, so the order of these
            // checks matters for window classes that derive from one another.
            if (function_window is StartPage)
            {
                window_type = I2cStudioDoc.DocumentType.START_PAGE;
            }
            else if (function_window is MasterFunctionWindow)
            {
                window_type = I2cStudioDoc.DocumentType.MASTER;
                this.m_api_connection.EventStart += new ApiConnection.BoardThreadEventType(this.StartMaster);
                this.m_api_connection.EventStop  += new ApiConnection.BoardThreadEventType(this.StopMaster);

                // A NullReferenceException from SetHardwareInfo is only logged with HIGH priority,
                // and the window type stays MASTER.
                try
                {
                    ((MasterFunctionWindow)function_window).SetHardwareInfo(function_window.m_board_values.BoardHardwareInfo);
                }
                catch (System.NullReferenceException e)
                {
                    //function_window is propably a ScriptFunctionWindow...
                    Framework.ExceptionHandler(e, null, "ApiThread", "APIThread(...)", Framework.EExceptionPriority.HIGH);
                }
            }
            else if (function_window is NegativeTesterFunctionWindow)
            {
                window_type = I2cStudioDoc.DocumentType.NEGATIVE_TESTER;
            }
            else if (function_window is ScriptFunctionWindow)
            {
                window_type = I2cStudioDoc.DocumentType.SCRIPT;
            }
            else if (function_window is TraceFunctionWindow)
            {
                window_type = I2cStudioDoc.DocumentType.TRACER;
                // A tracer window gets seven handlers: list clearing, tracer start and stop, and
                // three ADC variants. Each one only sets flags or AdcState, which the worker loop
                // reads on its next pass.
                this.m_api_connection.EventClearTracerList += new ApiConnection.BoardThreadEventType(this.TracerMessageListClear);
                this.m_api_connection.EventStart     += new ApiConnection.BoardThreadEventType(this.StartTracer);
                this.m_api_connection.EventStop      += new ApiConnection.BoardThreadEventType(this.StopTracer);
                this.m_api_connection.EventClearAdcList += new ApiConnection.BoardThreadEventType(this.AdcListClear);
                this.m_api_connection.EventStartAdc     += new ApiConnection.BoardThreadEventType(this.StartAdc);
                this.m_api_connection.EventStartAdcManual += new ApiConnection.BoardThreadEventType(this.StartAdcManual);
                this.m_api_connection.EventStopAdc      += new ApiConnection.BoardThreadEventType(this.StopAdc);
            }
            else
            {
                // An unspecified window later makes ReloadSettings and WaitForBoardAccess return
                // EXIT_CLOSE, which ends the worker.
                window_type = I2cStudioDoc.DocumentType.UNSPECIFIED;
            }

            return window_type;
        }
        //-----
        /// <summary>This method close the thread save when there is a system force exit.</summary>
        private void Close()
        {
            // The check and the set of m_closed happen together, so when FormLoadEvent and the
            // worker thread both call Close, only the first one tears down.
            lock(this)
            {
                if (this.m_closed)
                {
                    return;
                }
                else
                {
                    this.m_closed = true;
                }
            }

            if (this.m_api_connection != null)
            {
                // Removes the handlers that SetupSettings added for this window type. Removing
                // with a new delegate works because delegates to the same method and target
                // compare equal.
                switch (this.m_window_type)
                {
                    case I2cStudioDoc.DocumentType.START_PAGE:
                        break;
                    case I2cStudioDoc.DocumentType.TRACER:
                        // removal of event handlers {
                        this.m_api_connection.EventClearTracerList -= new ApiConnection.BoardThreadEventType(this.TracerMessageListClear);
                        this.m_api_connection.EventStart -= new ApiConnection.BoardThreadEventType(this.StartTracer);
                        this.m_api_connection.EventStop -= new ApiConnection.BoardThreadEventType(this.StopTracer);
                        this.m_api_connection.EventClearAdcList -= new ApiConnection.BoardThreadEventType(this.AdcListClear);
                        this.m_api_connection.EventStartAdc -= new ApiConnection.BoardThreadEventType(this.StartAdc);
                        this.m_api_connection.EventStartAdcManual -= new ApiConnection.BoardThreadEventType(this.StartAdcManual);
                        this.m_api_connection.EventStopAdc -= new ApiConnection.BoardThreadEventType(this.StopAdc);
                        // removal of event handlers }
                        break;
                    case I2cStudioDoc.DocumentType.MASTER:
                        // removal of event handlers {
                        this.m_api_connection.EventStart  -= new ApiConnection.BoardThreadEventType(this.StartMaster);
                        this.m_api_connection.EventStop   -= new ApiConnection.BoardThreadEventType(this.StopMaster);
                        // removal of event handlers }
                        break;
                    case I2cStudioDoc.DocumentType.SCRIPT:
                        break;
                    default:
                        break;
                }
            }

            if (this.m_board != null)
            {
                // The ADC callbacks were attached only when WaitForBoard opened a tracer board
                // with an ADC, which is also when m_adc_available became true. A failed detach is
                // logged with LOW priority.
                if (this.m_adc_available)
                {
                    try
                    {
                        this.m_board.Adc.OnSamplingCompletion -= new Adc.EventHandler(this.OnSamplingCompletion);
                        this.m_board.Adc.OnTransmissionCompletion -= new Adc.EventHandler(this.OnTransmissionCompletion);
                    }
                    catch (brabevex.I2cApi.DotNet.Exception ex)
                    {
                        Framework.ExceptionHandler(ex, null, "ApiThread", "Close()", Framework.EExceptionPriority.LOW);
                    }
                }

                // closing the board before freeing it avoids "NI_Net_CloseEventHandle failed: 0xc0002251"
                // in cases when I2C Studio comes back from "stand by" or "hibernate" mode
                try
                {
                    // Close is called only when the board reports it is open. Dispose and the null
                    // reset follow in the same try. If either throws an API exception, the error
                    // is logged and m_board keeps its reference.
                    if (this.m_board.IsOpen)
                        this.m_board.Close();
                    this.m_board.Dispose();
                    this.m_board = null;
                }
                catch (brabevex.I2cApi.DotNet.Exception ex)
                {
                    Framework.ExceptionHandler(ex, null, "ApiThread", "Close()", Framework.EExceptionPriority.LOW);
                }
            }

            // Removes the Load and VisibleChanged handlers that the constructor added.
            if (this.m_function_window.m_board_values.FunctionWindow != null)
            {
                this.m_function_window.m_board_values.FunctionWindow.Load -= new System.EventHandler(this.FormLoadEvent);
                this.m_function_window.m_board_values.FunctionWindow.VisibleChanged -= new System.EventHandler(this.ChangeVisible);
            }

            // removal of event handlers

            if (this.m_statusbar_control != null)
            {
                // Removes this window's panel from the status bar.
                this.m_statusbar_control.SetLayout(this.m_function_window, this.m_function_window.WindowNumber, StatusBarControl.ELAYOUT.LAYOUT_REMOVE);
            }

            // Setting m_event_closed last tells the owner that teardown has finished.
            if (this.m_event_closed != null)
            {
                this.m_event_closed.Set();
            }
        }
        //-----
        /// <summary>This method controls the buttons on the toolbar and in the popup menu.</summary>
        /// <param name="run_button">State of the tracer or master button.</param>
        /// <param name="run_adc_button">State of the ADC button.</param>
        private void ControlStateOfStartStopButton(EStartStop run_button, EStartStop run_adc_button)
        {
            // Both states are stored first, so later calls can pass StateStartStop or
            // AdcStateStartStop back unchanged.
            this.StateStartStop = run_button;
            this.AdcStateStartStop = run_adc_button;

            // Tracer windows get tracer and ADC states in the args, and master windows get
            // MasterState. Other window types fire the event with args built by the default
            // constructor.
            APIThreadEventArgs ea = new APIThreadEventArgs();

            // sets the state of the buttons
            if (m_function_window is TraceFunctionWindow)
            {
                ea.AdcState = run_adc_button;
                ea.TracerState = run_button;

                if (this.m_adc_trigger_immediately)
                    ea.AdcManual = true;
            }
            else if (m_function_window is MasterFunctionWindow)
            {
                ea.MasterState = run_button;
            }

            //fire the event for the scope thread
            if (this.OnAPIStateChange != null)
            {
                // The event is raised with a null sender, synchronously on whichever thread calls
                // this method, which is usually the worker thread.
                this.OnAPIStateChange(null, ea);
            }
        }
        //-----
        /// <summary>This method controls the statusbar</summary>
        /// <param name="window_number">Determines the statusbar panel.</param>
        /// <param name="window_status">State of the window.</param>
        private void ControlStateOfStatusBar(int window_number, StatusBarControl.EMODULE_STATUS window_status)
        {
            // Only TRACER and MASTER store window_status in m_window_status. SCRIPT only updates
            // its panel, and other types change nothing.
            switch (this.m_window_type)
            {
                case I2cStudioDoc.DocumentType.TRACER:
                    this.m_window_status = window_status;
                    this.m_statusbar_control.SetTracerStatus(window_number, window_status);
                    this.m_statusbar_control.SetAdcTracerStatus(window_number, window_status);
                    // The tracer panel also shows whether an ADC run was requested. ADC_START and
                    // ADC_START_MANUAL show it as active, ADC_NOT_ACTIVE shows it as stopped, and
                    // the remaining states leave that indicator as it was.
                    switch (this.AdcState)
                    {
                        case APIThread.EADC_STATE.ADC_START:
                        case APIThread.EADC_STATE.ADC_START_MANUAL:
                            this.m_statusbar_control.SetTracerActiveStatus(window_number, StatusBarControl.EMODULE_TRACER_STATUS.TRACER_ADC_ACTIVE);
                            break;
                        case APIThread.EADC_STATE.ADC_NOT_ACTIVE:
                            this.m_statusbar_control.SetTracerActiveStatus(window_number, StatusBarControl.EMODULE_TRACER_STATUS.TRACER_ADC_STOPPED);
                            break;
                    }
                    break;
                case I2cStudioDoc.DocumentType.MASTER:
                    this.m_window_status = window_status;
                    this.m_statusbar_control.SetMasterStatus(window_number, window_status);
                    break;
                case I2cStudioDoc.DocumentType.SCRIPT:
                    this.m_statusbar_control.SetScriptStatus(window_number, window_status);
                    break;
                default:
                    break;
            }
        }
        //-----
        /// <summary>This method Creates an DORLENEX master and sets the line selection on the I2C-API. Do not use it for other master class</summary>
        /// <param name="board">This is the board on which the 'DorlenexMaster' will be based.</param>
        /// <param name="dorlenex_map">This is the map which describes the behaviour of the dorlenex lines.</param>
        private void CreateDorlenexMaster(Board board, DorlenexMap dorlenex_map)
        {
            try
            {
                // The master is created only when the open board's license flag is set. Otherwise
                // m_dorlenex_master keeps its previous value, which is null on the first board.
                if (board.HardwareInfoOfOpenBoard.software_licenses.dorlenex)
                {
                    this.m_dorlenex_master = new DorlenexMaster(board, dorlenex_map);
                }
            }
            catch (brabevex.I2cApi.DotNet.Exception ex)
            {
                Framework.ExceptionHandler(ex, "Error Creating DorlenexMaster", "APIThread", "WaitForBoard", Framework.EExceptionPriority.NORMAL);
                this.m_dorlenex_master = null;
            }
        }

        /// <summary>This method Creates an SMB master and sets the line selection on the I2C-API. Do not use it for other master class</summary>
        /// <param name="board">This is the board on which the 'SmbMaster' will be based.</param>
        private void CreateSmbMaster(Board board)
        {
            try
            {
                // An API exception is logged and leaves m_smb_master null. The older master loop
                // then skips SMB messages, so their result stays VOID.
                this.m_smb_master = new SmbMaster(board);
            }
            catch (brabevex.I2cApi.DotNet.Exception ex)
            {
                Framework.ExceptionHandler(ex, "Error Creating SmbMaster", "APIThread", "WaitForBoard", Framework.EExceptionPriority.NORMAL);
                this.m_smb_master = null;
            }
        }
        //-----
        /// <summary>This method fires an event and all listners recieve it.</summary>
        private void FireTracerStateChangeEvent(EStartStop tracer_state, EStartStop adc_state)
        {
            APIThreadEventArgs ea = new APIThreadEventArgs(tracer_state, adc_state);

            //fire the event for the scope thread
            if (this.OnAPIStateChange != null)
            {
                this.OnAPIStateChange(null, ea);
            }
        }
        //-----
        /// <summary>This method waits if the window is actually used.</summary>
        /// <remarks>This method ends when there is no conflict detected.</remarks>
        /// <remarks>It can be really tricky to detmine when the thread should stop. To do it as clean as I thought was posable I created a new method to do this.</remarks>
        private void WaitForScheduler()
        {
            // first_ex reports the first error of a series with NORMAL priority and repeats with
            // LOW. It is reset after every return from WaitForBoard, so a later error shows at
            // NORMAL priority again.
            bool first_ex = true;

            try
            {
                // This instance lock is held for the whole life of the scheduling loop.
                lock (this.m_lock_look_for_scheduler)
                {
                    while (true)
                    {
                        try
                        {
                            // The close signal is polled without waiting. The pacing comes from
                            // the 500 ms sleep in the inner finally, so each pass takes at least
                            // half a second.
                            if (this.m_event_close.WaitOne(0, true))
                            {
                                this.Close();
                                break;
                            }

                            // Board work only happens after a hardware change or a reconnect
                            // request. Otherwise the pass just sleeps and checks for close again.
                            if (TryNewHardware || ReconnectApiThread)
                            {
                                this.ResetToolAndStatusbar();

                                try
                                {
                                    // FindHardware matches by IP address, serial number and board
                                    // type, and replaces m_hardware_info with the list entry.
                                    // Without a match nothing is opened in this pass.
                                    if (this.FindHardware(this.m_list_of_remote_boards, this.m_hardware_info))
                                    {
                                        // A new board object is created on every successful
                                        // search. The finally block below disposes it once
                                        // WaitForBoard returns or an exception ends the attempt.
                                        this.m_board = this.m_board_remote.CreateOpenBoard(this.m_hardware_info);
                                        this.m_board_update_status = new BoardUpdateStatus(this.m_board);
                                        BuildBoardUpdateList();

                                        // The static lock orders the reconnect hand-off across all
                                        // API threads. The reconnect signal is reset and the
                                        // reconnected signal is set only after this thread holds a
                                        // new board object, and only if m_event_reconnected was
                                        // supplied.
                                        lock (m_lock_reconnect)
                                        {
                                            if (this.ReconnectApiThread)
                                            {
                                                if (this.m_event_reconnected != null)
                                                {
                                                    this.m_event_reconnect.Reset();
                                                    this.m_event_reconnected.Set();
                                                }

                                                this.ReconnectApiThread = false;
                                            }
                                        }

                                        // Blocks for as long as the board stays in use.
                                        // WaitForBoard returns only on close, reconnect or an
                                        // error that it does not retry.
                                        EExitState exit_state = this.WaitForBoard();

                                        if (exit_state == EExitState.EXIT_CLOSE)
                                        {
                                            // A close from WaitForBoard ends the scheduler. Any
                                            // other exit state, including a reconnect, continues
                                            // with the next pass.
                                            first_ex = true;
                                            this.Close();
                                            break;
                                        }
                                        else
                                        {
                                            first_ex = true;
                                        }

                                        // After WaitForBoard has returned, a visible window gets a
                                        // dialog refresh without hardware access, and pending
                                        // clear requests are processed.
                                        if (this.Visible)
                                        {
                                            this.ControlDialogSettings(false);
                                            this.TestPinListClear();
                                        }
                                    }
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    // An API exception while finding or opening the board disables
                                    // the buttons, shows the error state and clears Enabled. The
                                    // 500 ms wait afterwards lets a close request end the loop at
                                    // once.
                                    this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                                    this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);

                                    if (first_ex)
                                    {
                                        first_ex = false;
                                        Framework.ExceptionHandler(e, "I2C-API Error", "ApiThread", "WaitForScheduler()", Framework.EExceptionPriority.NORMAL);
                                    }
                                    else
                                    {
                                        Framework.ExceptionHandler(e, "I2C-API Error", "ApiThread", "WaitForScheduler()", Framework.EExceptionPriority.LOW);
                                    }

                                    this.Enabled = false;

                                    if (this.Visible)
                                    {
                                        this.ControlDialogSettings(false);
                                        this.TestPinListClear();
                                    }

                                    if (this.m_event_close.WaitOne(500, true))
                                    {
                                        this.Close();
                                        break;
                                    }
                                }
                                finally
                                {
                                    // Runs after every board attempt, whether it succeeded or
                                    // failed, so m_board is disposed before the next
                                    // TryNewHardware or reconnect triggers a new CreateOpenBoard.
                                    this.Dispose();
                                }
                            }
                        }
                        catch (System.NullReferenceException e)
                        {
                            if (first_ex)
                            {
                                first_ex = false;
                                Framework.ExceptionHandler(e, "Thread Error", "ApiThread", "WaitForScheduler()", Framework.EExceptionPriority.NORMAL);
                            }
                            else
                            {
                                Framework.ExceptionHandler(e, null, "ApiThread", "WaitForScheduler()", Framework.EExceptionPriority.LOW);
                            }

                            this.Close();
                            break;
                        }
                        finally
                        {
                            // TryNewHardware is cleared after every pass, so a failed hardware
                            // search waits for the next board event. ReconnectApiThread is not
                            // cleared here, so a reconnect that did not find the board retries
                            // every 500 ms.
                            this.TryNewHardware = false;
                            Thread.Sleep(500);
                        }
                    }
                }
            }
            finally
            {
                // However the loop ended, the buttons and the status bar are left in the disabled
                // and error state, and the board is freed.
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                this.Dispose();
            }
        }
        //-----
        /// <summary>This state starts the independend thread function.</summary>
        private EExitState WaitForBoard()
        {
            bool first_ex = true;

            try
            {
                // Both helper masters are created once per board object, before the retry loop,
                // and are reused across reopen attempts of that board.
                this.CreateSmbMaster(this.m_board);
                this.CreateDorlenexMaster(this.m_board, this.m_function_window.DORLENEXMap);
                
                while (true)
                {
                    // Each attempt starts in the error state. The buttons become usable only once
                    // WaitForBoardAccess is reached.
                    this.ResetToolAndStatusbar();

                    // This 500 ms wait checks the close signal and also paces the retries after a
                    // failed open.
                    if (this.m_event_close.WaitOne(500, true))
                    {
                        return EExitState.EXIT_CLOSE;
                    }

                    // A reconnect request goes back to WaitForScheduler with ReconnectApiThread
                    // set, which then creates a fresh board object.
                    if (this.m_event_reconnect.WaitOne(0, true))
                    {
                        this.ReconnectApiThread = true;
                        return EExitState.EXIT_RECONNECT;
                    }

                    try
                    {
                        // The ADC button stays disabled unless the opened board turns out to have
                        // an ADC.
                        this.AdcStateStartStop = EStartStop.ACCESS_DISABLED;
                        // The board is opened with the window's stored hardware info, not with
                        // m_hardware_info.
                        this.m_board.Open(this.m_function_window.m_board_values.BoardHardwareInfo);

                        //prepare for ADC thread
                        if (this.m_window_type == I2cStudioDoc.DocumentType.TRACER)
                        {
                            // ADC callbacks and flags are set up only for tracer windows whose
                            // opened board reports an ADC.
                            if (this.m_board.HardwareInfoOfOpenBoard.adc)
                            {
                                //setup adc event callbacks
                                this.m_board.Adc.OnSamplingCompletion += new Adc.EventHandler(this.OnSamplingCompletion);
                                this.m_board.Adc.OnTransmissionCompletion += new Adc.EventHandler(this.OnTransmissionCompletion);

                                //initialize ADC
                                this.m_adc_available = true;
                                this.m_adc_trigger_immediately =  this.m_board.HardwareInfoOfOpenBoard.adc_trigger_immediately;
                                this.AdcStateStartStop = EStartStop.ACCESS_NOT_ACTIVE;
                            }

                            // After an earlier ExceptionOpen, a tracer that still holds messages
                            // is stopped, which clears Enabled so capture does not resume by
                            // itself after the reopen.
                            if (this.m_reconnected)
                            {
                                this.m_reconnected = false;
                                lock (this.m_function_window.m_board_values.TracerValues.TracerMessagelist)
                                {
                                    if (this.m_function_window.m_board_values.TracerValues.TracerMessagelist.Count != 0)
                                    {
                                        this.StopTracer(this, null);
                                    }
                                }
                            }
                        }

                        //start thread and catch all i2c-api exceptions
                        EExitState exit_state = this.ReloadSettings();
                        if (exit_state != EExitState.EXIT_API_EXCEPTION)
                        {
                            return exit_state;
                        }
                        else
                        {
                            // Before the reopen, the lists are marked for reset, the UI shows the
                            // error state, and a visible window gets a dialog refresh without
                            // hardware access.
                            this.ResetLists = true;
                            this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            if (this.Visible)
                            {
                                this.ControlDialogSettings(false);
                                this.TestPinListClear();
                            }
                        }
                    }
                    catch (brabevex.I2cApi.DotNet.ExceptionDriverVersion e)
                    {
                        this.ResetToolAndStatusbar();
                        this.m_function_window.m_remove_from_list = true;
                        this.m_function_window.ExitCausedByException("Open Board", e.Message, e.StackTrace, true);
                        return EExitState.EXIT_CLOSE;
                    }
                    catch (brabevex.I2cApi.DotNet.ExceptionOpen e)
                    {
                        this.ResetToolAndStatusbar();

                        if (first_ex)
                        {
                            if (!m_transmission_completed)
                            {
                                this.m_board.Adc.OnTransmissionCompletion -= new Adc.EventHandler(this.OnTransmissionCompletion);
                            }

                            first_ex = false;
                            Framework.ExceptionHandler(e, "I2C-API Error (Board Access)", "ApiThread", "WaitForBoard()", Framework.EExceptionPriority.NORMAL);
                        }

                        if (this.Visible)
                        {
                            this.ControlDialogSettings(false);
                            this.TestPinListClear();
                        }

                        this.Enabled = false;
                        // Enabled is cleared so no capture is pending, and m_reconnected makes the
                        // next successful open stop a tracer that still holds messages.
                        this.m_reconnected = true;
                    }
                    catch (brabevex.I2cApi.DotNet.Exception e)
                    {
                        this.ResetToolAndStatusbar();

                        // When the board is reached through the loop back address and the
                        // scheduler port differs from the stored ip_port, first_ex is cleared, so
                        // this error is not reported.
                        if (this.m_board.SchedulerIpAddress == LOCALHOST && brabevex.I2cApi.DotNet.Board.GetSchedulerIpPort() != this.m_function_window.m_board_values.BoardHardwareInfo.ip_port)
                        {
                            first_ex = false;
                        }

                        if (first_ex)
                        {
                            first_ex = false;
                            Framework.ExceptionHandler(e, "I2C-API Error (Scheduler Access)", "APIThread", "WaitForBoard()", Framework.EExceptionPriority.NORMAL);
                        }

                        // WaitForScheduler then disposes the board and waits for the next hardware
                        // change or reconnect request, because it treats this result like any exit
                        // other than close.
                        return EExitState.EXIT_API_EXCEPTION;
                    }
                    catch (System.NullReferenceException e)
                    {
                        this.ResetToolAndStatusbar();

                        if (first_ex)
                        {
                            first_ex = false;
                            Framework.ExceptionHandler(e, "Thread Error (Object Access)", "ApiThread", "WaitForBoard()", Framework.EExceptionPriority.NORMAL);
                        }
                        else
                        {
                            Framework.ExceptionHandler(e, null, "ApiThread", "WaitForBoard()", Framework.EExceptionPriority.LOW);
                        }

                        // WaitForScheduler also treats a system exception like any exit other than
                        // close and continues its loop.
                        return EExitState.EXIT_SYSTEM_EXCEPTION;
                    }
                }
            }
            finally
            {
                // Every exit from WaitForBoard leaves the buttons disabled and the status in
                // error.
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
            }
        }
        //-----
        /// <summary>This method switches to the hardware settings methodes.</summary>
        private EExitState ReloadSettings()
        {
            try
            {
                BoardUpdateStatus board_update_status = null;

                //search for the actually used board in the list.
                int i;
                // Finds the shared entry for the window's board by serial number and board type.
                // WaitForScheduler has added it through BuildBoardUpdateList before WaitForBoard
                // runs.
                for (i = 0; i < m_board_update_status_list.Count; i++)
                {
                    if (m_board_update_status_list[i].SerialNumber == this.m_function_window.m_board_values.BoardHardwareInfo.serial_number &&
                        m_board_update_status_list[i].BoardType == this.m_function_window.m_board_values.BoardHardwareInfo.board_type)
                    {
                        board_update_status = m_board_update_status_list[i];
                        break;
                    }
                }

                // The direction of the settings is chosen here. If the document already has values
                // and the shared entry is not yet marked, the document is written into the board
                // and the entry is marked. If the entry is already marked, document and board are
                // compared. If the document has no values yet, they are read from the board.
                if (!board_update_status.BoardValuesSet && !this.m_function_window.m_board_values.HardwareLoadValuesFirstTime)
                {
                    if (this.WriteHardwareSettings() != EExitState.EXIT_SUCCESS)
                    {
                        return EExitState.EXIT_API_EXCEPTION;
                    }

                    this.MarkBoardValuesUpdateFlag(this.m_function_window.m_board_values.BoardHardwareInfo,true);
                }
                else if (board_update_status.BoardValuesSet && !this.m_function_window.m_board_values.HardwareLoadValuesFirstTime)
                {

                    if (this.CompareHardwareSettings() != EExitState.EXIT_SUCCESS)
                    {
                        return EExitState.EXIT_API_EXCEPTION;
                    }
                }
                else if (this.m_function_window.m_board_values.HardwareLoadValuesFirstTime)
                {
                    if (this.LoadHardwareSettings(true) != EExitState.EXIT_SUCCESS)
                    {
                        return EExitState.EXIT_API_EXCEPTION;
                    }

                    // After reading from the board, the window matches its own dialogs to the new
                    // values.
                    this.m_function_window.MatchHardwareSettings(this.m_function_window);
                }

                // When requested, the window's hardware info is replaced by the info of the opened
                // board, and HardwareInfoUpdated tells the window that this happened.
                if (this.m_function_window.m_board_values.UpdateHardwareInfo)
                {
                    this.m_function_window.m_board_values.BoardHardwareInfo = this.m_board.HardwareInfoOfOpenBoard;
                    this.m_function_window.m_board_values.HardwareInfoUpdated = true;
                }

                // for all documents read following settings from hardware
                switch (this.m_window_type)
                {
                    case I2cStudioDoc.DocumentType.TRACER:
                        #region tracer
                        // On the first tracer load, the size limit is taken from the message list,
                        // the address filter is switched off on the board and in the document, and
                        // ClearTracerMessageList makes the next TestPinListClear empty the lists.
                        if (this.m_function_window.m_board_values.TracerLoadValuesFirstTime)
                        {
                            this.m_function_window.m_board_values.TracerLoadValuesFirstTime = false;
                            lock (this.m_function_window.m_board_values.TracerValues.TracerMessagelist)
                            {
                                this.m_function_window.m_board_values.TracerValues.SizeLimit = this.m_function_window.m_board_values.TracerValues.TracerMessagelist.SizeLimitInMessages;
                            }
                            this.m_board.Tracer.EnableAllAddresses();
                            this.m_function_window.m_board_values.TracerValues.EnableAddressFilter = false;
                            this.ClearTracerMessageList = true;

                            try
                            {
                                // NI-Cards: no PreTrigger
                                if (this.m_function_window.m_board_values.BoardHardwareInfo.adc_max_pretrigger == uint.MaxValue)
                                {
                                    this.m_function_window.m_board_values.AdcValues.PreTrigger = 0;
                                }
                                else
                                {
                                    // The default pre-trigger is 5 percent of the maximum, with
                                    // the division done first in integers. A maximum of 1000 gives
                                    // 1000 / 100 * 5 = 50, and 150 gives 1 * 5 = 5.
                                    this.m_function_window.m_board_values.AdcValues.PreTrigger = (int)this.m_function_window.m_board_values.BoardHardwareInfo.adc_max_pretrigger / 100 * 5;
                                    this.m_board.Adc.PreTrigger = this.m_function_window.m_board_values.AdcValues.PreTrigger;
                                }
                            }
                            catch (brabevex.I2cApi.DotNet.Exception e)
                            {
                                Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                // If the board rejects the value, the document takes the board's
                                // current pre-trigger instead.
                                this.m_function_window.m_board_values.AdcValues.PreTrigger = this.m_board.Adc.PreTrigger;
                            }
                        }
                        else
                        {
                            if (this.m_tracer_started_by_adc_manual)
                            {
                                this.m_tracer_started_by_adc_manual = false;
                            }

                            try
                            {
                                // On later loads the document's address filter is applied again:
                                // either every address is enabled, or every address is disabled
                                // and then each entry of AddressList is enabled.
                                if (!this.m_function_window.m_board_values.TracerValues.EnableAddressFilter)
                                {
                                    this.m_board.Tracer.EnableAllAddresses();
                                }
                                else
                                {
                                    this.m_board.Tracer.DisableAllAddresses();
                                    for (int j = 0; j < this.m_function_window.m_board_values.TracerValues.AddressList.Count; j++)
                                    {
                                        this.m_board.Tracer.EnableAddress((I2cAddress)this.m_function_window.m_board_values.TracerValues.AddressList[j]);
                                    }
                                }
                            }
                            catch (brabevex.I2cApi.DotNet.Exception e)
                            {
                                Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                            }
                        }

                        // ADC settings follow the same pattern as the tracer. The first load reads
                        // them from the board. Later loads write the document's values, and each
                        // rejected setting falls back to the board's current value.
                        if (this.m_function_window.m_board_values.BoardHardwareInfo.adc)
                        {
                            #region settings for all documents which have an adc enabled device
                            if (this.m_function_window.m_board_values.AdcLoadValuesFirstTime)
                            {
                                this.m_function_window.m_board_values.AdcLoadValuesFirstTime = false;
                                this.m_function_window.m_board_values.AdcValues.SamplingRate = this.m_board.Adc.SamplingRate;

                                // NI-Cards: no PreTrigger
                                if (this.m_function_window.m_board_values.BoardHardwareInfo.adc_max_pretrigger == uint.MaxValue)
                                {
                                    this.m_function_window.m_board_values.AdcValues.PreTrigger = 0;
                                }
                                else
                                {
                                    // Same 5 percent default as above, but on this path it is
                                    // stored only in the document and not written to the board.
                                    this.m_function_window.m_board_values.AdcValues.PreTrigger = (int)this.m_function_window.m_board_values.BoardHardwareInfo.adc_max_pretrigger / 100 * 5;
                                }

                                this.m_function_window.m_board_values.AdcValues.TriggerStart = this.m_board.Adc.UseStartAsTrigger;
                                this.m_function_window.m_board_values.AdcValues.TriggerStop = this.m_board.Adc.UseStopAsTrigger;
                                this.m_function_window.m_board_values.AdcValues.TriggerAck = this.m_board.Adc.UseAckAsTrigger;
                                this.m_function_window.m_board_values.AdcValues.TriggerNack = this.m_board.Adc.UseNackAsTrigger;
                                this.m_function_window.m_board_values.AdcValues.TriggerPin1 = this.m_board.Adc.UseTestpin1AsTrigger;
                                this.m_function_window.m_board_values.AdcValues.TriggerPin2 = this.m_board.Adc.UseTestpin2AsTrigger;
                                this.m_function_window.m_board_values.AdcValues.TriggerError = this.m_board.Adc.UseErrorAsTrigger;
                            }
                            else
                            {
                                try
                                {
                                    // The sampling rate is written only when it appears in the
                                    // board's list of supported rates. Otherwise, or when the
                                    // board rejects it, the document takes the board's rate.
                                    if (IsValueSupported<uint>(this.m_function_window.m_board_values.BoardHardwareInfo.adc_samplingrate, (uint)this.m_function_window.m_board_values.AdcValues.SamplingRate))
                                    {
                                        this.m_board.Adc.SamplingRate = this.m_function_window.m_board_values.AdcValues.SamplingRate;
                                    }
                                    else
                                    {
                                        this.m_function_window.m_board_values.AdcValues.SamplingRate = this.m_board.Adc.SamplingRate;
                                    }
                                }
                                catch (brabevex.I2cApi.DotNet.ExceptionAdcSamplingRate)
                                {
                                    this.m_function_window.m_board_values.AdcValues.SamplingRate = this.m_board.Adc.SamplingRate;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                }

                                // NI-Cards: no PreTrigger
                                if (this.m_function_window.m_board_values.BoardHardwareInfo.adc_max_pretrigger != uint.MaxValue)
                                {
                                    // The pre-trigger is written only when the board's maximum is
                                    // not uint.MaxValue, the case the NI comment refers to.
                                    try
                                    {
                                        this.m_board.Adc.PreTrigger = this.m_function_window.m_board_values.AdcValues.PreTrigger;
                                    }
                                    catch (brabevex.I2cApi.DotNet.Exception e)
                                    {
                                        Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                        this.m_function_window.m_board_values.AdcValues.PreTrigger = this.m_board.Adc.PreTrigger;
                                    }
                                }

                                // Each trigger flag is written in its own try, so one rejected
                                // flag does not skip the others. A rejected flag is replaced by
                                // the board's current value.
                                try
                                {
                                    this.m_board.Adc.UseStartAsTrigger = this.m_function_window.m_board_values.AdcValues.TriggerStart;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                    this.m_function_window.m_board_values.AdcValues.TriggerStart = this.m_board.Adc.UseStartAsTrigger;
                                }
                                try
                                {
                                    this.m_board.Adc.UseStopAsTrigger = this.m_function_window.m_board_values.AdcValues.TriggerStop;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                    this.m_function_window.m_board_values.AdcValues.TriggerStop = this.m_board.Adc.UseStopAsTrigger;
                                }
                                try
                                {
                                    this.m_board.Adc.UseAckAsTrigger = this.m_function_window.m_board_values.AdcValues.TriggerAck;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                    this.m_function_window.m_board_values.AdcValues.TriggerAck = this.m_board.Adc.UseAckAsTrigger;
                                }
                                try
                                {
                                    this.m_board.Adc.UseNackAsTrigger = this.m_function_window.m_board_values.AdcValues.TriggerNack;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                    this.m_function_window.m_board_values.AdcValues.TriggerNack = this.m_board.Adc.UseNackAsTrigger;
                                }
                                try
                                {
                                    this.m_board.Adc.UseTestpin1AsTrigger = this.m_function_window.m_board_values.AdcValues.TriggerPin1;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                    this.m_function_window.m_board_values.AdcValues.TriggerPin1 = this.m_board.Adc.UseTestpin1AsTrigger;
                                }
                                try
                                {
                                    this.m_board.Adc.UseTestpin2AsTrigger = this.m_function_window.m_board_values.AdcValues.TriggerPin2;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                    this.m_function_window.m_board_values.AdcValues.TriggerPin2 = this.m_board.Adc.UseTestpin2AsTrigger;
                                }
                                try
                                {
                                    this.m_board.Adc.UseErrorAsTrigger = this.m_function_window.m_board_values.AdcValues.TriggerError;
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                    this.m_function_window.m_board_values.AdcValues.TriggerError = this.m_board.Adc.UseErrorAsTrigger;
                                }
                                try
                                {
                                    // The trigger data list and the don't-care list are both
                                    // passed through ToolMethods.CropArrayListByte with the
                                    // board's adc_trigger_data value before being set. A failure
                                    // is only logged.
                                    uint trigger_data = this.m_board.HardwareInfoOfOpenBoard.adc_trigger_data;
                                    this.m_board.Adc.SetMessageDataTrigger(ToolMethods.CropArrayListByte(this.m_function_window.m_board_values.AdcValues.RelevantTriggerDataList,    trigger_data),
                                                                           ToolMethods.CropArrayListByte(this.m_function_window.m_board_values.AdcValues.RelevantTriggerDontCareList, trigger_data));
                                }
                                catch (brabevex.I2cApi.DotNet.Exception e)
                                {
                                    Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                }
                            }
                            #endregion
                        }
                        break;
                        #endregion
                    case I2cStudioDoc.DocumentType.MASTER:
                        #region master
                        // A master window reads both bitrates from the board on its first load.
                        // Later loads write the document's bitrates, and each rejected value is
                        // replaced by the board's value.
                        if (this.m_function_window.m_board_values.MasterLoadValuesFirstTime)
                        {
                            this.m_function_window.m_board_values.MasterLoadValuesFirstTime = false;
                            this.m_function_window.m_board_values.MasterValues.BitRate   = this.m_board.Master.Bitrate;
                            this.m_function_window.m_board_values.MasterValues.BitRateHs = this.m_board.Master.BitrateHs;
                        }
                        else
                        {
                            try
                            {
                                this.m_board.Master.Bitrate = this.m_function_window.m_board_values.MasterValues.BitRate;
                            }
                            catch (brabevex.I2cApi.DotNet.Exception e)
                            {
                                Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                this.m_function_window.m_board_values.MasterValues.BitRate = this.m_board.Master.Bitrate;
                            }
                            try
                            {
                                this.m_board.Master.BitrateHs = this.m_function_window.m_board_values.MasterValues.BitRateHs;
                            }
                            catch (brabevex.I2cApi.DotNet.Exception e)
                            {
                                Framework.ExceptionHandler(e, null, "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.LOW);
                                this.m_function_window.m_board_values.MasterValues.BitRateHs = this.m_board.Master.BitrateHs;
                            }
                        }
                        break;
                        #endregion
                    // Script and other windows do not enter the board wait loop. EXIT_CLOSE makes
                    // WaitForBoard return and WaitForScheduler call Close.
                    case I2cStudioDoc.DocumentType.SCRIPT:
                        return EExitState.EXIT_CLOSE;
                    default:
                        return EExitState.EXIT_CLOSE;
                }

                // for all documents
                this.TriggerBusType();
                return this.WaitForBoardAccess();
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                // An API exception in any step here returns EXIT_API_EXCEPTION, so WaitForBoard
                // reopens the board.
                Framework.ExceptionHandler(e, "I2C-API Error (Load settings failed)", "ApiThread", "ReloadSettings()", Framework.EExceptionPriority.MEDIUM);
                return EExitState.EXIT_API_EXCEPTION;
            }
            catch (System.NullReferenceException e)
            {
                Framework.ExceptionHandler(e, "Thread Error (Object Access)", "ApiThread", "ReloadSettings", Framework.EExceptionPriority.HIGH);
                return EExitState.EXIT_SYSTEM_EXCEPTION;
            }
            finally
            {
                // Whatever WaitForBoardAccess returned, the buttons and the status are reset to
                // disabled and error on the way out.
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
            }
        }
        //-----
        /// <summary>This methods writes the values from software into the hardware. Call this method only after opening the hardware!</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState WriteHardwareSettings()
        {
            // message collects one line per setting that the board rejected. Each setting has its
            // own try, so one failure does not skip the rest, and each rejected setting is
            // replaced by the board's current value.
            string message = "";

            try
            {
                //termination scl
                try
                {
                    // Termination is written only when the board lists supported values and the
                    // document's value is among them. An unsupported value is replaced by the
                    // board's value without adding an error line.
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.termination.Count > 0)
                    {
                        if (this.IsValueSupported<uint>(this.m_function_window.m_board_values.BoardHardwareInfo.termination, this.m_function_window.m_board_values.HardwareValues.TerminationScl))
                        {
                            this.m_board.TerminationScl = this.m_function_window.m_board_values.HardwareValues.TerminationScl;
                        }
                        else
                        {
                            this.m_function_window.m_board_values.HardwareValues.TerminationScl = this.m_board.TerminationScl;
                        }
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    message += "Termination 'SCL': " + e.Message + "\r\n";
                    this.m_function_window.m_board_values.HardwareValues.TerminationScl = this.m_board.TerminationScl;
                }

                //termination sda
                try
                {
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.termination.Count > 0)
                    {
                        if (this.IsValueSupported<uint>(this.m_function_window.m_board_values.BoardHardwareInfo.termination, this.m_function_window.m_board_values.HardwareValues.TerminationSda))
                        {
                            this.m_board.TerminationSda = this.m_function_window.m_board_values.HardwareValues.TerminationSda;
                        }
                        else
                        {
                            this.m_function_window.m_board_values.HardwareValues.TerminationSda = this.m_board.TerminationSda;
                        }
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    message += "Termination 'SDA': " + e.Message + "\r\n";
                    this.m_function_window.m_board_values.HardwareValues.TerminationSda = this.m_board.TerminationSda;
                }

                //low level threshold
                try
                {
                    // Thresholds are written whenever the board lists any threshold values. Unlike
                    // termination, the value itself is not checked against that list.
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.low_level_threshold.Count > 0)
                    {
                        this.m_board.LowLevelThreshold = this.m_function_window.m_board_values.HardwareValues.LowLevelThreshold;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.LowLevelThreshold = this.m_board.LowLevelThreshold;
                    message += "Low level threshold: " + e.Message + "\r\n";
                }

                //high level threshold
                try
                {
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.high_level_threshold.Count > 0)
                    {
                        this.m_board.HighLevelThreshold = this.m_function_window.m_board_values.HardwareValues.HighLevelThreshold;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.HighLevelThreshold = m_board.HighLevelThreshold;
                    message += "High level threshold: " + e.Message + "\r\n";
                }

                //start activates testpin
                try
                {
                    // Each test pin source is written only when the board reports support for it.
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_start)
                    {
                        this.m_board.StartActivatesTestpin = this.m_function_window.m_board_values.HardwareValues.StartActivatesTestpin;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.StartActivatesTestpin = this.m_board.StartActivatesTestpin;
                    message += "Start activates testpin: " + e.Message + "\r\n";
                }

                //stop activates testpin
                try
                {
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_stop)
                    {
                        this.m_board.StopActivatesTestpin = this.m_function_window.m_board_values.HardwareValues.StopActivatesTestpin;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.StopActivatesTestpin = this.m_board.StopActivatesTestpin;
                    message += "Stop activates testpin: " + e.Message + "\r\n";
                }

                //ack activates testpin
                try
                {
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_ack)
                    {
                        this.m_board.AckActivatesTestpin = this.m_function_window.m_board_values.HardwareValues.AckActivatesTestpin;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.AckActivatesTestpin = this.m_board.AckActivatesTestpin;
                    message += "Acknowlege activates testpin: " + e.Message + "\r\n";
                }

                //nack activates testpin
                try
                {
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_nack)
                    {
                        this.m_board.NackActivatesTestpin = this.m_function_window.m_board_values.HardwareValues.NackActivatesTestpin;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.NackActivatesTestpin = this.m_board.NackActivatesTestpin;
                    message += "Not acknowlege activates testpin: " + e.Message + "\r\n";
                }

                //error activates testpin
                try
                {
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_error)
                    {
                        this.m_board.ErrorActivatesTestpin = this.m_function_window.m_board_values.HardwareValues.ErrorActivatesTestpin;
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.ErrorActivatesTestpin = this.m_board.ErrorActivatesTestpin;
                    message += "Error activates testpin: " + e.Message + "\r\n";
                }

                //SMB-Bus
                try
                {
                    // The bus type is written without a support check. A rejection replaces the
                    // document's bus type with the board's.
                    this.m_board.BusType = this.m_function_window.m_board_values.HardwareValues.BusTypeSMB;
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.BusTypeSMB = this.m_board.BusType;
                    message += "Error setting bustype: " + e.Message + "\r\n";
                }

                //i2c_vcc_supply
                try
                {
                    // The supply voltage is written only when the board offers more than one
                    // choice. With one choice or none it is left alone.
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.i2c_vcc_supply.Count > 1)
                    {
                        if (this.IsValueSupported<ushort>(this.m_function_window.m_board_values.BoardHardwareInfo.i2c_vcc_supply, this.m_function_window.m_board_values.HardwareValues.I2cVccSupply))
                        {
                            this.m_board.I2cVccSupply = this.m_function_window.m_board_values.HardwareValues.I2cVccSupply;
                        }
                        else
                        {
                            this.m_function_window.m_board_values.HardwareValues.I2cVccSupply = this.m_board.I2cVccSupply;
                        }
                    }
                }
                catch (brabevex.I2cApi.DotNet.Exception e)
                {
                    this.m_function_window.m_board_values.HardwareValues.I2cVccSupply = this.m_board.I2cVccSupply;
                    message += "Error setting internal I2C supply voltage: " + e.Message + "\r\n";
                }
            }
            catch (brabevex.I2cApi.DotNet.Exception)
            {
                return EExitState.EXIT_API_EXCEPTION;
            }

            // Any rejected setting marks the document modified, since it now holds board values,
            // and lists the failed settings for the user. The method still returns EXIT_SUCCESS in
            // that case.
            if (message != "")
            {
                this.m_function_window.IsDocumentDirty = true;
                Framework.MessageBoxShow(this.m_function_window, "Write settings into hardware failed:\r\n" + message + "\r\nCurrent hardware values are used instead.\r\nPlease verify these settings.", "Reset global hardware settings");
            }

            return EExitState.EXIT_SUCCESS;
        }
        //-----
        /// <summary>This methodswitches all hardware values from board into software and the dialogs of this document.</summary>
        /// <param name="set_dirty">This determines if the document is marked as modified after loading the values.</param>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState LoadHardwareSettings(bool set_dirty)
        {
            try
            {
                // is this window opened first?
                this.m_function_window.m_board_values.HardwareLoadValuesFirstTime = false;

                //change from hardware to faunction_window
                this.m_function_window.m_board_values.HardwareValues.TerminationScl = this.m_board.TerminationScl;
                this.m_function_window.m_board_values.HardwareValues.TerminationSda = this.m_board.TerminationSda;
                this.m_function_window.m_board_values.HardwareValues.LowLevelThreshold = this.m_board.LowLevelThreshold;
                this.m_function_window.m_board_values.HardwareValues.HighLevelThreshold = this.m_board.HighLevelThreshold;
                this.m_function_window.m_board_values.HardwareValues.StartActivatesTestpin = this.m_board.StartActivatesTestpin;
                this.m_function_window.m_board_values.HardwareValues.StopActivatesTestpin = this.m_board.StopActivatesTestpin;
                this.m_function_window.m_board_values.HardwareValues.AckActivatesTestpin = this.m_board.AckActivatesTestpin;
                this.m_function_window.m_board_values.HardwareValues.NackActivatesTestpin = this.m_board.NackActivatesTestpin;
                this.m_function_window.m_board_values.HardwareValues.ErrorActivatesTestpin = this.m_board.ErrorActivatesTestpin;
                this.m_function_window.m_board_values.HardwareValues.BusTypeSMB = this.m_board.BusType;
                this.m_function_window.m_board_values.HardwareValues.I2cVccSupply = this.m_board.I2cVccSupply;

                // Both callers pass true, so loading from the board always marks the document
                // modified.
                this.m_function_window.IsDocumentDirty = set_dirty;

                return EExitState.EXIT_SUCCESS;
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                Framework.ExceptionHandler(e, "I2C-API Error (Load settings failed)", "ApiThread", "LoadHardwareSettings()", Framework.EExceptionPriority.MEDIUM);
                return EExitState.EXIT_API_EXCEPTION;
            }
        }
        //-----
        /// <summary>This method checks if settings from software are the same as in hardware. In case they are not consistent these settigs will be reseted to the actual hardware values.</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState CompareHardwareSettings()
        {
            try
            {
                BoardUpdateStatus update_status;
                // The shared entry for this board collects the values that documents have
                // established, and each comparison below goes through it.
                update_status = this.GetBoardUpdateObject(this.m_function_window.m_board_values.BoardHardwareInfo);
                string message;
                message = "";

                //define if a device has a 'TerminationScl'
                if (this.m_function_window.m_board_values.BoardHardwareInfo.termination.Count > 0 && this.m_function_window.m_board_values.HardwareValues.TerminationScl != this.m_board.TerminationScl)
                {
                    // An unsupported termination value is first replaced by the board's value, so
                    // the comparison below uses a value the board can hold.
                    if (!this.IsValueSupported<uint>(this.m_function_window.m_board_values.BoardHardwareInfo.termination, this.m_function_window.m_board_values.HardwareValues.TerminationScl))
                    {
                        this.m_function_window.m_board_values.HardwareValues.TerminationScl = this.m_board.TerminationScl;
                    }

                    if (!update_status.TerminationSCL(this.m_function_window.m_board_values.HardwareValues.TerminationScl, this.m_board.TerminationScl))
                    {
                        string hard_value;
                        string soft_value;
                        // uint.MaxValue is shown as OFF, and any other value as a number of ohms.
                        if (this.m_board.TerminationScl == uint.MaxValue)
                        {
                            hard_value = "OFF";
                        }
                        else
                        {
                            uint hard_temp;
                            hard_temp = this.m_board.TerminationScl;
                            hard_value = hard_temp.ToString();
                        }
                        if (this.m_function_window.m_board_values.HardwareValues.TerminationScl == uint.MaxValue)
                        {
                            soft_value = "OFF";
                        }
                        else
                        {
                            uint soft_temp;
                            soft_temp = this.m_function_window.m_board_values.HardwareValues.TerminationScl;
                            soft_value = soft_temp.ToString();
                        }
                        message += "Value: 'termination SCL'.  Currently active = " + hard_value + " Ohm. Loaded from file = " + soft_value + " Ohm.\r\n";
                    }
                }

                //define if a device has a 'TerminationSda'
                if (this.m_function_window.m_board_values.BoardHardwareInfo.termination.Count > 0 && this.m_function_window.m_board_values.HardwareValues.TerminationSda != this.m_board.TerminationSda)
                {
                    if (!this.IsValueSupported<uint>(this.m_function_window.m_board_values.BoardHardwareInfo.termination, this.m_function_window.m_board_values.HardwareValues.TerminationSda))
                    {
                        this.m_function_window.m_board_values.HardwareValues.TerminationSda = this.m_board.TerminationSda;
                    }

                    if (!update_status.TerminationSDA(this.m_function_window.m_board_values.HardwareValues.TerminationSda, this.m_board.TerminationSda))
                    {
                        string hard_value;
                        string soft_value;
                        if (this.m_board.TerminationSda == uint.MaxValue)
                        {
                            hard_value = "OFF";
                        }
                        else
                        {
                            uint hard_temp;
                            hard_temp = this.m_board.TerminationSda;
                            hard_value = hard_temp.ToString();
                        }
                        if (this.m_function_window.m_board_values.HardwareValues.TerminationSda == uint.MaxValue)
                        {
                            soft_value = "OFF";
                        }
                        else
                        {
                            uint soft_temp;
                            soft_temp = this.m_function_window.m_board_values.HardwareValues.TerminationSda;
                            soft_value = soft_temp.ToString();
                        }
                        message += "Value: 'termination SDA'.  Currently active = " + hard_value + " Ohm. Loaded from file = " + soft_value + " Ohm.\r\n";
                    }
                }

                //define if a device has a 'LowLevelThreshold'
                if (this.m_function_window.m_board_values.BoardHardwareInfo.low_level_threshold.Count > 0 && this.m_function_window.m_board_values.HardwareValues.LowLevelThreshold != this.m_board.LowLevelThreshold)
                {
                    if (!update_status.LowLevelThreshold(this.m_function_window.m_board_values.HardwareValues.LowLevelThreshold, this.m_board.LowLevelThreshold))
                    {
                        message += "Value: 'low level threshold'.  Currently active = " + this.m_board.LowLevelThreshold + "% of I2C-Vcc. Loaded from file = " + this.m_function_window.m_board_values.HardwareValues.LowLevelThreshold + "% of I2C-Vcc.\r\n";
                    }
                }

                //define if a device has a 'HighLevelThreshold'
                if (this.m_function_window.m_board_values.BoardHardwareInfo.high_level_threshold.Count > 0 && this.m_function_window.m_board_values.HardwareValues.HighLevelThreshold != this.m_board.HighLevelThreshold)
                {
                    if (!update_status.HighLevelThreshold(this.m_function_window.m_board_values.HardwareValues.HighLevelThreshold, this.m_board.HighLevelThreshold))
                    {
                        message += "Value: 'high level threshold'.  Currently active = " + this.m_board.HighLevelThreshold + "% of I2C-Vcc. Loaded from file = " + this.m_function_window.m_board_values.HardwareValues.HighLevelThreshold + "% of I2C-Vcc.\r\n";
                    }
                }

                //define if the 'BusType' is changed outside this utility
                if (this.m_function_window.m_board_values.HardwareValues.BusTypeSMB != this.m_board.BusType)
                {
                    if (!update_status.BusType(this.m_function_window.m_board_values.HardwareValues.BusTypeSMB))
                    {
                        message += "Value: 'BusType'. Currently active = " + this.m_board.BusType.ToString() + ". Loaded from File = " + this.m_function_window.m_board_values.HardwareValues.BusTypeSMB.ToString() + ".\r\n";
                    }
                }

                //define if the 'TestpinStart' is changed outside this utility
                if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_start && this.m_function_window.m_board_values.HardwareValues.StartActivatesTestpin != this.m_board.StartActivatesTestpin)
                {
                    if (!update_status.TestpinStart(this.m_function_window.m_board_values.HardwareValues.StartActivatesTestpin, this.m_board.StartActivatesTestpin))
                    {
                        message += "Value: 'start activates test pin'.  Currently active = " + this.m_board.StartActivatesTestpin + ". Loaded from file = " + this.m_function_window.m_board_values.HardwareValues.StartActivatesTestpin + ".\r\n";
                    }
                }

                //define if the 'TestpinStop' is changed outside this utility
                if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_stop && this.m_function_window.m_board_values.HardwareValues.StopActivatesTestpin != this.m_board.StopActivatesTestpin)
                {
                    if (!update_status.TestpinStop(this.m_function_window.m_board_values.HardwareValues.StopActivatesTestpin, this.m_board.StopActivatesTestpin))
                    {
                        message += "Value: 'stop activates test pin'.  Currently active = " + this.m_board.StopActivatesTestpin + ". Loaded from file = " + this.m_function_window.m_board_values.HardwareValues.StopActivatesTestpin + ".\r\n";
                    }
                }

                //define if the 'TestpinAck' is changed outside this utility
                if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_ack && this.m_function_window.m_board_values.HardwareValues.AckActivatesTestpin != this.m_board.AckActivatesTestpin)
                {
                    if (!update_status.TestpinAcknowledge(this.m_function_window.m_board_values.HardwareValues.AckActivatesTestpin, this.m_board.AckActivatesTestpin))
                    {
                        message += "Value: 'acknowledge activates test pin'.  Currently active = " + this.m_board.AckActivatesTestpin + ". Loaded from file = " + this.m_function_window.m_board_values.HardwareValues.AckActivatesTestpin + ".\r\n";
                    }
                }

                //define if the 'TestpinNack' is changed outside this utility
                if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_nack && this.m_function_window.m_board_values.HardwareValues.NackActivatesTestpin != this.m_board.NackActivatesTestpin)
                {
                    if (!update_status.TestpinNotAcknowledge(this.m_function_window.m_board_values.HardwareValues.NackActivatesTestpin, this.m_board.NackActivatesTestpin))
                    {
                        message += "Value: 'not acknowledge activates test pin'.  Currently active = " + this.m_board.NackActivatesTestpin + ". Loaded from file = " + this.m_function_window.m_board_values.HardwareValues.NackActivatesTestpin + ".\r\n";
                    }
                }

                //define if the 'TestpinError' is changed outside this utility
                if (this.m_function_window.m_board_values.BoardHardwareInfo.testpin_error && this.m_function_window.m_board_values.HardwareValues.ErrorActivatesTestpin != this.m_board.ErrorActivatesTestpin)
                {
                    if (!update_status.TestpinError(this.m_function_window.m_board_values.HardwareValues.ErrorActivatesTestpin, this.m_board.ErrorActivatesTestpin))
                    {
                        message += "Value: 'error activates test pin'.  Currently active = " + this.m_board.ErrorActivatesTestpin + ". Loaded from file =  " + this.m_function_window.m_board_values.HardwareValues.ErrorActivatesTestpin + ".\r\n";
                    }
                }


                //Change of 'I2cVccSupply'
                if (this.m_function_window.m_board_values.BoardHardwareInfo.i2c_vcc_supply.Count > 1)
                {
                    // The supply voltage is compared only when the board offers more than one
                    // choice. An unsupported value is first replaced by the board's value.
                    if (!this.IsValueSupported<ushort>(this.m_function_window.m_board_values.BoardHardwareInfo.i2c_vcc_supply, this.m_function_window.m_board_values.HardwareValues.I2cVccSupply))
                    {
                        this.m_function_window.m_board_values.HardwareValues.I2cVccSupply = this.m_board.I2cVccSupply;
                    }

                    if (this.m_function_window.m_board_values.HardwareValues.I2cVccSupply != this.m_board.I2cVccSupply)
                    {
                        if (!update_status.I2cVccSupply(this.m_function_window.m_board_values.HardwareValues.I2cVccSupply, this.m_board.I2cVccSupply))
                        {
                            string hard_value;
                            // A value of 0 is shown as OFF, and other values go through
                            // VoltageUshortToString.
                            if (this.m_board.I2cVccSupply == 0)
                            {
                                hard_value = "OFF";
                            }
                            else
                            {
                                hard_value = ToolMethods.VoltageUshortToString(this.m_board.I2cVccSupply);
                            }

                            string soft_value;
                            if (this.m_function_window.m_board_values.HardwareValues.I2cVccSupply == 0)
                            {
                                soft_value = "OFF";
                            }
                            else
                            {
                                soft_value = ToolMethods.VoltageUshortToString(this.m_function_window.m_board_values.HardwareValues.I2cVccSupply);
                            }

                            message += "Value: 'I2cVccSupply'.  Currently active = " + hard_value + ". Loaded from file = " + soft_value + ".\r\n";
                        }
                    }
                }

                // If any differences were collected, the user chooses. Yes writes the document's
                // values into the board, which affects every document on that board. No reads the
                // board's values into this document.
                if (message != "")
                {
                    string hardware_info_UI;
                    hardware_info_UI = ToolMethods.BuildHardwareInfo(this.m_function_window.m_board_values.BoardHardwareInfo.board_type,this.m_function_window.m_board_values.BoardHardwareInfo.serial_number);

                    string dialog_message;
                    dialog_message = "The I2C Studio is about to load a document which uses the device " + hardware_info_UI+ ".\r\n" +
                                     "The following parameters loaded from file do not match with the current settings used by the I2C Studio:\r\n\r\n" +
                                     message + "\r\n" +
                                     "Other documents in the workspace are actually using the same hardware.\r\n" +
                                     "Do you want to replace the currently active parameter settings with the loaded ones?\r\n\r\n" +
                                     "Attention:\r\nChanging the actual hardware parameter will affect all I2C documents using " + hardware_info_UI + ".";

                    DialogResult dialog_result = Framework.MessageBoxShow(this.m_function_window, dialog_message, "Load new hardware settings for '" + this.m_function_window.Text + "'", System.Windows.Forms.MessageBoxButtons.YesNo);

                    //in case of change of parameter through other document write new parameters into actuall hardware
                    if (dialog_result == DialogResult.Yes)
                    {
                        // After a successful write, the window's dialogs are matched and this
                        // thread's board entry takes the document's values. A failed write returns
                        // EXIT_API_EXCEPTION.
                        if (this.WriteHardwareSettings() == EExitState.EXIT_SUCCESS)
                        {
                            this.m_function_window.MatchHardwareSettings(this.m_function_window);
                            this.m_board_update_status.UpdateHardwareValues(this.m_function_window.m_board_values.HardwareValues);
                        }
                        else
                        {
                            return EExitState.EXIT_API_EXCEPTION;
                        }
                    }
                    //in case of change of parameter through hardware write new parameters into actual document
                    else
                    {
                        // On No, the board's values are loaded and the document is marked
                        // modified. On success DialogDataAccess is set to 2, and the load result
                        // is returned.
                        EExitState dialog_result2 = this.LoadHardwareSettings(true);
                        if (dialog_result2 == EExitState.EXIT_SUCCESS)
                        {
                            this.m_function_window.m_board_values.DialogDataAccess = 2u;
                        }
                        return dialog_result2;
                    }
                }

                return EExitState.EXIT_SUCCESS;
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                Framework.ExceptionHandler(e, "I2C-API Error (Load settings failed)", "ApiThread", "CompareHardwareSettings()", Framework.EExceptionPriority.MEDIUM);
                return EExitState.EXIT_API_EXCEPTION;
            }
        }
        //-----
        /// <summary>This method waits until the window grants access to the hardware.</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState WaitForBoardAccess()
        {
            bool first_ex = true;

            // The buttons change to ACCESS_NOT_ACTIVE and the panel to MODULE_DISABLED while the
            // board is open but not running.
            this.ControlStateOfStartStopButton(EStartStop.ACCESS_NOT_ACTIVE, EStartStop.ACCESS_NOT_ACTIVE);
            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);

            try
            {
                while (true)
                {
                    // WaitForData with this timeout paces the idle loop. The tracer loop uses
                    // 100000 instead.
                    this.m_board.WaitForData(250000);

                    // in case of a dialog settings change {
                    if (this.m_function_window.m_board_values.BoardHardwareInfoChanged)
                    {
                        return EExitState.EXIT_API_EXCEPTION;
                    }
                    // in case of a dialog settings change }

                    if (this.m_event_close.WaitOne(0, true))
                    {
                        return EExitState.EXIT_CLOSE;
                    }

                    if (this.m_event_reconnect.WaitOne(0, true))
                    {
                        this.ReconnectApiThread = true;
                        return EExitState.EXIT_RECONNECT;
                    }

                    switch (this.m_window_type)
                    {
                        case I2cStudioDoc.DocumentType.TRACER:
                            // TestPinListClear runs on every idle pass of a tracer, so clear
                            // requests made while capture is stopped are still carried out.
                            this.TestPinListClear();
                            // Once StartTracer or StartMaster has set Enabled, the thread enters
                            // the capture or master loop. When that loop returns EXIT_SUCCESS,
                            // this idle loop goes on.
                            if (this.Enabled)
                            {
                                EExitState exit_state = this.EstablishTracerSettings();
                                if (exit_state != EExitState.EXIT_SUCCESS)
                                {
                                    return exit_state;
                                }
                            }
                            break;
                        case I2cStudioDoc.DocumentType.MASTER:
                            if (this.Enabled)
                            {
                                EExitState exit_state = this.EstablishMasterSettings();
                                if (exit_state != EExitState.EXIT_SUCCESS)
                                {
                                    return exit_state;
                                }
                            }
                            break;
                        default:
                            // Other window types end the worker.
                            return EExitState.EXIT_CLOSE;
                    }

                    // A visible window gets a dialog refresh with hardware access requested on
                    // every idle pass.
                    if (this.Visible)
                    {
                        //show the values in the dialog if needed
                        this.ControlDialogSettings(true);
                        this.TestPinListClear();
                    }
                }
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                this.Enabled = false;

                //In case the scheduler was started?
                if (this.m_board.SchedulerIpAddress == LOCALHOST && brabevex.I2cApi.DotNet.Board.GetSchedulerIpPort() != this.m_function_window.m_board_values.BoardHardwareInfo.ip_port)
                {
                    first_ex = false;
                }

                if (first_ex)
                {
                    first_ex = false;
                    Framework.ExceptionHandler(e, "I2C-API Call Error (Data Allocation Is Active Event Access)", "APIThread", "WaitForBoard()", Framework.EExceptionPriority.NORMAL);
                }

                return EExitState.EXIT_API_EXCEPTION;
            }
            catch (System.NullReferenceException e)
            {
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                this.Enabled = false;

                if (first_ex)
                {
                    first_ex = false;
                    Framework.ExceptionHandler(e, "I2C-API Call Error (Wait For Data Event Access)", "ApiThread", "WaitForBoard()", Framework.EExceptionPriority.NORMAL);
                }
                else
                {
                    Framework.ExceptionHandler(e, null, "ApiThread", "WaitForBoard()", Framework.EExceptionPriority.LOW);
                }

                return EExitState.EXIT_SYSTEM_EXCEPTION;
            }
        }
        //-----
        /// <summary>The method transfers all data from the firmware, which are ready to arrive and write them into a structure.</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState BoardTracerAccessActive()
        {
            bool first_ex = true;
            int arrived_messages;

            try
            {
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
                // BoardThreadActive stays true for the whole capture. The finally block clears it
                // on every exit path.
                this.m_api_connection.BoardThreadActive = true;
                // The board's tracer is given the window's message list, and the counts checked
                // after each ReceiveMessages are read from that same list under its lock.
                this.m_board.Tracer.TracerMsgList = this.m_function_window.m_board_values.TracerValues.TracerMessagelist;
                this.m_board.Tracer.Enabled = true;
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ACTIVE);

                // activate the testpin event
                this.m_board.Tracer.InputTestpins.Enabled = this.InputTestPinsEnabled();

                ArrayList testpin_array_list = null;

                // Each capture run adds a new ArrayList to TestpinList, so the test pin messages
                // of separate runs stay in separate lists. The local reference collects this run's
                // messages.
                if (this.InputTestPinsEnabled())
                {
                    // get the testpin array
                    testpin_array_list = new ArrayList();
                    lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                    {
                        // collect the array list in a general array with all arraylists
                        this.m_function_window.m_board_values.TracerValues.TestpinList.Add(testpin_array_list);
                    }
                }

                while (this.Enabled)
                {
                    this.m_board.WaitForData(100000);

                    //get exit signal
                    if (this.m_event_close.WaitOne(0, true))
                    {
                        this.m_board.Tracer.Enabled = false;
                        this.m_board.Tracer.InputTestpins.Enabled = false;
                        return EExitState.EXIT_CLOSE;
                    }

                    //get reconnect signal
                    if (this.m_event_reconnect.WaitOne(0, true))
                    {
                        this.m_board.Tracer.Enabled = false;
                        this.m_board.Tracer.InputTestpins.Enabled = false;
                        this.ReconnectApiThread = true;
                        return EExitState.EXIT_RECONNECT;
                    }


                    // While the window is visible and no ADC run is active, a pending ADC clear is
                    // handled here. ControlDialogSettings gets hardware access only while the ADC
                    // dialog is open.
                    if (this.Visible)
                    {
                        bool adc_data = false;

                        //clear adc list memory
                        if (this.AdcState == EADC_STATE.ADC_NOT_ACTIVE)
                        {
                            if (this.ClearAdcList)
                            {
                                this.ClearAdcList = false;
                                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
                                lock (this.m_function_window.m_board_values.AdcDataList)
                                {
                                    this.m_function_window.m_board_values.AdcDataList.Clear();
                                }
                                if (this.m_function_window.m_board_values.BoardHardwareInfo.adc)
                                {
                                    this.TriggerNewAdcData();
                                }
                            }

                            //check if adc form is visible
                            if (this.m_function_window.m_board_values.WindowDialog != null && ((HardwareOptionsDialog)this.m_function_window.m_board_values.WindowDialog).DialogType == HardwareOptionsDialog.ETypeOfDialog.TYPE_ADC)
                            {
                                adc_data = true;
                            }
                        }

                        //show the values in the dialog if needed
                        this.ControlDialogSettings(adc_data);
                    }

                    //transfer all Messages, which are arrived into a structure.
                    if (this.m_function_window.m_board_values.TracerValues.SizeLimit != int.MaxValue)
                    {
                        #region limited data to transfer and no alternating memory
                        // With StopAtEnd, only as many messages are fetched as the list still has
                        // room for. Example: a SizeLimit of 1000 with 950 messages stored gives
                        // space 50, so at most 50 messages are received.
                        if (this.m_function_window.m_board_values.TracerValues.StopAtEnd)
                        {
                            // available space in memory
                            int space = 0;

                            // memory
                            int size_limit_in_messages = 0;

                            // arrived messages from board
                            int available_messages = 0;

                            lock (this.m_function_window.m_board_values.TracerValues.TracerMessagelist)
                            {
                                size_limit_in_messages = this.m_function_window.m_board_values.TracerValues.SizeLimit;
                                available_messages = this.m_function_window.m_board_values.TracerValues.TracerMessagelist.Count;
                            }
                            //messages now in board

                            // available space in memory
                            space = size_limit_in_messages - available_messages;

                            // number of arrived messages from board
                            arrived_messages = this.m_board.Tracer.ReceiveMessages(space);

                            if (this.InputTestPinsEnabled())
                            {
                                // in this case start space with count

                                int inital_testpin_fill_level = 0;
                                int supported_tracer_messages = 0;

                                // get available space 
                                lock (this.m_function_window.m_board_values.TracerValues.TracerMessagelist)
                                {
                                    supported_tracer_messages = this.m_function_window.m_board_values.TracerValues.TracerMessagelist.Count;
                                }

                                // Test pin messages are fetched only while the message list is
                                // still below its limit, and the UI is triggered only when the
                                // run's list grew.
                                if (this.m_function_window.m_board_values.TracerValues.SizeLimit > supported_tracer_messages)
                                {
                                    int current_testpin_fill_level = 0;

                                    // check how many messages double in test pin table!
                                    inital_testpin_fill_level = testpin_array_list.Count;

                                    // get all testpin messages
                                    lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                                    {
                                        this.m_board.Tracer.InputTestpins.ReceiveMessages(testpin_array_list, int.MaxValue);
                                        current_testpin_fill_level = testpin_array_list.Count;
                                    }

                                    // griggers ui if necessary
                                    if (current_testpin_fill_level > inital_testpin_fill_level)
                                    {
                                        this.TriggerNewTestPinData();
                                    }
                                }
                            }
                        }
                        #endregion
                        #region one half of the memory
                        else
                        {
                            // Without StopAtEnd, at most half the limit minus one is fetched per
                            // pass. A SizeLimit of 1000 gives 1000 / 2 - 1 = 499.
                            int received_messages = this.m_function_window.m_board_values.TracerValues.SizeLimit / 2 - 1;

                            // number of arrived messages from board
                            arrived_messages = this.m_board.Tracer.ReceiveMessages(received_messages);

                            if (this.InputTestPinsEnabled())
                            {
                                // in this case start space with count
                                int inital_testpin_fill_level = testpin_array_list.Count;
                                int current_testpin_fill_level = 0;

                                // get all testpin messages
                                lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                                {
                                    this.m_board.Tracer.InputTestpins.ReceiveMessages(testpin_array_list, int.MaxValue);
                                }

                                // check how many messages double in test pin table!
                                lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                                {
                                    current_testpin_fill_level = testpin_array_list.Count;
                                }


                                // griggers ui if necessary
                                if (current_testpin_fill_level > inital_testpin_fill_level)
                                {
                                    this.TriggerNewTestPinData();
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region no limits in message transfer
                        // clear testpins with data transfer
                        // number of arrived messages from board
                        arrived_messages = this.m_board.Tracer.ReceiveMessages();

                        if (this.InputTestPinsEnabled())
                        {
                            // in this case start space with count
                            int inital_testpin_fill_level = testpin_array_list.Count;
                            int current_testpin_fill_level = 0;

                            // get all testpin messages
                            lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                            {
                                this.m_board.Tracer.InputTestpins.ReceiveMessages(testpin_array_list, int.MaxValue);
                            }

                            // check how many messages double in test pin table!
                            lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                            {
                                current_testpin_fill_level = testpin_array_list.Count;
                            }


                            // griggers ui if necessary
                            if (current_testpin_fill_level > inital_testpin_fill_level)
                            {
                                this.TriggerNewTestPinData();
                            }

                        }
                        #endregion
                    }

                    // Any received message shows the active status. With StopAtEnd, a full list
                    // stops the tracer, which clears Enabled and ends this loop after the current
                    // pass.
                    if (arrived_messages > 0)
                    {
                        this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ACTIVE);

                        // stops when number of transfered messages are equal a message size limit
                        if (this.m_function_window.m_board_values.TracerValues.StopAtEnd)
                        {
                            int number_of_messages = 0;
                            int message_size_limit = 0;

                            lock (this.m_function_window.m_board_values.TracerValues.TracerMessagelist)
                            {
                                number_of_messages = this.m_function_window.m_board_values.TracerValues.TracerMessagelist.Count;
                                message_size_limit = this.m_function_window.m_board_values.TracerValues.TracerMessagelist.SizeLimitInMessages;
                            }

                            if (number_of_messages >= message_size_limit)
                            {
                                this.StopTracer(this, null);
                            }
                        }

                        //trigger dialog to load data after stop
                        if (!this.m_function_window.m_board_values.TracerValues.DisplayAfterStop)
                        {
                            this.TriggerNewData();
                        }
                    }
                    else
                    {
                        this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_IDLE);
                    }

                    // The ADC state machine is advanced once per pass, so ADC steps happen at the
                    // pace of the tracer loop.
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.adc)
                    {
                        this.ControlStateOfAdc();
                    }
                }
                // After Enabled is cleared, the tracer and test pins are switched off, a final
                // list refresh is queued, and the last test pin messages are fetched.
                this.m_board.Tracer.Enabled = false;
                this.m_board.Tracer.InputTestpins.Enabled = false;
                this.TriggerNewData();

                if (this.InputTestPinsEnabled())
                {
                    lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                    {
                        this.m_board.Tracer.InputTestpins.ReceiveMessages(testpin_array_list, int.MaxValue);
                    }

                    this.TriggerNewTestPinData();
                }

                if (this.m_function_window.m_board_values.BoardHardwareInfo.adc)
                {
                    this.TriggerNewAdcData();
                }

                // The tracer button becomes startable again, and the ADC button keeps its state.
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_NOT_ACTIVE, this.AdcStateStartStop);
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);

                return EExitState.EXIT_SUCCESS;
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                // An API exception stops capture by clearing Enabled, and only the first one is
                // reported.
                this.Enabled = false;

                if (first_ex)
                {
                    first_ex = false;
                    Framework.ExceptionHandler(e, "I2C-API Call Error (Data Allocation Is Active Event Access)", "ApiThread", "BoardTracerAccessActive()", Framework.EExceptionPriority.NORMAL);
                }

                return EExitState.EXIT_API_EXCEPTION;
            }
            catch (System.NullReferenceException e)
            {
                this.Enabled = false;

                if (first_ex)
                {
                    first_ex = false;
                    Framework.ExceptionHandler(e, "I2C-API Call Error (Wait For Data Event Access)", "ApiThread", "BoardTracerAccessActive()", Framework.EExceptionPriority.NORMAL);
                }
                else
                {
                    Framework.ExceptionHandler(e, null, "ApiThread", "BoardTracerAccessActive", Framework.EExceptionPriority.LOW);
                }

                return EExitState.EXIT_SYSTEM_EXCEPTION;
            }
            finally
            {
                // Runs on every exit from the capture loop.
                this.m_api_connection.BoardThreadActive = false;
            }
        }
        //-----
        /// <summary>The metohd organizes the adc actions.</summary>
        private void ControlStateOfAdc()
        {
            // Advances the ADC by one step per tracer pass. Typical run: ADC_START calls Start and
            // waits; the board's OnSamplingCompletion sets ON_SAMPLING_COMPLETION; that step calls
            // TransferData and waits; OnTransmissionCompletion sets ON_TRANSMISSION_COMPLETION;
            // that step refreshes the UI and sets NOT_ACTIVE.
            if (this.m_adc_available)
            {
                switch (this.AdcState)
                {
                    case EADC_STATE.ADC_NOT_ACTIVE:
                        break;
                    case EADC_STATE.ADC_START:
                        //update of hardware settings
                        if (EstablishAdcSettings() != EExitState.EXIT_SUCCESS)
                        {
                            this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
                            ControlStateOfStatusBar(m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            break;
                        }

                        //start adc operation with connected and active iirg-rule
                        try
                        {
                            this.m_board.Adc.Start();
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ACTIVE);
                            // WAIT_FOR_NEXT_STATE makes later passes do nothing until a board
                            // callback or StopAdc changes the state.
                            this.AdcState = EADC_STATE.ADC_WAIT_FOR_NEXT_STATE;
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionAdcBusy e)
                        {
                            Framework.MessageBoxShow(m_function_window, e.Message, "Start ADC");
                            Framework.ExceptionHandler(e, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            this.StopAdc(this, null);
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionAdc e)
                        {
                            Framework.MessageBoxShow(m_function_window, e.Message, "Start ADC");
                            Framework.ExceptionHandler(e, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            this.StopAdc(this, null);
                        }
                        catch (brabevex.I2cApi.DotNet.Exception e)
                        {
                            Framework.MessageBoxShow(m_function_window, "ADC access failed.", "Start ADC");
                            Framework.ExceptionHandler(e, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            this.StopAdc(this, null);
                        }
                        break;
                    // Same steps as ADC_START, except that StartImmediately is called instead of
                    // Start.
                    case EADC_STATE.ADC_START_MANUAL:
                        //update of hardware settings
                        if (EstablishAdcSettings() != EExitState.EXIT_SUCCESS)
                        {
                            this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
                            ControlStateOfStatusBar(m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            break;
                        }

                        //start adc operation without any iirg-rule
                        try
                        {
                            this.m_board.Adc.StartImmediately();
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ACTIVE);
                            this.AdcState = EADC_STATE.ADC_WAIT_FOR_NEXT_STATE;
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionAdcBusy e)
                        {
                            Framework.MessageBoxShow(m_function_window, e.Message, "Start ADC");
                            Framework.ExceptionHandler(e, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            this.StopAdc(this, null);
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionAdc e)
                        {
                            Framework.MessageBoxShow(m_function_window, e.Message, "Start ADC");
                            Framework.ExceptionHandler(e, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            this.StopAdc(this, null);
                        }
                        catch (brabevex.I2cApi.DotNet.Exception e)
                        {
                            Framework.MessageBoxShow(m_function_window, "ADC access failed.", "Start ADC");
                            Framework.ExceptionHandler(e, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
                            this.StopAdc(this, null);
                        }
                        break;
                    case EADC_STATE.ADC_ON_SAMPLING_COMPLETION:
                        //get the adc data when all data is sampled
                        try
                        {
                            // TransferData runs under the AdcDataList lock. Resetting
                            // m_transmission_completed afterwards lets OnTransmissionCompletion
                            // accept this transfer.
                            lock (this.m_function_window.m_board_values.AdcDataList)
                            {
                                this.m_board.Adc.TransferData(this.m_adc_data);
                                this.m_transmission_completed = false;
                            }

                            this.ControlStateOfStatusBar(m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_IDLE);
                            //wait for an iirg rule
                            this.AdcState = EADC_STATE.ADC_WAIT_FOR_NEXT_STATE;
                        }
                        catch (brabevex.I2cApi.DotNet.Exception e)
                        {
                            Framework.MessageBoxShow(m_function_window, "ADC access failed.", "Transfer ADC data");
                            Framework.ExceptionHandler(e, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);

                            //stop i2c data transfer
                            if (this.m_tracer_started_first)
                            {
                                this.Enabled = false;
                            }

                            this.StopAdc(this, null);
                        }
                        break;
                    case EADC_STATE.ADC_ON_TRANSMISSION_COMPLETION:
                        //trigger adc form
                        this.TriggerNewAdcData();

                        this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
                        this.ControlStateOfStartStopButton(this.StateStartStop, EStartStop.ACCESS_NOT_ACTIVE);
                        this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DONE);

                        //stop adc operation when tracer is stopped and no 'm_sample_not_copmplete' error has occured
                        if (!this.m_tracer_started_first && !this.m_adc_sample_not_complete)
                        {
                            this.StopAdc(this, null);
                            this.Enabled = false;
                        }
                        break;
                    case EADC_STATE.ADC_CANCEL:
                        //cancel adc operation
                        try
                        {
                            // A failed Cancel is only logged, and the state is set to NOT_ACTIVE
                            // either way.
                            this.m_board.Adc.Cancel();
                        }
                        catch (brabevex.I2cApi.DotNet.Exception ex)
                        {
                            Framework.ExceptionHandler(ex, null, "ApiThread", "ControlStateOfAdc()", Framework.EExceptionPriority.LOW);
                        }

                        this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;

                        //adc settings are changed under tracer activity, so the tracer needs to be stopped to update those settings
                        if (this.m_tracer_started_by_adc_manual)
                        {
                            this.m_tracer_started_by_adc_manual = false;
                            this.StopTracer(this, null);
                        }

                        //activate buttons
                        this.ControlStateOfStartStopButton(this.StateStartStop, EStartStop.ACCESS_NOT_ACTIVE);

                        //check what kind of activity led should be green.
                        int messages = 0;
                        // The done status is shown only if earlier captures are still in
                        // AdcDataList. An empty list shows disabled.
                        lock (this.m_function_window.m_board_values.AdcDataList)
                        {
                            messages = this.m_function_window.m_board_values.AdcDataList.Count;
                        }
                        if (messages > 0)
                        {
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DONE);
                        }
                        else
                        {
                            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        //-----
        /// <summary>This method gets an event and is called from the board thread</summary>
        /// <param name="adc">This object allows to get data from the board thread.</param>
        private void OnSamplingCompletion(Adc adc)
        {
            // Called by the board, so it only changes AdcState, and the worker does the transfer
            // on its next pass. A missing board leads to ADC_CANCEL, and a board without an ADC to
            // NOT_ACTIVE.
            if (this.m_adc_available)
            {
                if (this.m_board != null)
                {
                    //get data if all samples are available
                    this.AdcState = EADC_STATE.ADC_ON_SAMPLING_COMPLETION;
                    this.m_adc_sample_not_complete = true;
                }
                else
                {
                    this.AdcState = EADC_STATE.ADC_CANCEL;
                }
            }
            else
            {
                this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
            }

        }

        /// <summary>This method gets an event and is called from the board thread</summary>
        /// <param name="adc">This object allows to get data from the board thread.</param>
        private void OnTransmissionCompletion(Adc adc)
        {
            // Repeated callbacks for one transfer add the capture only once. The flag is reset
            // after the next TransferData call.
            if (!this.m_transmission_completed)
            {
                this.m_transmission_completed = true;

                if (this.m_adc_available)
                {
                    // m_adc_data itself is added to the list. EstablishAdcSettings creates a new
                    // buffer before the next start, so this stored capture is not reused.
                    if (this.m_function_window.m_board_values.AdcDataList != null)
                    {
                        lock (this.m_function_window.m_board_values.AdcDataList)
                        {
                            //write data into m_function_window.m_board_values.AdcDataList
                            this.m_function_window.m_board_values.AdcDataList.Add(this.m_adc_data);
                        }

                        this.AdcState = EADC_STATE.ADC_ON_TRANSMISSION_COMPLETION;
                        this.m_adc_sample_not_complete = false;
                    }
                    else
                    {
                        this.AdcState = EADC_STATE.ADC_CANCEL;
                    }
                }
                else
                {
                    this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
                }
            }
        }
        //-----
        /// <summary>This method updates the status message in this window and the connected window</summary>
        /// <param name="message_count">This is the actual message cout.</param>
        /// <param name="total_count">This is the total amout of messages in this sequenz.</param>
        private void UpdateMasterProgressInfo(int message_count, int total_count)
        {
        }

        /// <summary>This method disables all editfields in master dialog and setup the colors for 'start' and 'stop'.</summary>
        private void MasterOperationStarted()
        {
            // Only master windows are handled. The window locks its editors and the panel turns
            // active.
            if (this.m_function_window is MasterFunctionWindow)
            {
                MasterFunctionWindow master_window;
                master_window = (MasterFunctionWindow)m_function_window;

                // disable the 'edit' window
                master_window.MasterOperationStarted();

                // color the status bar
                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ACTIVE);
            }
        }

        /// <summary>This method builds the error message and enables all editfields in master dialog and setup the colors for 'start' and 'stop'.</summary>
        /// <param name="dialog_message">This is usually the message with the detected errors.</param>
        private void MasterOperationFinished(string dialog_message)
        {
            // set widget status
            this.StopMaster(this, null);
            // StopMaster clears Enabled first. The next calls show the idle state and clear the
            // progress text, then the window unlocks its editors with dialog_message, which is
            // null when no command reported an error.
            this.ControlStateOfStartStopButton(EStartStop.ACCESS_NOT_ACTIVE, this.AdcStateStartStop);
            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
            this.ClearStatusbarMiscInfo(this.m_function_window.WindowNumber);

            if (this.m_function_window is MasterFunctionWindow)
            {
                MasterFunctionWindow master_window;
                master_window = (MasterFunctionWindow)this.m_function_window;

                // unlock the 'edit' window
                master_window.MasterOperationStopped(dialog_message);
            }
        }

        /// <summary>This method makes sure it is not tried to start another thread while the master thread still runs.</summary>
        /// <returns>When it return 'true' interrup was caused by the user od There is no error detected.</returns>
        private bool IsMasterOperationInterruptRequested()
        {
            // True once Enabled has been cleared, which StopMaster and the error paths do.
            return this.Enabled == false;
        }

        /// <summary>This method hides the execution details of the BasicApiCommand derived commands.</summary>
        /// <param name="list">This contains a pointer to all commands in the working loop.</param>
        /// <param name="board">This is one object of the board.</param>
        /// <param name="i2c_master">This is the definition of the mastered i2c events.</param>
        /// <param name="dorlenex_master">This allows to create a asynchronos event on the transition from data or sync lines.</param>
        /// <param name="smb_master">This is additional information for the masterd i2c event to determine smb powder conditions.</param>
        /// <returns>There is retuned 'false' when everything went without any error.</returns>
        private bool RunMasterCommandQueue(List<BasicApiCommand> list, Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master)
        {
            // m_max_message_count becomes the total shown in the progress text for this queue.
            m_max_message_count = list.Count;
            for (int command_no = 0; command_no < list.Count; command_no++)
            {
                //clear the status window
                this.ClearStatusbarMiscInfo(this.m_function_window.WindowNumber);

                // for better output in the Gui when there are various commands executed each needing a "retry"-loop
                this.m_current_message = command_no;
                // InitializeCommand runs once per command index before the execute loop. A retry
                // goes through this iteration again and initializes the command again.
                list[command_no].InitializeCommand();
                do
                {
                    // ExecuteCommand is called repeatedly while IsExecutionInProgress stays true.
                    // Enabled is checked after each call, so Stop interrupts a running command
                    // after its current step and the queue returns false.
                    list[command_no].ExecuteCommand(board, i2c_master, dorlenex_master, smb_master);

                    if (IsMasterOperationInterruptRequested())
                    {
                        list[command_no].InterruptExecution();
                        return false;
                    }
                } while (list[command_no].IsExecutionInProgress);

                // RetryRequired steps the index back so the loop's increment lands on the same
                // command again. Example: command 3 asks for a retry, command_no becomes 2, the
                // loop makes it 3, and command 3 runs again.
                if (list[command_no].RetryRequired)
                {
                    command_no--;
                }
                else if (list[command_no].StopExecutionNow)
                {
                    return false;
                }
            }

            // True only when every command ran without an interrupt or a stop request.
            return true;
        }

        /// <summary>This method reads all external scripts and returns an errormessage when something went wrong.</summary>
        /// <param name="file_list">This is a complete list of all external files we need to open.</param>
        /// <returns>There is returned any empty string when an operation succeeded.</returns>
        private string LoadReferencedFiles(List<InputFileEntry> file_list)
        {
            ((MasterFunctionWindow)m_function_window).FetchInputFiles(file_list);
            // The window fills file_list, and each entry is loaded in order. The first entry with
            // a non-empty LoadError ends the method with a message naming the command, the file
            // and the error.
            for (int file_number = 0; file_number < file_list.Count; file_number++)
            {
                if (file_list[file_number] != null)
                {
                    file_list[file_number].LoadFile();
                }

                if (file_list[file_number].LoadError.Length > 0)
                {
                    // Error in command 'send File List'. File [0] 'Ram_to_Master.txt' could not be read. Error: 'Could not find file ...'
                    // Command #4 'Send File List (ASCII mode)', Error: 'File 'Ram_to_Master.txt' not found'
                    string error_message;
                    error_message = "A file, which is referenced by a command cannot be loaded." + "\r\n";
                    error_message = error_message + "Command: '" + file_list[file_number].UserName + "'" + "\r\n";
                    error_message = error_message + "File: '" + file_list[file_number].FileName + "'" + "\r\n";
                    error_message = error_message + "Error: '" + file_list[file_number].LoadError + "'";
                    return error_message;
                }
            }

            // An empty string means every referenced file loaded.
            return "";
        }

        /// <summary>This method initializes the command queue (and calls 'LoadReferencedFiles').</summary>
        /// <param name="board">This is one object of the board.</param>
        /// <param name="i2c_master">This is the definition of the mastered i2c events.</param>
        /// <param name="dorlenex_master">This is the definition of the mastered i2c events.</param>
        /// <param name="smb_master">This is additional information for the masterd i2c event to determine smb powder conditions.</param>
        /// <param name="loop_forever">When 'true' the queue is ran through in an endless loop</param>
        /// <returns>There is returned 'true' when the loop_forever need to be canceld.</returns>
        private bool RunMasterOperation(Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master, bool loop_forever)
        {
            bool stop_loop_forever = false;

            try
            {
                this.MasterOperationStarted();

                // The board is reopened with m_hardware_info when it is closed and that info
                // exists.
                if (!board.IsOpen && this.m_hardware_info != null)
                {
                    board.Open(this.m_hardware_info);
                }

                List<InputFileEntry> file_list;
                file_list = new List<InputFileEntry>();

                string error_message;
                error_message = this.LoadReferencedFiles(file_list);

                if (error_message.Length > 0)
                {
                    // A file error ends the operation before any command runs. The window shows
                    // the error, and false is returned.
                    this.MasterOperationFinished(error_message);
                    return stop_loop_forever;
                }

                List<BasicApiCommand> cmd_list;
                cmd_list = ((MasterFunctionWindow)this.m_function_window).GetApiCommandList(file_list);

                // Set general command flags
                BasicApiCommand.EArbitrationLostHandling arb_handling;
                arb_handling = BasicApiCommand.EArbitrationLostHandling.IGNORE;
                // The arbitration and stop-on-error options from MasterValues are copied into
                // every command before the queue runs.
                if (this.m_function_window.m_board_values.MasterValues.StopOnArbitrationLost)
                {
                    arb_handling = BasicApiCommand.EArbitrationLostHandling.STOP;
                }

                foreach (BasicApiCommand cmd in cmd_list)
                {
                    cmd.StopOnError = (this.m_function_window.m_board_values.MasterValues.StopOnError ? BasicApiCommand.EInterruptConditions.STOP_ON_ERROR : BasicApiCommand.EInterruptConditions.NEVER_STOP);
                    cmd.ArbitrationLostHandling = arb_handling;
                }

                if (cmd_list.Count > 0)
                {
                    // The queue runs once, and runs again while loop_forever is true and the
                    // previous run returned true. A stop or an interrupt ends the loop.
                    bool first_loop = false;
                    do
                    {
                        if (RunMasterCommandQueue(cmd_list, board, i2c_master, dorlenex_master, smb_master))
                        {
                            first_loop = loop_forever;
                        }
                        else
                        {
                            first_loop = false;
                        }
                    } while (first_loop);
                }

                string dialog_message;
                dialog_message = null;
                // The dialog shows the last non-empty error of all commands. Any command with an
                // error that also requested a reconnection makes the method return true.
                foreach (BasicApiCommand cmd in cmd_list)
                {
                    if (cmd.DialogErrorMessage != null && cmd.DialogErrorMessage.Length > 0)
                    {
                        if (cmd.ReconnectionRequested)
                        {
                            stop_loop_forever = true;
                        }

                        dialog_message = cmd.DialogErrorMessage;
                    }
                }

                this.MasterOperationFinished(dialog_message);
            }
            catch (System.Exception e)
            {
                // Any exception ends the operation with a generic message and a HIGH priority log,
                // and stop_loop_forever keeps its value.
                this.MasterOperationFinished("Operation Failed");
                Framework.ExceptionHandler(e, "Execution of master message list failed.", "APIThread", "RunMasterOperation", Framework.EExceptionPriority.HIGH);
            }

            return stop_loop_forever;
        }

        /// <summary>The thread runs until the Master confirmation is delivered or an error has occured.</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private APIThread.EExitState BoardMasterAccessActive()
        {	
            try
            {
                MasterFunctionWindow master;
                master = (MasterFunctionWindow)m_function_window;

                bool data_not_sent = false;
                EMasterResult mst_result = EMasterResult.VOID;
                APIThread.EExitState exit_state = EExitState.EXIT_SUCCESS;

                this.m_api_connection.BoardThreadActive = true;

                // MASTER_2 windows use the command queue. Returning EXIT_API_EXCEPTION when a
                // reconnection was requested makes WaitForBoard reopen the board.
                if (master.MasterVersion == MasterFunctionWindow.MasterImplementation.MASTER_2)
                {
                    this.m_board.Master.OnTransferDataStatus += new Master.EventHandler(this.OnTransferDataStatus);
                    try
                    {
                        bool stop_loop_forever = this.RunMasterOperation(this.m_board, this.m_board.Master, this.m_dorlenex_master, this.m_smb_master, master.m_board_values.MasterValues.LoopForever);
                        if (stop_loop_forever)
                        {
                            return EExitState.EXIT_API_EXCEPTION;
                        }
                        else
                        {
                            return EExitState.EXIT_SUCCESS;
                        }
                    }
                    finally
                    {
                        this.m_board.Master.OnTransferDataStatus -= new Master.EventHandler(this.OnTransferDataStatus);
                    }
                }

                // the message list is converted into an array to address each element directly
                object[] list = master.GetMessageList().ToArray();

                this.ControlStateOfStatusBar(m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ACTIVE);
                this.m_max_message_count = list.Length;
                this.m_board.Master.OnTransferDataStatus += new brabevex.I2cApi.DotNet.Master.EventHandler(this.OnTransferDataStatus);
                MasterMessageList i2c_message_list = null;
                SmbMasterMessage smb_message = null;
                DorlenexMasterMessage dorlenex_message = null;
                IApiInstruction api_instruction = null;

                // An empty list disables looping at once, so the do-while below runs a single
                // pass.
                if (list.Length != 0)
                {
                    m_loop_forever = m_function_window.m_board_values.MasterValues.LoopForever;
                }
                else
                {
                    DisableSendLoop((MasterFunctionWindow)m_function_window);
                }

                do
                {
                    this.m_current_message_count = 0;
                    while (this.m_current_message_count < list.Length)
                    {
                        try
                        {
                            mst_result = EMasterResult.VOID;
                            data_not_sent = false;

                            // watchdog in us
                            this.m_board.Master.Watchdog = 5;

                            // Each element is tried as four types. The if chain below dispatches
                            // on the first non-null one in this order, and an element of none of
                            // these types throws.
                            i2c_message_list = list[this.m_current_message_count] as MasterMessageList;
                            smb_message = list[this.m_current_message_count] as SmbMasterMessage;
                            dorlenex_message = list[this.m_current_message_count] as DorlenexMasterMessage;
                            api_instruction = list[this.m_current_message_count] as IApiInstruction;

                            if (i2c_message_list != null)
                            {
                                this.m_board.Master.TransferData(i2c_message_list);
                                mst_result = EMasterResult.SUCCESS;
                            }
                            else if (smb_message != null)
                            {
                                smb_message = list[this.m_current_message_count] as SmbMasterMessage;

                                if (smb_message != null && this.m_smb_master != null)
                                {
                                    this.m_smb_master.TransferData(smb_message);
                                    mst_result = EMasterResult.SUCCESS;
                                }
                            }
                            else if (dorlenex_message != null)
                            {
                                dorlenex_message = list[this.m_current_message_count] as DorlenexMasterMessage;
                                
                                if (dorlenex_message != null)
                                {
                                    if (this.m_dorlenex_master != null)
                                    {
                                        this.m_dorlenex_master.TransferData(dorlenex_message);
                                        mst_result = EMasterResult.SUCCESS;
                                    }
                                    else
                                    {
                                        // A missing DORLENEX master becomes a license exception, so it
                                        // is handled like the other per-message errors.
                                        throw new ExceptionDorlenexLicense();
                                    }
                                }
                            }
                            else if (api_instruction != null)
                            {
                                api_instruction.Reset();
                                mst_result = EMasterResult.SUCCESS;
                            }
                            else
                            {
                                throw new System.Exception("Unsupported Command");
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionDorlenexLicense api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.ERROR;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterAddress api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.ADDRESS_NOT_ACKNOWLEDGED;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterIncompleteRx api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.INCOMPLETE_RX;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterIncompleteTx api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.INCOMPLETE_TX;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterInvalidTransfer api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.INVALID_TRANSFER;
                            this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterInvalidBitrate api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.ERROR;
                            this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterNotSupported api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.ERROR;
                            this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterRunning api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.ERROR;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterTimeout api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.TIMEOUT;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterI2cProtocol api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.I2C_PROTOCOL_ERROR;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionI2cVcc api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.NO_I2C_VCC;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterArbitration api_exception)
                        {
                            // With StopOnArbitrationLost off, a lost arbitration is not reported.
                            // data_not_sent skips storing a result, and the index is stepped back
                            // below, so the same message is sent again.
                            if (this.m_function_window.m_board_values.MasterValues.StopOnArbitrationLost)
                            {
                                this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnArbitrationLost);
                                mst_result = EMasterResult.ARBITRATION_LOST;
                                if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                                {
                                    this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                                }
                            }
                            else
                            {
                                data_not_sent = true;
                                mst_result = EMasterResult.SUCCESS; //faked SUCCESS to add the message into master.Data
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterWatchdogTimeout api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.TIMEOUT;
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError)
                            {
                                this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                            }

                            // check if the server is still available.
                            if (FindHardware(this.m_list_of_remote_boards, this.m_hardware_info))
                            {
                                m_board.Open(this.m_hardware_info);
                            }
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionSmbI2cAddress api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.SMB_ADDRESS_ERROR;
                            this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterSmbPecFailed api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.SMB_PACKET_ERROR;
                            this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                        }
                        catch (brabevex.I2cApi.DotNet.ExceptionMasterSmbInvalidSize api_exception)
                        {
                            this.SendMasterException(api_exception, m_function_window.m_board_values.MasterValues.StopOnError);
                            mst_result = EMasterResult.SMB_INVALID_SIZE;
                            this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                        }
                        catch (brabevex.I2cApi.DotNet.Exception api_exception)
                        {
                            this.SendMasterException(api_exception, true);
                            mst_result = EMasterResult.ERROR;
                            exit_state = EExitState.EXIT_API_EXCEPTION;
                            this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                        }

                        // Unless the message is being resent, its result is stored in the window's
                        // master results, then the message locals are reset for the next element.
                        if (!data_not_sent)
                        {
                            if (i2c_message_list != null)
                            {
                                ((MasterFunctionWindow)this.m_function_window).Master.SetResult(mst_result, list[this.m_current_message_count]);
                            }
                            else if (smb_message != null)
                            {
                                ((MasterFunctionWindow)this.m_function_window).Master.SetResult(mst_result, list[this.m_current_message_count]);
                            }
                            else if (dorlenex_message != null)
                            {
                                ((MasterFunctionWindow)this.m_function_window).Master.SetResult(mst_result, list[this.m_current_message_count]);
                            }
                            else if (api_instruction != null)
                            {
                                ((MasterFunctionWindow)this.m_function_window).Master.SetResult(mst_result, list[this.m_current_message_count]);
                            }
                            else
                            {
                                throw new System.Exception("Unsupported Command!");
                            }

                            smb_message = null;
                            i2c_message_list = null;
                            dorlenex_message = null;
                        }

                        //Exit for loop if stop button is pressed
                        if (!this.Enabled)
                        {
                            this.m_loop_forever = false;
                            ((MasterFunctionWindow)this.m_function_window).Master.SetResult(EMasterResult.LOOP_FINISHED, null);
                            mst_result = EMasterResult.DATA_NOT_SENT;
                        }

                        //Important Block!
                        //In case of an error while sending the message all other messages are set to Result::DATA_NOT_SENT.
                        if (mst_result != EMasterResult.SUCCESS)
                        {
                            if (this.m_function_window.m_board_values.MasterValues.StopOnError ||
                                ((mst_result == EMasterResult.ARBITRATION_LOST && this.m_function_window.m_board_values.MasterValues.StopOnArbitrationLost)
                                    || exit_state != EExitState.EXIT_SUCCESS || mst_result == EMasterResult.DATA_NOT_SENT))
                            {
                                // Example: five messages with an error on index 1 under
                                // StopOnError. The index becomes 2, messages 2, 3 and 4 get
                                // DATA_NOT_SENT, and after the final increment the index is 6, so
                                // the inner loop ends.
                                if (!data_not_sent)
                                {
                                    this.m_current_message_count++;
                                }

                                while (this.m_current_message_count < list.Length)
                                {
                                    ((MasterFunctionWindow)this.m_function_window).Master.SetResult(EMasterResult.DATA_NOT_SENT, list[this.m_current_message_count]);
                                    this.m_current_message_count++;
                                }
                            }

                            if (mst_result == EMasterResult.ARBITRATION_LOST)
                            {
                                // After a lost arbitration that was reported, the loop waits 100
                                // ms before the next message.
                                System.Threading.Thread.Sleep(100);
                            }
                            
                        }
                        else
                        {
                            // After a successful message, the dialog is refreshed without hardware
                            // access.
                            this.ControlDialogSettings(false);
                        }

                        if (data_not_sent)
                        {
                            this.m_current_message_count--;
                        }

                        this.m_current_message_count++;
                    }

                    // A pass without looping disables the send loop, reports the list as completed
                    // and returns the UI to its idle state.
                    if (!this.m_loop_forever)
                    {
                        this.DisableSendLoop((MasterFunctionWindow)m_function_window);
                    }

                    ((MasterFunctionWindow)this.m_function_window).Master.SetResult(EMasterResult.LIST_COMPLETED, null);

                    if (!this.m_loop_forever)
                    {
                        this.StopMaster(this, null);
                        this.ControlStateOfStartStopButton(EStartStop.ACCESS_NOT_ACTIVE, this.AdcStateStartStop);
                        this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
                        this.ClearStatusbarMiscInfo(this.m_function_window.WindowNumber);
                    }
                }
                while (m_loop_forever);

                return exit_state;
            }
            catch (System.NullReferenceException e)
            {
                this.Enabled = false;
                Framework.ExceptionHandler(e, "I2C-API Call Error (Wait For Data Event Access)", "ApiThread", "BoardMasterAccessActive()", Framework.EExceptionPriority.NORMAL);

                return EExitState.EXIT_SYSTEM_EXCEPTION;
            }
            finally
            {
                try
                {
                    // The progress handler is detached again and a failure to do so is ignored.
                    // This also covers the MASTER_2 path, which detaches it in its own finally.
                    this.m_board.Master.OnTransferDataStatus -= new Master.EventHandler(this.OnTransferDataStatus);
                }
                catch (System.Exception) //should never happen 
                {
                }

                this.DisableSendLoop((MasterFunctionWindow)m_function_window);

                // release current and total progress
                m_current_position = 0;
                // The progress values are reset so the progress text stays empty until the next
                // transfer.
                m_max_position = 0;
                // Informs the main thread that the op is finished
                this.m_api_connection.BoardThreadActive = false;
                ((Framework)Framework.m_framework_handle).BeginInvoke(((Framework)Framework.m_framework_handle).OnIdleCall, new object[] { this, null });
            }
        }

        /// <summary>This method active messageboxes with content in 'e'</summary>
        /// <param name="e">This is cean exception.</param>
        /// <param name="displayMessage">When 'true' the messages are enabled.</param>
        private void SendMasterException(System.Exception e, bool displayMessage)
        {
            // With displayMessage true the handler gets a caption, and with false it gets null.
            // Both calls use MEDIUM priority.
            if (displayMessage)
            {
                Framework.ExceptionHandler(e, "Active I2C-Master transfer", "ApiThread", "BoardMasterAccessActive()", Framework.EExceptionPriority.MEDIUM);
            }
            else
            {
                Framework.ExceptionHandler(e, null, "ApiThread", "BoardMasterAccessActive()", Framework.EExceptionPriority.MEDIUM);
            }
        }
        //-----
        /// <summary>This method establishes all settings the tracer needs to get data from board.</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState EstablishTracerSettings()
        {
            try
            {
                // clear the list memory
                if (this.m_function_window.m_board_values.TracerValues.ClearListAtStart)
                {
                    lock (this.m_function_window.m_board_values.TracerValues.TracerMessagelist)
                    {
                        this.m_function_window.m_board_values.TracerValues.TracerMessagelist.Clear();
                    }
                    this.TriggerNewData();

                    lock (this.m_function_window.m_board_values.AdcDataList)
                    {
                        this.m_function_window.m_board_values.AdcDataList.Clear();
                    }
                    if (this.m_function_window.m_board_values.BoardHardwareInfo.adc)
                    {
                        this.TriggerNewAdcData();
                    }

                    lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                    {
                        this.m_function_window.m_board_values.TracerValues.TestpinList.Clear();
                    }
                    this.TriggerNewTestPinData();
                }

                // update i2c address lists
                if (this.m_function_window.m_board_values.TracerValues.EnableAddressFilter)
                {
                    this.m_board.Tracer.DisableAllAddresses();
                    for (ushort i = 0; i < this.m_function_window.m_board_values.TracerValues.AddressList.Count; i++)
                    {
                        this.m_board.Tracer.EnableAddress((I2cAddress)this.m_function_window.m_board_values.TracerValues.AddressList[i]);
                    }
                }
                else
                {
                    this.m_board.Tracer.EnableAllAddresses();
                }

                // setup controlls
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_ACTIVE, this.AdcStateStartStop);

                // go into a loop
                return this.BoardTracerAccessActive();
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                Framework.ExceptionHandler(e, "I2C-API Call Error (Set 'Tracer' I2C-Address filter failed.)", "APIThread", "EstablishTracerSettings()", Framework.EExceptionPriority.MEDIUM);
                this.Enabled = false;
                return EExitState.EXIT_API_EXCEPTION;
            }
            catch (System.NullReferenceException e)
            {
                Framework.ExceptionHandler(e, "I2C-API Call Error (Establish settings failure)", "APIThread", "EstablishTracerSettings()", Framework.EExceptionPriority.NORMAL);
                this.Enabled = false;
                return EExitState.EXIT_SYSTEM_EXCEPTION;
            }
        }
        //-----
        /// <summary>This method updates the values and resets all showstoppers. When there are errors no adc operation will start.</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState EstablishAdcSettings()
        {
            try
            {
                // A fresh AdcData for each run, and the ADC button shows active. Without an ADC
                // nothing happens, and success is still returned.
                if (this.m_adc_available)
                {
                    this.m_adc_data = new AdcData();
                    this.ControlStateOfStartStopButton(this.StateStartStop, EStartStop.ACCESS_ACTIVE);
                }

                return EExitState.EXIT_SUCCESS;
            }
            catch (System.NullReferenceException e)
            {
                Framework.ExceptionHandler(e, "Failed to establish ADC settings", "APIThread", "EstablishAdcSettings()", Framework.EExceptionPriority.NORMAL);
                return EExitState.EXIT_SYSTEM_EXCEPTION;
            }
        }
        //-----
        /// <summary>This method establish all settings the master needs to get data from board.</summary>
        /// <returns>When method was executed without any error, it returns 'EXIT_SUCCESS'. When an error occured, the return value is 'EXIT_API_EXCEPTION'.</returns>
        private EExitState EstablishMasterSettings()
        {
            // The master button shows active, then the transfer runs on this thread until it
            // finishes or is stopped.
            this.ControlStateOfStartStopButton(EStartStop.ACCESS_ACTIVE, this.AdcStateStartStop);
            return this.BoardMasterAccessActive();
        }
        //-----
        /// <summary>This method creates a dialog for every active method.</summary>
        /// <param name="full_access">When 'true' hardware reconfiguration is enabled.</param>
        private void ControlDialogSettings(bool full_access)
        {
            // The supply voltage and the bus line state are read first, so the dialog shows
            // current board values.
            this.GetI2cVcc();
            this.GetSclSdaStatus();
            // DialogDataAccess is read once into a local, so every bit check below sees the same
            // value. Bit 4 selects the close branch, and otherwise bits 1 and 2 select the refresh
            // steps.
            uint temp_DialogDataAccess = this.m_function_window.m_board_values.DialogDataAccess;
            #region close dialog
            if ((temp_DialogDataAccess & 4u) == 4u)
            {
                try
                {
                    #region Getting dialog values
                    try
                    {
                        //Check if more than one document wants to change the current hardware settings
                        full_access &= this.m_function_window.CheckOnUniqueAccess(this.m_function_window, ((HardwareOptionsDialog)this.m_function_window.m_board_values.WindowDialog).DialogType);
                    }
                    catch (System.Exception e)
                    {
                        Framework.ExceptionHandler(e, null, "APIThread", "ControlDialogSettings(...)", Framework.EExceptionPriority.LOW);
                        full_access = false;
                    }

                    // With OK and full access, SetValues writes the dialog into the board. On
                    // success the shared board entry takes the new values, and on failure the user
                    // is told.
                    if (this.m_function_window.m_board_values.ResultOfDialog == DialogResult.OK)
                    {
                        if (full_access)
                        {
                            try
                            {
                                if (!((HardwareOptionsDialog)this.m_function_window.m_board_values.WindowDialog).SetValues((HardwareOptionsDialog)m_function_window.m_board_values.WindowDialog, this.m_board))
                                {
                                    string info;
                                    info = ToolMethods.BuildHardwareInfo(this.m_function_window.m_board_values.BoardHardwareInfo.board_type, this.m_function_window.m_board_values.BoardHardwareInfo.serial_number);
                                    Framework.MessageBoxShow(m_function_window, "You tried to change some hardware settings on the " + info + ".\r\nThe action due to a hardware malfunction failed (e.g. missing I2C voltage).", "Change Hardware Settings");
                                }
                                else
                                {
                                    // update list for status of board configurations
                                    this.UpdateBoardUpdateList(this.m_function_window.m_board_values.BoardHardwareInfo, this.m_function_window.m_board_values.HardwareValues);
                                }
                            }
                            catch (brabevex.I2cApi.DotNet.Exception e)
                            {
                                Framework.ExceptionHandler(e, "Write Hardware Settings", "APIThread", "ControlDialogSettings(...)", Framework.EExceptionPriority.NORMAL);
                            }
                        }

                        // Of the dialog types, only TYPE_HARDWARE makes the window match its
                        // settings again here.
                        switch (((HardwareOptionsDialog)m_function_window.m_board_values.WindowDialog).DialogType)
                        {
                            case HardwareOptionsDialog.ETypeOfDialog.TYPE_ADC:
                                //adc will be reloaded in next BoardTracerAccessActive() call
                                break;
                            case HardwareOptionsDialog.ETypeOfDialog.TYPE_WINDOW:
                                switch (this.m_window_type)
                                {
                                    case I2cStudioDoc.DocumentType.TRACER:
                                        break;
                                    case I2cStudioDoc.DocumentType.MASTER:
                                        break;
                                    case I2cStudioDoc.DocumentType.SCRIPT:
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case HardwareOptionsDialog.ETypeOfDialog.TYPE_HARDWARE:
                                this.m_function_window.MatchHardwareSettings(this.m_function_window);
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion
                }
                catch (System.Exception e)
                {
                    Framework.ExceptionHandler(e, null, "APIThread", "ControlDialogSettings(...)", Framework.EExceptionPriority.LOW);
                }
                finally
                {
                    // The dialog is closed and its reference cleared. If there is no dialog to
                    // close, the error is reported and the process exits with code 1.
                    // DialogDataAccess is then set to 8.
                    bool dialog_closed = false;


                    if (this.m_function_window != null && this.m_function_window.m_board_values != null && this.m_function_window.m_board_values.WindowDialog != null)
                    {
                        dialog_closed = true;
                        ((HardwareOptionsDialog)this.m_function_window.m_board_values.WindowDialog).CloseDialog();
                    }

                    //crashy workaround
                    if (!dialog_closed)
                    {
                        Framework.ExceptionHandler(new System.Exception("Close Dialog failed.\r\nThe application will be terminated."), "Close exception", "APIThread", "ControlDialogSettings(...)", Framework.EExceptionPriority.NORMAL);
                        System.Environment.Exit(1);
                    }

                    this.m_function_window.m_board_values.WindowDialog = null;
                    this.m_function_window.m_board_values.DialogDataAccess = 8u;
                }
            }
            #endregion
            #region refresh dialog
            else
            {
                try
                {
                    #region Setting Values of Open Dialog
                    // Bit 1 passes the access level to the open dialog. Bit 2 then reads its
                    // values, and with full access a TYPE_WINDOW dialog triggers
                    // CompareHardwareSettings.
                    if ((temp_DialogDataAccess & 1u) == 1u)
                    {
                        //Check if more than one document wants to change the current hardware settings
                        full_access &= m_function_window.CheckOnUniqueAccess(m_function_window, ((HardwareOptionsDialog)m_function_window.m_board_values.WindowDialog).DialogType);
                        ((HardwareOptionsDialog)m_function_window.m_board_values.WindowDialog).SetControlAccess(full_access);

                        #region Getting Values of Open Dialog
                        if ((temp_DialogDataAccess & 2u) == 2u)
                        {
                            if (!((HardwareOptionsDialog)m_function_window.m_board_values.WindowDialog).GetValues((HardwareOptionsDialog)m_function_window.m_board_values.WindowDialog, full_access))
                            {
                                Framework.MessageBoxShow(m_function_window, "Read settings failed.", "Get settings");
                            }

                            //acces on hardware settings in the window and not in the adc dialog
                            if (full_access)
                            {
                                //compare the new from the user defined (m_board_values) values with the hardware values
                                if ((int)((HardwareOptionsDialog)m_function_window.m_board_values.WindowDialog).DialogType == (int)HardwareOptionsDialog.ETypeOfDialog.TYPE_WINDOW)
                                {
                                    this.CompareHardwareSettings();
                                }
                            }
                            else
                            {
                                this.m_function_window.m_board_values.DialogDataAccess = 2u;
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                catch (System.Exception e)
                {
                    Framework.ExceptionHandler(e, null, "APIThread", "ControlDialogSettings(...)", Framework.EExceptionPriority.LOW);
                }
                finally
                {
                    // The user settings are probably updated but the settings need to be reloaded to avoid randomly modifications
                    this.m_function_window.m_board_values.DialogDataAccess = 8u;
                }
            }
            #endregion
        }
        //-----
        /// <summary>This method reconnect with the I2C-API and gets new values from the board.</summary>
        private void GetI2cVcc()
        {
            // 65535 is stored when there is no board or the read fails. Otherwise the board's
            // value is stored only when it differs from the current one.
            if (this.m_board == null)
            {
                this.m_function_window.m_board_values.I2cVcc = 65535;

                return;
            }

            ushort i2c_vcc = 65535;
            try
            {
                i2c_vcc = this.m_board.I2cVcc;
            }
            catch (brabevex.I2cApi.DotNet.Exception)
            {
                this.m_function_window.m_board_values.I2cVcc = 65535;

                return;
            }

            if (this.m_function_window.m_board_values.I2cVcc != i2c_vcc)
            {
                this.m_function_window.m_board_values.I2cVcc = i2c_vcc;
            }
        }
        //-----
        /// <summary>This method gets the actual statusbit scl sda setting from the board and update the dialog if change of this bits are detected.</summary>
        private void GetSclSdaStatus()
        {
            Board.I2cBusStates i2c_bus_state;
            try
            {
                //get I2cBusState
                if (this.m_board == null)
                {
                    this.m_function_window.m_board_values.SclSdaStatus = 0;
                }
                else
                {
                    i2c_bus_state = this.m_board.I2cBusState;
                    this.m_function_window.m_board_values.SclSdaStatus = i2c_bus_state;
                }
            }
            catch (System.Exception)
            {
                this.m_function_window.m_board_values.SclSdaStatus = 0;
            }
        }
        //-----
        /// <summary>Reset tool visualization to error occured</summary>
        private void ResetToolAndStatusbar()
        {
            // Used at the start of every open attempt and after errors, so the UI does not show a
            // usable board while none is open.
            this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
            this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_ERROR);
        }
        //-----
        /// <summary>This method clears the testpin list. (In Tracer only.)</summary>
        private void TestPinListClear()
        {
            // When a tracer clear and an ADC clear are both pending, ResetLists is cleared as
            // well.
            if (this.ClearTracerMessageList && this.ClearAdcList)
            {
                this.ResetLists = false;
            }

            #region manages the testpin message clearance on the netwerk thread
            //manages the testpin message clearance
            if (this.ClearTracerMessageList)
            {
                // Workaround: Remove items directly from list, ui will be update, because the number of items in the list
                // changes. Setting the observer signal is not working since the signaling events are not removing the items.
                this.ClearTracerMessageList = false;
                // The message list and the test pin list are cleared under their own locks, and a
                // refresh is queued for each.
                lock (this.m_function_window.m_board_values.TracerValues.TracerMessagelist)
                {
                    this.m_function_window.m_board_values.TracerValues.TracerMessagelist.Clear();
                }
                this.TriggerNewData();

                lock (this.m_function_window.m_board_values.TracerValues.TestpinList)
                {
                    this.m_function_window.m_board_values.TracerValues.TestpinList.Clear();
                }
                this.TriggerNewTestPinData();
            }
            // The ADC list is cleared, the status shows disabled, and the ADC view is refreshed on
            // boards with an ADC.
            if (this.ClearAdcList)
            {
                this.ClearAdcList = false;
                lock (this.m_function_window.m_board_values.AdcDataList)
                {
                    this.m_function_window.m_board_values.AdcDataList.Clear();
                }

                this.ControlStateOfStatusBar(this.m_function_window.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
                if (this.m_function_window.m_board_values.BoardHardwareInfo.adc)
                {
                    this.TriggerNewAdcData();
                }
            }
            #endregion
        }
        //-----
        /// <summary>This method updates the statusbar info field</summary>
        /// <param name="message_index">The actually active message.</param>
        /// <param name="message_count">The total message count</param>
        private void DisplayMasterTransferStatus(int message_index, int message_count)
        {
            try
            {
                if (message_index >= 0 && message_index <= message_count && message_count > 0)
                {
                    int percent = ((message_index + 1) * 100 / message_count);
                    string status;
                    status = "Message: " + (message_index + 1) + "/" + message_count + "  Progress: " + percent + "%";
                    this.m_statusbar_control.SetMiscInfo(this.m_function_window.WindowNumber, status);
                }
                else
                {
                    this.m_statusbar_control.SetMiscInfo(this.m_function_window.WindowNumber, "");
                }
            }
            catch (System.Exception) { /* ignore */ }
        }
        //-----
        /// <summary>This method updates the statusbar info field</summary>
        private void DisplayMasterTransferStatus()
        {
            try
            {
                // Example: m_max_position 200 and m_current_position 50 give 100.0 / 200 * 50 = 25
                // percent, shown with message m_current_message + 1 of m_max_message_count. Any
                // exception is ignored.
                if (m_max_position > 0 && m_max_message_count > 0)
                {
                    String info;
                    info = "Message: " + (m_current_message + 1) + "/" + m_max_message_count + "  Progress: " + (int)(100.0 / m_max_position * m_current_position) + "%";
                    this.m_statusbar_control.SetMiscInfo(this.m_function_window.WindowNumber, info);
                }
                else
                {
                    this.m_statusbar_control.SetMiscInfo(this.m_function_window.WindowNumber, "");
                }
            }
            catch (System.Exception) { /* ignore */ }
        }
        //-----
        /// <summary>This methods provides an easy way to make find suitable boards.</summary>
        /// <param name="list_of_boards">This is the list of boards that we are looking for.</param>
        /// <param name="hardware_info">This is the board we are currently using.</param>
        /// <returns>When 'true' there is an interface to the I2C-API.</returns>
        private bool FindHardware(List<HardwareInfo> list_of_boards, HardwareInfo hardware_info)
        {
            // An empty board list or a missing hardware info gives false.
            if (list_of_boards == null || list_of_boards.Count <= 0)
            {
                return false;
            }

            if (hardware_info == null)
            {
                return false;
            }

            bool found;
            foreach (HardwareInfo board in list_of_boards)
            {
                // A board matches on IP address, serial number and board type. m_hardware_info is
                // replaced by the list entry, so later opens use that entry.
                if (hardware_info.ip_address == board.ip_address && hardware_info.serial_number == board.serial_number && hardware_info.board_type == board.board_type)
                {
                    this.m_hardware_info = board;
                    found = true;
                    return found;
                }
            }

            return false;
        }
        //-----
        /// <summary>This method executes a set of "master" commands.</summary>
        /// <param name="MasterFunctionWindow">This is one object of a window containing the "master" commands.</param>
        private void DisableSendLoop(MasterFunctionWindow MasterFunctionWindow)
        {
            // Clearing m_loop_forever ends the outer loop of the older master path after the
            // current pass, and the window is told that the loop finished.
            this.m_loop_forever = false;
            MasterFunctionWindow.Master.SetResult(EMasterResult.LOOP_FINISHED, null);
        }
        //-----
        /// <summary>This method initializes the API thread.</summary>
        private void InitializeApiThread()
        {
            //register the events for board remote based events
            this.m_board_remote.OnBoardAddedRemoved += new BoardRemote.EventHandler(this.RemoteBoard_OnBoardAddedRemoved);

            if (this.m_statusbar_control == null)
            {
                // The status bar control is created only when none exists yet.
                this.m_statusbar_control = StatusBarControl.CreateStatusBarControlInstance(null, null, true);
            }
        }
        //-----
        /// <summary>This method returns true when testpin inputs are anabled in the window.</summary>
        private bool InputTestPinsEnabled()
        {
            return this.m_function_window.m_board_values.TracerValues.InputTestpinsEnabled;
        }
        //-----
        /// <summary>This methode checks if a class is supported by the board. In case the value is not avaiable a default is returned.</summary>
        /// <param name="value_list">This class containes a list of supported values of a hardware feature.</param>
        /// <param name="software_value">This is a value of the software that must be verified.</param>
        /// <returns>The method checks if the values is the same. If the value is not supported it returns 'false' and the default of the Framework is set.</returns>
        private bool IsValueSupported<T>(ArrayList value_list, T software_value) where T:System.IComparable
        {
            int it;
            // Each element is cast to T and compared with Equals. An element that is not a boxed T
            // makes the cast throw. Example: with {50, 100, 200}, a value of 100 stops at index 1
            // and returns true, while 75 runs to index 3, which equals Count, and returns false.
            // An empty list gives false.
            for (it = 0; it < value_list.Count; it++)
            {
                if (((T)value_list[it]).Equals(software_value))
                {
                    break;
                }
            }

            if (it == value_list.Count)
            {
                return false;
            }

            return true;
        }
        //-----
        /// <summary>This methode marks that value of a board was set to default.</summary>
        /// <param name="hardware_info">This is the hardware identifyer.</param>
        /// <param name="update_state">This marks an update of hardware valus from console to software occures.</param>
        private void MarkBoardValuesUpdateFlag(HardwareInfo hardware_info, bool update_state)
        {
            // Sets the flag on each entry that matches the board's serial number and type, without
            // stopping at the first match.
            for (int i = 0; i < m_board_update_status_list.Count; i++)
            {
                if (m_board_update_status_list[i].SerialNumber == hardware_info.serial_number && m_board_update_status_list[i].BoardType == hardware_info.board_type)
                {
                    m_board_update_status_list[i].BoardValuesSet = update_state;
                }
            }
        }
        //-----
        /// <summary>This method updates the userinterface of memorized settings.</summary>
        /// <param name="hardware_info">This is used to determine the board configuration.</param>
        /// <param name="hardware_values">These are the actual hardware values.</param>
        private void UpdateBoardUpdateList(HardwareInfo hardware_info, HardwareValues hardware_values)
        {
            // Stores the new values in each matching entry, so later comparisons on the same board
            // use the values written through the dialog.
            for (int i = 0; i < m_board_update_status_list.Count; i++)
            {
                if (m_board_update_status_list[i].SerialNumber == hardware_info.serial_number && m_board_update_status_list[i].BoardType == hardware_info.board_type)
                {
                    m_board_update_status_list[i].UpdateHardwareValues(hardware_values);
                }
            }
        }
        #endregion
        #region EventFunctions
        /// <summary>This method gives the ability to stop the thread when it is not in use.</summary>
        /// <param name="board_remote">This object allows to disover existing hardware and create a broad for a valid device.</param>
        private void RemoteBoard_OnBoardAddedRemoved(BoardRemote board_remote)
        {
            // It only stores the new list and sets TryNewHardware, and WaitForScheduler does the
            // search on its next pass.
            this.ListOfRemoteBoards = board_remote.ListOfBoards;
            this.TryNewHardware = true;
        }
        //-----
        /// <summary>This method checks of the 'filter' is active and sets the class 'TracerValues::EnableAddressFilter'.</summary>
        /// <param name="filter_status">When this is 'false' only different addresses are shown.</param>
        private void UpdateI2cAddressFilterStatus(Boolean filter_status)
        {
            // Copies the filter state into the document. ReloadSettings and
            // EstablishTracerSettings apply it to the board.
            if (filter_status)
            {
                this.m_function_window.m_board_values.TracerValues.EnableAddressFilter = true;
            }
            else
            {
                this.m_function_window.m_board_values.TracerValues.EnableAddressFilter = false;
            }
        }
        //-----
        /// <summary>This method updates the state of a listbox with command histories.</summary>
        /// <param name="sender">This is the backreference to the window class.</param>
        /// <param name="ea">This object contains a class with history list content.</param>
        public void UpdateListOfBoards(object sender, APIThreadEventArgs ea)
        {
            // The current list is emptied, then replaced by a clone of the list in the event args.
            // The property setter takes its own lock as well.
            lock (this.m_lock_update_list_of_boards)
            {
                this.ListOfRemoteBoards.Clear();
                this.ListOfRemoteBoards = GenericContainerClone.ListClone(ea.ListOfRemoteBoards);
            }
        }
        //-----
        /// <summary>This method gets an event from remote thread to clear the adc list.</summary>
        /// <param name="sender">This is the backreference to the window class.</param>
        /// <param name="ea">This parameter contains some additional information about the event..</param>
        private void AdcListClear(object sender, EventArgs ea)
        {
            // Only sets the flag. The worker does the clearing.
            this.ClearAdcList = true;
        }

        /// <summary>This method gets an event from remote thread to clear the tracermessage list.</summary>
        /// <param name="sender">This is the backreference to the window class.</param>
        /// <param name="ea">This parameter contains some additional information about the event..</param>
        private void TracerMessageListClear(object sender, EventArgs ea)
        {
            // An ADC clear is requested together with the message clear whenever ADC captures
            // exist.
            int adc_list_count = 0;
            lock (this.m_function_window.m_board_values.AdcDataList)
            {
                adc_list_count = m_function_window.m_board_values.AdcDataList.Count;
            }
            // If more than one adc trigger set was transfered, gui would be buggy. In this case, the lists must have identical count.
            if (adc_list_count > 0)
            {
                this.AdcListClear(sender, ea);
            }
            this.ClearTracerMessageList = true;
        }
        //-----
        /// <summary>This method gives the ui the change to load it's values.</summary>
        /// <param name="sender">This is the backreference to the window class.</param>
        /// <param name="eA">This parameter contains some additional information about the event..</param>
        private void FormLoadEvent(object sender, System.EventArgs eA)
        {
            try
            {
                // Runs on the UI thread. If close was already signalled, Close runs here, and
                // m_event_load is still set so WaitForLoad leaves its wait. The later Close call
                // from the worker returns at once because of m_closed.
                if (this.m_event_close.WaitOne(0, true))
                {
                    this.Close();
                }

                this.m_event_load = true;
            }
            catch (System.NullReferenceException e)
            {
                Framework.ExceptionHandler(e, "I2C-API Call Error (Output Is Waiting Event Access)", "ApiThread", "FormLoadEvent(...)", Framework.EExceptionPriority.HIGH);
            }
        }
        //-----
        /// <summary>This method shows the window.</summary>
        /// <param name="sender">This is the backreference to the window class.</param>
        /// <param name="ea">This parameter contains some additional information about the event.</param>
        private void ChangeVisible(object sender, System.EventArgs ea)
        {
            // When the window becomes visible, the stored button states are sent again, so the
            // toolbar matches this window.
            this.Visible = ((FunctionWindow)sender).Visible;
            if (this.Visible)
            {
                this.ControlStateOfStartStopButton(this.StateStartStop, this.AdcStateStartStop);
            }
        }
        //-----
        /// <summary>This method clears the spacer in the statusbar.</summary>
        /// <param name="window_number">This is the identifier of the window where the memerganti needs to get cleared.</param>
        private void ClearStatusbarMiscInfo(int window_number)
        {
            // Empties the progress text in this window's status bar panel.
            this.m_statusbar_control.ClearMiscInfo(window_number);
        }
        //-----
        /// <summary>This method is for callbacks from within the same thread.</summary>
        /// <param name="currentPosition">This is the current position of the function that monitors the workload.</param>
        /// <param name="maxPosition">This is the maximum position to complete the job.</param>
        /// <param name="result">This is the result status if a process should be cancelled.</param>
        private void OnTransferDataStatus(uint currentPosition, uint maxPosition, ref bool result)
        {
            try
            {
                // Called by the API during a master transfer. The positions and counters are
                // copied so DisplayMasterTransferStatus can build the progress text.
                this.m_current_position = currentPosition;
                this.m_max_position     = maxPosition;
                this.m_current_message  = this.m_current_message_count;
                this.m_max_message      = this.m_max_message_count;

                DisplayMasterTransferStatus();

                // result is set to the current value of Enabled, and to false on any exception.
                if (this.Enabled)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (System.Exception) { result = false; }
        }
        //-----
        /// <summary>This method can be triggered by the main window and the window itself.</summary>
        /// <param name="sender">The String is probably enpty in this case. The value is nor relevant.</param>
        /// <param name="ea">This contains the command for the thread in an event based schedule.</param>
        private void StartTracer(object sender, System.EventArgs ea)
        {
            // m_tracer_started_first is set only when no ADC run is active, so starting the tracer
            // during an ADC run leaves that flag unchanged.
            this.Enabled = true;
            if (AdcState == EADC_STATE.ADC_NOT_ACTIVE || AdcState == EADC_STATE.ADC_CANCEL)
            {
                this.m_tracer_started_first = true;
            }

            // The shared board entry is marked busy to match Enabled.
            this.SetBoardWorkingState(this.Enabled);
        }
        //-----
        /// <summary>This method can be triggered by the main window and the window itself.</summary>
        /// <param name="sender">The String is probably enpty in this case. The value is nor relevant.</param>
        /// <param name="ea">This contains the command for the thread in an event based schedule.</param>
        private void StopTracer(object sender, System.EventArgs ea)
        {
            try
            {
                // Only acts while running. With an ADC run active, it also requests ADC_CANCEL and
                // disables both buttons. Otherwise the tracer button becomes startable again.
                if (this.Enabled)
                {
                    this.Enabled = false;
                    if (this.AdcState != EADC_STATE.ADC_NOT_ACTIVE && this.AdcState != EADC_STATE.ADC_CANCEL)
                    {
                        this.StopAdc(this, null);
                        this.ControlStateOfStartStopButton(EStartStop.ACCESS_DISABLED, EStartStop.ACCESS_DISABLED);
                    }
                    else
                    {
                        this.ControlStateOfStartStopButton(EStartStop.ACCESS_NOT_ACTIVE, this.AdcStateStartStop);
                    }

                    this.m_tracer_started_first = false;
                }
            }
            finally
            {
                // The busy mark is updated even when the tracer was not running.
                this.SetBoardWorkingState(this.Enabled);
            }
        }
        //-----
        /// <summary>This method is the start adc function and an iirg will trigger the adc to start.</summary>
        /// <param name="sender">The String is probably enpty in this case. The value is not relevant.</param>
        /// <param name="ea">This contains the command for the thread in an event based schedule.</param>
        private void StartAdc(object sender, System.EventArgs ea)
        {
            // ADC_START is picked up by ControlStateOfAdc only while the tracer loop is running.
            if (m_adc_available)
            {
                this.AdcState = EADC_STATE.ADC_START;
            }
            else
            {
                this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
            }

            this.SetBoardWorkingState(this.Enabled);
        }
        //-----
        /// <summary>This method start the adc immediately and does not wait for a trigger event.</summary>
        /// <param name="sender">The String is probably enpty in this case. The value is nor relevant.</param>
        /// <param name="ea">This contains the command for the thread in an event based schedule.</param>
        private void StartAdcManual(object sender, System.EventArgs ea)
        {
            try
            {
                // If the tracer is off, it is switched on here and that is remembered, so the
                // ADC_CANCEL step can stop it again. The ADC is advanced from the tracer loop,
                // which therefore has to run.
                if (this.m_adc_available)
                {
                    this.AdcState = EADC_STATE.ADC_START_MANUAL;

                    if (!this.Enabled)
                    {
                        this.m_tracer_started_by_adc_manual = true;
                        this.Enabled = true;
                    }
                    else
                    {
                        this.m_tracer_started_by_adc_manual = false;
                    }
                }
                else
                {
                    this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
                }
            }
            finally
            {
                this.SetBoardWorkingState(this.Enabled);
            }

        }
        //-----
        /// <summary>This method stops the adc data transmission.</summary>
        /// <param name="sender">The String is probably enpty in this case. The value is not relevant.</param>
        /// <param name="ea">This contains the command for the thread in an event based schedule.</param>
        private void StopAdc(object sender, System.EventArgs ea)
        {
            if (m_adc_available)
            {
                // While the capture is being collected (ON_SAMPLING_COMPLETION or
                // ON_TRANSMISSION_COMPLETION), the state is left alone so those steps can finish.
                // Otherwise ADC_CANCEL is set for the next pass.
                if (this.AdcState != EADC_STATE.ADC_ON_SAMPLING_COMPLETION && this.AdcState != EADC_STATE.ADC_ON_TRANSMISSION_COMPLETION)
                {
                    this.AdcState = EADC_STATE.ADC_CANCEL;
                }
            }
            else
            {
                this.AdcState = EADC_STATE.ADC_NOT_ACTIVE;
            }

            this.SetBoardWorkingState(this.Enabled);
        }
        //-----
        /// <summary>This method can be triggered by the main window and the window itself.</summary>
        /// <param name="sender">The String is probably enpty in this case. The value is not relevant.</param>
        /// <param name="ea">This contains the command for the thread in an event based schedule.</param>
        private void StartMaster(object sender, System.EventArgs ea)
        {
            // WaitForBoardAccess sees Enabled on its next pass and starts the master transfer.
            this.Enabled = true;
            this.SetBoardWorkingState(this.Enabled);
        }
        //-----
        /// <summary>This method can be triggered by the main window and the window itself.</summary>
        /// <param name="sender">The String is probably enpty in this case. The value is not relevant.</param>
        /// <param name="ea">This contains the command for the thread in an event based schedule.</param>
        private void StopMaster(object sender, System.EventArgs ea)
        {
            // Only acts while running. It then re-enables the master button, and the shared busy
            // mark is updated in every case.
            if (this.Enabled)
            {
                this.Enabled = false;
                this.ControlStateOfStartStopButton(EStartStop.ACCESS_NOT_ACTIVE, this.AdcStateStartStop);
            }
            this.SetBoardWorkingState(this.Enabled);
        }
        //-----
        /// <summary>Set bustype button 'BusType'.</summary>
        private void BusType()
        {
            // Runs on the UI thread. The window is asked to update its bus type only when the
            // board supports SMB.
            if (this.m_function_window.m_board_values.BoardHardwareInfo.bus_type_smb)
            {
                this.m_function_window.TriggerBusType();
            }
        }
        //-----
        /// <summary>This method triggers the tracer user interface to update data from the thread.</summary>
        private void NewAdcData()
        {
            ((IDataTrigger)this.m_function_window).TriggerData(TRIGGER_TYPE.ADC_LIST);
        }
        //-----
        /// <summary>This method triggers the tracer user interface to update data from the thread.</summary>
        private void NewData()
        {
            ((IDataTrigger)this.m_function_window).TriggerData(TRIGGER_TYPE.MESSAGE_LIST);
        }
        //-----
        /// <summary>This method updates the user interface of new testpin data.</summary>
        private void NewTestPinData()
        {
            // Runs on the UI thread and repeats the input test pin check from
            // TriggerNewTestPinData.
            if (this.m_function_window.m_board_values.BoardHardwareInfo.testpins_in > 0)
            {
                ((IDataTrigger)this.m_function_window).TriggerData(TRIGGER_TYPE.TESTPIN);
            }
        }
        #endregion

        #region Definition of Delegates & Enums
        /// <summary>This delegate calls a method on the thread of the window.</summary>
        private delegate void CallDifferentThread();

        /// <summary>This delegate calls a statusbar method on the thread of the window.</summary>
        private delegate void CallGuiThreadStatusbar(int window_number);

        /// <summary>States of the ADC operation.</summary>
        private enum EADC_STATE
        {
            ADC_NOT_ACTIVE = 0,
            ADC_START = 1,
            ADC_START_MANUAL = 2,
            ADC_ON_SAMPLING_COMPLETION = 3,
            ADC_ON_TRANSMISSION_COMPLETION = 4,
            /// <summary>
            /// ControlStateOfAdc does nothing in WAIT_FOR_NEXT_STATE. Only the board callbacks or
            /// StopAdc move the state on.
            /// </summary>
            ADC_WAIT_FOR_NEXT_STATE = 5,
            ADC_CANCEL = 6,
        }

        /// <summary>Exit states of the thread methods.</summary>
        private enum EExitState
        {
            /// <summary>
            /// EXIT_CLOSE ends WaitForScheduler, EXIT_API_EXCEPTION makes WaitForBoard reopen the
            /// board, and the other values return to the WaitForScheduler loop.
            /// </summary>
            EXIT_CLOSE = 0,
            EXIT_SUCCESS = 1,
            EXIT_RECONNECT = 2,
            EXIT_API_EXCEPTION = 3,
            EXIT_SYSTEM_EXCEPTION = 4,
        }

        /// <summary>Types of windows served by the thread.</summary>
        public enum ETypeOfWindow
        {
            TYPE_START_PAGE = 0,
            TYPE_TRACER = 1,
            TYPE_MASTER = 2,
            TYPE_SCRIPT = 3,
            TYPE_UNDEFINED = 4,
        }
        #endregion
    }

    #region Definitions of enmuns
    /// <summary>
    /// Button states passed to listeners through APIThreadEventArgs. ACCESS_DISABLED is used while
    /// no board is usable or after errors, ACCESS_NOT_ACTIVE while the board is open and idle, and
    /// ACCESS_ACTIVE while a capture, ADC run or master transfer is running.
    /// </summary>
    public enum EStartStop
    {
        /// <summary>All lights deactivated</summary>
        ACCESS_DISABLED,
        /// <summary>Light on button</summary>
        ACCESS_ACTIVE,
        /// <summary>Small colored dot next to button</summary>
        ACCESS_NOT_ACTIVE
    };
    #endregion
}

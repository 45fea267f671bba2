using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
    /// <summary>
    /// Owns one board on a dedicated background thread. Calls from the GUI are posted to the worker
    /// context, and results are posted back to the GUI context captured at construction.
    /// </summary>
    public class MasterWorkerThread : IDisposable {
        #region private members

        /// <summary>
        /// Information for to aquire the board.
        /// </summary>
        HardwareInfo m_hardware_info;

        /// <summary>
        /// Scheduler list for older remote boards.
        /// </summary>
        BoardRemote.Schedulers m_scheduler_list;

        /// <summary>
        /// The board instance that is operated by the worker thread.
        /// </summary>
        Board m_board;

        /// <summary>
        /// The hardware values that belong to the board instance.
        /// </summary>
        HardwareValues m_hardware_values;
        /// <summary>
        /// Guards m_hardware_values between the property getter on the caller's thread and the
        /// worker.
        /// </summary>
        object m_hardware_values_lock;

        /// <summary>
        /// Dorlenex master instance.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        SmbMaster m_smb_master;

        /// <summary>
        /// The master values that the current master execution uses.
        /// </summary>
        MasterValues m_master_values;

        /// <summary>
        /// The Dorlenex map that the master uses to interpret Dorlenex macros & timings.
        /// </summary>
        public DorlenexMap DorlenexMap { private get; set; }

        /// <summary>
        /// The thread object.
        /// </summary>
        Thread m_thread;

        /// <summary>
        /// The GUI thread's synchronization context.
        /// </summary>
        SynchronizationContext m_sync_context_gui;

        /// <summary>
        /// The worker thread's synchronization context.
        /// </summary>
        AsyncCrossThreadOperation m_sync_context_worker;
        #endregion

        #region public declarations

        /// <summary>
        /// Overrides DialogArgs to keep track of Dialog messages while error and exceptions.
        /// </summary>
        public class DialogMessage : EventArgs {
            public string m_dialog_message;
        }

        /// <summary>
        /// Overrides DialogArgs to keep track of Referenced Files while error and exceptions.
        /// </summary>
        public class RefFiles : EventArgs {
            public List<InputFileEntry> m_referenced_files;
        }

        /// <summary>
        /// Overrides DialogArgs to keep track of Api Commands.
        /// </summary>
        public class ApiCommands : EventArgs, ICloneable {
            /// <summary>
            /// The list of input files.
            /// </summary>
            public List<InputFileEntry> m_file_list;

            /// <summary>
            /// The list of api commands.
            /// </summary>
            public List<BasicApiCommand> m_command_list;

            /// <summary>
            /// Copies the list references, so the clone and the original share the same lists.
            /// </summary>
            public object Clone() {
                ApiCommands clone = new ApiCommands();
                clone.m_command_list = m_command_list;
                clone.m_file_list = m_file_list;
                return clone;
            }
        }

        /// <summary>
        /// Overrides EventArgs to keep track of the status members.
        /// </summary>
        public class Status : EventArgs, ICloneable, IEquatable<Status> {
            public ushort m_i2c_vcc; // current i2c vcc voltage (I2cVcc)
            public Board.BusTypes m_bus_type; // bus typpe (control_reg)
            public Board.I2cBusStates m_bus_state; // i2cbus state (i2cstatus)
            public uint m_bus_termination_scl; // bus termination strength scl (pullup)
            public uint m_bus_termination_sda; // bus termination strength sda (pullup)
            public bool m_bus_termination_weak; // bus termination weak (pullup)
            public bool m_master_running; // master running (internal)
            public bool m_closing; // shuting down flag (internal)
            public Exception m_exception; // null (but not at start) if execution ok

            public object Clone() {
                Status clone = new Status();
                clone.m_i2c_vcc = m_i2c_vcc;
                clone.m_bus_type = m_bus_type;
                clone.m_bus_state = m_bus_state;
                clone.m_bus_termination_scl = m_bus_termination_scl;
                clone.m_bus_termination_sda = m_bus_termination_sda;
                clone.m_bus_termination_weak = m_bus_termination_weak;
                clone.m_master_running = m_master_running;
                clone.m_closing = m_closing;
                clone.m_exception = m_exception;
                return clone;
            }

            /// <summary>
            /// m_exception is compared by reference, so a status carrying a new exception object
            /// always counts as changed.
            /// </summary>
            public bool Equals(Status status) {
                if(status == null
                    || m_i2c_vcc != status.m_i2c_vcc
                    || m_bus_type != status.m_bus_type
                    || m_bus_state != status.m_bus_state
                    || m_bus_termination_scl != status.m_bus_termination_scl
                    || m_bus_termination_sda != status.m_bus_termination_sda
                    || m_bus_termination_weak != status.m_bus_termination_weak
                    || m_master_running != status.m_master_running
                    || m_closing != status.m_closing
                    || m_exception != status.m_exception) {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The current status struct that represents the complete state of the thread.
        /// </summary>
        Status m_status;

        /// <summary>
        /// The last status that was pushed to the GUI.
        /// </summary>
        Status m_status_last_event;
        /// <summary>
        /// Earliest time the next misc info update may be posted; see
        /// OnStatusMiscInfoChangedBackend.
        /// </summary>
        DateTime m_status_misc_info_next_update;
        /// <summary>
        /// Latest update held back by throttling; null when none is waiting.
        /// </summary>
        BasicApiCommand.StatusUpdateEventArgs m_pending_status_misc_info_changed;

        /// <summary>
        /// The current index in the list of messages.
        /// </summary>
        public uint CurrentMessage { get; private set; }

        /// <summary>
        /// The current progress in the current message.
        /// </summary>
        public uint CurrentPosition { get; private set; }

        /// <summary>
        /// The maximum index in the list of messages.
        /// </summary>
        public uint MaxMessage { get; private set; }

        /// <summary>
        /// The maximum progress in the current message.
        /// </summary>
        public uint MaxPosition { get; private set; }

        /// <summary>
        /// Called when the master was started.
        /// </summary>
        public event EventHandler MasterStarted;

        /// <summary>
        /// Called when the master stopped.
        /// </summary>
        public event EventHandler<DialogMessage> MasterStopped;

        /// <summary>
        /// Called when the status changed. This event is called quite often.
        /// </summary>
        public event EventHandler<Status> StatusChanged;

        /// <summary>
        /// Called when the status misc. information has changed. Smaller updates appear little time later.
        /// </summary>
        public event EventHandler<BasicApiCommand.StatusUpdateEventArgs> StatusMiscInfoChanged;

        /// <summary>
        /// Gets or sets the command queue.
        /// </summary>
        public List<BasicApiCommand> MasterCommands { get; set; }

        /// <summary>
        /// Gets or sets the current hardware values -- this accesses the backend.
        /// </summary>
        public HardwareValues HardwareValues {
            // Returns the shared instance, not a copy; the worker refreshes it from the board on
            // every loop pass.
            get {
                lock (m_hardware_values_lock) {
                    return m_hardware_values;
                }
            }

            set {
                // Applied asynchronously on the worker, so the getter shows the new values only
                // after HardwareValuesBackend has run.
                m_sync_context_worker.Post(HardwareValuesBackend, value);
            }
        }

        #endregion

        public MasterWorkerThread(HardwareInfo hardware_info, BoardRemote.Schedulers scheduler_list) {
            // keep hardware info
            m_hardware_info = hardware_info;
            m_scheduler_list = scheduler_list;

            // get sync context (NOTE: this requires for WindowsFormsSynchronizationContext being registered)
            m_sync_context_gui = SynchronizationContext.Current;
            m_sync_context_worker = new AsyncCrossThreadOperation();

            // initialize member structs
            m_status = new Status();
            // Null makes the first OnStatusChangedBackend always post, since Equals(null) is
            // false.
            m_status_last_event = null;
            // Set to now so the first misc info update is posted without delay.
            m_status_misc_info_next_update = DateTime.Now;
            CurrentMessage = 0;
            MaxPosition = 0;

            // initialize master values
            m_master_values = new MasterValues();
            // Created before the thread starts because the worker locks it in FillHardwareValues.
            m_hardware_values_lock = new object();

            // start thread
            ThreadStart start = ThreadMain;
            // A background thread, so a missed Dispose does not keep the process alive.
            m_thread = new Thread(start) {Name = ToString(), IsBackground = true};
            m_thread.Start();
        }

        public bool IsAlive {
            get {
                // False after Dispose, which clears m_thread.
                return (m_thread != null && m_thread.IsAlive);
            }
        }

        #region synchronous thread callbacks

        /// <summary>
        /// Called when master was started.
        /// </summary>
        /// <param name="data"></param>
        void OnMasterStarted(object data) {
            if (MasterStarted != null) {
                MasterStarted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called when master stops -- either because it's finished, error occured, closed or exception.
        /// </summary>
        /// <param name="data"></param>
        void OnMasterStopped(object data) {
            // data is the message posted by the worker; null means the master stopped without a
            // message.
            DialogMessage dialog_message = new DialogMessage();
            dialog_message.m_dialog_message = (string) data;
            if (MasterStopped != null) {
                MasterStopped(this, dialog_message);
            }
        }

        /// <summary>
        /// Called when master status changed.
        /// </summary>
        /// <param name="data"></param>
        void OnStatusChanged(object data) {
            // in case worker thread was joined, but a new message was in the queue
            if (m_thread == null) {
                return;
            }

            if (StatusChanged != null) {
                StatusChanged(this, (Status) data);
            }
        }

        /// <summary>
        /// Called when progress changed (at the beginning and at the end of a read/write/ping).
        /// </summary>
        /// <param name="data"></param>
        void OnStatusMiscInfoChanged(object data) {
            // in case worker thread was joined, but a new message was in the queue
            if (m_thread == null) {
                return;
            }

            if (StatusMiscInfoChanged != null) {
                BasicApiCommand.StatusUpdateEventArgs suea = data as BasicApiCommand.StatusUpdateEventArgs;
                // CurrentIndex is overwritten with CurrentMessage as it stands at delivery on the
                // GUI thread, which may be later than when the update was posted.
                suea.CurrentIndex = (int) CurrentMessage;
                // The progress properties are only updated while a handler is subscribed.
                CurrentPosition = (uint) suea.CurrentPos;
                MaxPosition = (uint) suea.MaxPos;
                StatusMiscInfoChanged(this, suea);
            }
        }
        #endregion

        #region public user methods

        /// <summary>
        /// User method. Asynchronous clean shutdown of the worker thread.
        /// </summary>
        public void Dispose() {
            // Closing is requested through the worker queue, then the caller blocks until
            // ThreadMain returns.
            m_sync_context_worker.Post(DisposeBackend, null);
            if (m_thread != null) {
                m_thread.Join();
                // Clearing m_thread makes OnStatusChanged and OnStatusMiscInfoChanged drop updates
                // still queued for the GUI.
                m_thread = null;
            }
        }

        /// <summary>
        /// User method. Asynchronously start master operation in backend with the backend using the current values.
        /// </summary>
        /// <param name="master_values"></param>
        public void StartMaster(MasterValues master_values) {
            // A copy is posted so later edits by the caller do not affect the running operation.
            m_sync_context_worker.Post(StartMasterBackend, master_values.Clone());
        }

        /// <summary>
        /// User method. Request master be stopped.
        /// </summary>
        public void StopMaster() {
            // Set directly rather than posted, so it takes effect while the worker is inside a
            // command. The queue checks it after each execute step, and Master_TransferDataStatus
            // ends the running transfer.
            MasterRunning(false);
        }

        #endregion

        #region worker thread methods

        /// <summary>
        /// Sets MasterClosing in the status struct in a thread safe way.
        /// </summary>
        bool MasterClosing {
            set {
                // m_status doubles as the lock object, so it must never be replaced.
                lock (m_status) {
                    m_status.m_closing = value;
                }
            }
        }

        /// <summary>
        /// Sets MasterRunning in the status struct in a thread safe way.
        /// </summary>
        /// <param name="state"></param>
        void MasterRunning(bool state) {
            lock (m_status) {
                m_status.m_master_running = state;
            }
        }

        /// <summary>
        /// Sets MasterException in the status struct in a thread safe way.
        /// </summary>
        Exception MasterException {
            set {
                lock (m_status) {
                    m_status.m_exception = value;
                }
            }
        }

        /// <summary>
        /// Runs a list of API commands. Also updates progress information.
        /// Called by the backend when a command list should be executed.
        /// 
        /// Called by RunMasterOperation() which itself is called by StartMasterBackend().
        /// </summary>
        /// <param name="api_commands"></param>
        /// <param name="board"></param>
        /// <param name="i2c_master"></param>
        bool RunMasterCommandQueue(List<BasicApiCommand> api_commands, Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master) {
            // get the total number of messages
            MaxMessage = (uint) api_commands.Count;

            // Returns true only if every command finished. Returns false when the user stopped the
            // run or a command set StopExecutionNow.
            try {
                // Make sure all command have their result item ready
                foreach (BasicApiCommand cmd in api_commands) {
                    // Pushed for all commands up front so each result item exists before the first
                    // command runs.
                    cmd.ResultListItem.PushNewInformationAsynchronous(cmd);
                }

                // for all commands in queue
                for (int current_command = 0; current_command < api_commands.Count; current_command++) {
                    // Master_TransferDataStatus and the progress events use CurrentMessage to find
                    // the running command.
                    CurrentMessage = (uint) current_command;
                    OnStatusChangedBackend();

                    // updates the misc status information in Master (also in main form)
                    api_commands[current_command].StatusUpdate += MasterWorkerThread_StatusUpdate;

                    // Tell command that it will be executed
                    // the Init* methods must be called right before execution
                    api_commands[current_command].InitializeCommand();

                    // A command may need several ExecuteCommand calls. It is repeated while
                    // IsExecutionInProgress, with a stop check after each call.
                    do {
                        // The actual i2c transfer is executed here
                        // the command itself also must call the i2c_master transfer method
                        api_commands[current_command].ExecuteCommand(board, i2c_master, dorlenex_master, smb_master);

                        // Update UI after each command for emergency stop -- sends message to GUI for updating the interface.
                        OnStatusChangedBackend();

                        // Stop master execution if requested
                        // NOTE: this aborts remaining commands
                        if (!m_status.m_master_running) {
                            // we must call Interrupt execution if the command removes itself from the message box
                            // in worker threads
                            api_commands[current_command].InterruptExecution();

                            // stop listening to StatusUpdates of commands
                            api_commands[current_command].StatusUpdate -= MasterWorkerThread_StatusUpdate;

                            return false;
                        }
                    } while (api_commands[current_command].IsExecutionInProgress);

                    // re-execute the same command if a retry is required
                    if (api_commands[current_command].RetryRequired) {
                        // Decrementing before continue makes the for loop revisit the same index,
                        // so the command is initialized and executed again.
                        current_command--;
                        continue;
                    }

                    // stop listening to StatusUpdates of commands
                    api_commands[current_command].StatusUpdate -= MasterWorkerThread_StatusUpdate;

                    // examine results of command (e.g. Scan or Ping)
                    if (api_commands[current_command].StopExecutionNow) {
                        return false;
                    }
                }

                return true;
            }
            finally {
                // Runs on every exit, including early returns and exceptions, so the GUI sees the
                // final status.
                OnStatusChangedBackend(); // in case close button was pressed while updating misc. message.
            }
        }

        void MasterWorkerThread_StatusUpdate(object sender, BasicApiCommand.StatusUpdateEventArgs suea) {
            OnStatusMiscInfoChangedBackend(suea);
        }

        /// <summary>
        /// This method is called to execute the complete Master operation,
        /// that is the selected API commands.
        /// It is only called from the running thread by StartMasterBackend.
        /// </summary>
        /// <param name="board"></param>
        /// <param name="dorlenex_master"></param>
        /// <param name="smb_master"></param>
        /// <param name="master_values"></param>
        bool RunMasterOperation(Board board, DorlenexMaster dorlenex_master, SmbMaster smb_master, MasterValues master_values) {
            // Returns whether a command with a dialog message asked for reconnection. Exceptions
            // do not propagate; they are logged, shown and reported as a stopped master.
            Master i2c_master = null;
            bool reconnect = false;
            bool loop_op = false;

            try {
                // apply master values
                loop_op = master_values.SendLoop;
                i2c_master = board.Master;
                i2c_master.Bitrate = (uint) master_values.BitRate;
                if (master_values.UseHighSpeed) {
                    i2c_master.BitrateHs = (uint) master_values.BitRateHs;
                }
                else {
                    // A high-speed bit rate of 0 is written whenever high-speed mode is off,
                    // regardless of BitRateHs.
                    i2c_master.BitrateHs = 0;
                }
                i2c_master.HsMasterCode = master_values.HighSpeedMasterCode;

                // reopen if previously closed
                if (!board.IsOpen && m_hardware_info != null) {
                    // The board is reopened only when hardware info is known.
                    board.Open(m_hardware_info);
                }

                // run api commands while loop allows re-sending
                BasicApiCommand.EArbitrationLostHandling arbitration_lost_handling = BasicApiCommand.EArbitrationLostHandling.IGNORE;

                if (master_values.StopOnArbitrationLost) {
                    arbitration_lost_handling = BasicApiCommand.EArbitrationLostHandling.STOP;
                }

                foreach (BasicApiCommand cmd in MasterCommands) {
                    cmd.StopOnError = (master_values.StopOnError == true) ? BasicApiCommand.EInterruptConditions.ALL_ERRORS : BasicApiCommand.EInterruptConditions.SYSTEM_ERRORS;
                    cmd.ArbitrationLostHandling = arbitration_lost_handling;
                }

                if (MasterCommands.Count > 0) {
                    bool loop = false;
                    // The whole queue repeats while SendLoop is set and the last pass succeeded. A
                    // stopped or failed pass ends the loop.
                    do {
                        bool success = RunMasterCommandQueue(MasterCommands, board, i2c_master, dorlenex_master, smb_master);
                        if (success) {
                            loop = loop_op;
                        }
                        else {
                            loop = false;
                        }

                        // Weak termination is true if any command reported it; with no commands it
                        // is false.
                        m_status.m_bus_termination_weak = MasterCommands.Any(p => p.WeakTermination);
                    } while (loop);
                }
                else {
                    m_status.m_bus_termination_weak = false;
                }

                // collect dialog messages from commandset
                string dialog_message = null;
                foreach (BasicApiCommand cmd in MasterCommands) {
                    if (cmd.DialogErrorMessage != null && cmd.DialogErrorMessage.Length > 0) {
                        if (cmd.ReconnectionRequested) {
                            reconnect = true;
                        }

                        // The last command with a non-empty message wins. Reconnection is only
                        // taken from commands that also have a message.
                        dialog_message = cmd.DialogErrorMessage;
                    }
                }

                // StartMasterBackend posts another MasterStopped with a null message right after
                // this one.
                m_sync_context_gui.Post(OnMasterStopped, dialog_message);
            }

            catch (Exception ex) {
                m_sync_context_gui.Post(OnMasterStopped, "Operation Failed");
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }

            return reconnect;
        }

        /// <summary>
        /// Backend method to dispose of the worker thread.
        /// </summary>
        /// <param name="data"></param>
        void DisposeBackend(object data) {
            // Only the flag is set here; ThreadMain leaves its loop at the next check and disposes
            // the board.
            MasterClosing = true;
        }

        /// <summary>
        /// Backend method that applies the hardware values to the board.
        /// </summary>
        /// <param name="data"></param>
        void HardwareValuesBackend(object data) {
            // The posted instance itself becomes the shared one and is adjusted in place by
            // MakeValidForHardware. FillHardwareValues then overwrites it from the board on each
            // loop pass.
            lock (m_hardware_values_lock) {
                m_hardware_values = (HardwareValues) data;
                m_hardware_values.MakeValidForHardware(m_hardware_info);

                m_board.StartActivatesTestpin = m_hardware_values.StartActivatesOutputTestpin;
                m_board.StopActivatesTestpin = m_hardware_values.StopActivatesOutputTestpin;
                m_board.AckActivatesTestpin = m_hardware_values.AckActivatesOutputTestpin;
                m_board.NackActivatesTestpin = m_hardware_values.NackActivatesOutputTestpin;
                m_board.ErrorActivatesTestpin = m_hardware_values.ErrorActivatesOutputTestpin;

                m_board.TerminationScl = m_hardware_values.TerminationScl;
                m_board.TerminationSda = m_hardware_values.TerminationSda;

                // Pull-up currents are only written to boards that report a nonzero maximum.
                if (m_board.HardwareInfoOfOpenBoard.PullUpCurrentMax > 0) {
                    m_board.PullUpCurrentScl = m_hardware_values.TerminationSclCurrent;
                    m_board.PullUpCurrentSda = m_hardware_values.TerminationSdaCurrent;
                }

                m_board.LowLevelThreshold = m_hardware_values.LowLevelThreshold;
                m_board.HighLevelThreshold = m_hardware_values.HighLevelThreshold;
                m_board.I2cVccSupply = m_hardware_values.I2cVccSupply;

                // as this results in a bus reset, it must be last!
                m_board.BusType = m_hardware_values.BusType;
            }
        }

        /// <summary>
        /// If the backend status changed, posts it to the frontend.
        /// </summary>
        void OnStatusChangedBackend() {
            // Posts only on change. Two clones are made: one goes to the GUI and one is kept for
            // comparison, so later changes to m_status reach neither.
            if (!m_status.Equals(m_status_last_event)) {
                m_sync_context_gui.Post(OnStatusChanged, m_status.Clone() as Status);
                m_status_last_event = m_status.Clone() as Status;
            }
        }

        /// <summary>
        /// Last stage before master operation is really started.
        /// This method is mainly for telling the GUI to block & the worker thread to run.
        /// </summary>
        /// <param name="data"></param>
        void StartMasterBackend(object data) {
            // Runs on the worker thread, and the whole operation completes inside this call.
            m_master_values = (MasterValues) data;

            MasterRunning(true);
            RunMasterOperation(m_board, m_dorlenex_master, m_smb_master, m_master_values);
            // Flushes an update held back by throttling so the GUI shows the last progress.
            FirePendingStatusMiscInfoChanged();
            StopMasterBackend(null);
        }

        /// <summary>
        /// Results in StatusMiscInfoChanged being called.
        /// </summary>
        void FirePendingStatusMiscInfoChanged() {
            if (m_pending_status_misc_info_changed != null) {
                m_sync_context_gui.Post(OnStatusMiscInfoChanged, m_pending_status_misc_info_changed);
                m_pending_status_misc_info_changed = null;
            }
        }

        /// <summary>
        /// Simply stops the master and tells open thread to end.
        /// </summary>
        /// <param name="data"></param>
        void StopMasterBackend(object data) {
            // tell master to stop
            MasterRunning(false);

            // tell thread to dialog to shutdown
            m_sync_context_gui.Post(OnMasterStopped, null);
        }

        /// <summary>
        /// Called when misc info about the hardware changed (usually called by backend functions only).
        /// </summary>
        /// <param name="suea"></param>
        void OnStatusMiscInfoChangedBackend(BasicApiCommand.StatusUpdateEventArgs suea) {
            // Throttled to one post per 100 ms, and updates inside the window replace the pending
            // one. For example, updates at 0, 30 and 60 ms post the first and keep only the 60 ms
            // one. That one goes out with the next update after the window or at the end of the
            // run.
            if (DateTime.Now < m_status_misc_info_next_update) {
                m_pending_status_misc_info_changed = suea;
            }
            else {
                m_pending_status_misc_info_changed = null;
                m_status_misc_info_next_update = DateTime.Now.AddMilliseconds(100);
                m_sync_context_gui.Post(OnStatusMiscInfoChanged, suea);
            }
        }

        /// <summary>
        /// Forwads information about the bus speed to the front end.
        /// </summary>
        void Master_TransferDataStatus(object sender, Master.TransferDataStatusEventArgs e) {
            // Raised by the board during transfers; the handler's decision goes back through
            // ContinueMaster.
            try {
                if (!m_status.m_master_running) {
                    // Asks the board to end the running transfer after StopMaster.
                    e.ContinueMaster = false;
                }
                else {
                    if (MasterCommands[(int) CurrentMessage] != null) {
                        MasterCommands[(int) CurrentMessage].ResultListItem.PushNewInformationAsynchronous(MasterCommands[(int) CurrentMessage]);
                    }

                    BasicApiCommand.StatusUpdateEventArgs suea = new BasicApiCommand.StatusUpdateEventArgs();
                    suea.CurrentIndex = (int) CurrentMessage;
                    suea.CurrentPos = e.CurrentPosition;
                    suea.MaxPos = e.MaximumPosition;

                    OnStatusChangedBackend();
                    OnStatusMiscInfoChangedBackend(suea);

                    e.ContinueMaster = true;
                }
            }
            catch (Exception ex) {
                // Any failure here ends the transfer and is only logged, not shown.
                e.ContinueMaster = false;
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }
        }

        /// <summary>
        /// The worker threads body.
        /// </summary>
        void ThreadMain() {
            // There are three levels of catch: one per loop pass, one around the board's lifetime,
            // and one around board creation.
            try {
                // Only the board outlives the remote instance.
                using (BoardRemote remote = new BoardRemote()) {
                    // create the board instance thread aware
                    remote.SchedulerList = m_scheduler_list;
                    m_board = remote.CreateOpenBoard(m_hardware_info);
                }

                try {
                    // load dorlenex support
                    CreateDorlenexMaster(m_board, DorlenexMap);
                    CreateSmbMaster(m_board);

                    // connect to transfer data events - these events are only provided for IrkUsb which uses its own thread context
                    m_board.Master.TransferDataStatus += Master_TransferDataStatus;

                    // Each pass refreshes status and hardware values from the board; idle passes
                    // are at most 5 seconds apart.
                    while (!m_status.m_closing) {
                        try {
                            // update board status (usually overwriting the read only current state)
                            m_status.m_i2c_vcc = m_board.I2cVcc;
                            m_status.m_bus_type = m_board.BusType;
                            m_status.m_bus_state = m_board.I2cBusState;
                            m_status.m_bus_termination_scl = m_board.TerminationScl;
                            m_status.m_bus_termination_sda = m_board.TerminationSda;

                            // also update hardware values
                            FillHardwareValues();

                            // tell master thread status in UI
                            OnStatusChangedBackend();

                            // execute backend waiting for GUI interaction if master is not running
                            if (!m_status.m_master_running) {
                                // When idle, this waits up to 5 seconds for posted work.
                                m_sync_context_worker.Wait(new TimeSpan(0, 0, 5));
                                continue;
                            }

                            // execute backend while master is running
                            m_sync_context_worker.Wait(new TimeSpan(0));
                            // While running, posted work is processed without blocking, followed
                            // by a short wait for board data.
                            m_board.WaitForData(TimeSpan.FromMilliseconds(1.0d));
                        }
                        catch (ExceptionDeviceOpen ex) {
                            // 3rd level catch because this is no application error but initial situation error
                            MasterClosing = true;
                            // Device-open and hardware I/O errors end the loop and dispose the
                            // board. The exception is set, posted in one status snapshot, then
                            // cleared, so a later change posts a status without it.
                            MasterException = ex;
                            OnStatusChangedBackend();
                            MasterException = null;
                        }
                        catch (ExceptionHardwareIo ex) {
                            // 3rd level catch because this is no application error but deserves error output
                            MasterClosing = true;
                            MasterException = ex;
                            OnStatusChangedBackend();
                            MasterException = null;
                        }
                        catch (Exception ex) {
                            // reached if not caught elsewhere
                            // operation stopped
                            try {
                                // Other errors stop the master but keep the loop running. A
                                // failure while stopping is ignored so the original error is still
                                // reported.
                                StopMasterBackend(null);
                            }
                            catch {
                            }
                            // 2nd level catch because we've wait for user interaction inside master thread or something like that
                            // this actually all masterworkerthread errors except the ones we can't handle...
                            MasterException = ex;
                            OnStatusChangedBackend();
                            MasterException = null;
                        }
                    }
                }
                finally {
                    // Unsubscribed before disposal so the board no longer calls into this object.
                    if (m_board != null) {
                        // disconnect
                        m_board.Master.TransferDataStatus -= Master_TransferDataStatus;

                        // destroy board instance
                        m_board.Dispose();
                        m_board = null;
                    }
                }
            }
            catch (Exception ex) {
                // everything failed, even connection to the backend
                // 1st level catch only master thread -- nothing working here anymore
                MasterClosing = true;
                // Reached when board creation fails; the thread ends after posting the error.
                MasterException = ex;
                OnStatusChangedBackend();
                MasterException = null; 
            }
        }

        /// <summary>
        /// Creates DorlenexMaster.
        /// </summary>
        /// <param name="board"></param>
        /// <param name="map"></param>
        void CreateDorlenexMaster(Board board, DorlenexMap map) {
            // Without the license, or if creation fails, m_dorlenex_master stays null, is passed to
            // commands as null, and the thread keeps running.
            try {
                // check for dorlenex license or the check provided by the DorlenexMaster will fail
                if (board.HardwareInfoOfOpenBoard.SoftwareLicenses.Dorlenex) {
                    m_dorlenex_master = new DorlenexMaster(board, map);
                }
            }
            catch (brabevex.I2cApi.DotNet.Exception ex) {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                m_dorlenex_master = null;
            }
        }

        /// <summary>
        /// Creates SmbMaster.
        /// </summary>
        /// <param name="board"></param>
        void CreateSmbMaster(Board board) {
            try {
                // On a library error m_smb_master stays null and the thread keeps running.
                m_smb_master = new SmbMaster(board);
            }
            catch (brabevex.I2cApi.DotNet.Exception ex) {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                m_smb_master = null;
            }
        }

        /// <summary>
        /// Fills member to HardwareValues in a thread safe way.
        /// </summary>
        private void FillHardwareValues() {
            // Overwrites every field from the board on each worker pass. Values set through the
            // property therefore last only until the next pass reads the board back.
            lock (m_hardware_values_lock) {
                if (m_hardware_values == null) {
                    m_hardware_values = new HardwareValues();
                }

                m_hardware_values.AckActivatesOutputTestpin = m_board.AckActivatesTestpin;
                m_hardware_values.BusType = m_board.BusType;
                m_hardware_values.ErrorActivatesOutputTestpin = m_board.ErrorActivatesTestpin;
                m_hardware_values.HighLevelThreshold = m_board.HighLevelThreshold;
                m_hardware_values.I2cVccSupply = m_board.I2cVccSupply;
                m_hardware_values.LowLevelThreshold = m_board.LowLevelThreshold;
                m_hardware_values.NackActivatesOutputTestpin = m_board.NackActivatesTestpin;
                m_hardware_values.StartActivatesOutputTestpin = m_board.StartActivatesTestpin;
                m_hardware_values.StopActivatesOutputTestpin = m_board.StopActivatesTestpin;
                m_hardware_values.TerminationScl = m_board.TerminationScl;
                m_hardware_values.TerminationSda = m_board.TerminationSda;
                m_hardware_values.TerminationSclCurrent = m_board.PullUpCurrentScl;
                m_hardware_values.TerminationSdaCurrent = m_board.PullUpCurrentSda;
            }
        }

        #endregion
    }
}

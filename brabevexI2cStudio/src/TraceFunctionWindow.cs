/*
 * Shows one trace session, either live from a connected board or loaded from a logfile, as four
 * output controls (time, message, live and statistics views) arranged in tabs. Initialize picks
 * logfile or live mode by whether hardware info is null, builds the shared BoardValues, the
 * DORLENEX map and the output controls, then lays out tab pages and split containers and opens an
 * ApiConnection. The board thread reports state changes through an event that is re-posted onto
 * the UI thread, and reports new data through IDataTrigger.TriggerData. The combined layout moves
 * one shared message viewer into the lower panel of whichever combined tab is selected. Window
 * state is written by GetObjectData and read back by LoadData, with OnDeserialization and
 * Initialize finishing the setup, while saved message counts decide whether closing asks to save.
 */
namespace brabevex.I2cStudio {
   using System;
   using System.Runtime.Serialization;
   using System.Reflection;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Threading;
   using System.Windows.Forms;

   using brabevex.I2cApi.DotNet;
   using brabevex.I2cApi.DotNet.Communication;

   [Serializable]
   public class TraceFunctionWindow : FunctionWindow, ISerializable, IDataTrigger, IDeserializationCallback {
      #region Definitions
      /// <summary>
      /// Loopback address used in two places: logfile windows tag their board description with it,
      /// and the closing prompt compares IPAddress with it to title the dialog as local instead of
      /// showing the DNS name.
      /// </summary>
      private const string LOCALHOST = "127.0.0.1";
      /// <summary>
      /// Tab titles. CreateTabpageTitles uses them one per tab in the single layout, and
      /// CombinedLayout_SetTabPageTitles joins two of them per combined tab, such as "Time View
      /// &amp; Message View".
      /// </summary>
      private const string TITLE_TIME_VIEW = "Time View";
      private const string TITLE_MESSAGE_VIEW = "Message View";
      private const string TITLE_STATISTIC_VIEW = "Statistics";
      private const string TITLE_LIVE_VIEW = "Live View";
      #endregion

      #region Events
      /// <summary>
      /// OnDisable carries an ACCESS_DISABLED state, from FireOnDisable or from a board thread
      /// report. OnStart and OnStop follow the ACCESS_ACTIVE and ACCESS_NOT_ACTIVE reports, and
      /// OnStop is also raised by Stop and StopAdc when nothing is running.
      /// </summary>
      public event APIStateChangeEventHandler OnDisable;
      public event APIStateChangeEventHandler OnStart;
      public event APIStateChangeEventHandler OnStop;
      /// <summary>
      /// OnClearTracer fires after RUN_CLEAR has cleared the list. The filter, menu and toolbar
      /// events pass this window's state to listeners, and the menu event args carry the window
      /// number.
      /// </summary>
      public event EventHandler OnClearTracer;
      public event FilterStatusEvent OnI2cFilterChanged;
      public event MenuItemChangeEventHandler OnMenuItemChecked;
      public event ToolbarChangeEventHandler OnToolbarItemChange;
      #endregion

      #region Properties
      /// <summary>
      /// Get the current TFW layouts. 
      /// </summary>
      public ToolBarControl.ETfwLayout CurrentLayout {
         get {
            return m_chosen_layout;
         }
      }

      /// <summary>
      /// Both accessors take the same lock object. Initialize polls this flag in a wait loop and
      /// resets it afterwards, while OnDeserialization sets it once the object graph is complete.
      /// </summary>
      public bool DeserializationFinished {
         get {
            bool differences;
            lock (m_lock_deserialization_finished) {
               differences = m_deserialization_finished;
            }
            return differences;
         }
         set {
            lock (m_lock_deserialization_finished) {
               m_deserialization_finished = value;
            }
         }
      }

      /// <summary>
      /// DNS and IPAddress both read the current board hardware info and return null as long as
      /// m_board_values has not been created.
      /// </summary>
      public string DNS {
         get {
            string dns = null;
            if (m_board_values != null) {
               dns = m_board_values.BoardHardwareInfo.dns_name;
            }
            return dns;
         }
      }
      /// <summary>
      /// Forwards to the find dialog, which InitFindDialog creates in a disabled state, so
      /// searching stays off until a caller sets this to true.
      /// </summary>
      public bool FindAvailable {
         get {
            return this.FindDialog.Enabled;
         }
         set {
            this.FindDialog.Enabled = value;
         }
      }

      public HardwareDialog HardwareDialog {
         set {
            m_hardware_dialog = value;
         }
      }
      public string IPAddress {
         get {
            string ip = null;
            if (m_board_values != null) {
               ip = m_board_values.BoardHardwareInfo.ip_address;
            }
            return ip;
         }
      }

      /// <summary>
      /// Set if DORLENEX is available or not
      /// </summary>
      public override bool DorlenexAvailable {
         get {
            return base.DorlenexAvailable;
         }

         // The base value is stored first; logfile windows then pass the stored value on to their
         // DORLENEX menu handling.
         set {
            base.DorlenexAvailable = value;
            if (m_load_logfile) {
               EnableDorlenexDialogForLogfile(base.DorlenexAvailable);
            }
         }
      }

      /// <summary>
      /// Once set, the dirty flag stays true until a caller sets it false. Otherwise each control's
      /// current SerializationInfo hash is compared with the snapshot taken by
      /// InitOutputControlDirtyStateList at the same index, and any mismatch sets the flag. For
      /// example, if the message viewer's settings change after loading, its hash no longer matches
      /// entry 1, and the getter returns true from then on even if the settings are changed back.
      /// </summary>
      public override bool IsDocumentDirty {
         get {
            if (m_document_dirty == true) {
               return m_document_dirty;
            } else {
               for (int i = 0; i < OutputControls.Count; i++) {
                  if (OutputControls[i].SerializationInfo.GetHashCode() != OutputControlHashcode[i]) {
                     m_document_dirty = true;
                  }
               }
               return m_document_dirty;
            }
         }
         set {
            m_document_dirty = value;
         }
      }

      /// <summary>
      /// Set if this traceframework window contains a logfile or not
      /// </summary>
      public bool IsLogfile {
         get {
            return m_load_logfile;
         }
         set {
            m_load_logfile = value;
         }
      }

      public override bool IsRunning {
         get {
            return base.IsRunning;
         }
         set {
            base.IsRunning = value;
         }
      }
      /// <summary>
      /// True only when board values exist and at least one parsed tracer message is present; ADC
      /// samples or testpin transitions alone do not make print data available.
      /// </summary>
      public override bool IsPrintDataAvailable {
         get {
            bool print_available = false;
            if (m_board_values != null && m_board_values.TracerValues.ParsedTracerMessagelist.Count > 0) {
               print_available = true;
            }
            return print_available;
         }
      }

      /// <summary>
      /// The number of messages in the tracer list when the tracer related
      /// data, i.e. Logfile and Statistics, the last time was saved. 
      /// In combination with Framework.LastSavedLogfile, the number is used
      /// in the same module for prompting the user to save tracer data at
      /// module closing.
      /// </summary>
      public int LastSavedMessageNumber {
         get {
            return m_last_no_of_saved_messages;
         }
         set {
            m_last_no_of_saved_messages = value;
         }
      }

      /// <summary>
      /// Testpin counterpart of LastSavedMessageNumber; CheckForUnsavedTraceData compares it with
      /// TestpinList.Count.
      /// </summary>
      public int LastSavedTestpinTransitionNumber {
         get {
            return m_last_no_of_saved_testpin_transitions;
         }
         set {
            m_last_no_of_saved_testpin_transitions = value;
         }
      }

      /// <summary>
      /// The setter marks the document dirty when the new index differs from the one read in
      /// LoadData, not from the previous value. Returning to the restored tab therefore does not
      /// clear an earlier dirty flag. New windows compare against 0.
      /// </summary>
      private int LastSingleLayoutTabPage {
         get {
            return m_single_layout_last_tp;
         }
         set {
            if (m_restored_single_layout_tp != value) {
               this.IsDocumentDirty = true;
            }
            m_single_layout_last_tp = value;
         }
      }

      /// <summary>
      /// Same rule as LastSingleLayoutTabPage, compared with the combined tab index read in
      /// LoadData.
      /// </summary>
      private int LastCombinedLayoutTabPage {
         get {
            return m_combined_layout_last_tp;
         }
         set {
            if (m_restored_combined_layout_tp != value) {
               this.IsDocumentDirty = true;
            }
            m_combined_layout_last_tp = value;
         }
      }

      /// <summary>
      /// Known boards; in logfile mode SearchDorlenexLicense scans this list and leaves DORLENEX
      /// availability unchanged while it is null.
      /// </summary>
      public List<HardwareInfo> ListOfBoards {
         get {
            return m_list_of_boards;
         }
         set {
            m_list_of_boards = value;
         }
      }

      /// <summary>
      /// Returns the first output control that is a MessageViewer2Control, or null if there is
      /// none. TimeViewer below does the same for TimeViewerControl.
      /// </summary>
      public MessageViewer2Control MessageViewer {
         get {
            for (int i = 0; i < OutputControls.Count; i++) {
               MessageViewer2Control mwc = OutputControls[i] as MessageViewer2Control;
               if (mwc != null) {
                  return mwc;
               }
            }
            return null;
         }
      }

      /// <summary>
      /// Created again on first use if the field was nulled. The order of entries set by
      /// CreateOutputControls (time, message, live, statistics) is used by the tab titles,
      /// SetupTFW, SetControlAssigments and the index arithmetic in InitCombinedView.
      /// </summary>
      public List<OutputControl> OutputControls {
         get {
            if (m_output_controls == null)
               m_output_controls = new List<OutputControl>();
            return m_output_controls;
         }
      }

      /// <summary>
      /// Hash snapshot of each control's serialization info, aligned by index with OutputControls,
      /// that IsDocumentDirty compares against.
      /// </summary>
      private List<int> OutputControlHashcode {
         get {
            if (m_output_control_hashcode == null) {
               m_output_control_hashcode = new List<int>();
            }
            return m_output_control_hashcode;
         }
         set {
            m_output_control_hashcode = value;
         }
      }

      /// <summary>
      /// Control settings that LoadData read from a serialized window, or that GetSerializationInfo
      /// collected just before saving.
      /// </summary>
      private List<OutputControl.Serialization> OutputControlInfo {
         get {
            if (m_output_control_info == null) {
               m_output_control_info = new List<OutputControl.Serialization>();
            }
            return m_output_control_info;
         }
         set {
            m_output_control_info = value;
         }
      }

      public bool PrinterAvailable {
         get {
            // Asks the print settings dialog class statically, so no dialog instance has to exist.
            return PrintFormatSettingsDialog.IsPrinterAvailable();
         }
      }

      public TimeViewerControl TimeViewer {
         get {
            for (int i = 0; i < OutputControls.Count; i++) {
               TimeViewerControl twc = OutputControls[i] as TimeViewerControl;
               if (twc != null) {
                  return twc;
               }
            }
            return null;
         }
      }

      #endregion

      #region Data
      /// <summary>
      /// Message and testpin counts at the last save; the close prompt and CheckForUnsavedTraceData
      /// compare the current list sizes with them.
      /// </summary>
      private int m_last_no_of_saved_messages;
      private int m_last_no_of_saved_testpin_transitions;
      /// <summary>
      /// Tab index last selected in each layout. GetObjectData saves both values, and the layouts
      /// reselect these tabs when they are rebuilt.
      /// </summary>
      private int m_single_layout_last_tp;
      private int m_combined_layout_last_tp;
      /// <summary>
      /// Index of the first MessageViewer2Control, set by SetStandardControl.
      /// </summary>
      private int m_index_standard_output_control;
      /// <summary>
      /// Control count copied just before serializing and read back by LoadData, where a missing
      /// key gives 0.
      /// </summary>
      private int m_number_of_controls;
      /// <summary>
      /// Tab indexes as read in LoadData. The LastSingleLayoutTabPage and LastCombinedLayoutTabPage
      /// setters compare new values with these to decide dirtiness.
      /// </summary>
      private int m_restored_single_layout_tp;
      private int m_restored_combined_layout_tp;
      /// <summary>
      /// Records which layout is currently built. ChangeLayout rebuilds the single layout only when
      /// it is not active, and CombinedLayout does its first-time setup only while the combined
      /// layout is not active.
      /// </summary>
      private bool m_combined_layout_active;
      private bool m_deserialization_finished;
      private bool m_load_logfile;
      private bool m_single_layout_active;
      /// <summary>
      /// Progress dialog of the logfile open thread. OnFormClosing sets its abort flag to stop that
      /// thread.
      /// </summary>
      private AbortDialog m_abort_open_logfile;
      private AdcDialog m_adc_dialog;
      private HardwareDialog m_hardware_dialog;
      /// <summary>
      /// Serialized DORLENEX map that waits to be applied by InitDorlenexSettings, which sets this
      /// field back to null afterwards.
      /// </summary>
      private DorlenexMap.SerializationData m_init_dorlenex_map;
      private DorlenexTraceValueList m_dorlenex_trace_value_list;
      /// <summary>
      /// Logfile data that Initialize uses to build the hardware info when no board is connected.
      /// </summary>
      private LogFileInit m_init_param;
      private MenuManager m_menu_control;
      private OutputControl.Serialization m_find_dialog_info;
      private Thread m_open_logfile_thread;
      /// <summary>
      /// Rows are combined tabs; column 0 holds the upper control type and column 1 the lower one.
      /// SetControlAssigments fills it, and CombinedLayout_SetTabPageTitles reads it.
      /// </summary>
      private Type[,] m_control_assignment;
      /// <summary>
      /// Control type that is treated as the shared control and moves into the lower panel of the
      /// selected combined tab.
      /// </summary>
      private Type m_standard_control_type;
      private ToolBarControl m_toolbar_control;
      private ToolBarControl.ETfwLayout m_chosen_layout;
      private TracerModuleDialog m_framework_dialog;
      private IContainer components;
      private TabControl m_tab_control;

      private List<int> m_output_control_hashcode = new List<int>();
      private List<OutputControl> m_output_controls = new List<OutputControl>();
      private List<OutputControl.Serialization> m_output_control_info = new List<OutputControl.Serialization>();
      /// <summary>
      /// One split container per combined tab (control count minus one), one tab page per control,
      /// and tab titles aligned with the controls by index.
      /// </summary>
      List<SplitContainer> m_splitcontainer = new List<SplitContainer>();
      List<string> m_tab_page_titles = new List<string>();
      List<TabPage> m_tab_pages = new List<TabPage>();

      /// <summary>
      /// Lock objects. ChangeLayout holds m_lock_layout_update while it rebuilds, and the
      /// serialized DORLENEX map is applied under m_lock_dorlenex_map.
      /// </summary>
      private object m_lock_layout_update = new object();
      private object m_lock_change_button_state = new object();
      private object m_lock_dorlenex_map = new object();
      private object m_lock_deserialization_finished = new object();
      #endregion

      #region Constructors
      public TraceFunctionWindow(HardwareInfo hardware_info, BoardRemote.Schedulers scheduler_list, LogFileInit init_param) {
         // A new window has nothing to deserialize, so the flag starts as finished and
         // Initialize's wait loop exits at once.
         m_deserialization_finished = true;
         m_init_param = init_param;
         m_init_dorlenex_map = null;
         m_last_no_of_saved_messages = 0;
         this.SchedulerList = scheduler_list;

         // InitializeComponent creates m_tab_control, which Initialize needs when it places the
         // tab pages. SetBustype then relies on the output controls and board values that
         // Initialize created.
         InitializeComponent();
         InitializeGuiElements();
         Initialize(hardware_info);
         SetBustype();
         // A fresh window counts as unsaved.
         this.IsDocumentDirty = true;
      }
      /// <summary>
      /// Recreates the framework from serialized data
      /// </summary>
      /// <param name="info"></param>
      /// <param name="context"></param>
      protected TraceFunctionWindow(SerializationInfo info, StreamingContext context) {
         m_lock_layout_update = new object();
         m_lock_change_button_state = new object();
         m_lock_dorlenex_map = new object();
         // The flag stays false until OnDeserialization runs, which holds Initialize's wait loop.
         m_deserialization_finished = false;
         m_find_dialog_info = null;
         m_last_no_of_saved_messages = 0;
         m_init_dorlenex_map = null;

         // Only data is read here. InitializeComponent and the layout flags are handled in
         // OnDeserialization once the whole object graph exists.
         LoadData(info, context);
      }
      #endregion

      #region Methods Public
      /// <summary>
      /// Closing runs OnFormClosing and, through it, the FormClosing save prompt.
      /// </summary>
      public void LogFile_Closing() {
         this.Close();
      }

      /// <summary>
      /// Overrides onClosing event of a Form 
      /// </summary>
      /// <param name="e"></param>
      protected override void OnFormClosing(FormClosingEventArgs e) {
         // Teardown runs before base.OnFormClosing, which raises the FormClosing event, so the
         // save prompt in TraceFunctionWindow_FormClosing comes after the board thread and menus
         // are gone. The wait cursor is put back in finally even when teardown throws.
         Cursor temp_cursor = m_base_form.Cursor;
         try {
            m_base_form.Cursor = Cursors.WaitCursor;
            // Unsubscribed first, so visibility changes during closing no longer register or
            // unregister menu handlers on the shared bars.
            this.VisibleChanged -= new EventHandler(TraceFunctionWindow_ChangeVisible);

            DetachOutputControlEvents();

            // stop board thread
            if (m_board_thread != null) {
               // Nulled after disposal, so later code sees no connection instead of a disposed
               // one.
               m_board_thread.Close();
               m_board_thread.Dispose();
               m_board_thread = null;
            }

            // stop thread opening the logfile
            if (m_full_access == false && m_open_logfile_thread != null) {
               if (m_open_logfile_thread.IsAlive == true) {
                  m_abort_open_logfile.Manager.Abort.Abort = true;
                  while (m_open_logfile_thread.IsAlive == true) {
                     Thread.Sleep(100);
                  }
               }
               m_open_logfile_thread = null;
            }

            //clear menu items
            if (m_menu_control != null) {
               // MenuManager.Close drops this window's menu entries, and the field is cleared so
               // DisableMenu skips it afterwards.
               MenuManager.Close(this);
               m_menu_control = null;
            }
         } catch (Exception exception) {
            Framework.ExceptionHandler(exception, null, "TraceFunctionWindow", "TraceFunctionWindow_Closing(...)", Framework.EExceptionPriority.HIGH);
         } finally {
            m_base_form.Cursor = temp_cursor;
            base.OnFormClosing(e);
         }
      }
      #endregion

      #region Methods Public
      /// <summary>
      /// The board thread owns the message lists, so clearing goes through it.
      /// </summary>
      public void ClearTracerList() {
         m_board_thread.ClearTracerMessageList();
      }

      /// <summary>
      /// If there are any messages in the tracer list which are not saved,
      /// user is shown a dialog asking for what to do and data will be transfered
      /// depending upon the users choice if necessary
      /// </summary>
      public bool CheckForUnsavedTraceData() {
         // if data is not received yet
         // always close without prompting the user
         if (m_board_values == null) {
            // Returns true only when there is unsaved data. Missing board values, a missing
            // message list or a missing testpin list count as nothing to save.
            return false;
         }

         // if no tracer messages - always close
         if (m_board_values.TracerValues.ParsedTracerMessagelist == null) {
            return false;
         }

         // if no testpin list - always close
         if (m_board_values.TracerValues.TestpinList == null) {
            return false;
         }

         // get list with messages
         int actual_gui_messages_nmbr = m_board_values.TracerValues.ParsedTracerMessagelist.Count;
         int actual_gui_testpin_nmbr = m_board_values.TracerValues.TestpinList.Count;

         int last_number_of_saved_messages = this.LastSavedMessageNumber;
         int last_number_of_saved_testpin_transitions = this.LastSavedTestpinTransitionNumber;

         // Example: with 120 parsed messages, LastSavedMessageNumber at 120 and no testpin
         // transitions, the result is false; after one more message, 121 differs from 120 and the
         // result is true. A count of zero never prompts for that list, even if the saved count
         // differs.
         if (actual_gui_messages_nmbr != last_number_of_saved_messages && actual_gui_messages_nmbr > 0) {
            return true;
         }

         if (actual_gui_testpin_nmbr > 0 && actual_gui_testpin_nmbr != last_number_of_saved_testpin_transitions) {
            return true;
         }

         return false;
      }

      /// <summary>
      /// Serializes TraceFunctionWindow instance into SerializationInfo object
      /// </summary>
      /// <param name="info"></param>
      /// <param name="context"></param>
      public void GetObjectData(SerializationInfo info, StreamingContext context) {
         // GetSerializationInfo refreshes m_output_control_info from the live controls, and the
         // find dialog state and control count are copied now, so the saved values match what is
         // on screen.
         GetSerializationInfo();
         this.m_find_dialog_info = this.FindDialog.SerializationInfo;
         this.m_number_of_controls = this.OutputControls.Count;

         // The AssemblyName set here is the assembly the formatter records for this type and loads
         // it from on deserialization.
         info.AssemblyName = "I2cStudio";
         // The board value objects write their own keys into the same info, and LoadData reads
         // them back through their serialization constructors. The keys written below have to
         // match the names LoadData asks for.
         m_board_values.HardwareValues.GetObjectData(info, context);
         m_board_values.TracerValues.GetObjectData(info, context);
         m_board_values.AdcValues.GetObjectData(info, context);
         info.AddValue("m_output_control_info", (Array)m_output_control_info.ToArray(), typeof(OutputControl.Serialization));
         info.AddValue("m_number_of_controls", m_number_of_controls);
         // The layout enum is stored as UInt32, and LoadData reads it back with GetLayout.
         info.AddValue("m_chosen_layout", (UInt32)m_chosen_layout);
         info.AddValue("m_single_layout_last_tp", m_single_layout_last_tp);
         info.AddValue("m_combined_layout_last_tp", m_combined_layout_last_tp);
         info.AddValue("m_find_dialog_info", m_find_dialog_info);
         // The DORLENEX map is stored through DORLENEXMap.Serialization, not from m_init_dorlenex_map, which is
         // null once applied.
         info.AddValue("m_init_dorlenex_map", DORLENEXMap.Serialization);
      }

      public bool OpenLogFile(string file_name) {
         // get nameonly from file
         string name = ToolMethods.GetNameOfFile(file_name);
         if (name.LastIndexOf('.') >= 0 && name.LastIndexOf('.') < (name.Length - 1)) {
            name = name.Substring(0, name.LastIndexOf('.'));
         }
         this.Text = name;
         m_board_values.LogfileName = file_name;
         WriteStatusInformation();

         // open logfile
         this.m_board_values.LogfileName = file_name;
         // Blocks in the modal progress dialog until the open thread finishes or is aborted; any
         // result other than OK is reported as failure.
         if (LoadXmlLogFile(this, file_name) != DialogResult.OK) {
            return false;
         }
         return true;
      }

      public DialogResult SaveLogFileAs() {
         // default result
         DialogResult result = DialogResult.Cancel;

         // does the file exists
         string title = "Store Tracer Data - " + this.Text;
         // The data check comes before the dialog, so an empty session only gets a warning and
         // returns Cancel.
         if (!TestIfDataAvailable(title)) {
            return result;
         }

         // make save as dialog
         SaveFileDialog save = new SaveFileDialog();
         save.DefaultExt = "i2cl";
         save.Filter = "Tracer Logfiles (*.i2cl)|*.i2cl";
         save.CheckFileExists = false;
         save.AddExtension = true;
         save.Title = "Trace Data Save As - " + this.Text;

         // if file selected save data
         result = save.ShowDialog();
         if (result != DialogResult.OK) {
            return result;
         }
         // The path is remembered before saving, so FILE_TRACEDATA_SAVE offers to overwrite this
         // file next time, whatever SaveLogFile returns.
         m_board_values.TracerValues.LastLogFile = save.FileName;
         return (SaveLogFile(save.FileName));
      }

      public DialogResult SaveLogFile(string filename) {
         // default result
         DialogResult result = DialogResult.Cancel;

         // make sure there is data available
         string title = "Store Tracer Data - " + this.Text;
         // Same data check as SaveLogFileAs, so direct callers of this method get it too.
         if (!TestIfDataAvailable(title)) {
            return result;
         }

         // disable tracer module window
         this.Enabled = false;

         // start abort dialog
         AbortDialog abort_dialog = new AbortDialog();

         int first_element_index = 0;
         int last_element_index = 0;
         // The index range is copied under the list's lock, so the save thread writes a fixed span
         // even while new messages keep arriving.
         lock (m_board_values.TracerValues.TracerMessagelist) {
            first_element_index = m_board_values.TracerValues.TracerMessagelist.FirstElementIndex;
            last_element_index = m_board_values.TracerValues.TracerMessagelist.LastElementIndex;
         }

         SaveXmlLogFile save_logfile = new SaveXmlLogFile(this, abort_dialog, filename, m_board_values, first_element_index, last_element_index);

         // start thread which saves logfile
         Thread open_save_thread = new Thread(new ThreadStart(save_logfile.SaveRun));
         // SaveRun runs on its own thread. The abort dialog below is modal and returns when the
         // save ends or the user aborts it.
         open_save_thread.Name = "Save compressed (ZIP) trace data into file";
         open_save_thread.Start();

         // open abort dialog - modal - stay here until aborted
         if (abort_dialog != null && abort_dialog.IsDisposed == false) {
            result = abort_dialog.ShowDialog();
            bool abort = abort_dialog.Manager.Abort.Abort;
            // The counts are updated only when the save completed and was not aborted, so the
            // close prompt still appears after an aborted or failed save.
            if (!abort && result == DialogResult.OK) {
               StoreTraceDataSaveStatus();
            }
            this.Enabled = true;
         }
         return result;
      }

      public void SetLastSavedMessageNumber() {
         // Marks everything now in the parsed list as saved for the close prompt.
         this.LastSavedMessageNumber = m_board_values.TracerValues.ParsedTracerMessagelist.Count;
      }

      public void SetLastSavedTestpinTransitionNumber() {
         this.LastSavedTestpinTransitionNumber = m_board_values.TracerValues.TestpinList.Count;
      }
      public void SetLayoutSchemeCheck(ToolBarControl.ETfwLayout layout) {
         // Sets the same check marks as SetLayoutOptionsMenu, but any exception is swallowed.
         try {
            switch (layout) {
               case ToolBarControl.ETfwLayout.TFW_LAYOUT_SINGLE:
                  this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_SINGLE, true, this.WindowNumber);
                  this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_COMBINED, false, this.WindowNumber);
                  break;

               case ToolBarControl.ETfwLayout.TFW_LAYOUT_COMBINED:
                  this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_SINGLE, false, this.WindowNumber);
                  this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_COMBINED, true, this.WindowNumber);
                  break;
            }
         } catch (Exception) {
         }
      }
      public void SetLayoutTraceFunctionWindow(ToolBarControl.ETfwLayout tfw_layout) {
         // Only a real change of layout marks the document dirty; a repeated request still
         // refreshes the toolbar, menus and layout.
         if (this.m_chosen_layout != tfw_layout) {
            m_document_dirty = true;
         }

         // Only the two known layouts produce menu states; for any other value the menu event is
         // skipped because the dictionary stays empty.
         Dictionary<EMenuItems, bool> button_states = new Dictionary<EMenuItems, bool>();
         if (tfw_layout == ToolBarControl.ETfwLayout.TFW_LAYOUT_COMBINED) {
            button_states.Add(EMenuItems.VIEW_LAYOUT_SINGLE, false);
            button_states.Add(EMenuItems.VIEW_LAYOUT_COMBINED, true);
         } else if (tfw_layout == ToolBarControl.ETfwLayout.TFW_LAYOUT_SINGLE) {
            button_states.Add(EMenuItems.VIEW_LAYOUT_SINGLE, true);
            button_states.Add(EMenuItems.VIEW_LAYOUT_COMBINED, false);
         }

         ToolbarItemCheckedChange(tfw_layout);

         if (button_states.Count > 0)
            MenuItemCheckedChange(button_states, this.WindowNumber);

         this.m_chosen_layout = tfw_layout;
         // ChangeLayout skips the rebuild if the single layout is already built, while the
         // combined branch always runs so that the shared control is moved.
         ChangeLayout(m_chosen_layout);
      }
      public void StartAdcManual() {
         // CheckForTraceData runs before each start, so data captured before a reconnect is
         // offered for saving and cleared first.
         CheckForTraceData();
         m_board_thread.StartAdcManual();
      }
      public void UpdateFindDialog() {
         // Nothing is updated before board values exist.
         if (m_board_values != null)
            this.FindDialog.FindDialogUpdate(m_board_values.TracerValues.ParsedTracerMessagelist, m_board_values.BoardHardwareInfo);
      }

      public void UpdateToolbarMenuItems() {
         m_toolbar_control.SetActiveMenuItem(this.m_chosen_layout);
      }
      #endregion

      #region Methods Public Overrides
      public override void DisableMenu() {
         if (m_menu_control != null) {
            this.m_menu_control.MenuItemDisableAll(this.WindowNumber);
         }
      }
      /// <param name="hardware_info"></param>
      public override void Initialize(HardwareInfo hardware_info) {

         // set layout standard control
         m_standard_control_type = typeof(MessageViewer2Control);
         // Double buffering with painting done in WM_PAINT reduces flicker while the output
         // controls redraw.
         this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
         this.Cursor = Cursors.Default;

         // create hardware information
         HardwareInfo hwInfo;

         // create hardware information for tracer when empty
         if (hardware_info == null) {
            // No hardware info means logfile mode: a TIGER identifier with serial 0, no board
            // access, and a HardwareInfo built from the logfile's init data.
            m_load_logfile = true;
            SetBoardIdentifier(BoardType.TIGER, 0);
            m_full_access = false;
            hwInfo = new HardwareInfo();
            hwInfo.board_type = this.m_init_param.BoardType;
            hwInfo.adc_vcc = this.m_init_param.AdcVcc;
            hwInfo.timestamp_timebase = this.m_init_param.TimestampTimebase;
            hwInfo.serial_number = this.m_init_param.SerialNumber;
            hwInfo.adc = this.m_init_param.ADC;
            hwInfo.testpins_in = this.m_init_param.TestpinIn;
            // add pointers for dorlenex version to level zero
            hwInfo.termination.Add(UInt32.MaxValue);
            hwInfo.termination.Add(UInt32.MaxValue);
            // BoardValues gets the hardware info built here; the document type below uses the
            // loopback address because no network board is involved.
            m_board_values = new BoardValues(hwInfo, this);

            //set type of board information of logfile
            m_board_values.TracerValues.TypeOfBoard = new TypeOfDoc(BoardType.TIGER, 0, LOCALHOST);

            //create dorlenex connection with offline settings
            InitDorlenexSettings(hwInfo, true);

         } else {
            // Live mode with full access. A deserialized window already has BoardValues from
            // LoadData, so only its hardware info, size limit, board type and owner window are
            // refreshed.
            SetBoardIdentifier(hardware_info.board_type, hardware_info.serial_number);
            m_full_access = true;

            // create or update hardware information for trace frameworks with an ongoing connection
            if (m_board_values == null) {
               m_board_values = new BoardValues(hardware_info, this);
            } else {
               m_board_values.BoardHardwareInfo = hardware_info;
               // The size limit is set under the message list's own lock, the same lock
               // SaveLogFile and TestIfDataAvailable take when they read the list.
               lock (m_board_values.TracerValues.TracerMessagelist) {
                  m_board_values.TracerValues.TracerMessagelist.SizeLimitInMessages = m_board_values.TracerValues.SizeLimit;
               }
               m_board_values.TracerValues.BoardType = hardware_info.board_type;
               m_board_values.FunctionWindow = this;
            }
            m_board_values.UpdateHardwareInfo = true;

            //set type of board information for live board
            m_board_values.TracerValues.TypeOfBoard = new TypeOfDoc(hardware_info.board_type, hardware_info.serial_number, hardware_info.ip_address);

            //create dorlenex connection with board settings
            InitDorlenexSettings(hardware_info, false);
         }

         // The status bar and toolbar come from their factory methods, and the toolbar is set to
         // show the current layout.
         m_statusbar_control = StatusBarControl.CreateStatusBarControlInstance(null, null, true);
         m_toolbar_control = ToolBarControl.CreateToolBarControlInstance(null, null);
         m_toolbar_control.SetActiveMenuItem(m_chosen_layout);

         Dictionary<EMenuItems, bool> button_states = new Dictionary<EMenuItems, bool>();

         // create client specific menu
         if (m_full_access) {
            // Live windows get the full tracer menu, and logfile windows get the logfile menu.
            m_menu_control = MenuManager.CreateMenuInstance(this.WindowNumber, EMenuType.TypeTracer);
         } else {
            m_menu_control = MenuManager.CreateMenuInstance(this.WindowNumber, EMenuType.TypeTracerLog);
         }

         // Points the toolbar, menu and status bar at this window number and starts tracer and ADC
         // status as disabled.
         SetLayout();

         WriteStatusInformation();

         SuspendLayout();
         try {

            // ensure Dorlenex information are decerialized correctly
            int timeout_counter = 0;
            // Waits for OnDeserialization: at most 25 sleeps of 20 ms, about half a second, and
            // then continues anyway. The flag is set back to false afterwards.
            while (!this.DeserializationFinished) {
               if (++timeout_counter > 25) {
                  break;
               }
               Thread.Sleep(20);
            }
            this.DeserializationFinished = false;

            // Order matters here. The controls and their restored settings come first, then the
            // hash snapshot of that state for IsDocumentDirty, then the find dialog, and last the
            // tabs and layout built from the controls.
            InitOutputControls();
            InitOutputControlDirtyStateList();
            InitFindDialog();

            InitializeTraceFunctionWindow();
         } catch (NullReferenceException exception) {
            // Only null references are caught, so the connection below is still created after such
            // a failure.
            Framework.ExceptionHandler(exception, "Error Initializing TraceFunctionWindow", "TraceFunctionWindow", "Initialize", Framework.EExceptionPriority.HIGH);
         }

         // activate infrastructure for connection
         CreateAPIConnection(hardware_info);
         ResumeLayout(true);
      }
      /// <param name="fileName"></param>
      /// <returns></returns>
      public override bool LoadDocument(string fileName) {
         Framework.MessageBoxShow(this, "ToDo...\n\rLoad Tracer settings from file", "LoadDocument");
         return true;
      }
      /// <summary>
      /// This function is called if ThisIEventBase.SaveDocument() is used for saving the framework state
      /// </summary>
      /// <param name="filename"></param>
      public override bool SaveDocument(string filename) {
         return true;
      }

      public override void SetBustype() {
         // The bus type goes only to the time and message viewers and the status bar here, while
         // TriggerBusType sets it on every control.
         if (TimeViewer != null) {
            TimeViewer.BusType = m_board_values.HardwareValues.BusTypeSMB;
         }

         if (MessageViewer != null) {
            MessageViewer.BusType = m_board_values.HardwareValues.BusTypeSMB;
         }

         SetBusTypeInfoStatusBar(m_board_values.HardwareValues.BusTypeSMB);
      }
      public override void FireOnDisable() {
         // Sends an ACCESS_DISABLED state for this window to listeners before the base class
         // handling runs.
         if (OnDisable != null) {
            APIThreadEventArgs ate = new APIThreadEventArgs();
            ate.WindowNumber = this.WindowNumber;
            ate.TracerState = EStartStop.ACCESS_DISABLED;
            if (OnDisable != null)
               OnDisable(this, ate);
         }
         base.FireOnDisable();
      }

      public override void FireOnStop() {
         // Resets listeners to the not-active state and clears IsRunning before the base stop
         // runs.
         FireOnStopTracerEvent(null);
         base.FireOnStop();
      }
      public override void Start() {
         // Starts capture, then raises the disable event for this window.
         CheckForTraceData();
         m_board_thread.Start();
         FireOnDisable();
      }

      public override void StartAdc() {
         // ADC capture is started before the tracer thread itself.
         CheckForTraceData();
         m_board_thread.StartAdc();
         m_board_thread.Start();
         FireOnDisable();
      }

      public override void Stop() {
         // When nothing is running, only the stop event is raised, which also clears IsRunning.
         if (IsRunning == true) {
            m_board_thread.Stop();
            FireOnDisable();
         } else {
            FireOnStopTracerEvent(null);
         }
      }

      public override void StopAdc() {
         if (IsRunning == true) {
            m_board_thread.StopAdc();
            FireOnDisable();
         } else {
            FireOnStopTracerEvent(null);
         }
      }

      public override void TriggerBusType() {
         // Applies the current bus type to every output control and to this window's status bar
         // entry.
         for (Int32 i = 0; i < OutputControls.Count; i++) {
            OutputControls[i].BusType = m_board_values.HardwareValues.BusTypeSMB;
         }
         m_statusbar_control.SetBusTypeInfo(this.WindowNumber, m_board_values.HardwareValues.BusTypeSMB);
      }

      #endregion

      #region Methods Private
      private void SetLayoutToolbar() {
         m_toolbar_control.SetActiveMenuItem(m_chosen_layout);
      }

      /// <summary>
      /// Sets the check marks for the two layout menu items; other values change nothing.
      /// </summary>
      private void SetLayoutOptionsMenu(ToolBarControl.ETfwLayout tfw_layout) {
         switch (tfw_layout) {
            case ToolBarControl.ETfwLayout.TFW_LAYOUT_SINGLE:
               this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_SINGLE, true, this.WindowNumber);
               this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_COMBINED, false, this.WindowNumber);
               break;

            case ToolBarControl.ETfwLayout.TFW_LAYOUT_COMBINED:
               this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_SINGLE, false, this.WindowNumber);
               this.m_menu_control.MenuItemChecked(EMenuItems.VIEW_LAYOUT_COMBINED, true, this.WindowNumber);
               break;
         }
      }


      /// <summary>
      /// Rebuilds the tabs under m_lock_layout_update. The single layout is built only when it is
      /// not active yet, after saving the combined tab index. The combined branch runs on every
      /// call, because a tab change also goes through it to move the shared message viewer. Coming
      /// from single it reopens the last combined tab, otherwise it uses the selected tab. Errors
      /// are reported at low priority.
      /// </summary>
      private void ChangeLayout(ToolBarControl.ETfwLayout tfw_layout) {
         m_chosen_layout = tfw_layout;
         lock (m_lock_layout_update) {
            try {
               switch (tfw_layout) {
                  case ToolBarControl.ETfwLayout.TFW_LAYOUT_SINGLE:
                     if (m_single_layout_active == false) {
                        // SetupTFW moves each control back into its own tab page and out of the
                        // split containers.
                        SetupTFW();

                        if (m_combined_layout_active == true) {
                           LastCombinedLayoutTabPage = m_tab_control.SelectedIndex;
                        }

                        SingleLayout();
                        m_single_layout_active = true;
                        m_combined_layout_active = false;
                     }
                     break;
                  case ToolBarControl.ETfwLayout.TFW_LAYOUT_COMBINED:
                     if (m_single_layout_active == true) {
                        // Switching from single records the single tab index and reopens the
                        // combined tab that was used last.
                        LastSingleLayoutTabPage = m_tab_control.SelectedIndex;
                        CombinedLayout(this.m_combined_layout_last_tp);
                     } else {
                        // Already combined, as after a tab change: the new index is recorded and
                        // the message viewer is moved there.
                        LastCombinedLayoutTabPage = m_tab_control.SelectedIndex;
                        CombinedLayout(m_tab_control.SelectedIndex);
                     }
                     m_single_layout_active = false;
                     m_combined_layout_active = true;
                     break;
               }
            } catch (Exception exception) {
               Framework.ExceptionHandler(exception, "Error Layout Switching", "TraceFunctionWindow", "ChangeLayout", Framework.EExceptionPriority.LOW);
            }
         }
      }

      /// <summary>
      /// Check data if reset flag is active
      /// </summary>
      private void CheckForTraceData() {
         // ResetLists is set on the board thread after a reconnect. If messages are present, the
         // user may save them first, and then tracer and ADC lists are cleared whatever the
         // answer. Without messages only the flag is reset.
         if (m_board_thread.ResetLists == true) {
            if (m_board_values.TracerValues.ParsedTracerMessagelist.Count != 0) {
               DialogResult result = Framework.MessageBoxShow(null, "Board has been reconnected. All trace data will be cleared.\r\nDo you want to save the actual trace data first?",
                 "Device Reconnected", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if (result == DialogResult.Yes) {
                  this.SaveLogFileAs();
                  // The saved count is taken before the clear below empties the list.
                  this.m_last_no_of_saved_messages = m_board_values.TracerValues.ParsedTracerMessagelist.Count;
               }
               m_board_thread.ClearTracerMessageList();
               m_board_thread.ClearAdcList();
            }
            m_board_thread.ResetLists = false;
         }
      }

      private void PlaceTabPages() {
         // The selection handler is detached while pages are added, because adding the first page
         // changes SelectedIndex and would run ChangeLayout before the layout exists.
         this.m_tab_control.SelectedIndexChanged -= new EventHandler(m_tabControl_SelectionChanged);
         for (int control_index = 0; control_index < m_tab_pages.Count; control_index++) {
            this.m_tab_control.TabPages.Add(m_tab_pages[control_index]);
         }
         this.m_tab_control.SelectedIndexChanged += new System.EventHandler(m_tabControl_SelectionChanged);
      }

      private void GenerateSplitContainer() {
         try {
            // One container per combined tab, so four controls give indexes 0 to 2. Horizontal
            // orientation places Panel1 above Panel2. Failures while creating them are ignored.
            for (int container_index = 0; container_index < (OutputControls.Count - 1); container_index++) {
               m_splitcontainer.Add(new SplitContainer());
               m_splitcontainer[container_index].Dock = DockStyle.Fill;
               m_splitcontainer[container_index].Location = new Point(0, 0);
               m_splitcontainer[container_index].Name = "m_splitcontainer_" + container_index.ToString();
               m_splitcontainer[container_index].Orientation = Orientation.Horizontal;
               m_splitcontainer[container_index].SplitterMoved += new SplitterEventHandler(TraceFunctionWindow_SplitterMoved);
            }
         } catch (Exception) {
         }
      }

      private void GenerateTabPages() {
         if (m_tab_pages == null) {
            m_tab_pages = new List<TabPage>();
         }
         // Pages are appended, one per control and titled by index from m_tab_page_titles, so
         // CreateTabpageTitles has to run first.
         for (int control_index = 0; control_index < OutputControls.Count; control_index++) {
            m_tab_pages.Add(new TabPage());
            m_tab_pages[control_index].Name = "m_tabpage_" + control_index.ToString();
            m_tab_pages[control_index].Location = new System.Drawing.Point(0, 0);
            m_tab_pages[control_index].TabIndex = control_index;
            m_tab_pages[control_index].Text = m_tab_page_titles[control_index];
         }
      }

      private void SingleLayout() {
         // The combined layout removes the last page, so the page is added back when the counts
         // differ. The tab is selected with the handler detached, because the selection would
         // otherwise run ChangeLayout again before the single flag is set.
         if (m_tab_control.TabPages.Count != m_tab_pages.Count) {
            m_tab_control.TabPages.Add(m_tab_pages[m_tab_pages.Count - 1]);
         }
         this.m_tab_control.SelectedIndexChanged -= new EventHandler(m_tabControl_SelectionChanged);
         // Reselects the last single-layout tab, which is 0 in a new window.
         m_tab_control.SelectedTab = m_tab_control.TabPages[m_single_layout_last_tp];
         this.m_tab_control.SelectedIndexChanged += new System.EventHandler(m_tabControl_SelectionChanged);
      }

      /// <param name="tabpage_index"></param>
      private void CombinedLayout(int tabpage_index) {
         // On the first entry into combined: remove the last tab, retitle the rest, reselect the
         // last combined tab and fill the upper panels, with the selection handler detached. Every
         // call then moves the shared control into the lower panel of tabpage_index.
         try {
            if (m_combined_layout_active == false) {
               this.m_tab_control.SelectedIndexChanged -= new EventHandler(m_tabControl_SelectionChanged);
               CombinedLayout_RemoveTab();
               CombinedLayout_SetTabPageTitles();
               m_tab_control.SelectedTab = m_tab_control.TabPages[m_combined_layout_last_tp];
               InitCombinedView();
               this.m_tab_control.SelectedIndexChanged += new System.EventHandler(m_tabControl_SelectionChanged);
            }
            AddStandardControl(tabpage_index);

         } catch (Exception exception) {
            Framework.ExceptionHandler(exception, "Create Combined Layout", "TraceFunctionWindow", "CombinedLayout", Framework.EExceptionPriority.NORMAL);
         }
      }

      /// <summary>
      /// Init combined view
      /// </summary>
      private void InitCombinedView() {
         // remove all controls from SplitterPanel1/2
         foreach (SplitContainer splitContainer in this.m_splitcontainer) {
            // Panels are emptied first, so the pass below starts from empty containers.
            splitContainer.Panel1.Controls.Clear();
            splitContainer.Panel2.Controls.Clear();
         }

         int index_of_control_to_replace_in_output_control_list = 0;
         int number_of_additional_output_controls = 0;

         // Maps each remaining tab to a non-standard control and skips the standard one. With
         // controls Time, Message, Live, Statistics: tab 0 gets index 0 (Time); tab 1 hits
         // Message, raises the skip count to 1 and moves to index 2 (Live); tab 2 gets 2 + 1 = 3
         // (Statistics).
         for (int tab_page_index = 0; tab_page_index < m_tab_control.TabPages.Count; tab_page_index++) {
            index_of_control_to_replace_in_output_control_list = tab_page_index + number_of_additional_output_controls;
            if (OutputControls[index_of_control_to_replace_in_output_control_list].GetType() != m_standard_control_type) {
               CombinedLayout(tab_page_index, OutputControls[index_of_control_to_replace_in_output_control_list].GetType());
            } else {
               number_of_additional_output_controls++;
               index_of_control_to_replace_in_output_control_list += number_of_additional_output_controls;
               if (OutputControls[index_of_control_to_replace_in_output_control_list].GetType() != m_standard_control_type) {
                  CombinedLayout(tab_page_index, OutputControls[index_of_control_to_replace_in_output_control_list].GetType());
               }
            }
         }
      }

      /// <summary>
      /// Adds the first standard control to Panel2 of the given tab's split container. In Windows
      /// Forms a control has one parent, so adding it here takes it out of the panel or page it was
      /// in. It is hidden during the move and shown again after. The search stops at a null entry,
      /// and false is returned if no control was moved.
      /// </summary>
      private bool AddStandardControl(int tabpage_index) {
         if (OutputControls != null) {
            for (Int32 index = 0; index < OutputControls.Count; index++) {
               if (OutputControls[index] == null) {
                  break;
               }

               if ((OutputControls[index].GetType() == m_standard_control_type) && (m_splitcontainer[tabpage_index].Panel2 != null)) {
                  OutputControls[index].Visible = false;
                  m_splitcontainer[tabpage_index].Panel2.Controls.Add(OutputControls[index]);
                  OutputControls[index].Visible = true;
                  return true;
               }
            }
         }
         return false;
      }

      private void CombinedLayout(Int32 tabpage_index, Type type_of_control) {
         if (tabpage_index < 0) {
            throw new ArgumentException("Index must be non negative.", "tabpage_index");
         }

         if (type_of_control == null) {
            throw new ArgumentException("No control type supplied", "type_of_control");
         }

         // Finds the first control of the requested type. If none matches, search_index ends at
         // Count and the indexer throws, which the catch below reports.
         Int32 search_index = 0;
         for (; search_index < OutputControls.Count; search_index++) {
            if (OutputControls[search_index].GetType() == type_of_control) {
               break;
            }
         }

         try {
            // The tab page holds only its split container, and the control goes into the upper
            // panel.
            m_tab_pages[tabpage_index].Controls.Clear();
            m_tab_pages[tabpage_index].Controls.Add(m_splitcontainer[tabpage_index]);
            m_splitcontainer[tabpage_index].Panel1.Controls.Add(OutputControls[search_index]);
         } catch (SystemException exception) {
            Framework.ExceptionHandler(exception, "Change Combined Layout", "TraceFunctionWindow", "CombinedLayout", Framework.EExceptionPriority.NORMAL);
         }
      }

      private void CombinedLayout_RemoveTab() {
         // Removes the page only while every page is shown, so repeated calls do not remove a
         // second one. The last page, statistics, goes, and its control appears in the third
         // combined tab instead.
         if (m_tab_control.TabPages.Count == OutputControls.Count) {
            m_tab_control.TabPages.Remove(m_tab_pages[m_tab_control.TabPages.Count - 1]);
         }
      }

      private void CombinedLayout_AddTab(TabPage tabpage) {
         m_tab_control.TabPages.Add(tabpage);
      }

      private void CombinedLayout_SetTabPageTitles() {
         string panel1text = "";
         string panel2text = "";
         // GetLength(1) is the column count, 2, so the loop covers rows 0 to 2, the three rows
         // SetControlAssigments fills. Each title joins the upper and lower view names, for
         // example "Live View & Message View" for row 1.
         for (int i = 0; i <= m_control_assignment.GetLength(1); i++) {
            // set text according to panel 1 control
            if (m_control_assignment[i, 0] == typeof(TimeViewerControl)) {
               panel1text = TITLE_TIME_VIEW;
            } else if (m_control_assignment[i, 0] == typeof(MessageViewer2Control)) {
               panel1text = TITLE_MESSAGE_VIEW;
            } else if (m_control_assignment[i, 0] == typeof(LiveViewerControl)) {
               panel1text = TITLE_LIVE_VIEW;
            } else if (m_control_assignment[i, 0] == typeof(StatisticViewerControl)) {
               panel1text = TITLE_STATISTIC_VIEW;
            }
            // set text according to panel 2 control
            if (m_control_assignment[i, 1] == typeof(TimeViewerControl)) {
               panel2text = TITLE_TIME_VIEW;
            } else if (m_control_assignment[i, 1] == typeof(MessageViewer2Control)) {
               panel2text = TITLE_MESSAGE_VIEW;
            } else if (m_control_assignment[i, 1] == typeof(LiveViewerControl)) {
               panel2text = TITLE_LIVE_VIEW;
            } else if (m_control_assignment[i, 1] == typeof(StatisticViewerControl)) {
               panel2text = TITLE_STATISTIC_VIEW;
            }
            // create combined title
            m_tab_pages[i].Text = panel1text + " & " + panel2text;
         }
      }

      private void SetControlAssigments() {
         // One combined tab per control except the shared message viewer, so four controls give
         // three rows. The rows match what InitCombinedView places: time, live and statistics on
         // top and the message viewer below.
         Int32 number_of_assignments = this.OutputControls.Count - 1;
         m_control_assignment = new Type[number_of_assignments, 2];
         //{ upper control type, lower control type}
         m_control_assignment[0, 0] = typeof(TimeViewerControl);
         m_control_assignment[0, 1] = typeof(MessageViewer2Control);

         m_control_assignment[1, 0] = typeof(LiveViewerControl);
         m_control_assignment[1, 1] = typeof(MessageViewer2Control);

         m_control_assignment[2, 0] = typeof(StatisticViewerControl);
         m_control_assignment[2, 1] = typeof(MessageViewer2Control);
      }

      /// <param name="panel"></param>
      private void ClearControlsCollection(Panel panel) {
         panel.Controls.Clear();
      }

      private void RegisterTFWEvents() {
         this.SizeChanged += new EventHandler(TraceFunctionWindow_SizeChanged);
      }

      private void SetStandardControl() {
         // Stops at the first match; if none is found, the index keeps its previous value, which
         // is 0 in a new window.
         for (int control_index = 0; control_index < OutputControls.Count; control_index++) {
            if (OutputControls[control_index].GetType() == typeof(MessageViewer2Control)) {
               m_index_standard_output_control = control_index;
               break;
            }
         }
      }

      private void SetupTFW() {
         // Single layout: page i gets back its own title and only control i, filling the page,
         // which also takes the control out of any split container.
         for (int tabpage_index = 0; tabpage_index < m_tab_pages.Count; tabpage_index++) {
            m_tab_pages[tabpage_index].Text = m_tab_page_titles[tabpage_index];
            OutputControls[tabpage_index].Dock = DockStyle.Fill;

            if (m_tab_pages[tabpage_index].Controls.Count > 0) {
               m_tab_pages[tabpage_index].Controls.Clear();
            }

            m_tab_pages[tabpage_index].Controls.Add(OutputControls[tabpage_index]);
         }
      }

      private void Suspend_Layout() {
         // Resume_Layout undoes this in reverse order, resuming the tab control last.
         m_tab_control.SuspendLayout();
         for (Int32 i = 0; i < OutputControls.Count; i++) {
            OutputControls[i].SuspendLayout();
         }
         for (Int32 i = 0; i < m_tab_pages.Count; i++) {
            m_tab_pages[i].SuspendLayout();
         }
      }

      private void Resume_Layout() {
         for (Int32 i = 0; i < OutputControls.Count; i++) {
            OutputControls[i].ResumeLayout();
         }
         for (Int32 i = 0; i < m_tab_pages.Count; i++) {
            m_tab_pages[i].ResumeLayout();
         }
         m_tab_control.ResumeLayout();
      }

      public bool CheckDorlenexLicense(HardwareInfo hwInfo) {
         // Reads only the DORLENEX license flag of the given hardware info.
         if (hwInfo.software_licenses.dorlenex) {
            return true;
         } else {
            return false;
         }
      }

      private void ClearAdcList() {
         m_board_thread.ClearAdcList();
      }

      /// <summary>
      /// Creates single thread with interface towards device. The thread will implement the shared library API
      /// </summary>
      private void CreateAPIConnection(HardwareInfo hardware_info) {
         try {
            // The connection gets this window as owner and the scheduler list, and its state
            // changes come back through m_board_thread_OnTracerStateChange. If the connection
            // throws ObjectDisposedException, the window disposes itself.
            m_board_thread = new ApiConnection(this, hardware_info, this.SchedulerList);
            m_board_thread.OnAPIStateChange += new APIStateChangeEventHandler(m_board_thread_OnTracerStateChange);
         } catch (ObjectDisposedException exception) {
            Framework.ExceptionHandler(exception, "Board Thread Creation", "TraceFunctionWindow", "TraceFunctionWindow(...)", Framework.EExceptionPriority.HIGH);
            this.Dispose(true);
         }
      }

      private void CreateDeserializedOutputControls() {
         // Applies saved settings onto the controls that were just created; without saved entries
         // the defaults stay.
         if (OutputControls == null || OutputControlInfo == null)
            return;
         if (OutputControlInfo.Count < 1)
            return;

         // check if old style instantiation
         if (OutputControlInfo[0].TypeOfCreator == null) {
            // different implementation. clean-up related to this implementation is not possible anymore
            if (OutputControls.Count != OutputControlInfo.Count) {
               // With differing counts, each control takes the last saved entry whose value count
               // equals its own, and controls without such an entry keep their defaults.
               for (int i = 0; i < OutputControls.Count; i++) {
                  for (int j = 0; j < OutputControlInfo.Count; j++) {
                     if (OutputControls[i].SerializationInfo.m_values.Count == OutputControlInfo[j].m_values.Count) {
                        OutputControls[i].SerializationInfo = OutputControlInfo[j];
                     }
                  }
               }
               return;
            }

            // standard behavoir
            for (int i = 0; i < OutputControls.Count; i++) {
               OutputControls[i].SerializationInfo = OutputControlInfo[i];
            }
            return;
         }

         // new style
         List<OutputControl.Serialization> temp_output_control_info = new List<OutputControl.Serialization>();
         for (int i = 0; i < OutputControls.Count; i++) {
            temp_output_control_info.Add(OutputControls[i].SerializationInfo);
         }

         for (int i = 0; i < OutputControls.Count; i++) {
            for (int j = 0; j < OutputControlInfo.Count; j++) {
               // The first saved entry with the same creator type wins, and controls without a
               // match keep their defaults.
               if (temp_output_control_info[i].TypeOfCreator == OutputControlInfo[j].TypeOfCreator) {
                  OutputControls[i].SerializationInfo = OutputControlInfo[j];
                  break;
               }
            }
         }
      }

      private void CreateOutputControls() {
         try {
            // Each control is created in its own try, so one failure is reported without stopping
            // the others. The controls get views of the board's lists plus the DORLENEX map and
            // trace value list that InitDorlenexSettings set up earlier in Initialize.
            OutputControls.Add(new TimeViewerControl(m_board_values.BoardHardwareInfo, m_board_values.TracerValues.TracerMessagelist,
               m_board_values.AdcDataList, m_board_values.TracerValues.TestpinList,
               m_board_values.TracerValues.ParsedTracerMessagelist,
               m_dorlenex_trace_value_list,
               this.DORLENEXMap));
         } catch (Exception exception) {
            Framework.ExceptionHandler(exception, "Unable To Restore TimeViewer", "TraceFunctionWindow", "CreateOutputControl", Framework.EExceptionPriority.HIGH);
         }

         try {
            OutputControls.Add(new MessageViewer2Control(m_board_values.BoardHardwareInfo, m_board_values.TracerValues.TracerMessagelist, m_dorlenex_trace_value_list, this.DORLENEXMap));
         } catch (Exception exception) {
            Framework.ExceptionHandler(exception, "Unable To Restore MessageViewer", "TraceFunctionWindow", "CreateOutputControl", Framework.EExceptionPriority.HIGH);
         }

         try {
            OutputControls.Add(new LiveViewerControl(m_board_values.BoardHardwareInfo, m_dorlenex_trace_value_list, this.DORLENEXMap));
         } catch (Exception exception) {
            Framework.ExceptionHandler(exception, "Unable To Restore LiveViewer", "TraceFunctionWindow", "CreateOutputControl", Framework.EExceptionPriority.HIGH);
         }

         try {
            OutputControls.Add(new StatisticViewerControl(m_board_values.BoardHardwareInfo, m_board_values.TracerValues.ParsedTracerMessagelist, this.DORLENEXMap));
         } catch (Exception exception) {
            Framework.ExceptionHandler(exception, "Unable To Restore StatisticViewer", "TraceFunctionWindow", "CreateOutputControl", Framework.EExceptionPriority.HIGH);
         }

         // Every control fills its parent and reports size changes to OutputControlSizeChanged,
         // which realigns splitters.
         for (int counter = 0; counter < OutputControls.Count; counter++) {
            OutputControls[counter].Dock = DockStyle.Fill;
            OutputControls[counter].SizeChanged += new EventHandler(OutputControlSizeChanged);
         }
      }

      /// <summary>
      /// Creates title for tabpages
      /// </summary>
      private void CreateTabpageTitles() {
         // Titles are appended in the same order as CreateOutputControls adds controls, which
         // GenerateTabPages and SetupTFW rely on.
         if (m_tab_page_titles == null) {
            m_tab_page_titles = new List<string>();
         }
         m_tab_page_titles.Add(TITLE_TIME_VIEW);
         m_tab_page_titles.Add(TITLE_MESSAGE_VIEW);
         m_tab_page_titles.Add(TITLE_LIVE_VIEW);
         m_tab_page_titles.Add(TITLE_STATISTIC_VIEW);
      }


      /// <summary>
      /// Detaches Events for Mouse Selection from Output Controls preventing framework crashes after closing of tracer framework
      /// </summary>
      private void DetachOutputControlEvents() {
         // Removes the cross-control subscriptions added by AttachOutputControlEvents. A newly
         // created delegate removes the old subscription because delegates compare equal by target
         // and method.
         for (int index1 = 0; index1 < OutputControls.Count; index1++) {
            for (int index2 = 0; index2 < OutputControls.Count; index2++) {
               if (index1 != index2) {
                  OutputControls[index1].SelectionEvent -= new OutputControl.SelectionEventHandler(OutputControls[index2].SetSelection);
               }
            }
         }
      }

      /// <summary>
      /// Enable or disable DORLENEX menu for logfile framework
      /// </summary>
      private void EnableDorlenexDialogForLogfile(bool dorlenex_available) {
         if (m_menu_control != null) {
            Dictionary<EMenuItems, bool> button_states = new Dictionary<EMenuItems, bool>();
            button_states.Add(EMenuItems.OPTIONS_DORLENEX_MANAGER, dorlenex_available);
         }
      }

      /// <summary>
      /// Set autoscroll flag in output controls
      /// </summary>
      private void InitAutoScroll() {
         // Copies ScrollToNewData to every control, or false when the tracer values are missing.
         if (OutputControls != null) {
            bool auto_scroll = false;
            if (m_board_values.TracerValues != null) {
               auto_scroll = m_board_values.TracerValues.ScrollToNewData;
            }
            for (int index = 0; index < OutputControls.Count; index++) {
               OutputControls[index].ScrollAutomatically = auto_scroll;
            }
         }
      }

      private void InitFindDialog() {
         // Each call creates a new find dialog over the parsed messages and board info.
         this.FindDialog = new FindDialog(m_board_values.TracerValues.ParsedTracerMessagelist, m_board_values.BoardHardwareInfo);

         //set dialog states - only change board specific settings
         if (this.m_find_dialog_info != null) {
            // Saved dialog settings replace the defaults only when a deserialized window provided
            // them.
            this.FindDialog.SerializationInfo = this.m_find_dialog_info;
         }

         //register select events
         for (int i = 0; i < OutputControls.Count; i++) {
            this.FindDialog.SelectionEvent += new OutputControl.SelectionEventHandler(OutputControls[i].SetSelection);
         }

         for (int i = 0; i < OutputControls.Count; i++) {
            OutputControls[i].SelectionEvent += new OutputControl.SelectionEventHandler(this.FindDialog.SetSelection);
         }
         // Starts disabled until FindAvailable is set.
         this.FindDialog.Enabled = false;
      }

      /// <summary>
      /// The DORLENEX map is created only once per window. Serialized map data has priority. A TIGER
      /// board with an empty map gets the default files instead.
      /// </summary>
      private void InitDorlenexSettings(HardwareInfo hardware_info, bool is_logfile) {
         // create dorlenex map
         if (DORLENEXMap == null) {
            // Created once per window, with the initial DORLENEX path as its only directory.
            DORLENEXMap = new DorlenexMap();
            List<string> dorlenex_paths = new List<string>();
            dorlenex_paths.Add(ToolMethods.InitDORLENEXPath);
            DORLENEXMap.DorlenexDirectories = dorlenex_paths;
         }

         // set dorlenex map from serialization info or setup standard dorlenex files for tiger
         if (m_init_dorlenex_map != null) {
            // The saved map is applied under the map lock and then cleared, so a later call does
            // not apply it again.
            lock (this.m_lock_dorlenex_map) {
               DORLENEXMap.Serialization = m_init_dorlenex_map;
            }
            // done. once in logfile mode this will not be used anymore. older files will not have dorlenex informations
            // anyway
            m_init_dorlenex_map = null;
         } else if (hardware_info.board_type == BoardType.TIGER && DORLENEXMap.I2cAddresses.Count == 0) {
            DORLENEXList.AddDefaultFiles(DORLENEXMap);
         }

         // support for license dependend dorlenex
         if (m_load_logfile) {
            // A logfile has no live license, so DORLENEX is enabled if any known non-TIGER board has
            // the license.
            SearchDorlenexLicense();
            m_dorlenex_trace_value_list = new DorlenexTraceValueList(
               m_board_values.TracerValues.ParsedTracerMessagelist,
               DORLENEXMap, hardware_info, 50);
         } else {
            CheckDorlenexLicense(hardware_info);
            // The bool returned by CheckDorlenexLicense is not used. Availability is taken from the
            // license of the connected board.
            this.DorlenexAvailable = m_board_values.BoardHardwareInfo.software_licenses.dorlenex;
            m_dorlenex_trace_value_list = new DorlenexTraceValueList(
               m_board_values.TracerValues.ParsedTracerMessagelist,
               DORLENEXMap, hardware_info, 50);
         }
      }

      private void InitOutputControls() {
         // Controls are created and, if saved settings exist, overlaid with them; then the
         // standard index, combined assignments, titles, auto scroll and cross selection are set
         // up in that order.
         CreateOutputControls();
         if (OutputControlInfo != null && OutputControlInfo.Count != 0) {
            CreateDeserializedOutputControls();
         }

         SetStandardControl();
         SetControlAssigments();
         CreateTabpageTitles();
         InitAutoScroll();
         AttachOutputControlEvents(); //init selection event of mouse selection
      }

      /// <summary>
      /// Create a list of output control state hashcodes. Used for checking if any control state is
      /// different in respect to logfile settings. Required to user save.
      /// </summary>
      private void InitOutputControlDirtyStateList() {
         // The snapshot is taken after saved settings were applied, so later differences against
         // it are what IsDocumentDirty reports.
         this.OutputControlHashcode.Clear();
         for (int index = 0; index < OutputControls.Count; index++) {
            this.OutputControlHashcode.Add(OutputControls[index].SerializationInfo.GetHashCode());
         }
      }

      private void InitializeGuiElements() {
         // Both flags false means no layout is built, so the next ChangeLayout builds the chosen
         // one from scratch; OnDeserialization also calls this.
         m_single_layout_active = false;
         m_combined_layout_active = false;
      }

      private void InitializeTraceFunctionWindow() {
         try {
            // Tabs and containers need the controls and titles made by InitOutputControls. The
            // first tab is selected and ChangeLayout builds the chosen layout. Any exception
            // leaves the window partly built without a report.
            GenerateTabPages();
            GenerateSplitContainer();

            PlaceTabPages();
            SetLayoutToolbar();
            SetLayoutOptionsMenu(m_chosen_layout);
            this.m_tab_control.SelectedTab = this.m_tab_pages[0];
            RegisterTFWEvents();
            ChangeLayout(m_chosen_layout);
         } catch (Exception) {
         }
      }

      /// <summary>
      /// Get serialized objects
      /// </summary>
      private void LoadData(SerializationInfo info, StreamingContext context) {
         // Restores board data through the value classes' serialization constructors and marks
         // each one as already loaded. Every optional key has its own try, so a file missing a key
         // gets a default (0, an empty list, the single layout or null) and the rest still loads.
         ExtendedSerializationInfo esInfo = new ExtendedSerializationInfo(this.GetType().ToString(), info, context);
         try {
            m_board_values = new BoardValues(null, this);
            m_board_values.HardwareValues = new HardwareValues(info, context);
            m_board_values.TracerValues = new TracerValues(info, context);
            m_board_values.TracerValues.Initialization(null);
            m_board_values.AdcValues = new AdcValues(info, context);
            m_board_values.HardwareLoadValuesFirstTime = false;
            m_board_values.TracerLoadValuesFirstTime = false;
            m_board_values.AdcLoadValuesFirstTime = false;

            try {
               m_number_of_controls = esInfo.GetInt32("m_number_of_controls");

            } catch (SerializationException) {
               m_number_of_controls = 0;
            }
            try {
               m_output_control_info = esInfo.GetGenericOutputControlInfoList("m_output_control_info");
            } catch (SerializationException) {
               m_output_control_info = new List<OutputControl.Serialization>();
            }
            try {
               m_chosen_layout = esInfo.GetLayout("m_chosen_layout");
            } catch (SerializationException) {
               m_chosen_layout = ToolBarControl.ETfwLayout.TFW_LAYOUT_SINGLE;
            }
            // The flags are set opposite to the restored layout; OnDeserialization later resets
            // both through InitializeGuiElements.
            switch (m_chosen_layout) {
               case ToolBarControl.ETfwLayout.TFW_LAYOUT_SINGLE:
                  m_single_layout_active = false;
                  m_combined_layout_active = true;
                  break;
               case ToolBarControl.ETfwLayout.TFW_LAYOUT_COMBINED:
                  m_single_layout_active = true;
                  m_combined_layout_active = false;
                  break;
               default:
                  m_single_layout_active = false;
                  m_combined_layout_active = true;
                  break;
            }
            try {
               m_single_layout_last_tp = esInfo.GetInt32("m_single_layout_last_tp");
               m_restored_single_layout_tp = m_single_layout_last_tp;
            } catch (SerializationException) {
               m_single_layout_last_tp = m_restored_single_layout_tp = 0;
            }
            try {
               m_combined_layout_last_tp = esInfo.GetInt32("m_combined_layout_last_tp");
               m_restored_combined_layout_tp = m_combined_layout_last_tp;
            } catch (SerializationException) {
               m_combined_layout_last_tp = m_restored_combined_layout_tp = 0;
            }
            try {
               // The trigger lists keep their current values when the keys are missing.
               m_board_values.AdcValues.RelevantTriggerDataList = esInfo.GetArrayListByte("m_trigger_data");
            } catch (SerializationException) {
            }
            try {
               m_board_values.AdcValues.RelevantTriggerDontCareList = esInfo.GetArrayListByte("m_trigger_dont_care");
            } catch (SerializationException) {
            }
            try {
               // Any exception, not only SerializationException, leaves the find dialog without
               // saved settings.
               m_find_dialog_info = esInfo.GetOutputControlSerializationInfo("m_find_dialog_info");
            } catch (Exception) {
               m_find_dialog_info = null;
            }
            try {
               m_init_dorlenex_map = esInfo.GetDorlenexMap("m_init_dorlenex_map");
            } catch (SerializationException) {
               m_init_dorlenex_map = null;
            }
         } catch (Exception exception) {
            Framework.ExceptionHandler(exception, "Error Deserializing TrafeFunctionWindow", "TraceFunctionWindow", "LoadData", Framework.EExceptionPriority.HIGH);
         }
      }

      private DialogResult LoadXmlLogFile(FunctionWindow function_window, string filename) {
         // default result
         DialogResult result = DialogResult.OK;

         // create abort/progress dialog
         m_abort_open_logfile = new AbortDialog();

         // disable tracer module window
         this.Enabled = false;

         // Works like SaveLogFile: the window is disabled and a worker thread runs OpenRun. The
         // thread is kept in m_open_logfile_thread so OnFormClosing can abort it and wait for it.
         OpenXmlLogFile open_logfile = new OpenXmlLogFile(function_window, m_abort_open_logfile, filename, m_board_values, m_statusbar_control, this.WindowNumber);

         // start thread which opens logfile
         m_open_logfile_thread = new Thread(new ThreadStart(open_logfile.OpenRun));
         m_open_logfile_thread.Name = "Open XML-Logfile";
         m_open_logfile_thread.Start();

         // open abort dialog - modal - stay here until aborted
         if (m_abort_open_logfile != null && m_abort_open_logfile.IsDisposed == false) {
            // The modal dialog holds this call until it closes. If the dialog is already disposed,
            // the default OK is returned.
            result = m_abort_open_logfile.ShowDialog();
            this.Enabled = true;
         }

         return result;
      }

      /// <summary>
      /// in here we have only logfiles available. we have to look which boards 
      /// have dorlenex enabled so that we can support dorlenex if one of them provides dorlenex
      /// option
      /// </summary>
      private void SearchDorlenexLicense() {
         // Without a board list the availability stays unchanged. Otherwise it is reset, and the
         // first non-TIGER board with the license turns it back on and copies the flag into the
         // logfile's hardware info.
         if (this.ListOfBoards == null)
            return;

         DorlenexAvailable = false;
         List<HardwareInfo> hwinfo_list = this.ListOfBoards;
         for (int k = 0; k < hwinfo_list.Count; k++) {
            if (hwinfo_list[k].board_type != BoardType.TIGER) {
               if (CheckDorlenexLicense(hwinfo_list[k])) {
                  m_board_values.BoardHardwareInfo.software_licenses.dorlenex = true;
                  DorlenexAvailable = true;
                  return;
               }
            }
         }
      }


      public void SetI2cAddressFilterStatus(bool filter_status) {
         // Forwards a filter change to listeners.
         if (OnI2cFilterChanged != null) {
            OnI2cFilterChanged(filter_status);
         }
      }

      public void SetFilterStatusBar() {
         // Shows the tracer's address filter flag in this window's status bar entry.
         m_statusbar_control.SetFilterStatus(this.WindowNumber, m_board_values.TracerValues.EnableAddressFilter);
      }

      private void StoreTraceDataSaveStatus() {
         // Both counts are taken together, so CheckForUnsavedTraceData finds no difference right
         // after a save.
         LastSavedMessageNumber = m_board_values.TracerValues.ParsedTracerMessagelist.Count;
         LastSavedTestpinTransitionNumber = m_board_values.TracerValues.TestpinList.Count;
      }

      private void GetSerializationInfo() {
         // Rebuilt from scratch in control order, and GetObjectData saves this list.
         OutputControlInfo.Clear();
         for (Int32 i = 0; i < OutputControls.Count; i++) {
            OutputControlInfo.Add(OutputControls[i].SerializationInfo);
         }
      }

      private void FireOnClearTracerEvent() {
         if (OnClearTracer != null) {
            OnClearTracer(this, null);
         }
      }

      private void FireOnStartTracerEvent() {
         if (OnStart != null) {
            OnStart(this, null);
         }
      }

      /// <summary>
      /// Create Event for disableing menu with single instance of Tracer USB connection
      /// </summary>
      private void FireOnStopTracerEvent(APIThreadEventArgs ate) {
         // With no state given, a not-active state for tracer and ADC is built for this window.
         // IsRunning is cleared even when no listener is attached.
         if (OnStop != null) {
            if (ate == null) {
               ate = new APIThreadEventArgs();
               ate.AdcState = EStartStop.ACCESS_NOT_ACTIVE;
               ate.TracerState = EStartStop.ACCESS_NOT_ACTIVE;
               ate.WindowNumber = this.WindowNumber;
            }
            OnStop(this, ate);
         }
         this.IsRunning = false;
      }

      /// <summary>
      /// Create dialog and window for export logfile as ASCII and select pattern output controls
      /// </summary>
      private void LogfileExport() {
         string title = "Export Tracer Data - " + this.Text;
         // Export opens only when there is data, and the dialog works on this window.
         if (!TestIfDataAvailable(title)) {
            return;
         }
         ExportDialog exportdialog = new ExportDialog(this);
         exportdialog.StartPosition = FormStartPosition.CenterParent;
         exportdialog.ShowDialog();
      }

      public void MenuItemCheckedChange(Dictionary<EMenuItems, bool> button_states, int window_number) {
         // Raised only when states are given and a listener is attached; the args carry the window
         // number.
         if (button_states != null && OnMenuItemChecked != null) {
            MenuChangeEventArgs args = new MenuChangeEventArgs(button_states, window_number);
            OnMenuItemChecked(this, args);
         }
      }

      public void ToolbarItemCheckedChange(ToolBarControl.ETfwLayout tfw_layout) {
         if (OnToolbarItemChange != null) {
            ToolbarChangeEventArgs args = new ToolbarChangeEventArgs(tfw_layout);
            if (args != null) {
               OnToolbarItemChange(this, args);
            }
         }
      }
      /// <summary>
      /// Registers the event of for mouse based selection. The event BaseForm.SelectionEvent is
      /// generated by every object instance. All objects were the event is registered will retrieve
      /// the message.
      /// </summary>
      private void AttachOutputControlEvents() {
         // Each control's selection is sent to every other control and, if the find dialog already
         // exists, to the dialog. With four controls that makes twelve cross subscriptions.
         for (int index1 = 0; index1 < OutputControls.Count; index1++) {
            for (int index2 = 0; index2 < OutputControls.Count; index2++) {
               if (index1 != index2) {
                  OutputControls[index1].SelectionEvent += new OutputControl.SelectionEventHandler(OutputControls[index2].SetSelection);
               }
            }
            if (this.FindDialog != null) {
               OutputControls[index1].SelectionEvent += new OutputControl.SelectionEventHandler(this.FindDialog.SetSelection);
            }
         }
      }

      private void SetLayout() {
         // Claims the toolbar, menu and status bar for this window number. The status bar layout
         // depends on logfile mode, and both module states start disabled.
         m_toolbar_control.ActiveWindow = this.WindowNumber;
         m_toolbar_control.SetLayout(this.WindowNumber, ToolBarControl.ELayout.LAYOUT_TRACER);
         MenuManager.ActiveWindow = this.WindowNumber;
         m_statusbar_control.ActiveWindow = this.WindowNumber;
         if (!m_load_logfile) {
            m_statusbar_control.SetLayout(this, this.WindowNumber, StatusBarControl.ELAYOUT.LAYOUT_TRACER);
         } else {
            m_statusbar_control.SetLayout(this, this.WindowNumber, StatusBarControl.ELAYOUT.LAYOUT_LOGFILE);
         }
         m_statusbar_control.SetTracerStatus(this.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
         m_statusbar_control.SetAdcTracerStatus(this.WindowNumber, StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
      }

      private bool TestIfDataAvailable(string caller_title) {
         try {
            // Each count is read under its list's own lock. Data exists if there is any tracer
            // message, ADC sample or transition in the first testpin list. With none of them, a
            // warning names the caller, and an exception returns false without a message.
            int tracer_messages = 0;
            lock (m_board_values.TracerValues.TracerMessagelist) {
               tracer_messages = m_board_values.TracerValues.TracerMessagelist.Count;
            }

            int adc_messages = 0;
            lock (m_board_values.AdcDataList) {
               adc_messages = m_board_values.AdcDataList.Count;
            }

            int testpin_messages = 0;
            lock (m_board_values.TracerValues.TestpinList) {
               if (m_board_values.TracerValues.TestpinList.Count > 0) {
                  testpin_messages = m_board_values.TracerValues.TestpinList[0].Count;
               }
            }

            if (tracer_messages < 1 && adc_messages < 1 && testpin_messages < 1) {
               Framework.MessageBoxShow(this, "No data available.", caller_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
               return false;
            }
         } catch (Exception) {
            return false;
         }
         return true;
      }
      void IDataTrigger.TriggerData(TRIGGER_TYPE type) {
         Exception exit_exception = null;
         // Nothing is refreshed once Exit is set. Message list updates go to every control that is
         // not disposed, and to the find dialog once per such control. ADC and testpin updates go
         // only to time viewers.
         if (!Exit) {
            switch (type) {
               case TRIGGER_TYPE.MESSAGE_LIST:
                  for (int counter = 0; counter < OutputControls.Count; counter++) {
                     try {
                        if (!OutputControls[counter].IsDisposed) {
                           OutputControls[counter].TriggerMessageList();
                           this.FindDialog.FindDialogUpdate();
                        }
                     } catch (Exception exception) {
                        // Errors are collected so one failing control does not stop the rest; only
                        // the last one is reported, at low priority.
                        exit_exception = exception;
                     }
                  }
                  break;
               case TRIGGER_TYPE.ADC_LIST:
                  for (int counter = 0; counter < OutputControls.Count; counter++) {
                     TimeViewerControl vc;
                     try {
                        vc = OutputControls[counter] as TimeViewerControl;
                        if (vc != null) {
                           vc.TriggerAdcList();
                        }
                     } catch (Exception exception) {
                        exit_exception = exception;
                     }
                  }
                  break;
               case TRIGGER_TYPE.TESTPIN:
                  for (int counter = 0; counter < OutputControls.Count; counter++) {
                     TimeViewerControl vc;
                     try {
                        vc = OutputControls[counter] as TimeViewerControl;
                        if (vc != null) {
                           vc.TriggerInputTestpins();
                        }
                     } catch (Exception exception) {
                        exit_exception = exception;
                     }
                  }
                  break;
            }
         }
         if (exit_exception != null) {
            Framework.ExceptionHandler(exit_exception, "Error Triggering Output Control", "TraceFunctionWindow", "IDataTrigger.TriggerData", Framework.EExceptionPriority.LOW);
         }
      }
      #endregion

      #region Eventhandler
      public void OnDeserialization(object sender) {
         // Runs after the whole graph is deserialized: it releases Initialize's wait loop and
         // builds the designer components and layout flags that the deserialization constructor
         // skipped.
         this.DeserializationFinished = true;
         InitializeComponent();
         InitializeGuiElements();
      }

      private delegate void OnAPIStateChangedDelegate(object sender, APIThreadEventArgs ate);
      private void m_board_thread_OnTracerStateChange(object sender, APIThreadEventArgs ate) {
         // Callbacks from the board thread are re-posted to the UI thread with BeginInvoke, which
         // does not wait, so the board thread is not blocked.
         if (this.InvokeRequired) {
            OnAPIStateChangedDelegate d = new OnAPIStateChangedDelegate(m_board_thread_OnTracerStateChange);
            this.BeginInvoke(d, new Object[] { sender, ate });
         } else {
            // A report without a tracer state is ignored.
            if (ate.TracerState == null)
               return;

            switch ((EStartStop)ate.TracerState) {
               case EStartStop.ACCESS_ACTIVE:
                  if (OnStart != null) {
                     OnStart(this, ate);
                  }
                  this.IsRunning = true;
                  break;
               case EStartStop.ACCESS_DISABLED:
                  if (OnDisable != null) {
                     OnDisable(this, ate);
                  }
                  break;
               case EStartStop.ACCESS_NOT_ACTIVE:
                  FireOnStopTracerEvent(ate);
                  break;
            }
         }
      }

      public override void MenuEventHandler(object sender, MenuItemClickArgs e) {
         // Handles menu clicks only while visible, and the wait cursor is put back in finally.
         if (this.Visible) {
            Cursor temp_cursor = m_base_form.Cursor;
            try {
               m_base_form.Cursor = Cursors.WaitCursor;
               switch (e.MenuItem) {
                  case EMenuItems.FILE_PRINT:
                     if (Framework.m_print_format_dialog == null) {
                        Framework.m_print_format_dialog = new PrintFormatSettingsDialog();
                     }

                     string title = "Print Tracer Data - " + this.Text;
                     if (TestIfDataAvailable(title)) {
                        TimeViewerControl timeview = null;
                        MessageViewer2Control messageview = null;
                        // Finds the first time viewer and the first message viewer, and printing
                        // needs both of them.
                        for (int counter = 0; counter < OutputControls.Count; counter++) {
                           if (timeview != null && messageview != null) {
                              break;
                           } else {
                              if (timeview == null) {
                                 timeview = OutputControls[counter] as TimeViewerControl;
                              }
                              if (messageview == null) {
                                 messageview = OutputControls[counter] as MessageViewer2Control;
                              }
                           }
                        }

                        if (timeview != null && messageview != null) {
                           Framework.m_print_format_dialog.UpdatePrintComponents(m_board_values, timeview, messageview, this.Text);
                           Framework.m_print_format_dialog.ShowDialog();
                        } else {
                           Framework.ExceptionHandler(new SystemException("Output control not available."), "Start Print Dialog", "TraceFunctionWindow", "MEnuEventHandler", Framework.EExceptionPriority.NORMAL);
                           break;
                        }
                     }
                     break;
                  case EMenuItems.FILE_TRACEDATA_SAVE:
                     // With no earlier file, the user picks one. The count is set only when the
                     // save succeeds. Otherwise the user confirms overwriting or chooses a new file.
                     if (m_board_values.TracerValues.LastLogFile == null) {
                        if (SaveLogFileAs() == DialogResult.OK) {
                           m_last_no_of_saved_messages = m_board_values.TracerValues.ParsedTracerMessagelist.Count;
                        }
                     } else {
                        DialogResult result = Framework.MessageBoxShow(this,
                           string.Format("Trace Data File exists.\r\n{0}\r\nOverwrite existing file?", m_board_values.TracerValues.LastLogFile),
                           "Save Trace Data", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                        if (result == DialogResult.Yes) {
                           SaveLogFile(m_board_values.TracerValues.LastLogFile);
                        } else {
                           SaveLogFileAs();
                        }
                     }
                     break;
                  case EMenuItems.FILE_TRACEDATA_SAVEAS:
                     // Cancel is a normal outcome, and any other result besides OK is reported as
                     // an error.
                     DialogResult save_result = SaveLogFileAs();
                     if (save_result != DialogResult.OK && save_result != DialogResult.Cancel) {
                        Framework.ExceptionHandler(new SystemException("Error Saving Trace Data"), "Save Logfile Dialog", "TraceFunctionWindow", "MenuEventHandler", Framework.EExceptionPriority.NORMAL);
                     }
                     break;
                  case EMenuItems.FILE_TRACEDATA_EXPORT:
                     LogfileExport();
                     break;
                  case EMenuItems.EDIT_CUT:
                     Framework.MessageBoxShow(this, "ToDo...");
                     break;
                  case EMenuItems.EDIT_COPY:
                     Framework.MessageBoxShow(this, "ToDo...");
                     break;
                  case EMenuItems.EDIT_PASTE:
                     Framework.MessageBoxShow(this, "ToDo...");
                     break;
                  case EMenuItems.VIEW_LAYOUT_SINGLE:
                     SetLayoutTraceFunctionWindow(ToolBarControl.ETfwLayout.TFW_LAYOUT_SINGLE);
                     break;
                  case EMenuItems.VIEW_LAYOUT_COMBINED:
                     SetLayoutTraceFunctionWindow(ToolBarControl.ETfwLayout.TFW_LAYOUT_COMBINED);
                     break;
                  case EMenuItems.OPTIONS_GLOBAL:
                     try {
                        // A new hardware dialog is made each time. On OK the bus type is pushed to
                        // all controls and the window is marked dirty. The dialog is disposed
                        // after use, and errors are ignored.
                        m_hardware_dialog = new HardwareDialog(m_board_values, this.SchedulerList);
                        if (m_hardware_dialog != null && m_hardware_dialog.Destroyed == false) {
                           if (m_hardware_dialog.ShowDialog() == DialogResult.OK) {
                              TriggerBusType();
                              this.IsDocumentDirty = true;
                           }
                           m_hardware_dialog.Dispose();
                           m_hardware_dialog = null;
                        }
                     } catch (Exception) {
                     }
                     break;
                  case EMenuItems.OPTIONS_WINDOW:
                     try {
                        // Filter changes made in the dialog reach the status bar through
                        // m_framework_dialog_OnFilterStatusChanged, and on OK auto scroll is
                        // applied again.
                        m_framework_dialog = new TracerModuleDialog(this, m_board_values, this.SchedulerList);
                        m_framework_dialog.DORLENEXMap = this.DORLENEXMap;
                        if (m_framework_dialog != null) {
                           m_framework_dialog.OnFilterStatusChanged += new TracerModuleDialog.EventFilterEnabled(m_framework_dialog_OnFilterStatusChanged);
                           if (m_framework_dialog.Destroyed == false) {
                              if (m_framework_dialog.ShowDialog() == DialogResult.OK) {
                                 InitAutoScroll();
                                 this.IsDocumentDirty = true;
                              }
                              m_framework_dialog.Dispose();
                              m_framework_dialog = null;
                           }
                        }
                     } catch (Exception exception) {
                        Framework.MessageBoxShow(exception.Message, "Error Opening Tracer Settings");
                     }
                     break;
                  case EMenuItems.OPTIONS_ADC:
                     // The ADC dialog is told whether the board thread is active.
                     m_adc_dialog = new AdcDialog(m_board_values, this.m_board_thread.BoardThreadActive);
                     m_adc_dialog.DORLENEXMap = this.DORLENEXMap;
                     if (m_adc_dialog != null && m_adc_dialog.Destroyed == false) {
                        if (m_adc_dialog.ShowDialog() == DialogResult.OK) {
                           this.IsDocumentDirty = true;
                        }
                        m_adc_dialog.Dispose();
                     }
                     break;
                  case EMenuItems.RUN_START:
                     Start();
                     break;
                  case EMenuItems.RUN_STOP:
                     Stop();
                     break;
                  case EMenuItems.RUN_CLEAR:
                     // Clears first and then notifies listeners.
                     ClearTracerList();
                     FireOnClearTracerEvent();
                     break;
                  case EMenuItems.ADC_START:
                     StartAdc();
                     break;
                  case EMenuItems.ADC_START_MANUAL:
                     StartAdcManual();
                     break;
                  case EMenuItems.ADC_STOP:
                     StopAdc();
                     break;
                  case EMenuItems.ADC_CLEAR:
                     ClearAdcList();
                     break;
                  case EMenuItems.EDIT_FIND:
                  // These items need no handling in this window.
                  case EMenuItems.VIEW:
                  case EMenuItems.VIEW_TOOLBAR:
                  case EMenuItems.VIEW_STATUSBAR:
                  case EMenuItems.VIEW_WORKSPACE:
                  case EMenuItems.VIEW_LAYOUT:
                  case EMenuItems.OPTIONS:
                  case EMenuItems.OPTIONS_DORLENEX_MANAGER:
                  case EMenuItems.OPTIONS_TCPIP:
                  case EMenuItems.OPTIONS_1SEPARATE:
                  case EMenuItems.OPTIONS_ADDRESSALIAS:
                  case EMenuItems.OPTIONS_PREFERENCES:
                  case EMenuItems.RUN:
                  case EMenuItems.ADC:
                     break;
               }
            } catch (Exception exception) {
               Framework.ExceptionHandler(exception, null, "TraceFunctionWindow", "MenuEventHandler(...)", Framework.EExceptionPriority.HIGH);
            } finally {
               m_base_form.Cursor = temp_cursor;
            }
         }
      }

      private void m_framework_dialog_OnFilterStatusChanged(bool filter_enabled) {
         // Shows the dialog's filter flag in this window's status bar entry.
         m_statusbar_control.SetFilterStatus(this.WindowNumber, filter_enabled);
      }

      private void TraceFunctionWindow_SizeChanged(object sender, EventArgs e) {
      }

      /// <summary>
      /// Eventhandler of splitter event
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void TraceFunctionWindow_SplitterMoved(object sender, SplitterEventArgs e) {
         // Keeps the splitter at the height of the upper control when that height fits between
         // Panel1MinSize and the container height minus splitter width and Panel2MinSize. For
         // example, height 400, splitter 4 and Panel2MinSize 25 give a limit of 371: a 200 pixel
         // control moves the splitter to 200, and a 380 pixel control changes nothing. e is null
         // when OutputControlSizeChanged calls this.
         SplitContainer splitter_container = sender as SplitContainer;
         if (splitter_container == null)
            return;
         if (splitter_container.Panel1.Controls.Count == 0)
            return;

         if (splitter_container.Panel1.Controls[0].Height < splitter_container.Panel1MinSize) {
            // Do nothing
         } else if (splitter_container.Panel1.Controls[0].Height > ((splitter_container.Height - splitter_container.SplitterWidth) - splitter_container.Panel2MinSize)) {
            // Do nothing
         } else {
            splitter_container.SplitterDistance = splitter_container.Panel1.Controls[0].Height;
         }
      }

      private void TraceFunctionWindow_ChangeVisible(object sender, EventArgs ea) {
         // Ignored until the handle exists. Becoming visible claims the status bar, toolbar and
         // menu for this window and registers its menu handler; hiding unregisters it.
         if (this.Created) {
            if (this.Visible) {
               m_statusbar_control.ActiveWindow = this.WindowNumber;
               m_toolbar_control.ActiveWindow = this.WindowNumber;
               MenuManager.MenuItemName(EMenuItems.OPTIONS_WINDOW, "Tracer...", this.WindowNumber);
               MenuManager.ActiveWindow = this.WindowNumber;
               RegisterMenuEventhandler();
            } else {
               UnRegisterMenuEventhandler();
            }
         }
      }

      /// <summary>
      /// Eventhandler of form closing event
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void TraceFunctionWindow_FormClosing(object sender, FormClosingEventArgs e) {
         // Runs from base.OnFormClosing after teardown and prompts only when unsaved data exists.
         // The title calls a loopback board local, otherwise it shows the DNS name. Both answers
         // set the saved counts, so CheckForUnsavedTraceData reports nothing afterwards, and
         // nothing here sets e.Cancel.
         DialogResult result = DialogResult.Yes;
         string title = "Save Trace Data ";

         // if unsaved messages exist prompt the user for required actions
         if (CheckForUnsavedTraceData()) {

            if (this.IPAddress == LOCALHOST) {
               title += (Text + " local");
            } else {
               title += (Text + " " + this.DNS);
            }

            result = MessageBox.Show(this, "Closing the tracer will destroy all traced data.\r\nDo you want to save trace data first?",
               title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            switch (result) {
               case DialogResult.Yes:
                  this.SaveLogFileAs();
                  SetLastSavedMessageNumber();
                  SetLastSavedTestpinTransitionNumber();
                  break;
               case DialogResult.No:
                  SetLastSavedMessageNumber();
                  SetLastSavedTestpinTransitionNumber();
                  break;
            }
         }
      }

      private void TraceFunctionWindow_Load(object sender, EventArgs e) {
         // Unsubscribes itself so this setup runs once. The window fills its parent, and the
         // status bar filter toggle is forwarded to the board thread.
         this.Load -= new EventHandler(TraceFunctionWindow_Load);
         TraceFunctionWindow window = (TraceFunctionWindow)sender;
         window.SuspendLayout();
         window.Dock = DockStyle.Fill;
         window.AutoScaleMode = AutoScaleMode.Font;
         window.ResumeLayout(false);

         m_statusbar_control.OnI2cAddressFilterChanged += new StatusBarControl.FilterStatusEvent(m_statusbar_control_OnI2cAddressFilterChanged);
      }

      private void m_tabControl_SelectionChanged(object sender, EventArgs e) {
         // In the combined layout a tab change goes through ChangeLayout, which moves the shared
         // message viewer into the new tab; in the single layout only the tab index is remembered.
         if (m_single_layout_active == false) {
            ChangeLayout(m_chosen_layout);
         } else {
            this.LastSingleLayoutTabPage = m_tab_control.SelectedIndex;
         }
      }

      private void m_statusbar_control_OnI2cAddressFilterChanged(bool filter_status) {
         m_board_thread.UpdateI2cAddressFilterStatus(filter_status);
      }

      private void OutputControlSizeChanged(object sender, EventArgs e) {
         // When a control in an upper panel resizes, its container's splitter is realigned through
         // the splitter handler.
         OutputControl outputControl = sender as OutputControl;
         if (outputControl == null) {
            return;
         }

         for (Int32 i = 0; i < this.m_splitcontainer.Count; i++) {
            if (m_splitcontainer[i].Panel1 != null && m_splitcontainer[i].Panel1.Controls.Count != 0 &&
               m_splitcontainer[i].Panel1.Controls[0] == outputControl) {
               TraceFunctionWindow_SplitterMoved(m_splitcontainer[i], null);
            }
         }
      }

      #endregion

      #region Framework generated code

      protected override void Dispose(bool disposing) {
         // The find dialog is disposed whether or not disposing is true, while the designer
         // components are disposed only when it is.
         if (this.FindDialog != null) {
            this.FindDialog.Dispose();
         }
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Creates the tab control with tabs along the bottom and wires the selection, visibility,
      /// closing and load handlers; the normal constructor and OnDeserialization both call it.
      /// </summary>
      private void InitializeComponent() {
         this.m_tab_control = new System.Windows.Forms.TabControl();
         this.SuspendLayout();
         // 
         // m_tab_control
         // 
         this.m_tab_control.Alignment = TabAlignment.Bottom;
         this.m_tab_control.Dock = DockStyle.Fill;
         this.m_tab_control.Location = new System.Drawing.Point(0, 0);
         this.m_tab_control.Name = "m_tab_control";
         this.m_tab_control.SelectedIndex = 0;
         this.m_tab_control.Size = new System.Drawing.Size(292, 273);
         this.m_tab_control.TabIndex = 3;
         this.m_tab_control.SelectedIndexChanged += new System.EventHandler(this.m_tabControl_SelectionChanged);
         //
         //TraceFunctionWindow
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(292, 273);
         this.Controls.Add(this.m_tab_control);
         this.Name = "TraceFunctionWindow";
         this.VisibleChanged += new System.EventHandler(this.TraceFunctionWindow_ChangeVisible);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TraceFunctionWindow_FormClosing);
         this.Load += new System.EventHandler(this.TraceFunctionWindow_Load);
         this.ResumeLayout(false);
      }
      #endregion
      #endregion
   }
}

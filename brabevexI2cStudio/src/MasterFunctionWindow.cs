/*
 * Hosts a master document: a tree of folders and commands edited in the explorer, run on the board
 * by a MasterWorkerThread and listed with its results. Setting HardwareInfo creates the worker
 * thread. StartMaster then loads the input files, builds API commands, locks the explorer and
 * hands the list to the thread, whose events update results, menu and status bar. Each change
 * rebuilds a ConfigurationStorage and compares it with the last one written or read to decide
 * whether the window needs saving. Saving writes that storage SOAP-serialized into a zip, and
 * reading accepts either zip entry format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The master document window (.i2cm): the command list in the master explorer on the left,
    /// the results of the last run on the right. A worker thread owns the board and runs the
    /// commands. The file is a zip holding the configuration as "data2.xml"; files of the older
    /// format ("data.xml") are read through the OldFileFormatParser.
    /// </summary>
    public class MasterFunctionWindow : FunctionWindow
    {
        /// <summary>
        /// Keys of the ConfigurationStorage values. CreateConfigurationStorage writes them and
        /// ReadConfigurationFromFile reads them, so stored files only load while both use the same
        /// strings.
        /// </summary>
        private const string HARDWARE_VALUES = "HardwareValues";
        private const string MASTER_VALUES = "MasterValues";
        private const string DORLENEX_MAP = "DorlenexMap";
        private const string MASTER_CONTROL = "MasterControl";

        WorkspaceStatus m_workspace_status;

        /// <summary>
        /// Null until the host sets HardwareInfo. The worker thread and most menu items depend on
        /// it.
        /// </summary>
        HardwareInfo m_hwinfo;

        DorlenexMap m_dorlenex_map;
        MasterDorlenexInfo m_dorlenex_info;

        /// <summary>
        /// Made valid for the board whenever a board is set or a file has been read, and replaced
        /// by the master options dialog.
        /// </summary>
        MasterValues m_master_values;

        // hardware values read from the file until the worker thread has a board
        HardwareValues m_hardware_values;

        // the command list: the root folder of the document
        MasterDataFolder m_document;

        /// <summary>
        /// Created anew by every HardwareInfo assignment, and only there.
        /// </summary>
        MasterWorkerThread m_worker_thread;
        /// <summary>
        /// The last status the worker thread reported. It is reset to null when a new thread is
        /// made, which keeps board_ready false in ConfigureMenu until the thread reports.
        /// </summary>
        MasterWorkerThread.Status m_worker_thread_status;
        /// <summary>
        /// Set by StartMaster and cleared only in the MasterStopped handler. Between the two, the
        /// explorer is read-only and START is disabled.
        /// </summary>
        bool m_master_running;

        // the commands of the last run; the result view and the printout show them
        List<BasicApiCommand> m_command_list;

        /// <summary>
        /// m_config holds the current state and m_old_config a clone of the last state written or
        /// read. m_config_changed is true when they differ, or when nothing has been written or
        /// read yet.
        /// </summary>
        ConfigurationStorage m_config;
        ConfigurationStorage m_old_config;
        bool m_config_changed;

        // used to close a modeless dialog when the window gets closed
        Form m_shown_dialog;

        /// <summary>
        /// Created on the first print and reused, so printing does not disturb the result lister on
        /// screen.
        /// </summary>
        AdvancedLister m_print_lister;
        MasterResultViewController m_print_view;

        public MasterFunctionWindow()
        {
            m_dorlenex_map = new DorlenexMap();
            // DORLENEX files are looked for in a "dorlenex" folder inside the parent of the
            // program's startup directory, and in one inside I2cStudioFiles.DocumentFolder.
            m_dorlenex_map.DorlenexDirectories.Add(Path.Combine(Directory.GetParent(Application.StartupPath).FullName, "dorlenex"));
            m_dorlenex_map.DorlenexDirectories.Add(Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex"));

            m_master_values = new MasterValues();
            m_hardware_values = null;
            m_command_list = new List<BasicApiCommand>();

            m_old_config = null;
            // A new window counts as changed until it is written or read.
            m_config_changed = true;
            m_shown_dialog = null;

            InitializeComponent();

            m_dorlenex_info = new MasterDorlenexInfo(this);
            m_dorlenex_info.SetDorlenexMap(m_dorlenex_map);

            // The result view wraps m_result_lister, so it can only be made after
            // InitializeComponent has created the lister and the explorer.
            m_result_view = new MasterResultViewController(m_result_lister);
            m_result_view.ResultListItemDoubleClicked += new EventHandler(m_result_view_ResultListItemDoubleClicked);
            m_explorer.ExplorerNodeSelectionChanged += new EventHandler<MasterExplorer.ExplorerNodeSelectionChangedEventArgs>(m_explorer_ExplorerNodeSelectionChanged);

            // A new window starts with an empty root folder named "/".
            MasterDataFolder document = new MasterDataFolder();
            document.Name = "/";
            SetDocument(document);

            m_workspace_status = new WorkspaceStatus();

            ConfigureMenu();
            ConfigureStatusBar();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // If nothing was read before loading, m_old_config is still null and the window stays
            // marked as needing to be written.
            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Closing the dialog makes its ShowDialog call return, so the menu handler that opened
            // it can finish.
            if (m_shown_dialog != null)
            {
                m_shown_dialog.Close();
                m_shown_dialog = null;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // The run is stopped before the thread is disposed. Dispose later finds
            // m_worker_thread null and skips it.
            if (m_worker_thread != null)
            {
                m_worker_thread.StopMaster();
                m_worker_thread.Dispose();
                m_worker_thread = null;
            }
        }

        #region document

        /// <summary>
        /// The command list of this window (the root folder).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MasterDataFolder Document
        {
            get { return m_document; }
        }

        /// <summary>
        /// The result rows of the last run, in command order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MasterResultViewController ResultView
        {
            get { return m_result_view; }
        }

        /// <summary>
        /// Moves the ConfigurationChanged subscription from the old root to the new one, so only
        /// the shown document marks the window as changed. The new root gets the DORLENEX info, and
        /// the board too if one is known, before the explorer shows it.
        /// </summary>
        void SetDocument(MasterDataFolder document)
        {
            if (m_document != null)
            {
                m_document.ConfigurationChanged -= UpdateWriteConfigurationNecessary;
            }

            m_document = document;
            m_document.SetRootDorlenexInfo(m_dorlenex_info);
            if (m_hwinfo != null)
            {
                m_document.SetRootHardwareInfo(m_hwinfo);
            }
            m_document.ConfigurationChanged += UpdateWriteConfigurationNecessary;

            m_explorer.SetDocument(m_document);
        }

        /// <summary>
        /// Collects the input files of all commands and loads them; returns the first load error
        /// or an empty string.
        /// </summary>
        string FetchInputFiles(MasterDataFolder folder, List<InputFileEntry> file_list)
        {
            // Folders are walked depth first. The first load error ends the walk at once, so the
            // files after it are not loaded.
            for (int i = 0; i < folder.Count; i++)
            {
                IMasterDocumentElement element = folder[i];
                if (element is MasterDataFolder)
                {
                    string error = FetchInputFiles((MasterDataFolder)element, file_list);
                    if (error.Length > 0)
                    {
                        return error;
                    }
                }
                else if (element.IsExecutable && element.InputFiles != null)
                {
                    // Files are loaded on every start and appended in command order, which is the
                    // order the API commands receive them.
                    foreach (InputFileEntry file in element.InputFiles)
                    {
                        file.LoadFile();
                        if (file.LoadError.Length > 0)
                        {
                            return string.Format("A file, which is referenced by a command cannot be loaded.\r\nCommand: '{0}'\r\nFile: '{1}'\r\nError: '{2}'",
                                file.UserName, file.FileName, file.LoadError);
                        }
                        file_list.Add(file);
                    }
                }
            }
            // An empty string means no error; callers test its Length.
            return string.Empty;
        }

        /// <summary>
        /// Builds the command list of the document and hands it to the worker thread.
        /// </summary>
        public void StartMaster()
        {
            // Nothing happens without a board, which means no worker thread, or while a run is
            // going.
            if (m_worker_thread == null || m_master_running)
            {
                return;
            }

            List<InputFileEntry> file_list = new List<InputFileEntry>();
            string error = FetchInputFiles(m_document, file_list);
            if (error.Length > 0)
            {
                MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A new list replaces the last run's list, so from here on the printout and the status
            // bar count the new commands.
            m_command_list = new List<BasicApiCommand>();
            m_result_view.GetMessageList(m_document, m_command_list, file_list);

            // The running flag and the read-only explorer are set before the thread starts, so the
            // document cannot be edited while the commands built from it run.
            m_master_running = true;
            m_explorer.ReadOnly = true;
            ConfigureMenu();

            m_worker_thread.MasterCommands = m_command_list;
            m_worker_thread.StartMaster(m_master_values);
        }

        public void StopMaster()
        {
            if (m_worker_thread != null)
            {
                m_worker_thread.StopMaster();
            }
        }

        /// <summary>
        /// True while the commands run.
        /// </summary>
        public bool IsRunning
        {
            get { return m_master_running; }
        }

        #endregion

        #region worker thread events

        void m_worker_thread_MasterStopped(object sender, MasterWorkerThread.DialogMessage e)
        {
            // The only place the running flag is cleared. The results are redrawn, the menu and
            // status bar updated, and any stop message is shown as an error.
            m_master_running = false;
            m_explorer.ReadOnly = false;
            m_result_view.UpdateResultList();
            m_result_lister.Invalid();
            ConfigureMenu();
            ConfigureStatusBar();

            if (!string.IsNullOrEmpty(e.m_dialog_message))
            {
                MessageBox.Show(e.m_dialog_message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void m_worker_thread_StatusChanged(object sender, MasterWorkerThread.Status e)
        {
            // Kept for ConfigureMenu and ConfigureStatusBar, which read bus data and the closing
            // flag from it.
            m_worker_thread_status = e;

            if (e.m_exception != null)
            {
                ExceptionHandling.HandleException(e.m_exception, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }

            ConfigureMenu();
            ConfigureStatusBar();
        }

        void m_worker_thread_StatusMiscInfoChanged(object sender, BasicApiCommand.StatusUpdateEventArgs e)
        {
            m_result_view.UpdateResultList(e);
        }

        void m_explorer_ExplorerNodeSelectionChanged(object sender, MasterExplorer.ExplorerNodeSelectionChangedEventArgs e)
        {
            // Selecting a node in the explorer shows the results for that element.
            m_result_view.ShowCommand(e.Command);
        }

        void m_result_view_ResultListItemDoubleClicked(object sender, EventArgs e)
        {
            if (m_result_view.SelectedItem != null)
            {
                // A double click on a result row selects its document element in the explorer.
                BasicApiCommand command = m_result_view.GetBasicApiCommand(m_result_view.SelectedItem);
                if (command != null)
                {
                    m_explorer.ShowCommand(command.DocumentElement);
                }
            }
        }

        #endregion

        #region menu and status bar

        void ConfigureMenu()
        {
            LocalMenuItemStatus menu_status = new LocalMenuItemStatus();
            menu_status.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.MASTER].ItemState = MenuItemStatus.EnableState.ENABLED;

            // board_ready needs a board, a status from the worker thread and no closing flag, and
            // idle adds that no run is going. Example: with a board but before the first
            // StatusChanged, the status is null, so START, HARDWARE and MASTER_OPTIONS stay
            // VISIBLE instead of ENABLED.
            bool board_ready = (m_hwinfo != null) && (m_worker_thread_status != null) && !m_worker_thread_status.m_closing;
            bool idle = board_ready && !m_master_running;

            menu_status.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.START].ItemState =
                (idle && m_explorer.ValidMasterCommands()) ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.STOP].ItemState =
                (board_ready && m_master_running) ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.HARDWARE].ItemState =
                idle ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.MASTER_OPTIONS].ItemState =
                idle ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            // The DORLENEX item needs only a board and no run, not a status from the worker
            // thread.
            menu_status.m_master_menu_items[LocalMenuItemStatus.MasterMenuItems.DORLENEX_PLUGIN].ItemState =
                (m_hwinfo != null && !m_master_running) ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            // Printing needs a finished run that built at least one command.
            menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.PRINT].ItemState =
                (!m_master_running && m_command_list.Count > 0) ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;

            // When the new status equals the current one, the host is not notified.
            if (menu_status.Equals(MenuStatus))
                return;

            MenuStatus = menu_status;
            OnMenuStatusUpdateNecessary();
        }

        void ConfigureStatusBar()
        {
            StatusbarStatus statusbar_status = new StatusbarStatus();

            statusbar_status.UrlVisible = false;
            statusbar_status.DeviceInfoVisible = true;
            statusbar_status.BusVoltageVisible = true;
            statusbar_status.BusTerminationVisible = true;
            statusbar_status.BusTypeVisible = true;
            statusbar_status.MiscInfoVisible = true;
            statusbar_status.BusLoadVisible = false;
            statusbar_status.CancelButtonVisible = false;

            if (m_hwinfo != null)
                statusbar_status.DeviceInfo = string.Format("{0} [0x{1:X4}]", HardwareInfo.GetBoardTypeAsString(m_hwinfo.BoardType), m_hwinfo.SerialNumber);
            else
                statusbar_status.DeviceInfo = "";

            if (m_worker_thread_status != null)
            {
                statusbar_status.BusVoltage = m_worker_thread_status.m_i2c_vcc;
                statusbar_status.BusType = m_worker_thread_status.m_bus_type;
                statusbar_status.BusTerminationScl = m_worker_thread_status.m_bus_termination_scl;
                statusbar_status.BusTerminationSda = m_worker_thread_status.m_bus_termination_sda;
            }
            else
            {
                statusbar_status.BusVoltage = ushort.MaxValue;
                statusbar_status.BusType = Board.BusTypes.BUS_TYPE_I2C;
                statusbar_status.BusTerminationScl = 0;
                statusbar_status.BusTerminationSda = 0;
            }
            statusbar_status.BusLoad = 255;

            // The command count uses the current culture's digit grouping, such as "Commands:
            // 1,234" in English.
            if (Language.IsGerman)
                statusbar_status.MiscInfo = m_master_running ? "Master läuft" : string.Format("Befehle: {0:N0}", m_command_list.Count);
            else
                statusbar_status.MiscInfo = m_master_running ? "Master running" : string.Format("Commands: {0:N0}", m_command_list.Count);

            // As with the menu, an unchanged status bar is not published again.
            if (statusbar_status.Equals(StatusBarStatus))
                return;

            StatusBarStatus = statusbar_status;
            OnStatusBarStatusUpdateNecessary();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LocalMenuItemStatus MenuStatus { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override StatusbarStatus StatusBarStatus { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WorkspaceStatus WorkspaceStatus
        {
            get { return m_workspace_status; }
            set { m_workspace_status = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BoardRemote.Schedulers SchedulerList { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DorlenexMap DorlenexMap
        {
            get { return m_dorlenex_map; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Dictionary<string, DorlenexMap> DorlenexMapsOtherWindows { get; set; }

        /// <summary>
        /// The board this document runs on. A new board gets a new worker thread.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo HardwareInfo
        {
            get { return m_hwinfo; }
            set
            {
                // Every assignment, even of the same board, disposes the old worker thread and
                // creates a new one for the given board and SchedulerList.
                m_hwinfo = value;

                // The master values are fitted to the new board, and the root folder gets the
                // board before the explorer shows the document again.
                m_master_values.MakeValidForHardware(m_hwinfo);
                m_document.SetRootHardwareInfo(m_hwinfo);

                if (m_worker_thread != null)
                {
                    m_worker_thread.Dispose();
                    m_worker_thread = null;
                }
                m_worker_thread_status = null;
                m_worker_thread = new MasterWorkerThread(value, SchedulerList);
                m_worker_thread.DorlenexMap = m_dorlenex_map;
                // Hardware values read from a file before the board was known reach the new thread
                // here.
                if (m_hardware_values != null)
                {
                    m_worker_thread.HardwareValues = m_hardware_values;
                }
                m_worker_thread.MasterStopped += new EventHandler<MasterWorkerThread.DialogMessage>(m_worker_thread_MasterStopped);
                m_worker_thread.StatusChanged += new EventHandler<MasterWorkerThread.Status>(m_worker_thread_StatusChanged);
                m_worker_thread.StatusMiscInfoChanged += new EventHandler<BasicApiCommand.StatusUpdateEventArgs>(m_worker_thread_StatusMiscInfoChanged);

                m_explorer.SetDocument(m_document);

                ConfigureMenu();
                ConfigureStatusBar();

                // The state is compared again, since MakeValidForHardware may have changed the
                // master values.
                UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
            }
        }

        public override void MenuItemClicked(LocalItemClickedEventArgs status)
        {
            switch (status.TopMenuItem)
            {
                case LocalMenuItemStatus.TopMenuItems.FILE:
                    if (status.MenuItemAsFileItem == LocalMenuItemStatus.FileMenuItems.PRINT)
                    {
                        PrintResults();
                    }
                    break;

                case LocalMenuItemStatus.TopMenuItems.MASTER:
                    ExceptionHandling.LastExceptionMessage = null;
                    switch (status.MenuItemAsMasterItem)
                    {
                        case LocalMenuItemStatus.MasterMenuItems.START:
                            StartMaster();
                            break;

                        case LocalMenuItemStatus.MasterMenuItems.STOP:
                            StopMaster();
                            break;

                        case LocalMenuItemStatus.MasterMenuItems.MASTER_OPTIONS:
                            using (MasterConfigDialog config_dialog = new MasterConfigDialog())
                            {
                                config_dialog.HardwareInfo = m_hwinfo;
                                // The dialog gets the thread's current hardware values for
                                // reference. Only OK replaces m_master_values with the dialog's
                                // result and compares the state again.
                                config_dialog.HardwareValues = m_worker_thread.HardwareValues;
                                config_dialog.Configuration = m_master_values;

                                m_shown_dialog = config_dialog;
                                if (config_dialog.ShowDialog() == DialogResult.OK)
                                {
                                    m_master_values = config_dialog.Configuration;
                                    UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                                }
                                m_shown_dialog = null;
                            }
                            break;

                        case LocalMenuItemStatus.MasterMenuItems.HARDWARE:
                            using (HardwareConfigDialog hw_dialog = new HardwareConfigDialog())
                            {
                                hw_dialog.HardwareInfo = m_hwinfo;
                                hw_dialog.HardwareValues = m_worker_thread.HardwareValues;
                                hw_dialog.Text = hw_dialog.Text + " - MASTER - [0x" + m_hwinfo.SerialNumber.ToString("X4") + "]";

                                m_shown_dialog = hw_dialog;
                                if (hw_dialog.ShowDialog() == DialogResult.OK)
                                {
                                    // On OK, the new hardware values are kept for saving, given to
                                    // the worker thread, and their bus type is passed down the
                                    // document tree.
                                    m_hardware_values = hw_dialog.HardwareValues;
                                    m_worker_thread.HardwareValues = m_hardware_values;
                                    m_document.SetRootBusType(m_hardware_values.BusType);
                                    UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                                }
                                m_shown_dialog = null;
                            }
                            break;

                        case LocalMenuItemStatus.MasterMenuItems.DORLENEX_PLUGIN:
                            using (I2cAddressScanDialog scan_dlg = new I2cAddressScanDialog())
                            {
                                scan_dlg.HardwareInfo = m_hwinfo;
                                if (SchedulerList != null)
                                    scan_dlg.SchedulerList = SchedulerList;
                                scan_dlg.DorlenexMap = m_dorlenex_map;
                                scan_dlg.DorlenexMapsOtherWindows = DorlenexMapsOtherWindows;
                                m_shown_dialog = scan_dlg;
                                scan_dlg.ShowDialog();
                                m_shown_dialog = null;
                            }
                            // The scan dialog holds the map object, so whatever its result, the
                            // DORLENEX info and the explorer are refreshed and the state is
                            // compared again.
                            m_dorlenex_info.SetDorlenexMap(m_dorlenex_map);
                            m_explorer.SetDocument(m_document);
                            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                            break;
                    }
                    break;
            }
        }

        #endregion

        #region printing

        /// <summary>
        /// Prints the results of the last run as the result list shows them.
        /// </summary>
        void PrintResults()
        {
            using (System.Windows.Forms.PrintDialog print_dialog = new System.Windows.Forms.PrintDialog())
            {
                print_dialog.Document = m_print_document;
                print_dialog.UseEXDialog = true;
                // Cancelling the dialog prints nothing. An error while printing is logged and
                // shown instead of thrown.
                if (print_dialog.ShowDialog() != DialogResult.OK)
                    return;
            }

            try
            {
                m_print_document.Print();
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        void m_print_document_BeginPrint(object sender, PrintEventArgs e)
        {
            // the print lister is made once and then shows the commands of the last run
            if (m_print_lister == null)
            {
                m_print_lister = new AdvancedLister(true);
                m_print_view = new MasterResultViewController(m_print_lister);
            }
            // The print lister is filled from m_command_list on every print, so each printout
            // follows the last run.
            m_print_view.ShowMessageList(m_command_list);
            m_print_lister.BeginPrint();
        }

        void m_print_document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The lister draws within the page margins and returns whether pages remain. That
            // result keeps PrintPage being raised.
            e.HasMorePages = m_print_lister.Print(e.Graphics, e.MarginBounds);
        }

        void m_print_document_EndPrint(object sender, PrintEventArgs e)
        {
            m_print_lister.EndPrint();
        }

        #endregion

        #region configuration

        ConfigurationStorage CreateConfigurationStorage()
        {
            ConfigurationStorage configuration = new ConfigurationStorage(this, new Version(1, 0));

            // Hardware values come from the worker thread when it has them, otherwise from the
            // copy read from the file. A clone is stored, so later changes of those values do not
            // alter a stored snapshot.
            HardwareValues hardware_values = m_hardware_values;
            if (m_worker_thread != null && m_worker_thread.HardwareValues != null)
            {
                hardware_values = m_worker_thread.HardwareValues;
            }
            if (hardware_values != null)
            {
                configuration.Values[HARDWARE_VALUES] = hardware_values.Clone();
            }

            configuration.Values[MASTER_VALUES] = m_master_values;
            configuration.Values[DORLENEX_MAP] = m_dorlenex_map.Serialization;
            configuration.Values[MASTER_CONTROL] = m_document.Configuration;

            return configuration;
        }

        /// <summary>
        /// Rebuilds m_config and sets m_config_changed: true when nothing has been written or read
        /// yet, otherwise true only when m_config differs from m_old_config.
        /// WriteConfigurationNecessaryChanged is raised only when the flag differs from its value
        /// before this call, for example from true to false right after a write.
        /// </summary>
        void UpdateWriteConfigurationNecessary(object sender, EventArgs e)
        {
            m_config = CreateConfigurationStorage();

            bool new_value = m_config_changed;

            if (m_old_config == null)
            {
                m_config_changed = true;
            }
            else if (m_old_config.Equals(m_config))
            {
                m_config_changed = false;
            }
            else
            {
                m_config_changed = true;
            }

            if (m_config_changed != new_value)
                OnWriteConfigurationNecessaryChanged();

            ConfigureMenu();
        }

        public override bool WriteConfigurationNecessary
        {
            get
            {
                return m_config_changed;
            }
        }

        public override void WriteConfigurationToFile()
        {
            m_config = CreateConfigurationStorage();

            // The target directory is created if it is missing, and an existing file is replaced.
            string directory = Path.GetDirectoryName(m_workspace_status.Filename);
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            using (FileStream file_stream = new FileStream(m_workspace_status.Filename, FileMode.Create))
            {
                using (ZipOutputStream zip_stream = new ZipOutputStream(file_stream))
                {
                    // The zip holds a single entry, "data2.xml", containing the SOAP-serialized
                    // storage.
                    zip_stream.PutNextEntry(new ZipEntry("data2.xml"));
                    SoapFormatter formatter = new SoapFormatter();
                    formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                    formatter.Serialize(zip_stream, m_config);
                }
            }

            // The clone becomes the reference, so the following compare sets m_config_changed to
            // false.
            m_old_config = (ConfigurationStorage)m_config.Clone();
            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the configuration from the file: "data2.xml" holds the current format,
        /// "data.xml" a master window of the older format, which is converted.
        /// </summary>
        public override void ReadConfigurationFromFile()
        {
            try
            {
                using (FileStream file_stream = new FileStream(m_workspace_status.Filename, FileMode.Open, FileAccess.Read))
                {
                    using (ZipInputStream zip_stream = new ZipInputStream(file_stream))
                    {
                        ZipEntry zip_entry;
                        // Entries are skipped until "data2.xml" or the entry named by
                        // ToolMethods.THE_FILE appears. Reaching the end first means the format is
                        // unknown.
                        do
                        {
                            zip_entry = zip_stream.GetNextEntry();
                            if (zip_entry == null)
                                throw new Exception("Cannot read the given file, because it uses an unknown format.");
                        } while (zip_entry.Name != "data2.xml" && zip_entry.Name != ToolMethods.THE_FILE);

                        SoapFormatter formatter = new SoapFormatter();
                        formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                        if (zip_entry.Name == "data2.xml")
                        {
                            formatter.Binder = new I2cStudioSerializationBinder();
                            m_config = (ConfigurationStorage)formatter.Deserialize(zip_stream);
                        }
                        else
                        {
                            // Files in the older entry format are read with their own binder and
                            // converted, using the current board, which may be null.
                            formatter.Binder = new FunctionWindows.Master.OldFileFormatParser.I2cStudioSerializationBinder();
                            FunctionWindows.Master.OldFileFormatParser.MasterFunctionWindow old_window =
                                formatter.Deserialize(zip_stream) as FunctionWindows.Master.OldFileFormatParser.MasterFunctionWindow;
                            if (old_window == null)
                                throw new Exception("Cannot read the given file, because it uses an unknown format.");
                            m_config = old_window.GetConfigAsNewFormat(m_hwinfo);
                        }
                    }
                }

                // Only keys with non-null values are applied; a missing key leaves the current
                // value in place.
                foreach (KeyValuePair<string, object> data in m_config.Values)
                {
                    if (data.Key == HARDWARE_VALUES && data.Value != null)
                    {
                        m_hardware_values = (HardwareValues)data.Value;
                        if (m_worker_thread != null)
                        {
                            // Without a worker thread, the values wait in m_hardware_values until
                            // the HardwareInfo setter passes them on.
                            m_worker_thread.HardwareValues = m_hardware_values;
                        }
                    }
                    else if (data.Key == MASTER_VALUES && data.Value != null)
                    {
                        m_master_values = (MasterValues)data.Value;
                    }
                    else if (data.Key == DORLENEX_MAP && data.Value != null)
                    {
                        m_dorlenex_map.Serialization = (DorlenexMap.SerializationData)data.Value;
                    }
                }

                m_dorlenex_info.SetDorlenexMap(m_dorlenex_map);

                // Without a stored document, the current document stays.
                ConfigurationStorage stored_document = m_config.GetValueWithDefault<ConfigurationStorage>(MASTER_CONTROL, null);
                if (stored_document != null)
                {
                    MasterDataFolder document = new MasterDataFolder();
                    document.SetRootDorlenexInfo(m_dorlenex_info);
                    // restored testpin conditions read their pin count from the board
                    if (m_hwinfo != null)
                    {
                        document.SetRootHardwareInfo(m_hwinfo);
                    }
                    document.Configuration = stored_document;
                    if (m_hardware_values != null)
                    {
                        // The bus type is applied after the stored configuration has built the
                        // tree, so the restored commands receive it.
                        document.SetRootBusType(m_hardware_values.BusType);
                    }
                    SetDocument(document);
                }
            }
            finally
            {
                // Runs on failure too: whatever state the window then holds is taken as just read
                // and unchanged, while the exception still reaches the caller.
                if (m_hwinfo != null)
                {
                    m_master_values.MakeValidForHardware(m_hwinfo);
                }

                m_config = CreateConfigurationStorage();
                m_old_config = (ConfigurationStorage)m_config.Clone();
                UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            // Also covers a window disposed without being closed. After OnClosed, m_worker_thread
            // is already null.
            if (m_worker_thread != null)
            {
                m_worker_thread.Dispose();
                m_worker_thread = null;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private SplitContainer m_split_container;
        private MasterExplorer m_explorer;
        private AdvancedLister m_result_lister;
        private MasterResultViewController m_result_view;
        private PrintDocument m_print_document;

        /// <summary>
        /// The split container puts the explorer on the left and the result lister on the right,
        /// and the print document's three events drive the printout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_split_container = new System.Windows.Forms.SplitContainer();
            this.m_explorer = new brabevex.I2cStudio.MasterExplorer();
            this.m_result_lister = new brabevex.I2cStudio.AdvancedLister();
            this.m_print_document = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.m_split_container)).BeginInit();
            this.m_split_container.Panel1.SuspendLayout();
            this.m_split_container.Panel2.SuspendLayout();
            this.m_split_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_split_container
            // 
            this.m_split_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_split_container.Location = new System.Drawing.Point(0, 0);
            this.m_split_container.Name = "m_split_container";
            this.m_split_container.Panel1.Controls.Add(this.m_explorer);
            this.m_split_container.Panel2.Controls.Add(this.m_result_lister);
            this.m_split_container.Size = new System.Drawing.Size(824, 544);
            this.m_split_container.SplitterDistance = 420;
            this.m_split_container.TabIndex = 0;
            // 
            // m_explorer
            // 
            this.m_explorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_explorer.Name = "m_explorer";
            this.m_explorer.TabIndex = 0;
            // 
            // m_result_lister
            // 
            this.m_result_lister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_result_lister.Name = "m_result_lister";
            this.m_result_lister.TabIndex = 1;
            // 
            // m_print_document
            // 
            this.m_print_document.DocumentName = "Master";
            this.m_print_document.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.m_print_document_BeginPrint);
            this.m_print_document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_print_document_PrintPage);
            this.m_print_document.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.m_print_document_EndPrint);
            // 
            // MasterFunctionWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(824, 544);
            this.Controls.Add(this.m_split_container);
            this.Name = "MasterFunctionWindow";
            this.Text = "Master";
            this.m_split_container.Panel1.ResumeLayout(false);
            this.m_split_container.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_split_container)).EndInit();
            this.m_split_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Hosts a negative tester document and keeps the host window's menu, status bar, workspace state
 * and unsaved-changes flag in step with the embedded NegativeTesterControl. Control events, a new
 * board and the options dialog all lead back into the Configure methods and
 * UpdateWriteConfigurationNecessary. Each of these methods rebuilds a status object and notifies
 * the host only when the result differs from the last one. Saving writes a SOAP-serialized
 * ConfigurationStorage, holding the settings plus the test case storage, as one zip entry. Loading
 * reads it back and stores a fresh snapshot as the baseline for change detection.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The negative tester document (.i2cn): its test cases, their configuration and the run on
    /// the negative tester board, whose report is written into the report directory.
    /// </summary>
    public class NegativeTesterFunctionWindow : FunctionWindow
    {
        /// <summary>
        /// Replaced wholesale by the host through the WorkspaceStatus setter; its Filename is the
        /// path used by both file methods.
        /// </summary>
        WorkspaceStatus m_workspace_status;

        HardwareInfo m_hwinfo;

        NegativeTesterControl m_control;

        /// <summary>
        /// Snapshot of the current settings, rebuilt on every change check and before each write.
        /// </summary>
        ConfigurationStorage m_config;
        /// <summary>
        /// Baseline from the last save or load; null until one has happened, which makes the
        /// document count as changed.
        /// </summary>
        ConfigurationStorage m_old_config;
        /// <summary>
        /// Starts true, so a new document counts as unsaved until it is first written or read.
        /// </summary>
        bool m_config_changed;

        public NegativeTesterFunctionWindow()
        {
            m_workspace_status = new WorkspaceStatus();
            m_old_config = null;
            m_config_changed = true;

            // Must run before the event hookups, because m_control is created inside
            // InitializeComponent.
            InitializeComponent();

            m_control.ConfigChanged += new EventHandler(UpdateWriteConfigurationNecessary);
            m_control.StateChanged += new EventHandler(m_control_StateChanged);

            ConfigureMenu();
            ConfigureStatusBar();
        }

        /// <summary>
        /// The test cases and settings of this document.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NegativeTesterControl NegativeTesterControl
        {
            get { return m_control; }
        }

        /// <summary>
        /// Passing a board to the control also recomputes the menu, since Start depends on the
        /// board's licence, and rechecks the unsaved state.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo HardwareInfo
        {
            get { return m_hwinfo; }
            set
            {
                m_hwinfo = value;
                m_control.NegativeTester = value;

                ConfigureMenu();
                ConfigureStatusBar();
                UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BoardRemote.Schedulers SchedulerList
        {
            get { return m_control.SchedulerList; }
            set { m_control.SchedulerList = value; }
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

        /// <summary>
        /// Start is offered only for a board with the negative tester licence.
        /// </summary>
        void ConfigureMenu()
        {
            // Builds a complete new status on every call, so Equals below can compare it field by
            // field with the previous one.
            LocalMenuItemStatus menu_status = new LocalMenuItemStatus();
            menu_status.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER].ItemState = MenuItemStatus.EnableState.ENABLED;

            bool stopped = (m_control.RunStopState == NegativeTesterControl.State.STOPPED);
            bool licensed = (m_hwinfo != null) && m_hwinfo.NegativeTester;

            // Start needs both a stopped run and a licensed board; with no board assigned m_hwinfo
            // is null and Start drops to VISIBLE.
            menu_status.m_neg_tester_menu_items[LocalMenuItemStatus.NegTesterMenuItems.START].ItemState =
                (stopped && licensed) ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_neg_tester_menu_items[LocalMenuItemStatus.NegTesterMenuItems.STOP].ItemState =
                (m_control.RunStopState == NegativeTesterControl.State.RUNNING) ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_neg_tester_menu_items[LocalMenuItemStatus.NegTesterMenuItems.CLEAR].ItemState =
                stopped ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_neg_tester_menu_items[LocalMenuItemStatus.NegTesterMenuItems.NEG_TESTER_OPTIONS].ItemState =
                stopped ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;

            // Skipping equal states keeps the host from being notified on every control event that
            // leaves the menu unchanged.
            if (menu_status.Equals(MenuStatus))
                return;

            MenuStatus = menu_status;
            OnMenuStatusUpdateNecessary();
        }

        void ConfigureStatusBar()
        {
            StatusbarStatus statusbar_status = new StatusbarStatus();

            statusbar_status.DeviceInfoVisible = true;
            statusbar_status.MiscInfoVisible = true;
            if (m_hwinfo != null)
                statusbar_status.DeviceInfo = string.Format("{0} [0x{1:X4}]", HardwareInfo.GetBoardTypeAsString(m_hwinfo.BoardType), m_hwinfo.SerialNumber);
            else
                statusbar_status.DeviceInfo = "";

            switch (m_control.RunStopState)
            {
                case NegativeTesterControl.State.RUNNING:
                    statusbar_status.MiscInfo = Language.IsGerman ? "Test läuft" : "Test running";
                    break;
                case NegativeTesterControl.State.STOPPING:
                    statusbar_status.MiscInfo = Language.IsGerman ? "Test wird beendet" : "Test stopping";
                    break;
                default:
                    // Any state other than RUNNING or STOPPING shows the test case count.
                    statusbar_status.MiscInfo = string.Format(Language.IsGerman ? "Testfälle: {0}" : "Test cases: {0}", m_control.Testcases.Count);
                    break;
            }

            if (statusbar_status.Equals(StatusBarStatus))
                return;

            StatusBarStatus = statusbar_status;
            OnStatusBarStatusUpdateNecessary();
        }

        void ConfigureWorkspace()
        {
            // STOPPING also maps to STARTED; only a fully stopped run makes the document idle.
            DocWorkingState working_state = (m_control.RunStopState == NegativeTesterControl.State.STOPPED) ? DocWorkingState.IDLE : DocWorkingState.STARTED;

            if (working_state.Equals(m_workspace_status.DocWorkingState))
                return;

            m_workspace_status.DocWorkingState = working_state;
            OnWorkspaceStatusUpdateNecessary();
        }

        void m_control_StateChanged(object sender, EventArgs e)
        {
            ConfigureMenu();
            ConfigureStatusBar();
            ConfigureWorkspace();
        }

        /// <summary>
        /// This method is called by i2cStudio when any menu item is clicked.
        /// </summary>
        public override void MenuItemClicked(LocalItemClickedEventArgs status)
        {
            if (status.TopMenuItem != LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER)
                return;

            switch (status.MenuItemAsNegTesterItem)
            {
                case LocalMenuItemStatus.NegTesterMenuItems.START:
                    // Checks the licence again instead of relying on the menu state, so a Start
                    // click is ignored for an unlicensed or missing board.
                    if (m_hwinfo != null && m_hwinfo.NegativeTester)
                    {
                        m_control.Start();
                    }
                    break;

                case LocalMenuItemStatus.NegTesterMenuItems.STOP:
                    m_control.Stop();
                    break;

                case LocalMenuItemStatus.NegTesterMenuItems.CLEAR:
                    m_control.ClearResults();
                    break;

                case LocalMenuItemStatus.NegTesterMenuItems.NEG_TESTER_OPTIONS:
                    using (NegativeTesterConfigDialog dialog = new NegativeTesterConfigDialog())
                    {
                        dialog.SchedulerList = SchedulerList;
                        // The dialog edits a clone, so Cancel leaves the control's configuration
                        // untouched; only OK assigns the edited values and reruns the change
                        // check.
                        dialog.Values = (NegativeTesterValues)m_control.Configuration.Clone();
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            m_control.Configuration = dialog.Values;
                            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Clones the settings before attaching the test case storage, so the control's own
        /// configuration object is not given that storage. The version 1.0 and the key
        /// "negative_tester_values" are what ReadConfigurationFromFile expects.
        /// </summary>
        ConfigurationStorage CreateConfigurationStorage()
        {
            ConfigurationStorage configuration = new ConfigurationStorage(this, new Version(1, 0));

            NegativeTesterValues values = (NegativeTesterValues)m_control.Configuration.Clone();
            values.TestCasesConfigStorage = m_control.TestcasesStorage;
            configuration.Values["negative_tester_values"] = values;

            return configuration;
        }

        /// <summary>
        /// Raises the changed event only when the flag flips. For example, editing a saved document
        /// moves the flag from false to true and fires once, while further edits leave it true and
        /// fire nothing. The status bar is refreshed each time because the test case count may have
        /// changed.
        /// </summary>
        void UpdateWriteConfigurationNecessary(object sender, EventArgs e)
        {
            m_config = CreateConfigurationStorage();

            bool new_value = m_config_changed;

            m_config_changed = (m_old_config == null) || !m_old_config.Equals(m_config);

            if (m_config_changed != new_value)
                OnWriteConfigurationNecessaryChanged();

            ConfigureStatusBar();
        }

        public override bool WriteConfigurationNecessary
        {
            get { return m_config_changed; }
        }

        public override void WriteConfigurationToFile()
        {
            m_config = CreateConfigurationStorage();

            // GetDirectoryName returns an empty string for a bare file name, and the check then
            // skips directory creation.
            string directory = Path.GetDirectoryName(m_workspace_status.Filename);
            if (!String.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // FileMode.Create truncates an existing file, so the archive always holds only the
            // single data2.xml entry written here.
            using (FileStream file_stream = new FileStream(m_workspace_status.Filename, FileMode.Create))
            {
                using (ZipOutputStream zip_stream = new ZipOutputStream(file_stream))
                {
                    zip_stream.PutNextEntry(new ZipEntry("data2.xml"));
                    SoapFormatter formatter = new SoapFormatter();
                    // Simple assembly style writes type names without full assembly versions.
                    formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    formatter.Serialize(zip_stream, m_config);
                }
            }

            // The written snapshot becomes the baseline, so the following check finds no
            // difference and clears the flag.
            m_old_config = (ConfigurationStorage)m_config.Clone();
            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }

        public override void ReadConfigurationFromFile()
        {
            try
            {
                using (FileStream file_stream = new FileStream(m_workspace_status.Filename, FileMode.Open, FileAccess.Read))
                {
                    using (ZipInputStream zip_stream = new ZipInputStream(file_stream))
                    {
                        ZipEntry zip_entry;
                        // Skips any other entries and stops at the first data2.xml; reaching the
                        // end of the archive first raises the unknown-format exception.
                        do
                        {
                            zip_entry = zip_stream.GetNextEntry();
                            if (zip_entry == null)
                                throw new Exception("Cannot read the given file, because it uses an unknown format.");
                        } while (zip_entry.Name != "data2.xml");

                        SoapFormatter formatter = new SoapFormatter();
                        formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                        // The binder decides which types the SOAP stream's type names resolve to
                        // while deserializing.
                        formatter.Binder = new NegativeTesterFunctionWindowTypeInfo();
                        m_config = (ConfigurationStorage)formatter.Deserialize(zip_stream);
                    }
                }

                NegativeTesterValues values = m_config.GetValue<NegativeTesterValues>("negative_tester_values");
                if (values != null)
                {
                    // The test case storage goes to the control separately, and values receives an
                    // empty storage in its place. This keeps the configuration held by the control
                    // free of test case data, in the same form CreateConfigurationStorage clones
                    // from.
                    m_control.TestcasesStorage = values.TestCasesConfigStorage;
                    values.TestCasesConfigStorage = new ConfigurationStorage(values, new Version(1, 0));
                    m_control.Configuration = values;
                }
            }
            finally
            {
                // Runs whether or not reading succeeded: the state the control now holds becomes
                // the baseline, and the document then reports no pending changes.
                m_old_config = CreateConfigurationStorage();
                UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Stops any running test once the window has closed.
            m_control.Stop();
        }

        /// <summary>
        /// Designer layout: the control fills the whole window.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_control = new brabevex.I2cStudio.NegativeTesterControl();
            this.SuspendLayout();
            // 
            // m_control
            // 
            this.m_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_control.Name = "m_control";
            // 
            // NegativeTesterFunctionWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.m_control);
            this.Name = "NegativeTesterFunctionWindow";
            this.Text = "Negative Tester";
            this.ResumeLayout(false);
        }
    }
}

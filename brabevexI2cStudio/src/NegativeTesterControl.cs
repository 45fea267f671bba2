/*
 * Keeps the list of negative test cases, where each entry of m_testcases sits at the same index as
 * its ListView row, and shows the selected one in the NegativeTesterConfig pane, whose edits are
 * written back into the list. Start copies the list and settings and hands them to the static Run
 * on a background thread. That Run opens the boards, executes each enabled test case and writes an
 * HTML index linking the single reports. The run polls m_state to cancel, and its end is passed
 * back to the UI thread to show the results and return to STOPPED.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The negative tester view: the list of test cases with their results, the configuration of
    /// the selected test case (NegativeTesterConfig), and the run of all enabled test cases on the
    /// negative tester and tracer boards, which writes the HTML report (index.html and one report
    /// a test case) into the report directory.
    /// </summary>
    public class NegativeTesterControl : UserControl
    {
        /// <summary>
        /// State of the test run
        /// </summary>
        public enum State
        {
            /// <summary>
            /// Start moves STOPPED to RUNNING, Stop moves RUNNING to STOPPING, and the end of the
            /// run thread sets STOPPED; any state but RUNNING makes the run's cancel check return
            /// true.
            /// </summary>
            STOPPED,
            RUNNING,
            STOPPING
        }

        /// <summary>
        /// File formats of the result export
        /// </summary>
        public enum ENegativeTesterExportType
        {
            ASCII,
            CSV,
            HTML
        }

        /// <summary>
        /// Parallel to m_lst_testcases.Items: entry i is shown in row i, so every add, remove and
        /// replace changes both lists at the same index.
        /// </summary>
        private readonly List<NegativeTesterTestCase> m_testcases = new List<NegativeTesterTestCase>();
        private State m_state = State.STOPPED;
        private Thread m_run_thread;
        /// <summary>
        /// Cleared by ClearTestcases so that emptying the list view does not push a removed test
        /// case into the configuration pane.
        /// </summary>
        private bool m_enable_events = true;
        /// <summary>
        /// The Result column shows results only while this is true; ClearResults clears it when a
        /// run starts, and the run's end sets it.
        /// </summary>
        private bool m_results_available;

        private SplitContainer m_split;
        private ListView m_lst_testcases;
        private FlowLayoutPanel m_pnl_buttons;
        private Button m_btn_add;
        private Button m_btn_remove;
        private NegativeTesterConfig m_uc_config;
        private System.Windows.Forms.Timer m_timer;

        public NegativeTesterControl()
        {
            InitializeComponent();
            Configuration = new NegativeTesterValues();
        }

        /// <summary>
        /// Raised when test cases were added, removed or changed.
        /// </summary>
        public event EventHandler ConfigChanged;

        /// <summary>
        /// Raised (on the control's thread) when a run starts or ends.
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// Settings of the whole negative test: report directory, tracer board, master code
        /// </summary>
        public NegativeTesterValues Configuration { get; set; }

        /// <summary>
        /// The negative tester board
        /// </summary>
        public HardwareInfo NegativeTester
        {
            get { return m_uc_config.NegativeTester; }
            set { m_uc_config.NegativeTester = value; }
        }

        public BoardRemote.Schedulers SchedulerList { get; set; }

        public State RunStopState
        {
            get { return m_state; }
        }

        public List<NegativeTesterTestCase> Testcases
        {
            get { return m_testcases; }
        }

        /// <summary>
        /// The report of the last run
        /// </summary>
        public string ReportFileName
        {
            // With no report directory set, this is a bare relative "index.html".
            get { return Path.Combine(Configuration.ReportDirectory ?? "", "index.html"); }
        }

        /// <summary>
        /// Appends a test case to the list and selects it.
        /// </summary>
        public void AddTestcase(NegativeTesterTestCase testcase)
        {
            m_testcases.Add(testcase);
            // The item gets four empty subitems so that UpdateItem can write columns 0 to 3; it is
            // appended at the same index as the test case.
            ListViewItem item = new ListViewItem(new string[] { "", "", "", "" });
            m_lst_testcases.Items.Add(item);
            UpdateItem(m_testcases.Count - 1);
            m_lst_testcases.SelectedItems.Clear();
            item.Selected = true;
            m_uc_config.SetTestcase(testcase);
        }

        /// <summary>
        /// Removes all test cases.
        /// </summary>
        public void ClearTestcases()
        {
            m_enable_events = false;
            m_testcases.Clear();
            m_lst_testcases.Items.Clear();
            m_enable_events = true;
        }

        /// <summary>
        /// Forgets the results of the last run.
        /// </summary>
        public void ClearResults()
        {
            m_results_available = false;
            for (int i = 0; i < m_testcases.Count; i++)
            {
                UpdateItem(i);
            }
        }

        /// <summary>
        /// The test cases, each under "testcase_N" with its type under "testcase_N_type".
        /// </summary>
        public ConfigurationStorage TestcasesStorage
        {
            get
            {
                ConfigurationStorage storage = new ConfigurationStorage(this, new Version(1, 0));
                // Layout: "count", then for each index i "testcase_i_type" with the class name and
                // "testcase_i" with the test case's own storage, e.g. two test cases give five
                // values.
                storage.Values["count"] = m_testcases.Count;
                for (int i = 0; i < m_testcases.Count; i++)
                {
                    storage.Values["testcase_" + i + "_type"] = m_testcases[i].GetType().Name;
                    storage.Values["testcase_" + i] = m_testcases[i].ConfigStorage;
                }
                return storage;
            }
            set
            {
                // Loading replaces the list, and a null storage leaves it empty.
                ClearTestcases();
                if (value == null)
                {
                    return;
                }
                int count = value.GetValueWithDefault<int>("count", 0);
                for (int i = 0; i < count; i++)
                {
                    NegativeTesterTestCase testcase = CreateTestCase(value.GetValueWithDefault<string>("testcase_" + i + "_type", ""));
                    // An unknown or missing type name is skipped, so the loaded list can be
                    // shorter than count, with later entries moving up.
                    if (testcase == null)
                    {
                        continue;
                    }
                    testcase.Configuration = new NegativeTesterValues();
                    testcase.ConfigStorage = value.GetValue<ConfigurationStorage>("testcase_" + i);
                    AddTestcase(testcase);
                }
            }
        }

        /// <summary>
        /// A new test case of the given type (its class name), null for an unknown type.
        /// </summary>
        public static NegativeTesterTestCase CreateTestCase(string type_name)
        {
            // Only types in the namespace of NegativeTesterTestCase are found, e.g.
            // "NegativeTesterTestCaseMasterTiming" becomes
            // "brabevex.I2cStudio.NegativeTesterTestCaseMasterTiming". Without an assembly name,
            // Type.GetType looks only in the calling assembly and mscorlib.
            Type type = Type.GetType(typeof(NegativeTesterTestCase).Namespace + "." + type_name);
            if (type == null || !typeof(NegativeTesterTestCase).IsAssignableFrom(type))
            {
                return null;
            }
            // true allows a non-public parameterless constructor; a type without any parameterless
            // constructor throws here.
            return (NegativeTesterTestCase)Activator.CreateInstance(type, true);
        }

        /// <summary>
        /// Runs all enabled test cases in the background; StateChanged tells when it ends.
        /// </summary>
        public void Start()
        {
            // A Start while running or stopping is ignored.
            if (m_state != State.STOPPED)
            {
                return;
            }
            // The thread works on copies of the list and settings taken on the UI thread, so list
            // edits during the run don't affect it. The test case objects themselves are shared,
            // and the run sets their TestResult.
            List<NegativeTesterTestCase> testcases = new List<NegativeTesterTestCase>(m_testcases);
            NegativeTesterValues config = (NegativeTesterValues)Configuration.Clone();
            HardwareInfo negative_tester = NegativeTester;
            BoardRemote.Schedulers scheduler_list = SchedulerList;

            SetState(State.RUNNING);
            ClearResults();
            m_run_thread = new Thread(() =>
            {
                try
                {
                    using (BoardRemote board_remote = new BoardRemote())
                    {
                        if (scheduler_list != null)
                        {
                            board_remote.SchedulerList = scheduler_list;
                        }
                        // The cancel check reads m_state from the run thread; Stop and Dispose set
                        // STOPPING, which makes it return true.
                        Run(board_remote, testcases, config, negative_tester, () => m_state != State.RUNNING);
                    }
                }
                catch (Exception ex)
                {
                    // Errors that end the whole run, such as a board that cannot be opened, are
                    // logged and shown; the finally block still resets the state.
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
                finally
                {
                    // Marshalled to the UI thread because it touches the list view and raises
                    // StateChanged. Every row is refreshed, and enabled test cases now show their
                    // TestResult.
                    BeginInvoke(new Action(() =>
                    {
                        m_results_available = true;
                        for (int i = 0; i < m_testcases.Count; i++)
                        {
                            UpdateItem(i);
                        }
                        SetState(State.STOPPED);
                    }));
                }
            });
            m_run_thread.Name = "NegativeTester";
            m_run_thread.IsBackground = true;
            m_run_thread.Start();
        }

        /// <summary>
        /// Ends the run after the current test.
        /// </summary>
        public void Stop()
        {
            if (m_state == State.RUNNING)
            {
                SetState(State.STOPPING);
            }
        }

        /// <summary>
        /// Opens the negative tester board (and the tracer board of the configuration, or the same
        /// board when none is set) and runs the enabled test cases, see the other Run.
        /// </summary>
        public static void Run(BoardRemote board_remote, IList<NegativeTesterTestCase> testcases, NegativeTesterValues config,
            HardwareInfo negative_tester, Func<bool> cancel)
        {
            using (Board board = board_remote.CreateOpenBoard(negative_tester))
            {
                // With no tracer configured, or one with the negative tester's board type and
                // serial number, the single opened board serves as both, so that board is not
                // opened twice.
                if (config.Tracer == null || (config.Tracer.BoardType == negative_tester.BoardType && config.Tracer.SerialNumber == negative_tester.SerialNumber))
                {
                    Run(testcases, config, board, board, cancel);
                }
                else
                {
                    using (Board tracer = board_remote.CreateOpenBoard(config.Tracer))
                    {
                        Run(testcases, config, board, tracer, cancel);
                    }
                }
            }
        }

        /// <summary>
        /// Runs every enabled test case on the boards and writes index.html into the report
        /// directory: one row a test case with a link to its report and its result. The result
        /// of each test case goes to its TestResult. cancel is asked between the single tests.
        /// </summary>
        public static void Run(IList<NegativeTesterTestCase> testcases, NegativeTesterValues config,
            Board negative_tester, Board tracer, Func<bool> cancel)
        {
            string directory = config.ReportDirectory;
            if (String.IsNullOrEmpty(directory))
            {
                // An empty report directory falls back to a NegativeTester folder under the
                // documents folder; CreateDirectory does nothing when it already exists.
                directory = Path.Combine(I2cStudioFiles.DocumentFolder, "NegativeTester");
            }
            Directory.CreateDirectory(directory);

            NegativeTesterExportResult index = new NegativeTesterExportResult(Path.Combine(directory, "index.html"));
            try
            {
                index.WriteHeadline("Test Results", 1);
                index.StartResultTable(new string[] { "No", "Name", "Test Type", "Parameters", "Result" });
                for (int i = 0; i < testcases.Count; i++)
                {
                    NegativeTesterTestCase testcase = testcases[i];
                    // Disabled test cases get no row, but numbering still uses list positions: if
                    // the first of three is disabled, the others get rows 2 and 3.
                    if (!testcase.EnableTransmission)
                    {
                        continue;
                    }

                    string error = null;
                    NegativeTesterTestCase run = null;
                    try
                    {
                        run = testcase.CreateTestCase(negative_tester, tracer);
                        run.Configuration.ReportDirectory = directory;
                        run.Configuration.Tracer = config.Tracer;
                        run.Configuration.HighSpeedMasterCode = config.HighSpeedMasterCode;
                        // Prefixes the report name with the two-digit position, e.g. the third
                        // test case with report name "timing" becomes "03_timing".
                        run.ReportFileName = String.Format("{0:D2}_{1}", i + 1, run.ReportFileName);
                        // Each status report of the running test asks cancel and can end that test
                        // through e.Cancel.
                        run.StatusChanged += (sender, e) => { e.Cancel = cancel(); };
                        // The result is stored on the listed test case, which the UI thread shows
                        // after the run.
                        testcase.TestResult = run.CreateExecute(true);
                    }
                    catch (Exception ex)
                    {
                        // A failure of one test case is recorded as Failed with its message, and
                        // the loop goes on to the next.
                        testcase.TestResult = NegativeTesterTestCase.Result.Failed;
                        error = ex.Message;
                    }

                    index.StartRow();
                    index.WriteTableItemText((i + 1).ToString());
                    index.WriteTableItemText(testcase.UserDefinedName ?? "");
                    // The name links to the single report only when the run instance was created
                    // without error.
                    if (run != null && error == null)
                    {
                        index.WriteTableItemUrl(testcase.TestName, run.ReportFileName + ".html");
                    }
                    else
                    {
                        index.WriteTableItemText(testcase.TestName);
                    }
                    index.WriteTableItemText(testcase.GetParameterText());
                    // A successful test passes null to the result cell; otherwise the cell gets
                    // the error message or the result's name, such as Canceled.
                    if (error == null && testcase.TestResult == NegativeTesterTestCase.Result.Success)
                    {
                        index.WriteTableItemResult(null);
                    }
                    else
                    {
                        index.WriteTableItemResult(error ?? testcase.TestResult.ToString());
                    }
                    index.EndRow();

                    // The row of a canceled test is written before the loop ends, and later test
                    // cases get no rows.
                    if (testcase.TestResult == NegativeTesterTestCase.Result.Canceled || cancel())
                    {
                        break;
                    }
                }
                index.EndResultTable();
            }
            finally
            {
                // Closes the index even when writing a row throws.
                index.Close();
            }
        }

        private void SetState(State state)
        {
            m_state = state;
            m_uc_config.RunStopState = state;
            m_btn_add.Enabled = m_btn_remove.Enabled = (state == State.STOPPED);
            if (StateChanged != null)
            {
                // The run's end calls SetState through BeginInvoke, so that event arrives on the
                // UI thread.
                StateChanged(this, EventArgs.Empty);
            }
        }

        private void OnConfigChanged()
        {
            if (ConfigChanged != null)
            {
                ConfigChanged(this, EventArgs.Empty);
            }
        }

        private void UpdateItem(int index)
        {
            NegativeTesterTestCase testcase = m_testcases[index];
            ListViewItem item = m_lst_testcases.Items[index];
            item.SubItems[0].Text = (index + 1).ToString();
            item.SubItems[1].Text = testcase.UserDefinedName ?? "";
            item.SubItems[2].Text = testcase.TestName;
            // The Result column stays empty for disabled test cases and whenever no results are
            // available.
            item.SubItems[3].Text = (m_results_available && testcase.EnableTransmission) ? testcase.TestResult.ToString() : "";
        }

        private void m_btn_add_Click(object sender, EventArgs e)
        {
            // A new entry is a master-data test with transmission and the check of received data
            // turned on.
            NegativeTesterTestCase testcase = new NegativeTesterTestCaseMasterData();
            testcase.Configuration = new NegativeTesterValues();
            testcase.EnableTransmission = true;
            testcase.EnableDataCheckReceivedData = true;
            AddTestcase(testcase);
            OnConfigChanged();
        }

        private void m_btn_remove_Click(object sender, EventArgs e)
        {
            if (m_lst_testcases.SelectedIndices.Count == 0)
            {
                return;
            }
            int index = m_lst_testcases.SelectedIndices[0];
            m_testcases.RemoveAt(index);
            m_lst_testcases.Items.RemoveAt(index);
            // Row numbers are positions, so every row after the removed one is renumbered.
            for (int i = index; i < m_testcases.Count; i++)
            {
                UpdateItem(i);
            }
            OnConfigChanged();
        }

        private void m_lst_testcases_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_enable_events && m_lst_testcases.SelectedIndices.Count > 0)
            {
                m_uc_config.SetTestcase(m_testcases[m_lst_testcases.SelectedIndices[0]]);
            }
            // the configuration takes edits only once a test case is set: it is there for the selected one alone
            m_uc_config.Parent = (m_lst_testcases.SelectedIndices.Count > 0) ? m_split.Panel2 : null;
        }

        private void m_uc_config_ConfigChanged(object sender, EventArgs e)
        {
            // Edits are taken only for the selected row, whose index is also the test case's
            // index.
            if (m_lst_testcases.SelectedIndices.Count == 0)
            {
                return;
            }
            // the configuration control may have replaced the test case (e.g. by one of another type)
            int index = m_lst_testcases.SelectedIndices[0];
            m_testcases[index] = m_uc_config.GetTestcase(false);
            UpdateItem(index);
            OnConfigChanged();
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            // Every 200 ms, on the UI thread, the configuration pane is asked to create its test
            // case and update its timer.
            m_uc_config.CreateTestcase();
            m_uc_config.UpdateTimer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer.Dispose();
                m_uc_config.Dispose();
                // The run thread's cancel check now returns true; Dispose does not wait for the
                // thread to end.
                if (m_run_thread != null && m_state == State.RUNNING)
                {
                    m_state = State.STOPPING;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_split = new System.Windows.Forms.SplitContainer();
            this.m_lst_testcases = new System.Windows.Forms.ListView();
            this.m_pnl_buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.m_btn_add = new System.Windows.Forms.Button();
            this.m_btn_remove = new System.Windows.Forms.Button();
            this.m_uc_config = new brabevex.I2cStudio.NegativeTesterConfig();
            this.m_timer = new System.Windows.Forms.Timer();
            this.m_split.Panel1.SuspendLayout();
            this.m_split.Panel2.SuspendLayout();
            this.m_split.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_split
            // 
            this.m_split.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_split.Name = "m_split";
            this.m_split.Panel1.Controls.Add(this.m_lst_testcases);
            this.m_split.Panel1.Controls.Add(this.m_pnl_buttons);
            this.m_split.Size = new System.Drawing.Size(900, 600);
            this.m_split.SplitterDistance = 280;
            // 
            // m_lst_testcases
            // 
            this.m_lst_testcases.Columns.Add("No", 30);
            this.m_lst_testcases.Columns.Add("Name", 80);
            this.m_lst_testcases.Columns.Add("Test", 100);
            this.m_lst_testcases.Columns.Add("Result", 60);
            this.m_lst_testcases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lst_testcases.FullRowSelect = true;
            this.m_lst_testcases.HideSelection = false;
            this.m_lst_testcases.MultiSelect = false;
            this.m_lst_testcases.Name = "m_lst_testcases";
            this.m_lst_testcases.View = System.Windows.Forms.View.Details;
            this.m_lst_testcases.SelectedIndexChanged += new System.EventHandler(this.m_lst_testcases_SelectedIndexChanged);
            // 
            // m_pnl_buttons
            // 
            this.m_pnl_buttons.AutoSize = true;
            this.m_pnl_buttons.Controls.Add(this.m_btn_add);
            this.m_pnl_buttons.Controls.Add(this.m_btn_remove);
            this.m_pnl_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnl_buttons.Name = "m_pnl_buttons";
            // 
            // m_btn_add
            // 
            this.m_btn_add.Name = "m_btn_add";
            this.m_btn_add.Text = "Add";
            this.m_btn_add.Click += new System.EventHandler(this.m_btn_add_Click);
            // 
            // m_btn_remove
            // 
            this.m_btn_remove.Name = "m_btn_remove";
            this.m_btn_remove.Text = "Remove";
            this.m_btn_remove.Click += new System.EventHandler(this.m_btn_remove_Click);
            // 
            // m_uc_config
            // 
            this.m_uc_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uc_config.Name = "m_uc_config";
            this.m_uc_config.ConfigChanged += new System.EventHandler(this.m_uc_config_ConfigChanged);
            // 
            // m_timer
            // 
            this.m_timer.Interval = 200;
            this.m_timer.Enabled = true;
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            // 
            // NegativeTesterControl
            // 
            this.Controls.Add(this.m_split);
            this.Name = "NegativeTesterControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.m_split.Panel1.ResumeLayout(false);
            this.m_split.Panel1.PerformLayout();
            this.m_split.Panel2.ResumeLayout(false);
            this.m_split.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

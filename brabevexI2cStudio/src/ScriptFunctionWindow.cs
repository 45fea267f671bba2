/*
 * Edits a script document and runs it. On start, the source is compiled in memory against
 * framework libraries, the I2C API assembly and user references, and the first matching static
 * Main is run on a background thread. While the script runs, Console.Out is swapped for an
 * OutputWriter that posts text to the output box on the UI thread. m_script_thread is the running
 * flag: menu, status bar and workspace state are recomputed when it is set and again when the UI
 * thread clears it. Files are zip archives with one SOAP-serialized ConfigurationStorage, and
 * unsaved changes are detected by comparing the current values with a snapshot taken at the last
 * read or write.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The script document (.i2cs; a C# source file .cs is read into one): a C# program that is
    /// compiled against the I2C API and run, its console output shown below the source.
    /// </summary>
    public partial class ScriptFunctionWindow : FunctionWindow
    {
        /// <summary>
        /// The program of a new script, unless default.cs in the documents folder gives another.
        /// </summary>
        const string DEFAULT_SCRIPT =
            "using System;\r\n" +
            "using brabevex.I2cApi.DotNet;\r\n" +
            "\r\n" +
            "public class Script\r\n" +
            "{\r\n" +
            "    public static void Main()\r\n" +
            "    {\r\n" +
            "        using (BoardRemote board_remote = new BoardRemote())\r\n" +
            "        {\r\n" +
            "            foreach (HardwareInfo info in board_remote.ListOfBoards)\r\n" +
            "            {\r\n" +
            "                Console.WriteLine(\"{0} [0x{1:X4}]\", info.BoardType, info.SerialNumber);\r\n" +
            "            }\r\n" +
            "        }\r\n" +
            "    }\r\n" +
            "}\r\n";

        /// <summary>
        /// Holds the document's file name and working state; the WorkspaceStatus setter replaces
        /// it.
        /// </summary>
        WorkspaceStatus m_workspace_status;

        HardwareInfo m_hwinfo;

        /// <summary>
        /// m_old_script_values is the snapshot from the last read or write; null counts as changed.
        /// m_config_changed starts as true, so a new window is unsaved.
        /// </summary>
        ScriptValues m_script_values;
        ScriptValues m_old_script_values;
        bool m_config_changed;

        /// <summary>
        /// Non-null from Start until the UI thread runs the thread's cleanup; IsRunning reads only
        /// this field.
        /// </summary>
        Thread m_script_thread;

        SplitContainer m_split;
        TextBox m_txt_source;
        TextBox m_txt_output;

        public ScriptFunctionWindow()
        {
            m_workspace_status = new WorkspaceStatus();
            m_script_values = new ScriptValues();
            m_old_script_values = null;
            m_config_changed = true;

            InitializeComponent();

            ConfigureMenu();
            ConfigureStatusBar();
        }

        /// <summary>
        /// Fills the source with the default program.
        /// </summary>
        public void ReadDefaultCSharpFile()
        {
            // A default.cs in the documents folder takes precedence over the built-in program.
            string path = Path.Combine(I2cStudioFiles.DocumentFolder, "default.cs");
            SetSource(File.Exists(path) ? File.ReadAllText(path) : DEFAULT_SCRIPT);
        }

        void SetSource(string text)
        {
            m_txt_source.Text = text;
            // Puts the caret at the start and clears any selection left by setting the text.
            m_txt_source.Select(0, 0);
        }

        /// <summary>
        /// The scroll bars come after the text box is created: Mono's text box blocks when it
        /// scrolls while its window is created before the main window is shown (a file opened at
        /// the start).
        /// </summary>
        void TextBoxHandleCreated(object sender, EventArgs e)
        {
            TextBox text_box = (TextBox)sender;
            // BeginInvoke queues the change on the message loop, so it runs after the current
            // handle creation has finished.
            text_box.BeginInvoke(new Action(() => text_box.ScrollBars = ScrollBars.Both));
        }

        /// <summary>
        /// The script: source, references and main class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScriptValues ScriptValues
        {
            get
            {
                // Copies the text box into the values on every read, so callers and saves always
                // see the edited text.
                m_script_values.SourceCode = m_txt_source.Text;
                return m_script_values;
            }
            set
            {
                m_script_values = value;
                SetSource(value.SourceCode);
            }
        }

        /// <summary>
        /// What the last run wrote to the console, and its compiler errors.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Output
        {
            get { return m_txt_output.Text; }
        }

        /// <summary>
        /// True while the script runs.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsRunning
        {
            get { return m_script_thread != null; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo HardwareInfo
        {
            get { return m_hwinfo; }
            set
            {
                m_hwinfo = value;
                ConfigureStatusBar();
            }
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

        void ConfigureMenu()
        {
            LocalMenuItemStatus menu_status = new LocalMenuItemStatus();
            // The Script menu is always enabled; only its Start and Stop items depend on the
            // state.
            menu_status.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.SCRIPT].ItemState = MenuItemStatus.EnableState.ENABLED;

            // Start and Stop swap: the one that applies is ENABLED, the other is left VISIBLE.
            menu_status.m_script_menu_items[LocalMenuItemStatus.ScriptMenuItems.START].ItemState =
                IsRunning ? MenuItemStatus.EnableState.VISIBLE : MenuItemStatus.EnableState.ENABLED;
            menu_status.m_script_menu_items[LocalMenuItemStatus.ScriptMenuItems.STOP].ItemState =
                IsRunning ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;
            bool print = false;
            // Without an implementation of PrintAvailable the compiler drops this call, print
            // stays false and Print is not enabled.
            PrintAvailable(ref print);
            menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.PRINT].ItemState =
                print ? MenuItemStatus.EnableState.ENABLED : MenuItemStatus.EnableState.VISIBLE;

            // Comparing with the current status avoids raising an update event when nothing
            // changed; the status bar and workspace methods do the same.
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
            // Shows the board type and the serial number as four hex digits, e.g. serial 18
            // becomes [0x0012].
            if (m_hwinfo != null)
                statusbar_status.DeviceInfo = string.Format("{0} [0x{1:X4}]", HardwareInfo.GetBoardTypeAsString(m_hwinfo.BoardType), m_hwinfo.SerialNumber);
            else
                statusbar_status.DeviceInfo = "";
            if (IsRunning)
                statusbar_status.MiscInfo = Language.IsGerman ? "Skript läuft" : "Script running";
            else
                statusbar_status.MiscInfo = "";

            if (statusbar_status.Equals(StatusBarStatus))
                return;

            StatusBarStatus = statusbar_status;
            OnStatusBarStatusUpdateNecessary();
        }

        void ConfigureWorkspace()
        {
            DocWorkingState working_state = IsRunning ? DocWorkingState.STARTED : DocWorkingState.IDLE;

            if (working_state.Equals(m_workspace_status.DocWorkingState))
                return;

            m_workspace_status.DocWorkingState = working_state;
            OnWorkspaceStatusUpdateNecessary();
        }

        /// <summary>
        /// This method is called by i2cStudio when any menu item is clicked.
        /// </summary>
        public override void MenuItemClicked(LocalItemClickedEventArgs status)
        {
            switch (status.TopMenuItem)
            {
                case LocalMenuItemStatus.TopMenuItems.FILE:
                    if (status.MenuItemAsFileItem == LocalMenuItemStatus.FileMenuItems.PRINT)
                    {
                        Print();
                    }
                    break;

                case LocalMenuItemStatus.TopMenuItems.SCRIPT:
                    switch (status.MenuItemAsScriptItem)
                    {
                        case LocalMenuItemStatus.ScriptMenuItems.START:
                            Start();
                            break;

                        case LocalMenuItemStatus.ScriptMenuItems.STOP:
                            // Aborts the script thread; Start's thread body catches the abort and
                            // reports that the script stopped.
                            if (m_script_thread != null)
                            {
                                m_script_thread.Abort();
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Printing is there when ScriptFunctionWindow.Print.cs is built.
        /// </summary>
        partial void PrintAvailable(ref bool available);

        partial void Print();

        /// <summary>
        /// Compiles the script; on success runs its main class (MainClass, or the first class with
        /// a static Main) on a thread of its own, its console output going to the output box.
        /// </summary>
        void Start()
        {
            // A second start while a script runs is ignored.
            if (IsRunning)
                return;

            // Cleared before compiling, so the output box shows only this run's errors or output.
            m_txt_output.Clear();
            MethodInfo main = Compile(ScriptValues);
            if (main == null)
                return;

            m_script_thread = new Thread(() =>
            {
                // The previous writer is saved so the finally block can put it back after the
                // script ends.
                TextWriter console = Console.Out;
                Console.SetOut(new OutputWriter(this));
                try
                {
                    // Main may take no parameters (called with null) or one string array (given an
                    // empty one).
                    main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
                }
                catch (ThreadAbortException)
                {
                    // ResetAbort stops the abort from propagating, so the message is printed and
                    // the thread ends normally.
                    Thread.ResetAbort();
                    Console.WriteLine(Language.IsGerman ? "Skript abgebrochen." : "Script stopped.");
                }
                catch (TargetInvocationException ex)
                {
                    // Exceptions thrown by the script arrive wrapped, so the inner exception is
                    // what gets printed.
                    Console.WriteLine(ex.InnerException.ToString());
                }
                finally
                {
                    Console.SetOut(console);
                    // The cleanup runs on the UI thread, so IsRunning stays true until that queued
                    // call has run.
                    BeginInvoke(new Action(() =>
                    {
                        m_script_thread = null;
                        ConfigureMenu();
                        ConfigureStatusBar();
                        ConfigureWorkspace();
                    }));
                }
            });
            m_script_thread.Name = "Script";
            m_script_thread.IsBackground = true;
            m_script_thread.Start();

            // Refreshed right after starting, so Stop becomes enabled and the status bar shows the
            // running state.
            ConfigureMenu();
            ConfigureStatusBar();
            ConfigureWorkspace();
        }

        /// <summary>
        /// The entry point of the compiled script, null (and the errors in the output) if it does
        /// not compile or has none.
        /// </summary>
        MethodInfo Compile(ScriptValues values)
        {
            // typeof(Board).Assembly.Location adds the I2C API assembly the studio itself uses;
            // user references are appended after it.
            List<string> references = new List<string>(new string[] {
                "System.dll", "System.Core.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.Xml.dll",
                typeof(Board).Assembly.Location });
            if (values.ReferencedAssemblies != null)
            {
                references.AddRange(values.ReferencedAssemblies);
            }

            CompilerParameters parameters = new CompilerParameters(references.ToArray());
            // Compiles a library in memory; no file is written, and the entry point is looked up
            // by reflection.
            parameters.GenerateInMemory = true;
            parameters.GenerateExecutable = false;

            CompilerResults results;
            using (CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp"))
            {
                results = provider.CompileAssemblyFromSource(parameters, values.SourceCode);
            }
            // On any error, every compiler entry, warnings included, is written to the output.
            if (results.Errors.HasErrors)
            {
                foreach (CompilerError error in results.Errors)
                {
                    AppendOutput(error.ToString() + Environment.NewLine);
                }
                return null;
            }

            // If MainClass is set, only the type with that full name is checked; otherwise the
            // first type in GetTypes order with a static Main, public or not, wins.
            foreach (Type type in results.CompiledAssembly.GetTypes())
            {
                if (!String.IsNullOrEmpty(values.MainClass) && type.FullName != values.MainClass)
                    continue;
                MethodInfo main = type.GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (main != null)
                    return main;
            }
            AppendOutput(Language.IsGerman ? "Keine Klasse mit einer Methode Main gefunden." : "No class with a method Main found.");
            return null;
        }

        void AppendOutput(string text)
        {
            // Calls from the script thread are posted to the UI thread; BeginInvoke does not wait,
            // so the script keeps running while its output is queued.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AppendOutput), text);
                return;
            }
            m_txt_output.AppendText(text);
        }

        /// <summary>
        /// The console of the script: writes into the output box.
        /// </summary>
        class OutputWriter : TextWriter
        {
            readonly ScriptFunctionWindow m_window;

            public OutputWriter(ScriptFunctionWindow window)
            {
                m_window = window;
            }

            public override Encoding Encoding
            {
                get { return Encoding.Unicode; }
            }

            /// <summary>
            /// Only these two Write overloads are overridden; the other TextWriter writes,
            /// WriteLine included, come through them.
            /// </summary>
            public override void Write(char value)
            {
                m_window.AppendOutput(value.ToString());
            }

            public override void Write(string value)
            {
                m_window.AppendOutput(value);
            }
        }

        void UpdateWriteConfigurationNecessary(object sender, EventArgs e)
        {
            // new_value holds the flag as it was before this check, so the event fires only when
            // the state actually flips.
            bool new_value = m_config_changed;

            // Changed when there is no snapshot yet or the current values, with the current text,
            // differ from it.
            m_config_changed = (m_old_script_values == null) || !m_old_script_values.Equals(ScriptValues);

            if (m_config_changed != new_value)
                OnWriteConfigurationNecessaryChanged();
        }

        public override bool WriteConfigurationNecessary
        {
            get { return m_config_changed; }
        }

        public override void WriteConfigurationToFile()
        {
            // The storage holds one key, "script_values", which ReadConfigurationFromFile reads
            // back.
            ConfigurationStorage configuration = new ConfigurationStorage(this, new Version(1, 0));
            configuration.Values["script_values"] = ScriptValues;

            string directory = Path.GetDirectoryName(m_workspace_status.Filename);
            // Creates a missing target folder so saving to a new path works.
            if (!String.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            using (FileStream file_stream = new FileStream(m_workspace_status.Filename, FileMode.Create))
            {
                using (ZipOutputStream zip_stream = new ZipOutputStream(file_stream))
                {
                    // The single entry is named "data2.xml", the name the reader searches for.
                    zip_stream.PutNextEntry(new ZipEntry("data2.xml"));
                    SoapFormatter formatter = new SoapFormatter();
                    formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    formatter.Serialize(zip_stream, configuration);
                }
            }

            // The snapshot is taken after writing, so the following check clears the changed flag.
            m_old_script_values = (ScriptValues)ScriptValues.Clone();
            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads an .i2cs file, or a C# source file (.cs) that then becomes the .i2cs file of the
        /// same name.
        /// </summary>
        public override void ReadConfigurationFromFile()
        {
            // A .cs file is imported: the name becomes .i2cs so the next save writes a script
            // document, and the null snapshot marks it unsaved.
            if (m_workspace_status.Filename.EndsWith(".cs"))
            {
                SetSource(File.ReadAllText(m_workspace_status.Filename));
                m_workspace_status.Filename = Path.ChangeExtension(m_workspace_status.Filename, ".i2cs");
                m_old_script_values = null;
                UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                return;
            }

            using (FileStream file_stream = new FileStream(m_workspace_status.Filename, FileMode.Open, FileAccess.Read))
            {
                using (ZipInputStream zip_stream = new ZipInputStream(file_stream))
                {
                    ZipEntry zip_entry;
                    do
                    {
                        // Skips entries until "data2.xml" is found; reaching the end of the
                        // archive without it throws.
                        zip_entry = zip_stream.GetNextEntry();
                        if (zip_entry == null)
                            throw new Exception("Cannot read the given file, because it uses an unknown format.");
                    } while (zip_entry.Name != "data2.xml");

                    SoapFormatter formatter = new SoapFormatter();
                    formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    formatter.Binder = new I2cStudioSerializationBinder();
                    ConfigurationStorage configuration = (ConfigurationStorage)formatter.Deserialize(zip_stream);
                    // A file without script values yields empty ones; the setter puts the source
                    // into the text box, which raises TextChanged before the snapshot below is
                    // taken.
                    ScriptValues = configuration.GetValue<ScriptValues>("script_values") ?? new ScriptValues();
                }
            }

            m_old_script_values = (ScriptValues)ScriptValues.Clone();
            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // A script still running when the window closes is aborted.
            if (m_script_thread != null)
            {
                m_script_thread.Abort();
            }
        }

        /// <summary>
        /// Both text boxes get the deferred scroll bars, but only edits to the source box trigger
        /// the change check.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_split = new System.Windows.Forms.SplitContainer();
            this.m_txt_source = new System.Windows.Forms.TextBox();
            this.m_txt_output = new System.Windows.Forms.TextBox();
            this.m_split.Panel1.SuspendLayout();
            this.m_split.Panel2.SuspendLayout();
            this.m_split.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_split
            // 
            this.m_split.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_split.Name = "m_split";
            this.m_split.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_split.Panel1.Controls.Add(this.m_txt_source);
            this.m_split.Panel2.Controls.Add(this.m_txt_output);
            this.m_split.Size = new System.Drawing.Size(624, 444);
            this.m_split.SplitterDistance = 320;
            // 
            // m_txt_source
            // 
            this.m_txt_source.AcceptsReturn = true;
            this.m_txt_source.AcceptsTab = true;
            this.m_txt_source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_source.Font = new System.Drawing.Font("Courier New", 9F);
            this.m_txt_source.Multiline = true;
            this.m_txt_source.Name = "m_txt_source";
            this.m_txt_source.HandleCreated += new System.EventHandler(this.TextBoxHandleCreated);
            this.m_txt_source.WordWrap = false;
            this.m_txt_source.TextChanged += new System.EventHandler(this.UpdateWriteConfigurationNecessary);
            // 
            // m_txt_output
            // 
            this.m_txt_output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_output.Font = new System.Drawing.Font("Courier New", 9F);
            this.m_txt_output.Multiline = true;
            this.m_txt_output.Name = "m_txt_output";
            this.m_txt_output.ReadOnly = true;
            this.m_txt_output.HandleCreated += new System.EventHandler(this.TextBoxHandleCreated);
            this.m_txt_output.WordWrap = false;
            // 
            // ScriptFunctionWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(624, 444);
            this.Controls.Add(this.m_split);
            this.Name = "ScriptFunctionWindow";
            this.Text = "Script";
            this.m_split.Panel1.ResumeLayout(false);
            this.m_split.Panel2.ResumeLayout(false);
            this.m_split.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

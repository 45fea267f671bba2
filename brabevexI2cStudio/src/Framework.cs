/*
 * Serves as the main window: it hosts docked function windows (master, tracer, negative tester and
 * script documents, plus trace data and browser tabs) next to a workspace panel whose
 * Configuration list records every document's file, type, board and open or closed state. At
 * startup OnLoad reads a global settings file, then a workspace file, then any further
 * command-line files; the workspace's open entries are reopened one per timer tick. Both settings
 * files are zip archives whose entry "data2.xml" holds a SOAP-serialized ConfigurationStorage.
 * Menu clicks, drag and drop, dock panel events and workspace panel events all funnel into the
 * Handle* methods, which keep the dock panel and m_workspace.Configuration in step and call
 * ConfigureMenu to refresh the menu. Unsaved workspace changes are found by comparing a freshly
 * built storage with m_old_workspace_config, the snapshot taken at the last load or save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using brabevex.I2cApi.DotNet;
using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;

namespace brabevex.I2cStudio
{
    public partial class Framework : Form
    {
        /// <summary>
        /// Native SendMessage, used by HandleCopy and HandlePaste to deliver a window message
        /// straight to the innermost focused control rather than to this form.
        /// </summary>
        [DllImport("user32", EntryPoint="SendMessage", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The docked workspace panel. Its Configuration list is the shared record of all
        /// documents; the handlers below add or remove WorkspaceStatus entries and then call
        /// UpdateConfiguration so the panel shows the change.
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// Created by InitializeComponent and reused for every save; Filter, InitialDirectory,
        /// FileName and OverwritePrompt keep their last values, so each caller sets the ones it
        /// needs before showing it.
        /// </summary>
        private SaveFileDialog m_save_file_dialog;
        /// <summary>
        /// Reused open dialog; HandleFileOpen and HandleWorkspaceLoad each set their own Filter
        /// before showing it, because the previous filter would otherwise remain.
        /// </summary>
        private OpenFileDialog m_open_file_dialog;
        /// <summary>
        /// Static so the splash screen can be started before any Framework exists;
        /// CloseSplashScreen resets it to null, which makes every later close call a no-op.
        /// </summary>
        private static SplashScreen m_splash_screen;
        /// <summary>
        /// Created lazily by HandleFileNew or HandleFileOpen and then reused; its scheduler list is
        /// refreshed when the scheduler settings change, and OnClosed disposes it.
        /// </summary>
        private NewDocumentDialog m_new_document_dialog;
        /// <summary>
        /// Created on first use from the Tools menu and kept afterwards; while it exists,
        /// ConfigureMenu reads its SlaveEnableState to show the slave menu item as active.
        /// </summary>
        private SlaveDialog m_slave_dialog;
        /// <summary>
        /// Source of board and scheduler events; its handlers below marshal to the GUI thread with
        /// BeginInvoke, so these events may arrive on other threads.
        /// </summary>
        private BoardRemote m_board_remote;
        /// <summary>
        /// Paces workspace reopening: each tick reopens one queued window, so the GUI gets to
        /// process messages between windows.
        /// </summary>
        private Timer m_reopen_timer;
        /// <summary>
        /// Clone of the workspace storage as it was last loaded or saved, compared against
        /// CreateWorkspaceConfigurationStorage to detect unsaved workspace changes.
        /// HandleWorkspaceNew clears it to null, and HandleWorkspaceLoad only asks to save open
        /// windows while it is non-null.
        /// </summary>
        private ConfigurationStorage m_old_workspace_config;
        /// <summary>
        /// The one scheduler list handed to the board remote, dialogs and function windows. It may
        /// be replaced from the global configuration or the scheduler settings dialog, and after a
        /// replacement it has to be passed on again to those holders.
        /// </summary>
        private BoardRemote.Schedulers m_scheduler_list;
        /// <summary>
        /// Recently used document paths, newest first, at most four entries; saved and restored
        /// through the global configuration.
        /// </summary>
        private List<string> m_recent_files;
        /// <summary>
        /// Recently used workspace paths, kept by the same newest-first, four-entry rule as
        /// m_recent_files.
        /// </summary>
        private List<string> m_recent_workspace_files;
        /// <summary>
        /// Queue of workspace entries that still have to be reopened; filled by WindowsToBeReopened
        /// and consumed from index 0 by ReopenWindow.
        /// </summary>
        private List<WorkspaceStatus> m_win_to_be_reopened;
        /// <summary>
        /// Passes the close action chosen in the workspace panel to FunctionWindowClosing:
        /// m_workspace_DocumentClose stores it before closing the window and FunctionWindowClosing
        /// removes it again; a window without an entry is treated as CloseAction.NONE.
        /// </summary>
        private readonly Dictionary<FunctionWindow, WorkspaceCloseEventArgs.CloseAction> m_close_action;
        /// <summary>
        /// Gate for ShowDummyWarning; the warning clears it after showing once, so the notice is
        /// not repeated while it remains false.
        /// </summary>
        private bool m_show_dummy_warning;
        /// <summary>
        /// Created at the end of the constructor and disposed in OnClosed.
        /// </summary>
        private BlackList m_black_list;
        /// <summary>
        /// Designer container; it owns the reopen timer and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Statusbar m_statusbar;
        private ToolbarMenuControl m_menu_toolbar;
        private DockPanel m_dock_panel;
        
        /// <summary>
        /// Construction order matters: the board remote and its event handlers come first so the
        /// scheduler list exists, InitializeComponent must run before InitWorkspace and
        /// InitStartPage because both dock into m_dock_panel, and the title suffix is appended
        /// after InitializeComponent has set the base title.
        /// </summary>
        public Framework()
        {
            m_board_remote = new BoardRemote();
            m_board_remote.BoardAddedRemoved += m_board_remote_OnBoardAddedRemoved;
            m_board_remote.SchedulerStatusChanged += new EventHandler(m_board_remote_OnSchedulerStatusChanged);
            // Starts with the board remote's own list; OnLoad may replace it from the global
            // configuration and then hands it back to the board remote.
            m_scheduler_list = m_board_remote.SchedulerList;
            m_recent_files = new List<string>();
            m_recent_workspace_files = new List<string>();
            m_close_action = new Dictionary<FunctionWindow, WorkspaceCloseEventArgs.CloseAction>();

            // Creates m_dock_panel, the menu toolbar, the status bar, both file dialogs and the
            // reopen timer, and wires their events; later steps of the constructor depend on these
            // objects.
            InitializeComponent();
            // Must follow InitializeComponent, since the workspace panel is shown inside
            // m_dock_panel.
            InitWorkspace();
            InitStartPage();

            System.Threading.Thread.CurrentThread.Name = "GUI Thread";
            // Appends the short version string to the caption that InitializeComponent assigned.
            this.Text = this.Text + " " + I2cStudioVersionInfo.VersionShort;
            m_black_list = new BlackList();
        }

        #region Events
        /// <summary>
        /// The first activation closes the splash screen; later activations find the static field
        /// already null and do nothing.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            CloseSplashScreen();
        }
        /// <summary>
        /// Startup sequence: create document subfolders, read global settings, pick the workspace
        /// file, load the workspace, then open remaining command-line files. Each stage catches its
        /// own exceptions so a failure in one stage does not stop the form from loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                // CreateDirectory returns quietly when the folder already exists; any failure is
                // only logged, so startup continues without the folder.
                Directory.CreateDirectory(Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex"));
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }

            try
            {
                Directory.CreateDirectory(Path.Combine(I2cStudioFiles.DocumentFolder, "plugins"));
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }

            // Records whether the global settings could be read; the workspace is only loaded when
            // they could, so a first start without a settings file begins with the default empty
            // workspace.
            bool global_config_read;
            try
            {
                HandleGlobalConfigurationLoad();
                global_config_read = true;
            }
            catch (FileNotFoundException)
            {
                global_config_read = false;
                CloseSplashScreen();
            }
            catch (Exception ex)
            {
                global_config_read = false;
                CloseSplashScreen();
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }
            // Runs whether or not the settings were read, so the board remote always uses the list
            // that the settings may have replaced.
            m_board_remote.SchedulerList = m_scheduler_list;

            // The first argument ending in ".i2cw" overrides the workspace file name from the
            // settings; later workspace arguments are ignored, and the comparison is
            // case-sensitive.
            foreach (var filename in CommandLine)
            {
                if (filename.EndsWith(".i2cw"))
                {
                    m_workspace.Filename = filename;
                    break;
                }
            }

            // HandleWorkspaceLoad gets a non-empty name here, so it does not show the open dialog;
            // if it throws, the error is shown and the form still finishes loading.
            if (global_config_read)
            {
                try
                {
                    ConfigureMenu();
                    HandleWorkspaceLoad(m_workspace.Filename);
                }
                catch (Exception ex)
                {
                    CloseSplashScreen();
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
            }

            try
            {
                // Non-workspace arguments are opened after the workspace, so each opened document
                // is appended to the freshly loaded workspace list. An exception from one file
                // skips the files after it.
                foreach (var filename in CommandLine)
                {
                    if (!filename.EndsWith(".i2cw"))
                    {
                        HandleFileOpen(filename);
                    }
                }
            }
            catch (Exception ex)
            {
                CloseSplashScreen();
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }
        /// <summary>
        /// The global settings are written before the save prompt, so they are stored even when the
        /// user then cancels closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                HandleGlobalConfigurationSave();
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }

            // SaveAllFunctionWindows returns false only when the user picks Cancel in the save
            // dialog; that keeps the form open.
            if (!SaveAllFunctionWindows())
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }
        /// <summary>
        /// Releases the lazily created dialogs, the black list and the board remote once the form
        /// is closed; each field is set to null after disposal so the release happens only once.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (m_new_document_dialog != null)
            {
                m_new_document_dialog.Dispose();
                m_new_document_dialog = null;
            }
            if (m_slave_dialog != null)
            {
                m_slave_dialog.Dispose();
                m_slave_dialog = null;
            }
            if (m_black_list != null)
            {
                m_black_list.Dispose();
                m_black_list = null;
            }
            if (m_board_remote != null)
            {
                m_board_remote.Dispose();
                m_board_remote = null;
            }
        }
        /// <summary>
        /// Only file drops are accepted; AllowDrop is switched on in InitializeComponent, otherwise
        /// this would never be called.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                drgevent.Effect = DragDropEffects.All;
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
            base.OnDragEnter(drgevent);
        }
        /// <summary>
        /// Every dropped path goes through HandleFileOpen, which chooses the action by extension,
        /// so dropping a ".i2cw" file loads that workspace. An exception for one file shows an
        /// error and skips the remaining files.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            try
            {
                var files = drgevent.Data.GetData(DataFormats.FileDrop) as string[];
                if (files == null)
                {
                    return;
                }

                foreach (string filename in files)
                {
                    HandleFileOpen(filename);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            base.OnDragDrop(drgevent);
        }
        /// <summary>
        /// When InstanceCommunication.ReceiveBuffer extracts a payload from the message, the
        /// payload is decoded as a UTF-8 file path and opened, and the message is not passed to the
        /// base handler; every other message goes to the base WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            var buffer = InstanceCommunication.ReceiveBuffer(ref m);
            if (buffer != null)
            {
                var filename = Encoding.UTF8.GetString(buffer);
                HandleFileOpen(filename);
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        /// <summary>
        /// Called on each active-document change; shows the information box only for a board of
        /// type DUMMY, and only while m_show_dummy_warning is set.
        /// </summary>
        private void ShowDummyWarning(HardwareInfo hwinfo)
        {
            if (!m_show_dummy_warning)
            {
                return;
            }
            if ((hwinfo != null) && (hwinfo.BoardType == BoardType.DUMMY))
            {
                MessageBox.Show(Language.IsGerman
                  ? "Das \"Dummy\" I2C Interface ist kein reales Stück Hardware.\r\n\r\nDieses I2C Interface kann verwendet werden, um die Features von\r\nI2C Studio zu evaluieren. Um mit einem realen I2C Bus zu kommunizieren,\r\nverwenden Sie bitte ein reales I2C Interface wie z.B. \"Tracii XL 2.0\"\r\n +or \"Connii MM 2.0\"."
                  : "The \"Dummy\" I2C interface is not a real piece of hardware.\r\n\r\nThis I2C interface can be used to evaluate the features of\r\nI2C Studio. To communicate with a real I2C bus, please use\r\na real I2C interface like e.g. \"Tracii XL 2.0\" or \"Connii MM 2.0\".",
                  "Demo Mode", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_show_dummy_warning = false;
            }
        }
        /// <summary>
        /// Creates and starts the splash screen only if none is running, so repeated calls start it
        /// once.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (m_splash_screen == null)
            {
                m_splash_screen = new SplashScreen();
                m_splash_screen.Start();
            }
        }
        /// <summary>
        /// Called from several startup and error paths; the null check makes extra calls harmless.
        /// </summary>
        public static void CloseSplashScreen()
        {
            if (m_splash_screen != null)
            {
                m_splash_screen.Stop();
                m_splash_screen = null;
            }
        }
        /// <summary>
        /// Must be assigned before the form loads, because OnLoad enumerates it twice without
        /// checking for null.
        /// </summary>
        public List<string> CommandLine { private get; set; }
        /// <summary>
        /// Chooses how ShowWebPage opens a page: as an embedded browser tab when true, otherwise
        /// through the shell's default handler.
        /// </summary>
        public bool FeatureBrowserEmulationSupported { get; set; }

      #region Setup GUI

        /// <summary>
        /// Creates the workspace panel, docks it on the left and subscribes to its events. The
        /// default file name is the localized base name plus "i2cw" in the document folder, e.g.
        /// "Workspace.i2cw"; the global settings or a command-line argument may replace it later.
        /// </summary>
        private void InitWorkspace()
        {
            m_workspace = new Workspace();
            const string ws_de = "Arbeitsbereich.";
            const string ws_en = "Workspace.";
            string ws = string.Empty;
            if (Language.IsGerman)
            {
                ws = ws_de;
            }
            else
            {
                ws = ws_en;
            }
            m_workspace.Filename = Path.Combine(I2cStudioFiles.DocumentFolder, ws + "i2cw");
            m_workspace.Show(m_dock_panel, DockState.DockLeft);

            m_workspace.ConfigurationChanged += m_workspace_ConfigurationChanged;
            m_workspace.DocumentOpen += m_workspace_DocumentOpen;
            m_workspace.DocumentClose += m_workspace_DocumentClose;
            m_workspace.FilenameOnGuiChanged += m_workspace_FilenameChanged;
            m_workspace.SelectedWorkspaceStatusOnGuiChanged += m_workspace_SelectedWorkspaceStatusOnGuiChanged;
            m_workspace.WorkspaceNew += m_workspace_WorkspaceNew;
        }
        /// <summary>
        /// The start page is shown as the first document tab; its links open new browser tabs
        /// through StartPageLinkClicked.
        /// </summary>
        private void InitStartPage()
        {
            StartPageFunctionWindow start_page = new StartPageFunctionWindow();
            start_page.LinkClicked += new EventHandler<StartPageFunctionWindow.LinkClickedEventArgs>(StartPageLinkClicked);
            start_page.Show(m_dock_panel, DockState.Document);
        }
      #endregion

      #region GUI Handling
        /// <summary>
        /// Rebuilds the complete global menu state from scratch on each call and hands it to the
        /// toolbar, so a new menu rule only needs to be added here. It is called after almost every
        /// action that can change the active document, unsaved state or workspace contents.
        /// </summary>
        private void ConfigureMenu()
        {
            GlobalMenuItemStatus status = new GlobalMenuItemStatus();
            FunctionWindow fenster;
            // Close is enabled only for an active document that shows a close button; otherwise
            // the item stays visible but disabled.
            if ((m_dock_panel.ActiveDocument != null) && m_dock_panel.ActiveDocument.DockHandler.CloseButton)
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.CLOSE].ItemState = MenuItemStatus.EnableState.ENABLED;
            }
            else
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.CLOSE].ItemState = MenuItemStatus.EnableState.VISIBLE;
            }
            fenster = m_dock_panel.ActiveDocument as FunctionWindow;
            if ((fenster != null) && fenster.WriteConfigurationNecessary)
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.SAVE].ItemState = MenuItemStatus.EnableState.ENABLED;
            }
            else
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.SAVE].ItemState = MenuItemStatus.EnableState.VISIBLE;
            }
            // Save As is disabled for trace data (".i2cl"), which is not saved under a new name
            // here; HandleSaveAs offers only the document extensions.
            if ((fenster != null) && (fenster.WorkspaceStatus != null) && !fenster.WorkspaceStatus.Filename.EndsWith(".i2cl"))
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.SAVE_AS].ItemState = MenuItemStatus.EnableState.ENABLED;
            }
            else
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.SAVE_AS].ItemState = MenuItemStatus.EnableState.VISIBLE;
            }
            status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.WORKSPACE].ItemState = MenuItemStatus.EnableState.ENABLED;
            status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.WORKSPACE_NEW].ItemState = MenuItemStatus.EnableState.ENABLED;
            status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.WORKSPACE_OPEN].ItemState = MenuItemStatus.EnableState.ENABLED;
            status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE_AS].ItemState = MenuItemStatus.EnableState.ENABLED;
            // Builds a new storage with relative paths each time and compares it with the last
            // loaded or saved snapshot; any difference, such as an added or renamed entry, enables
            // Workspace Save.
            if (!CreateWorkspaceConfigurationStorage().Equals(m_old_workspace_config))
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE].ItemState = MenuItemStatus.EnableState.ENABLED;
            }
            else
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE].ItemState = MenuItemStatus.EnableState.VISIBLE;
            }
            bool writeConfigurationNecessary = false;

            // Stops at the first document with unsaved changes, since one is enough to enable Save
            // All.
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                fenster = content as FunctionWindow;
                if (fenster.WriteConfigurationNecessary)
                {
                    writeConfigurationNecessary = true;
                    break;
                }
            }
            // Save All is enabled by either kind of change; e.g. with no modified documents but
            // one workspace entry renamed, Workspace Save is enabled and so is Save All.
            if (writeConfigurationNecessary || (status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE].ItemState == MenuItemStatus.EnableState.ENABLED))
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.SAVE_ALL].ItemState = MenuItemStatus.EnableState.ENABLED;
            }
            else
            {
                status.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.SAVE_ALL].ItemState = MenuItemStatus.EnableState.VISIBLE;
            }
            // A saved culture of exactly "de-DE" checks German; any other value, including
            // "en-US", checks English.
            if (Properties.Settings.Default.UserCulture.Equals("de-DE"))
            {
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.GERMAN].Checked = true;
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.ENGLISH].Checked = false;
            }
            else
            {
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.GERMAN].Checked = false;
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.ENGLISH].Checked = true;
            }
            // The slave item is shown as active while the slave dialog reports it enabled; until
            // that dialog exists, the item keeps the default state of the new
            // GlobalMenuItemStatus.
            if (m_slave_dialog != null)
            {
                if (m_slave_dialog.SlaveEnableState)
                {
                    status.m_tools_menu_items[GlobalMenuItemStatus.ToolsMenuItems.I2C_MEMORY_SLAVE].ItemState = MenuItemStatus.EnableState.ACTIVE;
                }
                else
                {
                    status.m_tools_menu_items[GlobalMenuItemStatus.ToolsMenuItems.I2C_MEMORY_SLAVE].ItemState = MenuItemStatus.EnableState.ENABLED;
                }
            }
            m_menu_toolbar.GlobalMenuItemList = status;
        }
        /// <summary>
        /// Finds the first free default file name for a new document and stores it in the status.
        /// The name is the board type (if hardware is known), the document kind and an index, e.g.
        /// "&lt;board&gt; Master (0).&lt;ext&gt;" in the document folder; if that name is taken the
        /// index becomes 1, then 2, and so on.
        /// </summary>
        private void CreateFileNameForFuncWin(WorkspaceStatus status)
        {
            string file_name = null;
            for (int i = 0; i < Int32.MaxValue; i++)
            {
                file_name = "";
                if (status.HardwareInfo != null)
                {
                    file_name += HardwareInfo.GetBoardTypeAsString(status.HardwareInfo.BoardType) + " ";
                }
                switch (status.DocType)
                {
                    case DocType.MASTER: file_name += "Master"; break;
                    case DocType.NEGATIVE_TESTER: file_name += "Negative Tester"; break;
                    case DocType.SCRIPT: file_name += "Script"; break;
                    case DocType.TRACER: file_name += "Tracer"; break;
                    default: file_name += status.DocType.ToString(); break;
                }
                // The extension comes from I2cStudioFiles.Extensions for the document type, so
                // each type gets its own file suffix.
                file_name = string.Format("{0} ({1}).{2}", file_name, i,
                  I2cStudioFiles.Extensions[status.DocType]);
                file_name = Path.Combine(I2cStudioFiles.DocumentFolder, file_name);
                if (I2cStudioFiles.IsFileNameAvailable(file_name))
                {
                    break;
                }
            }
            // Reserving the name right away means the next new document skips this index even
            // though nothing has been written to disk yet.
            I2cStudioFiles.MarkFileNameAsUsed(file_name);
            status.Filename = file_name;
        }
        /// <summary>
        /// Returns true and shows an error when the path is already represented; a ".cs" path is
        /// compared under its ".i2cs" name. Trace data (".i2cl") is compared against open tracer
        /// windows, since trace data is not kept in the workspace; every other path is compared
        /// against all workspace entries, open or closed. The comparison is exact and
        /// case-sensitive.
        /// </summary>
        private bool IsFileAlreadyOpen(string path)
        {
            TracerFunctionWindow fenster;
            string filename;
            bool already_open = false;

            if (path.EndsWith(".cs"))
            {
                filename = Path.ChangeExtension(path, ".i2cs");
            }
            else
            {
                filename = path;
            }
            if (filename.EndsWith(".i2cl"))
            {
                foreach (IDockContent dock_content in m_dock_panel.Documents)
                {
                    fenster = dock_content as TracerFunctionWindow;
                    if ((fenster != null) && (fenster.WorkspaceStatus != null) && (fenster.WorkspaceStatus.Filename == filename))
                    {
                        already_open = true;
                        break;
                    }
                }
            }
            else
            {
                // Iterates over a clone of the configuration, so the loop does not run over the
                // workspace's own list object.
                foreach (WorkspaceStatus status in (WorkspaceStatusList) (m_workspace.Configuration.Clone()))
                {
                    if (status.Filename == filename)
                    {
                        already_open = true;
                        break;
                    }
                }
            }

            if (already_open)
            {
                string msg;
                if (Language.IsGerman)
                {
                    msg = string.Format("Die Datei \"{0}\" ist bereits geöffnet oder im Workspace.", path);
                }
                else
                {
                    msg = string.Format("The file \"{0}\" is already open or in the workspace.", path);
                }
                ExceptionHandling.HandleError(msg, ExceptionHandling.OutputMode.SHOW);
            }
            return already_open;
        }
        /// <summary>
        /// Moves the path to the front and keeps at most four entries. Example: [a,b,c,d] plus e
        /// drops d and gives [e,a,b,c]; [a,b,c,d] plus b removes b first, leaves three entries, and
        /// gives [b,a,c,d].
        /// </summary>
        private void AddRecentFile(string path)
        {
            int index_current_file = m_recent_files.IndexOf(path);
            if (index_current_file != -1)
            {
                m_recent_files.RemoveAt(index_current_file);
            }
            if (m_recent_files.Count >= 4)
            {
                m_recent_files.RemoveAt(m_recent_files.Count - 1);
            }
            m_recent_files.Insert(0, path);
        }
        /// <summary>
        /// Same newest-first, four-entry rule as AddRecentFile, for workspace files.
        /// </summary>
        private void AddRecentWorkspaceFile(string path)
        {
            int index_current_file = m_recent_workspace_files.IndexOf(path);
            if (index_current_file != -1)
            {
                m_recent_workspace_files.RemoveAt(index_current_file);
            }
            if (m_recent_workspace_files.Count >= 4)
            {
                m_recent_workspace_files.RemoveAt(m_recent_workspace_files.Count - 1);
            }
            m_recent_workspace_files.Insert(0, path);
        }
        /// <summary>
        /// Checks each workspace entry that names a board against the boards currently reported by
        /// the board remote, by type and serial number. A found board refreshes the stored
        /// HardwareInfo; a board that no longer offers the entry's function, or a board that is
        /// gone, marks the entry closed. Entries without hardware info, and script entries, are
        /// left as they are. Only the list is changed here; UpdateConfiguration then refreshes the
        /// panel.
        /// </summary>
        private void CheckWorkspaceConfiguration()
        {
            HardwareInfo hwinfo;
            foreach (WorkspaceStatus status in m_workspace.Configuration)
            {
                // Check if interface is still available.
                if (status.HardwareInfo != null)
                {
                    hwinfo = m_board_remote.GetHardwareInfo(status.HardwareInfo.BoardType,
                          status.HardwareInfo.SerialNumber);
                    if (hwinfo != null)
                    {
                        status.HardwareInfo = hwinfo;
                        status.HardwareAvailable = true;

                        // Check if doc type (and therefore type of board from which we need the configuration) is still available.
                        switch (status.DocType)
                        {
                            case DocType.MASTER:
                                if (!hwinfo.Master)
                                {
                                    status.DocState = DocState.CLOSED;
                                }
                                break;
                            case DocType.NEGATIVE_TESTER:
                                if (!hwinfo.NegativeTester)
                                {
                                    status.DocState = DocState.CLOSED;
                                }
                                break;
                            case DocType.TRACER:
                                if (!hwinfo.Tracer)
                                {
                                    status.DocState = DocState.CLOSED;
                                }
                                break;
                        }
                    }
                    else
                    {
                        status.HardwareAvailable = false;
                        status.DocState = DocState.CLOSED;
                    }
                }
            }
            m_workspace.UpdateConfiguration();
        }
        /// <summary>
        /// Takes a snapshot of the entries still marked OPEN after CheckWorkspaceConfiguration, so
        /// entries closed because their board is missing are not reopened.
        /// </summary>
        private void WindowsToBeReopened()
        {
            m_win_to_be_reopened = new List<WorkspaceStatus>();
            foreach (WorkspaceStatus status in m_workspace.Configuration)
            {
                if (status.DocState == DocState.OPEN)
                {
                    m_win_to_be_reopened.Add(status);
                }
            }
        }
        /// <summary>
        /// Reopens the first queued entry through the same handler that the workspace panel uses
        /// for OPEN, so the stored board is used and no dialog appears. The queue must not be
        /// empty; the reopen timer only runs while entries remain.
        /// </summary>
        private void ReopenWindow()
        {
            WorkspaceStatus status = m_win_to_be_reopened[0];

            // Reopen Windows Opened Assuming We Will Get A Hardware
            WorkspaceOpenEventArgs workspace_event_args = new WorkspaceOpenEventArgs();
            workspace_event_args.CurrentConfigEntry = status;
            workspace_event_args.OpenStatus = WorkspaceOpenEventArgs.OpenAction.OPEN;
            workspace_event_args.WindowType = NewDocumentDialog.DisplayedFunctionWindowTypes.ALL;

            try
            {
                // m_workspace_DocumentOpen closes the window and rethrows when reading its file
                // fails, which lands in the catch below.
                this.m_workspace_DocumentOpen(this, workspace_event_args);
            }
            catch (Exception ex)
            {
                // We didn't get the window we expected – close it.
                status.DocState = DocState.CLOSED;
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            finally
            {
                // The entry is dequeued even after a failure, so a failing entry is not retried on
                // every tick.
                m_win_to_be_reopened.RemoveAt(0);
            }
        }
        /// <summary>
        /// Gives every function window a map, keyed by window text, of the DorlenexMap of each
        /// other function window, building a fresh dictionary for each window. Windows without a
        /// map or with empty text are skipped, and when two windows share a text only the first one
        /// met is kept. It is called after any add, remove, rename or Save As, because those can
        /// change the texts or the set of windows.
        /// </summary>
        private void SetDorlenexMapsOtherWindows()
        {
            Dictionary<string, DorlenexMap> dorlenex_map;
            FunctionWindow fenster_to_fill, fenster;
            foreach (IDockContent content_to_fill in m_dock_panel.Contents)
            {
                fenster_to_fill = content_to_fill as FunctionWindow;
                if (fenster_to_fill != null)
                {
                    dorlenex_map = new Dictionary<string, DorlenexMap>();
                    foreach (IDockContent content in m_dock_panel.Contents)
                    {
                        if (content != content_to_fill)
                        {
                            fenster = content as FunctionWindow;
                            if ((fenster != null) && (fenster.DorlenexMap != null) && (fenster.Text != "") &&
                                !dorlenex_map.ContainsKey(fenster.Text))
                            {
                                dorlenex_map.Add(fenster.Text, fenster.DorlenexMap);
                            }
                        }
                    }
                    fenster_to_fill.DorlenexMapsOtherWindows = dorlenex_map;
                }
            }
        }
      #endregion

      #region File Events
        /// <summary>
        /// Shows the new-document dialog limited to the given type and builds an unsaved window of
        /// the chosen kind with a free default file name. Cancel, or an unknown window type,
        /// returns null. The window is neither shown nor added to the workspace here; each caller
        /// does both.
        /// </summary>
        private FunctionWindow HandleFileNew(NewDocumentDialog.DisplayedFunctionWindowTypes type)
        {
            if (m_new_document_dialog == null)
            {
                m_new_document_dialog = new NewDocumentDialog();
                m_new_document_dialog.SchedulerList = m_scheduler_list;
                m_new_document_dialog.LicenseExpiredLinkClicked +=
                    m_new_document_dialog_LicenseExpiredLinkClicked;
            }
            m_new_document_dialog.DisplayedFunctionWindow = type;
            if (m_new_document_dialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            FunctionWindow fenster = null;
            switch (m_new_document_dialog.SelectedItemValue.WindowType)
            {
                case NewDocumentDialog.SelectedItem.WindowTypeEnum.TRACER:
                    fenster = new TracerFunctionWindow();
                    // The document type is set on the window's own new WorkspaceStatus;
                    // CreateFileNameForFuncWin below reads it to pick the name and extension.
                    fenster.WorkspaceStatus.DocType = DocType.TRACER;
                    break;
                case NewDocumentDialog.SelectedItem.WindowTypeEnum.NEGATIVE_TESTER:
                    fenster = new NegativeTesterFunctionWindow();
                    fenster.WorkspaceStatus.DocType = DocType.NEGATIVE_TESTER;
                    break;
                case NewDocumentDialog.SelectedItem.WindowTypeEnum.MASTER:
                    fenster = new MasterFunctionWindow();
                    fenster.WorkspaceStatus.DocType = DocType.MASTER;
                    break;
                case NewDocumentDialog.SelectedItem.WindowTypeEnum.SCRIPT:
                    fenster = new ScriptFunctionWindow();
                    fenster.WorkspaceStatus.DocType = DocType.SCRIPT;
                    ((ScriptFunctionWindow) fenster).ReadDefaultCSharpFile();
                    break;
                default:
                    return null;
            }
            fenster.SchedulerList = m_scheduler_list;
            fenster.HardwareInfo = m_new_document_dialog.SelectedItemValue.HardwareInfo;
            fenster.WorkspaceStatus.DocState = DocState.OPEN;
            fenster.WorkspaceStatus.HardwareInfo = fenster.HardwareInfo;
            // A new document is created for the board just picked in the dialog, so the hardware
            // is marked available without a further check.
            fenster.WorkspaceStatus.HardwareAvailable = true;
            CreateFileNameForFuncWin(fenster.WorkspaceStatus);
            fenster.Text = fenster.WorkspaceStatus.Name;
            fenster.MenuStatusUpdateNecessary += MenuStatusUpdateNecessary;
            fenster.StatusBarStatusUpdateNecessary += StatusBarStatusUpdateNecessary;
            fenster.WorkspaceStatusUpdateNecessary += WorkspaceStatusUpdateNecessary;
            fenster.FormClosing += FunctionWindowClosing;
            fenster.WriteConfigurationNecessaryChanged += FunctionWindowWriteConfigurationNecessaryChanged;
            AddRecentFile(fenster.WorkspaceStatus.Filename);
            return fenster;
        }
        /// <summary>
        /// Builds a window for an existing workspace entry and attaches the entry to it. With
        /// reconnect false the stored board is reused as is; with reconnect true the user picks a
        /// board, and Cancel disposes the window and returns null. Unknown document types also
        /// return null. The file is not read here; callers call ReadConfigurationFromFile after
        /// this returns.
        /// </summary>
        private FunctionWindow HandleFileOpen(WorkspaceStatus status, bool reconnect)
        {
            if (m_new_document_dialog == null)
            {
                m_new_document_dialog = new NewDocumentDialog();
                m_new_document_dialog.SchedulerList = m_scheduler_list;
                m_new_document_dialog.LicenseExpiredLinkClicked +=
                    m_new_document_dialog_LicenseExpiredLinkClicked;
            }
            FunctionWindow fenster;

            // CREATE NEW DOCUMENT OF MASTER, TRACER OR NEGATIVE TESTER WINDOW TYPE
            switch (status.DocType)
            {
                case DocType.TRACER:
                    fenster = new TracerFunctionWindow();
                    // Each case presets the new-document dialog to the same document type before
                    // any prompt below is shown.
                    m_new_document_dialog.DisplayedFunctionWindow = NewDocumentDialog.DisplayedFunctionWindowTypes.TRACER;
                    break;
                case DocType.MASTER:
                    fenster = new MasterFunctionWindow();
                    m_new_document_dialog.DisplayedFunctionWindow = NewDocumentDialog.DisplayedFunctionWindowTypes.MASTER;
                    break;
                case DocType.NEGATIVE_TESTER:
                    fenster = new NegativeTesterFunctionWindow();
                    m_new_document_dialog.DisplayedFunctionWindow = NewDocumentDialog.DisplayedFunctionWindowTypes.NEGATIVE_TESTER;
                    break;
                case DocType.SCRIPT:
                    fenster = new ScriptFunctionWindow();
                    m_new_document_dialog.DisplayedFunctionWindow = NewDocumentDialog.DisplayedFunctionWindowTypes.SCRIPT;
                    break;
                default:
                    return null;
            }
            fenster.SchedulerList = m_scheduler_list;
            if (!reconnect)
            {
                fenster.HardwareInfo = status.HardwareInfo;
            }
            else
            {
                if (m_new_document_dialog.ShowDialog() != DialogResult.OK)
                {
                    fenster.Dispose();
                    fenster = null;
                    return null;
                }
                // For master function: Hardware Info is stored with workspace as a file could be configured for several boards.
                // Hardware Info comes from the user selection.
                fenster.HardwareInfo = m_new_document_dialog.SelectedItemValue.HardwareInfo;
                status.HardwareInfo = fenster.HardwareInfo;
                status.HardwareAvailable = true;
            }
            // The entry is marked open and shared by reference with the window, so later changes
            // made through the window show up in the workspace list directly.
            status.DocState = DocState.OPEN;
            fenster.WorkspaceStatus = status;
            fenster.Text = fenster.WorkspaceStatus.Name;
            fenster.MenuStatusUpdateNecessary += MenuStatusUpdateNecessary;
            fenster.StatusBarStatusUpdateNecessary += StatusBarStatusUpdateNecessary;
            fenster.WorkspaceStatusUpdateNecessary += WorkspaceStatusUpdateNecessary;
            fenster.FormClosing += FunctionWindowClosing;
            fenster.WriteConfigurationNecessaryChanged += FunctionWindowWriteConfigurationNecessaryChanged;
            AddRecentFile(fenster.WorkspaceStatus.Filename);
            return fenster;
        }
        /// <summary>
        /// Opens a file by path or, with a null or empty path, by asking the user. The extension
        /// decides the action: document files get a window and are added to the workspace, ".i2cl"
        /// opens trace data, ".i2cw" loads a workspace, and any other extension does nothing.
        /// Exceptions from reading a file propagate to the caller.
        /// </summary>
        private void HandleFileOpen(string path)
        {
            WorkspaceStatus status = new WorkspaceStatus();
            status.Filename = path;
            status.DocWorkingState = DocWorkingState.IDLE;
            status.DocState = DocState.OPEN;
            if (String.IsNullOrEmpty(path))
            {
                // Remember the filter and folder are reset on each call, since the dialog object
                // is shared with HandleWorkspaceLoad.
                m_open_file_dialog.Filter = "I2C Studio (*.i2cm;*.i2cn;*.i2cs;*.i2ct;*.i2cl;*.i2cw)|*.i2cm;*.i2cn;*.i2cs;*.i2ct;*.i2cl;*.i2cw|Master (*.i2cm)|*.i2cm|Negative Tester (*.i2cn)|*.i2cn|Script (*.i2cs)|*.i2cs|Tracer (*.i2ct)|*.i2ct|Tracer Data (*.i2cl)|*.i2cl|Workspace (*.i2cw)|*.i2cw|C# Source (*.cs)|*.cs";
                m_open_file_dialog.InitialDirectory = I2cStudioFiles.DocumentFolder;
                if (m_open_file_dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                status.Filename = m_open_file_dialog.FileName;
            }
            else
            {
                status.Filename = path;
            }
            // Shows its own error and stops if the file is already open or listed, so the same
            // file is never added to the workspace twice.
            if (IsFileAlreadyOpen(status.Filename))
            {
                return;
            }
            if (status.Filename.EndsWith(".i2cm"))
            {
                status.DocType = DocType.MASTER;
            }
            else if (status.Filename.EndsWith(".i2cn"))
            {
                status.DocType = DocType.NEGATIVE_TESTER;
            }
            else if (status.Filename.EndsWith(".i2cs") || status.Filename.EndsWith(".cs"))
            {
                status.DocType = DocType.SCRIPT;
            }
            else if (status.Filename.EndsWith(".i2ct"))
            {
                status.DocType = DocType.TRACER;
            }
            else
            {
                status.DocType = DocType.UNDEFINED;
            }

            FunctionWindow fenster = null;
            // Scripts are opened without the board prompt; the new status carries no hardware, so
            // the script window starts without a board.
            if (status.DocType == DocType.SCRIPT)
            {
                fenster = HandleFileOpen(status, false);
                if (fenster != null)
                {
                    fenster.ReadConfigurationFromFile();
                }
            }
            else if (status.DocType != DocType.UNDEFINED)
            {
                // Master, negative tester and tracer files always prompt for a board, since the
                // file by itself names none.
                fenster = HandleFileOpen(status, true);
                if (fenster != null)
                {
                    // The file is read before the window is shown; if reading throws, the window
                    // is never docked and nothing is added to the workspace.
                    fenster.ReadConfigurationFromFile();
                }
            }
            else if (status.Filename.EndsWith(".i2cl"))
            {
                fenster = HandleFileTraceDataLoad(status.Filename);
            }
            else if (status.Filename.EndsWith(".i2cw"))
            {
                HandleWorkspaceLoad(status.Filename);
            }

            if (fenster != null)
            {
                fenster.Show(m_dock_panel, DockState.Document);
                if (fenster.AdditionalDockContent != null)
                {
                    fenster.AdditionalDockContent.Show(m_dock_panel, m_workspace.DockState);
                    m_workspace.Activate();
                }
                // Trace data windows are kept out of the workspace list; every other opened
                // document becomes a new workspace entry.
                if ((fenster.WorkspaceStatus != null) && !fenster.WorkspaceStatus.Filename.EndsWith(".i2cl"))
                {
                    m_workspace.Configuration.Add(fenster.WorkspaceStatus);
                    m_workspace.UpdateConfiguration();
                }
            }
        }
        /// <summary>
        /// Saves the active function window under a new name chosen by the user, in the folder of
        /// its current file. The filter matches the window's concrete type, and a name that is
        /// already taken throws. If writing fails, the old name is restored before the exception is
        /// rethrown, so the window and workspace keep pointing at the previous file.
        /// </summary>
        private void HandleSaveAs()
        {
            // Handle Saving Of FunctionWindow Only
            FunctionWindow fenster = m_dock_panel.ActiveDocument as FunctionWindow;
            if (fenster == null)
            {
                return;
            }

            // Set Filter
            if (fenster is TracerFunctionWindow)
            {
                m_save_file_dialog.Filter = "Tracer (*.i2ct)|*.i2ct";
            }
            else if (fenster is MasterFunctionWindow)
            {
                m_save_file_dialog.Filter = "Master (*.i2cm)|*.i2cm";
            }
            else if (fenster is ScriptFunctionWindow)
            {
                m_save_file_dialog.Filter = "Script (*.i2cs)|*.i2cs";
            }
            else if (fenster is NegativeTesterFunctionWindow)
            {
                m_save_file_dialog.Filter = "Negative Tester (*.i2cn)|*.i2cn";
            }
            else
            {
                m_save_file_dialog.Filter = "All|*.*";
            }
            m_save_file_dialog.InitialDirectory = Path.GetDirectoryName(fenster.WorkspaceStatus.Filename);
            m_save_file_dialog.FileName = Path.GetFileName(fenster.WorkspaceStatus.Filename);
            // Overwrite prompting is off because the availability check below rejects a taken name
            // with an exception instead of offering to overwrite it.
            m_save_file_dialog.OverwritePrompt = false;
            if (m_save_file_dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (!I2cStudioFiles.IsFileNameAvailable(m_save_file_dialog.FileName))
            {
                if (Language.IsGerman)
                {
                    throw new Exception("Kann diesen Namen nicht verwenden, da bereits eine Datei dieses Namens existiert.");
                }
                throw new Exception("Cannot use this name because there is already a file with this name.");
            }
            string last_filename = fenster.WorkspaceStatus.Filename;
            fenster.WorkspaceStatus.Filename = m_save_file_dialog.FileName;
            try
            {
                fenster.WriteConfigurationToFile();
            }
            catch (Exception)
            {
                fenster.WorkspaceStatus.Filename = last_filename;
                throw;
            }
            // Refreshes the workspace panel with the new name, which lives in the same
            // WorkspaceStatus object the list holds.
            m_workspace.UpdateConfiguration();
            fenster.TabText = fenster.WorkspaceStatus.Name;
            // Inform other function windows that the dorlenex map has changed.
            SetDorlenexMapsOtherWindows();
        }
        /// <summary>
        /// Saves the workspace file first, without a dialog, then every document with unsaved
        /// changes. Each failure is reported on its own, so one failing item does not stop the
        /// others.
        /// </summary>
        private void HandleSaveAll()
        {
            try
            {
                HandleWorkspaceSave(false);
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }

            FunctionWindow fenster;
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                fenster = content as FunctionWindow;
                if ((fenster != null) && fenster.WriteConfigurationNecessary)
                {
                    try
                    {
                        fenster.WriteConfigurationToFile();
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the current workspace with an empty one under a free default name. Returns
        /// false, changing nothing, when the user cancels the save prompt. Only closable windows
        /// are closed, and the new workspace file is not written until it is saved.
        /// </summary>
        private bool HandleWorkspaceNew()
        {
            string workspace_file = null;

            if (!SaveAllFunctionWindows())
            {
                return false;
            }
            CloseAllFunctionWindows();
            m_workspace.Configuration = new WorkspaceStatusList();
            // With the snapshot cleared, the new empty workspace is compared against null, and
            // HandleWorkspaceLoad later skips its save prompt until this workspace has been saved
            // once.
            m_old_workspace_config = null;

            const string ws_de = "Arbeitsbereich";
            const string ws_en = "Workspace";
            string ws = string.Empty;
            if (Language.IsGerman)
            {
                ws = ws_de;
            }
            else
            {
                ws = ws_en;
            }
            // Picks the first free localized name, e.g. "Workspace (0).i2cw", then "Workspace
            // (1).i2cw" if that one is taken, and reserves it right away like
            // CreateFileNameForFuncWin does.
            for (int i = 0; i < Int32.MaxValue; i++)
            {
                workspace_file = Path.Combine(I2cStudioFiles.DocumentFolder, string.Format(ws + " ({0}).{1}", i, "i2cw"));
                if (I2cStudioFiles.IsFileNameAvailable(workspace_file))
                {
                    break;
                }
            }
            I2cStudioFiles.MarkFileNameAsUsed(workspace_file);
            m_workspace.Filename = workspace_file;
            ConfigureMenu();
            return true;
        }
        /// <summary>
        /// Loads a workspace file: asks for a path when none is given, reads the stored list,
        /// resolves relative entry paths, replaces the open windows and queues the open entries for
        /// reopening. Exceptions from reading the file propagate to the caller.
        /// </summary>
        private void HandleWorkspaceLoad(string path)
        {
            string filename;

            // Select Workspace File To Load
            if (String.IsNullOrEmpty(path))
            {
                m_open_file_dialog.Filter = "Workspace (*.i2cw)|*.i2cw";
                m_open_file_dialog.FileName = m_workspace.Filename;
                if (m_open_file_dialog.ShowDialog() == DialogResult.OK)
                {
                    filename = m_open_file_dialog.FileName;
                }
                else
                {
                    return;
                }
            }
            else
            {
                filename = path;
            }

            // Save Function Windows Before Starting To Load New Workspace...
            if (m_old_workspace_config != null)
            {
                // Runs only when a workspace has been loaded or saved before, i.e. not for the
                // first load at startup.
                SaveAllFunctionWindows();
            }
            m_workspace.Filename = filename;

            // Now Load New File...
            using (FileStream fs = new FileStream(m_workspace.Filename, FileMode.Open, FileAccess.Read))
            {
                using (ICSharpCode.SharpZipLib.Zip.ZipInputStream zip_input =
                    new ICSharpCode.SharpZipLib.Zip.ZipInputStream(fs))
                {
                    ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                    // Scans the zip entries for "data2.xml"; reaching the end without finding it
                    // throws the "unknown format" error.
                    do
                    {
                        entry = zip_input.GetNextEntry();
                        if (entry == null)
                        {
                            if (Language.IsGerman)
                            {
                                throw new Exception("Kann die angegebene Datei nicht lesen, weil sie ein unbekanntes Format verwendet.");
                            }
                            else
                            {
                                throw new Exception("Cannot read the specified file because it uses an unknown format.");
                            }
                        }
                    } while (entry.Name != "data2.xml");
                    // Deserializes from the zip stream positioned at the matching entry; the
                    // binder passed here maps the stored type names when reading.
                    ConfigurationStorage config = (ConfigurationStorage) new SoapFormatter { AssemblyFormat = FormatterAssemblyStyle.Simple, Binder = new I2cStudioSerializationBinder() }.Deserialize(zip_input);
                    // The snapshot is taken while the paths are still relative, matching
                    // CreateWorkspaceConfigurationStorage, which also stores relative paths, so a
                    // freshly loaded workspace compares as unchanged.
                    m_old_workspace_config = (ConfigurationStorage) config.Clone();

                    WorkspaceStatusList workspace =
                        config.GetValueWithDefault<WorkspaceStatusList>("Workspace", new WorkspaceStatusList());

                    foreach (WorkspaceStatus status in workspace)
                    {
                        // Relative entries are resolved against the workspace file's folder; e.g.
                        // a workspace in folder W holding "sub\a.i2cm" yields the full path
                        // W\sub\a.i2cm.
                        if (!Path.IsPathRooted(status.Filename))
                        {
                            status.Filename = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(m_workspace.Filename), status.Filename));
                        }
                    }

                    // Current windows are closed only after the new file has been read
                    // successfully, so a broken file leaves the current workspace untouched.
                    CloseAllFunctionWindows();
                    m_workspace.Configuration = workspace;
                    CheckWorkspaceConfiguration();
                    WindowsToBeReopened();
                    // Reopening happens on timer ticks; the wait cursor stays until
                    // m_reopen_timer_Tick empties the queue.
                    if (m_win_to_be_reopened.Count > 0)
                    {
                        Cursor = Cursors.WaitCursor;
                        m_reopen_timer.Start();
                    }
                    ConfigureMenu();
                }
            }
        }
        /// <summary>
        /// Builds the storage that is saved and that is compared to detect changes. It works on a
        /// clone so the live list keeps its absolute paths, and each path is stored relative to the
        /// workspace file's folder under the key "Workspace".
        /// </summary>
        private ConfigurationStorage CreateWorkspaceConfigurationStorage()
        {
            string path = Path.GetDirectoryName(m_workspace.Filename);
            WorkspaceStatusList workspace = (WorkspaceStatusList) m_workspace.Configuration.Clone();

            foreach (WorkspaceStatus status in workspace)
            {
                status.Filename = RelativePath.AbsoluteToRelativePath(path, status.Filename);
            }

            ConfigurationStorage config = new ConfigurationStorage(this, new Version(1, 0));
            config.Values.Add("Workspace", workspace);
            return config;
        }
        /// <summary>
        /// Writes the workspace to its file, asking for a new path first when ask_for_path is true;
        /// Cancel returns without saving. The file is recreated with one zip entry "data2.xml"
        /// holding the SOAP-serialized storage, after which the snapshot, the menu and the recent
        /// workspace list are updated.
        /// </summary>
        private void HandleWorkspaceSave(bool ask_for_path)
        {
            ConfigurationStorage config = CreateWorkspaceConfigurationStorage();
            if (ask_for_path)
            {
                m_save_file_dialog.OverwritePrompt = true;
                m_save_file_dialog.Filter = "Workspace (*.i2cw)|*.i2cw";
                m_save_file_dialog.InitialDirectory = Path.GetDirectoryName(m_workspace.Filename);
                m_save_file_dialog.FileName = Path.GetFileName(m_workspace.Filename);

                if (m_save_file_dialog.ShowDialog() == DialogResult.OK)
                {
                    m_workspace.Filename = m_save_file_dialog.FileName;
                }
                else
                {
                    return;
                }
            }

            string directory = Path.GetDirectoryName(m_workspace.Filename);
            // Creates the target folder when it is missing, e.g. for the default document folder
            // on a first save.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // FileMode.Create truncates an existing file, so the archive always contains exactly
            // this one entry.
            using (FileStream fs = new FileStream(m_workspace.Filename, FileMode.Create))
            {
                using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip =
                    new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(fs))
                {
                    zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("data2.xml"));
                    new SoapFormatter { AssemblyFormat = FormatterAssemblyStyle.Simple }.Serialize(zip, config);
                }
            }
            // The snapshot is a clone of what was written, so later edits to the live list show up
            // as differences.
            m_old_workspace_config = (ConfigurationStorage) config.Clone();
            ConfigureMenu();
            AddRecentWorkspaceFile(m_workspace.Filename);
        }
        /// <summary>
        /// Reads the global settings file in the same zip and SOAP format as a workspace file. A
        /// missing file throws FileNotFoundException, which OnLoad treats as a first start. Every
        /// key is optional; an absent key leaves the value set by InitializeComponent or
        /// InitWorkspace in place, and the recent-file lists default to empty.
        /// </summary>
        private void HandleGlobalConfigurationLoad()
        {
            ConfigurationStorage config;
            using (FileStream fs = new FileStream(I2cStudioFiles.GlobalConfigurationFile, FileMode.Open, FileAccess.Read))
            {
                using (ICSharpCode.SharpZipLib.Zip.ZipInputStream zip_input =
                    new ICSharpCode.SharpZipLib.Zip.ZipInputStream(fs))
                {
                    ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                    do
                    {
                        entry = zip_input.GetNextEntry();
                        if (entry == null)
                        {
                            if (Language.IsGerman)
                            {
                                throw new Exception("Kann die angegebene Datei nicht lesen, weil sie ein unbekanntes Format verwendet.");
                            }
                            else
                            {
                                throw new Exception("Cannot read the specified file because it uses an unknown format.");
                            }
                        }
                    } while (entry.Name != "data2.xml");
                    config = (ConfigurationStorage) (new SoapFormatter { AssemblyFormat = FormatterAssemblyStyle.Simple, Binder = new I2cStudioSerializationBinder() }.Deserialize(zip_input));
                }
            }

            if (config.Values.ContainsKey("WindowBounds"))
            {
                // Bounds are applied before WindowState, so a window saved as maximized keeps its
                // normal bounds for when it is restored.
                DesktopBounds = config.GetValue<Rectangle>("WindowBounds");
            }
            if (config.Values.ContainsKey("WindowState"))
            {
                WindowState = config.GetValue<FormWindowState>("WindowState");
            }
            if (config.Values.ContainsKey("WorkspaceFileName"))
            {
                m_workspace.Filename = config.GetValue<string>("WorkspaceFileName");
            }
            if (config.Values.ContainsKey("DockLeft"))
            {
                m_dock_panel.DockLeftPortion = config.GetValue<double>("DockLeft");
            }
            if (config.Values.ContainsKey("DockRight"))
            {
                m_dock_panel.DockRightPortion = config.GetValue<double>("DockRight");
            }
            if (config.Values.ContainsKey("DockTop"))
            {
                m_dock_panel.DockTopPortion = config.GetValue<double>("DockTop");
            }
            if (config.Values.ContainsKey("DockBottom"))
            {
                m_dock_panel.DockBottomPortion = config.GetValue<double>("DockBottom");
            }
            if (config.Values.ContainsKey("WorkspaceDocState"))
            {
                m_workspace.DockState = config.GetValue<DockState>("WorkspaceDocState");
            }
            if (config.Values.ContainsKey("SchedulerList"))
            {
                // Only the field is replaced here; OnLoad passes the list on to the board remote
                // afterwards.
                m_scheduler_list = config.GetValue<BoardRemote.Schedulers>("SchedulerList");
            }

            m_recent_files = new List<string>(config.GetValueWithDefault<string[]>("OldFunctionWindowFiles",
                new string[0]));
            m_recent_workspace_files = new List<string>(config.GetValueWithDefault<string[]>("OldWorkspaceFiles",
                new string[0]));
        }
        /// <summary>
        /// Collects window, docking, workspace, scheduler and recent-file settings and writes them
        /// to the global settings file. The keys must match those read by
        /// HandleGlobalConfigurationLoad.
        /// </summary>
        private void HandleGlobalConfigurationSave()
        {
            ConfigurationStorage config = new ConfigurationStorage(this, new Version(1, 0));
            // When the window is maximized or minimized, RestoreBounds holds its normal size and
            // position, so that rectangle is stored instead of the current one.
            if (WindowState == FormWindowState.Normal)
            {
                config.Values.Add("WindowBounds", DesktopBounds);
            }
            else
            {
                config.Values.Add("WindowBounds", RestoreBounds);
            }
            config.Values.Add("WindowState", WindowState);
            config.Values.Add("WorkspaceFileName", m_workspace.Filename);
            config.Values.Add("DockLeft", m_dock_panel.DockLeftPortion);
            config.Values.Add("DockTop", m_dock_panel.DockTopPortion);
            config.Values.Add("DockRight", m_dock_panel.DockRightPortion);
            config.Values.Add("DockBottom", m_dock_panel.DockBottomPortion);
            config.Values.Add("WorkspaceDocState", m_workspace.DockState);
            config.Values.Add("SchedulerList", m_scheduler_list);
            config.Values.Add("OldFunctionWindowFiles", m_recent_files.ToArray());
            config.Values.Add("OldWorkspaceFiles", m_recent_workspace_files.ToArray());

            string directory = Path.GetDirectoryName(I2cStudioFiles.GlobalConfigurationFile);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            using (FileStream fs = new FileStream(I2cStudioFiles.GlobalConfigurationFile, FileMode.Create))
            {
                using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip_output =
                new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(fs))
                {
                    zip_output.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("data2.xml"));
                    new SoapFormatter { AssemblyFormat = FormatterAssemblyStyle.Simple }.Serialize(zip_output, config);
                }
            }
        }
        /// <summary>
        /// Builds a tracer window from a trace data file through the static factory and returns
        /// null when that yields nothing. Only the menu and status bar updates are wired, because
        /// trace data windows are not added to the workspace and get no closing or workspace
        /// handlers.
        /// </summary>
        private FunctionWindow HandleFileTraceDataLoad(string path)
        {
            FunctionWindow fenster = TracerFunctionWindow.CreateFromTraceData(path);
            if (fenster == null)
            {
                return null;
            }
            fenster.MenuStatusUpdateNecessary += MenuStatusUpdateNecessary;
            fenster.StatusBarStatusUpdateNecessary += StatusBarStatusUpdateNecessary;
            return fenster;
        }
        // COPY	
        private void HandleCopy()
        {
            // Walks the ActiveControl chain down until it reaches a control that is not a
            // container, such as a text box, and sends the message to that control's handle. If
            // some container in the chain has no active control, nothing is sent.
            ContainerControl container = this;
            Control active_control = null;
            while (container != null)
            {
                active_control = container.ActiveControl;
                container = active_control as ContainerControl;
            }
            if (active_control != null)
            {
                SendMessage(active_control.Handle, 0x0301, IntPtr.Zero, IntPtr.Zero);
            }
        }
        // PASTE
        private void HandlePaste()
        {
            // Same focus walk as HandleCopy, sending the other message to the innermost focused
            // control.
            ContainerControl container = this;
            Control active_control = null;
            while (container != null)
            {
                active_control = container.ActiveControl;
                container = active_control as ContainerControl;
            }
            if (active_control != null)
            {
                SendMessage(active_control.Handle, 0x0302, IntPtr.Zero, IntPtr.Zero);
            }
        }
        //HELP
        private void HandleHelp()
        {
            // The manual is looked up in a "doc" folder beside the startup folder, not inside it;
            // e.g. a startup path X\bin gives X\doc\i2cstudio_user_manual.pdf. A missing file
            // shows an error instead of throwing.
            string filename = Path.GetDirectoryName(Application.StartupPath);
            filename = Path.Combine(filename, "doc", "i2cstudio_user_manual.pdf");
            if (!File.Exists(filename))
            {
                string error_msg;
                if (Language.IsGerman)
                {
                    error_msg = string.Format("Kann \"{0}\" nicht öffnen.", filename);
                }
                else
                {
                    error_msg = string.Format("Cannot open \"{0}\".", filename);
                }
                ExceptionHandling.HandleError(error_msg, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                return;
            }
            Help.ShowHelp(this, filename);
        }
        private void HandleWwwHelp()
        {
            // All three web help entries go through ShowWebPage, which chooses between an embedded
            // tab and the default browser.
            ShowWebPage("https://www.brabevex.info/i2cstudio/usermanual/", "Online Manual");
        }
        private void HandleI2cBusOrg()
        {
            ShowWebPage("http://www.i2c-bus.org", "I²C Bus Knowledge Base", "http://www.i2c-bus.org");
        }
        private void HandleTechnicalSupport()
        {
            ShowWebPage("https://www.brabevex.info/i2cstudio/technical_support.php",
                "Technical Support");
        }
        /// <summary>
        /// With browser emulation supported, a tab whose text equals the label blocks a second one:
        /// the method returns without creating or activating a tab; otherwise a new tab is docked
        /// with the optional tooltip. Without emulation, the URI is handed to the shell, and any
        /// failure shows a message box.
        /// </summary>
        private void ShowWebPage(string uri, string label, string tooltip = null)
        {
            if (FeatureBrowserEmulationSupported)
            {
                // Do nothing if a tab with this label already exists
                foreach (IDockContent content in m_dock_panel.Documents)
                {
                    WebBrowserFunctionWindow browser = content as WebBrowserFunctionWindow;
                    if (browser != null)
                    {
                        if (browser.Text == label)
                        {
                            return;
                        }
                    }
                }

                // Create a new Tab if there is no existing one
                WebBrowserFunctionWindow new_browser = new WebBrowserFunctionWindow();
                new_browser.Url = new Uri(uri);
                new_browser.Text = label;
                if (tooltip != null)
                {
                    new_browser.ToolTipText = tooltip;
                }
                new_browser.Show(m_dock_panel, DockState.Document);
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(uri));
                }
                catch
                {
                    MessageBox.Show("Kein Browser verfügbar!");
                }
            }
        }
        /// <summary>
        /// Keeps a single update tab: the first existing one is reloaded and nothing else happens,
        /// otherwise a new one is created with the current scheduler list. Unlike ShowWebPage, this
        /// does not consult FeatureBrowserEmulationSupported.
        /// </summary>
        private void HandleCheckForUpdates()
        {
            // Test for existing Tab and refresh existing Tab if one exist
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                WebUpdateFunctionWindow browser = content as WebUpdateFunctionWindow;
                if (browser != null)
                {
                    browser.Reload();
                    return;
                }
            }

            // Create a new Tab if there is no existing one
            WebUpdateFunctionWindow new_browser = new WebUpdateFunctionWindow();
            new_browser.SchedulerList = m_scheduler_list;
            new_browser.Show(m_dock_panel, DockState.Document);
        }
        private void HandleApiHelp()
        {
            // Same lookup as HandleHelp, two levels relative to the startup folder, for the API
            // help file.
            string filename = Path.GetDirectoryName(Application.StartupPath);
            filename = Path.Combine(filename, "doc", "i2capi_dotnet.chm");
            if (!File.Exists(filename))
            {
                string error_msg;
                if (Language.IsGerman)
                {
                    error_msg = string.Format("Kann \"{0}\" nicht öffnen.", filename);
                }
                else
                {
                    error_msg = string.Format("Cannot open \"{0}\".", filename);
                }
                ExceptionHandling.HandleError(error_msg, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                return;
            }
            Help.ShowHelp(this, filename);
        }
      #endregion

        /// <summary>
        /// Dispatches global menu and toolbar clicks by top menu and item. Most file actions catch
        /// their own exceptions and show them; ConfigureMenu at the end refreshes every item after
        /// any click.
        /// </summary>
        private void m_menu_toolbar_GlobalMenuItemClicked(object sender, GlobalItemClickedEventArgs e)
        {
            FunctionWindow fenster = null;
            switch (e.TopMenuItem)
            {
                case GlobalMenuItemStatus.TopMenuItems.FILE:
                    switch (e.MenuItemAsFileMenu)
                    {
                        case GlobalMenuItemStatus.FileMenuItems.NEW:
                            // For a new document the entry is added to the workspace before the
                            // window is shown; the workspace-panel path in
                            // m_workspace_DocumentOpen shows the window first.
                            fenster = HandleFileNew(NewDocumentDialog.DisplayedFunctionWindowTypes.ALL);
                            if (fenster != null)
                            {
                                m_workspace.Configuration.Add(fenster.WorkspaceStatus);
                                m_workspace.UpdateConfiguration();
                                fenster.Show(m_dock_panel, DockState.Document);
                                if (fenster.AdditionalDockContent != null)
                                {
                                    fenster.AdditionalDockContent.Show(m_dock_panel, m_workspace.DockState);
                                    m_workspace.Activate();
                                }
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.OPEN:
                            HandleFileOpen(null);
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.TRACE_DATA_OPEN:
                            try
                            {
                                // An empty path is passed, so the trace data factory is given no
                                // file name. After an exception the window stays null and nothing
                                // is shown.
                                fenster = HandleFileTraceDataLoad("");
                            }
                            catch (Exception ex)
                            {
                                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                            }
                            if (fenster != null)
                            {
                                fenster.Show(m_dock_panel, DockState.Document);
                                if (fenster.AdditionalDockContent != null)
                                {
                                    fenster.AdditionalDockContent.Show(m_dock_panel, m_workspace.DockState);
                                    m_workspace.Activate();
                                }
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.WORKSPACE_NEW:
                            HandleWorkspaceNew();
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.WORKSPACE_OPEN:
                            try
                            {
                                HandleWorkspaceLoad(null);
                            }
                            catch (Exception ex)
                            {
                                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE:
                            try
                            {
                                HandleWorkspaceSave(false);
                            }
                            catch (Exception ex)
                            {
                                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE_AS:
                            try
                            {
                                HandleWorkspaceSave(true);
                            }
                            catch (Exception ex)
                            {
                                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.SAVE:
                            fenster = m_dock_panel.ActiveDocument as FunctionWindow;
                            // Saving happens only when the active window reports unsaved changes;
                            // otherwise the click does nothing.
                            if ((fenster != null) && fenster.WriteConfigurationNecessary)
                            {
                                try
                                {
                                    fenster.WriteConfigurationToFile();
                                }
                                catch (Exception ex)
                                {
                                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                                }
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.SAVE_AS:
                            try
                            {
                                HandleSaveAs();
                            }
                            catch (Exception ex)
                            {
                                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.SAVE_ALL:
                            HandleSaveAll();
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.REGISTRATION:
                            using (LicenseDialog license_dialog = new LicenseDialog())
                            {
                                license_dialog.SchedulerList = m_scheduler_list;
                                license_dialog.ShowDialog();
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.CLOSE:
                            fenster = m_dock_panel.ActiveDocument as FunctionWindow;
                            // Close raises the window's FormClosing, so FunctionWindowClosing can
                            // still prompt for saving and cancel the close.
                            if ((fenster != null) && fenster.ControlBox)
                            {
                                fenster.Close();
                            }
                            break;
                        case GlobalMenuItemStatus.FileMenuItems.EXIT:
                            // Goes through OnClosing, which saves settings and may cancel the exit
                            // at the save prompt.
                            Close();
                            break;
                    }
                    break;

                case GlobalMenuItemStatus.TopMenuItems.ACCESS:
                    switch (e.MenuItemAsOptionsMenu)
                    {
                        case GlobalMenuItemStatus.OptionsMenuItems.REMOTE_SCHEDULERS:
                            SchedulerSettingsDialog scheduler_settings_dialog = new SchedulerSettingsDialog();
                            scheduler_settings_dialog.SchedulerList = m_scheduler_list;
                            // On OK the new list is passed to the board remote and to any dialog
                            // already created; function windows that are already open keep the
                            // list they received when they were built.
                            if (scheduler_settings_dialog.ShowDialog() == DialogResult.OK)
                            {
                                m_scheduler_list = scheduler_settings_dialog.SchedulerList;
                                m_board_remote.SchedulerList = m_scheduler_list;
                                if (m_new_document_dialog != null)
                                {
                                    m_new_document_dialog.SchedulerList = m_scheduler_list;
                                }
                                if (m_slave_dialog != null)
                                {
                                    m_slave_dialog.SchedulerList = m_scheduler_list;
                                }
                            }
                            break;
                    }
                    break;

                case GlobalMenuItemStatus.TopMenuItems.TOOLS:
                    switch (e.MenuItemAsToolsMenu)
                    {
                        case GlobalMenuItemStatus.ToolsMenuItems.VESA_DDC:
                            using (VesaDdc vesa_ddc = new VesaDdc())
                            {
                                vesa_ddc.SchedulerList = m_scheduler_list;
                                vesa_ddc.ShowDialog();
                            }
                            break;
                        case GlobalMenuItemStatus.ToolsMenuItems.I2C_MEMORY_SLAVE:
                            // The slave dialog is kept after closing, so its state carries over to
                            // the next showing and to ConfigureMenu.
                            if (m_slave_dialog == null)
                            {
                                m_slave_dialog = new SlaveDialog();
                                m_slave_dialog.SchedulerList = m_scheduler_list;
                            }
                            m_slave_dialog.ShowDialog();
                            break;
                        case GlobalMenuItemStatus.ToolsMenuItems.JEDEC_SPD:
                            using (JedecSpd jedec_spd = new JedecSpd())
                            {
                                jedec_spd.SchedulerList = m_scheduler_list;
                                jedec_spd.ShowDialog();
                            }
                            break;
                        case GlobalMenuItemStatus.ToolsMenuItems.SMB_ARP:
                            using (SMBusArp arp = new SMBusArp())
                            {
                                arp.SchedulerList = m_scheduler_list;
                                arp.ShowDialog();
                            }
                            break;
                        case GlobalMenuItemStatus.ToolsMenuItems.DORLENEX_COMPILER:
                            using (DorlenexCompilerDialog dorlenex_compiler = new DorlenexCompilerDialog())
                            {
                                dorlenex_compiler.ShowDialog();
                            }
                            break;
                        case GlobalMenuItemStatus.ToolsMenuItems.DORLENEX_COMPOSER:
                            using (DorlenexComposerDialog dorlenex_composer = new DorlenexComposerDialog())
                            {
                                dorlenex_composer.ShowDialog();
                            }
                            break;
                    }
                    break;

                case GlobalMenuItemStatus.TopMenuItems.HELP:
                    switch (e.MenuItemAsHelpMenu)
                    {
                        case GlobalMenuItemStatus.HelpMenuItems.HELP_CONTENT:
                            HandleHelp();
                            break;
                        case GlobalMenuItemStatus.HelpMenuItems.HELP_ONLINE:
                            HandleWwwHelp();
                            break;
                        case GlobalMenuItemStatus.HelpMenuItems.I2C_BUS_ORG:
                            HandleI2cBusOrg();
                            break;
                        case GlobalMenuItemStatus.HelpMenuItems.TECHNICAL_SUPPORT:
                            HandleTechnicalSupport();
                            break;
                        case GlobalMenuItemStatus.HelpMenuItems.I2C_API_DOC:
                            HandleApiHelp();
                            break;
                        case GlobalMenuItemStatus.HelpMenuItems.UPDATES:
                            HandleCheckForUpdates();
                            break;
                        case GlobalMenuItemStatus.HelpMenuItems.ABOUT:
                            using (AboutBox about_box = new AboutBox())
                            {
                                about_box.SchedulerList = m_scheduler_list;
                                about_box.ShowDialog();
                            }
                            break;
                    }
                    break;
                case GlobalMenuItemStatus.TopMenuItems.LANGUAGE:
                    {
                        var langMenu = e.MenuItemAsLanguageMenu;
                        checkLanguageSettings(langMenu);
                    }
                    break;
            }
            ConfigureMenu();
        }

        /// <summary>
        /// Stores the chosen culture in the user settings and asks for a restart; nothing else is
        /// switched here. The menu checkmarks follow from ConfigureMenu, which the caller runs
        /// afterwards and which reads the saved UserCulture.
        /// </summary>
        private void checkLanguageSettings(GlobalMenuItemStatus.LanguageMenuItems langMenu)
        {
            GlobalMenuItemStatus status = new GlobalMenuItemStatus();
            string msg = string.Empty;
            string cap = string.Empty;
            if (langMenu == GlobalMenuItemStatus.LanguageMenuItems.GERMAN)
            {
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.ENGLISH].Checked = false;
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.GERMAN].Checked = true;
                Properties.Settings.Default.UserCulture = "de-DE";
                Properties.Settings.Default.Save();
                msg = "Bitte schliessen Sie die Anwendung und starten Sie dieses Programm neu.";
                cap = "Hinweis";
            }
            else
            {
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.ENGLISH].Checked = true;
                status.m_language_menu_items[GlobalMenuItemStatus.LanguageMenuItems.GERMAN].Checked = false;
                Properties.Settings.Default.UserCulture = "en-US";
                Properties.Settings.Default.Save();
                msg = "Please close the application and restart this program.";
                cap = "Remark";
            }

            MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Stops the timer before reopening, so a reopen that shows a dialog or error box cannot be
        /// re-entered by further ticks. The timer restarts only while entries remain; with the
        /// designer leaving the interval at its default, ticks come 100 ms apart. The cursor is
        /// reset when the queue is empty.
        /// </summary>
        private void m_reopen_timer_Tick(object sender, EventArgs e)
        {
            m_reopen_timer.Stop();
            ReopenWindow();
            if (m_win_to_be_reopened.Count == 0)
            {
                Cursor = Cursors.Default;
                return;
            }
            m_reopen_timer.Start();
        }
        /// <summary>
        /// Switches the frame to the newly active function window: its local menu, status bar and
        /// workspace selection are applied, and only its additional dock content stays visible
        /// while that of every other window is hidden. Documents that are not function windows
        /// leave everything as it was.
        /// </summary>
        private void m_dock_panel_ActiveDocumentChanged(object sender, EventArgs e)
        {
            FunctionWindow fenster = m_dock_panel.ActiveDocument as FunctionWindow;
            if (fenster == null)
            {
                return;
            }
            m_menu_toolbar.LocalMenuItemList = fenster.MenuStatus;
            m_statusbar.Configuration = fenster.StatusBarStatus;
            m_workspace.SelectedWorkspaceStatus = fenster.WorkspaceStatus;
            ConfigureMenu();
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                FunctionWindow wind = content as FunctionWindow;
                if ((wind != null) && (wind.AdditionalDockContent != null))
                {
                    if (fenster == wind)
                    {
                        wind.AdditionalDockContent.IsHidden = false;
                    }
                    else
                    {
                        wind.AdditionalDockContent.IsHidden = true;
                    }
                }
            }
            ShowDummyWarning(fenster.HardwareInfo);
        }
        /// <summary>
        /// Turns a click on the bus voltage field into a click on the HARDWARE item of the active
        /// window's first enabled top menu, checked in the order master, tracer, negative tester.
        /// When none of the three is enabled, nothing happens.
        /// </summary>
        private void m_statusbar_BusVoltageClicked(object sender, EventArgs e)
        {
            FunctionWindow fenster;
            LocalItemClickedEventArgs ea;

            object mi = null;
            LocalMenuItemStatus.TopMenuItems mi_owner = LocalMenuItemStatus.TopMenuItems.FILE;

            fenster = m_dock_panel.ActiveDocument as FunctionWindow;
            if (fenster == null)
            {
                return;
            }
            MenuItemStatus mis_master = fenster.MenuStatus.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.MASTER];
            MenuItemStatus mis_tracer = fenster.MenuStatus.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.TRACER];
            MenuItemStatus mis_neg_tester = fenster.MenuStatus.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER];
            if (mis_master.ItemState.Equals(MenuItemStatus.EnableState.ENABLED))
            {
                mi = LocalMenuItemStatus.MasterMenuItems.HARDWARE;
                mi_owner = LocalMenuItemStatus.TopMenuItems.MASTER;
            }
            else if (mis_tracer.ItemState.Equals(MenuItemStatus.EnableState.ENABLED))
            {
                mi = LocalMenuItemStatus.TracerMenuItems.HARDWARE;
                mi_owner = LocalMenuItemStatus.TopMenuItems.TRACER;
            }
            else if (mis_neg_tester.ItemState.Equals(MenuItemStatus.EnableState.ENABLED))
            {
                mi = LocalMenuItemStatus.NegTesterMenuItems.HARDWARE;
                mi_owner = LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER;
            }
            if (mi != null)
            {
                // Goes through the normal local menu path, so the active window handles it exactly
                // like the menu item.
                ea = new LocalItemClickedEventArgs(mi, mi_owner);
                m_menu_toolbar_LocalMenuItemClicked(this, ea);
            }
        }
        private void m_dock_panel_ContentAdded(object sender, DockContentEventArgs e)
        {
            // Inform other function windows that the dorlenex map has changed.
            SetDorlenexMapsOtherWindows();
        }
        /// <summary>
        /// When a function window leaves the dock panel, its workspace entry is marked closed and
        /// stays in the list unless FunctionWindowClosing already removed it. After refreshing the
        /// maps, another function window (not the start page, not the removed one) is activated,
        /// but only while an active document still exists.
        /// </summary>
        private void m_dock_panel_ContentRemoved(object sender, DockContentEventArgs e)
        {
            FunctionWindow fenster = e.Content as FunctionWindow;
            if (fenster == null)
            {
                return;
            }
            if (fenster.WorkspaceStatus != null)
            {
                fenster.WorkspaceStatus.DocState = DocState.CLOSED;
                m_workspace.UpdateConfiguration();
            }

            // Inform other function windows that the dorlenex map has changed. 
            // Consider the removed dock content as well.
            SetDorlenexMapsOtherWindows();

            if (m_dock_panel.ActiveDocument != null)
            {
                foreach (IDockContent content in m_dock_panel.Documents)
                {
                    if ((!(content is StartPageFunctionWindow)) && (content != e.Content))
                    {
                        fenster = content as FunctionWindow;
                        if (fenster != null)
                        {
                            try
                            {
                                // Only the first candidate is tried; an exception from Activate is
                                // swallowed and also ends the search.
                                fenster.Activate();
                                break;
                            }
                            catch
                            {
                              break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copy and Paste are handled by the frame through window messages; every other local menu
        /// click, including other Edit items, is forwarded to the active function window. With no
        /// active function window, the click is dropped.
        /// </summary>
        private void m_menu_toolbar_LocalMenuItemClicked(object sender, LocalItemClickedEventArgs e)
        {
            FunctionWindow fenster;
            switch (e.TopMenuItem)
            {
                case LocalMenuItemStatus.TopMenuItems.EDIT:
                    switch (e.MenuItemAsEditItem)
                    {
                        case LocalMenuItemStatus.EditMenuItems.COPY:
                            HandleCopy();
                            return;
                        case LocalMenuItemStatus.EditMenuItems.PASTE:
                            HandlePaste();
                            return;
                    }
                    break;
            }

            {
                fenster = m_dock_panel.ActiveDocument as FunctionWindow;
                if (fenster == null)
                {
                    return;
                }
                fenster.MenuItemClicked(e);
            }
        }
        /// <summary>
        /// Handles open requests from the workspace panel and from ReopenWindow. NEW creates a
        /// document and adds it to the list; OPEN reuses the stored board and RECONNECT prompts for
        /// one, and for both the entry is already in the list, so only the panel is refreshed. An
        /// unknown action throws, and in that case ConfigureMenu is skipped.
        /// </summary>
        private void m_workspace_DocumentOpen(object sender, WorkspaceOpenEventArgs wea)
        {
            FunctionWindow fenster;
            switch (wea.OpenStatus)
            {
                case WorkspaceOpenEventArgs.OpenAction.NEW:
                    fenster = HandleFileNew(wea.WindowType);
                    if (fenster != null)
                    {
                        fenster.Show(m_dock_panel, DockState.Document);
                        if (fenster.AdditionalDockContent != null)
                        {
                            fenster.AdditionalDockContent.Show(m_dock_panel, m_workspace.DockState);
                            m_workspace.Activate();
                        }
                        m_workspace.Configuration.Add(fenster.WorkspaceStatus);
                        m_workspace.UpdateConfiguration();
                    }
                    break;
                case WorkspaceOpenEventArgs.OpenAction.OPEN:
                    fenster = HandleFileOpen(wea.CurrentConfigEntry, false);
                    if (fenster != null)
                    {
                        fenster.Show(m_dock_panel, DockState.Document);
                        if (fenster.AdditionalDockContent != null)
                        {
                            fenster.AdditionalDockContent.Show(m_dock_panel, m_workspace.DockState);
                            m_workspace.Activate();
                        }
                        m_workspace.UpdateConfiguration();
                        try
                        {
                            // The file is read after the window is docked; on failure the window
                            // is closed again and the exception is rethrown, which ReopenWindow
                            // uses to mark the entry closed.
                            fenster.ReadConfigurationFromFile();
                        }
                        catch (Exception)
                        {
                            fenster.Close();
                            throw;
                        }
                    }
                    break;
                case WorkspaceOpenEventArgs.OpenAction.RECONNECT:
                    fenster = HandleFileOpen(wea.CurrentConfigEntry, true);
                    if (fenster != null)
                    {
                        fenster.Show(m_dock_panel, DockState.Document);
                        if (fenster.AdditionalDockContent != null)
                        {
                            fenster.AdditionalDockContent.Show(m_dock_panel, m_workspace.DockState);
                            m_workspace.Activate();
                        }
                        m_workspace.UpdateConfiguration();
                        try
                        {
                            fenster.ReadConfigurationFromFile();
                        }
                        catch (Exception)
                        {
                            fenster.Close();
                            throw;
                        }
                    }
                    break;
                default:
                    if (Language.IsGerman)
                    {
                        throw new Exception("Dieser OpenStatus Wert wird nicht unterstützt.");
                    }
                    else
                    {
                        throw new Exception("This OpenStatus value is not supported.");
                    }
            }
            ConfigureMenu();
        }
        /// <summary>
        /// Handles close and delete requests from the workspace panel. The window is matched by the
        /// identity of its WorkspaceStatus. With an open window, the requested action is recorded
        /// for FunctionWindowClosing and the window is closed; without one, the entry is removed
        /// from the list directly.
        /// </summary>
        private void m_workspace_DocumentClose(object sender, WorkspaceCloseEventArgs wea)
        {
            FunctionWindow fenster = null;

            // Find corresponding function window
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                fenster = content as FunctionWindow;
                if (fenster != null)
                {
                    if (wea.CurrentConfigEntry == fenster.WorkspaceStatus)
                    {
                        break;
                    }
                    else
                    {
                        fenster = null;
                    }
                }
            }
            if (fenster != null)
            {
                // Recording DELETE_DISK here makes FunctionWindowClosing skip the save prompt, so
                // the file is not written just before it is deleted.
                m_close_action[fenster] = wea.CloseStatus;
            }
            else
            {
                m_workspace.Configuration.Remove(wea.CurrentConfigEntry);
                m_workspace.UpdateConfiguration();
            }

            // Close Function Window
            if (fenster != null)
            {
                fenster.Close();
            }

            // Now Delete The File
            if ((wea.CloseStatus == WorkspaceCloseEventArgs.CloseAction.DELETE_DISK) &&
                File.Exists(wea.CurrentConfigEntry.Filename))
            {
                // If deleting fails, the error is shown and CancelClose is set on the event
                // arguments; the window has already been closed by then.
                try
                {
                    File.Delete(wea.CurrentConfigEntry.Filename);
                }
                catch (Exception ex)
                {
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                    wea.CancelClose = true;
                }
            }

            ConfigureMenu();
        }
        /// <summary>
        /// Renames a workspace entry's file when its name changes in the panel. An unchanged name
        /// does nothing; a taken name is refused with an error and CancelRename. The new name is
        /// reserved before the move and released again if the move fails. A file that does not
        /// exist yet is not moved, so an unsaved entry just takes the new name. On success the old
        /// name is released and the matching window's tab text is updated.
        /// </summary>
        private void m_workspace_ConfigurationChanged(object sender, WorkspaceEventArgs args)
        {
            if (args.CurrentDocument.Filename == args.PreviousDocument.Filename)
            {
                return;
            }

            if (!I2cStudioFiles.IsFileNameAvailable(args.CurrentDocument.Filename))
            {
                if (Language.IsGerman)
                {
                    ExceptionHandling.HandleError("Kann diesen Namen nicht verwenden, da bereits eine Datei dieses Namens existiert.", ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
                else
                {
                    ExceptionHandling.HandleError("Cannot use this name because there is already a file with this name.", ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
                args.CancelRename = true;
                return;
            }

            I2cStudioFiles.MarkFileNameAsUsed(args.CurrentDocument.Filename);
            if (File.Exists(args.PreviousDocument.Filename))
            {
                try
                {
                    File.Move(args.PreviousDocument.Filename, args.CurrentDocument.Filename);
                }
                catch (Exception ex)
                {
                    I2cStudioFiles.MarkFileNameAsNotUsed(args.CurrentDocument.Filename);
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                    args.CancelRename = true;
                    return;
                }
            }
            I2cStudioFiles.MarkFileNameAsNotUsed(args.PreviousDocument.Filename);
            FunctionWindow fenster;
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                fenster = content as FunctionWindow;
                if ((fenster != null) && (args.CurrentDocument == fenster.WorkspaceStatus))
                {
                    fenster.TabText = args.CurrentDocument.Name;
                    break;
                }
            }
            // Inform other function windows that the dorlenex map has changed.
            SetDorlenexMapsOtherWindows();
        }
        /// <summary>
        /// Same reserve, move and release sequence as m_workspace_ConfigurationChanged, applied to
        /// the workspace file itself; no window tabs are involved.
        /// </summary>
        private void m_workspace_FilenameChanged(object sender, WorkspaceFilenameChangeEventArgs e)
        {
            if (e.Previous == e.Current)
            {
                return;
            }

            if (!I2cStudioFiles.IsFileNameAvailable(e.Current))
            {
                if (Language.IsGerman)
                {
                    ExceptionHandling.HandleError("Kann diesen Namen nicht verwenden, da bereits eine Datei dieses Namens existiert.", ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
                else
                {
                    ExceptionHandling.HandleError("Cannot use this name because there is already a file with this name.", ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
                e.CancelRename = true;
                return;
            }

            I2cStudioFiles.MarkFileNameAsUsed(e.Current);
            if (File.Exists(e.Previous))
            {
                try
                {
                    File.Move(e.Previous, e.Current);
                }
                catch (Exception ex)
                {
                    I2cStudioFiles.MarkFileNameAsNotUsed(e.Current);
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                    e.CancelRename = true;
                    return;
                }
            }
            I2cStudioFiles.MarkFileNameAsNotUsed(e.Previous);
        }
        /// <summary>
        /// Activates the open window whose WorkspaceStatus is the entry selected in the panel;
        /// selecting an entry without an open window does nothing.
        /// </summary>
        private void m_workspace_SelectedWorkspaceStatusOnGuiChanged(object sender, EventArgs e)
        {
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                FunctionWindow fenster = content as FunctionWindow;
                if ((fenster != null) && (m_workspace.SelectedWorkspaceStatus == fenster.WorkspaceStatus))
                {
                    fenster.Activate();
                    break;
                }
            }
        }
        /// <summary>
        /// Passes the user's choice on to the panel: cancelling the save prompt sets CancelNew.
        /// </summary>
        private void m_workspace_WorkspaceNew(object sender, WorkspaceNewEventArgs e)
        {
            if (!HandleWorkspaceNew())
            {
                e.CancelNew = true;
            }
        }
        /// <summary>
        /// Always opens the link as an embedded browser tab with a fixed title, without consulting
        /// FeatureBrowserEmulationSupported.
        /// </summary>
        private void m_new_document_dialog_LicenseExpiredLinkClicked(object sender, LinkClickedEventArgs e)
        {
            WebBrowserFunctionWindow new_browser = new WebBrowserFunctionWindow();
            new_browser.Url = new Uri(e.LinkText);
            new_browser.Text = "Service Contracts";
            new_browser.Show(m_dock_panel, DockState.Document);
        }

        /// <summary>
        /// Board events can come from another thread, so the handler re-posts itself to the GUI
        /// thread with BeginInvoke, which does not block the caller. InvokeRequired is false while
        /// no window handle exists, so the handle check then stops any work before the form is
        /// shown.
        /// </summary>
        private void m_board_remote_OnBoardAddedRemoved(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(m_board_remote_OnBoardAddedRemoved), new object[] { sender, e });
                return;
            }

            if (this.IsHandleCreated == false)
            {
                return;
            }

            CheckWorkspaceConfiguration();
        }

        /// <summary>
        /// Uses the same BeginInvoke and handle checks as the board handler. Only the first
        /// scheduler on the local host is checked; a status other than "OK" or "Unknown" is shown
        /// as an error text, and remote schedulers are never reported. The sender is cast to
        /// BoardRemote, so this handler must only be attached to a BoardRemote event.
        /// </summary>
        private void m_board_remote_OnSchedulerStatusChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(m_board_remote_OnSchedulerStatusChanged), new object[] { sender, e });
                return;
            }

            if (this.IsHandleCreated == false)
            {
                return;
            }

            foreach (BoardRemote.Scheduler scheduler in ((BoardRemote) sender).SchedulerList)
            {
                if (scheduler.IsRemoteAddressLocalHost)
                {
                    if ((scheduler.Status != "OK") && (scheduler.Status != "Unknown"))
                    {
                        ExceptionHandling.HandleError(scheduler.Status, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The tab is titled "Loading ..." until StartPageLinkClickedCompleted replaces it with the
        /// page title.
        /// </summary>
        private void StartPageLinkClicked(object sender, StartPageFunctionWindow.LinkClickedEventArgs e)
        {
            WebBrowserFunctionWindow new_browser = new WebBrowserFunctionWindow();
            new_browser.DocumentChanged += StartPageLinkClickedCompleted;
            new_browser.Url = e.Url;
            new_browser.Text = "Loading ...";
            new_browser.Show(m_dock_panel, DockState.Document);
        }

        /// <summary>
        /// Uses the loaded page's title, or "WWW" when the page has none, and copies it to TabText
        /// so the tab shows it.
        /// </summary>
        private void StartPageLinkClickedCompleted(object sender, WebBrowserFunctionWindow.DocumentCompletedEventArgs e)
        {
            WebBrowserFunctionWindow browser = (WebBrowserFunctionWindow)sender;
            if (e.HtmlDocument.Title != null)
            {
                browser.Text = e.HtmlDocument.Title;
            }
            else
            {
                browser.Text = "WWW";
            }
            browser.TabText = browser.Text;
        }

        /// <summary>
        /// Updates from a window that is not the active document are dropped;
        /// m_dock_panel_ActiveDocumentChanged applies that window's status once it becomes active.
        /// </summary>
        private void StatusBarStatusUpdateNecessary(object sender, EventArgs e)
        {
            FunctionWindow fenster = sender as FunctionWindow;
            if ((fenster != null) && (fenster != m_dock_panel.ActiveDocument))
            {
                return;
            }
            m_statusbar.Configuration = fenster.StatusBarStatus;
        }
        /// <summary>
        /// Same rule as StatusBarStatusUpdateNecessary, for the local menu.
        /// </summary>
        private void MenuStatusUpdateNecessary(object sender, EventArgs e)
        {
            FunctionWindow fenster = sender as FunctionWindow;
            if ((fenster != null) && (fenster != m_dock_panel.ActiveDocument))
            {
                return;
            }
            m_menu_toolbar.LocalMenuItemList = fenster.MenuStatus;
        }
        private void WorkspaceStatusUpdateNecessary(object sender, EventArgs e)
        {
            m_workspace.UpdateConfiguration();
        }
        /// <summary>
        /// Offers to save every modified document and a modified workspace in one dialog. Returns
        /// true without any prompt when nothing changed, false on Cancel (so callers abort closing,
        /// a new workspace or a load), and true on No without saving. On Yes each checked item is
        /// saved, and errors are shown but still return true.
        /// </summary>
        private bool SaveAllFunctionWindows()
        {
            List<string> changes = new List<string>();
            FunctionWindow fenster;
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                fenster = content as FunctionWindow;
                if ((fenster != null) && fenster.WriteConfigurationNecessary)
                {
                    changes.Add(fenster.WorkspaceStatus.Name);
                }
            }
            ConfigurationStorage current_config = CreateWorkspaceConfigurationStorage();
            if (!current_config.Equals(m_old_workspace_config))
            {
                // The workspace appears in the dialog under its file name without extension; the
                // check further down looks it up by the same name.
                changes.Add(Path.GetFileNameWithoutExtension(m_workspace.Filename));
            }

            if (changes.Count == 0)
            {
                return true;
            }

            SaveChangesDialog save_association = new SaveChangesDialog();
            save_association.FileNames = changes;
            save_association.ShowCheckBoxes = true;
            DialogResult result = save_association.ShowDialog();

            if (result == DialogResult.Cancel)
            {
                return false;
            }

            if (result == DialogResult.No)
            {
                return true;
            }

            foreach (IDockContent content in m_dock_panel.Documents)
            {
                fenster = content as FunctionWindow;
                if ((fenster != null) && fenster.WriteConfigurationNecessary)
                {
                    // A modified document left unchecked is removed from the workspace list but
                    // stays open. Example: A and B modified and the workspace changed, user
                    // unchecks B: A is written, B's entry is dropped, and the workspace is saved
                    // without B.
                    if (!save_association.IsFileNameChecked(fenster.WorkspaceStatus.Name))
                    {
                        m_workspace.Configuration.Remove(fenster.WorkspaceStatus);
                    }
                    else
                    {
                        try
                        {
                            fenster.WriteConfigurationToFile();
                        }
                        catch (Exception ex)
                        {
                            ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                        }
                    }
                }
            }
            // Uses the storage built before the loop, so the workspace is only offered for saving
            // when it was already modified before any entries were removed above.
            if (!current_config.Equals(m_old_workspace_config))
            {
                try
                {
                    if (save_association.IsFileNameChecked(Path.GetFileNameWithoutExtension(m_workspace.Filename)))
                    {
                        HandleWorkspaceSave(false);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
            }

            return true;
        }
        /// <summary>
        /// Collects first and closes afterwards, because each Close changes m_dock_panel.Documents
        /// and it must not change while being enumerated. Only windows with a close button are
        /// closed, and each close can still prompt through FunctionWindowClosing.
        /// </summary>
        private void CloseAllFunctionWindows()
        {
            List<FunctionWindow> fenster_list = new List<FunctionWindow>();
            FunctionWindow fenster;
            foreach (IDockContent content in m_dock_panel.Documents)
            {
                fenster = content as FunctionWindow;
                if ((fenster != null) && fenster.CloseButton)
                {
                    fenster_list.Add(fenster);
                }
            }
            foreach (FunctionWindow fe in fenster_list)
            {
                fe.Close();
            }
        }
        /// <summary>
        /// Runs for every function window that is closing. It prompts for unsaved changes unless
        /// the workspace requested deletion from disk, then removes the entry from the workspace
        /// when its file does not exist or when a delete action was requested. Example: a new
        /// master window closed with No has never been written, so its entry disappears from the
        /// workspace.
        /// </summary>
        private void FunctionWindowClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = DialogResult.No;
            FunctionWindow fenster = sender as FunctionWindow;
            if (fenster == null)
            {
                return;
            }
            WorkspaceCloseEventArgs.CloseAction close_action;
            if (m_close_action.ContainsKey(fenster))
            {
                close_action = m_close_action[fenster];
            }
            else
            {
                close_action = WorkspaceCloseEventArgs.CloseAction.NONE;
            }
            if (fenster.WriteConfigurationNecessary && (close_action != WorkspaceCloseEventArgs.CloseAction.DELETE_DISK))
            {
                List<string> changes = new List<string>();
                changes.Add(fenster.WorkspaceStatus.Name);
                SaveChangesDialog save_association = new SaveChangesDialog();
                save_association.FileNames = changes;
                // When the document is in the FAILED working state, the dialog has no Cancel
                // button, so the close cannot be stopped there.
                save_association.ShowCancelButton = fenster.WorkspaceStatus.DocWorkingState == DocWorkingState.FAILED
                  ? false
                  : true;
                result = save_association.ShowDialog();
            }

            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            if (result == DialogResult.Yes)
            {
                // An exception from writing leaves this handler before the workspace cleanup below
                // runs.
                fenster.WriteConfigurationToFile();
            }

            bool remove_from_workspace = false;

            // Remove if file does not exist.
            if (!File.Exists(fenster.WorkspaceStatus.Filename))
            {
                remove_from_workspace = true;
            }

            // Remove if the reference in the workspace shall be deleted, with or without the file.
            if ((close_action == WorkspaceCloseEventArgs.CloseAction.DELETE_DISK) ||
                (close_action == WorkspaceCloseEventArgs.CloseAction.DELETE_WORKSPACE))
            {
                remove_from_workspace = true;
            }

            if (remove_from_workspace)
            {
                m_workspace.Configuration.Remove(fenster.WorkspaceStatus);
                m_workspace.UpdateConfiguration();
            }
            // The recorded action applies to this one close only and is discarded afterwards.
            if (m_close_action.ContainsKey(fenster))
            {
                m_close_action.Remove(fenster);
            }
        }
        /// <summary>
        /// A change in unsaved state affects the Save, Save All and Workspace Save items, so the
        /// whole menu is rebuilt.
        /// </summary>
        private void FunctionWindowWriteConfigurationNecessaryChanged(object sender, EventArgs e)
        {
            ConfigureMenu();
        }

        /// <summary>
        /// components owns the reopen timer; the other fields are released in OnClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built setup: creates the status bar, the themed dock panel, the menu toolbar,
        /// both file dialogs and the reopen timer, wires their events to the handlers above,
        /// enables drag and drop and sets the base caption. Everything the constructor does after
        /// this call depends on these objects existing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Framework));
            this.m_statusbar = new Statusbar();
            this.m_dock_panel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.m_menu_toolbar = new ToolbarMenuControl();
            this.m_save_file_dialog = new System.Windows.Forms.SaveFileDialog();
            this.m_open_file_dialog = new System.Windows.Forms.OpenFileDialog();
            this.m_reopen_timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // m_statusbar
            // 
            this.m_statusbar.AutoSize = true;
            this.m_statusbar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_statusbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_statusbar.Location = new System.Drawing.Point(0, 422);
            this.m_statusbar.Name = "m_statusbar";
            this.m_statusbar.Size = new System.Drawing.Size(624, 22);
            this.m_statusbar.TabIndex = 2;
            this.m_statusbar.BusVoltageClicked += new System.EventHandler(this.m_statusbar_BusVoltageClicked);
            // 
            // m_dock_panel
            // 
            this.m_dock_panel.ActiveAutoHideContent = null;
            this.m_dock_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dock_panel.DockBackColor = System.Drawing.SystemColors.Control;
            this.m_dock_panel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.m_dock_panel.Location = new System.Drawing.Point(0, 83);
            this.m_dock_panel.Name = "m_dock_panel";
            this.m_dock_panel.Size = new System.Drawing.Size(624, 339);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.m_dock_panel.Theme = new WeifenLuo.WinFormsUI.Docking.DockPanelSkinTheme(dockPanelSkin1);
            this.m_dock_panel.TabIndex = 1;
            this.m_dock_panel.ContentAdded += new System.EventHandler<WeifenLuo.WinFormsUI.Docking.DockContentEventArgs>(this.m_dock_panel_ContentAdded);
            this.m_dock_panel.ContentRemoved += new System.EventHandler<WeifenLuo.WinFormsUI.Docking.DockContentEventArgs>(this.m_dock_panel_ContentRemoved);
            this.m_dock_panel.ActiveDocumentChanged += new System.EventHandler(this.m_dock_panel_ActiveDocumentChanged);
            // 
            // m_menu_toolbar
            // 
            this.m_menu_toolbar.AutoSize = true;
            this.m_menu_toolbar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_menu_toolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_menu_toolbar.Location = new System.Drawing.Point(0, 0);
            this.m_menu_toolbar.Name = "m_menu_toolbar";
            this.m_menu_toolbar.Size = new System.Drawing.Size(624, 83);
            this.m_menu_toolbar.TabIndex = 0;
            this.m_menu_toolbar.GlobalMenuItemClicked += new System.EventHandler<GlobalItemClickedEventArgs>(this.m_menu_toolbar_GlobalMenuItemClicked);
            this.m_menu_toolbar.LocalMenuItemClicked += new System.EventHandler<LocalItemClickedEventArgs>(this.m_menu_toolbar_LocalMenuItemClicked);
            // 
            // m_reopen_timer
            // 
            this.m_reopen_timer.Tick += new System.EventHandler(this.m_reopen_timer_Tick);
            // 
            // Framework
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 444);
            this.Controls.Add(this.m_dock_panel);
            this.Controls.Add(this.m_statusbar);
            this.Controls.Add(this.m_menu_toolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Framework";
            this.Text = "brabevex I2C Studio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}

#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using brabevex.Framework;

#endregion

namespace brabevex.I2cStudio {
    public class MenuManager
    {
        #region Enums

        #endregion

        #region Structures



        #endregion

        #region Class Variables

        /// <summary>
        /// Descriptor table, indexed by EMenuItems value. Entries must stay in enum order and
        /// number exactly LAST_MENU_ITEM, because the constructor checks the length and stores each
        /// built item at its ItemAlias index. TreeName names the parent entry. An entry whose
        /// TreeName equals its own ItemAlias is a top-level menu. The text "-" makes a separator
        /// instead of a menu item.
        /// </summary>
        static MenuDescription[] m_menu_entries = new MenuDescription[]
        {
            new MenuDescription (EMenuItems.FILE,                            EMenuItems.FILE,                "&File",                      true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_NEW,                        EMenuItems.FILE,                "&New...",                    true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerWorkspace),
            new MenuDescription (EMenuItems.FILE_OPEN,                       EMenuItems.FILE,                "&Open...",                   true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerWorkspace),
            new MenuDescription (EMenuItems.FILE_CLOSE,                      EMenuItems.FILE,                "&Close",                     true,   false,  false,   false,  false,  true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerWorkspace),
            new MenuDescription (EMenuItems.FILE_SAVE,                       EMenuItems.FILE,                "&Save",                      true,   false,  false,   false,  false,  false,  true,   false,  true,   true,   true,   true, EMenuOwner.OwnerWorkspace),
            new MenuDescription (EMenuItems.FILE_SAVEAS,                     EMenuItems.FILE,                "Save &As...",                true,   false,  false,   false,  false,  false,  true,   false,  true,   true,   true,   true, EMenuOwner.OwnerWorkspace),
            new MenuDescription (EMenuItems.FILE_SAVEALL,                    EMenuItems.FILE,                "Save Al&l...",               true,   false,  false,   false,  false,  true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerWorkspace),
            new MenuDescription (EMenuItems.FILE_IMPORT,                     EMenuItems.FILE,                "&Import",                    false,  false,  false,   true,   true,   true,   true,   true,   true,   true,   false,  true, EMenuOwner.OwnerWorkspace),
            new MenuDescription (EMenuItems.FILE_1SEPARATE,                  EMenuItems.FILE,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_WORKSPACE,                  EMenuItems.FILE,                "&Workspace",                 true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_WORKSPACE_NEW,              EMenuItems.FILE_WORKSPACE,      "&New",                       true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_WORKSPACE_OPEN,             EMenuItems.FILE_WORKSPACE,      "&Open...",                   true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_WORKSPACE_SAVE,             EMenuItems.FILE_WORKSPACE,      "&Save",                      true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_WORKSPACE_SAVEAS,           EMenuItems.FILE_WORKSPACE,      "Save &As...",                true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_2SEPARATE,                  EMenuItems.FILE,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_TRACEDATA,                  EMenuItems.FILE,                "&Trace Data",                true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_TRACEDATA_OPEN,             EMenuItems.FILE_TRACEDATA,      "&Open...",                   true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_TRACEDATA_CLOSE,            EMenuItems.FILE_TRACEDATA,      "&Close",                     true,   false,  false,   false,  false,  false,  false,  true,   false,  false,  false,  false, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_TRACEDATA_SAVE,             EMenuItems.FILE_TRACEDATA,      "&Save",                      true,   false,  false,   false,  false,  false,  true,   true,   false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.FILE_TRACEDATA_SAVEAS,           EMenuItems.FILE_TRACEDATA,      "Save &As...",                true,   false,  false,   false,  false,  false,  true,   true,   false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.FILE_TRACEDATA_EXPORT,           EMenuItems.FILE_TRACEDATA,      "&Export...",                 true,   false,  false,   false,  false,  false,  true,   true,   false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.FILE_TRACEDATA_IMPORT,           EMenuItems.FILE_TRACEDATA,      "&Import...",                 false,  false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.FILE_3SEPARATE,                  EMenuItems.FILE,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_RECENTWORKSPACES,           EMenuItems.FILE,                "Recent &Workspaces",         true,   false,  true,    true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_RECENTFILES,                EMenuItems.FILE,                "Recent &Files",              true,   false,  true,    true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_4SEPARATE,                  EMenuItems.FILE,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_PRINTSETUP,                 EMenuItems.FILE,                "Print &Setup",               true,   false,  false,   false,  false,  false,  false,  false,  false,  true,   false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.FILE_PRINTPREVIEW,               EMenuItems.FILE,                "Print Pre&view",             false,  false,  false,   false,  false,  false,  false,  false,  false,  true,   false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.FILE_PRINT,                      EMenuItems.FILE,                "&Print...",                  true,   false,  false,   false,  false,  false,  true,   true,   false,  true,   false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.FILE_5SEPARATE,                  EMenuItems.FILE,                "-",                          false,  false,  false,   false,  false,  false,  false,  false,  false,  false,  false,  false, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_REGISTRATION,               EMenuItems.FILE,                "Re&gistration...",           true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.FILE_6SEPARATE,                  EMenuItems.FILE,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.FILE_EXIT,                       EMenuItems.FILE,                "&Exit",                      true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.EDIT,                            EMenuItems.EDIT,                "&Edit",                      true,   false,  false,   false,  false,  false,  true,   false,  true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.EDIT_CUT,                        EMenuItems.EDIT,                "&Cut",                       false,  false,  false,   false,  false,  false,  false,  false,  true,   true,   true,   true, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.EDIT_COPY,                       EMenuItems.EDIT,                "C&opy",                      false,  false,  false,   false,  false,  false,  true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.EDIT_PASTE,                      EMenuItems.EDIT,                "&Paste",                     false,  false,  false,   false,  false,  false,  false,  false,  true,   true,   true,   true, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.EDIT_FIND,                       EMenuItems.EDIT,                "&Find...",                   true,   false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.VIEW,                            EMenuItems.VIEW,                "&View",                      true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.VIEW_TOOLBAR,                    EMenuItems.VIEW,                "&Toolbar",                   true,   true,   false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.VIEW_STATUSBAR,                  EMenuItems.VIEW,                "&Statusbar",                 true,   true,   false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.VIEW_WORKSPACE,                  EMenuItems.VIEW,                "&Workspace",                 true,   true,   false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.VIEW_LAYOUT,                     EMenuItems.VIEW,                "&Layout",                    true,   false,  false,   false,  false,  false,  true,   true,   false,  false,  false,  false, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.VIEW_LAYOUT_SINGLE,              EMenuItems.VIEW_LAYOUT,         "Single Views",               true,   false,  false,   false,  false,  false,  true,   true,   false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.VIEW_LAYOUT_COMBINED,            EMenuItems.VIEW_LAYOUT,         "Combined Views",             true,   false,  false,   false,  false,  false,  true,   true,   false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.OPTIONS,                         EMenuItems.OPTIONS,             "&Options",                   true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.OPTIONS_GLOBAL,                  EMenuItems.OPTIONS,             "&Hardware...",               true,   false,  false,   false,  false,  false,  true,   false,  true,   false,  true,   false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.OPTIONS_WINDOW,                  EMenuItems.OPTIONS,             "&Module...",                 true,   false,  false,   false,  false,  false,  true,   false,  true,   true,   true,   true, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.OPTIONS_DORLENEX_MANAGER,             EMenuItems.OPTIONS,             "&DORLENEX && Plug-In Manager...",  true,   false,  false,   true,   false,  false,  true,   false,  true,   false,  false,  false, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.OPTIONS_ADC,                     EMenuItems.OPTIONS,             "&ADC...",                    true,   false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.OPTIONS_TCPIP,                   EMenuItems.OPTIONS,             "TCP/IP &Settings...",        true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.OPTIONS_1SEPARATE,               EMenuItems.OPTIONS,             "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.OPTIONS_ADDRESSALIAS,            EMenuItems.OPTIONS,             "A&ddress ALIAS...",          false,  false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.OPTIONS_PREFERENCES,             EMenuItems.OPTIONS,             "&Preferences...",            true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.RUN,                             EMenuItems.RUN,                 "&Run",                       true,   false,  false,   false,  false,  false,  true,   false,  true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.RUN_START,                       EMenuItems.RUN,                 "&Start",                     true,   false,  false,   false,  false,  false,  true,   false,  true,   true,   true,   true, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.RUN_STOP,                        EMenuItems.RUN,                 "Sto&p",                      true,   false,  false,   false,  false,  false,  false,  false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.RUN_CLEAR,                       EMenuItems.RUN,                 "&Clear All",                 true,   false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.ADC,                             EMenuItems.ADC,                 "&ADC",                       true,   false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.ADC_START,                       EMenuItems.ADC,                 "&Start",                     true,   false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.ADC_START_MANUAL,                EMenuItems.ADC,                 "&Manual Start",              true,   false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.ADC_STOP,                        EMenuItems.ADC,                 "Sto&p",                      true,   false,  false,   false,  false,  false,  false,  false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.ADC_CLEAR,                       EMenuItems.ADC,                 "&Clear Entries",             true,   false,  false,   false,  false,  false,  true,   false,  false,  false,  false,  false, EMenuOwner.OwnerFunctionWindow),
            new MenuDescription (EMenuItems.TOOLS,                           EMenuItems.TOOLS,               "&Tools",                     true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.TOOLS_I2C_BUS_SCAN,              EMenuItems.TOOLS,               "I2C Address &Scan...",       true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.TOOLS_I2C_MEMORY_SLAVE,          EMenuItems.TOOLS,               "I2C &Memory Slave",          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.TOOLS_I2C_FLASHER,               EMenuItems.TOOLS,               "I2C &Flasher...",            false,   false,  false,   false,  false,  false,  false,  false,  false,  false,  false,  false, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.TOOLS_I2C_VESA_DDC,              EMenuItems.TOOLS,               "&VESA DDC...",               true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.TOOLS_I2C_JEDEC_SPD,             EMenuItems.TOOLS,               "&JEDEC SPD...",              true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.TOOLS_I2C_SMB_ARP,               EMenuItems.TOOLS,               "SMB &ARP...",                true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.HELP,                            EMenuItems.HELP,                "&Help",                      true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.HELP_CONTENTS,                   EMenuItems.HELP,                "&Contents",                  true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.HELP_INDEX,                      EMenuItems.HELP,                "&Index",                     false,  false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.HELP_SEARCH,                     EMenuItems.HELP,                "&Search",                    false,  false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.HELP_1SEPARATE,                  EMenuItems.HELP,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.HELP_ONLINE,                     EMenuItems.HELP,                "&Online Manual",             true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.HELP_2SEPARATE,                  EMenuItems.HELP,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.HELP_I2C_API,                    EMenuItems.HELP,                "&I2C API",                   true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.HELP_3SEPARATE,                  EMenuItems.HELP,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.HELP_CHECK_FOR_UPDATES,          EMenuItems.HELP,                "Chec&k For Updates...",      true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework),
            new MenuDescription (EMenuItems.HELP_4SEPARATE,                  EMenuItems.HELP,                "-",                          true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerNobody),
            new MenuDescription (EMenuItems.HELP_ABOUT,                      EMenuItems.HELP,                "&About I2C Studio...",       true,   false,  false,   true,   true,   true,   true,   true,   true,   true,   true,   true, EMenuOwner.OwnerFramework)
        };

        /// <summary>
        /// Set while MenuItemEnable applies a dictionary. A nested call that arrives during that
        /// time is queued instead of applied.
        /// </summary>
        static bool m_menu_update_in_progress = false;

        /// <summary>
        /// the active window to be drawn
        /// </summary>
        static int                                           m_active_window           = -1;
        /// <summary>
        /// Number of CreateMenuInstance calls not yet matched by Close. MainMenu only hands out the
        /// strip while this is exactly 1.
        /// </summary>
        static int                                           m_instance_count          = 0;
        /// <summary>
        /// One state table per window number, holding the enabled, visible and checked flags plus
        /// that window's click and popup handlers.
        /// </summary>
        static List<MenuManagerItemTable>                    m_menu_container          = new List<MenuManagerItemTable>();
        /// <summary>
        /// Shared ToolStrip items, indexed by EMenuItems value. Every window uses the same items,
        /// and Refresh repaints them from the active window's table.
        /// </summary>
        static List<MenuManagerTableEntry>                   m_menu_table              = null;
        /// <summary>
        /// Filled only while the first toolbar-aware instance is being constructed, and set back to
        /// null afterwards.
        /// </summary>
        static List<MenuManagerToolbarTranslation>           m_toolbar_access          = null;
        /// <summary>
        /// Pending enable requests that arrived while m_menu_update_in_progress was set.
        /// </summary>
        static Queue<MenuUpdateQueueItem>                    m_menu_update_queue       = new Queue<MenuUpdateQueueItem>();
        static System.Windows.Forms.MenuStrip                m_top_menu                = null;
        static MenuManager                                   m_this_menu_control       = null;
        static ToolBarControl                                m_toolbar_control         = null;

        // lock objects
        static object                                        m_lock_instance_count     = new object();
        /// <summary>
        /// Click and popup dispatch use this lock, so the two never run at once.
        /// </summary>
        static object                                        m_lock_menu_event_handler = new object();
        /// <summary>
        /// Guards handler registration only. State changes use m_lock_menu.
        /// </summary>
        static object                                        m_lock_menu_register      = new object();
        /// <summary>
        /// Guards menu state and the shared ToolStrip items.
        /// </summary>
        static object                                        m_lock_menu               = new object();
        

        #endregion

        #region Class Properties

        /// <summary>
        /// Visibility of the windows top menu.
        /// </summary>
        public static bool Visible
        {
            // With no strip built yet, this reports false.
            get
            {
                lock (m_lock_menu)
                {
                    if (m_top_menu != null)
                    {
                        return (m_top_menu.Visible);
                    }

                    return (false);
                }
            } // end get
            // Has no effect until the constructor has created the strip.
            set
            {
                lock (m_lock_menu)
                {
                    if (m_top_menu != null)
                    {
                        m_top_menu.Visible = value;
                    }
                } // end lock
            } // end set
        } // end get, set

        /// <summary>
        /// Instance of the windows top menu. ( top down : Menu -> Justification -> Style )
        /// </summary>
        public static System.Windows.Forms.MenuStrip MainMenu
        {
            // Returns null while no instance exists, and also while more than one is open.
            get
            {
                System.Windows.Forms.MenuStrip return_value;
                lock (m_lock_menu)
                {
                    return_value = null;
                    if (m_instance_count == 1)
                    {
                        return_value = m_top_menu;
                    }

                    return (return_value);
                } // end lock
            } // end get
        } // end MainMenu

        /// <summary>
        /// number of the active window to be drawn
        /// </summary>
        public static int ActiveWindow
        {
            // Read under m_lock_menu so it stays consistent with Refresh.
            get
            {
                int return_value;

                lock (m_lock_menu)
                {
                    return_value = m_active_window;
                }

                return (return_value);
            } // end get
            // Refresh runs inside the lock because it takes no lock of its own. If the new window
            // has no state table, Refresh only reports the problem and leaves the items unchanged.
            set
            {
                lock (m_lock_menu)
                {
                    m_active_window = value;
                    Refresh();
                } // end lock
            } // end set
        } // end ActiveWindow


        #endregion

        #region Constructors

        /// <summary>
        /// Built once, by the first CreateMenuInstance call. It turns the descriptor table into a
        /// three-level menu tree on a new MenuStrip.
        /// </summary>
        private MenuManager()
        {
            // A mismatched table throws out of the constructor to the caller.
            if (m_menu_entries.Length != (int)EMenuItems.LAST_MENU_ITEM)
            {
                throw new Exception("Wrong length of menu item description table and possible menu items.");
            }

            m_top_menu = new System.Windows.Forms.MenuStrip();

            // The count is reset here and raised by the CreateMenuInstance call that runs this
            // constructor.
            m_instance_count = 0;

            try
            {
                if (m_menu_entries.Length != (int) EMenuItems.LAST_MENU_ITEM)
                {
                    throw new ArgumentOutOfRangeException("Number of menu entries does not match with menu table.");
                }
            }
            catch   (ArgumentOutOfRangeException aoore)
            {
                Framework.ExceptionHandler(aoore, null, "MenuControl", "private MenuManager()", Framework.EExceptionPriority.LOW);
            } // end catch

            // The capacity is a hint only, and the list starts empty. Insert at ItemAlias
            // therefore works only because entries arrive in alias order, so each insert lands at
            // the end.
            m_menu_table = new List<MenuManagerTableEntry>(m_menu_entries.Length);

            try
            {
                // Any exception in this loop is logged, and the loop stops there. Items not yet
                // reached are missing from m_menu_table.
                for (int l = 0; l < m_menu_entries.Length; l++)
                {
                    MenuDescription curr_item = m_menu_entries[l];

                    // Separators get no click handler and no Tag, and their visible and checked
                    // flags are not applied.
                    if (curr_item.ItemName == "-")
                    {
                        ToolStripSeparator separator = new ToolStripSeparator();

                        // The separator is stored in the same index slot as a menu item, so
                        // m_menu_table and the descriptor table keep the same index layout.
                        m_menu_table.Insert((int)curr_item.ItemAlias, ControlToolBarAccess(separator, l));
                        continue;
                    } // end if

                    ToolStripMenuItem menu_item = new ToolStripMenuItem();

                    menu_item.Text = curr_item.ItemName;
                    // Every item, parents included, routes clicks through one shared dispatcher.
                    menu_item.Click += LocalMenuClickEventHandler;

                    // A child that needs a popup event hooks its parent's DropDownOpening instead
                    // of its own. The parent must therefore come earlier in the table, or this
                    // lookup fails.
                    if (curr_item.PopupEventNeeded == true)
                    {
                        // search local table for the container of this item
                        MenuManagerTableEntry mt = m_menu_table[(int)curr_item.TreeName];

                        if (mt != null)
                        {
                            if (mt.MenuItem != null)
							{
								// only if this event type has not been set yet
								if ( mt.PopupEventSet == false)
								{
									mt.PopupEventSet = true;
                                    
                                    ToolStripMenuItem m = mt.MenuItem as ToolStripMenuItem;

                                    if (m != null)
									    m.DropDownOpening += LocalMenuPopupEventHandler;
								}
                            }
                        } // end if
                    } // end if

                    menu_item.Visible = curr_item.Visible;
                    menu_item.Checked = curr_item.Check;
                    // The click and popup dispatchers cast Tag back to EMenuItems, so Tag must
                    // stay this boxed int.
                    menu_item.Tag = (int)curr_item.ItemAlias;

                    m_menu_table.Insert((int)curr_item.ItemAlias, ControlToolBarAccess(menu_item, l));
                }
            }
            catch (Exception mgmce)
            {
                Framework.ExceptionHandler(mgmce, "Load Configuration Data", "MenuControl", "Constructor", Framework.EExceptionPriority.LOW);
            } // end catch

            m_top_menu.Dock = System.Windows.Forms.DockStyle.Top;
            m_top_menu.TabIndex = 0;

            // Needed to clear the highlight on disabled top-level items. See
            // m_top_menu_MouseLeave.
            m_top_menu.MouseLeave+=new System.EventHandler(this.m_top_menu_MouseLeave);

            List<EMenuItems> menu_tree  = new List<EMenuItems>();
            List<string> menu_tree_name = new List<string>();

            // First pass: adds the top-level menus in table order. Index m in menu_tree therefore
            // matches index m in m_top_menu.Items, and the second pass relies on that.
            for (int m = 0; m < m_menu_entries.Length; m++)
            {
                if (m_menu_entries[m].ItemAlias == m_menu_entries[m].TreeName )
                {
                    m_top_menu.Items.Add ( m_menu_table[(int)m_menu_entries[m].ItemAlias].MenuItem );
                    
                    menu_tree.Add ( m_menu_entries[m].TreeName );
                    menu_tree_name.Add ( m_menu_entries[m].ItemName );
                } // end if
            } // end for local menu items

            // Second pass: adds every entry whose parent is a top-level menu, in table order.
            for (int m = 0; m < menu_tree.Count; m++)
            {
                for ( int n = 0; n < m_menu_entries.Length; n++)
                {
                    if ( m_menu_entries[n].ItemAlias != menu_tree[m] && 
                         m_menu_entries[n].TreeName == menu_tree[m] )
                    {
                        ((ToolStripMenuItem)m_top_menu.Items[m]).DropDownItems.Add ( m_menu_table[(int)m_menu_entries[n].ItemAlias].MenuItem );
                    } // end if
                } // end for local menu items
            } // end for menu tree

            // Third pass: handles entries whose parent is not a top-level menu, such as
            // FILE_WORKSPACE_NEW under FILE_WORKSPACE under FILE. Only one further level is
            // supported. A fourth level would find no matching top-level tree, and the item would
            // never be added.
            for (int o = 0; o < m_menu_entries.Length; o++)
            {
                // When the loop ends with tree_found equal to menu_tree.Count, the entry's parent
                // is not a top-level menu.
                int tree_found = 0;
                for (tree_found = 0; tree_found < menu_tree.Count; tree_found++ )
                {
                    if ( m_menu_entries[o].TreeName == menu_tree[tree_found] )
                        break;
                } // end for menu tree (all found)

                if ( tree_found == menu_tree.Count )
                {
                    // Finds the descriptor of this entry's parent.
                    for (int p = 0; p < m_menu_entries.Length; p++)
                    {
                        if ( m_menu_entries[p].ItemAlias == m_menu_entries[o].TreeName )
                        {
                            for ( int q = 0; q < menu_tree.Count; q++)
                            {
                                if ( m_menu_entries[p].TreeName == menu_tree[q] )
                                {
                                    for ( int r = 0; r < menu_tree.Count; r++)
                                    {
                                        if ( m_menu_entries[p].TreeName == menu_tree[r] )
                                        {
                                            // Finds the parent and the grandparent by their
                                            // displayed text, not by reference. Their captions
                                            // must therefore be unique: each top-level caption,
                                            // and each submenu caption within its drop-down.
                                            // Renaming either before this runs would also break
                                            // the match.
                                            for ( int s = 0; s < m_top_menu.Items.Count; s++)
                                            {
                                                ToolStripMenuItem tmi = (ToolStripMenuItem)m_top_menu.Items[s];

                                                if (tmi.Text == menu_tree_name[r])
                                                {
                                                    for ( int t = 0; t < tmi.DropDownItems.Count; t++)
                                                    {
                                                        if ( tmi.DropDownItems[t].Text == m_menu_entries[p].ItemName )
                                                        {
                                                        ((ToolStripMenuItem)tmi.DropDownItems[t]).DropDownItems.Add ( m_menu_table[(int)m_menu_entries[o].ItemAlias].MenuItem );
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            } // end for local menu items
                            // Only the first descriptor with a matching alias is used.
                            break;
                        } // end if
                    } // end for local menu items
                } // end if
            } // end for local menu items
        }

        #endregion

        #region Class Methods (Public)

        /// <summary>
        /// all the work to be done when a text window is to be closed
        /// will check object type and remove the menu entries of its window number
        /// </summary>
        /// <param name="sender">
        /// object to be checked for the window number
        /// </param>
        public static void Close(object sender)
        {
            // Any exception here is swallowed, so a failed close leaves no trace.
            try
            {
                // Senders of an unknown type map to -1. That window number has no state table, so
                // nothing is removed, but the instance count still drops.
                int window_number = 0;

                lock (m_lock_menu)
                {
                    // look at the sender and determine window_number to be used
                    if (sender is APIThread)
                    {
                        window_number = ((APIThread)sender).WindowNumber;
                    }
                    else
                        if (sender is TraceFunctionWindow ||
                            sender is MasterFunctionWindow ||
                            sender is NegativeTesterFunctionWindow ||
                            sender is ScriptFunctionWindow ||
                            sender is StartPage)
                        {
                            window_number = ((FunctionWindow)sender).WindowNumber;
                        }
                    else
                        if (sender is Framework)
                        {
                            window_number = Framework.WindowNumber;
                        }
                    else
                        if (sender is Workspace)
                        {
                            window_number = ((Workspace)sender).WindowNumber;
                        }
                    else
                    {
                        window_number = -1;
                    } // end if else if else if /...

                    // Removes the state table for that window. Its state is lost, and a later
                    // CreateMenuInstance for the same number rebuilds it from defaults.
                    for (int i = 0; i < m_menu_container.Count; i++)
                    {
                        if (m_menu_container[i].WindowNumber == window_number)
                        {
                            m_menu_container.RemoveAt(i);
                        }
                    }
                } // end lock

                // Handlers are unregistered before the count drops. The count never goes below
                // zero.
                lock (m_lock_instance_count)
                {
                    UnRegisterEventHandler(sender);

                    if (m_instance_count > 0)
                    {
                        m_instance_count--;
                    }
                } // end lock
            }
            catch (Exception)
            {
            } // end catch
        } // end

		/// <summary>
		/// Creating an object instance of the connection controls
		/// A change of the enum may induce changes in the configuration file
		/// for which enum items are visible at a command
		/// </summary>
		/// <param name="windowNumber">window number denoting the menu visible</param>
		/// <param name="typeOfControl">type of toolbar/menu to be drawn (EToolType)</param>
		/// <returns>the menu controler instance</returns>
		public static MenuManager CreateMenuInstance(int windowNumber, EMenuType typeOfControl)
		{
            // Only the first call builds the shared manager. Later calls just add a state table
            // for their window and raise the count.
            MenuManager return_value;

			lock (m_lock_instance_count)
			{
				if ((m_instance_count == 0) && (m_this_menu_control == null))
				{
					m_this_menu_control          = new MenuManager();
				} // end if

                CreateMenuTable(windowNumber, typeOfControl);
                m_instance_count++;

                return_value = m_this_menu_control;
			} // end of lock

			return (return_value);
		} // CreateMenuInstance

		/// <summary>
		/// Creating an object instance of the connection controls
		/// A change of the enum may induce changes in the configuration file
		/// for which enum items are visible at a command
		/// </summary>
		/// <param name="windowNumber">window number denoting the menu visible</param>
		/// <param name="typeOfControl">type of toolbar/menu to be drawn (EToolType)</param>
		/// <returns>the menu controler instance</returns>
		public static MenuManager CreateMenuInstance(ToolBarControl toolbar_control, List<MenuManagerToolbarTranslation> translation_table, int windowNumber, EMenuType typeOfControl)
		{
            // This overload wires up the toolbar only when it is the first call. After that, the
            // arguments toolbar_control and translation_table are ignored.
            MenuManager return_value;

            lock (m_lock_instance_count)
			{
				if ((m_instance_count == 0) && (m_this_menu_control == null))
				{
					m_toolbar_control = toolbar_control;
                    // The translation table is copied, so the caller can change its list
                    // afterwards.
                    m_toolbar_access = new List<MenuManagerToolbarTranslation>();

                    for (int i = 0; i < translation_table.Count; i++)
                    {
                        m_toolbar_access.Add(translation_table[i]);
                    }

					m_this_menu_control = new MenuManager();
                    // The table is only read inside the constructor, through ControlToolBarAccess.
                    // Each table entry keeps its own toolbar mapping afterwards.
                    m_toolbar_access = null;
				} // end if

                // Runs on every call, but does nothing if the window number already has a table.
                CreateMenuTable(windowNumber, typeOfControl);
                m_instance_count++;

                return_value = m_this_menu_control;
			} // end of lock

			return (return_value);
		} // CreateMenuInstance


        /// <summary>
        /// finding descriptor table entry
        /// </summary>
        /// <param name="command"></param>
        /// <param name="menu_item"></param>
        /// <returns></returns>
        static MenuManagerTableEntry ControlToolBarAccess(ToolStripItem command, int menu_item)
        {
            // menu_item is the descriptor index, which equals the EMenuItems value. It is compared
            // numerically with MenuItemName.
            MenuManagerTableEntry return_value = new MenuManagerTableEntry();
            return_value.MenuItem = command;
        
            // is toolbar to be controlled too?
            if (m_toolbar_control != null && m_toolbar_access != null)
            {
            	for (int i=0;i<m_toolbar_access.Count ;i++)
				{
                    if (((int)m_toolbar_access[i].MenuItemName) == menu_item)
                    {
                        return_value.ToolbarItemName = m_toolbar_access[i].ToolbarItemName;
                        return (return_value);
                    } // end if
                } // end for each menu item
            }
            
            // Items without a mapped button get BUTTON_INDEX_DISABLED. ControlToolBar treats that
            // value as "no button" and skips the item.
            return_value.ToolbarItemName = ToolBarControl.EButtonIndex.BUTTON_INDEX_DISABLED;

            return (return_value);
        } // end ControlToolBarAccess

        /// <summary>
        /// function implementing menu communication to toolbar
        /// </summary>
        /// <param name="menuItem"> the menu item to be controlled</param>
        /// <param name="item_state">the state to be named (state will be dasabled in toolbar)</param>
        /// <param name="window_number">window number being assigned with</param>
        static void ControlToolBar(EMenuItems menuItem, bool item_state, int window_number)
        {
            // is toolbar to be controlled too?
            if (m_toolbar_control != null && m_menu_table[(int)menuItem].ToolbarItemName != ToolBarControl.EButtonIndex.BUTTON_INDEX_DISABLED)
            {
                // Only items mapped to a toolbar button reach this point, and the button follows
                // the menu's enabled state for the given window.
                if (item_state == true)
                {
                    m_toolbar_control.EnableButton(new ToolBarControl.EButtonIndex[] {m_menu_table[(int)menuItem].ToolbarItemName }, window_number);
                }
                else
                {
                    m_toolbar_control.DisableButton(new ToolBarControl.EButtonIndex[] {m_menu_table[(int)menuItem].ToolbarItemName }, window_number);
                } // endif
            } // end if
        } // end ControlToolBar

        /// <summary>
        /// creates the menu state table for a window number unless it already exists
        /// </summary>
        /// <param name="window_number">window number 0 (framework) 1(window/source) >= 2 test view number </param>
        /// <param name="type_of_control">menu type -type of toolbar/menu to be drawn</param>
        static void CreateMenuTable(int window_number, EMenuType type_of_control)
        {
            // Returns without changes if the window already has a table. Its type is then not
            // re-read, even if type_of_control differs.
            for (int checkpoint = 0; checkpoint < m_menu_container.Count; checkpoint++)
            {
                if (m_menu_container[checkpoint].WindowNumber == window_number)
                {
                    return;
                }
            }

            MenuManagerItemTable new_table = new MenuManagerItemTable(window_number);

            // calculate the number of a new window and assign pointer
            // into the static table for the specific window number
            if (window_number == 0)
            {
                for (int i = 0; i < (int)EMenuItems.LAST_MENU_ITEM; i++)
                {
                    MenuManagerItemStatus new_element = new MenuManagerItemStatus();

                    new_element.Visible = m_menu_entries[i].Visible;
                    new_element.Check = m_menu_entries[i].Check;

                    if (m_menu_entries[i].Owner == EMenuOwner.OwnerFramework)
                    {
                        new_table.MenuItemPopupNeeded |= m_menu_entries[i].PopupEventNeeded;
                    }

                    new_table.Items.Add(new_element);
                }
            }
            else
            {
                try
                {
                    int frame_element;
                    // Other windows copy the current visible and checked state from window 0's
                    // table. Changes made to window 0 before this call are therefore inherited.
                    // Window 1 collects popups from OwnerWorkspace entries, and windows 2 and up
                    // from OwnerFunctionWindow entries.
                    if ((frame_element = GetIndex(0)) >= 0)
                    {
                        // copy visible entries from the framework table
                        for (int i = 0; i < (int)EMenuItems.LAST_MENU_ITEM; i++)
                        {
                            MenuManagerItemStatus new_element = new MenuManagerItemStatus();

                            new_element.Visible = m_menu_container[frame_element].Items[i].Visible;
                            new_element.Check = m_menu_container[frame_element].Items[i].Check;

                            if ((m_menu_entries[i].Owner == EMenuOwner.OwnerWorkspace && window_number == 1) ||
                                (m_menu_entries[i].Owner == EMenuOwner.OwnerFunctionWindow && window_number >= 2))
                            {
                                new_table.MenuItemPopupNeeded |= m_menu_entries[i].PopupEventNeeded;
                            }

                            new_table.Items.Add(new_element);
                        }
                    }
                    else
                    {
                        // With no window 0 table yet, the catch below logs this and falls back to
                        // the descriptor defaults.
                        throw new ArgumentOutOfRangeException("Main menu not available.");
                    }
                }
                catch (ArgumentOutOfRangeException aoore)
                {
                    Framework.ExceptionHandler(aoore, null, "MenuControl", "static private void CreateMenuTable (int windowNumber, EMenuType typeOfControl)", Framework.EExceptionPriority.LOW);
                    for (int i = 0; i < (int)EMenuItems.LAST_MENU_ITEM; i++)
                    {
                        MenuManagerItemStatus new_element = new MenuManagerItemStatus();

                        new_element.Visible = m_menu_entries[i].Visible;
                        new_element.Check = m_menu_entries[i].Check;

                        if ((m_menu_entries[i].Owner == EMenuOwner.OwnerWorkspace && window_number == 1) ||
                            (m_menu_entries[i].Owner == EMenuOwner.OwnerFunctionWindow && window_number >= 2))
                        {
                            new_table.MenuItemPopupNeeded |= m_menu_entries[i].PopupEventNeeded;
                        }

                        new_table.Items.Add(new_element);
                    }
                }
            }

            /// state dependant enabling or disabling menus
            bool exception_catched = false;
            // The enabled state always comes from the descriptor column for the window type, never
            // from window 0.
            for (int i = 0; i < ( int ) EMenuItems.LAST_MENU_ITEM; i++)
            {
                switch (type_of_control)
                {
                    case EMenuType.TypeFramework:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledFramework;
                        break;
                    case EMenuType.TypeWorkspace:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledWorkspace;
                        break;
                    case EMenuType.TypeStartPage:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledStartpage;
                        break;
                    case EMenuType.TypeTracer:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledTracer;
                        break;
                    case EMenuType.TypeTracerLog:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledTracerLog;
                        break;
                    case EMenuType.TypeMaster:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledMaster;
                        break;
                    case EMenuType.TypeNegativeTester:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledNegativeTester;
                        break;
                    case EMenuType.TypeScript:
                        new_table.Items[i].Enabled = m_menu_entries[i].EnabledScript;
                        break;
                    default:
                        // For an unknown type, Enabled keeps its default value, and the failure is
                        // logged once after the loop.
                        exception_catched = true;
                        break;
                } // end of switch
            } // end for

            if (exception_catched == true)
            {
                Framework.ExceptionHandler(null, "Setup menu items", "MenuControl", "static private void CreateMenuTable (int windowNumber, EMenuType typeOfControl)", Framework.EExceptionPriority.LOW);
            }

            // The table is added only when fully built, so dispatch never sees a partial table.
            m_menu_container.Add(new_table);
        } // end CreateMenuTable

        /// <summary>
        /// find the window number in the table
        /// </summary>
        /// <param name="window_number">
        /// desired window number
        /// </param>
        /// <returns>
        /// index and -1 if not found with win number
        /// </returns>
        static int GetIndex(int window_number)
        {
            // Linear search. Window numbers are expected to be unique in the container, and the
            // first match wins.
            for (int search = 0; search < m_menu_container.Count; search++)
            {
                if (m_menu_container[search].WindowNumber == window_number)
                {
                    return (search);
                } // end if
            } // end of search in current list
            return (-1);
        } // end of GetIndex

        /// <summary>
        /// Refresh all menus if window focus changed
        /// enabled or disable visibility as set by MenuItemVisible
        /// </summary>
        static void Refresh()
        {
            // The caller must hold m_lock_menu. This method does not lock.
            int winPos;

            if ((winPos = GetIndex(m_active_window)) >= 0)
            {
                // change all menu items with regard to the active window
                for (int localMenu = 0; localMenu < (int)EMenuItems.LAST_MENU_ITEM; localMenu++)
                {
                    
                    // Skips separators, which cannot be cast to ToolStripMenuItem.
                    if (m_menu_table[localMenu].MenuItem as ToolStripMenuItem != null && m_menu_table[localMenu].MenuItem as ToolStripMenuItem  != null)
                    {
                        ((ToolStripMenuItem)m_menu_table[localMenu].MenuItem).Visible = m_menu_container[winPos].Items[localMenu].Visible;
                        ((ToolStripMenuItem)m_menu_table[localMenu].MenuItem).Enabled = m_menu_container[winPos].Items[localMenu].Enabled;
                        ((ToolStripMenuItem)m_menu_table[localMenu].MenuItem).Checked = m_menu_container[winPos].Items[localMenu].Check;
                    }
                    // The toolbar is updated for every index, separators included. Separators have
                    // no mapped button, so nothing happens for them.
                    ControlToolBar((EMenuItems)localMenu, m_menu_container[winPos].Items[localMenu].Enabled, m_active_window);
                } // end for
            }
            else
            {
                try
                {
                    // Thrown only so it can be logged through the normal handler. It means the
                    // active window has no state table.
                    throw new ArgumentOutOfRangeException("Number of menu entries does not match.");
                }
                catch (ArgumentOutOfRangeException aoore)
                {
                    Framework.ExceptionHandler(aoore, null, "MenuControl", "static private void Refresh ()", Framework.EExceptionPriority.HIGH);
                }
            } // end if
        }


        #endregion

        #region Class Methods (Private)

        /// <summary>
        /// an app calls this function to register an event handler
        /// which is called when
        /// - when a menu item is clicked to handle the event which
        ///   is offered by the class
        /// - if a menu item is to be redrawn to set its state
        /// </summary>
        /// <param name="sender">object of calling function</param>
        public static void RegisterEventHandler(object sender)
        {
            // The click handler is always replaced. The popup handler is set only if this window's
            // items need one and none is set yet, so the first registration keeps it.
            lock (m_lock_menu_register)
            {
                // Function windows are matched by their own WindowNumber. The framework is matched
                // by the static Framework.WindowNumber.
                if ((sender is MasterFunctionWindow) ||
                    (sender is NegativeTesterFunctionWindow) ||
                    (sender is TraceFunctionWindow) ||
                    (sender is ScriptFunctionWindow))
                {
                    for (int searchmca = 0; searchmca < m_menu_container.Count; searchmca++)
                    {
                        if (m_menu_container[searchmca].WindowNumber == ((FunctionWindow)sender).WindowNumber)
                        {
                            m_menu_container[searchmca].MenuItemClick = new MenuItemClickEvent(((FunctionWindow)sender).MenuEventHandler);

                            if (m_menu_container[searchmca].MenuItemPopupNeeded == true && m_menu_container[searchmca].MenuItemPopup == null)
                            {
                                m_menu_container[searchmca].MenuItemPopup = new MenuItemPopupEvent(((FunctionWindow)sender).MenuPopupEventHandler);
                            } // end if
                        }
                    } // end for
                }
                else
                    if (sender is Framework)
                    {
                        for (int searchmca = 0; searchmca < m_menu_container.Count; searchmca++)
                        {
                            if (m_menu_container[searchmca].WindowNumber == Framework.WindowNumber)
                            {
                                m_menu_container[searchmca].MenuItemClick = new MenuItemClickEvent(((Framework)sender).MenuEventHandler);

                                if (m_menu_container[searchmca].MenuItemPopupNeeded == true && m_menu_container[searchmca].MenuItemPopup == null)
                                {
                                    m_menu_container[searchmca].MenuItemPopup = new MenuItemPopupEvent(((Framework)sender).MenuPopupEventHandler);
                                } // end if
                            }
                        } // end for
                    }
                    else
                        if (sender is Workspace)
                        {
                            for (int searchmca = 0; searchmca < m_menu_container.Count; searchmca++)
                            {
                                if (m_menu_container[searchmca].WindowNumber == ((Workspace)sender).WindowNumber)
                                {
                                    m_menu_container[searchmca].MenuItemClick = new MenuItemClickEvent(((Workspace)sender).MenuEventHandler);

                                    if (m_menu_container[searchmca].MenuItemPopupNeeded == true && m_menu_container[searchmca].MenuItemPopup == null)
                                    {
                                        m_menu_container[searchmca].MenuItemPopup = new MenuItemPopupEvent(((Workspace)sender).MenuPopupEventHandler);
                                    } // end if
                                }
                            } // end for
                        } // end if

                // end if else if
            } // end of lock
        } // end RegisterEventHandler

        /// <summary>
        /// an app calls this function to unregister an event handler
        /// class will not call any event further on process changes
        /// of a menu item update
        /// </summary>
        /// <param name="sender">object of calling function</param>
        public static void UnRegisterEventHandler(object sender)
        {
            // After this call, clicks and popups are no longer routed to this window, but its
            // state table is kept.
            lock (m_lock_menu_register)
            {
                if ((sender is MasterFunctionWindow) ||
                    (sender is NegativeTesterFunctionWindow) ||
                    (sender is TraceFunctionWindow) ||
                    (sender is ScriptFunctionWindow))
                {
                    for (int searchmca = 0; searchmca < m_menu_container.Count; searchmca++)
                    {
                        if (m_menu_container[searchmca].WindowNumber == ((FunctionWindow)sender).WindowNumber)
                        {
                            m_menu_container[searchmca].MenuItemClick = null;
                            if (m_menu_container[searchmca].MenuItemPopupNeeded == true)
                            {
                                m_menu_container[searchmca].MenuItemPopup = null;
                            } // end if
                        }
                    } // end for
                }
                else
                    if (sender is Framework)
                    {
                        for (int searchmca = 0; searchmca < m_menu_container.Count; searchmca++)
                        {
                            if (m_menu_container[searchmca].WindowNumber == Framework.WindowNumber)
                            {
                                m_menu_container[searchmca].MenuItemClick = null;
                                if (m_menu_container[searchmca].MenuItemPopupNeeded == true)
                                {
                                    m_menu_container[searchmca].MenuItemPopup = null;
                                } // end if
                            }
                        } // end for
                    }
                    else
                        if (sender is Workspace)
                        {
                            for (int searchmca = 0; searchmca < m_menu_container.Count; searchmca++)
                            {
                                if (m_menu_container[searchmca].WindowNumber == ((Workspace)sender).WindowNumber)
                                {
                                    m_menu_container[searchmca].MenuItemClick = null;

                                    if (m_menu_container[searchmca].MenuItemPopupNeeded == true)
                                    {
                                        m_menu_container[searchmca].MenuItemPopup = null;
                                    } // end if
                                }
                            } // end for
                        } // end if

                // end if else if
            } // end of lock
        } // end UnRegisterEventHandler

        /// <summary>
        /// Disables all menu items with respect to mode
        /// </summary>
        /// <param name="window_number">
        /// desired destination for state restore
        /// </param>
        public void MenuItemDisableAll(int window_number)
        {
            // The same request repeats once per state table, because window_number does not depend
            // on i.
            for (int i = 0; i < m_menu_container.Count; i++)
            {
                Dictionary<EMenuItems, bool> changed_items = new Dictionary<EMenuItems, bool>();
                for (int j = 0; j < (int)EMenuItems.LAST_MENU_ITEM; j++)
                {
                    changed_items.Add((EMenuItems)j, false);
                }
                // call long method with disable request through dictionary
                MenuItemEnable(changed_items, window_number);
            }
        }

        /// <summary>
        /// Enables all menu items with respect to mode
        /// </summary>
        /// <param name="window_number">
        /// desired destination for state restore
        /// </param>
        public void MenuItemEnableAll(int window_number)
        {
            for (int i = 0; i < m_menu_container.Count; i++)
            {
                Dictionary<EMenuItems, bool> changed_items = new Dictionary<EMenuItems, bool>();
                for (int j = 0; j < (int)EMenuItems.LAST_MENU_ITEM; j++)
                {
                    changed_items.Add((EMenuItems)j, true);
                }
                // call long method with enable request through dictionary
                MenuItemEnable(changed_items, window_number);
            }
        }

        /// <summary>
        /// Lets MenuItemEnable re-post itself to the UI thread.
        /// </summary>
        delegate void MenuItemEnableDelegate(Dictionary<EMenuItems, bool> item_list, int window_number);

        /// <summary>
        /// function implementing menu modification
        /// </summary>
        /// <param name="item_list">dictionary list with key value being an enum which specifies the menu item and value the state to be rendered</param>
        /// <param name="window_number">window number being assigned with</param>
        public void MenuItemEnable(Dictionary<EMenuItems, bool> item_list, int window_number)
        {
            // ToolStrip items may only be changed on the thread that owns the strip. BeginInvoke
            // returns at once, so the change happens after this call returns.
            if (m_top_menu.InvokeRequired == true)
            {
                m_top_menu.BeginInvoke(new MenuItemEnableDelegate(MenuItemEnable), new object [] { item_list, window_number });
                return;
            }

            lock (m_lock_menu)
            {
                // Monitor locks are re-entrant. If a handler triggered by this update calls back
                // on the same thread, it gets past the lock, and this flag sends it to the queue
                // instead of running nested.
                if (m_menu_update_in_progress == false)
                {
                    m_menu_update_in_progress = true;
                    foreach (KeyValuePair<EMenuItems, bool> item in item_list)
                    {
                        MenuItemEnable(item.Key, item.Value, window_number);
                    }
                    m_menu_update_in_progress = false;

                    // Only one queued request is taken here. That request's own pass takes the
                    // next one, so the queue empties as a chain of calls.
                    if (m_menu_update_queue.Count > 0)
                    {
                        MenuUpdateQueueItem item = m_menu_update_queue.Dequeue();

                        MenuItemEnable(item.m_menu_items, item.m_window_number);
                    }
                }
                else
                {
                    m_menu_update_queue.Enqueue(new MenuUpdateQueueItem(item_list, window_number));                    
                }
            }

        } // end MenuItemEnable

        /// <summary>
        /// Implementing menu visibility state of all menu items
        /// Decission is depending on state and current window
        /// (therefore disabling the visible flag has no meaning if other window gets
        /// focus and toolbar changes)
        /// To render a message the desired window number results in
        /// recalculating the menu and notify the menu controler that wants to render this
        /// </summary>
        /// <param name="windowNumber">window number to be assigned with</param>
        public void MenuItemVisibleAll(int windowNumber)
        {
            // Makes every item visible again, both in the stored state and, for the active window,
            // on screen. The enabled and checked flags are left unchanged.
            lock (m_lock_menu)
            {
                int winPos;

                if ((winPos = GetIndex(windowNumber)) >= 0)
                {
                    // second change menu array of all elements
                    if (windowNumber == 0)
                    {
                        for (int i = 0; i < m_menu_container.Count; i++)
                        {
                            for (int j = 0; j < (int)EMenuItems.LAST_MENU_ITEM; j++)
                            {
                                m_menu_container[i].Items[j].Visible = true;
                            }

                            if (m_active_window == m_menu_container[i].WindowNumber)
                            {
                                for (int j = 0; j < (int)EMenuItems.LAST_MENU_ITEM; j++)
                                {
                                    m_menu_table[j].MenuItem.Visible = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < (int)EMenuItems.LAST_MENU_ITEM; j++)
                        {
                            m_menu_container[winPos].Items[j].Visible = true;
                        }
                        if (m_active_window == windowNumber)
                        {
                            for (int j = 0; j < (int)EMenuItems.LAST_MENU_ITEM; j++)
                            {
                                m_menu_table[j].MenuItem.Visible = true;
                            }
                        }
                    }
                }
            } // end of lock
        }

        /// <summary>
        /// function implementing visibility menu modification
        /// to enable a visibility first one has to create a container with
        /// method CreateMenuInstance()
        /// </summary>
        /// <param name="menu_item"> the menu item to be controlled</param>
        /// <param name="item_state">the state to be rendered</param>
        /// <param name="window_number">window number being assigned with</param>
        public void MenuItemVisible(EMenuItems menu_item, bool item_state, int window_number)
        {
            lock (m_lock_menu)
            {
                int winPos;

                if ((winPos = GetIndex(window_number)) >= 0)
                {
                    // A change on window 0 applies to every window's table. Other window numbers
                    // change only their own table.
                    if (window_number == 0)
                    {
                        for (int i = 0; i < m_menu_container.Count; i++)
                        {
                            // first change menu array of all elements
                            m_menu_container[i].Items[(int)menu_item].Visible = item_state;

                            // visible first in toolbar must be done here,
                            // enabling is done with refresh (in class) when widget has received the focus
                            if (m_active_window == m_menu_container[i].WindowNumber)
                            {
                                m_menu_table[(int)menu_item].MenuItem.Visible = item_state;
                            }
                        }
                    }
                    else
                    {
                        // first change menu array of the giving window number
                        m_menu_container[winPos].Items[(int)menu_item].Visible = item_state;

                        // visible first in toolbar must be done here,
                        // enabling is done with refresh (in class) when widget has received the focus
                        if (m_active_window == window_number)
                        {
                            m_menu_table[(int)menu_item].MenuItem.Visible = item_state;
                        }
                    }
                }
            } // end of lock
        }

        /// <summary>
        /// function implementing visibility menu modification
        /// to enable a visibility first one has to create a container with
        /// method CreateMenuInstance()
        /// </summary>
        /// <param name="item_list">the menu item to be controlled</param>
        /// <param name="window_number">window number being assigned with</param>
        public void MenuItemVisible(object[] item_list, int window_number)
        {
            lock (m_lock_menu)
            {
                try
                {
                    // item_list holds pairs: an EMenuItems or int value, then a bool. For example,
                    // { VIEW_TOOLBAR, true, VIEW_STATUSBAR, false } is two pairs. An odd length,
                    // or more pairs than there are menu items, is rejected and logged.
                    if (item_list.Length % 2 != 0 || item_list.Length / 2 > (int) EMenuItems.LAST_MENU_ITEM)
                    {
                        throw new ArgumentOutOfRangeException("Number of menu entries does not match.");
                    }
                    int winPos;

                    if ((winPos = GetIndex(window_number)) >= 0)
                    {
                        if (window_number == 0)
                        {
                            // Each table is updated first. The shared items follow only for the
                            // table of the active window.
                            for (int i = 0; i < m_menu_container.Count; i++)
                            {
                                int j = 0;
                                while (j < item_list.Length)
                                {
                                    // first change menu array of all elements
                                    m_menu_container[i].Items[(int)item_list[j]].Visible = (bool)item_list[j + 1];
                                    j += 2;
                                }
                                if (m_active_window == m_menu_container[i].WindowNumber)
                                {
                                    j = 0;
                                    while (j < item_list.Length)
                                    {
                                        m_menu_table[(int)item_list[j]].MenuItem.Visible = (bool)item_list[j + 1];
                                        j += 2;
                                    }
                                }
                            }
                        }
                        else
                        {
                            int j = 0;
                            while (j < item_list.Length)
                            {
                                // first change menu array of the giving window number
                                m_menu_container[winPos].Items[(int)item_list[j]].Visible = (bool)item_list[j + 1];
                                j += 2;
                            }
                            if (m_active_window == window_number)
                            {
                                j = 0;
                                while (j < item_list.Length)
                                {
                                    m_menu_table[(int)item_list[j]].MenuItem.Visible = (bool)item_list[j + 1];
                                    j += 2;
                                }
                            }
                        }
                    }
                }
                catch (ArgumentOutOfRangeException aoore)
                {
                    Framework.ExceptionHandler(aoore, null, "MenuControl", "public void MenuItemVisible(object [] itemList, int windowNumber)", Framework.EExceptionPriority.HIGH);
                }
            } // end of lock
        } // end of MenuItemVisible

        /// <summary>
        /// function implementing checked menu modification
        /// to enable / disable a checked flag first one has to create a container with
        /// method CreateMenuInstance()
        /// </summary>
        /// <param name="menu_item"> the menu item to be controlled</param>
        /// <param name="item_state">the state to be rendered</param>
        /// <param name="window_number">window number being assigned with</param>
        public void MenuItemChecked(EMenuItems menu_item, bool item_state, int window_number)
        {
            // Same pattern as MenuItemVisible. The cast below assumes menu_item is not a
            // separator.
            lock (m_lock_menu)
            {
                int winPos;

                if ((winPos = GetIndex(window_number)) >= 0)
                {
                    if (window_number == 0)
                    {
                        for (int i = 0; i < m_menu_container.Count; i++)
                        {
                            // first change menu array of all elements
                            m_menu_container[i].Items[(int)menu_item].Check = item_state;

                            // checked first in toolbar must be done here,
                            // enabling is done with refresh (in class) when widget has received the focus
                            if (m_active_window == m_menu_container[i].WindowNumber)
                            {
                                ((ToolStripMenuItem)m_menu_table[(int)menu_item].MenuItem).Checked = item_state;
                            }
                        }
                    }
                    else
                    {
                        // first change menu array of the giving window number
                        m_menu_container[winPos].Items[(int)menu_item].Check = item_state;

                        // checked first in toolbar must be done here,
                        // enabling is done with refresh (in class) when widget has received the focus
                        if (window_number == m_active_window)
                        {
                            ((ToolStripMenuItem)m_menu_table[(int)menu_item].MenuItem).Checked = item_state;
                        }
                    }
                }
            } // end of lock
        }

        /// <summary>
        /// function implementing checked menu modification
        /// to enable / disable a checked flag first one has to create a container with
        /// method CreateMenuInstance()
        /// </summary>
        /// <param name="item_list">the menu item to be controlled</param>
        /// <param name="window_number">window number being assigned with</param>
        public void MenuItemChecked(object[] item_list, int window_number)
        {
            lock (m_lock_menu)
            {
                try
                {
                    // Same pair layout and length check as MenuItemVisible(object[], int).
                    if (item_list.Length % 2 != 0 || item_list.Length / 2 > (int) EMenuItems.LAST_MENU_ITEM)
                    {
                        throw new ArgumentOutOfRangeException("Number of menu entries does not match.");
                    }
                    int winPos;

                    if ((winPos = GetIndex(window_number)) >= 0)
                    {
                        if (window_number == 0)
                        {
                            for (int i = 0; i < m_menu_container.Count; i++)
                            {
                                int j = 0;
                                while (j < item_list.Length)
                                {
                                    // first change menu array of all elements
                                    m_menu_container[i].Items[(int)item_list[j]].Check = (bool)item_list[j + 1];
                                    j += 2;
                                }

                                // checked first in toolbar must be done here,
                                // enabling is done with refresh (in class) when widget has received the focus
                                if (m_active_window == m_menu_container[i].WindowNumber)
                                {
                                    j = 0;
                                    while (j < item_list.Length)
                                    {
                                        ((ToolStripMenuItem)m_menu_table[(int)item_list[j]].MenuItem).Checked = (bool)item_list[j + 1];
                                        j += 2;
                                    }
                                }
                            }
                        }
                        else
                        {
                            int j = 0;
                            while (j < item_list.Length)
                            {
                                // first change menu array of the giving window number
                                m_menu_container[winPos].Items[(int)item_list[j]].Check = (bool)item_list[j + 1];
                                j += 2;
                            }

                            // checked first in toolbar must be done here,
                            // enabling is done with refresh (in class) when widget has received the focus
                            if (window_number == m_active_window)
                            {
                                j = 0;
                                while (j < item_list.Length)
                                {
                                    ((ToolStripMenuItem)m_menu_table[(int)item_list[j]].MenuItem).Checked = (bool)item_list[j + 1];
                                    j += 2;
                                }
                            }
                        }
                    }
                }
                catch (ArgumentOutOfRangeException aoore)
                {
                    Framework.ExceptionHandler(aoore, null, "MenuControl", "public void MenuItemChecked(object [] itemList, int windowNumber)", Framework.EExceptionPriority.HIGH);
                }
            } // end of lock
        }

        /// <summary>
        /// get a specific menu item state.
        /// only visible in preloaded windows!
        /// </summary>
        /// <param name="menu_item">the menu item to be retrieved</param>
        /// <param name="window_number">window number being assigned with</param>
        /// <returns>true when this entry has been found</returns>
        public bool MenuItemState(EMenuItems menu_item, int window_number)
        {
            // Reads the live shared item, not the stored state. It returns false when the window
            // is not active or has no table, whatever its stored enabled flag says.
            lock (m_lock_menu)
            {
                if (GetIndex(window_number) >= 0)
                {
                    if (window_number == 0)
                    {
                        for (int list = 0; list < m_menu_container.Count; list++)
                        {
                            if (m_active_window == m_menu_container[list].WindowNumber)
                            {
                                return (m_menu_table[(int)menu_item].MenuItem.Enabled);
                            }
                        }
                    }
                    else
                    {
                        if (m_active_window == window_number)
                        {
                            return (m_menu_table[(int)menu_item].MenuItem.Enabled);
                        }
                    }
                }
            } // end of lock

            return (false);
        } // end MenuItemState

        /// <summary>
        /// function implementing menu item rename
        /// </summary>
        /// <param name="menu_item"> the menu item to be controlled</param>
        /// <param name="item_name">the new name of the menu item</param>
        /// <param name="window_number">window number being assigned with</param>
        public static void MenuItemName(EMenuItems menu_item, string item_name, int window_number)
        {
            // The rename writes to the static descriptor table, so it applies to every window and
            // to tables created later. The text on screen changes only if the window is active.
            lock (m_lock_menu)
            {
                if (GetIndex(window_number) >= 0)
                {
                    if (window_number == 0)
                    {
                        for (int list = 0; list < m_menu_container.Count; list++)
                        {
                            if (m_active_window == m_menu_container[list].WindowNumber)
                            {
                                // rename menu item in the entry table
                                /////////////////////////////////////
                                // next time when creating a reload of the current window number
                                // it will reload from table so new names are visible
                                m_menu_entries[(int)menu_item].ItemName = item_name;

                                // rename menu item now in viewable menu entry
                                ((ToolStripMenuItem)m_menu_table[(int)menu_item].MenuItem).Text = item_name;
                            }
                        }
                    }
                    else
                    {
                        // rename menu item in the entry table
                        /////////////////////////////////////
                        // next time when creating a reload of the current window number
                        // it will reload from table so new names are visible
                        m_menu_entries[(int)menu_item].ItemName = item_name;

                        // rename menu item now in viewable menu entry
                        ((ToolStripMenuItem)m_menu_table[(int)menu_item].MenuItem).Text = item_name;
                    }
                }
            } // end of lock
        } // end MenuItemName

        /// <summary>
        /// function implementing menu modification
        /// </summary>
        /// <param name="menu_item"> the menu item to be controlled</param>
        /// <param name="item_state">the state to be rendered</param>
        /// <param name="window_number">window number being assigned with</param>
        void MenuItemEnable(EMenuItems menu_item, bool item_state, int window_number)
        {
            // The caller must hold m_lock_menu, or be the dictionary overload running on the UI
            // thread.
            int winPos;

            if ((winPos = GetIndex(window_number)) >= 0)
            {
                // Window 0 sets the flag in every table. The shared item and toolbar follow
                // whenever the active window has a table in the container.
                if (window_number == 0)
                {
                    int i;
                    for (i = 0; i < m_menu_container.Count; i++)
                    {
                        // first change menu array of all elements
                        m_menu_container[i].Items[(int)menu_item].Enabled = item_state;
                    }
                    if (GetIndex(m_active_window) >= 0)
                    {
                        // now enable menu item in the entry table too
                        m_menu_table[(int)menu_item].MenuItem.Enabled = item_state;
                        ControlToolBar(menu_item, item_state, window_number);
                    }
                }
                else
                {
                    // first change menu array of the giving window number
                    m_menu_container[winPos].Items[(int)menu_item].Enabled = item_state;

                    // now enable menu item in the entry table too
                    if (m_active_window == window_number)
                    {
                        m_menu_table[(int)menu_item].MenuItem.Enabled = item_state;
                        ControlToolBar(menu_item, item_state, window_number);
                    }
                }
            }
        } // end MenuItemEnable

        /// <summary>
        /// this function implements the local menu event handler which poses a shell
        /// to call all registered handler from current menu window container
        /// </summary>
        /// <param name="sender">sending object identification</param>
        /// <param name="e">Argument</param>
        static void LocalMenuClickEventHandler(object sender, System.EventArgs e)
        {
            lock (m_lock_menu_event_handler)
            {
                // Tag holds the EMenuItems value set in the constructor.
                MenuItemClickArgs itemClicked = new MenuItemClickArgs((EMenuItems)((ToolStripMenuItem)sender).Tag);

                for (int i = 0; i < m_menu_container.Count; i++)
                {
                    // Only tables with a registered handler receive clicks.
                    if (m_menu_container[i].MenuItemClick != null)
                    {
                        // if the winNumber is gr 1 this is a foctionWindow
                        if (m_menu_container[i].WindowNumber > 1 &&
                            m_menu_entries[(int)((ToolStripMenuItem)sender).Tag].Owner == EMenuOwner.OwnerFunctionWindow)
                        {
                            m_menu_container[i].MenuItemClick(sender, itemClicked);
                        }
                        else
                        {
                            // Other items go to the table whose window number equals the owner's
                            // enum value, compared as an int. EMenuOwner values must therefore
                            // line up with the window numbers of their owners.
                            if (m_menu_container[i].WindowNumber == (int)m_menu_entries[(int)((ToolStripMenuItem)sender).Tag].Owner)
                            {
                                m_menu_container[i].MenuItemClick(sender, itemClicked);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// this function implements the local menu event handler which poses a shell
        /// to call all registered handler from current menu window container when
        /// the drop down of a menu item is opening
        /// </summary>
        /// <param name="sender">sending object identification</param>
        /// <param name="e">Argument</param>
        static void LocalMenuPopupEventHandler(object sender, System.EventArgs e)
        {
            ToolStripMenuItem sendMenuItem = ( ToolStripMenuItem)sender;

            lock (m_lock_menu_event_handler)
            {
                // sendMenuItem is the opening parent. Each child of it that needs a popup is
                // passed, one at a time, to every registered popup handler.
                for (int menu_table = 0; menu_table < m_menu_entries.Length; menu_table++)
                {
                    if (m_menu_entries[menu_table].TreeName == (EMenuItems)sendMenuItem.Tag &&
                        m_menu_entries[menu_table].PopupEventNeeded == true )
                    {
                        for (int i = 0; i < m_menu_container.Count; i++)
                        {
                            if (m_menu_container[i].MenuItemPopup != null)
                            {
                                m_menu_container[i].MenuItemPopup ( (ToolStripMenuItem)m_menu_table[menu_table].MenuItem );
                            } // end if
                        } // end for
                    } // end if
                } // end for
            }
        }


        /// <summary>
        /// A deferred call to MenuItemEnable. It holds the caller's dictionary, not a copy of it.
        /// </summary>
        class MenuUpdateQueueItem
        {
            public Dictionary<EMenuItems, bool> m_menu_items;
            public int m_window_number;

            public MenuUpdateQueueItem(Dictionary<EMenuItems, bool> menu_items, int window_number)
            {
                m_menu_items = menu_items;
                m_window_number = window_number;
            }
        }
        #endregion

        /// <summary>
        /// A disabled top-level item can stay drawn as selected after the mouse leaves. Turning it
        /// on and off again redraws it, and Enabled ends up false as before.
        /// </summary>
        private void m_top_menu_MouseLeave(object sender, EventArgs e)
        {
            ToolStripItemCollection tsic = m_top_menu.Items;

            for (int cp1 = 0;cp1 < tsic.Count; cp1++)
            {
                if (tsic[cp1].Selected && !tsic[cp1].Enabled)
                {
                    tsic[cp1].Enabled = true;
                    tsic[cp1].Enabled = false;
                }
            }
        }
    }

}

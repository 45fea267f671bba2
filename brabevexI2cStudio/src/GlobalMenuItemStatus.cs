/*
 * Tracks a status for each item of the application-wide menus and carries clicks on those items to
 * handlers. GlobalMenuItemStatus holds one dictionary per menu page, keyed by that page's enum,
 * and its constructor fills every dictionary with a starting status for each enum member. Clone,
 * Equals and GetHashCode all work over these six dictionaries. GlobalItemClickedEventArgs pairs a
 * clicked item, stored as an Object, with the top menu it belongs to. Its typed accessors unbox
 * the item only after checking that the top menu matches, and throw ArgumentException otherwise.
 */
using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Event arguments for a click on an item of the global menu.
    /// </summary>
    public class GlobalItemClickedEventArgs : EventArgs
    {
        /// <summary>
        /// The parameterless form leaves ClickedMenuItem null and TopMenuItem at FILE, the enum's
        /// zero value, until the properties are set.
        /// </summary>
        public GlobalItemClickedEventArgs()
        { }

        /// <summary>
        /// clicked_menu_item should box a member of the enum that belongs to clicked_top_menu;
        /// nothing checks this here, and a mismatch only shows when a typed accessor is read.
        /// </summary>
        public GlobalItemClickedEventArgs(
            Object clicked_menu_item,
            GlobalMenuItemStatus.TopMenuItems clicked_top_menu
            )
        {
            ClickedMenuItem = clicked_menu_item;
            TopMenuItem = clicked_top_menu;
        }

        /// <summary>
        /// Kept untyped so that one event args class can carry an item from any menu page; read it
        /// through the MenuItemAs... property that matches TopMenuItem.
        /// </summary>
        public Object ClickedMenuItem { get; set; }
        public GlobalMenuItemStatus.TopMenuItems TopMenuItem { get; set; }


        /// <summary>
        /// Return the clicked item explicitely as a File menu item.
        /// </summary>
        public GlobalMenuItemStatus.FileMenuItems MenuItemAsFileMenu
        {
            get
            {
                // The top menu is checked before the cast, so a wrong page gives an
                // ArgumentException instead of a cast error; Language.IsGerman chooses between the
                // German and the English message.
                if (this.TopMenuItem != GlobalMenuItemStatus.TopMenuItems.FILE)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Datei'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is no member of top menu 'File'.");
                    }
                }
                else
                {
                    // This is an unboxing: a null ClickedMenuItem throws NullReferenceException,
                    // and a boxed value of an unrelated type such as a string throws
                    // InvalidCastException.
                    return (GlobalMenuItemStatus.FileMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a Help menu item.
        /// </summary>
        public GlobalMenuItemStatus.HelpMenuItems MenuItemAsHelpMenu
        {
            get
            {
                // Same guard as the File accessor, here requiring TopMenuItems.HELP.
                if (this.TopMenuItem != GlobalMenuItemStatus.TopMenuItems.HELP)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Hilfe'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is no member of top menu 'Help'.");
                    }
                }
                else
                {
                    return (GlobalMenuItemStatus.HelpMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a Options menu item.
        /// </summary>
        public GlobalMenuItemStatus.OptionsMenuItems MenuItemAsOptionsMenu
        {
            get
            {
                // The Options accessor accepts TopMenuItems.ACCESS, because TopMenuItems has no
                // OPTIONS member; a click must be raised with ACCESS for this property to return.
                if (this.TopMenuItem != GlobalMenuItemStatus.TopMenuItems.ACCESS)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Optionen'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Options'.");
                    }
                }
                else
                {
                    return (GlobalMenuItemStatus.OptionsMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a Tools menu item.
        /// </summary>
        public GlobalMenuItemStatus.ToolsMenuItems MenuItemAsToolsMenu
        {
            get
            {
                // Same guard pattern, requiring TopMenuItems.TOOLS.
                if (this.TopMenuItem != GlobalMenuItemStatus.TopMenuItems.TOOLS)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Werkzeuge'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Tools'.");
                    }
                }
                else
                {
                    return (GlobalMenuItemStatus.ToolsMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a Language menu item.
        /// </summary>
        public GlobalMenuItemStatus.LanguageMenuItems MenuItemAsLanguageMenu
        {
            get
            {
                // Same guard pattern, requiring TopMenuItems.LANGUAGE; the Language page lists the
                // selectable UI languages.
                if (this.TopMenuItem != GlobalMenuItemStatus.TopMenuItems.LANGUAGE)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Sprache'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Language'.");
                    }
                }
                else
                {
                    return (GlobalMenuItemStatus.LanguageMenuItems)ClickedMenuItem;
                }
            }
        }

    }


    /// <summary>
    /// Represents the status of the standalone menu items.
    /// </summary>
    /// <remarks>
    /// Menu pages recognized:
    ///     File
    ///     Options
    ///     Tools
    ///     Help
    ///     Language
    /// </remarks>
    public class GlobalMenuItemStatus : IEquatable<GlobalMenuItemStatus>, ICloneable
    {

        /// <summary>
        /// Every new instance starts with the full default status table, so any object created here
        /// has all six dictionaries populated.
        /// </summary>
        public GlobalMenuItemStatus()
        {
            InitializeEnumDictionaries();
        }
        
        /// <summary>
        /// Public and mutable: callers read and change statuses directly by key. Setting any of
        /// these fields to null makes GetHashCode throw NullReferenceException.
        /// </summary>
        public Dictionary<TopMenuItems, MenuItemStatus> m_top_menu_items;

        /// <summary>
        /// One dictionary per menu page, each keyed by that page's enum; the constructor gives
        /// every enum member exactly one entry.
        /// </summary>
        public Dictionary<FileMenuItems, MenuItemStatus> m_file_menu_items;
        public Dictionary<OptionsMenuItems, MenuItemStatus> m_options_menu_items;
        public Dictionary<ToolsMenuItems, MenuItemStatus> m_tools_menu_items;
        public Dictionary<HelpMenuItems, MenuItemStatus> m_help_menu_items;
        public Dictionary<LanguageMenuItems, MenuItemStatus> m_language_menu_items;

        /// <summary>
        /// Create a deep copy of this object.
        /// </summary>
        public Object Clone()
        {
            // The default dictionaries built by the constructor are thrown away, because each of
            // the six fields is overwritten below with the result of DictionaryCloneSC on this
            // object's matching dictionary.
            GlobalMenuItemStatus local_obj = new GlobalMenuItemStatus();
            local_obj.m_file_menu_items = GenericContainerClone.DictionaryCloneSC<FileMenuItems, MenuItemStatus>(m_file_menu_items);
            local_obj.m_help_menu_items = GenericContainerClone.DictionaryCloneSC<HelpMenuItems, MenuItemStatus>(m_help_menu_items);
            local_obj.m_options_menu_items = GenericContainerClone.DictionaryCloneSC<OptionsMenuItems, MenuItemStatus>(m_options_menu_items);
            local_obj.m_tools_menu_items = GenericContainerClone.DictionaryCloneSC<ToolsMenuItems, MenuItemStatus>(m_tools_menu_items);
            local_obj.m_top_menu_items = GenericContainerClone.DictionaryCloneSC<TopMenuItems, MenuItemStatus>(m_top_menu_items);
            local_obj.m_language_menu_items = GenericContainerClone.DictionaryCloneSC<LanguageMenuItems, MenuItemStatus>(m_language_menu_items);
            // Returned as Object to satisfy ICloneable, so callers cast it back to
            // GlobalMenuItemStatus.
            return local_obj;
        }

        /// <summary>
        /// Create and fill the status dictionary of each menu page.
        /// </summary>
        private void InitializeEnumDictionaries()
        {
            #region "Top"
            // Dictionary.Add throws ArgumentException on a duplicate key, so each enum member may
            // be added only once per page.
            m_top_menu_items = new Dictionary<GlobalMenuItemStatus.TopMenuItems, MenuItemStatus>();
            // Every entry is created with false and an EnableState; on the top level only EDIT
            // starts as VISIBLE rather than ENABLED.
            m_top_menu_items.Add(TopMenuItems.FILE, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_top_menu_items.Add(TopMenuItems.EDIT, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_top_menu_items.Add(TopMenuItems.ACCESS, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_top_menu_items.Add(TopMenuItems.TOOLS, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_top_menu_items.Add(TopMenuItems.HELP, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_top_menu_items.Add(TopMenuItems.LANGUAGE, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            #endregion

            #region "File"
            m_file_menu_items = new Dictionary<GlobalMenuItemStatus.FileMenuItems, MenuItemStatus>();
            // NEW, OPEN, both trace data items, REGISTRATION and EXIT start ENABLED. CLOSE, the
            // save items, the workspace items and both recent lists start VISIBLE.
            m_file_menu_items.Add(FileMenuItems.NEW, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_file_menu_items.Add(FileMenuItems.OPEN, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_file_menu_items.Add(FileMenuItems.CLOSE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.SAVE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.SAVE_AS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.SAVE_ALL, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.TRACE_DATA, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_file_menu_items.Add(FileMenuItems.TRACE_DATA_OPEN, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_file_menu_items.Add(FileMenuItems.WORKSPACE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.WORKSPACE_NEW, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.WORKSPACE_OPEN, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.WORKSPACE_SAVE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.WORKSPACE_SAVE_AS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.RECENT_WORKSPACES, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.RECENT_FILES, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(FileMenuItems.REGISTRATION, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_file_menu_items.Add(FileMenuItems.EXIT, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            #endregion

            #region "Options"
            m_options_menu_items = new Dictionary<GlobalMenuItemStatus.OptionsMenuItems, MenuItemStatus>();
            // The only Options entry; GlobalItemClickedEventArgs ties this page to
            // TopMenuItems.ACCESS.
            m_options_menu_items.Add(OptionsMenuItems.REMOTE_SCHEDULERS, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            #endregion

            #region "Tools"
            m_tools_menu_items = new Dictionary<GlobalMenuItemStatus.ToolsMenuItems, MenuItemStatus>();
            // All six tools start ENABLED.
            m_tools_menu_items.Add(ToolsMenuItems.I2C_MEMORY_SLAVE, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_tools_menu_items.Add(ToolsMenuItems.DORLENEX_COMPILER, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_tools_menu_items.Add(ToolsMenuItems.DORLENEX_COMPOSER, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_tools_menu_items.Add(ToolsMenuItems.VESA_DDC, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_tools_menu_items.Add(ToolsMenuItems.JEDEC_SPD, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_tools_menu_items.Add(ToolsMenuItems.SMB_ARP, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            #endregion

            #region "Help"
            m_help_menu_items = new Dictionary<GlobalMenuItemStatus.HelpMenuItems, MenuItemStatus>();
            // All seven help items start ENABLED.
            m_help_menu_items.Add(HelpMenuItems.HELP_CONTENT, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_help_menu_items.Add(HelpMenuItems.HELP_ONLINE, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_help_menu_items.Add(HelpMenuItems.I2C_BUS_ORG, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_help_menu_items.Add(HelpMenuItems.I2C_API_DOC, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_help_menu_items.Add(HelpMenuItems.TECHNICAL_SUPPORT, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_help_menu_items.Add(HelpMenuItems.UPDATES, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_help_menu_items.Add(HelpMenuItems.ABOUT, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            #endregion

            #region "Language"
            m_language_menu_items = new Dictionary<GlobalMenuItemStatus.LanguageMenuItems, MenuItemStatus>();
            // Both language entries start ENABLED.
            m_language_menu_items.Add(LanguageMenuItems.ENGLISH, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_language_menu_items.Add(LanguageMenuItems.GERMAN, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            #endregion
        }

        #region "Enums"
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so FILE is the value of an
        /// unset TopMenuItem. A member added to any page enum gets no status until a matching Add
        /// is placed in InitializeEnumDictionaries.
        /// </summary>
        public enum TopMenuItems
        {
            FILE,
            EDIT,
            /// <summary>
            /// ACCESS is the top menu that MenuItemAsOptionsMenu requires.
            /// </summary>
            ACCESS,
            TOOLS,
            HELP,
            LANGUAGE
        }

        public enum FileMenuItems
        {
            NEW,
            OPEN,
            CLOSE,
            SAVE,
            SAVE_AS,
            SAVE_ALL,
            TRACE_DATA,
            TRACE_DATA_OPEN,
            WORKSPACE,
            WORKSPACE_NEW,
            WORKSPACE_OPEN,
            WORKSPACE_SAVE,
            WORKSPACE_SAVE_AS,
            RECENT_WORKSPACES,
            RECENT_FILES,
            REGISTRATION,
            EXIT,
        }

        public enum OptionsMenuItems
        {
            REMOTE_SCHEDULERS,
        }

        public enum ToolsMenuItems
        {
            I2C_MEMORY_SLAVE,
            DORLENEX_COMPILER,
            DORLENEX_COMPOSER,
            VESA_DDC,
            JEDEC_SPD,
            SMB_ARP,
        }

        public enum HelpMenuItems
        {
            HELP_CONTENT,
            HELP_ONLINE,
            I2C_BUS_ORG,
            I2C_API_DOC,
            TECHNICAL_SUPPORT,
            UPDATES,
            ABOUT,
        }

        public enum LanguageMenuItems
        {
            ENGLISH,
            GERMAN,
        }

        #endregion



        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it compares the six
        /// dictionaries pair by pair through GenericContainerEquals.DictionaryEquals and stops at
        /// the first page that differs; the top menu is compared last.
        /// </summary>
        public bool Equals(GlobalMenuItemStatus obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(obj, this)) return true;
            if (!GenericContainerEquals.DictionaryEquals(obj.m_file_menu_items, this.m_file_menu_items)) return false;
            if (!GenericContainerEquals.DictionaryEquals(obj.m_help_menu_items, this.m_help_menu_items)) return false;
            if (!GenericContainerEquals.DictionaryEquals(obj.m_options_menu_items, this.m_options_menu_items)) return false;
            if (!GenericContainerEquals.DictionaryEquals(obj.m_tools_menu_items, this.m_tools_menu_items)) return false;
            if (!GenericContainerEquals.DictionaryEquals(obj.m_language_menu_items, this.m_language_menu_items)) return false;
            if (!GenericContainerEquals.DictionaryEquals(obj.m_top_menu_items, this.m_top_menu_items)) return false;
            return true;
        }

        public override bool Equals(object obj)
        {
            // The as cast yields null for any other type, so such arguments compare unequal
            // through the null check in the typed overload.
            return Equals(obj as GlobalMenuItemStatus);
        }

        public override int GetHashCode()
        {
            // The hash uses only the six dictionary counts, shifted 4 bits apart and XORed, so
            // instances that differ only in item statuses share a hash. For the default table the
            // counts 6, 17, 1, 6, 7 and 2 give 6 ^ 272 ^ 256 ^ 24576 ^ 458752 ^ 2097152 = 2580502;
            // 17 << 4 reaches bit 8, where it cancels the Options count.
            return m_top_menu_items.Count ^
                    (m_file_menu_items.Count << 4) ^ (m_options_menu_items.Count << 8) ^
                    (m_tools_menu_items.Count << 12) ^ (m_help_menu_items.Count << 16) ^
                    (m_language_menu_items.Count << 20);
        }
    }
}

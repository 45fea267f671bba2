/*
 * Hosts the application's main menu strip and keeps it in step with two status objects: one for
 * global entries and one for local entries. After the designer code builds the item tree, every
 * menu item gets a Tag holding an enum value nested in GlobalMenuItemStatus or
 * LocalMenuItemStatus, and from then on that Tag is the only key used. Status dictionaries are
 * matched against the Tag to set Checked, Enabled and Visible. Clicks become GlobalMenuItemClicked
 * or LocalMenuItemClicked depending on which class declares the Tag's enum type. A flat list of
 * all menu items, built once by a recursive walk, is shared by the status updates and the click
 * wiring, and the two Perform methods let callers click an item by its enum value through the same
 * path.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Description of MenuControl.
    /// </summary>
    public class MenuControl : UserControl
    {
        #region [public]{properties}

        /// <summary>
        /// Hidden from the property grid and kept out of a host form's designer code, so the status
        /// objects are set only at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocalMenuItemStatus LocalMenuItemConfiguration
        {
            // Returns the stored object itself; changing its dictionaries later does not touch the
            // menu until the property is assigned again, because only the setter and
            // InitializeMenuItems apply it.
            get
            {
                return m_local_menu_items;
            }

            set
            {
                // Storing before applying keeps the getter and the menu in step; a null value is
                // stored, but UpdateLocalMenuItems then returns without changing any item.
                m_local_menu_items = value;
                UpdateLocalMenuItems(m_local_menu_items);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GlobalMenuItemStatus GlobalMenuItemConfiguration
        {
            get
            {
                return m_global_menu_items;
            }

            set
            {
                // Same as the local setter: stored first, then applied to every matching item;
                // null is stored and leaves the menu as it was.
                m_global_menu_items = value;
                UpdateGlobalMenuItems(m_global_menu_items);
            }
        }

        #endregion

        #region [internal]{methods}

        /// <summary>
        /// Finds the item whose Tag equals the given enum value anywhere in the tree and clicks it,
        /// so the click runs through m_tsmi_Click and OnMenuItemClicked. The event raised follows
        /// the Tag's declaring class, not which of the two Perform methods was called.
        /// </summary>
        internal void PerformGlobalItemClick(GlobalItemClickedEventArgs menu_item_args)
        {
            ToolStripItem clicked_item = SearchMenuItem(m_menustrip.Items, menu_item_args.ClickedMenuItem);
            if (clicked_item == null)
            {
                // The thrown type depends on the language: ArgumentException with the German text,
                // plain Exception with the English one, so a handler catching only
                // ArgumentException sees just the German case.
                if (Language.IsGerman)
                {
                    throw new System.ArgumentException("Angeklickte Werkzeugleisten-Schaltfläche ist keinem Menüpunkt zugeordnet.");
                }
                throw new System.Exception("Clicked toolbar button does not correspond to a menu control item.");
            }
            // PerformClick raises Click on the found item, so the shared handler runs just as for
            // a click by the user.
            clicked_item.PerformClick();
        }

        /// <summary>
        /// Same steps as PerformGlobalItemClick, with the enum value taken from
        /// LocalItemClickedEventArgs; the search matches on the Tag alone.
        /// </summary>
        internal void PerformLocalItemClick(LocalItemClickedEventArgs menu_item_args)
        {
            ToolStripItem clicked_item = SearchMenuItem(m_menustrip.Items, menu_item_args.ClickedMenuItem);
            if (clicked_item == null)
            {
                if (Language.IsGerman)
                {
                    throw new System.ArgumentException("Angeklickte Werkzeugleisten-Schaltfläche ist keinem Menüpunkt zugeordnet.");
                }
                throw new System.Exception("Clicked toolbar button does not correspond to a menu control item.");
            }
            clicked_item.PerformClick();
        }

        #endregion

        #region [public]{events}

        /// <summary>
        /// Raised by OnMenuItemClicked for items whose Tag enum is nested in LocalMenuItemStatus,
        /// except top-level TopMenuItems entries; the args carry the clicked enum value and the
        /// enum of its top menu.
        /// </summary>
        public event EventHandler<LocalItemClickedEventArgs> LocalMenuItemClicked;
        /// <summary>
        /// Raised the same way for Tags whose enum is nested in GlobalMenuItemStatus.
        /// </summary>
        public event EventHandler<GlobalItemClickedEventArgs> GlobalMenuItemClicked;

        #endregion

        #region [private]{fields}

        /// <summary>
        /// Flat, depth-first list of every ToolStripMenuItem in the strip, with separators
        /// excluded. It is built once, on first need, and never rebuilt, so items added to the
        /// strip later are neither wired for clicks nor reached by the status updates.
        /// </summary>
        private ToolStripItemCollection m_all_menu_items;
        /// <summary>
        /// Starts with default status objects, so InitializeMenuItems has something to apply before
        /// any caller sets the properties.
        /// </summary>
        private LocalMenuItemStatus m_local_menu_items = new LocalMenuItemStatus();
        private GlobalMenuItemStatus m_global_menu_items = new GlobalMenuItemStatus();

        #endregion

        // ===============================================================================

        #region [private]{methods}

        private void AttachEnumToMenuItem()
        {
            // File
            m_tsmi_file.Tag = GlobalMenuItemStatus.TopMenuItems.FILE;
            // The Tag is the key for every lookup in this class: SetMenuItems and SearchMenuItem
            // compare it with Equals, and OnMenuItemClicked reads its type. Every
            // ToolStripMenuItem in the tree needs one, because those calls use the Tag without a
            // null check. The enum's declaring class decides which event a click raises.
            m_tsmi_new.Tag = GlobalMenuItemStatus.FileMenuItems.NEW;
            m_tsmi_open.Tag = GlobalMenuItemStatus.FileMenuItems.OPEN;
            m_tsmi_close.Tag = GlobalMenuItemStatus.FileMenuItems.CLOSE;
            m_tsmi_save.Tag = GlobalMenuItemStatus.FileMenuItems.SAVE;
            m_tsmi_save_as.Tag = GlobalMenuItemStatus.FileMenuItems.SAVE_AS;
            m_tsmi_save_all.Tag = GlobalMenuItemStatus.FileMenuItems.SAVE_ALL;
            m_tsmi_workspace.Tag = GlobalMenuItemStatus.FileMenuItems.WORKSPACE;
            m_tsmi_workspace_new.Tag = GlobalMenuItemStatus.FileMenuItems.WORKSPACE_NEW;
            m_tsmi_workspace_open.Tag = GlobalMenuItemStatus.FileMenuItems.WORKSPACE_OPEN;
            m_tsmi_workspace_save.Tag = GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE;
            m_tsmi_workspace_save_as.Tag = GlobalMenuItemStatus.FileMenuItems.WORKSPACE_SAVE_AS;
            m_tsmi_trace_data.Tag = GlobalMenuItemStatus.FileMenuItems.TRACE_DATA;
            m_tsmi_trace_data_open.Tag = GlobalMenuItemStatus.FileMenuItems.TRACE_DATA_OPEN;
            // These three items and Print below carry LocalMenuItemStatus values even though the
            // File menu is tagged with a Global value, so their state comes from the local status
            // object and their clicks go to LocalMenuItemClicked.
            m_tsmi_trace_data_save.Tag = LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE;
            m_tsmi_trace_data_save_as.Tag = LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE_AS;
            m_tsmi_trace_data_export.Tag = LocalMenuItemStatus.FileMenuItems.TRACE_DATA_EXPORT;
            m_tsmi_recent_workspaces.Tag = GlobalMenuItemStatus.FileMenuItems.RECENT_WORKSPACES;
            m_tsmi_recent_files.Tag = GlobalMenuItemStatus.FileMenuItems.RECENT_FILES;
            m_tsmi_print.Tag = LocalMenuItemStatus.FileMenuItems.PRINT;
            m_tsmi_registration.Tag = GlobalMenuItemStatus.FileMenuItems.REGISTRATION;
            m_tsmi_exit.Tag = GlobalMenuItemStatus.FileMenuItems.EXIT;
            
            // Edit
            m_tsmi_edit.Tag = LocalMenuItemStatus.TopMenuItems.EDIT;
            m_tsmi_copy.Tag = LocalMenuItemStatus.EditMenuItems.COPY;
            m_tsmi_paste.Tag = LocalMenuItemStatus.EditMenuItems.PASTE;
            
            // Tracer
            m_tsmi_tracer.Tag = LocalMenuItemStatus.TopMenuItems.TRACER;
            m_tsmi_tracer_start.Tag = LocalMenuItemStatus.TracerMenuItems.START;
            m_tsmi_tracer_stop.Tag = LocalMenuItemStatus.TracerMenuItems.STOP;
            m_tsmi_tracer_clear.Tag = LocalMenuItemStatus.TracerMenuItems.CLEAR;
            m_tsmi_tracer_hardware.Tag = LocalMenuItemStatus.TracerMenuItems.HARDWARE;
            // Tracer and Master each have their own enum, so the same member name DORLENEX_PLUGIN
            // in TracerMenuItems and MasterMenuItems still identifies two different items.
            m_tsmi_tracer_dorlenex_plugin_manager.Tag = LocalMenuItemStatus.TracerMenuItems.DORLENEX_PLUGIN;
            m_tsmi_tracer_options.Tag = LocalMenuItemStatus.TracerMenuItems.TRACER_OPTIONS;
            
            // Master
            m_tsmi_master.Tag = LocalMenuItemStatus.TopMenuItems.MASTER;
            m_tsmi_master_start.Tag = LocalMenuItemStatus.MasterMenuItems.START;
            m_tsmi_master_stop.Tag = LocalMenuItemStatus.MasterMenuItems.STOP;
            m_tsmi_master_hardware.Tag = LocalMenuItemStatus.MasterMenuItems.HARDWARE;
            m_tsmi_master_options.Tag = LocalMenuItemStatus.MasterMenuItems.MASTER_OPTIONS;
            m_tsmi_master_dorlenex_plugin_manager.Tag = LocalMenuItemStatus.MasterMenuItems.DORLENEX_PLUGIN;

            // Script
            m_tsmi_script.Tag = LocalMenuItemStatus.TopMenuItems.SCRIPT;
            m_tsmi_script_start.Tag = LocalMenuItemStatus.ScriptMenuItems.START;
            m_tsmi_script_stop.Tag = LocalMenuItemStatus.ScriptMenuItems.STOP;
            m_tsmi_script_options.Tag = LocalMenuItemStatus.ScriptMenuItems.SCRIPT_OPTIONS;
            
            // Negative tester
            m_tsmi_neg_tester.Tag = LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER;
            m_tsmi_neg_tester_start.Tag = LocalMenuItemStatus.NegTesterMenuItems.START;
            m_tsmi_neg_tester_stop.Tag = LocalMenuItemStatus.NegTesterMenuItems.STOP;
            m_tsmi_neg_tester_clear.Tag = LocalMenuItemStatus.NegTesterMenuItems.CLEAR;
            m_tsmi_neg_tester_hardware.Tag = LocalMenuItemStatus.NegTesterMenuItems.HARDWARE;
            m_tsmi_neg_tester_options.Tag = LocalMenuItemStatus.NegTesterMenuItems.NEG_TESTER_OPTIONS;
            
            // ADC
            m_tsmi_adc.Tag = LocalMenuItemStatus.TopMenuItems.ADC;
            m_tsmi_adc_start.Tag = LocalMenuItemStatus.AdcMenuItems.START;
            m_tsmi_adc_manual_start.Tag = LocalMenuItemStatus.AdcMenuItems.START_MANUAL;
            m_tsmi_adc_stop.Tag = LocalMenuItemStatus.AdcMenuItems.STOP;
            m_tsmi_adc_clear.Tag = LocalMenuItemStatus.AdcMenuItems.CLEAR;
            m_tsmi_adc_options.Tag = LocalMenuItemStatus.AdcMenuItems.ADC_OPTIONS;

            // Options
            m_tsmi_options.Tag = GlobalMenuItemStatus.TopMenuItems.ACCESS;
            m_tsmi_remote_i2c_schedulers.Tag = GlobalMenuItemStatus.OptionsMenuItems.REMOTE_SCHEDULERS;
            
            // Tools
            m_tsmi_tools.Tag = GlobalMenuItemStatus.TopMenuItems.TOOLS;
            m_tsmi_i2c_memory_slave.Tag = GlobalMenuItemStatus.ToolsMenuItems.I2C_MEMORY_SLAVE;
            m_tsmi_dorlenex_compiler.Tag = GlobalMenuItemStatus.ToolsMenuItems.DORLENEX_COMPILER;
            m_tsmi_dorlenex_composer.Tag = GlobalMenuItemStatus.ToolsMenuItems.DORLENEX_COMPOSER;
            m_tsmi_vesa_ddc.Tag = GlobalMenuItemStatus.ToolsMenuItems.VESA_DDC;
            m_tsmi_jedec_spd.Tag = GlobalMenuItemStatus.ToolsMenuItems.JEDEC_SPD;
            m_tsmi_smb_arp.Tag = GlobalMenuItemStatus.ToolsMenuItems.SMB_ARP;

            // Help
            m_tsmi_help.Tag = GlobalMenuItemStatus.TopMenuItems.HELP;
            m_tsmi_content.Tag = GlobalMenuItemStatus.HelpMenuItems.HELP_CONTENT;
            m_tsmi_online_manual.Tag = GlobalMenuItemStatus.HelpMenuItems.HELP_ONLINE;
            m_tsmi_i2cbus_org.Tag = GlobalMenuItemStatus.HelpMenuItems.I2C_BUS_ORG;
            m_tsmi_i2capi_documentation.Tag = GlobalMenuItemStatus.HelpMenuItems.I2C_API_DOC;
            m_tsmi_technical_support.Tag = GlobalMenuItemStatus.HelpMenuItems.TECHNICAL_SUPPORT;
            m_tsmi_check_for_updates.Tag = GlobalMenuItemStatus.HelpMenuItems.UPDATES;
            m_tsmi_about_i2c_studio.Tag = GlobalMenuItemStatus.HelpMenuItems.ABOUT;

            // Language
            m_tsmi_language.Tag = GlobalMenuItemStatus.TopMenuItems.LANGUAGE;
            // English starts checked in InitializeComponent, and both items check themselves on
            // click; SetMenuItems also overwrites Checked from the global language dictionary
            // whenever the global status is applied.
            m_tsmi_english.Tag = GlobalMenuItemStatus.LanguageMenuItems.ENGLISH;
            m_tsmi_german.Tag = GlobalMenuItemStatus.LanguageMenuItems.GERMAN;
        }

        /// <summary>
        /// The list is passed by ref so that, while the shared field is still null, the recursive
        /// build fills the caller's field. Each call subscribes m_tsmi_Click once more on every
        /// item; it is called only from InitializeMenuItems, and a second call would make each
        /// click raise its event twice.
        /// </summary>
        private void AttachMenuItemClickEvent(ref ToolStripItemCollection menu_items)
        {
            if (menu_items == null)
            {
                BuildCompleteMenuItemList(m_menustrip.Items, ref menu_items);
            }

            foreach (ToolStripItem curritem in menu_items)
            {
                // Every entry built by BuildCompleteMenuItemList passes this test; the test keeps
                // the cast valid if the list ever holds other item kinds.
                if (curritem is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem)curritem).Click += new EventHandler(this.m_tsmi_Click);
                }
            }
        }

        /// <summary>
        /// Order matters: tags must exist before the status dictionaries are matched against them,
        /// and the flat list built during click wiring is then reused by both update calls. Global
        /// is applied before local, but because enum Equals needs the same enum type, neither
        /// overwrites the other's items.
        /// </summary>
        private void InitializeMenuItems()
        {
            AttachEnumToMenuItem();
            AttachMenuItemClickEvent(ref m_all_menu_items);
            UpdateGlobalMenuItems(m_global_menu_items);
            UpdateLocalMenuItems(m_local_menu_items);
        }

        /// <summary>
        /// Depth-first search that checks an item before its drop-down and returns the first match,
        /// or null when nothing at or below this collection matches. Example: searching
        /// LocalMenuItemStatus.TracerMenuItems.STOP first descends through File and finds nothing,
        /// then reaches Tracer and returns its Stop entry. MasterMenuItems.STOP never matches that
        /// item because its enum type differs.
        /// </summary>
        private ToolStripItem SearchMenuItem(ToolStripItemCollection menu_items, object searched_enum)
        {
            foreach (ToolStripItem currItem in menu_items)
            {
                if (currItem is ToolStripMenuItem)
                {
                    // The Tag is dereferenced without a null check, so an untagged menu item
                    // throws here.
                    if (currItem.Tag.Equals(searched_enum) && currItem.Tag.GetType() == searched_enum.GetType())
                    {
                        return currItem;
                    }
                    else if (((ToolStripMenuItem)currItem).DropDownItems.Count > 0)
                    {
                        // A match inside a drop-down ends the search; a null result moves on to
                        // the next sibling.
                        ToolStripItem found_item = SearchMenuItem(((ToolStripMenuItem)currItem).DropDownItems, searched_enum);
                        if (found_item != null)
                        {
                            return found_item;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// For each status entry, scans the whole flat list and applies Checked, Enabled and
        /// Visible to every item whose Tag equals the key. Entries with no matching item are
        /// ignored, and a null dictionary or list leaves the menu unchanged. The cost is the number
        /// of entries times the number of items.
        /// </summary>
        private void SetMenuItems<T_KEY>(Dictionary<T_KEY, MenuItemStatus> enum_items, ToolStripItemCollection menu_items) where T_KEY : struct
        {
            bool IsEnabled = false;
            bool IsVisible = false;

            if (enum_items == null || menu_items == null)
                return;

            foreach (KeyValuePair<T_KEY, MenuItemStatus> currStatus in enum_items)
            {
                // Iterating as ToolStripMenuItem relies on the list holding nothing else, which
                // BuildCompleteMenuItemList ensures; a separator in the list would fail this cast.
                foreach (ToolStripMenuItem currMenuItem in menu_items)
                {
                    // The key is boxed and compared with the Tag; an enum's Equals is true only
                    // for the same enum type and value, so equal numbers in different nested enums
                    // never collide.
                    if (currMenuItem.Tag.Equals(currStatus.Key))
                    {
                        currMenuItem.Checked = currStatus.Value.Checked;
                        // DISABLED hides the item, VISIBLE shows it greyed out, and ENABLED and
                        // ACTIVE both show it usable; ACTIVE is treated exactly like ENABLED here.
                        switch (currStatus.Value.ItemState)
                        {
                        case MenuItemStatus.EnableState.DISABLED:
                            IsEnabled = false;
                            IsVisible = false;
                            break;
                        case MenuItemStatus.EnableState.VISIBLE:
                            IsEnabled = false;
                            IsVisible = true;
                            break;
                        case MenuItemStatus.EnableState.ENABLED:
                            IsEnabled = true;
                            IsVisible = true;
                            break;
                        case MenuItemStatus.EnableState.ACTIVE:
                            IsEnabled = true;
                            IsVisible = true;
                            break;
                        }
                        currMenuItem.Enabled = IsEnabled;
                        currMenuItem.Visible = IsVisible;
                    }
                }
            }
        }

        #endregion
        //	===============================================================================

        #region mehtods/functions

        #region [private]

        private void UpdateGlobalMenuItems(GlobalMenuItemStatus menu_item_list)
        {
            // A null status is ignored, and the flat list is built here on demand if it does not
            // exist yet.
            if (menu_item_list == null)
                return;
            if (m_all_menu_items == null)
            {
                BuildCompleteMenuItemList(m_menustrip.Items, ref m_all_menu_items);
            }

            // Each dictionary covers one menu group; their order does not matter, because each key
            // type matches only items tagged with that same enum type.
            SetMenuItems(menu_item_list.m_top_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_file_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_options_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_tools_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_help_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_language_menu_items, m_all_menu_items);
        }

        /// <summary>
        /// Mirrors UpdateGlobalMenuItems for the local groups, including the local File entries
        /// such as Print and the trace-data save and export items.
        /// </summary>
        private void UpdateLocalMenuItems(LocalMenuItemStatus menu_item_list)
        {
            if (menu_item_list == null)
                return;
            if (m_all_menu_items == null)
            {
                BuildCompleteMenuItemList(m_menustrip.Items, ref m_all_menu_items);
            }
            
            SetMenuItems(menu_item_list.m_top_menu_items, m_all_menu_items);
            
            SetMenuItems(menu_item_list.m_file_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_edit_menu_items, m_all_menu_items);
            
            SetMenuItems(menu_item_list.m_tracer_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_master_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_script_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_neg_tester_menu_items, m_all_menu_items);
            SetMenuItems(menu_item_list.m_adc_menu_items, m_all_menu_items);
        }

        /// <summary>
        /// Pre-order walk: each menu item is added before its drop-down children, so the list reads
        /// File, New, Open, Close, Save, and so on, then Workspace, Workspace New, and so on.
        /// Separators are skipped, and the walk goes as deep as the tree does.
        /// </summary>
        private void BuildCompleteMenuItemList(ToolStripItemCollection menu_items, ref ToolStripItemCollection all_menu_items)
        {
            foreach (ToolStripItem curritem in menu_items)
            {
                if (curritem is ToolStripMenuItem)
                {
                    if (all_menu_items == null)
                    {
                        // The first menu item found creates the collection, owned by m_menustrip;
                        // later items are appended to it.
                        all_menu_items = new ToolStripItemCollection(m_menustrip, new ToolStripItem[] { curritem });
                    }
                    else
                    {
                        all_menu_items.Add(curritem);
                    }
                    if (((ToolStripMenuItem)curritem).DropDownItems.Count > 0)
                        BuildCompleteMenuItemList(((ToolStripMenuItem)curritem).DropDownItems, ref all_menu_items);
                }
            }
        }

        /// <summary>
        /// Turns a click into one of the two events. The Tag's declaring class picks Global or
        /// Local, and Tags whose enum is TopMenuItems return early, so opening a top-level menu
        /// raises nothing. Tags of any other type raise nothing either.
        /// </summary>
        protected void OnMenuItemClicked(ToolStripMenuItem menu_item)
        {
            Type itemType = menu_item.Tag.GetType();
            if (itemType.DeclaringType == typeof(GlobalMenuItemStatus))
            {
                if (itemType.Equals(typeof(GlobalMenuItemStatus.TopMenuItems)))
                    return;
                GlobalItemClickedEventArgs menuitem_args = new GlobalItemClickedEventArgs();
                menuitem_args.ClickedMenuItem = menu_item.Tag;
                // The top menu is found from the item's position: its grandparent if it has one,
                // otherwise its parent. Example: Workspace New is owned by Workspace, which is
                // owned by File, so TopMenuItem is FILE; Tracer Start is owned by Tracer, whose
                // OwnerItem is null, so TopMenuItem is TRACER. The cast expects that Tag to be the
                // TopMenuItems enum of the same class.
                if (menu_item.OwnerItem.OwnerItem != null)
                {
                    menuitem_args.TopMenuItem = (GlobalMenuItemStatus.TopMenuItems)menu_item.OwnerItem.OwnerItem.Tag;
                }
                else
                {
                    menuitem_args.TopMenuItem = (GlobalMenuItemStatus.TopMenuItems)menu_item.OwnerItem.Tag;
                }
                // The event is raised only when a handler is attached; with none, the click has no
                // further effect.
                if (this.GlobalMenuItemClicked != null)
                {
                    this.GlobalMenuItemClicked(this, menuitem_args);
                }
            }
            else if (itemType.DeclaringType == typeof(LocalMenuItemStatus))
            {
                // Same steps as the global branch, using the local enum types and event.
                if (itemType.Equals(typeof(LocalMenuItemStatus.TopMenuItems)))
                    return;
                LocalItemClickedEventArgs menuitem_args = new LocalItemClickedEventArgs();
                menuitem_args.ClickedMenuItem = menu_item.Tag;
                if (menu_item.OwnerItem.OwnerItem != null)
                {
                    menuitem_args.TopMenuItem = (LocalMenuItemStatus.TopMenuItems)menu_item.OwnerItem.OwnerItem.Tag;
                }
                else
                {
                    menuitem_args.TopMenuItem = (LocalMenuItemStatus.TopMenuItems)menu_item.OwnerItem.Tag;
                }

                if (this.LocalMenuItemClicked != null)
                {
                    this.LocalMenuItemClicked(this, menuitem_args);
                }
            }
        }

        /// <summary>
        /// When the pointer leaves the strip, the first top-level item that is selected while
        /// disabled has Enabled switched on and off again. It ends up disabled, and drop-down
        /// entries are not examined.
        /// </summary>
        private void m_menusstrip_MouseLeave(object sender, EventArgs e)
        {
            foreach (ToolStripItem currItem in m_menustrip.Items)
            {
                if (currItem.Selected && !currItem.Enabled)
                {
                    currItem.Enabled = true;
                    currItem.Enabled = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Shared Click handler for every menu item, subscribed by AttachMenuItemClickEvent; it
        /// also runs for the PerformClick calls in the two Perform methods.
        /// </summary>
        private void m_tsmi_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
                this.OnMenuItemClicked((ToolStripMenuItem)sender);
        }

        #endregion
        //	===============================================================================

        #endregion

        #region c'tors / d'tors

        public MenuControl()
        {
            // InitializeComponent must run first, because InitializeMenuItems tags and walks the
            // items it creates.
            this.InitializeComponent();
            this.InitializeMenuItems();
        }

        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the component container is released only on an explicit
            // Dispose, then the base class disposes the child controls, including the strip.
            if (disposing)
            {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuControl));
            this.m_menustrip = new System.Windows.Forms.MenuStrip();
            this.m_tsmi_file = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_new = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_open = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_close = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_file_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_save = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_save_as = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_save_all = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_file_2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_workspace = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_workspace_new = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_workspace_open = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_workspace_save = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_workspace_save_as = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_file_3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_trace_data = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_trace_data_open = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_trace_data_save = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_trace_data_save_as = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_trace_data_export = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_file_4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_recent_workspaces = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_recent_files = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_file_5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_print = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_file_6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_registration = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_file_7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_tracer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_tracer_start = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_tracer_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_tracer_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_tracer_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_tracer_hardware = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_tracer_options = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_tracer_2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_tracer_dorlenex_plugin_manager = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_master = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_master_start = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_master_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_master_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_master_hardware = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_master_options = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_master_2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_master_dorlenex_plugin_manager = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_script = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_script_start = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_script_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_script_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_script_options = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_neg_tester = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_neg_tester_start = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_neg_tester_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_neg_tester_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_neg_tester_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_neg_tester_hardware = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_neg_tester_options = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_adc = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_adc_start = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_adc_manual_start = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_adc_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_adc_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_adc_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_adc_options = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_options = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_remote_i2c_schedulers = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_i2c_memory_slave = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_vesa_ddc = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_jedec_spd = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_smb_arp = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_tools_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_dorlenex_compiler = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_dorlenex_composer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_language = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_english = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_german = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_help = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_content = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_i2capi_documentation = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_help_3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_online_manual = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_i2cbus_org = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmi_technical_support = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_help_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_check_for_updates = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_help_2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmi_about_i2c_studio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menustrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_menustrip
            // 
            resources.ApplyResources(this.m_menustrip, "m_menustrip");
            this.m_menustrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.m_menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_file,
            this.m_tsmi_edit,
            this.m_tsmi_tracer,
            this.m_tsmi_master,
            this.m_tsmi_script,
            this.m_tsmi_neg_tester,
            this.m_tsmi_adc,
            this.m_tsmi_options,
            this.m_tsmi_tools,
            this.m_tsmi_language,
            this.m_tsmi_help});
            this.m_menustrip.Name = "m_menustrip";
            this.m_menustrip.MouseLeave += new System.EventHandler(this.m_menusstrip_MouseLeave);
            // 
            // m_tsmi_file
            // 
            resources.ApplyResources(this.m_tsmi_file, "m_tsmi_file");
            this.m_tsmi_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_new,
            this.m_tsmi_open,
            this.m_tsmi_close,
            this.m_tss_file_1,
            this.m_tsmi_save,
            this.m_tsmi_save_as,
            this.m_tsmi_save_all,
            this.m_tss_file_2,
            this.m_tsmi_workspace,
            this.m_tss_file_3,
            this.m_tsmi_trace_data,
            this.m_tss_file_4,
            this.m_tsmi_recent_workspaces,
            this.m_tsmi_recent_files,
            this.m_tss_file_5,
            this.m_tsmi_print,
            this.m_tss_file_6,
            this.m_tsmi_registration,
            this.m_tss_file_7,
            this.m_tsmi_exit});
            this.m_tsmi_file.Name = "m_tsmi_file";
            // 
            // m_tsmi_new
            // 
            resources.ApplyResources(this.m_tsmi_new, "m_tsmi_new");
            this.m_tsmi_new.Name = "m_tsmi_new";
            // 
            // m_tsmi_open
            // 
            resources.ApplyResources(this.m_tsmi_open, "m_tsmi_open");
            this.m_tsmi_open.Name = "m_tsmi_open";
            // 
            // m_tsmi_close
            // 
            resources.ApplyResources(this.m_tsmi_close, "m_tsmi_close");
            this.m_tsmi_close.BackColor = System.Drawing.SystemColors.Control;
            this.m_tsmi_close.Name = "m_tsmi_close";
            // 
            // m_tss_file_1
            // 
            resources.ApplyResources(this.m_tss_file_1, "m_tss_file_1");
            this.m_tss_file_1.Name = "m_tss_file_1";
            // 
            // m_tsmi_save
            // 
            resources.ApplyResources(this.m_tsmi_save, "m_tsmi_save");
            this.m_tsmi_save.Name = "m_tsmi_save";
            // 
            // m_tsmi_save_as
            // 
            resources.ApplyResources(this.m_tsmi_save_as, "m_tsmi_save_as");
            this.m_tsmi_save_as.Name = "m_tsmi_save_as";
            // 
            // m_tsmi_save_all
            // 
            resources.ApplyResources(this.m_tsmi_save_all, "m_tsmi_save_all");
            this.m_tsmi_save_all.Name = "m_tsmi_save_all";
            // 
            // m_tss_file_2
            // 
            resources.ApplyResources(this.m_tss_file_2, "m_tss_file_2");
            this.m_tss_file_2.Name = "m_tss_file_2";
            // 
            // m_tsmi_workspace
            // 
            resources.ApplyResources(this.m_tsmi_workspace, "m_tsmi_workspace");
            this.m_tsmi_workspace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_workspace_new,
            this.m_tsmi_workspace_open,
            this.m_tsmi_workspace_save,
            this.m_tsmi_workspace_save_as});
            this.m_tsmi_workspace.Name = "m_tsmi_workspace";
            // 
            // m_tsmi_workspace_new
            // 
            resources.ApplyResources(this.m_tsmi_workspace_new, "m_tsmi_workspace_new");
            this.m_tsmi_workspace_new.Name = "m_tsmi_workspace_new";
            // 
            // m_tsmi_workspace_open
            // 
            resources.ApplyResources(this.m_tsmi_workspace_open, "m_tsmi_workspace_open");
            this.m_tsmi_workspace_open.Name = "m_tsmi_workspace_open";
            // 
            // m_tsmi_workspace_save
            // 
            resources.ApplyResources(this.m_tsmi_workspace_save, "m_tsmi_workspace_save");
            this.m_tsmi_workspace_save.Name = "m_tsmi_workspace_save";
            // 
            // m_tsmi_workspace_save_as
            // 
            resources.ApplyResources(this.m_tsmi_workspace_save_as, "m_tsmi_workspace_save_as");
            this.m_tsmi_workspace_save_as.Name = "m_tsmi_workspace_save_as";
            // 
            // m_tss_file_3
            // 
            resources.ApplyResources(this.m_tss_file_3, "m_tss_file_3");
            this.m_tss_file_3.Name = "m_tss_file_3";
            // 
            // m_tsmi_trace_data
            // 
            resources.ApplyResources(this.m_tsmi_trace_data, "m_tsmi_trace_data");
            this.m_tsmi_trace_data.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_trace_data_open,
            this.m_tsmi_trace_data_save,
            this.m_tsmi_trace_data_save_as,
            this.m_tsmi_trace_data_export});
            this.m_tsmi_trace_data.Name = "m_tsmi_trace_data";
            // 
            // m_tsmi_trace_data_open
            // 
            resources.ApplyResources(this.m_tsmi_trace_data_open, "m_tsmi_trace_data_open");
            this.m_tsmi_trace_data_open.Name = "m_tsmi_trace_data_open";
            // 
            // m_tsmi_trace_data_save
            // 
            resources.ApplyResources(this.m_tsmi_trace_data_save, "m_tsmi_trace_data_save");
            this.m_tsmi_trace_data_save.Name = "m_tsmi_trace_data_save";
            // 
            // m_tsmi_trace_data_save_as
            // 
            resources.ApplyResources(this.m_tsmi_trace_data_save_as, "m_tsmi_trace_data_save_as");
            this.m_tsmi_trace_data_save_as.Name = "m_tsmi_trace_data_save_as";
            // 
            // m_tsmi_trace_data_export
            // 
            resources.ApplyResources(this.m_tsmi_trace_data_export, "m_tsmi_trace_data_export");
            this.m_tsmi_trace_data_export.Name = "m_tsmi_trace_data_export";
            // 
            // m_tss_file_4
            // 
            resources.ApplyResources(this.m_tss_file_4, "m_tss_file_4");
            this.m_tss_file_4.Name = "m_tss_file_4";
            // 
            // m_tsmi_recent_workspaces
            // 
            resources.ApplyResources(this.m_tsmi_recent_workspaces, "m_tsmi_recent_workspaces");
            this.m_tsmi_recent_workspaces.Name = "m_tsmi_recent_workspaces";
            // 
            // m_tsmi_recent_files
            // 
            resources.ApplyResources(this.m_tsmi_recent_files, "m_tsmi_recent_files");
            this.m_tsmi_recent_files.Name = "m_tsmi_recent_files";
            // 
            // m_tss_file_5
            // 
            resources.ApplyResources(this.m_tss_file_5, "m_tss_file_5");
            this.m_tss_file_5.Name = "m_tss_file_5";
            // 
            // m_tsmi_print
            // 
            resources.ApplyResources(this.m_tsmi_print, "m_tsmi_print");
            this.m_tsmi_print.Name = "m_tsmi_print";
            // 
            // m_tss_file_6
            // 
            resources.ApplyResources(this.m_tss_file_6, "m_tss_file_6");
            this.m_tss_file_6.Name = "m_tss_file_6";
            // 
            // m_tsmi_registration
            // 
            resources.ApplyResources(this.m_tsmi_registration, "m_tsmi_registration");
            this.m_tsmi_registration.Name = "m_tsmi_registration";
            // 
            // m_tss_file_7
            // 
            resources.ApplyResources(this.m_tss_file_7, "m_tss_file_7");
            this.m_tss_file_7.Name = "m_tss_file_7";
            // 
            // m_tsmi_exit
            // 
            resources.ApplyResources(this.m_tsmi_exit, "m_tsmi_exit");
            this.m_tsmi_exit.Name = "m_tsmi_exit";
            // 
            // m_tsmi_edit
            // 
            resources.ApplyResources(this.m_tsmi_edit, "m_tsmi_edit");
            this.m_tsmi_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_copy,
            this.m_tsmi_paste});
            this.m_tsmi_edit.Name = "m_tsmi_edit";
            // 
            // m_tsmi_copy
            // 
            resources.ApplyResources(this.m_tsmi_copy, "m_tsmi_copy");
            this.m_tsmi_copy.Name = "m_tsmi_copy";
            // 
            // m_tsmi_paste
            // 
            resources.ApplyResources(this.m_tsmi_paste, "m_tsmi_paste");
            this.m_tsmi_paste.Name = "m_tsmi_paste";
            // 
            // m_tsmi_tracer
            // 
            resources.ApplyResources(this.m_tsmi_tracer, "m_tsmi_tracer");
            this.m_tsmi_tracer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_tracer_start,
            this.m_tsmi_tracer_stop,
            this.m_tsmi_tracer_clear,
            this.m_tss_tracer_1,
            this.m_tsmi_tracer_hardware,
            this.m_tsmi_tracer_options,
            this.m_tss_tracer_2,
            this.m_tsmi_tracer_dorlenex_plugin_manager});
            this.m_tsmi_tracer.Name = "m_tsmi_tracer";
            // 
            // m_tsmi_tracer_start
            // 
            resources.ApplyResources(this.m_tsmi_tracer_start, "m_tsmi_tracer_start");
            this.m_tsmi_tracer_start.Name = "m_tsmi_tracer_start";
            // 
            // m_tsmi_tracer_stop
            // 
            resources.ApplyResources(this.m_tsmi_tracer_stop, "m_tsmi_tracer_stop");
            this.m_tsmi_tracer_stop.Name = "m_tsmi_tracer_stop";
            // 
            // m_tsmi_tracer_clear
            // 
            resources.ApplyResources(this.m_tsmi_tracer_clear, "m_tsmi_tracer_clear");
            this.m_tsmi_tracer_clear.Name = "m_tsmi_tracer_clear";
            // 
            // m_tss_tracer_1
            // 
            resources.ApplyResources(this.m_tss_tracer_1, "m_tss_tracer_1");
            this.m_tss_tracer_1.Name = "m_tss_tracer_1";
            // 
            // m_tsmi_tracer_hardware
            // 
            resources.ApplyResources(this.m_tsmi_tracer_hardware, "m_tsmi_tracer_hardware");
            this.m_tsmi_tracer_hardware.Name = "m_tsmi_tracer_hardware";
            // 
            // m_tsmi_tracer_options
            // 
            resources.ApplyResources(this.m_tsmi_tracer_options, "m_tsmi_tracer_options");
            this.m_tsmi_tracer_options.Name = "m_tsmi_tracer_options";
            // 
            // m_tss_tracer_2
            // 
            resources.ApplyResources(this.m_tss_tracer_2, "m_tss_tracer_2");
            this.m_tss_tracer_2.Name = "m_tss_tracer_2";
            // 
            // m_tsmi_tracer_dorlenex_plugin_manager
            // 
            resources.ApplyResources(this.m_tsmi_tracer_dorlenex_plugin_manager, "m_tsmi_tracer_dorlenex_plugin_manager");
            this.m_tsmi_tracer_dorlenex_plugin_manager.Name = "m_tsmi_tracer_dorlenex_plugin_manager";
            // 
            // m_tsmi_master
            // 
            resources.ApplyResources(this.m_tsmi_master, "m_tsmi_master");
            this.m_tsmi_master.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_master_start,
            this.m_tsmi_master_stop,
            this.m_tss_master_1,
            this.m_tsmi_master_hardware,
            this.m_tsmi_master_options,
            this.m_tss_master_2,
            this.m_tsmi_master_dorlenex_plugin_manager});
            this.m_tsmi_master.Name = "m_tsmi_master";
            // 
            // m_tsmi_master_start
            // 
            resources.ApplyResources(this.m_tsmi_master_start, "m_tsmi_master_start");
            this.m_tsmi_master_start.Name = "m_tsmi_master_start";
            // 
            // m_tsmi_master_stop
            // 
            resources.ApplyResources(this.m_tsmi_master_stop, "m_tsmi_master_stop");
            this.m_tsmi_master_stop.Name = "m_tsmi_master_stop";
            // 
            // m_tss_master_1
            // 
            resources.ApplyResources(this.m_tss_master_1, "m_tss_master_1");
            this.m_tss_master_1.Name = "m_tss_master_1";
            // 
            // m_tsmi_master_hardware
            // 
            resources.ApplyResources(this.m_tsmi_master_hardware, "m_tsmi_master_hardware");
            this.m_tsmi_master_hardware.Name = "m_tsmi_master_hardware";
            // 
            // m_tsmi_master_options
            // 
            resources.ApplyResources(this.m_tsmi_master_options, "m_tsmi_master_options");
            this.m_tsmi_master_options.Name = "m_tsmi_master_options";
            // 
            // m_tss_master_2
            // 
            resources.ApplyResources(this.m_tss_master_2, "m_tss_master_2");
            this.m_tss_master_2.Name = "m_tss_master_2";
            // 
            // m_tsmi_master_dorlenex_plugin_manager
            // 
            resources.ApplyResources(this.m_tsmi_master_dorlenex_plugin_manager, "m_tsmi_master_dorlenex_plugin_manager");
            this.m_tsmi_master_dorlenex_plugin_manager.Name = "m_tsmi_master_dorlenex_plugin_manager";
            // 
            // m_tsmi_script
            // 
            resources.ApplyResources(this.m_tsmi_script, "m_tsmi_script");
            this.m_tsmi_script.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_script_start,
            this.m_tsmi_script_stop,
            this.m_tss_script_1,
            this.m_tsmi_script_options});
            this.m_tsmi_script.Name = "m_tsmi_script";
            // 
            // m_tsmi_script_start
            // 
            resources.ApplyResources(this.m_tsmi_script_start, "m_tsmi_script_start");
            this.m_tsmi_script_start.Name = "m_tsmi_script_start";
            // 
            // m_tsmi_script_stop
            // 
            resources.ApplyResources(this.m_tsmi_script_stop, "m_tsmi_script_stop");
            this.m_tsmi_script_stop.Name = "m_tsmi_script_stop";
            // 
            // m_tss_script_1
            // 
            resources.ApplyResources(this.m_tss_script_1, "m_tss_script_1");
            this.m_tss_script_1.Name = "m_tss_script_1";
            // 
            // m_tsmi_script_options
            // 
            resources.ApplyResources(this.m_tsmi_script_options, "m_tsmi_script_options");
            this.m_tsmi_script_options.Name = "m_tsmi_script_options";
            // 
            // m_tsmi_neg_tester
            // 
            resources.ApplyResources(this.m_tsmi_neg_tester, "m_tsmi_neg_tester");
            this.m_tsmi_neg_tester.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_neg_tester_start,
            this.m_tsmi_neg_tester_stop,
            this.m_tsmi_neg_tester_clear,
            this.m_tss_neg_tester_1,
            this.m_tsmi_neg_tester_hardware,
            this.m_tsmi_neg_tester_options});
            this.m_tsmi_neg_tester.Name = "m_tsmi_neg_tester";
            // 
            // m_tsmi_neg_tester_start
            // 
            resources.ApplyResources(this.m_tsmi_neg_tester_start, "m_tsmi_neg_tester_start");
            this.m_tsmi_neg_tester_start.Name = "m_tsmi_neg_tester_start";
            // 
            // m_tsmi_neg_tester_stop
            // 
            resources.ApplyResources(this.m_tsmi_neg_tester_stop, "m_tsmi_neg_tester_stop");
            this.m_tsmi_neg_tester_stop.Name = "m_tsmi_neg_tester_stop";
            // 
            // m_tsmi_neg_tester_clear
            // 
            resources.ApplyResources(this.m_tsmi_neg_tester_clear, "m_tsmi_neg_tester_clear");
            this.m_tsmi_neg_tester_clear.Name = "m_tsmi_neg_tester_clear";
            // 
            // m_tss_neg_tester_1
            // 
            resources.ApplyResources(this.m_tss_neg_tester_1, "m_tss_neg_tester_1");
            this.m_tss_neg_tester_1.Name = "m_tss_neg_tester_1";
            // 
            // m_tsmi_neg_tester_hardware
            // 
            resources.ApplyResources(this.m_tsmi_neg_tester_hardware, "m_tsmi_neg_tester_hardware");
            this.m_tsmi_neg_tester_hardware.Name = "m_tsmi_neg_tester_hardware";
            // 
            // m_tsmi_neg_tester_options
            // 
            resources.ApplyResources(this.m_tsmi_neg_tester_options, "m_tsmi_neg_tester_options");
            this.m_tsmi_neg_tester_options.Name = "m_tsmi_neg_tester_options";
            // 
            // m_tsmi_adc
            // 
            resources.ApplyResources(this.m_tsmi_adc, "m_tsmi_adc");
            this.m_tsmi_adc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_adc_start,
            this.m_tsmi_adc_manual_start,
            this.m_tsmi_adc_stop,
            this.m_tsmi_adc_clear,
            this.m_tss_adc_1,
            this.m_tsmi_adc_options});
            this.m_tsmi_adc.Name = "m_tsmi_adc";
            // 
            // m_tsmi_adc_start
            // 
            resources.ApplyResources(this.m_tsmi_adc_start, "m_tsmi_adc_start");
            this.m_tsmi_adc_start.Name = "m_tsmi_adc_start";
            // 
            // m_tsmi_adc_manual_start
            // 
            resources.ApplyResources(this.m_tsmi_adc_manual_start, "m_tsmi_adc_manual_start");
            this.m_tsmi_adc_manual_start.Name = "m_tsmi_adc_manual_start";
            // 
            // m_tsmi_adc_stop
            // 
            resources.ApplyResources(this.m_tsmi_adc_stop, "m_tsmi_adc_stop");
            this.m_tsmi_adc_stop.Name = "m_tsmi_adc_stop";
            // 
            // m_tsmi_adc_clear
            // 
            resources.ApplyResources(this.m_tsmi_adc_clear, "m_tsmi_adc_clear");
            this.m_tsmi_adc_clear.Name = "m_tsmi_adc_clear";
            // 
            // m_tss_adc_1
            // 
            resources.ApplyResources(this.m_tss_adc_1, "m_tss_adc_1");
            this.m_tss_adc_1.Name = "m_tss_adc_1";
            // 
            // m_tsmi_adc_options
            // 
            resources.ApplyResources(this.m_tsmi_adc_options, "m_tsmi_adc_options");
            this.m_tsmi_adc_options.Name = "m_tsmi_adc_options";
            // 
            // m_tsmi_options
            // 
            resources.ApplyResources(this.m_tsmi_options, "m_tsmi_options");
            this.m_tsmi_options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_remote_i2c_schedulers});
            this.m_tsmi_options.Name = "m_tsmi_options";
            // 
            // m_tsmi_remote_i2c_schedulers
            // 
            resources.ApplyResources(this.m_tsmi_remote_i2c_schedulers, "m_tsmi_remote_i2c_schedulers");
            this.m_tsmi_remote_i2c_schedulers.Name = "m_tsmi_remote_i2c_schedulers";
            // 
            // m_tsmi_tools
            // 
            resources.ApplyResources(this.m_tsmi_tools, "m_tsmi_tools");
            this.m_tsmi_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_i2c_memory_slave,
            this.m_tsmi_vesa_ddc,
            this.m_tsmi_jedec_spd,
            this.m_tsmi_smb_arp,
            this.m_tss_tools_1,
            this.m_tsmi_dorlenex_compiler,
            this.m_tsmi_dorlenex_composer});
            this.m_tsmi_tools.Name = "m_tsmi_tools";
            // 
            // m_tsmi_i2c_memory_slave
            // 
            resources.ApplyResources(this.m_tsmi_i2c_memory_slave, "m_tsmi_i2c_memory_slave");
            this.m_tsmi_i2c_memory_slave.Name = "m_tsmi_i2c_memory_slave";
            // 
            // m_tsmi_vesa_ddc
            // 
            resources.ApplyResources(this.m_tsmi_vesa_ddc, "m_tsmi_vesa_ddc");
            this.m_tsmi_vesa_ddc.Name = "m_tsmi_vesa_ddc";
            // 
            // m_tsmi_jedec_spd
            // 
            resources.ApplyResources(this.m_tsmi_jedec_spd, "m_tsmi_jedec_spd");
            this.m_tsmi_jedec_spd.Name = "m_tsmi_jedec_spd";
            // 
            // m_tsmi_smb_arp
            // 
            resources.ApplyResources(this.m_tsmi_smb_arp, "m_tsmi_smb_arp");
            this.m_tsmi_smb_arp.Name = "m_tsmi_smb_arp";
            // 
            // m_tss_tools_1
            // 
            resources.ApplyResources(this.m_tss_tools_1, "m_tss_tools_1");
            this.m_tss_tools_1.Name = "m_tss_tools_1";
            // 
            // m_tsmi_dorlenex_compiler
            // 
            resources.ApplyResources(this.m_tsmi_dorlenex_compiler, "m_tsmi_dorlenex_compiler");
            this.m_tsmi_dorlenex_compiler.Name = "m_tsmi_dorlenex_compiler";
            // 
            // m_tsmi_dorlenex_composer
            // 
            resources.ApplyResources(this.m_tsmi_dorlenex_composer, "m_tsmi_dorlenex_composer");
            this.m_tsmi_dorlenex_composer.Name = "m_tsmi_dorlenex_composer";
            // 
            // m_tsmi_language
            // 
            resources.ApplyResources(this.m_tsmi_language, "m_tsmi_language");
            this.m_tsmi_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_english,
            this.m_tsmi_german});
            this.m_tsmi_language.Name = "m_tsmi_language";
            // 
            // m_tsmi_english
            // 
            resources.ApplyResources(this.m_tsmi_english, "m_tsmi_english");
            this.m_tsmi_english.Checked = true;
            this.m_tsmi_english.CheckOnClick = true;
            this.m_tsmi_english.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_tsmi_english.Name = "m_tsmi_english";
            // 
            // m_tsmi_german
            // 
            resources.ApplyResources(this.m_tsmi_german, "m_tsmi_german");
            this.m_tsmi_german.CheckOnClick = true;
            this.m_tsmi_german.Name = "m_tsmi_german";
            // 
            // m_tsmi_help
            // 
            resources.ApplyResources(this.m_tsmi_help, "m_tsmi_help");
            this.m_tsmi_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmi_content,
            this.m_tsmi_i2capi_documentation,
            this.m_tss_help_3,
            this.m_tsmi_online_manual,
            this.m_tsmi_i2cbus_org,
            this.m_tsmi_technical_support,
            this.m_tss_help_1,
            this.m_tsmi_check_for_updates,
            this.m_tss_help_2,
            this.m_tsmi_about_i2c_studio});
            this.m_tsmi_help.Name = "m_tsmi_help";
            // 
            // m_tsmi_content
            // 
            resources.ApplyResources(this.m_tsmi_content, "m_tsmi_content");
            this.m_tsmi_content.Name = "m_tsmi_content";
            // 
            // m_tsmi_i2capi_documentation
            // 
            resources.ApplyResources(this.m_tsmi_i2capi_documentation, "m_tsmi_i2capi_documentation");
            this.m_tsmi_i2capi_documentation.Name = "m_tsmi_i2capi_documentation";
            // 
            // m_tss_help_3
            // 
            resources.ApplyResources(this.m_tss_help_3, "m_tss_help_3");
            this.m_tss_help_3.Name = "m_tss_help_3";
            // 
            // m_tsmi_online_manual
            // 
            resources.ApplyResources(this.m_tsmi_online_manual, "m_tsmi_online_manual");
            this.m_tsmi_online_manual.Name = "m_tsmi_online_manual";
            // 
            // m_tsmi_i2cbus_org
            // 
            resources.ApplyResources(this.m_tsmi_i2cbus_org, "m_tsmi_i2cbus_org");
            this.m_tsmi_i2cbus_org.Name = "m_tsmi_i2cbus_org";
            // 
            // m_tsmi_technical_support
            // 
            resources.ApplyResources(this.m_tsmi_technical_support, "m_tsmi_technical_support");
            this.m_tsmi_technical_support.Name = "m_tsmi_technical_support";
            // 
            // m_tss_help_1
            // 
            resources.ApplyResources(this.m_tss_help_1, "m_tss_help_1");
            this.m_tss_help_1.Name = "m_tss_help_1";
            // 
            // m_tsmi_check_for_updates
            // 
            resources.ApplyResources(this.m_tsmi_check_for_updates, "m_tsmi_check_for_updates");
            this.m_tsmi_check_for_updates.Name = "m_tsmi_check_for_updates";
            // 
            // m_tss_help_2
            // 
            resources.ApplyResources(this.m_tss_help_2, "m_tss_help_2");
            this.m_tss_help_2.Name = "m_tss_help_2";
            // 
            // m_tsmi_about_i2c_studio
            // 
            resources.ApplyResources(this.m_tsmi_about_i2c_studio, "m_tsmi_about_i2c_studio");
            this.m_tsmi_about_i2c_studio.Name = "m_tsmi_about_i2c_studio";
            // 
            // MenuControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_menustrip);
            this.Name = "MenuControl";
            this.m_menustrip.ResumeLayout(false);
            this.m_menustrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Designer-created menu items and separators; any new ToolStripMenuItem added here also
        /// needs a Tag in AttachEnumToMenuItem, or the lookups that read its Tag throw.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator m_tss_file_1;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_registration;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_remote_i2c_schedulers;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_neg_tester_options;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_neg_tester_hardware;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_master_dorlenex_plugin_manager;
        private System.Windows.Forms.ToolStripSeparator m_tss_script_1;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_script_options;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_script_start;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_new;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tracer_dorlenex_plugin_manager;
        private System.Windows.Forms.ToolStripSeparator m_tss_tools_1;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_dorlenex_composer;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_dorlenex_compiler;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_i2cbus_org;
        private System.Windows.Forms.ToolStripSeparator m_tss_help_3;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tracer_clear;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_master;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_file;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_edit;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_copy;
        private System.Windows.Forms.ToolStripSeparator m_tss_file_3;
        private System.Windows.Forms.ToolStripSeparator m_tss_file_2;
        private System.Windows.Forms.ToolStripSeparator m_tss_file_4;
        private System.Windows.Forms.ToolStripSeparator m_tss_file_5;
        private System.Windows.Forms.ToolStripSeparator m_tss_file_6;
        private System.Windows.Forms.ToolStripSeparator m_tss_file_7;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_master_options;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_help;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_content;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_language;
        private System.Windows.Forms.ToolStripSeparator m_tss_tracer_2;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tracer_hardware;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tracer;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_workspace_open;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_english;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_paste;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_save_all;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_jedec_spd;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_save_as;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_i2c_memory_slave;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_adc_options;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_trace_data;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_script_stop;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_adc_start;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tracer_stop;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_print;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_smb_arp;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_workspace_save;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_recent_files;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_i2capi_documentation;
        private System.Windows.Forms.ToolStripSeparator m_tss_help_1;
        private System.Windows.Forms.ToolStripSeparator m_tss_help_2;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_workspace_new;
        private System.Windows.Forms.ToolStripSeparator m_tss_neg_tester_1;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_master_start;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_adc_manual_start;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_about_i2c_studio;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_adc;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tools;
        private System.Windows.Forms.ToolStripSeparator m_tss_tracer_1;
        private System.Windows.Forms.ToolStripSeparator m_tss_master_1;
        private System.Windows.Forms.ToolStripSeparator m_tss_master_2;
        private System.Windows.Forms.ToolStripSeparator m_tss_adc_1;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tracer_options;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_script;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_master_hardware;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_recent_workspaces;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_check_for_updates;
        /// <summary>
        /// Root strip whose Items collection is the starting point for every tree walk and search
        /// in this class.
        /// </summary>
        private System.Windows.Forms.MenuStrip m_menustrip;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_vesa_ddc;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_neg_tester;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_options;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_master_stop;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_tracer_start;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_save;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_close;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_workspace;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_open;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_neg_tester_start;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_german;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_trace_data_save_as;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_trace_data_open;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_exit;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_adc_stop;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_technical_support;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_online_manual;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_neg_tester_clear;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_trace_data_export;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_neg_tester_stop;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_adc_clear;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_workspace_save_as;
        private System.Windows.Forms.ToolStripMenuItem m_tsmi_trace_data_save;
    }
}

/*
 * Keeps an enabled-and-visible status for every item of the application's menu strip, with one
 * dictionary for the top-level entries and one for each submenu, each keyed by its own enum. The
 * constructor fills all eight dictionaries with fixed default statuses. Clone builds a new
 * instance and replaces each of its dictionaries with a copy made by GenericContainerClone. Equals
 * compares the eight dictionaries one by one through GenericContainerEquals. GetHashCode depends
 * only on how many entries each dictionary holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// All dictionary fields are public and mutable, so any holder of an instance can change
    /// statuses or replace whole dictionaries, and a Clone taken earlier will not see those
    /// changes.
    /// </summary>
    public class LocalMenuItemStatus : IEquatable<LocalMenuItemStatus>, ICloneable
    {
        //variables and enums to keep track of off/visible/enabled top level menu items
        public enum TopMenuItems { FILE, EDIT, TRACER, MASTER, SCRIPT, NEGATIVE_TESTER, ADC };
        /// <summary>
        /// Holds entries for ADC, MASTER, NEGATIVE_TESTER, TRACER and SCRIPT only; FILE and EDIT
        /// are enum members with no key here, so reading them through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<TopMenuItems, MenuItemStatus> m_top_menu_items;

        //variables and enums to keep track of off/visible/enabled menu items under the File menu
        public enum FileMenuItems { TRACE_DATA_SAVE, TRACE_DATA_SAVE_AS, TRACE_DATA_EXPORT, PRINT };
        public Dictionary<FileMenuItems, MenuItemStatus> m_file_menu_items;

        //variables and enums to keep track of off/visible/enabled menu items under the Edit menu
        public enum EditMenuItems { COPY, PASTE };
        public Dictionary<EditMenuItems, MenuItemStatus> m_edit_menu_items;
        //variables and enums to keep track of off/visible/enabled menu items under the Tracer menu
        public enum TracerMenuItems { START, STOP, CLEAR, HARDWARE, TRACER_OPTIONS, DORLENEX_PLUGIN };
        public Dictionary<TracerMenuItems, MenuItemStatus> m_tracer_menu_items;
        //variables and enums to keep track of off/visible/enabled menu items under the Master menu
        public enum MasterMenuItems { START, STOP, HARDWARE, MASTER_OPTIONS, DORLENEX_PLUGIN };
        /// <summary>
        /// MasterMenuItems has no CLEAR member, unlike the Tracer, Negative tester and Adc menus,
        /// so code shared across these menus cannot assume the same set of keys.
        /// </summary>
        public Dictionary<MasterMenuItems, MenuItemStatus> m_master_menu_items;
        //variables and enums to keep track of off/visible/enabled menu items under the Script menu
        public enum ScriptMenuItems { START, STOP, SCRIPT_OPTIONS };
        public Dictionary<ScriptMenuItems, MenuItemStatus> m_script_menu_items;
        //variables and enums to keep track of off/visible/enabled menu items under the Negative tester menu
        public enum NegTesterMenuItems { START, STOP, CLEAR, HARDWARE, NEG_TESTER_OPTIONS };
        public Dictionary<NegTesterMenuItems, MenuItemStatus> m_neg_tester_menu_items;
        //variables and enums to keep track of off/visible/enabled menu items under the Adc menu
        public enum AdcMenuItems {START, START_MANUAL, STOP, CLEAR, ADC_OPTIONS}
        public Dictionary<AdcMenuItems, MenuItemStatus> m_adc_menu_items;


        /// <summary>
        /// Any new instance, including the one Clone creates, starts with eight filled dictionaries
        /// and never with null fields.
        /// </summary>
        public LocalMenuItemStatus()
        {
            //Instantiate the enum dictionaries.  By default all of the menu items are not visible, and will not be enabled
            InitializeEnumDictionaries();
        }

        //copy over each member variable from a previously instantiated LocalMenuItemStatus object
        public object Clone()
        {
            // The constructor runs before the object initializer, so the default dictionaries it
            // builds are discarded and each of the eight fields is replaced by what
            // DictionaryCloneSC returns for this instance's dictionary.
            return new LocalMenuItemStatus()
            {
                m_adc_menu_items = GenericContainerClone.DictionaryCloneSC(m_adc_menu_items),
                m_edit_menu_items = GenericContainerClone.DictionaryCloneSC(m_edit_menu_items),
                m_file_menu_items = GenericContainerClone.DictionaryCloneSC(m_file_menu_items),
                m_master_menu_items = GenericContainerClone.DictionaryCloneSC(m_master_menu_items),
                m_neg_tester_menu_items = GenericContainerClone.DictionaryCloneSC(m_neg_tester_menu_items),
                m_script_menu_items = GenericContainerClone.DictionaryCloneSC(m_script_menu_items),
                m_top_menu_items = GenericContainerClone.DictionaryCloneSC(m_top_menu_items),
                m_tracer_menu_items = GenericContainerClone.DictionaryCloneSC(m_tracer_menu_items),
            };
        }

        public override bool Equals(object obj)
        {
            // The as-cast gives null for an argument of any other type and for null itself, so
            // both cases end in the typed overload returning false.
            return Equals(obj as LocalMenuItemStatus);
        }

        public bool Equals(LocalMenuItemStatus obj)
        {
            // No operator overload for this type appears here, so == compares references and a
            // null argument returns false at once.
            if (obj == null)
            {
                return false;
            }

            // Comparing an instance with itself returns true without looking at the dictionaries.
            if (obj == this)
            {
                return true;
            }
            // Each dictionary pair is compared in turn and the first mismatch returns false, so
            // every comparison has to pass for the result to be true.
            if(!GenericContainerEquals.DictionaryEquals(obj.m_adc_menu_items , m_adc_menu_items))
            {
                return false;
            }

            if (!GenericContainerEquals.DictionaryEquals(obj.m_edit_menu_items , m_edit_menu_items))
            {
                return false;
            }

            if (!GenericContainerEquals.DictionaryEquals(obj.m_file_menu_items , m_file_menu_items))
            {
                return false;
            }

            if (!GenericContainerEquals.DictionaryEquals(obj.m_master_menu_items , m_master_menu_items))
            {
                return false;
            }

            if (!GenericContainerEquals.DictionaryEquals(obj.m_neg_tester_menu_items , m_neg_tester_menu_items))
            {
                return false;
            }

            if (!GenericContainerEquals.DictionaryEquals(obj.m_script_menu_items , m_script_menu_items))
            {
                return false;
            }

            if (!GenericContainerEquals.DictionaryEquals(obj.m_top_menu_items , m_top_menu_items))
            {
                return false;
            }

            if (!GenericContainerEquals.DictionaryEquals(obj.m_tracer_menu_items , m_tracer_menu_items))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each count sits in its own 4-bit slot. With the defaults (top 5, file 4, edit 2, tracer
        /// 6, master 5, script 3, neg tester 5, adc 5) this gives 0x55356245, or 1429561925. A
        /// count of 16 or more spills into the next slot, and an adc count of 8 or more sets the
        /// sign bit. Changing a status leaves the hash the same, but adding or removing keys
        /// changes it, which matters while the instance is stored in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            // XOR of the eight dictionary sizes, so instances that are equal by content hash alike.
            return m_top_menu_items.Count ^ (m_file_menu_items.Count << 4) ^ (m_edit_menu_items.Count << 8) ^
                   (m_tracer_menu_items.Count << 12) ^ (m_master_menu_items.Count << 16) ^ (m_script_menu_items.Count << 20) ^ 
                   (m_neg_tester_menu_items.Count << 24) ^ (m_adc_menu_items.Count << 28);
        }


        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each enum value must be
        /// added only once. A new enum member gets no entry unless an Add call is written for it
        /// here.
        /// </summary>
        void InitializeEnumDictionaries()
        {
            //top menu strip
            m_top_menu_items = new Dictionary<TopMenuItems, MenuItemStatus>();
            // Top-level entries start as DISABLED, while entries in most submenus start as
            // VISIBLE; every entry in all eight dictionaries is built with false as its first
            // argument.
            m_top_menu_items.Add(LocalMenuItemStatus.TopMenuItems.ADC, new MenuItemStatus(false, MenuItemStatus.EnableState.DISABLED));
            m_top_menu_items.Add(LocalMenuItemStatus.TopMenuItems.MASTER, new MenuItemStatus(false, MenuItemStatus.EnableState.DISABLED));                     
            m_top_menu_items.Add(LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER, new MenuItemStatus(false, MenuItemStatus.EnableState.DISABLED));
            m_top_menu_items.Add(LocalMenuItemStatus.TopMenuItems.TRACER, new MenuItemStatus(false, MenuItemStatus.EnableState.DISABLED));
            m_top_menu_items.Add(LocalMenuItemStatus.TopMenuItems.SCRIPT, new MenuItemStatus(false, MenuItemStatus.EnableState.DISABLED));

            //file menu item
            m_file_menu_items = new Dictionary<FileMenuItems, MenuItemStatus>();
            // All four File entries are added, so this dictionary holds one key for every
            // FileMenuItems value.
            m_file_menu_items.Add(LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE_AS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(LocalMenuItemStatus.FileMenuItems.TRACE_DATA_EXPORT, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_file_menu_items.Add(LocalMenuItemStatus.FileMenuItems.PRINT, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));


            //edit menu item
            // ENABLED, unlike the other sub-menu entries: no window sets these, and Copy and Paste
            // stay usable as they were while the dictionary was missing.
            m_edit_menu_items = new Dictionary<EditMenuItems, MenuItemStatus>();
            m_edit_menu_items.Add(LocalMenuItemStatus.EditMenuItems.COPY, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));
            m_edit_menu_items.Add(LocalMenuItemStatus.EditMenuItems.PASTE, new MenuItemStatus(false, MenuItemStatus.EnableState.ENABLED));

            //tracer menu item
            m_tracer_menu_items = new Dictionary<TracerMenuItems, MenuItemStatus>();
            // Every TracerMenuItems value gets an entry, including DORLENEX_PLUGIN, which the
            // Master menu also has.
            m_tracer_menu_items.Add(LocalMenuItemStatus.TracerMenuItems.START, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_tracer_menu_items.Add(LocalMenuItemStatus.TracerMenuItems.STOP, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_tracer_menu_items.Add(LocalMenuItemStatus.TracerMenuItems.CLEAR, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_tracer_menu_items.Add(LocalMenuItemStatus.TracerMenuItems.HARDWARE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_tracer_menu_items.Add(LocalMenuItemStatus.TracerMenuItems.TRACER_OPTIONS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_tracer_menu_items.Add(LocalMenuItemStatus.TracerMenuItems.DORLENEX_PLUGIN, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));

            //master menu item
            m_master_menu_items = new Dictionary<MasterMenuItems, MenuItemStatus>();
            // All five MasterMenuItems values are added with the same default status as the Tracer
            // entries.
            m_master_menu_items.Add(LocalMenuItemStatus.MasterMenuItems.START, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_master_menu_items.Add(LocalMenuItemStatus.MasterMenuItems.STOP, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_master_menu_items.Add(LocalMenuItemStatus.MasterMenuItems.HARDWARE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_master_menu_items.Add(LocalMenuItemStatus.MasterMenuItems.MASTER_OPTIONS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_master_menu_items.Add(LocalMenuItemStatus.MasterMenuItems.DORLENEX_PLUGIN, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));

            //script menu item
            m_script_menu_items = new Dictionary<ScriptMenuItems, MenuItemStatus>();
            // The Script menu has only three entries, which gives it the smallest count among the
            // submenus apart from Edit.
            m_script_menu_items.Add(LocalMenuItemStatus.ScriptMenuItems.START, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_script_menu_items.Add(LocalMenuItemStatus.ScriptMenuItems.STOP, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_script_menu_items.Add(LocalMenuItemStatus.ScriptMenuItems.SCRIPT_OPTIONS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));

            //negative tester menu name
            m_neg_tester_menu_items = new Dictionary<NegTesterMenuItems, MenuItemStatus>();
            // Every NegTesterMenuItems value is added here, so the indexer can read any member of
            // that enum.
            m_neg_tester_menu_items.Add(LocalMenuItemStatus.NegTesterMenuItems.START, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_neg_tester_menu_items.Add(LocalMenuItemStatus.NegTesterMenuItems.STOP, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_neg_tester_menu_items.Add(LocalMenuItemStatus.NegTesterMenuItems.CLEAR, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_neg_tester_menu_items.Add(LocalMenuItemStatus.NegTesterMenuItems.HARDWARE, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_neg_tester_menu_items.Add(LocalMenuItemStatus.NegTesterMenuItems.NEG_TESTER_OPTIONS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));

            //adc menu name       
            m_adc_menu_items = new Dictionary<AdcMenuItems, MenuItemStatus>();
            // The Adc dictionary is filled last, and all five AdcMenuItems values get an entry,
            // START_MANUAL included.
            m_adc_menu_items.Add(LocalMenuItemStatus.AdcMenuItems.START, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_adc_menu_items.Add(LocalMenuItemStatus.AdcMenuItems.START_MANUAL, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_adc_menu_items.Add(LocalMenuItemStatus.AdcMenuItems.STOP, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_adc_menu_items.Add(LocalMenuItemStatus.AdcMenuItems.CLEAR, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
            m_adc_menu_items.Add(LocalMenuItemStatus.AdcMenuItems.ADC_OPTIONS, new MenuItemStatus(false, MenuItemStatus.EnableState.VISIBLE));
        }



    }
}

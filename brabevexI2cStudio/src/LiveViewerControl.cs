/*
 * Shows live values decoded from I2C trace messages, one device at a time or as a combined "Quick
 * Watch" list of chosen values from several devices. The host must set HardwareInfo,
 * DorlenexTraceValueList and DorlenexMap before the control loads. OnLoad then builds the sorted
 * address list, the quick-watch dictionary, the per-device lists and the combo entries, and starts
 * the 1000 ms update timer. TriggerTracerMessageList either resets everything when the trace list
 * is empty, or starts the 250 ms parser timer, which calls the parser's TriggerTracer. Each update
 * tick pushes the parser's live lists into pooled LiveViewerRow objects, and the Configuration
 * property saves and restores the quick-watch picks.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using XPTable.Models;
using XPTable.Renderers;
#endregion

namespace brabevex.I2cStudio
{
    public partial class LiveViewerControl : TracerOutputControl
    {
        // ==========================================================================
        // ==========================================================================
        #region Enums and constants

        public enum VALUE_DISPLAY_MODE
        {
            /// <summary>
            /// The raw radio button selects RAW and the complete one selects COMPLETE; the value is
            /// copied onto each LiveViewerRow.DisplayMode before that row is updated.
            /// </summary>
            RAW,
            COMPLETE,
        }
        #endregion

        // ==========================================================================
        // ==========================================================================
        #region LiveViewer internal members

        private VALUE_DISPLAY_MODE m_value_mode;
        /// <summary>
        /// True while the combo's "Quick Watch" entry is selected; the update tick, InitAfterClear
        /// and the mode handler use it to pick between the device path and the quick-watch path.
        /// </summary>
        private bool m_quick_watch;
        /// <summary>
        /// Set when the control becomes visible, so the next quick-watch tick refreshes every
        /// device even if the parser reports no change; that tick then clears it.
        /// </summary>
        private bool m_force_update;
        /// <summary>
        /// True only while TriggerTracerMessageList is calling Start; m_parser_trigger_timer_Tick
        /// does not stop the timer while this flag is set.
        /// </summary>
        private bool m_parser_trigger_timer_starting;

        private DorlenexMap m_dorlenex_map;
        private HardwareInfo m_hwinfo;
        /// <summary>
        /// The trace message list is shared with the parser; its Count is read under the list's
        /// mutex.
        /// </summary>
        private DorlenexTraceValueList m_msgs;
        /// <summary>
        /// The device shown in device mode; it is null in quick-watch mode and when no described
        /// device exists, and the add handlers and the device-mode tick do nothing then.
        /// </summary>
        private I2cAddress m_i2c_address;
        /// <summary>
        /// Several init methods create it on demand; SetDorlenexMap and Dispose dispose it and set
        /// it to null.
        /// </summary>
        private LiveViewerValueParser m_lv_value_parser;

        /// <summary>
        /// Addresses that have a file description, sorted; entry i matches combo entry i.
        /// </summary>
        private List<I2cAddress> m_i2c_addresses_list;
        /// <summary>
        /// Pool of device-mode rows; its indices are also the row positions in the table.
        /// </summary>
        private List<LiveViewerRow> m_row_list;
        /// <summary>
        /// Indices in m_row_list that GetNewRowItem may reuse instead of creating a new row.
        /// </summary>
        private List<int> m_row_remove_list;

        /// <summary>
        /// Pool of quick-watch value rows; each table row's Tag holds an index into this list.
        /// </summary>
        private List<LiveViewerRow> m_quick_watch_row_list;
        private List<int> m_quick_watch_row_remove_list;

        /// <summary>
        /// Lists of the selected device, taken from m_dorlenex_device_lists whenever the selection
        /// changes.
        /// </summary>
        private LiveViewDorlenexValueLists m_dorlenex_device_value_lists;
        private Dictionary<I2cAddress, LiveViewDorlenexValueLists> m_dorlenex_device_lists;
        /// <summary>
        /// Quick-watch picks per address; values enter through AddDorlenexDeviceValue and leave
        /// through RemoveDorlenexDeviceValue.
        /// </summary>
        private Dictionary<I2cAddress, LiveViewDorlenexValueLists> m_quick_view_list;

        /// <summary>
        /// InitXPTable uses these to replace the designer column model; SetColumnsSizes subtracts
        /// the two image widths before splitting the rest between the text columns.
        /// </summary>
        private ImageColumn m_img_col_status;       // cell 0
        private ImageColumn m_img_col_dir;          // cell 2
        private TextColumn m_txt_col_name;          // cell 1
        private TextColumn m_txt_col_value;         // cell 3

        /// <summary>
        /// A single storage object, cleared and refilled on every read of Configuration.
        /// </summary>
        private ConfigurationStorage m_config_info;
        #endregion

        // ==========================================================================
        // ==========================================================================
        #region Constuctors and destructors

        public LiveViewerControl()
        {
            // Must come first, because InitXPTable assigns columns to the m_xp_table that it
            // creates.
            InitializeComponent();

            m_config_info = new ConfigurationStorage(this, new Version(1, 0));

            // Builds the columns once here; OnLoad runs InitXPTable again and replaces them with
            // new column objects.
            this.InitXPTable();
            // The Name is chosen by UI language and replaces the designer value
            // "LiveViewerControl".
            if (Language.IsGerman)
            {
                this.Name = "Live-Ansicht";
            }
            else
            {
                this.Name = "Live View";
            }
        }
 

        #endregion

        /// <summary>
        /// Only a setter; OnLoad throws if this was never set, and Init reads its
        /// SoftwareLicenses.Dorlenex flag.
        /// </summary>
        public override HardwareInfo HardwareInfo
        {
            set
            {
                m_hwinfo = value;
            }
        }

        /// <summary>
        /// Must be set before load; each parser gets the list that is current at the moment the
        /// parser is created.
        /// </summary>
        public override DorlenexTraceValueList DorlenexTraceValueList
        {
            set
            {
                m_msgs = value;
            }
        }

        /// <summary>
        /// Only stores the map; SetDorlenexMap also moves the MappingChanged handler and rebuilds
        /// the lists and the view.
        /// </summary>
        public override DorlenexMap DorlenexMap
        {
            set
            {
                m_dorlenex_map = value;
            }
        }

        public override ConfigurationStorage Configuration
        {
            get
            {
                // Cleared first so that keys from an earlier read with more devices or values do
                // not stay behind.
                m_config_info.Values.Clear();

                // Stored as the raw flag, so true means raw mode.
                m_config_info.Values.Add("view_mode", m_rd_raw_mode.Checked);
                if (m_quick_view_list != null)
                {
                    // Keys are written as qw_key_i (address), qw_device_name_i and qw_value_i_j.
                    // Example: device A with two picks, device B with none and device C with one
                    // give qw_key_0=A, qw_value_0_0, qw_value_0_1, qw_key_1=C, qw_value_1_0.
                    int i = 0;
                    int j;
                    foreach (KeyValuePair<I2cAddress, LiveViewDorlenexValueLists> pair in m_quick_view_list)
                    {
                        // Devices with no picks are skipped and i does not advance, so the indices
                        // stay contiguous; the setter stops at the first index that is missing.
                        if (pair.Value.m_curr_lv_dorlenex_value_list.Count <= 0) continue;
                        I2cAddress address = pair.Key;
                        if (address == null) continue;
                        // Looked up by address and manufacturer hash, as the setter does; the
                        // stored name lets the setter detect a different device at the same
                        // address.
                        DorlenexDevice device = m_dorlenex_map.GetDorlenexDevice(address, m_dorlenex_map.GetDorlenexFileDescription(address).manufacturer.GetHashCode());
                        m_config_info.Values.Add(String.Format("qw_key_{0}", i), address);
                        m_config_info.Values.Add(String.Format("qw_device_name_{0}", i), device.Name);
                        j = 0;
                        foreach (LiveViewerValueItem item in pair.Value.m_curr_lv_dorlenex_value_list.Values)
                        {
                            m_config_info.Values.Add(String.Format("qw_value_{0}_{1}", i, j), item.val_id);
                            j++;
                        }
                        i++;
                    }
                }
                return m_config_info;
            }
            set
            {
                // If the key is absent, the current radio state is kept.
                m_rd_raw_mode.Checked = value.GetValueWithDefault("view_mode", m_rd_raw_mode.Checked);
                // Devices can only be looked up through the map; without one, only the view mode
                // is restored.
                if (m_dorlenex_map != null)
                {
                    // Reads at most 100 devices and stops at the first index where either the key
                    // or the name entry is missing.
                    for (int i = 0; i < 100; i++)
                    {
                        if (!value.Values.ContainsKey(String.Format("qw_key_{0}", i)) || !value.Values.ContainsKey(String.Format("qw_device_name_{0}", i)))
                        {
                            break;
                        }
                        // Read with as, so a stored value that is not an I2cAddress gives null;
                        // that index is skipped and the loop goes on.
                        I2cAddress address = value.Values[String.Format("qw_key_{0}", i)] as I2cAddress;
                        if (address != null)
                        {
                            DorlenexMap.Device description = m_dorlenex_map.GetDorlenexFileDescription(address);
                            if (description != null)
                            {
                                DorlenexDevice device = m_dorlenex_map.GetDorlenexDevice(address, description.manufacturer.GetHashCode());
                                if (device != null)
                                {
                                    String name = value.Values[String.Format("qw_device_name_{0}", i)] as String;
                                    // Picks are restored only when the device at that address
                                    // still has the saved name.
                                    if (device.Name == name)
                                    {
                                        // At most 1000 picks per device, ending at the first
                                        // missing j.
                                        for (int j = 0; j < 1000; j++)
                                        {
                                            if (!value.Values.ContainsKey(String.Format("qw_value_{0}_{1}", i, j)))
                                            {
                                                break;
                                            }
                                            string value_id = value.Values[String.Format("qw_value_{0}_{1}", i, j)] as String;
                                            // Adds the pick into the entry that
                                            // GenerateQuickWatchList created for this address.
                                            m_quick_view_list[address].AddDorlenexDeviceValue(address, m_dorlenex_map, value_id);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Raised after every restore, even when nothing could be applied.
                OnConfigurationChanged();
            }
        }

        public override void TriggerTracerMessageList()
        {
            // Does nothing while the map has no addresses.
            if (m_dorlenex_map.I2cAddresses.Count == 0) return;

            // The count is read under the mutex, and finally releases it even if Count throws.
            m_msgs.MutexEnter();
            int count;
            try
            {
                count = m_msgs.Count;
            }
            finally
            {
                m_msgs.MutexExit();
            }
            // An empty trace list is handled as a clear: the update timer is stopped while the
            // parser and rows are reset, so no tick runs against half-reset lists.
            if (count == 0)
            {
                m_update_xp_table_timer.Stop();
                InitAfterClear();
                m_update_xp_table_timer.Start();

            }
            else
            {
                // Starts the timer only if it is not already running, so calls that arrive before
                // the 250 ms tick produce a single TriggerTracer call.
                if (!m_parser_trigger_timer.Enabled)
                {
                    m_parser_trigger_timer_starting = true;
                    m_parser_trigger_timer.Start();
                    m_parser_trigger_timer_starting = false;
                }
            }
        }

        // ==========================================================================
        // ==========================================================================
        #region LiveViewer external Communication

        public void SetDorlenexMap(DorlenexMap dorlenex_map)
        {
            // On a real change, the handler is detached from the old map and the parser is
            // disposed, because it was built with the old map; Init then creates a new one.
            if (m_dorlenex_map != dorlenex_map)
            {
                if (m_dorlenex_map != null)
                {
                    m_dorlenex_map.MappingChanged -= new EventHandler(m_dorlenex_map_Changed);
                }
                if (m_lv_value_parser != null)
                {
                    m_lv_value_parser.Dispose();
                    m_lv_value_parser = null;
                }
                // The new map gets the handler only once m_quick_view_list exists, that is after
                // Init has run; removing before adding keeps it from being attached twice.
                if (dorlenex_map != null && m_quick_view_list != null)
                {
                    dorlenex_map.MappingChanged -= new EventHandler(m_dorlenex_map_Changed);
                    dorlenex_map.MappingChanged += new EventHandler(m_dorlenex_map_Changed);
                }
            }
            // Init runs even when the same map is passed again, and it replaces m_quick_view_list
            // with new LiveViewDorlenexValueLists objects, so earlier picks are not carried over.
            m_dorlenex_map = dorlenex_map;
            Init();
            InitDorlenexDeviceView();
            m_update_xp_table_timer.Start();
        }

        #endregion




        #region Initialization

        /// <summary>
        /// Columns are in display order status, name, R/W, value; the image columns get fixed
        /// widths of 50 and 30 and the text columns get sized from what is left.
        /// </summary>
        private void InitXPTable()
        {
            m_img_col_status = new ImageColumn("Status", 50);
            m_img_col_dir = new ImageColumn("R/W", 30);
            if (Language.IsGerman)
            {
                m_txt_col_name = new TextColumn("Wert");
                m_txt_col_value = new TextColumn("Daten");
            }
            else
            {
                m_txt_col_name = new TextColumn("Value");
                m_txt_col_value = new TextColumn("Data");
            }
            m_xp_table.ColumnModel = new ColumnModel(new Column[] {
                                                    m_img_col_status,
                                                    m_txt_col_name,
                                                    m_img_col_dir,
                                                    m_txt_col_value});
            this.SetColumnsSizes();
        }
        // ==========================================================================
        
        private void InitAfterClear()
        {
            // Reset after the trace was cleared: the parser is disabled around ClearLists and
            // enabled again, then the current view is rebuilt and filled.
            m_force_update = false;
            m_parser_trigger_timer_starting = false;
            if (m_lv_value_parser == null)
            {
                m_lv_value_parser = new LiveViewerValueParser(m_dorlenex_map, m_msgs);
            }
            m_lv_value_parser.DisableParser();
            m_lv_value_parser.ClearLists();
            m_lv_value_parser.EnableParser();
            if (m_quick_watch)
            {
                InitQuickWatchView();
                FillListerQuickWatchMode();
            }
            else
            {
                InitDorlenexDeviceView();
                FillListerDorlenexDeviceMode();
            }
        }

        /// <summary>
        /// Full reset of flags, row pools and the selected address; GenerateComboboxList must run
        /// before the two methods after it, because both iterate m_i2c_addresses_list.
        /// </summary>
        private void Init()
        {
            m_quick_watch = false;
            m_force_update = false;
            m_parser_trigger_timer_starting = false;
            // COMPLETE matches the designer, where the complete radio button starts checked.
            m_value_mode = VALUE_DISPLAY_MODE.COMPLETE;
            m_quick_watch_row_list = new List<LiveViewerRow>();
            m_quick_watch_row_remove_list = new List<Int32>();
            m_row_list = new List<LiveViewerRow>();
            m_row_remove_list = new List<Int32>();
            // Null so that GenerateLiveViewList takes the first described address.
            m_i2c_address = null;

            if (m_lv_value_parser == null)
            {
                m_lv_value_parser = new LiveViewerValueParser(m_dorlenex_map, m_msgs);
            }
            this.GenerateComboboxList();
            this.GenerateQuickWatchList();
            this.GenerateLiveViewList();

            m_lv_value_parser.EnableParser();

            // The control stays disabled without the Dorlenex license or when no device exists.
            if (!m_hwinfo.SoftwareLicenses.Dorlenex || (m_cmb_dorlenex_device.Items.Count < 2))
            {
                // Init only ever disables the control; it is enabled again only in
                // m_dorlenex_map_Changed.
                this.Enabled = false;
            }

            // If this changes the selection, SelectedIndexChanged fires and builds the view for
            // the first device.
            if (m_cmb_dorlenex_device.Items.Count > 0)
            {
                m_cmb_dorlenex_device.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Handles map changes with the update timer stopped. Unlike Init, it keeps the existing
        /// picks through CheckQuickWatchList, and it can enable the control as well as disable it.
        /// </summary>
        private void m_dorlenex_map_Changed(object sender, EventArgs e)
        {
            m_update_xp_table_timer.Stop();

            m_i2c_address = null;
            this.GenerateComboboxList();
            this.CheckQuickWatchList();
            this.GenerateLiveViewList();

            if (!m_hwinfo.SoftwareLicenses.Dorlenex || (m_cmb_dorlenex_device.Items.Count < 2))
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }

            if (m_cmb_dorlenex_device.Items.Count > 0)
            {
                m_cmb_dorlenex_device.SelectedIndex = 0;
            }
            else
            {
                // Without any combo entry no handler rebuilds the table, so the old rows are
                // removed here.
                m_xp_table.TableModel.Rows.Clear();
            }

            m_update_xp_table_timer.Start();
        }

        // --------------------------------------------------------------------------

        private void GenerateQuickWatchList()
        {
            // A new dictionary with one entry per described address; any earlier picks are
            // dropped.
            m_quick_view_list = new Dictionary<I2cAddress, LiveViewDorlenexValueLists>();
            foreach (I2cAddress i2c_address in m_i2c_addresses_list)
            {
                if (m_dorlenex_map.GetDorlenexFileDescription(i2c_address) != null)
                {
                    m_quick_view_list.Add(i2c_address, new LiveViewDorlenexValueLists(i2c_address, m_dorlenex_map, false));
                }
            }
            OnConfigurationChanged();
        }

        private void CheckQuickWatchList()
        {
            // Keeps the existing entry for an address still described, adds a new one for a new
            // address and drops the rest. Example: old {A, B} and addresses {B, C} give {B with
            // its picks, C new}.
            Dictionary<I2cAddress, LiveViewDorlenexValueLists> temp_list = new Dictionary<I2cAddress, LiveViewDorlenexValueLists>();
            foreach (I2cAddress i2c_address in m_i2c_addresses_list)
            {
                if (m_dorlenex_map.GetDorlenexFileDescription(i2c_address) != null)
                {

                    if (!m_quick_view_list.ContainsKey(i2c_address))
                    {
                        temp_list.Add(i2c_address, new LiveViewDorlenexValueLists(i2c_address, m_dorlenex_map, false));
                    }
                    else
                    {
                        temp_list.Add(i2c_address, m_quick_view_list[i2c_address]);
                    }
                }
            }
            m_quick_view_list = temp_list;
            OnConfigurationChanged();
        }

        // --------------------------------------------------------------------------

        private void GenerateComboboxList()
        {
            // Fills only m_i2c_addresses_list; the combo items are filled by GenerateLiveViewList.
            m_i2c_addresses_list = new List<I2cAddress>();
            // The map's address collection is copied into a typed list and sorted, so devices show
            // in ascending I2cAddress order.
            List<I2cAddress> l = new List<I2cAddress>((I2cAddress[])m_dorlenex_map.I2cAddresses.ToArray(typeof(I2cAddress)));
            l.Sort();
            foreach (I2cAddress i2c_address in l)
            {
                if (m_dorlenex_map.GetDorlenexFileDescription(i2c_address) != null)
                {
                    m_i2c_addresses_list.Add(i2c_address);
                }
            }
        }

        /// <summary>
        /// Refills the combo with one "address alias" entry per described address followed by
        /// "Quick Watch", builds each device's lists and returns the number of devices.
        /// </summary>
        private int GenerateLiveViewList()
        {
            LiveViewDorlenexValueLists live_view_list;
            int count = 0;

            m_dorlenex_device_lists = new Dictionary<I2cAddress, LiveViewDorlenexValueLists>();

            m_cmb_dorlenex_device.Items.Clear();
            m_i2c_addresses_list.Sort();
            foreach (I2cAddress i2c_address in m_i2c_addresses_list)
            {
                if (m_dorlenex_map.GetDorlenexFileDescription(i2c_address) != null)
                {
                    m_cmb_dorlenex_device.Items.Add(String.Format("{0} {1}", i2c_address, m_dorlenex_map.GetAlias(i2c_address)));
                    // When none is selected, the first device is taken; Init and
                    // m_dorlenex_map_Changed set the field to null before calling this method.
                    if (m_i2c_address == null) m_i2c_address = i2c_address;
                    live_view_list = new LiveViewDorlenexValueLists(i2c_address, m_dorlenex_map);
                    m_dorlenex_device_lists.Add(i2c_address, live_view_list);
                    count++;
                }
            }
            // quick watch view
            if (count > 0)
            {
                m_cmb_dorlenex_device.Items.Add("Quick Watch");
                // This fires SelectedIndexChanged, which sets m_i2c_address and
                // m_dorlenex_device_value_lists itself from the dictionary built above.
                m_cmb_dorlenex_device.SelectedIndex = 0;
            }
            if (m_i2c_address != null)
            {
                m_dorlenex_device_value_lists = m_dorlenex_device_lists[m_i2c_address];
            }

            return count;
        }

        #endregion

        /// <summary>
        /// Runs every 1000 ms and does nothing while the control is hidden.
        /// </summary>
        private void m_update_timer_Tick(object sender, EventArgs e)
        {
            bool view_updated = false;

            if (!Visible) return;

            if (!m_quick_watch)
            {
                if (m_i2c_address == null) return;
                // Called before the current list is replaced, so UpdateCurrentLiveList gets a
                // previous and a current value to compare for each row.
                m_dorlenex_device_value_lists.ExchangeLists();
                m_dorlenex_device_value_lists.m_curr_lv_dorlenex_value_list = m_lv_value_parser.GetLiveList(m_i2c_address);
                UpdateCurrentLiveList(0, m_row_list, m_dorlenex_device_value_lists);
            }
            else
            {
                foreach (KeyValuePair<I2cAddress, LiveViewDorlenexValueLists> pair in m_quick_view_list)
                {

                    // Only devices the parser reports as changed are refreshed, unless the update
                    // is forced.
                    if ((m_lv_value_parser.HasChanged(pair.Key)) || (m_force_update))
                    {
                        pair.Value.ExchangeLists();
                        // exchange whole dictionaries
                        UpdateQuickViewList(pair.Value.m_curr_lv_dorlenex_value_list, m_lv_value_parser.GetLiveList(pair.Key));
                        view_updated = true;
                    }
                }
                if (view_updated)
                {
                    // If any device changed, the quick-watch rows of all devices are updated;
                    // otherwise UpdateLister runs, which calls Update on the device-mode rows.
                    UpdateListerQuickWatchMode();
                }
                else
                {
                    UpdateLister();
                }
            }
            // Cleared after one tick, so a visibility change forces exactly one full refresh.
            if (m_force_update) m_force_update = false;

        }

        // --------------------------------------------------------------------------

        private void m_parser_trigger_timer_Tick(object sender, EventArgs e)
        {
            // Stops itself on the first tick, which turns the timer into a one-shot 250 ms delay.
            if (!m_parser_trigger_timer_starting)
            {
                m_parser_trigger_timer.Stop();
            }
            // Needed because Dispose and SetDorlenexMap set the parser to null.
            if (m_lv_value_parser != null)
            {
                m_lv_value_parser.TriggerTracer();
            }
        }

        // ==========================================================================

        private void UpdateQuickViewList(Dictionary<String, LiveViewerValueItem> quick_view_list, Dictionary<String, LiveViewerValueItem> new_lv_list)
        {
            // Keeps the keys of quick_view_list and swaps each value for the item with the same
            // key in new_lv_list. The pairs are copied out first because a dictionary cannot be
            // changed while it is being enumerated. Example: {A, C} against a new list {A, B, C}
            // becomes {A: new A, C: new C}.
            List<KeyValuePair<String, LiveViewerValueItem>> temp_list = new List<KeyValuePair<String, LiveViewerValueItem>>();
            KeyValuePair<String, LiveViewerValueItem> pair;
            foreach (KeyValuePair<string, LiveViewerValueItem> qv_pair in quick_view_list)
            {
                pair = new KeyValuePair<string, LiveViewerValueItem>(qv_pair.Key, new_lv_list[qv_pair.Key]);
                temp_list.Add(pair);
            }

            quick_view_list.Clear();

            foreach (KeyValuePair<string, LiveViewerValueItem> qv_pair in temp_list)
            {
                quick_view_list.Add(qv_pair.Key, qv_pair.Value);
            }
        }

        // ==========================================================================

        private void InitDorlenexDeviceView()
        {
            // Does nothing in quick-watch mode or without a device; otherwise it loads the
            // parser's live list for the selected address and rebuilds the rows.
            if (m_i2c_address == null) return;

            if (m_lv_value_parser == null)
            {
                m_lv_value_parser = new LiveViewerValueParser(m_dorlenex_map, m_msgs);
                m_lv_value_parser.EnableParser();
            }

            m_dorlenex_device_value_lists.m_curr_lv_dorlenex_value_list = m_lv_value_parser.GetLiveList(m_i2c_address);

            InitListerDeviceMode();
        }

        /// <summary>
        /// Only devices the parser reports as changed get their picks refreshed before the rows are
        /// rebuilt.
        /// </summary>
        private void InitQuickWatchView()
        {
            if (m_lv_value_parser == null)
            {
                m_lv_value_parser = new LiveViewerValueParser(m_dorlenex_map, m_msgs);
                m_lv_value_parser.EnableParser();
            }

            Dictionary<string, LiveViewerValueItem> temp_lv_list;

            foreach (KeyValuePair<I2cAddress, LiveViewDorlenexValueLists> pair in m_quick_view_list)
            {
                if (m_lv_value_parser.HasChanged(pair.Key))
                {
                    temp_lv_list = m_lv_value_parser.GetLiveList(pair.Key);
                    UpdateQuickViewList(pair.Value.m_curr_lv_dorlenex_value_list, temp_lv_list);
                }
            }
            InitListerQuickWatchMode();
        }

        // ==========================================================================

        private void InitListerQuickWatchMode()
        {
            // Rows are laid out by stepping an address from I2cAddress(0, false) with ++ until it
            // is no longer less than I2cAddress(1023, true), so devices appear in that comparison
            // order. Each device gets a name header row and then one row per pick.
            m_xp_table.BeginUpdate();
            m_xp_table.AlternatingRowColor = Color.White;
            m_xp_table.TableModel.Rows.Clear();
            ClearQuickWatchRowList();

            int row = 0;
            int index = 0;
            I2cAddress last_i2c_address = new I2cAddress(1023, true);
            I2cAddress device_i2c_address;
            I2cAddress temp_i2c_address = new I2cAddress(0, false);

            while (true)
            {
                if (m_quick_view_list.ContainsKey(temp_i2c_address))
                {
                    // A copy is kept because temp_i2c_address is advanced with ++ on every pass.
                    device_i2c_address = (I2cAddress)temp_i2c_address.Clone();

                    AddDeviceName(row++, m_quick_view_list[device_i2c_address].m_device_name);
                    foreach (LiveViewerValueItem item in m_quick_view_list[device_i2c_address].m_curr_lv_dorlenex_value_list.Values)
                    {
                        LiveViewerRow lv_row = GetNewQuickWatchRowItem(index, item, device_i2c_address);
                        // The row's position in the pool becomes its Tag, which the remove menu
                        // reads back.
                        AddValueRow(m_quick_watch_row_list.IndexOf(lv_row), lv_row);
                        row++;
                        index++;
                    }

                }
                // Checked before incrementing, so the last address is examined as well.
                if (!(temp_i2c_address < last_i2c_address)) break;
                temp_i2c_address++;
            }

            m_xp_table.EndUpdate();
        }

        /// <summary>
        /// The header row has a name in the second cell, is beige and not editable, and has no Tag,
        /// so the remove menu ignores it.
        /// </summary>
        private void AddDeviceName(int row, string device_name)
        {
            Cell dev_item = new XPTable.Models.Cell(device_name);
            Row lv_row = new Row(new Cell[] { new Cell(), dev_item, new Cell(), new Cell() });
            lv_row.Editable = false;
            lv_row.BackColor = Color.Beige;
            m_xp_table.BeginUpdate();
            m_xp_table.TableModel.Rows.Add(lv_row);
            m_xp_table.EndUpdate();
        }


        // --------------------------------------------------------------------------

        private void InitListerDeviceMode()
        {
            // Marks every pooled row as reusable, clears the table and adds one row per value; the
            // alternating row colour that quick-watch mode turned off is restored.
            ClearRowList();
            m_xp_table.BeginUpdate();
            m_xp_table.AlternatingRowColor = Color.FromArgb(216, 228, 248);
            m_xp_table.TableModel.Rows.Clear();
            int row_index = 0;
            foreach (LiveViewerValueItem item in m_dorlenex_device_value_lists.m_curr_lv_dorlenex_value_list.Values)
            {
                LiveViewerRow lv_row = GetNewRowItem(row_index, item);
                AddValueRow(row_index, lv_row);
                row_index++;
            }
            m_xp_table.EndUpdate();
        }

        private void ClearRowList()
        {
            // Rows are not removed here; every index is only marked as free to reuse.
            for (int i = 0; i < m_row_list.Count; i++)
            {
                m_row_remove_list.Add(i);
            }
        }

        private void ClearQuickWatchRowList()
        {
            for (int i = 0; i < m_quick_watch_row_list.Count; i++)
            {
                m_quick_watch_row_remove_list.Add(i);
            }
        }

        /// <summary>
        /// A marked index reuses the pooled row, updates it and unmarks it; otherwise a new row is
        /// created and subscribed. New rows are appended, so index equals the pool position only
        /// while indices arrive as 0, 1, 2 and so on, which InitListerDeviceMode does. Example: 3
        /// pooled rows and 5 values reuse 0 to 2 and create 3 and 4.
        /// </summary>
        private LiveViewerRow GetNewRowItem(int index, LiveViewerValueItem item)
        {
            LiveViewerRow lv_row;
            if (m_row_remove_list.Contains(index))
            {
                lv_row = m_row_list[index];
                lv_row.UpdateItem(item.val_id, item.val_name, item.val_direction);
                m_row_remove_list.Remove(index);
            }
            else
            {
                lv_row = new LiveViewerRow(index, item.val_id, item.val_name, item.val_direction);
                lv_row.AddQuickWatchEvent += new EventHandler<LiveViewerRow.AddQuickWatchEventArgs>(lv_row_AddQuickWatchEvent);
                m_row_list.Add(lv_row);
            }
            return lv_row;
        }

        /// <summary>
        /// Same pooling as GetNewRowItem, with the device address also stored on the row so that
        /// removal knows which device it belongs to.
        /// </summary>
        private LiveViewerRow GetNewQuickWatchRowItem(int index, LiveViewerValueItem item, I2cAddress address)
        {
            LiveViewerRow lv_row;
            if (m_quick_watch_row_remove_list.Contains(index))
            {
                lv_row = m_quick_watch_row_list[index];
                lv_row.UpdateItem(item.val_id, item.val_name, item.val_direction);
                lv_row.m_i2c_address = address;
            }
            else
            {
                lv_row = new LiveViewerRow(index, address, item.val_id, item.val_name, item.val_direction);
                lv_row.RemoveQuickWatchEvent += new EventHandler<LiveViewerRow.RemoveQuickWatchEventArgs>(lv_row_RemoveQuickWatchEvent);
                m_quick_watch_row_list.Add(lv_row);
            }
            return lv_row;
        }

        private void AddValueRow(int row_number, LiveViewerRow lv_row)
        {
            XPTable.Models.Row row = lv_row.GetRow;
            // The Tag links a table row back to its pooled LiveViewerRow.
            row.Tag = row_number;
            m_xp_table.BeginUpdate();
            m_xp_table.TableModel.Rows.Add(row);
            m_xp_table.EndUpdate();
        }

        // --------------------------------------------------------------------------

        private void UpdateListerQuickWatchMode()
        {
            int row = 0;
            foreach (KeyValuePair<I2cAddress, LiveViewDorlenexValueLists> pair in m_quick_view_list)
            {
                LiveViewDorlenexValueLists temp_list = pair.Value;
                // The row counter runs on across devices, so the pool index continues in the
                // enumeration order of m_quick_view_list.
                row = UpdateCurrentLiveList(row, m_quick_watch_row_list, temp_list);
            }
        }

        private int UpdateCurrentLiveList(int start_row,
                                    List<LiveViewerRow> row_list,
                                    LiveViewDorlenexValueLists lv_dorlenex_value_lists)
        {
            int i;
            LiveViewerValueItem new_lv_value_item;
            LiveViewerValueItem old_lv_value_item;

            // The current and old dictionaries are walked in step and the i-th entries are paired.
            // Rows start_row onward are updated and the next free row index is returned; for
            // example, start 2 with three values updates rows 2 to 4 and returns 5.
            Dictionary<string, LiveViewerValueItem>.Enumerator curr_lv_dorlenex_enum = lv_dorlenex_value_lists.m_curr_lv_dorlenex_value_list.GetEnumerator();
            Dictionary<string, LiveViewerValueItem>.Enumerator old_lv_dorlenex_enum = lv_dorlenex_value_lists.m_old_lv_dorlenex_value_list.GetEnumerator();
            i = start_row;
            while (curr_lv_dorlenex_enum.MoveNext())
            {
                old_lv_dorlenex_enum.MoveNext();
                old_lv_value_item = old_lv_dorlenex_enum.Current.Value;
                new_lv_value_item = curr_lv_dorlenex_enum.Current.Value;

                LiveViewerRow lv_row = row_list[i];
                lv_row.DisplayMode = m_value_mode;
                lv_row.UpdateRow(old_lv_value_item, new_lv_value_item);
                i++;
            }
            return i;
        }

        private void FillListerDorlenexDeviceMode()
        {
            int row = 0;
            // Nothing to fill until InitListerDeviceMode has created rows.
            if (m_row_list.Count == 0) return;
            foreach (LiveViewerValueItem item in m_dorlenex_device_value_lists.m_curr_lv_dorlenex_value_list.Values)
            {
                LiveViewerRow lv_row = m_row_list[row];
                lv_row.DisplayMode = m_value_mode;
                lv_row.UpdateRow(item);
                row++;
            }


            this.SetColumnsSizes();
        }

        /// <summary>
        /// Used on quick-watch ticks when no device changed.
        /// </summary>
        private void UpdateLister()
        {
            foreach (LiveViewerRow lv_row in m_row_list)
            {
                lv_row.Update();
            }
        }

        private void FillListerQuickWatchMode()
        {
            // Makes two address sweeps. The first swaps lists and reloads every device's picks
            // from the parser, with no HasChanged check. The second writes those values into the
            // pooled rows in the same order, counting value rows only, which matches the pool
            // indices from InitListerQuickWatchMode.
            int row;
            I2cAddress last_i2c_address = new I2cAddress(1023, true);
            I2cAddress temp_i2c_address = new I2cAddress(0, false);
            if (m_lv_value_parser == null)
            {
                m_lv_value_parser = new LiveViewerValueParser(m_dorlenex_map, m_msgs);
            }

            while (true)
            {
                if (m_quick_view_list.ContainsKey(temp_i2c_address))
                {
                    m_quick_view_list[temp_i2c_address].ExchangeLists();
                    UpdateQuickViewList(m_quick_view_list[temp_i2c_address].m_curr_lv_dorlenex_value_list,
                                        m_lv_value_parser.GetLiveList(temp_i2c_address));
                }
                if (!(temp_i2c_address < last_i2c_address)) break;
                temp_i2c_address++;
            }

            row = 0;

            temp_i2c_address = new I2cAddress(0, false);
            while (true)
            {
                if (m_quick_view_list.ContainsKey(temp_i2c_address))
                {
                    foreach (LiveViewerValueItem item in m_quick_view_list[temp_i2c_address].m_curr_lv_dorlenex_value_list.Values)
                    {
                        LiveViewerRow lv_row = m_quick_watch_row_list[row];
                        lv_row.DisplayMode = m_value_mode;
                        lv_row.UpdateRow(item);
                        row++;
                    }
                }
                if (!(temp_i2c_address < last_i2c_address)) break;
                temp_i2c_address++;
            }
            this.SetColumnsSizes();
        }


        #region XPTable specific methods

        private void SetColumnsSizes()
        {
            // Returns while the columns are not yet created.
            if (m_img_col_status == null && m_img_col_dir == null) return;

            // Splits the width left after the image columns 1:2 between name and value. Example:
            // 380 wide, status 50, R/W 30 gives 300/3 = 100 for name and 200 for value.
            int value_width = (m_xp_table.PseudoClientRect.Width - m_img_col_status.Width - m_img_col_dir.Width) / 3;
            m_txt_col_name.Width = value_width;
            m_txt_col_value.Width = value_width * 2;
        }

        #endregion
        // ==========================================================================

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // All three property setters must have been called before the control loads.
            if (m_hwinfo == null) { throw new Exception("LiveViewer HardwareInfo missed"); }
            if (m_dorlenex_map == null) { throw new Exception("LiveViewer DorlenexMap missed"); }
            if (m_msgs == null) { throw new Exception("LiveViewer DorlenexTraceValueList missed"); }

            // Init selects the first device and fills its rows; InitXPTable then replaces the
            // columns, and InitDorlenexDeviceView rebuilds the rows against them.
            this.Init();
            this.InitXPTable();
            this.InitDorlenexDeviceView();

            // Removing before adding keeps the handler attached only once, even if SetDorlenexMap
            // already attached it.
            m_dorlenex_map.MappingChanged -= new EventHandler(m_dorlenex_map_Changed);
            m_dorlenex_map.MappingChanged += new EventHandler(m_dorlenex_map_Changed);
            m_update_xp_table_timer.Start();

        }

        // ==========================================================================

        private void lv_row_AddQuickWatchEvent(object sender, LiveViewerRow.AddQuickWatchEventArgs e)
        {
            // Raised by a device-mode row; it adds that row's value to the picks of the device
            // shown, and does nothing in quick-watch mode.
            if (m_i2c_address == null) return;
            m_quick_view_list[m_i2c_address].AddDorlenexDeviceValue(m_i2c_address, m_dorlenex_map, m_row_list[e.Index].ValueId);
            OnConfigurationChanged();
        }

        private void lv_row_RemoveQuickWatchEvent(object sender, LiveViewerRow.RemoveQuickWatchEventArgs e)
        {
            // After the removal, both quick-watch steps run again so pool indices and Tags match
            // the remaining picks.
            m_quick_view_list[e.Address].RemoveDorlenexDeviceValue(m_quick_watch_row_list[e.Index].ValueId);
            OnConfigurationChanged();
            InitQuickWatchView();
            FillListerQuickWatchMode();
        }

        private void addToQuickWatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses only the first selected row, and only when the table has focus; in device mode,
            // table rows and pool entries are added in the same order, so the row Index addresses
            // m_row_list.
            if (m_i2c_address == null) return;
            int index;
            XPTable.Models.Row[] rows = m_xp_table.SelectedItems;
            if ((rows.Length != 0) && m_xp_table.Focused)
            {
                index = rows[0].Index;
                m_quick_view_list[m_i2c_address].AddDorlenexDeviceValue(m_i2c_address, m_dorlenex_map, m_row_list[index].ValueId);
                OnConfigurationChanged();
            }
        }

        private void removeFromQuickWatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag gives the pooled row; header rows have a null Tag and out-of-range indices
            // return early.
            int index = 0;
            I2cAddress address = null;
            XPTable.Models.Row[] rows = m_xp_table.SelectedItems;
            if ((rows.Length == 0) || !(m_xp_table.Focused)) return;
            if (rows[0].Tag == null) return;
            index = (Int32)rows[0].Tag;
            if (index >= m_quick_watch_row_list.Count) return;
            address = m_quick_watch_row_list[index].m_i2c_address;
            if (address == null) return;
            m_quick_view_list[address].RemoveDorlenexDeviceValue(m_quick_watch_row_list[index].ValueId);
            OnConfigurationChanged();
            InitQuickWatchView();
            FillListerQuickWatchMode();
        }

        private void m_cmb_dorlenex_device_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matched by item text; device entries have the form "address alias".
            if (m_cmb_dorlenex_device.SelectedItem.ToString() == "Quick Watch")
            {
                m_quick_watch = true;
                // A null address stops the add handlers and device-mode ticks from acting.
                m_i2c_address = null;
                m_men_add_to_qv.Visible = false;
                m_men_remove_from_qv.Visible = true;
                // Both branches disable the menu until m_xp_table_SelectionChanged sees a
                // selection.
                m_cntx_menu_strip.Enabled = false;
                InitQuickWatchView();
                FillListerQuickWatchMode();
            }
            else
            {
                m_quick_watch = false;
                m_men_add_to_qv.Visible = true;
                m_men_remove_from_qv.Visible = false;
                m_cntx_menu_strip.Enabled = false;
                // Combo entry i is the device at m_i2c_addresses_list[i]. Both lists are filtered
                // by GetDorlenexFileDescription and sorted the same way, and "Quick Watch" sits after
                // the last device, so it never reaches this index.
                m_i2c_address = m_i2c_addresses_list[m_cmb_dorlenex_device.SelectedIndex];
                m_dorlenex_device_value_lists = this.m_dorlenex_device_lists[m_i2c_address];
                InitDorlenexDeviceView();
                FillListerDorlenexDeviceMode();
            }
        }

        private void m_rd_mode_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to Click on both radio buttons and reads which one is checked now.
            if (m_rd_complete_mode.Checked)
            {
                m_value_mode = VALUE_DISPLAY_MODE.COMPLETE;
            }
            else if (m_rd_raw_mode.Checked)
            {
                m_value_mode = VALUE_DISPLAY_MODE.RAW;
            }

            // The timer is stopped while rows are refilled with the new display mode.
            m_update_xp_table_timer.Stop();
            if (!m_quick_watch)
            {
                if (m_i2c_address == null)
                {
                    // The mode is still saved even when no device is shown.
                    OnConfigurationChanged();
                    return;
                }
                FillListerDorlenexDeviceMode();
            }
            else
            {
                FillListerQuickWatchMode();
            }
            // The mode is part of Configuration, so listeners are told that it changed.
            OnConfigurationChanged();
            m_update_xp_table_timer.Start();
        }


        private void LiveViewerControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Selects the first entry if nothing is selected, then forces one full quick-watch
                // refresh on the next tick.
                if ((m_cmb_dorlenex_device.Items.Count > 0) && (m_cmb_dorlenex_device.SelectedIndex == -1))
                {
                    m_cmb_dorlenex_device.SelectedIndex = 0;
                }
                m_force_update = true;
                this.SetColumnsSizes();
            }
        }

        private void LiveViewerControl_SizeChanged(object sender, EventArgs e)
        {
            this.SetColumnsSizes();
        }

        private void m_xp_table_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // The context menu is enabled only while at least one row is selected.
            if (m_xp_table.SelectedItems.Length > 0)
            {
                m_cntx_menu_strip.Enabled = true;
            }
            else
            {
                m_cntx_menu_strip.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The update timer is stopped before disposal so that no tick runs afterwards; the
            // parser timer was created with components and is disposed with it.
            if (disposing)
            {
                if (m_lv_value_parser != null)
                {
                    m_lv_value_parser.Dispose();
                    m_lv_value_parser = null;
                }
                if (m_update_xp_table_timer != null)
                {
                    m_update_xp_table_timer.Stop();
                    m_update_xp_table_timer.Dispose();
                    m_update_xp_table_timer = null;
                }
                if (m_row_list != null)
                {
                    m_row_list.Clear();
                }
                if (m_quick_view_list != null)
                {
                    m_quick_view_list.Clear();
                }
                if (m_dorlenex_map != null)
                {
                    // Detaching keeps the map from calling back into this disposed control.
                    m_dorlenex_map.MappingChanged -= new EventHandler(m_dorlenex_map_Changed);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}

/*
 * Shows statistics built from parsed tracer messages as a scrolling matrix, drawn into a bitmap
 * inside a picture box, with a vertical scrollbar and a context menu for radix, address width,
 * visible text columns and the single visible graph column. Init does its work once both the
 * parsed message list and the hardware info are set. It wraps the shared MatrixScreen in a
 * StatisticViewerData, starts its parser and builds the file and clipboard export dialogs, each
 * with its own configuration storage, and sets m_initialized only at its very end; handlers and
 * the timer do nothing before that. A 100 ms timer then polls: DisplayMessageData copies new data
 * into the matrix and redraws it through UpdateMatrix and UpdateScrollBar, after which
 * UpdateContextMenu syncs the menu. The Configuration property saves and restores column lists,
 * radix, address width and export settings, and menu changes raise OnConfigurationChanged only
 * when they differ from the last saved state.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Statistic view form.
    /// </summary>
    public class StatisticViewerControl : TracerOutputControl
    {
        #region members
        /// <summary>
        /// Drawing surface over m_image_matrix; both are replaced whenever UpdateMatrix is called
        /// with new_size.
        /// </summary>
        private Graphics m_graph_matrix;
        private Bitmap m_image_matrix;
        /// <summary>
        /// Created once by Init and null until then; most private methods dereference it without a
        /// check and rely on the m_initialized guard of their callers.
        /// </summary>
        private StatisticViewerData m_statistic;
        /// <summary>
        /// The matrix is handed to m_statistic in Init, which fills it; this control sets its
        /// display options, scroll position and client rectangle and draws it.
        /// </summary>
        private MatrixScreen m_statistic_matrix;
        private Font m_font_text;
        private ParsedTracerMessageList m_parsed_msgs;
        private HardwareInfo m_hardware_info;
        /// <summary>
        /// Written through DataAcquisitionRunning; while true, the copy-to-clipboard menu entry
        /// stays disabled.
        /// </summary>
        private bool m_runninng;
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Drives the polling loop in OnTimerDisplayMessages; it ticks from construction on, but
        /// the handler returns at once until Init has finished.
        /// </summary>
        private System.Windows.Forms.Timer m_trigger_list_timer;
        /// <summary>
        /// True only while UpdateMatrix writes scr_position.Value, so scr_position_ValueChanged
        /// does not move the matrix a second time.
        /// </summary>
        private bool m_prevent_update_scroll;
        /// <summary>
        /// Selected index of the address combo: 0 gives 7-bit display, any other value sets
        /// Address8Bit on the matrix.
        /// </summary>
        private int m_address_type;
        /// <summary>
        /// Selected index of the radix combo: 0 gives hexadecimal, any other value sets
        /// AddressDecimal on the matrix.
        /// </summary>
        private int m_radix_type;
        /// <summary>
        /// Set as the last step of Init; SelectedIndex assignments made while Init builds the menu
        /// fire handlers that return early because this is still false.
        /// </summary>
        private bool m_initialized;
        /// <summary>
        /// When true, the next UpdateContextMenu also refreshes the text column and graph sections;
        /// UpdateContextMenu clears it at the end.
        /// </summary>
        private bool m_update_context_menu;

        /// <summary>
        /// Sub-storage for the file export route; it is stored by reference inside the main
        /// configuration under "configuration_export_file".
        /// </summary>
        private ConfigurationStorage m_configuration_export;
        /// <summary>
        /// Sub-storage for the clipboard export route, saved under
        /// "configuration_export_clipboard"; unlike the file route it gets no "path" entry from
        /// WriteConfiguration.
        /// </summary>
        private ConfigurationStorage m_configuration_export_clipboard;
        /// <summary>
        /// Both dialogs are created in Init and are null before it, so TracerExportControl and
        /// TracerCopyToClipboardControl return null until then.
        /// </summary>
        private StatisticsViewerExport m_export_dialog_file;
        private StatisticsViewerExport m_export_dialog_clipboard;

        // last configurations data
        private bool m_new_config_data;
        /// <summary>
        /// Copy of the visible column list taken by the last WriteConfiguration; ShowHideColumn
        /// compares against it to decide whether the configuration really changed.
        /// </summary>
        private StatisticViewerConfigColumnList m_last_current_columns;
        /// <summary>
        /// -1 means no configuration has been written yet, so the first radix or address change
        /// always differs and raises OnConfigurationChanged.
        /// </summary>
        private int m_last_address_type;
        private int m_last_radix_type;

        #endregion
        #region components
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox m_pic_matrix;
        private System.Windows.Forms.VScrollBar scr_position;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip m_cntx_strip;
        private System.Windows.Forms.ColorDialog colorDialog1;

        #endregion
        #region properties
        /// <summary>
        /// Each input setter retries Init, which only proceeds once both the message list and the
        /// hardware info are present.
        /// </summary>
        public override ParsedTracerMessageList ParsedTracerMessageList { set { m_parsed_msgs = value; Init(); } }
        public override DorlenexMap DorlenexMap { set { m_dorlenex_map = value; } }
        public override HardwareInfo HardwareInfo { set { m_hardware_info = value; Init(); } }
        /// <summary>
        /// Marks the menu for refresh so the next tick re-evaluates whether copying to the
        /// clipboard is allowed.
        /// </summary>
        public override bool DataAcquisitionRunning { set { m_update_context_menu = true; m_runninng = value; } }
        public override ConfigurationStorage Configuration 
        { 
            get { 
                // A fresh storage is built on every read; before Init, WriteConfiguration returns
                // at once and the storage comes back empty.
                ConfigurationStorage config = new ConfigurationStorage(this, new Version(1, 0));    
                WriteConfiguration(config);
                return config; 
            } 
            set 
            {
                // Before Init, ReadConfiguration returns without reading, so a configuration
                // assigned that early is not applied.
                ReadConfiguration(value); 
                // The menu refresh lets UpdateContextMenuConfigText push the restored radix and
                // address type into the combos and the matrix.
                m_update_context_menu = true;
            } 
        }
        public override TracerExportConfigControl TracerCopyToClipboardControl { get { return m_export_dialog_clipboard; } }
        public override TracerExportConfigControl TracerExportControl { get { return m_export_dialog_file; } }
        public StatisticViewerData Statistic { get { return m_statistic; } }
        #endregion
        #region construction / destruction
        /// <summary>
        /// Only sets up the timer, the placeholder matrix and default state; data objects are
        /// created later by Init.
        /// </summary>
        public StatisticViewerControl()
        {
            m_initialized = false;

            InitializeComponent();

            m_trigger_list_timer = new System.Windows.Forms.Timer();
            m_trigger_list_timer.Interval = 100;
            m_trigger_list_timer.Tick += new System.EventHandler(OnTimerDisplayMessages);
            // Ticks start right away, but OnTimerDisplayMessages ignores them until m_initialized
            // is set.
            m_trigger_list_timer.Enabled = true;
            m_trigger_list_timer.Start();

            // create raw matrix 
            m_statistic_matrix = new MatrixScreen();
            m_statistic_matrix.FixedSizeColoumn = true;
            m_statistic_matrix.FullFill = true;
            m_statistic_matrix.HasStatusLine = true;
            m_statistic_matrix.BackColorOddLine = Color.FromArgb(216, 228, 248);
            m_statistic_matrix.PropertiesStatusCell.BackColor = Color.Gray;
            m_statistic_matrix.PropertiesStatusCell.AlignX = MatrixCell.EAlignX.LEFT;
            // A 1x1 placeholder; StatisticViewerData fills and resizes the matrix later.
            m_statistic_matrix.CreateMatrix(1, 1);

            MatrixLine line = m_statistic_matrix.GetLine(0);
            if (line != null) line.BackColor = m_pic_matrix.BackColor;

            m_font_text = new Font("Lucida Console", 9);

            m_prevent_update_scroll = false;

            m_address_type = 0;
            m_radix_type = 0;

            // Snapshot list starts empty of the VISIBLE type; it is filled on the first
            // WriteConfiguration.
            m_last_current_columns = new StatisticViewerConfigColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);
            m_new_config_data = false;
            m_last_address_type = -1;
            m_last_radix_type = -1;

            // name this view for plugins
            if (Language.IsGerman) Name = "Statistik-Ansicht";
            else Name = "Statistic View";
        }

        /* Overrides dispose to clean up the component list. */
        protected override void Dispose(bool disposing)
        {
            // stop parser
            if (m_statistic != null) m_statistic.StopParser();

            // The parser is stopped before this branch, so it is stopped on both the disposing and
            // the finalizer path.
            if (disposing)
            {
                if (m_trigger_list_timer != null)
                {
                    m_trigger_list_timer.Dispose();
                    m_trigger_list_timer = null;
                }
                if (m_export_dialog_file != null)
                {
                    m_export_dialog_file.Dispose();
                    m_export_dialog_file = null;
                }
                if (m_export_dialog_clipboard != null)
                {
                    m_export_dialog_clipboard.Dispose();
                    m_export_dialog_clipboard = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region methods
        /// <summary>
        /// Signals the control that form is ready to show data.
        /// </summary>
        /// <param name="e">Event.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Another chance for Init in case both inputs were set before the control was loaded.
            base.OnLoad(e);
            Init();
        }

        #region overrides
        /// <summary>
        /// Triggers raw tracer.
        /// </summary>
        public override void TriggerTracerMessageList()
        {
            // Needs Init to have run; m_statistic is null before that.
            m_statistic.TriggerTracer();
        }

        /// <summary>
        /// Starts export.
        /// </summary>
        public override void Export()
        {
            // true selects the file route, which writes to the path held by the file export
            // dialog.
            ExportFileClipboard(true);
        }

        /// <summary>
        /// Starts copy to clipboard.
        /// </summary>
        public override void CopyToClipboard()
        {
            // false selects the clipboard route using the clipboard dialog's format and separator.
            ExportFileClipboard(false);
        }
        #endregion

        #region event handler
        /// <summary>
        /// The menu item text is the column caption, so it serves as the lookup key; -1 toggles
        /// that column's visibility.
        /// </summary>
        private void ContextMenuText(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (!m_initialized) return;

            string name = item.Text;
            ShowHideColumn(name, -1, StatisticViewerConfigColumnList.EGraphTextColumn.TEXT_COLUMN);
        }

        /// <summary>
        /// Index 0 shows hexadecimal; any other index switches the matrix to decimal and redraws
        /// everything.
        /// </summary>
        private void HexRadix_changed(object sender, EventArgs e)
        {
            ToolStripComboBox item = (ToolStripComboBox)sender;
            if (!m_initialized) return;

            m_radix_type = item.SelectedIndex;
            m_statistic_matrix.AddressDecimal = (m_radix_type == 0 ? false : true);
            DisplayMessageData(true);

            // Compared with the value saved by the last WriteConfiguration, so switching back to
            // the saved radix raises no change.
            if (m_radix_type != m_last_radix_type)
            {
                OnConfigurationChanged();
                m_new_config_data = true;
            }
        }

        /// <summary>
        /// Index 0 keeps 7-bit addresses; any other index sets Address8Bit and redraws everything.
        /// </summary>
        private void AddressFormat_changed(object sender, EventArgs e)
        {
            if (!m_initialized) return;

            ToolStripComboBox item = (ToolStripComboBox)sender;
            m_address_type = item.SelectedIndex;
            m_statistic_matrix.Address8Bit = (m_address_type == 0 ? false : true);
            DisplayMessageData(true);

            // Only a difference from the last saved address type marks the configuration as
            // changed.
            if (m_address_type != m_last_address_type)
            {
                OnConfigurationChanged();
                m_new_config_data = true;
            }
        }

        /// <summary>
        /// Selecting a graph always shows it (show_hide 1); ShowHideColumn then hides every other
        /// graph column first.
        /// </summary>
        private void ContextMenuGraph(object sender, EventArgs e)
        {
            ToolStripComboBox item = (ToolStripComboBox)sender;
            if (!m_initialized) return;

            // Graph items carry the TEXT_GRAPH prefix, which ShowHideColumn removes for
            // GRAPH_COLUMN.
            string name = item.SelectedItem.ToString();
            ShowHideColumn(name, 1, StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN);
        }

        private void scr_position_ValueChanged(object sender, EventArgs e)
        {
            if (!m_prevent_update_scroll)
            {
                int first_line = m_statistic_matrix.FirstDisplayLine;
                m_statistic_matrix.FirstDisplayLine = scr_position.Value - 1;
                // One redraw a change of the first line: Mono's scrollbar sets its value again
                // after this handler, and a redraw for a line that did not move would set it back.
                if (m_statistic_matrix.FirstDisplayLine != first_line) UpdateMatrix(true, false);
            }
        }

        /// <summary>
        /// A full update makes UpdateMatrix rebuild the bitmap at the new picture box size.
        /// </summary>
        private void StatisticControl_Resize(object sender, EventArgs e)
        {
            if (!m_initialized) return;
            DisplayMessageData(true);
        }

        private void m_pic_matrix_VisibleChanged(object sender, EventArgs e)
        {
            if (!m_initialized) return;
            // DisplayMessageData returns while the control is hidden, so data that arrived
            // meanwhile is drawn once it becomes visible.
            if (this.Visible)
            {
                DisplayMessageData(true);
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Order matters: the visible columns are saved and snapshotted, the radix and address type
        /// are saved and remembered as the last values, then the export column lists and export
        /// dialog settings are written; m_new_config_data is cleared in between.
        /// </summary>
        private void WriteConfiguration(ConfigurationStorage config)
        {
            // Before Init there is nothing to save; after Init the export dialogs used below exist
            // as well.
            if (m_statistic == null) return;
            m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE).WriteConfiguration(config);
            m_last_current_columns.Copy(m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE));

            SetGetOneConfigurationObjectInt(true, config, "address_type", ref m_address_type);
            SetGetOneConfigurationObjectInt(true, config, "radix_type", ref m_radix_type);

            m_last_address_type = m_address_type;
            m_last_radix_type = m_radix_type;
            m_new_config_data = false;

            m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT).WriteConfiguration(config);

            string path = m_export_dialog_file.FileFullPath;
            SetGetOneConfigurationObjectString(true, m_configuration_export, "path", ref path);
            int file_format = (int)m_export_dialog_file.FileFormat;
            SetGetOneConfigurationObjectInt(true, m_configuration_export, "file_format", ref file_format);
            string separator = m_export_dialog_file.Separator;
            SetGetOneConfigurationObjectString(true, m_configuration_export, "separator", ref separator);
            // The sub-storage is put into the main storage by reference after its path, format and
            // separator entries are filled.
            SetGetOneConfigurationObject(true, config, "configuration_export_file", ref m_configuration_export);
            // Marks the file dialog's settings as saved.
            m_export_dialog_file.NewData = false;

            m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT_CLIPBOARD).WriteConfiguration(config);

            file_format = (int)m_export_dialog_clipboard.FileFormat;
            SetGetOneConfigurationObjectInt(true, m_configuration_export_clipboard, "file_format", ref file_format);
            separator = m_export_dialog_clipboard.Separator;
            SetGetOneConfigurationObjectString(true, m_configuration_export_clipboard, "separator", ref separator);
            SetGetOneConfigurationObject(true, config, "configuration_export_clipboard", ref m_configuration_export_clipboard);
            m_export_dialog_clipboard.NewData = false;

            // Writes the settings of both export routes again through the shared loop; the file
            // route's values are the same as above, and the clipboard route now also gets a "path"
            // entry.
            SetGetConfigurationExport(true, config);  
        }

        /// <summary>
        /// Radix, address type and the column lists keep their current values when a key is
        /// missing, but the export path, format and separator fall back to "", 0 and "" because the
        /// locals start with those defaults.
        /// </summary>
        private void ReadConfiguration(ConfigurationStorage config)
        {
            if (m_statistic == null) return;
            
            // The stored value is unboxed with a cast, so it must be a boxed int or an
            // InvalidCastException is thrown.
            SetGetOneConfigurationObjectInt(false, config, "address_type", ref m_address_type);
            SetGetOneConfigurationObjectInt(false, config, "radix_type", ref m_radix_type);
            m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE).ReadConfiguration(config);

            m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT).ReadConfiguration(config);
            // A stored sub-storage replaces the field; without one the current storage is read, so
            // its existing values are kept.
            SetGetOneConfigurationObject(false, config, "configuration_export_file", ref m_configuration_export);
            // Default when the key is missing; for example, a configuration without "path" leaves
            // the file dialog with an empty path.
            string path = "";
            SetGetOneConfigurationObjectString(false, m_configuration_export, "path", ref path);
            m_export_dialog_file.FileFullPath = path;
            int file_format = 0;
            SetGetOneConfigurationObjectInt(false, m_configuration_export, "file_format", ref file_format);
            // The int is cast to the export type without a range check, so an unknown number is
            // passed on as it stands.
            m_export_dialog_file.FileFormat = (StatisticViewerData.EStatisticExportType)file_format;
            string separator = "";
            SetGetOneConfigurationObjectString(false, m_configuration_export, "separator", ref separator);
            m_export_dialog_file.Separator = separator;

            m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT_CLIPBOARD).ReadConfiguration(config);
            // Same pattern as the file route, without a path, since clipboard export needs no
            // file.
            SetGetOneConfigurationObject(false, config, "configuration_export_clipboard", ref m_configuration_export_clipboard);
            file_format = 0;
            SetGetOneConfigurationObjectInt(false, m_configuration_export_clipboard, "file_format", ref file_format);
            m_export_dialog_clipboard.FileFormat = (StatisticViewerData.EStatisticExportType)file_format;
            separator = "";
            SetGetOneConfigurationObjectString(false, m_configuration_export_clipboard, "separator", ref separator);
            m_export_dialog_clipboard.Separator = separator;
        }

        /// <summary>
        /// Loop pass 0 handles the file route and pass 1 the clipboard route, using the same keys
        /// inside each route's sub-storage; a route whose storage is null is skipped.
        /// </summary>
        private void SetGetConfigurationExport(bool write, ConfigurationStorage config)
        {
            int file_format;
            string config_name, path, separator;
            ConfigurationStorage config_store;
            StatisticsViewerExport export_data;

            for (int i = 0; i <= 1; i++)
            {
                config_name = "configuration_export_file";
                config_store = m_configuration_export;
                export_data = m_export_dialog_file;
                if (i == 1)
                {
                    config_name = "configuration_export_clipboard";
                    config_store = m_configuration_export_clipboard;
                    export_data = m_export_dialog_clipboard;
                }
                if (config_store != null)
                {
                    // On write, the dialog's current values go into the sub-storage before the
                    // sub-storage is stored in config.
                    if (write)
                    {
                        path = export_data.FileFullPath;
                        SetGetOneConfigurationObjectString(write, config_store, "path", ref path);
                        file_format = (int)export_data.FileFormat;
                        SetGetOneConfigurationObjectInt(write, config_store, "file_format", ref file_format);
                        separator = export_data.Separator;
                        SetGetOneConfigurationObjectString(write, config_store, "separator", ref separator);
                    }
                    SetGetOneConfigurationObject(write, config, config_name, ref config_store);
                    // On read, the sub-storage is fetched first, then each missing key resets the
                    // dialog value to "", 0 or "".
                    if (!write)
                    {
                        path = "";
                        SetGetOneConfigurationObjectString(write, config_store, "path", ref path);
                        export_data.FileFullPath = path;
                        file_format = 0;
                        SetGetOneConfigurationObjectInt(write, config_store, "file_format", ref file_format);
                        export_data.FileFormat = (StatisticViewerData.EStatisticExportType)file_format;
                        separator = "";
                        SetGetOneConfigurationObjectString(write, config_store, "separator", ref separator);
                        export_data.Separator = separator;
                    }
                }
            }
        }

        /// <summary>
        /// Write replaces or adds the entry by reference; read takes the stored sub-storage only
        /// when one exists, so a missing or null entry leaves the caller's storage as it was.
        /// </summary>
        private void SetGetOneConfigurationObject(bool write, ConfigurationStorage config, string object_name, ref ConfigurationStorage configuration_export)
        {
            if (write)
            {
                if (config.Values.ContainsKey(object_name)) config.Values[object_name] = configuration_export;
                else config.Values.Add(object_name, configuration_export);
            }
            else
            {
                ConfigurationStorage config_data = config.GetValueWithDefault<ConfigurationStorage>(object_name, null);
                if (config_data != null) configuration_export = config_data;
            }
        }

        /// <summary>
        /// On read the value is changed only if the key exists, so the caller's value acts as the
        /// default.
        /// </summary>
        private void SetGetOneConfigurationObjectInt(bool write, ConfigurationStorage config, string object_name, ref int object_value)
        {
            if (write)
            {
                if (config.Values.ContainsKey(object_name)) config.Values[object_name] = object_value;
                else config.Values.Add(object_name, object_value);

            }
            else
            {
                if (config.Values.ContainsKey(object_name)) object_value = (int)config.Values[object_name];
            }
        }

        /// <summary>
        /// The string counterpart of the int helper; a missing key leaves object_value unchanged,
        /// and a stored value of another type fails the cast.
        /// </summary>
        private void SetGetOneConfigurationObjectString(bool write, ConfigurationStorage config, string object_name, ref string object_value)
        {
            if (write)
            {
                if (config.Values.ContainsKey(object_name)) config.Values[object_name] = object_value;
                else config.Values.Add(object_name, object_value);

            }
            else
            {
                if (config.Values.ContainsKey(object_name)) object_value = (string)config.Values[object_name];
            }
        }

        /// <summary>
        /// menu_index is threaded through the sections and ends up at the last item of each one, so
        /// the next section starts one further on; the fixed section is synced on every call, the
        /// column sections only when flagged.
        /// </summary>
        private void UpdateContextMenu()
        {
            int menu_index = 0;
            UpdateContextMenuConfigText(ref menu_index);

            if (m_update_context_menu)
            {
                UpdateContextMenuStatText(ref menu_index);
                UpdateContextMenuStatGraph(ref menu_index);
            }

            // Reassigned on each call so the picture box shows the current strip.
            m_pic_matrix.ContextMenuStrip = m_cntx_strip;

            // Cleared after the refresh, so later ticks sync only the fixed section until
            // something sets the flag again.
            m_update_context_menu = false;
        }

        /// <summary>
        /// The fixed section holds six items: radix combo (index 0), separator, address combo (2),
        /// separator, copy item (4), separator (5); menu_index then advances by 5 to that last
        /// separator.
        /// </summary>
        private void UpdateContextMenuConfigText(ref int menu_index)
        {
            int menu_size = 5;

            try
            {
                String[] default_text = { "Dec Radix", "7 Bit Address", "8 Bit Address", "Copy To Clipboard" };
                String[] ger_text = { "Dez Radix", "7 Bit Adresse", "8 Bit Adresse", "Kopie ins Clipboard" };
                String[] actual_text = new String[ger_text.Length];

                if (Language.IsGerman) System.Array.Copy(ger_text, actual_text, ger_text.Length);
                else System.Array.Copy(default_text, actual_text, default_text.Length);

                // On the first call the strip holds only the designer separator (Count 1 <= 5), so
                // it is cleared and rebuilt; afterwards Count is at least 6 and the items are
                // updated in place.
                if (m_cntx_strip.Items.Count <= menu_index + menu_size)
                {
                    m_cntx_strip.Items.Clear();

                    // menu address and format
                    ToolStripComboBox hex_radix_combo = new ToolStripComboBox("");
                    hex_radix_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    hex_radix_combo.SelectedIndexChanged += new System.EventHandler(HexRadix_changed);
                    ToolStripMenuItem[] hex_radix_item = { new ToolStripMenuItem("Hex Radix") };
                    ToolStripMenuItem[] dec_radix_item = { new ToolStripMenuItem(actual_text[0]) };
                    hex_radix_combo.Items.AddRange(hex_radix_item);
                    hex_radix_combo.Items.AddRange(dec_radix_item);
                    // This assignment fires HexRadix_changed; during Init the handler returns
                    // early because m_initialized is still false.
                    hex_radix_combo.SelectedIndex = m_radix_type;
                    m_cntx_strip.Items.Add(hex_radix_combo);
                    ToolStripSeparator separator = new ToolStripSeparator();
                    m_cntx_strip.Items.Add(separator);

                    // menue radix
                    ToolStripComboBox seven_eight_bit_combo = new ToolStripComboBox("");
                    seven_eight_bit_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    seven_eight_bit_combo.SelectedIndexChanged += new System.EventHandler(AddressFormat_changed);
                    ToolStripMenuItem[] seven_menu_item = { new ToolStripMenuItem(actual_text[1]) };
                    ToolStripMenuItem[] eight_menu_item = { new ToolStripMenuItem(actual_text[2]) };
                    seven_eight_bit_combo.Items.AddRange(seven_menu_item);
                    seven_eight_bit_combo.Items.AddRange(eight_menu_item);
                    seven_eight_bit_combo.SelectedIndex = m_address_type;
                    m_cntx_strip.Items.Add(seven_eight_bit_combo);
                    separator = new ToolStripSeparator();
                    m_cntx_strip.Items.Add(separator);

                    ToolStripMenuItem copy_to_clipboard = new ToolStripMenuItem(actual_text[3]);
                    copy_to_clipboard.Click += new System.EventHandler(StartCopyToClipboard);
                    m_cntx_strip.Items.Add(copy_to_clipboard);
                    separator = new ToolStripSeparator();
                    m_cntx_strip.Items.Add(separator);
                }
                else
                {
                    ToolStripComboBox hex_radix_current_menu = (ToolStripComboBox)m_cntx_strip.Items[menu_index];

                    // Assigns the stored type only when it disagrees with the matrix flag, for
                    // example after ReadConfiguration; an index change then runs the handler,
                    // which applies the type to the matrix.
                    if ((m_radix_type == 0 && m_statistic_matrix.AddressDecimal) || (m_radix_type == 1 && !m_statistic_matrix.AddressDecimal))
                        hex_radix_current_menu.SelectedIndex = m_radix_type;

                    ToolStripComboBox address_format_current_menu = (ToolStripComboBox)m_cntx_strip.Items[menu_index + 2];
                    if ((m_address_type == 0 && m_statistic_matrix.Address8Bit) || (m_address_type == 1 && !m_statistic_matrix.Address8Bit))
                        address_format_current_menu.SelectedIndex = m_address_type;

                    // GetMaxAddrLine() is -1 when there are no address lines; copying also needs
                    // acquisition stopped and all messages read.
                    bool enable_copy_to_clipboard = (m_statistic.GetMaxAddrLine() >= 0);
                    m_cntx_strip.Items[menu_index + 4].Enabled = (enable_copy_to_clipboard && !m_runninng && m_statistic.AllMessagesRead);
                }

                menu_index = menu_index + menu_size;
            }
            catch (Exception ex)
            {
                // Menu errors are logged and shown rather than passed to the timer tick or the
                // property setter.
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        /// <summary>
        /// Each used text column owns one menu item, matched to menu positions in column order;
        /// items are created when the strip is too short and reused otherwise.
        /// </summary>
        private void UpdateContextMenuStatText(ref int menu_index)
        {
            try
            {
                int max_columns;
                bool show_enabled, show_checked;
                string component_name;
                ToolStripMenuItem columnmenu;
                
                StatisticViewerConfigColumnList stat_config = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);

                max_columns = stat_config.GetMaxColumn(StatisticViewerConfigColumnList.EGraphTextColumn.TEXT_COLUMN);

                // Text columns are numbered from 1 here, while the graph loops below start at 0.
                for (int i = 1; i <= max_columns; i++)
                {
                    StatisticViewerConfigColumn actual_column = stat_config.GetColumn(i, StatisticViewerConfigColumnList.EGraphTextColumn.TEXT_COLUMN);
                    // A missing column ends the method at once, without the trailing separator.
                    if (actual_column == null) return;

                    if (actual_column.Used)
                    {
                        menu_index++;
                        if (m_cntx_strip.Items.Count <= menu_index)
                        {
                            component_name = actual_column.Caption;
                            m_cntx_strip.Items.Add(component_name);
                            columnmenu = (ToolStripMenuItem)m_cntx_strip.Items[menu_index];
                            // The click handler uses the item text, which is the column caption,
                            // to find the column again.
                            columnmenu.Click += new System.EventHandler(ContextMenuText);
                        }
                        else
                        {
                            columnmenu = (ToolStripMenuItem)m_cntx_strip.Items[menu_index];
                        }
                        columnmenu.Checked = actual_column.Visible;

                        show_enabled = true;
                        show_checked = actual_column.Visible;

                        // A text column whose type is already shown in the graph is forced on and
                        // cannot be toggled from this menu.
                        if (stat_config.CheckColumnTypeInGraph(actual_column) && !actual_column.Graph)
                        {
                            show_enabled = false;
                            show_checked = true;
                        }
                        columnmenu.Checked = show_checked;
                        columnmenu.Enabled = show_enabled;

                    }
                }
                // One slot for the separator between the text items and the graph combo; it is
                // added only while building.
                menu_index++;
                if (m_cntx_strip.Items.Count <= menu_index)
                {
                    ToolStripSeparator separator = new ToolStripSeparator();
                    m_cntx_strip.Items.Add(separator);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        /// <summary>
        /// All used graph columns share one combo whose entries carry the TEXT_GRAPH prefix; the
        /// combo is built once and afterwards only its selection is synced.
        /// </summary>
        private void UpdateContextMenuStatGraph(ref int menu_index)
        {
            try
            {
                int i, max_columns, max_used_columns, selected_item;
                string show_name;
                ToolStripMenuItem columnmenu;
                ToolStripComboBox graph_combo;
                ToolStripMenuItem[] graph_menu_item;

                StatisticViewerConfigColumnList stat_config = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);

                max_columns = stat_config.GetMaxColumn(StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN);
                max_used_columns = stat_config.GetMaxUsedColumn(StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN);

                menu_index++;
                if (m_cntx_strip.Items.Count <= menu_index)
                {
                    // One slot per used graph column plus one spare.
                    graph_menu_item = new ToolStripMenuItem[max_used_columns + 1];
                    i = 0;
                    selected_item = -1;
                    for (int max = 0; max <= max_columns; max++)
                    {
                        StatisticViewerConfigColumn stat_column = stat_config.GetColumn(max, StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN);
                        if (stat_column == null) return;

                        if (stat_column.Used)
                        {
                            show_name = StatisticViewerConfigColumn.TEXT_GRAPH + stat_column.Caption;
                            graph_menu_item[i] = new ToolStripMenuItem(show_name);
                            i++;
                        }
                    }

                    graph_combo = new ToolStripComboBox(StatisticViewerConfigColumn.TEXT_GRAPH);
                    graph_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    graph_combo.Items.AddRange(graph_menu_item);
                    graph_combo.AutoSize = false;
                    // A fixed width, since AutoSize is turned off for the combo.
                    graph_combo.Width = 170;
                    graph_combo.SelectedIndexChanged += new System.EventHandler(ContextMenuGraph);

                    m_cntx_strip.Items.Add(graph_combo);
                }
                else
                {
                    graph_combo = (ToolStripComboBox)m_cntx_strip.Items[menu_index];
                    if (graph_combo == null) return;
                }

                // Entries are matched to used columns by position, so this relies on the used
                // graph columns staying the same as when the combo was filled.
                i = 0;
                selected_item = 0;
                for (int max = 0; max <= max_columns; max++)
                {
                    StatisticViewerConfigColumn stat_column = stat_config.GetColumn(max, StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN);
                    if (stat_column == null) return;

                    if (stat_column.Used)
                    {
                        columnmenu = (ToolStripMenuItem)graph_combo.Items[i];
                        if (columnmenu == null) return;

                        // The last visible used column wins; with none visible, entry 0 is
                        // selected.
                        if (stat_column.Visible) selected_item = i;
                        columnmenu.Enabled = true;
                        i++;
                    }
                }
                // A change of index fires ContextMenuGraph, which shows that graph column once the
                // control is initialized.
                graph_combo.SelectedIndex = selected_item;
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        /// <summary>
        /// show_hide 0 hides, 1 shows and -1 toggles; any other value leaves show false and so
        /// hides the column.
        /// </summary>
        private void ShowHideColumn(string column_name, int show_hide, StatisticViewerConfigColumnList.EGraphTextColumn column_type)
        {
            bool show = false;

            try
            {
                // The prefix is removed only from graph names longer than the prefix; text
                // captions are looked up as they stand.
                if (column_name.Length > StatisticViewerConfigColumn.TEXT_GRAPH.Length)
                {
                    if (column_type == StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN)
                        column_name = column_name.Remove(0, StatisticViewerConfigColumn.TEXT_GRAPH.Length);
                }
                StatisticViewerConfigColumnList stat_config = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);
                StatisticViewerConfigColumn stat_column = stat_config.GetColumn(column_name, false, column_type);
                if (stat_column == null) return;
                switch (show_hide)
                {
                    case 0: show = false; break;
                    case 1: show = true; break;
                    case -1: show = (stat_column.Visible ? false : true); break;
                }

                // Hiding every graph column before showing one keeps at most one graph visible.
                if (show && stat_column.Graph) stat_config.HideAllGraphColumns(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);

                stat_column.Visible = show;
                // The menu is refreshed on the next tick so checkmarks and the graph selection
                // follow the change.
                m_update_context_menu = true;
                m_statistic_matrix.FirstDisplayLine = m_statistic_matrix.FirstDisplayLine;
                DisplayMessageData(true);

                // Only a difference from the snapshot taken at the last save marks the
                // configuration as changed; toggling a column twice raises nothing.
                if (!m_last_current_columns.Compare(m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE)))
                {
                    m_new_config_data = true;
                    this.OnConfigurationChanged();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        /// <summary>
        /// Runs its body once: it returns while m_statistic already exists or while an input is
        /// still missing, so the setters and OnLoad can all call it safely.
        /// </summary>
        private void Init()
        {
            // dont run two time
            if (m_statistic != null) return;

            // wait for both
            if (m_parsed_msgs == null || m_hardware_info == null || m_statistic_matrix == null) return;

            // The data object shares m_statistic_matrix and fills it; the parser starts before the
            // dialogs and menu exist.
            m_statistic = new StatisticViewerData(m_parsed_msgs, m_hardware_info, m_statistic_matrix);
            m_statistic.CaptionColorMatrix = BackColor;
            m_statistic.OnlyCompleteMessages = true;
            m_statistic.AutoAddData = true;
            m_statistic.UpdateDelay = 500;
            m_statistic.HasNewData = true;
            m_statistic.IncompleteMessageDelay = 1000;
            m_statistic.StartParser();

            // init for memory export route
            m_configuration_export = new ConfigurationStorage(this, new Version(1, 0));

            // dialogs (must be save outer)
            m_export_dialog_file = new StatisticsViewerExport();
            // Each dialog gets its own export column list and storage, and both see the same
            // visible column list.
            m_export_dialog_file.ColumnList = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT);
            m_export_dialog_file.Configuration = m_configuration_export;
            m_export_dialog_file.VisibleColumnList = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);

            // init for clipboard export route
            m_configuration_export_clipboard = new ConfigurationStorage(this, new Version(1, 0));
            m_export_dialog_clipboard = new StatisticsViewerExport();
            m_export_dialog_clipboard.ColumnList = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.EXPORT_CLIPBOARD);
            m_export_dialog_clipboard.Configuration = m_configuration_export_clipboard;
            m_export_dialog_clipboard.VisibleColumnList = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE);
            
            // init contextmenu
            m_update_context_menu = true;
            // Building the menu assigns SelectedIndex values whose handlers are ignored, because
            // m_initialized is only set afterwards.
            UpdateContextMenu();

            m_initialized = true;
            m_runninng = false;
        }

        /// <summary>
        /// Redraws only when new data was copied, a full update is requested, or the statistic is
        /// empty while the matrix still holds old lines.
        /// </summary>
        private void DisplayMessageData(bool update_all)
        {
            // Nothing is drawn while hidden; m_pic_matrix_VisibleChanged forces a full update once
            // the control is visible again.
            if (this.Visible == false) return;

            bool new_data = m_statistic.CheckCopyDataInMatrix();

            bool stop_graph_clear = false;
            // Catches the case where the statistic holds no address lines (-1) but the matrix
            // still has more than one line; for example, after the data is cleared, a 5-line
            // matrix is redrawn with a new bitmap.
            if (m_statistic.GetMaxAddrLine() == -1 && m_statistic_matrix.GetMaxLine() > 1)
            {
                m_statistic.HasNewData = true;
                stop_graph_clear = true;
            }

            // A full update marks the data as new so the whole matrix is drawn again.
            if (update_all) m_statistic.HasNewData = true;

            if (new_data || update_all || stop_graph_clear)
            {
                // draw screen
                UpdateMatrix(update_all | stop_graph_clear, true);
                // draw scrollbars
                UpdateScrollBar();
            }
        }

        /// <summary>
        /// Returns false only when the picture box has zero width or height; it returns true when
        /// hidden and after a handled exception.
        /// </summary>
        private bool UpdateMatrix(bool new_size, bool new_data)
        {
            try
            {
                if (!Visible || m_pic_matrix == null) return true;

                // A new bitmap at the current picture box size, made the picture box image and the
                // matrix client rectangle, so later draws match the control size.
                if (new_size)
                {
                    if (m_pic_matrix.Width <= 0 || m_pic_matrix.Height <= 0) return false;
                    m_image_matrix = new System.Drawing.Bitmap (m_pic_matrix.Width, m_pic_matrix.Height);
                    m_graph_matrix = Graphics.FromImage(m_image_matrix);
                    
                    m_pic_matrix.Image = m_image_matrix;

                    int width = m_pic_matrix.Width;
                    width = (width > 0 ? width : 0);

                    m_statistic_matrix.ClientRect = new Rectangle (0, 0, width, m_pic_matrix.Height);
                }

                // The background is cleared when there are no address lines or the bitmap is new,
                // and only if the matrix has lines to clear.
                if (m_statistic.GetMaxAddrLine() == -1 || new_size)
                {
                    if (m_statistic_matrix.GetMaxLine() > 0)
                        m_graph_matrix.Clear(BackColor);
                }

                if (new_data || new_size)
                {
                    // The first draw reserves no scrollbar width; if the layout then needs
                    // scrolling and graph columns exist, it is drawn again with room for the
                    // scrollbar.
                    m_statistic_matrix.WidthScrollBar = 0;

                    int graph_columns = m_statistic.GetColumnList(StatisticViewerConfigColumnList.EColumnListType.VISIBLE).GetMaxCreatedColumnList(StatisticViewerConfigColumnList.EGraphTextColumn.GRAPH_COLUMN);

                    // new data come in cells copied without their column widths: lay them out again
                    m_statistic_matrix.Draw(m_graph_matrix, true);

                    if (m_statistic_matrix.WidthScrollBar == 0 && m_statistic_matrix.GetMaxScrollLine() >= 0 && graph_columns > 0)
                    {
                        // For example, a 16-pixel scrollbar reserves 12 pixels in the matrix.
                        m_statistic_matrix.WidthScrollBar = scr_position.Width - 4;
                        m_statistic_matrix.Draw(m_graph_matrix, true);
                    }
                    UpdateScrollBar();

                    m_pic_matrix.Refresh();
                }

                // Scrollbar values are first line + 1, clamped to 0..Maximum; the flag keeps
                // scr_position_ValueChanged from reacting to this write.
                int new_scroll_pos = m_statistic_matrix.FirstDisplayLine + 1;
                if (new_scroll_pos != scr_position.Value)
                {
                    if (new_scroll_pos < 0) new_scroll_pos = 0;
                    if (new_scroll_pos > scr_position.Maximum) new_scroll_pos = scr_position.Maximum;

                    m_prevent_update_scroll = true;
                    scr_position.Value = new_scroll_pos;
                    m_prevent_update_scroll = false;
                }
            }
            catch (Exception ex)
            {
                m_trigger_list_timer.Stop();
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }

            return true;
        }

        /// <summary>
        /// Places scr_position over the matrix's scrollbar area, offset by the picture box
        /// position, and sets its range so the largest reachable value is GetMaxScrollLine() + 1.
        /// </summary>
        private void UpdateScrollBar()
        {

            SolidBrush background_brush = new SolidBrush(BackColor);
            Pen leftline_pen = new Pen(Color.DarkGray);

            try
            {
                if (!Visible || (m_pic_matrix == null) || (m_graph_matrix == null) || (m_statistic_matrix == null)) return;

                int scroll_size, new_size_x, new_size_y;

                scroll_size = m_statistic_matrix.ScrollBarRect.Width;
                int line_size = m_statistic_matrix.ScrollBarRect.Height;

                int graph_x = m_statistic_matrix.ClientRect.X;
                int graph_y = m_statistic_matrix.ClientRect.Height;
                int graph_x_width = m_statistic_matrix.ClientRect.Width;

                new_size_x = m_pic_matrix.Left + m_statistic_matrix.ScrollBarRect.X;
                // Pulls the scrollbar left so it stays inside the picture box.
                if (new_size_x + scroll_size > m_pic_matrix.Width) new_size_x = m_pic_matrix.Width - scroll_size;
                new_size_y = m_pic_matrix.Top + m_statistic_matrix.ScrollBarRect.Y;

                
                if (scr_position.Left != new_size_x || scr_position.Top != new_size_y || scr_position.Width != scroll_size || scr_position.Height != line_size)
                {
                    scr_position.Left = new_size_x;
                    scr_position.Top = new_size_y;
                    scr_position.Width = scroll_size + (graph_x + graph_x_width < line_size ? 2 : 2);
                    scr_position.Height = line_size;
                }

                int Maximum = m_statistic_matrix.GetMaxScrollLine() + 1;
                int LargeChange;

                scr_position.SmallChange = 1;

                LargeChange = 1;
                int graph_client_lines = m_statistic_matrix.GetMaxScrollLine();
                int graph_matrix_lines = m_statistic_matrix.GetMaxLine() - graph_client_lines - 2;
                // Clamped at 0, which also makes LargeChange 0 and adds nothing to Maximum.
                graph_matrix_lines = Math.Max(graph_matrix_lines, 0);
                LargeChange = graph_matrix_lines;

                Maximum += Math.Max(graph_matrix_lines - 1, 0);

                scr_position.Minimum = 0;
                scr_position.Maximum = Maximum;
                scr_position.LargeChange = LargeChange;
                // Hidden when GetMaxScrollLine() is negative, meaning the matrix needs no
                // scrolling.
                scr_position.Visible = (graph_client_lines < 0 ? false : true);
            }
            catch (Exception ex)
            {
                m_trigger_list_timer.Stop();
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        /// <summary>
        /// Raises the copy request through the base class rather than copying here; it does nothing
        /// before Init or without a clipboard dialog.
        /// </summary>
        private void StartCopyToClipboard(object sender, EventArgs e)
        {
            if (!m_initialized) return;

            if (m_statistic == null) return;

            if (m_export_dialog_clipboard == null) return;

            OnCopyToClipboardRequested();
        }

        private void PrintDocumentOnPrintPage(object obj, System.Drawing.Printing.PrintPageEventArgs ppea)
        {
        }

        /// <summary>
        /// The timer is stopped while drawing so the next 100 ms interval counts from the end of
        /// the work.
        /// </summary>
        void OnTimerDisplayMessages(object obj, EventArgs args)
        {
            if (!m_initialized) return;

            m_trigger_list_timer.Stop();

            DisplayMessageData(false);

            m_trigger_list_timer.Start();

            // Runs on every tick, so the fixed menu section is synced about ten times a second.
            UpdateContextMenu();
        }

        /// <summary>
        /// true exports to the file dialog's path, false exports to a memory stream and puts the
        /// decoded text on the clipboard.
        /// </summary>
        private void ExportFileClipboard(bool copy_in_file)
        {
            FileStream fs = null;
            try
            {
                if (copy_in_file)
                {
                    string path_and_name = m_export_dialog_file.FileFullPath;
                    string filename = Path.GetFileName(path_and_name);

                    // FileMode.Create creates the file or overwrites an existing one; only the
                    // bare file name is passed on to Export.
                    fs = new FileStream(path_and_name, FileMode.Create);
                    if (fs == null) return;

                    m_statistic.Export(fs, m_export_dialog_file.FileFormat, m_export_dialog_file.Separator, filename, StatisticViewerConfigColumnList.EColumnListType.EXPORT);
                }
                else
                {
                    MemoryStream export_stream = new MemoryStream();
                    m_statistic.Export(export_stream, m_export_dialog_clipboard.FileFormat, m_export_dialog_clipboard.Separator, "", StatisticViewerConfigColumnList.EColumnListType.EXPORT_CLIPBOARD);

                    // The first three bytes are dropped before decoding as UTF-8; a buffer of
                    // three bytes or fewer copies nothing.
                    byte[] byteList = export_stream.GetBuffer();
                    export_stream = null;
                    if (byteList.Length > 3)
                    {
                        string s = Encoding.UTF8.GetString(byteList, 3, byteList.Length - 3);
                        byteList = null;

                        // deferred so that SetText runs with the focus on the control
                        this.BeginInvoke(new Action<string>(System.Windows.Forms.Clipboard.SetText), s);
                    }
                }
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Init graphical elements.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_pic_matrix = new System.Windows.Forms.PictureBox();
            this.scr_position = new System.Windows.Forms.VScrollBar();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cntx_strip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.m_cntx_strip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_matrix)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pic_matrix
            // 
            this.m_pic_matrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pic_matrix.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_pic_matrix.Location = new System.Drawing.Point(0, 0);
            this.m_pic_matrix.Margin = new System.Windows.Forms.Padding(4);
            this.m_pic_matrix.Name = "m_pic_matrix";
            this.m_pic_matrix.Size = new System.Drawing.Size(1205, 650);
            this.m_pic_matrix.TabIndex = 2;
            this.m_pic_matrix.TabStop = false;
            this.m_pic_matrix.VisibleChanged += new System.EventHandler(this.m_pic_matrix_VisibleChanged);
            // 
            // scr_position
            // 
            this.scr_position.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.scr_position.Location = new System.Drawing.Point(1184, 0);
            this.scr_position.Name = "scr_position";
            this.scr_position.Size = new System.Drawing.Size(16, 650);
            this.scr_position.TabIndex = 3;
            this.scr_position.ValueChanged += new System.EventHandler(this.scr_position_ValueChanged);
            // 
            // cntx_strip
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(57, 6);
            this.m_cntx_strip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_cntx_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1});
            this.m_cntx_strip.Name = "m_cntx_strip_raw";
            this.m_cntx_strip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_cntx_strip.Size = new System.Drawing.Size(61, 10);
            this.m_cntx_strip.Text = "hello world";
            // 
            // StatisticControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scr_position);
            this.Controls.Add(this.m_pic_matrix);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StatisticViewerControl";
            this.Size = new System.Drawing.Size(1205, 650);
            this.Resize += new System.EventHandler(this.StatisticControl_Resize);
            this.m_cntx_strip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_matrix)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}

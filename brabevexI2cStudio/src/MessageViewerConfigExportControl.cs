/*
 * Lets the user set how a recorded message list is exported: output format, packing, view mode,
 * visible columns, message range, ASCII line width, CSV separator and absolute time mode. The
 * constructor builds the widgets together with a throwaway configuration manager, which takes the
 * writes raised while defaults are selected. OnLoad then swaps in a manager over a fresh working
 * copy of Configuration and loads every widget from it. From then on each widget's event handler
 * writes its value straight back through m_config_manager, and Finish copies the working copy into
 * Configuration only on accept, keeping the stored path. m_tracer_mode is the shared key that
 * decides which mode's column settings the check boxes show and update. Format and packing changes
 * also rename Path, and column changes recompute the minimum ASCII line width through a private
 * exporter.
 */
namespace brabevex.I2cStudio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using brabevex.I2cApi.DotNet;

    /// <summary>
    /// Settings page for exporting the message view. Changes are made on a working copy of the
    /// configuration and applied in Finish.
    /// </summary>
    public class MessageViewerConfigExportControl : TracerExportConfigControl
    {
        /// <summary>
        /// These texts must match the combo items loaded from resources exactly, in every language,
        /// because the format is selected and compared by item text.
        /// </summary>
        private const string ASCII_TEXT = "ASCII (*.txt)";
        private const string CSV_TEXT = "Character Separated Values (*.csv)";
        private const string HTML_TEXT = "HyperText Markup Language (*.html)";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_lbl_start_msg;
        /// <summary>
        /// Adapter information: its license flag decides whether the register and value views can
        /// be chosen, and its board type decides whether the timing columns are available.
        /// </summary>
        private HardwareInfo m_hwinfo;
        private System.Windows.Forms.Label m_lbl_end_msg;
        private System.Windows.Forms.GroupBox m_grp_columns_settings;
        private System.Windows.Forms.CheckBox m_chk_data;
        private System.Windows.Forms.CheckBox m_chk_data_length;
        private System.Windows.Forms.CheckBox m_chk_idle_time;
        private System.Windows.Forms.CheckBox m_chk_abs_time;
        private System.Windows.Forms.CheckBox m_chk_msg_time;
        private System.Windows.Forms.CheckBox m_chk_address;
        private System.Windows.Forms.CheckBox m_chk_flags;
        private System.Windows.Forms.CheckBox m_chk_msg_number;
        private System.Windows.Forms.GroupBox m_grp_viewer_mode;
        private System.Windows.Forms.RadioButton m_rd_val_view;
        private System.Windows.Forms.RadioButton m_rd_reg_view;
        private System.Windows.Forms.RadioButton m_rd_raw_view;
        private System.Windows.Forms.GroupBox m_grp_msg_range;
        private System.Windows.Forms.NumericUpDown m_num_start_msg;
        private System.Windows.Forms.NumericUpDown m_num_end_msg;
        private System.Windows.Forms.GroupBox m_grp_format;
        private System.Windows.Forms.ComboBox m_cmb_separator;
        private System.Windows.Forms.Label m_lbl_line_width;
        private System.Windows.Forms.Label m_lbl_format;
        private System.Windows.Forms.ComboBox m_cmb_format;
        private System.Windows.Forms.NumericUpDown m_nmr_line_width;
        private System.Windows.Forms.RadioButton m_rd_zipped;
        private System.Windows.Forms.RadioButton m_rd_gzip;
        private System.Windows.Forms.RadioButton m_rd_plain;
        private System.Windows.Forms.TableLayoutPanel m_tlp_viewer_mode;
        private System.Windows.Forms.TableLayoutPanel m_tlp_columns_settings;
        private System.Windows.Forms.TableLayoutPanel m_tlp_message_range;
        private System.Windows.Forms.TableLayoutPanel m_tlp_compression;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.TableLayoutPanel m_tlp_format;
        private Label m_lbl_separator;
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexTraceFormatter m_dorlenex_trace_formatter;
        /// <summary>
        /// The recorded messages whose count bounds the range boxes; every read of its count in
        /// this class is made between MutexEnter and MutexExit. The ASCII exporter is given the
        /// same list.
        /// </summary>
        private DorlenexTraceValueList m_msgs;
        private TableLayoutPanel m_tlp_format_ex;
        private TableLayoutPanel m_tlp_separator;
        private TableLayoutPanel m_tlp_line_width;
        /// <summary>
        /// Used here to compute the minimum ASCII line width for the chosen columns.
        /// </summary>
        private TraceData2Ascii m_data_ascii_export;
        /// <summary>
        /// The view mode whose column settings the check boxes currently show. Column handlers
        /// store changes under this value, so it has to hold the new mode before the boxes are
        /// reloaded for it.
        /// </summary>
        private TraceDataExportBase.DataMode m_tracer_mode;
        /// <summary>
        /// Set by m_chk_item_CheckedChanged to each checked box it passes; when exactly one box is
        /// checked, this ends up as that box, which is then disabled.
        /// </summary>
        private CheckBox m_chk_box_last;
        /// <summary>
        /// Absolute time mode passed in by the caller; the constructor hands it to its first
        /// configuration manager as the starting selection.
        /// </summary>
        private MessageViewerControl.ABS_TIME_MODE m_abs_time_mode;
        /// <summary>
        /// Cached range bounds, kept in step with the two numeric boxes.
        /// </summary>
        private int m_start_msg = 0;
        private int m_end_msg = 0;
        /// <summary>
        /// Last width read from the line width box by UpdateLineWidth.
        /// </summary>
        private int m_line_width = 0;
        /// <summary>
        /// Column enable flags per display mode, passed unchanged to each configuration manager
        /// this control builds.
        /// </summary>
        private Dictionary<MessageViewerControl.DISPLAY_MODE, bool[]> m_dic_column_modes;
        /// <summary>
        /// Typed access to m_current_config that every widget handler writes through. The instance
        /// built in the constructor is replaced in OnLoad.
        /// </summary>
        private MessageViewerConfigurationManager m_config_manager;
        /// <summary>
        /// Working copy edited by this page; Finish clones it into Configuration on accept.
        /// </summary>
        private ConfigurationStorage m_current_config;
        /// <summary>
        /// When true, ChangeDisplay disables the ZIP and GZip buttons.
        /// </summary>
        private bool m_copy_to_clipboard;
        private GroupBox m_grp_abs_time_mode;
        private TableLayoutPanel m_tlp_abs_time_mode;
        private ComboBox m_cmb_abs_time_mode;

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public MessageViewerConfigExportControl(DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, HardwareInfo hw_info, DorlenexTraceFormatter dorlenex_trace_formatter, Dictionary<MessageViewerControl.DISPLAY_MODE, bool[]> dic_column_modes, MessageViewerControl.DISPLAY_MODE tracer_mode, MessageViewerControl.ABS_TIME_MODE abs_time_mode)
        {
            // These fields are needed by the steps below: the exporter takes m_msgs, both managers
            // take m_dic_column_modes, and InitDorlenexLicense reads m_hwinfo.
            this.m_dorlenex_trace_formatter = dorlenex_trace_formatter;
            this.m_dic_column_modes = dic_column_modes;
            this.m_msgs = msgs;
            this.m_dorlenex_map = dorlenex_map;
            this.m_hwinfo = hw_info;
            this.m_abs_time_mode = abs_time_mode;
            // Packing starts enabled; the CopyToClipboard setter changes this later and reruns
            // ChangeDisplay.
            this.m_copy_to_clipboard = false;

            // Only these three modes are mapped; any other value leaves m_tracer_mode at its
            // default.
            switch (tracer_mode)
            {
                case MessageViewerControl.DISPLAY_MODE.RAW_MODE:
                    this.m_tracer_mode = TraceDataExportBase.DataMode.RAW;
                    break;
                case MessageViewerControl.DISPLAY_MODE.REGISTER_MODE:
                    this.m_tracer_mode = TraceDataExportBase.DataMode.REGISTER;
                    break;
                case MessageViewerControl.DISPLAY_MODE.VALUE_MODE:
                    this.m_tracer_mode = TraceDataExportBase.DataMode.VALUE;
                    break;
            }

            // This exporter is only configured and asked for MinLineWidth in this class; it never
            // writes anything here.
            m_data_ascii_export = new TraceData2Ascii();
            m_data_ascii_export.DorlenexTraceValueList = m_msgs;

            // Fresh storage for this page, versioned 1.0. OnLoad copies its values into the
            // working copy, and Finish replaces it on accept.
            Configuration = new ConfigurationStorage(this, new Version(1, 0));
            // With no stored path, a default file in the documents folder is used.
            if (Path == "")
            {
                // Only an exactly empty Path is replaced. The name ends in .txt, the same
                // extension UpdateCorrectPath uses for ASCII.
                Path = System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "message_view.txt");
            }

            // The manager has to exist before InitializeComponent and the selections below.
            // Setting SelectedIndex on the combos and checking the raw view in InitDorlenexLicense
            // raise handlers that write to it. OnLoad replaces it with one built from the stored
            // configuration.
            m_current_config = new ConfigurationStorage(this, new Version(1, 0));
            m_config_manager = new MessageViewerConfigurationManager(m_current_config, m_dic_column_modes);

            // The passed-in time mode becomes the starting selection; the switch after
            // InitializeComponent reads it back from this manager.
            m_config_manager.AbsTimeMode = this.m_abs_time_mode;
            // Receives the mode mapped above, so an unmapped display mode passes the default
            // DataMode.
            m_config_manager.InitForExport(this.m_tracer_mode);
            // The initial line width is the smallest width the exporter reports for its initial
            // settings.
            m_config_manager.AsciiLineWidth = m_data_ascii_export.MinLineWidth;

            // Creates the widgets and attaches their handlers; every step below that touches a
            // widget depends on this having run.
            InitializeComponent();

            // The localized page title is set after InitializeComponent, because that method sets
            // Name to the class name and would overwrite it.
            if (Language.IsGerman == true)
            {
                this.Name = "Nachrichten-Ansicht";
            }
            else
            {
                this.Name = "Message View";
            }

            // Selecting index 0 raises m_cmb_separator_SelectedIndexChanged, which stores the
            // comma in the constructor's manager.
            this.m_cmb_separator.SelectedIndex = 0;

            // The index order (short, complete, relative) must match the combo items and the
            // mapping in m_cmb_abs_time_mode_SelectedIndexChanged.
            switch (m_config_manager.AbsTimeMode)
            {
                case MessageViewerControl.ABS_TIME_MODE.SHORT_MODE:
                    m_cmb_abs_time_mode.SelectedIndex = 0;
                    break;
                case MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE:
                    m_cmb_abs_time_mode.SelectedIndex = 1;
                    break;
                case MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE:
                    m_cmb_abs_time_mode.SelectedIndex = 2;
                    break;
            }

            // m_copy_to_clipboard is still false here, so both packing buttons start enabled.
            ChangeDisplay();

            // Licenses
            InitDorlenexLicense();
        }

        /// <summary>
        /// Runs when the control is first shown, after the caller could have filled Configuration,
        /// so widgets are loaded from stored settings rather than from constructor defaults.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Edits go to a working copy of the stored configuration. Finish copies it back only
            // on Accept, so a discard leaves Configuration as it was.
            m_current_config = new ConfigurationStorage(this, new Version(1, 0));
            m_config_manager = new MessageViewerConfigurationManager(m_current_config, m_dic_column_modes);

            foreach (KeyValuePair<string, object> kvp in Configuration.Values)
            {
                // Assignment by key overwrites any value the new storage already holds for that
                // key.
                m_current_config.Values[kvp.Key] = kvp.Value;
            }

            // Widgets whose value changes raise their handlers, and those handlers write through
            // the manager created just above.
            InitControls();
            // After the columns are restored, the minimum line width is brought in line with them.
            CheckLineWidth();
        }

        /// <summary>
        /// Erfragt von den Kindklassen die aktuelle Konfiguration
        /// </summary>
        /// <param name="config_changes"></param>
        public override void Finish(TracerExportConfigControl.AcceptDiscard config_changes)
        {
            // The base class runs first, whatever the choice.
            base.Finish(config_changes);

            // On discard nothing is copied, and the next OnLoad rebuilds the working copy from the
            // unchanged Configuration.
            if (config_changes == TracerExportConfigControl.AcceptDiscard.ACCEPT_CONFIG_CHANGES)
            {
                // The path is read from the stored configuration and put back after the clone, so
                // the path value the copy took at load does not replace it.
                string path = (string)Configuration.Values["path"];
                Configuration = (ConfigurationStorage)(m_current_config.Clone());
                Configuration.Values["path"] = path;
            }
        }

        /// <summary>
        /// Suchfilter für den Dateidialog
        /// </summary>
        public override string SaveDialogFilter
        {
            // For example, with GZip packing and the CSV format the result is "GZip
            // (*.csv.gz)|*.csv.gz|All files (*.*)|*.*".
            get
            {
                // "All files" is always offered after the format filter.
                return this.FormatChanged() + "|All files (*.*)|*.*";
            }
        }

        /// <summary>
        /// Zero-based index of the first exported message, read straight from the box rather than
        /// from m_start_msg.
        /// </summary>
        public int StartMessage
        {
            get { return (int)m_num_start_msg.Value; }
            // NumericUpDown throws for values outside its Minimum and Maximum. A new value runs
            // the range checks through ValueChanged.
            set { m_num_start_msg.Value = value; }
        }

        /// <summary>
        /// Zero-based index of the last exported message, which the default range sets to Count -
        /// 1.
        /// </summary>
        public int EndMessage
        {
            get { return (int)m_num_end_msg.Value; }
            // Setting a new value runs UpdateNumericEnd, which can pull the start down to it.
            set { m_num_end_msg.Value = value; }
        }

        /// <summary>
        /// Only changes which packing buttons are enabled; the flag is not written to the
        /// configuration.
        /// </summary>
        public bool CopyToClipboard
        {
            get { return m_copy_to_clipboard; }
            set
            {
                m_copy_to_clipboard = value;
                ChangeDisplay();
            }
        }

        /// <summary>
        /// Stellt das Control entsprechend ein
        /// </summary>
        private void ChangeDisplay()
        {
            // Packing is not offered when copying to the clipboard. The buttons are disabled, but
            // their checked state is left as it is.
            m_rd_gzip.Enabled = !m_copy_to_clipboard;
            m_rd_zipped.Enabled = !m_copy_to_clipboard;
        }

        /// <summary>
        /// Inititalisiert das Control anhand der letzen Einstellungen
        /// </summary>
        private void InitControls()
        {
            // Set Export Format
            switch (m_config_manager.ExportFormat)
            {
                // Setting a different item raises m_cmb_format_SelectedIndexChanged, which
                // switches the layout rows and renames Path.
                case MessageViewerConfigurationManager.FORMAT.ASCII:
                    m_cmb_format.SelectedItem = ASCII_TEXT;
                    break;
                case MessageViewerConfigurationManager.FORMAT.CSV:
                    m_cmb_format.SelectedItem = CSV_TEXT;
                    break;
                case MessageViewerConfigurationManager.FORMAT.HTML:
                    m_cmb_format.SelectedItem = HTML_TEXT;
                    break;
                default:
                    break;
            }

            // Checking a button that was not checked raises m_rd_format_CheckedChanged, which
            // stores the packing again and renames Path to match.
            switch (m_config_manager.ExportPackedFormat)
            {
                case MessageViewerConfigurationManager.PACKED.PLAIN:
                    m_rd_plain.Checked = true;
                    break;
                case MessageViewerConfigurationManager.PACKED.ZIP:
                    m_rd_zipped.Checked = true;
                    break;
                case MessageViewerConfigurationManager.PACKED.GZIP:
                    m_rd_gzip.Checked = true;
                    break;
                default:
                    break;
            }

            // Same index mapping as in the constructor.
            switch (m_config_manager.AbsTimeMode)
            {
                case MessageViewerControl.ABS_TIME_MODE.SHORT_MODE:
                    m_cmb_abs_time_mode.SelectedIndex = 0;
                    break;
                case MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE:
                    m_cmb_abs_time_mode.SelectedIndex = 1;
                    break;
                case MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE:
                    m_cmb_abs_time_mode.SelectedIndex = 2;
                    break;
            }

            // The stored separator string is matched against the combo items, so it only selects
            // an item that equals it.
            m_cmb_separator.SelectedItem = m_config_manager.ExportCsvSeparator;

            // The list is locked while its count is read, so both boxes get bounds from the same
            // count. Indices are zero-based: 100 messages give 0 to 99, and an empty list gives 0
            // to 0. By default the whole recording is selected.
            m_msgs.MutexEnter();
            try
            {
                m_num_start_msg.Minimum = 0;
                if (m_msgs.Count > 0)
                {
                    m_num_start_msg.Maximum = (decimal)m_msgs.Count - 1;
                }
                else
                {
                    m_num_start_msg.Maximum = 0;
                }
                m_num_start_msg.Value = 0;

                m_num_end_msg.Minimum = 0;
                if (m_msgs.Count > 0)
                {
                    // Maximum is set before Value in each branch, because NumericUpDown rejects a
                    // Value above Maximum.
                    m_num_end_msg.Maximum = (decimal)m_msgs.Count - 1;
                    m_num_end_msg.Value = (decimal)m_msgs.Count - 1;
                }
                else
                {
                    m_num_end_msg.Maximum = 0;
                    m_num_end_msg.Value = 0;
                }
            }
            finally
            {
                m_msgs.MutexExit();
            }

            // Checking a view button runs m_rd_view_CheckedChanged, which already reloads the
            // boxes. The explicit InitControls call covers a button that was already checked,
            // because no event fires then.
            switch (m_config_manager.TraceMode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    m_rd_raw_view.Checked = true;
                    this.InitControls(m_config_manager.TraceMode);
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    m_rd_reg_view.Checked = true;
                    this.InitControls(m_config_manager.TraceMode);
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    m_rd_val_view.Checked = true;
                    this.InitControls(m_config_manager.TraceMode);
                    break;
                default :
                    break ;
            }
        }

        /// <summary>
        /// Initiiert die Controls anhand eines bestimmten Modus
        /// </summary>
        /// <param name="data_mode"></param>
        private void InitControls(TraceDataExportBase.DataMode data_mode)
        {
            // Setting Checked raises m_chk_item_CheckedChanged only when the state changes, and
            // that handler stores the box under m_tracer_mode, not under data_mode.
            m_chk_msg_number.Checked = m_config_manager.GetMessageNumberEnable(data_mode);
            m_chk_flags.Checked = m_config_manager.GetStatusIconsEnable(data_mode);
            m_chk_address.Checked = m_config_manager.GetAddressEnable(data_mode);
            m_chk_msg_time.Checked = m_config_manager.GetMessageTimeEnable(data_mode);
            m_chk_abs_time.Checked = m_config_manager.GetAbsoluteTimeEnable(data_mode);
            m_chk_idle_time.Checked = m_config_manager.GetIdleTimeEnable(data_mode);

            // The data-length box maps to a different setting per mode. VALUE and any other mode
            // use ValueEnable.
            switch (data_mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    m_chk_data_length.Checked = m_config_manager.DataLengthEnable;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    m_chk_data_length.Checked = m_config_manager.RegisterEnable;
                    break;
                default :
                    m_chk_data_length.Checked = m_config_manager.ValueEnable;
                    break ;
            }

            m_chk_data.Checked = m_config_manager.GetDataEnable(data_mode);
        }

        /// <summary>
        /// Initiiert die Controls nach den Lizenzen
        /// </summary>
        private void InitDorlenexLicense()
        {
            // Overwrite configuration for license
            if (m_hwinfo.SoftwareLicenses.Dorlenex == false)
            {
                // Checking raw runs m_rd_view_CheckedChanged, which switches m_tracer_mode and the
                // column boxes to raw.
                if (m_rd_raw_view.Checked == false)
                {
                    m_rd_raw_view.Checked = true;
                }

                // The other views are locked after raw is checked, so a stored register or value
                // mode cannot stay selected.
                m_rd_reg_view.Enabled = false;
                m_rd_val_view.Enabled = false;
            }
            else
            {
                // With the license, both views become selectable again without changing the
                // current view.
                m_rd_reg_view.Enabled = true;
                m_rd_val_view.Enabled = true;
            }
        }

        /// <summary>
        /// Initiiert die Controls nach der aktuelle I2C-Verbindung
        /// </summary>
        private void InitConnectedHardware()
        {
            // On these adapters the message time and idle time columns are cleared and locked.
            if ((m_hwinfo.BoardType == BoardType.USB_APISTICK_LITE) ||
               (m_hwinfo.BoardType == BoardType.USB_APISTICK_BASE))
            {
                // The box is cleared before it is disabled, so its CheckedChanged handler still
                // sees it enabled.
                m_chk_idle_time.Checked = false;
                m_chk_idle_time.Enabled = false;

                m_chk_msg_time.Checked = false;
                m_chk_msg_time.Enabled = false;
            }
        }

        /// <summary>
        /// Verarbeitet die Startnachricht
        /// </summary>
        private void UpdateNumericStart()
        {
            // Start wins: an end below the new start is pushed up to it. For example, start 30
            // with end 20 gives end 30. Setting the end box runs its own handler only if its value
            // actually changes.
            m_start_msg = (int)m_num_start_msg.Value;
            // CheckMessageRange also clamps m_end_msg, which holds the value from the last update
            // of either box.
            this.CheckMessageRange();

            if (m_end_msg < m_start_msg)
            {
                m_end_msg = m_start_msg;
            }

            m_num_end_msg.Value = m_end_msg;
        }

        /// <summary>
        /// Verarbeitet die Endnachricht
        /// </summary>
        private void UpdateNumericEnd()
        {
            // End wins: a start above the new end is pulled down to it.
            m_end_msg = (int)m_num_end_msg.Value;
            this.CheckMessageRange();

            // For example, end 10 with start 25 gives start 10.
            if (m_start_msg > m_end_msg)
            {
                m_start_msg = m_end_msg;
            }

            m_num_start_msg.Value = m_start_msg;
        }

        /// <summary>
        /// Verarbeitet die Zeilenbreite
        /// </summary>
        private void UpdateLineWidth()
        {
            m_line_width = (int)m_nmr_line_width.Value;
            // The manager receives every value the box passes through, not only the final one.
            m_config_manager.AsciiLineWidth = m_line_width;
        }

        /// <summary>
        /// Überprüft den Nachrichtenbereich
        /// </summary>
        private void CheckMessageRange()
        {
            // Clamps the cached bounds, with the end limited to the last index. With 50 messages,
            // an end of 60 becomes 49. The count is read under the list's mutex.
            if (m_start_msg < 0)
            {
                m_start_msg = 0;
            }

            m_msgs.MutexEnter();
            try
            {
                // With an empty list, Count - 1 is -1, so Math.Max keeps the end at 0, the only
                // value the boxes allow then.
                if (m_end_msg >= m_msgs.Count)
                {
                    m_end_msg = Math.Max(m_msgs.Count - 1, 0);
                }
            }
            finally
            {
                m_msgs.MutexExit();
            }
        }

        /// <summary>
        /// Überprüft die minimale Zeilenbreite
        /// </summary>
        private void CheckLineWidth()
        {
            // The exporter gets the current mode and columns so that MinLineWidth reflects what
            // would actually be written.
            m_data_ascii_export.TracerMode = this.m_tracer_mode;

            // Each Output flag mirrors one column box, so the width matches the columns that would
            // be exported.
            m_data_ascii_export.OutputMessageNumber = m_chk_msg_number.Checked;
            m_data_ascii_export.OutputFlags = m_chk_flags.Checked;
            m_data_ascii_export.OutputAddress = m_chk_address.Checked;
            m_data_ascii_export.OutputMessageTime = m_chk_msg_time.Checked;
            m_data_ascii_export.OutputAbsoluteTime = m_chk_abs_time.Checked;
            m_data_ascii_export.OutputIdleTime = m_chk_idle_time.Checked;
            m_data_ascii_export.OutputLength = m_chk_data_length.Checked;
            m_data_ascii_export.OutputData = m_chk_data.Checked;

            // The data-length box also drives the used-register output, in line with its register
            // label in register view.
            m_data_ascii_export.OutputUsedRegister = m_chk_data_length.Checked;

            // Raising Minimum also lifts a smaller Value up to it. This raises ValueChanged, which
            // stores the width in the configuration.
            m_nmr_line_width.Minimum = m_data_ascii_export.MinLineWidth;
            // For example, if the columns need 95 characters and the box shows 80, the box moves
            // to 95. Lowering the minimum never lowers the value.
            if (m_nmr_line_width.Value < m_nmr_line_width.Minimum)
            {
                m_nmr_line_width.Value = m_nmr_line_width.Minimum;
            }
        }

        /// <summary>
        /// Gibt den Filter für den Speicherdialog zurück
        /// </summary>
        /// <returns></returns>
        private string FormatChanged()
        {
            string format = "";

            // Packing picks the branch: ZIP, then GZip, and anything else, plain included, gets
            // the unpacked filter.
            if (m_rd_zipped.Checked == true)
            {
                format = "Zip Archive (*.zip)|*.zip";
            }
            else if (m_rd_gzip.Checked == true)
            {
                // ZIP uses one filter for every format, while the GZip and plain filters follow
                // the selected format. An unmatched item leaves the filter empty.
                switch (m_cmb_format.SelectedItem.ToString())
                {
                    case ASCII_TEXT:
                        format = "GZip (*.txt.gz)|*.txt.gz";
                        break;
                    case CSV_TEXT:
                        format = "GZip (*.csv.gz)|*.csv.gz";
                        break;
                    case HTML_TEXT:
                        format = "GZip (*.html.gz)|*.html.gz";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // These extensions must stay in step with the ones UpdateCorrectPath writes for
                // each format.
                switch (m_cmb_format.SelectedItem.ToString())
                {
                    case ASCII_TEXT:
                        format = "ASCII (*.txt)|*.txt";
                        break;
                    case CSV_TEXT:
                        format = "Character Separated Values (*.csv)|*.csv";
                        break;
                    case HTML_TEXT:
                        format = "HyperText Markup Language (*.html)|*.html";
                        break;
                    default:
                        break;
                }
            }

            return format;
        }

        /// <summary>
        /// Stores one check box's state under the given mode, matching the box by reference against
        /// the eight column boxes.
        /// </summary>
        private void UpdateConfiguration(CheckBox chk_box, TraceDataExportBase.DataMode mode)
        {
            // A sender that is not a check box arrives here as null and is ignored.
            if (chk_box == null)
            {
                return;
            }

            if (chk_box == m_chk_msg_number)
            {
                m_config_manager.SetMessageNumberEnable(mode, m_chk_msg_number.Checked);
            }
            else if (chk_box == m_chk_flags)
            {
                m_config_manager.SetStatusIconsEnable(mode, m_chk_flags.Checked);
            }
            else if (chk_box == m_chk_address)
            {
                m_config_manager.SetAddressEnable(mode, m_chk_address.Checked);
            }
            else if (chk_box == m_chk_msg_time)
            {
                m_config_manager.SetMessageTimeEnable(mode, m_chk_msg_time.Checked);
            }
            else if (chk_box == m_chk_abs_time)
            {
                m_config_manager.SetAbsoluteTimeEnable(mode, m_chk_abs_time.Checked);
            }
            else if (chk_box == m_chk_idle_time)
            {
                m_config_manager.SetIdleTimeEnable(mode, m_chk_idle_time.Checked);
            }
            else if (chk_box == m_chk_data_length)
            {
                // Mirrors the mapping in InitControls(DataMode); here an unknown mode stores
                // nothing.
                switch (mode)
                {
                    case TraceDataExportBase.DataMode.RAW:
                        m_config_manager.DataLengthEnable = m_chk_data_length.Checked;
                        break;
                    case TraceDataExportBase.DataMode.REGISTER:
                        m_config_manager.RegisterEnable = m_chk_data_length.Checked;
                        break;
                    case TraceDataExportBase.DataMode.VALUE:
                        m_config_manager.ValueEnable = m_chk_data_length.Checked;
                        break;
                    default :
                        break ;
                }
            }
            else if (chk_box == m_chk_data)
            {
                m_config_manager.SetDataEnable(mode, m_chk_data.Checked);
            }
        }

        /// <summary>
        /// Switches m_tracer_mode, relabels the data-length box, reloads the column boxes for the
        /// new mode, stores the mode and recomputes the line width.
        /// </summary>
        private void m_rd_view_CheckedChanged(object sender, EventArgs e)
        {
            // A radio button group raises this for the button being cleared as well; only the
            // newly checked button is handled.
            if (((RadioButton)sender).Checked == false)
            {
                return;
            }

            // The data-length box stands for a different column in each view, so its label follows
            // the mode. "&&" shows a single ampersand in a Windows Forms label.
            string[] en_text = { "Data Length", "Register Name", "Register && Data" };
            string[] de_text = { "Datenlänge", "Register Name", "Register && Daten" };
            // Both language arrays list raw, register and value in that order, which the indices
            // below rely on.
            string[] text = new string[en_text.Length];


            if (Language.IsGerman == true)
            {
                Array.Copy(de_text, text, de_text.Length);
            }
            else
            {
                Array.Copy(en_text, text, en_text.Length);
            }

            // A sender that is none of the three leaves mode and label unchanged, but the boxes
            // are still reloaded below.
            if (sender.Equals(m_rd_raw_view))
            {
                m_tracer_mode = TraceDataExportBase.DataMode.RAW;
                m_chk_data_length.Text = text[0];
            }
            else if (sender.Equals(m_rd_reg_view))
            {
                m_tracer_mode = TraceDataExportBase.DataMode.REGISTER;
                m_chk_data_length.Text = text[1];
            }
            else if (sender.Equals(m_rd_val_view))
            {
                m_tracer_mode = TraceDataExportBase.DataMode.VALUE;
                m_chk_data_length.Text = text[2];
            }

            // Loading the boxes for the new mode raises their CheckedChanged handlers, which write
            // back under m_tracer_mode. That field already holds the new mode at this point.
            InitControls(m_tracer_mode);
            m_config_manager.TraceMode = m_tracer_mode;

            // Recomputed last, so the minimum line width uses the boxes of the new mode.
            CheckLineWidth();
        }

        /// <summary>
        /// Keeps at least one column selected. With two or more boxes checked, every box is enabled
        /// again. With only one checked, that box is disabled so it cannot be cleared.
        /// </summary>
        private void m_chk_item_CheckedChanged(object sender, EventArgs e)
        {
            // Counts the checked boxes in the columns panel, which holds the eight column boxes.
            int count = 0;
            foreach (Control ctrl in m_tlp_columns_settings.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox chk_box = (CheckBox)ctrl;
                    if (chk_box.Checked == true)
                    {
                        m_chk_box_last = chk_box;
                        count++;

                        // The loop stops at the second checked box, so m_chk_box_last is only
                        // meaningful on the single-box path below.
                        if (count > 1)
                        {
                            foreach (Control ctrl_2 in m_tlp_columns_settings.Controls)
                            {
                                if (ctrl_2 is CheckBox)
                                {
                                    CheckBox chk_box_2 = (CheckBox)ctrl_2;
                                    chk_box_2.Enabled = true;
                                }
                            }

                            // The width is recomputed from the boxes as they stand before the
                            // hardware step. A timing box cleared there reruns this handler, which
                            // recomputes it again.
                            CheckLineWidth();
                            // This runs after the blanket re-enable above, which would otherwise
                            // re-enable the timing boxes on these adapters. Clearing a box there
                            // raises this handler again for that box.
                            InitConnectedHardware();
                            // Only the box that raised the event is written to the configuration,
                            // under the current view mode.
                            UpdateConfiguration((sender as CheckBox), m_tracer_mode);
                            return;
                        }
                    }
                }
            }

            // Reached when at most one box is checked. For example, with only the data box
            // checked, m_chk_box_last is that box and it is disabled.
            m_chk_box_last.Enabled = false;
            // The width and the configuration are still updated on this path, so clearing the
            // second-to-last box is stored.
            CheckLineWidth();
            UpdateConfiguration((sender as CheckBox), m_tracer_mode);
        }

        /// <summary>
        /// The ValueChanged and Leave handlers of both range boxes lead into the two Update
        /// methods, which keep start at or below end.
        /// </summary>
        private void m_num_start_msg_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateNumericStart();
        }

        private void m_num_end_msg_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateNumericEnd();
        }

        /// <summary>
        /// Runs the same clamping again with the box's current value when focus moves away.
        /// </summary>
        private void m_num_start_msg_Leave(object sender, EventArgs e)
        {
            this.UpdateNumericStart();
        }

        private void m_num_end_msg_Leave(object sender, EventArgs e)
        {
            this.UpdateNumericEnd();
        }

        /// <summary>
        /// The line width is stored on every change and again when focus leaves the box.
        /// </summary>
        private void m_nmr_line_width_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateLineWidth();
        }

        private void m_nmr_line_width_Leave(object sender, EventArgs e)
        {
            this.UpdateLineWidth();
        }

        /// <summary>
        /// Shows the row for the chosen format, stores the format and renames Path to the new
        /// extension.
        /// </summary>
        private void m_cmb_format_SelectedIndexChanged(object sender, EventArgs e)
        {
            string item = m_cmb_format.SelectedItem.ToString();
            if (item == CSV_TEXT)
            {
                // Row 1 holds the line width and row 2 the separator. CSV shows only the
                // separator, HTML shows neither, and any other item shows only the line width.
                m_tlp_format.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                m_tlp_format.RowStyles[2] = new RowStyle(SizeType.AutoSize);
            }
            else if (item == HTML_TEXT)
            {
                m_tlp_format.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                m_tlp_format.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
            }
            else
            {
                m_tlp_format.RowStyles[1] = new RowStyle(SizeType.AutoSize);
                m_tlp_format.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
            }

            // An item that matches none of the constants leaves ExportFormat unchanged, although
            // the rows above have already switched to the line width layout.
            switch (item)
            {
                case ASCII_TEXT:
                    m_config_manager.ExportFormat = MessageViewerConfigurationManager.FORMAT.ASCII;
                    break;
                case CSV_TEXT:
                    m_config_manager.ExportFormat = MessageViewerConfigurationManager.FORMAT.CSV;
                    break;
                case HTML_TEXT:
                    m_config_manager.ExportFormat = MessageViewerConfigurationManager.FORMAT.HTML;
                    break;
            }

            // Path is renamed after ExportFormat is set, because UpdateCorrectPath reads the
            // format from the manager.
            this.UpdateCorrectPath();
            this.FormatChanged();
        }

        /// <summary>
        /// Stores the packing of the newly checked button and renames Path; the event for the
        /// button being cleared returns at once.
        /// </summary>
        private void m_rd_format_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false)
            {
                return;
            }

            if (sender.Equals(m_rd_plain))
            {
                m_config_manager.ExportPackedFormat = MessageViewerConfigurationManager.PACKED.PLAIN;
            }
            else if (sender.Equals(m_rd_zipped))
            {
                m_config_manager.ExportPackedFormat = MessageViewerConfigurationManager.PACKED.ZIP;
            }
            else if (sender.Equals(m_rd_gzip))
            {
                m_config_manager.ExportPackedFormat = MessageViewerConfigurationManager.PACKED.GZIP;
            }

            // Runs after ExportPackedFormat is stored, because UpdateCorrectPath reads it.
            this.UpdateCorrectPath();
            this.FormatChanged();
        }

        /// <summary>
        /// Rewrites Path so its extensions match the chosen format and packing, keeping the folder
        /// and the base name.
        /// </summary>
        private void UpdateCorrectPath()
        {
            if (String.IsNullOrEmpty(Path))
            {
                return;
            }

            string pattern;

            // Strips a packing extension, then a format extension, and rebuilds the name from the
            // current format and packing. For example, "log.csv.gz" with HTML and plain gives
            // "log.html", and "log.txt" with ZIP gives "log.zip", since a ZIP name carries no
            // inner extension. The comparisons are case-sensitive, so only lower-case extensions
            // are recognised.
            if ((System.IO.Path.GetExtension(Path) == ".gz") || (System.IO.Path.GetExtension(Path) == ".zip"))
            {
                // GetFileNameWithoutExtension also drops the folder; the folder is taken from Path
                // again when the name is rebuilt.
                pattern = System.IO.Path.GetFileNameWithoutExtension(Path);
            }
            else
            {
                // The full path is kept here. For example, with ASCII and plain packing,
                // C:\logs\run.dat keeps its unrecognised extension, and Combine returns the rooted
                // pattern with .txt added: C:\logs\run.dat.txt.
                pattern = Path;
            }

            if ((System.IO.Path.GetExtension(pattern) == ".txt") ||
                (System.IO.Path.GetExtension(pattern) == ".html") ||
                (System.IO.Path.GetExtension(pattern) == ".csv"))
            {
                pattern = System.IO.Path.GetFileNameWithoutExtension(pattern);
            }

            // An unrecognised format gives no extension, so the name is rebuilt without one.
            string ext = "";
            switch (m_config_manager.ExportFormat)
            {
                case MessageViewerConfigurationManager.FORMAT.ASCII:
                    ext = ".txt";
                    break;
                case MessageViewerConfigurationManager.FORMAT.CSV:
                    ext = ".csv";
                    break;
                case MessageViewerConfigurationManager.FORMAT.HTML:
                    ext = ".html";
                    break;
                default:
                    break;
            }

            // An unrecognised packing leaves Path unchanged, even though pattern was computed.
            switch (m_config_manager.ExportPackedFormat)
            {
                case MessageViewerConfigurationManager.PACKED.PLAIN:
                    string dir = System.IO.Path.GetDirectoryName(Path);
                    Path = System.IO.Path.Combine(dir, pattern + ext);
                    break;
                case MessageViewerConfigurationManager.PACKED.GZIP:
                    dir = System.IO.Path.GetDirectoryName(Path);
                    Path = System.IO.Path.Combine(dir, pattern + ext + ".gz");
                    break;
                case MessageViewerConfigurationManager.PACKED.ZIP:
                    // ZIP leaves out ext, which matches the single *.zip filter in FormatChanged.
                    dir = System.IO.Path.GetDirectoryName(Path);
                    Path = System.IO.Path.Combine(dir, pattern + ".zip");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the separator chosen in the CSV row of the format panel.
        /// </summary>
        private void m_cmb_separator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the comma and any other index the semicolon, so the resource items must
            // stay in that order.
            if (m_cmb_separator.SelectedIndex == 0)
            {
                m_config_manager.ExportCsvSeparator = ",";
            }
            else
            {
                m_config_manager.ExportCsvSeparator = ";";
            }
        }

        /// <summary>
        /// Stores the absolute time mode; the index order matches the constructor and InitControls.
        /// </summary>
        private void m_cmb_abs_time_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 0 or 1 counts as relative, including -1 when nothing is
            // selected.
            if (m_cmb_abs_time_mode.SelectedIndex == 0)
            {
                m_config_manager.AbsTimeMode = MessageViewerControl.ABS_TIME_MODE.SHORT_MODE;
            }
            else if (m_cmb_abs_time_mode.SelectedIndex == 1)
            {
                m_config_manager.AbsTimeMode = MessageViewerControl.ABS_TIME_MODE.COMPLETE_MODE;
            }
            else
            {
                m_config_manager.AbsTimeMode = MessageViewerControl.ABS_TIME_MODE.RELATIVE_MODE;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container's components when disposing is true, then lets the base
        /// control dispose itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true &&
                components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewerConfigExportControl));
            this.m_lbl_start_msg = new System.Windows.Forms.Label();
            this.m_lbl_end_msg = new System.Windows.Forms.Label();
            this.m_grp_columns_settings = new System.Windows.Forms.GroupBox();
            this.m_tlp_columns_settings = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_idle_time = new System.Windows.Forms.CheckBox();
            this.m_chk_address = new System.Windows.Forms.CheckBox();
            this.m_chk_msg_number = new System.Windows.Forms.CheckBox();
            this.m_chk_abs_time = new System.Windows.Forms.CheckBox();
            this.m_chk_msg_time = new System.Windows.Forms.CheckBox();
            this.m_chk_flags = new System.Windows.Forms.CheckBox();
            this.m_chk_data_length = new System.Windows.Forms.CheckBox();
            this.m_chk_data = new System.Windows.Forms.CheckBox();
            this.m_grp_viewer_mode = new System.Windows.Forms.GroupBox();
            this.m_tlp_viewer_mode = new System.Windows.Forms.TableLayoutPanel();
            this.m_rd_val_view = new System.Windows.Forms.RadioButton();
            this.m_rd_raw_view = new System.Windows.Forms.RadioButton();
            this.m_rd_reg_view = new System.Windows.Forms.RadioButton();
            this.m_grp_msg_range = new System.Windows.Forms.GroupBox();
            this.m_tlp_message_range = new System.Windows.Forms.TableLayoutPanel();
            this.m_num_end_msg = new System.Windows.Forms.NumericUpDown();
            this.m_num_start_msg = new System.Windows.Forms.NumericUpDown();
            this.m_grp_format = new System.Windows.Forms.GroupBox();
            this.m_tlp_format = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_separator = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_separator = new System.Windows.Forms.ComboBox();
            this.m_lbl_separator = new System.Windows.Forms.Label();
            this.m_tlp_compression = new System.Windows.Forms.TableLayoutPanel();
            this.m_rd_gzip = new System.Windows.Forms.RadioButton();
            this.m_rd_plain = new System.Windows.Forms.RadioButton();
            this.m_rd_zipped = new System.Windows.Forms.RadioButton();
            this.m_tlp_line_width = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_line_width = new System.Windows.Forms.Label();
            this.m_nmr_line_width = new System.Windows.Forms.NumericUpDown();
            this.m_tlp_format_ex = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_format = new System.Windows.Forms.Label();
            this.m_cmb_format = new System.Windows.Forms.ComboBox();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_abs_time_mode = new System.Windows.Forms.GroupBox();
            this.m_tlp_abs_time_mode = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_abs_time_mode = new System.Windows.Forms.ComboBox();
            this.m_grp_columns_settings.SuspendLayout();
            this.m_tlp_columns_settings.SuspendLayout();
            this.m_grp_viewer_mode.SuspendLayout();
            this.m_tlp_viewer_mode.SuspendLayout();
            this.m_grp_msg_range.SuspendLayout();
            this.m_tlp_message_range.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_end_msg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_start_msg)).BeginInit();
            this.m_grp_format.SuspendLayout();
            this.m_tlp_format.SuspendLayout();
            this.m_tlp_separator.SuspendLayout();
            this.m_tlp_compression.SuspendLayout();
            this.m_tlp_line_width.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nmr_line_width)).BeginInit();
            this.m_tlp_format_ex.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_abs_time_mode.SuspendLayout();
            this.m_tlp_abs_time_mode.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lbl_start_msg
            // 
            resources.ApplyResources(this.m_lbl_start_msg, "m_lbl_start_msg");
            this.m_lbl_start_msg.Name = "m_lbl_start_msg";
            // 
            // m_lbl_end_msg
            // 
            resources.ApplyResources(this.m_lbl_end_msg, "m_lbl_end_msg");
            this.m_lbl_end_msg.Name = "m_lbl_end_msg";
            // 
            // m_grp_columns_settings
            // 
            resources.ApplyResources(this.m_grp_columns_settings, "m_grp_columns_settings");
            this.m_grp_columns_settings.Controls.Add(this.m_tlp_columns_settings);
            this.m_grp_columns_settings.Name = "m_grp_columns_settings";
            this.m_grp_columns_settings.TabStop = false;
            // 
            // m_tlp_columns_settings
            // 
            resources.ApplyResources(this.m_tlp_columns_settings, "m_tlp_columns_settings");
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_idle_time, 1, 2);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_address, 0, 2);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_msg_number, 0, 0);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_abs_time, 1, 1);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_msg_time, 1, 0);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_flags, 0, 1);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_data_length, 2, 0);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_data, 2, 1);
            this.m_tlp_columns_settings.Name = "m_tlp_columns_settings";
            // 
            // m_chk_idle_time
            // 
            resources.ApplyResources(this.m_chk_idle_time, "m_chk_idle_time");
            this.m_chk_idle_time.Name = "m_chk_idle_time";
            this.m_chk_idle_time.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_address
            // 
            resources.ApplyResources(this.m_chk_address, "m_chk_address");
            this.m_chk_address.Name = "m_chk_address";
            this.m_chk_address.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_msg_number
            // 
            resources.ApplyResources(this.m_chk_msg_number, "m_chk_msg_number");
            this.m_chk_msg_number.Name = "m_chk_msg_number";
            this.m_chk_msg_number.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_abs_time
            // 
            resources.ApplyResources(this.m_chk_abs_time, "m_chk_abs_time");
            this.m_chk_abs_time.Name = "m_chk_abs_time";
            this.m_chk_abs_time.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_msg_time
            // 
            resources.ApplyResources(this.m_chk_msg_time, "m_chk_msg_time");
            this.m_chk_msg_time.Name = "m_chk_msg_time";
            this.m_chk_msg_time.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_flags
            // 
            resources.ApplyResources(this.m_chk_flags, "m_chk_flags");
            this.m_chk_flags.Name = "m_chk_flags";
            this.m_chk_flags.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_data_length
            // 
            resources.ApplyResources(this.m_chk_data_length, "m_chk_data_length");
            this.m_chk_data_length.Name = "m_chk_data_length";
            this.m_chk_data_length.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_data
            // 
            resources.ApplyResources(this.m_chk_data, "m_chk_data");
            this.m_chk_data.Name = "m_chk_data";
            this.m_chk_data.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_grp_viewer_mode
            // 
            resources.ApplyResources(this.m_grp_viewer_mode, "m_grp_viewer_mode");
            this.m_grp_viewer_mode.Controls.Add(this.m_tlp_viewer_mode);
            this.m_grp_viewer_mode.Name = "m_grp_viewer_mode";
            this.m_grp_viewer_mode.TabStop = false;
            // 
            // m_tlp_viewer_mode
            // 
            resources.ApplyResources(this.m_tlp_viewer_mode, "m_tlp_viewer_mode");
            this.m_tlp_viewer_mode.Controls.Add(this.m_rd_val_view, 0, 2);
            this.m_tlp_viewer_mode.Controls.Add(this.m_rd_raw_view, 0, 0);
            this.m_tlp_viewer_mode.Controls.Add(this.m_rd_reg_view, 0, 1);
            this.m_tlp_viewer_mode.Name = "m_tlp_viewer_mode";
            // 
            // m_rd_val_view
            // 
            resources.ApplyResources(this.m_rd_val_view, "m_rd_val_view");
            this.m_rd_val_view.Name = "m_rd_val_view";
            this.m_rd_val_view.CheckedChanged += new System.EventHandler(this.m_rd_view_CheckedChanged);
            // 
            // m_rd_raw_view
            // 
            resources.ApplyResources(this.m_rd_raw_view, "m_rd_raw_view");
            this.m_rd_raw_view.Checked = true;
            this.m_rd_raw_view.Name = "m_rd_raw_view";
            this.m_rd_raw_view.TabStop = true;
            this.m_rd_raw_view.CheckedChanged += new System.EventHandler(this.m_rd_view_CheckedChanged);
            // 
            // m_rd_reg_view
            // 
            resources.ApplyResources(this.m_rd_reg_view, "m_rd_reg_view");
            this.m_rd_reg_view.Name = "m_rd_reg_view";
            this.m_rd_reg_view.CheckedChanged += new System.EventHandler(this.m_rd_view_CheckedChanged);
            // 
            // m_grp_msg_range
            // 
            resources.ApplyResources(this.m_grp_msg_range, "m_grp_msg_range");
            this.m_tlp_main.SetColumnSpan(this.m_grp_msg_range, 3);
            this.m_grp_msg_range.Controls.Add(this.m_tlp_message_range);
            this.m_grp_msg_range.Name = "m_grp_msg_range";
            this.m_grp_msg_range.TabStop = false;
            // 
            // m_tlp_message_range
            // 
            resources.ApplyResources(this.m_tlp_message_range, "m_tlp_message_range");
            this.m_tlp_message_range.Controls.Add(this.m_lbl_start_msg, 0, 0);
            this.m_tlp_message_range.Controls.Add(this.m_num_end_msg, 3, 0);
            this.m_tlp_message_range.Controls.Add(this.m_num_start_msg, 1, 0);
            this.m_tlp_message_range.Controls.Add(this.m_lbl_end_msg, 2, 0);
            this.m_tlp_message_range.Name = "m_tlp_message_range";
            // 
            // m_num_end_msg
            // 
            resources.ApplyResources(this.m_num_end_msg, "m_num_end_msg");
            this.m_num_end_msg.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_num_end_msg.Name = "m_num_end_msg";
            this.m_num_end_msg.ValueChanged += new System.EventHandler(this.m_num_end_msg_ValueChanged);
            this.m_num_end_msg.Leave += new System.EventHandler(this.m_num_end_msg_Leave);
            // 
            // m_num_start_msg
            // 
            resources.ApplyResources(this.m_num_start_msg, "m_num_start_msg");
            this.m_num_start_msg.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_num_start_msg.Name = "m_num_start_msg";
            this.m_num_start_msg.ValueChanged += new System.EventHandler(this.m_num_start_msg_ValueChanged);
            this.m_num_start_msg.Leave += new System.EventHandler(this.m_num_start_msg_Leave);
            // 
            // m_grp_format
            // 
            resources.ApplyResources(this.m_grp_format, "m_grp_format");
            this.m_tlp_main.SetColumnSpan(this.m_grp_format, 3);
            this.m_grp_format.Controls.Add(this.m_tlp_format);
            this.m_grp_format.Name = "m_grp_format";
            this.m_grp_format.TabStop = false;
            // 
            // m_tlp_format
            // 
            resources.ApplyResources(this.m_tlp_format, "m_tlp_format");
            this.m_tlp_format.Controls.Add(this.m_tlp_separator, 0, 2);
            this.m_tlp_format.Controls.Add(this.m_tlp_compression, 1, 0);
            this.m_tlp_format.Controls.Add(this.m_tlp_line_width, 0, 1);
            this.m_tlp_format.Controls.Add(this.m_tlp_format_ex, 0, 0);
            this.m_tlp_format.Name = "m_tlp_format";
            // 
            // m_tlp_separator
            // 
            resources.ApplyResources(this.m_tlp_separator, "m_tlp_separator");
            this.m_tlp_separator.Controls.Add(this.m_cmb_separator, 1, 0);
            this.m_tlp_separator.Controls.Add(this.m_lbl_separator, 0, 0);
            this.m_tlp_separator.Name = "m_tlp_separator";
            // 
            // m_cmb_separator
            // 
            resources.ApplyResources(this.m_cmb_separator, "m_cmb_separator");
            this.m_cmb_separator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_separator.Items.AddRange(new object[] {
            resources.GetString("m_cmb_separator.Items"),
            resources.GetString("m_cmb_separator.Items1")});
            this.m_cmb_separator.Name = "m_cmb_separator";
            this.m_cmb_separator.SelectedIndexChanged += new System.EventHandler(this.m_cmb_separator_SelectedIndexChanged);
            // 
            // m_lbl_separator
            // 
            resources.ApplyResources(this.m_lbl_separator, "m_lbl_separator");
            this.m_lbl_separator.Name = "m_lbl_separator";
            // 
            // m_tlp_compression
            // 
            resources.ApplyResources(this.m_tlp_compression, "m_tlp_compression");
            this.m_tlp_compression.Controls.Add(this.m_rd_gzip, 0, 2);
            this.m_tlp_compression.Controls.Add(this.m_rd_plain, 0, 0);
            this.m_tlp_compression.Controls.Add(this.m_rd_zipped, 0, 1);
            this.m_tlp_compression.Name = "m_tlp_compression";
            this.m_tlp_format.SetRowSpan(this.m_tlp_compression, 3);
            // 
            // m_rd_gzip
            // 
            resources.ApplyResources(this.m_rd_gzip, "m_rd_gzip");
            this.m_rd_gzip.Name = "m_rd_gzip";
            this.m_rd_gzip.TabStop = true;
            this.m_rd_gzip.CheckedChanged += new System.EventHandler(this.m_rd_format_CheckedChanged);
            // 
            // m_rd_plain
            // 
            resources.ApplyResources(this.m_rd_plain, "m_rd_plain");
            this.m_rd_plain.Checked = true;
            this.m_rd_plain.Name = "m_rd_plain";
            this.m_rd_plain.TabStop = true;
            this.m_rd_plain.CheckedChanged += new System.EventHandler(this.m_rd_format_CheckedChanged);
            // 
            // m_rd_zipped
            // 
            resources.ApplyResources(this.m_rd_zipped, "m_rd_zipped");
            this.m_rd_zipped.Name = "m_rd_zipped";
            this.m_rd_zipped.CheckedChanged += new System.EventHandler(this.m_rd_format_CheckedChanged);
            // 
            // m_tlp_line_width
            // 
            resources.ApplyResources(this.m_tlp_line_width, "m_tlp_line_width");
            this.m_tlp_line_width.Controls.Add(this.m_lbl_line_width, 0, 0);
            this.m_tlp_line_width.Controls.Add(this.m_nmr_line_width, 1, 0);
            this.m_tlp_line_width.Name = "m_tlp_line_width";
            // 
            // m_lbl_line_width
            // 
            resources.ApplyResources(this.m_lbl_line_width, "m_lbl_line_width");
            this.m_lbl_line_width.Name = "m_lbl_line_width";
            // 
            // m_nmr_line_width
            // 
            resources.ApplyResources(this.m_nmr_line_width, "m_nmr_line_width");
            this.m_nmr_line_width.Maximum = new decimal(new int[] {
            65310,
            0,
            0,
            0});
            this.m_nmr_line_width.Name = "m_nmr_line_width";
            this.m_nmr_line_width.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.m_nmr_line_width.ValueChanged += new System.EventHandler(this.m_nmr_line_width_ValueChanged);
            this.m_nmr_line_width.Leave += new System.EventHandler(this.m_nmr_line_width_Leave);
            // 
            // m_tlp_format_ex
            // 
            resources.ApplyResources(this.m_tlp_format_ex, "m_tlp_format_ex");
            this.m_tlp_format_ex.Controls.Add(this.m_lbl_format, 0, 0);
            this.m_tlp_format_ex.Controls.Add(this.m_cmb_format, 1, 0);
            this.m_tlp_format_ex.Name = "m_tlp_format_ex";
            // 
            // m_lbl_format
            // 
            resources.ApplyResources(this.m_lbl_format, "m_lbl_format");
            this.m_lbl_format.Name = "m_lbl_format";
            // 
            // m_cmb_format
            // 
            resources.ApplyResources(this.m_cmb_format, "m_cmb_format");
            this.m_cmb_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_format.Items.AddRange(new object[] {
            resources.GetString("m_cmb_format.Items"),
            resources.GetString("m_cmb_format.Items1"),
            resources.GetString("m_cmb_format.Items2")});
            this.m_cmb_format.Name = "m_cmb_format";
            this.m_cmb_format.SelectedIndexChanged += new System.EventHandler(this.m_cmb_format_SelectedIndexChanged);
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_format, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_columns_settings, 1, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_viewer_mode, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_msg_range, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_abs_time_mode, 2, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_grp_abs_time_mode
            // 
            resources.ApplyResources(this.m_grp_abs_time_mode, "m_grp_abs_time_mode");
            this.m_grp_abs_time_mode.Controls.Add(this.m_tlp_abs_time_mode);
            this.m_grp_abs_time_mode.Name = "m_grp_abs_time_mode";
            this.m_grp_abs_time_mode.TabStop = false;
            // 
            // m_tlp_abs_time_mode
            // 
            resources.ApplyResources(this.m_tlp_abs_time_mode, "m_tlp_abs_time_mode");
            this.m_tlp_abs_time_mode.Controls.Add(this.m_cmb_abs_time_mode, 0, 0);
            this.m_tlp_abs_time_mode.Name = "m_tlp_abs_time_mode";
            // 
            // m_cmb_abs_time_mode
            // 
            resources.ApplyResources(this.m_cmb_abs_time_mode, "m_cmb_abs_time_mode");
            this.m_cmb_abs_time_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_abs_time_mode.FormattingEnabled = true;
            this.m_cmb_abs_time_mode.Items.AddRange(new object[] {
            resources.GetString("m_cmb_abs_time_mode.Items"),
            resources.GetString("m_cmb_abs_time_mode.Items1"),
            resources.GetString("m_cmb_abs_time_mode.Items2")});
            this.m_cmb_abs_time_mode.Name = "m_cmb_abs_time_mode";
            this.m_cmb_abs_time_mode.SelectedIndexChanged += new System.EventHandler(this.m_cmb_abs_time_mode_SelectedIndexChanged);
            // 
            // MessageViewerConfigExportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "MessageViewerConfigExportControl";
            this.Tag = "Message Viewer";
            this.m_grp_columns_settings.ResumeLayout(false);
            this.m_grp_columns_settings.PerformLayout();
            this.m_tlp_columns_settings.ResumeLayout(false);
            this.m_tlp_columns_settings.PerformLayout();
            this.m_grp_viewer_mode.ResumeLayout(false);
            this.m_grp_viewer_mode.PerformLayout();
            this.m_tlp_viewer_mode.ResumeLayout(false);
            this.m_tlp_viewer_mode.PerformLayout();
            this.m_grp_msg_range.ResumeLayout(false);
            this.m_grp_msg_range.PerformLayout();
            this.m_tlp_message_range.ResumeLayout(false);
            this.m_tlp_message_range.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_end_msg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_start_msg)).EndInit();
            this.m_grp_format.ResumeLayout(false);
            this.m_grp_format.PerformLayout();
            this.m_tlp_format.ResumeLayout(false);
            this.m_tlp_format.PerformLayout();
            this.m_tlp_separator.ResumeLayout(false);
            this.m_tlp_compression.ResumeLayout(false);
            this.m_tlp_compression.PerformLayout();
            this.m_tlp_line_width.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_nmr_line_width)).EndInit();
            this.m_tlp_format_ex.ResumeLayout(false);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_abs_time_mode.ResumeLayout(false);
            this.m_grp_abs_time_mode.PerformLayout();
            this.m_tlp_abs_time_mode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

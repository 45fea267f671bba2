/*
 * A WinForms user control that collects the settings for exporting a list of trace messages and
 * then runs the export. The settings are the output format (HTML, CSV or ASCII text), the
 * compression, the viewer mode, which columns to include and the message range. The choices live
 * in checkbox and radio states and in private fields. Export copies all of them onto the
 * MessageViewerExporter built in the constructor, then writes either to a file or to the
 * clipboard. Whenever the mode or the columns change, CheckLineWidth pushes them to the same
 * exporter and uses its MinLineWidth as the lower bound of the line-width box. FormatChanged works
 * out the file extension and raises the format-changed event, and SerializationInfo saves and
 * restores the settings as named values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Derives from ExportControl and overrides its Export, SerializationInfo and Format_Extension
    /// members; the two layout regions below are the event logic and the designer-built controls.
    /// </summary>
    public class MessageViewerExport : ExportControl
    {
        /// <summary>
        /// These display strings serve both as the entries of the format combo box and as the keys
        /// mapped back to ExportFormat by plain string comparison. They must match the texts added
        /// in InitializeComponent character for character, or the switch statements fall through to
        /// their defaults.
        /// </summary>
        const String ASCII_TEXT = "ASCII (*.txt)";
        const String CSV_TEXT = "Character Separated Values (*.csv)";
        const String HTML_TEXT = "HyperText Markup Language (*.html)";
        #region Private Fields

        /// <summary>
        /// Exporter format.
        /// </summary>
        private MessageViewerExporter.ExportFormat m_export_format;

        #endregion

        // Hardware Info
        private HardwareInfo m_hwinfo;

        // DORLENEX Map
        private DorlenexMap m_dorlenex_map;

        /// <summary>
        /// DORLENEX trace formatter
        /// </summary>
        private DorlenexTraceFormatter m_dorlenex_trace_formatter;
       
        /// <summary>
        /// Message Viewer Exporter
        /// </summary>
        private MessageViewerExporter m_msg_export;
        /// <summary>
        /// Viewer mode handed to the exporter. It is set either by the Mode property or by the view
        /// radio buttons, and the constructor starts it at VALUE_MODE.
        /// </summary>
        private MessageViewer2Control.TracerMode m_tracer_mode;
        /// <summary>
        /// Compression choice, written only by m_rd_format_CheckedChanged when a compression radio
        /// becomes checked.
        /// </summary>
        private MessageViewerExporter.ZipFormat m_zip_format;
        /// <summary>
        /// Backing value of EnableZipFormat; while false, the three compression radios are
        /// disabled.
        /// </summary>
        private Boolean m_enable_pack_format;

        /// <summary>
        /// Message list
        /// </summary>
        private DorlenexTraceValueList m_msgs;

        // private variables that need to be accesses from UI thread
        // and save time.
        private Int32 m_start_msg;
        /// <summary>
        /// The range fields are kept in step with the two numeric boxes by UpdateNumericStart and
        /// UpdateNumericEnd, while Export reads the boxes themselves.
        /// </summary>
        private Int32 m_end_msg;
        /// <summary>
        /// Added to absolute times by the exporter as AbsTimeOffset. No control edits it, so it
        /// changes only through TimestampOffset.
        /// </summary>
        private UInt64 m_timestamp_offset;
        /// <summary>
        /// Either "," or ";", set from the separator combo index and passed to the exporter as
        /// Seperator.
        /// </summary>
        private String m_seperator;

        // Contains message types for the formatter list.
        private ArrayList m_format_type_list;

        /// <summary>
        /// Gets a bool value indication if the user should be given
        /// the option of changing the zip format or not. 
        /// </summary>
        public bool EnableZipFormat
        {
            get
            {
                return m_enable_pack_format;
            }
            set
            {
                m_enable_pack_format = value;
                // Checking the plain radio before disabling the group raises
                // m_rd_format_CheckedChanged if it was not already checked. That handler sets
                // PLAIN and refreshes the extension, so a disabled group can never leave zip or
                // gzip selected.
                if (m_enable_pack_format == false)
                {
                    m_rd_plain.Checked = true;
                    m_rd_plain.Enabled = false;
                    m_rd_zipped.Enabled = false;
                    m_rd_gzip.Enabled = false;
                }
                else
                {
                    m_rd_plain.Enabled = true;
                    m_rd_zipped.Enabled = true;
                    m_rd_gzip.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Gets/set the format types. When we set the format types,
        /// the available types will be added to the UI formatter comb box.
        /// <para> An empty list indicates that there are no formatters available.</para>
        /// <para> One item in the list disables the formatter combobox.</para>
        /// <para> More than one item in the list enables the formatter combobox.</para>
        /// </summary>
        public ArrayList FormatTypes
        {
            get
            {
                return m_format_type_list;
            }
            set
            {
                m_format_type_list = value;
                // Rebuilds the format combo from the new list, so the list must hold ExportFormat
                // values; UpdateFormatBox unboxes every entry.
                UpdateFormatBox();
            }
        }

        /// <summary>
        /// Gets/Sets the mode parameter. The method updates the
        /// ui based on the mode.
        /// </summary>
        public MessageViewer2Control.TracerMode Mode
        {
            set
            {
                m_tracer_mode = value;
                // Checking a radio raises m_rd_view_CheckedChanged when its state changes, which
                // also relabels the data-length checkbox.
                UpdateRadioButton();
            }
            get
            {
                return m_tracer_mode;
            }
        }

        /// <summary>
        /// Gets/Sets the value of message number parameter.
        /// </summary>
        public bool MessageNumber
        {
            set
            {
                m_chk_msg_number.Checked = value;
            }
            get
            {
                return m_chk_msg_number.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of flags parameter.
        /// </summary>
        public bool Flags
        {
            set
            {
                m_chk_flags.Checked = value;
            }
            get
            {
                return m_chk_flags.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of address parameter.
        /// </summary>
        public bool Address
        {
            set
            {
                m_chk_address.Checked = value;
            }
            get
            {
                return m_chk_address.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of message time parameter.
        /// </summary>
        public bool MessageTime
        {
            set
            {
                m_chk_msg_time.Checked = value;
            }
            get
            {
                return m_chk_msg_time.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of absolute time parameter.
        /// </summary>
        public bool AbsoluteTime
        {
            set
            {
                m_chk_abs_time.Checked = value;
            }
            get
            {
                return m_chk_abs_time.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of idle time parameter.
        /// </summary>
        public bool IdleTime
        {
            set
            {
                m_chk_idle_time.Checked = value;
            }
            get
            {
                return m_chk_idle_time.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of data length parameter.
        /// </summary>
        public bool DataLength
        {
            set
            {
                m_chk_data_length.Checked = value;
            }
            get
            {
                return m_chk_data_length.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of data parameter.
        /// </summary>
        public bool Data
        {
            set
            {
                m_chk_data.Checked = value;
            }
            get
            {
                return m_chk_data.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of register parameter.
        /// </summary>
        public bool Register
        {
            // Register, Values and DataLength all read and write m_chk_data_length, so setting any
            // one of them changes what the other two return.
            set
            {
                m_chk_data_length.Checked = value;
            }
            get
            {
                return m_chk_data_length.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the value of values parameter.
        /// </summary>
        public bool Values
        {
            set
            {
                m_chk_data_length.Checked = value;
            }
            get
            {
                return m_chk_data_length.Checked;
            }
        }

        /// <summary>
        /// Gets/Sets the timestamp offset parameter. 
        /// </summary>
        public UInt64 TimestampOffset
        {
            // This offset has no matching control; it reaches the exporter only inside Export.
            get
            {
                return m_timestamp_offset;
            }
            set
            {
                m_timestamp_offset = value;
            }
        }

        /// <summary>
        /// Gets/Sets start message index. This also updates the
        /// ui control.
        /// </summary>
        public Int32 StartMessage
        {
            get
            {
                return m_start_msg;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException when Value lies outside its
                // current Minimum..Maximum, so the value must already fit the start box. Setting
                // it also raises ValueChanged, which runs UpdateNumericStart.
                m_start_msg = value;
                m_num_start_msg.Value = m_start_msg;
                // Raising the end box's Minimum to the start index stops the end from being chosen
                // below the start; a lower end value is lifted up to it.
                m_num_end_msg.Minimum = m_start_msg;
            }
        }

        /// <summary>
        /// Gets/Sets end message index. This also updates the
        /// ui control.
        /// </summary>
        public Int32 EndMessage
        {
            get
            {
                return m_end_msg;
            }
            set
            {
                m_end_msg = value;
                // The value must lie within the end box's Minimum..Maximum, which Init caps at the
                // message count minus one.
                m_num_end_msg.Value = m_end_msg;
                // Capping the start box at the end index keeps start <= end from the other side.
                m_num_start_msg.Maximum = m_end_msg;
            }
        }

        /// <summary>
        /// Gets/Sets the values of various parameters. 
        /// We also set the UI elements related to this value.
        /// </summary>
        public override Serialization SerializationInfo
        {
            get
            {
                // Booleans are stored under fixed keys and the mode as "raw", "register" or
                // "value". Format and compression are stored as enum names, the line width as the
                // box's decimal and the separator as the selected combo entry text; the setter
                // below reads these same keys back.
                ExportControl.Serialization s = new ExportControl.Serialization();
                s.m_values.Add("data", m_chk_data.Checked);
                s.m_values.Add("data_length", m_chk_data_length.Checked);
                s.m_values.Add("idle_time", m_chk_idle_time.Checked);
                s.m_values.Add("abs_time", m_chk_abs_time.Checked);
                s.m_values.Add("msg_time", m_chk_msg_time.Checked);
                s.m_values.Add("address", m_chk_address.Checked);
                s.m_values.Add("flags", m_chk_flags.Checked);
                s.m_values.Add("msg_numbers", m_chk_msg_number.Checked);
                if (m_rd_raw_view.Checked)
                    s.m_values.Add("mode", "raw");
                else if (m_rd_reg_view.Checked)
                    s.m_values.Add("mode", "register");
                else
                    s.m_values.Add("mode", "value");
                s.m_values.Add("format", m_export_format.ToString());
                s.m_values.Add("zip_format", m_zip_format.ToString());
                s.m_values.Add("ascii_width", m_nmr_line_width.Value);
                s.m_values.Add("csv_seperator", m_cmb_seperator.SelectedItem);
                return s;
            }
            set
            {
                // A key that is absent leaves its control as it is. A value of the wrong type
                // makes the unboxing cast throw, so stored values must keep the types the getter
                // wrote.
                if (value.m_values.ContainsKey("data"))
                    m_chk_data.Checked = (Boolean)value.m_values["data"];
                if (value.m_values.ContainsKey("data_length"))
                    m_chk_data_length.Checked = (Boolean)value.m_values["data_length"];
                if (value.m_values.ContainsKey("idle_time"))
                    m_chk_idle_time.Checked = (Boolean)value.m_values["idle_time"];
                if (value.m_values.ContainsKey("abs_time"))
                    m_chk_abs_time.Checked = (Boolean)value.m_values["abs_time"];
                if (value.m_values.ContainsKey("msg_time"))
                    m_chk_msg_time.Checked = (Boolean)value.m_values["msg_time"];
                if (value.m_values.ContainsKey("address"))
                    m_chk_address.Checked = (Boolean)value.m_values["address"];
                if (value.m_values.ContainsKey("flags"))
                    m_chk_flags.Checked = (Boolean)value.m_values["flags"];
                if (value.m_values.ContainsKey("msg_numbers"))
                    m_chk_msg_number.Checked = (Boolean)value.m_values["msg_numbers"];
                if (value.m_values.ContainsKey("mode"))
                {
                    // "reg" is accepted as well as "register". Any other string, including
                    // "value", selects value view, and the radio's handler then updates
                    // m_tracer_mode.
                    string s = (String)value.m_values["mode"];
                    if (s == "raw")
                        m_rd_raw_view.Checked = true;
                    else if (s == "reg" || s == "register")
                        m_rd_reg_view.Checked = true;
                    else
                        m_rd_val_view.Checked = true;
                }
                if (value.m_values.ContainsKey("format"))
                {
                    // The stored enum name is mapped to its display string. Anything other than
                    // ASCII or CSV selects HTML, and the combo's change handler then sets
                    // m_export_format.
                    string s = (String)value.m_values["format"];
                    if (s == MessageViewerExporter.ExportFormat.ASCII.ToString())
                        m_cmb_format.SelectedItem = ASCII_TEXT;
                    else if (s == MessageViewerExporter.ExportFormat.CSV.ToString())
                        m_cmb_format.SelectedItem = CSV_TEXT;
                    else
                        m_cmb_format.SelectedItem = HTML_TEXT;
                }
                if (value.m_values.ContainsKey("zip_format"))
                {
                    // An unknown or plain name falls back to the plain radio, whose handler sets
                    // m_zip_format.
                    string s = (String)value.m_values["zip_format"];
                    if (s == MessageViewerExporter.ZipFormat.ZIP.ToString())
                        m_rd_zipped.Checked = true;
                    else if (s == MessageViewerExporter.ZipFormat.GZIP.ToString())
                        m_rd_gzip.Checked = true;
                    else
                        m_rd_plain.Checked = true;
                }
                if (value.m_values.ContainsKey("ascii_width"))
                    m_nmr_line_width.Value = (decimal)value.m_values["ascii_width"];
                if (value.m_values.ContainsKey("csv_seperator"))
                    m_cmb_seperator.SelectedItem = value.m_values["csv_seperator"];
            }
        }
        /// <summary>
        /// Gets the extension for the current format.
        /// </summary>
        public override string Format_Extension
        {
            get
            {
                // Every read recomputes the extension and also raises the format-changed event
                // through FormatChanged.
                return FormatChanged();
            }
        }

        /// <summary>
        /// Holds the checkbox recorded last by the scan in m_chk_item_CheckedChanged, which
        /// disables it when it is the only checked column.
        /// </summary>
        System.Windows.Forms.CheckBox m_chk_box_last;
        /// <summary>
        /// Creates a new instance of MessageViewerExport class.
        /// </summary>
        public MessageViewerExport(DorlenexTraceValueList msgs, 
                                   DorlenexMap dorlenex_map,
                                   HardwareInfo hw_info,
                                   DorlenexTraceFormatter dorlenex_trace_formatter):base()
        {
            // Controls must exist before Init sets their values. The exporter is built after Init,
            // and CheckLineWidth, which writes to it, runs only once it exists.
            InitializeComponent();
            // Hidden at first; afterwards m_cmb_format_SelectedIndexChanged shows it only while
            // CSV is selected.
            m_cmb_seperator.Visible = false;
            m_timestamp_offset = 0x0;
            m_tracer_mode = MessageViewer2Control.TracerMode.VALUE_MODE;
            
            m_dorlenex_trace_formatter = dorlenex_trace_formatter;
            m_msgs = msgs;
            m_dorlenex_map = dorlenex_map;
            m_hwinfo = hw_info;
            Init();
            // The exporter keeps the same message list, map, hardware info and formatter
            // references that this control holds.
            m_msg_export = new MessageViewerExporter(m_msgs,
                                                     m_dorlenex_map,
                                                     m_hwinfo,
                                                     m_dorlenex_trace_formatter);
            // Status events from the exporter are routed to OnStatusEvent.
            m_msg_export.StatusEventExporter +=new MessageViewerExporter.StatusEventHandler(OnStatusEvent);
            // Sets the initial minimum of the line-width box for the starting mode and columns.
            CheckLineWidth();
        }

        // Exports the messages to the given file, or to the
        // clipboard when no path is given.
        public override void Export(string path)
        {
            // Locking the formatter makes this export wait for, and block, any other code holding
            // the same formatter lock. All settings are copied inside the lock, right before the
            // export starts.
            lock (m_dorlenex_trace_formatter)
            {
                m_msg_export.AbsTimeOffset = m_timestamp_offset;
                m_msg_export.LineWidth = (int)m_nmr_line_width.Value;
                m_msg_export.Mode = this.m_tracer_mode;
                m_msg_export.PackFormat = this.m_zip_format;
                m_msg_export.OutputMessageNumber = this.m_chk_msg_number.Checked;
                m_msg_export.OutputFlags = this.m_chk_flags.Checked;
                m_msg_export.OutputAddress = this.m_chk_address.Checked;
                m_msg_export.OutputMessageTime = this.m_chk_msg_time.Checked;
                m_msg_export.OutputAbsoluteTime = this.m_chk_abs_time.Checked;
                m_msg_export.OutputIdleTime = this.m_chk_idle_time.Checked;
                m_msg_export.OutputLength = this.m_chk_data_length.Checked;
                m_msg_export.OutputData = this.m_chk_data.Checked;
                // OutputLength, OutputRegister and OutputValues are all taken from
                // m_chk_data_length, the checkbox whose label follows the viewer mode.
                m_msg_export.OutputRegister = this.m_chk_data_length.Checked;
                m_msg_export.OutputValues = this.m_chk_data_length.Checked;
                // The range is read from the numeric boxes at export time, not from m_start_msg
                // and m_end_msg.
                m_msg_export.StartIndex = (int)m_num_start_msg.Value;
                m_msg_export.StopIndex = (int)m_num_end_msg.Value;
                m_msg_export.Format = this.m_export_format;
                m_msg_export.Seperator = this.m_seperator;

                // Only null selects the clipboard; an empty string still goes to ExportToFile.
                if (path != null)
                    m_msg_export.ExportToFile(path);
                else
                    m_msg_export.ExportToClipboard();
            }
        }

        #region Private Methods

        /// <summary>
        /// Controls init.
        /// </summary>
        private void Init()
        {
            m_start_msg = 0;
            m_end_msg = 0;
            // Index 0 is the first designer entry, HTML. Setting it raises
            // m_cmb_format_SelectedIndexChanged, which sets m_export_format and hides both the
            // line width and the separator controls.
            m_cmb_format.SelectedIndex = 0;
            m_cmb_seperator.SelectedIndex = 0;
            // The start box's Maximum is lowered to 0 before its Value is set, so the Value
            // assignment always fits.
            m_num_start_msg.Maximum = m_end_msg;
            m_num_start_msg.Value = m_start_msg;
            m_num_end_msg.Minimum = m_start_msg;
            // The end box may reach the last message index, never less than 0. For example, 10
            // messages give a maximum of 9, and an empty list gives the range 0..0.
            m_num_end_msg.Maximum = Math.Max((decimal)m_msgs.Count - 1, 0m);
            m_num_end_msg.Value = m_end_msg;
            // Matches combo index 0 ("Comma (,)"), so the field agrees with the combo even if the
            // index was already 0 and no change event fired.
            m_seperator = ",";
            InitCheckBoxes();
            // Without the dorlenex licence only raw view is offered, so register and value view are
            // disabled.
            if (!m_hwinfo.software_licenses.dorlenex)
            {
                // The radio is set only when it is not already checked, so its handler, which
                // switches m_tracer_mode to RAW_MODE, runs only on a real change.
                if (!m_rd_raw_view.Checked)
                    m_rd_raw_view.Checked = true;
                m_rd_reg_view.Enabled = false;
                m_rd_val_view.Enabled = false;
            }
            else
            {
                m_rd_reg_view.Enabled = true;
                m_rd_val_view.Enabled = true;
            }
            // Publishes the extension for the initial format and compression.
            FormatChanged();
        }

        /// <summary>
        /// Initializes the checkboxes.
        /// </summary>
        private void InitCheckBoxes()
        {
            // On these three board types the idle-time and message-time columns are forced off and
            // locked. This is also called after m_chk_item_CheckedChanged re-enables every column
            // box.
            if (m_hwinfo.board_type == BoardType.D850 ||
                m_hwinfo.board_type == BoardType.D82 ||
                m_hwinfo.board_type == BoardType.D8)
            {
                m_chk_idle_time.Checked = false;
                m_chk_idle_time.Enabled = false;
                m_chk_msg_time.Checked = false;
                m_chk_msg_time.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the radio button.
        /// </summary>
        private void UpdateRadioButton()
        {
            // A mode outside the three checked values leaves the radios as they are.
            // CheckLineWidth still runs, so the exporter gets the new mode either way.
            if (m_tracer_mode == MessageViewer2Control.TracerMode.RAW_MODE)
                m_rd_raw_view.Checked = true;
            else if (m_tracer_mode == MessageViewer2Control.TracerMode.REGISTER_MODE)
                m_rd_reg_view.Checked = true;
            else if (m_tracer_mode == MessageViewer2Control.TracerMode.VALUE_MODE)
                m_rd_val_view.Checked = true;
            CheckLineWidth();
        }

        /// <summary>
        /// Updates the range - start numeric.
        /// </summary>
        private void UpdateNumericStart()
        {
            // Example: the user sets start to 7 while end is 4. Start is clamped to at least 0,
            // end is raised to 7 and the end box shows 7. Writing an unchanged Value raises no
            // ValueChanged, so the two update methods do not loop.
            m_start_msg = (int)m_num_start_msg.Value;
            CheckMessageRange();
            if (m_end_msg < m_start_msg)
                m_end_msg = m_start_msg;
            m_num_end_msg.Value = m_end_msg;
        }

        /// <summary>
        /// Updates the range - end numeric
        /// </summary>
        private void UpdateNumericEnd()
        {
            // Mirror of UpdateNumericStart. Example: end lowered to 3 while start is 5 gives start
            // 3. End is first clamped to the last message index.
            m_end_msg = (int)m_num_end_msg.Value;
            CheckMessageRange();
            if (m_start_msg > m_end_msg)
                m_start_msg = m_end_msg;
            m_num_start_msg.Value = m_start_msg;
        }

        private void m_rd_view_CheckedChanged(object sender, EventArgs e)
        {
            // Both the radio being unchecked and the one being checked raise this event, so only
            // the newly checked one goes on.
            if (!((System.Windows.Forms.RadioButton)sender).Checked)
                return;

            if (sender.Equals(m_rd_raw_view))
            {
                m_tracer_mode = MessageViewer2Control.TracerMode.RAW_MODE;
                // One checkbox changes meaning with the mode: data length in raw view, register
                // name in register view, and register plus values in value view.
                m_chk_data_length.Text = "Data length";
            }
            else if (sender.Equals(m_rd_reg_view))
            {
                m_tracer_mode = MessageViewer2Control.TracerMode.REGISTER_MODE;
                m_chk_data_length.Text = "Register Name";
            }
            else if (sender.Equals(m_rd_val_view))
            {
                m_tracer_mode = MessageViewer2Control.TracerMode.VALUE_MODE;
                m_chk_data_length.Text = "Register & Values";
            }
            // The new mode can change the exporter's minimum line width.
            CheckLineWidth();
        }

        private void m_chk_item_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps at least one column checked. Boxes in the table panel are scanned in Controls
            // order. As soon as a second checked box is found, every box is re-enabled and the
            // handler returns. If the scan ends with a single checked box, that box is disabled so
            // it cannot be unchecked. Example: with Number and Flags checked, unchecking Flags
            // leaves Number disabled.
            int numCheckedItems = 0;
            for (int i = 0; i < m_tlp_columns_settings.Controls.Count; i++)
            {
                System.Windows.Forms.CheckBox chk_box = m_tlp_columns_settings.Controls[i] as System.Windows.Forms.CheckBox;
                if (chk_box != null)
                {
                    if (chk_box.Checked)
                    {
                        m_chk_box_last = chk_box;
                        numCheckedItems++;
                        if (numCheckedItems > 1)
                        {
                            for (int j = 0; j < m_tlp_columns_settings.Controls.Count; j++)
                            {
                                chk_box = m_tlp_columns_settings.Controls[j] as System.Windows.Forms.CheckBox;
                                if (chk_box != null)
                                    chk_box.Enabled = true;
                            }
                            CheckLineWidth();
                            // Re-applies the board restriction, because the loop above also
                            // enabled the idle-time and message-time boxes.
                            InitCheckBoxes();
                            return;
                        }
                    }
                }
            }
            // Reached when the scan counted one checked box or none; m_chk_box_last is the box
            // recorded last during the scan.
            m_chk_box_last.Enabled = false;
            CheckLineWidth();
        }


        /// <summary>
        /// Handles start numeric value changed event
        /// </summary>
        private void m_num_start_msg_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged and Leave both run the same range logic, so edits reached either by
            // value change or by focus leaving get clamped.
            UpdateNumericStart();
        }

        /// <summary>
        /// Handles end numeric value change event
        /// </summary>
        private void m_num_end_msg_ValueChanged(object sender, EventArgs e)
        {
            UpdateNumericEnd();
        }

        /// <summary>
        /// Handles start numeric leave event.
        /// </summary>
        private void m_num_start_msg_Leave(object sender, EventArgs e)
        {
            UpdateNumericStart();
        }

        /// <summary>
        /// Handles end numeric leave event.
        /// </summary>
        private void m_num_end_msg_Leave(object sender, EventArgs e)
        {
            UpdateNumericEnd();
        }

        /// <summary>
        /// Checks the message range, and sets them within 0-msgs.count
        /// </summary>
        private void CheckMessageRange()
        {
            // Only the lower bound of start and the upper bound of end are checked. Example: with
            // 5 messages, an end of 9 becomes 4; with none, it becomes 0.
            if( m_start_msg < 0 )
                m_start_msg = 0;
            if( m_end_msg >= m_msgs.Count )
                m_end_msg = Math.Max(m_msgs.Count - 1, 0);
        }

        /// <summary>
        /// Checks the line width.
        /// </summary>
        private void CheckLineWidth()
        {
            
            // Copies the mode and column flags, but not the range, format or offset, so the
            // exporter can compute MinLineWidth for the current layout.
            m_msg_export.Mode = this.m_tracer_mode;
            m_msg_export.OutputMessageNumber = this.m_chk_msg_number.Checked;
            m_msg_export.OutputFlags = this.m_chk_flags.Checked;
            m_msg_export.OutputAddress = this.m_chk_address.Checked;
            m_msg_export.OutputMessageTime = this.m_chk_msg_time.Checked;
            m_msg_export.OutputAbsoluteTime = this.m_chk_abs_time.Checked;
            m_msg_export.OutputIdleTime = this.m_chk_idle_time.Checked;
            m_msg_export.OutputLength = this.m_chk_data_length.Checked;
            m_msg_export.OutputData = this.m_chk_data.Checked;
            m_msg_export.OutputRegister = this.m_chk_data_length.Checked;
            // NumericUpDown lifts its Value to a new Minimum above it. For example, a width of 80
            // becomes 120 if the computed minimum is 120.
            m_nmr_line_width.Minimum = m_msg_export.MinLineWidth;
        }

        /// <summary>
        /// Updates the format box.
        /// </summary>
        private void UpdateFormatBox()
        {
            
            // Rebuilds the combo in list order. Entries that are not ExportFormat make the
            // unboxing cast throw, and enum values other than the three formats are skipped.
            m_cmb_format.Items.Clear();
            for (int i = 0; i < m_format_type_list.Count; i++)
            {
                MessageViewerExporter.ExportFormat f = (MessageViewerExporter.ExportFormat)m_format_type_list[i];

                switch (f)
                {
                    case MessageViewerExporter.ExportFormat.ASCII:
                        m_cmb_format.Items.Add(ASCII_TEXT);
                        break;
                    case MessageViewerExporter.ExportFormat.HTML:
                        m_cmb_format.Items.Add(HTML_TEXT);
                        break;
                    case MessageViewerExporter.ExportFormat.CSV:
                        m_cmb_format.Items.Add(CSV_TEXT);
                        break;
                    default:
                        break;
                }
            }
            // Selecting the first entry raises the format handler, which resets m_export_format to
            // match.
            if (m_cmb_format.Items.Count > 0)
                m_cmb_format.SelectedIndex = 0;
            // With zero entries or one there is nothing to choose, so the combo is disabled.
            if (m_cmb_format.Items.Count <= 1)
                m_cmb_format.Enabled = false;
            else
                m_cmb_format.Enabled = true;
        }

        /// <summary>
        /// Format combobox selection changed event handler.
        /// </summary>
        private void m_cmb_format_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the CSV entry shows the separator combo, and HTML hides both controls; every
            // other text, in practice ASCII, shows the line-width box.
            string s = m_cmb_format.SelectedItem.ToString();
            
            if (s == CSV_TEXT)
            {
                this.m_lbl_line_width.Text = "Separator:";
                m_cmb_seperator.Visible = true;
                m_nmr_line_width.Visible = false;
            }
            else if (s == HTML_TEXT )
            {
                this.m_lbl_line_width.Text = "";
                m_cmb_seperator.Visible = false;
                m_nmr_line_width.Visible = false;
            }
            else
            {
                this.m_lbl_line_width.Text = "Line Width:";
                m_cmb_seperator.Visible = false;
                m_nmr_line_width.Visible = true;
            }
            
            // An unmatched text leaves m_export_format at its previous value.
            switch (s)
            {
                case ASCII_TEXT:
                    m_export_format = MessageViewerExporter.ExportFormat.ASCII;
                    break;
                case CSV_TEXT:
                    m_export_format = MessageViewerExporter.ExportFormat.CSV;
                    break;
                case HTML_TEXT:
                    m_export_format = MessageViewerExporter.ExportFormat.HTML;                    
                    break;
                default:
                    break;
            }
            FormatChanged();
        }

        /// <summary>
        /// Handles plain, gzip, and zip radio button.
        /// </summary>
        private void m_rd_format_CheckedChanged(object sender, EventArgs e)
        {
            // Both the radio losing the check and the one gaining it raise this event; only the
            // checked one updates m_zip_format.
            if (!((System.Windows.Forms.RadioButton)sender).Checked)
                return;

            if (sender.Equals(m_rd_plain))
            {
                m_zip_format = MessageViewerExporter.ZipFormat.PLAIN;
            }
            else if (sender.Equals(m_rd_zipped))
            {
                m_zip_format = MessageViewerExporter.ZipFormat.ZIP;
            }
            else if (sender.Equals(m_rd_gzip))
            {
                m_zip_format = MessageViewerExporter.ZipFormat.GZIP;
            }
            FormatChanged();
        }

        /// <summary>
        /// gets the format type.
        /// </summary>
        private string FormatChanged()
        {
            // The base extension follows the combo text. Zip replaces it entirely, while gzip
            // appends to it: CSV with gzip gives ".csv.gz", and HTML with zip gives ".zip". An
            // unknown text gives "" before compression is applied.
            string ext = "";
            switch (m_cmb_format.SelectedItem.ToString())
            {
                case ASCII_TEXT:
                    ext = ".txt";
                    break;
                case CSV_TEXT:
                    ext = ".csv";
                    break;
                case HTML_TEXT:
                    ext = ".html";
                    break;
                default:
                    break;
            }
            if (m_rd_zipped.Checked)
                ext = ".zip";
            else if (m_rd_gzip.Checked)
                ext = ext + ".gz";
            // The event is raised on every call, including each read of Format_Extension.
            OnFormatChangedEvent(ext);
            return ext;
        }

        /// <summary>
        /// Seperator Selected index changed call back.
        /// </summary>
        private void m_cmb_seperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Comma (,)"; every other index, including -1 when nothing is selected,
            // gives ";".
            if (m_cmb_seperator.SelectedIndex == 0)
                m_seperator = ",";
            else
                m_seperator = ";";
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls. The public properties and event handlers above read and write
        /// their state directly.
        /// </summary>
        private System.Windows.Forms.Label m_lbl_start_msg;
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
        /// <summary>
        /// Holds the message range table containing the start and end numeric boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown m_num_start_msg;
        private System.Windows.Forms.NumericUpDown m_num_end_msg;
        private System.Windows.Forms.GroupBox m_grp_format;
        private System.Windows.Forms.ComboBox m_cmb_seperator;
        private System.Windows.Forms.Label m_lbl_line_width;
        private System.Windows.Forms.Label m_lbl_format;
        private System.Windows.Forms.ComboBox m_cmb_format;
        private System.Windows.Forms.NumericUpDown m_nmr_line_width;
        private System.Windows.Forms.RadioButton m_rd_zipped;
        private System.Windows.Forms.RadioButton m_rd_gzip;
        private System.Windows.Forms.RadioButton m_rd_plain;
        /// <summary>
        /// Its Controls collection is what m_chk_item_CheckedChanged scans to count checked
        /// columns, so the column checkboxes must stay inside this panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel m_tlp_viewer_mode;
        private System.Windows.Forms.TableLayoutPanel m_tlp_columns_settings;
        private System.Windows.Forms.TableLayoutPanel m_tlp_message_range;
        private System.Windows.Forms.TableLayoutPanel m_tlp_compression;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), then lets the base
            // class release the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lbl_start_msg = new System.Windows.Forms.Label();
            this.m_lbl_end_msg = new System.Windows.Forms.Label();
            this.m_grp_columns_settings = new System.Windows.Forms.GroupBox();
            this.m_tlp_columns_settings = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_idle_time = new System.Windows.Forms.CheckBox();
            this.m_chk_data = new System.Windows.Forms.CheckBox();
            this.m_chk_address = new System.Windows.Forms.CheckBox();
            this.m_chk_msg_number = new System.Windows.Forms.CheckBox();
            this.m_chk_data_length = new System.Windows.Forms.CheckBox();
            this.m_chk_abs_time = new System.Windows.Forms.CheckBox();
            this.m_chk_msg_time = new System.Windows.Forms.CheckBox();
            this.m_chk_flags = new System.Windows.Forms.CheckBox();
            this.m_grp_viewer_mode = new System.Windows.Forms.GroupBox();
            this.m_tlp_viewer_mode = new System.Windows.Forms.TableLayoutPanel();
            this.m_rd_val_view = new System.Windows.Forms.RadioButton();
            this.m_rd_raw_view = new System.Windows.Forms.RadioButton();
            this.m_rd_reg_view = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tlp_message_range = new System.Windows.Forms.TableLayoutPanel();
            this.m_num_end_msg = new System.Windows.Forms.NumericUpDown();
            this.m_num_start_msg = new System.Windows.Forms.NumericUpDown();
            this.m_grp_format = new System.Windows.Forms.GroupBox();
            this.m_tlp_compression = new System.Windows.Forms.TableLayoutPanel();
            this.m_rd_gzip = new System.Windows.Forms.RadioButton();
            this.m_rd_plain = new System.Windows.Forms.RadioButton();
            this.m_rd_zipped = new System.Windows.Forms.RadioButton();
            this.m_nmr_line_width = new System.Windows.Forms.NumericUpDown();
            this.m_cmb_seperator = new System.Windows.Forms.ComboBox();
            this.m_lbl_line_width = new System.Windows.Forms.Label();
            this.m_lbl_format = new System.Windows.Forms.Label();
            this.m_cmb_format = new System.Windows.Forms.ComboBox();
            this.m_grp_columns_settings.SuspendLayout();
            this.m_tlp_columns_settings.SuspendLayout();
            this.m_grp_viewer_mode.SuspendLayout();
            this.m_tlp_viewer_mode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_tlp_message_range.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_end_msg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_start_msg)).BeginInit();
            this.m_grp_format.SuspendLayout();
            this.m_tlp_compression.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nmr_line_width)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lbl_start_msg
            // 
            this.m_lbl_start_msg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lbl_start_msg.AutoSize = true;
            this.m_lbl_start_msg.Location = new System.Drawing.Point(3, 6);
            this.m_lbl_start_msg.Name = "m_lbl_start_msg";
            this.m_lbl_start_msg.Size = new System.Drawing.Size(75, 13);
            this.m_lbl_start_msg.TabIndex = 2;
            this.m_lbl_start_msg.Text = "Start Message";
            // 
            // m_lbl_end_msg
            // 
            this.m_lbl_end_msg.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lbl_end_msg.AutoSize = true;
            this.m_lbl_end_msg.Location = new System.Drawing.Point(241, 6);
            this.m_lbl_end_msg.Name = "m_lbl_end_msg";
            this.m_lbl_end_msg.Size = new System.Drawing.Size(72, 13);
            this.m_lbl_end_msg.TabIndex = 4;
            this.m_lbl_end_msg.Text = "End Message";
            // 
            // m_grp_columns_settings
            // 
            this.m_grp_columns_settings.Controls.Add(this.m_tlp_columns_settings);
            this.m_grp_columns_settings.Location = new System.Drawing.Point(126, 128);
            this.m_grp_columns_settings.Name = "m_grp_columns_settings";
            this.m_grp_columns_settings.Size = new System.Drawing.Size(300, 96);
            this.m_grp_columns_settings.TabIndex = 16;
            this.m_grp_columns_settings.TabStop = false;
            this.m_grp_columns_settings.Text = "Columns";
            // 
            // m_tlp_columns_settings
            // 
            this.m_tlp_columns_settings.AutoSize = true;
            this.m_tlp_columns_settings.ColumnCount = 3;
            this.m_tlp_columns_settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_columns_settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_columns_settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_idle_time, 1, 2);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_data, 2, 1);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_address, 0, 2);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_msg_number, 0, 0);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_data_length, 2, 0);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_abs_time, 1, 1);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_msg_time, 1, 0);
            this.m_tlp_columns_settings.Controls.Add(this.m_chk_flags, 0, 1);
            this.m_tlp_columns_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_columns_settings.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_columns_settings.Name = "m_tlp_columns_settings";
            this.m_tlp_columns_settings.RowCount = 3;
            this.m_tlp_columns_settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_columns_settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_columns_settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_columns_settings.Size = new System.Drawing.Size(294, 77);
            this.m_tlp_columns_settings.TabIndex = 26;
            // 
            // m_chk_idle_time
            // 
            this.m_chk_idle_time.AutoSize = true;
            this.m_chk_idle_time.Location = new System.Drawing.Point(73, 49);
            this.m_chk_idle_time.Name = "m_chk_idle_time";
            this.m_chk_idle_time.Size = new System.Drawing.Size(69, 17);
            this.m_chk_idle_time.TabIndex = 16;
            this.m_chk_idle_time.Text = "Idle Time";
            this.m_chk_idle_time.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_data
            // 
            this.m_chk_data.AutoSize = true;
            this.m_chk_data.Location = new System.Drawing.Point(174, 26);
            this.m_chk_data.Name = "m_chk_data";
            this.m_chk_data.Size = new System.Drawing.Size(49, 17);
            this.m_chk_data.TabIndex = 18;
            this.m_chk_data.Text = "Data";
            this.m_chk_data.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_address
            // 
            this.m_chk_address.AutoSize = true;
            this.m_chk_address.Location = new System.Drawing.Point(3, 49);
            this.m_chk_address.Name = "m_chk_address";
            this.m_chk_address.Size = new System.Drawing.Size(64, 17);
            this.m_chk_address.TabIndex = 13;
            this.m_chk_address.Text = "Address";
            this.m_chk_address.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_msg_number
            // 
            this.m_chk_msg_number.AutoSize = true;
            this.m_chk_msg_number.Location = new System.Drawing.Point(3, 3);
            this.m_chk_msg_number.Name = "m_chk_msg_number";
            this.m_chk_msg_number.Size = new System.Drawing.Size(63, 17);
            this.m_chk_msg_number.TabIndex = 11;
            this.m_chk_msg_number.Text = "Number";
            this.m_chk_msg_number.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_data_length
            // 
            this.m_chk_data_length.AutoSize = true;
            this.m_chk_data_length.Location = new System.Drawing.Point(174, 3);
            this.m_chk_data_length.Name = "m_chk_data_length";
            this.m_chk_data_length.Size = new System.Drawing.Size(85, 17);
            this.m_chk_data_length.TabIndex = 17;
            this.m_chk_data_length.Text = "Data Length";
            this.m_chk_data_length.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_abs_time
            // 
            this.m_chk_abs_time.AutoSize = true;
            this.m_chk_abs_time.Location = new System.Drawing.Point(73, 26);
            this.m_chk_abs_time.Name = "m_chk_abs_time";
            this.m_chk_abs_time.Size = new System.Drawing.Size(93, 17);
            this.m_chk_abs_time.TabIndex = 15;
            this.m_chk_abs_time.Text = "Absolute Time";
            this.m_chk_abs_time.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_msg_time
            // 
            this.m_chk_msg_time.AutoSize = true;
            this.m_chk_msg_time.Location = new System.Drawing.Point(73, 3);
            this.m_chk_msg_time.Name = "m_chk_msg_time";
            this.m_chk_msg_time.Size = new System.Drawing.Size(95, 17);
            this.m_chk_msg_time.TabIndex = 14;
            this.m_chk_msg_time.Text = "Message Time";
            this.m_chk_msg_time.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_chk_flags
            // 
            this.m_chk_flags.AutoSize = true;
            this.m_chk_flags.Location = new System.Drawing.Point(3, 26);
            this.m_chk_flags.Name = "m_chk_flags";
            this.m_chk_flags.Size = new System.Drawing.Size(51, 17);
            this.m_chk_flags.TabIndex = 12;
            this.m_chk_flags.Text = "Flags";
            this.m_chk_flags.CheckedChanged += new System.EventHandler(this.m_chk_item_CheckedChanged);
            // 
            // m_grp_viewer_mode
            // 
            this.m_grp_viewer_mode.Controls.Add(this.m_tlp_viewer_mode);
            this.m_grp_viewer_mode.Location = new System.Drawing.Point(8, 128);
            this.m_grp_viewer_mode.Name = "m_grp_viewer_mode";
            this.m_grp_viewer_mode.Size = new System.Drawing.Size(112, 96);
            this.m_grp_viewer_mode.TabIndex = 20;
            this.m_grp_viewer_mode.TabStop = false;
            this.m_grp_viewer_mode.Text = "Mode";
            // 
            // m_tlp_viewer_mode
            // 
            this.m_tlp_viewer_mode.AutoSize = true;
            this.m_tlp_viewer_mode.ColumnCount = 1;
            this.m_tlp_viewer_mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_viewer_mode.Controls.Add(this.m_rd_val_view, 0, 2);
            this.m_tlp_viewer_mode.Controls.Add(this.m_rd_raw_view, 0, 0);
            this.m_tlp_viewer_mode.Controls.Add(this.m_rd_reg_view, 0, 1);
            this.m_tlp_viewer_mode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_viewer_mode.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_viewer_mode.Name = "m_tlp_viewer_mode";
            this.m_tlp_viewer_mode.RowCount = 3;
            this.m_tlp_viewer_mode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_viewer_mode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_viewer_mode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_viewer_mode.Size = new System.Drawing.Size(106, 77);
            this.m_tlp_viewer_mode.TabIndex = 26;
            // 
            // m_rd_val_view
            // 
            this.m_rd_val_view.AutoSize = true;
            this.m_rd_val_view.Location = new System.Drawing.Point(3, 49);
            this.m_rd_val_view.Name = "m_rd_val_view";
            this.m_rd_val_view.Size = new System.Drawing.Size(78, 17);
            this.m_rd_val_view.TabIndex = 10;
            this.m_rd_val_view.Text = "Value View";
            this.m_rd_val_view.CheckedChanged += new System.EventHandler(this.m_rd_view_CheckedChanged);
            // 
            // m_rd_raw_view
            // 
            this.m_rd_raw_view.AutoSize = true;
            this.m_rd_raw_view.Checked = true;
            this.m_rd_raw_view.Location = new System.Drawing.Point(3, 3);
            this.m_rd_raw_view.Name = "m_rd_raw_view";
            this.m_rd_raw_view.Size = new System.Drawing.Size(73, 17);
            this.m_rd_raw_view.TabIndex = 8;
            this.m_rd_raw_view.TabStop = true;
            this.m_rd_raw_view.Text = "Raw View";
            this.m_rd_raw_view.CheckedChanged += new System.EventHandler(this.m_rd_view_CheckedChanged);
            // 
            // m_rd_reg_view
            // 
            this.m_rd_reg_view.AutoSize = true;
            this.m_rd_reg_view.Location = new System.Drawing.Point(3, 26);
            this.m_rd_reg_view.Name = "m_rd_reg_view";
            this.m_rd_reg_view.Size = new System.Drawing.Size(90, 17);
            this.m_rd_reg_view.TabIndex = 9;
            this.m_rd_reg_view.Text = "Register View";
            this.m_rd_reg_view.CheckedChanged += new System.EventHandler(this.m_rd_view_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_tlp_message_range);
            this.groupBox1.Location = new System.Drawing.Point(8, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 48);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Message Range";
            // 
            // m_tlp_message_range
            // 
            this.m_tlp_message_range.AutoSize = true;
            this.m_tlp_message_range.ColumnCount = 4;
            this.m_tlp_message_range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_message_range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_message_range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_message_range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_message_range.Controls.Add(this.m_lbl_start_msg, 0, 0);
            this.m_tlp_message_range.Controls.Add(this.m_num_end_msg, 3, 0);
            this.m_tlp_message_range.Controls.Add(this.m_num_start_msg, 1, 0);
            this.m_tlp_message_range.Controls.Add(this.m_lbl_end_msg, 2, 0);
            this.m_tlp_message_range.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlp_message_range.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_message_range.Name = "m_tlp_message_range";
            this.m_tlp_message_range.RowCount = 1;
            this.m_tlp_message_range.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_message_range.Size = new System.Drawing.Size(410, 26);
            this.m_tlp_message_range.TabIndex = 26;
            // 
            // m_num_end_msg
            // 
            this.m_num_end_msg.Location = new System.Drawing.Point(319, 3);
            this.m_num_end_msg.Name = "m_num_end_msg";
            this.m_num_end_msg.Size = new System.Drawing.Size(88, 20);
            this.m_num_end_msg.TabIndex = 7;
            this.m_num_end_msg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_num_end_msg.ValueChanged += new System.EventHandler(this.m_num_end_msg_ValueChanged);
            this.m_num_end_msg.Leave += new System.EventHandler(this.m_num_end_msg_Leave);
            // 
            // m_num_start_msg
            // 
            this.m_num_start_msg.Location = new System.Drawing.Point(84, 3);
            this.m_num_start_msg.Name = "m_num_start_msg";
            this.m_num_start_msg.Size = new System.Drawing.Size(88, 20);
            this.m_num_start_msg.TabIndex = 6;
            this.m_num_start_msg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_num_start_msg.ValueChanged += new System.EventHandler(this.m_num_start_msg_ValueChanged);
            this.m_num_start_msg.Leave += new System.EventHandler(this.m_num_start_msg_Leave);
            // 
            // m_grp_format
            // 
            this.m_grp_format.Controls.Add(this.m_tlp_compression);
            this.m_grp_format.Controls.Add(this.m_nmr_line_width);
            this.m_grp_format.Controls.Add(this.m_cmb_seperator);
            this.m_grp_format.Controls.Add(this.m_lbl_line_width);
            this.m_grp_format.Controls.Add(this.m_lbl_format);
            this.m_grp_format.Controls.Add(this.m_cmb_format);
            this.m_grp_format.Location = new System.Drawing.Point(8, 0);
            this.m_grp_format.Name = "m_grp_format";
            this.m_grp_format.Size = new System.Drawing.Size(416, 80);
            this.m_grp_format.TabIndex = 25;
            this.m_grp_format.TabStop = false;
            this.m_grp_format.Text = "Format";
            // 
            // m_tlp_compression
            // 
            this.m_tlp_compression.AutoSize = true;
            this.m_tlp_compression.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_compression.ColumnCount = 1;
            this.m_tlp_compression.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_compression.Controls.Add(this.m_rd_gzip, 0, 2);
            this.m_tlp_compression.Controls.Add(this.m_rd_plain, 0, 0);
            this.m_tlp_compression.Controls.Add(this.m_rd_zipped, 0, 1);
            this.m_tlp_compression.Location = new System.Drawing.Point(338, 11);
            this.m_tlp_compression.Name = "m_tlp_compression";
            this.m_tlp_compression.RowCount = 3;
            this.m_tlp_compression.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_compression.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_compression.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_compression.Size = new System.Drawing.Size(72, 63);
            this.m_tlp_compression.TabIndex = 26;
            // 
            // m_rd_gzip
            // 
            this.m_rd_gzip.AutoSize = true;
            this.m_rd_gzip.Location = new System.Drawing.Point(3, 44);
            this.m_rd_gzip.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_rd_gzip.Name = "m_rd_gzip";
            this.m_rd_gzip.Size = new System.Drawing.Size(66, 17);
            this.m_rd_gzip.TabIndex = 5;
            this.m_rd_gzip.Text = "GZipped";
            this.m_rd_gzip.CheckedChanged += new System.EventHandler(this.m_rd_format_CheckedChanged);
            // 
            // m_rd_plain
            // 
            this.m_rd_plain.AutoSize = true;
            this.m_rd_plain.Checked = true;
            this.m_rd_plain.Location = new System.Drawing.Point(3, 2);
            this.m_rd_plain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_rd_plain.Name = "m_rd_plain";
            this.m_rd_plain.Size = new System.Drawing.Size(48, 17);
            this.m_rd_plain.TabIndex = 3;
            this.m_rd_plain.TabStop = true;
            this.m_rd_plain.Text = "Plain";
            this.m_rd_plain.CheckedChanged += new System.EventHandler(this.m_rd_format_CheckedChanged);
            // 
            // m_rd_zipped
            // 
            this.m_rd_zipped.AutoSize = true;
            this.m_rd_zipped.Location = new System.Drawing.Point(3, 23);
            this.m_rd_zipped.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_rd_zipped.Name = "m_rd_zipped";
            this.m_rd_zipped.Size = new System.Drawing.Size(58, 17);
            this.m_rd_zipped.TabIndex = 4;
            this.m_rd_zipped.Text = "Zipped";
            this.m_rd_zipped.CheckedChanged += new System.EventHandler(this.m_rd_format_CheckedChanged);
            // 
            // m_nmr_line_width
            // 
            this.m_nmr_line_width.Location = new System.Drawing.Point(72, 48);
            this.m_nmr_line_width.Maximum = new decimal(new int[] {
            65310,
            0,
            0,
            0});
            this.m_nmr_line_width.Name = "m_nmr_line_width";
            this.m_nmr_line_width.Size = new System.Drawing.Size(248, 20);
            this.m_nmr_line_width.TabIndex = 1;
            this.m_nmr_line_width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_nmr_line_width.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // m_cmb_seperator
            // 
            this.m_cmb_seperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmb_seperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_seperator.Items.AddRange(new object[] {
            "Comma (,)",
            "Semicolon (;)"});
            this.m_cmb_seperator.Location = new System.Drawing.Point(72, 48);
            this.m_cmb_seperator.Name = "m_cmb_seperator";
            this.m_cmb_seperator.Size = new System.Drawing.Size(248, 21);
            this.m_cmb_seperator.TabIndex = 2;
            this.m_cmb_seperator.SelectedIndexChanged += new System.EventHandler(this.m_cmb_seperator_SelectedIndexChanged);
            // 
            // m_lbl_line_width
            // 
            this.m_lbl_line_width.AutoSize = true;
            this.m_lbl_line_width.Location = new System.Drawing.Point(8, 50);
            this.m_lbl_line_width.Name = "m_lbl_line_width";
            this.m_lbl_line_width.Size = new System.Drawing.Size(58, 13);
            this.m_lbl_line_width.TabIndex = 27;
            this.m_lbl_line_width.Text = "Line Width";
            // 
            // m_lbl_format
            // 
            this.m_lbl_format.AutoSize = true;
            this.m_lbl_format.Location = new System.Drawing.Point(8, 18);
            this.m_lbl_format.Name = "m_lbl_format";
            this.m_lbl_format.Size = new System.Drawing.Size(28, 13);
            this.m_lbl_format.TabIndex = 26;
            this.m_lbl_format.Text = "Text";
            // 
            // m_cmb_format
            // 
            this.m_cmb_format.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmb_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_format.Items.AddRange(new object[] {
            "HyperText Markup Language (*.html)",
            "Character Separated Values (*.csv)",
            "ASCII (*.txt)"});
            this.m_cmb_format.Location = new System.Drawing.Point(72, 16);
            this.m_cmb_format.Name = "m_cmb_format";
            this.m_cmb_format.Size = new System.Drawing.Size(248, 21);
            this.m_cmb_format.TabIndex = 0;
            this.m_cmb_format.SelectedIndexChanged += new System.EventHandler(this.m_cmb_format_SelectedIndexChanged);
            // 
            // MessageViewerExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(392, 208);
            this.Controls.Add(this.m_grp_format);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_grp_viewer_mode);
            this.Controls.Add(this.m_grp_columns_settings);
            this.Name = "MessageViewerExport";
            this.Size = new System.Drawing.Size(432, 232);
            this.Tag = "Message Viewer";
            this.m_grp_columns_settings.ResumeLayout(false);
            this.m_grp_columns_settings.PerformLayout();
            this.m_tlp_columns_settings.ResumeLayout(false);
            this.m_tlp_columns_settings.PerformLayout();
            this.m_grp_viewer_mode.ResumeLayout(false);
            this.m_grp_viewer_mode.PerformLayout();
            this.m_tlp_viewer_mode.ResumeLayout(false);
            this.m_tlp_viewer_mode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_tlp_message_range.ResumeLayout(false);
            this.m_tlp_message_range.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_end_msg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_start_msg)).EndInit();
            this.m_grp_format.ResumeLayout(false);
            this.m_grp_format.PerformLayout();
            this.m_tlp_compression.ResumeLayout(false);
            this.m_tlp_compression.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nmr_line_width)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

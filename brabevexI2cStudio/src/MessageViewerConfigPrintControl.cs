/*
 * Builds the print settings panel for the message view. It lets the user pick a message range, a
 * display mode (raw, register or value) and the columns to print. Every edit is written through a
 * configuration manager into PreviewConfig and followed by OnPreviewUpdateNecessary, while print
 * preview callbacks are passed to the message viewer control. The constructor sets up
 * PreviewConfig for printing and copies it into Configuration. Each load rebuilds PreviewConfig
 * from Configuration before filling the controls. Finish copies the preview back only when changes
 * are accepted, so a discarded session leaves this class's Configuration as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using brabevex.I2cApi.DotNet;
using System.ComponentModel;

namespace brabevex.I2cStudio
{
    public class MessageViewerConfigPrintControl : PrintConfigControl
    {

        /// <summary>
        /// Runs InitializeComponent before the localized Name is set, so the designer's Name
        /// assignment is overwritten. The viewer's display mode is converted to the matching export
        /// data mode.
        /// </summary>
        public MessageViewerConfigPrintControl(DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, HardwareInfo hw_info, DorlenexTraceFormatter dorlenex_trace_formatter, Dictionary<MessageViewerControl.DISPLAY_MODE, bool[]> dic_column_modes, MessageViewerControl.DISPLAY_MODE tracer_mode, MessageViewerControl mv_control)
        {
            m_dorlenex_trace_formatter = dorlenex_trace_formatter;
            m_dic_column_modes = dic_column_modes;
            m_msgs = msgs;
            m_dorlenex_map = dorlenex_map;
            m_hwinfo = hw_info;
            m_mv_control = mv_control;
            InitializeComponent();
            switch (tracer_mode)
            {
                case MessageViewerControl.DISPLAY_MODE.RAW_MODE:
                    m_tracer_mode = TraceDataExportBase.DataMode.RAW;
                    break;
                case MessageViewerControl.DISPLAY_MODE.REGISTER_MODE:
                    m_tracer_mode = TraceDataExportBase.DataMode.REGISTER;
                    break;
                case MessageViewerControl.DISPLAY_MODE.VALUE_MODE:
                    m_tracer_mode = TraceDataExportBase.DataMode.VALUE;
                    break;
            }

            Configuration = new ConfigurationStorage(this, new Version(1, 0));
            PreviewConfig = new ConfigurationStorage(this, new Version(1, 0));
            // The manager works on PreviewConfig, so whatever InitForPrint stores lands in the
            // preview, and the clone below copies it into Configuration as the first accepted
            // state.
            m_config_manager = new MessageViewerConfigurationManager(PreviewConfig, m_dic_column_modes);
            m_config_manager.InitForPrint(m_tracer_mode);
            Configuration = (ConfigurationStorage)PreviewConfig.Clone();

            // The localized Name is the label this control is shown under; the designer Tag keeps
            // an English label.
            if (Language.IsGerman == true)
            {
                Name = "Nachrichten-Ansicht";
            }
            else
            {
                Name = "Message View";
            }
        }

        /// <summary>
        /// Accepting copies the edited preview into Configuration. Discarding leaves Configuration
        /// alone here, and the next OnLoad rebuilds the preview from it.
        /// </summary>
        public override void Finish(AcceptDiscard config_changes)
        {
            base.Finish(config_changes);
            if (config_changes == AcceptDiscard.ACCEPT_CONFIG_CHANGES)
            {
                Configuration = (ConfigurationStorage)PreviewConfig.Clone();
            }
        }

        /// <summary>
        /// Working copy edited by the controls. OnLoad replaces it each time, so the manager
        /// created there always wraps the current instance.
        /// </summary>
        public ConfigurationStorage PreviewConfig
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads and writes the numeric field directly, not the cached m_start_msg. Setting it
        /// raises the field's ValueChanged handler.
        /// </summary>
        public int StartMessage
        {
            get { return (int)m_num_start_msg.Value; }
            set { m_num_start_msg.Value = value; }
        }

        public int EndMessage
        {
            get { return (int)m_num_end_msg.Value; }
            set { m_num_end_msg.Value = value; }
        }

        /// <summary>
        /// A new preview and manager are built on every load and filled entry by entry from
        /// Configuration, so edits from a discarded earlier session do not carry over.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PreviewConfig = new ConfigurationStorage(this, new Version(1, 0));
            m_config_manager = new MessageViewerConfigurationManager(PreviewConfig, m_dic_column_modes);
            foreach (var item in this.Configuration.Values)
            {
                PreviewConfig.Values[item.Key] = item.Value;
            }
            InitControls();
        }

        private void InitControls()
        {
            // Count is read only while the list's mutex is held, so the maximum and the initial
            // end value agree.
            m_msgs.MutexEnter();
            try
            {
                // init number fields
                m_num_start_msg.Minimum = 0;
                // Example: with 5 messages both fields range from 0 to 4, and end starts at 4.
                // With an empty list both fields are fixed at 0.
                if (m_msgs.Count > 0)
                {
                    m_num_start_msg.Maximum = m_msgs.Count - 1;
                }
                else
                {
                    m_num_start_msg.Maximum = 0;
                }
                m_num_start_msg.Value = 0;
                m_num_end_msg.Minimum = 0;
                if (m_msgs.Count > 0)
                {
                    m_num_end_msg.Maximum = m_msgs.Count - 1;
                    m_num_end_msg.Value = m_msgs.Count - 1;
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

            // The mode comes from the restored configuration, not from the constructor argument.
            // For register and value, setting Checked fires m_rd_view_CheckedChanged, which sets
            // the label and mode and loads the boxes again. The raw button is already checked by
            // the designer, so setting it raises no event; its label, mode and boxes must be set
            // here by hand.
            switch (m_config_manager.TraceMode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    m_rd_raw_view.Checked = true;
                    m_tracer_mode = TraceDataExportBase.DataMode.RAW;
                    m_chk_data_length.Text = "Data Length";
                    InitRawModeControls();
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    m_rd_reg_view.Checked = true;
                    InitRegisterModeControls();
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    m_rd_val_view.Checked = true;
                    InitValueModeControls();
                    break;
            }
        }

        /// <summary>
        /// Each Checked assignment raises m_chk_item_CheckedChanged, which writes the value back
        /// using m_tracer_mode. For that reason the callers set m_tracer_mode before calling these
        /// methods.
        /// </summary>
        private void InitRawModeControls()
        {
            m_chk_msg_number.Checked = m_config_manager.GetMessageNumberEnable(TraceDataExportBase.DataMode.RAW);
            m_chk_flags.Checked = m_config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.RAW);
            m_chk_address.Checked = m_config_manager.GetAddressEnable(TraceDataExportBase.DataMode.RAW);
            m_chk_msg_time.Checked = m_config_manager.GetMessageTimeEnable(TraceDataExportBase.DataMode.RAW);
            m_chk_abs_time.Checked = m_config_manager.GetAbsoluteTimeEnable(TraceDataExportBase.DataMode.RAW);
            m_chk_idle_time.Checked = m_config_manager.GetIdleTimeEnable(TraceDataExportBase.DataMode.RAW);
            // One shared checkbox stands for DataLengthEnable in raw mode, RegisterEnable in
            // register mode and ValueEnable in value mode.
            m_chk_data_length.Checked = m_config_manager.DataLengthEnable;
            m_chk_data.Checked = m_config_manager.GetDataEnable(TraceDataExportBase.DataMode.RAW);
        }

        private void InitRegisterModeControls()
        {
            m_chk_msg_number.Checked = m_config_manager.GetMessageNumberEnable(TraceDataExportBase.DataMode.REGISTER);
            m_chk_flags.Checked = m_config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.REGISTER);
            m_chk_address.Checked = m_config_manager.GetAddressEnable(TraceDataExportBase.DataMode.REGISTER);
            m_chk_msg_time.Checked = m_config_manager.GetMessageTimeEnable(TraceDataExportBase.DataMode.REGISTER);
            m_chk_abs_time.Checked = m_config_manager.GetAbsoluteTimeEnable(TraceDataExportBase.DataMode.REGISTER);
            m_chk_idle_time.Checked = m_config_manager.GetIdleTimeEnable(TraceDataExportBase.DataMode.REGISTER);
            m_chk_data_length.Checked = m_config_manager.RegisterEnable;
            m_chk_data.Checked = m_config_manager.GetDataEnable(TraceDataExportBase.DataMode.REGISTER);
        }

        private void InitValueModeControls()
        {
            m_chk_msg_number.Checked = m_config_manager.GetMessageNumberEnable(TraceDataExportBase.DataMode.VALUE);
            m_chk_flags.Checked = m_config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.VALUE);
            m_chk_address.Checked = m_config_manager.GetAddressEnable(TraceDataExportBase.DataMode.VALUE);
            m_chk_msg_time.Checked = m_config_manager.GetMessageTimeEnable(TraceDataExportBase.DataMode.VALUE);
            m_chk_abs_time.Checked = m_config_manager.GetAbsoluteTimeEnable(TraceDataExportBase.DataMode.VALUE);
            m_chk_idle_time.Checked = m_config_manager.GetIdleTimeEnable(TraceDataExportBase.DataMode.VALUE);
            m_chk_data_length.Checked = m_config_manager.ValueEnable;
            m_chk_data.Checked = m_config_manager.GetDataEnable(TraceDataExportBase.DataMode.VALUE);
        }

        /// <summary>
        /// Switching buttons raises CheckedChanged on both the button being cleared and the one
        /// being set. Returning for the cleared one makes the switch run once.
        /// </summary>
        private void m_rd_view_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked == false)
            {
                return;
            }

            if (sender.Equals(m_rd_raw_view))
            {
                m_tracer_mode = TraceDataExportBase.DataMode.RAW;
                // The shared checkbox is relabelled for each mode to match the setting it edits in
                // UpdateConfiguration.
                m_chk_data_length.Text = "Data Length";
                InitRawModeControls();
            }
            else if (sender.Equals(m_rd_reg_view))
            {
                m_tracer_mode = TraceDataExportBase.DataMode.REGISTER;
                m_chk_data_length.Text = "Register Name";
                InitRegisterModeControls();
            }
            else if (sender.Equals(m_rd_val_view))
            {
                m_tracer_mode = TraceDataExportBase.DataMode.VALUE;
                m_chk_data_length.Text = "Register & Data";
                InitValueModeControls();
            }

            // The mode is stored only after the boxes are loaded for it, and then the preview is
            // asked to redraw.
            m_config_manager.TraceMode = m_tracer_mode;
            OnPreviewUpdateNecessary();
        }

        /// <summary>
        /// Keeps at least one column box checked. Counting stops at the second checked box, which
        /// re-enables all boxes. If only one box is checked, it is disabled so it cannot be
        /// cleared. Example: if only Address is checked, m_chk_box_last becomes Address and is
        /// disabled. Checking Flags next reaches a count of 2, and both become enabled again.
        /// </summary>
        private void m_chk_item_CheckedChanged(object sender, EventArgs e)
        {
            int nbr_checked = 0;
            foreach (Control item in m_tlp_columns_settings.Controls)
            {
                CheckBox chb = item as CheckBox;
                if (chb != null && chb.Checked == true)
                {
                    // Records the most recent checked box in the panel's control order. After the
                    // loop this is the one left checked.
                    m_chk_box_last = chb;
                    nbr_checked++;
                    if (nbr_checked > 1)
                    {
                        foreach (Control control in m_tlp_columns_settings.Controls)
                        {
                            CheckBox box = control as CheckBox;
                            if (box != null)
                            {
                                box.Enabled = true;
                            }
                        }
                        this.UpdateConfiguration(sender as CheckBox, m_tracer_mode);
                        return;
                    }
                }
            }

            m_chk_box_last.Enabled = false;
            this.UpdateConfiguration(sender as CheckBox, m_tracer_mode);
        }

        /// <summary>
        /// Routes the changed box to the matching manager setter for the given mode. A sender that
        /// is not a CheckBox arrives as null and is ignored.
        /// </summary>
        private void UpdateConfiguration(CheckBox chk_box, TraceDataExportBase.DataMode mode)
        {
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
                }
            }
            else if (chk_box == m_chk_data)
            {
                m_config_manager.SetDataEnable(mode, m_chk_data.Checked);
            }
            // Reached for any box that is not null, including one matched by no branch, so the
            // preview is refreshed after every call that gets past the null check.
            OnPreviewUpdateNecessary();
        }

        /// <summary>
        /// Both ValueChanged and Leave on each field lead to the same update routine.
        /// </summary>
        private void m_num_start_msg_ValueChanged(object sender, EventArgs e)
        {
            UpdateNumericStart();
        }

        private void m_num_end_msg_ValueChanged(object sender, EventArgs e)
        {
            UpdateNumericEnd();
        }

        private void m_num_start_msg_Leave(object sender, EventArgs e)
        {
            UpdateNumericStart();
        }

        private void m_num_end_msg_Leave(object sender, EventArgs e)
        {
            UpdateNumericEnd();
        }

        /// <summary>
        /// Example: start set to 7 while end is 3 gives end 7. Writing end's Value raises its
        /// ValueChanged only when the value differs. UpdateNumericEnd then reads 7 and leaves start
        /// at 7, so the two fields settle after one round.
        /// </summary>
        private void UpdateNumericStart()
        {
            m_start_msg = (int)m_num_start_msg.Value;
            CheckMessageRange();
            if (m_end_msg < m_start_msg)
            {
                m_end_msg = m_start_msg;
            }
            // The value comes from CheckMessageRange, which caps end at Count-1, the same bound
            // InitControls gave the field's Maximum.
            m_num_end_msg.Value = m_end_msg;
            OnPreviewUpdateNecessary();
        }

        /// <summary>
        /// Mirror of UpdateNumericStart: a start above end is pulled down to end. Example: end set
        /// to 2 while start is 5 gives start 2.
        /// </summary>
        private void UpdateNumericEnd()
        {
            m_end_msg = (int)m_num_end_msg.Value;
            CheckMessageRange();
            if (m_start_msg > m_end_msg)
            {
                m_start_msg = m_end_msg;
            }
            m_num_start_msg.Value = m_start_msg;
            OnPreviewUpdateNecessary();
        }

        /// <summary>
        /// Clamps the cached range. Start is not capped from above here; only the field's Maximum
        /// limits it. Example: with an empty list, end first becomes -1 from Count-1 and is then
        /// raised to 0.
        /// </summary>
        private void CheckMessageRange()
        {
            // Check bounds
            if (m_start_msg < 0)
            {
                m_start_msg = 0;
            }
            // Count is read under the list's mutex, as in InitControls.
            m_msgs.MutexEnter();
            try
            {
                if (m_end_msg >= m_msgs.Count)
                {
                    m_end_msg = m_msgs.Count - 1;
                }
            }
            finally
            {
                m_msgs.MutexExit();
            }
            if (m_end_msg < 0)
            {
                m_end_msg = 0;
            }
        }

        #region PrintConfigControl overridables

        /// <summary>
        /// Each preview callback goes straight to the message viewer control's matching print
        /// handler, so the preview is drawn by the viewer's own print code.
        /// </summary>
        public override void PreviewQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            m_mv_control.QueryPageSettings(e);
        }

        public override void PreviewBeginPrint(PrintEventArgs e)
        {
            m_mv_control.BeginPrint(e);
        }

        public override void PreviewEndPrint(PrintEventArgs e)
        {
            m_mv_control.EndPrint(e);
        }

        public override void PreviewPrintPage(PrintPageEventArgs e)
        {
            m_mv_control.PrintPage(e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All eight column boxes share m_chk_item_CheckedChanged, and all three
        /// mode buttons share m_rd_view_CheckedChanged. Raw view starts checked, and both numeric
        /// fields allow up to 65535 until InitControls sets the real bounds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewerConfigPrintControl));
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
            this.m_num_start_msg = new System.Windows.Forms.NumericUpDown();
            this.m_num_end_msg = new System.Windows.Forms.NumericUpDown();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_columns_settings.SuspendLayout();
            this.m_tlp_columns_settings.SuspendLayout();
            this.m_grp_viewer_mode.SuspendLayout();
            this.m_tlp_viewer_mode.SuspendLayout();
            this.m_grp_msg_range.SuspendLayout();
            this.m_tlp_message_range.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_start_msg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_end_msg)).BeginInit();
            this.m_tlp_main.SuspendLayout();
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
            this.m_grp_msg_range.Controls.Add(this.m_tlp_message_range);
            this.m_grp_msg_range.Name = "m_grp_msg_range";
            this.m_grp_msg_range.TabStop = false;
            // 
            // m_tlp_message_range
            // 
            resources.ApplyResources(this.m_tlp_message_range, "m_tlp_message_range");
            this.m_tlp_message_range.Controls.Add(this.m_lbl_start_msg, 0, 0);
            this.m_tlp_message_range.Controls.Add(this.m_num_start_msg, 1, 0);
            this.m_tlp_message_range.Controls.Add(this.m_lbl_end_msg, 0, 1);
            this.m_tlp_message_range.Controls.Add(this.m_num_end_msg, 1, 1);
            this.m_tlp_message_range.Name = "m_tlp_message_range";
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
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_viewer_mode, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_msg_range, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_columns_settings, 0, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // MessageViewerConfigPrintControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "MessageViewerConfigPrintControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.m_num_start_msg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_num_end_msg)).EndInit();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label m_lbl_start_msg;
        private Label m_lbl_end_msg;
        private GroupBox m_grp_columns_settings;
        private CheckBox m_chk_data;
        private CheckBox m_chk_data_length;
        private CheckBox m_chk_idle_time;
        private CheckBox m_chk_abs_time;
        private CheckBox m_chk_msg_time;
        private CheckBox m_chk_address;
        private CheckBox m_chk_flags;
        private CheckBox m_chk_msg_number;
        private GroupBox m_grp_viewer_mode;
        private RadioButton m_rd_val_view;
        private RadioButton m_rd_reg_view;
        private RadioButton m_rd_raw_view;
        private GroupBox m_grp_msg_range;
        private NumericUpDown m_num_start_msg;
        private NumericUpDown m_num_end_msg;
        /// <summary>
        /// Last checked box found by m_chk_item_CheckedChanged. It is the box disabled when it is
        /// the only one left checked.
        /// </summary>
        private CheckBox m_chk_box_last;

        private MessageViewerControl m_mv_control;
        /// <summary>
        /// Cached range kept apart from the numeric fields so that CheckMessageRange can clamp the
        /// values before they are written back.
        /// </summary>
        private int m_start_msg;
        private int m_end_msg;
        private HardwareInfo m_hwinfo;
        private DorlenexMap m_dorlenex_map;
        private DorlenexTraceFormatter m_dorlenex_trace_formatter;
        private DorlenexTraceValueList m_msgs;
        private TableLayoutPanel m_tlp_viewer_mode;
        private TableLayoutPanel m_tlp_columns_settings;
        private TableLayoutPanel m_tlp_message_range;
        private TableLayoutPanel m_tlp_main;
        /// <summary>
        /// Mode used for every checkbox write. It is set in the constructor, in InitControls for
        /// raw, and on each mode switch.
        /// </summary>
        private TraceDataExportBase.DataMode m_tracer_mode;
        /// <summary>
        /// Column settings per display mode, passed to each new configuration manager.
        /// </summary>
        private Dictionary<MessageViewerControl.DISPLAY_MODE, bool[]> m_dic_column_modes;
        private MessageViewerConfigurationManager m_config_manager;
        private IContainer components;
    }
}

/*
 * Lets a user view and edit thirteen timing values, in nanoseconds, held in the test case's
 * Configuration. The values are laid out as a Data group and a Clock group, each with low-speed
 * and high-speed columns. UpdateFormFromTestcase copies the configuration into the fields and
 * UpdateTestcaseFromForm copies them back; both clear m_enable_update_events while copying, so the
 * field handlers raise no change notifications for these writes. An edit in any field raises
 * OnConfigChanged through one shared handler. Focusing a field shows its description, raises
 * config and selection notifications and, for low-speed fields and the buffer, records a negative
 * code read through GetSignalIndex.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Calls m_test_case, ConfirmResetDefault, OnConfigChanged and OnSelectionChanged, which it
    /// inherits from NegativeTesterConfigControl and does not define itself.
    /// </summary>
    public class NegativeTesterConfigAllTiming : NegativeTesterConfigControl
    {
        /// <summary>
        /// Gate for the change handlers: while it is false, the value, key and focus handlers
        /// return before raising OnConfigChanged, so copies made by UpdateFormFromTestcase and
        /// UpdateTestcaseFromForm are not reported back as user edits.
        /// </summary>
        private bool m_enable_update_events;
        /// <summary>
        /// Code for the focused low-speed or buffer field: -2 start hold, -3 repeated-start setup,
        /// -4 stop setup, -5 buffer, -6 clock before, -7 clock after, -8 clock high. It is -1
        /// before any field is entered and after a field loses focus.
        /// </summary>
        private int m_signal_index;

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel m_pnl_config;
        private System.Windows.Forms.GroupBox m_grp_data;
        private System.Windows.Forms.GroupBox m_grp_clock;
        private System.Windows.Forms.TableLayoutPanel m_pnl_clock;
        private System.Windows.Forms.Panel m_pnl_timelow2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel m_pnl_timehigh2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel m_pnl_high;
        private System.Windows.Forms.Panel m_pnl_low_after_high;
        private System.Windows.Forms.Panel m_pnl_low_before_high;
        private System.Windows.Forms.Label m_lbl_high;
        private System.Windows.Forms.Label m_lbl_low_before_high;
        private System.Windows.Forms.Label m_lbl_low_after_high;
        private System.Windows.Forms.Panel m_pnl_clock0;
        private System.Windows.Forms.Label m_lbl_clock0;
        private System.Windows.Forms.TableLayoutPanel m_pnl_data;
        private System.Windows.Forms.Panel m_pnl_buf2;
        private System.Windows.Forms.Panel m_pnl_data0;
        private System.Windows.Forms.Label m_lbl_data0;
        private System.Windows.Forms.Panel m_pnl_su_sto;
        private System.Windows.Forms.Label m_lbl_su_sto;
        private System.Windows.Forms.Panel m_pnl_timelow;
        private System.Windows.Forms.Label m_lbl_timelow;
        private System.Windows.Forms.Panel m_pnl_timehigh;
        private System.Windows.Forms.Label m_lbl_timehigh;
        private System.Windows.Forms.Panel m_pnl_su_sta;
        private System.Windows.Forms.Panel m_pnl_hd_sta;
        private TimeValueControl m_nud_ls_hd_sta;
        private TimeValueControl m_nud_ls_su_sta;
        private TimeValueControl m_nud_ls_su_sto;
        private TimeValueControl m_nud_buff;
        private TimeValueControl m_nud_hs_su_sta;
        private TimeValueControl m_nud_hs_su_sto;
        private TimeValueControl m_nud_ls_low_before_high;
        private TimeValueControl m_nud_ls_high;
        private TimeValueControl m_nud_ls_low_after_high;
        private TimeValueControl m_nud_hs_low_before_high;
        private TimeValueControl m_nud_hs_high;
        private TimeValueControl m_nud_hs_low_after_high;
        private TimeValueControl m_nud_hs_hd_sta;
        private System.Windows.Forms.Panel m_pnl_buf;
        private System.Windows.Forms.Label m_lbl_buf;
        private System.Windows.Forms.Button m_btn_reset_default;
        private System.Windows.Forms.Label m_lbl_hd_sta;
        private System.Windows.Forms.Label m_lbl_su_sta;
        private System.Windows.Forms.TextBox m_txt_description;

        public NegativeTesterConfigAllTiming()
        {
            // The controls must exist before the handlers below can be attached to them, so
            // InitializeComponent runs first.
            InitializeComponent();
            // All thirteen fields share this one ValueChanged handler, despite its name; it only
            // raises OnConfigChanged, so which field changed is not passed on.
            m_nud_ls_hd_sta.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_ls_su_sta.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_ls_su_sto.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_ls_low_before_high.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_ls_high.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_ls_low_after_high.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_buff.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_hs_hd_sta.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_hs_su_sta.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_hs_su_sto.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_hs_low_before_high.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_hs_high.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);
            m_nud_hs_low_after_high.ValueChanged += new EventHandler<TimeValueControl.EventArgsTimeValueInput>(m_nud_ls_hd_sta_value_changed);

            // Notifications start enabled, and no field counts as selected until one gains focus.
            m_enable_update_events = true;
            m_signal_index = -1;
        }

        /// <summary>
        /// update the form from the test case
        /// </summary>
        public override void UpdateFormFromTestcase()
        {
            // Any exception thrown while copying values is caught and discarded, so callers never
            // see a failure from this method.
            try
            {
                if (m_test_case.Configuration != null)
                {
                    // Turns the change handlers off so the thirteen TimeValue writes below do not
                    // raise OnConfigChanged once per field.
                    m_enable_update_events = false;
                    NegativeTesterMaster neg_master = new NegativeTesterMaster();


                    m_nud_ls_low_before_high.TimeValue = m_test_case.Configuration.TimeLowBeforeHigh;
                    m_nud_hs_low_before_high.TimeValue = m_test_case.Configuration.TimeHighSpeedLowBeforeHigh;

                    m_nud_ls_low_after_high.TimeValue = m_test_case.Configuration.TimeLowAfterHigh;
                    m_nud_hs_low_after_high.TimeValue = m_test_case.Configuration.TimeHighSpeedLowAfterHigh;

                    m_nud_ls_high.TimeValue = m_test_case.Configuration.TimeHigh;
                    m_nud_hs_high.TimeValue = m_test_case.Configuration.TimeHighSpeedHigh;
                    m_nud_buff.TimeValue = m_test_case.Configuration.TimeBuf;
                    m_nud_ls_su_sta.TimeValue = m_test_case.Configuration.TimeSuSta;
                    m_nud_hs_su_sta.TimeValue = m_test_case.Configuration.TimeHighSpeedSuSta;
                    m_nud_ls_hd_sta.TimeValue = m_test_case.Configuration.TimeHdSta;
                    m_nud_hs_hd_sta.TimeValue = m_test_case.Configuration.TimeHighSpeedHdSta;
                    m_nud_ls_su_sto.TimeValue = m_test_case.Configuration.TimeSuSto;
                    m_nud_hs_su_sto.TimeValue = m_test_case.Configuration.TimeHighSpeedSuSto;

                    // When the test case reports that timing configuration is unavailable, every
                    // timing field and the reset button are disabled, but they still show the
                    // stored values.
                    bool hardware_support_timing = m_test_case.ConfigTimingAvailable;

                    m_nud_ls_low_before_high.Enabled = hardware_support_timing;
                    m_nud_hs_low_before_high.Enabled = hardware_support_timing;

                    m_nud_ls_low_after_high.Enabled = hardware_support_timing;
                    m_nud_hs_low_after_high.Enabled = hardware_support_timing;

                    m_nud_ls_high.Enabled = hardware_support_timing;
                    m_nud_hs_high.Enabled = hardware_support_timing;
                    m_nud_buff.Enabled = hardware_support_timing;
                    m_nud_ls_su_sta.Enabled = hardware_support_timing;
                    m_nud_hs_su_sta.Enabled = hardware_support_timing;
                    m_nud_ls_hd_sta.Enabled = hardware_support_timing;
                    m_nud_hs_hd_sta.Enabled = hardware_support_timing;
                    m_nud_ls_su_sto.Enabled = hardware_support_timing;
                    m_nud_hs_su_sto.Enabled = hardware_support_timing;
                    m_btn_reset_default.Enabled = hardware_support_timing;
                    m_enable_update_events = true;
                }
            }
            catch { }
        }

        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            // With no test case or no configuration, nothing is written and m_test_case is
            // returned as it is, which may be null.
            if (m_test_case != null && m_test_case.Configuration != null)
            {
                m_enable_update_events = false;

                // This field-to-property mapping mirrors the one in UpdateFormFromTestcase; a new
                // timing field needs an entry in both methods and in the constructor's event
                // wiring.
                m_test_case.Configuration.TimeLowBeforeHigh = m_nud_ls_low_before_high.TimeValue;
                m_test_case.Configuration.TimeHighSpeedLowBeforeHigh = m_nud_hs_low_before_high.TimeValue;

                m_test_case.Configuration.TimeLowAfterHigh = m_nud_ls_low_after_high.TimeValue;
                m_test_case.Configuration.TimeHighSpeedLowAfterHigh = m_nud_hs_low_after_high.TimeValue;

                m_test_case.Configuration.TimeHigh = m_nud_ls_high.TimeValue;
                m_test_case.Configuration.TimeHighSpeedHigh = m_nud_hs_high.TimeValue;
                m_test_case.Configuration.TimeBuf = m_nud_buff.TimeValue;
                m_test_case.Configuration.TimeSuSta = m_nud_ls_su_sta.TimeValue;
                m_test_case.Configuration.TimeHighSpeedSuSta = m_nud_hs_su_sta.TimeValue;
                m_test_case.Configuration.TimeHdSta = m_nud_ls_hd_sta.TimeValue;
                m_test_case.Configuration.TimeHighSpeedHdSta = m_nud_hs_hd_sta.TimeValue;
                m_test_case.Configuration.TimeSuSto = m_nud_ls_su_sto.TimeValue;
                m_test_case.Configuration.TimeHighSpeedSuSto = m_nud_hs_su_sto.TimeValue;
                m_enable_update_events = true;
            }
            return m_test_case;
        }

        /// <summary>
        /// Returns m_signal_index. The high-speed Enter handlers never set it, so after the
        /// previous field's Leave reset it stays -1 while a high-speed field has focus.
        /// </summary>
        public int GetSignalIndex()
        {
            return m_signal_index;
        }

        #region widget callbacks
        /// <summary>
        /// Shared path for the Enter handlers: when enabled, it raises OnConfigChanged and then
        /// OnSelectionChanged, so selection listeners run after the config notice and see the code
        /// already set by the caller.
        /// </summary>
        private void m_current_control_ConfigChanged(object sender, EventArgs e)
        {
            if (!m_enable_update_events)
                return;

            OnConfigChanged();
            OnSelectionChanged();
        }


        /// <summary>
        /// Target of every field's ValueChanged event; it drops the event while a copy between form
        /// and test case is running.
        /// </summary>
        public void m_nud_ls_hd_sta_value_changed(object sender, TimeValueControl.EventArgsTimeValueInput e)
        {
            if (!m_enable_update_events)
                return;
            OnConfigChanged();
        }

        /// <summary>
        /// Raises OnConfigChanged on key release unless a copy is running.
        /// </summary>
        private void m_current_control_KeyUp(object sender, KeyEventArgs e)
        {
            if (!m_enable_update_events)
                return;
            NumericUpDown nud = (NumericUpDown)sender;
            OnConfigChanged();
        }

        /// <summary>
        /// Proceeds only if the user confirms and a test case exists.
        /// InitHardwareConfiguration(true) rewrites the configuration, UpdateFormFromTestcase
        /// reloads the fields with notifications suppressed, and then a single OnConfigChanged
        /// reports the whole reset.
        /// </summary>
        private void m_btn_reset_default_Click(object sender, EventArgs e)
        {
            if (ConfirmResetDefault() && m_test_case != null)
            {
                m_test_case.InitHardwareConfiguration(true);
                this.UpdateFormFromTestcase();
                this.OnConfigChanged();
            }
        }

        /// <summary>
        /// Shared Leave handler for every field: it sets the selection code back to -1 and puts the
        /// repeated-start setup description in the text box.
        /// </summary>
        private void m_current_control_leave_time_field(object sender, EventArgs e)
        {
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_SU_STA);
            m_signal_index = -1;
        }

        private void m_nud_ls_su_sta_Enter(object sender, EventArgs e)
        {
            // Repeated-start setup code -3; the description is then shown and notifications
            // raised, as in the other Enter handlers.
            m_signal_index = m_signal_index = -3;
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_SU_STA);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_hs_su_sta_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Low-speed Enter handlers set the selection code before calling
        /// m_current_control_ConfigChanged, so OnSelectionChanged sees this field's code, here -2
        /// for start hold.
        /// </summary>
        private void m_nud_ls_hd_sta_Enter(object sender, EventArgs e)
        {
            m_signal_index = -2;
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_HD_STA);
            m_current_control_ConfigChanged(sender, e);
        }

        /// <summary>
        /// High-speed Enter handlers update the description and raise notifications but leave
        /// m_signal_index unchanged.
        /// </summary>
        private void m_nud_hs_hd_sta_Enter(object sender, EventArgs e)
        {
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_HIGH_SPEED_HD_STA);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_ls_su_sto_Enter(object sender, EventArgs e)
        {
            m_signal_index = -4;
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_SU_STO);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_hs_su_sto_Enter(object sender, EventArgs e)
        {
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_HIGH_SPEED_SU_STO);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_ls_high_Enter(object sender, EventArgs e)
        {
            m_signal_index = -8;
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_HIGH);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_hs_high_Enter(object sender, EventArgs e)
        {
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_HIGH_SPEED_HIGH);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_ls_low_before_high_Enter(object sender, EventArgs e)
        {
            m_signal_index = -6;
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_LOW_BEFORE_HIGH);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_hs_low_before_high_Enter(object sender, EventArgs e)
        {
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_HIGH_SPEED_BEFORE_HIGH);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_ls_low_after_high_Enter(object sender, EventArgs e)
        {
            m_signal_index = -7;
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_LOW_AFTER_HIGH);
            m_current_control_ConfigChanged(sender, e);
        }

        private void m_nud_hs_low_after_high_Enter(object sender, EventArgs e)
        {
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_HIGH_SPEED_AFTER_HIGH);
            m_current_control_ConfigChanged(sender, e);
        }

        /// <summary>
        /// The buffer time has a single field, so it gets its own code, -5, just as the low-speed
        /// fields do.
        /// </summary>
        private void m_nud_buff_Enter(object sender, EventArgs e)
        {
            m_signal_index = -5;
            m_txt_description.Text = GetInfoText(NegativeTesterValues.TIME_CONFIG.TIME_BUFF);
            m_current_control_ConfigChanged(sender, e);
        }

        /// <summary>
        /// Returns the configuration's description for the given timing entry, or an empty string
        /// when there is no test case or configuration, which blanks the description box.
        /// </summary>
        private string GetInfoText(NegativeTesterValues.TIME_CONFIG config)
        {
            string text = "";
            if (this.m_test_case != null && m_test_case.Configuration != null)
            {
                text = m_test_case.Configuration.GetInfoText(config);
            }
            return text;
        }
        #endregion

        /// <summary>
        /// Releases the designer container first, then lets the base class dispose the control and
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds a three-column layout. Column 0 holds the Data group with start hold,
        /// repeated-start setup, stop setup and buffer rows; column 1 holds the Clock group with
        /// before, high and after rows, each group having Time (LS) and Time (HS) columns. Column 2
        /// holds the read-only description box, and the reset button sits in the bottom row. It
        /// also attaches each field's own Enter handler and the shared Leave handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pnl_config = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_reset_default = new System.Windows.Forms.Button();
            this.m_grp_clock = new System.Windows.Forms.GroupBox();
            this.m_pnl_clock = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnl_clock0 = new System.Windows.Forms.Panel();
            this.m_lbl_clock0 = new System.Windows.Forms.Label();
            this.m_pnl_timelow2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_pnl_timehigh2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.m_pnl_high = new System.Windows.Forms.Panel();
            this.m_lbl_low_before_high = new System.Windows.Forms.Label();
            this.m_pnl_low_after_high = new System.Windows.Forms.Panel();
            this.m_lbl_low_after_high = new System.Windows.Forms.Label();
            this.m_pnl_low_before_high = new System.Windows.Forms.Panel();
            this.m_lbl_high = new System.Windows.Forms.Label();
            this.m_nud_ls_low_before_high = new TimeValueControl();
            this.m_nud_ls_high = new TimeValueControl();
            this.m_nud_ls_low_after_high = new TimeValueControl();
            this.m_nud_hs_low_before_high = new TimeValueControl();
            this.m_nud_hs_high = new TimeValueControl();
            this.m_nud_hs_low_after_high = new TimeValueControl();
            this.m_pnl_buf2 = new System.Windows.Forms.Panel();
            this.m_grp_data = new System.Windows.Forms.GroupBox();
            this.m_pnl_data = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnl_buf = new System.Windows.Forms.Panel();
            this.m_lbl_buf = new System.Windows.Forms.Label();
            this.m_pnl_data0 = new System.Windows.Forms.Panel();
            this.m_lbl_data0 = new System.Windows.Forms.Label();
            this.m_pnl_su_sto = new System.Windows.Forms.Panel();
            this.m_lbl_su_sto = new System.Windows.Forms.Label();
            this.m_pnl_timelow = new System.Windows.Forms.Panel();
            this.m_lbl_timelow = new System.Windows.Forms.Label();
            this.m_pnl_hd_sta = new System.Windows.Forms.Panel();
            this.m_lbl_hd_sta = new System.Windows.Forms.Label();
            this.m_pnl_timehigh = new System.Windows.Forms.Panel();
            this.m_lbl_timehigh = new System.Windows.Forms.Label();
            this.m_pnl_su_sta = new System.Windows.Forms.Panel();
            this.m_lbl_su_sta = new System.Windows.Forms.Label();
            this.m_nud_ls_su_sta = new TimeValueControl();
            this.m_nud_ls_su_sto = new TimeValueControl();
            this.m_nud_hs_su_sto = new TimeValueControl();
            this.m_nud_hs_hd_sta = new TimeValueControl();
            this.m_nud_ls_hd_sta = new TimeValueControl();
            this.m_nud_hs_su_sta = new TimeValueControl();
            this.m_nud_buff = new TimeValueControl();
            this.m_txt_description = new System.Windows.Forms.TextBox();
            this.m_pnl_config.SuspendLayout();
            this.m_grp_clock.SuspendLayout();
            this.m_pnl_clock.SuspendLayout();
            this.m_pnl_clock0.SuspendLayout();
            this.m_pnl_timelow2.SuspendLayout();
            this.m_pnl_timehigh2.SuspendLayout();
            this.m_pnl_high.SuspendLayout();
            this.m_pnl_low_after_high.SuspendLayout();
            this.m_pnl_low_before_high.SuspendLayout();
            this.m_grp_data.SuspendLayout();
            this.m_pnl_data.SuspendLayout();
            this.m_pnl_buf.SuspendLayout();
            this.m_pnl_data0.SuspendLayout();
            this.m_pnl_su_sto.SuspendLayout();
            this.m_pnl_timelow.SuspendLayout();
            this.m_pnl_hd_sta.SuspendLayout();
            this.m_pnl_timehigh.SuspendLayout();
            this.m_pnl_su_sta.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnl_config
            // 
            this.m_pnl_config.AutoSize = true;
            this.m_pnl_config.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_config.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_pnl_config.ColumnCount = 3;
            this.m_pnl_config.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_config.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_config.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_pnl_config.Controls.Add(this.m_btn_reset_default, 0, 2);
            this.m_pnl_config.Controls.Add(this.m_grp_clock, 1, 0);
            this.m_pnl_config.Controls.Add(this.m_grp_data, 0, 0);
            this.m_pnl_config.Controls.Add(this.m_txt_description, 2, 0);
            this.m_pnl_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_config.Location = new System.Drawing.Point(0, 0);
            this.m_pnl_config.Name = "m_pnl_config";
            this.m_pnl_config.RowCount = 3;
            this.m_pnl_config.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_config.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_pnl_config.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_config.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_pnl_config.Size = new System.Drawing.Size(764, 198);
            this.m_pnl_config.TabIndex = 1;
            // 
            // m_btn_reset_default
            // 
            this.m_btn_reset_default.Location = new System.Drawing.Point(2, 171);
            this.m_btn_reset_default.Margin = new System.Windows.Forms.Padding(2);
            this.m_btn_reset_default.Name = "m_btn_reset_default";
            this.m_btn_reset_default.Size = new System.Drawing.Size(92, 25);
            this.m_btn_reset_default.TabIndex = 29;
            this.m_btn_reset_default.Text = "Reset Default";
            this.m_btn_reset_default.UseVisualStyleBackColor = true;
            this.m_btn_reset_default.Click += new System.EventHandler(this.m_btn_reset_default_Click);
            // 
            // m_grp_clock
            // 
            this.m_grp_clock.AutoSize = true;
            this.m_grp_clock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_grp_clock.Controls.Add(this.m_pnl_clock);
            this.m_grp_clock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_clock.Location = new System.Drawing.Point(260, 2);
            this.m_grp_clock.Margin = new System.Windows.Forms.Padding(2);
            this.m_grp_clock.Name = "m_grp_clock";
            this.m_grp_clock.Padding = new System.Windows.Forms.Padding(2);
            this.m_grp_clock.Size = new System.Drawing.Size(239, 165);
            this.m_grp_clock.TabIndex = 23;
            this.m_grp_clock.TabStop = false;
            this.m_grp_clock.Text = "Clock";
            // 
            // m_pnl_clock
            // 
            this.m_pnl_clock.AutoSize = true;
            this.m_pnl_clock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_clock.ColumnCount = 3;
            this.m_pnl_clock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.m_pnl_clock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_clock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_clock.Controls.Add(this.m_pnl_clock0, 0, 0);
            this.m_pnl_clock.Controls.Add(this.m_pnl_timelow2, 1, 0);
            this.m_pnl_clock.Controls.Add(this.m_pnl_timehigh2, 2, 0);
            this.m_pnl_clock.Controls.Add(this.m_pnl_high, 0, 1);
            this.m_pnl_clock.Controls.Add(this.m_pnl_low_after_high, 0, 3);
            this.m_pnl_clock.Controls.Add(this.m_pnl_low_before_high, 0, 2);
            this.m_pnl_clock.Controls.Add(this.m_nud_ls_low_before_high, 1, 1);
            this.m_pnl_clock.Controls.Add(this.m_nud_ls_high, 1, 2);
            this.m_pnl_clock.Controls.Add(this.m_nud_ls_low_after_high, 1, 3);
            this.m_pnl_clock.Controls.Add(this.m_nud_hs_low_before_high, 2, 1);
            this.m_pnl_clock.Controls.Add(this.m_nud_hs_high, 2, 2);
            this.m_pnl_clock.Controls.Add(this.m_nud_hs_low_after_high, 2, 3);
            this.m_pnl_clock.Controls.Add(this.m_pnl_buf2, 0, 4);
            this.m_pnl_clock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_clock.Location = new System.Drawing.Point(2, 15);
            this.m_pnl_clock.Margin = new System.Windows.Forms.Padding(2);
            this.m_pnl_clock.Name = "m_pnl_clock";
            this.m_pnl_clock.RowCount = 5;
            this.m_pnl_clock.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_clock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_pnl_clock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_pnl_clock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_pnl_clock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_pnl_clock.Size = new System.Drawing.Size(235, 148);
            this.m_pnl_clock.TabIndex = 1;
            // 
            // m_pnl_clock0
            // 
            this.m_pnl_clock0.AutoSize = true;
            this.m_pnl_clock0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_clock0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_clock0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_clock0.Controls.Add(this.m_lbl_clock0);
            this.m_pnl_clock0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_clock0.Location = new System.Drawing.Point(0, 1);
            this.m_pnl_clock0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_clock0.Name = "m_pnl_clock0";
            this.m_pnl_clock0.Size = new System.Drawing.Size(74, 13);
            this.m_pnl_clock0.TabIndex = 23;
            // 
            // m_lbl_clock0
            // 
            this.m_lbl_clock0.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_clock0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_clock0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_clock0.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_clock0.Name = "m_lbl_clock0";
            this.m_lbl_clock0.Size = new System.Drawing.Size(74, 13);
            this.m_lbl_clock0.TabIndex = 2;
            this.m_lbl_clock0.Text = "Time/ns";
            this.m_lbl_clock0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_pnl_timelow2
            // 
            this.m_pnl_timelow2.AutoSize = true;
            this.m_pnl_timelow2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_timelow2.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_timelow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_timelow2.Controls.Add(this.label2);
            this.m_pnl_timelow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_timelow2.Location = new System.Drawing.Point(75, 1);
            this.m_pnl_timelow2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_timelow2.Name = "m_pnl_timelow2";
            this.m_pnl_timelow2.Size = new System.Drawing.Size(79, 13);
            this.m_pnl_timelow2.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Time (LS)";
            // 
            // m_pnl_timehigh2
            // 
            this.m_pnl_timehigh2.AutoSize = true;
            this.m_pnl_timehigh2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_timehigh2.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_timehigh2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_timehigh2.Controls.Add(this.label3);
            this.m_pnl_timehigh2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_timehigh2.Location = new System.Drawing.Point(155, 1);
            this.m_pnl_timehigh2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_timehigh2.Name = "m_pnl_timehigh2";
            this.m_pnl_timehigh2.Size = new System.Drawing.Size(79, 13);
            this.m_pnl_timehigh2.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Time (HS)";
            // 
            // m_pnl_high
            // 
            this.m_pnl_high.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_high.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_high.Controls.Add(this.m_lbl_low_before_high);
            this.m_pnl_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_high.Location = new System.Drawing.Point(0, 18);
            this.m_pnl_high.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.m_pnl_high.Name = "m_pnl_high";
            this.m_pnl_high.Size = new System.Drawing.Size(75, 22);
            this.m_pnl_high.TabIndex = 19;
            // 
            // m_lbl_low_before_high
            // 
            this.m_lbl_low_before_high.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_low_before_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_low_before_high.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_low_before_high.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_low_before_high.Name = "m_lbl_low_before_high";
            this.m_lbl_low_before_high.Size = new System.Drawing.Size(75, 22);
            this.m_lbl_low_before_high.TabIndex = 2;
            this.m_lbl_low_before_high.Text = "Clock:  Before";
            this.m_lbl_low_before_high.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnl_low_after_high
            // 
            this.m_pnl_low_after_high.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_low_after_high.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_low_after_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_low_after_high.Controls.Add(this.m_lbl_low_after_high);
            this.m_pnl_low_after_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_low_after_high.Location = new System.Drawing.Point(0, 82);
            this.m_pnl_low_after_high.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.m_pnl_low_after_high.Name = "m_pnl_low_after_high";
            this.m_pnl_low_after_high.Size = new System.Drawing.Size(75, 22);
            this.m_pnl_low_after_high.TabIndex = 19;
            // 
            // m_lbl_low_after_high
            // 
            this.m_lbl_low_after_high.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_low_after_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_low_after_high.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_low_after_high.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_low_after_high.Name = "m_lbl_low_after_high";
            this.m_lbl_low_after_high.Size = new System.Drawing.Size(75, 22);
            this.m_lbl_low_after_high.TabIndex = 2;
            this.m_lbl_low_after_high.Text = "Clock: After";
            this.m_lbl_low_after_high.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnl_low_before_high
            // 
            this.m_pnl_low_before_high.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_low_before_high.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_low_before_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_low_before_high.Controls.Add(this.m_lbl_high);
            this.m_pnl_low_before_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_low_before_high.Location = new System.Drawing.Point(0, 50);
            this.m_pnl_low_before_high.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.m_pnl_low_before_high.Name = "m_pnl_low_before_high";
            this.m_pnl_low_before_high.Size = new System.Drawing.Size(75, 22);
            this.m_pnl_low_before_high.TabIndex = 19;
            // 
            // m_lbl_high
            // 
            this.m_lbl_high.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_high.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_high.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_high.Name = "m_lbl_high";
            this.m_lbl_high.Size = new System.Drawing.Size(75, 22);
            this.m_lbl_high.TabIndex = 2;
            this.m_lbl_high.Text = "Clock";
            this.m_lbl_high.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_nud_ls_low_before_high
            // 
            this.m_nud_ls_low_before_high.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_ls_low_before_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_ls_low_before_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_ls_low_before_high.Location = new System.Drawing.Point(75, 14);
            this.m_nud_ls_low_before_high.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_ls_low_before_high.Name = "m_nud_ls_low_before_high";
            this.m_nud_ls_low_before_high.Size = new System.Drawing.Size(80, 32);
            this.m_nud_ls_low_before_high.TabIndex = 8;
            this.m_nud_ls_low_before_high.TimeValue = ((uint)(0u));
            this.m_nud_ls_low_before_high.Enter += new System.EventHandler(this.m_nud_ls_low_before_high_Enter);
            this.m_nud_ls_low_before_high.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_ls_high
            // 
            this.m_nud_ls_high.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_ls_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_ls_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_ls_high.Location = new System.Drawing.Point(75, 46);
            this.m_nud_ls_high.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_ls_high.Name = "m_nud_ls_high";
            this.m_nud_ls_high.Size = new System.Drawing.Size(80, 32);
            this.m_nud_ls_high.TabIndex = 9;
            this.m_nud_ls_high.TimeValue = ((uint)(0u));
            this.m_nud_ls_high.Enter += new System.EventHandler(this.m_nud_ls_high_Enter);
            this.m_nud_ls_high.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_ls_low_after_high
            // 
            this.m_nud_ls_low_after_high.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_ls_low_after_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_ls_low_after_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_ls_low_after_high.Location = new System.Drawing.Point(75, 78);
            this.m_nud_ls_low_after_high.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_ls_low_after_high.Name = "m_nud_ls_low_after_high";
            this.m_nud_ls_low_after_high.Size = new System.Drawing.Size(80, 32);
            this.m_nud_ls_low_after_high.TabIndex = 10;
            this.m_nud_ls_low_after_high.TimeValue = ((uint)(0u));
            this.m_nud_ls_low_after_high.Enter += new System.EventHandler(this.m_nud_ls_low_after_high_Enter);
            this.m_nud_ls_low_after_high.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_hs_low_before_high
            // 
            this.m_nud_hs_low_before_high.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_hs_low_before_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_hs_low_before_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_hs_low_before_high.Location = new System.Drawing.Point(155, 14);
            this.m_nud_hs_low_before_high.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_hs_low_before_high.Name = "m_nud_hs_low_before_high";
            this.m_nud_hs_low_before_high.Size = new System.Drawing.Size(80, 32);
            this.m_nud_hs_low_before_high.TabIndex = 11;
            this.m_nud_hs_low_before_high.TimeValue = ((uint)(0u));
            this.m_nud_hs_low_before_high.Enter += new System.EventHandler(this.m_nud_hs_low_before_high_Enter);
            this.m_nud_hs_low_before_high.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_hs_high
            // 
            this.m_nud_hs_high.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_hs_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_hs_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_hs_high.Location = new System.Drawing.Point(155, 46);
            this.m_nud_hs_high.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_hs_high.Name = "m_nud_hs_high";
            this.m_nud_hs_high.Size = new System.Drawing.Size(80, 32);
            this.m_nud_hs_high.TabIndex = 12;
            this.m_nud_hs_high.TimeValue = ((uint)(0u));
            this.m_nud_hs_high.Enter += new System.EventHandler(this.m_nud_hs_high_Enter);
            this.m_nud_hs_high.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_hs_low_after_high
            // 
            this.m_nud_hs_low_after_high.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_hs_low_after_high.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_hs_low_after_high.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_hs_low_after_high.Location = new System.Drawing.Point(155, 78);
            this.m_nud_hs_low_after_high.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_hs_low_after_high.Name = "m_nud_hs_low_after_high";
            this.m_nud_hs_low_after_high.Size = new System.Drawing.Size(80, 32);
            this.m_nud_hs_low_after_high.TabIndex = 13;
            this.m_nud_hs_low_after_high.TimeValue = ((uint)(0u));
            this.m_nud_hs_low_after_high.Enter += new System.EventHandler(this.m_nud_hs_low_after_high_Enter);
            this.m_nud_hs_low_after_high.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_pnl_buf2
            // 
            this.m_pnl_buf2.AutoSize = true;
            this.m_pnl_buf2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_buf2.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_buf2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_buf2.Location = new System.Drawing.Point(0, 114);
            this.m_pnl_buf2.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.m_pnl_buf2.Name = "m_pnl_buf2";
            this.m_pnl_buf2.Size = new System.Drawing.Size(0, 0);
            this.m_pnl_buf2.TabIndex = 35;
            // 
            // m_grp_data
            // 
            this.m_grp_data.AutoSize = true;
            this.m_grp_data.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_grp_data.Controls.Add(this.m_pnl_data);
            this.m_grp_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_data.Location = new System.Drawing.Point(2, 2);
            this.m_grp_data.Margin = new System.Windows.Forms.Padding(2);
            this.m_grp_data.Name = "m_grp_data";
            this.m_grp_data.Padding = new System.Windows.Forms.Padding(2);
            this.m_grp_data.Size = new System.Drawing.Size(254, 165);
            this.m_grp_data.TabIndex = 22;
            this.m_grp_data.TabStop = false;
            this.m_grp_data.Text = "Data";
            // 
            // m_pnl_data
            // 
            this.m_pnl_data.AutoSize = true;
            this.m_pnl_data.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_data.ColumnCount = 3;
            this.m_pnl_data.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.m_pnl_data.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_data.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_data.Controls.Add(this.m_pnl_buf, 0, 4);
            this.m_pnl_data.Controls.Add(this.m_pnl_data0, 0, 0);
            this.m_pnl_data.Controls.Add(this.m_pnl_su_sto, 0, 3);
            this.m_pnl_data.Controls.Add(this.m_pnl_timelow, 1, 0);
            this.m_pnl_data.Controls.Add(this.m_pnl_hd_sta, 0, 1);
            this.m_pnl_data.Controls.Add(this.m_pnl_timehigh, 2, 0);
            this.m_pnl_data.Controls.Add(this.m_pnl_su_sta, 0, 2);
            this.m_pnl_data.Controls.Add(this.m_nud_ls_su_sta, 1, 2);
            this.m_pnl_data.Controls.Add(this.m_nud_ls_su_sto, 1, 3);
            this.m_pnl_data.Controls.Add(this.m_nud_hs_su_sto, 2, 3);
            this.m_pnl_data.Controls.Add(this.m_nud_hs_hd_sta, 2, 1);
            this.m_pnl_data.Controls.Add(this.m_nud_ls_hd_sta, 1, 1);
            this.m_pnl_data.Controls.Add(this.m_nud_hs_su_sta, 2, 2);
            this.m_pnl_data.Controls.Add(this.m_nud_buff, 1, 4);
            this.m_pnl_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_data.Location = new System.Drawing.Point(2, 15);
            this.m_pnl_data.Margin = new System.Windows.Forms.Padding(2);
            this.m_pnl_data.Name = "m_pnl_data";
            this.m_pnl_data.RowCount = 6;
            this.m_pnl_data.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_data.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_pnl_data.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_pnl_data.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_pnl_data.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_pnl_data.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_pnl_data.Size = new System.Drawing.Size(250, 148);
            this.m_pnl_data.TabIndex = 0;
            // 
            // m_pnl_buf
            // 
            this.m_pnl_buf.AutoSize = true;
            this.m_pnl_buf.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_buf.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_buf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_buf.Controls.Add(this.m_lbl_buf);
            this.m_pnl_buf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_buf.Location = new System.Drawing.Point(0, 114);
            this.m_pnl_buf.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.m_pnl_buf.Name = "m_pnl_buf";
            this.m_pnl_buf.Size = new System.Drawing.Size(90, 22);
            this.m_pnl_buf.TabIndex = 44;
            // 
            // m_lbl_buf
            // 
            this.m_lbl_buf.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_buf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_buf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_buf.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_buf.Name = "m_lbl_buf";
            this.m_lbl_buf.Size = new System.Drawing.Size(90, 22);
            this.m_lbl_buf.TabIndex = 1;
            this.m_lbl_buf.Text = "Buff";
            this.m_lbl_buf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnl_data0
            // 
            this.m_pnl_data0.AutoSize = true;
            this.m_pnl_data0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_data0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_data0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_data0.Controls.Add(this.m_lbl_data0);
            this.m_pnl_data0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_data0.Location = new System.Drawing.Point(0, 1);
            this.m_pnl_data0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_data0.Name = "m_pnl_data0";
            this.m_pnl_data0.Size = new System.Drawing.Size(89, 13);
            this.m_pnl_data0.TabIndex = 22;
            // 
            // m_lbl_data0
            // 
            this.m_lbl_data0.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_data0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_data0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_data0.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_data0.Name = "m_lbl_data0";
            this.m_lbl_data0.Size = new System.Drawing.Size(89, 13);
            this.m_lbl_data0.TabIndex = 2;
            this.m_lbl_data0.Text = "Time/ns";
            this.m_lbl_data0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_pnl_su_sto
            // 
            this.m_pnl_su_sto.AutoSize = true;
            this.m_pnl_su_sto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_su_sto.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_su_sto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_su_sto.Controls.Add(this.m_lbl_su_sto);
            this.m_pnl_su_sto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_su_sto.Location = new System.Drawing.Point(0, 82);
            this.m_pnl_su_sto.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.m_pnl_su_sto.Name = "m_pnl_su_sto";
            this.m_pnl_su_sto.Size = new System.Drawing.Size(90, 22);
            this.m_pnl_su_sto.TabIndex = 21;
            // 
            // m_lbl_su_sto
            // 
            this.m_lbl_su_sto.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_su_sto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_su_sto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_su_sto.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_su_sto.Name = "m_lbl_su_sto";
            this.m_lbl_su_sto.Size = new System.Drawing.Size(90, 22);
            this.m_lbl_su_sto.TabIndex = 1;
            this.m_lbl_su_sto.Text = "Stop: Setup";
            this.m_lbl_su_sto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnl_timelow
            // 
            this.m_pnl_timelow.AutoSize = true;
            this.m_pnl_timelow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_timelow.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_timelow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_timelow.Controls.Add(this.m_lbl_timelow);
            this.m_pnl_timelow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_timelow.Location = new System.Drawing.Point(90, 1);
            this.m_pnl_timelow.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_timelow.Name = "m_pnl_timelow";
            this.m_pnl_timelow.Size = new System.Drawing.Size(79, 13);
            this.m_pnl_timelow.TabIndex = 20;
            // 
            // m_lbl_timelow
            // 
            this.m_lbl_timelow.AutoSize = true;
            this.m_lbl_timelow.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_timelow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_timelow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_timelow.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_timelow.Name = "m_lbl_timelow";
            this.m_lbl_timelow.Size = new System.Drawing.Size(52, 13);
            this.m_lbl_timelow.TabIndex = 1;
            this.m_lbl_timelow.Text = "Time (LS)";
            // 
            // m_pnl_hd_sta
            // 
            this.m_pnl_hd_sta.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_hd_sta.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_hd_sta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_hd_sta.Controls.Add(this.m_lbl_hd_sta);
            this.m_pnl_hd_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_hd_sta.Location = new System.Drawing.Point(0, 18);
            this.m_pnl_hd_sta.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.m_pnl_hd_sta.Name = "m_pnl_hd_sta";
            this.m_pnl_hd_sta.Size = new System.Drawing.Size(90, 22);
            this.m_pnl_hd_sta.TabIndex = 19;
            // 
            // m_lbl_hd_sta
            // 
            this.m_lbl_hd_sta.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_hd_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_hd_sta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_hd_sta.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_hd_sta.Name = "m_lbl_hd_sta";
            this.m_lbl_hd_sta.Size = new System.Drawing.Size(90, 22);
            this.m_lbl_hd_sta.TabIndex = 30;
            this.m_lbl_hd_sta.Text = "Start: Hold";
            this.m_lbl_hd_sta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnl_timehigh
            // 
            this.m_pnl_timehigh.AutoSize = true;
            this.m_pnl_timehigh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_timehigh.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_timehigh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_timehigh.Controls.Add(this.m_lbl_timehigh);
            this.m_pnl_timehigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_timehigh.Location = new System.Drawing.Point(170, 1);
            this.m_pnl_timehigh.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_timehigh.Name = "m_pnl_timehigh";
            this.m_pnl_timehigh.Size = new System.Drawing.Size(79, 13);
            this.m_pnl_timehigh.TabIndex = 19;
            // 
            // m_lbl_timehigh
            // 
            this.m_lbl_timehigh.AutoSize = true;
            this.m_lbl_timehigh.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_timehigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_timehigh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_timehigh.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_timehigh.Name = "m_lbl_timehigh";
            this.m_lbl_timehigh.Size = new System.Drawing.Size(54, 13);
            this.m_lbl_timehigh.TabIndex = 1;
            this.m_lbl_timehigh.Text = "Time (HS)";
            // 
            // m_pnl_su_sta
            // 
            this.m_pnl_su_sta.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_su_sta.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_su_sta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_su_sta.Controls.Add(this.m_lbl_su_sta);
            this.m_pnl_su_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_su_sta.Location = new System.Drawing.Point(0, 50);
            this.m_pnl_su_sta.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.m_pnl_su_sta.Name = "m_pnl_su_sta";
            this.m_pnl_su_sta.Size = new System.Drawing.Size(90, 22);
            this.m_pnl_su_sta.TabIndex = 19;
            // 
            // m_lbl_su_sta
            // 
            this.m_lbl_su_sta.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_su_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_su_sta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_su_sta.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_su_sta.Name = "m_lbl_su_sta";
            this.m_lbl_su_sta.Size = new System.Drawing.Size(90, 22);
            this.m_lbl_su_sta.TabIndex = 1;
            this.m_lbl_su_sta.Text = "RepStart: Setup";
            this.m_lbl_su_sta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_nud_ls_su_sta
            // 
            this.m_nud_ls_su_sta.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_ls_su_sta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_ls_su_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_ls_su_sta.Location = new System.Drawing.Point(90, 46);
            this.m_nud_ls_su_sta.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_ls_su_sta.Name = "m_nud_ls_su_sta";
            this.m_nud_ls_su_sta.Size = new System.Drawing.Size(80, 32);
            this.m_nud_ls_su_sta.TabIndex = 2;
            this.m_nud_ls_su_sta.TimeValue = ((uint)(0u));
            this.m_nud_ls_su_sta.Enter += new System.EventHandler(this.m_nud_ls_su_sta_Enter);
            this.m_nud_ls_su_sta.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_ls_su_sto
            // 
            this.m_nud_ls_su_sto.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_ls_su_sto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_ls_su_sto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_ls_su_sto.Location = new System.Drawing.Point(90, 78);
            this.m_nud_ls_su_sto.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_ls_su_sto.Name = "m_nud_ls_su_sto";
            this.m_nud_ls_su_sto.Size = new System.Drawing.Size(80, 32);
            this.m_nud_ls_su_sto.TabIndex = 3;
            this.m_nud_ls_su_sto.TimeValue = ((uint)(0u));
            this.m_nud_ls_su_sto.Enter += new System.EventHandler(this.m_nud_ls_su_sto_Enter);
            this.m_nud_ls_su_sto.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_hs_su_sto
            // 
            this.m_nud_hs_su_sto.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_hs_su_sto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_hs_su_sto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_hs_su_sto.Location = new System.Drawing.Point(170, 78);
            this.m_nud_hs_su_sto.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_hs_su_sto.Name = "m_nud_hs_su_sto";
            this.m_nud_hs_su_sto.Size = new System.Drawing.Size(80, 32);
            this.m_nud_hs_su_sto.TabIndex = 7;
            this.m_nud_hs_su_sto.TimeValue = ((uint)(0u));
            this.m_nud_hs_su_sto.Enter += new System.EventHandler(this.m_nud_hs_su_sto_Enter);
            this.m_nud_hs_su_sto.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_hs_hd_sta
            // 
            this.m_nud_hs_hd_sta.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_hs_hd_sta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_hs_hd_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_hs_hd_sta.Location = new System.Drawing.Point(170, 14);
            this.m_nud_hs_hd_sta.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_hs_hd_sta.Name = "m_nud_hs_hd_sta";
            this.m_nud_hs_hd_sta.Size = new System.Drawing.Size(80, 32);
            this.m_nud_hs_hd_sta.TabIndex = 5;
            this.m_nud_hs_hd_sta.TimeValue = ((uint)(0u));
            this.m_nud_hs_hd_sta.Enter += new System.EventHandler(this.m_nud_hs_hd_sta_Enter);
            this.m_nud_hs_hd_sta.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_ls_hd_sta
            // 
            this.m_nud_ls_hd_sta.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_ls_hd_sta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_ls_hd_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_ls_hd_sta.Location = new System.Drawing.Point(90, 14);
            this.m_nud_ls_hd_sta.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_ls_hd_sta.Name = "m_nud_ls_hd_sta";
            this.m_nud_ls_hd_sta.Size = new System.Drawing.Size(80, 32);
            this.m_nud_ls_hd_sta.TabIndex = 1;
            this.m_nud_ls_hd_sta.TimeValue = ((uint)(0u));
            this.m_nud_ls_hd_sta.Enter += new System.EventHandler(this.m_nud_ls_hd_sta_Enter);
            this.m_nud_ls_hd_sta.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_hs_su_sta
            // 
            this.m_nud_hs_su_sta.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_hs_su_sta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_hs_su_sta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_hs_su_sta.Location = new System.Drawing.Point(170, 46);
            this.m_nud_hs_su_sta.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_hs_su_sta.Name = "m_nud_hs_su_sta";
            this.m_nud_hs_su_sta.Size = new System.Drawing.Size(80, 32);
            this.m_nud_hs_su_sta.TabIndex = 6;
            this.m_nud_hs_su_sta.TimeValue = ((uint)(0u));
            this.m_nud_hs_su_sta.Enter += new System.EventHandler(this.m_nud_hs_su_sta_Enter);
            this.m_nud_hs_su_sta.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_nud_buff
            // 
            this.m_nud_buff.BackColor = System.Drawing.SystemColors.Control;
            this.m_nud_buff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_nud_buff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nud_buff.Location = new System.Drawing.Point(90, 110);
            this.m_nud_buff.Margin = new System.Windows.Forms.Padding(0);
            this.m_nud_buff.Name = "m_nud_buff";
            this.m_nud_buff.Size = new System.Drawing.Size(80, 32);
            this.m_nud_buff.TabIndex = 4;
            this.m_nud_buff.TimeValue = ((uint)(0u));
            this.m_nud_buff.Enter += new System.EventHandler(this.m_nud_buff_Enter);
            this.m_nud_buff.Leave += new System.EventHandler(this.m_current_control_leave_time_field);
            // 
            // m_txt_description
            // 
            this.m_txt_description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_description.Location = new System.Drawing.Point(504, 3);
            this.m_txt_description.Multiline = true;
            this.m_txt_description.Name = "m_txt_description";
            this.m_txt_description.ReadOnly = true;
            this.m_txt_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txt_description.Size = new System.Drawing.Size(257, 163);
            this.m_txt_description.TabIndex = 30;
            // 
            // NegativeTesterConfigAllTiming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pnl_config);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NegativeTesterConfigAllTiming";
            this.Size = new System.Drawing.Size(764, 198);
            this.m_pnl_config.ResumeLayout(false);
            this.m_pnl_config.PerformLayout();
            this.m_grp_clock.ResumeLayout(false);
            this.m_grp_clock.PerformLayout();
            this.m_pnl_clock.ResumeLayout(false);
            this.m_pnl_clock.PerformLayout();
            this.m_pnl_clock0.ResumeLayout(false);
            this.m_pnl_timelow2.ResumeLayout(false);
            this.m_pnl_timelow2.PerformLayout();
            this.m_pnl_timehigh2.ResumeLayout(false);
            this.m_pnl_timehigh2.PerformLayout();
            this.m_pnl_high.ResumeLayout(false);
            this.m_pnl_low_after_high.ResumeLayout(false);
            this.m_pnl_low_before_high.ResumeLayout(false);
            this.m_grp_data.ResumeLayout(false);
            this.m_grp_data.PerformLayout();
            this.m_pnl_data.ResumeLayout(false);
            this.m_pnl_data.PerformLayout();
            this.m_pnl_buf.ResumeLayout(false);
            this.m_pnl_data0.ResumeLayout(false);
            this.m_pnl_su_sto.ResumeLayout(false);
            this.m_pnl_timelow.ResumeLayout(false);
            this.m_pnl_timelow.PerformLayout();
            this.m_pnl_hd_sta.ResumeLayout(false);
            this.m_pnl_timehigh.ResumeLayout(false);
            this.m_pnl_timehigh.PerformLayout();
            this.m_pnl_su_sta.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Edits a negative-tester test case's bus settings: low- and high-speed bitrate, a
 * timing-configuration switch that hands over to an embedded NegativeTesterConfigAllTiming grid,
 * and the arbitration options (ignore stretching, ignore arbitration lost, NACK behaviour).
 * UpdateFormFromTestcase copies Configuration into the controls and UpdateTestcaseFromForm copies
 * it back, forwarding each call to the timing grid. The m_initialized flag is cleared during
 * programmatic control updates so the change handlers do not raise ConfigChanged or
 * SelectionChanged for them. UpdateForm recomputes visibility and enabled state from the
 * checkboxes and the test case's availability flags.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class NegativeTesterConfigAllBitrate : NegativeTesterConfigControl
    {
        public NegativeTesterConfigAllBitrate()
        {
            // Designer code assigns Value and Checked on controls whose handlers are already
            // wired; the handlers stay silent until m_initialized is set below.
            InitializeComponent();

            // Changes inside the timing grid are relayed as this control's own ConfigChanged and
            // SelectionChanged events.
            m_uc_config_all_timing.ConfigChanged += new EventHandler(m_control_ConfigChanged);
            m_uc_config_all_timing.SelectionChanged += new EventHandler(m_current_control_SelectionChanged);

            m_initialized = true;
        }

        public override NegativeTesterTestCase Testcase
        {
            get
            {
                return m_test_case;
            }
            set
            {
                m_test_case = value;
                // The timing grid shares the same test case object, so edits made through either
                // control land on one configuration.
                m_uc_config_all_timing.Testcase = value;
            }

        }

        public override void UpdateFormFromTestcase()
        {
            try
            {
                // Cleared so that assigning control values below does not raise ConfigChanged back
                // to listeners.
                m_initialized = false;

                if (m_test_case.Configuration != null)
                {
                    // NumericUpDown.Value throws when outside Minimum..Maximum (1..1,200,000 here,
                    // 400,000..3,571,428 for high speed); the catch below then swallows it and
                    // every later field keeps its old value. A null m_test_case also ends up in
                    // that catch.
                    m_nud_bitrate.Value = m_test_case.Configuration.Clock;
                    m_nud_bitrate_hs.Value = m_test_case.Configuration.ClockHighSpeed;
                    m_chk_high_speed_enabled.Checked = m_test_case.Configuration.HighSpeedEnabled;

                    m_chk_config_timing_enabled.Checked = m_test_case.Configuration.EnableTimeConfiguration;

                    m_test_case.SetArbitractionConfigValues();

                    m_chk_ignore_stretching.Checked = m_test_case.Configuration.IgnoreStretching;
                    // The checkbox is labelled "Ignore Arbitration Lost", so it shows the inverse:
                    // EndArbLost true gives an unchecked box.
                    m_chk_endarblost.Checked = !m_test_case.Configuration.EndArbLost;
                    // The index follows the combo item order: 0 Release SCL/SDA, 1 Generate STOP,
                    // 2 Restart Script.
                    m_cmb_nackbehav.SelectedIndex = (int)m_test_case.Configuration.NackBehaviour;

                    m_uc_config_all_timing.UpdateFormFromTestcase();
                    UpdateForm();
                }

                m_initialized = true;
            }
            catch
            {

            }
            finally
            {
                // Restores the flag even when an assignment above threw, so user edits still raise
                // events afterwards.
                m_initialized = true;
            }
        }

        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            if (m_test_case != null && m_test_case.Configuration != null)
            {
                m_initialized = false;

                // The cast cannot go negative because the control's Minimum is 1.
                m_test_case.Configuration.Clock = (uint)m_nud_bitrate.Value;
                m_test_case.Configuration.ClockHighSpeed = (uint)m_nud_bitrate_hs.Value;
                m_test_case.Configuration.HighSpeedEnabled = m_chk_high_speed_enabled.Checked;

                m_test_case.Configuration.EnableTimeConfiguration = m_chk_config_timing_enabled.Checked;

                m_test_case.Configuration.IgnoreStretching = m_chk_ignore_stretching.Checked ? true : false;

                // Same inversion as in UpdateFormFromTestcase: a checked "ignore" box stores
                // EndArbLost false.
                m_test_case.Configuration.EndArbLost = m_chk_endarblost.Checked ? false : true;
                m_test_case.Configuration.NackBehaviour = (uint)m_cmb_nackbehav.SelectedIndex;
                
                m_uc_config_all_timing.UpdateTestcaseFromForm();

                m_initialized = true;
            }

            // Returns the current test case even when nothing was written, including null.
            return m_test_case;
        }
  
        private void m_chk_high_speed_enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
                return;

            OnConfigChanged();

            UpdateForm();
        }

        private void m_chk_config_timing_enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
                return;

            OnConfigChanged();
            OnSelectionChanged();

            UpdateForm();
        }

        private void m_btn_reset_default_Click(object sender, EventArgs e)
        {
            // m_initialized stays true here, so each assignment below raises its own
            // ConfigChanged; unchecking timing also raises SelectionChanged when it was checked.
            // Default values must lie within the NumericUpDown ranges or the assignment throws.
            if (ConfirmResetDefault())
            {
                NegativeTesterValues neg_defualt_vals = new NegativeTesterValues();

                m_chk_config_timing_enabled.Checked = false;
                m_nud_bitrate.Value = neg_defualt_vals.Clock;
                m_nud_bitrate_hs.Value = neg_defualt_vals.ClockHighSpeed;
                m_chk_high_speed_enabled.Checked = neg_defualt_vals.HighSpeedEnabled;

                m_chk_ignore_stretching.Checked = neg_defualt_vals.IgnoreStretching ? true : false;
                m_chk_endarblost.Checked = !neg_defualt_vals.EndArbLost;
                m_cmb_nackbehav.SelectedIndex = (int)neg_defualt_vals.NackBehaviour;

                UpdateForm();
            }
        }

        private void m_configChanged(object sender, EventArgs e)
        {
            if (m_initialized == false)
                return;

            OnConfigChanged();
        }

        void m_control_ConfigChanged(object sender, EventArgs e)
        {
            if (m_initialized == false)
                return;

            OnConfigChanged();
        }

        void m_current_control_SelectionChanged(object sender, EventArgs e)
        {
            if (m_initialized == false)
                return;

            OnSelectionChanged();
        }

        public int GetSignalIndex()
        {
            // -1 means no signal is selected; it is returned whenever timing configuration is off,
            // whatever the grid holds.
            int currentSelected = -1;

            if (m_chk_config_timing_enabled.Checked)
            {
                currentSelected = m_uc_config_all_timing.GetSignalIndex();
            }

            return currentSelected;
        }

        public override void SetTestcase(NegativeTesterTestCase testcase)
        {
            // Unlike UpdateFormFromTestcase, this stores the case without copying its values into
            // the controls; only visibility and enabled state are refreshed.
            m_test_case = testcase;

            m_uc_config_all_timing.SetTestcase(testcase);
            UpdateForm();
        }


        protected override void UpdateForm()
        {
            // Everything is first reset to its baseline, and each later block only hides or
            // disables, so the availability checks at the end override the checkbox-driven
            // choices.
            m_chk_high_speed_enabled.Visible = true;
            m_nud_bitrate.Visible = true;
            m_nud_bitrate_hs.Visible = true;

            m_chk_ignore_stretching.Enabled = true;
            m_chk_endarblost.Enabled = true;
            m_cmb_nackbehav.Enabled = true;

            m_lbl_high_speed_na.Visible = false;
            m_lbl_speed_na.Visible = false;
            
            // if bitrate HS is enabled then make sure NUD is enabled too
            if (m_chk_high_speed_enabled.Checked)
            {
                m_nud_bitrate_hs.Enabled = true;
            }
            else
            {
                m_nud_bitrate_hs.Enabled = false;
            }

            // if configure timing modules is enabled then show configuration module table and hide the bitrate fields
            // if configure time module is disabled then hide configure timing module table
            if (m_chk_config_timing_enabled.Checked)
            {
                m_uc_config_all_timing.Visible = true;

                // Example: with timing enabled and bitrate available, both bitrate boxes are
                // hidden, "n.a." is shown in their cells and the timing grid is visible.
                m_nud_bitrate.Visible = false;
                m_nud_bitrate_hs.Visible = false;

             
                m_lbl_high_speed_na.Visible = true;
                m_lbl_speed_na.Visible = true;
           
            }
            else
            {
                m_uc_config_all_timing.Visible = false;
            }

            if (m_test_case != null)
            {
                // if timing config makes sense then enable field
                if (m_test_case.ConfigTimingAvailable)
                {
                    m_chk_config_timing_enabled.Enabled = true;
                }
                else                                                    // if NO timing config then uncheck and disable field
                {
                    // Unchecking raises CheckedChanged; when m_initialized is true its handler
                    // raises both events and calls UpdateForm again before this call finishes.
                    m_chk_config_timing_enabled.Checked = false;
                    m_chk_config_timing_enabled.Enabled = false;
                }

                // hide Clock and ClockHS if clock configuration is not available
                if (!m_test_case.ConfigBitrateAvailable)
                {
                    m_chk_high_speed_enabled.Visible = false;
                    // The timing grid is hidden here even when timing configuration is checked.
                    m_uc_config_all_timing.Visible = false;
                    m_nud_bitrate.Visible = false;
                    m_nud_bitrate_hs.Visible = false;

                    m_lbl_high_speed_na.Visible = true;
                    m_lbl_speed_na.Visible = true;
                }

                // if arbitration configuration is NOT available then disable configuration items
                if (!m_test_case.ConfigArbitrationAvailable)
                {
                    m_chk_endarblost.Enabled = false;                         
                    m_cmb_nackbehav.Enabled = false;
                    m_chk_ignore_stretching.Enabled = false;          
                }
            }
        }
    }
}

/*
 * Hosts nine editor subcontrols, one per test-case type, and shows one of them at a time, picked
 * by the combobox or by the type of a test case handed in. SetTestcase and the CurrentControl
 * setter copy the incoming case into the subcontrol whose Caption equals its TestName, then show
 * that subcontrol. UpdateTestcaseFromForm and UpdateFormFromTestcase move data between the form
 * and the shown case. A default configuration in m_config is cloned into every case that needs
 * one. The m_enable_events flag turns the ShowControl methods into no-ops and stops subcontrol
 * events from being forwarded while code fills the controls.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Konfiguration des I2C-Adapters für den NegativeTester
    /// </summary>
    public partial class NegativeTesterConfigAll : UserControl
    {
        /// <summary>
        /// Raised through OnConfigChanged when the name box is validated, when the enable checkbox
        /// or the type combobox changes, and when a subcontrol reports a change while
        /// m_enable_events is true.
        /// </summary>
        public event EventHandler ConfigChanged;

        /// <summary>
        /// Aktuell ausgewähltes Testcaseparameter
        /// </summary>
        private NegativeTesterConfigControl m_current_control;

        /// <summary>
        /// Default configuration filled in InitializeControls; each case that has no configuration
        /// gets a clone of it, and ShowControl(int) gives the shown case a fresh clone every time.
        /// </summary>
        private NegativeTesterValues m_config;

        /// <summary>
        /// While false, both ShowControl overloads return at once and m_control_ConfigChanged
        /// forwards nothing; the other handlers still raise ConfigChanged.
        /// </summary>
        private bool m_enable_events;

        /// <summary>
        /// Holds nine controls in the order set by InitializeControls; an array index is also the
        /// combobox item index.
        /// </summary>
        private NegativeTesterConfigControl[] m_test_controls;

        private brabevex.I2cApi.DotNet.HardwareInfo m_negative_tester;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public NegativeTesterConfigAll()
        {
            // m_config must exist before InitializeControls fills it, and InitializeComponent must
            // run first because InitializeControls reads the designer fields.
            m_config = new NegativeTesterValues();
            m_enable_events = false;
            InitializeComponent();
            InitializeControls();
        }

        public NegativeTesterConfigControl CurrentControl
        {
            get { return m_current_control; }
            set
            {
                if (value != null)
                {
                    // The matching subcontrol is found by test name and gets a copy, so later
                    // edits don't reach the caller's object; a null value is ignored.
                    int index = GetControlIndexFromTestcase(value.Testcase);
                    m_test_controls[index].Testcase = CopyTestcase(value.Testcase);
                    ShowControl(value.Testcase);
                }
            }
        }

        public void SetTestcase(NegativeTesterTestCase testcase)
        {
            // A null testcase maps to index 0 and copies to null, so the first control's Testcase
            // becomes null and ShowControl(null) hides every subcontrol and disables the header
            // fields.
            int index = GetControlIndexFromTestcase(testcase);
            m_test_controls[index].Testcase = CopyTestcase(testcase);
            ShowControl(testcase);
        }

        public brabevex.I2cApi.DotNet.HardwareInfo NegativeTester
        {
            get { return m_negative_tester; }
            set 
            {
                m_negative_tester = value;
                // During construction m_negative_tester is still null, so subcontrols only receive
                // hardware through this setter.
                for (int i = 0 ; i < m_test_controls.Length ; i++)
                {
                    m_test_controls[i].NegativeTester = m_negative_tester;
                }
            }
        }

        #region Eventhandler
        /// <summary>
        /// Attached to Validated, not TextChanged, so it fires when the box loses focus; the text
        /// reaches the test case only in UpdateTestcaseFromForm.
        /// </summary>
        private void m_txt_testcase_name_TextChanged(object sender, EventArgs e)
        {
            OnConfigChanged();
        }

        private void m_chk_enable_CheckedChanged(object sender, EventArgs e)
        {
            OnConfigChanged();
        }

        private void m_cmb_control_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combobox items were added in array order, so the selected index addresses
            // m_test_controls directly; -1 hides all subcontrols.
            int index = m_cmb_control_type.SelectedIndex;
            ShowControl(index);
            OnConfigChanged();
        }

        /// <summary>
        /// ConfigChanged-Event des Subcontrols.
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Eventparameter</param>
        public void m_control_ConfigChanged(object sender, EventArgs e)
        {
            // Suppressed while code fills the subcontrols, so only user edits are forwarded.
            if (m_enable_events)
            {
                OnConfigChanged();
            }
        }


        /// <summary>
        /// Einstellungen zurücksetzen in Testcasevorgabe
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Eventparameter</param>
        private void m_btn_reset_default_Click(object sender, EventArgs e)
        {
            // Only an explicit Yes resets, and only the shown subcontrol.
            if (ConfirmResetDefault())
            {
                if (m_current_control != null)
                {
                    m_current_control.SetDefaultValue();
                }
            }
        }
        #endregion

        /// <summary>
        /// Werte aus Form übernehmen.
        /// </summary>
        /// <returns>Testcaseeinstellungen</returns>
        public NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            // Returns null when no subcontrol is current.
            NegativeTesterTestCase test_case = null;
            if (m_current_control != null)
            {
                test_case = m_current_control.UpdateTestcaseFromForm();
                // Name and enable flag are written to the current control's Testcase after the
                // subcontrol has updated it from its own fields.
                m_current_control.Testcase.UserDefinedName = m_txt_testcase_name.Text;
                m_current_control.Testcase.EnableTransmission = m_chk_enable.Checked;
            }
            return test_case;
        }

        /// <summary>
        /// Anzeige der Einstellungen aktualisieren.
        /// </summary>
        public void UpdateFormFromTestcase()
        {
            // Keeps subcontrol change events from being forwarded during the refresh; setting
            // Checked below can still raise ConfigChanged through its own handler.
            m_enable_events = false;
            if (m_current_control != null)
            {
                m_current_control.UpdateFormFromTestcase();

                //Testcasenamen angeben
                m_txt_testcase_name.Text = "";
                // A null name is shown as an empty box.
                if (m_current_control.Testcase.UserDefinedName != null)
                {
                    m_txt_testcase_name.Text = m_current_control.Testcase.UserDefinedName;                    
                }

                //Auswahl der Diagnosewerte
                m_chk_enable.Checked = m_current_control.Testcase.EnableTransmission;
            }

            m_enable_events = true;
        }

        /// <summary>
        /// Kopien der übergebenen Einstellungen erstellen
        /// </summary>
        /// <param name="testcase">Konfigurationseinstellungen</param>
        /// <returns>Kopierte Einstellung</returns>
        public NegativeTesterTestCase CopyTestcase(NegativeTesterTestCase testcase)
        {
            NegativeTesterTestCase testcase_copy = null;

            // Null in gives null out.
            if (testcase != null)
            {
                // Modifies the caller's object before cloning: a missing configuration becomes a
                // new NegativeTesterValues and a null ReportDirectory becomes "".
                InitiateTestcase(ref testcase, null);
                testcase_copy = (NegativeTesterTestCase)testcase.Clone(testcase_copy);
            }
            return testcase_copy;
        }

        /// <summary>
        /// Initialisierung Subcontrols
        /// </summary>
        private void InitializeControls()
        {
            int i = 0;
            // Each slot is filled and given a new case of its matching type; i++ runs only after
            // the Testcase assignment, so both lines touch the same slot.
            m_test_controls = new NegativeTesterConfigControl[9];

            m_test_controls[i] = negativeTesterConfigControlMasterBits;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterBits();
            m_test_controls[i] = negativeTesterConfigControlMasterData;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterData();
            m_test_controls[i] = negativeTesterConfigControlMasterStop;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterStop();
            m_test_controls[i] = negativeTesterConfigControlMasterSpeed;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterSpeed();
            m_test_controls[i] = negativeTesterConfigControlMasterClockDiversifying;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterClockDiversifying();
            m_test_controls[i] = negativeTesterConfigControlMasterStress;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterStress();
            m_test_controls[i] = negativeTesterConfigControlMasterTermination;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterTermination();
            m_test_controls[i] = negativeTesterConfigControlMasterSpike;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterSpike();
            m_test_controls[i] = negativeTesterConfigControlMasterTiming;
            m_test_controls[i++].Testcase = new NegativeTesterTestCaseMasterTiming();

            // Bits becomes current, but every subcontrol is hidden below and none is shown until
            // ShowControl runs.
            m_current_control = m_test_controls[0];

            m_config.Address = new brabevex.I2cApi.DotNet.I2cAddress( 0x50, false);
            m_config.HighSpeedEnabled = false;
            // 100 * 1000 = 100000 for the normal clock; the high-speed clock below is 1000 * 1000
            // = 1000000.
            m_config.Clock = 100 * 1000;
            m_config.ClockHighSpeed = 1000 * 1000;
            m_config.IgnoreStretching = false;
            m_config.EndArbLost = true;
            m_config.MasterTransmitterEnabled = true;
            m_config.MasterReceiverEnabled = true;
            m_config.ReportDirectory = "";

            m_cmb_control_type.Items.Clear();

            for (int j = 0; j < m_test_controls.Length; j++)
            {
                // The combobox shows Caption without "Master ", while GetControlIndexFromTestcase
                // matches against the full Caption.
                m_cmb_control_type.Items.Add(m_test_controls[j].Caption.Replace("Master ", ""));
                m_test_controls[j].NegativeTester = NegativeTester;
                m_test_controls[j].Visible = false;
                m_test_controls[j].CreateTestCase();
                // Each case gets its own cloned configuration object, replacing whatever it held
                // after CreateTestCase.
                m_test_controls[j].Testcase.Configuration = (NegativeTesterValues)m_config.Clone();
                m_test_controls[j].ConfigChanged += m_control_ConfigChanged;
            }
            // Forwarding starts only after every subcontrol is wired.
            m_enable_events = true;
        }       

        /// <summary>
        /// Raised only when there are subscribers; not gated by m_enable_events.
        /// </summary>
        protected void OnConfigChanged()
        {
            if (ConfigChanged != null)
            {
                ConfigChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Control anhand der übergebenen Konfigurationseinstellungen anzeigen
        /// </summary>
        /// <param name="testcase">anzuzeigende Testcasedaten</param>
        private void ShowControl(NegativeTesterTestCase testcase)
        {
            if (m_enable_events)
            {                
                if (testcase != null)
                {
                    // Fills a missing configuration from m_config.
                    InitiateTestcase(ref testcase, m_config);

                    int index = GetControlIndexFromTestcase(testcase);

                    ShowControl(index);

                    // The flag is cleared while SelectedIndex is set, so the resulting
                    // SelectedIndexChanged finds ShowControl(int) a no-op but still raises
                    // ConfigChanged.
                    m_enable_events = false;
                    m_pnl_label0.Enabled = true;
                    m_pnl_label1.Enabled = true;
                    m_chk_enable.Enabled = true;
                    m_cmb_control_type.Enabled = true;
                    m_txt_testcase_name.Enabled = true;
                    m_cmb_control_type.SelectedIndex = index;                    
                    m_enable_events = true;
                }
                else
                {
                    // Hides every subcontrol; m_current_control keeps its previous value.
                    ShowControl(-1);
                    m_enable_events = false;
                    m_pnl_label0.Enabled = false;
                    m_pnl_label1.Enabled = false;
                    m_chk_enable.Enabled = false;
                    m_cmb_control_type.Enabled = false;
                    m_txt_testcase_name.Enabled = false;
                    m_enable_events = true;
                }
            }
        }

        /// <summary>
        /// Control für Angegebene Cases anzeigen
        /// </summary>
        /// <param name="index">anzuzeigendes Control</param>
        private void ShowControl(int index)
        {
            NegativeTesterTestCase testcase = null;

            if (m_enable_events)
            {
                m_enable_events = false;

                // Any index outside 0 to 8, such as -1, selects nothing and only hides all
                // subcontrols.
                int maximum_index = m_test_controls.Length - 1;

                if (index >= 0 && index <= maximum_index)
                {
                    testcase = m_test_controls[index].Testcase;
                    InitiateTestcase(ref testcase, m_config);

                    m_current_control = m_test_controls[index];
                    // The form is filled before the next lines replace the case's configuration
                    // with a clone of m_config.
                    m_current_control.UpdateFormFromTestcase();

                    if (m_config != null)
                    {
                        m_current_control.Testcase.Configuration = (NegativeTesterValues)m_config.Clone();
                    }
                }

                for (int i = 0; i <= maximum_index; i++)
                {
                    m_test_controls[i].Visible = false;
                    if (i == index)
                    {
                        m_test_controls[i].Visible = true;
                        // Dock is set here because some subcontrols, such as ClockDiversifying and
                        // Spike, are not docked by the designer.
                        m_test_controls[i].Dock = DockStyle.Fill;
                    }
                }
                m_enable_events = true;
            }                        
        }

        /// <summary>
        /// Initialisierung der Testcaseparameter falls nicht vorhanden.
        /// </summary>
        /// <param name="testcase">Testcase</param>
        /// <param name="default_config">Default-Konfiguration falls nicht vorhanden</param>
        private void InitiateTestcase(ref NegativeTesterTestCase testcase, NegativeTesterValues default_config)
        {
            if (testcase == null)
            {
                // Replaces only the caller's variable, through ref, with a new MasterData case.
                testcase = new NegativeTesterTestCaseMasterData();
            }

            if (testcase.Configuration == null)
            {
                if (default_config != null)
                {
                    testcase.Configuration = (NegativeTesterValues)default_config.Clone();
                }
                else
                {
                    testcase.Configuration = new NegativeTesterValues();
                }
            }

            // An empty string stands in for a missing report directory.
            if (testcase.Configuration.ReportDirectory == null)
            {
                testcase.Configuration.ReportDirectory = "";
            }
        }

        /// <summary>
        /// Ermitteln des Controlindices aus dem Testcase
        /// </summary>
        /// <param name="current_testcase">Testcase</param>
        /// <returns>Index</returns>
        private int GetControlIndexFromTestcase(NegativeTesterTestCase current_testcase)
        {
            // Stays 0 for null or when no caption matches, so such cases open in the first
            // control, Bits.
            int index = 0;

            if (current_testcase != null)
            {
                int maximum_index = m_test_controls.Length - 1;
                for (int i = 0; i <= maximum_index; i++)
                {
                    if (current_testcase.TestName == m_test_controls[i].Caption)
                    {
                        index = i;
                        // Forces the loop to end after the first match.
                        i = maximum_index;
                    }
                }
            }
            return index;
        }
        /// <summary>
        /// Abfrage Zurücksetzen auf Default-Parameter
        /// </summary>
        /// <returns>true wenn zurückgesetzt werden soll</returns>
        private bool ConfirmResetDefault()
        {
            // Button2 makes No the default button, so pressing Enter keeps the current values.
            DialogResult result = DialogResult.No;
            if (Language.IsGerman)
            {
                result = MessageBox.Show("Zurücksetzen auf Defaultwerte?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                result = MessageBox.Show("Reset to default values?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }

            if (result != DialogResult.Yes)
            {
                return false;
            }
            return true;
        }
    }
}

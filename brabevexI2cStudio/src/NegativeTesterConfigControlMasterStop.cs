/*
 * Binds a master-stop test case to three numeric fields, start, stop and step, in both directions.
 * UpdateFormFromTestcase copies the case's minimum and maximum limits and its values into the
 * controls, and UpdateTestcaseFromForm writes the control values back and has the case check them.
 * Both clear m_initialized while copying, so the ValueChanged handlers neither reorder fields nor
 * raise OnConfigChanged halfway through. Once initialized, the handlers keep start no greater than
 * stop by pulling the other field along.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public partial class NegativeTesterConfigControlMasterStop : NegativeTesterConfigControl
    {
        public NegativeTesterConfigControlMasterStop()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into the group box and text box
            // created there.
            TextInit();
        }

        public override string Caption
        {
            get
            {
                return "Master Stop";
            }
        }

        public override string Description
        {
            get
            {
                StringBuilder l_sb = new StringBuilder()
                    .Append("The \"master stop\" test transfers I2C messages to the I2C bus, which contain STOP conditions at illegal positions. E.g. a message like:\r\n")
                    .Append("\"Start, Addr, 5 Data Bits, Stop\" gets created.\r\n\r\n")
                    .Append("The purpose of this test is to verify that an I2C slave reset its internal state machine correctly after receiving a STOP condition.\r\n\r\n")
                    .Append("Supported Directions: TX");
                return l_sb.ToString();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override HardwareInfo NegativeTester
        {
            get;
            set;
        }

        public override void UpdateFormFromTestcase()
        {
            try
            {
                m_initialized = false;
                NegativeTesterTestCaseMasterStop l_testcase = (NegativeTesterTestCaseMasterStop)m_test_case;
                NegativeTesterTestCaseMasterStop l_testcase_min_value = (NegativeTesterTestCaseMasterStop)l_testcase.ConfigMinValue;
                NegativeTesterTestCaseMasterStop l_testcase_max_value = (NegativeTesterTestCaseMasterStop)l_testcase.ConfigMaxValue;

                // Limits are set before values, since a NumericUpDown throws when Value is
                // assigned outside its current Minimum and Maximum.
                m_nud_start.Minimum = l_testcase_min_value.Start;
                m_nud_stop.Minimum = l_testcase_min_value.Stop;
                m_nud_step.Minimum = l_testcase_min_value.Step;

                m_nud_start.Maximum = l_testcase_max_value.Start;
                m_nud_stop.Maximum = l_testcase_max_value.Stop;
                m_nud_step.Maximum = l_testcase_max_value.Step;

                m_nud_start.Value = l_testcase.Start;
                m_nud_stop.Value = l_testcase.Stop;
                m_nud_step.Value = l_testcase.Step;
                m_initialized = true;
            }
            catch
            {
                // If a cast or assignment throws, the values currently in the form are written
                // back into the case, so the case and the form agree again.
                UpdateTestcaseFromForm();
            }
            finally
            {
                // Re-enables the handlers even when the recovery path also throws.
                m_initialized = true;
            }
        }

        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            if (m_test_case != null)
            {
                m_initialized = false;
                NegativeTesterTestCaseMasterStop l_testcase = (NegativeTesterTestCaseMasterStop)m_test_case;
                l_testcase.Start = (int)m_nud_start.Value;
                l_testcase.Stop = (int)m_nud_stop.Value;
                l_testcase.Step = (int)m_nud_step.Value;
                // Runs only after all three fields are assigned, so the check sees a complete set.
                l_testcase.CheckTestcaseData();
                m_initialized = true;
            }

            return m_test_case;
        }

        public override void SetDefaultValue()
        {
            // m_initialized is left as is, so each assignment can fire its handler. Start is set
            // first: with start 1 and stop 1, a default of start 5 and stop 10 first pulls stop up
            // to 5, then stop becomes 10.
            NegativeTesterTestCaseMasterStop l_testcase = (NegativeTesterTestCaseMasterStop)m_test_case.CreateTestCase();
            m_nud_start.Value = l_testcase.Start;
            m_nud_stop.Value = l_testcase.Stop;
            m_nud_step.Value = l_testcase.Step;
        }

        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            NegativeTesterTestCaseMasterStop l_testcase = new NegativeTesterTestCaseMasterStop(negative_tester, tracer);
            // Clone is called on the old case with the new one before m_test_case is replaced.
            m_test_case.Clone(l_testcase);
            m_test_case = l_testcase;
            return m_test_case;
        }

        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterStop();
        }


        private void m_nud_start_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
            {
                return;
            }

            // Example: start 1, stop 3, user enters 5. Stop is set to 5, whose handler sees 5 < 5
            // as false and only raises OnConfigChanged. This handler then raises it again.
            if (m_nud_start.Value > m_nud_stop.Value)
            {
                m_nud_stop.Value = m_nud_start.Value;
            }

            OnConfigChanged();
        }

        private void m_nud_stop_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
            {
                return;
            }

            if (m_nud_stop.Value < m_nud_start.Value)
            {
                m_nud_start.Value = m_nud_stop.Value;
            }

            OnConfigChanged();
        }

        private void m_nud_step_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
            {
                return;
            }

            OnConfigChanged();
        }

        private void TextInit()
        {
            // ShowCaption decides whether the group box shows the caption or stays blank.
            m_grp_caption.Text = ShowCaption ? Caption : "";
            m_txt_description.Text = Description;
        }
    }
}

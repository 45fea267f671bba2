/*
 * Binds the Step setting of a NegativeTesterTestCaseMasterBits test case to one NumericUpDown.
 * UpdateFormFromTestcase copies the case's Step and its limits from ConfigMinValue and
 * ConfigMaxValue into the control, and UpdateTestcaseFromForm writes the control's value back. The
 * shared m_initialized flag is cleared during these programmatic updates, so the ValueChanged
 * handler does not raise OnConfigChanged for them. The overload of CreateTestCase that takes
 * boards clones the current case into a new one, which this control then edits.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Config Control for NegativeTesterTestCaseMasterBits.
    /// </summary>
    public partial class NegativeTesterConfigControlMasterBits : NegativeTesterConfigControl
    {
        #region Internal Member

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the hardware reference
        /// is not written into designer code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo NegativeTester
        {
            get;
            set;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public NegativeTesterConfigControlMasterBits()
        {
            // TextInit writes into controls that InitializeComponent creates, so it must come
            // second.
            InitializeComponent();
            TextInit();
        }

        #endregion

        public override void UpdateFormFromTestcase()
        {
            try
            {
                // While this is false, the ValueChanged events raised by the assignments below
                // return without reporting a change.
                m_initialized = false;
                NegativeTesterTestCaseMasterBits testCaseMasterBits = (NegativeTesterTestCaseMasterBits)m_test_case;
                NegativeTesterTestCaseMasterBits min = (NegativeTesterTestCaseMasterBits)testCaseMasterBits.ConfigMinValue;
                NegativeTesterTestCaseMasterBits max = (NegativeTesterTestCaseMasterBits)testCaseMasterBits.ConfigMaxValue;
                // The limits are set before Value, because assigning a Value outside
                // Minimum..Maximum throws and lands in the catch.
                m_nud_stop.Minimum = min.Step;
                m_nud_stop.Maximum = max.Step;
                m_nud_stop.Value = testCaseMasterBits.Step;

                m_initialized = true;
            }
            //if an error occurs, the testcase is filled with the values of the form
            catch
            {
                // A null m_test_case, a failed cast or an out-of-range Step ends up here, and the
                // control's current value is written into the case instead.
                UpdateTestcaseFromForm();
            }
            finally
            {
                m_initialized = true;
            }
        }

        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            if (m_test_case != null)
            {
                m_initialized = false;
                NegativeTesterTestCaseMasterBits testCaseMasterBits = (NegativeTesterTestCaseMasterBits)m_test_case;
                // The decimal is truncated to int and stays within the control's Minimum..Maximum
                // range.
                testCaseMasterBits.Step = (int)m_nud_stop.Value;
                testCaseMasterBits.CheckTestcaseData();
                m_initialized = true;
            }
            return m_test_case;
        }

        public override void SetDefaultValue()
        {
            // The fresh case is used only to read its default Step; m_test_case itself is not
            // replaced.
            NegativeTesterTestCaseMasterBits testCaseMasterBits = (NegativeTesterTestCaseMasterBits)m_test_case.CreateTestCase();
            // m_initialized stays true, so a changed value goes through the ValueChanged handler
            // and is reported.
            m_nud_stop.Value = testCaseMasterBits.Step;
        }

        /// <summary>
        /// (Deep) Clones this testcase to the new one.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            NegativeTesterTestCaseMasterBits testcase = new NegativeTesterTestCaseMasterBits(negative_tester, tracer);
            // The current settings are copied into the new case, which becomes the case this
            // control edits.
            m_test_case.Clone(testcase);
            m_test_case = testcase;
            return m_test_case;
        }


        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterBits();
        }


        /// <summary>
        /// The designer attaches this handler to m_nud_stop.ValueChanged.
        /// </summary>
        private void m_nud_start_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
            {
                return;
            }
            if (m_nud_stop.Value > m_nud_stop.Value)
            {
                m_nud_stop.Value = m_nud_stop.Value;
            }
            OnConfigChanged();
        }

        private void m_nud_stop_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
            {
                return;
            }
            if (m_nud_stop.Value < m_nud_stop.Value)
            {
                m_nud_stop.Value = m_nud_stop.Value;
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
            // With ShowCaption false, the group box shows no title.
            m_grp_caption.Text = ShowCaption ? Caption : "";
            m_txt_description.Text = Description;
        }

        public override string Caption
        {
            get
            {
                return "Master Expert";
            }
        }


        public override string Description
        {
            get
            {
                return "The \"Master Expert\" test transfers I2C messages in which each bit can be changed.\nThe purpose of this test is set each illegale sequence.";
            }
        }

    }
}

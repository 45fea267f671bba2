/*
 * Edits one setting of the master stress test case, its run time in seconds, through a
 * NumericUpDown limited to 1..3600. UpdateFormFromTestcase copies the stored time into the
 * control, and UpdateTestcaseFromForm copies it back and calls CheckTestcaseData. During both,
 * m_initialized is lowered so that the ValueChanged handler raises OnConfigChanged only for edits
 * made outside these loads.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.Properties;
using WeifenLuo.WinFormsUI.Docking;

namespace brabevex.I2cStudio
{
    public partial class NegativeTesterConfigControlMasterStress : NegativeTesterConfigControl
    {
        public NegativeTesterConfigControlMasterStress()
        {
            // The designer controls must exist before TextInit writes the caption and description
            // into them.
            InitializeComponent();
            TextInit();
        }

        public override string Caption
        {
            get
            {
                return "Master Stress";
            }
        }
        public override string Description
        {
            get {
                return "The \"master stress\" test transfers an I2C message again and again for the specified time period.\r\n"
                     + "\r\n"
                     + "The purpose of this test is to verify that an I2C slave can process all I2C messages even on a fully loaded I2C bus.\r\n"
                     + "\r\n"
                     + "Supported Directions: TX, RX";
            }
        }

        /// <summary>
        /// Hidden from the property grid and kept out of designer-generated code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo NegativeTester { get; set; }

        #region API

        public override void UpdateFormFromTestcase()
        {
            try
            {
                m_initialized = false;

                NegativeTesterTestCaseMasterStress test_case = (NegativeTesterTestCaseMasterStress)m_test_case;
                // A stored Time outside 1..3600 makes this assignment throw. For example, a stored
                // 5000 lands in the catch, which writes the control's current value back over it.
                m_nud_time.Value = test_case.Time;

                m_initialized = true;
            }
            catch
            {
                UpdateTestcaseFromForm();
            }
            finally
            {
                m_initialized = true;
            }
        }
        public override void SetDefaultValue()
        {
            // Defaults come from a new test case created by the current one. m_initialized is not
            // lowered here, so when it is already true a changed value reaches OnConfigChanged.
            NegativeTesterTestCaseMasterStress testcase = (NegativeTesterTestCaseMasterStress)m_test_case.CreateTestCase();
            m_nud_time.Value = testcase.Time;
        }

        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            if (m_test_case != null)
            {
                m_initialized = false;

                NegativeTesterTestCaseMasterStress test_case = (NegativeTesterTestCaseMasterStress)m_test_case;
                test_case.Time = (int)m_nud_time.Value;

                test_case.CheckTestcaseData();

                m_initialized = true;
            }
            return m_test_case;
        }


        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            NegativeTesterTestCaseMasterStress testcase = new NegativeTesterTestCaseMasterStress(negative_tester, tracer);
            // The new instance, bound to both boards, is passed to Clone on the current test case
            // and then replaces it, so m_test_case must already be set.
            m_test_case.Clone(testcase);

            m_test_case = testcase;
            return m_test_case;
        }



        public override NegativeTesterTestCase CreateTestCase()
        {
            // Returns a new default instance and leaves m_test_case unchanged.
            return new NegativeTesterTestCaseMasterStress();
        }

        #endregion

        #region Events

        private void m_nud_time_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized) return;

            OnConfigChanged();
        }

        #endregion

        #region Methods

        private void TextInit()
        {
            m_grp_caption.Text = ShowCaption ? Caption : "";
            m_txt_description.Text = Description;
        }

        #endregion
    }
}

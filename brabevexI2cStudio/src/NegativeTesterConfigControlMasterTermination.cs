/*
 * Edits a master termination test case by picking a start entry and a stop entry from two combo
 * boxes filled with the test case's termination strings. UpdateFormFromTestcase builds the lists
 * through InitForm, then loads the stored indices and range-checks them. UpdateTestcaseFromForm
 * writes the cached m_start_idx and m_stop_idx back. The two SelectedIndexChanged handlers keep
 * the start index no greater than the stop index. m_initialized keeps those handlers from acting
 * during programmatic loads.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.Properties;
using WeifenLuo.WinFormsUI.Docking;

namespace brabevex.I2cStudio
{
    public partial class NegativeTesterConfigControlMasterTermination : NegativeTesterConfigControl
    {
        #region fields


        // Index of combos
        private int m_start_idx = 0;
        private int m_stop_idx = -1;

        #endregion

        public NegativeTesterConfigControlMasterTermination()
        {
            InitializeComponent();
            TextInit();
        }

        public override string Caption
        {
            get
            {
                return "Master Termination";
            }
        }
        public override string Description
        {
            get {
                return "The \"master termination\" test transfers an I2C message with different terminations."
                     + "\r\n"
                     + "\r\n"
                     + "The purpose of this test is to verify that an I2C slave works reliable with different types of slopes.\r\n"
                     + "\r\n"
                     + "Supported Directions: TX, RX";
            }
        }

        public override void UpdateFormFromTestcase()
        {
            try
            {
                // The combos are filled first because the range checks below use their item counts
                // as upper bounds.
                InitForm();

                m_initialized = false;

                NegativeTesterTestCaseMasterTermination test_case = (NegativeTesterTestCaseMasterTermination)m_test_case;
                m_start_idx = test_case.StartTermIdx;
                m_stop_idx = test_case.StopTermIdx;

                // Each index goes to CheckIntInRange by reference with bounds 0..Count-1, and
                // SelectedIndex receives whatever value that call leaves.
                CheckIntInRange(ref m_start_idx, 0, m_cmb_start.Items.Count - 1);
                CheckIntInRange(ref m_stop_idx, 0, m_cmb_stop.Items.Count - 1);
                m_cmb_start.SelectedIndex = m_start_idx;
                m_cmb_stop.SelectedIndex = m_stop_idx;

                m_initialized = true;
            }
            catch
            {
                // On failure, the form's cached indices are pushed into the test case instead; the
                // finally block still restores m_initialized after this return.
                UpdateTestcaseFromForm();
                return;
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

                NegativeTesterTestCaseMasterTermination test_case = (NegativeTesterTestCaseMasterTermination)m_test_case;

                bool start_in_range = CheckIntInRange(ref m_start_idx, 0, m_cmb_start.Items.Count - 1);
                bool stop_in_range = CheckIntInRange(ref m_stop_idx, 0, m_cmb_stop.Items.Count - 1);
                // Both indices are written only when both checks pass; otherwise the test case
                // keeps its old indices, and CheckTestcaseData still runs.
                if (start_in_range && stop_in_range)
                {
                    test_case.StartTermIdx = m_start_idx;
                    test_case.StopTermIdx = m_stop_idx;
                }

                test_case.CheckTestcaseData();

                m_initialized = true;
            }
            return m_test_case;
        }

        public override void SetDefaultValue()
        {
            NegativeTesterTestCaseMasterTermination testcase = (NegativeTesterTestCaseMasterTermination)m_test_case.CreateTestCase();
            m_start_idx = testcase.StartTermIdx;
            m_stop_idx = testcase.StopTermIdx;
            CheckIntInRange(ref m_start_idx, 0, m_cmb_start.Items.Count - 1);
            CheckIntInRange(ref m_stop_idx, 0, m_cmb_stop.Items.Count - 1);
            // The stop index is copied first because selecting the start entry can rewrite
            // m_stop_idx. Take m_initialized true, combos at 0/0 and defaults 2/3: the start
            // handler pushes the stop combo to 2, and the stop handler then sets m_stop_idx to 2.
            // Reading the field afterwards would select 2 instead of 3.
            int stop_idx = m_stop_idx;
            m_cmb_start.SelectedIndex = m_start_idx;
            m_cmb_stop.SelectedIndex = stop_idx;
        }


        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            NegativeTesterTestCaseMasterTermination testcase = new NegativeTesterTestCaseMasterTermination(negative_tester, tracer);
            // m_test_case must exist here; the new instance bound to both boards is passed to its
            // Clone before it takes the old one's place.
            m_test_case.Clone(testcase);

            m_test_case = testcase;
            return m_test_case;
        }

        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterTermination();
        }

        #region Events

        private void m_cmb_start_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_initialized) return;

            // Moving start above stop drags stop up to match. Setting the stop combo re-enters its
            // handler, which updates m_stop_idx and raises OnConfigChanged itself, so one such
            // edit raises the event twice.
            if (m_cmb_start.SelectedIndex > m_cmb_stop.SelectedIndex)
                m_cmb_stop.SelectedIndex = m_cmb_start.SelectedIndex;

            m_start_idx = m_cmb_start.SelectedIndex;
            OnConfigChanged();
        }


        private void m_cmb_stop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_initialized) return;

            // Mirror rule: moving stop below start pulls start down, again through the other
            // handler.
            if (m_cmb_stop.SelectedIndex < m_cmb_start.SelectedIndex)
                m_cmb_start.SelectedIndex = m_cmb_stop.SelectedIndex;

            m_stop_idx = m_cmb_stop.SelectedIndex;
            OnConfigChanged();
        }

        #endregion

        #region Methods

        private void InitForm()
        {
            NegativeTesterTestCaseMasterTermination test_case = (NegativeTesterTestCaseMasterTermination)m_test_case;

            // The lists are built only while the start combo holds at most one entry. A
            // single-entry list, including the placeholder, is therefore rebuilt on each call.
            if (m_cmb_start.Items.Count <= 1)
            {
                m_cmb_start.Items.Clear();
                m_cmb_stop.Items.Clear();

                // count is the last index and the loop includes it. For example, four termination
                // values give indices 0..3 and four entries per combo, while an empty array gives
                // -1 and one placeholder.
                int count = test_case.TerminationValues.Length - 1;
                if (count >= 0)
                {
                    for (int idx = 0; idx <= count; idx++)
                    {
                        string value = test_case.GetTerminationString(idx);
                        m_cmb_start.Items.Add(value);
                        m_cmb_stop.Items.Add(value);
                    }
                }
                else
                {
                    m_cmb_start.Items.Add("0 Ohm");
                    m_cmb_stop.Items.Add("0 Ohm");
                }
            }
        }

        private void TextInit()
        {
            // Private and called only from the constructor, so the caption follows ShowCaption as
            // it was at construction.
            m_grp_caption.Text = ShowCaption ? Caption : "";
            m_txt_description.Text = Description;
        }

        #endregion
    }
}

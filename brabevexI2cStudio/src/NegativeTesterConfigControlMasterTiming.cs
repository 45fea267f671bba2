/*
 * Edits the four bitrate flags of a master-timing test case: UpdateFormFromTestcase copies them
 * into the checkboxes, UpdateTestcaseFromForm copies them back and checks the data, and
 * SetDefaultValue shows the flags of a fresh test case. While UpdateFormFromTestcase sets the
 * checkboxes, m_initialized is false, so m_chk_CheckedChanged raises OnConfigChanged only for
 * other changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Configuration of the "master timing" test: the bitrates the test runs at.
    /// </summary>
    public class NegativeTesterConfigControlMasterTiming : NegativeTesterConfigControl
    {
        private GroupBox m_grp_caption;
        private TableLayoutPanel m_tlp_panel;
        private CheckBox m_chk_100khz;
        private CheckBox m_chk_400khz;
        private CheckBox m_chk_1000khz;
        private CheckBox m_chk_1700khz;
        private TextBox m_txt_description;

        public NegativeTesterConfigControlMasterTiming()
        {
            InitializeComponent();
            TextInit();
        }

        public override string Caption
        {
            get { return "Master Timing"; }
        }

        public override string Description
        {
            get
            {
                return "The \"master timing\" test transfers I2C messages to the I2C bus with the shortest timing (t_LOW, t_HIGH, t_HD;DAT, t_SU;DAT) "
                     + "that the I2C specification allows for the selected bitrates.\r\n\r\n"
                     + "The purpose of this test is to verify that an I2C slave works at the limits of the specification.\r\n\r\n"
                     + "Supported Directions: TX, RX";
            }
        }

        /// <summary>
        /// Hidden from the property grid and not written into InitializeComponent by the designer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo NegativeTester { get; set; }

        public override void UpdateFormFromTestcase()
        {
            try
            {
                // Keeps the Checked assignments below, which fire CheckedChanged, from raising
                // OnConfigChanged; the finally block sets it again even when reading fails.
                m_initialized = false;

                NegativeTesterTestCaseMasterTiming test_case = (NegativeTesterTestCaseMasterTiming)m_test_case;
                m_chk_100khz.Checked = test_case.Enable100Khz;
                m_chk_400khz.Checked = test_case.Enable400Khz;
                m_chk_1000khz.Checked = test_case.Enable1000Khz;
                m_chk_1700khz.Checked = test_case.Enable1700Hhz;
            }
            catch
            {
                // Reading failed, e.g. with a null m_test_case, whose cast passes but whose first
                // property read throws; the form values are then written to the test case instead,
                // a step UpdateTestcaseFromForm skips for null.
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

                NegativeTesterTestCaseMasterTiming test_case = (NegativeTesterTestCaseMasterTiming)m_test_case;
                test_case.Enable100Khz = m_chk_100khz.Checked;
                test_case.Enable400Khz = m_chk_400khz.Checked;
                test_case.Enable1000Khz = m_chk_1000khz.Checked;
                test_case.Enable1700Hhz = m_chk_1700khz.Checked;
                test_case.CheckTestcaseData();

                m_initialized = true;
            }
            return m_test_case;
        }

        public override void SetDefaultValue()
        {
            // Defaults come from a new test case, and m_test_case stays unchanged. m_initialized
            // is not cleared here, so each checkbox whose value changes can raise OnConfigChanged.
            NegativeTesterTestCaseMasterTiming testcase = (NegativeTesterTestCaseMasterTiming)m_test_case.CreateTestCase();
            m_chk_100khz.Checked = testcase.Enable100Khz;
            m_chk_400khz.Checked = testcase.Enable400Khz;
            m_chk_1000khz.Checked = testcase.Enable1000Khz;
            m_chk_1700khz.Checked = testcase.Enable1700Hhz;
        }

        public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            NegativeTesterTestCaseMasterTiming testcase = new NegativeTesterTestCaseMasterTiming(negative_tester, tracer);
            // The board-bound instance is passed to Clone of the current test case and then
            // replaces it, so later form updates reach the instance that runs.
            m_test_case.Clone(testcase);
            m_test_case = testcase;
            return m_test_case;
        }

        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterTiming();
        }

        private void m_chk_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_initialized) return;

            OnConfigChanged();
        }

        private void TextInit()
        {
            // The group box title stays empty when ShowCaption is false.
            m_grp_caption.Text = ShowCaption ? Caption : "";
            m_txt_description.Text = Description;
        }

        /// <summary>
        /// The checkboxes sit in column 0, rows 0 to 3, and the read-only description sits in
        /// column 1 across all four rows. Column 1 takes the remaining width, and all four
        /// checkboxes share m_chk_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grp_caption = new System.Windows.Forms.GroupBox();
            this.m_tlp_panel = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_100khz = new System.Windows.Forms.CheckBox();
            this.m_chk_400khz = new System.Windows.Forms.CheckBox();
            this.m_chk_1000khz = new System.Windows.Forms.CheckBox();
            this.m_chk_1700khz = new System.Windows.Forms.CheckBox();
            this.m_txt_description = new System.Windows.Forms.TextBox();
            this.m_grp_caption.SuspendLayout();
            this.m_tlp_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grp_caption
            // 
            this.m_grp_caption.Controls.Add(this.m_tlp_panel);
            this.m_grp_caption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_caption.Name = "m_grp_caption";
            this.m_grp_caption.Size = new System.Drawing.Size(600, 150);
            this.m_grp_caption.TabIndex = 0;
            this.m_grp_caption.TabStop = false;
            this.m_grp_caption.Text = "caption";
            // 
            // m_tlp_panel
            // 
            this.m_tlp_panel.ColumnCount = 2;
            this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_panel.Controls.Add(this.m_chk_100khz, 0, 0);
            this.m_tlp_panel.Controls.Add(this.m_chk_400khz, 0, 1);
            this.m_tlp_panel.Controls.Add(this.m_chk_1000khz, 0, 2);
            this.m_tlp_panel.Controls.Add(this.m_chk_1700khz, 0, 3);
            this.m_tlp_panel.Controls.Add(this.m_txt_description, 1, 0);
            this.m_tlp_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_panel.Name = "m_tlp_panel";
            this.m_tlp_panel.RowCount = 4;
            this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_panel.TabIndex = 0;
            // 
            // m_chk_100khz .. m_chk_1700khz
            // 
            this.m_chk_100khz.AutoSize = true;
            this.m_chk_100khz.Name = "m_chk_100khz";
            this.m_chk_100khz.Text = "100 kHz";
            this.m_chk_100khz.CheckedChanged += new System.EventHandler(this.m_chk_CheckedChanged);
            this.m_chk_400khz.AutoSize = true;
            this.m_chk_400khz.Name = "m_chk_400khz";
            this.m_chk_400khz.Text = "400 kHz";
            this.m_chk_400khz.CheckedChanged += new System.EventHandler(this.m_chk_CheckedChanged);
            this.m_chk_1000khz.AutoSize = true;
            this.m_chk_1000khz.Name = "m_chk_1000khz";
            this.m_chk_1000khz.Text = "1000 kHz";
            this.m_chk_1000khz.CheckedChanged += new System.EventHandler(this.m_chk_CheckedChanged);
            this.m_chk_1700khz.AutoSize = true;
            this.m_chk_1700khz.Name = "m_chk_1700khz";
            this.m_chk_1700khz.Text = "1700 kHz";
            this.m_chk_1700khz.CheckedChanged += new System.EventHandler(this.m_chk_CheckedChanged);
            // 
            // m_txt_description
            // 
            this.m_txt_description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_description.Multiline = true;
            this.m_txt_description.Name = "m_txt_description";
            this.m_txt_description.ReadOnly = true;
            this.m_tlp_panel.SetRowSpan(this.m_txt_description, 4);
            this.m_txt_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txt_description.TabIndex = 4;
            // 
            // NegativeTesterConfigControlMasterTiming
            // 
            this.AutoSize = false;
            this.Controls.Add(this.m_grp_caption);
            this.Name = "NegativeTesterConfigControlMasterTiming";
            this.Size = new System.Drawing.Size(600, 150);
            this.m_grp_caption.ResumeLayout(false);
            this.m_tlp_panel.ResumeLayout(false);
            this.m_tlp_panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a WinForms panel that edits the start, stop and step byte counts of a master-data negative
 * test case, held in the inherited m_test_case. UpdateFormFromTestcase copies the limits and
 * values from the test case into three NumericUpDown boxes, and UpdateTestcaseFromForm writes the
 * boxes back and calls CheckTestcaseData. The inherited m_initialized flag gates the ValueChanged
 * handlers: while it is false, changes made in code neither adjust start and stop against each
 * other nor raise OnConfigChanged. CreateTestCase with boards replaces m_test_case with a new
 * instance that receives the old one's settings through Clone, so a test case must already be
 * assigned.
 */
namespace brabevex.I2cStudio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using brabevex.I2cStudio.Properties;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// The start, stop and step boxes are public fields, so other code can set them directly, and
    /// such writes run the same ValueChanged handlers as user edits.
    /// </summary>
    public class NegativeTesterConfigControlMasterData : NegativeTesterConfigControl
    {
        private IContainer components;
        private GroupBox m_grp_caption;
        private TableLayoutPanel m_tlp_panel;
        private TextBox m_txt_description;
        public NumericUpDown m_nud_start;
        private Label m_lbl_stop;
        private Label m_lbl_start;
        public NumericUpDown m_nud_stop;
        private Label m_lbl_step;
        public NumericUpDown m_nud_step;
        private Panel m_pnl_seperator0;
        private Panel m_pnl_label2;
        private Panel m_pnl_label1;
        private Panel m_pnl_label0;

        public NegativeTesterConfigControlMasterData()
        {
            // InitializeComponent must run first, because TextInit writes into the group box and
            // text box it creates.
            this.InitializeComponent();
            this.TextInit();
        }

        public override string Caption =>
            "Master Data";

        public override string Description =>
            "The \"master data\" test transfers I2C messages with different lengths to the I2C bus.\r\nWarning:\r\nA master receiver transfer with a length of zero bytes works only with special I2C slaves. Most other I2C slaves will hold the SDA line low after this test.\r\n\r\nSupported Directions: TX, RX";

        /// <summary>
        /// Hidden from the designer, so it is neither shown nor serialized.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override brabevex.I2cApi.DotNet.HardwareInfo NegativeTester { get; set; }

        public override void UpdateFormFromTestcase()
        {
            try
            {
                // The handlers below act only while m_initialized is true, so filling the controls here
                // neither reorders start and stop nor raises OnConfigChanged.
                this.m_initialized = false;
                // If m_test_case is null or of another type, the cast or the limit lookup throws,
                // and the catch block below takes over.
                NegativeTesterTestCaseMasterData testCase = (NegativeTesterTestCaseMasterData) m_test_case;
                NegativeTesterTestCaseMasterData configMinValue = (NegativeTesterTestCaseMasterData) testCase.ConfigMinValue ;
                NegativeTesterTestCaseMasterData configMaxValue = (NegativeTesterTestCaseMasterData) testCase.ConfigMaxValue;
                // Limits are set before values because NumericUpDown throws when Value lies
                // outside Minimum..Maximum.
                this.m_nud_start.Minimum = configMinValue.Start;
                this.m_nud_stop.Minimum = configMinValue.Stop;
                this.m_nud_step.Minimum = configMinValue.Step;
                this.m_nud_start.Maximum = configMaxValue.Start;
                this.m_nud_stop.Maximum = configMaxValue.Stop;
                this.m_nud_step.Maximum = configMaxValue.Step;
                // The values are applied in the order start, stop, step while the handlers are
                // off, so a stored start above stop is shown unchanged.
                this.m_nud_start.Value = testCase.Start;
                this.m_nud_stop.Value = testCase.Stop;
                this.m_nud_step.Value = testCase.Step;
            }
            catch
            {
                // On any failure, such as a stored value outside the limits, the form's current
                // values are written back into the test case instead.
                this.UpdateTestcaseFromForm();
            }
            finally
            {
                this.m_initialized = true;
            }
        }

        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            // Without a test case nothing is written and null is returned.
            if (m_test_case != null)
            {
                this.m_initialized = false;
                NegativeTesterTestCaseMasterData testCase = (NegativeTesterTestCaseMasterData) m_test_case;
                // The designer caps each box at 0xFFFF, so the decimal-to-int casts cannot
                // overflow.
                testCase.Start = (int) this.m_nud_start.Value;
                testCase.Stop = (int) this.m_nud_stop.Value;
                testCase.Step = (int) this.m_nud_step.Value;
                testCase.CheckTestcaseData();
                this.m_initialized = true;
            }
            // Returns the same object the control holds, not a copy.
            return m_test_case;
        }

        public override void SetDefaultValue()
        {
            // The handlers stay live here, so the defaults are reordered and reported like user
            // edits. They must lie within the current limits.
            NegativeTesterTestCaseMasterData testCase = (NegativeTesterTestCaseMasterData) m_test_case.CreateTestCase();
            // Start is set before stop. With a current stop of 5 and defaults start 10, stop 20,
            // setting start to 10 first pushes stop to 10, and then stop becomes 20.
            this.m_nud_start.Value = testCase.Start;
            this.m_nud_stop.Value = testCase.Stop;
            this.m_nud_step.Value = testCase.Step;
        }

        /// <summary>
        /// The boards go to the new instance's constructor, and the other settings come from the
        /// test case it replaces.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase(brabevex.I2cApi.DotNet.Board negative_tester, brabevex.I2cApi.DotNet.Board tracer)
        {
            NegativeTesterTestCaseMasterData testCase = new NegativeTesterTestCaseMasterData(negative_tester, tracer);
            // Requires m_test_case to be non-null.
            m_test_case.Clone(testCase);
            m_test_case = testCase;
            return m_test_case;
        }

        /// <summary>
        /// Builds a fresh default instance without touching m_test_case; SetDefaultValue reads its
        /// defaults from this instance.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase()
        {
            return new NegativeTesterTestCaseMasterData();
        }

        private void m_nud_start_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_initialized)
            {
                // Keeps start <= stop. With stop 5, raising start from 3 to 10 sets stop to 10.
                // That change runs the stop handler too, so one edit raises OnConfigChanged twice.
                if (this.m_nud_start.Value > this.m_nud_stop.Value)
                {
                    this.m_nud_stop.Value = this.m_nud_start.Value;
                }
                this.OnConfigChanged();
            }
        }

        private void m_nud_stop_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_initialized)
            {
                // Same rule from the other side: lowering stop below start pulls start down to it.
                if (this.m_nud_stop.Value < this.m_nud_start.Value)
                {
                    // Setting start here runs the start handler again. Its check then finds start
                    // equal to stop and only raises OnConfigChanged, so the two handlers cannot
                    // loop.
                    this.m_nud_start.Value = this.m_nud_stop.Value;
                }
                this.OnConfigChanged();
            }
        }

        /// <summary>
        /// Step is independent of start and stop, so only the change notice is raised.
        /// </summary>
        private void m_nud_step_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_initialized)
            {
                this.OnConfigChanged();
            }
        }

        private void TextInit()
        {
            // ShowCaption is read only once, at construction, so changing it later does not update
            // the group box title.
            this.m_grp_caption.Text = this.ShowCaption ? this.Caption : "";
            this.m_txt_description.Text = this.Description;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column grid. Column 0 holds the label panels, column 1 holds the start,
        /// stop and step boxes, and column 2 holds the read-only description spanning the first
        /// three rows. Row 3 holds a separator spanning all three columns. Each box is capped at
        /// 0xFFFF and starts at 1. Only step has a designer minimum of 1; UpdateFormFromTestcase
        /// later replaces these limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grp_caption = new GroupBox();
            this.m_tlp_panel = new TableLayoutPanel();
            this.m_pnl_label2 = new Panel();
            this.m_lbl_step = new Label();
            this.m_pnl_label1 = new Panel();
            this.m_lbl_stop = new Label();
            this.m_pnl_label0 = new Panel();
            this.m_lbl_start = new Label();
            this.m_pnl_seperator0 = new Panel();
            this.m_nud_step = new NumericUpDown();
            this.m_nud_start = new NumericUpDown();
            this.m_nud_stop = new NumericUpDown();
            this.m_txt_description = new TextBox();
            this.m_grp_caption.SuspendLayout();
            this.m_tlp_panel.SuspendLayout();
            this.m_pnl_label2.SuspendLayout();
            this.m_pnl_label1.SuspendLayout();
            this.m_pnl_label0.SuspendLayout();
            this.m_nud_step.BeginInit();
            this.m_nud_start.BeginInit();
            this.m_nud_stop.BeginInit();
            base.SuspendLayout();
            this.m_grp_caption.AutoSize = true;
            this.m_grp_caption.Controls.Add(this.m_tlp_panel);
            this.m_grp_caption.Dock = DockStyle.Fill;
            this.m_grp_caption.Location = new Point(0, 0);
            this.m_grp_caption.Margin = new Padding(4);
            this.m_grp_caption.Name = "m_grp_caption";
            this.m_grp_caption.Padding = new Padding(4);
            this.m_grp_caption.Size = new Size(600, 150);
            this.m_grp_caption.TabIndex = 0;
            this.m_grp_caption.TabStop = false;
            this.m_grp_caption.Text = "caption";
            this.m_tlp_panel.AutoSize = true;
            this.m_tlp_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_tlp_panel.ColumnCount = 3;
            this.m_tlp_panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
            this.m_tlp_panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
            this.m_tlp_panel.ColumnStyles.Add(new ColumnStyle());
            this.m_tlp_panel.Controls.Add(this.m_pnl_label2, 0, 2);
            this.m_tlp_panel.Controls.Add(this.m_pnl_label1, 0, 1);
            this.m_tlp_panel.Controls.Add(this.m_pnl_label0, 0, 0);
            this.m_tlp_panel.Controls.Add(this.m_pnl_seperator0, 0, 3);
            this.m_tlp_panel.Controls.Add(this.m_nud_step, 1, 2);
            this.m_tlp_panel.Controls.Add(this.m_nud_start, 1, 0);
            this.m_tlp_panel.Controls.Add(this.m_nud_stop, 1, 1);
            this.m_tlp_panel.Controls.Add(this.m_txt_description, 2, 0);
            this.m_tlp_panel.Dock = DockStyle.Fill;
            this.m_tlp_panel.Location = new Point(4, 0x13);
            this.m_tlp_panel.Margin = new Padding(4);
            this.m_tlp_panel.Name = "m_tlp_panel";
            this.m_tlp_panel.RowCount = 5;
            this.m_tlp_panel.RowStyles.Add(new RowStyle());
            this.m_tlp_panel.RowStyles.Add(new RowStyle());
            this.m_tlp_panel.RowStyles.Add(new RowStyle());
            this.m_tlp_panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.m_tlp_panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.m_tlp_panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.m_tlp_panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.m_tlp_panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.m_tlp_panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.m_tlp_panel.Size = new Size(0x250, 0x7f);
            this.m_tlp_panel.TabIndex = 2;
            this.m_pnl_label2.AutoSize = true;
            this.m_pnl_label2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_pnl_label2.BackgroundImage = Resources.master__background_color_gradient1;
            this.m_pnl_label2.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_pnl_label2.Controls.Add(this.m_lbl_step);
            this.m_pnl_label2.Dock = DockStyle.Fill;
            this.m_pnl_label2.Location = new Point(0, 0x3d);
            this.m_pnl_label2.Margin = new Padding(0, 1, 1, 0);
            this.m_pnl_label2.Name = "m_pnl_label2";
            this.m_pnl_label2.Size = new Size(0x77, 0x1d);
            this.m_pnl_label2.TabIndex = 0x18;
            this.m_lbl_step.Anchor = AnchorStyles.Left;
            this.m_lbl_step.AutoSize = true;
            this.m_lbl_step.BackColor = Color.Transparent;
            this.m_lbl_step.ImeMode = ImeMode.NoControl;
            this.m_lbl_step.Location = new Point(13, 8);
            this.m_lbl_step.Margin = new Padding(4, 0, 4, 0);
            this.m_lbl_step.MinimumSize = new Size(0x5d, 0);
            this.m_lbl_step.Name = "m_lbl_step";
            this.m_lbl_step.Size = new Size(0x5d, 0x11);
            this.m_lbl_step.TabIndex = 2;
            this.m_lbl_step.Text = "Step (Bytes)";
            this.m_pnl_label1.AutoSize = true;
            this.m_pnl_label1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_pnl_label1.BackColor = Color.Transparent;
            this.m_pnl_label1.BackgroundImage = Resources.master__background_color_gradient1;
            this.m_pnl_label1.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_pnl_label1.Controls.Add(this.m_lbl_stop);
            this.m_pnl_label1.Dock = DockStyle.Fill;
            this.m_pnl_label1.Location = new Point(0, 0x1f);
            this.m_pnl_label1.Margin = new Padding(0, 1, 1, 0);
            this.m_pnl_label1.Name = "m_pnl_label1";
            this.m_pnl_label1.Size = new Size(0x77, 0x1d);
            this.m_pnl_label1.TabIndex = 0x17;
            this.m_lbl_stop.Anchor = AnchorStyles.Left;
            this.m_lbl_stop.AutoSize = true;
            this.m_lbl_stop.ImeMode = ImeMode.NoControl;
            this.m_lbl_stop.Location = new Point(13, 5);
            this.m_lbl_stop.Margin = new Padding(4, 0, 4, 0);
            this.m_lbl_stop.MinimumSize = new Size(0x5d, 0);
            this.m_lbl_stop.Name = "m_lbl_stop";
            this.m_lbl_stop.Size = new Size(0x5d, 0x11);
            this.m_lbl_stop.TabIndex = 1;
            this.m_lbl_stop.Text = "Stop (Bytes)";
            this.m_pnl_label0.AutoSize = true;
            this.m_pnl_label0.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_pnl_label0.BackColor = Color.Transparent;
            this.m_pnl_label0.BackgroundImage = Resources.master__background_color_gradient1;
            this.m_pnl_label0.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_pnl_label0.Controls.Add(this.m_lbl_start);
            this.m_pnl_label0.Dock = DockStyle.Fill;
            this.m_pnl_label0.Location = new Point(0, 1);
            this.m_pnl_label0.Margin = new Padding(0, 1, 1, 0);
            this.m_pnl_label0.Name = "m_pnl_label0";
            this.m_pnl_label0.Size = new Size(0x77, 0x1d);
            this.m_pnl_label0.TabIndex = 0x16;
            this.m_lbl_start.Anchor = AnchorStyles.Left;
            this.m_lbl_start.AutoSize = true;
            this.m_lbl_start.ImeMode = ImeMode.NoControl;
            this.m_lbl_start.Location = new Point(13, 6);
            this.m_lbl_start.Margin = new Padding(4, 0, 4, 0);
            this.m_lbl_start.MinimumSize = new Size(0x5d, 0);
            this.m_lbl_start.Name = "m_lbl_start";
            this.m_lbl_start.Size = new Size(0x5d, 0x11);
            this.m_lbl_start.TabIndex = 0;
            this.m_lbl_start.Text = "Start (Bytes)";
            this.m_pnl_seperator0.AutoSize = true;
            this.m_pnl_seperator0.BackgroundImage = Resources.master__background_color_gradient1;
            this.m_pnl_seperator0.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_tlp_panel.SetColumnSpan(this.m_pnl_seperator0, 3);
            this.m_pnl_seperator0.Dock = DockStyle.Fill;
            this.m_pnl_seperator0.Location = new Point(3, 0x5d);
            this.m_pnl_seperator0.Name = "m_pnl_seperator0";
            this.m_pnl_seperator0.Size = new Size(0x24a, 4);
            this.m_pnl_seperator0.TabIndex = 14;
            this.m_nud_step.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_nud_step.AutoSize = true;
            this.m_nud_step.Location = new Point(0x7c, 0x40);
            this.m_nud_step.Margin = new Padding(4);
            this.m_nud_step.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.m_nud_step.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_nud_step.MinimumSize = new Size(0x6b, 0);
            this.m_nud_step.Name = "m_nud_step";
            this.m_nud_step.Size = new Size(0x70, 0x16);
            this.m_nud_step.TabIndex = 5;
            this.m_nud_step.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_nud_step.ValueChanged += new EventHandler(this.m_nud_step_ValueChanged);
            this.m_nud_start.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_nud_start.AutoSize = true;
            this.m_nud_start.Location = new Point(0x7c, 4);
            this.m_nud_start.Margin = new Padding(4);
            this.m_nud_start.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.m_nud_start.MinimumSize = new Size(0x6b, 0);
            this.m_nud_start.Name = "m_nud_start";
            this.m_nud_start.Size = new Size(0x70, 0x16);
            this.m_nud_start.TabIndex = 3;
            this.m_nud_start.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_nud_start.ValueChanged += new EventHandler(this.m_nud_start_ValueChanged);
            this.m_nud_stop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_nud_stop.AutoSize = true;
            this.m_nud_stop.Location = new Point(0x7c, 0x22);
            this.m_nud_stop.Margin = new Padding(4);
            this.m_nud_stop.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.m_nud_stop.MinimumSize = new Size(0x6b, 0);
            this.m_nud_stop.Name = "m_nud_stop";
            this.m_nud_stop.Size = new Size(0x70, 0x16);
            this.m_nud_stop.TabIndex = 4;
            this.m_nud_stop.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_nud_stop.ValueChanged += new EventHandler(this.m_nud_stop_ValueChanged);
            this.m_txt_description.Dock = DockStyle.Fill;
            this.m_txt_description.Location = new Point(0xf4, 4);
            this.m_txt_description.Margin = new Padding(4);
            this.m_txt_description.Multiline = true;
            this.m_txt_description.Name = "m_txt_description";
            this.m_txt_description.ReadOnly = true;
            this.m_tlp_panel.SetRowSpan(this.m_txt_description, 3);
            this.m_txt_description.ScrollBars = ScrollBars.Vertical;
            this.m_txt_description.Size = new Size(0x158, 0x52);
            this.m_txt_description.TabIndex = 7;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoSize = false;
            base.Controls.Add(this.m_grp_caption);
            base.Margin = new Padding(5);
            base.Name = "NegativeTesterConfigControlMasterData";
            base.Size = new Size(600, 150);
            this.m_grp_caption.ResumeLayout(false);
            this.m_grp_caption.PerformLayout();
            this.m_tlp_panel.ResumeLayout(false);
            this.m_tlp_panel.PerformLayout();
            this.m_pnl_label2.ResumeLayout(false);
            this.m_pnl_label2.PerformLayout();
            this.m_pnl_label1.ResumeLayout(false);
            this.m_pnl_label1.PerformLayout();
            this.m_pnl_label0.ResumeLayout(false);
            this.m_pnl_label0.PerformLayout();
            this.m_nud_step.EndInit();
            this.m_nud_start.EndInit();
            this.m_nud_stop.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

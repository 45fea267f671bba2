/*
 * A WinForms user control edits the start, stop and step bitrates of a master speed test case in
 * three NumericUpDown boxes. UpdateFormFromTestcase copies the case's limits and values into the
 * boxes, and UpdateTestcaseFromForm writes the box values back and then calls CheckTestcaseData.
 * The m_initialized flag is shared by these methods and the ValueChanged handlers. It is cleared
 * during bulk loads so the handlers stay quiet. While it is set, the handlers keep start no higher
 * than stop and raise OnConfigChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{ 
    public class NegativeTesterConfigControlMasterSpeed : NegativeTesterConfigControl
    {
        public NegativeTesterConfigControlMasterSpeed()
        {
            // InitializeComponent has to come first, because TextInit writes to the group box and
            // the description box, which stay null until they are created there.
            InitializeComponent();
     
            TextInit();
        }

        /// <summary>
        /// This is shown as the group box title only when ShowCaption is true; see TextInit.
        /// </summary>
        public override string Caption
        {
            get
            {
                return "Master Speed";
            }
        }

        /// <summary>
        /// This fills the read-only multiline text box to the right of the three value boxes.
        /// </summary>
        public override string Description
        {
            get
            {
                return "The \"master speed\" test transfers an I2C message with different bitrates.\r\n\r\nThe purpose of this test is to verify that an I2C slave supports the specified bitrates.\r\n\r\nSupported Directions: TX, RX";
            }
        }

        /// <summary>
        /// The attributes keep this property out of the designer's property grid and out of the
        /// code the designer generates.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override brabevex.I2cApi.DotNet.HardwareInfo NegativeTester
        {
            get;
            set;
        }

        public override void UpdateFormFromTestcase()
        {
            try
            {
                // Handlers are muted while loading, so setting limits and values neither reorders
                // start and stop nor raises change notifications.
                m_initialized = false;

                NegativeTesterTestCaseMasterSpeed tc = (NegativeTesterTestCaseMasterSpeed)m_test_case;

                NegativeTesterTestCaseMasterSpeed cfg_min = (NegativeTesterTestCaseMasterSpeed)tc.ConfigMinValue;
                NegativeTesterTestCaseMasterSpeed cfg_max = (NegativeTesterTestCaseMasterSpeed)tc.ConfigMaxValue;

                // Limits go in before values, because a NumericUpDown rejects a Value outside its
                // Minimum and Maximum.
                m_nud_start.Minimum = cfg_min.Start;
                m_nud_stop.Minimum = cfg_min.Stop;
                m_nud_step.Minimum = cfg_min.Step;

                m_nud_start.Maximum = cfg_max.Start;
                m_nud_stop.Maximum = cfg_max.Stop;
                m_nud_step.Maximum = cfg_max.Step;

                m_nud_start.Value = tc.Start;
                m_nud_stop.Value = tc.Stop;
                m_nud_step.Value = tc.Step;

                m_initialized = true;
            }
            catch
            {
                // If a stored value falls outside the limits or a cast fails, the current control
                // values are written back into the test case instead.
                UpdateTestcaseFromForm();
            }
            finally
            {
                // Handlers come back on even if the write-back throws.
                m_initialized = true;
            }
        }

        public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            // With no test case nothing is written and null is returned.
            if (m_test_case != null)
            {
                m_initialized = false;

                NegativeTesterTestCaseMasterSpeed tc = (NegativeTesterTestCaseMasterSpeed)m_test_case;

                // The casts from decimal to int drop any fraction. The boxes show no decimal
                // places, and their ranges fit in an int.
                tc.Start = (int)m_nud_start.Value;
                tc.Stop = (int)m_nud_stop.Value;
                tc.Step = (int)m_nud_step.Value;

                // This check runs only after all three fields are written, so it sees the full
                // start, stop and step combination rather than one field at a time.
                tc.CheckTestcaseData();

                m_initialized = true;
            }
            return m_test_case;
        }

        public override void SetDefaultValue()
        {
            // Handlers stay live here, so each assignment may push start or stop and raises a
            // change notification. Start is set first, so a default start above the current stop
            // pushes stop up before stop gets its own default.
            NegativeTesterTestCaseMasterSpeed tc = (NegativeTesterTestCaseMasterSpeed)(m_test_case.CreateTestCase());

            m_nud_start.Value = tc.Start;
            m_nud_stop.Value = tc.Stop;
            m_nud_step.Value = tc.Step;
        }

        public override NegativeTesterTestCase CreateTestCase(brabevex.I2cApi.DotNet.Board negative_tester, brabevex.I2cApi.DotNet.Board tracer)
        {
            NegativeTesterTestCaseMasterSpeed tc = new NegativeTesterTestCaseMasterSpeed(negative_tester, tracer);
            // The new case, bound to the given boards, replaces the edited one after being passed
            // to its Clone.
            m_test_case.Clone(tc);
            // From here on, the bound case is what the Update methods read and write.
            m_test_case = tc;

            return m_test_case;
        }

        /// <summary>
        /// Unbound case, used here only to read default values.
        /// </summary>
        public override NegativeTesterTestCase CreateTestCase()
        {
            NegativeTesterTestCaseMasterSpeed tc = new NegativeTesterTestCaseMasterSpeed();

            return tc;
        }

        private void m_nud_start_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
                return;

            // Raising stop fires its handler too, so one edit here gives two change notifications.
            if (m_nud_start.Value > m_nud_stop.Value)
                m_nud_stop.Value = m_nud_start.Value;

            OnConfigChanged();
        }

        private void m_nud_stop_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
                return;

            // Example: start is 50,000 and the user lowers stop to 30,000. Start is pulled down to
            // 30,000. Start's handler then finds start no higher than stop, so it only raises a
            // notification. The two handlers therefore bounce at most once.
            if (m_nud_stop.Value < m_nud_start.Value)
                m_nud_start.Value = m_nud_stop.Value;

            OnConfigChanged();
        }

        private void m_nud_step_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initialized)
                return;

            // Step has no link to start or stop, so it only raises a notification.
            OnConfigChanged();
        }

        private void TextInit()
        {
            // When ShowCaption is false, the group box title is left empty.
            m_grp_caption.Text = ShowCaption ? Caption : "";
            m_txt_description.Text = Description;
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls in Controls are disposed by base.Dispose. This branch only covers the
            // components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox m_grp_caption;
        private System.Windows.Forms.TableLayoutPanel m_tlp_panel;
        private System.Windows.Forms.Label m_lbl_start;
        private System.Windows.Forms.NumericUpDown m_nud_start;
        private System.Windows.Forms.Label m_lbl_stop;
        private System.Windows.Forms.NumericUpDown m_nud_stop;
        private System.Windows.Forms.Label m_lbl_step;
        private System.Windows.Forms.NumericUpDown m_nud_step;
        private System.Windows.Forms.TextBox m_txt_description;
        private System.Windows.Forms.Panel m_pnl_seperator0;
        private System.Windows.Forms.Panel m_pnl_label0;
        private System.Windows.Forms.Panel m_pnl_label2;
        private System.Windows.Forms.Panel m_pnl_label1;

        /// <summary>
        /// Builds a group box that fills the control and holds a table with 3 columns and 5 rows.
        /// Column 0 holds the labels, column 1 holds the start, stop and step boxes, and column 2
        /// holds the description across rows 0 to 2. Row 3 is a 10-pixel separator across all
        /// columns. The designer sets start to 50,000, stop to 400,000 and step to 50,000. These
        /// values, and the limits, are replaced once UpdateFormFromTestcase runs. Each handler is
        /// attached after its box's Value is set, so building the control raises no change events.
        /// </summary>
        private void InitializeComponent()
        {
            m_grp_caption = new System.Windows.Forms.GroupBox();
            m_tlp_panel = new System.Windows.Forms.TableLayoutPanel();
            m_pnl_label0 = new System.Windows.Forms.Panel();
            m_lbl_start = new System.Windows.Forms.Label();
            m_pnl_label2 = new System.Windows.Forms.Panel();
            m_lbl_step = new System.Windows.Forms.Label();
            m_pnl_label1 = new System.Windows.Forms.Panel();
            m_lbl_stop = new System.Windows.Forms.Label();
            m_pnl_seperator0 = new System.Windows.Forms.Panel();
            m_txt_description = new System.Windows.Forms.TextBox();
            m_nud_start = new System.Windows.Forms.NumericUpDown();
            m_nud_stop = new System.Windows.Forms.NumericUpDown();
            m_nud_step = new System.Windows.Forms.NumericUpDown();
            m_grp_caption.SuspendLayout();
            m_tlp_panel.SuspendLayout();
            m_pnl_label0.SuspendLayout();
            m_pnl_label2.SuspendLayout();
            m_pnl_label1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_nud_start).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_nud_stop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_nud_step).BeginInit();
            SuspendLayout();
            // 
            // m_grp_caption
            // 
            m_grp_caption.AutoSize = true;
            m_grp_caption.Controls.Add(m_tlp_panel);
            m_grp_caption.Dock = System.Windows.Forms.DockStyle.Fill;
            m_grp_caption.Location = new System.Drawing.Point(0, 0);
            m_grp_caption.Margin = new System.Windows.Forms.Padding(4);
            m_grp_caption.Name = "m_grp_caption";
            m_grp_caption.Padding = new System.Windows.Forms.Padding(4);
            m_grp_caption.Size = new System.Drawing.Size(533, 123);
            m_grp_caption.TabIndex = 1;
            m_grp_caption.TabStop = false;
            m_grp_caption.Text = "caption";
            // 
            // m_tlp_panel
            // 
            m_tlp_panel.AutoSize = true;
            m_tlp_panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            m_tlp_panel.ColumnCount = 3;
            m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_tlp_panel.Controls.Add(m_pnl_label0, 0, 0);
            m_tlp_panel.Controls.Add(m_pnl_label2, 0, 2);
            m_tlp_panel.Controls.Add(m_pnl_label1, 0, 1);
            m_tlp_panel.Controls.Add(m_pnl_seperator0, 0, 3);
            m_tlp_panel.Controls.Add(m_txt_description, 2, 0);
            m_tlp_panel.Controls.Add(m_nud_start, 1, 0);
            m_tlp_panel.Controls.Add(m_nud_stop, 1, 1);
            m_tlp_panel.Controls.Add(m_nud_step, 1, 2);
            m_tlp_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tlp_panel.Location = new System.Drawing.Point(4, 19);
            m_tlp_panel.Margin = new System.Windows.Forms.Padding(4);
            m_tlp_panel.Name = "m_tlp_panel";
            m_tlp_panel.RowCount = 5;
            m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_tlp_panel.Size = new System.Drawing.Size(525, 100);
            m_tlp_panel.TabIndex = 2;
            // 
            // m_pnl_label0
            // 
            m_pnl_label0.AutoSize = true;
            m_pnl_label0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            m_pnl_label0.BackgroundImage = brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            m_pnl_label0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_pnl_label0.Controls.Add(m_lbl_start);
            m_pnl_label0.Dock = System.Windows.Forms.DockStyle.Fill;
            m_pnl_label0.Location = new System.Drawing.Point(0, 1);
            m_pnl_label0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            m_pnl_label0.Name = "m_pnl_label0";
            m_pnl_label0.Size = new System.Drawing.Size(101, 29);
            m_pnl_label0.TabIndex = 27;
            // 
            // m_lbl_start
            // 
            m_lbl_start.Anchor = System.Windows.Forms.AnchorStyles.Left;
            m_lbl_start.AutoSize = true;
            m_lbl_start.BackColor = System.Drawing.Color.Transparent;
            m_lbl_start.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            m_lbl_start.Location = new System.Drawing.Point(4, 6);
            m_lbl_start.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            m_lbl_start.MinimumSize = new System.Drawing.Size(93, 0);
            m_lbl_start.Name = "m_lbl_start";
            m_lbl_start.Size = new System.Drawing.Size(93, 17);
            m_lbl_start.TabIndex = 0;
            m_lbl_start.Text = "Start (Hz)";
            // 
            // m_pnl_label2
            // 
            m_pnl_label2.AutoSize = true;
            m_pnl_label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            m_pnl_label2.BackgroundImage = brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            m_pnl_label2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_pnl_label2.Controls.Add(m_lbl_step);
            m_pnl_label2.Dock = System.Windows.Forms.DockStyle.Fill;
            m_pnl_label2.Location = new System.Drawing.Point(0, 61);
            m_pnl_label2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            m_pnl_label2.Name = "m_pnl_label2";
            m_pnl_label2.Size = new System.Drawing.Size(101, 29);
            m_pnl_label2.TabIndex = 26;
            // 
            // m_lbl_step
            // 
            m_lbl_step.Anchor = System.Windows.Forms.AnchorStyles.Left;
            m_lbl_step.AutoSize = true;
            m_lbl_step.BackColor = System.Drawing.Color.Transparent;
            m_lbl_step.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            m_lbl_step.Location = new System.Drawing.Point(4, 5);
            m_lbl_step.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            m_lbl_step.MinimumSize = new System.Drawing.Size(93, 0);
            m_lbl_step.Name = "m_lbl_step";
            m_lbl_step.Size = new System.Drawing.Size(93, 17);
            m_lbl_step.TabIndex = 2;
            m_lbl_step.Text = "Step (Hz)";
            // 
            // m_pnl_label1
            // 
            m_pnl_label1.AutoSize = true;
            m_pnl_label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            m_pnl_label1.BackgroundImage = brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            m_pnl_label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_pnl_label1.Controls.Add(m_lbl_stop);
            m_pnl_label1.Dock = System.Windows.Forms.DockStyle.Fill;
            m_pnl_label1.Location = new System.Drawing.Point(0, 31);
            m_pnl_label1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            m_pnl_label1.Name = "m_pnl_label1";
            m_pnl_label1.Size = new System.Drawing.Size(101, 29);
            m_pnl_label1.TabIndex = 25;
            // 
            // m_lbl_stop
            // 
            m_lbl_stop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            m_lbl_stop.AutoSize = true;
            m_lbl_stop.BackColor = System.Drawing.Color.Transparent;
            m_lbl_stop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            m_lbl_stop.Location = new System.Drawing.Point(4, 5);
            m_lbl_stop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            m_lbl_stop.MinimumSize = new System.Drawing.Size(93, 0);
            m_lbl_stop.Name = "m_lbl_stop";
            m_lbl_stop.Size = new System.Drawing.Size(93, 17);
            m_lbl_stop.TabIndex = 1;
            m_lbl_stop.Text = "Stop (Hz)";
            // 
            // m_pnl_seperator0
            // 
            m_pnl_seperator0.AutoSize = true;
            m_pnl_seperator0.BackgroundImage = brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            m_pnl_seperator0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_tlp_panel.SetColumnSpan(m_pnl_seperator0, 3);
            m_pnl_seperator0.Dock = System.Windows.Forms.DockStyle.Fill;
            m_pnl_seperator0.Location = new System.Drawing.Point(3, 93);
            m_pnl_seperator0.Name = "m_pnl_seperator0";
            m_pnl_seperator0.Size = new System.Drawing.Size(519, 4);
            m_pnl_seperator0.TabIndex = 14;
            // 
            // m_txt_description
            // 
            m_txt_description.Dock = System.Windows.Forms.DockStyle.Fill;
            m_txt_description.Location = new System.Drawing.Point(221, 4);
            m_txt_description.Margin = new System.Windows.Forms.Padding(4);
            m_txt_description.Multiline = true;
            m_txt_description.Name = "m_txt_description";
            m_txt_description.ReadOnly = true;
            m_tlp_panel.SetRowSpan(m_txt_description, 3);
            m_txt_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            m_txt_description.Size = new System.Drawing.Size(300, 82);
            m_txt_description.TabIndex = 8;
            // 
            // m_nud_start
            // 
            m_nud_start.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            m_nud_start.AutoSize = true;
            m_nud_start.Location = new System.Drawing.Point(106, 4);
            m_nud_start.Margin = new System.Windows.Forms.Padding(4);
            m_nud_start.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            m_nud_start.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            m_nud_start.MinimumSize = new System.Drawing.Size(107, 0);
            m_nud_start.Name = "m_nud_start";
            m_nud_start.Size = new System.Drawing.Size(107, 22);
            m_nud_start.TabIndex = 3;
            m_nud_start.ThousandsSeparator = true;
            m_nud_start.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            m_nud_start.ValueChanged += new System.EventHandler(m_nud_start_ValueChanged);
            // 
            // m_nud_stop
            // 
            m_nud_stop.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            m_nud_stop.AutoSize = true;
            m_nud_stop.Location = new System.Drawing.Point(106, 34);
            m_nud_stop.Margin = new System.Windows.Forms.Padding(4);
            m_nud_stop.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            m_nud_stop.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            m_nud_stop.MinimumSize = new System.Drawing.Size(107, 0);
            m_nud_stop.Name = "m_nud_stop";
            m_nud_stop.Size = new System.Drawing.Size(107, 22);
            m_nud_stop.TabIndex = 4;
            m_nud_stop.ThousandsSeparator = true;
            m_nud_stop.Value = new decimal(new int[] {
            400000,
            0,
            0,
            0});
            m_nud_stop.ValueChanged += new System.EventHandler(m_nud_stop_ValueChanged);
            // 
            // m_nud_step
            // 
            m_nud_step.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            m_nud_step.AutoSize = true;
            m_nud_step.Location = new System.Drawing.Point(106, 64);
            m_nud_step.Margin = new System.Windows.Forms.Padding(4);
            m_nud_step.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            m_nud_step.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            m_nud_step.MinimumSize = new System.Drawing.Size(107, 0);
            m_nud_step.Name = "m_nud_step";
            m_nud_step.Size = new System.Drawing.Size(107, 22);
            m_nud_step.TabIndex = 5;
            m_nud_step.ThousandsSeparator = true;
            m_nud_step.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            m_nud_step.ValueChanged += new System.EventHandler(m_nud_step_ValueChanged);
            // 
            // NegativeTesterConfigControlMasterSpeed
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            Controls.Add(m_grp_caption);
            Margin = new System.Windows.Forms.Padding(5);
            Name = "NegativeTesterConfigControlMasterSpeed";
            Size = new System.Drawing.Size(600, 150);
            m_grp_caption.ResumeLayout(false);
            m_grp_caption.PerformLayout();
            m_tlp_panel.ResumeLayout(false);
            m_tlp_panel.PerformLayout();
            m_pnl_label0.ResumeLayout(false);
            m_pnl_label0.PerformLayout();
            m_pnl_label2.ResumeLayout(false);
            m_pnl_label2.PerformLayout();
            m_pnl_label1.ResumeLayout(false);
            m_pnl_label1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_nud_start).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_nud_stop).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_nud_step).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

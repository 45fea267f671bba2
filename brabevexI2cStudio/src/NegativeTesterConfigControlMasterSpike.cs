/*
 * A Windows Forms control that edits the spike length of a master-spike negative test case through
 * a three-entry combo box. UpdateFormFromTestcase loads the test case into the combo. The combo's
 * change handler stores the chosen value in m_splen_idx and calls OnConfigChanged.
 * UpdateTestcaseFromForm then writes that value back to the test case and runs its check. The
 * inherited m_initialized flag keeps the handler quiet while code sets the combo, and m_test_case
 * must be set before defaults are loaded or boards are rebound.
 */
namespace brabevex.I2cStudio
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using brabevex.I2cApi.DotNet;


    /// <summary>
    /// Summary description for NegativeTesterConfigControlMasterSpike.
    /// </summary>
    public class NegativeTesterConfigControlMasterSpike : brabevex.I2cStudio.NegativeTesterConfigControl
    {
        /// <summary>
        /// Container for designer components, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_grp_caption;
        private System.Windows.Forms.TextBox m_txt_description;
        private System.Windows.Forms.ComboBox m_cmb_splen;
        private System.Windows.Forms.Label m_lbl_SpikeLength;
		private System.Windows.Forms.Panel m_pnl_seperator0;
        /// <summary>
        /// This holds the 1-based spike length shared between the combo and the test case, 1 to 3
        /// for the three entries.
        /// </summary>
        private int m_splen_idx = 1;
		private System.Windows.Forms.Panel m_pnl_label0;
		private System.Windows.Forms.Panel m_pnl_label2;
		private System.Windows.Forms.TableLayoutPanel m_tlp_panel;
		private System.Windows.Forms.Panel m_pnl_label1;
		private System.Windows.Forms.ComboBox m_cmb2;
		private System.Windows.Forms.ComboBox m_cmb1;

        /// <summary>
		/// Constructor
        /// </summary>
		public NegativeTesterConfigControlMasterSpike() : base()
        {
            // The order matters: TextInit writes to the group box and text box, which exist only
            // after InitializeComponent has created them.
            InitializeComponent();
			TextInit();
        }

		public override string Caption
		{
			// TextInit uses this as the group box title when ShowCaption is true.
			get { return "Master Spike"; }
		}

		public override string Description
		{
			// TextInit copies this text into the read-only, multiline description box once, at
			// construction.
			get { return "The \"master spike\" test transfers I2C messages to the I2C bus, which contain short spikes on the SCL/SDA lines." +
						"\r\n\r\nA strong termination is recommend for this test. Using this test it is possible to check whether a slave" + 
						" suppresses spikes correctly using an input filter.\r\n\r\nSupported Directions: TX, RX"; }
		}

        /// <summary>
        /// These attributes hide the property from the designer's property grid and keep the
        /// designer from writing it into generated code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]        
        public override HardwareInfo NegativeTester 
        { 
            get; 
            set; 
        }


        public override void UpdateFormFromTestcase()
        {
            try
            {
                // The flag is cleared so that setting SelectedIndex below does not reach the
                // change handler and raise OnConfigChanged while the form is only being loaded.
                m_initialized = false;
                NegativeTesterTestCaseMasterSpike testcase = (NegativeTesterTestCaseMasterSpike)m_test_case;                
                m_splen_idx = testcase.SpikeLen;
                // SpikeLen is 1-based while the combo index is 0-based: SpikeLen 1 selects "40ns"
                // at index 0, and 3 selects "120ns" at index 2.
                m_cmb_splen.SelectedIndex = m_splen_idx - 1;
                m_initialized = true;
            }
            catch
            {
                // If the cast fails or SpikeLen is out of the combo's range, the current form
                // value is written back into the test case instead.
                UpdateTestcaseFromForm();
            }
            finally
            {
                // The flag is set again on every path, so a failure above never leaves change
                // events suppressed.
                m_initialized = true;
            }
        }        

		public override NegativeTesterTestCase UpdateTestcaseFromForm()
        {
            // With no test case bound, nothing is written and null is returned.
            if (m_test_case != null)
            {
                // The flag is cleared around the write in the same way as when loading.
                m_initialized = false;
                NegativeTesterTestCaseMasterSpike testcase = (NegativeTesterTestCaseMasterSpike)m_test_case;                
                testcase.SpikeLen = m_splen_idx;
                // The check runs only after SpikeLen is stored, so it sees the new value.
                m_test_case.CheckTestcaseData();
                m_initialized = true;
            }

            // This returns the same instance this control keeps, not a copy.
            return m_test_case;
        }

		public override void SetDefaultValue()
		{
			// The defaults come from a fresh test case, so this control holds no default of its
			// own, and m_test_case must already be set.
			NegativeTesterTestCaseMasterSpike testcase = (NegativeTesterTestCaseMasterSpike)m_test_case.CreateTestCase();

			// set all parameters
			m_splen_idx		= testcase.SpikeLen;
			// Unlike loading, this does not clear the flag. If m_initialized is set and the index
			// actually changes, the handler stores the same value again and calls OnConfigChanged.
			m_cmb_splen.SelectedIndex = m_splen_idx-1;

        }

		public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
        {
            // The boards are given only to the new instance's constructor.
            NegativeTesterTestCaseMasterSpike tc = new NegativeTesterTestCaseMasterSpike(negative_tester, tracer);
            // The current settings are copied into the new instance, which then replaces it, so
            // bound boards change without losing the chosen spike length.
            m_test_case.Clone(tc);
            // The previous instance is no longer referenced here, so callers must use the returned
            // object from now on.
            m_test_case = tc;
            return m_test_case; 
        }

		public override NegativeTesterTestCase CreateTestCase()
        {
            // This only builds an unbound instance and leaves m_test_case and the combo unchanged.
            return new NegativeTesterTestCaseMasterSpike();
        }
        		
		/// <summary>
		/// This handles the initial setting of the control's text
		/// </summary>
		private void TextInit()
		{
			// When ShowCaption is false the group box title is left empty.
			m_grp_caption.Text = this.ShowCaption ? this.Caption : "";
			m_txt_description.Text	= this.Description;
		}
		
        /// <summary>
        ///    EVENT m_cmb_splen_SelectedIndexChanged 
        /// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
        private void m_cmb_splen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selection changes made by code while the flag is cleared are ignored here.
            if (!m_initialized) return;
            
            // This is the inverse of the mapping used when loading: index 0 stores 1 and index 2
            // stores 3.
            m_splen_idx = m_cmb_splen.SelectedIndex + 1;            
            // The test case is not written here; the stored value reaches it only when
            // UpdateTestcaseFromForm runs.
            OnConfigChanged();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose (disposing true), not on the
            // finalizer path.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            // The base Control.Dispose also disposes the child controls added in
            // InitializeComponent.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.m_grp_caption = new System.Windows.Forms.GroupBox();
			this.m_tlp_panel = new System.Windows.Forms.TableLayoutPanel();
			this.m_cmb2 = new System.Windows.Forms.ComboBox();
			this.m_cmb1 = new System.Windows.Forms.ComboBox();
			this.m_pnl_label2 = new System.Windows.Forms.Panel();
			this.m_pnl_label0 = new System.Windows.Forms.Panel();
			this.m_lbl_SpikeLength = new System.Windows.Forms.Label();
			this.m_pnl_seperator0 = new System.Windows.Forms.Panel();
			this.m_pnl_label1 = new System.Windows.Forms.Panel();
			this.m_cmb_splen = new System.Windows.Forms.ComboBox();
			this.m_txt_description = new System.Windows.Forms.TextBox();
			this.m_grp_caption.SuspendLayout();
			this.m_tlp_panel.SuspendLayout();
			this.m_pnl_label0.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grp_caption
			// 
			this.m_grp_caption.Controls.Add(this.m_tlp_panel);
			this.m_grp_caption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_grp_caption.Location = new System.Drawing.Point(0, 0);
			this.m_grp_caption.Margin = new System.Windows.Forms.Padding(4);
			this.m_grp_caption.Name = "m_grp_caption";
			this.m_grp_caption.Padding = new System.Windows.Forms.Padding(4);
			this.m_grp_caption.Size = new System.Drawing.Size(600, 150);
			this.m_grp_caption.TabIndex = 3;
			this.m_grp_caption.TabStop = false;
			this.m_grp_caption.Text = "caption";
			// 
			// m_tlp_panel
			// 
			this.m_tlp_panel.ColumnCount = 3;
			this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_panel.Controls.Add(this.m_cmb2, 1, 2);
			this.m_tlp_panel.Controls.Add(this.m_cmb1, 1, 1);
			this.m_tlp_panel.Controls.Add(this.m_pnl_label2, 0, 2);
			this.m_tlp_panel.Controls.Add(this.m_pnl_label0, 0, 0);
			this.m_tlp_panel.Controls.Add(this.m_pnl_seperator0, 0, 3);
			this.m_tlp_panel.Controls.Add(this.m_pnl_label1, 0, 1);
			this.m_tlp_panel.Controls.Add(this.m_cmb_splen, 1, 0);
			this.m_tlp_panel.Controls.Add(this.m_txt_description, 2, 0);
			this.m_tlp_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_panel.Location = new System.Drawing.Point(4, 19);
			this.m_tlp_panel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_tlp_panel.Name = "m_tlp_panel";
			this.m_tlp_panel.RowCount = 5;
			this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tlp_panel.Size = new System.Drawing.Size(592, 127);
			this.m_tlp_panel.TabIndex = 3;
			// 
			// m_cmb2
			// 
			this.m_cmb2.DisplayMember = "0";
			this.m_cmb2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_cmb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb2.FormattingEnabled = true;
			this.m_cmb2.Items.AddRange(new object[] {
            "40ns",
            "80ns",
            "120ns"});
			this.m_cmb2.Location = new System.Drawing.Point(136, 74);
			this.m_cmb2.Margin = new System.Windows.Forms.Padding(4);
			this.m_cmb2.Name = "m_cmb2";
			this.m_cmb2.Size = new System.Drawing.Size(112, 24);
			this.m_cmb2.TabIndex = 31;
			this.m_cmb2.ValueMember = "0";
			this.m_cmb2.Visible = false;
			// 
			// m_cmb1
			// 
			this.m_cmb1.DisplayMember = "0";
			this.m_cmb1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb1.FormattingEnabled = true;
			this.m_cmb1.Items.AddRange(new object[] {
            "40ns",
            "80ns",
            "120ns"});
			this.m_cmb1.Location = new System.Drawing.Point(136, 36);
			this.m_cmb1.Margin = new System.Windows.Forms.Padding(4);
			this.m_cmb1.Name = "m_cmb1";
			this.m_cmb1.Size = new System.Drawing.Size(112, 24);
			this.m_cmb1.TabIndex = 30;
			this.m_cmb1.ValueMember = "0";
			this.m_cmb1.Visible = false;
			// 
			// m_pnl_label2
			// 
			this.m_pnl_label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_label2.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_label2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_label2.Location = new System.Drawing.Point(0, 71);
			this.m_pnl_label2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_label2.Name = "m_pnl_label2";
			this.m_pnl_label2.Size = new System.Drawing.Size(131, 52);
			this.m_pnl_label2.TabIndex = 29;
			// 
			// m_pnl_label0
			// 
			this.m_pnl_label0.AutoSize = true;
			this.m_pnl_label0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_label0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_label0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_label0.Controls.Add(this.m_lbl_SpikeLength);
			this.m_pnl_label0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_label0.Location = new System.Drawing.Point(0, 1);
			this.m_pnl_label0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_label0.Name = "m_pnl_label0";
			this.m_pnl_label0.Size = new System.Drawing.Size(131, 31);
			this.m_pnl_label0.TabIndex = 27;
			// 
			// m_lbl_SpikeLength
			// 
			this.m_lbl_SpikeLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.m_lbl_SpikeLength.AutoSize = true;
			this.m_lbl_SpikeLength.BackColor = System.Drawing.Color.Transparent;
			this.m_lbl_SpikeLength.Location = new System.Drawing.Point(12, 8);
			this.m_lbl_SpikeLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_lbl_SpikeLength.Name = "m_lbl_SpikeLength";
			this.m_lbl_SpikeLength.Size = new System.Drawing.Size(86, 17);
			this.m_lbl_SpikeLength.TabIndex = 11;
			this.m_lbl_SpikeLength.Text = "Spike length";
			// 
			// m_pnl_seperator0
			// 
			this.m_pnl_seperator0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_seperator0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_tlp_panel.SetColumnSpan(this.m_pnl_seperator0, 3);
			this.m_pnl_seperator0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_seperator0.Location = new System.Drawing.Point(3, 125);
			this.m_pnl_seperator0.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.m_pnl_seperator0.Name = "m_pnl_seperator0";
			this.m_pnl_seperator0.Size = new System.Drawing.Size(586, 6);
			this.m_pnl_seperator0.TabIndex = 14;
			// 
			// m_pnl_label1
			// 
			this.m_pnl_label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_pnl_label1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			this.m_pnl_label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_pnl_label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnl_label1.Location = new System.Drawing.Point(0, 33);
			this.m_pnl_label1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
			this.m_pnl_label1.Name = "m_pnl_label1";
			this.m_pnl_label1.Size = new System.Drawing.Size(131, 37);
			this.m_pnl_label1.TabIndex = 28;
			// 
			// m_cmb_splen
			// 
			this.m_cmb_splen.DisplayMember = "0";
			this.m_cmb_splen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_cmb_splen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_splen.FormattingEnabled = true;
			this.m_cmb_splen.Items.AddRange(new object[] {
            "40ns",
            "80ns",
            "120ns"});
			this.m_cmb_splen.Location = new System.Drawing.Point(136, 4);
			this.m_cmb_splen.Margin = new System.Windows.Forms.Padding(4);
			this.m_cmb_splen.Name = "m_cmb_splen";
			this.m_cmb_splen.Size = new System.Drawing.Size(112, 24);
			this.m_cmb_splen.TabIndex = 10;
			this.m_cmb_splen.ValueMember = "0";
			this.m_cmb_splen.SelectedIndexChanged += new System.EventHandler(this.m_cmb_splen_SelectedIndexChanged);
			// 
			// m_txt_description
			// 
			this.m_txt_description.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_txt_description.Location = new System.Drawing.Point(256, 4);
			this.m_txt_description.Margin = new System.Windows.Forms.Padding(4);
			this.m_txt_description.Multiline = true;
			this.m_txt_description.Name = "m_txt_description";
			this.m_txt_description.ReadOnly = true;
			this.m_tlp_panel.SetRowSpan(this.m_txt_description, 3);
			this.m_txt_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_txt_description.Size = new System.Drawing.Size(332, 115);
			this.m_txt_description.TabIndex = 9;
			// 
			// NegativeTesterConfigControlMasterSpike
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoSize = false;
			this.Controls.Add(this.m_grp_caption);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "NegativeTesterConfigControlMasterSpike";
			this.Size = new System.Drawing.Size(600, 150);
			this.m_grp_caption.ResumeLayout(false);
			this.m_tlp_panel.ResumeLayout(false);
			this.m_tlp_panel.PerformLayout();
			this.m_pnl_label0.ResumeLayout(false);
			this.m_pnl_label0.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

    }
}

namespace brabevex.I2cStudio
{
    partial class NegativeTesterConfigAll
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_pnl_controls = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_reset_default = new System.Windows.Forms.Button();
            this.negativeTesterConfigControlMasterData = new brabevex.I2cStudio.NegativeTesterConfigControlMasterData();
            this.negativeTesterConfigControlMasterStop = new brabevex.I2cStudio.NegativeTesterConfigControlMasterStop();
            this.negativeTesterConfigControlMasterSpeed = new brabevex.I2cStudio.NegativeTesterConfigControlMasterSpeed();
            this.negativeTesterConfigControlMasterClockDiversifying = new brabevex.I2cStudio.NegativeTesterConfigControlMasterClockDiversifying();
            this.negativeTesterConfigControlMasterStress = new brabevex.I2cStudio.NegativeTesterConfigControlMasterStress();
            this.negativeTesterConfigControlMasterTermination = new brabevex.I2cStudio.NegativeTesterConfigControlMasterTermination();
            this.negativeTesterConfigControlMasterTiming = new brabevex.I2cStudio.NegativeTesterConfigControlMasterTiming();
            this.negativeTesterConfigControlMasterSpike = new brabevex.I2cStudio.NegativeTesterConfigControlMasterSpike();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_chk_enable = new System.Windows.Forms.CheckBox();
            this.m_txt_testcase_name = new System.Windows.Forms.TextBox();
            this.m_cmb_control_type = new System.Windows.Forms.ComboBox();
            this.m_pnl_label1 = new System.Windows.Forms.Panel();
            this.m_lbl_type = new System.Windows.Forms.Label();
            this.m_pnl_label0 = new System.Windows.Forms.Panel();
            this.m_lbl_testcase_name = new System.Windows.Forms.Label();
            this.m_pnl_type = new System.Windows.Forms.TableLayoutPanel();
            this.negativeTesterConfigControlMasterBits = new brabevex.I2cStudio.NegativeTesterConfigControlMasterBits();
            this.m_pnl_controls.SuspendLayout();
            this.m_pnl_label1.SuspendLayout();
            this.m_pnl_label0.SuspendLayout();
            this.m_pnl_type.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnl_controls
            // 
            this.m_pnl_controls.AutoSize = true;
            this.m_pnl_controls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_controls.ColumnCount = 1;
            this.m_pnl_controls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_controls.Controls.Add(this.m_btn_reset_default, 0, 11);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterData, 0, 2);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterStop, 0, 3);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterSpeed, 0, 4);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterClockDiversifying, 0, 5);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterStress, 0, 6);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterTermination, 0, 7);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterTiming, 0, 9);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterSpike, 0, 8);
            this.m_pnl_controls.Controls.Add(this.m_pnl_type, 0, 0);
            this.m_pnl_controls.Controls.Add(this.negativeTesterConfigControlMasterBits, 0, 1);
            this.m_pnl_controls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_controls.Location = new System.Drawing.Point(0, 0);
            this.m_pnl_controls.Name = "m_pnl_controls";
            this.m_pnl_controls.RowCount = 12;
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_pnl_controls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_controls.Size = new System.Drawing.Size(1324, 1115);
            this.m_pnl_controls.TabIndex = 30;
            // 
            // m_btn_reset_default
            // 
            this.m_btn_reset_default.Location = new System.Drawing.Point(2, 1088);
            this.m_btn_reset_default.Margin = new System.Windows.Forms.Padding(2);
            this.m_btn_reset_default.Name = "m_btn_reset_default";
            this.m_btn_reset_default.Size = new System.Drawing.Size(92, 25);
            this.m_btn_reset_default.TabIndex = 12;
            this.m_btn_reset_default.Text = "Reset Default";
            this.m_btn_reset_default.UseVisualStyleBackColor = true;
            this.m_btn_reset_default.Click += new System.EventHandler(this.m_btn_reset_default_Click);
            // 
            // negativeTesterConfigControlMasterData
            // 
            this.negativeTesterConfigControlMasterData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.negativeTesterConfigControlMasterData.ConfigValues = null;
            this.negativeTesterConfigControlMasterData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeTesterConfigControlMasterData.Location = new System.Drawing.Point(4, 141);
            this.negativeTesterConfigControlMasterData.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterData.Name = "negativeTesterConfigControlMasterData";
            this.negativeTesterConfigControlMasterData.ShowCaption = false;
            this.negativeTesterConfigControlMasterData.Size = new System.Drawing.Size(1316, 123);
            this.negativeTesterConfigControlMasterData.TabIndex = 4;
            this.negativeTesterConfigControlMasterData.Testcase = null;
            // 
            // negativeTesterConfigControlMasterStop
            // 
            this.negativeTesterConfigControlMasterStop.AutoSize = true;
            this.negativeTesterConfigControlMasterStop.ConfigValues = null;
            this.negativeTesterConfigControlMasterStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeTesterConfigControlMasterStop.Location = new System.Drawing.Point(4, 272);
            this.negativeTesterConfigControlMasterStop.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterStop.Name = "negativeTesterConfigControlMasterStop";
            this.negativeTesterConfigControlMasterStop.ShowCaption = false;
            this.negativeTesterConfigControlMasterStop.Size = new System.Drawing.Size(1316, 100);
            this.negativeTesterConfigControlMasterStop.TabIndex = 5;
            this.negativeTesterConfigControlMasterStop.Testcase = null;
            // 
            // negativeTesterConfigControlMasterSpeed
            // 
            this.negativeTesterConfigControlMasterSpeed.AutoSize = true;
            this.negativeTesterConfigControlMasterSpeed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.negativeTesterConfigControlMasterSpeed.ConfigValues = null;
            this.negativeTesterConfigControlMasterSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeTesterConfigControlMasterSpeed.Location = new System.Drawing.Point(4, 380);
            this.negativeTesterConfigControlMasterSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterSpeed.Name = "negativeTesterConfigControlMasterSpeed";
            this.negativeTesterConfigControlMasterSpeed.ShowCaption = false;
            this.negativeTesterConfigControlMasterSpeed.Size = new System.Drawing.Size(1316, 100);
            this.negativeTesterConfigControlMasterSpeed.TabIndex = 6;
            this.negativeTesterConfigControlMasterSpeed.Testcase = null;
            // 
            // negativeTesterConfigControlMasterClockDiversifying
            // 
            this.negativeTesterConfigControlMasterClockDiversifying.AutoSize = true;
            this.negativeTesterConfigControlMasterClockDiversifying.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.negativeTesterConfigControlMasterClockDiversifying.ConfigValues = null;
            this.negativeTesterConfigControlMasterClockDiversifying.Location = new System.Drawing.Point(4, 488);
            this.negativeTesterConfigControlMasterClockDiversifying.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterClockDiversifying.Name = "negativeTesterConfigControlMasterClockDiversifying";
            this.negativeTesterConfigControlMasterClockDiversifying.ShowCaption = false;
            this.negativeTesterConfigControlMasterClockDiversifying.Size = new System.Drawing.Size(251, 105);
            this.negativeTesterConfigControlMasterClockDiversifying.TabIndex = 7;
            this.negativeTesterConfigControlMasterClockDiversifying.Testcase = null;
            // 
            // negativeTesterConfigControlMasterStress
            // 
            this.negativeTesterConfigControlMasterStress.AutoSize = true;
            this.negativeTesterConfigControlMasterStress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.negativeTesterConfigControlMasterStress.ConfigValues = null;
            this.negativeTesterConfigControlMasterStress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeTesterConfigControlMasterStress.Location = new System.Drawing.Point(4, 601);
            this.negativeTesterConfigControlMasterStress.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterStress.Name = "negativeTesterConfigControlMasterStress";
            this.negativeTesterConfigControlMasterStress.ShowCaption = false;
            this.negativeTesterConfigControlMasterStress.Size = new System.Drawing.Size(1316, 105);
            this.negativeTesterConfigControlMasterStress.TabIndex = 8;
            this.negativeTesterConfigControlMasterStress.Testcase = null;
            // 
            // negativeTesterConfigControlMasterTermination
            // 
            this.negativeTesterConfigControlMasterTermination.AutoSize = true;
            this.negativeTesterConfigControlMasterTermination.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.negativeTesterConfigControlMasterTermination.ConfigValues = null;
            this.negativeTesterConfigControlMasterTermination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeTesterConfigControlMasterTermination.Location = new System.Drawing.Point(4, 714);
            this.negativeTesterConfigControlMasterTermination.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterTermination.Name = "negativeTesterConfigControlMasterTermination";
            this.negativeTesterConfigControlMasterTermination.ShowCaption = false;
            this.negativeTesterConfigControlMasterTermination.Size = new System.Drawing.Size(1316, 105);
            this.negativeTesterConfigControlMasterTermination.TabIndex = 9;
            this.negativeTesterConfigControlMasterTermination.Testcase = null;
            // 
            // negativeTesterConfigControlMasterTiming
            // 
            this.negativeTesterConfigControlMasterTiming.AutoSize = true;
            this.negativeTesterConfigControlMasterTiming.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.negativeTesterConfigControlMasterTiming.ConfigValues = null;
            this.negativeTesterConfigControlMasterTiming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeTesterConfigControlMasterTiming.Location = new System.Drawing.Point(4, 964);
            this.negativeTesterConfigControlMasterTiming.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterTiming.Name = "negativeTesterConfigControlMasterTiming";
            this.negativeTesterConfigControlMasterTiming.ShowCaption = false;
            this.negativeTesterConfigControlMasterTiming.Size = new System.Drawing.Size(1316, 100);
            this.negativeTesterConfigControlMasterTiming.TabIndex = 11;
            this.negativeTesterConfigControlMasterTiming.Testcase = null;
            // 
            // negativeTesterConfigControlMasterSpike
            // 
            this.negativeTesterConfigControlMasterSpike.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.negativeTesterConfigControlMasterSpike.ConfigValues = null;
            this.negativeTesterConfigControlMasterSpike.Location = new System.Drawing.Point(4, 827);
            this.negativeTesterConfigControlMasterSpike.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterSpike.Name = "negativeTesterConfigControlMasterSpike";
            this.negativeTesterConfigControlMasterSpike.ShowCaption = false;
            this.negativeTesterConfigControlMasterSpike.Size = new System.Drawing.Size(436, 129);
            this.negativeTesterConfigControlMasterSpike.TabIndex = 10;
            this.negativeTesterConfigControlMasterSpike.Testcase = null;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // m_chk_enable
            // 
            this.m_chk_enable.AutoSize = true;
            this.m_chk_enable.Location = new System.Drawing.Point(3, 3);
            this.m_chk_enable.Name = "m_chk_enable";
            this.m_chk_enable.Size = new System.Drawing.Size(65, 17);
            this.m_chk_enable.TabIndex = 1;
            this.m_chk_enable.Text = "Enabled";
            this.m_chk_enable.UseVisualStyleBackColor = true;
            this.m_chk_enable.CheckedChanged += new System.EventHandler(this.m_chk_enable_CheckedChanged);
            // 
            // m_txt_testcase_name
            // 
            this.m_txt_testcase_name.Location = new System.Drawing.Point(186, 2);
            this.m_txt_testcase_name.Margin = new System.Windows.Forms.Padding(2);
            this.m_txt_testcase_name.Name = "m_txt_testcase_name";
            this.m_txt_testcase_name.Size = new System.Drawing.Size(226, 20);
            this.m_txt_testcase_name.TabIndex = 2;
            this.m_txt_testcase_name.Validated += new System.EventHandler(this.m_txt_testcase_name_TextChanged);
            // 
            // m_cmb_control_type
            // 
            this.m_cmb_control_type.FormattingEnabled = true;
            this.m_cmb_control_type.Location = new System.Drawing.Point(500, 2);
            this.m_cmb_control_type.Margin = new System.Windows.Forms.Padding(2);
            this.m_cmb_control_type.Name = "m_cmb_control_type";
            this.m_cmb_control_type.Size = new System.Drawing.Size(172, 21);
            this.m_cmb_control_type.TabIndex = 3;
            this.m_cmb_control_type.SelectedIndexChanged += new System.EventHandler(this.m_cmb_control_type_SelectedIndexChanged);
            // 
            // m_pnl_label1
            // 
            this.m_pnl_label1.AutoSize = true;
            this.m_pnl_label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_label1.BackColor = System.Drawing.Color.Transparent;
            this.m_pnl_label1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_label1.Controls.Add(this.m_lbl_type);
            this.m_pnl_label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_label1.Location = new System.Drawing.Point(414, 1);
            this.m_pnl_label1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_label1.Name = "m_pnl_label1";
            this.m_pnl_label1.Size = new System.Drawing.Size(83, 24);
            this.m_pnl_label1.TabIndex = 26;
            // 
            // m_lbl_type
            // 
            this.m_lbl_type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lbl_type.AutoSize = true;
            this.m_lbl_type.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_type.Location = new System.Drawing.Point(10, 6);
            this.m_lbl_type.MinimumSize = new System.Drawing.Size(70, 0);
            this.m_lbl_type.Name = "m_lbl_type";
            this.m_lbl_type.Size = new System.Drawing.Size(70, 13);
            this.m_lbl_type.TabIndex = 0;
            this.m_lbl_type.Text = "Type";
            // 
            // m_pnl_label0
            // 
            this.m_pnl_label0.AutoSize = true;
            this.m_pnl_label0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_label0.BackColor = System.Drawing.Color.Transparent;
            this.m_pnl_label0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_label0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_label0.Controls.Add(this.m_lbl_testcase_name);
            this.m_pnl_label0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_label0.Location = new System.Drawing.Point(100, 1);
            this.m_pnl_label0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_label0.Name = "m_pnl_label0";
            this.m_pnl_label0.Size = new System.Drawing.Size(83, 24);
            this.m_pnl_label0.TabIndex = 27;
            // 
            // m_lbl_testcase_name
            // 
            this.m_lbl_testcase_name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lbl_testcase_name.AutoSize = true;
            this.m_lbl_testcase_name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_testcase_name.Location = new System.Drawing.Point(10, 6);
            this.m_lbl_testcase_name.MinimumSize = new System.Drawing.Size(70, 0);
            this.m_lbl_testcase_name.Name = "m_lbl_testcase_name";
            this.m_lbl_testcase_name.Size = new System.Drawing.Size(70, 13);
            this.m_lbl_testcase_name.TabIndex = 0;
            this.m_lbl_testcase_name.Text = "Name";
            // 
            // m_pnl_type
            // 
            this.m_pnl_type.AutoSize = true;
            this.m_pnl_type.ColumnCount = 5;
            this.m_pnl_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_pnl_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_type.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_pnl_type.Controls.Add(this.m_pnl_label0, 1, 0);
            this.m_pnl_type.Controls.Add(this.m_pnl_label1, 3, 0);
            this.m_pnl_type.Controls.Add(this.m_cmb_control_type, 4, 0);
            this.m_pnl_type.Controls.Add(this.m_txt_testcase_name, 2, 0);
            this.m_pnl_type.Controls.Add(this.m_chk_enable, 0, 0);
            this.m_pnl_type.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnl_type.Location = new System.Drawing.Point(2, 2);
            this.m_pnl_type.Margin = new System.Windows.Forms.Padding(2);
            this.m_pnl_type.Name = "m_pnl_type";
            this.m_pnl_type.RowCount = 1;
            this.m_pnl_type.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_pnl_type.Size = new System.Drawing.Size(674, 25);
            this.m_pnl_type.TabIndex = 26;
            // 
            // negativeTesterConfigControlMasterBits
            // 
            this.negativeTesterConfigControlMasterBits.AutoSize = true;
            this.negativeTesterConfigControlMasterBits.ConfigValues = null;
            this.negativeTesterConfigControlMasterBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeTesterConfigControlMasterBits.Location = new System.Drawing.Point(4, 33);
            this.negativeTesterConfigControlMasterBits.Margin = new System.Windows.Forms.Padding(4);
            this.negativeTesterConfigControlMasterBits.Name = "negativeTesterConfigControlMasterBits";
            this.negativeTesterConfigControlMasterBits.ShowCaption = false;
            this.negativeTesterConfigControlMasterBits.Size = new System.Drawing.Size(1316, 100);
            this.negativeTesterConfigControlMasterBits.TabIndex = 27;
            this.negativeTesterConfigControlMasterBits.Testcase = null;
            // 
            // NegativeTesterConfigAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.m_pnl_controls);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "NegativeTesterConfigAll";
            this.Size = new System.Drawing.Size(1324, 1115);
            this.m_pnl_controls.ResumeLayout(false);
            this.m_pnl_controls.PerformLayout();
            this.m_pnl_label1.ResumeLayout(false);
            this.m_pnl_label1.PerformLayout();
            this.m_pnl_label0.ResumeLayout(false);
            this.m_pnl_label0.PerformLayout();
            this.m_pnl_type.ResumeLayout(false);
            this.m_pnl_type.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TableLayoutPanel m_pnl_controls;
        private NegativeTesterConfigControlMasterData negativeTesterConfigControlMasterData;
        private NegativeTesterConfigControlMasterStop negativeTesterConfigControlMasterStop;
        private NegativeTesterConfigControlMasterSpeed negativeTesterConfigControlMasterSpeed;
        private NegativeTesterConfigControlMasterClockDiversifying negativeTesterConfigControlMasterClockDiversifying;
        private NegativeTesterConfigControlMasterStress negativeTesterConfigControlMasterStress;
        private NegativeTesterConfigControlMasterTermination negativeTesterConfigControlMasterTermination;
        private NegativeTesterConfigControlMasterTiming negativeTesterConfigControlMasterTiming;
        private NegativeTesterConfigControlMasterSpike negativeTesterConfigControlMasterSpike;
        private System.Windows.Forms.Button m_btn_reset_default;
        private System.Windows.Forms.TableLayoutPanel m_pnl_type;
        private System.Windows.Forms.Panel m_pnl_label0;
        private System.Windows.Forms.Label m_lbl_testcase_name;
        private System.Windows.Forms.Panel m_pnl_label1;
        private System.Windows.Forms.Label m_lbl_type;
        private System.Windows.Forms.ComboBox m_cmb_control_type;
        private System.Windows.Forms.TextBox m_txt_testcase_name;
        private System.Windows.Forms.CheckBox m_chk_enable;
        private NegativeTesterConfigControlMasterBits negativeTesterConfigControlMasterBits;
    }
}

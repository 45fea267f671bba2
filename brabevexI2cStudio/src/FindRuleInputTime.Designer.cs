namespace brabevex.I2cStudio
{
    partial class FindRuleInputTime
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
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_time = new System.Windows.Forms.GroupBox();
            this.m_tlp_time_range = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_t_max = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_tmax = new System.Windows.Forms.Label();
            this.m_user_timestamp_input_max = new brabevex.I2cStudio.TimestampInput();
            this.m_tlp_t_min = new System.Windows.Forms.TableLayoutPanel();
            this.m_user_timestamp_input_min = new brabevex.I2cStudio.TimestampInput();
            this.m_lbl_tmin = new System.Windows.Forms.Label();
            this.m_grp_frequency = new System.Windows.Forms.GroupBox();
            this.m_tlp_frequency = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_f_max = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_fmax = new System.Windows.Forms.Label();
            this.m_txt_frequency_max = new System.Windows.Forms.TextBox();
            this.m_tlp_f_min = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_frequency_min = new System.Windows.Forms.TextBox();
            this.m_lbl_fmin = new System.Windows.Forms.Label();
            this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
            this.m_tlp_main.SuspendLayout();
            this.m_grp_time.SuspendLayout();
            this.m_tlp_time_range.SuspendLayout();
            this.m_tlp_t_max.SuspendLayout();
            this.m_tlp_t_min.SuspendLayout();
            this.m_grp_frequency.SuspendLayout();
            this.m_tlp_frequency.SuspendLayout();
            this.m_tlp_f_max.SuspendLayout();
            this.m_tlp_f_min.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize = true;
            this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_main.ColumnCount = 2;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_main.Controls.Add(this.m_grp_time, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_frequency, 2, 0);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 1;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Size = new System.Drawing.Size(391, 98);
            this.m_tlp_main.TabIndex = 0;
            // 
            // m_grp_time
            // 
            this.m_grp_time.AutoSize = true;
            this.m_grp_time.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_grp_time.Controls.Add(this.m_tlp_time_range);
            this.m_grp_time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_time.Location = new System.Drawing.Point(3, 3);
            this.m_grp_time.Name = "m_grp_time";
            this.m_grp_time.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_grp_time.Size = new System.Drawing.Size(212, 92);
            this.m_grp_time.TabIndex = 0;
            this.m_grp_time.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_time, "Enter the time span per byte.");
            // 
            // m_tlp_time_range
            // 
            this.m_tlp_time_range.AutoSize = true;
            this.m_tlp_time_range.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_time_range.ColumnCount = 1;
            this.m_tlp_time_range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_time_range.Controls.Add(this.m_tlp_t_max, 0, 1);
            this.m_tlp_time_range.Controls.Add(this.m_tlp_t_min, 0, 0);
            this.m_tlp_time_range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_time_range.Location = new System.Drawing.Point(3, 13);
            this.m_tlp_time_range.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_tlp_time_range.Name = "m_tlp_time_range";
            this.m_tlp_time_range.RowCount = 2;
            this.m_tlp_time_range.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_tlp_time_range.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_time_range.Size = new System.Drawing.Size(206, 76);
            this.m_tlp_time_range.TabIndex = 0;
            // 
            // m_tlp_t_max
            // 
            this.m_tlp_t_max.AutoSize = true;
            this.m_tlp_t_max.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_t_max.ColumnCount = 2;
            this.m_tlp_t_max.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_t_max.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_t_max.Controls.Add(this.m_lbl_tmax, 0, 0);
            this.m_tlp_t_max.Controls.Add(this.m_user_timestamp_input_max, 1, 0);
            this.m_tlp_t_max.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlp_t_max.Location = new System.Drawing.Point(0, 40);
            this.m_tlp_t_max.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_t_max.Name = "m_tlp_t_max";
            this.m_tlp_t_max.RowCount = 1;
            this.m_tlp_t_max.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_t_max.Size = new System.Drawing.Size(206, 33);
            this.m_tlp_t_max.TabIndex = 1;
            // 
            // m_lbl_tmax
            // 
            this.m_lbl_tmax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lbl_tmax.AutoSize = true;
            this.m_lbl_tmax.Location = new System.Drawing.Point(3, 10);
            this.m_lbl_tmax.Name = "m_lbl_tmax";
            this.m_lbl_tmax.Size = new System.Drawing.Size(35, 13);
            this.m_lbl_tmax.TabIndex = 0;
            this.m_lbl_tmax.Text = "t_max";
            this.m_tool_tip.SetToolTip(this.m_lbl_tmax, "Enter the maximum time span\r\nof one byte.");
            // 
            // m_user_timestamp_input_max
            // 
            this.m_user_timestamp_input_max.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_user_timestamp_input_max.AutoSize = true;
            this.m_user_timestamp_input_max.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_user_timestamp_input_max.Location = new System.Drawing.Point(41, 0);
            this.m_user_timestamp_input_max.Margin = new System.Windows.Forms.Padding(0);
            this.m_user_timestamp_input_max.Name = "m_user_timestamp_input_max";
            this.m_user_timestamp_input_max.ShowUnits = true;
            this.m_user_timestamp_input_max.Size = new System.Drawing.Size(165, 33);
            this.m_user_timestamp_input_max.TabIndex = 1;
            this.m_user_timestamp_input_max.Timebase = ((uint)(1000000u));
            this.m_user_timestamp_input_max.TimeResolution = I2cStudio.TimestampInput.Resolution.H_MIN_S_MS_US;
            this.m_user_timestamp_input_max.Timestamp = ((ulong)(0ul));
            this.m_user_timestamp_input_max.TimestampMaximum = ((ulong)(18446744073709551615ul));
            this.m_user_timestamp_input_max.TimestampMinimum = ((ulong)(0ul));
            this.m_user_timestamp_input_max.TimestampChanged += new System.EventHandler(this.m_user_timestamp_input_max_TimestampChanged);
            // 
            // m_tlp_t_min
            // 
            this.m_tlp_t_min.AutoSize = true;
            this.m_tlp_t_min.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_t_min.ColumnCount = 2;
            this.m_tlp_t_min.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_t_min.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_t_min.Controls.Add(this.m_user_timestamp_input_min, 1, 0);
            this.m_tlp_t_min.Controls.Add(this.m_lbl_tmin, 0, 0);
            this.m_tlp_t_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_t_min.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_t_min.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_t_min.Name = "m_tlp_t_min";
            this.m_tlp_t_min.RowCount = 1;
            this.m_tlp_t_min.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_t_min.Size = new System.Drawing.Size(206, 40);
            this.m_tlp_t_min.TabIndex = 0;
            // 
            // m_user_timestamp_input_min
            // 
            this.m_user_timestamp_input_min.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_user_timestamp_input_min.AutoSize = true;
            this.m_user_timestamp_input_min.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_user_timestamp_input_min.Location = new System.Drawing.Point(41, 0);
            this.m_user_timestamp_input_min.Margin = new System.Windows.Forms.Padding(0);
            this.m_user_timestamp_input_min.Name = "m_user_timestamp_input_min";
            this.m_user_timestamp_input_min.ShowUnits = true;
            this.m_user_timestamp_input_min.Size = new System.Drawing.Size(165, 33);
            this.m_user_timestamp_input_min.TabIndex = 1;
            this.m_user_timestamp_input_min.Timebase = ((uint)(1000000u));
            this.m_user_timestamp_input_min.TimeResolution = I2cStudio.TimestampInput.Resolution.H_MIN_S_MS_US;
            this.m_user_timestamp_input_min.Timestamp = ((ulong)(0ul));
            this.m_user_timestamp_input_min.TimestampMaximum = ((ulong)(18446744073709551615ul));
            this.m_user_timestamp_input_min.TimestampMinimum = ((ulong)(0ul));
            this.m_user_timestamp_input_min.TimestampChanged += new System.EventHandler(this.m_user_timestamp_input_min_TimestampChanged);
            // 
            // m_lbl_tmin
            // 
            this.m_lbl_tmin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lbl_tmin.AutoSize = true;
            this.m_lbl_tmin.Location = new System.Drawing.Point(3, 13);
            this.m_lbl_tmin.MinimumSize = new System.Drawing.Size(35, 13);
            this.m_lbl_tmin.Name = "m_lbl_tmin";
            this.m_lbl_tmin.Size = new System.Drawing.Size(35, 13);
            this.m_lbl_tmin.TabIndex = 0;
            this.m_lbl_tmin.Text = "t_min";
            this.m_tool_tip.SetToolTip(this.m_lbl_tmin, "Enter the minimum time span\r\nof one byte.");
            // 
            // m_grp_frequency
            // 
            this.m_grp_frequency.AutoSize = true;
            this.m_grp_frequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_grp_frequency.Controls.Add(this.m_tlp_frequency);
            this.m_grp_frequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_frequency.Location = new System.Drawing.Point(221, 3);
            this.m_grp_frequency.Name = "m_grp_frequency";
            this.m_grp_frequency.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_grp_frequency.Size = new System.Drawing.Size(167, 92);
            this.m_grp_frequency.TabIndex = 1;
            this.m_grp_frequency.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_frequency, "Enter the span for a bit frequency.");
            // 
            // m_tlp_frequency
            // 
            this.m_tlp_frequency.AutoSize = true;
            this.m_tlp_frequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_frequency.ColumnCount = 1;
            this.m_tlp_frequency.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_frequency.Controls.Add(this.m_tlp_f_max, 0, 0);
            this.m_tlp_frequency.Controls.Add(this.m_tlp_f_min, 0, 1);
            this.m_tlp_frequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_frequency.Location = new System.Drawing.Point(3, 13);
            this.m_tlp_frequency.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_tlp_frequency.Name = "m_tlp_frequency";
            this.m_tlp_frequency.RowCount = 2;
            this.m_tlp_frequency.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_frequency.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_frequency.Size = new System.Drawing.Size(161, 76);
            this.m_tlp_frequency.TabIndex = 0;
            // 
            // m_tlp_f_max
            // 
            this.m_tlp_f_max.AutoSize = true;
            this.m_tlp_f_max.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_f_max.ColumnCount = 2;
            this.m_tlp_f_max.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_f_max.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_f_max.Controls.Add(this.m_lbl_fmax, 0, 0);
            this.m_tlp_f_max.Controls.Add(this.m_txt_frequency_max, 1, 0);
            this.m_tlp_f_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_f_max.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_f_max.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_f_max.MinimumSize = new System.Drawing.Size(161, 40);
            this.m_tlp_f_max.Name = "m_tlp_f_max";
            this.m_tlp_f_max.RowCount = 1;
            this.m_tlp_f_max.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_f_max.Size = new System.Drawing.Size(161, 40);
            this.m_tlp_f_max.TabIndex = 0;
            // 
            // m_lbl_fmax
            // 
            this.m_lbl_fmax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lbl_fmax.AutoSize = true;
            this.m_lbl_fmax.Location = new System.Drawing.Point(3, 13);
            this.m_lbl_fmax.Name = "m_lbl_fmax";
            this.m_lbl_fmax.Size = new System.Drawing.Size(57, 13);
            this.m_lbl_fmax.TabIndex = 0;
            this.m_lbl_fmax.Text = "f_max [Hz]";
            this.m_tool_tip.SetToolTip(this.m_lbl_fmax, "Enter the minimum frequency of one bit. \r\nBe aware that one byte contains of 9 bi" +
        "ts. \r\nSo the frequency to be entered must be 9 times\r\n higher than the searched" +
        " byte frequency.");
            // 
            // m_txt_frequency_max
            // 
            this.m_txt_frequency_max.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_txt_frequency_max.Location = new System.Drawing.Point(66, 10);
            this.m_txt_frequency_max.Name = "m_txt_frequency_max";
            this.m_txt_frequency_max.Size = new System.Drawing.Size(92, 20);
            this.m_txt_frequency_max.TabIndex = 1;
            this.m_txt_frequency_max.TextChanged += new System.EventHandler(this.m_txt_frequency_max_TextChanged);
            this.m_txt_frequency_max.Leave += new System.EventHandler(this.m_txt_frequency_max_Leave);
            this.m_txt_frequency_max.Enter += new System.EventHandler(this.m_txt_frequency_max_Enter);
            // 
            // m_tlp_f_min
            // 
            this.m_tlp_f_min.AutoSize = true;
            this.m_tlp_f_min.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_f_min.ColumnCount = 2;
            this.m_tlp_f_min.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_f_min.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_f_min.Controls.Add(this.m_txt_frequency_min, 1, 0);
            this.m_tlp_f_min.Controls.Add(this.m_lbl_fmin, 0, 0);
            this.m_tlp_f_min.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlp_f_min.Location = new System.Drawing.Point(0, 40);
            this.m_tlp_f_min.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_f_min.MinimumSize = new System.Drawing.Size(161, 33);
            this.m_tlp_f_min.Name = "m_tlp_f_min";
            this.m_tlp_f_min.RowCount = 1;
            this.m_tlp_f_min.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_f_min.Size = new System.Drawing.Size(161, 33);
            this.m_tlp_f_min.TabIndex = 1;
            // 
            // m_txt_frequency_min
            // 
            this.m_txt_frequency_min.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_txt_frequency_min.Location = new System.Drawing.Point(66, 6);
            this.m_txt_frequency_min.Name = "m_txt_frequency_min";
            this.m_txt_frequency_min.Size = new System.Drawing.Size(92, 20);
            this.m_txt_frequency_min.TabIndex = 1;
            this.m_txt_frequency_min.TextChanged += new System.EventHandler(this.m_txt_frequency_min_TextChanged);
            this.m_txt_frequency_min.Leave += new System.EventHandler(this.m_txt_frequency_min_Leave);
            this.m_txt_frequency_min.Enter += new System.EventHandler(this.m_txt_frequency_min_Enter);
            // 
            // m_lbl_fmin
            // 
            this.m_lbl_fmin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lbl_fmin.AutoSize = true;
            this.m_lbl_fmin.Location = new System.Drawing.Point(3, 10);
            this.m_lbl_fmin.MinimumSize = new System.Drawing.Size(57, 13);
            this.m_lbl_fmin.Name = "m_lbl_fmin";
            this.m_lbl_fmin.Size = new System.Drawing.Size(57, 13);
            this.m_lbl_fmin.TabIndex = 0;
            this.m_lbl_fmin.Text = "f_min [Hz]";
            this.m_tool_tip.SetToolTip(this.m_lbl_fmin, "Enter the maximum frequency of one bit. \r\nBe aware that one byte contains of 9 bi" +
        "ts. \r\nSo the frequency to be entered must be 9 times\r\nhigher than the searched " +
        "byte frequency.");
            // 
            // m_tool_tip
            // 
            this.m_tool_tip.AutomaticDelay = 100;
            this.m_tool_tip.AutoPopDelay = 2000;
            this.m_tool_tip.InitialDelay = 100;
            this.m_tool_tip.IsBalloon = true;
            this.m_tool_tip.ReshowDelay = 20;
            this.m_tool_tip.ShowAlways = true;
            // 
            // FindRuleInputTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FindRuleInputTime";
            this.Size = new System.Drawing.Size(391, 98);
            this.Load += new System.EventHandler(this.FindRuleInputTime_Load);
            this.Leave += new System.EventHandler(this.FindRuleInputTime_Leave);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_time.ResumeLayout(false);
            this.m_grp_time.PerformLayout();
            this.m_tlp_time_range.ResumeLayout(false);
            this.m_tlp_time_range.PerformLayout();
            this.m_tlp_t_max.ResumeLayout(false);
            this.m_tlp_t_max.PerformLayout();
            this.m_tlp_t_min.ResumeLayout(false);
            this.m_tlp_t_min.PerformLayout();
            this.m_grp_frequency.ResumeLayout(false);
            this.m_grp_frequency.PerformLayout();
            this.m_tlp_frequency.ResumeLayout(false);
            this.m_tlp_frequency.PerformLayout();
            this.m_tlp_f_max.ResumeLayout(false);
            this.m_tlp_f_max.PerformLayout();
            this.m_tlp_f_min.ResumeLayout(false);
            this.m_tlp_f_min.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.TableLayoutPanel m_tlp_frequency;
        private System.Windows.Forms.TextBox m_txt_frequency_min;
        private System.Windows.Forms.Label m_lbl_fmin;
        private System.Windows.Forms.Label m_lbl_fmax;
        private System.Windows.Forms.GroupBox m_grp_time;
        private System.Windows.Forms.TableLayoutPanel m_tlp_time_range;
        private I2cStudio.TimestampInput m_user_timestamp_input_min;
        private System.Windows.Forms.Label m_lbl_tmin;
        private System.Windows.Forms.GroupBox m_grp_frequency;
        private I2cStudio.TimestampInput m_user_timestamp_input_max;
        private System.Windows.Forms.ToolTip m_tool_tip;
        private System.Windows.Forms.TableLayoutPanel m_tlp_f_max;
        private System.Windows.Forms.TableLayoutPanel m_tlp_f_min;
        private System.Windows.Forms.TableLayoutPanel m_tlp_t_max;
        private System.Windows.Forms.Label m_lbl_tmax;
        private System.Windows.Forms.TableLayoutPanel m_tlp_t_min;
        private System.Windows.Forms.TextBox m_txt_frequency_max;
    }
}

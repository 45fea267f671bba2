namespace brabevex.I2cStudio
{
    partial class NegativeTesterConfigAllBitrate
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
            this.m_tlp_config1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_reset_default = new System.Windows.Forms.Button();
            this.m_pnl_seperator1 = new System.Windows.Forms.Panel();
            this.m_pnl_enable = new System.Windows.Forms.Panel();
            this.m_lbl_enable = new System.Windows.Forms.Label();
            this.m_pnl_high_speed = new System.Windows.Forms.Panel();
            this.m_lbl_high_speed = new System.Windows.Forms.Label();
            this.m_chk_high_speed_enabled = new System.Windows.Forms.CheckBox();
            this.m_nud_bitrate = new System.Windows.Forms.NumericUpDown();
            this.m_pnl_clock = new System.Windows.Forms.Panel();
            this.m_lbl_bitrate = new System.Windows.Forms.Label();
            this.m_pnl_low_speed = new System.Windows.Forms.Panel();
            this.m_lbl_low_speed = new System.Windows.Forms.Label();
            this.m_pnl_options = new System.Windows.Forms.Panel();
            this.m_lbl_1 = new System.Windows.Forms.Label();
            this.m_chk_ignore_stretching = new System.Windows.Forms.CheckBox();
            this.m_chk_endarblost = new System.Windows.Forms.CheckBox();
            this.m_pnl_ignore_stretching = new System.Windows.Forms.Panel();
            this.m_lbl_options = new System.Windows.Forms.Label();
            this.m_pnl_ignore = new System.Windows.Forms.Panel();
            this.m_lbl_ignore = new System.Windows.Forms.Label();
            this.m_pnl_nack_behaviour = new System.Windows.Forms.Panel();
            this.m_lbl_nack_behaviour = new System.Windows.Forms.Label();
            this.m_cmb_nackbehav = new System.Windows.Forms.ComboBox();
            this.m_pnl_seperator0 = new System.Windows.Forms.Panel();
            this.m_nud_bitrate_hs = new System.Windows.Forms.NumericUpDown();
            this.m_uc_config_all_timing = new NegativeTesterConfigAllTiming();
            this.m_pnl_value = new System.Windows.Forms.Panel();
            this.m_lbl_value = new System.Windows.Forms.Label();
            this.m_pnl_timing = new System.Windows.Forms.Panel();
            this.m_chk_config_timing_enabled = new System.Windows.Forms.CheckBox();
            this.m_lbl_speed_na = new System.Windows.Forms.Label();
            this.m_lbl_high_speed_na = new System.Windows.Forms.Label();
            this.m_tlp_seperator = new System.Windows.Forms.FlowLayoutPanel();
            this.m_tlp_config1.SuspendLayout();
            this.m_pnl_enable.SuspendLayout();
            this.m_pnl_high_speed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate)).BeginInit();
            this.m_pnl_clock.SuspendLayout();
            this.m_pnl_low_speed.SuspendLayout();
            this.m_pnl_options.SuspendLayout();
            this.m_pnl_ignore_stretching.SuspendLayout();
            this.m_pnl_ignore.SuspendLayout();
            this.m_pnl_nack_behaviour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate_hs)).BeginInit();
            this.m_pnl_value.SuspendLayout();
            this.m_pnl_timing.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_config1
            // 
            this.m_tlp_config1.ColumnCount = 6;
            this.m_tlp_config1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.m_tlp_config1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.m_tlp_config1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.m_tlp_config1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.m_tlp_config1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.m_tlp_config1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_config1.Controls.Add(this.m_btn_reset_default, 0, 10);
            this.m_tlp_config1.Controls.Add(this.m_pnl_seperator1, 0, 8);
            this.m_tlp_config1.Controls.Add(this.m_pnl_enable, 1, 0);
            this.m_tlp_config1.Controls.Add(this.m_pnl_high_speed, 0, 2);
            this.m_tlp_config1.Controls.Add(this.m_chk_high_speed_enabled, 1, 2);
            this.m_tlp_config1.Controls.Add(this.m_nud_bitrate, 2, 1);
            this.m_tlp_config1.Controls.Add(this.m_pnl_clock, 0, 0);
            this.m_tlp_config1.Controls.Add(this.m_pnl_low_speed, 0, 1);
            this.m_tlp_config1.Controls.Add(this.m_pnl_options, 0, 4);
            this.m_tlp_config1.Controls.Add(this.m_chk_ignore_stretching, 1, 5);
            this.m_tlp_config1.Controls.Add(this.m_chk_endarblost, 1, 6);
            this.m_tlp_config1.Controls.Add(this.m_pnl_ignore_stretching, 0, 5);
            this.m_tlp_config1.Controls.Add(this.m_pnl_ignore, 0, 6);
            this.m_tlp_config1.Controls.Add(this.m_pnl_nack_behaviour, 0, 7);
            this.m_tlp_config1.Controls.Add(this.m_cmb_nackbehav, 1, 7);
            this.m_tlp_config1.Controls.Add(this.m_pnl_seperator0, 0, 3);
            this.m_tlp_config1.Controls.Add(this.m_nud_bitrate_hs, 2, 2);
            this.m_tlp_config1.Controls.Add(this.m_uc_config_all_timing, 5, 1);
            this.m_tlp_config1.Controls.Add(this.m_pnl_value, 2, 0);
            this.m_tlp_config1.Controls.Add(this.m_pnl_timing, 5, 0);
            this.m_tlp_config1.Controls.Add(this.m_lbl_speed_na, 2, 1);
            this.m_tlp_config1.Controls.Add(this.m_lbl_high_speed_na, 2, 2);
            this.m_tlp_config1.Controls.Add(this.m_tlp_seperator, 4, 0);
            this.m_tlp_config1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_config1.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_config1.Margin = new System.Windows.Forms.Padding(4);
            this.m_tlp_config1.Name = "m_tlp_config1";
            this.m_tlp_config1.RowCount = 11;
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_config1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_config1.Size = new System.Drawing.Size(1200, 395);
            this.m_tlp_config1.TabIndex = 1;
            // 
            // m_btn_reset_default
            // 
            this.m_btn_reset_default.Location = new System.Drawing.Point(3, 362);
            this.m_btn_reset_default.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_btn_reset_default.Name = "m_btn_reset_default";
            this.m_btn_reset_default.Size = new System.Drawing.Size(123, 31);
            this.m_btn_reset_default.TabIndex = 9;
            this.m_btn_reset_default.Text = "Reset Default";
            this.m_btn_reset_default.UseVisualStyleBackColor = true;
            this.m_btn_reset_default.Click += new System.EventHandler(this.m_btn_reset_default_Click);
            // 
            // m_pnl_seperator1
            // 
            this.m_pnl_seperator1.AutoSize = true;
            this.m_pnl_seperator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_seperator1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_seperator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tlp_config1.SetColumnSpan(this.m_pnl_seperator1, 4);
            this.m_pnl_seperator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_seperator1.Location = new System.Drawing.Point(3, 213);
            this.m_pnl_seperator1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_pnl_seperator1.Name = "m_pnl_seperator1";
            this.m_pnl_seperator1.Size = new System.Drawing.Size(545, 6);
            this.m_pnl_seperator1.TabIndex = 2;
            // 
            // m_pnl_enable
            // 
            this.m_pnl_enable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_enable.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_enable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_enable.Controls.Add(this.m_lbl_enable);
            this.m_pnl_enable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_enable.Location = new System.Drawing.Point(200, 1);
            this.m_pnl_enable.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_enable.Name = "m_pnl_enable";
            this.m_pnl_enable.Size = new System.Drawing.Size(52, 24);
            this.m_pnl_enable.TabIndex = 20;
            // 
            // m_lbl_enable
            // 
            this.m_lbl_enable.AutoSize = true;
            this.m_lbl_enable.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_enable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_enable.Location = new System.Drawing.Point(1, 4);
            this.m_lbl_enable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_enable.Name = "m_lbl_enable";
            this.m_lbl_enable.Size = new System.Drawing.Size(52, 17);
            this.m_lbl_enable.TabIndex = 0;
            this.m_lbl_enable.Text = "Enable";
            // 
            // m_pnl_high_speed
            // 
            this.m_pnl_high_speed.AutoSize = true;
            this.m_pnl_high_speed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_high_speed.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_high_speed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_high_speed.Controls.Add(this.m_lbl_high_speed);
            this.m_pnl_high_speed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_high_speed.Location = new System.Drawing.Point(0, 56);
            this.m_pnl_high_speed.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_high_speed.Name = "m_pnl_high_speed";
            this.m_pnl_high_speed.Size = new System.Drawing.Size(199, 29);
            this.m_pnl_high_speed.TabIndex = 21;
            // 
            // m_lbl_high_speed
            // 
            this.m_lbl_high_speed.AutoSize = true;
            this.m_lbl_high_speed.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_high_speed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_high_speed.Location = new System.Drawing.Point(29, 6);
            this.m_lbl_high_speed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_high_speed.Name = "m_lbl_high_speed";
            this.m_lbl_high_speed.Size = new System.Drawing.Size(83, 17);
            this.m_lbl_high_speed.TabIndex = 1;
            this.m_lbl_high_speed.Text = "High-Speed";
            // 
            // m_chk_high_speed_enabled
            // 
            this.m_chk_high_speed_enabled.AutoSize = true;
            this.m_chk_high_speed_enabled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_chk_high_speed_enabled.Location = new System.Drawing.Point(204, 59);
            this.m_chk_high_speed_enabled.Margin = new System.Windows.Forms.Padding(4);
            this.m_chk_high_speed_enabled.Name = "m_chk_high_speed_enabled";
            this.m_chk_high_speed_enabled.Size = new System.Drawing.Size(18, 17);
            this.m_chk_high_speed_enabled.TabIndex = 2;
            this.m_chk_high_speed_enabled.UseVisualStyleBackColor = true;
            this.m_chk_high_speed_enabled.CheckedChanged += new System.EventHandler(this.m_chk_high_speed_enabled_CheckedChanged);
            // 
            // m_nud_bitrate
            // 
            this.m_nud_bitrate.AutoSize = true;
            this.m_nud_bitrate.Location = new System.Drawing.Point(406, 29);
            this.m_nud_bitrate.Margin = new System.Windows.Forms.Padding(4);
            this.m_nud_bitrate.Maximum = new decimal(new int[] {
            1200000,
            0,
            0,
            0});
            this.m_nud_bitrate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nud_bitrate.MinimumSize = new System.Drawing.Size(107, 0);
            this.m_nud_bitrate.Name = "m_nud_bitrate";
            this.m_nud_bitrate.Size = new System.Drawing.Size(107, 22);
            this.m_nud_bitrate.TabIndex = 1;
            this.m_nud_bitrate.ThousandsSeparator = true;
            this.m_nud_bitrate.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_nud_bitrate.ValueChanged += new System.EventHandler(this.m_configChanged);
            // 
            // m_pnl_clock
            // 
            this.m_pnl_clock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_clock.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_clock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_clock.Controls.Add(this.m_lbl_bitrate);
            this.m_pnl_clock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_clock.Location = new System.Drawing.Point(0, 1);
            this.m_pnl_clock.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_clock.Name = "m_pnl_clock";
            this.m_pnl_clock.Size = new System.Drawing.Size(199, 24);
            this.m_pnl_clock.TabIndex = 19;
            // 
            // m_lbl_bitrate
            // 
            this.m_lbl_bitrate.AutoSize = true;
            this.m_lbl_bitrate.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_bitrate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_bitrate.Location = new System.Drawing.Point(8, 4);
            this.m_lbl_bitrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_bitrate.Name = "m_lbl_bitrate";
            this.m_lbl_bitrate.Size = new System.Drawing.Size(80, 17);
            this.m_lbl_bitrate.TabIndex = 0;
            this.m_lbl_bitrate.Text = "Bitrate (Hz)";
            // 
            // m_pnl_low_speed
            // 
            this.m_pnl_low_speed.AutoSize = true;
            this.m_pnl_low_speed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_low_speed.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_low_speed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_low_speed.Controls.Add(this.m_lbl_low_speed);
            this.m_pnl_low_speed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_low_speed.Location = new System.Drawing.Point(0, 26);
            this.m_pnl_low_speed.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_low_speed.Name = "m_pnl_low_speed";
            this.m_pnl_low_speed.Size = new System.Drawing.Size(199, 29);
            this.m_pnl_low_speed.TabIndex = 20;
            // 
            // m_lbl_low_speed
            // 
            this.m_lbl_low_speed.AutoSize = true;
            this.m_lbl_low_speed.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_low_speed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_low_speed.Location = new System.Drawing.Point(29, 6);
            this.m_lbl_low_speed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_low_speed.Name = "m_lbl_low_speed";
            this.m_lbl_low_speed.Size = new System.Drawing.Size(79, 17);
            this.m_lbl_low_speed.TabIndex = 1;
            this.m_lbl_low_speed.Text = "Low-Speed";
            // 
            // m_pnl_options
            // 
            this.m_pnl_options.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_options.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_options.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_options.Controls.Add(this.m_lbl_1);
            this.m_pnl_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_options.Location = new System.Drawing.Point(0, 96);
            this.m_pnl_options.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_options.Name = "m_pnl_options";
            this.m_pnl_options.Size = new System.Drawing.Size(199, 33);
            this.m_pnl_options.TabIndex = 22;
            // 
            // m_lbl_1
            // 
            this.m_lbl_1.AutoSize = true;
            this.m_lbl_1.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_1.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_1.Name = "m_lbl_1";
            this.m_lbl_1.Size = new System.Drawing.Size(57, 17);
            this.m_lbl_1.TabIndex = 0;
            this.m_lbl_1.Text = "Options";
            // 
            // m_chk_ignore_stretching
            // 
            this.m_chk_ignore_stretching.AutoSize = true;
            this.m_chk_ignore_stretching.Location = new System.Drawing.Point(204, 133);
            this.m_chk_ignore_stretching.Margin = new System.Windows.Forms.Padding(4);
            this.m_chk_ignore_stretching.Name = "m_chk_ignore_stretching";
            this.m_chk_ignore_stretching.Size = new System.Drawing.Size(18, 17);
            this.m_chk_ignore_stretching.TabIndex = 4;
            this.m_chk_ignore_stretching.UseVisualStyleBackColor = true;
            this.m_chk_ignore_stretching.CheckedChanged += new System.EventHandler(this.m_configChanged);
            // 
            // m_chk_endarblost
            // 
            this.m_chk_endarblost.AutoSize = true;
            this.m_chk_endarblost.Location = new System.Drawing.Point(204, 158);
            this.m_chk_endarblost.Margin = new System.Windows.Forms.Padding(4);
            this.m_chk_endarblost.Name = "m_chk_endarblost";
            this.m_chk_endarblost.Size = new System.Drawing.Size(18, 17);
            this.m_chk_endarblost.TabIndex = 5;
            this.m_chk_endarblost.UseMnemonic = false;
            this.m_chk_endarblost.UseVisualStyleBackColor = true;
            this.m_chk_endarblost.CheckedChanged += new System.EventHandler(this.m_configChanged);
            // 
            // m_pnl_ignore_stretching
            // 
            this.m_pnl_ignore_stretching.AutoSize = true;
            this.m_pnl_ignore_stretching.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_ignore_stretching.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_ignore_stretching.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_ignore_stretching.Controls.Add(this.m_lbl_options);
            this.m_pnl_ignore_stretching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_ignore_stretching.Location = new System.Drawing.Point(0, 130);
            this.m_pnl_ignore_stretching.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_ignore_stretching.Name = "m_pnl_ignore_stretching";
            this.m_pnl_ignore_stretching.Size = new System.Drawing.Size(199, 24);
            this.m_pnl_ignore_stretching.TabIndex = 23;
            // 
            // m_lbl_options
            // 
            this.m_lbl_options.AutoSize = true;
            this.m_lbl_options.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_options.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_options.Location = new System.Drawing.Point(29, 6);
            this.m_lbl_options.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_options.Name = "m_lbl_options";
            this.m_lbl_options.Size = new System.Drawing.Size(116, 17);
            this.m_lbl_options.TabIndex = 1;
            this.m_lbl_options.Text = "Ignore Stretching";
            // 
            // m_pnl_ignore
            // 
            this.m_pnl_ignore.AutoSize = true;
            this.m_pnl_ignore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_ignore.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_ignore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_ignore.Controls.Add(this.m_lbl_ignore);
            this.m_pnl_ignore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_ignore.Location = new System.Drawing.Point(0, 155);
            this.m_pnl_ignore.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_ignore.Name = "m_pnl_ignore";
            this.m_pnl_ignore.Size = new System.Drawing.Size(199, 24);
            this.m_pnl_ignore.TabIndex = 23;
            // 
            // m_lbl_ignore
            // 
            this.m_lbl_ignore.AutoSize = true;
            this.m_lbl_ignore.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_ignore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_ignore.Location = new System.Drawing.Point(29, 6);
            this.m_lbl_ignore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_ignore.Name = "m_lbl_ignore";
            this.m_lbl_ignore.Size = new System.Drawing.Size(148, 17);
            this.m_lbl_ignore.TabIndex = 1;
            this.m_lbl_ignore.Text = "Ignore Arbitration Lost";
            // 
            // m_pnl_nack_behaviour
            // 
            this.m_pnl_nack_behaviour.AutoSize = true;
            this.m_pnl_nack_behaviour.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_nack_behaviour.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_nack_behaviour.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_nack_behaviour.Controls.Add(this.m_lbl_nack_behaviour);
            this.m_pnl_nack_behaviour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_nack_behaviour.Location = new System.Drawing.Point(0, 180);
            this.m_pnl_nack_behaviour.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_nack_behaviour.Name = "m_pnl_nack_behaviour";
            this.m_pnl_nack_behaviour.Size = new System.Drawing.Size(199, 31);
            this.m_pnl_nack_behaviour.TabIndex = 23;
            // 
            // m_lbl_nack_behaviour
            // 
            this.m_lbl_nack_behaviour.AutoSize = true;
            this.m_lbl_nack_behaviour.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_nack_behaviour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_nack_behaviour.Location = new System.Drawing.Point(29, 6);
            this.m_lbl_nack_behaviour.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_nack_behaviour.Name = "m_lbl_nack_behaviour";
            this.m_lbl_nack_behaviour.Size = new System.Drawing.Size(113, 17);
            this.m_lbl_nack_behaviour.TabIndex = 1;
            this.m_lbl_nack_behaviour.Text = "NACK Behaviour";
            // 
            // m_cmb_nackbehav
            // 
            this.m_tlp_config1.SetColumnSpan(this.m_cmb_nackbehav, 2);
            this.m_cmb_nackbehav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmb_nackbehav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_nackbehav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmb_nackbehav.FormattingEnabled = true;
            this.m_cmb_nackbehav.Items.AddRange(new object[] {
            "Release SCL/SDA",
            "Generate STOP",
            "Restart Script"});
            this.m_cmb_nackbehav.Location = new System.Drawing.Point(204, 183);
            this.m_cmb_nackbehav.Margin = new System.Windows.Forms.Padding(4);
            this.m_cmb_nackbehav.Name = "m_cmb_nackbehav";
            this.m_cmb_nackbehav.Size = new System.Drawing.Size(194, 24);
            this.m_cmb_nackbehav.TabIndex = 6;
            this.m_cmb_nackbehav.SelectedIndexChanged += new System.EventHandler(this.m_configChanged);
            // 
            // m_pnl_seperator0
            // 
            this.m_pnl_seperator0.AutoSize = true;
            this.m_pnl_seperator0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_seperator0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_seperator0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tlp_config1.SetColumnSpan(this.m_pnl_seperator0, 4);
            this.m_pnl_seperator0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_seperator0.Location = new System.Drawing.Point(3, 87);
            this.m_pnl_seperator0.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_pnl_seperator0.Name = "m_pnl_seperator0";
            this.m_pnl_seperator0.Size = new System.Drawing.Size(545, 6);
            this.m_pnl_seperator0.TabIndex = 26;
            // 
            // m_nud_bitrate_hs
            // 
            this.m_nud_bitrate_hs.AutoSize = true;
            this.m_nud_bitrate_hs.Location = new System.Drawing.Point(257, 59);
            this.m_nud_bitrate_hs.Margin = new System.Windows.Forms.Padding(4);
            this.m_nud_bitrate_hs.Maximum = new decimal(new int[] {
            3571428,
            0,
            0,
            0});
            this.m_nud_bitrate_hs.Minimum = new decimal(new int[] {
            400000,
            0,
            0,
            0});
            this.m_nud_bitrate_hs.MinimumSize = new System.Drawing.Size(107, 0);
            this.m_nud_bitrate_hs.Name = "m_nud_bitrate_hs";
            this.m_nud_bitrate_hs.Size = new System.Drawing.Size(107, 22);
            this.m_nud_bitrate_hs.TabIndex = 3;
            this.m_nud_bitrate_hs.ThousandsSeparator = true;
            this.m_nud_bitrate_hs.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.m_nud_bitrate_hs.ValueChanged += new System.EventHandler(this.m_configChanged);
            // 
            // m_uc_config_all_timing
            // 
            this.m_uc_config_all_timing.AutoSize = true;
            this.m_uc_config_all_timing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uc_config_all_timing.ConfigValues = null;
            this.m_uc_config_all_timing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uc_config_all_timing.Location = new System.Drawing.Point(561, 30);
            this.m_uc_config_all_timing.Margin = new System.Windows.Forms.Padding(5);
            this.m_uc_config_all_timing.Name = "m_uc_config_all_timing";
            this.m_tlp_config1.SetRowSpan(this.m_uc_config_all_timing, 10);
            this.m_uc_config_all_timing.ShowCaption = false;
            this.m_uc_config_all_timing.Size = new System.Drawing.Size(634, 360);
            this.m_uc_config_all_timing.TabIndex = 8;
            this.m_uc_config_all_timing.Testcase = null;
            // 
            // m_pnl_value
            // 
            this.m_pnl_value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_value.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_value.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tlp_config1.SetColumnSpan(this.m_pnl_value, 2);
            this.m_pnl_value.Controls.Add(this.m_lbl_value);
            this.m_pnl_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_value.Location = new System.Drawing.Point(253, 1);
            this.m_pnl_value.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_value.Name = "m_pnl_value";
            this.m_pnl_value.Size = new System.Drawing.Size(297, 24);
            this.m_pnl_value.TabIndex = 24;
            // 
            // m_lbl_value
            // 
            this.m_lbl_value.AutoSize = true;
            this.m_lbl_value.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_value.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_value.Location = new System.Drawing.Point(7, 2);
            this.m_lbl_value.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_value.Name = "m_lbl_value";
            this.m_lbl_value.Size = new System.Drawing.Size(44, 17);
            this.m_lbl_value.TabIndex = 0;
            this.m_lbl_value.Text = "Value";
            // 
            // m_pnl_timing
            // 
            this.m_pnl_timing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_timing.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_timing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_timing.Controls.Add(this.m_chk_config_timing_enabled);
            this.m_pnl_timing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_timing.Location = new System.Drawing.Point(556, 1);
            this.m_pnl_timing.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_timing.Name = "m_pnl_timing";
            this.m_pnl_timing.Size = new System.Drawing.Size(643, 24);
            this.m_pnl_timing.TabIndex = 31;
            // 
            // m_chk_config_timing_enabled
            // 
            this.m_chk_config_timing_enabled.AutoSize = true;
            this.m_chk_config_timing_enabled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_chk_config_timing_enabled.Location = new System.Drawing.Point(13, 1);
            this.m_chk_config_timing_enabled.Margin = new System.Windows.Forms.Padding(4);
            this.m_chk_config_timing_enabled.Name = "m_chk_config_timing_enabled";
            this.m_chk_config_timing_enabled.Size = new System.Drawing.Size(160, 21);
            this.m_chk_config_timing_enabled.TabIndex = 7;
            this.m_chk_config_timing_enabled.Text = "Timing Configuration";
            this.m_chk_config_timing_enabled.UseVisualStyleBackColor = true;
            this.m_chk_config_timing_enabled.CheckedChanged += new System.EventHandler(this.m_chk_config_timing_enabled_CheckedChanged);
            // 
            // m_lbl_speed_na
            // 
            this.m_lbl_speed_na.AutoSize = true;
            this.m_lbl_speed_na.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_speed_na.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_speed_na.Location = new System.Drawing.Point(257, 25);
            this.m_lbl_speed_na.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_speed_na.Name = "m_lbl_speed_na";
            this.m_lbl_speed_na.Size = new System.Drawing.Size(32, 17);
            this.m_lbl_speed_na.TabIndex = 32;
            this.m_lbl_speed_na.Text = "n.a.";
            // 
            // m_lbl_high_speed_na
            // 
            this.m_lbl_high_speed_na.AutoSize = true;
            this.m_lbl_high_speed_na.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_high_speed_na.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_high_speed_na.Location = new System.Drawing.Point(406, 55);
            this.m_lbl_high_speed_na.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lbl_high_speed_na.Name = "m_lbl_high_speed_na";
            this.m_lbl_high_speed_na.Size = new System.Drawing.Size(32, 17);
            this.m_lbl_high_speed_na.TabIndex = 33;
            this.m_lbl_high_speed_na.Text = "n.a.";
            // 
            // m_tlp_seperator
            // 
            this.m_tlp_seperator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tlp_seperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_seperator.Location = new System.Drawing.Point(554, 2);
            this.m_tlp_seperator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_tlp_seperator.Name = "m_tlp_seperator";
            this.m_tlp_config1.SetRowSpan(this.m_tlp_seperator, 11);
            this.m_tlp_seperator.Size = new System.Drawing.Size(1, 391);
            this.m_tlp_seperator.TabIndex = 34;
            // 
            // NegativeTesterConfigAllBitrate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.m_tlp_config1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "NegativeTesterConfigAllBitrate";
            this.Size = new System.Drawing.Size(1200, 395);
            this.m_tlp_config1.ResumeLayout(false);
            this.m_tlp_config1.PerformLayout();
            this.m_pnl_enable.ResumeLayout(false);
            this.m_pnl_enable.PerformLayout();
            this.m_pnl_high_speed.ResumeLayout(false);
            this.m_pnl_high_speed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate)).EndInit();
            this.m_pnl_clock.ResumeLayout(false);
            this.m_pnl_clock.PerformLayout();
            this.m_pnl_low_speed.ResumeLayout(false);
            this.m_pnl_low_speed.PerformLayout();
            this.m_pnl_options.ResumeLayout(false);
            this.m_pnl_options.PerformLayout();
            this.m_pnl_ignore_stretching.ResumeLayout(false);
            this.m_pnl_ignore_stretching.PerformLayout();
            this.m_pnl_ignore.ResumeLayout(false);
            this.m_pnl_ignore.PerformLayout();
            this.m_pnl_nack_behaviour.ResumeLayout(false);
            this.m_pnl_nack_behaviour.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_bitrate_hs)).EndInit();
            this.m_pnl_value.ResumeLayout(false);
            this.m_pnl_value.PerformLayout();
            this.m_pnl_timing.ResumeLayout(false);
            this.m_pnl_timing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_config1;
        private System.Windows.Forms.NumericUpDown m_nud_bitrate;
        private System.Windows.Forms.NumericUpDown m_nud_bitrate_hs;
        private System.Windows.Forms.CheckBox m_chk_high_speed_enabled;
        private System.Windows.Forms.CheckBox m_chk_ignore_stretching;
        private System.Windows.Forms.ComboBox m_cmb_nackbehav;
        private System.Windows.Forms.CheckBox m_chk_endarblost;
        private System.Windows.Forms.Panel m_pnl_clock;
        private System.Windows.Forms.Label m_lbl_bitrate;
        private System.Windows.Forms.Panel m_pnl_high_speed;
        private System.Windows.Forms.Label m_lbl_high_speed;
        private System.Windows.Forms.Panel m_pnl_low_speed;
        private System.Windows.Forms.Label m_lbl_low_speed;
        private System.Windows.Forms.Panel m_pnl_options;
        private System.Windows.Forms.Label m_lbl_1;
        private System.Windows.Forms.Panel m_pnl_ignore_stretching;
        private System.Windows.Forms.Label m_lbl_options;
        private System.Windows.Forms.Panel m_pnl_ignore;
        private System.Windows.Forms.Label m_lbl_ignore;
        private System.Windows.Forms.Panel m_pnl_nack_behaviour;
        private System.Windows.Forms.Label m_lbl_nack_behaviour;
        private System.Windows.Forms.Panel m_pnl_value;
        private System.Windows.Forms.Label m_lbl_value;
        private System.Windows.Forms.Panel m_pnl_enable;
        private System.Windows.Forms.Label m_lbl_enable;
        private System.Windows.Forms.Panel m_pnl_seperator1;
        private System.Windows.Forms.Panel m_pnl_seperator0;
        private System.Windows.Forms.Button m_btn_reset_default;
        private NegativeTesterConfigAllTiming m_uc_config_all_timing;
        private System.Windows.Forms.Panel m_pnl_timing;
        private System.Windows.Forms.CheckBox m_chk_config_timing_enabled;
        private System.Windows.Forms.Label m_lbl_speed_na;
        private System.Windows.Forms.Label m_lbl_high_speed_na;
        private System.Windows.Forms.FlowLayoutPanel m_tlp_seperator;
    }
}

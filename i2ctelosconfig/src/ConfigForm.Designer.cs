namespace i2ctelos_config
{
    partial class ConfigForm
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
            // components stays null unless container-owned components are added. Managed resources
            // are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_termination = new System.Windows.Forms.ComboBox();
            this.m_remote_address = new System.Windows.Forms.TextBox();
            this.m_remote_port = new System.Windows.Forms.NumericUpDown();
            this.m_remote_address_label = new System.Windows.Forms.Label();
            this.m_remote_port_label = new System.Windows.Forms.Label();
            this.m_button_ok = new System.Windows.Forms.Button();
            this.m_termination_label = new System.Windows.Forms.Label();
            this.m_password_label = new System.Windows.Forms.Label();
            this.m_remote_password = new System.Windows.Forms.TextBox();
            this.m_group_box = new System.Windows.Forms.GroupBox();
            this.m_low_level_threshold = new System.Windows.Forms.ComboBox();
            this.m_high_level_threshold = new System.Windows.Forms.ComboBox();
            this.m_config_group_box = new System.Windows.Forms.GroupBox();
            this.m_high_level_threshold_label = new System.Windows.Forms.Label();
            this.m_low_level_threshold_label = new System.Windows.Forms.Label();
            this.m_url = new System.Windows.Forms.LinkLabel();
            this.m_button_reset = new System.Windows.Forms.Button();
            this.m_master_config_group_box = new System.Windows.Forms.GroupBox();
            this.m_highspeed = new System.Windows.Forms.ComboBox();
            this.m_highspeed_label = new System.Windows.Forms.Label();
            this.m_board_selection = new brabevex.I2cStudio.BoardSelectionControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_remote_port)).BeginInit();
            this.m_group_box.SuspendLayout();
            this.m_config_group_box.SuspendLayout();
            this.m_master_config_group_box.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_termination
            // 
            this.m_termination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_termination.FormattingEnabled = true;
            this.m_termination.Location = new System.Drawing.Point(5, 32);
            this.m_termination.Name = "m_termination";
            this.m_termination.Size = new System.Drawing.Size(121, 21);
            this.m_termination.TabIndex = 7;
            // 
            // m_remote_address
            // 
            this.m_remote_address.Location = new System.Drawing.Point(5, 34);
            this.m_remote_address.Name = "m_remote_address";
            this.m_remote_address.Size = new System.Drawing.Size(457, 20);
            this.m_remote_address.TabIndex = 0;
            this.m_remote_address.Leave += new System.EventHandler(this.UpdateSchedulerList);
            // 
            // m_remote_port
            // 
            this.m_remote_port.Location = new System.Drawing.Point(470, 34);
            this.m_remote_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_remote_port.Name = "m_remote_port";
            this.m_remote_port.Size = new System.Drawing.Size(120, 20);
            this.m_remote_port.TabIndex = 2;
            this.m_remote_port.Leave += new System.EventHandler(this.UpdateSchedulerList);
            // 
            // m_remote_address_label
            // 
            this.m_remote_address_label.AutoSize = true;
            this.m_remote_address_label.Location = new System.Drawing.Point(2, 16);
            this.m_remote_address_label.Name = "m_remote_address_label";
            this.m_remote_address_label.Size = new System.Drawing.Size(85, 13);
            this.m_remote_address_label.TabIndex = 1;
            this.m_remote_address_label.Text = "Remote Address";
            // 
            // m_remote_port_label
            // 
            this.m_remote_port_label.AutoSize = true;
            this.m_remote_port_label.Location = new System.Drawing.Point(467, 16);
            this.m_remote_port_label.Name = "m_remote_port_label";
            this.m_remote_port_label.Size = new System.Drawing.Size(66, 13);
            this.m_remote_port_label.TabIndex = 3;
            this.m_remote_port_label.Text = "Remote Port";
            // 
            // m_button_ok
            // 
            this.m_button_ok.Location = new System.Drawing.Point(539, 299);
            this.m_button_ok.Name = "m_button_ok";
            this.m_button_ok.Size = new System.Drawing.Size(75, 23);
            this.m_button_ok.TabIndex = 17;
            this.m_button_ok.Text = "Ok";
            this.m_button_ok.UseVisualStyleBackColor = true;
            this.m_button_ok.Click += new System.EventHandler(this.m_button_ok_Click);
            // 
            // m_termination_label
            // 
            this.m_termination_label.AutoSize = true;
            this.m_termination_label.Location = new System.Drawing.Point(2, 16);
            this.m_termination_label.Name = "m_termination_label";
            this.m_termination_label.Size = new System.Drawing.Size(62, 13);
            this.m_termination_label.TabIndex = 8;
            this.m_termination_label.Text = "Termination";
            // 
            // m_password_label
            // 
            this.m_password_label.AutoSize = true;
            this.m_password_label.Location = new System.Drawing.Point(2, 57);
            this.m_password_label.Name = "m_password_label";
            this.m_password_label.Size = new System.Drawing.Size(93, 13);
            this.m_password_label.TabIndex = 5;
            this.m_password_label.Text = "Remote Password";
            // 
            // m_remote_password
            // 
            this.m_remote_password.Location = new System.Drawing.Point(5, 73);
            this.m_remote_password.Name = "m_remote_password";
            this.m_remote_password.Size = new System.Drawing.Size(585, 20);
            this.m_remote_password.TabIndex = 4;
            this.m_remote_password.Leave += new System.EventHandler(this.UpdateSchedulerList);
            // 
            // m_group_box
            // 
            this.m_group_box.Controls.Add(this.m_remote_password);
            this.m_group_box.Controls.Add(this.m_password_label);
            this.m_group_box.Controls.Add(this.m_remote_port_label);
            this.m_group_box.Controls.Add(this.m_remote_address_label);
            this.m_group_box.Controls.Add(this.m_remote_port);
            this.m_group_box.Controls.Add(this.m_remote_address);
            this.m_group_box.Location = new System.Drawing.Point(7, 6);
            this.m_group_box.Name = "m_group_box";
            this.m_group_box.Size = new System.Drawing.Size(606, 100);
            this.m_group_box.TabIndex = 11;
            this.m_group_box.TabStop = false;
            this.m_group_box.Text = "I2C Scheduler";
            // 
            // m_low_level_threshold
            // 
            this.m_low_level_threshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_low_level_threshold.FormattingEnabled = true;
            this.m_low_level_threshold.Location = new System.Drawing.Point(161, 32);
            this.m_low_level_threshold.Name = "m_low_level_threshold";
            this.m_low_level_threshold.Size = new System.Drawing.Size(121, 21);
            this.m_low_level_threshold.TabIndex = 9;
            // 
            // m_high_level_threshold
            // 
            this.m_high_level_threshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_high_level_threshold.FormattingEnabled = true;
            this.m_high_level_threshold.Location = new System.Drawing.Point(313, 32);
            this.m_high_level_threshold.Name = "m_high_level_threshold";
            this.m_high_level_threshold.Size = new System.Drawing.Size(121, 21);
            this.m_high_level_threshold.TabIndex = 11;
            // 
            // m_config_group_box
            // 
            this.m_config_group_box.Controls.Add(this.m_high_level_threshold_label);
            this.m_config_group_box.Controls.Add(this.m_low_level_threshold_label);
            this.m_config_group_box.Controls.Add(this.m_high_level_threshold);
            this.m_config_group_box.Controls.Add(this.m_low_level_threshold);
            this.m_config_group_box.Controls.Add(this.m_termination);
            this.m_config_group_box.Controls.Add(this.m_termination_label);
            this.m_config_group_box.Location = new System.Drawing.Point(7, 158);
            this.m_config_group_box.Name = "m_config_group_box";
            this.m_config_group_box.Size = new System.Drawing.Size(607, 61);
            this.m_config_group_box.TabIndex = 13;
            this.m_config_group_box.TabStop = false;
            this.m_config_group_box.Text = "Bus Configuration";
            // 
            // m_high_level_threshold_label
            // 
            this.m_high_level_threshold_label.AutoSize = true;
            this.m_high_level_threshold_label.Location = new System.Drawing.Point(310, 16);
            this.m_high_level_threshold_label.Name = "m_high_level_threshold_label";
            this.m_high_level_threshold_label.Size = new System.Drawing.Size(108, 13);
            this.m_high_level_threshold_label.TabIndex = 12;
            this.m_high_level_threshold_label.Text = "High Level Threshold";
            // 
            // m_low_level_threshold_label
            // 
            this.m_low_level_threshold_label.AutoSize = true;
            this.m_low_level_threshold_label.Location = new System.Drawing.Point(158, 16);
            this.m_low_level_threshold_label.Name = "m_low_level_threshold_label";
            this.m_low_level_threshold_label.Size = new System.Drawing.Size(106, 13);
            this.m_low_level_threshold_label.TabIndex = 10;
            this.m_low_level_threshold_label.Text = "Low Level Threshold";
            // 
            // m_url
            // 
            this.m_url.AutoSize = true;
            this.m_url.Location = new System.Drawing.Point(12, 304);
            this.m_url.Name = "m_url";
            this.m_url.Size = new System.Drawing.Size(156, 13);
            this.m_url.TabIndex = 19;
            this.m_url.TabStop = true;
            this.m_url.Text = "Example Engineering Ltd";
            this.m_url.Click += new System.EventHandler(this.m_url_Click);
            // 
            // m_button_reset
            // 
            this.m_button_reset.Location = new System.Drawing.Point(458, 299);
            this.m_button_reset.Name = "m_button_reset";
            this.m_button_reset.Size = new System.Drawing.Size(75, 23);
            this.m_button_reset.TabIndex = 18;
            this.m_button_reset.Text = "Reset";
            this.m_button_reset.UseVisualStyleBackColor = true;
            this.m_button_reset.Click += new System.EventHandler(this.m_button_reset_Click);
            // 
            // m_master_config_group_box
            // 
            this.m_master_config_group_box.Controls.Add(this.m_highspeed);
            this.m_master_config_group_box.Controls.Add(this.m_highspeed_label);
            this.m_master_config_group_box.Location = new System.Drawing.Point(6, 225);
            this.m_master_config_group_box.Name = "m_master_config_group_box";
            this.m_master_config_group_box.Size = new System.Drawing.Size(607, 61);
            this.m_master_config_group_box.TabIndex = 16;
            this.m_master_config_group_box.TabStop = false;
            this.m_master_config_group_box.Text = "Master Configuration";
            // 
            // m_highspeed
            // 
            this.m_highspeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_highspeed.FormattingEnabled = true;
            this.m_highspeed.Items.AddRange(new object[] {
            "Full Speed",
            "Full/High Speed"});
            this.m_highspeed.Location = new System.Drawing.Point(5, 32);
            this.m_highspeed.Name = "m_highspeed";
            this.m_highspeed.Size = new System.Drawing.Size(121, 21);
            this.m_highspeed.TabIndex = 14;
            // 
            // m_highspeed_label
            // 
            this.m_highspeed_label.AutoSize = true;
            this.m_highspeed_label.Location = new System.Drawing.Point(2, 16);
            this.m_highspeed_label.Name = "m_highspeed_label";
            this.m_highspeed_label.Size = new System.Drawing.Size(84, 13);
            this.m_highspeed_label.TabIndex = 15;
            this.m_highspeed_label.Text = "Full/High Speed";
            // 
            // m_board_selection
            // 
            this.m_board_selection.Location = new System.Drawing.Point(7, 112);
            this.m_board_selection.Name = "m_board_selection";
            this.m_board_selection.RequiresAdc = false;
            this.m_board_selection.RequiresMaster = true;
            this.m_board_selection.RequiresTracer = false;
            this.m_board_selection.Size = new System.Drawing.Size(606, 40);
            this.m_board_selection.SupportsConnii = true;
            this.m_board_selection.SupportsConniiMm = true;
            this.m_board_selection.SupportsConniiMm2 = true;
            this.m_board_selection.SupportsDummy = true;
            this.m_board_selection.SupportsDummyBackupOnly = false;
            this.m_board_selection.SupportsTraciiXl = true;
            this.m_board_selection.SupportsTraciiXl2 = true;
            this.m_board_selection.TabIndex = 6;
            this.m_board_selection.SelectionIndexChanged += new System.EventHandler(this.m_board_selection_SelectionIndexChanged);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 326);
            this.Controls.Add(this.m_master_config_group_box);
            this.Controls.Add(this.m_button_reset);
            this.Controls.Add(this.m_url);
            this.Controls.Add(this.m_config_group_box);
            this.Controls.Add(this.m_group_box);
            this.Controls.Add(this.m_board_selection);
            this.Controls.Add(this.m_button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.Text = "brabevex I2C: URT Configuration";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_remote_port)).EndInit();
            this.m_group_box.ResumeLayout(false);
            this.m_group_box.PerformLayout();
            this.m_config_group_box.ResumeLayout(false);
            this.m_config_group_box.PerformLayout();
            this.m_master_config_group_box.ResumeLayout(false);
            this.m_master_config_group_box.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox m_termination;
        private System.Windows.Forms.TextBox m_remote_address;
        /// <summary>
        /// The maximum of 65535 keeps the ushort cast in UpdateSchedulerList in range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_remote_port;
        private System.Windows.Forms.Label m_remote_address_label;
        private System.Windows.Forms.Label m_remote_port_label;
        private System.Windows.Forms.Button m_button_ok;
        private System.Windows.Forms.Label m_termination_label;
        /// <summary>
        /// Requires a master board and accepts the Dummy board that FromRegistry falls back to.
        /// </summary>
        private brabevex.I2cStudio.BoardSelectionControl m_board_selection;
        private System.Windows.Forms.Label m_password_label;
        private System.Windows.Forms.TextBox m_remote_password;
        private System.Windows.Forms.GroupBox m_group_box;
        private System.Windows.Forms.ComboBox m_low_level_threshold;
        private System.Windows.Forms.ComboBox m_high_level_threshold;
        private System.Windows.Forms.GroupBox m_config_group_box;
        private System.Windows.Forms.Label m_high_level_threshold_label;
        private System.Windows.Forms.Label m_low_level_threshold_label;
        private System.Windows.Forms.LinkLabel m_url;
        private System.Windows.Forms.Button m_button_reset;
        private System.Windows.Forms.GroupBox m_master_config_group_box;
        /// <summary>
        /// FromRegistry, ToRegistry and FillHighSpeedEnabledComboBox rely on item 0 being "Full Speed"
        /// and item 1 "Full/High Speed".
        /// </summary>
        private System.Windows.Forms.ComboBox m_highspeed;
        private System.Windows.Forms.Label m_highspeed_label;
    }
}

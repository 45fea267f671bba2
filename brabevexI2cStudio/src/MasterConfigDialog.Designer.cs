namespace brabevex.I2cStudio
{
	partial class MasterConfigDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterConfigDialog));
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
			this.m_btn_reset = new System.Windows.Forms.Button();
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_grp_bitrate = new System.Windows.Forms.GroupBox();
			this.m_tlp_bitrate = new System.Windows.Forms.TableLayoutPanel();
			this.m_chk_high_speed = new System.Windows.Forms.CheckBox();
			this.m_tlp_high_speed = new System.Windows.Forms.TableLayoutPanel();
			this.m_cbx_high_speed = new System.Windows.Forms.ComboBox();
			this.m_lbl_high_speed = new System.Windows.Forms.Label();
			this.m_lbl_high_speed_master_code = new System.Windows.Forms.Label();
			this.m_cbx_high_speed_master_code = new System.Windows.Forms.ComboBox();
			this.m_tlp_bitrate_low_full_speed = new System.Windows.Forms.TableLayoutPanel();
			this.m_cbx_bitrate_low_full_speed = new System.Windows.Forms.ComboBox();
			this.m_lbl_bitrate_low_full_speed = new System.Windows.Forms.Label();
			this.m_grp_settings = new System.Windows.Forms.GroupBox();
			this.m_tlp_settings = new System.Windows.Forms.TableLayoutPanel();
			this.m_chk_stop_tx_on_error = new System.Windows.Forms.CheckBox();
			this.m_chk_stop_tx_on_arbitration_lost = new System.Windows.Forms.CheckBox();
			this.m_chk_send_loop = new System.Windows.Forms.CheckBox();
			this.m_tlp_main.SuspendLayout();
			this.m_tlp_buttons.SuspendLayout();
			this.m_grp_bitrate.SuspendLayout();
			this.m_tlp_bitrate.SuspendLayout();
			this.m_tlp_high_speed.SuspendLayout();
			this.m_tlp_bitrate_low_full_speed.SuspendLayout();
			this.m_grp_settings.SuspendLayout();
			this.m_tlp_settings.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 3);
			this.m_tlp_main.Controls.Add(this.m_grp_bitrate, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_grp_settings, 0, 1);
			this.m_tlp_main.Name = "m_tlp_main";
			// 
			// m_tlp_buttons
			// 
			resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
			this.m_tlp_buttons.Controls.Add(this.m_btn_reset, 0, 0);
			this.m_tlp_buttons.Controls.Add(this.m_btn_ok, 1, 0);
			this.m_tlp_buttons.Controls.Add(this.m_btn_cancel, 2, 0);
			this.m_tlp_buttons.Name = "m_tlp_buttons";
			// 
			// m_btn_reset
			// 
			resources.ApplyResources(this.m_btn_reset, "m_btn_reset");
			this.m_btn_reset.Name = "m_btn_reset";
			this.m_btn_reset.UseVisualStyleBackColor = true;
			this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
			// 
			// m_btn_ok
			// 
			resources.ApplyResources(this.m_btn_ok, "m_btn_ok");
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Name = "m_btn_ok";
			this.m_btn_ok.UseVisualStyleBackColor = true;
			// 
			// m_btn_cancel
			// 
			resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_btn_cancel.UseVisualStyleBackColor = true;
			// 
			// m_grp_bitrate
			// 
			resources.ApplyResources(this.m_grp_bitrate, "m_grp_bitrate");
			this.m_grp_bitrate.Controls.Add(this.m_tlp_bitrate);
			this.m_grp_bitrate.Name = "m_grp_bitrate";
			this.m_grp_bitrate.TabStop = false;
			// 
			// m_tlp_bitrate
			// 
			resources.ApplyResources(this.m_tlp_bitrate, "m_tlp_bitrate");
			this.m_tlp_bitrate.Controls.Add(this.m_chk_high_speed, 0, 1);
			this.m_tlp_bitrate.Controls.Add(this.m_tlp_high_speed, 0, 2);
			this.m_tlp_bitrate.Controls.Add(this.m_tlp_bitrate_low_full_speed, 0, 0);
			this.m_tlp_bitrate.Name = "m_tlp_bitrate";
			// 
			// m_chk_high_speed
			// 
			resources.ApplyResources(this.m_chk_high_speed, "m_chk_high_speed");
			this.m_chk_high_speed.Name = "m_chk_high_speed";
			this.m_chk_high_speed.UseVisualStyleBackColor = true;
			this.m_chk_high_speed.CheckedChanged += new System.EventHandler(this.m_chk_high_speed_CheckedChanged);
			this.m_chk_high_speed.CheckStateChanged += new System.EventHandler(this.EnableDisableReset);
			// 
			// m_tlp_high_speed
			// 
			resources.ApplyResources(this.m_tlp_high_speed, "m_tlp_high_speed");
			this.m_tlp_high_speed.Controls.Add(this.m_cbx_high_speed, 0, 0);
			this.m_tlp_high_speed.Controls.Add(this.m_lbl_high_speed, 1, 0);
			this.m_tlp_high_speed.Controls.Add(this.m_lbl_high_speed_master_code, 3, 0);
			this.m_tlp_high_speed.Controls.Add(this.m_cbx_high_speed_master_code, 2, 0);
			this.m_tlp_high_speed.Name = "m_tlp_high_speed";
			// 
			// m_cbx_high_speed
			// 
			resources.ApplyResources(this.m_cbx_high_speed, "m_cbx_high_speed");
			this.m_cbx_high_speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbx_high_speed.FormattingEnabled = true;
			this.m_cbx_high_speed.Name = "m_cbx_high_speed";
			this.m_cbx_high_speed.SelectedIndexChanged += new System.EventHandler(this.EnableDisableReset);
			this.m_cbx_high_speed.SelectedValueChanged += new System.EventHandler(this.EnableDisableReset);
			// 
			// m_lbl_high_speed
			// 
			resources.ApplyResources(this.m_lbl_high_speed, "m_lbl_high_speed");
			this.m_lbl_high_speed.Name = "m_lbl_high_speed";
			// 
			// m_lbl_high_speed_master_code
			// 
			resources.ApplyResources(this.m_lbl_high_speed_master_code, "m_lbl_high_speed_master_code");
			this.m_lbl_high_speed_master_code.Name = "m_lbl_high_speed_master_code";
			// 
			// m_cbx_high_speed_master_code
			// 
			resources.ApplyResources(this.m_cbx_high_speed_master_code, "m_cbx_high_speed_master_code");
			this.m_cbx_high_speed_master_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbx_high_speed_master_code.FormattingEnabled = true;
			this.m_cbx_high_speed_master_code.Items.AddRange(new object[] {
            resources.GetString("m_cbx_high_speed_master_code.Items"),
            resources.GetString("m_cbx_high_speed_master_code.Items1"),
            resources.GetString("m_cbx_high_speed_master_code.Items2"),
            resources.GetString("m_cbx_high_speed_master_code.Items3")});
			this.m_cbx_high_speed_master_code.Name = "m_cbx_high_speed_master_code";
			// 
			// m_tlp_bitrate_low_full_speed
			// 
			resources.ApplyResources(this.m_tlp_bitrate_low_full_speed, "m_tlp_bitrate_low_full_speed");
			this.m_tlp_bitrate_low_full_speed.Controls.Add(this.m_cbx_bitrate_low_full_speed, 0, 0);
			this.m_tlp_bitrate_low_full_speed.Controls.Add(this.m_lbl_bitrate_low_full_speed, 1, 0);
			this.m_tlp_bitrate_low_full_speed.Name = "m_tlp_bitrate_low_full_speed";
			// 
			// m_cbx_bitrate_low_full_speed
			// 
			resources.ApplyResources(this.m_cbx_bitrate_low_full_speed, "m_cbx_bitrate_low_full_speed");
			this.m_cbx_bitrate_low_full_speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbx_bitrate_low_full_speed.FormattingEnabled = true;
			this.m_cbx_bitrate_low_full_speed.Name = "m_cbx_bitrate_low_full_speed";
			this.m_cbx_bitrate_low_full_speed.SelectedIndexChanged += new System.EventHandler(this.EnableDisableReset);
			this.m_cbx_bitrate_low_full_speed.SelectedValueChanged += new System.EventHandler(this.EnableDisableReset);
			// 
			// m_lbl_bitrate_low_full_speed
			// 
			resources.ApplyResources(this.m_lbl_bitrate_low_full_speed, "m_lbl_bitrate_low_full_speed");
			this.m_lbl_bitrate_low_full_speed.Name = "m_lbl_bitrate_low_full_speed";
			// 
			// m_grp_settings
			// 
			resources.ApplyResources(this.m_grp_settings, "m_grp_settings");
			this.m_grp_settings.Controls.Add(this.m_tlp_settings);
			this.m_grp_settings.Name = "m_grp_settings";
			this.m_grp_settings.TabStop = false;
			// 
			// m_tlp_settings
			// 
			resources.ApplyResources(this.m_tlp_settings, "m_tlp_settings");
			this.m_tlp_settings.Controls.Add(this.m_chk_stop_tx_on_error, 0, 0);
			this.m_tlp_settings.Controls.Add(this.m_chk_stop_tx_on_arbitration_lost, 0, 1);
			this.m_tlp_settings.Controls.Add(this.m_chk_send_loop, 0, 2);
			this.m_tlp_settings.Name = "m_tlp_settings";
			// 
			// m_chk_stop_tx_on_error
			// 
			resources.ApplyResources(this.m_chk_stop_tx_on_error, "m_chk_stop_tx_on_error");
			this.m_chk_stop_tx_on_error.Name = "m_chk_stop_tx_on_error";
			this.m_chk_stop_tx_on_error.UseVisualStyleBackColor = true;
			this.m_chk_stop_tx_on_error.CheckStateChanged += new System.EventHandler(this.EnableDisableReset);
			// 
			// m_chk_stop_tx_on_arbitration_lost
			// 
			resources.ApplyResources(this.m_chk_stop_tx_on_arbitration_lost, "m_chk_stop_tx_on_arbitration_lost");
			this.m_chk_stop_tx_on_arbitration_lost.Name = "m_chk_stop_tx_on_arbitration_lost";
			this.m_chk_stop_tx_on_arbitration_lost.UseVisualStyleBackColor = true;
			this.m_chk_stop_tx_on_arbitration_lost.CheckStateChanged += new System.EventHandler(this.EnableDisableReset);
			// 
			// m_chk_send_loop
			// 
			resources.ApplyResources(this.m_chk_send_loop, "m_chk_send_loop");
			this.m_chk_send_loop.Name = "m_chk_send_loop";
			this.m_chk_send_loop.UseVisualStyleBackColor = true;
			this.m_chk_send_loop.CheckStateChanged += new System.EventHandler(this.EnableDisableReset);
			// 
			// MasterConfigDialog
			// 
			this.AcceptButton = this.m_btn_ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_cancel;
			this.Controls.Add(this.m_tlp_main);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MasterConfigDialog";
			this.ShowInTaskbar = false;
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.m_tlp_buttons.ResumeLayout(false);
			this.m_tlp_buttons.PerformLayout();
			this.m_grp_bitrate.ResumeLayout(false);
			this.m_grp_bitrate.PerformLayout();
			this.m_tlp_bitrate.ResumeLayout(false);
			this.m_tlp_bitrate.PerformLayout();
			this.m_tlp_high_speed.ResumeLayout(false);
			this.m_tlp_high_speed.PerformLayout();
			this.m_tlp_bitrate_low_full_speed.ResumeLayout(false);
			this.m_tlp_bitrate_low_full_speed.PerformLayout();
			this.m_grp_settings.ResumeLayout(false);
			this.m_grp_settings.PerformLayout();
			this.m_tlp_settings.ResumeLayout(false);
			this.m_tlp_settings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.TableLayoutPanel m_tlp_buttons;
		private System.Windows.Forms.Button m_btn_reset;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.GroupBox m_grp_bitrate;
		private System.Windows.Forms.GroupBox m_grp_settings;
		private System.Windows.Forms.TableLayoutPanel m_tlp_settings;
		private System.Windows.Forms.CheckBox m_chk_stop_tx_on_error;
		private System.Windows.Forms.CheckBox m_chk_stop_tx_on_arbitration_lost;
		private System.Windows.Forms.CheckBox m_chk_send_loop;
		private System.Windows.Forms.TableLayoutPanel m_tlp_bitrate;
		private System.Windows.Forms.CheckBox m_chk_high_speed;
		private System.Windows.Forms.Label m_lbl_bitrate_low_full_speed;
		private System.Windows.Forms.Label m_lbl_high_speed;
		private System.Windows.Forms.TableLayoutPanel m_tlp_high_speed;
		private System.Windows.Forms.ComboBox m_cbx_high_speed;
		private System.Windows.Forms.TableLayoutPanel m_tlp_bitrate_low_full_speed;
		private System.Windows.Forms.ComboBox m_cbx_bitrate_low_full_speed;
		private System.Windows.Forms.Label m_lbl_high_speed_master_code;
		private System.Windows.Forms.ComboBox m_cbx_high_speed_master_code;
	}
}

namespace brabevex.I2cStudio
{
    partial class HardwareConfigDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareConfigDialog));
            this.m_tlp_trigger = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_trigger_start = new System.Windows.Forms.CheckBox();
            this.m_chk_trigger_ack = new System.Windows.Forms.CheckBox();
            this.m_chk_trigger_stop = new System.Windows.Forms.CheckBox();
            this.m_chk_trigger_nack = new System.Windows.Forms.CheckBox();
            this.m_chk_trigger_error = new System.Windows.Forms.CheckBox();
            this.m_grp_trigger = new System.Windows.Forms.GroupBox();
            this.m_lbl_low_level = new System.Windows.Forms.Label();
            this.m_cmb_low_level = new System.Windows.Forms.ComboBox();
            this.m_lbl_low_level_unit = new System.Windows.Forms.Label();
            this.m_tb_low_level = new System.Windows.Forms.TrackBar();
            this.m_btn_reset = new System.Windows.Forms.Button();
            this.m_btn_ok = new System.Windows.Forms.Button();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_lbl_high_level = new System.Windows.Forms.Label();
            this.m_lbl_high_level_unit = new System.Windows.Forms.Label();
            this.m_cmb_high_level = new System.Windows.Forms.ComboBox();
            this.m_tb_high_level = new System.Windows.Forms.TrackBar();
            this.m_tlp_levels = new System.Windows.Forms.TableLayoutPanel();
            this.m_level_thresholds_picture = new LevelThresholdsControl();
            this.m_grp_levels = new System.Windows.Forms.GroupBox();
            this.m_cmb_bus_type = new System.Windows.Forms.ComboBox();
            this.m_grp_bus_type = new System.Windows.Forms.GroupBox();
            this.m_cmb_i2c_vcc_supply = new System.Windows.Forms.ComboBox();
            this.m_grp_i2c_vcc_supply = new System.Windows.Forms.GroupBox();
            this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.terminationControl_Resistor = new Dialogs.HardwareConfigDialog.TerminationControl();
            this.terminationControl_current = new Dialogs.HardwareConfigDialog.TerminationControl();
            this.m_grp_termination_auto = new System.Windows.Forms.GroupBox();
            this.m_tlp_termination_auto = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_auto_termination = new System.Windows.Forms.ComboBox();
            this.m_btn_auto_termination_start = new System.Windows.Forms.Button();
            this.m_bgworker_termination_auto = new System.ComponentModel.BackgroundWorker();
            this.m_tlp_trigger.SuspendLayout();
            this.m_grp_trigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tb_low_level)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tb_high_level)).BeginInit();
            this.m_tlp_levels.SuspendLayout();
            this.m_grp_levels.SuspendLayout();
            this.m_grp_bus_type.SuspendLayout();
            this.m_grp_i2c_vcc_supply.SuspendLayout();
            this.m_tlp_buttons.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_termination_auto.SuspendLayout();
            this.m_tlp_termination_auto.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_trigger
            // 
            resources.ApplyResources(this.m_tlp_trigger, "m_tlp_trigger");
            this.m_tlp_trigger.Controls.Add(this.m_chk_trigger_start, 0, 0);
            this.m_tlp_trigger.Controls.Add(this.m_chk_trigger_ack, 1, 0);
            this.m_tlp_trigger.Controls.Add(this.m_chk_trigger_stop, 0, 1);
            this.m_tlp_trigger.Controls.Add(this.m_chk_trigger_nack, 1, 1);
            this.m_tlp_trigger.Controls.Add(this.m_chk_trigger_error, 1, 2);
            this.m_tlp_trigger.Name = "m_tlp_trigger";
            // 
            // m_chk_trigger_start
            // 
            resources.ApplyResources(this.m_chk_trigger_start, "m_chk_trigger_start");
            this.m_chk_trigger_start.Name = "m_chk_trigger_start";
            this.m_chk_trigger_start.UseVisualStyleBackColor = true;
            this.m_chk_trigger_start.CheckedChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_chk_trigger_ack
            // 
            resources.ApplyResources(this.m_chk_trigger_ack, "m_chk_trigger_ack");
            this.m_chk_trigger_ack.Name = "m_chk_trigger_ack";
            this.m_chk_trigger_ack.UseVisualStyleBackColor = true;
            this.m_chk_trigger_ack.CheckedChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_chk_trigger_stop
            // 
            resources.ApplyResources(this.m_chk_trigger_stop, "m_chk_trigger_stop");
            this.m_chk_trigger_stop.Name = "m_chk_trigger_stop";
            this.m_chk_trigger_stop.UseVisualStyleBackColor = true;
            this.m_chk_trigger_stop.CheckedChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_chk_trigger_nack
            // 
            resources.ApplyResources(this.m_chk_trigger_nack, "m_chk_trigger_nack");
            this.m_chk_trigger_nack.Name = "m_chk_trigger_nack";
            this.m_chk_trigger_nack.UseVisualStyleBackColor = true;
            this.m_chk_trigger_nack.CheckedChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_chk_trigger_error
            // 
            resources.ApplyResources(this.m_chk_trigger_error, "m_chk_trigger_error");
            this.m_chk_trigger_error.Name = "m_chk_trigger_error";
            this.m_chk_trigger_error.UseVisualStyleBackColor = true;
            this.m_chk_trigger_error.CheckedChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_grp_trigger
            // 
            resources.ApplyResources(this.m_grp_trigger, "m_grp_trigger");
            this.m_grp_trigger.Controls.Add(this.m_tlp_trigger);
            this.m_grp_trigger.Name = "m_grp_trigger";
            this.m_grp_trigger.TabStop = false;
            // 
            // m_lbl_low_level
            // 
            resources.ApplyResources(this.m_lbl_low_level, "m_lbl_low_level");
            this.m_lbl_low_level.Name = "m_lbl_low_level";
            // 
            // m_cmb_low_level
            // 
            resources.ApplyResources(this.m_cmb_low_level, "m_cmb_low_level");
            this.m_cmb_low_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_low_level.FormattingEnabled = true;
            this.m_cmb_low_level.Name = "m_cmb_low_level";
            this.m_cmb_low_level.SelectedIndexChanged += new System.EventHandler(this.m_cmb_low_level_SelectedIndexChanged);
            // 
            // m_lbl_low_level_unit
            // 
            resources.ApplyResources(this.m_lbl_low_level_unit, "m_lbl_low_level_unit");
            this.m_lbl_low_level_unit.Name = "m_lbl_low_level_unit";
            // 
            // m_tb_low_level
            // 
            resources.ApplyResources(this.m_tb_low_level, "m_tb_low_level");
            this.m_tlp_levels.SetColumnSpan(this.m_tb_low_level, 2);
            this.m_tb_low_level.Name = "m_tb_low_level";
            this.m_tb_low_level.ValueChanged += new System.EventHandler(this.m_tb_low_level_ValueChanged);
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
            // m_lbl_high_level
            // 
            resources.ApplyResources(this.m_lbl_high_level, "m_lbl_high_level");
            this.m_lbl_high_level.Name = "m_lbl_high_level";
            // 
            // m_lbl_high_level_unit
            // 
            resources.ApplyResources(this.m_lbl_high_level_unit, "m_lbl_high_level_unit");
            this.m_lbl_high_level_unit.Name = "m_lbl_high_level_unit";
            // 
            // m_cmb_high_level
            // 
            resources.ApplyResources(this.m_cmb_high_level, "m_cmb_high_level");
            this.m_cmb_high_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_high_level.FormattingEnabled = true;
            this.m_cmb_high_level.Name = "m_cmb_high_level";
            this.m_cmb_high_level.SelectedIndexChanged += new System.EventHandler(this.m_cmb_high_level_SelectedIndexChanged);
            // 
            // m_tb_high_level
            // 
            resources.ApplyResources(this.m_tb_high_level, "m_tb_high_level");
            this.m_tlp_levels.SetColumnSpan(this.m_tb_high_level, 2);
            this.m_tb_high_level.Name = "m_tb_high_level";
            this.m_tb_high_level.ValueChanged += new System.EventHandler(this.m_tb_high_level_ValueChanged);
            // 
            // m_tlp_levels
            // 
            resources.ApplyResources(this.m_tlp_levels, "m_tlp_levels");
            this.m_tlp_levels.Controls.Add(this.m_level_thresholds_picture, 0, 4);
            this.m_tlp_levels.Controls.Add(this.m_lbl_low_level, 0, 0);
            this.m_tlp_levels.Controls.Add(this.m_tb_high_level, 0, 3);
            this.m_tlp_levels.Controls.Add(this.m_cmb_low_level, 1, 0);
            this.m_tlp_levels.Controls.Add(this.m_cmb_high_level, 1, 2);
            this.m_tlp_levels.Controls.Add(this.m_lbl_low_level_unit, 2, 0);
            this.m_tlp_levels.Controls.Add(this.m_lbl_high_level_unit, 2, 2);
            this.m_tlp_levels.Controls.Add(this.m_tb_low_level, 0, 1);
            this.m_tlp_levels.Controls.Add(this.m_lbl_high_level, 0, 2);
            this.m_tlp_levels.Name = "m_tlp_levels";
            // 
            // m_level_thresholds_picture
            // 
            resources.ApplyResources(this.m_level_thresholds_picture, "m_level_thresholds_picture");
            this.m_tlp_levels.SetColumnSpan(this.m_level_thresholds_picture, 3);
            this.m_level_thresholds_picture.HighLevel = 70;
            this.m_level_thresholds_picture.LowLevel = 30;
            this.m_level_thresholds_picture.Name = "m_level_thresholds_picture";
            // 
            // m_grp_levels
            // 
            resources.ApplyResources(this.m_grp_levels, "m_grp_levels");
            this.m_grp_levels.Controls.Add(this.m_tlp_levels);
            this.m_grp_levels.Name = "m_grp_levels";
            this.m_tlp_main.SetRowSpan(this.m_grp_levels, 3);
            this.m_grp_levels.TabStop = false;
            // 
            // m_cmb_bus_type
            // 
            resources.ApplyResources(this.m_cmb_bus_type, "m_cmb_bus_type");
            this.m_cmb_bus_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_bus_type.FormattingEnabled = true;
            this.m_cmb_bus_type.Name = "m_cmb_bus_type";
            this.m_cmb_bus_type.SelectedIndexChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_grp_bus_type
            // 
            resources.ApplyResources(this.m_grp_bus_type, "m_grp_bus_type");
            this.m_grp_bus_type.Controls.Add(this.m_cmb_bus_type);
            this.m_grp_bus_type.Name = "m_grp_bus_type";
            this.m_grp_bus_type.TabStop = false;
            // 
            // m_cmb_i2c_vcc_supply
            // 
            resources.ApplyResources(this.m_cmb_i2c_vcc_supply, "m_cmb_i2c_vcc_supply");
            this.m_cmb_i2c_vcc_supply.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_i2c_vcc_supply.FormattingEnabled = true;
            this.m_cmb_i2c_vcc_supply.Name = "m_cmb_i2c_vcc_supply";
            this.m_cmb_i2c_vcc_supply.SelectedIndexChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_grp_i2c_vcc_supply
            // 
            resources.ApplyResources(this.m_grp_i2c_vcc_supply, "m_grp_i2c_vcc_supply");
            this.m_grp_i2c_vcc_supply.Controls.Add(this.m_cmb_i2c_vcc_supply);
            this.m_grp_i2c_vcc_supply.Name = "m_grp_i2c_vcc_supply";
            this.m_grp_i2c_vcc_supply.TabStop = false;
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_buttons.Controls.Add(this.m_btn_cancel, 2, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_ok, 1, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_reset, 0, 0);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_trigger, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_i2c_vcc_supply, 1, 3);
            this.m_tlp_main.Controls.Add(this.m_grp_levels, 1, 0);
            this.m_tlp_main.Controls.Add(this.terminationControl_Resistor, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_bus_type, 0, 4);
            this.m_tlp_main.Controls.Add(this.terminationControl_current, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_termination_auto, 0, 3);
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 1, 5);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // terminationControl_Resistor
            // 
            resources.ApplyResources(this.terminationControl_Resistor, "terminationControl_Resistor");
            this.terminationControl_Resistor.HardwareInfo = null;
            this.terminationControl_Resistor.HardwareValues = null;
            this.terminationControl_Resistor.Name = "terminationControl_Resistor";
            this.terminationControl_Resistor.TerminationType = Dialogs.HardwareConfigDialog.TerminationControl.TERMINATION_TYPE.RESISTOR;
            // 
            // terminationControl_current
            // 
            resources.ApplyResources(this.terminationControl_current, "terminationControl_current");
            this.terminationControl_current.HardwareInfo = null;
            this.terminationControl_current.HardwareValues = null;
            this.terminationControl_current.Name = "terminationControl_current";
            this.terminationControl_current.TerminationType = Dialogs.HardwareConfigDialog.TerminationControl.TERMINATION_TYPE.CURRENT;
            // 
            // m_grp_termination_auto
            // 
            resources.ApplyResources(this.m_grp_termination_auto, "m_grp_termination_auto");
            this.m_grp_termination_auto.Controls.Add(this.m_tlp_termination_auto);
            this.m_grp_termination_auto.Name = "m_grp_termination_auto";
            this.m_grp_termination_auto.TabStop = false;
            // 
            // m_tlp_termination_auto
            // 
            resources.ApplyResources(this.m_tlp_termination_auto, "m_tlp_termination_auto");
            this.m_tlp_termination_auto.Controls.Add(this.m_cmb_auto_termination, 0, 0);
            this.m_tlp_termination_auto.Controls.Add(this.m_btn_auto_termination_start, 1, 0);
            this.m_tlp_termination_auto.Name = "m_tlp_termination_auto";
            // 
            // m_cmb_auto_termination
            // 
            resources.ApplyResources(this.m_cmb_auto_termination, "m_cmb_auto_termination");
            this.m_cmb_auto_termination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_auto_termination.FormattingEnabled = true;
            this.m_cmb_auto_termination.Items.AddRange(new object[] {
            resources.GetString("m_cmb_auto_termination.Items"),
            resources.GetString("m_cmb_auto_termination.Items1"),
            resources.GetString("m_cmb_auto_termination.Items2")});
            this.m_cmb_auto_termination.Name = "m_cmb_auto_termination";
            this.m_cmb_auto_termination.SelectedIndexChanged += new System.EventHandler(this.EnableDisableResetButton);
            // 
            // m_btn_auto_termination_start
            // 
            resources.ApplyResources(this.m_btn_auto_termination_start, "m_btn_auto_termination_start");
            this.m_btn_auto_termination_start.Name = "m_btn_auto_termination_start";
            this.m_btn_auto_termination_start.UseVisualStyleBackColor = true;
            this.m_btn_auto_termination_start.Click += new System.EventHandler(this.m_btn_auto_termination_start_Click);
            // 
            // m_bgworker_termination_auto
            // 
            this.m_bgworker_termination_auto.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgworker_termination_auto_DoWork);
            this.m_bgworker_termination_auto.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgworker_termination_auto_RunWorkerCompleted);
            // 
            // HardwareConfigDialog
            // 
            this.AcceptButton = this.m_btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btn_cancel;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HardwareConfigDialog";
            this.ShowInTaskbar = false;
            this.m_tlp_trigger.ResumeLayout(false);
            this.m_tlp_trigger.PerformLayout();
            this.m_grp_trigger.ResumeLayout(false);
            this.m_grp_trigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tb_low_level)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tb_high_level)).EndInit();
            this.m_tlp_levels.ResumeLayout(false);
            this.m_tlp_levels.PerformLayout();
            this.m_grp_levels.ResumeLayout(false);
            this.m_grp_levels.PerformLayout();
            this.m_grp_bus_type.ResumeLayout(false);
            this.m_grp_i2c_vcc_supply.ResumeLayout(false);
            this.m_tlp_buttons.ResumeLayout(false);
            this.m_tlp_buttons.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_termination_auto.ResumeLayout(false);
            this.m_grp_termination_auto.PerformLayout();
            this.m_tlp_termination_auto.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_trigger;
        private System.Windows.Forms.CheckBox m_chk_trigger_start;
        private System.Windows.Forms.CheckBox m_chk_trigger_ack;
        private System.Windows.Forms.CheckBox m_chk_trigger_stop;
        private System.Windows.Forms.CheckBox m_chk_trigger_nack;
        private System.Windows.Forms.CheckBox m_chk_trigger_error;
        private System.Windows.Forms.GroupBox m_grp_trigger;
        private System.Windows.Forms.Label m_lbl_low_level;
        private System.Windows.Forms.ComboBox m_cmb_low_level;
        private System.Windows.Forms.Label m_lbl_low_level_unit;
        private System.Windows.Forms.TrackBar m_tb_low_level;
        private System.Windows.Forms.Button m_btn_reset;
        private System.Windows.Forms.Button m_btn_ok;
        private System.Windows.Forms.Button m_btn_cancel;
        private System.Windows.Forms.Label m_lbl_high_level;
        private System.Windows.Forms.Label m_lbl_high_level_unit;
        private System.Windows.Forms.ComboBox m_cmb_high_level;
        private System.Windows.Forms.TrackBar m_tb_high_level;
        private System.Windows.Forms.TableLayoutPanel m_tlp_levels;
        private System.Windows.Forms.GroupBox m_grp_levels;
        private System.Windows.Forms.ComboBox m_cmb_bus_type;
        private System.Windows.Forms.GroupBox m_grp_bus_type;
        private System.Windows.Forms.ComboBox m_cmb_i2c_vcc_supply;
        private System.Windows.Forms.GroupBox m_grp_i2c_vcc_supply;
        private System.Windows.Forms.TableLayoutPanel m_tlp_buttons;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.GroupBox m_grp_termination_auto;
        private System.Windows.Forms.TableLayoutPanel m_tlp_termination_auto;
        private System.Windows.Forms.ComboBox m_cmb_auto_termination;
        private System.Windows.Forms.Button m_btn_auto_termination_start;
        private System.ComponentModel.BackgroundWorker m_bgworker_termination_auto;
        private LevelThresholdsControl m_level_thresholds_picture;
        private Dialogs.HardwareConfigDialog.TerminationControl terminationControl_current;
        private Dialogs.HardwareConfigDialog.TerminationControl terminationControl_Resistor;
    }
}

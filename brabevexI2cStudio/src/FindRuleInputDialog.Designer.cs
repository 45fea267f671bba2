namespace brabevex.I2cStudio {
    partial class FindRuleInputDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.TableLayoutPanel m_tlp_find_input_controls;
        private FindRuleInputLength m_find_rule_length;
        private FindRuleInputSubmessage m_find_rule_submessage;
        private System.Windows.Forms.ToolTip m_tool_tip;
        private FindRuleInputAddress m_find_rule_address;
        private FindRuleInputData m_find_rule_data;
        private FindRuleInputDataAnyPos m_find_rule_data_any_pos;
        private FindRuleInputMessage m_find_rule_message;
        private FindRuleInputTestpin m_find_rule_testpin;
        private FindRuleInputEvent m_find_rule_event;
        private FindRuleInputTime m_find_rule_time;
        private System.Windows.Forms.TableLayoutPanel m_tlp_bottom;
        private System.Windows.Forms.Button m_btn_cancel;
        private System.Windows.Forms.Button m_btn_add;
        private FindRuleInputRuleHeader m_find_rule_rule_header;
        private FindRuleInputDorlenexRegister m_find_rule_dorlenex_register;
        private FindRuleInputDorlenexValue m_find_rule_dorlenex_value;
        private FindRuleInputStatus m_find_rule_data_status;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleInputDialog));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_find_rule_rule_header = new brabevex.I2cStudio.FindRuleInputRuleHeader();
            this.m_tlp_find_input_controls = new System.Windows.Forms.TableLayoutPanel();
            this.m_find_rule_length = new brabevex.I2cStudio.FindRuleInputLength();
            this.m_find_rule_address = new brabevex.I2cStudio.FindRuleInputAddress();
            this.m_find_rule_data = new brabevex.I2cStudio.FindRuleInputData();
            this.m_find_rule_data_any_pos = new brabevex.I2cStudio.FindRuleInputDataAnyPos();
            this.m_find_rule_message = new brabevex.I2cStudio.FindRuleInputMessage();
            this.m_find_rule_submessage = new brabevex.I2cStudio.FindRuleInputSubmessage();
            this.m_find_rule_event = new brabevex.I2cStudio.FindRuleInputEvent();
            this.m_find_rule_time = new brabevex.I2cStudio.FindRuleInputTime();
            this.m_find_rule_testpin = new brabevex.I2cStudio.FindRuleInputTestpin();
            this.m_find_rule_dorlenex_register = new brabevex.I2cStudio.FindRuleInputDorlenexRegister();
            this.m_find_rule_dorlenex_value = new brabevex.I2cStudio.FindRuleInputDorlenexValue();
            this.m_find_rule_data_status = new brabevex.I2cStudio.FindRuleInputStatus();
            this.m_tlp_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_btn_add = new System.Windows.Forms.Button();
            this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
            this.m_tlp_main.SuspendLayout();
            this.m_tlp_find_input_controls.SuspendLayout();
            this.m_tlp_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.BackColor = System.Drawing.SystemColors.Control;
            this.m_tlp_main.Controls.Add(this.m_find_rule_rule_header, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_tlp_find_input_controls, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_tlp_bottom, 0, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tool_tip.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
            // 
            // m_find_rule_rule_header
            // 
            resources.ApplyResources(this.m_find_rule_rule_header, "m_find_rule_rule_header");
            this.m_find_rule_rule_header.BackColor = System.Drawing.SystemColors.Control;
            this.m_find_rule_rule_header.Name = "m_find_rule_rule_header";
            this.m_tool_tip.SetToolTip(this.m_find_rule_rule_header, resources.GetString("m_find_rule_rule_header.ToolTip"));
            // 
            // m_tlp_find_input_controls
            // 
            resources.ApplyResources(this.m_tlp_find_input_controls, "m_tlp_find_input_controls");
            this.m_tlp_find_input_controls.BackColor = System.Drawing.SystemColors.Control;
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_length, 0, 0);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_address, 0, 1);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_data, 0, 2);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_data_any_pos, 0, 3);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_message, 0, 5);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_submessage, 0, 6);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_event, 0, 7);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_time, 0, 8);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_testpin, 0, 9);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_dorlenex_register, 0, 10);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_dorlenex_value, 0, 11);
            this.m_tlp_find_input_controls.Controls.Add(this.m_find_rule_data_status, 0, 4);
            this.m_tlp_find_input_controls.Name = "m_tlp_find_input_controls";
            this.m_tool_tip.SetToolTip(this.m_tlp_find_input_controls, resources.GetString("m_tlp_find_input_controls.ToolTip"));
            // 
            // m_find_rule_length
            // 
            resources.ApplyResources(this.m_find_rule_length, "m_find_rule_length");
            this.m_find_rule_length.Name = "m_find_rule_length";
            this.m_tool_tip.SetToolTip(this.m_find_rule_length, resources.GetString("m_find_rule_length.ToolTip"));
            this.m_find_rule_length.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_address
            // 
            resources.ApplyResources(this.m_find_rule_address, "m_find_rule_address");
            this.m_find_rule_address.Name = "m_find_rule_address";
            this.m_tool_tip.SetToolTip(this.m_find_rule_address, resources.GetString("m_find_rule_address.ToolTip"));
            this.m_find_rule_address.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_data
            // 
            resources.ApplyResources(this.m_find_rule_data, "m_find_rule_data");
            this.m_find_rule_data.Name = "m_find_rule_data";
            this.m_tool_tip.SetToolTip(this.m_find_rule_data, resources.GetString("m_find_rule_data.ToolTip"));
            this.m_find_rule_data.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_data_any_pos
            // 
            resources.ApplyResources(this.m_find_rule_data_any_pos, "m_find_rule_data_any_pos");
            this.m_find_rule_data_any_pos.Name = "m_find_rule_data_any_pos";
            this.m_tool_tip.SetToolTip(this.m_find_rule_data_any_pos, resources.GetString("m_find_rule_data_any_pos.ToolTip"));
            this.m_find_rule_data_any_pos.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_message
            // 
            resources.ApplyResources(this.m_find_rule_message, "m_find_rule_message");
            this.m_find_rule_message.Name = "m_find_rule_message";
            this.m_tool_tip.SetToolTip(this.m_find_rule_message, resources.GetString("m_find_rule_message.ToolTip"));
            this.m_find_rule_message.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_submessage
            // 
            resources.ApplyResources(this.m_find_rule_submessage, "m_find_rule_submessage");
            this.m_find_rule_submessage.Name = "m_find_rule_submessage";
            this.m_tool_tip.SetToolTip(this.m_find_rule_submessage, resources.GetString("m_find_rule_submessage.ToolTip"));
            this.m_find_rule_submessage.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_event
            // 
            resources.ApplyResources(this.m_find_rule_event, "m_find_rule_event");
            this.m_find_rule_event.Name = "m_find_rule_event";
            this.m_tool_tip.SetToolTip(this.m_find_rule_event, resources.GetString("m_find_rule_event.ToolTip"));
            this.m_find_rule_event.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_time
            // 
            resources.ApplyResources(this.m_find_rule_time, "m_find_rule_time");
            this.m_find_rule_time.ByteTimeGroupBoxHeader = "";
            this.m_find_rule_time.FrequencyGroupBoxHeader = "";
            this.m_find_rule_time.Name = "m_find_rule_time";
            this.m_tool_tip.SetToolTip(this.m_find_rule_time, resources.GetString("m_find_rule_time.ToolTip"));
            this.m_find_rule_time.UseFrequencyMode = true;
            this.m_find_rule_time.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_testpin
            // 
            resources.ApplyResources(this.m_find_rule_testpin, "m_find_rule_testpin");
            this.m_find_rule_testpin.Name = "m_find_rule_testpin";
            this.m_tool_tip.SetToolTip(this.m_find_rule_testpin, resources.GetString("m_find_rule_testpin.ToolTip"));
            this.m_find_rule_testpin.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_dorlenex_register
            // 
            resources.ApplyResources(this.m_find_rule_dorlenex_register, "m_find_rule_dorlenex_register");
            this.m_find_rule_dorlenex_register.Name = "m_find_rule_dorlenex_register";
            this.m_tool_tip.SetToolTip(this.m_find_rule_dorlenex_register, resources.GetString("m_find_rule_dorlenex_register.ToolTip"));
            this.m_find_rule_dorlenex_register.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_dorlenex_value
            // 
            resources.ApplyResources(this.m_find_rule_dorlenex_value, "m_find_rule_dorlenex_value");
            this.m_find_rule_dorlenex_value.Name = "m_find_rule_dorlenex_value";
            this.m_tool_tip.SetToolTip(this.m_find_rule_dorlenex_value, resources.GetString("m_find_rule_dorlenex_value.ToolTip"));
            this.m_find_rule_dorlenex_value.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_find_rule_data_status
            // 
            resources.ApplyResources(this.m_find_rule_data_status, "m_find_rule_data_status");
            this.m_find_rule_data_status.Name = "m_find_rule_data_status";
            this.m_tool_tip.SetToolTip(this.m_find_rule_data_status, resources.GetString("m_find_rule_data_status.ToolTip"));
            this.m_find_rule_data_status.FindRuleAvailableEvent += new System.EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_FindRuleAvailableEvent);
            // 
            // m_tlp_bottom
            // 
            resources.ApplyResources(this.m_tlp_bottom, "m_tlp_bottom");
            this.m_tlp_bottom.Controls.Add(this.m_btn_cancel, 1, 0);
            this.m_tlp_bottom.Controls.Add(this.m_btn_add, 0, 0);
            this.m_tlp_bottom.Name = "m_tlp_bottom";
            this.m_tool_tip.SetToolTip(this.m_tlp_bottom, resources.GetString("m_tlp_bottom.ToolTip"));
            // 
            // m_btn_cancel
            // 
            resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_tool_tip.SetToolTip(this.m_btn_cancel, resources.GetString("m_btn_cancel.ToolTip"));
            this.m_btn_cancel.UseVisualStyleBackColor = true;
            // 
            // m_btn_add
            // 
            resources.ApplyResources(this.m_btn_add, "m_btn_add");
            this.m_btn_add.Name = "m_btn_add";
            this.m_tool_tip.SetToolTip(this.m_btn_add, resources.GetString("m_btn_add.ToolTip"));
            this.m_btn_add.UseVisualStyleBackColor = true;
            this.m_btn_add.Click += new System.EventHandler(this.m_btn_add_Click);
            // 
            // m_tool_tip
            // 
            this.m_tool_tip.IsBalloon = true;
            // 
            // FindRuleInputDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btn_cancel;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindRuleInputDialog";
            this.ShowInTaskbar = false;
            this.m_tool_tip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_tlp_find_input_controls.ResumeLayout(false);
            this.m_tlp_find_input_controls.PerformLayout();
            this.m_tlp_bottom.ResumeLayout(false);
            this.m_tlp_bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

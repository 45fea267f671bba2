namespace brabevex.I2cStudio
{
    partial class FindRuleInputDataAnyPos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleInputDataAnyPos));
            this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
            this.m_grp_data_any_pos = new System.Windows.Forms.GroupBox();
            this.m_hex_input_byte_pattern = new HexInputControl();
            this.m_grp_data_any_pos.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tool_tip
            // 
            this.m_tool_tip.IsBalloon = true;
            this.m_tool_tip.ShowAlways = true;
            // 
            // m_grp_data_any_pos
            // 
            resources.ApplyResources(this.m_grp_data_any_pos, "m_grp_data_any_pos");
            this.m_grp_data_any_pos.Controls.Add(this.m_hex_input_byte_pattern);
            this.m_grp_data_any_pos.Name = "m_grp_data_any_pos";
            this.m_grp_data_any_pos.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_data_any_pos, resources.GetString("m_grp_data_any_pos.ToolTip"));
            // 
            // m_hex_input_byte_pattern
            // 
            resources.ApplyResources(this.m_hex_input_byte_pattern, "m_hex_input_byte_pattern");
            this.m_hex_input_byte_pattern.MaximumBytes = 715827882;
            this.m_hex_input_byte_pattern.MinimumBytes = 0;
            this.m_hex_input_byte_pattern.Name = "m_hex_input_byte_pattern";
            this.m_tool_tip.SetToolTip(this.m_hex_input_byte_pattern, resources.GetString("m_hex_input_byte_pattern.ToolTip"));
            this.m_hex_input_byte_pattern.ValueAsArray = new byte[0];
            this.m_hex_input_byte_pattern.ValueChanged += new System.EventHandler<HexInputControl.EventArgsHexListInput>(this.m_hex_input_byte_pattern_ValueChanged);
            // 
            // FindRuleInputDataAnyPos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grp_data_any_pos);
            this.MinimumSize = new System.Drawing.Size(120, 46);
            this.Name = "FindRuleInputDataAnyPos";
            this.m_tool_tip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.m_grp_data_any_pos.ResumeLayout(false);
            this.m_grp_data_any_pos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip m_tool_tip;
        private System.Windows.Forms.GroupBox m_grp_data_any_pos;
        private HexInputControl m_hex_input_byte_pattern;
    }
}

namespace brabevex.I2cStudio
{
    partial class FindRuleInputDorlenexRegister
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleInputDorlenexRegister));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_data = new System.Windows.Forms.GroupBox();
            this.m_hic_data = new brabevex.I2cStudio.HexInputControl();
            this.m_grp_pec = new System.Windows.Forms.GroupBox();
            this.m_cbx_pec = new System.Windows.Forms.ComboBox();
            this.m_grp_data_2nd = new System.Windows.Forms.GroupBox();
            this.m_hic_data2nd = new brabevex.I2cStudio.HexInputControl();
            this.m_grp_id = new System.Windows.Forms.GroupBox();
            this.m_cbx_dorlenex_register = new System.Windows.Forms.ComboBox();
            this.m_grp_direction = new System.Windows.Forms.GroupBox();
            this.m_cbx_direction = new System.Windows.Forms.ComboBox();
            this.m_grp_dorlenex_alias = new System.Windows.Forms.GroupBox();
            this.m_cbx_dorlenex_alias = new System.Windows.Forms.ComboBox();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_data.SuspendLayout();
            this.m_grp_pec.SuspendLayout();
            this.m_grp_data_2nd.SuspendLayout();
            this.m_grp_id.SuspendLayout();
            this.m_grp_direction.SuspendLayout();
            this.m_grp_dorlenex_alias.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_data, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_pec, 0, 3);
            this.m_tlp_main.Controls.Add(this.m_grp_data_2nd, 1, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_id, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_direction, 1, 3);
            this.m_tlp_main.Controls.Add(this.m_grp_dorlenex_alias, 0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_grp_data
            // 
            resources.ApplyResources(this.m_grp_data, "m_grp_data");
            this.m_grp_data.Controls.Add(this.m_hic_data);
            this.m_grp_data.Name = "m_grp_data";
            this.m_grp_data.TabStop = false;
            // 
            // m_hic_data
            // 
            resources.ApplyResources(this.m_hic_data, "m_hic_data");
            this.m_hic_data.MaximumBytes = 715827882;
            this.m_hic_data.MinimumBytes = 0;
            this.m_hic_data.Name = "m_hic_data";
            this.m_hic_data.ValueAsArray = new byte[0];
            this.m_hic_data.ValueChanged += new System.EventHandler<brabevex.I2cStudio.HexInputControl.EventArgsHexListInput>(this.m_hic_data_ValueChanged);
            // 
            // m_grp_pec
            // 
            resources.ApplyResources(this.m_grp_pec, "m_grp_pec");
            this.m_grp_pec.Controls.Add(this.m_cbx_pec);
            this.m_grp_pec.Name = "m_grp_pec";
            this.m_grp_pec.TabStop = false;
            // 
            // m_cbx_pec
            // 
            resources.ApplyResources(this.m_cbx_pec, "m_cbx_pec");
            this.m_cbx_pec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_pec.FormattingEnabled = true;
            this.m_cbx_pec.Name = "m_cbx_pec";
            this.m_cbx_pec.SelectedIndexChanged += new System.EventHandler(this.m_cbx_pec_SelectedIndexChanged);
            // 
            // m_grp_data_2nd
            // 
            resources.ApplyResources(this.m_grp_data_2nd, "m_grp_data_2nd");
            this.m_grp_data_2nd.Controls.Add(this.m_hic_data2nd);
            this.m_grp_data_2nd.Name = "m_grp_data_2nd";
            this.m_grp_data_2nd.TabStop = false;
            // 
            // m_hic_data2nd
            // 
            resources.ApplyResources(this.m_hic_data2nd, "m_hic_data2nd");
            this.m_hic_data2nd.MaximumBytes = 715827882;
            this.m_hic_data2nd.MinimumBytes = 0;
            this.m_hic_data2nd.Name = "m_hic_data2nd";
            this.m_hic_data2nd.ValueAsArray = new byte[0];
            this.m_hic_data2nd.ValueChanged += new System.EventHandler<brabevex.I2cStudio.HexInputControl.EventArgsHexListInput>(this.m_hic_data2nd_ValueChanged);
            // 
            // m_grp_id
            // 
            resources.ApplyResources(this.m_grp_id, "m_grp_id");
            this.m_tlp_main.SetColumnSpan(this.m_grp_id, 2);
            this.m_grp_id.Controls.Add(this.m_cbx_dorlenex_register);
            this.m_grp_id.Name = "m_grp_id";
            this.m_grp_id.TabStop = false;
            // 
            // m_cbx_dorlenex_register
            // 
            resources.ApplyResources(this.m_cbx_dorlenex_register, "m_cbx_dorlenex_register");
            this.m_cbx_dorlenex_register.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_dorlenex_register.FormattingEnabled = true;
            this.m_cbx_dorlenex_register.Name = "m_cbx_dorlenex_register";
            this.m_cbx_dorlenex_register.SelectedIndexChanged += new System.EventHandler(this.m_cbx_dorlenex_register_SelectedIndexChanged);
            // 
            // m_grp_direction
            // 
            resources.ApplyResources(this.m_grp_direction, "m_grp_direction");
            this.m_grp_direction.Controls.Add(this.m_cbx_direction);
            this.m_grp_direction.Name = "m_grp_direction";
            this.m_grp_direction.TabStop = false;
            // 
            // m_cbx_direction
            // 
            resources.ApplyResources(this.m_cbx_direction, "m_cbx_direction");
            this.m_cbx_direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_direction.FormattingEnabled = true;
            this.m_cbx_direction.Name = "m_cbx_direction";
            this.m_cbx_direction.SelectedIndexChanged += new System.EventHandler(this.m_cbx_direction_SelectedIndexChanged);
            // 
            // m_grp_dorlenex_alias
            // 
            resources.ApplyResources(this.m_grp_dorlenex_alias, "m_grp_dorlenex_alias");
            this.m_tlp_main.SetColumnSpan(this.m_grp_dorlenex_alias, 2);
            this.m_grp_dorlenex_alias.Controls.Add(this.m_cbx_dorlenex_alias);
            this.m_grp_dorlenex_alias.Name = "m_grp_dorlenex_alias";
            this.m_grp_dorlenex_alias.TabStop = false;
            // 
            // m_cbx_dorlenex_alias
            // 
            resources.ApplyResources(this.m_cbx_dorlenex_alias, "m_cbx_dorlenex_alias");
            this.m_cbx_dorlenex_alias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_dorlenex_alias.FormattingEnabled = true;
            this.m_cbx_dorlenex_alias.Name = "m_cbx_dorlenex_alias";
            this.m_cbx_dorlenex_alias.SelectedIndexChanged += new System.EventHandler(this.m_cbx_dorlenex_alias_SelectedIndexChanged);
            // 
            // FindRuleInputDorlenexRegister
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "FindRuleInputDorlenexRegister";
            this.Load += new System.EventHandler(this.FindRuleInputDorlenexRegister_Load);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_data.ResumeLayout(false);
            this.m_grp_pec.ResumeLayout(false);
            this.m_grp_data_2nd.ResumeLayout(false);
            this.m_grp_id.ResumeLayout(false);
            this.m_grp_direction.ResumeLayout(false);
            this.m_grp_dorlenex_alias.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.GroupBox m_grp_data;
        private System.Windows.Forms.GroupBox m_grp_pec;
        private System.Windows.Forms.GroupBox m_grp_data_2nd;
        private System.Windows.Forms.GroupBox m_grp_id;
        private System.Windows.Forms.ComboBox m_cbx_pec;
        private System.Windows.Forms.GroupBox m_grp_direction;
        private System.Windows.Forms.ComboBox m_cbx_direction;
        private HexInputControl m_hic_data;
        private HexInputControl m_hic_data2nd;
        private System.Windows.Forms.GroupBox m_grp_dorlenex_alias;
        private System.Windows.Forms.ComboBox m_cbx_dorlenex_register;
        private System.Windows.Forms.ComboBox m_cbx_dorlenex_alias;
    }
}

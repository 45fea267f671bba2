namespace brabevex.I2cStudio
{
    partial class FindRuleInputData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleInputData));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_add_change = new System.Windows.Forms.Button();
            this.m_btn_remove = new System.Windows.Forms.Button();
            this.m_btn_remove_all = new System.Windows.Forms.Button();
            this.m_tlp_find_data_byte = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_byte = new System.Windows.Forms.GroupBox();
            this.m_user_byte = new ByteInputControl();
            this.m_grp_position = new System.Windows.Forms.GroupBox();
            this.m_txt_position = new System.Windows.Forms.TextBox();
            this.m_grp_byte_find_rules = new System.Windows.Forms.GroupBox();
            this.m_lv_find_data_rules = new System.Windows.Forms.ListView();
            this.m_ch_position = new System.Windows.Forms.ColumnHeader();
            this.m_ch_byte = new System.Windows.Forms.ColumnHeader();
            this.m_ch_dont_care_byte = new System.Windows.Forms.ColumnHeader();
            this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
            this.m_tlp_main.SuspendLayout();
            this.m_tlp_buttons.SuspendLayout();
            this.m_tlp_find_data_byte.SuspendLayout();
            this.m_grp_byte.SuspendLayout();
            this.m_grp_position.SuspendLayout();
            this.m_grp_byte_find_rules.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_tlp_find_data_byte, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_byte_find_rules, 2, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tool_tip.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_buttons.Controls.Add(this.m_btn_add_change, 0, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_remove, 0, 1);
            this.m_tlp_buttons.Controls.Add(this.m_btn_remove_all, 0, 2);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            this.m_tool_tip.SetToolTip(this.m_tlp_buttons, resources.GetString("m_tlp_buttons.ToolTip"));
            // 
            // m_btn_add_change
            // 
            resources.ApplyResources(this.m_btn_add_change, "m_btn_add_change");
            this.m_btn_add_change.Name = "m_btn_add_change";
            this.m_tool_tip.SetToolTip(this.m_btn_add_change, resources.GetString("m_btn_add_change.ToolTip"));
            this.m_btn_add_change.UseVisualStyleBackColor = true;
            this.m_btn_add_change.Click += new System.EventHandler(this.m_btn_add_change_Click);
            // 
            // m_btn_remove
            // 
            resources.ApplyResources(this.m_btn_remove, "m_btn_remove");
            this.m_btn_remove.Name = "m_btn_remove";
            this.m_tool_tip.SetToolTip(this.m_btn_remove, resources.GetString("m_btn_remove.ToolTip"));
            this.m_btn_remove.UseVisualStyleBackColor = true;
            this.m_btn_remove.Click += new System.EventHandler(this.m_btn_remove_Click);
            // 
            // m_btn_remove_all
            // 
            resources.ApplyResources(this.m_btn_remove_all, "m_btn_remove_all");
            this.m_btn_remove_all.Name = "m_btn_remove_all";
            this.m_tool_tip.SetToolTip(this.m_btn_remove_all, resources.GetString("m_btn_remove_all.ToolTip"));
            this.m_btn_remove_all.UseVisualStyleBackColor = true;
            this.m_btn_remove_all.Click += new System.EventHandler(this.m_btn_remove_all_Click);
            // 
            // m_tlp_find_data_byte
            // 
            resources.ApplyResources(this.m_tlp_find_data_byte, "m_tlp_find_data_byte");
            this.m_tlp_find_data_byte.Controls.Add(this.m_grp_byte, 0, 1);
            this.m_tlp_find_data_byte.Controls.Add(this.m_grp_position, 0, 0);
            this.m_tlp_find_data_byte.Name = "m_tlp_find_data_byte";
            this.m_tool_tip.SetToolTip(this.m_tlp_find_data_byte, resources.GetString("m_tlp_find_data_byte.ToolTip"));
            // 
            // m_grp_byte
            // 
            resources.ApplyResources(this.m_grp_byte, "m_grp_byte");
            this.m_grp_byte.Controls.Add(this.m_user_byte);
            this.m_grp_byte.Name = "m_grp_byte";
            this.m_grp_byte.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_byte, resources.GetString("m_grp_byte.ToolTip"));
            // 
            // m_user_byte
            // 
            resources.ApplyResources(this.m_user_byte, "m_user_byte");
            this.m_user_byte.AllowBinary = false;
            this.m_user_byte.AllowDecimal = true;
            this.m_user_byte.AllowHexadecimal = true;
            this.m_user_byte.DontCare = 255;
            this.m_user_byte.DontCareEnabled = true;
            this.m_user_byte.Format = DataFormat.Hexadecimal;
            this.m_user_byte.Name = "m_user_byte";
            this.m_tool_tip.SetToolTip(this.m_user_byte, resources.GetString("m_user_byte.ToolTip"));
            this.m_user_byte.Value = 0;
            // 
            // m_grp_position
            // 
            resources.ApplyResources(this.m_grp_position, "m_grp_position");
            this.m_grp_position.Controls.Add(this.m_txt_position);
            this.m_grp_position.Name = "m_grp_position";
            this.m_grp_position.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_position, resources.GetString("m_grp_position.ToolTip"));
            // 
            // m_txt_position
            // 
            resources.ApplyResources(this.m_txt_position, "m_txt_position");
            this.m_txt_position.Name = "m_txt_position";
            this.m_tool_tip.SetToolTip(this.m_txt_position, resources.GetString("m_txt_position.ToolTip"));
            this.m_txt_position.TextChanged += new System.EventHandler(this.m_txt_position_TextChanged);
            this.m_txt_position.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txt_position_KeyPress);
            // 
            // m_grp_byte_find_rules
            // 
            resources.ApplyResources(this.m_grp_byte_find_rules, "m_grp_byte_find_rules");
            this.m_grp_byte_find_rules.Controls.Add(this.m_lv_find_data_rules);
            this.m_grp_byte_find_rules.Name = "m_grp_byte_find_rules";
            this.m_grp_byte_find_rules.TabStop = false;
            this.m_tool_tip.SetToolTip(this.m_grp_byte_find_rules, resources.GetString("m_grp_byte_find_rules.ToolTip"));
            // 
            // m_lv_find_data_rules
            // 
            resources.ApplyResources(this.m_lv_find_data_rules, "m_lv_find_data_rules");
            this.m_lv_find_data_rules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ch_position,
            this.m_ch_byte,
            this.m_ch_dont_care_byte});
            this.m_lv_find_data_rules.FullRowSelect = true;
            this.m_lv_find_data_rules.GridLines = true;
            this.m_lv_find_data_rules.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lv_find_data_rules.HideSelection = false;
            this.m_lv_find_data_rules.MultiSelect = false;
            this.m_lv_find_data_rules.Name = "m_lv_find_data_rules";
            this.m_lv_find_data_rules.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_tool_tip.SetToolTip(this.m_lv_find_data_rules, resources.GetString("m_lv_find_data_rules.ToolTip"));
            this.m_lv_find_data_rules.UseCompatibleStateImageBehavior = false;
            this.m_lv_find_data_rules.View = System.Windows.Forms.View.Details;
            this.m_lv_find_data_rules.SelectedIndexChanged += new System.EventHandler(this.m_lv_find_data_rules_SelectedIndexChanged);
            this.m_lv_find_data_rules.SizeChanged += new System.EventHandler(this.m_lv_find_data_rules_SizeChanged);
            // 
            // m_ch_position
            // 
            resources.ApplyResources(this.m_ch_position, "m_ch_position");
            // 
            // m_ch_byte
            // 
            resources.ApplyResources(this.m_ch_byte, "m_ch_byte");
            // 
            // m_ch_dont_care_byte
            // 
            resources.ApplyResources(this.m_ch_dont_care_byte, "m_ch_dont_care_byte");
            // 
            // m_tool_tip
            // 
            this.m_tool_tip.IsBalloon = true;
            this.m_tool_tip.ShowAlways = true;
            // 
            // FindRuleInputData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.MinimumSize = new System.Drawing.Size(396, 96);
            this.Name = "FindRuleInputData";
            this.m_tool_tip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_tlp_buttons.ResumeLayout(false);
            this.m_tlp_buttons.PerformLayout();
            this.m_tlp_find_data_byte.ResumeLayout(false);
            this.m_tlp_find_data_byte.PerformLayout();
            this.m_grp_byte.ResumeLayout(false);
            this.m_grp_byte.PerformLayout();
            this.m_grp_position.ResumeLayout(false);
            this.m_grp_position.PerformLayout();
            this.m_grp_byte_find_rules.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.GroupBox m_grp_byte_find_rules;
        private System.Windows.Forms.ListView m_lv_find_data_rules;
        private System.Windows.Forms.ColumnHeader m_ch_byte;
        private System.Windows.Forms.ColumnHeader m_ch_dont_care_byte;
        private System.Windows.Forms.ColumnHeader m_ch_position;
        private System.Windows.Forms.ToolTip m_tool_tip;
        private System.Windows.Forms.TableLayoutPanel m_tlp_find_data_byte;
        private System.Windows.Forms.GroupBox m_grp_byte;
        private ByteInputControl m_user_byte;
        private System.Windows.Forms.GroupBox m_grp_position;
        private System.Windows.Forms.TextBox m_txt_position;
        private System.Windows.Forms.TableLayoutPanel m_tlp_buttons;
        private System.Windows.Forms.Button m_btn_add_change;
        private System.Windows.Forms.Button m_btn_remove;
        private System.Windows.Forms.Button m_btn_remove_all;
    }
}

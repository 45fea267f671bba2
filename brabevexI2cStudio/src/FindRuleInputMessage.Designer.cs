namespace brabevex.I2cStudio
{
  partial class FindRuleInputMessage
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleInputMessage));
      this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
      this.m_grp_testpin = new System.Windows.Forms.GroupBox();
      this.m_tlp_testpins = new System.Windows.Forms.TableLayoutPanel();
      this.m_find_rule_testpins = new FindRuleInputTestpin();
      this.m_chk_testpins = new System.Windows.Forms.CheckBox();
      this.m_grp_idle_time = new System.Windows.Forms.GroupBox();
      this.m_tlp_idle_time = new System.Windows.Forms.TableLayoutPanel();
      this.m_chk_idle_time = new System.Windows.Forms.CheckBox();
      this.m_find_rule_idle_time = new FindRuleInputTime();
      this.m_grp_message_time = new System.Windows.Forms.GroupBox();
      this.m_tlp_message_time = new System.Windows.Forms.TableLayoutPanel();
      this.m_chk_message_time = new System.Windows.Forms.CheckBox();
      this.m_find_rule_message_time = new FindRuleInputTime();
      this.m_grp_submessage_rule = new System.Windows.Forms.GroupBox();
      this.m_tlp_submessage = new System.Windows.Forms.TableLayoutPanel();
      this.m_chk_submessages = new System.Windows.Forms.CheckBox();
      this.m_tlp_submessage_input = new System.Windows.Forms.TableLayoutPanel();
      this.m_lv_submessages = new System.Windows.Forms.ListView();
      this.m_ch_position = new System.Windows.Forms.ColumnHeader();
      this.m_ch_submessages = new System.Windows.Forms.ColumnHeader();
      this.m_tlp_submessage_edit = new System.Windows.Forms.TableLayoutPanel();
      this.m_grp_position = new System.Windows.Forms.GroupBox();
      this.m_tlp_position = new System.Windows.Forms.TableLayoutPanel();
      this.m_btn_change_position = new System.Windows.Forms.Button();
      this.m_num_position = new System.Windows.Forms.NumericUpDown();
      this.m_grp_submessage_buttons = new System.Windows.Forms.GroupBox();
      this.m_tlp_submessage_buttons = new System.Windows.Forms.TableLayoutPanel();
      this.m_btn_submessage_add_change = new System.Windows.Forms.Button();
      this.m_btn_submessage_remove = new System.Windows.Forms.Button();
      this.m_btn_submessages_remove_all = new System.Windows.Forms.Button();
      this.m_tlp_time_rules = new System.Windows.Forms.TableLayoutPanel();
      this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
      this.m_grp_testpin.SuspendLayout();
      this.m_tlp_testpins.SuspendLayout();
      this.m_grp_idle_time.SuspendLayout();
      this.m_tlp_idle_time.SuspendLayout();
      this.m_grp_message_time.SuspendLayout();
      this.m_tlp_message_time.SuspendLayout();
      this.m_grp_submessage_rule.SuspendLayout();
      this.m_tlp_submessage.SuspendLayout();
      this.m_tlp_submessage_input.SuspendLayout();
      this.m_tlp_submessage_edit.SuspendLayout();
      this.m_grp_position.SuspendLayout();
      this.m_tlp_position.SuspendLayout();
      this.m_num_position.BeginInit();
      this.m_grp_submessage_buttons.SuspendLayout();
      this.m_tlp_submessage_buttons.SuspendLayout();
      this.m_tlp_time_rules.SuspendLayout();
      this.m_tlp_main.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tool_tip
      // 
      this.m_tool_tip.IsBalloon = true;
      // 
      // m_grp_testpin
      // 
      resources.ApplyResources(this.m_grp_testpin, "m_grp_testpin");
      this.m_grp_testpin.Controls.Add(this.m_tlp_testpins);
      this.m_grp_testpin.Name = "m_grp_testpin";
      this.m_grp_testpin.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_testpin, resources.GetString("m_grp_testpin.ToolTip"));
      // 
      // m_tlp_testpins
      // 
      resources.ApplyResources(this.m_tlp_testpins, "m_tlp_testpins");
      this.m_tlp_testpins.Controls.Add(this.m_find_rule_testpins, 1, 0);
      this.m_tlp_testpins.Controls.Add(this.m_chk_testpins, 0, 0);
      this.m_tlp_testpins.Name = "m_tlp_testpins";
      this.m_tool_tip.SetToolTip(this.m_tlp_testpins, resources.GetString("m_tlp_testpins.ToolTip"));
      // 
      // m_find_rule_testpins
      // 
      this.m_find_rule_testpins.FindRuleAvailableEvent += new System.EventHandler<brabevex.I2cStudio.FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_testpins_FindRuleAvailableEvent);
      this.m_find_rule_testpins.FindRuleChanged += new System.EventHandler(this.m_find_rule_FindRuleChanged);
      resources.ApplyResources(this.m_find_rule_testpins, "m_find_rule_testpins");
      this.m_find_rule_testpins.Name = "m_find_rule_testpins";
      this.m_tool_tip.SetToolTip(this.m_find_rule_testpins, resources.GetString("m_find_rule_testpins.ToolTip"));
      // 
      // m_chk_testpins
      // 
      resources.ApplyResources(this.m_chk_testpins, "m_chk_testpins");
      this.m_chk_testpins.Name = "m_chk_testpins";
      this.m_tool_tip.SetToolTip(this.m_chk_testpins, resources.GetString("m_chk_testpins.ToolTip"));
      this.m_chk_testpins.UseVisualStyleBackColor = true;
      this.m_chk_testpins.CheckedChanged += new System.EventHandler(this.m_chk_testpins_CheckedChanged);
      // 
      // m_grp_idle_time
      // 
      resources.ApplyResources(this.m_grp_idle_time, "m_grp_idle_time");
      this.m_grp_idle_time.Controls.Add(this.m_tlp_idle_time);
      this.m_grp_idle_time.Name = "m_grp_idle_time";
      this.m_grp_idle_time.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_idle_time, resources.GetString("m_grp_idle_time.ToolTip"));
      // 
      // m_tlp_idle_time
      // 
      resources.ApplyResources(this.m_tlp_idle_time, "m_tlp_idle_time");
      this.m_tlp_idle_time.Controls.Add(this.m_chk_idle_time, 0, 0);
      this.m_tlp_idle_time.Controls.Add(this.m_find_rule_idle_time, 1, 0);
      this.m_tlp_idle_time.Name = "m_tlp_idle_time";
      this.m_tool_tip.SetToolTip(this.m_tlp_idle_time, resources.GetString("m_tlp_idle_time.ToolTip"));
      // 
      // m_chk_idle_time
      // 
      resources.ApplyResources(this.m_chk_idle_time, "m_chk_idle_time");
      this.m_chk_idle_time.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.m_chk_idle_time.FlatAppearance.BorderSize = 2;
      this.m_chk_idle_time.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.m_chk_idle_time.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.m_chk_idle_time.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
      this.m_chk_idle_time.Name = "m_chk_idle_time";
      this.m_tool_tip.SetToolTip(this.m_chk_idle_time, resources.GetString("m_chk_idle_time.ToolTip"));
      this.m_chk_idle_time.UseVisualStyleBackColor = true;
      this.m_chk_idle_time.CheckedChanged += new System.EventHandler(this.m_chk_idle_time_CheckedChanged);
      // 
      // m_find_rule_idle_time
      // 
      this.m_find_rule_idle_time.ByteTimeGroupBoxHeader = "";
      this.m_find_rule_idle_time.FindRuleAvailableEvent += new System.EventHandler<brabevex.I2cStudio.FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_idle_time_FindRuleAvailableEvent);
      this.m_find_rule_idle_time.FindRuleChanged += new System.EventHandler(this.m_find_rule_FindRuleChanged);
      this.m_find_rule_idle_time.FrequencyGroupBoxHeader = "";
      resources.ApplyResources(this.m_find_rule_idle_time, "m_find_rule_idle_time");
      this.m_find_rule_idle_time.Name = "m_find_rule_idle_time";
      this.m_tool_tip.SetToolTip(this.m_find_rule_idle_time, resources.GetString("m_find_rule_idle_time.ToolTip"));
      this.m_find_rule_idle_time.UseFrequencyMode = false;
      // 
      // m_grp_message_time
      // 
      resources.ApplyResources(this.m_grp_message_time, "m_grp_message_time");
      this.m_grp_message_time.Controls.Add(this.m_tlp_message_time);
      this.m_grp_message_time.Name = "m_grp_message_time";
      this.m_grp_message_time.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_message_time, resources.GetString("m_grp_message_time.ToolTip"));
      // 
      // m_tlp_message_time
      // 
      resources.ApplyResources(this.m_tlp_message_time, "m_tlp_message_time");
      this.m_tlp_message_time.Controls.Add(this.m_chk_message_time, 0, 0);
      this.m_tlp_message_time.Controls.Add(this.m_find_rule_message_time, 1, 0);
      this.m_tlp_message_time.Name = "m_tlp_message_time";
      this.m_tool_tip.SetToolTip(this.m_tlp_message_time, resources.GetString("m_tlp_message_time.ToolTip"));
      // 
      // m_chk_message_time
      // 
      resources.ApplyResources(this.m_chk_message_time, "m_chk_message_time");
      this.m_chk_message_time.Name = "m_chk_message_time";
      this.m_tool_tip.SetToolTip(this.m_chk_message_time, resources.GetString("m_chk_message_time.ToolTip"));
      this.m_chk_message_time.UseVisualStyleBackColor = true;
      this.m_chk_message_time.CheckedChanged += new System.EventHandler(this.m_chk_message_time_CheckedChanged);
      // 
      // m_find_rule_message_time
      // 
      this.m_find_rule_message_time.ByteTimeGroupBoxHeader = "";
      this.m_find_rule_message_time.FindRuleAvailableEvent += new System.EventHandler<brabevex.I2cStudio.FindRuleInputDialog.FindRuleAvailableEventArgs>(this.m_find_rule_message_time_FindRuleAvailableEvent);
      this.m_find_rule_message_time.FindRuleChanged += new System.EventHandler(this.m_find_rule_FindRuleChanged);
      this.m_find_rule_message_time.FrequencyGroupBoxHeader = "";
      resources.ApplyResources(this.m_find_rule_message_time, "m_find_rule_message_time");
      this.m_find_rule_message_time.Name = "m_find_rule_message_time";
      this.m_tool_tip.SetToolTip(this.m_find_rule_message_time, resources.GetString("m_find_rule_message_time.ToolTip"));
      this.m_find_rule_message_time.UseFrequencyMode = false;
      // 
      // m_grp_submessage_rule
      // 
      resources.ApplyResources(this.m_grp_submessage_rule, "m_grp_submessage_rule");
      this.m_grp_submessage_rule.Controls.Add(this.m_tlp_submessage);
      this.m_grp_submessage_rule.Name = "m_grp_submessage_rule";
      this.m_grp_submessage_rule.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_submessage_rule, resources.GetString("m_grp_submessage_rule.ToolTip"));
      // 
      // m_tlp_submessage
      // 
      resources.ApplyResources(this.m_tlp_submessage, "m_tlp_submessage");
      this.m_tlp_submessage.Controls.Add(this.m_chk_submessages, 0, 0);
      this.m_tlp_submessage.Controls.Add(this.m_tlp_submessage_input, 1, 0);
      this.m_tlp_submessage.Name = "m_tlp_submessage";
      this.m_tool_tip.SetToolTip(this.m_tlp_submessage, resources.GetString("m_tlp_submessage.ToolTip"));
      // 
      // m_chk_submessages
      // 
      resources.ApplyResources(this.m_chk_submessages, "m_chk_submessages");
      this.m_chk_submessages.Name = "m_chk_submessages";
      this.m_tool_tip.SetToolTip(this.m_chk_submessages, resources.GetString("m_chk_submessages.ToolTip"));
      this.m_chk_submessages.UseVisualStyleBackColor = true;
      this.m_chk_submessages.CheckedChanged += new System.EventHandler(this.m_chk_submessage_CheckedChanged);
      // 
      // m_tlp_submessage_input
      // 
      resources.ApplyResources(this.m_tlp_submessage_input, "m_tlp_submessage_input");
      this.m_tlp_submessage_input.Controls.Add(this.m_lv_submessages, 0, 1);
      this.m_tlp_submessage_input.Controls.Add(this.m_tlp_submessage_edit, 0, 0);
      this.m_tlp_submessage_input.Name = "m_tlp_submessage_input";
      this.m_tool_tip.SetToolTip(this.m_tlp_submessage_input, resources.GetString("m_tlp_submessage_input.ToolTip"));
      // 
      // m_lv_submessages
      // 
      this.m_lv_submessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ch_position,
            this.m_ch_submessages});
      resources.ApplyResources(this.m_lv_submessages, "m_lv_submessages");
      this.m_lv_submessages.FullRowSelect = true;
      this.m_lv_submessages.GridLines = true;
      this.m_lv_submessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.m_lv_submessages.HideSelection = false;
      this.m_lv_submessages.Name = "m_lv_submessages";
      this.m_lv_submessages.ShowGroups = false;
      this.m_tool_tip.SetToolTip(this.m_lv_submessages, resources.GetString("m_lv_submessages.ToolTip"));
      this.m_lv_submessages.UseCompatibleStateImageBehavior = false;
      this.m_lv_submessages.View = System.Windows.Forms.View.Details;
      this.m_lv_submessages.SizeChanged += new System.EventHandler(this.m_lv_submessages_SizeChanged);
      this.m_lv_submessages.SelectedIndexChanged += new System.EventHandler(this.m_lv_submessages_SelectedIndexChanged);
      this.m_lv_submessages.DoubleClick += new System.EventHandler(this.m_lv_submessages_DoubleClick);
      // 
      // m_ch_position
      // 
      resources.ApplyResources(this.m_ch_position, "m_ch_position");
      // 
      // m_ch_submessages
      // 
      resources.ApplyResources(this.m_ch_submessages, "m_ch_submessages");
      // 
      // m_tlp_submessage_edit
      // 
      resources.ApplyResources(this.m_tlp_submessage_edit, "m_tlp_submessage_edit");
      this.m_tlp_submessage_edit.Controls.Add(this.m_grp_position, 1, 0);
      this.m_tlp_submessage_edit.Controls.Add(this.m_grp_submessage_buttons, 0, 0);
      this.m_tlp_submessage_edit.Name = "m_tlp_submessage_edit";
      this.m_tool_tip.SetToolTip(this.m_tlp_submessage_edit, resources.GetString("m_tlp_submessage_edit.ToolTip"));
      // 
      // m_grp_position
      // 
      resources.ApplyResources(this.m_grp_position, "m_grp_position");
      this.m_grp_position.Controls.Add(this.m_tlp_position);
      this.m_grp_position.Name = "m_grp_position";
      this.m_grp_position.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_position, resources.GetString("m_grp_position.ToolTip"));
      // 
      // m_tlp_position
      // 
      resources.ApplyResources(this.m_tlp_position, "m_tlp_position");
      this.m_tlp_position.Controls.Add(this.m_btn_change_position, 0, 0);
      this.m_tlp_position.Controls.Add(this.m_num_position, 1, 0);
      this.m_tlp_position.Name = "m_tlp_position";
      this.m_tool_tip.SetToolTip(this.m_tlp_position, resources.GetString("m_tlp_position.ToolTip"));
      // 
      // m_btn_change_position
      // 
      resources.ApplyResources(this.m_btn_change_position, "m_btn_change_position");
      this.m_btn_change_position.Name = "m_btn_change_position";
      this.m_tool_tip.SetToolTip(this.m_btn_change_position, resources.GetString("m_btn_change_position.ToolTip"));
      this.m_btn_change_position.UseVisualStyleBackColor = true;
      this.m_btn_change_position.Click += new System.EventHandler(this.m_btn_change_position_Click);
      // 
      // m_num_position
      // 
      resources.ApplyResources(this.m_num_position, "m_num_position");
      this.m_num_position.Name = "m_num_position";
      this.m_tool_tip.SetToolTip(this.m_num_position, resources.GetString("m_num_position.ToolTip"));
      this.m_num_position.ValueChanged += new System.EventHandler(this.m_num_position_ValueChanged);
      // 
      // m_grp_submessage_buttons
      // 
      resources.ApplyResources(this.m_grp_submessage_buttons, "m_grp_submessage_buttons");
      this.m_grp_submessage_buttons.Controls.Add(this.m_tlp_submessage_buttons);
      this.m_grp_submessage_buttons.Name = "m_grp_submessage_buttons";
      this.m_grp_submessage_buttons.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_submessage_buttons, resources.GetString("m_grp_submessage_buttons.ToolTip"));
      // 
      // m_tlp_submessage_buttons
      // 
      resources.ApplyResources(this.m_tlp_submessage_buttons, "m_tlp_submessage_buttons");
      this.m_tlp_submessage_buttons.Controls.Add(this.m_btn_submessage_add_change, 0, 0);
      this.m_tlp_submessage_buttons.Controls.Add(this.m_btn_submessage_remove, 1, 0);
      this.m_tlp_submessage_buttons.Controls.Add(this.m_btn_submessages_remove_all, 2, 0);
      this.m_tlp_submessage_buttons.Name = "m_tlp_submessage_buttons";
      this.m_tool_tip.SetToolTip(this.m_tlp_submessage_buttons, resources.GetString("m_tlp_submessage_buttons.ToolTip"));
      // 
      // m_btn_submessage_add_change
      // 
      resources.ApplyResources(this.m_btn_submessage_add_change, "m_btn_submessage_add_change");
      this.m_btn_submessage_add_change.Name = "m_btn_submessage_add_change";
      this.m_tool_tip.SetToolTip(this.m_btn_submessage_add_change, resources.GetString("m_btn_submessage_add_change.ToolTip"));
      this.m_btn_submessage_add_change.UseVisualStyleBackColor = true;
      this.m_btn_submessage_add_change.Click += new System.EventHandler(this.m_btn_submessage_add_change_Click);
      // 
      // m_btn_submessage_remove
      // 
      resources.ApplyResources(this.m_btn_submessage_remove, "m_btn_submessage_remove");
      this.m_btn_submessage_remove.Name = "m_btn_submessage_remove";
      this.m_tool_tip.SetToolTip(this.m_btn_submessage_remove, resources.GetString("m_btn_submessage_remove.ToolTip"));
      this.m_btn_submessage_remove.UseVisualStyleBackColor = true;
      this.m_btn_submessage_remove.Click += new System.EventHandler(this.m_btn_submessage_remove_Click);
      // 
      // m_btn_submessages_remove_all
      // 
      resources.ApplyResources(this.m_btn_submessages_remove_all, "m_btn_submessages_remove_all");
      this.m_btn_submessages_remove_all.Name = "m_btn_submessages_remove_all";
      this.m_tool_tip.SetToolTip(this.m_btn_submessages_remove_all, resources.GetString("m_btn_submessages_remove_all.ToolTip"));
      this.m_btn_submessages_remove_all.UseVisualStyleBackColor = true;
      this.m_btn_submessages_remove_all.Click += new System.EventHandler(this.m_btn_submessages_remove_all_Click);
      // 
      // m_tlp_time_rules
      // 
      resources.ApplyResources(this.m_tlp_time_rules, "m_tlp_time_rules");
      this.m_tlp_time_rules.Controls.Add(this.m_grp_message_time, 0, 0);
      this.m_tlp_time_rules.Controls.Add(this.m_grp_idle_time, 1, 0);
      this.m_tlp_time_rules.Name = "m_tlp_time_rules";
      this.m_tool_tip.SetToolTip(this.m_tlp_time_rules, resources.GetString("m_tlp_time_rules.ToolTip"));
      // 
      // m_tlp_main
      // 
      resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
      this.m_tlp_main.Controls.Add(this.m_grp_submessage_rule, 0, 0);
      this.m_tlp_main.Controls.Add(this.m_tlp_time_rules, 0, 1);
      this.m_tlp_main.Controls.Add(this.m_grp_testpin, 0, 2);
      this.m_tlp_main.Name = "m_tlp_main";
      this.m_tool_tip.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
      // 
      // FindRuleInputMessage
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_tlp_main);
      this.MinimumSize = new System.Drawing.Size(514, 387);
      this.Name = "FindRuleInputMessage";
      this.m_tool_tip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.m_grp_testpin.ResumeLayout(false);
      this.m_grp_testpin.PerformLayout();
      this.m_tlp_testpins.ResumeLayout(false);
      this.m_tlp_testpins.PerformLayout();
      this.m_grp_idle_time.ResumeLayout(false);
      this.m_grp_idle_time.PerformLayout();
      this.m_tlp_idle_time.ResumeLayout(false);
      this.m_tlp_idle_time.PerformLayout();
      this.m_grp_message_time.ResumeLayout(false);
      this.m_grp_message_time.PerformLayout();
      this.m_tlp_message_time.ResumeLayout(false);
      this.m_tlp_message_time.PerformLayout();
      this.m_grp_submessage_rule.ResumeLayout(false);
      this.m_grp_submessage_rule.PerformLayout();
      this.m_tlp_submessage.ResumeLayout(false);
      this.m_tlp_submessage.PerformLayout();
      this.m_tlp_submessage_input.ResumeLayout(false);
      this.m_tlp_submessage_input.PerformLayout();
      this.m_tlp_submessage_edit.ResumeLayout(false);
      this.m_tlp_submessage_edit.PerformLayout();
      this.m_grp_position.ResumeLayout(false);
      this.m_grp_position.PerformLayout();
      this.m_tlp_position.ResumeLayout(false);
      this.m_tlp_position.PerformLayout();
      this.m_num_position.EndInit();
      this.m_grp_submessage_buttons.ResumeLayout(false);
      this.m_grp_submessage_buttons.PerformLayout();
      this.m_tlp_submessage_buttons.ResumeLayout(false);
      this.m_tlp_submessage_buttons.PerformLayout();
      this.m_tlp_time_rules.ResumeLayout(false);
      this.m_tlp_time_rules.PerformLayout();
      this.m_tlp_main.ResumeLayout(false);
      this.m_tlp_main.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolTip m_tool_tip;
    private System.Windows.Forms.GroupBox m_grp_testpin;
    private System.Windows.Forms.TableLayoutPanel m_tlp_testpins;
    private FindRuleInputTestpin m_find_rule_testpins;
    private System.Windows.Forms.CheckBox m_chk_testpins;
    private System.Windows.Forms.TableLayoutPanel m_tlp_time_rules;
    private System.Windows.Forms.GroupBox m_grp_message_time;
    private System.Windows.Forms.TableLayoutPanel m_tlp_message_time;
    private System.Windows.Forms.CheckBox m_chk_message_time;
    private FindRuleInputTime m_find_rule_message_time;
    private System.Windows.Forms.GroupBox m_grp_idle_time;
    private System.Windows.Forms.TableLayoutPanel m_tlp_idle_time;
    private System.Windows.Forms.CheckBox m_chk_idle_time;
    private FindRuleInputTime m_find_rule_idle_time;
    private System.Windows.Forms.GroupBox m_grp_submessage_rule;
    private System.Windows.Forms.TableLayoutPanel m_tlp_submessage;
    private System.Windows.Forms.CheckBox m_chk_submessages;
    private System.Windows.Forms.TableLayoutPanel m_tlp_submessage_input;
    private System.Windows.Forms.ListView m_lv_submessages;
    private System.Windows.Forms.ColumnHeader m_ch_position;
    private System.Windows.Forms.ColumnHeader m_ch_submessages;
    private System.Windows.Forms.TableLayoutPanel m_tlp_submessage_edit;
    private System.Windows.Forms.GroupBox m_grp_position;
    private System.Windows.Forms.TableLayoutPanel m_tlp_position;
    private System.Windows.Forms.Button m_btn_change_position;
    private System.Windows.Forms.NumericUpDown m_num_position;
    private System.Windows.Forms.GroupBox m_grp_submessage_buttons;
    private System.Windows.Forms.TableLayoutPanel m_tlp_submessage_buttons;
    private System.Windows.Forms.Button m_btn_submessage_add_change;
    private System.Windows.Forms.Button m_btn_submessage_remove;
    private System.Windows.Forms.Button m_btn_submessages_remove_all;
    private System.Windows.Forms.TableLayoutPanel m_tlp_main;
  }
}

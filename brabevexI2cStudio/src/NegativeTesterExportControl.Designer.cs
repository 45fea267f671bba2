using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
  partial class NegativeTesterExportControl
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NegativeTesterExportControl));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.m_tlp_columns_settings = new System.Windows.Forms.TableLayoutPanel();
        this.m_chk_idle_time = new System.Windows.Forms.CheckBox();
        this.m_chk_address = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number = new System.Windows.Forms.CheckBox();
        this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
        this.m_grp_columns_settings = new System.Windows.Forms.GroupBox();
        this.m_grp_columns_settings_graph = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.m_cmb_graphic = new System.Windows.Forms.ComboBox();
        this.m_grp_columns_settings_text = new System.Windows.Forms.GroupBox();
        this.m_tlp_columns_settings_text = new System.Windows.Forms.TableLayoutPanel();
        this.m_chk_msg_number_text6 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text3 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text5 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text1 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text4 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text2 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text7 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text8 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text9 = new System.Windows.Forms.CheckBox();
        this.m_chk_msg_number_text10 = new System.Windows.Forms.CheckBox();
        this.m_grp_format = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.m_lbl_separator = new System.Windows.Forms.Label();
        this.m_cmb_separator = new System.Windows.Forms.ComboBox();
        this.m_cmb_format = new System.Windows.Forms.ComboBox();
        this.m_lbl_format = new System.Windows.Forms.Label();
        this.m_tlp_columns_settings.SuspendLayout();
        this.m_tlp_main.SuspendLayout();
        this.m_grp_columns_settings.SuspendLayout();
        this.m_grp_columns_settings_graph.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.m_grp_columns_settings_text.SuspendLayout();
        this.m_tlp_columns_settings_text.SuspendLayout();
        this.m_grp_format.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // m_tlp_columns_settings
        // 
        resources.ApplyResources(this.m_tlp_columns_settings, "m_tlp_columns_settings");
        this.m_tlp_columns_settings.Controls.Add(this.m_chk_idle_time, 1, 2);
        this.m_tlp_columns_settings.Controls.Add(this.m_chk_address, 0, 2);
        this.m_tlp_columns_settings.Name = "m_tlp_columns_settings";
        // 
        // m_chk_idle_time
        // 
        resources.ApplyResources(this.m_chk_idle_time, "m_chk_idle_time");
        this.m_chk_idle_time.Name = "m_chk_idle_time";
        // 
        // m_chk_address
        // 
        resources.ApplyResources(this.m_chk_address, "m_chk_address");
        this.m_chk_address.Name = "m_chk_address";
        // 
        // m_chk_msg_number
        // 
        resources.ApplyResources(this.m_chk_msg_number, "m_chk_msg_number");
        this.m_chk_msg_number.Name = "m_chk_msg_number";
        // 
        // m_tlp_main
        // 
        resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
        this.m_tlp_main.Controls.Add(this.m_grp_columns_settings, 0, 1);
        this.m_tlp_main.Controls.Add(this.m_grp_format, 0, 0);
        this.m_tlp_main.Name = "m_tlp_main";
        // 
        // m_grp_columns_settings
        // 
        resources.ApplyResources(this.m_grp_columns_settings, "m_grp_columns_settings");
        this.m_grp_columns_settings.Controls.Add(this.m_grp_columns_settings_graph);
        this.m_grp_columns_settings.Controls.Add(this.m_grp_columns_settings_text);
        this.m_grp_columns_settings.Name = "m_grp_columns_settings";
        this.m_grp_columns_settings.TabStop = false;
        // 
        // m_grp_columns_settings_graph
        // 
        this.m_grp_columns_settings_graph.Controls.Add(this.tableLayoutPanel1);
        resources.ApplyResources(this.m_grp_columns_settings_graph, "m_grp_columns_settings_graph");
        this.m_grp_columns_settings_graph.Name = "m_grp_columns_settings_graph";
        this.m_grp_columns_settings_graph.TabStop = false;
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
        this.tableLayoutPanel1.Controls.Add(this.m_cmb_graphic, 1, 2);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // m_cmb_graphic
        // 
        resources.ApplyResources(this.m_cmb_graphic, "m_cmb_graphic");
        this.m_cmb_graphic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cmb_graphic.FormattingEnabled = true;
        this.m_cmb_graphic.Name = "m_cmb_graphic";
        this.m_cmb_graphic.SelectedIndexChanged += new System.EventHandler(this.m_cmb_graphic_SelectedIndexChanged);
        // 
        // m_grp_columns_settings_text
        // 
        resources.ApplyResources(this.m_grp_columns_settings_text, "m_grp_columns_settings_text");
        this.m_grp_columns_settings_text.Controls.Add(this.m_tlp_columns_settings_text);
        this.m_grp_columns_settings_text.Name = "m_grp_columns_settings_text";
        this.m_grp_columns_settings_text.TabStop = false;
        // 
        // m_tlp_columns_settings_text
        // 
        resources.ApplyResources(this.m_tlp_columns_settings_text, "m_tlp_columns_settings_text");
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text6, 1, 2);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text3, 0, 2);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text5, 1, 1);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text1, 0, 0);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text4, 1, 0);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text2, 0, 1);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text7, 2, 0);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text8, 2, 1);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text9, 2, 2);
        this.m_tlp_columns_settings_text.Controls.Add(this.m_chk_msg_number_text10, 3, 0);
        this.m_tlp_columns_settings_text.Name = "m_tlp_columns_settings_text";
        // 
        // m_chk_msg_number_text6
        // 
        resources.ApplyResources(this.m_chk_msg_number_text6, "m_chk_msg_number_text6");
        this.m_chk_msg_number_text6.Name = "m_chk_msg_number_text6";
        this.m_chk_msg_number_text6.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text3
        // 
        resources.ApplyResources(this.m_chk_msg_number_text3, "m_chk_msg_number_text3");
        this.m_chk_msg_number_text3.Name = "m_chk_msg_number_text3";
        this.m_chk_msg_number_text3.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text5
        // 
        resources.ApplyResources(this.m_chk_msg_number_text5, "m_chk_msg_number_text5");
        this.m_chk_msg_number_text5.Name = "m_chk_msg_number_text5";
        this.m_chk_msg_number_text5.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text1
        // 
        resources.ApplyResources(this.m_chk_msg_number_text1, "m_chk_msg_number_text1");
        this.m_chk_msg_number_text1.Name = "m_chk_msg_number_text1";
        this.m_chk_msg_number_text1.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text4
        // 
        resources.ApplyResources(this.m_chk_msg_number_text4, "m_chk_msg_number_text4");
        this.m_chk_msg_number_text4.Name = "m_chk_msg_number_text4";
        this.m_chk_msg_number_text4.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text2
        // 
        resources.ApplyResources(this.m_chk_msg_number_text2, "m_chk_msg_number_text2");
        this.m_chk_msg_number_text2.Name = "m_chk_msg_number_text2";
        this.m_chk_msg_number_text2.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text7
        // 
        resources.ApplyResources(this.m_chk_msg_number_text7, "m_chk_msg_number_text7");
        this.m_chk_msg_number_text7.Name = "m_chk_msg_number_text7";
        this.m_chk_msg_number_text7.UseVisualStyleBackColor = true;
        this.m_chk_msg_number_text7.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text8
        // 
        resources.ApplyResources(this.m_chk_msg_number_text8, "m_chk_msg_number_text8");
        this.m_chk_msg_number_text8.Name = "m_chk_msg_number_text8";
        this.m_chk_msg_number_text8.UseVisualStyleBackColor = true;
        this.m_chk_msg_number_text8.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text9
        // 
        resources.ApplyResources(this.m_chk_msg_number_text9, "m_chk_msg_number_text9");
        this.m_chk_msg_number_text9.Name = "m_chk_msg_number_text9";
        this.m_chk_msg_number_text9.UseVisualStyleBackColor = true;
        this.m_chk_msg_number_text9.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_chk_msg_number_text10
        // 
        resources.ApplyResources(this.m_chk_msg_number_text10, "m_chk_msg_number_text10");
        this.m_chk_msg_number_text10.Name = "m_chk_msg_number_text10";
        this.m_chk_msg_number_text10.UseVisualStyleBackColor = true;
        this.m_chk_msg_number_text10.CheckedChanged += new System.EventHandler(this.m_chk_msg_number_text_CheckedChanged);
        // 
        // m_grp_format
        // 
        this.m_grp_format.Controls.Add(this.tableLayoutPanel2);
        resources.ApplyResources(this.m_grp_format, "m_grp_format");
        this.m_grp_format.Name = "m_grp_format";
        this.m_grp_format.TabStop = false;
        // 
        // tableLayoutPanel2
        // 
        resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
        this.tableLayoutPanel2.Controls.Add(this.m_lbl_separator, 0, 3);
        this.tableLayoutPanel2.Controls.Add(this.m_cmb_separator, 1, 3);
        this.tableLayoutPanel2.Controls.Add(this.m_cmb_format, 1, 2);
        this.tableLayoutPanel2.Controls.Add(this.m_lbl_format, 0, 2);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        // 
        // m_lbl_separator
        // 
        resources.ApplyResources(this.m_lbl_separator, "m_lbl_separator");
        this.m_lbl_separator.Name = "m_lbl_separator";
        // 
        // m_cmb_separator
        // 
        resources.ApplyResources(this.m_cmb_separator, "m_cmb_separator");
        this.m_cmb_separator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cmb_separator.Items.AddRange(new object[] {
            resources.GetString("m_cmb_separator.Items"),
            resources.GetString("m_cmb_separator.Items1")});
        this.m_cmb_separator.Name = "m_cmb_separator";
        this.m_cmb_separator.SelectedIndexChanged += new System.EventHandler(this.m_cmb_separator_SelectedIndexChanged);
        // 
        // m_cmb_format
        // 
        resources.ApplyResources(this.m_cmb_format, "m_cmb_format");
        this.m_cmb_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cmb_format.Items.AddRange(new object[] {
            resources.GetString("m_cmb_format.Items"),
            resources.GetString("m_cmb_format.Items1"),
            resources.GetString("m_cmb_format.Items2")});
        this.m_cmb_format.Name = "m_cmb_format";
        this.m_cmb_format.SelectedIndexChanged += new System.EventHandler(this.m_cmb_format_SelectedIndexChanged);
        // 
        // m_lbl_format
        // 
        resources.ApplyResources(this.m_lbl_format, "m_lbl_format");
        this.m_lbl_format.Name = "m_lbl_format";
        // 
        // NegativeTesterExportControl
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.m_tlp_main);
        this.Name = "NegativeTesterExportControl";
        this.Tag = "Statistic Viewer";
        this.m_tlp_columns_settings.ResumeLayout(false);
        this.m_tlp_columns_settings.PerformLayout();
        this.m_tlp_main.ResumeLayout(false);
        this.m_tlp_main.PerformLayout();
        this.m_grp_columns_settings.ResumeLayout(false);
        this.m_grp_columns_settings.PerformLayout();
        this.m_grp_columns_settings_graph.ResumeLayout(false);
        this.m_grp_columns_settings_graph.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.m_grp_columns_settings_text.ResumeLayout(false);
        this.m_grp_columns_settings_text.PerformLayout();
        this.m_tlp_columns_settings_text.ResumeLayout(false);
        this.m_tlp_columns_settings_text.PerformLayout();
        this.m_grp_format.ResumeLayout(false);
        this.m_grp_format.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    #region Variables

    private GroupBox groupBox1;
    private TableLayoutPanel m_tlp_columns_settings;
    private CheckBox m_chk_idle_time;
    private CheckBox m_chk_address;
    private CheckBox m_chk_msg_number;
    private TableLayoutPanel m_tlp_main;
    private GroupBox m_grp_columns_settings;
    private GroupBox m_grp_columns_settings_graph;
    private ComboBox m_cmb_graphic;
    private GroupBox m_grp_columns_settings_text;
    private TableLayoutPanel m_tlp_columns_settings_text;
    private CheckBox m_chk_msg_number_text6;
    private CheckBox m_chk_msg_number_text3;
    private CheckBox m_chk_msg_number_text5;
    private CheckBox m_chk_msg_number_text1;
    private CheckBox m_chk_msg_number_text4;
    private CheckBox m_chk_msg_number_text2;
    private GroupBox m_grp_format;
    private ComboBox m_cmb_separator;
    private Label m_lbl_format;
    private ComboBox m_cmb_format;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;
    private Label m_lbl_separator;
    private CheckBox m_chk_msg_number_text7;
    private CheckBox m_chk_msg_number_text8;
    private CheckBox m_chk_msg_number_text9;
    private CheckBox m_chk_msg_number_text10;
    #endregion
  }
}

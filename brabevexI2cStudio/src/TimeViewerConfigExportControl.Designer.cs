namespace brabevex.I2cStudio
{
    partial class TimeViewerConfigExportControl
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
        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeViewerConfigExportControl));
            this.m_grp_channels = new System.Windows.Forms.GroupBox();
            this.m_tlp_channels = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_msgs = new System.Windows.Forms.CheckBox();
            this.m_chk_adc_scl = new System.Windows.Forms.CheckBox();
            this.m_chk_adc_sda = new System.Windows.Forms.CheckBox();
            this.m_chk_tst_0 = new System.Windows.Forms.CheckBox();
            this.m_chk_tst_1 = new System.Windows.Forms.CheckBox();
            this.m_chk_tst_2 = new System.Windows.Forms.CheckBox();
            this.m_grp_misc = new System.Windows.Forms.GroupBox();
            this.m_tlp_misc = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_timescale = new System.Windows.Forms.CheckBox();
            this.m_chk_crs_1 = new System.Windows.Forms.CheckBox();
            this.m_chk_crs_0 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.m_grp_format = new System.Windows.Forms.GroupBox();
            this.m_tlp_format = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_format = new System.Windows.Forms.ComboBox();
            this.m_lbl_format = new System.Windows.Forms.Label();
            this.m_lbl_resolution = new System.Windows.Forms.Label();
            this.m_cmb_resolution = new System.Windows.Forms.ComboBox();
            this.m_lbl_optimzed = new System.Windows.Forms.Label();
            this.m_cmb_solution = new System.Windows.Forms.ComboBox();
            this.m_lbl_res = new System.Windows.Forms.Label();
            this.m_txt_y_resolution = new System.Windows.Forms.TextBox();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_status = new System.Windows.Forms.GroupBox();
            this.m_lbl_status = new System.Windows.Forms.Label();
            this.m_grp_channels.SuspendLayout();
            this.m_tlp_channels.SuspendLayout();
            this.m_grp_misc.SuspendLayout();
            this.m_tlp_misc.SuspendLayout();
            this.m_grp_format.SuspendLayout();
            this.m_tlp_format.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grp_channels
            // 
            resources.ApplyResources(this.m_grp_channels, "m_grp_channels");
            this.m_grp_channels.Controls.Add(this.m_tlp_channels);
            this.m_grp_channels.Name = "m_grp_channels";
            this.m_grp_channels.TabStop = false;
            // 
            // m_tlp_channels
            // 
            resources.ApplyResources(this.m_tlp_channels, "m_tlp_channels");
            this.m_tlp_channels.AllowDrop = true;
            this.m_tlp_channels.Controls.Add(this.m_chk_msgs, 0, 0);
            this.m_tlp_channels.Controls.Add(this.m_chk_adc_scl, 0, 2);
            this.m_tlp_channels.Controls.Add(this.m_chk_adc_sda, 0, 1);
            this.m_tlp_channels.Controls.Add(this.m_chk_tst_0, 1, 0);
            this.m_tlp_channels.Controls.Add(this.m_chk_tst_1, 1, 1);
            this.m_tlp_channels.Controls.Add(this.m_chk_tst_2, 1, 2);
            this.m_tlp_channels.Name = "m_tlp_channels";
            // 
            // m_chk_msgs
            // 
            resources.ApplyResources(this.m_chk_msgs, "m_chk_msgs");
            this.m_chk_msgs.Name = "m_chk_msgs";
            this.m_chk_msgs.Tag = "messages";
            this.m_chk_msgs.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_adc_scl
            // 
            resources.ApplyResources(this.m_chk_adc_scl, "m_chk_adc_scl");
            this.m_chk_adc_scl.Name = "m_chk_adc_scl";
            this.m_chk_adc_scl.Tag = "adc_scl";
            this.m_chk_adc_scl.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_adc_sda
            // 
            resources.ApplyResources(this.m_chk_adc_sda, "m_chk_adc_sda");
            this.m_chk_adc_sda.Name = "m_chk_adc_sda";
            this.m_chk_adc_sda.Tag = "adc_sda";
            this.m_chk_adc_sda.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_tst_0
            // 
            resources.ApplyResources(this.m_chk_tst_0, "m_chk_tst_0");
            this.m_chk_tst_0.Name = "m_chk_tst_0";
            this.m_chk_tst_0.Tag = "tst_0";
            this.m_chk_tst_0.UseVisualStyleBackColor = true;
            this.m_chk_tst_0.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_tst_1
            // 
            resources.ApplyResources(this.m_chk_tst_1, "m_chk_tst_1");
            this.m_chk_tst_1.Name = "m_chk_tst_1";
            this.m_chk_tst_1.Tag = "tst_1";
            this.m_chk_tst_1.UseVisualStyleBackColor = true;
            this.m_chk_tst_1.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_tst_2
            // 
            resources.ApplyResources(this.m_chk_tst_2, "m_chk_tst_2");
            this.m_chk_tst_2.Name = "m_chk_tst_2";
            this.m_chk_tst_2.Tag = "tst_2";
            this.m_chk_tst_2.UseVisualStyleBackColor = true;
            this.m_chk_tst_2.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_grp_misc
            // 
            resources.ApplyResources(this.m_grp_misc, "m_grp_misc");
            this.m_grp_misc.Controls.Add(this.m_tlp_misc);
            this.m_grp_misc.Name = "m_grp_misc";
            this.m_grp_misc.TabStop = false;
            // 
            // m_tlp_misc
            // 
            resources.ApplyResources(this.m_tlp_misc, "m_tlp_misc");
            this.m_tlp_misc.Controls.Add(this.m_chk_timescale, 0, 0);
            this.m_tlp_misc.Controls.Add(this.m_chk_crs_1, 0, 2);
            this.m_tlp_misc.Controls.Add(this.m_chk_crs_0, 0, 1);
            this.m_tlp_misc.Name = "m_tlp_misc";
            // 
            // m_chk_timescale
            // 
            resources.ApplyResources(this.m_chk_timescale, "m_chk_timescale");
            this.m_chk_timescale.Name = "m_chk_timescale";
            this.m_chk_timescale.Tag = "timescale";
            this.m_chk_timescale.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_crs_1
            // 
            resources.ApplyResources(this.m_chk_crs_1, "m_chk_crs_1");
            this.m_chk_crs_1.Name = "m_chk_crs_1";
            this.m_chk_crs_1.Tag = "crs_1";
            this.m_chk_crs_1.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_crs_0
            // 
            resources.ApplyResources(this.m_chk_crs_0, "m_chk_crs_0");
            this.m_chk_crs_0.Name = "m_chk_crs_0";
            this.m_chk_crs_0.Tag = "crs_0";
            this.m_chk_crs_0.CheckedChanged += new System.EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            // 
            // m_grp_format
            // 
            resources.ApplyResources(this.m_grp_format, "m_grp_format");
            this.m_tlp_main.SetColumnSpan(this.m_grp_format, 2);
            this.m_grp_format.Controls.Add(this.m_tlp_format);
            this.m_grp_format.Name = "m_grp_format";
            this.m_grp_format.TabStop = false;
            // 
            // m_tlp_format
            // 
            resources.ApplyResources(this.m_tlp_format, "m_tlp_format");
            this.m_tlp_format.Controls.Add(this.m_cmb_format, 1, 0);
            this.m_tlp_format.Controls.Add(this.m_lbl_format, 0, 0);
            this.m_tlp_format.Controls.Add(this.m_lbl_resolution, 0, 1);
            this.m_tlp_format.Controls.Add(this.m_cmb_resolution, 1, 1);
            this.m_tlp_format.Controls.Add(this.m_lbl_optimzed, 0, 2);
            this.m_tlp_format.Controls.Add(this.m_cmb_solution, 1, 2);
            this.m_tlp_format.Controls.Add(this.m_lbl_res, 2, 1);
            this.m_tlp_format.Controls.Add(this.m_txt_y_resolution, 3, 1);
            this.m_tlp_format.Name = "m_tlp_format";
            // 
            // m_cmb_format
            // 
            resources.ApplyResources(this.m_cmb_format, "m_cmb_format");
            this.m_tlp_format.SetColumnSpan(this.m_cmb_format, 3);
            this.m_cmb_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_format.Name = "m_cmb_format";
            this.m_cmb_format.SelectedIndexChanged += new System.EventHandler(this.m_cmb_format_SelectedIndexChanged);
            // 
            // m_lbl_format
            // 
            resources.ApplyResources(this.m_lbl_format, "m_lbl_format");
            this.m_lbl_format.Name = "m_lbl_format";
            // 
            // m_lbl_resolution
            // 
            resources.ApplyResources(this.m_lbl_resolution, "m_lbl_resolution");
            this.m_lbl_resolution.Name = "m_lbl_resolution";
            // 
            // m_cmb_resolution
            // 
            resources.ApplyResources(this.m_cmb_resolution, "m_cmb_resolution");
            this.m_cmb_resolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_resolution.FormattingEnabled = true;
            this.m_cmb_resolution.Name = "m_cmb_resolution";
            this.m_cmb_resolution.SelectedIndexChanged += new System.EventHandler(this.m_cmb_resolution_SelectedIndexChanged);
            // 
            // m_lbl_optimzed
            // 
            resources.ApplyResources(this.m_lbl_optimzed, "m_lbl_optimzed");
            this.m_lbl_optimzed.Name = "m_lbl_optimzed";
            // 
            // m_cmb_solution
            // 
            resources.ApplyResources(this.m_cmb_solution, "m_cmb_solution");
            this.m_tlp_format.SetColumnSpan(this.m_cmb_solution, 3);
            this.m_cmb_solution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_solution.FormattingEnabled = true;
            this.m_cmb_solution.Name = "m_cmb_solution";
            this.m_cmb_solution.SelectedIndexChanged += new System.EventHandler(this.m_cmb_solution_SelectedIndexChanged);
            // 
            // m_lbl_res
            // 
            resources.ApplyResources(this.m_lbl_res, "m_lbl_res");
            this.m_lbl_res.Name = "m_lbl_res";
            // 
            // m_txt_y_resolution
            // 
            resources.ApplyResources(this.m_txt_y_resolution, "m_txt_y_resolution");
            this.m_txt_y_resolution.Name = "m_txt_y_resolution";
            this.m_txt_y_resolution.ReadOnly = true;
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_format, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_misc, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_channels, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_status, 0, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_grp_status
            // 
            resources.ApplyResources(this.m_grp_status, "m_grp_status");
            this.m_tlp_main.SetColumnSpan(this.m_grp_status, 2);
            this.m_grp_status.Controls.Add(this.m_lbl_status);
            this.m_grp_status.Name = "m_grp_status";
            this.m_grp_status.TabStop = false;
            // 
            // m_lbl_status
            // 
            resources.ApplyResources(this.m_lbl_status, "m_lbl_status");
            this.m_lbl_status.Name = "m_lbl_status";
            // 
            // TimeViewerConfigExportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "TimeViewerConfigExportControl";
            this.Tag = "Time Viewer";
            this.m_grp_channels.ResumeLayout(false);
            this.m_grp_channels.PerformLayout();
            this.m_tlp_channels.ResumeLayout(false);
            this.m_tlp_channels.PerformLayout();
            this.m_grp_misc.ResumeLayout(false);
            this.m_grp_misc.PerformLayout();
            this.m_tlp_misc.ResumeLayout(false);
            this.m_tlp_misc.PerformLayout();
            this.m_grp_format.ResumeLayout(false);
            this.m_grp_format.PerformLayout();
            this.m_tlp_format.ResumeLayout(false);
            this.m_tlp_format.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_status.ResumeLayout(false);
            this.m_grp_status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox m_grp_channels;
        private System.Windows.Forms.CheckBox m_chk_msgs;
        private System.Windows.Forms.CheckBox m_chk_adc_scl;
        private System.Windows.Forms.CheckBox m_chk_adc_sda;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox m_chk_crs_1;
        private System.Windows.Forms.CheckBox m_chk_timescale;
        private System.Windows.Forms.CheckBox m_chk_crs_0;
        private System.Windows.Forms.GroupBox m_grp_format;
        private System.Windows.Forms.ComboBox m_cmb_format;
        private System.Windows.Forms.GroupBox m_grp_misc;
        private System.Windows.Forms.TableLayoutPanel m_tlp_format;
        private System.Windows.Forms.Label m_lbl_format;
        private System.Windows.Forms.Label m_lbl_resolution;
        private System.Windows.Forms.ComboBox m_cmb_resolution;
        private System.Windows.Forms.Label m_lbl_optimzed;
        private System.Windows.Forms.ComboBox m_cmb_solution;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.TableLayoutPanel m_tlp_channels;
        private System.Windows.Forms.CheckBox m_chk_tst_0;
        private System.Windows.Forms.CheckBox m_chk_tst_1;
        private System.Windows.Forms.CheckBox m_chk_tst_2;
        private System.Windows.Forms.TableLayoutPanel m_tlp_misc;
        private System.Windows.Forms.GroupBox m_grp_status;
        private System.Windows.Forms.Label m_lbl_status;
        private System.Windows.Forms.Label m_lbl_res;
        private System.Windows.Forms.TextBox m_txt_y_resolution;
    }
}

namespace brabevex.I2cStudio
{
    partial class NegativeTesterConfigDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NegativeTesterConfigDialog));
            this.m_panel = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_master = new System.Windows.Forms.GroupBox();
            this.m_pnl_master = new System.Windows.Forms.TableLayoutPanel();
            this.m_master_code_group_box = new System.Windows.Forms.GroupBox();
            this.m_master_code_panel = new System.Windows.Forms.TableLayoutPanel();
            this.m_master_code_label = new System.Windows.Forms.Label();
            this.m_master_code_combobox = new System.Windows.Forms.ComboBox();
            this.m_button_panel = new System.Windows.Forms.TableLayoutPanel();
            this.m_reset_button = new System.Windows.Forms.Button();
            this.m_ok_button = new System.Windows.Forms.Button();
            this.m_cancel_button = new System.Windows.Forms.Button();
            this.m_grp_common = new System.Windows.Forms.GroupBox();
            this.m_pnl_common = new System.Windows.Forms.TableLayoutPanel();
            this.m_report_dir_group_box = new System.Windows.Forms.GroupBox();
            this.m_report_dir_panel = new System.Windows.Forms.TableLayoutPanel();
            this.m_report_dir_button = new System.Windows.Forms.Button();
            this.m_report_dir_input = new System.Windows.Forms.TextBox();
            this.m_grp_tracer_device = new System.Windows.Forms.GroupBox();
            this.m_folder_browse_dialog = new System.Windows.Forms.FolderBrowserDialog();
            this.m_tracer_selection = new BoardSelectionControl();
            this.m_panel.SuspendLayout();
            this.m_grp_master.SuspendLayout();
            this.m_pnl_master.SuspendLayout();
            this.m_master_code_group_box.SuspendLayout();
            this.m_master_code_panel.SuspendLayout();
            this.m_button_panel.SuspendLayout();
            this.m_grp_common.SuspendLayout();
            this.m_pnl_common.SuspendLayout();
            this.m_report_dir_group_box.SuspendLayout();
            this.m_report_dir_panel.SuspendLayout();
            this.m_grp_tracer_device.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panel
            // 
            resources.ApplyResources(this.m_panel, "m_panel");
            this.m_panel.Controls.Add(this.m_grp_master, 0, 1);
            this.m_panel.Controls.Add(this.m_button_panel, 1, 2);
            this.m_panel.Controls.Add(this.m_grp_common, 0, 0);
            this.m_panel.Name = "m_panel";
            // 
            // m_grp_master
            // 
            this.m_grp_master.Controls.Add(this.m_pnl_master);
            resources.ApplyResources(this.m_grp_master, "m_grp_master");
            this.m_grp_master.Name = "m_grp_master";
            this.m_grp_master.TabStop = false;
            // 
            // m_pnl_master
            // 
            resources.ApplyResources(this.m_pnl_master, "m_pnl_master");
            this.m_pnl_master.Controls.Add(this.m_master_code_group_box, 0, 0);
            this.m_pnl_master.Name = "m_pnl_master";
            // 
            // m_master_code_group_box
            // 
            resources.ApplyResources(this.m_master_code_group_box, "m_master_code_group_box");
            this.m_master_code_group_box.Controls.Add(this.m_master_code_panel);
            this.m_master_code_group_box.Name = "m_master_code_group_box";
            this.m_master_code_group_box.TabStop = false;
            // 
            // m_master_code_panel
            // 
            resources.ApplyResources(this.m_master_code_panel, "m_master_code_panel");
            this.m_master_code_panel.Controls.Add(this.m_master_code_label, 0, 0);
            this.m_master_code_panel.Controls.Add(this.m_master_code_combobox, 1, 0);
            this.m_master_code_panel.Name = "m_master_code_panel";
            // 
            // m_master_code_label
            // 
            resources.ApplyResources(this.m_master_code_label, "m_master_code_label");
            this.m_master_code_label.Name = "m_master_code_label";
            // 
            // m_master_code_combobox
            // 
            resources.ApplyResources(this.m_master_code_combobox, "m_master_code_combobox");
            this.m_master_code_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_master_code_combobox.FormattingEnabled = true;
            this.m_master_code_combobox.Items.AddRange(new object[] {
            resources.GetString("m_master_code_combobox.Items"),
            resources.GetString("m_master_code_combobox.Items1"),
            resources.GetString("m_master_code_combobox.Items2"),
            resources.GetString("m_master_code_combobox.Items3")});
            this.m_master_code_combobox.Name = "m_master_code_combobox";
            // 
            // m_button_panel
            // 
            resources.ApplyResources(this.m_button_panel, "m_button_panel");
            this.m_button_panel.Controls.Add(this.m_reset_button, 1, 0);
            this.m_button_panel.Controls.Add(this.m_ok_button, 2, 0);
            this.m_button_panel.Controls.Add(this.m_cancel_button, 3, 0);
            this.m_button_panel.Name = "m_button_panel";
            // 
            // m_reset_button
            // 
            resources.ApplyResources(this.m_reset_button, "m_reset_button");
            this.m_reset_button.Name = "m_reset_button";
            this.m_reset_button.UseVisualStyleBackColor = true;
            this.m_reset_button.Click += new System.EventHandler(this.m_reset_button_Click);
            // 
            // m_ok_button
            // 
            resources.ApplyResources(this.m_ok_button, "m_ok_button");
            this.m_ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ok_button.Name = "m_ok_button";
            this.m_ok_button.UseVisualStyleBackColor = true;
            this.m_ok_button.Click += new System.EventHandler(this.m_ok_button_Click);
            // 
            // m_cancel_button
            // 
            resources.ApplyResources(this.m_cancel_button, "m_cancel_button");
            this.m_cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel_button.Name = "m_cancel_button";
            this.m_cancel_button.UseVisualStyleBackColor = true;
            // 
            // m_grp_common
            // 
            this.m_grp_common.Controls.Add(this.m_pnl_common);
            resources.ApplyResources(this.m_grp_common, "m_grp_common");
            this.m_grp_common.Name = "m_grp_common";
            this.m_grp_common.TabStop = false;
            // 
            // m_pnl_common
            // 
            resources.ApplyResources(this.m_pnl_common, "m_pnl_common");
            this.m_pnl_common.Controls.Add(this.m_report_dir_group_box, 0, 0);
            this.m_pnl_common.Controls.Add(this.m_grp_tracer_device, 0, 1);
            this.m_pnl_common.Name = "m_pnl_common";
            // 
            // m_report_dir_group_box
            // 
            resources.ApplyResources(this.m_report_dir_group_box, "m_report_dir_group_box");
            this.m_report_dir_group_box.Controls.Add(this.m_report_dir_panel);
            this.m_report_dir_group_box.Name = "m_report_dir_group_box";
            this.m_report_dir_group_box.TabStop = false;
            // 
            // m_report_dir_panel
            // 
            resources.ApplyResources(this.m_report_dir_panel, "m_report_dir_panel");
            this.m_report_dir_panel.Controls.Add(this.m_report_dir_button, 1, 0);
            this.m_report_dir_panel.Controls.Add(this.m_report_dir_input, 0, 0);
            this.m_report_dir_panel.Name = "m_report_dir_panel";
            // 
            // m_report_dir_button
            // 
            resources.ApplyResources(this.m_report_dir_button, "m_report_dir_button");
            this.m_report_dir_button.Name = "m_report_dir_button";
            this.m_report_dir_button.UseVisualStyleBackColor = true;
            this.m_report_dir_button.Click += new System.EventHandler(this.m_report_dir_button_Click);
            // 
            // m_report_dir_input
            // 
            resources.ApplyResources(this.m_report_dir_input, "m_report_dir_input");
            this.m_report_dir_input.Name = "m_report_dir_input";
            // 
            // m_grp_tracer_device
            // 
            this.m_grp_tracer_device.Controls.Add(this.m_tracer_selection);
            resources.ApplyResources(this.m_grp_tracer_device, "m_grp_tracer_device");
            this.m_grp_tracer_device.Name = "m_grp_tracer_device";
            this.m_grp_tracer_device.TabStop = false;
            // 
            // m_tracer_selection
            // 
            resources.ApplyResources(this.m_tracer_selection, "m_tracer_selection");
            this.m_tracer_selection.Name = "m_tracer_selection";
            this.m_tracer_selection.RequiresAdc = false;
            this.m_tracer_selection.RequiresMaster = false;
            this.m_tracer_selection.RequiresTracer = true;
            this.m_tracer_selection.SupportsConnii = false;
            this.m_tracer_selection.SupportsConniiMm = false;
            this.m_tracer_selection.SupportsConniiMm2 = false;
            this.m_tracer_selection.SupportsDummy = false;
            this.m_tracer_selection.SupportsDummyBackupOnly = false;
            this.m_tracer_selection.SupportsTraciiXl = true;
            this.m_tracer_selection.SupportsTraciiXl2 = true;
            // 
            // NegativeTesterConfigDialog
            // 
            this.AcceptButton = this.m_ok_button;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel_button;
            this.Controls.Add(this.m_panel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NegativeTesterConfigDialog";
            this.ShowInTaskbar = false;
            this.m_panel.ResumeLayout(false);
            this.m_panel.PerformLayout();
            this.m_grp_master.ResumeLayout(false);
            this.m_pnl_master.ResumeLayout(false);
            this.m_pnl_master.PerformLayout();
            this.m_master_code_group_box.ResumeLayout(false);
            this.m_master_code_group_box.PerformLayout();
            this.m_master_code_panel.ResumeLayout(false);
            this.m_master_code_panel.PerformLayout();
            this.m_button_panel.ResumeLayout(false);
            this.m_button_panel.PerformLayout();
            this.m_grp_common.ResumeLayout(false);
            this.m_pnl_common.ResumeLayout(false);
            this.m_pnl_common.PerformLayout();
            this.m_report_dir_group_box.ResumeLayout(false);
            this.m_report_dir_group_box.PerformLayout();
            this.m_report_dir_panel.ResumeLayout(false);
            this.m_report_dir_panel.PerformLayout();
            this.m_grp_tracer_device.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_panel;
        private System.Windows.Forms.GroupBox m_report_dir_group_box;
        private System.Windows.Forms.TableLayoutPanel m_report_dir_panel;
        private System.Windows.Forms.Button m_report_dir_button;
        private System.Windows.Forms.TextBox m_report_dir_input;
        private System.Windows.Forms.FolderBrowserDialog m_folder_browse_dialog;
        private System.Windows.Forms.TableLayoutPanel m_button_panel;
        private System.Windows.Forms.Button m_reset_button;
        private System.Windows.Forms.Button m_ok_button;
        private System.Windows.Forms.Button m_cancel_button;
        private System.Windows.Forms.GroupBox m_grp_common;
        private System.Windows.Forms.TableLayoutPanel m_pnl_common;
        private System.Windows.Forms.GroupBox m_grp_master;
        private System.Windows.Forms.TableLayoutPanel m_pnl_master;
        private System.Windows.Forms.GroupBox m_master_code_group_box;
        private System.Windows.Forms.TableLayoutPanel m_master_code_panel;
        private System.Windows.Forms.Label m_master_code_label;
        private System.Windows.Forms.ComboBox m_master_code_combobox;
        private System.Windows.Forms.GroupBox m_grp_tracer_device;
        private BoardSelectionControl m_tracer_selection;
    }
}

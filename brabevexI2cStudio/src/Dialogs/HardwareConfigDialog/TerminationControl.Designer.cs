namespace brabevex.I2cStudio.Dialogs.HardwareConfigDialog {
    partial class TerminationControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminationControl));
            this.m_grp_termination = new System.Windows.Forms.GroupBox();
            this.m_tlp_termination = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_lines = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnl_line1 = new System.Windows.Forms.Panel();
            this.p_pnl_line3 = new System.Windows.Forms.Panel();
            this.m_pnl_line2 = new System.Windows.Forms.Panel();
            this.m_pnl_line4 = new System.Windows.Forms.Panel();
            this.m_chk_termination_sync = new System.Windows.Forms.CheckBox();
            this.m_cmb_termination_scl = new System.Windows.Forms.ComboBox();
            this.m_lbl_termination_sda = new System.Windows.Forms.Label();
            this.m_cmb_termination_sda = new System.Windows.Forms.ComboBox();
            this.m_lbl_termination_scl = new System.Windows.Forms.Label();
            this.m_grp_termination.SuspendLayout();
            this.m_tlp_termination.SuspendLayout();
            this.m_tlp_lines.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grp_termination
            // 
            resources.ApplyResources(this.m_grp_termination, "m_grp_termination");
            this.m_grp_termination.Controls.Add(this.m_tlp_termination);
            this.m_grp_termination.Name = "m_grp_termination";
            this.m_grp_termination.TabStop = false;
            // 
            // m_tlp_termination
            // 
            resources.ApplyResources(this.m_tlp_termination, "m_tlp_termination");
            this.m_tlp_termination.Controls.Add(this.m_tlp_lines, 2, 0);
            this.m_tlp_termination.Controls.Add(this.m_cmb_termination_scl, 0, 0);
            this.m_tlp_termination.Controls.Add(this.m_lbl_termination_sda, 1, 1);
            this.m_tlp_termination.Controls.Add(this.m_cmb_termination_sda, 0, 1);
            this.m_tlp_termination.Controls.Add(this.m_lbl_termination_scl, 1, 0);
            this.m_tlp_termination.Name = "m_tlp_termination";
            this.m_tlp_termination.Paint += new System.Windows.Forms.PaintEventHandler(this.m_tlp_termination_Paint);
            // 
            // m_tlp_lines
            // 
            resources.ApplyResources(this.m_tlp_lines, "m_tlp_lines");
            this.m_tlp_lines.Controls.Add(this.m_pnl_line1, 0, 0);
            this.m_tlp_lines.Controls.Add(this.p_pnl_line3, 0, 4);
            this.m_tlp_lines.Controls.Add(this.m_pnl_line2, 0, 1);
            this.m_tlp_lines.Controls.Add(this.m_pnl_line4, 0, 3);
            this.m_tlp_lines.Controls.Add(this.m_chk_termination_sync, 0, 2);
            this.m_tlp_lines.Name = "m_tlp_lines";
            this.m_tlp_termination.SetRowSpan(this.m_tlp_lines, 2);
            // 
            // m_pnl_line1
            // 
            resources.ApplyResources(this.m_pnl_line1, "m_pnl_line1");
            this.m_pnl_line1.BackColor = System.Drawing.Color.Black;
            this.m_pnl_line1.Name = "m_pnl_line1";
            // 
            // p_pnl_line3
            // 
            resources.ApplyResources(this.p_pnl_line3, "p_pnl_line3");
            this.p_pnl_line3.BackColor = System.Drawing.Color.Black;
            this.p_pnl_line3.Name = "p_pnl_line3";
            // 
            // m_pnl_line2
            // 
            resources.ApplyResources(this.m_pnl_line2, "m_pnl_line2");
            this.m_pnl_line2.BackColor = System.Drawing.Color.Black;
            this.m_pnl_line2.Name = "m_pnl_line2";
            // 
            // m_pnl_line4
            // 
            resources.ApplyResources(this.m_pnl_line4, "m_pnl_line4");
            this.m_pnl_line4.BackColor = System.Drawing.Color.Black;
            this.m_pnl_line4.Name = "m_pnl_line4";
            // 
            // m_chk_termination_sync
            // 
            resources.ApplyResources(this.m_chk_termination_sync, "m_chk_termination_sync");
            this.m_tlp_lines.SetColumnSpan(this.m_chk_termination_sync, 2);
            this.m_chk_termination_sync.Name = "m_chk_termination_sync";
            this.m_chk_termination_sync.UseVisualStyleBackColor = true;
            this.m_chk_termination_sync.CheckStateChanged += new System.EventHandler(this.m_chk_termination_sync_CheckStateChanged);
            // 
            // m_cmb_termination_scl
            // 
            resources.ApplyResources(this.m_cmb_termination_scl, "m_cmb_termination_scl");
            this.m_cmb_termination_scl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_termination_scl.FormattingEnabled = true;
            this.m_cmb_termination_scl.Name = "m_cmb_termination_scl";
            this.m_cmb_termination_scl.SelectedIndexChanged += new System.EventHandler(this.m_cmb_termination_scl_SelectedIndexChanged);
            // 
            // m_lbl_termination_sda
            // 
            resources.ApplyResources(this.m_lbl_termination_sda, "m_lbl_termination_sda");
            this.m_lbl_termination_sda.Name = "m_lbl_termination_sda";
            // 
            // m_cmb_termination_sda
            // 
            resources.ApplyResources(this.m_cmb_termination_sda, "m_cmb_termination_sda");
            this.m_cmb_termination_sda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_termination_sda.FormattingEnabled = true;
            this.m_cmb_termination_sda.Name = "m_cmb_termination_sda";
            this.m_cmb_termination_sda.SelectedIndexChanged += new System.EventHandler(this.m_cmb_termination_sda_SelectedIndexChanged);
            // 
            // m_lbl_termination_scl
            // 
            resources.ApplyResources(this.m_lbl_termination_scl, "m_lbl_termination_scl");
            this.m_lbl_termination_scl.Name = "m_lbl_termination_scl";
            // 
            // TerminationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grp_termination);
            this.Name = "TerminationControl";
            this.m_grp_termination.ResumeLayout(false);
            this.m_grp_termination.PerformLayout();
            this.m_tlp_termination.ResumeLayout(false);
            this.m_tlp_termination.PerformLayout();
            this.m_tlp_lines.ResumeLayout(false);
            this.m_tlp_lines.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.GroupBox m_grp_termination;
        private System.Windows.Forms.TableLayoutPanel m_tlp_termination;
        private System.Windows.Forms.TableLayoutPanel m_tlp_lines;
        private System.Windows.Forms.Panel m_pnl_line1;
        private System.Windows.Forms.Panel p_pnl_line3;
        private System.Windows.Forms.Panel m_pnl_line2;
        private System.Windows.Forms.Panel m_pnl_line4;
        private System.Windows.Forms.CheckBox m_chk_termination_sync;
        private System.Windows.Forms.ComboBox m_cmb_termination_scl;
        private System.Windows.Forms.Label m_lbl_termination_sda;
        private System.Windows.Forms.ComboBox m_cmb_termination_sda;
        private System.Windows.Forms.Label m_lbl_termination_scl;
    }
}

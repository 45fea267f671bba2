namespace brabevex.I2cStudio
{
    partial class NegativeTesterConfigControlMasterBits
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NegativeTesterConfigControlMasterBits));
            this.m_grp_caption = new System.Windows.Forms.GroupBox();
            this.m_tlp_panel = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnl_label1 = new System.Windows.Forms.Panel();
            this.m_pnl_label0 = new System.Windows.Forms.Panel();
            this.m_lbl_start = new System.Windows.Forms.Label();
            this.m_pnl_seperator0 = new System.Windows.Forms.Panel();
            this.m_txt_description = new System.Windows.Forms.TextBox();
            this.m_nud_stop = new System.Windows.Forms.NumericUpDown();
            this.m_grp_caption.SuspendLayout();
            this.m_tlp_panel.SuspendLayout();
            this.m_pnl_label0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_stop)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grp_caption
            // 
            resources.ApplyResources(this.m_grp_caption, "m_grp_caption");
            this.m_grp_caption.Controls.Add(this.m_tlp_panel);
            this.m_grp_caption.Name = "m_grp_caption";
            this.m_grp_caption.TabStop = false;
            // 
            // m_tlp_panel
            // 
            resources.ApplyResources(this.m_tlp_panel, "m_tlp_panel");
            this.m_tlp_panel.Controls.Add(this.m_pnl_label1, 0, 1);
            this.m_tlp_panel.Controls.Add(this.m_pnl_label0, 0, 0);
            this.m_tlp_panel.Controls.Add(this.m_pnl_seperator0, 0, 2);
            this.m_tlp_panel.Controls.Add(this.m_txt_description, 2, 0);
            this.m_tlp_panel.Controls.Add(this.m_nud_stop, 1, 0);
            this.m_tlp_panel.Name = "m_tlp_panel";
            // 
            // m_pnl_label1
            // 
            resources.ApplyResources(this.m_pnl_label1, "m_pnl_label1");
            this.m_pnl_label1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_label1.Name = "m_pnl_label1";
            // 
            // m_pnl_label0
            // 
            resources.ApplyResources(this.m_pnl_label0, "m_pnl_label0");
            this.m_pnl_label0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_label0.Controls.Add(this.m_lbl_start);
            this.m_pnl_label0.Name = "m_pnl_label0";
            // 
            // m_lbl_start
            // 
            resources.ApplyResources(this.m_lbl_start, "m_lbl_start");
            this.m_lbl_start.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_start.Name = "m_lbl_start";
            // 
            // m_pnl_seperator0
            // 
            this.m_pnl_seperator0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            resources.ApplyResources(this.m_pnl_seperator0, "m_pnl_seperator0");
            this.m_tlp_panel.SetColumnSpan(this.m_pnl_seperator0, 3);
            this.m_pnl_seperator0.Name = "m_pnl_seperator0";
            // 
            // m_txt_description
            // 
            resources.ApplyResources(this.m_txt_description, "m_txt_description");
            this.m_txt_description.Name = "m_txt_description";
            this.m_txt_description.ReadOnly = true;
            this.m_tlp_panel.SetRowSpan(this.m_txt_description, 2);
            // 
            // m_nud_stop
            // 
            resources.ApplyResources(this.m_nud_stop, "m_nud_stop");
            this.m_nud_stop.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_nud_stop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nud_stop.Name = "m_nud_stop";
            this.m_nud_stop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nud_stop.ValueChanged += new System.EventHandler(this.m_nud_start_ValueChanged);
            // 
            // NegativeTesterConfigControlMasterBits
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_grp_caption);
            this.Name = "NegativeTesterConfigControlMasterBits";
            this.m_grp_caption.ResumeLayout(false);
            this.m_grp_caption.PerformLayout();
            this.m_tlp_panel.ResumeLayout(false);
            this.m_tlp_panel.PerformLayout();
            this.m_pnl_label0.ResumeLayout(false);
            this.m_pnl_label0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_stop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox m_grp_caption;
        private System.Windows.Forms.TableLayoutPanel m_tlp_panel;
        private System.Windows.Forms.Label m_lbl_start;
        private System.Windows.Forms.NumericUpDown m_nud_stop;
        private System.Windows.Forms.TextBox m_txt_description;
        private System.Windows.Forms.Panel m_pnl_seperator0;
        private System.Windows.Forms.Panel m_pnl_label0;
        private System.Windows.Forms.Panel m_pnl_label1;
    }
}

namespace brabevex.I2cStudio
{
    partial class NegativeTesterConfigControlMasterTermination
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
                this.m_grp_caption = new System.Windows.Forms.GroupBox();
                this.m_tlp_panel = new System.Windows.Forms.TableLayoutPanel();
                this.m_pnl_label1 = new System.Windows.Forms.Panel();
                this.m_lbl_stop = new System.Windows.Forms.Label();
                this.m_pnl_label0 = new System.Windows.Forms.Panel();
                this.m_lbl_start = new System.Windows.Forms.Label();
                this.m_txt_description = new System.Windows.Forms.TextBox();
                this.m_cmb_start = new System.Windows.Forms.ComboBox();
                this.m_cmb_stop = new System.Windows.Forms.ComboBox();
                this.m_pnl_label2 = new System.Windows.Forms.Panel();
                this.m_cmb2 = new System.Windows.Forms.ComboBox();
                this.m_pnl_seperator0 = new System.Windows.Forms.Panel();
                this.m_grp_caption.SuspendLayout();
                this.m_tlp_panel.SuspendLayout();
                this.m_pnl_label1.SuspendLayout();
                this.m_pnl_label0.SuspendLayout();
                this.SuspendLayout();
                // 
                // m_grp_caption
                // 
                this.m_grp_caption.AutoSize = true;
                this.m_grp_caption.Controls.Add(this.m_tlp_panel);
                this.m_grp_caption.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_grp_caption.Location = new System.Drawing.Point(0, 0);
                this.m_grp_caption.Margin = new System.Windows.Forms.Padding(4);
                this.m_grp_caption.Name = "m_grp_caption";
                this.m_grp_caption.Padding = new System.Windows.Forms.Padding(4);
                this.m_grp_caption.Size = new System.Drawing.Size(579, 129);
                this.m_grp_caption.TabIndex = 4;
                this.m_grp_caption.TabStop = false;
                this.m_grp_caption.Text = "caption";
                // 
                // m_tlp_panel
                // 
                this.m_tlp_panel.AutoSize = true;
                this.m_tlp_panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.m_tlp_panel.ColumnCount = 3;
                this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.m_tlp_panel.Controls.Add(this.m_cmb2, 1, 2);
                this.m_tlp_panel.Controls.Add(this.m_pnl_label2, 0, 2);
                this.m_tlp_panel.Controls.Add(this.m_pnl_label1, 0, 1);
                this.m_tlp_panel.Controls.Add(this.m_pnl_label0, 0, 0);
                this.m_tlp_panel.Controls.Add(this.m_txt_description, 2, 0);
                this.m_tlp_panel.Controls.Add(this.m_cmb_start, 1, 0);
                this.m_tlp_panel.Controls.Add(this.m_cmb_stop, 1, 1);
                this.m_tlp_panel.Controls.Add(this.m_pnl_seperator0, 0, 3);
                this.m_tlp_panel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_tlp_panel.Location = new System.Drawing.Point(4, 19);
                this.m_tlp_panel.Margin = new System.Windows.Forms.Padding(4);
                this.m_tlp_panel.Name = "m_tlp_panel";
                this.m_tlp_panel.RowCount = 5;
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.m_tlp_panel.Size = new System.Drawing.Size(571, 106);
                this.m_tlp_panel.TabIndex = 2;
                // 
                // m_pnl_label1
                // 
                this.m_pnl_label1.AutoSize = true;
                this.m_pnl_label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.m_pnl_label1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_pnl_label1.Controls.Add(this.m_lbl_stop);
                this.m_pnl_label1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_label1.Location = new System.Drawing.Point(0, 33);
                this.m_pnl_label1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
                this.m_pnl_label1.Name = "m_pnl_label1";
                this.m_pnl_label1.Size = new System.Drawing.Size(88, 31);
                this.m_pnl_label1.TabIndex = 32;
                // 
                // m_lbl_stop
                // 
                this.m_lbl_stop.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.m_lbl_stop.AutoSize = true;
                this.m_lbl_stop.BackColor = System.Drawing.Color.Transparent;
                this.m_lbl_stop.Location = new System.Drawing.Point(4, 6);
                this.m_lbl_stop.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.m_lbl_stop.MinimumSize = new System.Drawing.Size(80, 0);
                this.m_lbl_stop.Name = "m_lbl_stop";
                this.m_lbl_stop.Size = new System.Drawing.Size(80, 17);
                this.m_lbl_stop.TabIndex = 1;
                this.m_lbl_stop.Text = "Stop";
                // 
                // m_pnl_label0
                // 
                this.m_pnl_label0.AutoSize = true;
                this.m_pnl_label0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.m_pnl_label0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_label0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_pnl_label0.Controls.Add(this.m_lbl_start);
                this.m_pnl_label0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_label0.Location = new System.Drawing.Point(0, 1);
                this.m_pnl_label0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
                this.m_pnl_label0.Name = "m_pnl_label0";
                this.m_pnl_label0.Size = new System.Drawing.Size(88, 31);
                this.m_pnl_label0.TabIndex = 31;
                // 
                // m_lbl_start
                // 
                this.m_lbl_start.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.m_lbl_start.AutoSize = true;
                this.m_lbl_start.BackColor = System.Drawing.Color.Transparent;
                this.m_lbl_start.Location = new System.Drawing.Point(4, 10);
                this.m_lbl_start.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.m_lbl_start.MinimumSize = new System.Drawing.Size(80, 0);
                this.m_lbl_start.Name = "m_lbl_start";
                this.m_lbl_start.Size = new System.Drawing.Size(80, 17);
                this.m_lbl_start.TabIndex = 0;
                this.m_lbl_start.Text = "Start";
                // 
                // m_txt_description
                // 
                this.m_txt_description.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_txt_description.Location = new System.Drawing.Point(213, 4);
                this.m_txt_description.Margin = new System.Windows.Forms.Padding(4);
                this.m_txt_description.Multiline = true;
                this.m_txt_description.Name = "m_txt_description";
                this.m_txt_description.ReadOnly = true;
                this.m_tlp_panel.SetRowSpan(this.m_txt_description, 3);
                this.m_txt_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this.m_txt_description.Size = new System.Drawing.Size(354, 88);
                this.m_txt_description.TabIndex = 11;
                // 
                // m_cmb_start
                // 
                this.m_cmb_start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_cmb_start.DropDownWidth = 100;
                this.m_cmb_start.FormattingEnabled = true;
                this.m_cmb_start.Location = new System.Drawing.Point(93, 4);
                this.m_cmb_start.Margin = new System.Windows.Forms.Padding(4);
                this.m_cmb_start.MinimumSize = new System.Drawing.Size(105, 0);
                this.m_cmb_start.Name = "m_cmb_start";
                this.m_cmb_start.Size = new System.Drawing.Size(112, 24);
                this.m_cmb_start.TabIndex = 2;
                this.m_cmb_start.SelectedIndexChanged += new System.EventHandler(this.m_cmb_start_SelectedIndexChanged);
                // 
                // m_cmb_stop
                // 
                this.m_cmb_stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_cmb_stop.DropDownWidth = 100;
                this.m_cmb_stop.FormattingEnabled = true;
                this.m_cmb_stop.Location = new System.Drawing.Point(93, 36);
                this.m_cmb_stop.Margin = new System.Windows.Forms.Padding(4);
                this.m_cmb_stop.MinimumSize = new System.Drawing.Size(105, 0);
                this.m_cmb_stop.Name = "m_cmb_stop";
                this.m_cmb_stop.Size = new System.Drawing.Size(112, 24);
                this.m_cmb_stop.TabIndex = 3;
                this.m_cmb_stop.SelectedIndexChanged += new System.EventHandler(this.m_cmb_stop_SelectedIndexChanged);
                // 
                // m_pnl_label2
                // 
                this.m_pnl_label2.AutoSize = true;
                this.m_pnl_label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.m_pnl_label2.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_label2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_pnl_label2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_label2.Location = new System.Drawing.Point(0, 65);
                this.m_pnl_label2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
                this.m_pnl_label2.Name = "m_pnl_label2";
                this.m_pnl_label2.Size = new System.Drawing.Size(88, 31);
                this.m_pnl_label2.TabIndex = 33;
                // 
                // m_cmb2
                // 
                this.m_cmb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_cmb2.DropDownWidth = 100;
                this.m_cmb2.FormattingEnabled = true;
                this.m_cmb2.Location = new System.Drawing.Point(93, 68);
                this.m_cmb2.Margin = new System.Windows.Forms.Padding(4);
                this.m_cmb2.MinimumSize = new System.Drawing.Size(105, 0);
                this.m_cmb2.Name = "m_cmb2";
                this.m_cmb2.Size = new System.Drawing.Size(112, 24);
                this.m_cmb2.TabIndex = 34;
                this.m_cmb2.Visible = false;
                // 
                // m_pnl_seperator0
                // 
                this.m_pnl_seperator0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_seperator0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_tlp_panel.SetColumnSpan(this.m_pnl_seperator0, 3);
                this.m_pnl_seperator0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_seperator0.Location = new System.Drawing.Point(3, 99);
                this.m_pnl_seperator0.Name = "m_pnl_seperator0";
                this.m_pnl_seperator0.Size = new System.Drawing.Size(565, 4);
                this.m_pnl_seperator0.TabIndex = 35;
                // 
                // NegativeTesterConfigControlMasterTermination
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
                this.Controls.Add(this.m_grp_caption);
                this.Margin = new System.Windows.Forms.Padding(5);
                this.Name = "NegativeTesterConfigControlMasterTermination";
                this.Size = new System.Drawing.Size(579, 129);
                this.m_grp_caption.ResumeLayout(false);
                this.m_grp_caption.PerformLayout();
                this.m_tlp_panel.ResumeLayout(false);
                this.m_tlp_panel.PerformLayout();
                this.m_pnl_label1.ResumeLayout(false);
                this.m_pnl_label1.PerformLayout();
                this.m_pnl_label0.ResumeLayout(false);
                this.m_pnl_label0.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox m_grp_caption;
        private System.Windows.Forms.TableLayoutPanel m_tlp_panel;
        private System.Windows.Forms.Label m_lbl_start;
        private System.Windows.Forms.ComboBox m_cmb_start;
        private System.Windows.Forms.Label m_lbl_stop;
        private System.Windows.Forms.ComboBox m_cmb_stop;
        private System.Windows.Forms.TextBox m_txt_description;
        private System.Windows.Forms.Panel m_pnl_label1;
        private System.Windows.Forms.Panel m_pnl_label0;
        private System.Windows.Forms.ComboBox m_cmb2;
        private System.Windows.Forms.Panel m_pnl_label2;
        private System.Windows.Forms.Panel m_pnl_seperator0;
    }
}

namespace brabevex.I2cStudio
{
    partial class NegativeTesterConfigControlMasterStress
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
                this.m_pnl_label0_ = new System.Windows.Forms.Panel();
                this.m_lbl_time = new System.Windows.Forms.Label();
                this.m_txt_description = new System.Windows.Forms.TextBox();
                this.m_pnl_label2 = new System.Windows.Forms.Panel();
                this.m_pnl_seperator0 = new System.Windows.Forms.Panel();
                this.m_nud_time = new System.Windows.Forms.NumericUpDown();
                this.m_pnl_label1 = new System.Windows.Forms.Panel();
                this.m_grp_caption.SuspendLayout();
                this.m_tlp_panel.SuspendLayout();
                this.m_pnl_label0_.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_nud_time)).BeginInit();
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
                this.m_grp_caption.Size = new System.Drawing.Size(600, 129);
                this.m_grp_caption.TabIndex = 5;
                this.m_grp_caption.TabStop = false;
                this.m_grp_caption.Text = "caption";
                // 
                // m_tlp_panel
                // 
                this.m_tlp_panel.AutoSize = true;
                this.m_tlp_panel.ColumnCount = 3;
                this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.m_tlp_panel.Controls.Add(this.m_pnl_label0_, 0, 0);
                this.m_tlp_panel.Controls.Add(this.m_txt_description, 2, 0);
                this.m_tlp_panel.Controls.Add(this.m_pnl_label2, 0, 2);
                this.m_tlp_panel.Controls.Add(this.m_pnl_seperator0, 0, 3);
                this.m_tlp_panel.Controls.Add(this.m_nud_time, 1, 0);
                this.m_tlp_panel.Controls.Add(this.m_pnl_label1, 0, 1);
                this.m_tlp_panel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_tlp_panel.Location = new System.Drawing.Point(4, 19);
                this.m_tlp_panel.Name = "m_tlp_panel";
                this.m_tlp_panel.RowCount = 5;
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.m_tlp_panel.Size = new System.Drawing.Size(592, 106);
                this.m_tlp_panel.TabIndex = 3;
                // 
                // m_pnl_label0_
                // 
                this.m_pnl_label0_.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.m_pnl_label0_.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_label0_.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_pnl_label0_.Controls.Add(this.m_lbl_time);
                this.m_pnl_label0_.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_label0_.Location = new System.Drawing.Point(0, 1);
                this.m_pnl_label0_.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
                this.m_pnl_label0_.Name = "m_pnl_label0_";
                this.m_pnl_label0_.Size = new System.Drawing.Size(102, 31);
                this.m_pnl_label0_.TabIndex = 30;
                // 
                // m_lbl_time
                // 
                this.m_lbl_time.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.m_lbl_time.AutoSize = true;
                this.m_lbl_time.BackColor = System.Drawing.Color.Transparent;
                this.m_lbl_time.Location = new System.Drawing.Point(9, 8);
                this.m_lbl_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
                this.m_lbl_time.MinimumSize = new System.Drawing.Size(93, 0);
                this.m_lbl_time.Name = "m_lbl_time";
                this.m_lbl_time.Size = new System.Drawing.Size(93, 17);
                this.m_lbl_time.TabIndex = 1;
                this.m_lbl_time.Text = "Time (s)";
                // 
                // m_txt_description
                // 
                this.m_txt_description.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_txt_description.Location = new System.Drawing.Point(222, 4);
                this.m_txt_description.Margin = new System.Windows.Forms.Padding(4);
                this.m_txt_description.Multiline = true;
                this.m_txt_description.Name = "m_txt_description";
                this.m_txt_description.ReadOnly = true;
                this.m_tlp_panel.SetRowSpan(this.m_txt_description, 3);
                this.m_txt_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this.m_txt_description.Size = new System.Drawing.Size(366, 88);
                this.m_txt_description.TabIndex = 10;
                // 
                // m_pnl_label2
                // 
                this.m_pnl_label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.m_pnl_label2.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_label2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_pnl_label2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_label2.Location = new System.Drawing.Point(0, 65);
                this.m_pnl_label2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
                this.m_pnl_label2.Name = "m_pnl_label2";
                this.m_pnl_label2.Size = new System.Drawing.Size(102, 31);
                this.m_pnl_label2.TabIndex = 29;
                // 
                // m_pnl_seperator0
                // 
                this.m_pnl_seperator0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_seperator0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_tlp_panel.SetColumnSpan(this.m_pnl_seperator0, 3);
                this.m_pnl_seperator0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_seperator0.Location = new System.Drawing.Point(3, 99);
                this.m_pnl_seperator0.Name = "m_pnl_seperator0";
                this.m_pnl_seperator0.Size = new System.Drawing.Size(586, 4);
                this.m_pnl_seperator0.TabIndex = 14;
                // 
                // m_nud_time
                // 
                this.m_nud_time.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                this.m_nud_time.AutoSize = true;
                this.m_nud_time.Location = new System.Drawing.Point(107, 4);
                this.m_nud_time.Margin = new System.Windows.Forms.Padding(4);
                this.m_nud_time.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
                this.m_nud_time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_nud_time.MinimumSize = new System.Drawing.Size(107, 0);
                this.m_nud_time.Name = "m_nud_time";
                this.m_nud_time.Size = new System.Drawing.Size(107, 22);
                this.m_nud_time.TabIndex = 3;
                this.m_nud_time.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_nud_time.ValueChanged += new System.EventHandler(this.m_nud_time_ValueChanged);
                // 
                // m_pnl_label1
                // 
                this.m_pnl_label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.m_pnl_label1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
                this.m_pnl_label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.m_pnl_label1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_pnl_label1.Location = new System.Drawing.Point(0, 33);
                this.m_pnl_label1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
                this.m_pnl_label1.Name = "m_pnl_label1";
                this.m_pnl_label1.Size = new System.Drawing.Size(102, 31);
                this.m_pnl_label1.TabIndex = 28;
                // 
                // NegativeTesterConfigControlMasterStress
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
                this.Controls.Add(this.m_grp_caption);
                this.Margin = new System.Windows.Forms.Padding(5);
                this.Name = "NegativeTesterConfigControlMasterStress";
                this.Size = new System.Drawing.Size(600, 129);
                this.m_grp_caption.ResumeLayout(false);
                this.m_grp_caption.PerformLayout();
                this.m_tlp_panel.ResumeLayout(false);
                this.m_tlp_panel.PerformLayout();
                this.m_pnl_label0_.ResumeLayout(false);
                this.m_pnl_label0_.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_nud_time)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox m_grp_caption;
        private System.Windows.Forms.TableLayoutPanel m_tlp_panel;
        private System.Windows.Forms.Panel m_pnl_label0_;
        private System.Windows.Forms.Label m_lbl_time;
        private System.Windows.Forms.TextBox m_txt_description;
        private System.Windows.Forms.Panel m_pnl_label2;
        private System.Windows.Forms.Panel m_pnl_seperator0;
        private System.Windows.Forms.NumericUpDown m_nud_time;
        private System.Windows.Forms.Panel m_pnl_label1;
    }
}

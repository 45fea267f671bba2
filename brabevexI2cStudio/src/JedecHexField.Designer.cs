namespace brabevex.I2cStudio
{
    partial class JedecHexField
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel m_tlp_data_hex_field;
        private System.Windows.Forms.TableLayoutPanel m_tlp_data_table;
        private System.Windows.Forms.TextBox m_txt_data_3;
        private System.Windows.Forms.TextBox m_txt_data_2;
        private System.Windows.Forms.TextBox m_txt_data_1;
        private System.Windows.Forms.TextBox m_txt_data_0;
        private System.Windows.Forms.TextBox m_txt_addr_0;
        private System.Windows.Forms.TextBox m_txt_addr_1;
        private System.Windows.Forms.TextBox m_txt_addr_2;
        private System.Windows.Forms.TextBox m_txt_addr_3;
        private System.Windows.Forms.VScrollBar m_v_scrollbar;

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
            this.m_tlp_data_hex_field = new System.Windows.Forms.TableLayoutPanel();
            this.m_v_scrollbar = new System.Windows.Forms.VScrollBar();
            this.m_tlp_data_table = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_data_3 = new System.Windows.Forms.TextBox();
            this.m_txt_data_2 = new System.Windows.Forms.TextBox();
            this.m_txt_data_1 = new System.Windows.Forms.TextBox();
            this.m_txt_data_0 = new System.Windows.Forms.TextBox();
            this.m_txt_addr_0 = new System.Windows.Forms.TextBox();
            this.m_txt_addr_1 = new System.Windows.Forms.TextBox();
            this.m_txt_addr_2 = new System.Windows.Forms.TextBox();
            this.m_txt_addr_3 = new System.Windows.Forms.TextBox();
            this.m_tlp_data_hex_field.SuspendLayout();
            this.m_tlp_data_table.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_data_hex_field
            // 
            this.m_tlp_data_hex_field.AutoSize = true;
            this.m_tlp_data_hex_field.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_data_hex_field.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.m_tlp_data_hex_field.ColumnCount = 2;
            this.m_tlp_data_hex_field.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_data_hex_field.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_data_hex_field.Controls.Add(this.m_v_scrollbar, 1, 0);
            this.m_tlp_data_hex_field.Controls.Add(this.m_tlp_data_table, 0, 0);
            this.m_tlp_data_hex_field.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_data_hex_field.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_data_hex_field.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_data_hex_field.Name = "m_tlp_data_hex_field";
            this.m_tlp_data_hex_field.RowCount = 1;
            this.m_tlp_data_hex_field.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_data_hex_field.Size = new System.Drawing.Size(308, 84);
            this.m_tlp_data_hex_field.TabIndex = 0;
            // 
            // m_v_scrollbar
            // 
            this.m_v_scrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_v_scrollbar.Location = new System.Drawing.Point(289, 2);
            this.m_v_scrollbar.Name = "m_v_scrollbar";
            this.m_v_scrollbar.Size = new System.Drawing.Size(17, 80);
            this.m_v_scrollbar.TabIndex = 0;
            this.m_v_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_v_scrollbar_Scroll);
            // 
            // tlp_data_table
            // 
            this.m_tlp_data_table.AutoSize = true;
            this.m_tlp_data_table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_data_table.ColumnCount = 2;
            this.m_tlp_data_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_data_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_data_table.Controls.Add(this.m_txt_data_3, 1, 3);
            this.m_tlp_data_table.Controls.Add(this.m_txt_data_2, 1, 2);
            this.m_tlp_data_table.Controls.Add(this.m_txt_data_1, 1, 1);
            this.m_tlp_data_table.Controls.Add(this.m_txt_data_0, 1, 0);
            this.m_tlp_data_table.Controls.Add(this.m_txt_addr_0, 0, 0);
            this.m_tlp_data_table.Controls.Add(this.m_txt_addr_1, 0, 1);
            this.m_tlp_data_table.Controls.Add(this.m_txt_addr_2, 0, 2);
            this.m_tlp_data_table.Controls.Add(this.m_txt_addr_3, 0, 3);
            this.m_tlp_data_table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_data_table.Location = new System.Drawing.Point(2, 2);
            this.m_tlp_data_table.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_data_table.Name = "m_tlp_data_table";
            this.m_tlp_data_table.RowCount = 4;
            this.m_tlp_data_table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_data_table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_data_table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_data_table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_data_table.Size = new System.Drawing.Size(285, 80);
            this.m_tlp_data_table.TabIndex = 1;
            // 
            // m_txt_data_3
            // 
            this.m_txt_data_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_data_3.Location = new System.Drawing.Point(20, 60);
            this.m_txt_data_3.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_data_3.Name = "m_txt_data_3";
            this.m_txt_data_3.Size = new System.Drawing.Size(265, 20);
            this.m_txt_data_3.TabIndex = 7;
            this.m_txt_data_3.Leave += new System.EventHandler(this.m_txt_data_3_Leave);
            // 
            // m_txt_data_2
            // 
            this.m_txt_data_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_data_2.Location = new System.Drawing.Point(20, 40);
            this.m_txt_data_2.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_data_2.Name = "m_txt_data_2";
            this.m_txt_data_2.Size = new System.Drawing.Size(265, 20);
            this.m_txt_data_2.TabIndex = 6;
            this.m_txt_data_2.Leave += new System.EventHandler(this.m_txt_data_2_Leave);
            // 
            // m_txt_data_1
            // 
            this.m_txt_data_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_data_1.Location = new System.Drawing.Point(20, 20);
            this.m_txt_data_1.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_data_1.Name = "m_txt_data_1";
            this.m_txt_data_1.Size = new System.Drawing.Size(265, 20);
            this.m_txt_data_1.TabIndex = 5;
            this.m_txt_data_1.Leave += new System.EventHandler(this.m_txt_data_1_Leave);
            // 
            // m_txt_data_0
            // 
            this.m_txt_data_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_data_0.Location = new System.Drawing.Point(20, 0);
            this.m_txt_data_0.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_data_0.Name = "m_txt_data_0";
            this.m_txt_data_0.Size = new System.Drawing.Size(265, 20);
            this.m_txt_data_0.TabIndex = 4;
            this.m_txt_data_0.Leave += new System.EventHandler(this.m_txt_data_0_Leave);
            // 
            // m_txt_addr_0
            // 
            this.m_txt_addr_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_addr_0.Location = new System.Drawing.Point(0, 0);
            this.m_txt_addr_0.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_addr_0.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_txt_addr_0.Name = "m_txt_addr_0";
            this.m_txt_addr_0.ReadOnly = true;
            this.m_txt_addr_0.Size = new System.Drawing.Size(20, 20);
            this.m_txt_addr_0.TabIndex = 0;
            this.m_txt_addr_0.Text = "10";
            // 
            // m_txt_addr_1
            // 
            this.m_txt_addr_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_addr_1.Location = new System.Drawing.Point(0, 20);
            this.m_txt_addr_1.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_addr_1.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_txt_addr_1.Name = "m_txt_addr_1";
            this.m_txt_addr_1.ReadOnly = true;
            this.m_txt_addr_1.Size = new System.Drawing.Size(20, 20);
            this.m_txt_addr_1.TabIndex = 1;
            this.m_txt_addr_1.Text = "20";
            // 
            // m_txt_addr_2
            // 
            this.m_txt_addr_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_addr_2.Location = new System.Drawing.Point(0, 40);
            this.m_txt_addr_2.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_addr_2.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_txt_addr_2.Name = "m_txt_addr_2";
            this.m_txt_addr_2.ReadOnly = true;
            this.m_txt_addr_2.Size = new System.Drawing.Size(20, 20);
            this.m_txt_addr_2.TabIndex = 2;
            this.m_txt_addr_2.Text = "30";
            // 
            // m_txt_addr_3
            // 
            this.m_txt_addr_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_addr_3.Location = new System.Drawing.Point(0, 60);
            this.m_txt_addr_3.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_addr_3.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_txt_addr_3.Name = "m_txt_addr_3";
            this.m_txt_addr_3.ReadOnly = true;
            this.m_txt_addr_3.Size = new System.Drawing.Size(20, 20);
            this.m_txt_addr_3.TabIndex = 3;
            this.m_txt_addr_3.Text = "40";
            // 
            // JedecHexField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_data_hex_field);
            this.Name = "JedecHexField";
            this.Size = new System.Drawing.Size(308, 84);
            this.m_tlp_data_hex_field.ResumeLayout(false);
            this.m_tlp_data_hex_field.PerformLayout();
            this.m_tlp_data_table.ResumeLayout(false);
            this.m_tlp_data_table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

namespace brabevex.I2cStudio
{
  partial class MasterCommandFormDorlenex
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
      this.m_tlp_dorlenex_input_mask = new System.Windows.Forms.TableLayoutPanel();
      this.m_uc_dorlenex_table_header = new DorlenexTableHeader();
      this.m_tlp_main.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tlp_main
      // 
      this.m_tlp_main.AutoSize = true;
      this.m_tlp_main.ColumnCount = 1;
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_main.Controls.Add(this.m_uc_dorlenex_table_header, 0, 0);
      this.m_tlp_main.Controls.Add(this.m_tlp_dorlenex_input_mask, 0, 1);
      this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
      this.m_tlp_main.Name = "m_tlp_main";
      this.m_tlp_main.RowCount = 2;
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_main.Size = new System.Drawing.Size(333, 235);
      this.m_tlp_main.TabIndex = 5;
      // 
      // m_tlp_dorlenex_input_mask
      // 
      this.m_tlp_dorlenex_input_mask.AutoSize = true;
      this.m_tlp_dorlenex_input_mask.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_tlp_dorlenex_input_mask.BackColor = System.Drawing.SystemColors.Control;
      this.m_tlp_dorlenex_input_mask.ColumnCount = 1;
      this.m_tlp_dorlenex_input_mask.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_tlp_dorlenex_input_mask.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_dorlenex_input_mask.Location = new System.Drawing.Point(0, 25);
      this.m_tlp_dorlenex_input_mask.Margin = new System.Windows.Forms.Padding(0);
      this.m_tlp_dorlenex_input_mask.Name = "m_tlp_dorlenex_input_mask";
      this.m_tlp_dorlenex_input_mask.RowCount = 1;
      this.m_tlp_dorlenex_input_mask.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_tlp_dorlenex_input_mask.Size = new System.Drawing.Size(333, 210);
      this.m_tlp_dorlenex_input_mask.TabIndex = 1;
      // 
      // m_uc_dorlenex_table_header
      // 
      this.m_uc_dorlenex_table_header.AutoSize = true;
      this.m_uc_dorlenex_table_header.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_uc_dorlenex_table_header.Location = new System.Drawing.Point(0, 0);
      this.m_uc_dorlenex_table_header.Margin = new System.Windows.Forms.Padding(0);
      this.m_uc_dorlenex_table_header.Name = "m_uc_dorlenex_table_header";
      this.m_uc_dorlenex_table_header.Size = new System.Drawing.Size(333, 25);
      this.m_uc_dorlenex_table_header.TabIndex = 0;
      this.m_uc_dorlenex_table_header.DorlenexCommandSelected += new System.EventHandler<brabevex.I2cStudio.DorlenexTableHeader.DorlenexCommandSelectArgs>(this.m_uc_dorlenex_table_header_DorlenexCommandSelected);
      // 
      // MasterCommandFormDorlenex
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_tlp_main);
      this.Name = "MasterCommandFormDorlenex";
      this.Size = new System.Drawing.Size(333, 235);
      this.m_tlp_main.ResumeLayout(false);
      this.m_tlp_main.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.TableLayoutPanel m_tlp_main;
    private DorlenexTableHeader m_uc_dorlenex_table_header;
    private System.Windows.Forms.TableLayoutPanel m_tlp_dorlenex_input_mask;
  }
}

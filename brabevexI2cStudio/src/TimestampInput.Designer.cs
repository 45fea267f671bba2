namespace brabevex.I2cStudio
{
  partial class TimestampInput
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.m_txt_h = new System.Windows.Forms.TextBox();
      this.m_txt_min = new System.Windows.Forms.TextBox();
      this.m_txt_s = new System.Windows.Forms.TextBox();
      this.m_txt_ms = new System.Windows.Forms.TextBox();
      this.m_txt_us = new System.Windows.Forms.TextBox();
      this.m_lbl_h = new System.Windows.Forms.Label();
      this.m_lbl_min = new System.Windows.Forms.Label();
      this.m_lbl_s = new System.Windows.Forms.Label();
      this.m_lbl_ms = new System.Windows.Forms.Label();
      this.m_lbl_us = new System.Windows.Forms.Label();
      this.m_lbl_3 = new System.Windows.Forms.Label();
      this.m_lbl_2 = new System.Windows.Forms.Label();
      this.m_lbl_1 = new System.Windows.Forms.Label();
      this.m_lbl_4 = new System.Windows.Forms.Label();
      this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
      this.m_lbl_5 = new System.Windows.Forms.Label();
      this.m_lbl_ns = new System.Windows.Forms.Label();
      this.m_txt_ns = new System.Windows.Forms.TextBox();
      this.m_tlp_main.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_txt_h
      // 
      this.m_txt_h.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_txt_h.Location = new System.Drawing.Point(0, 13);
      this.m_txt_h.Margin = new System.Windows.Forms.Padding(0);
      this.m_txt_h.MaxLength = 3;
      this.m_txt_h.Name = "m_txt_h";
      this.m_txt_h.Size = new System.Drawing.Size(25, 20);
      this.m_txt_h.TabIndex = 0;
      this.m_txt_h.Text = "0";
      this.m_txt_h.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_txt_h.TextChanged += new System.EventHandler(this.TextChangedHandler);
      this.m_txt_h.Leave += new System.EventHandler(this.LeaveHandler);
      // 
      // m_txt_min
      // 
      this.m_txt_min.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_txt_min.Location = new System.Drawing.Point(35, 13);
      this.m_txt_min.Margin = new System.Windows.Forms.Padding(0);
      this.m_txt_min.MaxLength = 2;
      this.m_txt_min.Name = "m_txt_min";
      this.m_txt_min.Size = new System.Drawing.Size(25, 20);
      this.m_txt_min.TabIndex = 1;
      this.m_txt_min.Text = "0";
      this.m_txt_min.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_txt_min.TextChanged += new System.EventHandler(this.TextChangedHandler);
      this.m_txt_min.Leave += new System.EventHandler(this.LeaveHandler);
      // 
      // m_txt_s
      // 
      this.m_txt_s.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_txt_s.Location = new System.Drawing.Point(70, 13);
      this.m_txt_s.Margin = new System.Windows.Forms.Padding(0);
      this.m_txt_s.MaxLength = 2;
      this.m_txt_s.Name = "m_txt_s";
      this.m_txt_s.Size = new System.Drawing.Size(25, 20);
      this.m_txt_s.TabIndex = 2;
      this.m_txt_s.Text = "0";
      this.m_txt_s.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_txt_s.TextChanged += new System.EventHandler(this.TextChangedHandler);
      this.m_txt_s.Leave += new System.EventHandler(this.LeaveHandler);
      // 
      // m_txt_ms
      // 
      this.m_txt_ms.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_txt_ms.Location = new System.Drawing.Point(105, 13);
      this.m_txt_ms.Margin = new System.Windows.Forms.Padding(0);
      this.m_txt_ms.MaxLength = 3;
      this.m_txt_ms.Name = "m_txt_ms";
      this.m_txt_ms.Size = new System.Drawing.Size(25, 20);
      this.m_txt_ms.TabIndex = 3;
      this.m_txt_ms.Text = "0";
      this.m_txt_ms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_txt_ms.TextChanged += new System.EventHandler(this.TextChangedHandler);
      this.m_txt_ms.Leave += new System.EventHandler(this.LeaveHandler);
      // 
      // m_txt_us
      // 
      this.m_txt_us.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_txt_us.Location = new System.Drawing.Point(140, 13);
      this.m_txt_us.Margin = new System.Windows.Forms.Padding(0);
      this.m_txt_us.MaxLength = 3;
      this.m_txt_us.Name = "m_txt_us";
      this.m_txt_us.Size = new System.Drawing.Size(25, 20);
      this.m_txt_us.TabIndex = 4;
      this.m_txt_us.Text = "0";
      this.m_txt_us.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_txt_us.TextChanged += new System.EventHandler(this.TextChangedHandler);
      this.m_txt_us.Leave += new System.EventHandler(this.LeaveHandler);
      // 
      // m_lbl_h
      // 
      this.m_lbl_h.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_h.AutoSize = true;
      this.m_lbl_h.Location = new System.Drawing.Point(6, 0);
      this.m_lbl_h.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_h.Name = "m_lbl_h";
      this.m_lbl_h.Size = new System.Drawing.Size(13, 13);
      this.m_lbl_h.TabIndex = 6;
      this.m_lbl_h.Text = "h";
      // 
      // m_lbl_min
      // 
      this.m_lbl_min.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_min.AutoSize = true;
      this.m_lbl_min.Location = new System.Drawing.Point(36, 0);
      this.m_lbl_min.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_min.Name = "m_lbl_min";
      this.m_lbl_min.Size = new System.Drawing.Size(23, 13);
      this.m_lbl_min.TabIndex = 7;
      this.m_lbl_min.Text = "min";
      // 
      // m_lbl_s
      // 
      this.m_lbl_s.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_s.AutoSize = true;
      this.m_lbl_s.Location = new System.Drawing.Point(76, 0);
      this.m_lbl_s.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_s.Name = "m_lbl_s";
      this.m_lbl_s.Size = new System.Drawing.Size(12, 13);
      this.m_lbl_s.TabIndex = 8;
      this.m_lbl_s.Text = "s";
      // 
      // m_lbl_ms
      // 
      this.m_lbl_ms.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_ms.AutoSize = true;
      this.m_lbl_ms.Location = new System.Drawing.Point(107, 0);
      this.m_lbl_ms.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_ms.Name = "m_lbl_ms";
      this.m_lbl_ms.Size = new System.Drawing.Size(20, 13);
      this.m_lbl_ms.TabIndex = 9;
      this.m_lbl_ms.Text = "ms";
      // 
      // m_lbl_us
      // 
      this.m_lbl_us.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_us.AutoSize = true;
      this.m_lbl_us.Location = new System.Drawing.Point(143, 0);
      this.m_lbl_us.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_us.Name = "m_lbl_us";
      this.m_lbl_us.Size = new System.Drawing.Size(18, 13);
      this.m_lbl_us.TabIndex = 10;
      this.m_lbl_us.Text = "µs";
      // 
      // m_lbl_3
      // 
      this.m_lbl_3.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_3.AutoSize = true;
      this.m_lbl_3.Location = new System.Drawing.Point(95, 16);
      this.m_lbl_3.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_3.Name = "m_lbl_3";
      this.m_lbl_3.Size = new System.Drawing.Size(10, 13);
      this.m_lbl_3.TabIndex = 14;
      this.m_lbl_3.Text = ":";
      // 
      // m_lbl_2
      // 
      this.m_lbl_2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_2.AutoSize = true;
      this.m_lbl_2.Location = new System.Drawing.Point(60, 16);
      this.m_lbl_2.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_2.Name = "m_lbl_2";
      this.m_lbl_2.Size = new System.Drawing.Size(10, 13);
      this.m_lbl_2.TabIndex = 13;
      this.m_lbl_2.Text = ":";
      // 
      // m_lbl_1
      // 
      this.m_lbl_1.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_1.AutoSize = true;
      this.m_lbl_1.Location = new System.Drawing.Point(25, 16);
      this.m_lbl_1.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_1.Name = "m_lbl_1";
      this.m_lbl_1.Size = new System.Drawing.Size(10, 13);
      this.m_lbl_1.TabIndex = 12;
      this.m_lbl_1.Text = ":";
      // 
      // m_lbl_4
      // 
      this.m_lbl_4.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_4.AutoSize = true;
      this.m_lbl_4.Location = new System.Drawing.Point(130, 16);
      this.m_lbl_4.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_4.Name = "m_lbl_4";
      this.m_lbl_4.Size = new System.Drawing.Size(10, 13);
      this.m_lbl_4.TabIndex = 15;
      this.m_lbl_4.Text = ":";
      // 
      // m_tlp_main
      // 
      this.m_tlp_main.AutoSize = true;
      this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_tlp_main.ColumnCount = 12;
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_main.Controls.Add(this.m_txt_h, 0, 1);
      this.m_tlp_main.Controls.Add(this.m_txt_min, 2, 1);
      this.m_tlp_main.Controls.Add(this.m_txt_s, 4, 1);
      this.m_tlp_main.Controls.Add(this.m_txt_ms, 6, 1);
      this.m_tlp_main.Controls.Add(this.m_txt_us, 8, 1);
      this.m_tlp_main.Controls.Add(this.m_lbl_h, 0, 0);
      this.m_tlp_main.Controls.Add(this.m_lbl_4, 7, 1);
      this.m_tlp_main.Controls.Add(this.m_lbl_min, 2, 0);
      this.m_tlp_main.Controls.Add(this.m_lbl_s, 4, 0);
      this.m_tlp_main.Controls.Add(this.m_lbl_ms, 6, 0);
      this.m_tlp_main.Controls.Add(this.m_lbl_3, 5, 1);
      this.m_tlp_main.Controls.Add(this.m_lbl_us, 8, 0);
      this.m_tlp_main.Controls.Add(this.m_lbl_2, 3, 1);
      this.m_tlp_main.Controls.Add(this.m_lbl_1, 1, 1);
      this.m_tlp_main.Controls.Add(this.m_lbl_5, 9, 1);
      this.m_tlp_main.Controls.Add(this.m_lbl_ns, 10, 0);
      this.m_tlp_main.Controls.Add(this.m_txt_ns, 10, 1);
      this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
      this.m_tlp_main.Name = "m_tlp_main";
      this.m_tlp_main.RowCount = 3;
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_main.Size = new System.Drawing.Size(200, 33);
      this.m_tlp_main.TabIndex = 15;
      // 
      // m_lbl_5
      // 
      this.m_lbl_5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_5.AutoSize = true;
      this.m_lbl_5.Location = new System.Drawing.Point(165, 16);
      this.m_lbl_5.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_5.Name = "m_lbl_5";
      this.m_lbl_5.Size = new System.Drawing.Size(10, 13);
      this.m_lbl_5.TabIndex = 16;
      this.m_lbl_5.Text = ":";
      // 
      // m_lbl_ns
      // 
      this.m_lbl_ns.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.m_lbl_ns.AutoSize = true;
      this.m_lbl_ns.Location = new System.Drawing.Point(178, 0);
      this.m_lbl_ns.Margin = new System.Windows.Forms.Padding(0);
      this.m_lbl_ns.Name = "m_lbl_ns";
      this.m_lbl_ns.Size = new System.Drawing.Size(18, 13);
      this.m_lbl_ns.TabIndex = 11;
      this.m_lbl_ns.Text = "ns";
      // 
      // m_txt_ns
      // 
      this.m_txt_ns.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_txt_ns.Location = new System.Drawing.Point(175, 13);
      this.m_txt_ns.Margin = new System.Windows.Forms.Padding(0);
      this.m_txt_ns.MaxLength = 3;
      this.m_txt_ns.Name = "m_txt_ns";
      this.m_txt_ns.Size = new System.Drawing.Size(25, 20);
      this.m_txt_ns.TabIndex = 5;
      this.m_txt_ns.Text = "0";
      this.m_txt_ns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_txt_ns.TextChanged += new System.EventHandler(this.TextChangedHandler);
      this.m_txt_ns.Leave += new System.EventHandler(this.LeaveHandler);
      // 
      // TimestampInput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.m_tlp_main);
      this.Name = "TimestampInput";
      this.Size = new System.Drawing.Size(200, 33);
      this.m_tlp_main.ResumeLayout(false);
      this.m_tlp_main.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox m_txt_h;
    private System.Windows.Forms.TextBox m_txt_min;
    private System.Windows.Forms.TextBox m_txt_s;
    private System.Windows.Forms.TextBox m_txt_ms;
    private System.Windows.Forms.Label m_lbl_h;
    private System.Windows.Forms.Label m_lbl_min;
    private System.Windows.Forms.Label m_lbl_s;
    private System.Windows.Forms.Label m_lbl_ms;
    private System.Windows.Forms.Label m_lbl_us;
    private System.Windows.Forms.TextBox m_txt_us;
    private System.Windows.Forms.Label m_lbl_3;
    private System.Windows.Forms.Label m_lbl_2;
    private System.Windows.Forms.Label m_lbl_1;
    private System.Windows.Forms.Label m_lbl_4;
    private System.Windows.Forms.TableLayoutPanel m_tlp_main;
    private System.Windows.Forms.Label m_lbl_5;
    private System.Windows.Forms.Label m_lbl_ns;
    private System.Windows.Forms.TextBox m_txt_ns;
  }
}

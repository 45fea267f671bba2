namespace brabevex.I2cStudio
{
	partial class FindRuleInputLength
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed.</param>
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_grp_length = new System.Windows.Forms.GroupBox();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_txt_length_min = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_txt_length_max = new System.Windows.Forms.TextBox();
			this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
			this.m_grp_length.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grp_length
			// 
			this.m_grp_length.AutoSize = true;
			this.m_grp_length.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_grp_length.Controls.Add(this.m_tlp_main);
			this.m_grp_length.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_grp_length.Location = new System.Drawing.Point(0, 0);
			this.m_grp_length.Name = "m_grp_length";
			this.m_grp_length.Size = new System.Drawing.Size(340, 64);
			this.m_grp_length.TabIndex = 0;
			this.m_grp_length.TabStop = false;
			// 
			// m_tlp_main
			// 
			this.m_tlp_main.AutoSize = true;
			this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_tlp_main.ColumnCount = 2;
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_tlp_main.Controls.Add(this.groupBox1, 0, 0);
			this.m_tlp_main.Controls.Add(this.groupBox2, 1, 0);
			this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_main.Location = new System.Drawing.Point(3, 16);
			this.m_tlp_main.Margin = new System.Windows.Forms.Padding(0);
			this.m_tlp_main.Name = "m_tlp_main";
			this.m_tlp_main.RowCount = 1;
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_main.Size = new System.Drawing.Size(334, 45);
			this.m_tlp_main.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSize = true;
			this.groupBox1.Controls.Add(this.m_txt_length_min);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(161, 39);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Min. Bytes";
			// 
			// m_txt_length_min
			// 
			this.m_txt_length_min.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_txt_length_min.Location = new System.Drawing.Point(3, 16);
			this.m_txt_length_min.Name = "m_txt_length_min";
			this.m_txt_length_min.Size = new System.Drawing.Size(155, 20);
			this.m_txt_length_min.TabIndex = 2;
			this.m_txt_length_min.TextChanged += new System.EventHandler(this.m_txt_length_min_TextChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.AutoSize = true;
			this.groupBox2.Controls.Add(this.m_txt_length_max);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(170, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(161, 39);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Max. Bytes";
			// 
			// m_txt_length_max
			// 
			this.m_txt_length_max.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_txt_length_max.Location = new System.Drawing.Point(3, 16);
			this.m_txt_length_max.Name = "m_txt_length_max";
			this.m_txt_length_max.Size = new System.Drawing.Size(155, 20);
			this.m_txt_length_max.TabIndex = 4;
			this.m_txt_length_max.TextChanged += new System.EventHandler(this.m_txt_length_max_TextChanged);
			// 
			// m_tool_tip
			// 
			this.m_tool_tip.IsBalloon = true;
			this.m_tool_tip.ShowAlways = true;
			// 
			// FindRuleInputLength
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_grp_length);
			this.MinimumSize = new System.Drawing.Size(340, 65);
			this.Name = "FindRuleInputLength";
			this.Size = new System.Drawing.Size(340, 65);
			this.m_tool_tip.SetToolTip(this, "Enter the length of the submessage to be found.\r\n\r\nTherefore the minimum length must be lower or\r\nequal to the the maximum lenght.\r\nA length of 0 is not valid.");
			this.Load += new System.EventHandler(this.FindRuleInputLength_Load);
			this.m_grp_length.ResumeLayout(false);
			this.m_grp_length.PerformLayout();
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox m_grp_length;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.ToolTip m_tool_tip;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox m_txt_length_min;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox m_txt_length_max;
	}
}

namespace brabevex.I2cStudio
{
	partial class DorlenexValueMaskInt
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
			this.components = new System.ComponentModel.Container();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_cbx_value_names = new System.Windows.Forms.ComboBox();
			this.m_nud_value = new System.Windows.Forms.NumericUpDown();
			this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
			this.m_tlp_main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_nud_value)).BeginInit();
			this.SuspendLayout();
			// 
			// m_tlp_main
			// 
			this.m_tlp_main.AutoSize = true;
			this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_tlp_main.ColumnCount = 1;
			this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_main.Controls.Add(this.m_cbx_value_names, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_nud_value, 0, 1);
			this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
			this.m_tlp_main.Name = "m_tlp_main";
			this.m_tlp_main.RowCount = 2;
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_tlp_main.Size = new System.Drawing.Size(200, 54);
			this.m_tlp_main.TabIndex = 0;
			// 
			// m_cbx_value_names
			// 
			this.m_cbx_value_names.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_cbx_value_names.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbx_value_names.FormattingEnabled = true;
			this.m_cbx_value_names.Location = new System.Drawing.Point(3, 3);
			this.m_cbx_value_names.Name = "m_cbx_value_names";
			this.m_cbx_value_names.Size = new System.Drawing.Size(194, 21);
			this.m_cbx_value_names.TabIndex = 0;
			this.m_cbx_value_names.SelectedIndexChanged += new System.EventHandler(this.m_cbx_value_names_SelectedIndexChanged);
			// 
			// m_nud_value
			// 
			this.m_nud_value.AutoSize = true;
			this.m_nud_value.DecimalPlaces = 2;
			this.m_nud_value.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_nud_value.Location = new System.Drawing.Point(3, 30);
			this.m_nud_value.Name = "m_nud_value";
			this.m_nud_value.Size = new System.Drawing.Size(194, 20);
			this.m_nud_value.TabIndex = 0;
			this.m_nud_value.ValueChanged += new System.EventHandler(this.m_nud_value_ValueChanged);
			// 
			// DorlenexValueMaskInt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_tlp_main);
			this.Name = "DorlenexValueMaskInt";
			this.Size = new System.Drawing.Size(200, 54);
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_nud_value)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.ComboBox m_cbx_value_names;
		private System.Windows.Forms.NumericUpDown m_nud_value;
		private System.Windows.Forms.ToolTip m_tool_tip;
	}
}

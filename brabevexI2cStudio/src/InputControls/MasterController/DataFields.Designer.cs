namespace brabevex.I2cStudio.InputControls.MasterController
{
	partial class DataFields
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private brabevex.I2cStudio.CommonControls.DataInputControl.DataInputControl dataInputControl1;
		private brabevex.I2cStudio.CommonControls.DataInputControl.DataInputControl dataInputControl2;
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dataInputControl1 = new brabevex.I2cStudio.CommonControls.DataInputControl.DataInputControl();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dataInputControl2 = new brabevex.I2cStudio.CommonControls.DataInputControl.DataInputControl();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dataInputControl1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(472, 40);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Data Word";
			// 
			// dataInputControl1
			// 
			this.dataInputControl1.BitWidth = brabevex.I2cStudio.CommonControls.DataInputControl.DataBitWidth.BitWidth_16;
			this.dataInputControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.dataInputControl1.EnableDontCare = false;
			this.dataInputControl1.Format = brabevex.I2cStudio.CommonControls.DataInputControl.DataFormat.Hexadecimal;
			this.dataInputControl1.Location = new System.Drawing.Point(3, 16);
			this.dataInputControl1.Name = "dataInputControl1";
			this.dataInputControl1.Size = new System.Drawing.Size(72, 21);
			this.dataInputControl1.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dataInputControl2);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(472, 40);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Data Byte";
			// 
			// dataInputControl2
			// 
			this.dataInputControl2.BitWidth = brabevex.I2cStudio.CommonControls.DataInputControl.DataBitWidth.BitWidth_8;
			this.dataInputControl2.Dock = System.Windows.Forms.DockStyle.Left;
			this.dataInputControl2.EnableDontCare = false;
			this.dataInputControl2.Format = brabevex.I2cStudio.CommonControls.DataInputControl.DataFormat.Hexadecimal;
			this.dataInputControl2.Location = new System.Drawing.Point(3, 16);
			this.dataInputControl2.Name = "dataInputControl2";
			this.dataInputControl2.Size = new System.Drawing.Size(52, 21);
			this.dataInputControl2.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.textBox1);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(0, 80);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(472, 224);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Data";
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(3, 16);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(466, 205);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "textBox1";
			// 
			// DataFields
			// 
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "DataFields";
			this.Size = new System.Drawing.Size(472, 304);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	//-----------------------------------------------------------------------------------------------------------------------
	// Statusbar
	//-----------------------------------------------------------------------------------------------------------------------
	partial class Statusbar
	{
		#region Fields (11)

		private System.Windows.Forms.StatusStrip       m_statusstrip;
		private System.Windows.Forms.ToolStripStatusLabel m_tssl_device_info;
		private System.Windows.Forms.ToolStripStatusLabel m_tssl_bus_type;
		private System.Windows.Forms.ToolStripStatusLabel m_tssl_bus_voltage;
		private System.Windows.Forms.ToolStripStatusLabel m_tssl_misc_info;
		private System.Windows.Forms.ToolStripStatusLabel m_tssl_icon_1;
		private System.Windows.Forms.ToolStripStatusLabel m_tssl_icon_2;
		private System.Windows.Forms.ToolStripStatusLabel m_tssl_url_link;
        private System.Windows.Forms.ToolStripStatusLabel m_tssl_bus_termination;
        private System.Windows.Forms.ToolStripStatusLabel m_tssl_bus_load;
		private IContainer m_components = null;
        #endregion

		//*******************************************************************************************************************
		// Protected methods
		//*******************************************************************************************************************
		protected override void Dispose(bool disposing)
		{
			if (disposing && m_components != null)
			{
				m_components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Methods (1)

		//*******************************************************************************************************************
		// Component Designer generated code
		//*******************************************************************************************************************
		private void InitializeComponent()
		{
			this.m_statusstrip = new System.Windows.Forms.StatusStrip();
			this.m_tssl_device_info = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_bus_type = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_bus_voltage = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_bus_termination = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_misc_info = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_bus_load = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_icon_1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_icon_2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_tssl_url_link = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_statusstrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_statusstrip
			// 
			this.m_statusstrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_statusstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tssl_device_info,
            this.m_tssl_bus_type,
            this.m_tssl_bus_voltage,
            this.m_tssl_bus_termination,
            this.m_tssl_misc_info,
            this.m_tssl_bus_load,
            this.m_tssl_icon_1,
            this.m_tssl_icon_2,
            this.m_tssl_url_link});
			this.m_statusstrip.Location = new System.Drawing.Point(0, 0);
			this.m_statusstrip.Name = "m_statusstrip";
			this.m_statusstrip.Size = new System.Drawing.Size(640, 39);
			this.m_statusstrip.TabIndex = 0;
			this.m_statusstrip.Text = "statusStrip1";
			// 
			// m_tssl_device_info
			// 
			this.m_tssl_device_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_tssl_device_info.Name = "m_tssl_device_info";
			this.m_tssl_device_info.Size = new System.Drawing.Size(108, 34);
			this.m_tssl_device_info.Text = "Tracii XL2 [0x0815]";
			this.m_tssl_device_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tssl_bus_type
			// 
			this.m_tssl_bus_type.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_tssl_bus_type.Name = "m_tssl_bus_type";
			this.m_tssl_bus_type.Size = new System.Drawing.Size(28, 34);
			this.m_tssl_bus_type.Text = "I2C";
			// 
			// m_tssl_bus_voltage
			// 
			this.m_tssl_bus_voltage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_tssl_bus_voltage.Name = "m_tssl_bus_voltage";
			this.m_tssl_bus_voltage.Size = new System.Drawing.Size(92, 34);
			this.m_tssl_bus_voltage.Text = "I2C Vcc: 500mV";
			this.m_tssl_bus_voltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_tssl_bus_voltage.Click += new System.EventHandler(this.m_tssl_bus_voltage_Click);
			// 
			// m_tssl_bus_termination
			// 
			this.m_tssl_bus_termination.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_tssl_bus_termination.Name = "m_tssl_bus_termination";
			this.m_tssl_bus_termination.Size = new System.Drawing.Size(79, 34);
			this.m_tssl_bus_termination.Text = "Termination:";
			this.m_tssl_bus_termination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tssl_misc_info
			// 
			this.m_tssl_misc_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_tssl_misc_info.Name = "m_tssl_misc_info";
			this.m_tssl_misc_info.Size = new System.Drawing.Size(247, 34);
			this.m_tssl_misc_info.Spring = true;
			this.m_tssl_misc_info.Text = "Statusbar Testcode";
			this.m_tssl_misc_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tssl_bus_load
			// 
			this.m_tssl_bus_load.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_tssl_bus_load.Name = "m_tssl_bus_load";
			this.m_tssl_bus_load.Size = new System.Drawing.Size(33, 34);
			this.m_tssl_bus_load.Text = "50%";
			this.m_tssl_bus_load.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tssl_icon_1
			// 
			this.m_tssl_icon_1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.m_tssl_icon_1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_tssl_icon_1.Image = global::brabevex.I2cStudio.Properties.Resources.listview_status__status_ok;
			this.m_tssl_icon_1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_tssl_icon_1.Name = "m_tssl_icon_1";
			this.m_tssl_icon_1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.m_tssl_icon_1.Size = new System.Drawing.Size(21, 34);
			this.m_tssl_icon_1.Text = "icon 1";
			// 
			// m_tssl_icon_2
			// 
			this.m_tssl_icon_2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_tssl_icon_2.Image = global::brabevex.I2cStudio.Properties.Resources.listview_status__status_ok;
			this.m_tssl_icon_2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_tssl_icon_2.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.m_tssl_icon_2.Name = "m_tssl_icon_2";
			this.m_tssl_icon_2.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.m_tssl_icon_2.Size = new System.Drawing.Size(17, 34);
			this.m_tssl_icon_2.Text = "icon 2";
			// 
			// m_tssl_url_link
			// 
			this.m_tssl_url_link.ActiveLinkColor = System.Drawing.Color.Blue;
			this.m_tssl_url_link.IsLink = true;
			this.m_tssl_url_link.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.m_tssl_url_link.Name = "m_tssl_url_link";
			this.m_tssl_url_link.Size = new System.Drawing.Size(176, 15);
			this.m_tssl_url_link.Spring = true;
			this.m_tssl_url_link.Tag = "\"www.brabevex.example\"";
			this.m_tssl_url_link.Text = "brabevex Systementwicklung GmbH";
			this.m_tssl_url_link.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_tssl_url_link.Visible = false;
			this.m_tssl_url_link.Click += new System.EventHandler(this.m_tssl_misc_info_Click);
			// 
			// Statusbar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_statusstrip);
			this.Name = "Statusbar";
			this.Size = new System.Drawing.Size(640, 39);
			this.m_statusstrip.ResumeLayout(false);
			this.m_statusstrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

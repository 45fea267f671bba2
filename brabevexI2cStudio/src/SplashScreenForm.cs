/*
 * A topmost splash window around a fixed-size logo that fades in and out, driven by one 10 ms
 * WinForms timer. OnLoad attaches the fade-in handler. The first close request that arrives while
 * the form is fully opaque is cancelled and switches the timer to the fade-out handler. Fade-out
 * calls Close again once opacity reaches zero, and that second close goes through because opacity
 * is no longer 1.0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	//-----------------------------------------------------------------------------------------------------------------------
	// SplashScreenForm
	//-----------------------------------------------------------------------------------------------------------------------
	public class SplashScreenForm : Form
	{
		#region Fields (3)

		private IContainer m_components;
		private I2cStudioLogo m_logo;
		private Timer m_timer;
		#endregion

		//*******************************************************************************************************************
		// Constructors
		//*******************************************************************************************************************
		public SplashScreenForm()
		{
			InitializeComponent();
		}

		#region Methods (6)

		//*******************************************************************************************************************
		// Protected methods
		//*******************************************************************************************************************
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Opacity starts at 0 from InitializeComponent; each 10 ms tick adds 0.05, so about 20
			// ticks reach full opacity, after which the handler stops the timer.
			m_timer.Tick += new EventHandler(TickWhileLoading);
			m_timer.Enabled = true;
		}

		//*******************************************************************************************************************
		// Protected methods
		//*******************************************************************************************************************
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

			// Only a fully opaque form defers closing; a close that arrives during the fade-in
			// goes through at once, as does the one issued after the fade-out.
			if (Opacity == 1.0)
			{
				e.Cancel = true;

				// Removing with a new delegate instance works because delegates over the same
				// method and target compare equal.
				m_timer.Tick -= new EventHandler(TickWhileLoading);
				m_timer.Tick += new EventHandler(TickWhileClosing);
				m_timer.Enabled = true;
			}
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void TickWhileLoading(object sender, EventArgs e)
		{
			if (Opacity < 1.0)
			{
				Opacity += 0.05;
			}
			else
			{
				m_timer.Enabled = false;
			}
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void TickWhileClosing(object sender, EventArgs e)
		{
			// Starting from 1.0, steps of 0.05 reach 0 after about 20 ticks; Close then runs with
			// Opacity below 1.0, so OnClosing lets it through.
			if (Opacity > 0.0)
			{
				Opacity -= 0.05;
			}
			else
			{
				m_timer.Enabled = false;
				Close();
			}
		}

		//*******************************************************************************************************************
		// Protected methods
		//*******************************************************************************************************************
		protected override void Dispose(bool disposing)
		{
			// The timer was created with this container, so disposing the container also disposes
			// the timer.
			if (disposing && m_components != null)
			{
				m_components.Dispose();
			}
			base.Dispose(disposing);
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void InitializeComponent()
		{
			this.m_components = new System.ComponentModel.Container();
			this.m_timer = new System.Windows.Forms.Timer(this.m_components);
			this.m_logo = new I2cStudioLogo();
			this.SuspendLayout();
			// 
			// m_timer
			// 
			this.m_timer.Interval = 10;
			// 
			// m_logo
			// 
			this.m_logo.AutoSize = true;
			this.m_logo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_logo.BackColor = System.Drawing.Color.Transparent;
			this.m_logo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_logo.ForeColor = System.Drawing.Color.Transparent;
			this.m_logo.Location = new System.Drawing.Point(0, 0);
			this.m_logo.MaximumSize = new System.Drawing.Size(520, 320);
			this.m_logo.MinimumSize = new System.Drawing.Size(520, 320);
			this.m_logo.Name = "m_logo";
			this.m_logo.Size = new System.Drawing.Size(520, 320);
			this.m_logo.Sticker = null;
			this.m_logo.TabIndex = 0;
			// 
			// SplashScreenForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(531, 329);
			this.ControlBox = false;
			this.Controls.Add(this.m_logo);
			this
				.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SplashScreenForm";
			this.Opacity = 0;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this
				.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

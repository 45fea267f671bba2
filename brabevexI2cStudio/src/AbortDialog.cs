/*
 * A fixed-size modal dialog with a label, a progress bar and an Abort button, all three handed to
 * an AbortDialogManager that is built on first use. ShowDialog and Dispose take the same lock, so
 * a Dispose call from another thread waits until a running ShowDialog returns. ShowDialog never
 * reports Cancel, and it reports Abort if the form is already disposed or showing it throws.
 */
namespace brabevex.I2cStudio
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

    public class AbortDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the disposing flag of the latest Dispose call, exposed through IsDisposing.
		/// </summary>
		private bool m_is_disposing;
		private AbortDialogManager m_abort_manager;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar m_progressbar_abort;
		private System.Windows.Forms.Button m_button_abort;
		private System.Windows.Forms.Label m_label_abort;
		
		public bool IsDisposing
		{
			get {return m_is_disposing;}
		}
		public object m_lock_dispose = new object();

		public AbortDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public AbortDialogManager Manager
		{
			get
			{
				if (m_abort_manager == null)
				{
					// Created once and then reused, so every caller gets the same manager bound to
					// this form's controls.
					m_abort_manager = new AbortDialogManager(this, m_label_abort, m_progressbar_abort, m_button_abort, new SynchronizeAbort());
				}
				return m_abort_manager;
			}
		}

		/// <summary>
		/// Declared with new, so it replaces Form.ShowDialog only when called through an
		/// AbortDialog reference.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			lock(m_lock_dispose)
			{
				try
				{
					if (IsDisposed)
					{
						return DialogResult.Abort;
					}
					DialogResult ret = base.ShowDialog();
					// Closing the window through its title bar gives Cancel in Windows Forms, so
					// this maps it to OK.
					if (ret == DialogResult.Cancel)
					{
						return DialogResult.OK;
					}
					return ret;
				}
				catch (Exception e)
				{
					Framework.ExceptionHandler(e,
						"Error Showing Abort Dialog",
						"AbortDialog", 
						"ShowDialog()",
						Framework.EExceptionPriority.MEDIUM);
					return DialogResult.Abort;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			lock(m_lock_dispose)
			{
				m_is_disposing = disposing;
				if( disposing && components != null )
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_progressbar_abort = new System.Windows.Forms.ProgressBar();
			this.m_button_abort = new System.Windows.Forms.Button();
			this.m_label_abort = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_progressbar_abort
			// 
			this.m_progressbar_abort.Location = new System.Drawing.Point(0, 40);
			this.m_progressbar_abort.Name = "m_progressbar_abort";
			this.m_progressbar_abort.Size = new System.Drawing.Size(216, 23);
			this.m_progressbar_abort.TabIndex = 0;
			// 
			// m_button_abort
			// 
			this.m_button_abort.Location = new System.Drawing.Point(72, 69);
			this.m_button_abort.Name = "m_button_abort";
			this.m_button_abort.Size = new System.Drawing.Size(75, 23);
			this.m_button_abort.TabIndex = 1;
			this.m_button_abort.Text = "Abort";
			// 
			// m_label_abort
			// 
			this.m_label_abort.Location = new System.Drawing.Point(8, 8);
			this.m_label_abort.Name = "m_label_abort";
			this.m_label_abort.Size = new System.Drawing.Size(200, 24);
			this.m_label_abort.TabIndex = 2;
			// 
			// AbortDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(218, 96);
			this.Controls.Add(this.m_label_abort);
			this.Controls.Add(this.m_button_abort);
			this.Controls.Add(this.m_progressbar_abort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(224, 128);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(224, 128);
			this.Name = "AbortDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AbortDialog";
			this.ResumeLayout(false);

		}
		#endregion

	}
}

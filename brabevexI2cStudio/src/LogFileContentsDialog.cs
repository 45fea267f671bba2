/*
 * Shows the session's log text in a read-only box and, on load, appends operating system,
 * application, assembly, scheduler and board details from the ApplicationInfo base, each block
 * preceded by a separator line. The user can turn the startup display on or off, close the dialog
 * with OK, or submit the text with a reply address to the feedback URL. The caller passes the
 * startup flag and reply address to the constructor, sets TextContents, and then shows the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using brabevex.I2cStudio;

namespace brabevex.I2cStudio
{
	public class LogFileContentsDialog : ApplicationInfo
	{
		private System.Windows.Forms.TextBox	m_textbox_log;
		private System.Windows.Forms.Button		m_button_ok;
		private System.Windows.Forms.CheckBox	m_checkbox_display_prio;
		private System.Windows.Forms.Button		m_button_submit;
		private System.Windows.Forms.GroupBox m_groupbox_user_info;
		private System.Windows.Forms.Label m_label_user_info;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Follows the checkbox; the caller reads it back through DisplayOnStartup after the dialog
		/// closes.
		/// </summary>
		private bool	m_display_on_startup;
		/// <summary>
		/// May be replaced during submit by the address entered in EMailAddressInput.
		/// </summary>
		private string	m_reply_address;

		public string GetEMailAddress
		{
			get{ return m_reply_address; }
		}
		
		public bool DisplayOnStartup
		{
			get{ return m_display_on_startup; }
		}

		/// <summary>
		/// Set this before showing the dialog, because Load appends the info blocks after whatever
		/// text is already here.
		/// </summary>
		public string TextContents
		{
			set
			{
				m_textbox_log.Text = value;
			}
		}
		
		public LogFileContentsDialog()
		{
			// Benötigt für Windows Form-Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Chaining to this() builds the controls first, so the checkbox exists when its Checked
		/// state is set.
		/// </summary>
		public LogFileContentsDialog( bool displayOnStartup, string replyAddress ) : this()
		{
			m_reply_address		= replyAddress;
			m_display_on_startup	= displayOnStartup;
			m_checkbox_display_prio.Checked	= m_display_on_startup;

			this.Cursor	= Cursors.Default;

			// Submit clears TopMost so the address prompt and error message are not hidden behind
			// this window.
			TopLevel	= true;
			TopMost		= true;			
			
		}
		
		private void LogFileContentsDialog_Load(object sender, System.EventArgs e)
		{
			ToolMethods.CenterToScreen(this);
			
			m_textbox_log.Text	+= SEPARATOR_LINE;
			m_textbox_log.Text	+= GetOSInfo();
			m_textbox_log.Text	+= SEPARATOR_LINE;
			m_textbox_log.Text	+= GetApplicationInfo();
			m_textbox_log.Text	+= SEPARATOR_LINE;
			m_textbox_log.Text	+= GetAssemblyInfo();
			m_textbox_log.Text	+= SEPARATOR_LINE;
			m_textbox_log.Text	+= GetSchedulerInfo();
			m_textbox_log.Text	+= SEPARATOR_LINE;
			m_textbox_log.Text	+= GetBoardInfo();
		}

		/// <summary>
		/// The Click event fires after the user toggles the box, so Checked already holds the new
		/// value.
		/// </summary>
		private void m_checkbox_display_prio_click(object sender, System.EventArgs e)
		{
			m_display_on_startup	= m_checkbox_display_prio.Checked;
		}

		private void m_button_ok_click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it.
			DialogResult	= DialogResult.OK;
		}

	
		
		private void m_button_submit_click(object sender, System.EventArgs e)
		{
			try
			{
				TopMost= false;
				Visible= false;

				// With empty text nothing is sent, but the finally block still closes the dialog.
				if(m_textbox_log.Text.Length > 0)
				{
					//Test for m_reply_adresss
		
					if( !EMailAddressInput.TestForValidEMailAddress( m_reply_address ) )
					{
						EMailAddressInput	eMail_input	= new EMailAddressInput(m_reply_address);
						// If the user cancels the prompt, the method returns here and the finally
						// block still closes the dialog.
						if( eMail_input.ShowDialog() != DialogResult.OK )
							return;
						m_reply_address			= eMail_input.GetEMailAddress;
					}
					
					string	theUrl	= Framework.m_url_feedback_form;

					// The values are encoded here, so GetPage is told not to encode the body again.
					string theData	= "theMessage=" + System.Web.HttpUtility.UrlEncode(this.m_textbox_log.Text) + 
						"&theEmail=" + System.Web.HttpUtility.UrlEncode(m_reply_address) + "&sent=1";

					string h = ToolMethods.GetPage( theUrl, theData, true, true );

					// Success is recognised only by this marker in the response; any other reply
					// is logged with the response body as the exception message.
					if( h.IndexOf("<div id=chk><!--ok--></div>") < 0 )
					{
						Framework.ExceptionHandler(new Exception(h), null, "LogFileContentsDialog", "m_linkLabel_LinkClicked", Framework.EExceptionPriority.LOW);
						DisplayErrorMessage error_message = new DisplayErrorMessage("Error report could not be sent.\r\nPlease check your proxy settings into 'I2C Studio' dialog and try again from 'I2C Studio' options dialog.", "Send Error Report Failed");
						error_message.Show();
					}
				}

			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex, null, "LogFileContentsDialog", "m_linkLabel_LinkClicked", Framework.EExceptionPriority.LOW);
				DisplayErrorMessage error_message = new DisplayErrorMessage("Error report could not be sent.\r\nPlease check your proxy settings into 'I2C Studio' dialog and try again from 'I2C Studio' options dialog.", "Send Error Report Failed");
				error_message.Show();
			}
			finally
			{
				// Runs on every path, including success, failure and cancel.
				Close();
			}
		}

		
		//-------------------------------------------------------------------------------------------
		public DialogResult ShowDialog(IWin32Window owner)
		//-------------------------------------------------------------------------------------------
		{
			// Default value kept in case reading the owner's cursor throws.
			Cursor	cursor_last	= Cursors.Default;
			
			try
			{
				// The owner must be a Form; it shows a wait cursor while the dialog is open, and
				// the finally block restores it.
				cursor_last							= ((Form)owner).Cursor;
				((Form)owner).Cursor				= Cursors.WaitCursor;

				return base.ShowDialog(owner);
			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex, "Error Showing Logfilecontent Dialog", "LogFileContentsDialog", "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
				// Abort tells the caller that the dialog could not be shown.
				return DialogResult.Abort;
			}
			finally
			{
				if(owner != null)
				{
					((Form)owner).Cursor	= cursor_last;
					// Gives focus back to the owner once the dialog is gone.
					if( ((Form)owner).CanSelect ) 
						((Form)owner).Select();
				}
			}
		}

		/// <summary>
		/// Bereinigung aller verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogFileContentsDialog));
			this.m_textbox_log = new System.Windows.Forms.TextBox();
			this.m_button_ok = new System.Windows.Forms.Button();
			this.m_checkbox_display_prio = new System.Windows.Forms.CheckBox();
			this.m_button_submit = new System.Windows.Forms.Button();
			this.m_groupbox_user_info = new System.Windows.Forms.GroupBox();
			this.m_label_user_info = new System.Windows.Forms.Label();
			this.m_groupbox_user_info.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_textbox_log
			// 
			this.m_textbox_log.Location = new System.Drawing.Point(8, 88);
			this.m_textbox_log.Multiline = true;
			this.m_textbox_log.Name = "m_textbox_log";
			this.m_textbox_log.ReadOnly = true;
			this.m_textbox_log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_textbox_log.Size = new System.Drawing.Size(456, 208);
			this.m_textbox_log.TabIndex = 0;
			this.m_textbox_log.Text = "m_textbox_log";
			// 
			// m_button_ok
			// 
			this.m_button_ok.Location = new System.Drawing.Point(312, 304);
			this.m_button_ok.Name = "m_button_ok";
			this.m_button_ok.Size = new System.Drawing.Size(72, 24);
			this.m_button_ok.TabIndex = 1;
			this.m_button_ok.Text = "OK";
			this.m_button_ok.Click += new System.EventHandler(this.m_button_ok_click);
			// 
			// m_checkbox_display_prio
			// 
			this.m_checkbox_display_prio.Location = new System.Drawing.Point(8, 304);
			this.m_checkbox_display_prio.Name = "m_checkbox_display_prio";
			this.m_checkbox_display_prio.Size = new System.Drawing.Size(288, 16);
			this.m_checkbox_display_prio.TabIndex = 3;
			this.m_checkbox_display_prio.Text = "Display logfile contents with \'HIGH\' priority on startup";
			this.m_checkbox_display_prio.Click += new System.EventHandler(this.m_checkbox_display_prio_click);
			// 
			// m_button_submit
			// 
			this.m_button_submit.Location = new System.Drawing.Point(392, 304);
			this.m_button_submit.Name = "m_button_submit";
			this.m_button_submit.Size = new System.Drawing.Size(72, 24);
			this.m_button_submit.TabIndex = 5;
			this.m_button_submit.Text = "Submit";
			this.m_button_submit.Click += new System.EventHandler(this.m_button_submit_click);
			// 
			// m_groupbox_user_info
			// 
			this.m_groupbox_user_info.Controls.Add(this.m_label_user_info);
			this.m_groupbox_user_info.Location = new System.Drawing.Point(8, 0);
			this.m_groupbox_user_info.Name = "m_groupbox_user_info";
			this.m_groupbox_user_info.Size = new System.Drawing.Size(456, 80);
			this.m_groupbox_user_info.TabIndex = 6;
			this.m_groupbox_user_info.TabStop = false;
			// 
			// m_label_user_info
			// 
			this.m_label_user_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_label_user_info.Location = new System.Drawing.Point(8, 10);
			this.m_label_user_info.Name = "m_label_user_info";
			this.m_label_user_info.Size = new System.Drawing.Size(440, 64);
			this.m_label_user_info.TabIndex = 5;
			this.m_label_user_info.Text = "Dear customer, \r\nsome exceptions occured in the last session of \'I2C Studio\'. To " +
				"solve these problems, please send this error report via eMail to our support dep" +
				"artment.\r\n\r\nThanks a lot.";
			// 
			// LogFileContentsDialog
			// 
			this.AcceptButton = this.m_button_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(472, 333);
			this.Controls.Add(this.m_groupbox_user_info);
			this.Controls.Add(this.m_button_submit);
			this.Controls.Add(this.m_checkbox_display_prio);
			this.Controls.Add(this.m_button_ok);
			this.Controls.Add(this.m_textbox_log);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LogFileContentsDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Logfile Content";
			this.Load += new System.EventHandler(this.LogFileContentsDialog_Load);
			this.m_groupbox_user_info.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		
	}
}

/*
 * Hosts a MasterMacroEditor in a modal dialog for editing one MasterDataMacro, with OK, Cancel and
 * Reset buttons and a message strip below the editor. ShowDialog(macro, command) loads the macro
 * and command into the editor, shows the form, then detaches the macro again. Each ContentChanged
 * from the editor updates whether OK is enabled and the message strip, then is raised again as the
 * dialog's own ContentChanged. Reset rolls the macro back and loads it into the editor again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace brabevex.I2cStudio
{
	public class MasterMakroDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private MasterMacroEditor masterMacroEditor1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button m_btnReset;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private InfoMessageControl m_info_message;
		private InfoMessageControl m_message_control;
		private System.Windows.Forms.Button m_btnOk;

		// -- Delegates -------------------------------------
		public delegate void ContentChangedEventHandler();

		
		// -- Events ----------------------------------------
	
		private ContentChangedEventHandler m_ContentChanged = null;
	
		/// <summary>
		/// Explicit accessors keep the handler list in m_ContentChanged, which OnContentChanged
		/// invokes.
		/// </summary>
		public event ContentChangedEventHandler 
			ContentChanged
		{
			add { m_ContentChanged += value; }
			remove { m_ContentChanged -= value; }
		}



		// -- Methods ---------------------------------------
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MasterMakroDialog));
			this.masterMacroEditor1 = new brabevex.I2cStudio.MasterMacroEditor();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.m_btnReset = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.m_message_control = new brabevex.I2cStudio.InfoMessageControl();
			this.m_info_message = new brabevex.I2cStudio.InfoMessageControl();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// MasterMacroEditor
			// 
			this.masterMacroEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.masterMacroEditor1.Location = new System.Drawing.Point(0, 0);
			this.masterMacroEditor1.Macro = null;
			this.masterMacroEditor1.Name = "masterMacroEditor1";
			this.masterMacroEditor1.Size = new System.Drawing.Size(896, 430);
			this.masterMacroEditor1.TabIndex = 0;
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Location = new System.Drawing.Point(88, 8);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.TabIndex = 2;
			this.m_btnOk.Text = "OK";
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(168, 8);
			this.button2.Name = "button2";
			this.button2.TabIndex = 3;
			this.button2.Text = "Cancel";
			// 
			// m_btnReset
			// 
			this.m_btnReset.Location = new System.Drawing.Point(8, 8);
			this.m_btnReset.Name = "m_btnReset";
			this.m_btnReset.TabIndex = 1;
			this.m_btnReset.Text = "Reset";
			this.m_btnReset.Click += new System.EventHandler(this.m_btnReset_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.m_btnReset);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.m_btnOk);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(648, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(248, 40);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 486);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(896, 40);
			this.panel2.TabIndex = 5;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(896, 486);
			this.panel3.TabIndex = 6;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.masterMacroEditor1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(896, 430);
			this.panel5.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.m_message_control);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 430);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(896, 56);
			this.panel4.TabIndex = 0;
			// 
			// m_message_control
			// 
			this.m_message_control.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_message_control.ErrorMessage = null;
			this.m_message_control.Location = new System.Drawing.Point(0, 0);
			this.m_message_control.Name = "m_message_control";
			this.m_message_control.Size = new System.Drawing.Size(896, 56);
			this.m_message_control.TabIndex = 0;
			// 
			// m_info_message
			// 
			this.m_info_message.ErrorMessage = null;
			this.m_info_message.Location = new System.Drawing.Point(0, 0);
			this.m_info_message.Name = "m_info_message";
			this.m_info_message.Size = new System.Drawing.Size(288, 144);
			this.m_info_message.TabIndex = 0;
			// 
			// MasterMakroDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(896, 526);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(700, 400);
			this.Name = "MasterMakroDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MasterMakroForm";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public MasterMakroDialog()
		{
			InitializeComponent();
			// Closing also detaches the macro, so the editor drops its reference however the
			// dialog ends.
			this.Closed+=new System.EventHandler(MasterMakroDialog_Closed);
			this.masterMacroEditor1.ContentChanged+=new MasterMacroEditor.ContentChangedEventHandler(masterMacroEditor1_ContentChanged);
		}

		/// <summary>
		/// The macro must be set before SelectCommand so the command can be found in it. The
		/// message strip is filled by hand because no ContentChanged has fired yet. After the first
		/// showing StartPosition becomes Manual, so later showings keep the window where the user
		/// left it instead of centering it again.
		/// </summary>
		public DialogResult ShowDialog(MasterDataMacro macro, MasterDataGenericCommand command)
		{
			masterMacroEditor1.Macro=macro;
			masterMacroEditor1.SelectCommand(command);
			SetDialogTitle();
			m_message_control.ErrorMessage=masterMacroEditor1.ErrorMessage;
			DialogResult dialogResult=base.ShowDialog();
			masterMacroEditor1.Macro=null;
			this.StartPosition=FormStartPosition.Manual;
			return dialogResult;
		}

		private void OnContentChanged()
		{
			// Skipped when no handler is subscribed.
			if(m_ContentChanged != null)
			{
				m_ContentChanged();
			}
		}

		private void MasterMakroDialog_Closed(object sender, System.EventArgs e)
		{	
			try
			{
				this.masterMacroEditor1.Macro=null;
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Data update failed.", this.GetType().FullName, "private void MasterMakroDialog_Closed(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}

		private void SetDialogTitle()
		{
			Text="Macro Editor";
		}

		private void masterMacroEditor1_ContentChanged()
		{
			try
			{
				if(this.masterMacroEditor1.Macro!=null)
				{
					// OK is allowed only for an executable macro whose editor reports an empty
					// FormError. With no macro loaded, OK keeps its previous state.
					this.m_btnOk.Enabled = this.masterMacroEditor1.Macro.IsMacroExecuteable && this.masterMacroEditor1.FormError.Length==0;					
				}
				SetDialogTitle();
				this.m_message_control.ErrorMessage=masterMacroEditor1.ErrorMessage;
				OnContentChanged();
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Data update failed.", this.GetType().FullName, "private void masterMacroEditor1_ContentChanged()", Framework.EExceptionPriority.HIGH);
			}
		}

		private void m_btnReset_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Detaching before RollBack and then assigning the same instance again makes the
				// editor load the restored data. If no macro is loaded, RollBack throws and the
				// handler below reports it.
				MasterDataMacro macro=this.masterMacroEditor1.Macro;
				this.masterMacroEditor1.Macro=null;
				macro.RollBack();
				this.masterMacroEditor1.Macro=macro;
				this.m_message_control.ErrorMessage=masterMacroEditor1.ErrorMessage;
				OnContentChanged();
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Data update failed.", this.GetType().FullName, "private void m_btnReset_Click(object sender, System.EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// Escape is handled here as a Cancel. Hiding the modal form ends ShowDialog with
				// DialogResult.Cancel, and returning true stops further key processing.
				if(keyData==Keys.Escape) 
				{
					this.DialogResult=DialogResult.Cancel;
					this.button2.Focus();
					this.Hide();
					return true;
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Data update failed.", this.GetType().FullName, "protected override bool ProcessCmdKey(ref Message msg, Keys keyData)", Framework.EExceptionPriority.HIGH);
				// Even after an error the key still gets the default handling.
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}
	}
}

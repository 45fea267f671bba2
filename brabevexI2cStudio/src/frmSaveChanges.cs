/*
 * Shows a modal dialog that asks whether to save a list of files, with every file name shown
 * preselected in a multi-select list. The caller passes full paths through the constructor or
 * Filenames before showing it. Load fills the list box in the same order, so list index i matches
 * m_files index i. Yes, No and Cancel, or the Y, N and Escape keys, set m_dialogResult and close
 * the form, and the Closing handler then trims m_files to the entries still selected. ShowDialog
 * returns m_dialogResult, and Filenames then holds the files the user kept.
 */
#region Imports
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion Imports

namespace brabevex.I2cStudio
{
	public class frmSaveChanges : System.Windows.Forms.Form
	{
		#region Members

		/// <summary>
		/// A handle to the files which dwfne te items to be saved.
		/// </summary>
		private ArrayList m_files = new ArrayList();

		/// <summary>
		/// Value returned by ShowDialog, set by the button handlers and starting as Cancel, so
		/// closing the window any other way reports Cancel.
		/// </summary>
		private DialogResult m_dialogResult;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstFiles;
		private System.Windows.Forms.Button m_button_Cancel;
		private System.Windows.Forms.Button m_button_No;
		private System.Windows.Forms.Button m_button_Yes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Members

		#region Properties

		public ArrayList Filenames
		{
			get { return m_files; }
			set
			{
				// A shallow copy, so removing unselected entries on close does not change the
				// caller's list.
				m_files = (ArrayList) value.Clone();
			}
		}
		#endregion Properties

		#region Methods

		public frmSaveChanges()
		{
			InitializeComponent();
			// Default to Cancel.
			m_dialogResult = DialogResult.Cancel;
			this.Cursor = Cursors.Default;
		}

		public frmSaveChanges( ArrayList fileList )
			: this()
		{
			m_dialogResult = DialogResult.Cancel;
			// Must be set before Load runs, because Load builds the list box from m_files.
			Filenames = fileList;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.label1 = new System.Windows.Forms.Label();
			this.lstFiles = new System.Windows.Forms.ListBox();
			this.m_button_Yes = new System.Windows.Forms.Button();
			this.m_button_No = new System.Windows.Forms.Button();
			this.m_button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Save changes to the following items?";
			// 
			// lstFiles
			// 
			this.lstFiles.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstFiles.HorizontalScrollbar = true;
			this.lstFiles.Location = new System.Drawing.Point(8, 24);
			this.lstFiles.Name = "lstFiles";
			this.lstFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstFiles.Size = new System.Drawing.Size(336, 186);
			this.lstFiles.TabIndex = 1;
			// 
			// m_button_Yes
			// 
			this.m_button_Yes.Location = new System.Drawing.Point(112, 216);
			this.m_button_Yes.Name = "m_button_Yes";
			this.m_button_Yes.Size = new System.Drawing.Size(72, 24);
			this.m_button_Yes.TabIndex = 2;
			this.m_button_Yes.Text = "Yes";
			this.m_button_Yes.Click += new System.EventHandler(this.m_button_Yes_Click);
			// 
			// m_button_No
			// 
			this.m_button_No.Location = new System.Drawing.Point(192, 216);
			this.m_button_No.Name = "m_button_No";
			this.m_button_No.Size = new System.Drawing.Size(72, 24);
			this.m_button_No.TabIndex = 3;
			this.m_button_No.Text = "No";
			this.m_button_No.Click += new System.EventHandler(this.m_button_No_Click);
			// 
			// m_button_Cancel
			// 
			this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_button_Cancel.Location = new System.Drawing.Point(272, 216);
			this.m_button_Cancel.Name = "m_button_Cancel";
			this.m_button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.m_button_Cancel.TabIndex = 4;
			this.m_button_Cancel.Text = "Cancel";
			this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
			// 
			// frmSaveChanges
			// 
			this.AcceptButton = this.m_button_Yes;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_button_Cancel;
			this.ClientSize = new System.Drawing.Size(352, 244);
			this.Controls.Add(this.m_button_Cancel);
			this.Controls.Add(this.m_button_No);
			this.Controls.Add(this.m_button_Yes);
			this.Controls.Add(this.lstFiles);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmSaveChanges";
			this.Text = "brabevex I2C Studio";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSaveChanges_Closing);
			this.Load += new System.EventHandler(this.frmSaveChanges_Load);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		public DialogResult ShowDialog( System.Windows.Forms.IWin32Window owner )
		{
			Cursor cursor = Cursors.Default;
			try
			{
				if ( owner != null )
				{
					// Keeps the owner's cursor so the finally block can restore it after the wait
					// cursor.
					cursor = ((Form) owner).Cursor;
					((Form) owner).Cursor = Cursors.WaitCursor;
				}
				// The result from the base ShowDialog is ignored and the value set by the button
				// handlers is returned instead.
				base.ShowDialog( owner );
				return m_dialogResult;
			}
			catch (Exception e)
			{
				// Any exception while showing is reported and turned into Abort, and the finally
				// block still restores the owner's cursor.
				Framework.ExceptionHandler( e, null, "SaveChanges", "ShowDialog(...)", Framework.EExceptionPriority.HIGH );
				return DialogResult.Abort;
			}
			finally
			{
				if ( owner != null )
				{
					((Form) owner).Cursor = cursor;
					if ( ((Form) owner).CanSelect )
					{
						((Form) owner).Select();
					}
				}
			}
		}

		private void frmSaveChanges_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Remove the unselected files from the list.
			for ( int i=lstFiles.Items.Count-1; i>= 0; i-- )
			{
				// Walks backward so each RemoveAt leaves lower indices valid. For example, with
				// three files and only the middle one deselected, index 1 is removed and index 0
				// still matches. This runs on every close, including Cancel.
				if ( ! lstFiles.GetSelected( i ) )
				{
					m_files.RemoveAt( i );
				}
			}
		}

		private void frmSaveChanges_Load(object sender, System.EventArgs e)
		{
			lstFiles.SuspendLayout();
			// Strip out the pathnames.
			foreach ( string fileName in m_files )
			{
				// Only the name is displayed, while the full path stays in m_files at the same
				// index.
				int i = lstFiles.Items.Add( ToolMethods.GetNameOfFile( fileName ) );
				lstFiles.SetSelected( i, true );
			}
			lstFiles.ResumeLayout( false );
			ToolMethods.CenterToScreen( this );
		}

		private void m_button_Cancel_Click(object sender, System.EventArgs e)
		{
			m_dialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void m_button_No_Click(object sender, System.EventArgs e)
		{
			m_dialogResult = System.Windows.Forms.DialogResult.No;
			this.Close();
		}

		private void m_button_Yes_Click(object sender, System.EventArgs e)
		{
			m_dialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Close();
		}

		/// <summary>
		/// Overridden to include support for special keys.
		/// </summary>
		/// <param name="msg">A Message, passed by reference, that represents the window message to process.</param>
		/// <param name="keyData">One of the Keys values that represents the key to process.</param>
		[System.Security.Permissions.PermissionSetAttribute( System.Security.Permissions.SecurityAction.Demand, Name="FullTrust" )]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only the two message codes checked here trigger the shortcuts, and every other
			// message goes straight to the base class.
			if ( msg.Msg == 256 || msg.Msg == 260 )
			{
				switch( keyData )
				{
					case Keys.N:
						// N and Y still fall through to the base handling after the form is
						// closed.
						m_button_No_Click( this, null );
						break;
					case Keys.Escape:
						m_button_Cancel_Click( this, null );
						// Returning true marks Escape as handled, so it is not processed further
						// by the base class.
						return true;
					case Keys.Y:
						m_button_Yes_Click( this, null );
						break;
				}
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion Methods

	}
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// This form is used to edit data.
	/// </summary>
	public class DataEditForm : System.Windows.Forms.Form
	{
		public DataEditControl DataEditBox;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// This panel shows whether the string is ediable or not.
		/// </summary>
		public System.Windows.Forms.StatusBarPanel stbPanelEdit;
		/// <summary>
		/// This panel shows the current status of work.
		/// </summary>
		public System.Windows.Forms.StatusBarPanel stbPanelStatus;
		private System.EventHandler contentChangedHandler;
		public event System.EventHandler ContentChanged
		{
			// Synchronized accessors lock the form instance, so concurrent subscriptions do not
			// lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { contentChangedHandler += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { contentChangedHandler -= value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool idleSet = false;

		/// <summary>
		/// Constructs a DataEditForm instance.
		/// </summary>
		public DataEditForm()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Handles init code.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.stbPanelEdit = new System.Windows.Forms.StatusBarPanel();
			this.stbPanelStatus = new System.Windows.Forms.StatusBarPanel();
			this.DataEditBox = new brabevex.I2cStudio.DataEditControl();
			this.btnHelp = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(104, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnOk.Location = new System.Drawing.Point(8, 136);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// statusBar
			// 
			this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.statusBar.Dock = System.Windows.Forms.DockStyle.None;
			this.statusBar.Location = new System.Drawing.Point(0, 168);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.stbPanelEdit,
																						  this.stbPanelStatus});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(392, 22);
			this.statusBar.TabIndex = 3;
			this.statusBar.Text = "Edit";
			// 
			// stbPanelEdit
			// 
			this.stbPanelEdit.Text = "Editable";
			this.stbPanelEdit.Width = 50;
			// 
			// stbPanelStatus
			// 
			this.stbPanelStatus.Text = "Status";
			this.stbPanelStatus.Width = 500;
			// 
			// DataEditBox
			// 
			this.DataEditBox.AcceptsTab = true;
			this.DataEditBox.AddressFormat = brabevex.I2cStudio.DataEditControl.AddressFormats.AddressNone;
			this.DataEditBox.AddressMode = brabevex.I2cStudio.DataEditControl.AddressModes.Address7Bit;
			this.DataEditBox.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DataEditBox.AutoWordSelection = true;
			this.DataEditBox.Cols = 16;
			this.DataEditBox.DontCare = false;
			this.DataEditBox.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.DataEditBox.Location = new System.Drawing.Point(8, 8);
			this.DataEditBox.MaxElements = 64;
			this.DataEditBox.MaxLength = 192;
			this.DataEditBox.Name = "DataEditBox";
			this.DataEditBox.NumberMode = brabevex.I2cStudio.DataEditControl.NumberModes.NumHex;
			this.DataEditBox.NumberOfDigits = 2;
			this.DataEditBox.RightMargin = 332;
			this.DataEditBox.Rows = 8;
			this.DataEditBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.DataEditBox.Size = new System.Drawing.Size(354, 118);
			this.DataEditBox.TabIndex = 4;
			this.DataEditBox.Text = "";
			this.DataEditBox.WordWrap = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnHelp.Location = new System.Drawing.Point(288, 136);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "&Help";
			// 
			// DataEditForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(370, 189);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.DataEditBox);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.HelpButton = true;
			this.Name = "DataEditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Data Values";
			this.TopMost = false;
			((System.ComponentModel.ISupportInitialize)(this.stbPanelEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelStatus)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region // Other

		/// <summary>
		/// Converts DataEditBox content into normal string representation.
		/// </summary>
		/// <returns>The string representation.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			string frmt;
			switch (DataEditBox.NumberMode)
			{
				case DataEditControl.NumberModes.NumDec:
					frmt = "D3";
					break;
				case DataEditControl.NumberModes.NumHex:
					frmt = "x2";
					break;
				default:
					// Only decimal and hex modes can be rendered; any other mode throws, so a new
					// mode needs a format here.
					throw new FormatException("DataEditControl data has wrong format!");
			}
			for (int i = 0; i < DataEditBox.NumberOfElements; i++)
			{
				sb.Append(DataEditBox[i].ToString(frmt) + ", ");
			}

			// Removes the trailing separator; with no elements the result is empty. Values 10 and
			// 255 give "0a, ff" in hex and "010, 255" in decimal.
			if (sb.Length >= 2)
				sb.Length -= 2;

			return sb.ToString();
		}
		#endregion

		#region // Events
		/// <summary>
		/// Handles data edit control size change.
		/// </summary>
		private void dataEdit1_SizeChanged(object sender, System.EventArgs e)
		{
			// While an idle update is pending, the form size is left alone.
			if (!idleSet)
			{
				// This seems to be the only place we can do it, because
				// size of data edit control can only be set AFTER it has
				// been added to the form. 
				ClientSize = DataEditBox.Size;
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Only OK raises ContentChanged; Cancel closes without telling listeners.
			if (contentChangedHandler != null)
				contentChangedHandler(this, new EventArgs());

			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region // Overrides

		/// <summary> Override onResize, this will let the dataedit  component update its self at idle.
		/// </summary>
	
		protected override void OnSizeChanged(EventArgs e)
		{
			if (!idleSet)
			{
				// The flag keeps a burst of size changes from subscribing OnIdle more than once,
				// so AdaptWindow runs once per idle pass.
				idleSet = true;
				Application.Idle += new System.EventHandler( OnIdle );
			}

			base.OnSizeChanged(e);
		}


		/// <summary>
		/// Tell the dataEdit control that it's time to recalculate its size and 
		/// internal information. The dataEdit control is optimized to ignore all
		/// events until idle and then update itself once.
		/// </summary>
		private void OnIdle( Object sender, EventArgs e )
		{
			idleSet= false;
			// Unsubscribing at once keeps the handler from running on later idle passes; a new
			// delegate for the same method and instance removes the stored one.
			Application.Idle -= new System.EventHandler( OnIdle );

			// Tell the dataEdit end that it's time to recalc itself.
			DataEditBox.AdaptWindow();
		}

		#endregion

		public string DataEditContent
		{
			get { return DataEditBox.Text; }
			set
			{ 
				DataEditBox.Text = value;
				// Set selection start to the beginning of the text.
				DataEditBox.SelectionStart = 0;
			}
		}
	}
}

/*
 * Provides a two-tab editor for SMBus message nodes of a tree. On the Composer tab the user picks
 * one of eleven protocols, a slave address, a PEC flag, a command code and data values. The Viewer
 * tab shows a message read-only, with its transmitted and received data. FillForm loads the
 * selected tree node into whichever tab is visible, and GetForm writes the composer inputs back
 * into a MsgSmbLeaf. The composer event handlers set the flags bMsgCompFormChanged, bDataChanged
 * and bFormDataValid; GetForm reads them to decide what to copy and clears them on success.
 * Switching tabs first saves the composer, and a failed save makes the selection-changed handler
 * return to the Composer tab.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public partial class MasterDataSmbTabControl : MasterDataTabControl
	{
		#region Private Data Members
		/// <summary>
		/// Declared as a class, not a struct, so the marshaler passes a pointer to the two ints,
		/// which is what EM_SETSCROLLPOS expects in lParam.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class POINT
		{
			/// <summary>
			/// Scroll position in the rich edit control; x is kept at 0 and y is the vertical
			/// offset sent with EM_SETSCROLLPOS.
			/// </summary>
			public int x;
			public int y;

			public POINT()
			{}
			public POINT(int x, int y)
			{
				this.x = x;
				this.y = y;
			}
		}

		/// <summary>
		/// Used as the column count of all three data editors and as the byte limit for composer
		/// data plus an appended file.
		/// </summary>
		private const int maxDataCount = 32; // maximum number of 8 bit values a SMBus message can contain.
		private Crownwood.Magic.Controls.TabPage tabSmbMsgComposer;
		private Crownwood.Magic.Controls.TabPage tabSmbMsgViewer;
		private System.Windows.Forms.Panel pnlSmbMsgComp;
		private System.Windows.Forms.Panel pnlSmbMsgView;
		private System.Windows.Forms.Panel pnlSmbMsgCompInput;
		private System.Windows.Forms.ComboBox cmbSmbMsgCompSelect;
		private System.Windows.Forms.Label lblSmbMsgCompSelect;
		private System.Windows.Forms.TextBox txtSmbMsgCompCmdCode;
		private System.Windows.Forms.Label lblSmbMsgCompCmdCode;
		/// <summary>
		/// Holds the values to send. setComposerControlStates sets its digit count (2 for bytes, 4
		/// for words) and its element limit for each protocol, and GetForm reads its values by
		/// index.
		/// </summary>
		private DataEditControl decSmbMsgCompData;
		private System.Windows.Forms.Label lblSmbMsgCompWarning;
		/// <summary>
		/// Read-only box that addComposerWarning appends to; fillComposerForm and a protocol change
		/// clear it.
		/// </summary>
		private System.Windows.Forms.RichTextBox txtSmbMsgCompWarning;
		/// <summary>
		/// Hex address input with ten-bit addresses turned off. Its I2cAddressEntered event copies
		/// the address straight into the selected leaf, and GetForm copies it again.
		/// </summary>
		private brabevex.I2cStudio.CommonControls.I2cAddressInputControl txtSmbMsgCompAddress;
		private System.Windows.Forms.TextBox txtSmbMsgCompName;
		private System.Windows.Forms.Label lblSmbMsgCompName;
		private System.Windows.Forms.Label lblSmbMsgCompAddress;
		private System.Windows.Forms.Label lblSmbMsgCompData;
		/// <summary>
		/// Stored as the leaf's WithPec. For Quick Command the same box is labelled "Rx".
		/// </summary>
		private System.Windows.Forms.CheckBox chkSmbMsgCompWithPec;
		private System.Windows.Forms.Panel pnlSmbMsgViewOutput;
		private System.Windows.Forms.Label lblSmbMsgViewSelect;
		private System.Windows.Forms.TextBox txtSmbMsgViewSelect;
		private System.Windows.Forms.TextBox txtSmbMsgViewName;
		private System.Windows.Forms.TextBox txtSmbMsgViewAddress;
		private System.Windows.Forms.Label lblSmbMsgViewName;
		private System.Windows.Forms.Label lblSmbMsgViewAddress;
		private System.Windows.Forms.CheckBox chkSmbMsgViewWithPec;
		private System.Windows.Forms.TextBox txtSmbMsgViewCmdCode;
		private System.Windows.Forms.Label lblSmbMsgViewCmdCode;
		private System.Windows.Forms.Label lblSmbMsgViewStatusDesc;
		private System.Windows.Forms.Label lblSmbMsgViewStatus;
		private System.Windows.Forms.Label lblSmbMsgViewDataTx;
		private System.Windows.Forms.Label lblSmbMsgViewDataRx;
		private System.Windows.Forms.Label lblSmbMsgViewWarning;
		/// <summary>
		/// Read-only viewer editors; their context menu offers only Copy.
		/// </summary>
		private DataEditControl decSmbMsgViewDataTx;
		private DataEditControl decSmbMsgViewDataRx;
		private System.Windows.Forms.RichTextBox txtSmbMsgViewWarning;
		private System.Windows.Forms.Button btnSmbMsgViewSave;
		/// <summary>
		/// The chosen path goes to saveViewerData in the FileOk handler, and txtSmbMsgViewSave
		/// shows it on success.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog dlgSmbMsgViewSaveFile;
		private System.Windows.Forms.TextBox txtSmbMsgViewSave;
		/// <summary>
		/// Both menus share the three MenuItem objects below; each Popup handler clears its own
		/// menu and adds the items it needs before it is shown.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuEdit;
		private System.Windows.Forms.ContextMenu contextMenuView;
		/// <summary>
		/// Index is -1 until a popup handler places the item in a menu.
		/// </summary>
		private System.Windows.Forms.MenuItem cxtMenuCut;
		private System.Windows.Forms.MenuItem cxtMenuCopy;
		private System.Windows.Forms.MenuItem cxtMenuPaste;
		private System.Windows.Forms.ToolTip toolTips;

		/// <summary>
		/// Owns the tool tip component, so Dispose releases it with the container.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Reads the minimum and maximum of a window's scroll bar; the two warning methods use the
		/// vertical maximum to scroll to the end.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)] 
		public static extern bool GetScrollRange(IntPtr hWnd, int nBar, out int lpMinPos, out int lpMaxPos);

		/// <summary>
		/// The last argument is a POINT class, so it reaches the control as a pointer; it is used
		/// only with EM_SETSCROLLPOS here.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage( 
			IntPtr hWnd, 
			int msg, 
			int wParam, 
			POINT lParam);

		/// <summary>
		/// Selects the vertical scroll bar in GetScrollRange.
		/// </summary>
		private const int SB_VERT = 1;
		/// <summary>
		/// EM_SETSCROLLPOS is WM_USER (1024) + 222 for rich edit controls; it scrolls so the given
		/// point is at the top left of the view.
		/// </summary>
		private const int EM_SETSCROLLPOS = 1246; 

		/// <summary>
		/// Set while txtSmbMsgCompCmdCode_TextChanged rewrites the text itself, so the TextChanged
		/// raised by that rewrite returns at once instead of re-entering.
		/// </summary>
		private bool bTxtSmbMsgCompCmdCodeLocked = false;
		#endregion

		#region Constructors
		/// <summary>
		/// treeView is the tree whose selected node the handlers edit. masterDataControl receives
		/// the document dirty flag, and fillComposerForm reaches the owning window through its
		/// parents.
		/// </summary>
		public MasterDataSmbTabControl( MasterDataControl masterDataControl, MyTreeView treeView)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_tvCommand = treeView;
			m_masterDataControl = masterDataControl;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal; the finalizer path skips
			// them.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds both tab pages and their controls, wires all event handlers and adds the two
		/// pages to this tab control, with the Composer selected. The SuspendLayout and
		/// ResumeLayout pairs keep layout from running while children are added.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabSmbMsgComposer = new Crownwood.Magic.Controls.TabPage();
			this.pnlSmbMsgComp = new System.Windows.Forms.Panel();
			this.lblSmbMsgCompSelect = new System.Windows.Forms.Label();
			this.cmbSmbMsgCompSelect = new System.Windows.Forms.ComboBox();
			this.txtSmbMsgCompAddress = new brabevex.I2cStudio.CommonControls.I2cAddressInputControl();
			this.txtSmbMsgCompName = new System.Windows.Forms.TextBox();
			this.lblSmbMsgCompName = new System.Windows.Forms.Label();
			this.lblSmbMsgCompAddress = new System.Windows.Forms.Label();
			this.chkSmbMsgCompWithPec = new System.Windows.Forms.CheckBox();
			this.pnlSmbMsgCompInput = new System.Windows.Forms.Panel();
			this.lblSmbMsgCompData = new System.Windows.Forms.Label();
			this.lblSmbMsgCompCmdCode = new System.Windows.Forms.Label();
			this.txtSmbMsgCompCmdCode = new System.Windows.Forms.TextBox();
			this.decSmbMsgCompData = new brabevex.I2cStudio.DataEditControl();
			this.lblSmbMsgCompWarning = new System.Windows.Forms.Label();
			this.txtSmbMsgCompWarning = new System.Windows.Forms.RichTextBox();
			this.lblSmbMsgViewSelect = new System.Windows.Forms.Label();
			this.txtSmbMsgViewSelect = new System.Windows.Forms.TextBox();
			this.txtSmbMsgViewAddress = new System.Windows.Forms.TextBox();
			this.txtSmbMsgViewName = new System.Windows.Forms.TextBox();
			this.lblSmbMsgViewName = new System.Windows.Forms.Label();
			this.lblSmbMsgViewAddress = new System.Windows.Forms.Label();
			this.chkSmbMsgViewWithPec = new System.Windows.Forms.CheckBox();
			this.pnlSmbMsgViewOutput = new System.Windows.Forms.Panel();
			this.txtSmbMsgViewCmdCode = new System.Windows.Forms.TextBox();
			this.lblSmbMsgViewCmdCode = new System.Windows.Forms.Label();
			this.lblSmbMsgViewStatusDesc = new System.Windows.Forms.Label();
			this.lblSmbMsgViewStatus = new System.Windows.Forms.Label();
			this.lblSmbMsgViewDataTx = new System.Windows.Forms.Label();
			this.lblSmbMsgViewDataRx = new System.Windows.Forms.Label();
			this.lblSmbMsgViewWarning = new System.Windows.Forms.Label();
			this.decSmbMsgViewDataTx = new brabevex.I2cStudio.DataEditControl();
			this.decSmbMsgViewDataRx = new brabevex.I2cStudio.DataEditControl();
			this.txtSmbMsgViewWarning = new System.Windows.Forms.RichTextBox();
			this.txtSmbMsgViewSave = new System.Windows.Forms.TextBox();
			this.btnSmbMsgViewSave = new System.Windows.Forms.Button();
			this.dlgSmbMsgViewSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.cxtMenuCut = new System.Windows.Forms.MenuItem();
			this.cxtMenuCopy = new System.Windows.Forms.MenuItem();
			this.cxtMenuPaste = new System.Windows.Forms.MenuItem();
			this.contextMenuEdit = new System.Windows.Forms.ContextMenu();
			this.contextMenuView = new System.Windows.Forms.ContextMenu();
			this.tabSmbMsgViewer = new Crownwood.Magic.Controls.TabPage();
			this.pnlSmbMsgView = new System.Windows.Forms.Panel();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this._hostPanel.SuspendLayout();
			this.tabSmbMsgComposer.SuspendLayout();
			this.pnlSmbMsgComp.SuspendLayout();
			this.pnlSmbMsgCompInput.SuspendLayout();
			this.pnlSmbMsgViewOutput.SuspendLayout();
			this.tabSmbMsgViewer.SuspendLayout();
			// 
            // _hostPanel
			// 
			this._hostPanel.Controls.Add(this.tabSmbMsgComposer);
			this._hostPanel.Controls.Add(this.tabSmbMsgViewer);
			this._hostPanel.Location = new System.Drawing.Point(0, 25);
			this._hostPanel.Name = "_hostPanel";
			this._hostPanel.Size = new System.Drawing.Size(328, 375);
			// 
			// _closeButton
			// 
			this._closeButton.Name = "_closeButton";
			// 
			// _leftArrow
			// 
			this._leftArrow.Name = "_leftArrow";
			// 
			// _rightArrow
			// 
			this._rightArrow.Name = "_rightArrow";
			// 
			// tabSmbMsgComposer
			// 
			this.tabSmbMsgComposer.Controls.Add(this.pnlSmbMsgComp);
			this.tabSmbMsgComposer.Location = new System.Drawing.Point(0, 0);
			this.tabSmbMsgComposer.Name = "tabSmbMsgComposer";
			this.tabSmbMsgComposer.Size = new System.Drawing.Size(328, 375);
			this.tabSmbMsgComposer.TabIndex = 1;
			this.tabSmbMsgComposer.Title = "Composer";
			// 
			// pnlSmbMsgComp
			// 
			this.pnlSmbMsgComp.Controls.Add(this.lblSmbMsgCompSelect);
			this.pnlSmbMsgComp.Controls.Add(this.cmbSmbMsgCompSelect);
			this.pnlSmbMsgComp.Controls.Add(this.txtSmbMsgCompName);
			this.pnlSmbMsgComp.Controls.Add(this.lblSmbMsgCompName);
			this.pnlSmbMsgComp.Controls.Add(this.txtSmbMsgCompAddress);
			this.pnlSmbMsgComp.Controls.Add(this.lblSmbMsgCompAddress);
			this.pnlSmbMsgComp.Controls.Add(this.chkSmbMsgCompWithPec);
			this.pnlSmbMsgComp.Controls.Add(this.pnlSmbMsgCompInput);
			this.pnlSmbMsgComp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSmbMsgComp.Location = new System.Drawing.Point(0, 0);
			this.pnlSmbMsgComp.Name = "pnlSmbMsgComp";
			this.pnlSmbMsgComp.Size = new System.Drawing.Size(328, 375);
			this.pnlSmbMsgComp.TabStop = false;
			this.pnlSmbMsgComp.SizeChanged += new System.EventHandler(this.pnlSmbMsgComp_SizeChanged);
			// 
			// lblSmbMsgCompSelect
			// 
			this.lblSmbMsgCompSelect.Location = new System.Drawing.Point(8, 10);
			this.lblSmbMsgCompSelect.Name = "lblSmbMsgCompSelect";
			this.lblSmbMsgCompSelect.Size = new System.Drawing.Size(48, 21);
            this.lblSmbMsgCompSelect.TabStop = false;
			this.lblSmbMsgCompSelect.Text = "Protocol";
			this.lblSmbMsgCompSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSmbMsgCompSelect
			// 
			this.cmbSmbMsgCompSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.cmbSmbMsgCompSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSmbMsgCompSelect.Items.AddRange(new object[] {
			  "Quick Command",
			  "Send Byte",
			  "Receive Byte",
			  "Write Byte",
			  "Read Byte",
			  "Write Word",
			  "Read Word",
			  "Process Call",
			  "Block Write",
			  "Block Read",
			  "Block Write - Block Read Process Call"});
			this.cmbSmbMsgCompSelect.SelectedIndex = 0;
			this.cmbSmbMsgCompSelect.SelectedIndexChanged += new System.EventHandler(this.cmbSmbMsgCompSelect_SelectedIndexChanged);
			this.cmbSmbMsgCompSelect.Location = new System.Drawing.Point(56, 8);
			this.cmbSmbMsgCompSelect.MaxDropDownItems = this.cmbSmbMsgCompSelect.Items.Count;
			this.cmbSmbMsgCompSelect.Name = "cmbSmbMsgCompSelect";
			this.cmbSmbMsgCompSelect.Size = new System.Drawing.Size(268, 21);
			this.cmbSmbMsgCompSelect.TabIndex = 3;
			// 
			// lblSmbMsgCompName
			// 
			this.lblSmbMsgCompName.Location = new System.Drawing.Point(8, 42);
			this.lblSmbMsgCompName.Name = "lblSmbMsgCompName";
			this.lblSmbMsgCompName.Size = new System.Drawing.Size(48, 21);
            this.lblSmbMsgCompName.TabStop = false;
			this.lblSmbMsgCompName.Text = "Name";
			this.lblSmbMsgCompName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSmbMsgCompName
			// 
			this.txtSmbMsgCompName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.txtSmbMsgCompName.Location = new System.Drawing.Point(56, 42);
			this.txtSmbMsgCompName.Name = "txtSmbMsgCompName";
			this.txtSmbMsgCompName.Size = new System.Drawing.Size(268, 21);
			this.txtSmbMsgCompName.TabIndex = 4;
			this.txtSmbMsgCompName.Text = "";
			this.txtSmbMsgCompName.TextChanged += new System.EventHandler(this.txtSmbMsgCompName_TextChanged);
			// 
			// lblSmbMsgCompAddress
			// 
			this.lblSmbMsgCompAddress.Location = new System.Drawing.Point(8, 71);
			this.lblSmbMsgCompAddress.Name = "lblSmbMsgCompAddress";
			this.lblSmbMsgCompAddress.Size = new System.Drawing.Size(48, 21);
            this.lblSmbMsgCompAddress.TabStop = false;
			this.lblSmbMsgCompAddress.Text = "Address";
			this.lblSmbMsgCompAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSmbMsgCompAddress
			// 
			this.txtSmbMsgCompAddress.HexadecimalInput = true;
			this.txtSmbMsgCompAddress.TenBitAccessible = false;
			this.txtSmbMsgCompAddress.Location = new System.Drawing.Point(56, 71);
			this.txtSmbMsgCompAddress.Name = "txtSmbMsgCompAddress";
			this.txtSmbMsgCompAddress.Size = new System.Drawing.Size(140, 21);
			this.txtSmbMsgCompAddress.TabIndex = 5;
			this.txtSmbMsgCompAddress.Text = "";
			this.txtSmbMsgCompAddress.ValidationString = "";
			this.txtSmbMsgCompAddress.I2cAddressEntered += new brabevex.I2cStudio.CommonControls.I2cAddressEventType(this.txtSmbMsgCompAddress_I2cAddressEntered);
			// 
			// chkSmbMsgCompWithPec
			// 
			this.chkSmbMsgCompWithPec.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.chkSmbMsgCompWithPec.Location = new System.Drawing.Point(220, 71);
			this.chkSmbMsgCompWithPec.Name = "chkSmbMsgCompWithPec";
			this.chkSmbMsgCompWithPec.Size = new System.Drawing.Size(150, 24);
			this.chkSmbMsgCompWithPec.TabIndex = 6;
			this.chkSmbMsgCompWithPec.Text = "With PEC";
			this.chkSmbMsgCompWithPec.CheckedChanged += new System.EventHandler(this.chkSmbMsgCompWithPec_CheckedChanged);
			// 
			// pnlSmbMsgCompInput
			// 
			this.pnlSmbMsgCompInput.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.pnlSmbMsgCompInput.Controls.Add(this.lblSmbMsgCompData);
			this.pnlSmbMsgCompInput.Controls.Add(this.lblSmbMsgCompCmdCode);
			this.pnlSmbMsgCompInput.Controls.Add(this.txtSmbMsgCompCmdCode);
			this.pnlSmbMsgCompInput.Controls.Add(this.decSmbMsgCompData);
			this.pnlSmbMsgCompInput.Controls.Add(this.lblSmbMsgCompWarning);
			this.pnlSmbMsgCompInput.Controls.Add(this.txtSmbMsgCompWarning);
			this.pnlSmbMsgCompInput.Location = new System.Drawing.Point(0, 122);
			this.pnlSmbMsgCompInput.Name = "pnlSmbMsgCompInput";
			this.pnlSmbMsgCompInput.TabStop = false;
			this.pnlSmbMsgCompInput.Size = new System.Drawing.Size(326, 256);
			// 
			// lblSmbMsgCompData
			// 
			this.lblSmbMsgCompData.Location = new System.Drawing.Point(8, 40);
			this.lblSmbMsgCompData.Name = "lblSmbMsgCompData";
			this.lblSmbMsgCompData.Size = new System.Drawing.Size(140, 21);
            this.lblSmbMsgCompData.TabStop = false;
			this.lblSmbMsgCompData.Text = "Data Byte To Send";
			this.lblSmbMsgCompData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSmbMsgCompCmdCode
			// 
			this.lblSmbMsgCompCmdCode.Location = new System.Drawing.Point(8, 8);
			this.lblSmbMsgCompCmdCode.Name = "lblSmbMsgCompCmdCode";
			this.lblSmbMsgCompCmdCode.Size = new System.Drawing.Size(84, 21);
            this.lblSmbMsgCompCmdCode.TabStop = false;
			this.lblSmbMsgCompCmdCode.Text = "Command Code";
			this.lblSmbMsgCompCmdCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSmbMsgCompCmdCode
			// 
			this.txtSmbMsgCompCmdCode.Location = new System.Drawing.Point(94, 6);
			this.txtSmbMsgCompCmdCode.MaxLength = 5;
			this.txtSmbMsgCompCmdCode.Name = "txtSmbMsgCompCmdCode";
			this.txtSmbMsgCompCmdCode.Size = new System.Drawing.Size(50, 21);
			this.txtSmbMsgCompCmdCode.TabIndex = 7;
			this.txtSmbMsgCompCmdCode.TextChanged += new System.EventHandler(this.txtSmbMsgCompCmdCode_TextChanged);
			this.txtSmbMsgCompCmdCode.Leave += new System.EventHandler(this.txtSmbMsgCompCmdCode_Leave);
			// 
			// decSmbMsgCompData
			// 
			this.decSmbMsgCompData.AcceptsTab = true;
			this.decSmbMsgCompData.AddressFormat = brabevex.I2cStudio.DataEditControl.AddressFormats.AddressNone;
			this.decSmbMsgCompData.AddressMode = brabevex.I2cStudio.DataEditControl.AddressModes.Address7Bit;
		    this.decSmbMsgCompData.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.decSmbMsgCompData.AutoWordSelection = true;
			this.decSmbMsgCompData.NumberOfDigits = 2;
			this.decSmbMsgCompData.Cols = maxDataCount;
			this.decSmbMsgCompData.Rows = 4;
			this.decSmbMsgCompData.Cursor = System.Windows.Forms.Cursors.Default;
			this.decSmbMsgCompData.DataArray = new int[0];
			this.decSmbMsgCompData.DetectUrls = false;
			this.decSmbMsgCompData.DontCare = false;
			this.decSmbMsgCompData.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.decSmbMsgCompData.HideSelection = false;
			this.decSmbMsgCompData.Location = new System.Drawing.Point(8, 66);
			this.decSmbMsgCompData.Name = "decSmbMsgCompData";
			this.decSmbMsgCompData.NumberMode = brabevex.I2cStudio.DataEditControl.NumberModes.NumHex;
			this.decSmbMsgCompData.RightMargin = 301;
			this.decSmbMsgCompData.Size = new System.Drawing.Size(316, 64);
			this.decSmbMsgCompData.TabIndex = 8;
			this.decSmbMsgCompData.Text = "";
			this.decSmbMsgCompData.WordWrap = false;
			this.decSmbMsgCompData.ContextMenu = contextMenuEdit;
			this.decSmbMsgCompData.TextChanged += new System.EventHandler(this.decSmbMsgCompData_TextChanged);
			this.decSmbMsgCompData.MouseEnter += new System.EventHandler(this.enableCutPaste);
			// 
			// lblSmbMsgCompWarning
			// 
			this.lblSmbMsgCompWarning.Visible = false;
			this.lblSmbMsgCompWarning.Location = new System.Drawing.Point(8, 146);
			this.lblSmbMsgCompWarning.Name = "lblSmbMsgCompWarning";
			this.lblSmbMsgCompWarning.Size = new System.Drawing.Size(120, 20);
            this.lblSmbMsgCompWarning.TabStop = false;
			this.lblSmbMsgCompWarning.Text = "Warnings";
			// 
			// txtSmbMsgCompWarning
			// 
			this.txtSmbMsgCompWarning.Visible = false;
			this.txtSmbMsgCompWarning.AcceptsTab = false;
			this.txtSmbMsgCompWarning.AllowDrop = false;
		    this.txtSmbMsgCompWarning.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
			this.txtSmbMsgCompWarning.Cursor = null;
			this.txtSmbMsgCompWarning.WordWrap = true;
			this.txtSmbMsgCompWarning.Multiline = true;
			this.txtSmbMsgCompWarning.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtSmbMsgCompWarning.Location = new System.Drawing.Point(8, 166);
			this.txtSmbMsgCompWarning.Name = "txtSmbMsgCompWarning";
			this.txtSmbMsgCompWarning.ReadOnly = true;
			this.txtSmbMsgCompWarning.Size = new System.Drawing.Size(316, 100);
			this.txtSmbMsgCompWarning.TabStop = false;
			// 
			// tabSmbMsgViewer
			// 
			this.tabSmbMsgViewer.Controls.Add(this.pnlSmbMsgView);
			this.tabSmbMsgViewer.Location = new System.Drawing.Point(0, 0);
			this.tabSmbMsgViewer.Name = "tabSmbMsgViewer";
			this.tabSmbMsgViewer.Selected = false;
			this.tabSmbMsgViewer.Size = new System.Drawing.Size(328, 375);
			this.tabSmbMsgViewer.TabIndex = 10;
			this.tabSmbMsgViewer.Title = "Viewer";
			// 
			// pnlSmbMsgView
			// 
			this.pnlSmbMsgView.Controls.Add(this.txtSmbMsgViewSelect);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewSelect);
			this.pnlSmbMsgView.Controls.Add(this.txtSmbMsgViewName);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewName);
			this.pnlSmbMsgView.Controls.Add(this.txtSmbMsgViewAddress);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewAddress);
			this.pnlSmbMsgView.Controls.Add(this.chkSmbMsgViewWithPec);
			this.pnlSmbMsgView.Controls.Add(this.txtSmbMsgViewCmdCode);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewCmdCode);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewWarning);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewDataTx);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewDataRx);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewStatusDesc);
			this.pnlSmbMsgView.Controls.Add(this.lblSmbMsgViewStatus);
			this.pnlSmbMsgView.Controls.Add(this.decSmbMsgViewDataTx);
			this.pnlSmbMsgView.Controls.Add(this.decSmbMsgViewDataRx);
			this.pnlSmbMsgView.Controls.Add(this.txtSmbMsgViewSave);
			this.pnlSmbMsgView.Controls.Add(this.btnSmbMsgViewSave);
			this.pnlSmbMsgView.Controls.Add(this.txtSmbMsgViewWarning);
			this.pnlSmbMsgView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSmbMsgView.Location = new System.Drawing.Point(0, 0);
			this.pnlSmbMsgView.Name = "pnlSmbMsgView";
			this.pnlSmbMsgView.Size = new System.Drawing.Size(328, 372);
			this.pnlSmbMsgView.TabStop = false;
			this.pnlSmbMsgView.SizeChanged += new System.EventHandler(this.pnlSmbMsgView_SizeChanged);
			// 
			// lblSmbMsgViewSelect
			// 
			this.lblSmbMsgViewSelect.Location = new System.Drawing.Point(8, 10);
			this.lblSmbMsgViewSelect.Name = "lblSmbMsgViewSelect";
			this.lblSmbMsgViewSelect.Size = new System.Drawing.Size(48, 21);
            this.lblSmbMsgViewSelect.TabStop = false;
			this.lblSmbMsgViewSelect.Text = "Protocol";
			this.lblSmbMsgViewSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSmbMsgViewSelect
			// 
			this.txtSmbMsgViewSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.txtSmbMsgViewSelect.Location = new System.Drawing.Point(56, 8);
			this.txtSmbMsgViewSelect.Name = "txtSmbMsgViewSelect";
			this.txtSmbMsgViewSelect.ReadOnly = true;
			this.txtSmbMsgViewSelect.Size = new System.Drawing.Size(268, 21);
			this.txtSmbMsgViewSelect.TabIndex = 11;
			this.txtSmbMsgViewSelect.Text = "";
			// 
			// lblSmbMsgViewName
			// 
			this.lblSmbMsgViewName.Location = new System.Drawing.Point(8, 44);
			this.lblSmbMsgViewName.Name = "lblViewName";
			this.lblSmbMsgViewName.Size = new System.Drawing.Size(48, 16);
            this.lblSmbMsgViewName.TabStop = false;
			this.lblSmbMsgViewName.Text = "Name";
			this.lblSmbMsgViewName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSmbMsgViewName
			// 
			this.txtSmbMsgViewName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.txtSmbMsgViewName.Location = new System.Drawing.Point(56, 42);
			this.txtSmbMsgViewName.Name = "txtSmbMsgViewName";
			this.txtSmbMsgViewName.ReadOnly = true;
			this.txtSmbMsgViewName.Size = new System.Drawing.Size(268, 21);
			this.txtSmbMsgViewName.TabIndex = 12;
			this.txtSmbMsgViewName.Text = "";
			// 
			// lblSmbMsgViewAddress
			// 
			this.lblSmbMsgViewAddress.Location = new System.Drawing.Point(8, 71);
			this.lblSmbMsgViewAddress.Name = "lblSmbMsgViewAddress";
			this.lblSmbMsgViewAddress.Size = new System.Drawing.Size(48, 21);
            this.lblSmbMsgViewAddress.TabStop = false;
			this.lblSmbMsgViewAddress.Text = "Address";
			this.lblSmbMsgViewAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSmbMsgViewAddress
			// 
			this.txtSmbMsgViewAddress.Location = new System.Drawing.Point(56, 71);
			this.txtSmbMsgViewAddress.Name = "txtSmbMsgViewAddress";
			this.txtSmbMsgViewAddress.ReadOnly = true;
			this.txtSmbMsgViewAddress.Size = new System.Drawing.Size(48, 21);
			this.txtSmbMsgViewAddress.TabIndex = 13;
			this.txtSmbMsgViewAddress.Text = "";
			// 
			// chkSmbMsgViewWithPec
			// 
			this.chkSmbMsgViewWithPec.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.chkSmbMsgViewWithPec.Location = new System.Drawing.Point(122, 71);
			this.chkSmbMsgViewWithPec.Name = "chkSmbMsgViewWithPec";
			this.chkSmbMsgViewWithPec.Size = new System.Drawing.Size(132, 24);
			this.chkSmbMsgViewWithPec.TabIndex = 14;
			this.chkSmbMsgViewWithPec.AutoCheck = false;
			this.chkSmbMsgViewWithPec.Text = "With PEC";
			// 
			// lblSmbMsgViewStatus
			// 
			this.lblSmbMsgViewStatus.Location = new System.Drawing.Point(8, 100);
			this.lblSmbMsgViewStatus.Name = "lblSmbMsgViewStatus";
			this.lblSmbMsgViewStatus.Size = new System.Drawing.Size(60, 18);
		    this.lblSmbMsgViewStatus.BackColor = Color.White;
			this.lblSmbMsgViewStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSmbMsgViewStatus.TabStop = false;
			this.lblSmbMsgViewStatus.Text = "Status";
			// 
			// lblSmbMsgViewStatusDesc
			// 
			this.lblSmbMsgViewStatusDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblSmbMsgViewStatusDesc.Location = new System.Drawing.Point(56, 100);
			this.lblSmbMsgViewStatusDesc.Name = "lblSmbMsgViewStatusDesc";
			this.lblSmbMsgViewStatusDesc.Size = new System.Drawing.Size(266, 18);
			this.lblSmbMsgViewStatusDesc.BackColor = Color.White;
			this.lblSmbMsgViewStatusDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSmbMsgViewStatusDesc.TabStop = false;
			this.lblSmbMsgViewStatusDesc.Text = "Unknown";
			// 
			// lblSmbMsgViewCmdCode
			// 
			this.lblSmbMsgViewCmdCode.Location = new System.Drawing.Point(8, 130);
			this.lblSmbMsgViewCmdCode.Name = "lblSmbMsgViewCmdCode";
			this.lblSmbMsgViewCmdCode.Size = new System.Drawing.Size(84, 21);
            this.lblSmbMsgViewCmdCode.TabStop = false;
			this.lblSmbMsgViewCmdCode.Text = "Command Code";
			this.lblSmbMsgViewCmdCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSmbMsgViewCmdCode
			// 
			this.txtSmbMsgViewCmdCode.Location = new System.Drawing.Point(94, 128);
			this.txtSmbMsgViewCmdCode.Name = "txtSmbMsgViewCmdCode";
			this.txtSmbMsgViewCmdCode.ReadOnly = true;
			this.txtSmbMsgViewCmdCode.Size = new System.Drawing.Size(50, 21);
			this.txtSmbMsgViewCmdCode.TabIndex = 15;
			this.txtSmbMsgViewCmdCode.Text = "";
			// 
			// lblSmbMsgViewDataTx
			// 
			this.lblSmbMsgViewDataTx.Location = new System.Drawing.Point(8, 166);
			this.lblSmbMsgViewDataTx.Name = "lblSmbMsgViewDataRx";
			this.lblSmbMsgViewDataTx.Size = new System.Drawing.Size(200, 20);
            this.lblSmbMsgViewDataTx.TabStop = false;
			this.lblSmbMsgViewDataTx.Text = "Data Byte(s) Transmitted";
			//
			// lblSmbMsgViewDataRx
			//
			this.lblSmbMsgViewDataRx.Location = new System.Drawing.Point(8, 262);
			this.lblSmbMsgViewDataRx.Name = "lblSmbMsgViewDataRx";
			this.lblSmbMsgViewDataRx.Size = new System.Drawing.Size(200, 20);
            this.lblSmbMsgViewDataRx.TabStop = false;
			this.lblSmbMsgViewDataRx.Text = "Data Byte(s) Received";
			//
			// decSmbMsgViewDataTx
			//
			this.decSmbMsgViewDataTx.AcceptsTab = true;
			this.decSmbMsgViewDataTx.AddressFormat = brabevex.I2cStudio.DataEditControl.AddressFormats.AddressNone;
			this.decSmbMsgViewDataTx.AddressMode = brabevex.I2cStudio.DataEditControl.AddressModes.Address7Bit;
			this.decSmbMsgViewDataTx.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.decSmbMsgViewDataTx.AutoWordSelection = true;
			this.decSmbMsgViewDataTx.NumberOfDigits = 2;
			this.decSmbMsgViewDataTx.Cols = maxDataCount;
			this.decSmbMsgViewDataTx.Rows = 4;
			this.decSmbMsgViewDataTx.ContextMenu = contextMenuView;
			this.decSmbMsgViewDataTx.Cursor = System.Windows.Forms.Cursors.Default;
			this.decSmbMsgViewDataTx.DataArray = new int[0];
			this.decSmbMsgViewDataTx.DetectUrls = false;
			this.decSmbMsgViewDataTx.DontCare = false;
			this.decSmbMsgViewDataTx.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.decSmbMsgViewDataTx.HideSelection = false;
			this.decSmbMsgViewDataTx.Location = new System.Drawing.Point(8, 186);
			this.decSmbMsgViewDataTx.Name = "decSmbMsgViewDataTx";
			this.decSmbMsgViewDataTx.NumberMode = brabevex.I2cStudio.DataEditControl.NumberModes.NumHex;
			this.decSmbMsgViewDataTx.ReadOnly = true;
			this.decSmbMsgViewDataTx.RightMargin = 301;
			this.decSmbMsgViewDataTx.Size = new System.Drawing.Size(316, 64);
			this.decSmbMsgViewDataTx.TabIndex = 16;
			this.decSmbMsgViewDataTx.Text = "";
			this.decSmbMsgViewDataTx.WordWrap = false;
			this.decSmbMsgViewDataTx.MouseEnter += new System.EventHandler(this.disableCutPaste);
			// 
			// decSmbMsgViewDataRx
			// 
			this.decSmbMsgViewDataRx.AcceptsTab = true;
			this.decSmbMsgViewDataRx.AddressFormat = brabevex.I2cStudio.DataEditControl.AddressFormats.AddressNone;
			this.decSmbMsgViewDataRx.AddressMode = brabevex.I2cStudio.DataEditControl.AddressModes.Address7Bit;
			this.decSmbMsgViewDataRx.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.decSmbMsgViewDataRx.AutoWordSelection = true;
			this.decSmbMsgViewDataRx.NumberOfDigits = 2;
			this.decSmbMsgViewDataRx.Cols = maxDataCount;
			this.decSmbMsgViewDataRx.Rows = 4;
			this.decSmbMsgViewDataRx.ContextMenu = contextMenuView;
			this.decSmbMsgViewDataRx.Cursor = System.Windows.Forms.Cursors.Default;
			this.decSmbMsgViewDataRx.DataArray = new int[0];
			this.decSmbMsgViewDataRx.DetectUrls = false;
			this.decSmbMsgViewDataRx.DontCare = false;
			this.decSmbMsgViewDataRx.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.decSmbMsgViewDataRx.HideSelection = false;
			this.decSmbMsgViewDataRx.Location = new System.Drawing.Point(8, 282);
			this.decSmbMsgViewDataRx.Name = "decSmbMsgViewDataRx";
			this.decSmbMsgViewDataRx.NumberMode = brabevex.I2cStudio.DataEditControl.NumberModes.NumHex;
			this.decSmbMsgViewDataRx.ReadOnly = true;
			this.decSmbMsgViewDataRx.RightMargin = 301;
			this.decSmbMsgViewDataRx.Size = new System.Drawing.Size(316, 64);
			this.decSmbMsgViewDataRx.TabIndex = 17;
			this.decSmbMsgViewDataRx.Text = "";
			this.decSmbMsgViewDataRx.WordWrap = false;
			this.decSmbMsgViewDataRx.MouseEnter += new System.EventHandler(this.disableCutPaste);
			// 
			// txtSmbMsgViewSave
			// 
			this.txtSmbMsgViewSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.txtSmbMsgViewSave.Location = new System.Drawing.Point(112, 354);
			this.txtSmbMsgViewSave.Name = "txtSmbMsgViewSave";
			this.txtSmbMsgViewSave.ReadOnly = true;
			this.txtSmbMsgViewSave.Size = new System.Drawing.Size(212, 21);
			this.txtSmbMsgViewSave.TabIndex = 9;
			this.txtSmbMsgViewSave.Text = "";
			// 
			// btnSmbMsgViewSave
			// 
			this.btnSmbMsgViewSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.btnSmbMsgViewSave.Location = new System.Drawing.Point(8, 354);
			this.btnSmbMsgViewSave.Name = "btnSmbMsgViewSave";
			this.btnSmbMsgViewSave.Size = new System.Drawing.Size(96, 21);
			this.btnSmbMsgViewSave.TabIndex = 8;
			this.btnSmbMsgViewSave.Text = "&Save Data As...";
			this.btnSmbMsgViewSave.Click += new System.EventHandler(this.btnSmbMsgViewSave_Click);
			this.dlgSmbMsgViewSaveFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgSmbMsgViewSaveFile_FileOk);
			// 
			// lblSmbMsgViewWarning
			// 
			this.lblSmbMsgViewWarning.Visible = false;
			this.lblSmbMsgViewWarning.Location = new System.Drawing.Point(8, 384);
			this.lblSmbMsgViewWarning.Name = "lblSmbMsgViewWarning";
			this.lblSmbMsgViewWarning.Size = new System.Drawing.Size(120, 20);
            this.lblSmbMsgViewWarning.TabStop = false;
			this.lblSmbMsgViewWarning.Text = "Warnings";
			// 
			// txtSmbMsgViewWarning
			// 
			this.txtSmbMsgViewWarning.Visible = false;
			this.txtSmbMsgViewWarning.AcceptsTab = false;
			this.txtSmbMsgViewWarning.AllowDrop = false;
		    this.txtSmbMsgViewWarning.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
			this.txtSmbMsgViewWarning.Cursor = null;
			this.txtSmbMsgViewWarning.WordWrap = true;
			this.txtSmbMsgViewWarning.Multiline = true;
			this.txtSmbMsgViewWarning.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtSmbMsgViewWarning.Location = new System.Drawing.Point(8, 404);
			this.txtSmbMsgViewWarning.Name = "txtSmbMsgViewWarning";
			this.txtSmbMsgViewWarning.ReadOnly = true;
			this.txtSmbMsgViewWarning.Size = new System.Drawing.Size(286, 48);
			this.txtSmbMsgViewWarning.TabStop = false;
			// 
			// cxtMenuCut
			// 
			this.cxtMenuCut.Index = -1;
			this.cxtMenuCut.Text = "Cut";
			this.cxtMenuCut.Click += new System.EventHandler(this.cxtMenuCut_Click);
			// 
			// cxtMenuCopy
			// 
			this.cxtMenuCopy.Index = -1;
			this.cxtMenuCopy.Text = "Copy";
			this.cxtMenuCopy.Click += new System.EventHandler(this.cxtMenuCopy_Click);
			// 
			// cxtMenuPaste
			// 
			this.cxtMenuPaste.Index = -1;
			this.cxtMenuPaste.Text = "Paste";
			this.cxtMenuPaste.Click += new System.EventHandler(this.cxtMenuPaste_Click);
			// 
			// contextMenuEdit
			// 
			this.contextMenuEdit.Popup += new System.EventHandler(this.contextMenuEdit_Popup);
			// 
			// contextMenuView
			// 
			this.contextMenuView.Popup += new System.EventHandler(this.contextMenuView_Popup);
			// 
			// MasterDataSmbTabControl
			// 
			this.Name = "MasterDataSmbTabControl";
			this.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] { this.tabSmbMsgComposer,
																			  this.tabSmbMsgViewer});
			this.PositionTop = true;
			this.SelectedIndex = 0;
			this.SelectedTab = this.tabSmbMsgComposer;
			this.IDEPixelArea = false;
			this.Size = new System.Drawing.Size(360, 400);
			this.SelectionChanging += new System.EventHandler(this.MasterDataSmbTabControl_SelectionChanging);
			this.SelectionChanged += new System.EventHandler(this.MasterDataSmbTabControl_SelectionChanged);
			// 
			// toolTips
			// 
			this.toolTips.SetToolTip(this.cmbSmbMsgCompSelect, "Select SMBus message protocol type");
			this.toolTips.SetToolTip(this.lblSmbMsgCompName, "Edit node label");
			this.toolTips.SetToolTip(this.txtSmbMsgCompName, "Edit node label");
			this.toolTips.SetToolTip(this.lblSmbMsgCompAddress, "Edit SM-Bus address of the slave");
			this.toolTips.SetToolTip(this.txtSmbMsgCompAddress, "Edit SM-Bus address of the slave");
            this.tabSmbMsgComposer.ResumeLayout(false);
            this.tabSmbMsgViewer.ResumeLayout(false);
            this.pnlSmbMsgComp.ResumeLayout(false);
            this.pnlSmbMsgViewOutput.ResumeLayout(false);
            this.pnlSmbMsgCompInput.ResumeLayout(false);
            this._hostPanel.ResumeLayout(false);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Empties only the composer data editor; the name, address, command code and viewer keep
		/// their contents.
		/// </summary>
		public override void Clear()
		{
			this.decSmbMsgCompData.Clear();
		}
		/// <summary>
		/// Copies the composer form into the given MsgSmbLeaf. Returns false when the editor data
		/// is invalid, a data file is missing or too long, or a data value is negative. Wrong or
		/// missing nodes only add a warning and return true, so a tab change is not blocked by
		/// them.
		/// </summary>
		public override bool GetForm(TreeNode node)
		{
			// The finally block reads this on every exit, including the early returns, so a
			// missing node also clears the change flags.
			bool bReturn = true;

			try
			{
				if(   (node == null)
					|| !(node is MsgSmbLeaf) )
				{
					addComposerWarning( "Missing node or node with wrong type." );
					return true;
				}
				// Runs before the changed-flag check, so invalid editor text blocks saving even if
				// nothing else changed.
				if(!decSmbMsgCompData.ValidateData())
				{
					addComposerWarning( "Invalid or incomplete data found in composer editor. Please fix." );
					decSmbMsgCompData.Focus();
					bReturn = false;
					return bReturn;
				}
				// When nothing was edited since the last store, the leaf is left untouched and the
				// call succeeds.
				if(bMsgCompFormChanged)
				{
					MsgSmbLeaf msgLeaf = (node as MsgSmbLeaf);
					if(msgLeaf == null)
					{
						addComposerWarning( "Missing node or node with wrong type." );
						return true;
					}
					if(!bFormDataValid)
					{
						// While the form holds unsaved edits, the leaf's normal and selected image
						// indices are reset before the new values are written.
						msgLeaf.ResetImageIndex();
						msgLeaf.ResetSelectedImageIndex();
					}
					msgLeaf.Address = txtSmbMsgCompAddress.GetI2cAddress().Clone() as I2cAddress;
					// A leaf whose type is still UNDEFINED keeps that type here; the type of such
					// a leaf is set only by cmbSmbMsgCompSelect_SelectedIndexChanged.
					if(msgLeaf.SmbMessageType != ESmbMessageType.UNDEFINED)
					{
						// The cast relies on the combo item order matching the enum order, the
						// same mapping as the switch in cmbSmbMsgCompSelect_SelectedIndexChanged.
						msgLeaf.SmbMessageType = (ESmbMessageType)(cmbSmbMsgCompSelect.SelectedIndex);
					}
					msgLeaf.WithPec = chkSmbMsgCompWithPec.Checked;
					// The text has the form "0x" followed by hex digits, so anything not longer
					// than the prefix carries no value and leaves CommandCode as it was.
					if(txtSmbMsgCompCmdCode.Text.Length > 2)
					{
						// Parses the digits after the prefix in base 16, so "0x3A" gives 0x3A. A
						// non-hex digit or a value above 0xFF throws, and the general handler
						// below turns that into a warning and false.
						msgLeaf.CommandCode = System.Convert.ToByte(txtSmbMsgCompCmdCode.Text.Substring(2, txtSmbMsgCompCmdCode.Text.Length-2), 16);
					}
					// Indices follow the order of the combo box items; Quick Command counts as a
					// read here.
					msgLeaf.IsReadAccess =   (cmbSmbMsgCompSelect.SelectedIndex == 0)        //QuickCmd
											   || (cmbSmbMsgCompSelect.SelectedIndex == 2) //ReceiveByte
											   || (cmbSmbMsgCompSelect.SelectedIndex == 4) //ReadByte
											   || (cmbSmbMsgCompSelect.SelectedIndex == 6) //ReadWord
											   || (cmbSmbMsgCompSelect.SelectedIndex == 9);//BlockRead

					// The data list is rebuilt only when the editor content changed; otherwise the
					// leaf keeps its old bytes.
					if(bDataChanged)
					{
						// Counts editor elements, not bytes. With four-digit values each element
						// later gives two bytes.
						int numItems = this.decSmbMsgCompData.NumberOfElements;
						int numInFile = 0;
						// A file attached to the leaf counts toward the same maxDataCount limit as
						// the bytes typed in the editor.
						if(msgLeaf.File != null && msgLeaf.File.Length > 0)
						{
							FileInfo file = null;
							try
							{
								file = new FileInfo(msgLeaf.File);
							}
							catch(IOException ioEx)
							{
								Framework.ExceptionHandler(ioEx,
									"MasterDataControl.GetForm(): Error getting file info for " + msgLeaf.File,
									"MasterDataControl",
									"private void GetForm(TreeNode node)",
									Framework.EExceptionPriority.NORMAL);
							}
							// A file that does not exist throws FileNotFoundException, caught
							// below to add a warning and return false.
							if(file.Exists)
							{
								// A file over 32 bytes is reported and counted as zero. The typed
								// values may still be stored, but the call returns false.
								if(file.Length > maxDataCount)
								{
									Framework.MessageBoxShow(this, "Data file " + msgLeaf.File + " too long!\nSize:\t" + file.Length+ " bytes\nLimit:\t" + maxDataCount + " bytes\nData from file will be ignored.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									addComposerWarning( "Data file " + msgLeaf.File + " too long!\nSize:\t" + file.Length+ " bytes\nLimit:\t" + maxDataCount + " bytes\nData from file will be ignored." );
									bReturn = false;
								}
								else
								{
									// The file size only counts toward the limit; the file's bytes
									// are not read into Data here.
									numInFile = (int)file.Length;
								}
							}
							else
							{
								FileNotFoundException ex = new FileNotFoundException("File not found", msgLeaf.File);
								ex.Source = "MasterDataControl.tabI2cMsg.GetForm()";
								throw ex;
							}
						}
						// With too many values the leaf data is left unchanged, a warning is given
						// and the store counts as failed.
						if((numItems+numInFile) > maxDataCount)
						{
							addComposerWarning( "Number of data values exceeds limit." );
							bReturn = false;
						}
						else
						{
							// The list is created on first use or emptied, so it ends up holding
							// only the values stored by this call.
							if(msgLeaf.Data == null)
							{
								msgLeaf.Data = new ArrayListByte();
							}
							else
							{
								msgLeaf.Data.Clear();
							}
							// Writes need at least one value; for reads an empty list is valid.
							if(!msgLeaf.IsReadAccess && (numItems+numInFile)==0)
							{
								addComposerWarning( "No data values supplied." );
							}
							else
							{
								// Example: three byte elements 0x01, 0x02 and 0x03 give Data =
								// [0x01, 0x02, 0x03].
								for(int i=0; i<numItems; i++)
								{
									int dec;
									dec = this.decSmbMsgCompData[i];
									// A negative value from the editor marks an item it could not
									// parse; DataBytesEdited records how many bytes were stored
									// before it.
									if(dec < 0)
									{
										bReturn = false;
										msgLeaf.DataBytesEdited = msgLeaf.Data.Count;
										throw new FormatException("DataEdit: Invalid data format of item #" + i );
									}
									// Word values are split into bytes, lowest byte first.
									// Each value gives two bytes: 0x1234 becomes 0x34, 0x12.
									if(this.decSmbMsgCompData.NumberOfDigits>2)
									{
										for(int j=0; j<2; j++)
										{
											// For j = 0 the mask is 0xFF and the shift is 0; for j
											// = 1 the mask is 0xFF00 and the shift is 8.
											msgLeaf.Data.Add((byte)((((int)dec)&(0xFF << j*8))>>j*8));
										}
									}
									else
									{
										msgLeaf.Data.Add((byte)dec);
									}
								}
							}
						}
						// fillComposerForm checks this count for zero when it warns about a write
						// with no data.
						msgLeaf.DataBytesEdited = msgLeaf.Data.Count;
					}
					// The first successful save of a new leaf checks its tree node.
					if(!msgLeaf.IsInitialized)
					{
						node.Checked = true;
						msgLeaf.IsInitialized = true;
					}
					// Reached only when no exception left the block. The document is marked
					// unsaved even if a limit check set bReturn to false.
					m_masterDataControl.IsDocumentDirty = true;
				}
			}
			catch(FileNotFoundException fnfEx)
			{
				addComposerWarning( "Input data file '" + fnfEx.FileName + "' doesn't exist! Please supply a valid file name in  the 'Append File...' input field." );
				bReturn = false;
			}
			catch(Exception ex)
			{
				// Any other failure, such as a bad command code, is shown both in a message box
				// and in the warning box.
				Framework.MessageBoxShow(this, "Error updating node params from current composer form!\n" + ex.ToString() );
				addComposerWarning( "Error updating node params from current composer form!\n" + ex.ToString() );
				bReturn = false;
			}
			finally
			{
				// On success all change flags are cleared and the form counts as valid; on failure
				// the flags stay set so the next call tries again.
				bMsgCompFormChanged = !bReturn;
				bDataChanged = !bReturn;
				bFormDataValid = bReturn;
			}

			return bReturn;
		}
		/// <summary>
		/// Only the form of the visible tab is filled; the other tab is filled when it is selected.
		/// </summary>
		public override void FillForm(TreeNode node)
		{
			// A null node leaves both forms and the panel state unchanged.
			if(node != null)
			{
				if(Object.Equals(this.SelectedTab, this.tabSmbMsgComposer))
				{
					fillComposerForm(node);
				}
				else if(Object.Equals(this.SelectedTab, this.tabSmbMsgViewer))
				{
					fillViewerForm(node);
				}
				else
				{
					// Reached only when the selected tab is neither of the two pages.
					throw new ArgumentException("Cannot find form.");
				}
				// The first root node of the tree is not a message, so its composer panel is
				// disabled.
				if(node.TreeView.Nodes!=null && node == node.TreeView.Nodes[0])
				{
					this.pnlSmbMsgComp.Enabled = false;
				}
				else
				{
					this.pnlSmbMsgComp.Enabled = true;
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Appends a line to the composer warning box and scrolls it to the end so the newest
		/// warning is visible.
		/// </summary>
		private void addComposerWarning(string warning)
		{
			// The separator is added only when the box already has text, so the first warning has
			// no blank line before it.
			if(this.txtSmbMsgCompWarning.Lines.Length > 0)
			{
				this.txtSmbMsgCompWarning.AppendText("\r\n");
			}
			this.txtSmbMsgCompWarning.AppendText(warning);
			int lowerLimit, upperLimit;
			GetScrollRange(this.txtSmbMsgCompWarning.Handle, SB_VERT, out lowerLimit, out upperLimit); 
			// Scrolling to the range maximum minus the client height puts the last line at the
			// bottom of the box.
			SendMessage(this.txtSmbMsgCompWarning.Handle, EM_SETSCROLLPOS, 0, new POINT(0, upperLimit-this.txtSmbMsgCompWarning.ClientSize.Height));
		}
		/// <summary>
		/// Same as addComposerWarning, for the viewer warning box.
		/// </summary>
		private void addViewerWarning(string warning)
		{
			if(this.txtSmbMsgViewWarning.Lines.Length > 0)
			{
				this.txtSmbMsgViewWarning.AppendText("\r\n");
			}
			this.txtSmbMsgViewWarning.AppendText(warning);
			int lowerLimit, upperLimit;
			GetScrollRange(this.txtSmbMsgViewWarning.Handle, SB_VERT, out lowerLimit, out upperLimit); 
			SendMessage(this.txtSmbMsgViewWarning.Handle, EM_SETSCROLLPOS, 0, new POINT(0, upperLimit-this.txtSmbMsgViewWarning.ClientSize.Height));
		}

		/// <summary>
		/// Enables and labels the composer inputs for a message type. Writes use a byte editor with
		/// one value, word types use four hex digits, Block Write allows maxDataCount bytes, and
		/// reads disable the data editor. Quick Command reuses the PEC check box as the "Rx" flag.
		/// </summary>
		private void setComposerControlStates(ESmbMessageType smbMsgType)
		{
			
			// Layout is suspended so the many Enabled and Text changes below cause a single layout
			// pass at ResumeLayout.
			this.tabSmbMsgComposer.SuspendLayout();

			if(smbMsgType == ESmbMessageType.QUICK_COMMAND)
				chkSmbMsgCompWithPec.Text = "Rx";
			else
				chkSmbMsgCompWithPec.Text = "With PEC";

			// Enabled here for every type; only UNDEFINED and the default case turn it off again.
			this.chkSmbMsgCompWithPec.Enabled = true;
			switch(smbMsgType)
			{
				case ESmbMessageType.UNDEFINED:
					// UNDEFINED disables the whole input panel, so nothing can be typed until a
					// protocol is chosen.
					this.pnlSmbMsgCompInput.Enabled = false;
					this.lblSmbMsgCompData.Enabled =   
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = this.decSmbMsgCompData.Enabled = false;
					// If the text actually changes, this raises txtSmbMsgCompCmdCode_TextChanged,
					// whose finally block marks the form changed and the document dirty.
					this.txtSmbMsgCompCmdCode.Text = "";
					this.chkSmbMsgCompWithPec.Enabled = false;
					break;
				// Quick Command has neither a command code nor data; only the Rx box stays active.
				case ESmbMessageType.QUICK_COMMAND:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled =   
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = false;
					this.txtSmbMsgCompCmdCode.Text = "";
					break;
				// Send Byte takes one two-digit data value and no command code.
				case ESmbMessageType.SEND_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits = 2;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Byte To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = false;
					this.txtSmbMsgCompCmdCode.Text = "";
					break;
				// Read types disable the editor and leave its digit count and MaxElements as the
				// previous type set them; MessageRxMax reports that value.
				case ESmbMessageType.RECEIVE_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = false;
					this.txtSmbMsgCompCmdCode.Text = "";
					break;
				// Write Byte takes a command code plus one data byte.
				case ESmbMessageType.WRITE_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits = 2;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Byte To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case ESmbMessageType.READ_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				// One four-digit value, which GetForm splits into two bytes, low byte first.
				case ESmbMessageType.WRITE_WORD:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits = 4;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Word To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case ESmbMessageType.READ_WORD:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				// Process Call sends a command code and one four-digit word.
				case ESmbMessageType.PROCESS_CALL:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits = 4;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Process Call Data Word";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				// Block Write accepts up to maxDataCount (32) two-digit values.
				case ESmbMessageType.BLOCK_WRITE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits = 2;
					this.decSmbMsgCompData.MaxElements = maxDataCount;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Bytes To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case ESmbMessageType.BLOCK_READ:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL: // Only 32 byte buffer, and a byte count, so 31 data bytes possible
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits = 2;
					this.decSmbMsgCompData.MaxElements = maxDataCount-1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled =   
					this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Process Call Data Bytes";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				// Any other value disables the panel and the check box but keeps the editor
				// settings of the previous type.
				default:
					this.pnlSmbMsgCompInput.Enabled = false;
					this.chkSmbMsgCompWithPec.Enabled = false;
					break;
			}
			this.tabSmbMsgComposer.ResumeLayout();
		}
		/// <summary>
		/// Loads a leaf into the composer. The warning box is cleared first, so warnings added
		/// while loading belong to this node.
		/// </summary>
		private void fillComposerForm(TreeNode node)
		{
			try
			{
				this.txtSmbMsgCompWarning.Clear();
				// Layout stays suspended while fields are filled; the finally block resumes it on
				// every path.
				this.pnlSmbMsgComp.SuspendLayout();
				if(node != null)
				{
					if(node is MsgSmbLeaf)
					{
						MsgSmbLeaf msgSmbLeaf = node as MsgSmbLeaf;
						// The address and protocol inputs are enabled only for SMBus leaves; for
						// other nodes they keep their current state.
						this.txtSmbMsgCompAddress.Enabled = true;
						this.cmbSmbMsgCompSelect.Enabled = true;
						// Control states are set before the command code is written, because the
						// code is shown only when its box has been enabled for this type.
						setComposerControlStates(msgSmbLeaf.SmbMessageType);
						this.txtSmbMsgCompName.Text = msgSmbLeaf.Text;
						this.txtSmbMsgCompAddress.SetI2cAddress(msgSmbLeaf.Address.Clone() as I2cAddress);
						if(this.txtSmbMsgCompCmdCode.Enabled)
						{
							// Shows the code as "0x" plus two upper-case hex digits, so 10 gives
							// "0x0A". Writing the text raises txtSmbMsgCompCmdCode_TextChanged,
							// which sets bMsgCompFormChanged.
							this.txtSmbMsgCompCmdCode.Text = "0x" + msgSmbLeaf.CommandCode.ToString( "X2" );
						}
						// An undefined leaf shows the first protocol and stays uninitialized until
						// the user saves it.
						if(msgSmbLeaf.SmbMessageType == ESmbMessageType.UNDEFINED)
						{
							this.cmbSmbMsgCompSelect.SelectedIndex = 0;
							msgSmbLeaf.IsInitialized = false;
							return;
						}
						else
						{
							this.cmbSmbMsgCompSelect.SelectedIndex = (int)msgSmbLeaf.SmbMessageType;
							// A change of the value raises chkSmbMsgCompWithPec_CheckedChanged,
							// which marks the form changed.
							this.chkSmbMsgCompWithPec.Checked = msgSmbLeaf.WithPec;
							// The editor is cleared before the leaf data is drawn, so values from
							// the previous node do not remain.
							if(this.decSmbMsgCompData.NumberOfElements > 0)
							{
								this.decSmbMsgCompData.Clear();
							}
							if(msgSmbLeaf.Data != null)
							{
								// Only a write with no file and no stored bytes gets this warning;
								// reads and messages backed by a file do not.
								if(!msgSmbLeaf.IsReadAccess && msgSmbLeaf.File == null && msgSmbLeaf.DataBytesEdited == 0)
								{
									this.addComposerWarning("No data values supplied.");
								}
								try
								{
									// The data is redrawn only while the board thread of the
									// owning window is open; any error while redrawing is ignored
									// so the rest of the form still loads.
									if(!((MasterFunctionWindow)this.m_masterDataControl.Parent.Parent).m_boardThread.Closed)
									{
										RedrawText(this, null, msgSmbLeaf);
									}
								}
								catch(Exception){}
							}
							// The leaf counts as loaded once its type, PEC flag and data are
							// shown.
							msgSmbLeaf.IsInitialized = true;
						}
					}
					// Reached for any non-null node, including ones that are not SMBus leaves, so
					// filling the form marks the document as changed.
					m_masterDataControl.IsDocumentDirty = true;
				}
			}
			catch(Exception ex)
			{
				// Errors while loading go to the warning box instead of propagating to FillForm's
				// caller.
				this.addComposerWarning("Error getting node params\n" + ex.ToString());
			}
			finally
			{
				// Runs even after an early return, so a freshly loaded form always counts as
				// valid.
				this.bFormDataValid = true;
				this.pnlSmbMsgComp.ResumeLayout();
			}
		}
		/// <summary>
		/// Maps a message object to the protocol enum by its concrete type; any other type gives
		/// UNDEFINED.
		/// </summary>
		private ESmbMessageType getSmbMessageType(SmbMasterMessage msg)
		{
			// The is operator also matches derived classes, so the first test a message passes
			// decides the result. A more specific class must be tested before any class it derives
			// from.
			if(msg is SmbMasterMessageQuickCommand)
			{
				return ESmbMessageType.QUICK_COMMAND;
			}
			else if(msg is SmbMasterMessageReceiveByte)
			{
				return ESmbMessageType.RECEIVE_BYTE;
			}
			else if(msg is SmbMasterMessageSendByte )
			{
				return ESmbMessageType.SEND_BYTE;
			}
			else if(msg is SmbMasterMessageWriteByte)
			{
				return ESmbMessageType.WRITE_BYTE;
			}
			else if(msg is SmbMasterMessageReadByte)
			{
				return ESmbMessageType.READ_BYTE;
			}
			else if(msg is SmbMasterMessageWriteWord)
			{
				return ESmbMessageType.WRITE_WORD;
			}
			else if(msg is SmbMasterMessageReadWord)
			{
				return ESmbMessageType.READ_WORD;
			}
			else if(msg is SmbMasterMessageCmdProcessCall)
			{
				return ESmbMessageType.PROCESS_CALL;
			}
			else if(msg is SmbMasterMessageBlockWrite)
			{
				return ESmbMessageType.BLOCK_WRITE;
			}
			else if(msg is SmbMasterMessageBlockRead)
			{
				return ESmbMessageType.BLOCK_READ;
			}
			else if(msg is SmbMasterMessageBlockWriteRead)
			{
				return ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL;
			}
			
			return ESmbMessageType.UNDEFINED;
		}

		/// <summary>
		/// Viewer counterpart of setComposerControlStates. Labels and the receive digit count are
		/// reset first so settings from the last type do not remain. Saving is enabled only for
		/// Block Read and the block process call, which return data.
		/// </summary>
		private void setViewerControlStates(ESmbMessageType smbMsgType)
		{
			this.tabSmbMsgViewer.SuspendLayout();

			if(smbMsgType == ESmbMessageType.QUICK_COMMAND)
				chkSmbMsgViewWithPec.Text = "Rx";
			else
				chkSmbMsgViewWithPec.Text = "With PEC";

			this.lblSmbMsgViewDataTx.Text = "Data Byte(s) Transmitted";
			this.lblSmbMsgViewDataRx.Text = "Data Byte(s) Received";
			this.decSmbMsgViewDataRx.NumberOfDigits = 2;

			this.chkSmbMsgViewWithPec.Enabled = true;
			// Saving and the command code start disabled; only the cases below turn them on.
			this.btnSmbMsgViewSave.Enabled = this.txtSmbMsgViewSave.Enabled = false;
			this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
			switch(smbMsgType)
			{
				case ESmbMessageType.UNDEFINED:
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.chkSmbMsgViewWithPec.Enabled = false;
					break;
				// Quick Command shows no data and no command code.
				case ESmbMessageType.QUICK_COMMAND:
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
					break;
				case ESmbMessageType.SEND_BYTE:
					this.decSmbMsgViewDataTx.NumberOfDigits = 2;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				// Receive Byte shows one received byte and no command code.
				case ESmbMessageType.RECEIVE_BYTE:
					this.decSmbMsgViewDataRx.NumberOfDigits = 2;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case ESmbMessageType.WRITE_BYTE:
					this.decSmbMsgViewDataTx.NumberOfDigits = 2;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case ESmbMessageType.READ_BYTE:
					this.decSmbMsgViewDataRx.NumberOfDigits = 2;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case ESmbMessageType.WRITE_WORD:
					this.lblSmbMsgViewDataTx.Text = "Data Word Transmitted";
					this.decSmbMsgViewDataTx.NumberOfDigits = 4;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case ESmbMessageType.READ_WORD:
					this.lblSmbMsgViewDataRx.Text = "Data Word Received";
					this.decSmbMsgViewDataRx.NumberOfDigits = 4;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case ESmbMessageType.PROCESS_CALL:
					this.lblSmbMsgViewDataTx.Text = "Data Word Transmitted";
					this.lblSmbMsgViewDataRx.Text = "Data Word Received";
					this.decSmbMsgViewDataTx.NumberOfDigits = 4;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataRx.NumberOfDigits = 4;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				// Block Write shows up to 32 two-digit transmitted values.
				case ESmbMessageType.BLOCK_WRITE:
					this.lblSmbMsgViewDataTx.Text = "Data Word(s) Transmitted";
					this.decSmbMsgViewDataTx.NumberOfDigits = 2;
					this.decSmbMsgViewDataTx.MaxElements = maxDataCount;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				// Block Read shows up to 32 received values and is one of the two types whose data
				// can be saved.
				case ESmbMessageType.BLOCK_READ:
					this.lblSmbMsgViewDataRx.Text = "Data Word(s) Received";
					this.decSmbMsgViewDataRx.NumberOfDigits = 2;
					this.decSmbMsgViewDataRx.MaxElements = maxDataCount;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					this.btnSmbMsgViewSave.Enabled = this.txtSmbMsgViewSave.Enabled = true;
					break;
				case ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL:
					this.lblSmbMsgViewDataTx.Text = "Data Word(s) Transmitted";
					this.lblSmbMsgViewDataRx.Text = "Data Word(s) Received";
					this.decSmbMsgViewDataTx.NumberOfDigits = 2;
					// 31 because one byte of the 32-byte buffer holds the byte count.
					this.decSmbMsgViewDataTx.MaxElements = maxDataCount-1; //31
					this.decSmbMsgViewDataRx.NumberOfDigits = 2;
					this.decSmbMsgViewDataRx.MaxElements = maxDataCount-1; //31
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.btnSmbMsgViewSave.Enabled = this.txtSmbMsgViewSave.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					break;
				// Unknown types set the receive limit to zero and keep the other states from the
				// reset above.
				default:
					this.decSmbMsgViewDataRx.MaxElements = 0;
					break;
			}
			this.tabSmbMsgViewer.ResumeLayout();
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Keeps the composer controls sized to the panel: the input panel 2 pixels narrower, and
		/// the combo and name boxes 60 pixels narrower to leave room for labels. With a width of
		/// 328 both boxes get 268, the designer value.
		/// </summary>
		private void pnlSmbMsgComp_SizeChanged(object sender, System.EventArgs e)
		{
			this.decSmbMsgCompData.AdaptWindow();
			this.pnlSmbMsgCompInput.Width = this.pnlSmbMsgComp.Width-2;
			this.cmbSmbMsgCompSelect.Width = this.pnlSmbMsgComp.Width-60;
			this.txtSmbMsgCompName.Width = this.pnlSmbMsgComp.Width-60;
			
			// The warning box fills the input panel below its top edge, keeping an 8 pixel margin;
			// it is left alone when the panel is too small.
			int height = this.pnlSmbMsgCompInput.Height - this.txtSmbMsgCompWarning.Location.Y - 8;
			// Example: an input panel 256 high with the box at y = 166 gives a height of 256 - 166
			// - 8 = 82.
			if(height > 0)
			{
				this.txtSmbMsgCompWarning.Height = height;
			}
		}

		/// <summary>
		/// Resizes the viewer editors and stretches the viewer warning box to the panel bottom with
		/// a 6 pixel margin.
		/// </summary>
		private void pnlSmbMsgView_SizeChanged(object sender, System.EventArgs e)
		{
			this.decSmbMsgViewDataRx.AdaptWindow();
			this.decSmbMsgViewDataTx.AdaptWindow();
			int height = this.pnlSmbMsgView.Height - this.txtSmbMsgViewWarning.Location.Y - 6;
			// With the designer height of 372 and the box at y = 404 the result is negative, so
			// the box keeps its designed height.
			if(height > 0)
			{
				this.txtSmbMsgViewWarning.Height = height;
			}
		}

		/// <summary>
		/// Any edit marks the data as changed so GetForm rebuilds the leaf data.
		/// </summary>
		private void decSmbMsgCompData_TextChanged(object sender, System.EventArgs e)
		{
			this.bDataChanged = true;
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;

			m_masterDataControl.IsDocumentDirty = true;
		}
		/// <summary>
		/// Renames the selected tree node on every keystroke, with the text trimmed; it does
		/// nothing when no node is selected.
		/// </summary>
		private void txtSmbMsgCompName_TextChanged(object sender, System.EventArgs e)
		{
			if(this.m_tvCommand.SelectedNode != null)
			{
				this.m_tvCommand.SelectedNode.Text = this.txtSmbMsgCompName.Text.Trim();
				this.bMsgCompFormChanged = true;
				this.bFormDataValid = false;
				m_masterDataControl.IsDocumentDirty = true;
			}
		}
		/// <summary>
		/// Writes the address into any MsgLeaf, not only SMBus leaves, without waiting for GetForm.
		/// </summary>
		private void txtSmbMsgCompAddress_I2cAddressEntered(object sender, System.EventArgs e)
		{
			if(this.m_tvCommand.SelectedNode is MsgLeaf)
			{
				((MsgLeaf)this.m_tvCommand.SelectedNode).Address = this.txtSmbMsgCompAddress.GetI2cAddress().Clone() as I2cAddress;
				this.bMsgCompFormChanged = true;
				this.bFormDataValid = false;
				m_masterDataControl.IsDocumentDirty = true;
			}
		}
		/// <summary>
		/// Only flags the change; GetForm copies the value to the leaf.
		/// </summary>
		private void chkSmbMsgCompWithPec_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			m_masterDataControl.IsDocumentDirty = true;
		}
		/// <summary>
		/// On leaving, the code is normalised to "0x" plus two hex digits. An empty or unparsable
		/// value becomes "0x00" with a beep.
		/// </summary>
		private void txtSmbMsgCompCmdCode_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// A text no longer than the "0x" prefix counts as empty.
				if(txtSmbMsgCompCmdCode.Text.Length <= 2)
				{
					txtSmbMsgCompCmdCode.Text = "0x00";
					Win32.Beep();
				}
				else
				{
					// Convert.ToInt32 in base 16 accepts a leading "0x", so the whole text can be
					// parsed.
					int value = System.Convert.ToInt32(txtSmbMsgCompCmdCode.Text, 16);
					// Only the first two digits of the formatted value are kept: 0x5 shows as
					// "0x05", 0x123 as "0x12".
					this.txtSmbMsgCompCmdCode.Text = "0x" + value.ToString( "X2" ).Substring(0,2);
					this.bMsgCompFormChanged = true;
					this.bFormDataValid = false;
					m_masterDataControl.IsDocumentDirty = true;
				}
			}
			catch(FormatException)
			{
				txtSmbMsgCompCmdCode.Text = "0x00";
				Win32.Beep();
			}
			finally
			{
				// Puts the caret after the "0x" prefix.
				this.txtSmbMsgCompCmdCode.SelectionStart = 2;
			}
		}

		/// <summary>
		/// Keeps the text as "0x" plus at most two hex digits of a value in 0..0xFF. Edits that
		/// remove the prefix are undone, and typing a third digit overwrites the digit after the
		/// caret.
		/// </summary>
		private void txtSmbMsgCompCmdCode_TextChanged(object sender, System.EventArgs e)
		{
			if(!this.bTxtSmbMsgCompCmdCodeLocked)
			{
				// start defaults to 2, the position just after the prefix; the FormatException
				// handler uses it to place the caret.
				int start = 2;
				try
				{
					if(!this.bTxtSmbMsgCompCmdCodeLocked)
					{
						this.bTxtSmbMsgCompCmdCodeLocked = true;

						// The text is now shorter than the prefix, for example after deleting the
						// "x" from "0x", so the edit is undone.
						if(this.txtSmbMsgCompCmdCode.Text.Length < 2)
						{
							this.txtSmbMsgCompCmdCode.Undo();
							this.txtSmbMsgCompCmdCode.SelectionStart = 2;
						}
						else
						{
							// The prefix itself was altered, for example by typing at position 0,
							// so the edit is undone.
							if(this.txtSmbMsgCompCmdCode.Text.Substring(0,2) != "0x")
							{
								this.txtSmbMsgCompCmdCode.Undo();
								if(this.txtSmbMsgCompCmdCode.Text.Length > 2)
								{
									this.txtSmbMsgCompCmdCode.SelectionStart = 2;
								}
								else
								{
									this.txtSmbMsgCompCmdCode.SelectionStart = this.txtSmbMsgCompCmdCode.Text.Length;
								}
							}
						}
						// The digit checks run only when there are digits and the caret is past
						// the prefix.
						if(this.txtSmbMsgCompCmdCode.Text.Length > 2  && this.txtSmbMsgCompCmdCode.SelectionStart > 2)
						{
							// The number of hex digits after "0x".
							int length = this.txtSmbMsgCompCmdCode.Text.Length - 2;
							// The caret is capped at 4, the position after two digits.
							start = (this.txtSmbMsgCompCmdCode.SelectionStart>4)?4:this.txtSmbMsgCompCmdCode.SelectionStart;
							string text;
							// With three digits, the character after the caret is removed: typing
							// "a" with the caret after the 1 in "0x12" gives "0x1a2", and removing
							// the "2" leaves "0x1a".
							if(length > 2)
							{
								char foo = this.txtSmbMsgCompCmdCode.Text[start];
								text = this.txtSmbMsgCompCmdCode.Text.Remove(start,1);
								length = text.Length - 2;
							}
							else
							{
								text = this.txtSmbMsgCompCmdCode.Text;
							}
							// A non-hex character throws FormatException, which the handler below
							// answers with a beep and an undo.
							int newByte = System.Convert.ToInt32(text.Substring(2, length), 16);
							if(newByte < 0  ||  newByte > 0xFF)
							{
								this.txtSmbMsgCompCmdCode.Undo();
							}
							else
							{
								// Setting Text raises TextChanged again, but the lock makes that
								// nested call return at once.
								this.txtSmbMsgCompCmdCode.Text = text;
							}
							// The caret never goes past the first digit plus one, so the next
							// typed digit overwrites the second digit.
							this.txtSmbMsgCompCmdCode.SelectionStart = (start>3)?3:start;
						}
					}
				}
				catch(FormatException)
				{
					Win32.Beep();
					this.txtSmbMsgCompCmdCode.Undo();
					// After the undo the caret returns to start, or to the last character when
					// start is past the end.
					this.txtSmbMsgCompCmdCode.SelectionStart = (start>=this.txtSmbMsgCompCmdCode.Text.Length)? this.txtSmbMsgCompCmdCode.Text.Length-1 : start;
				}
				catch(IndexOutOfRangeException)
				{
				}
				finally
				{
					// Clearing the undo buffer after each change makes the next Undo revert only
					// the latest edit.
					this.txtSmbMsgCompCmdCode.ClearUndo();
					this.bTxtSmbMsgCompCmdCodeLocked = false;
					this.bMsgCompFormChanged = true;
					this.bFormDataValid = false;
					m_masterDataControl.IsDocumentDirty = true;
					// Leaves no selection, so the next keystroke inserts instead of replacing
					// text.
					this.txtSmbMsgCompCmdCode.SelectionLength = 0;
				}
			}
		}

		/// <summary>
		/// Changing the protocol resets the editor data and warnings and marks everything changed,
		/// because data entered for one type does not fit another.
		/// </summary>
		private void cmbSmbMsgCompSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only SMBus leaves are updated; for other selections the combo change leaves the tree
			// untouched.
			if(this.m_tvCommand.SelectedNode is MsgSmbLeaf)
			{
				MsgSmbLeaf msgLeaf = this.m_tvCommand.SelectedNode as MsgSmbLeaf;
				// The combo box indices match the enum values; the handler does nothing when they
				// already agree, such as when FillForm sets the index.
				if((int)msgLeaf.SmbMessageType != this.cmbSmbMsgCompSelect.SelectedIndex)
				{
					switch(this.cmbSmbMsgCompSelect.SelectedIndex)
					{
						case 0: msgLeaf.SmbMessageType = ESmbMessageType.QUICK_COMMAND;break;
						case 1: msgLeaf.SmbMessageType = ESmbMessageType.SEND_BYTE;break;
						case 2: msgLeaf.SmbMessageType = ESmbMessageType.RECEIVE_BYTE;break;
						case 3: msgLeaf.SmbMessageType = ESmbMessageType.WRITE_BYTE;break;
						case 4: msgLeaf.SmbMessageType = ESmbMessageType.READ_BYTE;break;
						case 5: msgLeaf.SmbMessageType = ESmbMessageType.WRITE_WORD;break;
						case 6: msgLeaf.SmbMessageType = ESmbMessageType.READ_WORD;break;
						case 7: msgLeaf.SmbMessageType = ESmbMessageType.PROCESS_CALL;break;
						case 8: msgLeaf.SmbMessageType = ESmbMessageType.BLOCK_WRITE;break;
						case 9: msgLeaf.SmbMessageType = ESmbMessageType.BLOCK_READ;break;
						case 10:msgLeaf.SmbMessageType = ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL;break;
						// An index of -1 (no selection) lands here and turns the leaf into
						// UNDEFINED.
						default:msgLeaf.SmbMessageType = ESmbMessageType.UNDEFINED;this.cmbSmbMsgCompSelect.Text = "Undefined";break;
					}
					this.bMsgCompFormChanged = true;
					this.bFormDataValid = false;
					this.bDataChanged = true;
					this.decSmbMsgCompData.Clear();
					setComposerControlStates(msgLeaf.SmbMessageType);
					// The code box is refilled after setComposerControlStates, because types
					// without a command code clear it there.
					if(this.txtSmbMsgCompCmdCode.Enabled)
					{
						this.txtSmbMsgCompCmdCode.Text = "0x" + msgLeaf.CommandCode.ToString( "X2" );
					}
					this.txtSmbMsgCompWarning.Clear();
				}
			}
		}
		
		private void btnSmbMsgViewSave_Click(object sender, System.EventArgs e)
		{
			// The result is not checked here; saving happens in the FileOk handler, which runs
			// only when the user confirms a name.
			this.dlgSmbMsgViewSaveFile.ShowDialog();
		}

		/// <summary>
		/// The path box shows the file only when saving succeeded.
		/// </summary>
		private void dlgSmbMsgViewSaveFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string path = this.dlgSmbMsgViewSaveFile.FileName;
			// saveViewerData returns true on success; on failure the path box is emptied.
			if(this.saveViewerData(path))
			{
				this.txtSmbMsgViewSave.Text = path;
			}
			else
			{
				this.txtSmbMsgViewSave.Text = "";
			}
		}
		
		// Displays the context menu for the composer data editor.
		private void contextMenuEdit_Popup(object sender, System.EventArgs e)
		{
			// Clear all the items from the context menu.
			contextMenuEdit.MenuItems.Clear();

				// Add menu items.
			contextMenuEdit.MenuItems.AddRange(new MenuItem[]
			{
				this.cxtMenuCut,
				this.cxtMenuCopy,
				this.cxtMenuPaste
			});
			// Update the indexes of the selection-specific items.
			cxtMenuCut.Index = 0;
			// Fixed positions: Cut, Copy, Paste.
			cxtMenuCopy.Index = 1;
			cxtMenuPaste.Index = 2;
		}
		
		// Displays the context menu for the viewer data editors.
		private void contextMenuView_Popup(object sender, System.EventArgs e)
		{
			// Clear all the items from the context menu.
			contextMenuView.MenuItems.Clear();

			// Add menu items.
			contextMenuView.MenuItems.Add(cxtMenuCopy);
			// Update the indexes of the selection-specific items.
			cxtMenuCopy.Index = 0;
		}

		/// <summary>
		/// Acts only on the composer editor, and only while it has focus.
		/// </summary>
		private void cxtMenuCut_Click(object sender, System.EventArgs e)
		{
			if(this.decSmbMsgCompData.Focused)
			{
				this.decSmbMsgCompData.Cut();
			}
		}

		/// <summary>
		/// Copies from whichever of the three editors has focus; with none focused the click does
		/// nothing.
		/// </summary>
		private void cxtMenuCopy_Click(object sender, System.EventArgs e)
		{
			if(this.decSmbMsgCompData.Focused)
			{
				this.decSmbMsgCompData.Copy();
			}
			else if(this.decSmbMsgViewDataRx.Focused)
			{
				this.decSmbMsgViewDataRx.Copy();
			}
			else if(this.decSmbMsgViewDataTx.Focused)
			{
				this.decSmbMsgViewDataTx.Copy();
			}
		}

		private void cxtMenuPaste_Click(object sender, System.EventArgs e)
		{
			if(this.decSmbMsgCompData.Focused)
			{
				// Only the composer editor accepts a paste; the viewer editors are read-only.
				this.decSmbMsgCompData.PasteFormatted();
			}
		}

		/// <summary>
		/// Raised when the mouse enters the composer editor, whose data may be edited.
		/// </summary>
		private void enableCutPaste(object sender, System.EventArgs e)
		{
			cxtMenuCut.Enabled = cxtMenuPaste.Enabled = true;
		}

		/// <summary>
		/// Raised when the mouse enters a viewer editor; the viewer is read-only, so only Copy
		/// stays enabled.
		/// </summary>
		private void disableCutPaste(object sender, System.EventArgs e)
		{
			cxtMenuCut.Enabled = cxtMenuPaste.Enabled = false;
		}

		/// <summary>
		/// Before the tab changes, the composer form is saved. If it fails, layout is suspended and
		/// SelectionChanged switches back to the composer and resumes layout.
		/// </summary>
		private void MasterDataSmbTabControl_SelectionChanging(object sender, System.EventArgs e)
		{
			// Only leaving the composer triggers a save; leaving the viewer needs none.
			if(ComposerTabSelected)
			{
				// The assignment inside the condition records the failure for
				// MasterDataSmbTabControl_SelectionChanged.
				if(bMsgInvalidData = !GetForm(m_tvCommand.SelectedNode))
				{
					// Matched by the ResumeLayout in MasterDataSmbTabControl_SelectionChanged.
					this.SuspendLayout();
				}
				this.bMsgCompFormChanged = true; //Always set the 'changed' flag when leaving the composer tab so that the data in the form is saved to the tree.
				this.bDataChanged = true; // See explanation for bMsgCompFormChanged
			}
		}
		private void MasterDataSmbTabControl_SelectionChanged(object sender, System.EventArgs e)
		{
			// The composer tab is selected again here, because the handler above cannot cancel the
			// change.
			if(bMsgInvalidData)
			{
				this.SelectedIndex = this.TabPages.IndexOf(this.tabSmbMsgComposer);
				// Cleared after the switch back, so the next tab change tries to save again.
				bMsgInvalidData = false;
				this.ResumeLayout();
			}
			else
			{
				// After a successful change, the newly selected tab is filled from the selected
				// node.
				this.FillForm(this.m_tvCommand.SelectedNode);
			}
		}
		#endregion

		#region Public Properties
        /// <summary>
        /// Reports the element limit of the composer editor for the current protocol.
        /// </summary>
        public override uint MessageRxMax
        {
            get
            {
                // Returns the limit set by setComposerControlStates. For read protocols this is
                // the value left by the last type that set it.
                return (uint)this.decSmbMsgCompData.MaxElements;
            }
            // Assigned values are discarded.
            set
            {
            }
        }
		public override bool ComposerTabSelected
		{
			get
			{
				// MasterDataSmbTabControl_SelectionChanging reads this to decide whether to save
				// the composer.
				return Object.Equals(this.SelectedTab, this.tabSmbMsgComposer);
			}
		}
		public override bool ComposerPanelEnabled
		{
			get
			{
				return this.pnlSmbMsgComp.Enabled;
			}
			set
			{
				// FillForm also sets this, disabling the panel for the first root node.
				this.pnlSmbMsgComp.Enabled = value;
			}
		}
		public override bool ViewerPanelEnabled
		{
			get
			{
				return this.pnlSmbMsgView.Enabled;
			}
			set
			{
				this.pnlSmbMsgView.Enabled = value;
			}
		}
		public override string MessageName
		{
			get
			{
				return this.txtSmbMsgCompName.Text;
			}
			set
			{
				// Setting the text raises txtSmbMsgCompName_TextChanged, which also renames the
				// selected tree node.
				this.txtSmbMsgCompName.Text = value;
			}
		}
		#endregion
	}
}

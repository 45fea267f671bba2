/*
 * Edits and displays one I2C message node of a tree through two tab pages: a composer page whose
 * fields GetForm writes back to an MsgI2cLeaf, and a viewer page that FillForm fills with the
 * outcome of the last transfer. The composer change handlers set the shared flags
 * bMsgCompFormChanged and bFormDataValid, plus bDataChanged for data or file edits, and mark the
 * master control dirty. GetForm reads those flags to decide how much of the leaf to rewrite, and
 * it resets them in its finally block. Switching tabs runs SelectionChanging first, which saves
 * the composer through GetForm when leaving it and can veto the switch. SelectionChanged then
 * either restores the composer tab or refills the newly selected page from the selected tree node.
 */
namespace brabevex.I2cStudio
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Crownwood.Magic.Controls;
	using brabevex.I2cApi.DotNet;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Tab control with a composer page and a viewer page for a single I2C message. The flags
	/// bMsgCompFormChanged, bDataChanged, bFormDataValid and bMsgInvalidData are read and written
	/// across its handlers, and GetForm and the tab selection handlers consume them.
	/// </summary>
	public class MasterDataI2cTabView : MasterDataTabView, IMasterDataInputControl
	{
		/// <summary>
		/// Win32 selector for the vertical scroll bar. The literal 1 that addComposerWarning passes
		/// to GetScrollRange has this meaning.
		/// </summary>
		private const int SB_VERT = 1;
		/// <summary>
		/// Rich edit message that scrolls the control so the POINT passed in lParam becomes the
		/// top-left of the view. addComposerWarning sends it.
		/// </summary>
		private const int EM_SETSCROLLPOS = 0x04DE;

		/// <summary>
		/// Container that owns the tooltip component created in CreateToolTips, so Dispose releases
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTips;
		private Crownwood.Magic.Controls.TabPage tabViewI2cComposer;
		private Crownwood.Magic.Controls.TabPage tabViewI2cViewer;
		private System.Windows.Forms.Panel pnlTabViewComp;
		private System.Windows.Forms.GroupBox grpMsgRx;
		private System.Windows.Forms.NumericUpDown nudMsgReceive;
		private System.Windows.Forms.Label lblMsgRx;
		private System.Windows.Forms.Panel pnlTabViewDir;
		private System.Windows.Forms.RadioButton rdoMsgTx;
		private System.Windows.Forms.RadioButton rdoMsgRx;
		private System.Windows.Forms.TextBox txtMsgName;
		private System.Windows.Forms.Label lblMsgName;
		/// <summary>
		/// Raises I2cAddressInputChanged on user edits, which marks the form changed when a message
		/// leaf is selected.
		/// </summary>
		private I2cAddressInputControl txtMsgAddress;
		private System.Windows.Forms.Label lblMsgAddress;
		private System.Windows.Forms.Label lblMsgDir;
		private System.Windows.Forms.GroupBox grpMsgTx;
		/// <summary>
		/// Composer data editor, set up for up to 65536 two-digit hex elements. GetForm reads its
		/// elements by index, and a negative element marks text that could not be parsed.
		/// </summary>
		private brabevex.I2cStudio.DataEditControl decMsgTransmit;
		/// <summary>
		/// InitializeComponent does not create this dialog; openMsgFile builds a fresh instance
		/// each time it runs.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog dlgMsgOpenFile;
		private System.Windows.Forms.GroupBox grpMsgFile;
		private System.Windows.Forms.Button btnMsgFile;
		private System.Windows.Forms.TextBox txtMsgFile;
		private System.Windows.Forms.Label lblMsgFile;
		private System.Windows.Forms.RadioButton rdoMsgFileBin;
		private System.Windows.Forms.RadioButton rdoMsgFileHex;
		private System.Windows.Forms.RadioButton rdoMsgFileIHex;
		private System.Windows.Forms.Splitter splitterData;
		private System.Windows.Forms.Panel pnlTabViewCompData;
		private System.Windows.Forms.Panel pnlTabViewCompWarning;
		/// <summary>
		/// Read-only warning log of the composer. addComposerWarning appends to it, and
		/// fillComposerForm empties it whenever a node is loaded.
		/// </summary>
		private System.Windows.Forms.RichTextBox txtMsgWarning;
		private System.Windows.Forms.Label lblMsgWarning;
		private System.Windows.Forms.Panel pnlTabViewView;
		private System.Windows.Forms.Label lblViewDec;
		private System.Windows.Forms.GroupBox grpViewTrans;
		private System.Windows.Forms.TextBox txtViewTransSent;
		private System.Windows.Forms.Label lblViewTransSent;
		private System.Windows.Forms.TextBox txtViewTransExp;
		private System.Windows.Forms.Label lblViewTransExp;
		/// <summary>
		/// Read-only viewer editor, filled from the data of the returned message and limited to
		/// MaxElements values.
		/// </summary>
		private brabevex.I2cStudio.DataEditControl decViewTx;
		private System.Windows.Forms.Panel pnlViewDir;
		private System.Windows.Forms.RadioButton rdoViewTx;
		private System.Windows.Forms.RadioButton rdoViewRx;
		private System.Windows.Forms.TextBox txtViewName;
		private System.Windows.Forms.Label lblViewName;
		private I2cAddressInputControl txtViewAddress;
		private System.Windows.Forms.Label lblViewAddress;
		private System.Windows.Forms.Label lblViewDir;
		private System.Windows.Forms.GroupBox grpViewProt;
		private System.Windows.Forms.Label lblViewStatus;
		private System.Windows.Forms.Label lblViewStatusDesc;
		private System.Windows.Forms.Button btnViewSave;
		/// <summary>
		/// Its FileOk handler passes the chosen file name to saveViewerData.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog dlgViewSaveFile;
		private System.Windows.Forms.TextBox txtViewSave;

		/// <summary>
		/// Both context menus start empty. Their Popup handlers fill them with the shared Cut, Copy
		/// and Paste items each time they open.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuEdit;
		private System.Windows.Forms.ContextMenu contextMenuView;
		private System.Windows.Forms.MenuItem cxtMenuCut;
		private System.Windows.Forms.MenuItem cxtMenuCopy;
		private System.Windows.Forms.MenuItem cxtMenuPaste;
		
		/// <summary>
		/// True while fillComposerForm loads controls. Only nudMsgReceive_ChangedBackend reads it,
		/// so the radio, name, address and file handlers still run during a load. RedrawText
		/// detaches the editor handler separately.
		/// </summary>
		private bool m_ignore_changes = false;
		/// <summary>
		/// Local dirty flag. Setting it through IsDocumentDirty raises MasterDataFormChangedEvent,
		/// while MasterDataFormChanged sets it silently. The change handlers mark m_master_control
		/// dirty rather than this field.
		/// </summary>
		private bool m_documentDirty = false;

		/// <summary>
		/// Disposes the components container, and with it the tooltips, before the base class
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region VS_2005_code

		/// <summary>
		/// The composer starts with Receive checked, so the Transmit and Append File groups begin
		/// disabled. The receive count is limited to 1 through int.MaxValue. The SelectionChanging
		/// and SelectionChanged handlers are attached after the initial tab is selected, so
		/// building the control does not call GetForm or FillForm.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabViewI2cViewer = new Crownwood.Magic.Controls.TabPage();
			this.tabViewI2cComposer = new Crownwood.Magic.Controls.TabPage();
			this.pnlTabViewComp = new System.Windows.Forms.Panel();
			this.txtMsgAddress = new brabevex.I2cStudio.I2cAddressInputControl();
			this.grpMsgRx = new System.Windows.Forms.GroupBox();
			this.nudMsgReceive = new System.Windows.Forms.NumericUpDown();
			this.lblMsgRx = new System.Windows.Forms.Label();
			this.pnlTabViewDir = new System.Windows.Forms.Panel();
			this.rdoMsgTx = new System.Windows.Forms.RadioButton();
			this.rdoMsgRx = new System.Windows.Forms.RadioButton();
			this.txtMsgName = new System.Windows.Forms.TextBox();
			this.lblMsgName = new System.Windows.Forms.Label();
			this.lblMsgAddress = new System.Windows.Forms.Label();
			this.lblMsgDir = new System.Windows.Forms.Label();
			this.pnlTabViewCompData = new System.Windows.Forms.Panel();
			this.splitterData = new System.Windows.Forms.Splitter();
			this.grpMsgTx = new System.Windows.Forms.GroupBox();
			this.decMsgTransmit = new brabevex.I2cStudio.DataEditControl();
			this.contextMenuEdit = new System.Windows.Forms.ContextMenu();
			this.grpMsgFile = new System.Windows.Forms.GroupBox();
			this.txtMsgFile = new System.Windows.Forms.TextBox();
			this.btnMsgFile = new System.Windows.Forms.Button();
			this.lblMsgFile = new System.Windows.Forms.Label();
			this.rdoMsgFileBin = new System.Windows.Forms.RadioButton();
			this.rdoMsgFileHex = new System.Windows.Forms.RadioButton();
			this.rdoMsgFileIHex = new System.Windows.Forms.RadioButton();
			this.pnlTabViewCompWarning = new System.Windows.Forms.Panel();
			this.txtMsgWarning = new System.Windows.Forms.RichTextBox();
			this.lblMsgWarning = new System.Windows.Forms.Label();
			this.pnlTabViewView = new System.Windows.Forms.Panel();
			this.txtViewAddress = new brabevex.I2cStudio.I2cAddressInputControl();
			this.lblViewStatusDesc = new System.Windows.Forms.Label();
			this.lblViewStatus = new System.Windows.Forms.Label();
			this.grpViewProt = new System.Windows.Forms.GroupBox();
			this.grpViewTrans = new System.Windows.Forms.GroupBox();
			this.txtViewTransSent = new System.Windows.Forms.TextBox();
			this.lblViewTransSent = new System.Windows.Forms.Label();
			this.txtViewTransExp = new System.Windows.Forms.TextBox();
			this.lblViewTransExp = new System.Windows.Forms.Label();
			this.decViewTx = new brabevex.I2cStudio.DataEditControl();
			this.contextMenuView = new System.Windows.Forms.ContextMenu();
			this.lblViewDec = new System.Windows.Forms.Label();
			this.pnlViewDir = new System.Windows.Forms.Panel();
			this.rdoViewTx = new System.Windows.Forms.RadioButton();
			this.rdoViewRx = new System.Windows.Forms.RadioButton();
			this.txtViewName = new System.Windows.Forms.TextBox();
			this.lblViewName = new System.Windows.Forms.Label();
			this.lblViewAddress = new System.Windows.Forms.Label();
			this.lblViewDir = new System.Windows.Forms.Label();
			this.txtViewSave = new System.Windows.Forms.TextBox();
			this.btnViewSave = new System.Windows.Forms.Button();
			this.dlgViewSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.cxtMenuCut = new System.Windows.Forms.MenuItem();
			this.cxtMenuCopy = new System.Windows.Forms.MenuItem();
			this.cxtMenuPaste = new System.Windows.Forms.MenuItem();
			this.tabViewI2cComposer.SuspendLayout();
			this.tabViewI2cViewer.SuspendLayout();
			this.pnlTabViewComp.SuspendLayout();
			this.grpMsgRx.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMsgReceive)).BeginInit();
			this.pnlTabViewDir.SuspendLayout();
			this.grpMsgTx.SuspendLayout();
			this.pnlTabViewView.SuspendLayout();
			this.grpViewProt.SuspendLayout();
			this.grpViewTrans.SuspendLayout();
			this.pnlViewDir.SuspendLayout();
			// 
			// tabViewI2cComposer
			// 
			this.tabViewI2cComposer.Controls.Add(this.pnlTabViewComp);
			this.tabViewI2cComposer.Location = new System.Drawing.Point(0, 0);
			this.tabViewI2cComposer.Name = "tabViewI2cComposer";
			this.tabViewI2cComposer.Size = new System.Drawing.Size(360, 375);
			this.tabViewI2cComposer.TabIndex = 0;
			this.tabViewI2cComposer.Title = "Composer";
			// 
			// pnlTabViewComp
			// 
			this.pnlTabViewComp.AutoScroll = true;
			this.pnlTabViewComp.Controls.Add(this.pnlTabViewCompData);
			this.pnlTabViewComp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTabViewComp.Name = "pnlTabViewComp";
			this.pnlTabViewComp.Location = new System.Drawing.Point(0, 0);
			this.pnlTabViewComp.TabStop = false;
			// 
			// pnlTabViewCompData
			// 
			this.pnlTabViewCompData.Controls.Add(this.lblMsgName);
			this.pnlTabViewCompData.Controls.Add(this.txtMsgName);
			this.pnlTabViewCompData.Controls.Add(this.lblMsgAddress);
			this.pnlTabViewCompData.Controls.Add(this.txtMsgAddress);
			this.pnlTabViewCompData.Controls.Add(this.lblMsgDir);
			this.pnlTabViewCompData.Controls.Add(this.pnlTabViewDir);
			this.pnlTabViewCompData.Controls.Add(this.grpMsgRx);
			this.pnlTabViewCompData.Controls.Add(this.grpMsgTx);
			this.pnlTabViewCompData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTabViewCompData.Location = new System.Drawing.Point(0, 0);
			this.pnlTabViewCompData.Name = "pnlTabViewComp";
			this.pnlTabViewCompData.Size = new System.Drawing.Size(360, 346);
			this.pnlTabViewCompData.TabStop = false;
			this.pnlTabViewCompData.SizeChanged += new System.EventHandler(this.pnlTabViewComp_SizeChanged);
			// 
			// lblMsgName
			// 
			this.lblMsgName.Location = new System.Drawing.Point(8, 7);
			this.lblMsgName.Name = "lblMsgName";
			this.lblMsgName.Size = new System.Drawing.Size(40, 14);
			this.lblMsgName.TabIndex = 30;
			this.lblMsgName.Text = "Name";
			this.lblMsgName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMsgName
			// 
			this.txtMsgName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.txtMsgName.Location = new System.Drawing.Point(64, 5);
			this.txtMsgName.Name = "txtMsgName";
			this.txtMsgName.Size = new System.Drawing.Size(293, 21);
			this.txtMsgName.TabIndex = 9;
			this.txtMsgName.Text = "";
			this.txtMsgName.TextChanged += new System.EventHandler(this.txtMsgName_TextChanged);
			// 
			// lblMsgAddress
			// 
			this.lblMsgAddress.Location = new System.Drawing.Point(8, 33);
			this.lblMsgAddress.Name = "lblMsgAddress";
			this.lblMsgAddress.Size = new System.Drawing.Size(48, 16);
			this.lblMsgAddress.TabIndex = 14;
			this.lblMsgAddress.Text = "Address";
			this.lblMsgAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMsgAddress
			// 
			this.txtMsgAddress.Location = new System.Drawing.Point(64, 30);
			this.txtMsgAddress.Name = "txtMsgAddress";
			this.txtMsgAddress.Size = new System.Drawing.Size(140, 21);
			this.txtMsgAddress.TabIndex = 10;
			this.txtMsgAddress.Text = "";
			this.txtMsgAddress.I2cAddressInputChanged += new brabevex.I2cStudio.I2cAddressInputEventHandler(this.txtMsgAddress_I2cAddressInputChanged);
			// 
			// lblMsgDir
			// 
			this.lblMsgDir.Location = new System.Drawing.Point(8, 58);
			this.lblMsgDir.Name = "lblMsgDir";
			this.lblMsgDir.Size = new System.Drawing.Size(56, 16);
			this.lblMsgDir.TabIndex = 12;
			this.lblMsgDir.Text = "Direction";
			this.lblMsgDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlTabViewDir
			// 
			this.pnlTabViewDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.pnlTabViewDir.Controls.Add(this.rdoMsgTx);
			this.pnlTabViewDir.Controls.Add(this.rdoMsgRx);
			this.pnlTabViewDir.Location = new System.Drawing.Point(64, 56);
			this.pnlTabViewDir.Name = "pnlTabViewDir";
			this.pnlTabViewDir.Size = new System.Drawing.Size(293, 24);
			this.pnlTabViewDir.TabIndex = 12;
			// 
			// rdoMsgTx
			// 
			this.rdoMsgTx.Location = new System.Drawing.Point(72, 0);
			this.rdoMsgTx.Name = "rdoMsgTx";
			this.rdoMsgTx.Size = new System.Drawing.Size(72, 24);
			this.rdoMsgTx.TabIndex = 14;
			this.rdoMsgTx.Text = "Transmit";
			this.rdoMsgTx.CheckedChanged += new System.EventHandler(this.rdoMsgTx_CheckedChanged);
			// 
			// rdoMsgRx
			// 
			this.rdoMsgRx.Checked = true;
			this.rdoMsgRx.Location = new System.Drawing.Point(0, 0);
			this.rdoMsgRx.Name = "rdoMsgRx";
			this.rdoMsgRx.Size = new System.Drawing.Size(72, 24);
			this.rdoMsgRx.TabIndex = 13;
			this.rdoMsgRx.TabStop = true;
			this.rdoMsgRx.Text = "Receive";
			this.rdoMsgRx.CheckedChanged += new System.EventHandler(this.rdoMsgRx_CheckedChanged);
			// 
			// grpMsgRx
			// 
			this.grpMsgRx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.grpMsgRx.Controls.Add(this.lblMsgRx);
			this.grpMsgRx.Controls.Add(this.nudMsgReceive);
			this.grpMsgRx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpMsgRx.Location = new System.Drawing.Point(8, 80);
			this.grpMsgRx.Name = "grpMsgRx";
			this.grpMsgRx.Size = new System.Drawing.Size(349, 40);
			this.grpMsgRx.TabIndex = 22;
			this.grpMsgRx.TabStop = false;
			this.grpMsgRx.Text = "Receive";
			// 
			// lblMsgRx
			// 
			this.lblMsgRx.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMsgRx.Location = new System.Drawing.Point(3, 17);
			this.lblMsgRx.Name = "lblMsgRx";
			this.lblMsgRx.Size = new System.Drawing.Size(93, 20);
			this.lblMsgRx.TabIndex = 0;
			this.lblMsgRx.Text = "Number of bytes";
			// 
			// nudMsgReceive
			// 
			this.nudMsgReceive.Location = new System.Drawing.Point(96, 14);
			this.nudMsgReceive.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nudMsgReceive.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMsgReceive.Name = "nudMsgReceive";
			this.nudMsgReceive.Size = new System.Drawing.Size(72, 21);
			this.nudMsgReceive.TabIndex = 15;
			this.nudMsgReceive.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMsgReceive.TextChanged += new System.EventHandler(this.nudMsgReceive_TextChanged);
			this.nudMsgReceive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudMsgReceive_ValueChanged);
			this.nudMsgReceive.ValueChanged += new System.EventHandler(this.nudMsgReceive_ValueChanged);
			this.nudMsgReceive.Leave += new System.EventHandler(this.nudMsgReceive_ValueChanged);
			// 
			// grpMsgTx
			// 
			this.grpMsgTx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpMsgTx.Controls.Add(this.decMsgTransmit);
			this.grpMsgTx.Controls.Add(this.grpMsgFile);
			this.grpMsgTx.Enabled = false;
			this.grpMsgFile.Enabled = false;
			this.grpMsgTx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpMsgTx.Location = new System.Drawing.Point(8, 125);
			this.grpMsgTx.Name = "grpMsgTx";
			this.grpMsgTx.Size = new System.Drawing.Size(349, 213);
			this.grpMsgTx.TabIndex = 23;
			this.grpMsgTx.TabStop = false;
			this.grpMsgTx.Text = "Transmit";
			// 
			// decMsgTransmit
			// 
			this.decMsgTransmit.AcceptsTab = true;
			this.decMsgTransmit.AddressFormat = brabevex.I2cStudio.DataEditControl.AddressFormats.AddressNone;
			this.decMsgTransmit.AddressMode = brabevex.I2cStudio.DataEditControl.AddressModes.Address7Bit;
			this.decMsgTransmit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.decMsgTransmit.AutoWordSelection = true;
			this.decMsgTransmit.ContextMenu = this.contextMenuEdit;
			this.decMsgTransmit.Cursor = System.Windows.Forms.Cursors.Default;
			this.decMsgTransmit.DataArray = new int[0];
			this.decMsgTransmit.DetectUrls = false;
			this.decMsgTransmit.DontCare = false;
			this.decMsgTransmit.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.decMsgTransmit.HideSelection = false;
			this.decMsgTransmit.Location = new System.Drawing.Point(8, 18);
			this.decMsgTransmit.MaxElements = 65536;
			this.decMsgTransmit.Name = "decMsgTransmit";
			this.decMsgTransmit.NumberMode = brabevex.I2cStudio.DataEditControl.NumberModes.NumHex;
			this.decMsgTransmit.NumberOfDigits = 2;
			this.decMsgTransmit.RightMargin = 332;
			this.decMsgTransmit.Size = new System.Drawing.Size(333, 116);
			this.decMsgTransmit.TabIndex = 17;
			this.decMsgTransmit.Text = "";
			this.decMsgTransmit.WordWrap = false;
			this.decMsgTransmit.TextChanged += new System.EventHandler(this.decMsgTransmit_TextChanged);
			this.decMsgTransmit.MouseEnter += new System.EventHandler(this.enableCutPaste);
			// 
			// contextMenuEdit
			// 
			this.contextMenuEdit.Popup += new System.EventHandler(this.contextMenuEdit_Popup);
			// 
			// grpMsgFile
			// 
			this.grpMsgFile.Controls.Add(this.btnMsgFile);
			this.grpMsgFile.Controls.Add(this.txtMsgFile);
			this.grpMsgFile.Controls.Add(this.lblMsgFile);
			this.grpMsgFile.Controls.Add(this.rdoMsgFileBin);
			this.grpMsgFile.Controls.Add(this.rdoMsgFileHex);
			this.grpMsgFile.Controls.Add(this.rdoMsgFileIHex);
			this.grpMsgFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpMsgFile.Location = new System.Drawing.Point(8, 138);
			this.grpMsgFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpMsgFile.Name = "grpMsgFile";
			this.grpMsgFile.Size = new System.Drawing.Size(334, 66);
			this.grpMsgFile.TabStop = false;
			this.grpMsgFile.Text = "Append File";
			// 
			// btnMsgFile
			// 
			this.btnMsgFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnMsgFile.Location = new System.Drawing.Point(6, 16);
			this.btnMsgFile.Name = "btnMsgFile";
			this.btnMsgFile.Size = new System.Drawing.Size(70, 21);
			this.btnMsgFile.TabIndex = 16;
			this.btnMsgFile.Text = "&Select File..";
			this.btnMsgFile.Click += new System.EventHandler(this.btnMsgFile_Click);
			// 
			// txtMsgFile
			// 
			this.txtMsgFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMsgFile.Location = new System.Drawing.Point(84, 17);
			this.txtMsgFile.Name = "txtMsgFile";
			this.txtMsgFile.Size = new System.Drawing.Size(292, 21);
			this.txtMsgFile.TabIndex = 16;
			this.txtMsgFile.Text = "";
			this.txtMsgFile.TextChanged += new System.EventHandler(this.txtMsgFile_TextChanged);
			// 
			// lblMsgFile
			// 
			this.lblMsgFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblMsgFile.Location = new System.Drawing.Point(6, 46);
			this.lblMsgFile.Name = "lblMsgFile";
			this.lblMsgFile.Size = new System.Drawing.Size(70, 16);
			this.lblMsgFile.TabStop = false;
			this.lblMsgFile.Text = "File Type";
			// 
			// rdoMsgFileBin
			// 
			this.rdoMsgFileBin.Location = new System.Drawing.Point(84, 44);
			this.rdoMsgFileBin.Checked = true;
			this.rdoMsgFileBin.Size = new System.Drawing.Size(56, 18);
			this.rdoMsgFileBin.Name = "rdoMsgFileBin";
			this.rdoMsgFileBin.Text = "Binary";
			this.rdoMsgFileBin.CheckedChanged += new System.EventHandler(this.rdoMsgFileAll_CheckedChanged);
			// 
			// rdoMsgFileHex
			// 
			this.rdoMsgFileHex.Location = new System.Drawing.Point(140, 44);
			this.rdoMsgFileHex.Checked = false;
			this.rdoMsgFileHex.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rdoMsgFileHex.Size = new System.Drawing.Size(74, 18);
			this.rdoMsgFileHex.Name = "rdoMsgFileHex";
			this.rdoMsgFileHex.Text = "ASCII Hex";
			this.rdoMsgFileHex.CheckedChanged += new System.EventHandler(this.rdoMsgFileAll_CheckedChanged);
			// 
			// rdoMsgFileIHex
			// 
			this.rdoMsgFileIHex.Location = new System.Drawing.Point(214, 44);
			this.rdoMsgFileIHex.Checked = false;
			this.rdoMsgFileIHex.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rdoMsgFileIHex.Size = new System.Drawing.Size(68, 18);
			this.rdoMsgFileIHex.Name = "rdoMsgFileIHex";
			this.rdoMsgFileIHex.Text = "Intel Hex";
			this.rdoMsgFileIHex.CheckedChanged += new System.EventHandler(this.rdoMsgFileAll_CheckedChanged);
			// 
			// splitterData
			// 
			this.splitterData.BorderStyle = BorderStyle.None;
			this.splitterData.Dock = DockStyle.Top;
			this.splitterData.Location = new System.Drawing.Point(0, 332);
			this.splitterData.Name = "splitterData";
			this.splitterData.Size = new System.Drawing.Size(349, 3);
			this.splitterData.MinSize = 262;
			this.splitterData.TabStop = false;
			// 
			// pnlTabViewCompWarning
			// 
			this.pnlTabViewCompWarning.Visible = false;
			this.pnlTabViewCompWarning.Controls.Add(this.lblMsgWarning);
			this.pnlTabViewCompWarning.Controls.Add(this.txtMsgWarning);
			this.pnlTabViewCompWarning.Location = new System.Drawing.Point(0, 338);
			this.pnlTabViewCompWarning.Name = "pnlTabViewComp";
			this.pnlTabViewCompWarning.Size = new System.Drawing.Size(349, 70);
			this.pnlTabViewCompWarning.TabStop = false;
			// 
			// lblMsgWarning
			// 
			this.lblMsgWarning.Location = new System.Drawing.Point(8, 2);
			this.lblMsgWarning.Name = "lblSmbMsgViewWarning";
			this.lblMsgWarning.Size = new System.Drawing.Size(120, 16);
			this.lblMsgWarning.TabStop = false;
			this.lblMsgWarning.Text = "Warnings";
			// 
			// txtMsgWarning
			// 
			this.txtMsgWarning.AcceptsTab = false;
			this.txtMsgWarning.AllowDrop = false;
			this.txtMsgWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMsgWarning.Cursor = (System.Windows.Forms.Cursor)null;
			this.txtMsgWarning.WordWrap = true;
			this.txtMsgWarning.Multiline = true;
			this.txtMsgWarning.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtMsgWarning.Location = new System.Drawing.Point(8, 18);
			this.txtMsgWarning.Name = "txtMsgWarning";
			this.txtMsgWarning.ReadOnly = true;
			this.txtMsgWarning.Size = new System.Drawing.Size(333, 48);
			this.txtMsgWarning.TabStop = false;
			// 
			// tabViewI2cViewer
			// 
			this.tabViewI2cViewer.Controls.Add(this.pnlTabViewView);
			this.tabViewI2cViewer.Location = new System.Drawing.Point(0, 0);
			this.tabViewI2cViewer.Name = "tabViewI2cViewer";
			this.tabViewI2cViewer.Selected = false;
			this.tabViewI2cViewer.Size = new System.Drawing.Size(360, 375);
			this.tabViewI2cViewer.TabIndex = 1;
			this.tabViewI2cViewer.Title = "Viewer";
			// 
			// pnlTabViewView
			// 
			this.pnlTabViewView.Controls.Add(this.txtViewAddress);
			this.pnlTabViewView.Controls.Add(this.lblViewStatusDesc);
			this.pnlTabViewView.Controls.Add(this.lblViewStatus);
			this.pnlTabViewView.Controls.Add(this.grpViewProt);
			this.pnlTabViewView.Controls.Add(this.pnlViewDir);
			this.pnlTabViewView.Controls.Add(this.txtViewName);
			this.pnlTabViewView.Controls.Add(this.lblViewName);
			this.pnlTabViewView.Controls.Add(this.lblViewAddress);
			this.pnlTabViewView.Controls.Add(this.lblViewDir);
			this.pnlTabViewView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTabViewView.Location = new System.Drawing.Point(0, 0);
			this.pnlTabViewView.Name = "pnlTabViewView";
			this.pnlTabViewView.Size = new System.Drawing.Size(360, 375);
			this.pnlTabViewView.TabIndex = 27;
			this.pnlTabViewView.SizeChanged += new System.EventHandler(this.pnlTabViewView_SizeChanged);
			// 
			// txtViewAddress
			// 
			this.txtViewAddress.Location = new System.Drawing.Point(64, 30);
			this.txtViewAddress.Name = "txtViewAddress";
			this.txtViewAddress.ReadOnly = true;
			this.txtViewAddress.Size = new System.Drawing.Size(160, 21);
			this.txtViewAddress.TabIndex = 15;
			this.txtViewAddress.Text = "";
			// 
			// lblViewStatusDesc
			// 
			this.lblViewStatusDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.lblViewStatusDesc.Location = new System.Drawing.Point(64, 78);
			this.lblViewStatusDesc.Name = "lblViewStatusDesc";
			this.lblViewStatusDesc.Size = new System.Drawing.Size(290, 18);
			this.lblViewStatusDesc.BackColor = System.Drawing.Color.White;
			this.lblViewStatusDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblViewStatusDesc.TabIndex = 24;
			this.lblViewStatusDesc.Text = "Unknown";
			// 
			// lblViewStatus
			// 
			this.lblViewStatus.Location = new System.Drawing.Point(8, 78);
			this.lblViewStatus.Name = "lblViewStatus";
			this.lblViewStatus.Size = new System.Drawing.Size(60, 18);
			this.lblViewStatus.BackColor = System.Drawing.Color.White;
			this.lblViewStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblViewStatus.TabIndex = 23;
			this.lblViewStatus.Text = "Status";
			// 
			// grpViewProt
			// 
			this.grpViewProt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpViewProt.Controls.Add(this.grpViewTrans);
			this.grpViewProt.Controls.Add(this.lblViewDec);
			this.grpViewProt.Controls.Add(this.decViewTx);
			this.grpViewProt.Controls.Add(this.txtViewSave);
			this.grpViewProt.Controls.Add(this.btnViewSave);
			this.grpViewProt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpViewProt.Location = new System.Drawing.Point(8, 104);
			this.grpViewProt.Name = "grpViewProt";
			this.grpViewProt.Size = new System.Drawing.Size(348, 266);
			this.grpViewProt.TabIndex = 22;
			this.grpViewProt.TabStop = false;
			this.grpViewProt.Text = "Transmission Log";
			// 
			// txtViewSave
			// 
			this.txtViewSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtViewSave.Location = new System.Drawing.Point(112, 238);
			this.txtViewSave.Name = "txtViewSave";
			this.txtViewSave.ReadOnly = true;
			this.txtViewSave.Size = new System.Drawing.Size(227, 21);
			this.txtViewSave.TabIndex = 9;
			this.txtViewSave.Text = "";
			// 
			// btnViewSave
			// 
			this.btnViewSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnViewSave.Location = new System.Drawing.Point(8, 238);
			this.btnViewSave.Name = "btnViewSave";
			this.btnViewSave.Size = new System.Drawing.Size(96, 21);
			this.btnViewSave.TabIndex = 8;
			this.btnViewSave.Text = "&Save Data As...";
			this.btnViewSave.Click += new System.EventHandler(this.btnViewSave_Click);
			// 
			// grpViewTrans
			// 
			this.grpViewTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.grpViewTrans.Controls.Add(this.txtViewTransSent);
			this.grpViewTrans.Controls.Add(this.lblViewTransSent);
			this.grpViewTrans.Controls.Add(this.txtViewTransExp);
			this.grpViewTrans.Controls.Add(this.lblViewTransExp);
			this.grpViewTrans.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpViewTrans.Location = new System.Drawing.Point(8, 15);
			this.grpViewTrans.Name = "grpViewTrans";
			this.grpViewTrans.Size = new System.Drawing.Size(332, 71);
			this.grpViewTrans.TabIndex = 5;
			this.grpViewTrans.TabStop = false;
			this.grpViewTrans.Text = "Received";
			// 
			// txtViewTransExp
			// 
			this.txtViewTransExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.txtViewTransExp.Location = new System.Drawing.Point(104, 16);
			this.txtViewTransExp.Name = "txtViewTransExp";
			this.txtViewTransExp.ReadOnly = true;
			this.txtViewTransExp.Size = new System.Drawing.Size(220, 21);
			this.txtViewTransExp.TabIndex = 1;
			this.txtViewTransExp.Text = "";
			// 
			// lblViewTransExp
			// 
			this.lblViewTransExp.Location = new System.Drawing.Point(8, 18);
			this.lblViewTransExp.Name = "lblViewTransExp";
			this.lblViewTransExp.Size = new System.Drawing.Size(96, 18);
			this.lblViewTransExp.TabIndex = 0;
			this.lblViewTransExp.Text = "Bytes requested";
			this.lblViewTransExp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtViewTransSent
			// 
			this.txtViewTransSent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.txtViewTransSent.Location = new System.Drawing.Point(104, 40);
			this.txtViewTransSent.Name = "txtViewTransSent";
			this.txtViewTransSent.ReadOnly = true;
			this.txtViewTransSent.Size = new System.Drawing.Size(220, 21);
			this.txtViewTransSent.TabIndex = 3;
			this.txtViewTransSent.Text = "";
			// 
			// lblViewTransSent
			// 
			this.lblViewTransSent.Location = new System.Drawing.Point(8, 42);
			this.lblViewTransSent.Name = "lblViewTransSent";
			this.lblViewTransSent.Size = new System.Drawing.Size(96, 18);
			this.lblViewTransSent.TabIndex = 2;
			this.lblViewTransSent.Text = "Bytes received";
			this.lblViewTransSent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblViewDec
			// 
			this.lblViewDec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.lblViewDec.Location = new System.Drawing.Point(8, 92);
			this.lblViewDec.Name = "lblViewDec";
			this.lblViewDec.Size = new System.Drawing.Size(325, 14);
			this.lblViewDec.TabIndex = 7;
			this.lblViewDec.Text = "Data";
			// 
			// decViewTx
			// 
			this.decViewTx.AcceptsTab = true;
			this.decViewTx.AddressFormat = brabevex.I2cStudio.DataEditControl.AddressFormats.AddressNone;
			this.decViewTx.AddressMode = brabevex.I2cStudio.DataEditControl.AddressModes.Address7Bit;
			this.decViewTx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.decViewTx.AutoWordSelection = true;
			this.decViewTx.ContextMenu = this.contextMenuView;
			this.decViewTx.Cursor = System.Windows.Forms.Cursors.Default;
			this.decViewTx.DataArray = new int[0];
			this.decViewTx.DetectUrls = false;
			this.decViewTx.DontCare = false;
			this.decViewTx.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.decViewTx.HideSelection = false;
			this.decViewTx.Location = new System.Drawing.Point(8, 106);
			this.decViewTx.MaxElements = 65536;
			this.decViewTx.MaxLength = 196608;
			this.decViewTx.Name = "decViewTx";
			this.decViewTx.NumberMode = brabevex.I2cStudio.DataEditControl.NumberModes.NumHex;
			this.decViewTx.NumberOfDigits = 2;
			this.decViewTx.ReadOnly = true;
			this.decViewTx.RightMargin = 332;
			this.decViewTx.Size = new System.Drawing.Size(331, 128);
			this.decViewTx.TabIndex = 4;
			this.decViewTx.Text = "";
			this.decViewTx.WordWrap = false;
			this.decViewTx.Leave += new System.EventHandler(this.OnIdle);
			this.decViewTx.MouseEnter += new System.EventHandler(this.disableCutPaste);
			this.decViewTx.Warning += new brabevex.I2cStudio.DataEditControl.WarningEventHandler(this.decMsgView_Warning);
			// 
			// contextMenuView
			// 
			this.contextMenuView.Popup += new System.EventHandler(this.contextMenuView_Popup);
			// 
			// pnlViewDir
			// 
			this.pnlViewDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.pnlViewDir.Controls.Add(this.rdoViewTx);
			this.pnlViewDir.Controls.Add(this.rdoViewRx);
			this.pnlViewDir.Enabled = false;
			this.pnlViewDir.Location = new System.Drawing.Point(64, 52);
			this.pnlViewDir.Name = "pnlViewDir";
			this.pnlViewDir.Size = new System.Drawing.Size(292, 24);
			this.pnlViewDir.TabIndex = 21;
			// 
			// rdoViewTx
			// 
			this.rdoViewTx.Enabled = false;
			this.rdoViewTx.Location = new System.Drawing.Point(72, 0);
			this.rdoViewTx.Name = "rdoViewTx";
			this.rdoViewTx.Size = new System.Drawing.Size(72, 24);
			this.rdoViewTx.TabIndex = 19;
			this.rdoViewTx.Text = "Transmit";
			// 
			// rdoViewRx
			// 
			this.rdoViewRx.Checked = true;
			this.rdoViewRx.Enabled = false;
			this.rdoViewRx.Location = new System.Drawing.Point(0, 0);
			this.rdoViewRx.Name = "rdoViewRx";
			this.rdoViewRx.Size = new System.Drawing.Size(72, 24);
			this.rdoViewRx.TabIndex = 20;
			this.rdoViewRx.TabStop = true;
			this.rdoViewRx.Text = "Receive";
			// 
			// txtViewName
			// 
			this.txtViewName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.txtViewName.Location = new System.Drawing.Point(64, 5);
			this.txtViewName.Name = "txtViewName";
			this.txtViewName.ReadOnly = true;
			this.txtViewName.Size = new System.Drawing.Size(292, 21);
			this.txtViewName.TabIndex = 17;
			this.txtViewName.Text = "";
			// 
			// lblViewName
			// 
			this.lblViewName.Location = new System.Drawing.Point(8, 7);
			this.lblViewName.Name = "lblViewName";
			this.lblViewName.Size = new System.Drawing.Size(40, 16);
			this.lblViewName.TabIndex = 16;
			this.lblViewName.Text = "Name";
			// 
			// lblViewAddress
			// 
			this.lblViewAddress.Location = new System.Drawing.Point(8, 33);
			this.lblViewAddress.Name = "lblViewAddress";
			this.lblViewAddress.Size = new System.Drawing.Size(48, 16);
			this.lblViewAddress.TabIndex = 14;
			this.lblViewAddress.Text = "Address";
			// 
			// lblViewDir
			// 
			this.lblViewDir.Location = new System.Drawing.Point(8, 56);
			this.lblViewDir.Name = "lblViewDir";
			this.lblViewDir.Size = new System.Drawing.Size(56, 16);
			this.lblViewDir.TabIndex = 12;
			this.lblViewDir.Text = "Direction";
			// 
			// dlgViewSaveFile
			// 
			this.dlgViewSaveFile.Filter = "ASCII Hex Files(*.hex)|*.hex|Binary Files(*.bin)|*.bin|All files (*.*)|*.*";
			this.dlgViewSaveFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgViewSaveFile_FileOk);
			// 		
			// ~~~~~~~~~~~~~~~~~~~~~ Context Menu Items (For Edit) ~~~~~~~~~~
			// 
			this.cxtMenuCut.Index = -1;
			this.cxtMenuCut.Text = "Cut";
			this.cxtMenuCut.Click += new System.EventHandler(this.cxtMenuCut_Click);
			this.cxtMenuCopy.Index = -1;
			this.cxtMenuCopy.Text = "Copy";
			this.cxtMenuCopy.Click += new System.EventHandler(this.cxtMenuCopy_Click);
			this.cxtMenuPaste.Index = -1;
			this.cxtMenuPaste.Text = "Paste";
			this.cxtMenuPaste.Click += new System.EventHandler(this.cxtMenuPaste_Click);
			// 
			// MasterDataI2cTabView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MasterDataI2cTabView";
			this.TabPages.Add(this.tabViewI2cComposer);
			this.TabPages.Add(this.tabViewI2cViewer);
			this.PositionTop = true;
			this.SelectedIndex = 0;
			this.SelectedTab = this.tabViewI2cComposer;
			this.IDEPixelArea = false;
			this.InsetBorderPagesOnly = true;
			this.Size = new System.Drawing.Size(360, 400);
			this.SelectionChanging += new System.EventHandler(this.MasterDataI2cTabView_SelectionChanging);
			this.SelectionChanged += new System.EventHandler(this.MasterDataI2cTabView_SelectionChanged);
			this.tabViewI2cComposer.ResumeLayout(false);
			this.tabViewI2cViewer.ResumeLayout(false);
			this.pnlTabViewComp.ResumeLayout(false);
			this.grpMsgRx.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudMsgReceive)).EndInit();
			this.pnlTabViewDir.ResumeLayout(false);
			this.grpMsgTx.ResumeLayout(false);
			this.pnlTabViewView.ResumeLayout(false);
			this.grpViewProt.ResumeLayout(false);
			this.grpViewTrans.ResumeLayout(false);
			this.pnlViewDir.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// The tree view supplies the selected node to the name, address and selection handlers.
		/// mdc receives the dirty flag that the change handlers set.
		/// </summary>
		public MasterDataI2cTabView(MasterDataControl mdc, MasterDataTreeViewControl tvc)
		{
			this.m_treeview = tvc.GetTreeView();
			this.m_master_control = mdc;
			
			InitializeComponent();
			CreateToolTips();
		}

		/// <summary>
		/// Label and input share one string, so hovering either shows the same hint. The tooltip is
		/// created inside components, so Dispose releases it.
		/// </summary>
		private void CreateToolTips()
		{
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);

			this.toolTips.SetToolTip(this.btnMsgFile, "Append data from a file");
			this.toolTips.SetToolTip(this.btnViewSave, "Save received data to file");

			String MsgName = "Edit node label";
			toolTips.SetToolTip(this.lblMsgName, MsgName);
			toolTips.SetToolTip(this.txtMsgName, MsgName);

			String MsgAddress = "Edit I2C bus address of the slave";
			toolTips.SetToolTip(this.lblMsgAddress, MsgAddress);
			toolTips.SetToolTip(this.txtMsgAddress, MsgAddress);

			toolTips.SetToolTip(this.lblMsgDir, "Set I2C bus transfer direction");
			toolTips.SetToolTip(this.rdoMsgRx, "Host receives data from slave");
			toolTips.SetToolTip(this.rdoMsgTx, "Host transmits data to slave");

			String MsgRx = "Specify number of bytes\nto receive from slave";
			toolTips.SetToolTip(this.lblMsgRx, MsgRx);
			toolTips.SetToolTip(this.nudMsgReceive, MsgRx);

			toolTips.SetToolTip(this.lblMsgFile, "Specify input file format");
			String MsgFileType = "Set file format to ";
			toolTips.SetToolTip(this.rdoMsgFileBin, MsgFileType + "binary");
			toolTips.SetToolTip(this.rdoMsgFileHex, MsgFileType + "ASCII hex");
			toolTips.SetToolTip(this.rdoMsgFileIHex, MsgFileType + "Intel hex");
		}

		#region CommandClasses

		/// <summary>
		/// Does nothing in this view.
		/// </summary>
		public void TriggerMessageList()
		{
		}//TriggerMessageList
		/// <summary>
		/// The setter discards the assigned value, and there is no getter.
		/// </summary>
		public Board.BusTypes BusType { set {} }

		/// <summary>
		/// Setting true raises MasterDataFormChangedEvent on every assignment, even when the flag
		/// was already set. Setting false clears the flag without raising anything.
		/// </summary>
		public bool IsDocumentDirty 
		{ 
			get { return m_documentDirty; }
			set {m_documentDirty = value; if(m_documentDirty) this.OnMasterDataFormChangedEvent(EventArgs.Empty);}
		}
		
		/// <summary>
		/// Sets the flag directly, so unlike the IsDocumentDirty setter it does not notify
		/// MasterDataFormChangedEvent subscribers.
		/// </summary>
		public void MasterDataFormChanged(object sender, EventArgs e)
		{
			m_documentDirty = true;
		}

		public event EventHandler MasterDataFormChangedEvent;

		/// <summary>
		/// The null check covers the case where nothing has subscribed, so raising with no
		/// listeners is a no-op.
		/// </summary>
		private void OnMasterDataFormChangedEvent(EventArgs e)
		{
			if (this.MasterDataFormChangedEvent != null)
			{
				this.MasterDataFormChangedEvent(this, e);
			}
		}
		
		public event MasterDataSetSelectionEventHandler MasterDataSetSelectionEvent;

		/// <summary>
		/// Has no body, so selection requests sent to this view have no effect.
		/// OnMasterDataSetSelection raises the event outward.
		/// </summary>
		public void MasterDataSetSelection(object sender, MasterDataSelectionEventArgs e)
		{
		}

		private void OnMasterDataSetSelection(MasterDataSelectionEventArgs e)
		{
			if (this.MasterDataSetSelectionEvent != null)
			{
				this.MasterDataSetSelectionEvent(this, e);
			}
		}

		public event MasterDataGetSelectionEventHandler MasterDataGetSelectionEvent;

		// return true when treeview is selected and right form is in view
		// the "Master Data"-node is selected in treeview, or form is empty
		public void MasterDataGetSelection(object sender, MasterDataSelectionEventArgs e)
		{
			// Any other selection target returns without touching e.IsValid. For MASTER_VOID or
			// MASTER_TABVIEW, the composer form is saved whichever tab is showing.
			if ((e.GetSelectionTarget() != MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_VOID) && 
				(e.GetSelectionTarget() != MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW))
			{
				return;
			}
			else 
			{
				// GetForm returns true for a null or non-I2C node, so e.IsValid becomes false only
				// when a message leaf's data fails to save.
				MyTreeNode node = e.GetSelectedNode();
				if (!this.GetForm(node))
					e.IsValid = false;
			}
		}

		protected void OnMasterDataGetSelection(MasterDataSelectionEventArgs e)
		{
			if (this.MasterDataGetSelectionEvent != null)
			{
				this.MasterDataGetSelectionEvent(this, e);
			}
		}
		#endregion
				#region Methods
		/// <summary>
		/// Only the composer editor is emptied. The viewer editor and all other composer fields
		/// keep their contents.
		/// </summary>
		public override void Clear()
		{
			this.decMsgTransmit.Clear();
		}//Clear

		/// <summary>
		/// Assigns form entry data to node corresponding to selected tab
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool GetForm(TreeNode node)
		{
			// Drives the finally block even on the early returns. For example, the missing-node
			// return leaves this true, so finally clears both change flags and any pending edits
			// are dropped without being written.
			bool no_error = true;
			
			try
			{
				// A missing or non-I2C node counts as success, so a tab switch is not blocked;
				// only a warning is logged.
				if (node == null || !(node is MsgI2cLeaf))
				{
					addComposerWarning("Missing node or node with wrong type.");
					return true;
				}
				// Runs before the change check, so invalid editor text blocks saving even when no
				// change flag is set.
				if (!this.decMsgTransmit.ValidateData())
				{
					addComposerWarning("Invalid or incomplete data found in composer editor. Please fix.");
					// Moves the caret into the editor so the user lands on the faulty text. The
					// finally block keeps both change flags set.
					this.decMsgTransmit.Focus();
					no_error = false;
					return false;
				}
				if (bMsgCompFormChanged)
				{
					MsgI2cLeaf leaf = node as MsgI2cLeaf;
					if (leaf == null)
					{
						addComposerWarning("Missing node or node with wrong type.");
						return true;
					}
					
					// The node images are reset only when the form was edited since the last
					// successful save.
					if (this.bFormDataValid == false)
					{
						leaf.ResetImageIndex();
						leaf.ResetSelectedImageIndex();
					}
					
					// The leaf receives the object returned by Clone(), not the input control's
					// own address instance.
					leaf.Address = this.txtMsgAddress.GetI2cAddress().Clone() as I2cAddress;
					// The spin box keeps Value between 1 and Maximum, so the cast to uint gets a
					// positive whole number.
					leaf.CountRx = (uint)nudMsgReceive.Value;
					leaf.File = txtMsgFile.Text;
					// File type radios map as follows: ASCII Hex to HEXADECIMAL, Intel Hex to
					// INTEL_HEX, and anything else, including Binary, to BINARY.
					if (rdoMsgFileHex.Checked)
						leaf.FileType = EFileType.HEXADECIMAL;
					else	if (rdoMsgFileIHex.Checked)
						leaf.FileType = EFileType.INTEL_HEX;
					else
						leaf.FileType = EFileType.BINARY;
					// Direction is taken from the Receive radio alone; Transmit is treated as its
					// opposite.
					leaf.IsReadAccess = rdoMsgRx.Checked;
					// CountRx came from the spin box, so this range check can only fire if the box
					// held a value outside its own limits; the clamped value is written back and
					// the node is unchecked and marked uninitialised.
					if (leaf.CountRx < nudMsgReceive.Minimum || 
						leaf.CountRx > nudMsgReceive.Maximum)
					{
						Win32.Beep();
						leaf.CountRx = (leaf.CountRx < nudMsgReceive.Minimum) ?
							(uint)nudMsgReceive.Minimum :
							(uint)nudMsgReceive.Maximum;
						nudMsgReceive.Value = leaf.CountRx;
						node.Checked = false;
						leaf.IsInitialized = false;
						addComposerWarning("Number of data bytes to receive exceeds limit.");
					}
					else
						leaf.CountRx =(uint)nudMsgReceive.Value;

					// Transmit data and the file size are read only when the editor, file name or
					// file type changed since the last successful save.
					if (bDataChanged)
					{
						// intCount is the number of elements the editor holds. intFileLen is the
						// byte size of the append file, and it stays 0 when no file name is set.
						int intCount = this.decMsgTransmit.NumberOfElements;
						int intFileLen = 0;
						
						// A null or empty file name skips the existence check entirely.
						if (leaf.File != null && leaf.File.Length > 0)
						{
							FileInfo fifo = null;
							try
							{
								fifo = new FileInfo(leaf.File);
							}
							catch (IOException ioe)
							{
								Framework.ExceptionHandler(ioe, "Error openning file \"" + leaf.File + "\"", "MasterDataI2cTabView", "GetForm()", Framework.EExceptionPriority.NORMAL);
							}

							// A non-empty name of a file that does not exist throws
							// FileNotFoundException, which is caught below and turned into a
							// warning, so the update stops here.
							if (fifo.Exists)
							{
								intFileLen = (int)fifo.Length;
							}
							else
							{
								FileNotFoundException fnfe = new FileNotFoundException("File not found", leaf.File);
								fnfe.Source = "MasterDataI2cTabView.GetForm()";
								throw fnfe;
							}
						}
						// intCount and intFileLen are both int, so the sum cannot exceed
						// int.MaxValue unless the addition overflows; with unchecked arithmetic an
						// overflow gives a negative sum, so this test does not fire.
						if (	leaf.FileType == EFileType.BINARY && 
							(intCount + intFileLen) > int.MaxValue)
						{
							addComposerWarning("Number of data values exceeds limit.");
							no_error = false;
						}
						else
						{
							// The leaf's byte list is rebuilt from the editor contents each time
							// rather than merged with earlier data.
							if (leaf.Data == null) // leaf never had any data before
								leaf.Data = new ArrayListByte();
							else	// leaf may have had previous data
								leaf.Data.Clear();
              
							// Each editor element goes through a (byte) cast. For example, an
							// editor showing 0A FF 10 yields the bytes 0x0A, 0xFF and 0x10 in that
							// order.
							for (int i = 0; i < intCount; i++)
							{
								int data = this.decMsgTransmit[i];
								// A negative editor element marks an entry that cannot be parsed.
								// DataBytesEdited keeps the bytes taken so far, and the exception
								// is caught below as a general error.
								if (data < 0)
								{
									no_error = false;
									leaf.DataBytesEdited = leaf.Data.Count;
									throw new FormatException("DataEdit: Invalid data format of item #" + i);
								}
								leaf.Data.Add((byte)data);
							}
						}
						// DataBytesEdited always equals the rebuilt list size, so RedrawText later
						// shows every byte that was saved here.
						leaf.DataBytesEdited = leaf.Data.Count;          
					}//if bDataChanged

					// A leaf is checked and marked initialised the first time it is saved without
					// a range error.
					if (!leaf.IsInitialized)
					{
						node.Checked = true;
						leaf.IsInitialized = true;
					}
					// The master control is marked dirty only when the form had changed, so an
					// unchanged save leaves the document state alone.
					m_master_control.IsDocumentDirty = true;
				}//if bMsgCompFormChanged
			}
			catch (FileNotFoundException fnfe)
			{
				// The same message goes both to the framework exception handler and to the
				// composer warning box.
				string message = "Input data file '" + fnfe.FileName + "' doesn't exist. Please supply a valid file name in  the 'Append File...' input field.";
				Framework.ExceptionHandler(new System.ApplicationException( message ), 
					"Master Warning",
					"MasterDataI2cTabView", "GetForm()", 
					Framework.EExceptionPriority.NORMAL);
				addComposerWarning("Input data file '" + fnfe.FileName + "' doesn't exist. Please supply a valid file name in  the 'Append File...' input field.");
				no_error = false;
			}
			catch (Exception e) 
			{
				// Also catches the FormatException thrown for an unparsable editor element,
				// appending its message after a line break.
				addComposerWarning("Error updating node params from current composer form.\n" + e.Message);
				no_error = false;
			}
			finally 
			{
				// Runs whether GetForm succeeded, failed or threw: on failure both change flags
				// stay set so the next call retries the full update, and bFormDataValid records
				// the outcome for the image reset at the next save.
				this.bMsgCompFormChanged = ! no_error;
				this.bDataChanged = ! no_error;
				this.bFormDataValid = no_error;
			}

			return no_error;
		}//GetForm
	 
		/// <summary>
		/// Assigns node data to form entry fields 
		/// </summary>
		public override void FillForm(TreeNode node)
		{
			// A null node leaves both pages untouched. An unknown selected tab throws
			// ArgumentException to the caller.
			if (node != null)
			{
				// Only the visible page is filled. The other page keeps stale contents until
				// SelectionChanged calls this again after the switch.
				if (this.SelectedTab.Equals(this.tabViewI2cComposer))
				{
					this.fillComposerForm(node);
				}
				else if (this.SelectedTab.Equals(this.tabViewI2cViewer))
				{
					this.fillViewerForm(node);
				}
				else
				{
					throw new ArgumentException("Cannot find form.");
				}
			}
		}
		/// <summary>
		/// user32 import that returns the minimum and maximum positions of the scroll bar chosen by
		/// nBar.
		/// </summary>
		[DllImport("user32", CharSet=CharSet.Auto)]
		public static extern bool GetScrollRange(IntPtr hWnd, int nBar, out int  lpMinPos, out int  lpMaxPos);
		/// <summary>
		/// Sequential layout gives the Win32 POINT shape, x then y as two ints. Because it is a
		/// class, it is marshalled as a pointer, which EM_SETSCROLLPOS expects in lParam.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class POINT
		{
			public POINT()
			{
			}
			public POINT(int x, int y)
			{
				this.x = x;
				this.y = y;
			}
			public int x;
			public int y;
		}//class POINT
		/// <summary>
		/// SendMessage overload whose lParam is a POINT. addComposerWarning uses it for
		/// EM_SETSCROLLPOS.
		/// </summary>
		[DllImport("user32", CharSet=CharSet.Auto)]
		public static extern IntPtr SendMessage(
			IntPtr hWnd,
			int msg,
			int wParam,
			POINT lParam);
		/// <summary>
		/// Appends one warning line and scrolls the box to it. GetForm, fillComposerForm and
		/// decMsgTransmit_Warning call it.
		/// </summary>
		private void addComposerWarning(string warning)
		{
			// Lines are separated with CRLF and the first warning gets no leading break.
			if (this.txtMsgWarning.Lines.Length > 0)
			{
				this.txtMsgWarning.AppendText("\r\n");
			}
			this.txtMsgWarning.AppendText(warning);
			int pmin, pmax;
			// Scrolls so the newest warning shows at the bottom: the position is the vertical
			// scroll maximum less the client height. For example, with a maximum of 120 and a
			// height of 48, the position is 72.
			GetScrollRange(this.txtMsgWarning.Handle, 1, out pmin, out pmax);
			SendMessage(this.txtMsgWarning.Handle, EM_SETSCROLLPOS, 0, new POINT(0, pmax - this.txtMsgWarning.ClientSize.Height) );
		}

		/// <summary>
		/// Assigns node data to the composer form entry fields
		/// </summary>
		private void fillComposerForm(TreeNode node)
		{
			try
			{
				// Set while the controls are loaded from the node, so the spin box handlers do not
				// mark the form changed; it is cleared again in finally.
				this.m_ignore_changes = true;
				// Earlier warnings are cleared, so the box only lists problems found for the node
				// being loaded.
				this.txtMsgWarning.Clear();
				// Paired with the ResumeLayout in finally, so layout is resumed even when loading
				// throws.
				this.pnlTabViewComp.SuspendLayout();
				if (node != null)
				{
					if (node is MsgI2cLeaf)
					{
						MsgI2cLeaf leaf = node as MsgI2cLeaf;
						// The controls are enabled first; the direction check further down then
						// disables whichever group does not apply.
						this.txtMsgAddress.Enabled = true;
						this.pnlTabViewDir.Enabled = true;
						this.grpMsgRx.Enabled = true;
						this.grpMsgTx.Enabled = true;
						this.txtMsgName.Text = leaf.Text;
						this.txtMsgFile.Text = leaf.File;
						// The input control is given the object returned by Clone() of the leaf's
						// address.
						this.txtMsgAddress.SetI2cAddress(leaf.Address.Clone() as I2cAddress);
						switch (leaf.FileType)
						{
							case EFileType.HEXADECIMAL:
								this.rdoMsgFileHex.Checked = true;
								break;
							case EFileType.INTEL_HEX:
								this.rdoMsgFileIHex.Checked = true;
								break;
							default:
								this.rdoMsgFileBin.Checked = true;
								break;
						}
						// When these assignments change the check state, the radio handlers run,
						// set the change flags and adjust the groups. The explicit group
						// assignments below settle the final enabled state.
						this.rdoMsgRx.Checked = leaf.IsReadAccess;
						this.rdoMsgTx.Checked = ! leaf.IsReadAccess;
						// A stored count above the current limit is clamped on the leaf itself,
						// because setting Value above Maximum would throw.
						if (leaf.CountRx > (uint)nudMsgReceive.Maximum)
						{
							leaf.CountRx = (uint)nudMsgReceive.Maximum;
						}
						// The value set here lies within the spin box limits because of the clamp
						// above. m_ignore_changes keeps the resulting ValueChanged from counting
						// as an edit.
						nudMsgReceive.Value = leaf.CountRx;
						if (leaf.IsReadAccess)
						{
							this.grpMsgRx.Enabled = true;
							this.grpMsgTx.Enabled = false;
						}
						else
						{
							this.grpMsgTx.Enabled = true;
							this.grpMsgRx.Enabled = false;
						}
						// The editor is only cleared when it holds elements, so an empty editor is
						// left as it is.
						if (this.decMsgTransmit.NumberOfElements > 0)
						{
							this.decMsgTransmit.Clear();
						}
						// When the leaf has no data list, the editor stays empty after the clear
						// above.
						if (leaf.Data != null)
						{
							// Warns about a transmit leaf that has no edited bytes and no file
							// name. A file name set to an empty string does not trigger this
							// warning.
							if (!leaf.IsReadAccess && leaf.File == null && leaf.DataBytesEdited == 0)
							{
								addComposerWarning("No data values supplied.");
							}
							try
							{
								// The editor is refilled only while the board thread of the owning
								// window is open. Any failure here, including an unexpected parent
								// type, is ignored.
								MasterFunctionWindow window = (MasterFunctionWindow)((Panel)this.m_master_control.Parent).Parent;
								if (!window.m_board_thread.Closed)
								{
									this.RedrawText(leaf);
								}
							}
							catch (Exception)
							{
							}
						}
					}
					else
					{
						this.txtMsgName.Text = node.Text;
					}
					// Loading any node marks the document dirty, even when nothing was edited.
					this.m_master_control.IsDocumentDirty = true;
				}
			}
			catch (Exception except)
			{
				// Reports the failure at NORMAL priority. The finally block still restores
				// m_ignore_changes and the layout.
				Framework.ExceptionHandler(except, "Master Error", "MasterDataI2cTabView", "fillComposerForm()", Framework.EExceptionPriority.NORMAL);
			}
			finally
			{
				// Runs even if loading failed, so the freshly filled form counts as matching the
				// node.
				this.bFormDataValid = true;
				this.m_ignore_changes = false;
				this.pnlTabViewComp.ResumeLayout();
			}
		}//fillComposerForm

		/// <summary>
		/// Assigns node result data to the viewer form entry fields
		/// </summary>
		private void fillViewerForm(TreeNode node)
		{
			try
			{
				if (node != null)
				{
					this.pnlTabViewView.SuspendLayout();
					if (node is MsgI2cLeaf)
					{
						MsgI2cLeaf leaf = node as MsgI2cLeaf;
						// Old viewer data is removed first, so a result with no bytes shows an
						// empty editor.
						if (this.decViewTx.NumberOfElements > 0)
						{
							this.decViewTx.Clear();
						}
						// The transfer details are shown only for a returned message whose result
						// is not DATA_NOT_SENT, VOID or ERROR. Any other result is shown in red,
						// OK in green.
						if (leaf.ReturnedMessage != null &&
							leaf.MasterResult != EMasterResult.DATA_NOT_SENT &&
							leaf.MasterResult != EMasterResult.VOID &&
							leaf.MasterResult != EMasterResult.ERROR)
						{
							// Filled from whichever message subtype is present and then used to
							// limit how many data bytes are shown.
							uint transferred = 0;
							MasterMessage message = leaf.ReturnedMessage;
							this.pnlViewDir.Enabled = true;
							this.grpViewProt.Enabled = true;
							if (leaf.MasterResult != EMasterResult.OK)
								this.lblViewStatusDesc.ForeColor = Color.Red;
							else
								this.lblViewStatusDesc.ForeColor = Color.Green;
							// The status text is the enum name of the result, coloured as
							// described above.
							this.lblViewStatusDesc.Text = leaf.MasterResult.ToString();
							this.txtViewName.Text = leaf.Text;
							// The address in the returned message is preferred, and the leaf's own
							// address is used when the message has none.
							if (!object.Equals(message.Address, null))
								this.txtViewAddress.SetI2cAddress(message.Address.Clone() as I2cAddress);
							else
								this.txtViewAddress.SetI2cAddress(leaf.Address.Clone() as I2cAddress);
							// The direction shown comes from the returned message type, not from
							// leaf.IsReadAccess.
							if (message is MasterMessageRx)
							{
								this.rdoViewRx.Checked = true;
								this.grpViewTrans.Text = "Received";
								this.lblViewTransExp.Text = "Bytes requested";
								this.lblViewTransSent.Text = "Bytes received";
								// Requested comes from the leaf's receive count, and received
								// comes from the returned message.
								this.txtViewTransExp.Text = leaf.CountRx.ToString();
								this.txtViewTransSent.Text = ((MasterMessageRx)message).BytesTransferred.ToString();
								this.lblViewDec.Text = "Data received";
								transferred = ((MasterMessageRx)message).BytesTransferred;
							}
							else
							{
								this.rdoViewRx.Checked = false;
								this.grpViewTrans.Text = "Transmitted";
								this.lblViewTransExp.Text = "Bytes scheduled";
								this.lblViewTransSent.Text = "Bytes transmitted";
								// Scheduled is the edited bytes plus DataFileLen. For example, 4
								// edited bytes and a 16-byte file show 20.
								if (leaf.Data != null)
									this.txtViewTransExp.Text = (leaf.Data.Count + leaf.DataFileLen).ToString();
								else
									this.txtViewTransExp.Text = leaf.DataFileLen.ToString();
								this.txtViewTransSent.Text = ((MasterMessageTx)message).BytesTransferred.ToString();
								this.lblViewDec.Text = "Data transmitted";
								transferred = ((MasterMessageTx)message).BytesTransferred;
							}
							// The view shows no more bytes than were transferred, no more than the
							// message holds, and no more than MaxElements of the editor (65536 as
							// set in InitializeComponent).
							int count = Math.Min((int)transferred, message.Data.Count);
							// For example, 70000 bytes transferred and held in the message are cut
							// to 65536, and the label reads "Data received (truncated)".
							if (count > this.decViewTx.MaxElements)
							{
								count = this.decViewTx.MaxElements;
								this.lblViewDec.Text += " (truncated)";
							}
							// With a count of zero, DataArray is not assigned, and the editor
							// stays cleared from above.
							if (count > 0)
							{
								int [] array = new int[count];
								for (int i = 0; i < count; i++)
								{
									array[i] = message.Data[i];
								}
								this.decViewTx.DataArray = array;
							}
							// The Transmit radio always shows the opposite of the Receive radio.
							this.rdoViewTx.Checked = ! this.rdoViewRx.Checked;
						}
						else
						{
							// Without a usable result, only the leaf's own name, address and
							// direction are shown, and the byte count boxes are blanked.
							this.txtViewName.Text = leaf.Text;
							this.txtViewAddress.SetI2cAddress(leaf.Address.Clone() as I2cAddress);
							if (leaf.IsReadAccess)
							{
								this.rdoViewRx.Checked = true;
								this.rdoViewTx.Checked = false;
								this.grpViewTrans.Text = "Received";
								this.lblViewTransExp.Text = "Bytes requested";
								this.lblViewTransSent.Text = "Bytes received";
							}
							else
							{
								this.rdoViewRx.Checked = false;
								this.rdoViewTx.Checked = true;
								this.grpViewTrans.Text = "Transmitted";
								this.lblViewTransExp.Text = "Bytes scheduled";
								this.lblViewTransSent.Text = "Bytes transmitted";
							}
							this.txtViewTransExp.Text = "";
							this.txtViewTransSent.Text = "";
							this.lblViewDec.Text = "Data";
							// DATA_NOT_SENT is shown in black as a neutral state, and every other
							// result reaching this branch is shown in red.
							if (leaf.MasterResult != EMasterResult.DATA_NOT_SENT)
							{
								this.lblViewStatusDesc.ForeColor = Color.Red;
								if (leaf.ReturnedMessage == null)
									this.lblViewStatusDesc.Text = "UNDEFINED (NO RESPONSE AVAILABLE)";
								else if (leaf.MasterResult == EMasterResult.VOID)
									this.lblViewStatusDesc.Text = "NOT SENT";
								else if (leaf.MasterResult == EMasterResult.ERROR)
									this.lblViewStatusDesc.Text = "BOARD ERROR";
								else
									this.lblViewStatusDesc.Text = leaf.MasterResult.ToString();
							}
							else
							{
								this.lblViewStatusDesc.ForeColor = Color.Black;
								this.lblViewStatusDesc.Text = EMasterResult.DATA_NOT_SENT.ToString();
							}
							// The log group is disabled, so the save button cannot be used for a
							// message that produced no data.
							this.grpViewProt.Enabled = false;
						}
					}
					else if (node is MsgNode)
					{
						// For a message node that is not an I2C leaf, the name stays and the
						// address, status and both editors are cleared. The direction radios are
						// left as they were.
						this.txtViewName.Text = node.Text;
						this.txtViewAddress.Text = "";
						this.lblViewStatusDesc.Text = "None";
						this.decMsgTransmit.Clear();
						if (this.decViewTx.NumberOfElements > 0)
						{
							this.decViewTx.Clear();
						}
						this.pnlViewDir.Enabled = false;
						this.grpViewProt.Enabled = false;
					}
				}
			}
			catch (Exception except)
			{
				// On failure the node gets image index 5 and is expanded before the error is
				// reported.
				node.ImageIndex = node.SelectedImageIndex = 5;
				// The failure is made visible in the tree before the framework handler reports it
				// at NORMAL priority.
				node.Expand();
				Framework.ExceptionHandler(except, "Master Error", "MasterDataI2cTabView", "fillViewerForm()", Framework.EExceptionPriority.NORMAL);
			}
			finally
			{
				// Runs for every outcome, including a null node.
				this.pnlTabViewView.ResumeLayout();
			}
		}//fillViewerForm
				
		/// <summary>
		/// True while OnIdle is registered on Application.Idle. Repeated size changes therefore add
		/// at most one idle handler.
		/// </summary>
		private bool idleSet = false;
		#region code
		/// <summary>
		/// Shows the edited data of the node in the transmit editor
		/// </summary>
		/// <param name="leaf"></param>
		private void RedrawText(MsgI2cLeaf leaf)
		{
			// The TextChanged handler is detached while data is loaded into the editor, so the
			// load does not mark the data as edited. It is attached again at the end.
			decMsgTransmit.TextChanged -= new EventHandler(this.decMsgTransmit_TextChanged);
			
			// Suspended around the reload and resumed before the TextChanged handler is attached
			// again.
			this.decMsgTransmit.SuspendLayout();
			
			// Only the first DataBytesEdited bytes of leaf.Data are shown.
			if (leaf.DataBytesEdited > 0)
			{
				try 
				{
					// DataArray takes ints, so each stored byte becomes a value from 0 to 255. If
					// DataBytesEdited exceeds the list size, indexing throws, the catch reports it
					// at HIGH priority, and the handler is still reattached.
					int [] array = new int[leaf.DataBytesEdited];
					for (int i = 0; i < leaf.DataBytesEdited; i++)
					{
						array[i]=leaf.Data[i];
					}
					decMsgTransmit.DataArray = array;
					
				}
				catch (Exception except) 
				{
					Framework.ExceptionHandler(except, 
						"Error in MasterDataI2cTabControl.RedrawText()", 
						"MasterDataI2cTabControl", 
						"private void RedrawText()",
						Framework.EExceptionPriority.HIGH);
				}
			}
			
			this.decMsgTransmit.ResumeLayout();
			
			decMsgTransmit.TextChanged += new EventHandler(this.decMsgTransmit_TextChanged);
		}//RedrawText
		#endregion



		#endregion
		#region EventHandlers
		
		#region ViewerTab

		private void rdoMsgTx_CheckedChanged(object sender, EventArgs e)
		{
			// The composer radios share one handler pattern: the checked direction enables its own
			// group and disables the other, and any change marks the form as changed and not yet
			// saved.
			this.grpMsgTx.Enabled = ((RadioButton)sender).Checked;
			this.grpMsgRx.Enabled = ! this.grpMsgTx.Enabled;
			// The Append File group follows the Transmit group.
			this.grpMsgFile.Enabled = this.grpMsgTx.Enabled;
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
		}

		/// <summary>
		/// Checking one direction radio unchecks the other, so a single click runs both handlers,
		/// and each marks the form changed.
		/// </summary>
		private void rdoMsgRx_CheckedChanged(object sender, EventArgs e)
		{
			this.grpMsgRx.Enabled = ((RadioButton)sender).Checked;
			this.grpMsgTx.Enabled = ! this.grpMsgRx.Enabled;
			this.grpMsgFile.Enabled = this.grpMsgRx.Enabled;
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
		}

		private void txtMsgName_TextChanged(object sender, EventArgs e)
		{
			// With no selected tree node, the typed name is neither applied nor counted as a
			// change.
			if (this.m_treeview.SelectedNode != null)
			{
				// The tree node label follows the name box as it is typed, with surrounding spaces
				// trimmed.
				this.m_treeview.SelectedNode.Text = this.txtMsgName.Text.Trim();
				this.bMsgCompFormChanged = true;
				this.bFormDataValid = false;
				this.m_master_control.IsDocumentDirty = true;
			}
		}

		/// <summary>
		/// Called due to user changes of the slave's address property.
		/// </summary>
		/// <param name="sender">Object invoking this handler.</param>
		/// <param name="e">Event object.</param>
		private void txtMsgAddress_I2cAddressInputChanged(object sender, EventArgsI2cAddressInputValue e)
		{
			// The as cast passes only MsgLeaf nodes and their subclasses; for any other node,
			// address edits are not counted.
			if (this.m_treeview.SelectedNode as MsgLeaf != null)
			{
				this.bMsgCompFormChanged = true;
				this.bFormDataValid = false;
				this.m_master_control.IsDocumentDirty = true;
			}
		}
		
		/// <summary>
		/// ValueChanged and Leave come in through this overload, KeyUp through the next one and
		/// TextChanged through the one after. All three share one backend, so typing is noticed
		/// before the spin box commits the text to Value.
		/// </summary>
		private void nudMsgReceive_ValueChanged(object sender, EventArgs e)
		{
			nudMsgReceive_ChangedBackend();
		}

		private void nudMsgReceive_ValueChanged(object sender, KeyEventArgs e)
		{
			nudMsgReceive_ChangedBackend();
		}

		private void nudMsgReceive_TextChanged(object sender, EventArgs e)
		{
			nudMsgReceive_ChangedBackend();
		}

		private void nudMsgReceive_ChangedBackend()
		{
			if (this.m_ignore_changes)
				return;

			// The spin box's own Maximum clips the value, so this check against MessageRxMax,
			// which reads that same Maximum, only applies if the two differ.
			if (nudMsgReceive.Value > this.MessageRxMax)
			{
				// Clamps to the current limit; setting Value raises ValueChanged and reenters this
				// method once more.
				nudMsgReceive.Value = this.MessageRxMax;
			}
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
		}


		#endregion
		#region ComposerTab

		/// <summary>
		/// Sets bDataChanged as well, which is what makes GetForm read the editor bytes again on
		/// the next save.
		/// </summary>
		private void decMsgTransmit_TextChanged(object sender, EventArgs e)
		{
			this.bDataChanged = true;
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
		}

		/// <summary>
		/// Forwards editor warnings to the composer warning box.
		/// </summary>
		private void decMsgTransmit_Warning(object sender, DataEditControl.WarningEventArgs we)
		{
			this.addComposerWarning(we.WarningMessage);
		}

		/// <summary>
		/// Viewer editor warnings are dropped on purpose of this empty handler, so they never reach
		/// the composer warning box.
		/// </summary>
		private void decMsgView_Warning(object sender, DataEditControl.WarningEventArgs we)
		{
		}

		private void openMsgFile()
		{
			// A new dialog with a new FileOk handler is created on every open.
			this.dlgMsgOpenFile = new OpenFileDialog();
			this.dlgMsgOpenFile.FileOk +=
				new System.ComponentModel.CancelEventHandler(this.dlgMsgOpenFile_FileOk);
			this.dlgMsgOpenFile.Filter = 
				"Binary Files (*.bin)|*.bin|ASCII Hex Files (*.hex)|*.hex|Intel Hex Files (*.hex; *.ihx; *.ihex)|*.hex; *.ihx; *.ihex|All files (*.*)|*.*";
			// The dialog opens on the file name currently typed in the box.
			this.dlgMsgOpenFile.FileName = this.txtMsgFile.Text;
			// The filter index follows the selected file type. Indexes are 1-based: 1 is binary, 2
			// is ASCII hex, 3 is Intel hex.
			if (this.rdoMsgFileHex.Checked)
				this.dlgMsgOpenFile.FilterIndex = 2;
			else if (this.rdoMsgFileIHex.Checked)
				this.dlgMsgOpenFile.FilterIndex = 3;
			else
				this.dlgMsgOpenFile.FilterIndex = 1;
			// The result of ShowDialog is not used; only the FileOk handler writes the chosen path
			// back.
			this.dlgMsgOpenFile.ShowDialog();
		}

		private void dlgMsgOpenFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When the name differs, assigning it raises txtMsgFile_TextChanged, which schedules a
			// full data reread in GetForm.
			this.txtMsgFile.Text = this.dlgMsgOpenFile.FileName;
		}

		private void btnMsgFile_Click(object sender, EventArgs e)
		{
			this.openMsgFile();
		}
		#endregion
		#region DataViewTab
		private void btnViewSave_Click(object sender, EventArgs e)
		{
			// The data is written only in the FileOk handler, after the user confirms a name.
			this.dlgViewSaveFile.ShowDialog();
		}

		private void dlgViewSaveFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string file = this.dlgViewSaveFile.FileName;
			// saveViewerData does the writing. After a failure, the box is blanked, so it only
			// ever shows the last path saved successfully.
			if (this.saveViewerData(file))
				this.txtViewSave.Text = file;
			else
				this.txtViewSave.Text = "";
		}
		#endregion
		#region Common EventHandlers
		
		/// <summary>
		/// A new file name sets bDataChanged, so GetForm checks the file again and rebuilds the
		/// leaf's bytes.
		/// </summary>
		private void txtMsgFile_TextChanged(object sender, EventArgs e)
		{
			this.bDataChanged = true;
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
		}

		/// <summary>
		/// Shared by the three file type radios. Changing the type also forces a data reread on the
		/// next save.
		/// </summary>
		private void rdoMsgFileAll_CheckedChanged(object sender, EventArgs e)
		{
			this.bDataChanged = true;
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
	}
		/// <summary>
		/// The viewer editor reflows its columns to the new panel size.
		/// </summary>
		private void pnlTabViewView_SizeChanged(object sender, EventArgs e)
		{
			decViewTx.AdaptWindow();
		}
		
		/// <summary>
		/// Wired to the SizeChanged event of pnlTabViewCompData, so the composer editor reflows
		/// with the data panel.
		/// </summary>
		private void pnlTabViewComp_SizeChanged(object sender, EventArgs e)
		{
			decMsgTransmit.AdaptWindow();
		}
		#endregion

		/// <summary>
		/// Context popup for edit
		/// </summary>
		private void contextMenuEdit_Popup(object sender, System.EventArgs e)
		{
			// The menu is rebuilt on every popup because the Copy item is shared with the viewer
			// menu, and a menu item belongs to one menu at a time.
			contextMenuEdit.MenuItems.Clear();
			contextMenuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem []
				{
					this.cxtMenuCut, this.cxtMenuCopy, this.cxtMenuPaste
				} );	

			// Indexes are set after the items are added, so they follow the order of the rebuilt
			// list.
			this.cxtMenuCut.Index = 0;
			this.cxtMenuCopy.Index = 1;
			this.cxtMenuPaste.Index = 2;
		}

		/// <summary>
		/// Context popup for viewonly
		/// </summary>
		private void contextMenuView_Popup(object sender, System.EventArgs e)
		{
			// Only Copy is offered here, because the viewer editor is read-only.
			contextMenuView.MenuItems.Clear();
			
			// Taking Copy into this menu removes it from the edit menu, which
			// contextMenuEdit_Popup rebuilds when opened.
			this.contextMenuView.MenuItems.Add(this.cxtMenuCopy);
			this.cxtMenuCopy.Index = 0;
		}
		#region contextmenu items to Cut, Copy, Paste
		/// <summary>
		/// cut
		/// </summary>
		private void cxtMenuCut_Click(object sender, System.EventArgs e)
		{
			// Acts only when the composer editor has focus, so choosing Cut from the viewer does
			// nothing.
			if (decMsgTransmit.Focused)
				this.decMsgTransmit.Cut();
		}

		/// <summary>
		/// Copy
		/// </summary>
		private void cxtMenuCopy_Click(object sender, System.EventArgs e)
		{
			// The viewer editor is checked first; when neither editor has focus, nothing is
			// copied.
			if (this.decViewTx.Focused)
			{
				decViewTx.Copy();
			}
			else if (decMsgTransmit.Focused)
			{
				decMsgTransmit.Copy();
			}
		}

		/// <summary>
		/// Paste
		/// </summary>
		private void cxtMenuPaste_Click(object sender, System.EventArgs e)
		{
			// Uses the editor's PasteFormatted rather than a plain paste.
			if (decMsgTransmit.Focused)
				decMsgTransmit.PasteFormatted();
		}

		/// <summary>
		/// enable Cut, Paste, Edit
		/// </summary>
		private void enableCutPaste(object sender, System.EventArgs e)
		{
			// The editor in use is tracked by mouse entry: entering the composer editor enables
			// Cut and Paste, and entering the viewer editor disables them.
			this.cxtMenuCut.Enabled = this.cxtMenuPaste.Enabled = true;
		}

		/// <summary>
		/// disable Cut, Paste, Edit (ViewOnly)
		/// </summary>
		private void disableCutPaste(object sender, System.EventArgs e)
		{
			// Triggered when the mouse enters the viewer editor.
			this.cxtMenuCut.Enabled = this.cxtMenuPaste.Enabled = false;
		}
		#endregion

		#endregion
				#region MasterDataTabView Members
		private void MasterDataI2cTabView_SelectionChanging(object sender, EventArgs e)
		{
			// Leaving the viewer tab writes nothing back, because only the composer holds editable
			// data.
			if (ComposerTabSelected)
			{
				// Leaving the composer tab first writes the form back to the node; a false result
				// blocks the switch, which SelectionChanged then undoes.
				this.bMsgInvalidData = ! GetForm(this.m_treeview.SelectedNode);
				if (this.bMsgInvalidData)
				{
					// Layout stays suspended until SelectionChanged has moved the selection back
					// to the composer tab, so the viewer page is not laid out in between.
					SuspendLayout();
				}
				// Since GetForm() may reset the dirty flags
				// we need to set it again to process form change
				// of the user which denies self selection.
				this.bMsgCompFormChanged = true;
				this.bDataChanged = true;
			}
		}

		/// <summary>
		/// Fills right-hand form fields according to 
		/// active tree node when tree selection changes.
		/// </summary>
		private void MasterDataI2cTabView_SelectionChanged(object sender, EventArgs e)
		{
			// Set by SelectionChanging when the composer data did not validate: the composer tab
			// is selected again, the suspended layout is resumed and the viewer is not filled.
			if (this.bMsgInvalidData)
			{
				// Selecting the composer again raises the selection events once more.
				// bMsgInvalidData is still true at that moment, so the nested SelectionChanged
				// takes this same branch.
				this.SelectedIndex = this.TabPages.IndexOf(this.tabViewI2cComposer);
				this.bMsgInvalidData = false;
				ResumeLayout();
				return;
			}

			// By this point the tab has switched, so FillForm fills the page that is now showing.
			FillForm(this.m_treeview.SelectedNode);
		}
		#endregion
		/// <summary>
		/// The decimal Maximum of the spin box is cast to uint. With the initial limit of
		/// int.MaxValue, this returns 2147483647.
		/// </summary>
		public override uint MessageRxMax
		{
			get 
			{
				return (uint)nudMsgReceive.Maximum;
			}
			// If the limit is lowered below the current Value, the spin box pulls Value down to
			// it. That raises ValueChanged and so marks the form changed, unless a load is in
			// progress.
			set
			{
				// Raising or lowering the receive limit acts directly on the spin box, which Value
				// changes are checked against.
				nudMsgReceive.Maximum = (decimal)value;		
			}
		}

		/// <summary>
		/// Compares against the composer page object, not its index.
		/// </summary>
		public override bool ComposerTabSelected 
		{
			get 
			{
				return this.SelectedTab.Equals(this.tabViewI2cComposer);
			}
		}

		/// <summary>
		/// Enabling or disabling the panel applies to every composer control inside it.
		/// </summary>
		public override bool ComposerPanelEnabled 
		{
			get 
			{ 
				return this.pnlTabViewComp.Enabled;
			}
			set 
			{ 
				this.pnlTabViewComp.Enabled = value;
			}
		}

		/// <summary>
		/// Enabling or disabling the panel applies to every viewer control inside it.
		/// </summary>
		public override bool ViewerPanelEnabled 
		{
			get 
			{ 
				return this.pnlTabViewView.Enabled;
			}
			set 
			{ 
				this.pnlTabViewView.Enabled = value;
			}
		}

		/// <summary>
		/// Assigning a name raises txtMsgName_TextChanged, which renames the selected tree node and
		/// marks the form changed.
		/// </summary>
		public override string MessageName
		{
			get 
			{
				return this.txtMsgName.Text;
			}
			set 
			{
				txtMsgName.Text = value;
			}
		}
		
		#region overriden methods
		protected override void OnSizeChanged(EventArgs e)
		{
			// Layout work is deferred to the next idle point, and only one idle handler is
			// registered at a time. OnIdle removes itself after it runs.
			if (! idleSet) 
			{
				idleSet = true;
				Application.Idle += new EventHandler(this.OnIdle);
			}
			base.OnSizeChanged (e);
		}//OnSizeChanged

		/// <summary>
		/// The file box is sized from the group width. For example, a 334-pixel group and a
		/// 70-pixel button give 334 − 70 − 20 = 244. Leaving the viewer editor also calls this
		/// method.
		/// </summary>
		private void OnIdle(object sender, EventArgs e)
		{
			// The file box is sized to the group width less the button width and a 20-pixel
			// margin.
			this.txtMsgFile.Width =this.grpMsgFile.Width - this.btnMsgFile.Width -20;
			idleSet = false;
			// A new delegate for the same method and target compares equal, so this removes the
			// registration made in OnSizeChanged. When nothing is registered, the removal does
			// nothing.
			Application.Idle -= new EventHandler(this.OnIdle);
		}//OnIdle
		#endregion

		
		// Process command keys
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) 
		{
			// variable declaration
			bool isControlKeyDown = false;
			bool isHandled = true;

			// ignore other keys
			if (msg.Msg != WM_KEYDOWN && msg.Msg != WM_SYSKEYDOWN)
				return true;

			// analyze key
			Keys key = keyData & Keys.KeyCode;

			// ignore TAB keys
			if ((keyData & Keys.KeyCode) == Keys.Tab)
				return base.ProcessCmdKey(ref msg, keyData);

			// This tests for the Alt modifier, despite the variable name: Alt+S opens the file
			// dialog on the composer tab and the save dialog on the viewer tab.
			if ((((int)keyData) & (int)Keys.Modifiers & (int)Keys.Alt) == (int)Keys.Alt)
				isControlKeyDown = true;
			
			// Only the S key combined with the modifier is handled here; other combinations clear
			// isHandled.
			if ((key == Keys.S) && (isControlKeyDown == true))
			{
				if (this.SelectedTab.Equals(this.tabViewI2cComposer))
				{
					openMsgFile();
				}
				else if (this.SelectedTab.Equals(this.tabViewI2cViewer))
				{
					this.dlgViewSaveFile.ShowDialog();
				}
				// The key counts as consumed even when neither tab matched, so the base class does
				// not see it.
				isHandled = true;
			}
			else
				isHandled = false;

			// Other keys go on to the base class processing.
			if (isHandled == true)
				return true;

			// continue with central message handling
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}

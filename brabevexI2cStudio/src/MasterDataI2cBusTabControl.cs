/*
 * Provides two tab pages for one I2C message node: a composer page that edits the node's address,
 * direction, receive count, transmit bytes and appended file, and a viewer page that shows the
 * outcome stored on the node after it was sent. When the tree selection or the tab changes,
 * FillForm fills whichever page is showing from the selected node. Edits on the composer set the
 * flags bMsgCompFormChanged, bDataChanged and bFormDataValid, and mark the document dirty. When
 * the composer page is left, GetForm copies the form into the node, but only the parts those flags
 * mark as changed. If the copy fails, the two selection events move the user back to the composer
 * page. Warnings collect in a read-only box, which native scroll calls keep scrolled to the newest
 * line.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio 
{
	/// <summary>
	/// This class displays the I2C message composer and viewer form.
	/// </summary>
	public class MasterDataI2cBusTabControl : MasterDataTabControl
    {
		#region constants
        // additional constants
        [DllImport("user32", EntryPoint = "GetScrollRange", CharSet = CharSet.Auto)]
        public static extern bool GetScrollRange(IntPtr hWnd, int nBar, out int lpMinPos, out int lpMaxPos);

        /// <summary>
        /// Used only by addComposerWarning to scroll the warning box, and its return value is
        /// ignored there.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, POINT lParam);

        /// <summary>
        /// Sequential layout keeps x before y in memory, giving the two consecutive 32-bit integers
        /// that the native point structure holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class POINT
        {
            // Methods
            public POINT()
            {
            }

            /// <summary>
            /// The two-argument form is the one used. addComposerWarning builds a point with x 0
            /// and the target vertical scroll offset as y.
            /// </summary>
            public POINT(int x, int y)
            {
                this.x = x;
                this.y = y;
            }

            // Fields
            public int x;
            public int y;
        }

        /// <summary>
        /// SB_VERT selects the vertical scroll bar in GetScrollRange. EM_SETSCROLLPOS is the rich
        /// edit message that scrolls to a point.
        /// </summary>
        private const int SB_VERT = 1;
        private const int EM_SETSCROLLPOS = 0x04DE;

		#endregion constants


		#region Designer generated code
		/// <summary>
		/// Container that owns the tooltip component created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Crownwood.Magic.Controls.TabPage tabI2cMsgComposer;
		private Crownwood.Magic.Controls.TabPage tabI2cMsgViewer;
		private System.Windows.Forms.Panel pnlMsgComp;
		private System.Windows.Forms.GroupBox grpMsgRx;
		/// <summary>
		/// Receive byte count. Its Maximum doubles as MessageRxMax and bounds leaf.CountRx in both
		/// GetForm and fillComposerForm. Its Minimum of 1 means a receive of zero bytes cannot be
		/// entered.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudMsgReceive;
		private System.Windows.Forms.Label lblMsgRx;
		private System.Windows.Forms.Panel pnlMsgDir;
		private System.Windows.Forms.RadioButton rdoMsgTx;
		private System.Windows.Forms.RadioButton rdoMsgRx;
		private System.Windows.Forms.TextBox txtMsgName;
		private System.Windows.Forms.Label lblMsgName;
		/// <summary>
		/// Address entry. Its I2cAddressEntered event only marks the form as changed. GetForm reads
		/// the address itself from the control.
		/// </summary>
		private brabevex.I2cStudio.CommonControls.I2cAddressInputControl txtMsgAddress;
		private System.Windows.Forms.Label lblMsgAddress;
		private System.Windows.Forms.Label lblMsgDir;
		private System.Windows.Forms.GroupBox grpMsgTx;
		/// <summary>
		/// Editable byte editor for transmit data. GetForm reads its elements into leaf.Data, and
		/// RedrawText refills it from leaf.Data.
		/// </summary>
		private DataEditControl decMsgTransmit;
		/// <summary>
		/// Not created in InitializeComponent. btnMsgFile_Click builds a new dialog on each click
		/// and assigns it here.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog dlgMsgOpenFile;
		private System.Windows.Forms.GroupBox grpMsgFile;
		private System.Windows.Forms.Button btnMsgFile;
		private System.Windows.Forms.TextBox txtMsgFile;
		private System.Windows.Forms.Label lblMsgFile;
		/// <summary>
		/// The three file-type buttons share one CheckedChanged handler. GetForm maps the checked
		/// one to EFileType, with Binary as the fallback.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoMsgFileBin;
		private System.Windows.Forms.RadioButton rdoMsgFileHex;
		private System.Windows.Forms.RadioButton rdoMsgFileIHex;
		private System.Windows.Forms.Splitter splitterData;
		private System.Windows.Forms.Panel pnlMsgCompData;
		private System.Windows.Forms.Panel pnlMsgCompWarning;
		/// <summary>
		/// Read-only, word-wrapped warning log. addComposerWarning appends to it, and
		/// fillComposerForm clears it when a node is loaded.
		/// </summary>
		private System.Windows.Forms.RichTextBox txtMsgWarning;
		private System.Windows.Forms.Label lblMsgWarning;
		private System.Windows.Forms.Panel pnlMsgView;
		private System.Windows.Forms.Label lblViewDec;
		private System.Windows.Forms.GroupBox grpViewRx;
		private System.Windows.Forms.TextBox txtViewRxRec;
		private System.Windows.Forms.Label lblViewRxRec;
		private System.Windows.Forms.TextBox txtViewRxReq;
		private System.Windows.Forms.Label lblViewRxReq;
		/// <summary>
		/// Read-only view of the bytes in the returned message. Only fillViewerForm sets its
		/// DataArray.
		/// </summary>
		private DataEditControl decViewTx;
		private System.Windows.Forms.GroupBox grpViewTx;
		private System.Windows.Forms.Panel pnlViewDir;
		private System.Windows.Forms.RadioButton rdoViewTx;
		private System.Windows.Forms.RadioButton rdoViewRx;
		private System.Windows.Forms.TextBox txtViewName;
		private System.Windows.Forms.Label lblViewName;
		private System.Windows.Forms.TextBox txtViewAddress;
		private System.Windows.Forms.Label lblViewAddress;
		private System.Windows.Forms.Label lblViewDir;
		private System.Windows.Forms.GroupBox grpViewProt;
		private System.Windows.Forms.TextBox txtViewTxTrans;
		private System.Windows.Forms.Label lblViewTxTrans;
		private System.Windows.Forms.Label lblViewTxSched;
		private System.Windows.Forms.TextBox txtViewTxSched;
		private System.Windows.Forms.Label lblViewStatus;
		private System.Windows.Forms.Label lblViewStatusDesc;
		/// <summary>
		/// Disabled check box that only displays whether the shown address is 10-bit.
		/// </summary>
		private System.Windows.Forms.CheckBox chkViewAddress;
		private System.Windows.Forms.Button btnViewSave;
		/// <summary>
		/// Its FileOk handler saves the viewer data and shows the chosen path in txtViewSave.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog dlgViewSaveFile;
		private System.Windows.Forms.TextBox txtViewSave;
		/// <summary>
		/// The edit menu and the view menu share the same three MenuItem objects. Their Popup
		/// handlers move the items into whichever menu is opening.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuEdit;
		private System.Windows.Forms.ContextMenu contextMenuView;
		private System.Windows.Forms.MenuItem cxtMenuCut;
		private System.Windows.Forms.MenuItem cxtMenuCopy;
		private System.Windows.Forms.MenuItem cxtMenuPaste;
		private System.Windows.Forms.ToolTip toolTips;
		#endregion Designer generated code
		#region Constructors and Initializtion
		/// <summary>
		/// The tree view provides the selected node that the tab handlers read and write. The
		/// master data control receives the document-dirty flag.
		/// </summary>
		public MasterDataI2cBusTabControl( MasterDataControl masterDataControl, MyTreeView treeView)
		{
            // Initial control values in InitializeComponent are assigned before their change
            // handlers are attached. This keeps those handlers, which use m_masterDataControl and
            // m_tvCommand, from running before the two references are stored below.
            InitializeComponent();
            m_tvCommand = treeView;
            m_masterDataControl = masterDataControl; 
		}

		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tabI2cMsgViewer = new Crownwood.Magic.Controls.TabPage();
            this.tabI2cMsgComposer = new Crownwood.Magic.Controls.TabPage();
            this.pnlMsgComp = new System.Windows.Forms.Panel();
            this.txtMsgAddress = new brabevex.I2cStudio.CommonControls.I2cAddressInputControl();
            this.grpMsgRx = new System.Windows.Forms.GroupBox();
            this.nudMsgReceive = new System.Windows.Forms.NumericUpDown();
            this.lblMsgRx = new System.Windows.Forms.Label();
            this.pnlMsgDir = new System.Windows.Forms.Panel();
            this.rdoMsgTx = new System.Windows.Forms.RadioButton();
            this.rdoMsgRx = new System.Windows.Forms.RadioButton();
            this.txtMsgName = new System.Windows.Forms.TextBox();
            this.lblMsgName = new System.Windows.Forms.Label();
            this.lblMsgAddress = new System.Windows.Forms.Label();
            this.lblMsgDir = new System.Windows.Forms.Label();
            this.pnlMsgCompData = new System.Windows.Forms.Panel();
            this.splitterData = new System.Windows.Forms.Splitter();
            this.grpMsgTx = new System.Windows.Forms.GroupBox();
            this.decMsgTransmit = new DataEditControl();
            this.contextMenuEdit = new System.Windows.Forms.ContextMenu();
            this.grpMsgFile = new System.Windows.Forms.GroupBox();
            this.txtMsgFile = new System.Windows.Forms.TextBox();
            this.btnMsgFile = new System.Windows.Forms.Button();
            this.lblMsgFile = new System.Windows.Forms.Label();
            this.rdoMsgFileBin = new System.Windows.Forms.RadioButton();
            this.rdoMsgFileHex = new System.Windows.Forms.RadioButton();
            this.rdoMsgFileIHex = new System.Windows.Forms.RadioButton();
            this.pnlMsgCompWarning = new System.Windows.Forms.Panel();
            this.txtMsgWarning = new System.Windows.Forms.RichTextBox();
            this.lblMsgWarning = new System.Windows.Forms.Label();
            this.pnlMsgView = new System.Windows.Forms.Panel();
            this.chkViewAddress = new System.Windows.Forms.CheckBox();
            this.txtViewAddress = new System.Windows.Forms.TextBox();
            this.lblViewStatusDesc = new System.Windows.Forms.Label();
            this.lblViewStatus = new System.Windows.Forms.Label();
            this.grpViewProt = new System.Windows.Forms.GroupBox();
            this.grpViewRx = new System.Windows.Forms.GroupBox();
            this.txtViewRxRec = new System.Windows.Forms.TextBox();
            this.lblViewRxRec = new System.Windows.Forms.Label();
            this.txtViewRxReq = new System.Windows.Forms.TextBox();
            this.lblViewRxReq = new System.Windows.Forms.Label();
            this.decViewTx = new DataEditControl();
            this.contextMenuView = new System.Windows.Forms.ContextMenu();
            this.grpViewTx = new System.Windows.Forms.GroupBox();
            this.txtViewTxTrans = new System.Windows.Forms.TextBox();
            this.lblViewTxTrans = new System.Windows.Forms.Label();
            this.txtViewTxSched = new System.Windows.Forms.TextBox();
            this.lblViewTxSched = new System.Windows.Forms.Label();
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
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.tabI2cMsgComposer.SuspendLayout();
            this.tabI2cMsgViewer.SuspendLayout();
            this.pnlMsgComp.SuspendLayout();
            this.grpMsgRx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMsgReceive)).BeginInit();
            this.pnlMsgDir.SuspendLayout();
            this.grpMsgTx.SuspendLayout();
            this.pnlMsgView.SuspendLayout();
            this.grpViewProt.SuspendLayout();
            this.grpViewRx.SuspendLayout();
            this.grpViewTx.SuspendLayout();
            this.pnlViewDir.SuspendLayout();
            // 
            // tabI2cMsgComposer
            // 
            this.tabI2cMsgComposer.Controls.Add(this.pnlMsgComp);
            this.tabI2cMsgComposer.Location = new System.Drawing.Point(0, 0);
            this.tabI2cMsgComposer.Name = "tabI2cMsgComposer";
            this.tabI2cMsgComposer.Size = new System.Drawing.Size(360, 375);
            this.tabI2cMsgComposer.TabIndex = 0;
            this.tabI2cMsgComposer.Title = "Composer";
            // 
            // pnlMsgComp
            // 
            this.pnlMsgComp.AutoScroll = true;
            this.pnlMsgComp.Controls.Add(this.pnlMsgCompData);
            this.pnlMsgComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMsgComp.Name = "pnlMsgComp";
            this.pnlMsgComp.Location = new System.Drawing.Point(0, 0);
            this.pnlMsgComp.TabStop = false;
            // 
            // pnlMsgCompData
            // 
            this.pnlMsgCompData.Controls.Add(this.lblMsgName);
            this.pnlMsgCompData.Controls.Add(this.txtMsgName);
            this.pnlMsgCompData.Controls.Add(this.lblMsgAddress);
            this.pnlMsgCompData.Controls.Add(this.txtMsgAddress);
            this.pnlMsgCompData.Controls.Add(this.lblMsgDir);
            this.pnlMsgCompData.Controls.Add(this.pnlMsgDir);
            this.pnlMsgCompData.Controls.Add(this.grpMsgRx);
            this.pnlMsgCompData.Controls.Add(this.grpMsgTx);
            this.pnlMsgCompData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMsgCompData.Location = new System.Drawing.Point(0, 0);
            this.pnlMsgCompData.Name = "pnlMsgComp";
            this.pnlMsgCompData.Size = new System.Drawing.Size(360, 346);
            this.pnlMsgCompData.TabStop = false;
            this.pnlMsgCompData.SizeChanged += new System.EventHandler(this.pnlMsgComp_SizeChanged);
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
            this.txtMsgName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.txtMsgAddress.HexadecimalInput = true;
            this.txtMsgAddress.Location = new System.Drawing.Point(64, 30);
            this.txtMsgAddress.Name = "txtMsgAddress";
            this.txtMsgAddress.Size = new System.Drawing.Size(140, 21);
            this.txtMsgAddress.TabIndex = 10;
            this.txtMsgAddress.Text = "";
            this.txtMsgAddress.ValidationString = "";
            this.txtMsgAddress.I2cAddressEntered += new brabevex.I2cStudio.CommonControls.I2cAddressEventType(this.txtMsgAddress_I2cAddressEntered);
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
            // pnlMsgDir
            // 
            this.pnlMsgDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMsgDir.Controls.Add(this.rdoMsgTx);
            this.pnlMsgDir.Controls.Add(this.rdoMsgRx);
            this.pnlMsgDir.Location = new System.Drawing.Point(64, 56);
            this.pnlMsgDir.Name = "pnlMsgDir";
            this.pnlMsgDir.Size = new System.Drawing.Size(293, 24);
            this.pnlMsgDir.TabIndex = 12;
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
            this.grpMsgRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.nudMsgReceive.Maximum = new System.Decimal(new int[] {
                                                                          2147483647,
                                                                          0,
                                                                          0,
                                                                          0});
            this.nudMsgReceive.Minimum = new System.Decimal(new int[] {
                                                                          1,
                                                                          0,
                                                                          0,
                                                                          0});
            this.nudMsgReceive.Name = "nudMsgReceive";
            this.nudMsgReceive.Size = new System.Drawing.Size(72, 21);
            this.nudMsgReceive.TabIndex = 15;
            this.nudMsgReceive.Value = new System.Decimal(new int[] {
                                                                        1,
                                                                        0,
                                                                        0,
                                                                        0});
            this.nudMsgReceive.TextChanged += new System.EventHandler(this.nudMsgReceive_TextChanged);
            this.nudMsgReceive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudMsgReceive_ValueChanged);
            this.nudMsgReceive.ValueChanged += new System.EventHandler(this.nudMsgReceive_ValueChanged);
            this.nudMsgReceive.Leave += new System.EventHandler(this.nudMsgReceive_ValueChanged);
            // 
            // grpMsgTx
            // 
            this.grpMsgTx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMsgTx.Controls.Add(this.decMsgTransmit);
            this.grpMsgTx.Controls.Add(this.grpMsgFile);
            this.grpMsgTx.Enabled = false;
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
            this.decMsgTransmit.AddressFormat = DataEditControl.AddressFormats.AddressNone;
            this.decMsgTransmit.AddressMode = DataEditControl.AddressModes.Address7Bit;
            this.decMsgTransmit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.decMsgTransmit.NumberMode = DataEditControl.NumberModes.NumHex;
            this.decMsgTransmit.NumberOfDigits = 2;
            this.decMsgTransmit.RightMargin = 332;
            this.decMsgTransmit.Size = new System.Drawing.Size(333, 116);
            this.decMsgTransmit.TabIndex = 17;
            this.decMsgTransmit.Text = "";
            this.decMsgTransmit.WordWrap = false;
            this.decMsgTransmit.TextChanged += new System.EventHandler(this.decMsgTransmit_TextChanged);
            this.decMsgTransmit.MouseEnter += new System.EventHandler(this.enableCutPaste);
            // 
            // grpMsgFile
            // 
            this.grpMsgFile.Controls.Add(this.btnMsgFile);
            this.grpMsgFile.Controls.Add(this.txtMsgFile);
            this.grpMsgFile.Controls.Add(this.lblMsgFile);
            this.grpMsgFile.Controls.Add(this.rdoMsgFileBin);
            this.grpMsgFile.Controls.Add(this.rdoMsgFileHex);
            this.grpMsgFile.Controls.Add(this.rdoMsgFileIHex);
            this.grpMsgFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.grpMsgFile.Location = new System.Drawing.Point(8, 138);
            this.grpMsgFile.Enabled = false;
            this.grpMsgFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpMsgFile.Name = "grpMsgFile";
            this.grpMsgFile.Size = new System.Drawing.Size(334, 66);
            this.grpMsgFile.TabStop = false;
            this.grpMsgFile.Text = "Append File";
            // 
            // btnMsgFile
            // 
            this.btnMsgFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnMsgFile.Location = new System.Drawing.Point(6, 16);
            this.btnMsgFile.Name = "btnMsgFile";
            this.btnMsgFile.Size = new System.Drawing.Size(70, 21);
            this.btnMsgFile.TabIndex = 16;
            this.btnMsgFile.Text = "&Select File..";
            this.btnMsgFile.Click += new System.EventHandler(this.btnMsgFile_Click);
            // 
            // txtMsgFile
            // 
            this.txtMsgFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.txtMsgFile.Location = new System.Drawing.Point(84, 17);
            this.txtMsgFile.Name = "txtMsgFile";
            this.txtMsgFile.Size = new System.Drawing.Size(292, 21);
            this.txtMsgFile.TabIndex = 16;
            this.txtMsgFile.Text = "";
            this.txtMsgFile.TextChanged += new System.EventHandler(this.txtMsgFile_TextChanged);
            // 
            // lblMsgFile
            // 
            this.lblMsgFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblMsgFile.Location = new System.Drawing.Point(6, 46);
            this.lblMsgFile.Name = "lblMsgFile";
            this.lblMsgFile.Size = new System.Drawing.Size(70, 16);
            this.lblMsgFile.TabStop = false;
            this.lblMsgFile.Text = "File Type";
            //
            //rdoMsgFileBin
            //
            this.rdoMsgFileBin.Location = new System.Drawing.Point(84, 44);
            this.rdoMsgFileBin.Checked = true;
            this.rdoMsgFileBin.Size = new System.Drawing.Size(56, 18);
            this.rdoMsgFileBin.Name = "rdoMsgFileBin";
            this.rdoMsgFileBin.Text = "Binary";
            this.rdoMsgFileBin.CheckedChanged += new System.EventHandler(this.rdoMsgFileAll_CheckedChanged);
            //
            //rdoMsgFileHex
            //
            this.rdoMsgFileHex.Location = new System.Drawing.Point(140, 44);
            this.rdoMsgFileHex.Checked = false;
            this.rdoMsgFileHex.TextAlign = ContentAlignment.TopLeft;
            this.rdoMsgFileHex.Size = new System.Drawing.Size(74, 18);
            this.rdoMsgFileHex.Name = "rdoMsgFileHex";
            this.rdoMsgFileHex.Text = "ASCII Hex";
            this.rdoMsgFileHex.CheckedChanged += new System.EventHandler(this.rdoMsgFileAll_CheckedChanged);
            //
            //rdoMsgFileIHex
            //
            this.rdoMsgFileIHex.Location = new System.Drawing.Point(214, 44);
            this.rdoMsgFileIHex.Checked = false;
            this.rdoMsgFileIHex.TextAlign = ContentAlignment.TopLeft;
            this.rdoMsgFileIHex.Size = new System.Drawing.Size(68, 18);
            this.rdoMsgFileIHex.Name = "rdoMsgFileIHex";
            this.rdoMsgFileIHex.Text = "Intel Hex";
            this.rdoMsgFileIHex.CheckedChanged +=new System.EventHandler(this.rdoMsgFileAll_CheckedChanged);
            // 
            // splitterData
            // 
            this.splitterData.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.splitterData.Location = new System.Drawing.Point(0, 332);
            this.splitterData.Name = "splitterData";
            this.splitterData.Size = new System.Drawing.Size(349, 3);
            this.splitterData.TabStop = false;
            this.splitterData.MinSize = 262;
            // 
            // pnlMsgCompWarning
            // 
            this.pnlMsgCompWarning.Visible = false;
            this.pnlMsgCompWarning.Controls.Add(this.lblMsgWarning);
            this.pnlMsgCompWarning.Controls.Add(this.txtMsgWarning);
            this.pnlMsgCompWarning.Location = new System.Drawing.Point(0, 338);
            this.pnlMsgCompWarning.Name = "pnlMsgComp";
            this.pnlMsgCompWarning.Size = new System.Drawing.Size(349, 70);
            this.pnlMsgCompWarning.TabStop = false;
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
            this.txtMsgWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMsgWarning.Cursor = null;
            this.txtMsgWarning.WordWrap = true;
            this.txtMsgWarning.Multiline = true;
            this.txtMsgWarning.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtMsgWarning.Location = new System.Drawing.Point(8, 18);
            this.txtMsgWarning.Name = "txtMsgWarning";
            this.txtMsgWarning.ReadOnly = true;
            this.txtMsgWarning.Size = new System.Drawing.Size(333, 48);
            this.txtMsgWarning.TabStop = false;
            // 
            // tabI2cMsgViewer
            //
            this.tabI2cMsgViewer.Controls.Add(this.pnlMsgView); 
            this.tabI2cMsgViewer.Location = new System.Drawing.Point(0, 0);
            this.tabI2cMsgViewer.Name = "tabI2cMsgViewer";
            this.tabI2cMsgViewer.Selected = false;
            this.tabI2cMsgViewer.Size = new System.Drawing.Size(360, 375);
            this.tabI2cMsgViewer.TabIndex = 1;
            this.tabI2cMsgViewer.Title = "Viewer";
            // 
            // pnlMsgView
            // 
            this.pnlMsgView.Controls.Add(this.chkViewAddress);
            this.pnlMsgView.Controls.Add(this.txtViewAddress);
            this.pnlMsgView.Controls.Add(this.lblViewStatusDesc);
            this.pnlMsgView.Controls.Add(this.lblViewStatus);
            this.pnlMsgView.Controls.Add(this.grpViewProt);
            this.pnlMsgView.Controls.Add(this.pnlViewDir);
            this.pnlMsgView.Controls.Add(this.txtViewName);
            this.pnlMsgView.Controls.Add(this.lblViewName);
            this.pnlMsgView.Controls.Add(this.lblViewAddress);
            this.pnlMsgView.Controls.Add(this.lblViewDir);
            this.pnlMsgView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMsgView.Location = new System.Drawing.Point(0, 0);
            this.pnlMsgView.Name = "pnlMsgView";
            this.pnlMsgView.Size = new System.Drawing.Size(360, 375);
            this.pnlMsgView.TabIndex = 27;
            this.pnlMsgView.SizeChanged += new System.EventHandler(this.pnlMsgView_SizeChanged);
            // 
            // chkViewAddress
            // 
            this.chkViewAddress.Enabled = false;
            this.chkViewAddress.Location = new System.Drawing.Point(136, 29);
            this.chkViewAddress.Name = "chkViewAddress";
            this.chkViewAddress.Size = new System.Drawing.Size(56, 24);
            this.chkViewAddress.TabIndex = 26;
            this.chkViewAddress.Text = "10 Bit";
            // 
            // txtViewAddress
            // 
            this.txtViewAddress.Location = new System.Drawing.Point(64, 30);
            this.txtViewAddress.Name = "txtViewAddress";
            this.txtViewAddress.ReadOnly = true;
            this.txtViewAddress.Size = new System.Drawing.Size(48, 21);
            this.txtViewAddress.TabIndex = 15;
            this.txtViewAddress.Text = "";
            // 
            // lblViewStatusDesc
            // 
            this.lblViewStatusDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.grpViewProt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewProt.Controls.Add(this.txtViewSave);
            this.grpViewProt.Controls.Add(this.btnViewSave);
            this.grpViewProt.Controls.Add(this.grpViewRx);
            this.grpViewProt.Controls.Add(this.decViewTx);
            this.grpViewProt.Controls.Add(this.grpViewTx);
            this.grpViewProt.Controls.Add(this.lblViewDec);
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
            this.txtViewSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.txtViewSave.Location = new System.Drawing.Point(112, 240);
            this.txtViewSave.Name = "txtViewSave";
            this.txtViewSave.ReadOnly = true;
            this.txtViewSave.Size = new System.Drawing.Size(227, 21);
            this.txtViewSave.TabIndex = 9;
            this.txtViewSave.Text = "";
            // 
            // btnViewSave
            // 
            this.btnViewSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnViewSave.Location = new System.Drawing.Point(8, 240);
            this.btnViewSave.Name = "btnViewSave";
            this.btnViewSave.Size = new System.Drawing.Size(96, 21);
            this.btnViewSave.TabIndex = 8;
            this.btnViewSave.Text = "&Save Data As...";
            this.btnViewSave.Click += new System.EventHandler(this.btnViewSave_Click);
            // 
            // grpViewRx
            // 
            this.grpViewRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewRx.Controls.Add(this.txtViewRxRec);
            this.grpViewRx.Controls.Add(this.lblViewRxRec);
            this.grpViewRx.Controls.Add(this.txtViewRxReq);
            this.grpViewRx.Controls.Add(this.lblViewRxReq);
            this.grpViewRx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpViewRx.Location = new System.Drawing.Point(8, 15);
            this.grpViewRx.Name = "grpViewRx";
            this.grpViewRx.Size = new System.Drawing.Size(332, 71);
            this.grpViewRx.TabIndex = 5;
            this.grpViewRx.TabStop = false;
            this.grpViewRx.Text = "Received";
            // 
            // txtViewRxReq
            // 
            this.txtViewRxReq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtViewRxReq.Location = new System.Drawing.Point(104, 16);
            this.txtViewRxReq.Name = "txtViewRxReq";
            this.txtViewRxReq.ReadOnly = true;
            this.txtViewRxReq.Size = new System.Drawing.Size(220, 21);
            this.txtViewRxReq.TabIndex = 1;
            this.txtViewRxReq.Text = "";
            // 
            // lblViewRxReq
            // 
            this.lblViewRxReq.Location = new System.Drawing.Point(8, 18);
            this.lblViewRxReq.Name = "lblViewRxReq";
            this.lblViewRxReq.Size = new System.Drawing.Size(96, 18);
            this.lblViewRxReq.TabIndex = 0;
            this.lblViewRxReq.Text = "Bytes requested";
            this.lblViewRxReq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtViewRxRec
            // 
            this.txtViewRxRec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtViewRxRec.Location = new System.Drawing.Point(104, 40);
            this.txtViewRxRec.Name = "txtViewRxRec";
            this.txtViewRxRec.ReadOnly = true;
            this.txtViewRxRec.Size = new System.Drawing.Size(220, 21);
            this.txtViewRxRec.TabIndex = 3;
            this.txtViewRxRec.Text = "";
            // 
            // lblViewRxRec
            // 
            this.lblViewRxRec.Location = new System.Drawing.Point(8, 42);
            this.lblViewRxRec.Name = "lblViewRxRec";
            this.lblViewRxRec.Size = new System.Drawing.Size(96, 18);
            this.lblViewRxRec.TabIndex = 2;
            this.lblViewRxRec.Text = "Bytes received";
            this.lblViewRxRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpViewTx
            // 
            this.grpViewTx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpViewTx.Controls.Add(this.txtViewTxTrans);
            this.grpViewTx.Controls.Add(this.lblViewTxTrans);
            this.grpViewTx.Controls.Add(this.txtViewTxSched);
            this.grpViewTx.Controls.Add(this.lblViewTxSched);
            this.grpViewTx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpViewTx.Location = new System.Drawing.Point(8, 91);
            this.grpViewTx.Name = "grpViewTx";
            this.grpViewTx.Size = new System.Drawing.Size(332, 72);
            this.grpViewTx.TabIndex = 6;
            this.grpViewTx.TabStop = false;
            this.grpViewTx.Text = "Transmitted";
            // 
            // txtViewTxSched
            // 
            this.txtViewTxSched.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtViewTxSched.Location = new System.Drawing.Point(104, 16);
            this.txtViewTxSched.Name = "txtViewTxSched";
            this.txtViewTxSched.ReadOnly = true;
            this.txtViewTxSched.Size = new System.Drawing.Size(220, 21);
            this.txtViewTxSched.TabIndex = 1;
            this.txtViewTxSched.Text = "";
            // 
            // lblViewTxSched
            // 
            this.lblViewTxSched.Location = new System.Drawing.Point(8, 18);
            this.lblViewTxSched.Name = "lblViewTxSched";
            this.lblViewTxSched.Size = new System.Drawing.Size(96, 18);
            this.lblViewTxSched.TabIndex = 0;
            this.lblViewTxSched.Text = "Bytes scheduled";
            this.lblViewTxSched.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtViewTxTrans
            // 
            this.txtViewTxTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtViewTxTrans.Location = new System.Drawing.Point(104, 40);
            this.txtViewTxTrans.Name = "txtViewTxTrans";
            this.txtViewTxTrans.ReadOnly = true;
            this.txtViewTxTrans.Size = new System.Drawing.Size(220, 21);
            this.txtViewTxTrans.TabIndex = 3;
            this.txtViewTxTrans.Text = "";
            // 
            // lblViewTxTrans
            // 
            this.lblViewTxTrans.Location = new System.Drawing.Point(8, 42);
            this.lblViewTxTrans.Name = "lblViewTxTrans";
            this.lblViewTxTrans.Size = new System.Drawing.Size(96, 16);
            this.lblViewTxTrans.TabIndex = 2;
            this.lblViewTxTrans.Text = "Bytes transmitted";
            this.lblViewTxTrans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblViewDec
            // 
            this.lblViewDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblViewDec.Location = new System.Drawing.Point(8, 169);
            this.lblViewDec.Name = "lblViewDec";
            this.lblViewDec.Size = new System.Drawing.Size(325, 15);
            this.lblViewDec.TabIndex = 7;
            this.lblViewDec.Text = "Data";
            // 
            // decViewTx
            // 
            this.decViewTx.AcceptsTab = true;
            this.decViewTx.AddressFormat = DataEditControl.AddressFormats.AddressNone;
            this.decViewTx.AddressMode = DataEditControl.AddressModes.Address7Bit;
            this.decViewTx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decViewTx.AutoWordSelection = true;
            this.decViewTx.Cols = 16;
            this.decViewTx.ContextMenu = this.contextMenuView;
            this.decViewTx.Cursor = System.Windows.Forms.Cursors.Default;
            this.decViewTx.DataArray = new int[0];
            this.decViewTx.DetectUrls = false;
            this.decViewTx.DontCare = false;
            this.decViewTx.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.decViewTx.HideSelection = false;
            this.decViewTx.Location = new System.Drawing.Point(8, 182);
            this.decViewTx.MaxElements = 65536;
            this.decViewTx.MaxLength = 196608;
            this.decViewTx.Name = "decViewTx";
            this.decViewTx.NumberMode = DataEditControl.NumberModes.NumHex;
            this.decViewTx.NumberOfDigits = 2;
            this.decViewTx.ReadOnly = true;
            this.decViewTx.RightMargin = 332;
            this.decViewTx.Rows = 6;
            this.decViewTx.Size = new System.Drawing.Size(331, 54);
            this.decViewTx.TabIndex = 4;
            this.decViewTx.Text = "";
            this.decViewTx.WordWrap = false;
            this.decViewTx.Warning += new brabevex.I2cStudio.DataEditControl.WarningEventHandler(this.decMsgView_Warning);
            this.decViewTx.Leave += new System.EventHandler(this.OnIdle);
            this.decViewTx.MouseEnter += new System.EventHandler(this.disableCutPaste);
            this.contextMenuView.Popup += new System.EventHandler(this.contextMenuView_Popup);
            // 
            // pnlViewDir
            // 
            this.pnlViewDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.txtViewName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            // MasterDataI2cBusTabControl
            //
            this.Name = "MasterDataI2cBusTabControl";
            this.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
																			  this.tabI2cMsgComposer,
																			  this.tabI2cMsgViewer});
            this.PositionTop = true;
            this.SelectedIndex = 0;
            this.SelectedTab = this.tabI2cMsgComposer;
            this.IDEPixelArea = false;
            this.InsetBorderPagesOnly = true;
            this.Size = new System.Drawing.Size(360, 400);
            this.Load += new System.EventHandler(this.MasterDataI2cBusTabControl_Load);
            this.SelectionChanging += new System.EventHandler(this.MasterDataI2cBusTabControl_SelectionChanging);
            this.SelectionChanged += new System.EventHandler(this.MasterDataI2cBusTabControl_SelectionChanged);
            this.tabI2cMsgComposer.ResumeLayout(false);
            this.tabI2cMsgViewer.ResumeLayout(false);
            this.pnlMsgComp.ResumeLayout(false);
            this.grpMsgRx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMsgReceive)).EndInit();
            this.pnlMsgDir.ResumeLayout(false);
            this.grpMsgTx.ResumeLayout(false);
            this.pnlMsgView.ResumeLayout(false);
            this.grpViewProt.ResumeLayout(false);
            this.grpViewRx.ResumeLayout(false);
            this.grpViewTx.ResumeLayout(false);
            this.pnlViewDir.ResumeLayout(false);

        }

		#endregion Constructors and Initializtion
		#region Public interface implementation


        /// <summary>
        /// Clears only the composer's transmit editor. The viewer and the other composer fields
        /// keep their contents.
        /// </summary>
        public override void Clear()
        {
            decMsgTransmit.Clear();
        }


        /// <summary>
        /// Works in four steps: it validates the editor, copies address, count, file, file type and
        /// direction when the form changed, rebuilds leaf.Data when the data changed, and then
        /// marks the node initialised and the document dirty.
        /// </summary>
        public override bool GetForm( TreeNode node) 
        {
            // Starts as success. Only an editor validation failure, a bad editor element or a
            // caught exception set it to false.
            bool returnValue = true;

            // All copy steps run in one try block, so file and format errors become composer
            // warnings instead of escaping into the tab selection events.
            try
            {
                 if (node == null ||
                    !(node is MsgI2cLeaf)) 
                {
                    // A missing node, or a node of the wrong type, is reported as a warning but
                    // still returns true, so tab switches are not blocked.
                    addComposerWarning("Missing node or node with wrong type.");
                    // Returning inside the try still runs the finally block. With returnValue
                    // true, the change flags are cleared even though nothing was copied to a node.
                    return true;
                }

                // The editor contents are validated before anything is copied. Invalid data
                // returns false and puts focus on the editor, which makes SelectionChanging keep
                // the composer tab.
                if (!decMsgTransmit.ValidateData())
                {
                    addComposerWarning("Invalid or incomplete data found in composer editor. Please fix.");
                    decMsgTransmit.Focus();
                    returnValue = false;
                    return returnValue;
                }

                MsgI2cLeaf leaf;


                // When no edit has been recorded since the last successful copy, the node is left
                // as it is and the method reports success.
                if (bMsgCompFormChanged)
                {
                    leaf = node as MsgI2cLeaf;
                    if (leaf == null) 
                    {
                        addComposerWarning("Missing node or node with wrong type.");
                        return true;
                    }

                    // When the form was edited after the last successful copy, the node's images
                    // are reset before it is updated.
                    if (!bFormDataValid)
                    {
                        leaf.ResetImageIndex();
                        leaf.ResetSelectedImageIndex();
                    }

                    leaf.Address = txtMsgAddress.GetI2cAddress().Clone() as I2cAddress;
                    // The cast cannot overflow. Maximum starts at Int32.MaxValue, and MessageRxMax
                    // can only set it from a uint.
                    leaf.CountRx = (uint)nudMsgReceive.Value;
                    // The path is stored as typed, including an empty string when no file was
                    // chosen. The length test below treats that case as no file.
                    leaf.File = txtMsgFile.Text;

                    // The file type follows the checked radio button. Binary is used when neither
                    // hex button is checked.
                    if (rdoMsgFileHex.Checked)
                    {
                        leaf.FileType = EFileType.HEXADECIMAL;
                    }
                    else if (rdoMsgFileIHex.Checked)
                    {
                        leaf.FileType = EFileType.INTEL_HEX;
                    }
                    else
                    {
                        leaf.FileType = EFileType.BINARY;
                    }

                    // Receive is stored as read access. Transmit is its negation, so the two
                    // buttons map to one boolean.
                    leaf.IsReadAccess = rdoMsgRx.Checked;

                    // CountRx is unsigned and was copied from a control bounded to
                    // Minimum..Maximum, so this branch only fires if those bounds changed in
                    // between. When it does, the count is clamped, the node is unchecked and
                    // marked uninitialised, and a warning is shown.
                    if (leaf.CountRx < nudMsgReceive.Minimum ||
                        leaf.CountRx > nudMsgReceive.Maximum)
                    {
                        Win32.Beep();
                        // For example, with Minimum 1 and Maximum 255, a stored count of 300
                        // becomes 255.
                        leaf.CountRx =(leaf.CountRx < nudMsgReceive.Minimum)
                                      ? (uint)nudMsgReceive.Minimum 
                                      : (uint)nudMsgReceive.Maximum;
                        // The control is updated as well, so the form and the node show the same
                        // count.
                        nudMsgReceive.Value = leaf.CountRx;
                        node.Checked = false;
                        leaf.IsInitialized = false;

                        addComposerWarning("Number of data bytes to receive exceeds limit.");
                    }
                    else
                    {
                        leaf.CountRx = (uint)nudMsgReceive.Value;
                    }

                    // Data is rebuilt only after the editor text, the file path or the file type
                    // changed, or after SelectionChanging forced the flag on. Otherwise leaf.Data
                    // keeps its earlier bytes.
                    if (bDataChanged)
                    {
                        // Number of values in the editor. Only these go into leaf.Data here; the
                        // appended file is measured but its bytes are not added in this method.
                        Int32 msgLength = decMsgTransmit.NumberOfElements;
                        // Stays 0 when no file is named.
                        Int32 msgFileLength = 0;
                        if (leaf.File != null && leaf.File.Length > 0)
                        {
                            // determine size of appended file
                            FileInfo msgFile = null;

                            try
                            {
                                msgFile = new FileInfo(leaf.File);
                            }
                            catch (IOException except)
                            {
                                //File length remains at 0
                                Framework.ExceptionHandler(except, "Error openning file \""+leaf.File+"\"", 
                                    "MasterDataI2cBusTabControl", "GetForm()", Framework.EExceptionPriority.NORMAL);
                            }

                            // msgFile stays null when the FileInfo constructor throws an
                            // IOException. The null is then dereferenced here, and the general
                            // catch reports that error.
                            if ( msgFile.Exists) 
                            {
                                // The appended file's length is cast to Int32. A file of 2 GiB or
                                // more wraps to a negative count.
                                msgFileLength = (Int32)msgFile.Length;
                            }
                            else
                            {
                                // A missing file is raised as FileNotFoundException so that the
                                // dedicated catch below can build a message that names the path.
                                FileNotFoundException fileException = 
                                    new FileNotFoundException("File not found", leaf.File);
                                fileException.Source = "MasterDataI2cBusTabControl.GetForm()";
                                throw fileException;
                            }
                        }

                        //Read Data array

                        if (leaf.FileType == EFileType.BINARY &&
                            msgLength + msgFileLength > Int32.MaxValue)
                        {
                            addComposerWarning("Number of data values exceeds limit.");
                            returnValue = false;
                        }
                        else
                        {
                            int val;

                            // The list is created on first use and emptied otherwise, so after the
                            // loop it holds only the current editor values.
                            if (leaf.Data == null)
                            {
                                leaf.Data = new ArrayListByte();
                            }
                            else
                            {
                                leaf.Data.Clear();
                            }

                            // Elements are read by index in editor order, so leaf.Data keeps the
                            // order shown on screen.
                            for (int i = 0; i < msgLength; i++)
                            {
                                val = decMsgTransmit[i];
                                // The editor returns a negative value for an element it cannot
                                // parse. The count of bytes kept so far is stored before the
                                // exception. The catch below only shows the message, and the data
                                // up to that item remains in leaf.Data.
                                if (val < 0)
                                {
                                    returnValue = false;
                                    leaf.DataBytesEdited = leaf.Data.Count;
                                    throw new FormatException("DataEdit: Invalid data format of item #" + i);
                                }
                                else
                                {
                                    // Each value is narrowed to a byte, so values above 255 keep
                                    // only their low 8 bits. For example, 0x1FF becomes 0xFF.
                                    leaf.Data.Add((byte)val);
                                }
                            }
                        }

                        // DataBytesEdited records how many leading bytes of leaf.Data came from
                        // the editor. RedrawText later shows exactly that many.
                        leaf.DataBytesEdited = leaf.Data.Count;
                    }


                    // The first successful copy into an uninitialised node checks it in the tree
                    // and marks it initialised.
                    if (!leaf.IsInitialized)
                    {
                        node.Checked = true;
                        leaf.IsInitialized = true;
                    }

                    // The document is marked dirty only on the path that copied the form into the
                    // node.
                    m_masterDataControl.IsDocumentDirty = true;
                }           // end composer form has changed
            }
            catch (FileNotFoundException input)
            {
                // The path in the message comes from the exception's FileName, which was set where
                // the exception was created.
                String error = "Input data file '" + input.FileName + "' doesn't exist. Please supply a valid file name in  the 'Append File...' input field.";

                ApplicationException newException = new ApplicationException(error);
                // The missing file is reported twice, once through the framework handler and once
                // in the composer warning box.
                Framework.ExceptionHandler(newException, "Master Warning",
                                           "MasterDataI2cBusTabControl", "GetForm()", Framework.EExceptionPriority.NORMAL);
                
                addComposerWarning("Input data file '" + input.FileName + "' doesn't exist. Please supply a valid file name in  the 'Append File...' input field.");
                returnValue = false;
            }
            catch (Exception exception)
            {
                // The exception text goes on a new line. For example, a bad third editor value is
                // reported as "DataEdit: Invalid data format of item #2", because the loop counts
                // from 0.
                addComposerWarning("Error updating node params from current composer form.\n" + exception.Message);
                returnValue = false;
            }
            finally
            {
                // GetForm reports success through returnValue, and the dirty flags are set from
                // it. On success they clear, so the next call skips the copy to the node. On
                // failure they stay set, so the next call retries the whole copy. The catch for
                // Exception also sets returnValue to false, so an unexpected error counts as
                // failure.
                bMsgCompFormChanged = !returnValue;
                bDataChanged = !returnValue;
                bFormDataValid = returnValue;
            }

            return returnValue;
        }

        /// <summary>
        /// A null node is ignored. Otherwise the node goes to whichever page is currently showing.
        /// </summary>
        public override void FillForm(TreeNode node)
        {
            if (node == null) 
            {
                return;
            }

            // The form that is filled depends on which tab is selected. SelectionChanged calls
            // this after the switch, so the newly shown tab gets the data.
            if (Object.Equals(SelectedTab, tabI2cMsgComposer))
            {
                fillComposerForm(node);
            }
            else if (Object.Equals(SelectedTab, tabI2cMsgViewer))
            {
                fillViewerForm(node);
            }
            else
            {
                // Any other selection, including no selected tab, throws to the caller.
                throw new ArgumentException("Cannot find form.");
            }
        }

        /// <summary>
        /// Appends one line to the composer warning box and scrolls it so the newest line is
        /// visible. It is called from GetForm, fillComposerForm and the transmit editor's warning
        /// handler.
        /// </summary>
        private void addComposerWarning(string warning)
        {
            // A line break is added only when text already exists, so the first warning has no
            // leading empty line.
            if (txtMsgWarning.Lines.Length > 0)
            {
                txtMsgWarning.AppendText("\r\n");
            }
            txtMsgWarning.AppendText(warning);

            // scroll textbox down to show all messages
            int nMin = 0, nMax = 0;
            // The call fills nMin and nMax with the vertical scroll range, and only nMax is used.
            GetScrollRange(txtMsgWarning.Handle, MasterDataI2cBusTabControl.SB_VERT, out nMin, out nMax);
            // EM_SETSCROLLPOS takes a pointer to a POINT, and the POINT class is marshalled by
            // reference for that. Scrolling to the range maximum minus the client height brings
            // the newest warning into view. For example, with nMax 200 and a client height of 48,
            // the y position is 152.
            SendMessage(txtMsgWarning.Handle, MasterDataI2cBusTabControl.EM_SETSCROLLPOS, 0, new POINT(0, nMax - txtMsgWarning.ClientSize.Height));
        }

        /// <summary>
        /// Loads a node into the composer page. It enables the input groups, copies name, file,
        /// address, file type, direction and receive count, and then redraws the stored transmit
        /// bytes.
        /// </summary>
        private void fillComposerForm(TreeNode node)
        {
            try
            {
                // Warnings from the previously shown node are removed before any new ones are
                // added.
                txtMsgWarning.Clear();
                // Layout is suspended for the many control updates and resumed in the finally
                // block, so it is resumed even after an exception.
                pnlMsgComp.SuspendLayout();

                if (node != null) 
                {
                    if (node is MsgI2cLeaf) 
                    {
                        MsgI2cLeaf leaf = node as MsgI2cLeaf;

                        // All groups are enabled first, and the direction check below then
                        // disables the one that is not in use.
                        txtMsgAddress.Enabled = true;
                        pnlMsgDir.Enabled = true;
                        grpMsgRx.Enabled = true;
                        grpMsgTx.Enabled = true;

                        // When these texts differ from what the boxes already show, the change
                        // handlers run and set the change flags. The finally block restores
                        // bFormDataValid but leaves those flags set.
                        txtMsgName.Text = leaf.Text;
                        txtMsgFile.Text = leaf.File;

                        txtMsgAddress.SetI2cAddress(leaf.Address.Clone() as I2cAddress);

                        // Unknown file types show as Binary, the same fallback that GetForm uses
                        // when storing.
                        switch (leaf.FileType) {
                            case EFileType.HEXADECIMAL:
                                rdoMsgFileHex.Checked = true;
                                break;
                            case EFileType.INTEL_HEX:
                                rdoMsgFileIHex.Checked = true;
                                break;
                            default:
                                rdoMsgFileBin.Checked = true;
                                break;
                        }

                        // Both buttons are set explicitly. Their CheckedChanged handlers enable
                        // the matching group, and the block below sets the groups again from the
                        // leaf.
                        rdoMsgRx.Checked = leaf.IsReadAccess;
                        rdoMsgTx.Checked = !leaf.IsReadAccess;

                        // A stored count above the control's Maximum would throw when assigned to
                        // Value, so it is capped first. Counts below Minimum are not handled here.
                        if (leaf.CountRx > nudMsgReceive.Maximum)
                        {
                            leaf.CountRx = (uint)nudMsgReceive.Maximum;
                        }
                        // Assigning Value can raise ValueChanged. That handler acts only when
                        // Value exceeds MessageRxMax, which the cap above already prevents.
                        nudMsgReceive.Value = leaf.CountRx;

                        // Only the group for the stored direction stays enabled.
                        if (leaf.IsReadAccess)
                        {
                            grpMsgRx.Enabled = true;
                            grpMsgTx.Enabled = false;
                        }
                        else
                        {
                            grpMsgTx.Enabled = true;
                            grpMsgRx.Enabled = false;
                        }

                        // The editor is cleared before the node's data is loaded, so data from the
                        // previously shown node cannot remain.
                        if (decMsgTransmit.NumberOfElements > 0)
                        {
                            decMsgTransmit.Clear();
                        }

                        // Stored bytes are shown only when the leaf has a data list. A leaf
                        // without one leaves the editor empty after the clear above.
                        if (leaf.Data != null)
                        {
                            //Display a warning if node is write and has no data bytes.
                            if (!leaf.IsReadAccess && leaf.File == null && leaf.DataBytesEdited == 0)
                            {
                                addComposerWarning("No data values supplied.");
                            }
                            try
                            {
                                // The stored data is only redrawn when the board thread of the
                                // owning MasterFunctionWindow is not closed. This cast chain
                                // assumes the control sits in a Panel inside that window. Any
                                // failure, including a wrong parent type, is swallowed here and
                                // the editor stays empty.
                                if (!(((MasterFunctionWindow)((Panel)m_masterDataControl.Parent).Parent).m_boardThread.Closed))
                                {
                                    RedrawText(this, null, leaf);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else 
                    {
                        // A node that is not a message shows only its label. The other fields keep
                        // their previous values.
                        txtMsgName.Text = node.Text;
                    }

                    // Loading a node marks the document dirty even when nothing has been edited.
                    m_masterDataControl.IsDocumentDirty = true;
                }
            }
            catch (Exception except) 
            {
                // The error is reported, not rethrown, so a failed load can leave the controls
                // partly filled.
                Framework.ExceptionHandler(except, "Master Error", 
                    "MasterDataI2cBusTabControl", "fillComposerForm()", Framework.EExceptionPriority.NORMAL);
            }
            finally
            {
                // The form now matches the node, whether or not loading succeeded.
                bFormDataValid = true;
                pnlMsgComp.ResumeLayout();
            }
        }

        /// <summary>
        /// Shows the outcome stored on a node: the full transfer for a delivered message, a
        /// status-only view for an undelivered one, and a bare label view for a MsgNode.
        /// </summary>
        private void fillViewerForm(TreeNode node)
        {
            try
            {
                if (node != null) 
                {
                    pnlMsgView.SuspendLayout();

                    #region Fill Node Parameter
                    if (node is MsgI2cLeaf) 
                    {
                        MsgI2cLeaf leaf = node as MsgI2cLeaf;

                        // The previous node's bytes are removed first. The delivered branch sets a
                        // new array only for a length above zero, so a zero-length result shows an
                        // empty view.
                        if (decViewTx.NumberOfElements > 0)
                        {
                            decViewTx.Clear();
                        }



                        #region Print Returned Message
                        // Data is shown only when a message came back and the result is not one of
                        // the four non-delivery results. Every other case falls through to the
                        // default view.
                        if (leaf.ReturnedMessage != null &&
                            leaf.MasterResult != MasterFunctionWindow.EMasterResult.DATA_NOT_SENT &&
                            leaf.MasterResult != MasterFunctionWindow.EMasterResult.TIMEOUT &&
                            leaf.MasterResult != MasterFunctionWindow.EMasterResult.VOID &&
                            leaf.MasterResult != MasterFunctionWindow.EMasterResult.ERROR)
                        {
                            uint msgLength = 0;

                            MasterMessage msg = leaf.ReturnedMessage;

                            // Enabled again here because the default view and the MsgNode branch
                            // disable these groups.
                            pnlViewDir.Enabled = true;
                            grpViewProt.Enabled = true;

                            // Any delivered result other than SUCCEED is shown in red, with the
                            // enum name as its text.
                            if (leaf.MasterResult != MasterFunctionWindow.EMasterResult.SUCCEED)
                            {
                                lblViewStatusDesc.ForeColor = Color.Red;
                            }
                            else
                            {
                                lblViewStatusDesc.ForeColor = Color.Green;
                            }

                            lblViewStatusDesc.Text = leaf.MasterResult.ToString();
                            txtViewName.Text = leaf.Text;

                            if (msg.Address != null)
                            {
                                // The hex width depends on the leaf's address mode, but the 10 Bit
                                // box shows the returned message's mode. X3 gives three digits for
                                // a 10-bit address, for example 0x2A5, and X2 gives two, for
                                // example 0x50.
                                if (leaf.Address.IsTenBitAddress)
                                {
                                    txtViewAddress.Text = "0x" + msg.Address.Address.ToString("X3");
                                }
                                else
                                {
                                    txtViewAddress.Text = "0x" + msg.Address.Address.ToString("X2");
                                }

                                chkViewAddress.Checked = msg.Address.IsTenBitAddress;
                            }
                            else if (leaf.Address != null)
                            {
                                if (leaf.Address.IsTenBitAddress)
                                {
                                    txtViewAddress.Text = "0x" + leaf.Address.Address.ToString("X3");
                                }
                                else
                                {
                                    txtViewAddress.Text = "0x" + leaf.Address.Address.ToString("X2");
                                }
                                chkViewAddress.Checked = leaf.Address.IsTenBitAddress;
                            }
                            else
                            {
                                txtViewAddress.Text = "Unknown";
                                chkViewAddress.Checked = false;
                            }


                            // A MasterMessageRx means a read. Any other message is cast to
                            // MasterMessageTx, and a cast failure lands in the catch below.
                            if (msg is MasterMessageRx)
                            {
                                rdoViewRx.Checked = true;
                                // The requested count comes from the leaf and the received count
                                // from the returned message, so the two can differ. For example,
                                // 16 bytes can be requested and 4 received.
                                txtViewRxReq.Text = leaf.CountRx.ToString();
                                txtViewRxRec.Text = ((MasterMessageRx)msg).BytesTransferred.ToString();
                                txtViewTxSched.Text = "";
                                txtViewTxTrans.Text = "";
                                lblViewDec.Text = "Data received";
                                msgLength = ((MasterMessageRx)msg).BytesTransferred;
                            }
                            else
                            {
                                rdoViewRx.Checked = false;
                                txtViewRxReq.Text = "";
                                txtViewRxRec.Text = "";
                                // Scheduled bytes are the editor bytes plus the appended file
                                // length. For example, 10 edited bytes and a 100-byte file show
                                // 110.
                                if(leaf.Data != null)
                                    txtViewTxSched.Text = (leaf.Data.Count+leaf.DataFileLen).ToString();
                                else
                                    txtViewTxSched.Text = (leaf.DataFileLen).ToString();
                                txtViewTxTrans.Text = ((MasterMessageTx)msg).BytesTransferred.ToString();
                                lblViewDec.Text = "Data transmitted";
                                msgLength = ((MasterMessageTx)msg).BytesTransferred;
                            }

                            // BytesTransferred is unsigned, and this cast wraps values above
                            // Int32.MaxValue to negative numbers. A negative length fails the
                            // check for > 0, so no data is shown.
                            int msgLengthInt = (int)msgLength;
                            // The view holds at most MaxElements values, 65536 as set in
                            // InitializeComponent. Longer results are cut to that count and the
                            // label is marked as truncated.
                            if (msgLengthInt > decViewTx.MaxElements)
                            {
                                msgLengthInt = decViewTx.MaxElements;
                                lblViewDec.Text += " (truncated)";
                            }

                            if (msgLengthInt > 0)
                            {
                                int[] viewDecDataArray = new int[msgLengthInt];

                                for (int i = 0; i < msgLengthInt; i++)
                                {
                                    // This assumes msg.Data holds at least msgLengthInt items. A
                                    // shorter array throws, and the catch below marks the node
                                    // with image 5.
                                    viewDecDataArray[i] = (int)msg.Data[i];
                                }

                                decViewTx.DataArray = viewDecDataArray;
                            }

                            // Tx is derived from Rx, so exactly one direction button is checked
                            // and only its count group is enabled.
                            rdoViewTx.Checked = !rdoViewRx.Checked;
                            grpViewRx.Enabled = rdoViewRx.Checked;
                            grpViewTx.Enabled = rdoViewTx.Checked;
                        }
                        else
                        {
#region Show Default View
                            txtViewName.Text = leaf.Text;

                            if (leaf.Address != null)
                            {
                                if (leaf.Address.IsTenBitAddress)
                                {
                                    txtViewAddress.Text = "0x" + leaf.Address.Address.ToString("X3");
                                    chkViewAddress.Checked = true;
                                }
                                else
                                {
                                    txtViewAddress.Text = "0x" + leaf.Address.Address.ToString("X2");
                                    chkViewAddress.Checked = false;
                                }
                            }
                            else
                            {
                                txtViewAddress.Text = "Unknown";
                                chkViewAddress.Checked = false;
                            }

                            if (leaf.IsReadAccess)
                            {
                                rdoViewRx.Checked = true;
                                rdoViewTx.Checked = false;

                            }
                            else
                            {
                                rdoViewRx.Checked = false;
                                rdoViewTx.Checked = true;
                            }


                            // The counts are blanked because there is no delivered message to
                            // report.
                            txtViewRxReq.Text = "";
                            txtViewRxRec.Text = "";
                            txtViewTxSched.Text = "";
                            txtViewTxTrans.Text = "";
                            lblViewDec.Text = "Data";



                            // Every result except DATA_NOT_SENT is shown in red here. The colour
                            // is only changed on this branch, so the DATA_NOT_SENT branch keeps
                            // whatever colour the label already had.
                            if (leaf.MasterResult != MasterFunctionWindow.EMasterResult.DATA_NOT_SENT)
                            {
                                lblViewStatusDesc.ForeColor = Color.Red;
                                if (leaf.ReturnedMessage == null)
                                {
                                    lblViewStatusDesc.Text = "UNDEFINED (NO RESPONSE AVAILABLE)";
                                }
                                else if (leaf.MasterResult == MasterFunctionWindow.EMasterResult.VOID)
                                {
                                    lblViewStatusDesc.Text = "NOT SENT";
                                }
                                else if (leaf.MasterResult == MasterFunctionWindow.EMasterResult.ERROR)
                                {
                                    lblViewStatusDesc.Text = "BOARD ERROR";
                                }
                                else
                                {
                                    lblViewStatusDesc.Text = leaf.MasterResult.ToString();
                                }
                            }
                            else
                            {
                                lblViewStatusDesc.Text = MasterFunctionWindow.EMasterResult.DATA_NOT_SENT.ToString();
                            }

                            // The log group is disabled because no transfer is shown.
                            grpViewProt.Enabled = false;
#endregion Show Default View
                        }
                        #endregion Print Returned Message
                    }else if(node is MsgNode)
                    {
                        // A MsgNode shows only its name and a status of None.
                        txtViewName.Text = node.Text;
                        txtViewAddress.Text = "";
                        lblViewStatusDesc.Text = "None";
                        // This branch clears the composer's transmit editor as well as the
                        // viewer's data.
                        decMsgTransmit.Clear();
                        if (decViewTx.NumberOfElements > 0)
                        {
                            decViewTx.Clear();
                        }

                        pnlViewDir.Enabled = false;
                        grpViewProt.Enabled = false;
                    }

                    
                    #endregion Fill Node Parameter
                    // As in fillComposerForm, showing a node marks the document dirty.
                    m_masterDataControl.IsDocumentDirty = true;
                }
            }
            catch (Exception except)
            {
                // On any error while filling the viewer, the node gets image index 5 and is
                // expanded before the exception is reported.
                node.ImageIndex = node.SelectedImageIndex = 5;
                node.Expand();
                
                Framework.ExceptionHandler(except, "Master Error", 
                    "MasterDataI2cBusTabControl", "fillViewerForm()", Framework.EExceptionPriority.NORMAL);
            }
            finally
            {
                pnlMsgView.ResumeLayout();
            }
        }

		#endregion Public interface implementation

		#region Form event handling
	
		#region Composer Event Handling

		private void rdoMsgTx_CheckedChanged(object sender, System.EventArgs e) 
		{
			// Only one of the Transmit and Receive groups is enabled at a time. The file group
			// follows the sending radio button, and both handlers fire when the choice changes.
			// rdoMsgRx_CheckedChanged also sets it, from the Receive button's state.
			grpMsgTx.Enabled = ((RadioButton)sender).Checked;
			grpMsgRx.Enabled = !grpMsgTx.Enabled;
			grpMsgFile.Enabled = grpMsgTx.Enabled;

			// A new direction changes what GetForm stores, so the form is marked as changed.
			// bDataChanged is not set, so leaf.Data is kept.
			bMsgCompFormChanged = true;
			bFormDataValid = false;
			m_masterDataControl.IsDocumentDirty = true;
		}

		/// <summary>
		/// Same logic as rdoMsgTx_CheckedChanged, from the Receive button's side.
		/// </summary>
		private void rdoMsgRx_CheckedChanged(object sender, System.EventArgs e) 
		{
			grpMsgRx.Enabled = ((RadioButton)sender).Checked;
			grpMsgTx.Enabled = !grpMsgRx.Enabled;
			grpMsgFile.Enabled = grpMsgRx.Enabled;
			
			bMsgCompFormChanged = true;
			bFormDataValid = false;
			m_masterDataControl.IsDocumentDirty = true;		
		}

		/// <summary>
		/// Acts only when a tree node is selected. With no selection, the typed name is not
		/// recorded as a change.
		/// </summary>
		private void txtMsgName_TextChanged(object sender, System.EventArgs e) 
		{
			if (m_tvCommand.SelectedNode != null) 
			{
				// The tree node's label is updated on each keystroke, with surrounding spaces
				// trimmed.
				m_tvCommand.SelectedNode.Text = txtMsgName.Text.Trim();

				bMsgCompFormChanged = true;
				bFormDataValid = false;
				m_masterDataControl.IsDocumentDirty = true;		
			}
		}


        /// <summary>
        /// Only marks the form as changed. GetForm reads the address itself from the control.
        /// </summary>
        private void txtMsgAddress_I2cAddressEntered(object sender, EventArgs e) 
		{
            bMsgCompFormChanged = true;
			bFormDataValid = false;
			m_masterDataControl.IsDocumentDirty = true;
		}

		private void nudMsgReceive_ValueChanged(object sender, System.EventArgs e) 
		{
			// MessageRxMax returns nudMsgReceive.Maximum, so this check can only trigger if the
			// Value setter lets a larger value through. The same clamp runs on KeyUp, Leave and
			// TextChanged.
			if (nudMsgReceive.Value > MessageRxMax) 
			{
				// This assignment raises ValueChanged again, but the value no longer exceeds the
				// limit, so the second call does nothing.
				nudMsgReceive.Value = MessageRxMax;
				
				bMsgCompFormChanged = true;
				bFormDataValid = false;
				m_masterDataControl.IsDocumentDirty = true;		
			}
		}

		/// <summary>
		/// KeyUp passes KeyEventArgs, so it needs this separate signature. The body matches the
		/// EventArgs version.
		/// </summary>
		private void nudMsgReceive_ValueChanged(object sender, System.Windows.Forms.KeyEventArgs e) 
		{
			if (nudMsgReceive.Value > (decimal)MessageRxMax) 
			{
				nudMsgReceive.Value = MessageRxMax;
				
				bMsgCompFormChanged = true;
				bFormDataValid = false;
				m_masterDataControl.IsDocumentDirty = true;		
			}
		}


		/// <summary>
		/// The same clamp, run while text is typed into the control.
		/// </summary>
		private void nudMsgReceive_TextChanged(object sender, System.EventArgs e) 
		{
			if (nudMsgReceive.Value > (decimal)MessageRxMax) 
			{
				nudMsgReceive.Value = MessageRxMax;
				
				bMsgCompFormChanged = true;
				bFormDataValid = false;
				m_masterDataControl.IsDocumentDirty = true;		
			}
		}

		/// <summary>
		/// Any edit in the transmit editor marks both the data and the form as changed, so the next
		/// GetForm rebuilds leaf.Data.
		/// </summary>
		private void decMsgTransmit_TextChanged(object sender, System.EventArgs e) 
		{
			bDataChanged = true;
			bMsgCompFormChanged = true;
			bFormDataValid = false;
			m_masterDataControl.IsDocumentDirty = true;		
		}

        /// <summary>
        /// Forwards the editor's warning text to the composer warning box.
        /// </summary>
        private void decMsgTransmit_Warning(object sender, DataEditControl.WarningEventArgs we)
        {
            addComposerWarning(we.WarningMessage);
        }

        /// <summary>
        /// Warnings from the read-only viewer are ignored.
        /// </summary>
        private void decMsgView_Warning(object sender, DataEditControl.WarningEventArgs we)
        {
        }

		private void btnMsgFile_Click(object sender, System.EventArgs e)
		{
			// A new dialog is created for every click. Its FileOk handler fills the file box only
			// when the user confirms a file.
			dlgMsgOpenFile = new OpenFileDialog();
			dlgMsgOpenFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgMsgOpenFile_FileOk);
            dlgMsgOpenFile.Filter = "Binary Files (*.bin)|*.bin|ASCII Hex Files (*.hex)|*.hex" +
                                    "|Intel Hex Files (*.hex; *.ihx; *.ihex)|*.hex; *.ihx; *.ihex|All files (*.*)|*.*";
            
            // The dialog opens on the current path, so reopening it shows the last chosen file.
            dlgMsgOpenFile.FileName = txtMsgFile.Text;
            
			//change dialogue of open file to show only selected type
                if (rdoMsgFileHex.Checked)
                {
                    // Filter indexes count from 1: 1 is Binary, 2 is ASCII Hex and 3 is Intel Hex,
                    // in the order of the Filter string above.
                    dlgMsgOpenFile.FilterIndex = 2;
                }
                else if (rdoMsgFileIHex.Checked)
                {
                    dlgMsgOpenFile.FilterIndex = 3;
                }
                else
                {
                    dlgMsgOpenFile.FilterIndex = 1;
                }

			// The result is not checked. The FileOk handler makes the update when a file is
			// confirmed.
			dlgMsgOpenFile.ShowDialog();
		}

		private void dlgMsgOpenFile_FileOk( object sender, CancelEventArgs e)
		{
			// When the path differs, this raises txtMsgFile_TextChanged, which marks the data as
			// changed.
			txtMsgFile.Text = dlgMsgOpenFile.FileName;
		}
	
		private void btnViewSave_Click(object sender, System.EventArgs e)
		{
			dlgViewSaveFile.ShowDialog();
		}

		private void dlgViewSaveFile_FileOk( object sender, CancelEventArgs e)
		{
			// The FileOk event fires only for a confirmed file, so this path is the one the user
			// chose.
			String filePath = dlgViewSaveFile.FileName;

            // The text box shows the path only after a successful save. A failed save clears it.
            if (!saveViewerData(filePath))
            {
                txtViewSave.Text = "";
            }
            else
            {
                txtViewSave.Text = filePath;
            }
		}

		/// <summary>
		/// A new path can change the appended data, so bDataChanged is set along with the form
		/// flags.
		/// </summary>
		private void txtMsgFile_TextChanged(object sender, System.EventArgs e)
		{
			bDataChanged = true;
			bMsgCompFormChanged = true;
			bFormDataValid = false;
			m_masterDataControl.IsDocumentDirty = true;		
		}

		/// <summary>
		/// All three file-type buttons share this handler. A type switch raises it for both the
		/// button being unchecked and the one being checked.
		/// </summary>
		private void rdoMsgFileAll_CheckedChanged(object sender, System.EventArgs e)
		{
			bDataChanged = true;
			bMsgCompFormChanged = true;
			bFormDataValid = false;
			m_masterDataControl.IsDocumentDirty = true;		

			
		}
		#endregion Composer Event Handling

		#region Viewer Event Handling
        
        

		#endregion Viewer Event Handling

        /// <summary>
        /// Lets the viewer editor recompute its layout for the new panel size.
        /// </summary>
        private void pnlMsgView_SizeChanged(object sender, System.EventArgs e)
        {
            decViewTx.AdaptWindow();
        }

        /// <summary>
        /// Lets the transmit editor recompute its layout for the new panel size.
        /// </summary>
        private void pnlMsgComp_SizeChanged(object sender, System.EventArgs e)
        {
            decMsgTransmit.AdaptWindow();
        }

        // event handlers to enable disable cut/paste menu options
        private void contextMenuEdit_Popup(object sender,EventArgs e)
        {
            // The items are rebuilt on each popup because the same MenuItem objects are shared
            // with contextMenuView. A MenuItem can belong to only one menu at a time.
            contextMenuEdit.MenuItems.Clear();
            contextMenuEdit.MenuItems.AddRange(new MenuItem[] {cxtMenuCut,cxtMenuCopy,cxtMenuPaste});
            // Indexes are set after the items are added so that the menu lists Cut, Copy and Paste
            // in that order.
            cxtMenuCut.Index = 0;
            cxtMenuCopy.Index = 1;
            cxtMenuPaste.Index = 2;
        }

        private void contextMenuView_Popup(object sender, EventArgs e)
        {
            // The viewer menu offers only Copy, because decViewTx is read-only.
            contextMenuView.MenuItems.Clear();
            contextMenuView.MenuItems.Add(cxtMenuCopy);
            cxtMenuCopy.Index = 0;
        }

        /// <summary>
        /// Acts only when the transmit editor has focus, so this menu item cannot change the
        /// read-only viewer.
        /// </summary>
        private void cxtMenuCut_Click(object sender, EventArgs e)
        {
            if (decMsgTransmit.Focused)
            {
                decMsgTransmit.Cut();
            }
        }

        /// <summary>
        /// Copy works from either editor, and the viewer is checked first.
        /// </summary>
        private void cxtMenuCopy_Click(object sender, EventArgs e)
        {
            if (decViewTx.Focused) 
            {
                decViewTx.Copy();
            }
            else if (decMsgTransmit.Focused)
            {
                decMsgTransmit.Copy();
            }
        }

        /// <summary>
        /// PasteFormatted is used instead of the plain paste, and only into the transmit editor.
        /// </summary>
        private void cxtMenuPaste_Click(object sender, EventArgs e)
        {
            if (decMsgTransmit.Focused)
            {
                decMsgTransmit.PasteFormatted();
            }
        }

        private void enableCutPaste(object sender, EventArgs e)
        {
            // Hovering over the editor enables Cut and Paste, and hovering over the viewer
            // disables them. This only works because both menus share the same MenuItem objects.
            cxtMenuCut.Enabled = cxtMenuPaste.Enabled = true;
        }

        /// <summary>
        /// Counterpart of enableCutPaste, wired to the viewer's MouseEnter.
        /// </summary>
        private void disableCutPaste(object sender, EventArgs e)
        {
            cxtMenuCut.Enabled = cxtMenuPaste.Enabled = false;
        }
        
	#endregion Form event handling

        #region Tabcontrol event handling

        private void MasterDataI2cBusTabControl_SelectionChanging(object sender, EventArgs e)
        {
            if(this.ComposerTabSelected)
            {
                // Leaving the composer first writes the form into the selected node. If that
                // fails, layout is suspended and SelectionChanged moves the selection back to the
                // composer tab and resumes layout. Both handlers rely on bMsgInvalidData being set
                // here.
                bMsgInvalidData = !GetForm(m_tvCommand.SelectedNode);
                if (bMsgInvalidData) SuspendLayout();

                // Both flags are forced on so the next GetForm copies the whole form again, even
                // if nothing was edited in between.
                bMsgCompFormChanged = true;
                bDataChanged = true;
            }
        }
        
        // This event occurs directly after the tabcontrol selection has changed
        private void MasterDataI2cBusTabControl_SelectionChanged(object sender, EventArgs e)
        {
            if (bMsgInvalidData)
            {
                // Setting SelectedIndex raises SelectionChanging and SelectionChanged again.
                // bMsgInvalidData is still true while that happens, so it is cleared only after
                // the reselect.
                this.SelectedIndex = TabPages.IndexOf(tabI2cMsgComposer);
                bMsgInvalidData = false;
                this.ResumeLayout();
                return;
            }

            // On a normal switch, the newly selected page is filled from the tree's current node.
            FillForm(m_tvCommand.SelectedNode);
        }

        /// <summary>
        /// Sets tooltips, sizes both editors and re-registers the selection handlers. A label and
        /// its input control share the same tooltip text.
        /// </summary>
        private void MasterDataI2cBusTabControl_Load(object sender, System.EventArgs e)
        {
            //Create tooltips
            toolTips.SetToolTip(btnMsgFile, "Append data from a file");
            toolTips.SetToolTip(btnViewSave, "Save received data to binary file");

            String tip;
            tip = "Edit node label";
            toolTips.SetToolTip(lblMsgName, tip);
            toolTips.SetToolTip(txtMsgName, tip);

            tip = "Edit I2C bus address of the slave";
            toolTips.SetToolTip(lblMsgAddress, tip);
            toolTips.SetToolTip(txtMsgAddress, tip);

            toolTips.SetToolTip(lblMsgDir, "Set I2C bus transfer direction");
            toolTips.SetToolTip(rdoMsgRx, "Host receives data from slave");
            toolTips.SetToolTip(rdoMsgTx, "Host transmits data to slave");

            tip = "Specify number of bytes\nto receive from slave";
            toolTips.SetToolTip(lblMsgRx, tip);
            toolTips.SetToolTip(nudMsgReceive, tip);

            // Both editors are sized once to their starting bounds. Later resizes go through the
            // panel SizeChanged handlers.
            decMsgTransmit.AdaptWindow();
            decViewTx.AdaptWindow();

            // Removing the handlers before adding them keeps exactly one subscription each,
            // whether or not Load runs more than once. InitializeComponent has already added them
            // once, so this removal also drops that copy.
            this.SelectionChanging -= new EventHandler(this.MasterDataI2cBusTabControl_SelectionChanging);
            this.SelectionChanged -= new EventHandler(this.MasterDataI2cBusTabControl_SelectionChanged);
            this.SelectionChanging += new EventHandler(this.MasterDataI2cBusTabControl_SelectionChanging);
            this.SelectionChanged += new EventHandler(this.MasterDataI2cBusTabControl_SelectionChanged);
        }
        #endregion Tabcontrol event handling

        /// <summary>
        /// The receive limit is stored in the control's Maximum, so GetForm, fillComposerForm and
        /// the value handlers all read the same bound.
        /// </summary>
        public override uint MessageRxMax
        {
            get
            {
                return (uint)nudMsgReceive.Maximum;
            }
            set
            {
                // Lowering Maximum below the current value makes NumericUpDown reduce Value to
                // fit.
                nudMsgReceive.Maximum = (decimal)value;
            }
        }

        /// <summary>
        /// SelectionChanging reads this to decide whether leaving the page needs a GetForm.
        /// </summary>
        public override bool ComposerTabSelected
        {
            get
            {
                return Object.Equals(this.SelectedTab, tabI2cMsgComposer);
            }
        }

        /// <summary>
        /// Enables or disables the whole composer page in one step.
        /// </summary>
        public override bool ComposerPanelEnabled
        {
            get
            {
                return pnlMsgComp.Enabled;
            }
            set
            {
                pnlMsgComp.Enabled = value;
            }
        }

        /// <summary>
        /// Enables or disables the whole viewer page in one step.
        /// </summary>
        public override bool ViewerPanelEnabled
        {
            get
            {
                return pnlMsgView.Enabled;
            }
            set
            {
                pnlMsgView.Enabled = value;
            }
        }

        /// <summary>
        /// Setting it can raise txtMsgName_TextChanged, which renames the selected tree node and
        /// marks the form as changed.
        /// </summary>
        public override string MessageName
        {
            get
            {
                return this.txtMsgName.Text;
            }
            set
            {
                this.txtMsgName.Text = value;
            }
        }

        #region Idle time text setting



        /// <summary>
        /// True while an Idle handler is subscribed. OnIdle sets it back to false.
        /// </summary>
        private bool idleSet = false;

        protected override void OnSizeChanged(EventArgs e)
        {
            // Only one Idle handler is subscribed per burst of resizes, so the file box width is
            // recalculated once after layout settles rather than on every size event.
            if (!idleSet)
            {
                idleSet = true;
                Application.Idle += new System.EventHandler(this.OnIdle);
            }

            base.OnSizeChanged(e);
        }

        private void OnIdle(object sender, EventArgs e)
        {
            // The file box fills the group width after the button, less a 20-pixel gap. For
            // example, a 334-pixel group with a 70-pixel button gives 244.
            txtMsgFile.Width = grpMsgFile.Width - btnMsgFile.Width - 20;
            idleSet = false;
            // The handler unsubscribes itself, so it runs once for each OnSizeChanged that
            // registered it. decViewTx.Leave also calls it directly without a subscription, and
            // removing a handler that is not subscribed does nothing.
            Application.Idle -= new System.EventHandler(this.OnIdle);
        }
        #endregion


        //Workaround for spurious events after an exception is raised
        private void RedrawText(object sender, EventArgs args, MsgI2cLeaf leaf) 
        {
            // The TextChanged handler is detached while DataArray is refilled. Otherwise loading a
            // node's stored data would mark the data as changed and the document as dirty. It is
            // reattached at the end in every case, because the catch handles any exception from
            // the refill.
            decMsgTransmit.TextChanged -= new System.EventHandler(this.decMsgTransmit_TextChanged);
            decMsgTransmit.SuspendLayout();
            // When no bytes came from the editor, nothing is redrawn and the editor stays as
            // fillComposerForm left it.
            if (leaf.DataBytesEdited > 0) 
            {
                try
                {
                    // Only the first DataBytesEdited bytes of leaf.Data come from the editor, and
                    // only those are shown. If leaf.Data is shorter than that count, the indexer
                    // throws and the catch reports it with HIGH priority.
                    int[] viewDecDataArray = new int[leaf.DataBytesEdited];

                    for(int i = 0; i < leaf.DataBytesEdited; i++)
                    {
                        viewDecDataArray[i] = (int)leaf.Data[i];
                    }

                    // Assigning DataArray is what puts the bytes on screen, while the TextChanged
                    // handler is still detached.
                    decMsgTransmit.DataArray = viewDecDataArray;
                }
                catch(Exception ex)
                {
                    Framework.ExceptionHandler(ex, "Error in MasterDataI2cTabControl.RedrawText()",
                                                   "MasterDataI2cTabControl", "private void RedrawText()",
                                                   Framework.EExceptionPriority.HIGH);
                }
            }
            decMsgTransmit.ResumeLayout();
            decMsgTransmit.TextChanged += new System.EventHandler(this.decMsgTransmit_TextChanged);
        }
        

	}
}

/*
 * Edits and shows one SMBus message node of the master data tree in two tabs: a Composer tab that
 * writes the form back into the selected MsgSmbLeaf, and a Viewer tab of read-only fields.
 * FillForm loads a node into the active tab, and GetForm validates the composer input and stores
 * it into the leaf. The change flags bMsgCompFormChanged, bDataChanged and bFormDataValid link the
 * two. Edit handlers set them, and GetForm's finally block clears or keeps them, so a failed store
 * is retried on the next call. Leaving the Composer tab stores the form first, and the tab switch
 * is undone when that fails.
 */
using brabevex;

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using brabevex.I2cApi.DotNet;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Collections;
namespace brabevex.I2cStudio
{
	/// <summary>
	/// Displays the input form for the SMBus protocol variant of the master data nodes.
	/// </summary>
	public partial class MasterDataSmbTabView : MasterDataTabView, IMasterDataInputControl
	{
		/// <summary>
		/// Byte limit shared by the block-write editor size and the GetForm check on edited values
		/// plus appended file bytes.
		/// </summary>
		private const int maxDataCount = 32;
		/// <summary>
		/// Selects the vertical scroll bar in GetScrollRange; addComposerWarning and
		/// addViewerWarning pass the literal 1 for it.
		/// </summary>
		private const int SB_VERT = 1;
		/// <summary>
		/// Rich edit message that sets the scroll position from a POINT; the warning boxes use it
		/// to scroll to their last line.
		/// </summary>
		private const int EM_SETSCROLLPOS = 1246;

		/// <summary>
		/// Re-entry guard for txtSmbMsgCompCmdCode_TextChanged, because that handler rewrites the
		/// Text it is reacting to.
		/// </summary>
		private bool bTxtSmbMsgCompCmdCodeLocked;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTips;
		private Crownwood.Magic.Controls.TabPage tabViewSmbComposer;
		private Crownwood.Magic.Controls.TabPage tabViewSmbViewer;
		private System.Windows.Forms.Panel pnlSmbMsgComp;
		private System.Windows.Forms.Panel pnlSmbMsgView;
		private System.Windows.Forms.Panel pnlSmbMsgCompInput;
		private System.Windows.Forms.ComboBox cmbSmbMsgCompSelect;
		private System.Windows.Forms.Label lblSmbMsgCompSelect;
		private System.Windows.Forms.TextBox txtSmbMsgCompCmdCode;
		private System.Windows.Forms.Label lblSmbMsgCompCmdCode;
		private DataEditControl decSmbMsgCompData;
		private System.Windows.Forms.Label lblSmbMsgCompWarning;
		private System.Windows.Forms.RichTextBox txtSmbMsgCompWarning;
		private I2cAddressInputControl txtSmbMsgCompAddress;
		private System.Windows.Forms.TextBox txtSmbMsgCompName;
		private System.Windows.Forms.Label lblSmbMsgCompName;
		private System.Windows.Forms.Label lblSmbMsgCompAddress;
		private System.Windows.Forms.Label lblSmbMsgCompData;
		private System.Windows.Forms.CheckBox chkSmbMsgCompWithPec;
		private System.Windows.Forms.Panel pnlSmbMsgViewOutput;
		private System.Windows.Forms.Label lblSmbMsgViewSelect;
		private System.Windows.Forms.TextBox txtSmbMsgViewSelect;
		private System.Windows.Forms.TextBox txtSmbMsgViewName;
		private I2cAddressInputControl txtSmbMsgViewAddress;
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
		private DataEditControl decSmbMsgViewDataTx;
		private DataEditControl decSmbMsgViewDataRx;
		private System.Windows.Forms.RichTextBox txtSmbMsgViewWarning;
		private System.Windows.Forms.Button btnSmbMsgViewSave;
		private System.Windows.Forms.SaveFileDialog dlgSmbMsgViewSaveFile;
		private System.Windows.Forms.TextBox txtSmbMsgViewSave;
		private System.Windows.Forms.ContextMenu contextMenuEdit;
		private System.Windows.Forms.ContextMenu contextMenuView;
		private System.Windows.Forms.MenuItem cxtMenuCut;
		private System.Windows.Forms.MenuItem cxtMenuCopy;
		private System.Windows.Forms.MenuItem cxtMenuPaste;

		#region Constructor

		/// <summary>
		/// The tree view is stored before InitializeComponent because setting the protocol combo's
		/// SelectedIndex there already raises cmbSmbMsgCompSelect_SelectedIndexChanged, which reads
		/// m_treeview.SelectedNode.
		/// </summary>
		public MasterDataSmbTabView(MasterDataControl mdc, MasterDataTreeViewControl tvc)
		{
			m_treeview = tvc.GetTreeView();
			m_master_control = mdc;
			InitializeComponent();
			// Runs after InitializeComponent because the tooltip is added to the components
			// container created there.
			CreateToolTips();
		}
		#endregion
		#region Miscellaneous handlers

		private void CreateToolTips()
		{
			// The same tooltip text is set on each label and its input field, so hovering either
			// one shows it.
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.toolTips.SetToolTip(this.cmbSmbMsgCompSelect, "Select SMBus message protocol type");
            string toolTipStringType = "Edit node label";
            this.toolTips.SetToolTip(this.lblSmbMsgCompName, toolTipStringType);
			this.toolTips.SetToolTip(this.txtSmbMsgCompName, toolTipStringType);
            toolTipStringType = "Edit SM-Bus address of the slave";
            this.toolTips.SetToolTip(this.lblSmbMsgCompAddress, toolTipStringType);
            this.toolTips.SetToolTip(this.txtSmbMsgCompAddress, toolTipStringType);
		}

		#endregion

		/// <summary>
		/// Not used by this view.
		/// </summary>
		public void TriggerMessageList()
		{
		}

		/// <summary>
		/// Bus type notification; ignored by this view.
		/// </summary>
		public Board.BusTypes BusType
		{
            set
            {
            }
        }

        #region Edit Changed Notifier
		private bool m_documentDirty;
		/// <summary>
		/// Only setting the flag to true notifies listeners; setting it to false just clears the
		/// field quietly.
		/// </summary>
		public bool IsDocumentDirty
		{
			get {return m_documentDirty;}
			set 
			{	
				m_documentDirty = value;
				if(m_documentDirty)	{OnMasterDataFormChangedEvent(EventArgs.Empty);}
			}
		}

        /// <summary>
        /// Marks the document as dirty when an input form reports a change.
        /// </summary>
        public void MasterDataFormChanged(object sender, EventArgs e)
		{
			// Writes the field directly, so unlike the IsDocumentDirty setter no
			// MasterDataFormChangedEvent is raised here.
			m_documentDirty = true;
		}
		
		/// <summary>
		/// Classes can register to be informed of changes in input data
		/// </summary>
        public event EventHandler MasterDataFormChangedEvent;
		/// <summary>
		/// Execute the event handler
		/// </summary>
		/// <param name="e">Arguments for the event</param>
		private void OnMasterDataFormChangedEvent(EventArgs e)
		{
			// The event stays null until a listener subscribes; without this check Invoke would
			// throw.
			if(MasterDataFormChangedEvent != null)
			{	
				MasterDataFormChangedEvent.Invoke(this, e);
			}
		}
		#endregion

		#region Selection Changed Notifier
        /// <summary>
        /// Selection requests from outside need no work in this view, so the handler is left empty.
        /// </summary>
        public void MasterDataSetSelection(object sender, MasterDataSelectionEventArgs e)
        {
		}
		/// <summary>
		/// Classes can register to be informed of changes in input data
		/// </summary>
        public event MasterDataSetSelectionEventHandler MasterDataSetSelectionEvent;
		/// <summary>
		/// Execute the event handler
		/// </summary>
		/// <param name="e">Arguments for the event</param>
		private void OnMasterDataSetSelection(MasterDataSelectionEventArgs e)
		{
			// Raises the event only when at least one handler is attached.
			if(MasterDataSetSelectionEvent != null)
			{	
				MasterDataSetSelectionEvent(this, e);
			}
		}
		#endregion

		#region GetSelectionNotifier
		/// <summary>
		/// Classes can register to be informed of selection requests.
		/// </summary>
		public event MasterDataGetSelectionEventHandler MasterDataGetSelectionEvent;
        /// <summary>
        /// Is invoked, when this control is informed about reception of a
        /// MASTER_TABVIEW message by e.g. MasterDataControl.
        /// Stores the composer form into the selected node and marks the
        /// selection invalid when that fails.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MasterDataGetSelection(object sender, MasterDataSelectionEventArgs e)
		{
			// Reacts only to requests aimed at no control in particular or at the tab view;
			// requests for other targets are left to their own handlers.
			if( e.GetSelectionTarget() == MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_VOID ||
				e.GetSelectionTarget() == MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW )
			{
				MyTreeNode node = e.GetSelectedNode();
				// GetForm returns true for a null or non-SMBus node, so IsValid stays untouched in
				// that case and only a failed store marks the selection invalid.
				if(!GetForm(node))
				{
					e.IsValid = false;
				}
			}
		}
		/// <summary>
		/// Dispatcher for external listeners on MasterDataGetSelection.
		/// </summary>
		/// <param name="e">Arguments on the current selection.</param>
		protected void OnMasterDataGetSelection(MasterDataSelectionEventArgs e)
		{
			// Dispatcher for external listeners; does nothing when none are attached.
			if ( MasterDataGetSelectionEvent != null )
				MasterDataGetSelectionEvent(this, e);
		}
		#endregion

		#region Base (copy)

		/// <summary>
		/// Display default data in fields
		/// </summary>
		public override void Clear()
		{
            // Only the composer data editor is reset; name, address, protocol and command code
            // keep their values.
            this.decSmbMsgCompData.Clear();
        }

        /// <summary>
        /// Fills lpMinPos and lpMaxPos with the range of the chosen scroll bar of the window
        /// handle.
        /// </summary>
        [DllImport("user32", EntryPoint="GetScrollRange", CharSet=CharSet.Auto)]
        public static extern bool GetScrollRange(IntPtr hWnd, int nBar, out int lpMinPos, out int lpMaxPos);

        /// <summary>
        /// The POINT argument is a class, so it is marshalled as a pointer, which is the lParam
        /// form EM_SETSCROLLPOS expects.
        /// </summary>
        [DllImport("user32", EntryPoint="SendMessage", CharSet=CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, POINT lParam);

        /// <summary>
        /// Sequential layout keeps x then y as two consecutive ints, matching the native point
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class POINT
        {
            public int x;
            public int y;

            public POINT()
            {
            }

            public POINT(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }
        
		/// <summary>
		/// Updates the node argument to reflect the current state of the
		/// composer form.
		/// </summary>
		/// <returns>True/false</returns>
		override public bool GetForm(System.Windows.Forms.TreeNode node)
		{
			// The finally block turns retValue into the change flags: true clears
			// bMsgCompFormChanged and bDataChanged, and false keeps them set so the next GetForm
			// stores again.
			bool retValue = true;
			try
			{
				// A wrong or missing node counts as success, so callers do not block navigation;
				// the warning is the only trace.
				if(node == null || !(node is MsgSmbLeaf))
				{
					addComposerWarning("Missing node or node with wrong type.");
					return true;
				}
				// Invalid editor content stops the store before the leaf is touched, and focus
				// moves to the editor so the user can correct it.
				if(!this.decSmbMsgCompData.ValidateData())
				{
					addComposerWarning("Invalid or incomplete data found in composer editor. Please fix.");
                    this.decSmbMsgCompData.Focus();
					retValue = false;
					return false;
				}
				// Nothing is written when the form has not changed since the last successful
				// store.
				if(this.bMsgCompFormChanged)
				{
					MsgSmbLeaf leaf = node as MsgSmbLeaf;
					if(leaf == null)
					{
						addComposerWarning("Missing node or node with wrong type.");
						return true;
					}

					// A leaf whose previous store failed gets its tree icons reset to the defaults
					// once it is stored again.
					if(bFormDataValid == false)	// was invalid and got changed
					{
						leaf.ResetImageIndex();			// ... to default
						leaf.ResetSelectedImageIndex();	// ... to default
					}
					// Stores a clone of the control's address rather than the control's own
					// object.
					leaf.Address = txtSmbMsgCompAddress.GetI2cAddress().Clone() as I2cAddress;

					// The leaf's protocol is overwritten from the combo only when it is already
					// defined; an undefined leaf keeps UNDEFINED here.
					if(leaf.SmbMessageType != MasterMessageSupport.ESmbMessageType.UNDEFINED)
					{
						leaf.SmbMessageType = (MasterMessageSupport.ESmbMessageType)this.cmbSmbMsgCompSelect.SelectedIndex;
					}
					
					// The checkbox is stored as WithPec whatever the protocol; for UNDEFINED the
					// same box is captioned Rx.
					leaf.WithPec = this.chkSmbMsgCompWithPec.Checked;
					// The text always starts with "0x", so the hex digits follow index 2; for
					// example "0x1A" gives Substring "1A" and CommandCode 26. Text of "0x" or
					// shorter leaves CommandCode unchanged.
					if(txtSmbMsgCompCmdCode.Text.Length > 2)
						leaf.CommandCode = System.Convert.ToByte(txtSmbMsgCompCmdCode.Text.Substring(2, txtSmbMsgCompCmdCode.Text.Length - 2), 16);

					// Combo indexes follow the item order set in InitializeComponent, so these
					// five are Quick Command, Receive Byte, Read Byte, Read Word and Block Read.
					leaf.IsReadAccess = (this.cmbSmbMsgCompSelect.SelectedIndex == 0 ||		// quick
						this.cmbSmbMsgCompSelect.SelectedIndex == 2 ||						// receive
						this.cmbSmbMsgCompSelect.SelectedIndex == 4 ||						// read
						this.cmbSmbMsgCompSelect.SelectedIndex == 6 ||						// word
						this.cmbSmbMsgCompSelect.SelectedIndex == 9);						// block

					// Data bytes are rebuilt only after the editor content or the protocol
					// changed; otherwise leaf.Data keeps its earlier bytes.
					if(this.bDataChanged)
					{
						int decLength = decSmbMsgCompData.NumberOfElements;
						int intFileLen = 0;
						// The appended file only counts toward the byte limit here; its bytes are
						// not copied into leaf.Data by this method.
						if(leaf.File != null && leaf.File.Length > 0)
						{
							FileInfo fileInfo = null;
							try
							{
								fileInfo = new FileInfo(leaf.File);
							}
							catch(IOException ex)
							{
								Framework.ExceptionHandler(ex, 
									"MasterDataControl.GetForm(): Error getting file info for "+leaf.File,
									"MasterDataControl", 
									"private void GetForm(TreeNode node)",
									Framework.EExceptionPriority.NORMAL);
							}
							// A missing file throws, and the catch near the end turns that into a
							// warning and a failed store.
							if(fileInfo.Exists)
							{
								// An oversize file is reported in a message box and in the warning
								// box. It is then counted as 0 bytes, so the edited values are
								// still stored but the call returns false.
								if(fileInfo.Length > maxDataCount)
								{
                                    Framework.MessageBoxShow(this, "Data file "+leaf.File+" too long!"+
										"\nSize:\t"+fileInfo.Length+" bytes"+
										"\nLimit:\t"+maxDataCount+" bytes"+
										"\nData from file will be ignored.", 
										"File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									addComposerWarning("Data file "+leaf.File+" too long!"+
										"\nSize:\t"+fileInfo.Length+" bytes"+
										"\nLimit:\t"+maxDataCount+" bytes"+
										"\nData from file will be ignored.");
									retValue = false;
								}
								else
									intFileLen = (int)fileInfo.Length;
							}
							else
							{
								FileNotFoundException fnfex = new FileNotFoundException(
									"File not found", leaf.File);
								fnfex.Source = "MasterDataControl.tabViewI2c.GetForm()";
								throw fnfex;
							}
						}

						// Edited values and file bytes together may not exceed maxDataCount. For
						// example, 20 edited values plus a 13-byte file is 33 and is rejected. The
						// leaf data stays untouched in that case, and the store counts as failed.
						if(decLength + intFileLen > maxDataCount)
						{
							addComposerWarning("Number of data values exceeds limit.");
							retValue = false;
						}
						else
						{
							// Data is emptied before refilling, so the element loop builds the
							// whole byte list from scratch.
							if(leaf.Data == null)
								leaf.Data = new ArrayListByte();
							else
								leaf.Data.Clear();
							// A write protocol with no values and no file gets a warning, but the
							// store still succeeds with empty data.
							if(!leaf.IsReadAccess && decLength + intFileLen == 0)
							{
								addComposerWarning("No data values supplied.");
							}
							else
							{
								// Each editor element becomes one byte, or two bytes for word
								// protocols, so DataBytesEdited can be twice the element count.
								for(int i = 0; i < decLength; i++)
								{
									int byteData = this.decSmbMsgCompData[i];
									// A negative element stands for an entry the editor could not
									// parse; the throw is caught by the general catch below, which
									// reports it and fails the store.
									if(byteData < 0)
									{
										retValue = false;
										leaf.DataBytesEdited = leaf.Data.Count;
										throw new FormatException("DataEdit: Invalid data format of item #"+i);
									}
									// With more than two digits per element (word types), each
									// value is split into 2 bytes, low byte first. For example,
									// 0x1234 is stored as 0x34, 0x12. The shift binds tighter
									// than the mask, so each pass
									// masks one byte and then shifts it down. RedrawText
									// reassembles values in the same byte order.
									if(decSmbMsgCompData.NumberOfDigits > 2)
									{
										// Eight bits make a byte
										for(int valBytes = 0; valBytes < 2; valBytes++)
											leaf.Data.Add((byte)((byteData & 0xFF << valBytes*8) >> valBytes*8));
									}
									else
										leaf.Data.Add((byte)byteData);
								}
							}
						}
						// Records how many bytes came from the editor; RedrawText uses this count
						// to rebuild the editor when the node is shown again.
						leaf.DataBytesEdited = leaf.Data.Count;
					}
					// A leaf stored for the first time gets its tree checkbox ticked and is marked
					// initialized.
					if(!leaf.IsInitialized)
					{
						node.Checked = true;
						leaf.IsInitialized = true;
					}
					// Reaches the master control as well, so its listeners hear of the change
					// through its own IsDocumentDirty.
					this.m_master_control.IsDocumentDirty = true;
				}
			}
			catch(FileNotFoundException ex)
			{
				// Raised by the missing-file branch above; the file's name is taken from the
				// exception.
				addComposerWarning("Input data file '"+ex.FileName+"' doesn't exist! Please supply "+
					"a valid file name in  the 'Append File...' input field.");
				retValue = false;
			}
			catch(Exception ex)
			{
				// Any other failure is shown in a message box and also kept in the warning box
				// with the full exception text.
				Framework.MessageBoxShow(this, "Error updating node params from current composer form!\n"+ex);
				addComposerWarning("Error updating node params from current composer form!\n"+ex);
				retValue = false;
			}
			finally
			{
				// Runs after the early returns too, so an ignored wrong-type node still clears the
				// change flags and counts as valid.
				this.bMsgCompFormChanged = !retValue;
				this.bDataChanged = !retValue;
				this.bFormDataValid = retValue;
			}
			return retValue;
		}
		
		/// <summary>
		/// Write container values to the control elements of the panel.
		/// Is invoked by MasterDataSelectionChanged in the base class.
		/// </summary>
		/// <param name="node">Current node of the treeview</param>
		override public void FillForm(System.Windows.Forms.TreeNode node)
		{
			// A null node leaves both forms as they are.
			if(node != null)
			{
				if(object.Equals(this.SelectedTab, this.tabViewSmbComposer))
				{
					this.fillComposerForm(node);
					return;
				}
				if(object.Equals(this.SelectedTab, this.tabViewSmbViewer))
				{
					this.fillViewerForm(node);
					return;
				}
				// Reached only when neither of the two tabs is selected.
				throw new ArgumentException("Cannot find form.");
			}
		}

		#endregion
		#region Readonly/Viewer Mode specific


        /// <summary>
        /// New text goes on its own line unless the box is still empty; the box is then scrolled so
        /// its last line is visible.
        /// </summary>
        void addComposerWarning(string warning)
        {
            if (this.txtSmbMsgCompWarning.Lines.Length > 0)
                this.txtSmbMsgCompWarning.AppendText("\r\n");
            this.txtSmbMsgCompWarning.AppendText(warning);

            int min;
            int max;
            // max is the full content height in pixels; subtracting the client height gives the
            // vertical offset that puts the end of the text at the bottom of the box.
            MasterDataSmbTabView.GetScrollRange(this.txtSmbMsgCompWarning.Handle, 1, out min, out max);
            // For example, with max 300 and a client height of 100, the box scrolls to y = 200.
            MasterDataSmbTabView.SendMessage(this.txtSmbMsgCompWarning.Handle, EM_SETSCROLLPOS, 0, new POINT(0, max - this.txtSmbMsgCompWarning.ClientSize.Height));
        }
        void addViewerWarning(string warning)
        {
            if (this.txtSmbMsgViewWarning.Lines.Length > 0)
                this.txtSmbMsgViewWarning.AppendText("\r\n");
            this.txtSmbMsgViewWarning.AppendText(warning);

            int min;
            int max;
            MasterDataSmbTabView.GetScrollRange(this.txtSmbMsgViewWarning.Handle, 1, out min, out max);
            MasterDataSmbTabView.SendMessage(this.txtSmbMsgViewWarning.Handle, EM_SETSCROLLPOS, 0, new POINT(0, max - this.txtSmbMsgViewWarning.ClientSize.Height));
        }
		/// <summary>
		/// Enables the composer fields and sizes the data editor to suit the protocol;
		/// fillComposerForm and the protocol combo handler call it before command code text is
		/// filled in.
		/// </summary>
		private void setComposerControlStates(MasterMessageSupport.ESmbMessageType smbMsgType)
		{
			this.tabViewSmbComposer.SuspendLayout();
			// With no protocol chosen, the PEC checkbox is captioned Rx; every defined protocol
			// uses the caption With PEC.
			if(smbMsgType == MasterMessageSupport.ESmbMessageType.UNDEFINED)
				this.chkSmbMsgCompWithPec.Text = "Rx";
			else
				this.chkSmbMsgCompWithPec.Text = "With PEC";
			this.chkSmbMsgCompWithPec.Enabled = true;

			// NumberOfDigits 4 marks the word protocols, and GetForm and RedrawText use that to
			// split each value into two bytes or join two bytes back into one value.
			switch(smbMsgType)
			{
				case MasterMessageSupport.ESmbMessageType.UNDEFINED:
					this.pnlSmbMsgCompInput.Enabled = false;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = false;
					this.txtSmbMsgCompCmdCode.Text = "";
					this.chkSmbMsgCompWithPec.Enabled = false;
					break;
				case MasterMessageSupport.ESmbMessageType.QUICK_COMMAND:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = false;
					this.txtSmbMsgCompCmdCode.Text = "";
					break;
				case MasterMessageSupport.ESmbMessageType.SEND_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits=2;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Byte To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = false;
					this.txtSmbMsgCompCmdCode.Text = "";
					break;
				case MasterMessageSupport.ESmbMessageType.RECEIVE_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = false;
					this.txtSmbMsgCompCmdCode.Text = "";
					break;
				case MasterMessageSupport.ESmbMessageType.WRITE_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits=2;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Byte To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.READ_BYTE:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.WRITE_WORD:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits=4;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Word To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.READ_WORD:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.PROCESS_CALL:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits=4;
					this.decSmbMsgCompData.MaxElements = 1;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Process Call Data Word";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_WRITE:
					this.pnlSmbMsgCompInput.Enabled = true;
					// Datasheet: Max 32 bytes, not including PEC
					this.decSmbMsgCompData.NumberOfDigits=2;
					// Block write allows up to maxDataCount bytes (32), the same limit GetForm
					// applies.
					this.decSmbMsgCompData.MaxElements = maxDataCount;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Data Bytes To Send";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_READ:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = false;
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL:
					this.pnlSmbMsgCompInput.Enabled = true;
					this.decSmbMsgCompData.NumberOfDigits=2;
					// The combined block write and read call allows 31 bytes to send.
					this.decSmbMsgCompData.MaxElements = 31;
					this.decSmbMsgCompData.Enabled = this.lblSmbMsgCompData.Enabled = true;
					this.lblSmbMsgCompData.Text = "Process Call Data Bytes";
					this.txtSmbMsgCompCmdCode.Enabled = this.lblSmbMsgCompCmdCode.Enabled = true;
					break;
				// A protocol value not listed above disables the input panel and the PEC box.
				default:
					this.pnlSmbMsgCompInput.Enabled = false;
					this.chkSmbMsgCompWithPec.Enabled = false;
					break;
			}
			this.tabViewSmbComposer.ResumeLayout();
		}

        /// <summary>
        /// Loads a leaf into the composer. Control states are set first, so the command code is
        /// written only when the chosen protocol enables that box.
        /// </summary>
        private void fillComposerForm(System.Windows.Forms.TreeNode node)
        {
            try
            {
                // Warnings from the previously shown node are cleared before this node's warnings
                // are added.
                this.txtSmbMsgCompWarning.Clear();

                this.pnlSmbMsgComp.SuspendLayout();

                if (node != null)
                {
                    if (node is MsgSmbLeaf)
                    {
						MsgSmbLeaf leaf = node as MsgSmbLeaf;
						this.txtSmbMsgCompAddress.Enabled = true;
						this.cmbSmbMsgCompSelect.Enabled = true;

						this.setComposerControlStates(leaf.SmbMessageType);
						this.txtSmbMsgCompName.Text = leaf.Text;
						this.txtSmbMsgCompAddress.SetI2cAddress(leaf.Address.Clone() as I2cAddress);
						if(this.txtSmbMsgCompCmdCode.Enabled)
							this.txtSmbMsgCompCmdCode.Text = "0x"+leaf.CommandCode.ToString("X2");

						// An undefined leaf shows the first protocol and is marked uninitialized;
						// the early return skips the data fill, while the finally block still
						// runs.
						if(leaf.SmbMessageType == MasterMessageSupport.ESmbMessageType.UNDEFINED)
						{
							this.cmbSmbMsgCompSelect.SelectedIndex = 0;
							leaf.IsInitialized = false;
							return;	// Quit processing when type not set
						}
						// Casts the enum straight to a combo index, so the combo order must match
						// the enum's numeric values; the switch in
						// cmbSmbMsgCompSelect_SelectedIndexChanged maps the same order explicitly.
						this.cmbSmbMsgCompSelect.SelectedIndex = (int)leaf.SmbMessageType;
                        this.chkSmbMsgCompWithPec.Checked = leaf.WithPec;

						// Clears leftover values from the previous node before RedrawText fills in
						// this one's bytes.
						if(this.decSmbMsgCompData.NumberOfElements > 0)
						{
							this.decSmbMsgCompData.Clear();
						}
						if(leaf.Data != null)
						{
							// Warns about a write protocol with no edited bytes and no file, the
							// same case GetForm flags when storing.
							if(!leaf.IsReadAccess && leaf.File == null && leaf.DataBytesEdited == 0)
							{
								addComposerWarning("No data values supplied.");
							}
							try
							{
								// The editor is refilled only while the owning window's board
								// thread is still running; any exception from this parent lookup
								// or the redraw is ignored.
								if(!((MasterFunctionWindow) ((Panel)this.m_master_control.Parent).Parent).m_board_thread.Closed)
								{
									this.RedrawText(this, null, leaf);
								}
							}
							catch(Exception) {}
						}

						leaf.IsInitialized = true;
					}
					// Loading a node counts as a change, so IsDocumentDirty is set even when the
					// node is not an SMBus leaf.
					this.m_master_control.IsDocumentDirty = true;	// Form treats it as a change wrt treeview
				}
			}
			catch(Exception ex)
			{
				this.addComposerWarning("Error getting node params\n"+ex);
			}
			finally
			{
				// A freshly loaded form counts as valid whether or not loading raised an
				// exception.
				bFormDataValid = true;
				this.pnlSmbMsgComp.ResumeLayout();
			}
		}

		/// <summary>
		/// Sets up the viewer fields for a protocol: send fields for Tx, receive fields for Rx, and
		/// the save controls only where data is read in blocks.
		/// </summary>
		private void setViewerControlStates(MasterMessageSupport.ESmbMessageType smbMsgType)
		{
			this.tabViewSmbViewer.SuspendLayout();

			if(smbMsgType == MasterMessageSupport.ESmbMessageType.UNDEFINED)
				this.chkSmbMsgViewWithPec.Text = "Rx";
			else
				this.chkSmbMsgViewWithPec.Text = "With PEC";

			// Labels, Rx digits, the save controls and the command code fields are reset here
			// first; each case then changes only what differs from these defaults.
			this.lblSmbMsgViewDataTx.Text = "Data Byte(s) Transmitted";
			this.lblSmbMsgViewDataRx.Text = "Data Byte(s) Received";
			this.decSmbMsgViewDataRx.NumberOfDigits = 2;
			this.chkSmbMsgViewWithPec.Enabled = true;
			this.btnSmbMsgViewSave.Enabled = this.txtSmbMsgViewSave.Enabled = false;
			this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
			
			switch(smbMsgType)
			{
				case MasterMessageSupport.ESmbMessageType.UNDEFINED:
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.chkSmbMsgViewWithPec.Enabled = false;
					break;
				case MasterMessageSupport.ESmbMessageType.QUICK_COMMAND:
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
                    this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
					break;
				case MasterMessageSupport.ESmbMessageType.SEND_BYTE:
					this.decSmbMsgViewDataTx.NumberOfDigits=2;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.RECEIVE_BYTE:
					this.decSmbMsgViewDataRx.NumberOfDigits=2;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = false;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.WRITE_BYTE:
					this.decSmbMsgViewDataTx.NumberOfDigits=2;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.READ_BYTE:
					this.decSmbMsgViewDataRx.NumberOfDigits=2;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.WRITE_WORD:
					this.lblSmbMsgViewDataTx.Text = "Data Word Transmitted";
					this.decSmbMsgViewDataTx.NumberOfDigits=4;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.READ_WORD:
					this.lblSmbMsgViewDataRx.Text = "Data Word Received";
					this.decSmbMsgViewDataRx.NumberOfDigits=4;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.PROCESS_CALL:
					this.lblSmbMsgViewDataTx.Text = "Data Word Transmitted";
					this.lblSmbMsgViewDataRx.Text = "Data Word Received";
					this.decSmbMsgViewDataTx.NumberOfDigits=4;
					this.decSmbMsgViewDataTx.MaxElements = 1;
					this.decSmbMsgViewDataRx.NumberOfDigits=4;
					this.decSmbMsgViewDataRx.MaxElements = 1;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_WRITE:
					this.lblSmbMsgViewDataTx.Text = "Data Word(s) Transmitted";
					this.decSmbMsgViewDataTx.NumberOfDigits=2;
					this.decSmbMsgViewDataTx.MaxElements = maxDataCount;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = false;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_READ:
					this.lblSmbMsgViewDataRx.Text = "Data Word(s) Received";
					this.decSmbMsgViewDataRx.NumberOfDigits=2;
					this.decSmbMsgViewDataRx.MaxElements = maxDataCount;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = false;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					// Block read is one of the two protocols that enable saving the received data
					// to a file.
					this.btnSmbMsgViewSave.Enabled = this.txtSmbMsgViewSave.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					this.chkSmbMsgViewWithPec.Enabled = true;
					break;
				// Like the composer, this protocol allows 31 bytes each way.
				case MasterMessageSupport.ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL:
					this.decSmbMsgViewDataTx.NumberOfDigits=2;
					this.decSmbMsgViewDataTx.MaxElements = 31;
					this.decSmbMsgViewDataRx.NumberOfDigits=2;
					this.decSmbMsgViewDataRx.MaxElements = 31;
					this.decSmbMsgViewDataTx.Enabled = this.lblSmbMsgViewDataTx.Enabled = true;
					this.decSmbMsgViewDataRx.Enabled = this.lblSmbMsgViewDataRx.Enabled = true;
					this.btnSmbMsgViewSave.Enabled = this.txtSmbMsgViewSave.Enabled = true;
					this.txtSmbMsgViewCmdCode.Enabled = this.lblSmbMsgViewCmdCode.Enabled = true;
					break;
				default:
					// An unlisted protocol leaves the Rx editor with a zero element limit.
					this.decSmbMsgViewDataRx.MaxElements = 0;
					break;
			}
			this.tabViewSmbViewer.ResumeLayout();
		}

		#endregion
		#region Event Handlers

		/// <summary>
		/// Resizes the composer fields by fixed margins from the panel width, for example a
		/// 400-pixel panel gives a 340-pixel combo and name box.
		/// </summary>
		private void pnlSmbMsgComp_SizeChanged(object sender, System.EventArgs e)
		{
			this.decSmbMsgCompData.AdaptWindow();
			this.pnlSmbMsgCompInput.Width = this.pnlSmbMsgComp.Width-2;
			this.cmbSmbMsgCompSelect.Width = this.pnlSmbMsgComp.Width-60;
			this.txtSmbMsgCompName.Width = this.pnlSmbMsgComp.Width-60;
			// The warning box is stretched down to 8 pixels above the input panel's bottom edge; a
			// non-positive height is skipped, keeping the previous size.
			int warnTextHeight = this.pnlSmbMsgCompInput.Height-this.txtSmbMsgCompWarning.Location.Y - 8;
			if(warnTextHeight > 0)
				this.txtSmbMsgCompWarning.Height = warnTextHeight;
		}

		/// <summary>
		/// The viewer only refits its two data editors and the warning box height, using a 6-pixel
		/// bottom margin.
		/// </summary>
		private void pnlSmbMsgView_SizeChanged(object sender, System.EventArgs e)
		{
			this.decSmbMsgViewDataRx.AdaptWindow();
			this.decSmbMsgViewDataTx.AdaptWindow();

			int warnTextHeight = this.pnlSmbMsgView.Height-this.txtSmbMsgViewWarning.Location.Y - 6;
			if(warnTextHeight > 0)
				this.txtSmbMsgViewWarning.Height = warnTextHeight;
		}

		/// <summary>
		/// When the data edit control's content changes, the form and the
		/// document are marked as changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void decSmbMsgCompData_TextChanged(object sender, System.EventArgs e)
		{
			// Marks the data as changed so GetForm rebuilds leaf.Data; RedrawText detaches this
			// handler while it refills the editor, so loading a node does not set these flags.
			this.bDataChanged = true;
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
		}
		
		/// <summary>
		/// The new name goes straight into the tree node's label as you type, trimmed of spaces,
		/// without waiting for GetForm.
		/// </summary>
		private void txtSmbMsgCompName_TextChanged(object sender, System.EventArgs e)
		{
			if(this.m_treeview.SelectedNode != null)
			{
				// Nothing happens when no tree node is selected.
				this.m_treeview.SelectedNode.Text = this.txtSmbMsgCompName.Text.Trim();
                this.bMsgCompFormChanged = true;
				this.bFormDataValid = false;
				this.m_master_control.IsDocumentDirty = true;
			}
		}
		
		private void txtSmbMsgCompAddress_I2cAddressInputChanged(object sender, EventArgsI2cAddressInputValue e)
        {
			// Any message leaf accepts the address, not only SMBus leaves, and it is written at
			// once as well as again by GetForm.
			if(this.m_treeview.SelectedNode is MsgLeaf)
			{
				(this.m_treeview.SelectedNode as MsgLeaf).Address = this.txtSmbMsgCompAddress.GetI2cAddress().Clone() as I2cAddress;
                this.bMsgCompFormChanged = true;
				this.bFormDataValid = false;
				this.m_master_control.IsDocumentDirty = true;
			}
		}

		/// <summary>
		/// The checkbox value itself is written to the leaf only when GetForm runs.
		/// </summary>
		private void chkSmbMsgCompWithPec_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bMsgCompFormChanged = true;
			this.bFormDataValid = false;
			this.m_master_control.IsDocumentDirty = true;
		}

		/// <summary>
		/// Normalizes the command code when focus leaves the box: valid text is reduced to "0x"
		/// plus two hex digits, and too short or unparsable text becomes "0x00" with a beep.
		/// </summary>
		private void txtSmbMsgCompCmdCode_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(this.txtSmbMsgCompCmdCode.Text.Length > 2)
				{
					// Base-16 conversion accepts the leading "0x", so "0x1A" parses to 26.
					int tempInt = System.Convert.ToInt32(this.txtSmbMsgCompCmdCode.Text, 16);
					// Only the first two hex digits of the value are kept, so "0x1A3" (419, "1A3")
					// becomes "0x1A".
					this.txtSmbMsgCompCmdCode.Text = "0x" + tempInt.ToString("X2").Substring(0, 2);
					this.bMsgCompFormChanged = true;
					this.bFormDataValid = false;
					this.m_master_control.IsDocumentDirty = true;
				}
				else
				{
					// Text of "0x" or shorter holds no digits and is replaced by "0x00".
					this.txtSmbMsgCompCmdCode.Text = "0x00";
					Win32.Beep();
				}
			}
			catch(FormatException)
			{
				this.txtSmbMsgCompCmdCode.Text = "0x00";
				Win32.Beep();
			}
			finally
			{
				// Places the caret right after the "0x" prefix in every outcome.
				this.txtSmbMsgCompCmdCode.SelectionStart = 2;
			}
		}

        /// <summary>
        /// Keeps the command code box in the form "0x" plus at most two hex digits while typing,
        /// undoing edits that break it. Typing with the caret inside the digits overwrites the next
        /// digit.
        /// </summary>
        private void txtSmbMsgCompCmdCode_TextChanged(object sender, System.EventArgs e)
        {
			int tempIndex = 2;
			// The handler sets Text itself and calls Undo, which fire this event again; the lock
			// makes those nested calls do nothing.
			if(!this.bTxtSmbMsgCompCmdCodeLocked)
			{
				try
				{
					if(!this.bTxtSmbMsgCompCmdCodeLocked)			// Enter() assertion
					{
						this.bTxtSmbMsgCompCmdCodeLocked = true;
						// Deleting into the "0x" prefix is undone and the caret is put back after
						// the prefix.
						if(this.txtSmbMsgCompCmdCode.Text.Length < 2)
						{
							this.txtSmbMsgCompCmdCode.Undo();
							this.txtSmbMsgCompCmdCode.SelectionStart = 2;
						}
						else if(this.txtSmbMsgCompCmdCode.Text.Substring(0,2) != "0x")
						{
							// Text not starting with "0x" is rolled back to the previous text.
							this.txtSmbMsgCompCmdCode.Undo();
							if(this.txtSmbMsgCompCmdCode.Text.Length > 2)
								this.txtSmbMsgCompCmdCode.SelectionStart = 2;
							else
								this.txtSmbMsgCompCmdCode.SelectionStart = this.txtSmbMsgCompCmdCode.Text.Length;
						}

						// Digit checks run only when there are digits and the caret is past the
						// prefix.
						if(this.txtSmbMsgCompCmdCode.Text.Length > 2 && 
							this.txtSmbMsgCompCmdCode.SelectionStart > 2)
						{
							// len counts the hex digits after the prefix, for example 3 for
							// "0x1BA".
							int len = this.txtSmbMsgCompCmdCode.Text.Length-2;
							tempIndex = this.txtSmbMsgCompCmdCode.SelectionStart;
							// The caret index is capped at 4, the last position a third digit can
							// take.
							if(tempIndex > 4) tempIndex = 4;
							string hexCheck;
							// With three digits the character at the caret is removed. For
							// example, typing B before the A of "0x1A" gives "0x1BA" with the
							// caret at 4; removing index 4 leaves "0x1B".
							if(len > 2)
							{
								char c = this.txtSmbMsgCompCmdCode.Text[tempIndex];
								hexCheck = this.txtSmbMsgCompCmdCode.Text.Remove(tempIndex,1);
								len = hexCheck.Length - 2;
							}
							else
								hexCheck = this.txtSmbMsgCompCmdCode.Text;
							// Throws FormatException for non-hex characters, which the catch below
							// answers with a beep and an undo.
							int value = System.Convert.ToInt32(hexCheck.Substring(2,len), 16);
							// Two hex digits always give 0 to 255, so this range check leaves such
							// values unchanged.
							if(value < 0 || value > 255)
								this.txtSmbMsgCompCmdCode.Undo();
							else
							{
								this.txtSmbMsgCompCmdCode.Text = hexCheck;
							}
							// The caret is kept no further than index 3, between the two digits.
							this.txtSmbMsgCompCmdCode.SelectionStart = tempIndex > 3 ? 3 : tempIndex;
						}
					}
				}
				catch(FormatException ex)
				{
					// A non-hex character beeps and is undone, and the caret is placed within the
					// remaining text.
					Win32.Beep();
					this.txtSmbMsgCompCmdCode.Undo();
					this.txtSmbMsgCompCmdCode.SelectionStart = tempIndex >= (this.txtSmbMsgCompCmdCode.Text.Length) ? (this.txtSmbMsgCompCmdCode.Text.Length-1) : tempIndex;
				}
                catch (IndexOutOfRangeException ex) { }
                finally
                {
                    // Clearing the undo buffer makes the accepted text the new point to roll back
                    // to on the next bad edit.
                    this.txtSmbMsgCompCmdCode.ClearUndo();
                    this.bTxtSmbMsgCompCmdCodeLocked = false;
					this.bMsgCompFormChanged = true;
					this.bFormDataValid = false;
					this.m_master_control.IsDocumentDirty = true;
					this.txtSmbMsgCompCmdCode.SelectionLength = 0;
                }
            }
		}

		/// <summary>
		/// Changes the leaf's protocol as soon as the user picks a new one, and resets the data
		/// editor and control states to fit it.
		/// </summary>
		private void cmbSmbMsgCompSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.m_treeview.SelectedNode is MsgSmbLeaf)
			{
				MsgSmbLeaf leaf = this.m_treeview.SelectedNode as MsgSmbLeaf;
				// Nothing is done when the combo already matches the leaf, for example when
				// fillComposerForm sets the index of a loaded leaf.
				if((int)leaf.SmbMessageType != this.cmbSmbMsgCompSelect.SelectedIndex)
				{
					// Each combo index is mapped to its protocol in the item order given in
					// InitializeComponent.
					switch(this.cmbSmbMsgCompSelect.SelectedIndex)
					{
						case 0:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.QUICK_COMMAND;
							break;
						case 1:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.SEND_BYTE;
							break;
						case 2:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.RECEIVE_BYTE;
							break;
						case 3:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.WRITE_BYTE;
							break;
						case 4:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.READ_BYTE;
							break;
						case 5:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.WRITE_WORD;
							break;
						case 6:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.READ_WORD;
							break;
						case 7:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.PROCESS_CALL;
							break;
						case 8:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.BLOCK_WRITE;
							break;
						case 9:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.BLOCK_READ;
							break;
						case 10:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL;
							break;
						// An index outside the eleven items makes the leaf UNDEFINED.
						default:
							leaf.SmbMessageType = MasterMessageSupport.ESmbMessageType.UNDEFINED;
							this.cmbSmbMsgCompSelect.Text = "Undefined";
							break;
					}
					// bDataChanged is set because data for the old protocol no longer applies;
					// GetForm will rebuild leaf.Data from the cleared editor.
					this.bMsgCompFormChanged = true;
					this.bFormDataValid = false;
					this.bDataChanged = true;
					// Old values are dropped, since a byte list and a word list do not convert
					// into each other.
					this.decSmbMsgCompData.Clear();
					this.setComposerControlStates(leaf.SmbMessageType);
					if(this.txtSmbMsgCompCmdCode.Enabled)
						this.txtSmbMsgCompCmdCode.Text = "0x"+leaf.CommandCode.ToString("X2");
					this.txtSmbMsgCompWarning.Clear();
				}
			}
		}

        /// <summary>
        /// The actual save happens in the dialog's FileOk handler.
        /// </summary>
        private void btnSmbMsgViewSave_Click(object sender, System.EventArgs e)
        {
            this.dlgSmbMsgViewSaveFile.ShowDialog();
        }

        /// <summary>
        /// Runs only when the user confirms a file name in the dialog.
        /// </summary>
        private void dlgSmbMsgViewSaveFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string fileName = this.dlgSmbMsgViewSaveFile.FileName;
            // The text box shows the path only when saveViewerData reports success; otherwise it
            // is emptied.
            if (saveViewerData(fileName))
                this.txtSmbMsgViewSave.Text = fileName;
            else
                this.txtSmbMsgViewSave.Text = "";
        }

        /// <summary>
        /// Cut, Copy and Paste are re-added on every popup, because the Copy item is shared with
        /// the viewer menu and may sit in that menu.
        /// </summary>
        private void contextMenuEdit_Popup(object sender, System.EventArgs e)
        {
            // Emptying the menu first prevents the items from being added twice.
            this.contextMenuEdit.MenuItems.Clear();
			this.contextMenuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.cxtMenuCut,
                                                                                      this.cxtMenuCopy,
                                                                                      this.cxtMenuPaste});
            // DOTFIX: Microsoft .Net Framework seems to be buggy wrt MenuItem.Index
            this.cxtMenuCut.Index = 0;
            this.cxtMenuCopy.Index = 1;
            this.cxtMenuPaste.Index = 2;
        }

        /// <summary>
        /// The viewer menu takes the shared Copy item alone, since the viewer editors are
        /// read-only.
        /// </summary>
        private void contextMenuView_Popup(object sender, System.EventArgs e)
        {
            this.contextMenuView.MenuItems.Clear();
			this.contextMenuView.MenuItems.Add(this.cxtMenuCopy);
            this.cxtMenuCopy.Index = 0;
        }

        /// <summary>
        /// Cut acts only on the composer editor and only when it has focus.
        /// </summary>
        private void cxtMenuCut_Click(object sender, System.EventArgs e)
        {
            if (this.decSmbMsgCompData.Focused)
                this.decSmbMsgCompData.Cut();
        }

        /// <summary>
        /// Copies from whichever of the three data editors has focus, trying the composer editor
        /// first.
        /// </summary>
        private void cxtMenuCopy_Click(object sender, System.EventArgs e)
        {
            if (this.decSmbMsgCompData.Focused)
                this.decSmbMsgCompData.Copy();
            else
            {
                if (this.decSmbMsgViewDataRx.Focused)
                    this.decSmbMsgViewDataRx.Copy();
                else
                {
                    if (this.decSmbMsgViewDataTx.Focused)
                        this.decSmbMsgViewDataTx.Copy();
                }
            }
        }

        /// <summary>
        /// Pastes through the editor's own formatted paste, and only into the composer editor.
        /// </summary>
        private void cxtMenuPaste_Click(object sender, System.EventArgs e)
        {
            if (this.decSmbMsgCompData.Focused)
                this.decSmbMsgCompData.PasteFormatted();
        }

        /// <summary>
        /// Hooked to MouseEnter of the composer editor, so its menu offers Cut and Paste.
        /// </summary>
        private void enableCutPaste(object sender, System.EventArgs e)
        {
            this.cxtMenuCut.Enabled = this.cxtMenuPaste.Enabled = true;
        }

        /// <summary>
        /// Hooked to MouseEnter of the viewer editors, greying out Cut and Paste there.
        /// </summary>
        private void disableCutPaste(object sender, System.EventArgs e)
        {
            this.cxtMenuCut.Enabled = this.cxtMenuPaste.Enabled = false;
		}

		/// <summary>
		/// Before the tab switches away from the composer, the form is stored into the selected
		/// node. On failure, layout is suspended and bMsgInvalidData tells SelectionChanged to undo
		/// the switch.
		/// </summary>
		private void MasterDataSmbTabView_SelectionChanging(object sender, System.EventArgs e)
		{
			if(this.ComposerTabSelected)
			{
				// The assignment inside the condition records the failure for
				// MasterDataSmbTabView_SelectionChanged.
				if(bMsgInvalidData = !this.GetForm(this.m_treeview.SelectedNode))
				{
					base.SuspendLayout();
				}
				// Setting both flags makes the next GetForm store the whole form again, even after
				// a successful store here.
				this.bMsgCompFormChanged = true;
				this.bDataChanged = true;
			}
		}

		/// <summary>
		/// Runs after the tab changed. After a failed store it switches back to the composer and
		/// resumes the layout suspended in SelectionChanging; otherwise it loads the selected node
		/// into the new tab.
		/// </summary>
		private void MasterDataSmbTabView_SelectionChanged(object sender, System.EventArgs e)
		{
			if(this.bMsgInvalidData)
			{
				// Selecting the composer again raises the tab events once more, so bMsgInvalidData
				// is cleared right after to end that cycle.
				this.SelectedIndex = this.TabPages.IndexOf(this.tabViewSmbComposer);
				this.bMsgInvalidData = false;
				base.ResumeLayout();
			}
			else
				this.FillForm(this.m_treeview.SelectedNode);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Maximum number of data elements in the composer.
		/// Is used for message creation.
		/// </summary>
		public override uint MessageRxMax
		{
			// Reports the composer editor's current element limit, which setComposerControlStates
			// sets per protocol, for example 32 for block write.
			get { return (uint)this.decSmbMsgCompData.MaxElements; }
			// Assignments are ignored; the limit follows the selected protocol.
			set {;}
		}

		/// <summary>
		/// True while the Composer tab is the one shown; SelectionChanging uses it to decide
		/// whether to store the form.
		/// </summary>
		public override bool ComposerTabSelected
		{
			get {return object.Equals(SelectedTab, this.tabViewSmbComposer);}
		}

        public override bool ComposerPanelEnabled
        {
            get { return this.pnlSmbMsgComp.Enabled; }
            set { this.pnlSmbMsgComp.Enabled = value; }
        }

        public override bool ViewerPanelEnabled
        {
            get { return this.pnlSmbMsgView.Enabled; }
            set { this.pnlSmbMsgView.Enabled = value; }
        }

        public override string MessageName
		{
            get { return this.txtSmbMsgCompName.Text; }
            set { this.txtSmbMsgCompName.Text = value; }
		}

		#endregion

		#region Miscellaneous

		/// <summary>
		/// Refills the composer editor from leaf.Data, the reverse of the byte packing in GetForm.
		/// </summary>
		private void RedrawText(object sender, System.EventArgs args, MsgSmbLeaf leaf)
		{
			// Nothing to show when no bytes were edited, for example for read protocols.
			if(leaf.DataBytesEdited <= 0)
				return;
			// Detached so that filling the editor does not mark the form or document as changed;
			// it is attached again at the end.
			this.decSmbMsgCompData.TextChanged -= new System.EventHandler(this.decSmbMsgCompData_TextChanged);
            this.decSmbMsgCompData.SuspendLayout();
            try
            {
                int itemsToRead = leaf.DataBytesEdited;
                // Word types hold 2 stored bytes per value, low byte first, which is the reverse
                // of the split in GetForm. For example, 4 stored bytes give 2 values.
                int numBytes = 2;

				if(this.decSmbMsgCompData.NumberOfDigits > 2)
					itemsToRead = itemsToRead/numBytes;
                int[] byteValues = new int[itemsToRead];

				for(int i = 0; i < leaf.DataBytesEdited; i++)
				{
					if(this.decSmbMsgCompData.NumberOfDigits > 2)
					{
						int byteIndex = i*numBytes;
						byteValues[i] = 0;
						// Eight bits make a byte
						for(int bytecount = 0; bytecount < numBytes; bytecount++)
							byteValues[i] |= leaf.Data[byteIndex++] << bytecount*8;
						i += numBytes;
					}
					else
						byteValues[i] = leaf.Data[i];
				}
                // The editor shows exactly these values and replaces its previous content.
                this.decSmbMsgCompData.DataArray = byteValues;
            }
            catch (Exception ex)
            {
                // Errors are reported with high priority, and the method still resumes layout and
                // reattaches the handler.
                Framework.ExceptionHandler(ex, "Error", "MasterDataSmbTabView", "RedrawText()", Framework.EExceptionPriority.HIGH);
            }

            // Runs after the catch as well, so the handler detached above is always restored.
            this.decSmbMsgCompData.ResumeLayout();
			this.decSmbMsgCompData.TextChanged += new System.EventHandler(this.decSmbMsgCompData_TextChanged);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose, not during
			// finalization.
			if(disposing)
			{
				if(this.components != null)
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the Composer and Viewer tabs and their fields and wires all the handlers above.
		/// The combo item order defines the protocol indexes used in GetForm and
		/// cmbSmbMsgCompSelect_SelectedIndexChanged, and the command code box is limited to 5
		/// characters. The viewer editors and text boxes are read-only, the viewer PEC box has
		/// AutoCheck off so clicks do not toggle it, and both warning boxes start hidden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tabViewSmbComposer = new Crownwood.Magic.Controls.TabPage();
            this.pnlSmbMsgComp = new System.Windows.Forms.Panel();
            this.lblSmbMsgCompSelect = new System.Windows.Forms.Label();
            this.cmbSmbMsgCompSelect = new System.Windows.Forms.ComboBox();
            this.txtSmbMsgCompAddress = new brabevex.I2cStudio.I2cAddressInputControl();
            this.txtSmbMsgCompName = new System.Windows.Forms.TextBox();
            this.lblSmbMsgCompName = new System.Windows.Forms.Label();
            this.lblSmbMsgCompAddress = new System.Windows.Forms.Label();
            this.chkSmbMsgCompWithPec = new System.Windows.Forms.CheckBox();
            this.pnlSmbMsgCompInput = new System.Windows.Forms.Panel();
            this.lblSmbMsgCompData = new System.Windows.Forms.Label();
            this.lblSmbMsgCompCmdCode = new System.Windows.Forms.Label();
            this.txtSmbMsgCompCmdCode = new System.Windows.Forms.TextBox();
            this.decSmbMsgCompData = new DataEditControl();
            this.lblSmbMsgCompWarning = new System.Windows.Forms.Label();
            this.txtSmbMsgCompWarning = new System.Windows.Forms.RichTextBox();
            this.lblSmbMsgViewSelect = new System.Windows.Forms.Label();
            this.txtSmbMsgViewSelect = new System.Windows.Forms.TextBox();
            this.txtSmbMsgViewAddress = new brabevex.I2cStudio.I2cAddressInputControl();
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
            this.decSmbMsgViewDataTx = new DataEditControl();
            this.decSmbMsgViewDataRx = new DataEditControl();
            this.txtSmbMsgViewWarning = new System.Windows.Forms.RichTextBox();
            this.txtSmbMsgViewSave = new System.Windows.Forms.TextBox();
            this.btnSmbMsgViewSave = new System.Windows.Forms.Button();
            this.dlgSmbMsgViewSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.cxtMenuCut = new System.Windows.Forms.MenuItem();
            this.cxtMenuCopy = new System.Windows.Forms.MenuItem();
            this.cxtMenuPaste = new System.Windows.Forms.MenuItem();
            this.contextMenuEdit = new System.Windows.Forms.ContextMenu();
            this.contextMenuView = new System.Windows.Forms.ContextMenu();
            this.tabViewSmbViewer = new Crownwood.Magic.Controls.TabPage();
            this.pnlSmbMsgView = new System.Windows.Forms.Panel();
            this._hostPanel.SuspendLayout();
            this.tabViewSmbComposer.SuspendLayout();
            this.pnlSmbMsgComp.SuspendLayout();
            this.pnlSmbMsgCompInput.SuspendLayout();
            this.pnlSmbMsgViewOutput.SuspendLayout();
            this.tabViewSmbViewer.SuspendLayout();
            // 
            // _hostPanel
            // 
            this._hostPanel.Controls.Add(this.tabViewSmbComposer);
            this._hostPanel.Controls.Add(this.tabViewSmbViewer);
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
            // tabViewSmbComposer
            // 
            this.tabViewSmbComposer.Controls.Add(this.pnlSmbMsgComp);
            this.tabViewSmbComposer.Location = new System.Drawing.Point(0, 0);
            this.tabViewSmbComposer.Name = "tabViewSmbComposer";
            this.tabViewSmbComposer.Size = new System.Drawing.Size(328, 375);
            this.tabViewSmbComposer.TabIndex = 1;
            this.tabViewSmbComposer.Title = "Composer";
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
            this.cmbSmbMsgCompSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.txtSmbMsgCompName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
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
            this.txtSmbMsgCompAddress.TenBitEnable = false;
            this.txtSmbMsgCompAddress.Location = new System.Drawing.Point(56, 71);
            this.txtSmbMsgCompAddress.Name = "txtSmbMsgCompAddress";
            this.txtSmbMsgCompAddress.Size = new System.Drawing.Size(140, 21);
            this.txtSmbMsgCompAddress.TabIndex = 5;
            this.txtSmbMsgCompAddress.Text = "";
            this.txtSmbMsgCompAddress.I2cAddressInputChanged += new I2cAddressInputEventHandler(this.txtSmbMsgCompAddress_I2cAddressInputChanged);
            // 
            // chkSmbMsgCompWithPec
            // 
            this.chkSmbMsgCompWithPec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSmbMsgCompWithPec.Location = new System.Drawing.Point(220, 71);
            this.chkSmbMsgCompWithPec.Name = "chkSmbMsgCompWithPec";
            this.chkSmbMsgCompWithPec.Size = new System.Drawing.Size(150, 24);
            this.chkSmbMsgCompWithPec.TabIndex = 6;
            this.chkSmbMsgCompWithPec.Text = "With PEC";
            this.chkSmbMsgCompWithPec.CheckedChanged += new System.EventHandler(this.chkSmbMsgCompWithPec_CheckedChanged);
            // 
            // pnlSmbMsgCompInput
            // 
            this.pnlSmbMsgCompInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.decSmbMsgCompData.AddressFormat = DataEditControl.AddressFormats.AddressNone;
            this.decSmbMsgCompData.AddressMode = DataEditControl.AddressModes.Address7Bit;
            this.decSmbMsgCompData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decSmbMsgCompData.AutoWordSelection = true;
            this.decSmbMsgCompData.NumberOfDigits = 2;
            this.decSmbMsgCompData.Cols = 32;
            this.decSmbMsgCompData.Rows = 4;
            this.decSmbMsgCompData.Cursor = System.Windows.Forms.Cursors.Default;
            this.decSmbMsgCompData.DataArray = new int[0];
            this.decSmbMsgCompData.DetectUrls = false;
            this.decSmbMsgCompData.DontCare = false;
            this.decSmbMsgCompData.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.decSmbMsgCompData.HideSelection = false;
            this.decSmbMsgCompData.Location = new System.Drawing.Point(8, 66);
            this.decSmbMsgCompData.Name = "decSmbMsgCompData";
            this.decSmbMsgCompData.NumberMode = DataEditControl.NumberModes.NumHex;
            this.decSmbMsgCompData.RightMargin = 301;
            this.decSmbMsgCompData.Size = new System.Drawing.Size(316, 64);
            this.decSmbMsgCompData.TabIndex = 8;
            this.decSmbMsgCompData.Text = "";
            this.decSmbMsgCompData.WordWrap = false;
            this.decSmbMsgCompData.ContextMenu = this.contextMenuEdit;
            this.decSmbMsgCompData.MouseEnter += new System.EventHandler(this.enableCutPaste);
            this.decSmbMsgCompData.TextChanged += new System.EventHandler(this.decSmbMsgCompData_TextChanged);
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
            this.txtSmbMsgCompWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSmbMsgCompWarning.Cursor = ((System.Windows.Forms.Cursor)(null));
            this.txtSmbMsgCompWarning.WordWrap = true;
            this.txtSmbMsgCompWarning.Multiline = true;
            this.txtSmbMsgCompWarning.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtSmbMsgCompWarning.Location = new System.Drawing.Point(8, 166);
            this.txtSmbMsgCompWarning.Name = "txtSmbMsgCompWarning";
            this.txtSmbMsgCompWarning.ReadOnly = true;
            this.txtSmbMsgCompWarning.Size = new System.Drawing.Size(316, 100);
            this.txtSmbMsgCompWarning.TabStop = false;
            // 
            // tabViewSmbViewer
            // 
            this.tabViewSmbViewer.Controls.Add(this.pnlSmbMsgView);
            this.tabViewSmbViewer.Location = new System.Drawing.Point(0, 0);
            this.tabViewSmbViewer.Name = "tabViewSmbViewer";
            this.tabViewSmbViewer.Selected = false;
            this.tabViewSmbViewer.Size = new System.Drawing.Size(328, 375);
            this.tabViewSmbViewer.TabIndex = 10;
            this.tabViewSmbViewer.Title = "Viewer";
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
            this.txtSmbMsgViewSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.txtSmbMsgViewName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.txtSmbMsgViewAddress.TenBitEnable = false;
            this.txtSmbMsgViewAddress.Size = new System.Drawing.Size(140, 21);
            this.txtSmbMsgViewAddress.TabIndex = 13;
            // 
            // chkSmbMsgViewWithPec
            // 
            this.chkSmbMsgViewWithPec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSmbMsgViewWithPec.Location = new System.Drawing.Point(200, 71);
            this.chkSmbMsgViewWithPec.Name = "chkSmbMsgViewWithPec";
            this.chkSmbMsgViewWithPec.Size = new System.Drawing.Size(132, 24);
            this.chkSmbMsgViewWithPec.AutoCheck = false;
            this.chkSmbMsgViewWithPec.TabIndex = 14;
            this.chkSmbMsgViewWithPec.Text = "With PEC";
            // 
            // lblSmbMsgViewStatus
            // 
            this.lblSmbMsgViewStatus.Location = new System.Drawing.Point(8, 100);
            this.lblSmbMsgViewStatus.Name = "lblSmbMsgViewStatus";
            this.lblSmbMsgViewStatus.Size = new System.Drawing.Size(60, 18);
            this.lblSmbMsgViewStatus.BackColor = System.Drawing.Color.White;
            this.lblSmbMsgViewStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSmbMsgViewStatus.TabStop = false;
            this.lblSmbMsgViewStatus.Text = "Status";
            // 
            // lblSmbMsgViewStatusDesc
            // 
            this.lblSmbMsgViewStatusDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSmbMsgViewStatusDesc.Location = new System.Drawing.Point(56, 100);
            this.lblSmbMsgViewStatusDesc.Name = "lblSmbMsgViewStatusDesc";
            this.lblSmbMsgViewStatusDesc.Size = new System.Drawing.Size(266, 18);
            this.lblSmbMsgViewStatusDesc.BackColor = System.Drawing.Color.White;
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
            // lblSmbMsgViewDataTx, lblSmbMsgViewDataRx
            // 
            this.lblSmbMsgViewDataTx.Location = new System.Drawing.Point(8, 166);
            this.lblSmbMsgViewDataTx.Name = "lblSmbMsgViewDataRx";
            this.lblSmbMsgViewDataTx.Size = new System.Drawing.Size(200, 20);
            this.lblSmbMsgViewDataTx.TabStop = false;
            this.lblSmbMsgViewDataTx.Text = "Data Byte(s) Transmitted";
            this.lblSmbMsgViewDataRx.Location = new System.Drawing.Point(8, 262);
            this.lblSmbMsgViewDataRx.Name = "lblSmbMsgViewDataRx";
            this.lblSmbMsgViewDataRx.Size = new System.Drawing.Size(200, 20);
            this.lblSmbMsgViewDataRx.TabStop = false;
            this.lblSmbMsgViewDataRx.Text = "Data Byte(s) Received";
            // 
            // decSmbMsgViewDataTx
            // 
            this.decSmbMsgViewDataTx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decSmbMsgViewDataTx.AcceptsTab = true;
            this.decSmbMsgViewDataTx.AddressFormat = DataEditControl.AddressFormats.AddressNone;
            this.decSmbMsgViewDataTx.AddressMode = DataEditControl.AddressModes.Address7Bit;
            this.decSmbMsgViewDataTx.AutoWordSelection = true;
            this.decSmbMsgViewDataTx.NumberOfDigits = 2;
            this.decSmbMsgViewDataTx.Cols = 32;
            this.decSmbMsgViewDataTx.Rows = 4;
            this.decSmbMsgViewDataTx.ContextMenu = this.contextMenuView;
            this.decSmbMsgViewDataTx.Cursor = System.Windows.Forms.Cursors.Default;
            this.decSmbMsgViewDataTx.DataArray = new int[0];
            this.decSmbMsgViewDataTx.DetectUrls = false;
            this.decSmbMsgViewDataTx.DontCare = false;
            this.decSmbMsgViewDataTx.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.decSmbMsgViewDataTx.HideSelection = false;
            this.decSmbMsgViewDataTx.Location = new System.Drawing.Point(8, 186);
            this.decSmbMsgViewDataTx.Name = "decSmbMsgViewDataTx";
            this.decSmbMsgViewDataTx.NumberMode = DataEditControl.NumberModes.NumHex;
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
            this.decSmbMsgViewDataRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decSmbMsgViewDataRx.AcceptsTab = true;
            this.decSmbMsgViewDataRx.AddressFormat = DataEditControl.AddressFormats.AddressNone;
            this.decSmbMsgViewDataRx.AddressMode = DataEditControl.AddressModes.Address7Bit;
            this.decSmbMsgViewDataRx.AutoWordSelection = true;
            this.decSmbMsgViewDataRx.NumberOfDigits = 2;
            this.decSmbMsgViewDataRx.Cols = 32;
            this.decSmbMsgViewDataRx.Rows = 4;
            this.decSmbMsgViewDataRx.ContextMenu = this.contextMenuView;
            this.decSmbMsgViewDataRx.Cursor = System.Windows.Forms.Cursors.Default;
            this.decSmbMsgViewDataRx.DataArray = new int[0];
            this.decSmbMsgViewDataRx.DetectUrls = false;
            this.decSmbMsgViewDataRx.DontCare = false;
            this.decSmbMsgViewDataRx.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.decSmbMsgViewDataRx.HideSelection = false;
            this.decSmbMsgViewDataRx.Location = new System.Drawing.Point(8, 282);
            this.decSmbMsgViewDataRx.Name = "decSmbMsgViewDataRx";
            this.decSmbMsgViewDataRx.NumberMode = DataEditControl.NumberModes.NumHex;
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
            this.txtSmbMsgViewSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSmbMsgViewSave.Location = new System.Drawing.Point(112, 354);
            this.txtSmbMsgViewSave.Name = "txtSmbMsgViewSave";
            this.txtSmbMsgViewSave.ReadOnly = true;
            this.txtSmbMsgViewSave.Size = new System.Drawing.Size(212, 21);
            this.txtSmbMsgViewSave.TabIndex = 9;
            this.txtSmbMsgViewSave.Text = "";
            // 
            // btnSmbMsgViewSave
            // 
            this.btnSmbMsgViewSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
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
            this.txtSmbMsgViewWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSmbMsgViewWarning.Cursor = ((System.Windows.Forms.Cursor)(null));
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
            // MasterDataSmbTabView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MasterDataSmbTabView";
            this.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
                                                                               this.tabViewSmbComposer,
                                                                               this.tabViewSmbViewer});
            this.PositionTop = true;
            this.SelectedIndex = 0;
            this.SelectedTab = this.tabViewSmbComposer;
            this.IDEPixelArea = false;
            this.Size = new System.Drawing.Size(360, 400);
            this.SelectionChanging += new System.EventHandler(this.MasterDataSmbTabView_SelectionChanging);
            this.SelectionChanged += new System.EventHandler(this.MasterDataSmbTabView_SelectionChanged);
            this.tabViewSmbComposer.ResumeLayout(false);
            this.tabViewSmbViewer.ResumeLayout(false);
            this.pnlSmbMsgComp.ResumeLayout(false);
            this.pnlSmbMsgViewOutput.ResumeLayout(false);
            this.pnlSmbMsgCompInput.ResumeLayout(false);
            this._hostPanel.ResumeLayout(false);
        }

		#endregion

	}	
}

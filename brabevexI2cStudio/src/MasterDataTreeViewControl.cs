#define DEBUG_FRAMEWORK
#define I2CS_SERIALIZE_FORMTOSTREAM

#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Reflection;
using System.Xml.Serialization;
using System.IO;

using brabevex.I2cApi.DotNet;
using brabevex.I2cApi.DotNet.Board;

#endregion // Using directives

namespace brabevex.I2cStudio
{
	#region MasterDataTreeViewControl

	/// <summary>
	/// Summary description for MasterDataTreeViewControl.
	/// </summary>
	public class MasterDataTreeViewControl : MasterDataInputControl, ISerializable
	{
		private const bool MOVE_UP = false;
		private const bool MOVE_DOWN = true;
		private const int currentRevision = 1;

		#region Member attributes

		private System.ComponentModel.IContainer components;
		uint m_num_i2c_msgs = 1;
		uint m_num_smb_msgs = 1;
		String strSmbBody = "SMB Message (";
		String strI2cBody = "I2C Message (";

		private System.Windows.Forms.Panel m_panel;
		private MyTreeView m_treeview;
		private System.Windows.Forms.Button btnCollapse;
		private System.Windows.Forms.Button btnExpand;
		private System.Windows.Forms.Label lblTree;
		private System.Windows.Forms.Button btnDeleteNode;
		private MasterDataTreeViewImages m_icons;
		private System.Windows.Forms.Button btnTreeUp;
		private System.Windows.Forms.Button btnTreeDown;
		private System.Windows.Forms.Label dummyLabel1, dummyLabel2;
		private System.Windows.Forms.Button btnAddNode;
		private System.Windows.Forms.Button btnAddComb;
		private System.Windows.Forms.Button btnAddSmbLeaf;
		private System.Windows.Forms.Button btnAddLeaf;
		private System.Windows.Forms.GroupBox grpTreeAddNode;
		private System.Windows.Forms.GroupBox grpTreeAddMessage;
		
		// Context menu for right-click options
		private System.Windows.Forms.ContextMenu contextmenuTree;
		private System.Windows.Forms.MenuItem cxtMenuCut;
		private System.Windows.Forms.MenuItem cxtMenuCopy;
		private System.Windows.Forms.MenuItem cxtMenuPaste;
		private System.Windows.Forms.MenuItem cxtMenuRename;
		private System.Windows.Forms.MenuItem cxtMenuDelete;

		private System.Windows.Forms.ToolTip toolTips;

		// app variables
		private bool m_viewer_form_filled;
		private MasterDataReturnedMessageList m_returned_msgs;
		private Hashtable m_message_hash;
		private BusTypes m_bus_type;

		private MouseButtons m_dragButton;
		private MsgLeaf m_failed_leaf;

		#endregion // Member attributes


		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			
			base.Dispose( disposing );

		} // Dispose()

		#endregion // Dispose


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.m_panel = new System.Windows.Forms.Panel();
			this.m_treeview = new MyTreeView();
			this.grpTreeAddNode = new System.Windows.Forms.GroupBox();
			this.grpTreeAddMessage = new System.Windows.Forms.GroupBox();
			this.btnAddNode = new System.Windows.Forms.Button();
			this.btnAddComb = new System.Windows.Forms.Button();
			this.dummyLabel2 = new System.Windows.Forms.Label();
			this.dummyLabel1 = new System.Windows.Forms.Label();
			this.btnTreeDown = new System.Windows.Forms.Button();
			this.btnTreeUp = new System.Windows.Forms.Button();
			this.btnAddSmbLeaf = new System.Windows.Forms.Button();
			this.btnAddLeaf = new System.Windows.Forms.Button();
			this.btnCollapse = new System.Windows.Forms.Button();
			this.btnExpand = new System.Windows.Forms.Button();
			this.btnDeleteNode = new System.Windows.Forms.Button();
			this.lblTree = new System.Windows.Forms.Label();
			this.m_icons = new MasterDataTreeViewImages();
			this.contextmenuTree = new System.Windows.Forms.ContextMenu();
			this.cxtMenuCut = new System.Windows.Forms.MenuItem();
			this.cxtMenuCopy = new System.Windows.Forms.MenuItem();
			this.cxtMenuPaste = new System.Windows.Forms.MenuItem();
			this.cxtMenuRename = new System.Windows.Forms.MenuItem();
			this.cxtMenuDelete = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			this.m_panel.SuspendLayout();
			this.grpTreeAddMessage.SuspendLayout();
			this.grpTreeAddNode.SuspendLayout();
			// 
			// m_panel
			// 
			this.m_panel.Controls.Add(this.grpTreeAddNode);
			this.m_panel.Controls.Add(this.dummyLabel2);
			this.m_panel.Controls.Add(this.dummyLabel1);
			this.m_panel.Controls.Add(this.btnTreeDown);
			this.m_panel.Controls.Add(this.btnTreeUp);
			this.m_panel.Controls.Add(this.grpTreeAddMessage);
			this.m_panel.Controls.Add(this.btnCollapse);
			this.m_panel.Controls.Add(this.btnExpand);
			this.m_panel.Controls.Add(this.btnDeleteNode);
			this.m_panel.Controls.Add(this.lblTree);
			this.m_panel.Controls.Add(this.m_treeview);
			this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 0);
			this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(216, 438);
			this.m_panel.TabStop = false;
			// 
			// m_treeview
			// 
			this.m_treeview.AllowDrop = true;
			this.m_treeview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_treeview.Location = new System.Drawing.Point(8, 24);
			this.m_treeview.Name = "m_treeview";
			this.m_treeview.Size = new System.Drawing.Size(176, 272);
			this.m_treeview.CheckBoxes = true;
			this.m_treeview.ContextMenu = this.contextmenuTree;
			this.m_treeview.Data = null;
			this.m_treeview.FullRowSelect = true;
			this.m_treeview.HideSelection = false;
			this.m_treeview.ImageList = this.m_icons.TreeviewIcons;
			this.m_treeview.LabelEdit = true;
			this.m_treeview.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
			this.m_treeview.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
			this.m_treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.m_treeview.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeSelect);
			this.m_treeview.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
			this.m_treeview.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
			this.m_treeview.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
			this.m_treeview.Changed += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Changed);
			this.m_treeview.Click += new System.EventHandler(this.treeView_Click);
			this.m_treeview.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
			this.m_treeview.TabIndex = 1;
			// 
			// grpTreeAddNode
			// 
			this.grpTreeAddNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpTreeAddNode.Controls.Add(this.btnAddNode);
			this.grpTreeAddNode.Controls.Add(this.btnAddComb);
			this.grpTreeAddNode.Location = new System.Drawing.Point(8, 301);
			this.grpTreeAddNode.Name = "grpTreeAddNode";
			this.grpTreeAddNode.Size = new System.Drawing.Size(200, 48);
			this.grpTreeAddNode.TabStop = false;
			this.grpTreeAddNode.Text = "Add Node";
			// 
			// dummyLabel2
			// 
			this.dummyLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.dummyLabel2.Location = new System.Drawing.Point(152, 176);
			this.dummyLabel2.Name = "dummyLabel2";
			this.dummyLabel2.Size = new System.Drawing.Size(8, 104);
			this.dummyLabel2.TabStop = false;
			this.dummyLabel2.Visible = false;
			// 
			// dummyLabel1
			// 
			this.dummyLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dummyLabel1.Location = new System.Drawing.Point(152, 32);
			this.dummyLabel1.Name = "dummyLabel1";
			this.dummyLabel1.Size = new System.Drawing.Size(8, 96);
			this.dummyLabel1.TabStop = false;
			this.dummyLabel1.Visible = false;
			// 
			// btnTreeDown
			// 
			this.btnTreeDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnTreeDown.Image = this.m_icons.ImageArrowDown;
			this.btnTreeDown.Location = new System.Drawing.Point(190, 153);
			this.btnTreeDown.Name = "btnTreeDown";
			this.btnTreeDown.Size = new System.Drawing.Size(20, 23);
			this.btnTreeDown.TabIndex = 11;
			this.btnTreeDown.Click += new System.EventHandler(this.btnTreeDown_Click);
			// 
			// btnTreeUp
			// 
			this.btnTreeUp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnTreeUp.Image = this.m_icons.ImageArrowUp;
			this.btnTreeUp.Location = new System.Drawing.Point(190, 130);
			this.btnTreeUp.Name = "btnTreeUp";
			this.btnTreeUp.Size = new System.Drawing.Size(20, 23);
			this.btnTreeUp.TabIndex = 10;
			this.btnTreeUp.Click += new System.EventHandler(this.btnTreeUp_Click);
			// 
			// grpTreeAddMessage
			// 
			this.grpTreeAddMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpTreeAddMessage.Controls.Add(this.btnAddSmbLeaf);
			this.grpTreeAddMessage.Controls.Add(this.btnAddLeaf);
			this.grpTreeAddMessage.Location = new System.Drawing.Point(8, 352);
			this.grpTreeAddMessage.Name = "grpTreeAddMessage";
			this.grpTreeAddMessage.Size = new System.Drawing.Size(200, 48);
			this.grpTreeAddMessage.TabStop = false;
			this.grpTreeAddMessage.Text = "Add Message";
			// 
			// btnAddLeaf
			// 
			this.btnAddLeaf.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddLeaf.Location = new System.Drawing.Point(6, 16);
			this.btnAddLeaf.Name = "btnAddLeaf";
			this.btnAddLeaf.Size = new System.Drawing.Size(94, 24);
			this.btnAddLeaf.TabIndex = 2;
			this.btnAddLeaf.Text = "&I2C Message";
			this.btnAddLeaf.Click += new System.EventHandler(this.btnAddLeaf_Click);
			// 
			// btnAddSmbLeaf
			// 
			this.btnAddSmbLeaf.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddSmbLeaf.Location = new System.Drawing.Point(100, 16);
			this.btnAddSmbLeaf.Name = "btnAddSmbLeaf";
			this.btnAddSmbLeaf.Size = new System.Drawing.Size(95, 24);
			this.btnAddSmbLeaf.TabIndex = 3;
			this.btnAddSmbLeaf.Text = "SM&B Message";
			this.btnAddSmbLeaf.Click += new System.EventHandler(this.btnAddSmbLeaf_Click);
			// 
			// btnAddNode
			// 
			this.btnAddNode.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddNode.Location = new System.Drawing.Point(6, 16);
			this.btnAddNode.Name = "btnAddNode";
			this.btnAddNode.Size = new System.Drawing.Size(94, 24);
			this.btnAddNode.TabIndex = 4;
			this.btnAddNode.Text = "&SP Node";
			this.btnAddNode.Click += new System.EventHandler(this.btnAddNode_Click);
			// 
			// btnAddComb
			// 
			this.btnAddComb.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddComb.Location = new System.Drawing.Point(100, 16);
			this.btnAddComb.Name = "btnAddComb";
			this.btnAddComb.Size = new System.Drawing.Size(94, 24);
			this.btnAddComb.TabIndex = 5;
			this.btnAddComb.Text = "SS&P Node";
			this.btnAddComb.Click += new System.EventHandler(this.btnAddComb_Click);
			// 
			// btnDeleteNode
			// 
			this.btnDeleteNode.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnDeleteNode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDeleteNode.Location = new System.Drawing.Point(14, 408);
			this.btnDeleteNode.Name = "btnDeleteNode";
			this.btnDeleteNode.Size = new System.Drawing.Size(58, 23);
			this.btnDeleteNode.TabIndex = 6;
			this.btnDeleteNode.Text = "&Delete";
			this.btnDeleteNode.Click += new System.EventHandler(this.btnDeleteNode_Click);
			// 
			// btnExpand
			// 
			this.btnExpand.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnExpand.Location = new System.Drawing.Point(79, 408);
			this.btnExpand.Name = "btnExpand";
			this.btnExpand.Size = new System.Drawing.Size(62, 23);
			this.btnExpand.TabIndex = 7;
			this.btnExpand.Text = "E&xpand";
			this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
			// 
			// btnCollapse
			// 
			this.btnCollapse.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCollapse.Location = new System.Drawing.Point(141, 408);
			this.btnCollapse.Name = "btnCollapse";
			this.btnCollapse.Size = new System.Drawing.Size(62, 23);
			this.btnCollapse.TabIndex = 8;
			this.btnCollapse.Text = "&Collapse";
			this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
			// 
			// lblTree
			// 
			this.lblTree.Location = new System.Drawing.Point(8, 6);
			this.lblTree.Name = "lblTree";
			this.lblTree.Size = new System.Drawing.Size(100, 16);
			this.lblTree.TabStop = false;
			this.lblTree.Text = "Command Tree";
			// 
			// context menu items
			//
			this.cxtMenuCut.Index = 0;
			this.cxtMenuCut.Text = "Cut";
			this.cxtMenuCut.Click += new EventHandler(this.cxtMenuCut_Click);
			//
			this.cxtMenuCopy.Index = 1;
			this.cxtMenuCopy.Text = "Copy";
			this.cxtMenuCopy.Click += new EventHandler(this.cxtMenuCopy_Click);
			
			this.cxtMenuPaste.Index=2;
			this.cxtMenuPaste.Text = "Paste";
			this.cxtMenuPaste.Click += new EventHandler(this.cxtMenuPaste_Click);			
			
			this.cxtMenuRename.Index=3;
			this.cxtMenuRename.Text = "Rename";
			this.cxtMenuRename.Click += new EventHandler(this.cxtMenuRename_Click);

			this.cxtMenuDelete.Index=4;
			this.cxtMenuDelete.Text = "Delete";
			this.cxtMenuDelete.Click += new EventHandler(this.btnDeleteNode_Click);
			//
			// MasterDataTreeViewControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.contextmenuTree.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
										   this.cxtMenuCut,
										   this.cxtMenuCopy,
										   this.cxtMenuPaste,
										   this.cxtMenuRename,
										   this.cxtMenuDelete});					   
			this.Load += new System.EventHandler(MasterDataTreeViewControl_Load);
			this.Controls.Add(this.m_panel);
			this.grpTreeAddNode.ResumeLayout(false);
			this.grpTreeAddMessage.ResumeLayout(false);
			this.m_panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code


		#region Context menu

		private void cxtMenuCut_Click(object sender, System.EventArgs e)
		{
			if( m_treeview.Focused ) {
				m_treeview.Cut();
			}
		}

		private void cxtMenuCopy_Click(object sender, System.EventArgs e)
		{
			if( m_treeview.Focused ) {
				m_treeview.Copy();
			}
		}

		private void cxtMenuPaste_Click(object sender, System.EventArgs e)
		{
			if( m_treeview.Focused ) {
				m_treeview.Paste();
			}
		}

			
		private void cxtMenuRename_Click(object sender, System.EventArgs e)
		{
			// Invokes core editbox when a node is right-clicked and Rename chosen	
			if( m_treeview.Focused ) {
				this.m_treeview.SelectedNode.BeginEdit();
			}
		}

		#endregion
		
		
		#region Properties

		public MasterDataReturnedMessageList ReturnedMessageList
		{
			get { return m_returned_msgs; }
			set { m_returned_msgs = value; }
		}

		public bool Locked
		{
			/*
			 * Get the form's edit state
			 */
			get
			{
				return m_treeview.Locked;
			}

			/*
			 * Disable edit ability on this dialog
			 */
			set
			{
				m_treeview.Locked = value;
				setComposerButtonState( m_treeview.SelectedNode );
			}
		}
		
		public MyTreeView GetTreeView()
		{
			return (MyTreeView)m_treeview;
		}


		#endregion


		#region Constructor

		public MasterDataTreeViewControl() 
		{
			Init();

			/*////////////////////////////////////////////////
			// Root node initialization ////////////////////*/
			MsgNode treeRootNode = new MsgNode("\\");
			m_treeview.Nodes.Add( treeRootNode );

			treeRootNode.Checked = true;
			treeRootNode.ImageIndex = treeRootNode.SelectedImageIndex = 0;

			if( m_treeview.SelectedNode == null ) {
				m_treeview.SelectedNode = treeRootNode;
			}

		} // MasterDataTreeViewControl()
		
		private void Init()
		{
			m_message_hash = new Hashtable();
			m_bus_type = BusTypes.I2C;

			InitializeComponent();
			Cursor = Cursors.Default;

		} // Init()

		#endregion // Constructor


		#region Bus type

		public override BusTypes BusType
		{
			set
			{
				m_bus_type = value;
				setComposerButtonState( m_treeview.SelectedNode );
			}

		} // BusType

		#endregion // Bus type


		#region Selection events

		public override void MasterDataSetSelection( object sender, MasterDataSelectionEventArgs e )
		{
			/*
			 * Ignore anyone but a listview
			 */
			if( !( e.GetSelectionSender() == MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_LISTVIEW ) ) {
				return;
			}

			/*
			 * Ignore asynchonrous events
			 */
			if( !( e.GetSelectionType() == MasterDataSelectionEventArgs.MasterDataSelectionType.SYNC ) ) {
				return;
			}

			/*
			 * Ignore events with inappropriate targets
			 */
			if( !( e.GetSelectionTarget() == MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_VOID ||
				e.GetSelectionTarget() == MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW ) ) {
				return;
			}

			/*
			 * Set up the data return parameter
			 */
			MyTreeNode treeNode = e.GetSelectedNode();
			m_treeview.SelectedNode = treeNode;
		} // MasterDataSetSelection( object, MasterDataSelectionEventArgs )


		public override void MasterDataGetSelection( object sender, MasterDataSelectionEventArgs e )
		{
			/*
			 * Ignore events with inappropriate targets
			 */
			if( !( e.GetSelectionTarget() == MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_VOID ||
				e.GetSelectionTarget() == MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW ) ) {
				return;
			}

			/*
			 * Set up the data return parameter
			 */
            if ( m_treeview.SelectedNode != null ) {
                e.SetSelectedNode( (MyTreeNode)( m_treeview.SelectedNode ) as MyTreeNode );
            }

		} // MasterDataGetSelection( object, MasterDataSelectionEventArgs )


		#endregion // Selection events


		#region Serialization

		public MasterDataTreeViewControl( SerializationInfo info, StreamingContext context ) 
		{
			Init();

			try {
				//////////////////////////////////////////////////////////////////////
				m_treeview.SuspendLayout();
				//////////////////////////////////////////////////////////////////////

				ExtendedSerializationInfo esi = new ExtendedSerializationInfo( GetType().ToString(), info, context );
				
				try {
					m_num_i2c_msgs = esi.GetUInt32( "NumI2cMsgs" );
				} catch( SerializationException ) {
					m_num_i2c_msgs = 1;
				}

				try {
					m_num_smb_msgs = esi.GetUInt32( "NumSmbMsgs" );
				} catch( SerializationException ) {
					m_num_smb_msgs = 1;
				}

				if( m_num_i2c_msgs < 1 ) {
					m_num_i2c_msgs = 1;
				}

				if( m_num_smb_msgs < 1 ) {
					m_num_smb_msgs = 1;
				}

				byte[] treeStream = (byte[])esi.GetValue( "MasterDataCommandTree", typeof( byte[] ) );
				System.IO.MemoryStream formStream = new System.IO.MemoryStream( treeStream, false );
				
				XmlSerializer xmls = new XmlSerializer( typeof( MsgNodeSaver ));
				MsgNodeSaver root = xmls.Deserialize( formStream ) as MsgNodeSaver;
				
				m_treeview.Nodes.Clear();

				MsgNode res = root.RestoreNode();
				// The check state and image are not restored on deserialization,
				// which renders the nodes invisible - setting the defaults fixes this
				res.Checked = true;
				res.ImageIndex = res.SelectedImageIndex = 0;
				m_treeview.Nodes.Add( res );

				if( m_treeview.SelectedNode == null ) {
					m_treeview.SelectedNode = res;
				}
			} catch( Exception e ) {
				throw e;
			}

		} // MasterDataTreeViewControl( SerializationInfo, StreamingContext )

		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			try {
				OnMasterDataGetSelection( new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
								MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW,
								MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS,
								m_treeview.SelectedNode as MyTreeNode ) );

				#if I2CS_SERIALIZE_FORMTOSTREAM
				MemoryStream formStream = new MemoryStream();

				MsgNodeSaver mnc = new MsgNodeSaver( m_treeview.Nodes[0] as MsgNode);
				XmlSerializer xmls = new XmlSerializer( typeof( MsgNodeSaver ));
				xmls.Serialize( formStream, mnc );

				byte[] treeStream = formStream.ToArray();
				formStream.Close();
				#endif

				info.AddValue( "NumI2cMsgs", m_num_i2c_msgs );
				info.AddValue( "NumSmbMsgs", m_num_smb_msgs );
				info.AddValue( "MasterDataCommandTree", treeStream, typeof( byte[] ) );
			} catch( Exception e ) {
				Framework.ExceptionHandler( e, "Serialization failed", GetType().FullName, "private void GetObjectData(...)", Framework.EExceptionPriority.HIGH );
			}
		} // GetObjectData( SerializationInfo, StreamingContext )

		#endregion // Serialization

		
		#region Public methods

		public void GetMessageList( ArrayList msg_list )
		{
			if( m_treeview.Nodes.Count < 1 ) {
				return;
			}

			m_message_hash.Clear();
			m_failed_leaf = null;	// Reset failed message pointer

			if( !parseNode( msg_list, m_treeview.Nodes[0], m_treeview.Nodes[0].Checked ) ) {
				msg_list.Clear();
			}

		} // GetMessageList( ArrayList )
		
		public void SetResult( EMasterResult result, Object msg )
		{
			MsgLeaf leaf = null;

			lock( this ) {
				if( msg is MasterMessageList ) {
					MasterMessageList list = msg as MasterMessageList;
					foreach( Object i2c_msg in list ) {
						if( m_message_hash.ContainsKey( i2c_msg ) ) {
							leaf = m_message_hash[i2c_msg] as MsgLeaf;
							
							if( !( leaf == null ) ) {
								if( leaf is MsgI2cLeaf ) {
									( leaf as MsgI2cLeaf ).ReturnedMessage = i2c_msg as MasterMessage;
									( leaf as MsgI2cLeaf ).MasterResult = result;
									m_returned_msgs.Add( leaf );

									if( result == EMasterResult.OK ) {	// message read okay
										leaf.ImageIndex = leaf.SelectedImageIndex = 8;
									} else {							// message was not read
										leaf.ImageIndex = leaf.SelectedImageIndex = 6;

										// Identify the failed message leaf
										if( m_failed_leaf == null ) {
											m_failed_leaf = leaf;
										}
									}

									if( leaf.Equals( m_treeview.SelectedNode ) ) {
										this.OnMasterDataSetSelection( new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
											MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
											MasterDataSelectionEventArgs.MasterDataSelectionType.SYNC, 
											m_treeview.SelectedNode as MyTreeNode ) );
										m_viewer_form_filled = true;
									}
								} else {
									leaf.ImageIndex = leaf.SelectedImageIndex = 6;

									if( m_failed_leaf == null ) {
										m_failed_leaf = leaf;
									}
								}
							}
						}
					}
				} else if( msg is SmbMasterMessage ) {
					if( m_message_hash.ContainsKey( msg ) ) {
						leaf = m_message_hash[msg] as MsgLeaf;
						
						if( !( leaf == null ) ) {
							if( leaf is MsgSmbLeaf ) {
								( leaf as MsgSmbLeaf ).ReturnedMessage = msg as SmbMasterMessage;
								( leaf as MsgSmbLeaf ).MasterResult = result;
								m_returned_msgs.Add( leaf );

								if( result == EMasterResult.OK ) {	// message read okay
									leaf.ImageIndex = leaf.SelectedImageIndex = 8;
								} else {							// message was not read
									leaf.ImageIndex = leaf.SelectedImageIndex = 6;

									// Identify the failed message leaf
									if( m_failed_leaf == null ) {
										m_failed_leaf = leaf;
									}
								}
												
								if( leaf.Equals( m_treeview.SelectedNode ) ) {
									this.OnMasterDataSetSelection( new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
										MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
										MasterDataSelectionEventArgs.MasterDataSelectionType.SYNC, 
										m_treeview.SelectedNode as MyTreeNode ) );
									m_viewer_form_filled = true;
								}
							} else {
								leaf.ImageIndex = leaf.SelectedImageIndex = 6;
								
								if( m_failed_leaf == null ) {
									m_failed_leaf = leaf;
								}
							}
						}
					}
				}

				// If entire message list is complete, update display
				if( result == EMasterResult.LIST_COMPLETED ) {
					if( m_failed_leaf != null && m_failed_leaf.Parent != null ) {
						m_failed_leaf.EnsureVisible();
						m_treeview.SelectedNode = m_failed_leaf;
						this.OnMasterDataSetSelection( new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
							MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
							MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS, 
							m_treeview.SelectedNode as MyTreeNode ) );
					} else if( !m_viewer_form_filled ) {
						this.OnMasterDataSetSelection( new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
						MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
						MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS, 
						m_treeview.SelectedNode as MyTreeNode ) );
					}
				}
			}
		} // SetResult( int )

		public bool SaveDocument( String filename )
		{
#if I2CS_SERIALIZE_FORMTOSTREAM
    Stream stream = null;
		try {
			stream = new System.IO.FileStream( filename, FileMode.Create, FileAccess.Write, FileShare.None );
			MsgNodeSaver mnc = new MsgNodeSaver( m_treeview.Nodes[0] as MsgNode);
			XmlSerializer xmls = new XmlSerializer( typeof( MsgNodeSaver ));
			xmls.Serialize( stream, mnc );
		} catch (Exception se) {
			Framework.ExceptionHandler( se, "Master Error", "MasterDataControl", "SaveDocument()", Framework.EExceptionPriority.LOW );
			return false;
		} finally {
			if (stream != null) stream.Close();
        }
#endif
        return true;
		} // SaveDocument( String )

		public bool LoadDocument( String filename )
		{
			try {
				if( ( m_treeview.Nodes != null ) && ( m_treeview.Nodes.Count > 0 ) && ( m_treeview.Nodes[0].Nodes.Count > 0 ) ) {
					DialogResult dr = Framework.MessageBoxShow( this,
						"Existing command tree will be overwritten. Cancel loading operation?",
						"Warning on Loading New Command Tree",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1 );

					if( dr == DialogResult.Yes ) {
						return false;
					}
				}
#if I2CS_SERIALIZE_FORMTOSTREAM
	Stream opStream = File.OpenRead(filename);
            XmlSerializer xmls = new XmlSerializer( typeof( MsgNodeSaver ));
    MsgNodeSaver root = (MsgNodeSaver)xmls.Deserialize( opStream );
    opStream.Close();
    m_treeview.Nodes.Clear();
    m_treeview.Nodes.Add( root.RestoreNode() );
    
#endif
			} catch( Exception e ) {				
				Framework.ExceptionHandler( e, "Master Error", "MasterDataControl", "LoadDocument()", Framework.EExceptionPriority.LOW );
                return false;
        } 
        return true;
		}


		#endregion // Public methods


		#region Node editing

		private void addNode( Boolean isCombined )
		{
			/*
			 * If in edit mode do not add node
			 */
			if( Locked ) {
				return;
			}

			TreeNode addNode = m_treeview.AddNode( isCombined );

			/*
			 * Error adding node
			 */
			if( addNode == null ) {
				Win32.Beep();
				return;
			}

			/*
			 * Display the added node and set its default state
			 */
			m_treeview.SelectedNode = addNode;
			addNode.Checked = true;
			m_documentDirty = true;
		}

		private void addLeaf( Boolean isSmbLeaf )
		{
			/*
			 * If in edit mode do not add node
			 */
			if( Locked ) {
				return;
			}


			if( isSmbLeaf && m_bus_type != BusTypes.SMB) {
				Win32.Beep();
				return;
			}

			TreeNode selectedNode = m_treeview.SelectedNode;

			/*
			 * Skip if no node selected
			 */
			if( selectedNode == null ) {
				Win32.Beep();
				return;
			}

			/*
			 * Select added leaf
			 */
			if( selectedNode is MsgNode ) {
				String leafText;
				if( isSmbLeaf ) {
					leafText = strSmbBody + ( m_num_smb_msgs++ ).ToString() + ")";
				} else {
					leafText = strI2cBody + ( m_num_i2c_msgs++ ).ToString() + ")";
				}
				MsgLeaf addLeaf = ( ( MsgNode )( selectedNode ) ).AddLeaf( isSmbLeaf, leafText );
				
				/*
				 * Error adding leaf
				 */
				if( addLeaf == null ) {
					Win32.Beep();
					return;
				}

                /*
				 * Automatically expand node for better UI
				 */
                if( selectedNode.Nodes.Count == 1 && !selectedNode.IsExpanded ) {
                    selectedNode.Expand();
                }

				/*
				 * Display the added leaf and set its default state
				 */
				addLeaf.Checked = true;
				m_treeview.SelectedNode = addLeaf;
				m_documentDirty = true;
			} else if( selectedNode is MsgLeaf ) {	// Backup: always inserts leaf adjacent to selected node
				
				/*
				 * Ignore parentless leaf
				 */
				if( Equals( selectedNode.Parent, null ) ) {
					Win32.Beep();
					return;
				}
				
				/*
				 * Ignore incorrectly owned leaf
				 */
				if( !( selectedNode.Parent is MsgNode ) ) {
					Win32.Beep();
					return;
				}

				/*
				 * Avoid multiple selection
				 */
				MasterDataSelectionEventArgs getArgs = new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
					MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
					MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS, 
					selectedNode as MyTreeNode );
				OnMasterDataGetSelection( getArgs );
				if( !getArgs.IsValid ) {
					Win32.Beep();
					return;
				}


				MsgLeaf addLeaf = ( ( MsgNode )( selectedNode.Parent ) ).InsertLeaf( selectedNode.Index + 1,
					isSmbLeaf, selectedNode.Text );

				/*
				 * Error adding leaf
				 */
				if( addLeaf == null ) {
					Win32.Beep();
					return;
				}

				if( isSmbLeaf ) {
					if( selectedNode is MsgSmbLeaf ) {
						( addLeaf as MsgSmbLeaf ).Address = ( selectedNode as MsgLeaf ).Address;
						( addLeaf as MsgSmbLeaf ).WithPec = ( selectedNode as MsgSmbLeaf ).WithPec;
						( addLeaf as MsgSmbLeaf ).SmbMessageType = ( selectedNode as MsgSmbLeaf ).SmbMessageType;
						( addLeaf as MsgSmbLeaf ).IsReadAccess = ( selectedNode as MsgLeaf ).IsReadAccess;
						( addLeaf as MsgSmbLeaf ).IsInitialized = ( selectedNode as MsgLeaf ).IsInitialized;
						if( ( addLeaf.Text.Length >= strSmbBody.Length + 2 ) &&
							addLeaf.Text.Substring( 0, strSmbBody.Length ) == strSmbBody ) {
							uint index;
							String postfix;

							try {
								index = Convert.ToUInt32( addLeaf.Text.Length - strSmbBody.Length - 1 );
								postfix = addLeaf.Text.Substring( strSmbBody.Length, ( int )index );
								index = Convert.ToUInt32( postfix );

								if( index <= m_num_smb_msgs ) {
									addLeaf.Text = strSmbBody + ( m_num_smb_msgs++ ).ToString() + ")";
								}
							} catch( Exception ) {
							}
						}
					} else {
						addLeaf.Text = strSmbBody + ( m_num_smb_msgs++ ).ToString() + ")";
					}
				} else {
					if( selectedNode is MsgI2cLeaf ) {
						( addLeaf as MsgI2cLeaf ).Address = ( selectedNode as MsgI2cLeaf ).Address;
						( addLeaf as MsgI2cLeaf ).IsReadAccess = ( selectedNode as MsgI2cLeaf ).IsReadAccess;
						( addLeaf as MsgI2cLeaf ).IsInitialized = ( selectedNode as MsgI2cLeaf ).IsInitialized;
						if( ( addLeaf.Text.Length >= strI2cBody.Length + 2 ) &&
							addLeaf.Text.Substring( 0, strI2cBody.Length ) == strI2cBody ) {
							uint index;
							String postfix;

							try {
								index = Convert.ToUInt32( addLeaf.Text.Length - strI2cBody.Length - 1 );
								postfix = addLeaf.Text.Substring( strI2cBody.Length, ( int )index );
								index = Convert.ToUInt32( postfix );

								if( index <= m_num_i2c_msgs ) {
									addLeaf.Text = strI2cBody + ( m_num_i2c_msgs++ ).ToString() + ")";
								}
							} catch( Exception ) {
							}
						}
					} else {
						addLeaf.Text = strI2cBody + ( m_num_i2c_msgs++ ).ToString() + ")";
					}
				}

				/*
				 * Display the added leaf and set its default state
				 */
				addLeaf.Checked = true;
				m_treeview.SelectedNode = addLeaf;
				m_documentDirty = true;
			} else {
				Win32.Beep();
			}
		}

		private void deleteNode( TreeNode node )
		{
			/*
			 * If in edit mode do not delete node
			 */
			if( Locked ) {
				return;
			}

			/*
			 * Avoid root deletion
			 */
			if( node == null ) {
				return;
			}

			/*
			 * Prepare state for next selected node
			 */		
			m_treeview.Remove( node );
			m_documentDirty = true;
		}

		private void collapseNode( TreeNode node )
		{
			/*
			 * Avoid null targeting
			 */
			if( node == null ) {
				return;
			}

			/*
			 * Only set or reset expaned state
			 */
			if( !node.IsExpanded ) {
				return;
			}

			/*
			 * Collapse and reset button state
			 */
			node.Collapse();
			if( node.Equals( m_treeview.SelectedNode ) ) {
				setComposerButtonState( node );
			}
			m_documentDirty = true;
		}

		private void expandNode( TreeNode node )
		{
			/*
			 * Avoid null targeting
			 */
			if( node == null ) {
				return;
			}

			/*
			 * Expand and reset button state
			 */
			node.ExpandAll();
			if( node.Equals( m_treeview.SelectedNode ) ) {
				setComposerButtonState( m_treeview.SelectedNode );
			}
			m_documentDirty = true;
		}

		#endregion // Node editing


		#region Trace-II Talk import

		public void ImportTraciiTalk( String filename )
		{
			TreeNode parent = null;
			FileServices fso = new FileServices( filename );
			fso.Open(  FileMode.Open, FileAccess.Read, FileShare.Read );
			TreeNodeCollection tnc = fso.Import( EImportType.TRACII_TALK );

			if (tnc != null) {
				parent = new MsgNode("Imported Nodes", false);
				m_treeview.Nodes[0].Nodes.Add(parent);
				parent.Checked = true;
				foreach (TreeNode tn in tnc) {
					parent.Nodes.Add(tn);
				}
			}
		} // ImportTraciiTalk( String )

		#endregion // Trace-II Talk import
  
  
		#region UI components

		private void btnAddComb_Click(object sender, System.EventArgs e)
		{
			addNode( true );
		}

		private void btnDeleteNode_Click(object sender, System.EventArgs e)
		{
			deleteNode( m_treeview.SelectedNode );
		}

		private void btnAddNode_Click(object sender, System.EventArgs e)
		{
			addNode( false );
		}

		private void btnAddLeaf_Click(object sender, System.EventArgs e)
		{
			addLeaf( false );
		}

		private void btnAddSmbLeaf_Click(object sender, System.EventArgs e)
		{
			addLeaf( true );
		}

		private void btnExpand_Click(object sender, System.EventArgs e)
		{
			expandNode( m_treeview.SelectedNode );
		}

		private void btnCollapse_Click(object sender, System.EventArgs e)
		{
			collapseNode( m_treeview.SelectedNode );
		}

		#endregion // UI components

		private void treeView_BeforeSelect( object sender, TreeViewCancelEventArgs e )
		{
			/*
			 * Request data from which to fill node info
			 */		
			MasterDataSelectionEventArgs args = new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
				MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
				MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS, 
				m_treeview.SelectedNode as MyTreeNode );
			OnMasterDataGetSelection( args );
			if( !args.IsValid ) {
				e.Cancel = true;
			}
		} // treeView_BeforeSelect( object, TreeViewCancelEventArgs )

		private void treeView_AfterSelect( object sender, TreeViewEventArgs e )
		{
			/*
			 * Transmit node selection
			 */
			this.OnMasterDataSetSelection( new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
				MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
				MasterDataSelectionEventArgs.MasterDataSelectionType.SYNC, 
				e.Node as MyTreeNode ) );
			setComposerButtonState( e.Node );
			if( e.Node.Equals( m_treeview.Nodes[0] ) ) {
				cxtMenuCut.Enabled = false;
				cxtMenuDelete.Enabled = false;
			} else {
				cxtMenuCut.Enabled = true;
				cxtMenuDelete.Enabled = true;
			}

		} // treeView_AfterSelect( object, TreeViewEventArgs )

		private void btnTreeDown_Click(object sender, System.EventArgs e)
		{
			/*
			 * Move node in treeview
			 */
			MasterDataSelectionEventArgs args = new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
				MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
				MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS,
				m_treeview.SelectedNode as MyTreeNode );
			OnMasterDataGetSelection( args );
			if( args.IsValid && m_treeview.MoveNode( MOVE_DOWN ) ) {	// Node moved, reset button states
				setComposerButtonState( m_treeview.SelectedNode );
			}
		} // btnTreeDown_Click( object, EventArgs )  

		private void btnTreeUp_Click(object sender, System.EventArgs e)
		{
			/*
			 * Move node in treeview
			 */
			MasterDataSelectionEventArgs args = new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
				MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
				MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS,
				m_treeview.SelectedNode as MyTreeNode );
			OnMasterDataGetSelection( args );
			if( args.IsValid && m_treeview.MoveNode( MOVE_UP ) ) {	// Node moved, reset button states
				setComposerButtonState( m_treeview.SelectedNode );
			}
		} // btnTreeUp_Click( object, EventArgs )

		private void treeView_AfterLabelEdit( object sender, NodeLabelEditEventArgs e )
		{
			if( !e.CancelEdit ) {
				if( !e.Node.IsEditing ) {
					/*
					 * Send down edited text
					 */
					MasterDataSelectionEventArgs args = new MasterDataSelectionEventArgs( MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
						MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TABVIEW, 
						MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS, 
						e.Node as MyTreeNode );
					OnMasterDataSetSelection( args );
				}
			}
		} // treeView_AfterLabelEdit( object, NodeLabelEditEventArgs )

		private void MasterDataTreeViewControl_Load(object sender, System.EventArgs e)
		{
			toolTips.SetToolTip(btnAddNode, "Adds an SP Node to the tree. This type of node generates\nI2C messages separated by START/STOP conditions.\nSP Nodes may contain messages as well as other SP or SSP Nodes.");
			toolTips.SetToolTip(btnAddLeaf, "Adds a new message to the selected node.");
			toolTips.SetToolTip(btnAddComb, "Adds an SSP Node to the tree. This type of node generates\ncombined I2C messages with repeated START conditions.\nSSP Nodes are constrained to contain only messages.");
			toolTips.SetToolTip(btnCollapse, "Collapses the selected node.");
			toolTips.SetToolTip(btnExpand, "Expands the selected node.");
			toolTips.SetToolTip(btnDeleteNode, "Deletes the selected item from the tree.");
			toolTips.SetToolTip(btnTreeUp, "Moves the selected tree node upwards");
			toolTips.SetToolTip(btnTreeDown, "Moves the selected tree node downwards");
			/*
			 * By a bug in Windows, to refresh the scrollbar 
			 * for the treeview, we need to hide the treeview
			 * and reset its width. 
			 */
			int prevWidth = m_treeview.Width;
			m_treeview.BeginUpdate();
			m_treeview.Width = 1;
			m_treeview.Width = prevWidth;
			m_treeview.EndUpdate();
		}


		#region Node parsing

		private bool parseNode( ArrayList msgArrayList, TreeNode treeNode, bool branchChecked )
		{
			/*
			 * Node passed in is corrupt
			 */
			if( !( treeNode is MsgNode ) ) {
				return false;
			}

			bool initializeStatus = true;

			try {
				MsgNode currentNode = treeNode as MsgNode;

				/*
				 * Parent node status to children nodes
				 */
				branchChecked &= currentNode.Checked;

				/*
				 * Node visualization
				 */
				if( branchChecked ) {
					if( currentNode.IsCombined ) {
						treeNode.ImageIndex = treeNode.SelectedImageIndex = 2;
					} else if( treeNode.Parent != null ) {
						treeNode.ImageIndex = treeNode.SelectedImageIndex = 1;
					} else {
						treeNode.ImageIndex = treeNode.SelectedImageIndex = 0;
					}
				}

				/*
				 * Traverse nodes at the current level and collect
				 * messages in the current node. Spawn nodes when
				 * found and continue recursion
				 */
				int messages = 0;
				int leaves = 0;
				int subnodes = 0;
				ArrayList msgList = new ArrayList();

				if( currentNode.Nodes != null && currentNode.Nodes.Count > 0 ) {

					foreach( TreeNode child in currentNode.Nodes ) {
						if( child is MsgLeaf ) {
							MsgLeaf leaf = child as MsgLeaf;
							leaf.MasterResult = EMasterResult.VOID;
							
							if( leaf.Checked ) {
								if( branchChecked ) {
									if( m_bus_type == BusTypes.SMB || !( leaf is MsgSmbLeaf ) ) {
										try {
											/* Add message to the specific node */
											initializeStatus = addMessage( msgList, leaf );
											if( !initializeStatus ) {
												throw new ApplicationException( "Missing or invalid data" );
											}
										} catch {
											/* invalid input for the current message */
											leaf.ImageIndex = 5;
											leaf.SelectedImageIndex = 5;
											if( !currentNode.IsExpanded ) {
												currentNode.Expand();
											}
											leaf.ForeColor = Color.Red;
											leaf.EnsureVisible();
											m_treeview.SelectedNode = leaf;
											Framework.MessageBoxShow(
												this, 
												"Missing or invalid data in message node \"" + leaf.Text + "\".\n" + 
												"Please fix this error in Composer tab data editor.", 
												"Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
											messages++;
											break;
										}
									
										/* Successful initialization */
										leaf.ImageIndex = leaf.SelectedImageIndex = 7;
										leaf.ForeColor = SystemColors.ControlText;
										leaf.ReturnedMessage = null;
										leaves++;
										continue;
									}
								}
							}

							/* Leaf not sent: reset its image and count it like a sent one */
							leaf.ResetImageIndex();
							leaf.ResetSelectedImageIndex();
							messages++;
						} else if( child is MsgNode ) {
							/* sub node found, create a node for the chain messages */
							addMessagesToArrayList( msgArrayList, msgList, currentNode.IsCombined );
							msgList.Clear();
							initializeStatus = initializeStatus && parseNode( msgArrayList, child, branchChecked );
							if( !initializeStatus ) {
								break;
							}
							subnodes++;
						} else {/* Corrupt node found */
							initializeStatus = false;
						}
					}
				}

				if( !initializeStatus ) {
					return false;
				}
        
				/*
				 * Ignore the new node search and -or add messages
				 * found at the current level as a new node
				 */
				if( ( leaves + messages + subnodes ) != currentNode.Nodes.Count ) {
					return false;
				} else {
					return addMessagesToArrayList( msgArrayList, msgList, currentNode.IsCombined );
				}
			} catch( System.IO.IOException se ) {
				Framework.ExceptionHandler( se, "Master Error", "MasterDataControl", "parseNode", Framework.EExceptionPriority.NORMAL );
				return false;
			} catch( System.IndexOutOfRangeException e ) {
				Framework.ExceptionHandler( e, "Master Error", "MasterDataControl", "parseNode", Framework.EExceptionPriority.NORMAL );
				return false;
			} catch( FormatException e ) {
				Framework.ExceptionHandler( e, "Master Error", "MasterDataControl", "parseNode", Framework.EExceptionPriority.NORMAL );
				return false;
			} catch( OverflowException e ) {
				Framework.ExceptionHandler( e, "Master Error", "MasterDataControl", "parseNode", Framework.EExceptionPriority.NORMAL );
				return false;
			}
		}

		/*
		 * Add any accumulated messages at this level to the overall
		 * message list, and throw away the data stored here
		 */
		private bool addMessagesToArrayList( ArrayList msgArrayList, ArrayList msgList, bool isCombined )
		{
			/*
			 * Error in passed parameters
			 */
			if( msgArrayList == null || msgList == null ) {
				return false;
			}

			/*
			 * Ignore empty node
			 */
			if( msgList.Count < 1 ) {
				return true;
			}

			/*
			 * Set up execution environment variables
			 */
			if( isCombined ) {
				MasterMessageList combinedMessageList = new MasterMessageList();

				/*
				 * Compile this combined message from child message objects
				 */
				foreach( Object o in msgList ) {
					if( !( o is MasterMessage ) ) {
						return false;
					}

					combinedMessageList.Add( o as MasterMessage );
				}

				/*
				 * Submit a combined message list
				 */
				msgArrayList.Add( combinedMessageList );
			} else {
				/*
				 * Add each message object as an individual _MessageList type
				 */
				foreach( Object o in msgList ) {
					if( o is MasterMessage ) {
						MasterMessageList standaloneMessageList = new MasterMessageList();
						standaloneMessageList.Add( o as MasterMessage );
						msgArrayList.Add( standaloneMessageList );
					} else if ( o is SmbMasterMessage ) {
						msgArrayList.Add( ( o as SmbMasterMessage ) );
					} else {
						return false;
					}
				}
			}

			return true;
		}

		private bool addMessage( ArrayList msgList, MsgLeaf leaf )		
		{
			/*
			 * Skip null leaf
			 */
			if( leaf == null ) {
				return false;
			}
			
			/*
			 * Transform leaf data into a message for the API
			 */
			try {
				object masterMessage = leaf.CreateMasterMessage();

				/*
				 * Skip if message not created successfully
				 */
				if( masterMessage == null ) {
					return false;
				}

				/*
				 * Hash the created message for easy access when
				 * the API returns with results
				 */
				msgList.Add( masterMessage );
				m_message_hash.Add( masterMessage, leaf );
			} catch( Exception e ) {
				Framework.ExceptionHandler( e, "Master Error", "MasterDataControl", "addMessage()", Framework.EExceptionPriority.NORMAL );
				return false;
			}

			return true;
		}

		private void setComposerButtonState( TreeNode node )
		{
			try {
				this.SuspendLayout();

				/*
				 * Reset state of buttons
				 */
				
				if( node == null ) {
					btnAddNode.Enabled = false;
					btnAddComb.Enabled = false;
					btnAddLeaf.Enabled = false;
					btnAddSmbLeaf.Enabled = false;
					btnDeleteNode.Enabled = false;
					btnCollapse.Enabled = false;
					btnExpand.Enabled = false;
					return;
				}

				if( node is MsgNode ) {
					btnCollapse.Enabled = true;
					btnExpand.Enabled = true;
				} else {
					btnCollapse.Enabled = false;
					btnExpand.Enabled = false;
				}

				if( node is MsgNode ) {
					btnAddNode.Enabled = !( node as MsgNode ).IsCombined;
					btnAddComb.Enabled = !( node as MsgNode ).IsCombined;
					btnAddLeaf.Enabled = true;
					btnAddSmbLeaf.Enabled = ( ( !( node as MsgNode ).IsCombined ) && ( m_bus_type == BusTypes.SMB ) );
					if( m_treeview.Nodes[0].Equals( node ) ) {
						btnDeleteNode.Enabled = false;
					} else {
						btnDeleteNode.Enabled = true;
					}
				} else {
					if (node.Parent != null) {
						btnAddNode.Enabled = !( node.Parent as MsgNode ).IsCombined;
						btnAddComb.Enabled = !( node.Parent as MsgNode ).IsCombined;
						btnAddSmbLeaf.Enabled = ( ( !( node.Parent as MsgNode ).IsCombined ) && ( m_bus_type == BusTypes.SMB ) );
					} else {
						btnAddNode.Enabled = true;
						btnAddComb.Enabled = true;
						btnAddSmbLeaf.Enabled = ( m_bus_type == BusTypes.SMB );
					}
					btnAddLeaf.Enabled = true;
					btnDeleteNode.Enabled = true;
				}

				/*
				 * Disable certain buttons if in edit mode
				 */
				if( Locked ) {
					grpTreeAddMessage.Enabled = false;
					grpTreeAddNode.Enabled = false;
					btnDeleteNode.Enabled = false;
					m_treeview.ContextMenu = null;
				} else {
					grpTreeAddMessage.Enabled = true;
					grpTreeAddNode.Enabled = true;
					m_treeview.ContextMenu = contextmenuTree;
				}

			} // try
			finally {
				this.ResumeLayout();
			}
		}

		#endregion // Node parsing


		#region Drag and drop

		private void treeView_DragDrop( object sender, DragEventArgs e )
		{

			/*
			 *	Skip adding node or leaf if in edit mode
			 */

			if( Locked ) {
				return;
			}


			/*
			 * Identify the node where the drop occured
			 */
			Point dropPoint = m_treeview.PointToClient( new Point( e.X,e.Y ) );
			MyTreeNode targetNode = m_treeview.GetNodeAt( dropPoint ) as MyTreeNode;

			if( targetNode == null ) {
				Win32.Beep();
				return;
			}

			/*
			 * Move node  -or-  move leaf
			 */
			if( e.Data.GetDataPresent( typeof( MsgNode ).ToString(), true ) ) {
				/*
				 * Remove node from its current position and add it
				 * to its destination position.
				 */
				MsgNode sourceNode = ( MsgNode )( e.Data.GetData( typeof( MsgNode ) ) );

				if( sourceNode == null ) {
					Win32.Beep();
					return;
				}

				if( targetNode.IsSubnode( sourceNode ) ) {	// cannot move a node into its own descendant
					Win32.Beep();
					return;
				}

				if( targetNode.Equals( sourceNode ) ) {		// cannot move a node into itself
					Win32.Beep();
					return;
				}

				try {
					bool isMoved = false;
					bool isTargetNode = ( targetNode is MsgNode );
					MsgNode newSourceNode = ( MsgNode )( sourceNode.CloneNode() );	// so as to preserve it
					if( isTargetNode && m_dragButton != MouseButtons.Right && sourceNode.Parent != null &&
						( ( !( sourceNode.Parent.Equals( targetNode ) ) ) || ( targetNode.Equals( m_treeview.Nodes[0] ) ) ) ) {
						isMoved = ( targetNode as MsgNode ).InsertSubNode( 0, newSourceNode );
						if( isMoved && ( targetNode as MsgNode).GetNodeCount( false ) == 1 && !newSourceNode.IsVisible ) {
							newSourceNode.EnsureVisible();
						}
					} else {
						if( targetNode.Parent != null )
						isMoved = ( targetNode.Parent as MsgNode ).InsertSubNode( targetNode.Index, newSourceNode );
					}

					if( !isMoved ) {
						Win32.Beep();
					} else {
						m_treeview.Remove( sourceNode );
						setComposerButtonState( m_treeview.SelectedNode );
					}
				} catch( Exception ) {
					Win32.Beep();
					/* Source node not in original tree */
				}
			} else {
				/*
				 * Check for legal leaf
				 */
				MsgLeaf sourceLeaf = null;
				if( e.Data.GetDataPresent( typeof( MsgI2cLeaf ) ) ) {
					sourceLeaf = e.Data.GetData( typeof( MsgI2cLeaf ) ) as MsgLeaf;
				} else if( e.Data.GetDataPresent( typeof( MsgSmbLeaf ) ) ) {
					sourceLeaf = e.Data.GetData( typeof( MsgSmbLeaf ) ) as MsgLeaf;
				}

				/*
				 * Bail on illegal leaf access
				 */
				if( sourceLeaf == null ) {
					Win32.Beep();
					return;
				}

				/*
				 * New node location is dropped on same leaf
				 */
				if( targetNode.Equals( sourceLeaf ) ) {
					return;
				}

				/*
				 * Remove leaf from its current position and add it
				 * to its destination position
				 */
				try {
					bool isMoved = false;
					bool isTargetNode = ( targetNode is MsgNode );
	
					MsgLeaf sourceClone = sourceLeaf.Clone() as MsgLeaf;
					if( isTargetNode && m_dragButton != MouseButtons.Right && sourceLeaf.Parent != null &&
						( ( !( sourceLeaf.Parent.Equals( targetNode ) ) ) || ( targetNode.Equals( m_treeview.Nodes[0] ) ) ) ) {
						isMoved = ( targetNode as MsgNode ).InsertLeaf( 0, sourceClone );
						if( isMoved && ( targetNode as MsgNode).GetNodeCount( false ) == 1 && !sourceClone.IsVisible ) {
							sourceClone.EnsureVisible();
						}
					} else { 
						/* Dragging to top or bottom of a leaf */
						if( targetNode.Parent != null )
						isMoved = ( targetNode.Parent as MsgNode ).InsertLeaf( targetNode.Index, sourceClone );
					}

					if( !isMoved ) {
						Win32.Beep();
					} else {
						m_treeview.Remove( sourceLeaf );
						setComposerButtonState( m_treeview.SelectedNode );
					}
				} catch( Exception ) {
					Win32.Beep();
					/* Source node not in original tree */
				}
			}
		}


		private void treeView_DragOver( object sender, DragEventArgs e )
		{
			TreeView tv = sender as TreeView;

			/*
			 * Ensure that the node over which the cursor
			 * rests is visible when it is close to the edge
			 * of the treeview
			 */
			Point tvCoordinates = tv.PointToClient( new Point( e.X, e.Y ) );
			int distFromBottom = tv.Height - tvCoordinates.Y;
			TreeNode hoverNode = tv.GetNodeAt( tvCoordinates.X, tvCoordinates.Y );

			if( hoverNode == null ) {
				return;
			}

			if( distFromBottom < tv.Height / 2 && distFromBottom > 0 ) {
				if( hoverNode.NextVisibleNode != null ) {
					hoverNode.NextVisibleNode.EnsureVisible();
				}
			}
			if( distFromBottom > tv.Height / 2 && distFromBottom < tv.Height ) {
				if( hoverNode.PrevVisibleNode != null ) {
					hoverNode.PrevVisibleNode.EnsureVisible();
				}
			}

			tv.SelectedNode = hoverNode;
		}

		private void treeView_DragEnter( object sender, DragEventArgs e )
		{
			if( !Locked ) {
				e.Effect = DragDropEffects.Move;
			}
		}

		private void treeView_ItemDrag( object sender, ItemDragEventArgs e )
		{
			if( !Locked ) {
				m_dragButton = e.Button;
				// Set the drag event args.data to the treenode
				DoDragDrop( e.Item, DragDropEffects.Move );
			}
		}

		#endregion // Drag and drop

		#region Click events

		private void treeView_Click( object sender, System.EventArgs e )
		{
			treeView_ClickBackend( false );
		}

		private void treeView_DoubleClick( object sender, System.EventArgs e )
		{
			treeView_ClickBackend( true );
		}

		private void treeView_ClickBackend( bool double_click )
		{
			if( !double_click ) {		// Single click
				OnMasterDataSetSelection(
					new MasterDataSelectionEventArgs(
					MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
					MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_LISTVIEW,
					MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS, 
					( MyTreeNode )( m_treeview.SelectedNode ) as MyTreeNode ) );
			} else {					// Double click	
				OnMasterDataSetSelection(
					new MasterDataSelectionEventArgs(
					MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW,
					MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_LISTVIEW,
					MasterDataSelectionEventArgs.MasterDataSelectionType.SYNC, 
					m_treeview.SelectedNode as MyTreeNode ) );
			} // double_click
		}

		#endregion // Click events


		#region Treeview changes

		public event TreeViewEventHandler TreeViewChanged;

		private void treeView_Changed( object sender, TreeViewEventArgs e )
		{
			OnTreeViewChanged( e );
		}

		private void OnTreeViewChanged( TreeViewEventArgs e )
		{
			if ( TreeViewChanged != null ) {
				TreeViewChanged( this, e );
			}
		}
		#endregion // Treeview changes

		#region Keyboard shortcuts

		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			bool modifierset = false;
			bool handled = true;

			if(( msg.Msg != Win32.WM_KEYDOWN ) && ( msg.Msg != Win32.WM_SYSKEYDOWN )) {
				return true;
			}

			Keys keyValue = keyData & Keys.KeyCode;
			if( ( keyData & Keys.KeyCode ) == Keys.Tab) {
				return base.ProcessCmdKey(ref msg, keyData);
			}

			int modifier = ( int )keyData & unchecked( ( int )0xffff0000 ) & ( int )Keys.Alt;
			if( modifier == ( int )Keys.Alt ) {
				modifierset = true;
			}

			if( keyValue == Keys.S && modifierset == true ) {
				addNode( false );				
			} else if( keyValue == Keys.P && modifierset == true ) {
				addNode( true );				
			} else if( keyValue == Keys.I && modifierset == true ) {
				addLeaf( false );				
			} else if( keyValue == Keys.B && modifierset == true ) {
				addLeaf( true );				
			} else if( keyValue == Keys.D && modifierset == true ) {
				deleteNode( m_treeview.SelectedNode );
			} else if( keyValue == Keys.X && modifierset == true ) {
				expandNode( m_treeview.SelectedNode );				
			} else if( keyValue == Keys.C && modifierset == true ) {
				collapseNode( m_treeview.SelectedNode );				
			} else {
				handled = false;
			}

			if( handled ) {
				return true;
			} else {
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		#endregion // Shortcuts
	}

	#endregion // MasterDataTreeViewControl	
} // brabevex.I2cStudio namespace

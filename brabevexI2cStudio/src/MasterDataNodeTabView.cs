/*
 * Shows and edits the name of a tree node in a single-tab panel. FillForm loads the node's text
 * and a type label into the form. Typing in the name box renames the tree's selected node at once
 * and marks the document dirty. GetForm copies the box text back onto a MsgNode. The root node is
 * shown read-only, and the tree view and master control are set once in the constructor.
 */
namespace brabevex.I2cStudio
{
	using System;
	using System.Xml.Serialization;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Crownwood.Magic.Controls;

	public class MasterDataNodeTabView : MasterDataTabView
	{
		#region members
		// GUI components of the view
		private System.ComponentModel.IContainer components;
		private Crownwood.Magic.Controls.TabPage m_tabview_node;
		private Label m_lbl_nodetype;
		private Label m_lbl_nodename;
		private TextBox m_txt_nodename;

		private ToolTip m_tooltips;
		private uint m_message_rxmax;
		#endregion members

		#region constructor
		public MasterDataNodeTabView(MasterDataControl mdc, MasterDataTreeViewControl tvc)
		{
			// The tree view is kept so that the TextChanged handler can rename whichever node is
			// currently selected.
			m_treeview=tvc.GetTreeView();
			m_master_control=mdc;

			// default gui init
			InitializeComponent();

			// create tooltip's
			CreateToolTips();
		}

		private void CreateToolTips()
		{
			// create tooltip's
			m_tooltips = new System.Windows.Forms.ToolTip(components);

			String str;
			str="Edit node label";
			m_tooltips.SetToolTip(m_lbl_nodename, str);
			m_tooltips.SetToolTip(m_txt_nodename, str);
		}
		#endregion constructor

		#region public member functions
		public override void Clear()
		{
		}
		public override bool GetForm(System.Windows.Forms.TreeNode node)
		{
			// check node type
			if (node == null || (node is brabevex.I2cStudio.MsgNode)==false)
				return true;

			// GetForm writes the untrimmed box text, while the TextChanged handler writes a
			// trimmed copy; null or non-MsgNode nodes are left untouched and true is still
			// returned.
			node.Text=m_txt_nodename.Text;

			return true;
		}
		public override void FillForm(System.Windows.Forms.TreeNode node)
		{
			// The finally block marks the form data valid and resumes layout even when filling
			// throws, so an error only shows a message box.
			try
			{
				SuspendLayout();
				// Only the first top-level node of the tree counts as root, and its name box is
				// disabled so it cannot be renamed here.
				if (node.TreeView.Nodes != null && node.Equals(node.TreeView.Nodes[0]))
				{
					m_txt_nodename.Enabled=false;

					// display node type                   
					m_lbl_nodetype.Text="Node Type: Root Node";

					// disp. node text                   
					m_txt_nodename.Text=node.Text;
				}
				else
				{
					m_txt_nodename.Enabled=true;
					// IsCombined picks the repeated or single start/stop label; for other non-root
					// node types the label and text from the previous node stay unchanged.
					if (node != null && node is brabevex.I2cStudio.MsgNode)
					{
						if (((brabevex.I2cStudio.MsgNode)node).IsCombined == true)
							m_lbl_nodetype.Text="Node Type: Repeated Start/Stop Condition";
						else
							m_lbl_nodetype.Text="Node Type: Single Start/Stop Condition";
						// Setting Text raises TextChanged when the value differs, which runs the
						// handler below before the finally block sets bFormDataValid back to true.
						m_txt_nodename.Text=node.Text;
					}
				}
			}
			catch(Exception e)
			{
				Framework.MessageBoxShow(this, "Error getting node params\n"+e.ToString());
			}
			finally
			{
				// fill form completed 
				bFormDataValid=true;
				ResumeLayout();
			}
		}
		#endregion public member functions

		#region override MasterDataTabView
		public override uint MessageRxMax
		{
			set { m_message_rxmax = value; }
			get { return m_message_rxmax; }
		}
		/// <summary>
		/// The composer and viewer panels always report enabled and ignore writes; MessageRxMax is
		/// only stored and read back.
		/// </summary>
		public override bool ComposerTabSelected
		{
			get {return true;}
		}

		public override bool ComposerPanelEnabled
		{
			get {return true;}
			set {}
		}

		public override bool ViewerPanelEnabled
		{
			get {return true;}
			set {}
		}

		public override string MessageName
		{
			get {return m_txt_nodename.Text;}
			set {m_txt_nodename.Text=value;}
		}
		#endregion override MasterDataTabView

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// create components
			this.components = new System.ComponentModel.Container();

			// create tabs
			this.m_tabview_node = new Crownwood.Magic.Controls.TabPage();
			this.m_lbl_nodetype = new System.Windows.Forms.Label();
			this.m_lbl_nodename = new System.Windows.Forms.Label();
			this.m_txt_nodename = new System.Windows.Forms.TextBox();


			//
			// Tabview "node"             
			//
			this.m_tabview_node.SuspendLayout();                   
			this.m_tabview_node.Controls.AddRange(new System.Windows.Forms.Control[] {this.m_lbl_nodetype, this.m_lbl_nodename, this.m_txt_nodename});

			this.m_tabview_node.Location = new System.Drawing.Point(0, 0);
			this.m_tabview_node.Name = "m_tabview_node";
			this.m_tabview_node.Size = new System.Drawing.Size(360, 375);
			this.m_tabview_node.TabIndex = 0;
			this.m_tabview_node.Title = "Composer";


			// 
			// m_nodetype
			//
			this.m_lbl_nodetype.Location = new System.Drawing.Point(8, 7);
			this.m_lbl_nodetype.Name = "m_lbl_nodetype";
			this.m_lbl_nodetype.Size = new System.Drawing.Size(240, 14);
			this.m_lbl_nodetype.TabIndex = 1;
			this.m_lbl_nodetype.Text = "Node Type:";
			this.m_lbl_nodetype.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// m_lblname
			//
			this.m_lbl_nodename.Location = new System.Drawing.Point(8, 34);
			this.m_lbl_nodename.Name = "m_lbl_nodename";
			this.m_lbl_nodename.Size = new System.Drawing.Size(40, 14);
			this.m_lbl_nodename.TabIndex = 1;
			this.m_lbl_nodename.Text = "Name";
			this.m_lbl_nodename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// m_txtNodeName
			//
			this.m_txt_nodename.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_txt_nodename.Location = new System.Drawing.Point(64, 32);
			this.m_txt_nodename.Name = "m_txt_nodename";
			this.m_txt_nodename.Size = new System.Drawing.Size(293, 21);
			this.m_txt_nodename.TabIndex = 1;
			this.m_txt_nodename.Text = "";
			this.m_txt_nodename.TextChanged += new System.EventHandler(this.m_txtNodeName_TextChanged);

			//
			// Tab Control
			//
			this.Name = "MasterDataNodeTabControl";
			this.TabPages.Add(this.m_tabview_node);
			this.PositionTop = true;
			this.SelectedIndex = 0;
			this.SelectedTab = this.m_tabview_node;
			this.IDEPixelBorder = false;
			this.Size = new System.Drawing.Size(360, 400);
			
			// stop suspended
			this.m_tabview_node.ResumeLayout(false);
		}
		#endregion

		#region events
		private void m_txtNodeName_TextChanged(object sender, System.EventArgs e)
		{
			if (m_treeview.SelectedNode != null)
			{
				// display changes for the selected node
				m_treeview.SelectedNode.Text = m_txt_nodename.Text.Trim();

				// mark form as changed
				bMsgCompFormChanged = true;
				bFormDataValid = false;
                m_master_control.IsDocumentDirty = true;
			}
		}
		#endregion events
    }
}

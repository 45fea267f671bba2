/*
 * Shows the kind of the selected tree node and lets its label be edited. FillForm loads a node
 * into the controls. Typing in the name box writes the trimmed text straight back to the tree's
 * selected node and marks the document dirty. The other base overrides return fixed values
 * (composer selected and enabled, viewer disabled, receive maximum zero) and ignore sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;

namespace brabevex.I2cStudio
{
    public class MasterDataNodeTabControl : MasterDataTabControl
    {
        private Crownwood.Magic.Controls.TabPage tabNode;
        private System.Windows.Forms.Label lblNodeType;
        private System.Windows.Forms.Label lblNodeName;
        private System.Windows.Forms.TextBox txtNodeName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.Windows.Forms.ToolTip toolTips;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The tree view and master data control are stored after InitializeComponent; the
        /// TextChanged handler relies on both.
        /// </summary>
        public MasterDataNodeTabControl(MasterDataControl masterDataControl, MyTreeView treeView) : base()
        {
            InitializeComponent();
            m_tvCommand = treeView;
            m_masterDataControl = masterDataControl;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabNode = new Crownwood.Magic.Controls.TabPage();
            this.lblNodeType = new System.Windows.Forms.Label();
            this.lblNodeName = new System.Windows.Forms.Label();
            this.txtNodeName = new System.Windows.Forms.TextBox();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);

            this.tabNode.SuspendLayout();
            this.tabNode.Controls.Add(this.lblNodeType);
            this.tabNode.Controls.Add(this.lblNodeName);
            this.tabNode.Controls.Add(this.txtNodeName);
            this.tabNode.Location = new System.Drawing.Point(0, 0);
            this.tabNode.Name = "tabNode";
            this.tabNode.Size = new System.Drawing.Size(360, 375);
            this.tabNode.TabIndex = 0;
            this.tabNode.Title = "Composer";

            this.lblNodeType.Location = new System.Drawing.Point(8, 7);
            this.lblNodeType.Name = "lblNodeType";
            this.lblNodeType.Size = new System.Drawing.Size(240, 14);
            this.lblNodeType.TabIndex = 1;
            this.lblNodeType.Text = "Node Type:";
            this.lblNodeType.TextAlign = ContentAlignment.MiddleLeft;

            this.lblNodeName.Location = new System.Drawing.Point(8, 34);
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new System.Drawing.Size(40, 14);
            this.lblNodeName.TabIndex = 1;
            this.lblNodeName.Text = "Name";
            this.lblNodeName.TextAlign = ContentAlignment.MiddleLeft;

            this.txtNodeName.Anchor = ((AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top);
            this.txtNodeName.Location = new System.Drawing.Point(64, 32);
            this.txtNodeName.Name = "txtNodeName";
            this.txtNodeName.Size = new System.Drawing.Size(293, 21);
            this.txtNodeName.TabIndex = 1;
            this.txtNodeName.Text = "";
            this.txtNodeName.TextChanged += new EventHandler(this.txtNodeName_TextChanged);

            this.Name = "MasterDataNodeTabControl";

            this.TabPages.Add(this.tabNode);
            this.PositionTop = true;
            this.SelectedIndex = 0;
            this.SelectedTab = this.tabNode;
            this.IDEPixelBorder = false;
            this.Size = new System.Drawing.Size(360, 400);

            this.Load += new EventHandler(this.MasterDataNodeTabControl_Load);

            this.tabNode.ResumeLayout(false);
        }

        public override void Clear()
        {
        }

        public override bool GetForm(TreeNode tnode)
        {
            return true;
        }

        public override void FillForm(TreeNode node)
        {
            try
            {
                this.SuspendLayout();

                // The node equal to the tree's first top-level node counts as root, and its name
                // box is disabled so it cannot be renamed here.
                if (node.TreeView.Nodes != null && node.Equals(node.TreeView.Nodes[0]))
                {

                    txtNodeName.Enabled = false;
                    lblNodeType.Text = "Node Type: Root Node";
                    // Setting Text raises txtNodeName_TextChanged when the value differs, which
                    // renames the selected node and clears bFormDataValid; the finally block sets
                    // it back.
                    txtNodeName.Text = node.Text;
                }
                else
                {
                    txtNodeName.Enabled = true;
                    // A non-root node that is not a MsgNode leaves the type label and name box
                    // showing whatever the previous node put there.
                    if(node != null && node is MsgNode) 
                    {
                        if (((MsgNode)node).IsCombined)
                        {
                            lblNodeType.Text = "Node Type: Repeated Start/Stop Condition";
                        }
                        else
                        {
                            lblNodeType.Text = "Node Type: Single Start/Stop Condition";
                        }
                        txtNodeName.Text = node.Text;
                    }
                }
                m_masterDataControl.IsDocumentDirty = true;
            }
            catch (Exception e)
            {
                Framework.MessageBoxShow(this, "Error getting node params\n" + e.ToString());
            }
            finally
            {
                // This runs even after an exception, so the form always counts as valid once a
                // load is attempted.
                bFormDataValid = true;
                this.ResumeLayout();
            }
        }

        private void txtNodeName_TextChanged(object sender, EventArgs e)
        {
            if (m_tvCommand.SelectedNode != null)
            {
                // Only the node label is trimmed: typing " Msg1 " names the node "Msg1" while the
                // box still holds the spaces.
                m_tvCommand.SelectedNode.Text = this.txtNodeName.Text.Trim();
                bMsgCompFormChanged = true;
                bFormDataValid = false;
                m_masterDataControl.IsDocumentDirty = true;
            }
        }
        /// <summary>
        /// The label and the box share one tooltip text.
        /// </summary>
        private void MasterDataNodeTabControl_Load(object sender, EventArgs e)
        {
            string strNodeNameTip = "Edit node label";
            this.toolTips.SetToolTip(this.lblNodeName, strNodeNameTip);
            this.toolTips.SetToolTip(this.txtNodeName, strNodeNameTip);
        }

        public override uint MessageRxMax
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public override bool ComposerTabSelected
        {
            get
            {
                return true;
            }
        }
        
        public override bool ComposerPanelEnabled
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override bool ViewerPanelEnabled
        {
            get
            {

                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// The getter returns the untrimmed box text. The setter raises TextChanged, so it also
        /// renames the tree's selected node.
        /// </summary>
        public override string MessageName
        {
            get
            {
                return this.txtNodeName.Text;
            }
            set
            {
                this.txtNodeName.Text = value;
            }
        }
    }
}

using System;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// This node is used as message node and can contain subnodes. But the subnodes can't be message nodes.
    /// </summary>
    public sealed class MsgNode : MyTreeNode
    {
        #region PRIVATE MEMBERS:
        /// <summary>
        /// A combined node accepts only I2C leaves: no subnodes and no SMB leaves. It is drawn in
        /// HotTrack with image 2, while a plain node uses image 1.
        /// </summary>
        private bool isCombined;

        #endregion

        #region CONSTRUCTORS:
        /// <summary>
        /// Creates an instance of MsgNode.
        /// </summary>
        public MsgNode() { }
        /// <summary>
        /// Creates an empty message node with this text.
        /// </summary>
        /// <param name="text">The text for the node.</param>
        public MsgNode(string text) : base(text) { }
        /// <summary>
        /// Is the message node a combined node?
        /// </summary>
        /// <param name="isCombined">true to make it combined, false to not.</param>
        public MsgNode(bool isCombined)
        {
            // Only the constructors taking isCombined set colour and image index. The others leave
            // them to MyTreeNode or to their image arguments.
            this.isCombined = isCombined;
            if (isCombined)
            {
                ForeColor = SystemColors.HotTrack;
                ImageIndex = SelectedImageIndex = 2;
            }
            else
                ImageIndex = SelectedImageIndex = 1;
        }
        /// <summary>
        /// Creates a message node with a text and makes it a combined node if desired.
        /// </summary>
        /// <param name="text">The text for the node.</param>
        /// <param name="isCombined">true to make it combined, false to not.</param>
        public MsgNode(string text, bool isCombined) : base(text)
        {
            this.isCombined = isCombined;
            if (isCombined)
            {
                ForeColor = SystemColors.HotTrack;
                ImageIndex = SelectedImageIndex = 2;
            }
            else
                ImageIndex = SelectedImageIndex = 1;
        }
        /// <summary>
        /// Creates a message node with a text and subnodes.
        /// </summary>
        /// <param name="text">The text for the node.</param>
        /// <param name="children">Subnodes for the node.</param>
        public MsgNode(string text, MsgNode[] children)
            : base(text, children) { }
        /// <summary>
        /// Creates an empty message node with images.
        /// </summary>
        /// <param name="text">The text for the node.</param>
        /// <param name="selImageIndex">The selected image index.</param>
        /// <param name="unselImageIndex">The unselected image index.</param>
        public MsgNode(string text, int selImageIndex, int unselImageIndex)
            : base(text, selImageIndex, unselImageIndex) { }
        /// <summary>
        /// Creates a message node with images and subnodes.
        /// </summary>
        /// <param name="text">The text for the node.</param>
        /// <param name="selImageIndex">The selected image index.</param>
        /// <param name="unselImageIndex">The unselected image index.</param>
        /// <param name="children">Subnodes for the node.</param>
        public MsgNode(string text, int selImageIndex, int unselImageIndex, MsgNode[] children)
            : base(text, selImageIndex, unselImageIndex, children) { }

        #endregion

        #region FUNCTIONS:
        /// <summary>
        /// Getting the node data as string.
        /// </summary>
        /// <returns>The data of the node as string.</returns>
        public override string ToString()
		{
			return "MsgNode: " + Text;
		}

        /// <summary>
        /// Clones the whole node object (including subnodes, imageindex, etc...).
        /// </summary>
        /// <returns>The clone of the node.</returns>
        public override object Clone()
        {
            // Returns the same typed deep copy as CloneNode, so callers cloning through object or
            // the base type get a MsgNode.
            return CloneNode();
        }

        /// <summary>
		/// Add a subnode with this text.
		/// </summary>
		/// <param name="text">The text for the node.</param>
		public MsgNode AddSubNode(string text)
		{
			// A combined node refuses subnodes and returns null without adding anything.
			if(isCombined)
				return null;
			MsgNode m_node = new MsgNode(text);
			Nodes.Add(m_node);
			// The tree view is told of the change only while this node is attached. The cast
			// requires that tree view to be a MyTreeView.
			if(TreeView != null)
				((MyTreeView)TreeView).OnChanged(
					new TreeViewEventArgs(this, TreeViewAction.Unknown));
            return m_node;
		}
		/// <summary>
		/// Adds a subnode to this node.
		/// </summary>
		/// <param name="subnode">The node to add.</param>
        /// <returns>The index of the added subnode.</returns>
        public int AddSubNode(MsgNode subnode)
        {
            int index = -1;

            // -1 tells the caller that nothing was added.
            if (isCombined)
                return -1;
            index = Nodes.Add(subnode);
            if (TreeView != null)
                ((MyTreeView)TreeView).OnChanged(
                    new TreeViewEventArgs(this, TreeViewAction.Unknown));
            return index;
        }
        /// <summary>
        /// Inserts a subnode to this node.
        /// </summary>
        /// <param name="index">The index where to insert.</param>
        /// <param name="node">The subnode.</param>
        /// <returns>True on success, false otherwise.</returns>
        /// <remarks>If the subnode is already in another tree the node will be removed from that tree.</remarks>
        public bool InsertSubNode(int index, MsgNode node)
        {
            if (isCombined)
                return false;
            Nodes.Insert(index, node);
            if (TreeView != null)
                ((MyTreeView)TreeView).OnChanged(
                    new TreeViewEventArgs(this, TreeViewAction.Unknown));
            return true;
        }
        /// <summary>
		/// Adds a leaf to this node.
		/// </summary>
		/// <param name="isSmbLeaf">SMB or I2C?</param>
		/// <param name="text">The leaf text.</param>
		public MsgLeaf AddLeaf(bool isSmbLeaf, string text)
        {
            MsgLeaf leaf;

            // SMB leaves are refused by combined nodes; I2C leaves are accepted in both kinds.
            if(isSmbLeaf)
            {
                if (isCombined)
                    return null;
                leaf = new MsgSmbLeaf(text);
            }
            else
                leaf = new MsgI2cLeaf(text);
            Nodes.Add(leaf);
            // A newly created leaf keeps its default colour unless the node is combined.
            if (IsCombined) leaf.ForeColor = SystemColors.HotTrack;
		
			if(TreeView != null)
				((MyTreeView)TreeView).OnChanged(
					new TreeViewEventArgs(this, TreeViewAction.Unknown));
            return leaf;
		}
		/// <summary>
		/// Adds a leaf to this node.
		/// </summary>
		/// <param name="leaf">The leaf node.</param>
        /// <returns>The index of the added leaf.</returns>
        public int AddLeaf(MsgLeaf leaf)
        {
            // Only MsgI2cLeaf instances may enter a combined node.
            if (isCombined && !(leaf is MsgI2cLeaf))
                return -1;
            Nodes.Add(leaf);
            // The colour is always reset, since a leaf moved from a combined node would otherwise
            // stay HotTrack.
            if (IsCombined)
                leaf.ForeColor = SystemColors.HotTrack;
            else
                leaf.ForeColor = SystemColors.ControlText;
		
			if(TreeView != null)
				((MyTreeView)TreeView).OnChanged(
					new TreeViewEventArgs(this, TreeViewAction.Unknown));
            // The index is read after Add, so it is the leaf's final position.
            return leaf.Index;
		}
		/// <summary>
		/// Inserts a leaf to this node.
		/// </summary>
		/// <param name="index">The index where to insert.</param>
		/// <param name="isSmbLeaf">SMB or I2C?</param>
		/// <param name="text">The leaf text.</param>
		/// <returns>The inserted leaf or null on error.</returns>
		public MsgLeaf InsertLeaf(int index, bool isSmbLeaf, string text)
		{
			try
			{
				MsgLeaf leaf;

				if(isSmbLeaf)
				{
					if(isCombined)
						return null;
					leaf = new MsgSmbLeaf(text);
				}
				else
					leaf = new MsgI2cLeaf(text);
				Nodes.Insert(index, leaf);
				if(isCombined)
					leaf.ForeColor = SystemColors.HotTrack;
				else
					leaf.ForeColor = SystemColors.ControlText;
				if(TreeView != null)
					((MyTreeView)TreeView).OnChanged(
						new TreeViewEventArgs(this, TreeViewAction.Unknown));
				return leaf;
			}
			catch(ArgumentException ex)
			{
				// An ArgumentException from the insert is reported at LOW priority and turned into
				// a null result.
				Framework.ExceptionHandler(ex, "Master Error", "MsgNode", "InsertLeaf()",
					Framework.EExceptionPriority.LOW);
                return null;
			}
		}
		/// <summary>
		/// Inserts a leaf to this node.
		/// </summary>
		/// <param name="index">The index where to insert.</param>
		/// <param name="leaf">The leaf.</param>
		/// <returns>True on success, false otherwise.</returns>
		/// <remarks>If the leaf is already in another tree the node will be removed from that tree.</remarks>
		public bool InsertLeaf(int index, MsgLeaf leaf)
		{
			try
			{
				if(isCombined && !(leaf is MsgI2cLeaf))
					return false;
				Nodes.Insert(index, leaf);
				if(isCombined)
					leaf.ForeColor = SystemColors.HotTrack;
				else
					leaf.ForeColor = SystemColors.ControlText;
				if(TreeView != null)
					((MyTreeView)TreeView).OnChanged(
						new TreeViewEventArgs(this, TreeViewAction.Unknown));
				return true;
			}
			catch(ArgumentException ex)
			{
				Framework.ExceptionHandler(ex, "Master Error", "MsgNode", "InsertLeaf()",
					Framework.EExceptionPriority.LOW);
                return false;
			}
		}

        /// <summary>
        /// Clones the whole node object (including subnodes, imageindex, etc...).
        /// </summary>
        public MsgNode CloneNode()
        {
			try
			{
                // The cast assumes base.Clone creates an instance of this node's runtime type.
                MsgNode node = (MsgNode)base.Clone();
                if (node == null)
                    return null;
                // isCombined is private to this class, so it is copied here, and the image index
                // is derived from it again.
                node.isCombined = isCombined;
                if (node.isCombined)
                    node.ImageIndex = node.SelectedImageIndex = 2;
                else
                    node.ImageIndex = node.SelectedImageIndex = 1;
                // The base clone may already carry children, so they are cleared first. They are
                // then rebuilt from each child's own Clone so subclasses produce their typed
                // copies and no child appears twice.
                node.Nodes.Clear();
                for (int i = 0; i < Nodes.Count; i++)
                    node.Nodes.Add(Nodes[i].Clone() as MyTreeNode);
                if (IsExpanded)
                    node.Expand();
                else
                    node.Collapse();
                return node;
            }
            catch (NullReferenceException ex)
            {
                Framework.ExceptionHandler(ex, "Master Error", "MsgNode", "CloneNode()",
                    Framework.EExceptionPriority.LOW);
                return null;
            }
		}
        #endregion

        #region PUBLIC MEMBERS:
        /// <summary>
		/// Sets if this node is combined or not.
		/// </summary>
		public bool IsCombined
		{
			get { return isCombined; }
			set 
			{ 
				// Turning combined on while MsgNode children exist is only reported at NORMAL
				// priority. Unless the handler throws, the change still goes ahead.
				if(value)
				{
					foreach(TreeNode node in Nodes)
						if(node is MsgNode)
							Framework.ExceptionHandler(new ArgumentException(
								"Message node contains subnodes."), "Master Error",
								"MsgNode", "IsCombined", Framework.EExceptionPriority.NORMAL);
					ForeColor = SystemColors.HotTrack;
					ImageIndex = SelectedImageIndex = 2;
					// All children are recoloured, leaves and any remaining subnodes alike.
					foreach(TreeNode node in Nodes)
						node.ForeColor = SystemColors.HotTrack;
				}
				else
				{
					ForeColor = SystemColors.ControlText;
					ImageIndex = SelectedImageIndex = 1;
					foreach(TreeNode node in Nodes)
						node.ForeColor = SystemColors.ControlText;
				}
				// The field is set last, after colours and images match the new state.
				isCombined = value;
			}
		}
		#endregion
	}
}

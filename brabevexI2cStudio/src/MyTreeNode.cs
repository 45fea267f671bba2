/*
 * Extends the WinForms tree node with walks up its Parent chain: ancestor tests, depth counting
 * and branch-wide check state, plus a next-node lookup that skips this node's own visible children
 * and may then step into an expanded message node.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class MyTreeNode : TreeNode
    {
        #region Constructors
        public MyTreeNode() : base() { }
        public MyTreeNode(string text) : base(text) { }
        public MyTreeNode(string text, MyTreeNode[] children) : base(text, (TreeNode[])children) { }
        public MyTreeNode(string text, int selImageIndex, int unselImageIndex) : base(text, selImageIndex, unselImageIndex) { }
        public MyTreeNode(string text, int selImageIndex, int unselImageIndex, MyTreeNode[] children) : base(text, selImageIndex, unselImageIndex, (TreeNode[])children) { }
        #endregion

        #region Methods
        public bool IsSubnode(TreeNode node)
        {
            // Starts at the parent, so a node is never counted as its own subnode; true only when
            // the given node is a strict ancestor.
            for (TreeNode p = Parent; p != null; p = p.Parent)
            {
                if (p.Equals(node))
                    return true;
            }

            return false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Determines the Node Level
        /// </summary>
        public int NodeLevel
        {
            get
            {
                // Counts parent hops to the root, e.g. a root node gives 0 and a grandchild of a
                // root gives 2.
                int nodelevel = 0;
                TreeNode p = this;
                while ((p = p.Parent) != null)
                    nodelevel++;

                return nodelevel;
            }
        }

        /// <summary>
        /// Determines the Branch of the node is checked
        /// </summary>
        public bool BranchChecked
        {
            get
            {
                bool branchCheck = true;
                TreeNode tn = this;

                // The node itself is tested first, then each ancestor; one unchecked node anywhere
                // on the path up to the root makes the result false.
                do
                {
                    if (!tn.Checked)
                    {
                        branchCheck = false;
                        break;
                    }
                    tn = tn.Parent;
                } while (tn != null);

                return branchCheck;
            }
        }
        
        /// <summary>
        /// Determines the Next Visible Treenode
        /// Useful in case of checkbox-tree-view
        /// </summary>
        public TreeNode NextVisibleTreeNode
        {
            get
            {
                TreeNode nextVisibilityChild = NextVisibleNode;

                // If the next visible node is one of this node's own children, jump past them to
                // this node's next sibling, or else to the first following sibling of the nearest
                // ancestor that has one.
                while (nextVisibilityChild != null && nextVisibilityChild.Parent == this)
                {
                    // Move to next visibility child
                    nextVisibilityChild = NextNode;

                    // Move to parent branch if any
                    for (TreeNode p = Parent; nextVisibilityChild == null && p != null;
                            nextVisibilityChild = p.NextNode, p = p.Parent) ;
                }
                // From a message leaf, or from a message node whose target is not combined, an
                // expanded target whose first child is deeper than this node yields that first
                // child instead.
                if ((nextVisibilityChild is MsgNode) &&
                    ((this is MsgNode && !((MsgNode)nextVisibilityChild).IsCombined) ||
                        this is MsgLeaf))
                {
                    if (((TreeNode)nextVisibilityChild).IsExpanded &&
                        ((TreeNode)nextVisibilityChild).FirstNode != null &&
                        ((MyTreeNode)((TreeNode)nextVisibilityChild).FirstNode).Level > Level)
                        nextVisibilityChild = ((TreeNode)nextVisibilityChild).FirstNode;
                }            
                return nextVisibilityChild;
            }
        }
        #endregion
    }
}

/*
 * Shows a MasterDataFolder document as a checkable TreeView and keeps the tree and the document in
 * step. Each TreeNode's Tag holds its IMasterDocumentElement, and each insert or removal changes
 * the node collection and the parent folder at the same index. SetDocument builds the tree
 * recursively through SetupTreeNodeStructure, which subscribes to each element's NameChanged and
 * EnabledChanged events so that outside changes reach node text and check marks. Toolbar, context
 * menu, keyboard and drag-and-drop actions all go through Insert, MoveNode and RemoveTreeNode,
 * guarded by CanInsert and CanMove, and then call EnableToolBarButtons to refresh which actions
 * are offered. Selection fills the command form panel and raises ExplorerNodeSelectionChanged,
 * while ReadOnly, mirrored from that panel, blocks edits, checks, drops and moves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cStudio.Properties;

namespace brabevex.I2cStudio
{
    public partial class MasterExplorer : UserControl
    {
        /// <summary>
        /// Indices into the localized name arrays. The order of the members must match the order of
        /// the strings in m_tree_view_leaf_name_e and m_tree_view_leaf_name_g, because the Add*Leaf
        /// methods index those arrays with the cast enum value.
        /// </summary>
        private enum TreeViewLeafName
        {
            FOLDER,
            I2C_MESSAGE,
            SMB_MESSAGE,
            PAUSE,
            INPUT_TRIGGER,
            OUTPUT_SIGNAL,
        }

        /// <summary>
        /// Callback for ApplyMethodToTreeNodes. The walker ignores the bool result, so returning
        /// false does not stop the walk.
        /// </summary>
        private delegate bool TreeNodeMethod(TreeNode node);

        /// <summary>
        /// Where Insert places a node relative to a reference node. CanInsert allows the two
        /// INTO_FOLDER positions only when the reference is a folder, and BEFORE and AFTER only
        /// when the reference has a parent, so the root never gets siblings.
        /// </summary>
        private enum RelativeInsertPosition
        {
            INTO_FOLDER_AT_START,
            INTO_FOLDER_AT_END,
            BEFORE,
            AFTER,
        }

        /// <summary>
        /// Payload of ExplorerNodeSelectionChanged. OnExplorerNodeSelectionChanged raises the event
        /// only with a non-null Command, so handlers receive a command and never a folder.
        /// </summary>
        public class ExplorerNodeSelectionChangedEventArgs : EventArgs
        {
            public IMasterDataCommand Command { get; set; }
        }

        /// <summary>
        /// Raised from AfterSelect only when the selected node differs from the last selected one
        /// and its Tag is an IMasterDataCommand.
        /// </summary>
        public event EventHandler<ExplorerNodeSelectionChangedEventArgs> ExplorerNodeSelectionChanged;

        /// <summary>
        /// German and English texts for the hint shown after the control has been switched to
        /// read-only. The constructor copies one pair into the two instance fields below.
        /// </summary>
        private const string READ_ONLY_HINT_TITLE_DE = "Master ist beschäftigt";
        private const string READ_ONLY_HINT_TITLE_EN = "Master Operation in Progress";
        private const string READ_ONLY_HINT_TEXT_DE = "The Master muss gestoppt werden bevor\r\ndas Dokument geändert werden kann.";
        private const string READ_ONLY_HINT_TEXT_EN = "The Master must be stopped before\r\nthe document can be modified.";
        /// <summary>
        /// Filled once in the constructor from Language.IsGerman. The BeforeCheck and
        /// BeforeLabelEdit handlers show these texts.
        /// </summary>
        private string READ_ONLY_HINT_TITLE;
        private string READ_ONLY_HINT_TEXT;

        /// <summary>
        /// Default name prefixes in TreeViewLeafName order. The constructor copies one array into
        /// m_tree_view_leaf_name, which the Add*Leaf methods pass to GetUniqueDefaultName.
        /// </summary>
        private string[] m_tree_view_leaf_name_e = new string[] { "Folder", "I2C Message", "SMB Message", "Pause", "Input Trigger", "Output Signal" };
        private string[] m_tree_view_leaf_name_g = new string[] { "Datei", "I2C Nachricht", "SMB Nachricht", "Pause", "Eingangs-Trigger", "Ausgangssignal" };
        private string[] m_tree_view_leaf_name;

        /// <summary>
        /// The drag-drop menu opens only when both of these fields are set, and closing it clears
        /// both.
        /// </summary>
        private IMasterDocumentElement m_dropped_element = null;
        private IMasterDocumentElement m_drop_target_element = null;
        /// <summary>
        /// While this is true, AfterSelect returns at once. The KeyDown handler sets it for the
        /// length of one key press so that moves, which reselect nodes, do not refresh the command
        /// form each time. The finally block in KeyDown refreshes the form once at the end.
        /// </summary>
        private bool m_move_process = false;
        private MasterDataFolder m_document;
        /// <summary>
        /// Checked first by FindTreeNode(element, root), before any recursion into children.
        /// </summary>
        private TreeNode m_last_find_result = null;
        /// <summary>
        /// Type that a plain click on the split button creates. SetDefaultNewType always changes it
        /// together with the button image.
        /// </summary>
        private Type m_default_new_type;
        /// <summary>
        /// Set when the control switches to read-only. The first blocked check or label edit shows
        /// the hint and clears the flag, so the hint appears once per switch.
        /// </summary>
        private bool m_show_read_only_hint = false;
        /// <summary>
        /// True while UpdateTreeNodeAppearance writes node.Checked. This stops the AfterCheck
        /// handler from writing the value back into the element and walking the subtree again.
        /// </summary>
        private bool m_suppress_update = false;
        /// <summary>
        /// Static, so all instances and the static image helpers share one list. InitImageList
        /// creates it on first use.
        /// </summary>
        private static ImageList m_image_list = null;
        /// <summary>
        /// Key names in m_image_list, looked up by GetTreeNodeImageIndex.
        /// </summary>
        private const string I2C = "I2C";
        private const string DORLENEX = "DORLENEX";
        private const string SMB = "SMB";
        private const string TP_IN = "TP_IN";
        private const string TP_OUT = "TP_OUT";
        private const string WAIT = "WAIT";
        private const string FOLDER = "FOLDER";

        /// <summary>
        /// The control starts disabled and becomes enabled only when SetDocument receives a
        /// non-null document.
        /// </summary>
        public MasterExplorer()
        {
            InitializeComponent();
            m_tree_view_leaf_name = new string[m_tree_view_leaf_name_g.Length];
            if (Language.IsGerman)
            {
                Array.Copy(m_tree_view_leaf_name_g, m_tree_view_leaf_name, m_tree_view_leaf_name_g.Length);
                this.READ_ONLY_HINT_TITLE = READ_ONLY_HINT_TITLE_DE;
                this.READ_ONLY_HINT_TEXT = READ_ONLY_HINT_TEXT_DE;
            }
            else
            {
                Array.Copy(m_tree_view_leaf_name_e, m_tree_view_leaf_name, m_tree_view_leaf_name_e.Length);
                this.READ_ONLY_HINT_TITLE = READ_ONLY_HINT_TITLE_EN;
                this.READ_ONLY_HINT_TEXT = READ_ONLY_HINT_TEXT_EN;
            }
            // Must exist before SetDocument runs, because SetupTreeNodeStructure calls
            // ApplyMethodToTreeNodes, which locks and fills this queue.
            m_node_list = new Queue<TreeNode>();

            Enabled = false;

            // I2C is the initial default, so the split button shows the I2C image from the start.
            SetDefaultNewType(typeof(MasterDataCommandI2c), m_btn_i2c.Image);

            // Only the first instance builds the shared image list; later instances reuse it.
            if (m_image_list == null)
            {
                InitImageList();
            }

            m_suppress_update = false;
            // Tree nodes use the 16-pixel images from the shared list. The toolbar uses the
            // separate 24-pixel images.
            m_treeview.ImageList = MasterExplorer.m_image_list;
            m_treeview.SelectedImageKey = FOLDER;

            m_last_clicked_node = null;
        }

        internal void UpdateSubmessageData()
        {
            // Forwards to the command form panel and does nothing when the panel is missing.
            if (m_pnl_command_form != null)
            {
                m_pnl_command_form.UpdateSubmessageData();
            }
        }

        /// <summary>
        /// A null name_prefix keeps the name the element already has, which is how DORLENEX messages are
        /// added. The node starts checked and the element enabled. Returns whether Insert accepted
        /// the position.
        /// </summary>
        private bool AppendNode(TreeNode reference, RelativeInsertPosition position, Image button_image, IMasterDocumentElement element, string name_prefix)
        {
            // The name becomes prefix plus the next free number in brackets, for example "Pause
            // [3]" when "Pause [2]" is the highest existing one.
            if (name_prefix != null)
            {
                element.Name = GetUniqueDefaultName(m_treeview, name_prefix);
            }

            TreeNode node = new TreeNode();
            node.Checked = true;
            element.Enabled = true;
            // Sets the Tag, registers element events and builds child nodes before the node enters
            // the tree.
            SetupTreeNodeStructure(node, element);
            // When Insert refuses the position, the node stays outside the tree and the method
            // returns false. The context-menu handlers use that result to retry with AFTER.
            bool success = Insert(reference, position, node);

            node.EnsureVisible();

            // The type just added becomes the split-button default, so the next plain click
            // creates the same kind of element.
            SetDefaultNewType(element.GetType(), button_image);

            m_treeview.SelectedNode = node;
            element.Enabled = true;

            // Refreshes the actions for the newly selected node. DORLENEX entries are offered only
            // when the document lists DORLENEX info.
            EnableToolBarButtons(node, (m_document.DorlenexInfo.Count > 0));
            return success;
        }

        private bool AddNewFolderLeaf(TreeNode reference, RelativeInsertPosition pos)
        {
            // Creates an empty folder named from the localized folder prefix.
            return AppendNode(reference, pos, m_btn_folder.Image, new MasterDataFolder(), m_tree_view_leaf_name[(int)TreeViewLeafName.FOLDER]);
        }

        private bool AddNewI2cLeaf(TreeNode reference, RelativeInsertPosition pos)
        {
            return AppendNode(reference, pos, m_btn_i2c.Image, new MasterDataCommandI2c(), m_tree_view_leaf_name[(int)TreeViewLeafName.I2C_MESSAGE]);
        }

        private bool AddNewDorlenexLeaf(TreeNode reference_node, RelativeInsertPosition position)
        {
            // A DORLENEX message is built from the document's DorlenexInfo. It passes a null
            // prefix, so it keeps the name the element already has.
            return AppendNode(reference_node, position, m_btn_dorlenex.Image, new MasterDataCommandDorlenex(m_document.DorlenexInfo), null);
        }

        private bool AddNewSmbLeaf(TreeNode reference_node, RelativeInsertPosition position)
        {
            return AppendNode(reference_node, position, m_btn_smb.Image, new MasterDataCommandSmb(), m_tree_view_leaf_name[(int)TreeViewLeafName.SMB_MESSAGE]);
        }

        private bool AddNewPauseLeaf(TreeNode reference_node, RelativeInsertPosition position)
        {
            return AppendNode(reference_node, position, m_btn_pause.Image, new MasterDataCommandPause(), m_tree_view_leaf_name[(int)TreeViewLeafName.PAUSE]);
        }

        private bool AddNewInputLeaf(TreeNode reference_node, RelativeInsertPosition position)
        {
            return AppendNode(reference_node, position, m_btn_input.Image, new MasterDataCommandTestpinCondition(), m_tree_view_leaf_name[(int)TreeViewLeafName.INPUT_TRIGGER]);
        }

        private bool AddNewOutputLeaf(TreeNode reference_node, RelativeInsertPosition position)
        {
            // The output command receives the document's hardware info before it is inserted.
            MasterDataCommandOutputTestpins obj = new MasterDataCommandOutputTestpins();
            obj.UpdateHardware(m_document.HardwareInfo);
            return AppendNode(reference_node, position, m_btn_output.Image, obj, m_tree_view_leaf_name[(int)TreeViewLeafName.OUTPUT_SIGNAL]);
        }

        /// <summary>
        /// Work queue for ApplyMethodToTreeNodes. It is a field, so each walk locks it to keep two
        /// walks from mixing their nodes.
        /// </summary>
        Queue<TreeNode> m_node_list;

        /// <summary>
        /// Walks the subtree breadth-first. The start node comes first, then its children, then
        /// their children. For a root with children A and B, where A has a child A1, the order is
        /// root, A, B, A1.
        /// </summary>
        private void ApplyMethodToTreeNodes(TreeNode node, TreeNodeMethod method)
        {
            lock (m_node_list)
            {
                m_node_list.Enqueue(node);
                while (m_node_list.Count > 0)
                {
                    node = m_node_list.Dequeue();
                    method(node);
                    foreach (TreeNode child in node.Nodes)
                    {
                        m_node_list.Enqueue(child);
                    }
                }
            }
        }

        private void EnableToolBarButtons(TreeNode node, bool dorlenex_support)
        {
            // With a selected node, move and delete follow the Can* rules, while copy and rename
            // are always offered.
            if (node != null)
            {
                m_btn_move_down_deep.Enabled = CanMoveDown(node);
                m_btn_move_up_deep.Enabled = CanMoveUp(node);
                m_btn_delete.Enabled = CanRemoveTreeNode(node);
                m_ctx_copy.Enabled = true;
                m_ctx_rename.Enabled = true;
                // Paste items are enabled only when the clipboard holds a command or a folder.
                // Paste-into needs a folder as reference, and paste-after needs a reference that
                // is not the root.
                if (MasterCommandClipboard.IsMasterDataCommandAvailable() || MasterCommandClipboard.IsMasterDataFolderAvailable())
                {
                    m_ctx_paste_after_this.Enabled = CanInsert(node, RelativeInsertPosition.AFTER);
                    m_ctx_paste_into.Enabled = CanInsert(node, RelativeInsertPosition.INTO_FOLDER_AT_START);
                }
                else
                {
                    m_ctx_paste_after_this.Enabled = false;
                    m_ctx_paste_into.Enabled = false;
                }
            }
            else
            {
                m_btn_move_down_deep.Enabled = false;
                m_btn_move_up_deep.Enabled = false;
                m_btn_delete.Enabled = false;
                m_ctx_copy.Enabled = false;
                m_ctx_rename.Enabled = false;
                m_ctx_paste_into.Enabled = false;
                m_ctx_paste_after_this.Enabled = false;
            }

            // Every creation button except DORLENEX is always enabled, because Insert later
            // decides whether the position is valid.
            m_btn_folder.Enabled = true;
            m_btn_i2c.Enabled = true;
            m_btn_input.Enabled = true;
            // DORLENEX entries need at least one item in the document's DORLENEX info.
            m_btn_dorlenex.Enabled = dorlenex_support;
            m_btn_output.Enabled = true;
            m_btn_pause.Enabled = true;
            m_btn_smb.Enabled = true;

            // Context-menu items copy the toolbar state, so both routes always offer the same
            // actions.
            m_ctx_delete.Enabled = m_btn_delete.Enabled;
            m_ctx_new_dorlenex.Enabled = m_btn_dorlenex.Enabled;
            m_ctx_new_i2c.Enabled = m_btn_i2c.Enabled;
            m_ctx_new_smb.Enabled = m_btn_smb.Enabled;
            m_ctx_new_pause.Enabled = m_btn_pause.Enabled;
            m_ctx_new_output.Enabled = m_btn_output.Enabled;
            m_ctx_new_input.Enabled = m_btn_input.Enabled;

            // The tooltip explains a disabled DORLENEX item and is empty when the item is enabled.
            m_btn_dorlenex.ToolTipText = m_ctx_new_dorlenex.ToolTipText = DorlenexButtonTooltip(m_ctx_new_dorlenex.Enabled);

            // If DORLENEX becomes unavailable while it is the default type, the split button falls back
            // to I2C, so a plain click cannot create an DORLENEX message.
            if (!m_btn_dorlenex.Enabled && m_default_new_type == typeof(MasterDataCommandDorlenex))
            {
                SetDefaultNewType(typeof(MasterDataCommandI2c), m_btn_i2c.Image);
            }
        }

        /// <summary>
        /// Finds the node whose Tag is the given element, comparing references. The node shown in
        /// the command form is tried first as a shortcut, and after that the tree is searched from
        /// the root. Any exception is logged and shown, and null is returned.
        /// </summary>
        private TreeNode FindTreeNode(object element)
        {
            try
            {
                if (m_treeview.Nodes.Count == 0)
                {
                    return null;
                }
                if (m_pnl_command_form.TreeNodeReference != null && (m_pnl_command_form.TreeNodeReference.Tag == element))
                {
                    return m_pnl_command_form.TreeNodeReference;
                }
                else
                {
                    return FindTreeNode(element, m_treeview.Nodes[0]);
                }
            }
            catch (Exception exc)
            {
                ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                return null;
            }
        }

        /// <summary>
        /// Depth-first search in pre-order that returns the first node whose Tag is the element by
        /// reference. A null element or null root gives null.
        /// </summary>
        private TreeNode FindTreeNode(object element, TreeNode root)
        {
            if (element == null)
            {
                return null;
            }
            if (root == null)
            {
                return null;
            }
            TreeNode temp_node = m_last_find_result;
            if (m_last_find_result != null && m_last_find_result.Tag == element)
            {
                return m_last_find_result;
            }
            if (root.Tag == element)
            {
                return root;
            }
            for (int i = 0; i < root.Nodes.Count; i++)
            {
                temp_node = FindTreeNode(element, root.Nodes[i]);
                if (temp_node != null)
                {
                    return temp_node;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the data stored under the first offered format. Data that is not a document
        /// element, such as plain text dragged in from outside, gives null, and the drag handlers
        /// then refuse the drop.
        /// </summary>
        private IMasterDocumentElement GetDraggedElement(DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            object o = e.Data.GetData(formats[0]);
            return o as IMasterDocumentElement;
        }

        /// <summary>
        /// Returns the 24-pixel toolbar image that the command form uses for an element type. An
        /// unknown type gets a blank 1x1 bitmap, so callers never receive null.
        /// </summary>
        private Image GetImageByCommandType(Type t)
        {
            if (t == typeof(MasterDataCommandI2c))
            {
                return m_btn_i2c.Image;
            }
            if (t == typeof(MasterDataCommandDorlenex))
            {
                return m_btn_dorlenex.Image;
            }
            if (t == typeof(MasterDataCommandSmb))
            {
                return m_btn_smb.Image;
            }
            if (t == typeof(MasterDataFolder))
            {
                return m_btn_folder.Image;
            }
            if (t == typeof(MasterDataCommandPause))
            {
                return m_btn_pause.Image;
            }
            if (t == typeof(MasterDataCommandOutputTestpins))
            {
                return m_btn_output.Image;
            }
            if (t == typeof(MasterDataCommandTestpinCondition))
            {
                return m_btn_input.Image;
            }
            return new Bitmap(1, 1);
        }

        /// <summary>
        /// Places new_node in the tree and its element in the parent folder at the same index. When
        /// CanInsert refuses, nothing changes and the method returns false.
        /// </summary>
        private bool Insert(TreeNode reference_node, RelativeInsertPosition insert_position, TreeNode new_node)
        {
            if (CanInsert(reference_node, insert_position))
            {
                int index = 0;
                MasterDataFolder folder_data;
                TreeNode parent;
                IMasterDocumentElement element = new_node.Tag as IMasterDocumentElement;
                RegisterEvents(element);

                // Example: a reference at index 2 under folder P gives parent P and index 3 for
                // AFTER, and index 2 for BEFORE, which pushes the reference to index 3.
                // INTO_FOLDER_AT_END on a folder with 4 children gives index 4.
                switch (insert_position)
                {
                    case RelativeInsertPosition.INTO_FOLDER_AT_START:
                        parent = reference_node;
                        index = 0;
                        break;
                    case RelativeInsertPosition.INTO_FOLDER_AT_END:
                        parent = reference_node;
                        index = reference_node.Nodes.Count;
                        break;
                    case RelativeInsertPosition.AFTER:
                        parent = reference_node.Parent;
                        index = reference_node.Index + 1;
                        break;
                    case RelativeInsertPosition.BEFORE:
                        parent = reference_node.Parent;
                        index = reference_node.Index;
                        break;
                    default:
                        return false; //unreachable
                }

                // For the INTO positions CanInsert guarantees that the reference is a folder. For
                // BEFORE and AFTER the parent is the node that holds the reference, and the code
                // expects its Tag to be a folder.
                folder_data = parent.Tag as MasterDataFolder;

                // Using the same index in both collections keeps the tree order and the document
                // order the same.
                parent.Nodes.Insert(index, new_node);
                folder_data.Insert(index, element);
                // Refreshed after insertion because the gray color and the forced-off states
                // depend on the new ancestors and on the parent folder's hardware info.
                UpdateTreeNodeAppearance(new_node);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates an element of m_default_new_type at the selected node. A folder receives the new
        /// element at its end, and any other node receives it as the following sibling. With no
        /// selection, nothing happens.
        /// </summary>
        private void InsertDefaultType()
        {
            TreeNode reference_node;
            RelativeInsertPosition position;

            reference_node = m_treeview.SelectedNode;

            if (reference_node == null)
            {
                return;
            }

            if (reference_node.Tag is MasterDataFolder)
            {
                position = RelativeInsertPosition.INTO_FOLDER_AT_END;
            }
            else
            {
                position = RelativeInsertPosition.AFTER;
            }

            if (m_default_new_type == typeof(MasterDataFolder))
            {
                this.AddNewFolderLeaf(reference_node, position);
            }
            else if (m_default_new_type == typeof(MasterDataCommandI2c))
            {
                this.AddNewI2cLeaf(reference_node, position);
            }
            else if (m_default_new_type == typeof(MasterDataCommandDorlenex))
            {
                this.AddNewDorlenexLeaf(reference_node, position);
            }
            else if (m_default_new_type == typeof(MasterDataCommandOutputTestpins))
            {
                this.AddNewOutputLeaf(reference_node, position);
            }
            else if (m_default_new_type == typeof(MasterDataCommandPause))
            {
                this.AddNewPauseLeaf(reference_node, position);
            }
            else if (m_default_new_type == typeof(MasterDataCommandSmb))
            {
                this.AddNewSmbLeaf(reference_node, position);
            }
            else if (m_default_new_type == typeof(MasterDataCommandTestpinCondition))
            {
                this.AddNewInputLeaf(reference_node, position);
            }
        }

        /// <summary>
        /// Moves a node one step down in the visible order. A last child leaves its folder and goes
        /// right after that folder. Otherwise, a following folder takes the node as its first
        /// child, and a following command swaps places with it. Example: in [A, F(B)], moving A
        /// down gives [F(A, B)].
        /// </summary>
        private void MoveDown(TreeNode node)
        {
            if (node != null && node.Parent != null)
            {
                if (node.Index == node.Parent.Nodes.Count - 1)
                {
                    if (CanMove(node, node.Parent, RelativeInsertPosition.AFTER))
                    {
                        MoveNode(node, node.Parent, RelativeInsertPosition.AFTER);
                    }
                    return;
                }
                else
                {
                    TreeNode reference_node = node.Parent.Nodes[node.Index + 1];
                    if (reference_node.Tag is MasterDataFolder)
                    {
                        if (CanMove(node, reference_node, RelativeInsertPosition.INTO_FOLDER_AT_START))
                        {
                            MoveNode(node, reference_node, RelativeInsertPosition.INTO_FOLDER_AT_START);
                        }
                        return;
                    }
                    else if (reference_node.Tag is IMasterDataCommand)
                    {
                        if (CanMove(node, reference_node, RelativeInsertPosition.AFTER))
                        {
                            MoveNode(node, reference_node, RelativeInsertPosition.AFTER);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reselects the node after the move, because the move removes the node and inserts it
        /// again, which can change the selection.
        /// </summary>
        private void MoveItemUpInTree(object sender, EventArgs e)
        {
            TreeNode node = m_treeview.SelectedNode;

            if (CanMoveUp(node))
            {
                MoveUp(node);
            }

            m_treeview.SelectedNode = node;
            EnableToolBarButtons(node, (m_document.DorlenexInfo.Count > 0));
        }

        private void MoveItemDownInTree(object sender, EventArgs e)
        {
            TreeNode node = m_treeview.SelectedNode;

            if (CanMoveDown(node))
            {
                MoveDown(node);
            }

            m_treeview.SelectedNode = node;
            EnableToolBarButtons(node, (m_document.DorlenexInfo.Count > 0));
        }

        /// <summary>
        /// Removes the node temporarily, which keeps its children and event subscriptions, and then
        /// inserts the same TreeNode object. The whole subtree therefore moves with it.
        /// </summary>
        private void MoveNode(TreeNode moved_node, TreeNode reference_node, RelativeInsertPosition insert_position)
        {
            if (CanMove(moved_node, reference_node, insert_position))
            {
                RemoveTreeNode(moved_node, true);
                Insert(reference_node, insert_position, moved_node);
            }
        }

        /// <summary>
        /// Mirror of MoveDown. A first child goes right before its folder. Otherwise, a previous
        /// folder takes the node as its last child, and a previous command is passed by inserting
        /// before it. Example: in [F(B), A], moving A up gives [F(B, A)].
        /// </summary>
        private void MoveUp(TreeNode node)
        {
            if (node.Parent != null)
            {
                if (node.Index == 0)
                {
                    if (CanMove(node, node.Parent, RelativeInsertPosition.BEFORE))
                    {
                        MoveNode(node, node.Parent, RelativeInsertPosition.BEFORE);
                    }
                    return;
                }
                else
                {
                    TreeNode reference_node = node.Parent.Nodes[node.Index - 1];
                    if (CanMove(node, reference_node, RelativeInsertPosition.INTO_FOLDER_AT_END))
                    {
                        MoveNode(node, reference_node, RelativeInsertPosition.INTO_FOLDER_AT_END);
                        return;
                    }
                    if (CanMove(node, reference_node, RelativeInsertPosition.BEFORE))
                    {
                        MoveNode(node, reference_node, RelativeInsertPosition.BEFORE);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Element changes come back into the tree through these handlers. UnRegisterEvents undoes
        /// them when a node is deleted for good.
        /// </summary>
        private void RegisterEvents(IMasterDocumentElement element)
        {
            element.EnabledChanged += element_EnabledChanged;
            element.NameChanged += element_NameChanged;
        }

        /// <summary>
        /// Empty folders and commands are deleted without a question. A folder with children needs
        /// a Yes in the confirmation box. For the root, RemoveTreeNode refuses and nothing happens.
        /// </summary>
        private void RemoveSelectedNode()
        {
            bool do_remove = false;
            if (m_treeview.SelectedNode == null || m_treeview.SelectedNode.Tag == null)
            {
                return;
            }

            string message_text = Language.IsGerman ?
                "Das Verzeichnis ist nicht leer.\r\nDiese Aktion ist irreversibel.\r\n\nTrotzdem löschen?" :
                "The folder is not empty.\r\nThis action cannot be undone.\r\n\nDelete anyway?";
            string caption_text = Language.IsGerman ?
                "Verzeichnis löschen" : "Delete Folder";

            if (m_treeview.SelectedNode.Tag is MasterDataFolder)
            {
                if (m_treeview.SelectedNode.Nodes.Count == 0)
                {
                    do_remove = true;
                }
                else if (MessageBox.Show(message_text, caption_text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    do_remove = true;
                }
            }
            else
            {
                do_remove = true;
            }

            if (do_remove)
            {
                RemoveTreeNode(m_treeview.SelectedNode, false);
            }

        }

        /// <summary>
        /// When temporary is false, the element's handlers are unsubscribed after the recursive
        /// child removals. When temporary is true, as in MoveNode, children and subscriptions stay,
        /// ready for Insert. The root is never removed, because CanRemoveTreeNode refuses nodes
        /// without a parent.
        /// </summary>
        private void RemoveTreeNode(TreeNode node, bool temporary)
        {
            if (CanRemoveTreeNode(node))
            {
                IMasterDocumentElement doc = node.Tag as IMasterDocumentElement;
                if (doc != null && !temporary)
                {
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        RemoveTreeNode(node.Nodes[i], false);
                    }
                    UnRegisterEvents(doc);
                }

                // The index is read before removal and then used for both the tree and the folder,
                // so the two collections stay in step.
                int index = node.Index;
                TreeNode parent = node.Parent;
                if (parent != null)
                {
                    parent.Nodes.RemoveAt(index);
                }
                MasterDataFolder folder = parent.Tag as MasterDataFolder;
                if (folder != null)
                {
                    folder.RemoveAt(index);
                }
            }
        }


        /// <summary>
        /// Keeps the default type and the split-button image together. EnableToolBarButtons calls
        /// this to fall back to I2C.
        /// </summary>
        private void SetDefaultNewType(Type command_type, Image button_image)
        {
            m_default_new_type = command_type;
            m_btn_new.Image = button_image;
        }

        /// <summary>
        /// Mirrors an element and, for a folder, all its descendants into nodes, restoring each
        /// folder's stored expand state. Each node's Tag is its element, and events are registered
        /// for every element.
        /// </summary>
        private void SetupTreeNodeStructure(TreeNode tree_node, IMasterDocumentElement document)
        {
            tree_node.Tag = document;
            RegisterEvents(document);
            MasterDataFolder folder = document as MasterDataFolder;
            if (folder != null)
            {
                if (folder.Expanded)
                {
                    tree_node.Expand();
                }
                else
                {
                    tree_node.Collapse();
                }


                int count = folder.Count;
                for (int i = 0; i < count; i++)
                {
                    TreeNode node = new TreeNode();
                    SetupTreeNodeStructure(node, folder[i]);
                    tree_node.Nodes.Add(node);
                }
            }

            // Sets text, check mark, color and image for the node just built and for its subtree.
            ApplyMethodToTreeNodes(tree_node, UpdateTreeNodeAppearance);
        }

        /// <summary>
        /// Commits a running label edit instead of cancelling it. It always returns true, so it can
        /// serve as a TreeNodeMethod.
        /// </summary>
        private bool StopEditing(TreeNode node)
        {
            if (node.IsEditing)
            {
                node.EndEdit(false);
            }
            return true;
        }

        /// <summary>
        /// Shared by DragOver, where drop_it is false and only the cursor effect is set, and
        /// DragDrop, which also moves the node. A drop needs a target node, a dragged document
        /// element and a control that is not read-only.
        /// </summary>
        private void TreeViewDragDropOperation(DragEventArgs e, bool drop_it)
        {
            IMasterDocumentElement dragged_element = GetDraggedElement(e);
            Point pos = m_treeview.PointToClient(new Point(e.X, e.Y));
            TreeNode target_node = m_treeview.GetNodeAt(pos);
            e.Effect = DragDropEffects.None;

            if (target_node != null && dragged_element != null && !ReadOnly)
            {
                e.Effect = DragDropEffects.Move;
                TreeNode node_to_move = FindTreeNode(dragged_element);
                // Walks up from the target through its ancestors. Dropping a node onto itself or
                // onto one of its descendants would create a cycle, so that case is refused.
                for (TreeNode n = target_node; n != null; n = n.Parent)
                {
                    if (n == node_to_move)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                if (e.Effect == DragDropEffects.Move)
                {
                    if (drop_it)
                    {
                        // Dropping on a folder puts the node at the end of that folder, and
                        // dropping on a command puts it right after that command.
                        if (target_node.Tag is MasterDataFolder)
                        {
                            MoveNode(FindTreeNode(dragged_element), target_node, RelativeInsertPosition.INTO_FOLDER_AT_END);
                        }
                        else if (target_node.Tag is IMasterDataCommand)
                        {
                            MoveNode(FindTreeNode(dragged_element), target_node, RelativeInsertPosition.AFTER);
                        }

                        // Reselects the moved element and refreshes its subtree, whose gray or
                        // forced-off state may change with the new parent.
                        m_treeview.SelectedNode = FindTreeNode(dragged_element);
                        ApplyMethodToTreeNodes(m_treeview.SelectedNode, UpdateTreeNodeAppearance);
                    }
                }
            }
        }

        /// <summary>
        /// During a label edit, the label text goes to the system clipboard. Otherwise, the folder
        /// or command goes to MasterCommandClipboard. It returns true for any non-null node, so
        /// Ctrl+C is then consumed.
        /// </summary>
        private bool TryCopy(TreeNode reference_node)
        {
            if (reference_node == null)
            {
                return false;
            }

            if (reference_node.IsEditing)
            {
                Clipboard.SetDataObject(reference_node.Text, true);
            }
            else if (reference_node.Tag is MasterDataFolder)
            {
                MasterCommandClipboard.CopyMasterDataElement(reference_node.Tag as MasterDataFolder);
            }
            else if (reference_node.Tag is IMasterDataCommand)
            {
                MasterCommandClipboard.CopyMasterDataElement(reference_node.Tag as IMasterDataCommand);
            }
            return true;
        }

        /// <summary>
        /// During a label edit, the clipboard text becomes both the label and the element name, and
        /// the edit is then committed. Otherwise, a clipboard command takes priority over a
        /// clipboard folder, and the pasted element is built into a node and inserted.
        /// </summary>
        private bool TryPaste(TreeNode reference_node, RelativeInsertPosition position)
        {
            if (reference_node == null)
            {
                return false;
            }

            if (reference_node.IsEditing)
            {
                // Empty clipboard text ends the edit first, without keeping the typed label.
                if (string.Empty == Clipboard.GetText())
                {
                    reference_node.EndEdit(true);
                }
                reference_node.Text = Clipboard.GetText();
                if (reference_node.Tag is IMasterDocumentElement)
                {
                    (reference_node.Tag as IMasterDocumentElement).Name = Clipboard.GetText();
                }
                reference_node.EndEdit(false);
            }
            else
            {
                IMasterDocumentElement paste = null;
                if (MasterCommandClipboard.IsMasterDataCommandAvailable())
                {
                    paste = MasterCommandClipboard.PasteCommand(reference_node.Tag as IMasterDocumentElement);
                }
                else if (MasterCommandClipboard.IsMasterDataFolderAvailable())
                {
                    paste = MasterCommandClipboard.PasteFolder(reference_node.Tag as IMasterDocumentElement);
                }

                if (paste != null)
                {
                    TreeNode tnode = new TreeNode();
                    SetupTreeNodeStructure(tnode, paste);
                    // When Insert refuses the position, for example AFTER with the root as
                    // reference, the pasted element does not enter the document.
                    Insert(reference_node, position, tnode);
                }
            }
            return true;
        }

        private void UnRegisterEvents(IMasterDocumentElement element)
        {
            element.EnabledChanged -= element_EnabledChanged;
            element.NameChanged -= element_NameChanged;
        }

        /// <summary>
        /// Brings one node in line with its element. Text follows the name, the check mark follows
        /// the enabled state, and the color is black only when the whole branch up to the root is
        /// enabled and the element is not forced off. Example: an enabled I2C message inside a
        /// disabled folder stays checked but is drawn gray.
        /// </summary>
        private bool UpdateTreeNodeAppearance(TreeNode node)
        {
            if (node == null)
            {
                return true;
            }
            // The flag makes the AfterCheck handler ignore the check changes made below.
            m_suppress_update = true;
            IMasterDocumentElement element = node.Tag as IMasterDocumentElement;
            if (node.Text != element.Name)
            {
                node.Text = element.Name;
            }
            bool enabled = element.Enabled;
            bool success = IsBranchEnabled(element);

            // DORLENEX messages are forced off while the document has no DORLENEX info or their mapping
            // fails. Test-pin commands are forced off when the parent folder's hardware reports
            // zero pins in their direction.
            if (element is MasterDataCommandDorlenex)
            {
                if (this.DorlenexStatusOk())
                {
                    if (((MasterDataCommandDorlenex)element).VerifyMapping())
                    {
                        enabled = element.Enabled;
                    }
                    else
                    {
                        enabled = false;
                        success = false;
                    }
                }
                else
                {
                    enabled = false;
                    success = false;
                }
            }
            else if (element is MasterDataCommandTestpinCondition)
            {
                // An input trigger is forced off when its parent folder's hardware reports zero
                // input test pins. The output branch below does the same for zero output pins.
                if (element.ParentFolder != null && element.ParentFolder.HardwareInfo.TestpinsIn == 0)
                {
                    enabled = false;
                    success = false;
                }
            }
            else if (element is MasterDataCommandOutputTestpins)
            {
                if (element.ParentFolder != null && element.ParentFolder.HardwareInfo.TestpinsOut == 0)
                {
                    enabled = false;
                    success = false;
                }
            }

            // Writes only when something differs, so no redundant AfterCheck or EnabledChanged
            // events are raised.
            if (node.Checked != enabled || element.Enabled != enabled)
            {
                node.Checked = enabled;
                element.Enabled = enabled;
            }

            node.ForeColor = (success ? Color.Black : Color.Gray);
            node.ImageIndex = MasterExplorer.GetTreeNodeImageIndex(element.GetType());
            node.SelectedImageIndex = node.ImageIndex;

            m_suppress_update = false;
            return true;
        }

        /// <summary>
        /// Refreshes the images of a whole subtree, children before their parent. It is used after
        /// configuration changes.
        /// </summary>
        private void UpdateTreeViewImages(TreeNode node)
        {
            if (node.Tag as MasterDataFolder != null)
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    UpdateTreeViewImages(node.Nodes[i]);
                }
            }
            if (node != null && node.Tag != null)
            {
                int image_index = GetTreeNodeImageIndex(node.Tag.GetType());
                node.SelectedImageIndex = image_index;
                node.ImageIndex = image_index;
            }
        }

        #region Aktiviert/Deaktiviert-Methoden
        /// <summary>
        /// Decides only from the reference node's kind and whether it is the root. Cycles are not
        /// checked here, because inserted nodes are new; CanMove adds that check for moves.
        /// </summary>
        private static bool CanInsert(TreeNode reference_node, RelativeInsertPosition insert_position)
        {
            if (reference_node == null)
            {
                return false;
            }
            bool is_root = reference_node.Parent == null;
            bool is_folder = reference_node.Tag is MasterDataFolder;

            switch (insert_position)
            {
                case RelativeInsertPosition.INTO_FOLDER_AT_START:
                case RelativeInsertPosition.INTO_FOLDER_AT_END:
                    if (is_folder) return true;
                    else return false;
                case RelativeInsertPosition.AFTER:
                case RelativeInsertPosition.BEFORE:
                    if (is_root) return false;
                    else return true;
            }
            return false;
        }

        /// <summary>
        /// Same position rules as CanInsert, plus a walk up from the reference node that refuses
        /// moves into the moved node itself or into one of its descendants.
        /// </summary>
        private static bool CanMove(TreeNode moved_node, TreeNode reference_node, RelativeInsertPosition insert_position)
        {
            if (moved_node == null)
            {
                return false;
            }
            if (reference_node == null)
            {
                return false;
            }

            for (TreeNode n = reference_node; n != null; n = n.Parent)
            {
                if (n == moved_node)
                {
                    return false;
                }
            }

            switch (insert_position)
            {
                case RelativeInsertPosition.INTO_FOLDER_AT_START:
                case RelativeInsertPosition.INTO_FOLDER_AT_END:
                    if (reference_node.Tag is MasterDataFolder) return true;
                    else return false;
                case RelativeInsertPosition.AFTER:
                case RelativeInsertPosition.BEFORE:
                    if (reference_node.Parent != null) return true;
                    else return false;
            }
            return false;
        }

        /// <summary>
        /// The root never moves, and the last child of the root cannot move down. A last child in a
        /// deeper folder can still move down out of its folder.
        /// </summary>
        private static bool CanMoveDown(TreeNode node)
        {
            if (node.Parent == null)
            {
                return false;
            }
            if (node.Parent.Parent == null && node.Index == node.Parent.Nodes.Count - 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The root never moves, and the first child of the root cannot move up. A first child in a
        /// deeper folder can still move up out of its folder.
        /// </summary>
        private static bool CanMoveUp(TreeNode node)
        {
            if (node.Parent == null)
            {
                return false;
            }
            if (node.Parent.Parent == null && node.Index == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every node except the root can be removed.
        /// </summary>
        private static bool CanRemoveTreeNode(TreeNode node)
        {
            if (node == null)
            {
                return false;
            }
            if (node.Parent == null)
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Each Checked assignment raises AfterCheck, which then updates the element and the
        /// subtree's appearance for each node.
        /// </summary>
        private void ChangeCheckedState(TreeNodeCollection nodes, bool state)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = state;
                if (node.Nodes.Count > 0)
                {
                    ChangeCheckedState(node.Nodes, state);
                }
            }
        }

        /// <summary>
        /// Fills the shared list in a fixed order: I2C, DORLENEX, SMB, TP_IN, TP_OUT, WAIT, FOLDER
        /// at indices 0 to 6. GetTreeNodeImageIndex looks entries up by key, not by position.
        /// </summary>
        private static void InitImageList()
        {
            if (m_image_list == null)
            {
                m_image_list = new ImageList();
                m_image_list.ColorDepth = ColorDepth.Depth32Bit;
            }
            m_image_list.Images.Add(Resources.master__msg_i2c16);
            m_image_list.Images.SetKeyName(0, I2C);
            m_image_list.Images.Add(Resources.master__msg_dorlenex16);
            m_image_list.Images.SetKeyName(1, DORLENEX);
            m_image_list.Images.Add(Resources.master__msg_smb16);
            m_image_list.Images.SetKeyName(2, SMB);
            m_image_list.Images.Add(Resources.master__msg_testpin_in16);
            m_image_list.Images.SetKeyName(3, TP_IN);
            m_image_list.Images.Add(Resources.master__msg_testpin_out16);
            m_image_list.Images.SetKeyName(4, TP_OUT);
            m_image_list.Images.Add(Resources.master__msg_wait16);
            m_image_list.Images.SetKeyName(5, WAIT);
            m_image_list.Images.Add(Resources.document__folder_open16);
            m_image_list.Images.SetKeyName(6, FOLDER);
        }

        private TreeNode m_last_clicked_node;

        /// <summary>
        /// An empty tooltip means DORLENEX is available.
        /// </summary>
        private string DorlenexButtonTooltip(bool enabled)
        {
            if (enabled)
            {
                return string.Empty;
            }
            else
            {
                return "An DORLENEX message requires a mapped DORLENEX device.";
            }
        }

        /// <summary>
        /// DORLENEX counts as available whenever the document lists any DORLENEX info.
        /// </summary>
        private bool DorlenexStatusOk()
        {
            return m_document.DorlenexInfo.Count > 0;
        }

        #region statische Hilfsmethoden

        /// <summary>
        /// Walks up from the element through its parent folders. The result is false when the
        /// element or any ancestor below the root is disabled, and otherwise it is the root's own
        /// Enabled value. Example: an enabled command inside a disabled folder gives false.
        /// </summary>
        private static bool IsBranchEnabled(IMasterDocumentElement element)
        {
            while (element.ParentFolder != null)
            {
                if (element.Enabled == false)
                {
                    return false;
                }
                element = element.ParentFolder;
            }
            return element.Enabled;
        }

        /// <summary>
        /// Returns the highest number in the subtree whose text has the form prefix plus number
        /// plus "]". The prefix already contains " [". Example: with prefix "Pause [", the text
        /// "Pause [7]" gives 7. A text whose middle part is not a number adds 0.
        /// </summary>
        private static int GetNewElementName(TreeNode root_node, string prefix)
        {
            int current_name_index = 0;
            if (root_node.Text.StartsWith(prefix) && root_node.Text.EndsWith("]"))
            {
                int.TryParse(root_node.Text.Substring(prefix.Length, root_node.Text.Length - prefix.Length - 1), out current_name_index);
            }

            for (int i = 0; i < root_node.Nodes.Count; i++)
            {
                int temp_name_index = GetNewElementName(root_node.Nodes[i], prefix);
                if (temp_name_index > current_name_index)
                {
                    current_name_index = temp_name_index;
                }
            }
            return current_name_index;
        }

        /// <summary>
        /// Returns one more than the highest existing number. Example: with "I2C Message [2]" and
        /// "I2C Message [7]" in the tree, the result is "I2C Message [8]". A first element gets
        /// [1]. It needs the root node to exist.
        /// </summary>
        private static string GetUniqueDefaultName(TreeView treeview, string prefix)
        {
            int current_max = GetNewElementName(treeview.Nodes[0], prefix + " [");
            current_max++;
            return string.Format("{0} [{1}]", prefix, current_max);
        }
        #endregion

        /// <summary>
        /// Maps an element type to its key in the shared image list, creating the list on first
        /// use. An unknown type gives -1.
        /// </summary>
        public static int GetTreeNodeImageIndex(Type command)
        {
            if (m_image_list == null)
            {
                InitImageList();
            }
            if (command.Equals(typeof(MasterDataCommandI2c)))
            {
                return m_image_list.Images.IndexOfKey(I2C);
            }
            if (command.Equals(typeof(MasterDataCommandDorlenex)))
            {
                return m_image_list.Images.IndexOfKey(DORLENEX);
            }
            if (command.Equals(typeof(MasterDataCommandSmb)))
            {
                return m_image_list.Images.IndexOfKey(SMB);
            }
            if (command.Equals(typeof(MasterDataCommandTestpinCondition)))
            {
                return m_image_list.Images.IndexOfKey(TP_IN);
            }
            if (command.Equals(typeof(MasterDataCommandOutputTestpins)))
            {
                return m_image_list.Images.IndexOfKey(TP_OUT);
            }
            if (command.Equals(typeof(MasterDataCommandPause)))
            {
                return m_image_list.Images.IndexOfKey(WAIT);
            }
            if (command.Equals(typeof(MasterDataFolder)))
            {
                return m_image_list.Images.IndexOfKey(FOLDER);
            }
            return -1;
        }

        /// <summary>
        /// Returns the 16-pixel tree image for a type, from the same shared list the tree uses.
        /// </summary>
        public static Image GetCommandImage(Type command)
        {
            if (m_image_list == null)
            {
                InitImageList();
            }
            return m_image_list.Images[GetTreeNodeImageIndex(command)];
        }

        /// <summary>
        /// The document counts as runnable only when the root is checked and at least one
        /// executable command can be reached through checked nodes.
        /// </summary>
        public bool ValidMasterCommands()
        {
            if (m_treeview.Nodes[0].Checked)
            {
                return this.ValidMasterCommandsAvailable(m_treeview.Nodes[0].Nodes);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Searches depth-first and stops at the first hit. Unchecked nodes are skipped together
        /// with their whole subtrees. A checked leaf counts only when its Tag is an
        /// IMasterDataCommand whose IsExecutable is true, so an empty folder adds nothing.
        /// </summary>
        private bool ValidMasterCommandsAvailable(TreeNodeCollection nodes)
        {
            bool res = false;

            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    if (node.Nodes.Count > 0)
                    {
                        res = this.ValidMasterCommandsAvailable(node.Nodes);
                    }
                    else
                    {
                        object t = node.Tag;
                        if (t is IMasterDataCommand)
                        {
                            if (t != null && ((IMasterDataCommand)t).IsExecutable)
                            {
                                res = true;
                            }
                        }
                    }
                    if (res)
                        break;
                }
            }

            return res;
        }

        public bool ReadOnly
        {
            // The read-only state is stored in the command form panel. Without the panel, the
            // control reports false and ignores writes.
            get
            {
                if (m_pnl_command_form != null)
                    return m_pnl_command_form.ReadOnly;
                return false;
            }

            set
            {
                if (m_pnl_command_form != null)
                {
                    // Before the switch to read-only, Validate raises Validated on the tree, and
                    // its handler commits any running label edit.
                    if (m_pnl_command_form.ReadOnly == false)
                    {
                        if (value == true)
                        {
                            this.Validate();
                        }
                    }
                    // Arms the one-time hint, but only on a real change from writable to
                    // read-only.
                    if (value == true)
                    {
                        if (m_pnl_command_form.ReadOnly == false)
                        {
                            m_show_read_only_hint = true;
                        }
                    }
                    // Only the toolbar and the context menu are disabled. The tree stays usable,
                    // and the Before* handlers, drag handling and key handling check ReadOnly
                    // themselves.
                    m_pnl_command_form.ReadOnly = value;
                    m_cm_treeview_contextmenu.Enabled = !value;
                    m_toolstrip.Enabled = !value;
                }
            }
        }

        /// <summary>
        /// Does nothing when there are no subscribers or the command is null.
        /// </summary>
        protected void OnExplorerNodeSelectionChanged(IMasterDataCommand command)
        {
            if (ExplorerNodeSelectionChanged != null && command != null)
            {
                ExplorerNodeSelectionChanged(this, new ExplorerNodeSelectionChangedEventArgs() { Command = command });
            }
        }

        #region Control Override

        /// <summary>
        /// Handles Ctrl+C and Ctrl+V for the tree before normal key processing. Any message whose
        /// code is neither of the two compared values is reported as handled and goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool is_control = false;

            if ((msg.Msg != 0x100) && (msg.Msg != 0x104))
            {
                return true;
            }

            Keys key_pressed = keyData;

            if ((key_pressed & Keys.Control) == Keys.Control)
            {
                is_control = true;
            }

            // Ctrl+C is consumed whenever a node is selected, even a read-only one, because
            // copying does not change the document.
            if ((key_pressed & Keys.KeyCode) == Keys.C && is_control)
            {
                if (TryCopy(m_treeview.SelectedNode))
                {
                    return true;
                }
            }

            // Ctrl+V pastes after the selected node, and only when the control is not read-only.
            // With the root selected, Insert refuses, but the key is still consumed.
            if ((key_pressed & Keys.KeyCode) == Keys.V && is_control && !ReadOnly)
            {
                if (TryPaste(m_treeview.SelectedNode, RelativeInsertPosition.AFTER))
                {
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Selects the node of the given element so that AfterSelect shows it in the command form.
        /// Unknown elements are ignored.
        /// </summary>
        public void ShowCommand(object command)
        {
            TreeNode node = FindTreeNode(command);
            if (node != null)
            {
                if (m_treeview.SelectedNode != node)
                {
                    m_treeview.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Moves the ConfigurationChanged subscription from the old document to the new one and
        /// rebuilds the tree with the root selected. A null document leaves the old tree on screen
        /// and leaves Enabled unchanged.
        /// </summary>
        public void SetDocument(MasterDataFolder document)
        {
            if (m_document != null)
            {
                m_document.ConfigurationChanged -= m_document_ConfigurationChanged;
            }

            m_document = document;

            if (m_document != null)
            {
                m_document.ConfigurationChanged += m_document_ConfigurationChanged;

                TreeNode rootnode = new TreeNode();
                SetupTreeNodeStructure(rootnode, m_document);
                m_treeview.Nodes.Clear();
                m_treeview.Nodes.Add(rootnode);
                m_treeview.SelectedNode = rootnode;
                Enabled = true;
            }

        }
        #endregion

        #region GUI Events
        /// <summary>
        /// Each drop-down item first becomes the split-button default and then inserts at the
        /// selection, so a later plain click repeats the choice.
        /// </summary>
        private void m_btn_folder_Click(object sender, EventArgs e)
        {
            SetDefaultNewType(typeof(MasterDataFolder), m_btn_folder.Image);
            InsertDefaultType();
        }

        private void m_btn_smb_Click(object sender, EventArgs e)
        {
            SetDefaultNewType(typeof(MasterDataCommandSmb), m_btn_smb.Image);
            InsertDefaultType();
        }

        private void m_btn_i2c_Click(object sender, EventArgs e)
        {
            SetDefaultNewType(typeof(MasterDataCommandI2c), m_btn_i2c.Image);
            InsertDefaultType();
        }

        private void m_btn_dorlenex_Click(object sender, EventArgs e)
        {
            SetDefaultNewType(typeof(MasterDataCommandDorlenex), m_btn_dorlenex.Image);
            InsertDefaultType();
        }

        private void m_btn_pause_Click(object sender, EventArgs e)
        {
            SetDefaultNewType(typeof(MasterDataCommandPause), m_btn_pause.Image);
            InsertDefaultType();
        }

        private void m_btn_output_Click(object sender, EventArgs e)
        {
            SetDefaultNewType(typeof(MasterDataCommandOutputTestpins), m_btn_output.Image);
            InsertDefaultType();
        }

        private void m_btn_input_Click(object sender, EventArgs e)
        {
            SetDefaultNewType(typeof(MasterDataCommandTestpinCondition), m_btn_input.Image);
            InsertDefaultType();
        }

        /// <summary>
        /// Shares the delete route with the context menu, including the confirmation box for
        /// folders that are not empty.
        /// </summary>
        private void m_btn_delete_Click(object sender, EventArgs e)
        {
            m_ctx_delete_Click(sender, e);
        }

        /// <summary>
        /// Context-menu inserts first try the end of the clicked folder. When the clicked node is
        /// not a folder, Insert refuses and the element goes right after that node instead.
        /// MouseDown or the Return key sets the reference node in the menu's Tag.
        /// </summary>
        private void m_ctx_new_folder_Click(object sender, EventArgs e)
        {
            if (false == AddNewFolderLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.INTO_FOLDER_AT_END))
            {
                AddNewFolderLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.AFTER);
            }
        }

        private void m_ctx_new_i2c_Click(object sender, EventArgs e)
        {
            if (false == AddNewI2cLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.INTO_FOLDER_AT_END))
            {
                AddNewI2cLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.AFTER);
            }
        }

        private void m_ctx_new_dorlenex_Click(object sender, EventArgs e)
        {
            if (false == AddNewDorlenexLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.INTO_FOLDER_AT_END))
            {
                AddNewDorlenexLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.AFTER);
            }
        }

        private void m_ctx_new_smb_Click(object sender, EventArgs e)
        {
            if (false == AddNewSmbLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.INTO_FOLDER_AT_END))
            {
                AddNewSmbLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.AFTER);
            }
        }

        private void m_ctx_new_pause_Click(object sender, EventArgs e)
        {
            if (false == AddNewPauseLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.INTO_FOLDER_AT_END))
            {
                AddNewPauseLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.AFTER);
            }
        }

        private void m_ctx_new_output_Click(object sender, EventArgs e)
        {
            if (false == AddNewOutputLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.INTO_FOLDER_AT_END))
            {
                AddNewOutputLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.AFTER);
            }
        }

        private void m_ctx_new_input_Click(object sender, EventArgs e)
        {
            if (false == AddNewInputLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.INTO_FOLDER_AT_END))
            {
                AddNewInputLeaf(m_cm_treeview_contextmenu.Tag as TreeNode, RelativeInsertPosition.AFTER);
            }
        }

        private void m_ctx_copy_Click(object sender, EventArgs e)
        {
            // Copies the node the menu was opened on.
            TryCopy(m_cm_treeview_contextmenu.Tag as TreeNode);
        }

        private void m_ctx_paste_after_Click(object sender, EventArgs e)
        {
            TreeNode reference_node = m_cm_treeview_contextmenu.Tag as TreeNode;
            if (reference_node != null)
            {
                TryPaste(reference_node, RelativeInsertPosition.AFTER);
            }
        }

        /// <summary>
        /// Paste-into places the pasted element first in the folder, while Ctrl+V and paste-after
        /// place it after the reference.
        /// </summary>
        private void m_ctx_paste_into_Click(object sender, EventArgs e)
        {
            TreeNode reference_node = m_cm_treeview_contextmenu.Tag as TreeNode;
            if (reference_node != null)
            {
                TryPaste(reference_node, RelativeInsertPosition.INTO_FOLDER_AT_START);
            }
        }

        private void m_ctx_rename_Click(object sender, EventArgs e)
        {
            // Starts editing the selected node. MouseDown selects the right-clicked node before
            // the menu opens, so this is the node the menu belongs to.
            m_treeview.SelectedNode.BeginEdit();
        }

        private void m_ctx_select_all_Click(object sender, EventArgs e)
        {
            // Checks every node. Each change updates its element through the AfterCheck handler.
            ChangeCheckedState(m_treeview.Nodes, true);
        }

        private void m_ctx_unselect_all_Click(object sender, EventArgs e)
        {
            ChangeCheckedState(m_treeview.Nodes, false);
        }

        private void m_ctx_delete_Click(object sender, EventArgs e)
        {
            RemoveSelectedNode();
        }

        /// <summary>
        /// The menu opens only when both a dragged element and a drop target are recorded;
        /// otherwise the opening is cancelled.
        /// </summary>
        private void m_cm_drag_drop_menu_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            if (m_drop_target_element == null)
            {
                return;
            }
            if (m_dropped_element == null)
            {
                return;
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Clears the recorded drag state whenever the menu closes, however it closes.
        /// </summary>
        private void m_cm_drag_drop_menu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            m_dropped_element = null;
            m_drop_target_element = null;
        }

        /// <summary>
        /// The event can arrive on another thread, so the handler passes itself to the UI thread
        /// with Invoke. It then refreshes images and the actions, including DORLENEX availability.
        /// </summary>
        private void m_document_ConfigurationChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler deleg = new EventHandler(m_document_ConfigurationChanged);
                this.Invoke(deleg, new object[] { sender, e });
            }
            else
            {
                if (m_treeview.Nodes.Count > 0)
                {
                    UpdateTreeViewImages(m_treeview.Nodes[0]);
                }
                EnableToolBarButtons(m_treeview.SelectedNode, this.DorlenexStatusOk());
            }
        }

        /// <summary>
        /// Same UI-thread handoff and refresh as ConfigurationChanged.
        /// </summary>
        private void m_document_DocumentModified(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler deleg = new EventHandler(m_document_DocumentModified);
                this.Invoke(deleg, new object[] { sender, e });
            }
            else
            {
                if (m_treeview.Nodes.Count > 0)
                {
                    UpdateTreeViewImages(m_treeview.Nodes[0]);
                }
                EnableToolBarButtons(m_treeview.SelectedNode, this.DorlenexStatusOk());
            }
        }

        /// <summary>
        /// Copies an element's new name into its node. The comparison avoids a redundant write when
        /// the rename came from the node itself.
        /// </summary>
        private void element_NameChanged(object sender, EventArgs e)
        {
            TreeNode node = FindTreeNode(sender);
            IMasterDocumentElement element = sender as IMasterDocumentElement;
            if (node != null && element != null)
            {
                if (node.Text != element.Name)
                {
                    node.Text = element.Name;
                }
            }
        }

        /// <summary>
        /// Copies an element's enabled state into its node's check mark. Setting Checked raises
        /// AfterCheck, which refreshes the subtree's appearance.
        /// </summary>
        private void element_EnabledChanged(object sender, EventArgs e)
        {
            TreeNode node = FindTreeNode(sender);
            IMasterDocumentElement element = sender as IMasterDocumentElement;
            if (node != null && element != null)
            {
                if (node.Checked != element.Enabled)
                {
                    node.Checked = element.Enabled;
                }
            }
        }
        #region Toolstrip
        private void m_toolstrip_button_new(object sender, EventArgs e)
        {
            InsertDefaultType();
        }
        #endregion

        #region Treeview
        /// <summary>
        /// Stores the collapse in the folder, so SetupTreeNodeStructure restores it the next time
        /// the tree is built.
        /// </summary>
        private void m_treeview_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e != null)
            {
                if (e.Node != null)
                {
                    if (e.Node.Tag != null)
                    {
                        if (e.Node.Tag is MasterDataFolder)
                        {
                            (e.Node.Tag as MasterDataFolder).Expanded = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the expansion in the folder for the same reason.
        /// </summary>
        private void m_treeview_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e != null)
            {
                if (e.Node != null)
                {
                    if (e.Node.Tag != null)
                    {
                        if (e.Node.Tag is MasterDataFolder)
                        {
                            (e.Node.Tag as MasterDataFolder).Expanded = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null Label means the edit was cancelled or the text did not change, so the element
        /// name stays. Otherwise, the name change raises NameChanged, and element_NameChanged finds
        /// the node text already equal.
        /// </summary>
        private void m_treeview_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e == null)
                return;

            if (e.Label == null)
                return;

            if (e.Node == null)
                return;

            if (e.Node.Tag is IMasterDocumentElement)
            {
                ((IMasterDocumentElement)e.Node.Tag).Name = e.Label;
            }
        }

        /// <summary>
        /// Raises the selection event only when the selected node differs from the last one. It
        /// then loads the command form only for an element it does not already show, and finally
        /// refreshes the actions.
        /// </summary>
        private void m_treeview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_move_process == true)
            {
                return;
            }
            if (e.Node != m_last_clicked_node)
            {
                m_last_clicked_node = e.Node;
                if (e.Node.Tag is IMasterDataCommand)
                {
                    this.OnExplorerNodeSelectionChanged(e.Node.Tag as IMasterDataCommand);
                }
            }
            TreeNode node = m_treeview.SelectedNode;
            if (node == null)
            {
                m_pnl_command_form.Visible = false;
            }
            else
            {
                IMasterDocumentElement element = node.Tag as IMasterDocumentElement;
                if (element != null)
                {
                    if (element != m_pnl_command_form.Command)
                    {
                        m_pnl_command_form.SetCommand(element, node, GetImageByCommandType(element.GetType()));
                        m_pnl_command_form.Visible = true;
                    }
                }
                else
                {
                    m_pnl_command_form.Visible = false;
                }
            }
            EnableToolBarButtons(m_treeview.SelectedNode, (m_document.DorlenexInfo.Count > 0));
        }

        /// <summary>
        /// While the panel is read-only, every check change is cancelled. The first blocked attempt
        /// after a switch to read-only also shows the hint.
        /// </summary>
        private void m_treeview_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (m_pnl_command_form.ReadOnly && m_show_read_only_hint)
            {
                m_show_read_only_hint = false;
                MessageBox.Show(READ_ONLY_HINT_TEXT, READ_ONLY_HINT_TITLE);
            }

            e.Cancel = m_pnl_command_form.ReadOnly;
        }

        /// <summary>
        /// Label edits are blocked the same way as check changes.
        /// </summary>
        private void m_treeview_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (m_pnl_command_form.ReadOnly && m_show_read_only_hint)
            {
                m_show_read_only_hint = false;
                MessageBox.Show(READ_ONLY_HINT_TEXT, READ_ONLY_HINT_TITLE);
            }

            e.CancelEdit = m_pnl_command_form.ReadOnly;
        }

        private void m_treeview_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_treeview.SelectedNode != null)
            {
                if (m_pnl_command_form.Command is IMasterDataCommand && m_treeview.SelectedNode is IMasterCommandForm)
                {
                    m_treeview.SelectedNode.Tag = m_pnl_command_form.Command;
                }
            }

        }

        /// <summary>
        /// A user click writes the check mark into the element and then refreshes the subtree,
        /// whose gray state depends on it. Changes made by UpdateTreeNodeAppearance are skipped
        /// through m_suppress_update.
        /// </summary>
        private void m_treeview_CheckChanged(object sender, TreeViewEventArgs e)
        {
            if (m_suppress_update == true)
            {
                return;
            }
            IMasterDocumentElement element = e.Node.Tag as IMasterDocumentElement;
            if (element != null)
            {
                element.Enabled = e.Node.Checked;
                ApplyMethodToTreeNodes(e.Node, UpdateTreeNodeAppearance);
            }
        }

        private void m_treeview_DragDrop(object sender, DragEventArgs e)
        {
            TreeViewDragDropOperation(e, true);
        }

        private void m_treeview_DragOver(object sender, DragEventArgs e)
        {
            TreeViewDragDropOperation(e, false);
        }

        /// <summary>
        /// Drags the node's element, not the TreeNode. TreeViewDragDropOperation reads the element
        /// back and finds its node again with FindTreeNode.
        /// </summary>
        private void m_treeview_ItemDrag(object sender, ItemDragEventArgs e)
        {
            object o;
            if (e.Item is TreeNode)
            {
                o = ((TreeNode)e.Item).Tag;
                if (o != null)
                {
                    m_treeview.DoDragDrop(o, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Return opens the context menu at the node's position, Shift+Up and Shift+Down move the
        /// node, and Delete removes it. The last three are skipped when read-only. Any other key is
        /// left unhandled for the tree.
        /// </summary>
        private void m_treeview_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                m_move_process = true;
                if (e.Handled == false)
                {
                    if (m_treeview.SelectedNode != null)
                    {
                        e.Handled = true;
                        switch (e.KeyData)
                        {
                            case Keys.Return:
                                {
                                    int x = 0;
                                    int y = 0;

                                    x = m_treeview.SelectedNode.Bounds.Location.X;
                                    y = m_treeview.SelectedNode.Bounds.Location.Y;

                                    this.m_cm_treeview_contextmenu.Tag = m_treeview.SelectedNode;
                                    this.EnableToolBarButtons(m_treeview.SelectedNode, (m_document.DorlenexInfo.Count > 0));
                                    this.m_cm_treeview_contextmenu.Show(this.m_treeview, x, y);

                                    break;
                                }
                            case Keys.Up | Keys.Shift:
                                {
                                    if (!ReadOnly)
                                    {
                                        MoveItemUpInTree(null, null);
                                    }
                                    break;
                                }
                            case Keys.Down | Keys.Shift:
                                {
                                    if (!ReadOnly)
                                    {
                                        MoveItemDownInTree(null, null);
                                    }
                                    break;
                                }
                            case Keys.Delete:
                                {
                                    if (!CanRemoveTreeNode(m_treeview.SelectedNode) || ReadOnly)
                                    {
                                        break;
                                    }
                                    RemoveSelectedNode();
                                    break;
                                }
                            default:
                                {
                                    e.Handled = false;
                                    break;
                                }
                        }
                    }
                }
            }
            finally
            {
                m_move_process = false;
                if (m_treeview.SelectedNode != null)
                {
                    m_pnl_command_form.SetCommand(m_treeview.SelectedNode.Tag as IMasterDocumentElement, m_treeview.SelectedNode, GetImageByCommandType(m_treeview.SelectedNode.Tag.GetType()));
                }
                else
                {
                    m_pnl_command_form.SetCommand(null, null, null);
                }
            }
        }

        /// <summary>
        /// A right-click first selects the node under the cursor, then refreshes the actions and
        /// opens the context menu with that node as reference. A right-click on empty space does
        /// nothing.
        /// </summary>
        private void m_treeview_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = m_treeview.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    m_treeview.SelectedNode = node;
                    EnableToolBarButtons(node, (m_document.DorlenexInfo.Count > 0));
                    m_cm_treeview_contextmenu.Tag = node;
                    m_cm_treeview_contextmenu.Show(m_treeview, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Commits running label edits in the whole tree when it loses validation focus, and also
        /// when ReadOnly calls Validate.
        /// </summary>
        private void m_treeview_Validated(object sender, EventArgs e)
        {
            TreeNodeMethod stopEditing = StopEditing;
            foreach (TreeNode node in m_treeview.Nodes)
            {
                ApplyMethodToTreeNodes(node, stopEditing);
            }
        }

        #endregion
        #endregion
    }
}

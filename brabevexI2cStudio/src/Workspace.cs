/*
 * Shows the workspace as a dockable tree with three levels: a root node named after the workspace
 * file, four folder nodes tagged with a DocType, and one document node per WorkspaceStatus, tagged
 * with that status. Setting Configuration rebuilds the whole tree, while UpdateConfiguration keeps
 * the folders and refills only their documents. Icons and tooltips come from each status's
 * DocState, DocWorkingState, hardware availability, board license and whether its file exists, and
 * a ten-second timer re-derives them for closed documents. Clicks, context menu items, label edits
 * and Ctrl+C/V become events such as DocumentOpen, DocumentClose, ConfigurationChanged and
 * FilenameOnGuiChanged, whose handlers can cancel the action.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Net;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Provides a workspace to create and organize different 
    /// module documents and tests. Through this control a user can 
    /// also search the local network for remote I2C devices or attach 
    /// devices to the workspace.
    /// </summary>
    public class Workspace : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Window message codes for a key press; ProcessCmdKey reacts to copy and paste only for
        /// messages carrying one of these two codes.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// Keys of the images registered in InitWorkspaceImageList. Every icon lookup goes through
        /// IndexOfKey with these strings, so they must match the names given to the images there.
        /// </summary>
        private const string OPEN = "Open";
        private const string CLOSED = "Closed";
        private const string OPEN_RUNNING = "OpenRunning";
        private const string OPEN_STOPPED = "OpenStopped";
        private const string FOLDER_CLOSED = "FolderClosed";
        private const string FOLDER_OPEN = "FolderOpen";
        private const string HARDWARE_GONE = "HardwareGone";

        /// <summary>
        /// Note appended to a tooltip when the board lacks the license for the document's type;
        /// UpdateNodeTooltip picks the DE text when Language.IsGerman. The leading line break keeps
        /// it below the info lines before it.
        /// </summary>
        private const string MISSING_LICENSE_EN = "\r\nThe I2C interface associated with this file does not have the\r\nappropriate licenses. Please update the licenses of this I2C\r\ninterface or reconnect this file to an I2C interface with appropriate\r\nlicenses.";
        private const string MISSING_LICENSE_DE = "\r\nDas mit dieser Datei assoziierte I2C Interface besitzt keine\r\npassenden Lizenzen. Bitte erneuern Sie die Lizenzen dieses I2C\r\nInterfaces oder verbinden sie diese Datei mit einem I2C Interface mit\r\npassenden Lizenzen.";

        /// <summary>
        /// Note appended for a non-script document whose hardware info is known but whose interface
        /// is currently unavailable.
        /// </summary>
        private const string MISSING_HARDWARE_EN = "\r\nThe I2C interface associated with this file is currently\r\nnot reachable. Please connect the I2C interface to the host\r\nor check the settings for the remote I2C schedulers.";
        private const string MISSING_HARDWARE_DE = "\r\nDas mit dieser Datei verbundene I2C Interface ist derzeit\r\nnicht erreichbar. Bitte verbinden Sie das I2C Interface mit dem Host\r\noder überprüfen Sie die Einstellungen für den Remote I2C Scheduler.";

        /// <summary>
        /// Note appended only for closed documents whose file does not exist on disk.
        /// </summary>
        private const string MISSING_FILE_EN = "\r\nCannot find this file.";
        private const string MISSING_FILE_DE = "\r\nKann die Datei nicht finden.";

        #region CTOR and Startup
        /// <summary>
        /// Creates a new instance of the Workspace control.
        /// </summary>
        public Workspace()
        {
            // The configuration starts empty, so the tree built by InitWorkspace holds only the
            // root and the four folders until Configuration is assigned.
            m_configuration = new WorkspaceStatusList();

            // The root label depends on the UI language. m_filename starts as this label, and
            // InitWorkspaceTreeview uses it as the root node's text.
            if (Language.IsGerman)
            {
                WORKSPACE = m_workspace_text_g;
            }
            else
            {
                WORKSPACE = m_workspace_text_e;
            }
            m_filename = WORKSPACE;
            // InitializeComponent has to run before InitWorkspace, because InitWorkspace fills the
            // image list and tree view created there.
            InitializeComponent();

            InitWorkspace();

            m_previous_selected_tree_node = null;

            // Every 10 seconds the tick handler rechecks closed documents for hardware, license
            // and file. The handler stops the timer while it works and starts it again at the end,
            // so each interval counts from the end of the previous check.
            m_file_check_timer = new 
                System.Windows.Forms.Timer();
            m_file_check_timer.Interval = 10000; //10 seconds
            m_file_check_timer.Tick += new 
                System.EventHandler(this.m_file_check_timer_Tick);
            m_file_check_timer.Start();
        }

        /// <summary>
        /// Resets the rename bookkeeping, registers the icons, then builds the tree. The image list
        /// is filled first because the tree looks up folder icons by key.
        /// </summary>
        private void InitWorkspace()
        {
            m_previous_document = null;
            m_previous_workspace_name = String.Empty;
            InitWorkspaceImageList();
            InitWorkspaceTreeview();
        }

        /// <summary>
        /// Clears the tree and builds the fixed skeleton: the root node labelled with the current
        /// m_filename, and one folder per DocType value 0 to 3. Each folder's Tag holds its
        /// DocType. UpdateConfiguration, SetConfiguration and m_menu_item_new_Click read that Tag
        /// to match documents and dialogs to folders.
        /// </summary>
        private void InitWorkspaceTreeview()
        {
            m_tv_workspace.Nodes.Clear();
            m_tv_workspace.BeginUpdate();
            
            ImageList.ImageCollection workspace_images = 
                m_tv_workspace.ImageList.Images;
            
            // The root always shows the open-folder icon, and Filename's setter relabels it later
            // through Nodes[0].
            m_node_workspace = 
                new System.Windows.Forms.TreeNode(m_filename,
                                workspace_images.IndexOfKey(FOLDER_OPEN),
                                workspace_images.IndexOfKey(FOLDER_OPEN));
            m_tv_workspace.Nodes.Add(m_node_workspace);

            // Add the sub folders for all existing doctypes.
            String [] folder_module_names = 
            { 
              "Master",            // DocType.MASTER
              "Negativ Tester",    // DocType.NEGATIVE_TESTER
              "Skript",            // DocType.SCRIPT
              "Tracer"             // DocType.TRACER
            };

            // The count of 4 is the number of folders. Each index is cast to DocType, so this
            // relies on values 0 to 3 being the four folder document types.
            for (int folder_index = 0; folder_index < 4; folder_index++)
            {
                System.Windows.Forms.TreeNode module_folder_node;

                if (Language.IsGerman)
                {
                    module_folder_node = 
                        new System.Windows.Forms.TreeNode(
                            folder_module_names[folder_index],
                            workspace_images.IndexOfKey(FOLDER_CLOSED), 
                        workspace_images.IndexOfKey(FOLDER_CLOSED));
                }
                else
                {
                    // English labels come from the enum member name: FormatModuleName turns
                    // NEGATIVE_TESTER into "Negative Tester".
                    module_folder_node = 
                        new System.Windows.Forms.TreeNode(
                            FormatModuleName((
                            (DocType)folder_index).ToString()),
                            workspace_images.IndexOfKey(FOLDER_CLOSED), 
                            workspace_images.IndexOfKey(FOLDER_CLOSED));
                }
                // This DocType tag is what distinguishes a folder from a document node, whose Tag
                // is a WorkspaceStatus, and from the root, whose Tag stays null.
                module_folder_node.Tag = (DocType)folder_index;
                m_node_workspace.Nodes.Add(module_folder_node);
            }
            // ExpandAll follows EndUpdate so that the expansion, and the AfterExpand icon handler
            // it triggers, runs on the finished tree.
            m_tv_workspace.EndUpdate();
            m_tv_workspace.ExpandAll();
        }

        /// <summary>
        /// Adds seven icons and names each with its key constant. SetKeyName uses the fixed indices
        /// 0 to 6, which line up with the added images only when the list is empty before these
        /// calls.
        /// </summary>
        private void InitWorkspaceImageList()
        {
            m_image_list_workspace.Images.Add(
                I2cStudio.Properties.Resources.document__document_open16);
            m_image_list_workspace.Images.SetKeyName(0, OPEN);
            m_image_list_workspace.Images.Add(
                I2cStudio.Properties.Resources.document__document_closed16);
            m_image_list_workspace.Images.SetKeyName(1, CLOSED);
            m_image_list_workspace.Images.Add(
                I2cStudio.Properties.Resources.document__document_open_running16);
            m_image_list_workspace.Images.SetKeyName(2, OPEN_RUNNING);
            m_image_list_workspace.Images.Add(
                I2cStudio.Properties.Resources.document__document_open_stopped16);
            m_image_list_workspace.Images.SetKeyName(3, OPEN_STOPPED);
            m_image_list_workspace.Images.Add(
                I2cStudio.Properties.Resources.document__folder_closed16);
            m_image_list_workspace.Images.SetKeyName(4, FOLDER_CLOSED);
            m_image_list_workspace.Images.Add(
                I2cStudio.Properties.Resources.document__folder_open16);
            m_image_list_workspace.Images.SetKeyName(5, FOLDER_OPEN);
            m_image_list_workspace.Images.Add(
                I2cStudio.Properties.Resources.document__document_na16);
            m_image_list_workspace.Images.SetKeyName(6, HARDWARE_GONE);

        }

        #endregion

        #region IntellisenseHelp

        /// <summary>
        /// This is to get rid of the Intellisense strings.
        /// </summary>
        enum SelectedNodeState
        {
            /// <summary>
            /// Result values of SelectWorkspaceStatus. ITEM_STARTED is the only value that makes
            /// its recursion return early.
            /// </summary>
            ITEM_STARTED,
            ITEM_SELECTED,
            ITEM_NOT_SELECTED
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the configuration of the Workspace node collection.
        /// </summary>
        /// 
        [System.ComponentModel.Browsable(false), 
         System.ComponentModel.
         DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]

        public WorkspaceStatusList Configuration
        {
            get
            {
                // Returns the live list, not a copy. Entries changed or added through it appear in
                // the tree only after UpdateConfiguration.
                return m_configuration;
            }
            set
            {
                // Assigning rebuilds the tree from scratch, so existing document nodes and the
                // current selection are discarded.
                SetConfiguration(value);
            }
        }

        /// <summary>
        /// Gets or sets the filename property from the Workspace node 
        /// collection.
        /// </summary>
        [System.ComponentModel.Browsable(false), 
         System.ComponentModel.
         DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string Filename
        {
            get
            {
                return Path.Combine(m_filepath, 
                                    m_filename + m_fileextension);
            }
            set
            {
                // Splits the value first, so m_filename holds the new name before the root label
                // is replaced with it.
                SplitFilename(value);
                if (m_tv_workspace.Nodes[0] != null)
                {
                    // The flag is raised only while code replaces the root text. AfterLabelEdit
                    // reads it and, while it is set, does not treat a root label change as a user
                    // rename.
                    m_filename_external_change = true;
                    // LabelEdit is switched on only for this update and switched off again
                    // afterwards, so the tree is left in the non-editing state that
                    // click-to-rename expects.
                    m_tv_workspace.LabelEdit = true;
                    m_tv_workspace.BeginUpdate();
                    m_tv_workspace.Nodes[0].Text = m_filename;
                    m_tv_workspace.EndUpdate();
                    m_tv_workspace.LabelEdit = false;
                    m_filename_external_change = false;            
                }
            }
        }

        /// <summary>
        /// Gets or sets the currently selected WorkspaceEntry in the live 
        /// Workspace.
        /// </summary>
        [System.ComponentModel.Browsable(false), 
         System.ComponentModel.
         DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public brabevex.I2cStudio.WorkspaceStatus SelectedWorkspaceStatus
        {
            get
            {
                // Only document nodes yield a status. The root (null Tag) and folders (DocType
                // Tag) give null, as does an empty selection.
                if (m_tv_workspace.SelectedNode == null)
                {
                    return null;
                }
                else
                {
                    if (m_tv_workspace.SelectedNode.Tag is brabevex.I2cStudio.WorkspaceStatus)
                    {
                        return (brabevex.I2cStudio.WorkspaceStatus)
                            m_tv_workspace.SelectedNode.Tag;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Searches the whole tree recursively for a node whose Tag equals the value; null
                // clears the selection.
                SelectWorkspaceStatus(m_tv_workspace.Nodes, value);
            }
        }

        #endregion

        #region WorkspaceConfiguration Functions

        /// <summary>
        /// The list the tree displays. Document nodes keep references to its entries in their Tag,
        /// so changing an entry's Name also changes what ConfigurationChanged reports.
        /// </summary>
        private WorkspaceStatusList m_configuration;
        /// <summary>
        /// Extension, directory and base name of the workspace file, filled by SplitFilename.
        /// m_filename is also the root node's label and is changed directly when the user renames
        /// the root.
        /// </summary>
        private string m_fileextension;
        private string m_filepath;
        private string m_filename;

        /// <summary>
        /// The root node. Checks of a node's Parent against it tell folders, which are children of
        /// the root, from documents, which are its grandchildren.
        /// </summary>
        TreeNode m_node_workspace;
        /// <summary>
        /// Click-to-rename state. MouseDown sets it on the first left click on a node, and
        /// AfterSelect clears it whenever the selection changes. As a result, only a second click
        /// on the already selected node starts label editing.
        /// </summary>
        bool m_node_preselected;

        private string m_workspace_text_e = "Workspace";
        private string m_workspace_text_g = "Arbeitsbereich";
        private string WORKSPACE = string.Empty;

        private void SplitFilename(string filename)
        {
            // Path and extension are cleared even for null input. m_filename is kept on null, so
            // Filename then returns just the old base name.
            m_fileextension = String.Empty;
            m_filepath = String.Empty;

            if (filename == null)
            {
                return;
            }

            m_fileextension = Path.GetExtension(filename);
            m_filepath = Path.GetDirectoryName(filename);
            m_filename = Path.GetFileNameWithoutExtension(filename);
        }

        /// <summary>
        /// Updates the Workspace tree with the current configuration. This can be 
        /// used if properties have been changed externally.
        /// </summary>
        public void UpdateConfiguration()
        {
            // Can be called from any thread. Off the UI thread it queues itself with BeginInvoke
            // and returns at once, so the refresh happens later on the UI thread.
            if (m_tv_workspace.InvokeRequired)
            {
                this.BeginInvoke(new Action(
                    UpdateConfiguration));
                return;
            }

            // Store actual nodes.
            TreeNode node_workspace = m_tv_workspace.Nodes[0];
            // Only the selected node's Tag is needed afterwards. The node itself is removed by the
            // clearing below, so it is reselected by status, not by node.
            TreeNode selected = null;

            if (m_tv_workspace.SelectedNode != null)
            {
                selected = m_tv_workspace.SelectedNode;
            }

            m_tv_workspace.BeginUpdate();
            // Folder nodes are kept. Only their document children are removed and then recreated
            // from m_configuration.
            m_tv_workspace.CollapseAll();

            // Removing Documents.
            foreach (TreeNode folder_child_node in node_workspace.Nodes)
            {
                // Remove all children.
                folder_child_node.Nodes.Clear();
            }
            m_tv_workspace.ExpandAll();
            m_tv_workspace.EndUpdate();

            // Adding Documents.
            foreach (WorkspaceStatus ws in m_configuration)
            {
                foreach (TreeNode folder_node in node_workspace.Nodes)
                {
                    if (ws.DocType == (DocType)folder_node.Tag)
                    {
                        AddNewDocNode(ws, folder_node);
                    }
                }
            }

            // Reselects the earlier document via WorkspaceStatus.Equals, and only if its Tag has
            // exactly the WorkspaceStatus type. If no node matches, the last node added above
            // stays selected.
            if (selected != null)
            {
                if (selected.Tag != null)
                {
                    if (selected.Tag.GetType() == typeof(WorkspaceStatus))
                    {
                        SelectWorkspaceStatus(
                            m_tv_workspace.Nodes[0].Nodes, 
                            (WorkspaceStatus)selected.Tag
                            );
                    }
                }
            }
            m_tv_workspace.ExpandAll();
        }

        /// <summary>
        /// Creates one document node under the given folder, sets its icon from GetImageIndex and
        /// its tooltip from UpdateNodeTooltip, and makes it the selected node. Callers pick the
        /// folder whose Tag equals the status's DocType.
        /// </summary>
        private void AddNewDocNode(WorkspaceStatus workspace_status, 
                                   TreeNode folder_node)
        {
            TreeNode node = new TreeNode();
            
            ImageList.ImageCollection workspace_images = 
                m_image_list_workspace.Images;

            if (workspace_status.HardwareAvailable)
            {
                CheckBoardLicense(workspace_status.HardwareInfo,
                    (DocType)folder_node.Tag);
            }
            // GetImageIndex returns -1 when no rule matches, for example when the DocState is
            // neither CLOSED nor OPEN. The node then keeps the tree's default image.
            int index = GetImageIndex(workspace_status);
            if (index != -1)
            {
                node.ImageIndex = index;
                node.SelectedImageIndex = index;
            }

            // The label is the document's Name, not its file name. AfterLabelEdit writes a user
            // rename back to this Name.
            node.Text = workspace_status.Name;
            node.Tag = workspace_status;
            
            folder_node.Nodes.Add(node);
            m_tv_workspace.SelectedNode = node;
            m_previous_selected_tree_node = node;

            UpdateNodeTooltip(node);
        }
        #endregion

        #region WorkspaceHelperFunctions

        /// <summary>
        /// Checks whether or not the board has a license for a module.
        /// </summary>
        /// <returns> True if the board has the license for the module 
        /// or the module is a script, false otherwise. </returns>
        private bool CheckBoardLicense(HardwareInfo hardware_info,
                                       DocType doc_type)
        {
            // Scripts need no license. A document type not listed here, such as UNDEFINED, returns
            // false. hardware_info is read for MASTER, NEGATIVE_TESTER and TRACER, so a null value
            // throws for those three types.
            bool enabled = false;

            switch (doc_type)
            {
                case DocType.MASTER:
                    enabled = hardware_info.Master;
                    break;
                case DocType.NEGATIVE_TESTER:
                    enabled = hardware_info.NegativeTester;
                    break;
                case DocType.TRACER:
                    enabled = hardware_info.Tracer;
                    break;
                case DocType.SCRIPT:
                    enabled = true;
                    break;
            }
            return enabled;
        }

        /// <summary>
        /// Checks if a given WorkspaceStatus is in a specified TreeNode folder.
        /// </summary>
        /// <returns> True if the WorkspaceStatus node is a child of the given 
        /// parent folder node. </returns>
        private bool CheckFolderNode(WorkspaceStatus workspace_status,
                                     TreeNode folder_node)
        {
            // Looks for a child of folder_node whose status has the same Filename (exact,
            // case-sensitive string compare) and stops at the first match. On a match the node's
            // Tag is replaced by the new status object, and its icon and tooltip are derived
            // again. Every non-null child Tag is cast to WorkspaceStatus.
            bool is_folder = false;
            string param = "CheckFolderNode: Parameter '{0}' " + 
                           (Language.IsGerman ? "ist" : "is") + 
                           " NULL.";

            // Both arguments are required; a missing one raises a NullReferenceException whose
            // message names the parameter and is partly localized.
            if (workspace_status == null)
            {
                throw new NullReferenceException(
                    String.Format(param, "workspace_status"));
            }
            if (folder_node == null)
            {
                throw new NullReferenceException(
                    String.Format(param, "folder_node"));
            }
            foreach (TreeNode childnode in folder_node.Nodes)
            {
                if (childnode.Tag != null)
                {
                    if (((WorkspaceStatus)childnode.Tag).Filename ==
                        workspace_status.Filename)
                    {
                        childnode.Tag = workspace_status;

                        if (workspace_status.HardwareAvailable)
                        {
                            CheckBoardLicense(
                                workspace_status.HardwareInfo, 
                                workspace_status.DocType);
                        }
                        int index = GetImageIndex(workspace_status);
                        if (index != -1)
                        {
                            childnode.ImageIndex = index;
                            childnode.SelectedImageIndex = index;
                        }
                        UpdateNodeTooltip(childnode);
                        is_folder = true;
                        break; // Folder found.
                    }
                }
            }
            return is_folder;
        }

        /// <summary>
        /// Rebuilds the shared context menu for the clicked node before each display. The root gets
        /// New and Rename, a folder gets New, and a document gets items chosen by its DocState and
        /// by the hardware, license and file checks.
        /// </summary>
        private void CreateContextMenu(
                    TreeNodeMouseClickEventArgs e)
        {
            TreeNode selected_node = e.Node;

            if (selected_node != null)
            {
                m_context_menu_workspace.Items.Clear();

                // The root is the only node without a parent.
                if (selected_node.Parent == null)
                {
                    m_context_menu_workspace.Items.AddRange(
                        new System.Windows.Forms.ToolStripItem[] {
                            m_menu_item_new, 
                            m_menu_item_rename
                            });
                }
                else if (selected_node.Parent.Equals(m_node_workspace))
                {
                    m_context_menu_workspace.Items.AddRange(
                        new System.Windows.Forms.ToolStripItem[] {
                            m_menu_item_new});
                }
                else if (!selected_node.Parent.Equals(m_node_workspace))
                {
                    // Below a folder every node is a document, so its Tag is cast to
                    // WorkspaceStatus.
                    WorkspaceStatus workspace_status =
                        (WorkspaceStatus)selected_node.Tag;

                    switch (workspace_status.DocState)
                    {
                        // A closed document with hardware info offers Open only when the license,
                        // the file and the hardware are all present. Reconnect appears whenever
                        // hardware info exists, even if everything is present.
                        case DocState.CLOSED:
                            if (workspace_status.HardwareInfo != null)
                            {
                                if (!CheckBoardLicense(
                                        workspace_status.HardwareInfo,
                                        workspace_status.DocType) ||
                                    !File.Exists(workspace_status.Filename) ||
                                    !workspace_status.HardwareAvailable)
                                {
                                    m_context_menu_workspace.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                        m_menu_item_reconnect,
                                        m_menu_item_remove_from_disk,
                                        m_menu_item_remove_from_workspace,
                                        m_menu_item_rename});
                                }
                                else
                                {
                                    m_context_menu_workspace.Items.AddRange(
                                            new System.Windows.Forms.ToolStripItem[] {
                                            m_menu_item_open,
                                            m_menu_item_reconnect,
                                            m_menu_item_remove_from_disk,
                                            m_menu_item_remove_from_workspace,
                                            m_menu_item_rename});
                                }
                            }
                            else if (!CheckBoardLicense(
                                        workspace_status.HardwareInfo,
                                        workspace_status.DocType) ||
                                     !File.Exists(workspace_status.Filename))
                            {
                                m_context_menu_workspace.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                        m_menu_item_remove_from_disk,
                                        m_menu_item_remove_from_workspace,
                                        m_menu_item_rename});
                            }
                            else
                            {
                                m_context_menu_workspace.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                        m_menu_item_open,
                                        m_menu_item_remove_from_disk,
                                        m_menu_item_remove_from_workspace,
                                        m_menu_item_rename});
                            }
                            break;
                        // An open document can be closed, removed or renamed but not opened again.
                        // A DocState other than CLOSED or OPEN leaves the menu empty.
                        case DocState.OPEN:
                            m_context_menu_workspace.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                        m_menu_item_close,
                                        m_menu_item_remove_from_disk,
                                        m_menu_item_remove_from_workspace,
                                        m_menu_item_rename});
                            break;
                    }
                }
                // e.Location is relative to the tree view, so the menu appears at the click point
                // or, from the Apps key, at the node's corner.
                m_context_menu_workspace.Show(m_tv_workspace, e.Location);
            }
        }

        /// <summary>
        /// Turns an enum member name into a title. It splits on '_', upper-cases the first letter
        /// of each word, lower-cases the rest and joins the words with single spaces. For example,
        /// NEGATIVE_TESTER becomes "Negative" + " " + "Tester". An empty segment, such as one
        /// produced by a doubled underscore, makes Substring(0, 1) throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string FormatModuleName(string module_name)
        {
            // Starts as null. Concatenating null with a string yields that string, so the first
            // word needs no special case.
            string formatted_name = null;
            String[] split_name = module_name.Split('_');
            for (int i = 0; i < split_name.Length; i++)
            {
                string word = split_name[i];
                word = word.Substring(0, 1).ToUpper() +
                       word.Substring(1).ToLower();
                formatted_name = formatted_name + word;

                // A space is added after every word except the last, so the result has no trailing
                // space.
                if (i < split_name.Length - 1)
                {
                    formatted_name = formatted_name + " ";
                }
            } 
            return (formatted_name);
        }

        /// <summary>
        /// Maps a status to an icon index. A closed document gets CLOSED, or HARDWARE_GONE when
        /// hardware, license or file is missing. An open document gets an icon for its working
        /// state. Any other combination returns -1.
        /// </summary>
        private int GetImageIndex(
                            WorkspaceStatus workspace_status)
        {
            int index = -1;

            ImageList.ImageCollection workspace_images = 
                m_tv_workspace.ImageList.Images;

            switch (workspace_status.DocState)
            {
                case DocState.CLOSED:
                    index = workspace_images.IndexOfKey(CLOSED);

                    //When Hardware ID or License are missing we set the 
                    //spcial image.
                    if (!IsHardwareOrLicenseAvailable(workspace_status))
                    {
                        index = workspace_images.IndexOfKey(HARDWARE_GONE);
                    }
                    break;
                case DocState.OPEN:
                    switch (workspace_status.DocWorkingState)
                    {
                        case DocWorkingState.IDLE:
                            index = workspace_images.IndexOfKey(OPEN);
                            break;
                        case DocWorkingState.STARTED:
                            index = workspace_images.IndexOfKey(OPEN_RUNNING);
                            break;
                        case DocWorkingState.STOPPED:
                            index = workspace_images.IndexOfKey(OPEN_STOPPED);
                            break;
                    }
                    break;
            }
            return index;
        }

        /// <summary>
        /// Runs three checks in order (hardware present except for scripts, license, then file on
        /// disk) and returns false at the first one that fails. For example, a closed script with
        /// no hardware and an existing file passes: the first check exempts scripts,
        /// CheckBoardLicense returns true for SCRIPT, and File.Exists succeeds. The disk check runs
        /// only when the first two pass.
        /// </summary>
        private bool IsHardwareOrLicenseAvailable(WorkspaceStatus workspace_status)
        {
            //Hardware ID missing.
            if (!workspace_status.HardwareAvailable && workspace_status.DocType != DocType.SCRIPT)
            {
                return false;
            }

            //License missing.
            if (!CheckBoardLicense(
                    workspace_status.HardwareInfo,
                    workspace_status.DocType))
            {
                return false;
            }

            //File missing.
            if (!File.Exists(workspace_status.Filename))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Depth-first search of nodes for a document node whose Tag equals status. On a match it
        /// selects that node and records it in m_previous_selected_tree_node. Nodes tagged with
        /// something other than WorkspaceStatus are searched recursively when they have children.
        /// </summary>
        private SelectedNodeState SelectWorkspaceStatus(
                                    TreeNodeCollection nodes,
                                    WorkspaceStatus status)
        {
            SelectedNodeState returnval = SelectedNodeState.ITEM_NOT_SELECTED;

            if (nodes == null)
            {
                throw new NullReferenceException
                    ("SelectWorkspaceStatus: Parameter 'nodes' " + 
                    (Language.IsGerman ? "ist" : "is") + " NULL.");
            }

            // A null status clears the selection without searching.
            if (status == null)
            {
                m_tv_workspace.SelectedNode = null;
                return SelectedNodeState.ITEM_NOT_SELECTED;
            }

            // The loop goes on after a match, so if several nodes equal status, the last one found
            // ends up selected.
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is WorkspaceStatus)
                {
                    if (((WorkspaceStatus)node.Tag).Equals(status))
                    {
                        m_tv_workspace.SelectedNode = node;
                        m_previous_selected_tree_node = node;
                        returnval = SelectedNodeState.ITEM_SELECTED;
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (node.Nodes.Count > 0)
                {
                    returnval = SelectWorkspaceStatus(node.Nodes, status);
                    if (returnval == SelectedNodeState.ITEM_STARTED)
                    {
                        return returnval;
                    }
                }
            }
            return returnval;
        }

        /// <summary>
        /// Replaces the list and rebuilds everything. InitWorkspaceTreeview clears the tree, so old
        /// nodes and the selection are dropped, and then each status is added under the folder
        /// matching its DocType. The folder skeleton must exist before the loop, because documents
        /// are attached to those folder nodes.
        /// </summary>
        private void SetConfiguration(WorkspaceStatusList configuration)
        {
            //Documentconfiguration.
            m_configuration = configuration;

            //MasteNode.
            InitWorkspaceTreeview();
            
            // After the entire Workspacetree has been expanded and loaded, 
            // add children.
            foreach (WorkspaceStatus current
                     in configuration)
            {
                foreach (TreeNode folder_node in m_tv_workspace.Nodes[0].Nodes)
                {
                    if (current.DocType == (DocType)folder_node.Tag)
                    {
                        AddNewDocNode(current, folder_node);
                    }
                }
            }
        }

        /// <summary>
        /// First tooltip line: the board type name and the serial number as at least four
        /// upper-case hex digits. For example, serial 4660 gives [0x1234].
        /// </summary>
        private string ShowBoardInfo(HardwareInfo hardware_info)
        {
            String board_type = HardwareInfo.GetBoardTypeAsString(
                hardware_info.BoardType);
            return String.Format("{0} [0x{1:X4}]\r\n", 
                                  board_type, 
                                  hardware_info.SerialNumber);            
        }

        /// <summary>
        /// Two lines with the file name and its directory; a null filename adds nothing.
        /// </summary>
        private string ShowFileInfo(string filename)
        {
            if (filename == null)
            {
                return String.Empty;
            }

            return String.Format("File: {0}\r\n" + "Path: {1}\r\n",
                                 Path.GetFileName(filename), 
                                 Path.GetDirectoryName(filename));
        }

        /// <summary>
        /// A loopback interface adds no line. For any other address, Dns.GetHostEntry runs
        /// synchronously on each call, so building a tooltip waits for the lookup. The line shows
        /// the host name, the first resolved address and the port from the hardware info.
        /// </summary>
        private string ShowRemoteInfo(HardwareInfo hardware_info)
        {
            if (IPAddress.IsLoopback(hardware_info.IpAddress))
            {
                return "";
            }
            else
            {
                IPHostEntry host_entry = 
                    Dns.GetHostEntry(hardware_info.IpAddress);
                return String.Format("Host: {0} ({1}/{2})\r\n", 
                                     host_entry.HostName, 
                                     host_entry.AddressList[0],
                                     hardware_info.IpPort);
            }
        }

        /// <summary>
        /// Lists the six service contract fields on indented lines, each text chosen by
        /// GetServiceContractString. With a demo license all six read "Demo license", whatever
        /// their dates.
        /// </summary>
        private string ShowServiceContractInfo(HardwareInfo hardware_info)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendFormat("      Master: {0}", 
                            GetServiceContractString(
                                hardware_info.ServiceContract.Master,
                                hardware_info.DemoLicense));
            sb.AppendLine();
            sb.AppendFormat("      Master High-Speed: {0}",
                            GetServiceContractString(
                                hardware_info.ServiceContract.MasterHs,
                                hardware_info.DemoLicense));
            sb.AppendLine();
            sb.AppendFormat("      Tracer: {0}",
                            GetServiceContractString(
                                hardware_info.ServiceContract.Tracer,
                                hardware_info.DemoLicense));
            sb.AppendLine();
            sb.AppendFormat("      ADC: {0}", 
                            GetServiceContractString(
                                hardware_info.ServiceContract.Adc,
                                hardware_info.DemoLicense));
            sb.AppendLine();
            sb.AppendFormat("      Negative Tester: {0}",
                            GetServiceContractString(
                                hardware_info.ServiceContract.NegativeTester,
                                hardware_info.DemoLicense));
            sb.AppendLine();
            sb.AppendFormat("      Labview: {0}",
                            GetServiceContractString(
                                hardware_info.ServiceContract.Labview,
                                hardware_info.DemoLicense));
            sb.AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// The demo flag takes precedence. Otherwise ServiceContracts decides between Unlimited and
        /// Inactive, and any other date counts as Active.
        /// </summary>
        private string GetServiceContractString(DateTime months,
                                                Boolean demo_license)
        {
            if (demo_license)
            {
                return "Demo license";
            }
            if (ServiceContracts.IsUnlimited(months))
            {
                return "Unlimited";
            }
            else if (ServiceContracts.IsNotAvailable(months))
            {
                return "Inactive";
            }
            else
            {
                return "Active";
            }
        }

        /// <summary>
        /// Builds the tooltip from the node's status in three cases. Reachable hardware gives
        /// board, file and remote host, then contract info or a missing-license note, plus a
        /// missing-file note when the document is closed. Known but unreachable hardware gives
        /// board and file, plus a missing-hardware note except for scripts. No hardware info gives
        /// the file, plus a missing-file note when closed. The tree shows the text because
        /// ShowNodeToolTips is enabled in InitializeComponent.
        /// </summary>
        private void UpdateNodeTooltip(TreeNode node)
        {
            if (node == null)
            {
                throw new NullReferenceException(
                 "UpdateNodeTooltip: Parameter 'node' " + (Language.IsGerman ? "ist" : "is") + " NULL.");
            }
            StringBuilder msg = new StringBuilder();
            // The Tag must be a WorkspaceStatus or null; a folder's DocType tag would fail this
            // cast.
            WorkspaceStatus status_data = 
                (WorkspaceStatus)node.Tag;
            // A document node without a status gets a fixed placeholder text and no file or
            // hardware lines.
            if (status_data == null)
            {
                node.ToolTipText = "No information available";
                return;
            }

            if (status_data.HardwareInfo != null)
            {
                if (status_data.HardwareAvailable)
                {
                    msg.Append(ShowBoardInfo(status_data.HardwareInfo));
                    msg.Append(ShowFileInfo(status_data.Filename));
                    msg.Append(ShowRemoteInfo(status_data.HardwareInfo));
                    // Contract details appear only when the board is licensed for this document
                    // type; otherwise the license note replaces them.
                    if (CheckBoardLicense(status_data.HardwareInfo,
                            status_data.DocType))
                    {
                        msg.Append(ShowServiceContractInfo(status_data.HardwareInfo));
                    }
                    else
                    {
                        if (Language.IsGerman)
                        {
                            msg.Append(MISSING_LICENSE_DE);
                        }
                        else
                        {
                            msg.Append(MISSING_LICENSE_EN);
                        }
                    }
                    // The file's existence is checked only for closed documents; the tooltip of an
                    // open document never gets the missing-file note.
                    if (status_data.DocState == DocState.CLOSED)
                    {
                        if (!File.Exists(status_data.Filename))
                        {
                            if (Language.IsGerman)
                            {
                                msg.Append(MISSING_FILE_DE);
                            }
                            else
                            {
                                msg.Append(MISSING_FILE_EN);
                            }
                        }
                    }
                }
                else
                {
                    msg.Append(ShowBoardInfo(status_data.HardwareInfo));
                    msg.Append(ShowFileInfo(status_data.Filename));
                    if (status_data.DocType != DocType.SCRIPT)
                    {
                        if (Language.IsGerman)
                        {
                            msg.Append(MISSING_HARDWARE_DE);
                        }
                        else
                        {
                            msg.Append(MISSING_HARDWARE_EN);
                        }
                    }
                }
            }
            else
            {
                msg.Append(ShowFileInfo(status_data.Filename));
                if (status_data.DocState == DocState.CLOSED)
                {
                    if (!File.Exists(status_data.Filename))
                    {
                        if (Language.IsGerman)
                        {
                            msg.Append(MISSING_FILE_DE);
                        }
                        else
                        {
                            msg.Append(MISSING_FILE_EN);
                        }
                    }
                }
            }
            node.ToolTipText = msg.ToString();
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised after a document rename in the tree. A handler can set CancelRename to reject it,
        /// and this control then reverts the name.
        /// </summary>
        public event EventHandler<WorkspaceEventArgs> ConfigurationChanged;
        /// <summary>
        /// Raised for Close, Remove from disk and Remove from workspace, with the action in
        /// CloseStatus. A handler can set CancelClose.
        /// </summary>
        public event EventHandler<WorkspaceCloseEventArgs> DocumentClose;
        /// <summary>
        /// Raised to open, reconnect or create a document. A handler can set CancelOpen.
        /// </summary>
        public event EventHandler<WorkspaceOpenEventArgs> DocumentOpen;

        /// <summary>
        /// Clone of a document's status taken in BeforeLabelEdit or on click, before any rename. It
        /// is passed as PreviousDocument, so handlers can compare old and new values even though
        /// the rename changes the live object.
        /// </summary>
        private WorkspaceStatus m_previous_document;
        /// <summary>
        /// Root label saved by BeforeLabelEdit before a workspace rename; it is used to build the
        /// Previous path in OnFilenameOnGuiChanged.
        /// </summary>
        private string m_previous_workspace_name;
        private bool m_filename_external_change;

        private System.Windows.Forms.TreeNode m_previous_selected_tree_node;

        /// <summary>
        /// With no subscriber it returns false, which AfterLabelEdit treats as a rejection and
        /// reverts the rename. With subscribers, the node's Tag is set to the changed status unless
        /// a handler cancels, and the result is true when the rename is accepted.
        /// </summary>
        protected bool OnConfigurationChanged(TreeNode node, WorkspaceStatus changed_document)
        {
            WorkspaceEventArgs e = new WorkspaceEventArgs();
            e.CancelRename = false;
            e.CurrentDocument = changed_document;
            e.PreviousDocument = m_previous_document;
            if (ConfigurationChanged != null)
            {
                ConfigurationChanged(this, e);
                if ((!e.CancelRename) && (node != null))
                {
                    node.Tag = changed_document;
                }
                return (!e.CancelRename);
            }
            return false;
        }

        public event EventHandler<WorkspaceNewEventArgs> WorkspaceNew;

        public event EventHandler<WorkspaceFilenameChangeEventArgs> 
            FilenameOnGuiChanged;

        /// <summary>
        /// Current comes from Filename, which already holds the new label because AfterLabelEdit
        /// set m_filename first. Previous joins the same path and extension with the name saved in
        /// BeforeLabelEdit. For example, renaming bench to rig in C:\ws with .xml gives Previous
        /// C:\ws\bench.xml and Current C:\ws\rig.xml. Without a subscriber it returns false and the
        /// rename is reverted.
        /// </summary>
        protected bool OnFilenameOnGuiChanged(TreeNode node)
        {
            WorkspaceFilenameChangeEventArgs e = 
                new WorkspaceFilenameChangeEventArgs();
            e.CancelRename = false;

            e.Current = Filename;
            e.Previous = Path.Combine(m_filepath, 
                                      m_previous_workspace_name + 
                                      m_fileextension);

            if (FilenameOnGuiChanged != null)
            {
                FilenameOnGuiChanged(this, e);
                return (!e.CancelRename);
            }
            return false;
        }

        private System.Windows.Forms.Timer m_file_check_timer;

        /// <summary>
        /// Acts only when the selected node is a document, not the root or a folder, and only when
        /// DocumentClose has subscribers. If a handler cancels, the node goes back to the OPEN
        /// icon; otherwise this method leaves the icon unchanged.
        /// </summary>
        protected void OnDocumentClose(
                            WorkspaceCloseEventArgs.CloseAction close_action)
        {
            System.Windows.Forms.TreeNode selected_node =
                    m_tv_workspace.SelectedNode;

            if ((selected_node != null) &&
                (selected_node.Parent != null) &&
                (!selected_node.Parent.Equals(m_node_workspace)))
            {
                WorkspaceStatus workspace_status =
                            (WorkspaceStatus)selected_node.Tag;

                if (DocumentClose != null)
                {
                    WorkspaceCloseEventArgs e =
                        new WorkspaceCloseEventArgs();

                    e.CurrentConfigEntry = workspace_status;
                    e.CloseStatus = close_action;
                    DocumentClose(this, e);

                    if (e.CancelClose)
                    {
                        selected_node.ImageIndex =
                            m_image_list_workspace.Images.
                                IndexOfKey(OPEN);
                        selected_node.SelectedImageIndex =
                            m_image_list_workspace.Images.
                                IndexOfKey(OPEN);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a DocumentOpen handler accepted. It acts on the selected document
        /// node, refuses documents that lack license, file or hardware unless the action is
        /// RECONNECT or the document is a script, and fills WindowType from the DocType.
        /// </summary>
        protected bool OnDocumentOpen(
                        WorkspaceOpenEventArgs.OpenAction open_action)
        {
            System.Windows.Forms.TreeNode selected_node =
                    m_tv_workspace.SelectedNode;

            if ((selected_node != null) &&
                (selected_node.Parent != null) &&
                (!selected_node.Parent.Equals(m_node_workspace)))
            {

                WorkspaceStatus workspace_status =
                            (WorkspaceStatus)selected_node.Tag;

                //Missing license or missing 'Anbindungsdatei ist mandatory before the doc can be open.
                //Missig 'Anbindungsdatei but open_action = reconnect allows to continue.
                if (!CheckBoardLicense(
                        workspace_status.HardwareInfo,
                        workspace_status.DocType) ||
                    !File.Exists(workspace_status.Filename) ||
                    !workspace_status.HardwareAvailable)

                {
                    // For example, a closed MASTER document whose interface is unplugged returns
                    // false here for OPEN. RECONNECT passes on and raises DocumentOpen.
                    if ((open_action != WorkspaceOpenEventArgs.OpenAction.RECONNECT)  && 
                        (workspace_status.DocType != DocType.SCRIPT))
                    {
                    return false;
                    }
                }
                
                if (workspace_status == null)
                {
                    return false;
                }

                // The event is raised for a closed document, or for any state when reconnecting.
                // Double-clicking an already open document therefore returns false.
                if ((workspace_status.DocState == DocState.CLOSED)
                    || (open_action == WorkspaceOpenEventArgs.OpenAction.RECONNECT))
                {
                    if (DocumentOpen != null)
                    {
                        WorkspaceOpenEventArgs e =
                            new WorkspaceOpenEventArgs();

                        e.CurrentConfigEntry = workspace_status;
                        e.OpenStatus = open_action;
                        // WindowType mirrors the DocType one to one. UNDEFINED leaves it at its
                        // default value.
                        switch (e.CurrentConfigEntry.DocType)
                        {
                            case brabevex.I2cStudio.DocType.MASTER:
                                e.WindowType = brabevex.I2cStudio.NewDocumentDialog.DisplayedFunctionWindowTypes.MASTER;
                                break;
                            case brabevex.I2cStudio.DocType.NEGATIVE_TESTER:
                                e.WindowType = brabevex.I2cStudio.NewDocumentDialog.DisplayedFunctionWindowTypes.NEGATIVE_TESTER;
                                break;
                            case brabevex.I2cStudio.DocType.SCRIPT:
                                e.WindowType = brabevex.I2cStudio.NewDocumentDialog.DisplayedFunctionWindowTypes.SCRIPT;
                                break;
                            case brabevex.I2cStudio.DocType.TRACER:
                                e.WindowType = brabevex.I2cStudio.NewDocumentDialog.DisplayedFunctionWindowTypes.TRACER;
                                break;
                        }

                        DocumentOpen(this, e);

                        // On cancel the node is shown closed again, and the method reports false.
                        if (e.CancelOpen)
                        {
                            selected_node.ImageIndex =
                                m_image_list_workspace.Images.
                                    IndexOfKey(CLOSED);
                            selected_node.SelectedImageIndex =
                                m_image_list_workspace.Images.
                                    IndexOfKey(CLOSED);
                        }
                        return (!e.CancelOpen);
                    }
                }
            }
            return false;
        }

        public event EventHandler SelectedWorkspaceStatusOnGuiChanged;

        /// <summary>
        /// Raised when a document node is clicked, and when a double click does not lead to an
        /// open.
        /// </summary>
        protected void OnSelectedWorkspaceStatusOnGuiChanged()
        {
            if (SelectedWorkspaceStatusOnGuiChanged != null)
            {
                SelectedWorkspaceStatusOnGuiChanged(this, System.EventArgs.Empty);
            }
        }

        //The handling of Copy & Paste event comes through this function.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles Ctrl+C and Ctrl+V for the selected node's label; every other key goes to the
            // base implementation.
            bool control = false;

            if (!(msg.Msg == WM_SYSKEYDOWN ||
                  msg.Msg == WM_KEYDOWN))
            {
                return true;
            }

            // control becomes true whenever Ctrl is held, also together with Shift or Alt.
            Keys key = (keyData);

            //CONTROL BUTTONS
            if ((((int)key & (int)Keys.Modifiers) & (int)Keys.Control) == (int)Keys.Control)
            {
                //CONTROL = TRUE
                control = true;
            }

            //KEY       = Keys.C
            //CONTROL   = TRUE                  
            if ((key & Keys.KeyCode) == Keys.C && control == true)
            {
                // Passing true to SetDataObject keeps the text on the clipboard after the
                // application exits. A node must be selected.
                Clipboard.SetDataObject(m_tv_workspace.SelectedNode.Text,true);
                return (true);
            }

            //KEY		=   Keys.V
            //CONTROL	=	TRUE
            if ((key & Keys.KeyCode) == Keys.V && control == true)
            {
                // Replaces the selected node's label with the clipboard text. Returning true marks
                // the key as handled, so the tree does not process it as well.
                m_tv_workspace.SelectedNode.Text = 
                    Clipboard.GetText();
                return (true);
            }

            //For anything else, let the base work the input.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Event/Delegate Implementations
        /// <summary>
        /// Plain close, as opposed to the two remove actions below, which send DELETE_DISK and
        /// DELETE_WORKSPACE.
        /// </summary>
        private void m_menu_item_close_Click(object sender, EventArgs e)
        {
            OnDocumentClose(WorkspaceCloseEventArgs.CloseAction.NONE);
        }

        /// <summary>
        /// On a folder the Tag is its DocType, so the new-document dialog is narrowed to that type.
        /// On the root the Tag is null and WorkspaceNew is raised instead. The context menu offers
        /// New only on the root and on folders, so the DocType cast never sees a document's
        /// WorkspaceStatus tag.
        /// </summary>
        private void m_menu_item_new_Click(object sender, EventArgs e)
        {
            NewDocumentDialog.DisplayedFunctionWindowTypes window_type =
                NewDocumentDialog.DisplayedFunctionWindowTypes.ALL;

            if (m_tv_workspace.SelectedNode.Tag != null)
            {
                switch ((DocType)m_tv_workspace.SelectedNode.Tag)
                {
                    case DocType.MASTER:
                        window_type =
                            NewDocumentDialog.DisplayedFunctionWindowTypes.MASTER;
                        break;
                    case DocType.NEGATIVE_TESTER:
                        window_type =
                            NewDocumentDialog.DisplayedFunctionWindowTypes.NEGATIVE_TESTER;
                        break;
                    case DocType.SCRIPT:
                        window_type =
                            NewDocumentDialog.DisplayedFunctionWindowTypes.SCRIPT;
                        break;
                    case DocType.TRACER:
                        window_type =
                            NewDocumentDialog.DisplayedFunctionWindowTypes.TRACER;
                        break;
                    case DocType.UNDEFINED:
                        window_type =
                            NewDocumentDialog.DisplayedFunctionWindowTypes.ALL;
                        break;
                }

                // A new document has no CurrentConfigEntry; handlers get only the NEW action and
                // the window type.
                if (DocumentOpen != null)
                {
                    WorkspaceOpenEventArgs wo_args =
                        new WorkspaceOpenEventArgs();

                    wo_args.CancelOpen = false;
                    wo_args.OpenStatus = WorkspaceOpenEventArgs.OpenAction.NEW;
                    wo_args.WindowType = window_type;

                    DocumentOpen(this, wo_args);
                }
            }
            else
            {
                // If no node is available, we create a new workspace.
                if (WorkspaceNew != null)
                {
                    WorkspaceNewEventArgs wn_args = new WorkspaceNewEventArgs();
                    wn_args.CancelNew = false;
                    WorkspaceNew(this, wn_args);
                }
            }
        }

        private void m_menu_item_open_Click(object sender, EventArgs e)
        {
            OnDocumentOpen(WorkspaceOpenEventArgs.
                        OpenAction.OPEN);
            return;
        }

        /// <summary>
        /// RECONNECT lets OnDocumentOpen go past missing license, file or hardware, and also raises
        /// the event for an already open document.
        /// </summary>
        private void m_menu_item_reconnect_Click(object sender, EventArgs e)
        {
            OnDocumentOpen(WorkspaceOpenEventArgs.
                        OpenAction.RECONNECT);
            return;
        }

        private void m_menu_item_remove_from_disk_Click(object sender, EventArgs e)
        {
            OnDocumentClose(WorkspaceCloseEventArgs.
                        CloseAction.DELETE_DISK);
        }

        private void m_menu_item_remove_from_workspace_Click(object sender, EventArgs e)
        {
            OnDocumentClose(WorkspaceCloseEventArgs.
                        CloseAction.DELETE_WORKSPACE);
        }

        /// <summary>
        /// Rename is allowed for the root and for documents; folders are excluded, which matches
        /// BeforeLabelEdit refusing folder edits. For the root, the Equals check short-circuits, so
        /// its null Parent is never used.
        /// </summary>
        private void m_menu_item_rename_Click(object sender, EventArgs e)
        {
            TreeNode selected_node = m_tv_workspace.SelectedNode;
            if (selected_node != null)
            {
                if (selected_node.Equals(m_node_workspace) || 
                    (!selected_node.Parent.Equals(m_node_workspace)))
                {
                    // BeginEdit throws unless LabelEdit is true, so label editing is switched on
                    // first when it is off.
                    if (m_tv_workspace.LabelEdit)
                    {
                        selected_node.BeginEdit();
                    }
                    else
                    {
                        m_tv_workspace.LabelEdit = true;
                        if (!selected_node.IsEditing)
                        {
                            selected_node.BeginEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-derives the icon and tooltip of every closed document from the hardware, license and
        /// file checks; open documents keep the icons set by other code. An icon is assigned only
        /// when it differs from the current one. The tooltip is rebuilt on every tick, and for
        /// remote hardware that includes a DNS lookup.
        /// </summary>
        private void m_file_check_timer_Tick(object sender, 
                                                 System.EventArgs e)
        {
            m_file_check_timer.Stop();

            foreach (TreeNode mode_folder in m_tv_workspace.Nodes[0].Nodes)
            {
                foreach (TreeNode doc_node in mode_folder.Nodes)
                {
                    // Nodes under a folder are documents, so their Tag is cast to WorkspaceStatus.
                    WorkspaceStatus workspace_status = 
                        (WorkspaceStatus)doc_node.Tag;
                    //Constraints only for closed documents necessary.
                    if (workspace_status.DocState == DocState.CLOSED)
                    {
                        if (!IsHardwareOrLicenseAvailable(workspace_status))
                        {
                            if (doc_node.ImageIndex != m_image_list_workspace.Images.IndexOfKey(HARDWARE_GONE))
                            {
                                doc_node.ImageIndex = m_image_list_workspace.Images.IndexOfKey(HARDWARE_GONE);
                            }
                            if (doc_node.SelectedImageIndex != m_image_list_workspace.Images.IndexOfKey(HARDWARE_GONE))
                            {
                                doc_node.SelectedImageIndex = m_image_list_workspace.Images.IndexOfKey(HARDWARE_GONE);
                            }                           
                        }
                        else
                        {
                            if (doc_node.ImageIndex != m_image_list_workspace.Images.IndexOfKey(CLOSED))
                            {
                                doc_node.ImageIndex = m_image_list_workspace.Images.IndexOfKey(CLOSED);
                            }
                            if (doc_node.SelectedImageIndex != m_image_list_workspace.Images.IndexOfKey(CLOSED))
                            {
                                doc_node.SelectedImageIndex = m_image_list_workspace.Images.IndexOfKey(CLOSED);
                            }                                                       
                        }
                        UpdateNodeTooltip(doc_node);
                    }
                }
            }

            m_file_check_timer.Start();
        }

        /// <summary>
        /// Switches to the closed-folder icon only for nodes that have children; empty folders keep
        /// their current icon. The root is handled the same way.
        /// </summary>
        private void m_tv_workspace_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            TreeNode folder_node = e.Node;

            if (folder_node.Nodes.Count > 0)
            {
                folder_node.ImageIndex = m_image_list_workspace.Images.IndexOfKey(FOLDER_CLOSED);
                folder_node.SelectedImageIndex = m_image_list_workspace.Images.IndexOfKey(FOLDER_CLOSED);
            }
        }

        /// <summary>
        /// Counterpart of AfterCollapse: nodes with children get the open-folder icon.
        /// </summary>
        private void m_tv_workspace_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode folder_node = e.Node;

            if (folder_node.Nodes.Count > 0)
            {
                folder_node.ImageIndex = m_image_list_workspace.Images.IndexOfKey(FOLDER_OPEN);
                folder_node.SelectedImageIndex = m_image_list_workspace.Images.IndexOfKey(FOLDER_OPEN);
            }
        }

        private void m_tv_workspace_AfterLabelEdit(object sender,
                                                   NodeLabelEditEventArgs e)
        {
            // e.Label is null when editing ends without a new text, so nothing is checked or
            // raised then.
            if (e.Label != null)
            {
                // Rejects an empty name or one containing a character that Windows forbids in file
                // names, and shows a warning listing those characters separated by spaces.
                char[] invalid_chars = { '\\', '/', ':', '>', '|', '*', '?', '<', '"' };
                if (e.Label.Length == 0 || e.Label.IndexOfAny(invalid_chars) != -1)
                {
                    e.CancelEdit = true;
                    string invalid_chars_antology = String.Empty;
                    foreach (Char c in invalid_chars)
                    {
                        invalid_chars_antology = invalid_chars_antology + c + " ";
                    }
                    string output;
                    if (Language.IsGerman)
                    {
                        output = "Ein Dateiname kann weder leer sein noch eines der folgenden Zeichen enthalten:\r\n {0}";
                    }
                    else
                    {
                        output = "A filename can neither be empty nor contain any of the following characters:\r\n {0}";
                    }
                    ExceptionHandling.HandleWarning(
                        String.Format(output, invalid_chars_antology),
                        ExceptionHandling.OutputMode.SHOW);
                }
                else
                {
                    //WorkspaceFilename
                    if (e.Node.Equals(m_node_workspace))
                    {
                        // For the root, m_filename takes the new label before
                        // OnFilenameOnGuiChanged, because Filename (the event's Current value) is
                        // built from it. On rejection it is restored from e.Node.Text, which still
                        // holds the old label while the edit is pending.
                        if (!m_filename_external_change)
                        {
                            m_filename = e.Label;
                            if (!OnFilenameOnGuiChanged(e.Node))
                            {
                                //Revert to previous.
                                e.CancelEdit = true;
                                m_filename = e.Node.Text;
                            }
                        }
                        else
                        {
                            e.CancelEdit = false;
                        }
                    }
                    //DocName
                    else
                    {
                        WorkspaceStatus workspace_status =
                            (WorkspaceStatus)e.Node.Tag;

                        //if workspace name did not change, there is no need to save the file.
                        //This prevents, that the file is saved, when double click on the node.
                        if (workspace_status != null)
                        {
                            if (workspace_status.Name == e.Label)
                            {
                                e.CancelEdit = true;
                                return;
                            }
                            else
                            {
                                // The name is changed on the live status before the event, so
                                // handlers and the tooltip see the new name. On rejection the
                                // saved name is restored and the tooltip rebuilt.
                                string temp_name = workspace_status.Name;
                                workspace_status.Name = e.Label;
                                UpdateNodeTooltip(e.Node);

                                if (!OnConfigurationChanged(e.Node,
                                                            workspace_status))
                                {
                                    //Revert to previous.
                                    e.CancelEdit = true;
                                    workspace_status.Name = temp_name;
                                    UpdateNodeTooltip(e.Node);
                                }
                                else
                                {
                                    e.CancelEdit = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void m_tv_workspace_AfterSelect(object sender, 
                                                TreeViewEventArgs e)
        {
            // Any change of selection clears the pending second-click state, so starting an edit
            // needs two clicks on the same node.
            m_node_preselected = false;
        }

        private void m_tv_workspace_BeforeLabelEdit(object sender,
                                                    NodeLabelEditEventArgs e)
        {
            // For the root, the label is saved for the Previous path of OnFilenameOnGuiChanged.
            // Folder edits are refused. For a document, its status is cloned so
            // ConfigurationChanged receives the values from before AfterLabelEdit changed the live
            // object.
            if (e.Node.Parent == null)
            {
                //To be used if the user wants to save the txt-file.
                m_previous_workspace_name = e.Node.Text;
            }
            else if (e.Node.Parent.Equals(m_node_workspace))
            {
                e.CancelEdit = true;
                return;
            }
            else
            {
                m_previous_document = null;
                if (e.Node.Tag is WorkspaceStatus)
                {
                    m_previous_document = (WorkspaceStatus)
                              ((WorkspaceStatus)e.Node.Tag).Clone();
                }
            }
        }

        private void m_tv_workspace_DoubleClick(object sender, System.EventArgs e)
        {
            // If the open does not happen (not a document, refused, or no subscriber), subscribers
            // are told about the selection instead.
            if (!OnDocumentOpen(WorkspaceOpenEventArgs.OpenAction.OPEN))
            {
                OnSelectedWorkspaceStatusOnGuiChanged();
            }           
        }

        private void m_tv_workspace_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode selected_node = null;

            // Click-to-rename for left clicks on non-root nodes. The first click selects the node
            // and arms m_node_preselected with editing off. A second click on the same node, with
            // no selection change in between to clear the flag, turns editing on and begins it.
            if (e.Button == MouseButtons.Left)
            {
                if ((selected_node = m_tv_workspace.GetNodeAt(e.X, e.Y)) != null)
                {
                    if (selected_node.Parent != null)
                    {
                        m_tv_workspace.SelectedNode = selected_node;

                        if (m_node_preselected)
                        {
                            m_tv_workspace.LabelEdit = true;
                            if (!selected_node.IsEditing)
                            {
                                selected_node.BeginEdit();
                            }
                        }
                        else
                        {
                            m_tv_workspace.LabelEdit = false;
                            m_node_preselected = true;
                        }
                    }
                }
                else
                {
                    selected_node = m_tv_workspace.SelectedNode;
                }
            }
        }

        /// <summary>
        /// Runs for any mouse button. It selects the node, snapshots its status for a later rename,
        /// shows the context menu on a right click, and notifies subscribers when the clicked node
        /// is a document.
        /// </summary>
        private void m_tv_workspace_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            m_tv_workspace.SelectedNode = e.Node;
            m_previous_document = null;
            if (e.Node.Tag is WorkspaceStatus)
            {
                m_previous_document = (WorkspaceStatus)
                                        ((WorkspaceStatus)e.Node.Tag).Clone();
            }
            if (e.Button == MouseButtons.Right)
            {
                CreateContextMenu(e);
            }
            if ((m_tv_workspace.SelectedNode.Parent != null) &&
                (!m_tv_workspace.SelectedNode.Parent.Equals(m_node_workspace)) &&
                (m_tv_workspace.SelectedNode.Tag is WorkspaceStatus))
            {
                OnSelectedWorkspaceStatusOnGuiChanged();
            }
            m_previous_selected_tree_node = e.Node;
        }

        private void m_tv_workspace_KeyDown(object sender, 
                                            System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys key_code = e.KeyData;

            // If the user has pressed the context menu button, display it.
            if (key_code == System.Windows.Forms.Keys.Apps)
            {
                System.Drawing.Point point = new System.Drawing.Point();
                point.X = m_tv_workspace.SelectedNode.Bounds.Right;
                point.Y = m_tv_workspace.SelectedNode.Bounds.Bottom;

                TreeNodeMouseClickEventArgs args = new TreeNodeMouseClickEventArgs(m_tv_workspace.SelectedNode, MouseButtons.Right, 1, point.X, point.Y);
                CreateContextMenu(args);

                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// The file check timer is created in the constructor, not added to components, so it is
        /// disposed here separately before the designer's components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_file_check_timer != null)
                {
                    this.m_file_check_timer.Dispose();
                    this.m_file_check_timer = null;
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView m_tv_workspace;
        private System.Windows.Forms.ContextMenuStrip m_context_menu_workspace;
        private System.Windows.Forms.ToolStripMenuItem m_menu_item_new;
        private System.Windows.Forms.ToolStripMenuItem m_menu_item_open;
        private System.Windows.Forms.ToolStripMenuItem m_menu_item_close;
        private System.Windows.Forms.ToolStripMenuItem m_menu_item_remove_from_disk;
        private System.Windows.Forms.ToolStripMenuItem m_menu_item_remove_from_workspace;
        private System.Windows.Forms.ToolStripMenuItem m_menu_item_rename;
        private System.Windows.Forms.ToolStripMenuItem m_menu_item_reconnect;
        private System.Windows.Forms.ImageList m_image_list_workspace;

        /// <summary>
        /// Designer-generated setup: texts and sizes come from the resource file through
        /// ApplyResources, and every tree and menu event is wired here to the handlers above. The
        /// context menu starts with all seven items, but CreateContextMenu clears it and adds a
        /// subset before each display.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(Workspace));
            this.m_tv_workspace = new System.Windows.Forms.TreeView();
            this.m_image_list_workspace = new System.Windows.Forms.ImageList(this.components);
            this.m_context_menu_workspace = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menu_item_new = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu_item_open = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu_item_close = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu_item_remove_from_disk = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu_item_remove_from_workspace = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu_item_rename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menu_item_reconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.m_context_menu_workspace.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tv_workspace
            // 
            resources.ApplyResources(this.m_tv_workspace, "m_tv_workspace");
            this.m_tv_workspace.HideSelection = false;
            this.m_tv_workspace.ImageList = this.m_image_list_workspace;
            this.m_tv_workspace.Name = "m_tv_workspace";
            this.m_tv_workspace.ShowNodeToolTips = true;
            this.m_tv_workspace.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_tv_workspace_BeforeLabelEdit);
            this.m_tv_workspace.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_tv_workspace_AfterLabelEdit);
            this.m_tv_workspace.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.m_tv_workspace_AfterCollapse);
            this.m_tv_workspace.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_tv_workspace_AfterExpand);
            this.m_tv_workspace.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tv_workspace_AfterSelect);
            this.m_tv_workspace.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_tv_workspace_NodeMouseClick);
            this.m_tv_workspace.DoubleClick += new System.EventHandler(this.m_tv_workspace_DoubleClick);
            this.m_tv_workspace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tv_workspace_KeyDown);
            this.m_tv_workspace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_tv_workspace_MouseDown);
            // 
            // m_image_list_workspace
            // 
            this.m_image_list_workspace.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.m_image_list_workspace, "m_image_list_workspace");
            this.m_image_list_workspace.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_context_menu_workspace
            // 
            resources.ApplyResources(this.m_context_menu_workspace, "m_context_menu_workspace");
            this.m_context_menu_workspace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.m_menu_item_new,
                this.m_menu_item_open,
                this.m_menu_item_close,
                this.m_menu_item_remove_from_disk,
                this.m_menu_item_remove_from_workspace,
                this.m_menu_item_rename,
                this.m_menu_item_reconnect});
            this.m_context_menu_workspace.Name = "m_context_menu_workspace";
            // 
            // m_menu_item_new
            // 
            resources.ApplyResources(this.m_menu_item_new, "m_menu_item_new");
            this.m_menu_item_new.Name = "m_menu_item_new";
            this.m_menu_item_new.Click += new System.EventHandler(this.m_menu_item_new_Click);
            // 
            // m_menu_item_open
            // 
            resources.ApplyResources(this.m_menu_item_open, "m_menu_item_open");
            this.m_menu_item_open.Name = "m_menu_item_open";
            this.m_menu_item_open.Click += new System.EventHandler(this.m_menu_item_open_Click);
            // 
            // m_menu_item_close
            // 
            resources.ApplyResources(this.m_menu_item_close, "m_menu_item_close");
            this.m_menu_item_close.Name = "m_menu_item_close";
            this.m_menu_item_close.Click += new System.EventHandler(this.m_menu_item_close_Click);
            // 
            // m_menu_item_remove_from_disk
            // 
            resources.ApplyResources(this.m_menu_item_remove_from_disk, "m_menu_item_remove_from_disk");
            this.m_menu_item_remove_from_disk.Name = "m_menu_item_remove_from_disk";
            this.m_menu_item_remove_from_disk.Click += new System.EventHandler(this.m_menu_item_remove_from_disk_Click);
            // 
            // m_menu_item_remove_from_workspace
            // 
            resources.ApplyResources(this.m_menu_item_remove_from_workspace, "m_menu_item_remove_from_workspace");
            this.m_menu_item_remove_from_workspace.Name = "m_menu_item_remove_from_workspace";
            this.m_menu_item_remove_from_workspace.Click += new System.EventHandler(this.m_menu_item_remove_from_workspace_Click);
            // 
            // m_menu_item_rename
            // 
            resources.ApplyResources(this.m_menu_item_rename, "m_menu_item_rename");
            this.m_menu_item_rename.Name = "m_menu_item_rename";
            this.m_menu_item_rename.Click += new System.EventHandler(this.m_menu_item_rename_Click);
            // 
            // m_menu_item_reconnect
            // 
            resources.ApplyResources(this.m_menu_item_reconnect, "m_menu_item_reconnect");
            this.m_menu_item_reconnect.Name = "m_menu_item_reconnect";
            this.m_menu_item_reconnect.Click += new System.EventHandler(this.m_menu_item_reconnect_Click);
            // 
            // Workspace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CloseButton = false;
            this.ControlBox = false;
            this.Controls.Add(this.m_tv_workspace);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float |
                             WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft |
                             WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight |
                             WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop |
                             WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Workspace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TabText = "";
            this.m_context_menu_workspace.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}

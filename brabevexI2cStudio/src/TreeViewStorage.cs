using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// TreeViewStorage has the task to save/load time rules into/from the tree view.
    /// </summary>
    public class TreeViewStorage
    {
        /// <summary>
        /// Image list keys. A node's icon is looked up by these strings, so they must match the
        /// keys in the list given through TreeViewIcons.
        /// </summary>
        private const string AND = "And";
        private const string OR = "Or";
        private const string XOR = "Xor";
        private const string FIND = "Find";
        
        /// <summary>
        /// Set through TreeViewIcons. SetTimeRuleNodes and the Set helpers look icons up in it, so
        /// it has to be assigned before rules are loaded.
        /// </summary>
        private ImageList.ImageCollection m_icon_list;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tree_view">TreeView object, that stores the rules.</param>
        public TreeViewStorage(TreeView tree_view)
        {
            if (tree_view == null) throw new System.NullReferenceException(
                    "TreeViewStorage: Parameter 'tree_view' is null.");

            m_tv = tree_view;
        }

        /// <summary>
        /// Write-only. The collection is kept by reference, so later changes to the image list are
        /// seen at lookup time.
        /// </summary>
        public ImageList.ImageCollection TreeViewIcons
        {
            set { m_icon_list = value; }
        }

        /// <summary>
        /// Method converts the simple tree nodes contained in the root node object into 
        /// TimeRuleNode objects, that get returned in a generic list.
        /// This method gets used when the XML document shall be saved.
        /// </summary>
        /// <param name="root_node">root node containing the tree nodes</param>
        /// <returns>generic list of TimeRuleNode objects</returns>
        public List<TimeRuleNode> GetTimeRules(TreeNode root_node)
        {
            // An empty list, not null, is returned when root_node has no children.
            List<TimeRuleNode> time_rule_nodes = new List<TimeRuleNode>();
            
            if (root_node.Nodes.Count > 0)
            {
                TimeRuleNode      time_rule_node;
                TreeNode          node;
                ConfigurationStorage configuration_node;

                // Each direct child of root_node is one time rule, and list order follows tree
                // order.
                for (int i = 0; i < root_node.Nodes.Count; i++)
                {
                    node = root_node.Nodes[i];
                    time_rule_node = new TimeRuleNode();
                    time_rule_node.NodeName = node.Text;
                    time_rule_node.NodeEnabled = node.Checked;
                    // The Tag of a time rule node is cast to ConfigurationStorage. A missing
                    // logic_operator entry falls back to AND.
                    time_rule_node.LogicOperator = ((ConfigurationStorage)node.Tag).GetValueWithDefault("logic_operator",
                   FindRuleBase.LogicOperatorType.AND);

                    if (node.Nodes.Count > 0)
                    {
                        // Children are sorted into two lists by TypeOfCreator. Children with no
                        // tag or another creator type are not saved. The mix of groups and single
                        // rules is not kept in order: on load, all FindRuleRootNodes come back
                        // before all FindRuleNodes.
                        foreach (TreeNode subnode in node.Nodes)
                        {
                            configuration_node = (ConfigurationStorage)subnode.Tag;

                            if (configuration_node != null)
                            {
                                if (configuration_node.TypeOfCreator == "FindRuleRootNode")
                                {
                                    time_rule_node.FindRuleRootNodes.Add(
                                            GetFindRuleRootNode(subnode));
                                }

                                if (configuration_node.TypeOfCreator == "FindRuleNode")
                                {
                                    time_rule_node.FindRuleNodes.Add(GetFindRuleNode(subnode));
                                }
                            }
                            
                        }
                    }
                    time_rule_nodes.Add(time_rule_node);
                }
            }
            return time_rule_nodes;
        }

        /// <summary>
        /// Method sets the simple tree nodes into the tree view.
        /// This method gets used when the XML document has been loaded.
        /// </summary>
        /// <param name="root_node">root node, where the other nodes will be added to</param>
        /// <param name="time_rule_nodes">generic list of ConfigurationStorage objects of the time rules</param>
        public void SetTimeRuleNodes(TreeNode root_node,
                List<ConfigurationStorage> time_rule_nodes)
        {
            // Thrown before anything is added, so root_node is left unchanged.
            if (time_rule_nodes == null) throw new System.NullReferenceException(
                    "SetTimeRuleNodes: Parameter 'time_rule_nodes' is null.");

            TimeRuleNode tr_node;
            TreeNode     time_rule_node, subnode;

            foreach (ConfigurationStorage rule_node in time_rule_nodes)
            {
                tr_node = new TimeRuleNode();
                // Configuration is assigned first. Name, enabled state and operator are then read
                // back from it.
                tr_node.Configuration = rule_node;
                time_rule_node          = new TreeNode();
                time_rule_node.Text     = tr_node.NodeName;
                time_rule_node.Checked  = tr_node.NodeEnabled;
                time_rule_node.Tag      = tr_node.Configuration;
                // Must come after Checked is set, because SetNodeIcons greys the text of unchecked
                // nodes.
                SetNodeIcons(time_rule_node, tr_node.LogicOperator);

                // Group nodes are added before single find rules, which matches how GetTimeRules
                // splits them.
                if (tr_node.FindRuleRootNodes.Count > 0)
                {
                    foreach (ConfigurationStorage node in tr_node.FindRuleRootNodes)
                    {
                        subnode = SetFindRuleRootNode(node);
                        
                        if (subnode != null)
                        {
                            time_rule_node.Nodes.Add(subnode);
                        }
                    }
                }

                if (tr_node.FindRuleNodes.Count > 0)
                {
                    foreach (ConfigurationStorage node in tr_node.FindRuleNodes)
                    {
                        subnode = SetFindRuleNode(node);

                        if (subnode != null)
                        {
                            time_rule_node.Nodes.Add(subnode);
                        }
                    }
                }
                root_node.Nodes.Add(time_rule_node);
            }
        }

        /// <summary>
        /// Convenience method
        /// Method stores the section of a find rule section node and returns it.
        /// </summary>
        /// <param name="subnode">TreeNode that contains the specific FindRuleNode</param>
        /// <returns>ConfigurationStorage object that contains the properties of a FindRuleNode</returns>
        private ConfigurationStorage GetFindRuleNode(TreeNode subnode)
        {
            // Name and enabled state are applied after Configuration, so the tree's current text
            // and check box are the last values written.
            FindRuleNode node = new FindRuleNode();
            node.Configuration = (ConfigurationStorage)subnode.Tag;
            node.NodeEnabled   = subnode.Checked;
            node.NodeName      = subnode.Text;
            
            return node.Configuration;
        }

        /// <summary>
        /// Convenience method
        /// Method returns a ConfigurationStorage object that contains all the properties of a 
        /// FindRuleRootNode. 
        /// </summary>
        /// <param name="node">TreeNode object that contains the specific FindRuleRootNode</param>
        private ConfigurationStorage GetFindRuleRootNode(TreeNode node)
        {
            ConfigurationStorage tag = (node.Tag as ConfigurationStorage);
            FindRuleRootNode     root_node = new FindRuleRootNode();

            // A tag created by a FindRuleRootNode is reused. Any other tag gets a fresh root node
            // built from the tree node's text and check state, with AND as its operator.
            if (tag.TypeOfCreator == "FindRuleRootNode")
            {
                root_node.Configuration = tag;
            }
            else
            {
                root_node.NodeEnabled   = node.Checked;
                root_node.NodeName      = node.Text;
                root_node.LogicOperator = FindRuleBase.LogicOperatorType.AND;
            }

            if (node.Nodes.Count > 0)
            {
                ConfigurationStorage subnode_tag = null;
                // Child lists are rebuilt from the tree's current children, so the saved entries
                // match the tree. With no child tree nodes, the lists stay as the configuration
                // holds them.
                root_node.FindRuleNodes.Clear();
                root_node.FindRuleRootNodes.Clear();

                foreach (TreeNode subnode in node.Nodes)
                {
                    subnode_tag = (subnode.Tag as ConfigurationStorage);

                    if (subnode_tag != null)
                    {
                        if (subnode_tag.TypeOfCreator == "FindRuleRootNode")
                        {
                            // The recursion follows nesting to any depth the tree has.
                            ConfigurationStorage subroot_node_config_store = GetFindRuleRootNode(subnode);
                            root_node.FindRuleRootNodes.Add(subroot_node_config_store);
                        }
                        
                        if (subnode_tag.TypeOfCreator == "FindRuleNode")
                        {
                            ConfigurationStorage subrule_node_config_store = GetFindRuleNode(subnode);
                            root_node.FindRuleNodes.Add(subrule_node_config_store);
                        }
                    }
                }
            }
            
            return root_node.Configuration;
        }

        /// <summary>
        /// Convenience method
        /// Method sets the section of a FindRuleNode and returns the filled TreeNode object.
        /// </summary>
        /// <param name="configuration">ConfigurationStorage object that contains the properties of a FindRuleNode</param>
        /// <returns>TreeNode object</returns>
        private TreeNode SetFindRuleNode(ConfigurationStorage configuration)
        {
            // Thrown rather than skipped, so a null entry aborts the load of the whole time rule
            // list.
            if (configuration == null) throw new NullReferenceException(
                    "SetFindRuleNode: Parameter 'configuration' is null.");

            FindRuleNode node     = new FindRuleNode();
            node.Configuration    = configuration;
            TreeNode rule_node    = new TreeNode();
            rule_node.Checked     = node.NodeEnabled;
            rule_node.Text        = node.NodeName;
            rule_node.Tag         = node.Configuration;
            // IndexOfKey returns -1 when FIND is not a key in the image list.
            rule_node.ImageIndex  = m_icon_list.IndexOfKey(FIND);
            rule_node.SelectedImageIndex = m_icon_list.IndexOfKey(FIND);
            
            // An unchecked rule is shown in light grey, and its check box stays the only stored
            // enabled flag.
            if (!rule_node.Checked)
            {
                rule_node.ForeColor = Color.LightGray;
            }
     
            return rule_node;
        }

        /// <summary>
        /// Convenience method
        /// Method sets the properties for a FindRuleRootNode.
        /// </summary>
        /// <param name="configuration">ConfigurationStorage object that contains the properties of a FindRuleRootNode</param>
        /// <returns>TreeNode object</returns>
        private TreeNode SetFindRuleRootNode(ConfigurationStorage configuration)
        {
            if (configuration == null) throw new System.NullReferenceException(
                    "SetFindRuleRootNode: Parameter 'configuration' is null.");

            // This mirrors GetFindRuleRootNode: nested groups are added first, then single rules,
            // each built recursively.
            FindRuleRootNode root_node = new FindRuleRootNode();
            root_node.Configuration   = configuration;
            TreeNode         node     = new TreeNode();
            node.Text                 = root_node.NodeName;
            node.Checked              = root_node.NodeEnabled;
            node.Tag                  = root_node.Configuration;

            SetNodeIcons(node, root_node.LogicOperator);

            if (root_node.FindRuleRootNodes.Count > 0)
            {
                foreach (ConfigurationStorage subroot_node in root_node.FindRuleRootNodes)
                {
                    node.Nodes.Add(SetFindRuleRootNode(subroot_node));
                }
            }

            if (root_node.FindRuleNodes.Count > 0)
            {
                foreach (ConfigurationStorage subrule_node in root_node.FindRuleNodes)
                {
                    node.Nodes.Add(SetFindRuleNode(subrule_node));
                }
            }
            
            return node; 
        }

        /// <summary>
        /// Only AND, OR and XOR get an icon. For any other operator, icon and colour are left
        /// untouched, so an unchecked node of that kind is not greyed.
        /// </summary>
        private void SetNodeIcons(TreeNode node, FindRuleBase.LogicOperatorType logic_operator)
        {
            string imagelist_key = string.Empty;
            
            switch (logic_operator)
            {
                case FindRuleBase.LogicOperatorType.AND :
                    imagelist_key = AND;
                    break;

                case FindRuleBase.LogicOperatorType.OR :
                    imagelist_key = OR;
                    break;

                case FindRuleBase.LogicOperatorType.XOR :
                    imagelist_key = XOR;
                    break;

                default :
                    break;
            }

            if (imagelist_key != string.Empty)
            {
                if (!node.Checked)
                {
                    node.ForeColor = Color.LightGray;
                }
                node.ImageIndex = m_icon_list.IndexOfKey(imagelist_key);
                node.SelectedImageIndex = m_icon_list.IndexOfKey(imagelist_key);
            }
        }
        
        private readonly TreeView m_tv;
    }
}

/*
 * Branch node of a find-rule tree: a logic operator, an enabled flag, a name, and two lists
 * holding the storages of child branch nodes and child leaf nodes. Each list is saved flat as a
 * count key plus one indexed key per entry. Loading reads the count, then passes each child
 * storage through a new node object of the matching type, so branch children load their own
 * children in turn and the whole subtree is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class FindRuleRootNode
    {
        private ConfigurationStorage m_configuration;

        public FindRuleRootNode()
        {
            m_configuration = new ConfigurationStorage("FindRuleRootNode", new Version(1, 0));
            NodeEnabled = true;
            LogicOperator = brabevex.I2cStudio.FindRuleBase.LogicOperatorType.AND;
            NodeName = string.Empty;
            // Both lists hold child storages, not node objects; edits made to a child's storage
            // after it is added show up in this node's saved form.
            FindRuleNodes = new List<ConfigurationStorage>();
            FindRuleRootNodes = new List<ConfigurationStorage>();
        }

        public ConfigurationStorage Configuration
        {
            get
            {
                return GetConfiguration();
            }
            set
            {
                SetConfiguration(value);
            }
        }

        public List<ConfigurationStorage> FindRuleNodes { get; set; }

        public List<ConfigurationStorage> FindRuleRootNodes { get; set; }

        public FindRuleBase.LogicOperatorType LogicOperator { get; set; }

        public bool NodeEnabled { get; set; }

        public string NodeName { get; set; }

        /**
         * Returns configuration of this object.
         * @return configuration storage
         */
        private ConfigurationStorage GetConfiguration()
        {
            // Keys are overwritten on every read; indexed keys left from an earlier, longer list
            // stay in the storage, but loading ignores them because it stops at the stored count.
            m_configuration.Values["logic_operator"] = LogicOperator;
            m_configuration.Values["node_enabled"] = NodeEnabled;
            // string Clone returns the same instance; NodeName must not be null or this line
            // throws.
            m_configuration.Values["node_name"] = NodeName.Clone();

            m_configuration.Values["num_of_find_rule_root_nodes"] = FindRuleRootNodes.Count;

            for (int i = 0; i < FindRuleRootNodes.Count; ++i)
            {
                // For example, two child branches produce "num_of_find_rule_root_nodes" = 2,
                // "find_rule_root_node_0" and "find_rule_root_node_1".
                m_configuration.Values[string.Format("find_rule_root_node_{0}", i)] = FindRuleRootNodes[i];
            }

            m_configuration.Values["num_of_find_rule_nodes"] = FindRuleNodes.Count;

            for (int i = 0; i < FindRuleNodes.Count; ++i)
            {
                m_configuration.Values[string.Format("find_rule_node_{0}", i)] = FindRuleNodes[i];
            }

            return m_configuration;
        }

        /**
         * Sets configuration of this object from configuration storage.
         * @param configuration configuration storage
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves the node and both child lists unchanged.
            if (configuration == null)
            {
                return;
            }

            LogicOperator = configuration.GetValueWithDefault<FindRuleBase.LogicOperatorType>("logic_operator", FindRuleBase.LogicOperatorType.AND);
            // Missing keys give disabled and "Default", unlike the constructor's enabled and empty
            // name.
            NodeEnabled = configuration.GetValueWithDefault<bool>("node_enabled", false);
            NodeName = configuration.GetValueWithDefault<string>("node_name", "Default");

            // Both lists are cleared before loading, so entries from an earlier configuration
            // never mix with the loaded ones.
            FindRuleRootNodes.Clear();
            // A missing count gives 0, so no children are loaded.
            int findRuleRootNodesNumber = configuration.GetValueWithDefault<int>("num_of_find_rule_root_nodes", 0);

            for (int i = 0; i < findRuleRootNodesNumber; ++i)
            {
                FindRuleRootNode node = new FindRuleRootNode();

                // The child loads its own subtree here; a missing entry leaves it at its
                // constructor defaults.
                node.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("find_rule_root_node_{0}", i), null);
                if( node.Configuration != null )
                {
                    // The list receives the child's own storage as refilled by its getter, not the
                    // storage that was read, so it holds values normalized through defaults.
                    FindRuleRootNodes.Add(node.Configuration);
                }
            }

            FindRuleNodes.Clear();
            int findRuleNodesNumber = configuration.GetValueWithDefault<int>("num_of_find_rule_nodes", 0);

            for (int i = 0; i < findRuleNodesNumber; ++i)
            {
                FindRuleNode node = new FindRuleNode();

                node.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("find_rule_node_{0}", i), null);

                if( node.Configuration != null)
                {
                    // Leaf children are normalized in the same way: the node's getter rewrites the
                    // rule storage, enabled flag and name into the node's own storage.
                    FindRuleNodes.Add(node.Configuration);
                }
            }
        }
    }
}

/*
 * Branch node for time rules, with the same shape and storage layout as a find-rule branch node: a
 * logic operator, an enabled flag, a name, and child lists of branch and leaf storages saved as
 * counts plus indexed keys. Children are loaded through the find-rule branch and leaf node types,
 * so each child storage is normalized and nested branches load their own subtrees. Only the
 * storage's name differs from the find-rule branch node.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class TimeRuleNode
    {
        private ConfigurationStorage m_configuration;

        public TimeRuleNode()
        {
            m_configuration = new ConfigurationStorage("TimeRuleNode", new Version(1, 0));
            LogicOperator = FindRuleBase.LogicOperatorType.AND;
            NodeEnabled = true;
            NodeName = string.Empty;
            FindRuleNodes = new List<ConfigurationStorage>();
            // Both lists hold child storages, not node objects; later edits to a child's storage
            // appear in this node's saved form.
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
            // stay in the storage but are skipped on load, which reads only up to the stored
            // count.
            m_configuration.Values["logic_operator"] = LogicOperator;
            m_configuration.Values["node_enabled"] = NodeEnabled;
            // string Clone returns the same instance; NodeName must not be null or this line
            // throws.
            m_configuration.Values["node_name"] = NodeName.Clone();

            m_configuration.Values["num_of_find_rule_root_nodes"] = FindRuleRootNodes.Count;

            for (int i = 0; i < FindRuleRootNodes.Count; ++i)
            {
                // For example, three child branches are saved as "num_of_find_rule_root_nodes" = 3
                // and "find_rule_root_node_0" through "find_rule_root_node_2".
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

            // Cleared first so that loaded children replace the current ones rather than adding to
            // them.
            FindRuleRootNodes.Clear();
            // A missing count gives 0, so the list stays empty.
            int findRuleRootNodesNumber = configuration.GetValueWithDefault<int>("num_of_find_rule_root_nodes", 0);

            for (int i = 0; i < findRuleRootNodesNumber; ++i)
            {
                // Children are loaded as find-rule branch nodes, not time-rule nodes, so they are
                // written back under the find-rule branch layout and defaults.
                FindRuleRootNode node = new FindRuleRootNode();

                node.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("find_rule_root_node_{0}", i), null);
                if (node.Configuration != null)
                {
                    // The list receives the child's own refilled storage, not the storage that was
                    // read.
                    FindRuleRootNodes.Add(node.Configuration);
                }
            }

            FindRuleNodes.Clear();
            int findRuleNodesNumber = configuration.GetValueWithDefault<int>("num_of_find_rule_nodes", 0);

            for (int i = 0; i < findRuleNodesNumber; ++i)
            {
                FindRuleNode node = new FindRuleNode();

                // A missing entry leaves the leaf at its constructor defaults: no rule
                // configuration, enabled, and an empty name.
                node.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("find_rule_node_{0}", i), null);

                if (node.Configuration != null)
                {
                    FindRuleNodes.Add(node.Configuration);
                }
            }
        }
    }
}

/*
 * One leaf in a find-rule tree: an enabled flag, a name and the configuration of the rule it
 * holds. The rule is kept as a nested storage, not as a rule object, and saving and loading copy
 * that storage reference as is.
 */
using System;

namespace brabevex.I2cStudio
{
    public class FindRuleNode
    {
        private ConfigurationStorage m_configuration;

        public FindRuleNode()
        {
            m_configuration = new ConfigurationStorage("FindRuleNode", new Version(1, 0));

            FindRuleConfig = null;
            // A new node is enabled with an empty name, but loading a storage that lacks these
            // keys gives disabled and "Default".
            NodeEnabled = true;
            NodeName = string.Empty;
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

        public ConfigurationStorage FindRuleConfig { get; set; }

        public bool NodeEnabled { get; set; }

        public string NodeName { get; set; }

        private ConfigurationStorage GetConfiguration()
        {
            // Stored by reference and may be null; the rule's own storage becomes a nested value.
            m_configuration.Values["find_rule_configuration"] = FindRuleConfig;
            m_configuration.Values["node_enabled"] = NodeEnabled;
            m_configuration.Values["node_name"] = NodeName;

            return m_configuration;
        }

        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves the node unchanged.
            if (configuration == null)
            {
                return;
            }

            // If the key is missing the rule configuration becomes null.
            FindRuleConfig = configuration.GetValueWithDefault<ConfigurationStorage>(
                "find_rule_configuration",
                null);

            NodeEnabled = configuration.GetValueWithDefault<bool>("node_enabled", false);
            NodeName = configuration.GetValueWithDefault<string>("node_name", "Default");
        }
    }
}

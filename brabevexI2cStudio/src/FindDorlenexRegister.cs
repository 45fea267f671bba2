/*
 * Search rule with a rule header, two byte lists, a direction, an id and a PEC setting. Only the
 * rule header is written to and read from configuration; the other members live only in memory and
 * are carried over by Clone.
 */
using System;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class FindDorlenexRegister : FindRuleBase, ICloneable
    {
        private ConfigurationStorage m_configuration;

        public FindDorlenexRegister()
            : base()
        {
            // RuleHeader is not created here, so it must be assigned before Configuration is read
            // or written.
            m_configuration = new ConfigurationStorage("FindDorlenexRegister", new Version(1, 0));
        }

        /**
         * Returns configuration of this FindDorlenexRegister.
         * @return configuration of this FindDorlenexRegister
         */
        private ConfigurationStorage GetConfiguration()
        {
            m_configuration.Values["rule_header"] = RuleHeader.Configuration;

            return m_configuration;
        }

        /**
         * Sets configuration of this FindDorlenexRegister from configuration storage.
         * @param configuration configuration of this FindDorlenexRegister
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                return;
            }

            // If "rule_header" is missing, the header reads an empty storage and falls back to
            // occurrence 1, hidden occurrence and an empty name.
            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                "rule_header",
                new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
        }

        public override ConfigurationStorage Configuration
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

        public override FindRuleHeader RuleHeader { get; set; }

        public ArrayListByte Data { get; set; }

        public ArrayListByte Data2nd { get; set; }

        public FindRuleDorlenexRegister.TxRx Direction { get; set; }

        public string Id { get; set; }

        public FindRuleDorlenexRegister.PecType Pec { get; set; }

        /// <summary>
        /// Clone is called on RuleHeader, Data, Data2nd and Id, so all four must be non-null; for
        /// Id, string Clone returns the same instance, which is harmless because strings are
        /// immutable.
        /// </summary>
        public object Clone()
        {
            return new FindDorlenexRegister
            {
                RuleHeader = ( FindRuleHeader )RuleHeader.Clone(),
                RuleType = RuleType,
                Data = ( ArrayListByte )Data.Clone(),
                Data2nd = ( ArrayListByte )Data2nd.Clone(),
                Direction = Direction,
                Id = ( string )Id.Clone(),
                Pec = Pec
            };
        }
    }
}

using System;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Rule that matches a bus address together with its acknowledge state.
    /// </summary>
    public class FindAddress : FindRuleBase, ICloneable
    {
        private ConfigurationStorage m_configuration;

        public FindAddress()
            : base()
        {
            m_configuration = new ConfigurationStorage("FindAddress", new Version(1, 0));
            // No address until one is assigned; a null address is stored as null and restored as
            // null.
            Address = null;
            Status = ByteStatus.ACK;
            RuleHeader = new FindRuleHeader();
        }

        public I2cAddress Address { get; set; }

        /**
         * Sets the configuration data.
         * @property Configuration
         */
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

        /**
         * Address acknowledge state search pattern.
         */
        public FindRuleBase.ByteStatus Status { get; set; }

        /**
         * Returns configuration of this object.
         * @return configuration storage
         */
        private ConfigurationStorage GetConfiguration()
        {
            m_configuration.Values["rule_header"] = RuleHeader.Configuration;
            // Stored as the enum value; SetConfiguration reads it back under the same key.
            m_configuration.Values["byte_status"] = Status;
            m_configuration.Values["i2c_address"] = Address;

            return m_configuration;
        }

        /**
         * Sets configuration of this object from configuration storage.
         * @param configuration configuration storage
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                return;
            }

            // A missing header entry gives an empty storage, so the header falls back to its own
            // defaults.
            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                "rule_header",
                new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));

            Status = configuration.GetValueWithDefault<FindRuleBase.ByteStatus>("byte_status", FindRuleBase.ByteStatus.ACK);

            Address = configuration.GetValueWithDefault<I2cAddress>( "i2c_address", null );
        }

        /// <summary>
        /// Address and RuleHeader are cloned through their own Clone; RuleHeader must be set before
        /// calling, and a null Address stays null.
        /// </summary>
        public object Clone()
        {
            return new FindAddress
            {
                Address = Address == null ? null : ( I2cAddress )Address.Clone(),
                RuleHeader = ( FindRuleHeader )RuleHeader.Clone(),
                RuleType = RuleType,
                Status = Status
            };
        }
    }
}

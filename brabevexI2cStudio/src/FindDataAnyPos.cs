/*
 * Search rule holding a data byte and a don't-care mask with no position, plus a rule header.
 * Configuration writes and reads "data", "dont_care_mask" and the nested "rule_header" storage,
 * and uses the same defaults as the positioned data rule: 0x00 for data and 0xff for the mask.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class FindDataAnyPos : FindRuleBase
    {
        /// <summary>
        /// Reused storage; each read of Configuration rewrites its keys and returns this same
        /// instance.
        /// </summary>
        private ConfigurationStorage m_configuration;

        public FindDataAnyPos()
            : base()
        {
            m_configuration = new ConfigurationStorage("FindDataAnyPos", new Version(1, 0));
            Data = 0;
            DontCareMask = 0xff;
            RuleHeader = new FindRuleHeader();
        }

        /**
         * Sets the configuration data.
         * @property Configuration
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /**
         * Data value search pattern.
         * @property Data
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte Data { get; set; }

        /**
         * Don't care masking for search pattern.
         * @property DontCareMask
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte DontCareMask { get; set; }

        /// <summary>
        /// Created in the constructor; reading or writing Configuration dereferences it, so it must
        /// not be null.
        /// </summary>
        public override FindRuleHeader RuleHeader { get; set; }

        /**
         * Returns configuration of this object.
         * @return configuration storage
         */
        private ConfigurationStorage GetConfiguration()
        {
            m_configuration.Values["data"] = Data;
            m_configuration.Values["dont_care_mask"] = DontCareMask;
            m_configuration.Values["rule_header"] = RuleHeader.Configuration;

            return m_configuration;
        }

        /**
         * Sets configuration of this object from configuration storage.
         * @param configuration configuration storage
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves all values unchanged.
            if (configuration == null)
            {
                return;
            }

            Data = configuration.GetValueWithDefault<byte>("data", 0x00);
            // Missing keys give the same values as the constructor, so loading an empty storage is
            // the same as a fresh rule.
            DontCareMask = configuration.GetValueWithDefault<byte>("dont_care_mask", 0xff);

            // If "rule_header" is missing, the header reads an empty storage and falls back to
            // occurrence 1, hidden occurrence and an empty name.
            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                "rule_header",
                new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
        }
    }
}

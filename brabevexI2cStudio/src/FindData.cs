/*
 * Search rule that pairs a data byte and a don't-care mask with a byte position in the message,
 * plus a rule header. Its configuration reads and writes these values under fixed keys, and the
 * header's own storage is nested under "rule_header".
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class FindData : FindRuleBase
    {
        /// <summary>
        /// Reused storage; each read of Configuration overwrites its keys and returns this same
        /// instance.
        /// </summary>
        private ConfigurationStorage m_configuration;

        public FindData()
            : base()
        {
            m_configuration = new ConfigurationStorage("FindData", new Version(1, 0));
            Data = 0;
            DontCareMask = 0xff;
            // A new rule starts at position 0, but a loaded configuration without "position" gives
            // 1, so the two defaults differ.
            Position = 0;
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

        /**
         * Byte position within the transmitted message.
         * @property Position
         */
        public int Position { get; set; }

        /// <summary>
        /// Created in the constructor; GetConfiguration dereferences it, so assigning null makes
        /// reading Configuration throw.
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
            m_configuration.Values["position"] = Position;
            // The header's storage is nested as a value, so the saved form is a tree of storages.
            m_configuration.Values["rule_header"] = RuleHeader.Configuration;

            return m_configuration;
        }

        /**
         * Sets configuration of this object from configuration storage.
         * @param configuration configuration storage
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves all current values in place.
            if (configuration == null)
            {
                return;
            }

            Data = configuration.GetValueWithDefault<byte>("data", 0x00);
            DontCareMask = configuration.GetValueWithDefault<byte>("dont_care_mask", 0xff);
            // Missing key yields 1, not the constructor's 0; for example, loading an empty storage
            // sets Data 0x00, DontCareMask 0xff and Position 1.
            Position = configuration.GetValueWithDefault<int>("position", 1);

            // Loaded into the existing header; if the key is missing, an empty header storage is
            // passed instead, so the header falls back to occurrence 1, hidden occurrence and an
            // empty name.
            RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                "rule_header",
                new ConfigurationStorage("FindRuleHeader", new Version(1, 0)));
        }
    }
}

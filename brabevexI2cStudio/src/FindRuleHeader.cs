/*
 * Header shared by every find rule: an occurrence count, whether that count is shown, and a rule
 * name. Configuration writes these values into the header's own storage and reads them back with
 * defaults, and Clone copies the three values into a fresh header.
 */
using System;

namespace brabevex.I2cStudio
{
    public class FindRuleHeader : ICloneable
    {
        private ConfigurationStorage m_configuration;

        public FindRuleHeader()
        {
            // Reused storage that GetConfiguration refills on each read.
            m_configuration = new ConfigurationStorage(this, new Version(1, 0));
            Occurrence = 1;
            OccurrenceVisible = false;
            Rulename = string.Empty;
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

        public int Occurrence { get; set; }

        public bool OccurrenceVisible { get; set; }

        public String Rulename { get; set; }

        private ConfigurationStorage GetConfiguration()
        {
            // SetOrAddValue is used here, while the rule classes assign through Values directly.
            if (m_configuration != null)
            {
                m_configuration.SetOrAddValue("occurrence", Occurrence);
                m_configuration.SetOrAddValue("occurrence_visible", OccurrenceVisible);
                // string Clone returns the same instance, so this stores the current name;
                // Rulename must not be null or this line throws.
                m_configuration.SetOrAddValue("rulename", Rulename.Clone());
            }

            return m_configuration;
        }

        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves the header unchanged.
            if (configuration == null)
            {
                return;
            }

            // Missing keys fall back to the constructor's own defaults, so an empty storage gives
            // occurrence 1, hidden occurrence and an empty name.
            Occurrence = configuration.GetValueWithDefault<int>("occurrence", 1);
            OccurrenceVisible = configuration.GetValueWithDefault<bool>("occurrence_visible", false);
            Rulename = configuration.GetValueWithDefault<string>("rulename", string.Empty);
        }

        /// <summary>
        /// The copy gets its own storage from the constructor, so reading the clone's Configuration
        /// does not touch the original's storage.
        /// </summary>
        public object Clone()
        {
            return new FindRuleHeader
            {
                Occurrence = Occurrence,
                OccurrenceVisible = OccurrenceVisible,
                Rulename = Rulename
            };
        }
    }
}

/*
 * Numeric range with a lower and an upper bound, saved under "range_min" and "range_max" and read
 * back with 0 as the default for each. Length is the difference between the bounds.
 */
using System;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class Range
    {
        /// <summary>
        /// Reused storage that each read of Configuration refills and returns.
        /// </summary>
        private ConfigurationStorage m_configuration;

        public Range()
        {
            m_configuration = new ConfigurationStorage("Range", new Version(1, 0));
            RangeMin = 0;
            RangeMax = 0;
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

        public double Length
        {
            get
            {
                // For example, min 2.5 and max 10 give 7.5; there is no ordering check, so max
                // below min gives a negative length.
                return RangeMax - RangeMin;
            }
        }

        public double RangeMin { get; set; }

        public double RangeMax { get; set; }

        /**
         * Returns configuration of this Range.
         * @return configuration of this Range
         */
        private ConfigurationStorage GetConfiguration()
        {
            m_configuration.Values["range_max"] = RangeMax;
            m_configuration.Values["range_min"] = RangeMin;

            return m_configuration;
        }

        /**
         * Sets configuration of this Range from configuration storage.
         * @param configuration configuration of this Range
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves both bounds unchanged.
            if (configuration == null)
            {
                return;
            }

            // Missing keys give 0, the same as the constructor, so an empty storage yields a
            // zero-length range.
            RangeMax = configuration.GetValueWithDefault<double>("range_max", 0);
            RangeMin = configuration.GetValueWithDefault<double>("range_min", 0);
        }
    }
}

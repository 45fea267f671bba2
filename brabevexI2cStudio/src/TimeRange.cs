/*
 * Holds a timestamp range and a time-value range as four unsigned values and saves each under its
 * own key. Loading reads all four with 0 as the default. The constructor instead sets both
 * timestamps to ulong.MaxValue, so a new object and one loaded from an empty storage hold
 * different values.
 */
using System;
using System.Linq;

namespace brabevex.I2cStudio
{
    public class TimeRange
    {
        private ConfigurationStorage m_configuration;

        public TimeRange()
        {
            // The storage is built with this object as its first argument, like the rule header
            // and unlike the classes that pass a name string.
            m_configuration = new ConfigurationStorage(this, new Version(1, 0));
            TimestampMin = ulong.MaxValue;
            // Only the timestamps start at ulong.MaxValue; TimeValueMin and TimeValueMax keep the
            // default 0 until they are set or loaded.
            TimestampMax = ulong.MaxValue;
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

        public ulong TimestampMin { get; set; }

        public ulong TimestampMax { get; set; }

        public ulong TimeValueMin { get; set; }

        public ulong TimeValueMax { get; set; }

        /**
         * Returns configuration of this TimeRange.
         * @return configuration of this TimeRange
         */
        private ConfigurationStorage GetConfiguration()
        {
            // All four values are written on each read, so a reloaded object matches the one that
            // was saved.
            m_configuration.Values["time_stamp_max"] = TimestampMax;
            m_configuration.Values["time_stamp_min"] = TimestampMin;
            m_configuration.Values["time_value_ns_max"] = TimeValueMax;
            m_configuration.Values["time_value_ns_min"] = TimeValueMin;

            return m_configuration;
        }

        /**
         * Sets configuration of this TimeRange from configuration storage.
         * @param configuration configuration of this TimeRange
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves all four values unchanged.
            if (configuration == null)
            {
                return;
            }

            // A missing key gives 0 rather than the constructor's ulong.MaxValue, so an absent
            // timestamp bound reads as 0.
            TimestampMax = configuration.GetValueWithDefault<ulong>("time_stamp_max", 0);
            TimestampMin = configuration.GetValueWithDefault<ulong>("time_stamp_min", 0);
            TimeValueMax = configuration.GetValueWithDefault<ulong>("time_value_ns_max", 0);
            TimeValueMin = configuration.GetValueWithDefault<ulong>("time_value_ns_min", 0);
        }
    }
}

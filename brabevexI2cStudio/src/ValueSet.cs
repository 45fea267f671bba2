using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// A named sub-range of a DORLENEX integer value, both bounds included.
    /// </summary>
    public class NamedValue
    {
        public NamedValue(string name, long value_minimum, long value_maximum)
        {
            Name = name;
            ValueMinimum = value_minimum;
            ValueMaximum = value_maximum;
        }

        public string Name { get; private set; }

        public long ValueMinimum { get; private set; }

        public long ValueMaximum { get; private set; }
    }

    /// <summary>
    /// The raw range of a DORLENEX integer value with its display scaling (the shown value is the
    /// raw value divided by Divider, with NeededDecimalPlaces decimals) and its named sub-ranges.
    /// </summary>
    public class ValueSet
    {
        private readonly List<NamedValue> m_named_values = new List<NamedValue>();

        public ValueSet(long value_minimum, long value_maximum, int needed_decimal_places, double divider)
        {
            ValueMinimum = value_minimum;
            ValueMaximum = value_maximum;
            NeededDecimalPlaces = needed_decimal_places;
            Divider = divider;
        }

        public long ValueMinimum { get; private set; }

        public long ValueMaximum { get; private set; }

        public int NeededDecimalPlaces { get; private set; }

        public double Divider { get; private set; }

        public void Add(NamedValue named_value)
        {
            m_named_values.Add(named_value);
        }

        public string[] GetNames()
        {
            return m_named_values.ConvertAll(named_value => named_value.Name).ToArray();
        }

        /// <summary>
        /// The first named sub-range that holds the value; null if none does.
        /// </summary>
        public int? GetIndexByValue(long value)
        {
            for (int i = 0; i < m_named_values.Count; i++)
            {
                if (value >= m_named_values[i].ValueMinimum && value <= m_named_values[i].ValueMaximum)
                {
                    return i;
                }
            }
            return null;
        }

        public long GetValueMaximum(int index)
        {
            return m_named_values[index].ValueMaximum;
        }

        public bool IsValueInRange(long value)
        {
            return value >= ValueMinimum && value <= ValueMaximum;
        }
    }
}

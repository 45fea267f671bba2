/*
 * Provides content-based equality for dictionaries, so two separate instances with the same
 * entries compare equal.
 */
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    class GenericContainerEquals
    {
        #region Dictionary

        /// <summary>
        /// True if both dictionaries are null, or hold the same keys with equal values.
        /// </summary>
        public static bool DictionaryEquals<T_KEY, T_VALUE>(Dictionary<T_KEY, T_VALUE> d1, Dictionary<T_KEY, T_VALUE> d2)
        {
            if ((d1 == null) || (d2 == null))
            {
                return (d1 == null) && (d2 == null);
            }
            // With equal counts, finding every key of d1 in d2 is enough when both use the same
            // key comparer. Lookups use d2's comparer.
            if (d1.Count != d2.Count)
            {
                return false;
            }

            foreach (KeyValuePair<T_KEY, T_VALUE> kp in d1)
            {
                T_VALUE val;
                // The static object.Equals treats two nulls as equal and otherwise calls the
                // value's own Equals override.
                if (!d2.TryGetValue(kp.Key, out val) || !Equals(kp.Value, val))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}

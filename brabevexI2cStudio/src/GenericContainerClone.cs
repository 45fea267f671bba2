/*
 * Produces new Dictionary and List instances whose elements are copied one by one. ICloneable
 * keys, values and items are copied through Clone, and struct ones by assignment.
 */
using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    class GenericContainerClone
    {
        #region Dictionary

        /// <summary>
        /// Clones every key and value. The copy uses the default equality comparer, not the
        /// source's, and Add throws if two cloned keys compare equal. A null dictionary or a null
        /// value makes the loop throw.
        /// </summary>
        public static Dictionary<T_KEY, T_VALUE> DictionaryClone<T_KEY, T_VALUE>(Dictionary<T_KEY, T_VALUE> d)
            where T_KEY : ICloneable
            where T_VALUE : ICloneable
        {
            Dictionary<T_KEY, T_VALUE> clone = new Dictionary<T_KEY, T_VALUE>();

            foreach (KeyValuePair<T_KEY, T_VALUE> kp in d)
            {
                // Cloned keys have to hash and compare like the originals, or lookups in the copy
                // will miss.
                T_KEY key = (T_KEY)kp.Key.Clone();
                T_VALUE val = (T_VALUE)kp.Value.Clone();

                clone.Add(key, val);
            }

            return clone;
        }

        public static Dictionary<T_KEY, T_VALUE> DictionaryCloneCS<T_KEY, T_VALUE>(Dictionary<T_KEY, T_VALUE> d)
            where T_KEY : ICloneable
            where T_VALUE : struct
        {
            Dictionary<T_KEY, T_VALUE> clone = new Dictionary<T_KEY, T_VALUE>();

            foreach (KeyValuePair<T_KEY, T_VALUE> kp in d)
            {
                T_KEY key = (T_KEY)kp.Key.Clone();
                // Struct values are copied by assignment, so any reference-type fields inside them
                // still point to the same objects.
                T_VALUE val = kp.Value;

                clone.Add(key, val);
            }

            return clone;
        }

        public static Dictionary<T_KEY, T_VALUE> DictionaryCloneSC<T_KEY, T_VALUE>(Dictionary<T_KEY, T_VALUE> d)
            where T_KEY : struct
            where T_VALUE : ICloneable
        {
            Dictionary<T_KEY, T_VALUE> clone = new Dictionary<T_KEY, T_VALUE>();

            foreach (KeyValuePair<T_KEY, T_VALUE> kp in d)
            {
                T_KEY key = kp.Key;
                T_VALUE val = (T_VALUE)kp.Value.Clone();

                clone.Add(key, val);
            }

            return clone;
        }

        /// <summary>
        /// Keys and values are both copied by assignment. Only the dictionary itself is new, and it
        /// uses the default comparer.
        /// </summary>
        public static Dictionary<T_KEY, T_VALUE> DictionaryCloneSS<T_KEY, T_VALUE>(Dictionary<T_KEY, T_VALUE> d)
            where T_KEY : struct
            where T_VALUE : struct
        {
            Dictionary<T_KEY, T_VALUE> clone = new Dictionary<T_KEY, T_VALUE>();

            foreach (KeyValuePair<T_KEY, T_VALUE> kp in d)
            {
                T_KEY key = kp.Key;
                T_VALUE val = kp.Value;

                clone.Add(key, val);
            }

            return clone;
        }

        #endregion

        #region List

        /// <summary>
        /// Clones each item in order. A null list or a null item throws.
        /// </summary>
        public static List<T> ListClone<T>(List<T> l) where T : ICloneable
        {
            List<T> clone = new List<T>();

            foreach (T obj in l)
            {
                clone.Add((T)obj.Clone());
            }

            return clone;
        }

        #endregion
    }
}

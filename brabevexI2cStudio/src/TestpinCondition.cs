/*
 * A serializable vector of expected testpin states (HIGH, LOW or DONTCARE) kept in
 * ConfigurationStorage's Values under the "Condition" key, so it is stored with the other
 * configuration entries. It can be built as all DONTCARE of a given length or from a list of
 * booleans. It is read and written per pin through the indexer and rendered as a letter string for
 * display.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Text;

namespace brabevex.I2cStudio
{
    [Serializable]
    public class TestpinCondition : ConfigurationStorage
    {
        private const string CONDITION = "Condition";

        public TestpinCondition(int vector_size)
            : base("TestpinCondition", new Version(1, 0))
        {
            Condition = new BitStateList();

            for (int i = 0; i < vector_size; i++)
            {
                Condition.Add(BitState.DONTCARE);
            }
        }

        /// <summary>
        /// Each element is unboxed to bool, so a non-bool entry throws InvalidCastException. True
        /// becomes HIGH and false LOW; this constructor never produces DONTCARE.
        /// </summary>
        public TestpinCondition(ArrayList bool_values)
            : base("TestpinCondition", new Version(1, 0))
        {
            Condition = new BitStateList();

            for (int i = 0; i < bool_values.Count; i++)
            {
                if ((bool) bool_values[i])
                {
                    Condition.Add(BitState.HIGH);
                }
                else
                {
                    Condition.Add(BitState.LOW);
                }
            }
        }

        /// <summary>
        /// Restores the stored values through the base class's serialization constructor.
        /// </summary>
        protected TestpinCondition(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Reads through GetValueWithDefault with a fresh empty list as the fallback.
        /// </summary>
        private BitStateList Condition
        {
            get { return GetValueWithDefault(CONDITION, new BitStateList()); }
            set { Values[CONDITION] = value; }
        }

        public int Count
        {
            get { return Condition.Count; }
        }

        /// <summary>
        /// One letter per pin in order; for example, HIGH, DONTCARE, LOW gives "HXL".
        /// </summary>
        public string DataAsString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (BitState bit in Condition)
                {
                    switch (bit)
                    {
                        case BitState.DONTCARE:
                            sb.Append('X');
                            break;
                        case BitState.HIGH:
                            sb.Append('H');
                            break;
                        case BitState.LOW:
                            sb.Append('L');
                            break;
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Reading past the end yields DONTCARE. Writing past the end first grows the vector: with
        /// 2 entries, setting index 4 copies both, appends three DONTCARE for indices 2 to 4,
        /// stores the new list and then sets index 4.
        /// </summary>
        public BitState this[int index]
        {
            get
            {
                if (index >= Condition.Count)
                {
                    return BitState.DONTCARE;
                }
                return Condition[index];
            }
            set
            {
                if (index >= Condition.Count)
                {
                    // vector must be extended
                    BitStateList vector = new BitStateList();

                    for (int i = 0; i < Condition.Count; i++)
                    {
                        vector.Add(Condition[i]);
                    }
                    for (int i = Condition.Count; i <= index; i++)
                    {
                        vector.Add(BitState.DONTCARE);
                    }

                    // The grown list is stored through the setter so the Values entry holds it
                    // before the element is assigned.
                    Condition = vector;
                }
                Condition[index] = value;
            }
        }
    }
}

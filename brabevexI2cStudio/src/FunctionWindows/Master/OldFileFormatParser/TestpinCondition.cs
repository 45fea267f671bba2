/*
 * Holds a serialized array of test-pin states and maps it to a list of BitState values for the
 * conversion code. Both the default constructor and a missing entry give an empty array, so the
 * list comes back empty and never null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
    [Serializable]
    class TestpinCondition : ISerializable
    {
        private TestPinState[] m_condition;

        public TestpinCondition()
        {
            m_condition = new TestPinState[0];
        }

        // The special constructor is used to deserialize values.
        protected TestpinCondition(SerializationInfo info, StreamingContext context)
        {
            // Reset the property value using the GetValue method.
            try { m_condition = (TestPinState[])info.GetValue("m_condition", typeof(TestPinState[])); } catch (SerializationException) { m_condition = new TestPinState[0]; }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new System.Exception("Not supported.");
        }

        /// <summary>
        /// Builds a new list on each read, with one BitState for each HIGH, LOW or DONTCARE entry,
        /// in order. Any other value matches no case and is skipped, so the list can be shorter
        /// than m_condition. For example, [LOW, HIGH] gives [LOW, HIGH].
        /// </summary>
        public List<BitState> ConfigAsNewFormat
        {
            get
            {
                List<BitState> list = new List<BitState>();
                for (int i = 0; i < m_condition.Length; i++)
                {
                    switch (m_condition[i])
                    {
                        case TestPinState.HIGH: { list.Add(BitState.HIGH); break; }
                        case TestPinState.LOW: { list.Add(BitState.LOW); break; }
                        case TestPinState.DONTCARE: { list.Add(BitState.DONTCARE); break; }
                    }
                }
                return list;
            }
        }
    }
}

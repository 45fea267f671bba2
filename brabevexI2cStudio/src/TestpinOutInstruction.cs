/*
 * Drives the board's output testpins to HIGH, LOW or DONTCARE definitions in a single step. It
 * reads the current output levels first, so pins beyond the definitions are written back with
 * their present level. The level written for each pin is recorded in TestpinValues.
 */
using System;
using sysArr = System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TestpinOutInstruction : IApiInstruction
    {
        public TestpinOutInstruction(BitStateList testpins)
        {
            // The definitions are cloned and stay fixed, while TestpinValues is the same list
            // object that was passed in and is overwritten on each execution.
            TestpinDefinitions = (BitStateList)testpins.Clone();
            m_output_array = new sysArr.List<bool>();
            TestpinValues = testpins;
            IsFinished = false;

            if (TestpinValues == null)
            {
                TestpinValues = new BitStateList();
            }
        }

        public BitStateList TestpinDefinitions { get; private set; }

        public BitStateList TestpinValues { get; private set; }

        public bool IsFinished { get; private set; }

        public ECommandExecutionState ExecuteInstruction(Board board)
        {
            m_output_array.Clear();

            // Only as many pins as both the hardware offers and the definitions cover are changed;
            // 4 hardware pins and 2 definitions change pins 0 and 1.
            int test_pins = board.HardwareInfoOfOpenBoard.TestpinsOut;

            if (test_pins > TestpinDefinitions.Count)
            {
                test_pins = TestpinDefinitions.Count;
            }

            // The read comes first so untouched pins keep their level when written back. The loop
            // below expects at least test_pins entries here.
            board.GetOutputTestpin(m_output_array);

            for (int i = 0; i < test_pins; i++)
            {
                switch (TestpinDefinitions[i])
                {
                    case BitState.HIGH:
                        TestpinValues[i] = BitState.HIGH;
                        m_output_array[i] = true;
                        break;
                    case BitState.LOW:
                        TestpinValues[i] = BitState.LOW;
                        m_output_array[i] = false;
                        break;
                    // A DONTCARE pin is driven low but recorded as DONTCARE.
                    case BitState.DONTCARE:
                        TestpinValues[i] = BitState.DONTCARE;
                        m_output_array[i] = false;
                        break;
                    default:
                        break;
                }
            }

            // Records the retained levels of the remaining pins that TestpinValues has entries
            // for.
            for (int i = test_pins; i < m_output_array.Count && i < TestpinValues.Count; i++)
            {
                if (m_output_array[i])
                {
                    TestpinValues[i] = BitState.HIGH;
                }
                else
                {
                    TestpinValues[i] = BitState.LOW;
                }
            }

            // When the board reports no output pins, nothing is written.
            if (m_output_array.Count > 0)
            {
                board.SetOutputTestpin(m_output_array);
            }

            IsFinished = true;
            return ECommandExecutionState.SUCCEEDED;
        }

        public void Reset()
        {
        }

        private readonly sysArr.List<bool> m_output_array;
    }
}

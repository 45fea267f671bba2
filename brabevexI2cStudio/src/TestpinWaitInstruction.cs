/*
 * Waits until the board's input testpins match an expected pattern of HIGH, LOW or DONTCARE pins,
 * optionally with a per-pin timeout. Each ExecuteInstruction call reads all inputs and compares
 * the whole pattern. Timed pins that still differ sleep in slices of at most 250 ms, then the
 * board is waited on. The call returns IN_PROGRESS until the pattern matches, or throws
 * TestpinTimeoutException when a pin's timeout runs out. Per-pin results stay available afterwards
 * through GetTestpinResultState and GetTestpinResultCount, and Reset clears the timers for another
 * run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TestpinWaitInstruction : IApiInstruction
    {
        /// <summary>
        /// One state shared by all pins. IsFinished treats every state other than VOID and BUSY as
        /// done.
        /// </summary>
        public enum InstructionState
        {
            VOID,
            BUSY,
            OK,
            TIMEOUT_OCCURRED,
            STOPPED
        }

        /// <summary>
        /// OK_ marks a checked pin at its expected level, DC_ a DONTCARE pin and ERR_ a checked pin
        /// at the other level. FillTestpinResultList sets which suffix each pin gets.
        /// </summary>
        public enum TestpinResult
        {
            OK_HI,
            OK_LO,
            DC_HI,
            DC_LO,
            ERR_HI,
            ERR_LO
        }

        /// <summary>
        /// The message carries the zero-based pin index, e.g. "Testpin 2: Timeout occurred".
        /// </summary>
        public class TestpinTimeoutException : Exception
        {
            private string m_message;
            private int m_testpin_number;

            public TestpinTimeoutException(int testpin_number, string message)
            {
                m_message = message;
                m_testpin_number = testpin_number;
            }

            public override string Message
            {
                get { return string.Format("Testpin {0}: {1}", m_testpin_number, m_message); }
            }
        }

        /// <summary>
        /// Each pin defaults to a 1 ms timeout that is disabled, so this constructor alone waits
        /// without limit. Reset runs before the other arrays exist and touches only TimerValue.
        /// </summary>
        public TestpinWaitInstruction(List<BitState> testpin_state)
        {
            TimerOut = new List<ulong>();
            TimerEnabled = new List<bool>();
            TimerValue = new List<ulong>();
            for (int i = 0; i < testpin_state.Count; i++)
            {
                TimerOut.Add(MINIMUM);
                TimerEnabled.Add(false);
                TimerValue.Add(0);
            }

            Reset();
            m_input_array = new List<bool>();
            m_testpin_result = new TestpinResult[testpin_state.Count];
            m_expected_states = new bool[testpin_state.Count];
            m_dont_care_pins = new bool[testpin_state.Count];

            for (int i = 0; i < testpin_state.Count; i++)
            {
                switch (testpin_state[i])
                {
                    case BitState.DONTCARE:
                        m_dont_care_pins[i] = true;
                        break;
                    case BitState.HIGH:
                        m_dont_care_pins[i] = false;
                        m_expected_states[i] = true;
                        break;
                    case BitState.LOW:
                        m_dont_care_pins[i] = false;
                        m_expected_states[i] = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The timeout lists are taken only when both have as many entries as testpin_state;
        /// otherwise the disabled defaults remain. TimerValue keeps its zeroed entries from the
        /// chained constructor.
        /// </summary>
        public TestpinWaitInstruction(List<BitState> testpin_state, List<bool> timeout_enabled, List<ulong> timeout)
            : this(testpin_state)
        {
            if (testpin_state.Count != timeout.Count)
            {
                return;
            }

            if (testpin_state.Count != timeout_enabled.Count)
            {
                return;
            }

            TimerOut = new List<ulong>();
            TimerEnabled = new List<bool>();
            for (int i = 0; i < testpin_state.Count; i++)
            {
                TimerEnabled.Add(timeout_enabled[i]);
                TimerOut.Add(timeout[i]);
            }
        }

        public List<bool> TimerEnabled { get; private set; }

        public List<ulong> TimerOut { get; private set; }

        public List<ulong> TimerValue { get; private set; }

        /// <summary>
        /// Reports the elapsed time of the pin with the largest timeout, taking the first one on a
        /// tie. For timeouts 500, 800, 800 it reports TimerValue[1]; with no pins it reports 0.
        /// </summary>
        public ulong TimeElapsed
        {
            get
            {
                ulong max = 0;
                int max_index = 0;

                for (int i = 0; i < TimerOut.Count; i++)
                {
                    if (max < TimerOut[i])
                    {
                        max = TimerOut[i];
                        max_index = i;
                    }
                }

                return TimerValue.Count > 0 ? TimerValue[max_index] : 0;
            }
        }

        /// <summary>
        /// Largest timeout over all pins, enabled or not, used as the progress maximum; 0 with no
        /// pins.
        /// </summary>
        public ulong TimerOutActive
        {
            get
            {
                ulong result = 0;

                foreach (ulong current_timer_out in TimerOut)
                {
                    if (result < current_timer_out)
                    {
                        result = current_timer_out;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// While VOID or BUSY, the pin loop re-checks the complete pattern for every input index.
        /// Once a check succeeds the state becomes OK and the remaining indices do nothing.
        /// </summary>
        public ECommandExecutionState ExecuteInstruction(Board board)
        {
            bool result_match = false;
            m_input_array.Clear();
            board.GetInputTestpin(m_input_array);

            for (int i = 0; i < m_input_array.Count; i++)
            {
                switch (m_instruction_state)
                {
                    case InstructionState.OK:
                        break;
                    case InstructionState.TIMEOUT_OCCURRED:
                        break;
                    case InstructionState.STOPPED:
                        break;
                    case InstructionState.VOID:
                        // On the first check a mismatch clears that pin's timer and moves to BUSY
                        // without sleeping, so timeout counting starts on the next call.
                        if (FillTestpinResultList(i, ref result_match))
                        {
                            m_instruction_state = InstructionState.OK;
                        }
                        else
                        {
                            TimerValue[i] = 0;
                            m_instruction_state = InstructionState.BUSY;
                        }
                        break;
                    case InstructionState.BUSY:
                        if (FillTestpinResultList(i, ref result_match))
                        {
                            m_instruction_state = InstructionState.OK;
                        }
                        else
                        {
                            // Only pins with an enabled timeout that do not yet match sleep here,
                            // so one call can sleep up to 250 ms for each such pin.
                            if (SleepAnotherPeriod(i, result_match))
                            {
                                m_instruction_state = InstructionState.TIMEOUT_OCCURRED;
                                // Leaving through the exception skips the board wait and the
                                // return; BasicApiCommand maps it to a TIMEOUT result that may
                                // continue.
                                throw new TestpinTimeoutException(i, "Timeout occurred");
                            }
                            else
                            {
                                m_instruction_state = InstructionState.BUSY;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // Called after every pass through the pins, including the pass that found a match.
            board.WaitForData(1000);

            switch (m_instruction_state)
            {
                case InstructionState.VOID:
                case InstructionState.BUSY:
                    return ECommandExecutionState.IN_PROGRESS;
                default:
                    return ECommandExecutionState.SUCCEEDED;
            }
        }

        /// <summary>
        /// Indices covered by the last comparison return its stored result. Higher indices, which
        /// the pattern does not define, are reported as DONTCARE from the last raw input reading.
        /// </summary>
        public TestpinResult GetTestpinResultState(int pin_index)
        {
            if (pin_index < m_testpin_result.Length)
            {
                return m_testpin_result[pin_index];
            }
            else
            {
                if (!m_input_array[pin_index])
                {
                    return TestpinResult.DC_LO;
                }
                else
                {
                    return TestpinResult.DC_HI;
                }
            }
        }

        /// <summary>
        /// The larger of the compared pin count and the pins read, so callers can list every input,
        /// including undefined ones.
        /// </summary>
        public int GetTestpinResultCount()
        {
            if (m_testpin_result.Length >= m_input_array.Count)
            {
                return m_testpin_result.Length;
            }
            else
            {
                return m_input_array.Count;
            }
        }

        public bool IsFinished
        {
            get
            {
                switch (m_instruction_state)
                {
                    case InstructionState.VOID:
                        return false;
                    case InstructionState.BUSY:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Clears elapsed times and returns to VOID; the last results and the expected pattern are
        /// kept.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < TimerValue.Count; i++)
            {
                TimerValue[i] = 0;
            }
            m_instruction_state = InstructionState.VOID;
        }

        /// <summary>
        /// Compares min(pins read, pins defined) pins, so 8 inputs and a 4-pin pattern compare pins
        /// 0 to 3. The result array is reallocated when that count changes. Returns true only when
        /// every checked pin is at its expected level. Sets result_match when the pin at index is a
        /// checked pin at its expected level; DONTCARE pins never fail the check and never set
        /// result_match.
        /// </summary>
        private bool FillTestpinResultList(int index, ref bool result_match)
        {
            bool return_value = true;

            result_match = false;

            int current_testcount = m_input_array.Count;
            if (current_testcount > m_expected_states.Length)
            {
                current_testcount = m_expected_states.Length;
            }

            if (m_testpin_result == null)
            {
                m_testpin_result = new TestpinResult[current_testcount];
            }
            else
            {
                if (m_testpin_result.Length != current_testcount)
                {
                    m_testpin_result = new TestpinResult[current_testcount];
                }
            }

            for (int i = 0; i < current_testcount; i++)
            {
                bool current_state = m_input_array[i];
                if (!m_dont_care_pins[i])
                {
                    // in this case we hat an expected result state
                    if (m_expected_states[i] == current_state)
                    {
                        m_testpin_result[i] = current_state ? TestpinResult.OK_HI : TestpinResult.OK_LO;
                        if (i == index)
                        {
                            result_match = true;
                        }
                    }
                    else
                    {
                        return_value = false;
                        m_testpin_result[i] = current_state ? TestpinResult.ERR_LO : TestpinResult.ERR_HI;
                    }
                }
                else
                {
                    m_testpin_result[i] = current_state ? TestpinResult.DC_HI : TestpinResult.DC_LO;
                }
            }

            return return_value;
        }

        /// <summary>
        /// Returns true once an enabled pin's elapsed time has reached its timeout. Otherwise it
        /// sleeps the remaining time or one PERIOD, whichever is shorter. With a 600 ms timeout,
        /// successive calls sleep 250, 250 and 100 ms, and the fourth call reports the timeout.
        /// </summary>
        private bool SleepAnotherPeriod(int index, bool result_match)
        {
            if (index >= TimerEnabled.Count || !TimerEnabled[index])
            {
                return false; // there is no timeout at all
            }

            if (result_match)
            {
                return false; // the timer is running but we had a match. So we have not timeout
            }

            if (TimerValue[index] >= TimerOut[index])
            {
                return true; // the timer is running and is elapsed
            }

            // now we sleep and increment the timervalue
            ulong sleep_time = TimerOut[index] - TimerValue[index];
            if (sleep_time > PERIOD)
            {
                sleep_time = PERIOD;
            }

            // The time is added before sleeping and counts only these sleeps, not the board wait
            // or the reads.
            TimerValue[index] += sleep_time;
            Thread.Sleep((int)sleep_time);

            return false;
        }

        /// <summary>
        /// MINIMUM is the default per-pin timeout in milliseconds, and PERIOD the longest single
        /// sleep.
        /// </summary>
        private const ulong MINIMUM = 1;
        private const ulong PERIOD = 250;
        private List<bool> m_input_array;
        private TestpinResult[] m_testpin_result;
        private InstructionState m_instruction_state;
        private bool[] m_expected_states;
        private bool[] m_dont_care_pins;
    }
}

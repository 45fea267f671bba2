/*
 * Holds the display data for one testpin-wait result: status icon, error text, execution counter,
 * and per-pin timer settings, timer readings and state icons. The constructor sets empty defaults
 * and then calls FetchDataFromApiCommand, which later refreshes the same objects from the
 * instruction. While a fetch rebuilds the per-pin lists, m_access_lock is true, and the per-pin
 * getters spin until it clears. Those getters then return the live list or array, which the next
 * fetch clears and refills in place.
 */
using System.Collections.Generic;


namespace brabevex.I2cStudio
{
    internal class MasterResultListItemTestpinWait : MasterResultListItem
    {
        private MasterResultViewController.EIconType m_status_icon;
        /// <summary>
        /// One icon per testpin, sized to the instruction's GetTestpinResultCount.
        /// </summary>
        private MasterResultViewController.EIconType[] m_testpin_states;
		/// <summary>
		/// m_timer_limit, m_timer_value and m_timer_enabled are parallel lists: index i in each
		/// describes testpin i.
		/// </summary>
		private List<string> m_timer_limit;
        private List<string> m_timer_value;
		private List<bool> m_timer_enabled;
        private string m_execution_counter;
        /// <summary>
        /// Volatile so that a getter spinning on another thread sees the fetch set and clear the
        /// flag.
        /// </summary>
        private volatile bool m_access_lock;
        private string m_error_message;

        /// <summary>
        /// Holds a single result entry for a testpin wait.
        /// </summary>
        /// <param name="command">the API command</param>
        public MasterResultListItemTestpinWait(BasicApiCommand command)
            : base(command)
        {
            m_access_lock = false;
            m_error_message = string.Empty;
            m_execution_counter = string.Empty;
            m_status_icon = MasterResultViewController.EIconType.NONE;
            m_testpin_states = new MasterResultViewController.EIconType[0];
			m_timer_enabled = new List<bool>();
			m_timer_limit = new List<string>();
            m_timer_value = new List<string>();
            // Filling the fields straight away means a new item shows the instruction's data
            // without waiting for the next refresh.
            FetchDataFromApiCommand(command);
        }

        public string ErrorMessage
        {
            get { return m_error_message; }
        }

        public string ExecutionCounter
        {
            get { return m_execution_counter; }
        }

        public MasterResultViewController.EIconType StatusIcon
        {
            get { return m_status_icon; }
        }

		/// <summary>
		/// Each per-pin getter busy-waits while a fetch is running, then hands out the list object
		/// itself.
		/// </summary>
		public List<bool> TimerEnabled
		{
			get
			{
				while (m_access_lock);
				return m_timer_enabled;
			}
		}

		public List<string> TimerLimit
		{
			get
			{
				while (m_access_lock);
				return m_timer_limit;
			}
		}

        public MasterResultViewController.EIconType[] TestpinStates
        {
            get
			{
				while (m_access_lock);
				return m_testpin_states;
			}
        }

		public List<string> TimerValue
		{
			get
			{
				while (m_access_lock);
				return m_timer_value;
			}
		}

        protected override void FetchDataFromApiCommand(BasicApiCommand command)
        {
            m_error_message = command.ResultListErrorMessage;
            m_execution_counter = command.LoopCount.ToString();
            m_status_icon = command.ResultIcon;

            TestpinWaitInstruction instruction = command.ApiMessage as TestpinWaitInstruction;
            if (instruction != null)
            {
                int testpin_cnt = instruction.GetTestpinResultCount();
                // The array is reallocated only when the pin count changes; otherwise it is
                // reused, so a slot the switch below skips keeps its earlier icon.
                if (m_testpin_states.Length != testpin_cnt)
                {
                    m_testpin_states = new MasterResultViewController.EIconType[testpin_cnt];
                }

				try
				{
					// Raised before the lists are cleared so that no getter returns them half
					// rebuilt.
					m_access_lock = true;
					m_timer_enabled.Clear();
					m_timer_limit.Clear();
					m_timer_value.Clear();
                    for (int i = 0; i < testpin_cnt; i++)
                    {
						// Pins the board reads beyond the defined ones have no timer.
						bool defined = i < instruction.TimerEnabled.Count;
						m_timer_enabled.Add(defined && instruction.TimerEnabled[i]);
						// Indexes TimerOut and TimerValue with the bound from TimerEnabled.Count,
						// so both need at least that many entries; e.g. TimerOut[i] of 250 gives
						// "250 ms", and a pin past the defined ones gives "0 ms".
						m_timer_limit.Add(string.Format("{0} ms", defined ? instruction.TimerOut[i] : 0));
						m_timer_value.Add(string.Format("{0} ms", defined ? instruction.TimerValue[i] : 0));
                        // Until the instruction has finished, every pin shows HI_DONTCARE as a
                        // placeholder.
                        if (instruction.IsFinished)
                        {
                            switch (instruction.GetTestpinResultState(i))
                            {
                                case TestpinWaitInstruction.TestpinResult.DC_HI:
                                    m_testpin_states[i] = MasterResultViewController.EIconType.HI_DONTCARE;
                                    break;
                                case TestpinWaitInstruction.TestpinResult.DC_LO:
                                    m_testpin_states[i] = MasterResultViewController.EIconType.LO_DONTCARE;
                                    break;
                                case TestpinWaitInstruction.TestpinResult.ERR_HI:
                                    m_testpin_states[i] = MasterResultViewController.EIconType.HI_ERR;
                                    break;
                                case TestpinWaitInstruction.TestpinResult.ERR_LO:
                                    m_testpin_states[i] = MasterResultViewController.EIconType.LO_ERR;
                                    break;
                                case TestpinWaitInstruction.TestpinResult.OK_HI:
                                    m_testpin_states[i] = MasterResultViewController.EIconType.HI_OK;
                                    break;
                                case TestpinWaitInstruction.TestpinResult.OK_LO:
                                    m_testpin_states[i] = MasterResultViewController.EIconType.LO_OK;
                                    break;
                                // A result not listed leaves the icon as it was: the default of a
                                // new array, or the icon from an earlier fetch.
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            m_testpin_states[i] = MasterResultViewController.EIconType.HI_DONTCARE;
                        }
                    }
				}
				finally
				{
					// Cleared in finally, so an exception during the rebuild cannot leave the
					// getters spinning forever.
					m_access_lock = false;
				}
            }
        }
    }
}

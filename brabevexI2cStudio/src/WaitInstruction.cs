namespace brabevex.I2cStudio
{	
	/// <summary>
	/// Waits until one of several testpin conditions matches or the timeout expires.
	/// </summary>
	public class WaitInstruction
	{
		# region member variables
		private TestpinCondition[] m_conditions;
		private ulong m_timeout;
		private TestpinCondition m_matched_condition;
		private bool[] m_matching_states;
		# endregion member variables

		public ulong Timeout
		{
			get { return m_timeout; }
		}

		public bool TestMatch(bool[] testpin_states)
		{
			// Conditions are tried in array order, and the first match wins. An empty array never
			// matches.
			for (int i = 0; i < m_conditions.Length; i++)
			{
				if (m_conditions[i].Match(testpin_states))
				{
					m_matched_condition = m_conditions[i];

					// keep a copy of the states that matched
					m_matching_states = new bool[testpin_states.Length];
					for (int pin = 0; pin < m_matching_states.Length; pin++)
					{
						m_matching_states[pin] = testpin_states[pin];
					}
					return true;
				}
			}
			return false;
		}

		public WaitInstruction(TestpinCondition[] trigger, ulong delay)
		{
			m_conditions = trigger;
			m_timeout = delay;
			m_matched_condition = null;
			m_matching_states = null;
		}
	}
}

using System.Collections;

namespace brabevex.I2cApi.DotNet
{
	// The tracer keeps its lists over the same span: when the trace list drops its oldest messages,
	// the testpin changes before them go too.
	public sealed partial class InputTestpinsMessageList
	{
		/// Removes the changes older than timestamp, and the groups left empty
		public void RemoveOlderThanTimestamp( ulong timestamp ) {
			for (int i = m_groups.Count - 1; i >= 0; i--) {
				ArrayList group = (ArrayList)m_groups[i];
				for (int j = group.Count - 1; j >= 0; j--) {
					if (((InputTestpinsMessage)group[j]).timestamp < timestamp) group.RemoveAt( j );
				}
				if (group.Count == 0) m_groups.RemoveAt( i );
			}
		}
	}
}

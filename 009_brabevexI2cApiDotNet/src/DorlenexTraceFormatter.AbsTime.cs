namespace brabevex.I2cApi.DotNet
{
	// The absolute time of a message with every unit written out, as the studio's message viewer
	// and exports show it in their "complete" time mode.
	public sealed partial class DorlenexTraceFormatter
	{
		/// <summary>
		/// Absolute time of the message with all units down to nanoseconds (e.g. "1 s 234 ms 567 us 0 ns").
		/// </summary>
		/// <param name="index">index of the message in the combined message list</param>
		/// <param name="abs_time_offset">raw timestamp of the start of the trace</param>
		/// <returns>absolute time of the message index, or an empty string if the timestamp is invalid</returns>
		public string GetAbsTimeComplete(int index, ulong abs_time_offset)
		{
			DorlenexTraceValueDataContainer item = m_msgs.GetItem(index);
			if ((abs_time_offset == ulong.MaxValue) || (item.start_timestamp == ulong.MaxValue))
				return "";
			return new ParsedTimestamp(item.start_timestamp - abs_time_offset, m_hwinfo.timestamp_timebase)
				.ToStringComplete(ParsedTimestamp.time_resolution.nanoseconds);
		}
	}
}

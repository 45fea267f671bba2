namespace brabevex.I2cApi.DotNet
{
	// What the studio's message viewer and exports use of the formatter besides the columns: the
	// number of messages, the absolute time with every unit written out ("complete" time mode),
	// and releasing the plug-in decoding when the viewer closes.
	public sealed partial class DorlenexTraceFormatter : System.IDisposable
	{
		/// <summary>
		/// Number of messages in the combined message list.
		/// </summary>
		public int Count
		{
			get { return m_msgs.Count; }
		}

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

		/// <summary>
		/// PEC status of a decoded value, from the registers of its message as for register
		/// messages: "ERR" if a checksum is wrong, else "NACK" if a PEC was not acknowledged, else
		/// "OK" if a PEC was checked, else "" (no PEC).
		/// </summary>
		private string GetValuePecStatus(DorlenexTraceValueDataContainer item)
		{
			bool nack = false, ok = false;
			if (item.parsed_registers != null)
			{
				foreach (object entry in item.parsed_registers)
				{
					DorlenexTraceRegisterData reg = entry as DorlenexTraceRegisterData;
					if (reg == null)
						continue;
					if (reg.pec == DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR)
						return "ERR";
					nack |= (reg.pec == DorlenexTraceRegisterData.Pec.PEC_NACK);
					ok |= (reg.pec == DorlenexTraceRegisterData.Pec.PEC_OK);
				}
			}
			return nack ? "NACK" : (ok ? "OK" : "");
		}

		/// <summary>
		/// Stops following the DORLENEX map and drops the formatted messages and the plug-in decoding.
		/// </summary>
		public void Dispose()
		{
			m_dorlenex_map.OnMappingChanged -= new DorlenexMap.EventHandler(DorlenexMapChangedHandler);
			ClearCache();
			m_plugin_manager = null;
			if (m_plugin_text != null)
			{
				m_plugin_text.Dispose();
				m_plugin_text = null;
			}
		}
	}
}

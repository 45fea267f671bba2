namespace brabevex.I2cApi.DotNet
{
	// The studio's tracer window releases its lists when it closes.
	public sealed partial class DorlenexTraceValueList : System.IDisposable
	{
		/// <summary>
		/// Stops following the DORLENEX map and drops the decoded messages.
		/// </summary>
		public void Dispose()
		{
			m_dorlenex_map.OnMappingChanged -= new DorlenexMap.EventHandler(DorlenexMapChangedHandler);
			m_cache.Clear();
			m_last_msg = null;
			m_last_msg_last_element_index = -1;
		}
	}
}

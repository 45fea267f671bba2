namespace brabevex.I2cApi.DotNet
{
	// The studio's tracer window releases its lists when it closes.
	public sealed partial class ParsedTracerMessageList : System.IDisposable
	{
		/// <summary>
		/// Drops the parsed messages.
		/// </summary>
		public void Dispose()
		{
			m_cache.Clear();
		}
	}
}

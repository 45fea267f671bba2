namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Summary description for TimeScaleMode.
	/// </summary>
	public enum TimeScaleMode
	{
		/// <summary>
		/// Classic labels absolute or relative timestamps; NewMode labels offsets from 0 at the
		/// view start in rounded units.
		/// </summary>
		Classic		= 0,
		NewMode		= 1
	}
}

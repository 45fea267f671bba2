namespace brabevex.I2cStudio.CommonControls
{
	/// <summary>
	/// Represents a delegate method which will be called 
	/// by the TimestampInput control (UI).
	/// </summary>
	public delegate void TimestampInputEventHandler( object sender, EventArgsTimestampInputValue e );
}

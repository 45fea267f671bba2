namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Represents a delegate method called by the CursorManager class.
	/// </summary>
	public delegate void CursorMoveEventHandler( object sender, EventArgsCursorMove e ); 
}

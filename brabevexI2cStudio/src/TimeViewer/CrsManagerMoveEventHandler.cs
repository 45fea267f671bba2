namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Represents a delegate method called by the CrsManager class.
	/// </summary>
	public delegate void CrsManagerMoveEventHandler( object sender, EventArgsCrsManagerMove e ); 
}

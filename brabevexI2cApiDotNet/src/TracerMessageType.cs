namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Message types of TracerMessage.
	/// </summary>
	public enum TracerMessageType 
	{
		MSG_FRAME_START,
		MSG_FRAME_STOP,
		MSG_FRAME_DATA,
		/// <summary>
		/// This type and SMB_POWER_ON, SMB_POWER_OFF and TRACER_RESTARTED start error events. All
		/// other types belong to transfers.
		/// </summary>
		MSG_I2C_PROTOCOL_ERROR,
		MSG_DATA_LOST,
		MSG_SMB_POWER_ON,
		MSG_SMB_POWER_OFF,
		MSG_TRACER_RESTARTED
	}
}

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Frame data confirmation types.
	/// </summary>
	public enum TracerMessageDataConfirmation
	{
		/// <summary>
		/// NONE means no acknowledge bit was recorded. ParseAddress10BitTx reports such addresses
		/// as NO_CONFIRMATION.
		/// </summary>
		DATA_CONFIRMATION_NONE,
		DATA_CONFIRMATION_ACK,
		DATA_CONFIRMATION_NACK
	}
}

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// All defined I2C analyzer models.
	/// </summary>
	public enum BoardType
	{
		TRACII_400,
		TRACII_XL,
		TRACII_XL2,
		CONNII,
		CONNII_MM,
		CONNII_MM2,
		DUMMY,
		NEGATIVE_TESTER,
		UNKNOWN
	}
}

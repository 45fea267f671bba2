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
		UNKNOWN,
		/// Models of the studio that this API has no driver for: no such board is ever listed
		XPCIe_Hyperdrive,
		USBIC2OPTO,
		USBIC2C,
		/// Models of another studio generation (named in its setup information) and boards of a
		/// remote scheduler as the new document dialog sorts them: no such board is ever listed
		DEMO_BOARD,
		TRACER_NIOS,
		MASTER1,
		MASTER1_GEN2,
		MASTER2,
		MASTER1_NEGATIVE,
		REMOTE
	}
}

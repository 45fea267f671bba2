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
		REMOTE,
		/// Models without message and idle times that the tracer views single out: no such board
		/// is ever listed
		TBSI3C4_MULTI_BUS_BOARD,
		TBSIANY_MULTI_BUS_BOARD,
		I2C_V_LOGG_PLUG__BOARD,
		I2C_V_WIRE_PLUG__BOARD,
		eBoardType_MODStickVh4_5,
		eBoardType_ModStickVh5,
		USB_APISTICK_LITE,
		USB_APISTICK_BASE,
		DORLENEX_ANALYSIS_BOARD,
		DORLENEX_SIMULATION_BOARD
	}
}

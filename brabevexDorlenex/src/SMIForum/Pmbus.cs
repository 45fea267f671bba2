using System;
using brabevex.I2cApi.DotNet;
using System.Collections.Generic;
namespace brabevex.Dorlenex.SMIForum
{	// BEGIN namespace brabevex.Dorlenex.SMIForum
////////////////////////////////////////////////////////////////////////////////
public class Pmbus
{	// BEGIN class 'Pmbus'
  //------------------------------------------------------------------------------
  // private fields

	private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
	/// <summary>
	/// This object carries every bus transfer for this instance.
	/// </summary>
	private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
	private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
	/// <summary>
	/// Indexed by slot. Each entry holds the pending write data for one command.
	/// </summary>
	private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
	/// <summary>
	/// Indexed by slot. For process-call slots the entry is the same object as in m_msgs_tx.
	/// </summary>
	private brabevex.I2cApi.DotNet.DorlenexMasterMessage  [] m_msgs_rx;

	/// <summary>
	/// When true, setters transfer at once. When false, they only mark their slot for Flush.
	/// </summary>
	private bool m_tx_auto_flush;
	/// <summary>
	/// One flag per slot, set when a write is buffered and cleared by Flush.
	/// </summary>
	private bool[] m_tx_flush_needed;

  //------------------------------------------------------------------------------
  public enum TypeAppProfileSupportProfile: byte
  {	// BEGIN enum TypeAppProfileSupportProfile
		NoApplicationProfilesSupported                         = 0, // = 0x00, "No Application Profiles Supported"
		ServerACDCPowerSupply                                  = 1, // = 0x01, "Server AC/DC Power Supply"
		DCDCConvertersForMicroprocessorPower                   = 2, // = 0x02, "DC-DC Converters for microprocessor power"
		DCDCConvertersForGeneralPurposeUse                     = 3, // = 0x03, "DC-DC Converters for general purpose use"
	}	// END enum TypeAppProfileSupportProfile

  //------------------------------------------------------------------------------
  public enum TypeBool: byte
  {	// BEGIN enum TypeBool
		True                                                   = 1, // = 0x01, ""
		False                                                  = 0, // = 0x00, ""
	}	// END enum TypeBool

  //------------------------------------------------------------------------------
  public enum TypeCapabilityAvsbus: byte
  {	// BEGIN enum TypeCapabilityAvsbus
		AVSBusNotSupported                                     = 0, // = 0x00, ""
		AVSBusSupported                                        = 1, // = 0x01, ""
	}	// END enum TypeCapabilityAvsbus

  //------------------------------------------------------------------------------
  public enum TypeCapabilityMaxSpeed: byte
  {	// BEGIN enum TypeCapabilityMaxSpeed
		Value_100KHz                                           = 0, // = 0x00, "100kHz"
		Value_400KHz                                           = 1, // = 0x01, "400kHz"
		Value_1MHz                                             = 2, // = 0x02, "1MHz max"
	}	// END enum TypeCapabilityMaxSpeed

  //------------------------------------------------------------------------------
  public enum TypeCapabilityNumericFormat: byte
  {	// BEGIN enum TypeCapabilityNumericFormat
		LINEAROrDIRECT                                         = 0, // = 0x00, ""
		IEEEHalfPrecisionFloatingPoint                         = 1, // = 0x01, ""
	}	// END enum TypeCapabilityNumericFormat

  //------------------------------------------------------------------------------
  public enum TypeCapabilityPec: byte
  {	// BEGIN enum TypeCapabilityPec
		NotSupported                                           = 0, // = 0x00, ""
		Supported                                              = 1, // = 0x01, ""
	}	// END enum TypeCapabilityPec

  //------------------------------------------------------------------------------
  public enum TypeCapabilitySmbalert: byte
  {	// BEGIN enum TypeCapabilitySmbalert
		Supported                                              = 1, // = 0x01, "SMBALERT pin is provided by the device"
		NotSupported                                           = 0, // = 0x00, ""
	}	// END enum TypeCapabilitySmbalert

  //------------------------------------------------------------------------------
  public enum TypeCoefficients: byte
  {	// BEGIN enum TypeCoefficients
		Read                                                   = 0, // = 0x00, ""
		Write                                                  = 1, // = 0x01, ""
	}	// END enum TypeCoefficients

  //------------------------------------------------------------------------------
  public enum TypeFanConfigCommanded: byte
  {	// BEGIN enum TypeFanConfigCommanded
		RPM                                                    = 1, // = 0x01, ""
		DutyCycle                                              = 0, // = 0x00, ""
	}	// END enum TypeFanConfigCommanded

  //------------------------------------------------------------------------------
  public enum TypeFanConfigInstalled: byte
  {	// BEGIN enum TypeFanConfigInstalled
		IsInstalled                                            = 1, // = 0x01, ""
		IsNotInstalled                                         = 0, // = 0x00, ""
	}	// END enum TypeFanConfigInstalled

  //------------------------------------------------------------------------------
  public enum TypeOnOffConfig0: byte
  {	// BEGIN enum TypeOnOffConfig0
		UseTurnOffDelay                                        = 0, // = 0x00, ""
		TurnOffAsFastAsPossible                                = 1, // = 0x01, ""
	}	// END enum TypeOnOffConfig0

  //------------------------------------------------------------------------------
  public enum TypeOnOffConfig1: byte
  {	// BEGIN enum TypeOnOffConfig1
		ActiveLow                                              = 0, // = 0x00, ""
		ActiveHigh                                             = 1, // = 0x01, ""
	}	// END enum TypeOnOffConfig1

  //------------------------------------------------------------------------------
  public enum TypeOnOffConfig2: byte
  {	// BEGIN enum TypeOnOffConfig2
		NotUsed                                                = 0, // = 0x00, ""
		Used                                                   = 1, // = 0x01, ""
	}	// END enum TypeOnOffConfig2

  //------------------------------------------------------------------------------
  public enum TypeOnOffConfig3: byte
  {	// BEGIN enum TypeOnOffConfig3
		NotUsed                                                = 0, // = 0x00, ""
		Used                                                   = 1, // = 0x01, ""
	}	// END enum TypeOnOffConfig3

  //------------------------------------------------------------------------------
  public enum TypeOnOffConfig4: byte
  {	// BEGIN enum TypeOnOffConfig4
		Immediately                                            = 0, // = 0x00, ""
		WaitForCONTROLPinAndOPERATIONCommand                   = 1, // = 0x01, ""
	}	// END enum TypeOnOffConfig4

  //------------------------------------------------------------------------------
  public enum TypeOperation: byte
  {	// BEGIN enum TypeOperation
		ImmediateOff                                           = 0,   // = 0x00, ""
		PowerDownSequencing                                    = 32,  // = 0x20, ""
		VOUTCOMMANDAVSBusTargetRailVoltageIsUpdatedUponTransfer = 64,  // = 0x40, ""
		VOUTMARGINLOWIgnoreFaultsWhenMargined                  = 74,  // = 0x4A, ""
		VOUTMARGINLOWActOnFaultsWhenMargined                   = 76,  // = 0x4C, ""
		VOUTMARGINHIGHIgnoreFaultsWhenMargined                 = 82,  // = 0x52, ""
		VOUTMARGINHIGHActOnFaultsWhenMargined                  = 84,  // = 0x54, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer         = 88,  // = 0x58, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer            = 89,  // = 0x59, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer__1      = 90,  // = 0x5A, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer__1         = 91,  // = 0x5B, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer__2      = 92,  // = 0x5C, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer__2         = 93,  // = 0x5D, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer__3      = 94,  // = 0x5E, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer__3         = 95,  // = 0x5F, ""
		VOUTCOMMANDAVSBusTargetRailVoltageIsUpdatedUponTransfer__1 = 96,  // = 0x60, ""
		VOUTMARGINLOWIgnoreFaultsWhenMargined__1               = 106, // = 0x6A, ""
		VOUTMARGINLOWActOnFaultsWhenMargined__1                = 108, // = 0x6C, ""
		VOUTMARGINHIGHIgnoreFaultsWhenMargined__1              = 114, // = 0x72, ""
		VOUTMARGINHIGHActOnFaultsWhenMargined__1               = 116, // = 0x74, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer__4      = 120, // = 0x78, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer__5      = 122, // = 0x7A, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer__6      = 124, // = 0x7C, ""
		AVSBusVOUTCOMMANDValueIsNotUpdatedUponTransfer__7      = 126, // = 0x7E, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer__4         = 121, // = 0x79, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer__5         = 123, // = 0x7B, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer__6         = 125, // = 0x7D, ""
		AVSBusVOUTCOMMANDValueIsUpdatedUponTransfer__7         = 127, // = 0x7F, ""
	}	// END enum TypeOperation

  //------------------------------------------------------------------------------
  public enum TypePage: byte
  {	// BEGIN enum TypePage
		AllOutputs                                             = 255, // = 0xFF, ""
	}	// END enum TypePage

  //------------------------------------------------------------------------------
  public enum TypePhase: byte
  {	// BEGIN enum TypePhase
		AllOutputs                                             = 255, // = 0xFF, ""
	}	// END enum TypePhase

  //------------------------------------------------------------------------------
  public enum TypePmbusRevision: byte
  {	// BEGIN enum TypePmbusRevision
		Value_1_0                                              = 0, // = 0x00, ""
		Value_1_1                                              = 1, // = 0x01, ""
		Value_1_2                                              = 2, // = 0x02, ""
		Value_1_3                                              = 3, // = 0x03, ""
	}	// END enum TypePmbusRevision

  //------------------------------------------------------------------------------
  public enum TypePowerMode: byte
  {	// BEGIN enum TypePowerMode
		MaximumEfficiency                                      = 0, // = 0x00, ""
		Reserved                                               = 1, // = 0x01, ""
		MaximumPower                                           = 3, // = 0x03, ""
		ManufacturerDefined                                    = 4, // = 0x04, ""
	}	// END enum TypePowerMode

  //------------------------------------------------------------------------------
  public enum TypeQueryFormat: byte
  {	// BEGIN enum TypeQueryFormat
		LinearDataFormat                                       = 0, // = 0x00, ""
		Value_16BitSignedNumber                                = 1, // = 0x01, ""
		IEEEHalfPrecisionFloatingPointNumber                   = 2, // = 0x02, ""
		DirectModeFormat                                       = 3, // = 0x03, ""
		Value_8BitUnsignedNumber                               = 4, // = 0x04, ""
		VIDModeFormat                                          = 5, // = 0x05, ""
		ManufacturerSpecificFormat                             = 6, // = 0x06, ""
		NotNumeric                                             = 7, // = 0x07, ""
	}	// END enum TypeQueryFormat

  //------------------------------------------------------------------------------
  public enum TypeQuerySupported: byte
  {	// BEGIN enum TypeQuerySupported
		Supported                                              = 1, // = 0x01, ""
		NotSupported                                           = 0, // = 0x00, ""
	}	// END enum TypeQuerySupported

  //------------------------------------------------------------------------------
  public enum TypeQuerySupportedRead: byte
  {	// BEGIN enum TypeQuerySupportedRead
		SupportedForRead                                       = 1, // = 0x01, ""
		NotSupportedForRead                                    = 0, // = 0x00, ""
	}	// END enum TypeQuerySupportedRead

  //------------------------------------------------------------------------------
  public enum TypeQuerySupportedWrite: byte
  {	// BEGIN enum TypeQuerySupportedWrite
		SupportedForWrite                                      = 1, // = 0x01, ""
		NotSupportedForWrite                                   = 0, // = 0x00, ""
	}	// END enum TypeQuerySupportedWrite

  //------------------------------------------------------------------------------
  public enum TypeReadKwhConfigFormat: byte
  {	// BEGIN enum TypeReadKwhConfigFormat
		Unsigned32BitInteger                                   = 0, // = 0x00, ""
		IEEESinglePrecision                                    = 1, // = 0x01, ""
	}	// END enum TypeReadKwhConfigFormat

  //------------------------------------------------------------------------------
  public enum TypeReadKwhConfigHasBeenResetted: byte
  {	// BEGIN enum TypeReadKwhConfigHasBeenResetted
		ValueHasNotBeenReset                                   = 0, // = 0x00, ""
		ValueHasBeenReset                                      = 1, // = 0x01, ""
	}	// END enum TypeReadKwhConfigHasBeenResetted

  //------------------------------------------------------------------------------
  public enum TypeReadKwhConfigResetSupported: byte
  {	// BEGIN enum TypeReadKwhConfigResetSupported
		NotSupported                                           = 0, // = 0x00, ""
		Supported                                              = 1, // = 0x01, ""
	}	// END enum TypeReadKwhConfigResetSupported

  //------------------------------------------------------------------------------
  public enum TypeReadKwhConfigRolledOver: byte
  {	// BEGIN enum TypeReadKwhConfigRolledOver
		NotRolledOver                                          = 0, // = 0x00, ""
		RolledOver                                             = 1, // = 0x01, ""
	}	// END enum TypeReadKwhConfigRolledOver

  //------------------------------------------------------------------------------
  public enum TypeReadKwhConfigSupported: byte
  {	// BEGIN enum TypeReadKwhConfigSupported
		NotSupported                                           = 0, // = 0x00, ""
		Supported                                              = 1, // = 0x01, ""
	}	// END enum TypeReadKwhConfigSupported

  //------------------------------------------------------------------------------
  public enum TypeReadKwhConfigUnit: byte
  {	// BEGIN enum TypeReadKwhConfigUnit
		MWHours                                                = 0, // = 0x00, ""
		WHours                                                 = 1, // = 0x01, ""
		KWHours                                                = 2, // = 0x02, ""
	}	// END enum TypeReadKwhConfigUnit

  //------------------------------------------------------------------------------
  public enum TypeReadKwhConfigVolatile: byte
  {	// BEGIN enum TypeReadKwhConfigVolatile
		NonVolatile                                            = 0, // = 0x00, "Power cycling the module will not reset the count of energy consumed."
		Volatile                                               = 1, // = 0x01, "Power cycling the module resets the count of energy consumed to zero."
	}	// END enum TypeReadKwhConfigVolatile

  //------------------------------------------------------------------------------
  public enum TypeRespCurrentFaultsResponse: byte
  {	// BEGIN enum TypeRespCurrentFaultsResponse
		OutputCurrentIOUTOCFAULTLIMITMaintained                = 0, // = 0x00, ""
		OutputCurrentIOUTOCFAULTLIMITMaintainedIfOutputVoltageAboveIOUTOCUVFAULTLIMIT = 1, // = 0x01, ""
		OutputCurrentIOUTOCFAULTLIMITMaintainedForTheDelayTime = 2, // = 0x02, ""
		ShutDown                                               = 3, // = 0x03, ""
	}	// END enum TypeRespCurrentFaultsResponse

  //------------------------------------------------------------------------------
  public enum TypeRespCurrentFaultsRetry: byte
  {	// BEGIN enum TypeRespCurrentFaultsRetry
		NotRestarted                                           = 0, // = 0x00, ""
		Restarted1Retry                                        = 1, // = 0x01, ""
		Restarted2Retries                                      = 2, // = 0x02, ""
		Restarted3Retries                                      = 3, // = 0x03, ""
		Restarted4Retries                                      = 4, // = 0x04, ""
		Restarted5Retries                                      = 5, // = 0x05, ""
		Restarted6Retries                                      = 6, // = 0x06, ""
		RestartedContinuously                                  = 7, // = 0x07, ""
	}	// END enum TypeRespCurrentFaultsRetry

  //------------------------------------------------------------------------------
  public enum TypeRespVoltageTempFaultsResponse: byte
  {	// BEGIN enum TypeRespVoltageTempFaultsResponse
		OperationContinuedWithoutInterruption                  = 0, // = 0x00, ""
		OperationContinuedForTheSpecifiedDelayTime             = 1, // = 0x01, ""
		ShutDown                                               = 2, // = 0x02, ""
		OutputIsDisabledDuringFaultAfterwardsOperationContinues = 3, // = 0x03, ""
	}	// END enum TypeRespVoltageTempFaultsResponse

  //------------------------------------------------------------------------------
  public enum TypeRespVoltageTempFaultsRetry: byte
  {	// BEGIN enum TypeRespVoltageTempFaultsRetry
		NotRestarted                                           = 0, // = 0x00, ""
		Restarted1Retry                                        = 1, // = 0x01, ""
		Restarted2Retries                                      = 2, // = 0x02, ""
		Restarted3Retries                                      = 3, // = 0x03, ""
		Restarted4Retries                                      = 4, // = 0x04, ""
		Restarted5Retries                                      = 5, // = 0x05, ""
		Restarted6Retries                                      = 6, // = 0x06, ""
		RestartedContinuously                                  = 7, // = 0x07, ""
	}	// END enum TypeRespVoltageTempFaultsRetry

  //------------------------------------------------------------------------------
  public enum TypeVoutModeMode: byte
  {	// BEGIN enum TypeVoutModeMode
		Linear                                                 = 0, // = 0x00, "Format is Linear (VOUT_MODE is 5 LS bits of the data byte)"
		VID                                                    = 1, // = 0x01, ""
		Direct                                                 = 2, // = 0x02, ""
	}	// END enum TypeVoutModeMode

  //------------------------------------------------------------------------------
  public enum TypeWriteProtect: byte
  {	// BEGIN enum TypeWriteProtect
		OnlyWRITEPROTECTCommand                                = 128, // = 0x80, ""
		OnlyWRITEPROTECTOPERATIONAndPAGECommands               = 64,  // = 0x40, ""
		OnlyWRITEPROTECTOPERATIONPAGEONOFFCONFIGAndVOUTCOMMANDCommands = 32, // = 0x20, ""
		AllCommands                                            = 0, // = 0x00, ""
	}	// END enum TypeWriteProtect

  //------------------------------------------------------------------------------
  // public constructor

	public Pmbus(Board board , I2cAddress i2c_addr, string dorlenex_directory)
	{
		// A new map is created for each instance, so two Pmbus objects on different addresses do
		// not share DORLENEX file settings.
		m_dorlenex_map = new DorlenexMap();
		m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
		// The DORLENEX file name is fixed. The directory passed in must contain a file of this name, or
		// message setup in __Init has nothing to match against.
		m_dorlenex_map.SetDorlenexFile(i2c_addr, "pmbus.dorlenex");

		m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

		m_i2c_addr = i2c_addr;
		// Writes go out at once by default. Buffering only starts after AutoFlush is set to false.
		m_tx_auto_flush = true;

    // This runs last because it needs m_dorlenex_master and m_i2c_addr to be assigned.
    __Init();
  }

  //------------------------------------------------------------------------------
  // public properties

  //------------------------------------------------------------------------------
  /// <summary>
  /// See PMBus Rev 1.2, Page 21 - 22
  /// </summary>
  public Pmbus.TypePage PAGE
  {	// BEGIN PAGE
    // Reading PAGE returns a raw byte. Any value other than 255 gives an enum value with no named
    // member.
    get { return (Pmbus.TypePage)(byte)__GetValueUInt(0, "value__page"); }
    set { __SetValueUInt(0, "value__page", (byte)value); }
  }	// END PAGE

  /// <summary>
  /// See PMBus Rev 1.2, Page 22
  /// </summary>
  public Pmbus.TypeOperation OPERATION
  {	// BEGIN OPERATION
    // The device may report values that have no member here, and the cast keeps them as plain
    // numbers.
    get { return (Pmbus.TypeOperation)(byte)__GetValueUInt(1, "value__operation"); }
    set { __SetValueUInt(1, "value__operation", (byte)value); }
  }	// END OPERATION

  /// <summary>
  /// See PMBus Rev 1.2, Page 22 - 24
  /// </summary>
  public Pmbus.TypeOnOffConfig4 ONOFFCONFIGPowerUp
  {	// BEGIN ONOFFCONFIGPowerUp
    // All ON_OFF_CONFIG fields sit in slot 2. Each setter with AutoFlush on sends the full byte,
    // including the other fields as last staged.
    get { return (Pmbus.TypeOnOffConfig4)(byte)__GetValueUInt(2, "value__on_off_config_power_up"); }
    set { __SetValueUInt(2, "value__on_off_config_power_up", (byte)value); }
  }	// END ONOFFCONFIGPowerUp

  public Pmbus.TypeOnOffConfig3 ONOFFCONFIGSerialBus
  {	// BEGIN ONOFFCONFIGSerialBus
    // This shares slot 2. The other fields sent with it come from the staged values, not from the
    // device.
    get { return (Pmbus.TypeOnOffConfig3)(byte)__GetValueUInt(2, "value__on_off_config_serial_bus"); }
    set { __SetValueUInt(2, "value__on_off_config_serial_bus", (byte)value); }
  }	// END ONOFFCONFIGSerialBus

  public Pmbus.TypeOnOffConfig2 ONOFFCONFIGCONTROLPin
  {	// BEGIN ONOFFCONFIGCONTROLPin
    // This shares slot 2 with the other ON_OFF_CONFIG fields.
    get { return (Pmbus.TypeOnOffConfig2)(byte)__GetValueUInt(2, "value__on_off_config_control_pin"); }
    set { __SetValueUInt(2, "value__on_off_config_control_pin", (byte)value); }
  }	// END ONOFFCONFIGCONTROLPin

  public Pmbus.TypeOnOffConfig1 ONOFFCONFIGPolarityCONTROLPin
  {	// BEGIN ONOFFCONFIGPolarityCONTROLPin
    // This shares slot 2 with the other ON_OFF_CONFIG fields.
    get { return (Pmbus.TypeOnOffConfig1)(byte)__GetValueUInt(2, "value__on_off_config_polarity_control_pin"); }
    set { __SetValueUInt(2, "value__on_off_config_polarity_control_pin", (byte)value); }
  }	// END ONOFFCONFIGPolarityCONTROLPin

  public Pmbus.TypeOnOffConfig0 ONOFFCONFIGCONTROLPinAction
  {	// BEGIN ONOFFCONFIGCONTROLPinAction
    // This shares slot 2 with the other ON_OFF_CONFIG fields.
    get { return (Pmbus.TypeOnOffConfig0)(byte)__GetValueUInt(2, "value__on_off_config_control_pin_action"); }
    set { __SetValueUInt(2, "value__on_off_config_control_pin_action", (byte)value); }
  }	// END ONOFFCONFIGCONTROLPinAction

  /// <summary>
  /// Clears Faults. No corresponding setter.
  /// </summary>
  public void CLEARFAULTS()
  {	// BEGIN CLEARFAULTS
    // No data is sent with this command, so the message contains only the command.
    __TriggerValueEmpty(3);
  }	// END CLEARFAULTS

  /// <summary>
  /// See PMBus Rev 1.2, Page 24
  /// </summary>
  public Pmbus.TypePhase PHASE
  {	// BEGIN PHASE
    get { return (Pmbus.TypePhase)(byte)__GetValueUInt(4, "value__phase"); }
    set { __SetValueUInt(4, "value__phase", (byte)value); }
  }	// END PHASE

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public Pmbus.TypePage PAGEPLUSWRITEPAGENUMBER
  {	// BEGIN PAGEPLUSWRITEPAGENUMBER
    // PAGE_PLUS_WRITE needs the page, command code and data set together. With AutoFlush on, each
    // of these three setters sends the whole message on its own, so set AutoFlush off and Flush
    // once to send all three together.
    set { __SetValueUInt(5, "value__page_plus_write_page_number", (byte)value); }
  }	// END PAGEPLUSWRITEPAGENUMBER

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte PAGEPLUSWRITECOMMANDCODE
  {	// BEGIN PAGEPLUSWRITECOMMANDCODE
    // This shares slot 5 with the page number and the data.
    set { __SetValueUInt(5, "value__page_plus_write_command_code", value); }
  }	// END PAGEPLUSWRITECOMMANDCODE

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public ushort PAGEPLUSWRITEDATA
  {	// BEGIN PAGEPLUSWRITEDATA
    // This shares slot 5 with the page number and the command code.
    set { __SetValueUInt(5, "value__page_plus_write_data", value); }
  }	// END PAGEPLUSWRITEDATA

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public Pmbus.TypePage PAGEPLUSREADPAGENUMBER
  {	// BEGIN PAGEPLUSREADPAGENUMBER
    // This only stages data for the process call. It is sent when PAGEPLUSREADDATA is read, and
    // also on its own if AutoFlush is on.
    set { __SetValueUInt(6, "value__page_plus_read_page_number", (byte)value); }
  }	// END PAGEPLUSREADPAGENUMBER

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte PAGEPLUSREADCOMMANDCODE
  {	// BEGIN PAGEPLUSREADCOMMANDCODE
    // This shares slot 6 and is sent as part of the PAGEPLUSREADDATA read.
    set { __SetValueUInt(6, "value__page_plus_read_command_code", value); }
  }	// END PAGEPLUSREADCOMMANDCODE

  /// <summary>
  /// No corresponding setter.
  /// </summary>
  public ushort PAGEPLUSREADDATA
  {	// BEGIN PAGEPLUSREADDATA
    // The read sends the staged page and command code from slot 6 and returns the data in the same
    // transfer.
    get { return (ushort)__GetValueUInt(6, "value__page_plus_read_data"); }
  }	// END PAGEPLUSREADDATA

  /// <summary>
  /// See PMBus Rev 1.2, Page 28
  /// </summary>
  public byte ZONECONFIGPAGENUMBER
  {	// BEGIN ZONECONFIGPAGENUMBER
    // The three ZONE_CONFIG fields share slot 7 and are sent together.
    get { return (byte)__GetValueUInt(7, "value__zone_config_page_number"); }
    set { __SetValueUInt(7, "value__zone_config_page_number", value); }
  }	// END ZONECONFIGPAGENUMBER

  public byte ZONECONFIGASSIGNEDWRITEZONE
  {	// BEGIN ZONECONFIGASSIGNEDWRITEZONE
    // This shares slot 7 with the other ZONE_CONFIG fields.
    get { return (byte)__GetValueUInt(7, "value__zone_config_assigned_write_zone"); }
    set { __SetValueUInt(7, "value__zone_config_assigned_write_zone", value); }
  }	// END ZONECONFIGASSIGNEDWRITEZONE

  public byte ZONECONFIGASSIGNEDREADZONE
  {	// BEGIN ZONECONFIGASSIGNEDREADZONE
    // This shares slot 7 with the other ZONE_CONFIG fields.
    get { return (byte)__GetValueUInt(7, "value__zone_config_assigned_read_zone"); }
    set { __SetValueUInt(7, "value__zone_config_assigned_read_zone", value); }
  }	// END ZONECONFIGASSIGNEDREADZONE

  /// <summary>
  /// See PMBus Rev 1.2, Page 29
  /// </summary>
  public byte ZONEACTIVEACTIVEWRITEZONE
  {	// BEGIN ZONEACTIVEACTIVEWRITEZONE
    // Both ZONE_ACTIVE fields share slot 8.
    get { return (byte)__GetValueUInt(8, "value__zone_active_active_write_zone"); }
    set { __SetValueUInt(8, "value__zone_active_active_write_zone", value); }
  }	// END ZONEACTIVEACTIVEWRITEZONE

  public byte ZONEACTIVEACTIVEREADZONE
  {	// BEGIN ZONEACTIVEACTIVEREADZONE
    // This shares slot 8 with the other ZONE_ACTIVE field.
    get { return (byte)__GetValueUInt(8, "value__zone_active_active_read_zone"); }
    set { __SetValueUInt(8, "value__zone_active_active_read_zone", value); }
  }	// END ZONEACTIVEACTIVEREADZONE

  /// <summary>
  /// See PMBus Rev 1.2, Page 29 - 30
  /// </summary>
  public Pmbus.TypeWriteProtect WRITEPROTECT
  {	// BEGIN WRITEPROTECT
    // The enum lists only four settings. Other values read back are kept as plain numbers.
    get { return (Pmbus.TypeWriteProtect)(byte)__GetValueUInt(9, "value__write_protect"); }
    set { __SetValueUInt(9, "value__write_protect", (byte)value); }
  }	// END WRITEPROTECT

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public void STOREDEFAULTALL()
  {	// BEGIN STOREDEFAULTALL
    // Send-byte command. When buffered, it waits for Flush like any setter.
    __TriggerValueEmpty(10);
  }	// END STOREDEFAULTALL

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public void RESTOREDEFAULTALL()
  {	// BEGIN RESTOREDEFAULTALL
    // Send-byte command. When buffered, it waits for Flush like any setter.
    __TriggerValueEmpty(11);
  }	// END RESTOREDEFAULTALL

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte STOREDEFAULTCODE
  {	// BEGIN STOREDEFAULTCODE
    // This is a single-field write with no read path.
    set { __SetValueUInt(12, "value__store_default_code", value); }
  }	// END STOREDEFAULTCODE

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte RESTOREDEFAULTCODE
  {	// BEGIN RESTOREDEFAULTCODE
    // This is a single-field write with no read path.
    set { __SetValueUInt(13, "value__restore_default_code", value); }
  }	// END RESTOREDEFAULTCODE

  public void STOREUSERALL()
  {	// BEGIN STOREUSERALL
    // Send-byte command. When buffered, it waits for Flush like any setter.
    __TriggerValueEmpty(14);
  }	// END STOREUSERALL

  public void RESTOREUSERALL()
  {	// BEGIN RESTOREUSERALL
    // Send-byte command. When buffered, it waits for Flush like any setter.
    __TriggerValueEmpty(15);
  }	// END RESTOREUSERALL

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte RESTOREUSERCODE
  {	// BEGIN RESTOREUSERCODE
    // This writes into slot 160, the message set up from the restore_user_code id.
    set { __SetValueUInt(160, "value__restore_user_code", value); }
  }	// END RESTOREUSERCODE

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte STOREUSERCODE
  {	// BEGIN STOREUSERCODE
    // This writes into slot 16, the message set up from the store_user_code id.
    set { __SetValueUInt(16, "value__store_user_code", value); }
  }	// END STOREUSERCODE

  /// <summary>
  /// See PMBus Rev 1.2, Page 74 - 75
  /// </summary>
  public Pmbus.TypeCapabilityPec CAPABILITYPacketErrorChecking
  {	// BEGIN CAPABILITYPacketErrorChecking
    // All CAPABILITY fields come from one byte in slot 17. Each property reads it again.
    get { return (Pmbus.TypeCapabilityPec)(byte)__GetValueUInt(17, "value__capability_packet_error_checking"); }
  }	// END CAPABILITYPacketErrorChecking

  public Pmbus.TypeCapabilityMaxSpeed CAPABILITYMaximumBusSpeed
  {	// BEGIN CAPABILITYMaximumBusSpeed
    // This shares slot 17. Value 2 is named here for the highest speed.
    get { return (Pmbus.TypeCapabilityMaxSpeed)(byte)__GetValueUInt(17, "value__capability_maximum_bus_speed"); }
  }	// END CAPABILITYMaximumBusSpeed

  public Pmbus.TypeCapabilitySmbalert CAPABILITYSMBALERT
  {	// BEGIN CAPABILITYSMBALERT
    // Here 1 means the pin is provided and 0 means it is not.
    get { return (Pmbus.TypeCapabilitySmbalert)(byte)__GetValueUInt(17, "value__capability_smbalert"); }
  }	// END CAPABILITYSMBALERT

  public Pmbus.TypeCapabilityNumericFormat CAPABILITYNumericFormat
  {	// BEGIN CAPABILITYNumericFormat
    // This shares slot 17 with the other CAPABILITY fields.
    get { return (Pmbus.TypeCapabilityNumericFormat)(byte)__GetValueUInt(17, "value__capability_numeric_format"); }
  }	// END CAPABILITYNumericFormat

  public Pmbus.TypeCapabilityAvsbus CAPABILITYAVSBusSupport
  {	// BEGIN CAPABILITYAVSBusSupport
    // This shares slot 17 with the other CAPABILITY fields.
    get { return (Pmbus.TypeCapabilityAvsbus)(byte)__GetValueUInt(17, "value__capability_avsbus_support"); }
  }	// END CAPABILITYAVSBusSupport

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte QUERYCommandCode
  {	// BEGIN QUERYCommandCode
    // This stages the code for the QUERY process call. Every QUERY getter sends it.
    set { __SetValueUInt(18, "value__query_command_code", value); }
  }	// END QUERYCommandCode

  public Pmbus.TypeQuerySupported QUERYCommand
  {	// BEGIN QUERYCommand
    // Each QUERY getter runs a separate process call using the currently staged code.
    get { return (Pmbus.TypeQuerySupported)(byte)__GetValueUInt(18, "value__query_command"); }
  }	// END QUERYCommand

  public Pmbus.TypeQuerySupportedWrite QUERYCommandWrite
  {	// BEGIN QUERYCommandWrite
    // This shares slot 18 and sends the staged code again on every read.
    get { return (Pmbus.TypeQuerySupportedWrite)(byte)__GetValueUInt(18, "value__query_command_write"); }
  }	// END QUERYCommandWrite

  public Pmbus.TypeQuerySupportedRead QUERYCommandRead
  {	// BEGIN QUERYCommandRead
    // This shares slot 18 and sends the staged code again on every read.
    get { return (Pmbus.TypeQuerySupportedRead)(byte)__GetValueUInt(18, "value__query_command_read"); }
  }	// END QUERYCommandRead

  public Pmbus.TypeQueryFormat QUERYFormat
  {	// BEGIN QUERYFormat
    // This shares slot 18 and sends the staged code again on every read.
    get { return (Pmbus.TypeQueryFormat)(byte)__GetValueUInt(18, "value__query_format"); }
  }	// END QUERYFormat

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte SMBALERTMASKStatusCommandCode
  {	// BEGIN SMBALERTMASKStatusCommandCode
    // SMBALERT_MASK takes both a code and a mask in slot 19. With AutoFlush on, setting one sends
    // the other's staged value.
    set { __SetValueUInt(19, "value__smbalert_mask_status_command_code", value); }
  }	// END SMBALERTMASKStatusCommandCode

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte SMBALERTMASKMask
  {	// BEGIN SMBALERTMASKMask
    // This shares slot 19 with the status command code.
    set { __SetValueUInt(19, "value__smbalert_mask_mask", value); }
  }	// END SMBALERTMASKMask

  /// <summary>
  /// See PMBus Rev 1.2, Page 33 - 34
  /// </summary>
  public Pmbus.TypeVoutModeMode VOUTMODEMode
  {	// BEGIN VOUTMODEMode
    // The mode and parameter share slot 20 and are sent together.
    get { return (Pmbus.TypeVoutModeMode)(byte)__GetValueUInt(20, "value__vout_mode_mode"); }
    set { __SetValueUInt(20, "value__vout_mode_mode", (byte)value); }
  }	// END VOUTMODEMode

  public byte VOUTMODEParameter
  {	// BEGIN VOUTMODEParameter
    // This shares slot 20 with the mode.
    get { return (byte)__GetValueUInt(20, "value__vout_mode_parameter"); }
    set { __SetValueUInt(20, "value__vout_mode_parameter", value); }
  }	// END VOUTMODEParameter

  /// <summary>
  /// See PMBus Rev 1.2, Page 34
  /// </summary>
  public ushort VOUTCOMMAND
  {	// BEGIN VOUTCOMMAND
    get { return (ushort)__GetValueUInt(21, "value__vout_command"); }
    set { __SetValueUInt(21, "value__vout_command", value); }
  }	// END VOUTCOMMAND

  /// <summary>
  /// See PMBus Rev 1.2, Page 34
  /// </summary>
  public short VOUTTRIM
  {	// BEGIN VOUTTRIM
    // Read and written as signed, so negative trims keep their sign.
    get { return (short)__GetValueInt(22, "value__vout_trim"); }
    set { __SetValueInt(22, "value__vout_trim", value); }
  }	// END VOUTTRIM

  /// <summary>
  /// See PMBus Rev 1.2, Page 34 - 35
  /// </summary>
  public short VOUTCALOFFSET
  {	// BEGIN VOUTCALOFFSET
    // Read and written as signed, so negative offsets keep their sign.
    get { return (short)__GetValueInt(23, "value__vout_cal_offset"); }
    set { __SetValueInt(23, "value__vout_cal_offset", value); }
  }	// END VOUTCALOFFSET

  /// <summary>
  /// See PMBus Rev 1.2, Page 35
  /// </summary>
  public ushort VOUTMAX
  {	// BEGIN VOUTMAX
    get { return (ushort)__GetValueUInt(24, "value__vout_max"); }
    set { __SetValueUInt(24, "value__vout_max", value); }
  }	// END VOUTMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 36 - 37
  /// </summary>
  public ushort VOUTMARGINHIGH
  {	// BEGIN VOUTMARGINHIGH
    get { return (ushort)__GetValueUInt(25, "value__vout_margin_high"); }
    set { __SetValueUInt(25, "value__vout_margin_high", value); }
  }	// END VOUTMARGINHIGH

  /// <summary>
  /// See PMBus Rev 1.2, Page 37
  /// </summary>
  public ushort VOUTMARGINLOW
  {	// BEGIN VOUTMARGINLOW
    get { return (ushort)__GetValueUInt(26, "value__vout_margin_low"); }
    set { __SetValueUInt(26, "value__vout_margin_low", value); }
  }	// END VOUTMARGINLOW

  /// <summary>
  /// See PMBus Rev 1.2, Page 37
  /// </summary>
  public ushort VOUTTRANSITIONRATE
  {	// BEGIN VOUTTRANSITIONRATE
    get { return (ushort)__GetValueUInt(27, "value__vout_transition_rate"); }
    set { __SetValueUInt(27, "value__vout_transition_rate", value); }
  }	// END VOUTTRANSITIONRATE

  /// <summary>
  /// See PMBus Rev 1.2, Page 38 - 39
  /// </summary>
  public ushort VOUTDROOP
  {	// BEGIN VOUTDROOP
    get { return (ushort)__GetValueUInt(28, "value__vout_droop"); }
    set { __SetValueUInt(28, "value__vout_droop", value); }
  }	// END VOUTDROOP

  /// <summary>
  /// See PMBus Rev 1.2, Page 40 - 43
  /// </summary>
  public ushort VOUTSCALELOOP
  {	// BEGIN VOUTSCALELOOP
    get { return (ushort)__GetValueUInt(29, "value__vout_scale_loop"); }
    set { __SetValueUInt(29, "value__vout_scale_loop", value); }
  }	// END VOUTSCALELOOP

  /// <summary>
  /// See PMBus Rev 1.2, Page 41 - 43
  /// </summary>
  public ushort VOUTSCALEMONITOR
  {	// BEGIN VOUTSCALEMONITOR
    get { return (ushort)__GetValueUInt(30, "value__vout_scale_monitor"); }
    set { __SetValueUInt(30, "value__vout_scale_monitor", value); }
  }	// END VOUTSCALEMONITOR

  /// <summary>
  /// See PMBus Rev 1.2, Page 43
  /// </summary>
  public ushort VOUTMIN
  {	// BEGIN VOUTMIN
    get { return (ushort)__GetValueUInt(31, "value__vout_min"); }
    set { __SetValueUInt(31, "value__vout_min", value); }
  }	// END VOUTMIN

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public byte COEFFICIENTSCommandCode
  {	// BEGIN COEFFICIENTSCommandCode
    // This stages the code for the COEFFICIENTS process call.
    set { __SetValueUInt(32, "value__coefficients_command_code", value); }
  }	// END COEFFICIENTSCommandCode

  /// <summary>
  /// No corresponding getter.
  /// </summary>
  public Pmbus.TypeCoefficients COEFFICIENTSType
  {	// BEGIN COEFFICIENTSType
    // This stages whether the read-back coefficients are for reads or writes.
    set { __SetValueUInt(32, "value__coefficients_type", (byte)value); }
  }	// END COEFFICIENTSType

  public short COEFFICIENTSM
  {	// BEGIN COEFFICIENTSM
    // The m, b and R getters each run their own process call with the staged code and type.
    get { return (short)__GetValueInt(32, "value__coefficients_m"); }
  }	// END COEFFICIENTSM

  public short COEFFICIENTSB
  {	// BEGIN COEFFICIENTSB
    // This is a separate process call from the one that returns m.
    get { return (short)__GetValueInt(32, "value__coefficients_b"); }
  }	// END COEFFICIENTSB

  public sbyte COEFFICIENTSR
  {	// BEGIN COEFFICIENTSR
    // R is signed and fits in one byte, so the sbyte cast keeps negative exponents.
    get { return (sbyte)__GetValueInt(32, "value__coefficients_r"); }
  }	// END COEFFICIENTSR

  /// <summary>
  /// See PMBus Rev 1.2, Page 45
  /// </summary>
  public ushort POUTMAX
  {	// BEGIN POUTMAX
    get { return (ushort)__GetValueUInt(33, "value__pout_max"); }
    set { __SetValueUInt(33, "value__pout_max", value); }
  }	// END POUTMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 45
  /// </summary>
  public ushort MAXDUTY
  {	// BEGIN MAXDUTY
    get { return (ushort)__GetValueUInt(34, "value__max_duty"); }
    set { __SetValueUInt(34, "value__max_duty", value); }
  }	// END MAXDUTY

  /// <summary>
  /// See PMBus Rev 1.2, Page 46
  /// </summary>
  public ushort FREQUENCYSWITCH
  {	// BEGIN FREQUENCYSWITCH
    get { return (ushort)__GetValueUInt(35, "value__frequency_switch"); }
    set { __SetValueUInt(35, "value__frequency_switch", value); }
  }	// END FREQUENCYSWITCH

  /// <summary>
  /// See PMBus Rev 1.2, Page 47
  /// </summary>
  public Pmbus.TypePowerMode POWERMODE
  {	// BEGIN POWERMODE
    // Value 2 has no named member and is returned as a plain number.
    get { return (Pmbus.TypePowerMode)(byte)__GetValueUInt(36, "value__power_mode"); }
    set { __SetValueUInt(36, "value__power_mode", (byte)value); }
  }	// END POWERMODE

  /// <summary>
  /// See PMBus Rev 1.2, Page 47 - 48
  /// </summary>
  public ushort VINON
  {	// BEGIN VINON
    get { return (ushort)__GetValueUInt(37, "value__vin_on"); }
    set { __SetValueUInt(37, "value__vin_on", value); }
  }	// END VINON

  /// <summary>
  /// See PMBus Rev 1.2, Page 48
  /// </summary>
  public ushort VINOFF
  {	// BEGIN VINOFF
    get { return (ushort)__GetValueUInt(38, "value__vin_off"); }
    set { __SetValueUInt(38, "value__vin_off", value); }
  }	// END VINOFF

  /// <summary>
  /// See PMBus Rev 1.2, Page 49
  /// </summary>
  public byte INTERLEAVEGroupIDNumber
  {	// BEGIN INTERLEAVEGroupIDNumber
    // The three INTERLEAVE fields share slot 39 and are sent together.
    get { return (byte)__GetValueUInt(39, "value__interleave_group_id_number"); }
    set { __SetValueUInt(39, "value__interleave_group_id_number", value); }
  }	// END INTERLEAVEGroupIDNumber

  public byte INTERLEAVENumberInGroup
  {	// BEGIN INTERLEAVENumberInGroup
    // This shares slot 39 with the other INTERLEAVE fields.
    get { return (byte)__GetValueUInt(39, "value__interleave_number_in_group"); }
    set { __SetValueUInt(39, "value__interleave_number_in_group", value); }
  }	// END INTERLEAVENumberInGroup

  public byte INTERLEAVEInterleaveOrder
  {	// BEGIN INTERLEAVEInterleaveOrder
    // This shares slot 39 with the other INTERLEAVE fields.
    get { return (byte)__GetValueUInt(39, "value__interleave_interleave_order"); }
    set { __SetValueUInt(39, "value__interleave_interleave_order", value); }
  }	// END INTERLEAVEInterleaveOrder

  /// <summary>
  /// See PMBus Rev 1.2, Page 49 - 50
  /// </summary>
  public ushort IOUTCALGAIN
  {	// BEGIN IOUTCALGAIN
    get { return (ushort)__GetValueUInt(40, "value__iout_cal_gain"); }
    set { __SetValueUInt(40, "value__iout_cal_gain", value); }
  }	// END IOUTCALGAIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 50
  /// </summary>
  public ushort IOUTCALOFFSET
  {	// BEGIN IOUTCALOFFSET
    get { return (ushort)__GetValueUInt(41, "value__iout_cal_offset"); }
    set { __SetValueUInt(41, "value__iout_cal_offset", value); }
  }	// END IOUTCALOFFSET

  /// <summary>
  /// See PMBus Rev 1.2, Page 50 - 51
  /// </summary>
  public Pmbus.TypeFanConfigInstalled FANCONFIG12Fan1Installed
  {	// BEGIN FANCONFIG12Fan1Installed
    // The six FAN_CONFIG_1_2 fields share slot 42 and are sent together.
    get { return (Pmbus.TypeFanConfigInstalled)(byte)__GetValueUInt(42, "value__fan_config_1_2_fan_1_installed"); }
    set { __SetValueUInt(42, "value__fan_config_1_2_fan_1_installed", (byte)value); }
  }	// END FANCONFIG12Fan1Installed

  public Pmbus.TypeFanConfigCommanded FANCONFIG12Fan1CommandedBy
  {	// BEGIN FANCONFIG12Fan1CommandedBy
    // This shares slot 42 with the other FAN_CONFIG_1_2 fields.
    get { return (Pmbus.TypeFanConfigCommanded)(byte)__GetValueUInt(42, "value__fan_config_1_2_fan_1_commanded_by"); }
    set { __SetValueUInt(42, "value__fan_config_1_2_fan_1_commanded_by", (byte)value); }
  }	// END FANCONFIG12Fan1CommandedBy

  public byte FANCONFIG12Fan1PulsesPerRevolution
  {	// BEGIN FANCONFIG12Fan1PulsesPerRevolution
    // This shares slot 42 with the other FAN_CONFIG_1_2 fields.
    get { return (byte)__GetValueUInt(42, "value__fan_config_1_2_fan_1_pulses_per_revolution"); }
    set { __SetValueUInt(42, "value__fan_config_1_2_fan_1_pulses_per_revolution", value); }
  }	// END FANCONFIG12Fan1PulsesPerRevolution

  public Pmbus.TypeFanConfigInstalled FANCONFIG12Fan2Installed
  {	// BEGIN FANCONFIG12Fan2Installed
    // This shares slot 42 with the other FAN_CONFIG_1_2 fields.
    get { return (Pmbus.TypeFanConfigInstalled)(byte)__GetValueUInt(42, "value__fan_config_1_2_fan_2_installed"); }
    set { __SetValueUInt(42, "value__fan_config_1_2_fan_2_installed", (byte)value); }
  }	// END FANCONFIG12Fan2Installed

  public Pmbus.TypeFanConfigCommanded FANCONFIG12Fan2CommandedBy
  {	// BEGIN FANCONFIG12Fan2CommandedBy
    // This shares slot 42 with the other FAN_CONFIG_1_2 fields.
    get { return (Pmbus.TypeFanConfigCommanded)(byte)__GetValueUInt(42, "value__fan_config_1_2_fan_2_commanded_by"); }
    set { __SetValueUInt(42, "value__fan_config_1_2_fan_2_commanded_by", (byte)value); }
  }	// END FANCONFIG12Fan2CommandedBy

  public byte FANCONFIG12Fan2PulsesPerRevolution
  {	// BEGIN FANCONFIG12Fan2PulsesPerRevolution
    // This shares slot 42 with the other FAN_CONFIG_1_2 fields.
    get { return (byte)__GetValueUInt(42, "value__fan_config_1_2_fan_2_pulses_per_revolution"); }
    set { __SetValueUInt(42, "value__fan_config_1_2_fan_2_pulses_per_revolution", value); }
  }	// END FANCONFIG12Fan2PulsesPerRevolution

  /// <summary>
  /// See PMBus Rev 1.2, Page 51
  /// </summary>
  public ushort FANCOMMAND1
  {	// BEGIN FANCOMMAND1
    get { return (ushort)__GetValueUInt(43, "value__fan_command_1"); }
    set { __SetValueUInt(43, "value__fan_command_1", value); }
  }	// END FANCOMMAND1

  public ushort FANCOMMAND2
  {	// BEGIN FANCOMMAND2
    get { return (ushort)__GetValueUInt(44, "value__fan_command_2"); }
    set { __SetValueUInt(44, "value__fan_command_2", value); }
  }	// END FANCOMMAND2

  /// <summary>
  /// See PMBus Rev 1.2, Page 52 - 53
  /// </summary>
  public Pmbus.TypeFanConfigInstalled FANCONFIG34Fan3Installed
  {	// BEGIN FANCONFIG34Fan3Installed
    // The six FAN_CONFIG_3_4 fields share slot 45.
    get { return (Pmbus.TypeFanConfigInstalled)(byte)__GetValueUInt(45, "value__fan_config_3_4_fan_3_installed"); }
    set { __SetValueUInt(45, "value__fan_config_3_4_fan_3_installed", (byte)value); }
  }	// END FANCONFIG34Fan3Installed

  public Pmbus.TypeFanConfigCommanded FANCONFIG34Fan3CommandedBy
  {	// BEGIN FANCONFIG34Fan3CommandedBy
    get { return (Pmbus.TypeFanConfigCommanded)(byte)__GetValueUInt(45, "value__fan_config_3_4_fan_3_commanded_by"); }
    set { __SetValueUInt(45, "value__fan_config_3_4_fan_3_commanded_by", (byte)value); }
  }	// END FANCONFIG34Fan3CommandedBy

  public byte FANCONFIG34Fan3PulsesPerRevolution
  {	// BEGIN FANCONFIG34Fan3PulsesPerRevolution
    get { return (byte)__GetValueUInt(45, "value__fan_config_3_4_fan_3_pulses_per_revolution"); }
    set { __SetValueUInt(45, "value__fan_config_3_4_fan_3_pulses_per_revolution", value); }
  }	// END FANCONFIG34Fan3PulsesPerRevolution

  public Pmbus.TypeFanConfigInstalled FANCONFIG34Fan4Installed
  {	// BEGIN FANCONFIG34Fan4Installed
    get { return (Pmbus.TypeFanConfigInstalled)(byte)__GetValueUInt(45, "value__fan_config_3_4_fan_4_installed"); }
    set { __SetValueUInt(45, "value__fan_config_3_4_fan_4_installed", (byte)value); }
  }	// END FANCONFIG34Fan4Installed

  public Pmbus.TypeFanConfigCommanded FANCONFIG34Fan4CommandedBy
  {	// BEGIN FANCONFIG34Fan4CommandedBy
    get { return (Pmbus.TypeFanConfigCommanded)(byte)__GetValueUInt(45, "value__fan_config_3_4_fan_4_commanded_by"); }
    set { __SetValueUInt(45, "value__fan_config_3_4_fan_4_commanded_by", (byte)value); }
  }	// END FANCONFIG34Fan4CommandedBy

  public byte FANCONFIG34Fan4PulsesPerRevolution
  {	// BEGIN FANCONFIG34Fan4PulsesPerRevolution
    get { return (byte)__GetValueUInt(45, "value__fan_config_3_4_fan_4_pulses_per_revolution"); }
    set { __SetValueUInt(45, "value__fan_config_3_4_fan_4_pulses_per_revolution", value); }
  }	// END FANCONFIG34Fan4PulsesPerRevolution

  /// <summary>
  /// See PMBus Rev 1.2, Page 53
  /// </summary>
  public ushort FANCOMMAND3
  {	// BEGIN FANCOMMAND3
    get { return (ushort)__GetValueUInt(46, "value__fan_command_3"); }
    set { __SetValueUInt(46, "value__fan_command_3", value); }
  }	// END FANCOMMAND3

  public ushort FANCOMMAND4
  {	// BEGIN FANCOMMAND4
    get { return (ushort)__GetValueUInt(47, "value__fan_command_4"); }
    set { __SetValueUInt(47, "value__fan_command_4", value); }
  }	// END FANCOMMAND4

  /// <summary>
  /// See PMBus Rev 1.2, Page 54
  /// </summary>
  public ushort VOUTOVFAULTLIMIT
  {	// BEGIN VOUTOVFAULTLIMIT
    get { return (ushort)__GetValueUInt(48, "value__vout_ov_fault_limit"); }
    set { __SetValueUInt(48, "value__vout_ov_fault_limit", value); }
  }	// END VOUTOVFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 55 - 57
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse VOUTOVFAULTRESPONSEResponse
  {	// BEGIN VOUTOVFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 49 and are sent as one byte.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(49, "value__vout_ov_fault_response_response"); }
    set { __SetValueUInt(49, "value__vout_ov_fault_response_response", (byte)value); }
  }	// END VOUTOVFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry VOUTOVFAULTRESPONSERetrySetting
  {	// BEGIN VOUTOVFAULTRESPONSERetrySetting
    // This shares slot 49. Value 7 means retry continuously.
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(49, "value__vout_ov_fault_response_retry_setting"); }
    set { __SetValueUInt(49, "value__vout_ov_fault_response_retry_setting", (byte)value); }
  }	// END VOUTOVFAULTRESPONSERetrySetting

  public byte VOUTOVFAULTRESPONSEDelayTime
  {	// BEGIN VOUTOVFAULTRESPONSEDelayTime
    // This shares slot 49 with the response and retry setting.
    get { return (byte)__GetValueUInt(49, "value__vout_ov_fault_response_delay_time"); }
    set { __SetValueUInt(49, "value__vout_ov_fault_response_delay_time", value); }
  }	// END VOUTOVFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 57
  /// </summary>
  public ushort VOUTOVWARNLIMIT
  {	// BEGIN VOUTOVWARNLIMIT
    get { return (ushort)__GetValueUInt(50, "value__vout_ov_warn_limit"); }
    set { __SetValueUInt(50, "value__vout_ov_warn_limit", value); }
  }	// END VOUTOVWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 58
  /// </summary>
  public ushort VOUTUVWARNLIMIT
  {	// BEGIN VOUTUVWARNLIMIT
    get { return (ushort)__GetValueUInt(51, "value__vout_uv_warn_limit"); }
    set { __SetValueUInt(51, "value__vout_uv_warn_limit", value); }
  }	// END VOUTUVWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 58
  /// </summary>
  public ushort VOUTUVFAULTLIMIT
  {	// BEGIN VOUTUVFAULTLIMIT
    get { return (ushort)__GetValueUInt(52, "value__vout_uv_fault_limit"); }
    set { __SetValueUInt(52, "value__vout_uv_fault_limit", value); }
  }	// END VOUTUVFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 59 - 60
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse VOUTUVFAULTRESPONSEResponse
  {	// BEGIN VOUTUVFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 53.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(53, "value__vout_uv_fault_response_response"); }
    set { __SetValueUInt(53, "value__vout_uv_fault_response_response", (byte)value); }
  }	// END VOUTUVFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry VOUTUVFAULTRESPONSERetrySetting
  {	// BEGIN VOUTUVFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(53, "value__vout_uv_fault_response_retry_setting"); }
    set { __SetValueUInt(53, "value__vout_uv_fault_response_retry_setting", (byte)value); }
  }	// END VOUTUVFAULTRESPONSERetrySetting

  public byte VOUTUVFAULTRESPONSEDelayTime
  {	// BEGIN VOUTUVFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(53, "value__vout_uv_fault_response_delay_time"); }
    set { __SetValueUInt(53, "value__vout_uv_fault_response_delay_time", value); }
  }	// END VOUTUVFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 60
  /// </summary>
  public ushort IOUTOCFAULTLIMIT
  {	// BEGIN IOUTOCFAULTLIMIT
    get { return (ushort)__GetValueUInt(54, "value__iout_oc_fault_limit"); }
    set { __SetValueUInt(54, "value__iout_oc_fault_limit", value); }
  }	// END IOUTOCFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 60 - 62
  /// </summary>
  public Pmbus.TypeRespCurrentFaultsResponse IOUTOCFAULTRESPONSEResponse
  {	// BEGIN IOUTOCFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 55. Current faults use a different response
    // enum from the voltage and temperature faults.
    get { return (Pmbus.TypeRespCurrentFaultsResponse)(byte)__GetValueUInt(55, "value__iout_oc_fault_response_response"); }
    set { __SetValueUInt(55, "value__iout_oc_fault_response_response", (byte)value); }
  }	// END IOUTOCFAULTRESPONSEResponse

  public Pmbus.TypeRespCurrentFaultsRetry IOUTOCFAULTRESPONSERetrySetting
  {	// BEGIN IOUTOCFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespCurrentFaultsRetry)(byte)__GetValueUInt(55, "value__iout_oc_fault_response_retry_setting"); }
    set { __SetValueUInt(55, "value__iout_oc_fault_response_retry_setting", (byte)value); }
  }	// END IOUTOCFAULTRESPONSERetrySetting

  public byte IOUTOCFAULTRESPONSEDelayTime
  {	// BEGIN IOUTOCFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(55, "value__iout_oc_fault_response_delay_time"); }
    set { __SetValueUInt(55, "value__iout_oc_fault_response_delay_time", value); }
  }	// END IOUTOCFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 62
  /// </summary>
  public ushort IOUTOCLVFAULTLIMIT
  {	// BEGIN IOUTOCLVFAULTLIMIT
    get { return (ushort)__GetValueUInt(56, "value__iout_oc_lv_fault_limit"); }
    set { __SetValueUInt(56, "value__iout_oc_lv_fault_limit", value); }
  }	// END IOUTOCLVFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 63 - 64
  /// </summary>
  public Pmbus.TypeRespCurrentFaultsResponse IOUTOCLVFAULTRESPONSEResponse
  {	// BEGIN IOUTOCLVFAULTRESPONSEResponse
    // This uses the same three-field layout as slot 55, on slot 57.
    get { return (Pmbus.TypeRespCurrentFaultsResponse)(byte)__GetValueUInt(57, "value__iout_oc_lv_fault_response_response"); }
    set { __SetValueUInt(57, "value__iout_oc_lv_fault_response_response", (byte)value); }
  }	// END IOUTOCLVFAULTRESPONSEResponse

  public Pmbus.TypeRespCurrentFaultsRetry IOUTOCLVFAULTRESPONSERetrySetting
  {	// BEGIN IOUTOCLVFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespCurrentFaultsRetry)(byte)__GetValueUInt(57, "value__iout_oc_lv_fault_response_retry_setting"); }
    set { __SetValueUInt(57, "value__iout_oc_lv_fault_response_retry_setting", (byte)value); }
  }	// END IOUTOCLVFAULTRESPONSERetrySetting

  public byte IOUTOCLVFAULTRESPONSEDelayTime
  {	// BEGIN IOUTOCLVFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(57, "value__iout_oc_lv_fault_response_delay_time"); }
    set { __SetValueUInt(57, "value__iout_oc_lv_fault_response_delay_time", value); }
  }	// END IOUTOCLVFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 64
  /// </summary>
  public ushort IOUTOCWARNLIMIT
  {	// BEGIN IOUTOCWARNLIMIT
    get { return (ushort)__GetValueUInt(58, "value__iout_oc_warn_limit"); }
    set { __SetValueUInt(58, "value__iout_oc_warn_limit", value); }
  }	// END IOUTOCWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 64 - 65
  /// </summary>
  public ushort IOUTUCFAULTLIMIT
  {	// BEGIN IOUTUCFAULTLIMIT
    get { return (ushort)__GetValueUInt(59, "value__iout_uc_fault_limit"); }
    set { __SetValueUInt(59, "value__iout_uc_fault_limit", value); }
  }	// END IOUTUCFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 65 - 67
  /// </summary>
  public Pmbus.TypeRespCurrentFaultsResponse IOUTUCFAULTRESPONSEResponse
  {	// BEGIN IOUTUCFAULTRESPONSEResponse
    // This uses the same three-field layout as slot 55, on slot 60.
    get { return (Pmbus.TypeRespCurrentFaultsResponse)(byte)__GetValueUInt(60, "value__iout_uc_fault_response_response"); }
    set { __SetValueUInt(60, "value__iout_uc_fault_response_response", (byte)value); }
  }	// END IOUTUCFAULTRESPONSEResponse

  public Pmbus.TypeRespCurrentFaultsRetry IOUTUCFAULTRESPONSERetrySetting
  {	// BEGIN IOUTUCFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespCurrentFaultsRetry)(byte)__GetValueUInt(60, "value__iout_uc_fault_response_retry_setting"); }
    set { __SetValueUInt(60, "value__iout_uc_fault_response_retry_setting", (byte)value); }
  }	// END IOUTUCFAULTRESPONSERetrySetting

  public byte IOUTUCFAULTRESPONSEDelayTime
  {	// BEGIN IOUTUCFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(60, "value__iout_uc_fault_response_delay_time"); }
    set { __SetValueUInt(60, "value__iout_uc_fault_response_delay_time", value); }
  }	// END IOUTUCFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 67
  /// </summary>
  public ushort OTFAULTLIMIT
  {	// BEGIN OTFAULTLIMIT
    get { return (ushort)__GetValueUInt(61, "value__ot_fault_limit"); }
    set { __SetValueUInt(61, "value__ot_fault_limit", value); }
  }	// END OTFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 67
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse OTFAULTRESPONSEResponse
  {	// BEGIN OTFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 62.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(62, "value__ot_fault_response_response"); }
    set { __SetValueUInt(62, "value__ot_fault_response_response", (byte)value); }
  }	// END OTFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry OTFAULTRESPONSERetrySetting
  {	// BEGIN OTFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(62, "value__ot_fault_response_retry_setting"); }
    set { __SetValueUInt(62, "value__ot_fault_response_retry_setting", (byte)value); }
  }	// END OTFAULTRESPONSERetrySetting

  public byte OTFAULTRESPONSEDelayTime
  {	// BEGIN OTFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(62, "value__ot_fault_response_delay_time"); }
    set { __SetValueUInt(62, "value__ot_fault_response_delay_time", value); }
  }	// END OTFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 68
  /// </summary>
  public ushort OTWARNLIMIT
  {	// BEGIN OTWARNLIMIT
    get { return (ushort)__GetValueUInt(63, "value__ot_warn_limit"); }
    set { __SetValueUInt(63, "value__ot_warn_limit", value); }
  }	// END OTWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 69
  /// </summary>
  public ushort UTWARNLIMIT
  {	// BEGIN UTWARNLIMIT
    get { return (ushort)__GetValueUInt(64, "value__ut_warn_limit"); }
    set { __SetValueUInt(64, "value__ut_warn_limit", value); }
  }	// END UTWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 69
  /// </summary>
  public ushort UTFAULTLIMIT
  {	// BEGIN UTFAULTLIMIT
    get { return (ushort)__GetValueUInt(65, "value__ut_fault_limit"); }
    set { __SetValueUInt(65, "value__ut_fault_limit", value); }
  }	// END UTFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 70 - 71
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse UTFAULTRESPONSEResponse
  {	// BEGIN UTFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 66.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(66, "value__ut_fault_response_response"); }
    set { __SetValueUInt(66, "value__ut_fault_response_response", (byte)value); }
  }	// END UTFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry UTFAULTRESPONSERetrySetting
  {	// BEGIN UTFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(66, "value__ut_fault_response_retry_setting"); }
    set { __SetValueUInt(66, "value__ut_fault_response_retry_setting", (byte)value); }
  }	// END UTFAULTRESPONSERetrySetting

  public byte UTFAULTRESPONSEDelayTime
  {	// BEGIN UTFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(66, "value__ut_fault_response_delay_time"); }
    set { __SetValueUInt(66, "value__ut_fault_response_delay_time", value); }
  }	// END UTFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 71
  /// </summary>
  public ushort VINOVFAULTLIMIT
  {	// BEGIN VINOVFAULTLIMIT
    get { return (ushort)__GetValueUInt(67, "value__vin_ov_fault_limit"); }
    set { __SetValueUInt(67, "value__vin_ov_fault_limit", value); }
  }	// END VINOVFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 72 - 74
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse VINOVFAULTRESPONSEResponse
  {	// BEGIN VINOVFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 68.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(68, "value__vin_ov_fault_response_response"); }
    set { __SetValueUInt(68, "value__vin_ov_fault_response_response", (byte)value); }
  }	// END VINOVFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry VINOVFAULTRESPONSERetrySetting
  {	// BEGIN VINOVFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(68, "value__vin_ov_fault_response_retry_setting"); }
    set { __SetValueUInt(68, "value__vin_ov_fault_response_retry_setting", (byte)value); }
  }	// END VINOVFAULTRESPONSERetrySetting

  public byte VINOVFAULTRESPONSEDelayTime
  {	// BEGIN VINOVFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(68, "value__vin_ov_fault_response_delay_time"); }
    set { __SetValueUInt(68, "value__vin_ov_fault_response_delay_time", value); }
  }	// END VINOVFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 74
  /// </summary>
  public ushort VINOVWARNLIMIT
  {	// BEGIN VINOVWARNLIMIT
    get { return (ushort)__GetValueUInt(69, "value__vin_ov_warn_limit"); }
    set { __SetValueUInt(69, "value__vin_ov_warn_limit", value); }
  }	// END VINOVWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 74 - 75
  /// </summary>
  public ushort VINUVWARNLIMIT
  {	// BEGIN VINUVWARNLIMIT
    get { return (ushort)__GetValueUInt(70, "value__vin_uv_warn_limit"); }
    set { __SetValueUInt(70, "value__vin_uv_warn_limit", value); }
  }	// END VINUVWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 75
  /// </summary>
  public ushort VINUVFAULTLIMIT
  {	// BEGIN VINUVFAULTLIMIT
    get { return (ushort)__GetValueUInt(71, "value__vin_uv_fault_limit"); }
    set { __SetValueUInt(71, "value__vin_uv_fault_limit", value); }
  }	// END VINUVFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 76 - 77
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse VINUVFAULTRESPONSEResponse
  {	// BEGIN VINUVFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 72.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(72, "value__vin_uv_fault_response_response"); }
    set { __SetValueUInt(72, "value__vin_uv_fault_response_response", (byte)value); }
  }	// END VINUVFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry VINUVFAULTRESPONSERetrySetting
  {	// BEGIN VINUVFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(72, "value__vin_uv_fault_response_retry_setting"); }
    set { __SetValueUInt(72, "value__vin_uv_fault_response_retry_setting", (byte)value); }
  }	// END VINUVFAULTRESPONSERetrySetting

  public byte VINUVFAULTRESPONSEDelayTime
  {	// BEGIN VINUVFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(72, "value__vin_uv_fault_response_delay_time"); }
    set { __SetValueUInt(72, "value__vin_uv_fault_response_delay_time", value); }
  }	// END VINUVFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 78
  /// </summary>
  public ushort IINOCFAULTLIMIT
  {	// BEGIN IINOCFAULTLIMIT
    get { return (ushort)__GetValueUInt(73, "value__iin_oc_fault_limit"); }
    set { __SetValueUInt(73, "value__iin_oc_fault_limit", value); }
  }	// END IINOCFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 78
  /// </summary>
  public Pmbus.TypeRespCurrentFaultsResponse IINOCFAULTRESPONSEResponse
  {	// BEGIN IINOCFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 74.
    get { return (Pmbus.TypeRespCurrentFaultsResponse)(byte)__GetValueUInt(74, "value__iin_oc_fault_response_response"); }
    set { __SetValueUInt(74, "value__iin_oc_fault_response_response", (byte)value); }
  }	// END IINOCFAULTRESPONSEResponse

  public Pmbus.TypeRespCurrentFaultsRetry IINOCFAULTRESPONSERetrySetting
  {	// BEGIN IINOCFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespCurrentFaultsRetry)(byte)__GetValueUInt(74, "value__iin_oc_fault_response_retry_setting"); }
    set { __SetValueUInt(74, "value__iin_oc_fault_response_retry_setting", (byte)value); }
  }	// END IINOCFAULTRESPONSERetrySetting

  public byte IINOCFAULTRESPONSEDelayTime
  {	// BEGIN IINOCFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(74, "value__iin_oc_fault_response_delay_time"); }
    set { __SetValueUInt(74, "value__iin_oc_fault_response_delay_time", value); }
  }	// END IINOCFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 80
  /// </summary>
  public ushort IINOCWARNLIMIT
  {	// BEGIN IINOCWARNLIMIT
    get { return (ushort)__GetValueUInt(75, "value__iin_oc_warn_limit"); }
    set { __SetValueUInt(75, "value__iin_oc_warn_limit", value); }
  }	// END IINOCWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 81
  /// </summary>
  public ushort POWERGOODON
  {	// BEGIN POWERGOODON
    get { return (ushort)__GetValueUInt(76, "value__power_good_on"); }
    set { __SetValueUInt(76, "value__power_good_on", value); }
  }	// END POWERGOODON

  /// <summary>
  /// See PMBus Rev 1.2, Page 81
  /// </summary>
  public ushort POWERGOODOFF
  {	// BEGIN POWERGOODOFF
    get { return (ushort)__GetValueUInt(77, "value__power_good_off"); }
    set { __SetValueUInt(77, "value__power_good_off", value); }
  }	// END POWERGOODOFF

  /// <summary>
  /// See PMBus Rev 1.2, Page 82
  /// </summary>
  public ushort TONDELAY
  {	// BEGIN TONDELAY
    get { return (ushort)__GetValueUInt(78, "value__ton_delay"); }
    set { __SetValueUInt(78, "value__ton_delay", value); }
  }	// END TONDELAY

  /// <summary>
  /// See PMBus Rev 1.2, Page 83
  /// </summary>
  public ushort TONRISE
  {	// BEGIN TONRISE
    get { return (ushort)__GetValueUInt(79, "value__ton_rise"); }
    set { __SetValueUInt(79, "value__ton_rise", value); }
  }	// END TONRISE

  /// <summary>
  /// See PMBus Rev 1.2, Page 84
  /// </summary>
  public ushort TONMAXFAULTLIMIT
  {	// BEGIN TONMAXFAULTLIMIT
    get { return (ushort)__GetValueUInt(80, "value__ton_max_fault_limit"); }
    set { __SetValueUInt(80, "value__ton_max_fault_limit", value); }
  }	// END TONMAXFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 85 - 87
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse TONMAXFAULTRESPONSEResponse
  {	// BEGIN TONMAXFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 81.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(81, "value__ton_max_fault_response_response"); }
    set { __SetValueUInt(81, "value__ton_max_fault_response_response", (byte)value); }
  }	// END TONMAXFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry TONMAXFAULTRESPONSERetrySetting
  {	// BEGIN TONMAXFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(81, "value__ton_max_fault_response_retry_setting"); }
    set { __SetValueUInt(81, "value__ton_max_fault_response_retry_setting", (byte)value); }
  }	// END TONMAXFAULTRESPONSERetrySetting

  public byte TONMAXFAULTRESPONSEDelayTime
  {	// BEGIN TONMAXFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(81, "value__ton_max_fault_response_delay_time"); }
    set { __SetValueUInt(81, "value__ton_max_fault_response_delay_time", value); }
  }	// END TONMAXFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 87 - 88
  /// </summary>
  public ushort TOFFDELAY
  {	// BEGIN TOFFDELAY
    get { return (ushort)__GetValueUInt(82, "value__toff_delay"); }
    set { __SetValueUInt(82, "value__toff_delay", value); }
  }	// END TOFFDELAY

  /// <summary>
  /// See PMBus Rev 1.2, Page 89
  /// </summary>
  public ushort TOFFFALL
  {	// BEGIN TOFFFALL
    get { return (ushort)__GetValueUInt(83, "value__toff_fall"); }
    set { __SetValueUInt(83, "value__toff_fall", value); }
  }	// END TOFFFALL

  /// <summary>
  /// See PMBus Rev 1.2, Page 89 - 90
  /// </summary>
  public ushort TOFFMAXWARNLIMIT
  {	// BEGIN TOFFMAXWARNLIMIT
    get { return (ushort)__GetValueUInt(84, "value__toff_max_warn_limit"); }
    set { __SetValueUInt(84, "value__toff_max_warn_limit", value); }
  }	// END TOFFMAXWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 90
  /// </summary>
  public ushort POUTOPFAULTLIMIT
  {	// BEGIN POUTOPFAULTLIMIT
    get { return (ushort)__GetValueUInt(85, "value__pout_op_fault_limit"); }
    set { __SetValueUInt(85, "value__pout_op_fault_limit", value); }
  }	// END POUTOPFAULTLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 90 - 91
  /// </summary>
  public Pmbus.TypeRespVoltageTempFaultsResponse POUTOPFAULTRESPONSEResponse
  {	// BEGIN POUTOPFAULTRESPONSEResponse
    // Response, retry setting and delay share slot 86.
    get { return (Pmbus.TypeRespVoltageTempFaultsResponse)(byte)__GetValueUInt(86, "value__pout_op_fault_response_response"); }
    set { __SetValueUInt(86, "value__pout_op_fault_response_response", (byte)value); }
  }	// END POUTOPFAULTRESPONSEResponse

  public Pmbus.TypeRespVoltageTempFaultsRetry POUTOPFAULTRESPONSERetrySetting
  {	// BEGIN POUTOPFAULTRESPONSERetrySetting
    get { return (Pmbus.TypeRespVoltageTempFaultsRetry)(byte)__GetValueUInt(86, "value__pout_op_fault_response_retry_setting"); }
    set { __SetValueUInt(86, "value__pout_op_fault_response_retry_setting", (byte)value); }
  }	// END POUTOPFAULTRESPONSERetrySetting

  public byte POUTOPFAULTRESPONSEDelayTime
  {	// BEGIN POUTOPFAULTRESPONSEDelayTime
    get { return (byte)__GetValueUInt(86, "value__pout_op_fault_response_delay_time"); }
    set { __SetValueUInt(86, "value__pout_op_fault_response_delay_time", value); }
  }	// END POUTOPFAULTRESPONSEDelayTime

  /// <summary>
  /// See PMBus Rev 1.2, Page 91
  /// </summary>
  public ushort POUTOPWARNLIMIT
  {	// BEGIN POUTOPWARNLIMIT
    get { return (ushort)__GetValueUInt(87, "value__pout_op_warn_limit"); }
    set { __SetValueUInt(87, "value__pout_op_warn_limit", value); }
  }	// END POUTOPWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 92
  /// </summary>
  public ushort PINOPWARNLIMIT
  {	// BEGIN PINOPWARNLIMIT
    get { return (ushort)__GetValueUInt(88, "value__pin_op_warn_limit"); }
    set { __SetValueUInt(88, "value__pin_op_warn_limit", value); }
  }	// END PINOPWARNLIMIT

  /// <summary>
  /// See PMBus Rev 1.2, Page 93
  /// </summary>
  public Pmbus.TypeBool STATUSBYTEBUSY
  {	// BEGIN STATUSBYTEBUSY
    // All STATUS_BYTE flags come from slot 89. Each property reads it again, so flags read one
    // after another can come from different moments. The setters send the whole staged byte.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_busy"); }
    set { __SetValueUInt(89, "value__status_byte_busy", (byte)value); }
  }	// END STATUSBYTEBUSY

  public Pmbus.TypeBool STATUSBYTEOFF
  {	// BEGIN STATUSBYTEOFF
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_off"); }
    set { __SetValueUInt(89, "value__status_byte_off", (byte)value); }
  }	// END STATUSBYTEOFF

  public Pmbus.TypeBool STATUSBYTEVOUTOVFAULT
  {	// BEGIN STATUSBYTEVOUTOVFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_vout_ov_fault"); }
    set { __SetValueUInt(89, "value__status_byte_vout_ov_fault", (byte)value); }
  }	// END STATUSBYTEVOUTOVFAULT

  public Pmbus.TypeBool STATUSBYTEIOUTOCFAULT
  {	// BEGIN STATUSBYTEIOUTOCFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_iout_oc_fault"); }
    set { __SetValueUInt(89, "value__status_byte_iout_oc_fault", (byte)value); }
  }	// END STATUSBYTEIOUTOCFAULT

  public Pmbus.TypeBool STATUSBYTEVINUVFAULT
  {	// BEGIN STATUSBYTEVINUVFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_vin_uv_fault"); }
    set { __SetValueUInt(89, "value__status_byte_vin_uv_fault", (byte)value); }
  }	// END STATUSBYTEVINUVFAULT

  public Pmbus.TypeBool STATUSBYTETEMPERATURE
  {	// BEGIN STATUSBYTETEMPERATURE
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_temperature"); }
    set { __SetValueUInt(89, "value__status_byte_temperature", (byte)value); }
  }	// END STATUSBYTETEMPERATURE

  public Pmbus.TypeBool STATUSBYTECML
  {	// BEGIN STATUSBYTECML
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_cml"); }
    set { __SetValueUInt(89, "value__status_byte_cml", (byte)value); }
  }	// END STATUSBYTECML

  public Pmbus.TypeBool STATUSBYTENONEOFTHEABOVE
  {	// BEGIN STATUSBYTENONEOFTHEABOVE
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(89, "value__status_byte_none_of_the_above"); }
    set { __SetValueUInt(89, "value__status_byte_none_of_the_above", (byte)value); }
  }	// END STATUSBYTENONEOFTHEABOVE

  /// <summary>
  /// See PMBus Rev 1.2, Page 93 - 95
  /// </summary>
  public Pmbus.TypeBool STATUSWORDBUSY
  {	// BEGIN STATUSWORDBUSY
    // All STATUS_WORD flags come from slot 90 and are read again per property.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_busy"); }
    set { __SetValueUInt(90, "value__status_word_busy", (byte)value); }
  }	// END STATUSWORDBUSY

  public Pmbus.TypeBool STATUSWORDOFF
  {	// BEGIN STATUSWORDOFF
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_off"); }
    set { __SetValueUInt(90, "value__status_word_off", (byte)value); }
  }	// END STATUSWORDOFF

  public Pmbus.TypeBool STATUSWORDVOUTOVFAULT
  {	// BEGIN STATUSWORDVOUTOVFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_vout_ov_fault"); }
    set { __SetValueUInt(90, "value__status_word_vout_ov_fault", (byte)value); }
  }	// END STATUSWORDVOUTOVFAULT

  public Pmbus.TypeBool STATUSWORDIOUTOCFAULT
  {	// BEGIN STATUSWORDIOUTOCFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_iout_oc_fault"); }
    set { __SetValueUInt(90, "value__status_word_iout_oc_fault", (byte)value); }
  }	// END STATUSWORDIOUTOCFAULT

  public Pmbus.TypeBool STATUSWORDVINUVFAULT
  {	// BEGIN STATUSWORDVINUVFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_vin_uv_fault"); }
    set { __SetValueUInt(90, "value__status_word_vin_uv_fault", (byte)value); }
  }	// END STATUSWORDVINUVFAULT

  public Pmbus.TypeBool STATUSWORDTEMPERATURE
  {	// BEGIN STATUSWORDTEMPERATURE
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_temperature"); }
    set { __SetValueUInt(90, "value__status_word_temperature", (byte)value); }
  }	// END STATUSWORDTEMPERATURE

  public Pmbus.TypeBool STATUSWORDCML
  {	// BEGIN STATUSWORDCML
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_cml"); }
    set { __SetValueUInt(90, "value__status_word_cml", (byte)value); }
  }	// END STATUSWORDCML

  public Pmbus.TypeBool STATUSWORDNONEOFTHEABOVE
  {	// BEGIN STATUSWORDNONEOFTHEABOVE
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_none_of_the_above"); }
    set { __SetValueUInt(90, "value__status_word_none_of_the_above", (byte)value); }
  }	// END STATUSWORDNONEOFTHEABOVE

  public Pmbus.TypeBool STATUSWORDVOUT
  {	// BEGIN STATUSWORDVOUT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_vout"); }
    set { __SetValueUInt(90, "value__status_word_vout", (byte)value); }
  }	// END STATUSWORDVOUT

  public Pmbus.TypeBool STATUSWORDIOUTPOUT
  {	// BEGIN STATUSWORDIOUTPOUT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_ioutpout"); }
    set { __SetValueUInt(90, "value__status_word_ioutpout", (byte)value); }
  }	// END STATUSWORDIOUTPOUT

  public Pmbus.TypeBool STATUSWORDINPUT
  {	// BEGIN STATUSWORDINPUT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_input"); }
    set { __SetValueUInt(90, "value__status_word_input", (byte)value); }
  }	// END STATUSWORDINPUT

  public Pmbus.TypeBool STATUSWORDMFRSPECIFIC
  {	// BEGIN STATUSWORDMFRSPECIFIC
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_mfr_specific"); }
    set { __SetValueUInt(90, "value__status_word_mfr_specific", (byte)value); }
  }	// END STATUSWORDMFRSPECIFIC

  public Pmbus.TypeBool STATUSWORDPOWERGOOD
  {	// BEGIN STATUSWORDPOWERGOOD
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_power_good"); }
    set { __SetValueUInt(90, "value__status_word_power_good", (byte)value); }
  }	// END STATUSWORDPOWERGOOD

  public Pmbus.TypeBool STATUSWORDFANS
  {	// BEGIN STATUSWORDFANS
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_fans"); }
    set { __SetValueUInt(90, "value__status_word_fans", (byte)value); }
  }	// END STATUSWORDFANS

  public Pmbus.TypeBool STATUSWORDOTHER
  {	// BEGIN STATUSWORDOTHER
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_other"); }
    set { __SetValueUInt(90, "value__status_word_other", (byte)value); }
  }	// END STATUSWORDOTHER

  public Pmbus.TypeBool STATUSWORDUNKNOWN
  {	// BEGIN STATUSWORDUNKNOWN
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(90, "value__status_word_unknown"); }
    set { __SetValueUInt(90, "value__status_word_unknown", (byte)value); }
  }	// END STATUSWORDUNKNOWN

  /// <summary>
  /// See PMBus Rev 1.2, Page 95
  /// </summary>
  public Pmbus.TypeBool STATUSVOUTVOUTOVFAULT
  {	// BEGIN STATUSVOUTVOUTOVFAULT
    // All STATUS_VOUT flags share slot 91.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_vout_ov_fault"); }
    set { __SetValueUInt(91, "value__status_vout_vout_ov_fault", (byte)value); }
  }	// END STATUSVOUTVOUTOVFAULT

  public Pmbus.TypeBool STATUSVOUTVOUTOVWARNING
  {	// BEGIN STATUSVOUTVOUTOVWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_vout_ov_warning"); }
    set { __SetValueUInt(91, "value__status_vout_vout_ov_warning", (byte)value); }
  }	// END STATUSVOUTVOUTOVWARNING

  public Pmbus.TypeBool STATUSVOUTVOUTUVWARNING
  {	// BEGIN STATUSVOUTVOUTUVWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_vout_uv_warning"); }
    set { __SetValueUInt(91, "value__status_vout_vout_uv_warning", (byte)value); }
  }	// END STATUSVOUTVOUTUVWARNING

  public Pmbus.TypeBool STATUSVOUTVOUTUVFAULT
  {	// BEGIN STATUSVOUTVOUTUVFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_vout_uv_fault"); }
    set { __SetValueUInt(91, "value__status_vout_vout_uv_fault", (byte)value); }
  }	// END STATUSVOUTVOUTUVFAULT

  public Pmbus.TypeBool STATUSVOUTVOUTMAX
  {	// BEGIN STATUSVOUTVOUTMAX
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_vout_max"); }
    set { __SetValueUInt(91, "value__status_vout_vout_max", (byte)value); }
  }	// END STATUSVOUTVOUTMAX

  public Pmbus.TypeBool STATUSVOUTTONMAXFAULT
  {	// BEGIN STATUSVOUTTONMAXFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_ton_max_fault"); }
    set { __SetValueUInt(91, "value__status_vout_ton_max_fault", (byte)value); }
  }	// END STATUSVOUTTONMAXFAULT

  public Pmbus.TypeBool STATUSVOUTTOFFMAXWARNING
  {	// BEGIN STATUSVOUTTOFFMAXWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_toff_max_warning"); }
    set { __SetValueUInt(91, "value__status_vout_toff_max_warning", (byte)value); }
  }	// END STATUSVOUTTOFFMAXWARNING

  public Pmbus.TypeBool STATUSVOUTVOUTTrackingError
  {	// BEGIN STATUSVOUTVOUTTrackingError
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(91, "value__status_vout_vout_tracking_error"); }
    set { __SetValueUInt(91, "value__status_vout_vout_tracking_error", (byte)value); }
  }	// END STATUSVOUTVOUTTrackingError

  /// <summary>
  /// See PMBus Rev 1.2, Page 95 - 97
  /// </summary>
  public Pmbus.TypeBool STATUSIOUTIOUTOCFAULT
  {	// BEGIN STATUSIOUTIOUTOCFAULT
    // All STATUS_IOUT flags share slot 92.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_iout_oc_fault"); }
    set { __SetValueUInt(92, "value__status_iout_iout_oc_fault", (byte)value); }
  }	// END STATUSIOUTIOUTOCFAULT

  public Pmbus.TypeBool STATUSIOUTIOUTOCLVFAULT
  {	// BEGIN STATUSIOUTIOUTOCLVFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_iout_oc_lv_fault"); }
    set { __SetValueUInt(92, "value__status_iout_iout_oc_lv_fault", (byte)value); }
  }	// END STATUSIOUTIOUTOCLVFAULT

  public Pmbus.TypeBool STATUSIOUTIOUTOCWARNING
  {	// BEGIN STATUSIOUTIOUTOCWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_iout_oc_warning"); }
    set { __SetValueUInt(92, "value__status_iout_iout_oc_warning", (byte)value); }
  }	// END STATUSIOUTIOUTOCWARNING

  public Pmbus.TypeBool STATUSIOUTIOUTUCFAULT
  {	// BEGIN STATUSIOUTIOUTUCFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_iout_uc_fault"); }
    set { __SetValueUInt(92, "value__status_iout_iout_uc_fault", (byte)value); }
  }	// END STATUSIOUTIOUTUCFAULT

  public Pmbus.TypeBool STATUSIOUTCurrentShareFault
  {	// BEGIN STATUSIOUTCurrentShareFault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_current_share_fault"); }
    set { __SetValueUInt(92, "value__status_iout_current_share_fault", (byte)value); }
  }	// END STATUSIOUTCurrentShareFault

  public Pmbus.TypeBool STATUSIOUTInPowerLimitingMode
  {	// BEGIN STATUSIOUTInPowerLimitingMode
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_in_power_limiting_mode"); }
    set { __SetValueUInt(92, "value__status_iout_in_power_limiting_mode", (byte)value); }
  }	// END STATUSIOUTInPowerLimitingMode

  public Pmbus.TypeBool STATUSIOUTPOUTOPFAULT
  {	// BEGIN STATUSIOUTPOUTOPFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_pout_op_fault"); }
    set { __SetValueUInt(92, "value__status_iout_pout_op_fault", (byte)value); }
  }	// END STATUSIOUTPOUTOPFAULT

  public Pmbus.TypeBool STATUSIOUTPOUTOPWARNING
  {	// BEGIN STATUSIOUTPOUTOPWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(92, "value__status_iout_pout_op_warning"); }
    set { __SetValueUInt(92, "value__status_iout_pout_op_warning", (byte)value); }
  }	// END STATUSIOUTPOUTOPWARNING

  /// <summary>
  /// See PMBus Rev 1.2, Page 97 - 98
  /// </summary>
  public Pmbus.TypeBool STATUSINPUTVINOVFAULT
  {	// BEGIN STATUSINPUTVINOVFAULT
    // All STATUS_INPUT flags share slot 93.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_vin_ov_fault"); }
    set { __SetValueUInt(93, "value__status_input_vin_ov_fault", (byte)value); }
  }	// END STATUSINPUTVINOVFAULT

  public Pmbus.TypeBool STATUSINPUTVINOVWARNING
  {	// BEGIN STATUSINPUTVINOVWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_vin_ov_warning"); }
    set { __SetValueUInt(93, "value__status_input_vin_ov_warning", (byte)value); }
  }	// END STATUSINPUTVINOVWARNING

  public Pmbus.TypeBool STATUSINPUTVINUVWARNING
  {	// BEGIN STATUSINPUTVINUVWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_vin_uv_warning"); }
    set { __SetValueUInt(93, "value__status_input_vin_uv_warning", (byte)value); }
  }	// END STATUSINPUTVINUVWARNING

  public Pmbus.TypeBool STATUSINPUTVINUVFAULT
  {	// BEGIN STATUSINPUTVINUVFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_vin_uv_fault"); }
    set { __SetValueUInt(93, "value__status_input_vin_uv_fault", (byte)value); }
  }	// END STATUSINPUTVINUVFAULT

  public Pmbus.TypeBool STATUSINPUTUnitOffForInsufficientInputVoltage
  {	// BEGIN STATUSINPUTUnitOffForInsufficientInputVoltage
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_unit_off_for_insufficient_input_voltage"); }
    set { __SetValueUInt(93, "value__status_input_unit_off_for_insufficient_input_voltage", (byte)value); }
  }	// END STATUSINPUTUnitOffForInsufficientInputVoltage

  public Pmbus.TypeBool STATUSINPUTIINOCFAULT
  {	// BEGIN STATUSINPUTIINOCFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_iin_oc_fault"); }
    set { __SetValueUInt(93, "value__status_input_iin_oc_fault", (byte)value); }
  }	// END STATUSINPUTIINOCFAULT

  public Pmbus.TypeBool STATUSINPUTIINOCWARNING
  {	// BEGIN STATUSINPUTIINOCWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_iin_oc_warning"); }
    set { __SetValueUInt(93, "value__status_input_iin_oc_warning", (byte)value); }
  }	// END STATUSINPUTIINOCWARNING

  public Pmbus.TypeBool STATUSINPUTPINOPWARNING
  {	// BEGIN STATUSINPUTPINOPWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(93, "value__status_input_pin_op_warning"); }
    set { __SetValueUInt(93, "value__status_input_pin_op_warning", (byte)value); }
  }	// END STATUSINPUTPINOPWARNING

  /// <summary>
  /// See PMBus Rev 1.2, Page 98
  /// </summary>
  public Pmbus.TypeBool STATUSTEMPERATUREOTFAULT
  {	// BEGIN STATUSTEMPERATUREOTFAULT
    // All STATUS_TEMPERATURE flags share slot 94.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(94, "value__status_temperature_ot_fault"); }
    set { __SetValueUInt(94, "value__status_temperature_ot_fault", (byte)value); }
  }	// END STATUSTEMPERATUREOTFAULT

  public Pmbus.TypeBool STATUSTEMPERATUREOTWARNING
  {	// BEGIN STATUSTEMPERATUREOTWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(94, "value__status_temperature_ot_warning"); }
    set { __SetValueUInt(94, "value__status_temperature_ot_warning", (byte)value); }
  }	// END STATUSTEMPERATUREOTWARNING

  public Pmbus.TypeBool STATUSTEMPERATUREUTWARNING
  {	// BEGIN STATUSTEMPERATUREUTWARNING
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(94, "value__status_temperature_ut_warning"); }
    set { __SetValueUInt(94, "value__status_temperature_ut_warning", (byte)value); }
  }	// END STATUSTEMPERATUREUTWARNING

  public Pmbus.TypeBool STATUSTEMPERATUREUTFAULT
  {	// BEGIN STATUSTEMPERATUREUTFAULT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(94, "value__status_temperature_ut_fault"); }
    set { __SetValueUInt(94, "value__status_temperature_ut_fault", (byte)value); }
  }	// END STATUSTEMPERATUREUTFAULT

  /// <summary>
  /// See PMBus Rev 1.2, Page 99 - 100
  /// </summary>
  public Pmbus.TypeBool STATUSCMLInvalidOrUnsupportedCommandReceived
  {	// BEGIN STATUSCMLInvalidOrUnsupportedCommandReceived
    // All STATUS_CML flags share slot 95.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(95, "value__status_cml_invalid_or_unsupported_command_received"); }
    set { __SetValueUInt(95, "value__status_cml_invalid_or_unsupported_command_received", (byte)value); }
  }	// END STATUSCMLInvalidOrUnsupportedCommandReceived

  public Pmbus.TypeBool STATUSCMLInvalidOrUnsupportedDataReceived
  {	// BEGIN STATUSCMLInvalidOrUnsupportedDataReceived
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(95, "value__status_cml_invalid_or_unsupported_data_received"); }
    set { __SetValueUInt(95, "value__status_cml_invalid_or_unsupported_data_received", (byte)value); }
  }	// END STATUSCMLInvalidOrUnsupportedDataReceived

  public Pmbus.TypeBool STATUSCMLPacketErrorCheckFailed
  {	// BEGIN STATUSCMLPacketErrorCheckFailed
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(95, "value__status_cml_packet_error_check_failed"); }
    set { __SetValueUInt(95, "value__status_cml_packet_error_check_failed", (byte)value); }
  }	// END STATUSCMLPacketErrorCheckFailed

  public Pmbus.TypeBool STATUSCMLMemoryFaultDetected
  {	// BEGIN STATUSCMLMemoryFaultDetected
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(95, "value__status_cml_memory_fault_detected"); }
    set { __SetValueUInt(95, "value__status_cml_memory_fault_detected", (byte)value); }
  }	// END STATUSCMLMemoryFaultDetected

  public Pmbus.TypeBool STATUSCMLProcessorFaultDetected
  {	// BEGIN STATUSCMLProcessorFaultDetected
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(95, "value__status_cml_processor_fault_detected"); }
    set { __SetValueUInt(95, "value__status_cml_processor_fault_detected", (byte)value); }
  }	// END STATUSCMLProcessorFaultDetected

  public Pmbus.TypeBool STATUSCMLOtherCommunicationFault
  {	// BEGIN STATUSCMLOtherCommunicationFault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(95, "value__status_cml_other_communication_fault"); }
    set { __SetValueUInt(95, "value__status_cml_other_communication_fault", (byte)value); }
  }	// END STATUSCMLOtherCommunicationFault

  public Pmbus.TypeBool STATUSCMLOtherMemoryOrLogicFault
  {	// BEGIN STATUSCMLOtherMemoryOrLogicFault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(95, "value__status_cml_other_memory_or_logic_fault"); }
    set { __SetValueUInt(95, "value__status_cml_other_memory_or_logic_fault", (byte)value); }
  }	// END STATUSCMLOtherMemoryOrLogicFault

  /// <summary>
  /// See PMBus Rev 1.2, Page 101 - 102
  /// </summary>
  public Pmbus.TypeBool STATUSOTHERInputAFuseOrCircuitBreakerFault
  {	// BEGIN STATUSOTHERInputAFuseOrCircuitBreakerFault
    // All STATUS_OTHER flags share slot 96.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(96, "value__status_other_input_a_fuse_or_circuit_breaker_fault"); }
    set { __SetValueUInt(96, "value__status_other_input_a_fuse_or_circuit_breaker_fault", (byte)value); }
  }	// END STATUSOTHERInputAFuseOrCircuitBreakerFault

  public Pmbus.TypeBool STATUSOTHERInputBFuseOrCircuitBreakerFault
  {	// BEGIN STATUSOTHERInputBFuseOrCircuitBreakerFault
    // The field id must match the DORLENEX entry character for character, including the trailing
    // underscores.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(96, "value__status_other_input_b_fuse_or_circuit_breaker_fault______"); }
    set { __SetValueUInt(96, "value__status_other_input_b_fuse_or_circuit_breaker_fault______", (byte)value); }
  }	// END STATUSOTHERInputBFuseOrCircuitBreakerFault

  public Pmbus.TypeBool STATUSOTHERInputAORIngDeviceFault
  {	// BEGIN STATUSOTHERInputAORIngDeviceFault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(96, "value__status_other_input_a_oring_device_fault"); }
    set { __SetValueUInt(96, "value__status_other_input_a_oring_device_fault", (byte)value); }
  }	// END STATUSOTHERInputAORIngDeviceFault

  public Pmbus.TypeBool STATUSOTHERInputBORIngDeviceFault
  {	// BEGIN STATUSOTHERInputBORIngDeviceFault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(96, "value__status_other_input_b_oring_device_fault"); }
    set { __SetValueUInt(96, "value__status_other_input_b_oring_device_fault", (byte)value); }
  }	// END STATUSOTHERInputBORIngDeviceFault

  public Pmbus.TypeBool STATUSOTHEROutputORIngDeviceFault
  {	// BEGIN STATUSOTHEROutputORIngDeviceFault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(96, "value__status_other_output_oring_device_fault"); }
    set { __SetValueUInt(96, "value__status_other_output_oring_device_fault", (byte)value); }
  }	// END STATUSOTHEROutputORIngDeviceFault

  public Pmbus.TypeBool STATUSOTHERFirstToAssertSMBALERT
  {	// BEGIN STATUSOTHERFirstToAssertSMBALERT
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(96, "value__status_other_first_to_assert_smbalert"); }
    set { __SetValueUInt(96, "value__status_other_first_to_assert_smbalert", (byte)value); }
  }	// END STATUSOTHERFirstToAssertSMBALERT

  /// <summary>
  /// See PMBus Rev 1.2, Page 102
  /// </summary>
  public byte STATUSMFRSPECIFIC
  {	// BEGIN STATUSMFRSPECIFIC
    get { return (byte)__GetValueUInt(97, "value__status_mfr_specific"); }
    set { __SetValueUInt(97, "value__status_mfr_specific", value); }
  }	// END STATUSMFRSPECIFIC

  /// <summary>
  /// See PMBus Rev 1.2, Page 103 - 104
  /// </summary>
  public Pmbus.TypeBool STATUSFANS12Fan1Fault
  {	// BEGIN STATUSFANS12Fan1Fault
    // All STATUS_FANS_1_2 flags share slot 98.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_fan_1_fault"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_fan_1_fault", (byte)value); }
  }	// END STATUSFANS12Fan1Fault

  public Pmbus.TypeBool STATUSFANS12Fan2Fault
  {	// BEGIN STATUSFANS12Fan2Fault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_fan_2_fault"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_fan_2_fault", (byte)value); }
  }	// END STATUSFANS12Fan2Fault

  public Pmbus.TypeBool STATUSFANS12Fan1Warning
  {	// BEGIN STATUSFANS12Fan1Warning
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_fan_1_warning"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_fan_1_warning", (byte)value); }
  }	// END STATUSFANS12Fan1Warning

  public Pmbus.TypeBool STATUSFANS12Fan2Warning
  {	// BEGIN STATUSFANS12Fan2Warning
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_fan_2_warning"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_fan_2_warning", (byte)value); }
  }	// END STATUSFANS12Fan2Warning

  public Pmbus.TypeBool STATUSFANS12Fan1SpeedOverridden
  {	// BEGIN STATUSFANS12Fan1SpeedOverridden
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_fan_1_speed_overridden"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_fan_1_speed_overridden", (byte)value); }
  }	// END STATUSFANS12Fan1SpeedOverridden

  public Pmbus.TypeBool STATUSFANS12Fan2SpeedOverridden
  {	// BEGIN STATUSFANS12Fan2SpeedOverridden
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_fan_2_speed_overridden"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_fan_2_speed_overridden", (byte)value); }
  }	// END STATUSFANS12Fan2SpeedOverridden

  public Pmbus.TypeBool STATUSFANS12AirflowFault
  {	// BEGIN STATUSFANS12AirflowFault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_airflow_fault"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_airflow_fault", (byte)value); }
  }	// END STATUSFANS12AirflowFault

  public Pmbus.TypeBool STATUSFANS12AirflowWarning
  {	// BEGIN STATUSFANS12AirflowWarning
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(98, "value__status_fans_1_2_airflow_warning"); }
    set { __SetValueUInt(98, "value__status_fans_1_2_airflow_warning", (byte)value); }
  }	// END STATUSFANS12AirflowWarning

  /// <summary>
  /// See PMBus Rev 1.2, Page 104
  /// </summary>
  public Pmbus.TypeBool STATUSFANS34Fan3Fault
  {	// BEGIN STATUSFANS34Fan3Fault
    // All STATUS_FANS_3_4 flags share slot 99.
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(99, "value__status_fans_3_4_fan_3_fault"); }
    set { __SetValueUInt(99, "value__status_fans_3_4_fan_3_fault", (byte)value); }
  }	// END STATUSFANS34Fan3Fault

  public Pmbus.TypeBool STATUSFANS34Fan4Fault
  {	// BEGIN STATUSFANS34Fan4Fault
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(99, "value__status_fans_3_4_fan_4_fault"); }
    set { __SetValueUInt(99, "value__status_fans_3_4_fan_4_fault", (byte)value); }
  }	// END STATUSFANS34Fan4Fault

  public Pmbus.TypeBool STATUSFANS34Fan3Warning
  {	// BEGIN STATUSFANS34Fan3Warning
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(99, "value__status_fans_3_4_fan_3_warning"); }
    set { __SetValueUInt(99, "value__status_fans_3_4_fan_3_warning", (byte)value); }
  }	// END STATUSFANS34Fan3Warning

  public Pmbus.TypeBool STATUSFANS34Fan4Warning
  {	// BEGIN STATUSFANS34Fan4Warning
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(99, "value__status_fans_3_4_fan_4_warning"); }
    set { __SetValueUInt(99, "value__status_fans_3_4_fan_4_warning", (byte)value); }
  }	// END STATUSFANS34Fan4Warning

  public Pmbus.TypeBool STATUSFANS34Fan3SpeedOverridden
  {	// BEGIN STATUSFANS34Fan3SpeedOverridden
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(99, "value__status_fans_3_4_fan_3_speed_overridden"); }
    set { __SetValueUInt(99, "value__status_fans_3_4_fan_3_speed_overridden", (byte)value); }
  }	// END STATUSFANS34Fan3SpeedOverridden

  public Pmbus.TypeBool STATUSFANS34Fan4SpeedOverridden
  {	// BEGIN STATUSFANS34Fan4SpeedOverridden
    get { return (Pmbus.TypeBool)(byte)__GetValueUInt(99, "value__status_fans_3_4_fan_4_speed_overridden"); }
    set { __SetValueUInt(99, "value__status_fans_3_4_fan_4_speed_overridden", (byte)value); }
  }	// END STATUSFANS34Fan4SpeedOverridden

  /// <summary>
  /// See PMBus Rev 1.2, Page 104 - 105
  /// </summary>
  public uint READKWHIN
  {	// BEGIN READKWHIN
    // Returned as the full uint with no narrowing.
    get { return __GetValueUInt(100, "value__read_kwh_in"); }
  }	// END READKWHIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 105
  /// </summary>
  public uint READKWHOUT
  {	// BEGIN READKWHOUT
    get { return __GetValueUInt(101, "value__read_kwh_out"); }
  }	// END READKWHOUT

  /// <summary>
  /// See PMBus Rev 1.2, Page 105 - 107
  /// </summary>
  public Pmbus.TypeReadKwhConfigSupported READKWHCONFIGREADKWHINSupported
  {	// BEGIN READKWHCONFIGREADKWHINSupported
    // All READ_KWH_CONFIG fields come from slot 102. Only the two reset flags have setters, but
    // each of those sends the whole staged config.
    get { return (Pmbus.TypeReadKwhConfigSupported)(byte)__GetValueUInt(102, "value__read_kwh_config_read_kwh_in_supported"); }
  }	// END READKWHCONFIGREADKWHINSupported

  public Pmbus.TypeReadKwhConfigUnit READKWHCONFIGInputUnits
  {	// BEGIN READKWHCONFIGInputUnits
    get { return (Pmbus.TypeReadKwhConfigUnit)(byte)__GetValueUInt(102, "value__read_kwh_config_input_units"); }
  }	// END READKWHCONFIGInputUnits

  public Pmbus.TypeReadKwhConfigFormat READKWHCONFIGInputFormat
  {	// BEGIN READKWHCONFIGInputFormat
    get { return (Pmbus.TypeReadKwhConfigFormat)(byte)__GetValueUInt(102, "value__read_kwh_config_input_format"); }
  }	// END READKWHCONFIGInputFormat

  public Pmbus.TypeReadKwhConfigVolatile READKWHCONFIGInputVolatile
  {	// BEGIN READKWHCONFIGInputVolatile
    get { return (Pmbus.TypeReadKwhConfigVolatile)(byte)__GetValueUInt(102, "value__read_kwh_config_input_volatile"); }
  }	// END READKWHCONFIGInputVolatile

  public Pmbus.TypeReadKwhConfigResetSupported READKWHCONFIGInputResetSupported
  {	// BEGIN READKWHCONFIGInputResetSupported
    get { return (Pmbus.TypeReadKwhConfigResetSupported)(byte)__GetValueUInt(102, "value__read_kwh_config_input_reset_supported"); }
  }	// END READKWHCONFIGInputResetSupported

  public Pmbus.TypeReadKwhConfigRolledOver READKWHCONFIGInputValueRolledOver
  {	// BEGIN READKWHCONFIGInputValueRolledOver
    get { return (Pmbus.TypeReadKwhConfigRolledOver)(byte)__GetValueUInt(102, "value__read_kwh_config_input_value_rolled_over"); }
  }	// END READKWHCONFIGInputValueRolledOver

  public Pmbus.TypeReadKwhConfigHasBeenResetted READKWHCONFIGInputHasBeenResetted
  {	// BEGIN READKWHCONFIGInputHasBeenResetted
    get { return (Pmbus.TypeReadKwhConfigHasBeenResetted)(byte)__GetValueUInt(102, "value__read_kwh_config_input_has_been_resetted"); }
    // Writing this sends slot 102 with all other config fields as last staged.
    set { __SetValueUInt(102, "value__read_kwh_config_input_has_been_resetted", (byte)value); }
  }	// END READKWHCONFIGInputHasBeenResetted

  public Pmbus.TypeReadKwhConfigSupported READKWHCONFIGREADKWHOUTSupported
  {	// BEGIN READKWHCONFIGREADKWHOUTSupported
    get { return (Pmbus.TypeReadKwhConfigSupported)(byte)__GetValueUInt(102, "value__read_kwh_config_read_kwh_out_supported"); }
  }	// END READKWHCONFIGREADKWHOUTSupported

  public Pmbus.TypeReadKwhConfigUnit READKWHCONFIGOutputUnits
  {	// BEGIN READKWHCONFIGOutputUnits
    get { return (Pmbus.TypeReadKwhConfigUnit)(byte)__GetValueUInt(102, "value__read_kwh_config_output_units"); }
  }	// END READKWHCONFIGOutputUnits

  public Pmbus.TypeReadKwhConfigFormat READKWHCONFIGOutputFormat
  {	// BEGIN READKWHCONFIGOutputFormat
    get { return (Pmbus.TypeReadKwhConfigFormat)(byte)__GetValueUInt(102, "value__read_kwh_config_output_format"); }
  }	// END READKWHCONFIGOutputFormat

  public Pmbus.TypeReadKwhConfigVolatile READKWHCONFIGOutputVolatile
  {	// BEGIN READKWHCONFIGOutputVolatile
    get { return (Pmbus.TypeReadKwhConfigVolatile)(byte)__GetValueUInt(102, "value__read_kwh_config_output_volatile"); }
  }	// END READKWHCONFIGOutputVolatile

  public Pmbus.TypeReadKwhConfigResetSupported READKWHCONFIGOutputResetSupported
  {	// BEGIN READKWHCONFIGOutputResetSupported
    get { return (Pmbus.TypeReadKwhConfigResetSupported)(byte)__GetValueUInt(102, "value__read_kwh_config_output_reset_supported"); }
  }	// END READKWHCONFIGOutputResetSupported

  public Pmbus.TypeReadKwhConfigRolledOver READKWHCONFIGOutputValueRolledOver
  {	// BEGIN READKWHCONFIGOutputValueRolledOver
    get { return (Pmbus.TypeReadKwhConfigRolledOver)(byte)__GetValueUInt(102, "value__read_kwh_config_output_value_rolled_over"); }
  }	// END READKWHCONFIGOutputValueRolledOver

  public Pmbus.TypeReadKwhConfigHasBeenResetted READKWHCONFIGOutputHasBeenResetted
  {	// BEGIN READKWHCONFIGOutputHasBeenResetted
    get { return (Pmbus.TypeReadKwhConfigHasBeenResetted)(byte)__GetValueUInt(102, "value__read_kwh_config_output_has_been_resetted"); }
    // This shares slot 102. Writing it sends the input-side fields too.
    set { __SetValueUInt(102, "value__read_kwh_config_output_has_been_resetted", (byte)value); }
  }	// END READKWHCONFIGOutputHasBeenResetted

  /// <summary>
  /// See PMBus Rev 1.2, Page 108 - 110
  /// </summary>
  public ushort READEINENERGYCOUNT
  {	// BEGIN READEINENERGYCOUNT
    // The energy, rollover and sample counts share slot 103. Reading them in separate calls can
    // mix values from different samples.
    get { return (ushort)__GetValueUInt(103, "value__read_ein_energy_count"); }
  }	// END READEINENERGYCOUNT

  public byte READEINROLLOVERCOUNT
  {	// BEGIN READEINROLLOVERCOUNT
    get { return (byte)__GetValueUInt(103, "value__read_ein_rollover_count"); }
  }	// END READEINROLLOVERCOUNT

  public uint READEINSAMPLECOUNT
  {	// BEGIN READEINSAMPLECOUNT
    get { return __GetValueUInt(103, "value__read_ein_sample_count"); }
  }	// END READEINSAMPLECOUNT

  /// <summary>
  /// See PMBus Rev 1.2, Page 111 - 112
  /// </summary>
  public ushort READEOUTENERGYCOUNT
  {	// BEGIN READEOUTENERGYCOUNT
    // The energy, rollover and sample counts share slot 104, with the same risk of mixed samples.
    get { return (ushort)__GetValueUInt(104, "value__read_eout_energy_count"); }
  }	// END READEOUTENERGYCOUNT

  public byte READEOUTROLLOVERCOUNT
  {	// BEGIN READEOUTROLLOVERCOUNT
    get { return (byte)__GetValueUInt(104, "value__read_eout_rollover_count"); }
  }	// END READEOUTROLLOVERCOUNT

  public uint READEOUTSAMPLECOUNT
  {	// BEGIN READEOUTSAMPLECOUNT
    get { return __GetValueUInt(104, "value__read_eout_sample_count"); }
  }	// END READEOUTSAMPLECOUNT

  /// <summary>
  /// See PMBus Rev 1.2, Page 112 - 113
  /// </summary>
  public ushort READVIN
  {	// BEGIN READVIN
    get { return (ushort)__GetValueUInt(105, "value__read_vin"); }
  }	// END READVIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 113
  /// </summary>
  public ushort READIIN
  {	// BEGIN READIIN
    get { return (ushort)__GetValueUInt(106, "value__read_iin"); }
  }	// END READIIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 113
  /// </summary>
  public ushort READVCAP
  {	// BEGIN READVCAP
    get { return (ushort)__GetValueUInt(107, "value__read_vcap"); }
  }	// END READVCAP

  /// <summary>
  /// See PMBus Rev 1.2, Page 114
  /// </summary>
  public ushort READVOUT
  {	// BEGIN READVOUT
    get { return (ushort)__GetValueUInt(108, "value__read_vout"); }
  }	// END READVOUT

  /// <summary>
  /// See PMBus Rev 1.2, Page 114 - 115
  /// </summary>
  public ushort READIOUT
  {	// BEGIN READIOUT
    get { return (ushort)__GetValueUInt(109, "value__read_iout"); }
  }	// END READIOUT

  /// <summary>
  /// See PMBus Rev 1.2, Page 115 - 116
  /// </summary>
  public ushort READTEMPERATURE1
  {	// BEGIN READTEMPERATURE1
    get { return (ushort)__GetValueUInt(110, "value__read_temperature_1"); }
  }	// END READTEMPERATURE1

  public ushort READTEMPERATURE2
  {	// BEGIN READTEMPERATURE2
    get { return (ushort)__GetValueUInt(111, "value__read_temperature_2"); }
  }	// END READTEMPERATURE2

  public ushort READTEMPERATURE3
  {	// BEGIN READTEMPERATURE3
    get { return (ushort)__GetValueUInt(112, "value__read_temperature_3"); }
  }	// END READTEMPERATURE3

  /// <summary>
  /// See PMBus Rev 1.2, Page 116 - 117
  /// </summary>
  public ushort READFANSPEED1
  {	// BEGIN READFANSPEED1
    get { return (ushort)__GetValueUInt(113, "value__read_fan_speed_1"); }
  }	// END READFANSPEED1

  public ushort READFANSPEED2
  {	// BEGIN READFANSPEED2
    get { return (ushort)__GetValueUInt(114, "value__read_fan_speed_2"); }
  }	// END READFANSPEED2

  public ushort READFANSPEED3
  {	// BEGIN READFANSPEED3
    get { return (ushort)__GetValueUInt(115, "value__read_fan_speed_3"); }
  }	// END READFANSPEED3

  public ushort READFANSPEED4
  {	// BEGIN READFANSPEED4
    get { return (ushort)__GetValueUInt(116, "value__read_fan_speed_4"); }
  }	// END READFANSPEED4

  /// <summary>
  /// See PMBus Rev 1.2, Page 117
  /// </summary>
  public ushort READDUTYCYCLE
  {	// BEGIN READDUTYCYCLE
    get { return (ushort)__GetValueUInt(117, "value__read_duty_cycle"); }
  }	// END READDUTYCYCLE

  /// <summary>
  /// See PMBus Rev 1.2, Page 118
  /// </summary>
  public ushort READFREQUENCY
  {	// BEGIN READFREQUENCY
    get { return (ushort)__GetValueUInt(118, "value__read_frequency"); }
  }	// END READFREQUENCY

  /// <summary>
  /// See PMBus Rev 1.2, Page 118 - 119
  /// </summary>
  public ushort READPOUT
  {	// BEGIN READPOUT
    get { return (ushort)__GetValueUInt(119, "value__read_pout"); }
  }	// END READPOUT

  /// <summary>
  /// See PMBus Rev 1.2, Page 119
  /// </summary>
  public ushort READPIN
  {	// BEGIN READPIN
    get { return (ushort)__GetValueUInt(120, "value__read_pin"); }
  }	// END READPIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 120
  /// </summary>
  public Pmbus.TypePmbusRevision PMBUSREVISIONPartIRevision
  {	// BEGIN PMBUSREVISIONPartIRevision
    get { return (Pmbus.TypePmbusRevision)(byte)__GetValueUInt(121, "value__pmbus_revision_part_i_revision"); }
  }	// END PMBUSREVISIONPartIRevision

  public Pmbus.TypePmbusRevision PMBUSREVISIONPartIIRevision
  {	// BEGIN PMBUSREVISIONPartIIRevision
    get { return (Pmbus.TypePmbusRevision)(byte)__GetValueUInt(121, "value__pmbus_revision_part_ii_revision"); }
  }	// END PMBUSREVISIONPartIIRevision

  /// <summary>
  /// See PMBus Rev 1.2, Page 122, Section 11.1
  ///(see Block Reads and Writes section)
  /// </summary>
  public string MFRID
  {	// BEGIN MFRID
    // Block read. The string comes straight from the DORLENEX string accessor.
    get { return __GetValueString(122, "value__mfr_id"); }
    set { __SetValueString(122, "value__mfr_id", value); }
  }	// END MFRID

  public string MFRMODEL
  {	// BEGIN MFRMODEL
    get { return __GetValueString(123, "value__mfr_model"); }
    set { __SetValueString(123, "value__mfr_model", value); }
  }	// END MFRMODEL

  public string MFRREVISION
  {	// BEGIN MFRREVISION
    get { return __GetValueString(124, "value__mfr_revision"); }
    set { __SetValueString(124, "value__mfr_revision", value); }
  }	// END MFRREVISION

  public string MFRLOCATION
  {	// BEGIN MFRLOCATION
    get { return __GetValueString(125, "value__mfr_location"); }
    set { __SetValueString(125, "value__mfr_location", value); }
  }	// END MFRLOCATION

  public string MFRDATE
  {	// BEGIN MFRDATE
    get { return __GetValueString(126, "value__mfr_date"); }
    set { __SetValueString(126, "value__mfr_date", value); }
  }	// END MFRDATE

  public string MFRSERIAL
  {	// BEGIN MFRSERIAL
    get { return __GetValueString(127, "value__mfr_serial"); }
    set { __SetValueString(127, "value__mfr_serial", value); }
  }	// END MFRSERIAL

  /// <summary>
  /// See PMBus Rev 1.2, Page 123 - 125
  /// </summary>
  public Pmbus.TypeAppProfileSupportProfile APPPROFILESUPPORTApplication1Profile
  {	// BEGIN APPPROFILESUPPORTApplication1Profile
    // All four application profiles and their revisions come from slot 128 and are read again per
    // property.
    get { return (Pmbus.TypeAppProfileSupportProfile)(byte)__GetValueUInt(128, "value__app_profile_support_application_1_profile"); }
  }	// END APPPROFILESUPPORTApplication1Profile

  public byte APPPROFILESUPPORTApplication1MajorRevision
  {	// BEGIN APPPROFILESUPPORTApplication1MajorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_1_major_revision"); }
  }	// END APPPROFILESUPPORTApplication1MajorRevision

  public byte APPPROFILESUPPORTApplication1MinorRevision
  {	// BEGIN APPPROFILESUPPORTApplication1MinorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_1_minor_revision"); }
  }	// END APPPROFILESUPPORTApplication1MinorRevision

  public Pmbus.TypeAppProfileSupportProfile APPPROFILESUPPORTApplication2Profile
  {	// BEGIN APPPROFILESUPPORTApplication2Profile
    get { return (Pmbus.TypeAppProfileSupportProfile)(byte)__GetValueUInt(128, "value__app_profile_support_application_2_profile"); }
  }	// END APPPROFILESUPPORTApplication2Profile

  public byte APPPROFILESUPPORTApplication2MajorRevision
  {	// BEGIN APPPROFILESUPPORTApplication2MajorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_2_major_revision"); }
  }	// END APPPROFILESUPPORTApplication2MajorRevision

  public byte APPPROFILESUPPORTApplication2MinorRevision
  {	// BEGIN APPPROFILESUPPORTApplication2MinorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_2_minor_revision"); }
  }	// END APPPROFILESUPPORTApplication2MinorRevision

  public Pmbus.TypeAppProfileSupportProfile APPPROFILESUPPORTApplication3Profile
  {	// BEGIN APPPROFILESUPPORTApplication3Profile
    get { return (Pmbus.TypeAppProfileSupportProfile)(byte)__GetValueUInt(128, "value__app_profile_support_application_3_profile"); }
  }	// END APPPROFILESUPPORTApplication3Profile

  public byte APPPROFILESUPPORTApplication3MajorRevision
  {	// BEGIN APPPROFILESUPPORTApplication3MajorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_3_major_revision"); }
  }	// END APPPROFILESUPPORTApplication3MajorRevision

  public byte APPPROFILESUPPORTApplication3MinorRevision
  {	// BEGIN APPPROFILESUPPORTApplication3MinorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_3_minor_revision"); }
  }	// END APPPROFILESUPPORTApplication3MinorRevision

  public Pmbus.TypeAppProfileSupportProfile APPPROFILESUPPORTApplication4Profile
  {	// BEGIN APPPROFILESUPPORTApplication4Profile
    get { return (Pmbus.TypeAppProfileSupportProfile)(byte)__GetValueUInt(128, "value__app_profile_support_application_4_profile"); }
  }	// END APPPROFILESUPPORTApplication4Profile

  public byte APPPROFILESUPPORTApplication4MajorRevision
  {	// BEGIN APPPROFILESUPPORTApplication4MajorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_4_major_revision"); }
  }	// END APPPROFILESUPPORTApplication4MajorRevision

  public byte APPPROFILESUPPORTApplication4MinorRevision
  {	// BEGIN APPPROFILESUPPORTApplication4MinorRevision
    get { return (byte)__GetValueUInt(128, "value__app_profile_support_application_4_minor_revision"); }
  }	// END APPPROFILESUPPORTApplication4MinorRevision

  /// <summary>
  /// See PMBus Rev 1.2, Page 125 - 127
  /// </summary>
  public ushort MFRVINMIN
  {	// BEGIN MFRVINMIN
    get { return (ushort)__GetValueUInt(129, "value__mfr_vin_min"); }
  }	// END MFRVINMIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 127
  /// </summary>
  public ushort MFRVINMAX
  {	// BEGIN MFRVINMAX
    get { return (ushort)__GetValueUInt(130, "value__mfr_vin_max"); }
  }	// END MFRVINMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 127 - 128
  /// </summary>
  public ushort MFRIINMAX
  {	// BEGIN MFRIINMAX
    get { return (ushort)__GetValueUInt(131, "value__mfr_iin_max"); }
  }	// END MFRIINMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 128
  /// </summary>
  public ushort MFRPINMAX
  {	// BEGIN MFRPINMAX
    get { return (ushort)__GetValueUInt(132, "value__mfr_pin_max"); }
  }	// END MFRPINMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 128
  /// </summary>
  public ushort MFRVOUTMIN
  {	// BEGIN MFRVOUTMIN
    get { return (ushort)__GetValueUInt(133, "value__mfr_vout_min"); }
  }	// END MFRVOUTMIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 128 - 129
  /// </summary>
  public ushort MFRVOUTMAX
  {	// BEGIN MFRVOUTMAX
    get { return (ushort)__GetValueUInt(134, "value__mfr_vout_max"); }
  }	// END MFRVOUTMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 129
  /// </summary>
  public ushort MFRIOUTMAX
  {	// BEGIN MFRIOUTMAX
    get { return (ushort)__GetValueUInt(135, "value__mfr_iout_max"); }
  }	// END MFRIOUTMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 130
  /// </summary>
  public ushort MFRPOUTMAX
  {	// BEGIN MFRPOUTMAX
    get { return (ushort)__GetValueUInt(136, "value__mfr_pout_max"); }
  }	// END MFRPOUTMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 130 - 131
  /// </summary>
  public ushort MFRTAMBIENTMAX
  {	// BEGIN MFRTAMBIENTMAX
    get { return (ushort)__GetValueUInt(137, "value__mfr_tambient_max"); }
  }	// END MFRTAMBIENTMAX

  /// <summary>
  /// See PMBus Rev 1.2, Page 131
  /// </summary>
  public ushort MFRTAMBIENTMIN
  {	// BEGIN MFRTAMBIENTMIN
    get { return (ushort)__GetValueUInt(138, "value__mfr_tambient_min"); }
  }	// END MFRTAMBIENTMIN

  /// <summary>
  /// See PMBus Rev 1.2, Page 131 - 135
  /// </summary>
  public ushort MFREFFICIENCYLLInputVoltageLowLine
  {	// BEGIN MFREFFICIENCYLLInputVoltageLowLine
    // The seven low-line efficiency fields share slot 139.
    get { return (ushort)__GetValueUInt(139, "value__mfr_efficiency_ll_input_voltage_low_line"); }
  }	// END MFREFFICIENCYLLInputVoltageLowLine

  public ushort MFREFFICIENCYLLPowerLowPower
  {	// BEGIN MFREFFICIENCYLLPowerLowPower
    get { return (ushort)__GetValueUInt(139, "value__mfr_efficiency_ll_power_low_power"); }
  }	// END MFREFFICIENCYLLPowerLowPower

  public ushort MFREFFICIENCYLLEfficiencyLowPower
  {	// BEGIN MFREFFICIENCYLLEfficiencyLowPower
    get { return (ushort)__GetValueUInt(139, "value__mfr_efficiency_ll_efficiency_low_power"); }
  }	// END MFREFFICIENCYLLEfficiencyLowPower

  public ushort MFREFFICIENCYLLPowerMediumPower
  {	// BEGIN MFREFFICIENCYLLPowerMediumPower
    get { return (ushort)__GetValueUInt(139, "value__mfr_efficiency_ll_power_medium_power"); }
  }	// END MFREFFICIENCYLLPowerMediumPower

  public ushort MFREFFICIENCYLLEfficiencyMediumPower
  {	// BEGIN MFREFFICIENCYLLEfficiencyMediumPower
    get { return (ushort)__GetValueUInt(139, "value__mfr_efficiency_ll_efficiency_medium_power"); }
  }	// END MFREFFICIENCYLLEfficiencyMediumPower

  public ushort MFREFFICIENCYLLPowerHighPower
  {	// BEGIN MFREFFICIENCYLLPowerHighPower
    get { return (ushort)__GetValueUInt(139, "value__mfr_efficiency_ll_power_high_power"); }
  }	// END MFREFFICIENCYLLPowerHighPower

  public ushort MFREFFICIENCYLLEfficiencyHighPower
  {	// BEGIN MFREFFICIENCYLLEfficiencyHighPower
    get { return (ushort)__GetValueUInt(139, "value__mfr_efficiency_ll_efficiency_high_power"); }
  }	// END MFREFFICIENCYLLEfficiencyHighPower

  public ushort MFREFFICIENCYHLInputVoltageHighLine
  {	// BEGIN MFREFFICIENCYHLInputVoltageHighLine
    // The seven high-line efficiency fields share slot 140.
    get { return (ushort)__GetValueUInt(140, "value__mfr_efficiency_hl_input_voltage_high_line"); }
  }	// END MFREFFICIENCYHLInputVoltageHighLine

  public ushort MFREFFICIENCYHLPowerLowPower
  {	// BEGIN MFREFFICIENCYHLPowerLowPower
    get { return (ushort)__GetValueUInt(140, "value__mfr_efficiency_hl_power_low_power"); }
  }	// END MFREFFICIENCYHLPowerLowPower

  public ushort MFREFFICIENCYHLEfficiencyLowPower
  {	// BEGIN MFREFFICIENCYHLEfficiencyLowPower
    get { return (ushort)__GetValueUInt(140, "value__mfr_efficiency_hl_efficiency_low_power"); }
  }	// END MFREFFICIENCYHLEfficiencyLowPower

  public ushort MFREFFICIENCYHLPowerMediumPower
  {	// BEGIN MFREFFICIENCYHLPowerMediumPower
    get { return (ushort)__GetValueUInt(140, "value__mfr_efficiency_hl_power_medium_power"); }
  }	// END MFREFFICIENCYHLPowerMediumPower

  public ushort MFREFFICIENCYHLEfficiencyMediumPower
  {	// BEGIN MFREFFICIENCYHLEfficiencyMediumPower
    get { return (ushort)__GetValueUInt(140, "value__mfr_efficiency_hl_efficiency_medium_power"); }
  }	// END MFREFFICIENCYHLEfficiencyMediumPower

  public ushort MFREFFICIENCYHLPowerHighPower
  {	// BEGIN MFREFFICIENCYHLPowerHighPower
    get { return (ushort)__GetValueUInt(140, "value__mfr_efficiency_hl_power_high_power"); }
  }	// END MFREFFICIENCYHLPowerHighPower

  public ushort MFREFFICIENCYHLEfficiencyHighPower
  {	// BEGIN MFREFFICIENCYHLEfficiencyHighPower
    get { return (ushort)__GetValueUInt(140, "value__mfr_efficiency_hl_efficiency_high_power"); }
  }	// END MFREFFICIENCYHLEfficiencyHighPower

  /// <summary>
  /// See PMBus Rev 1.2, Page 135
  /// </summary>
  public double MFRPINACCURACY
  {	// BEGIN MFRPINACCURACY
    // The raw value is in tenths. For example, a raw value of 25 gives 2.5.
    get { return __GetValueUInt(141, "value__mfr_pin_accuracy")/10.0d; }
  }	// END MFRPINACCURACY

  /// <summary>
  /// See PMBus Rev 1.2, Page 136, Section 11.1
  ///(see Block Reads and Writes section)
  /// </summary>
  public string ICDEVICEID
  {	// BEGIN ICDEVICEID
    get { return __GetValueString(142, "value__ic_device_id"); }
  }	// END ICDEVICEID

  /// <summary>
  /// See PMBus Rev 1.2, Page 136, Section 11.1
  ///(see Block Reads and Writes section)
  /// </summary>
  public string ICDEVICEREV
  {	// BEGIN ICDEVICEREV
    get { return __GetValueString(143, "value__ic_device_rev"); }
  }	// END ICDEVICEREV

  /// <summary>
  /// See PMBus Rev 1.2, Page 136 - 137, Section 11.2
  ///(see User Data section)
  /// </summary>
  public byte[] USERDATA00
  {	// BEGIN USERDATA00
    // The user data blocks use slots 144 to 159 in order, one per block.
    get { return __GetValueArray(144, "value__user_data_00"); }
    // A null value throws before anything is staged.
    set { __SetValueArray(144, "value__user_data_00", value); }
  }	// END USERDATA00

  public byte[] USERDATA01
  {	// BEGIN USERDATA01
    get { return __GetValueArray(145, "value__user_data_01"); }
    set { __SetValueArray(145, "value__user_data_01", value); }
  }	// END USERDATA01

  public byte[] USERDATA02
  {	// BEGIN USERDATA02
    get { return __GetValueArray(146, "value__user_data_02"); }
    set { __SetValueArray(146, "value__user_data_02", value); }
  }	// END USERDATA02

  public byte[] USERDATA03
  {	// BEGIN USERDATA03
    get { return __GetValueArray(147, "value__user_data_03"); }
    set { __SetValueArray(147, "value__user_data_03", value); }
  }	// END USERDATA03

  public byte[] USERDATA04
  {	// BEGIN USERDATA04
    get { return __GetValueArray(148, "value__user_data_04"); }
    set { __SetValueArray(148, "value__user_data_04", value); }
  }	// END USERDATA04

  public byte[] USERDATA05
  {	// BEGIN USERDATA05
    get { return __GetValueArray(149, "value__user_data_05"); }
    set { __SetValueArray(149, "value__user_data_05", value); }
  }	// END USERDATA05

  public byte[] USERDATA06
  {	// BEGIN USERDATA06
    get { return __GetValueArray(150, "value__user_data_06"); }
    set { __SetValueArray(150, "value__user_data_06", value); }
  }	// END USERDATA06

  public byte[] USERDATA07
  {	// BEGIN USERDATA07
    get { return __GetValueArray(151, "value__user_data_07"); }
    set { __SetValueArray(151, "value__user_data_07", value); }
  }	// END USERDATA07

  public byte[] USERDATA08
  {	// BEGIN USERDATA08
    get { return __GetValueArray(152, "value__user_data_08"); }
    set { __SetValueArray(152, "value__user_data_08", value); }
  }	// END USERDATA08

  public byte[] USERDATA09
  {	// BEGIN USERDATA09
    get { return __GetValueArray(153, "value__user_data_09"); }
    set { __SetValueArray(153, "value__user_data_09", value); }
  }	// END USERDATA09

  public byte[] USERDATA10
  {	// BEGIN USERDATA10
    get { return __GetValueArray(154, "value__user_data_10"); }
    set { __SetValueArray(154, "value__user_data_10", value); }
  }	// END USERDATA10

  public byte[] USERDATA11
  {	// BEGIN USERDATA11
    get { return __GetValueArray(155, "value__user_data_11"); }
    set { __SetValueArray(155, "value__user_data_11", value); }
  }	// END USERDATA11

  public byte[] USERDATA12
  {	// BEGIN USERDATA12
    get { return __GetValueArray(156, "value__user_data_12"); }
    set { __SetValueArray(156, "value__user_data_12", value); }
  }	// END USERDATA12

  public byte[] USERDATA13
  {	// BEGIN USERDATA13
    get { return __GetValueArray(157, "value__user_data_13"); }
    set { __SetValueArray(157, "value__user_data_13", value); }
  }	// END USERDATA13

  public byte[] USERDATA14
  {	// BEGIN USERDATA14
    get { return __GetValueArray(158, "value__user_data_14"); }
    set { __SetValueArray(158, "value__user_data_14", value); }
  }	// END USERDATA14

  public byte[] USERDATA15
  {	// BEGIN USERDATA15
    get { return __GetValueArray(159, "value__user_data_15"); }
    set { __SetValueArray(159, "value__user_data_15", value); }
  }	// END USERDATA15

  //------------------------------------------------------------------------------
  // private methods

	private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
	{
		int value_group_index = value_groups.FindIndexById(id);

		if (value_group_index == -1)
		{
			// Every id listed in __Init must exist in the loaded DORLENEX description. A single missing
			// id stops construction, and no partly set-up object is returned.
			throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
		}

		m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_index]);

		if (!process_call)
		{
			// Plain commands get a separate receive message, so a read never overwrites data
			// staged for a buffered write on the same slot.
			m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_index]);
		}
		else
		{
			// For process-call commands the read reuses the transmit message. A getter on this
			// slot sends whatever the matching setters last put in (the page and command code for
			// PAGE_PLUS_READ, the command code for QUERY and COEFFICIENTS) and reads the reply in
			// the same transfer. Set those fields before calling the getter.
			m_msgs_rx[idx] = m_msgs_tx[idx];
		}
	}

	private void __Init()
	{
		DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

		// 161 is the number of slots, 0 to 160, and it must match the highest index passed to
		// __InitMsgs plus one. The rx array and the flush flags use the same size and the same
		// indexing.
		m_msgs_tx = new DorlenexMasterMessageTx[161];
		// This array is typed as the base message class so that a process-call slot can hold the
		// transmit message itself.
		m_msgs_rx = new DorlenexMasterMessage[161];

		m_tx_flush_needed = new bool[161];

		// For commands with several fields, the id passed here is only the first field, used to
		// find the value group. Properties then address the other fields of the same group by
		// their own ids on the same slot.
		__InitMsgs(value_groups,   0,  "value__page", false);
		__InitMsgs(value_groups,   1,  "value__operation", false);
		__InitMsgs(value_groups,   2,  "value__on_off_config_power_up", false);
		__InitMsgs(value_groups,   3,  "value__clear_faults", false);
		__InitMsgs(value_groups,   4,  "value__phase", false);
		__InitMsgs(value_groups,   5,  "value__page_plus_write_page_number", false);
		// Process call: the read sends the page and command code and gets the data back in one
		// transfer.
		__InitMsgs(value_groups,   6,  "value__page_plus_read_page_number", true);
		__InitMsgs(value_groups,   7,  "value__zone_config_page_number", false);
		__InitMsgs(value_groups,   8,  "value__zone_active_active_write_zone", false);
		__InitMsgs(value_groups,   9,  "value__write_protect", false);
		__InitMsgs(value_groups,  10,  "value__store_default_all", false);
		__InitMsgs(value_groups,  11,  "value__restore_default_all", false);
		__InitMsgs(value_groups,  12,  "value__store_default_code", false);
		__InitMsgs(value_groups,  13,  "value__restore_default_code", false);
		__InitMsgs(value_groups,  14,  "value__store_user_all", false);
		__InitMsgs(value_groups,  15,  "value__restore_user_all", false);
		__InitMsgs(value_groups,  16,  "value__store_user_code", false);
		__InitMsgs(value_groups,  17,  "value__capability_packet_error_checking", false);
		// Process call: QUERYCommandCode must be set before reading any QUERY field, because the
		// read sends that code to the device.
		__InitMsgs(value_groups,  18,  "value__query_command_code", true);
		__InitMsgs(value_groups,  19,  "value__smbalert_mask_status_command_code", false);
		__InitMsgs(value_groups,  20,  "value__vout_mode_mode", false);
		__InitMsgs(value_groups,  21,  "value__vout_command", false);
		__InitMsgs(value_groups,  22,  "value__vout_trim", false);
		__InitMsgs(value_groups,  23,  "value__vout_cal_offset", false);
		__InitMsgs(value_groups,  24,  "value__vout_max", false);
		__InitMsgs(value_groups,  25,  "value__vout_margin_high", false);
		__InitMsgs(value_groups,  26,  "value__vout_margin_low", false);
		__InitMsgs(value_groups,  27,  "value__vout_transition_rate", false);
		__InitMsgs(value_groups,  28,  "value__vout_droop", false);
		__InitMsgs(value_groups,  29,  "value__vout_scale_loop", false);
		__InitMsgs(value_groups,  30,  "value__vout_scale_monitor", false);
		__InitMsgs(value_groups,  31,  "value__vout_min", false);
		// Process call: COEFFICIENTSCommandCode and COEFFICIENTSType are sent with the read that
		// returns m, b and R.
		__InitMsgs(value_groups,  32,  "value__coefficients_command_code", true);
		__InitMsgs(value_groups,  33,  "value__pout_max", false);
		__InitMsgs(value_groups,  34,  "value__max_duty", false);
		__InitMsgs(value_groups,  35,  "value__frequency_switch", false);
		__InitMsgs(value_groups,  36,  "value__power_mode", false);
		__InitMsgs(value_groups,  37,  "value__vin_on", false);
		__InitMsgs(value_groups,  38,  "value__vin_off", false);
		__InitMsgs(value_groups,  39,  "value__interleave_group_id_number", false);
		__InitMsgs(value_groups,  40,  "value__iout_cal_gain", false);
		__InitMsgs(value_groups,  41,  "value__iout_cal_offset", false);
		__InitMsgs(value_groups,  42,  "value__fan_config_1_2_fan_1_installed", false);
		__InitMsgs(value_groups,  43,  "value__fan_command_1", false);
		__InitMsgs(value_groups,  44,  "value__fan_command_2", false);
		__InitMsgs(value_groups,  45,  "value__fan_config_3_4_fan_3_installed", false);
		__InitMsgs(value_groups,  46,  "value__fan_command_3", false);
		__InitMsgs(value_groups,  47,  "value__fan_command_4", false);
		__InitMsgs(value_groups,  48,  "value__vout_ov_fault_limit", false);
		__InitMsgs(value_groups,  49,  "value__vout_ov_fault_response_response", false);
		__InitMsgs(value_groups,  50,  "value__vout_ov_warn_limit", false);
		__InitMsgs(value_groups,  51,  "value__vout_uv_warn_limit", false);
		__InitMsgs(value_groups,  52,  "value__vout_uv_fault_limit", false);
		__InitMsgs(value_groups,  53,  "value__vout_uv_fault_response_response", false);
		__InitMsgs(value_groups,  54,  "value__iout_oc_fault_limit", false);
		__InitMsgs(value_groups,  55,  "value__iout_oc_fault_response_response", false);
		__InitMsgs(value_groups,  56,  "value__iout_oc_lv_fault_limit", false);
		__InitMsgs(value_groups,  57,  "value__iout_oc_lv_fault_response_response", false);
		__InitMsgs(value_groups,  58,  "value__iout_oc_warn_limit", false);
		__InitMsgs(value_groups,  59,  "value__iout_uc_fault_limit", false);
		__InitMsgs(value_groups,  60,  "value__iout_uc_fault_response_response", false);
		__InitMsgs(value_groups,  61,  "value__ot_fault_limit", false);
		__InitMsgs(value_groups,  62,  "value__ot_fault_response_response", false);
		__InitMsgs(value_groups,  63,  "value__ot_warn_limit", false);
		__InitMsgs(value_groups,  64,  "value__ut_warn_limit", false);
		__InitMsgs(value_groups,  65,  "value__ut_fault_limit", false);
		__InitMsgs(value_groups,  66,  "value__ut_fault_response_response", false);
		__InitMsgs(value_groups,  67,  "value__vin_ov_fault_limit", false);
		__InitMsgs(value_groups,  68,  "value__vin_ov_fault_response_response", false);
		__InitMsgs(value_groups,  69,  "value__vin_ov_warn_limit", false);
		__InitMsgs(value_groups,  70,  "value__vin_uv_warn_limit", false);
		__InitMsgs(value_groups,  71,  "value__vin_uv_fault_limit", false);
		__InitMsgs(value_groups,  72,  "value__vin_uv_fault_response_response", false);
		__InitMsgs(value_groups,  73,  "value__iin_oc_fault_limit", false);
		__InitMsgs(value_groups,  74,  "value__iin_oc_fault_response_response", false);
		__InitMsgs(value_groups,  75,  "value__iin_oc_warn_limit", false);
		__InitMsgs(value_groups,  76,  "value__power_good_on", false);
		__InitMsgs(value_groups,  77,  "value__power_good_off", false);
		__InitMsgs(value_groups,  78,  "value__ton_delay", false);
		__InitMsgs(value_groups,  79,  "value__ton_rise", false);
		__InitMsgs(value_groups,  80,  "value__ton_max_fault_limit", false);
		__InitMsgs(value_groups,  81,  "value__ton_max_fault_response_response", false);
		__InitMsgs(value_groups,  82,  "value__toff_delay", false);
		__InitMsgs(value_groups,  83,  "value__toff_fall", false);
		__InitMsgs(value_groups,  84,  "value__toff_max_warn_limit", false);
		__InitMsgs(value_groups,  85,  "value__pout_op_fault_limit", false);
		__InitMsgs(value_groups,  86,  "value__pout_op_fault_response_response", false);
		__InitMsgs(value_groups,  87,  "value__pout_op_warn_limit", false);
		__InitMsgs(value_groups,  88,  "value__pin_op_warn_limit", false);
		__InitMsgs(value_groups,  89,  "value__status_byte_busy", false);
		__InitMsgs(value_groups,  90,  "value__status_word_busy", false);
		__InitMsgs(value_groups,  91,  "value__status_vout_vout_ov_fault", false);
		__InitMsgs(value_groups,  92,  "value__status_iout_iout_oc_fault", false);
		__InitMsgs(value_groups,  93,  "value__status_input_vin_ov_fault", false);
		__InitMsgs(value_groups,  94,  "value__status_temperature_ot_fault", false);
		__InitMsgs(value_groups,  95,  "value__status_cml_invalid_or_unsupported_command_received", false);
		__InitMsgs(value_groups,  96,  "value__status_other_input_a_fuse_or_circuit_breaker_fault", false);
		__InitMsgs(value_groups,  97,  "value__status_mfr_specific", false);
		__InitMsgs(value_groups,  98,  "value__status_fans_1_2_fan_1_fault", false);
		__InitMsgs(value_groups,  99,  "value__status_fans_3_4_fan_3_fault", false);
		__InitMsgs(value_groups, 100,  "value__read_kwh_in", false);
		__InitMsgs(value_groups, 101,  "value__read_kwh_out", false);
		__InitMsgs(value_groups, 102,  "value__read_kwh_config_read_kwh_in_supported", false);
		__InitMsgs(value_groups, 103,  "value__read_ein_energy_count", false);
		__InitMsgs(value_groups, 104,  "value__read_eout_energy_count", false);
		__InitMsgs(value_groups, 105,  "value__read_vin", false);
		__InitMsgs(value_groups, 106,  "value__read_iin", false);
		__InitMsgs(value_groups, 107,  "value__read_vcap", false);
		__InitMsgs(value_groups, 108,  "value__read_vout", false);
		__InitMsgs(value_groups, 109,  "value__read_iout", false);
		__InitMsgs(value_groups, 110,  "value__read_temperature_1", false);
		__InitMsgs(value_groups, 111,  "value__read_temperature_2", false);
		__InitMsgs(value_groups, 112,  "value__read_temperature_3", false);
		__InitMsgs(value_groups, 113,  "value__read_fan_speed_1", false);
		__InitMsgs(value_groups, 114,  "value__read_fan_speed_2", false);
		__InitMsgs(value_groups, 115,  "value__read_fan_speed_3", false);
		__InitMsgs(value_groups, 116,  "value__read_fan_speed_4", false);
		__InitMsgs(value_groups, 117,  "value__read_duty_cycle", false);
		__InitMsgs(value_groups, 118,  "value__read_frequency", false);
		__InitMsgs(value_groups, 119,  "value__read_pout", false);
		__InitMsgs(value_groups, 120,  "value__read_pin", false);
		__InitMsgs(value_groups, 121,  "value__pmbus_revision_part_i_revision", false);
		__InitMsgs(value_groups, 122,  "value__mfr_id", false);
		__InitMsgs(value_groups, 123,  "value__mfr_model", false);
		__InitMsgs(value_groups, 124,  "value__mfr_revision", false);
		__InitMsgs(value_groups, 125,  "value__mfr_location", false);
		__InitMsgs(value_groups, 126,  "value__mfr_date", false);
		__InitMsgs(value_groups, 127,  "value__mfr_serial", false);
		__InitMsgs(value_groups, 128,  "value__app_profile_support_application_1_profile", false);
		__InitMsgs(value_groups, 129,  "value__mfr_vin_min", false);
		__InitMsgs(value_groups, 130,  "value__mfr_vin_max", false);
		__InitMsgs(value_groups, 131,  "value__mfr_iin_max", false);
		__InitMsgs(value_groups, 132,  "value__mfr_pin_max", false);
		__InitMsgs(value_groups, 133,  "value__mfr_vout_min", false);
		__InitMsgs(value_groups, 134,  "value__mfr_vout_max", false);
		__InitMsgs(value_groups, 135,  "value__mfr_iout_max", false);
		__InitMsgs(value_groups, 136,  "value__mfr_pout_max", false);
		__InitMsgs(value_groups, 137,  "value__mfr_tambient_max", false);
		__InitMsgs(value_groups, 138,  "value__mfr_tambient_min", false);
		__InitMsgs(value_groups, 139,  "value__mfr_efficiency_ll_input_voltage_low_line", false);
		__InitMsgs(value_groups, 140,  "value__mfr_efficiency_hl_input_voltage_high_line", false);
		__InitMsgs(value_groups, 141,  "value__mfr_pin_accuracy", false);
		__InitMsgs(value_groups, 142,  "value__ic_device_id", false);
		__InitMsgs(value_groups, 143,  "value__ic_device_rev", false);
		__InitMsgs(value_groups, 144,  "value__user_data_00", false);
		__InitMsgs(value_groups, 145,  "value__user_data_01", false);
		__InitMsgs(value_groups, 146,  "value__user_data_02", false);
		__InitMsgs(value_groups, 147,  "value__user_data_03", false);
		__InitMsgs(value_groups, 148,  "value__user_data_04", false);
		__InitMsgs(value_groups, 149,  "value__user_data_05", false);
		__InitMsgs(value_groups, 150,  "value__user_data_06", false);
		__InitMsgs(value_groups, 151,  "value__user_data_07", false);
		__InitMsgs(value_groups, 152,  "value__user_data_08", false);
		__InitMsgs(value_groups, 153,  "value__user_data_09", false);
		__InitMsgs(value_groups, 154,  "value__user_data_10", false);
		__InitMsgs(value_groups, 155,  "value__user_data_11", false);
		__InitMsgs(value_groups, 156,  "value__user_data_12", false);
		__InitMsgs(value_groups, 157,  "value__user_data_13", false);
		__InitMsgs(value_groups, 158,  "value__user_data_14", false);
		__InitMsgs(value_groups, 159,  "value__user_data_15", false);
		__InitMsgs(value_groups, 160,  "value__restore_user_code", false);

		foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
		{
			// Every slot starts from its default data. Without this, a setter that changes only
			// one field of a multi-field command (for example FANCONFIG12Fan1Installed) would send
			// undefined values in the other fields. This relies on all 161 slots having been
			// filled above, because a null entry would throw here.
			msg_tx.SetDefaultData();
		}
	}

	// ----------------

	private void __TransferDataTx(int idx)
	{
		// This flag decides whether a write happens now or later. Reads never check it and always
		// go to the bus straight away.
		if (m_tx_auto_flush)
		{
			m_dorlenex_master.TransferData(m_msgs_tx[idx]);
		}
		else
		{
			// A slot written many times while buffering is sent only once on Flush, with the last
			// values set. Earlier values for that slot never reach the device.
			m_tx_flush_needed[idx] = true;
		}
	}

	// ----------------

	private uint __GetValueUInt(int idx, string id)
	{
		// Every getter does a fresh bus read. Reading several fields of one command, such as the
		// STATUS_WORD flags, costs one transfer per property, and the values can come from
		// different moments.
		m_dorlenex_master.TransferData(m_msgs_rx[idx]);

		// Each getter casts this uint to a narrower type. Any bits above the property's width are
		// dropped, so a value of 0x1FF read through a byte property comes back as 0xFF.
		return m_msgs_rx[idx].get_DataAsUInt(id);
	}

	private void __SetValueUInt(int idx, string id, uint value)
	{
		// The value is staged in the transmit message before any transfer. With AutoFlush off it
		// therefore stays pending and is not yet visible on the device.
		m_msgs_tx[idx].set_DataAsUInt(id, value);

		__TransferDataTx(idx);
	}

	// ----------------

	private int __GetValueInt(int idx, string id)
	{
		m_dorlenex_master.TransferData(m_msgs_rx[idx]);

		// Signed fields use the Int accessors so that a negative value, such as a negative
		// VOUT_TRIM, keeps its sign before being narrowed to short or sbyte.
		return m_msgs_rx[idx].get_DataAsInt(id);
	}

	private void __SetValueInt(int idx, string id, int value)
	{
		m_msgs_tx[idx].set_DataAsInt(id, value);

		__TransferDataTx(idx);
	}

	// ----------------

	private string __GetValueString(int idx, string id)
	{
		m_dorlenex_master.TransferData(m_msgs_rx[idx]);

		return m_msgs_rx[idx].get_DataAsString(id);
	}

	private void __SetValueString(int idx, string id, string value)
	{
		m_msgs_tx[idx].set_DataAsString(id, value);

		__TransferDataTx(idx);
	}

	// ----------------

	private byte[] __GetValueArray(int idx, string id)
	{
		m_dorlenex_master.TransferData(m_msgs_rx[idx]);

		// ToArray returns a new array, so changing the returned bytes does not alter the message.
		return m_msgs_rx[idx].get_DataAsArray(id).ByteArray;
	}

	private void __SetValueArray(int idx, string id, byte[] value)
	{
		// The caller's array is copied into a new list. A null array throws here before anything
		// is staged or sent.
		m_msgs_tx[idx].set_DataAsArray(id, new List<byte>(value));

		__TransferDataTx(idx);
	}

	// ----------------

	private void __TriggerValueEmpty(int idx)
	{
		// Send-byte commands carry no data. In buffered mode they are queued like any write, so
		// CLEARFAULTS or STOREUSERALL only take effect on Flush.
		__TransferDataTx(idx);
	}

  //------------------------------------------------------------------------------
  // public methods

	public void Flush()
	{
		// Buffered writes go out in slot order (0 to 160), not in the order the setters were
		// called. For example, setting VOUTCOMMAND (slot 21) and then OPERATION (slot 1) with
		// AutoFlush off sends OPERATION first. Call Flush between setters when the device must see
		// them in a set order.
		for (int i = 0; i < m_tx_flush_needed.Length; i++)
		{
			if (m_tx_flush_needed[i])
			{
				// Each slot holds one message per command. Several setters on the same slot (for
				// example the five ON_OFF_CONFIG fields on slot 2) are therefore merged and go out
				// as a single transfer carrying the latest value of every field.
				m_dorlenex_master.TransferData(m_msgs_tx[i]);

				// The flag is cleared only after TransferData returns. If a transfer throws, that
				// slot and every later one stay marked, so the next Flush sends them again.
				m_tx_flush_needed[i] = false;
			}
		}
	}

  //------------------------------------------------------------------------------
  // public properties

	public bool AutoFlush
	{
		get { return m_tx_auto_flush; }
		// Turning AutoFlush on pushes every write still buffered at once, so nothing queued while
		// it was off is left behind. Turning it off sends nothing; later setters only mark their
		// slot until Flush runs or AutoFlush is set back to true.
		set { m_tx_auto_flush = value; if (m_tx_auto_flush) Flush(); }
	}

}	// END class 'Pmbus'
////////////////////////////////////////////////////////////////////////////////
}	// END namespace brabevex.Dorlenex.SMIForum

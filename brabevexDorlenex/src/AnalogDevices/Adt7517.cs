/*
 * Exposes one chip on an I2C address as typed properties, each mapped to one field of one of 35
 * numbered value-group slots. The constructor binds the description file to the address. __Init
 * then resolves each slot by a field id, creates a transmit message and a receive message for it,
 * and loads default data into every transmit message. Getters call __GetValueUInt or
 * __GetValueInt, which transfer the slot's receive message and extract the named field; setters
 * call __SetValueUInt or __SetValueInt, which store the field in the slot's transmit message and
 * pass the slot to __TransferDataTx. AutoFlush decides whether that transmit goes out at once or
 * waits in m_tx_flush_needed until Flush sends it, and the properties themselves do any scaling
 * between raw fields and doubles.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Driver for one chip at one I2C address. Each register group is looked up in "adt7517.dorlenex" by
    /// the id of one of its fields and kept in a numbered slot. Every property getter reads the
    /// whole group from the device before returning one field. Every setter changes one field of
    /// that slot's transmit copy and then writes the whole group.
    /// </summary>
    public class Adt7517
    {
        // Type of enumerations
        #region Types

		public enum TypeControlConfiguration1AinTdmSelection : byte
		{
			AIN1AndAIN2 = 0,
			Reserved = 1,
			ExternalTDM = 2
		}
		/// <summary>
		/// Every enum here is byte-backed. Setters cast the member to byte, and getters cast the
		/// raw field value back, so a device value with no matching member comes back as an unnamed
		/// enum value rather than failing.
		/// </summary>
		public enum TypeControlConfiguration1IntOutput : byte
		{
			INTOutputEnabled = 0,
			INTOutputDisabled = 1
		}
		public enum TypeControlConfiguration1IntOutputPolarity : byte
		{
			ActiveLow = 0,
			ActiveHigh = 1
		}
		public enum TypeControlConfiguration1LdacAin3 : byte
		{
			LDAC = 0,
			AIN3 = 1
		}
		public enum TypeControlConfiguration1Monitoring : byte
		{
			StopMonitoring = 0,
			StartMonitoring = 1
		}
		public enum TypeControlConfiguration1PowerDown : byte
		{
			PowerUp = 0,
			PowerDown = 1
		}
		public enum TypeControlConfiguration2Averaging : byte
		{
			AveragingEnabled = 0,
			AveragingDisabled = 1
		}
		public enum TypeControlConfiguration2ChannelSelection : byte
		{
			VDD = 0,
			InternalTemperatureSensor = 1,
			ExternalTemperatureSensorAIN1 = 2,
			AIN2 = 3,
			AIN3 = 4,
			AIN4 = 5
		}
		public enum TypeControlConfiguration2Conversion : byte
		{
			RoundRobin = 0,
			SingleChannel = 1
		}
		public enum TypeControlConfiguration2SoftwareReset : byte
		{
			Default = 0,
			SoftwareReset = 1
		}
		public enum TypeControlConfiguration2Timeout : byte
		{
			SMBusTimeoutDisabled = 0,
			SMBusTimeoutEnabled = 1
		}
		public enum TypeControlConfiguration3AdcReference : byte
		{
			InternalVREF = 0,
			VDD = 1
		}
		public enum TypeControlConfiguration3DacAOutput : byte
		{
			NotProportional = 0,
			Proportional = 1
		}
		public enum TypeControlConfiguration3DacBOutput : byte
		{
			NotProportional = 0,
			Proportional = 1
		}
		public enum TypeControlConfiguration3Resolution : byte
		{
			Value_8Bit = 0,
			Value_10Bit = 1
		}
		public enum TypeControlConfiguration3Speed : byte
		{
			Value_14KHz = 0,
			Value_225KHz = 1
		}
		public enum TypeControlConfiguration3UpdatingDacOutputs : byte
		{
			LDACPin = 0,
			DACLDACConfiguration = 1
		}
		public enum TypeDacConfigurationRange : byte
		{
			Value_0VToVREF = 0,
			Value_0VTo2VREF = 1
		}
		public enum TypeDacConfigurationUpdate : byte
		{
			MSBWriteToAnyDACRegisterGeneratesLDACCommandThatUpdatesThatDACOnly = 0,
			MSBWriteToDACBOrDACDRegisterGeneratesLDACCommandThatUpdatesDACAAndDACBOrDACCAndDACDRespectively = 1,
			MSBWriteToDACDRegisterGeneratesLDACCommandThatUpdatesAllFourDACs = 2,
			LDACCommandGeneratedFromLDACRegister = 3
		}
		public enum TypeInterruptMaskEnableDisable : byte
		{
			Enabled = 0,
			Disabled = 1
		}
		public enum TypeInterruptStatus : byte
		{
			NotSet = 0,
			Set = 1
		}
		public enum TypeLdacConfigurationReference : byte
		{
			ExternalVREF = 0,
			InternelVREF = 1
		}
		public enum TypeLdacConfigurationUpdate : byte
		{
			DoNotUpdate = 0,
			Update = 1
		}
		public enum TypeSpiLockStatus : byte
		{
			I2CInterface = 0,
			SPIInterfaceLocked = 1
		}
		#endregion Types

        #region Fields

        /// <summary>
        /// Holds the directory and file binding used by m_dorlenex_master. It is filled once in the
        /// constructor and not changed afterwards.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every transfer for this instance; it is built in the constructor from the board
        /// and m_dorlenex_map.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Used both to bind the description file and to address each message created in
        /// __InitMsgs.
        /// </summary>
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Holds one transmit message per slot; the slot numbers used by the properties index this
        /// array, m_msgs_rx and m_tx_flush_needed alike.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that a slot can also hold its own transmit message when
        /// __InitMsgs is called with process_call true.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True from construction; while false, setters only mark their slot in m_tx_flush_needed
        /// instead of transferring.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// Set by __TransferDataTx while auto-flush is off, and cleared by Flush after each send.
        /// </summary>
        bool[] m_tx_flush_needed;

        #endregion Fields

        #region Properties

		/// <summary>
		/// Slot 0 holds the first interrupt-status group. Each of these eight getters runs its own
		/// receive transfer of that group, so reading several flags costs one transfer per flag,
		/// and the flags may come from different transfers.
		/// </summary>
		public TypeInterruptStatus InterruptStatus1TINTTHIGH { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_high"); } }
		public TypeInterruptStatus InterruptStatus1TINTTLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_low"); } }
		public TypeInterruptStatus InterruptStatus1TEXTTHIGHAIN1VHIGHAIN1VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_high__ain1__v_high__ain1__v_low"); } }
		public TypeInterruptStatus InterruptStatus1TEXTTLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_low"); } }
		public TypeInterruptStatus InterruptStatus1ExternalSensorFault { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_external_sensor_fault"); } }
		public TypeInterruptStatus InterruptStatus1AIN2VHIGHAIN2VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain2__v_high__ain2__v_low"); } }
		public TypeInterruptStatus InterruptStatus1AIN3VHIGHAIN3VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain3__v_high__ain3__v_low"); } }
		public TypeInterruptStatus InterruptStatus1AIN4VHIGHAIN4VLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain4__v_high__ain4__v_low"); } }
		public TypeInterruptStatus InterruptStatus2VDDVHIGHVDDVLOW { get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low"); } }
		/// <summary>
		/// The raw unsigned field is divided by 146.142857: a raw 1023 gives about 7.0, and a raw 0
		/// gives 0.0. VDD and InternalTemperature share slot 2, but each getter makes its own
		/// transfer.
		/// </summary>
		public double VDD { get { return ((double)__GetValueUInt(2, "value__v_dd") /  146.142857); } }
		/// <summary>
		/// Read through the signed path and divided by 4, so results move in quarter steps: a raw
		/// 101 gives 25.25 and a raw -100 gives -25.0. ExternalTemperatureAIN1 applies the same
		/// scaling to slot 3.
		/// </summary>
		public double InternalTemperature { get { return ((double)__GetValueInt(2, "value__internal_temperature") /  4); } }
		public double ExternalTemperatureAIN1 { get { return ((double)__GetValueInt(3, "value__external_temperature__ain1") /  4); } }
		/// <summary>
		/// AIN2 to AIN4 come from slot 3 as raw unsigned fields narrowed to UInt16 with no scaling,
		/// unlike the temperature in the same slot.
		/// </summary>
		public UInt16 AIN2 { get { return (UInt16)__GetValueUInt(3, "value__ain2"); } }
		public UInt16 AIN3 { get { return (UInt16)__GetValueUInt(3, "value__ain3"); } }
		public UInt16 AIN4 { get { return (UInt16)__GetValueUInt(3, "value__ain4"); } }
		/// <summary>
		/// Each DAC value has its own slot, 4 to 7, so a write sends only that DAC's group. With
		/// AutoFlush off, the getter still reads the device, so it returns what the device holds,
		/// not the pending value.
		/// </summary>
		public UInt16 DACA { get { return (UInt16)__GetValueUInt(4, "value__dac_a"); } set { __SetValueUInt(4, "value__dac_a", value); } }
		public UInt16 DACB { get { return (UInt16)__GetValueUInt(5, "value__dac_b"); } set { __SetValueUInt(5, "value__dac_b", value); } }
		public UInt16 DACC { get { return (UInt16)__GetValueUInt(6, "value__dac_c"); } set { __SetValueUInt(6, "value__dac_c", value); } }
		public UInt16 DACD { get { return (UInt16)__GetValueUInt(7, "value__dac_d"); } set { __SetValueUInt(7, "value__dac_d", value); } }
		/// <summary>
		/// Slots 8, 9 and 10 each hold several control fields. A setter changes one field in the
		/// slot's transmit copy and sends the whole copy. The other fields go out with whatever
		/// that copy holds: the defaults from SetDefaultData or values set earlier through these
		/// properties. Values read by the getters never reach it, because getters use only the
		/// separate receive message.
		/// </summary>
		public TypeControlConfiguration1Monitoring ControlConfiguration1Monitoring { get { return (TypeControlConfiguration1Monitoring)__GetValueUInt(8, "value__control_configuration_1_monitoring"); } set { __SetValueUInt(8, "value__control_configuration_1_monitoring", (byte)value); } }
		public TypeControlConfiguration1AinTdmSelection ControlConfiguration1Pin7Pin8 { get { return (TypeControlConfiguration1AinTdmSelection)__GetValueUInt(8, "value__control_configuration_1_pin_7__pin_8"); } set { __SetValueUInt(8, "value__control_configuration_1_pin_7__pin_8", (byte)value); } }
		public TypeControlConfiguration1LdacAin3 ControlConfiguration1LDACAIN3 { get { return (TypeControlConfiguration1LdacAin3)__GetValueUInt(8, "value__control_configuration_1_ldac__ain3"); } set { __SetValueUInt(8, "value__control_configuration_1_ldac__ain3", (byte)value); } }
		public TypeControlConfiguration1IntOutput ControlConfiguration1INTOutput { get { return (TypeControlConfiguration1IntOutput)__GetValueUInt(8, "value__control_configuration_1_int_output"); } set { __SetValueUInt(8, "value__control_configuration_1_int_output", (byte)value); } }
		public TypeControlConfiguration1IntOutputPolarity ControlConfiguration1INTOutputPolarity { get { return (TypeControlConfiguration1IntOutputPolarity)__GetValueUInt(8, "value__control_configuration_1_int_output_polarity"); } set { __SetValueUInt(8, "value__control_configuration_1_int_output_polarity", (byte)value); } }
		public TypeControlConfiguration1PowerDown ControlConfiguration1PowerDown { get { return (TypeControlConfiguration1PowerDown)__GetValueUInt(8, "value__control_configuration_1_power_down"); } set { __SetValueUInt(8, "value__control_configuration_1_power_down", (byte)value); } }
		public TypeControlConfiguration2ChannelSelection ControlConfiguration2ChannelSelection { get { return (TypeControlConfiguration2ChannelSelection)__GetValueUInt(9, "value__control_configuration_2_channel_selection"); } set { __SetValueUInt(9, "value__control_configuration_2_channel_selection", (byte)value); } }
		public TypeControlConfiguration2Conversion ControlConfiguration2Conversion { get { return (TypeControlConfiguration2Conversion)__GetValueUInt(9, "value__control_configuration_2_conversion"); } set { __SetValueUInt(9, "value__control_configuration_2_conversion", (byte)value); } }
		public TypeControlConfiguration2Averaging ControlConfiguration2Averaging { get { return (TypeControlConfiguration2Averaging)__GetValueUInt(9, "value__control_configuration_2_averaging"); } set { __SetValueUInt(9, "value__control_configuration_2_averaging", (byte)value); } }
		public TypeControlConfiguration2Timeout ControlConfiguration2SMBusTimeout { get { return (TypeControlConfiguration2Timeout)__GetValueUInt(9, "value__control_configuration_2_smbus_timeout"); } set { __SetValueUInt(9, "value__control_configuration_2_smbus_timeout", (byte)value); } }
		public TypeControlConfiguration2SoftwareReset ControlConfiguration2SoftwareReset { get { return (TypeControlConfiguration2SoftwareReset)__GetValueUInt(9, "value__control_configuration_2_software_reset"); } set { __SetValueUInt(9, "value__control_configuration_2_software_reset", (byte)value); } }
		public TypeControlConfiguration3Speed ControlConfiguration3Speed { get { return (TypeControlConfiguration3Speed)__GetValueUInt(10, "value__control_configuration_3_speed"); } set { __SetValueUInt(10, "value__control_configuration_3_speed", (byte)value); } }
		public TypeControlConfiguration3Resolution ControlConfiguration3Resolution { get { return (TypeControlConfiguration3Resolution)__GetValueUInt(10, "value__control_configuration_3_resolution"); } set { __SetValueUInt(10, "value__control_configuration_3_resolution", (byte)value); } }
		public TypeControlConfiguration3UpdatingDacOutputs ControlConfiguration3UpdatingOfDACOutputs { get { return (TypeControlConfiguration3UpdatingDacOutputs)__GetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs"); } set { __SetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs", (byte)value); } }
		public TypeControlConfiguration3AdcReference ControlConfiguration3ADCReference { get { return (TypeControlConfiguration3AdcReference)__GetValueUInt(10, "value__control_configuration_3_adc_reference"); } set { __SetValueUInt(10, "value__control_configuration_3_adc_reference", (byte)value); } }
		public TypeControlConfiguration3DacAOutput ControlConfiguration3DACAOutputProportionalToInternalTemperature { get { return (TypeControlConfiguration3DacAOutput)__GetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature"); } set { __SetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature", (byte)value); } }
		public TypeControlConfiguration3DacBOutput ControlConfiguration3DACBOutputProportionalToExternalTemperature { get { return (TypeControlConfiguration3DacBOutput)__GetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature"); } set { __SetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature", (byte)value); } }
		/// <summary>
		/// Slot 11 combines the four DAC output ranges and the update mode. The enum member is cast
		/// to byte and then widens to uint for __SetValueUInt.
		/// </summary>
		public TypeDacConfigurationRange DACConfigurationOutputRangeDACA { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_a"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_a", (byte)value); } }
		public TypeDacConfigurationRange DACConfigurationOutputRangeDACB { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_b"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_b", (byte)value); } }
		public TypeDacConfigurationRange DACConfigurationOutputRangeDACC { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_c"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_c", (byte)value); } }
		public TypeDacConfigurationRange DACConfigurationOutputRangeDACD { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_d"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_d", (byte)value); } }
		public TypeDacConfigurationUpdate DACConfigurationUpdate { get { return (TypeDacConfigurationUpdate)__GetValueUInt(11, "value__dac_configuration_update"); } set { __SetValueUInt(11, "value__dac_configuration_update", (byte)value); } }
		/// <summary>
		/// The six slot 12 properties have setters only, so this class never reads the group back.
		/// Each set sends all six fields from the transmit copy.
		/// </summary>
		public TypeLdacConfigurationUpdate LDACConfigurationDACA { set { __SetValueUInt(12, "value__ldac_configuration_dac_a", (byte)value); } }
		public TypeLdacConfigurationUpdate LDACConfigurationDACB { set { __SetValueUInt(12, "value__ldac_configuration_dac_b", (byte)value); } }
		public TypeLdacConfigurationUpdate LDACConfigurationDACC { set { __SetValueUInt(12, "value__ldac_configuration_dac_c", (byte)value); } }
		public TypeLdacConfigurationUpdate LDACConfigurationDACD { set { __SetValueUInt(12, "value__ldac_configuration_dac_d", (byte)value); } }
		public TypeLdacConfigurationReference LDACConfigurationReferenceDACAB { set { __SetValueUInt(12, "value__ldac_configuration_reference_dac_a__b", (byte)value); } }
		public TypeLdacConfigurationReference LDACConfigurationReferenceDACCD { set { __SetValueUInt(12, "value__ldac_configuration_reference_dac_c__d", (byte)value); } }
		/// <summary>
		/// Slot 13 holds the eight first-mask fields and slot 14 the single supply mask. In
		/// TypeInterruptMaskEnableDisable, 0 is Enabled, so writing Disabled stores 1.
		/// </summary>
		public TypeInterruptMaskEnableDisable InterruptMask1InternalTHIGH { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_high"); } set { __SetValueUInt(13, "value__interrupt_mask_1_internal_t_high", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask1InternalTLOW { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_low"); } set { __SetValueUInt(13, "value__interrupt_mask_1_internal_t_low", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask1ExternalTHIGHAIN1 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_high__ain1"); } set { __SetValueUInt(13, "value__interrupt_mask_1_external_t_high__ain1", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask1ExternalTLOW { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_low"); } set { __SetValueUInt(13, "value__interrupt_mask_1_external_t_low", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask1ExternalTemperatureFault { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault"); } set { __SetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask1AIN2 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_ain2"); } set { __SetValueUInt(13, "value__interrupt_mask_1_ain2", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask1AIN3 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_ain3"); } set { __SetValueUInt(13, "value__interrupt_mask_1_ain3", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask1AIN4 { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_ain4"); } set { __SetValueUInt(13, "value__interrupt_mask_1_ain4", (byte)value); } }
		public TypeInterruptMaskEnableDisable InterruptMask2VDD { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(14, "value__interrupt_mask_2_v_dd"); } set { __SetValueUInt(14, "value__interrupt_mask_2_v_dd", (byte)value); } }
		/// <summary>
		/// The four offsets in slots 15 to 18 use the signed path: the SByte widens to int on
		/// write, and the int read back is narrowed to SByte.
		/// </summary>
		public SByte InternalTemperatureOffset { get { return (SByte)__GetValueInt(15, "value__internal_temperature_offset"); } set { __SetValueInt(15, "value__internal_temperature_offset", value); } }
		public SByte ExternalTemperatureOffset { get { return (SByte)__GetValueInt(16, "value__external_temperature_offset"); } set { __SetValueInt(16, "value__external_temperature_offset", value); } }
		public SByte InternalAnalogTemperatureOffset { get { return (SByte)__GetValueInt(17, "value__internal_analog_temperature_offset"); } set { __SetValueInt(17, "value__internal_analog_temperature_offset", value); } }
		public SByte ExternalAnalogTemperatureOffset { get { return (SByte)__GetValueInt(18, "value__external_analog_temperature_offset"); } set { __SetValueInt(18, "value__external_analog_temperature_offset", value); } }
		/// <summary>
		/// The setter multiplies by 36.4285714 and truncates through the UInt32 cast, so round
		/// trips lose precision. For example, 3.3 gives 120.214 and stores 120, which reads back as
		/// 3.294, and 7.0 gives 254.9999998 and stores 254. Slot 20 uses the same scaling.
		/// </summary>
		public double VDDVHIGHLimit { get { return ((double)__GetValueUInt(19, "value__v_dd_v_high_limit") /  36.4285714); } set { __SetValueUInt(19, "value__v_dd_v_high_limit", (UInt32)(value* 36.4285714)); } }
		public double VDDVLOWLimit { get { return ((double)__GetValueUInt(20, "value__v_dd_v_low_limit") /  36.4285714); } set { __SetValueUInt(20, "value__v_dd_v_low_limit", (UInt32)(value* 36.4285714)); } }
		/// <summary>
		/// Slots 21 to 24 hold signed limits that pass through as raw SByte with no scaling, unlike
		/// the temperature readings, which are divided by 4.
		/// </summary>
		public SByte InternalTHIGHLimit { get { return (SByte)__GetValueInt(21, "value__internal_t_high_limit"); } set { __SetValueInt(21, "value__internal_t_high_limit", value); } }
		public SByte InternalTLOWLimit { get { return (SByte)__GetValueInt(22, "value__internal_t_low_limit"); } set { __SetValueInt(22, "value__internal_t_low_limit", value); } }
		public SByte ExternalTHIGHAIN1VHIGHLimits { get { return (SByte)__GetValueInt(23, "value__external_t_highain1_v_high_limits"); } set { __SetValueInt(23, "value__external_t_highain1_v_high_limits", value); } }
		public SByte ExternalTLOWAIN1VLOWLimits { get { return (SByte)__GetValueInt(24, "value__external_t_lowain1_v_low_limits"); } set { __SetValueInt(24, "value__external_t_lowain1_v_low_limits", value); } }
		/// <summary>
		/// Slots 25 to 30 hold the AIN window limits as raw unsigned bytes, one slot per limit, so
		/// each write sends one group.
		/// </summary>
		public Byte AIN2VHIGHLimit { get { return (Byte)__GetValueUInt(25, "value__ain2_v_high_limit"); } set { __SetValueUInt(25, "value__ain2_v_high_limit", value); } }
		public Byte AIN2VLOWLimit { get { return (Byte)__GetValueUInt(26, "value__ain2_v_low_limit"); } set { __SetValueUInt(26, "value__ain2_v_low_limit", value); } }
		public Byte AIN3VHIGHLimit { get { return (Byte)__GetValueUInt(27, "value__ain3_v_high_limit"); } set { __SetValueUInt(27, "value__ain3_v_high_limit", value); } }
		public Byte AIN3VLOWLimit { get { return (Byte)__GetValueUInt(28, "value__ain3_v_low_limit"); } set { __SetValueUInt(28, "value__ain3_v_low_limit", value); } }
		public Byte AIN4VHIGHLimit { get { return (Byte)__GetValueUInt(29, "value__ain4_v_high_limit"); } set { __SetValueUInt(29, "value__ain4_v_high_limit", value); } }
		public Byte AIN4VLOWLimit { get { return (Byte)__GetValueUInt(30, "value__ain4_v_low_limit"); } set { __SetValueUInt(30, "value__ain4_v_low_limit", value); } }
		/// <summary>
		/// Slots 31 to 34 are read-only here. No setter reaches their transmit copies, although
		/// __Init still loads default data into them.
		/// </summary>
		public Byte DeviceID { get { return (Byte)__GetValueUInt(31, "value__device_id"); } }
		public Byte ManufacturerSID { get { return (Byte)__GetValueUInt(32, "value__manufacturers_id"); } }
		public Byte SiliconRevisionVersion { get { return (Byte)__GetValueUInt(33, "value__silicon_revision_version"); } }
		/// <summary>
		/// Stepping shares slot 33 with SiliconRevisionVersion, whose id was used to resolve the
		/// slot, so reading both performs two separate transfers.
		/// </summary>
		public Byte SiliconRevisionStepping { get { return (Byte)__GetValueUInt(33, "value__silicon_revision_stepping"); } }
		public TypeSpiLockStatus SPILockStatus { get { return (TypeSpiLockStatus)__GetValueUInt(34, "value__spi_lock_status"); } }

        #endregion Properties

        // Methods
        #region Methods

        public Adt7517(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map has to be filled before the master is built, because the master takes it at
            // construction.
            this.m_dorlenex_map = new DorlenexMap();
            // The directory has to be registered before SetDorlenexFile binds the file to the address.
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7517.dorlenex");
            // Built only after the file is bound to the address; it serves every transfer of this
            // instance.
            this.m_dorlenex_master = new DorlenexMaster(board, this.m_dorlenex_map);
            this.m_i2c_addr = i2c_addr;
            // Writes go out immediately unless AutoFlush is later set to false.
            this.m_tx_auto_flush = true;
            // Runs last because it needs both m_i2c_addr and the master. Any id missing from the
            // file throws here, and the object is never returned.
            this.__Init();
        }
        /// <summary>
        /// Fills slot idx with a transmit message and a receive message for the value group found
        /// by the field id.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById gives -1 when no group matches the id.
            int index = value_groups.FindIndexById(id);
            // An id absent from the loaded DORLENEX file stops construction, so no slot is left null.
            if (index == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is created on both branches, and Flush and the loop at the end
            // of __Init rely on no slot being null.
            this.m_msgs_tx[idx] = new DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[index]);
            // With process_call true, the slot uses one message object for both directions, so
            // reads and writes share its data. Every call in __Init passes false, so each slot
            // gets two separate messages.
            if (!process_call)
            {
                this.m_msgs_rx[idx] = new DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[index]);
            }
            else
            {
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
            }
        }
        private void __Init()
        {
            // Groups come from the file bound to this address in the constructor.
            DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
            // 0x23 is 35 slots, numbered 0 to 0x22. The three arrays share this indexing, and
            // every slot number used below and in the properties must stay within it.
            this.m_msgs_tx = new DorlenexMasterMessageTx[0x23];
            this.m_msgs_rx = new DorlenexMasterMessage[0x23];
            this.m_tx_flush_needed = new bool[0x23];
            // The indexes switch between decimal and hex but run from 0 to 34 without gaps, so
            // every slot gets filled.
            this.__InitMsgs(value_groups, 0, "value__interrupt_status_1_t_int__t_high", false);
            this.__InitMsgs(value_groups, 1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low", false);
            this.__InitMsgs(value_groups, 2, "value__v_dd", false);
            this.__InitMsgs(value_groups, 3, "value__external_temperature__ain1", false);
            this.__InitMsgs(value_groups, 4, "value__dac_a", false);
            this.__InitMsgs(value_groups, 5, "value__dac_b", false);
            this.__InitMsgs(value_groups, 6, "value__dac_c", false);
            this.__InitMsgs(value_groups, 7, "value__dac_d", false);
            this.__InitMsgs(value_groups, 8, "value__control_configuration_1_monitoring", false);
            this.__InitMsgs(value_groups, 9, "value__control_configuration_2_channel_selection", false);
            this.__InitMsgs(value_groups, 10, "value__control_configuration_3_speed", false);
            this.__InitMsgs(value_groups, 11, "value__dac_configuration_output_range_dac_a", false);
            this.__InitMsgs(value_groups, 12, "value__ldac_configuration_dac_a", false);
            this.__InitMsgs(value_groups, 13, "value__interrupt_mask_1_internal_t_high", false);
            this.__InitMsgs(value_groups, 14, "value__interrupt_mask_2_v_dd", false);
            this.__InitMsgs(value_groups, 15, "value__internal_temperature_offset", false);
            this.__InitMsgs(value_groups, 0x10, "value__external_temperature_offset", false);
            this.__InitMsgs(value_groups, 0x11, "value__internal_analog_temperature_offset", false);
            this.__InitMsgs(value_groups, 0x12, "value__external_analog_temperature_offset", false);
            this.__InitMsgs(value_groups, 0x13, "value__v_dd_v_high_limit", false);
            this.__InitMsgs(value_groups, 20, "value__v_dd_v_low_limit", false);
            this.__InitMsgs(value_groups, 0x15, "value__internal_t_high_limit", false);
            this.__InitMsgs(value_groups, 0x16, "value__internal_t_low_limit", false);
            this.__InitMsgs(value_groups, 0x17, "value__external_t_highain1_v_high_limits", false);
            this.__InitMsgs(value_groups, 0x18, "value__external_t_lowain1_v_low_limits", false);
            this.__InitMsgs(value_groups, 0x19, "value__ain2_v_high_limit", false);
            this.__InitMsgs(value_groups, 0x1a, "value__ain2_v_low_limit", false);
            this.__InitMsgs(value_groups, 0x1b, "value__ain3_v_high_limit", false);
            this.__InitMsgs(value_groups, 0x1c, "value__ain3_v_low_limit", false);
            this.__InitMsgs(value_groups, 0x1d, "value__ain4_v_high_limit", false);
            this.__InitMsgs(value_groups, 30, "value__ain4_v_low_limit", false);
            this.__InitMsgs(value_groups, 0x1f, "value__device_id", false);
            this.__InitMsgs(value_groups, 0x20, "value__manufacturers_id", false);
            this.__InitMsgs(value_groups, 0x21, "value__silicon_revision_version", false);
            this.__InitMsgs(value_groups, 0x22, "value__spi_lock_status", false);
            // Default data is loaded only into the transmit copies, giving setters a starting
            // value for the fields of a group they do not change.
            foreach (DorlenexMasterMessageTx tx in this.m_msgs_tx)
            {
                tx.SetDefaultData();
            }
        }
        /// <summary>
        /// With AutoFlush on, the slot's transmit message is sent at once. Otherwise only its flag
        /// is set, so repeated writes to one slot while deferred end in a single transfer carrying
        /// the latest field values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (this.m_tx_auto_flush)
            {
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            }
            else
            {
                this.m_tx_flush_needed[idx] = true;
            }
        }
        private uint __GetValueUInt(int idx, string id)
        {
            // The receive message is transferred before every extraction, so no cached value is
            // returned and each getter call costs one transfer.
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The field is stored in the transmit copy even when the transfer is deferred, so a
            // later write to another field of the same slot sends both changes together.
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }
        private int __GetValueInt(int idx, string id)
        {
            // Signed counterpart of __GetValueUInt, used for the temperatures, offsets and signed
            // limits.
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsInt(id);
        }
        private void __SetValueInt(int idx, string id, int value)
        {
            // Signed counterpart of __SetValueUInt, with the same deferral rule.
            this.m_msgs_tx[idx].set_DataAsInt(id, value);
            this.__TransferDataTx(idx);
        }
        /// <summary>
        /// Sends pending transmit messages in slot order, not in the order they were written.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < this.m_tx_flush_needed.Length; i++)
            {
                if (this.m_tx_flush_needed[i])
                {
                    // The flag is cleared only after the transfer returns, so if a transfer
                    // throws, that slot and all later ones stay pending for the next Flush.
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
                    this.m_tx_flush_needed[i] = false;
                }
            }
        }

        #endregion Methods

        // AutoFlush
        #region AutoFlush
        public bool AutoFlush
        {
            get
            {
                return this.m_tx_auto_flush;
            }
            set
            {
                // Setting true sends anything left pending by earlier deferred writes; setting
                // false sends nothing and only redirects later writes into m_tx_flush_needed.
                this.m_tx_auto_flush = value;
                if (this.m_tx_auto_flush)
                {
                    this.Flush();
                }
            }
        }
        #endregion AutoFlush
    }
}

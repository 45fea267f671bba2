/*
 * Presents an I2C chip with temperature readings, VDD monitoring and four DAC outputs as typed C#
 * properties, each bound to one named field of a register group described in a DORLENEX file. The
 * constructor loads that file for one address and builds, for every group, a receive message and a
 * transmit message kept at the same index of two arrays. Every getter runs a fresh bus read of its
 * whole group and extracts one field, turning it into an enum, an integer or a scaled double.
 * Every setter changes one field in the group's transmit buffer and then either sends the whole
 * group at once or, with AutoFlush off, marks it for a later Flush. The group numbers 0 to 28 that
 * the properties pass must match the slots that __Init fills.
 */
namespace brabevex.Dorlenex.AnalogDevices 
{
    public class Adt7316 
    {
        /// <summary>
        /// Each nested enum lists the raw field values the class exchanges with the chip. Getters
        /// cast the number they read straight to the enum, and setters cast the enum to byte, so
        /// these numbers must equal the field encodings in the DORLENEX file. A read number with no
        /// matching member still casts without error and shows up as a bare number.
        /// </summary>
        public enum TypeControlConfiguration1IntOutput : byte {
            INTOutputEnabled = 0,
            INTOutputDisabled = 1,
        }

        public enum TypeControlConfiguration1IntOutputPolarity : byte {
            ActiveLow = 0,
            ActiveHigh = 1,
        }

        public enum TypeControlConfiguration1Monitoring : byte {
            StopMonitoring = 0,
            StartMonitoring = 1,
        }

        public enum TypeControlConfiguration1PowerDown : byte {
            PowerUp = 0,
            PowerDown = 1,
        }

        /// <summary>
        /// Here, as in the INT output and interrupt mask enums, zero is the enabled state and one
        /// the disabled state, so writing Disabled puts a 1 into the field.
        /// </summary>
        public enum TypeControlConfiguration2Averaging : byte {
            AveragingEnabled = 0,
            AveragingDisabled = 1,
        }

        /// <summary>
        /// Three named values share one field; a raw 3 read from the chip would cast to an unnamed
        /// TypeControlConfiguration2ChannelSelection value rather than throw.
        /// </summary>
        public enum TypeControlConfiguration2ChannelSelection : byte {
            VDD = 0,
            InternalTemperatureSensor = 1,
            ExternalTemperatureSensor = 2,
        }

        public enum TypeControlConfiguration2Conversion : byte {
            RoundRobin = 0,
            SingleChannel = 1,
        }

        public enum TypeControlConfiguration2SoftwareReset : byte {
            Default = 0,
            SoftwareReset = 1,
        }

        public enum TypeControlConfiguration2Timeout : byte {
            SMBusTimeoutDisabled = 0,
            SMBusTimeoutEnabled = 1,
        }

        public enum TypeControlConfiguration3DacAOutput : byte {
            NotProportional = 0,
            Proportional = 1,
        }

        public enum TypeControlConfiguration3DacBOutput : byte {
            NotProportional = 0,
            Proportional = 1,
        }

        public enum TypeControlConfiguration3Resolution : byte {
            Value_8Bit = 0,
            Value_10Bit = 1,
        }

        public enum TypeControlConfiguration3Speed : byte {
            Value_14KHz = 0,
            Value_225KHz = 1,
        }

        public enum TypeControlConfiguration3UpdatingDacOutputs : byte {
            LDACPin = 0,
            DACLDACConfiguration = 1,
        }

        public enum TypeDacConfigurationBypass : byte {
            BypassReferenceBufferDisabled = 0,
            BypassReferenceBufferEnabled = 1,
        }

        public enum TypeDacConfigurationRange : byte {
            Value_0VToVREF = 0,
            Value_0VTo2VREF = 1,
        }

        /// <summary>
        /// Four distinct codes 0 to 3 mean the field holds at least two bits, unlike the one-bit
        /// choices in most other enums here.
        /// </summary>
        public enum TypeDacConfigurationUpdate : byte {
            MSBWriteToAnyDACRegisterGeneratesLDACCommandThatUpdatesThatDACOnly = 0,
            MSBWriteToDACBOrDACDRegisterGeneratesLDACCommandThatUpdatesDACAAndDACBOrDACCAndDACDRespectively = 1,
            MSBWriteToDACDRegisterGeneratesLDACCommandThatUpdatesAllFourDACs = 2,
            LDACCommandGeneratedFromLDACRegister = 3,
        }

        public enum TypeInterruptMaskEnableDisable : byte {
            Enabled = 0,
            Disabled = 1,
        }

        public enum TypeInterruptStatus : byte {
            NotSet = 0,
            Set = 1,
        }

        public enum TypeLdacConfigurationUpdate : byte {
            DoNotUpdate = 0,
            Update = 1,
        }

        public enum TypeSpiLockStatus : byte {
            I2CInterface = 0,
            SPIInterfaceLocked = 1,
        }

        /// <summary>
        /// The five interrupt status properties all read group 0, but each getter runs its own
        /// transfer, so reading all five costs five bus reads, and each flag may come from a
        /// different moment. These properties are read-only, and group 0's transmit message is
        /// never used by a setter.
        /// </summary>
        public Adt7316.TypeInterruptStatus InterruptStatus1TINTTHIGH {
            get {
                return ((Adt7316.TypeInterruptStatus)(__GetValueUInt(0, "value__interrupt_status_1_t_int__t_high")));
            }
        }

        public Adt7316.TypeInterruptStatus InterruptStatus1TINTTLOW {
            get {
                return ((Adt7316.TypeInterruptStatus)(__GetValueUInt(0, "value__interrupt_status_1_t_int__t_low")));
            }
        }

        public Adt7316.TypeInterruptStatus InterruptStatus1TEXTTHIGH {
            get {
                return ((Adt7316.TypeInterruptStatus)(__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_high")));
            }
        }

        public Adt7316.TypeInterruptStatus InterruptStatus1TEXTTLOW {
            get {
                return ((Adt7316.TypeInterruptStatus)(__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_low")));
            }
        }

        public Adt7316.TypeInterruptStatus InterruptStatus1ExternalSensorFault {
            get {
                return ((Adt7316.TypeInterruptStatus)(__GetValueUInt(0, "value__interrupt_status_1_external_sensor_fault")));
            }
        }

        public Adt7316.TypeInterruptStatus InterruptStatus2VDDVHIGHVDDVLOW {
            get {
                return ((Adt7316.TypeInterruptStatus)(__GetValueUInt(1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low")));
            }
        }

        /// <summary>
        /// Uses the unsigned read of group 2 and divides by 146.142857; a raw 480 gives 480 /
        /// 146.142857 ≈ 3.284. InternalTemperature reads the same group in a separate transfer.
        /// </summary>
        public double VDD {
            get {
                return ((__GetValueUInt(2, "value__v_dd") / 146.142857));
            }
        }

        /// <summary>
        /// Uses the signed read, so a negative raw value stays negative, and divides by 4: a raw
        /// 101 gives 25.25 and a raw -20 gives -5.0.
        /// </summary>
        public double InternalTemperature {
            get {
                return ((__GetValueInt(2, "value__internal_temperature") / 4d));
            }
        }

        /// <summary>
        /// Same scaling as InternalTemperature, but it reads group 3 on its own transfer.
        /// </summary>
        public double ExternalTemperature {
            get {
                return ((__GetValueInt(3, "value__external_temperature") / 4d));
            }
        }

        /// <summary>
        /// The ushort is widened to uint for the write. The DORLENEX file defines how many bits of it
        /// the group keeps.
        /// </summary>
        public ushort DACA {
            // The cast from uint to ushort keeps only the low 16 bits of what get_DataAsUInt
            // returns.
            get {
                return ((ushort)(__GetValueUInt(4, "value__dac_a")));
            }
            set {
                __SetValueUInt(4, "value__dac_a", value);
            }
        }

        /// <summary>
        /// Each DAC has its own group (4 to 7), so writing one DAC sends only that DAC's group and
        /// leaves the other DAC groups untouched.
        /// </summary>
        public ushort DACB {
            get {
                return ((ushort)(__GetValueUInt(5, "value__dac_b")));
            }
            set {
                __SetValueUInt(5, "value__dac_b", value);
            }
        }

        public ushort DACC {
            get {
                return ((ushort)(__GetValueUInt(6, "value__dac_c")));
            }
            set {
                __SetValueUInt(6, "value__dac_c", value);
            }
        }

        public ushort DACD {
            get {
                return ((ushort)(__GetValueUInt(7, "value__dac_d")));
            }
            set {
                __SetValueUInt(7, "value__dac_d", value);
            }
        }

        /// <summary>
        /// Group 8 carries four fields. Setting any one of them sends the whole group, and the
        /// other three go out with what the transmit buffer holds. For example, setting
        /// StartMonitoring writes 1 into the monitoring field and resends the PowerDown, INT output
        /// and polarity fields with their default or last-set values.
        /// </summary>
        public Adt7316.TypeControlConfiguration1Monitoring ControlConfiguration1Monitoring {
            get {
                return ((Adt7316.TypeControlConfiguration1Monitoring)(__GetValueUInt(8, "value__control_configuration_1_monitoring")));
            }
            set {
                // The enum is narrowed to byte and then widened implicitly to uint for
                // __SetValueUInt, so only its numeric code reaches the buffer.
                __SetValueUInt(8, "value__control_configuration_1_monitoring", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration1IntOutput ControlConfiguration1INTOutput {
            get {
                return ((Adt7316.TypeControlConfiguration1IntOutput)(__GetValueUInt(8, "value__control_configuration_1_int_output")));
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_int_output", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration1IntOutputPolarity ControlConfiguration1INTOutputPolarity {
            get {
                return ((Adt7316.TypeControlConfiguration1IntOutputPolarity)(__GetValueUInt(8, "value__control_configuration_1_int_output_polarity")));
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_int_output_polarity", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration1PowerDown ControlConfiguration1PowerDown {
            get {
                return ((Adt7316.TypeControlConfiguration1PowerDown)(__GetValueUInt(8, "value__control_configuration_1_power_down")));
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_power_down", ((byte)(value)));
            }
        }

        /// <summary>
        /// Group 9 holds five fields, including SoftwareReset. Once SoftwareReset has been written,
        /// that 1 stays in the transmit buffer, so any later write to group 9, such as changing
        /// Averaging, sends it again unless Default is written first.
        /// </summary>
        public Adt7316.TypeControlConfiguration2ChannelSelection ControlConfiguration2ChannelSelection {
            get {
                return ((Adt7316.TypeControlConfiguration2ChannelSelection)(__GetValueUInt(9, "value__control_configuration_2_channel_selection")));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_channel_selection", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration2Conversion ControlConfiguration2Conversion {
            get {
                return ((Adt7316.TypeControlConfiguration2Conversion)(__GetValueUInt(9, "value__control_configuration_2_conversion")));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_conversion", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration2Averaging ControlConfiguration2Averaging {
            get {
                return ((Adt7316.TypeControlConfiguration2Averaging)(__GetValueUInt(9, "value__control_configuration_2_averaging")));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_averaging", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration2Timeout ControlConfiguration2SMBusTimeout {
            get {
                return ((Adt7316.TypeControlConfiguration2Timeout)(__GetValueUInt(9, "value__control_configuration_2_smbus_timeout")));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_smbus_timeout", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration2SoftwareReset ControlConfiguration2SoftwareReset {
            get {
                return ((Adt7316.TypeControlConfiguration2SoftwareReset)(__GetValueUInt(9, "value__control_configuration_2_software_reset")));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_software_reset", ((byte)(value)));
            }
        }

        /// <summary>
        /// Group 10 holds speed, resolution, update source and both proportional-output flags;
        /// changing one resends all five from the transmit buffer.
        /// </summary>
        public Adt7316.TypeControlConfiguration3Speed ControlConfiguration3Speed {
            get {
                return ((Adt7316.TypeControlConfiguration3Speed)(__GetValueUInt(10, "value__control_configuration_3_speed")));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_speed", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration3Resolution ControlConfiguration3Resolution {
            get {
                return ((Adt7316.TypeControlConfiguration3Resolution)(__GetValueUInt(10, "value__control_configuration_3_resolution")));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_resolution", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration3UpdatingDacOutputs ControlConfiguration3UpdatingOfDACOutputs {
            get {
                return ((Adt7316.TypeControlConfiguration3UpdatingDacOutputs)(__GetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs")));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration3DacAOutput ControlConfiguration3DACAOutputProportionalToInternalTemperature {
            get {
                return ((Adt7316.TypeControlConfiguration3DacAOutput)(__GetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature")));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature" +
                        "", ((byte)(value)));
            }
        }

        public Adt7316.TypeControlConfiguration3DacBOutput ControlConfiguration3DACBOutputProportionalToExternalTemperature {
            get {
                return ((Adt7316.TypeControlConfiguration3DacBOutput)(__GetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature")));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature" +
                        "", ((byte)(value)));
            }
        }

        /// <summary>
        /// Seven properties share group 11: four output ranges, the update mode and two bypass
        /// flags, so each of these setters transfers all seven fields.
        /// </summary>
        public Adt7316.TypeDacConfigurationRange DACConfigurationOutputRangeDACA {
            get {
                return ((Adt7316.TypeDacConfigurationRange)(__GetValueUInt(11, "value__dac_configuration_output_range_dac_a")));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_a", ((byte)(value)));
            }
        }

        public Adt7316.TypeDacConfigurationRange DACConfigurationOutputRangeDACB {
            get {
                return ((Adt7316.TypeDacConfigurationRange)(__GetValueUInt(11, "value__dac_configuration_output_range_dac_b")));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_b", ((byte)(value)));
            }
        }

        public Adt7316.TypeDacConfigurationRange DACConfigurationOutputRangeDACC {
            get {
                return ((Adt7316.TypeDacConfigurationRange)(__GetValueUInt(11, "value__dac_configuration_output_range_dac_c")));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_c", ((byte)(value)));
            }
        }

        public Adt7316.TypeDacConfigurationRange DACConfigurationOutputRangeDACD {
            get {
                return ((Adt7316.TypeDacConfigurationRange)(__GetValueUInt(11, "value__dac_configuration_output_range_dac_d")));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_d", ((byte)(value)));
            }
        }

        public Adt7316.TypeDacConfigurationUpdate DACConfigurationUpdate {
            get {
                return ((Adt7316.TypeDacConfigurationUpdate)(__GetValueUInt(11, "value__dac_configuration_update")));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_update", ((byte)(value)));
            }
        }

        public Adt7316.TypeDacConfigurationBypass DACConfigurationVREFBypassDACAB {
            get {
                return ((Adt7316.TypeDacConfigurationBypass)(__GetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_a__b")));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_a__b", ((byte)(value)));
            }
        }

        public Adt7316.TypeDacConfigurationBypass DACConfigurationVREFBypassDACCD {
            get {
                return ((Adt7316.TypeDacConfigurationBypass)(__GetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_c__d")));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_c__d", ((byte)(value)));
            }
        }

        /// <summary>
        /// The LDAC properties are write-only and share group 12. Each setter resends all four
        /// fields, so a DAC that was earlier set to Update gets Update again whenever another DAC's
        /// LDAC field is written, until it is set back to DoNotUpdate.
        /// </summary>
        public Adt7316.TypeLdacConfigurationUpdate LDACConfigurationDACA {
            set {
                __SetValueUInt(12, "value__ldac_configuration_dac_a", ((byte)(value)));
            }
        }

        public Adt7316.TypeLdacConfigurationUpdate LDACConfigurationDACB {
            set {
                __SetValueUInt(12, "value__ldac_configuration_dac_b", ((byte)(value)));
            }
        }

        public Adt7316.TypeLdacConfigurationUpdate LDACConfigurationDACC {
            set {
                __SetValueUInt(12, "value__ldac_configuration_dac_c", ((byte)(value)));
            }
        }

        public Adt7316.TypeLdacConfigurationUpdate LDACConfigurationDACD {
            set {
                __SetValueUInt(12, "value__ldac_configuration_dac_d", ((byte)(value)));
            }
        }

        /// <summary>
        /// The five mask fields share group 13. As in the enum, zero is Enabled, so masking an
        /// interrupt means writing Disabled, which is 1.
        /// </summary>
        public Adt7316.TypeInterruptMaskEnableDisable InterruptMask1InternalTHIGH {
            get {
                return ((Adt7316.TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_internal_t_high")));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_internal_t_high", ((byte)(value)));
            }
        }

        public Adt7316.TypeInterruptMaskEnableDisable InterruptMask1InternalTLOW {
            get {
                return ((Adt7316.TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_internal_t_low")));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_internal_t_low", ((byte)(value)));
            }
        }

        public Adt7316.TypeInterruptMaskEnableDisable InterruptMask1ExternalTHIGH {
            get {
                return ((Adt7316.TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_external_t_high")));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_external_t_high", ((byte)(value)));
            }
        }

        public Adt7316.TypeInterruptMaskEnableDisable InterruptMask1ExternalTLOW {
            get {
                return ((Adt7316.TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_external_t_low")));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_external_t_low", ((byte)(value)));
            }
        }

        public Adt7316.TypeInterruptMaskEnableDisable InterruptMask1ExternalTemperatureFault {
            get {
                return ((Adt7316.TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault")));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault", ((byte)(value)));
            }
        }

        /// <summary>
        /// The VDD mask is the only property on group 14, so writing it sends nothing else.
        /// </summary>
        public Adt7316.TypeInterruptMaskEnableDisable InterruptMask2VDD {
            get {
                return ((Adt7316.TypeInterruptMaskEnableDisable)(__GetValueUInt(14, "value__interrupt_mask_2_v_dd")));
            }
            set {
                __SetValueUInt(14, "value__interrupt_mask_2_v_dd", ((byte)(value)));
            }
        }

        /// <summary>
        /// The setter widens the sbyte to int for a signed write. The getter casts the signed read
        /// back to sbyte, which keeps only its low 8 bits; a written -3 reads back as -3. Each
        /// offset has its own group, 15 to 18.
        /// </summary>
        public sbyte InternalTemperatureOffset {
            get {
                return ((sbyte)(__GetValueInt(15, "value__internal_temperature_offset")));
            }
            set {
                __SetValueInt(15, "value__internal_temperature_offset", value);
            }
        }

        public sbyte ExternalTemperatureOffset {
            get {
                return ((sbyte)(__GetValueInt(16, "value__external_temperature_offset")));
            }
            set {
                __SetValueInt(16, "value__external_temperature_offset", value);
            }
        }

        public sbyte InternalAnalogTemperatureOffset {
            get {
                return ((sbyte)(__GetValueInt(17, "value__internal_analog_temperature_offset")));
            }
            set {
                __SetValueInt(17, "value__internal_analog_temperature_offset", value);
            }
        }

        public sbyte ExternalAnalogTemperatureOffset {
            get {
                return ((sbyte)(__GetValueInt(18, "value__external_analog_temperature_offset")));
            }
            set {
                __SetValueInt(18, "value__external_analog_temperature_offset", value);
            }
        }

        /// <summary>
        /// The getter divides the raw value by 36.4285714 and the setter multiplies by it, and the
        /// cast to uint drops the fraction. Setting 3.3 gives 120.214, which is stored as 120, and
        /// reading it back gives 120 / 36.4285714 ≈ 3.294. This factor differs from the one in VDD,
        /// so compare limits and readings as doubles, not as raw numbers.
        /// </summary>
        public double VDDVHIGHLimit {
            get {
                return ((__GetValueUInt(19, "value__v_dd_v_high_limit") / 36.4285714));
            }
            set {
                __SetValueUInt(19, "value__v_dd_v_high_limit", ((uint)((value * 36.4285714))));
            }
        }

        /// <summary>
        /// Same conversion and truncation as VDDVHIGHLimit, on its own group 20.
        /// </summary>
        public double VDDVLOWLimit {
            get {
                return ((__GetValueUInt(20, "value__v_dd_v_low_limit") / 36.4285714));
            }
            set {
                __SetValueUInt(20, "value__v_dd_v_low_limit", ((uint)((value * 36.4285714))));
            }
        }

        /// <summary>
        /// The temperature limits pass the raw signed value through with no division by 4, unlike
        /// InternalTemperature. A limit of 25 is stored as raw 25, while a reading of 25.0 comes
        /// from raw 100.
        /// </summary>
        public sbyte InternalTHIGHLimit {
            get {
                return ((sbyte)(__GetValueInt(21, "value__internal_t_high_limit")));
            }
            set {
                __SetValueInt(21, "value__internal_t_high_limit", value);
            }
        }

        public sbyte InternalTLOWLimit {
            get {
                return ((sbyte)(__GetValueInt(22, "value__internal_t_low_limit")));
            }
            set {
                __SetValueInt(22, "value__internal_t_low_limit", value);
            }
        }

        public sbyte ExternalTHIGHLimit {
            get {
                return ((sbyte)(__GetValueInt(23, "value__external_t_high_limit")));
            }
            set {
                __SetValueInt(23, "value__external_t_high_limit", value);
            }
        }

        public sbyte ExternalTLOWLimit {
            get {
                return ((sbyte)(__GetValueInt(24, "value__external_t_low_limit")));
            }
            set {
                __SetValueInt(24, "value__external_t_low_limit", value);
            }
        }

        /// <summary>
        /// The identification properties are read-only, and the byte cast keeps the low 8 bits of
        /// the read.
        /// </summary>
        public byte DeviceID {
            get {
                return ((byte)(__GetValueUInt(25, "value__device_id")));
            }
        }

        public byte ManufacturerSID {
            get {
                return ((byte)(__GetValueUInt(26, "value__manufacturers_id")));
            }
        }

        /// <summary>
        /// Version and stepping are two fields of group 27, so reading both performs two separate
        /// transfers.
        /// </summary>
        public byte SiliconRevisionVersion {
            get {
                return ((byte)(__GetValueUInt(27, "value__silicon_revision_version")));
            }
        }

        public byte SiliconRevisionStepping {
            get {
                return ((byte)(__GetValueUInt(27, "value__silicon_revision_stepping")));
            }
        }

        /// <summary>
        /// Read-only. Group 28 still gets a transmit message filled with defaults in __Init,
        /// although no setter sends it.
        /// </summary>
        public Adt7316.TypeSpiLockStatus SPILockStatus {
            get {
                return ((Adt7316.TypeSpiLockStatus)(__GetValueUInt(28, "value__spi_lock_status")));
            }
        }

        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map = null;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master = null;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// This array is indexed by the group numbers 0 to 28 that the properties pass, in parallel
        /// with m_msgs_rx and m_tx_flush_needed, so one index names the same group in all three
        /// arrays.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx = null;
        /// <summary>
        /// The element type is the base DorlenexMasterMessage, so a slot can hold either a receive
        /// message or, in the process_call case, the transmit message itself.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx = null;
        /// <summary>
        /// When true, each setter transfers at once. When false, setters only mark their group in
        /// m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Holds one flag per group. A deferred write sets it and Flush clears it, so several
        /// writes to one group before a Flush still lead to a single transfer.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Throws if the DORLENEX file has no group with this id, so a mismatched DORLENEX file fails here in
        /// the constructor instead of on a later access. When process_call is true, reads and
        /// writes share one message object and one buffer. Every call here passes false, so the
        /// receive and transmit buffers stay separate.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The id is one field name from the group, and the returned position is where that
            // group sits in value_groups. That position is independent of idx, which is this
            // class's own numbering.
            int i = value_groups.FindIndexById(id);
            if ((i == -1))
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // Both messages are bound to the same address and the same value group, so reads and
            // writes at one index touch the same registers.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            if ((process_call == false))
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays are sized 29, one more than the highest index any property passes.
            // Adding a group means raising all three sizes and adding a matching __InitMsgs call,
            // or the loop below meets an empty slot.
            this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[29];
            this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[29];
            this.m_tx_flush_needed = new bool[29];
            // Only one field id per group is needed to find it; group 0 also serves the other four
            // interrupt status properties that pass index 0 with their own field ids.
            __InitMsgs(value_groups, 0, "value__interrupt_status_1_t_int__t_high", false);
            __InitMsgs(value_groups, 1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low", false);
            __InitMsgs(value_groups, 2, "value__v_dd", false);
            __InitMsgs(value_groups, 3, "value__external_temperature", false);
            __InitMsgs(value_groups, 4, "value__dac_a", false);
            __InitMsgs(value_groups, 5, "value__dac_b", false);
            __InitMsgs(value_groups, 6, "value__dac_c", false);
            __InitMsgs(value_groups, 7, "value__dac_d", false);
            __InitMsgs(value_groups, 8, "value__control_configuration_1_monitoring", false);
            __InitMsgs(value_groups, 9, "value__control_configuration_2_channel_selection", false);
            __InitMsgs(value_groups, 10, "value__control_configuration_3_speed", false);
            __InitMsgs(value_groups, 11, "value__dac_configuration_output_range_dac_a", false);
            __InitMsgs(value_groups, 12, "value__ldac_configuration_dac_a", false);
            __InitMsgs(value_groups, 13, "value__interrupt_mask_1_internal_t_high", false);
            __InitMsgs(value_groups, 14, "value__interrupt_mask_2_v_dd", false);
            __InitMsgs(value_groups, 15, "value__internal_temperature_offset", false);
            __InitMsgs(value_groups, 16, "value__external_temperature_offset", false);
            __InitMsgs(value_groups, 17, "value__internal_analog_temperature_offset", false);
            __InitMsgs(value_groups, 18, "value__external_analog_temperature_offset", false);
            __InitMsgs(value_groups, 19, "value__v_dd_v_high_limit", false);
            __InitMsgs(value_groups, 20, "value__v_dd_v_low_limit", false);
            __InitMsgs(value_groups, 21, "value__internal_t_high_limit", false);
            __InitMsgs(value_groups, 22, "value__internal_t_low_limit", false);
            __InitMsgs(value_groups, 23, "value__external_t_high_limit", false);
            __InitMsgs(value_groups, 24, "value__external_t_low_limit", false);
            __InitMsgs(value_groups, 25, "value__device_id", false);
            __InitMsgs(value_groups, 26, "value__manufacturers_id", false);
            __InitMsgs(value_groups, 27, "value__silicon_revision_version", false);
            __InitMsgs(value_groups, 28, "value__spi_lock_status", false);
            // Runs only after all 29 slots are filled, because an empty slot would make this loop
            // fail. Each transmit buffer starts from the default data in the DORLENEX file, not from
            // what the chip currently holds.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Sets up the chip at i2c_addr from the register description "adt7316.dorlenex" found in
        /// dorlenex_directory. AutoFlush starts on, so every setter sends its group to the chip right
        /// away. The DORLENEX map gets its directory and file before DorlenexMaster is built from it, and
        /// m_i2c_addr is assigned before __Init, which uses it for every message.
        /// </summary>
        public Adt7316(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7316.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// The transmit buffer was already changed before this runs. If TransferData throws, the
        /// exception reaches the setter's caller, the new value stays in the buffer, and no pending
        /// flag is set.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if ((m_tx_auto_flush == true))
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Deferred writes to one group merge. For example, with AutoFlush off, setting
                // Monitoring and then PowerDown marks group 8 twice, and Flush sends group 8 once,
                // carrying both changes.
                m_tx_flush_needed[idx] = true;
            }
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Every read goes to the bus whether or not AutoFlush is on, so after a deferred write
            // the getter still returns the chip's old value until Flush sends the change.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Changes one field in the group's transmit buffer, then sends the whole group or marks it
        /// pending. The other fields in the group go out with whatever the transmit buffer holds:
        /// the DORLENEX defaults, or the last values set through this class. Reading the chip does not
        /// update that buffer, so a setting changed on the chip by other means is overwritten on
        /// the next write to the same group.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        private int __GetValueInt(int idx, string id)
        {
            // Same as __GetValueUInt but extracts through get_DataAsInt, which the temperature,
            // offset and limit properties use so that values below zero come back negative.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            // Mirrors __SetValueUInt with a signed write, so the sbyte properties hand their
            // widened values to set_DataAsInt.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            this.__TransferDataTx(idx);
        }

        public void Flush()
        {
            // Pending groups go out in index order, not in the order they were written. If a
            // transfer throws, that group and every later pending group keep their flags, so the
            // next Flush retries them, while earlier groups have already been cleared.
            for (int i = 0; (i < m_tx_flush_needed.Length); i = (i + 1))
            {
                if ((m_tx_flush_needed[i] == true))
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get
            {
                return this.m_tx_auto_flush;
            }
            set
            {
                // The flag changes before Flush runs, so if Flush throws, AutoFlush is already
                // true and the uncleared groups stay pending. Setting false only stops future
                // sends and transfers nothing.
                m_tx_auto_flush = value;
                if ((m_tx_auto_flush == true))
                {
                    this.Flush();
                }
            }
        }
    }
}

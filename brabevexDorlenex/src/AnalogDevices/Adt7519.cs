/*
 * Wraps an ADT7519 at one I2C address as typed properties that read and write named fields through
 * a DorlenexMaster built from the adt7519.dorlenex file. The constructor builds the map and the
 * master, then __Init pairs each of 35 value groups, indexed 0 to 34, with a transmit message and
 * a receive message. Every getter transfers its group's receive message and pulls one field out by
 * id, then casts or scales it. Every setter writes one field into its group's transmit message and
 * either sends it at once or, with AutoFlush off, marks that index dirty until Flush runs.
 * Properties that share an index share one message, so setting any one of them sends the whole
 * group.
 */
using System;


namespace brabevex.Dorlenex.AnalogDevices {

    /// <summary>   The ADT7519. </summary>
    public class Adt7519 {

        //----------------------------------------------------------------------------

        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries every transfer in this class; it is built in the constructor from m_dorlenex_map
        /// and is queried once in __Init for this address's value groups.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Bound into every message that __InitMsgs creates, so it must be assigned before __Init
        /// runs, as the constructor does.
        /// </summary>
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per group index; setters write fields into it, and it keeps those
        /// fields between calls, so each send carries the group's last written or default values.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so a slot can hold either a separate receive message or,
        /// for a process call, the same object as the transmit slot.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each set is sent at once; when false, sets only mark the index dirty for
        /// Flush.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Dirty flags parallel to m_msgs_tx, one per group index, set while auto flush is off and
        /// cleared by Flush after each send.
        /// </summary>
        private bool[] m_tx_flush_needed;

        //----------------------------------------------------------------------------

        /// <summary>   Values that represent TypeControlConfiguration1AinTdmSelection. </summary>
        public enum TypeControlConfiguration1AinTdmSelection : byte {

            /// <summary>   AIN 1 AND AIN 2. </summary>
            AIN1AndAIN2 = 0,

            /// <summary>   The reserved. </summary>
            Reserved = 1,

            /// <summary>   External TDM. </summary>
            ExternalTDM = 2,
        }

        /// <summary>   Values that represent TypeControlConfiguration1IntOutput. </summary>
        public enum TypeControlConfiguration1IntOutput : byte {

            /// <summary>   INT output enabled. </summary>
            INTOutputEnabled = 0,

            INTOutputDisabled = 1,
        }

        /// <summary>
        /// The numeric value of each member here and in the other enums is the raw field value:
        /// setters send it through a (byte) cast and getters cast the raw field back, so
        /// renumbering a member changes what reaches the device.
        /// </summary>
        public enum TypeControlConfiguration1IntOutputPolarity : byte {
            ActiveLow = 0,
            ActiveHigh = 1,
        }

        public enum TypeControlConfiguration1LdacAin3 : byte {
            LDAC = 0,
            AIN3 = 1,
        }

        public enum TypeControlConfiguration1Monitoring : byte {
            StopMonitoring = 0,
            StartMonitoring = 1,
        }

        public enum TypeControlConfiguration1PowerDown : byte {
            PowerUp = 0,
            PowerDown = 1,
        }

        public enum TypeControlConfiguration2Averaging : byte {
            AveragingEnabled = 0,

            AveragingDisabled = 1,
        }

        /// <summary>
        /// Getters cast the raw field with no range check, so a raw value with no member here, such
        /// as 6, comes back as an unnamed enum value rather than as an error.
        /// </summary>
        public enum TypeControlConfiguration2ChannelSelection : byte {
            VDD = 0,
            InternalTemperatureSensor = 1,
            ExternalTemperatureSensorAIN1 = 2,
            AIN2 = 3,
            AIN3 = 4,
            AIN4 = 5,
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

        public enum TypeControlConfiguration3AdcReference : byte {
            InternalVREF = 0,
            VDD = 1,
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

        public enum TypeDacConfigurationRange : byte {
            Value_0VToVREF = 0,

            Value_0VTo2VREF = 1,
        }

        /// <summary>
        /// Four members, 0 to 3, used only by DACConfigurationUpdate in group 11.
        /// </summary>
        public enum TypeDacConfigurationUpdate : byte {
            /// <summary>   MSB write to any DAC register generates LDAC command that updates that DAC
            ///             only. </summary>
            MSBWriteToAnyDACRegisterGeneratesLDACCommandThatUpdatesThatDACOnly = 0,

            /// <summary>   MSB write to DAC B or DAC D register generates LDAC command that updates DAC
            ///             A and DAC B or DAC C and DAC D respectively. </summary>
            MSBWriteToDACBOrDACDRegisterGeneratesLDACCommandThatUpdatesDACAAndDACBOrDACCAndDACDRespectively = 1,

            /// <summary>   MSB write to DAC D register generates LDAC command that updates all four DACs.
            ///             </summary>
            MSBWriteToDACDRegisterGeneratesLDACCommandThatUpdatesAllFourDACs = 2,

            /// <summary>   LDAC command generated from LDAC register. </summary>
            LDACCommandGeneratedFromLDACRegister = 3,
        }
        public enum TypeInterruptStatus : byte {
            NotSet = 0,

            Set = 1,
        }

        public enum TypeLdacConfigurationReference : byte {
            ExternalVREF = 0,

            InternelVREF = 1,
        }

        public enum TypeLdacConfigurationUpdate : byte {
            DoNotUpdate = 0,

            Update = 1,
        }

        public enum TypeSpiLockStatus : byte {
            I2CInterface = 0,

            SPIInterfaceLocked = 1,
        }
        public enum TypeInterruptMaskEnableDisable : byte {
            Enabled = 0,

            Disabled = 1,
        }

        //-- readonly instruments begin -----------------------------------

        /// <summary>   Gets the interrupt status t interruptthigh. </summary>
        ///
        /// <value> The interrupt status t interruptthigh. </value>
        public TypeInterruptStatus InterruptStatus1TINTTHIGH {
            get {
                // Each status getter transfers the whole group 0 receive message again, so reading
                // all eight group 0 status properties makes eight separate transfers and each
                // result reflects a different transfer.
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_high");
            }
        }
        public TypeInterruptStatus InterruptStatus1TINTTLOW {
            get {
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_low");
            }
        }
        public TypeInterruptStatus InterruptStatus1TEXTTHIGHAIN1VHIGHAIN1VLOW {
            get {
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_high__ain1__v_high__ain1__v_low");
            }
        }
        public TypeInterruptStatus InterruptStatus1TEXTTLOW {
            get {
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_low");
            }
        }
        public TypeInterruptStatus InterruptStatus1ExternalSensorFault {
            get {
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_external_sensor_fault");
            }
        }
        public TypeInterruptStatus InterruptStatus1AIN2VHIGHAIN2VLOW {
            get {
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain2__v_high__ain2__v_low");
            }
        }
        public TypeInterruptStatus InterruptStatus1AIN3VHIGHAIN3VLOW {
            get {
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain3__v_high__ain3__v_low");
            }
        }
        public TypeInterruptStatus InterruptStatus1AIN4VHIGHAIN4VLOW {
            get {
                return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_ain4__v_high__ain4__v_low");
            }
        }
        public TypeInterruptStatus InterruptStatus2VDDVHIGHVDDVLOW {
            get {
                // Group 1 holds only this status field; a transfer reads nothing else.
                return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low");
            }
        }

        public double VDD {
            get {
                // Reads the unsigned raw field of group 2 and divides by the constant; for example
                // a raw 730 gives 730 / 146.142857, about 4.995.
                return __GetValueUInt(2, "value__v_dd") / 146.142857d;
            }
        }
        public double InternalTemperature {
            get {
                // Read as a signed field, so negative raw values stay negative; a raw 100 gives
                // 25.0 and a raw -40 gives -10.0. It shares group 2 with VDD.
                return __GetValueInt(2, "value__internal_temperature") / 4.0d;
            }
        }
        public double ExternalTemperatureAIN1 {
            get {
                // Signed like the internal temperature and scaled by the same 4.0 divisor; group 3
                // also carries AIN2, AIN3 and AIN4, each read by its own transfer.
                return __GetValueInt(3, "value__external_temperature__ain1") / 4.0d;
            }
        }
        public ushort AIN2 {
            get {
                // Returned as the raw unsigned field with no scaling; the ushort cast keeps only
                // the low 16 bits of the 32-bit result.
                return (ushort)(__GetValueUInt(3, "value__ain2"));
            }
        }
        public ushort AIN3 {
            get {
                return (ushort)(__GetValueUInt(3, "value__ain3"));
            }
        }
        public ushort AIN4 {
            get {
                return (ushort)(__GetValueUInt(3, "value__ain4"));
            }
        }
        //-- readonly instruments end -------------------------------------

        //-- read/write instruments begin ---------------------------------

        public byte DACA {
            get {
                // Each DAC register has its own group, 4 to 7, so reading or writing one DAC never
                // touches another DAC's message.
                return (byte)(__GetValueUInt(4, "value__dac_a"));
            }
            set {
                // The byte value is widened to UInt32; it is sent at once only when AutoFlush is
                // true.
                __SetValueUInt(4, "value__dac_a", value);
            }
        }
        public byte DACB {
            get {
                return (byte)(__GetValueUInt(5, "value__dac_b"));
            }
            set {
                __SetValueUInt(5, "value__dac_b", value);
            }
        }
        public byte DACC {
            get {
                return (byte)(__GetValueUInt(6, "value__dac_c"));
            }
            set {
                __SetValueUInt(6, "value__dac_c", value);
            }
        }
        public byte DACD {
            get {
                return (byte)(__GetValueUInt(7, "value__dac_d"));
            }
            set {
                __SetValueUInt(7, "value__dac_d", value);
            }
        }

        //----------------------------------------------------------------------------

        public TypeControlConfiguration1Monitoring ControlConfiguration1Monitoring {
            get {
                // Group 8 is shared by six properties; a set here sends all of that group's fields
                // from the transmit message, not values just read, because the receive message is
                // a separate object.
                return (TypeControlConfiguration1Monitoring)__GetValueUInt(8, "value__control_configuration_1_monitoring");
            }
            set {
                // The enum is cast to byte and then widened to UInt32 for the field write; the
                // same pattern holds for every enum setter below.
                __SetValueUInt(8, "value__control_configuration_1_monitoring", (byte)value);
            }
        }
        public TypeControlConfiguration1AinTdmSelection ControlConfiguration1Pin7Pin8 {
            get {
                // Uses the AIN/TDM selection enum; a raw 1 reads back as Reserved, and setting
                // Reserved writes 1 like any other member.
                return (TypeControlConfiguration1AinTdmSelection)__GetValueUInt(8, "value__control_configuration_1_pin_7__pin_8");
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_pin_7__pin_8", (byte)value);
            }
        }
        public TypeControlConfiguration1LdacAin3 ControlConfiguration1LDACAIN3 {
            get {
                return (TypeControlConfiguration1LdacAin3)__GetValueUInt(8, "value__control_configuration_1_ldac__ain3");
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_ldac__ain3", (byte)value);
            }
        }
        public TypeControlConfiguration1IntOutput ControlConfiguration1INTOutput {
            get {
                return (TypeControlConfiguration1IntOutput)__GetValueUInt(8, "value__control_configuration_1_int_output");
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_int_output", (byte)value);
            }
        }
        public TypeControlConfiguration1IntOutputPolarity ControlConfiguration1INTOutputPolarity {
            get {
                return (TypeControlConfiguration1IntOutputPolarity)__GetValueUInt(8, "value__control_configuration_1_int_output_polarity");
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_int_output_polarity", (byte)value);
            }
        }
        public TypeControlConfiguration1PowerDown ControlConfiguration1PowerDown {
            get {
                return (TypeControlConfiguration1PowerDown)__GetValueUInt(8, "value__control_configuration_1_power_down");
            }
            set {
                __SetValueUInt(8, "value__control_configuration_1_power_down", (byte)value);
            }
        }
        public TypeControlConfiguration2ChannelSelection ControlConfiguration2ChannelSelection {
            // Group 9 holds five fields: channel selection, conversion, averaging, SMBus timeout
            // and software reset.
            get {
                return (TypeControlConfiguration2ChannelSelection)
                    (__GetValueUInt(9, "value__control_configuration_2_channel_selection"));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_channel_selection",
                    (byte)value);
            }
        }
        public TypeControlConfiguration2Conversion ControlConfiguration2Conversion {
            get {
                return (TypeControlConfiguration2Conversion)(__GetValueUInt(9, "value__control_configuration_2_conversion"));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_conversion",
                    (byte)value);
            }
        }
        public TypeControlConfiguration2Averaging ControlConfiguration2Averaging {
            get {
                return (TypeControlConfiguration2Averaging)(__GetValueUInt(9, "value__control_configuration_2_averaging"));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_averaging",
                    (byte)value);
            }
        }
        public TypeControlConfiguration2Timeout ControlConfiguration2SMBusTimeout {
            get {
                return (TypeControlConfiguration2Timeout)(__GetValueUInt(9, "value__control_configuration_2_smbus_timeout"));
            }
            set {
                __SetValueUInt(9, "value__control_configuration_2_smbus_timeout", (byte)value);
            }
        }
        public TypeControlConfiguration2SoftwareReset ControlConfiguration2SoftwareReset {
            get {
                return (TypeControlConfiguration2SoftwareReset)
                    (__GetValueUInt(9, "value__control_configuration_2_software_reset"));
            }
            set {
                // The transmit message keeps 1 in this field until it is set back to Default, so
                // each later set of any group 9 property sends that 1 again.
                __SetValueUInt(9, "value__control_configuration_2_software_reset",
                    (byte)value);
            }
        }
        public TypeControlConfiguration3Speed ControlConfiguration3Speed {
            get {
                // Group 10 holds six fields, from speed through the two proportional-output bits.
                return (TypeControlConfiguration3Speed)
                    (__GetValueUInt(10, "value__control_configuration_3_speed"));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_speed", (byte)value);
            }
        }
        public TypeControlConfiguration3Resolution ControlConfiguration3Resolution {
            get {
                return (TypeControlConfiguration3Resolution)
                    (__GetValueUInt(10, "value__control_configuration_3_resolution"));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_resolution", (byte)value);
            }
        }

        public TypeControlConfiguration3UpdatingDacOutputs
            ControlConfiguration3UpdatingOfDACOutputs {
            get {
                return
                    (TypeControlConfiguration3UpdatingDacOutputs)
                    (__GetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs"));
            }
            set {
                __SetValueUInt(10,
                    "value__control_configuration_3_updating_of_dac_outputs", (byte)value);
            }
        }
        public TypeControlConfiguration3AdcReference ControlConfiguration3ADCReference {
            get {
                return (TypeControlConfiguration3AdcReference)
                    (__GetValueUInt(10, "value__control_configuration_3_adc_reference"));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_adc_reference", (byte)value);
            }
        }
        public TypeControlConfiguration3DacAOutput ControlConfiguration3DACAOutputProportionalToInternalTemperature {
            get {
                return
                    (TypeControlConfiguration3DacAOutput)
                    (__GetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature"));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature", (byte)value);
            }
        }
        public TypeControlConfiguration3DacBOutput ControlConfiguration3DACBOutputProportionalToExternalTemperature {
            get {
                return (TypeControlConfiguration3DacBOutput)(__GetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature"));
            }
            set {
                __SetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature", (byte)value);
            }
        }
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACA {
            get {
                // Group 11 holds the four output ranges and the update mode; setting one range
                // sends all five fields.
                return (TypeDacConfigurationRange)
                    (__GetValueUInt(11, "value__dac_configuration_output_range_dac_a"));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_a",
                    (byte)value);
            }
        }
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACB {
            get {
                return
                    (TypeDacConfigurationRange)
                    (__GetValueUInt(11, "value__dac_configuration_output_range_dac_b"));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_b",
                    (byte)value);
            }
        }
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACC {
            get {
                return
                    (TypeDacConfigurationRange)
                    (__GetValueUInt(11, "value__dac_configuration_output_range_dac_c"));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_c",
                    (byte)value);
            }
        }
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACD {
            get {
                return
                    (TypeDacConfigurationRange)
                    (__GetValueUInt(11, "value__dac_configuration_output_range_dac_d"));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_output_range_dac_d",
                    (byte)value);
            }
        }

        public TypeDacConfigurationUpdate DACConfigurationUpdate {
            get {
                // Two-bit field whose four raw values map one to one onto the
                // TypeDacConfigurationUpdate members.
                return (TypeDacConfigurationUpdate)(__GetValueUInt(11, "value__dac_configuration_update"));
            }
            set {
                __SetValueUInt(11, "value__dac_configuration_update", (byte)value);
            }
        }

        //----------------------------------------------------------------------------

        public TypeLdacConfigurationUpdate LDACConfigurationDACA {
            set {
                // The group 12 properties have setters only, so their receive message is created
                // but no property here ever transfers it.
                __SetValueUInt(12, "value__ldac_configuration_dac_a", (byte)value);
            }
        }
        public TypeLdacConfigurationUpdate LDACConfigurationDACB {
            set {
                __SetValueUInt(12, "value__ldac_configuration_dac_b", (byte)value);
            }
        }
        public TypeLdacConfigurationUpdate LDACConfigurationDACC {
            set {
                __SetValueUInt(12, "value__ldac_configuration_dac_c", (byte)value);
            }
        }
        public TypeLdacConfigurationUpdate LDACConfigurationDACD {
            set {
                __SetValueUInt(12, "value__ldac_configuration_dac_d", (byte)value);
            }
        }
        public TypeLdacConfigurationReference LDACConfigurationReferenceDACAB {
            set {
                // One reference setting covers DAC A and DAC B together, and the next one covers
                // DAC C and DAC D.
                __SetValueUInt(12, "value__ldac_configuration_reference_dac_a__b", (byte)value);
            }
        }
        public TypeLdacConfigurationReference LDACConfigurationReferenceDACCD {
            set {
                __SetValueUInt(12, "value__ldac_configuration_reference_dac_c__d", (byte)value);
            }
        }

        //----------------------------------------------------------------------------

        /// <summary>   Gets or sets the interrupt mask 1 internal thigh. </summary>
        ///
        /// <value> The interrupt mask 1 internal thigh. </value>
        public TypeInterruptMaskEnableDisable InterruptMask1InternalTHIGH {
            get {
                return
                    (TypeInterruptMaskEnableDisable)
                    (__GetValueUInt(13, "value__interrupt_mask_1_internal_t_high"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_internal_t_high",
                    (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask1InternalTLOW {
            get {
                return (TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_internal_t_low"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_internal_t_low",
                    (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask1ExternalTHIGHAIN1 {
            get {
                return (TypeInterruptMaskEnableDisable)
                    (__GetValueUInt(13, "value__interrupt_mask_1_external_t_high__ain1"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_external_t_high__ain1",
                    (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask1ExternalTLOW {
            get {
                return
                    (TypeInterruptMaskEnableDisable)
                    (__GetValueUInt(13, "value__interrupt_mask_1_external_t_low"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_external_t_low",
                    (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask1ExternalTemperatureFault {
            get {
                return
                    (TypeInterruptMaskEnableDisable)
                    (__GetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault",
                    (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask1AIN2 {
            get {
                return (TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_ain2"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_ain2", (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask1AIN3 {
            get {
                return (TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_ain3"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_ain3", (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask1AIN4 {
            get {
                return (TypeInterruptMaskEnableDisable)(__GetValueUInt(13, "value__interrupt_mask_1_ain4"));
            }
            set {
                __SetValueUInt(13, "value__interrupt_mask_1_ain4", (byte)value);
            }
        }
        public TypeInterruptMaskEnableDisable InterruptMask2VDD {
            get {
                // Group 14 holds only the VDD mask, the partner of the group 1 status field.
                return (TypeInterruptMaskEnableDisable)(__GetValueUInt(14, "value__interrupt_mask_2_v_dd"));
            }
            set {
                __SetValueUInt(14, "value__interrupt_mask_2_v_dd", (byte)value);
            }
        }

        //----------------------------------------------------------------------------

        public sbyte InternalTemperatureOffset {
            get {
                // Read as signed and narrowed to sbyte, so a raw -3 reads back as -3; each offset
                // has its own group, 15 to 18.
                return (sbyte)__GetValueInt(15, "value__internal_temperature_offset");
            }
            set {
                // The sbyte is sign-extended to Int32, so setting -3 passes -3 rather than 253 to
                // set_DataAsInt.
                __SetValueInt(15, "value__internal_temperature_offset", value);
            }
        }
        public sbyte ExternalTemperatureOffset {
            get {
                return (sbyte)__GetValueInt(16, "value__external_temperature_offset");
            }
            set {
                __SetValueInt(16, "value__external_temperature_offset", value);
            }
        }
        public sbyte InternalAnalogTemperatureOffset {
            get {
                return (sbyte)__GetValueInt(17, "value__internal_analog_temperature_offset");
            }
            set {
                __SetValueInt(17, "value__internal_analog_temperature_offset", value);
            }
        }
        public sbyte ExternalAnalogTemperatureOffset {
            get {
                return (sbyte)__GetValueInt(18,
                    "value__external_analog_temperature_offset");
            }
            set {
                __SetValueInt(18, "value__external_analog_temperature_offset", value);
            }
        }

        public double VDDVHIGHLimit {
            get {
                // Divides the raw limit by 36.4285714; for example a raw 182 gives about 4.996.
                return __GetValueUInt(19, "value__v_dd_v_high_limit") / 36.4285714d;
            }
            set {
                // The product is truncated toward zero by the cast; setting 5.0 gives 182.14,
                // which stores 182, so the value read back is about 4.996 rather than 5.0.
                __SetValueUInt(19, "value__v_dd_v_high_limit", (UInt32)(value * 36.4285714));
            }
        }
        public double VDDVLOWLimit {
            get {
                return __GetValueUInt(20, "value__v_dd_v_low_limit") / 36.4285714d;
            }
            set {
                __SetValueUInt(20, "value__v_dd_v_low_limit", (UInt32)(value * 36.4285714));
            }
        }
        public sbyte InternalTHIGHLimit {
            get {
                // Temperature limits are whole sbyte values with no scaling, unlike the
                // temperature readings, which are divided by 4.
                return (sbyte)__GetValueInt(21, "value__internal_t_high_limit");
            }
            set {
                __SetValueInt(21, "value__internal_t_high_limit", value);
            }
        }
        public sbyte InternalTLOWLimit {
            get {
                return (sbyte)__GetValueInt(22, "value__internal_t_low_limit");
            }
            set {
                __SetValueInt(22, "value__internal_t_low_limit", value);
            }
        }
        public sbyte ExternalTHIGHAIN1VHIGHLimits {
            get {
                // One signed register serves both the external temperature high limit and the AIN1
                // high limit, as its id shows.
                return (sbyte)__GetValueInt(23, "value__external_t_highain1_v_high_limits");
            }
            set {
                __SetValueInt(23, "value__external_t_highain1_v_high_limits", value);
            }
        }
        public sbyte ExternalTLOWAIN1VLOWLimits {
            get {
                return (sbyte)__GetValueInt(24, "value__external_t_lowain1_v_low_limits");
            }
            set {
                __SetValueInt(24, "value__external_t_lowain1_v_low_limits", value);
            }
        }
        public byte AIN2VHIGHLimit {
            get {
                // AIN limits are unsigned bytes with no scaling; each has its own group, 25 to 30.
                return (byte)__GetValueUInt(25, "value__ain2_v_high_limit");
            }
            set {
                __SetValueUInt(25, "value__ain2_v_high_limit", value);
            }
        }
        public byte AIN2VLOWLimit {
            get {
                return (byte)__GetValueUInt(26, "value__ain2_v_low_limit");
            }
            set {
                __SetValueUInt(26, "value__ain2_v_low_limit", value);
            }
        }
        public byte AIN3VHIGHLimit {
            get {
                return (byte)__GetValueUInt(27, "value__ain3_v_high_limit");
            }
            set {
                __SetValueUInt(27, "value__ain3_v_high_limit", value);
            }
        }
        public byte AIN3VLOWLimit {
            get {
                return (byte)__GetValueUInt(28, "value__ain3_v_low_limit");
            }
            set {
                __SetValueUInt(28, "value__ain3_v_low_limit", value);
            }
        }
        public byte AIN4VHIGHLimit {
            get {
                return (byte)__GetValueUInt(29, "value__ain4_v_high_limit");
            }
            set {
                __SetValueUInt(29, "value__ain4_v_high_limit", value);
            }
        }
        public byte AIN4VLOWLimit {
            get {
                return (byte)__GetValueUInt(30, "value__ain4_v_low_limit");
            }
            set {
                __SetValueUInt(30, "value__ain4_v_low_limit", value);
            }
        }

        //----------------------------------------------------------------------------

        /// <summary>   Gets the device identifier. </summary>
        ///
        /// <value> The device identifier. </value>
        public byte DeviceID {
            get {
                // Read-only identifiers use groups 31 and 32; each read transfers the group.
                return (byte)__GetValueUInt(31, "value__device_id");
            }
        }

        /// <summary>   Gets the manufacturer's identifier. </summary>
        ///
        /// <value> The manufacturer's identifier. </value>
        public byte ManufacturerSID {
            get {
                return (byte)__GetValueUInt(32, "value__manufacturers_id");
            }
        }

        /// <summary>   Gets the silicon revision version. </summary>
        ///
        /// <value> The silicon revision version. </value>
        public byte SiliconRevisionVersion {
            get {
                // Version and stepping share group 33, so reading both makes two transfers of that
                // group.
                return (byte)(__GetValueUInt(33, "value__silicon_revision_version"));
            }
        }

        /// <summary>   Gets the silicon revision stepping. </summary>
        ///
        /// <value> The silicon revision stepping. </value>
        public byte SiliconRevisionStepping {
            get {
                return (byte)(__GetValueUInt(33, "value__silicon_revision_stepping"));
            }
        }

        /// <summary>   Gets the spi lock status. </summary>
        ///
        /// <value> The spi lock status. </value>
        public TypeSpiLockStatus SPILockStatus {
            get {
                // Group 34, the last index, which is why the arrays hold 35 slots.
                return (TypeSpiLockStatus)(__GetValueUInt(34, "value__spi_lock_status"));
            }
        }

        //-- read/write instruments end -----------------------------------

        /// <summary>   Initialises the messages. </summary>
        ///
        /// <exception cref="System.Exception"> Message not found. </exception>
        ///
        /// <param name="value_groups"> Groups the values belong to. </param>
        /// <param name="idx">          The index. </param>
        /// <param name="id">           The identifier. </param>
        /// <param name="process_call"> True to process call. </param>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx,
            string id, bool process_call) {
            // FindIndexById returns -1 when the loaded file has no such id.
            var i = value_groups.FindIndexById(id);

            // Fails construction when the loaded DORLENEX file lacks an id this class relies on, rather
            // than failing later on first access.
            if (i == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");

            // Every transmit message is bound to this device address and to the group found for
            // the id.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            // With process_call false, a separate receive message is created; when true, the
            // receive slot refers to the transmit object, so one object serves both directions.
            // Every call in __Init passes false.
            if (process_call == false)
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>   Initialises the value for ADT7519 class. </summary>
        private void __Init() {
            // Fetches the value groups for this address from the file registered in the
            // constructor.
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Size 35 matches the highest index used, 34, plus one; adding a group means raising
            // all three sizes together.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[35];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[35];
            // Starts all false, so nothing is pending before the first set.
            m_tx_flush_needed = new Boolean[35];

            // Each id names one field that locates its group, and each index must equal the index
            // that the matching getters and setters pass, since nothing else links them.
            __InitMsgs(value_groups, 0, "value__interrupt_status_1_t_int__t_high", false);
            __InitMsgs(value_groups, 1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low", false);
            __InitMsgs(value_groups, 2, "value__v_dd", false);
            __InitMsgs(value_groups, 3, "value__external_temperature__ain1", false);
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
            __InitMsgs(value_groups, 23, "value__external_t_highain1_v_high_limits", false);
            __InitMsgs(value_groups, 24, "value__external_t_lowain1_v_low_limits", false);
            __InitMsgs(value_groups, 25, "value__ain2_v_high_limit", false);
            __InitMsgs(value_groups, 26, "value__ain2_v_low_limit", false);
            __InitMsgs(value_groups, 27, "value__ain3_v_high_limit", false);
            __InitMsgs(value_groups, 28, "value__ain3_v_low_limit", false);
            __InitMsgs(value_groups, 29, "value__ain4_v_high_limit", false);
            __InitMsgs(value_groups, 30, "value__ain4_v_low_limit", false);
            __InitMsgs(value_groups, 31, "value__device_id", false);
            __InitMsgs(value_groups, 32, "value__manufacturers_id", false);
            __InitMsgs(value_groups, 33, "value__silicon_revision_version", false);
            __InitMsgs(value_groups, 34, "value__spi_lock_status", false);

            // Calls SetDefaultData on every transmit slot; this works only because all 35 slots
            // were filled above, since an empty slot would make the loop throw. Whatever it leaves
            // in the fields is what a first set sends alongside the changed field.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx m in m_msgs_tx) m.SetDefaultData();
        }

        /// <summary>   Transfer data for ADT7519 class. </summary>
        ///
        /// <param name="idx">  The index. </param>
        private void __TransferDataTx(int idx) {
            // With auto flush on, the group is sent now, and any exception from the transfer
            // reaches the setter's caller.
            if (m_tx_auto_flush) {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            } else {
                // Only the index is recorded; repeated sets to one group before Flush leave a
                // single pending send carrying the latest field values.
                m_tx_flush_needed[idx] = true;
            }
        }


        /// <summary>   Gets value uint for ADT7519 class. </summary>
        ///
        /// <param name="idx">  The index. </param>
        /// <param name="id">   The identifier. </param>
        ///
        /// <returns>   The value uint. </returns>
        private UInt32 __GetValueUInt(int idx, string id) {
            // Getters always transfer first, so a value comes from the device rather than from a
            // cache, and pending unflushed sets are not reflected in what is read.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Extracts the named field as unsigned; callers narrow or cast the result.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>   Sets a value uint for ADT7519 class. </summary>
        ///
        /// <param name="idx">      The index. </param>
        /// <param name="id">       The identifier. </param>
        /// <param name="value">    The value. </param>
        private void __SetValueUInt(int idx, string id, UInt32 value) {
            // Changes only the named field; the other fields in the group's transmit message keep
            // their earlier values.
            m_msgs_tx[idx]
                .set_DataAsUInt(id, value);
            // Routed through __TransferDataTx so the AutoFlush setting decides whether the send
            // happens now.
            __TransferDataTx(idx);
        }

        /// <summary>   Gets a value int for ADT7519 class. </summary>
        ///
        /// <param name="idx">  The index. </param>
        /// <param name="id">   The identifier. </param>
        ///
        /// <returns>   The value int. </returns>
        private Int32 __GetValueInt(int idx, string id) {
            // Same transfer as __GetValueUInt, but the field is then read as signed.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Used for temperatures, offsets and signed limits, so negative raw values keep their
            // sign.
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>   Sets a value int for ADT7519 class. </summary>
        ///
        /// <param name="idx">      The index. </param>
        /// <param name="id">       The identifier. </param>
        /// <param name="value">    The value. </param>
        private void __SetValueInt(int idx, string id, Int32 value) {
            // Signed counterpart of __SetValueUInt, used by the sbyte properties.
            m_msgs_tx[idx]
                .set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>   Flushes this object. </summary>
        public void Flush() {
            // Sends pending groups in index order, 0 to 34.
            for (var i = 0; i < m_tx_flush_needed.Length; i++) {
                if (m_tx_flush_needed[i]) {
                    // The flag is cleared only after the transfer returns, so if a transfer
                    // throws, that index and any later pending ones stay marked for the next
                    // Flush.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <value>   True if auto flush, false if not. </value>
        public bool AutoFlush {
            // Starts true, as set in the constructor.
            get { return m_tx_auto_flush; }
            set {
                // The field is set before Flush runs; switching off only stops sends and leaves
                // existing flags alone.
                m_tx_auto_flush = value;
                // Turning auto flush on sends any sets queued while it was off, so nothing waits
                // for a separate Flush call.
                if (m_tx_auto_flush) Flush();
            }
        }

        /// <summary>   Constructor. </summary>
        ///
        /// <param name="board">        The board. </param>
        /// <param name="i2c_addr">     The i2c address. </param>
        /// <param name="dorlenex_directory">    Directory holding the DORLENEX file. </param>
        public Adt7519(brabevex.I2cApi.DotNet.Board board,
          brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) {
            // Each instance builds its own map and master, so two instances share no message or
            // dirty-flag state.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            // The given directory is added to the map's search directories before the file is
            // registered.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file must be registered for this address before the master is built from the
            // map.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7519.dorlenex");
            // Built after the map has its file, so __Init can get this address's value groups.
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // Assigned before __Init, since __InitMsgs and GetValueGroups both use this address.
            m_i2c_addr = i2c_addr;
            // Sets are sent immediately unless a caller turns AutoFlush off.
            m_tx_auto_flush = true;
            // Runs last; if any expected id is missing it throws, so no partly built object is
            // returned.
            __Init();
        }
    }
}

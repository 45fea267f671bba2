/*
 * Wraps one I2C temperature, supply-monitor and four-DAC chip at a given address as typed C#
 * properties, with each register field reached through a DORLENEX value-group message. The
 * constructor loads the "adt7317.dorlenex" description for the address. __Init then builds 29
 * numbered slots, each holding a transmit message and a receive message for one value group. Every
 * property getter sends its slot's receive message over the bus and takes one field from it. Every
 * setter changes a field in the slot's transmit message and then sends that message at once, or,
 * when AutoFlush is false, marks the slot so that Flush sends it later.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    //
    // Dorlenex class
    //

    public class Adt7317
    {
        //
        // DORLENEX private members
        //

        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer for this object; it is built in the constructor from
        /// m_dorlenex_map and must exist before __Init asks it for value groups.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// The device address used both to look up value groups and to build every message, so it
        /// is assigned before __Init runs.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot number 0..28 as assigned in __Init; one message per slot is shared by
        /// every field of that slot, so a setter's transfer also carries the sibling fields' values
        /// last set here, or their defaults.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so that a slot can hold either its own receive message
        /// or, for a process call, the same object as its transmit message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// True means each setter transfers immediately; false means setters only mark
        /// m_tx_flush_needed and wait for Flush.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, parallel to m_msgs_tx; several writes to the same slot while auto
        /// flush is off collapse into a single transfer carrying the latest values.
        /// </summary>
        private bool[] m_tx_flush_needed;

        //
        // DORLENEX public members
        //

        public Adt7317(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map has to know the directory and which description file belongs to this address
            // before the master is built from it, because __Init relies on that when it reads the
            // value groups.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7317.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // Set before __Init so the object starts in immediate-write mode; __Init itself only
            // prepares message buffers and sends nothing.
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// Each status getter reads slot 0 again over the bus, so reading five status flags costs
        /// five transfers and the flags may come from different moments.
        /// </summary>
        public TypeInterruptStatus InterruptStatus1TINTTHIGH { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_high"); } }
        public TypeInterruptStatus InterruptStatus1TINTTLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_int__t_low"); } }
        public TypeInterruptStatus InterruptStatus1TEXTTHIGH { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_high"); } }
        public TypeInterruptStatus InterruptStatus1TEXTTLOW { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_t_ext__t_low"); } }
        public TypeInterruptStatus InterruptStatus1ExternalSensorFault { get { return (TypeInterruptStatus)__GetValueUInt(0, "value__interrupt_status_1_external_sensor_fault"); } }
        public TypeInterruptStatus InterruptStatus2VDDVHIGHVDDVLOW { get { return (TypeInterruptStatus)__GetValueUInt(1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low"); } }
        /// <summary>
        /// Converts the raw unsigned reading to a double by dividing by a fixed scale; for example,
        /// a raw 438 gives 438 / 146.142857 ≈ 2.997.
        /// </summary>
        public double VDD { get { return (double)__GetValueUInt(2, "value__v_dd") / 146.142857; } }
        /// <summary>
        /// Reads slot 2, whose value group was looked up in __Init by the "value__v_dd" id, so that
        /// group must also contain this field. The signed raw value is divided by 4; for example,
        /// -20 gives -5.0.
        /// </summary>
        public double InternalTemperature { get { return (double)__GetValueInt(2, "value__internal_temperature") / 4; } }
        public double ExternalTemperature { get { return (double)__GetValueInt(3, "value__external_temperature") / 4; } }
        /// <summary>
        /// The UInt16 setter value widens to UInt32 without loss; on reads the UInt32 is cast back
        /// to UInt16, so any higher bits would be dropped.
        /// </summary>
        public UInt16 DACA { get { return (UInt16)__GetValueUInt(4, "value__dac_a"); } set { __SetValueUInt(4, "value__dac_a", value); } }
        public UInt16 DACB { get { return (UInt16)__GetValueUInt(5, "value__dac_b"); } set { __SetValueUInt(5, "value__dac_b", value); } }
        public UInt16 DACC { get { return (UInt16)__GetValueUInt(6, "value__dac_c"); } set { __SetValueUInt(6, "value__dac_c", value); } }
        public UInt16 DACD { get { return (UInt16)__GetValueUInt(7, "value__dac_d"); } set { __SetValueUInt(7, "value__dac_d", value); } }
        /// <summary>
        /// Slot 8 carries four control fields. Setting one of them sends the whole slot 8 transmit
        /// message, so the other three go out with whatever this object last stored for them, or
        /// the defaults from __Init.
        /// </summary>
        public TypeControlConfiguration1Monitoring ControlConfiguration1Monitoring { get { return (TypeControlConfiguration1Monitoring)__GetValueUInt(8, "value__control_configuration_1_monitoring"); } set { __SetValueUInt(8, "value__control_configuration_1_monitoring", (byte)value); } }
        public TypeControlConfiguration1IntOutput ControlConfiguration1INTOutput { get { return (TypeControlConfiguration1IntOutput)__GetValueUInt(8, "value__control_configuration_1_int_output"); } set { __SetValueUInt(8, "value__control_configuration_1_int_output", (byte)value); } }
        public TypeControlConfiguration1IntOutputPolarity ControlConfiguration1INTOutputPolarity { get { return (TypeControlConfiguration1IntOutputPolarity)__GetValueUInt(8, "value__control_configuration_1_int_output_polarity"); } set { __SetValueUInt(8, "value__control_configuration_1_int_output_polarity", (byte)value); } }
        public TypeControlConfiguration1PowerDown ControlConfiguration1PowerDown { get { return (TypeControlConfiguration1PowerDown)__GetValueUInt(8, "value__control_configuration_1_power_down"); } set { __SetValueUInt(8, "value__control_configuration_1_power_down", (byte)value); } }
        /// <summary>
        /// Slot 9 groups five fields. The same rule as slot 8 applies: one setter transfers the
        /// slot's transmit message with its siblings' stored values.
        /// </summary>
        public TypeControlConfiguration2ChannelSelection ControlConfiguration2ChannelSelection { get { return (TypeControlConfiguration2ChannelSelection)__GetValueUInt(9, "value__control_configuration_2_channel_selection"); } set { __SetValueUInt(9, "value__control_configuration_2_channel_selection", (byte)value); } }
        public TypeControlConfiguration2Conversion ControlConfiguration2Conversion { get { return (TypeControlConfiguration2Conversion)__GetValueUInt(9, "value__control_configuration_2_conversion"); } set { __SetValueUInt(9, "value__control_configuration_2_conversion", (byte)value); } }
        public TypeControlConfiguration2Averaging ControlConfiguration2Averaging { get { return (TypeControlConfiguration2Averaging)__GetValueUInt(9, "value__control_configuration_2_averaging"); } set { __SetValueUInt(9, "value__control_configuration_2_averaging", (byte)value); } }
        public TypeControlConfiguration2Timeout ControlConfiguration2SMBusTimeout { get { return (TypeControlConfiguration2Timeout)__GetValueUInt(9, "value__control_configuration_2_smbus_timeout"); } set { __SetValueUInt(9, "value__control_configuration_2_smbus_timeout", (byte)value); } }
        public TypeControlConfiguration2SoftwareReset ControlConfiguration2SoftwareReset { get { return (TypeControlConfiguration2SoftwareReset)__GetValueUInt(9, "value__control_configuration_2_software_reset"); } set { __SetValueUInt(9, "value__control_configuration_2_software_reset", (byte)value); } }
        /// <summary>
        /// Slot 10 groups five fields that are written together in the same way.
        /// </summary>
        public TypeControlConfiguration3Speed ControlConfiguration3Speed { get { return (TypeControlConfiguration3Speed)__GetValueUInt(10, "value__control_configuration_3_speed"); } set { __SetValueUInt(10, "value__control_configuration_3_speed", (byte)value); } }
        public TypeControlConfiguration3Resolution ControlConfiguration3Resolution { get { return (TypeControlConfiguration3Resolution)__GetValueUInt(10, "value__control_configuration_3_resolution"); } set { __SetValueUInt(10, "value__control_configuration_3_resolution", (byte)value); } }
        public TypeControlConfiguration3UpdatingDacOutputs ControlConfiguration3UpdatingOfDACOutputs { get { return (TypeControlConfiguration3UpdatingDacOutputs)__GetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs"); } set { __SetValueUInt(10, "value__control_configuration_3_updating_of_dac_outputs", (byte)value); } }
        public TypeControlConfiguration3DacAOutput ControlConfiguration3DACAOutputProportionalToInternalTemperature { get { return (TypeControlConfiguration3DacAOutput)__GetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature"); } set { __SetValueUInt(10, "value__control_configuration_3_dac_a_output_proportional_to_internal_temperature", (byte)value); } }
        public TypeControlConfiguration3DacBOutput ControlConfiguration3DACBOutputProportionalToExternalTemperature { get { return (TypeControlConfiguration3DacBOutput)__GetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature"); } set { __SetValueUInt(10, "value__control_configuration_3_dac_b_output_proportional_to_external_temperature", (byte)value); } }
        /// <summary>
        /// Slot 11 groups the four range fields, the update mode and both bypass fields, so any one
        /// setter sends all seven as this object holds them.
        /// </summary>
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACA { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_a"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_a", (byte)value); } }
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACB { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_b"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_b", (byte)value); } }
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACC { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_c"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_c", (byte)value); } }
        public TypeDacConfigurationRange DACConfigurationOutputRangeDACD { get { return (TypeDacConfigurationRange)__GetValueUInt(11, "value__dac_configuration_output_range_dac_d"); } set { __SetValueUInt(11, "value__dac_configuration_output_range_dac_d", (byte)value); } }
        public TypeDacConfigurationUpdate DACConfigurationUpdate { get { return (TypeDacConfigurationUpdate)__GetValueUInt(11, "value__dac_configuration_update"); } set { __SetValueUInt(11, "value__dac_configuration_update", (byte)value); } }
        public TypeDacConfigurationBypass DACConfigurationVREFBypassDACAB { get { return (TypeDacConfigurationBypass)__GetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_a__b"); } set { __SetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_a__b", (byte)value); } }
        public TypeDacConfigurationBypass DACConfigurationVREFBypassDACCD { get { return (TypeDacConfigurationBypass)__GetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_c__d"); } set { __SetValueUInt(11, "value__dac_configuration_v_ref_bypass_dac_c__d", (byte)value); } }
        /// <summary>
        /// The four slot 12 properties have only setters, so this class never reads the register;
        /// each write still sends the other three fields as stored in the slot 12 transmit message.
        /// </summary>
        public TypeLdacConfigurationUpdate LDACConfigurationDACA { set { __SetValueUInt(12, "value__ldac_configuration_dac_a", (byte)value); } }
        public TypeLdacConfigurationUpdate LDACConfigurationDACB { set { __SetValueUInt(12, "value__ldac_configuration_dac_b", (byte)value); } }
        public TypeLdacConfigurationUpdate LDACConfigurationDACC { set { __SetValueUInt(12, "value__ldac_configuration_dac_c", (byte)value); } }
        public TypeLdacConfigurationUpdate LDACConfigurationDACD { set { __SetValueUInt(12, "value__ldac_configuration_dac_d", (byte)value); } }
        /// <summary>
        /// Slot 13 groups five mask fields that are read and written together.
        /// </summary>
        public TypeInterruptMaskEnableDisable InterruptMask1InternalTHIGH { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_high"); } set { __SetValueUInt(13, "value__interrupt_mask_1_internal_t_high", (byte)value); } }
        public TypeInterruptMaskEnableDisable InterruptMask1InternalTLOW { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_internal_t_low"); } set { __SetValueUInt(13, "value__interrupt_mask_1_internal_t_low", (byte)value); } }
        public TypeInterruptMaskEnableDisable InterruptMask1ExternalTHIGH { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_high"); } set { __SetValueUInt(13, "value__interrupt_mask_1_external_t_high", (byte)value); } }
        public TypeInterruptMaskEnableDisable InterruptMask1ExternalTLOW { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_t_low"); } set { __SetValueUInt(13, "value__interrupt_mask_1_external_t_low", (byte)value); } }
        public TypeInterruptMaskEnableDisable InterruptMask1ExternalTemperatureFault { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault"); } set { __SetValueUInt(13, "value__interrupt_mask_1_external_temperature_fault", (byte)value); } }
        public TypeInterruptMaskEnableDisable InterruptMask2VDD { get { return (TypeInterruptMaskEnableDisable)__GetValueUInt(14, "value__interrupt_mask_2_v_dd"); } set { __SetValueUInt(14, "value__interrupt_mask_2_v_dd", (byte)value); } }
        /// <summary>
        /// The signed raw value is read as Int32 and cast to SByte, so only its low eight bits
        /// survive; the setter widens the SByte to Int32 without loss.
        /// </summary>
        public SByte InternalTemperatureOffset { get { return (SByte)__GetValueInt(15, "value__internal_temperature_offset"); } set { __SetValueInt(15, "value__internal_temperature_offset", value); } }
        public SByte ExternalTemperatureOffset { get { return (SByte)__GetValueInt(16, "value__external_temperature_offset"); } set { __SetValueInt(16, "value__external_temperature_offset", value); } }
        public SByte InternalAnalogTemperatureOffset { get { return (SByte)__GetValueInt(17, "value__internal_analog_temperature_offset"); } set { __SetValueInt(17, "value__internal_analog_temperature_offset", value); } }
        public SByte ExternalAnalogTemperatureOffset { get { return (SByte)__GetValueInt(18, "value__external_analog_temperature_offset"); } set { __SetValueInt(18, "value__external_analog_temperature_offset", value); } }
        /// <summary>
        /// Setting multiplies by the scale and truncates toward zero to uint. For example, 3.0
        /// gives 109.28, stored as 109, and reading back gives 109 / 36.4285714 ≈ 2.992, so values
        /// do not round-trip exactly.
        /// </summary>
        public double VDDVHIGHLimit { get { return (double)__GetValueUInt(19, "value__v_dd_v_high_limit") / 36.4285714; } set { __SetValueUInt(19, "value__v_dd_v_high_limit", (uint)(value * 36.4285714)); } }
        public double VDDVLOWLimit { get { return (double)__GetValueUInt(20, "value__v_dd_v_low_limit") / 36.4285714; } set { __SetValueUInt(20, "value__v_dd_v_low_limit", (uint)(value * 36.4285714)); } }
        /// <summary>
        /// The four temperature limits use whole SByte values with no scaling, unlike the /4
        /// temperature readings.
        /// </summary>
        public SByte InternalTHIGHLimit { get { return (SByte)__GetValueInt(21, "value__internal_t_high_limit"); } set { __SetValueInt(21, "value__internal_t_high_limit", value); } }
        public SByte InternalTLOWLimit { get { return (SByte)__GetValueInt(22, "value__internal_t_low_limit"); } set { __SetValueInt(22, "value__internal_t_low_limit", value); } }
        public SByte ExternalTHIGHLimit { get { return (SByte)__GetValueInt(23, "value__external_t_high_limit"); } set { __SetValueInt(23, "value__external_t_high_limit", value); } }
        public SByte ExternalTLOWLimit { get { return (SByte)__GetValueInt(24, "value__external_t_low_limit"); } set { __SetValueInt(24, "value__external_t_low_limit", value); } }
        /// <summary>
        /// These identification fields have getters only and are read from the bus on every access.
        /// </summary>
        public byte DeviceID { get { return (byte)__GetValueUInt(25, "value__device_id"); } }
        public byte ManufacturerSID { get { return (byte)__GetValueUInt(26, "value__manufacturers_id"); } }
        public byte SiliconRevisionVersion { get { return (byte)__GetValueUInt(27, "value__silicon_revision_version"); } }
        /// <summary>
        /// Shares slot 27 with the version field, whose id chose that slot's value group in __Init.
        /// </summary>
        public byte SiliconRevisionStepping { get { return (byte)__GetValueUInt(27, "value__silicon_revision_stepping"); } }
        public TypeSpiLockStatus SPILockStatus { get { return (TypeSpiLockStatus)__GetValueUInt(28, "value__spi_lock_status"); } }

        /// <summary>
        /// The numeric value of each enum member is the raw field value: setters cast the member to
        /// byte and getters cast the raw UInt32 back, so a raw value with no named member still
        /// comes back as an unnamed enum value.
        /// </summary>
        public enum TypeInterruptStatus : byte
        {
            NotSet = 0,
            Set = 1
        }

        public enum TypeControlConfiguration1Monitoring : byte
        {
            StopMonitoring = 0,
            StartMonitoring = 1
        }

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

        public enum TypeControlConfiguration1PowerDown : byte
        {
            PowerUp = 0,
            PowerDown = 1
        }

        /// <summary>
        /// Three members, 0 to 2, so this field holds at least two bits.
        /// </summary>
        public enum TypeControlConfiguration2ChannelSelection : byte
        {
            VDD = 0,
            InternalTemperatureSensor = 1,
            ExternalTemperatureSensor = 2
        }

        public enum TypeControlConfiguration2Conversion : byte
        {
            RoundRobin = 0,
            SingleChannel = 1
        }

        public enum TypeControlConfiguration2Averaging : byte
        {
            AveragingEnabled = 0,
            AveragingDisabled = 1
        }

        public enum TypeControlConfiguration2Timeout : byte
        {
            SMBusTimeoutDisabled = 0,
            SMBusTimeoutEnabled = 1
        }

        public enum TypeControlConfiguration2SoftwareReset : byte
        {
            Default = 0,
            SoftwareReset = 1
        }

        public enum TypeControlConfiguration3Speed : byte
        {
            Value_14KHz = 0,
            Value_225KHz = 1
        }

        public enum TypeControlConfiguration3Resolution : byte
        {
            Value_8Bit = 0,
            Value_10Bit = 1
        }

        public enum TypeControlConfiguration3UpdatingDacOutputs : byte
        {
            LDACPin = 0,
            DACLDACConfiguration = 1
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

        public enum TypeDacConfigurationRange : byte
        {
            Value_0VToVREF = 0,
            Value_0VTo2VREF = 1
        }

        /// <summary>
        /// Four members, 0 to 3, so this field holds at least two bits.
        /// </summary>
        public enum TypeDacConfigurationUpdate : byte
        {
            MSBWriteToAnyDACRegisterGeneratesLDACCommandThatUpdatesThatDACOnly = 0,
            MSBWriteToDACBOrDACDRegisterGeneratesLDACCommandThatUpdatesDACAAndDACBOrDACCAndDACDRespectively = 1,
            MSBWriteToDACDRegisterGeneratesLDACCommandThatUpdatesAllFourDACs = 2,
            LDACCommandGeneratedFromLDACRegister = 3
        }

        public enum TypeDacConfigurationBypass : byte
        {
            BypassReferenceBufferDisabled = 0,
            BypassReferenceBufferEnabled = 1
        }

        public enum TypeLdacConfigurationUpdate : byte
        {
            DoNotUpdate = 0,
            Update = 1
        }

        /// <summary>
        /// In this enum 0 means Enabled and 1 means Disabled, the reverse of the on/off order used
        /// by several enums above.
        /// </summary>
        public enum TypeInterruptMaskEnableDisable : byte
        {
            Enabled = 0,
            Disabled = 1
        }

        public enum TypeSpiLockStatus : byte
        {
            I2CInterface = 0,
            SPIInterfaceLocked = 1
        }

        //
        // DORLENEX private methods
        //

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Looks the id up among the value groups loaded for this address; the id only chooses
            // the group, and the properties later pick single fields inside it by their own ids.
            int value_group_idx = value_groups.FindIndexById(id);

            // A missing id means the loaded description does not match the slots this class
            // expects, so construction fails here instead of failing on a later property access.
            if (value_group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // A new transmit message is built for each slot, so sibling fields stored in one slot
            // never leak into another.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

            // With a process call, reads go through the transmit object itself; every call in
            // __Init passes false, so every slot gets a separate receive message.
            if (process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
        }

        private void __Init()
        {
            // Fetches the value groups for the address whose description file the constructor
            // registered in the map.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The three arrays have the same length, 29, which must match the highest slot index
            // used below plus one, because getters, setters and Flush index them directly.
            m_msgs_tx = new DorlenexMasterMessageTx[29];
            m_msgs_rx = new DorlenexMasterMessage[29];
            m_tx_flush_needed = new bool[29];

            // Each call fills one slot; the index given here is the one the properties above use,
            // and the id must name a field inside the group that every property on that slot reads
            // or writes.
            __InitMsgs(value_groups, 0, "value__interrupt_status_1_t_int__t_high", false);
            __InitMsgs(value_groups, 1, "value__interrupt_status_2_v_dd__v_high__vdd__v_low", false);
            // Slot 2 is found by the "value__v_dd" id, and the InternalTemperature property also
            // reads from this slot.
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
            // Slot 27 is found by the version id, and the stepping field is read from the same
            // slot.
            __InitMsgs(value_groups, 27, "value__silicon_revision_version", false);
            __InitMsgs(value_groups, 28, "value__spi_lock_status", false);

            // Fills every transmit message with default data before any setter runs, so fields
            // that are never set are sent as these defaults when a sibling field in the same slot
            // is written.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        private void __TransferDataTx(int idx)
        {
            // The mode is checked at each write, so switching AutoFlush changes how the next
            // setter behaves but does not resend writes that were already sent.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only marks the slot; the field value stays in m_msgs_tx[idx], and later sets
                // overwrite it before Flush sends it.
                m_tx_flush_needed[idx] = true;
            }
        }

        private UInt32 __GetValueUInt(int idx, string id)
        {
            // Every getter does a fresh bus transfer before decoding. A value set while AutoFlush
            // is false and not yet flushed is not seen here, because reads use the separate
            // receive message.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            // The field changes only in the local transmit buffer; nothing reaches the device
            // until __TransferDataTx sends it now or Flush sends it later.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        private Int32 __GetValueInt(int idx, string id)
        {
            // Same as __GetValueUInt, but the field is decoded as a signed Int32 so negative
            // temperatures and offsets keep their sign.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, Int32 value)
        {
            // Stores the signed value into the slot's transmit buffer, then sends or marks the
            // slot under the same AutoFlush rule as the unsigned setter.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        //
        // DORLENEX public methods
        //

        public void Flush()
        {
            // Sends marked slots in ascending index order, not in the order the setters were
            // called, and does nothing when no slot is marked.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    // If this transfer throws, the flag for this slot stays set and later slots
                    // are not reached, so calling Flush again retries from the first marked slot.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after a transfer that did not throw, so no marked
                    // write is lost silently.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        //
        // DORLENEX public properties
        //

        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // Storing false only stops immediate writes; nothing is sent until Flush is called
                // or AutoFlush is set to true again.
                m_tx_auto_flush = value;

                // Turning auto flush on sends every pending slot at once, so the device matches
                // the transmit buffers before the next setter sends immediately.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

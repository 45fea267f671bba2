/*
 * Exposes one chip at one I2C address as typed properties, each backed by one of 50 slots that
 * pair a transmit message with a receive message built from value groups in the description file.
 * Every getter sends its slot's receive message through DorlenexMaster and pulls out one field,
 * converting it to sbyte, an enum, a byte or a double divided by a fixed factor. Every setter
 * writes one field into the slot's transmit buffer. It then either transfers that whole buffer at
 * once or, with AutoFlush off, marks the slot so that Flush sends it later. The constructor must
 * finish __Init before any property is used, because the message arrays and the per-slot pending
 * flags are created there.
 */
using brabevex.I2cApi.DotNet;

#pragma warning disable 1591

namespace brabevex.Dorlenex.NationalSemiconductor
{
    /// <summary>
    /// Typed access to one chip at one I2C address. Every property maps to a slot and a field id
    /// from the description file "lm87.dorlenex". Fields sharing a slot are read and written as one
    /// group.
    /// </summary>
    public class Lm87
    {
        /// <summary>
        /// Each member's number is the raw field value, and the properties cast straight between
        /// the field and these enums. A raw value that matches no member therefore comes back as an
        /// unnamed enum value rather than throwing.
        /// </summary>
        public enum TypeChannelMode25vVccp2D2 : byte
        {
            Value_25VVCCP2D2UsedAsDiodeInputNo = 0,
            Value_25VVCCP2D2UsedAsDiodeInputYes = 1
        }
        /// <summary>
        /// Shared by ChannelModeFAN1AIN1 and ChannelModeFAN2AIN2, which are separate fields of slot
        /// 3.
        /// </summary>
        public enum TypeChannelModeFanAin : byte
        {
            FAN = 0,
            AIN = 1
        }
        public enum TypeChannelModeIntVccRange : byte
        {
            Value_33VVCC = 0,
            Value_50VVCC = 1
        }
        public enum TypeChannelVidIrq : byte
        {
            VID = 0,
            IRQ = 1
        }
        /// <summary>
        /// Used only by CIClear in slot 11.
        /// </summary>
        public enum TypeCiClear : byte
        {
            Unmodified = 0,
            OutputPulse = 1
        }
        /// <summary>
        /// Shared by ConfigurationINTClear and ConfigurationTHERMClear, both in slot 6.
        /// </summary>
        public enum TypeConfigurationClear : byte
        {
            Unmodified = 0,
            Clear = 1
        }
        /// <summary>
        /// Used for two fields in slot 6 (INT and THERM) and two in slot 13 (IRQ3 and IRQ4). Here 1
        /// means Enabled, the opposite numbering from TypeInterruptMask.
        /// </summary>
        public enum TypeConfigurationEnable : byte
        {
            Disabled = 0,
            Enabled = 1
        }
        public enum TypeConfigurationInitialization : byte
        {
            Unmodified = 0,
            RestoresPowerOnDefaultValues = 1
        }
        public enum TypeConfigurationReset : byte
        {
            Unmodified = 0,
            Reset = 1
        }
        public enum TypeConfigurationStart : byte
        {
            Standby = 0,
            Enabled = 1
        }
        /// <summary>
        /// Shared by the local and remote write-once fields of slot 13.
        /// </summary>
        public enum TypeConfigurationTempLock : byte
        {
            Unlocked = 0,
            Locked = 1
        }
        public enum TypeConfigurationThermInterruptMode : byte
        {
            DefaultMode = 0,
            ACPIMode = 1
        }
        /// <summary>
        /// Numbering runs opposite to the name: 0 means error events affect the INT output, and
        /// writing 1 stops them from doing so.
        /// </summary>
        public enum TypeConfigurationThermalIntMask : byte
        {
            INTOutputAffectedByThermalErrorEventsEnabled = 0,
            INTOutputAffectedByThermalErrorEventsDisabled = 1
        }
        /// <summary>
        /// A value n selects division by 2 to the power n. For example, 2 maps to DivideBy4 and 3
        /// to DivideBy8. Used by both RPM control fields of slot 12.
        /// </summary>
        public enum TypeFanRpmControl : byte
        {
            DivideBy1 = 0,
            DivideBy2 = 1,
            DivideBy4 = 2,
            DivideBy8 = 3
        }
        /// <summary>
        /// 0 is Enabled and 1 is Disabled, so writing Disabled puts a 1 in the mask field. This is
        /// the reverse of TypeConfigurationEnable.
        /// </summary>
        public enum TypeInterruptMask : byte
        {
            Enabled = 0,
            Disabled = 1
        }
        /// <summary>
        /// 0 is Low and 1 is High here, while TypeInterruptStatusTherm uses the opposite numbering,
        /// so compare these by name, not by number.
        /// </summary>
        public enum TypeInterruptStatusCi : byte
        {
            Low = 0,
            High = 1
        }
        public enum TypeInterruptStatusDFault : byte
        {
            Ok = 0,
            ShortedToVCCOpenCircuit = 1
        }
        public enum TypeInterruptStatusHighLowLimitExceeded : byte
        {
            HighLowLimitsNotExceeded = 0,
            HighLowLimitsExceeded = 1
        }
        /// <summary>
        /// High is 0 and Low is 1, the reverse of TypeInterruptStatusCi.
        /// </summary>
        public enum TypeInterruptStatusTherm : byte
        {
            High = 0,
            Low = 1
        }
        public enum TypeSmbalertEnable : byte
        {
            Disabled = 0,
            Enabled = 1
        }
        public enum TypeTestShutdown : byte
        {
            Normal = 0,
            Shutdown = 1
        }

        /// <summary>
        /// Configured in the constructor with the directory and the per-address file, then handed
        /// to m_dorlenex_master.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries out every bus transfer: all getters, setters and Flush end in its TransferData.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;

        /// <summary>
        /// Address every message in both arrays is built with; it must also match the address the
        /// map's file was bound to.
        /// </summary>
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit messages indexed by slot 0 to 49. Each keeps, for its whole group, the defaults
        /// from __Init overlaid by every value set through this object since then.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages per slot. The array is typed as the base DorlenexMasterMessage so that
        /// a slot can hold its transmit message instead, as __InitMsgs does when process_call is
        /// true.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each setter transfers immediately. When false, setters only mark
        /// m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending flags per slot, set by __TransferDataTx while auto-flush is off and cleared by
        /// Flush once a slot's transfer returns.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The map gets its search directory and the description file for this address before it is
        /// handed to DorlenexMaster. m_i2c_addr is stored before __Init, which uses it to fetch the
        /// value groups and address every message. Auto-flush starts on, so setters write through
        /// by default.
        /// </summary>
        public Lm87(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // GetValueGroups in __Init asks the master for this same address, so the file must be
            // bound to exactly i2c_addr.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm87.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // __Init throws if any slot's id is missing from the value groups. A constructed
            // object therefore has all 50 slots filled.
            __Init();
        }

        /// <summary>
        /// Uses the signed read and narrows the int to sbyte, keeping its low 8 bits. The setter
        /// widens the sbyte to int, so any value from -128 to 127 can be passed in.
        /// </summary>
        public sbyte InternalTempHardwareHighLimit0x13
        {
            get { return (sbyte)__GetValueInt(0, "value__internal_temp_hardware_high_limit_0x13"); }
            set { __SetValueInt(0, "value__internal_temp_hardware_high_limit_0x13", value); }
        }
        public sbyte ExternalTempHardwareHighLimit0x14
        {
            get { return (sbyte)__GetValueInt(1, "value__external_temp_hardware_high_limit_0x14"); }
            set { __SetValueInt(1, "value__external_temp_hardware_high_limit_0x14", value); }
        }
        /// <summary>
        /// The only property on slot 2.
        /// </summary>
        public TypeTestShutdown Shutdown
        {
            get { return (TypeTestShutdown)__GetValueUInt(2, "value__shutdown"); }
            set { __SetValueUInt(2, "value__shutdown", (byte)value); }
        }
        /// <summary>
        /// Eight properties map to slot 3. Setting any one of them transmits slot 3's whole
        /// transmit buffer, so the other fields go out with their default or previously set values,
        /// not with what a getter last read from the chip.
        /// </summary>
        public TypeChannelModeFanAin ChannelModeFAN1AIN1
        {
            get { return (TypeChannelModeFanAin)__GetValueUInt(3, "value__channel_mode_fan1ain1"); }
            set { __SetValueUInt(3, "value__channel_mode_fan1ain1", (byte)value); }
        }
        public TypeChannelModeFanAin ChannelModeFAN2AIN2
        {
            get { return (TypeChannelModeFanAin)__GetValueUInt(3, "value__channel_mode_fan2ain2"); }
            set { __SetValueUInt(3, "value__channel_mode_fan2ain2", (byte)value); }
        }
        public TypeChannelMode25vVccp2D2 ChannelMode25VVCCP2D2
        {
            get { return (TypeChannelMode25vVccp2D2)__GetValueUInt(3, "value__channel_mode_25v_v_ccp2d2"); }
            set { __SetValueUInt(3, "value__channel_mode_25v_v_ccp2d2", (byte)value); }
        }
        public TypeChannelModeIntVccRange ChannelModeIntVCCRange
        {
            get { return (TypeChannelModeIntVccRange)__GetValueUInt(3, "value__channel_mode_int_v_cc_range"); }
            set { __SetValueUInt(3, "value__channel_mode_int_v_cc_range", (byte)value); }
        }
        /// <summary>
        /// Exposed as a raw byte with no enum; the uint from the field is narrowed to its low 8
        /// bits.
        /// </summary>
        public byte ChannelModeIRQ0EN
        {
            get { return (byte)__GetValueUInt(3, "value__channel_mode_irq0_en"); }
            set { __SetValueUInt(3, "value__channel_mode_irq0_en", value); }
        }
        public byte ChannelModeIRQ1EN
        {
            get { return (byte)__GetValueUInt(3, "value__channel_mode_irq1_en"); }
            set { __SetValueUInt(3, "value__channel_mode_irq1_en", value); }
        }
        public byte ChannelModeIRQ2EN
        {
            get { return (byte)__GetValueUInt(3, "value__channel_mode_irq2_en"); }
            set { __SetValueUInt(3, "value__channel_mode_irq2_en", value); }
        }
        public TypeChannelVidIrq ChannelModeVIDIRQ
        {
            get { return (TypeChannelVidIrq)__GetValueUInt(3, "value__channel_mode_vidirq"); }
            set { __SetValueUInt(3, "value__channel_mode_vidirq", (byte)value); }
        }
        public sbyte InternalTempHardwareHighLimit0x17
        {
            get { return (sbyte)__GetValueInt(4, "value__internal_temp_hardware_high_limit_0x17"); }
            set { __SetValueInt(4, "value__internal_temp_hardware_high_limit_0x17", value); }
        }
        public sbyte ExternalTempHardwareHighLimit0x18
        {
            get { return (sbyte)__GetValueInt(5, "value__external_temp_hardware_high_limit_0x18"); }
            set { __SetValueInt(5, "value__external_temp_hardware_high_limit_0x18", value); }
        }
        /// <summary>
        /// Seven properties share slot 6. Getter and setter use different message objects, so with
        /// AutoFlush off a read right after a set returns the chip's current value, not the pending
        /// one.
        /// </summary>
        public TypeConfigurationStart ConfigurationStart
        {
            get { return (TypeConfigurationStart)__GetValueUInt(6, "value__configuration_start"); }
            set { __SetValueUInt(6, "value__configuration_start", (byte)value); }
        }
        public TypeConfigurationEnable ConfigurationINTEnable
        {
            get { return (TypeConfigurationEnable)__GetValueUInt(6, "value__configuration_int_enable"); }
            set { __SetValueUInt(6, "value__configuration_int_enable", (byte)value); }
        }
        public TypeConfigurationEnable ConfigurationTHERMEnable
        {
            get { return (TypeConfigurationEnable)__GetValueUInt(6, "value__configuration_therm_enable"); }
            set { __SetValueUInt(6, "value__configuration_therm_enable", (byte)value); }
        }
        /// <summary>
        /// A Clear written here stays in slot 6's transmit buffer. Any later setter on slot 6 sends
        /// it again unless it has been set back to Unmodified first.
        /// </summary>
        public TypeConfigurationClear ConfigurationINTClear
        {
            get { return (TypeConfigurationClear)__GetValueUInt(6, "value__configuration_int_clear"); }
            set { __SetValueUInt(6, "value__configuration_int_clear", (byte)value); }
        }
        /// <summary>
        /// Like the clear fields, a Reset value stays in the transmit buffer, so later slot 6
        /// writes carry it too until it is set back to Unmodified.
        /// </summary>
        public TypeConfigurationReset ConfigurationRESET
        {
            get { return (TypeConfigurationReset)__GetValueUInt(6, "value__configuration_reset"); }
            set { __SetValueUInt(6, "value__configuration_reset", (byte)value); }
        }
        public TypeConfigurationClear ConfigurationTHERMClear
        {
            get { return (TypeConfigurationClear)__GetValueUInt(6, "value__configuration_therm_clear"); }
            set { __SetValueUInt(6, "value__configuration_therm_clear", (byte)value); }
        }
        public TypeConfigurationInitialization ConfigurationINITIALIZATION
        {
            get { return (TypeConfigurationInitialization)__GetValueUInt(6, "value__configuration_initialization"); }
            set { __SetValueUInt(6, "value__configuration_initialization", (byte)value); }
        }
        /// <summary>
        /// Slot 7 has only getters, each of which re-reads the whole group. Reading all eight
        /// status properties makes eight separate transfers, which may reflect different moments.
        /// </summary>
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatus25Vin
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_25vin"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusVCCP1
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_v_ccp1"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusVCC
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_v_cc"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatus5Vin
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_5vin"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusIntTemp
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_int_temp"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusExtTemp
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_ext_temp"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusFAN1AIN1
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_fan1ain1"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusFAN2AIN2
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(7, "value__interrupt_status_fan2ain2"); }
        }
        /// <summary>
        /// The six getters on slot 8 each trigger their own read of that group, exactly as for slot
        /// 7.
        /// </summary>
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatus12Vin
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(8, "value__interrupt_status_12vin"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusVCCP2
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(8, "value__interrupt_status_v_ccp2"); }
        }
        public TypeInterruptStatusCi InterruptStatusCI
        {
            get { return (TypeInterruptStatusCi)__GetValueUInt(8, "value__interrupt_status_ci"); }
        }
        public TypeInterruptStatusTherm InterruptStatusTHERM
        {
            get { return (TypeInterruptStatusTherm)__GetValueUInt(8, "value__interrupt_status_therm"); }
        }
        public TypeInterruptStatusDFault InterruptStatusD1Fault
        {
            get { return (TypeInterruptStatusDFault)__GetValueUInt(8, "value__interrupt_status_d1_fault"); }
        }
        public TypeInterruptStatusDFault InterruptStatusD2Fault
        {
            get { return (TypeInterruptStatusDFault)__GetValueUInt(8, "value__interrupt_status_d2_fault"); }
        }
        /// <summary>
        /// Eight mask fields share slot 9, so a change to one rewrites all of slot 9 from the
        /// transmit buffer.
        /// </summary>
        public TypeInterruptMask InterruptMask25VinD2
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_25vind2"); }
            set { __SetValueUInt(9, "value__interrupt_mask_25vind2", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskVCCP1
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_v_ccp1"); }
            set { __SetValueUInt(9, "value__interrupt_mask_v_ccp1", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskVCC
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_v_cc"); }
            set { __SetValueUInt(9, "value__interrupt_mask_v_cc", (byte)value); }
        }
        public TypeInterruptMask InterruptMask5Vin
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_5vin"); }
            set { __SetValueUInt(9, "value__interrupt_mask_5vin", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskIntTemp
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_int_temp"); }
            set { __SetValueUInt(9, "value__interrupt_mask_int_temp", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskExtTemp
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_ext_temp"); }
            set { __SetValueUInt(9, "value__interrupt_mask_ext_temp", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskFAN1AIN1
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_fan1ain1"); }
            set { __SetValueUInt(9, "value__interrupt_mask_fan1ain1", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskFAN2AIN2
        {
            get { return (TypeInterruptMask)__GetValueUInt(9, "value__interrupt_mask_fan2ain2"); }
            set { __SetValueUInt(9, "value__interrupt_mask_fan2ain2", (byte)value); }
        }
        /// <summary>
        /// Six mask fields share slot 10 and, as with slot 9, are written together.
        /// </summary>
        public TypeInterruptMask InterruptMask12Vin
        {
            get { return (TypeInterruptMask)__GetValueUInt(10, "value__interrupt_mask_12vin"); }
            set { __SetValueUInt(10, "value__interrupt_mask_12vin", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskVCCP2
        {
            get { return (TypeInterruptMask)__GetValueUInt(10, "value__interrupt_mask_v_ccp2"); }
            set { __SetValueUInt(10, "value__interrupt_mask_v_ccp2", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskChassisIntrusion
        {
            get { return (TypeInterruptMask)__GetValueUInt(10, "value__interrupt_mask_chassis_intrusion"); }
            set { __SetValueUInt(10, "value__interrupt_mask_chassis_intrusion", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskTHERM
        {
            get { return (TypeInterruptMask)__GetValueUInt(10, "value__interrupt_mask_therm"); }
            set { __SetValueUInt(10, "value__interrupt_mask_therm", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskD1Fault
        {
            get { return (TypeInterruptMask)__GetValueUInt(10, "value__interrupt_mask_d1_fault"); }
            set { __SetValueUInt(10, "value__interrupt_mask_d1_fault", (byte)value); }
        }
        public TypeInterruptMask InterruptMaskD2Fault
        {
            get { return (TypeInterruptMask)__GetValueUInt(10, "value__interrupt_mask_d2_fault"); }
            set { __SetValueUInt(10, "value__interrupt_mask_d2_fault", (byte)value); }
        }
        /// <summary>
        /// The only property on slot 11. OutputPulse stays in the transmit buffer and goes out
        /// again only when CIClear is set or when Flush finds slot 11 pending.
        /// </summary>
        public TypeCiClear CIClear
        {
            get { return (TypeCiClear)__GetValueUInt(11, "value__ci_clear"); }
            set { __SetValueUInt(11, "value__ci_clear", (byte)value); }
        }
        /// <summary>
        /// Read-only, but it shares slot 12 with the two RPM controls. Writing either control also
        /// sends the transmit buffer's VID field, which no setter changes, so it keeps its default
        /// data.
        /// </summary>
        public byte VID { get { return (byte)__GetValueUInt(12, "value__vid"); } }
        /// <summary>
        /// Writing this sends FAN2RPMControl's buffered value along with it, and the reverse also
        /// holds.
        /// </summary>
        public TypeFanRpmControl FAN1RPMControl
        {
            get { return (TypeFanRpmControl)__GetValueUInt(12, "value__fan1_rpm_control"); }
            set { __SetValueUInt(12, "value__fan1_rpm_control", (byte)value); }
        }
        public TypeFanRpmControl FAN2RPMControl
        {
            get { return (TypeFanRpmControl)__GetValueUInt(12, "value__fan2_rpm_control"); }
            set { __SetValueUInt(12, "value__fan2_rpm_control", (byte)value); }
        }
        /// <summary>
        /// Six properties share slot 13, and each setter there rewrites the whole group.
        /// </summary>
        public TypeConfigurationThermalIntMask ConfigurationThermalINTMask
        {
            get { return (TypeConfigurationThermalIntMask)__GetValueUInt(13, "value__configuration_thermal_int_mask"); }
            set { __SetValueUInt(13, "value__configuration_thermal_int_mask", (byte)value); }
        }
        public TypeConfigurationTempLock ConfigurationLocalTempRegisterWriteOnce
        {
            get { return (TypeConfigurationTempLock)__GetValueUInt(13, "value__configuration_local_temp_register_write_once"); }
            set { __SetValueUInt(13, "value__configuration_local_temp_register_write_once", (byte)value); }
        }
        public TypeConfigurationTempLock ConfigurationRemoteTempRegisterWriteOnce
        {
            get { return (TypeConfigurationTempLock)__GetValueUInt(13, "value__configuration_remote_temp_register_write_once"); }
            set { __SetValueUInt(13, "value__configuration_remote_temp_register_write_once", (byte)value); }
        }
        public TypeConfigurationThermInterruptMode ConfigurationTHERMInterruptMode
        {
            get { return (TypeConfigurationThermInterruptMode)__GetValueUInt(13, "value__configuration_therm_interrupt_mode"); }
            set { __SetValueUInt(13, "value__configuration_therm_interrupt_mode", (byte)value); }
        }
        public TypeConfigurationEnable ConfigurationIRQ3Enable
        {
            get { return (TypeConfigurationEnable)__GetValueUInt(13, "value__configuration_irq3_enable"); }
            set { __SetValueUInt(13, "value__configuration_irq3_enable", (byte)value); }
        }
        public TypeConfigurationEnable ConfigurationIRQ4Enable
        {
            get { return (TypeConfigurationEnable)__GetValueUInt(13, "value__configuration_irq4_enable"); }
            set { __SetValueUInt(13, "value__configuration_irq4_enable", (byte)value); }
        }
        /// <summary>
        /// The mirror status fields live in slots 14 and 15, apart from slots 7 and 8, so reading
        /// them never triggers a read of the non-mirror groups.
        /// </summary>
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirror25Vin
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_25vin"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirrorVCCP1
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_v_ccp1"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirrorVCC
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_v_cc"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirror5Vin
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_5vin"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirrorIntTemp
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_int_temp"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirrorExtTemp
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_ext_temp"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirrorFAN1AIN1
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_fan1ain1"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirrorFAN2AIN2
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(14, "value__interrupt_status_mirror_fan2ain2"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirror12Vin
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(15, "value__interrupt_status_mirror_12vin"); }
        }
        public TypeInterruptStatusHighLowLimitExceeded InterruptStatusMirrorVCCP2
        {
            get { return (TypeInterruptStatusHighLowLimitExceeded)__GetValueUInt(15, "value__interrupt_status_mirror_v_ccp2"); }
        }
        public TypeInterruptStatusCi InterruptStatusMirrorCI
        {
            get { return (TypeInterruptStatusCi)__GetValueUInt(15, "value__interrupt_status_mirror_ci"); }
        }
        public TypeInterruptStatusTherm InterruptStatusMirrorTHERM
        {
            get { return (TypeInterruptStatusTherm)__GetValueUInt(15, "value__interrupt_status_mirror_therm"); }
        }
        public TypeInterruptStatusDFault InterruptStatusMirrorD1Fault
        {
            get { return (TypeInterruptStatusDFault)__GetValueUInt(15, "value__interrupt_status_mirror_d1_fault"); }
        }
        public TypeInterruptStatusDFault InterruptStatusMirrorD2Fault
        {
            get { return (TypeInterruptStatusDFault)__GetValueUInt(15, "value__interrupt_status_mirror_d2_fault"); }
        }
        /// <summary>
        /// The only property on slot 16.
        /// </summary>
        public TypeSmbalertEnable SMBALERTEnable
        {
            get { return (TypeSmbalertEnable)__GetValueUInt(16, "value__smbalert_enable"); }
            set { __SetValueUInt(16, "value__smbalert_enable", (byte)value); }
        }
        /// <summary>
        /// The getter divides the raw unsigned field by 102.4096385542, and the setter multiplies
        /// by it and casts to uint, truncating toward zero. For 2.5: 2.5 × 102.4096385542 ≈ 256.02
        /// is stored as 256 and reads back as about 2.4998, so a write followed by a read need not
        /// return the same double.
        /// </summary>
        public double DACData
        {
            get { return (double)__GetValueUInt(17, "value__dac_data") / 102.4096385542; ; }
            set { __SetValueUInt(17, "value__dac_data", (uint)((value * 102.4096385542))); }
        }
        /// <summary>
        /// Same factor as DACData but on slot 18; raw 51 reads as about 0.498.
        /// </summary>
        public double AIN1LowLimit
        {
            get { return (double)__GetValueUInt(18, "value__ain1_low_limit") / 102.4096385542; ; }
            set { __SetValueUInt(18, "value__ain1_low_limit", (uint)((value * 102.4096385542))); }
        }
        /// <summary>
        /// Same conversion on slot 19.
        /// </summary>
        public double AIN2LowLimit
        {
            get { return (double)__GetValueUInt(19, "value__ain2_low_limit") / 102.4096385542; ; }
            set { __SetValueUInt(19, "value__ain2_low_limit", (uint)((value * 102.4096385542))); }
        }
        /// <summary>
        /// Read-only; the raw field is divided by 76.8072289157, so raw 192 reads as about 2.4998.
        /// </summary>
        public double Property_25VExternalTemperature2
        {
            get { return (double)__GetValueUInt(20, "value__25vexternal_temperature_2") / 76.8072289157; ; }
        }
        /// <summary>
        /// Raw divided by 71.1098717234: raw 128 reads as about 1.800.
        /// </summary>
        public double VCCP1
        {
            get { return (double)__GetValueUInt(21, "value__v_ccp1") / 71.1098717234; ; }
        }
        /// <summary>
        /// Raw divided by 38.3978316519: raw 192 reads as about 5.0003. Property_5V uses the same
        /// factor on slot 23.
        /// </summary>
        public double VCC
        {
            get { return (double)__GetValueUInt(22, "value__v_cc") / 38.3978316519; ; }
        }
        public double Property_5V
        {
            get { return (double)__GetValueUInt(23, "value__5v") / 38.3978316519; ; }
        }
        /// <summary>
        /// Raw divided by 16, so raw 192 reads as exactly 12.0.
        /// </summary>
        public double Property_12V
        {
            get { return (double)__GetValueUInt(24, "value__12v") / 16; ; }
        }
        public double VCCP2
        {
            get { return (double)__GetValueUInt(25, "value__v_ccp2") / 71.1098717234; ; }
        }
        /// <summary>
        /// Uses the signed read instead of the unsigned one and narrows to sbyte with no scaling,
        /// unlike the double properties.
        /// </summary>
        public sbyte ExternalTemperature1
        {
            get { return (sbyte)__GetValueInt(26, "value__external_temperature_1"); }
        }
        public sbyte InternalTemperature
        {
            get { return (sbyte)__GetValueInt(27, "value__internal_temperature"); }
        }
        /// <summary>
        /// The factor 102.4096385542 is applied whatever ChannelModeFAN1AIN1 is set to; FAN2AIN2
        /// below does the same on slot 29.
        /// </summary>
        public double FAN1AIN1
        {
            get { return (double)__GetValueUInt(28, "value__fan1ain1") / 102.4096385542; ; }
        }
        public double FAN2AIN2
        {
            get { return (double)__GetValueUInt(29, "value__fan2ain2") / 102.4096385542; ; }
        }
        /// <summary>
        /// Scaled with the same factor as Property_25VExternalTemperature2: 2.5 × 76.8072289157 ≈
        /// 192.02 is stored as 192.
        /// </summary>
        public double Property_25VHighLimitExternalTemperature2HighLimit
        {
            get { return (double)__GetValueUInt(30, "value__25v_high_limitexternal_temperature_2_high_limit") / 76.8072289157; ; }
            set { __SetValueUInt(30, "value__25v_high_limitexternal_temperature_2_high_limit", (uint)((value * 76.8072289157))); }
        }
        public double Property_25VHighLimitExternalTemperature2LowLimit
        {
            get { return (double)__GetValueUInt(31, "value__25v_high_limitexternal_temperature_2_low_limit") / 76.8072289157; ; }
            set { __SetValueUInt(31, "value__25v_high_limitexternal_temperature_2_low_limit", (uint)((value * 76.8072289157))); }
        }
        /// <summary>
        /// Shares the VCCP1 factor, so the limit is in the same units as the reading: 2.0 ×
        /// 71.1098717234 ≈ 142.22 is stored as 142.
        /// </summary>
        public double VCCP1HighLimit
        {
            get { return (double)__GetValueUInt(32, "value__v_ccp1_high_limit") / 71.1098717234; ; }
            set { __SetValueUInt(32, "value__v_ccp1_high_limit", (uint)((value * 71.1098717234))); }
        }
        public double VCCP1LowLimit
        {
            get { return (double)__GetValueUInt(33, "value__v_ccp1_low_limit") / 71.1098717234; ; }
            set { __SetValueUInt(33, "value__v_ccp1_low_limit", (uint)((value * 71.1098717234))); }
        }
        /// <summary>
        /// Truncation can land one count low. For 3.3: 3.3 × 58.1793292266 ≈ 191.99 is stored as
        /// 191, which reads back as about 3.283.
        /// </summary>
        public double Property_33VHighLimit
        {
            get { return (double)__GetValueUInt(34, "value__33v_high_limit") / 58.1793292266; ; }
            set { __SetValueUInt(34, "value__33v_high_limit", (uint)((value * 58.1793292266))); }
        }
        public double Property_33VLowLimit
        {
            get { return (double)__GetValueUInt(35, "value__33v_low_limit") / 58.1793292266; ; }
            set { __SetValueUInt(35, "value__33v_low_limit", (uint)((value * 58.1793292266))); }
        }
        /// <summary>
        /// For 5.0: 5.0 × 38.3978316519 ≈ 191.99 is stored as 191 and reads back as about 4.974.
        /// </summary>
        public double Property_5VHighLimit
        {
            get { return (double)__GetValueUInt(36, "value__5v_high_limit") / 38.3978316519; ; }
            set { __SetValueUInt(36, "value__5v_high_limit", (uint)((value * 38.3978316519))); }
        }
        public double Property_5VLowLimit
        {
            get { return (double)__GetValueUInt(37, "value__5v_low_limit") / 38.3978316519; ; }
            set { __SetValueUInt(37, "value__5v_low_limit", (uint)((value * 38.3978316519))); }
        }
        /// <summary>
        /// The factor 16 makes quarter steps... rather, sixteenth steps exact: 12.5 × 16 = 200 is
        /// stored and read back unchanged.
        /// </summary>
        public double Property_12VHighLimit
        {
            get { return (double)__GetValueUInt(38, "value__12v_high_limit") / 16; ; }
            set { __SetValueUInt(38, "value__12v_high_limit", (uint)((value * 16))); }
        }
        public double Property_12VLowLimit
        {
            get { return (double)__GetValueUInt(39, "value__12v_low_limit") / 16; ; }
            set { __SetValueUInt(39, "value__12v_low_limit", (uint)((value * 16))); }
        }
        /// <summary>
        /// Same factor as VCCP2 and VCCP1HighLimit, on slots 40 and 41.
        /// </summary>
        public double VCCP2HighLimit
        {
            get { return (double)__GetValueUInt(40, "value__v_ccp2_high_limit") / 71.1098717234; ; }
            set { __SetValueUInt(40, "value__v_ccp2_high_limit", (uint)((value * 71.1098717234))); }
        }
        public double VCCP2LowLimit
        {
            get { return (double)__GetValueUInt(41, "value__v_ccp2_low_limit") / 71.1098717234; ; }
            set { __SetValueUInt(41, "value__v_ccp2_low_limit", (uint)((value * 71.1098717234))); }
        }
        /// <summary>
        /// Signed like the temperature readings: the sbyte is widened to int for the set and
        /// narrowed back on the get.
        /// </summary>
        public sbyte ExternalTemperature1HighLimit
        {
            get { return (sbyte)__GetValueInt(42, "value__external_temperature_1_high_limit"); }
            set { __SetValueInt(42, "value__external_temperature_1_high_limit", value); }
        }
        public sbyte ExternalTemperature1LowLimit
        {
            get { return (sbyte)__GetValueInt(43, "value__external_temperature_1_low_limit"); }
            set { __SetValueInt(43, "value__external_temperature_1_low_limit", value); }
        }
        public sbyte InternalTemperatureHighLimit
        {
            get { return (sbyte)__GetValueInt(44, "value__internal_temperature_high_limit"); }
            set { __SetValueInt(44, "value__internal_temperature_high_limit", value); }
        }
        public sbyte InternalTemperatureLowLimit
        {
            get { return (sbyte)__GetValueInt(45, "value__internal_temperature_low_limit"); }
            set { __SetValueInt(45, "value__internal_temperature_low_limit", value); }
        }
        /// <summary>
        /// Same 102.4096385542 factor as the FAN1AIN1 reading; slot 47 repeats this for FAN2.
        /// </summary>
        public double FAN1CountLimitAIN1HighLimit
        {
            get { return (double)__GetValueUInt(46, "value__fan1_count_limitain1_high_limit") / 102.4096385542; ; }
            set { __SetValueUInt(46, "value__fan1_count_limitain1_high_limit", (uint)((value * 102.4096385542))); }
        }
        public double FAN2CountLimitAIN2HighLimit
        {
            get { return (double)__GetValueUInt(47, "value__fan2_count_limitain2_high_limit") / 102.4096385542; ; }
            set { __SetValueUInt(47, "value__fan2_count_limitain2_high_limit", (uint)((value * 102.4096385542))); }
        }
        /// <summary>
        /// Read-only raw byte on slot 48; Revision uses slot 49 the same way.
        /// </summary>
        public byte CompanyIdentification
        {
            get { return (byte)__GetValueUInt(48, "value__company_identification"); }
        }
        public byte Revision
        {
            get { return (byte)__GetValueUInt(49, "value__revision"); }
        }

        /// <summary>
        /// Finds the value group for id and builds this slot's messages for m_i2c_addr. A missing
        /// group throws, which aborts __Init and the constructor.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int idx_vg = value_groups.FindIndexById(id);
            if (idx_vg == -1)
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            // The transmit message is always created; only the receive side depends on
            // process_call.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);
            if (!process_call)
            {
                // A separate receive message, so reads never disturb the values buffered for
                // writing.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
            }
            else
            {
                // The slot shares one object, so a read goes through the same buffer that the
                // setters fill.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Builds all 50 slots in index order; the index passed with each id must equal the index
        /// the properties use for that group. Each slot is located by one id, the same id one of
        /// its properties uses.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays have 50 entries to cover slots 0 to 49. Adding a slot means
            // enlarging all three and adding an __InitMsgs call with the new index.
            m_msgs_tx = new DorlenexMasterMessageTx[50];
            m_msgs_rx = new DorlenexMasterMessage[50];
            m_tx_flush_needed = new bool[50];
            __InitMsgs(vgs, 0, "value__internal_temp_hardware_high_limit_0x13", false);
            __InitMsgs(vgs, 1, "value__external_temp_hardware_high_limit_0x14", false);
            __InitMsgs(vgs, 2, "value__shutdown", false);
            __InitMsgs(vgs, 3, "value__channel_mode_fan1ain1", false);
            __InitMsgs(vgs, 4, "value__internal_temp_hardware_high_limit_0x17", false);
            __InitMsgs(vgs, 5, "value__external_temp_hardware_high_limit_0x18", false);
            __InitMsgs(vgs, 6, "value__configuration_start", false);
            __InitMsgs(vgs, 7, "value__interrupt_status_25vin", false);
            __InitMsgs(vgs, 8, "value__interrupt_status_12vin", false);
            __InitMsgs(vgs, 9, "value__interrupt_mask_25vind2", false);
            __InitMsgs(vgs, 10, "value__interrupt_mask_12vin", false);
            __InitMsgs(vgs, 11, "value__ci_clear", false);
            __InitMsgs(vgs, 12, "value__vid", false);
            __InitMsgs(vgs, 13, "value__configuration_thermal_int_mask", false);
            __InitMsgs(vgs, 14, "value__interrupt_status_mirror_25vin", false);
            __InitMsgs(vgs, 15, "value__interrupt_status_mirror_12vin", false);
            __InitMsgs(vgs, 16, "value__smbalert_enable", false);
            __InitMsgs(vgs, 17, "value__dac_data", false);
            __InitMsgs(vgs, 18, "value__ain1_low_limit", false);
            __InitMsgs(vgs, 19, "value__ain2_low_limit", false);
            __InitMsgs(vgs, 20, "value__25vexternal_temperature_2", false);
            __InitMsgs(vgs, 21, "value__v_ccp1", false);
            __InitMsgs(vgs, 22, "value__v_cc", false);
            __InitMsgs(vgs, 23, "value__5v", false);
            __InitMsgs(vgs, 24, "value__12v", false);
            __InitMsgs(vgs, 25, "value__v_ccp2", false);
            __InitMsgs(vgs, 26, "value__external_temperature_1", false);
            __InitMsgs(vgs, 27, "value__internal_temperature", false);
            __InitMsgs(vgs, 28, "value__fan1ain1", false);
            __InitMsgs(vgs, 29, "value__fan2ain2", false);
            __InitMsgs(vgs, 30, "value__25v_high_limitexternal_temperature_2_high_limit", false);
            __InitMsgs(vgs, 31, "value__25v_high_limitexternal_temperature_2_low_limit", false);
            __InitMsgs(vgs, 32, "value__v_ccp1_high_limit", false);
            __InitMsgs(vgs, 33, "value__v_ccp1_low_limit", false);
            __InitMsgs(vgs, 34, "value__33v_high_limit", false);
            __InitMsgs(vgs, 35, "value__33v_low_limit", false);
            __InitMsgs(vgs, 36, "value__5v_high_limit", false);
            __InitMsgs(vgs, 37, "value__5v_low_limit", false);
            __InitMsgs(vgs, 38, "value__12v_high_limit", false);
            __InitMsgs(vgs, 39, "value__12v_low_limit", false);
            __InitMsgs(vgs, 40, "value__v_ccp2_high_limit", false);
            __InitMsgs(vgs, 41, "value__v_ccp2_low_limit", false);
            __InitMsgs(vgs, 42, "value__external_temperature_1_high_limit", false);
            __InitMsgs(vgs, 43, "value__external_temperature_1_low_limit", false);
            __InitMsgs(vgs, 44, "value__internal_temperature_high_limit", false);
            __InitMsgs(vgs, 45, "value__internal_temperature_low_limit", false);
            __InitMsgs(vgs, 46, "value__fan1_count_limitain1_high_limit", false);
            __InitMsgs(vgs, 47, "value__fan2_count_limitain2_high_limit", false);
            __InitMsgs(vgs, 48, "value__company_identification", false);
            __InitMsgs(vgs, 49, "value__revision", false);
            // Loads default data into every transmit buffer. Fields never set through this object
            // are sent with those defaults whenever a setter on the same slot transmits.
            foreach (DorlenexMasterMessageTx m in m_msgs_tx)
                m.SetDefaultData();
        }

        /// <summary>
        /// Routes a setter's write either to an immediate transfer or to the pending flags,
        /// depending on m_tx_auto_flush.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // Sends the slot's full transmit buffer, every field of the group included.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated sets on one slot just leave the flag true, so Flush later sends a
                // single transfer holding the latest values of all of them.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Each call performs a bus transfer before extracting a field. Nothing is cached, and
        /// unflushed writes are not reflected.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Same as __GetValueUInt but extracts the field through get_DataAsInt; the callers then
        /// narrow the result to sbyte.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        /// <summary>
        /// Same as __SetValueUInt but stores through set_DataAsInt; the callers pass widened sbyte
        /// values.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending slots in ascending index order, not in the order they were set. For
        /// example, setting slot 13 and then slot 6 sends slot 6 first.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after the transfer returns. If TransferData throws,
                    // this slot and all later ones stay pending for the next Flush.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning it off sends nothing and only makes later setters defer. Turning it on sends
        /// everything pending.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The field is assigned before Flush runs. If Flush throws, the object is left in
                // auto-flush mode with the failed slots still flagged.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

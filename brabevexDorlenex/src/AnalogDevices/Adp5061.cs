/*
 * Gives typed access to the fields of one chip at a single I2C address, where each property reads
 * or writes one named field inside one of sixteen register groups. The constructor points a new
 * DorlenexMap at the given directory and description file for that address, builds a
 * DorlenexMaster over the board, and then __Init builds one transmit and one receive message per
 * group. Every getter sends its group's receive message over the bus and pulls the named field out
 * of the reply, so values are never cached. Every setter changes the field in the group's transmit
 * message and either sends it at once or, when AutoFlush is off, marks the group so that Flush
 * sends it later.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    public class Adp5061
    {
        /// <summary>
        /// Map that tells the master which description file applies to which address. The
        /// constructor fills it before the master is created, and the master is built from it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer for this object and supplies the value groups used to build
        /// the messages.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// One transmit message per group, indexed by the slot numbers passed to __InitMsgs. Its
        /// field values start from SetDefaultData and then change only through setters, never
        /// through reads, so a write sends what was last set or the defaults rather than what was
        /// last read from the chip.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// One receive message per slot, read again on every getter call. It is typed as the base
        /// message class so that a slot could share its transmit message, which __InitMsgs does
        /// only when process_call is true.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// When true, setters send their group at once; when false, they only mark the slot in
        /// m_tx_flush_needed.
        /// </summary>
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// Dirty flag per slot, set by __TransferDataTx while AutoFlush is off and cleared by Flush
        /// once that slot's transfer returns.
        /// </summary>
        private Boolean[] m_tx_flush_needed;

        /// <summary>
        /// Builds the map, master and messages. Every value group for the address is looked up by
        /// id, so a description file that lacks one of the sixteen ids makes construction throw
        /// from __InitMsgs.
        /// </summary>
        public Adp5061(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds this address to the named description file inside the directory added just
            // above; the master then resolves its value groups from it.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5061.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must be assigned before __Init, because __InitMsgs builds every message with this
            // address.
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so setters write to the chip immediately unless a caller turns
            // it off first.
            m_tx_auto_flush = true;
            this.__Init();
        }

        /// <summary>
        /// Slot 0 holds both ID fields. Reading MANUF and then MODEL performs two separate
        /// transfers, not one shared read. The UInt32 from the message is cut down to a Byte by the
        /// cast.
        /// </summary>
        public Byte ManufacturerAndModelIDMANUF { get { return (Byte)__GetValueUInt(0, "value__manufacturer_and_model_id_manuf"); } }
        public Byte ManufacturerAndModelIDMODEL { get { return (Byte)__GetValueUInt(0, "value__manufacturer_and_model_id_model"); } }
        /// <summary>
        /// Read-only; slot 1 has no transmit path used by any property.
        /// </summary>
        public Byte SiliconRevisionREV { get { return (Byte)__GetValueUInt(1, "value__silicon_revision_rev"); } }
        /// <summary>
        /// This field and ILIM share slot 2, so setting either one sends the other's value as held
        /// in the transmit message as well.
        /// </summary>
        public Byte VINxPinsSettingsRFU { get { return (Byte)__GetValueUInt(2, "value__vinx_pins_settings_rfu"); } set { __SetValueUInt(2, "value__vinx_pins_settings_rfu", value); } }

        /// <summary>
        /// Enum values follow the raw field code, counting up from 0x00 for Value_100 to 0x0F for
        /// Value_2100. The setter casts the enum to Byte, so Value_500 is written as 6.
        /// </summary>
        public enum TypeVpinxPinsSettingsIlim : byte
        {
            Value_100 = 0x00,
            Value_150 = 0x01,
            Value_200 = 0x02,
            Value_250 = 0x03,
            Value_300 = 0x04,
            Value_400 = 0x05,
            Value_500 = 0x06,
            Value_600 = 0x07,
            Value_700 = 0x08,
            Value_800 = 0x09,
            Value_900 = 0x0A,
            Value_1000 = 0x0B,
            Value_1200 = 0x0C,
            Value_1500 = 0x0D,
            Value_1800 = 0x0E,
            Value_2100 = 0x0F,
        };

        /// <summary>
        /// Getter example: a raw field value of 0x0B casts to Value_1000. Any raw value with no
        /// named member still casts, and it gives an unnamed enum value instead of an error.
        /// </summary>
        public TypeVpinxPinsSettingsIlim VINxPinsSettingsILIM { get { return (TypeVpinxPinsSettingsIlim)(Byte)__GetValueUInt(2, "value__vinx_pins_settings_ilim"); } set { __SetValueUInt(2, "value__vinx_pins_settings_ilim", (Byte)value); } }

        /// <summary>
        /// Codes start at 0x0F rather than 0. A raw VTRM below 0x0F read back from the chip gives
        /// an unnamed enum value. 0x2F and 0x30 carry the same name root, so the second one has the
        /// __1 suffix to keep the names unique.
        /// </summary>
        public enum TypeTerminationSettingsVtrm : byte
        {
            Value_3_80 = 0x0F,
            Value_3_82 = 0x10,
            Value_3_84 = 0x11,
            Value_3_86 = 0x12,
            Value_3_88 = 0x13,
            Value_3_90 = 0x14,
            Value_3_92 = 0x15,
            Value_3_94 = 0x16,
            Value_3_96 = 0x17,
            Value_3_98 = 0x18,
            Value_4_00 = 0x19,
            Value_4_02 = 0x1A,
            Value_4_04 = 0x1B,
            Value_4_06 = 0x1C,
            Value_4_08 = 0x1D,
            Value_4_10 = 0x1E,
            Value_4_12 = 0x1F,
            Value_4_14 = 0x20,
            Value_4_16 = 0x21,
            Value_4_18 = 0x22,
            Value_4_20 = 0x23,
            Value_4_22 = 0x24,
            Value_4_24 = 0x25,
            Value_4_26 = 0x26,
            Value_4_28 = 0x27,
            Value_4_30 = 0x28,
            Value_4_32 = 0x29,
            Value_4_34 = 0x2A,
            Value_4_36 = 0x2B,
            Value_4_38 = 0x2C,
            Value_4_40 = 0x2D,
            Value_4_42 = 0x2E,
            Value_4_44 = 0x2F,
            Value_4_44__1 = 0x30,
            Value_4_46 = 0x31,
            Value_4_48 = 0x32,
            Value_4_50 = 0x33,
        };

        /// <summary>
        /// VTRM and CHG_VLIM both sit in slot 3 and travel in the same transmit message.
        /// </summary>
        public TypeTerminationSettingsVtrm TerminationSettingsVTRM { get { return (TypeTerminationSettingsVtrm)(Byte)__GetValueUInt(3, "value__termination_settings_vtrm"); } set { __SetValueUInt(3, "value__termination_settings_vtrm", (Byte)value); } }

        public enum TypeTerminationSettingsChgVlim : byte
        {
            Value_3_2 = 0x00,
            Value_3_4 = 0x01,
            Value_3_7 = 0x02,
            Value_3_8 = 0x03,
        };

        public TypeTerminationSettingsChgVlim TerminationSettingsCHGVLIM { get { return (TypeTerminationSettingsChgVlim)(Byte)__GetValueUInt(3, "value__termination_settings_chg_vlim"); } set { __SetValueUInt(3, "value__termination_settings_chg_vlim", (Byte)value); } }

        /// <summary>
        /// Codes rise by one per member, but the member name steps by 50 up to Value_1100 and then
        /// by 100, so a code cannot be worked out from a name by arithmetic.
        /// </summary>
        public enum TypeChargingCurrentIchg : byte
        {
            Value_50 = 0x00,
            Value_100 = 0x01,
            Value_150 = 0x02,
            Value_200 = 0x03,
            Value_250 = 0x04,
            Value_300 = 0x05,
            Value_350 = 0x06,
            Value_400 = 0x07,
            Value_450 = 0x08,
            Value_500 = 0x09,
            Value_550 = 0x0A,
            Value_600 = 0x0B,
            Value_650 = 0x0C,
            Value_700 = 0x0D,
            Value_750 = 0x0E,
            Value_800 = 0x0F,
            Value_850 = 0x10,
            Value_900 = 0x11,
            Value_950 = 0x12,
            Value_1000 = 0x13,
            Value_1050 = 0x14,
            Value_1100 = 0x15,
            Value_1200 = 0x16,
            Value_1300 = 0x17,
        };

        /// <summary>
        /// ICHG and ITRK_DEAD share slot 4. With AutoFlush off, setting both marks slot 4 once, and
        /// Flush then sends a single message carrying both new values.
        /// </summary>
        public TypeChargingCurrentIchg ChargingCurrentICHG { get { return (TypeChargingCurrentIchg)(Byte)__GetValueUInt(4, "value__charging_current_ichg"); } set { __SetValueUInt(4, "value__charging_current_ichg", (Byte)value); } }

        public enum TypeChargingCurrentItrkDead : byte
        {
            Value_5 = 0x00,
            Value_10 = 0x01,
            Value_20 = 0x02,
            Value_80 = 0x03,
        };

        public TypeChargingCurrentItrkDead ChargingCurrentITRKDEAD { get { return (TypeChargingCurrentItrkDead)(Byte)__GetValueUInt(4, "value__charging_current_itrk_dead"); } set { __SetValueUInt(4, "value__charging_current_itrk_dead", (Byte)value); } }

        public enum TypeVoltageThresholdsDisRch : byte
        {
            RechargeEnabled = 0x00,
            RechargeDisabled = 0x01,
        };

        /// <summary>
        /// Slot 5 carries four fields: DIS_RCH, VRCH, VTRK_DEAD and VWEAK. Each getter reads the
        /// whole group again, so the four values may come from different transfers.
        /// </summary>
        public TypeVoltageThresholdsDisRch VoltageThresholdsDISRCH { get { return (TypeVoltageThresholdsDisRch)(Byte)__GetValueUInt(5, "value__voltage_thresholds_dis_rch"); } set { __SetValueUInt(5, "value__voltage_thresholds_dis_rch", (Byte)value); } }

        public enum TypeVoltageThresholdsVrch : byte
        {
            Value_80 = 0x00,
            Value_140 = 0x01,
            Value_200 = 0x02,
            Value_260 = 0x03,
        };

        /// <summary>
        /// Example: a raw VRCH of 2 casts to Value_200, and setting Value_140 writes 1.
        /// </summary>
        public TypeVoltageThresholdsVrch VoltageThresholdsVRCH { get { return (TypeVoltageThresholdsVrch)(Byte)__GetValueUInt(5, "value__voltage_thresholds_vrch"); } set { __SetValueUInt(5, "value__voltage_thresholds_vrch", (Byte)value); } }

        public enum TypeVoltageThresholdsVtrkDead : byte
        {
            Value_2_0 = 0x00,
            Value_2_5 = 0x01,
            Value_2_6 = 0x02,
            Value_2_9 = 0x03,
        };

        /// <summary>
        /// Same slot 5 read as the other voltage threshold properties. Only the id passed to
        /// get_DataAsUInt chooses the field.
        /// </summary>
        public TypeVoltageThresholdsVtrkDead VoltageThresholdsVTRKDEAD { get { return (TypeVoltageThresholdsVtrkDead)(Byte)__GetValueUInt(5, "value__voltage_thresholds_vtrk_dead"); } set { __SetValueUInt(5, "value__voltage_thresholds_vtrk_dead", (Byte)value); } }

        public enum TypeVoltageThresholdsVweak : byte
        {
            Value_2_7 = 0x00,
            Value_2_8 = 0x01,
            Value_2_9 = 0x02,
            Value_3_0 = 0x03,
            Value_3_1 = 0x04,
            Value_3_2 = 0x05,
            Value_3_3 = 0x06,
            Value_3_4 = 0x07,
        };

        public TypeVoltageThresholdsVweak VoltageThresholdsVWEAK { get { return (TypeVoltageThresholdsVweak)(Byte)__GetValueUInt(5, "value__voltage_thresholds_vweak"); } set { __SetValueUInt(5, "value__voltage_thresholds_vweak", (Byte)value); } }

        public enum TypeTimerSettingsEnTend : byte
        {
            ChargeCompletedTimerDisabled = 0x00,
            ChargeCompletedTimerEnabled = 0x01,
        };

        /// <summary>
        /// Slot 6 holds all the timer settings, including the write-only RESETWD field below.
        /// </summary>
        public TypeTimerSettingsEnTend TimerSettingsENTEND { get { return (TypeTimerSettingsEnTend)(Byte)__GetValueUInt(6, "value__timer_settings_en_tend"); } set { __SetValueUInt(6, "value__timer_settings_en_tend", (Byte)value); } }

        public enum TypeTimerSettingsEnChgTimer : byte
        {
            TrickleFastChargeTimerDisabled = 0x00,
            TrickleFastChargeTimerEnabled = 0x01,
        };

        public TypeTimerSettingsEnChgTimer TimerSettingsENCHGTIMER { get { return (TypeTimerSettingsEnChgTimer)(Byte)__GetValueUInt(6, "value__timer_settings_en_chg_timer"); } set { __SetValueUInt(6, "value__timer_settings_en_chg_timer", (Byte)value); } }

        public enum TypeTimerSettingsChgTmrPeriod : byte
        {
            Trickle30SecFast300Minutes = 0x00,
            Trickle60SecFast600Minutes = 0x01,
        };

        public TypeTimerSettingsChgTmrPeriod TimerSettingsCHGTMRPERIOD { get { return (TypeTimerSettingsChgTmrPeriod)(Byte)__GetValueUInt(6, "value__timer_settings_chg_tmr_period"); } set { __SetValueUInt(6, "value__timer_settings_chg_tmr_period", (Byte)value); } }

        public enum TypeTimerSettingsEnWd : byte
        {
            WatchdogDisabled = 0x00,
            WatchdogEnabled = 0x01,
        };

        public TypeTimerSettingsEnWd TimerSettingsENWD { get { return (TypeTimerSettingsEnWd)(Byte)__GetValueUInt(6, "value__timer_settings_en_wd"); } set { __SetValueUInt(6, "value__timer_settings_en_wd", (Byte)value); } }

        public enum TypeTimerSettingsWdPeriod : byte
        {
            Watchdog32SecSafety40Minutes = 0x00,
            Watchdog64SecSafety40Minutes = 0x01,
        };

        /// <summary>
        /// Shares slot 6, so changing this setter also sends whatever EN_WD, EN_TEND and the other
        /// timer fields currently hold in the transmit message.
        /// </summary>
        public TypeTimerSettingsWdPeriod TimerSettingsWDPERIOD { get { return (TypeTimerSettingsWdPeriod)(Byte)__GetValueUInt(6, "value__timer_settings_wd_period"); } set { __SetValueUInt(6, "value__timer_settings_wd_period", (Byte)value); } }

        public enum TypeTimerSettingsResetWd : byte
        {
            WatchdogTimerNotChanged = 0x00,
            WatchdogTimerReset = 0x01,
        };

        /// <summary>
        /// Write-only: there is no getter, and the value written stays in slot 6's transmit
        /// message. Any later write to another slot 6 field sends this value again until it is set
        /// back to WatchdogTimerNotChanged.
        /// </summary>
        public TypeTimerSettingsResetWd TimerSettingsRESETWD { set { __SetValueUInt(6, "value__timer_settings_reset_wd", (Byte)value); } }

        public enum TypeFunctionalSettings1DisIc1 : byte
        {
            NormalOperation = 0x00,
            Disabled = 0x01,
        };

        /// <summary>
        /// Slot 7 groups the six functional settings 1 fields. Each setter sends the whole group.
        /// </summary>
        public TypeFunctionalSettings1DisIc1 FunctionalSettings1DISIC1 { get { return (TypeFunctionalSettings1DisIc1)(Byte)__GetValueUInt(7, "value__functional_settings_1_dis_ic1"); } set { __SetValueUInt(7, "value__functional_settings_1_dis_ic1", (Byte)value); } }

        public enum TypeFunctionalSettings1EnBmon : byte
        {
            BatteryMonitorVINVINOKDisabled = 0x00,
            BatteryMonitorVINVINOKEnabled = 0x01,
        };

        public TypeFunctionalSettings1EnBmon FunctionalSettings1ENBMON { get { return (TypeFunctionalSettings1EnBmon)(Byte)__GetValueUInt(7, "value__functional_settings_1_en_bmon"); } set { __SetValueUInt(7, "value__functional_settings_1_en_bmon", (Byte)value); } }

        public enum TypeFunctionalSettings1EnThr : byte
        {
            THRCurrentSourceVINVINOKDisabled = 0x00,
            THRCurrentSourceVINVINOKEnabled = 0x01,
        };

        public TypeFunctionalSettings1EnThr FunctionalSettings1ENTHR { get { return (TypeFunctionalSettings1EnThr)(Byte)__GetValueUInt(7, "value__functional_settings_1_en_thr"); } set { __SetValueUInt(7, "value__functional_settings_1_en_thr", (Byte)value); } }

        public enum TypeFunctionalSettings1DisLdo : byte
        {
            LDOEnabled = 0x00,
            LDODisabled = 0x01,
        };

        public TypeFunctionalSettings1DisLdo FunctionalSettings1DISLDO { get { return (TypeFunctionalSettings1DisLdo)(Byte)__GetValueUInt(7, "value__functional_settings_1_dis_ldo"); } set { __SetValueUInt(7, "value__functional_settings_1_dis_ldo", (Byte)value); } }

        public enum TypeFunctionalSettings1EnEoc : byte
        {
            EndOfChargeNotAllowed = 0x00,
            EndOfChargeAllowed = 0x01,
        };

        public TypeFunctionalSettings1EnEoc FunctionalSettings1ENEOC { get { return (TypeFunctionalSettings1EnEoc)(Byte)__GetValueUInt(7, "value__functional_settings_1_en_eoc"); } set { __SetValueUInt(7, "value__functional_settings_1_en_eoc", (Byte)value); } }

        public enum TypeFunctionalSettings1EnChg : byte
        {
            BatteryChargingDisabled = 0x00,
            BatteryChargingEnabled = 0x01,
        };

        /// <summary>
        /// Same slot 7 message as DIS_IC1, EN_BMON, EN_THR, DIS_LDO and EN_EOC, so toggling
        /// charging also writes those fields from the transmit message.
        /// </summary>
        public TypeFunctionalSettings1EnChg FunctionalSettings1ENCHG { get { return (TypeFunctionalSettings1EnChg)(Byte)__GetValueUInt(7, "value__functional_settings_1_en_chg"); } set { __SetValueUInt(7, "value__functional_settings_1_en_chg", (Byte)value); } }

        public enum TypeFunctionalSettings2EnJeita : byte
        {
            JEITAComplianceDisabled = 0x00,
            JEITAComplianceEnabled = 0x01,
        };

        /// <summary>
        /// Slot 8 groups the functional settings 2 fields.
        /// </summary>
        public TypeFunctionalSettings2EnJeita FunctionalSettings2ENJEITA { get { return (TypeFunctionalSettings2EnJeita)(Byte)__GetValueUInt(8, "value__functional_settings_2_en_jeita"); } set { __SetValueUInt(8, "value__functional_settings_2_en_jeita", (Byte)value); } }

        public enum TypeFunctionalSettings2JeitaSelect : byte
        {
            JEITA1 = 0x00,
            JEITA2 = 0x01,
        };

        public TypeFunctionalSettings2JeitaSelect FunctionalSettings2JEITASELECT { get { return (TypeFunctionalSettings2JeitaSelect)(Byte)__GetValueUInt(8, "value__functional_settings_2_jeita_select"); } set { __SetValueUInt(8, "value__functional_settings_2_jeita_select", (Byte)value); } }

        public enum TypeFunctionalSettings2EnChgVlim : byte
        {
            VoltageLimitDisabled = 0x00,
            VoltageLimitEnabled = 0x01,
        };

        public TypeFunctionalSettings2EnChgVlim FunctionalSettings2ENCHGVLIM { get { return (TypeFunctionalSettings2EnChgVlim)(Byte)__GetValueUInt(8, "value__functional_settings_2_en_chg_vlim"); } set { __SetValueUInt(8, "value__functional_settings_2_en_chg_vlim", (Byte)value); } }

        /// <summary>
        /// Only three codes are named. A raw value of 3 read back casts to an unnamed enum value.
        /// </summary>
        public enum TypeFunctionalSettings2IdealDiode : byte
        {
            IdealDiodeOperatesWhenVISOSVISBB = 0x00,
            IdealDiodeOperatesWhenVISOSVISBBAndVBATSNSVWEAK = 0x01,
            IdealDiodeDisabled = 0x02,
        };

        public TypeFunctionalSettings2IdealDiode FunctionalSettings2IDEALDIODE { get { return (TypeFunctionalSettings2IdealDiode)(Byte)__GetValueUInt(8, "value__functional_settings_2_ideal_diode"); } set { __SetValueUInt(8, "value__functional_settings_2_ideal_diode", (Byte)value); } }

        public enum TypeFunctionalSettings2Vsystem : byte
        {
            Value_4_3 = 0x00,
            Value_4_4 = 0x01,
            Value_4_5 = 0x02,
            Value_4_6 = 0x03,
            Value_4_7 = 0x04,
            Value_4_8 = 0x05,
            Value_4_9 = 0x06,
            Value_5_0 = 0x07,
        };

        /// <summary>
        /// VSYSTEM codes 0 to 7 map in order onto Value_4_3 to Value_5_0.
        /// </summary>
        public TypeFunctionalSettings2Vsystem FunctionalSettings2VSYSTEM { get { return (TypeFunctionalSettings2Vsystem)(Byte)__GetValueUInt(8, "value__functional_settings_2_vsystem"); } set { __SetValueUInt(8, "value__functional_settings_2_vsystem", (Byte)value); } }

        /// <summary>
        /// Shared by all seven interrupt enable properties in slot 9. Each property is a separate
        /// field id in that group.
        /// </summary>
        public enum TypeInterruptEnable : byte
        {
            InterruptDisabled = 0x00,
            InterruptEnabled = 0x01,
        };

        /// <summary>
        /// Writing any one of the interrupt enables in slot 9 sends all seven as they stand in the
        /// transmit message.
        /// </summary>
        public TypeInterruptEnable InterruptEnableENTHERMLIMINT { get { return (TypeInterruptEnable)(Byte)__GetValueUInt(9, "value__interrupt_enable_en_therm_lim_int"); } set { __SetValueUInt(9, "value__interrupt_enable_en_therm_lim_int", (Byte)value); } }

        public TypeInterruptEnable InterruptEnableENWDINT { get { return (TypeInterruptEnable)(Byte)__GetValueUInt(9, "value__interrupt_enable_en_wd_int"); } set { __SetValueUInt(9, "value__interrupt_enable_en_wd_int", (Byte)value); } }

        public TypeInterruptEnable InterruptEnableENTSDINT { get { return (TypeInterruptEnable)(Byte)__GetValueUInt(9, "value__interrupt_enable_en_tsd_int"); } set { __SetValueUInt(9, "value__interrupt_enable_en_tsd_int", (Byte)value); } }

        public TypeInterruptEnable InterruptEnableENTHRINT { get { return (TypeInterruptEnable)(Byte)__GetValueUInt(9, "value__interrupt_enable_en_thr_int"); } set { __SetValueUInt(9, "value__interrupt_enable_en_thr_int", (Byte)value); } }

        public TypeInterruptEnable InterruptEnableENBATINT { get { return (TypeInterruptEnable)(Byte)__GetValueUInt(9, "value__interrupt_enable_en_bat_int"); } set { __SetValueUInt(9, "value__interrupt_enable_en_bat_int", (Byte)value); } }

        public TypeInterruptEnable InterruptEnableENCHGINT { get { return (TypeInterruptEnable)(Byte)__GetValueUInt(9, "value__interrupt_enable_en_chg_int"); } set { __SetValueUInt(9, "value__interrupt_enable_en_chg_int", (Byte)value); } }

        public TypeInterruptEnable InterruptEnableENVININT { get { return (TypeInterruptEnable)(Byte)__GetValueUInt(9, "value__interrupt_enable_en_vin_int"); } set { __SetValueUInt(9, "value__interrupt_enable_en_vin_int", (Byte)value); } }

        /// <summary>
        /// Shared by the read-only interrupt status properties in slot 10. These have no setters,
        /// so slot 10's transmit message is built but never sent.
        /// </summary>
        public enum TypeInterruptActive : byte
        {
            InterruptNotTriggered = 0x00,
            InterruptTriggered = 0x01,
        };

        /// <summary>
        /// Each status getter performs its own transfer of slot 10. Reading all seven means seven
        /// bus reads, and the results may not come from the same instant.
        /// </summary>
        public TypeInterruptActive InterruptActiveTHERMLIMINT { get { return (TypeInterruptActive)(Byte)__GetValueUInt(10, "value__interrupt_active_therm_lim_int"); } }

        public TypeInterruptActive InterruptActiveWDINT { get { return (TypeInterruptActive)(Byte)__GetValueUInt(10, "value__interrupt_active_wd_int"); } }

        public TypeInterruptActive InterruptActiveTSDINT { get { return (TypeInterruptActive)(Byte)__GetValueUInt(10, "value__interrupt_active_tsd_int"); } }

        public TypeInterruptActive InterruptActiveTHRINT { get { return (TypeInterruptActive)(Byte)__GetValueUInt(10, "value__interrupt_active_thr_int"); } }

        public TypeInterruptActive InterruptActiveBATINT { get { return (TypeInterruptActive)(Byte)__GetValueUInt(10, "value__interrupt_active_bat_int"); } }

        public TypeInterruptActive InterruptActiveCHGINT { get { return (TypeInterruptActive)(Byte)__GetValueUInt(10, "value__interrupt_active_chg_int"); } }

        public TypeInterruptActive InterruptActiveVININT { get { return (TypeInterruptActive)(Byte)__GetValueUInt(10, "value__interrupt_active_vin_int"); } }

        /// <summary>
        /// The two members carry the same name root and differ only in the __1 suffix. Their
        /// meaning comes from the raw value, 0 or 1, not from the names.
        /// </summary>
        public enum TypeChargerStatus1VinOv : byte
        {
            VINxVVINOV = 0x00,
            VINxVVINOV__1 = 0x01,
        };

        /// <summary>
        /// Slot 11 charger status fields are read-only and are fetched again on each access.
        /// </summary>
        public TypeChargerStatus1VinOv ChargerStatus1VINOV { get { return (TypeChargerStatus1VinOv)(Byte)__GetValueUInt(11, "value__charger_status_1_vin_ov"); } }

        public enum TypeChargerStatus1VinOk : byte
        {
            VINxVVINOK = 0x00,
            VINxVVINOK__1 = 0x01,
        };

        public TypeChargerStatus1VinOk ChargerStatus1VINOK { get { return (TypeChargerStatus1VinOk)(Byte)__GetValueUInt(11, "value__charger_status_1_vin_ok"); } }

        public enum TypeChargerStatus1VinIlim : byte
        {
            VINxCurrentNotLimited = 0x00,
            VINxCurrentLimited = 0x01,
        };

        public TypeChargerStatus1VinIlim ChargerStatus1VINILIM { get { return (TypeChargerStatus1VinIlim)(Byte)__GetValueUInt(11, "value__charger_status_1_vin_ilim"); } }

        public enum TypeChargerStatus1ThermLim : byte
        {
            NotLimitedByTemperature = 0x00,
            LimitedByTemperature = 0x01,
        };

        public TypeChargerStatus1ThermLim ChargerStatus1THERMLIM { get { return (TypeChargerStatus1ThermLim)(Byte)__GetValueUInt(11, "value__charger_status_1_therm_lim"); } }

        public enum TypeChargerStatus1Chdone : byte
        {
            EndOfChargeCycleNotReached = 0x00,
            EndOfChargeCycleReached = 0x01,
        };

        public TypeChargerStatus1Chdone ChargerStatus1CHDONE { get { return (TypeChargerStatus1Chdone)(Byte)__GetValueUInt(11, "value__charger_status_1_chdone"); } }

        /// <summary>
        /// Eight states for raw codes 0 to 7. Any raw value above 7 would cast to an unnamed
        /// member.
        /// </summary>
        public enum TypeChargerStatus1ChargerStatus : byte
        {
            Off = 0x00,
            TrickleCharge = 0x01,
            FastChargeCCMode = 0x02,
            FastChargeCVMode = 0x03,
            ChargeComplete = 0x04,
            LDOMode = 0x05,
            TrickleOrFastChargeTimerExpired = 0x06,
            BatteryDetection = 0x07,
        };

        public TypeChargerStatus1ChargerStatus ChargerStatus1CHARGERSTATUS { get { return (TypeChargerStatus1ChargerStatus)(Byte)__GetValueUInt(11, "value__charger_status_1_charger_status"); } }

        /// <summary>
        /// Codes 5 and 6 have no member, so such raw values give unnamed enum values.
        /// </summary>
        public enum TypeChargerStatus2ThrStatus : byte
        {
            Off = 0x00,
            BatteryCold = 0x01,
            BatteryCool = 0x02,
            BatteryWarm = 0x03,
            BatteryHot = 0x04,
            ThermistorOK = 0x07,
        };

        /// <summary>
        /// Slot 12 is read-only, like slot 11.
        /// </summary>
        public TypeChargerStatus2ThrStatus ChargerStatus2THRSTATUS { get { return (TypeChargerStatus2ThrStatus)(Byte)__GetValueUInt(12, "value__charger_status_2_thr_status"); } }

        public enum TypeChargerStatus2RchLimInfo : byte
        {
            VBATSNSVRCH = 0x00,
            VBATSNSVRCH__1 = 0x01,
        };

        public TypeChargerStatus2RchLimInfo ChargerStatus2RCHLIMINFO { get { return (TypeChargerStatus2RchLimInfo)(Byte)__GetValueUInt(12, "value__charger_status_2_rch_lim_info"); } }

        /// <summary>
        /// Only codes 0 to 4 are named.
        /// </summary>
        public enum TypeChargerStatus2BatteryStatus : byte
        {
            BatteryMonitorOff = 0x00,
            NoBattery = 0x01,
            VBATSNSVTRK = 0x02,
            VTRKVBATSNSVWEAK = 0x03,
            VBATSNSVWEAK = 0x04,
        };

        public TypeChargerStatus2BatteryStatus ChargerStatus2BATTERYSTATUS { get { return (TypeChargerStatus2BatteryStatus)(Byte)__GetValueUInt(12, "value__charger_status_2_battery_status"); } }

        public enum TypeFaultBatShr : byte
        {
            BatteryNotShort = 0x00,
            BatteryShort = 0x01,
        };

        /// <summary>
        /// Slot 13 fault fields have setters, unlike the status slots. Writing one sends all three
        /// fault fields from the transmit message, which starts from the defaults, not from the
        /// latest read.
        /// </summary>
        public TypeFaultBatShr FaultBATSHR { get { return (TypeFaultBatShr)(Byte)__GetValueUInt(13, "value__fault_bat_shr"); } set { __SetValueUInt(13, "value__fault_bat_shr", (Byte)value); } }

        public enum TypeFaultOverTemp : byte
        {
            NoOvertemperature = 0x00,
            Overtemperature = 0x01,
        };

        /// <summary>
        /// TSD130C and TSD140C share the overtemperature enum and slot 13. They differ only by
        /// field id.
        /// </summary>
        public TypeFaultOverTemp FaultTSD130C { get { return (TypeFaultOverTemp)(Byte)__GetValueUInt(13, "value__fault_tsd_130c"); } set { __SetValueUInt(13, "value__fault_tsd_130c", (Byte)value); } }

        public TypeFaultOverTemp FaultTSD140C { get { return (TypeFaultOverTemp)(Byte)__GetValueUInt(13, "value__fault_tsd_140c"); } set { __SetValueUInt(13, "value__fault_tsd_140c", (Byte)value); } }

        public enum TypeBatteryShortTbatShr : byte
        {
            Value_1 = 0x00,
            Value_2 = 0x01,
            Value_4 = 0x02,
            Value_10 = 0x03,
            Value_30 = 0x04,
            Value_60 = 0x05,
            Value_120 = 0x06,
            Value_180 = 0x07,
        };

        /// <summary>
        /// Slot 14 holds the TBAT_SHR and VBAT_SHR fields.
        /// </summary>
        public TypeBatteryShortTbatShr BatteryShortTBATSHR { get { return (TypeBatteryShortTbatShr)(Byte)__GetValueUInt(14, "value__battery_short_tbat_shr"); } set { __SetValueUInt(14, "value__battery_short_tbat_shr", (Byte)value); } }

        public enum TypeBatteryShortVbatShr : byte
        {
            Value_2_0 = 0x00,
            Value_2_1 = 0x01,
            Value_2_2 = 0x02,
            Value_2_3 = 0x03,
            Value_2_4 = 0x04,
            Value_2_5 = 0x05,
            Value_2_6 = 0x06,
            Value_2_7 = 0x07,
        };

        public TypeBatteryShortVbatShr BatteryShortVBATSHR { get { return (TypeBatteryShortVbatShr)(Byte)__GetValueUInt(14, "value__battery_short_vbat_shr"); } set { __SetValueUInt(14, "value__battery_short_vbat_shr", (Byte)value); } }

        /// <summary>
        /// Slot 15 groups IEND, the three EOC selectors and SYS_EN_SET. Member names step unevenly,
        /// so codes must be taken from the enum and not computed.
        /// </summary>
        public enum TypeIendIend : byte
        {
            Value_12_5 = 0x00,
            Value_32_5 = 0x01,
            Value_52_5 = 0x02,
            Value_72_5 = 0x03,
            Value_92_5 = 0x04,
            Value_117_5 = 0x05,
            Value_142_5 = 0x06,
            Value_170_0 = 0x07,
        };

        public TypeIendIend IENDIEND { get { return (TypeIendIend)(Byte)__GetValueUInt(15, "value__iend_iend"); } set { __SetValueUInt(15, "value__iend_iend", (Byte)value); } }

        public enum TypeIendC20Eoc : byte
        {
            ICHG20NotTerminationCurrent = 0x00,
            ICHG20TerminationCurrent = 0x01,
        };

        public TypeIendC20Eoc IENDC20EOC { get { return (TypeIendC20Eoc)(Byte)__GetValueUInt(15, "value__iend_c20_eoc"); } set { __SetValueUInt(15, "value__iend_c20_eoc", (Byte)value); } }

        public enum TypeIendC10Eoc : byte
        {
            ICHG10NotTerminationCurrent = 0x00,
            ICHG10TerminationCurrent = 0x01,
        };

        public TypeIendC10Eoc IENDC10EOC { get { return (TypeIendC10Eoc)(Byte)__GetValueUInt(15, "value__iend_c10_eoc"); } set { __SetValueUInt(15, "value__iend_c10_eoc", (Byte)value); } }

        public enum TypeIendC5Eoc : byte
        {
            ICHG5NotTerminationCurrent = 0x00,
            ICHG5TerminationCurrent = 0x01,
        };

        public TypeIendC5Eoc IENDC5EOC { get { return (TypeIendC5Eoc)(Byte)__GetValueUInt(15, "value__iend_c5_eoc"); } set { __SetValueUInt(15, "value__iend_c5_eoc", (Byte)value); } }

        /// <summary>
        /// Four raw codes, 0 to 3, matching the four named members.
        /// </summary>
        public enum TypeIendSysEnSet : byte
        {
            SYSENIsActivatedWhenLDOIsActiveAndTheSystemVoltageIsAvailable = 0x00,
            SYSENActivatedByISOBxVoltageTheBatteryChargingMode = 0x01,
            SYSENIsActivatedAndTheIsolationFETIsDisabledWhenTheBatteryDropsBelowVWEAK = 0x02,
            SYSENIsActiveInLDOModeWhenTheChargerIsDisabledSYSENIsActiveInTheChargingModeWhenVISOBVWEAK = 0x03,
        };

        /// <summary>
        /// Last of the slot 15 fields. Like the others, its setter sends every slot 15 field
        /// currently in the transmit message.
        /// </summary>
        public TypeIendSysEnSet IENDSYSENSET { get { return (TypeIendSysEnSet)(Byte)__GetValueUInt(15, "value__iend_sys_en_set"); } set { __SetValueUInt(15, "value__iend_sys_en_set", (Byte)value); } }

        /// <summary>
        /// Builds slot idx from the value group that contains the field id. Any field id from a
        /// group can locate that group, so each slot is registered by its first field.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call)
        {
            // FindIndexById returns -1 when the loaded description file has no such id. The check
            // below turns that into an exception, so construction fails early instead of leaving a
            // null slot.
            int value_group_idx = value_groups.FindIndexById(id);
            if (value_group_idx == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

            // When process_call is false, reads use a separate receive message built from the same
            // group, so the data read back never overwrites the values queued for sending.
            if (process_call == false)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                // When process_call is true, one message serves both directions, so a read would
                // replace the pending transmit data. Every call in __Init passes false.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Loads the groups for this address, fills all sixteen slots, and then sets each transmit
        /// message to its defaults.
        /// </summary>
        private void __Init()
        {
            // Reads the value groups that the master resolved from the map for this address. This
            // relies on the constructor having registered the description file first.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The array size of 16 must equal the number of __InitMsgs calls below and the highest
            // slot index used by the properties plus one. A slot left unfilled would make the
            // foreach below fail on a null message.
            m_msgs_tx = new DorlenexMasterMessageTx[16];
            m_msgs_rx = new DorlenexMasterMessage[16];
            m_tx_flush_needed = new bool[16];
            // The slot numbers here are the same indexes the properties pass to __GetValueUInt and
            // __SetValueUInt. Changing one without the other would make a property look up its
            // field id in the wrong group.
            __InitMsgs(value_groups, 0, "value__manufacturer_and_model_id_manuf", false);
            __InitMsgs(value_groups, 1, "value__silicon_revision_rev", false);
            __InitMsgs(value_groups, 2, "value__vinx_pins_settings_rfu", false);
            __InitMsgs(value_groups, 3, "value__termination_settings_vtrm", false);
            __InitMsgs(value_groups, 4, "value__charging_current_ichg", false);
            __InitMsgs(value_groups, 5, "value__voltage_thresholds_dis_rch", false);
            __InitMsgs(value_groups, 6, "value__timer_settings_en_tend", false);
            __InitMsgs(value_groups, 7, "value__functional_settings_1_dis_ic1", false);
            __InitMsgs(value_groups, 8, "value__functional_settings_2_en_jeita", false);
            __InitMsgs(value_groups, 9, "value__interrupt_enable_en_therm_lim_int", false);
            __InitMsgs(value_groups, 10, "value__interrupt_active_therm_lim_int", false);
            __InitMsgs(value_groups, 11, "value__charger_status_1_vin_ov", false);
            __InitMsgs(value_groups, 12, "value__charger_status_2_thr_status", false);
            __InitMsgs(value_groups, 13, "value__fault_bat_shr", false);
            __InitMsgs(value_groups, 14, "value__battery_short_tbat_shr", false);
            __InitMsgs(value_groups, 15, "value__iend_iend", false);
            // Runs only after every slot exists. It gives each transmit message a full set of
            // default values, so a first write to any field sends defined values for that group's
            // other fields.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
        }

        /// <summary>
        /// Chooses between sending slot idx now and deferring it. The field value itself is already
        /// stored in the transmit message by the caller.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            // With auto flush off, repeated writes to the same slot just keep the flag set, and
            // Flush later sends that slot's transmit message once with all accumulated changes.
            if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
            else { m_tx_flush_needed[idx] = true; }
        }

        /// <summary>
        /// Reads the whole group fresh from the bus on every call and returns the named field as
        /// UInt32. Callers cast it down to Byte, so only the low 8 bits survive.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, String id)
        {
            // The receive message is transferred before the field is extracted. Without the
            // transfer, the getter would return whatever the last read of this slot left in the
            // message.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]); return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes the field into the slot's transmit message first and then sends or defers it. The
        /// value is stored even when the transfer is deferred, so Flush sends the latest value.
        /// </summary>
        private void __SetValueUInt(int idx, String id, UInt32 value)
        {
            // The setters pass enum values cast to Byte, so value here fits in 8 bits for all of
            // them.
            m_msgs_tx[idx].set_DataAsUInt(id, value); __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends every slot marked dirty, in slot order 0 to 15, and clears each flag after its
        /// transfer.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                // The flag is cleared only after TransferData returns. If a transfer throws, that
                // slot and any later dirty slots keep their flags, so a later Flush sends them
                // again.
                if (m_tx_flush_needed[i] == true) { m_dorlenex_master.TransferData(m_msgs_tx[i]); m_tx_flush_needed[i] = false; }
            }
        }

        /// <summary>
        /// Setting AutoFlush to true sends any writes queued while it was false, so queued writes
        /// cannot be left behind once immediate sending resumes. Setting it to false only stops
        /// immediate sends. It neither sends nor discards anything already pending.
        /// </summary>
        public Boolean AutoFlush { get { return (m_tx_auto_flush); } set { m_tx_auto_flush = value; if (m_tx_auto_flush == true) { this.Flush(); } } }
    }
}

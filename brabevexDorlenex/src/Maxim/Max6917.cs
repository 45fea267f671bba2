/*
 * Exposes a device at one I2C address as typed properties, each mapped to a field of a value group
 * described by a DORLENEX file. The constructor loads that file, and __Init builds one TX message
 * and one RX message for each of twenty slots, each bound to a group. Every getter transfers its
 * slot's RX message over the bus and then extracts the named field. Every setter writes the field
 * into the slot's TX buffer and then either transfers the whole group at once or, with AutoFlush
 * off, marks the slot so that Flush sends it later. TX buffers hold only what was set through this
 * object and are never refreshed from reads.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    public class Max6917
    {
        /// <summary>
        /// Holds the search directory and the file registered for this address; m_dorlenex_master
        /// is built from it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer in this class, for both reads and writes.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Passed to every message built in __InitMsgs, so all twenty slots target the same device.
        /// </summary>
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// One TX message per slot, with the same indexing as m_msgs_rx. Each buffer keeps the
        /// values set into it between transfers and is always sent as a whole group.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Indexed by group, not by field: one slot per value group in the DORLENEX file. Several
        /// properties share a slot, e.g. slot 16 holds all the alarm trigger flags and slot 18 all
        /// the control bits.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// When true, a setter transfers its group immediately; when false, it only raises the
        /// slot's entry in m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot. __TransferDataTx sets it, and Flush clears it once that
        /// slot's transfer has returned.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The DORLENEX file has to be registered for this address before DorlenexMaster is built, and
        /// m_i2c_addr must be set before __Init, which uses it for every message.
        /// </summary>
        public Max6917(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6917.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;
            // Setters are immediate by default. __Init makes no TransferData call, so this value
            // does not change what construction does.
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// Each read performs one bus transfer of the whole slot 0 group and returns the field cast
        /// to byte, which keeps only the low 8 bits of the uint.
        /// </summary>
        public byte Seconds
        {
            get { return (byte)__GetValueUInt(0, "value__seconds"); }
            set { __SetValueUInt(0, "value__seconds", value); }
        }

        public byte Minutes
        {
            get { return (byte)__GetValueUInt(1, "value__minutes"); }
            set { __SetValueUInt(1, "value__minutes", value); }
        }

        /// <summary>
        /// Shares slot 2 with Switch12To24Hours1224, so reading both costs two transfers. Setting
        /// one of them sends the other with its last value set through this object, or with its
        /// file default if it was never set.
        /// </summary>
        public byte Hours
        {
            get { return (byte)__GetValueUInt(2, "value__hours"); }
            set { __SetValueUInt(2, "value__hours", value); }
        }

        /// <summary>
        /// The members are the raw field values, 1 and 0. The getter casts without any check, so
        /// any other field value comes back as an unnamed enum value.
        /// </summary>
        public enum H1224Type : byte
        {
            Value_12Hours=1,
            Value_24Hours=0

        }
        public H1224Type Switch12To24Hours1224
        {
            get { return (H1224Type)(byte)__GetValueUInt(2, "value__switch_12_to_24_hours_1224"); }
            set { __SetValueUInt(2, "value__switch_12_to_24_hours_1224", (byte)value); }
        }

        public byte WeekDay
        {
            get { return (byte)__GetValueUInt(3, "value__week_day"); }
            set { __SetValueUInt(3, "value__week_day", value); }
        }

        public byte Date
        {
            get { return (byte)__GetValueUInt(4, "value__date"); }
            set { __SetValueUInt(4, "value__date", value); }
        }

        public byte Month
        {
            get { return (byte)__GetValueUInt(5, "value__month"); }
            set { __SetValueUInt(5, "value__month", value); }
        }

        public byte Year
        {
            get { return (byte)__GetValueUInt(6, "value__year"); }
            set { __SetValueUInt(6, "value__year", value); }
        }

        public byte Century
        {
            get { return (byte)__GetValueUInt(7, "value__century"); }
            set { __SetValueUInt(7, "value__century", value); }
        }

        public byte ClockBurstMode
        {
            get { return (byte)__GetValueUInt(8, "value__clock_burst_mode"); }
            set { __SetValueUInt(8, "value__clock_burst_mode", value); }
        }

        public byte AlarmSeconds
        {
            get { return (byte)__GetValueUInt(9, "value__alarm_seconds"); }
            set { __SetValueUInt(9, "value__alarm_seconds", value); }
        }

        public byte AlarmMinutes
        {
            get { return (byte)__GetValueUInt(10, "value__alarm_minutes"); }
            set { __SetValueUInt(10, "value__alarm_minutes", value); }
        }

        /// <summary>
        /// Shares slot 11 with AlarmSwitch12To24Hours1224, the same pairing as Hours in slot 2.
        /// </summary>
        public byte AlarmHours
        {
            get { return (byte)__GetValueUInt(11, "value__alarm_hours"); }
            set { __SetValueUInt(11, "value__alarm_hours", value); }
        }

        public H1224Type AlarmSwitch12To24Hours1224
        {
            get { return (H1224Type)(byte)__GetValueUInt(11, "value__alarm_switch_12_to_24_hours_1224"); }
            set { __SetValueUInt(11, "value__alarm_switch_12_to_24_hours_1224", (byte)value); }
        }

        public byte AlarmWeekDay
        {
            get { return (byte)__GetValueUInt(12, "value__alarm_week_day"); }
            set { __SetValueUInt(12, "value__alarm_week_day", value); }
        }

        public byte AlarmDate
        {
            get { return (byte)__GetValueUInt(13, "value__alarm_date"); }
            set { __SetValueUInt(13, "value__alarm_date", value); }
        }

        public byte AlarmMonth
        {
            get { return (byte)__GetValueUInt(14, "value__alarm_month"); }
            set { __SetValueUInt(14, "value__alarm_month", value); }
        }

        public byte AlarmYear
        {
            get { return (byte)__GetValueUInt(15, "value__alarm_year"); }
            set { __SetValueUInt(15, "value__alarm_year", value); }
        }

        public enum SecEnableType : byte
        {
            TriggerAlarmOnASpecificSecondEnable=1,
            TriggerAlarmOnASpecificSecondDisable=0

        }
        /// <summary>
        /// First of the seven flags in slot 16. With AutoFlush on, setting three of them sends slot
        /// 16 three times, and each transfer carries all seven flags from the TX buffer.
        /// </summary>
        public SecEnableType TriggerAlarmOnASpecificSecondSEC
        {
            get { return (SecEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_on_a_specific_second_sec"); }
            set { __SetValueUInt(16, "value__trigger_alarm_on_a_specific_second_sec", (byte)value); }
        }

        public enum MinEnableType : byte
        {
            TriggerAlarmOnASpecificMinuteEnable=1,
            TriggerAlarmOnASpecificMinuteDisable=0

        }
        public MinEnableType TriggerAlarmOnASpecificMinuteMIN
        {
            get { return (MinEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_on_a_specific_minute_min"); }
            set { __SetValueUInt(16, "value__trigger_alarm_on_a_specific_minute_min", (byte)value); }
        }

        public enum HourEnableType : byte
        {
            TriggerAlarmOnASpecificHourEnable=1,
            TriggerAlarmOnASpecificHourDisable=0

        }
        public HourEnableType TriggerAlarmOnASpecificHourHOUR
        {
            get { return (HourEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_on_a_specific_hour_hour"); }
            set { __SetValueUInt(16, "value__trigger_alarm_on_a_specific_hour_hour", (byte)value); }
        }

        public enum DateEnableType : byte
        {
            TriggerAlarmOnASpecificDateEnable=1,
            TriggerAlarmOnASpecificDateDisable=0

        }
        public DateEnableType TriggerAlarmOnASpecificDateDATE
        {
            get { return (DateEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_on_a_specific_date_date"); }
            set { __SetValueUInt(16, "value__trigger_alarm_on_a_specific_date_date", (byte)value); }
        }

        public enum MonthEnableType : byte
        {
            TriggerAlarmOnASpecificMonthEnable=1,
            TriggerAlarmOnASpecificMonthDisable=0

        }
        public MonthEnableType TriggerAlarmOnASpecificMonthMONTH
        {
            get { return (MonthEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_on_a_specific_month_month"); }
            set { __SetValueUInt(16, "value__trigger_alarm_on_a_specific_month_month", (byte)value); }
        }

        public enum DayEnableType : byte
        {
            TriggerAlarmOnASpecificDayEnable=1,
            TriggerAlarmOnASpecificDayDisable=0

        }
        public DayEnableType TriggerAlarmOnASpecificDayDAY
        {
            get { return (DayEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_on_a_specific_day_day"); }
            set { __SetValueUInt(16, "value__trigger_alarm_on_a_specific_day_day", (byte)value); }
        }

        public enum YearEnableType : byte
        {
            TriggerAlarmOnASpecificYearEnable=1,
            TriggerAlarmOnASpecificYearDisable=0

        }
        public YearEnableType TriggerAlarmOnASpecificYearYEAR
        {
            get { return (YearEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_on_a_specific_year_year"); }
            set { __SetValueUInt(16, "value__trigger_alarm_on_a_specific_year_year", (byte)value); }
        }

        public enum OncesecEnableType : byte
        {
            TriggerAlarmOnceEverySecondEnable=1,
            TriggerAlarmOnceEverySecondDisable=0

        }
        public OncesecEnableType TriggerAlarmOnceEverySecondONESEC
        {
            get { return (OncesecEnableType)(byte)__GetValueUInt(16, "value__trigger_alarm_once_every_second_one_sec"); }
            set { __SetValueUInt(16, "value__trigger_alarm_once_every_second_one_sec", (byte)value); }
        }

        public enum Vbat1khzType : byte
        {
            EnableFout1KHzUsingVBAT=1,
            DisableFout1KHzUsingVBAT=0

        }
        /// <summary>
        /// First of the four FOUT enable fields in slot 17. Its field id is also the id that __Init
        /// uses to find the group.
        /// </summary>
        public Vbat1khzType EnableFOUT1KHzUsingVBAT1kHzVBATEN
        {
            get { return (Vbat1khzType)(byte)__GetValueUInt(17, "value__enable_fout_1_khz_using_vbat_1khz_vbat_en"); }
            set { __SetValueUInt(17, "value__enable_fout_1_khz_using_vbat_1khz_vbat_en", (byte)value); }
        }

        public enum Vbat32khzType : byte
        {
            EnableFout32KHzUsingVBAT=1,
            DisableFout32KHzUsingVBAT=0

        }
        public Vbat32khzType EnableFOUT32KHzUsingVBAT32kHzVBATEN
        {
            get { return (Vbat32khzType)(byte)__GetValueUInt(17, "value__enable_fout_32_khz_using_vbat_32khz_vbat_en"); }
            set { __SetValueUInt(17, "value__enable_fout_32_khz_using_vbat_32khz_vbat_en", (byte)value); }
        }

        public enum Vcc1khzType : byte
        {
            EnableFout1KHzUsingVCC=1,
            DisableFout1KHzUsingVCC=0

        }
        public Vcc1khzType EnableFOUT1KHzUsingVCC1kHzVCCEN
        {
            get { return (Vcc1khzType)(byte)__GetValueUInt(17, "value__enable_fout_1_khz_using_vcc_1khz_vcc_en"); }
            set { __SetValueUInt(17, "value__enable_fout_1_khz_using_vcc_1khz_vcc_en", (byte)value); }
        }

        public enum Vcc32khzType : byte
        {
            EnableFout32KHzUsingVCC=1,
            DisableFout32KHzUsingVCC=0

        }
        public Vcc32khzType EnableFOUT32KHzUsingVCC32kHzVCCEN
        {
            get { return (Vcc32khzType)(byte)__GetValueUInt(17, "value__enable_fout_32_khz_using_vcc_32khz_vcc_en"); }
            set { __SetValueUInt(17, "value__enable_fout_32_khz_using_vcc_32khz_vcc_en", (byte)value); }
        }

        public enum BattOnblinkType : byte
        {
            EnableBatteryOnBlinking=1,
            DisableBatteryOnBlinking=0

        }
        /// <summary>
        /// First of the seven fields in slot 18, which runs through WriteProtectionEnableWP.
        /// </summary>
        public BattOnblinkType BatteryOnBlinkingBATTONBLINK
        {
            get { return (BattOnblinkType)(byte)__GetValueUInt(18, "value__battery_on_blinking_batt_on_blink"); }
            set { __SetValueUInt(18, "value__battery_on_blinking_batt_on_blink", (byte)value); }
        }

        public enum BattLoblinkType : byte
        {
            EnableBatteryLowBlinking=1,
            DisableBatteryLowBlinking=0

        }
        public BattLoblinkType BatteryLowBlinkingBATTLOBLINK
        {
            get { return (BattLoblinkType)(byte)__GetValueUInt(18, "value__battery_low_blinking_batt_lo_blink"); }
            set { __SetValueUInt(18, "value__battery_low_blinking_batt_lo_blink", (byte)value); }
        }

        public enum WatchdogTimeType : byte
        {
            WatchdogTimeoutPeriod200Ms=1,
            WatchdogTimeoutPeriod16S=0

        }
        public WatchdogTimeType WatchdogTimeWDTIME
        {
            get { return (WatchdogTimeType)(byte)__GetValueUInt(18, "value__watchdog_time_wd_time"); }
            set { __SetValueUInt(18, "value__watchdog_time_wd_time", (byte)value); }
        }

        public enum WatchdogEnableType : byte
        {
            EnableWatchdog=1,
            DisableWatchdog=0

        }
        public WatchdogEnableType WatchdogEnableWDEN
        {
            get { return (WatchdogEnableType)(byte)__GetValueUInt(18, "value__watchdog_enable_wd_en"); }
            set { __SetValueUInt(18, "value__watchdog_enable_wd_en", (byte)value); }
        }

        public enum BatteryTestType : byte
        {
            UseExternalResistorDivider=1,
            UseInternalResistorDivider=0

        }
        public BatteryTestType BatteryInternalExternalTestINTEXTTEST
        {
            get { return (BatteryTestType)(byte)__GetValueUInt(18, "value__battery_internalexternal_test_intext_test"); }
            set { __SetValueUInt(18, "value__battery_internalexternal_test_intext_test", (byte)value); }
        }

        public enum CrystalFailType : byte
        {
            EnableCrystalFailDetection=1,
            DisableCrystalFailDetection=0

        }
        public CrystalFailType CrystalFailEnableXTALEN
        {
            get { return (CrystalFailType)(byte)__GetValueUInt(18, "value__crystal_fail_enable_xtal_en"); }
            set { __SetValueUInt(18, "value__crystal_fail_enable_xtal_en", (byte)value); }
        }

        public enum WriteProtectType : byte
        {
            EnableWriteProtection=1,
            DisableWriteProtection=0

        }
        public WriteProtectType WriteProtectionEnableWP
        {
            get { return (WriteProtectType)(byte)__GetValueUInt(18, "value__write_protection_enable_wp"); }
            set { __SetValueUInt(18, "value__write_protection_enable_wp", (byte)value); }
        }

        public enum AlarmOutType : byte
        {
            AlarmOutputIsTriggered=1,
            AlarmOutputIsNotTriggered=0

        }
        /// <summary>
        /// First of the four fields in slot 19, which runs through CrystalFailDetectBitXTALFAIL.
        /// These have setters like the others, and any setter here sends the TX buffer's copy of
        /// all four, not the values just read.
        /// </summary>
        public AlarmOutType AlarmOutputFlagALMOUT
        {
            get { return (AlarmOutType)(byte)__GetValueUInt(19, "value__alarm_output_flag_alm_out"); }
            set { __SetValueUInt(19, "value__alarm_output_flag_alm_out", (byte)value); }
        }

        public enum BattLoType : byte
        {
            BatteryPowerIsLow=1,
            BatteryPowerIsNotLow=0

        }
        public BattLoType BatteryLowBATTLO
        {
            get { return (BattLoType)(byte)__GetValueUInt(19, "value__battery_low_batt_lo"); }
            set { __SetValueUInt(19, "value__battery_low_batt_lo", (byte)value); }
        }

        public enum DataValidType : byte
        {
            ValidDataInRTC=1,
            NoValidDataInRTC=0

        }
        public DataValidType DataValidBitDATAVALID
        {
            get { return (DataValidType)(byte)__GetValueUInt(19, "value__data_valid_bit_data_valid"); }
            set { __SetValueUInt(19, "value__data_valid_bit_data_valid", (byte)value); }
        }

        public enum XtalFailType : byte
        {
            CrystalFailure=1,
            NormalOperationOfCrystal=0

        }
        public XtalFailType CrystalFailDetectBitXTALFAIL
        {
            get { return (XtalFailType)(byte)__GetValueUInt(19, "value__crystal_fail_detect_bit_xtal_fail"); }
            set { __SetValueUInt(19, "value__crystal_fail_detect_bit_xtal_fail", (byte)value); }
        }


        /// <summary>
        /// Binds slot idx to the value group whose id is given. The id must name a group in the
        /// loaded DORLENEX file, or construction fails.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            if (i == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The slot's TX and RX messages are both built from value_groups[i] and m_i2c_addr, so
            // they address the same group on the same device.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            // Every call in __Init passes false, so each slot gets its own RX message, and reads
            // never alter the TX buffer.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            }
            else
            {
                // With process_call true, the RX slot refers to the TX message object itself, so
                // reads and writes for that slot would share one message.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            // Resolves the groups from the file registered for m_i2c_addr in the constructor.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // All three arrays have length 20, matching slot indices 0 to 19 used below. Adding a
            // slot needs the length raised in all three, or the index goes out of range.
            m_msgs_tx = new DorlenexMasterMessageTx[20];
            m_msgs_rx = new DorlenexMasterMessage[20];

            m_tx_flush_needed = new bool[20];

            __InitMsgs(value_groups, 0, "value__seconds", false);
            __InitMsgs(value_groups, 1, "value__minutes", false);
            __InitMsgs(value_groups, 2, "value__hours", false);
            __InitMsgs(value_groups, 3, "value__week_day", false);
            __InitMsgs(value_groups, 4, "value__date", false);
            __InitMsgs(value_groups, 5, "value__month", false);
            __InitMsgs(value_groups, 6, "value__year", false);
            __InitMsgs(value_groups, 7, "value__century", false);
            __InitMsgs(value_groups, 8, "value__clock_burst_mode", false);
            __InitMsgs(value_groups, 9, "value__alarm_seconds", false);
            __InitMsgs(value_groups, 10, "value__alarm_minutes", false);
            __InitMsgs(value_groups, 11, "value__alarm_hours", false);
            __InitMsgs(value_groups, 12, "value__alarm_week_day", false);
            __InitMsgs(value_groups, 13, "value__alarm_date", false);
            __InitMsgs(value_groups, 14, "value__alarm_month", false);
            __InitMsgs(value_groups, 15, "value__alarm_year", false);
            // For slots 16 to 19, the id given here is the group's first field. Properties still
            // pass their own field ids to get and set, and those ids pick a field inside the bound
            // group.
            __InitMsgs(value_groups, 16, "value__trigger_alarm_on_a_specific_second_sec", false);
            __InitMsgs(value_groups, 17, "value__enable_fout_1_khz_using_vbat_1khz_vbat_en", false);
            __InitMsgs(value_groups, 18, "value__battery_on_blinking_batt_on_blink", false);
            __InitMsgs(value_groups, 19, "value__alarm_output_flag_alm_out", false);
            // Each TX buffer starts from the defaults in the DORLENEX file, not from the chip. A setter
            // sends its whole group, so fields in that group never set through this object go out
            // with those defaults.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// With auto-flush on, each setter call makes one transfer. With it off, only the flag is
        /// raised, so repeated sets to one slot collapse into a single transfer. For example,
        /// setting Hours and then Switch12To24Hours1224 marks slot 2 twice, and Flush sends it once
        /// with both fields.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Always transfers before extracting, so each call reflects the device at that moment.
        /// Values set but not yet flushed sit in the separate TX buffer and do not appear in the
        /// result.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The field is written into the TX buffer before the transfer, so the group goes out with
        /// the new value plus every other field currently buffered for that slot.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }


        /// <summary>
        /// Sends pending slots in index order 0 to 19, not in the order they were set. A flag is
        /// cleared only after its transfer returns, so if a transfer throws, that slot and all
        /// later pending ones stay flagged for the next Flush.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Switching to true sends everything pending at once. Switching to false sends nothing and
        /// only changes how later setters behave. Setting true when it is already true still calls
        /// Flush, which does nothing when no flag is raised.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }

            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

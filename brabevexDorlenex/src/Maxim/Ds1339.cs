using System;

/**
 * \file Ds1339.cs
 * \brief This file provides access to the DS1339 real-time clock.
 *
 * The following functions are defined:
 *
 *  - Constructor
 *  - Seconds
 *  - Minutes
 *  - Hours
 *  - Switch12To24Hours1224
 *  - Day
 *  - Date
 *  - Month
 *  - Century
 *  - Year
 *  - Alarm1Seconds
 *  - Alarm1MaskBitsA1Mx
 *  - Alarm1Minutes
 *  - Alarm1Hours
 *  - Alarm1Switch12To24Hours1224
 *  - Alarm1Date
 *  - Alarm1DayDateSwitchDYDT
 *  - Alarm2Minutes
 *  - Alarm2MaskBitsA2Mx
 *  - Alarm2Hours
 *  - Alarm2Switch12To24Hours1224
 *  - Alarm2Date
 *  - Alarm2DayDateSwitchDYDT
 *  - Alarm1InterruptEnableA1IE
 *  - Alarm2InterruptEnableA2IE
 *  - Alarm2InterruptControlINTCN
 *  - SquareWaveOutputRSx
 *  - BatteryBackedSquareWaveInterrruptEnableBBSQI
 *  - EnableOscillatorEOSC
 *  - Alarm1FlagA1F
 *  - Alarm2FlagA2F
 *  - OscillatorStopFlagOSF
 *  - TrickleChargeTCSx
 *  - DiodeSelectDSx
 *  - ResistorSelectROUTx
 *  - Flush
 *  - AutoFlush
 */

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for the DS1339 clock, reached at one I2C address through the value groups of
    /// "ds1339.dorlenex". Each property maps to one of twelve message slots, and the slot index is fixed
    /// by the order of the __InitMsgs calls in __Init. Getters always read from the bus, while
    /// setters send at once or are held until Flush, depending on AutoFlush.
    /// </summary>
    public class Ds1339
    {
        private brabevex.I2cApi.DotNet.DorlenexMap                   m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster                m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress               m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[]     m_msgs_tx;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]       m_msgs_rx;
        /// <summary>
        /// True means every setter transfers its slot right away. False means setters only mark the
        /// slot in m_tx_flush_needed.
        /// </summary>
        private bool                                         m_tx_auto_flush;
        /// <summary>
        /// Holds one flag per slot and has the same length as m_msgs_tx. A slot that is set several
        /// times before a flush is still sent only once, carrying its latest data.
        /// </summary>
        private bool[]                                       m_tx_flush_needed;

        /// <summary>
        /// The constructor loads the register description from dorlenex_directory and builds every
        /// message. It throws if any expected value group id is not in the file, so a mismatched
        /// file fails here and not on first use.
        /// </summary>
        public Ds1339(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1339.dorlenex");
            this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
            this.m_i2c_addr = i2c_addr;
            // AutoFlush must be true before __Init runs. With that default, a new object sends
            // every write at once unless the caller turns AutoFlush off.
            this.m_tx_auto_flush = true;
            this.__Init();
        }

        public byte Seconds
        {
            get { return (byte)this.__GetValueUInt(0, "value__seconds"); }
            // A byte widens to uint with no loss. Any range or encoding check is left to the value
            // group in the file.
            set { this.__SetValueUInt(0, "value__seconds", value); }
        }

        public byte Minutes
        {
            get { return (byte)this.__GetValueUInt(1, "value__minutes"); }
            // Slot 1 holds the minutes and is sent on its own, so a minute write never touches the
            // seconds slot.
            set { this.__SetValueUInt(1, "value__minutes", value); }
        }

        public byte Hours
        {
            get { return (byte)this.__GetValueUInt(2, "value__hours"); }
            // Hours and the 12/24-hour switch share slot 2. A write of either one sends the whole
            // slot data, which includes whatever this object last stored for the other field.
            set { this.__SetValueUInt(2, "value__hours", value); }
        }

        public H1224Type Switch12To24Hours1224
        {
            get { return (H1224Type)this.__GetValueUInt(2, "value__switch_12_to_24_hours_1224"); }
            // The enum is cast to uint. A value outside H1224Type still passes through, because
            // nothing here checks it against the enum.
            set { this.__SetValueUInt(2, "value__switch_12_to_24_hours_1224", (uint)value); }
        }

        public byte Day
        {
            get { return (byte)this.__GetValueUInt(3, "value__day"); }
            set { this.__SetValueUInt(3, "value__day", value); }
        }

        public byte Date
        {
            get { return (byte)this.__GetValueUInt(4, "value__date"); }
            set { this.__SetValueUInt(4, "value__date", value); }
        }

        public byte Month
        {
            get { return (byte)this.__GetValueUInt(5, "value__month"); }
            // Month and Century share slot 5. With AutoFlush off, setting both before Flush still
            // costs only one transfer.
            set { this.__SetValueUInt(5, "value__month", value); }
        }

        public byte Century
        {
            // Century has no value group of its own in __Init. It is read from the slot-5 message,
            // which was found by the id "value__month".
            get { return (byte)this.__GetValueUInt(5, "value__century"); }
            set { this.__SetValueUInt(5, "value__century", value); }
        }

        public byte Year
        {
            get { return (byte)this.__GetValueUInt(6, "value__year"); }
            set { this.__SetValueUInt(6, "value__year", value); }
        }

        public byte Alarm1Seconds
        {
            // Slot 7 is the "value__alarm_1_seconds" group. All Alarm 1 fields, including minutes,
            // hours, date and the masks, are read and written through this one message.
            get { return (byte)this.__GetValueUInt(7, "value__alarm_1_seconds"); }
            set { this.__SetValueUInt(7, "value__alarm_1_seconds", value); }
        }

        public AlarmMask1Type Alarm1MaskBitsA1Mx
        {
            // The value is the combined mask bits as one number. Several masks share one meaning;
            // for example, 15 and 31 both mean once per second.
            get { return (AlarmMask1Type)this.__GetValueUInt(7, "value__alarm1_mask_bits_a1mx"); }
            set { this.__SetValueUInt(7, "value__alarm1_mask_bits_a1mx", (uint)value); }
        }

        public byte Alarm1Minutes
        {
            get { return (byte)this.__GetValueUInt(7, "value__alarm_1_minutes"); }
            set { this.__SetValueUInt(7, "value__alarm_1_minutes", value); }
        }

        public byte Alarm1Hours
        {
            get { return (byte)this.__GetValueUInt(7, "value__alarm_1_hours"); }
            set { this.__SetValueUInt(7, "value__alarm_1_hours", value); }
        }

        public H1224Type Alarm1Switch12To24Hours1224
        {
            get { return (H1224Type)this.__GetValueUInt(7, "value__alarm_1_switch_12_to_24_hours_1224"); }
            set { this.__SetValueUInt(7, "value__alarm_1_switch_12_to_24_hours_1224", (uint)value); }
        }

        public byte Alarm1Date
        {
            get { return (byte)this.__GetValueUInt(7, "value__alarm_1_date"); }
            set { this.__SetValueUInt(7, "value__alarm_1_date", value); }
        }

        public DayDateType Alarm1DayDateSwitchDYDT
        {
            get { return (DayDateType)this.__GetValueUInt(7, "value__alarm_1_day_date_switch_dydt"); }
            set { this.__SetValueUInt(7, "value__alarm_1_day_date_switch_dydt", (uint)value); }
        }

        public byte Alarm2Minutes
        {
            // Slot 8 is found by the id "value__alarm_2_minutes" and carries every Alarm 2 field.
            // Alarm 2 has no seconds property.
            get { return (byte)this.__GetValueUInt(8, "value__alarm_2_minutes"); }
            set { this.__SetValueUInt(8, "value__alarm_2_minutes", value); }
        }

        public AlarmMask2Type Alarm2MaskBitsA2Mx
        {
            get { return (AlarmMask2Type)this.__GetValueUInt(8, "value__alarm2_mask_bits_a2mx"); }
            set { this.__SetValueUInt(8, "value__alarm2_mask_bits_a2mx", (uint)value); }
        }

        public byte Alarm2Hours
        {
            get { return (byte)this.__GetValueUInt(8, "value__alarm_2_hours"); }
            set { this.__SetValueUInt(8, "value__alarm_2_hours", value); }
        }

        public H1224Type Alarm2Switch12To24Hours1224
        {
            get { return (H1224Type)this.__GetValueUInt(8, "value__alarm_2_switch_12_to_24_hours_1224"); }
            set { this.__SetValueUInt(8, "value__alarm_2_switch_12_to_24_hours_1224", (uint)value); }
        }

        public byte Alarm2Date
        {
            get { return (byte)this.__GetValueUInt(8, "value__alarm_2_date"); }
            set { this.__SetValueUInt(8, "value__alarm_2_date", value); }
        }

        public DayDateType Alarm2DayDateSwitchDYDT
        {
            get { return (DayDateType)this.__GetValueUInt(8, "value__alarm_2_day_date_switch_dydt"); }
            set { this.__SetValueUInt(8, "value__alarm_2_day_date_switch_dydt", (uint)value); }
        }

        public AlarmIntType Alarm1InterruptEnableA1IE
        {
            // Slot 9 carries the interrupt enables, INTCN, the square-wave rate, BBSQI and EOSC. A
            // write to any of these sends the stored data of all of them.
            get { return (AlarmIntType)this.__GetValueUInt(9, "value__alarm_1_interrupt_enable_a1ie"); }
            set { this.__SetValueUInt(9, "value__alarm_1_interrupt_enable_a1ie", (uint)value); }
        }

        public AlarmIntType Alarm2InterruptEnableA2IE
        {
            get { return (AlarmIntType)this.__GetValueUInt(9, "value__alarm_2_interrupt_enable_a2ie"); }
            set { this.__SetValueUInt(9, "value__alarm_2_interrupt_enable_a2ie", (uint)value); }
        }

        public InterruptControlType Alarm2InterruptControlINTCN
        {
            get { return (InterruptControlType)this.__GetValueUInt(9, "value__alarm_2_interrupt_control_intcn"); }
            set { this.__SetValueUInt(9, "value__alarm_2_interrupt_control_intcn", (uint)value); }
        }

        public SquareWaveType SquareWaveOutputRSx
        {
            get { return (SquareWaveType)this.__GetValueUInt(9, "value__square_wave_output_rsx"); }
            set { this.__SetValueUInt(9, "value__square_wave_output_rsx", (uint)value); }
        }

        public BbsqiType BatteryBackedSquareWaveInterrruptEnableBBSQI
        {
            get { return (BbsqiType)this.__GetValueUInt(9, "value__battery_backed_square_wave_interrrupt_enable_bbsqi"); }
            set { this.__SetValueUInt(9, "value__battery_backed_square_wave_interrrupt_enable_bbsqi", (uint)value); }
        }

        public EnableOscType EnableOscillatorEOSC
        {
            get { return (EnableOscType)this.__GetValueUInt(9, "value__enable_oscillator_eosc"); }
            // By the enum, 1 stops the oscillator and 0 starts it, so the default of 0 in
            // EnableOscType means running.
            set { this.__SetValueUInt(9, "value__enable_oscillator_eosc", (uint)value); }
        }

        public AlarmFlagType Alarm1FlagA1F
        {
            // Slot 10 holds the status flags A1F, A2F and OSF. Writing one of them also sends the
            // stored values of the others.
            get { return (AlarmFlagType)this.__GetValueUInt(10, "value__alarm_1_flag_a1f"); }
            set { this.__SetValueUInt(10, "value__alarm_1_flag_a1f", (uint)value); }
        }

        public AlarmFlagType Alarm2FlagA2F
        {
            get { return (AlarmFlagType)this.__GetValueUInt(10, "value__alarm_2_flag_a2f"); }
            set { this.__SetValueUInt(10, "value__alarm_2_flag_a2f", (uint)value); }
        }

        public OscStopType OscillatorStopFlagOSF
        {
            get { return (OscStopType)this.__GetValueUInt(10, "value__oscillator_stop_flag_osf"); }
            set { this.__SetValueUInt(10, "value__oscillator_stop_flag_osf", (uint)value); }
        }

        public TrickleType TrickleChargeTCSx
        {
            // Slot 11 carries TCS, DS and ROUT together. A charge setting is made of all three
            // fields, and they go out in one transfer.
            get { return (TrickleType)this.__GetValueUInt(11, "value__trickle_charge_tcsx"); }
            set { this.__SetValueUInt(11, "value__trickle_charge_tcsx", (uint)value); }
        }

        public DiodeSelectType DiodeSelectDSx
        {
            get { return (DiodeSelectType)this.__GetValueUInt(11, "value__diode_select_dsx"); }
            set { this.__SetValueUInt(11, "value__diode_select_dsx", (uint)value); }
        }

        public ResistorType ResistorSelectROUTx
        {
            get { return (ResistorType)this.__GetValueUInt(11, "value__resistor_select_routx"); }
            set { this.__SetValueUInt(11, "value__resistor_select_routx", (uint)value); }
        }

        /// <summary>
        /// This method binds slot idx to the value group named id. If the group is missing, it
        /// throws before the slot is filled, and that aborts construction.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_groups_item_idx = value_groups.FindIndexById(id);
            if (value_groups_item_idx == -1)
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("This class has been created using an other version of the DORLENEX file.");
                throw new System.Exception(str.ToString());
            }

            this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[value_groups_item_idx]);
            // When process_call is false, a separate Rx message is used for reads, so a read does
            // not change the data queued for sending. When it is true, reads and writes share one
            // message object, and a read would replace pending Tx data. Every call in __Init
            // passes false.
            if (process_call == false)
                this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[value_groups_item_idx]);
            else
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
        }

        /// <summary>
        /// This method sizes the arrays to twelve, the count of __InitMsgs calls. Adding a slot
        /// means changing the sizes, the new call and the property indexes together.
        /// </summary>
        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
            this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[12];
            this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[12];
            this.m_tx_flush_needed = new Boolean[12];

            this.__InitMsgs(value_groups,  0, "value__seconds", false);
            this.__InitMsgs(value_groups,  1, "value__minutes", false);
            this.__InitMsgs(value_groups,  2, "value__hours", false);
            this.__InitMsgs(value_groups,  3, "value__day", false);
            this.__InitMsgs(value_groups,  4, "value__date", false);
            this.__InitMsgs(value_groups,  5, "value__month", false);
            this.__InitMsgs(value_groups,  6, "value__year", false);
            this.__InitMsgs(value_groups,  7, "value__alarm_1_seconds", false);
            this.__InitMsgs(value_groups,  8, "value__alarm_2_minutes", false);
            this.__InitMsgs(value_groups,  9, "value__alarm_1_interrupt_enable_a1ie", false);
            this.__InitMsgs(value_groups, 10, "value__alarm_1_flag_a1f", false);
            this.__InitMsgs(value_groups, 11, "value__trickle_charge_tcsx", false);

            // Every Tx message starts from the file's defaults. The first write to a field
            // therefore sends default values for the other fields in its slot, not what the chip
            // currently holds.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in this.m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// This is the only place where AutoFlush decides between sending now and deferring.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (this.m_tx_auto_flush == true)
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            else
                this.m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Every read is a bus transfer, even when AutoFlush is off. A read of a slot with a
            // pending write returns the chip's value, not the queued one.
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The field is stored in the Tx data first, so a held write keeps the latest value
            // until Flush sends it.
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        /// <summary>
        /// Flush sends the pending slots in index order and clears each flag only after its
        /// transfer returns. If a transfer throws, that slot and the later ones stay marked.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < this.m_tx_flush_needed.Length; i++)
            {
                if (this.m_tx_flush_needed[i] == true)
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
                    this.m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return this.m_tx_auto_flush; }
            // Setting this to true also flushes anything held back. Setting it to false flushes
            // nothing.
            set 
            {
                this.m_tx_auto_flush = value;
                if (this.m_tx_auto_flush == true)
                    this.Flush();
            }
        }

        public enum AlarmFlagType : byte
        {
            /// <summary>
            /// Alarm time match
            /// </summary>
            TimeMatchedAlarm = 1, // Value_TimeMatchedAlarm 
            /// <summary>
            /// No alarm time match
            /// </summary>
            NoTimeMatchAlarm = 0, // Value_NoTimeMatchAlarm 
        }

        public enum AlarmIntType : byte
        {
            /// <summary>
            /// Interrupt enabled
            /// </summary>
            AlarmInterruptEnable = 1, // Value_AlarmInterruptEnable 
            /// <summary>
            /// Interrupt disabled
            /// </summary>
            AlarmInterruptDisable = 0, // Value_AlarmInterruptDisable 
        }

        /// <summary>
        /// The values are the full combined mask bits for Alarm 1. Several values share one
        /// meaning, and some are reserved.
        /// </summary>
        public enum AlarmMask1Type : byte
        {
            /// <summary>
            /// Alarm once per second
            /// </summary>
            AlarmOncePerSecond = 15, // Value_AlarmOncePerSecond 
            /// <summary>
            /// Alarm once per second
            /// </summary>
            AlarmOncePerSecond__1 = 31, // Value_AlarmOncePerSecond__1 
            /// <summary>
            /// Alarm when seconds match
            /// </summary>
            AlarmWhenSecondsMatch = 14, // Value_AlarmWhenSecondsMatch 
            /// <summary>
            /// Alarm when seconds match
            /// </summary>
            AlarmWhenSecondsMatch__1 = 30, // Value_AlarmWhenSecondsMatch__1 
            /// <summary>
            /// Alarm when minutes and seconds match
            /// </summary>
            AlarmWhenMinutesMatch = 12, // Value_AlarmWhenMinutesMatch 
            /// <summary>
            /// Alarm when minutes and seconds match
            /// </summary>
            AlarmWhenMinutesMatch__1 = 28, // Value_AlarmWhenMinutesMatch__1 
            /// <summary>
            /// Alarm when hours, minutes, and seconds match
            /// </summary>
            AlarmWhenHoursMatch = 8, // Value_AlarmWhenHoursMatch 
            /// <summary>
            /// Alarm when hours, minutes, and seconds match
            /// </summary>
            AlarmWhenHoursMatch__1 = 24, // Value_AlarmWhenHoursMatch__1 
            /// <summary>
            /// Alarm when date matches
            /// </summary>
            AlarmWhenDateMatch = 0, // Value_AlarmWhenDateMatch 
            /// <summary>
            /// Alarm when day matches
            /// </summary>
            AlarmWhenDayMatch = 16, // Value_AlarmWhenDayMatch 
            /// <summary>Reserved</summary>
            Reserved = 1, // Value_Reserved 
            /// <summary>Reserved</summary>
            Reserved__1 = 9, // Value_Reserved__1 
            /// <summary>Reserved</summary>
            Reserved__2 = 13, // Value_Reserved__2 
            /// <summary>Reserved</summary>
            Reserved__3 = 17, // Value_Reserved__3 
            /// <summary>Reserved</summary>
            Reserved__4 = 25, // Value_Reserved__4 
            /// <summary>Reserved</summary>
            Reserved__5 = 29, // Value_Reserved__5 
        }

        public enum AlarmMask2Type : byte
        {
            /// <summary>
            /// Alarm once per minute (00 seconds of each minute)
            /// </summary>
            AlarmOncePerMinute = 7, // Value_AlarmOncePerMinute 
            /// <summary>
            /// Alarm once per minute (00 seconds of each minute)
            /// </summary>
            AlarmOncePerMinute__1 = 15, // Value_AlarmOncePerMinute__1 
            /// <summary>
            /// Alarm when minutes match
            /// </summary>
            AlarmWhenMinutesMatch = 6, // Value_AlarmWhenMinutesMatch 
            /// <summary>
            /// Alarm when minutes match
            /// </summary>
            AlarmWhenMinutesMatch__1 = 14, // Value_AlarmWhenMinutesMatch__1 
            /// <summary>
            /// Alarm when hours and minutes match
            /// </summary>
            AlarmWhenHoursMatch = 4, // Value_AlarmWhenHoursMatch 
            /// <summary>
            /// Alarm when hours and minutes match
            /// </summary>
            AlarmWhenHoursMatch__1 = 12, // Value_AlarmWhenHoursMatch__1 
            /// <summary>
            /// Alarm when date matches
            /// </summary>
            AlarmWhenDateMatch = 0, // Value_AlarmWhenDateMatch 
            /// <summary>
            /// Alarm when day matches
            /// </summary>
            AlarmWhenDayMatch = 8, // Value_AlarmWhenDayMatch 
            /// <summary>Reserved</summary>
            Reserved = 2, // Value_Reserved 
            /// <summary>Reserved</summary>
            Reserved__1 = 5, // Value_Reserved__1 
            /// <summary>Reserved</summary>
            Reserved__2 = 9, // Value_Reserved__2 
            /// <summary>Reserved</summary>
            Reserved__3 = 13, // Value_Reserved__3 
        }

        public enum BbsqiType : byte
        {
            /// <summary>
            /// Square wave or alarm interrupt output enabled on Vbat
            /// </summary>
            BBSQIEnable = 1, // Value_BBSQIEnable 
            /// <summary>
            /// Square wave or alarm interrupt output disabled on Vbat
            /// </summary>
            BBSQIDisable = 0, // Value_BBSQIDisable 
        }

        public enum DayDateType : byte
        {
            /// <summary>
            /// Day of month activitates alarm
            /// </summary>
            Day = 1, // Value_Day 
            /// <summary>
            /// Date of month activitates alarm
            /// </summary>
            Date = 0, // Value_Date 
        }

        public enum DiodeSelectType : byte
        {
            /// <summary>Disabled</summary>
            Disabled = 0, // Value_Disabled 
            /// <summary>No diode selected</summary>
            NoDiodeSelected = 1, // Value_NoDiodeSelected 
            /// <summary>One diodes selected</summary>
            OneDiodeSelected = 2, // Value_OneDiodeSelected 
            /// <summary>Disabled</summary>
            Disabled__1 = 3, // Value_Disabled__1 
        }

        public enum EnableOscType : byte
        {
            /// <summary>
            /// Stop oscillator
            /// </summary>
            StopOscillator = 1, // Value_StopOscillator 
            /// <summary>
            /// Start Oscillator
            /// </summary>
            StartOscillator = 0, // Value_StartOscillator 
        }

        public enum H1224Type : byte
        {
            /// <summary>
            /// 12 hour
            /// </summary>
            Value_12Hours = 1, // Value_12Hours 
            /// <summary>
            /// 24 hour
            /// </summary>
            Value_24Hours = 0, // Value_24Hours 
        }

        public enum InterruptControlType : byte
        {
            /// <summary>
            /// Alarm 1 activates INTA pin
            /// </summary>
            Alarm1ActivatesINTAPin = 1, // Value_Alarm1ActivatesINTAPin 
            /// <summary>
            /// Alarm 1 and/or alarm 2 activates INTA pin
            /// </summary>
            Alarm1OrAlarm2ActivatesINTAPin = 0, // Value_Alarm1OrAlarm2ActivatesINTAPin 
        }

        public enum OscStopType : byte
        {
            /// <summary>
            /// Oscillator stop flag  OSC has stopped
            /// </summary>
            OscillatorStopFlagOSCStop = 1, // Value_OscillatorStopFlagOSCStop 
            /// <summary>
            /// Oscillator stop flag  OSC is running
            /// </summary>
            OscillatorStopFlagOSCRunning = 0, // Value_OscillatorStopFlagOSCRunning 
        }

        public enum ResistorType : byte
        {
            /// <summary>Disabled</summary>
            Disabled = 0, // Value_Disabled 
            /// <summary>250-Ohm resistor</summary>
            Value_250OhmResistor = 1, // Value_250OhmResistor 
            /// <summary>2-KOhm resistor</summary>
            Value_2KOhmResistor = 2, // Value_2KOhmResistor 
            /// <summary>4-KOhm resistor</summary>
            Value_4KOhmResistor = 3, // Value_4KOhmResistor 
        }

        public enum SquareWaveType : byte
        {
            /// <summary>1Hz</summary>
            SquareWaveFrequency1 = 0, // Value_SquareWaveFrequency1 
            /// <summary>4.096KHz</summary>
            SquareWaveFrequency4096 = 1, // Value_SquareWaveFrequency4096 
            /// <summary>8.192KHz</summary>
            SquareWaveFrequency8192 = 2, // Value_SquareWaveFrequency8192 
            /// <summary>32.768KHz</summary>
            SquareWaveFrequency32768 = 3, // Value_SquareWaveFrequency32768 
        }

        /// <summary>
        /// Only 10 enables the charger. Both 0 and 11 are disabled.
        /// </summary>
        public enum TrickleType : byte
        {
            /// <summary>Trickle charger disabled</summary>
            TrickleChargeDisabled = 0, // Value_TrickleChargeDisabled 
            /// <summary>Trickle charger enabled</summary>
            TrickleChargeEnabled = 10, // Value_TrickleChargeEnabled 
            /// <summary>Trickle charger disabled</summary>
            TrickleChargeDisabled__1 = 11, // Value_TrickleChargeDisabled__1 
        }
    }
}

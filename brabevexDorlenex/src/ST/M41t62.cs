/*
 * Presents one I2C device as typed properties. Each property is a named field inside one of 13
 * DORLENEX value-group messages loaded for the device's address. The constructor builds the map
 * and master, then __Init binds each slot to a value group and fills the transmit messages with
 * defaults. Every getter runs a bus transfer on its slot's receive message before extracting the
 * field. Every setter edits the slot's transmit message and either sends it at once or, with
 * AutoFlush off, marks the slot until Flush. Receive and transmit messages are separate objects
 * here, so reading a field never changes what a later write sends.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.ST
{
    /// <summary>
    /// Register access for one chip at a fixed I2C address, described by the file "m41t62.dorlenex".
    /// Each property maps to one of 13 message slots (index 0..12). Several properties share a
    /// slot, so they are read and written together.
    /// </summary>
    public class M41t62
    {
        /// <summary>
        /// The enum properties cast the raw field through byte, so a field value with no matching
        /// member still comes back as an unnamed value of the enum type rather than throwing.
        /// </summary>
        public enum TypeCb : byte
        {
            Value_2000 = 0,
            Value_2100 = 1,
            Value_2200 = 2,
            Value_2300 = 3
        }
        public enum TypeRb : byte
        {
            Value_16 = 0,
            Value_4 = 1,
            Value_1 = 2,
            Value_14 = 3,
            Value_160 = 4,
            Invalid = 5
        }
        /// <summary>
        /// Member values are not consecutive and are passed to and from the field unchanged, so
        /// each number must equal the encoding used for this field in the DORLENEX file.
        /// </summary>
        public enum TypeRpt : byte
        {
            OncePerYear = 0,
            OncePerMonth = 16,
            OncePerDay = 24,
            OncePerHour = 28,
            OncePerMinute = 30,
            OncePerSecond = 31
        }
        public enum TypeRs : byte
        {
            None = 0,
            Value_32768 = 1,
            Value_8192 = 2,
            Value_4096 = 3,
            Value_2048 = 4,
            Value_1024 = 5,
            Value_512 = 6,
            Value_256 = 7,
            Value_128 = 8,
            Value_64 = 9,
            Value_32 = 10,
            Value_16 = 11,
            Value_8 = 12,
            Value_4 = 13,
            Value_2 = 14,
            Value_1 = 15
        }
        public enum TypeS : byte
        {
            NegativeCalibration = 0,
            PositiveCalibration = 1
        }
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot 0..12. Each message keeps the latest value written to every field of its
        /// group, starting from SetDefaultData.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Declared with the base type so a slot's receive entry can be either its own Rx message
        /// or, when __InitMsgs gets process_call true, the same object as its Tx message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot. It is set only while AutoFlush is off and cleared by Flush once that
        /// slot's transfer returns.
        /// </summary>
        private bool[] m_tx_flush_needed;
        /// <summary>
        /// The DORLENEX file is looked up in dorlenex_directory and must define every value group id that
        /// __Init asks for, or construction throws. Writes start in auto-flush mode.
        /// </summary>
        public M41t62(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Registers the device file under this address, so GetValueGroups in __Init resolves
            // the groups from it.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "m41t62.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // With auto-flush on, each setter performs its own bus transfer until AutoFlush is set
            // false.
            m_tx_auto_flush = true;
            // __Init must run last, because it needs m_dorlenex_master and m_i2c_addr to already be
            // set.
            __Init();
        }
        /// <summary>
        /// Reading two properties of the same slot in a row costs two bus transfers. The byte cast
        /// keeps only the low 8 bits of the field value.
        /// </summary>
        public byte Property_10ths100thsOfSeconds
        {
            get { return (byte)__GetValueUInt(0, "value__10ths100ths_of_seconds"); }
            set { __SetValueUInt(0, "value__10ths100ths_of_seconds", value); }
        }
        public byte OutputLevelOUT
        {
            get { return (byte)__GetValueUInt(0, "value__output_level_out"); }
            set { __SetValueUInt(0, "value__output_level_out", value); }
        }
        public TypeS SignS
        {
            get { return (TypeS)(byte)__GetValueUInt(0, "value__sign_s"); }
            set { __SetValueUInt(0, "value__sign_s", (byte)value); }
        }
        public byte StopST
        {
            get { return (byte)__GetValueUInt(1, "value__stop_st"); }
            set { __SetValueUInt(1, "value__stop_st", value); }
        }
        /// <summary>
        /// Setting Seconds also resends StopST from slot 1's transmit message, which holds its
        /// default or last written value, not the value last read.
        /// </summary>
        public byte Seconds
        {
            get { return (byte)__GetValueUInt(1, "value__seconds"); }
            set { __SetValueUInt(1, "value__seconds", value); }
        }
        public byte OscillatorFailInterruptEnableOFIE
        {
            get { return (byte)__GetValueUInt(2, "value__oscillator_fail_interrupt_enable_ofie"); }
            set { __SetValueUInt(2, "value__oscillator_fail_interrupt_enable_ofie", value); }
        }
        public byte Minutes
        {
            get { return (byte)__GetValueUInt(2, "value__minutes"); }
            set { __SetValueUInt(2, "value__minutes", value); }
        }
        public byte Hours
        {
            get { return (byte)__GetValueUInt(3, "value__hours"); }
            set { __SetValueUInt(3, "value__hours", value); }
        }
        public TypeRs SQWFrequencyRS
        {
            get { return (TypeRs)(byte)__GetValueUInt(4, "value__sqw_frequency_rs"); }
            set { __SetValueUInt(4, "value__sqw_frequency_rs", (byte)value); }
        }
        public byte DayOfWeek
        {
            get { return (byte)__GetValueUInt(4, "value__day_of_week"); }
            set { __SetValueUInt(4, "value__day_of_week", value); }
        }
        public byte Date
        {
            get { return (byte)__GetValueUInt(5, "value__date"); }
            set { __SetValueUInt(5, "value__date", value); }
        }
        public TypeCb CenturyCB
        {
            get { return (TypeCb)(byte)__GetValueUInt(6, "value__century_cb"); }
            set { __SetValueUInt(6, "value__century_cb", (byte)value); }
        }
        public byte Month
        {
            get { return (byte)__GetValueUInt(6, "value__month"); }
            set { __SetValueUInt(6, "value__month", value); }
        }
        public byte Year
        {
            get { return (byte)__GetValueUInt(7, "value__year"); }
            set { __SetValueUInt(7, "value__year", value); }
        }
        public byte Calibration
        {
            get { return (byte)__GetValueUInt(8, "value__calibration"); }
            set { __SetValueUInt(8, "value__calibration", value); }
        }
        public TypeRb WatchdogResolutionRB
        {
            get { return (TypeRb)(byte)__GetValueUInt(9, "value__watchdog_resolution_rb"); }
            set { __SetValueUInt(9, "value__watchdog_resolution_rb", (byte)value); }
        }
        public byte WatchdogMultiplierBMB
        {
            get { return (byte)__GetValueUInt(9, "value__watchdog_multiplier_bmb"); }
            set { __SetValueUInt(9, "value__watchdog_multiplier_bmb", value); }
        }
        public byte AlarmFlagEnableAFE
        {
            get { return (byte)__GetValueUInt(10, "value__alarm_flag_enable_afe"); }
            set { __SetValueUInt(10, "value__alarm_flag_enable_afe", value); }
        }
        public byte SquareWaveEnableSQWE
        {
            get { return (byte)__GetValueUInt(10, "value__square_wave_enable_sqwe"); }
            set { __SetValueUInt(10, "value__square_wave_enable_sqwe", value); }
        }
        public byte AlarmMonth
        {
            get { return (byte)__GetValueUInt(10, "value__alarm_month"); }
            set { __SetValueUInt(10, "value__alarm_month", value); }
        }
        public byte AlarmDate
        {
            get { return (byte)__GetValueUInt(11, "value__alarm_date"); }
            set { __SetValueUInt(11, "value__alarm_date", value); }
        }
        public TypeRpt AlarmRepeatMode
        {
            get { return (TypeRpt)(byte)__GetValueUInt(11, "value__alarm_repeat_mode"); }
            set { __SetValueUInt(11, "value__alarm_repeat_mode", (byte)value); }
        }
        public byte AlarmHour
        {
            get { return (byte)__GetValueUInt(11, "value__alarm_hour"); }
            set { __SetValueUInt(11, "value__alarm_hour", value); }
        }
        public byte AlarmMinutes
        {
            get { return (byte)__GetValueUInt(11, "value__alarm_minutes"); }
            set { __SetValueUInt(11, "value__alarm_minutes", value); }
        }
        public byte AlarmSeconds
        {
            get { return (byte)__GetValueUInt(11, "value__alarm_seconds"); }
            set { __SetValueUInt(11, "value__alarm_seconds", value); }
        }
        /// <summary>
        /// No setter. Slot 12 is written only through OscillatorFailOF, and that write carries
        /// whatever slot 12's transmit message holds for this field.
        /// </summary>
        public byte WatchdogFlagWDF
        {
            get { return (byte)__GetValueUInt(12, "value__watchdog_flag_wdf"); }
        }
        public byte AlarmFlagAF
        {
            get { return (byte)__GetValueUInt(12, "value__alarm_flag_af"); }
        }
        public byte OscillatorFailOF
        {
            get { return (byte)__GetValueUInt(12, "value__oscillator_fail_of"); }
            set { __SetValueUInt(12, "value__oscillator_fail_of", value); }
        }
        /// <summary>
        /// The id only locates the value group. The group's other fields are then reached through
        /// the same slot index with their own ids. With process_call true, reads would transfer the
        /// Tx message itself instead of a separate Rx message.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            // A missing id means the loaded DORLENEX file does not match this class.
            if (i == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        private void __Init()
        {
            // Only the groups for this address are searched, so every id passed below must exist
            // in this device's file.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays are sized 13 to match slots 0..12 used by the properties. A new
            // slot needs larger arrays here and its own __InitMsgs call.
            m_msgs_tx = new DorlenexMasterMessageTx[13];
            m_msgs_rx = new DorlenexMasterMessage[13];
            m_tx_flush_needed = new bool[13];
            __InitMsgs(value_groups, 0, "value__10ths100ths_of_seconds", false);
            __InitMsgs(value_groups, 1, "value__stop_st", false);
            __InitMsgs(value_groups, 2, "value__oscillator_fail_interrupt_enable_ofie", false);
            __InitMsgs(value_groups, 3, "value__hours", false);
            __InitMsgs(value_groups, 4, "value__sqw_frequency_rs", false);
            __InitMsgs(value_groups, 5, "value__date", false);
            __InitMsgs(value_groups, 6, "value__century_cb", false);
            __InitMsgs(value_groups, 7, "value__year", false);
            __InitMsgs(value_groups, 8, "value__calibration", false);
            __InitMsgs(value_groups, 9, "value__watchdog_resolution_rb", false);
            __InitMsgs(value_groups, 10, "value__alarm_flag_enable_afe", false);
            __InitMsgs(value_groups, 11, "value__alarm_date", false);
            __InitMsgs(value_groups, 12, "value__watchdog_flag_wdf", false);
            // Gives every field of every transmit message a starting value, so a first write to
            // one field sends defaults for the slot's other fields. This is reached only if all 13
            // slots were bound.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// In buffered mode, repeated writes to one slot before Flush collapse into a single
        /// transfer of the slot's latest contents.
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
        /// The transfer comes first so the value is fresh from the device. With AutoFlush off,
        /// pending writes are not sent first, so a read can differ from a value just set.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// The field is stored in the transmit message before any transfer, so in buffered mode it
        /// waits there until Flush.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends marked slots in ascending slot order. For example, pending writes to Hours (slot
        /// 3) and Seconds (slot 1) go out as slot 1, then slot 3. A flag is cleared only after
        /// TransferData returns, so if a transfer throws, that slot and all later ones stay
        /// pending.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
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
                return m_tx_auto_flush;
            }
            set
            {
                // Turning auto-flush back on sends everything queued while it was off. Turning it
                // off sends nothing.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

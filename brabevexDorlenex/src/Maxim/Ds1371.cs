using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Typed view of the DS1371 registers, built on the "ds1371.dorlenex" description file. Every
    /// property maps to one of four message slots, and several properties share a slot. A getter
    /// always reads the device over I2C. A setter writes at once, or marks its slot dirty while
    /// AutoFlush is false.
    /// </summary>
    public class Ds1371
    {
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        public Ds1371(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file name is fixed here. The class expects "ds1371.dorlenex" to define every id that
            // __Init looks up, otherwise construction throws.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1371.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto-flush starts on, so each setter reaches the device immediately until a caller
            // turns it off.
            m_tx_auto_flush = true;

            // This needs m_i2c_addr and m_dorlenex_master set first, because it looks up the value
            // groups for this address.
            __Init();
        }

        /// <summary>
        /// TIME-OF-DAY COUNTER BIT 31 MSB
        /// TIME-OF-DAY COUNTER BIT 0 LSB
        /// value__time_of_day_counter
        /// value__time_of_day_counter
        /// </summary>
        public uint TimeOfDayCounter
        {
            // Each read performs a fresh bus transfer, so two reads in a row can return different
            // counts.
            get { return __GetValueUInt(0, "value__time_of_day_counter"); }
            set { __SetValueUInt(0, "value__time_of_day_counter", value); }
        }

        /// <summary>
        /// WATCHDOG ALARM COUNTER BIT 23 MSB
        /// WATCHDOG ALARM COUNTER BIT 0 LSB
        /// value__watchdog_alarm_counter
        /// value__watchdog_alarm_counter
        /// </summary>
        public uint WatchdogAlarmCounter
        {
            // The description names bits 23 to 0, but the value is passed as a uint with no range
            // check here. Any limit comes from the description file.
            get { return __GetValueUInt(1, "value__watchdog_alarm_counter"); }
            set { __SetValueUInt(1, "value__watchdog_alarm_counter", value); }
        }

        /// <summary>
        /// The first enum type, binary values. 
        /// The first enum type, binary values. 
        /// The first enum type, binary values. 
        /// </summary>
        public enum ControlAintType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            AlarmInterruptEnable = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            AlarmInterruptDisable = 0,
        }

        /// <summary>
        /// ALARM INTERRUPT ENABLE
        /// value__alarm_interrupt_enable_aie
        /// value__alarm_interrupt_enable_aie
        /// </summary>
        public ControlAintType AlarmInterruptEnableAIE
        {
            // Slot 2 holds the control group. The enum cast does not validate, so a field value
            // outside the enum still comes back as an unnamed enum value.
            get { return (ControlAintType)__GetValueUInt(2, "value__alarm_interrupt_enable_aie"); }
            // The setter changes only this field in the slot 2 transmit buffer. The other control
            // fields keep whatever was last set, or the defaults if nothing was set, because the
            // buffer is never refreshed from a read.
            set { __SetValueUInt(2, "value__alarm_interrupt_enable_aie", (byte)value); }
        }

        /// <summary>
        /// 4-value enum type
        /// 4-value enum type
        /// 4-value enum type
        /// </summary>
        public enum ControlWaveType : byte
        {
            /// <summary>
            /// value = 0
            /// </summary>
            SquareWaveFrequency1 = 0,
            /// <summary>
            /// value = 1
            /// </summary>
            SquareWaveFrequency4096 = 1,
            /// <summary>
            /// value = 2
            /// </summary>
            SquareWaveFrequency8192 = 2,
            /// <summary>
            /// value = 3
            /// </summary>
            SquareWaveFrequency32768 = 3,
        }

        /// <summary>
        /// RATE-SELECT1 and SELECT2 BITS
        /// value__rate_select_1_and_2_rsx
        /// value__rate_select_1_and_2_rsx
        /// </summary>
        public ControlWaveType RateSelect1And2RSx
        {
            get { return (ControlWaveType)__GetValueUInt(2, "value__rate_select_1_and_2_rsx"); }
            set { __SetValueUInt(2, "value__rate_select_1_and_2_rsx", (byte)value); }
        }

        public enum ControlIntType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            InterruptControlEnable = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            InterruptControlDisable = 0,
        }

        /// <summary>
        /// INTERRUPT CONTROL
        /// value__interrupt_control_intcn
        /// value__interrupt_control_intcn
        /// </summary>
        public ControlIntType InterruptControlINTCN
        {
            get { return (ControlIntType)__GetValueUInt(2, "value__interrupt_control_intcn"); }
            set { __SetValueUInt(2, "value__interrupt_control_intcn", (byte)value); }
        }

        public enum ControlCountselType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            DecrementCounterPlusStop = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            DecrementCounterPlusReloadAndRestart = 0,
        }

        /// <summary>
        /// COUNTER SELECT
        /// value__counter_select_wdalm
        /// value__counter_select_wdalm
        /// </summary>
        public ControlCountselType CounterSelectWDALM
        {
            // This shares slot 2 with the other control fields. Writing any one control property
            // sends the whole buffered group.
            get { return (ControlCountselType)__GetValueUInt(2, "value__counter_select_wdalm"); }
            set { __SetValueUInt(2, "value__counter_select_wdalm", (byte)value); }
        }

        public enum ControlCountenaType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            CounterEnable = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            CounterDisable = 0,
        }

        /// <summary>
        /// COUNTER ENABLE
        /// value__counter_enable_wace
        /// value__counter_enable_wace
        /// </summary>
        public ControlCountenaType CounterEnableWACE
        {
            get { return (ControlCountenaType)__GetValueUInt(2, "value__counter_enable_wace"); }
            set { __SetValueUInt(2, "value__counter_enable_wace", (byte)value); }
        }

        public enum ControlOscenaType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            OscillatorStop = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            OscillatorStart = 0,
        }

        /// <summary>
        /// ENABLE OSCILLATOR WRITER
        /// value__enable_oscillator_eosc
        /// value__enable_oscillator_eosc
        /// </summary>
        public ControlOscenaType EnableOscillatorEOSC
        {
            // In this enum 1 stops the oscillator and 0 starts it.
            get { return (ControlOscenaType)__GetValueUInt(2, "value__enable_oscillator_eosc"); }
            set { __SetValueUInt(2, "value__enable_oscillator_eosc", (byte)value); }
        }

        public enum StatusAlarmType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            AlarmFlagCounterReachedZero = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            AlarmFlagClear = 0,
        }

        /// <summary>
        /// Alarm Flag
        /// Alarm Flag
        /// Alarm Flag
        /// </summary>
        public StatusAlarmType AlarmFlagAF
        {
            // Slot 3 is looked up by the id "value__alarm_flag_af". The oscillator stop flag is
            // read through the same slot.
            get { return (StatusAlarmType)__GetValueUInt(3, "value__alarm_flag_af"); }
            set { __SetValueUInt(3, "value__alarm_flag_af", (byte)value); }
        }

        public enum StatusOscstopType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            OscillatorStopFlagOSCStop = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            OscillatorStopFlagOSCRunning = 0,
        }

        /// <summary>
        /// Oscillator Stop Flag
        /// Oscillator Stop Flag
        /// Oscillator Stop Flag
        /// </summary>
        public StatusOscstopType OscillatorStopFlagOSF
        {
            // This property has a getter only, so the flag can only be read through it.
            get { return (StatusOscstopType)__GetValueUInt(3, "value__oscillator_stop_flag_osf"); }
        }

        /// <summary>
        /// Binds slot idx to the value group that contains id. It throws if the description file
        /// lacks that id. When process_call is true, reads and writes share one message object.
        /// Otherwise reads get their own receive message, so reads and writes use separate message
        /// objects.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            if (i == -1)
            {
                // A missing id means the loaded description file does not match the fields this
                // class expects.
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// The array length 4 must match the number of __InitMsgs calls and the highest slot index
        /// used by the properties.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];

            // Each id only locates a group. The other fields of that group are reached through the
            // same slot.
            __InitMsgs(value_groups, 0, "value__time_of_day_counter", false);
            __InitMsgs(value_groups, 1, "value__watchdog_alarm_counter", false);
            __InitMsgs(value_groups, 2, "value__alarm_interrupt_enable_aie", false);
            __InitMsgs(value_groups, 3, "value__alarm_flag_af", false);

            // This seeds every transmit buffer with defaults. The first write to a group therefore
            // sends the defaults for every field of that group that has not been set.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        /// <summary>
        /// While auto-flush is off, writes to the same slot collapse into one pending transfer.
        /// That transfer carries the latest buffered values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // The read does not look at pending flags. A getter called before Flush returns the
            // device value, not the value that is buffered but not yet sent.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends only the dirty slots, in ascending slot order, and clears each flag after its
        /// transfer. If a transfer throws, that slot and every later slot stay pending.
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

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Turning auto-flush back on flushes pending writes right away. Turning it off sends
            // nothing.
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }
    }
}

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Typed view of the DS1374 registers, built on "ds1374.dorlenex". It has five slots. Slot 4 holds
    /// the trickle-charge fields. The read and write rules are the same as in the DS1371 class.
    /// </summary>
    public class Ds1374
    {
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        public Ds1374(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1374.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;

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
            get { return __GetValueUInt(1, "value__watchdog_alarm_counter"); }
            set { __SetValueUInt(1, "value__watchdog_alarm_counter", value); }
        }

        /// <summary>
        /// Enable alarm interrupts
        /// enum_0, bin
        /// enum_0, bin
        /// enum_0, bin
        /// </summary>
        public enum AlarmIntType : byte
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
        /// ALARM INTERRUPT
        /// value__alarm_interrupt_enable_aie
        /// value__alarm_interrupt_enable_aie
        /// </summary>
        public AlarmIntType AlarmInterruptEnableAIE
        {
            get { return (AlarmIntType)__GetValueUInt(2, "value__alarm_interrupt_enable_aie"); }
            set { __SetValueUInt(2, "value__alarm_interrupt_enable_aie", (byte)value); }
        }

        /// <summary>
        /// Frequency of Square wave output
        /// enum_1, bin
        /// enum_1, bin
        /// enum_1, bin
        /// </summary>
        public enum SquareWaveType : byte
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
        /// SQUARE WAVE OUTPUT
        /// value__square_wave_output_rsx
        /// value__square_wave_output_rsx
        /// </summary>
        public SquareWaveType SquareWaveOutputRSx
        {
            get { return (SquareWaveType)__GetValueUInt(2, "value__square_wave_output_rsx"); }
            set { __SetValueUInt(2, "value__square_wave_output_rsx", (byte)value); }
        }

        /// <summary>
        /// Type of watchdog reset
        /// enum_2, bin
        /// enum_2, bin
        /// enum_2, bin
        /// </summary>
        public enum WatchdogResetType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            Value_250MsPulseToINTPin = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            Value_250MsPulseToRSTPin = 0,
        }

        /// <summary>
        /// WATCHDOG RESET
        /// value__watchdog_reset_steering_wdstr
        /// value__watchdog_reset_steering_wdstr
        /// </summary>
        public WatchdogResetType WatchdogResetSteeringWDSTR
        {
            // Value 1 sends the watchdog pulse to the INT pin and value 0 sends it to the RST pin,
            // according to the enum names.
            get { return (WatchdogResetType)__GetValueUInt(2, "value__watchdog_reset_steering_wdstr"); }
            set { __SetValueUInt(2, "value__watchdog_reset_steering_wdstr", (byte)value); }
        }

        /// <summary>
        /// Select 1 Hz feature
        /// enum_3, bin
        /// enum_3, bin
        /// enum_3, bin
        /// </summary>
        public enum BbsqwType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            BBSQWEnable = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            BBSQWDisable = 0,
        }

        /// <summary>
        /// BATTERY BACKED SQUARE WAVE ENABLE
        /// value__battery_backed_square_wave_enable_bbsqw
        /// value__battery_backed_square_wave_enable_bbsqw
        /// </summary>
        public BbsqwType BatteryBackedSquareWaveEnableBBSQW
        {
            get { return (BbsqwType)__GetValueUInt(2, "value__battery_backed_square_wave_enable_bbsqw"); }
            set { __SetValueUInt(2, "value__battery_backed_square_wave_enable_bbsqw", (byte)value); }
        }

        /// <summary>
        /// Counter reset - counts seconds or .244 milliseconds
        /// enum_4, bin
        /// enum_4, bin
        /// enum_4, bin
        /// </summary>
        public enum CounterSelectType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            DecrementEvery244MicroSecondAndStop = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            DecrementEverySecondWithRestart = 0,
        }

        /// <summary>
        /// COUNTER SELECT
        /// value__counter_select_wdalm
        /// value__counter_select_wdalm
        /// </summary>
        public CounterSelectType CounterSelectWDALM
        {
            get { return (CounterSelectType)__GetValueUInt(2, "value__counter_select_wdalm"); }
            set { __SetValueUInt(2, "value__counter_select_wdalm", (byte)value); }
        }

        /// <summary>
        /// Enable or disable counter
        /// enum_5, bin
        /// enum_5, bin
        /// enum_5, bin
        /// </summary>
        public enum CounterEnableType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            WDALMCounterEnable = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            WDALMCounterDisable = 0,
        }

        /// <summary>
        /// COUNTER ENABLE
        /// value__counter_enable_wace
        /// value__counter_enable_wace
        /// </summary>
        public CounterEnableType CounterEnableWACE
        {
            get { return (CounterEnableType)__GetValueUInt(2, "value__counter_enable_wace"); }
            set { __SetValueUInt(2, "value__counter_enable_wace", (byte)value); }
        }

        /// <summary>
        /// Disable or enable square wave oscillator
        /// enum_6, bin
        /// enum_6, bin
        /// enum_6, bin
        /// </summary>
        public enum EnableOscType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            StopOscillator = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            StartOscillator = 0,
        }

        /// <summary>
        /// ENABLE OSCILLATOR WRITER
        /// value__enable_oscillator_eosc
        /// value__enable_oscillator_eosc
        /// </summary>
        public EnableOscType EnableOscillatorEOSC
        {
            get { return (EnableOscType)__GetValueUInt(2, "value__enable_oscillator_eosc"); }
            set { __SetValueUInt(2, "value__enable_oscillator_eosc", (byte)value); }
        }

        public enum OscStopType : byte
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
        public OscStopType OscillatorStopFlagOSF
        {
            // Unlike the DS1371 class, this flag has a setter here. It is written through slot 3,
            // the status group.
            get { return (OscStopType)__GetValueUInt(3, "value__oscillator_stop_flag_osf"); }
            set { __SetValueUInt(3, "value__oscillator_stop_flag_osf", (byte)value); }
        }

        /// <summary>
        /// &quot;Counter has reached zero, alarm flag set&quot;
        /// enum_7, bin
        /// enum_7, bin
        /// enum_7, bin
        /// </summary>
        public enum StatusAlarmType : byte
        {
            /// <summary>
            /// value = 1
            /// </summary>
            WDALMCounterReachedZero = 1,
            /// <summary>
            /// value = 0
            /// </summary>
            AlarmFlagCleared = 0,
        }

        /// <summary>
        /// Alarm Flag
        /// Alarm Flag
        /// Alarm Flag
        /// </summary>
        public StatusAlarmType AlarmFlagAF
        {
            // The alarm flag is reached through slot 3, which is looked up by the oscillator stop
            // flag id. Both status flags therefore share one buffer.
            get { return (StatusAlarmType)__GetValueUInt(3, "value__alarm_flag_af"); }
            set { __SetValueUInt(3, "value__alarm_flag_af", (byte)value); }
        }

        /// <summary>
        /// Select trickle charge resistor if available
        /// </summary>
        public enum ResistorType : byte
        {
            /// <summary>
            /// Disable Trickle Charge
            /// value = 0
            /// </summary>
            Disabled = 0,
            /// <summary>
            /// value = 1
            /// </summary>
            Value_250OhmResistor = 1,
            /// <summary>
            /// value = 2
            /// </summary>
            Value_2KOhmResistor = 2,
            /// <summary>
            /// value = 3
            /// </summary>
            Value_4KOhmResistor = 3,
        }

        /// <summary>
        /// TRICKLE CHARGER RESISTOR SELECT
        /// value__resistor_select_routx
        /// value__resistor_select_routx
        /// </summary>
        public ResistorType ResistorSelectROUTx
        {
            // Slot 4 is the trickle-charge group. The resistor, diode and TCS fields are sent
            // together on any write to one of them.
            get { return (ResistorType)__GetValueUInt(4, "value__resistor_select_routx"); }
            set { __SetValueUInt(4, "value__resistor_select_routx", (byte)value); }
        }

        /// <summary>
        /// Select diodes for trickle charge if available
        /// </summary>
        public enum DiodeSelectType : byte
        {
            /// <summary>
            /// Disable Trickle Charger
            /// value = 0
            /// </summary>
            Disabled = 0,
            /// <summary>
            /// No diodes used in series
            /// value = 1
            /// </summary>
            NoDiodeSelected = 1,
            /// <summary>
            /// One diode reduces voltage by .7 V
            /// value = 2
            /// </summary>
            OneDiodeSelected = 2,
            /// <summary>
            /// Disable Trickle Charger
            /// value = 3
            /// </summary>
            Disabled__1 = 3,
        }

        /// <summary>
        /// DIODE SELECT
        /// value__diode_select_dsx
        /// value__diode_select_dsx
        /// </summary>
        public DiodeSelectType DiodeSelectDSx
        {
            get { return (DiodeSelectType)__GetValueUInt(4, "value__diode_select_dsx"); }
            set { __SetValueUInt(4, "value__diode_select_dsx", (byte)value); }
        }

        /// <summary>
        /// Enable Trickle Charger TCS Pattern
        /// </summary>
        public enum TrickleType : byte
        {
            /// <summary>
            /// value = 0
            /// </summary>
            TrickleChargeDisabled = 0,
            /// <summary>
            /// value = 10
            /// </summary>
            TrickleChargeEnabled = 10,
            /// <summary>
            /// value = 11
            /// </summary>
            TrickleChargeDisabled__1 = 11,
        }

        /// <summary>
        /// TRICKLE CHARGE
        /// value__trickle_charge_tcsx
        /// value__trickle_charge_tcsx
        /// </summary>
        public TrickleType TrickleChargeTCSx
        {
            // A raw field value outside 0, 10 and 11 comes back as an unnamed TrickleType value.
            get { return (TrickleType)__GetValueUInt(4, "value__trickle_charge_tcsx"); }
            set { __SetValueUInt(4, "value__trickle_charge_tcsx", (byte)value); }
        }

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            if (i == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The length 5 must match slots 0 to 4, which the __InitMsgs calls below fill.
            m_msgs_tx = new DorlenexMasterMessageTx[5];
            m_msgs_rx = new DorlenexMasterMessage[5];
            m_tx_flush_needed = new bool[5];

            __InitMsgs(value_groups, 0, "value__time_of_day_counter", false);
            __InitMsgs(value_groups, 1, "value__watchdog_alarm_counter", false);
            __InitMsgs(value_groups, 2, "value__alarm_interrupt_enable_aie", false);
            // The status group is located by the oscillator stop flag id here, while the DS1371
            // class uses the alarm flag id.
            __InitMsgs(value_groups, 3, "value__oscillator_stop_flag_osf", false);
            // The trickle-charge group is located by the resistor id. The diode and TCS properties
            // rely on sharing this group.
            __InitMsgs(value_groups, 4, "value__resistor_select_routx", false);

            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Each read performs a fresh bus transfer and ignores writes that are still buffered.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends only dirty slots, in ascending order. A throwing transfer leaves that slot and
        /// every later slot pending.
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
            set
            {
                // Turning auto-flush back on sends all pending writes immediately.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }
    }
}

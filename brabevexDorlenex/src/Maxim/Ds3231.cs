using System;
using brabevex.I2cApi.DotNet;

/// <summary>
/// The I2C device Ds3231
/// </summary>
/// 
/// Generated with I2CApi .NET 4.0 Dorlenex2Code Revision 4824 at 11/16/2017 1:57:08 PM

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for a Ds3231 at one I2C address. Several properties share one message index because
    /// their fields sit in the same register group: 2, 9, 10, 12, 13, 14 and 15.
    /// </summary>
    public class Ds3231
    {
        #region constructor

        /// <summary>
        /// Contructor which creates a Ds3231 instance.
        /// </summary>
        /// <param name="board">An opened instance of a I2cApi.</param>
        /// <param name="i2c_addr">I2cAddress object. (Currently an 7-Bit I2cAddress will be exptected)</param>
        /// <param name="dorlenex_directory">Directory of .dorlenex file for this type of device.</param>
        public Ds3231(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file is loaded from dorlenex_directory under the fixed name ds3231.dorlenex.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds3231.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        #endregion

        #region properties

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Seconds 
        /// </summary>
        /// Seconds register
        /// At slave address 0x00
        /// Bcd coded Value 00...59
        public byte Seconds
        {
            get
            {
                // The value is passed through raw. In BCD, 0x45 means 45 seconds, so callers must
                // encode and decode the digits themselves.
                return (byte)__GetValueUInt(0, "value__seconds");
            }
            set
            {
                // No range check is done here. For example, 60 decimal (0x3C) is not a valid BCD
                // seconds value, and it still gets written.
                __SetValueUInt(0, "value__seconds", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Minutes 
        /// </summary>
        /// Minutes register
        /// At slave address 0x01
        /// Bcd coded Value 00...59
        public byte Minutes
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__minutes");
            }
            set
            {
                __SetValueUInt(1, "value__minutes", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Hours 
        /// </summary>
        /// Hours register
        /// At slave address 0x02
        /// Bcd coded Value for 24-Hours mode 00...23
        /// Bcd coded Value for 12-Hours mode 01...12
        public byte Hours
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__hours");
            }
            set
            {
                // Hours and Switch12To24Hours1224 share buffer 2. Setting one resends the other
                // from the local buffer, which holds the file default or the last value set here,
                // not the chip's current value.
                __SetValueUInt(2, "value__hours", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Switch12To24Hours1224 
        /// </summary>
        /// At slave address 0x02
        public H1224Type Switch12To24Hours1224
        {
            get
            {
                return (H1224Type)__GetValueUInt(2, "value__switch_12_to_24_hours_1224");
            }
            set
            {
                // The enum is cast to byte, then widened to uint. Value_12Hours writes 1 into the
                // mode field.
                __SetValueUInt(2, "value__switch_12_to_24_hours_1224", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Day 
        /// </summary>
        /// Day register
        /// At slave address 0x03
        /// Bcd coded, can be ranged 1..7, meaning of values is user defined
        public byte Day
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__day");
            }
            set
            {
                __SetValueUInt(3, "value__day", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Date 
        /// </summary>
        /// Date register
        /// At slave address 0x04
        /// Bcd coded 01...31
        public byte Date
        {
            get
            {
                return (byte)__GetValueUInt(4, "value__date");
            }
            set
            {
                __SetValueUInt(4, "value__date", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Month 
        /// </summary>
        /// Month register
        /// At slave address 0x05
        /// Bcd coded 01...12
        public byte Month
        {
            get
            {
                return (byte)__GetValueUInt(5, "value__month");
            }
            set
            {
                __SetValueUInt(5, "value__month", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Year 
        /// </summary>
        /// Year register
        /// At slave address 0x06
        /// Bcd coded 00...99
        public byte Year
        {
            get
            {
                return (byte)__GetValueUInt(6, "value__year");
            }
            set
            {
                __SetValueUInt(6, "value__year", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1Seconds 
        /// </summary>
        /// Alarm 1 Seconds register
        /// At slave address 0x07
        /// Bcd coded 00...59
        public byte Alarm1Seconds
        {
            get
            {
                return (byte)__GetValueUInt(7, "value__alarm_1_seconds");
            }
            set
            {
                __SetValueUInt(7, "value__alarm_1_seconds", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1Minutes 
        /// </summary>
        /// Alarm 1 Minutes register
        /// At slave address 0x08
        /// Bcd coded 00...59
        public byte Alarm1Minutes
        {
            get
            {
                return (byte)__GetValueUInt(8, "value__alarm_1_minutes");
            }
            set
            {
                __SetValueUInt(8, "value__alarm_1_minutes", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1Hours 
        /// </summary>
        /// Alarm 1 Hours register
        /// At slave address 0x09
        /// Bcd coded Value for 24-Hours mode 00...23
        /// Bcd coded Value for 12-Hours mode 01...12
        public byte Alarm1Hours
        {
            get
            {
                return (byte)__GetValueUInt(9, "value__alarm_1_hours");
            }
            set
            {
                __SetValueUInt(9, "value__alarm_1_hours", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1Switch12To24Hours1224 
        /// </summary>
        /// At slave address 0x09
        public H1224Type Alarm1Switch12To24Hours1224
        {
            get
            {
                return (H1224Type)__GetValueUInt(9, "value__alarm_1_switch_12_to_24_hours_1224");
            }
            set
            {
                __SetValueUInt(9, "value__alarm_1_switch_12_to_24_hours_1224", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1Date 
        /// </summary>
        /// Alarm 1 Date register
        /// At slave address 0x0A
        /// Bcd coded 01...31
        public byte Alarm1Date
        {
            get
            {
                return (byte)__GetValueUInt(10, "value__alarm_1_date");
            }
            set
            {
                __SetValueUInt(10, "value__alarm_1_date", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1DayDateSwitchDYDT 
        /// </summary>
        /// At slave address 0x0A
        public DayDateType Alarm1DayDateSwitchDYDT
        {
            get
            {
                return (DayDateType)__GetValueUInt(10, "value__alarm_1_day_date_switch_dydt");
            }
            set
            {
                // Uses index 10, the same buffer as Alarm1Date. Set DYDT together with the date or
                // day value, so that both land in one transfer.
                __SetValueUInt(10, "value__alarm_1_day_date_switch_dydt", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm2Minutes 
        /// </summary>
        /// Alarm 2 Minutes register
        /// At slave address 0x0B
        /// Bcd coded 00...59
        public byte Alarm2Minutes
        {
            get
            {
                return (byte)__GetValueUInt(11, "value__alarm_2_minutes");
            }
            set
            {
                __SetValueUInt(11, "value__alarm_2_minutes", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm2Hours 
        /// </summary>
        /// Alarm 2 Hours register
        /// At slave address 0x0C
        /// Bcd coded Value for 24-Hours mode 00...23
        /// Bcd coded Value for 12-Hours mode 01...12
        public byte Alarm2Hours
        {
            get
            {
                return (byte)__GetValueUInt(12, "value__alarm_2_hours");
            }
            set
            {
                __SetValueUInt(12, "value__alarm_2_hours", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm2Switch12To24Hours1224 
        /// </summary>
        /// At slave address 0x0C
        public H1224Type Alarm2Switch12To24Hours1224
        {
            get
            {
                return (H1224Type)__GetValueUInt(12, "value__alarm_2_switch_12_to_24_hours_1224");
            }
            set
            {
                __SetValueUInt(12, "value__alarm_2_switch_12_to_24_hours_1224", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm2Date 
        /// </summary>
        /// Alarm 2 Date register
        /// At slave address 0x0D
        /// Bcd coded 01...31
        public byte Alarm2Date
        {
            get
            {
                return (byte)__GetValueUInt(13, "value__alarm_2_date");
            }
            set
            {
                __SetValueUInt(13, "value__alarm_2_date", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm2DayDateSwitchDYDT 
        /// </summary>
        /// At slave address 0x0D
        public DayDateType Alarm2DayDateSwitchDYDT
        {
            get
            {
                return (DayDateType)__GetValueUInt(13, "value__alarm_2_day_date_switch_dydt");
            }
            set
            {
                __SetValueUInt(13, "value__alarm_2_day_date_switch_dydt", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register EnableOscillatorEOSC 
        /// </summary>
        /// At slave address 0x0E
        public EnableOscType EnableOscillatorEOSC
        {
            get
            {
                return (EnableOscType)__GetValueUInt(14, "value__enable_oscillator_eosc");
            }
            set
            {
                // Index 14 holds seven fields. With AutoFlush off, several of them can be set and
                // then sent in one Flush.
                __SetValueUInt(14, "value__enable_oscillator_eosc", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register BatteryBackedSquareWaveEnableBBSQW 
        /// </summary>
        /// At slave address 0x0E
        public BbsqwType BatteryBackedSquareWaveEnableBBSQW
        {
            get
            {
                return (BbsqwType)__GetValueUInt(14, "value__battery_backed_square_wave_enable_bbsqw");
            }
            set
            {
                __SetValueUInt(14, "value__battery_backed_square_wave_enable_bbsqw", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register ConvertTemperatureCONV 
        /// </summary>
        /// At slave address 0x0E
        public ConvertType ConvertTemperatureCONV
        {
            get
            {
                return (ConvertType)__GetValueUInt(14, "value__convert_temperature_conv");
            }
            set
            {
                __SetValueUInt(14, "value__convert_temperature_conv", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register RateSelectRSx 
        /// </summary>
        /// At slave address 0x0E
        public RateType RateSelectRSx
        {
            get
            {
                return (RateType)__GetValueUInt(14, "value__rate_select_rsx");
            }
            set
            {
                __SetValueUInt(14, "value__rate_select_rsx", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register InterruptControlINTCN 
        /// </summary>
        /// At slave address 0x0E
        public InterruptControlType InterruptControlINTCN
        {
            get
            {
                return (InterruptControlType)__GetValueUInt(14, "value__interrupt_control_intcn");
            }
            set
            {
                __SetValueUInt(14, "value__interrupt_control_intcn", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm2InterruptEnableA2IE 
        /// </summary>
        /// At slave address 0x0E
        public AlarmIntType Alarm2InterruptEnableA2IE
        {
            get
            {
                return (AlarmIntType)__GetValueUInt(14, "value__alarm_2_interrupt_enable_a2ie");
            }
            set
            {
                __SetValueUInt(14, "value__alarm_2_interrupt_enable_a2ie", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1InterruptEnableA1IE 
        /// </summary>
        /// At slave address 0x0E
        public AlarmIntType Alarm1InterruptEnableA1IE
        {
            get
            {
                return (AlarmIntType)__GetValueUInt(14, "value__alarm_1_interrupt_enable_a1ie");
            }
            set
            {
                __SetValueUInt(14, "value__alarm_1_interrupt_enable_a1ie", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register OscillatorStopFlagOSF 
        /// </summary>
        /// At slave address 0x0F
        public OscStopType OscillatorStopFlagOSF
        {
            get
            {
                return (OscStopType)__GetValueUInt(15, "value__oscillator_stop_flag_osf");
            }
            set
            {
                // Shares buffer 15 with the alarm flags and BSY. Writing any one of them also
                // rewrites the others with the buffered values.
                __SetValueUInt(15, "value__oscillator_stop_flag_osf", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Enable32kHzOutputEN32kHz 
        /// </summary>
        /// At slave address 0x0F
        public Enable32khzType Enable32kHzOutputEN32kHz
        {
            get
            {
                return (Enable32khzType)__GetValueUInt(15, "value__enable_32khz_output_en32khz");
            }
            set
            {
                __SetValueUInt(15, "value__enable_32khz_output_en32khz", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register BusyBSY 
        /// </summary>
        /// At slave address 0x0F
        public BusyType BusyBSY
        {
            get
            {
                return (BusyType)__GetValueUInt(15, "value__busy_bsy");
            }
            set
            {
                __SetValueUInt(15, "value__busy_bsy", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm2FlagA2F 
        /// </summary>
        /// At slave address 0x0F
        public AlarmFlagType Alarm2FlagA2F
        {
            get
            {
                return (AlarmFlagType)__GetValueUInt(15, "value__alarm_2_flag_a2f");
            }
            set
            {
                __SetValueUInt(15, "value__alarm_2_flag_a2f", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register Alarm1FlagA1F 
        /// </summary>
        /// At slave address 0x0F
        public AlarmFlagType Alarm1FlagA1F
        {
            get
            {
                return (AlarmFlagType)__GetValueUInt(15, "value__alarm_1_flag_a1f");
            }
            set
            {
                __SetValueUInt(15, "value__alarm_1_flag_a1f", (byte)value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register CrystalAgingOffset 
        /// </summary>
        /// Crystal aging offset register. Contents are added to the user-programmed value 
        /// of the temperature compensation registers at slave addresses 0x12 (b[15]-b[8]) 
        /// and 0x13 (b[15]-b[6]) every 64 seconds.
        /// At slave address 0x10
        /// without prior scaling:
        /// Twos complement Value -128 (0x80) ...+ 127 (0x7F)
        /// with prior scaling:
        /// Twos complement Value -128*0.1% (0x80) ...+ 127*0.1% (0x7F)  (= -12.8% (0x80) ...+ 12.7% (0x7F)) 
        public sbyte CrystalAgingOffset
        {
            get
            {
                // The signed read is narrowed to sbyte. For example, a raw 0x80 reads as -128.
                return (sbyte)__GetValueInt(16, "value__crystal_aging_offset");
            }
            set
            {
                // sbyte widens to int, so negative offsets keep their sign when set.
                __SetValueInt(16, "value__crystal_aging_offset", value);
            }
        }

        /// <summary>
        /// Get-/Set-Property to get/set the value of (Maxim-) register TemperatureRegister 
        /// </summary>
        /// Temperature register
        /// At slave address 0x11...
        /// ...for property Temperature's getter:
        /// Temperature coded as twos complement in 2 Byte-Value  -128...+ 127.9"C (0x80.00 ...+ 0x7F.C0) at a 
        /// resolution of 0.25ï¿½C
        public short TemperatureRegister
        {
            get
            {
                // The raw two-byte value is returned without scaling to degrees.
                return (short)__GetValueInt(17, "value__temperature_register");
            }
            set
            {
                __SetValueInt(17, "value__temperature_register", value);
            }
        }

        #endregion

        #region enums

        /// <summary>
        /// Names state the flag meaning. The numeric values are what the chip field holds.
        /// </summary>
        public enum AlarmFlagType : byte
        {
            TimeMatchedAlarm = 1,
            NoTimeMatchAlarm = 0,
        };

        public enum AlarmIntType : byte
        {
            AlarmInterruptEnable = 1,
            AlarmInterruptDisable = 0,
        };

        /// <summary>
        /// The __1 names are second values with the same meaning as the plain names. No property in
        /// this class uses AlarmMask1Type or AlarmMask2Type.
        /// </summary>
        public enum AlarmMask1Type : byte
        {
            AlarmOncePerSecond = 15,
            AlarmOncePerSecond__1 = 31,
            AlarmWhenSecondsMatch = 14,
            AlarmWhenSecondsMatch__1 = 30,
            AlarmWhenMinutesMatch = 12,
            AlarmWhenMinutesMatch__1 = 28,
            AlarmWhenHoursMatch = 8,
            AlarmWhenHoursMatch__1 = 24,
            AlarmWhenDateMatch = 0,
            AlarmWhenDayMatch = 16,
            Reserved = 1,
            Reserved__1 = 9,
            Reserved__2 = 13,
            Reserved__3 = 17,
            Reserved__4 = 25,
            Reserved__5 = 29,
        };

        public enum AlarmMask2Type : byte
        {
            AlarmOncePerMinute = 7,
            AlarmOncePerMinute__1 = 15,
            AlarmWhenMinutesMatch = 6,
            AlarmWhenMinutesMatch__1 = 14,
            AlarmWhenHoursMatch = 4,
            AlarmWhenHoursMatch__1 = 12,
            AlarmWhenDateMatch = 0,
            AlarmWhenDayMatch = 8,
            Reserved = 2,
            Reserved__1 = 5,
            Reserved__2 = 9,
            Reserved__3 = 13,
        };

        public enum BbsqwType : byte
        {
            BBSQWEnable = 1,
            BBSQWDisable = 0,
        };

        public enum BusyType : byte
        {
            BusyExecutingTCXOFunction = 1,
            Value_1MinuteIdleState = 0,
        };

        public enum ConvertType : byte
        {
            ConvertTemperature = 1,
            NoConvertTemperature = 0,
        };

        public enum DayDateType : byte
        {
            Day = 1,
            Date = 0,
        };

        public enum Enable32khzType : byte
        {
            Value_32kHzSQWOutputEnable = 1,
            Value_32kHzSQWOutputDisable = 0,
        };

        /// <summary>
        /// The name is inverted relative to the value: 1 stops the oscillator and 0 starts it.
        /// </summary>
        public enum EnableOscType : byte
        {
            StopOscillator = 1,
            StartOscillator = 0,
        };

        public enum H1224Type : byte
        {
            Value_12Hours = 1,
            Value_24Hours = 0,
        };

        public enum InterruptControlType : byte
        {
            AlarmActivatesINTSQW = 1,
            SquareWaveOutputAtINTSQW = 0,
        };

        public enum OscStopType : byte
        {
            OscillatorStopFlagOSCStop = 1,
            OscillatorStopFlagOSCRunning = 0,
        };

        /// <summary>
        /// Names give the output rate. The values are the 2-bit field codes.
        /// </summary>
        public enum RateType : byte
        {
            Value_8192 = 3,
            Value_4096 = 2,
            Value_1024 = 1,
            Value_1 = 0,
        };

        #endregion

        #region privates

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int index = value_groups.FindIndexById(id);
            if (index == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // 18 slots, one per register group, indexed 0..17 to match the properties.
            m_msgs_tx = new DorlenexMasterMessageTx[18];
            m_msgs_rx = new DorlenexMasterMessage[18];
            m_tx_flush_needed = new bool[18];
            __InitMsgs(value_groups, 0, "value__seconds", false);
            __InitMsgs(value_groups, 1, "value__minutes", false);
            __InitMsgs(value_groups, 2, "value__hours", false);
            __InitMsgs(value_groups, 3, "value__day", false);
            __InitMsgs(value_groups, 4, "value__date", false);
            __InitMsgs(value_groups, 5, "value__month", false);
            __InitMsgs(value_groups, 6, "value__year", false);
            __InitMsgs(value_groups, 7, "value__alarm_1_seconds", false);
            __InitMsgs(value_groups, 8, "value__alarm_1_minutes", false);
            __InitMsgs(value_groups, 9, "value__alarm_1_hours", false);
            __InitMsgs(value_groups, 10, "value__alarm_1_date", false);
            __InitMsgs(value_groups, 11, "value__alarm_2_minutes", false);
            __InitMsgs(value_groups, 12, "value__alarm_2_hours", false);
            __InitMsgs(value_groups, 13, "value__alarm_2_date", false);
            __InitMsgs(value_groups, 14, "value__enable_oscillator_eosc", false);
            __InitMsgs(value_groups, 15, "value__oscillator_stop_flag_osf", false);
            __InitMsgs(value_groups, 16, "value__crystal_aging_offset", false);
            __InitMsgs(value_groups, 17, "value__temperature_register", false);
            // Defaults seed every buffer. Shared-buffer writes therefore depend on these until
            // each field has been set.
            foreach (var msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Always a live read. Buffered writes are neither consulted nor updated.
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
        /// Signed read path, used by fields the file treats as two's complement.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion

        #region public

        /// <summary>
        /// Flush the Tx message queue
        /// </summary>
        public void Flush()
        {
            // Index order matters when several registers are pending: the time fields, indices
            // 0..6, go out before the control registers.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Set Tx message auto flush mode
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }

        #endregion

        #region members

        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        #endregion
    }
}

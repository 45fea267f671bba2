/*
 * Wraps the device at one I2C address behind typed properties, each reading or writing one named
 * field of a value group described by a DORLENEX file. The constructor binds the file to the
 * address and builds a master over the board. __Init then finds thirty value groups and creates
 * one transmit and one receive message for each, stored at indices 0–29. Every getter transfers
 * its group's receive message and extracts one field. Every setter writes one field into its
 * group's transmit message, then sends it at once, or, while AutoFlush is false, marks the group
 * pending until Flush runs. Fields that share a group index also share one transmit buffer.
 */
namespace brabevex.Dorlenex.CalteZa
{
    public class Amc6821
    {
        /// <summary>
        /// Each enum's numbers are raw field values. Setters cast the member to byte before
        /// writing, and getters cast the raw value back. A raw value with no named member therefore
        /// comes back as an unnamed enum value, and no error is raised.
        /// </summary>
        public enum TypeConfigMode : byte
        {
            Configure = 1,
            Unmodified = 0
        }
        public enum TypeConfigPspr : byte
        {
            FourPulsesRevolution = 1,
            TwoPulsesRevolution = 0
        }
        public enum TypeConfigTachFast : byte
        {
            TACHDataIsUpdatedEvery250Ms = 1,
            TACHDataIsUpdatedEvery1S = 0
        }
        /// <summary>
        /// Shared by DCYRampSTEP and DCYRampTHRE, which are two fields of group 11.
        /// </summary>
        public enum TypeDcyRampBits : byte
        {
            Value_1256 = 0,
            Value_2256 = 1,
            Value_4256 = 2,
            Value_8256 = 3
        }
        public enum TypeDcyRampRampe : byte
        {
            RampEnabled = 1,
            RampDisabled = 0
        }
        public enum TypeDcyRampRate : byte
        {
            Value_0_0625 = 0,
            Value_0_125 = 1,
            Value_0_25 = 2,
            Value_0_5 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
            Value_8 = 7
        }
        public enum TypeEnabledDisabled : byte
        {
            Enabled = 1,
            Disabled = 0
        }
        public enum TypeFanCharacteristicsFspd : byte
        {
            FanSpinUpDisabled = 1,
            FanSpinUpEnabled = 0
        }
        public enum TypeFanCharacteristicsPwm : byte
        {
            Value_10PWMMODEFloating1000PWMMODEGND = 0,
            Value_15PWMMODEFloating10000PWMMODEGND = 1,
            Value_23PWMMODEFloating20000PWMMODEGND = 2,
            Value_30PWMMODEFloating25000PWMMODEGND = 3,
            Value_38PWMMODEFloating30000PWMMODEGND = 4,
            Value_47PWMMODEFloating40000PWMMODEGND = 5,
            Value_62PWMMODEFloating40000PWMMODEGND = 6,
            Value_94PWMMODEFloating40000PWMMODEGND = 7
        }
        public enum TypeFanCharacteristicsStime : byte
        {
            Value_0_2 = 0,
            Value_0_4 = 1,
            Value_0_6 = 2,
            Value_0_8 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
            Value_8 = 7
        }
        /// <summary>
        /// Holds the four values 0–3 for the group-0 field behind ConfigurationFDRC.
        /// </summary>
        public enum TypeFdrc : byte
        {
            MaximumSpeedCalculatedControl = 3,
            AutoRemoteTemperatureFanControl = 2,
            SoftwareDCYControl = 0,
            SoftwareRPMControl = 1
        }
        public enum TypeReset : byte
        {
            Reset = 1,
            Unmodified = 0
        }
        /// <summary>
        /// Shared by LocalTempFanControlSlope (group 9) and RemoteTempFanControlSlope (group 10),
        /// and defines only the values 0 to 4.
        /// </summary>
        public enum TypeSlopeBits : byte
        {
            Value_32LSBC1255C = 0,
            Value_16LSBC627C = 1,
            Value_8LSBC314C = 2,
            Value_4LSBC157C = 3,
            Value_2LSBC078C = 4
        }
        /// <summary>
        /// The TypeStatus enums are used only by read-only properties over groups 4 and 5, so this
        /// class never writes them.
        /// </summary>
        public enum TypeStatusFans : byte
        {
            TACHDATATACHLowLimit = 1,
            /// <summary>
            /// The member for 0 repeats the name of the member for 1 with a __1 suffix, so only the
            /// numeric value tells the two apart.
            /// </summary>
            TACHDATATACHLowLimit__1 = 0
        }
        public enum TypeStatusLTherm : byte
        {
            LocalTemperatureLocalTHERMLimit = 1,
            LocalTemperatureLocalTHERMLimit__1 = 0
        }
        public enum TypeStatusLpsv : byte
        {
            ActiveControlTemperaturePSVTemp = 1,
            ActiveControlTemperaturePSVTemp__1 = 0
        }
        public enum TypeStatusLtc : byte
        {
            LocalTemperatureLocalCriticalTemp = 1,
            LocalTemperatureLocalCriticalTemp__1 = 0
        }
        public enum TypeStatusLth : byte
        {
            LocalTemperatureLocalHighTempLimit = 1,
            LocalTemperatureLocalHighTempLimit__1 = 0
        }
        public enum TypeStatusLtl : byte
        {
            LocalTemperatureLocalLowTempLimit = 1,
            LocalTemperatureLocalLowTempLimit__1 = 0
        }
        public enum TypeStatusRTherm : byte
        {
            RemoteTemperatureRemoteTHERMLimit = 1,
            RemoteTemperatureRemoteTHERMLimit__1 = 0
        }
        public enum TypeStatusRpmAlarm : byte
        {
            TACHDATATACHHighLimit = 1,
            TACHDATATACHHighLimit__1 = 0
        }
        public enum TypeStatusRtc : byte
        {
            RemoteTemperatureRemoteCriticalTemp = 1,
            RemoteTemperatureRemoteCriticalTemp__1 = 0
        }
        public enum TypeStatusRtf : byte
        {
            RemoteSensorFailureInterrupt = 1,
            RemoteSensorNormalCondition = 0
        }
        public enum TypeStatusRth : byte
        {
            RemoteTemperatureRemoteHighTempLimit = 1,
            RemoteTemperatureRemoteHighTempLimit__1 = 0
        }
        public enum TypeStatusRtl : byte
        {
            RemoteTemperatureRemoteLowTempLimit = 1,
            RemoteTemperatureRemoteLowTempLimit__1 = 0
        }
        public enum TypeStatusThermIn : byte
        {
            THERMIsLow = 1,
            THERMIsHigh = 0
        }
        /// <summary>
        /// Used only in the constructor, to add the directory and bind the file to the address
        /// before the master is built.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries out every transfer in this class: reads, immediate writes and deferred flushes.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by group number 0–29, the same number that each property passes to the helpers.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Declared with the base message type so that a slot can hold the transmit message itself
        /// when __InitMsgs gets process_call true.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// While true, each setter sends at once. While false, writes collect in the transmit
        /// buffers until Flush runs.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per group index, set by a deferred write and cleared by Flush once that group's
        /// transfer has returned.
        /// </summary>
        private bool[] m_tx_flush_needed;
        /// <summary>
        /// The DORLENEX file is bound to this I2C address in a new map, so the file must be in
        /// dorlenex_directory. __Init must run after m_i2c_addr is set because it looks up value groups
        /// for that address.
        /// </summary>
        public Amc6821(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "amc6821.dorlenex");
            // The master is built only after the map has its directory and file binding, so it is
            // created with the finished map.
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            {
                m_i2c_addr = i2c_addr;
                m_tx_auto_flush = true;
                __Init();
            }
        }
        /// <summary>
        /// Group 0 is shared by seven properties, from this one through ConfigurationSTART. Setting
        /// any of them sends the whole group-0 transmit buffer. Its other fields hold what was last
        /// set through this object, or the defaults. They do not hold what a read returned, because
        /// reads go through the separate receive message.
        /// </summary>
        public TypeEnabledDisabled ConfigurationTHERMOVIE
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(0, "value__configuration_1_thermovie");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_1_thermovie", (byte)value);
            }
        }
        /// <summary>
        /// The setter writes the enum's raw number, 0–3, into the group-0 field.
        /// </summary>
        public TypeFdrc ConfigurationFDRC
        {
            get
            {
                return (TypeFdrc)(byte)__GetValueUInt(0, "value__configuration_1_fdrc");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_1_fdrc", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationFANFaultEN
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(0, "value__configuration_1_fanfaulten");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_1_fanfaulten", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationPWMINV
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(0, "value__configuration_1_pwminv");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_1_pwminv", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationFANIE
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(0, "value__configuration_1_fanie");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_1_fanie", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationINTEN
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(0, "value__configuration_1_inten");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_1_inten", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationSTART
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(0, "value__configuration_1_start");
            }
            set
            {
                __SetValueUInt(0, "value__configuration_1_start", (byte)value);
            }
        }
        /// <summary>
        /// Group 1 holds eight fields, from RST through PWMEN. The transmit buffer keeps RST at
        /// whatever value was last set here, or its default. Every write to another group-1
        /// property sends that RST value again.
        /// </summary>
        public TypeReset ConfigurationRST
        {
            get
            {
                return (TypeReset)(byte)__GetValueUInt(1, "value__configuration_2_rst");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_rst", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationPSVIE
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(1, "value__configuration_2_psvie");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_psvie", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationRTOIE
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(1, "value__configuration_2_rtoie");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_rtoie", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationLTOIE
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(1, "value__configuration_2_ltoie");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_ltoie", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationRTFIE
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(1, "value__configuration_2_rtfie");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_rtfie", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationTACHEN
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(1, "value__configuration_2_tachen");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_tachen", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationTACHMODE
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(1, "value__configuration_2_tachmode");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_tachmode", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationPWMEN
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(1, "value__configuration_2_pwmen");
            }
            set
            {
                __SetValueUInt(1, "value__configuration_2_pwmen", (byte)value);
            }
        }
        /// <summary>
        /// Group 2 also holds the read-only part revision field. Writing THERMFANES sends whatever
        /// the transmit buffer holds for that field, which is its default, because nothing here
        /// sets it.
        /// </summary>
        public TypeEnabledDisabled ConfigurationTHERMFANES
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(2, "value__configuration_3_thermfanes");
            }
            set
            {
                __SetValueUInt(2, "value__configuration_3_thermfanes", (byte)value);
            }
        }
        /// <summary>
        /// Read-only: no setter exists, and the raw field is narrowed to byte.
        /// </summary>
        public byte ConfigurationPartRevisionNumber
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__configuration_3_part_revision_number");
            }
        }
        /// <summary>
        /// Group 3 holds MODE, PSPR, TACHFAST and OVREN, so a write to any one of them also sends
        /// the other three from the transmit buffer.
        /// </summary>
        public TypeConfigMode ConfigurationMODE
        {
            get
            {
                return (TypeConfigMode)(byte)__GetValueUInt(3, "value__configuration_4_mode");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_4_mode", (byte)value);
            }
        }
        public TypeConfigPspr ConfigurationPSPR
        {
            get
            {
                return (TypeConfigPspr)(byte)__GetValueUInt(3, "value__configuration_4_pspr");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_4_pspr", (byte)value);
            }
        }
        public TypeConfigTachFast ConfigurationTACHFAST
        {
            get
            {
                return (TypeConfigTachFast)(byte)__GetValueUInt(3, "value__configuration_4_tachfast");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_4_tachfast", (byte)value);
            }
        }
        public TypeEnabledDisabled ConfigurationOVREN
        {
            get
            {
                return (TypeEnabledDisabled)(byte)__GetValueUInt(3, "value__configuration_4_ovren");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_4_ovren", (byte)value);
            }
        }
        /// <summary>
        /// Groups 4 and 5 are only read. Each property read makes its own transfer, so reading the
        /// eight group-4 flags one after another makes eight transfers, and the flags may reflect
        /// different moments.
        /// </summary>
        public TypeStatusLtl StatusLTL
        {
            get
            {
                return (TypeStatusLtl)(byte)__GetValueUInt(4, "value__status_ltl");
            }
        }
        public TypeStatusLth StatusLTH
        {
            get
            {
                return (TypeStatusLth)(byte)__GetValueUInt(4, "value__status_lth");
            }
        }
        public TypeStatusRtf StatusRTF
        {
            get
            {
                return (TypeStatusRtf)(byte)__GetValueUInt(4, "value__status_rtf");
            }
        }
        public TypeStatusRTherm StatusRTHERM
        {
            get
            {
                return (TypeStatusRTherm)(byte)__GetValueUInt(4, "value__status_rtherm");
            }
        }
        public TypeStatusRtl StatusRTL
        {
            get
            {
                return (TypeStatusRtl)(byte)__GetValueUInt(4, "value__status_rtl");
            }
        }
        public TypeStatusRth StatusRTH
        {
            get
            {
                return (TypeStatusRth)(byte)__GetValueUInt(4, "value__status_rth");
            }
        }
        public TypeStatusFans StatusFANS
        {
            get
            {
                return (TypeStatusFans)(byte)__GetValueUInt(4, "value__status_fans");
            }
        }
        public TypeStatusRpmAlarm StatusRPMALARM
        {
            get
            {
                return (TypeStatusRpmAlarm)(byte)__GetValueUInt(4, "value__status_rpmalarm");
            }
        }
        /// <summary>
        /// Group 5 holds THERMIN, LTHERM, LPSV, LTC and RTC, and each is read with a separate
        /// transfer, as in group 4.
        /// </summary>
        public TypeStatusThermIn StatusTHERMIN
        {
            get
            {
                return (TypeStatusThermIn)(byte)__GetValueUInt(5, "value__status_thermin");
            }
        }
        public TypeStatusLTherm StatusLTHERM
        {
            get
            {
                return (TypeStatusLTherm)(byte)__GetValueUInt(5, "value__status_ltherm");
            }
        }
        public TypeStatusLpsv StatusLPSV
        {
            get
            {
                return (TypeStatusLpsv)(byte)__GetValueUInt(5, "value__status_lpsv");
            }
        }
        public TypeStatusLtc StatusLTC
        {
            get
            {
                return (TypeStatusLtc)(byte)__GetValueUInt(5, "value__status_ltc");
            }
        }
        public TypeStatusRtc StatusRTC
        {
            get
            {
                return (TypeStatusRtc)(byte)__GetValueUInt(5, "value__status_rtc");
            }
        }
        /// <summary>
        /// The raw field is scaled by 2.55. Setting 50 stores (uint)(50 * 2.55) = (uint)127.5 =
        /// 127. Reading it back gives 127 / 2.55 ≈ 49.8, so a round trip may not return the exact
        /// value set.
        /// </summary>
        public double DCYDutyCycle
        {
            get
            {
                return __GetValueUInt(6, "value__dcy_duty_cycle") / 2.55;
            }
            set
            {
                // The cast to uint drops the fraction instead of rounding to the nearest value.
                __SetValueUInt(6, "value__dcy_duty_cycle", (uint)(value * 2.55));
            }
        }
        public TypeFanCharacteristicsFspd FANCharacteristicsFSPD
        {
            get
            {
                return (TypeFanCharacteristicsFspd)(byte)__GetValueUInt(7, "value__fancharacteristics_fspd");
            }
            set
            {
                __SetValueUInt(7, "value__fancharacteristics_fspd", (byte)value);
            }
        }
        public TypeFanCharacteristicsPwm FANCharacteristicsPWM
        {
            get
            {
                return (TypeFanCharacteristicsPwm)(byte)__GetValueUInt(7, "value__fancharacteristics_pwm");
            }
            set
            {
                __SetValueUInt(7, "value__fancharacteristics_pwm", (byte)value);
            }
        }
        public TypeFanCharacteristicsStime FANCharacteristicsSTIME
        {
            get
            {
                return (TypeFanCharacteristicsStime)(byte)__GetValueUInt(7, "value__fancharacteristics_stime");
            }
            set
            {
                __SetValueUInt(7, "value__fancharacteristics_stime", (byte)value);
            }
        }
        /// <summary>
        /// Uses the same 2.55 scale as DCYDutyCycle: setting 20 stores (uint)51.0 = 51, and reading
        /// gives 51 / 2.55 = 20.
        /// </summary>
        public double DCYLowTemp
        {
            get
            {
                return __GetValueUInt(8, "value__dcylowtemp") / 2.55;
            }
            set
            {
                __SetValueUInt(8, "value__dcylowtemp", (uint)(value * 2.55));
            }
        }
        /// <summary>
        /// The setter multiplies by 0.25 and the getter divides by 0.25, so raw = value / 4.
        /// Setting 40 stores 10 and reads back 40. Setting 41 stores (uint)10.25 = 10 and also
        /// reads back 40, so values round down to a multiple of 4.
        /// </summary>
        public double LocalTempFanControlLowTemperature
        {
            get
            {
                return __GetValueUInt(9, "value__local_tempfan_control_low_temperature") / 0.25;
            }
            set
            {
                __SetValueUInt(9, "value__local_tempfan_control_low_temperature", (uint)(value * 0.25));
            }
        }
        /// <summary>
        /// Shares group 9 with the low-temperature field, so setting the slope also sends the low
        /// temperature held in the transmit buffer, and the reverse.
        /// </summary>
        public TypeSlopeBits LocalTempFanControlSlope
        {
            get
            {
                return (TypeSlopeBits)(byte)__GetValueUInt(9, "value__local_tempfan_control_slope");
            }
            set
            {
                __SetValueUInt(9, "value__local_tempfan_control_slope", (byte)value);
            }
        }
        /// <summary>
        /// Same scaling as the local field: a raw 15 reads as 60, and setting 63 stores (uint)15.75
        /// = 15.
        /// </summary>
        public double RemoteTempFanControlLowTemperature
        {
            get
            {
                return __GetValueUInt(10, "value__remote_tempfan_control_low_temperature") / 0.25;
            }
            set
            {
                __SetValueUInt(10, "value__remote_tempfan_control_low_temperature", (uint)(value * 0.25));
            }
        }
        public TypeSlopeBits RemoteTempFanControlSlope
        {
            get
            {
                return (TypeSlopeBits)(byte)__GetValueUInt(10, "value__remote_tempfan_control_slope");
            }
            set
            {
                __SetValueUInt(10, "value__remote_tempfan_control_slope", (byte)value);
            }
        }
        /// <summary>
        /// Group 11 holds RAMPE, STEP, RATE and THRE. A write to any of them sends all four from
        /// the one transmit buffer.
        /// </summary>
        public TypeDcyRampRampe DCYRampRAMPE
        {
            get
            {
                return (TypeDcyRampRampe)(byte)__GetValueUInt(11, "value__dcyramp_rampe");
            }
            set
            {
                __SetValueUInt(11, "value__dcyramp_rampe", (byte)value);
            }
        }
        public TypeDcyRampBits DCYRampSTEP
        {
            get
            {
                return (TypeDcyRampBits)(byte)__GetValueUInt(11, "value__dcyramp_step");
            }
            set
            {
                __SetValueUInt(11, "value__dcyramp_step", (byte)value);
            }
        }
        public TypeDcyRampRate DCYRampRATE
        {
            get
            {
                return (TypeDcyRampRate)(byte)__GetValueUInt(11, "value__dcyramp_rate");
            }
            set
            {
                __SetValueUInt(11, "value__dcyramp_rate", (byte)value);
            }
        }
        public TypeDcyRampBits DCYRampTHRE
        {
            get
            {
                return (TypeDcyRampBits)(byte)__GetValueUInt(11, "value__dcyramp_thre");
            }
            set
            {
                __SetValueUInt(11, "value__dcyramp_thre", (byte)value);
            }
        }
        /// <summary>
        /// Group 12 holds the local and remote fractions together, each divided by 8: a raw 5 reads
        /// as 0.625. The fraction is read in a different transfer from
        /// LocalTemperatureIntegerPlaces (group 13), so the two parts may come from different
        /// readings.
        /// </summary>
        public double LocalTemperatureDecimalPlaces
        {
            get
            {
                return __GetValueUInt(12, "value__local_temperature_decimal_places") / 8D;
            }
        }
        /// <summary>
        /// Reads group 12 again on its own, so it does not share a transfer with
        /// LocalTemperatureDecimalPlaces.
        /// </summary>
        public double RemoteTemperatureDecimalPlaces
        {
            get
            {
                return __GetValueUInt(12, "value__remote_temperature_decimal_places") / 8D;
            }
        }
        /// <summary>
        /// The signed read is narrowed to sbyte. In C#'s default unchecked context an int outside
        /// -128 to 127 wraps, and no exception is raised.
        /// </summary>
        public sbyte LocalTemperatureIntegerPlaces
        {
            get
            {
                return (sbyte)__GetValueInt(13, "value__local_temperature_integer_places");
            }
        }
        public sbyte RemoteTemperatureIntegerPlaces
        {
            get
            {
                return (sbyte)__GetValueInt(14, "value__remote_temperature_integer_places");
            }
        }
        /// <summary>
        /// Signed limit in group 15. The setter widens the sbyte to int for __SetValueInt, and the
        /// getter narrows the signed read back to sbyte.
        /// </summary>
        public sbyte LocalHighTempLimit
        {
            get
            {
                return (sbyte)__GetValueInt(15, "value__localhightemplimit");
            }
            set
            {
                __SetValueInt(15, "value__localhightemplimit", value);
            }
        }
        public sbyte LocalLowTempLimit
        {
            get
            {
                return (sbyte)__GetValueInt(16, "value__locallowtemplimit");
            }
            set
            {
                __SetValueInt(16, "value__locallowtemplimit", value);
            }
        }
        public sbyte LocalTHERMLimit
        {
            get
            {
                return (sbyte)__GetValueInt(17, "value__localthermlimit");
            }
            set
            {
                __SetValueInt(17, "value__localthermlimit", value);
            }
        }
        public sbyte RemoteHighTempLimit
        {
            get
            {
                return (sbyte)__GetValueInt(18, "value__remotehightemplimit");
            }
            set
            {
                __SetValueInt(18, "value__remotehightemplimit", value);
            }
        }
        public sbyte RemoteLowTempLimit
        {
            get
            {
                return (sbyte)__GetValueInt(19, "value__remotelowtemplimit");
            }
            set
            {
                __SetValueInt(19, "value__remotelowtemplimit", value);
            }
        }
        public sbyte RemoteTHERMLimit
        {
            get
            {
                return (sbyte)__GetValueInt(20, "value__remotethermlimit");
            }
            set
            {
                __SetValueInt(20, "value__remotethermlimit", value);
            }
        }
        public sbyte LocalCriticalTemp
        {
            get
            {
                return (sbyte)__GetValueInt(21, "value__localcriticaltemp");
            }
            set
            {
                __SetValueInt(21, "value__localcriticaltemp", value);
            }
        }
        /// <summary>
        /// Unlike the other limits, this field is read and written as unsigned, and the byte widens
        /// to uint on write.
        /// </summary>
        public byte PSVTemp
        {
            get
            {
                return (byte)__GetValueUInt(22, "value__psvtemp");
            }
            set
            {
                __SetValueUInt(22, "value__psvtemp", value);
            }
        }
        public sbyte RemoteCriticalTemp
        {
            get
            {
                return (sbyte)__GetValueInt(23, "value__remotecriticaltemp");
            }
            set
            {
                __SetValueInt(23, "value__remotecriticaltemp", value);
            }
        }
        /// <summary>
        /// Read-only and narrowed from uint to ushort, so any bits above 16 would be dropped.
        /// </summary>
        public ushort TACHDATA
        {
            get
            {
                return (ushort)__GetValueUInt(24, "value__tachdata");
            }
        }
        /// <summary>
        /// The ushort widens to uint on write. Group 25 holds only this property, so a write sends
        /// no other property's field.
        /// </summary>
        public ushort TACHSETTING
        {
            get
            {
                return (ushort)__GetValueUInt(25, "value__tachsetting");
            }
            set
            {
                __SetValueUInt(25, "value__tachsetting", value);
            }
        }
        public ushort TACHLowLimit
        {
            get
            {
                return (ushort)__GetValueUInt(26, "value__tachlowlimit");
            }
            set
            {
                __SetValueUInt(26, "value__tachlowlimit", value);
            }
        }
        public ushort TACHHighLimit
        {
            get
            {
                return (ushort)__GetValueUInt(27, "value__tachhighlimit");
            }
            set
            {
                __SetValueUInt(27, "value__tachhighlimit", value);
            }
        }
        /// <summary>
        /// Read-only identification fields in groups 28 and 29, each narrowed to byte.
        /// </summary>
        public byte DeviceID
        {
            get
            {
                return (byte)__GetValueUInt(28, "value__device_id");
            }
        }
        public byte CompanyID
        {
            get
            {
                return (byte)__GetValueUInt(29, "value__company_id");
            }
        }
        /// <summary>
        /// When process_call is true, the receive slot is the transmit message itself, so reads and
        /// writes would share one buffer. Every call in __Init passes false, so each group has
        /// separate transmit and receive messages.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // A return of -1 means the loaded DORLENEX description has no group with this id. Failing
            // here stops the object from being built with a null slot, which the properties would
            // hit later.
            int vg_idx = value_groups.FindIndexById(id);
            if (vg_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is created first so that the process_call branch can alias it
            // into the receive slot.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        private void __Init()
        {
            // Looks up the groups for m_i2c_addr, so the file bound to that address in the
            // constructor decides which ids can be found.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The three arrays are sized 30 to match indices 0–29 below. Adding a group means
            // enlarging all three arrays and giving the new group the next index.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[30];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[30];
            m_tx_flush_needed = new bool[30];
            // The id only locates the group. Properties for other fields of the same group reuse
            // this index with their own field ids.
            __InitMsgs(value_groups, 0, "value__configuration_1_thermovie", false);
            __InitMsgs(value_groups, 1, "value__configuration_2_rst", false);
            __InitMsgs(value_groups, 2, "value__configuration_3_thermfanes", false);
            __InitMsgs(value_groups, 3, "value__configuration_4_mode", false);
            __InitMsgs(value_groups, 4, "value__status_ltl", false);
            __InitMsgs(value_groups, 5, "value__status_thermin", false);
            __InitMsgs(value_groups, 6, "value__dcy_duty_cycle", false);
            __InitMsgs(value_groups, 7, "value__fancharacteristics_fspd", false);
            __InitMsgs(value_groups, 8, "value__dcylowtemp", false);
            __InitMsgs(value_groups, 9, "value__local_tempfan_control_low_temperature", false);
            __InitMsgs(value_groups, 10, "value__remote_tempfan_control_low_temperature", false);
            __InitMsgs(value_groups, 11, "value__dcyramp_rampe", false);
            __InitMsgs(value_groups, 12, "value__local_temperature_decimal_places", false);
            __InitMsgs(value_groups, 13, "value__local_temperature_integer_places", false);
            __InitMsgs(value_groups, 14, "value__remote_temperature_integer_places", false);
            __InitMsgs(value_groups, 15, "value__localhightemplimit", false);
            __InitMsgs(value_groups, 16, "value__locallowtemplimit", false);
            __InitMsgs(value_groups, 17, "value__localthermlimit", false);
            __InitMsgs(value_groups, 18, "value__remotehightemplimit", false);
            __InitMsgs(value_groups, 19, "value__remotelowtemplimit", false);
            __InitMsgs(value_groups, 20, "value__remotethermlimit", false);
            __InitMsgs(value_groups, 21, "value__localcriticaltemp", false);
            __InitMsgs(value_groups, 22, "value__psvtemp", false);
            __InitMsgs(value_groups, 23, "value__remotecriticaltemp", false);
            __InitMsgs(value_groups, 24, "value__tachdata", false);
            __InitMsgs(value_groups, 25, "value__tachsetting", false);
            __InitMsgs(value_groups, 26, "value__tachlowlimit", false);
            __InitMsgs(value_groups, 27, "value__tachhighlimit", false);
            __InitMsgs(value_groups, 28, "value__device_id", false);
            __InitMsgs(value_groups, 29, "value__company_id", false);
            // Each transmit message starts from the DORLENEX default data. The first write to a group
            // then sends those defaults for every field in the group that has not been set yet.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }
        /// <summary>
        /// When writes are deferred, repeated writes to one group lead to a single transfer on
        /// Flush. That transfer carries the latest value of each field in the group.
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
        /// Every call is a bus transfer, and nothing is cached. Deferred writes that have not been
        /// flushed are not seen here, because this reads the receive message from the device and
        /// not the transmit buffer.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// The value is stored in the transmit buffer before the transfer decision, so a deferred
        /// write still keeps the value for the later flush.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Signed counterpart of __GetValueUInt: it also transfers on every call, and callers
        /// narrow the result to sbyte.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        /// <summary>
        /// Signed counterpart of __SetValueUInt, used by the sbyte limit properties.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends pending groups in ascending index order. Each flag is cleared only after
        /// TransferData returns, so if a transfer throws, that group and all later ones stay
        /// pending for the next Flush.
        /// </summary>
        public void Flush()
        {
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }
        /// <summary>
        /// Setting true sends any writes collected while it was false. Setting false sends nothing.
        /// Setting true when nothing is pending runs Flush, which then makes no transfer.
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

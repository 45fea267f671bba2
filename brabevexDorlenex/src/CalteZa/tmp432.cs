/*
 * Wraps one device at a single I2C address behind typed properties, using a DorlenexMap that binds
 * the tmp432.dorlenex description file to that address and a DorlenexMaster that carries out every
 * bus transfer. At construction __Init looks up 39 value groups by id and builds one transmit and
 * one receive message per group, stored at fixed indices 0 to 38 that every property passes as a
 * literal. Each getter performs a fresh bus read of its group through the receive message and
 * extracts one named field, then casts it, scales it by 1/16, or maps it to a nested enum. Each
 * setter writes one field into the group's transmit message. It then either sends the whole group
 * at once or, while AutoFlush is off, marks the group pending until Flush runs or AutoFlush is set
 * back to true.
 */
namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// One instance owns its own map, master and message arrays, and its transmit messages keep
    /// field values across setter calls. Fields that share a group index are therefore always sent
    /// together, each carrying whatever value the transmit message currently holds for it.
    /// </summary>
    public class Tmp432
    {
        /// <summary>
        /// Holds the search directory and the binding of the description file to m_i2c_addr; the
        /// master built in the constructor takes this map, so the binding is done first.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by group index 0 to 38. Each entry starts from the state SetDefaultData leaves
        /// and then holds every value written through setters, because a transfer sends the entire
        /// group rather than the single field a setter touched.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Declared with the base message type because __InitMsgs may store the transmit message
        /// here when process_call is true. Getters only ever transfer and read from this array, so
        /// values they fetch are not copied into m_msgs_tx by this class.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// While true, every setter sends its group immediately; while false, setters only update
        /// the transmit message and raise the matching flag in m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per group index, raised only by __TransferDataTx while auto flush is off and
        /// lowered by Flush right after that group's transfer; several sets to one group still
        /// leave a single flag and lead to a single transfer.
        /// </summary>
        private bool[] m_tx_flush_needed;
        /// <summary>
        /// The description file is always looked up as tmp432.dorlenex in dorlenex_directory for this
        /// address. Auto flush starts on, so setters write immediately until AutoFlush is cleared.
        /// </summary>
        public Tmp432(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            // A fresh map per instance, so the directory added below and the address binding
            // affect only this object.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the file name to this address alone; the master later resolves value groups
            // for m_i2c_addr through this binding.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp432.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // Must be assigned before __Init, because __InitMsgs builds every message with
            // m_i2c_addr and __Init asks the master for this address's groups.
            m_i2c_addr = i2c_addr;
            // Set before __Init so the flag is already true; __Init itself sends nothing, it only
            // builds messages and calls SetDefaultData on them.
            m_tx_auto_flush = true;
            __Init();
        }
        /// <summary>
        /// Every call performs a bus read of group 0 and then extracts this field; the byte cast
        /// keeps only the low 8 bits of the unsigned value.
        /// </summary>
        public byte LocalTemperatureHigh
        {
            get
            {
                return (byte)(__GetValueUInt(0, "value__local_temperature_high"));
            }
        }
        /// <summary>
        /// Reads the same group 0 as LocalTemperatureHigh but extracts its field as a signed int
        /// and keeps the low 16 bits. Because each property does its own transfer, reading both
        /// properties samples the device twice, and the two results may come from different
        /// moments.
        /// </summary>
        public short LocalTemperatureHighExt
        {
            get
            {
                return (short)(__GetValueInt(0, "value__local_temperature_high_ext"));
            }
        }
        public byte RemoteTemperature1High
        {
            get
            {
                return (byte)(__GetValueUInt(1, "value__remote_temperature_1_high"));
            }
        }
        public short RemoteTemperature1HighExt
        {
            get
            {
                return (short)(__GetValueInt(1, "value__remote_temperature_1_high_ext"));
            }
        }
        /// <summary>
        /// Group 2 backs this and the four status properties below. Each of them triggers its own
        /// transfer, so reading StatusHigh and then StatusLow gives two separate samples rather
        /// than one snapshot.
        /// </summary>
        public Tmp432.TypeStatusBusy StatusBusy
        {
            get
            {
                return (Tmp432.TypeStatusBusy)(__GetValueUInt(2, "value__status_busy"));
            }
        }
        /// <summary>
        /// The raw field value is cast straight to TypeStatusExceeded: 1 gives Exceeded and 0 gives
        /// NotExceeded. Any other value yields an unnamed enum value instead of an error.
        /// </summary>
        public Tmp432.TypeStatusExceeded StatusHigh
        {
            get
            {
                return (Tmp432.TypeStatusExceeded)(__GetValueUInt(2, "value__status_remote_high"));
            }
        }
        public Tmp432.TypeStatusExceeded StatusLow
        {
            get
            {
                return (Tmp432.TypeStatusExceeded)(__GetValueUInt(2, "value__status_remote_low"));
            }
        }
        public Tmp432.TypeStatusOpen StatusOpen
        {
            get
            {
                return (Tmp432.TypeStatusOpen)(__GetValueUInt(2, "value__status_open"));
            }
        }
        public Tmp432.TypeStatusExceeded StatusTHERM
        {
            get
            {
                return (Tmp432.TypeStatusExceeded)(__GetValueUInt(2, "value__status_remote_therm"));
            }
        }
        /// <summary>
        /// Four configuration properties share group 3. A set on any one of them sends the whole
        /// group, and the other three fields go out with whatever m_msgs_tx[3] holds, meaning the
        /// SetDefaultData state or the values set earlier through this object, not what a getter
        /// last read from the device.
        /// </summary>
        public Tmp432.TypeConfigurationMask ConfigurationMASK
        {
            get
            {
                return (Tmp432.TypeConfigurationMask)(__GetValueUInt(3, "value__configuration_mask"));
            }
            set
            {
                // The enum is cast to byte and then widens to uint for __SetValueUInt; ALERTMasked
                // is sent as 1 and ALERTEnabled as 0.
                __SetValueUInt(3, "value__configuration_mask", (byte)value);
            }
        }
        public Tmp432.TypeConfigurationSd ConfigurationSD
        {
            get
            {
                return (Tmp432.TypeConfigurationSd)(__GetValueUInt(3, "value__configuration_sd"));
            }
            set
            {
                __SetValueUInt(3, "value__configuration_sd", (byte)value);
            }
        }
        public Tmp432.TypeConfigurationAlTh ConfigurationALTH
        {
            get
            {
                return (Tmp432.TypeConfigurationAlTh)(__GetValueUInt(3, "value__configuration_alth"));
            }
            set
            {
                __SetValueUInt(3, "value__configuration_alth", (byte)value);
            }
        }
        public Tmp432.TypeConfigurationTempRange ConfigurationTemperatureRange
        {
            get
            {
                return (Tmp432.TypeConfigurationTempRange)(__GetValueUInt(3, "value__configuration_temperature_range"));
            }
            set
            {
                __SetValueUInt(3, "value__configuration_temperature_range", (byte)value);
            }
        }
        /// <summary>
        /// The raw field maps onto TypeConversionRate, whose names cover the values 0 through 7
        /// only.
        /// </summary>
        public Tmp432.TypeConversionRate ConversionRate
        {
            get
            {
                return (Tmp432.TypeConversionRate)(__GetValueUInt(4, "value__conversion_rate"));
            }
            set
            {
                __SetValueUInt(4, "value__conversion_rate", (byte)value);
            }
        }
        /// <summary>
        /// The setter passes the byte unchanged, widened to uint. The matching Ext property below
        /// reads a different field of the same group 5 and has no setter.
        /// </summary>
        public byte LocalTemperatureHighLimitHigh
        {
            get
            {
                return (byte)(__GetValueUInt(5, "value__local_temperature_high_limit_high"));
            }
            set
            {
                __SetValueUInt(5, "value__local_temperature_high_limit_high", value);
            }
        }
        public short LocalTemperatureHighLimitHighExt
        {
            get
            {
                return (short)(__GetValueInt(5, "value__local_temperature_high_limit_high_ext"));
            }
        }
        public byte LocalTemperatureLowLimitHigh
        {
            get
            {
                return (byte)(__GetValueUInt(6, "value__local_temperature_low_limit_high"));
            }
            set
            {
                __SetValueUInt(6, "value__local_temperature_low_limit_high", value);
            }
        }
        public short LocalTemperatureLowLimitHighExt
        {
            get
            {
                return (short)(__GetValueInt(6, "value__local_temperature_low_limit_high_ext"));
            }
        }
        public byte RemoteTemperature1HighLimitHigh
        {
            get
            {
                return (byte)(__GetValueUInt(7, "value__remote_temperature_1_high_limit_high"));
            }
            set
            {
                __SetValueUInt(7, "value__remote_temperature_1_high_limit_high", value);
            }
        }
        public short RemoteTemperature1HighLimitHighExt
        {
            get
            {
                return (short)(__GetValueInt(7, "value__remote_temperature_1_high_limit_high_ext"));
            }
        }
        public byte RemoteTemperature1LowLimitHigh
        {
            get
            {
                return (byte)(__GetValueUInt(8, "value__remote_temperature_1_low_limit_high"));
            }
            set
            {
                __SetValueUInt(8, "value__remote_temperature_1_low_limit_high", value);
            }
        }
        public short RemoteTemperature1LowLimitHighExt
        {
            get
            {
                return (short)(__GetValueInt(8, "value__remote_temperature_1_low_limit_high_ext"));
            }
        }
        /// <summary>
        /// Write-only: any assigned value is stored in group 9's transmit message and then sent or
        /// queued. No getter exists, so this class never reads the field back.
        /// </summary>
        public byte OneShotStart
        {
            set
            {
                __SetValueUInt(9, "value__oneshot_start", value);
            }
        }
        /// <summary>
        /// The raw unsigned field is divided by 16 in double arithmetic, so the result is in steps
        /// of 0.0625; for example, a raw value of 40 gives 2.5.
        /// </summary>
        public double RemoteTemperature1Low
        {
            get
            {
                return ((double)(__GetValueUInt(10, "value__remote_temperature_1_low")) / 16);
            }
        }
        /// <summary>
        /// The getter divides the raw field by 16, and the setter multiplies by 16 and truncates
        /// toward zero when converting to uint.
        /// </summary>
        public double RemoteTemperature1HighLimitLow
        {
            get
            {
                return (double)(__GetValueUInt(11, "value__remote_temperature_1_high_limit_low")) / 16;
            }
            set
            {
                // Worked example: assigning 10.3 gives 164.8, which truncates to 164, so a later
                // read returns 164 / 16 = 10.25. Values only round-trip exactly when they are
                // multiples of 0.0625.
                __SetValueUInt(11, "value__remote_temperature_1_high_limit_low", (uint)(value * 16));
            }
        }
        public double RemoteTemperature1LowLimitLow
        {
            get
            {
                return (double)(__GetValueUInt(12, "value__remote_temperature_1_low_limit_low")) / 16;
            }
            set
            {
                __SetValueUInt(12, "value__remote_temperature_1_low_limit_low", (uint)(value * 16));
            }
        }
        public byte RemoteTemperature2HighLimitHigh
        {
            get
            {
                return (byte)(__GetValueUInt(13, "value__remote_temperature_2_high_limit_high"));
            }
            set
            {
                __SetValueUInt(13, "value__remote_temperature_2_high_limit_high", value);
            }
        }
        public short RemoteTemperature2HighLimitHighExt
        {
            get
            {
                return (short)(__GetValueInt(13, "value__remote_temperature_2_high_limit_high_ext"));
            }
        }
        public byte RemoteTemperature2LowLimitHigh
        {
            get
            {
                return (byte)(__GetValueUInt(14, "value__remote_temperature_2_low_limit_high"));
            }
            set
            {
                __SetValueUInt(14, "value__remote_temperature_2_low_limit_high", value);
            }
        }
        public short RemoteTemperature2LowLimitHighExt
        {
            get
            {
                return (short)(__GetValueInt(14, "value__remote_temperature_2_low_limit_high_ext"));
            }
        }
        public double RemoteTemperature2HighLimitLow
        {
            get
            {
                return (double)(__GetValueUInt(15, "value__remote_temperature_2_high_limit_low")) / 16;
            }
            set
            {
                __SetValueUInt(15, "value__remote_temperature_2_high_limit_low", (uint)(value * 16));
            }
        }
        /// <summary>
        /// Same 1/16 scaling as the other Low limits. Assigning 0.03 gives 0.48, which truncates to
        /// 0, so the field is written as 0.
        /// </summary>
        public double RemoteTemperature2LowLimitLow
        {
            get
            {
                return (double)(__GetValueUInt(16, "value__remote_temperature_2_low_limit_low")) / 16;
            }
            set
            {
                __SetValueUInt(16, "value__remote_temperature_2_low_limit_low", (uint)(value * 16));
            }
        }
        public byte RemoteTHERMLimit
        {
            get
            {
                return (byte)(__GetValueUInt(17, "value__remote_therm_limit"));
            }
            set
            {
                __SetValueUInt(17, "value__remote_therm_limit", value);
            }
        }
        public short RemoteTHERMLimitExt
        {
            get
            {
                return (short)(__GetValueInt(17, "value__remote_therm_limit_ext"));
            }
        }
        public byte Remote2THERMLimit
        {
            get
            {
                return (byte)(__GetValueUInt(18, "value__remote_2_therm_limit"));
            }
            set
            {
                __SetValueUInt(18, "value__remote_2_therm_limit", value);
            }
        }
        public short Remote2THERMLimitExt
        {
            get
            {
                return (short)(__GetValueInt(18, "value__remote_2_therm_limit_ext"));
            }
        }
        /// <summary>
        /// Group 19 holds both the R2FAULT and R1FAULT fields. Setting either one sends the group
        /// with the other field's value taken from the transmit message, not from the device.
        /// </summary>
        public byte FaultStatusR2FAULT
        {
            get
            {
                return (byte)(__GetValueUInt(19, "value__fault_status_r2fault"));
            }
            set
            {
                __SetValueUInt(19, "value__fault_status_r2fault", value);
            }
        }
        public byte FaultStatusR1FAULT
        {
            get
            {
                return (byte)(__GetValueUInt(19, "value__fault_status_r1fault"));
            }
            set
            {
                __SetValueUInt(19, "value__fault_status_r1fault", value);
            }
        }
        /// <summary>
        /// Group 20 carries three mask fields. Each set writes one field, and the transfer carries
        /// all three as currently stored in m_msgs_tx[20].
        /// </summary>
        public byte ChannelMaskR2MASK
        {
            get
            {
                return (byte)(__GetValueUInt(20, "value__channel_mask_r2mask"));
            }
            set
            {
                __SetValueUInt(20, "value__channel_mask_r2mask", value);
            }
        }
        public byte ChannelMaskR1MASK
        {
            get
            {
                return (byte)(__GetValueUInt(20, "value__channel_mask_r1mask"));
            }
            set
            {
                __SetValueUInt(20, "value__channel_mask_r1mask", value);
            }
        }
        public byte ChannelMaskLMASK
        {
            get
            {
                return (byte)(__GetValueUInt(20, "value__channel_mask_lmask"));
            }
            set
            {
                __SetValueUInt(20, "value__channel_mask_lmask", value);
            }
        }
        public byte LocalTHERMLimit
        {
            get
            {
                return (byte)(__GetValueUInt(21, "value__local_therm_limit"));
            }
            set
            {
                __SetValueUInt(21, "value__local_therm_limit", value);
            }
        }
        public short LocalTHERMLimitExt
        {
            get
            {
                return (short)(__GetValueInt(21, "value__local_therm_limit_ext"));
            }
        }
        public byte THERMHysteresis
        {
            get
            {
                return (byte)(__GetValueUInt(22, "value__therm_hysteresis"));
            }
            set
            {
                __SetValueUInt(22, "value__therm_hysteresis", value);
            }
        }
        /// <summary>
        /// ConsecutiveAlert and ConsecutiveTHERM share group 23 and the same enum type. With auto
        /// flush off, setting both before Flush results in one transfer that carries both values.
        /// </summary>
        public Tmp432.TypeConsecutiveAlert ConsecutiveAlert
        {
            get
            {
                return (Tmp432.TypeConsecutiveAlert)(__GetValueUInt(23, "value__consecutive_alert"));
            }
            set
            {
                __SetValueUInt(23, "value__consecutive_alert", (byte)value);
            }
        }
        public Tmp432.TypeConsecutiveAlert ConsecutiveTHERM
        {
            get
            {
                return (Tmp432.TypeConsecutiveAlert)(__GetValueUInt(23, "value__consecutive_therm"));
            }
            set
            {
                __SetValueUInt(23, "value__consecutive_therm", (byte)value);
            }
        }
        public byte RemoteTemperature2High
        {
            get
            {
                return (byte)(__GetValueUInt(24, "value__remote_temperature_2_high"));
            }
        }
        public short RemoteTemperature2HighExt
        {
            get
            {
                return (short)(__GetValueInt(24, "value__remote_temperature_2_high_ext"));
            }
        }
        public double RemoteTemperature2Low
        {
            get
            {
                return ((double)(__GetValueUInt(25, "value__remote_temperature_2_low")) / 16);
            }
        }
        /// <summary>
        /// BetaRangeCh1 and BetaRangeCh2 are two fields of group 26; the raw field value is mapped
        /// onto TypeBetaRange.
        /// </summary>
        public Tmp432.TypeBetaRange BetaRangeCh1
        {
            get
            {
                return (Tmp432.TypeBetaRange)(__GetValueUInt(26, "value__beta_range_ch_1"));
            }
            set
            {
                __SetValueUInt(26, "value__beta_range_ch_1", (byte)value);
            }
        }
        public Tmp432.TypeBetaRange BetaRangeCh2
        {
            get
            {
                return (Tmp432.TypeBetaRange)(__GetValueUInt(26, "value__beta_range_ch_2"));
            }
            set
            {
                __SetValueUInt(26, "value__beta_range_ch_2", (byte)value);
            }
        }
        /// <summary>
        /// The setter casts the sbyte-based enum to sbyte, which widens with sign to int. For
        /// example, Value_0_706542 (-128) is passed to set_DataAsInt as -128. The getter casts the
        /// signed int to the enum, which in the default unchecked context keeps only the low 8
        /// bits.
        /// </summary>
        public Tmp432.TypeNCorrect NFactorCorrectionRemote1
        {
            get
            {
                return (Tmp432.TypeNCorrect)(__GetValueInt(27, "value__nfactor_correction_remote_1"));
            }
            set
            {
                __SetValueInt(27, "value__nfactor_correction_remote_1", (sbyte)value);
            }
        }
        /// <summary>
        /// Same conversions as NFactorCorrectionRemote1, applied to group 28.
        /// </summary>
        public Tmp432.TypeNCorrect NFactorCorrectionRemote2
        {
            get
            {
                return (Tmp432.TypeNCorrect)(__GetValueInt(28, "value__nfactor_correction_remote_2"));
            }
            set
            {
                __SetValueInt(28, "value__nfactor_correction_remote_2", (sbyte)value);
            }
        }
        public double LocalTemperatureLow
        {
            get
            {
                return ((double)(__GetValueUInt(29, "value__local_temperature_low")) / 16);
            }
        }
        /// <summary>
        /// Group 30 holds the R2HIGH, R1HIGH and LHIGH fields. Any of their setters sends all three
        /// from the transmit message.
        /// </summary>
        public byte HighLimitStatusR2HIGH
        {
            get
            {
                return (byte)(__GetValueUInt(30, "value__high_limit_status_r2high"));
            }
            set
            {
                __SetValueUInt(30, "value__high_limit_status_r2high", value);
            }
        }
        public byte HighLimitStatusR1HIGH
        {
            get
            {
                return (byte)(__GetValueUInt(30, "value__high_limit_status_r1high"));
            }
            set
            {
                __SetValueUInt(30, "value__high_limit_status_r1high", value);
            }
        }
        public byte HighLimitStatusLHIGH
        {
            get
            {
                return (byte)(__GetValueUInt(30, "value__high_limit_status_lhigh"));
            }
            set
            {
                __SetValueUInt(30, "value__high_limit_status_lhigh", value);
            }
        }
        public byte LowLimitStatusR2LOW
        {
            get
            {
                return (byte)(__GetValueUInt(31, "value__low_limit_status_r2low"));
            }
            set
            {
                __SetValueUInt(31, "value__low_limit_status_r2low", value);
            }
        }
        public byte LowLimitStatusR1LOW
        {
            get
            {
                return (byte)(__GetValueUInt(31, "value__low_limit_status_r1low"));
            }
            set
            {
                __SetValueUInt(31, "value__low_limit_status_r1low", value);
            }
        }
        public byte LowLimitStatusLLOW
        {
            get
            {
                return (byte)(__GetValueUInt(31, "value__low_limit_status_llow"));
            }
            set
            {
                __SetValueUInt(31, "value__low_limit_status_llow", value);
            }
        }
        /// <summary>
        /// Group 32 holds three fields, with the same shared-group write behaviour as groups 30 and
        /// 31.
        /// </summary>
        public byte THERMStatusR2THERM
        {
            get
            {
                return (byte)(__GetValueUInt(32, "value__therm_status_r2therm"));
            }
            set
            {
                __SetValueUInt(32, "value__therm_status_r2therm", value);
            }
        }
        public byte THERMStatusR1THERM
        {
            get
            {
                return (byte)(__GetValueUInt(32, "value__therm_status_r1therm"));
            }
            set
            {
                __SetValueUInt(32, "value__therm_status_r1therm", value);
            }
        }
        public byte THERMStatusLTHERM
        {
            get
            {
                return (byte)(__GetValueUInt(32, "value__therm_status_ltherm"));
            }
            set
            {
                __SetValueUInt(32, "value__therm_status_ltherm", value);
            }
        }
        public double LocalTemperatureHighLimitLow
        {
            get
            {
                return (double)(__GetValueUInt(33, "value__local_temperature_high_limit_low")) / 16;
            }
            set
            {
                __SetValueUInt(33, "value__local_temperature_high_limit_low", (uint)(value * 16));
            }
        }
        public double LocalTemperatureLowLimitLow
        {
            get
            {
                return (double)(__GetValueUInt(34, "value__local_temperature_low_limit_low")) / 16;
            }
            set
            {
                __SetValueUInt(34, "value__local_temperature_low_limit_low", (uint)(value * 16));
            }
        }
        /// <summary>
        /// Group 35 backs this property and the three below it. Setting any one of them sends all
        /// four fields as they currently stand in m_msgs_tx[35].
        /// </summary>
        public Tmp432.TypeEnabledDisabled ConfigurationExternalChannel2
        {
            get
            {
                return (Tmp432.TypeEnabledDisabled)(__GetValueUInt(35, "value__configuration_external_channel_2"));
            }
            set
            {
                __SetValueUInt(35, "value__configuration_external_channel_2", (byte)value);
            }
        }
        public Tmp432.TypeEnabledDisabled ConfigurationExternalChannel1
        {
            get
            {
                return (Tmp432.TypeEnabledDisabled)(__GetValueUInt(35, "value__configuration_external_channel_1"));
            }
            set
            {
                __SetValueUInt(35, "value__configuration_external_channel_1", (byte)value);
            }
        }
        public Tmp432.TypeEnabledDisabled ConfigurationLocalChannel
        {
            get
            {
                return (Tmp432.TypeEnabledDisabled)(__GetValueUInt(35, "value__configuration_local_channel"));
            }
            set
            {
                __SetValueUInt(35, "value__configuration_local_channel", (byte)value);
            }
        }
        public Tmp432.TypeEnabledDisabled ConfigurationResistanceCorrection
        {
            get
            {
                return (Tmp432.TypeEnabledDisabled)(__GetValueUInt(35, "value__configuration_resistance_correction"));
            }
            set
            {
                __SetValueUInt(35, "value__configuration_resistance_correction", (byte)value);
            }
        }
        /// <summary>
        /// Write-only like OneShotStart: the assigned byte is placed in group 36 and sent, or
        /// queued while auto flush is off.
        /// </summary>
        public byte SoftwareReset
        {
            set
            {
                __SetValueUInt(36, "value__software_reset", value);
            }
        }
        /// <summary>
        /// Read-only. Like every getter, it performs a bus read on each access rather than
        /// returning a stored value.
        /// </summary>
        public byte ManufacturerID
        {
            get
            {
                return (byte)(__GetValueUInt(37, "value__manufacturer_id"));
            }
        }
        public byte DeviceID
        {
            get
            {
                return (byte)(__GetValueUInt(38, "value__device_id"));
            }
        }
        /// <summary>
        /// Builds the message pair for one slot. The group is found by id, a transmit message is
        /// always created, and the receive slot gets either its own receive message or the same
        /// transmit object. The slot idx must match the index the properties use for fields of this
        /// group.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // A return of -1 means the loaded description file has no group under this id.
            var i = value_groups.FindIndexById(id);
            if (i == -1)
            {
                // Throwing here aborts the constructor, so an instance only exists when all 39
                // groups are present.
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is created for every group, including read-only ones, so the
            // foreach in __Init can call SetDefaultData on every slot without a null check.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            if (process_call == false)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            }
            else
            {
                // With process_call true, reads and writes go through the same object, so a read
                // transfer uses the message that also holds values set through setters.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// Order matters here. The arrays must exist before __InitMsgs fills them, and
        /// SetDefaultData runs only after all 39 slots are filled, because the foreach touches
        /// every element.
        /// </summary>
        private void __Init()
        {
            // Asks the master for the groups bound to this address, which relies on the map
            // binding and m_i2c_addr set in the constructor.
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The three arrays share the length 39. Flush iterates m_tx_flush_needed by its
            // length, so every index 0 to 38 used by a property must have a slot here.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[39];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[39];
            m_tx_flush_needed = new bool[39];
            // Each call pairs a slot with the group found under that id. Properties then read
            // other field ids, such as value__local_temperature_high_ext, from the same slot, so
            // changing an index here requires changing every property that uses it.
            __InitMsgs(value_groups, 0, "value__local_temperature_high", false);
            __InitMsgs(value_groups, 1, "value__remote_temperature_1_high", false);
            __InitMsgs(value_groups, 2, "value__status_busy", false);
            __InitMsgs(value_groups, 3, "value__configuration_mask", false);
            __InitMsgs(value_groups, 4, "value__conversion_rate", false);
            __InitMsgs(value_groups, 5, "value__local_temperature_high_limit_high", false);
            __InitMsgs(value_groups, 6, "value__local_temperature_low_limit_high", false);
            __InitMsgs(value_groups, 7, "value__remote_temperature_1_high_limit_high", false);
            __InitMsgs(value_groups, 8, "value__remote_temperature_1_low_limit_high", false);
            __InitMsgs(value_groups, 9, "value__oneshot_start", false);
            __InitMsgs(value_groups, 10, "value__remote_temperature_1_low", false);
            __InitMsgs(value_groups, 11, "value__remote_temperature_1_high_limit_low", false);
            __InitMsgs(value_groups, 12, "value__remote_temperature_1_low_limit_low", false);
            __InitMsgs(value_groups, 13, "value__remote_temperature_2_high_limit_high", false);
            __InitMsgs(value_groups, 14, "value__remote_temperature_2_low_limit_high", false);
            __InitMsgs(value_groups, 15, "value__remote_temperature_2_high_limit_low", false);
            __InitMsgs(value_groups, 16, "value__remote_temperature_2_low_limit_low", false);
            __InitMsgs(value_groups, 17, "value__remote_therm_limit", false);
            __InitMsgs(value_groups, 18, "value__remote_2_therm_limit", false);
            __InitMsgs(value_groups, 19, "value__fault_status_r2fault", false);
            __InitMsgs(value_groups, 20, "value__channel_mask_r2mask", false);
            __InitMsgs(value_groups, 21, "value__local_therm_limit", false);
            __InitMsgs(value_groups, 22, "value__therm_hysteresis", false);
            __InitMsgs(value_groups, 23, "value__consecutive_alert", false);
            __InitMsgs(value_groups, 24, "value__remote_temperature_2_high", false);
            __InitMsgs(value_groups, 25, "value__remote_temperature_2_low", false);
            __InitMsgs(value_groups, 26, "value__beta_range_ch_1", false);
            __InitMsgs(value_groups, 27, "value__nfactor_correction_remote_1", false);
            __InitMsgs(value_groups, 28, "value__nfactor_correction_remote_2", false);
            __InitMsgs(value_groups, 29, "value__local_temperature_low", false);
            __InitMsgs(value_groups, 30, "value__high_limit_status_r2high", false);
            __InitMsgs(value_groups, 31, "value__low_limit_status_r2low", false);
            __InitMsgs(value_groups, 32, "value__therm_status_r2therm", false);
            __InitMsgs(value_groups, 33, "value__local_temperature_high_limit_low", false);
            __InitMsgs(value_groups, 34, "value__local_temperature_low_limit_low", false);
            __InitMsgs(value_groups, 35, "value__configuration_external_channel_2", false);
            __InitMsgs(value_groups, 36, "value__software_reset", false);
            __InitMsgs(value_groups, 37, "value__manufacturer_id", false);
            __InitMsgs(value_groups, 38, "value__device_id", false);
            // Gives each transmit message its starting data before any setter runs. The first
            // write to a group therefore sends SetDefaultData's values for the fields no setter
            // has touched yet.
            foreach(var msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// Called by both setter helpers after the field is stored. It decides between an immediate
        /// transfer and deferring the write to Flush.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only the flag is raised, so repeated sets to the same group before Flush cost
                // one transfer. For example, setting ConfigurationSD and then ConfigurationMASK
                // flags index 3 once.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Performs a full read transfer of the group on every call and then extracts the field as
        /// unsigned. Any exception from TransferData propagates to the property caller, and nothing
        /// is cached between calls.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The field is stored before the transfer decision, so if the following transfer
            // throws, the transmit message still keeps the new value, and a later write to any
            // field of the same group will send it.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// The signed counterpart of __GetValueUInt; used by the Ext properties and the NFactor
        /// getters, whose fields are extracted with get_DataAsInt.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        /// <summary>
        /// The signed counterpart of __SetValueUInt, used only by the NFactor setters; it follows
        /// the same store-then-send-or-flag order.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends pending groups in index order from 0 to 38. With nothing flagged, for example
        /// right after construction, it makes no transfers.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    // If this transfer throws, the flag for this index stays set and later indices
                    // are left unflushed, so calling Flush again retries from the same point.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared only after a transfer that did not throw, so a group is never marked
                    // as sent before its transfer completes.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Clearing this property only changes how later setters behave; queued writes are sent
        /// when it is set back to true or when Flush is called.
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
                if (m_tx_auto_flush == true)
                {
                    // Runs on every assignment of true, including one made while already true. In
                    // that case nothing is flagged, because flags are only raised while auto flush
                    // is off.
                    Flush();
                }
            }
        }
        // TypeBetaRange
        public enum TypeBetaRange : byte
        {
            /// <summary>
            /// The raw values 8 to 15 carry the Automatically names and 0 to 6 the Manually names,
            /// so all 16 values from 0 to 15 are named.
            /// </summary>
            AutomaticallySelectedRange0010Beta018 = 8,
            AutomaticallySelectedRange1016Beta026 = 9,
            AutomaticallySelectedRange2024Beta043 = 10,
            AutomaticallySelectedRange3035Beta078 = 11,
            AutomaticallySelectedRange4064Beta18 = 12,
            AutomaticallySelectedRange514Beta90 = 13,
            AutomaticallySelectedRange667Beta400 = 14,
            AutomaticallySelectedRange7Beta270 = 15,
            ManuallySelectedRange0010Beta05 = 0,
            ManuallySelectedRange1013Beta10 = 1,
            ManuallySelectedRange2018Beta20 = 2,
            ManuallySelectedRange303Beta25 = 3,
            ManuallySelectedRange405Beta50 = 4,
            ManuallySelectedRange511Beta100 = 5,
            ManuallySelectedRange624Beta150 = 6,
            /// <summary>
            /// The only member in the 0 to 7 block whose name does not follow the ManuallySelected
            /// pattern.
            /// </summary>
            ManuallyDisabledBetaCorrection = 7,
        }
        // TypeConfigurationAlTh
        public enum TypeConfigurationAlTh : byte
        {
            /// <summary>
            /// A read returning 1 maps to ALERTMode and 0 to THERMMode; any other raw value gives
            /// an unnamed enum value.
            /// </summary>
            ALERTMode = 1,
            THERMMode = 0,
        }
        // TypeConfigurationMask
        public enum TypeConfigurationMask : byte
        {
            ALERTMasked = 1,
            ALERTEnabled = 0,
        }
        // TypeConfigurationSd
        public enum TypeConfigurationSd : byte
        {
            /// <summary>
            /// ConfigurationSD sends 1 for ShutDown and 0 for Run.
            /// </summary>
            ShutDown = 1,
            Run = 0,
        }
        // TypeConfigurationTempRange
        public enum TypeConfigurationTempRange : byte
        {
            /// <summary>
            /// Only the raw values 0 and 1 are named; the names are used as they stand.
            /// </summary>
            Value_55150C = 1,
            Value_0127C = 0,
        }
        // TypeConsecutiveAlert
        public enum TypeConsecutiveAlert : byte
        {
            /// <summary>
            /// The raw values 5 and 6 have no member, so a read returning either one yields an
            /// unnamed TypeConsecutiveAlert value. Value_4 is 7, not 4.
            /// </summary>
            Value_1 = 0,
            Value_2 = 1,
            Reserved = 2,
            Value_3 = 3,
            Reserved__1 = 4,
            Value_4 = 7,
        }
        // TypeConversionRate
        public enum TypeConversionRate : byte
        {
            /// <summary>
            /// The names cover the raw values 0 to 7 in order, so ConversionRate reads of 8 or more
            /// produce unnamed values.
            /// </summary>
            Value_0_0625 = 0,
            Value_0_125 = 1,
            Value_0_25 = 2,
            Value_0_5 = 3,
            Value_1 = 4,
            Value_2 = 5,
            Value_4 = 6,
            Value_8 = 7,
        }
        // TypeEnabledDisabled
        public enum TypeEnabledDisabled : byte
        {
            /// <summary>
            /// Used for the four group 35 configuration properties: 1 is Enabled and 0 is Disabled.
            /// </summary>
            Enabled = 1,
            Disabled = 0,
        }
        // TypeNCorrect
        public enum TypeNCorrect : sbyte
        {
            /// <summary>
            /// One member for each sbyte value from -128 through 127 in order, so every value the
            /// NFactor getters produce after their cast has a name.
            /// </summary>
            Value_0_706542 = -128,
            Value_0_708197 = -127,
            Value_0_709859 = -126,
            Value_0_711529 = -125,
            Value_0_713208 = -124,
            Value_0_714894 = -123,
            Value_0_716588 = -122,
            Value_0_718290 = -121,
            Value_0_720000 = -120,
            Value_0_721718 = -119,
            Value_0_723445 = -118,
            Value_0_725180 = -117,
            Value_0_726923 = -116,
            Value_0_728675 = -115,
            Value_0_730435 = -114,
            Value_0_732203 = -113,
            Value_0_733981 = -112,
            Value_0_735766 = -111,
            Value_0_737561 = -110,
            Value_0_739364 = -109,
            Value_0_741176 = -108,
            Value_0_742998 = -107,
            Value_0_744828 = -106,
            Value_0_746667 = -105,
            Value_0_748515 = -104,
            Value_0_750372 = -103,
            Value_0_752239 = -102,
            Value_0_754115 = -101,
            Value_0_756000 = -100,
            Value_0_757895 = -99,
            Value_0_759799 = -98,
            Value_0_761713 = -97,
            Value_0_763636 = -96,
            Value_0_765570 = -95,
            Value_0_767513 = -94,
            Value_0_769466 = -93,
            Value_0_771429 = -92,
            Value_0_773402 = -91,
            Value_0_775385 = -90,
            Value_0_777378 = -89,
            Value_0_779381 = -88,
            Value_0_781395 = -87,
            Value_0_783420 = -86,
            Value_0_785455 = -85,
            Value_0_787500 = -84,
            Value_0_789556 = -83,
            Value_0_791623 = -82,
            Value_0_793701 = -81,
            Value_0_795789 = -80,
            Value_0_797889 = -79,
            Value_0_800000 = -78,
            Value_0_802122 = -77,
            Value_0_804255 = -76,
            Value_0_806400 = -75,
            Value_0_808556 = -74,
            Value_0_810724 = -73,
            Value_0_812903 = -72,
            Value_0_815094 = -71,
            Value_0_817297 = -70,
            Value_0_819512 = -69,
            Value_0_821739 = -68,
            Value_0_823978 = -67,
            Value_0_826230 = -66,
            Value_0_828493 = -65,
            Value_0_830769 = -64,
            Value_0_833058 = -63,
            Value_0_835359 = -62,
            Value_0_837673 = -61,
            Value_0_840000 = -60,
            Value_0_842340 = -59,
            Value_0_844693 = -58,
            Value_0_847059 = -57,
            Value_0_849438 = -56,
            Value_0_851831 = -55,
            Value_0_854237 = -54,
            Value_0_856657 = -53,
            Value_0_859091 = -52,
            Value_0_861538 = -51,
            Value_0_864000 = -50,
            Value_0_866476 = -49,
            Value_0_868966 = -48,
            Value_0_871470 = -47,
            Value_0_873988 = -46,
            Value_0_876522 = -45,
            Value_0_879070 = -44,
            Value_0_881633 = -43,
            Value_0_884211 = -42,
            Value_0_886804 = -41,
            Value_0_889412 = -40,
            Value_0_892035 = -39,
            Value_0_894675 = -38,
            Value_0_897329 = -37,
            Value_0_900000 = -36,
            Value_0_902687 = -35,
            Value_0_905389 = -34,
            Value_0_908108 = -33,
            Value_0_910843 = -32,
            Value_0_913595 = -31,
            Value_0_916364 = -30,
            Value_0_919149 = -29,
            Value_0_921951 = -28,
            Value_0_924771 = -27,
            Value_0_927607 = -26,
            Value_0_930462 = -25,
            Value_0_933333 = -24,
            Value_0_936223 = -23,
            Value_0_939130 = -22,
            Value_0_942056 = -21,
            Value_0_945000 = -20,
            Value_0_947962 = -19,
            Value_0_950943 = -18,
            Value_0_953943 = -17,
            Value_0_956962 = -16,
            Value_0_960000 = -15,
            Value_0_963057 = -14,
            Value_0_966134 = -13,
            Value_0_969231 = -12,
            Value_0_972347 = -11,
            Value_0_975484 = -10,
            Value_0_978641 = -9,
            Value_0_981818 = -8,
            Value_0_985016 = -7,
            Value_0_988235 = -6,
            Value_0_991475 = -5,
            Value_0_994737 = -4,
            Value_0_998020 = -3,
            Value_1_001325 = -2,
            Value_1_004651 = -1,
            /// <summary>
            /// The raw value 0 falls here. Negative raw values are the members above, and positive
            /// ones continue up to 127.
            /// </summary>
            Value_1_008000 = 0,
            Value_1_011371 = 1,
            Value_1_014765 = 2,
            Value_1_018182 = 3,
            Value_1_021622 = 4,
            Value_1_025085 = 5,
            Value_1_028571 = 6,
            Value_1_032082 = 7,
            Value_1_035616 = 8,
            Value_1_039175 = 9,
            Value_1_042759 = 10,
            Value_1_046367 = 11,
            Value_1_050000 = 12,
            Value_1_053659 = 13,
            Value_1_057343 = 14,
            Value_1_061053 = 15,
            Value_1_064789 = 16,
            Value_1_068551 = 17,
            Value_1_072340 = 18,
            Value_1_076157 = 19,
            Value_1_080000 = 20,
            Value_1_083871 = 21,
            Value_1_087770 = 22,
            Value_1_091697 = 23,
            Value_1_095652 = 24,
            Value_1_099636 = 25,
            Value_1_103650 = 26,
            Value_1_107692 = 27,
            Value_1_111765 = 28,
            Value_1_115867 = 29,
            Value_1_120000 = 30,
            Value_1_124164 = 31,
            Value_1_128358 = 32,
            Value_1_132584 = 33,
            Value_1_136842 = 34,
            Value_1_141132 = 35,
            Value_1_145455 = 36,
            Value_1_149810 = 37,
            Value_1_154198 = 38,
            Value_1_158621 = 39,
            Value_1_163077 = 40,
            Value_1_167568 = 41,
            Value_1_172093 = 42,
            Value_1_176654 = 43,
            Value_1_181250 = 44,
            Value_1_185882 = 45,
            Value_1_190551 = 46,
            Value_1_195257 = 47,
            Value_1_200000 = 48,
            Value_1_204781 = 49,
            Value_1_209600 = 50,
            Value_1_214458 = 51,
            Value_1_219355 = 52,
            Value_1_224291 = 53,
            Value_1_229268 = 54,
            Value_1_234286 = 55,
            Value_1_239344 = 56,
            Value_1_244444 = 57,
            Value_1_249587 = 58,
            Value_1_254772 = 59,
            Value_1_260000 = 60,
            Value_1_265272 = 61,
            Value_1_270588 = 62,
            Value_1_275949 = 63,
            Value_1_281356 = 64,
            Value_1_286809 = 65,
            Value_1_292308 = 66,
            Value_1_297854 = 67,
            Value_1_303448 = 68,
            Value_1_309091 = 69,
            Value_1_314783 = 70,
            Value_1_320524 = 71,
            Value_1_326316 = 72,
            Value_1_332159 = 73,
            Value_1_338053 = 74,
            Value_1_344000 = 75,
            Value_1_350000 = 76,
            Value_1_356054 = 77,
            Value_1_362162 = 78,
            Value_1_368326 = 79,
            Value_1_374545 = 80,
            Value_1_380822 = 81,
            Value_1_387156 = 82,
            Value_1_393548 = 83,
            Value_1_400000 = 84,
            Value_1_406512 = 85,
            Value_1_413084 = 86,
            Value_1_419718 = 87,
            Value_1_426415 = 88,
            Value_1_433175 = 89,
            Value_1_440000 = 90,
            Value_1_446890 = 91,
            Value_1_453846 = 92,
            Value_1_460870 = 93,
            Value_1_467961 = 94,
            Value_1_475122 = 95,
            Value_1_482353 = 96,
            Value_1_489655 = 97,
            Value_1_497030 = 98,
            Value_1_504478 = 99,
            Value_1_512000 = 100,
            Value_1_519598 = 101,
            Value_1_527273 = 102,
            Value_1_535025 = 103,
            Value_1_542857 = 104,
            Value_1_550769 = 105,
            Value_1_558763 = 106,
            Value_1_566839 = 107,
            Value_1_575000 = 108,
            Value_1_583246 = 109,
            Value_1_591579 = 110,
            Value_1_600000 = 111,
            Value_1_608511 = 112,
            Value_1_617112 = 113,
            Value_1_625806 = 114,
            Value_1_634595 = 115,
            Value_1_643478 = 116,
            Value_1_652459 = 117,
            Value_1_661538 = 118,
            Value_1_670718 = 119,
            Value_1_680000 = 120,
            Value_1_689385 = 121,
            Value_1_698876 = 122,
            Value_1_708475 = 123,
            Value_1_718182 = 124,
            Value_1_728000 = 125,
            Value_1_737931 = 126,
            Value_1_747977 = 127,
        }
        // TypeStatusBusy
        public enum TypeStatusBusy : byte
        {
            /// <summary>
            /// StatusBusy maps a raw 1 to ConversionRunning and 0 to ConversionNotRunning.
            /// </summary>
            ConversionRunning = 1,
            ConversionNotRunning = 0,
        }
        // TypeStatusExceeded
        public enum TypeStatusExceeded : byte
        {
            /// <summary>
            /// Shared by StatusHigh, StatusLow and StatusTHERM, each of which reads its own field
            /// of group 2.
            /// </summary>
            Exceeded = 1,
            NotExceeded = 0,
        }
        // TypeStatusOpen
        public enum TypeStatusOpen : byte
        {
            /// <summary>
            /// StatusOpen maps a raw 1 to RemoteTransistorOpen and 0 to RemoteTransistorConnected.
            /// </summary>
            RemoteTransistorOpen = 1,
            RemoteTransistorConnected = 0,
        }
    }
}

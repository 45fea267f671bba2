using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// DORLENEX Driver for Temperature Sensor 'TMP401' made by CalteZa inc.
    /// </summary>
    public class Tmp401
    {
        // Local Temperature High
        // *read only*
        // Local temperature value.
        public byte LocalTemperatureHigh
        {
            get
            {
                // Shares slot 0 with LocalTemperatureHighExt, but each getter makes its own read.
                return (byte)__GetValueUInt(0, "value__local_temperature_high");
            }
        }

        // Local Temperature High (extended)
        // *read only*
        public short LocalTemperatureHighExt
        {
            get
            {
                return (short)__GetValueInt(0, "value__local_temperature_high_ext");
            }
        }

        // Remote Temperature High
        // *read only*
        // Remote temperature value.
        public byte RemoteTemperatureHigh
        {
            get
            {
                // Shares slot 1 with RemoteTemperatureHighExt, but each getter makes its own read.
                return (byte)__GetValueUInt(1, "value__remote_temperature_high");
            }
        }

        // Remote Temperature High (extended)
        // *read only*
        public short RemoteTemperatureHighExt
        {
            get
            {
                return (short)__GetValueInt(1, "value__remote_temperature_high_ext");
            }
        }

        // Status: Busy
        // *read only*
        // ADC conversion state bit.
        public TypeStatusBusy StatusBusy
        {
            // All status properties read slot 2, and each read makes a separate transfer.
            get
            {
                return (TypeStatusBusy)__GetValueUInt(2, "value__status_busy");
            }
        }
        
        // Status: Local High
        // *read only*
        // Local temperature high indication bit.
        public TypeStatusExceeded StatusLocalHigh
        {
            get
            {
                return (TypeStatusExceeded)__GetValueUInt(2, "value__status_local_high");
            }
        }
        
        // Status: Local Low
        // *read only*
        // Local temperature low indication bit.
        public TypeStatusExceeded StatusLocalLow
        {
            get
            {
                return (TypeStatusExceeded)__GetValueUInt(2, "value__status_local_low");
            }
        }
        
        // Status: Remote High
        // *read only*
        // Remote temperature high indication bit.
        public TypeStatusExceeded StatusRemoteHigh
        {
            get
            {
                return (TypeStatusExceeded)__GetValueUInt(2, "value__status_remote_high");
            }
        }
        
        // Status: Remote Low
        // *read only*
        // Remote temperature low indication bit.
        public TypeStatusExceeded StatusRemoteLow
        {
            get
            {
                return (TypeStatusExceeded)__GetValueUInt(2, "value__status_remote_low");
            }
        }
        
        // Status: Open
        // *read only*
        // Open indication bit.
        public TypeStatusOpen StatusOpen
        {
            get
            {
                return (TypeStatusOpen)__GetValueUInt(2, "value__status_open");
            }
        }
        
        // Status: THERM Remote
        // *read only*
        // Remote THERM indication bit.
        public TypeStatusExceeded StatusRemoteTHERM
        {
            get
            {
                return (TypeStatusExceeded)__GetValueUInt(2, "value__status_remote_therm");
            }
        }
        
        // Status: THERM Local
        // *read only*
        // Lcoal THERM indication bit.
        public TypeStatusExceeded StatusLocalTHERM
        {
            get
            {
                return (TypeStatusExceeded)__GetValueUInt(2, "value__status_local_therm");
            }
        }
        
        // Configuration: ALERT Output
        // ALERT output indication bit.
        public TypeConfigurationMask ConfigurationMASK
        {
            // Shares slot 3 with ConfigurationSD, ConfigurationALTH and
            // ConfigurationTemperatureRange. Each setter sends the whole tx copy of that group.
            get
            {
                return (TypeConfigurationMask)__GetValueUInt(3, "value__configuration_mask");
            }
            set
            {
                // Enum values are sent as their raw byte codes.
                __SetValueUInt(3, "value__configuration_mask", (byte)value);
            }
        }
        
        // Configuration: Device Status
        // Device status indication bit. TMP401 is placed in standby when this bit is high.
        public TypeConfigurationSd ConfigurationSD
        {
            get
            {
                return (TypeConfigurationSd)__GetValueUInt(3, "value__configuration_sd");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_sd", (byte)value);
            }
        }
        
        // Configuration: ALERT and THERM Measurement Mode
        // ALERT and THERM measurement mode indication bit.
        public TypeConfigurationAlTh ConfigurationALTH
        {
            get
            {
                return (TypeConfigurationAlTh)__GetValueUInt(3, "value__configuration_alth");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_alth", (byte)value);
            }
        }
        
        // Configuration: Temperature Range
        // Temperature range indication bit.
        public TypeConfigurationTempRange ConfigurationTemperatureRange
        {
            get
            {
                return (TypeConfigurationTempRange)__GetValueUInt(3, "value__configuration_temperature_range");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_temperature_range", (byte)value);
            }
        }
        
        // Conversion Rate: Conversion Rate
        // Conversion rate indication bits.
        public TypeConversionRate ConversionRate
        {
            get
            {
                return (TypeConversionRate)__GetValueUInt(4, "value__conversion_rate");
            }
            set
            {
                __SetValueUInt(4, "value__conversion_rate", (byte)value);
            }
        }
        
        // Local Temperature High Limit (DEC): High Limit Setting(Decimal)
        // Local temperature high limit setting bits.
        public byte LocalTemperatureHighLimitHigh
        {
            get
            {
                return (byte)__GetValueUInt(5, "value__local_temperature_high_limit_high");
            }
            set
            {
                // Shares slot 5 with the read-only extended field, whose tx copy goes out with
                // this write.
                __SetValueUInt(5, "value__local_temperature_high_limit_high", value);
            }
        }

        // Local Temperature High Limit (extended)
        // *read only*
        public short LocalTemperatureHighLimitHighExt
        {
            get
            {
                return (short)__GetValueInt(5, "value__local_temperature_high_limit_high_ext");
            }
        }
        
        // Local Temperature Low Limit (DEC): Low Limit Setting(Decimal)
        // Local temperature low limit setting bits.
        public byte LocalTemperatureLowLimitHigh
        {
            get
            {
                return (byte)__GetValueUInt(6, "value__local_temperature_low_limit_high");
            }
            set
            {
                __SetValueUInt(6, "value__local_temperature_low_limit_high", value);
            }
        }

        // Local Temperature Low Limit (extended)
        // *read only*
        public short LocalTemperatureLowLimitHighExt
        {
            get
            {
                return (short)__GetValueInt(6, "value__local_temperature_low_limit_high_ext");
            }
        }
        
        // Remote Temperature High Limit (DEC): High Limit Setting(Decimal)
        // Remote temperature high limit setting bits.
        public byte RemoteTemperatureHighLimitHigh
        {
            get
            {
                return (byte)__GetValueUInt(7, "value__remote_temperature_high_limit_high");
            }
            set
            {
                __SetValueUInt(7, "value__remote_temperature_high_limit_high", value);
            }
        }

        // Remote Temperature High Limit (extended)
        // *read only*
        public short RemoteTemperatureHighLimitHighExt
        {
            get
            {
                return (short)__GetValueInt(7, "value__remote_temperature_high_limit_high_ext");
            }
        }
        
        // Remote Temperature Low Limit (DEC): Low Limit Setting(Decimal)
        // Remote temperature low limit setting bits.
        public byte RemoteTemperatureLowLimitHigh
        {
            get
            {
                return (byte)__GetValueUInt(8, "value__remote_temperature_low_limit_high");
            }
            set
            {
                __SetValueUInt(8, "value__remote_temperature_low_limit_high", value);
            }
        }

        // Remote Temperature Low Limit (extended)
        // *read only*
        public short RemoteTemperatureLowLimitHighExt
        {
            get
            {
                return (short)__GetValueInt(8, "value__remote_temperature_low_limit_high_ext");
            }
        }
        
        // One Shot Start: One Shot Start
        // One Shot register. Writing any value to this register starts a single temp conversion, then the device returns to standby. This register is always read as 0.
        public byte OneShotStart
        {
            // Write only, with no getter. With AutoFlush off, the single conversion starts only at
            // Flush.
            set
            {
                __SetValueUInt(9, "value__oneshot_start", value);
            }
        }
        
        // Remote Temperature Low (LSB): Remote Temperatuer(LSB)
        // *read only*
        // LSB part of remote temperature value.
        public double RemoteTemperatureLow
        {
            get
            {
                // The raw field is in sixteenths. For example, raw 8 gives 0.5.
                return ((double)__GetValueUInt(10, "value__remote_temperature_low")) / (16);
            }
        }
        
        // Remote Temperature High Limit (LSB): High Limit Setting (LSB)
        // High limit setting bits.
        public double RemoteTemperatureHighLimitLow
        {
            get
            {
                return ((double)__GetValueUInt(11, "value__remote_temperature_high_limit_low")) / (16);
            }
            set
            {
                // Multiplying by 16 and casting truncates. For example, 0.7 gives 11.2, which is
                // stored as 11 and read back as 0.6875. Converting a negative or too-large double
                // to uint has no defined result in an unchecked context.
                __SetValueUInt(11, "value__remote_temperature_high_limit_low", (uint)(value * (16)));
            }
        }
        
        // Remote Temperature Low Limit (LSB): Low Limit Setting (LSB)
        // LSB part of Low Limit.
        public double RemoteTemperatureLowLimitLow
        {
            get
            {
                return ((double)__GetValueUInt(12, "value__remote_temperature_low_limit_low")) / (16);
            }
            set
            {
                // Same scaling and truncation as RemoteTemperatureHighLimitLow.
                __SetValueUInt(12, "value__remote_temperature_low_limit_low", (uint)(value * (16)));
            }
        }
        
        // Local Temperature Low (LSB): Temperature(LSB)
        // *read only*
        // LSB part of local temperature value.
        public double LocalTemperatureLow
        {
            get
            {
                return ((double)__GetValueUInt(13, "value__local_temperature_low")) / (16);
            }
        }
        
        // Local Temperature High Limit (LSB): High Limit Setting (LSB)
        // LSB part of High Limit.
        public double LocalTemperatureHighLimitLow
        {
            get
            {
                return ((double)__GetValueUInt(14, "value__local_temperature_high_limit_low")) / (16);
            }
            set
            {
                // Same scaling and truncation as RemoteTemperatureHighLimitLow.
                __SetValueUInt(14, "value__local_temperature_high_limit_low", (uint)(value * (16)));
            }
        }
        
        // Local Temperature Low Limit (LSB): Low Limit Setting (LSB)
        // LSB part of Low Limit.
        public double LocalTemperatureLowLimitLow
        {
            get
            {
                return ((double)__GetValueUInt(15, "value__local_temperature_low_limit_low")) / (16);
            }
            set
            {
                // Same scaling and truncation as RemoteTemperatureHighLimitLow.
                __SetValueUInt(15, "value__local_temperature_low_limit_low", (uint)(value * (16)));
            }
        }
        
        // Remote THERM Limit (DEC): Remote Therm Limit(Decimal)
        // Remote temperature THERM limit setting bits.
        public byte RemoteTHERMLimit
        {
            get
            {
                return (byte)__GetValueUInt(16, "value__remote_therm_limit");
            }
            set
            {
                __SetValueUInt(16, "value__remote_therm_limit", value);
            }
        }

        // Remote THERM Limit (extended)
        // *read only*
        public short RemoteTHERMLimitExt
        {
            get
            {
                // The extended field is read as signed through get_DataAsInt, unlike the byte
                // field of the same slot.
                return (short)__GetValueInt(16, "value__remote_therm_limit_ext");
            }
        }
        
        // Resolution: Adc Resolution Value
        // TMP401 ADC resolution setting bits.
        public TypeResolution Resolution
        {
            get
            {
                return (TypeResolution)__GetValueUInt(17, "value__resolution");
            }
            set
            {
                __SetValueUInt(17, "value__resolution", (byte)value);
            }
        }
        
        // Local THERM Limit (DEC): Local Therm Limit(Decimal)
        // Local temperature THERM limit setting bits. 
        public byte LocalTHERMLimit
        {
            get
            {
                return (byte)__GetValueUInt(18, "value__local_therm_limit");
            }
            set
            {
                __SetValueUInt(18, "value__local_therm_limit", value);
            }
        }

        // Local THERM Limit (extended)
        // *read only*
        public short LocalTHERMLimitExt
        {
            get
            {
                return (short)__GetValueInt(18, "value__local_therm_limit_ext");
            }
        }
        
        // THERM Hysteresis (DEC):  Therm Hysteresis setting (Decimal)
        // Hysteresis setting for both theresholds. 
        public byte THERMHysteresis
        {
            get
            {
                return (byte)__GetValueUInt(19, "value__therm_hysteresis");
            }
            set
            {
                __SetValueUInt(19, "value__therm_hysteresis", value);
            }
        }
        
        // Consecutive Alert Value: Consecutive Alert Value 
        // States the # of out-of-limit measurements needed to assert the status bits. 
        public TypeConsecutiveAlert ConsecutiveAlert
        {
            get
            {
                return (TypeConsecutiveAlert)__GetValueUInt(20, "value__consecutive_alert");
            }
            set
            {
                __SetValueUInt(20, "value__consecutive_alert", (byte)value);
            }
        }
        
        // Consecutive Alert Value: Timeout
        // So-Called "Timeout". Enable/Disable.
        public TypeEnabledDisabled Timeout
        {
            // Shares slot 20 with ConsecutiveAlert. Setting one sends the tx copy of the other.
            get
            {
                return (TypeEnabledDisabled)__GetValueUInt(20, "value__timeout");
            }
            set
            {
                __SetValueUInt(20, "value__timeout", (byte)value);
            }
        }
        
        // Manufacturer ID (DEC): Manufacturer ID (Dezimal)
        // *read only*
        // Manufacturer ID per CalteZa.
        public byte ManufacturerID
        {
            get
            {
                return (byte)__GetValueUInt(21, "value__manufacturer_id");
            }
        }
        
        // Device ID (DEC)
        // *read only*
        // Device ID per CalteZa.
        public byte DeviceID
        {
            get
            {
                return (byte)__GetValueUInt(22, "value__device_id");
            }
        }
        public enum TypeStatusBusy: byte
        {
            ConversionRunning = 1,
            ConversionNotRunning = 0
        }
        public enum TypeStatusExceeded: byte
        {
            Exceeded = 1,
            NotExceeded = 0
        }
        public enum TypeStatusOpen: byte
        {
            RemoteTransistorOpen = 1,
            RemoteTransistorConnected = 0
        }
        public enum TypeConfigurationMask: byte
        {
            ALERTMasked = 1,
            ALERTEnabled = 0
        }
        public enum TypeConfigurationSd: byte
        {
            ShutDown = 1,
            Run = 0
        }
        public enum TypeConfigurationAlTh: byte
        {
            ALERTMode = 1,
            THERMMode = 0
        }
        public enum TypeConfigurationTempRange: byte
        {
            Value_55150C = 1,
            Value_0127C = 0
        }
        public enum TypeConversionRate: byte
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
        public enum TypeResolution: byte
        {
            Value_9 = 0,
            Value_10 = 1,
            Value_11 = 2,
            Value_12 = 3
        }
        /// <summary>
        /// The codes are not contiguous: Value_4 is 7, and 5 and 6 have no name. A read can still
        /// return them as unnamed enum values.
        /// </summary>
        public enum TypeConsecutiveAlert: byte
        {
            Value_1 = 0,
            Value_2 = 1,
            Reserved = 2,
            Value_3 = 3,
            Reserved__1 = 4,
            Value_4 = 7
        }
        public enum TypeEnabledDisabled: byte
        {
            Enabled = 1,
            Disabled = 0
        }

        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx = null;
        private DorlenexMasterMessage[] m_msgs_rx = null;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed = null;
        
        /// <summary>
        /// Binds slot idx to the value group named by id. The idx passed here must be the same one
        /// the properties use for fields of that group. An id missing from the description file
        /// throws, so a mismatched file fails at construction, not on first access.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int group_idx = value_groups.FindIndexById(id);
            if (group_idx == (-1))	 throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
            // A process call shares one message object for rx and tx, so a read would overwrite
            // pending tx data in that slot. Every slot here passes false, so rx and tx stay
            // separate.
            if (!process_call)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx]; // The message is used for both rx and tx in case of a process call
        }

        /// <summary>
        /// The array size 23 must equal the number of __InitMsgs calls. The foreach below
        /// dereferences every tx slot, so an unfilled slot throws a NullReferenceException.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[23];
            m_msgs_rx = new DorlenexMasterMessage[23];
            m_tx_flush_needed = new bool[23];
            __InitMsgs(value_groups, 0, "value__local_temperature_high", false);
            __InitMsgs(value_groups, 1, "value__remote_temperature_high", false);
            __InitMsgs(value_groups, 2, "value__status_busy", false);
            __InitMsgs(value_groups, 3, "value__configuration_mask", false);
            __InitMsgs(value_groups, 4, "value__conversion_rate", false);
            __InitMsgs(value_groups, 5, "value__local_temperature_high_limit_high", false);
            __InitMsgs(value_groups, 6, "value__local_temperature_low_limit_high", false);
            __InitMsgs(value_groups, 7, "value__remote_temperature_high_limit_high", false);
            __InitMsgs(value_groups, 8, "value__remote_temperature_low_limit_high", false);
            __InitMsgs(value_groups, 9, "value__oneshot_start", false);
            __InitMsgs(value_groups, 10, "value__remote_temperature_low", false);
            __InitMsgs(value_groups, 11, "value__remote_temperature_high_limit_low", false);
            __InitMsgs(value_groups, 12, "value__remote_temperature_low_limit_low", false);
            __InitMsgs(value_groups, 13, "value__local_temperature_low", false);
            __InitMsgs(value_groups, 14, "value__local_temperature_high_limit_low", false);
            __InitMsgs(value_groups, 15, "value__local_temperature_low_limit_low", false);
            __InitMsgs(value_groups, 16, "value__remote_therm_limit", false);
            __InitMsgs(value_groups, 17, "value__resolution", false);
            __InitMsgs(value_groups, 18, "value__local_therm_limit", false);
            __InitMsgs(value_groups, 19, "value__therm_hysteresis", false);
            __InitMsgs(value_groups, 20, "value__consecutive_alert", false);
            __InitMsgs(value_groups, 21, "value__manufacturer_id", false);
            __InitMsgs(value_groups, 22, "value__device_id", false);
            // Each tx message starts from the default data, not from a device read. A setter
            // writes one field, and the other fields of its group go out with whatever this buffer
            // holds, defaults included. For example, setting ConfigurationSD also sends the tx
            // copies of MASK, ALTH and range.
            foreach (DorlenexMasterMessageTx tx in m_msgs_tx)
            {
				tx.SetDefaultData();
            }
        }

        /// <summary>
        /// When AutoFlush is off, only a flag is kept per slot. Repeated writes to one slot
        /// coalesce into a single transfer that carries the last values.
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
        /// Every getter performs its own I2C read. Reading two status bits therefore takes two
        /// transfers, and the results can come from different conversions. Pending unflushed writes
        /// are not seen, because reads use the rx message.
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
        /// Signed counterpart used by the extended (_Ext) fields, which share a slot with the
        /// unsigned field of the same register.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="board">Board to connect to</param>
        /// <param name="i2c_addr">I2C Address of the device</param>
        /// <param name="dorlenex_directory">directory where tmp401.dorlenex can be found</param>
        public Tmp401(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // m_i2c_addr must be assigned before __Init runs, because __Init builds every message
            // from it.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp401.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Writes go out immediately unless AutoFlush is later set to false.
            m_tx_auto_flush = true;
            
            __Init();
        }

        /// <summary>
        /// Flush interresting if AutoFlush is set to false.
        /// </summary>
        public void Flush()
        {
        	// Pending slots are sent in ascending slot order, not in the order they were written.
        	// For example, a Resolution write (17) goes out after a ConversionRate write (4),
        	// whichever came first. If a transfer throws, its flag stays set and later slots are
        	// not sent, so calling Flush again resends them.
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
        /// Auto Flush set to true immediately flushes all data over the I2C interface every time. 
        /// Auto Flush set to false allows to do a seriea of commands, before the data is really sent over I2C interface.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // Turning AutoFlush back on sends everything pending at once. Turning it off sends
                // nothing.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }
        
    }
}

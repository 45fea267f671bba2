/*
 * Drives a temperature sensor over I2C through four message slots: temperature, configuration, and
 * two limit values. Unlike the audio driver, it also reads. Each getter transfers the slot's
 * receive message and takes one field from it, while setters go through the transmit message and
 * the same AutoFlush and Flush batching. Temperature and limits are held as signed counts of 1/16
 * and converted to double on the way in and out.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    public class Tmp100
    {
        public enum ConfigSdType : byte {
            Shutdown = 0x01,
            ContinuousConversion = 0x00,
        }

        public enum ConfigTmType : byte {
            InterruptMode = 0x01,
            ComparatorMode = 0x00,
        }

        public enum ConfigPolType : byte {
            ALERTOutputActiveHigh = 0x01,
            ALERTOutputActiveLow = 0x00,
        }

        /// <summary>
        /// A member's name is not the number written: Value_1 stores 0 and Value_6 stores 3.
        /// </summary>
        public enum ConfigFaultType : byte {
            Value_1 = 0x00,
            Value_2 = 0x01,
            Value_4 = 0x02,
            Value_6 = 0x03,
        }

        /// <summary>
        /// Likewise, Value_9 stores 0 and Value_12 stores 3.
        /// </summary>
        public enum ConfigResolutionType : byte {
            Value_9 = 0x00,
            Value_10 = 0x01,
            Value_11 = 0x02,
            Value_12 = 0x03,
        }

        public enum ConfigOneShotType : byte {
            OneShot = 0x01,
            Unmodified = 0x00,
        }

        public enum ConfigAlertType : byte {
            TemperatureTHIGHPOL0 = 0x01,
            TemperatureTHIGHPOL0__1 = 0x00,
        }

        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;

        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Every getter reads these. Because process_call is false, they are separate objects from
        /// the transmit messages.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot, set only while AutoFlush is off.
        /// </summary>
        private Boolean[] m_tx_flush_needed;

        /// <summary>
        /// Same setup as the audio driver, with "tmp100.dorlenex" as the register description.
        /// </summary>
        public Tmp100(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            // Set up the DORLENEX objects
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp100.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // save off given arguments
            m_i2c_addr = i2c_addr;
            // Writes are transferred immediately until AutoFlush is turned off.
            m_tx_auto_flush = true;

            // Called when actually initialized
            __Init();
        }

        /// <summary>
        /// Each read performs a fresh transfer. A raw 400 gives 400/16.0 = 25.0, a raw -8 gives
        /// -0.5, and one raw step is 0.0625.
        /// </summary>
        public double Temperature { get { return __GetValueInt(0, "value__temperature")/16.0; } }
        /// <summary>
        /// Five configuration fields share slot 1, so reading all five makes five transfers. A
        /// getter returns what the receive transfer delivers, not a value still pending in the
        /// transmit message while AutoFlush is off.
        /// </summary>
        public ConfigSdType ConfigurationShutdownMode { get { return (ConfigSdType)__GetValueUInt(1, "value__configuration_shutdown_mode"); } set { __SetValueUInt(1, "value__configuration_shutdown_mode", (byte)value); } }
        public ConfigTmType ConfigurationThermostatMode { get { return (ConfigTmType)__GetValueUInt(1, "value__configuration_thermostat_mode"); } set { __SetValueUInt(1, "value__configuration_thermostat_mode", (byte)value); } }
        public ConfigPolType ConfigurationPolarity { get { return (ConfigPolType)__GetValueUInt(1, "value__configuration_polarity"); } set { __SetValueUInt(1, "value__configuration_polarity", (byte)value); } }
        public ConfigFaultType ConfigurationFaultQueue { get { return (ConfigFaultType)__GetValueUInt(1, "value__configuration_fault_queue"); } set { __SetValueUInt(1, "value__configuration_fault_queue", (byte)value); } }
        public ConfigResolutionType ConfigurationConverterResolution { get { return (ConfigResolutionType)__GetValueUInt(1, "value__configuration_converter_resolution"); } set { __SetValueUInt(1, "value__configuration_converter_resolution", (byte)value); } }
        /// <summary>
        /// Write-only: this class only sends this field and never reads it back.
        /// </summary>
        public ConfigOneShotType ConfigurationOneShot { set { __SetValueUInt(1, "value__configuration_oneshot", (byte)value); } }
        /// <summary>
        /// Read-only; no setter in this class writes this field.
        /// </summary>
        public ConfigAlertType ConfigurationALERT { get { return (ConfigAlertType)__GetValueUInt(1, "value__configuration_alert"); } }
        /// <summary>
        /// The setter scales by 16 and casts, which truncates toward zero. 75.5 stores 1208, while
        /// 20.03 gives 320.48, stores 320 and reads back as 20.0.
        /// </summary>
        public double TLOW { get { return __GetValueInt(2, "value__t_low")/16.0; } set { __SetValueInt(2, "value__t_low", (Int32)(value*16.0)); } }
        /// <summary>
        /// Same 1/16 encoding, in slot 3.
        /// </summary>
        public double THIGH { get { return __GetValueInt(3, "value__t_high")/16.0; } set { __SetValueInt(3, "value__t_high", (Int32)(value*16.0)); } }

        /// <summary>
        /// Throws during construction if the group id is missing. Each receive slot gets its own
        /// message because every call passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call) {
            int group_idx = value_groups.FindIndexById(id);
            if (group_idx == -1) {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
            if (process_call) {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            } else {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
            }
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new Boolean[4];
            // Slot 1's group id is also the shutdown-mode field id; the other configuration
            // properties address their own fields inside that same group.
            __InitMsgs(value_groups, 0, "value__temperature", false);
            __InitMsgs(value_groups, 1, "value__configuration_shutdown_mode", false);
            __InitMsgs(value_groups, 2, "value__t_low", false);
            __InitMsgs(value_groups, 3, "value__t_high", false);

            // Fills every transmit message before any setter runs, so a single-field write still
            // sends defaults for the rest of its slot.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx) {
                msg.SetDefaultData();
            }
        }

        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush) {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            } else {
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Transfers before reading, so each getter call goes to the bus instead of returning a
        /// cached value.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Signed variant used for temperature and the limits, so negative counts keep their sign.
        /// </summary>
        private Int32 __GetValueInt(int idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed write path for the limits; it shares the same transfer or defer step as the
        /// unsigned setter.
        /// </summary>
        private void __SetValueInt(int idx, String id, Int32 value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends the pending slots in index order and clears each flag after its transfer. If a
        /// transfer throws, the remaining flags stay set for a later call.
        /// </summary>
        public void Flush() {
            for (int i=0; i<m_tx_flush_needed.Length; i++) {
                if (m_tx_flush_needed[i]) {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning it on flushes everything pending; turning it off only defers later writes.
        /// </summary>
        public Boolean AutoFlush {
            get {
                return m_tx_auto_flush;
            }
            set {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) {
                    Flush();
                }
            }
        }
    }
}

/*
 * Exposes the registers of a temperature sensor at one I2C address as typed properties, with every
 * bus access going through a DorlenexMaster built from a map file. The constructor loads the map,
 * and __Init creates one transmit message and one receive message for each of six value groups,
 * indexed 0 to 5. Each getter sends its group's receive message and pulls one field out of the
 * reply, so every property read is its own bus transfer. Each setter changes one field in the
 * group's transmit message and then either sends it at once or, with AutoFlush off, marks the
 * group pending until Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
    public class Lm73
    {
        /// <summary>
        /// Holds the directory and the file name bound to m_i2c_addr; within this class it is only
        /// used while the constructor builds the master.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit buffers indexed by value group. Reads never refresh them, so a field that no
        /// setter has touched keeps the value SetDefaultData gave it rather than the device's
        /// current value.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that a slot can hold the transmit object itself when
        /// __InitMsgs is asked for a shared buffer.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending-write flag per value group, set by deferred writes and cleared by Flush; its
        /// length must match the two message arrays.
        /// </summary>
        private bool[] m_tx_flush_needed;
        public enum TypeConfigurationFullPowerDown : byte
        {
            NormalMode = 0,
            ShutdownMode = 1
        }
        public enum TypeConfigurationAlertEnable : byte
        {
            ALERTEnabled = 0,
            ALERTDisabled = 1
        }
        public enum TypeConfigurationAlertPolarity : byte
        {
            ActiveLow = 0,
            ActiveHigh = 1
        }
        public enum TypeConfigurationAlertReset : byte
        {
            Unmodified = 0,
            ResetALERT = 1
        }
        public enum TypeConfigurationOneShot : byte
        {
            Unmodified = 0,
            TriggerOneShot = 1
        }
        public enum TypeControlTemperatureResolution : byte
        {
            Value_025CLSB = 0,
            Value_0125CLSB = 1,
            Value_00625CLSB = 2,
            Value_003125CLSB = 3
        }
        public enum TypeControlAlertStatus : byte
        {
            Low = 0,
            High = 1
        }
        public enum TypeControlTemperatureHighFlag : byte
        {
            TTHIGH = 0,
            TTHIGH__1 = 1
        }
        public enum TypeControlTemperatureLowFlag : byte
        {
            TTLOW = 0,
            TTLOW__1 = 1
        }
        public enum TypeControlDataAvailableFlag : byte
        {
            ConversionRunning = 0,
            ConversionCompleted = 1
        }
        public enum TypeControlTimeOutDisable : byte
        {
            Enabled = 0,
            Disabled = 1
        }
        /// <summary>
        /// Loads "lm73.dorlenex" from the given directory for this address; throws from __Init if any
        /// expected value group is absent.
        /// </summary>
        public Lm73(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm73.dorlenex");
            this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
            this.m_i2c_addr = i2c_addr;
            // Writes reach the device immediately until AutoFlush is turned off.
            this.m_tx_auto_flush = true;
            // m_i2c_addr must already be assigned here, because __InitMsgs builds every message
            // for that address.
            __Init();
        }
        public double Temperature
        {
            get
            {
                // The raw value is divided by 32, so one raw step is 0.03125: a raw 800 reads as
                // 25.0.
                return ((double)(__GetValueInt(0, "value__temperature")) / 32d);
            }
        }
        public TypeConfigurationFullPowerDown ConfigurationFullPowerDown
        {
            get
            {
                // Group 1 holds several configuration fields, and each getter on it does its own
                // transfer. The byte is cast straight to the enum, so a raw value outside the
                // listed members comes back as an unnamed enum value.
                return (TypeConfigurationFullPowerDown)((byte)(__GetValueUInt(1, "value__configuration_full_power_down")));
            }
            set
            {
                __SetValueUInt(1, "value__configuration_full_power_down", (byte)value);
            }
        }
        public TypeConfigurationAlertEnable ConfigurationALERTEnable
        {
            get
            {
                return (TypeConfigurationAlertEnable)((byte)(__GetValueUInt(1, "value__configuration_alert_enable")));
            }
            set
            {
                __SetValueUInt(1, "value__configuration_alert_enable", (byte)value);
            }
        }
        public TypeConfigurationAlertPolarity ConfigurationALERTPolarity
        {
            get
            {
                return (TypeConfigurationAlertPolarity)((byte)(__GetValueUInt(1, "value__configuration_alert_polarity")));
            }
            set
            {
                __SetValueUInt(1, "value__configuration_alert_polarity", (byte)value);
            }
        }
        /// <summary>
        /// Write-only. With AutoFlush off this only marks group 1 pending, and nothing reaches the
        /// device until Flush runs or AutoFlush is set back to true.
        /// </summary>
        public TypeConfigurationAlertReset ConfigurationALERTReset
        {
            set
            {
                __SetValueUInt(1, "value__configuration_alert_reset", (byte)value);
            }
        }
        /// <summary>
        /// Write-only like ConfigurationALERTReset. Nothing here resets the value afterwards, so it
        /// stays set in the group 1 transmit buffer.
        /// </summary>
        public TypeConfigurationOneShot ConfigurationOneShot
        {
            set
            {
                __SetValueUInt(1, "value__configuration_one_shot", (byte)value);
            }
        }
        public double THIGH
        {
            get
            {
                // The threshold is stored in quarter steps: a raw 100 reads as 25.0.
                return ((double)(__GetValueInt(2, "value__t_high")) / 4d);
            }
            set
            {
                // The cast to int truncates toward zero. For example, 25.3 × 4 = 101.2 is stored
                // as 101 and reads back as 25.25; -10.3 is stored as -41 and reads back as -10.25.
                __SetValueInt(2, "value__t_high", (int)(((double)(value) * 4d)));
            }
        }
        public double TLOW
        {
            get
            {
                // Uses the same quarter-step scaling and truncation as THIGH, but on its own group
                // 3.
                return ((double)(__GetValueInt(3, "value__t_low")) / 4d);
            }
            set
            {
                __SetValueInt(3, "value__t_low", (int)(((double)(value) * 4d)));
            }
        }
        public TypeControlTimeOutDisable ControlStatusTimeOutDisable
        {
            get
            {
                // Group 4 mixes writable control fields with status fields that have only getters.
                return (TypeControlTimeOutDisable)((byte)(__GetValueUInt(4, "value__controlstatus_timeout_disable")));
            }
            set
            {
                __SetValueUInt(4, "value__controlstatus_timeout_disable", (byte)value);
            }
        }
        public TypeControlTemperatureResolution ControlStatusTemperatureResolution
        {
            get
            {
                return (TypeControlTemperatureResolution)((byte)(__GetValueUInt(4, "value__controlstatus_temperature_resolution")));
            }
            set
            {
                __SetValueUInt(4, "value__controlstatus_temperature_resolution", (byte)value);
            }
        }
        public TypeControlAlertStatus ControlStatusALERTPinStatus
        {
            get
            {
                // Each status getter fetches group 4 again, so two flags read one after the other
                // may come from different moments.
                return (TypeControlAlertStatus)((byte)(__GetValueUInt(4, "value__controlstatus_alert_pin_status")));
            }
        }
        public TypeControlTemperatureHighFlag ControlStatusTemperatureHighFlag
        {
            get
            {
                return (TypeControlTemperatureHighFlag)((byte)(__GetValueUInt(4, "value__controlstatus_temperature_high_flag")));
            }
        }
        public TypeControlTemperatureLowFlag ControlStatusTemperatureLowFlag
        {
            get
            {
                return (TypeControlTemperatureLowFlag)((byte)(__GetValueUInt(4, "value__controlstatus_temperature_low_flag")));
            }
        }
        public TypeControlDataAvailableFlag ControlStatusDataAvailableFlag
        {
            get
            {
                return (TypeControlDataAvailableFlag)((byte)(__GetValueUInt(4, "value__controlstatus_data_available_flag")));
            }
        }
        public byte ManufacturerIdentification
        {
            get
            {
                // Group 5 holds the identification fields; the uint taken from the message is cast
                // down to its low byte.
                return (byte)(__GetValueUInt(5, "value__manufacturer_identification"));
            }
        }
        public byte ProductIdentification
        {
            get
            {
                return (byte)(__GetValueUInt(5, "value__product_identification"));
            }
        }
        public byte DieRevisionStep
        {
            get
            {
                return (byte)(__GetValueUInt(5, "value__die_revision_step"));
            }
        }
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Finds the value group for this id in the map loaded for m_i2c_addr. A result of -1
            // means the group is missing, and the constructor then fails with this exception.
            int i = value_groups.FindIndexById(id);
            if (i == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            // Every call in __Init passes false, so each index gets its own receive message. With
            // true, reads and writes would share a single buffer.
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
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The array sizes must equal the number of __InitMsgs calls below; a slot left
            // unfilled would be null, and the SetDefaultData loop would throw on it.
            m_msgs_tx = new DorlenexMasterMessageTx[6];
            m_msgs_rx = new DorlenexMasterMessage[6];
            m_tx_flush_needed = new bool[6];
            // The id is only used to find the group. Getters and setters later use other ids of
            // that group's message; for example, index 1 also serves the alert fields.
            __InitMsgs(value_groups, 0, "value__temperature", false);
            __InitMsgs(value_groups, 1, "value__configuration_full_power_down", false);
            __InitMsgs(value_groups, 2, "value__t_high", false);
            __InitMsgs(value_groups, 3, "value__t_low", false);
            __InitMsgs(value_groups, 4, "value__controlstatus_timeout_disable", false);
            __InitMsgs(value_groups, 5, "value__manufacturer_identification", false);
            // Seeds every transmit buffer with the map's defaults, so fields the caller has never
            // set start from those defaults.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }
        private void __TransferDataTx(int idx)
        {
            // With auto flush on, each set costs one bus transfer. Otherwise, repeated sets to the
            // same group collapse into a single pending transfer.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }
        private uint __GetValueUInt(int idx, string id)
        {
            // Reads always go to the bus and ignore pending writes, so with AutoFlush off a get
            // after a deferred set returns the device's old value.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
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
        public void Flush()
        {
            // Sends pending groups in index order. A flag is cleared only after its transfer
            // returns, so if TransferData throws, that group and all later pending groups stay
            // pending.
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
            get
            {
                return (m_tx_auto_flush);
            }
            set
            {
                // Turning this on sends every deferred write at once; turning it off only stops
                // later setters from transferring.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

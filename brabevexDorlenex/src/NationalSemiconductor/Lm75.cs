/*
 * Wraps a temperature sensor at one I2C address as typed properties, driven by a DorlenexMaster
 * loaded from a map file. __Init builds a transmit message and a receive message for each of four
 * value groups: temperature, configuration and two thresholds. Getters transfer the group's
 * receive message and read one field from the reply. Setters change one field of the group's
 * transmit buffer and then send it at once or, with AutoFlush off, leave it pending for Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
    public class Lm75
    {
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that a slot can hold either a receive message or the shared
        /// transmit object.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending-write flag per group, the same length as the message arrays.
        /// </summary>
        private bool[] m_tx_flush_needed;
        /// <summary>
        /// The field value written is the underlying 0 to 3, not the number in the member name:
        /// Value_6 sends 3.
        /// </summary>
        public enum ConfigFaultType : byte
        {
            Value_1 = 0,
            Value_2 = 1,
            Value_4 = 2,
            Value_6 = 3
        }
        public enum ConfigPolType : byte
        {
            OSActiveLow = 0,
            OSActiveHigh = 1
        }
        public enum ConfigOpModeType : byte
        {
            ComparatorMode = 0,
            InterruptMode = 1
        }
        public enum ConfigShutdownType : byte
        {
            ActiveMode = 0,
            ShutdownMode = 1
        }
        /// <summary>
        /// Loads "lm75.dorlenex" for this address; __Init throws if a needed value group is missing.
        /// </summary>
        public Lm75(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm75.dorlenex");
            this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
            this.m_i2c_addr = i2c_addr;
            this.m_tx_auto_flush = true;
            // m_i2c_addr is set before this call because every message is built for that address.
            __Init();
        }
        public double Temperature
        {
            get
            {
                // The raw value is stored in half steps: a raw 51 reads as 25.5, and a raw -1
                // reads as -0.5.
                return ((double)(__GetValueInt(0, "value__temperature")) / 2d);
            }
        }
        public ConfigFaultType FaultQueue
        {
            get
            {
                return (ConfigFaultType)((byte)(__GetValueUInt(1, "value__fault_queue")));
            }
            set
            {
                // Group 1 carries all four configuration fields. A set changes only its own field
                // in the transmit buffer; the other fields keep their defaults or earlier set
                // values, not what a read returned.
                __SetValueUInt(1, "value__fault_queue", (byte)value);
            }
        }
        public ConfigPolType OSPolarity
        {
            get
            {
                return (ConfigPolType)((byte)(__GetValueUInt(1, "value__os_polarity")));
            }
            set
            {
                __SetValueUInt(1, "value__os_polarity", (byte)value);
            }
        }
        public ConfigOpModeType ComparatorInterruptMode
        {
            get
            {
                return (ConfigOpModeType)((byte)(__GetValueUInt(1, "value__comparator_interrupt_mode")));
            }
            set
            {
                __SetValueUInt(1, "value__comparator_interrupt_mode", (byte)value);
            }
        }
        public ConfigShutdownType Shutdown
        {
            get
            {
                return (ConfigShutdownType)((byte)(__GetValueUInt(1, "value__shutdown")));
            }
            set
            {
                __SetValueUInt(1, "value__shutdown", (byte)value);
            }
        }
        public double THYST
        {
            get
            {
                return ((double)(__GetValueInt(2, "value__t_hyst")) / 2d);
            }
            set
            {
                // Doubling and then casting to int truncates toward zero: 25.7 gives 51.4, which
                // is stored as 51 and reads back as 25.5.
                __SetValueInt(2, "value__t_hyst", (int)(((double)(value) * 2d)));
            }
        }
        public double TOS
        {
            get
            {
                // Uses the same half-step scaling and truncation as THYST, on group 3.
                return ((double)(__GetValueInt(3, "value__t_os")) / 2d);
            }
            set
            {
                __SetValueInt(3, "value__t_os", (int)(((double)(value) * 2d)));
            }
        }
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            // A missing group aborts construction.
            if (i == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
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
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Four slots, one for each __InitMsgs call below; the SetDefaultData loop needs every
            // slot filled.
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            __InitMsgs(value_groups, 0, "value__temperature", false);
            __InitMsgs(value_groups, 1, "value__fault_queue", false);
            __InitMsgs(value_groups, 2, "value__t_hyst", false);
            __InitMsgs(value_groups, 3, "value__t_os", false);
            // Seeds each transmit buffer with the map's defaults, which fields never set by the
            // caller keep.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // With AutoFlush on, each set is one bus transfer; otherwise the group is only
                // marked pending.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }
        private uint __GetValueUInt(int idx, string id)
        {
            // Reads bypass pending writes, so with AutoFlush off a get can return the value from
            // before an unflushed set.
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
            // Each pending group is sent once, however many setters touched it. A throw from
            // TransferData leaves that flag and any later ones set.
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
                // Switching this on flushes deferred writes immediately.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

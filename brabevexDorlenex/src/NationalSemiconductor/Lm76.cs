/*
 * Presents a temperature sensor at one I2C address through typed properties backed by six value
 * groups of a DorlenexMaster map: the temperature with its status flags, the configuration, and
 * four thresholds. Each get sends the group's receive message and extracts one field, so every
 * property read is its own bus transfer. Each set updates one field in the group's transmit buffer
 * and transfers it immediately or, with AutoFlush off, marks the group pending until Flush.
 * Construction fails if the map lacks any of the six groups.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
    public class Lm76
    {
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that a slot can hold either a receive message or the
        /// transmit object itself.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending-write flag per group; Flush walks it by index, and its length must match the
        /// message arrays.
        /// </summary>
        private bool[] m_tx_flush_needed;
        /// <summary>
        /// Shared by the three status getters, each of which reads a different field of group 0.
        /// </summary>
        public enum TypeTriggered : byte
        {
            NotTriggered = 0,
            Triggered = 1
        }
        public enum TypeConfigFaultQueue : byte
        {
            Disabled = 0,
            Enabled = 1
        }
        public enum TypeConfigPolarity : byte
        {
            ActiveLow = 0,
            ActiveHigh = 1
        }
        public enum TypeConfigIntMode : byte
        {
            ComparatorInterruptMode = 0,
            EventInterruptMode = 1
        }
        public enum TypeConfigShutdown : byte
        {
            NormalMode = 0,
            LowPowerShutdownMode = 1
        }
        /// <summary>
        /// Loads "lm76.dorlenex" for this address; construction throws if a needed value group is
        /// absent.
        /// </summary>
        public Lm76(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm76.dorlenex");
            this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
            this.m_i2c_addr = i2c_addr;
            this.m_tx_auto_flush = true;
            // m_i2c_addr must be assigned first, since __InitMsgs builds each message for it.
            __Init();
        }
        public double Temperature
        {
            get
            {
                // The raw value is stored in sixteenths, so one raw step is 0.0625: a raw 400
                // reads as 25.0.
                return ((double)(__GetValueInt(0, "value__temperature")) / 16d);
            }
        }
        public TypeTriggered StatusCRIT
        {
            get
            {
                // The status flags live in group 0 alongside the temperature, yet each getter does
                // its own transfer, so Temperature and StatusCRIT read one after the other may
                // describe different moments.
                return (TypeTriggered)((byte)(__GetValueUInt(0, "value__status_crit")));
            }
        }
        public TypeTriggered StatusHIGH
        {
            get
            {
                return (TypeTriggered)((byte)(__GetValueUInt(0, "value__status_high")));
            }
        }
        public TypeTriggered StatusLOW
        {
            get
            {
                return (TypeTriggered)((byte)(__GetValueUInt(0, "value__status_low")));
            }
        }
        public TypeConfigFaultQueue ConfigurationFaultQueue
        {
            get
            {
                return (TypeConfigFaultQueue)((byte)(__GetValueUInt(1, "value__configuration_fault_queue")));
            }
            set
            {
                // Group 1 holds all five configuration fields. A set changes only its own field in
                // the transmit buffer, leaving the rest at their defaults or earlier set values
                // rather than what a read returned.
                __SetValueUInt(1, "value__configuration_fault_queue", (byte)value);
            }
        }
        public TypeConfigPolarity ConfigurationINTPolarity
        {
            get
            {
                return (TypeConfigPolarity)((byte)(__GetValueUInt(1, "value__configuration_int_polarity")));
            }
            set
            {
                __SetValueUInt(1, "value__configuration_int_polarity", (byte)value);
            }
        }
        /// <summary>
        /// Uses the same polarity enum as ConfigurationINTPolarity, but for a different field of
        /// group 1.
        /// </summary>
        public TypeConfigPolarity ConfigurationTCRITAPolarity
        {
            get
            {
                return (TypeConfigPolarity)((byte)(__GetValueUInt(1, "value__configuration_t_crit_a_polarity")));
            }
            set
            {
                __SetValueUInt(1, "value__configuration_t_crit_a_polarity", (byte)value);
            }
        }
        public TypeConfigIntMode ConfigurationINTMode
        {
            get
            {
                return (TypeConfigIntMode)((byte)(__GetValueUInt(1, "value__configuration_int_mode")));
            }
            set
            {
                __SetValueUInt(1, "value__configuration_int_mode", (byte)value);
            }
        }
        public TypeConfigShutdown ConfigurationShutdown
        {
            get
            {
                return (TypeConfigShutdown)((byte)(__GetValueUInt(1, "value__configuration_shutdown")));
            }
            set
            {
                __SetValueUInt(1, "value__configuration_shutdown", (byte)value);
            }
        }
        public double THYST
        {
            get
            {
                return ((double)(__GetValueInt(2, "value__t_hyst")) / 16d);
            }
            set
            {
                // Multiplying by 16 and casting to int truncates toward zero: 25.1 gives 401.6,
                // stored as 401 and read back as 25.0625; -0.1 gives -1.6, stored as -1 and read
                // back as -0.0625.
                __SetValueInt(2, "value__t_hyst", (int)(((double)(value) * 16d)));
            }
        }
        public double TLOW
        {
            get
            {
                return ((double)(__GetValueInt(3, "value__t_low")) / 16d);
            }
            set
            {
                // Uses the same sixteenth-step scaling as THYST. Each threshold has its own group,
                // so with AutoFlush on a set transfers only that group's message.
                __SetValueInt(3, "value__t_low", (int)(((double)(value) * 16d)));
            }
        }
        public double THIGH
        {
            get
            {
                return ((double)(__GetValueInt(4, "value__t_high")) / 16d);
            }
            set
            {
                __SetValueInt(4, "value__t_high", (int)(((double)(value) * 16d)));
            }
        }
        public double TCRIT
        {
            get
            {
                // Group 5 is the last index, so it is also the last group Flush sends.
                return ((double)(__GetValueInt(5, "value__t_crit")) / 16d);
            }
            set
            {
                __SetValueInt(5, "value__t_crit", (int)(((double)(value) * 16d)));
            }
        }
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Finds the value group for this id; -1 means the map lacks it, and construction stops
            // here.
            int i = value_groups.FindIndexById(id);
            if (i == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            // Every call in __Init passes false, so reads and writes use separate buffers for each
            // index.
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
            // Six slots, one for each __InitMsgs call below; an unfilled slot would be null and
            // would make the SetDefaultData loop throw.
            m_msgs_tx = new DorlenexMasterMessageTx[6];
            m_msgs_rx = new DorlenexMasterMessage[6];
            m_tx_flush_needed = new bool[6];
            // The id only locates the group; the status getters later read their own ids from this
            // same group 0 message.
            __InitMsgs(value_groups, 0, "value__temperature", false);
            __InitMsgs(value_groups, 1, "value__configuration_fault_queue", false);
            __InitMsgs(value_groups, 2, "value__t_hyst", false);
            __InitMsgs(value_groups, 3, "value__t_low", false);
            __InitMsgs(value_groups, 4, "value__t_high", false);
            __InitMsgs(value_groups, 5, "value__t_crit", false);
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                // Seeds each transmit buffer with the map's defaults, so unset fields start from
                // those values rather than the device's.
                msg_tx.SetDefaultData();
            }
        }
        private void __TransferDataTx(int idx)
        {
            // With auto flush on, every set is one transfer; otherwise repeated sets to a group
            // merge into one pending send.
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
            // Reads go straight to the bus and ignore pending writes, so with AutoFlush off a get
            // after a deferred set shows the device's old value.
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
            // Sends pending groups in index order and clears each flag only after its transfer
            // returns, so a throw from TransferData leaves the rest pending.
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
                // Setting this to true sends deferred writes immediately; setting it to false only
                // defers later ones.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

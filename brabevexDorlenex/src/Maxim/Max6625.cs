using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Temperature sensor driver; getters read the device on every call and setters follow the same
    /// auto flush rule as the other drivers here.
    /// </summary>
    public class Max6625
    {
        // ---------------------------------------------------------------------
        public double Temperature
        {
            // The signed raw value counts 1/256 degree, so 0x1900 (6400) gives 25.0.
            get { return (__GetValueInt(0, "value__temperature") / 256.0); }
        }


        public enum ConfigShutdownType: byte
        {
            NormalOperation = 0,
            ShutdownMode = 1,
        }

        // ---------------------------------------------------------------------
        public ConfigShutdownType Shutdown
        {
            // Group 1 holds shutdown, comparator mode, polarity and fault queue; writing any one
            // resends all of them from the buffer.
            get { return (ConfigShutdownType) __GetValueUInt(1, "value__shutdown"); }
            set { __SetValueUInt(1, "value__shutdown", (byte) value); }
        }

        public enum CompIntType: byte
        {
            ComparatorMode = 0,
            InterruptMode = 1,
        }

        // ---------------------------------------------------------------------
        public CompIntType ComparatorInterruptMode
        {
            get { return (CompIntType) __GetValueUInt(1, "value__comparatorinterrupt_mode"); }
            set { __SetValueUInt(1, "value__comparatorinterrupt_mode", (byte) value); }
        }

        public enum PolarityType: byte
        {
            ActiveLow = 0,
            ActiveHigh = 1,
        }

        // ---------------------------------------------------------------------
        public PolarityType OTPolarity
        {
            get { return (PolarityType) __GetValueUInt(1, "value__ot_polarity"); }
            set { __SetValueUInt(1, "value__ot_polarity", (byte) value); }
        }

        public enum FaultQueueType: byte
        {
            /// <summary>
            /// Raw codes 0 to 3 stand for 1, 2, 4 and 6 faults; the name carries the count, not the
            /// code.
            /// </summary>
            NumberOfFaults1 = 0,
            NumberOfFaults2 = 1,
            NumberOfFaults4 = 2,
            NumberOfFaults6 = 3,
        }

        // ---------------------------------------------------------------------
        public FaultQueueType FaultQueueDepth
        {
            get { return (FaultQueueType) __GetValueUInt(1, "value__fault_queue_depth"); }
            set { __SetValueUInt(1, "value__fault_queue_depth", (byte) value); }
        }

        // ---------------------------------------------------------------------
        public double LowTemperature
        {
            // Same 1/256 scaling as Temperature; these limits can only be read here.
            get { return (__GetValueInt(2, "value__low_temperature") / 256.0); }
        }

        // ---------------------------------------------------------------------
        public double HighTemperature
        {
            get { return (__GetValueInt(3, "value__high_temperature") / 256.0); }
        }


        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        // Implementation

        // auto generated methods to initialize internal fields
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The group is looked up by the id of its first field, so the ids passed to __InitMsgs
            // must match those in the DORLENEX file.
            int vg_idx = value_groups.FindIndexById(id);
            
            if (vg_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // tx buffer
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            // rx buffer
            if (process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
        }

        // auto generated methods to initialize internal fields
        void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = 
                m_dorlenex_master.GetValueGroups(m_i2c_addr);
            
            // buffers
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            // Groups 2 and 3 also get transmit buffers and defaults, though only group 1 is ever
            // written.
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            // master read
            __InitMsgs(value_groups, 0, "value__temperature", false);
            // tx buffer
            __InitMsgs(value_groups, 1, "value__shutdown", false);
            // master read
            __InitMsgs(value_groups, 2, "value__low_temperature", false);
            // master read
            __InitMsgs(value_groups, 3, "value__high_temperature", false);
            // initialize with default values
            // by setting the initial value inside
            // each transmit buffer to the default value
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Defaults only fill the buffers; nothing is sent until a setter or Flush runs.
                msg.SetDefaultData();
            }
        }

        // auto generated methods to send a write transfer
        void __TransferDataTx(int idx)
        {
            // do transfer directly if auto update is enabled,
            // otherwise remember that a transfer is needed
            if (m_tx_auto_flush)
            {
                // Sent at once; any earlier pending mark stays set until Flush.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated writes to one group before Flush give a single transfer of the latest
                // buffer.
                m_tx_flush_needed[idx] = true;
            }
        }

        // auto generated method to send a master read transfer
        uint __GetValueUInt(int idx, string id)
        {
            // read data from the device
			// note that there is no "write" done before the "read" transfer,
			// the query is responsibilityily which group of values is actually read!
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // extract value
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        
        // auto generated method to send a master write transfer
        void __SetValueUInt(int idx, string id, uint value)
        {
            // set value inside addreeses transfer buffer
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            // send data
            __TransferDataTx(idx);
        }

        // auto generated method to send a master read transfer
        int __GetValueInt(int idx, string id)
        {
            // read data from the device
			// note that there is no "write" done before the "read" transfer,
			// the query is responsibilityily which group of values is actually read!
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // extract value
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        // auto generated method to flush auto flush
        public void Flush()
        {
            for (int idx = 0; idx < m_tx_flush_needed.Length; ++idx)
            {
                if (m_tx_flush_needed[idx])
                {
                    // If this transfer throws, the mark stays set and a later Flush retries it.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        // auto generated method to enable auto flush
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // Disabling sends nothing; enabling sends every pending group first.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }

        // ---------------------------------------------------------------------
        // Var declaration

        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;

        DorlenexMasterMessageTx[] m_msgs_tx;
        DorlenexMasterMessage[] m_msgs_rx;

        bool m_tx_auto_flush;
        // the following variable is necessary to remember
        // which transmit buffers have been modified
        // and still have to be sent to the device
        bool[] m_tx_flush_needed;

        // ---------------------------------------------------------------------
        // constructor
        public Max6625(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // create dorlenex
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file is bound to this address, so each address needs its own instance.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6625.dorlenex");
            // create dorlenex master
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // remebmer i2c address
            m_i2c_addr = i2c_addr;
            // set default values
            m_tx_auto_flush = true;
            // auto generated init function
            __Init();
        }


    }
}

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Temperature sensor driver with two groups: the temperature reading and one configuration
    /// group.
    /// </summary>
    public class Max6633
    {
        // ---------------------------------------------------------------------
        public double Temperature
        {
            // Raw counts are 1/16 degree here, not 1/256, so 400 gives 25.0.
            get { return (__GetValueInt(0, "value__temperature") / 16.0); }
        }

        public enum ShutdownType: byte
        {
            NormalOperation = 0,
            Shutdown = 1,
        }

        // ---------------------------------------------------------------------
        public ShutdownType Shutdown
        {
            get { return (ShutdownType) __GetValueUInt(1, "value__shutdown"); }
            // Group 1 holds all six configuration fields; any setter resends the whole buffered
            // group.
            set { __SetValueUInt(1, "value__shutdown", (byte) value); }
        }

        public enum CompIntType: byte
        {
            ComparatorMode = 0,
            InterruptMode = 1,
        }

        // ---------------------------------------------------------------------
        public CompIntType ComparatorOrInterrupt
        {
            get { return (CompIntType) __GetValueUInt(1, "value__comparator_or_interrupt"); }
            set { __SetValueUInt(1, "value__comparator_or_interrupt", (byte) value); }
        }

        public enum OverTType: byte
        {
            ActiveLowPolarity = 0,
            ActiveHighPolarity = 1,
        }

        // ---------------------------------------------------------------------
        public OverTType OverTemperaturePolarity
        {
            get { return (OverTType) __GetValueUInt(1, "value__over_temperature_polarity"); }
            set { __SetValueUInt(1, "value__over_temperature_polarity", (byte) value); }
        }

        public enum AlertType: byte
        {
            ActiveLowPolarity = 0,
            ActiveHighPolarity = 1,
        }

        // ---------------------------------------------------------------------
        public AlertType AlertPolarity
        {
            get { return (AlertType) __GetValueUInt(1, "value__alert_polarity"); }
            set { __SetValueUInt(1, "value__alert_polarity", (byte) value); }
        }

        public enum FaultQueueType: byte
        {
            NumberOfFaults1 = 0,
            /// <summary>
            /// Raw code 1 means four faults, not one; only two settings exist.
            /// </summary>
            NumberOfFaults4 = 1,
        }

        // ---------------------------------------------------------------------
        public FaultQueueType FaultQueueEnable
        {
            get { return (FaultQueueType) __GetValueUInt(1, "value__fault_queue_enable"); }
            set { __SetValueUInt(1, "value__fault_queue_enable", (byte) value); }
        }

        public enum SmbTimeoutType: byte
        {
            /// <summary>
            /// Code 1 disables the SMBus timeout for plain I2C use.
            /// </summary>
            NormalSMBusOperation = 0,
            FullI2CCompatibility = 1,
        }

        // ---------------------------------------------------------------------
        public SmbTimeoutType SMBTimeoutDisable
        {
            get { return (SmbTimeoutType) __GetValueUInt(1, "value__smb_timeout_disable"); }
            set { __SetValueUInt(1, "value__smb_timeout_disable", (byte) value); }
        }


        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        // Implementation

        // auto generated methods to initialize internal fields
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The group id must exist in max6633.dorlenex, or the constructor throws.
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
            m_msgs_tx = new DorlenexMasterMessageTx[2];
            // Only two groups here; Flush and the indexes passed to the helpers must stay below 2.
            m_msgs_rx = new DorlenexMasterMessage[2];
            m_tx_flush_needed = new bool[2];
            // master read
            __InitMsgs(value_groups, 0, "value__temperature", false);
            // tx buffer
            __InitMsgs(value_groups, 1, "value__shutdown", false);
            // initialize with default values
            // by setting the initial value inside
            // each transmit buffer to the default value
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Defaults fill the buffers only; the device is not written until a setter or
                // Flush.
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
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated writes to group 1 before Flush give one transfer of the latest buffer.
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
                    // A throwing transfer leaves its mark set, so a later Flush retries it.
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
                // Disabling sends nothing; enabling sends the pending group first.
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
        public Max6633(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // create dorlenex
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file is bound to this address, so each address needs its own instance.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max6633.dorlenex");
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

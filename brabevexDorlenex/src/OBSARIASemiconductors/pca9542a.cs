using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// There is a single slot for the control register. Channel selection and both interrupt flags
    /// are fields of that same register at index 0.
    /// </summary>
    public class Pca9542a
    {
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private Boolean m_tx_auto_flush;
        private Boolean[] m_tx_flush_needed;

        /// <summary>
        /// A class to access a OBSARIA Semiconductors PCA9542A using an DORLENEX file.
        /// </summary>
        /// <param name="board">A configured and open board object.</param>
        /// <param name="i2c_addr">The 7 or 10 bit address of the slave.</param>
        /// <param name="dorlenex_directory">The directory in which the DORLENEX file resides.</param>
        /// <exception cref="Exception">The given DORLENEX file does not contain the excepted value group id's.</exception>
        public Pca9542a(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9542a.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        #region PROPERTIES
        /// <summary>
        /// Gets or sets the channel selection.
        /// </summary>
        public TypeChannelSelection ChannelSelection
        {
            get
            {
                return (TypeChannelSelection)((byte)__GetValueUInt(0, "value__channel_selection"));
            }
            set
            {
                // The write sends the whole cached register, including the interrupt fields as
                // they were last cached from the defaults, not as they were last read.
                __SetValueUInt(0, "value__channel_selection", (uint)value);
            }
        }

        /// <summary>
        /// Gets the interrupt state of channel 0.
        /// </summary>
        public TypeInt Interrupt0
        {
            get
            {
                // Each interrupt getter reads the register again. Interrupt0 and Interrupt1 read
                // one after the other can reflect two different moments in time.
                return (TypeInt)((byte)__GetValueUInt(0, "value__int0"));
            }
        }

        /// <summary>
        /// Gets the interrupt state of channel 1.
        /// </summary>
        public TypeInt Interrupt1
        {
            get
            {
                return (TypeInt)((byte)__GetValueUInt(0, "value__int1"));
            }
        }

        /// <summary>
        /// Enumerated values for 'ChannelSelection'.
        /// </summary>
        public enum TypeChannelSelection : byte
        {
        /// <summary>
        /// No channel selected
        /// </summary>
        NoChannelSelected = 0,
        /// <summary>
        /// Channel 0 enabled
        /// </summary>
        Channel0Enabled = 4,
        /// <summary>
        /// Channel 1 enabled
        /// </summary>
        Channel1Enabled = 5,
        /// <summary>
        /// No channel selected
        /// </summary>
        NoChannelSelected__1 = 6,
        }

        /// <summary>
        /// Enumerated values for 'Interrupt'.
        /// </summary>
        public enum TypeInt : byte
        {
        /// <summary>
        /// No interrupt
        /// </summary>
        NoInterrupt = 0,
        /// <summary>
        /// Interrupt
        /// </summary>
        Interrupt = 1,
        }

        #endregion
        #region PRIVATE_HELPER_METHODS
        /// <exception cref="Exception">The given DORLENEX file does not contain the excepted value group id's.</exception>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call)
        {
            int id_idx;
            id_idx = value_groups.FindIndexById(id);
            if (id_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[id_idx]);
            if (process_call == false)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[id_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <exception cref="Exception">The given DORLENEX file does not contain the excepted value group id's.</exception>
        private void __Init()
        {
            DorlenexMaster.ValueGroups vgs;

            vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The three arrays have size 1 to match the single __InitMsgs call, and they must stay
            // the same length.
            m_msgs_tx = new DorlenexMasterMessageTx[1];
            m_msgs_rx = new DorlenexMasterMessage[1];
            m_tx_flush_needed = new Boolean[1];

            __InitMsgs(vgs, 0, "value__channel_selection", false);

            // The cache is seeded from the DORLENEX default data, and nothing is sent until the first
            // write.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }

        private uint __GetValueUInt(int idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, String id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Flushes (transfers) all data that is in the transmit buffer to the I2C-Bus (has no effect when AutoFlush property is true).
        /// </summary>
        public void Flush()
        {
            int i;

            for (i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the auto-flushing flag.  The methods which are used automatically transfer the data after process the change.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Setting this to true sends any pending channel selection at once. Setting it to
                // false sends nothing.
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }
        #endregion
    }
}

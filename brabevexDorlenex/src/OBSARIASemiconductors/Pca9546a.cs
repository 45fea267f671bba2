/*
 * Drives an I2C device through four channel properties, each one a named field in a single value
 * group loaded from a DORLENEX file for the given address. __Init creates one transmit and one
 * receive message from group value__channel_0, and all properties use slot 0. Getters do a bus
 * transfer into the receive message and read one field. Setters update one field of the transmit
 * message and send it immediately, or, with AutoFlush off, flag it for Flush.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9546a
    {
        /// <summary>
        /// Holds the directory and the file binding for this address; the master is constructed
        /// from it.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;

        private I2cAddress         m_i2c_addr;
        /// <summary>
        /// Parallel slot arrays; only index 0 exists once __Init has run.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[]   m_msgs_rx;

        private bool   m_tx_auto_flush;
        /// <summary>
        /// Set by writes while AutoFlush is off and cleared by Flush.
        /// </summary>
        private bool[] m_tx_flush_needed;

        public Pca9546a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file is bound to this address only; the group ids used in __Init must exist
            // there.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9546a.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // The address must be stored before __Init uses it for the group lookup and the
            // message constructors.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        public TypeChannelSelection Channel0
        {
            // No range check on the cast: a device value outside 0 and 1 becomes an unnamed enum
            // value.
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_0"); }
            set { __SetValueUInt(0, "value__channel_0", (byte)value); }
        }

        public TypeChannelSelection Channel1
        {
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_1"); }
            set { __SetValueUInt(0, "value__channel_1", (byte)value); }
        }

        public TypeChannelSelection Channel2
        {
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_2"); }
            set { __SetValueUInt(0, "value__channel_2", (byte)value); }
        }

        public TypeChannelSelection Channel3
        {
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_3"); }
            set { __SetValueUInt(0, "value__channel_3", (byte)value); }
        }

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_group_idx = value_groups.FindIndexById(id);

            // A missing id means the DORLENEX file does not match this class.
            if (value_group_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

            if (process_call == false)
            {
                // The only caller passes false, so the receive message is a separate object and a
                // read cannot overwrite the transmit buffer.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            m_msgs_tx = new DorlenexMasterMessageTx[1];
            m_msgs_rx = new DorlenexMasterMessage[1];
            m_tx_flush_needed = new bool[1];

            // One slot serves all four channel properties.
            __InitMsgs(value_groups, 0, "value__channel_0", false);

            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                // Gives untouched fields their file defaults; later writes change single fields on
                // top of this buffer, never on top of read data.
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

        private uint __GetValueUInt(int idx, string id)
        {
            // Every read goes to the bus even with writes pending, so it shows the device, not
            // unflushed values.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Only the buffer changes here; whether the bus sees it now depends on AutoFlush.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    // If this transfer throws, the flag below is never cleared, so the write stays
                    // pending for the next Flush.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;

                // Enabling auto-flush pushes out anything queued while it was off; disabling it
                // transfers nothing.
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }

        public enum TypeChannelSelection : byte
        {
            Disabled = 0,
            Enabled = 1
        }
    }
}

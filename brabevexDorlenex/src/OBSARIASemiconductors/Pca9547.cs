/*
 * Controls an I2C device through one property, ChannelSelection, which is a single field of value
 * group value__channel_selection taken from a DORLENEX file bound to the given address. The
 * constructor loads that file, and __Init builds a transmit message seeded with defaults and a
 * separate receive message in slot 0. Reading transfers the receive message from the device;
 * writing sets the field in the transmit message and sends it, or defers it to Flush when
 * AutoFlush is off.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9547
    {
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;

        private I2cAddress         m_i2c_addr;
        /// <summary>
        /// Single-slot message arrays after __Init; idx 0 is the only valid index.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[]   m_msgs_rx;

        private bool   m_tx_auto_flush;
        /// <summary>
        /// Marks a slot whose write is waiting for Flush.
        /// </summary>
        private bool[] m_tx_flush_needed;

        public Pca9547(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file is bound to this address only and must define value__channel_selection.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9547.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // __Init depends on this address, so it must be set first.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        public TypeChannelSelection ChannelSelection
        {
            // A device value that matches no member, such as 0x01, casts to an unnamed enum value
            // without error.
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_selection"); }
            // The chosen member's byte becomes the field value, e.g. Channel2Enabled writes 0x0A.
            set { __SetValueUInt(0, "value__channel_selection", (byte)value); }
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
                // Separate receive message, since the only call passes false; reads never touch
                // the transmit buffer.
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

            __InitMsgs(value_groups, 0, "value__channel_selection", false);

            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                // Starts the transmit buffer from the file defaults before any write.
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
            // Reads always hit the bus and do not see writes still waiting for Flush.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // With AutoFlush off, several sets just overwrite the buffer, and Flush sends only the
            // last one.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Not reached if TransferData throws, so the pending write survives for a
                    // retry.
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

                // Re-enabling auto-flush sends any queued write; disabling it sends nothing.
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }

        public enum TypeChannelSelection : byte
        {
            NoChannelSelected = 0x00,
            /// <summary>
            /// Each ChannelNEnabled is 0x08 plus N, so Channel5Enabled is 0x0D, which is 8 + 5;
            /// NoChannelSelected is 0x00.
            /// </summary>
            Channel0Enabled = 0x08,
            Channel1Enabled = 0x09,
            Channel2Enabled = 0x0A,
            Channel3Enabled = 0x0B,
            Channel4Enabled = 0x0C,
            Channel5Enabled = 0x0D,
            Channel6Enabled = 0x0E,
            Channel7Enabled = 0x0F
        }
    }
}

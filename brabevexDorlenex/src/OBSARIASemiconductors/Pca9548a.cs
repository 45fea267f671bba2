/*
 * Presents an I2C device as eight channel properties, each a named field inside the single value
 * group value__channel_0 from a DORLENEX file bound to the given address. The constructor loads
 * that file; __Init then builds one transmit message, seeded with defaults, and one separate
 * receive message, both in slot 0, which every property shares. A getter transfers the receive
 * message from the device and extracts its field. A setter writes its field into the transmit
 * message and sends it, or, while AutoFlush is off, records it as pending for Flush.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9548a
    {
        /// <summary>
        /// Map with one directory and one file binding for this address; the master reads from it.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;

        private I2cAddress         m_i2c_addr;
        /// <summary>
        /// Both arrays have length one after __Init, so all properties pass idx 0.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[]   m_msgs_rx;

        private bool   m_tx_auto_flush;
        /// <summary>
        /// Pending flags parallel to m_msgs_tx; set only by deferred writes.
        /// </summary>
        private bool[] m_tx_flush_needed;

        public Pca9548a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file is bound to this address only; its group ids must match those used in
            // __Init.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9548a.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must precede __Init, which passes this address to GetValueGroups and to both message
            // constructors.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        public TypeChannelSelection Channel0
        {
            // Each get is a full bus transfer; the cast accepts any value, so a field reading 3
            // gives an unnamed enum value.
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_0"); }
            // Disabled writes 0 and Enabled writes 1 after the byte-to-uint widening.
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

        public TypeChannelSelection Channel4
        {
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_4"); }
            set { __SetValueUInt(0, "value__channel_4", (byte)value); }
        }

        public TypeChannelSelection Channel5
        {
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_5"); }
            set { __SetValueUInt(0, "value__channel_5", (byte)value); }
        }

        public TypeChannelSelection Channel6
        {
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_6"); }
            set { __SetValueUInt(0, "value__channel_6", (byte)value); }
        }

        public TypeChannelSelection Channel7
        {
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_7"); }
            // Changing one channel sends the whole transmit message, so the other channels go out
            // with the values already in the buffer.
            set { __SetValueUInt(0, "value__channel_7", (byte)value); }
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
                // The only caller passes false, so the receive message is its own object; with
                // true it would alias the transmit message and reads would overwrite pending data.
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

            // All eight channel properties use this one slot.
            __InitMsgs(value_groups, 0, "value__channel_0", false);

            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                // Fills untouched fields with file defaults. Example: just after construction,
                // setting Channel4 leaves channels 0 to 3 and 5 to 7 at their defaults in the
                // buffer, not at what the device last reported.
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
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Reads bypass the pending-write state, so with AutoFlush off a getter can disagree
            // with a value just set.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Several sets while AutoFlush is off merge into the buffer and go out together in one
            // Flush transfer.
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
                    // Cleared only after a successful transfer; an exception leaves the write
                    // pending for the next Flush.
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

                // Switching auto-flush on sends queued writes at once; switching it off leaves
                // nothing to send.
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

/*
 * Exposes one I2C device as typed properties that read and write named fields of a single value
 * group described by a DORLENEX file. The constructor loads that file for the given address, and
 * __Init builds one transmit and one receive message for group value__channel_0. Every property
 * works through slot 0 of these message arrays. A read transfers the receive message and takes one
 * field from it. A write changes one field in the transmit message and then either sends it at
 * once or, with AutoFlush off, marks it pending until Flush; the Interrupt properties are
 * read-only.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9545c
    {
        /// <summary>
        /// Ties the device address to its DORLENEX file; it is filled in before the master is built
        /// from it.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;

        private I2cAddress         m_i2c_addr;
        /// <summary>
        /// Message slots indexed alike; __Init sizes both arrays to one, so 0 is the only valid
        /// idx.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[]   m_msgs_rx;

        private bool   m_tx_auto_flush;
        /// <summary>
        /// Pending-write flag per transmit slot, only ever set while AutoFlush is off.
        /// </summary>
        private bool[] m_tx_flush_needed;

        public Pca9545c(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file name is bound to this address only; the value group ids used below must
            // exist in that file or __InitMsgs throws.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9545c.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must be assigned before __Init, which uses the address to fetch the value groups and
            // to build the messages.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        public TypeChannelSelection Channel0
        {
            // The device value is cast without a range check, so a field reading 2 yields an
            // unnamed TypeChannelSelection instead of an exception.
            get { return (TypeChannelSelection)__GetValueUInt(0, "value__channel_0"); }
            // The enum goes to byte and then widens to uint, so Enabled writes 1.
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

        public TypeInt Interrupt0
        {
            // Each get runs a fresh bus transfer of the receive message and then extracts this one
            // field.
            get { return (TypeInt)__GetValueUInt(0, "value__int0"); }
        }

        public TypeInt Interrupt1
        {
            get { return (TypeInt)__GetValueUInt(0, "value__int1"); }
        }

        public TypeInt Interrupt2
        {
            get { return (TypeInt)__GetValueUInt(0, "value__int2"); }
        }

        public TypeInt Interrupt3
        {
            get { return (TypeInt)__GetValueUInt(0, "value__int3"); }
        }

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_group_idx = value_groups.FindIndexById(id);

            // A missing group id means the DORLENEX file does not match the fields this class expects.
            if (value_group_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

            // With process_call true, reads and writes would share one message object; the only
            // call passes false, so reads get their own receive message.
            if (process_call == false)
            {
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

            // Every property above reads or writes through this one slot.
            __InitMsgs(value_groups, 0, "value__channel_0", false);

            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                // Seeds the transmit buffer with file defaults; because reads fill the separate
                // receive message, fields a setter does not touch keep these defaults or earlier
                // set values, not what the device last reported.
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
            // Reads ignore AutoFlush: with AutoFlush off, a getter returns device state, not
            // values waiting for Flush.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Repeated sets while AutoFlush is off only update the buffer, so Flush sends the
            // latest value of each field in one transfer.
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
                    // Cleared only after TransferData returns; if it throws, the flag stays set
                    // and a later Flush retries. Example: AutoFlush off, set Channel0 then
                    // Channel1, and Flush does a single transfer for slot 0.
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

                // Turning AutoFlush on sends pending writes; turning it off sends nothing, and
                // setting true twice finds no flags to flush.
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

        public enum TypeInt : byte
        {
            NoInterrupt = 0,
            Interrupt = 1
        }
    }
}

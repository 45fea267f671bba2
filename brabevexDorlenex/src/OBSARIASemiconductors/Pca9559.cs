/*
 * Exposes an I2C device's data fields as byte properties, all backed by the single value group
 * found by the nonmuxed data id. The constructor loads the device file for the address, and then
 * __Init builds one transmit and receive message pair and loads defaults into the transmit
 * message. Every getter reads slot 0 from the bus before picking out its field. Every setter
 * writes into the slot 0 transmit message and sends it at once, or leaves it pending for Flush
 * when AutoFlush is off.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9559
    {
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        DorlenexMasterMessageTx[] m_msgs_tx;
        DorlenexMasterMessage[] m_msgs_rx;
        Boolean m_tx_auto_flush;
        Boolean[] m_tx_flush_needed;

        /// <summary>
        /// The map needs its directory and file before the master is built, and the address must be
        /// stored before __Init uses it.
        /// </summary>
        public Pca9559(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9559.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// All six properties share slot 0, so setting one sends the slot's transmit message with
        /// the other fields at their last set or default values, not the values last read.
        /// </summary>
        public byte NonMuxedData
        {
            get { return (byte)__GetValueUInt(0, "value__nonmuxed_data"); }
            set { __SetValueUInt(0, "value__nonmuxed_data", value); }
        }

        public byte MuxDataE
        {
            get { return (byte)__GetValueUInt(0, "value__mux_data_e"); }
            set { __SetValueUInt(0, "value__mux_data_e", value); }
        }

        public byte MuxDataD
        {
            get { return (byte)__GetValueUInt(0, "value__mux_data_d"); }
            set { __SetValueUInt(0, "value__mux_data_d", value); }
        }

        public byte MuxDataC
        {
            get { return (byte)__GetValueUInt(0, "value__mux_data_c"); }
            set { __SetValueUInt(0, "value__mux_data_c", value); }
        }

        public byte MuxDataB
        {
            get { return (byte)__GetValueUInt(0, "value__mux_data_b"); }
            set { __SetValueUInt(0, "value__mux_data_b", value); }
        }

        public byte MuxDataA
        {
            get { return (byte)__GetValueUInt(0, "value__mux_data_a"); }
            set { __SetValueUInt(0, "value__mux_data_a", value); }
        }

        /// <summary>
        /// An id that is absent from the loaded file throws and aborts construction; process_call
        /// is false here, which gives reads a separate receive message.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id,  bool process_call)
        {
            int idx_value_group = value_groups.FindIndexById(id);
            if (idx_value_group == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_value_group]);
            if (process_call == true)
                m_msgs_rx[idx] = m_msgs_tx[idx];
            else
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_value_group]);
        }

        /// <summary>
        /// Arrays of size 1 match the single slot that the properties use; moving a property to a
        /// new slot needs a larger array size and a matching __InitMsgs call.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[1];
            m_msgs_rx = new DorlenexMasterMessage[1];
            m_tx_flush_needed = new Boolean[1];
            __InitMsgs(value_groups, 0, "value__nonmuxed_data", false);
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
                msg_tx.SetDefaultData();
        }

        /// <summary>
        /// While writes are deferred, repeated writes only set the single flag, so Flush sends once
        /// with the final values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Each read goes to the bus and ignores unflushed writes.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// A flag is cleared only after its transfer returns, so a failed send stays pending.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Switching auto flush on immediately sends any pending write.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true)
                    Flush();
            }
        }
    }
}

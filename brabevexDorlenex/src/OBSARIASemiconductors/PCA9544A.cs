/*
 * Presents an I2C device with one four-way channel selector and four interrupt flags as typed
 * properties, based on a DORLENEX description file. __Init finds the value__channel_selection
 * group and builds slot 0 from it: a transmit message filled with defaults, and a separate receive
 * message. Getters read the device and decode a named field. The ChannelSelection setter edits the
 * transmit buffer and sends it immediately, or leaves it pending until Flush or until AutoFlush is
 * turned back on.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9544a
    {
        //--------------------------------------------------------------------------------
        //
        // Private attributes
        //
        //--------------------------------------------------------------------------------

        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every transfer, read or write, goes through this master.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Needed by __InitMsgs, so it is assigned before __Init in the constructor.
        /// </summary>
        private I2cAddress m_i2c_addr;

        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// The base type lets a slot reuse its transmit message when process call mode is chosen.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// When false, the setter only marks the slot as pending and sends nothing.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending flag per transmit slot; there is one slot after __Init.
        /// </summary>
        private bool[] m_tx_flush_needed;
        
        //--------------------------------------------------------------------------------
        //
        // Public API
        //
        //--------------------------------------------------------------------------------

        public Pca9544a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Loaded from pca9544a.dorlenex, which must define value__channel_selection.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9544a.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Set before __Init, which captures it in both messages.
            m_i2c_addr = i2c_addr;

            m_tx_auto_flush = true;
            __Init();
        }
        
        #region Value [value__channel_selection]
        //---- channel_selection - Type ---------------------------------------------------------------------------------------------
        
        public enum TypeChannelSelection : byte
        {
            /// <summary>
            /// Zero means no channel is selected. The selecting values are not single bits: for
            /// example, 0x06 selects channel 2 and 0x07 selects channel 3.
            /// </summary>
            NoChannelSelected = 0x00,
            Channel0Enabled = 0x04,
            Channel1Enabled = 0x05,
            Channel2Enabled = 0x06,
            Channel3Enabled = 0x07
        }
        
        //---- channel_selection - Value --------------------------------------------------------------------------------------------
        
        public TypeChannelSelection ChannelSelection
        {
            // Reads the device each time. A raw value such as 0x01 has no name in the enum, but
            // the cast still returns it rather than throwing.
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_selection"); }
            // Example: assigning Channel2Enabled writes 0x06 into the field and sends the buffer,
            // including default or last-set values for the other fields in the group.
            set { __SetValueUInt(0, "value__channel_selection", (byte) value); }
        }
        #endregion
        
        #region Value [value__int0]
        //---- int0 - Type ----------------------------------------------------------------------------------------------------------
        
        public enum TypeInt : byte
        {
            NoInterrupt = 0x00,// no interrupt pending
            Interrupt = 0x01// interrupt pending
        }
        
        //---- int0 - Value ---------------------------------------------------------------------------------------------------------
        
        public TypeInt Interrupt0
        {
            // Read-only. Each access is a separate bus read, so reading all four flags takes four
            // transfers.
            get { return (TypeInt) __GetValueUInt(0, "value__int0"); }
        }
        #endregion
        #region Value [value__int1]
        //---- int1 - Value ---------------------------------------------------------------------------------------------------------
        
        public TypeInt Interrupt1
        {
            get { return (TypeInt) __GetValueUInt(0, "value__int1"); }
        }
        #endregion
        #region Value [value__int2]
        //---- int2 - Value ---------------------------------------------------------------------------------------------------------
        
        public TypeInt Interrupt2
        {
            get { return (TypeInt) __GetValueUInt(0, "value__int2"); }
        }
        #endregion
        #region Value [value__int3]
        //---- int3 - Value ---------------------------------------------------------------------------------------------------------
        
        public TypeInt Interrupt3
        {
            get { return (TypeInt) __GetValueUInt(0, "value__int3"); }
        }
        #endregion
        
        //--------------------------------------------------------------------------------
        //
        // Private API
        //
        //--------------------------------------------------------------------------------

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_groups_index;

            value_groups_index = value_groups.FindIndexById(id);
            // Thrown when the DORLENEX file has no group with this id.
            if (value_groups_index == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_index]);
            // The separate receive object means reads never overwrite what the setter has buffered
            // for transmission.
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_index]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];  //process call mode
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups;

            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Only slot 0 exists. The interrupt fields are read from the same slot, which is built
            // from the group found under value__channel_selection.
            m_msgs_tx = new DorlenexMasterMessageTx[1];
            m_msgs_rx = new DorlenexMasterMessage[1];
            m_tx_flush_needed = new bool[1];

            __InitMsgs(value_groups, 0, "value__channel_selection", false);
            // Defaults go into the transmit buffer before any write, so the first send has a value
            // for every field in the group.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
        }

        private void __TransferDataTx(int idx)
        {
            // With AutoFlush on, every setter call makes its own transfer.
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
            // The bus read runs before extraction, so the value returned is current rather than
            // cached.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The enum's byte value is widened to uint, so it always stays within 0 to 255.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        //--------------------------------------------------------------------------------
        //
        // Internal API
        //
        //--------------------------------------------------------------------------------

        public void Flush()
        {
            // Sends each marked slot once and unmarks it. If nothing is pending, this does
            // nothing.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // Reached only after TransferData returns, so a transfer that throws leaves
                    // the slot pending.
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Example: with AutoFlush false, setting ChannelSelection to Channel0Enabled and
                // then Channel3Enabled makes no transfer. Turning AutoFlush on then sends 0x07
                // once.
                if (m_tx_auto_flush) Flush();
            }
        }
    }
}

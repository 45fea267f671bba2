/*
 * Drives a two-channel I2C device through one transmit message and one receive message, whose
 * layout comes from the DORLENEX file named in the constructor. Reads always go to the bus first
 * and then pick a named field from the received data. Writes change one field in the transmit
 * buffer and are sent at once, or held until Flush when AutoFlush is false. The receive and
 * transmit messages are separate objects, so values read from the device never feed into what is
 * written back.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Same layout as Pca9543a, loaded from pca9543c.dorlenex; all fields share message slot 0.
    /// </summary>
    public class Pca9543c
    {
        //--------------------------------------------------------------------------------
        //
        // Private attributes
        //
        //--------------------------------------------------------------------------------

        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries every transfer; it is built from the map that names the description file for
        /// this address.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Captured by both messages in __InitMsgs, so it is assigned before __Init is called.
        /// </summary>
        private I2cAddress m_i2c_addr;

        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Base message type, so that in process call mode this slot can share the transmit object.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// Chooses between an immediate send and a deferred send for each setter.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending marks, one per transmit slot; Flush sends and clears each marked slot.
        /// </summary>
        private bool[] m_tx_flush_needed;
        
        //--------------------------------------------------------------------------------
        //
        // Public API
        //
        //--------------------------------------------------------------------------------

        public Pca9543c(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file must exist in dorlenex_directory and contain value__channel_0, or __Init throws.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9543c.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must come before __Init, which builds the messages with this address.
            m_i2c_addr = i2c_addr;

            m_tx_auto_flush = true;
            __Init();
        }
        
        #region Value [value__channel_0]
        //---- channel_0 - Type -----------------------------------------------------------------------------------------------------
        
        public enum TypeChannelSelection : byte
        {
            Disabled = 0x00,// Channel disabled
            Enabled = 0x01// Channel enabled
        }
        
        //---- channel_0 - Value ----------------------------------------------------------------------------------------------------
        
        public TypeChannelSelection Channel0
        {
            // Makes a bus read on every access. An unexpected field value is cast through as an
            // unnamed enum value rather than rejected.
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_0"); }
            // Sends the whole transmit buffer. Channel1 goes out as last set here or as its
            // default, whatever the device currently holds.
            set { __SetValueUInt(0, "value__channel_0", (byte) value); }
        }
        #endregion
        #region Value [value__channel_1]
        //---- channel_1 - Value ----------------------------------------------------------------------------------------------------
        
        public TypeChannelSelection Channel1
        {
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_1"); }
            // Shares slot 0 with Channel0, so each write here also resends Channel0's buffered
            // value.
            set { __SetValueUInt(0, "value__channel_1", (byte) value); }
        }
        #endregion
        
        #region Value [value__int0]
        //---- int0 - Type ----------------------------------------------------------------------------------------------------------
        
        public enum TypeInt : byte
        {
            NoInterrupt = 0x00,// No interrupt pending
            Interrupt = 0x01// Interrupt pending
        }
        
        //---- int0 - Value ---------------------------------------------------------------------------------------------------------
        
        public TypeInt Interrupt0
        {
            // Read-only interrupt flag; every access is a full read of slot 0.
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
        
        //--------------------------------------------------------------------------------
        //
        // Private API
        //
        //--------------------------------------------------------------------------------

        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_groups_index;

            value_groups_index = value_groups.FindIndexById(id);
            // Thrown when the DORLENEX file lacks the expected value group id.
            if (value_groups_index == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_index]);
            // A separate receive object keeps device reads from changing the buffered transmit
            // data.
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_index]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];  //process call mode
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups;

            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The arrays are sized for one slot, which every property uses.
            m_msgs_tx = new DorlenexMasterMessageTx[1];
            m_msgs_rx = new DorlenexMasterMessage[1];
            m_tx_flush_needed = new bool[1];

            __InitMsgs(value_groups, 0, "value__channel_0", false);
            // Only the transmit buffer gets defaults. These fill the fields that no setter has
            // touched when the first write goes out.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
        }

        private void __TransferDataTx(int idx)
        {
            // In deferred mode the buffer keeps changing in place, so several setter calls merge
            // into one later transfer.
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
            // The transfer refreshes the receive buffer before the field is extracted.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The value arrives as a byte widened to uint, so it always fits in the range 0 to
            // 255.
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
            // Iterates over every slot. A slot is resent only if it was marked, so calling Flush
            // with nothing pending does nothing.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // Cleared only after a successful transfer; if TransferData throws, the slot
                    // stays marked.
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
                // Turning AutoFlush back on sends the writes held while it was off. Example:
                // turning it off, writing Channel0 and Channel1, then turning it on produces a
                // single transfer.
                if (m_tx_auto_flush) Flush();
            }
        }
    }
}

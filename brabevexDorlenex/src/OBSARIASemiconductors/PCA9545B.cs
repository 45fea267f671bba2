/*
 * Maps a four-channel I2C device onto typed enable and interrupt properties, using field
 * definitions from a DORLENEX file found in the given directory. Construction builds a map and a
 * master, records the address, and calls __Init. __Init creates the single transmit/receive
 * message pair and puts defaults into the transmit side. Reads always start with a bus transfer of
 * the receive message. Writes update the transmit buffer, which goes out at once or waits in a
 * pending flag for Flush, depending on AutoFlush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Same layout as Pca9545a, loaded from pca9545b.dorlenex; four enable fields and four interrupt
    /// flags in slot 0.
    /// </summary>
    public class Pca9545b
    {
        //--------------------------------------------------------------------------------
        //
        // Private attributes
        //
        //--------------------------------------------------------------------------------

        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every read and write for this device passes through this master.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Both messages built in __InitMsgs use it, so it is assigned ahead of __Init.
        /// </summary>
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Holds one message after __Init, and all properties use index 0.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so a slot may alias its transmit message in process call mode.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// On: setters transfer immediately. Off: setters only mark the slot.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending marks, one per transmit slot, cleared by Flush after sending.
        /// </summary>
        private bool[] m_tx_flush_needed;
        
        //--------------------------------------------------------------------------------
        //
        // Public API
        //
        //--------------------------------------------------------------------------------

        public Pca9545b(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file must exist in dorlenex_directory and define value__channel_0.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9545b.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must be assigned before __Init is called, because the messages there take this
            // address.
            m_i2c_addr = i2c_addr;

            m_tx_auto_flush = true;
            __Init();
        }
        
        #region Value [value__channel_0]
        //---- channel_0 - Type -----------------------------------------------------------------------------------------------------
        
        public enum TypeChannelSelection : byte
        {
            /// <summary>
            /// Each of the four channel fields takes one of these two values on its own.
            /// </summary>
            Disabled = 0x00,// Channel disabled
            Enabled = 0x01// Channel enabled
        }
        
        //---- channel_0 - Value ----------------------------------------------------------------------------------------------------
        
        public TypeChannelSelection Channel0
        {
            // Each access reads the device. A raw value other than 0 or 1 becomes an unnamed enum
            // value rather than an exception.
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_0"); }
            // Sends the full transmit buffer, in which the other channel fields hold buffered or
            // default values, not the device's current state.
            set { __SetValueUInt(0, "value__channel_0", (byte) value); }
        }
        #endregion
        #region Value [value__channel_1]
        //---- channel_1 - Value ----------------------------------------------------------------------------------------------------
        
        public TypeChannelSelection Channel1
        {
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_1"); }
            // Shares slot 0 with the other channel setters, so any of them resends this field's
            // buffered value.
            set { __SetValueUInt(0, "value__channel_1", (byte) value); }
        }
        #endregion
        #region Value [value__channel_2]
        //---- channel_2 - Value ----------------------------------------------------------------------------------------------------
        
        public TypeChannelSelection Channel2
        {
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_2"); }
            // Example: after enabling Channel0 and then Channel2 with AutoFlush on, the second
            // transfer still carries Channel0 as enabled, because it comes from the buffer.
            set { __SetValueUInt(0, "value__channel_2", (byte) value); }
        }
        #endregion
        #region Value [value__channel_3]
        //---- channel_3 - Value ----------------------------------------------------------------------------------------------------
        
        public TypeChannelSelection Channel3
        {
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_3"); }
            // Writing here in deferred mode marks the same pending flag as the other three channel
            // setters.
            set { __SetValueUInt(0, "value__channel_3", (byte) value); }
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
            // Read-only flag; each access is one full bus read of slot 0.
            get { return (TypeInt) __GetValueUInt(0, "value__int0"); }
        }
        #endregion
        #region Value [value__int1]
        //---- int1 - Value ---------------------------------------------------------------------------------------------------------
        
        public TypeInt Interrupt1
        {
            // Reading the four interrupt flags one after another makes four transfers, and each
            // flag comes from a different read.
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
            // Thrown when the DORLENEX file lacks the expected value group id.
            if (value_groups_index == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_index]);
            // With a separate receive object, reads never change the data the setters have queued
            // for sending.
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_index]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];  //process call mode
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups;

            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Sized for one slot. The channel and interrupt fields all come from the group found
            // under value__channel_0.
            m_msgs_tx = new DorlenexMasterMessageTx[1];
            m_msgs_rx = new DorlenexMasterMessage[1];
            m_tx_flush_needed = new bool[1];

            __InitMsgs(value_groups, 0, "value__channel_0", false);
            // Only the transmit side gets defaults. They are what the untouched fields carry on
            // the first send.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
        }

        private void __TransferDataTx(int idx)
        {
            // In deferred mode the buffer changes in place, so later writes merge with earlier
            // ones before one transfer.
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
            // The bus read runs first, so the returned field is current.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The enum's byte value is widened to uint, so the field receives 0 or 1 from the
            // named members.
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
            // Visits every slot and sends only the marked ones. With nothing pending, it makes no
            // transfer.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // Cleared only after TransferData returns, so a transfer that throws leaves
                    // the write pending.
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
                // Turning AutoFlush back on flushes at once. Example: off, then four channel
                // writes, then on, gives exactly one transfer with all four fields.
                if (m_tx_auto_flush) Flush();
            }
        }
    }
}

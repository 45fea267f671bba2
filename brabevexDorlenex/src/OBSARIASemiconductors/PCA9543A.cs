/*
 * Exposes a two-channel I2C device at one address as typed properties, with the field layout and
 * defaults taken from a DORLENEX description file. The constructor builds a map and a master, then
 * __Init looks up one value group and creates a transmit message and a receive message for slot 0,
 * filling the transmit buffer with defaults. Each getter makes a fresh bus read of the receive
 * message and extracts one named field. Each setter edits the transmit buffer, then either sends
 * it at once or marks it pending until Flush, depending on AutoFlush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9543a
    {
        //--------------------------------------------------------------------------------
        //
        // Private attributes
        //
        //--------------------------------------------------------------------------------

        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries every bus transfer for this device, both reads and writes.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Must be set before __Init runs, because __InitMsgs builds both messages with this
        /// address.
        /// </summary>
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Indexed by message slot; after __Init the array holds one entry, and every property
        /// passes slot 0.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that a slot can hold either its own receive message or, in
        /// process call mode, the same object as its transmit slot.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// True sends each setter's write at once; false only records that the slot has data
        /// waiting.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per transmit slot, set by a deferred write and cleared by Flush once the
        /// transfer returns.
        /// </summary>
        private bool[] m_tx_flush_needed;
        
        //--------------------------------------------------------------------------------
        //
        // Public API
        //
        //--------------------------------------------------------------------------------

        public Pca9543a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file name is fixed per class; the file must be found in dorlenex_directory or
            // value lookup in __Init fails.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9543a.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Assigned before __Init, since the messages built there capture this address.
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
            // Each read costs one bus transfer, so reading Channel0 and then Channel1 makes two
            // transfers. The cast does not check the range, so a field value other than 0x00 or
            // 0x01 still gives an unnamed enum value.
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_0"); }
            // Only this field changes in the transmit buffer. The other fields sent with it keep
            // their last set value or their default from __Init, not what was read from the
            // device.
            set { __SetValueUInt(0, "value__channel_0", (byte) value); }
        }
        #endregion
        #region Value [value__channel_1]
        //---- channel_1 - Value ----------------------------------------------------------------------------------------------------
        
        public TypeChannelSelection Channel1
        {
            get { return (TypeChannelSelection) __GetValueUInt(0, "value__channel_1"); }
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
            // Read-only, but it still makes a full read of slot 0 on every access.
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
            // A missing id means the DORLENEX file does not describe the fields this class expects, so
            // construction fails early.
            if (value_groups_index == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_index]);
            // In normal mode the read goes through a separate object, so reads never overwrite
            // what the setters have buffered. In process call mode the slot reuses the transmit
            // object.
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_index]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];  //process call mode
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups;

            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Only slot 0 exists. The properties read channel_1 and the interrupt fields from this
            // same slot, which is built from the group found under value__channel_0.
            m_msgs_tx = new DorlenexMasterMessageTx[1];
            m_msgs_rx = new DorlenexMasterMessage[1];
            m_tx_flush_needed = new bool[1];

            __InitMsgs(value_groups, 0, "value__channel_0", false);
            // Defaults go into the transmit buffer only. The first setter therefore sends its
            // field together with default values for every field not yet set.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
        }

        private void __TransferDataTx(int idx)
        {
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
            // The transfer comes first so that the field reflects the device now rather than an
            // earlier read.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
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
            // With one slot this makes at most one transfer. The flag is cleared only after
            // TransferData returns, so a transfer that throws leaves the slot pending for the next
            // Flush.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // Example: with AutoFlush false, setting Channel0 and then Channel1 to Enabled
                // makes no transfer and sets flag 0. Setting AutoFlush true then sends one
                // transfer that carries both fields. Setting it to false sends nothing.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) Flush();
            }
        }
    }
}

/*
 * Drives a four-pin I2C port expander through a register description loaded from pca9537.dorlenex.
 * Four value groups from that description each get a message pair, at index 0 input, 1 output, 2
 * polarity inversion and 3 configuration, and every pin property reads or writes one named field
 * within its group. Each read makes a fresh transfer on the group's receive message. Each write
 * changes a field in the group's transmit message, then either sends it at once or, with AutoFlush
 * off, marks the group pending until Flush. Properties only work after __Init, which the
 * constructor calls, has built the message arrays.
 */
using System;
using brabevex.I2cApi.DotNet;

// REGISTER NAMES FROM DRIVER FILE (ONLY ID'S WITH "value__" PREFIX HERE):
// value__input_port_io0
// value__input_port_io1
// value__input_port_io2
// value__input_port_io3
// value__output_port_io0
// value__output_port_io1
// value__output_port_io2
// value__output_port_io3
// value__polarity_inversion_io0
// value__polarity_inversion_io1
// value__polarity_inversion_io2
// value__polarity_inversion_io3
// value__configuration_io0
// value__configuration_io1
// value__configuration_io2
// value__configuration_io3

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9537
    {
        #region constructor

        /// <summary>
        /// The directory and the file binding for this address go into the map before the master is
        /// created from it. Auto flush starts on, so writes go out immediately.
        /// </summary>
        public Pca9537(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9537.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            
            m_tx_auto_flush = true;
            
            __Init();
        }

        #endregion

        #region enum

        /// <summary>
        /// The enum byte is the field value: Output is 0, Input is 1.
        /// </summary>
        public enum TypeConfiguration : byte
        {
              Output
            , Input
        }

        /// <summary>
        /// Retained is 0, Inverted is 1.
        /// </summary>
        public enum TypePolarityInversion : byte
        {
              Retained
            , Inverted
        }

        #endregion

        #region properties

        /// <summary>
        /// Each input getter transfers the whole input group and keeps one field, so reading all
        /// four pins costs four transfers.
        /// </summary>
        public byte InputPortIO3
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io3"); }
        }

        public byte InputPortIO2
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io2"); }
        }

        public byte InputPortIO1
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io1"); }
        }

        public byte InputPortIO0
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io0"); }
        }

        /// <summary>
        /// The getter reads the device back through the receive message. With AutoFlush off, it
        /// does not show values still pending in the transmit message.
        /// </summary>
        public byte OutputPortIO3
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io3"); }
            set { __SetValueUInt(1, "value__output_port_io3", value); }
        }

        public byte OutputPortIO2
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io2"); }
            set { __SetValueUInt(1, "value__output_port_io2", value); }
        }

        public byte OutputPortIO1
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io1"); }
            set { __SetValueUInt(1, "value__output_port_io1", value); }
        }

        public byte OutputPortIO0
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io0"); }
            set { __SetValueUInt(1, "value__output_port_io0", value); }
        }

        public TypePolarityInversion PolarityInversionIO3
        {
            get { return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io3")); }
            set { __SetValueUInt(2, "value__polarity_inversion_io3", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO2
        {
            get { return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io2")); }
            set { __SetValueUInt(2, "value__polarity_inversion_io2", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO1
        {
            get { return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io1")); }
            set { __SetValueUInt(2, "value__polarity_inversion_io1", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO0
        {
            get { return (TypePolarityInversion)((byte)__GetValueUInt(2, "value__polarity_inversion_io0")); }
            set { __SetValueUInt(2, "value__polarity_inversion_io0", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO3
        {
            get { return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io3")); }
            set { __SetValueUInt(3, "value__configuration_io3", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO2
        {
            get { return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io2")); }
            set { __SetValueUInt(3, "value__configuration_io2", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO1
        {
            get { return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io1")); }
            set { __SetValueUInt(3, "value__configuration_io1", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO0
        {
            get { return (TypeConfiguration)((byte)__GetValueUInt(3, "value__configuration_io0")); }
            set { __SetValueUInt(3, "value__configuration_io0", (byte)value); }
        }


        #endregion

        #region private methods

        /// <summary>
        /// Finds the value group by one of its field ids and throws if the loaded description has
        /// no such field. With process_call false the receive side gets its own message on the same
        /// group; with true it reuses the transmit message.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int group_idx = value_groups.FindIndexById(id);
            if (group_idx == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];

            __InitMsgs(value_groups, 0, "value__input_port_io3", false);
            __InitMsgs(value_groups, 1, "value__output_port_io3", false);
            __InitMsgs(value_groups, 2, "value__polarity_inversion_io3", false);
            __InitMsgs(value_groups, 3, "value__configuration_io3", false);

            // Fills each transmit message with the description's default data. The first write of
            // one pin therefore sends defaults for the group's other fields unless those were set
            // earlier.
            foreach (DorlenexMasterMessageTx tx in m_msgs_tx)
                tx.SetDefaultData();            
        }

        /// <summary>
        /// With auto flush off a group is only marked. Setting it again leaves a single mark, and
        /// Flush later sends the latest data in one transfer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Example: with AutoFlush off, setting OutputPortIO0 and then OutputPortIO1 updates two
        /// fields in message 1 and marks index 1 once. Flush then sends a single transfer carrying
        /// both.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Walks indexes 0 to 3 in order. A flag is cleared only after its transfer returns, so a
        /// transfer that throws leaves that group and all later ones pending.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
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
                // Turning auto flush on sends everything pending before returning; turning it off
                // sends nothing.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
        }
        #endregion

        #region member variables
        
        // general dorlenex api members
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so an entry can hold either a receive message or a shared
        /// transmit message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        // tx auto flush
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per group index, all false after __Init.
        /// </summary>
        private bool[] m_tx_flush_needed;

        #endregion        
    }
}

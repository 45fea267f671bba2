/*
 * Exposes an eight-channel device on an I2C address as typed properties for input levels, output
 * levels, polarity inversion and configuration, each backed by a named field in a DORLENEX value
 * group. The constructor loads the group layout from "pca9534.dorlenex", and __Init builds one
 * transmit and one receive message per group. Every getter first refreshes its group's receive
 * message from the bus and then extracts one field. Every setter writes one field into the group's
 * transmit message and either sends it at once or, while AutoFlush is off, marks the group so that
 * Flush sends it later.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    public class Pca9534
    {
        /// <summary>
        /// Tells the master which description file applies to this address; it is fully set up
        /// before m_dorlenex_master is built from it.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by group: 0 input, 1 output, 2 polarity inversion, 3 configuration. Each entry
        /// holds the data for its whole group, so a setter sends the other fields of that group as
        /// they stand in this buffer.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that an entry can either be a separate receive message or
        /// the same object as the transmit entry.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        bool m_tx_auto_flush;
        /// <summary>
        /// One flag per group; it is set only while auto flush is off and cleared by Flush after a
        /// successful send.
        /// </summary>
        bool[] m_tx_flush_needed;

        public Pca9534(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9534.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // __Init reads m_i2c_addr and m_tx_auto_flush, so both must be assigned before it is
            // called.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// Underlying values match the raw field values returned by __GetValueUInt. The cast does
        /// not check the value, so a raw value other than 0 or 1 gives an unnamed enum value.
        /// </summary>
        public enum TypeLevel : byte { High = 1, Low = 0 }
        public enum TypePolarity : byte { Inverted = 1, Normal = 0 }
        public enum TypeConfiguration : byte { Input = 1, Output = 0 }

        /// <summary>
        /// Each property read is a separate bus transfer, so reading I00 and then I01 costs two
        /// transfers and may see two different samples.
        /// </summary>
        public TypeLevel InputI00 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i00"); } }
        public TypeLevel InputI01 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i01"); } }
        public TypeLevel InputI02 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i02"); } }
        public TypeLevel InputI03 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i03"); } }
        public TypeLevel InputI04 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i04"); } }
        public TypeLevel InputI05 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i05"); } }
        public TypeLevel InputI06 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i06"); } }
        public TypeLevel InputI07 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i07"); } }
        /// <summary>
        /// Output, polarity and configuration getters read the receive message, not the transmit
        /// buffer. While AutoFlush is off, a getter therefore does not show a value that has been
        /// set but not yet flushed.
        /// </summary>
        public TypeLevel OutputO00 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o00"); } set { __SetValueUInt(1, "value__output_o00", (uint)value); } }
        public TypeLevel OutputO01 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o01"); } set { __SetValueUInt(1, "value__output_o01", (uint)value); } }
        public TypeLevel OutputO02 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o02"); } set { __SetValueUInt(1, "value__output_o02", (uint)value); } }
        public TypeLevel OutputO03 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o03"); } set { __SetValueUInt(1, "value__output_o03", (uint)value); } }
        public TypeLevel OutputO04 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o04"); } set { __SetValueUInt(1, "value__output_o04", (uint)value); } }
        public TypeLevel OutputO05 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o05"); } set { __SetValueUInt(1, "value__output_o05", (uint)value); } }
        public TypeLevel OutputO06 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o06"); } set { __SetValueUInt(1, "value__output_o06", (uint)value); } }
        public TypeLevel OutputO07 { get { return (TypeLevel)__GetValueUInt(1, "value__output_o07"); } set { __SetValueUInt(1, "value__output_o07", (uint)value); } }
        public TypePolarity PolarityInversionP00 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p00"); } set { __SetValueUInt(2, "value__polarity_inversion_p00", (uint)value); } }
        public TypePolarity PolarityInversionP01 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p01"); } set { __SetValueUInt(2, "value__polarity_inversion_p01", (uint)value); } }
        public TypePolarity PolarityInversionP02 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p02"); } set { __SetValueUInt(2, "value__polarity_inversion_p02", (uint)value); } }
        public TypePolarity PolarityInversionP03 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p03"); } set { __SetValueUInt(2, "value__polarity_inversion_p03", (uint)value); } }
        public TypePolarity PolarityInversionP04 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p04"); } set { __SetValueUInt(2, "value__polarity_inversion_p04", (uint)value); } }
        public TypePolarity PolarityInversionP05 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p05"); } set { __SetValueUInt(2, "value__polarity_inversion_p05", (uint)value); } }
        public TypePolarity PolarityInversionP06 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p06"); } set { __SetValueUInt(2, "value__polarity_inversion_p06", (uint)value); } }
        public TypePolarity PolarityInversionP07 { get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p07"); } set { __SetValueUInt(2, "value__polarity_inversion_p07", (uint)value); } }
        public TypeConfiguration ConfigurationC00 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c00"); } set { __SetValueUInt(3, "value__configuration_c00", (uint)value); } }
        public TypeConfiguration ConfigurationC01 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c01"); } set { __SetValueUInt(3, "value__configuration_c01", (uint)value); } }
        public TypeConfiguration ConfigurationC02 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c02"); } set { __SetValueUInt(3, "value__configuration_c02", (uint)value); } }
        public TypeConfiguration ConfigurationC03 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c03"); } set { __SetValueUInt(3, "value__configuration_c03", (uint)value); } }
        public TypeConfiguration ConfigurationC04 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c04"); } set { __SetValueUInt(3, "value__configuration_c04", (uint)value); } }
        public TypeConfiguration ConfigurationC05 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c05"); } set { __SetValueUInt(3, "value__configuration_c05", (uint)value); } }
        public TypeConfiguration ConfigurationC06 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c06"); } set { __SetValueUInt(3, "value__configuration_c06", (uint)value); } }
        public TypeConfiguration ConfigurationC07 { get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c07"); } set { __SetValueUInt(3, "value__configuration_c07", (uint)value); } }

        /// <summary>
        /// Looks up the group whose layout contains the field named by id and builds the messages
        /// at slot idx. When process_call is true, one object serves for both send and receive.
        /// Every call in __Init passes false, so each group gets its own pair.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById(id);
            // FindIndexById gives -1 when the loaded file has no such field, which is reported as
            // a mismatch with the description file.
            if (i == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            else m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            if (!process_call) m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            else m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays must have one slot for each of the four groups set up below; Flush
            // walks m_tx_flush_needed by its length.
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            __InitMsgs(value_groups, 0, "value__input_i00", false);
            __InitMsgs(value_groups, 1, "value__output_o00", false);
            __InitMsgs(value_groups, 2, "value__polarity_inversion_p00", false);
            __InitMsgs(value_groups, 3, "value__configuration_c00", false);
            // Starts each transmit buffer, including the input group's, from the file's default
            // data, so a first setter call sends defaults in every other field of its group.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        void __TransferDataTx(int idx)
        {
            // With auto flush on, the send happens inside the setter and any transfer failure
            // surfaces there.
            if (m_tx_auto_flush) m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else m_tx_flush_needed[idx] = true;
        }

        uint __GetValueUInt(int idx, string id)
        {
            // Refreshes the whole group and then extracts only the requested field.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            // Sends pending groups in index order. The flag is cleared only after TransferData
            // returns, so a group whose send throws stays pending and is retried by the next
            // Flush.
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Turning auto flush back on sends every group changed while it was off. Turning
                // it off sends nothing.
                if (m_tx_auto_flush) Flush();
            }
        }
    }
}

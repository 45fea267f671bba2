/*
 * Exposes a device at one I2C address as per-pin properties, each read or written as a named field
 * of one of four value groups described by pca9534.dorlenex. Groups 0 to 3 hold the eight input
 * pins, the eight output pins, the eight polarity settings and the eight pin directions, and all
 * properties of a group share that group's messages. Getters transfer the receive message and
 * extract their pin's field. Setters change the transmit message and send it at once, or leave it
 * for Flush when AutoFlush is false. __Init must finish inside the constructor, since no message
 * exists before it does.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9534
    {
        /// <summary>
        /// Lists the one directory searched for description files and ties this address to
        /// pca9534.dorlenex.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Four transmit messages, one per group; the eight pin setters of a group all modify the
        /// same object, so one transfer sends that group's message with every pin field it holds.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Declared with the base message type so a slot could hold either a receive message or the
        /// shared transmit message; every call in __Init passes process_call false, so all four
        /// hold separate receive messages.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// Decides whether a setter transfers at once or only marks its group as pending.
        /// </summary>
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// Pending-write flags, one per group index, set only while auto flush is off and cleared
        /// by Flush.
        /// </summary>
        private Boolean[] m_tx_flush_needed;

        public Pca9534(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            //Init DORLENEX
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9534.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Stored before __Init, which needs the address to look up the value groups and to
            // build each message.
            m_i2c_addr = i2c_addr;

            //Init Auto Flush
            m_tx_auto_flush = true;

            //Init internal class members
            __Init();
        }

        /// <summary>
        /// Input pins are read-only; each getter does its own transfer, so sampling all eight pins
        /// means eight separate reads that can each see the pins at a different moment.
        /// </summary>
        public byte InputPortIO7
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io7"); }
        }

        public byte InputPortIO6
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io6"); }
        }

        public byte InputPortIO5
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io5"); }
        }

        public byte InputPortIO4
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_io4"); }
        }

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
        /// Reading an output pin fetches group 1 from the device through the receive message, not
        /// the value stored in the transmit message; with auto flush off, the two can differ until
        /// Flush.
        /// </summary>
        public byte OutputPortIO7
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io7"); }
            set { __SetValueUInt(1, "value__output_port_io7", value); }
        }

        public byte OutputPortIO6
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io6"); }
            set { __SetValueUInt(1, "value__output_port_io6", value); }
        }

        public byte OutputPortIO5
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io5"); }
            set { __SetValueUInt(1, "value__output_port_io5", value); }
        }

        public byte OutputPortIO4
        {
            get { return (byte)__GetValueUInt(1, "value__output_port_io4"); }
            set { __SetValueUInt(1, "value__output_port_io4", value); }

        }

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

        /// <summary>
        /// Values written to and read from the polarity fields of group 2; the getter returns an
        /// unnamed value if the device field holds anything but 0 or 1.
        /// </summary>
        public enum TypePolarityInversion : byte
        {
            Retained = 0x00,
            Inverted = 0x01
        }

        /// <summary>
        /// Setting any one pin's polarity with auto flush on sends the whole group-2 transmit
        /// message at once.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO7
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io7"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io7", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO6
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io6"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io6", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO5
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io5"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io5", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO4
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io4"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io4", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO3
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io3"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io3", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO2
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io2"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io2", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO1
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io1"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io1", (byte)value); }
        }

        public TypePolarityInversion PolarityInversionIO0
        {
            get { return (TypePolarityInversion)__GetValueUInt(2, "value__polarity_inversion_io0"); }
            set { __SetValueUInt(2, "value__polarity_inversion_io0", (byte)value); }
        }

        /// <summary>
        /// Direction values for the group-3 fields; the setter narrows the enum to a byte before
        /// widening it to uint for the message.
        /// </summary>
        public enum TypeConfiguration : byte
        {
            Output = 0x00,
            Input = 0x01
        }

        /// <summary>
        /// With auto flush off, setting several pin directions before Flush changes the group-3
        /// message several times but sends it only once.
        /// </summary>
        public TypeConfiguration ConfigurationIO7
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io7"); }
            set { __SetValueUInt(3, "value__configuration_io7", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO6
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io6"); }
            set { __SetValueUInt(3, "value__configuration_io6", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO5
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io5"); }
            set { __SetValueUInt(3, "value__configuration_io5", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO4
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io4"); }
            set { __SetValueUInt(3, "value__configuration_io4", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO3
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io3"); }
            set { __SetValueUInt(3, "value__configuration_io3", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO2
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io2"); }
            set { __SetValueUInt(3, "value__configuration_io2", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO1
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io1"); }
            set { __SetValueUInt(3, "value__configuration_io1", (byte)value); }
        }

        public TypeConfiguration ConfigurationIO0
        {
            get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_io0"); }
            set { __SetValueUInt(3, "value__configuration_io0", (byte)value); }
        }


        // PRIVATE METHODS

        // clean-up and code-reduction
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call)
        {
            // Looks up the group by the id of one of its fields; -1 means the loaded description
            // has no such field, and the constructor fails with an exception.
            int msgs_idx = value_groups.FindIndexById(id);
            if (msgs_idx == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");

            // tx
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[msgs_idx]);

            // rx
            if (process_call == false) m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[msgs_idx]);
            else m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Each group is located through its io7 field id, and the index given here is the one
        /// every property of that group passes to the getters and setters.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Size 4 is the highest group index 3 plus one; the flag array must match so Flush
            // visits every message.
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new Boolean[4];

            __InitMsgs(value_groups, 0, "value__input_port_io7", false);
            __InitMsgs(value_groups, 1, "value__output_port_io7", false);
            __InitMsgs(value_groups, 2, "value__polarity_inversion_io7", false);
            __InitMsgs(value_groups, 3, "value__configuration_io7", false);
            // Runs after all four slots are filled, because an unfilled slot would throw here;
            // only the transmit messages receive default data.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
        }

        /// <summary>
        /// Sends now in auto mode, otherwise only raises the flag, so a second write to the same
        /// index before Flush adds no extra transfer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true) m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// No caching: every call transfers the receive message before reading the named field out
        /// of it.
        /// </summary>
        private uint __GetValueUInt(int idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The field is written into the transmit message before the transfer decision, so a
        /// deferred Flush sends the latest value.
        /// </summary>
        private void __SetValueUInt(int idx, String id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }


        // PUBLIC METHODS

        public void Flush()
        {
            // Walks indexes 0 to 3 in order; if a transfer throws, its flag and those of later
            // indexes stay set and the next Flush retries them.
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Enabling auto flush first sends anything deferred; disabling it sends nothing and lets
        /// later writes collect until Flush.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true) Flush();
            }
        }
    }
}

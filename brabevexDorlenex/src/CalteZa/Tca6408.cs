/*
 * Exposes an eight-pin I2C port expander as typed properties: eight input levels, eight output
 * levels, eight polarity-inversion flags and eight direction bits. Each property belongs to one of
 * four register messages, indexed 0 for input, 1 for output, 2 for polarity and 3 for
 * configuration. These messages are built from the value groups that DorlenexMaster returns for
 * the device address. Every getter first transfers its whole receive message over the bus and then
 * extracts the named field. Setters write the field into a cached transmit message and then either
 * send it at once or mark it pending until Flush, depending on AutoFlush.
 */
namespace brabevex.Dorlenex.CalteZa
{
    using brabevex.I2cApi.DotNet;

    /// <summary>
    /// Each instance holds one transmit message and one receive message per register, plus a
    /// pending flag per register that is only used while AutoFlush is off.
    /// </summary>
    public class Tca6408
    {
        /// <summary>
        /// Getters cast the raw extracted field straight to this enum, so 0 reads as Output and 1
        /// as Input.
        /// </summary>
        public enum TypeConfiguration : byte
        {
            Output = 0,
            Input = 1
        }

        /// <summary>
        /// Raw field values map directly onto these levels, with 0 as Low and 1 as High.
        /// </summary>
        public enum TypeLevel : byte
        {
            Low = 0,
            High = 1
        }

        /// <summary>
        /// Raw field values map directly onto these members, with 0 as Normal and 1 as Inverted.
        /// </summary>
        public enum TypePolarity : byte
        {
            Normal = 0,
            Inverted = 1
        }

        /// <summary>
        /// The register description is always loaded from "tca6408.dorlenex" in dorlenex_directory for this
        /// address. __Init must run last because it needs m_dorlenex_master and m_i2c_addr.
        /// </summary>
        public Tca6408(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map has to exist before DorlenexMaster is built, because the master takes it in
            // its constructor.
            m_dorlenex_map = new DorlenexMap();

            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tca6408.dorlenex");

            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // Auto flush starts enabled, so every setter transfers immediately unless a caller
            // turns AutoFlush off.
            m_tx_auto_flush = true;

            __Init();
        }

        // Input

        public TypeLevel InputI00
        {
            get
            {
                // Input pins sit in register index 0 and have no setter. Each read performs a full
                // bus transfer, so reading all eight pins one by one costs eight transfers.
                return (TypeLevel)__GetValueUInt(0, "value__input_i00");
            }
        }

        public TypeLevel InputI01
        {
            get
            {
                return (TypeLevel)__GetValueUInt(0, "value__input_i01");
            }
        }

        public TypeLevel InputI02
        {
            get
            {
                return (TypeLevel)__GetValueUInt(0, "value__input_i02");
            }
        }

        public TypeLevel InputI03
        {
            get
            {
                return (TypeLevel)__GetValueUInt(0, "value__input_i03");
            }
        }

        public TypeLevel InputI04
        {
            get
            {
                return (TypeLevel)__GetValueUInt(0, "value__input_i04");
            }
        }

        public TypeLevel InputI05
        {
            get
            {
                return (TypeLevel)__GetValueUInt(0, "value__input_i05");
            }
        }

        public TypeLevel InputI06
        {
            get
            {
                return (TypeLevel)__GetValueUInt(0, "value__input_i06");
            }
        }

        public TypeLevel InputI07
        {
            get
            {
                return (TypeLevel)__GetValueUInt(0, "value__input_i07");
            }
        }

        // Output

        public TypeLevel OutputO00
        {
            get
            {
                // This reads through the separate receive message at index 1. With AutoFlush off,
                // it therefore returns what the device holds, not a write that is still pending.
                return (TypeLevel)__GetValueUInt(1, "value__output_o00");
            }

            set
            {
                // Only this field changes in the cached transmit message. The other seven output
                // fields are sent with whatever that buffer already holds (defaults or earlier
                // sets), not with values read back from the device.
                __SetValueUInt(1, "value__output_o00", (byte)value);
            }
        }

        public TypeLevel OutputO01
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o01");
            }

            set
            {
                __SetValueUInt(1, "value__output_o01", (byte)value);
            }
        }

        public TypeLevel OutputO02
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o02");
            }

            set
            {
                __SetValueUInt(1, "value__output_o02", (byte)value);
            }
        }

        public TypeLevel OutputO03
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o03");
            }

            set
            {
                __SetValueUInt(1, "value__output_o03", (byte)value);
            }
        }

        public TypeLevel OutputO04
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o04");
            }

            set
            {
                __SetValueUInt(1, "value__output_o04", (byte)value);
            }
        }

        public TypeLevel OutputO05
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o05");
            }

            set
            {
                __SetValueUInt(1, "value__output_o05", (byte)value);
            }
        }

        public TypeLevel OutputO06
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o06");
            }

            set
            {
                __SetValueUInt(1, "value__output_o06", (byte)value);
            }
        }

        public TypeLevel OutputO07
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o07");
            }

            set
            {
                __SetValueUInt(1, "value__output_o07", (byte)value);
            }
        }

        // Polarity inversion

        public TypePolarity PolarityInversionP00
        {
            get
            {
                // Polarity flags use register index 2, with the same read-transfer and
                // cached-write behaviour as the output pins.
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p00");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p00", (byte)value);
            }
        }

        public TypePolarity PolarityInversionP01
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p01");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p01", (byte)value);
            }
        }

        public TypePolarity PolarityInversionP02
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p02");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p02", (byte)value);
            }
        }

        public TypePolarity PolarityInversionP03
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p03");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p03", (byte)value);
            }
        }

        public TypePolarity PolarityInversionP04
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p04");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p04", (byte)value);
            }
        }

        public TypePolarity PolarityInversionP05
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p05");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p05", (byte)value);
            }
        }

        public TypePolarity PolarityInversionP06
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p06");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p06", (byte)value);
            }
        }

        public TypePolarity PolarityInversionP07
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p07");
            }

            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p07", (byte)value);
            }
        }

        // Configuration

        public TypeConfiguration ConfigurationC00
        {
            get
            {
                // Direction bits use register index 3, with the same read-transfer and
                // cached-write behaviour as the output pins.
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c00");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c00", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC01
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c01");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c01", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC02
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c02");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c02", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC03
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c03");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c03", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC04
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c04");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c04", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC05
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c05");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c05", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC06
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c06");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c06", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC07
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c07");
            }

            set
            {
                __SetValueUInt(3, "value__configuration_c07", (byte)value);
            }
        }

        /// <summary>
        /// Finds the value group whose id matches the register's first field and builds messages at
        /// slot idx from it. If process_call is true, one message object serves for both sending
        /// and receiving; every call in __Init passes false, so each register gets separate
        /// transmit and receive messages.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            var index = value_groups.FindIndexById(id);

            // A missing id means the loaded register description does not match the field names
            // this class uses, so construction stops here.
            if (index == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);

            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
            }
            else
            {
                // Storing the transmit message in the receive array works because m_msgs_rx is
                // typed as the base DorlenexMasterMessage.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init()
        {
            // The groups come from the description file that the constructor registered for this
            // same address.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // All three arrays have four entries, one per register. The slot order must match the
            // idx arguments used by the property accessors.
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];

            __InitMsgs(value_groups, 0, "value__input_i00", process_call: false);
            __InitMsgs(value_groups, 1, "value__output_o00", process_call: false);
            __InitMsgs(value_groups, 2, "value__polarity_inversion_p00", process_call: false);
            __InitMsgs(value_groups, 3, "value__configuration_c00", process_call: false);

            // Only the transmit buffers are seeded, and nothing is sent here. This gives later
            // single-field writes known values for the untouched fields of each register.
            foreach (var m in m_msgs_tx)
            {
                m.SetDefaultData();
            }
        }

        /// <summary>
        /// Sends the register now or records that it needs sending. Several sets to one register
        /// before a flush merge into a single later transfer carrying all of the changed fields.
        /// </summary>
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

        /// <summary>
        /// The transfer refreshes the receive buffer for the whole register before the field is
        /// extracted. A transfer that fails therefore propagates before any value is returned.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The field is written into the buffer before the transfer decision, so a later Flush
        /// sends the latest combined state of the register.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending registers in index order 0 to 3, clearing each flag only after its
        /// transfer returns. If one transfer throws, that register and every later one stay
        /// pending. Example: with AutoFlush off, setting O00 and then O03 leaves only flag 1 set,
        /// and Flush performs one transfer for index 1.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// While this is false, setters only update the cached transmit buffers, and nothing
        /// reaches the device until Flush runs or this is set back to true.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }

            set
            {
                m_tx_auto_flush = value;

                // Turning auto flush on sends anything left pending, so the device catches up with
                // the buffers. Turning it off sends nothing.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }

        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Holds receive messages for reads. A slot may reference the matching transmit message
        /// when it is built with process_call set.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        bool m_tx_auto_flush;
        /// <summary>
        /// One flag per register index, only set while auto flush is off and cleared by Flush.
        /// </summary>
        bool[] m_tx_flush_needed;
    }
}

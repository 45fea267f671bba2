/*
 * Drives one I2C device at a fixed address whose register fields are described by a register-map
 * file, turning each public property into a read or write of one named field. The fields belong to
 * four value groups (inputs, outputs, polarity, configuration), and each group has one transmit
 * and one receive message. A getter always performs a bus transfer of the group's receive message
 * and then extracts the field. A setter changes the field in the group's transmit buffer and then
 * either sends that buffer at once or marks the group dirty until Flush runs. The constructor
 * builds the map and master before calling __Init, because __Init reads the value groups through
 * them.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    public class Pca9557
    {
        /// <summary>
        /// Holds the search directories and the binding of this address to its register file; the
        /// master resolves value groups through it.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per value group, indexed 0 to 3 in the order __Init creates them;
        /// each holds the pending field values for every field of that group.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages at the same indices as m_msgs_tx; an entry is the same object as its
        /// transmit message only when __InitMsgs is called with process_call set.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// The register layout comes from "pca9557.dorlenex" looked up in dorlenex_directory for this
        /// address. The constructor throws if that file lacks any of the four groups __Init asks
        /// for.
        /// </summary>
        public Pca9557(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9557.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto-flush starts on, so a fresh instance sends every property write to the device
            // immediately.
            m_tx_auto_flush = true;
            // Must come last, since it queries m_dorlenex_master for the value groups of
            // m_i2c_addr.
            __Init();
        }
        
        /// <summary>
        /// Property getters cast the raw field value straight to these enums without a range check,
        /// so a field value other than 0 or 1 yields an unnamed enum value rather than an
        /// exception.
        /// </summary>
        public enum TypeLevel : byte
        {
            Low = 0,
            High = 1,
        }

        public enum TypePolarity : byte
        {
            Normal = 0,
            Inverted = 1,
        }

        public enum TypeConfiguration : byte
        {
            Output = 0,
            Input = 1,
        }

        /// <summary>
        /// Input fields live in group 0 and are read-only; each getter does its own transfer, so
        /// reading all eight inputs costs eight bus transfers.
        /// </summary>
        public TypeLevel InputI00
        {
            get
            {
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

        /// <summary>
        /// Output fields live in group 1. The getter reads the device through the receive message,
        /// not the transmit buffer, so with AutoFlush off it returns the device's current value
        /// rather than a pending write.
        /// </summary>
        public TypeLevel OutputO00
        {
            get
            {
                return (TypeLevel)__GetValueUInt(1, "value__output_o00");
            }
            set
            {
                // All eight output setters share the group-1 transmit message, so with AutoFlush
                // off, setting O00 and then O01 queues both and a single Flush sends them
                // together.
                __SetValueUInt(1, "value__output_o00", (uint)value);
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
                __SetValueUInt(1, "value__output_o01", (uint)value);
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
                __SetValueUInt(1, "value__output_o02", (uint)value);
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
                __SetValueUInt(1, "value__output_o03", (uint)value);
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
                __SetValueUInt(1, "value__output_o04", (uint)value);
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
                __SetValueUInt(1, "value__output_o05", (uint)value);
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
                __SetValueUInt(1, "value__output_o06", (uint)value);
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
                __SetValueUInt(1, "value__output_o07", (uint)value);
            }
        }

        /// <summary>
        /// Polarity fields live in group 2 and follow the same read-through and buffered-write
        /// rules as the outputs.
        /// </summary>
        public TypePolarity PolarityInversionP00
        {
            get
            {
                return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p00");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_p00", (uint)value);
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
                __SetValueUInt(2, "value__polarity_inversion_p01", (uint)value);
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
                __SetValueUInt(2, "value__polarity_inversion_p02", (uint)value);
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
                __SetValueUInt(2, "value__polarity_inversion_p03", (uint)value);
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
                __SetValueUInt(2, "value__polarity_inversion_p04", (uint)value);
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
                __SetValueUInt(2, "value__polarity_inversion_p05", (uint)value);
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
                __SetValueUInt(2, "value__polarity_inversion_p06", (uint)value);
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
                __SetValueUInt(2, "value__polarity_inversion_p07", (uint)value);
            }
        }

        /// <summary>
        /// Configuration fields live in group 3, with the same read-through and buffered-write
        /// behaviour as the other writable groups.
        /// </summary>
        public TypeConfiguration ConfigurationC00
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c00");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c00", (uint)value);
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
                __SetValueUInt(3, "value__configuration_c01", (uint)value);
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
                __SetValueUInt(3, "value__configuration_c02", (uint)value);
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
                __SetValueUInt(3, "value__configuration_c03", (uint)value);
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
                __SetValueUInt(3, "value__configuration_c04", (uint)value);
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
                __SetValueUInt(3, "value__configuration_c05", (uint)value);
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
                __SetValueUInt(3, "value__configuration_c06", (uint)value);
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
                __SetValueUInt(3, "value__configuration_c07", (uint)value);
            }
        }

        /// <summary>
        /// Builds the transmit and receive messages for slot idx from the value group that
        /// value_groups matches for id. Every slot must be filled before any property is used, or
        /// the getters and setters index a null entry.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_groups_idx = value_groups.FindIndexById(id);
            // A -1 index means the loaded register file has no group matching the id this class
            // expects, so construction fails here instead of on a later property access.
            if(value_groups_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_idx]);

            // When process_call is set, reads reuse the transmit message object, so the read
            // transfer and the write buffer share the same data.
            if(process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_idx]);
            }
        }

        private void __Init()
        {
            // Resolved from the file bound to m_i2c_addr in the constructor's map.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            // Sized to match the four message slots so that Flush can walk the flags by the same
            // index.
            m_tx_flush_needed = new bool[4];
            // Each call passes the id of one field to select its group; the slot numbers used here
            // are the first arguments every property passes to __GetValueUInt or __SetValueUInt.
            __InitMsgs(value_groups, 0, "value__input_i00", false);
            __InitMsgs(value_groups, 1, "value__output_o00", false);
            __InitMsgs(value_groups, 2, "value__polarity_inversion_p00", false);
            __InitMsgs(value_groups, 3, "value__configuration_c00", false);
            // Loads default data into every transmit buffer, so fields not yet set by a property
            // carry those defaults whenever their group is first sent.
            foreach(DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Either sends the whole transmit message of group idx now, or records that the group has
        /// an unsent change for Flush to pick up.
        /// </summary>
        private void __TransferDataTx(int idx)
        {            
            if(m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated writes to the same group only keep this flag set; the buffer keeps the
                // latest value of each field and is sent once.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Always reads from the device before extracting the field, so there is no cached value,
        /// and a transfer failure propagates to the property getter.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Updates the buffer before deciding whether to send, so a deferred write is never lost
        /// even when nothing goes on the bus yet.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends only groups with a pending change, in slot order 0 to 3, and clears each flag only
        /// after its transfer returns. If a transfer throws, that group and any later ones stay
        /// marked, so a later Flush retries them.
        /// </summary>
        public void Flush()
        {
            for(int i=0; i < m_tx_flush_needed.Length; i++)
            {
                if(m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        private bool m_tx_auto_flush;
        /// <summary>
        /// Flags stay all false while auto-flush is on, because __TransferDataTx only sets them
        /// when it is off.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Turning auto-flush on first pushes out every queued group via Flush. Turning it off just
        /// starts queueing, and nothing is sent until Flush is called or auto-flush is enabled
        /// again.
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
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

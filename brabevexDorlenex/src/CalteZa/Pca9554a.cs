/*
 * Exposes one I2C port-expander's registers as typed properties: inputs, outputs, polarity
 * inversion and pin configuration, each backed by a bus message built from a DORLENEX register
 * map. Four field groups, at slots 0 to 3, each own a transmit message and a separate receive
 * message, set up once by __Init from the constructor. Every property read triggers a bus read of
 * its whole group and returns one field. Every property write updates the cached transmit message
 * and either sends it at once or, when AutoFlush is off, marks the group so Flush sends it later.
 */
using System;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// Each instance holds its own map and master, so two objects at different addresses share no
    /// cached register state.
    /// </summary>
    public class Pca9554a
    {
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit caches, one per group, indexed by the slot numbers the properties pass; they
        /// keep every field last written through this object, so a send carries all of a group's
        /// fields together.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so a slot can hold either a receive message or, for a
        /// process call, the same object as the transmit slot.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending-send flags, one per transmit slot; only set while AutoFlush is false and cleared
        /// by Flush.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The map searches only dorlenex_directory and binds "pca9554a.dorlenex" to i2c_addr
        /// before the master is built from it, since __Init asks the master for that address's
        /// value groups.
        /// </summary>
        public Pca9554a(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9554a.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        public enum TypePolarity : byte
        {
            Normal = 0,
            Inverted = 1
        }

        /// <summary>
        /// Enum values are the raw field values, so the setters' byte casts write 0 or 1 directly
        /// into the register field.
        /// </summary>
        public enum TypeConfiguration : byte
        {
            Output = 0,
            Input = 1
        }

        public enum TypeLevel : byte
        {
            Low = 0,
            High = 1
        }

        /// <summary>
        /// Each input read is its own bus transfer of the whole input group; reading InputI00 to
        /// InputI07 one after another makes eight reads, and the bits may come from different
        /// moments.
        /// </summary>
        public TypeLevel InputI00
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i00");}
        }

        public TypeLevel InputI01
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i01");}
        }

        public TypeLevel InputI02
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i02");}
        }

        public TypeLevel InputI03
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i03");}
        }

        public TypeLevel InputI04
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i04");}
        }

        public TypeLevel InputI05
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i05");}
        }

        public TypeLevel InputI06
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i06");}
        }

        public TypeLevel InputI07
        {
            get { return (TypeLevel) __GetValueUInt(0,"value__input_i07");}
        }

        /// <summary>
        /// Setting one output bit sends the whole output byte from the tx cache, which holds DORLENEX
        /// defaults for bits not yet set, not bits read from the device; reading a property does
        /// not update that cache.
        /// </summary>
        public TypeLevel OutputO00
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o00");}
            set { __SetValueUInt(1,"value__output_o00", (byte)value);}
        }

        public TypeLevel OutputO01
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o01");}
            set { __SetValueUInt(1,"value__output_o01", (byte)value);}
        }

        public TypeLevel OutputO02
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o02");}
            set { __SetValueUInt(1,"value__output_o02", (byte)value);}
        }

        public TypeLevel OutputO03
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o03");}
            set { __SetValueUInt(1,"value__output_o03", (byte)value);}
        }

        public TypeLevel OutputO04
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o04");}
            set { __SetValueUInt(1,"value__output_o04", (byte)value);}
        }

        public TypeLevel OutputO05
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o05");}
            set { __SetValueUInt(1,"value__output_o05", (byte)value);}
        }

        public TypeLevel OutputO06
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o06");}
            set { __SetValueUInt(1,"value__output_o06", (byte)value);}
        }

        public TypeLevel OutputO07
        {
            get { return (TypeLevel) __GetValueUInt(1,"value__output_o07");}
            set { __SetValueUInt(1,"value__output_o07", (byte)value);}
        }

        /// <summary>
        /// Polarity, configuration and output properties all follow the same pattern, differing
        /// only in slot number and field id; a new property must use the slot whose group contains
        /// its field.
        /// </summary>
        public TypePolarity PolarityInversionP00
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p00");}
            set { __SetValueUInt(2,"value__polarity_inversion_p00", (byte)value);}
        }

        public TypePolarity PolarityInversionP01
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p01");}
            set { __SetValueUInt(2,"value__polarity_inversion_p01", (byte)value);}
        }

        public TypePolarity PolarityInversionP02
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p02");}
            set { __SetValueUInt(2,"value__polarity_inversion_p02", (byte)value);}
        }

        public TypePolarity PolarityInversionP03
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p03");}
            set { __SetValueUInt(2,"value__polarity_inversion_p03", (byte)value);}
        }

        public TypePolarity PolarityInversionP04
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p04");}
            set { __SetValueUInt(2,"value__polarity_inversion_p04", (byte)value);}
        }

        public TypePolarity PolarityInversionP05
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p05");}
            set { __SetValueUInt(2,"value__polarity_inversion_p05", (byte)value);}
        }

        public TypePolarity PolarityInversionP06
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p06");}
            set { __SetValueUInt(2,"value__polarity_inversion_p06", (byte)value);}
        }

        public TypePolarity PolarityInversionP07
        {
            get { return (TypePolarity) __GetValueUInt(2,"value__polarity_inversion_p07");}
            set { __SetValueUInt(2,"value__polarity_inversion_p07", (byte)value);}
        }

        public TypeConfiguration ConfigurationC00
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c00");}
            set { __SetValueUInt(3,"value__configuration_c00", (byte)value);}
        }

        public TypeConfiguration ConfigurationC01
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c01");}
            set { __SetValueUInt(3,"value__configuration_c01", (byte)value);}
        }

        public TypeConfiguration ConfigurationC02
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c02");}
            set { __SetValueUInt(3,"value__configuration_c02", (byte)value);}
        }

        public TypeConfiguration ConfigurationC03
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c03");}
            set { __SetValueUInt(3,"value__configuration_c03", (byte)value);}
        }

        public TypeConfiguration ConfigurationC04
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c04");}
            set { __SetValueUInt(3,"value__configuration_c04", (byte)value);}
        }

        public TypeConfiguration ConfigurationC05
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c05");}
            set { __SetValueUInt(3,"value__configuration_c05", (byte)value);}
        }

        public TypeConfiguration ConfigurationC06
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c06");}
            set { __SetValueUInt(3,"value__configuration_c06", (byte)value);}
        }

        public TypeConfiguration ConfigurationC07
        {
            get { return (TypeConfiguration) __GetValueUInt(3,"value__configuration_c07");}
            set { __SetValueUInt(3,"value__configuration_c07", (byte)value);}
        }

        /// <summary>
        /// Looks up a group by the id of one of its fields and fills slot idx in both message
        /// arrays; the field id only has to identify the group.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
            int idx, string id, bool process_call)
        {
            int idx_value_group = value_groups.FindIndexById(id);
            if (idx_value_group == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr,
                value_groups[idx_value_group]);
            // Every call in __Init passes false, so reads go through a separate receive message
            // and never see unsent writes held in the transmit cache.
            if (! process_call) // do not allocate an other object in case if process call
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr,
                    value_groups[idx_value_group]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups =
                m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Array length must match the number of __InitMsgs calls below, because the foreach
            // that follows assumes every transmit slot is filled.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[4];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];
            // Slot numbers here must match the indexes the properties use: 0 inputs, 1 outputs, 2
            // polarity, 3 configuration.
            __InitMsgs(value_groups,0,"value__input_i00",false);
            __InitMsgs(value_groups,1,"value__output_o00",false);
            __InitMsgs(value_groups,2,"value__polarity_inversion_p00",false);
            __InitMsgs(value_groups,3,"value__configuration_c00",false);
            // Runs only after all four slots exist; each transmit cache starts from the file's
            // defaults, not from what the device holds.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        /// <summary>
        /// With AutoFlush off, repeated writes to one group only raise its flag, so they go out
        /// later as one transfer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if(m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// The cast to an enum in the callers is unchecked, so a field value other than 0 or 1 from
        /// a mismatched DORLENEX file yields an undefined enum value instead of an error.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            // Reads ignore AutoFlush and pending flags: with AutoFlush off, setting OutputO02 to
            // High and then reading it returns the device's current bit until Flush is called.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The value overwrites only the named field of the cached message; other fields keep
            // their defaults or their last written values.
            m_msgs_tx[idx].set_DataAsUInt(id,value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each flagged group once, in slot order; if AutoFlush is false and OutputO00 and
        /// OutputO05 were set, only slot 1 is flagged and one transfer carries both bits.
        /// </summary>
        public void Flush()
        {
            for (int idx=0;idx < m_tx_flush_needed.Length;++idx)
            {
                if(m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // The flag is cleared only after the transfer returns, so if TransferData
                    // throws, that slot and every later slot stay pending for the next Flush.
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        public bool AutoFlush
        {
            set
            {
                // Turning AutoFlush on sends anything pending right away; turning it off sends
                // nothing and only changes how later writes behave.
                m_tx_auto_flush = value;
                if(m_tx_auto_flush)
                    Flush();
            }
            get { return m_tx_auto_flush;}
        }
    }
}

using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Each of the eight value groups gets its own message slot; a slot holds the whole register,
    /// and the properties for single pins read or set one field of it. Port 0 and port 1 share this
    /// layout, so indices 0 to 7 always map as input, output, polarity and configuration, port 0
    /// before port 1.
    /// </summary>
    public class Pca9539
    {
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit messages are kept between calls and hold the last value written to every field.
        /// Setting one pin therefore writes the cached bits of the other seven pins in that
        /// register as well, and does not read the chip first.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so that a slot can hold either a separate receive
        /// message or the transmit message itself, as chosen in __InitMsgs.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// One flag per message slot. A flag is set only while AutoFlush is false and a write to
        /// that slot is still waiting; Flush clears it once the write has gone out.
        /// </summary>
        private Boolean[] m_tx_flush_needed;

        /// <summary>
        /// A class to access a OBSARIA Semiconductors PCA9539 using an DORLENEX file.
        /// </summary>
        /// <param name="board">A configured and open board object.</param>
        /// <param name="i2c_addr">The 7 or 10 bit address of the slave.</param>
        /// <param name="dorlenex_directory">The directory in which the DORLENEX file resides.</param>
        /// <exception cref="Exception">The given DORLENEX file does not contain the excepted value group id's.</exception>
        public Pca9539(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            // The map is owned by this instance and binds only this address to the chip's DORLENEX
            // file. Two instances at the same address each keep their own transmit cache.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9539.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Writes go out at once by default. Buffering starts only when AutoFlush is set to
            // false.
            m_tx_auto_flush = true;
            // This must run after m_i2c_addr is assigned, because __Init looks up the value groups
            // by that address.
            __Init();
        }

        #region PROPERTIES
        /// <summary>
        /// Gets the state of the IO port 0_7.
        /// </summary>
        public byte InputPortIO07
        {
            get
            {
                // Every getter makes a fresh bus read of the whole register and then takes one
                // field from it. Reading eight pins one after another costs eight transfers, and
                // those reads are not a single snapshot.
                return (byte)__GetValueUInt(0, "value__input_port_io0_7");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 0_6.
        /// </summary>
        public byte InputPortIO06
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_io0_6");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 0_5.
        /// </summary>
        public byte InputPortIO05
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_io0_5");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 0_4.
        /// </summary>
        public byte InputPortIO04
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_io0_4");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 0_3.
        /// </summary>
        public byte InputPortIO03
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_io0_3");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 0_2.
        /// </summary>
        public byte InputPortIO02
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_io0_2");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 0_1.
        /// </summary>
        public byte InputPortIO01
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_io0_1");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 0_0.
        /// </summary>
        public byte InputPortIO00
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_io0_0");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_7.
        /// </summary>
        public byte InputPortIO17
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_7");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_6.
        /// </summary>
        public byte InputPortIO16
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_6");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_5.
        /// </summary>
        public byte InputPortIO15
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_5");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_4.
        /// </summary>
        public byte InputPortIO14
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_4");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_3.
        /// </summary>
        public byte InputPortIO13
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_3");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_2.
        /// </summary>
        public byte InputPortIO12
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_2");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_1.
        /// </summary>
        public byte InputPortIO11
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_1");
            }
        }

        /// <summary>
        /// Gets the state of the IO port 1_0.
        /// </summary>
        public byte InputPortIO10
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_io1_0");
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_7.
        /// </summary>
        public byte OutputPortIO07
        {
            get
            {
                // This reads the register back from the chip, not from the transmit cache. While
                // AutoFlush is false, a value that has been set but not flushed is not seen here
                // yet.
                return (byte)__GetValueUInt(2, "value__output_port_io0_7");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_7", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_6.
        /// </summary>
        public byte OutputPortIO06
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_io0_6");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_6", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_5.
        /// </summary>
        public byte OutputPortIO05
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_io0_5");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_5", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_4.
        /// </summary>
        public byte OutputPortIO04
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_io0_4");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_4", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_3.
        /// </summary>
        public byte OutputPortIO03
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_io0_3");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_3", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_2.
        /// </summary>
        public byte OutputPortIO02
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_io0_2");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_2", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_1.
        /// </summary>
        public byte OutputPortIO01
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_io0_1");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_1", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 0_0.
        /// </summary>
        public byte OutputPortIO00
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_io0_0");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_io0_0", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_7.
        /// </summary>
        public byte OutputPortIO17
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_7");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_7", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_6.
        /// </summary>
        public byte OutputPortIO16
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_6");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_6", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_5.
        /// </summary>
        public byte OutputPortIO15
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_5");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_5", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_4.
        /// </summary>
        public byte OutputPortIO14
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_4");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_4", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_3.
        /// </summary>
        public byte OutputPortIO13
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_3");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_3", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_2.
        /// </summary>
        public byte OutputPortIO12
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_2");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_2", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_1.
        /// </summary>
        public byte OutputPortIO11
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_1");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_1", value);
            }
        }

        /// <summary>
        /// Gets or sets the state of the IO port 1_0.
        /// </summary>
        public byte OutputPortIO10
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_io1_0");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_io1_0", value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_7.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO07
        {
            get
            {
                // The field is cast through byte into the enum. A value the DORLENEX field returns
                // outside 0 or 1 still becomes an enum value with no name.
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_7"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_7", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_6.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO06
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_6"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_6", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_5.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO05
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_5"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_5", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_4.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO04
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_4"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_4", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_3.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO03
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_3"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_3", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_2.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO02
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_2"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_2", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_1.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO01
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_1"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_1", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 0_0.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO00
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(4, "value__polarity_inversion_io0_0"));
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_io0_0", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_7.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO17
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_7"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_7", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_6.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO16
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_6"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_6", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_5.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO15
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_5"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_5", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_4.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO14
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_4"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_4", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_3.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO13
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_3"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_3", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_2.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO12
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_2"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_2", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_1.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO11
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_1"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_1", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the polarity of the IO port 1_0.
        /// </summary>
        public TypePolarityInversion PolarityInversionIO10
        {
            get
            {
                return (TypePolarityInversion)((byte)__GetValueUInt(5, "value__polarity_inversion_io1_0"));
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_io1_0", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_7.
        /// </summary>
        public TypeConfiguration ConfigurationIO07
        {
            get
            {
                // The configuration enum sets Output to 0 and Input to 1, so setting Output here
                // turns the pin into a driven output.
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_7"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_7", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_6.
        /// </summary>
        public TypeConfiguration ConfigurationIO06
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_6"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_6", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_5.
        /// </summary>
        public TypeConfiguration ConfigurationIO05
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_5"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_5", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_4.
        /// </summary>
        public TypeConfiguration ConfigurationIO04
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_4"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_4", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_3.
        /// </summary>
        public TypeConfiguration ConfigurationIO03
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_3"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_3", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_2.
        /// </summary>
        public TypeConfiguration ConfigurationIO02
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_2"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_2", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_1.
        /// </summary>
        public TypeConfiguration ConfigurationIO01
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_1"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_1", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 0_0.
        /// </summary>
        public TypeConfiguration ConfigurationIO00
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(6, "value__configuration_io0_0"));
            }
            set
            {
                __SetValueUInt(6, "value__configuration_io0_0", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_7.
        /// </summary>
        public TypeConfiguration ConfigurationIO17
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_7"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_7", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_6.
        /// </summary>
        public TypeConfiguration ConfigurationIO16
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_6"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_6", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_5.
        /// </summary>
        public TypeConfiguration ConfigurationIO15
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_5"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_5", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_4.
        /// </summary>
        public TypeConfiguration ConfigurationIO14
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_4"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_4", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_3.
        /// </summary>
        public TypeConfiguration ConfigurationIO13
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_3"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_3", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_2.
        /// </summary>
        public TypeConfiguration ConfigurationIO12
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_2"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_2", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_1.
        /// </summary>
        public TypeConfiguration ConfigurationIO11
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_1"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_1", (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the IO port 1_0.
        /// </summary>
        public TypeConfiguration ConfigurationIO10
        {
            get
            {
                return (TypeConfiguration)((byte)__GetValueUInt(7, "value__configuration_io1_0"));
            }
            set
            {
                __SetValueUInt(7, "value__configuration_io1_0", (uint)value);
            }
        }

        /// <summary>
        /// Enumerated values for 'Configuration'.
        /// </summary>
        public enum TypeConfiguration : byte
        {
        /// <summary>
        /// Output bit
        /// </summary>
        Output = 0,
        /// <summary>
        /// Input bit
        /// </summary>
        Input = 1,
        }

        /// <summary>
        /// Enumerated values for 'PolarityInversion'.
        /// </summary>
        public enum TypePolarityInversion : byte
        {
        /// <summary>
        /// Port retains polarity of Input register bit
        /// </summary>
        Retained = 0,
        /// <summary>
        /// Port inverts polarity of Input register bit
        /// </summary>
        Inverted = 1,
        }

        #endregion
        #region PRIVATE_HELPER_METHODS
        /// <exception cref="Exception">The given DORLENEX file does not contain the excepted value group id's.</exception>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call)
        {
            int id_idx;
            id_idx = value_groups.FindIndexById(id);
            if (id_idx == -1)
            {
                // The message says "an other version", but this is thrown whenever a required
                // group id is missing from the DORLENEX file. If it is thrown partway through, the
                // message arrays are left only partly filled.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[id_idx]);
            // When process_call is true, reading and writing go through one message object, so a
            // read overwrites the cached transmit data. Every call in this file passes false.
            if (process_call == false)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[id_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <exception cref="Exception">The given DORLENEX file does not contain the excepted value group id's.</exception>
        private void __Init()
        {
            DorlenexMaster.ValueGroups vgs;

            vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // There are eight slots: input, output, polarity and configuration, each for port 0
            // and port 1. Any new __InitMsgs index must stay below this size, and the three arrays
            // must stay the same length.
            m_msgs_tx = new DorlenexMasterMessageTx[8];
            m_msgs_rx = new DorlenexMasterMessage[8];
            m_tx_flush_needed = new Boolean[8];

            // Each group is found by the id of its io_7 field, and the other fields of that
            // register are reached through the same message.
            __InitMsgs(vgs, 0, "value__input_port_io0_7", false);
            __InitMsgs(vgs, 1, "value__input_port_io1_7", false);
            __InitMsgs(vgs, 2, "value__output_port_io0_7", false);
            __InitMsgs(vgs, 3, "value__output_port_io1_7", false);
            __InitMsgs(vgs, 4, "value__polarity_inversion_io0_7", false);
            __InitMsgs(vgs, 5, "value__polarity_inversion_io1_7", false);
            __InitMsgs(vgs, 6, "value__configuration_io0_7", false);
            __InitMsgs(vgs, 7, "value__configuration_io1_7", false);

            // This seeds every transmit cache with the DORLENEX default data, and nothing is sent at
            // this point. The first write to a register then sends these defaults for all the pins
            // not being changed, not the chip's current state. Even the input-port slots, which
            // are never written, are seeded.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // The register is only marked as pending. Later writes to the same slot merge into
                // that one cached message, so a flush sends only the last state.
                m_tx_flush_needed[idx] = true;
            }
        }

        private uint __GetValueUInt(int idx, String id)
        {
            // The rx message is refilled from the bus on every call, so the value returned is
            // never older than this call.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, String id, uint value)
        {
            // The field is set in the cached message first, so the transfer that follows carries
            // the new bits together with every earlier cached field.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Flushes (transfers) all data that is in the transmit buffer to the I2C-Bus (has no effect when AutoFlush property is true).
        /// </summary>
        public void Flush()
        {
            int i;

            // Pending slots are sent in index order, so output registers go out before
            // configuration registers. Changing that order changes which pin states appear first
            // when pins switch to outputs.
            for (i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    // The flag is cleared only after the transfer returns. If TransferData throws,
                    // this slot and the ones after it stay pending for the next Flush.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the auto-flushing flag.  The methods which are used automatically transfer the data after process the change.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Turning auto-flush back on sends any pending writes at once. Setting it to false
                // sends nothing.
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }
        #endregion
    }
}

/*
 * Gives typed, per-pin access to the registers of a two-port I/O expander at one I2C address,
 * using 23 message slots built from a description file. The constructor points a DorlenexMap at
 * the given directory and file, wraps it in a DorlenexMaster, and __Init creates one transmit
 * message and one receive message per register group. Construction fails if any group id is
 * missing from the file. Every getter runs a receive transfer on its slot and then takes one named
 * field from it. Every setter writes one field into the slot's transmit message and then either
 * sends that whole message at once or, when AutoFlush is off, marks the slot so that Flush sends
 * it later. Transmit and receive messages are separate objects, so values read from the chip never
 * flow into what the setters send.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Each public property is tied to one field id and a fixed slot index. The index selects the
    /// message pair in m_msgs_tx and m_msgs_rx, and several properties share one slot. For example,
    /// OutputPortO03 and OutputPortO05 both use slot 2. With AutoFlush off, setting both and then
    /// calling Flush sends slot 2 once, carrying both new values.
    /// </summary>
    public class Pcal9539a
    {
        /// <summary>
        /// Maps the chip's address to the "pcal9539a.dorlenex" description file. Every slot's field ids
        /// must exist in that file.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Makes every TransferData call in this class. It is built over m_dorlenex_map in the
        /// constructor, so the map's directory and file binding must be in place before this object
        /// is created.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Used to fetch the value groups in __Init and to address every transmit and receive
        /// message built from them, so all 23 slots target this one device.
        /// </summary>
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Holds one transmit message per slot, indexed 0 to 22 as laid out in __Init. Only setters
        /// and SetDefaultData change these messages, and their contents persist between calls. A
        /// slot's untouched fields therefore keep their defaults, or the values last set through
        /// this class.
        /// </summary>
        private DorlenexMasterMessageTx[]  m_msgs_tx;
        /// <summary>
        /// Holds one receive message per slot, with the same indexes as m_msgs_tx. It is typed as
        /// the base message class so that an entry could hold either kind of message. __Init always
        /// passes false, so every slot here gets its own receive message.
        /// </summary>
        private DorlenexMasterMessage[]    m_msgs_rx;
        /// <summary>
        /// When true, each setter sends its slot immediately. When false, setters only mark
        /// m_tx_flush_needed and wait for Flush. The constructor sets it to true before __Init
        /// runs.
        /// </summary>
        private bool                  m_tx_auto_flush;
        /// <summary>
        /// Holds one pending flag per slot and has the same length, 23, as m_msgs_tx. Setters set a
        /// flag while auto flush is off. Flush clears each flag after its slot has been sent, so a
        /// slot marked many times is still sent only once per Flush.
        /// </summary>
        private bool[]                m_tx_flush_needed;

        /// <summary>
        /// Per-pin direction values as stored in the configuration fields: Output is written as 0
        /// and Input as 1. Casting a field value other than 0 or 1 back to this enum still succeeds
        /// in C#, but it gives an unnamed value.
        /// </summary>
        public enum TypeConfiguration : byte
        {
            Output = 0,
            Input  = 1,
        }

        /// <summary>
        /// Values for the input latch fields, stored as 0 for NotLatched and 1 for Latched. They
        /// are written through slots 12 and 13.
        /// </summary>
        public enum TypeInputLatch : byte
        {
            NotLatched = 0,
            Latched    = 1,
        }

        /// <summary>
        /// The values run opposite to a plain on/off flag: Enabled is stored as 0 and Disabled as
        /// 1. Writing InterruptMaskM03 = Disabled therefore puts 1 into that field of slot 18.
        /// </summary>
        public enum TypeInterruptMask : byte
        {
            Enabled  = 0,
            Disabled = 1,
        }

        /// <summary>
        /// Used only by getters, because the interrupt status properties in slots 20 and 21 have no
        /// setters. A field value of 1 maps to Source and 0 to NotSource.
        /// </summary>
        public enum TypeInterruptStatus : byte
        {
            NotSource = 0,
            Source    = 1,
        }

        /// <summary>
        /// Four named levels stored as 0 to 3, in rising order of the number in each name:
        /// Value_025x is 0, Value_05x is 1, Value_075x is 2 and Value_10x is 3. This is the only
        /// enum here with more than two values.
        /// </summary>
        public enum TypeOutputDriveStrength : byte
        {
            Value_025x = 0,
            Value_05x  = 1,
            Value_075x = 2,
            Value_10x  = 3,
        }

        /// <summary>
        /// Used only by the two per-port properties ODEN0 and ODEN1, not by per-pin ones. PushPull
        /// is stored as 0 and OpenDrain as 1.
        /// </summary>
        public enum TypeOutputPortConfiguration : byte
        {
            PushPull  = 0,
            OpenDrain = 1,
        }

        /// <summary>
        /// Values for the polarity inversion fields, stored as 0 for NotInverted and 1 for
        /// Inverted. They are used with slots 4 and 5.
        /// </summary>
        public enum TypePolarityInversion : byte
        {
            NotInverted = 0,
            Inverted    = 1,
        }

        /// <summary>
        /// Values for the pull-up/pull-down enable fields, stored as 0 for Disabled and 1 for
        /// Enabled. The enable lives in slots 14 and 15, separate from the direction choice in
        /// TypePullUpPullDownSelection.
        /// </summary>
        public enum TypePullUpPullDownEnable : byte
        {
            Disabled = 0,
            Enabled  = 1,
        }

        /// <summary>
        /// Values for the pull direction fields, stored as 0 for pull-down and 1 for pull-up. They
        /// are written to slots 16 and 17, so enabling a pull and choosing its direction for one
        /// pin means two writes to two different slots.
        /// </summary>
        public enum TypePullUpPullDownSelection : byte
        {
            Value_100KΩPullDown = 0,
            Value_100KΩPullUp   = 1,
        }

        /// <summary>
        /// The order of steps matters. The directory must be added and the file bound to the
        /// address before the master is built. m_i2c_addr must be stored before __Init, because
        /// __Init uses it to fetch value groups and to address every message. If __Init throws, for
        /// example on a missing group id, no instance is created.
        /// </summary>
        public Pcal9539a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds this address to the description file inside this instance's own map. Two
            // instances at different addresses therefore each use a separate map and a separate
            // master.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcal9539a.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // Set before __Init runs. __Init itself calls no setter, so this value first matters
            // on the first property write after construction.
            m_tx_auto_flush = true;

            __Init();
        }

        /// <summary>
        /// Read-only. Each read runs a receive transfer on slot 0 and then takes one field. Reading
        /// all eight port 0 pins one after another therefore transfers slot 0 eight times, and each
        /// value reflects its own transfer.
        /// </summary>
        public byte InputPortI07
        {
            get
            {
                // The uint from __GetValueUInt is narrowed to byte, which keeps only its low 8
                // bits. A field value of 1 comes back as 1.
                return (byte)__GetValueUInt(0, "value__input_port_i07");
            }
        }

        public byte InputPortI06
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_i06");
            }
        }

        public byte InputPortI05
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_i05");
            }
        }

        public byte InputPortI04
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_i04");
            }
        }

        public byte InputPortI03
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_i03");
            }
        }

        public byte InputPortI02
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_i02");
            }
        }

        public byte InputPortI01
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_i01");
            }
        }

        /// <summary>
        /// Uses the same slot 0 as InputPortI07, since slot indexes follow the port, not the pin.
        /// Within each port the properties are listed from pin 7 down to pin 0.
        /// </summary>
        public byte InputPortI00
        {
            get
            {
                return (byte)__GetValueUInt(0, "value__input_port_i00");
            }
        }

        /// <summary>
        /// Port 1 inputs use slot 1, which __Init found through the id value__input_port_i17. There
        /// is no setter, because the input port slots are only ever read.
        /// </summary>
        public byte InputPortI17
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i17");
            }
        }

        public byte InputPortI16
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i16");
            }
        }

        public byte InputPortI15
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i15");
            }
        }

        public byte InputPortI14
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i14");
            }
        }

        public byte InputPortI13
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i13");
            }
        }

        public byte InputPortI12
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i12");
            }
        }

        public byte InputPortI11
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i11");
            }
        }

        public byte InputPortI10
        {
            get
            {
                return (byte)__GetValueUInt(1, "value__input_port_i10");
            }
        }

        /// <summary>
        /// The getter reads slot 2 through its receive message. With AutoFlush off, it therefore
        /// does not show a value that has been set but not yet flushed, because pending values sit
        /// only in the transmit message.
        /// </summary>
        public byte OutputPortO07
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o07");
            }

            set
            {
                // Worked example: with AutoFlush on, OutputPortO07 = 1 changes only this field in
                // slot 2's transmit message and then sends the whole message. O00 to O06 go out
                // with whatever that message last held, which is either the defaults from __Init
                // or earlier sets, never values read back from the chip.
                __SetValueUInt(2, "value__output_port_o07", value);
            }
        }

        public byte OutputPortO06
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o06");
            }

            set
            {
                __SetValueUInt(2, "value__output_port_o06", value);
            }
        }

        public byte OutputPortO05
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o05");
            }

            set
            {
                __SetValueUInt(2, "value__output_port_o05", value);
            }
        }

        public byte OutputPortO04
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o04");
            }

            set
            {
                __SetValueUInt(2, "value__output_port_o04", value);
            }
        }

        public byte OutputPortO03
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o03");
            }

            set
            {
                __SetValueUInt(2, "value__output_port_o03", value);
            }
        }

        public byte OutputPortO02
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o02");
            }

            set
            {
                __SetValueUInt(2, "value__output_port_o02", value);
            }
        }

        public byte OutputPortO01
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o01");
            }

            set
            {
                __SetValueUInt(2, "value__output_port_o01", value);
            }
        }

        /// <summary>
        /// The lowest pin of port 0 shares slot 2 with O01 to O07. Setting it with AutoFlush off
        /// marks slot 2, and one Flush sends all pending port 0 output changes together.
        /// </summary>
        public byte OutputPortO00
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__output_port_o00");
            }

            set
            {
                __SetValueUInt(2, "value__output_port_o00", value);
            }
        }

        /// <summary>
        /// Port 1 outputs use slot 3, found through value__output_port_o17. They are transferred
        /// separately from slot 2, so port 0 and port 1 output changes always go out as two
        /// separate sends.
        /// </summary>
        public byte OutputPortO17
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o17");
            }

            set
            {
                // With AutoFlush off, setting O17 and then O10 marks slot 3 twice. Flush still
                // sends it once, carrying both values.
                __SetValueUInt(3, "value__output_port_o17", value);
            }
        }

        public byte OutputPortO16
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o16");
            }

            set
            {
                __SetValueUInt(3, "value__output_port_o16", value);
            }
        }

        public byte OutputPortO15
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o15");
            }

            set
            {
                __SetValueUInt(3, "value__output_port_o15", value);
            }
        }

        public byte OutputPortO14
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o14");
            }

            set
            {
                __SetValueUInt(3, "value__output_port_o14", value);
            }
        }

        public byte OutputPortO13
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o13");
            }

            set
            {
                __SetValueUInt(3, "value__output_port_o13", value);
            }
        }

        public byte OutputPortO12
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o12");
            }

            set
            {
                __SetValueUInt(3, "value__output_port_o12", value);
            }
        }

        public byte OutputPortO11
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o11");
            }

            set
            {
                __SetValueUInt(3, "value__output_port_o11", value);
            }
        }

        public byte OutputPortO10
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__output_port_o10");
            }

            set
            {
                __SetValueUInt(3, "value__output_port_o10", value);
            }
        }

        /// <summary>
        /// The setter converts the enum to byte and then widens it to uint. The getter casts the
        /// uint straight back. Slot 4 holds N00 to N07.
        /// </summary>
        public TypePolarityInversion PolarityInversionN07
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n07");
            }

            set
            {
                // Writing Inverted puts 1 into this field of slot 4's transmit message and leaves
                // N00 to N06 at their staged values.
                __SetValueUInt(4, "value__polarity_inversion_n07", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN06
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n06");
            }

            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n06", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN05
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n05");
            }

            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n05", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN04
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n04");
            }

            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n04", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN03
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n03");
            }

            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n03", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN02
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n02");
            }

            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n02", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN01
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n01");
            }

            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n01", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN00
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(4, "value__polarity_inversion_n00");
            }

            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n00", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 polarity uses slot 5, found through value__polarity_inversion_n17. It is sent
        /// independently of slot 4.
        /// </summary>
        public TypePolarityInversion PolarityInversionN17
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n17");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n17", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN16
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n16");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n16", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN15
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n15");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n15", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN14
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n14");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n14", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN13
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n13");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n13", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN12
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n12");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n12", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN11
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n11");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n11", (byte)value);
            }
        }

        public TypePolarityInversion PolarityInversionN10
        {
            get
            {
                return (TypePolarityInversion)__GetValueUInt(5, "value__polarity_inversion_n10");
            }

            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n10", (byte)value);
            }
        }

        /// <summary>
        /// Direction for port 0 pins lives in slot 6. With AutoFlush off, Flush sends slots in
        /// index order, so a pending slot 2 output value goes out before a pending slot 6 direction
        /// change.
        /// </summary>
        public TypeConfiguration ConfigurationC07
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c07");
            }

            set
            {
                // Writing Output stores 0 and Input stores 1. The other seven port 0 direction
                // fields go out in the same send with their staged values.
                __SetValueUInt(6, "value__configuration_c07", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC06
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c06");
            }

            set
            {
                __SetValueUInt(6, "value__configuration_c06", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC05
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c05");
            }

            set
            {
                __SetValueUInt(6, "value__configuration_c05", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC04
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c04");
            }

            set
            {
                __SetValueUInt(6, "value__configuration_c04", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC03
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c03");
            }

            set
            {
                __SetValueUInt(6, "value__configuration_c03", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC02
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c02");
            }

            set
            {
                __SetValueUInt(6, "value__configuration_c02", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC01
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c01");
            }

            set
            {
                __SetValueUInt(6, "value__configuration_c01", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC00
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c00");
            }

            set
            {
                __SetValueUInt(6, "value__configuration_c00", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 direction uses slot 7, found through value__configuration_c17. It is flushed
        /// after port 1 output slot 3 when both are pending.
        /// </summary>
        public TypeConfiguration ConfigurationC17
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c17");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c17", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC16
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c16");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c16", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC15
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c15");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c15", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC14
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c14");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c14", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC13
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c13");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c13", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC12
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c12");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c12", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC11
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c11");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c11", (byte)value);
            }
        }

        public TypeConfiguration ConfigurationC10
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c10");
            }

            set
            {
                __SetValueUInt(7, "value__configuration_c10", (byte)value);
            }
        }

        /// <summary>
        /// Drive strength spans four slots of four pins each: slot 8 holds CC00–CC03, slot 9
        /// CC04–CC07, slot 10 CC10–CC13 and slot 11 CC14–CC17. Slot 8 was found through
        /// value__output_drive_strength_cc03, the id this first property uses.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC03
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc03");
            }

            set
            {
                // The setter accepts any enum value from 0 to 3. Setting Value_075x stores 2 in
                // this field of slot 8 only, leaving the other three pins of slot 8 at their
                // staged values.
                __SetValueUInt(8, "value__output_drive_strength_cc03", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC02
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc02");
            }

            set
            {
                __SetValueUInt(8, "value__output_drive_strength_cc02", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC01
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc01");
            }

            set
            {
                __SetValueUInt(8, "value__output_drive_strength_cc01", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC00
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(8, "value__output_drive_strength_cc00");
            }

            set
            {
                __SetValueUInt(8, "value__output_drive_strength_cc00", (byte)value);
            }
        }

        /// <summary>
        /// Pins 4 to 7 of port 0 use slot 9, not slot 8. Setting CC07 and CC03 therefore marks two
        /// slots and leads to two sends.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC07
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc07");
            }

            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc07", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC06
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc06");
            }

            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc06", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC05
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc05");
            }

            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc05", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC04
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(9, "value__output_drive_strength_cc04");
            }

            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc04", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 pins 0 to 3 use slot 10, found through value__output_drive_strength_cc13.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC13
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc13");
            }

            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc13", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC12
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc12");
            }

            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc12", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC11
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc11");
            }

            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc11", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC10
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(10, "value__output_drive_strength_cc10");
            }

            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc10", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 pins 4 to 7 use slot 11, found through value__output_drive_strength_cc17. It is
        /// the last of the four drive strength slots.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC17
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc17");
            }

            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc17", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC16
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc16");
            }

            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc16", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC15
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc15");
            }

            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc15", (byte)value);
            }
        }

        public TypeOutputDriveStrength OutputDriveStrengthCC14
        {
            get
            {
                return (TypeOutputDriveStrength)__GetValueUInt(11, "value__output_drive_strength_cc14");
            }

            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc14", (byte)value);
            }
        }

        /// <summary>
        /// Latch settings for port 0 live in slot 12. Like every getter here, reading one pin's
        /// setting transfers the whole slot.
        /// </summary>
        public TypeInputLatch InputLatchL07
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l07");
            }

            set
            {
                // Writing Latched stores 1 in this field. The other seven latch fields of slot 12
                // go out with their staged values.
                __SetValueUInt(12, "value__input_latch_l07", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL06
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l06");
            }

            set
            {
                __SetValueUInt(12, "value__input_latch_l06", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL05
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l05");
            }

            set
            {
                __SetValueUInt(12, "value__input_latch_l05", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL04
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l04");
            }

            set
            {
                __SetValueUInt(12, "value__input_latch_l04", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL03
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l03");
            }

            set
            {
                __SetValueUInt(12, "value__input_latch_l03", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL02
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l02");
            }

            set
            {
                __SetValueUInt(12, "value__input_latch_l02", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL01
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l01");
            }

            set
            {
                __SetValueUInt(12, "value__input_latch_l01", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL00
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(12, "value__input_latch_l00");
            }

            set
            {
                __SetValueUInt(12, "value__input_latch_l00", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 latch settings use slot 13, found through value__input_latch_l17.
        /// </summary>
        public TypeInputLatch InputLatchL17
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l17");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l17", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL16
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l16");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l16", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL15
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l15");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l15", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL14
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l14");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l14", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL13
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l13");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l13", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL12
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l12");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l12", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL11
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l11");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l11", (byte)value);
            }
        }

        public TypeInputLatch InputLatchL10
        {
            get
            {
                return (TypeInputLatch)__GetValueUInt(13, "value__input_latch_l10");
            }

            set
            {
                __SetValueUInt(13, "value__input_latch_l10", (byte)value);
            }
        }

        /// <summary>
        /// Pull enable for port 0 is in slot 14. The pull direction for the same pins is in slot
        /// 16, so the two are sent separately.
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE07
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe07");
            }

            set
            {
                // Example with AutoFlush off: PE07 = Enabled and PUD07 = Value_100KΩPullUp mark
                // slots 14 and 16. Flush then sends 14 before 16, because it walks indexes in
                // ascending order.
                __SetValueUInt(14, "value__pulluppulldown_enable_pe07", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE06
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe06");
            }

            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe06", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE05
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe05");
            }

            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe05", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE04
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe04");
            }

            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe04", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE03
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe03");
            }

            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe03", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE02
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe02");
            }

            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe02", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE01
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe01");
            }

            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe01", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE00
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(14, "value__pulluppulldown_enable_pe00");
            }

            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe00", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 pull enable uses slot 15, found through value__pulluppulldown_enable_pe17.
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE17
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe17");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe17", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE16
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe16");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe16", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE15
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe15");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe15", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE14
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe14");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe14", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE13
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe13");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe13", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE12
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe12");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe12", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE11
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe11");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe11", (byte)value);
            }
        }

        public TypePullUpPullDownEnable PullUpPullDownEnablePE10
        {
            get
            {
                return (TypePullUpPullDownEnable)__GetValueUInt(15, "value__pulluppulldown_enable_pe10");
            }

            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe10", (byte)value);
            }
        }

        /// <summary>
        /// Pull direction for port 0 is in slot 16. Value_100KΩPullDown is stored as 0 and
        /// Value_100KΩPullUp as 1.
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD07
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud07");
            }

            set
            {
                // Only this field of slot 16's transmit message changes. The send still carries
                // all eight port 0 direction choices.
                __SetValueUInt(16, "value__pulluppulldown_selection_pud07", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD06
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud06");
            }

            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud06", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD05
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud05");
            }

            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud05", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD04
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud04");
            }

            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud04", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD03
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud03");
            }

            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud03", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD02
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud02");
            }

            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud02", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD01
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud01");
            }

            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud01", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD00
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(16, "value__pulluppulldown_selection_pud00");
            }

            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud00", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 pull direction uses slot 17, found through value__pulluppulldown_selection_pud17.
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD17
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud17");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud17", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD16
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud16");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud16", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD15
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud15");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud15", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD14
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud14");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud14", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD13
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud13");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud13", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD12
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud12");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud12", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD11
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud11");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud11", (byte)value);
            }
        }

        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD10
        {
            get
            {
                return (TypePullUpPullDownSelection)__GetValueUInt(17, "value__pulluppulldown_selection_pud10");
            }

            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud10", (byte)value);
            }
        }

        /// <summary>
        /// The interrupt mask for port 0 is in slot 18. Because Enabled is 0, a field that reads
        /// back as 0 means that pin's interrupt is enabled.
        /// </summary>
        public TypeInterruptMask InterruptMaskM07
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m07");
            }

            set
            {
                // Writing Disabled stores 1. Seven other mask fields from slot 18's transmit
                // message are sent with it.
                __SetValueUInt(18, "value__interrupt_mask_m07", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM06
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m06");
            }

            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m06", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM05
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m05");
            }

            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m05", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM04
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m04");
            }

            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m04", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM03
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m03");
            }

            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m03", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM02
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m02");
            }

            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m02", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM01
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m01");
            }

            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m01", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM00
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(18, "value__interrupt_mask_m00");
            }

            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m00", (byte)value);
            }
        }

        /// <summary>
        /// Port 1 interrupt masks use slot 19, found through value__interrupt_mask_m17.
        /// </summary>
        public TypeInterruptMask InterruptMaskM17
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m17");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m17", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM16
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m16");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m16", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM15
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m15");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m15", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM14
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m14");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m14", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM13
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m13");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m13", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM12
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m12");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m12", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM11
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m11");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m11", (byte)value);
            }
        }

        public TypeInterruptMask InterruptMaskM10
        {
            get
            {
                return (TypeInterruptMask)__GetValueUInt(19, "value__interrupt_mask_m10");
            }

            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m10", (byte)value);
            }
        }

        /// <summary>
        /// Read-only status for port 0 from slot 20. Each read transfers slot 20 again, so two
        /// status pins read one after another come from two separate transfers.
        /// </summary>
        public TypeInterruptStatus InterruptStatusS07
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s07");
            }
        }

        public TypeInterruptStatus InterruptStatusS06
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s06");
            }
        }

        public TypeInterruptStatus InterruptStatusS05
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s05");
            }
        }

        public TypeInterruptStatus InterruptStatusS04
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s04");
            }
        }

        public TypeInterruptStatus InterruptStatusS03
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s03");
            }
        }

        public TypeInterruptStatus InterruptStatusS02
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s02");
            }
        }

        public TypeInterruptStatus InterruptStatusS01
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s01");
            }
        }

        public TypeInterruptStatus InterruptStatusS00
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(20, "value__interrupt_status_s00");
            }
        }

        /// <summary>
        /// Port 1 status uses slot 21, found through value__interrupt_status_s17. It has no setter,
        /// and no transmit send is made for this slot in the shown code.
        /// </summary>
        public TypeInterruptStatus InterruptStatusS17
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s17");
            }
        }

        public TypeInterruptStatus InterruptStatusS16
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s16");
            }
        }

        public TypeInterruptStatus InterruptStatusS15
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s15");
            }
        }

        public TypeInterruptStatus InterruptStatusS14
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s14");
            }
        }

        public TypeInterruptStatus InterruptStatusS13
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s13");
            }
        }

        public TypeInterruptStatus InterruptStatusS12
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s12");
            }
        }

        public TypeInterruptStatus InterruptStatusS11
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s11");
            }
        }

        public TypeInterruptStatus InterruptStatusS10
        {
            get
            {
                return (TypeInterruptStatus)__GetValueUInt(21, "value__interrupt_status_s10");
            }
        }

        /// <summary>
        /// A per-port setting in slot 22, the last slot. __Init found this slot through the oden1
        /// id.
        /// </summary>
        public TypeOutputPortConfiguration OutputPortConfigurationODEN1
        {
            get
            {
                return (TypeOutputPortConfiguration)__GetValueUInt(22, "value__output_port_configuration_oden1");
            }

            set
            {
                // Writing OpenDrain stores 1 in the oden1 field. The same send also carries
                // ODEN0's staged value, because both fields share slot 22.
                __SetValueUInt(22, "value__output_port_configuration_oden1", (byte)value);
            }
        }

        /// <summary>
        /// Shares slot 22 with ODEN1. Both fields are read and written through that one message
        /// pair, so setting ODEN0 also resends ODEN1's staged value.
        /// </summary>
        public TypeOutputPortConfiguration OutputPortConfigurationODEN0
        {
            get
            {
                return (TypeOutputPortConfiguration)__GetValueUInt(22, "value__output_port_configuration_oden0");
            }

            set
            {
                __SetValueUInt(22, "value__output_port_configuration_oden0", (byte)value);
            }
        }

        /// <summary>
        /// Fills slot idx with messages for the value group named by id. Both messages wrap the
        /// same group entry from value_groups and the same address. For example, idx 2 with
        /// value__output_port_o07 produces slot 2, which all eight OutputPortO0x properties later
        /// use.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            // FindIndexById returns -1 when no group matches. Throwing here stops the constructor,
            // so an instance never exists with a null slot that a later property access would hit.
            if (vg_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            // Every call in __Init passes false, so each slot gets a receive message that is
            // separate from its transmit message. This is why reads never return values that are
            // staged but unsent.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Builds all 23 slots from the value groups of m_i2c_addr. The indexes used here must
        /// match the numbers hard-coded in every property, because properties refer to slots only
        /// by number. Changing an index here without changing the properties would make them read
        /// or write the wrong group.
        /// </summary>
        private void __Init()
        {
            const bool process_call_false = false;

            // One lookup by address serves all 23 __InitMsgs calls.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The size 23 must equal the number of __InitMsgs calls below. An unfilled entry would
            // stay null, and the foreach at the end would throw on it.
            m_msgs_tx        = new DorlenexMasterMessageTx[23];
            m_msgs_rx        = new DorlenexMasterMessage[23];
            m_tx_flush_needed = new bool[23];

            // Each slot is found by the id of one field in its group: the highest pin for most
            // groups, cc03/cc07/cc13/cc17 for drive strength, and oden1 for slot 22. The other
            // properties in a group rely on their field ids being present in that same group's
            // messages.
            __InitMsgs(value_groups, 0, "value__input_port_i07", process_call_false);
            __InitMsgs(value_groups, 1, "value__input_port_i17", process_call_false);
            __InitMsgs(value_groups, 2, "value__output_port_o07", process_call_false);
            __InitMsgs(value_groups, 3, "value__output_port_o17", process_call_false);
            __InitMsgs(value_groups, 4, "value__polarity_inversion_n07", process_call_false);
            __InitMsgs(value_groups, 5, "value__polarity_inversion_n17", process_call_false);
            __InitMsgs(value_groups, 6, "value__configuration_c07", process_call_false);
            __InitMsgs(value_groups, 7, "value__configuration_c17", process_call_false);
            __InitMsgs(value_groups, 8, "value__output_drive_strength_cc03", process_call_false);
            __InitMsgs(value_groups, 9, "value__output_drive_strength_cc07", process_call_false);
            __InitMsgs(value_groups, 10, "value__output_drive_strength_cc13", process_call_false);
            __InitMsgs(value_groups, 11, "value__output_drive_strength_cc17", process_call_false);
            __InitMsgs(value_groups, 12, "value__input_latch_l07", process_call_false);
            __InitMsgs(value_groups, 13, "value__input_latch_l17", process_call_false);
            __InitMsgs(value_groups, 14, "value__pulluppulldown_enable_pe07", process_call_false);
            __InitMsgs(value_groups, 15, "value__pulluppulldown_enable_pe17", process_call_false);
            __InitMsgs(value_groups, 16, "value__pulluppulldown_selection_pud07", process_call_false);
            __InitMsgs(value_groups, 17, "value__pulluppulldown_selection_pud17", process_call_false);
            __InitMsgs(value_groups, 18, "value__interrupt_mask_m07", process_call_false);
            __InitMsgs(value_groups, 19, "value__interrupt_mask_m17", process_call_false);
            __InitMsgs(value_groups, 20, "value__interrupt_status_s07", process_call_false);
            __InitMsgs(value_groups, 21, "value__interrupt_status_s17", process_call_false);
            __InitMsgs(value_groups, 22, "value__output_port_configuration_oden1", process_call_false);

            // Loads default data into every transmit message. No TransferData call happens here,
            // so nothing is written to the chip until a setter sends a slot, and each such send
            // carries these defaults for every field not yet set.
            foreach (var msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Chooses between sending slot idx now and deferring it. Deferring only sets a flag, so
        /// ten setters on one slot while auto flush is off still lead to a single send in Flush,
        /// carrying the last value of each field.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // The flag is never cleared here. It stays set until Flush sends the slot, even if
                // auto flush is turned on and later setters send the slot directly in the
                // meantime.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Every read goes to the chip: slot idx's receive message is transferred first, and only
        /// then is field id taken from it, so no cached value is returned. Callers narrow the uint
        /// to byte or cast it to an enum.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Changes only field id in slot idx's transmit message. The field must be written before
        /// __TransferDataTx runs, so that an immediate send carries the new value.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends every marked slot in ascending index order. For example, pending output port 0
        /// (slot 2) goes out before pending configuration port 0 (slot 6). When nothing is marked,
        /// nothing is sent.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    // The flag is cleared only after TransferData returns. If a send throws, that
                    // slot and all later marked slots stay marked, and the next Flush tries them
                    // again, while slots sent before the failure are already cleared.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning this on flushes all pending slots at once. Turning it off sends nothing and only
        /// changes how later setters behave. Setting true while it is already true still calls
        /// Flush, which does nothing when no slot is marked.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }

            set
            {
                // The value is stored before Flush runs. If Flush throws, the instance stays in
                // auto flush mode, and the slots left marked wait for an explicit Flush call.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }
    }
}

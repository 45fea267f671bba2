/*
 * Exposes the fields of a device at one I2C address as typed C# properties, and every read or
 * write of those properties goes over the bus through a DorlenexMaster. The constructor binds a
 * description file to the address, and __Init turns 23 named value groups from that file into
 * transmit and receive messages kept in arrays indexed 0 to 22. Each getter transfers its group's
 * receive message and returns one named field from it. Each setter edits one field in the group's
 * transmit message, then either sends the message at once or marks it pending. AutoFlush selects
 * between those two modes, and Flush sends whatever is pending.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Each property hard-codes a group index and a field id. Fields whose two-digit suffix starts
    /// with 0 sit in the even index of each pair (0, 2, 4 and so on), and fields starting with 1
    /// sit in the odd index. There are two exceptions. The drive strength fields are spread over
    /// groups 8 to 11, and the two port configuration fields share group 22.
    /// </summary>
    public class Pcal9555a
    {
        /// <summary>
        /// Holds the directory list and the binding from address to file that the master is built
        /// with. It is filled once in the constructor and not touched anywhere else in this class.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// The single master that supplies the value groups in __Init and performs every transfer
        /// made by getters, setters and Flush.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// The device address. It is used to bind the description file, to fetch the value groups,
        /// and to address every message built in __InitMsgs.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per value group, indexed 0 to 22. Setters change these messages in
        /// place, so each one keeps every field value written to it since __Init. A transfer sends
        /// the whole group, not only the field that was set last.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// The receive side for each index. It is typed as the base DorlenexMasterMessage so that
        /// an entry can be either a separate receive message or the transmit message itself.
        /// Getters transfer this entry and read from it, so the values they return come from the
        /// bus, not from the transmit copy.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, a setter sends its group at once. When false, a setter only marks the group
        /// in m_tx_flush_needed. The constructor sets it to true.
        /// </summary>
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// One pending-write flag per group index, allocated in __Init. If several sets hit the
        /// same group while AutoFlush is off, they all set the same flag, so Flush sends that group
        /// once with all of the accumulated field values.
        /// </summary>
        private Boolean[] m_tx_flush_needed;
        /// <summary>
        /// Builds a map that looks in dorlenex_directory, binds the file pcal9555a.dorlenex to
        /// i2c_addr, creates the master from that map and the board, then builds all message slots.
        /// If the loaded description lacks any of the 23 group ids used in __Init, the constructor
        /// throws from there.
        /// </summary>
        public Pcal9555a(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            // A fresh map for each instance, so two instances created with different directories
            // or addresses do not share a binding.
            m_dorlenex_map = new DorlenexMap();
            // The caller's directory is added to the new map's DorlenexDirectories before any file
            // is bound.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file name is fixed and only the address varies, so every instance binds the same
            // description file to whatever address it is given.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcal9555a.dorlenex");
            // The master receives the map only after the directory and file binding have been set
            // on it.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Writes go out immediately until a caller sets AutoFlush to false.
            m_tx_auto_flush = true;
            // Must run last, because it uses m_dorlenex_master and m_i2c_addr, both of which are
            // assigned just above.
            __Init();
        }
        /// <summary>
        /// The numeric values are the raw field values, 0 and 1. Getters cast the field through
        /// Byte to the enum, so a raw value with no named member still comes back as an unnamed
        /// enum value rather than raising an error. This holds for every enum below.
        /// </summary>
        public enum TypeConfiguration : byte
        {
            Output = 0,
            Input = 1,
        }
        /// <summary>
        /// Used by the input latch properties in groups 12 and 13. Latched is 1.
        /// </summary>
        public enum TypeInputLatch : byte
        {
            NotLatched = 0,
            Latched = 1,
        }
        /// <summary>
        /// The sense here is inverted compared with TypePullUpPullDownEnable: 0 means Enabled and 1
        /// means Disabled. Writing Disabled to a mask field therefore puts 1 into it.
        /// </summary>
        public enum TypeInterruptMask : byte
        {
            Enabled = 0,
            Disabled = 1,
        }
        /// <summary>
        /// Used only by read-only properties (groups 20 and 21). No setter in this class accepts
        /// this type.
        /// </summary>
        public enum TypeInterruptStatus : byte
        {
            NotSource = 0,
            Source = 1,
        }
        /// <summary>
        /// The only enum with four members, 0 to 3. The setter casts the value to Byte, which
        /// widens to UInt32, so Value_10x is written as the field value 3.
        /// </summary>
        public enum TypeOutputDriveStrength : byte
        {
            Value_025x = 0,
            Value_05x = 1,
            Value_075x = 2,
            Value_10x = 3,
        }
        /// <summary>
        /// Used only by the two fields of group 22. OpenDrain is 1.
        /// </summary>
        public enum TypeOutputPortConfiguration : byte
        {
            PushPull = 0,
            OpenDrain = 1,
        }
        /// <summary>
        /// Used by groups 4 and 5. Inverted is 1 and NotInverted is 0.
        /// </summary>
        public enum TypePolarityInversion : byte
        {
            NotInverted = 0,
            Inverted = 1,
        }
        /// <summary>
        /// Used by groups 14 and 15. 1 means Enabled here, the opposite sense from
        /// TypeInterruptMask.
        /// </summary>
        public enum TypePullUpPullDownEnable : byte
        {
            Disabled = 0,
            Enabled = 1,
        }
        /// <summary>
        /// Used by groups 16 and 17. The enum only picks the direction. Whether a field takes
        /// effect is held separately in the enable groups, 14 and 15.
        /// </summary>
        public enum TypePullUpPullDownSelection : byte
        {
            Value_100KΩPullDown = 0,
            Value_100KΩPullUp = 1,
        }
        /// <summary>
        /// Read-only, with no setter. Every call transfers group 0 again and returns one field from
        /// it, so reading all eight I0x properties costs eight transfers of the same group, and the
        /// values can come from different moments. The (Byte) cast keeps only the low 8 bits of the
        /// UInt32 field value.
        /// </summary>
        public Byte InputPortI07
        {
            get
            {
                // The field id must name a field inside group 0, because __GetValueUInt reads it
                // from m_msgs_rx[0].
                return (Byte)__GetValueUInt(0, "value__input_port_i07");
            }
        }
        public Byte InputPortI06
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_port_i06");
            }
        }
        public Byte InputPortI05
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_port_i05");
            }
        }
        public Byte InputPortI04
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_port_i04");
            }
        }
        public Byte InputPortI03
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_port_i03");
            }
        }
        public Byte InputPortI02
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_port_i02");
            }
        }
        public Byte InputPortI01
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_port_i01");
            }
        }
        public Byte InputPortI00
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_port_i00");
            }
        }
        /// <summary>
        /// The inputs whose suffix starts with 1 live in group 1, which is transferred separately
        /// from group 0. Reading I07 and then I17 is therefore two transfers of two different
        /// messages.
        /// </summary>
        public Byte InputPortI17
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i17");
            }
        }
        public Byte InputPortI16
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i16");
            }
        }
        public Byte InputPortI15
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i15");
            }
        }
        public Byte InputPortI14
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i14");
            }
        }
        public Byte InputPortI13
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i13");
            }
        }
        public Byte InputPortI12
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i12");
            }
        }
        public Byte InputPortI11
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i11");
            }
        }
        public Byte InputPortI10
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__input_port_i10");
            }
        }
        /// <summary>
        /// The getter and setter use different message objects. The getter transfers m_msgs_rx[2]
        /// and returns the field read back, while the setter writes into m_msgs_tx[2]. With
        /// AutoFlush off, a read straight after a set returns the value from before the pending
        /// write. For example, set O07 to 1 and then read it: the read returns the bus value, and
        /// the 1 is sent only on Flush.
        /// </summary>
        public Byte OutputPortO07
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o07");
            }
            set
            {
                // The Byte value widens to UInt32. The other seven fields of group 2 keep whatever
                // m_msgs_tx[2] last held, so setting O07 and then O06 sends O07 again together
                // with O06 in the second transfer.
                __SetValueUInt(2, "value__output_port_o07", value);
            }
        }
        public Byte OutputPortO06
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o06");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_o06", value);
            }
        }
        public Byte OutputPortO05
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o05");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_o05", value);
            }
        }
        public Byte OutputPortO04
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o04");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_o04", value);
            }
        }
        public Byte OutputPortO03
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o03");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_o03", value);
            }
        }
        public Byte OutputPortO02
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o02");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_o02", value);
            }
        }
        public Byte OutputPortO01
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o01");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_o01", value);
            }
        }
        public Byte OutputPortO00
        {
            get
            {
                return (Byte)__GetValueUInt(2, "value__output_port_o00");
            }
            set
            {
                __SetValueUInt(2, "value__output_port_o00", value);
            }
        }
        /// <summary>
        /// Group 3 holds the outputs whose suffix starts with 1. Writes here never touch group 2,
        /// so the two ports are sent as separate transfers and carry separate pending flags.
        /// </summary>
        public Byte OutputPortO17
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o17");
            }
            set
            {
                // With AutoFlush on, this transfer sends all eight fields of m_msgs_tx[3],
                // including any fields never set, which still hold the values they had after
                // __Init.
                __SetValueUInt(3, "value__output_port_o17", value);
            }
        }
        public Byte OutputPortO16
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o16");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_o16", value);
            }
        }
        public Byte OutputPortO15
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o15");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_o15", value);
            }
        }
        public Byte OutputPortO14
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o14");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_o14", value);
            }
        }
        public Byte OutputPortO13
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o13");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_o13", value);
            }
        }
        public Byte OutputPortO12
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o12");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_o12", value);
            }
        }
        public Byte OutputPortO11
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o11");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_o11", value);
            }
        }
        public Byte OutputPortO10
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__output_port_o10");
            }
            set
            {
                __SetValueUInt(3, "value__output_port_o10", value);
            }
        }
        /// <summary>
        /// Enum values pass through Byte in both directions. The getter truncates the UInt32 field
        /// to a Byte and casts it to TypePolarityInversion. The setter casts the enum to Byte,
        /// which widens to UInt32 for __SetValueUInt.
        /// </summary>
        public TypePolarityInversion PolarityInversionN07
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n07");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n07", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN06
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n06");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n06", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN05
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n05");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n05", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN04
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n04");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n04", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN03
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n03");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n03", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN02
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n02");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n02", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN01
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n01");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n01", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN00
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(4, "value__polarity_inversion_n00");
            }
            set
            {
                __SetValueUInt(4, "value__polarity_inversion_n00", (Byte)value);
            }
        }
        /// <summary>
        /// Group 5 holds the polarity fields whose suffix starts with 1. It is independent of group
        /// 4, so changing N17 leaves every N0x field's transmit message unchanged.
        /// </summary>
        public TypePolarityInversion PolarityInversionN17
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n17");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n17", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN16
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n16");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n16", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN15
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n15");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n15", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN14
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n14");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n14", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN13
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n13");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n13", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN12
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n12");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n12", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN11
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n11");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n11", (Byte)value);
            }
        }
        public TypePolarityInversion PolarityInversionN10
        {
            get
            {
                return (TypePolarityInversion)(Byte)__GetValueUInt(5, "value__polarity_inversion_n10");
            }
            set
            {
                __SetValueUInt(5, "value__polarity_inversion_n10", (Byte)value);
            }
        }
        /// <summary>
        /// Direction fields are in group 6, while the matching output fields are in group 2.
        /// Changing both the direction and the level of one pin therefore needs two group writes.
        /// With AutoFlush off, Flush sends them in index order: group 2 first, then group 6.
        /// </summary>
        public TypeConfiguration ConfigurationC07
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c07");
            }
            set
            {
                // The enum is converted to Byte and then widened. Output is 0 and Input is 1, so
                // writing Input stores 1 in the field.
                __SetValueUInt(6, "value__configuration_c07", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC06
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c06");
            }
            set
            {
                __SetValueUInt(6, "value__configuration_c06", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC05
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c05");
            }
            set
            {
                __SetValueUInt(6, "value__configuration_c05", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC04
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c04");
            }
            set
            {
                __SetValueUInt(6, "value__configuration_c04", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC03
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c03");
            }
            set
            {
                __SetValueUInt(6, "value__configuration_c03", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC02
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c02");
            }
            set
            {
                __SetValueUInt(6, "value__configuration_c02", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC01
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c01");
            }
            set
            {
                __SetValueUInt(6, "value__configuration_c01", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC00
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(6, "value__configuration_c00");
            }
            set
            {
                __SetValueUInt(6, "value__configuration_c00", (Byte)value);
            }
        }
        /// <summary>
        /// Group 7 holds the direction fields whose suffix starts with 1. In deferred mode Flush
        /// sends group 3 (outputs) before group 7 (directions), because it walks the indexes in
        /// ascending order.
        /// </summary>
        public TypeConfiguration ConfigurationC17
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c17");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c17", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC16
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c16");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c16", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC15
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c15");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c15", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC14
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c14");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c14", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC13
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c13");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c13", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC12
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c12");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c12", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC11
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c11");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c11", (Byte)value);
            }
        }
        public TypeConfiguration ConfigurationC10
        {
            get
            {
                return (TypeConfiguration)(Byte)__GetValueUInt(7, "value__configuration_c10");
            }
            set
            {
                __SetValueUInt(7, "value__configuration_c10", (Byte)value);
            }
        }
        /// <summary>
        /// Drive strength is split over four groups of four fields: CC03 to CC00 in group 8, CC07
        /// to CC04 in group 9, CC13 to CC10 in group 10, and CC17 to CC14 in group 11. For example,
        /// setting CC05 and then CC02 writes groups 9 and 8, which is two transfers, even though
        /// both fields belong to the 0x range.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC03
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(8, "value__output_drive_strength_cc03");
            }
            set
            {
                // Only the four fields of group 8 travel with this write. The other three drive
                // strength groups are untouched.
                __SetValueUInt(8, "value__output_drive_strength_cc03", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC02
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(8, "value__output_drive_strength_cc02");
            }
            set
            {
                __SetValueUInt(8, "value__output_drive_strength_cc02", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC01
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(8, "value__output_drive_strength_cc01");
            }
            set
            {
                __SetValueUInt(8, "value__output_drive_strength_cc01", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC00
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(8, "value__output_drive_strength_cc00");
            }
            set
            {
                __SetValueUInt(8, "value__output_drive_strength_cc00", (Byte)value);
            }
        }
        /// <summary>
        /// __Init looks up group 9 by CC07's id, the first field listed for this group. The other
        /// three properties of the group read and write the same message by their own ids.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC07
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(9, "value__output_drive_strength_cc07");
            }
            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc07", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC06
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(9, "value__output_drive_strength_cc06");
            }
            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc06", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC05
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(9, "value__output_drive_strength_cc05");
            }
            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc05", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC04
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(9, "value__output_drive_strength_cc04");
            }
            set
            {
                __SetValueUInt(9, "value__output_drive_strength_cc04", (Byte)value);
            }
        }
        /// <summary>
        /// Group 10 covers CC13 to CC10. It follows the same single-group transfer rules as group
        /// 8.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC13
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(10, "value__output_drive_strength_cc13");
            }
            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc13", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC12
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(10, "value__output_drive_strength_cc12");
            }
            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc12", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC11
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(10, "value__output_drive_strength_cc11");
            }
            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc11", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC10
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(10, "value__output_drive_strength_cc10");
            }
            set
            {
                __SetValueUInt(10, "value__output_drive_strength_cc10", (Byte)value);
            }
        }
        /// <summary>
        /// Group 11 covers CC17 to CC14, the last of the four drive strength groups.
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC17
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(11, "value__output_drive_strength_cc17");
            }
            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc17", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC16
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(11, "value__output_drive_strength_cc16");
            }
            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc16", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC15
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(11, "value__output_drive_strength_cc15");
            }
            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc15", (Byte)value);
            }
        }
        public TypeOutputDriveStrength OutputDriveStrengthCC14
        {
            get
            {
                return (TypeOutputDriveStrength)(Byte)__GetValueUInt(11, "value__output_drive_strength_cc14");
            }
            set
            {
                __SetValueUInt(11, "value__output_drive_strength_cc14", (Byte)value);
            }
        }
        /// <summary>
        /// Latch settings for the 0x fields are in group 12. Reading a latch field transfers the
        /// whole group, and the value returned is the setting, not an input level.
        /// </summary>
        public TypeInputLatch InputLatchL07
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l07");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l07", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL06
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l06");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l06", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL05
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l05");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l05", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL04
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l04");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l04", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL03
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l03");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l03", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL02
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l02");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l02", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL01
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l01");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l01", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL00
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(12, "value__input_latch_l00");
            }
            set
            {
                __SetValueUInt(12, "value__input_latch_l00", (Byte)value);
            }
        }
        /// <summary>
        /// Group 13 holds the latch fields whose suffix starts with 1. It is written independently
        /// of group 12.
        /// </summary>
        public TypeInputLatch InputLatchL17
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l17");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l17", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL16
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l16");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l16", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL15
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l15");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l15", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL14
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l14");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l14", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL13
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l13");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l13", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL12
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l12");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l12", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL11
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l11");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l11", (Byte)value);
            }
        }
        public TypeInputLatch InputLatchL10
        {
            get
            {
                return (TypeInputLatch)(Byte)__GetValueUInt(13, "value__input_latch_l10");
            }
            set
            {
                __SetValueUInt(13, "value__input_latch_l10", (Byte)value);
            }
        }
        /// <summary>
        /// Enable and direction are kept in separate groups, 14 and 15 for enable and 16 and 17 for
        /// selection. Setting PUD07 alone therefore changes nothing in group 14, and in deferred
        /// mode Flush sends the enable group before the selection group.
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE07
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe07");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe07", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE06
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe06");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe06", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE05
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe05");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe05", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE04
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe04");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe04", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE03
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe03");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe03", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE02
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe02");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe02", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE01
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe01");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe01", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE00
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe00");
            }
            set
            {
                __SetValueUInt(14, "value__pulluppulldown_enable_pe00", (Byte)value);
            }
        }
        /// <summary>
        /// Group 15 holds the enable fields whose suffix starts with 1.
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE17
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe17");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe17", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE16
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe16");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe16", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE15
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe15");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe15", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE14
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe14");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe14", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE13
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe13");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe13", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE12
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe12");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe12", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE11
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe11");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe11", (Byte)value);
            }
        }
        public TypePullUpPullDownEnable PullUpPullDownEnablePE10
        {
            get
            {
                return (TypePullUpPullDownEnable)(Byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe10");
            }
            set
            {
                __SetValueUInt(15, "value__pulluppulldown_enable_pe10", (Byte)value);
            }
        }
        /// <summary>
        /// Group 16 holds the selection fields whose suffix starts with 0. Value_100KΩPullUp is
        /// written as 1 and Value_100KΩPullDown as 0.
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD07
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud07");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud07", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD06
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud06");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud06", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD05
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud05");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud05", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD04
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud04");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud04", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD03
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud03");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud03", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD02
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud02");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud02", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD01
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud01");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud01", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD00
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud00");
            }
            set
            {
                __SetValueUInt(16, "value__pulluppulldown_selection_pud00", (Byte)value);
            }
        }
        /// <summary>
        /// Group 17 holds the selection fields whose suffix starts with 1.
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD17
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud17");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud17", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD16
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud16");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud16", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD15
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud15");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud15", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD14
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud14");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud14", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD13
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud13");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud13", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD12
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud12");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud12", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD11
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud11");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud11", (Byte)value);
            }
        }
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD10
        {
            get
            {
                return (TypePullUpPullDownSelection)(Byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud10");
            }
            set
            {
                __SetValueUInt(17, "value__pulluppulldown_selection_pud10", (Byte)value);
            }
        }
        /// <summary>
        /// Mask fields are in group 18. Because Enabled is 0, setting every M0x field to Enabled
        /// stores 0 in all eight fields of the group's transmit message.
        /// </summary>
        public TypeInterruptMask InterruptMaskM07
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m07");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m07", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM06
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m06");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m06", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM05
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m05");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m05", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM04
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m04");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m04", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM03
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m03");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m03", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM02
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m02");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m02", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM01
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m01");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m01", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM00
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(18, "value__interrupt_mask_m00");
            }
            set
            {
                __SetValueUInt(18, "value__interrupt_mask_m00", (Byte)value);
            }
        }
        /// <summary>
        /// Group 19 holds the mask fields whose suffix starts with 1. It pairs with status group 21
        /// by field suffix.
        /// </summary>
        public TypeInterruptMask InterruptMaskM17
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m17");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m17", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM16
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m16");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m16", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM15
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m15");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m15", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM14
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m14");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m14", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM13
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m13");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m13", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM12
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m12");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m12", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM11
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m11");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m11", (Byte)value);
            }
        }
        public TypeInterruptMask InterruptMaskM10
        {
            get
            {
                return (TypeInterruptMask)(Byte)__GetValueUInt(19, "value__interrupt_mask_m10");
            }
            set
            {
                __SetValueUInt(19, "value__interrupt_mask_m10", (Byte)value);
            }
        }
        /// <summary>
        /// Read-only, like the input port fields. Every read is a new transfer of group 20, and the
        /// value returned is the one held at the time of that transfer.
        /// </summary>
        public TypeInterruptStatus InterruptStatusS07
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s07");
            }
        }
        public TypeInterruptStatus InterruptStatusS06
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s06");
            }
        }
        public TypeInterruptStatus InterruptStatusS05
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s05");
            }
        }
        public TypeInterruptStatus InterruptStatusS04
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s04");
            }
        }
        public TypeInterruptStatus InterruptStatusS03
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s03");
            }
        }
        public TypeInterruptStatus InterruptStatusS02
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s02");
            }
        }
        public TypeInterruptStatus InterruptStatusS01
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s01");
            }
        }
        public TypeInterruptStatus InterruptStatusS00
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(20, "value__interrupt_status_s00");
            }
        }
        /// <summary>
        /// Group 21 holds the status fields whose suffix starts with 1. It is read separately from
        /// group 20.
        /// </summary>
        public TypeInterruptStatus InterruptStatusS17
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s17");
            }
        }
        public TypeInterruptStatus InterruptStatusS16
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s16");
            }
        }
        public TypeInterruptStatus InterruptStatusS15
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s15");
            }
        }
        public TypeInterruptStatus InterruptStatusS14
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s14");
            }
        }
        public TypeInterruptStatus InterruptStatusS13
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s13");
            }
        }
        public TypeInterruptStatus InterruptStatusS12
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s12");
            }
        }
        public TypeInterruptStatus InterruptStatusS11
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s11");
            }
        }
        public TypeInterruptStatus InterruptStatusS10
        {
            get
            {
                return (TypeInterruptStatus)(Byte)__GetValueUInt(21, "value__interrupt_status_s10");
            }
        }
        /// <summary>
        /// Group 22 holds only these two fields. __Init looked it up by ODEN1's id, and ODEN0 reads
        /// and writes the same message.
        /// </summary>
        public TypeOutputPortConfiguration OutputPortConfigurationODEN1
        {
            get
            {
                return (TypeOutputPortConfiguration)(Byte)__GetValueUInt(22, "value__output_port_configuration_oden1");
            }
            set
            {
                // A write here resends ODEN0's current transmit value in the same message, and the
                // reverse holds as well.
                __SetValueUInt(22, "value__output_port_configuration_oden1", (Byte)value);
            }
        }
        /// <summary>
        /// Shares slot 22 with ODEN1. Setting both while AutoFlush is off marks the same flag, so
        /// Flush sends them together in one transfer.
        /// </summary>
        public TypeOutputPortConfiguration OutputPortConfigurationODEN0
        {
            get
            {
                return (TypeOutputPortConfiguration)(Byte)__GetValueUInt(22, "value__output_port_configuration_oden0");
            }
            set
            {
                __SetValueUInt(22, "value__output_port_configuration_oden0", (Byte)value);
            }
        }
        /// <summary>
        /// Fills slot idx of both message arrays from the value group found by id. A missing id
        /// throws a plain Exception. Because __Init calls this in index order, the slots before the
        /// failing one are filled and the rest stay null. When process_call is false a distinct
        /// receive message is built; when it is true the receive slot shares the transmit message.
        /// Every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call)
        {
            // FindIndexById yields -1 when no group matches, and that case is checked next. Any
            // other result is used as an index into value_groups.
            int value_groups_index = value_groups.FindIndexById(id);
            if (value_groups_index == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is bound to this address and to the whole group, so a later
            // transfer of it carries every field in that group.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_index]);
            if (process_call == false)
            {
                // A separate object, so values read back never overwrite field values that setters
                // have placed in the transmit message.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_index]);
            }
            else
            {
                // Shared object: after a read through this slot, the transmit copy would also hold
                // the values read back.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// Builds the 23 slots in a fixed index order that every property hard-codes. Any index
        /// changed here must also change in the matching properties, or those properties would read
        /// and write the wrong group.
        /// </summary>
        private void __Init()
        {
            // The value groups for this address come from the description file bound in the
            // constructor.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The size 23 equals the highest index the properties use, 22, plus one. The three
            // arrays must keep the same length, because Flush walks m_tx_flush_needed and indexes
            // m_msgs_tx with the same counter.
            m_msgs_tx = new DorlenexMasterMessageTx[23];
            m_msgs_rx = new DorlenexMasterMessage[23];
            // A new Boolean array starts all false, so nothing is pending after construction.
            m_tx_flush_needed = new Boolean[23];
            // Each group is found by the id of one of its fields. The getters and setters then
            // address single fields inside that group by their own ids.
            __InitMsgs(value_groups, 0, "value__input_port_i07", false);
            __InitMsgs(value_groups, 1, "value__input_port_i17", false);
            __InitMsgs(value_groups, 2, "value__output_port_o07", false);
            __InitMsgs(value_groups, 3, "value__output_port_o17", false);
            __InitMsgs(value_groups, 4, "value__polarity_inversion_n07", false);
            __InitMsgs(value_groups, 5, "value__polarity_inversion_n17", false);
            __InitMsgs(value_groups, 6, "value__configuration_c07", false);
            __InitMsgs(value_groups, 7, "value__configuration_c17", false);
            __InitMsgs(value_groups, 8, "value__output_drive_strength_cc03", false);
            __InitMsgs(value_groups, 9, "value__output_drive_strength_cc07", false);
            __InitMsgs(value_groups, 10, "value__output_drive_strength_cc13", false);
            __InitMsgs(value_groups, 11, "value__output_drive_strength_cc17", false);
            __InitMsgs(value_groups, 12, "value__input_latch_l07", false);
            __InitMsgs(value_groups, 13, "value__input_latch_l17", false);
            __InitMsgs(value_groups, 14, "value__pulluppulldown_enable_pe07", false);
            __InitMsgs(value_groups, 15, "value__pulluppulldown_enable_pe17", false);
            __InitMsgs(value_groups, 16, "value__pulluppulldown_selection_pud07", false);
            __InitMsgs(value_groups, 17, "value__pulluppulldown_selection_pud17", false);
            __InitMsgs(value_groups, 18, "value__interrupt_mask_m07", false);
            __InitMsgs(value_groups, 19, "value__interrupt_mask_m17", false);
            __InitMsgs(value_groups, 20, "value__interrupt_status_s07", false);
            __InitMsgs(value_groups, 21, "value__interrupt_status_s17", false);
            // Index 22 is registered under ODEN1's id. The ODEN0 property uses the same slot.
            __InitMsgs(value_groups, 22, "value__output_port_configuration_oden1", false);
            // Runs only after all 23 slots exist. SetDefaultData is called on every transmit
            // message and on no receive message, so whatever it places in a transmit message is
            // what a group's never-set fields carry on its first write.
            foreach (DorlenexMasterMessageTx obj in m_msgs_tx) {
                obj.SetDefaultData();
            }
        }
        /// <summary>
        /// Called only after a setter has changed m_msgs_tx[idx]. In auto mode the group is sent
        /// now. In deferred mode only the flag for idx is set, and repeated sets just set it again.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // The message itself is not copied. Flush later sends m_msgs_tx[idx] as it stands
                // at that time, including any changes made after this flag was set.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Every read costs one transfer of the whole group, even for a single field. The field is
        /// then taken from the receive message by id, so the id must name a field in group idx.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, String id)
        {
            // The transfer comes first, so the returned field reflects this read rather than the
            // value left from an earlier one.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The result is a UInt32. Callers narrow it to Byte before any enum cast.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Writes the field into the transmit copy before deciding whether to send. In deferred
        /// mode the change is therefore already stored when the flag is set.
        /// </summary>
        private void __SetValueUInt(int idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends each pending group once, in ascending index order, and clears its flag after the
        /// transfer. If TransferData throws, that group's flag stays set and later groups are not
        /// reached, so the next Flush starts again from the group that failed. When no flag is set,
        /// no transfer happens.
        /// </summary>
        public void Flush()
        {
            for (int i=0; i<m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    // This sends the current transmit message, which holds every field set on the
                    // group since __Init, not only the changes made while deferred.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Clearing the flag after the transfer rather than before is what keeps a
                    // failed group pending.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Switching to true first sends everything queued while it was false. Switching to false
        /// sends nothing and only affects later setters. Setting true while already true still
        /// calls Flush, which does nothing when no flag is set.
        /// </summary>
        public Boolean AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The mode is stored before Flush runs, so writes made from now on are sent
                // immediately by __TransferDataTx.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }
    }
}

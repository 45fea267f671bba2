/*
 * Exposes the pins of an I2C device at one address as typed properties, with every value moved
 * through a DORLENEX value file loaded into a DorlenexMaster. The constructor binds the file to
 * the address and builds the master. __Init then locates 40 value groups by id and creates a
 * transmit and a receive message for each. A getter transfers its group's receive message and
 * picks one value out of it by id. A setter stores one value in its group's transmit message and,
 * depending on AutoFlush, either sends it at once or marks the group for a later Flush. Group
 * indexes follow category and port, and the "_ai" properties repeat the 20 plain groups at indexes
 * 20-39.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Each instance builds its own DorlenexMap and DorlenexMaster for the one address it is given,
    /// so two instances on two addresses hold two separate masters and share no message objects.
    /// </summary>
    public class Pca95059506
    {
        /// <summary>
        /// Holds the directory list and the file binding for this instance's address; it is passed
        /// to the master in the constructor and kept for the object's lifetime.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every getter, setter and Flush goes through this master's TransferData, and its
        /// GetValueGroups supplies the groups that __Init binds to.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Address every transmit and receive message is built for; because all 40 groups are built
        /// as non-process-call, that makes 80 separate message objects.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per value group, indexed category × 4 + port, with categories in
        /// the order input, output, polarity inversion, IO configuration, mask interrupt, and the
        /// "_ai" groups at the same slot plus 20; e.g. IOConfigurationIO31 uses 3 × 4 + 3 = 15 and
        /// IOConfigurationIO31AI uses 35. Setters write only here.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages at the same indexes as m_msgs_tx, typed as the base
        /// DorlenexMasterMessage so a slot can hold either a separate DorlenexMasterMessageRx or,
        /// for a process call, the transmit object itself. Getters read only here.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// Chooses between sending each write at once and only marking its group dirty; getters
        /// ignore it and always transfer before reading.
        /// </summary>
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// One dirty flag per group index, all false after allocation; __TransferDataTx raises a
        /// flag while auto flush is off, and Flush lowers it only after that group's transfer has
        /// returned.
        /// </summary>
        private Boolean[] m_tx_flush_needed;

        /// <summary>
        /// The DORLENEX file is bound to this address before DorlenexMaster is built, so the master sees the
        /// mapping when it is created. __Init must run last because it needs both m_i2c_addr and
        /// m_dorlenex_master. A file without the expected value ids makes the constructor throw.
        /// </summary>
        public Pca95059506(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            // 1. build DorlenexMaster object
            m_dorlenex_map = new DorlenexMap();
            // The directory is added and the file name set before the master is built, so the map
            // already holds both when the master receives it.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file name is fixed here; only the directory and the address differ between
            // instances.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9505_9506.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // 2. build the references to DorlenexMasterMessage objects
            m_i2c_addr = i2c_addr;
            // Writes go straight out by default; callers that want to batch several pin writes set
            // AutoFlush to false and later call Flush or set AutoFlush back to true.
            m_tx_auto_flush = true;

            // 3. init messages
            this.__Init();
        }

        /// <summary>
        /// Read-only pin views over groups 0-3: the first digit after IO picks the port and with it
        /// the group index, e.g. InputPortIO26 uses group 2, while the second digit only selects
        /// the value id inside that group.
        /// </summary>
        public Byte InputPortIO00
        {
            // Each call runs a full transfer of group 0 through the master before picking this
            // value, so nothing is cached; the UInt32 result is narrowed to Byte, keeping only the
            // low eight bits, e.g. 0x1A5 becomes 0xA5.
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_0")); }
        }

        public Byte InputPortIO01
        {
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_1")); }
        }

        public Byte InputPortIO02
        {
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_2")); }
        }

        public Byte InputPortIO03
        {
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_3")); }
        }

        public Byte InputPortIO04
        {
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_4")); }
        }

        public Byte InputPortIO05
        {
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_5")); }
        }

        public Byte InputPortIO06
        {
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_6")); }
        }

        public Byte InputPortIO07
        {
            // Reading IO00 to IO07 one after another costs eight transfers of the same group, and
            // the pins may change between them, so the eight results need not come from one
            // sample.
            get { return ((Byte)this.__GetValueUInt(0, "value__input_port_io0_7")); }
        }

        public Byte InputPortIO10
        {
            // Port 1 maps to group 1 = 0 × 4 + 1; the index and the port digit in the id must
            // agree, because the index picks the message and the id only picks a value inside it.
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_0")); }
        }

        public Byte InputPortIO11
        {
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_1")); }
        }

        public Byte InputPortIO12
        {
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_2")); }
        }

        public Byte InputPortIO13
        {
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_3")); }
        }

        public Byte InputPortIO14
        {
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_4")); }
        }

        public Byte InputPortIO15
        {
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_5")); }
        }

        public Byte InputPortIO16
        {
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_6")); }
        }

        public Byte InputPortIO17
        {
            get { return ((Byte)this.__GetValueUInt(1, "value__input_port_io1_7")); }
        }

        public Byte InputPortIO20
        {
            // Group 2 for port 2; like every getter it does not consult m_tx_auto_flush, so input
            // reads stay live even while writes are being batched.
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_0")); }
        }

        public Byte InputPortIO21
        {
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_1")); }
        }

        public Byte InputPortIO22
        {
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_2")); }
        }

        public Byte InputPortIO23
        {
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_3")); }
        }

        public Byte InputPortIO24
        {
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_4")); }
        }

        public Byte InputPortIO25
        {
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_5")); }
        }

        public Byte InputPortIO26
        {
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_6")); }
        }

        public Byte InputPortIO27
        {
            get { return ((Byte)this.__GetValueUInt(2, "value__input_port_io2_7")); }
        }

        public Byte InputPortIO30
        {
            // Group 3 is the last input group; index 4 starts the output category, so plain input
            // indexes run from 0 to 3 only.
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_0")); }
        }

        public Byte InputPortIO31
        {
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_1")); }
        }

        public Byte InputPortIO32
        {
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_2")); }
        }

        public Byte InputPortIO33
        {
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_3")); }
        }

        public Byte InputPortIO34
        {
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_4")); }
        }

        public Byte InputPortIO35
        {
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_5")); }
        }

        public Byte InputPortIO36
        {
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_6")); }
        }

        public Byte InputPortIO37
        {
            get { return ((Byte)this.__GetValueUInt(3, "value__input_port_io3_7")); }
        }

        /// <summary>
        /// Output pins are the first read-write properties: the setter uses the transmit message at
        /// group 4 + port and the getter uses the receive message at the same index, two distinct
        /// objects for every group that __Init builds.
        /// </summary>
        public Byte OutputPortIO00
        {
            // This getter never looks at the transmit message, so a value set while AutoFlush is
            // off is not read back from the pending transmit data; the result comes from the
            // receive transfer alone.
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_0")); }
            // The Byte value widens to UInt32 without change, so only 0-255 reaches
            // set_DataAsUInt; the message sent for port 0 also carries the other port 0 values it
            // already holds, from earlier writes or from SetDefaultData, and not from a read.
            set { this.__SetValueUInt(4, "value__output_port_io0_0", value); }
        }

        public Byte OutputPortIO01
        {
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_1")); }
            set { this.__SetValueUInt(4, "value__output_port_io0_1", value); }
        }

        public Byte OutputPortIO02
        {
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_2")); }
            set { this.__SetValueUInt(4, "value__output_port_io0_2", value); }
        }

        public Byte OutputPortIO03
        {
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_3")); }
            set { this.__SetValueUInt(4, "value__output_port_io0_3", value); }
        }

        public Byte OutputPortIO04
        {
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_4")); }
            set { this.__SetValueUInt(4, "value__output_port_io0_4", value); }
        }

        public Byte OutputPortIO05
        {
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_5")); }
            set { this.__SetValueUInt(4, "value__output_port_io0_5", value); }
        }

        public Byte OutputPortIO06
        {
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_6")); }
            set { this.__SetValueUInt(4, "value__output_port_io0_6", value); }
        }

        public Byte OutputPortIO07
        {
            get { return ((Byte)this.__GetValueUInt(4, "value__output_port_io0_7")); }
            // Setting IO00 and IO07 while AutoFlush is off raises the same flag at index 4 twice,
            // and Flush then sends group 4 once with both values in it.
            set { this.__SetValueUInt(4, "value__output_port_io0_7", value); }
        }

        public Byte OutputPortIO10
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_0")); }
            // Group 5 = output category 1 × 4 + port 1; port 1 has its own transmit message, so a
            // write here transfers nothing for group 4.
            set { this.__SetValueUInt(5, "value__output_port_io1_0", value); }
        }

        public Byte OutputPortIO11
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_1")); }
            set { this.__SetValueUInt(5, "value__output_port_io1_1", value); }
        }

        public Byte OutputPortIO12
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_2")); }
            set { this.__SetValueUInt(5, "value__output_port_io1_2", value); }
        }

        public Byte OutputPortIO13
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_3")); }
            set { this.__SetValueUInt(5, "value__output_port_io1_3", value); }
        }

        public Byte OutputPortIO14
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_4")); }
            set { this.__SetValueUInt(5, "value__output_port_io1_4", value); }
        }

        public Byte OutputPortIO15
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_5")); }
            set { this.__SetValueUInt(5, "value__output_port_io1_5", value); }
        }

        public Byte OutputPortIO16
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_6")); }
            set { this.__SetValueUInt(5, "value__output_port_io1_6", value); }
        }

        public Byte OutputPortIO17
        {
            get { return ((Byte)this.__GetValueUInt(5, "value__output_port_io1_7")); }
            set { this.__SetValueUInt(5, "value__output_port_io1_7", value); }
        }

        public Byte OutputPortIO20
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_0")); }
            // Group 6 = 4 + 2; with AutoFlush on, each assignment causes its own transfer, so
            // setting all eight pins of port 2 sends group 6 eight times.
            set { this.__SetValueUInt(6, "value__output_port_io2_0", value); }
        }

        public Byte OutputPortIO21
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_1")); }
            set { this.__SetValueUInt(6, "value__output_port_io2_1", value); }
        }

        public Byte OutputPortIO22
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_2")); }
            set { this.__SetValueUInt(6, "value__output_port_io2_2", value); }
        }

        public Byte OutputPortIO23
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_3")); }
            set { this.__SetValueUInt(6, "value__output_port_io2_3", value); }
        }

        public Byte OutputPortIO24
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_4")); }
            set { this.__SetValueUInt(6, "value__output_port_io2_4", value); }
        }

        public Byte OutputPortIO25
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_5")); }
            set { this.__SetValueUInt(6, "value__output_port_io2_5", value); }
        }

        public Byte OutputPortIO26
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_6")); }
            set { this.__SetValueUInt(6, "value__output_port_io2_6", value); }
        }

        public Byte OutputPortIO27
        {
            get { return ((Byte)this.__GetValueUInt(6, "value__output_port_io2_7")); }
            set { this.__SetValueUInt(6, "value__output_port_io2_7", value); }
        }

        public Byte OutputPortIO30
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_0")); }
            // Group 7 closes the output category; indexes 4-7 are the only plain output slots and
            // are shared by all 32 OutputPort properties.
            set { this.__SetValueUInt(7, "value__output_port_io3_0", value); }
        }

        public Byte OutputPortIO31
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_1")); }
            set { this.__SetValueUInt(7, "value__output_port_io3_1", value); }
        }

        public Byte OutputPortIO32
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_2")); }
            set { this.__SetValueUInt(7, "value__output_port_io3_2", value); }
        }

        public Byte OutputPortIO33
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_3")); }
            set { this.__SetValueUInt(7, "value__output_port_io3_3", value); }
        }

        public Byte OutputPortIO34
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_4")); }
            set { this.__SetValueUInt(7, "value__output_port_io3_4", value); }
        }

        public Byte OutputPortIO35
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_5")); }
            set { this.__SetValueUInt(7, "value__output_port_io3_5", value); }
        }

        public Byte OutputPortIO36
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_6")); }
            set { this.__SetValueUInt(7, "value__output_port_io3_6", value); }
        }

        public Byte OutputPortIO37
        {
            get { return ((Byte)this.__GetValueUInt(7, "value__output_port_io3_7")); }
            // Last plain output pin; its twin OutputPortIO37AI writes group 27 instead, with a
            // separate transmit message and a separate dirty flag.
            set { this.__SetValueUInt(7, "value__output_port_io3_7", value); }
        }

        /// <summary>
        /// Polarity properties map the raw value to TypePi over groups 8-11 (2 × 4 + port), e.g.
        /// PolarityInversionIO13 uses group 9.
        /// </summary>
        public TypePi PolarityInversionIO00
        {
            // The UInt32 is narrowed to Byte and then cast to TypePi without a range check, so a
            // raw 1 reads as Inverted, 0 as Retained, and any other byte as an unnamed TypePi
            // value such as (TypePi)2.
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_0"))); }
            // The enum's byte value goes out unchanged: Retained writes 0 and Inverted writes 1,
            // while a caller-made value such as (TypePi)5 is written as 5.
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_0", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO01
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_1"))); }
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_1", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO02
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_2"))); }
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_2", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO03
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_3"))); }
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_3", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO04
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_4"))); }
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_4", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO05
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_5"))); }
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_5", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO06
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_6"))); }
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_6", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO07
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(8, "value__polarity_inversion_io0_7"))); }
            set { this.__SetValueUInt(8, "value__polarity_inversion_io0_7", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO10
        {
            // Group 9 for port 1; polarity writes share the auto flush setting and the flag array
            // with every other writable category.
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_0"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_0", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO11
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_1"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_1", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO12
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_2"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_2", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO13
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_3"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_3", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO14
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_4"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_4", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO15
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_5"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_5", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO16
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_6"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_6", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO17
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(9, "value__polarity_inversion_io1_7"))); }
            set { this.__SetValueUInt(9, "value__polarity_inversion_io1_7", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO20
        {
            // Group 10 = 8 + 2; getter and setter use different message objects, so a get right
            // after a set with AutoFlush off returns whatever the receive transfer yields, not the
            // TypePi just assigned.
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_0"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_0", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO21
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_1"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_1", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO22
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_2"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_2", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO23
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_3"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_3", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO24
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_4"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_4", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO25
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_5"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_5", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO26
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_6"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_6", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO27
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(10, "value__polarity_inversion_io2_7"))); }
            set { this.__SetValueUInt(10, "value__polarity_inversion_io2_7", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO30
        {
            // Group 11 ends the polarity category; IO configuration starts at group 12.
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_0"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_0", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO31
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_1"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_1", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO32
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_2"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_2", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO33
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_3"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_3", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO34
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_4"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_4", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO35
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_5"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_5", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO36
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_6"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_6", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO37
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(11, "value__polarity_inversion_io3_7"))); }
            set { this.__SetValueUInt(11, "value__polarity_inversion_io3_7", ((Byte)value)); }
        }
 
        /// <summary>
        /// IO configuration pins use groups 12-15 (3 × 4 + port) and map values through TypeIoc,
        /// whose Output is 0 and Input is 1.
        /// </summary>
        public TypeIoc IOConfigurationIO00
        {
            // Narrowed and cast the same way as the polarity getters: a raw 0 reads as Output, 1
            // as Input, and any other byte as an unnamed TypeIoc value.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_0"))); }
            // Assigning TypeIoc.Input stores 1 as this pin's value in group 12's transmit message;
            // with AutoFlush off it only raises flag 12.
            set { this.__SetValueUInt(12, "value__io_configuration_io0_0", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO01
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_1"))); }
            set { this.__SetValueUInt(12, "value__io_configuration_io0_1", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO02
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_2"))); }
            set { this.__SetValueUInt(12, "value__io_configuration_io0_2", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO03
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_3"))); }
            set { this.__SetValueUInt(12, "value__io_configuration_io0_3", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO04
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_4"))); }
            set { this.__SetValueUInt(12, "value__io_configuration_io0_4", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO05
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_5"))); }
            set { this.__SetValueUInt(12, "value__io_configuration_io0_5", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO06
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_6"))); }
            set { this.__SetValueUInt(12, "value__io_configuration_io0_6", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO07
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(12, "value__io_configuration_io0_7"))); }
            set { this.__SetValueUInt(12, "value__io_configuration_io0_7", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO10
        {
            // Group 13 = 12 + 1 for port 1.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_0"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_0", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO11
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_1"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_1", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO12
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_2"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_2", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO13
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_3"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_3", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO14
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_4"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_4", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO15
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_5"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_5", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO16
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_6"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_6", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO17
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(13, "value__io_configuration_io1_7"))); }
            set { this.__SetValueUInt(13, "value__io_configuration_io1_7", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO20
        {
            // Group 14 = 12 + 2; configuring several port 2 pins with AutoFlush off and then
            // calling Flush once sends this group once, not once per pin.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_0"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_0", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO21
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_1"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_1", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO22
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_2"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_2", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO23
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_3"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_3", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO24
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_4"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_4", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO25
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_5"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_5", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO26
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_6"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_6", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO27
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(14, "value__io_configuration_io2_7"))); }
            set { this.__SetValueUInt(14, "value__io_configuration_io2_7", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO30
        {
            // Group 15 closes the IO configuration category; mask interrupt starts at group 16.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_0"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_0", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO31
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_1"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_1", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO32
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_2"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_2", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO33
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_3"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_3", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO34
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_4"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_4", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO35
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_5"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_5", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO36
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_6"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_6", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO37
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(15, "value__io_configuration_io3_7"))); }
            set { this.__SetValueUInt(15, "value__io_configuration_io3_7", ((Byte)value)); }
        }
 
        /// <summary>
        /// Mask interrupt pins use groups 16-19 (4 × 4 + port) and TypeMsk, whose InterruptEnabled
        /// is 0 and InterruptDisabled is 1.
        /// </summary>
        public TypeMsk MaskInterruptIO00
        {
            // A raw 0 reads as InterruptEnabled and a raw 1 as InterruptDisabled; other bytes pass
            // through as unnamed TypeMsk values.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_0"))); }
            // Setting InterruptDisabled stores 1; the rest of group 16's transmit data goes out
            // with it whenever this group is transferred.
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_0", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO01
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_1"))); }
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_1", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO02
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_2"))); }
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_2", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO03
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_3"))); }
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_3", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO04
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_4"))); }
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_4", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO05
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_5"))); }
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_5", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO06
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_6"))); }
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_6", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO07
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(16, "value__mask_interrupt_io0_7"))); }
            set { this.__SetValueUInt(16, "value__mask_interrupt_io0_7", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO10
        {
            // Group 17 = 16 + 1 for port 1.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_0"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_0", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO11
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_1"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_1", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO12
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_2"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_2", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO13
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_3"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_3", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO14
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_4"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_4", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO15
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_5"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_5", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO16
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_6"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_6", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO17
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(17, "value__mask_interrupt_io1_7"))); }
            set { this.__SetValueUInt(17, "value__mask_interrupt_io1_7", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO20
        {
            // Group 18 = 16 + 2; port 3 below reaches 19, the highest plain index.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_0"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_0", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO21
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_1"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_1", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO22
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_2"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_2", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO23
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_3"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_3", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO24
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_4"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_4", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO25
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_5"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_5", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO26
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_6"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_6", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO27
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(18, "value__mask_interrupt_io2_7"))); }
            set { this.__SetValueUInt(18, "value__mask_interrupt_io2_7", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO30
        {
            // Group 19 is the last of the 20 plain groups; the same layout repeats from index 20
            // for the "_ai" properties.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_0"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_0", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO31
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_1"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_1", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO32
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_2"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_2", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO33
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_3"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_3", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO34
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_4"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_4", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO35
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_5"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_5", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO36
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_6"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_6", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO37
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(19, "value__mask_interrupt_io3_7"))); }
            set { this.__SetValueUInt(19, "value__mask_interrupt_io3_7", ((Byte)value)); }
        }

        /// <summary>
        /// The "_ai" groups at indexes 20-39 are separate value groups in the DORLENEX file with their
        /// own messages and dirty flags. A write through a plain property and one through its "_ai"
        /// twin do not update each other's cached transmit data.
        /// </summary>
        public Byte InputPortIO00AI
        {
            // Group 20 = 0 + 20; each read transfers first, as with the plain inputs, but through
            // a different receive message, so reading InputPortIO00 and InputPortIO00AI means two
            // separate transfers.
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_0_ai")); }
        }

        public Byte InputPortIO01AI
        {
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_1_ai")); }
        }

        public Byte InputPortIO02AI
        {
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_2_ai")); }
        }

        public Byte InputPortIO03AI
        {
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_3_ai")); }
        }

        public Byte InputPortIO04AI
        {
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_4_ai")); }
        }

        public Byte InputPortIO05AI
        {
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_5_ai")); }
        }

        public Byte InputPortIO06AI
        {
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_6_ai")); }
        }

        public Byte InputPortIO07AI
        {
            get { return ((Byte)this.__GetValueUInt(20, "value__input_port_io0_7_ai")); }
        }

        public Byte InputPortIO10AI
        {
            // Group 21 = input port 1 + 20.
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_0_ai")); }
        }

        public Byte InputPortIO11AI
        {
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_1_ai")); }
        }

        public Byte InputPortIO12AI
        {
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_2_ai")); }
        }

        public Byte InputPortIO13AI
        {
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_3_ai")); }
        }

        public Byte InputPortIO14AI
        {
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_4_ai")); }
        }

        public Byte InputPortIO15AI
        {
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_5_ai")); }
        }

        public Byte InputPortIO16AI
        {
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_6_ai")); }
        }

        public Byte InputPortIO17AI
        {
            get { return ((Byte)this.__GetValueUInt(21, "value__input_port_io1_7_ai")); }
        }

        public Byte InputPortIO20AI
        {
            // Group 22 = 2 + 20.
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_0_ai")); }
        }

        public Byte InputPortIO21AI
        {
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_1_ai")); }
        }

        public Byte InputPortIO22AI
        {
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_2_ai")); }
        }

        public Byte InputPortIO23AI
        {
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_3_ai")); }
        }

        public Byte InputPortIO24AI
        {
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_4_ai")); }
        }

        public Byte InputPortIO25AI
        {
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_5_ai")); }
        }

        public Byte InputPortIO26AI
        {
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_6_ai")); }
        }

        public Byte InputPortIO27AI
        {
            get { return ((Byte)this.__GetValueUInt(22, "value__input_port_io2_7_ai")); }
        }

        public Byte InputPortIO30AI
        {
            // Group 23 = 3 + 20, the last "_ai" input group.
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_0_ai")); }
        }

        public Byte InputPortIO31AI
        {
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_1_ai")); }
        }

        public Byte InputPortIO32AI
        {
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_2_ai")); }
        }

        public Byte InputPortIO33AI
        {
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_3_ai")); }
        }

        public Byte InputPortIO34AI
        {
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_4_ai")); }
        }

        public Byte InputPortIO35AI
        {
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_5_ai")); }
        }

        public Byte InputPortIO36AI
        {
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_6_ai")); }
        }

        public Byte InputPortIO37AI
        {
            get { return ((Byte)this.__GetValueUInt(23, "value__input_port_io3_7_ai")); }
        }

        public Byte OutputPortIO00AI
        {
            // The "_ai" output groups are 24-27 = 4 + port + 20; reading here transfers receive
            // message 24, not the plain output message at 4.
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_0_ai")); }
            // While AutoFlush is off this raises flag 24, separate from flag 4 that OutputPortIO00
            // uses, so Flush sends both groups if both were written.
            set { this.__SetValueUInt(24, "value__output_port_io0_0_ai", value); }
        }

        public Byte OutputPortIO01AI
        {
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_1_ai")); }
            set { this.__SetValueUInt(24, "value__output_port_io0_1_ai", value); }
        }

        public Byte OutputPortIO02AI
        {
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_2_ai")); }
            set { this.__SetValueUInt(24, "value__output_port_io0_2_ai", value); }
        }

        public Byte OutputPortIO03AI
        {
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_3_ai")); }
            set { this.__SetValueUInt(24, "value__output_port_io0_3_ai", value); }
        }

        public Byte OutputPortIO04AI
        {
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_4_ai")); }
            set { this.__SetValueUInt(24, "value__output_port_io0_4_ai", value); }
        }

        public Byte OutputPortIO05AI
        {
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_5_ai")); }
            set { this.__SetValueUInt(24, "value__output_port_io0_5_ai", value); }
        }

        public Byte OutputPortIO06AI
        {
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_6_ai")); }
            set { this.__SetValueUInt(24, "value__output_port_io0_6_ai", value); }
        }

        public Byte OutputPortIO07AI
        {
            get { return ((Byte)this.__GetValueUInt(24, "value__output_port_io0_7_ai")); }
            set { this.__SetValueUInt(24, "value__output_port_io0_7_ai", value); }
        }

        public Byte OutputPortIO10AI
        {
            // Group 25 = 5 + 20.
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_0_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_0_ai", value); }
        }

        public Byte OutputPortIO11AI
        {
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_1_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_1_ai", value); }
        }

        public Byte OutputPortIO12AI
        {
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_2_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_2_ai", value); }
        }

        public Byte OutputPortIO13AI
        {
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_3_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_3_ai", value); }
        }

        public Byte OutputPortIO14AI
        {
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_4_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_4_ai", value); }
        }

        public Byte OutputPortIO15AI
        {
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_5_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_5_ai", value); }
        }

        public Byte OutputPortIO16AI
        {
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_6_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_6_ai", value); }
        }

        public Byte OutputPortIO17AI
        {
            get { return ((Byte)this.__GetValueUInt(25, "value__output_port_io1_7_ai")); }
            set { this.__SetValueUInt(25, "value__output_port_io1_7_ai", value); }
        }

        public Byte OutputPortIO20AI
        {
            // Group 26 = 6 + 20.
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_0_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_0_ai", value); }
        }

        public Byte OutputPortIO21AI
        {
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_1_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_1_ai", value); }
        }

        public Byte OutputPortIO22AI
        {
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_2_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_2_ai", value); }
        }

        public Byte OutputPortIO23AI
        {
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_3_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_3_ai", value); }
        }

        public Byte OutputPortIO24AI
        {
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_4_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_4_ai", value); }
        }

        public Byte OutputPortIO25AI
        {
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_5_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_5_ai", value); }
        }

        public Byte OutputPortIO26AI
        {
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_6_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_6_ai", value); }
        }

        public Byte OutputPortIO27AI
        {
            get { return ((Byte)this.__GetValueUInt(26, "value__output_port_io2_7_ai")); }
            set { this.__SetValueUInt(26, "value__output_port_io2_7_ai", value); }
        }

        public Byte OutputPortIO30AI
        {
            // Group 27 = 7 + 20, the last "_ai" output group.
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_0_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_0_ai", value); }
        }

        public Byte OutputPortIO31AI
        {
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_1_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_1_ai", value); }
        }

        public Byte OutputPortIO32AI
        {
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_2_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_2_ai", value); }
        }

        public Byte OutputPortIO33AI
        {
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_3_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_3_ai", value); }
        }

        public Byte OutputPortIO34AI
        {
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_4_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_4_ai", value); }
        }

        public Byte OutputPortIO35AI
        {
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_5_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_5_ai", value); }
        }

        public Byte OutputPortIO36AI
        {
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_6_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_6_ai", value); }
        }

        public Byte OutputPortIO37AI
        {
            get { return ((Byte)this.__GetValueUInt(27, "value__output_port_io3_7_ai")); }
            set { this.__SetValueUInt(27, "value__output_port_io3_7_ai", value); }
        }

        public TypePi PolarityInversionIO00AI
        {
            // The "_ai" polarity groups are 28-31 = 8 + port + 20, with the same unchecked TypePi
            // cast as the plain polarity getters.
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_0_ai"))); }
            // Writes the TypePi byte into group 28 only; the plain PolarityInversionIO00 value in
            // group 8's transmit message keeps its own data.
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_0_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO01AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_1_ai"))); }
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_1_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO02AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_2_ai"))); }
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_2_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO03AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_3_ai"))); }
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_3_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO04AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_4_ai"))); }
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_4_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO05AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_5_ai"))); }
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_5_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO06AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_6_ai"))); }
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_6_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO07AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(28, "value__polarity_inversion_io0_7_ai"))); }
            set { this.__SetValueUInt(28, "value__polarity_inversion_io0_7_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO10AI
        {
            // Group 29 = 9 + 20.
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_0_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_0_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO11AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_1_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_1_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO12AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_2_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_2_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO13AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_3_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_3_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO14AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_4_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_4_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO15AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_5_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_5_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO16AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_6_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_6_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO17AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(29, "value__polarity_inversion_io1_7_ai"))); }
            set { this.__SetValueUInt(29, "value__polarity_inversion_io1_7_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO20AI
        {
            // Group 30 = 10 + 20.
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_0_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_0_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO21AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_1_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_1_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO22AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_2_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_2_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO23AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_3_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_3_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO24AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_4_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_4_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO25AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_5_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_5_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO26AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_6_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_6_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO27AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(30, "value__polarity_inversion_io2_7_ai"))); }
            set { this.__SetValueUInt(30, "value__polarity_inversion_io2_7_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO30AI
        {
            // Group 31 = 11 + 20.
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_0_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_0_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO31AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_1_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_1_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO32AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_2_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_2_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO33AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_3_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_3_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO34AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_4_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_4_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO35AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_5_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_5_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO36AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_6_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_6_ai", ((Byte)value)); }
        }
 
        public TypePi PolarityInversionIO37AI
        {
            get { return ((TypePi)((Byte)this.__GetValueUInt(31, "value__polarity_inversion_io3_7_ai"))); }
            set { this.__SetValueUInt(31, "value__polarity_inversion_io3_7_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO00AI
        {
            // The "_ai" IO configuration groups are 32-35 = 12 + port + 20, read through TypeIoc
            // like the plain ones.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_0_ai"))); }
            // Stores 0 for Output or 1 for Input in group 32, then either transfers at once or
            // raises flag 32.
            set { this.__SetValueUInt(32, "value__io_configuration_io0_0_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO01AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_1_ai"))); }
            set { this.__SetValueUInt(32, "value__io_configuration_io0_1_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO02AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_2_ai"))); }
            set { this.__SetValueUInt(32, "value__io_configuration_io0_2_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO03AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_3_ai"))); }
            set { this.__SetValueUInt(32, "value__io_configuration_io0_3_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO04AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_4_ai"))); }
            set { this.__SetValueUInt(32, "value__io_configuration_io0_4_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO05AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_5_ai"))); }
            set { this.__SetValueUInt(32, "value__io_configuration_io0_5_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO06AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_6_ai"))); }
            set { this.__SetValueUInt(32, "value__io_configuration_io0_6_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO07AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(32, "value__io_configuration_io0_7_ai"))); }
            set { this.__SetValueUInt(32, "value__io_configuration_io0_7_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO10AI
        {
            // Group 33 = 13 + 20.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_0_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_0_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO11AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_1_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_1_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO12AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_2_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_2_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO13AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_3_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_3_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO14AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_4_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_4_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO15AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_5_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_5_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO16AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_6_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_6_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO17AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(33, "value__io_configuration_io1_7_ai"))); }
            set { this.__SetValueUInt(33, "value__io_configuration_io1_7_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO20AI
        {
            // Group 34 = 14 + 20.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_0_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_0_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO21AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_1_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_1_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO22AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_2_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_2_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO23AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_3_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_3_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO24AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_4_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_4_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO25AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_5_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_5_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO26AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_6_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_6_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO27AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(34, "value__io_configuration_io2_7_ai"))); }
            set { this.__SetValueUInt(34, "value__io_configuration_io2_7_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO30AI
        {
            // Group 35 = 15 + 20.
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_0_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_0_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO31AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_1_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_1_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO32AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_2_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_2_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO33AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_3_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_3_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO34AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_4_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_4_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO35AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_5_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_5_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO36AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_6_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_6_ai", ((Byte)value)); }
        }
 
        public TypeIoc IOConfigurationIO37AI
        {
            get { return ((TypeIoc)((Byte)this.__GetValueUInt(35, "value__io_configuration_io3_7_ai"))); }
            set { this.__SetValueUInt(35, "value__io_configuration_io3_7_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO00AI
        {
            // The "_ai" mask interrupt groups are 36-39 = 16 + port + 20, read through TypeMsk.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_0_ai"))); }
            // Stores 0 for InterruptEnabled or 1 for InterruptDisabled in group 36's transmit
            // message.
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_0_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO01AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_1_ai"))); }
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_1_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO02AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_2_ai"))); }
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_2_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO03AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_3_ai"))); }
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_3_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO04AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_4_ai"))); }
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_4_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO05AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_5_ai"))); }
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_5_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO06AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_6_ai"))); }
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_6_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO07AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(36, "value__mask_interrupt_io0_7_ai"))); }
            set { this.__SetValueUInt(36, "value__mask_interrupt_io0_7_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO10AI
        {
            // Group 37 = 17 + 20.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_0_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_0_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO11AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_1_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_1_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO12AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_2_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_2_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO13AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_3_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_3_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO14AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_4_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_4_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO15AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_5_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_5_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO16AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_6_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_6_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO17AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(37, "value__mask_interrupt_io1_7_ai"))); }
            set { this.__SetValueUInt(37, "value__mask_interrupt_io1_7_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO20AI
        {
            // Group 38 = 18 + 20.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_0_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_0_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO21AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_1_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_1_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO22AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_2_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_2_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO23AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_3_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_3_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO24AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_4_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_4_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO25AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_5_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_5_ai", ((Byte)value)); }
        }
 
        public TypeMsk MaskInterruptIO26AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_6_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_6_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO27AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(38, "value__mask_interrupt_io2_7_ai"))); }
            set { this.__SetValueUInt(38, "value__mask_interrupt_io2_7_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO30AI
        {
            // Group 39 = 19 + 20, the highest index, which is why __Init allocates its arrays with
            // 40 slots.
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_0_ai"))); }
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_0_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO31AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_1_ai"))); }
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_1_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO32AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_2_ai"))); }
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_2_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO33AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_3_ai"))); }
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_3_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO34AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_4_ai"))); }
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_4_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO35AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_5_ai"))); }
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_5_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO36AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_6_ai"))); }
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_6_ai", ((Byte)value)); }
        }

        public TypeMsk MaskInterruptIO37AI
        {
            get { return ((TypeMsk)((Byte)this.__GetValueUInt(39, "value__mask_interrupt_io3_7_ai"))); }
            // As the last writable slot, flag 39 is the final one Flush checks, so if an earlier
            // group's transfer throws inside Flush, this group's pending data stays flagged.
            set { this.__SetValueUInt(39, "value__mask_interrupt_io3_7_ai", ((Byte)value)); }
        }

        /// <summary>
        /// Builds the transmit and receive pair for slot idx from the group found by id. Passing
        /// true for process_call makes the receive slot the transmit object itself, so one object
        /// serves both directions; every call in __Init passes false, giving each slot two separate
        /// messages.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call)
        {
            // A return of -1 means the loaded DORLENEX file has no such value group. Throwing here
            // stops the object from being built with a null slot, which would otherwise fail later
            // on the first pin access.
            Int32 value_group_idx = value_groups.FindIndexById(id);
            if (value_group_idx == -1)
            {
                // Thrown before slot idx is filled; earlier slots are already built, but the
                // exception leaves the constructor through __Init, so no instance is returned to
                // the caller.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // 4.1 build the DorlenexMasterMessageTx
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

            if (process_call)
            {
                // 5.1.1 in case of a process call the DorlenexMasterMessageRx is the same as the DorlenexMasterMessageTx
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                // 5.1.2 in all other cases, build a new separate DorlenexMasterMessageRx
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
        }

        /// <summary>
        /// Runs once from the constructor. It fetches the groups loaded for this address, sizes the
        /// three arrays to 40 and fills every slot. Adding a group means enlarging all three
        /// arrays, adding an __InitMsgs call and giving the new properties that index.
        /// </summary>
        private void __Init()
        {
            // 2. get the DorlenexMaster.ValueGroups
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // 3. allocate the objects
            m_msgs_tx = new DorlenexMasterMessageTx[40];
            // Typed as the base message class so a slot can hold a receive message or a shared
            // transmit message.
            m_msgs_rx = new DorlenexMasterMessage[40];
            // New Boolean arrays start all false, so a Flush straight after construction sends
            // nothing.
            m_tx_flush_needed = new Boolean[40];

            // 4. init all objects and bind to the DorlenexMaster.ValueGroup object returned by the DorlenexMaster.GetValueGroups(...) method
            this.__InitMsgs(value_groups, 0, "value__input_port_io0_0", false);
            this.__InitMsgs(value_groups, 1, "value__input_port_io1_0", false);
            this.__InitMsgs(value_groups, 2, "value__input_port_io2_0", false);
            this.__InitMsgs(value_groups, 3, "value__input_port_io3_0", false);
            // Output category 1: slots 4-7.
            this.__InitMsgs(value_groups, 4, "value__output_port_io0_0", false);
            this.__InitMsgs(value_groups, 5, "value__output_port_io1_0", false);
            this.__InitMsgs(value_groups, 6, "value__output_port_io2_0", false);
            this.__InitMsgs(value_groups, 7, "value__output_port_io3_0", false);
            // Polarity inversion category 2: slots 8-11, e.g. port 2 gives 2 × 4 + 2 = 10.
            this.__InitMsgs(value_groups, 8, "value__polarity_inversion_io0_0", false);
            this.__InitMsgs(value_groups, 9, "value__polarity_inversion_io1_0", false);
            this.__InitMsgs(value_groups, 10, "value__polarity_inversion_io2_0", false);
            this.__InitMsgs(value_groups, 11, "value__polarity_inversion_io3_0", false);
            // IO configuration category 3: slots 12-15.
            this.__InitMsgs(value_groups, 12, "value__io_configuration_io0_0", false);
            this.__InitMsgs(value_groups, 13, "value__io_configuration_io1_0", false);
            this.__InitMsgs(value_groups, 14, "value__io_configuration_io2_0", false);
            this.__InitMsgs(value_groups, 15, "value__io_configuration_io3_0", false);
            // Mask interrupt category 4: slots 16-19, the last plain groups.
            this.__InitMsgs(value_groups, 16, "value__mask_interrupt_io0_0", false);
            this.__InitMsgs(value_groups, 17, "value__mask_interrupt_io1_0", false);
            this.__InitMsgs(value_groups, 18, "value__mask_interrupt_io2_0", false);
            this.__InitMsgs(value_groups, 19, "value__mask_interrupt_io3_0", false);
            // The "_ai" groups begin here and repeat the plain layout shifted by 20, so input port
            // 0 lands at 0 + 20.
            this.__InitMsgs(value_groups, 20, "value__input_port_io0_0_ai", false);
            this.__InitMsgs(value_groups, 21, "value__input_port_io1_0_ai", false);
            this.__InitMsgs(value_groups, 22, "value__input_port_io2_0_ai", false);
            this.__InitMsgs(value_groups, 23, "value__input_port_io3_0_ai", false);
            // "_ai" outputs: 4 + port + 20 gives slots 24-27.
            this.__InitMsgs(value_groups, 24, "value__output_port_io0_0_ai", false);
            this.__InitMsgs(value_groups, 25, "value__output_port_io1_0_ai", false);
            this.__InitMsgs(value_groups, 26, "value__output_port_io2_0_ai", false);
            this.__InitMsgs(value_groups, 27, "value__output_port_io3_0_ai", false);
            // "_ai" polarity: slots 28-31.
            this.__InitMsgs(value_groups, 28, "value__polarity_inversion_io0_0_ai", false);
            this.__InitMsgs(value_groups, 29, "value__polarity_inversion_io1_0_ai", false);
            this.__InitMsgs(value_groups, 30, "value__polarity_inversion_io2_0_ai", false);
            this.__InitMsgs(value_groups, 31, "value__polarity_inversion_io3_0_ai", false);
            // "_ai" IO configuration: slots 32-35.
            this.__InitMsgs(value_groups, 32, "value__io_configuration_io0_0_ai", false);
            this.__InitMsgs(value_groups, 33, "value__io_configuration_io1_0_ai", false);
            this.__InitMsgs(value_groups, 34, "value__io_configuration_io2_0_ai", false);
            this.__InitMsgs(value_groups, 35, "value__io_configuration_io3_0_ai", false);
            // "_ai" mask interrupt: slots 36-39, filling the array to its last slot.
            this.__InitMsgs(value_groups, 36, "value__mask_interrupt_io0_0_ai", false);
            this.__InitMsgs(value_groups, 37, "value__mask_interrupt_io1_0_ai", false);
            this.__InitMsgs(value_groups, 38, "value__mask_interrupt_io2_0_ai", false);
            this.__InitMsgs(value_groups, 39, "value__mask_interrupt_io3_0_ai", false);

            // set default values
            foreach(DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Defaults are set only in memory, as no TransferData runs during construction, so
                // the device is not written here; the first write to a group sends these defaults
                // for every pin in it not yet set. The foreach meets no null slot because
                // __InitMsgs either fills a slot or throws.
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// The single routing point for all setters: it decides between an immediate transfer and a
        /// deferred one for group idx.
        /// </summary>
        private void __TransferDataTx(Int32 idx)
        {
            if (m_tx_auto_flush)
            {
                // Sends the whole transmit message for this group at once and leaves its flag
                // untouched; any flag left from before is cleared when AutoFlush is turned back
                // on.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated writes to one group raise the same flag, so Flush later sends that
                // group once with the latest combined data.
                m_tx_flush_needed[idx] = true;
            }            
        }

        /// <summary>
        /// Transfers first and then extracts, so every read costs one transfer and returns fresh
        /// data; the value comes back as UInt32 and each property narrows it itself.
        /// </summary>
        private UInt32 __GetValueUInt(Int32 idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // id picks one value inside the message at idx; each property passes an id whose port
            // digit and category match that index.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Stores first and transfers second; reversed, the transfer would send the message without
        /// the new value.
        /// </summary>
        private void __SetValueUInt(Int32 idx, String id, UInt32 value)
        {
            // The callers pass a Byte or an enum cast to Byte, so the value stays within 0-255.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        /// <summary>
        /// Sends every flagged group in index order, 0 to 39, clearing each flag only after its
        /// transfer returns. If a transfer throws, that flag and all later ones stay set and a
        /// second Flush retries them, while earlier groups are already sent and cleared.
        /// </summary>
        public void Flush()
        {
            // Covers all 40 indexes, plain groups before the "_ai" ones, so a flagged output group
            // at 4 goes out before a flagged "_ai" output group at 24.
            for (Int32 idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if(m_tx_flush_needed[idx])
                {                     
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Turning auto flush on sends all pending groups through Flush; turning it off sends
        /// nothing and only changes how later setters behave.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set 
            { 
                // Stored before flushing, so if Flush throws, auto flush is already on and the
                // groups still flagged stay pending until Flush runs again.
                m_tx_auto_flush = value;
                if(m_tx_auto_flush)
                {
                    this.Flush();
                }
            }
        }


    /// <summary>
    /// Byte-backed values for the IO configuration properties; setters write these underlying
    /// numbers as they are, 0 for Output and 1 for Input.
    /// </summary>
    public enum TypeIoc : byte
    {
      Output = 0,
      Input = 1,
    }
    
    /// <summary>
    /// Byte-backed values for the mask interrupt properties: 0 for InterruptEnabled and 1 for
    /// InterruptDisabled.
    /// </summary>
    public enum TypeMsk : byte
    {
      InterruptEnabled = 0,
      InterruptDisabled = 1,
    }
    
    /// <summary>
    /// Byte-backed values for the polarity inversion properties: 0 for Retained and 1 for Inverted.
    /// </summary>
    public enum TypePi : byte
    {
      Retained = 0,
      Inverted = 1,
    }

    }
}

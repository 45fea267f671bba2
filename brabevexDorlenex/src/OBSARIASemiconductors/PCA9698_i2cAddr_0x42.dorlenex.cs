/*
 * Wraps one chip at one I2C address as a set of byte and enum properties, each tied to one named
 * field inside one of 46 value groups read from a DORLENEX description file. The constructor
 * builds the map and master, then __Init looks up every group by id and gives each index a
 * transmit message, seeded with the file defaults, and a receive message. A getter runs a receive
 * transfer for its group and takes one field out by id. A setter stores one field in the group's
 * transmit buffer and then either sends that buffer at once or, with AutoFlush off, marks the
 * group pending until Flush. The group index and field id written into each property must agree
 * with the order of the __InitMsgs calls.
 */
using System;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Driver for one chip at one I2C address. It keeps one transmit and one receive message per
    /// register group: index 0-22 for the plain registers and 23-45 for the "_ai" variants.
    /// Properties only touch the message at their group index.
    /// </summary>
    public class Pca9698
    {
        /// <summary>
        /// Construction using a board and an I2C-address
        /// </summary>
        public Pca9698(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map is limited to the given directory and binds "pca9698.dorlenex" to this address
            // only. The DorlenexMaster built below resolves value groups through it.
            m_dorlenex_map = new DorlenexMap();
            // The path is added as given, and nothing in this class checks it for null or
            // existence; the first place this class depends on it is the GetValueGroups call in
            // __Init.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file name is fixed, so every instance loads the same description and only the
            // address differs. Each instance builds its own map, so two drivers at different
            // addresses do not share this binding.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9698.dorlenex");
            // The master gets the map just filled in, so the directory and file binding must be
            // set before this line. Every transfer this instance makes later goes through this one
            // master.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // Assigned here only and never changed afterwards, so one instance always talks to one
            // address. __Init queries the groups with it, and every message built in __InitMsgs
            // carries it.
            m_i2c_addr = i2c_addr;
            // Auto-flush starts on, so every setter goes to the board at once until AutoFlush is
            // set to false.
            m_tx_auto_flush = true;

            // Must run last because it needs m_dorlenex_master and m_i2c_addr. It throws if the DORLENEX
            // file lacks any expected group, so no half-built instance is returned.
            __Init();
        }

        /// <summary>
        /// Directory and file binding handed to m_dorlenex_master when the constructor runs.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries every bus transfer of this class: the receive transfers in __GetValueUInt and
        /// the transmit transfers in __TransferDataTx and Flush.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit buffers by group index. Each starts with the file defaults and then holds the
        /// last value set for every field of its group. That whole buffer is what a write or Flush
        /// puts on the bus.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages by group index. Every getter call refills one from the chip before it
        /// takes a single field out of it.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each write at once. False only marks m_tx_flush_needed. After construction
        /// only the AutoFlush setter changes it.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Parallel to m_msgs_tx: true at index i means buffer i holds changes not yet sent. It is
        /// set only in __TransferDataTx, cleared only in Flush, and never set while auto-flush is
        /// on.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Init input-value-group messages and output-value-group messages and set the default output values.
        /// </summary>
        private void __Init()
        {
    		//Get all groups first... Best performance is to query groups
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            
            // All three arrays share the same index space, 0 to 45. Their length must equal the
            // number of __InitMsgs calls below: each slot is filled exactly once, so the
            // default-data loop finds no empty entry.
            m_msgs_tx = new DorlenexMasterMessageTx[46];
			// Declared as the base message type so a slot can hold either a receive message or the
			// shared transmit message (see __InitMsgs).
			m_msgs_rx = new DorlenexMasterMessage[46];			
			// One pending-write flag per group, used only while auto-flush is off.
			m_tx_flush_needed = new bool[46];
			
            //Init messages
            __InitMsgs(value_groups, 0, "value__input_port_io0_0", false);
            // The index passed here is the one every property of this group uses. Renumbering a
            // call means changing all its properties too.
            __InitMsgs(value_groups, 1, "value__input_port_io1_0", false);
            // Input groups take indices 0 to 3, one per io prefix io0 to io3. The InputPortIO2x
            // properties read index 2 to match this call.
            __InitMsgs(value_groups, 2, "value__input_port_io2_0", false);
            __InitMsgs(value_groups, 3, "value__input_port_io3_0", false);
            // Output groups follow at 4 to 7, so an output field's index is its io number plus 4.
            // Example: OutputPortIO36 uses 3 + 4 = 7.
            __InitMsgs(value_groups, 4, "value__output_port_io0_0", false);
            __InitMsgs(value_groups, 5, "value__output_port_io1_0", false);
            __InitMsgs(value_groups, 6, "value__output_port_io2_0", false);
            __InitMsgs(value_groups, 7, "value__output_port_io3_0", false);
            // Polarity groups sit at 8 to 11, io number plus 8. Example: PolarityInversionIO25
            // uses 2 + 8 = 10.
            __InitMsgs(value_groups, 8, "value__polarity_inversion_io0_0", false);
            __InitMsgs(value_groups, 9, "value__polarity_inversion_io1_0", false);
            __InitMsgs(value_groups, 10, "value__polarity_inversion_io2_0", false);
            __InitMsgs(value_groups, 11, "value__polarity_inversion_io3_0", false);
            // Configuration groups sit at 12 to 15, io number plus 12. Example:
            // IOConfigurationIO14 uses 1 + 12 = 13.
            __InitMsgs(value_groups, 12, "value__io_configuration_io0_0", false);
            __InitMsgs(value_groups, 13, "value__io_configuration_io1_0", false);
            __InitMsgs(value_groups, 14, "value__io_configuration_io2_0", false);
            __InitMsgs(value_groups, 15, "value__io_configuration_io3_0", false);
            // Mask groups sit at 16 to 19, io number plus 16. Example: MaskInterruptIO31 uses 3 +
            // 16 = 19.
            __InitMsgs(value_groups, 16, "value__mask_interrupt_io0_0", false);
            __InitMsgs(value_groups, 17, "value__mask_interrupt_io1_0", false);
            __InitMsgs(value_groups, 18, "value__mask_interrupt_io2_0", false);
            __InitMsgs(value_groups, 19, "value__mask_interrupt_io3_0", false);
            // One group at index 20 serves all eight OutputStructureConfiguration properties.
            // Unlike the four-group kinds above, it has no per-io offset.
            __InitMsgs(value_groups, 20, "value__output_structure_configuration_io0_0__io0_1", false);
            // Index 21 serves the six ControlAllBanks properties. The group is looked up by its
            // bank_0 field id.
            __InitMsgs(value_groups, 21, "value__control_all_banks_bank_0", false);
            // Index 22 is looked up by the oepol field id, yet ModeOCH, ModeIOAC and ModeSMBA also
            // read and write their fields through this same index.
            __InitMsgs(value_groups, 22, "value__mode_oepol", false);
            // From here the "_ai" groups get their own messages. A write through an AI property
            // does not change the buffer of its plain counterpart, and the reverse also holds.
            __InitMsgs(value_groups, 23, "value__input_port_io0_0_ai", false);
            // Each AI index is the plain index plus 23. Example: input io1 is 1 in the plain set
            // and 1 + 23 = 24 here.
            __InitMsgs(value_groups, 24, "value__input_port_io1_0_ai", false);
            __InitMsgs(value_groups, 25, "value__input_port_io2_0_ai", false);
            __InitMsgs(value_groups, 26, "value__input_port_io3_0_ai", false);
            // Output io0 moves from 4 to 27. Both can hold pending data at the same time, and each
            // is flagged and flushed on its own.
            __InitMsgs(value_groups, 27, "value__output_port_io0_0_ai", false);
            __InitMsgs(value_groups, 28, "value__output_port_io1_0_ai", false);
            __InitMsgs(value_groups, 29, "value__output_port_io2_0_ai", false);
            __InitMsgs(value_groups, 30, "value__output_port_io3_0_ai", false);
            // Polarity groups 31 to 34 mirror 8 to 11 by the same offset of 23.
            __InitMsgs(value_groups, 31, "value__polarity_inversion_io0_0_ai", false);
            __InitMsgs(value_groups, 32, "value__polarity_inversion_io1_0_ai", false);
            __InitMsgs(value_groups, 33, "value__polarity_inversion_io2_0_ai", false);
            __InitMsgs(value_groups, 34, "value__polarity_inversion_io3_0_ai", false);
            // Configuration groups 35 to 38 mirror 12 to 15.
            __InitMsgs(value_groups, 35, "value__io_configuration_io0_0_ai", false);
            __InitMsgs(value_groups, 36, "value__io_configuration_io1_0_ai", false);
            __InitMsgs(value_groups, 37, "value__io_configuration_io2_0_ai", false);
            __InitMsgs(value_groups, 38, "value__io_configuration_io3_0_ai", false);
            // Mask groups 39 to 42 mirror 16 to 19.
            __InitMsgs(value_groups, 39, "value__mask_interrupt_io0_0_ai", false);
            __InitMsgs(value_groups, 40, "value__mask_interrupt_io1_0_ai", false);
            __InitMsgs(value_groups, 41, "value__mask_interrupt_io2_0_ai", false);
            __InitMsgs(value_groups, 42, "value__mask_interrupt_io3_0_ai", false);
            // Index 43 mirrors 20 and serves all eight AI output-structure properties from one
            // buffer.
            __InitMsgs(value_groups, 43, "value__output_structure_configuration_io0_0__io0_1_ai", false);
            // Index 44 mirrors 21 for the six AI control fields.
            __InitMsgs(value_groups, 44, "value__control_all_banks_bank_0_ai", false);
            // The last call fills slot 45, the top of the 46-entry arrays. Adding a group needs a
            // larger size in all three allocations above and a new call with the next index.
            __InitMsgs(value_groups, 45, "value__mode_oepol_ai", false);
            
            //Init default output values
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                // This loads the DORLENEX default into every transmit buffer. A later setter therefore
                // sends the other fields of its group with these defaults, or with earlier set
                // values, not with what the chip holds.
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Init given messages based on the given parameters.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The id names a whole value group; the first field id of the group is used as its
            // key.
            int index = value_groups.FindIndexById(id);

            // A missing group means the DORLENEX file does not match the ids in this class, so
            // construction fails here rather than at first access.
            if (index == -1)
            {
                // This is a plain Exception, and its text does not name the missing id. To find
                // the group that failed, check the ids above against the file. The slots already
                // filled go away with the unfinished object.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // Transmit and receive messages are separate objects. A read does not overwrite values
            // buffered for writing.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);

            // Every call in __Init passes false, so each slot has its own receive message.
            if (!process_call)
            {
                // Both messages at idx come from the same group entry. So the field id a setter
                // writes into the transmit message is also found in the receive message the
                // matching getter reads.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);  
            }
            else
            {
                // With process_call the read goes through the transmit message itself, so a read
                // replaces its buffered data.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Send data to the board
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            // Only the transmit message of this group is sent. It carries every field of the
            // group, not just the one changed. Example: setting OutputPortIO00 sends all eight io0
            // output fields, with the other seven at their buffered values.
            if (m_tx_auto_flush)
            {
                // If this transfer throws, the new value is already in the buffer and no flag is
                // set. Flush will not pick it up, and it is only sent again when a later write to
                // this group starts another transfer.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated writes to the same group while buffering collapse into one transfer of
                // the latest contents at Flush.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Receive uint-data from the board
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            // Every read is a fresh bus transfer of the whole group, even for one field. Writes
            // still buffered by a disabled auto-flush are not seen here, because reads use the
            // separate receive message.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The field id must belong to the group at idx; the property pairs of index and id
            // keep this rule.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Send uint-data to the board
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The field is stored in the transmit buffer before any transfer. With auto-flush off
            // it stays there until Flush.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            // The buffer is updated first, then the transfer runs, so both the immediate send and
            // a later Flush see the new value. Example with AutoFlush false: OutputPortIO10 = 1
            // and then OutputPortIO11 = 1 both land in buffer 5, flag 5 is set once, and Flush
            // sends both in a single transfer.
            __TransferDataTx(idx);
        }        
        
        /// <summary>
        /// Flush buffered 'write' data only.
        /// </summary>
        public void Flush()
        {
            // Groups are sent in index order, plain registers before AI ones, not in the order
            // they were written.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                // Only flagged groups are sent, so a buffer that still holds nothing but its file
                // defaults is never pushed by Flush. Example: if groups 27 and 4 are pending, they
                // go out as 4 and then 27, in whatever order they were written.
                if (m_tx_flush_needed[i])
                {
                    // The flag is cleared only after the transfer returns. If TransferData throws,
                    // this group and all later ones stay pending, while earlier ones are already
                    // cleared.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // A second Flush after a failure starts again at the failed group, because it
                    // and the flagged groups after it are still marked.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Set the 'auto-flush' property. If set to 'false' you must call the
        /// Flush() method to send the buffered 'write' commands to the board.
        /// </summary>
        public bool AutoFlush
        {
            // Turning auto-flush off keeps any flags already set. Writes made while it is off pile
            // up per group, one flag each, until Flush runs or this property is set back to true.
            set
            {
                // The flag is stored before flushing. Setting false sends nothing. Setting true
                // sends all pending groups at once, even if already true.
                m_tx_auto_flush = value;

                // Only the true case sends anything. If Flush throws here, m_tx_auto_flush is
                // already true: later setters transfer directly, while the unsent groups keep
                // their flags for the next Flush.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
            get
            {
                // Returns the stored flag only. A true result does not mean every pending group
                // was sent, because a failed Flush leaves flags behind.
                return m_tx_auto_flush;
            }
        }

        /// <summary>
        /// Value of enum 'Ioc' that defines which state port IOn.0 to port IOn.7 is in. The state
		/// of IO port IOx.7 can be determined by reading its input port.
        /// </summary>
        public enum TypeIoc : byte
        {
            /// <summary>
            /// Stored as a one-bit field; the casts in the properties pass the enum through as 0 or
            /// 1.
            /// </summary>
            Output = 0,
            /// <summary>
            /// Input is 1. A field read back as 2 or more casts to an unnamed TypeIoc, so both ==
            /// Output and == Input are false for it.
            /// </summary>
            Input = 1
        }

        /// <summary>
        /// Value of enum 'Modeioac' that defines whether or not the device will answer or not to an I2C General Call.
		/// When AllCall is answered, all banks will perform the same action (that is the commands sent to the
		/// bank0 will have the same effect in the bank1).
        /// </summary>
        public enum TypeModeIoac : byte
        {
            /// <summary>
            /// The ModeIOAC setters send GPIOAllCallNotAnswered as 0 and GPIOAllCallAnswered as 1
            /// through their byte cast.
            /// </summary>
            GPIOAllCallNotAnswered = 0,
            GPIOAllCallAnswered = 1
        }

        /// <summary>
        /// Value of enum 'ModeOch' that defines whether outputs ports IOn.0 through IOn.7 (bank n, n in 0 to 4) are
		/// updated acting on their port register or on Acknowledge received from all devices on the bus using the
		/// same bank number.
        /// </summary>
        public enum TypeModeOch : byte
        {
            /// <summary>
            /// OutputsChangeOnSTOPCondition is 0 and OutputsChangeOnACK is 1. The ModeOCH
            /// properties pass these numbers straight to the och field of the mode group.
            /// </summary>
            OutputsChangeOnSTOPCondition = 0,
            OutputsChangeOnACK = 1
        }

        /// <summary>
        /// Value of enum 'ModeOepol' that sets the polarity of OE pin #38 and #69 (see Section 6.5.1.1).
        /// </summary>
        public enum TypeModeOepol : byte
        {
            /// <summary>
            /// The members are 0 and 1 of a byte-backed enum, so the (byte) cast in ModeOEPOL's
            /// setter loses no bits for a named value.
            /// </summary>
            OEPinActiveLOW = 0,
            OEPinActiveHIGH = 1
        }

        /// <summary>
        /// Value of enum 'ModeSmba' that defines if the SMBus device responds or not to the Alert Response Address
		/// (ARA), which optional function may be adapted depending on the customer needs.
        /// </summary>
        public enum TypeModeSmba : byte
        {
            /// <summary>
            /// AlertResponseAddressNotAnswered goes out as 0 and AlertResponseAddressAnswered as 1
            /// through the ModeSMBA setters.
            /// </summary>
            AlertResponseAddressNotAnswered = 0,
            AlertResponseAddressAnswered = 1
        }

        /// <summary>
        /// Value of enum 'Msk' that masks the interrupt triggered by IO port IOn.0 to port IOn.7.
        /// </summary>
        public enum TypeMsk : byte
        {
            /// <summary>
            /// Mind the sense: 0 is InterruptEnabled and 1 is InterruptDisabled. Setting
            /// MaskInterruptIO00 to InterruptDisabled writes 1 into field io0_0 of group 16.
            /// </summary>
            InterruptEnabled = 0,
            InterruptDisabled = 1
        }

        /// <summary>
        /// Value of enum 'Outconf' that defines configuration of IO bus outputs pins of the PCA9698. There are two
		/// output configurations:
		/// - Totem pole = high-side and low-side CMOS output stages;
		/// - Open Drain = Output stages concern only the low-side NMOS transistor, this pin being put in
		/// high-impedance when logic state = 1.
		/// The act of programming the config registers will overwrite the device default mapping status. This means
		/// that the factory default action programming specific pins as Output Drain or Totem Pole (refer to Table
		/// 31 in data sheet) express in the table below can be changed by the user programming the bank n config
		/// registers with any value (they are NOT Read Only), provided they always start from the lowest address
		/// IO0.0.
        /// </summary>
        public enum TypeOutconf : byte
        {
            /// <summary>
            /// OpenDrain is sent as 0 and TotemPole as 1 by the OutputStructureConfiguration
            /// setters.
            /// </summary>
            OpenDrain = 0,
            TotemPole = 1
        }

        /// <summary>
        /// Value of enum 'Pi' that inverts (or not) the polarity of the IO bank when IOn.x is set as input.
        /// </summary>
        public enum TypePi : byte
        {
            /// <summary>
            /// Retained is 0 and Inverted is 1. The PolarityInversion setters write these numbers
            /// into the matching field.
            /// </summary>
            Retained = 0,
            Inverted = 1
        }

        #region GPIO Method Set 1
        /// <summary>
        /// Input groups have no setter, so only a receive transfer happens for them. The byte cast
        /// drops any bits above 8 of the field value.
        /// </summary>
        public byte InputPortIO00
        {
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_0"); }
        }
        
        public byte InputPortIO01
        {
            // Reading InputPortIO00 through InputPortIO07 runs eight separate receive transfers of
            // group 0. Reads made one after another can therefore reflect pin states from
            // different moments.
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_1"); }
        }
        
        public byte InputPortIO02
        {
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_2"); }
        }
        
        public byte InputPortIO03
        {
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_3"); }
        }
        
        public byte InputPortIO04
        {
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_4"); }
        }
        
        public byte InputPortIO05
        {
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_5"); }
        }
        
        public byte InputPortIO06
        {
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_6"); }
        }
        
        public byte InputPortIO07
        {
            // This is the last field of group 0. From InputPortIO10 on, ids with io1 must pair
            // with index 1, or group 0 would be asked for a field it does not hold.
            get { return (byte) __GetValueUInt(0, "value__input_port_io0_7"); }
        }
        
        public byte InputPortIO10
        {
            // Group 1 begins here. InputPortIO1x reads field io1_x; for example, InputPortIO13
            // reads io1_3 of index 1.
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_0"); }
        }
        
        public byte InputPortIO11
        {
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_1"); }
        }
        
        public byte InputPortIO12
        {
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_2"); }
        }
        
        public byte InputPortIO13
        {
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_3"); }
        }
        
        public byte InputPortIO14
        {
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_4"); }
        }
        
        public byte InputPortIO15
        {
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_5"); }
        }
        
        public byte InputPortIO16
        {
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_6"); }
        }
        
        public byte InputPortIO17
        {
            get { return (byte) __GetValueUInt(1, "value__input_port_io1_7"); }
        }
        
        public byte InputPortIO20
        {
            // Group 2 begins. InputPortIO25 reads io2_5 through receive message 2.
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_0"); }
        }
        
        public byte InputPortIO21
        {
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_1"); }
        }
        
        public byte InputPortIO22
        {
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_2"); }
        }
        
        public byte InputPortIO23
        {
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_3"); }
        }
        
        public byte InputPortIO24
        {
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_4"); }
        }
        
        public byte InputPortIO25
        {
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_5"); }
        }
        
        public byte InputPortIO26
        {
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_6"); }
        }
        
        public byte InputPortIO27
        {
            get { return (byte) __GetValueUInt(2, "value__input_port_io2_7"); }
        }
        
        public byte InputPortIO30
        {
            // Group 3 begins. Index 3 is the last input group in the plain set.
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_0"); }
        }
        
        public byte InputPortIO31
        {
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_1"); }
        }
        
        public byte InputPortIO32
        {
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_2"); }
        }
        
        public byte InputPortIO33
        {
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_3"); }
        }
        
        public byte InputPortIO34
        {
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_4"); }
        }
        
        public byte InputPortIO35
        {
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_5"); }
        }
        
        public byte InputPortIO36
        {
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_6"); }
        }
        
        public byte InputPortIO37
        {
            // Inputs have no setter, so indices 0 to 3 are never written or flagged. Their
            // transmit buffers still received defaults in __Init.
            get { return (byte) __GetValueUInt(3, "value__input_port_io3_7"); }
        }
        
        public byte OutputPortIO00
        {
            // Getter and setter share index 4 but use different messages: the read goes through
            // m_msgs_rx[4] and the write through m_msgs_tx[4].
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_0"); }
            // The value is already a byte here, so it passes unchanged; only enum setters rely
            // on a cast to narrow.
            set { __SetValueUInt(4, "value__output_port_io0_0", value); }
        }
        
        public byte OutputPortIO01
        {
            // Example with AutoFlush false: after OutputPortIO01 = 1, this getter still returns
            // whatever the chip reports, for instance 0, until Flush sends group 4.
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_1"); }
            // Any byte from 0 to 255 is widened to uint and passed on. This class checks no range,
            // so a value the field cannot hold reaches set_DataAsUInt as it is.
            set { __SetValueUInt(4, "value__output_port_io0_1", value); }
        }
        
        public byte OutputPortIO02
        {
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_2"); }
            set { __SetValueUInt(4, "value__output_port_io0_2", value); }
        }
        
        public byte OutputPortIO03
        {
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_3"); }
            set { __SetValueUInt(4, "value__output_port_io0_3", value); }
        }
        
        public byte OutputPortIO04
        {
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_4"); }
            // Every setter of group 4 resends io0_0 to io0_7 from the buffer. With AutoFlush on,
            // setting all eight one after another means eight transfers of the same group.
            set { __SetValueUInt(4, "value__output_port_io0_4", value); }
        }
        
        public byte OutputPortIO05
        {
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_5"); }
            set { __SetValueUInt(4, "value__output_port_io0_5", value); }
        }
        
        public byte OutputPortIO06
        {
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_6"); }
            set { __SetValueUInt(4, "value__output_port_io0_6", value); }
        }
        
        public byte OutputPortIO07
        {
            get { return (byte) __GetValueUInt(4, "value__output_port_io0_7"); }
            // This is the last field of group 4. When buffering, a write to it sets only flag 4,
            // like the other seven.
            set { __SetValueUInt(4, "value__output_port_io0_7", value); }
        }
        
        public byte OutputPortIO10
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_0"); }
            // Group 5 begins. OutputPortIO1x writes field io1_x into buffer 5, and its getter
            // reads receive message 5.
            set { __SetValueUInt(5, "value__output_port_io1_0", value); }
        }
        
        public byte OutputPortIO11
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_1"); }
            set { __SetValueUInt(5, "value__output_port_io1_1", value); }
        }
        
        public byte OutputPortIO12
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_2"); }
            set { __SetValueUInt(5, "value__output_port_io1_2", value); }
        }
        
        public byte OutputPortIO13
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_3"); }
            set { __SetValueUInt(5, "value__output_port_io1_3", value); }
        }
        
        public byte OutputPortIO14
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_4"); }
            set { __SetValueUInt(5, "value__output_port_io1_4", value); }
        }
        
        public byte OutputPortIO15
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_5"); }
            set { __SetValueUInt(5, "value__output_port_io1_5", value); }
        }
        
        public byte OutputPortIO16
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_6"); }
            set { __SetValueUInt(5, "value__output_port_io1_6", value); }
        }
        
        public byte OutputPortIO17
        {
            get { return (byte) __GetValueUInt(5, "value__output_port_io1_7"); }
            set { __SetValueUInt(5, "value__output_port_io1_7", value); }
        }
        
        public byte OutputPortIO20
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_0"); }
            // Group 6 begins. OutputPortIO2x uses buffer 6 and receive message 6.
            set { __SetValueUInt(6, "value__output_port_io2_0", value); }
        }
        
        public byte OutputPortIO21
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_1"); }
            set { __SetValueUInt(6, "value__output_port_io2_1", value); }
        }
        
        public byte OutputPortIO22
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_2"); }
            set { __SetValueUInt(6, "value__output_port_io2_2", value); }
        }
        
        public byte OutputPortIO23
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_3"); }
            set { __SetValueUInt(6, "value__output_port_io2_3", value); }
        }
        
        public byte OutputPortIO24
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_4"); }
            set { __SetValueUInt(6, "value__output_port_io2_4", value); }
        }
        
        public byte OutputPortIO25
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_5"); }
            set { __SetValueUInt(6, "value__output_port_io2_5", value); }
        }
        
        public byte OutputPortIO26
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_6"); }
            set { __SetValueUInt(6, "value__output_port_io2_6", value); }
        }
        
        public byte OutputPortIO27
        {
            get { return (byte) __GetValueUInt(6, "value__output_port_io2_7"); }
            set { __SetValueUInt(6, "value__output_port_io2_7", value); }
        }
        
        public byte OutputPortIO30
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_0"); }
            // Group 7 begins for OutputPortIO3x, the last plain output group.
            set { __SetValueUInt(7, "value__output_port_io3_0", value); }
        }
        
        public byte OutputPortIO31
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_1"); }
            set { __SetValueUInt(7, "value__output_port_io3_1", value); }
        }
        
        public byte OutputPortIO32
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_2"); }
            set { __SetValueUInt(7, "value__output_port_io3_2", value); }
        }
        
        public byte OutputPortIO33
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_3"); }
            set { __SetValueUInt(7, "value__output_port_io3_3", value); }
        }
        
        public byte OutputPortIO34
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_4"); }
            set { __SetValueUInt(7, "value__output_port_io3_4", value); }
        }
        
        public byte OutputPortIO35
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_5"); }
            set { __SetValueUInt(7, "value__output_port_io3_5", value); }
        }
        
        public byte OutputPortIO36
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_6"); }
            set { __SetValueUInt(7, "value__output_port_io3_6", value); }
        }
        
        public byte OutputPortIO37
        {
            get { return (byte) __GetValueUInt(7, "value__output_port_io3_7"); }
            // Writing OutputPortIO37 and then OutputPortIO00 with AutoFlush false sets flags 7 and
            // 4. Flush sends 4 before 7.
            set { __SetValueUInt(7, "value__output_port_io3_7", value); }
        }
        
        public TypePi PolarityInversionIO00
        {
            // The enum cast does not check the range. A field value other than 0 or 1 gives an
            // unnamed TypePi value rather than an error.
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_0"); }
            // The enum is byte-backed, so (byte) value keeps every bit before it is widened to
            // uint. Inverted becomes 1 and Retained becomes 0.
            set { __SetValueUInt(8, "value__polarity_inversion_io0_0", (byte) value); }
        }
        
        public TypePi PolarityInversionIO01
        {
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_1"); }
            // Example: PolarityInversionIO01 = Inverted stores 1 in field io0_1 of buffer 8. The
            // other seven io0 polarity fields keep their buffered values.
            set { __SetValueUInt(8, "value__polarity_inversion_io0_1", (byte) value); }
        }
        
        public TypePi PolarityInversionIO02
        {
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_2"); }
            set { __SetValueUInt(8, "value__polarity_inversion_io0_2", (byte) value); }
        }
        
        public TypePi PolarityInversionIO03
        {
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_3"); }
            set { __SetValueUInt(8, "value__polarity_inversion_io0_3", (byte) value); }
        }
        
        public TypePi PolarityInversionIO04
        {
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_4"); }
            set { __SetValueUInt(8, "value__polarity_inversion_io0_4", (byte) value); }
        }
        
        public TypePi PolarityInversionIO05
        {
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_5"); }
            set { __SetValueUInt(8, "value__polarity_inversion_io0_5", (byte) value); }
        }
        
        public TypePi PolarityInversionIO06
        {
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_6"); }
            set { __SetValueUInt(8, "value__polarity_inversion_io0_6", (byte) value); }
        }
        
        public TypePi PolarityInversionIO07
        {
            get { return (TypePi) __GetValueUInt(8, "value__polarity_inversion_io0_7"); }
            // This is the last field of group 8. The io1 polarity properties below switch to index
            // 9.
            set { __SetValueUInt(8, "value__polarity_inversion_io0_7", (byte) value); }
        }
        
        public TypePi PolarityInversionIO10
        {
            // Group 9 begins: PolarityInversionIO1x uses 1 + 8.
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_0"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_0", (byte) value); }
        }
        
        public TypePi PolarityInversionIO11
        {
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_1"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_1", (byte) value); }
        }
        
        public TypePi PolarityInversionIO12
        {
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_2"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_2", (byte) value); }
        }
        
        public TypePi PolarityInversionIO13
        {
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_3"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_3", (byte) value); }
        }
        
        public TypePi PolarityInversionIO14
        {
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_4"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_4", (byte) value); }
        }
        
        public TypePi PolarityInversionIO15
        {
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_5"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_5", (byte) value); }
        }
        
        public TypePi PolarityInversionIO16
        {
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_6"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_6", (byte) value); }
        }
        
        public TypePi PolarityInversionIO17
        {
            get { return (TypePi) __GetValueUInt(9, "value__polarity_inversion_io1_7"); }
            set { __SetValueUInt(9, "value__polarity_inversion_io1_7", (byte) value); }
        }
        
        public TypePi PolarityInversionIO20
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_0"); }
            // Group 10 serves PolarityInversionIO2x. Both its getter and setter must keep index
            // 10.
            set { __SetValueUInt(10, "value__polarity_inversion_io2_0", (byte) value); }
        }
        
        public TypePi PolarityInversionIO21
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_1"); }
            set { __SetValueUInt(10, "value__polarity_inversion_io2_1", (byte) value); }
        }
        
        public TypePi PolarityInversionIO22
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_2"); }
            set { __SetValueUInt(10, "value__polarity_inversion_io2_2", (byte) value); }
        }
        
        public TypePi PolarityInversionIO23
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_3"); }
            set { __SetValueUInt(10, "value__polarity_inversion_io2_3", (byte) value); }
        }
        
        public TypePi PolarityInversionIO24
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_4"); }
            set { __SetValueUInt(10, "value__polarity_inversion_io2_4", (byte) value); }
        }
        
        public TypePi PolarityInversionIO25
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_5"); }
            set { __SetValueUInt(10, "value__polarity_inversion_io2_5", (byte) value); }
        }
        
        public TypePi PolarityInversionIO26
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_6"); }
            set { __SetValueUInt(10, "value__polarity_inversion_io2_6", (byte) value); }
        }
        
        public TypePi PolarityInversionIO27
        {
            get { return (TypePi) __GetValueUInt(10, "value__polarity_inversion_io2_7"); }
            set { __SetValueUInt(10, "value__polarity_inversion_io2_7", (byte) value); }
        }
        
        public TypePi PolarityInversionIO30
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_0"); }
            // Group 11 serves PolarityInversionIO3x, the last plain polarity group.
            set { __SetValueUInt(11, "value__polarity_inversion_io3_0", (byte) value); }
        }
        
        public TypePi PolarityInversionIO31
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_1"); }
            set { __SetValueUInt(11, "value__polarity_inversion_io3_1", (byte) value); }
        }
        
        public TypePi PolarityInversionIO32
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_2"); }
            set { __SetValueUInt(11, "value__polarity_inversion_io3_2", (byte) value); }
        }
        
        public TypePi PolarityInversionIO33
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_3"); }
            set { __SetValueUInt(11, "value__polarity_inversion_io3_3", (byte) value); }
        }
        
        public TypePi PolarityInversionIO34
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_4"); }
            set { __SetValueUInt(11, "value__polarity_inversion_io3_4", (byte) value); }
        }
        
        public TypePi PolarityInversionIO35
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_5"); }
            set { __SetValueUInt(11, "value__polarity_inversion_io3_5", (byte) value); }
        }
        
        public TypePi PolarityInversionIO36
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_6"); }
            set { __SetValueUInt(11, "value__polarity_inversion_io3_6", (byte) value); }
        }
        
        public TypePi PolarityInversionIO37
        {
            get { return (TypePi) __GetValueUInt(11, "value__polarity_inversion_io3_7"); }
            // A write here, like any polarity write, marks only group 11 when buffering.
            set { __SetValueUInt(11, "value__polarity_inversion_io3_7", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO00
        {
            // Reads field io0_0 of group 12. In unchecked code a field value of 257 casts to
            // (TypeIoc)1, which is Input, because the conversion keeps only the low byte. With
            // overflow checking on, the same cast throws instead.
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_0"); }
            // Output is sent as 0 and Input as 1 into buffer 12.
            set { __SetValueUInt(12, "value__io_configuration_io0_0", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO01
        {
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_1"); }
            set { __SetValueUInt(12, "value__io_configuration_io0_1", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO02
        {
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_2"); }
            set { __SetValueUInt(12, "value__io_configuration_io0_2", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO03
        {
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_3"); }
            set { __SetValueUInt(12, "value__io_configuration_io0_3", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO04
        {
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_4"); }
            set { __SetValueUInt(12, "value__io_configuration_io0_4", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO05
        {
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_5"); }
            set { __SetValueUInt(12, "value__io_configuration_io0_5", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO06
        {
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_6"); }
            set { __SetValueUInt(12, "value__io_configuration_io0_6", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO07
        {
            get { return (TypeIoc) __GetValueUInt(12, "value__io_configuration_io0_7"); }
            set { __SetValueUInt(12, "value__io_configuration_io0_7", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO10
        {
            // Group 13 begins for IOConfigurationIO1x, index 1 + 12.
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_0"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_0", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO11
        {
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_1"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_1", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO12
        {
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_2"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_2", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO13
        {
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_3"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_3", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO14
        {
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_4"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_4", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO15
        {
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_5"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_5", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO16
        {
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_6"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_6", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO17
        {
            get { return (TypeIoc) __GetValueUInt(13, "value__io_configuration_io1_7"); }
            set { __SetValueUInt(13, "value__io_configuration_io1_7", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO20
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_0"); }
            // Group 14 serves IOConfigurationIO2x.
            set { __SetValueUInt(14, "value__io_configuration_io2_0", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO21
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_1"); }
            set { __SetValueUInt(14, "value__io_configuration_io2_1", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO22
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_2"); }
            set { __SetValueUInt(14, "value__io_configuration_io2_2", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO23
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_3"); }
            set { __SetValueUInt(14, "value__io_configuration_io2_3", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO24
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_4"); }
            set { __SetValueUInt(14, "value__io_configuration_io2_4", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO25
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_5"); }
            set { __SetValueUInt(14, "value__io_configuration_io2_5", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO26
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_6"); }
            set { __SetValueUInt(14, "value__io_configuration_io2_6", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO27
        {
            get { return (TypeIoc) __GetValueUInt(14, "value__io_configuration_io2_7"); }
            set { __SetValueUInt(14, "value__io_configuration_io2_7", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO30
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_0"); }
            // Group 15 serves IOConfigurationIO3x, the last plain configuration group.
            set { __SetValueUInt(15, "value__io_configuration_io3_0", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO31
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_1"); }
            set { __SetValueUInt(15, "value__io_configuration_io3_1", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO32
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_2"); }
            set { __SetValueUInt(15, "value__io_configuration_io3_2", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO33
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_3"); }
            set { __SetValueUInt(15, "value__io_configuration_io3_3", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO34
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_4"); }
            set { __SetValueUInt(15, "value__io_configuration_io3_4", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO35
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_5"); }
            set { __SetValueUInt(15, "value__io_configuration_io3_5", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO36
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_6"); }
            set { __SetValueUInt(15, "value__io_configuration_io3_6", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO37
        {
            get { return (TypeIoc) __GetValueUInt(15, "value__io_configuration_io3_7"); }
            // This is the last field of group 15. Its setter resends the other seven io3
            // configuration fields as buffered.
            set { __SetValueUInt(15, "value__io_configuration_io3_7", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO00
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_0"); }
            // InterruptDisabled sends 1 and InterruptEnabled sends 0 for field io0_0 of buffer 16.
            set { __SetValueUInt(16, "value__mask_interrupt_io0_0", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO01
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_1"); }
            set { __SetValueUInt(16, "value__mask_interrupt_io0_1", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO02
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_2"); }
            set { __SetValueUInt(16, "value__mask_interrupt_io0_2", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO03
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_3"); }
            set { __SetValueUInt(16, "value__mask_interrupt_io0_3", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO04
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_4"); }
            set { __SetValueUInt(16, "value__mask_interrupt_io0_4", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO05
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_5"); }
            set { __SetValueUInt(16, "value__mask_interrupt_io0_5", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO06
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_6"); }
            set { __SetValueUInt(16, "value__mask_interrupt_io0_6", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO07
        {
            get { return (TypeMsk) __GetValueUInt(16, "value__mask_interrupt_io0_7"); }
            set { __SetValueUInt(16, "value__mask_interrupt_io0_7", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO10
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_0"); }
            // Group 17 begins: MaskInterruptIO1x uses 1 + 16.
            set { __SetValueUInt(17, "value__mask_interrupt_io1_0", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO11
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_1"); }
            set { __SetValueUInt(17, "value__mask_interrupt_io1_1", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO12
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_2"); }
            set { __SetValueUInt(17, "value__mask_interrupt_io1_2", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO13
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_3"); }
            set { __SetValueUInt(17, "value__mask_interrupt_io1_3", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO14
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_4"); }
            set { __SetValueUInt(17, "value__mask_interrupt_io1_4", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO15
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_5"); }
            set { __SetValueUInt(17, "value__mask_interrupt_io1_5", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO16
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_6"); }
            set { __SetValueUInt(17, "value__mask_interrupt_io1_6", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO17
        {
            get { return (TypeMsk) __GetValueUInt(17, "value__mask_interrupt_io1_7"); }
            set { __SetValueUInt(17, "value__mask_interrupt_io1_7", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO20
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_0"); }
            // Group 18 serves MaskInterruptIO2x.
            set { __SetValueUInt(18, "value__mask_interrupt_io2_0", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO21
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_1"); }
            set { __SetValueUInt(18, "value__mask_interrupt_io2_1", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO22
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_2"); }
            set { __SetValueUInt(18, "value__mask_interrupt_io2_2", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO23
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_3"); }
            set { __SetValueUInt(18, "value__mask_interrupt_io2_3", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO24
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_4"); }
            set { __SetValueUInt(18, "value__mask_interrupt_io2_4", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO25
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_5"); }
            set { __SetValueUInt(18, "value__mask_interrupt_io2_5", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO26
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_6"); }
            set { __SetValueUInt(18, "value__mask_interrupt_io2_6", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO27
        {
            get { return (TypeMsk) __GetValueUInt(18, "value__mask_interrupt_io2_7"); }
            set { __SetValueUInt(18, "value__mask_interrupt_io2_7", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO30
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_0"); }
            // Group 19 serves MaskInterruptIO3x, the last plain mask group.
            set { __SetValueUInt(19, "value__mask_interrupt_io3_0", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO31
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_1"); }
            set { __SetValueUInt(19, "value__mask_interrupt_io3_1", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO32
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_2"); }
            set { __SetValueUInt(19, "value__mask_interrupt_io3_2", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO33
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_3"); }
            set { __SetValueUInt(19, "value__mask_interrupt_io3_3", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO34
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_4"); }
            set { __SetValueUInt(19, "value__mask_interrupt_io3_4", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO35
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_5"); }
            set { __SetValueUInt(19, "value__mask_interrupt_io3_5", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO36
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_6"); }
            set { __SetValueUInt(19, "value__mask_interrupt_io3_6", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO37
        {
            get { return (TypeMsk) __GetValueUInt(19, "value__mask_interrupt_io3_7"); }
            // This is the last plain mask field. With AutoFlush false, a write here sets only flag
            // 19.
            set { __SetValueUInt(19, "value__mask_interrupt_io3_7", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO00IO01
        {
            // All eight output-structure fields, including bank 4, live in group 20. Writing one
            // of them sends the others as buffered.
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io0_0__io0_1"); }
            // The field id joins two io names with a double underscore. Lookup is by exact string,
            // so the id must match the file's spelling character for character.
            set { __SetValueUInt(20, "value__output_structure_configuration_io0_0__io0_1", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO02IO03
        {
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io0_2__io0_3"); }
            // Example: OutputStructureConfigurationIO02IO03 = TotemPole stores 1 in its field of
            // buffer 20. With AutoFlush on, all eight fields of group 20 are then sent.
            set { __SetValueUInt(20, "value__output_structure_configuration_io0_2__io0_3", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO04IO05
        {
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io0_4__io0_5"); }
            set { __SetValueUInt(20, "value__output_structure_configuration_io0_4__io0_5", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO06IO07
        {
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io0_6__io0_7"); }
            set { __SetValueUInt(20, "value__output_structure_configuration_io0_6__io0_7", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO10IO17
        {
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io1_0__io1_7"); }
            set { __SetValueUInt(20, "value__output_structure_configuration_io1_0__io1_7", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO20IO27
        {
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io2_0__io2_7"); }
            set { __SetValueUInt(20, "value__output_structure_configuration_io2_0__io2_7", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO30IO37
        {
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io3_0__io3_7"); }
            set { __SetValueUInt(20, "value__output_structure_configuration_io3_0__io3_7", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO40IO47
        {
            get { return (TypeOutconf) __GetValueUInt(20, "value__output_structure_configuration_io4_0__io4_7"); }
            // Of the field ids in the plain set, only this one names io4. It still shares buffer
            // 20 with the io0 to io3 fields.
            set { __SetValueUInt(20, "value__output_structure_configuration_io4_0__io4_7", (byte) value); }
        }
        
        public byte ControlAllBanksBank0
        {
            // The bank and BSEL fields share group 21, so any of these setters resends all six.
            get { return (byte) __GetValueUInt(21, "value__control_all_banks_bank_0"); }
            // These properties pass a plain byte, not an enum, so any value from 0 to 255 goes
            // into the field without a check in this class.
            set { __SetValueUInt(21, "value__control_all_banks_bank_0", value); }
        }
        
        public byte ControlAllBanksBank1
        {
            get { return (byte) __GetValueUInt(21, "value__control_all_banks_bank_1"); }
            // Example: ControlAllBanksBank1 = 3 stores 3 in field bank_1 of buffer 21. Whether 3
            // fits that field is not checked here.
            set { __SetValueUInt(21, "value__control_all_banks_bank_1", value); }
        }
        
        public byte ControlAllBanksBank2
        {
            get { return (byte) __GetValueUInt(21, "value__control_all_banks_bank_2"); }
            set { __SetValueUInt(21, "value__control_all_banks_bank_2", value); }
        }
        
        public byte ControlAllBanksBank3
        {
            get { return (byte) __GetValueUInt(21, "value__control_all_banks_bank_3"); }
            set { __SetValueUInt(21, "value__control_all_banks_bank_3", value); }
        }
        
        public byte ControlAllBanksBank4
        {
            get { return (byte) __GetValueUInt(21, "value__control_all_banks_bank_4"); }
            set { __SetValueUInt(21, "value__control_all_banks_bank_4", value); }
        }
        
        public byte ControlAllBanksBSEL
        {
            get { return (byte) __GetValueUInt(21, "value__control_all_banks_bsel"); }
            // BSEL shares buffer 21 with the bank fields. Reading it runs a full receive of group
            // 21, like any bank getter.
            set { __SetValueUInt(21, "value__control_all_banks_bsel", value); }
        }
        
        public TypeModeOepol ModeOEPOL
        {
            // The four mode fields share group 22; one setter sends all four as buffered.
            get { return (TypeModeOepol) __GetValueUInt(22, "value__mode_oepol"); }
            // OEPinActiveHIGH is written as 1 into field oepol of buffer 22.
            set { __SetValueUInt(22, "value__mode_oepol", (byte) value); }
        }
        
        public TypeModeOch ModeOCH
        {
            get { return (TypeModeOch) __GetValueUInt(22, "value__mode_och"); }
            // ModeOCH uses index 22 although that group was looked up by the oepol id. The och
            // field must therefore belong to that same group in the file.
            set { __SetValueUInt(22, "value__mode_och", (byte) value); }
        }
        
        public TypeModeIoac ModeIOAC
        {
            get { return (TypeModeIoac) __GetValueUInt(22, "value__mode_ioac"); }
            // The ioac field also sits in group 22. Setting it resends oepol, och and smba from
            // the buffer.
            set { __SetValueUInt(22, "value__mode_ioac", (byte) value); }
        }
        
        public TypeModeSmba ModeSMBA
        {
            get { return (TypeModeSmba) __GetValueUInt(22, "value__mode_smba"); }
            // This is the last plain property. A write here marks only group 22 when buffering.
            set { __SetValueUInt(22, "value__mode_smba", (byte) value); }
        }
        #endregion

        #region GPIO Method Set 2
        /// <summary>
        /// AI reads use group indices 23-45 with their own messages, independent of the plain
        /// properties above.
        /// </summary>
        public byte InputPortIO00AI
        {
            // Reads field io0_0_ai of group 23. The _ai suffix is part of the id, so a plain id
            // cannot be used at these indices.
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_0_ai"); }
        }
        
        public byte InputPortIO01AI
        {
            // Like the plain inputs, each AI input read is its own receive transfer of the whole
            // group 23.
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_1_ai"); }
        }
        
        public byte InputPortIO02AI
        {
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_2_ai"); }
        }
        
        public byte InputPortIO03AI
        {
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_3_ai"); }
        }
        
        public byte InputPortIO04AI
        {
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_4_ai"); }
        }
        
        public byte InputPortIO05AI
        {
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_5_ai"); }
        }
        
        public byte InputPortIO06AI
        {
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_6_ai"); }
        }
        
        public byte InputPortIO07AI
        {
            get { return (byte) __GetValueUInt(23, "value__input_port_io0_7_ai"); }
        }
        
        public byte InputPortIO10AI
        {
            // Group 24 = 1 + 23 serves InputPortIO1xAI.
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_0_ai"); }
        }
        
        public byte InputPortIO11AI
        {
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_1_ai"); }
        }
        
        public byte InputPortIO12AI
        {
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_2_ai"); }
        }
        
        public byte InputPortIO13AI
        {
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_3_ai"); }
        }
        
        public byte InputPortIO14AI
        {
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_4_ai"); }
        }
        
        public byte InputPortIO15AI
        {
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_5_ai"); }
        }
        
        public byte InputPortIO16AI
        {
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_6_ai"); }
        }
        
        public byte InputPortIO17AI
        {
            get { return (byte) __GetValueUInt(24, "value__input_port_io1_7_ai"); }
        }
        
        public byte InputPortIO20AI
        {
            // Group 25 serves InputPortIO2xAI.
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_0_ai"); }
        }
        
        public byte InputPortIO21AI
        {
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_1_ai"); }
        }
        
        public byte InputPortIO22AI
        {
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_2_ai"); }
        }
        
        public byte InputPortIO23AI
        {
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_3_ai"); }
        }
        
        public byte InputPortIO24AI
        {
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_4_ai"); }
        }
        
        public byte InputPortIO25AI
        {
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_5_ai"); }
        }
        
        public byte InputPortIO26AI
        {
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_6_ai"); }
        }
        
        public byte InputPortIO27AI
        {
            get { return (byte) __GetValueUInt(25, "value__input_port_io2_7_ai"); }
        }
        
        public byte InputPortIO30AI
        {
            // Group 26 serves InputPortIO3xAI, the last AI input group.
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_0_ai"); }
        }
        
        public byte InputPortIO31AI
        {
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_1_ai"); }
        }
        
        public byte InputPortIO32AI
        {
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_2_ai"); }
        }
        
        public byte InputPortIO33AI
        {
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_3_ai"); }
        }
        
        public byte InputPortIO34AI
        {
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_4_ai"); }
        }
        
        public byte InputPortIO35AI
        {
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_5_ai"); }
        }
        
        public byte InputPortIO36AI
        {
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_6_ai"); }
        }
        
        public byte InputPortIO37AI
        {
            // No AI input has a setter, so indices 23 to 26 are never flagged or flushed.
            get { return (byte) __GetValueUInt(26, "value__input_port_io3_7_ai"); }
        }
        
        public byte OutputPortIO00AI
        {
            // The getter reads receive message 27, which is separate from message 4 used by
            // OutputPortIO00. Reading both runs two independent transfers.
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_0_ai"); }
            // Writes here mark only group 27. A pending write to OutputPortIO00 (group 4) is
            // flushed on its own.
            set { __SetValueUInt(27, "value__output_port_io0_0_ai", value); }
        }
        
        public byte OutputPortIO01AI
        {
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_1_ai"); }
            // Example with AutoFlush false: OutputPortIO01AI = 1 sets flag 27 and OutputPortIO01 =
            // 1 sets flag 4. Flush then sends group 4 first and group 27 second.
            set { __SetValueUInt(27, "value__output_port_io0_1_ai", value); }
        }
        
        public byte OutputPortIO02AI
        {
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_2_ai"); }
            set { __SetValueUInt(27, "value__output_port_io0_2_ai", value); }
        }
        
        public byte OutputPortIO03AI
        {
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_3_ai"); }
            set { __SetValueUInt(27, "value__output_port_io0_3_ai", value); }
        }
        
        public byte OutputPortIO04AI
        {
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_4_ai"); }
            set { __SetValueUInt(27, "value__output_port_io0_4_ai", value); }
        }
        
        public byte OutputPortIO05AI
        {
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_5_ai"); }
            set { __SetValueUInt(27, "value__output_port_io0_5_ai", value); }
        }
        
        public byte OutputPortIO06AI
        {
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_6_ai"); }
            set { __SetValueUInt(27, "value__output_port_io0_6_ai", value); }
        }
        
        public byte OutputPortIO07AI
        {
            get { return (byte) __GetValueUInt(27, "value__output_port_io0_7_ai"); }
            set { __SetValueUInt(27, "value__output_port_io0_7_ai", value); }
        }
        
        public byte OutputPortIO10AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_0_ai"); }
            // Group 28 = 5 + 23 serves OutputPortIO1xAI.
            set { __SetValueUInt(28, "value__output_port_io1_0_ai", value); }
        }
        
        public byte OutputPortIO11AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_1_ai"); }
            set { __SetValueUInt(28, "value__output_port_io1_1_ai", value); }
        }
        
        public byte OutputPortIO12AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_2_ai"); }
            set { __SetValueUInt(28, "value__output_port_io1_2_ai", value); }
        }
        
        public byte OutputPortIO13AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_3_ai"); }
            set { __SetValueUInt(28, "value__output_port_io1_3_ai", value); }
        }
        
        public byte OutputPortIO14AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_4_ai"); }
            set { __SetValueUInt(28, "value__output_port_io1_4_ai", value); }
        }
        
        public byte OutputPortIO15AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_5_ai"); }
            set { __SetValueUInt(28, "value__output_port_io1_5_ai", value); }
        }
        
        public byte OutputPortIO16AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_6_ai"); }
            set { __SetValueUInt(28, "value__output_port_io1_6_ai", value); }
        }
        
        public byte OutputPortIO17AI
        {
            get { return (byte) __GetValueUInt(28, "value__output_port_io1_7_ai"); }
            set { __SetValueUInt(28, "value__output_port_io1_7_ai", value); }
        }
        
        public byte OutputPortIO20AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_0_ai"); }
            // Group 29 serves OutputPortIO2xAI.
            set { __SetValueUInt(29, "value__output_port_io2_0_ai", value); }
        }
        
        public byte OutputPortIO21AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_1_ai"); }
            set { __SetValueUInt(29, "value__output_port_io2_1_ai", value); }
        }
        
        public byte OutputPortIO22AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_2_ai"); }
            set { __SetValueUInt(29, "value__output_port_io2_2_ai", value); }
        }
        
        public byte OutputPortIO23AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_3_ai"); }
            set { __SetValueUInt(29, "value__output_port_io2_3_ai", value); }
        }
        
        public byte OutputPortIO24AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_4_ai"); }
            set { __SetValueUInt(29, "value__output_port_io2_4_ai", value); }
        }
        
        public byte OutputPortIO25AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_5_ai"); }
            set { __SetValueUInt(29, "value__output_port_io2_5_ai", value); }
        }
        
        public byte OutputPortIO26AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_6_ai"); }
            set { __SetValueUInt(29, "value__output_port_io2_6_ai", value); }
        }
        
        public byte OutputPortIO27AI
        {
            get { return (byte) __GetValueUInt(29, "value__output_port_io2_7_ai"); }
            set { __SetValueUInt(29, "value__output_port_io2_7_ai", value); }
        }
        
        public byte OutputPortIO30AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_0_ai"); }
            // Group 30 serves OutputPortIO3xAI, the last AI output group.
            set { __SetValueUInt(30, "value__output_port_io3_0_ai", value); }
        }
        
        public byte OutputPortIO31AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_1_ai"); }
            set { __SetValueUInt(30, "value__output_port_io3_1_ai", value); }
        }
        
        public byte OutputPortIO32AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_2_ai"); }
            set { __SetValueUInt(30, "value__output_port_io3_2_ai", value); }
        }
        
        public byte OutputPortIO33AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_3_ai"); }
            set { __SetValueUInt(30, "value__output_port_io3_3_ai", value); }
        }
        
        public byte OutputPortIO34AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_4_ai"); }
            set { __SetValueUInt(30, "value__output_port_io3_4_ai", value); }
        }
        
        public byte OutputPortIO35AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_5_ai"); }
            set { __SetValueUInt(30, "value__output_port_io3_5_ai", value); }
        }
        
        public byte OutputPortIO36AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_6_ai"); }
            set { __SetValueUInt(30, "value__output_port_io3_6_ai", value); }
        }
        
        public byte OutputPortIO37AI
        {
            get { return (byte) __GetValueUInt(30, "value__output_port_io3_7_ai"); }
            // Setting this does not touch buffer 7. OutputPortIO37 keeps its own buffered value.
            set { __SetValueUInt(30, "value__output_port_io3_7_ai", value); }
        }
        
        public TypePi PolarityInversionIO00AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_0_ai"); }
            // PolarityInversionIO0xAI writes buffer 31 = 8 + 23. Inverted goes out as 1.
            set { __SetValueUInt(31, "value__polarity_inversion_io0_0_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO01AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_1_ai"); }
            set { __SetValueUInt(31, "value__polarity_inversion_io0_1_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO02AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_2_ai"); }
            set { __SetValueUInt(31, "value__polarity_inversion_io0_2_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO03AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_3_ai"); }
            set { __SetValueUInt(31, "value__polarity_inversion_io0_3_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO04AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_4_ai"); }
            set { __SetValueUInt(31, "value__polarity_inversion_io0_4_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO05AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_5_ai"); }
            set { __SetValueUInt(31, "value__polarity_inversion_io0_5_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO06AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_6_ai"); }
            set { __SetValueUInt(31, "value__polarity_inversion_io0_6_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO07AI
        {
            get { return (TypePi) __GetValueUInt(31, "value__polarity_inversion_io0_7_ai"); }
            set { __SetValueUInt(31, "value__polarity_inversion_io0_7_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO10AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_0_ai"); }
            // Group 32 serves PolarityInversionIO1xAI.
            set { __SetValueUInt(32, "value__polarity_inversion_io1_0_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO11AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_1_ai"); }
            set { __SetValueUInt(32, "value__polarity_inversion_io1_1_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO12AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_2_ai"); }
            set { __SetValueUInt(32, "value__polarity_inversion_io1_2_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO13AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_3_ai"); }
            set { __SetValueUInt(32, "value__polarity_inversion_io1_3_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO14AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_4_ai"); }
            set { __SetValueUInt(32, "value__polarity_inversion_io1_4_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO15AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_5_ai"); }
            set { __SetValueUInt(32, "value__polarity_inversion_io1_5_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO16AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_6_ai"); }
            set { __SetValueUInt(32, "value__polarity_inversion_io1_6_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO17AI
        {
            get { return (TypePi) __GetValueUInt(32, "value__polarity_inversion_io1_7_ai"); }
            set { __SetValueUInt(32, "value__polarity_inversion_io1_7_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO20AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_0_ai"); }
            // Group 33 serves PolarityInversionIO2xAI.
            set { __SetValueUInt(33, "value__polarity_inversion_io2_0_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO21AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_1_ai"); }
            set { __SetValueUInt(33, "value__polarity_inversion_io2_1_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO22AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_2_ai"); }
            set { __SetValueUInt(33, "value__polarity_inversion_io2_2_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO23AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_3_ai"); }
            set { __SetValueUInt(33, "value__polarity_inversion_io2_3_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO24AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_4_ai"); }
            set { __SetValueUInt(33, "value__polarity_inversion_io2_4_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO25AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_5_ai"); }
            set { __SetValueUInt(33, "value__polarity_inversion_io2_5_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO26AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_6_ai"); }
            set { __SetValueUInt(33, "value__polarity_inversion_io2_6_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO27AI
        {
            get { return (TypePi) __GetValueUInt(33, "value__polarity_inversion_io2_7_ai"); }
            set { __SetValueUInt(33, "value__polarity_inversion_io2_7_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO30AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_0_ai"); }
            // Group 34 serves PolarityInversionIO3xAI, the last AI polarity group.
            set { __SetValueUInt(34, "value__polarity_inversion_io3_0_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO31AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_1_ai"); }
            set { __SetValueUInt(34, "value__polarity_inversion_io3_1_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO32AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_2_ai"); }
            set { __SetValueUInt(34, "value__polarity_inversion_io3_2_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO33AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_3_ai"); }
            set { __SetValueUInt(34, "value__polarity_inversion_io3_3_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO34AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_4_ai"); }
            set { __SetValueUInt(34, "value__polarity_inversion_io3_4_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO35AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_5_ai"); }
            set { __SetValueUInt(34, "value__polarity_inversion_io3_5_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO36AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_6_ai"); }
            set { __SetValueUInt(34, "value__polarity_inversion_io3_6_ai", (byte) value); }
        }
        
        public TypePi PolarityInversionIO37AI
        {
            get { return (TypePi) __GetValueUInt(34, "value__polarity_inversion_io3_7_ai"); }
            // This is the last field of group 34. When buffering, its write sets only flag 34.
            set { __SetValueUInt(34, "value__polarity_inversion_io3_7_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO00AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_0_ai"); }
            // IOConfigurationIO0xAI uses group 35 = 12 + 23. Output is sent as 0 and Input as 1.
            set { __SetValueUInt(35, "value__io_configuration_io0_0_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO01AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_1_ai"); }
            set { __SetValueUInt(35, "value__io_configuration_io0_1_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO02AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_2_ai"); }
            set { __SetValueUInt(35, "value__io_configuration_io0_2_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO03AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_3_ai"); }
            set { __SetValueUInt(35, "value__io_configuration_io0_3_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO04AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_4_ai"); }
            set { __SetValueUInt(35, "value__io_configuration_io0_4_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO05AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_5_ai"); }
            set { __SetValueUInt(35, "value__io_configuration_io0_5_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO06AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_6_ai"); }
            set { __SetValueUInt(35, "value__io_configuration_io0_6_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO07AI
        {
            get { return (TypeIoc) __GetValueUInt(35, "value__io_configuration_io0_7_ai"); }
            set { __SetValueUInt(35, "value__io_configuration_io0_7_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO10AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_0_ai"); }
            // Group 36 serves IOConfigurationIO1xAI.
            set { __SetValueUInt(36, "value__io_configuration_io1_0_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO11AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_1_ai"); }
            set { __SetValueUInt(36, "value__io_configuration_io1_1_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO12AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_2_ai"); }
            set { __SetValueUInt(36, "value__io_configuration_io1_2_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO13AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_3_ai"); }
            set { __SetValueUInt(36, "value__io_configuration_io1_3_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO14AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_4_ai"); }
            set { __SetValueUInt(36, "value__io_configuration_io1_4_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO15AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_5_ai"); }
            set { __SetValueUInt(36, "value__io_configuration_io1_5_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO16AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_6_ai"); }
            set { __SetValueUInt(36, "value__io_configuration_io1_6_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO17AI
        {
            get { return (TypeIoc) __GetValueUInt(36, "value__io_configuration_io1_7_ai"); }
            set { __SetValueUInt(36, "value__io_configuration_io1_7_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO20AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_0_ai"); }
            // Group 37 serves IOConfigurationIO2xAI.
            set { __SetValueUInt(37, "value__io_configuration_io2_0_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO21AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_1_ai"); }
            set { __SetValueUInt(37, "value__io_configuration_io2_1_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO22AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_2_ai"); }
            set { __SetValueUInt(37, "value__io_configuration_io2_2_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO23AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_3_ai"); }
            set { __SetValueUInt(37, "value__io_configuration_io2_3_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO24AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_4_ai"); }
            set { __SetValueUInt(37, "value__io_configuration_io2_4_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO25AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_5_ai"); }
            set { __SetValueUInt(37, "value__io_configuration_io2_5_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO26AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_6_ai"); }
            set { __SetValueUInt(37, "value__io_configuration_io2_6_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO27AI
        {
            get { return (TypeIoc) __GetValueUInt(37, "value__io_configuration_io2_7_ai"); }
            set { __SetValueUInt(37, "value__io_configuration_io2_7_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO30AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_0_ai"); }
            // Group 38 serves IOConfigurationIO3xAI, the last AI configuration group.
            set { __SetValueUInt(38, "value__io_configuration_io3_0_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO31AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_1_ai"); }
            set { __SetValueUInt(38, "value__io_configuration_io3_1_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO32AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_2_ai"); }
            set { __SetValueUInt(38, "value__io_configuration_io3_2_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO33AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_3_ai"); }
            set { __SetValueUInt(38, "value__io_configuration_io3_3_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO34AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_4_ai"); }
            set { __SetValueUInt(38, "value__io_configuration_io3_4_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO35AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_5_ai"); }
            set { __SetValueUInt(38, "value__io_configuration_io3_5_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO36AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_6_ai"); }
            set { __SetValueUInt(38, "value__io_configuration_io3_6_ai", (byte) value); }
        }
        
        public TypeIoc IOConfigurationIO37AI
        {
            get { return (TypeIoc) __GetValueUInt(38, "value__io_configuration_io3_7_ai"); }
            set { __SetValueUInt(38, "value__io_configuration_io3_7_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO00AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_0_ai"); }
            // MaskInterruptIO0xAI uses group 39 = 16 + 23. InterruptDisabled is written as 1.
            set { __SetValueUInt(39, "value__mask_interrupt_io0_0_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO01AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_1_ai"); }
            set { __SetValueUInt(39, "value__mask_interrupt_io0_1_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO02AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_2_ai"); }
            set { __SetValueUInt(39, "value__mask_interrupt_io0_2_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO03AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_3_ai"); }
            set { __SetValueUInt(39, "value__mask_interrupt_io0_3_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO04AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_4_ai"); }
            set { __SetValueUInt(39, "value__mask_interrupt_io0_4_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO05AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_5_ai"); }
            set { __SetValueUInt(39, "value__mask_interrupt_io0_5_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO06AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_6_ai"); }
            set { __SetValueUInt(39, "value__mask_interrupt_io0_6_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO07AI
        {
            get { return (TypeMsk) __GetValueUInt(39, "value__mask_interrupt_io0_7_ai"); }
            set { __SetValueUInt(39, "value__mask_interrupt_io0_7_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO10AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_0_ai"); }
            // Group 40 serves MaskInterruptIO1xAI.
            set { __SetValueUInt(40, "value__mask_interrupt_io1_0_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO11AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_1_ai"); }
            set { __SetValueUInt(40, "value__mask_interrupt_io1_1_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO12AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_2_ai"); }
            set { __SetValueUInt(40, "value__mask_interrupt_io1_2_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO13AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_3_ai"); }
            set { __SetValueUInt(40, "value__mask_interrupt_io1_3_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO14AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_4_ai"); }
            set { __SetValueUInt(40, "value__mask_interrupt_io1_4_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO15AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_5_ai"); }
            set { __SetValueUInt(40, "value__mask_interrupt_io1_5_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO16AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_6_ai"); }
            set { __SetValueUInt(40, "value__mask_interrupt_io1_6_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO17AI
        {
            get { return (TypeMsk) __GetValueUInt(40, "value__mask_interrupt_io1_7_ai"); }
            set { __SetValueUInt(40, "value__mask_interrupt_io1_7_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO20AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_0_ai"); }
            // Group 41 serves MaskInterruptIO2xAI.
            set { __SetValueUInt(41, "value__mask_interrupt_io2_0_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO21AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_1_ai"); }
            set { __SetValueUInt(41, "value__mask_interrupt_io2_1_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO22AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_2_ai"); }
            set { __SetValueUInt(41, "value__mask_interrupt_io2_2_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO23AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_3_ai"); }
            set { __SetValueUInt(41, "value__mask_interrupt_io2_3_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO24AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_4_ai"); }
            set { __SetValueUInt(41, "value__mask_interrupt_io2_4_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO25AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_5_ai"); }
            set { __SetValueUInt(41, "value__mask_interrupt_io2_5_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO26AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_6_ai"); }
            set { __SetValueUInt(41, "value__mask_interrupt_io2_6_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO27AI
        {
            get { return (TypeMsk) __GetValueUInt(41, "value__mask_interrupt_io2_7_ai"); }
            set { __SetValueUInt(41, "value__mask_interrupt_io2_7_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO30AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_0_ai"); }
            // Group 42 serves MaskInterruptIO3xAI, the last AI mask group.
            set { __SetValueUInt(42, "value__mask_interrupt_io3_0_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO31AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_1_ai"); }
            set { __SetValueUInt(42, "value__mask_interrupt_io3_1_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO32AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_2_ai"); }
            set { __SetValueUInt(42, "value__mask_interrupt_io3_2_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO33AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_3_ai"); }
            set { __SetValueUInt(42, "value__mask_interrupt_io3_3_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO34AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_4_ai"); }
            set { __SetValueUInt(42, "value__mask_interrupt_io3_4_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO35AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_5_ai"); }
            set { __SetValueUInt(42, "value__mask_interrupt_io3_5_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO36AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_6_ai"); }
            set { __SetValueUInt(42, "value__mask_interrupt_io3_6_ai", (byte) value); }
        }
        
        public TypeMsk MaskInterruptIO37AI
        {
            get { return (TypeMsk) __GetValueUInt(42, "value__mask_interrupt_io3_7_ai"); }
            // This is the last AI mask field. Its write resends all eight io3 AI mask fields from
            // buffer 42.
            set { __SetValueUInt(42, "value__mask_interrupt_io3_7_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO00IO01AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io0_0__io0_1_ai"); }
            // All eight AI output-structure properties share buffer 43 = 20 + 23. TotemPole is
            // written as 1.
            set { __SetValueUInt(43, "value__output_structure_configuration_io0_0__io0_1_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO02IO03AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io0_2__io0_3_ai"); }
            set { __SetValueUInt(43, "value__output_structure_configuration_io0_2__io0_3_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO04IO05AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io0_4__io0_5_ai"); }
            set { __SetValueUInt(43, "value__output_structure_configuration_io0_4__io0_5_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO06IO07AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io0_6__io0_7_ai"); }
            set { __SetValueUInt(43, "value__output_structure_configuration_io0_6__io0_7_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO10IO17AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io1_0__io1_7_ai"); }
            set { __SetValueUInt(43, "value__output_structure_configuration_io1_0__io1_7_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO20IO27AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io2_0__io2_7_ai"); }
            set { __SetValueUInt(43, "value__output_structure_configuration_io2_0__io2_7_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO30IO37AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io3_0__io3_7_ai"); }
            set { __SetValueUInt(43, "value__output_structure_configuration_io3_0__io3_7_ai", (byte) value); }
        }
        
        public TypeOutconf OutputStructureConfigurationIO40IO47AI
        {
            get { return (TypeOutconf) __GetValueUInt(43, "value__output_structure_configuration_io4_0__io4_7_ai"); }
            // Of the AI ids, only this one names io4. It still sits in group 43 with the other
            // seven.
            set { __SetValueUInt(43, "value__output_structure_configuration_io4_0__io4_7_ai", (byte) value); }
        }
        
        public byte ControlAllBanksBank0AI
        {
            get { return (byte) __GetValueUInt(44, "value__control_all_banks_bank_0_ai"); }
            // The six AI control fields share buffer 44. Any byte from 0 to 255 is passed without
            // a check in this class.
            set { __SetValueUInt(44, "value__control_all_banks_bank_0_ai", value); }
        }
        
        public byte ControlAllBanksBank1AI
        {
            get { return (byte) __GetValueUInt(44, "value__control_all_banks_bank_1_ai"); }
            set { __SetValueUInt(44, "value__control_all_banks_bank_1_ai", value); }
        }
        
        public byte ControlAllBanksBank2AI
        {
            get { return (byte) __GetValueUInt(44, "value__control_all_banks_bank_2_ai"); }
            set { __SetValueUInt(44, "value__control_all_banks_bank_2_ai", value); }
        }
        
        public byte ControlAllBanksBank3AI
        {
            get { return (byte) __GetValueUInt(44, "value__control_all_banks_bank_3_ai"); }
            set { __SetValueUInt(44, "value__control_all_banks_bank_3_ai", value); }
        }
        
        public byte ControlAllBanksBank4AI
        {
            get { return (byte) __GetValueUInt(44, "value__control_all_banks_bank_4_ai"); }
            set { __SetValueUInt(44, "value__control_all_banks_bank_4_ai", value); }
        }
        
        public byte ControlAllBanksBSELAI
        {
            get { return (byte) __GetValueUInt(44, "value__control_all_banks_bsel_ai"); }
            // The bsel_ai field also lives in group 44. Its write resends the five AI bank fields
            // from the buffer.
            set { __SetValueUInt(44, "value__control_all_banks_bsel_ai", value); }
        }
        
        public TypeModeOepol ModeOEPOLAI
        {
            get { return (TypeModeOepol) __GetValueUInt(45, "value__mode_oepol_ai"); }
            // The four AI mode fields share buffer 45 = 22 + 23. OEPinActiveHIGH is written as 1.
            set { __SetValueUInt(45, "value__mode_oepol_ai", (byte) value); }
        }
        
        public TypeModeOch ModeOCHAI
        {
            get { return (TypeModeOch) __GetValueUInt(45, "value__mode_och_ai"); }
            // ModeOCHAI uses index 45, which was looked up by the oepol_ai id. Its field must
            // therefore belong to that group in the file.
            set { __SetValueUInt(45, "value__mode_och_ai", (byte) value); }
        }
        
        public TypeModeIoac ModeIOACAI
        {
            get { return (TypeModeIoac) __GetValueUInt(45, "value__mode_ioac_ai"); }
            // GPIOAllCallAnswered is written as 1 into field ioac_ai of buffer 45.
            set { __SetValueUInt(45, "value__mode_ioac_ai", (byte) value); }
        }
        
        public TypeModeSmba ModeSMBAAI
        {
            get { return (TypeModeSmba) __GetValueUInt(45, "value__mode_smba_ai"); }
            // This is the last property. Its write marks flag 45, the highest index, so when
            // buffering it is the last group Flush sends.
            set { __SetValueUInt(45, "value__mode_smba_ai", (byte) value); }
        }
        #endregion
    }
}

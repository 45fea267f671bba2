/*
 * Gives typed get and set access to the fields of a device reached over I2C. Each field is named
 * by an id string in a description file that a DorlenexMaster loads for the device's address. The
 * constructor loads that file, and __Init builds twelve message slots, one per value group, each
 * with a transmit message and a separate receive message. Every getter runs a receive transfer on
 * its slot and pulls one field out by id. Every setter writes one field into the slot's transmit
 * message and then either sends it at once or, while AutoFlush is false, marks the slot so Flush
 * sends it later.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Driver for one eight-bit expander at a single I2C address. Each property maps to one field
    /// of a register described in pcal9538a.dorlenex. Writes change a cached copy of the register and
    /// send all of it, so fields that share a register are always written together. Instances keep
    /// per-slot state with no locking.
    /// </summary>
    public class Pcal9538a
    {
        /// <summary>
        /// Tells the master which description file to load for this device's address and which
        /// directories to search for it; it is filled once in the constructor and not touched
        /// afterwards.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Runs every transfer for both getters and setters, and supplies the value groups that
        /// __Init turns into per-slot messages.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Keys the description file in the map, selects the value groups in __Init, and is passed
        /// to every message, so one instance only ever talks to this one address.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit message per slot, indexed 0 to 11 in the order __Init fills them. Fields of a
        /// group that were never set keep the default data loaded in __Init. The setters never copy
        /// values read from the device into this message, so a neighbour field goes out with its
        /// last written or default value, not with what the device currently holds.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive message per slot. It is typed as the base message class so __InitMsgs can store
        /// the transmit message here when process_call is true; every call in __Init passes false,
        /// so each slot holds its own separate receive message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each write at once. False defers writes until Flush is called or AutoFlush is
        /// set back to true. It starts as true in the constructor.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot, set only while auto flush is off. Repeated writes to one slot
        /// still leave a single flag, so Flush sends that slot once with all the values written to
        /// it.
        /// </summary>
        private bool[] m_tx_flush_needed;
        /// <summary>
        /// Registers the description file under this address before the master is built from the
        /// map, and assigns m_i2c_addr before __Init, which needs both. If a value group is
        /// missing, __Init throws and the constructor fails, so no half-built instance reaches the
        /// caller.
        /// </summary>
        public Pcal9538a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcal9538a.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, this.m_dorlenex_map);
            this.m_i2c_addr = i2c_addr;
            this.m_tx_auto_flush = true;
            __Init();
        }
        /// <summary>
        /// Read-only, because slot 0 has no setter. Each read runs a full receive transfer on slot
        /// 0, so reading all eight InputPort properties costs eight transfers, each value coming
        /// from its own transfer. The (byte) cast on the uint result keeps the low eight bits.
        /// </summary>
        public byte InputPortI7
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i7");
            }
        }
        public byte InputPortI6
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i6");
            }
        }
        public byte InputPortI5
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i5");
            }
        }
        public byte InputPortI4
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i4");
            }
        }
        public byte InputPortI3
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i3");
            }
        }
        public byte InputPortI2
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i2");
            }
        }
        public byte InputPortI1
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i1");
            }
        }
        /// <summary>
        /// Same slot and transfer as the other InputPort properties; only the field id passed to
        /// get_DataAsUInt differs, so the slot index here must stay 0.
        /// </summary>
        public byte InputPortI0
        {
            get
            {
                return (byte)this.__GetValueUInt(0, "value__input_port_i0");
            }
        }
        /// <summary>
        /// Slot 1, the only slot for the OutputPort fields, so a write to any of O0 to O7 sends the
        /// whole slot 1 message with the stored values of the other seven.
        /// </summary>
        public byte OutputPortO7
        {
            get
            {
                // Reads through m_msgs_rx, not m_msgs_tx where the setter stores its value, so
                // while AutoFlush is false a value set but not yet flushed is not what this getter
                // returns.
                return (byte)this.__GetValueUInt(1, "value__output_port_o7");
            }
            set
            {
                // The byte widens to uint without loss. Example: with AutoFlush false, setting
                // OutputPortO7 and then OutputPortO0 marks slot 1 twice, and one Flush sends both
                // values in a single transfer.
                this.__SetValueUInt(1, "value__output_port_o7", value);
            }
        }
        public byte OutputPortO6
        {
            get
            {
                return (byte)this.__GetValueUInt(1, "value__output_port_o6");
            }
            set
            {
                this.__SetValueUInt(1, "value__output_port_o6", value);
            }
        }
        public byte OutputPortO5
        {
            get
            {
                return (byte)this.__GetValueUInt(1, "value__output_port_o5");
            }
            set
            {
                this.__SetValueUInt(1, "value__output_port_o5", value);
            }
        }
        public byte OutputPortO4
        {
            get
            {
                return (byte)this.__GetValueUInt(1, "value__output_port_o4");
            }
            set
            {
                this.__SetValueUInt(1, "value__output_port_o4", value);
            }
        }
        public byte OutputPortO3
        {
            get
            {
                return (byte)this.__GetValueUInt(1, "value__output_port_o3");
            }
            set
            {
                this.__SetValueUInt(1, "value__output_port_o3", value);
            }
        }
        public byte OutputPortO2
        {
            get
            {
                return (byte)this.__GetValueUInt(1, "value__output_port_o2");
            }
            set
            {
                this.__SetValueUInt(1, "value__output_port_o2", value);
            }
        }
        public byte OutputPortO1
        {
            get
            {
                return (byte)this.__GetValueUInt(1, "value__output_port_o1");
            }
            set
            {
                this.__SetValueUInt(1, "value__output_port_o1", value);
            }
        }
        public byte OutputPortO0
        {
            get
            {
                return (byte)this.__GetValueUInt(1, "value__output_port_o0");
            }
            set
            {
                this.__SetValueUInt(1, "value__output_port_o0", value);
            }
        }
        /// <summary>
        /// Slot 2. The setter narrows the enum to byte and widens it to uint. On read, the enum
        /// cast accepts any byte, so a field value other than 0 or 1 comes back as an unnamed
        /// TypePolarityInversion rather than raising an exception.
        /// </summary>
        public Pcal9538a.TypePolarityInversion PolarityInversionN7
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n7");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n7", (byte)value);
            }
        }
        public Pcal9538a.TypePolarityInversion PolarityInversionN6
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n6");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n6", (byte)value);
            }
        }
        public Pcal9538a.TypePolarityInversion PolarityInversionN5
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n5");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n5", (byte)value);
            }
        }
        public Pcal9538a.TypePolarityInversion PolarityInversionN4
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n4");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n4", (byte)value);
            }
        }
        public Pcal9538a.TypePolarityInversion PolarityInversionN3
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n3");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n3", (byte)value);
            }
        }
        public Pcal9538a.TypePolarityInversion PolarityInversionN2
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n2");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n2", (byte)value);
            }
        }
        public Pcal9538a.TypePolarityInversion PolarityInversionN1
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n1");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n1", (byte)value);
            }
        }
        public Pcal9538a.TypePolarityInversion PolarityInversionN0
        {
            get
            {
                return (Pcal9538a.TypePolarityInversion)(byte)this.__GetValueUInt(2, "value__polarity_inversion_n0");
            }
            set
            {
                this.__SetValueUInt(2, "value__polarity_inversion_n0", (byte)value);
            }
        }
        /// <summary>
        /// Slot 3. A read of 0 maps to Output and 1 to Input, following the TypeConfiguration
        /// values.
        /// </summary>
        public Pcal9538a.TypeConfiguration ConfigurationC7
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c7");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c7", (byte)value);
            }
        }
        public Pcal9538a.TypeConfiguration ConfigurationC6
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c6");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c6", (byte)value);
            }
        }
        public Pcal9538a.TypeConfiguration ConfigurationC5
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c5");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c5", (byte)value);
            }
        }
        public Pcal9538a.TypeConfiguration ConfigurationC4
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c4");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c4", (byte)value);
            }
        }
        public Pcal9538a.TypeConfiguration ConfigurationC3
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c3");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c3", (byte)value);
            }
        }
        public Pcal9538a.TypeConfiguration ConfigurationC2
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c2");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c2", (byte)value);
            }
        }
        public Pcal9538a.TypeConfiguration ConfigurationC1
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c1");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c1", (byte)value);
            }
        }
        public Pcal9538a.TypeConfiguration ConfigurationC0
        {
            get
            {
                return (Pcal9538a.TypeConfiguration)(byte)this.__GetValueUInt(3, "value__configuration_c0");
            }
            set
            {
                this.__SetValueUInt(3, "value__configuration_c0", (byte)value);
            }
        }
        /// <summary>
        /// Drive strength fields span two slots: CC0 to CC3 use slot 4 and CC4 to CC7 use slot 5.
        /// Writing CC3 therefore sends only the slot 4 message, and the slot 5 message is not sent.
        /// </summary>
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC3
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(4, "value__output_drive_strength_cc3");
            }
            set
            {
                this.__SetValueUInt(4, "value__output_drive_strength_cc3", (byte)value);
            }
        }
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC2
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(4, "value__output_drive_strength_cc2");
            }
            set
            {
                this.__SetValueUInt(4, "value__output_drive_strength_cc2", (byte)value);
            }
        }
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC1
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(4, "value__output_drive_strength_cc1");
            }
            set
            {
                this.__SetValueUInt(4, "value__output_drive_strength_cc1", (byte)value);
            }
        }
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC0
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(4, "value__output_drive_strength_cc0");
            }
            set
            {
                this.__SetValueUInt(4, "value__output_drive_strength_cc0", (byte)value);
            }
        }
        /// <summary>
        /// First of the slot 5 properties. Its index must stay 5 to match the group that __Init
        /// finds by the cc7 id.
        /// </summary>
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC7
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(5, "value__output_drive_strength_cc7");
            }
            set
            {
                this.__SetValueUInt(5, "value__output_drive_strength_cc7", (byte)value);
            }
        }
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC6
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(5, "value__output_drive_strength_cc6");
            }
            set
            {
                this.__SetValueUInt(5, "value__output_drive_strength_cc6", (byte)value);
            }
        }
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC5
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(5, "value__output_drive_strength_cc5");
            }
            set
            {
                this.__SetValueUInt(5, "value__output_drive_strength_cc5", (byte)value);
            }
        }
        public Pcal9538a.TypeOutputDriveStrength OutputDriveStrengthCC4
        {
            get
            {
                return (Pcal9538a.TypeOutputDriveStrength)(byte)this.__GetValueUInt(5, "value__output_drive_strength_cc4");
            }
            set
            {
                this.__SetValueUInt(5, "value__output_drive_strength_cc4", (byte)value);
            }
        }
        /// <summary>
        /// Slot 6. Setting one latch field resends all eight stored latch fields of this group.
        /// </summary>
        public Pcal9538a.TypeInputLatch InputLatchL7
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l7");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l7", (byte)value);
            }
        }
        public Pcal9538a.TypeInputLatch InputLatchL6
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l6");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l6", (byte)value);
            }
        }
        public Pcal9538a.TypeInputLatch InputLatchL5
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l5");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l5", (byte)value);
            }
        }
        public Pcal9538a.TypeInputLatch InputLatchL4
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l4");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l4", (byte)value);
            }
        }
        public Pcal9538a.TypeInputLatch InputLatchL3
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l3");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l3", (byte)value);
            }
        }
        public Pcal9538a.TypeInputLatch InputLatchL2
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l2");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l2", (byte)value);
            }
        }
        public Pcal9538a.TypeInputLatch InputLatchL1
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l1");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l1", (byte)value);
            }
        }
        public Pcal9538a.TypeInputLatch InputLatchL0
        {
            get
            {
                return (Pcal9538a.TypeInputLatch)(byte)this.__GetValueUInt(6, "value__input_latch_l0");
            }
            set
            {
                this.__SetValueUInt(6, "value__input_latch_l0", (byte)value);
            }
        }
        /// <summary>
        /// Slot 7. TypePullUpPullDownEnable stores Disabled as 0 and Enabled as 1.
        /// </summary>
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE7
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe7");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe7", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE6
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe6");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe6", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE5
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe5");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe5", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE4
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe4");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe4", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE3
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe3");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe3", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE2
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe2");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe2", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE1
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe1");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe1", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownEnable PullUpPullDownEnablePE0
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownEnable)(byte)this.__GetValueUInt(7, "value__pulluppulldown_enable_pe0");
            }
            set
            {
                this.__SetValueUInt(7, "value__pulluppulldown_enable_pe0", (byte)value);
            }
        }
        /// <summary>
        /// Slot 8. Reads and writes the selection fields independently of the enable fields in slot
        /// 7; each group is sent on its own.
        /// </summary>
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD7
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud7");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud7", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD6
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud6");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud6", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD5
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud5");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud5", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD4
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud4");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud4", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD3
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud3");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud3", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD2
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud2");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud2", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD1
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud1");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud1", (byte)value);
            }
        }
        public Pcal9538a.TypePullUpPullDownSelection PullUpPullDownSelectionPUD0
        {
            get
            {
                return (Pcal9538a.TypePullUpPullDownSelection)(byte)this.__GetValueUInt(8, "value__pulluppulldown_selection_pud0");
            }
            set
            {
                this.__SetValueUInt(8, "value__pulluppulldown_selection_pud0", (byte)value);
            }
        }
        /// <summary>
        /// Slot 9. TypeInterruptMask stores Enabled as 0, so writing Disabled puts 1 into the
        /// field.
        /// </summary>
        public Pcal9538a.TypeInterruptMask InterruptMaskM7
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m7");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m7", (byte)value);
            }
        }
        public Pcal9538a.TypeInterruptMask InterruptMaskM6
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m6");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m6", (byte)value);
            }
        }
        public Pcal9538a.TypeInterruptMask InterruptMaskM5
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m5");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m5", (byte)value);
            }
        }
        public Pcal9538a.TypeInterruptMask InterruptMaskM4
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m4");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m4", (byte)value);
            }
        }
        public Pcal9538a.TypeInterruptMask InterruptMaskM3
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m3");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m3", (byte)value);
            }
        }
        public Pcal9538a.TypeInterruptMask InterruptMaskM2
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m2");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m2", (byte)value);
            }
        }
        public Pcal9538a.TypeInterruptMask InterruptMaskM1
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m1");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m1", (byte)value);
            }
        }
        public Pcal9538a.TypeInterruptMask InterruptMaskM0
        {
            get
            {
                return (Pcal9538a.TypeInterruptMask)(byte)this.__GetValueUInt(9, "value__interrupt_mask_m0");
            }
            set
            {
                this.__SetValueUInt(9, "value__interrupt_mask_m0", (byte)value);
            }
        }
        /// <summary>
        /// Read-only, slot 10. As with the input port, every property read is its own receive
        /// transfer, and no value is kept between calls.
        /// </summary>
        public Pcal9538a.TypeInterruptStatus InterruptStatusS7
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s7");
            }
        }
        public Pcal9538a.TypeInterruptStatus InterruptStatusS6
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s6");
            }
        }
        public Pcal9538a.TypeInterruptStatus InterruptStatusS5
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s5");
            }
        }
        public Pcal9538a.TypeInterruptStatus InterruptStatusS4
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s4");
            }
        }
        public Pcal9538a.TypeInterruptStatus InterruptStatusS3
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s3");
            }
        }
        public Pcal9538a.TypeInterruptStatus InterruptStatusS2
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s2");
            }
        }
        public Pcal9538a.TypeInterruptStatus InterruptStatusS1
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s1");
            }
        }
        public Pcal9538a.TypeInterruptStatus InterruptStatusS0
        {
            get
            {
                return (Pcal9538a.TypeInterruptStatus)(byte)this.__GetValueUInt(10, "value__interrupt_status_s0");
            }
        }
        /// <summary>
        /// The only property for slot 11. Its id is also the one __Init passes to locate that
        /// group, so renaming the field in the description file breaks both.
        /// </summary>
        public Pcal9538a.TypeOutputPortConfiguration OutputPortConfigurationODEN0
        {
            get
            {
                return (Pcal9538a.TypeOutputPortConfiguration)(byte)this.__GetValueUInt(11, "value__output_port_configuration_oden0");
            }
            set
            {
                this.__SetValueUInt(11, "value__output_port_configuration_oden0", (byte)value);
            }
        }
        /// <summary>
        /// Finds the value group that contains field id and builds slot idx's messages from it.
        /// Only the group's position is used, so any field of the group would locate it. A result
        /// of -1 means the loaded description has no field with that id, and construction stops
        /// with a plain Exception.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            if (vg_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            this.m_msgs_tx[idx] = new DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[vg_idx]);
            // When process_call is false, the slot gets a distinct receive message. When it is
            // true, reads and writes share one object, so a read transfers the transmit message
            // itself.
            if (!process_call)
            {
                this.m_msgs_rx[idx] = new DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
            }
        }
        private void __Init()
        {
            // Value groups are looked up by the I2C address given to SetDorlenexFile in the
            // constructor, so m_i2c_addr must already be assigned before this runs.
            DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
            // The three arrays share the slot index, and Flush walks m_tx_flush_needed by its
            // length, so all three must keep the same size as the number of groups set up below.
            this.m_msgs_tx = new DorlenexMasterMessageTx[12];
            this.m_msgs_rx = new DorlenexMasterMessage[12];
            this.m_tx_flush_needed = new bool[12];
            // The order of these calls fixes the slot index each property passes. Moving a line
            // here means changing the index in every matching property.
            __InitMsgs(value_groups, 0, "value__input_port_i7", false);
            __InitMsgs(value_groups, 1, "value__output_port_o7", false);
            __InitMsgs(value_groups, 2, "value__polarity_inversion_n7", false);
            __InitMsgs(value_groups, 3, "value__configuration_c7", false);
            __InitMsgs(value_groups, 4, "value__output_drive_strength_cc3", false);
            __InitMsgs(value_groups, 5, "value__output_drive_strength_cc7", false);
            __InitMsgs(value_groups, 6, "value__input_latch_l7", false);
            __InitMsgs(value_groups, 7, "value__pulluppulldown_enable_pe7", false);
            __InitMsgs(value_groups, 8, "value__pulluppulldown_selection_pud7", false);
            __InitMsgs(value_groups, 9, "value__interrupt_mask_m7", false);
            __InitMsgs(value_groups, 10, "value__interrupt_status_s7", false);
            __InitMsgs(value_groups, 11, "value__output_port_configuration_oden0", false);
            // Loads each transmit message, including the read-only slots 0 and 10, with its
            // default data, so the other fields in a group have defined contents the first time
            // one field is written.
            foreach (DorlenexMasterMessageTx msg_tx in this.m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }
        /// <summary>
        /// Sends slot idx now or only marks it. It never checks whether the value changed, so
        /// setting a field to its current value still costs a transfer when AutoFlush is true.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (this.m_tx_auto_flush)
            {
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            }
            else
            {
                this.m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Transfers the slot's receive message and then extracts field id from it. Nothing is
        /// cached, so two reads of the same slot mean two transfers, and a failing transfer
        /// surfaces from whichever getter made it.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Write path shared by every setter: store the field in the slot's transmit message, then
        /// send it or defer it.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }
        /// <summary>
        /// Sends each pending slot in index order, 0 first. A flag is cleared only after its
        /// transfer returns, so if a transfer throws, that slot and every later pending one stay
        /// marked and a later Flush sends them again. With nothing pending, it makes no transfer.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < this.m_tx_flush_needed.Length; ++i)
            {
                if (this.m_tx_flush_needed[i])
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
                    this.m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Setting true sends any deferred writes at once through Flush; setting false only stops
        /// immediate sends. A typical pattern is to set false, change several fields, and then set
        /// true so each touched group goes out once.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return this.m_tx_auto_flush;
            }
            set
            {
                this.m_tx_auto_flush = value;
                if (this.m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
        /// <summary>
        /// Values written to the configuration fields: Output is 0 and Input is 1.
        /// </summary>
        public enum TypeConfiguration : byte
        {
            Output = 0,
            Input = 1,
        };
        /// <summary>
        /// Values for the slot 6 fields: NotLatched is 0 and Latched is 1.
        /// </summary>
        public enum TypeInputLatch : byte
        {
            NotLatched = 0,
            Latched = 1,
        };
        /// <summary>
        /// The order is the reverse of TypePullUpPullDownEnable: here 0 is Enabled and 1 is
        /// Disabled, so the two enums cannot be swapped by value.
        /// </summary>
        public enum TypeInterruptMask : byte
        {
            Enabled = 0,
            Disabled = 1,
        };
        /// <summary>
        /// Only read back from slot 10, since its properties have no setters; 1 maps to Source and
        /// 0 to NotSource.
        /// </summary>
        public enum TypeInterruptStatus : byte
        {
            NotSource = 0,
            Source = 1,
        };
        /// <summary>
        /// Four members stored as 0 to 3, so the setters pass values up to 3 to set_DataAsUInt. For
        /// example, Value_075x is written as 2.
        /// </summary>
        public enum TypeOutputDriveStrength : byte
        {
            Value_025x = 0,
            Value_05x = 1,
            Value_075x = 2,
            Value_10x = 3,
        };
        /// <summary>
        /// Used only by OutputPortConfigurationODEN0 in slot 11: PushPull is 0 and OpenDrain is 1.
        /// </summary>
        public enum TypeOutputPortConfiguration : byte
        {
            PushPull = 0,
            OpenDrain = 1,
        };
        /// <summary>
        /// Values for the slot 2 fields: NotInverted is 0 and Inverted is 1.
        /// </summary>
        public enum TypePolarityInversion : byte
        {
            NotInverted = 0,
            Inverted = 1,
        };
        /// <summary>
        /// Values for the slot 7 fields: Disabled is 0 and Enabled is 1.
        /// </summary>
        public enum TypePullUpPullDownEnable : byte
        {
            Disabled = 0,
            Enabled = 1,
        };
        /// <summary>
        /// Values for the slot 8 fields: 0 is Value_100KΩPullDown and 1 is Value_100KΩPullUp. The Ω
        /// character is a valid letter in a C# identifier.
        /// </summary>
        public enum TypePullUpPullDownSelection : byte
        {
            Value_100KΩPullDown = 0,
            Value_100KΩPullUp = 1,
        };
    }
}

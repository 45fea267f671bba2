/*
 * Presents one I2C device as typed properties, each bound to a named value in one of four register
 * groups defined by a description file. The constructor builds a DorlenexMap and DorlenexMaster
 * for the given address, and __Init then gives each register index a transmit message and a
 * separate receive message: 0 for IODir, 1 for IOState, 2 for IOIntrEnable and 3 for IOControl.
 * Every getter does a bus read through the receive message before decoding. Every setter edits the
 * cached transmit message and then either sends it at once or marks that index pending until
 * Flush. Reads never update the transmit cache, so a setter sends the other values of its register
 * as they stand in the cache, not as last read from the device.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9502
    {
        #region Definition of enums (A1.2)
        /// <summary>
        /// Setters cast these to byte and getters cast the read uint back, so a device value other
        /// than 0 or 1 comes back as an unnamed enum value rather than failing.
        /// </summary>
        public enum TypeIodir : byte
        {
            Input = 0,
            Output = 1,
        }
        public enum TypeIointena : byte
        {
            Disabled = 0,
            Enabled = 1,
        }
        public enum TypeIocontrolSreset : byte
        {
            Unmodified = 0,
            Reset = 1,
        }
        public enum TypeIocontrolIolatch : byte
        {
            NotLatched = 0,
            Latched = 1,
        }
        #endregion // Definition of enums (A1.2)


        public Pca9502 (Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The description file is registered for this address before DorlenexMaster is built from
            // the map.
            m_dorlenex_map = new DorlenexMap ();
            m_dorlenex_map.DorlenexDirectories.Add (dorlenex_directory);
            // The file name is fixed and is looked up in dorlenex_directory; it must define every
            // value id used in __Init, or construction throws from __InitMsgs.
            m_dorlenex_map.SetDorlenexFile (i2c_addr, "pca9502.dorlenex");

            m_dorlenex_master = new DorlenexMaster (board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;

            // Auto flush is enabled by default.

            m_tx_auto_flush = true;

            // __Init reads m_i2c_addr and m_dorlenex_master, so it must run after both are assigned.
            __Init ();
        }

        // Register "IODir" containing:
        //     - value__io_pin_direction_gpio_0
        //     - value__io_pin_direction_gpio_1
        //     - value__io_pin_direction_gpio_2
        //     - value__io_pin_direction_gpio_3
        //     - value__io_pin_direction_gpio_4
        //     - value__io_pin_direction_gpio_5
        //     - value__io_pin_direction_gpio_6
        //     - value__io_pin_direction_gpio_7
        public TypeIodir IOPinDirectionGPIO0
        {
            // Index 0 selects the IODir message pair, and each getter does its own transfer, so
            // reading all eight directions costs eight bus reads.
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_0"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_0", (byte) value); }
        }
        public TypeIodir IOPinDirectionGPIO1
        {
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_1"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_1", (byte) value); }
        }
        public TypeIodir IOPinDirectionGPIO2
        {
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_2"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_2", (byte) value); }
        }
        public TypeIodir IOPinDirectionGPIO3
        {
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_3"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_3", (byte) value); }
        }
        public TypeIodir IOPinDirectionGPIO4
        {
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_4"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_4", (byte) value); }
        }
        public TypeIodir IOPinDirectionGPIO5
        {
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_5"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_5", (byte) value); }
        }
        public TypeIodir IOPinDirectionGPIO6
        {
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_6"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_6", (byte) value); }
        }
        public TypeIodir IOPinDirectionGPIO7
        {
            get { return (TypeIodir) __GetValueUInt (0, "value__io_pin_direction_gpio_7"); }
            set { __SetValueUInt (0, "value__io_pin_direction_gpio_7", (byte) value); }
        }

        // Register "IOState" containing:
        //     - value__io_pin_state_gpio_0
        //     - value__io_pin_state_gpio_1
        //     - value__io_pin_state_gpio_2
        //     - value__io_pin_state_gpio_3
        //     - value__io_pin_state_gpio_4
        //     - value__io_pin_state_gpio_5
        //     - value__io_pin_state_gpio_6
        //     - value__io_pin_state_gpio_7
        public byte IOPinStateGPIO0
        {
            // IOState fields are exposed as raw bytes rather than an enum, and writes go through
            // the index 1 transmit message under the same AutoFlush rule as every other setter.
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_0"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_0", value); }
        }
        public byte IOPinStateGPIO1
        {
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_1"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_1", value); }
        }
        public byte IOPinStateGPIO2
        {
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_2"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_2", value); }
        }
        public byte IOPinStateGPIO3
        {
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_3"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_3", value); }
        }
        public byte IOPinStateGPIO4
        {
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_4"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_4", value); }
        }
        public byte IOPinStateGPIO5
        {
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_5"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_5", value); }
        }
        public byte IOPinStateGPIO6
        {
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_6"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_6", value); }
        }
        public byte IOPinStateGPIO7
        {
            get { return (byte) __GetValueUInt (1, "value__io_pin_state_gpio_7"); }
            set { __SetValueUInt (1, "value__io_pin_state_gpio_7", value); }
        }

        // Register "IOIntrEnable" containing:
        //     - value__io_interrupt_enable_gpio_0
        //     - value__io_interrupt_enable_gpio_1
        //     - value__io_interrupt_enable_gpio_2
        //     - value__io_interrupt_enable_gpio_3
        //     - value__io_interrupt_enable_gpio_4
        //     - value__io_interrupt_enable_gpio_5
        //     - value__io_interrupt_enable_gpio_6
        //     - value__io_interrupt_enable_gpio_7
        public TypeIointena IOInterruptEnableGPIO0
        {
            // Index 2 holds the interrupt enable fields; writing one of them also resends the
            // other seven from the index 2 transmit cache.
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_0"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_0", (byte) value); }
        }
        public TypeIointena IOInterruptEnableGPIO1
        {
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_1"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_1", (byte) value); }
        }
        public TypeIointena IOInterruptEnableGPIO2
        {
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_2"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_2", (byte) value); }
        }
        public TypeIointena IOInterruptEnableGPIO3
        {
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_3"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_3", (byte) value); }
        }
        public TypeIointena IOInterruptEnableGPIO4
        {
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_4"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_4", (byte) value); }
        }
        public TypeIointena IOInterruptEnableGPIO5
        {
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_5"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_5", (byte) value); }
        }
        public TypeIointena IOInterruptEnableGPIO6
        {
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_6"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_6", (byte) value); }
        }
        public TypeIointena IOInterruptEnableGPIO7
        {
            get { return (TypeIointena) __GetValueUInt (2, "value__io_interrupt_enable_gpio_7"); }
            set { __SetValueUInt (2, "value__io_interrupt_enable_gpio_7", (byte) value); }
        }

        // Register "IOControl" containing:
        //     - value__software_reset
        //     - value__inputs_latching
        public TypeIocontrolSreset SoftwareReset
        {
            // Write-only, because there is no getter. Setting it also resends InputsLatching from
            // the index 3 transmit cache, since both share that message.
            set { __SetValueUInt (3, "value__software_reset", (byte) value); }
        }
        public TypeIocontrolIolatch InputsLatching
        {
            get { return (TypeIocontrolIolatch) __GetValueUInt (3, "value__inputs_latching"); }
            set { __SetValueUInt (3, "value__inputs_latching", (byte) value); }
        }


        #region Private stuff
        /// <summary>
        /// Finds the value group that contains id and binds slot idx to it. Any one value of a
        /// register identifies the whole group, so __Init passes the first field of each register.
        /// With process_call true the receive slot reuses the transmit object, but every call here
        /// passes false.
        /// </summary>
        private void __InitMsgs (DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int i = value_groups.FindIndexById (id);
            // A missing id means the loaded description file does not match the names built into
            // this class, so construction stops here instead of leaving a null slot that would
            // fail on first use.
            if (i == -1) {
                throw new Exception ("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx (m_i2c_addr, value_groups[i]);

            if (!process_call) {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx (m_i2c_addr, value_groups[i]);
            } else {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        private void __Init ()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups (m_i2c_addr);

            // Four slots, one per register group. Indices 0 to 3 are the first argument of every
            // __GetValueUInt and __SetValueUInt call, and every flag in m_tx_flush_needed starts
            // false.
            m_msgs_tx = new DorlenexMasterMessageTx [4];

            m_msgs_rx = new DorlenexMasterMessage [4];

            m_tx_flush_needed = new bool [4];

            __InitMsgs (value_groups, 0, "value__io_pin_direction_gpio_0", false);
            __InitMsgs (value_groups, 1, "value__io_pin_state_gpio_0", false);
            __InitMsgs (value_groups, 2, "value__io_interrupt_enable_gpio_0", false);
            __InitMsgs (value_groups, 3, "value__software_reset", false);

            // Seeds each transmit cache with its default data, so a first write to one field sends
            // defaults for the other fields of that register rather than unset data.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) {
                msg_tx.SetDefaultData ();
            }
        }

        private void __TransferDataTx (int idx)
        {
            // With auto flush off, only a flag is recorded while the message keeps the latest
            // values, so repeated writes to one register collapse into one transfer. For example,
            // setting GPIO0 and then GPIO1 direction marks index 0 once, and Flush sends a single
            // message.
            if (m_tx_auto_flush) {
                m_dorlenex_master.TransferData (m_msgs_tx[idx]);
            } else {
                m_tx_flush_needed[idx] = true;
            }
        }

        private uint __GetValueUInt (int idx, string id)
        {
            // Reads are neither cached nor deferred: each call transfers the receive message even
            // when AutoFlush is off, so a getter returns device state and does not see writes
            // still waiting for Flush.
            m_dorlenex_master.TransferData (m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt (id);
        }

        private void __SetValueUInt (int idx, string id, uint value)
        {
            // The new value changes only the transmit message, so a later getter for the same
            // field still reads from the device.
            m_msgs_tx[idx].set_DataAsUInt (id, value);
            __TransferDataTx (idx);
        }

        DorlenexMap m_dorlenex_map;

        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        DorlenexMasterMessageTx[] m_msgs_tx;
        DorlenexMasterMessage[] m_msgs_rx;

        bool m_tx_auto_flush;
        bool[] m_tx_flush_needed;
        #endregion // Private stuff

        #region Public interface
        /// <summary>
        /// Sends only the pending registers, in index order 0 to 3, and clears each flag after its
        /// transfer. If a transfer throws, that flag and any later ones stay set, so a later Flush
        /// sends them again.
        /// </summary>
        public void Flush ()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++) {
                if (m_tx_flush_needed[i]) {
                    m_dorlenex_master.TransferData (m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Switching auto flush on pushes any writes queued while it was off, while
                // switching it off sends nothing.
                if (m_tx_auto_flush) {
                    Flush ();
                }
            }
        }
        #endregion // Public interface
    }
}

/*
 * Exposes an I2C device's register fields as typed properties, using a device description file
 * loaded from the given directory. The constructor builds the map and the master, and then __Init
 * creates one transmit message and one receive message for each of eleven value-group slots and
 * loads defaults into the transmit ones. Every getter reads its slot from the bus before it picks
 * out a field. Every setter writes the field into the slot's transmit message and then either
 * sends it at once or, when AutoFlush is off, marks it pending until Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9553
    {
        /// <summary>
        /// Levels reported by the Input properties; each getter casts the raw field value to this
        /// type without any check.
        /// </summary>
        public enum TypeInput : byte
        {
            High = 1,
            Low = 0,
        }
        /// <summary>
        /// Per-output modes for the LEDSelector properties; setters send the underlying byte, so 2
        /// selects PWM0-rate blinking and 3 selects PWM1-rate blinking.
        /// </summary>
        public enum TypeLedSelector : byte
        {
            OutputIsSetLOWLEDOn = 0,
            OutputIsSetHighImpedanceLEDOff = 1,
            OutputBlinksAtPWM0Rate = 2,
            OutputBlinksAtPWM1Rate = 3,
        }

        /// <summary>
        /// Holds the directory list and the per-address file assignment that the master reads.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot; setters write into these buffers, which start with the defaults loaded
        /// in __Init.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Reads refresh only these, so a value read never changes what a later setter sends.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each write immediately; false defers it to Flush.
        /// </summary>
        Boolean m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot, set by deferred writes and cleared by Flush after sending.
        /// </summary>
        Boolean[] m_tx_flush_needed;

        /// <summary>
        /// Order matters here: the map must name the directory and file for this address before the
        /// master is built. m_i2c_addr must also be set before __Init, which uses it to fetch the
        /// value groups and address the messages.
        /// </summary>
        public Pca9553(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9553.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// All four input getters read slot 0, so each call does a fresh bus read of that group and
        /// takes one field from it.
        /// </summary>
        public TypeInput InputLED3
        {
            get { return (TypeInput)__GetValueUInt(0, "value__input_led3"); }
        }

        public TypeInput InputLED2
        {
            get { return (TypeInput)__GetValueUInt(0, "value__input_led2"); }
        }

        public TypeInput InputLED1
        {
            get { return (TypeInput)__GetValueUInt(0, "value__input_led1"); }
        }

        public TypeInput InputLED0
        {
            get { return (TypeInput)__GetValueUInt(0, "value__input_led0"); }
        }

        public byte FrequencyPrescaler0
        {
            get { return (byte)__GetValueUInt(1, "value__frequency_prescaler_0"); }
            set { __SetValueUInt(1, "value__frequency_prescaler_0", value); }
        }

        public byte PWM0
        {
            get { return (byte)__GetValueUInt(2, "value__pwm_0"); }
            set { __SetValueUInt(2, "value__pwm_0", value); }
        }

        public byte FrequencyPrescaler1
        {
            get { return (byte)__GetValueUInt(3, "value__frequency_prescaler_1"); }
            set { __SetValueUInt(3, "value__frequency_prescaler_1", value); }
        }

        public byte PWM1
        {
            get { return (byte)__GetValueUInt(4, "value__pwm_1"); }
            set { __SetValueUInt(4, "value__pwm_1", value); }
        }

        /// <summary>
        /// The four selector properties share slot 5. Setting one sends the slot-5 transmit
        /// message, and its other fields hold their last set or default values, not values read
        /// from the device.
        /// </summary>
        public TypeLedSelector LEDSelectorLED3
        {
            get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_3"); }
            set { __SetValueUInt(5, "value__led_selector_led_3", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED2
        {
            get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_2"); }
            set { __SetValueUInt(5, "value__led_selector_led_2", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED1
        {
            get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_1"); }
            set { __SetValueUInt(5, "value__led_selector_led_1", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED0
        {
            get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_0"); }
            set { __SetValueUInt(5, "value__led_selector_led_0", (byte)value); }
        }

        /// <summary>
        /// The AI variants use slots 6 to 10, which are separate from slots 1 to 5, so reads and
        /// writes through them never touch those slots' buffers.
        /// </summary>
        public byte FrequencyPrescaler0AI
        {
            get { return (byte)__GetValueUInt(6, "value__frequency_prescaler_0_ai"); }
            set { __SetValueUInt(6, "value__frequency_prescaler_0_ai", value); }
        }

        public byte PWM0AI
        {
            get { return (byte)__GetValueUInt(7, "value__pwm_0_ai"); }
            set { __SetValueUInt(7, "value__pwm_0_ai", value); }
        }

        public byte FrequencyPrescaler1AI
        {
            get { return (byte)__GetValueUInt(8, "value__frequency_prescaler_1_ai"); }
            set { __SetValueUInt(8, "value__frequency_prescaler_1_ai", value); }
        }

        public byte PWM1AI
        {
            get { return (byte)__GetValueUInt(9, "value__pwm_1_ai"); }
            set { __SetValueUInt(9, "value__pwm_1_ai", value); }
        }

        public TypeLedSelector LEDSelectorLED3AI
        {
            get { return (TypeLedSelector)__GetValueUInt(10, "value__led_selector_led_3_ai"); }
            set { __SetValueUInt(10, "value__led_selector_led_3_ai", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED2AI
        {
            get { return (TypeLedSelector)__GetValueUInt(10, "value__led_selector_led_2_ai"); }
            set { __SetValueUInt(10, "value__led_selector_led_2_ai", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED1AI
        {
            get { return (TypeLedSelector)__GetValueUInt(10, "value__led_selector_led_1_ai"); }
            set { __SetValueUInt(10, "value__led_selector_led_1_ai", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED0AI
        {
            get { return (TypeLedSelector)__GetValueUInt(10, "value__led_selector_led_0_ai"); }
            set { __SetValueUInt(10, "value__led_selector_led_0_ai", (byte)value); }
        }

        /// <summary>
        /// Looks up the value group by id and builds the slot's messages; an unknown id throws and
        /// aborts construction. With process_call true, reads and writes would share one message
        /// object; otherwise reads get their own receive message.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id,  bool process_call)
        {
            int idx_value_group = value_groups.FindIndexById(id);
            if (idx_value_group == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_value_group]);
            if (process_call == true)
                m_msgs_rx[idx] = m_msgs_tx[idx];
            else
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_value_group]);
        }

        /// <summary>
        /// Slot numbers here must match the first argument the properties pass. For example, slot 5
        /// is found by the LED3 selector id, and the other selector properties then look up their
        /// own ids inside that same message. The array size of 11 covers the highest slot, 10.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[11];
            m_msgs_rx = new DorlenexMasterMessage[11];
            m_tx_flush_needed = new Boolean[11];
            __InitMsgs(value_groups, 0, "value__input_led3", false);
            __InitMsgs(value_groups, 1, "value__frequency_prescaler_0", false);
            __InitMsgs(value_groups, 2, "value__pwm_0", false);
            __InitMsgs(value_groups, 3, "value__frequency_prescaler_1", false);
            __InitMsgs(value_groups, 4, "value__pwm_1", false);
            __InitMsgs(value_groups, 5, "value__led_selector_led_3", false);
            __InitMsgs(value_groups, 6, "value__frequency_prescaler_0_ai", false);
            __InitMsgs(value_groups, 7, "value__pwm_0_ai", false);
            __InitMsgs(value_groups, 8, "value__frequency_prescaler_1_ai", false);
            __InitMsgs(value_groups, 9, "value__pwm_1_ai", false);
            __InitMsgs(value_groups, 10, "value__led_selector_led_3_ai", false);
            // Every slot is filled above, so no element is null here; the defaults give fields
            // that have not been set a starting value for the first write.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
                msg_tx.SetDefaultData();
        }

        /// <summary>
        /// With auto flush off, only the flag is set, so several writes to one slot before Flush
        /// are sent once, with the latest values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Reads ignore pending writes: with AutoFlush off, a getter returns the device's current
        /// value rather than a value that was set but not yet flushed.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending slots in ascending index order; for example, with slots 5 and 2 pending,
        /// slot 2 goes first. A flag is cleared only after its transfer returns, so a throwing
        /// transfer leaves that slot and all later slots pending.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning auto flush on sends anything pending at once; turning it off sends nothing.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true)
                    Flush();
            }
        }
    }
}

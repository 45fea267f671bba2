/*
 * Wraps one device at a given I2C address as a set of typed properties. Each property is a named
 * field inside one of twelve value groups loaded from pca9533.dorlenex in the given directory. The
 * constructor builds the map and the master, then __Init creates a transmit and a receive message
 * for each group and loads default data into the transmit ones. Every getter does a bus transfer
 * of its group's receive message and extracts one field. Every setter stores one field into its
 * group's transmit message and either sends it at once or, with AutoFlush off, marks it pending
 * until Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9533
    {
        /// <summary>
        /// Holds the one search directory and binds this address to its description file; the
        /// master below is built from this map.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per value group, indexed 0 to 11 as assigned in __Init; every
        /// setter sharing an index writes into the same message object.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages are separate objects from the transmit ones because every __InitMsgs
        /// call here passes process_call false, so a read reflects the device and never a write
        /// that is still waiting for Flush.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each write as soon as it is made; false defers it until Flush or until
        /// AutoFlush is set back to true.
        /// </summary>
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// One pending flag per group index; only ever set while auto flush is off.
        /// </summary>
        private Boolean[] m_tx_flush_needed;

        public Pca9533(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            //Init DORLENEX
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9533.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must be set before __Init runs, because __Init uses it to fetch the value groups and
            // to address every message.
            m_i2c_addr = i2c_addr;

            //Init Auto Flush
            m_tx_auto_flush = true;

            //Init internal class members
            __Init();
        }

        /// <summary>
        /// Raw input field values; a read returning anything other than 0 or 1 still casts to an
        /// unnamed TypeInput value.
        /// </summary>
        public enum TypeInput : byte
        {
            High = 0x01,
            Low = 0x00
        }

        /// <summary>
        /// All four input properties share group 0, but each read transfers that message again, so
        /// reading all four costs four bus transfers.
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

        /// <summary>
        /// The getter's cast to byte keeps only the low eight bits of the field; the setter widens
        /// the byte to uint.
        /// </summary>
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
        /// The four LED selector properties all live in group 5 and share its transmit and receive
        /// messages.
        /// </summary>
        public enum TypeLedSelector : byte
        {
            OutputIsSetHiZLEDOff = 0x00,
            OutputIsSetLOWLEDOn = 0x01,
            OutputBlinksAtPWM0Rate = 0x02,
            OutputBlinksAtPWM1Rate = 0x03
        }

        /// <summary>
        /// With auto flush on, setting this sends the group-5 transmit message at once, and that
        /// same message also carries the fields written by the other three selectors.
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
        /// The AI properties use their own groups 6 to 11 and their own field ids, so writing them
        /// never touches the messages of groups 0 to 5.
        /// </summary>
        public TypeInput InputLED3AI
        {
            get { return (TypeInput)__GetValueUInt(6, "value__input_led3_ai"); }
        }

        public TypeInput InputLED2AI
        {
            get { return (TypeInput)__GetValueUInt(6, "value__input_led2_ai"); }
        }

        public TypeInput InputLED1AI
        {
            get { return (TypeInput)__GetValueUInt(6, "value__input_led1_ai"); }
        }

        public TypeInput InputLED0AI
        {
            get { return (TypeInput)__GetValueUInt(6, "value__input_led0_ai"); }
        }

        public byte FrequencyPrescaler0AI
        {
            get { return (byte)__GetValueUInt(7, "value__frequency_prescaler_0_ai"); }
            set { __SetValueUInt(7, "value__frequency_prescaler_0_ai", value); }
        }

        public byte PWM0AI
        {
            get { return (byte)__GetValueUInt(8, "value__pwm_0_ai"); }
            set { __SetValueUInt(8, "value__pwm_0_ai", value); }
        }

        public byte FrequencyPrescaler1AI
        {
            get { return (byte)__GetValueUInt(9, "value__frequency_prescaler_1_ai"); }
            set { __SetValueUInt(9, "value__frequency_prescaler_1_ai", value); }
        }

        public byte PWM1AI
        {
            get { return (byte)__GetValueUInt(10, "value__pwm_1_ai"); }
            set { __SetValueUInt(10, "value__pwm_1_ai", value); }
        }

        public TypeLedSelector LEDSelectorLED3AI
        {
            get { return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_3_ai"); }
            set { __SetValueUInt(11, "value__led_selector_led_3_ai", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED2AI
        {
            get { return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_2_ai"); }
            set { __SetValueUInt(11, "value__led_selector_led_2_ai", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED1AI
        {
            get { return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_1_ai"); }
            set { __SetValueUInt(11, "value__led_selector_led_1_ai", (byte)value); }
        }

        public TypeLedSelector LEDSelectorLED0AI
        {
            get { return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_0_ai"); }
            set { __SetValueUInt(11, "value__led_selector_led_0_ai", (byte)value); }
        }


        // PRIVATE METHODS

        // clean-up and code-reduction
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, Boolean process_call)
        {
            // Finds the group by the id of one of its fields; -1 means the description file has no
            // such field, and construction fails with an exception.
            int msgs_idx = value_groups.FindIndexById(id);
            if (msgs_idx == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");

            // tx
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[msgs_idx]);

            // rx
            if (process_call == false) m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[msgs_idx]);
            else m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Each index used here must match the index the properties pass; for example, index 5 is
        /// found through the led 3 selector id but also serves the led 2 to led 0 selectors.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Size 12 is the highest index 11 plus one; adding a group means growing all three
            // arrays together.
            m_msgs_tx = new DorlenexMasterMessageTx[12];
            m_msgs_rx = new DorlenexMasterMessage[12];
            m_tx_flush_needed = new Boolean[12];

            __InitMsgs(value_groups, 0, "value__input_led3", false);
            __InitMsgs(value_groups, 1, "value__frequency_prescaler_0", false);
            __InitMsgs(value_groups, 2, "value__pwm_0", false);
            __InitMsgs(value_groups, 3, "value__frequency_prescaler_1", false);
            __InitMsgs(value_groups, 4, "value__pwm_1", false);
            __InitMsgs(value_groups, 5, "value__led_selector_led_3", false);
            __InitMsgs(value_groups, 6, "value__input_led3_ai", false);
            __InitMsgs(value_groups, 7, "value__frequency_prescaler_0_ai", false);
            __InitMsgs(value_groups, 8, "value__pwm_0_ai", false);
            __InitMsgs(value_groups, 9, "value__frequency_prescaler_1_ai", false);
            __InitMsgs(value_groups, 10, "value__pwm_1_ai", false);
            __InitMsgs(value_groups, 11, "value__led_selector_led_3_ai", false);
            // Runs only after all twelve slots are filled, since an empty slot would throw inside
            // this loop.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) msg_tx.SetDefaultData();
        }

        /// <summary>
        /// While auto flush is off, writes coalesce: several sets on one index before Flush lead to
        /// a single transfer of the message in its latest state.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true) m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Always transfers before extracting the field, so nothing is cached between reads.
        /// </summary>
        private uint __GetValueUInt(int idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The transmit message is updated first so both the immediate and the deferred send carry
        /// the new value.
        /// </summary>
        private void __SetValueUInt(int idx, String id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }


        // PUBLIC METHODS

        public void Flush()
        {
            // Sends pending messages in index order, for example index 2 then 5 after writing PWM0
            // and LEDSelectorLED1 with auto flush off; a flag is cleared only after its transfer
            // returns, so if a transfer throws, that index and any later ones stay pending.
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning this on flushes anything deferred, and turning it off sends nothing; setting
        /// true while it is already true calls Flush, which finds no flags, because auto mode never
        /// sets them.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true) Flush();
            }
        }
    }
}

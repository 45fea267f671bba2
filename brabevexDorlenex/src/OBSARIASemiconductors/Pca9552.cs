/*
 * Wraps one I2C device at a fixed address. It exposes 16 LED input bits, two prescaler/PWM byte
 * pairs and sixteen 2-bit LED selectors, each duplicated by an "AI" set of properties, and all of
 * it goes through the I2cApi Dorlenex master. The constructor binds the address to
 * "pca9552.dorlenex" and builds 20 paired tx/rx messages, one per value group, indexed 0 to 19.
 * Every getter reads its group's rx message from the device before decoding one named field. Every
 * setter writes one named field into the group's tx message, then either sends it at once or marks
 * it pending until Flush runs.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9552
    {
        /// <summary>
        /// Holds the directory list and the address-to-file binding that the master uses to find
        /// this device's value groups.
        /// </summary>
        private I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Address used both to look up value groups and to build every tx and rx message.
        /// </summary>
        private I2cApi.DotNet.I2cAddress m_i2c_addr;

        /// <summary>
        /// One tx message per value group, indexed 0 to 19, created in __Init. A setter changes
        /// only its own field, so the other fields in the same message keep what was last set
        /// through this object, or the defaults from __Init.
        /// </summary>
        private I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Read-side message per group, with the same indices as m_msgs_tx. It is typed as the base
        /// message so that an entry can also hold the tx object itself when __InitMsgs is asked for
        /// a shared message.
        /// </summary>
        private I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// True means each setter transfers immediately. False means writes are only recorded in
        /// m_tx_flush_needed until Flush runs or AutoFlush is set back to true.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending-write flag per group index. A group written several times while auto flush is
        /// off is still sent only once by Flush, with its latest tx contents.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The order matters: the map must hold the directory and file binding before the master is
        /// built from it, and m_i2c_addr must be set before __Init, which uses it for the
        /// value-group lookup and every message.
        /// </summary>
        public Pca9552(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file is bound only to this address, so other addresses on the same board get no
            // value groups from this map.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9552.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Any failure to find a value group surfaces here as an exception, so construction
            // either yields all 20 messages or throws.
            __Init();
        }

        /// <summary>
        /// Decoded form of a single input bit, cast straight from the uint the master returns.
        /// </summary>
        public enum TypeInput : byte
        {
            High = 1,
            Low = 0
        }
        
        /// <summary>
        /// Inputs LED15 to LED8 all share group 0, so each of these getters triggers its own full
        /// read of that group, even when read one after another.
        /// </summary>
        public Pca9552.TypeInput InputLED15
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led15"); }
        }

        public Pca9552.TypeInput InputLED14
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led14"); }
        }

        public Pca9552.TypeInput InputLED13
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led13"); }
        }

        public Pca9552.TypeInput InputLED12
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led12"); }
        }

        public Pca9552.TypeInput InputLED11
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led11"); }
        }

        public Pca9552.TypeInput InputLED10
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led10"); }
        }

        public Pca9552.TypeInput InputLED9
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led9"); }
        }

        public Pca9552.TypeInput InputLED8
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(0, "value__input_led8"); }
        }

        /// <summary>
        /// Inputs LED7 to LED0 share group 1, read separately from group 0.
        /// </summary>
        public Pca9552.TypeInput InputLED7
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led7"); }
        }

        public Pca9552.TypeInput InputLED6
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led6"); }
        }

        public Pca9552.TypeInput InputLED5
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led5"); }
        }

        public Pca9552.TypeInput InputLED4
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led4"); }
        }

        public Pca9552.TypeInput InputLED3
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led3"); }
        }

        public Pca9552.TypeInput InputLED2
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led2"); }
        }

        public Pca9552.TypeInput InputLED1
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led1"); }
        }

        public Pca9552.TypeInput InputLED0
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(1, "value__input_led0"); }
        }

        /// <summary>
        /// The getter casts the uint to a byte, so a wider value would lose its upper bits. The
        /// setter widens the byte to uint before storing it.
        /// </summary>
        public System.Byte FrequencyPrescaler0
        {
            get { return (System.Byte)__GetValueUInt(2, "value__frequency_prescaler_0"); }
            set { __SetValueUInt(2, "value__frequency_prescaler_0", value); }
        }

        /// <summary>
        /// Setting this transfers only group 3. Groups 2, 4 and 5 are separate messages and are
        /// unaffected.
        /// </summary>
        public System.Byte PWM0
        {
            get { return (System.Byte)__GetValueUInt(3, "value__pwm_0"); }
            set { __SetValueUInt(3, "value__pwm_0", value); }
        }

        public System.Byte FrequencyPrescaler1
        {
            get { return (System.Byte)__GetValueUInt(4, "value__frequency_prescaler_1"); }
            set { __SetValueUInt(4, "value__frequency_prescaler_1", value); }
        }

        public System.Byte PWM1
        {
            get { return (System.Byte)__GetValueUInt(5, "value__pwm_1"); }
            set { __SetValueUInt(5, "value__pwm_1", value); }
        }

        /// <summary>
        /// Two-bit selector value. The setters cast it to byte, and the getters cast the raw uint
        /// back without any range check.
        /// </summary>
        public enum TypeLedSelector : byte
        {
            OutputIsSetLOWLEDOn = 0,
            OutputIsSetHighImpedanceLEDOff = 1,
            OutputBlinksAtPWM0Rate = 2,
            OutputBlinksAtPWM1Rate = 3
        }

        /// <summary>
        /// Selectors LED15 to LED12 share group 6. Writing one of them sends the whole group 6 tx
        /// message, including the other three selectors as last held in that message.
        /// </summary>
        public Pca9552.TypeLedSelector LEDSelectorLED15
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_15"); }
            set { __SetValueUInt(6, "value__led_selector_led_15", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED14
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_14"); }
            set { __SetValueUInt(6, "value__led_selector_led_14", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED13
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_13"); }
            set { __SetValueUInt(6, "value__led_selector_led_13", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED12
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_12"); }
            set { __SetValueUInt(6, "value__led_selector_led_12", (byte)value); }
        }

        /// <summary>
        /// LED11 to LED8 share group 7. Groups 8 and 9 below follow the same four-per-group layout,
        /// down to LED0.
        /// </summary>
        public Pca9552.TypeLedSelector LEDSelectorLED11
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(7, "value__led_selector_led_11"); }
            set { __SetValueUInt(7, "value__led_selector_led_11", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED10
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(7, "value__led_selector_led_10"); }
            set { __SetValueUInt(7, "value__led_selector_led_10", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED9
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(7, "value__led_selector_led_9"); }
            set { __SetValueUInt(7, "value__led_selector_led_9", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED8
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(7, "value__led_selector_led_8"); }
            set { __SetValueUInt(7, "value__led_selector_led_8", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED7
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(8, "value__led_selector_led_7"); }
            set { __SetValueUInt(8, "value__led_selector_led_7", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED6
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(8, "value__led_selector_led_6"); }
            set { __SetValueUInt(8, "value__led_selector_led_6", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED5
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(8, "value__led_selector_led_5"); }
            set { __SetValueUInt(8, "value__led_selector_led_5", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED4
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(8, "value__led_selector_led_4"); }
            set { __SetValueUInt(8, "value__led_selector_led_4", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED3
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(9, "value__led_selector_led_3"); }
            set { __SetValueUInt(9, "value__led_selector_led_3", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED2
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(9, "value__led_selector_led_2"); }
            set { __SetValueUInt(9, "value__led_selector_led_2", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED1
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(9, "value__led_selector_led_1"); }
            set { __SetValueUInt(9, "value__led_selector_led_1", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED0
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(9, "value__led_selector_led_0"); }
            set { __SetValueUInt(9, "value__led_selector_led_0", (byte)value); }
        }

        /// <summary>
        /// The AI properties mirror indices 0 to 9 at indices 10 to 19, with field ids carrying an
        /// "_ai" suffix. They are separate value groups with their own messages, so writing one
        /// never updates its non-AI counterpart held in this object.
        /// </summary>
        public Pca9552.TypeInput InputLED15AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led15_ai"); }
        }

        public Pca9552.TypeInput InputLED14AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led14_ai"); }
        }

        public Pca9552.TypeInput InputLED13AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led13_ai"); }
        }

        public Pca9552.TypeInput InputLED12AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led12_ai"); }
        }

        public Pca9552.TypeInput InputLED11AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led11_ai"); }
        }

        public Pca9552.TypeInput InputLED10AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led10_ai"); }
        }

        public Pca9552.TypeInput InputLED9AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led9_ai"); }
        }

        public Pca9552.TypeInput InputLED8AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(10, "value__input_led8_ai"); }
        }

        public Pca9552.TypeInput InputLED7AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led7_ai"); }
        }

        public Pca9552.TypeInput InputLED6AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led6_ai"); }
        }

        public Pca9552.TypeInput InputLED5AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led5_ai"); }
        }

        public Pca9552.TypeInput InputLED4AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led4_ai"); }
        }

        public Pca9552.TypeInput InputLED3AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led3_ai"); }
        }

        public Pca9552.TypeInput InputLED2AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led2_ai"); }
        }

        public Pca9552.TypeInput InputLED1AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led1_ai"); }
        }

        public Pca9552.TypeInput InputLED0AI
        {
            get { return (Pca9552.TypeInput)__GetValueUInt(11, "value__input_led0_ai"); }
        }

        /// <summary>
        /// Same byte handling as FrequencyPrescaler0, but through group 12.
        /// </summary>
        public System.Byte FrequencyPrescaler0AI
        {
            get { return (System.Byte)__GetValueUInt(12, "value__frequency_prescaler_0_ai"); }
            set { __SetValueUInt(12, "value__frequency_prescaler_0_ai", value); }
        }

        public System.Byte PWM0AI
        {
            get { return (System.Byte)__GetValueUInt(13, "value__pwm_0_ai"); }
            set { __SetValueUInt(13, "value__pwm_0_ai", value); }
        }

        public System.Byte FrequencyPrescaler1AI
        {
            get { return (System.Byte)__GetValueUInt(14, "value__frequency_prescaler_1_ai"); }
            set { __SetValueUInt(14, "value__frequency_prescaler_1_ai", value); }
        }

        public System.Byte PWM1AI
        {
            get { return (System.Byte)__GetValueUInt(15, "value__pwm_1_ai"); }
            set { __SetValueUInt(15, "value__pwm_1_ai", value); }
        }

        /// <summary>
        /// The AI selectors use groups 16 to 19, four LEDs per group, in the same descending order
        /// as groups 6 to 9.
        /// </summary>
        public Pca9552.TypeLedSelector LEDSelectorLED15AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(16, "value__led_selector_led_15_ai"); }
            set { __SetValueUInt(16, "value__led_selector_led_15_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED14AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(16, "value__led_selector_led_14_ai"); }
            set { __SetValueUInt(16, "value__led_selector_led_14_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED13AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(16, "value__led_selector_led_13_ai"); }
            set { __SetValueUInt(16, "value__led_selector_led_13_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED12AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(16, "value__led_selector_led_12_ai"); }
            set { __SetValueUInt(16, "value__led_selector_led_12_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED11AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(17, "value__led_selector_led_11_ai"); }
            set { __SetValueUInt(17, "value__led_selector_led_11_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED10AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(17, "value__led_selector_led_10_ai"); }
            set { __SetValueUInt(17, "value__led_selector_led_10_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED9AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(17, "value__led_selector_led_9_ai"); }
            set { __SetValueUInt(17, "value__led_selector_led_9_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED8AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(17, "value__led_selector_led_8_ai"); }
            set { __SetValueUInt(17, "value__led_selector_led_8_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED7AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(18, "value__led_selector_led_7_ai"); }
            set { __SetValueUInt(18, "value__led_selector_led_7_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED6AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(18, "value__led_selector_led_6_ai"); }
            set { __SetValueUInt(18, "value__led_selector_led_6_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED5AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(18, "value__led_selector_led_5_ai"); }
            set { __SetValueUInt(18, "value__led_selector_led_5_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED4AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(18, "value__led_selector_led_4_ai"); }
            set { __SetValueUInt(18, "value__led_selector_led_4_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED3AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(19, "value__led_selector_led_3_ai"); }
            set { __SetValueUInt(19, "value__led_selector_led_3_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED2AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(19, "value__led_selector_led_2_ai"); }
            set { __SetValueUInt(19, "value__led_selector_led_2_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED1AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(19, "value__led_selector_led_1_ai"); }
            set { __SetValueUInt(19, "value__led_selector_led_1_ai", (byte)value); }
        }

        public Pca9552.TypeLedSelector LEDSelectorLED0AI
        {
            get { return (Pca9552.TypeLedSelector)__GetValueUInt(19, "value__led_selector_led_0_ai"); }
            set { __SetValueUInt(19, "value__led_selector_led_0_ai", (byte)value); }
        }

        /// <summary>
        /// Builds the tx and rx messages for one group at slot idx, where id is any field id that
        /// belongs to that group. A true process_call makes the rx slot share the tx object. Every
        /// call in __Init passes false, giving separate objects.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The lookup is by field id, not by group name. For example, "value__input_led15"
            // finds the group that also holds led14 through led8.
            int value_group_index = value_groups.FindIndexById(id);
            // A missing id throws a plain System.Exception here, before any message is stored for
            // this index.
            if (value_group_index == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_index]);
            if (process_call == false)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_index]);
            }
            else
            {
                // In the shared case, a getter's transfer goes through the same object that the
                // setters write into.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Fills all 20 slots, then loads default data into every tx message. The rx messages are
        /// not defaulted, because every getter transfers before it reads.
        /// </summary>
        private void __Init()
        {
            // Value groups are fetched once for this address and reused for all 20 lookups below.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The 20 here must match the highest index used below plus one, and the three arrays
            // must stay the same length, because Flush walks m_tx_flush_needed to index m_msgs_tx.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[20];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[20];
            m_tx_flush_needed = new bool[20];
            
            // The first id of each group is used as its key, with LED numbers descending within
            // each group, as the property getters and setters expect.
            __InitMsgs(value_groups, 0, "value__input_led15", false);
            __InitMsgs(value_groups, 1, "value__input_led7", false);
            __InitMsgs(value_groups, 2, "value__frequency_prescaler_0", false);
            __InitMsgs(value_groups, 3, "value__pwm_0", false);
            __InitMsgs(value_groups, 4, "value__frequency_prescaler_1", false);
            __InitMsgs(value_groups, 5, "value__pwm_1", false);
            __InitMsgs(value_groups, 6, "value__led_selector_led_15", false);
            __InitMsgs(value_groups, 7, "value__led_selector_led_11", false);
            __InitMsgs(value_groups, 8, "value__led_selector_led_7", false);
            __InitMsgs(value_groups, 9, "value__led_selector_led_3", false);
            __InitMsgs(value_groups, 10, "value__input_led15_ai", false);
            __InitMsgs(value_groups, 11, "value__input_led7_ai", false);
            __InitMsgs(value_groups, 12, "value__frequency_prescaler_0_ai", false);
            __InitMsgs(value_groups, 13, "value__pwm_0_ai", false);
            __InitMsgs(value_groups, 14, "value__frequency_prescaler_1_ai", false);
            __InitMsgs(value_groups, 15, "value__pwm_1_ai", false);
            __InitMsgs(value_groups, 16, "value__led_selector_led_15_ai", false);
            __InitMsgs(value_groups, 17, "value__led_selector_led_11_ai", false);
            __InitMsgs(value_groups, 18, "value__led_selector_led_7_ai", false);
            __InitMsgs(value_groups, 19, "value__led_selector_led_3_ai", false);

            // This relies on every slot having been filled above; an unfilled slot would be null
            // here.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Sends group idx now or defers it, depending on m_tx_auto_flush at the moment of the
        /// call.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }


        /// <summary>
        /// Always performs a device transfer before decoding, so there is no cached read. With auto
        /// flush off, the result comes from the rx message, which is not the object holding the
        /// pending write, so an unflushed set is not reflected.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The field is decoded from the whole group just transferred, selected by id within
            // it.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Stores the value into the tx message first, so that a deferred Flush later sends it
        /// along with any other fields set in the same group.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each pending group in ascending index order and clears its flag only after its
        /// transfer returns. If a transfer throws, that group and every later one stay pending for
        /// the next Flush.
        /// </summary>
        public void Flush()
        {
            for(int t = 0; t < m_tx_flush_needed.Length; t++)
            {
                if (m_tx_flush_needed[t])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[t]);
                    // The flag is cleared per entry, so a partially completed Flush can be retried
                    // safely without resending groups that already went out.
                    m_tx_flush_needed[t] = false;
                }
            }
        }


        /// <summary>
        /// Turning this off batches writes. Turning it back on immediately sends everything
        /// pending, so no deferred write is left behind once auto flush resumes.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Setting true while it is already true still calls Flush, which does nothing when no
            // flags are set.
            set { m_tx_auto_flush = value; if (m_tx_auto_flush) { Flush(); } }
        }


    }
}

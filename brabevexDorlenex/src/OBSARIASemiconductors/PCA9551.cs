/*
 * Exposes the registers of an eight-LED device at one I2C address as typed properties, using a
 * Dorlenex description file found in a single directory. The constructor binds fourteen message
 * slots to value groups from that file; each slot has its own transmit message and a separate
 * receive message, and every transmit message starts from its defaults. Each getter does a read
 * transfer of its slot and extracts one named field, while each setter changes one field in the
 * slot's transmit message and sends it or defers it depending on AutoFlush. Several properties
 * share one slot, so a write to one sends the cached values of the others with it.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9551
    {
        /// <summary>
        /// Values read from the eight input fields; a raw value outside 0 and 1 is still cast and
        /// gives an unnamed enum value.
        /// </summary>
        public enum TypeInput : byte
        {
            High = 1,
            Low = 0
        }

        /// <summary>
        /// See datasheet for details
        /// </summary>
        public enum TypeLedSelector : byte
        {
            OutputIsSetLOWLEDOn = 0,
            OutputIsSetHighImpedanceLEDOff = 1,
            OutputBlinksAtPWM0Rate = 2,
            OutputBlinksAtPWM1Rate = 3
        }

        /// <summary>
        /// All eight input getters read slot 0, and each does its own read transfer, so reading
        /// every LED takes eight transfers that are not one snapshot.
        /// </summary>
        public TypeInput InputLED7
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led7");
            }
        }
        public TypeInput InputLED6
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led6");
            }
        }
        public TypeInput InputLED5
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led5");
            }
        }
        public TypeInput InputLED4
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led4");
            }
        }
        public TypeInput InputLED3
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led3");
            }
        }
        public TypeInput InputLED2
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led2");
            }
        }
        public TypeInput InputLED1
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led1");
            }
        }
        public TypeInput InputLED0
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led0");
            }
        }

        /// <summary>
        /// Prescaler and PWM values for the two blink rates each have a slot of their own, 1 to 4,
        /// so writing one never resends another.
        /// </summary>
        public byte FrequencyPrescaler0
        {
            get
            {
                // The uint field is narrowed to byte; in the default unchecked context only the
                // low 8 bits are kept.
                return (byte)__GetValueUInt(1, "value__frequency_prescaler_0");
            }
            set
            {
                // With AutoFlush off, this only marks slot 1 as pending; a read of this property
                // before Flush still returns the device's current value.
                __SetValueUInt(1, "value__frequency_prescaler_0", value);
            }
        }

        public byte PWM0
        {
            get
            {
                return (byte)__GetValueUInt(2, "value__pwm_0");
            }
            set
            {
                __SetValueUInt(2, "value__pwm_0", value);
            }
        }

        public byte FrequencyPrescaler1
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__frequency_prescaler_1");
            }
            set
            {
                __SetValueUInt(3, "value__frequency_prescaler_1", value);
            }
        }

        public byte PWM1
        {
            get
            {
                return (byte)__GetValueUInt(4, "value__pwm_1");
            }
            set
            {
                __SetValueUInt(4, "value__pwm_1", value);
            }
        }

        /// <summary>
        /// The selectors are split across two slots: LED7 to LED4 in slot 5 and LED3 to LED0 in
        /// slot 6. Writing one sends its slot's transmit message with the other three fields as
        /// last written or as their defaults.
        /// </summary>
        public TypeLedSelector LEDSelectorLED7
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_7");
            }
            set
            {
                __SetValueUInt(5, "value__led_selector_led_7", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED6
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_6");
            }
            set
            {
                __SetValueUInt(5, "value__led_selector_led_6", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED5
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_5");
            }
            set
            {
                __SetValueUInt(5, "value__led_selector_led_5", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED4
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_4");
            }
            set
            {
                __SetValueUInt(5, "value__led_selector_led_4", (byte)value);
            }
        }
        /// <summary>
        /// Example: with AutoFlush on, setting LEDSelectorLED3 and then LEDSelectorLED2 makes two
        /// transfers of slot 6, and the second carries both new values.
        /// </summary>
        public TypeLedSelector LEDSelectorLED3
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_3");
            }
            set
            {
                __SetValueUInt(6, "value__led_selector_led_3", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED2
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_2");
            }
            set
            {
                __SetValueUInt(6, "value__led_selector_led_2", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED1
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_1");
            }
            set
            {
                __SetValueUInt(6, "value__led_selector_led_1", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED0
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_0");
            }
            set
            {
                __SetValueUInt(6, "value__led_selector_led_0", (byte)value);
            }
        }

        /// <summary>
        /// The AI-suffixed inputs all read slot 7 and, like the plain ones, do one transfer per
        /// getter call.
        /// </summary>
        public TypeInput InputLED7AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led7_ai");
            }
        }
        public TypeInput InputLED6AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led6_ai");
            }
        }
        public TypeInput InputLED5AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led5_ai");
            }
        }
        public TypeInput InputLED4AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led4_ai");
            }
        }
        public TypeInput InputLED3AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led3_ai");
            }
        }
        public TypeInput InputLED2AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led2_ai");
            }
        }
        public TypeInput InputLED1AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led1_ai");
            }
        }
        public TypeInput InputLED0AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(7, "value__input_led0_ai");
            }
        }

        /// <summary>
        /// The AI-suffixed prescaler and PWM properties use slots 8 to 11, separate from slots 1 to
        /// 4, so each group keeps its own cached transmit data and pending flags.
        /// </summary>
        public byte FrequencyPrescaler0AI
        {
            get
            {
                return (byte)__GetValueUInt(8, "value__frequency_prescaler_0_ai");
            }
            set
            {
                __SetValueUInt(8, "value__frequency_prescaler_0_ai", value);
            }
        }

        public byte PWM0AI
        {
            get
            {
                return (byte)__GetValueUInt(9, "value__pwm_0_ai");
            }
            set
            {
                __SetValueUInt(9, "value__pwm_0_ai", value);
            }
        }

        public byte FrequencyPrescaler1AI
        {
            get
            {
                return (byte)__GetValueUInt(10, "value__frequency_prescaler_1_ai");
            }
            set
            {
                __SetValueUInt(10, "value__frequency_prescaler_1_ai", value);
            }
        }

        public byte PWM1AI
        {
            get
            {
                return (byte)__GetValueUInt(11, "value__pwm_1_ai");
            }
            set
            {
                __SetValueUInt(11, "value__pwm_1_ai", value);
            }
        }

        /// <summary>
        /// The extra byte cast keeps the low 8 bits before the enum conversion, which gives the
        /// same result as the direct casts used elsewhere.
        /// </summary>
        public TypeLedSelector LEDSelectorLED7AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(12, "value__led_selector_led_7_ai");
            }
            set
            {
                // Slot 12 holds the AI selectors for LED7 to LED4; this write sends the other
                // three as cached in the transmit message.
                __SetValueUInt(12, "value__led_selector_led_7_ai", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED6AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(12, "value__led_selector_led_6_ai");
            }
            set
            {
                __SetValueUInt(12, "value__led_selector_led_6_ai", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED5AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(12, "value__led_selector_led_5_ai");
            }
            set
            {
                __SetValueUInt(12, "value__led_selector_led_5_ai", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED4AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(12, "value__led_selector_led_4_ai");
            }
            set
            {
                __SetValueUInt(12, "value__led_selector_led_4_ai", (byte)value);
            }
        }
        /// <summary>
        /// Slot 13 holds the AI selectors for LED3 to LED0, following the same split as slots 5 and
        /// 6.
        /// </summary>
        public TypeLedSelector LEDSelectorLED3AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(13, "value__led_selector_led_3_ai");
            }
            set
            {
                __SetValueUInt(13, "value__led_selector_led_3_ai", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED2AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(13, "value__led_selector_led_2_ai");
            }
            set
            {
                __SetValueUInt(13, "value__led_selector_led_2_ai", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED1AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(13, "value__led_selector_led_1_ai");
            }
            set
            {
                __SetValueUInt(13, "value__led_selector_led_1_ai", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED0AI
        {
            get
            {
                return (TypeLedSelector)(byte)__GetValueUInt(13, "value__led_selector_led_0_ai");
            }
            set
            {
                __SetValueUInt(13, "value__led_selector_led_0_ai", (byte)value);
            }
        }


        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit messages by slot index; each keeps defaults plus all values written since
        /// construction, and reads never change them.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages by slot index, refilled by every getter; __InitMsgs makes them objects
        /// separate from the transmit ones here.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// Decides whether __TransferDataTx sends a write at once or only sets the slot's pending
        /// flag.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// Pending flag per slot; set only when auto flush is off, and cleared only by Flush after
        /// a successful transfer.
        /// </summary>
        bool[] m_tx_flush_needed;

        /// <summary>
        /// Only pca9551.dorlenex is looked up, in the one folder given. Auto flush starts on.
        /// </summary>
        public Pca9551(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map must hold the directory and the file for this address before the master is
            // built, and m_i2c_addr must be set before __Init because every message is built from
            // it.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9551.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;

            __Init();
        }

        /// <summary>
        /// Binds slot idx to the value group named by id; an id missing from the file throws, so a
        /// mismatched file is caught when the object is constructed. A true process_call would make
        /// one message object serve both directions.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int list_idx = value_groups.FindIndexById(id);

            if (list_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[list_idx]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[list_idx]);
            }else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// The array length 14 must be larger than every slot index used above. Slots 0 to 13 are
        /// all filled before the loop, because the loop calls SetDefaultData on each transmit
        /// message.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[14];
            m_msgs_rx = new DorlenexMasterMessage[14];
            m_tx_flush_needed = new bool[14];

    		// Each call finds a group by one id, and the other properties on that slot use other
    		// ids in the same group; slot 5 is keyed by LED7's selector and slot 6 by LED3's.
    		__InitMsgs(value_groups,0, "value__input_led7", false);
	    	__InitMsgs(value_groups,1, "value__frequency_prescaler_0", false);
    		__InitMsgs(value_groups,2, "value__pwm_0", false);
    		__InitMsgs(value_groups,3, "value__frequency_prescaler_1", false);
    		__InitMsgs(value_groups,4, "value__pwm_1", false);
    		__InitMsgs(value_groups,5, "value__led_selector_led_7", false);
    		__InitMsgs(value_groups,6, "value__led_selector_led_3", false);
    		__InitMsgs(value_groups,7, "value__input_led7_ai", false);
    		__InitMsgs(value_groups,8, "value__frequency_prescaler_0_ai", false);
    		__InitMsgs(value_groups,9, "value__pwm_0_ai", false);
    		__InitMsgs(value_groups,10, "value__frequency_prescaler_1_ai", false);
    		__InitMsgs(value_groups,11, "value__pwm_1_ai", false);
    		__InitMsgs(value_groups,12, "value__led_selector_led_7_ai", false);
    		__InitMsgs(value_groups,13, "value__led_selector_led_3_ai", false);

            foreach(DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
	    }

        /// <summary>
        /// Example: with AutoFlush off, setting PWM0 and then PWM1 marks slots 2 and 4; setting
        /// PWM0 again marks nothing new, and Flush sends the latest value once.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Pending flags are not checked, so a read does not send unflushed writes first.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Every setter passes its byte or enum value widened to uint, so the value always fits in
        /// the field's eight bits.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Issue transaction for pending, cached changes.
        /// </summary>
        public void Flush()
        {
            // Slots go out in index order, and each flag is cleared only after its transfer
            // returns; if a transfer throws, that slot and every later pending slot stay marked
            // for the next call.
            int count = m_tx_flush_needed.Length;
            for (int i = 0; i < count; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Automatically flush on updates to values.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // Switching to true sends all pending slots at once; switching to false sends
                // nothing and only changes how later writes are handled.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }

    }
}

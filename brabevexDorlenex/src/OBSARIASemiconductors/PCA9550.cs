/*
 * Exposes the registers of a two-LED device at one I2C address as typed properties, using a
 * Dorlenex description file that the constructor loads for that address. Construction binds twelve
 * message slots to value groups from the file, each with a transmit message and a separate receive
 * message, and loads defaults into every transmit message. Each getter does a fresh read transfer
 * of its slot and pulls out one named field. Each setter writes one field into the slot's transmit
 * message, then either sends it at once or, with AutoFlush off, marks the slot for a later Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pca9550
    {
        /// <summary>
        /// Read-only results of the input fields; a raw value other than 0 or 1 is still cast and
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
        /// InputLED1 and InputLED0 both read slot 0, but each getter does its own read transfer, so
        /// reading both takes two transfers and the values can come from different moments.
        /// </summary>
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
        /// The getter always reads the device, so with AutoFlush off it does not show a value set
        /// here that has not been flushed yet.
        /// </summary>
        public byte FrequencyPrescaler0
        {
            get
            {
                // The uint field is cast to byte; in the default unchecked context only its low 8
                // bits are kept.
                return (byte)__GetValueUInt(1, "value__frequency_prescaler_0");
            }
            set
            {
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
        /// Both LED selectors live in slot 5, so writing this one sends the whole transmit message
        /// with the LED0 field as last written or as its default, not as last read.
        /// </summary>
        public TypeLedSelector LEDSelectorLED1
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_1");
            }
            set
            {
                __SetValueUInt(5, "value__led_selector_led_1", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED0
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_0");
            }
            set
            {
                __SetValueUInt(5, "value__led_selector_led_0", (byte)value);
            }
        }

        /// <summary>
        /// The AI-suffixed properties repeat the same layout on their own slots 6 to 11, so their
        /// pending writes are tracked apart from the plain properties.
        /// </summary>
        public TypeInput InputLED1AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(6, "value__input_led1_ai");
            }
        }
        public TypeInput InputLED0AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(6, "value__input_led0_ai");
            }
        }

        public byte FrequencyPrescaler0AI
        {
            get
            {
                return (byte)__GetValueUInt(7, "value__frequency_prescaler_0_ai");
            }
            set
            {
                __SetValueUInt(7, "value__frequency_prescaler_0_ai", value);
            }
        }

        public byte PWM0AI
        {
            get
            {
                return (byte)__GetValueUInt(8, "value__pwm_0_ai");
            }
            set
            {
                __SetValueUInt(8, "value__pwm_0_ai", value);
            }
        }

        public byte FrequencyPrescaler1AI
        {
            get
            {
                return (byte)__GetValueUInt(9, "value__frequency_prescaler_1_ai");
            }
            set
            {
                __SetValueUInt(9, "value__frequency_prescaler_1_ai", value);
            }
        }

        public byte PWM1AI
        {
            get
            {
                return (byte)__GetValueUInt(10, "value__pwm_1_ai");
            }
            set
            {
                __SetValueUInt(10, "value__pwm_1_ai", value);
            }
        }

        public TypeLedSelector LEDSelectorLED1AI
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_1_ai");
            }
            set
            {
                __SetValueUInt(11, "value__led_selector_led_1_ai", (byte)value);
            }
        }
        public TypeLedSelector LEDSelectorLED0AI
        {
            get
            {
                return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_0_ai");
            }
            set
            {
                __SetValueUInt(11, "value__led_selector_led_0_ai", (byte)value);
            }
        }


        DorlenexMap m_dorlenex_map;
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit messages by slot index; they hold defaults plus every value written since
        /// construction, and reads never update them.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages by slot index, refilled on each getter call; here they are objects
        /// separate from the transmit ones.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each write at once; false holds writes back until Flush runs or AutoFlush is
        /// set to true again.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot, set only while auto flush is off and cleared by Flush once
        /// that slot is sent.
        /// </summary>
        bool[] m_tx_flush_needed;

        /// <summary>
        /// The address and auto flush flag must be stored before __Init, which builds every message
        /// from m_i2c_addr; the master is created only after the map names the directory and the
        /// file.
        /// </summary>
        public Pca9550(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9550.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;

            __Init();
        }

        /// <summary>
        /// If id is not in the loaded file, this throws, so a mismatched file fails during
        /// construction rather than on first access. With process_call true, one message object
        /// would serve both directions.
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
        /// The arrays must be longer than every slot index the properties use. All indexes 0 to 11
        /// are filled before the loop, because the loop calls SetDefaultData on each transmit
        /// message.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[12];
            m_msgs_rx = new DorlenexMasterMessage[12];
            m_tx_flush_needed = new bool[12];

    		// Each slot is found by one id from its group, and properties sharing the slot read or
    		// write other ids in that same group.
    		__InitMsgs(value_groups,0, "value__input_led1", false);
	    	__InitMsgs(value_groups,1, "value__frequency_prescaler_0", false);
    		__InitMsgs(value_groups,2, "value__pwm_0", false);
    		__InitMsgs(value_groups,3, "value__frequency_prescaler_1", false);
    		__InitMsgs(value_groups,4, "value__pwm_1", false);
    		__InitMsgs(value_groups,5, "value__led_selector_led_1", false);
    		__InitMsgs(value_groups,6, "value__input_led1_ai", false);
    		__InitMsgs(value_groups,7, "value__frequency_prescaler_0_ai", false);
    		__InitMsgs(value_groups,8, "value__pwm_0_ai", false);
    		__InitMsgs(value_groups,9, "value__frequency_prescaler_1_ai", false);
    		__InitMsgs(value_groups,10, "value__pwm_1_ai", false);
    		__InitMsgs(value_groups,11, "value__led_selector_led_1_ai", false);

            foreach(DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
	    }

        /// <summary>
        /// Example: with AutoFlush off, setting PWM0 twice marks slot 2 once, and Flush then sends
        /// only the latest value.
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
        /// Pending flags are not checked here, so unflushed writes are not sent before the read.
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
        /// Issue transaction for pending, cached changes.
        /// </summary>
        public void Flush()
        {
            // Slots are sent in index order, and a flag is cleared only after its transfer
            // returns; if a transfer throws, that slot and all later pending ones stay marked.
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
            // Turning auto flush on sends everything pending at once; turning it off sends nothing
            // and only affects later writes.
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }

    }
}

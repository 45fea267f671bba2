using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Driver for one chip at one I2C address. Each register is held as one message that several
    /// properties share, so writing one field resends every field of that register.
    /// </summary>
    public class Pca9532
    {
        public enum TypeInput : byte
        {
            High = 1,				/// Connected to V<sub>SS</sub> (LED on)
            Low = 0,				/// Connected to V<sub>DD</sub> (LED off)
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public enum TypeLedSelector : byte
        {
            OutputIsSetHiZLEDOff = 0, /// LED driver x is off (state on power-up).
            OutputIsSetLOWLEDOn = 1, /// LED driver x is on.
            OutputBlinksAtPWM0Rate = 2, /// LED driver x is individual brightness can be controlled through its PWMx register.
            OutputBlinksAtPWM1Rate = 3, /// LED driver x blinks at a programmable rate through the PSC0/1 and PWM0/1 registers.
        }

        /// <summary>
        /// The number of register messages set up in __Init. Every index passed to __GetValueUInt
        /// or __SetValueUInt must be below this, and __Init must fill every slot up to it.
        /// </summary>
        private const int MSGS_COUNT = 20;

        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        /// <summary>
        ///  Used to create an instance of the class related to one device
        /// </summary>
        public Pca9532(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map lists only the given directory and binds this address to "pca9532.dorlenex", so
            // the value group ids used below must exist in that file.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9532.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // This must be assigned before __Init, because __Init builds every message for this
            // address.
            m_i2c_addr = i2c_addr;
            // Writes are sent at once by default. Setting AutoFlush to false holds them until
            // Flush is called.
            m_tx_auto_flush = true;
            // This runs last, because it needs both the master and the address set above.
            __Init();
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED15
        {
            get
            {
                // Every getter does a bus read, even while writes are held back, so it returns
                // what the chip holds and not a pending value.
                return (TypeInput)__GetValueUInt(0, "value__input_led15");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED14
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led14");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED13
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led13");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED12
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led12");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED11
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led11");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED10
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led10");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED9
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led9");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0)
        /// </summary>
        public TypeInput InputLED8
        {
            get
            {
                return (TypeInput)__GetValueUInt(0, "value__input_led8");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED7
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led7");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED6
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led6");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED5
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led5");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED4
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led4");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED3
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led3");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED2
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led2");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED1
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led1");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1)
        /// </summary>
        public TypeInput InputLED0
        {
            get
            {
                return (TypeInput)__GetValueUInt(1, "value__input_led0");
            }
        }

        /// <summary>
        /// Frequency Prescaler (Register 2)
        /// </summary>
        public byte FrequencyPrescaler0
        {
            get
            {
                // The cast to byte drops any bits above the lowest eight of the returned field.
                return (byte)__GetValueUInt(2, "value__frequency_prescaler_0");
            }
            set
            {
                // Only this field changes in slot 2. Its other fields are resent from the tx
                // cache.
                __SetValueUInt(2, "value__frequency_prescaler_0", value);
            }
        }

        /// <summary>
        /// PWM
        /// 
        /// DC = duty cycle, is controlled by the PWM0/1 register; 
        /// 0 = LED driver is on,
        /// 255 (decimal) = LED driver is off 
        /// </summary>
        public byte PWM0
        {
            get
            {
                return (byte)__GetValueUInt(3, "value__pwm_0");
            }
            set
            {
                // 0 and 255 are the ends of the duty cycle range described above, and a byte
                // cannot go outside them.
                __SetValueUInt(3, "value__pwm_0", value);
            }
        }

        /// <summary>
        /// Frequency Prescaler (Register 2)
        /// </summary>
        public byte FrequencyPrescaler1
        {
            get
            {
                return (byte)__GetValueUInt(4, "value__frequency_prescaler_1");
            }
            set
            {
                __SetValueUInt(4, "value__frequency_prescaler_1", value);
            }
        }

        /// <summary>
        /// PWM
        /// 
        /// DC = duty cycle, is controlled by the PWM0/1 register; 
        /// 0 = LED driver is on,
        /// 255 (decimal) = LED driver is off 
        /// </summary>
        public byte PWM1
        {
            get
            {
                return (byte)__GetValueUInt(5, "value__pwm_1");
            }
            set
            {
                __SetValueUInt(5, "value__pwm_1", value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED15
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(6, "value__led_selector_led_15"));
            }
            set
            {
                // The enum is narrowed to byte and then widened to UInt32. The three other
                // selectors in slot 6 are resent with their cached values.
                this.__SetValueUInt(6, "value__led_selector_led_15", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED14
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(6, "value__led_selector_led_14"));
            }
            set
            {
                this.__SetValueUInt(6, "value__led_selector_led_14", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED13
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(6, "value__led_selector_led_13"));
            }
            set
            {
                this.__SetValueUInt(6, "value__led_selector_led_13", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED12
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(6, "value__led_selector_led_12"));
            }
            set
            {
                this.__SetValueUInt(6, "value__led_selector_led_12", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED11
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(7, "value__led_selector_led_11"));
            }
            set
            {
                this.__SetValueUInt(7, "value__led_selector_led_11", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED10
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(7, "value__led_selector_led_10"));
            }
            set
            {
                this.__SetValueUInt(7, "value__led_selector_led_10", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED9
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(7, "value__led_selector_led_9"));
            }
            set
            {
                this.__SetValueUInt(7, "value__led_selector_led_9", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED8
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(7, "value__led_selector_led_8"));
            }
            set
            {
                this.__SetValueUInt(7, "value__led_selector_led_8", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED7
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(8, "value__led_selector_led_7"));
            }
            set
            {
                this.__SetValueUInt(8, "value__led_selector_led_7", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED6
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(8, "value__led_selector_led_6"));
            }
            set
            {
                this.__SetValueUInt(8, "value__led_selector_led_6", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED5
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(8, "value__led_selector_led_5"));
            }
            set
            {
                this.__SetValueUInt(8, "value__led_selector_led_5", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED4
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(8, "value__led_selector_led_4"));
            }
            set
            {
                this.__SetValueUInt(8, "value__led_selector_led_4", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED3
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(9, "value__led_selector_led_3"));
            }
            set
            {
                this.__SetValueUInt(9, "value__led_selector_led_3", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED2
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(9, "value__led_selector_led_2"));
            }
            set
            {
                this.__SetValueUInt(9, "value__led_selector_led_2", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED1
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(9, "value__led_selector_led_1"));
            }
            set
            {
                this.__SetValueUInt(9, "value__led_selector_led_1", (byte)value);
            }
        }

        /// <summary>
        /// Exhaustive list of all available LED selectors
        /// </summary>
        public TypeLedSelector LEDSelectorLED0
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(9, "value__led_selector_led_0"));
            }
            set
            {
                this.__SetValueUInt(9, "value__led_selector_led_0", (byte)value);
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED15AI
        {
            get
            {
                // Reads through slot 10, the auto-increment message. It is separate from the plain
                // input message in slot 0.
                return (TypeInput)__GetValueUInt(10, "value__input_led15_ai");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED14AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(10, "value__input_led14_ai");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED13AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(10, "value__input_led13_ai");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED12AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(10, "value__input_led12_ai");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED11AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(10, "value__input_led11_ai");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED10AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(10, "value__input_led10_ai");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED9AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(10, "value__input_led9_ai");
            }
        }

        /// <summary>
        /// Read LED7...LED0 state (Register 0). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED8AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(10, "value__input_led8_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED7AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led7_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED6AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led6_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED5AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led5_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED4AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led4_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED3AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led3_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED2AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led2_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED1AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led1_ai");
            }
        }

        /// <summary>
        /// Read LED15...LED8 state (Register 1). (Auto-Increment register)
        /// </summary>
        public TypeInput InputLED0AI
        {
            get
            {
                return (TypeInput)__GetValueUInt(11, "value__input_led0_ai");
            }
        }

        /// <summary>
        /// Auto-Increment for 'FrequencyPrescaler0'. Same documentation is available on associated register.
        /// </summary>
        public byte FrequencyPrescaler0AI
        {
            get
            {
                return (byte)__GetValueUInt(12, "value__frequency_prescaler_0_ai");
            }
            set
            {
                // Writing here updates only the cache of slot 12. The cache of slot 2 keeps its
                // own value, so reading or writing FrequencyPrescaler0 does not reflect this write
                // in the cache.
                __SetValueUInt(12, "value__frequency_prescaler_0_ai", value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'PWM0'. Same documentation is available on associated register.
        /// </summary>
        public byte PWM0AI
        {
            get
            {
                return (byte)__GetValueUInt(13, "value__pwm_0_ai");
            }
            set
            {
                __SetValueUInt(13, "value__pwm_0_ai", value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'FrequencyPrescaler1'. Same documentation is available on associated register.
        /// </summary>
        public byte FrequencyPrescaler1AI
        {
            get
            {
                return (byte)__GetValueUInt(14, "value__frequency_prescaler_1_ai");
            }
            set
            {
                __SetValueUInt(14, "value__frequency_prescaler_1_ai", value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'PWM1'. Same documentation is available on associated register.
        /// </summary>
        public byte PWM1AI
        {
            get
            {
                return (byte)__GetValueUInt(15, "value__pwm_1_ai");
            }
            set
            {
                __SetValueUInt(15, "value__pwm_1_ai", value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED15'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED15AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(16, "value__led_selector_led_15_ai"));
            }
            set
            {
                // This shares slot 16 with the selectors for LED14 to LED12, so one write resends
                // all four.
                this.__SetValueUInt(16, "value__led_selector_led_15_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED14'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED14AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(16, "value__led_selector_led_14_ai"));
            }
            set
            {
                this.__SetValueUInt(16, "value__led_selector_led_14_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED13'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED13AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(16, "value__led_selector_led_13_ai"));
            }
            set
            {
                this.__SetValueUInt(16, "value__led_selector_led_13_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED12'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED12AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(16, "value__led_selector_led_12_ai"));
            }
            set
            {
                this.__SetValueUInt(16, "value__led_selector_led_12_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED11'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED11AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(17, "value__led_selector_led_11_ai"));
            }
            set
            {
                this.__SetValueUInt(17, "value__led_selector_led_11_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED10'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED10AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(17, "value__led_selector_led_10_ai"));
            }
            set
            {
                this.__SetValueUInt(17, "value__led_selector_led_10_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED9'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED9AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(17, "value__led_selector_led_9_ai"));
            }
            set
            {
                this.__SetValueUInt(17, "value__led_selector_led_9_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED8'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED8AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(17, "value__led_selector_led_8_ai"));
            }
            set
            {
                this.__SetValueUInt(17, "value__led_selector_led_8_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED7'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED7AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(18, "value__led_selector_led_7_ai"));
            }
            set
            {
                this.__SetValueUInt(18, "value__led_selector_led_7_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED6'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED6AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(18, "value__led_selector_led_6_ai"));
            }
            set
            {
                this.__SetValueUInt(18, "value__led_selector_led_6_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED5'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED5AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(18, "value__led_selector_led_5_ai"));
            }
            set
            {
                this.__SetValueUInt(18, "value__led_selector_led_5_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED4'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED4AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(18, "value__led_selector_led_4_ai"));
            }
            set
            {
                this.__SetValueUInt(18, "value__led_selector_led_4_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED3'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED3AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(19, "value__led_selector_led_3_ai"));
            }
            set
            {
                this.__SetValueUInt(19, "value__led_selector_led_3_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED2'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED2AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(19, "value__led_selector_led_2_ai"));
            }
            set
            {
                this.__SetValueUInt(19, "value__led_selector_led_2_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED1'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED1AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(19, "value__led_selector_led_1_ai"));
            }
            set
            {
                this.__SetValueUInt(19, "value__led_selector_led_1_ai", (byte)value);
            }
        }

        /// <summary>
        /// Auto-Increment for 'LEDSelectorLED0'. Same documentation is available on associated register.
        /// </summary>
        public TypeLedSelector LEDSelectorLED0AI
        {
            get
            {
                return ((TypeLedSelector)this.__GetValueUInt(19, "value__led_selector_led_0_ai"));
            }
            set
            {
                this.__SetValueUInt(19, "value__led_selector_led_0_ai", (byte)value);
            }
        }

        /// <summary>
        /// Binds slot idx to the value group named id. The tx and rx messages are kept apart, so a
        /// read never overwrites the data waiting to be written.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // A value of -1 means the loaded DORLENEX file has no group with this id.
            int vg_idx = value_groups.FindIndexById(id);
            if (vg_idx == -1)
            {
                // Construction fails here instead of later, on the first access of the missing
                // register.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// The index given to each id here is the one the properties use. Properties that share an
        /// index, for example the four LED selectors at 6, are fields of one register.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            
            // Both arrays are sized by MSGS_COUNT. Each slot from 0 to 19 is filled below, and an
            // empty slot would fail in the foreach.
            m_msgs_tx = new DorlenexMasterMessageTx[MSGS_COUNT];
            m_msgs_rx = new DorlenexMasterMessage[MSGS_COUNT];
            
            // There is one pending flag per message, all false at first, so Flush sends nothing
            // until a write is held back.
            m_tx_flush_needed = new bool[MSGS_COUNT];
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
            
            // This seeds every tx message with the file's default data. Without it, the first
            // write of one field would send undefined data for the other fields in the same
            // register.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// With auto flush off, only a flag is set. Several writes to one register before Flush
        /// become a single transfer carrying the latest value of every field.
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
        /// Reads the whole register through its rx message and then pulls out one field. Two fields
        /// of one register read one after another cost two bus transfers and can come from
        /// different moments.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The field comes back as UInt32. The callers cast it to byte or to an enum, and the
            // enum cast does not check that the value is a defined member.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Updates one field in the cached tx message and keeps the other fields as they were last
        /// written or defaulted. It does not take them from a read of the chip.
        /// </summary>
        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            // The cache is changed before the transfer, so if the transfer throws, the new value
            // still stays in the cache and goes out with the next write or flush of this register.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Used to send all data labelled with 'AUTO_FLUSH' which has not been sent yet. To be effective, 'AutoFlush' property must be set false.
        /// </summary>
        public void Flush()
        {
            // Sends the pending messages in ascending index order. For example, with slots 3 and 9
            // pending, PWM0 goes out before the LED selectors for LED3 to LED0.
            for (int i = 0; i < m_tx_flush_needed.Length; i += 1)
            {
                if (m_tx_flush_needed[i])
                {
                    // The flag is cleared only after the transfer returns. If a transfer throws,
                    // that slot and the later ones stay pending for the next Flush.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Used to enabled/disabled the automatic flush of all values labelled with 'AUTO_FLUSH'. By default, 'AutoFlush' property is set 'true'.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            // Turning auto flush on at once sends everything held back, so no write stays pending.
            // Turning it off sends nothing.
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    // This runs after the field is set, so any write made during or after the
                    // flush goes straight out.
                    Flush();
                }
            }
        }
    }
}

using System;
using brabevex.I2cApi.DotNet;

///
/// Auto generated DORLENEX wrapper: Dorlenex/Maxim/Max8831.cs
/// Created from i2cApi version 5.13.0.0
///

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// This class holds one cached transmit message and one receive message for each register group
    /// of the device at a single I2C address. Getters always read from the chip, and setters write
    /// at once or queue the write until Flush. No state is locked, so an instance should be used
    /// from one thread at a time.
    /// </summary>
    public class Max8831
    {
        ///
        /// Constructor of the generated DORLENEX Accessor.
        ///
        /// A brabevex.I2cApi.DotNet.DorlenexMaster is automatically created by the constructor.
        /// Any error while creating the DorlenexMaster (e.g. missing DORLENEX file, wrong version)
        /// will result in an exception.
        ///
        /// @param board             Board the is used to contact the Device.
        /// @param i2c_addr          The I2cAddress of the device to be handled.
        /// @param dorlenex_directory     Absolute path to the DORLENEX directory
        ///
        public Max8831(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max8831.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;

            // Auto flush starts on, so each setter writes to the device right away unless
            // AutoFlush is set to false.
            m_tx_auto_flush = true;

            // This must come after m_i2c_addr is set, because __InitMsgs builds every message with
            // that address.
            __Init();
        }

        public enum TypeOnoffCntlLed5Enable : byte
        {
            DisableLED5CurrentRegulator = 0,
            EnableLED5CurrentRegulator = 1
        }

        ///
        /// Get the value of register <b>ONOFF_CNTL</b> -> variable <b>LED5_EN</b> (Bit(s) 4)
        ///
        /// @return Current value of register <b>ONOFF_CNTL</b> -> variable <b>LED5_EN</b> (Bit(s) 4) of type TypeOnoffCntlLed5Enable
        ///
        public TypeOnoffCntlLed5Enable ONOFFCNTLLED5EN
        {
            get
            {
                // All five LEDn_EN fields share group 0. A set of one LED sends the cached state
                // of the other four as well, so their state comes from this object's earlier
                // writes or the defaults, not from the chip.
                return (TypeOnoffCntlLed5Enable)(byte)__GetValueUInt(0, "value__onoff_cntl_led5_en");
            }
            set
            {
                __SetValueUInt(0, "value__onoff_cntl_led5_en", (uint)value);
            }
        }

        public enum TypeOnoffCntlLed4Enable : byte
        {
            DisableLED4CurrentRegulator = 0,
            EnableLED4CurrentRegulator = 1
        }

        ///
        /// Get the value of register <b>ONOFF_CNTL</b> -> variable <b>LED4_EN</b> (Bit(s) 3)
        ///
        /// @return Current value of register <b>ONOFF_CNTL</b> -> variable <b>LED4_EN</b> (Bit(s) 3) of type TypeOnoffCntlLed4Enable
        ///
        public TypeOnoffCntlLed4Enable ONOFFCNTLLED4EN
        {
            get
            {
                return (TypeOnoffCntlLed4Enable)(byte)__GetValueUInt(0, "value__onoff_cntl_led4_en");
            }
            set
            {
                __SetValueUInt(0, "value__onoff_cntl_led4_en", (uint)value);
            }
        }

        public enum TypeOnoffCntlLed3Enable : byte
        {
            DisableLED3CurrentRegulator = 0,
            EnableLED3CurrentRegulator = 1
        }

        ///
        /// Get the value of register <b>ONOFF_CNTL</b> -> variable <b>LED3_EN</b> (Bit(s) 2)
        ///
        /// @return Current value of register <b>ONOFF_CNTL</b> -> variable <b>LED3_EN</b> (Bit(s) 2) of type TypeOnoffCntlLed3Enable
        ///
        public TypeOnoffCntlLed3Enable ONOFFCNTLLED3EN
        {
            get
            {
                return (TypeOnoffCntlLed3Enable)(byte)__GetValueUInt(0, "value__onoff_cntl_led3_en");
            }
            set
            {
                __SetValueUInt(0, "value__onoff_cntl_led3_en", (uint)value);
            }
        }

        public enum TypeOnoffCntlLed2Enable : byte
        {
            DisableLED2CurrentRegulator = 0,
            EnableLED2CurrentRegulator = 1
        }

        ///
        /// Get the value of register <b>ONOFF_CNTL</b> -> variable <b>LED2_EN</b> (Bit(s) 1)
        ///
        /// @return Current value of register <b>ONOFF_CNTL</b> -> variable <b>LED2_EN</b> (Bit(s) 1) of type TypeOnoffCntlLed2Enable
        ///
        public TypeOnoffCntlLed2Enable ONOFFCNTLLED2EN
        {
            get
            {
                return (TypeOnoffCntlLed2Enable)(byte)__GetValueUInt(0, "value__onoff_cntl_led2_en");
            }
            set
            {
                __SetValueUInt(0, "value__onoff_cntl_led2_en", (uint)value);
            }
        }

        public enum TypeOnoffCntlLed1Enable : byte
        {
            DisableLED1CurrentRegulator = 0,
            EnableLED1CurrentRegulator = 1
        }

        ///
        /// Get the value of register <b>ONOFF_CNTL</b> -> variable <b>LED1_EN</b> (Bit(s) 0)
        ///
        /// @return Current value of register <b>ONOFF_CNTL</b> -> variable <b>LED1_EN</b> (Bit(s) 0) of type TypeOnoffCntlLed1Enable
        ///
        public TypeOnoffCntlLed1Enable ONOFFCNTLLED1EN
        {
            get
            {
                return (TypeOnoffCntlLed1Enable)(byte)__GetValueUInt(0, "value__onoff_cntl_led1_en");
            }
            set
            {
                __SetValueUInt(0, "value__onoff_cntl_led1_en", (uint)value);
            }
        }

        public enum TypeLed1RampCntlLedRampDown : byte
        {
            LED1CurrentRampDownRate64Ms = 0,
            LED1CurrentRampDownRate128Ms = 1,
            LED1CurrentRampDownRate256Ms = 2,
            LED1CurrentRampDownRate512Ms = 3,
            LED1CurrentRampDownRate1024Ms = 4,
            LED1CurrentRampDownRate2048Ms = 5,
            LED1CurrentRampDownRate4096Ms = 6,
            LED1CurrentRampDownRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED1_RAMP_CNTL</b> -> variable <b>LED1_RAMP_DOWN</b> (Bit(s) 3,4,5)
        ///
        /// @return Current value of register <b>LED1_RAMP_CNTL</b> -> variable <b>LED1_RAMP_DOWN</b> (Bit(s) 3,4,5) of type TypeLed1RampCntlLedRampDown
        ///
        public TypeLed1RampCntlLedRampDown LED1RAMPCNTLLED1RAMPDOWN
        {
            get
            {
                // Ramp up and ramp down share one register per LED, at index 1 to 5 for LED1 to
                // LED5. The enum value is the raw 3-bit field; the rate doubles with each step: 0
                // gives 64 ms and 7 gives 8192 ms, i.e. 64 * 2^n.
                return (TypeLed1RampCntlLedRampDown)(byte)__GetValueUInt(1, "value__led1_ramp_cntl_led1_ramp_down");
            }
            set
            {
                __SetValueUInt(1, "value__led1_ramp_cntl_led1_ramp_down", (uint)value);
            }
        }

        public enum TypeLed1RampCntlLedRampUp : byte
        {
            LED1CurrentRampUpRate64Ms = 0,
            LED1CurrentRampUpRate128Ms = 1,
            LED1CurrentRampUpRate256Ms = 2,
            LED1CurrentRampUpRate512Ms = 3,
            LED1CurrentRampUpRate1024Ms = 4,
            LED1CurrentRampUpRate2048Ms = 5,
            LED1CurrentRampUpRate4096Ms = 6,
            LED1CurrentRampUpRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED1_RAMP_CNTL</b> -> variable <b>LED1_RAMP_UP</b> (Bit(s) 0,1,2)
        ///
        /// @return Current value of register <b>LED1_RAMP_CNTL</b> -> variable <b>LED1_RAMP_UP</b> (Bit(s) 0,1,2) of type TypeLed1RampCntlLedRampUp
        ///
        public TypeLed1RampCntlLedRampUp LED1RAMPCNTLLED1RAMPUP
        {
            get
            {
                return (TypeLed1RampCntlLedRampUp)(byte)__GetValueUInt(1, "value__led1_ramp_cntl_led1_ramp_up");
            }
            set
            {
                __SetValueUInt(1, "value__led1_ramp_cntl_led1_ramp_up", (uint)value);
            }
        }

        public enum TypeLed2RampCntlLedRampDown : byte
        {
            LED2CurrentRampDownRate64Ms = 0,
            LED2CurrentRampDownRate128Ms = 1,
            LED2CurrentRampDownRate256Ms = 2,
            LED2CurrentRampDownRate512Ms = 3,
            LED2CurrentRampDownRate1024Ms = 4,
            LED2CurrentRampDownRate2048Ms = 5,
            LED2CurrentRampDownRate4096Ms = 6,
            LED2CurrentRampDownRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED2_RAMP_CNTL</b> -> variable <b>LED2_RAMP_DOWN</b> (Bit(s) 3,4,5)
        ///
        /// @return Current value of register <b>LED2_RAMP_CNTL</b> -> variable <b>LED2_RAMP_DOWN</b> (Bit(s) 3,4,5) of type TypeLed2RampCntlLedRampDown
        ///
        public TypeLed2RampCntlLedRampDown LED2RAMPCNTLLED2RAMPDOWN
        {
            get
            {
                return (TypeLed2RampCntlLedRampDown)(byte)__GetValueUInt(2, "value__led2_ramp_cntl_led2_ramp_down");
            }
            set
            {
                __SetValueUInt(2, "value__led2_ramp_cntl_led2_ramp_down", (uint)value);
            }
        }

        public enum TypeLed2RampCntlLedRampUp : byte
        {
            LED2CurrentRampUpRate64Ms = 0,
            LED2CurrentRampUpRate128Ms = 1,
            LED2CurrentRampUpRate256Ms = 2,
            LED2CurrentRampUpRate512Ms = 3,
            LED2CurrentRampUpRate1024Ms = 4,
            LED2CurrentRampUpRate2048Ms = 5,
            LED2CurrentRampUpRate4096Ms = 6,
            LED2CurrentRampUpRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED2_RAMP_CNTL</b> -> variable <b>LED2_RAMP_UP</b> (Bit(s) 0,1,2)
        ///
        /// @return Current value of register <b>LED2_RAMP_CNTL</b> -> variable <b>LED2_RAMP_UP</b> (Bit(s) 0,1,2) of type TypeLed2RampCntlLedRampUp
        ///
        public TypeLed2RampCntlLedRampUp LED2RAMPCNTLLED2RAMPUP
        {
            get
            {
                return (TypeLed2RampCntlLedRampUp)(byte)__GetValueUInt(2, "value__led2_ramp_cntl_led2_ramp_up");
            }
            set
            {
                __SetValueUInt(2, "value__led2_ramp_cntl_led2_ramp_up", (uint)value);
            }
        }

        public enum TypeLed3RampCntlLedRampDown : byte
        {
            LED3CurrentRampDownRate64Ms = 0,
            LED3CurrentRampDownRate128Ms = 1,
            LED3CurrentRampDownRate256Ms = 2,
            LED3CurrentRampDownRate512Ms = 3,
            LED3CurrentRampDownRate1024Ms = 4,
            LED3CurrentRampDownRate2048Ms = 5,
            LED3CurrentRampDownRate4096Ms = 6,
            LED3CurrentRampDownRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED3_RAMP_CNTL</b> -> variable <b>LED3_RAMP_DOWN</b> (Bit(s) 3,4,5)
        ///
        /// @return Current value of register <b>LED3_RAMP_CNTL</b> -> variable <b>LED3_RAMP_DOWN</b> (Bit(s) 3,4,5) of type TypeLed3RampCntlLedRampDown
        ///
        public TypeLed3RampCntlLedRampDown LED3RAMPCNTLLED3RAMPDOWN
        {
            get
            {
                return (TypeLed3RampCntlLedRampDown)(byte)__GetValueUInt(3, "value__led3_ramp_cntl_led3_ramp_down");
            }
            set
            {
                __SetValueUInt(3, "value__led3_ramp_cntl_led3_ramp_down", (uint)value);
            }
        }

        public enum TypeLed3RampCntlLedRampUp : byte
        {
            LED3CurrentRampUpRate64Ms = 0,
            LED3CurrentRampUpRate128Ms = 1,
            LED3CurrentRampUpRate256Ms = 2,
            LED3CurrentRampUpRate512Ms = 3,
            LED3CurrentRampUpRate1024Ms = 4,
            LED3CurrentRampUpRate2048Ms = 5,
            LED3CurrentRampUpRate4096Ms = 6,
            LED3CurrentRampUpRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED3_RAMP_CNTL</b> -> variable <b>LED3_RAMP_UP</b> (Bit(s) 0,1,2)
        ///
        /// @return Current value of register <b>LED3_RAMP_CNTL</b> -> variable <b>LED3_RAMP_UP</b> (Bit(s) 0,1,2) of type TypeLed3RampCntlLedRampUp
        ///
        public TypeLed3RampCntlLedRampUp LED3RAMPCNTLLED3RAMPUP
        {
            get
            {
                return (TypeLed3RampCntlLedRampUp)(byte)__GetValueUInt(3, "value__led3_ramp_cntl_led3_ramp_up");
            }
            set
            {
                __SetValueUInt(3, "value__led3_ramp_cntl_led3_ramp_up", (uint)value);
            }
        }

        public enum TypeLed4RampCntlLedRampDown : byte
        {
            LED4CurrentRampDownRate64Ms = 0,
            LED4CurrentRampDownRate128Ms = 1,
            LED4CurrentRampDownRate256Ms = 2,
            LED4CurrentRampDownRate512Ms = 3,
            LED4CurrentRampDownRate1024Ms = 4,
            LED4CurrentRampDownRate2048Ms = 5,
            LED4CurrentRampDownRate4096Ms = 6,
            LED4CurrentRampDownRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED4_RAMP_CNTL</b> -> variable <b>LED4_RAMP_DOWN</b> (Bit(s) 3,4,5)
        ///
        /// @return Current value of register <b>LED4_RAMP_CNTL</b> -> variable <b>LED4_RAMP_DOWN</b> (Bit(s) 3,4,5) of type TypeLed4RampCntlLedRampDown
        ///
        public TypeLed4RampCntlLedRampDown LED4RAMPCNTLLED4RAMPDOWN
        {
            get
            {
                return (TypeLed4RampCntlLedRampDown)(byte)__GetValueUInt(4, "value__led4_ramp_cntl_led4_ramp_down");
            }
            set
            {
                __SetValueUInt(4, "value__led4_ramp_cntl_led4_ramp_down", (uint)value);
            }
        }

        public enum TypeLed4RampCntlLedRampUp : byte
        {
            LED4CurrentRampUpRate64Ms = 0,
            LED4CurrentRampUpRate128Ms = 1,
            LED4CurrentRampUpRate256Ms = 2,
            LED4CurrentRampUpRate512Ms = 3,
            LED4CurrentRampUpRate1024Ms = 4,
            LED4CurrentRampUpRate2048Ms = 5,
            LED4CurrentRampUpRate4096Ms = 6,
            LED4CurrentRampUpRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED4_RAMP_CNTL</b> -> variable <b>LED4_RAMP_UP</b> (Bit(s) 0,1,2)
        ///
        /// @return Current value of register <b>LED4_RAMP_CNTL</b> -> variable <b>LED4_RAMP_UP</b> (Bit(s) 0,1,2) of type TypeLed4RampCntlLedRampUp
        ///
        public TypeLed4RampCntlLedRampUp LED4RAMPCNTLLED4RAMPUP
        {
            get
            {
                return (TypeLed4RampCntlLedRampUp)(byte)__GetValueUInt(4, "value__led4_ramp_cntl_led4_ramp_up");
            }
            set
            {
                __SetValueUInt(4, "value__led4_ramp_cntl_led4_ramp_up", (uint)value);
            }
        }

        public enum TypeLed5RampCntlLedRampDown : byte
        {
            LED5CurrentRampDownRate64Ms = 0,
            LED5CurrentRampDownRate128Ms = 1,
            LED5CurrentRampDownRate256Ms = 2,
            LED5CurrentRampDownRate512Ms = 3,
            LED5CurrentRampDownRate1024Ms = 4,
            LED5CurrentRampDownRate2048Ms = 5,
            LED5CurrentRampDownRate4096Ms = 6,
            LED5CurrentRampDownRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED5_RAMP_CNTL</b> -> variable <b>LED5_RAMP_DOWN</b> (Bit(s) 3,4,5)
        ///
        /// @return Current value of register <b>LED5_RAMP_CNTL</b> -> variable <b>LED5_RAMP_DOWN</b> (Bit(s) 3,4,5) of type TypeLed5RampCntlLedRampDown
        ///
        public TypeLed5RampCntlLedRampDown LED5RAMPCNTLLED5RAMPDOWN
        {
            get
            {
                return (TypeLed5RampCntlLedRampDown)(byte)__GetValueUInt(5, "value__led5_ramp_cntl_led5_ramp_down");
            }
            set
            {
                __SetValueUInt(5, "value__led5_ramp_cntl_led5_ramp_down", (uint)value);
            }
        }

        public enum TypeLed5RampCntlLedRampUp : byte
        {
            LED5CurrentRampUpRate64Ms = 0,
            LED5CurrentRampUpRate128Ms = 1,
            LED5CurrentRampUpRate256Ms = 2,
            LED5CurrentRampUpRate512Ms = 3,
            LED5CurrentRampUpRate1024Ms = 4,
            LED5CurrentRampUpRate2048Ms = 5,
            LED5CurrentRampUpRate4096Ms = 6,
            LED5CurrentRampUpRate8192Ms = 7
        }

        ///
        /// Get the value of register <b>LED5_RAMP_CNTL</b> -> variable <b>LED5_RAMP_UP</b> (Bit(s) 0,1,2)
        ///
        /// @return Current value of register <b>LED5_RAMP_CNTL</b> -> variable <b>LED5_RAMP_UP</b> (Bit(s) 0,1,2) of type TypeLed5RampCntlLedRampUp
        ///
        public TypeLed5RampCntlLedRampUp LED5RAMPCNTLLED5RAMPUP
        {
            get
            {
                return (TypeLed5RampCntlLedRampUp)(byte)__GetValueUInt(5, "value__led5_ramp_cntl_led5_ramp_up");
            }
            set
            {
                __SetValueUInt(5, "value__led5_ramp_cntl_led5_ramp_up", (uint)value);
            }
        }

        ///
        /// Get the value of register <b>ILED1_CNTL</b> -> variable <b>ILED1</b> (Bit(s) 0,1,2,3,4,5)
        ///
        /// @return Current value of register <b>ILED1_CNTL</b> -> variable <b>ILED1</b> (Bit(s) 0,1,2,3,4,5) of type byte
        ///
        public byte ILED1CNTLILED1
        {
            get
            {
                // The raw 6-bit field is passed through with no range check and no conversion to
                // current. Whether a value above 63 is masked or rejected depends on
                // DorlenexMasterMessageTx, which is not shown.
                return (byte)__GetValueUInt(6, "value__iled1_cntl_iled1");
            }
            set
            {
                __SetValueUInt(6, "value__iled1_cntl_iled1", value);
            }
        }

        ///
        /// Get the value of register <b>ILED2_CNTL</b> -> variable <b>ILED2</b> (Bit(s) 0,1,2,3,4,5)
        ///
        /// @return Current value of register <b>ILED2_CNTL</b> -> variable <b>ILED2</b> (Bit(s) 0,1,2,3,4,5) of type byte
        ///
        public byte ILED2CNTLILED2
        {
            get
            {
                return (byte)__GetValueUInt(7, "value__iled2_cntl_iled2");
            }
            set
            {
                __SetValueUInt(7, "value__iled2_cntl_iled2", value);
            }
        }

        ///
        /// Get the value of register <b>ILED3_CNTL</b> -> variable <b>ILED3</b> (Bit(s) 0,1,2,3,4,5)
        ///
        /// @return Current value of register <b>ILED3_CNTL</b> -> variable <b>ILED3</b> (Bit(s) 0,1,2,3,4,5) of type byte
        ///
        public byte ILED3CNTLILED3
        {
            get
            {
                return (byte)__GetValueUInt(8, "value__iled3_cntl_iled3");
            }
            set
            {
                __SetValueUInt(8, "value__iled3_cntl_iled3", value);
            }
        }

        ///
        /// Get the value of register <b>ILED4_CNTL</b> -> variable <b>ILED4</b> (Bit(s) 0,1,2,3,4,5)
        ///
        /// @return Current value of register <b>ILED4_CNTL</b> -> variable <b>ILED4</b> (Bit(s) 0,1,2,3,4,5) of type byte
        ///
        public byte ILED4CNTLILED4
        {
            get
            {
                return (byte)__GetValueUInt(9, "value__iled4_cntl_iled4");
            }
            set
            {
                __SetValueUInt(9, "value__iled4_cntl_iled4", value);
            }
        }

        ///
        /// Get the value of register <b>ILED5_CNTL</b> -> variable <b>ILED5</b> (Bit(s) 0,1,2,3,4,5)
        ///
        /// @return Current value of register <b>ILED5_CNTL</b> -> variable <b>ILED5</b> (Bit(s) 0,1,2,3,4,5) of type byte
        ///
        public byte ILED5CNTLILED5
        {
            get
            {
                return (byte)__GetValueUInt(10, "value__iled5_cntl_iled5");
            }
            set
            {
                __SetValueUInt(10, "value__iled5_cntl_iled5", value);
            }
        }

        public enum TypeLed3BlinkCntlLedBlinkEnable : byte
        {
            LED3BlinkFunctionDisable = 0,
            LED3BlinkFunctionEnable = 1
        }

        ///
        /// Get the value of register <b>LED3_BLNK_CNTL</b> -> variable <b>LED3_BLINK_EN</b> (Bit(s) 6)
        ///
        /// @return Current value of register <b>LED3_BLNK_CNTL</b> -> variable <b>LED3_BLINK_EN</b> (Bit(s) 6) of type TypeLed3BlinkCntlLedBlinkEnable
        ///
        public TypeLed3BlinkCntlLedBlinkEnable LED3BLNKCNTLLED3BLINKEN
        {
            get
            {
                // The enable, TOFF and TON fields share index 11 (LED3), 12 (LED4) or 13 (LED5).
                // Only these three LEDs have blink properties here.
                return (TypeLed3BlinkCntlLedBlinkEnable)(byte)__GetValueUInt(11, "value__led3_blnk_cntl_led3_blink_en");
            }
            set
            {
                __SetValueUInt(11, "value__led3_blnk_cntl_led3_blink_en", (uint)value);
            }
        }

        public enum TypeLed3BlinkCntlLedToffBlink : byte
        {
            LED3BlinkOffTimerSetTo1024Ms = 0,
            LED3BlinkOffTimerSetTo2048Ms = 1,
            LED3BlinkOffTimerSetTo4096Ms = 2,
            LED3BlinkOffTimerSetTo8192Ms = 3
        }

        ///
        /// Get the value of register <b>LED3_BLNK_CNTL</b> -> variable <b>LED3_TOFF_BLINK</b> (Bit(s) 4,5)
        ///
        /// @return Current value of register <b>LED3_BLNK_CNTL</b> -> variable <b>LED3_TOFF_BLINK</b> (Bit(s) 4,5) of type TypeLed3BlinkCntlLedToffBlink
        ///
        public TypeLed3BlinkCntlLedToffBlink LED3BLNKCNTLLED3TOFFBLINK
        {
            get
            {
                // The raw code n gives an off time of 1024 * 2^n ms, so code 3 is 8192 ms.
                return (TypeLed3BlinkCntlLedToffBlink)(byte)__GetValueUInt(11, "value__led3_blnk_cntl_led3_toff_blink");
            }
            set
            {
                __SetValueUInt(11, "value__led3_blnk_cntl_led3_toff_blink", (uint)value);
            }
        }

        public enum TypeLed3BlinkCntlLedTonBlink : byte
        {
            LED3BlinkOnTimerSetTo256Ms = 0,
            LED3BlinkOnTimerSetTo512Ms = 1,
            LED3BlinkOnTimerSetTo1024Ms = 2,
            LED3BlinkOnTimerSetTo2048Ms = 3
        }

        ///
        /// Get the value of register <b>LED3_BLNK_CNTL</b> -> variable <b>LED3_TON_BLINK</b> (Bit(s) 2,3)
        ///
        /// @return Current value of register <b>LED3_BLNK_CNTL</b> -> variable <b>LED3_TON_BLINK</b> (Bit(s) 2,3) of type TypeLed3BlinkCntlLedTonBlink
        ///
        public TypeLed3BlinkCntlLedTonBlink LED3BLNKCNTLLED3TONBLINK
        {
            get
            {
                // The raw code n gives an on time of 256 * 2^n ms, so code 3 is 2048 ms.
                return (TypeLed3BlinkCntlLedTonBlink)(byte)__GetValueUInt(11, "value__led3_blnk_cntl_led3_ton_blink");
            }
            set
            {
                __SetValueUInt(11, "value__led3_blnk_cntl_led3_ton_blink", (uint)value);
            }
        }

        public enum TypeLed4BlinkCntlLedBlinkEnable : byte
        {
            LED4BlinkFunctionDisable = 0,
            LED4BlinkFunctionEnable = 1
        }

        ///
        /// Get the value of register <b>LED4_BLNK_CNTL</b> -> variable <b>LED4_BLINK_EN</b> (Bit(s) 6)
        ///
        /// @return Current value of register <b>LED4_BLNK_CNTL</b> -> variable <b>LED4_BLINK_EN</b> (Bit(s) 6) of type TypeLed4BlinkCntlLedBlinkEnable
        ///
        public TypeLed4BlinkCntlLedBlinkEnable LED4BLNKCNTLLED4BLINKEN
        {
            get
            {
                return (TypeLed4BlinkCntlLedBlinkEnable)(byte)__GetValueUInt(12, "value__led4_blnk_cntl_led4_blink_en");
            }
            set
            {
                __SetValueUInt(12, "value__led4_blnk_cntl_led4_blink_en", (uint)value);
            }
        }

        public enum TypeLed4BlinkCntlLedToffBlink : byte
        {
            LED4BlinkOffTimerSetTo1024Ms = 0,
            LED4BlinkOffTimerSetTo2048Ms = 1,
            LED4BlinkOffTimerSetTo4096Ms = 2,
            LED4BlinkOffTimerSetTo8192Ms = 3
        }

        ///
        /// Get the value of register <b>LED4_BLNK_CNTL</b> -> variable <b>LED4_TOFF_BLINK</b> (Bit(s) 4,5)
        ///
        /// @return Current value of register <b>LED4_BLNK_CNTL</b> -> variable <b>LED4_TOFF_BLINK</b> (Bit(s) 4,5) of type TypeLed4BlinkCntlLedToffBlink
        ///
        public TypeLed4BlinkCntlLedToffBlink LED4BLNKCNTLLED4TOFFBLINK
        {
            get
            {
                return (TypeLed4BlinkCntlLedToffBlink)(byte)__GetValueUInt(12, "value__led4_blnk_cntl_led4_toff_blink");
            }
            set
            {
                __SetValueUInt(12, "value__led4_blnk_cntl_led4_toff_blink", (uint)value);
            }
        }

        public enum TypeLed4BlinkCntlLedTonBlink : byte
        {
            LED4BlinkOnTimerSetTo256Ms = 0,
            LED4BlinkOnTimerSetTo512Ms = 1,
            LED4BlinkOnTimerSetTo1024Ms = 2,
            LED4BlinkOnTimerSetTo2048Ms = 3
        }

        ///
        /// Get the value of register <b>LED4_BLNK_CNTL</b> -> variable <b>LED4_TON_BLINK</b> (Bit(s) 2,3)
        ///
        /// @return Current value of register <b>LED4_BLNK_CNTL</b> -> variable <b>LED4_TON_BLINK</b> (Bit(s) 2,3) of type TypeLed4BlinkCntlLedTonBlink
        ///
        public TypeLed4BlinkCntlLedTonBlink LED4BLNKCNTLLED4TONBLINK
        {
            get
            {
                return (TypeLed4BlinkCntlLedTonBlink)(byte)__GetValueUInt(12, "value__led4_blnk_cntl_led4_ton_blink");
            }
            set
            {
                __SetValueUInt(12, "value__led4_blnk_cntl_led4_ton_blink", (uint)value);
            }
        }

        public enum TypeLed5BlinkCntlLedBlinkEnable : byte
        {
            LED5BlinkFunctionDisable = 0,
            LED5BlinkFunctionEnable = 1
        }

        ///
        /// Get the value of register <b>LED5_BLNK_CNTL</b> -> variable <b>LED5_BLINK_EN</b> (Bit(s) 6)
        ///
        /// @return Current value of register <b>LED5_BLNK_CNTL</b> -> variable <b>LED5_BLINK_EN</b> (Bit(s) 6) of type TypeLed5BlinkCntlLedBlinkEnable
        ///
        public TypeLed5BlinkCntlLedBlinkEnable LED5BLNKCNTLLED5BLINKEN
        {
            get
            {
                return (TypeLed5BlinkCntlLedBlinkEnable)(byte)__GetValueUInt(13, "value__led5_blnk_cntl_led5_blink_en");
            }
            set
            {
                __SetValueUInt(13, "value__led5_blnk_cntl_led5_blink_en", (uint)value);
            }
        }

        public enum TypeLed5BlinkCntlLedToffBlink : byte
        {
            LED5BlinkOffTimerSetTo1024Ms = 0,
            LED5BlinkOffTimerSetTo2048Ms = 1,
            LED5BlinkOffTimerSetTo4096Ms = 2,
            LED5BlinkOffTimerSetTo8192Ms = 3
        }

        ///
        /// Get the value of register <b>LED5_BLNK_CNTL</b> -> variable <b>LED5_TOFF_BLINK</b> (Bit(s) 4,5)
        ///
        /// @return Current value of register <b>LED5_BLNK_CNTL</b> -> variable <b>LED5_TOFF_BLINK</b> (Bit(s) 4,5) of type TypeLed5BlinkCntlLedToffBlink
        ///
        public TypeLed5BlinkCntlLedToffBlink LED5BLNKCNTLLED5TOFFBLINK
        {
            get
            {
                return (TypeLed5BlinkCntlLedToffBlink)(byte)__GetValueUInt(13, "value__led5_blnk_cntl_led5_toff_blink");
            }
            set
            {
                __SetValueUInt(13, "value__led5_blnk_cntl_led5_toff_blink", (uint)value);
            }
        }

        public enum TypeLed5BlinkCntlLedTonBlink : byte
        {
            LED5BlinkOnTimerSetTo256Ms = 0,
            LED5BlinkOnTimerSetTo512Ms = 1,
            LED5BlinkOnTimerSetTo1024Ms = 2,
            LED5BlinkOnTimerSetTo2048Ms = 3
        }

        ///
        /// Get the value of register <b>LED5_BLNK_CNTL</b> -> variable <b>LED5_TON_BLINK</b> (Bit(s) 2,3)
        ///
        /// @return Current value of register <b>LED5_BLNK_CNTL</b> -> variable <b>LED5_TON_BLINK</b> (Bit(s) 2,3) of type TypeLed5BlinkCntlLedTonBlink
        ///
        public TypeLed5BlinkCntlLedTonBlink LED5BLNKCNTLLED5TONBLINK
        {
            get
            {
                return (TypeLed5BlinkCntlLedTonBlink)(byte)__GetValueUInt(13, "value__led5_blnk_cntl_led5_ton_blink");
            }
            set
            {
                __SetValueUInt(13, "value__led5_blnk_cntl_led5_ton_blink", (uint)value);
            }
        }

        public enum TypeBoostCntlLed5BoostCntl : byte
        {
            LED5IsPoweredFromHighVoltageStepUpConverter = 0,
            LED5IsPoweredFromAlternatePowerSource = 1
        }

        ///
        /// Get the value of register <b>BOOST_CNTL</b> -> variable <b>LED5_BOOST_CNTL_</b> (Bit(s) 2)
        ///
        /// @return Current value of register <b>BOOST_CNTL</b> -> variable <b>LED5_BOOST_CNTL_</b> (Bit(s) 2) of type TypeBoostCntlLed5BoostCntl
        ///
        public TypeBoostCntlLed5BoostCntl BOOSTCNTLLED5BOOSTCNTL
        {
            get
            {
                // The three power-source bits (LED3 to LED5) share group 14. Writing one bit also
                // sends the cached values of the other two.
                return (TypeBoostCntlLed5BoostCntl)(byte)__GetValueUInt(14, "value__boost_cntl_led5_boost_cntl_");
            }
            set
            {
                __SetValueUInt(14, "value__boost_cntl_led5_boost_cntl_", (uint)value);
            }
        }

        public enum TypeBoostCntlLed4BoostCntl : byte
        {
            LED4IsPoweredFromHighVoltageStepUpConverter = 0,
            LED4IsPoweredFromAlternatePowerSource = 1
        }

        ///
        /// Get the value of register <b>BOOST_CNTL</b> -> variable <b>LED4_BOOST_CNTL_</b> (Bit(s) 1)
        ///
        /// @return Current value of register <b>BOOST_CNTL</b> -> variable <b>LED4_BOOST_CNTL_</b> (Bit(s) 1) of type TypeBoostCntlLed4BoostCntl
        ///
        public TypeBoostCntlLed4BoostCntl BOOSTCNTLLED4BOOSTCNTL
        {
            get
            {
                return (TypeBoostCntlLed4BoostCntl)(byte)__GetValueUInt(14, "value__boost_cntl_led4_boost_cntl_");
            }
            set
            {
                __SetValueUInt(14, "value__boost_cntl_led4_boost_cntl_", (uint)value);
            }
        }

        public enum TypeBoostCntlLed3BoostCntl : byte
        {
            LED3IsPoweredFromHighVoltageStepUpConverter = 0,
            LED3IsPoweredFromAlternatePowerSource = 1
        }

        ///
        /// Get the value of register <b>BOOST_CNTL</b> -> variable <b>LED3_BOOST_CNTL_</b> (Bit(s) 0)
        ///
        /// @return Current value of register <b>BOOST_CNTL</b> -> variable <b>LED3_BOOST_CNTL_</b> (Bit(s) 0) of type TypeBoostCntlLed3BoostCntl
        ///
        public TypeBoostCntlLed3BoostCntl BOOSTCNTLLED3BOOSTCNTL
        {
            get
            {
                return (TypeBoostCntlLed3BoostCntl)(byte)__GetValueUInt(14, "value__boost_cntl_led3_boost_cntl_");
            }
            set
            {
                __SetValueUInt(14, "value__boost_cntl_led3_boost_cntl_", (uint)value);
            }
        }

        public enum TypeStat1Led5Fault : byte
        {
            LED5OpenOrShortNotDetected = 0,
            LED5OpenOrShortDetected = 1
        }

        ///
        /// Get the value of register <b>STAT1</b> -> variable <b>LED5_FAULT</b> (Bit(s) 7)
        ///
        /// @return Current value of register <b>STAT1</b> -> variable <b>LED5_FAULT</b> (Bit(s) 7) of type TypeStat1Led5Fault
        ///
        public TypeStat1Led5Fault STAT1LED5FAULT
        {
            get
            {
                // Fault fields have getters only, and each read is a fresh bus transfer. Reading
                // all five LED faults makes five reads of STAT1, which may not see one single
                // moment in time.
                return (TypeStat1Led5Fault)(byte)__GetValueUInt(15, "value__stat1_led5_fault");
            }
        }

        public enum TypeStat1Led4Fault : byte
        {
            LED4OpenOrShortNotDetected = 0,
            LED4OpenOrShortDetected = 1
        }

        ///
        /// Get the value of register <b>STAT1</b> -> variable <b>LED4_FAULT</b> (Bit(s) 6)
        ///
        /// @return Current value of register <b>STAT1</b> -> variable <b>LED4_FAULT</b> (Bit(s) 6) of type TypeStat1Led4Fault
        ///
        public TypeStat1Led4Fault STAT1LED4FAULT
        {
            get
            {
                return (TypeStat1Led4Fault)(byte)__GetValueUInt(15, "value__stat1_led4_fault");
            }
        }

        public enum TypeStat1Led3Fault : byte
        {
            LED3OpenOrShortNotDetected = 0,
            LED3OpenOrShortDetected = 1
        }

        ///
        /// Get the value of register <b>STAT1</b> -> variable <b>LED3_FAULT</b> (Bit(s) 5)
        ///
        /// @return Current value of register <b>STAT1</b> -> variable <b>LED3_FAULT</b> (Bit(s) 5) of type TypeStat1Led3Fault
        ///
        public TypeStat1Led3Fault STAT1LED3FAULT
        {
            get
            {
                return (TypeStat1Led3Fault)(byte)__GetValueUInt(15, "value__stat1_led3_fault");
            }
        }

        public enum TypeStat1Led2Fault : byte
        {
            LED2OpenOrShortNotDetected = 0,
            LED2OpenOrShortDetected = 1
        }

        ///
        /// Get the value of register <b>STAT1</b> -> variable <b>LED2_FAULT</b> (Bit(s) 4)
        ///
        /// @return Current value of register <b>STAT1</b> -> variable <b>LED2_FAULT</b> (Bit(s) 4) of type TypeStat1Led2Fault
        ///
        public TypeStat1Led2Fault STAT1LED2FAULT
        {
            get
            {
                return (TypeStat1Led2Fault)(byte)__GetValueUInt(15, "value__stat1_led2_fault");
            }
        }

        public enum TypeStat1Led1Fault : byte
        {
            LED1OpenOrShortNotDetected = 0,
            LED1OpenOrShortDetected = 1
        }

        ///
        /// Get the value of register <b>STAT1</b> -> variable <b>LED1_FAULT</b> (Bit(s) 3)
        ///
        /// @return Current value of register <b>STAT1</b> -> variable <b>LED1_FAULT</b> (Bit(s) 3) of type TypeStat1Led1Fault
        ///
        public TypeStat1Led1Fault STAT1LED1FAULT
        {
            get
            {
                return (TypeStat1Led1Fault)(byte)__GetValueUInt(15, "value__stat1_led1_fault");
            }
        }

        public enum TypeStat2OpenSchottkyDiodeDetect : byte
        {
            SchottkyDiodeIsPresent = 0,
            SchottkyDiodeIsMissing = 1
        }

        ///
        /// Get the value of register <b>STAT2</b> -> variable <b>OSDD</b> (Bit(s) 4)
        ///
        /// @return Current value of register <b>STAT2</b> -> variable <b>OSDD</b> (Bit(s) 4) of type TypeStat2OpenSchottkyDiodeDetect
        ///
        public TypeStat2OpenSchottkyDiodeDetect STAT2OSDD
        {
            get
            {
                // A cast to the enum does not check the value. Any raw value other than 0 or 1
                // comes back as an unnamed enum value and does not throw.
                return (TypeStat2OpenSchottkyDiodeDetect)(byte)__GetValueUInt(16, "value__stat2_osdd");
            }
        }

        public enum TypeStat2ThermalShutdownDetection : byte
        {
            NoThermalShutdownOccurred = 0,
            DeviceEnteredThermalShutdown = 1
        }

        ///
        /// Get the value of register <b>STAT2</b> -> variable <b>TSD</b> (Bit(s) 2)
        ///
        /// @return Current value of register <b>STAT2</b> -> variable <b>TSD</b> (Bit(s) 2) of type TypeStat2ThermalShutdownDetection
        ///
        public TypeStat2ThermalShutdownDetection STAT2TSD
        {
            get
            {
                return (TypeStat2ThermalShutdownDetection)(byte)__GetValueUInt(16, "value__stat2_tsd");
            }
        }

        public enum TypeStat2OutputVoltageProtection : byte
        {
            NoOvervoltageProtectionOccurred = 0,
            DeviceEnteredOvervoltageProtection = 1
        }

        ///
        /// Get the value of register <b>STAT2</b> -> variable <b>OVP</b> (Bit(s) 1)
        ///
        /// @return Current value of register <b>STAT2</b> -> variable <b>OVP</b> (Bit(s) 1) of type TypeStat2OutputVoltageProtection
        ///
        public TypeStat2OutputVoltageProtection STAT2OVP
        {
            get
            {
                return (TypeStat2OutputVoltageProtection)(byte)__GetValueUInt(16, "value__stat2_ovp");
            }
        }

        ///
        /// Get the value of register <b>CHIP_ID1</b> -> variable <b>DIE_TYPE</b> (Bit(s) 7)
        ///
        /// @return Current value of register <b>CHIP_ID1</b> -> variable <b>DIE_TYPE</b> (Bit(s) 7) of type byte
        ///
        public byte CHIPID1DIETYPE
        {
            get
            {
                // DIE_TYPE is returned as a raw byte with no enum.
                return (byte)__GetValueUInt(17, "value__chip_id1_die_type");
            }
        }

        ///
        /// Get the value of register <b>CHIP_ID2</b> -> variable <b>DASH</b> (Bit(s) 7)
        ///
        /// @return Current value of register <b>CHIP_ID2</b> -> variable <b>DASH</b> (Bit(s) 7) of type byte
        ///
        public byte CHIPID2DASH
        {
            get
            {
                return (byte)__GetValueUInt(18, "value__chip_id2_dash");
            }
        }

        ///
        /// Get the value of register <b>CHIP_ID2</b> -> variable <b>MASK_REV</b> (Bit(s) 1,2,3,4,5)
        ///
        /// @return Current value of register <b>CHIP_ID2</b> -> variable <b>MASK_REV</b> (Bit(s) 1,2,3,4,5) of type byte
        ///
        public byte CHIPID2MASKREV
        {
            get
            {
                // DASH and MASK_REV share index 18, so each getter reads CHIP_ID2 on its own.
                return (byte)__GetValueUInt(18, "value__chip_id2_mask_rev");
            }
        }

        /// Helper method to initialize the messages
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Each id is only one field of its register. The value group found for it covers every
            // field that shares the same index below, so one message serves all the properties of
            // that register.
            int index = value_groups.FindIndexById(id);
            // An id that is missing from the loaded DORLENEX file stops construction, so an object
            // never exists with a null slot in the message arrays.
            if (index == -1)
            {
                throw new System.Exception(@"This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
            if (!process_call)
            {
                // A separate receive message keeps device reads from overwriting the field values
                // cached in the transmit message.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
            }
            else
            {
                // With a process call, one message both sends and receives, so rx and tx share a
                // single object. Every call in __Init passes false, so this branch is never taken
                // here.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// Helper method to receive the value groups from the DORLENEX and initialize all available messages
        private void __Init()
        {
            // Create DorlenexMasterMessage for all value groups that can be set (excluding custom registers and processcall messages)
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The three arrays are sized to the 19 value groups below. Adding a register means
            // raising all three sizes and adding an __InitMsgs call with the next index; otherwise
            // a getter or setter with that index will throw IndexOutOfRangeException.
            m_msgs_tx = new DorlenexMasterMessageTx[19];
            m_msgs_rx = new DorlenexMasterMessage[19];
            // Each flag is set only while auto flush is off and is cleared by Flush. Index i marks
            // a pending write of m_msgs_tx[i].
            m_tx_flush_needed = new bool[19];
            __InitMsgs(value_groups, 0, "value__onoff_cntl_led5_en", false);
            __InitMsgs(value_groups, 1, "value__led1_ramp_cntl_led1_ramp_down", false);
            __InitMsgs(value_groups, 2, "value__led2_ramp_cntl_led2_ramp_down", false);
            __InitMsgs(value_groups, 3, "value__led3_ramp_cntl_led3_ramp_down", false);
            __InitMsgs(value_groups, 4, "value__led4_ramp_cntl_led4_ramp_down", false);
            __InitMsgs(value_groups, 5, "value__led5_ramp_cntl_led5_ramp_down", false);
            __InitMsgs(value_groups, 6, "value__iled1_cntl_iled1", false);
            __InitMsgs(value_groups, 7, "value__iled2_cntl_iled2", false);
            __InitMsgs(value_groups, 8, "value__iled3_cntl_iled3", false);
            __InitMsgs(value_groups, 9, "value__iled4_cntl_iled4", false);
            __InitMsgs(value_groups, 10, "value__iled5_cntl_iled5", false);
            __InitMsgs(value_groups, 11, "value__led3_blnk_cntl_led3_blink_en", false);
            __InitMsgs(value_groups, 12, "value__led4_blnk_cntl_led4_blink_en", false);
            __InitMsgs(value_groups, 13, "value__led5_blnk_cntl_led5_blink_en", false);
            __InitMsgs(value_groups, 14, "value__boost_cntl_led5_boost_cntl_", false);
            // The STAT and CHIP_ID groups (15 to 18) also get transmit messages and flush flags.
            // No property shown calls a setter for them, so they are never written.
            __InitMsgs(value_groups, 15, "value__stat1_led5_fault", false);
            __InitMsgs(value_groups, 16, "value__stat2_osdd", false);
            __InitMsgs(value_groups, 17, "value__chip_id1_die_type", false);
            __InitMsgs(value_groups, 18, "value__chip_id2_dash", false);

            // Initialize all COPY messages with default values
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Without this, the first setter call for a register would send unset data for the
                // fields the caller did not touch.
                msg.SetDefaultData();
            }
        }

        /// Helper method to transfer TX message or store it for later transfer when flush is called
        private void __TransferDataTx(int idx)
        {
            // With auto flush on, a setter writes the whole register group at once. With it off,
            // only the index is marked, so several fields of one register set in a row go out
            // later as a single write that holds the last value of each field.
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Marking is idempotent: setting the same register twice before Flush still yields
                // one write, which carries the latest value of each field.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// Helper method to receive value and transfer messages if needed
        private uint __GetValueUInt(int idx, string id)
        {
            // Every getter goes to the device. Reading three fields of one register makes three
            // separate transfers, and a failing transfer surfaces as an exception from the getter.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The value is taken from the receive message that was filled by the transfer just
            // before it. Each get therefore costs one bus read, and a pending unflushed write is
            // not seen here: the reply shows the device, not the cached transmit data.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// Helper method to set value and transfer messages if needed
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Only the named field is changed inside the cached message for this register; the
            // other fields keep whatever that message last held. Sibling fields therefore keep the
            // value last set through this class or the defaults from __Init, and no value read
            // from the device is ever used here. A write can put back a bit that the chip changed
            // on its own.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary> Transfers all pending (due to postponing of the transfers) write-transfers to the I2C slave device </summary>
        public void Flush()
        {
            // Pending writes go out in ascending index order, not in the order the setters were
            // called. Code that needs the current settings written before ONOFF_CNTL (index 0)
            // enables a channel must flush in stages, or keep auto flush on.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    // The flag is cleared only after the transfer returns. If a transfer throws,
                    // that index and every later one stay pending, and a second Flush retries
                    // them.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary> Sets the value of the variable that indicates whether to automatically flush all write-transfers or to wait so that the user needs to manually flush with Flush() </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The new mode is stored before Flush runs. If Flush throws, AutoFlush still reads
                // true, and the writes that were not sent stay marked until the next Flush.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    // Turning auto flush back on sends everything held back, so no write marked
                    // while it was off is lost. Setting it to false never sends anything.
                    Flush();
                }
            }
        }

        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;
    }
}

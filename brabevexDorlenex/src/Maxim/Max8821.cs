/*
 * Exposes the registers of a device at one I2C address as typed properties, each backed by a named
 * field inside one of 15 value groups described by a dorlenex file. The constructor builds a map
 * and master for that file, then __Init creates a transmit and a receive message for each group,
 * at indexes 0 to 14, and loads default data into every transmit message. Every property get
 * transfers that group's receive message and extracts its field. Every set writes the field into
 * the group's transmit message, then either sends the whole group at once or marks it dirty. With
 * AutoFlush off, dirty groups wait until Flush is called or AutoFlush is turned back on.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Construction throws if the dorlenex file lacks any of the 15 group ids that __Init looks up,
    /// so a constructed instance has every message slot filled. The class caches no register values
    /// of its own: every get calls TransferData, and writes go through the per-group transmit
    /// buffers.
    /// </summary>
    public class Max8821
    {
        /*
        * Members
        */
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every transfer; reads, immediate writes and Flush all go through this one
        /// master.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// The address that the map binds the file to and that every message is built for.
        /// </summary>
        I2cAddress m_i2c_addr;

        /// <summary>
        /// One transmit buffer per value group, indexed as assigned in __Init. Each buffer holds
        /// the full group, so fields the caller has not set keep the defaults from SetDefaultData
        /// or the last value set; nothing here copies read data into these buffers.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that a process-call slot can share the transmit object.
        /// __Init passes false for every group, so each slot here gets its own Rx message, separate
        /// from the transmit one.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// True sends each set immediately; false defers it until Flush. The constructor starts it
        /// as true.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// One dirty flag per group index, the same length as m_msgs_tx. Deferred writes set it and
        /// Flush clears it. Several sets to one group while deferred leave a single flag, so Flush
        /// sends that group once with all the changes.
        /// </summary>
        bool[] m_tx_flush_needed;

        /*
        * Types
        */

        // AudioControl
        public enum TypeAudioControlAmplifier : byte { ClassDAmplifierDisabled = 0, ClassDAmplifierEnabled = 1 };
        public enum TypeAudioControlClock : byte { OscillatorFrequency1100KHzFixedFrequencyMode = 0, OscillatorFrequency1400KHzFixedFrequencyMode = 1, OscillatorFrequency1250KHzSpreadSpectrumMode = 2 };
        /// <summary>
        /// Raw codes skip 8: Value_18 is 7 and Value_24 is 9. A read that returns 8 casts to an
        /// unnamed enum value instead of failing, because C# enum casts do not check membership.
        /// </summary>
        public enum TypeAudioControlGain : byte { Value_M_3 = 0, Value_0 = 1, Value_3 = 2, Value_6 = 3, Value_9 = 4, Value_12 = 5, Value_15 = 6, Value_18 = 7, Value_24 = 9 };
        public enum TypeAudioControlSynchronize : byte { AudioAmplifierAndChargePumpClockNotSynchronized = 0, AudioAmplifierAndChargePumpClockSynchronized = 1 };
        // BlinkControl
        public enum TypeBlinkControlBlinkTime : byte { Value_218XTqpclk = 0, Value_219XTqpclk = 1, Value_220XTqpclk = 2, Value_221XTqpclk = 3 };
        // LDO1Control
        public enum TypeLdo1ControlLdo1 : byte { Value_1_2 = 0, Value_1_3 = 1, Value_1_5 = 2, Value_1_6 = 3, Value_1_8 = 4, Value_1_9 = 5, Value_2_0 = 6, Value_2_3 = 7, Value_2_5 = 8, Value_2_6 = 9, Value_2_7 = 10, Value_2_8 = 11, Value_2_9 = 12, Value_3_0 = 13, Value_3_1 = 14, Value_3_2 = 15 };
        public enum TypeLdo1ControlLdo1Enable : byte { LDO1Disabled = 0, LDO1Enabled = 1 };
        /// <summary>
        /// The sense is opposite to the enable enum above: code 0 keeps the active pulldown on
        /// during the OFF condition, and code 1 turns it off.
        /// </summary>
        public enum TypeLdo1ControlLdo1Pulldown : byte { ActivePulldownEnabledDuringOFFCondition = 0, ActivePulldownDisabledDuringOFFCondition = 1 };
        // LDO2Control
        public enum TypeLdo2ControlLdo2 : byte { Value_1_5 = 0, Value_1_6 = 1, Value_1_8 = 2, Value_2_0 = 3, Value_2_2 = 4, Value_2_3 = 5, Value_2_4 = 6, Value_2_5 = 7, Value_2_6 = 8, Value_2_7 = 9, Value_2_8 = 10, Value_2_9 = 11, Value_3_0 = 12, Value_3_1 = 13, Value_3_2 = 14, Value_3_3 = 15 };
        /// <summary>
        /// The codes match the LDO1 enable pair, but these fields live on group 12. The LDO2 value
        /// enum above starts at Value_1_5 rather than Value_1_2, so the same raw code, such as 0,
        /// names different values for the two regulators.
        /// </summary>
        public enum TypeLdo2ControlLdo2Enable : byte { LDO2Disabled = 0, LDO2Enabled = 1 };
        public enum TypeLdo2ControlLdo2Pulldown : byte { ActivePulldownEnabledDuringOFFCondition = 0, ActivePulldownDisabledDuringOFFCondition = 1 };
        // LED1CurrentRegulator
        public enum TypeLed1CurrentRegulatorCurrent : byte { Value_0_1 = 0, Value_0_2 = 1, Value_0_3 = 2, Value_0_4 = 3, Value_0_5 = 4, Value_0_6 = 5, Value_0_7 = 6, Value_0_8 = 7, Value_1_0 = 8, Value_1_2 = 9, Value_1_4 = 10, Value_1_6 = 11, Value_2_0 = 12, Value_2_4 = 13, Value_2_8 = 14, Value_3_2 = 15, Value_4_0 = 16, Value_4_8 = 17, Value_5_6 = 18, Value_6_4 = 19, Value_8_0 = 20, Value_9_6 = 21, Value_11_2 = 22, Value_12_8 = 23, Value_14_4 = 24, Value_16_0 = 25, Value_17_6 = 26, Value_19_2 = 27, Value_20_8 = 28, Value_22_4 = 29, Value_24_0 = 30, Value_25_6 = 31 };
        /// <summary>
        /// The current enum above and this ramp enable enum both map onto group 0 for LED1. The
        /// other five LED regulators repeat this pattern on groups 1 to 5.
        /// </summary>
        public enum TypeLed1CurrentRegulatorRampUpdown : byte { LED1RampUpDownDisabled = 0, LED1RampUpDownEnabled = 1 };
        // LED2CurrentRegulator
        public enum TypeLed2CurrentRegulatorCurrent : byte { Value_0_1 = 0, Value_0_2 = 1, Value_0_3 = 2, Value_0_4 = 3, Value_0_5 = 4, Value_0_6 = 5, Value_0_7 = 6, Value_0_8 = 7, Value_1_0 = 8, Value_1_2 = 9, Value_1_4 = 10, Value_1_6 = 11, Value_2_0 = 12, Value_2_4 = 13, Value_2_8 = 14, Value_3_2 = 15, Value_4_0 = 16, Value_4_8 = 17, Value_5_6 = 18, Value_6_4 = 19, Value_8_0 = 20, Value_9_6 = 21, Value_11_2 = 22, Value_12_8 = 23, Value_14_4 = 24, Value_16_0 = 25, Value_17_6 = 26, Value_19_2 = 27, Value_20_8 = 28, Value_22_4 = 29, Value_24_0 = 30, Value_25_6 = 31 };
        public enum TypeLed2CurrentRegulatorRampUpdown : byte { LED2RampUpDownDisabled = 0, LED2RampUpDownEnabled = 1 };
        // LED3CurrentRegulator
        public enum TypeLed3CurrentRegulatorCurrent : byte { Value_0_1 = 0, Value_0_2 = 1, Value_0_3 = 2, Value_0_4 = 3, Value_0_5 = 4, Value_0_6 = 5, Value_0_7 = 6, Value_0_8 = 7, Value_1_0 = 8, Value_1_2 = 9, Value_1_4 = 10, Value_1_6 = 11, Value_2_0 = 12, Value_2_4 = 13, Value_2_8 = 14, Value_3_2 = 15, Value_4_0 = 16, Value_4_8 = 17, Value_5_6 = 18, Value_6_4 = 19, Value_8_0 = 20, Value_9_6 = 21, Value_11_2 = 22, Value_12_8 = 23, Value_14_4 = 24, Value_16_0 = 25, Value_17_6 = 26, Value_19_2 = 27, Value_20_8 = 28, Value_22_4 = 29, Value_24_0 = 30, Value_25_6 = 31 };
        public enum TypeLed3CurrentRegulatorRampUpdown : byte { LED3RampUpDownDisabled = 0, LED3RampUpDownEnabled = 1 };
        // LED4CurrentRegulator
        public enum TypeLed4CurrentRegulatorCurrent : byte { Value_0_1 = 0, Value_0_2 = 1, Value_0_3 = 2, Value_0_4 = 3, Value_0_5 = 4, Value_0_6 = 5, Value_0_7 = 6, Value_0_8 = 7, Value_1_0 = 8, Value_1_2 = 9, Value_1_4 = 10, Value_1_6 = 11, Value_2_0 = 12, Value_2_4 = 13, Value_2_8 = 14, Value_3_2 = 15, Value_4_0 = 16, Value_4_8 = 17, Value_5_6 = 18, Value_6_4 = 19, Value_8_0 = 20, Value_9_6 = 21, Value_11_2 = 22, Value_12_8 = 23, Value_14_4 = 24, Value_16_0 = 25, Value_17_6 = 26, Value_19_2 = 27, Value_20_8 = 28, Value_22_4 = 29, Value_24_0 = 30, Value_25_6 = 31 };
        public enum TypeLed4CurrentRegulatorRampUpdown : byte { LED4RampUpDownDisabled = 0, LED4RampUpDownEnabled = 1 };
        // LED5CurrentRegulator
        public enum TypeLed5CurrentRegulatorCurrent : byte { Value_0_1 = 0, Value_0_2 = 1, Value_0_3 = 2, Value_0_4 = 3, Value_0_5 = 4, Value_0_6 = 5, Value_0_7 = 6, Value_0_8 = 7, Value_1_0 = 8, Value_1_2 = 9, Value_1_4 = 10, Value_1_6 = 11, Value_2_0 = 12, Value_2_4 = 13, Value_2_8 = 14, Value_3_2 = 15, Value_4_0 = 16, Value_4_8 = 17, Value_5_6 = 18, Value_6_4 = 19, Value_8_0 = 20, Value_9_6 = 21, Value_11_2 = 22, Value_12_8 = 23, Value_14_4 = 24, Value_16_0 = 25, Value_17_6 = 26, Value_19_2 = 27, Value_20_8 = 28, Value_22_4 = 29, Value_24_0 = 30, Value_25_6 = 31 };
        public enum TypeLed5CurrentRegulatorRampUpdown : byte { LED5RampUpDownDisabled = 0, LED5RampUpDownEnabled = 1 };
        // LED6CurrentRegulator
        public enum TypeLed6CurrentRegulatorCurrent : byte { Value_0_1 = 0, Value_0_2 = 1, Value_0_3 = 2, Value_0_4 = 3, Value_0_5 = 4, Value_0_6 = 5, Value_0_7 = 6, Value_0_8 = 7, Value_1_0 = 8, Value_1_2 = 9, Value_1_4 = 10, Value_1_6 = 11, Value_2_0 = 12, Value_2_4 = 13, Value_2_8 = 14, Value_3_2 = 15, Value_4_0 = 16, Value_4_8 = 17, Value_5_6 = 18, Value_6_4 = 19, Value_8_0 = 20, Value_9_6 = 21, Value_11_2 = 22, Value_12_8 = 23, Value_14_4 = 24, Value_16_0 = 25, Value_17_6 = 26, Value_19_2 = 27, Value_20_8 = 28, Value_22_4 = 29, Value_24_0 = 30, Value_25_6 = 31 };
        public enum TypeLed6CurrentRegulatorRampUpdown : byte { LED6RampUpDownDisabled = 0, LED6RampUpDownEnabled = 1 };
        // LEDEnable
        public enum TypeLedEnableLed1 : byte { LEDCurrentSourceDisabled = 0, LEDCurrentSourceEnabled = 1 };
        public enum TypeLedEnableLed2 : byte { LEDCurrentSourceDisabled = 0, LEDCurrentSourceEnabled = 1 };
        public enum TypeLedEnableLed3 : byte { LEDCurrentSourceDisabled = 0, LEDCurrentSourceEnabled = 1 };
        public enum TypeLedEnableLed4 : byte { LEDCurrentSourceDisabled = 0, LEDCurrentSourceEnabled = 1 };
        /// <summary>
        /// LED5 and LED6 accept a third code, 2, which hands the source to the blink timer; LED1 to
        /// LED4 have only codes 0 and 1. The blink settings for LED5 and LED6 are the BlinkControl
        /// properties on group 9.
        /// </summary>
        public enum TypeLedEnableLed5 : byte { LEDCurrentSourceDisabled = 0, LEDCurrentSourceEnabled = 1, LEDCurrentSourceControlledByBlinkTimer = 2 };
        public enum TypeLedEnableLed6 : byte { LEDCurrentSourceDisabled = 0, LEDCurrentSourceEnabled = 1, LEDCurrentSourceControlledByBlinkTimer = 2 };
        // PumpControl
        public enum TypePumpControlPump : byte { ChargePumpChangesAutomaticallyBetween1x15xMode = 0, ChargePumpIsForcedInto15xMode = 1, ChargePumpIsForcedInto15xModeWhenAudioAmplifierNotEnabled = 2 };
        /// <summary>
        /// Shares group 14 with the pump mode enum above, so both fields go out together on every
        /// write to either one.
        /// </summary>
        public enum TypePumpControlTemperature : byte { TemperatureDeratingDisabled = 0, TemperatureDeratingEnabled = 1 };
        // RampControl
        public enum TypeRampControlRampTime : byte { Value_218XTqpclk = 0, Value_219XTqpclk = 1, Value_220XTqpclk = 2, Value_221XTqpclk = 3 };
        /*
        * Ctor
        */
        public Max8821(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map looks for the fixed file name max8821.dorlenex in the given directory. It binds
            // that file to this address, so the field ids used below must exist in it.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max8821.dorlenex");
            // The master receives the map so that it can resolve value groups for this address.
            // GetValueGroups in __Init relies on the file binding made just above.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Writes start out immediate. Set AutoFlush to false before a batch of sets to combine
            // the transfers.
            m_tx_auto_flush = true;

            // __Init needs m_dorlenex_master and m_i2c_addr, so it must run after they are assigned.
            __Init();
        }

        /// <summary>
        /// Each property reads or writes one named field of one group: the integer is the group
        /// index from __Init and the string is the field id inside that group. Both must refer to
        /// the same group; if a group 0 id were passed with index 1, the lookup would run against
        /// the LED2 message.
        /// </summary>
        public TypeLed1CurrentRegulatorRampUpdown LED1CurrentRegulatorLED1RPEN
        {
            get
            {
                // Every get costs one bus transfer, and the raw value is cast to the enum without
                // a range check.
                return (TypeLed1CurrentRegulatorRampUpdown)__GetValueUInt(0, "value__led1_current_regulator_led1_rp_en");
            }
            set
            {
                // Sends all of group 0, including the LED1 current field, whose value comes from
                // the transmit buffer and not from the last read.
                __SetValueUInt(0, "value__led1_current_regulator_led1_rp_en", (uint)value);
            }
        }
        public TypeLed1CurrentRegulatorCurrent LED1CurrentRegulatorLED1
        {
            get
            {
                return (TypeLed1CurrentRegulatorCurrent)__GetValueUInt(0, "value__led1_current_regulator_led1");
            }
            set
            {
                __SetValueUInt(0, "value__led1_current_regulator_led1", (uint)value);
            }
        }
        /// <summary>
        /// Groups 1 to 5 repeat the group 0 pair for LED2 to LED6, one group per regulator.
        /// </summary>
        public TypeLed2CurrentRegulatorRampUpdown LED2CurrentRegulatorLED2RPEN
        {
            get
            {
                return (TypeLed2CurrentRegulatorRampUpdown)__GetValueUInt(1, "value__led2_current_regulator_led2_rp_en");
            }
            set
            {
                __SetValueUInt(1, "value__led2_current_regulator_led2_rp_en", (uint)value);
            }
        }
        public TypeLed2CurrentRegulatorCurrent LED2CurrentRegulatorLED2
        {
            get
            {
                return (TypeLed2CurrentRegulatorCurrent)__GetValueUInt(1, "value__led2_current_regulator_led2");
            }
            set
            {
                __SetValueUInt(1, "value__led2_current_regulator_led2", (uint)value);
            }
        }
        public TypeLed3CurrentRegulatorRampUpdown LED3CurrentRegulatorLED3RPEN
        {
            get
            {
                return (TypeLed3CurrentRegulatorRampUpdown)__GetValueUInt(2, "value__led3_current_regulator_led3_rp_en");
            }
            set
            {
                __SetValueUInt(2, "value__led3_current_regulator_led3_rp_en", (uint)value);
            }
        }
        public TypeLed3CurrentRegulatorCurrent LED3CurrentRegulatorLED3
        {
            get
            {
                return (TypeLed3CurrentRegulatorCurrent)__GetValueUInt(2, "value__led3_current_regulator_led3");
            }
            set
            {
                __SetValueUInt(2, "value__led3_current_regulator_led3", (uint)value);
            }
        }
        public TypeLed4CurrentRegulatorRampUpdown LED4CurrentRegulatorLED4RPEN
        {
            get
            {
                return (TypeLed4CurrentRegulatorRampUpdown)__GetValueUInt(3, "value__led4_current_regulator_led4_rp_en");
            }
            set
            {
                __SetValueUInt(3, "value__led4_current_regulator_led4_rp_en", (uint)value);
            }
        }
        public TypeLed4CurrentRegulatorCurrent LED4CurrentRegulatorLED4
        {
            get
            {
                return (TypeLed4CurrentRegulatorCurrent)__GetValueUInt(3, "value__led4_current_regulator_led4");
            }
            set
            {
                __SetValueUInt(3, "value__led4_current_regulator_led4", (uint)value);
            }
        }
        public TypeLed5CurrentRegulatorRampUpdown LED5CurrentRegulatorLED5RPEN
        {
            get
            {
                return (TypeLed5CurrentRegulatorRampUpdown)__GetValueUInt(4, "value__led5_current_regulator_led5_rp_en");
            }
            set
            {
                __SetValueUInt(4, "value__led5_current_regulator_led5_rp_en", (uint)value);
            }
        }
        public TypeLed5CurrentRegulatorCurrent LED5CurrentRegulatorLED5
        {
            get
            {
                return (TypeLed5CurrentRegulatorCurrent)__GetValueUInt(4, "value__led5_current_regulator_led5");
            }
            set
            {
                __SetValueUInt(4, "value__led5_current_regulator_led5", (uint)value);
            }
        }
        public TypeLed6CurrentRegulatorRampUpdown LED6CurrentRegulatorLED6RPEN
        {
            get
            {
                return (TypeLed6CurrentRegulatorRampUpdown)__GetValueUInt(5, "value__led6_current_regulator_led6_rp_en");
            }
            set
            {
                __SetValueUInt(5, "value__led6_current_regulator_led6_rp_en", (uint)value);
            }
        }
        public TypeLed6CurrentRegulatorCurrent LED6CurrentRegulatorLED6
        {
            get
            {
                return (TypeLed6CurrentRegulatorCurrent)__GetValueUInt(5, "value__led6_current_regulator_led6");
            }
            set
            {
                __SetValueUInt(5, "value__led6_current_regulator_led6", (uint)value);
            }
        }
        /// <summary>
        /// Group 6 carries four ramp fields, the up and down times for LED1 and LED2, all using the
        /// single ramp time enum. Groups 7 and 8 do the same for LED3/LED4 and LED5/LED6.
        /// </summary>
        public TypeRampControlRampTime Ramp1ControlLED1RU
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(6, "value__ramp1_control_led1_ru");
            }
            set
            {
                __SetValueUInt(6, "value__ramp1_control_led1_ru", (uint)value);
            }
        }
        /// <summary>
        /// With AutoFlush on, setting this after Ramp1ControlLED1RU sends group 6 twice. Turning
        /// AutoFlush off first means the group is sent once, on Flush.
        /// </summary>
        public TypeRampControlRampTime Ramp1ControlLED1RD
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(6, "value__ramp1_control_led1_rd");
            }
            set
            {
                __SetValueUInt(6, "value__ramp1_control_led1_rd", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp1ControlLED2RU
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(6, "value__ramp1_control_led2_ru");
            }
            set
            {
                __SetValueUInt(6, "value__ramp1_control_led2_ru", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp1ControlLED2RD
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(6, "value__ramp1_control_led2_rd");
            }
            set
            {
                __SetValueUInt(6, "value__ramp1_control_led2_rd", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp2ControlLED3RU
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(7, "value__ramp2_control_led3_ru");
            }
            set
            {
                __SetValueUInt(7, "value__ramp2_control_led3_ru", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp2ControlLED3RD
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(7, "value__ramp2_control_led3_rd");
            }
            set
            {
                __SetValueUInt(7, "value__ramp2_control_led3_rd", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp2ControlLED4RU
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(7, "value__ramp2_control_led4_ru");
            }
            set
            {
                __SetValueUInt(7, "value__ramp2_control_led4_ru", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp2ControlLED4RD
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(7, "value__ramp2_control_led4_rd");
            }
            set
            {
                __SetValueUInt(7, "value__ramp2_control_led4_rd", (uint)value);
            }
        }
        /// <summary>
        /// __Init looks up group 8 by its LED5 ramp up id. The other three fields addressed with
        /// index 8 are expected to live in that same group.
        /// </summary>
        public TypeRampControlRampTime Ramp3ControlLED5RU
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(8, "value__ramp3_control_led5_ru");
            }
            set
            {
                __SetValueUInt(8, "value__ramp3_control_led5_ru", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp3ControlLED5RD
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(8, "value__ramp3_control_led5_rd");
            }
            set
            {
                __SetValueUInt(8, "value__ramp3_control_led5_rd", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp3ControlLED6RU
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(8, "value__ramp3_control_led6_ru");
            }
            set
            {
                __SetValueUInt(8, "value__ramp3_control_led6_ru", (uint)value);
            }
        }
        public TypeRampControlRampTime Ramp3ControlLED6RD
        {
            get
            {
                return (TypeRampControlRampTime)__GetValueUInt(8, "value__ramp3_control_led6_rd");
            }
            set
            {
                __SetValueUInt(8, "value__ramp3_control_led6_rd", (uint)value);
            }
        }
        /// <summary>
        /// Group 9 holds the on and off times for LED5 and LED6 only, matching the two enable enums
        /// that accept the blink timer code.
        /// </summary>
        public TypeBlinkControlBlinkTime BlinkControlLED5OFFBLINK
        {
            get
            {
                return (TypeBlinkControlBlinkTime)__GetValueUInt(9, "value__blink_control_led5_off_blink");
            }
            set
            {
                __SetValueUInt(9, "value__blink_control_led5_off_blink", (uint)value);
            }
        }
        public TypeBlinkControlBlinkTime BlinkControlLED5ONBLINK
        {
            get
            {
                return (TypeBlinkControlBlinkTime)__GetValueUInt(9, "value__blink_control_led5_on_blink");
            }
            set
            {
                __SetValueUInt(9, "value__blink_control_led5_on_blink", (uint)value);
            }
        }
        public TypeBlinkControlBlinkTime BlinkControlLED6OFFBLINK
        {
            get
            {
                return (TypeBlinkControlBlinkTime)__GetValueUInt(9, "value__blink_control_led6_off_blink");
            }
            set
            {
                __SetValueUInt(9, "value__blink_control_led6_off_blink", (uint)value);
            }
        }
        public TypeBlinkControlBlinkTime BlinkControlLED6ONBLINK
        {
            get
            {
                return (TypeBlinkControlBlinkTime)__GetValueUInt(9, "value__blink_control_led6_on_blink");
            }
            set
            {
                __SetValueUInt(9, "value__blink_control_led6_on_blink", (uint)value);
            }
        }
        /// <summary>
        /// Group 10 packs all six enable fields. A set on one of them sends all six from the
        /// transmit buffer, so an enable that was never written here goes out with its default
        /// value.
        /// </summary>
        public TypeLedEnableLed1 LEDEnableLED1EN
        {
            get
            {
                return (TypeLedEnableLed1)__GetValueUInt(10, "value__led_enable_led1_en");
            }
            set
            {
                __SetValueUInt(10, "value__led_enable_led1_en", (uint)value);
            }
        }
        public TypeLedEnableLed2 LEDEnableLED2EN
        {
            get
            {
                return (TypeLedEnableLed2)__GetValueUInt(10, "value__led_enable_led2_en");
            }
            set
            {
                __SetValueUInt(10, "value__led_enable_led2_en", (uint)value);
            }
        }
        public TypeLedEnableLed3 LEDEnableLED3EN
        {
            get
            {
                return (TypeLedEnableLed3)__GetValueUInt(10, "value__led_enable_led3_en");
            }
            set
            {
                __SetValueUInt(10, "value__led_enable_led3_en", (uint)value);
            }
        }
        public TypeLedEnableLed4 LEDEnableLED4EN
        {
            get
            {
                return (TypeLedEnableLed4)__GetValueUInt(10, "value__led_enable_led4_en");
            }
            set
            {
                __SetValueUInt(10, "value__led_enable_led4_en", (uint)value);
            }
        }
        /// <summary>
        /// Also accepts code 2, which selects blink timer control; the timing is set on group 9.
        /// </summary>
        public TypeLedEnableLed5 LEDEnableLED5EN
        {
            get
            {
                return (TypeLedEnableLed5)__GetValueUInt(10, "value__led_enable_led5_en");
            }
            set
            {
                __SetValueUInt(10, "value__led_enable_led5_en", (uint)value);
            }
        }
        public TypeLedEnableLed6 LEDEnableLED6EN
        {
            get
            {
                return (TypeLedEnableLed6)__GetValueUInt(10, "value__led_enable_led6_en");
            }
            set
            {
                __SetValueUInt(10, "value__led_enable_led6_en", (uint)value);
            }
        }
        /// <summary>
        /// Group 11 holds the enable, pulldown and value fields for LDO1, and group 12 mirrors it
        /// for LDO2.
        /// </summary>
        public TypeLdo1ControlLdo1Enable LDO1ControlLDO1EN
        {
            get
            {
                return (TypeLdo1ControlLdo1Enable)__GetValueUInt(11, "value__ldo1_control_ldo1_en");
            }
            set
            {
                __SetValueUInt(11, "value__ldo1_control_ldo1_en", (uint)value);
            }
        }
        public TypeLdo1ControlLdo1Pulldown LDO1ControlLDO1PD
        {
            get
            {
                return (TypeLdo1ControlLdo1Pulldown)__GetValueUInt(11, "value__ldo1_control_ldo1_pd");
            }
            set
            {
                __SetValueUInt(11, "value__ldo1_control_ldo1_pd", (uint)value);
            }
        }
        /// <summary>
        /// The raw code follows TypeLdo1ControlLdo1; for example, Value_1_8 is written as code 4.
        /// </summary>
        public TypeLdo1ControlLdo1 LDO1ControlLDO1
        {
            get
            {
                return (TypeLdo1ControlLdo1)__GetValueUInt(11, "value__ldo1_control_ldo1");
            }
            set
            {
                __SetValueUInt(11, "value__ldo1_control_ldo1", (uint)value);
            }
        }
        public TypeLdo2ControlLdo2Enable LDO2ControlLDO2EN
        {
            get
            {
                return (TypeLdo2ControlLdo2Enable)__GetValueUInt(12, "value__ldo2_control_ldo2_en");
            }
            set
            {
                __SetValueUInt(12, "value__ldo2_control_ldo2_en", (uint)value);
            }
        }
        public TypeLdo2ControlLdo2Pulldown LDO2ControlLDO2PD
        {
            get
            {
                return (TypeLdo2ControlLdo2Pulldown)__GetValueUInt(12, "value__ldo2_control_ldo2_pd");
            }
            set
            {
                __SetValueUInt(12, "value__ldo2_control_ldo2_pd", (uint)value);
            }
        }
        public TypeLdo2ControlLdo2 LDO2ControlLDO2
        {
            get
            {
                return (TypeLdo2ControlLdo2)__GetValueUInt(12, "value__ldo2_control_ldo2");
            }
            set
            {
                __SetValueUInt(12, "value__ldo2_control_ldo2", (uint)value);
            }
        }
        /// <summary>
        /// Group 13 holds the four audio fields, so changing any one of them resends the other
        /// three from the transmit buffer.
        /// </summary>
        public TypeAudioControlSynchronize AudioControlSYNC
        {
            get
            {
                return (TypeAudioControlSynchronize)__GetValueUInt(13, "value__audio_control_sync");
            }
            set
            {
                __SetValueUInt(13, "value__audio_control_sync", (uint)value);
            }
        }
        public TypeAudioControlClock AudioControlCLKCNTL
        {
            get
            {
                return (TypeAudioControlClock)__GetValueUInt(13, "value__audio_control_clk_cntl");
            }
            set
            {
                __SetValueUInt(13, "value__audio_control_clk_cntl", (uint)value);
            }
        }
        public TypeAudioControlAmplifier AudioControlAMPEN
        {
            get
            {
                return (TypeAudioControlAmplifier)__GetValueUInt(13, "value__audio_control_amp_en");
            }
            set
            {
                __SetValueUInt(13, "value__audio_control_amp_en", (uint)value);
            }
        }
        public TypeAudioControlGain AudioControlAUDIOGAIN
        {
            get
            {
                return (TypeAudioControlGain)__GetValueUInt(13, "value__audio_control_audio_gain");
            }
            set
            {
                __SetValueUInt(13, "value__audio_control_audio_gain", (uint)value);
            }
        }
        /// <summary>
        /// Group 14 is the last index; m_msgs_tx, m_msgs_rx and m_tx_flush_needed are sized 15 to
        /// hold groups 0 to 14.
        /// </summary>
        public TypePumpControlTemperature PumpControlTEMPDR
        {
            get
            {
                return (TypePumpControlTemperature)__GetValueUInt(14, "value__pump_control_temp_dr");
            }
            set
            {
                __SetValueUInt(14, "value__pump_control_temp_dr", (uint)value);
            }
        }
        public TypePumpControlPump PumpControlPUMPCNTL
        {
            get
            {
                return (TypePumpControlPump)__GetValueUInt(14, "value__pump_control_pump_cntl");
            }
            set
            {
                __SetValueUInt(14, "value__pump_control_pump_cntl", (uint)value);
            }
        }
        /// <summary>
        /// Resolves one value group by id and builds its message pair at slot idx. The id only has
        /// to identify the group; the properties address individual fields within it later. With
        /// process_call true, the receive slot would reuse the transmit object, but every call in
        /// __Init passes false.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int idx_value_group = value_groups.FindIndexById(id);
            // A missing id aborts construction, so a file whose ids differ from the strings in
            // this class cannot produce a half-initialised instance.
            if (idx_value_group == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");
            // Both messages are built from the same value group, so they share its field layout
            // and ids.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_value_group]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_value_group]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Runs once, from the constructor. It allocates the 15 slots, fills each one, and then
        /// loads defaults into every transmit message without sending anything.
        /// </summary>
        void __Init()
        {
            // The groups come from the file that the constructor bound to m_i2c_addr.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // These three arrays share one index space. Adding a group needs a larger size here, a
            // new __InitMsgs line, and properties that use the new index.
            m_msgs_tx = new DorlenexMasterMessageTx[15];
            m_msgs_rx = new DorlenexMasterMessage[15];

            m_tx_flush_needed = new bool[15];

            // Each group is found by the id of the field that its first property in this class
            // uses.
            __InitMsgs(value_groups, 0, "value__led1_current_regulator_led1_rp_en", false);
            __InitMsgs(value_groups, 1, "value__led2_current_regulator_led2_rp_en", false);
            __InitMsgs(value_groups, 2, "value__led3_current_regulator_led3_rp_en", false);
            __InitMsgs(value_groups, 3, "value__led4_current_regulator_led4_rp_en", false);
            __InitMsgs(value_groups, 4, "value__led5_current_regulator_led5_rp_en", false);
            __InitMsgs(value_groups, 5, "value__led6_current_regulator_led6_rp_en", false);
            __InitMsgs(value_groups, 6, "value__ramp1_control_led1_ru", false);
            __InitMsgs(value_groups, 7, "value__ramp2_control_led3_ru", false);
            __InitMsgs(value_groups, 8, "value__ramp3_control_led5_ru", false);
            __InitMsgs(value_groups, 9, "value__blink_control_led5_off_blink", false);
            __InitMsgs(value_groups, 10, "value__led_enable_led1_en", false);
            __InitMsgs(value_groups, 11, "value__ldo1_control_ldo1_en", false);
            __InitMsgs(value_groups, 12, "value__ldo2_control_ldo2_en", false);
            __InitMsgs(value_groups, 13, "value__audio_control_sync", false);
            __InitMsgs(value_groups, 14, "value__pump_control_temp_dr", false);

            // Every slot is non-null at this point, because __InitMsgs either filled it or threw.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Defaults are only loaded into the buffers, not transferred; the device is first
                // written when a property is set or a flush runs. Until then, fields that were
                // never set go out with these defaults alongside the field being changed.
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Called after the field is already in the buffer. It either transfers the group
        /// immediately or leaves a dirty mark for Flush.
        /// </summary>
        void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Repeated deferred sets to the same group only rewrite the buffer; the flag stays
                // true and Flush sends the group once.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Reads through the receive message every time. Pending deferred writes live in the
        /// separate transmit message and are not consulted. For example, with AutoFlush false,
        /// setting the LED1 current and then getting it returns whatever the transfer on
        /// m_msgs_rx[0] brings back, not the pending value.
        /// </summary>
        UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes the field first, so the transfer, immediate or deferred, carries it.
        /// </summary>
        void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each dirty group in index order from 0 to 14 and clears its flag after the
        /// transfer. If a transfer throws, that group and any later dirty groups stay flagged.
        /// Groups that are not dirty are skipped, so Flush with nothing pending does no transfers.
        /// </summary>
        public void Flush()
        {
            for (int idx_tx = 0; idx_tx < m_tx_flush_needed.Length; ++idx_tx)
            {
                if (m_tx_flush_needed[idx_tx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx_tx]);
                    m_tx_flush_needed[idx_tx] = false;
                }
            }
        }

        /// <summary>
        /// Switching to true first flushes everything pending, so no deferred write is left behind.
        /// Switching to false only changes how future sets behave. Setting true while already true
        /// also calls Flush, which does nothing when no flags are set.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The mode changes before Flush runs. If Flush throws, auto mode is already on,
                // but the failed groups stay flagged until Flush or AutoFlush = true is called
                // again.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}

using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    public class Max8930
    {
        /// <summary>
        /// The register description is loaded from the file in dorlenex_directory for this address.
        /// __Init reads its register groups, so a missing or mismatched file makes the constructor
        /// throw.
        /// </summary>
        public Max8930(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max8930.dorlenex");

            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            m_i2c_addr = i2c_addr;
            // Writes go to the chip immediately unless AutoFlush is set to false.
            m_tx_auto_flush = true;

            __Init();
        }

        //-------------- START OF CLASS IMPLEMENTATION ----------------

        //-------------- START OF REGULAR MEMORY SECTION  ----------------



        // Memory cell ONOFF_1, containing 8 bit

        // -- Reset --
        // Enum

        //  - Use  > 1'b1<   1 Reset for Control Logo C
        //  - Use  > 1'b0<   Reset off control logic not reset

        public TypeOnOff1Reset OnOff1RESET
        {
            set
            {
                // Register 0 also holds the regulator, WLED and ALC enable bits below. This write
                // sends them too, with their last values set here.
                __SetValueUInt(0, "value__onoff_1_reset", (uint) value);
            }

            get
            {
                return (TypeOnOff1Reset) __GetValueUInt(0, "value__onoff_1_reset");
            }
        }

        public enum TypeOnOff1Reset : byte
        {
            ResetIsOff,
            ICReset
        }




        // -- SUEN --
        // Enum

        //  - Use  > 1'b1<000   Boost Output On

        //  - Use  > 1'b0<   Boost Output Off

        public TypeOnOff1BoostOutput OnOff1SUEN
        {
            set
            {
                __SetValueUInt(0, "value__onoff_1_suen", (uint) value);
            }

            get
            {
                return (TypeOnOff1BoostOutput) __GetValueUInt(0, "value__onoff_1_suen");
            }
        }

        public enum TypeOnOff1BoostOutput : byte
        {
            BoostOutputOff,
            BoostOutputOn
        }




        // -- LDO1 --
        // Enum

        //  - Use  > 1'b1<   LDO1  Output On

        //  - Use  > 1'b0<   LDO1 Output Off

        public TypeOnOff1Ldo1Output OnOff1LDO1
        {
            set
            {
                __SetValueUInt(0, "value__onoff_1_ldo1", (uint) value);
            }

            get
            {
                return (TypeOnOff1Ldo1Output) __GetValueUInt(0, "value__onoff_1_ldo1");
            }
        }

        public enum TypeOnOff1Ldo1Output : byte
        {
            LDO1OutputOff,
            LDO1OutputOn
        }




        // -- LDO2 --
        // Enum

        //  - Use  > 1'b1<   LDO2  Output On

        //  - Use  > 1'b0<   LDO2 Output Off

        public TypeOnOff1Ldo2Output OnOff1LDO2
        {
            set
            {
                __SetValueUInt(0, "value__onoff_1_ldo2", (uint) value);
            }

            get
            {
                return (TypeOnOff1Ldo2Output) __GetValueUInt(0, "value__onoff_1_ldo2");
            }
        }

        public enum TypeOnOff1Ldo2Output : byte
        {
            LDO2OutputOff,
            LDO2OutputOn
        }




        // -- LDO3 --
        // Enum

        //  - Use  > 1'b1<   LDO3  Output On

        //  - Use  > 1'b0<   LDO3 Output Off

        public TypeOnOff1Ldo3Output OnOff1LDO3
        {
            set
            {
                __SetValueUInt(0, "value__onoff_1_ldo3", (uint) value);
            }

            get
            {
                return (TypeOnOff1Ldo3Output) __GetValueUInt(0, "value__onoff_1_ldo3");
            }
        }

        public enum TypeOnOff1Ldo3Output : byte
        {
            LDO3OutputOff,
            LDO3OutputOn
        }




        // -- MAIN_WLED --
        // Enum

        //  - Use  > 1'b1<   Main WLED On

        //  - Use  > 1'b0<   Main WLED Off

        public TypeOnOff1MainWled OnOff1MainWLED
        {
            set
            {
                __SetValueUInt(0, "value__onoff_1_main_wled", (uint) value);
            }

            get
            {
                return (TypeOnOff1MainWled) __GetValueUInt(0, "value__onoff_1_main_wled");
            }
        }

        public enum TypeOnOff1MainWled : byte
        {
            MainWLEDOff,
            MainWLEDOn
        }




        // -- KBALC --
        // Enum

        //  - Use  > 1'b1<   ALC for Keypad On

        //  - Use  > 1'b0<   ALC for Keypad Off

        public TypeOnOff1AlcKeypad OnOff1KBALC
        {
            set
            {
                __SetValueUInt(0, "value__onoff_1_kbalc", (uint) value);
            }

            get
            {
                return (TypeOnOff1AlcKeypad) __GetValueUInt(0, "value__onoff_1_kbalc");
            }
        }

        public enum TypeOnOff1AlcKeypad : byte
        {
            ALCForKeypadOff,
            AlcForKeypadOn
        }




        // -- ALCEN --
        // Enum

        //  - Use  > 1'b1<   ALC for Main WLED On

        //  - Use  > 1'b0<   ALC for Main WLED Off

        public TypeOnOff1AlcWled OnOff1ALCEN
        {
            set
            {
                __SetValueUInt(0, "value__onoff_1_alcen", (uint) value);
            }

            get
            {
                return (TypeOnOff1AlcWled) __GetValueUInt(0, "value__onoff_1_alcen");
            }
        }

        public enum TypeOnOff1AlcWled : byte
        {
            ALCForMainWLEDOff,
            ALCForMainWLEDOn
        }




        // Memory cell ONOFF_2, containing 8 bit

        // -- WLED7 --
        // Enum

        //  - Use  > 1'b1< 001  WLED 7 Output On

        //  - Use  > 1'b0<  0  WLED 7 Output Off

        public TypeOnOff2Wled7 OnOff2WLED7
        {
            set
            {
                // Register 1 also holds the WLED5..7 enables, the subgroup bits and the slope
                // enables. All of them are sent together with this field.
                __SetValueUInt(1, "value__onoff_2_wled7", (uint) value);
            }

            get
            {
                return (TypeOnOff2Wled7) __GetValueUInt(1, "value__onoff_2_wled7");
            }
        }

        public enum TypeOnOff2Wled7 : byte
        {
            WLED7OutputOff,
            WLED7OutputOn
        }




        // -- WLED6 --
        // Enum

        //  - Use  > 1'b1<1  WLED 6 Output On

        //  - Use  > 1'b0<  0  WLED 6 Output Off

        public TypeOnOff2Wled6 OnOff2WLED6
        {
            set
            {
                __SetValueUInt(1, "value__onoff_2_wled6", (uint) value);
            }

            get
            {
                return (TypeOnOff2Wled6) __GetValueUInt(1, "value__onoff_2_wled6");
            }
        }

        public enum TypeOnOff2Wled6 : byte
        {
            WLED6OutputOff,
            WLED6OutputOn
        }




        // -- WLED5 --
        // Enum

        //  - Use  > 1'b1<  1  WLED 5 Output On

        //  - Use  > 1'b0<  0  WLED 5 Output Off

        public TypeOnOff2Wled5 OnOff2WLED5
        {
            set
            {
                __SetValueUInt(1, "value__onoff_2_wled5", (uint) value);
            }

            get
            {
                return (TypeOnOff2Wled5) __GetValueUInt(1, "value__onoff_2_wled5");
            }
        }

        public enum TypeOnOff2Wled5 : byte
        {
            WLED5OutputOff,
            WLED5OutputOn
        }




        // -- SUB7 --
        // Enum

        //  - Use  > 1'b1<  1  WLED 7 Belongs to Subgroup

        //  - Use  > 1'b0<  0  WLED 7 Belongs to Main Group

        public TypeOnOff2Sub7 OnOff2SUB7
        {
            set
            {
                __SetValueUInt(1, "value__onoff_2_sub7", (uint) value);
            }

            get
            {
                return (TypeOnOff2Sub7) __GetValueUInt(1, "value__onoff_2_sub7");
            }
        }

        public enum TypeOnOff2Sub7 : byte
        {
            WLED7BelongsToMainGroup,
            WLED7BelongsToSubgroup
        }




        // -- SUB6 --
        // Enum

        //  - Use  > 1'b1<  0  WLED 6 Belongs to Subgroup

        //  - Use  > 1'b0<  0  WLED 6 Belongs to Main Group

        public TypeOnOff2Sub6 OnOff2SUB6
        {
            set
            {
                __SetValueUInt(1, "value__onoff_2_sub6", (uint) value);
            }

            get
            {
                return (TypeOnOff2Sub6) __GetValueUInt(1, "value__onoff_2_sub6");
            }
        }

        public enum TypeOnOff2Sub6 : byte
        {
            WLED6BelongsToMainGroup,
            WLED6BelongsToSubgroup
        }




        // -- SUB5 --
        // Enum

        //  - Use  > 1'b1<  0  WLED 5 Belongs to Subgroup

        //  - Use  > 1'b0<  0  WLED 5 Belongs to Main Group

        public TypeOnOff2Sub5 OnOff2SUB5
        {
            set
            {
                __SetValueUInt(1, "value__onoff_2_sub5", (uint) value);
            }

            get
            {
                return (TypeOnOff2Sub5) __GetValueUInt(1, "value__onoff_2_sub5");
            }
        }

        public enum TypeOnOff2Sub5 : byte
        {
            WLED5BelongsToMainGroup,
            WLED5BelongsToSubgroup
        }




        // -- RGBSLOPE --
        // Enum

        //  - Use  > 1'b1<  Dimming Slope for RGB On

        //  - Use  > 1'b0<10  Dimming Slope for RGB Off

        public TypeOnOff2RgbSlope OnOff2RGBSlope
        {
            set
            {
                __SetValueUInt(1, "value__onoff_2_rgb_slope", (uint) value);
            }

            get
            {
                return (TypeOnOff2RgbSlope) __GetValueUInt(1, "value__onoff_2_rgb_slope");
            }
        }

        public enum TypeOnOff2RgbSlope : byte
        {
            DimmingSlopeForRGBOff,
            DimmingSlopeForRGBOn
        }




        // -- LEDSLOPE --
        // Enum

        //  - Use  > 1'b1<  Dimming Slope for Main WLED On

        //  - Use  > 1'b0<10  Dimming Slope for Main WLED Off

        public TypeOnOff2LedSlope OnOff2LEDSlope
        {
            set
            {
                __SetValueUInt(1, "value__onoff_2_led_slope", (uint) value);
            }

            get
            {
                return (TypeOnOff2LedSlope) __GetValueUInt(1, "value__onoff_2_led_slope");
            }
        }

        public enum TypeOnOff2LedSlope : byte
        {
            DimmingSlopeForMainWLEDOff,
            DimmingSlopeForMainWLEDOn
        }




        // Memory cell ONOFF_3, containing 8 bit

        // -- CAI --
        // Enum

        //  - Use  > 1'b1<  CAI Dimming for Main WLED On

        //  - Use  > 1'b0<00  CAI Dimming for Main WLED Off

        public TypeOnOff3CaiDimming OnOff3CAI
        {
            set
            {
                // Register 2 also holds CHG, KYI2C, WLED8, SUB8, TWAIT, MAINI2C and HLCAI. All of
                // them are sent together with this field.
                __SetValueUInt(2, "value__onoff_3_cai", (uint) value);
            }

            get
            {
                return (TypeOnOff3CaiDimming) __GetValueUInt(2, "value__onoff_3_cai");
            }
        }

        public enum TypeOnOff3CaiDimming : byte
        {
            CAIDimmingForMainWLEDOff,
            CAIDimmingForMainWLEDOn
        }




        // -- CHG --
        // Enum

        //  - Use  > 1'b1<  CHG Indicator On

        //  - Use  > 1'b0< 0  CHG Indicator Off

        public TypeOnOff3ChargeIndicator OnOff3CHG
        {
            set
            {
                __SetValueUInt(2, "value__onoff_3_chg", (uint) value);
            }

            get
            {
                return (TypeOnOff3ChargeIndicator) __GetValueUInt(2, "value__onoff_3_chg");
            }
        }

        public enum TypeOnOff3ChargeIndicator : byte
        {
            NMOSChargingIndicatorOff,
            NMOSChargingIndicatorOn
        }




        // -- KYI2C --
        // Enum

        //  - Use  > 1'b1< 01  I2C for Keypad On

        //  - Use  > 1'b0< 00  I2C for Keypad Off

        public TypeOnOff3I2cKeypad OnOff3KYI2C
        {
            set
            {
                __SetValueUInt(2, "value__onoff_3kyi2c", (uint) value);
            }

            get
            {
                return (TypeOnOff3I2cKeypad) __GetValueUInt(2, "value__onoff_3kyi2c");
            }
        }

        public enum TypeOnOff3I2cKeypad : byte
        {
            I2CForKeypadOff,
            I2CForKeypadOn
        }




        // -- WLED8 --
        // Enum

        //  - Use  > 1'b1<   WLED 8 Output On

        //  - Use  > 1'b0<  WLED 8 Output Off

        public TypeOnOff3Wled8 OnOff3WLED8
        {
            set
            {
                __SetValueUInt(2, "value__onoff_3_wled8", (uint) value);
            }

            get
            {
                return (TypeOnOff3Wled8) __GetValueUInt(2, "value__onoff_3_wled8");
            }
        }

        public enum TypeOnOff3Wled8 : byte
        {
            WLED8OutputOff,
            WLED8OutputOn
        }




        // -- SUB8 --
        // Enum

        //  - Use  > 1'b1<  WLED 8 Belongs to Subgroup

        //  - Use  > 1'b0<  WLED 8 Belongs to Main Group

        public TypeOnOff3Sub8 OnOff3SUB8
        {
            set
            {
                __SetValueUInt(2, "value__onoff_3_sub8", (uint) value);
            }

            get
            {
                return (TypeOnOff3Sub8) __GetValueUInt(2, "value__onoff_3_sub8");
            }
        }

        public enum TypeOnOff3Sub8 : byte
        {
            WLED8BelongsToMainGroup,
            WLED8BelongsToSubgroup
        }




        // -- TWAIT --
        // Enum

        //  - Use  > 1'b1<  Waiting Time for ALC 64ms

        //  - Use  > 1'b0<  Waiting Time for ALC 32ms

        public TypeOnOff3WaitTime OnOff3TWAIT
        {
            set
            {
                __SetValueUInt(2, "value__onoff_3_twait", (uint) value);
            }

            get
            {
                return (TypeOnOff3WaitTime) __GetValueUInt(2, "value__onoff_3_twait");
            }
        }

        public enum TypeOnOff3WaitTime : byte
        {
            WaitingTimeForALC32Ms,
            WaitingTimeForALC64Ms
        }




        // -- MAINI2C --
        // Enum

        //  - Use  > 1'b1<  I2C Dimming for Main WLED On

        //  - Use  > 1'b0<  I2C Dimming for Main WLED Off

        public TypeOnOff3MainI2cDimming OnOff3MAINI2C
        {
            set
            {
                __SetValueUInt(2, "value__onoff_3_maini2c", (uint) value);
            }

            get
            {
                return (TypeOnOff3MainI2cDimming) __GetValueUInt(2, "value__onoff_3_maini2c");
            }
        }

        public enum TypeOnOff3MainI2cDimming : byte
        {
            I2CDimmingForMainWLEDOff,
            I2CDimmingForMainWLEDOn
        }




        // -- HLCAI --
        // Enum

        //  - Use  > 1'b1<  Main WLED Active-Low

        //  - Use  > 1'b0<  Main WLED Active-High (Default)

        public TypeOnOff3WledHighLow OnOff3HLCAI
        {
            set
            {
                __SetValueUInt(2, "value__onoff_3_hlcai", (uint) value);
            }

            get
            {
                return (TypeOnOff3WledHighLow) __GetValueUInt(2, "value__onoff_3_hlcai");
            }
        }

        public enum TypeOnOff3WledHighLow : byte
        {
            MainWLEDActiveHigh,
            MainWLEDActiveLow
        }




        // Memory cell LDO1_AND_LDO2, containing 8 bit

        // -- LDO1 --
        // Enum

        //  - Use  > 3'b111< 3.1V

        //  - Use  > 3'b110< 3.0V

        //  - Use  > 3'b101< 2.9V

        //  - Use  > 3'b100< 2.8V

        //  - Use  > 3'b011< 2.7V

        //  - Use  > 3'b010< 2.6V

        //  - Use  > 3'b001< 2.5V

        //  - Use  > 3'b000< 2.3V

        public TypeLdo1Ldo2Voltage LDO1AndLDO2LDO1
        {
            set
            {
                // Register 3 is shared with LDO2 and KYPWM.
                __SetValueUInt(3, "value__ldo1_and_ldo2_ldo1", (uint) value);
            }

            get
            {
                return (TypeLdo1Ldo2Voltage) __GetValueUInt(3, "value__ldo1_and_ldo2_ldo1");
            }
        }

        /// <summary>
        /// Shared by LDO1 and LDO2. Member order gives the raw code, so Value_2_3 is 0 and
        /// Value_3_1 is 7, and there is no 2.4 step.
        /// </summary>
        public enum TypeLdo1Ldo2Voltage : byte
        {
            Value_2_3,
            Value_2_5,
            Value_2_6,
            Value_2_7,
            Value_2_8,
            Value_2_9,
            Value_3_0,
            Value_3_1
        }




        // -- LDO2 --
        // Enum

        //  - Use  > 3'b111< 3.1V

        //  - Use  > 3'b110< 3.0V

        //  - Use  > 3'b101< 2.9V

        //  - Use  > 3'b100< 2.8V

        //  - Use  > 3'b011< 2.7V

        //  - Use  > 3'b010< 2.6V

        //  - Use  > 3'b001<2.5V

        //  - Use  > 3'b000< 2.3V

        public TypeLdo1Ldo2Voltage LDO1AndLDO2LDO2
        {
            set
            {
                __SetValueUInt(3, "value__ldo1_and_ldo2_ldo2", (uint) value);
            }

            get
            {
                return (TypeLdo1Ldo2Voltage) __GetValueUInt(3, "value__ldo1_and_ldo2_ldo2");
            }
        }


        // -- KYPWM --
        // Enum

        //  - Use  > 1'b1< PWM for Keypad 

        //  - Use  > 1'b0< PWM for Keypad Off 

        public TypeLdo1Ldo2PwmKeypad LDO1AndLDO2KYPWM
        {
            set
            {
                __SetValueUInt(3, "value__ldo1_and_ldo2_kypwm", (uint) value);
            }

            get
            {
                return (TypeLdo1Ldo2PwmKeypad) __GetValueUInt(3, "value__ldo1_and_ldo2_kypwm");
            }
        }

        public enum TypeLdo1Ldo2PwmKeypad : byte
        {
            PWMForKeypadOff,
            PWMForKeypadOn
        }




        // Memory cell Active_Discharge_FUNC_, containing 8 bit

        // -- LDO3 --
        // Enum

        //  - Use  > 2'b11< 2.5V

        //  - Use  > 2'b10< 1.8V

        //  - Use  > 2'b01< 1.5V

        //  - Use  > 2'b00< 1.2V

        public TypeActiveDischargeFuncLdo3 ActiveDischargeFuncLDO3
        {
            set
            {
                // Register 4 is shared with the discharge enables and the boost voltage.
                __SetValueUInt(4, "value__active_discharge_func_ldo3", (uint) value);
            }

            get
            {
                return (TypeActiveDischargeFuncLdo3) __GetValueUInt(4, "value__active_discharge_func_ldo3");
            }
        }

        /// <summary>
        /// Member order gives the raw code, 0..3, for 1.2, 1.5, 1.8 and 2.5 V.
        /// </summary>
        public enum TypeActiveDischargeFuncLdo3 : byte
        {
            Value_1_2,
            Value_1_5,
            Value_1_8,
            Value_2_5
        }




        // -- LDO1ADIS --
        // Enum

        //  - Use  > 1'b1<   LDO1 Active Discharge Enable

        //  - Use  > 1'b0<   LDO1 Active Discharge Disable

        public TypeActiveDischargeFuncLdo1Adis ActiveDischargeFuncLDO1ADIS
        {
            set
            {
                __SetValueUInt(4, "value__active_discharge_func_ldo1adis", (uint) value);
            }

            get
            {
                return (TypeActiveDischargeFuncLdo1Adis) __GetValueUInt(4, "value__active_discharge_func_ldo1adis");
            }
        }

        public enum TypeActiveDischargeFuncLdo1Adis : byte
        {
            LDO1ActiveDischargeDisable,
            LDO1ActiveDischargeEnable
        }




        // -- LDO2ADIS --
        // Enum

        //  - Use  > 1'b1<   LDO2 Active Discharge Enable

        //  - Use  > 1'b0<   LDO2 Active Discharge Disable

        public TypeActiveDischargeFuncLdo2Adis ActiveDischargeFuncLDO2ADIS
        {
            set
            {
                __SetValueUInt(4, "value__active_discharge_func_ldo2adis", (uint) value);
            }

            get
            {
                return (TypeActiveDischargeFuncLdo2Adis) __GetValueUInt(4, "value__active_discharge_func_ldo2adis");
            }
        }

        public enum TypeActiveDischargeFuncLdo2Adis : byte
        {
            LDO2ActiveDischargeDisable,
            LDO2ActiveDischargeEnable
        }




        // -- LDO3ADIS --
        // Enum

        //  - Use  > 1'b1<   LDO3 Active Discharge Enable

        //  - Use  > 1'b0<   LDO3 Active Discharge Disable

        public TypeActiveDischargeFuncLdo3Adis ActiveDischargeFuncLDO3ADIS
        {
            set
            {
                __SetValueUInt(4, "value__active_discharge_func_ldo3adis", (uint) value);
            }

            get
            {
                return (TypeActiveDischargeFuncLdo3Adis) __GetValueUInt(4, "value__active_discharge_func_ldo3adis");
            }
        }

        public enum TypeActiveDischargeFuncLdo3Adis : byte
        {
            LDO3ActiveDischargeDisable,
            LDO3ActiveDischargeEnable
        }




        // -- Boost --
        // Enum

        //  - Use  > 3'b111<  16.5V

        //  - Use  > 3'b110<  16V

        //  - Use  > 3'b101<  15.5V

        //  - Use  > 3'b100<  15V

        //  - Use  > 3'b011<  14.5V

        //  - Use  > 3'b010<  14V

        //  - Use  > 3'b001<  13.5V

        //  - Use  > 3'b000<  13V

        public TypeActiveDischargeFuncBoost ActiveDischargeFuncBoost
        {
            set
            {
                __SetValueUInt(4, "value__active_discharge_func_boost", (uint) value);
            }

            get
            {
                return (TypeActiveDischargeFuncBoost) __GetValueUInt(4, "value__active_discharge_func_boost");
            }
        }

        /// <summary>
        /// Member order gives the raw code: 13.0 V is 0 and each step adds 0.5 V, up to 7 for 16.5
        /// V.
        /// </summary>
        public enum TypeActiveDischargeFuncBoost : byte
        {
            Value_13_0,
            Value_13_5,
            Value_14_0,
            Value_14_5,
            Value_15_0,
            Value_15_5,
            Value_16_0,
            Value_16_5
        }




        // Memory cell Dimming_current_for_Main_WLED_IMLED, containing 8 bit

        // -- IMLED --
        // Unsigned Integer

        //  - Provide current from  > 4'b1111<  to  > 4'b0000< 

        public double DimmingCurrentMainWLEDIMLED
        {
            set
            {
                // The code is round(mA/0.1 - 1), so 0.1 gives 0 and 1.6 gives 15, covering the
                // 4-bit range. For example, 0.75 gives 6.5, which Math.Round takes to 6 under
                // banker's rounding, and that reads back as 0.7. Values below 0.05 give a negative
                // number before the cast to uint.
                __SetValueUInt(5, "value__dimming_current_main_wled_imled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(5, "value__dimming_current_main_wled_imled");
                // This is the inverse of the setter: the code is 0.1 × (code + 1), so raw 0 reads
                // as 0.1 and raw 15 as 1.6. Zero current cannot be expressed.
                return 0.1 * (1 + value_uint);
            }
        }




        // Memory cell Dimming_current_for_WLED5_ISLED, containing 8 bit

        // -- ISLED --
        // Unsigned Integer

        //  - Provide current from  > 4'b1111<  to  > 4'b0000< 

        public double DimmingCurrentWLED5ISLED
        {
            set
            {
                // This uses the same mapping as the main WLED current: round(value/0.1 - 1). For
                // example, 1.0 gives code 9.
                __SetValueUInt(6, "value__dimming_current_wled5_isled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(6, "value__dimming_current_wled5_isled");
                return 0.1 * (1 + value_uint);
            }
        }



        // Memory cell Dimming_current_for_WLED6_ISLED, containing 8 bit

        // -- ISLED --
        // Unsigned Integer

        //  - Provide current from  > 4'b1111<  to  > 4'b0000< 

        public double DimmingCurrentWLED6ISLED
        {
            set
            {
                // This uses the same mapping: round(value/0.1 - 1). For example, 0.3 gives code 2.
                __SetValueUInt(7, "value__dimming_current_wled6_isled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(7, "value__dimming_current_wled6_isled");
                return 0.1 * (1 + value_uint);
            }
        }




        // Memory cell Dimming_current_for_WLED7_ISLED, containing 8 bit

        // -- ISLED --
        // Unsigned Integer

        //  - Provide current from  > 4'b1111<  to  > 4'b0000< 

        public double DimmingCurrentWLED7ISLED
        {
            set
            {
                // This uses the same mapping: round(value/0.1 - 1). For example, 1.6 gives code
                // 15.
                __SetValueUInt(8, "value__dimming_current_wled7_isled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(8, "value__dimming_current_wled7_isled");
                return 0.1 * (1 + value_uint);
            }
        }




        // Memory cell Dimming_current_For_WLED8_ISLED, containing 8 bit

        // -- ISLED --
        // Unsigned Integer

        //  - Provide current from  > 4'b1111<  to  > 4'b0000< 

        public double DimmingCurrentWLED8ISLED
        {
            set
            {
                // This uses the same mapping: round(value/0.1 - 1). For example, 0.1 gives code 0.
                __SetValueUInt(9, "value__dimming_current_wled8_isled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(9, "value__dimming_current_wled8_isled");
                return 0.1 * (1 + value_uint);
            }
        }




        // Memory cell Slope_control_for_Main_WLED, containing 8 bit

        // -- DSLP --
        // Enum

        //  - Use  > 3'b111<   2.048msec/step

        //  - Use  > 3'b110<   1.024msec/step

        //  - Use  > 3'b101<   0.512msec/step

        //  - Use  > 3'b100<   0.256msec/step

        //  - Use  > 3'b011<   0.128msec/step

        //  - Use  > 3'b010<   0.068msec/step

        //  - Use  > 3'b001<   0.016msec/step

        //  - Use  > 3'b000< Off Slope

        public TypeSlopeControlUpDown SlopeControlMainWLEDDSLP
        {
            set
            {
                // Register 10 holds both DSLP and USLP, and both are sent on each write.
                __SetValueUInt(10, "value__slope_control_main_wled_dslp", (uint) value);
            }

            get
            {
                return (TypeSlopeControlUpDown) __GetValueUInt(10, "value__slope_control_main_wled_dslp");
            }
        }

        /// <summary>
        /// Shared by both up and down slopes of the main WLED and RGB registers. Member order gives
        /// the raw code, 0 for off through 7 for 2.048.
        /// </summary>
        public enum TypeSlopeControlUpDown : byte
        {
            Value_0_000,
            Value_0_016,
            Value_0_068,
            Value_0_128,
            Value_0_256,
            Value_0_512,
            Value_1_024,
            Value_2_048
        }




        // -- USLP --
        // Enum

        //  - Use  > 3'b111<   2.048msec/step

        //  - Use  > 3'b110<   1.024msec/step

        //  - Use  > 3'b101<   0.512msec/step

        //  - Use  > 3'b100<   0.256msec/step

        //  - Use  > 3'b011<   0.128msec/step

        //  - Use  > 3'b010<   0.068msec/step

        //  - Use  > 3'b001<   0.016msec/step

        //  - Use  > 3'b000< Off Slope

        public TypeSlopeControlUpDown SlopeControlMainWLEDUSLP
        {
            set
            {
                __SetValueUInt(10, "value__slope_control_main_wled_uslp", (uint) value);
            }

            get
            {
                return (TypeSlopeControlUpDown) __GetValueUInt(10, "value__slope_control_main_wled_uslp");
            }
        }




        // Memory cell Slope_control_for_RGB_LED, containing 8 bit

        // -- DSLP --
        // Enum

        //  - Use  > 3'b111<   2.048msec/step

        //  - Use  > 3'b110<   1.024msec/step

        //  - Use  > 3'b101<   0.512msec/step

        //  - Use  > 3'b100<   0.256msec/step

        //  - Use  > 3'b011<   0.128msec/step

        //  - Use  > 3'b010<   0.068msec/step

        //  - Use  > 3'b001<   0.016msec/step

        //  - Use  > 3'b000< Off Slope

        public TypeSlopeControlUpDown SlopeControlRGBLEDDSLP
        {
            set
            {
                // Register 11 holds both the RGB DSLP and USLP, and both are sent on each write.
                __SetValueUInt(11, "value__slope_control_rgb_led_dslp", (uint) value);
            }

            get
            {
                return (TypeSlopeControlUpDown) __GetValueUInt(11, "value__slope_control_rgb_led_dslp");
            }
        }

        // -- USLP --
        // Enum

        //  - Use  > 3'b111<   2.048msec/step

        //  - Use  > 3'b110<   1.024msec/step

        //  - Use  > 3'b101<   0.512msec/step

        //  - Use  > 3'b100<   0.256msec/step

        //  - Use  > 3'b011<   0.128msec/step

        //  - Use  > 3'b010<   0.068msec/step

        //  - Use  > 3'b001<   0.016msec/step

        //  - Use  > 3'b000< Off Slope

        public TypeSlopeControlUpDown SlopeControlRGBLEDUSLP
        {
            set
            {
                __SetValueUInt(11, "value__slope_control_rgb_led_uslp", (uint) value);
            }

            get
            {
                return (TypeSlopeControlUpDown) __GetValueUInt(11, "value__slope_control_rgb_led_uslp");
            }
        }




        // Memory cell ALC_control_1, containing 8 bit

        // -- SBIAS --
        // Enum

        //  - Use  > 1'b1<   SBIAS Always On

        //  - Use  > 1'b0<   SBIAS ON/OFF Control for Power Saving

        public TypeAlcControl1Sbias ALCControl1SBIAS
        {
            set
            {
                // Register 12 holds SBIAS, LSTY, ALCYC and OST together.
                __SetValueUInt(12, "value__alc_control_1_sbias", (uint) value);
            }

            get
            {
                return (TypeAlcControl1Sbias) __GetValueUInt(12, "value__alc_control_1_sbias");
            }
        }

        /// <summary>
        /// SBIASAlwaysOn is code 1 and the synchronized mode is code 0, as in the 1/0 table
        /// above, and the cast writes the member's value.
        /// </summary>
        public enum TypeAlcControl1Sbias : byte
        {
            SBIASAlwaysOn = 1,
            SBIASMeasurementCycleIsSynchronized = 0
        }




        // -- LSTY --
        // Enum

        //  - Use  > 1'b1<   LogTypeOfLightSensorIsConnected

        //  - Use  > 1'b0<   LinearTypeSensor

        public TypeAlcControl1SensorType ALCControl1LSTY
        {
            set
            {
                __SetValueUInt(12, "value__alc_control_1_lsty", (uint) value);
            }

            get
            {
                return (TypeAlcControl1SensorType) __GetValueUInt(12, "value__alc_control_1_lsty");
            }
        }

        public enum TypeAlcControl1SensorType : byte
        {
            LinearTypeSensor,
            LOGTypeOfLightSensorIsConnected
        }




        // -- ALCYC --
        // Enum

        //  - Use  > 2'b11<   2.10msec

        //  - Use  > 2'b10<   1.57msec

        //  - Use  > 2'b01<   1.05msec

        //  - Use  > 2'b00<   0.52msec

        public TypeAlcControl1MeasureCycle ALCControl1ALCYC
        {
            set
            {
                __SetValueUInt(12, "value__alc_control_1_alcyc", (uint) value);
            }

            get
            {
                return (TypeAlcControl1MeasureCycle) __GetValueUInt(12, "value__alc_control_1_alcyc");
            }
        }

        /// <summary>
        /// Member order gives the raw code, 0..3, for the cycle times in the table above.
        /// </summary>
        public enum TypeAlcControl1MeasureCycle : byte
        {
            Value_0_52,
            Value_1_05,
            Value_1_57,
            Value_2_10
        }




        // -- OST --
        // Enum

        //  - Use  > 4'b1111< -1LSB

        //  - Use  > 4'b1110< -2LSB

        //  - Use  > 4'b1101< -3LSB

        //  - Use  > 4'b1100< -4LSB

        //  - Use  > 4'b1011< -5LSB

        //  - Use  > 4'b1010< -6LSB

        //  - Use  > 4'b1001< -7LSB

        //  - Use  > 4'b1000< -8LSB

        //  - Use  > 4'b0111<  7LSB

        //  - Use  > 4'b0110<  6LSB

        //  - Use  > 4'b0101<  5LSB

        //  - Use  > 4'b0100<  4LSB

        //  - Use  > 4'b0011<  3LSB

        //  - Use  > 4'b0010<  2LSB

        //  - Use  > 4'b0001<  1LSB

        //  - Use  > 4'b0000<  0LSB

        public TypeAlcControl1OffsetValue ALCControl1OST
        {
            set
            {
                __SetValueUInt(12, "value__alc_control_1_ost", (uint) value);
            }

            get
            {
                return (TypeAlcControl1OffsetValue) __GetValueUInt(12, "value__alc_control_1_ost");
            }
        }

        /// <summary>
        /// The enum value is the raw code. NoOffset..Value_8LSB are 0..8, and the __1 members are
        /// 9..15, counting back down from 7 to 1. The __1 members match codes 1001..1111 in the
        /// table above.
        /// </summary>
        public enum TypeAlcControl1OffsetValue : byte
        {
            NoOffset,
            Value_1LSB,
            Value_2LSB,
            Value_3LSB,
            Value_4LSB,
            Value_5LSB,
            Value_6LSB,
            Value_7LSB,
            Value_8LSB,
            Value_7LSB__1,
            Value_6LSB__1,
            Value_5LSB__1,
            Value_4LSB__1,
            Value_3LSB__1,
            Value_2LSB__1,
            Value_1LSB__1
        }






        // Memory cell ALC_control_2, containing 8 bit

        // -- ALDA --
        // Enum

        //  - Use  > 4'b1111< Max

        //  - Use  > 4'b1110< Min

        //  - Use  > 4'b1101<

        //  - Use  > 4'b1100<

        //  - Use  > 4'b1011<

        //  - Use  > 4'b1010<

        //  - Use  > 4'b1001<

        //  - Use  > 4'b1000<

        //  - Use  > 4'b0111<

        //  - Use  > 4'b0110<

        //  - Use  > 4'b0101<

        //  - Use  > 4'b0100<

        //  - Use  > 4'b0011<

        //  - Use  > 4'b0010<

        //  - Use  > 4'b0001<

        //  - Use  > 4'b0000< Min

        public TypeAlcControl2Alda ALCControl2ALDA
        {

            get
            {
                return (TypeAlcControl2Alda) __GetValueUInt(13, "value__alc_control_2_alda");
            }
        }

        /// <summary>
        /// Members are the raw codes 0..15 in order.
        /// </summary>
        public enum TypeAlcControl2Alda : byte
        {
            Value_0hLevel,
            Value_1hLevel,
            Value_2hLevel,
            Value_3hLevel,
            Value_4hLevel,
            Value_5hLevel,
            Value_6hLevel,
            Value_7hLevel,
            Value_8hLevel,
            Value_9hLevel,
            AhLevel,
            BhLevel,
            ChLevel,
            DhLevel,
            EhLevel,
            FhLevel
        }




        // Memory cell KEYPAD_control, containing 8 bit

        // -- KYSL --
        // Enum

        //  - Use  > 2'b11<    128ms

        //  - Use  > 2'b10<     64ms

        //  - Use  > 2'b01<     32ms

        //  - Use  > 2'b00<    Off

        public TypeKeypadControlPwmSlopeTime KeypadControlKYSL
        {
            set
            {
                // Register 14 holds KYSL and KYDT together.
                __SetValueUInt(14, "value__keypad_control_kysl", (uint) value);
            }

            get
            {
                return (TypeKeypadControlPwmSlopeTime) __GetValueUInt(14, "value__keypad_control_kysl");
            }
        }

        /// <summary>
        /// Member order gives the raw code: 0 is off, then 32, 64 and 128 ms.
        /// </summary>
        public enum TypeKeypadControlPwmSlopeTime : byte
        {
            Value_0,
            Value_32,
            Value_64,
            Value_128
        }





        // Memory cell KEYPAD_control, containing 8 bit

        // -- KYDT --
        // Unsigned integer

        //  - Provide range from  > 4'b1111< (0ms) to  > 4'b0000<  Setting Fixed (6ms)

        // - Set ms through the following formula
        // KYDT = (Set ms - Slope time) / 6.25msec

        public double KeypadControlKYDT
        {
            set
            {
                // Unlike the current setters, this truncates and does not subtract 1. For example,
                // 20 ms gives 3.2, which is stored as 3 and reads back as 18.75.
                __SetValueUInt(14, "value__keypad_control_kydt", (uint) (value / 6.25));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(14, "value__keypad_control_kydt");
                // The value reads back as raw × 6.25, so raw 0 is 0 and raw 15 is 93.75.
                return 6.25 * value_uint;
            }
        }





        // Memory cell ALC_KEYPAD_control, containing 8 bit

        // -- KYHS --
        // Enum

        //  - Use  > 2'b11<  3h

        //  - Use  > 2'b10<  2h

        //  - Use  > 2'b01<  1h

        //  - Use  > 2'b00<  No Hysteresis

        public TypeKeypadControlAlcHysteresis KeypadControlALCKYHS
        {
            set
            {
                // Register 15 holds KYHS and KYTH together.
                __SetValueUInt(15, "value__keypad_control_alc_kyhs", (uint) value);
            }

            get
            {
                return (TypeKeypadControlAlcHysteresis) __GetValueUInt(15, "value__keypad_control_alc_kyhs");
            }
        }

        /// <summary>
        /// Member order gives the raw code, 0..3. The member names differ from the table above,
        /// which lists codes 1..3 as 1h..3h.
        /// </summary>
        public enum TypeKeypadControlAlcHysteresis : byte
        {
            NoHysteresis,
            Value_2h,
            Value_3h,
            Value_4h
        }




        // Memory cell ALC_KEYPAD_control, containing 8 bit

        // -- KYTH --
        // Enum
        //          
        //  - Use  > 4'b1111< FH
        //          
        //  - Use  > 4'b1110< EH
        //          
        //  - Use  > 4'b1101< DH
        //          
        //  - Use  > 4'b1100< CH
        //          
        //  - Use  > 4'b1011< BH
        //          
        //  - Use  > 4'b1010< AH
        //          
        //  - Use  > 4'b1001< 9H
        //          
        //  - Use  > 4'b1000< 8H
        //          
        //  - Use  > 4'b0111< 7H
        //          
        //  - Use  > 4'b0110< 6H
        //          
        //  - Use  > 4'b0101< 5H
        //          
        //  - Use  > 4'b0100< 4H
        //          
        //  - Use  > 4'b0011< 3H
        //          
        //  - Use  > 4'b0010< 2H
        //          
        //  - Use  > 4'b0001< 1H

        //  - Use  > 4'b0000<  0H
        //          
        public TypeKeypadControlAlcOffTime KeypadControlALCKYTH
        {
            set
            {
                __SetValueUInt(15, "value__keypad_control_alc_kyth", (uint) value);
            }

            get
            {
                return (TypeKeypadControlAlcOffTime) __GetValueUInt(15, "value__keypad_control_alc_kyth");
            }
        }

        /// <summary>
        /// Member order gives the raw threshold code, 0..15.
        /// </summary>
        public enum TypeKeypadControlAlcOffTime : byte
        {
            Value_0hOff,
            Value_1hOff,
            Value_2hOff,
            Value_3hOff,
            Value_4hOff,
            Value_5hOff,
            Value_6hOff,
            Value_7hOff,
            Value_8hOff,
            Value_9hOff,
            AhOff,
            BhOff,
            ChOff,
            DhOff,
            EhOff,
            FhOff
        }




        // Memory cell Control_ALC1, containing 4 bit
        public double ControlALC1CADA
        {
            set
            {
                // The ALC step values use the same 0.1 step with +1 offset: round(value/0.1 - 1).
                // For example, 0.5 gives code 4, which reads back as 0.5.
                __SetValueUInt(16, "value__control_alc1_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(16, "value__control_alc1_cada");
                // Raw 0 reads as 0.1 and raw 15 as 1.6.
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC2, containing 4 bit
        public double ControlALC2CADA
        {
            set
            {
                __SetValueUInt(17, "value__control_alc2_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(17, "value__control_alc2_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC3, containing 4 bit
        public double ControlALC3CADA
        {
            set
            {
                __SetValueUInt(18, "value__control_alc3_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(18, "value__control_alc3_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC4, containing 4 bit
        public double ControlALC4CADA
        {
            set
            {
                __SetValueUInt(19, "value__control_alc4_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(19, "value__control_alc4_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC5, containing 4 bit
        public double ControlALC5CADA
        {
            set
            {
                __SetValueUInt(20, "value__control_alc5_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(20, "value__control_alc5_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC6, containing 4 bit
        public double ControlALC6CADA
        {
            set
            {
                __SetValueUInt(21, "value__control_alc6_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint =  __GetValueUInt(21, "value__control_alc6_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC7, containing 4 bit
        public double ControlALC7CADA
        {
            set
            {
                __SetValueUInt(22, "value__control_alc7_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint =  __GetValueUInt(22, "value__control_alc7_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC8, containing 4 bit
        public double ControlALC8CADA
        {
            set
            {
                __SetValueUInt(23, "value__control_alc8_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(23, "value__control_alc8_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC9, containing 4 bit
        public double ControlALC9CADA
        {
            set
            {
                __SetValueUInt(24, "value__control_alc9_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint =  __GetValueUInt(24, "value__control_alc9_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC10, containing 4 bit
        public double ControlALC10CADA
        {
            set
            {
                __SetValueUInt(25, "value__control_alc10_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint =  __GetValueUInt(25, "value__control_alc10_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC11, containing 4 bit
        public double ControlALC11CADA
        {
            set
            {
                __SetValueUInt(26, "value__control_alc11_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(26, "value__control_alc11_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC12, containing 4 bit
        public double ControlALC12CADA
        {
            set
            {
                __SetValueUInt(27, "value__control_alc12_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(27, "value__control_alc12_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC13, containing 4 bit
        public double ControlALC13CADA
        {
            set
            {
                __SetValueUInt(28, "value__control_alc13_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint =  __GetValueUInt(28, "value__control_alc13_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC14, containing 4 bit
        public double ControlALC14CADA
        {
            set
            {
                __SetValueUInt(29, "value__control_alc14_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint =  __GetValueUInt(29, "value__control_alc14_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC15, containing 4 bit
        public double ControlALC15CADA
        {
            set
            {
                __SetValueUInt(30, "value__control_alc15_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(30, "value__control_alc15_cada");
                return 0.1 * (1 + value_uint);
            }
        }

        // Memory cell Control_ALC16, containing 4 bit
        public double ControlALC16CADA
        {
            set
            {
                __SetValueUInt(31, "value__control_alc16_cada", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(31, "value__control_alc16_cada");
                return 0.1 * (1 + value_uint);
            }
        }





        // Memory cell RGB_LED_onoff_control, containing 8 bit

        // -- RGBEN --
        // Enum

        //  - Use  > 1'b1<   I2C Control On (Play Pin LED is Off)

        //  - Use  > 1'b0<   Playing the pin control Only On (I2C Control Off)

        public TypeRgbLedOnoffRgbEnable RGBLEDOnOffControlRGBEN
        {
            set
            {
                // Register 32 holds RGBEN, the three colour enables and HLRGB together.
                __SetValueUInt(32, "value__rgb_led_onoff_control_rgben", (uint) value);
            }

            get
            {
                return (TypeRgbLedOnoffRgbEnable) __GetValueUInt(32, "value__rgb_led_onoff_control_rgben");
            }
        }

        public enum TypeRgbLedOnoffRgbEnable : byte
        {
            RGBLEDIsOnByPlayPin,
            RGBLEDIsOnByI2C
        }




        // -- RI2C --
        // Enum

        //  - Use  > 1'b1<   Red LED On

        //  - Use  > 1'b0<   Red LED Off

        public TypeRgbLedOnoffRedLed RGBLEDOnOffControlRI2C
        {
            set
            {
                __SetValueUInt(32, "value__rgb_led_onoff_control_ri2c", (uint) value);
            }

            get
            {
                return (TypeRgbLedOnoffRedLed) __GetValueUInt(32, "value__rgb_led_onoff_control_ri2c");
            }
        }

        public enum TypeRgbLedOnoffRedLed : byte
        {
            REDLEDIsOff,
            REDLEDIsOnByI2C
        }




        // -- GI2C --
        // Enum

        //  - Use  > 1'b1<   Green LED On

        //  - Use  > 1'b0<   Green LED Off

        public TypeRgbLedOnoffGreenLed RGBLEDOnOffControlGI2C
        {
            set
            {
                __SetValueUInt(32, "value__rgb_led_onoff_control_gi2c", (uint) value);
            }

            get
            {
                return (TypeRgbLedOnoffGreenLed) __GetValueUInt(32, "value__rgb_led_onoff_control_gi2c");
            }
        }

        public enum TypeRgbLedOnoffGreenLed : byte
        {
            GreenLEDIsOff,
            GreenLEDIsOnByI2C
        }




        // -- BI2C --
        // Enum

        //  - Use  > 1'b1<   Blue LED On

        //  - Use  > 1'b0<   Blue LED Off

        public TypeRgbLedOnoffBlueLed RGBLEDOnOffControlBI2C
        {
            set
            {
                __SetValueUInt(32, "value__rgb_led_onoff_control_bi2c", (uint) value);
            }

            get
            {
                return (TypeRgbLedOnoffBlueLed) __GetValueUInt(32, "value__rgb_led_onoff_control_bi2c");
            }
        }

        public enum TypeRgbLedOnoffBlueLed : byte
        {
            BlueLEDIsOff,
            BlueLEDIsOnByI2C
        }




        // -- HLRGB --
        // Enum

        //  - Use  > 1'b1<   Active-Low

        //  - Use  > 1'b0<   Active-High

        public TypeRgbLedOnoffActive RGBLEDOnOffControlHLRGB
        {
            set
            {
                __SetValueUInt(32, "value__rgb_led_onoff_control_hlrgb", (uint) value);
            }

            get
            {
                return (TypeRgbLedOnoffActive) __GetValueUInt(32, "value__rgb_led_onoff_control_hlrgb");
            }
        }

        public enum TypeRgbLedOnoffActive : byte
        {
            ActiveHighForRGBLEDOn,
            ActiveLowForRGBLEDActivated,
        }




        // Memory cell Red_LED_dimming_current, containing 8 bit

        // -- RLED --
        // Unsigned Integer

        //  - Provide current from 4'b1111< to 4'b0000< 

        public double RedLEDDimmingCurrentRLED
        {
            set
            {
                __SetValueUInt(33, "value__red_led_dimming_current_rled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(33, "value__red_led_dimming_current_rled");
                return 0.1 * (1 + value_uint);
            }
        }




        // Memory cell Green_LED_dimming_current, containing 8 bit

        // -- GLED --
        // Unsigned Integer

        //  - Provide current from 4'b1111< to 4'b0000< 

        public double GreenLEDDimmingCurrentGLED
        {
            set
            {
                __SetValueUInt(34, "value__green_led_dimming_current_gled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(34, "value__green_led_dimming_current_gled");
                return 0.1 * (1 + value_uint);
            }
        }




        // Memory cell Blue_LED_dimming_current, containing 8 bit

        // -- BLED --
        // Unsigned Integer

        //  - Provide current from 4'b1111< to 4'b0000< 

        public double BlueLEDDimmingCurrentBLED
        {
            set
            {
                __SetValueUInt(35, "value__blue_led_dimming_current_bled", (uint) Math.Round(value / 0.1 - 1));
            }

            get
            {
                UInt32 value_uint = __GetValueUInt(35, "value__blue_led_dimming_current_bled");
                return 0.1 * (1 + value_uint);
            }
        }





        // Memory cell ONOFF_CONTROL, containing 8 bit

        // -- GPO1 --
        // Enum

        //  - Use  > 1'b1<   GPO Mode

        //  - Use  > 1'b0<   LDO Mode

        public TypeOnoffControlMode OnOffControlGPO1
        {
            set
            {
                // Register 36 holds GPO1 and the three GPLD bits together.
                __SetValueUInt(36, "value__onoff_control_gpo1", (uint) value);
            }

            get
            {
                return (TypeOnoffControlMode) __GetValueUInt(36, "value__onoff_control_gpo1");
            }
        }

        public enum TypeOnoffControlMode : byte
        {
            LDOModeForLDO1LDO2LDO3,
            GPOMode
        }




        // -- GPLD1 --
        // Enum

        //  - Use  > 1'b1<   LDO1 Output Low Power SW On

        //  - Use  > 1'b0<   LDO1 Output High Power SW Off

        public TypeOnoffControlOutputLdo1 OnOffControlGPLD1
        {
            set
            {
                __SetValueUInt(36, "value__onoff_control_gpld1", (uint) value);
            }

            get
            {
                return (TypeOnoffControlOutputLdo1) __GetValueUInt(36, "value__onoff_control_gpld1");
            }
        }

        public enum TypeOnoffControlOutputLdo1 : byte
        {
            LDO1OutputHighPowerSWOff,
            LDO1OutputLowPowerSWOn
        }




        // -- GPLD2 --
        // Enum

        //  - Use  > 1'b1<   LDO2 Low Power SW On

        //  - Use  > 1'b0<   LDO2 High Power SW Off

        public TypeOnoffControlOutputLdo2 OnOffControlGPLD2
        {
            set
            {
                __SetValueUInt(36, "value__onoff_control_gpld2", (uint) value);
            }

            get
            {
                return (TypeOnoffControlOutputLdo2) __GetValueUInt(36, "value__onoff_control_gpld2");
            }
        }

        public enum TypeOnoffControlOutputLdo2 : byte
        {
            LDO2OutputHighPowerSWOff,
            LDO2OutputLowPowerSWOn
        }




        // -- GPLD3 --
        // Enum

        //  - Use  > 1'b1<   LDO3 Low Power SW  On

        //  - Use  > 1'b0<   LDO3 High Power SW Off

        public TypeOnoffControlOutputLdo3 OnOffControlGPLD3
        {
            set
            {
                __SetValueUInt(36, "value__onoff_control_gpld3", (uint) value);
            }

            get
            {
                return (TypeOnoffControlOutputLdo3) __GetValueUInt(36, "value__onoff_control_gpld3");
            }
        }

        public enum TypeOnoffControlOutputLdo3 : byte
        {
            LDO3OutputHighPowerSWOff,
            LDO3OutputLowPowerSWOn
        }







        /// <summary>
        /// This maps slot idx to the register group holding field id. A process_call register
        /// shares one message for send and receive, so a read would overwrite the data cached for
        /// the next write. Every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Get the index for the correct register.
            int group_idx = value_groups.FindIndexById(id);
            // A field id missing from the loaded register description means the description and
            // this class disagree. Construction fails here rather than on the first access.
            if (group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // Now create the tx messages.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);

            if (!process_call)
            {
                // Create the rx messages.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// This builds one transmit and one receive message per register, 37 in all. The index
        /// given here is the one every property passes to __GetValueUInt and __SetValueUInt, so the
        /// two must stay in step. Each id is the first field of its register and is used only to
        /// locate that register's group.
        /// </summary>
        private void __Init()
        {
            // Get all the information about the current device.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Create messages with the info. I.E. 37 messages..
            m_msgs_tx = new DorlenexMasterMessageTx[37];
            // The array sizes must match the count of __InitMsgs calls below. An unset slot would
            // be null and fail in the foreach over m_msgs_tx.
            m_msgs_rx = new DorlenexMasterMessage[37];
            m_tx_flush_needed = new bool[37];

            __InitMsgs(value_groups, 0, "value__onoff_1_reset", false);
            __InitMsgs(value_groups, 1, "value__onoff_2_wled7", false);
            __InitMsgs(value_groups, 2, "value__onoff_3_cai", false);
            __InitMsgs(value_groups, 3, "value__ldo1_and_ldo2_ldo1", false);
            __InitMsgs(value_groups, 4, "value__active_discharge_func_ldo3", false);
            __InitMsgs(value_groups, 5, "value__dimming_current_main_wled_imled", false);
            __InitMsgs(value_groups, 6, "value__dimming_current_wled5_isled", false);
            __InitMsgs(value_groups, 7, "value__dimming_current_wled6_isled", false);
            __InitMsgs(value_groups, 8, "value__dimming_current_wled7_isled", false);
            __InitMsgs(value_groups, 9, "value__dimming_current_wled8_isled", false);
            __InitMsgs(value_groups, 10, "value__slope_control_main_wled_dslp", false);
            __InitMsgs(value_groups, 11, "value__slope_control_rgb_led_dslp", false);
            __InitMsgs(value_groups, 12, "value__alc_control_1_sbias", false);
            __InitMsgs(value_groups, 13, "value__alc_control_2_alda", false);
            __InitMsgs(value_groups, 14, "value__keypad_control_kysl", false);
            __InitMsgs(value_groups, 15, "value__keypad_control_alc_kyhs", false);
            __InitMsgs(value_groups, 16, "value__control_alc1_cada", false);
            __InitMsgs(value_groups, 17, "value__control_alc2_cada", false);
            __InitMsgs(value_groups, 18, "value__control_alc3_cada", false);
            __InitMsgs(value_groups, 19, "value__control_alc4_cada", false);
            __InitMsgs(value_groups, 20, "value__control_alc5_cada", false);
            __InitMsgs(value_groups, 21, "value__control_alc6_cada", false);
            __InitMsgs(value_groups, 22, "value__control_alc7_cada", false);
            __InitMsgs(value_groups, 23, "value__control_alc8_cada", false);
            __InitMsgs(value_groups, 24, "value__control_alc9_cada", false);
            __InitMsgs(value_groups, 25, "value__control_alc10_cada", false);
            __InitMsgs(value_groups, 26, "value__control_alc11_cada", false);
            __InitMsgs(value_groups, 27, "value__control_alc12_cada", false);
            __InitMsgs(value_groups, 28, "value__control_alc13_cada", false);
            __InitMsgs(value_groups, 29, "value__control_alc14_cada", false);
            __InitMsgs(value_groups, 30, "value__control_alc15_cada", false);
            __InitMsgs(value_groups, 31, "value__control_alc16_cada", false);
            __InitMsgs(value_groups, 32, "value__rgb_led_onoff_control_rgben", false);
            __InitMsgs(value_groups, 33, "value__red_led_dimming_current_rled", false);
            __InitMsgs(value_groups, 34, "value__green_led_dimming_current_gled", false);
            __InitMsgs(value_groups, 35, "value__blue_led_dimming_current_bled", false);
            __InitMsgs(value_groups, 36, "value__onoff_control_gpo1", false);

            // Initialize all the messages with default values.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // This only fills the cached transmit data with defaults; nothing is written to
                // the chip during construction. These defaults are what the untouched fields of a
                // register carry the first time any one of its fields is set.
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// With AutoFlush on, the register is written at once. Otherwise only a flag is set for
        /// Flush, and repeated sets to one register between flushes end up as a single write of its
        /// latest content.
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
        /// Every getter goes through here and always does a bus read, so a get returns what is in
        /// the chip. With AutoFlush off, a value set but not yet flushed is not seen by a get. Each
        /// call costs one full register transfer, even for a single bit.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id)
        {
            // The receive message for idx holds the whole register group; the field named by id is
            // picked out of it after the transfer.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Every setter goes through here. The field is written into the one transmit message
        /// shared by its register, so the whole register is sent with the other fields as last set
        /// through this object, or as their defaults from __Init. They are not read back from the
        /// chip first. Setting two fields of one register therefore sends both in a single write
        /// only when AutoFlush is off.
        /// </summary>
        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        //-------------- END   OF REGULAR MEMORY SECTION  ----------------





        //-------------- END   OF CLASS IMPLEMENTATION ----------------

        public void Flush()
        {
            // Pending registers are written in ascending index order, not in the order the setters
            // were called. Where the chip needs one register written before another, turn on
            // AutoFlush or flush between the two sets.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // The flag is cleared only after TransferData returns. If a transfer throws,
                    // that register and all later ones stay pending and are sent again by the next
                    // Flush.
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        public bool AutoFlush
        {
            set
            {
                // The field is updated before the Flush call, so turning AutoFlush on immediately
                // sends everything batched while it was off. Turning it off sends nothing.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
            get { return m_tx_auto_flush; }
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

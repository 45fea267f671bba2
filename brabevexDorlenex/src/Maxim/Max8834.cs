using System;

namespace brabevex.Dorlenex.Maxim
{
    public class Max8834
    {
        //----- public enums -------------------------------------------------------------------------------------------
        #region public enums

        public enum TypeBoostControlBoostEnable : byte
        {
            /// <summary>Boost Converter Off</summary>
            StepUpConverterOff = 0,
            /// <summary>Boost Converter On</summary>
            StepUpConverterOn = 1,
        }

        public enum TypeBoostControlBoostMode : byte
        {
            /// <summary>Boost regulates to VBOOST adaptively - power save mode</summary>
            StepUpVoltageSetAdaptively = 0,
            /// <summary>Regulates to VBOOST programmed in the Boost Control register - low noise mode</summary>
            StepUpVoltageSetProgrammatically = 1,
            /// <summary>Operates as synchronous step-up converter during fault, IFLED1, IFLED2 exceeds ILED(max)</summary>
            StepUpConverterRunsInDropOut = 2,
            /// <summary>Initial startup to adaptive regulation then to drop-out when fault or IFLE1, IFLED2 exceeds ILED(max)</summary>
            StepUpConverterChangeBetweenAdaptiveRegulationAndDropOutMode = 3,
        }

        /// <summary>
        /// Each member name holds the current in mA, with the underscore standing in for the
        /// decimal point. Steps are 23.44 mA apart up to code 29, but the last two steps differ;
        /// code 0 is 23.44 mA.
        /// </summary>
        public enum TypeFlash12Current : byte
        {
            Value_23_44 = 0,
            Value_46_88 = 1,
            Value_70_32 = 2,
            Value_93_76 = 3,
            Value_117_20 = 4,
            Value_140_64 = 5,
            Value_164_08 = 6,
            Value_187_52 = 7,
            Value_210_96 = 8,
            Value_234_40 = 9,
            Value_257_84 = 10,
            Value_281_28 = 11,
            Value_304_72 = 12,
            Value_328_16 = 13,
            Value_351_60 = 14,
            Value_375_04 = 15,
            Value_398_48 = 16,
            Value_421_92 = 17,
            Value_445_36 = 18,
            Value_468_80 = 19,
            Value_492_24 = 20,
            Value_515_68 = 21,
            Value_539_12 = 22,
            Value_562_56 = 23,
            Value_586_00 = 24,
            Value_609_44 = 25,
            Value_632_88 = 26,
            Value_656_32 = 27,
            Value_679_76 = 28,
            Value_703_20 = 29,
            Value_726_56 = 30,
            Value_750_00 = 31,
        }

        public enum TypeGsmbCurrentGsmBlank : byte
        {
            /// <summary>GSMB Input disable</summary>
            GSMBlankInputDisabled = 0,
            /// <summary>GSMB Input enabled</summary>
            GSMBlankInputEnabled = 1,
        }

        public enum TypeGsmbCurrentGsmPolarity : byte
        {
            /// <summary>GSMB Input is active low on GSMB pin</summary>
            GSMBlankPolarityActiveLow = 0,
            /// <summary>GSMB Input is active high on GSMB pin</summary>
            GSMBlankPolarityActiveHigh = 1,
        }

        /// <summary>
        /// Member names give the reset timer in ms per the property unit.
        /// </summary>
        public enum TypeGsmbCurrentGsmResetTimer : byte
        {
            Value_10 = 0,
            Value_20 = 1,
            Value_40 = 2,
            Value_80 = 3,
        }

        /// <summary>
        /// Member names give the off time in ms; each code doubles it, from 512 ms at code 0.
        /// </summary>
        public enum TypeIndicatorControlOffBlinkTimer : byte
        {
            Value_512 = 0,
            Value_1024 = 1,
            Value_2048 = 2,
            Value_4096 = 3,
        }

        /// <summary>
        /// Member names give the on time in ms; each code doubles it, from 128 ms at code 0.
        /// </summary>
        public enum TypeIndicatorControlOnBlinkTimer : byte
        {
            Value_128 = 0,
            Value_256 = 1,
            Value_512 = 2,
            Value_1024 = 3,
        }

        public enum TypeIndicatorControlRampDownTimer : byte
        {
            Value_128 = 0,
            Value_256 = 1,
            Value_512 = 2,
            Value_1024 = 3,
        }

        public enum TypeIndicatorControlRampUpTimer : byte
        {
            Value_128 = 0,
            Value_256 = 1,
            Value_512 = 2,
            Value_1024 = 3,
        }

        public enum TypeIndicatorCurrentBlinkTimer : byte
        {
            /// <summary>Indicator LED blink timer disabled</summary>
            IndicatorBlinkTimerDisabled = 0,
            /// <summary>Indicator LED blink timer enabled, blink period set by indicator Control</summary>
            IndicatorBlinkTimerEnable = 1,
        }

        public enum TypeIndicatorCurrentRampUpdown : byte
        {
            /// <summary>Indicator LED ramp up/down mode disabled</summary>
            IndicatorRampUpDownDisabled = 0,
            /// <summary>Indicator LED ramp up/down mode enabled, ramp up/down period set by indicator control</summary>
            IndicatorRampUpDownEnabled = 1,
        }

        /// <summary>
        /// Code 4 is not listed, so reading the field back as 4 yields an enum value that matches
        /// no member.
        /// </summary>
        public enum TypeLedControlFlashMode : byte
        {
            FLED1AndFLED2FlashModeDisabled = 0,
            FLED1FlashModeEnabledFLED2FlashModeDisabled = 1,
            FLED1FlashModeDisabledFLED2FlashModeEnabled = 2,
            FLED1AndFLED2FlashModeEnabled = 3,
            FLED1ControlledByLEDENInputFLED2FlashModeDisabled = 5,
            FLED2ControlledByLEDENInputFLED1FlashModeDisabled = 6,
            FLED1AndFLED2FlashModeControlledByLEDENInput = 7,
        }

        /// <summary>
        /// Code 1 is not listed, so reading 1 back yields an unnamed enum value.
        /// </summary>
        public enum TypeLedControlIndicatorLed : byte
        {
            /// <summary>Indicator LED disabled</summary>
            INDLEDIndicatorLEDDisabled = 0,
            /// <summary>Indicator LED enabled</summary>
            INDLEDIndicatorLEDEnabled = 2,
            /// <summary>Indicator LED controlled by LEDEN Input</summary>
            INDLEDIndicatorLEDControlledByLEDENInput = 3,
        }

        public enum TypeLedControlMovieMode : byte
        {
            FLED1AndFLED2MovieModeDisabled = 0,
            FLED1MovieModeEnabledFLED2MovieModeDisabled = 1,
            FLED1MovieModeDisabledFLED2MovieModeEnabled = 2,
            FLED1AndFLED2MovieModeEnabled = 3,
            FLED1ControlledByLEDENInputFLED2MovieModeDisabled = 5,
            FLED2ControlledByLEDENInputFLED1MovieModeDisabled = 6,
            FLED1AndFLED2MovieModeControlledByLEDENInput = 7,
        }

        public enum TypeMaxflash1FunctionEnable : byte
        {
            /// <summary>Maxflash function disabled</summary>
            MaxflashFunctionDisabled = 0,
            /// <summary>Low battery function enabled</summary>
            LowBatteryFunctionEnabled = 1,
        }

        /// <summary>
        /// Member names give the hysteresis in mV; code 2 is reserved.
        /// </summary>
        public enum TypeMaxflash1LowBatteryHysteresis : byte
        {
            Value_100MV = 0,
            Value_200MV = 1,
            /// <summary>Reserved</summary>
            Reserved = 2,
            /// <summary>Hysteresis Disabled</summary>
            HysteresisDisabled = 3,
        }

        /// <summary>
        /// Codes 0 to 2 are not listed and read back as unnamed values. Codes 30 and 31 both stand
        /// for 3.400 V, so the second one carries a suffix to keep the names distinct.
        /// </summary>
        public enum TypeMaxflash1LowBatteryThreshold : byte
        {
            Value_2_500 = 3,
            Value_2_533 = 4,
            Value_2_566 = 5,
            Value_2_600 = 6,
            Value_2_633 = 7,
            Value_2_666 = 8,
            Value_2_700 = 9,
            Value_2_733 = 10,
            Value_2_766 = 11,
            Value_2_800 = 12,
            Value_2_833 = 13,
            Value_2_866 = 14,
            Value_2_900 = 15,
            Value_2_933 = 16,
            Value_2_966 = 17,
            Value_3_000 = 18,
            Value_3_033 = 19,
            Value_3_066 = 20,
            Value_3_100 = 21,
            Value_3_133 = 22,
            Value_3_166 = 23,
            Value_3_200 = 24,
            Value_3_233 = 25,
            Value_3_266 = 26,
            Value_3_300 = 27,
            Value_3_333 = 28,
            Value_3_366 = 29,
            Value_3_400 = 30,
            Value_3_400__1 = 31,
        }

        public enum TypeMaxflash2LowBatteryReset : byte
        {
            /// <summary>Low Battery Fower Reset Timer after Vin > 0.25V</summary>
            Value_0_25 = 0,
            /// <summary>Low Battery Fower Reset Timer after Vin > 0.50V</summary>
            Value_0_50 = 1,
        }

        /// <summary>
        /// Note the order: 0 enables the reset timer and 1 disables it.
        /// </summary>
        public enum TypeNtcControlFlashReset : byte
        {
            FlashResetTimerEnable = 0,
            FlashResetTimerDisable = 1,
        }

        public enum TypeNtcControlNtcFunction : byte
        {
            NTCFunctionDisable = 0,
            NTCFunctionEnable = 1,
        }

        public enum TypeStatus1DieTemperature : byte
        {
            DieTemperatureIsWithinSpec = 0,
            DieOverTemperatureHasOccurred = 1,
        }

        public enum TypeStatus1Fled1Status : byte
        {
            FLED1StatusOK = 0,
            FLED1StatusFaultOccurred = 1,
        }

        public enum TypeStatus1Fled2Status : byte
        {
            FLED2StatusOK = 0,
            FLED2StatusFaultOccurred = 1,
        }

        public enum TypeStatus1GsmbStatus : byte
        {
            /// <summary>GSMB event has not occurred</summary>
            GSMBEventNotOccurred = 0,
            /// <summary>GSMB event has occurred</summary>
            GSMBEventOccurred = 1,
        }

        public enum TypeStatus1IndledStatus : byte
        {
            INDLEDStatusOK = 0,
            INDLEDFaultOccurred = 1,
        }

        public enum TypeStatus1NtcStatus : byte
        {
            NTCStatusOK = 0,
            NTCStatusFaultOccurredOnNTC = 1,
        }

        public enum TypeStatus1NtcTemperature : byte
        {
            NTCTemperatureIsWithinSpec = 0,
            NTCTemperatureThresholdHasTripped = 1,
        }

        public enum TypeStatus1PokWindowStatus : byte
        {
            OutputVoltageIsWithinPOKWindow = 0,
            POKFaultHasOccurred = 1,
        }

        public enum TypeStatus2InputCurrent : byte
        {
            InputCurrentLimitNotReached = 0,
            InputCurrentLimitReached = 1,
        }

        public enum TypeStatus2MaxflashEvent : byte
        {
            /// <summary>MAXFLASH event not occurred</summary>
            MaxflashEventNotOccurred = 0,
            /// <summary>MAXFLASH event occurred</summary>
            MaxflashEventOccurred = 1,
        }

        public enum TypeTimerControlTimerMode : byte
        {
            /// <summary>One shot mode (time = WDTDUR)</summary>
            OneShotMode = 0,
            /// <summary>Maximum timer mode (WDTDUR3 modes 0, 1, 2, 3 map to modes 0, 1, 2, 3, respectively)</summary>
            MaximumTimerMode = 1,
        }

        /// <summary>
        /// Member names give the duration in seconds per the property unit: code 0 is 4 s, up to
        /// code 3 at 16 s.
        /// </summary>
        public enum TypeTimerControlWatchdogDuration : byte
        {
            Value_4 = 0,
            Value_8 = 1,
            Value_12 = 2,
            Value_16 = 3,
        }

        public enum TypeTimerControlWatchdogFunction : byte
        {
            /// <summary>Watchdog timer is disabled</summary>
            WatchdogTimerDisabled = 0,
            /// <summary>Watchdog timer is enabled</summary>
            WatchdogTimerEnabled = 1,
        }

        public enum TypeWatchdogReset : byte
        {
            /// <summary>Watchdog timer has not reached its end or is reset (ir EN = 0)</summary>
            WatchdogTimerDefault = 0,
            /// <summary>Watchdog timer has reached its end (state when WDTEN is 1 and no data transfered)</summary>
            WatchdogTimerReset = 1,
        }

        #endregion
        //----- end of public enums ------------------------------------------------------------------------------------

        //----- private variables --------------------------------------------------------------------------------------
        #region private variables

        private brabevex.I2cApi.DotNet.DorlenexMap       m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster    m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress   m_i2c_addr;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool             m_tx_auto_flush;
        private bool []          m_tx_flush_needed;

        #endregion
        //----- end of private variables -------------------------------------------------------------------------------

        //----- constructor --------------------------------------------------------------------------------------------
        #region constructor

        public Max8834(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The DORLENEX file is looked up by the fixed name max8834.dorlenex inside dorlenex_directory and
            // bound to this I2C address; __Init then needs the value groups of that file for this
            // address.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max8834.dorlenex");
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so every property set is sent to the device at once until
            // AutoFlush is set to false.
            m_tx_auto_flush = true;
            __Init();
        }

        #endregion
        //----- end of constructor -------------------------------------------------------------------------------------

        //----- public properties and functions ------------------------------------------------------------------------
        #region public properties

        #region BoostControl

        /// <summary>BOOST Enable</summary>
        public TypeBoostControlBoostEnable BoostControlBOOSTEN
        {
            set { __SetValueUInt(0, "value__boost_control_boost_en", (uint)value); }
            get { return (TypeBoostControlBoostEnable)(byte)__GetValueUInt(0, "value__boost_control_boost_en"); }
        }

        /// <summary>BOOST Mode</summary>
        public TypeBoostControlBoostMode BoostControlBOOSTMODE
        {
            set { __SetValueUInt(0, "value__boost_control_boost_mode", (uint)value); }
            get { return (TypeBoostControlBoostMode)(byte)__GetValueUInt(0, "value__boost_control_boost_mode"); }
        }

        /// <summary>BOOST Control</summary>
        /// <remarks>Unit = Volts</remarks>
        public double BoostControlBOOSTCNTL
        {
            // Register code = (volts - 3.7) / 0.1, rounded to nearest; e.g. 4.5 V gives 8. Values
            // below 3.7 V give a negative number, and its cast to uint is not range checked here.
            set { __SetValueUInt(0, "value__boost_control_boost_cntl", (uint)Math.Round((value - 3.7) / 0.1)); }
            get
            {
                double val;
                val = (double)__GetValueUInt(0, "value__boost_control_boost_cntl");
                // Code 8 reads back as 3.7 + 0.1 * 8 = 4.5 V.
                return 3.7 + (Convert.ToDouble(0.1) * val);
            }
        }

        #endregion

        #region Flash1Current

        /// <summary>FLASH1 CURRENT</summary>
        /// <remarks>Unit = mA</remarks>
        public TypeFlash12Current Flash1CurrentFLASH1
        {
            set { __SetValueUInt(1, "value__flash1_current_flash1", (uint)value); }
            get { return (TypeFlash12Current)(byte)__GetValueUInt(1, "value__flash1_current_flash1"); }
        }

        #endregion

        #region Flash2Current

        /// <summary>FLASH2 CURRENT</summary>
        /// <remarks>Unit = mA</remarks>
        public TypeFlash12Current Flash2CurrentFLASH2
        {
            set { __SetValueUInt(2, "value__flash2_current_flash2", (uint)value); }
            get { return (TypeFlash12Current)(byte)__GetValueUInt(2, "value__flash2_current_flash2"); }
        }

        #endregion

        #region MovieCurrent

        /// <summary>MOVIE1 is the movie mode current setting for FLED1</summary>
        /// <remarks>Unit = mA</remarks>
        public double MovieCurrentMOVIE1
        {
            // Code = mA / 15.625 - 1, truncated toward zero, not rounded; e.g. 62.5 mA gives 3 and
            // 70 mA gives 3.48, stored as 3. Inputs below 15.625 mA give a negative number before
            // the uint cast.
            set { __SetValueUInt(3, "value__movie_current_movie1", (uint)(value / 15.625 - 1d)); }
            get
            {
                double val;
                val = (double)__GetValueUInt(3, "value__movie_current_movie1");
                // Code 3 reads back as 15.625 * (1 + 3) = 62.5 mA, so a setting between steps
                // reads back as the step below it.
                return 15.625 * (1 + val);
            }
        }

        /// <summary>MOVIE2 is the movie mode current setting for FLED2</summary>
        /// <remarks>Unit = mA</remarks>
        public double MovieCurrentMOVIE2
        {
            // Same scale as MOVIE1: 31.25 mA gives code 1.
            set { __SetValueUInt(3, "value__movie_current_movie2", (uint)(value / 15.625 - 1d)); }
            get
            {
                double val;
                val = (double)__GetValueUInt(3, "value__movie_current_movie2");
                return 15.625 * (1 + val);
            }
        }

        #endregion

        #region IndicatorCurrent

        /// <summary>INDBLEN (indicator blink timer enable)</summary>
        public TypeIndicatorCurrentBlinkTimer IndicatorCurrentINDBLEN
        {
            set { __SetValueUInt(4, "value__indicator_current_ind_bl_en", (uint)value); }
            get { return (TypeIndicatorCurrentBlinkTimer)(byte)__GetValueUInt(4, "value__indicator_current_ind_bl_en"); }
        }

        /// <summary>INDRPEN (indicator LED Ramp Up/Down Enable)</summary>
        public TypeIndicatorCurrentRampUpdown IndicatorCurrentINDRPEN
        {
            set { __SetValueUInt(4, "value__indicator_current_ind_rp_en", (uint)value); }
            get { return (TypeIndicatorCurrentRampUpdown)(byte)__GetValueUInt(4, "value__indicator_current_ind_rp_en"); }
        }

        /// <summary>IND programs the LED parameters and the ramp current for the indicator LED</summary>
        /// <remarks>Unit = mA</remarks>
        public double IndicatorCurrentIND
        {
            // Code = (mA - 0.5) / 0.5, truncated; e.g. 2.0 mA gives 3, read back as 0.5 + 0.5 * 3
            // = 2.0 mA.
            set { __SetValueUInt(4, "value__indicator_current_ind", (uint)((value - 0.5) / 0.5)); }
            get
            {
                double val;
                val = (double)__GetValueUInt(4, "value__indicator_current_ind");
                return 0.5 + (Convert.ToDouble(0.5) * val);
            }
        }

        #endregion

        #region IndicatorControl

        /// <summary>INDOFF (indicator LED off Timer)</summary>
        /// <remarks>Unit = ms</remarks>
        public TypeIndicatorControlOffBlinkTimer IndicatorControlINDOFF
        {
            set { __SetValueUInt(5, "value__indicator_control_ind_off", (uint)value); }
            get { return (TypeIndicatorControlOffBlinkTimer)(byte)__GetValueUInt(5, "value__indicator_control_ind_off"); }
        }

        /// <summary>INDON (indicator LED on Timer)</summary>
        /// <remarks>Unit = ms</remarks>
        public TypeIndicatorControlOnBlinkTimer IndicatorControlINDON
        {
            set { __SetValueUInt(5, "value__indicator_control_ind_on", (uint)value); }
            get { return (TypeIndicatorControlOnBlinkTimer)(byte)__GetValueUInt(5, "value__indicator_control_ind_on"); }
        }

        /// <summary>INDRU (INDLED ramp up timer)</summary>
        /// <remarks>Unit = ms</remarks>
        public TypeIndicatorControlRampUpTimer IndicatorControlINDRU
        {
            set { __SetValueUInt(5, "value__indicator_control_ind_ru", (uint)value); }
            get { return (TypeIndicatorControlRampUpTimer)(byte)__GetValueUInt(5, "value__indicator_control_ind_ru"); }
        }

        /// <summary>INDRD (INDLED  ramp down timer)</summary>
        /// <remarks>Unit = ms</remarks>
        public TypeIndicatorControlRampDownTimer IndicatorControlINDRD
        {
            set { __SetValueUInt(5, "value__indicator_control_ind_rd", (uint)value); }
            get { return (TypeIndicatorControlRampDownTimer)(byte)__GetValueUInt(5, "value__indicator_control_ind_rd"); }
        }

        #endregion

        #region LEDControl

        /// <summary>INDLEDEN enables the indicator LED</summary>
        public TypeLedControlIndicatorLed LEDControlINDEN
        {
            set { __SetValueUInt(6, "value__led_control_ind_en", (uint)value); }
            get { return (TypeLedControlIndicatorLed)(byte)__GetValueUInt(6, "value__led_control_ind_en"); }
        }

        /// <summary>MOVIEEN enables Movie mode of FLED1 and FLED2</summary>
        public TypeLedControlMovieMode LEDControlMOVIEEN
        {
            set { __SetValueUInt(6, "value__led_control_movie_en", (uint)value); }
            get { return (TypeLedControlMovieMode)(byte)__GetValueUInt(6, "value__led_control_movie_en"); }
        }

        /// <summary>FLASHEN enables the Flash mode of FLED1 and FLED2</summary>
        public TypeLedControlFlashMode LEDControlFLASHEN
        {
            set { __SetValueUInt(6, "value__led_control_flash_en", (uint)value); }
            get { return (TypeLedControlFlashMode)(byte)__GetValueUInt(6, "value__led_control_flash_en"); }
        }

        #endregion

        #region TimerControl

        /// <summary>WDTEN is the watchdog timer function mode</summary>
        public TypeTimerControlWatchdogFunction TimerControlWDTEN
        {
            set { __SetValueUInt(7, "value__timer_control_wdt_en", (uint)value); }
            get { return (TypeTimerControlWatchdogFunction)(byte)__GetValueUInt(7, "value__timer_control_wdt_en"); }
        }

        /// <summary>WDTDUR sets the watchdog timer duration</summary>
        /// <remarks>Unit = sec</remarks>
        public TypeTimerControlWatchdogDuration TimerControlWDTDUR
        {
            set { __SetValueUInt(7, "value__timer_control_wdt_dur", (uint)value); }
            get { return (TypeTimerControlWatchdogDuration)(byte)__GetValueUInt(7, "value__timer_control_wdt_dur"); }
        }

        /// <summary>TMRMODE sets the mode of the watchdog timer</summary>
        public TypeTimerControlTimerMode TimerControlTMRMODE
        {
            set { __SetValueUInt(7, "value__timer_control_tmr_mode", (uint)value); }
            get { return (TypeTimerControlTimerMode)(byte)__GetValueUInt(7, "value__timer_control_tmr_mode"); }
        }

        /// <summary>TMRDUR sets the duration of a flash or a movie burst</summary>
        /// <remarks>Unit = ms</remarks>
        public double TimerControlTMRDUR
        {
            // Code = (ms - 50) / 50, truncated; e.g. 400 ms gives 7, and 420 ms also gives 7 and
            // reads back as 400 ms.
            set { __SetValueUInt(7, "value__timer_control_tmr_dur", (uint)((value - 50d) / 50d)); }
            get
            {
                double val;
                val = (double)__GetValueUInt(7, "value__timer_control_tmr_dur");
                return 50d + (Convert.ToDouble(50d) * val);
            }
        }

        #endregion

        #region NTCControl

        /// <summary>FLASHTMRCNTL resets the 1.6s timer when in flash mode (movie mode ignores this control and always resets the timer)</summary>
        public TypeNtcControlFlashReset NTCControlFLASHTMRCNTL
        {
            set { __SetValueUInt(8, "value__ntc_control_flash_tmr_cntl", (uint)value); }
            get { return (TypeNtcControlFlashReset)(byte)__GetValueUInt(8, "value__ntc_control_flash_tmr_cntl"); }
        }

        /// <summary>NTCEN enables the NTC input</summary>
        public TypeNtcControlNtcFunction NTCControlNTCEN
        {
            set { __SetValueUInt(8, "value__ntc_control_ntc_en", (uint)value); }
            get { return (TypeNtcControlNtcFunction)(byte)__GetValueUInt(8, "value__ntc_control_ntc_en"); }
        }

        /// <summary>NTC sets the NTC threshold</summary>
        /// <remarks>Unit = k-Ohm</remarks>
        public double NTCControlNTC
        {
            // Code = (kOhm - 200) / 50, truncated; e.g. 350 gives 3, read back as 200 + 50 * 3 =
            // 350.
            set { __SetValueUInt(8, "value__ntc_control_ntc", (uint)((value - 200d) / 50d)); }
            get
            {
                double val;
                val = (double)__GetValueUInt(8, "value__ntc_control_ntc");
                return 200d + (Convert.ToDouble(50d) * val);
            }
        }

        #endregion

        #region GSMBCurrent

        /// <summary>GSMBEN enables the GSM Blank Input</summary>
        public TypeGsmbCurrentGsmBlank GSMBCurrentGSMBEN
        {
            set { __SetValueUInt(9, "value__gsmb_current_gsmb_en", (uint)value); }
            get { return (TypeGsmbCurrentGsmBlank)(byte)__GetValueUInt(9, "value__gsmb_current_gsmb_en"); }
        }

        /// <summary>GSMBPOL sets the polarity of a GSM Blank Event</summary>
        public TypeGsmbCurrentGsmPolarity GSMBCurrentGSMBPOL
        {
            set { __SetValueUInt(9, "value__gsmb_current_gsmb_pol", (uint)value); }
            get { return (TypeGsmbCurrentGsmPolarity)(byte)__GetValueUInt(9, "value__gsmb_current_gsmb_pol"); }
        }

        /// <summary>ILIM sets the input current threshold ILIM (typicall regulated input current when limiter is active)</summary>
        /// <remarks>Unit = mA</remarks>
        public double GSMBCurrentILIM
        {
            // Code = (mA - 50) / 50, truncated; e.g. 500 mA gives 9, read back as 500 mA.
            set { __SetValueUInt(9, "value__gsmb_current_ilim", (uint)((value - 50d) / 50d)); }
            get
            {
                double val;
                val = (double)__GetValueUInt(9, "value__gsmb_current_ilim");
                return 50d + (Convert.ToDouble(50d) * val);
            }
        }

        /// <summary>HCTMR sets the child-safe reset timer after a GSM event</summary>
        /// <remarks>Unit = ms</remarks>
        public TypeGsmbCurrentGsmResetTimer GSMBCurrentHCTMR
        {
            set { __SetValueUInt(9, "value__gsmb_current_hc_tmr", (uint)value); }
            get { return (TypeGsmbCurrentGsmResetTimer)(byte)__GetValueUInt(9, "value__gsmb_current_hc_tmr"); }
        }

        #endregion

        #region Maxflash1

        /// <summary>Maxflash1 function enable bit</summary>
        public TypeMaxflash1FunctionEnable Maxflash1LBEN
        {
            set { __SetValueUInt(10, "value__maxflash1_lb_en", (uint)value); }
            get { return (TypeMaxflash1FunctionEnable)(byte)__GetValueUInt(10, "value__maxflash1_lb_en"); }
        }

        /// <summary>Maxflash1 low battery threshold</summary>
        /// <remarks>Unit = V</remarks>
        public TypeMaxflash1LowBatteryThreshold Maxflash1LBTH
        {
            set { __SetValueUInt(10, "value__maxflash1_lb_th", (uint)value); }
            get { return (TypeMaxflash1LowBatteryThreshold)(byte)__GetValueUInt(10, "value__maxflash1_lb_th"); }
        }

        /// <summary>Maxflash1 low battery threshold hysteresis</summary>
        public TypeMaxflash1LowBatteryHysteresis Maxflash1LBHYS
        {
            set { __SetValueUInt(10, "value__maxflash1_lb_hys", (uint)value); }
            get { return (TypeMaxflash1LowBatteryHysteresis)(byte)__GetValueUInt(10, "value__maxflash1_lb_hys"); }
        }

        #endregion

        #region Maxflash2

        /// <summary>Maxflash2 low battery reset timer</summary>
        /// <remarks>Unit = s / sec</remarks>
        public TypeMaxflash2LowBatteryReset Maxflash2LBTMR
        {
            set { __SetValueUInt(11, "value__maxflash2_lb_tmr", (uint)value); }
            get { return (TypeMaxflash2LowBatteryReset)(byte)__GetValueUInt(11, "value__maxflash2_lb_tmr"); }
        }

        #endregion

        #region WatchdogReset

        /// <summary>Watchdog Timer End State</summary>
        public TypeWatchdogReset WatchdogResetWDTRST
        {
            set { __SetValueUInt(12, "value__watchdog_reset_wdt_rst", (uint)value); }
            get { return (TypeWatchdogReset)(byte)__GetValueUInt(12, "value__watchdog_reset_wdt_rst"); }
        }

        #endregion

        #region Status1

        /// <summary>NTC fault</summary>
        public TypeStatus1NtcStatus Status1NTCFLT
        {
            get { return (TypeStatus1NtcStatus)(byte)__GetValueUInt(13, "value__status1_ntc_flt"); }
        }

        /// <summary>GSMB event</summary>
        public TypeStatus1GsmbStatus Status1GSMB
        {
            get { return (TypeStatus1GsmbStatus)(byte)__GetValueUInt(13, "value__status1_gsmb"); }
        }

        /// <summary>POK window status</summary>
        public TypeStatus1PokWindowStatus Status1POKFLT
        {
            get { return (TypeStatus1PokWindowStatus)(byte)__GetValueUInt(13, "value__status1_pok_flt"); }
        }

        /// <summary>Die temperature status</summary>
        public TypeStatus1DieTemperature Status1OVERTEMP
        {
            get { return (TypeStatus1DieTemperature)(byte)__GetValueUInt(13, "value__status1_over_temp"); }
        }

        /// <summary>NTC temperature status</summary>
        public TypeStatus1NtcTemperature Status1NTCOVT
        {
            get { return (TypeStatus1NtcTemperature)(byte)__GetValueUInt(13, "value__status1_ntc_ovt"); }
        }

        /// <summary>Indicator LED status</summary>
        public TypeStatus1IndledStatus Status1INDLEDFLT
        {
            get { return (TypeStatus1IndledStatus)(byte)__GetValueUInt(13, "value__status1_indled_flt"); }
        }

        /// <summary>FLED2 status</summary>
        public TypeStatus1Fled2Status Status1FLED2FLT
        {
            get { return (TypeStatus1Fled2Status)(byte)__GetValueUInt(13, "value__status1_fled2_flt"); }
        }

        /// <summary>FLED1 status</summary>
        public TypeStatus1Fled1Status Status1FLED1FLT
        {
            get { return (TypeStatus1Fled1Status)(byte)__GetValueUInt(13, "value__status1_fled1_flt"); }
        }

        #endregion

        #region Status2

        /// <summary>Maxflash event occurence status</summary>
        public TypeStatus2MaxflashEvent Status2MAXFLASHSTAT
        {
            get { return (TypeStatus2MaxflashEvent)(byte)__GetValueUInt(14, "value__status2_maxflash_stat"); }
        }

        /// <summary>GSMB event occurence status</summary>
        public TypeStatus2InputCurrent Status2GSMBILIM
        {
            get { return (TypeStatus2InputCurrent)(byte)__GetValueUInt(14, "value__status2_gsmb_ilim"); }
        }

        #endregion

        #region ChipID1

        /// <summary>DIETYPE is an 8-bit value, OFh for the MAX8834</summary>
        public byte ChipID1DIETYPE
        {
            // Reads register 15 over the bus on every call.
            get { return (byte)__GetValueUInt(15, "value__chip_id1_die_type"); }
        }

        #endregion

        #region ChipID2

        /// <summary>DASH is a 4-bit fied for the device number assigned, A for MAX8834</summary>
        public byte ChipID2DASH
        {
            get { return (byte)__GetValueUInt(16, "value__chip_id2_dash"); }
        }

        /// <summary>MASKREV is a 4-bit field for the device number</summary>
        public byte ChipID2MASKREV
        {
            // Shares register 16 with DASH; each getter does its own read.
            get { return (byte)__GetValueUInt(16, "value__chip_id2_mask_rev"); }
        }

        #endregion

        #endregion
        //----- end of public properties -------------------------------------------------------------------------------

        //----- private functions --------------------------------------------------------------------------------------
        #region private functions

        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx;
            vg_idx = value_groups.FindIndexById(id);
            // A missing id means the loaded DORLENEX file does not describe the registers this class
            // expects, so construction fails rather than leaving a null message that would throw
            // later on first access.
            if (vg_idx == -1)
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            if (process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            }
        }

        /// <summary>
        /// Builds one transmit and one receive message per register index 0..16; the property
        /// accessors address registers by these same indices, so the numbering here and in the
        /// accessors must stay in step. All three arrays are sized 17 to match.
        /// </summary>
        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups;

            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[17];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[17];
            m_tx_flush_needed = new bool[17];
            __InitMsgs(value_groups, 0, "value__boost_control_boost_en", false);
            __InitMsgs(value_groups, 1, "value__flash1_current_flash1", false);
            __InitMsgs(value_groups, 2, "value__flash2_current_flash2", false);
            __InitMsgs(value_groups, 3, "value__movie_current_movie1", false);
            __InitMsgs(value_groups, 4, "value__indicator_current_ind_bl_en", false);
            __InitMsgs(value_groups, 5, "value__indicator_control_ind_off", false);
            __InitMsgs(value_groups, 6, "value__led_control_ind_en", false);
            __InitMsgs(value_groups, 7, "value__timer_control_wdt_en", false);
            __InitMsgs(value_groups, 8, "value__ntc_control_flash_tmr_cntl", false);
            __InitMsgs(value_groups, 9, "value__gsmb_current_gsmb_en", false);
            __InitMsgs(value_groups, 10, "value__maxflash1_lb_en", false);
            __InitMsgs(value_groups, 11, "value__maxflash2_lb_tmr", false);
            __InitMsgs(value_groups, 12, "value__watchdog_reset_wdt_rst", false);
            __InitMsgs(value_groups, 13, "value__status1_ntc_flt", false);
            __InitMsgs(value_groups, 14, "value__status2_maxflash_stat", false);
            __InitMsgs(value_groups, 15, "value__chip_id1_die_type", false);
            __InitMsgs(value_groups, 16, "value__chip_id2_dash", false);

            // Every transmit message starts from the DORLENEX default data, so a setter that changes
            // one field of a shared register sends the other fields of that register at their
            // defaults, not as read from the device, until they are set too.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// With auto flush off, the write is only marked pending; repeated writes to the same
        /// register collapse into one transfer at Flush, carrying the latest value of every field
        /// in that message.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Every getter does a fresh bus transfer, so reading several fields of one register reads
        /// the device once per field. Reads use the receive message, which holds nothing from
        /// pending unflushed writes, so a get after a held-back set returns the device value, not
        /// the pending one.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writing a field only updates the cached transmit message for that register. Several
        /// properties share one index (for example MOVIE1 and MOVIE2 both use 3), so they share one
        /// message and one pending flag, and a single transfer carries all of that register's
        /// fields.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion
        //----- end of private functions -------------------------------------------------------------------------------

        //----- properties and functions for manual TX handling --------------------------------------------------------
        #region properties and functions for manual TX handling

        /// <summary>Flush all data.</summary>
        public void Flush()
        {
            // Transfers only the registers marked pending, in ascending index order, clearing each
            // flag after its transfer. If a transfer throws, that flag and all later ones stay
            // set, so a later Flush retries them.
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>Enable or disable automatic flushing.</summary>
        public bool AutoFlush
        {
            // Turning auto flush back on sends all held-back writes at once, so no pending write
            // is left behind. Turning it off sends nothing.
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    Flush();
            }
            get
            {
                return m_tx_auto_flush;
            }
        }

        #endregion
        //----- end of properties and functions for manual TX handling -------------------------------------------------

    }
}

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7118
    {
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        private bool[] m_tx_flush_needed;

        //==============================================================================
        // Constructor/Destructor
        //==============================================================================

        public Saa7118(
            Board board, 
            I2cAddress i2c_addr, 
            string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "saa7118.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            __Init();
        }

        //==============================================================================
        // Allocate Registers
        //==============================================================================

        // Identifier: Cv0
        // ID Number: 0
        // Description: Chip Version
        // Read/Write Status: RO
        // Physical Address: Cv0
        public byte ChipVersion { get { return (byte)(__GetValueUInt(0 , "value__cv0")); }}


        // Identifier: IncrementDelay
        // ID Number: 0
        // Description: Increment Delay
        // Read/Write Status: RW
        // Physical Address: HorizontalIncrementDelay
        public TYPIDHORIZONTALINCREMENTDELAY0 IncrementDelay { get { return (TYPIDHORIZONTALINCREMENTDELAY0)(__GetValueUInt(1 , "value__increment_delay")); } set { __SetValueUInt(1, "value__increment_delay", (byte)value); } }


        // Identifier: UpdateHysteresisFor9BitGain
        // ID Number: 1
        // Description: Update Hysteresis for 9 Bit Gain
        // Read/Write Status: RW
        // Physical Address: HorizontalIncrementDelay
        public TYPIDHORIZONTALINCREMENTDELAY1 UpdateHysteresisFor9BitGain { get { return (TYPIDHORIZONTALINCREMENTDELAY1)(__GetValueUInt(1 , "value__update_hysteresis_for_9_bit_gain")); } set { __SetValueUInt(1, "value__update_hysteresis_for_9_bit_gain", (byte)value); } }


        // Identifier: WhitePeakControlOff
        // ID Number: 2
        // Description: White Peak Control Off
        // Read/Write Status: RW
        // Physical Address: HorizontalIncrementDelay
        public TYPIDHORIZONTALINCREMENTDELAY2 WhitePeakControlOff { get { return (TYPIDHORIZONTALINCREMENTDELAY2)(__GetValueUInt(1 , "value__white_peak_control_off")); } set { __SetValueUInt(1, "value__white_peak_control_off", (byte)value); } }


        // Identifier: ModeSelection
        // ID Number: 0
        // Description: Mode Selection
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl1
        public TYPIDANALOGINPUTCONTROL10 ModeSelection { get { return (TYPIDANALOGINPUTCONTROL10)(__GetValueUInt(2 , "value__mode_selection")); } set { __SetValueUInt(2, "value__mode_selection", (byte)value); } }


        // Identifier: AnalogFunctionSelect
        // ID Number: 1
        // Description: Analog Function Select
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl1
        public TYPIDANALOGINPUTCONTROL11 AnalogFunctionSelect { get { return (TYPIDANALOGINPUTCONTROL11)(__GetValueUInt(2 , "value__analog_function_select")); } set { __SetValueUInt(2, "value__analog_function_select", (byte)value); } }


        // Identifier: GainControlFix
        // ID Number: 0
        // Description: Gain Control Fix
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl2
        public TYPIDANALOGINPUTCONTROL20 GainControlFix { get { return (TYPIDANALOGINPUTCONTROL20)(__GetValueUInt(3 , "value__gain_control_fix")); } set { __SetValueUInt(3, "value__gain_control_fix", (byte)value); } }


        // Identifier: AutomaticGainControlIntegration
        // ID Number: 1
        // Description: Automatic Gain Control Integration
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl2
        public TYPIDANALOGINPUTCONTROL21 AutomaticGainControlIntegration { get { return (TYPIDANALOGINPUTCONTROL21)(__GetValueUInt(3 , "value__automatic_gain_control_integration")); } set { __SetValueUInt(3, "value__automatic_gain_control_integration", (byte)value); } }


        // Identifier: ColourPeakOff
        // ID Number: 2
        // Description: Colour Peak Off
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl2
        public TYPIDANALOGINPUTCONTROL22 ColourPeakOff { get { return (TYPIDANALOGINPUTCONTROL22)(__GetValueUInt(3 , "value__colour_peak_off")); } set { __SetValueUInt(3, "value__colour_peak_off", (byte)value); } }


        // Identifier: AGCHoldDuringVerticalBlankingPeriod
        // ID Number: 3
        // Description: AGC Hold During Vertical Blanking Period
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl2
        public TYPIDANALOGINPUTCONTROL23 AGCHoldDuringVerticalBlankingPeriod { get { return (TYPIDANALOGINPUTCONTROL23)(__GetValueUInt(3 , "value__agc_hold_during_vertical_blanking_period")); } set { __SetValueUInt(3, "value__agc_hold_during_vertical_blanking_period", (byte)value); } }


        // Identifier: HLNotReferenceSelect
        // ID Number: 4
        // Description: HL Not Reference Select
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl2
        public TYPIDANALOGINPUTCONTROL24 HLNotReferenceSelect { get { return (TYPIDANALOGINPUTCONTROL24)(__GetValueUInt(3 , "value__hl_not_reference_select")); } set { __SetValueUInt(3, "value__hl_not_reference_select", (byte)value); } }


        // Identifier: AnalogInputControl3
        // ID Number: 0
        // Description: Analog Input Control 3
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl3
        public ushort AnalogInputControl3 { get { return (ushort)(__GetValueUInt(3 , "value__analog_input_control_3")); } set { __SetValueUInt(3, "value__analog_input_control_3", value); } }


        // Identifier: AnalogInputControl4
        // ID Number: 0
        // Description: Analog Input Control 4
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl4
        public ushort AnalogInputControl4 { get { return (ushort)(__GetValueUInt(3 , "value__analog_input_control_4")); } set { __SetValueUInt(3, "value__analog_input_control_4", value); } }


        // Identifier: HorizontalSyncStartDelayTimeStepSize8LLC
        // ID Number: 0
        // Description: Horizontal Sync Start Delay Time Step Size 8 LLC
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl5
        public sbyte HorizontalSyncStartDelayTimeStepSize8LLC { get { return (sbyte)(__GetValueInt(4 , "value__horizontal_sync_start__delay_time__step_size_8_llc_")); } set { __SetValueInt(4, "value__horizontal_sync_start__delay_time__step_size_8_llc_", value); } }


        // Identifier: HorizontalSyncStopDelayTimeStepSize8LLC
        // ID Number: 0
        // Description: Horizontal Sync Stop Delay Time Step Size 8 LLC
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl6
        public sbyte HorizontalSyncStopDelayTimeStepSize8LLC { get { return (sbyte)(__GetValueInt(5 , "value__horizontal_sync_stop__delay_time__step_size_8_llc_")); } set { __SetValueInt(5, "value__horizontal_sync_stop__delay_time__step_size_8_llc_", value); } }


        // Identifier: VerticalNoiseReduction
        // ID Number: 0
        // Description: Vertical Noise Reduction
        // Read/Write Status: RW
        // Physical Address: SyncControl
        public TYPIDSYNCCONTROL0 VerticalNoiseReduction { get { return (TYPIDSYNCCONTROL0)(__GetValueUInt(6 , "value__vertical_noise_reduction")); } set { __SetValueUInt(6, "value__vertical_noise_reduction", (byte)value); } }


        // Identifier: HorizontalPLL
        // ID Number: 1
        // Description: Horizontal PLL
        // Read/Write Status: RW
        // Physical Address: SyncControl
        public TYPIDSYNCCONTROL1 HorizontalPLL { get { return (TYPIDSYNCCONTROL1)(__GetValueUInt(6 , "value__horizontal_pll")); } set { __SetValueUInt(6, "value__horizontal_pll", (byte)value); } }


        // Identifier: HorizontalTimeConstantSelection
        // ID Number: 2
        // Description: Horizontal Time Constant Selection
        // Read/Write Status: RW
        // Physical Address: SyncControl
        public TYPIDSYNCCONTROL2 HorizontalTimeConstantSelection { get { return (TYPIDSYNCCONTROL2)(__GetValueUInt(6 , "value__horizontal_time_constant_selection")); } set { __SetValueUInt(6, "value__horizontal_time_constant_selection", (byte)value); } }


        // Identifier: ForcedODDEVENToggle
        // ID Number: 3
        // Description: Forced ODD/EVEN Toggle
        // Read/Write Status: RW
        // Physical Address: SyncControl
        public TYPIDSYNCCONTROL3 ForcedODDEVENToggle { get { return (TYPIDSYNCCONTROL3)(__GetValueUInt(6 , "value__forced_odd_even_toggle")); } set { __SetValueUInt(6, "value__forced_odd_even_toggle", (byte)value); } }


        // Identifier: FieldSelection
        // ID Number: 4
        // Description: Field Selection 
        // Read/Write Status: RW
        // Physical Address: SyncControl
        public TYPIDSYNCCONTROL4 FieldSelection { get { return (TYPIDSYNCCONTROL4)(__GetValueUInt(6 , "value__field_selection")); } set { __SetValueUInt(6, "value__field_selection", (byte)value); } }


        // Identifier: AutomaticFieldDetection
        // ID Number: 5
        // Description: Automatic Field Detection 
        // Read/Write Status: RW
        // Physical Address: SyncControl
        public TYPIDSYNCCONTROL5 AutomaticFieldDetection { get { return (TYPIDSYNCCONTROL5)(__GetValueUInt(6 , "value__automatic_field_detection")); } set { __SetValueUInt(6, "value__automatic_field_detection", (byte)value); } }


        // Identifier: SharpnessControl
        // ID Number: 0
        // Description: Sharpness Control
        // Read/Write Status: RW
        // Physical Address: LuminanceControl
        public TYPIDLUMINANCECONTROL0 SharpnessControl { get { return (TYPIDLUMINANCECONTROL0)(__GetValueUInt(7 , "value__sharpness_control")); } set { __SetValueUInt(7, "value__sharpness_control", (byte)value); } }


        // Identifier: RemodulationBandwidthForLuminance
        // ID Number: 1
        // Description: Remodulation Bandwidth for Luminance
        // Read/Write Status: RW
        // Physical Address: LuminanceControl
        public TYPIDLUMINANCECONTROL1 RemodulationBandwidthForLuminance { get { return (TYPIDLUMINANCECONTROL1)(__GetValueUInt(7 , "value__remodulation_bandwidth_for_luminance")); } set { __SetValueUInt(7, "value__remodulation_bandwidth_for_luminance", (byte)value); } }


        // Identifier: ProcessingDelayInNonCombFilterMode
        // ID Number: 2
        // Description: Processing Delay in NON Comb Filter Mode
        // Read/Write Status: RW
        // Physical Address: LuminanceControl
        public TYPIDLUMINANCECONTROL2 ProcessingDelayInNonCombFilterMode { get { return (TYPIDLUMINANCECONTROL2)(__GetValueUInt(7 , "value__processing_delay_in_non_comb_filter_mode")); } set { __SetValueUInt(7, "value__processing_delay_in_non_comb_filter_mode", (byte)value); } }


        // Identifier: AdaptiveLuminanceCombFilter
        // ID Number: 3
        // Description: Adaptive Luminance Comb Filter
        // Read/Write Status: RW
        // Physical Address: LuminanceControl
        public TYPIDLUMINANCECONTROL3 AdaptiveLuminanceCombFilter { get { return (TYPIDLUMINANCECONTROL3)(__GetValueUInt(7 , "value__adaptive_luminance_comb_filter")); } set { __SetValueUInt(7, "value__adaptive_luminance_comb_filter", (byte)value); } }


        // Identifier: ChrominanceTrapCombFilterBypass
        // ID Number: 4
        // Description: Chrominance Trap / Comb Filter Bypass
        // Read/Write Status: RW
        // Physical Address: LuminanceControl
        public TYPIDLUMINANCECONTROL4 ChrominanceTrapCombFilterBypass { get { return (TYPIDLUMINANCECONTROL4)(__GetValueUInt(7 , "value__chrominance_trap_comb_filter_bypass")); } set { __SetValueUInt(7, "value__chrominance_trap_comb_filter_bypass", (byte)value); } }


        // Identifier: LuminanceBrightnessControlDecoderPart
        // ID Number: 0
        // Description: Luminance Brightness Control Decoder Part
        // Read/Write Status: RW
        // Physical Address: LuminanceBrightnessControl
        public TYPIDLUMINANCEBRIGHTNLDECODERPART0 LuminanceBrightnessControlDecoderPart { get { return (TYPIDLUMINANCEBRIGHTNLDECODERPART0)(__GetValueUInt(8 , "value__luminance_brightness_control__decoder_part")); } set { __SetValueUInt(8, "value__luminance_brightness_control__decoder_part", (byte)value); } }


        // Identifier: LuminanceContrastControlDecoderPartNegInverse
        // ID Number: 0
        // Description: Luminance Contrast Control Decoder Part (i.e. Neg - Inverse)
        // Read/Write Status: RW
        // Physical Address: LuminanceContrastControl
        public TYPIDLUMINANCECONTRASLDECODERPART0 LuminanceContrastControlDecoderPartNegInverse { get { return (TYPIDLUMINANCECONTRASLDECODERPART0)(__GetValueInt(9 , "value__luminance_contrast_control__decoder_part__neg_inverse_")); } set { __SetValueInt(9, "value__luminance_contrast_control__decoder_part__neg_inverse_", (sbyte)value); } }


        // Identifier: ChrominanceSaturationControl
        // ID Number: 0
        // Description: Chrominance Saturation Control
        // Read/Write Status: RW
        // Physical Address: LuminanceContrastControl
        public TYPIDLUMINANCECONTRASLDECODERPART0 ChrominanceSaturationControl { get { return (TYPIDLUMINANCECONTRASLDECODERPART0)(__GetValueInt(10 , "value__chrominance_saturation_control")); } set { __SetValueInt(10, "value__chrominance_saturation_control", (sbyte)value); } }


        // Identifier: ChrominanceHueControl
        // ID Number: 0
        // Description: Chrominance Hue Control
        // Read/Write Status: RW
        // Physical Address: ChrominanceHueControl
        public double ChrominanceHueControl { get { return (__GetValueInt(11 , "value__chrominance_hue_control"))/0.7111111111; } set { __SetValueInt(11, "value__chrominance_hue_control", (int)(value*0.7111111111)); } }


        // Identifier: AdaptiveChrominanceCombFilter
        // ID Number: 0
        // Description: Adaptive Chrominance Comb Filter
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl1
        public TYPIDCHROMINANCECONTROL10 AdaptiveChrominanceCombFilter { get { return (TYPIDCHROMINANCECONTROL10)(__GetValueUInt(12 , "value__adaptive_chrominance_comb_filter")); } set { __SetValueUInt(12, "value__adaptive_chrominance_comb_filter", (byte)value); } }


        // Identifier: FastColourTimeConstant
        // ID Number: 1
        // Description: Fast Colour Time Constant
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl1
        public TYPIDCHROMINANCECONTROL11 FastColourTimeConstant { get { return (TYPIDCHROMINANCECONTROL11)(__GetValueUInt(12 , "value__fast_colour_time_constant")); } set { __SetValueUInt(12, "value__fast_colour_time_constant", (byte)value); } }


        // Identifier: DisableChrominanceVerticalFilterAndPALPhaseErrorCorrection
        // ID Number: 2
        // Description: Disable Chrominance Vertical Filter and PAL Phase Error Correction
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl1
        public TYPIDCHROMINANCECONTROL12 DisableChrominanceVerticalFilterAndPALPhaseErrorCorrection { get { return (TYPIDCHROMINANCECONTROL12)(__GetValueUInt(12 , "value__disable_chrominance_vertical_filter_and_pal_phase_error_correction")); } set { __SetValueUInt(12, "value__disable_chrominance_vertical_filter_and_pal_phase_error_correction", (byte)value); } }


        // Identifier: ColourStandardSelectionInAUTOMode
        // ID Number: 3
        // Description: Colour Standard Selection in AUTO Mode 
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl1
        public TYPIDCHROMINANCECONTROL13 ColourStandardSelectionInAUTOMode { get { return (TYPIDCHROMINANCECONTROL13)(__GetValueUInt(12 , "value__colour_standard_selection_in_auto_mode")); } set { __SetValueUInt(12, "value__colour_standard_selection_in_auto_mode", (byte)value); } }


        // Identifier: ClearDTO
        // ID Number: 4
        // Description: Clear DTO
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl1
        public TYPIDCHROMINANCECONTROL14 ClearDTO { get { return (TYPIDCHROMINANCECONTROL14)(__GetValueUInt(12 , "value__clear_dto")); } set { __SetValueUInt(12, "value__clear_dto", (byte)value); } }


        // Identifier: AutomaticChrominanceStandardDetectionControl
        // ID Number: 10
        // Description: Automatic Chrominance Standard Detection Control 
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl1
        public TYPIDCHROMINANCECONTROL101 AutomaticChrominanceStandardDetectionControl { get { return (TYPIDCHROMINANCECONTROL101)(__GetValueUInt(12 , "value__automatic_chrominance_standard_detection_control")); } set { __SetValueUInt(12, "value__automatic_chrominance_standard_detection_control", (byte)value); } }


        // Identifier: ADCSampleClockPhaseDelay
        // ID Number: 0
        // Description: ADC Sample Clock Phase Delay
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl0
        public byte ADCSampleClockPhaseDelay { get { return (byte)(__GetValueUInt(12 , "value__adc_sample_clock_phase_delay")); } set { __SetValueUInt(12, "value__adc_sample_clock_phase_delay", value); } }


        // Identifier: XTOUTOutputEnable
        // ID Number: 3
        // Description: XTOUT Output Enable
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl0
        public TYPIDANALOGADCAUTOCIBILITYCONTROL1 XTOUTOutputEnable { get { return (TYPIDANALOGADCAUTOCIBILITYCONTROL1)(__GetValueUInt(12 , "value__xtout_output_enable")); } set { __SetValueUInt(12, "value__xtout_output_enable", (byte)value); } }


        // Identifier: UpdateTimeIntervalForAGCValue
        // ID Number: 4
        // Description: Update Time Interval for AGC Value
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl0
        public TYPIDANALOGADCAUTOCIBILITYCONTROL2 UpdateTimeIntervalForAGCValue { get { return (TYPIDANALOGADCAUTOCIBILITYCONTROL2)(__GetValueUInt(12 , "value__update_time_interval_for_agc_value")); } set { __SetValueUInt(12, "value__update_time_interval_for_agc_value", (byte)value); } }


        // Identifier: CompatibilityBitForSAA7199
        // ID Number: 5
        // Description: Compatibility Bit for SAA7199
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl0
        public TYPIDANALOGADCAUTOCIBILITYCONTROL3 CompatibilityBitForSAA7199 { get { return (TYPIDANALOGADCAUTOCIBILITYCONTROL3)(__GetValueUInt(12 , "value__compatibility_bit_for_saa7199")); } set { __SetValueUInt(12, "value__compatibility_bit_for_saa7199", (byte)value); } }


        // Identifier: AnalogTestSelect
        // ID Number: 0
        // Description: Analog Test Select
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl1
        public TYPIDANALOGADCAUTOCIBILITYCONTROL0 AnalogTestSelect { get { return (TYPIDANALOGADCAUTOCIBILITYCONTROL0)(__GetValueUInt(12 , "value__analog_test_select")); } set { __SetValueUInt(12, "value__analog_test_select", (byte)value); } }


        // Identifier: EnableExternalSourceSwitchIndicatorInputEXMCLR
        // ID Number: 7
        // Description: Enable external source switch indicator input (EXMCLR)
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl1
        public IDEnableDisable EnableExternalSourceSwitchIndicatorInputEXMCLR { get { return (IDEnableDisable)(__GetValueUInt(12 , "value__enable_external_source_switch_indicator_input_exmclr")); } set { __SetValueUInt(12, "value__enable_external_source_switch_indicator_input_exmclr", (byte)value); } }


        // Identifier: ClampingReferenceSelectionForAllADCs
        // ID Number: 0
        // Description: Clamping Reference Selection For All ADCs 
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl2
        public TYPIDANALOGINPUTCONTROL51 ClampingReferenceSelectionForAllADCs { get { return (TYPIDANALOGINPUTCONTROL51)(__GetValueUInt(12 , "value__clamping_reference_selection_for_all_adcs")); } set { __SetValueUInt(12, "value__clamping_reference_selection_for_all_adcs", (byte)value); } }


        // Identifier: ADCClockSelector
        // ID Number: 1
        // Description: ADC Clock Selector
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl2
        public TYPIDANALOGINPUTCONTROL52 ADCClockSelector { get { return (TYPIDANALOGINPUTCONTROL52)(__GetValueUInt(12 , "value__adc_clock_selector")); } set { __SetValueUInt(12, "value__adc_clock_selector", (byte)value); } }


        // Identifier: ADPortOutputEnable
        // ID Number: 2
        // Description: AD-Port Output Enable
        // Read/Write Status: RW
        // Physical Address: AnalogADCAutocibilityControl2
        public TYPIDANALOGINPUTCONTROL53 ADPortOutputEnable { get { return (TYPIDANALOGINPUTCONTROL53)(__GetValueUInt(12 , "value__ad_port_output_enable")); } set { __SetValueUInt(12, "value__ad_port_output_enable", (byte)value); } }


        // Identifier: AnalogInputControl6
        // ID Number: 0
        // Description: Analog Input Control 6
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl6
        public ushort AnalogInputControl6 { get { return (ushort)(__GetValueUInt(12 , "value__analog_input_control_6")); } set { __SetValueUInt(12, "value__analog_input_control_6", value); } }


        // Identifier: AnalogInputControl7
        // ID Number: 0
        // Description: Analog Input Control 7
        // Read/Write Status: RW
        // Physical Address: AnalogInputControl7
        public ushort AnalogInputControl7 { get { return (ushort)(__GetValueUInt(12 , "value__analog_input_control_7")); } set { __SetValueUInt(12, "value__analog_input_control_7", value); } }


        // Identifier: ChrominanceGainValue
        // ID Number: 0
        // Description: Chrominance Gain Value
        // Read/Write Status: RW
        // Physical Address: Chrominance_Gain_Control0
        public TYPIDCHROMINANCEGAINCONTROL0 ChrominanceGainValue { get { return (TYPIDCHROMINANCEGAINCONTROL0)(__GetValueUInt(13 , "value__chrominance_gain_value")); } set { __SetValueUInt(13, "value__chrominance_gain_value", (byte)value); } }


        // Identifier: AutomaticChrominanceGainControl
        // ID Number: 1
        // Description: Automatic Chrominance Gain Control
        // Read/Write Status: RW
        // Physical Address: Chrominance_Gain_Control0
        public TYPIDCHROMINANCEGAINCONTROL1 AutomaticChrominanceGainControl { get { return (TYPIDCHROMINANCEGAINCONTROL1)(__GetValueUInt(13 , "value__automatic_chrominance_gain_control")); } set { __SetValueUInt(13, "value__automatic_chrominance_gain_control", (byte)value); } }


        // Identifier: CombinedLuminanceChrominanceBandwidthAdjustment
        // ID Number: 0
        // Description: Combined luminance chrominance bandwidth adjustment
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl2
        public TYPIDCHROMINANCECONTROL20 CombinedLuminanceChrominanceBandwidthAdjustment { get { return (TYPIDCHROMINANCECONTROL20)(__GetValueUInt(14 , "value__combined_luminance_chrominance_bandwidth_adjustment")); } set { __SetValueUInt(14, "value__combined_luminance_chrominance_bandwidth_adjustment", (byte)value); } }


        // Identifier: ChrominanceBandwidth
        // ID Number: 1
        // Description: Chrominance bandwidth
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl2
        public TYPIDCHROMINANCECONTROL21 ChrominanceBandwidth { get { return (TYPIDCHROMINANCECONTROL21)(__GetValueUInt(14 , "value__chrominance_bandwidth")); } set { __SetValueUInt(14, "value__chrominance_bandwidth", (byte)value); } }


        // Identifier: FineOffsetAdjustmentRYComponent
        // ID Number: 2
        // Description: Fine offset adjustment R - Y component 
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl2
        public TYPIDCHROMINANCECONTROL22 FineOffsetAdjustmentRYComponent { get { return (TYPIDCHROMINANCECONTROL22)(__GetValueUInt(14 , "value__fine_offset_adjustment_r___y_component")); } set { __SetValueUInt(14, "value__fine_offset_adjustment_r___y_component", (byte)value); } }


        // Identifier: FineOffsetAdjustmentBYComponent
        // ID Number: 2
        // Description: Fine offset adjustment B - Y component 
        // Read/Write Status: RW
        // Physical Address: ChrominanceControl2
        public TYPIDCHROMINANCECONTROL22 FineOffsetAdjustmentBYComponent { get { return (TYPIDCHROMINANCECONTROL22)(__GetValueUInt(14 , "value__fine_offset_adjustment_b___y_component")); } set { __SetValueUInt(14, "value__fine_offset_adjustment_b___y_component", (byte)value); } }


        // Identifier: LuminanceDelayCompensation
        // ID Number: 0
        // Description: Luminance delay compensation
        // Read/Write Status: RW
        // Physical Address: ModeDelayControl0
        public sbyte LuminanceDelayCompensation { get { return (sbyte)(__GetValueInt(15 , "value__luminance_delay_compensation")); } set { __SetValueInt(15, "value__luminance_delay_compensation", value); } }


        // Identifier: PolarityOfRTS0OutputSignal
        // ID Number: 1
        // Description: Polarity of RTS0 output signal
        // Read/Write Status: RW
        // Physical Address: ModeDelayControl0
        public TYPIDMODEDELAYCONTROL1 PolarityOfRTS0OutputSignal { get { return (TYPIDMODEDELAYCONTROL1)(__GetValueUInt(15 , "value__polarity_of_rts0_output_signal")); } set { __SetValueUInt(15, "value__polarity_of_rts0_output_signal", (byte)value); } }


        // Identifier: FinePositionOfHS
        // ID Number: 0
        // Description: Fine position of HS
        // Read/Write Status: RW
        // Physical Address: ModeDelayControl1
        public byte FinePositionOfHS { get { return (byte)(__GetValueUInt(15 , "value__fine_position_of_hs")); } set { __SetValueUInt(15, "value__fine_position_of_hs", value); } }


        // Identifier: PolarityOfRTS1OutputSignal
        // ID Number: 1
        // Description: Polarity of RTS1 output signal
        // Read/Write Status: RW
        // Physical Address: ModeDelayControl1
        public TYPIDMODEDELAYCONTROL1 PolarityOfRTS1OutputSignal { get { return (TYPIDMODEDELAYCONTROL1)(__GetValueUInt(15 , "value__polarity_of_rts1_output_signal")); } set { __SetValueUInt(15, "value__polarity_of_rts1_output_signal", (byte)value); } }


        // Identifier: ColourOn
        // ID Number: 4
        // Description: Colour ON / OFF 
        // Read/Write Status: RW
        // Physical Address: ModeDelayControl1
        public TYPIDMODEDELAYCONTROL4 ColourOn { get { return (TYPIDMODEDELAYCONTROL4)(__GetValueUInt(15 , "value__colour_on")); } set { __SetValueUInt(15, "value__colour_on", (byte)value); } }


        // Identifier: RTSignalControlRTS0Output
        // ID Number: 0
        // Description: RT Signal Control RTS0 Output
        // Read/Write Status: RW
        // Physical Address: RTSignalControl
        public TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0 RTSignalControlRTS0Output { get { return (TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0)(__GetValueUInt(16 , "value__rt_signal_control__rts0_output")); } set { __SetValueUInt(16, "value__rt_signal_control__rts0_output", (byte)value); } }


        // Identifier: RTSignalControlRTS1Output
        // ID Number: 0
        // Description: RT Signal Control RTS1 Output
        // Read/Write Status: RW
        // Physical Address: RTSignalControl
        public TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0 RTSignalControlRTS1Output { get { return (TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0)(__GetValueUInt(16 , "value__rt_signal_control__rts1_output")); } set { __SetValueUInt(16, "value__rt_signal_control__rts1_output", (byte)value); } }


        // Identifier: XPD7ToXPD0
        // ID Number: 0
        // Description: XPD7 to XPD0
        // Read/Write Status: RW
        // Physical Address: RTXPortOutputControl
        public TYPIDRTXPORTOUTPUTCONTROL0 XPD7ToXPD0 { get { return (TYPIDRTXPORTOUTPUTCONTROL0)(__GetValueUInt(17 , "value__xpd7_to_xpd0")); } set { __SetValueUInt(17, "value__xpd7_to_xpd0", (byte)value); } }


        // Identifier: HorizontalLockIndicatorSelection
        // ID Number: 1
        // Description: Horizontal Lock Indicator Selection
        // Read/Write Status: RW
        // Physical Address: RTXPortOutputControl
        public TYPIDRTXPORTOUTPUTCONTROL1 HorizontalLockIndicatorSelection { get { return (TYPIDRTXPORTOUTPUTCONTROL1)(__GetValueUInt(17 , "value__horizontal_lock_indicator_selection")); } set { __SetValueUInt(17, "value__horizontal_lock_indicator_selection", (byte)value); } }


        // Identifier: XPortXRVOutputSelection
        // ID Number: 2
        // Description: X-Port XRV Output Selection 
        // Read/Write Status: RW
        // Physical Address: RTXPortOutputControl
        public TYPIDRTXPORTOUTPUTCONTROL2 XPortXRVOutputSelection { get { return (TYPIDRTXPORTOUTPUTCONTROL2)(__GetValueUInt(17 , "value__x_port_xrv_output_selection")); } set { __SetValueUInt(17, "value__x_port_xrv_output_selection", (byte)value); } }


        // Identifier: XPortXRHOutputSelection
        // ID Number: 3
        // Description: X-Port XRH Output Selection
        // Read/Write Status: RW
        // Physical Address: RTXPortOutputControl
        public TYPIDRTXPORTOUTPUTCONTROL3 XPortXRHOutputSelection { get { return (TYPIDRTXPORTOUTPUTCONTROL3)(__GetValueUInt(17 , "value__x_port_xrh_output_selection")); } set { __SetValueUInt(17, "value__x_port_xrh_output_selection", (byte)value); } }


        // Identifier: RTCOOutputEnable
        // ID Number: 7
        // Description: RTCO Output Enable
        // Read/Write Status: RW
        // Physical Address: RTXPortOutputControl
        public TYPIDRTXPORTOUTPUTCONTROL4 RTCOOutputEnable { get { return (TYPIDRTXPORTOUTPUTCONTROL4)(__GetValueUInt(17 , "value__rtco_output_enable")); } set { __SetValueUInt(17, "value__rtco_output_enable", (byte)value); } }


        // Identifier: VGATEStart
        // ID Number: 0
        // Description: VGATE start
        // Read/Write Status: RW
        // Physical Address: VgateStart
        public TYPIDVGATESTART0 VGATEStart { get { return (TYPIDVGATESTART0)(__GetValueUInt(18 , "value__vgate_start")); } set { __SetValueUInt(18, "value__vgate_start", (ushort)value); } }


        // Identifier: VGATEStop
        // ID Number: 0
        // Description: VGATE stop
        // Read/Write Status: RW
        // Physical Address: VgateStop
        public TYPIDVGATESTART0 VGATEStop { get { return (TYPIDVGATESTART0)(__GetValueUInt(18 , "value__vgate_stop")); } set { __SetValueUInt(18, "value__vgate_stop", (ushort)value); } }


        // Identifier: AlternativeVGATEPosition
        // ID Number: 0
        // Description: Alternative VGATE Position
        // Read/Write Status: RW
        // Physical Address: MiscellaneousVgateMSBs
        public TYPIDMISCELLANEOUSVGATEMSBS0 AlternativeVGATEPosition { get { return (TYPIDMISCELLANEOUSVGATEMSBS0)(__GetValueUInt(18 , "value__alternative_vgate_position")); } set { __SetValueUInt(18, "value__alternative_vgate_position", (byte)value); } }


        // Identifier: StandardDetectionSearchLoopLatency
        // ID Number: 2
        // Description: Standard Detection Search Loop Latency
        // Read/Write Status: RW
        // Physical Address: MiscellaneousVgateMSBs
        public TYPIDMISCELLANEOUSVGATEMSBS1 StandardDetectionSearchLoopLatency { get { return (TYPIDMISCELLANEOUSVGATEMSBS1)(__GetValueUInt(18 , "value__standard_detection_search_loop_latency")); } set { __SetValueUInt(18, "value__standard_detection_search_loop_latency", (byte)value); } }


        // Identifier: LLC2OutputEnable
        // ID Number: 5
        // Description: LLC2 Output Enable
        // Read/Write Status: RW
        // Physical Address: MiscellaneousVgateMSBs
        public TYPIDMISCELLANEOUSVGATEMSBS2 LLC2OutputEnable { get { return (TYPIDMISCELLANEOUSVGATEMSBS2)(__GetValueUInt(18 , "value__llc2_output_enable")); } set { __SetValueUInt(18, "value__llc2_output_enable", (byte)value); } }


        // Identifier: LLCOutputEnable
        // ID Number: 6
        // Description: LLC Output Enable
        // Read/Write Status: RW
        // Physical Address: MiscellaneousVgateMSBs
        public TYPIDMISCELLANEOUSVGATEMSBS2 LLCOutputEnable { get { return (TYPIDMISCELLANEOUSVGATEMSBS2)(__GetValueUInt(18 , "value__llc_output_enable")); } set { __SetValueUInt(18, "value__llc_output_enable", (byte)value); } }


        // Identifier: RawDataGainControl
        // ID Number: 0
        // Description: Raw data gain control
        // Read/Write Status: RW
        // Physical Address: RawDataGainControl
        public TYPIDRAWDATAGAINCONTROL0 RawDataGainControl { get { return (TYPIDRAWDATAGAINCONTROL0)(__GetValueUInt(19 , "value__raw_data_gain_control")); } set { __SetValueUInt(19, "value__raw_data_gain_control", (byte)value); } }


        // Identifier: RawDataOffsetControl
        // ID Number: 0
        // Description: Raw data offset control
        // Read/Write Status: RW
        // Physical Address: RawDataOffsetControl
        public sbyte RawDataOffsetControl { get { return (sbyte)(__GetValueInt(20 , "value__raw_data_offset_control")); } set { __SetValueInt(20, "value__raw_data_offset_control", value); } }


        // Identifier: DetectedColourStandard
        // ID Number: 0
        // Description: Detected Colour Standard
        // Read/Write Status: RO
        // Physical Address: StatusByte1VideoDecoder
        public TYPIDSTATUSBYTE1VIDEODECODER0 DetectedColourStandard { get { return (TYPIDSTATUSBYTE1VIDEODECODER0)(__GetValueUInt(21 , "value__detected_colour_standard")); }}


        // Identifier: WhitePeakLoopIsActivated
        // ID Number: 3
        // Description: White Peak loop is activated
        // Read/Write Status: RO
        // Physical Address: StatusByte1VideoDecoder
        public IDNotActiveActive WhitePeakLoopIsActivated { get { return (IDNotActiveActive)(__GetValueUInt(21 , "value__white_peak_loop_is_activated")); }}


        // Identifier: GainValueForActiveLuminanceChannelIsLimitedMinimumBottom
        // ID Number: 4
        // Description: Gain value for active luminance channel is limited (minimum = bottom)
        // Read/Write Status: RO
        // Physical Address: StatusByte1VideoDecoder
        public IDNotActiveActive GainValueForActiveLuminanceChannelIsLimitedMinimumBottom { get { return (IDNotActiveActive)(__GetValueUInt(21 , "value__gain_value_for_active_luminance_channel_is_limited__minimum__bottom_")); }}


        // Identifier: GainValueForActiveLuminanceChannelIsLimitedMaximumTop
        // ID Number: 4
        // Description: Gain value for active luminance channel is limited (maximum = top)
        // Read/Write Status: RO
        // Physical Address: StatusByte1VideoDecoder
        public IDNotActiveActive GainValueForActiveLuminanceChannelIsLimitedMaximumTop { get { return (IDNotActiveActive)(__GetValueUInt(21 , "value__gain_value_for_active_luminance_channel_is_limited__maximum__top_")); }}


        // Identifier: SlowTimeConstantActiveInWIPAMode
        // ID Number: 5
        // Description: Slow time constant active in WIPA mode
        // Read/Write Status: RO
        // Physical Address: StatusByte1VideoDecoder
        public IDNotActiveActive SlowTimeConstantActiveInWIPAMode { get { return (IDNotActiveActive)(__GetValueUInt(21 , "value__slow_time_constant_active_in_wipa_mode")); }}


        // Identifier: StatusBitForLockedHorizontalFrequency
        // ID Number: 5
        // Description: Status bit for locked horizontal frequency
        // Read/Write Status: RO
        // Physical Address: StatusByte1VideoDecoder
        public TYPIDSTATUSBYTE1VIDEODECODER5 StatusBitForLockedHorizontalFrequency { get { return (TYPIDSTATUSBYTE1VIDEODECODER5)(__GetValueUInt(21 , "value__status_bit_for_locked_horizontal_frequency")); }}


        // Identifier: ReadyForCapture
        // ID Number: 0
        // Description: Ready for capture
        // Read/Write Status: RO
        // Physical Address: StatusByte2VideoDecoder
        public IDNotActiveActive ReadyForCapture { get { return (IDNotActiveActive)(__GetValueUInt(22 , "value__ready_for_capture")); }}


        // Identifier: CopyProtectedSourceDetected
        // ID Number: 1
        // Description: Copy protected source detected
        // Read/Write Status: RO
        // Physical Address: StatusByte2VideoDecoder
        public IDNotActiveActive CopyProtectedSourceDetected { get { return (IDNotActiveActive)(__GetValueUInt(22 , "value__copy_protected_source_detected")); }}


        // Identifier: MacrovisionEncodedColourStripeBurstDetected
        // ID Number: 2
        // Description: Macrovision encoded colour stripe burst detected 
        // Read/Write Status: RO
        // Physical Address: StatusByte2VideoDecoder
        public IDNotActiveActive MacrovisionEncodedColourStripeBurstDetected { get { return (IDNotActiveActive)(__GetValueUInt(22 , "value__macrovision_encoded_colour_stripe_burst_detected")); }}


        // Identifier: MacrovisionEncodedColourStripeBurstType34LineVersionDetected
        // ID Number: 3
        // Description: Macrovision encoded colour stripe burst type 3/4-line version detected
        // Read/Write Status: RO
        // Physical Address: StatusByte2VideoDecoder
        public IDNotActiveActive MacrovisionEncodedColourStripeBurstType34LineVersionDetected { get { return (IDNotActiveActive)(__GetValueUInt(22 , "value__macrovision_encoded_colour_stripe_burst_type_3__4_line_version__detected")); }}


        // Identifier: IdentificationBitForDetectedFieldFrequency
        // ID Number: 4
        // Description: Identification bit for detected field frequency
        // Read/Write Status: RO
        // Physical Address: StatusByte2VideoDecoder
        public TYPIDSTATUSBYTE2VIDEODECODER4 IdentificationBitForDetectedFieldFrequency { get { return (TYPIDSTATUSBYTE2VIDEODECODER4)(__GetValueUInt(22 , "value__identification_bit_for_detected_field_frequency")); }}


        // Identifier: StatusBitForHorizontalAndVerticalLoop
        // ID Number: 5
        // Description: Status bit for horizontal and vertical loop
        // Read/Write Status: RO
        // Physical Address: StatusByte2VideoDecoder
        public TYPIDSTATUSBYTE2VIDEODECODER5 StatusBitForHorizontalAndVerticalLoop { get { return (TYPIDSTATUSBYTE2VIDEODECODER5)(__GetValueUInt(22 , "value__status_bit_for_horizontal_and_vertical_loop")); }}


        // Identifier: StatusBitForInterlaceDetection
        // ID Number: 6
        // Description: Status bit for interlace detection
        // Read/Write Status: RO
        // Physical Address: StatusByte2VideoDecoder
        public TYPIDSTATUSBYTE2VIDEODECODER6 StatusBitForInterlaceDetection { get { return (TYPIDSTATUSBYTE2VIDEODECODER6)(__GetValueUInt(22 , "value__status_bit_for_interlace_detection")); }}


        // Identifier: ComponentInputDelayAdjustmentRelativeToDecodedCVBSSignal
        // ID Number: 1
        // Description: Component input delay adjustment relative to decoded CVBS signal
        // Read/Write Status: RW
        // Physical Address: ComponentDelay
        public double ComponentInputDelayAdjustmentRelativeToDecodedCVBSSignal { get { return (__GetValueInt(23 , "value__component_input_delay_adjustment_relative_to_decoded_cvbs_signal"))/0.25; } set { __SetValueInt(23, "value__component_input_delay_adjustment_relative_to_decoded_cvbs_signal", (int)(value*0.25)); } }


        // Identifier: ComponentLuminancePeaking
        // ID Number: 7
        // Description: Component luminance peaking
        // Read/Write Status: RW
        // Physical Address: ComponentDelay
        public IDEnableDisable ComponentLuminancePeaking { get { return (IDEnableDisable)(__GetValueUInt(23 , "value__component_luminance_peaking")); } set { __SetValueUInt(23, "value__component_luminance_peaking", (byte)value); } }


        // Identifier: FastSwitchInputDelayAdjustmentRelativeToComponentInputSignal
        // ID Number: 0
        // Description: Fast switch input delay adjustment relative to component input signal
        // Read/Write Status: RW
        // Physical Address: ComponentFastSwitch
        public sbyte FastSwitchInputDelayAdjustmentRelativeToComponentInputSignal { get { return (sbyte)(__GetValueInt(23 , "value__fast_switch_input_delay_adjustment_relative_to_component_input_signal")); } set { __SetValueInt(23, "value__fast_switch_input_delay_adjustment_relative_to_component_input_signal", value); } }

    }
}

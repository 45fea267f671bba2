/*
 * Exposes a block of settings and status fields on the partial Saa7118 class as typed properties.
 * Each property forwards to a shared helper pair, __GetValueUInt/__SetValueUInt or, for two
 * properties, __GetValueInt/__SetValueInt, passing a number and a field-name string. Getters turn
 * the returned integer into an enum, byte, ushort or uint, and setters turn the value back into
 * uint or int before handing it on. Many properties pass the same number and differ only in the
 * name string, so related fields are grouped under one number. The properties under 63 and 64 have
 * only getters, and no property keeps state of its own.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7118
    {
        /// <summary>
        /// Shares number 23 with FastSwitchEnable and is told apart from it only by its name
        /// string. The getter casts the uint straight to the enum, and C# does not check that cast.
        /// A field value with no named member therefore comes back as a bare numeric enum value
        /// rather than raising an error.
        /// </summary>
        public TYPIDCOMPONENTDELAYFSWITCHCONTROL3 FastSwitchInputPolarityFSWE01
        {
            get
            {
                // The name string must match the helper's field name character for character,
                // including the doubled and trailing underscores. The compiler does not check a
                // string, so a typo here fails only when the helper runs.
                return (TYPIDCOMPONENTDELAYFSWITCHCONTROL3) __GetValueUInt(23, "value__fast_switch_input_polarity__fswe_0_1_");
            }
            set
            {
                // Casting the enum to uint passes on its numeric value whether or not that value
                // is a named member. No range check happens in this property, so any limit on the
                // value comes from the helper.
                __SetValueUInt(23, "value__fast_switch_input_polarity__fswe_0_1_", (uint)value);
            }
        }
        
        /// <summary>
        /// Second field under number 23. Setting it through this property does not touch
        /// FastSwitchInputPolarityFSWE01 at the property level, since the two pass different name
        /// strings.
        /// </summary>
        public TYPIDCOMPONENTDELAYFSWITCHCONTROL4 FastSwitchEnable
        {
            get
            {
                return (TYPIDCOMPONENTDELAYFSWITCHCONTROL4) __GetValueUInt(23, "value__fast_switch_enable");
            }
            set
            {
                __SetValueUInt(23, "value__fast_switch_enable", (uint)value);
            }
        }
        
        /// <summary>
        /// Uses the unsigned helpers, unlike the contrast and saturation properties that follow it.
        /// The helper's result is therefore read as a uint before being cast to the enum.
        /// </summary>
        public TYPIDLUMINANCEBRIGHTNLDECODERPART0 LuminanceBrightnessControlComponentPart
        {
            get
            {
                return (TYPIDLUMINANCEBRIGHTNLDECODERPART0) __GetValueUInt(24, "value__luminance_brightness_control_component_part");
            }
            set
            {
                __SetValueUInt(24, "value__luminance_brightness_control_component_part", (uint)value);
            }
        }
        
        /// <summary>
        /// Uses the signed helper pair and casts through int in both directions. A negative number
        /// from __GetValueInt therefore becomes a negative enum value rather than a large unsigned
        /// one, and a negative enum value reaches __SetValueInt unchanged. For example, -3 stays -3
        /// here, whereas a uint cast would wrap it to 4294967293.
        /// </summary>
        public TYPIDLUMINANCECONTRASCOMPONENTPART0 LuminanceContrastControlComponentPart
        {
            get
            {
                // Only __GetValueInt and __SetValueInt are used in this property. Mixing in the
                // uint pair would change how negative values come back.
                return (TYPIDLUMINANCECONTRASCOMPONENTPART0) __GetValueInt(25, "value__luminance_contrast_control_component_part");
            }
            set
            {
                __SetValueInt(25, "value__luminance_contrast_control_component_part", (int)value);
            }
        }
        
        /// <summary>
        /// Reuses the contrast enum type TYPIDLUMINANCECONTRASCOMPONENTPART0 under its own number
        /// 26, with the same signed helpers. Because the two properties share a type, the compiler
        /// accepts a value meant for contrast assigned here and the reverse.
        /// </summary>
        public TYPIDLUMINANCECONTRASCOMPONENTPART0 ChrominanceSaturationControlComponentPart
        {
            get
            {
                // Uses the same int cast path as contrast, so the sign rules described there apply
                // equally to saturation.
                return (TYPIDLUMINANCECONTRASCOMPONENTPART0) __GetValueInt(26, "value__chrominance_saturation_control_component_part");
            }
            set
            {
                __SetValueInt(26, "value__chrominance_saturation_control_component_part", (int)value);
            }
        }
        
        /// <summary>
        /// First of four interrupt-enable fields under number 27. Every interrupt-enable property
        /// is typed IDEnableDisable, and each one's number and name string select its field. Across
        /// the file, number 27 carries four of these fields, 28 carries three and 29 carries seven.
        /// </summary>
        public IDEnableDisable InterruptEnableErrorOutputFormatter
        {
            get
            {
                // Casting to IDEnableDisable does not validate the value, so a field value outside
                // the enum's named members still comes back as that number.
                return (IDEnableDisable) __GetValueUInt(27, "value__interrupt_enable__error_output_formatter_");
            }
            set
            {
                __SetValueUInt(27, "value__interrupt_enable__error_output_formatter_", (uint)value);
            }
        }
        
        /// <summary>
        /// Shares number 27 with the formatter, PALplus and VPS enables. Only the name string
        /// "value__interrupt_enable__closed_caption_detected_lost_" selects this field.
        /// </summary>
        public IDEnableDisable InterruptEnableClosedCaptionDetectedLost
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(27, "value__interrupt_enable__closed_caption_detected_lost_");
            }
            set
            {
                __SetValueUInt(27, "value__interrupt_enable__closed_caption_detected_lost_", (uint)value);
            }
        }
        
        /// <summary>
        /// Third field under number 27.
        /// </summary>
        public IDEnableDisable InterruptEnablePALplusDetectedLost
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(27, "value__interrupt_enable__palplus_detected_lost_");
            }
            set
            {
                __SetValueUInt(27, "value__interrupt_enable__palplus_detected_lost_", (uint)value);
            }
        }
        
        /// <summary>
        /// Last of the four fields under number 27.
        /// </summary>
        public IDEnableDisable InterruptEnableVPSSignalDetectedLost
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(27, "value__interrupt_enable__vps_signal_detected_lost_");
            }
            set
            {
                __SetValueUInt(27, "value__interrupt_enable__vps_signal_detected_lost_", (uint)value);
            }
        }
        
        /// <summary>
        /// Two separately named fields, one ending in _0_ and one in _1_, each have their own
        /// property under number 28. Nothing in this code links them, so a caller that wants both
        /// in a given state has to write both properties.
        /// </summary>
        public IDEnableDisable InterruptEnableColourStandardChanged0
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(28, "value__interrupt_enable__colour_standard_changed_0_");
            }
            set
            {
                __SetValueUInt(28, "value__interrupt_enable__colour_standard_changed_0_", (uint)value);
            }
        }
        
        /// <summary>
        /// Companion of InterruptEnableColourStandardChanged0, sharing number 28 with it and with
        /// the horizontal PLL enable.
        /// </summary>
        public IDEnableDisable InterruptEnableColourStandardChanged1
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(28, "value__interrupt_enable__colour_standard_changed_1_");
            }
            set
            {
                __SetValueUInt(28, "value__interrupt_enable__colour_standard_changed_1_", (uint)value);
            }
        }
        
        /// <summary>
        /// Third and last of the fields under number 28.
        /// </summary>
        public IDEnableDisable InterruptEnableHorizontalPLLLockedUnlocked
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(28, "value__interrupt_enable__horizontal_pll_locked_unlocked_");
            }
            set
            {
                __SetValueUInt(28, "value__interrupt_enable__horizontal_pll_locked_unlocked_", (uint)value);
            }
        }
        
        /// <summary>
        /// First of seven interrupt-enable fields under number 29, which is the largest group in
        /// this file. Each of the seven passes its own name string and the same number.
        /// </summary>
        public IDEnableDisable InterruptEnableReadyForCaptureNotReady
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(29, "value__interrupt_enable__ready_for_capture_not_ready_");
            }
            set
            {
                __SetValueUInt(29, "value__interrupt_enable__ready_for_capture_not_ready_", (uint)value);
            }
        }
        
        public IDEnableDisable InterruptEnableCopyProtectedSignalFoundLost
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(29, "value__interrupt_enable__copy_protected_signal_found_lost_");
            }
            set
            {
                __SetValueUInt(29, "value__interrupt_enable__copy_protected_signal_found_lost_", (uint)value);
            }
        }
        
        /// <summary>
        /// The "any type" and "type 3" colour-stripe enables are separate fields under number 29,
        /// each with its own name string and property.
        /// </summary>
        public IDEnableDisable InterruptEnableColourStripeBurstAnyTypeDetectedLost
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(29, "value__interrupt_enable__colour_stripe_burst__any_type__detected_lost_");
            }
            set
            {
                __SetValueUInt(29, "value__interrupt_enable__colour_stripe_burst__any_type__detected_lost_", (uint)value);
            }
        }
        
        public IDEnableDisable InterruptEnableColourStripeType3BurstDetectedLost
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(29, "value__interrupt_enable__colour_stripe_type_3_burst_detected_lost_");
            }
            set
            {
                __SetValueUInt(29, "value__interrupt_enable__colour_stripe_type_3_burst_detected_lost_", (uint)value);
            }
        }
        
        /// <summary>
        /// Shares number 29 with the other enables and, like them, goes through the unsigned
        /// helpers with an IDEnableDisable cast.
        /// </summary>
        public IDEnableDisable InterruptEnableFieldFrequencyHasChanged
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(29, "value__interrupt_enable__field_frequency_has_changed_");
            }
            set
            {
                __SetValueUInt(29, "value__interrupt_enable__field_frequency_has_changed_", (uint)value);
            }
        }
        
        public IDEnableDisable InterruptEnableHorizontalAndVerticalLockReachedLost
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(29, "value__interrupt_enable__horizontal_and_vertical_lock_reached_lost_");
            }
            set
            {
                __SetValueUInt(29, "value__interrupt_enable__horizontal_and_vertical_lock_reached_lost_", (uint)value);
            }
        }
        
        /// <summary>
        /// Last of the seven fields under number 29.
        /// </summary>
        public IDEnableDisable InterruptEnableInterlacedNonInterlacedSource
        {
            get
            {
                return (IDEnableDisable) __GetValueUInt(29, "value__interrupt_enable__interlaced_non_interlaced_source_");
            }
            set
            {
                __SetValueUInt(29, "value__interrupt_enable__interlaced_non_interlaced_source_", (uint)value);
            }
        }
        
        /// <summary>
        /// Returns the helper's uint as it is, without narrowing, and the setter forwards the value
        /// unchanged. Any width or range limit on this field comes from the helper and not from
        /// this property.
        /// </summary>
        public uint AudioMasterClockCyclesPerField
        {
            get
            {
                // With no cast on this path, the full 32-bit result reaches the caller.
                return __GetValueUInt(30, "value__audio_master_clock_cycles_per_field");
            }
            set
            {
                __SetValueUInt(30, "value__audio_master_clock_cycles_per_field", value);
            }
        }
        
        /// <summary>
        /// Uses the same full-width uint path as AudioMasterClockCyclesPerField, but alone under
        /// number 31.
        /// </summary>
        public uint AudioMasterClockNominalIncrement
        {
            get
            {
                return __GetValueUInt(31, "value__audio_master_clock_nominal_increment");
            }
            set
            {
                __SetValueUInt(31, "value__audio_master_clock_nominal_increment", value);
            }
        }
        
        /// <summary>
        /// The getter narrows the helper's uint to byte. In C#'s default unchecked context that
        /// keeps only the low 8 bits, so a result of 0x1FF would come back as 0xFF. The setter
        /// needs no cast, because a byte widens implicitly to uint, so a caller can only ever pass
        /// 0 to 255.
        /// </summary>
        public byte ClockRatioAudioMasterClockToSerialBitClock
        {
            get
            {
                // The (byte) cast is where any higher bits are dropped.
                return (byte) __GetValueUInt(32, "value__clock_ratio_audio_master_clock_to_serial_bit_clock");
            }
            set
            {
                __SetValueUInt(32, "value__clock_ratio_audio_master_clock_to_serial_bit_clock", value);
            }
        }
        
        
        /// <summary>
        /// Follows the same byte narrowing and widening as
        /// ClockRatioAudioMasterClockToSerialBitClock, alone under number 33.
        /// </summary>
        public byte ClockRatioSerialBitClockToChannelSelectClock
        {
            get
            {
                return (byte) __GetValueUInt(33, "value__clock_ratio_serial_bit_clock_to_channel_select_clock");
            }
            set
            {
                __SetValueUInt(33, "value__clock_ratio_serial_bit_clock_to_channel_select_clock", value);
            }
        }
        
        /// <summary>
        /// First of four fields under number 34: ASCLKPhase, ALRCLKPhase,
        /// AudioMasterClockVerticalReference and AudioPLLModes. Each field has its own enum type.
        /// </summary>
        public TYPIDAUDIOCLOCKCONTROL0 ASCLKPhase
        {
            get
            {
                return (TYPIDAUDIOCLOCKCONTROL0) __GetValueUInt(34, "value__asclk_phase");
            }
            set
            {
                __SetValueUInt(34, "value__asclk_phase", (uint)value);
            }
        }
        
        /// <summary>
        /// Second field under number 34, with its own enum type TYPIDAUDIOCLOCKCONTROL1.
        /// </summary>
        public TYPIDAUDIOCLOCKCONTROL1 ALRCLKPhase
        {
            get
            {
                return (TYPIDAUDIOCLOCKCONTROL1) __GetValueUInt(34, "value__alrclk_phase");
            }
            set
            {
                __SetValueUInt(34, "value__alrclk_phase", (uint)value);
            }
        }
        
        /// <summary>
        /// Third field under number 34.
        /// </summary>
        public TYPIDAUDIOCLOCKCONTROL2 AudioMasterClockVerticalReference
        {
            get
            {
                return (TYPIDAUDIOCLOCKCONTROL2) __GetValueUInt(34, "value__audio_master_clock_vertical_reference");
            }
            set
            {
                __SetValueUInt(34, "value__audio_master_clock_vertical_reference", (uint)value);
            }
        }
        
        /// <summary>
        /// Last field under number 34. Like the others, the getter casts without validation and the
        /// setter passes the enum's numeric value as uint.
        /// </summary>
        public TYPIDAUDIOCLOCKCONTROL3 AudioPLLModes
        {
            get
            {
                return (TYPIDAUDIOCLOCKCONTROL3) __GetValueUInt(34, "value__audio_pll_modes");
            }
            set
            {
                __SetValueUInt(34, "value__audio_pll_modes", (uint)value);
            }
        }
        
        /// <summary>
        /// First of three fields under number 35, each with its own enum type: AmplitudeSearching,
        /// FramingCodeError and HammingCheck.
        /// </summary>
        public TYPIDSLICERCONTROL10 AmplitudeSearching
        {
            get
            {
                return (TYPIDSLICERCONTROL10) __GetValueUInt(35, "value__amplitude_searching");
            }
            set
            {
                __SetValueUInt(35, "value__amplitude_searching", (uint)value);
            }
        }
        
        /// <summary>
        /// Second field under number 35.
        /// </summary>
        public TYPIDSLICERCONTROL11 FramingCodeError
        {
            get
            {
                return (TYPIDSLICERCONTROL11) __GetValueUInt(35, "value__framing_code_error");
            }
            set
            {
                __SetValueUInt(35, "value__framing_code_error", (uint)value);
            }
        }
        
        /// <summary>
        /// Third field under number 35.
        /// </summary>
        public TYPIDSLICERCONTROL12 HammingCheck
        {
            get
            {
                return (TYPIDSLICERCONTROL12) __GetValueUInt(35, "value__hamming_check");
            }
            set
            {
                __SetValueUInt(35, "value__hamming_check", (uint)value);
            }
        }
        
        /// <summary>
        /// Begins a regular run of properties. LCR2 through LCR24 each map to number (LCR index +
        /// 34), and each number carries a Field1 and a Field2 name. For example, LCR2 uses 36,
        /// LCR10 uses 44 and LCR24 uses 58. The run has 23 numbers and 46 properties, and all of
        /// them share the enum type TYPIDLINECONTROLREGISTERLCR20.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR2Field1
        {
            get
            {
                // The only difference between LCRnField1 and LCRnField2 is the suffix of the name
                // string.
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(36, "value__lcr2__field_1");
            }
            set
            {
                __SetValueUInt(36, "value__lcr2__field_1", (uint)value);
            }
        }
        
        /// <summary>
        /// Same number as LCR2Field1, so the pair is selected by name string alone.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR2Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(36, "value__lcr2__field_2");
            }
            set
            {
                __SetValueUInt(36, "value__lcr2__field_2", (uint)value);
            }
        }
        
        /// <summary>
        /// LCR3 is 3 + 34 = 37.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR3Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(37, "value__lcr3__field_1");
            }
            set
            {
                __SetValueUInt(37, "value__lcr3__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR3Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(37, "value__lcr3__field_2");
            }
            set
            {
                __SetValueUInt(37, "value__lcr3__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR4Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(38, "value__lcr4__field_1");
            }
            set
            {
                __SetValueUInt(38, "value__lcr4__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR4Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(38, "value__lcr4__field_2");
            }
            set
            {
                __SetValueUInt(38, "value__lcr4__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR5Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(39, "value__lcr5__field_1");
            }
            set
            {
                __SetValueUInt(39, "value__lcr5__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR5Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(39, "value__lcr5__field_2");
            }
            set
            {
                __SetValueUInt(39, "value__lcr5__field_2", (uint)value);
            }
        }
        
        /// <summary>
        /// LCR6 is 6 + 34 = 40.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR6Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(40, "value__lcr6__field_1");
            }
            set
            {
                __SetValueUInt(40, "value__lcr6__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR6Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(40, "value__lcr6__field_2");
            }
            set
            {
                __SetValueUInt(40, "value__lcr6__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR7Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(41, "value__lcr7__field_1");
            }
            set
            {
                __SetValueUInt(41, "value__lcr7__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR7Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(41, "value__lcr7__field_2");
            }
            set
            {
                __SetValueUInt(41, "value__lcr7__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR8Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(42, "value__lcr8__field_1");
            }
            set
            {
                __SetValueUInt(42, "value__lcr8__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR8Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(42, "value__lcr8__field_2");
            }
            set
            {
                __SetValueUInt(42, "value__lcr8__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR9Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(43, "value__lcr9__field_1");
            }
            set
            {
                __SetValueUInt(43, "value__lcr9__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR9Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(43, "value__lcr9__field_2");
            }
            set
            {
                __SetValueUInt(43, "value__lcr9__field_2", (uint)value);
            }
        }
        
        /// <summary>
        /// LCR10 works out as 10 + 34 = 44. Any new LCR property added to this run should follow
        /// the same formula and the same Field1/Field2 naming.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR10Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(44, "value__lcr10__field_1");
            }
            set
            {
                __SetValueUInt(44, "value__lcr10__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR10Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(44, "value__lcr10__field_2");
            }
            set
            {
                __SetValueUInt(44, "value__lcr10__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR11Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(45, "value__lcr11__field_1");
            }
            set
            {
                __SetValueUInt(45, "value__lcr11__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR11Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(45, "value__lcr11__field_2");
            }
            set
            {
                __SetValueUInt(45, "value__lcr11__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR12Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(46, "value__lcr12__field_1");
            }
            set
            {
                __SetValueUInt(46, "value__lcr12__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR12Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(46, "value__lcr12__field_2");
            }
            set
            {
                __SetValueUInt(46, "value__lcr12__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR13Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(47, "value__lcr13__field_1");
            }
            set
            {
                __SetValueUInt(47, "value__lcr13__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR13Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(47, "value__lcr13__field_2");
            }
            set
            {
                __SetValueUInt(47, "value__lcr13__field_2", (uint)value);
            }
        }
        
        /// <summary>
        /// LCR14 is 14 + 34 = 48.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR14Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(48, "value__lcr14__field_1");
            }
            set
            {
                __SetValueUInt(48, "value__lcr14__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR14Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(48, "value__lcr14__field_2");
            }
            set
            {
                __SetValueUInt(48, "value__lcr14__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR15Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(49, "value__lcr15__field_1");
            }
            set
            {
                __SetValueUInt(49, "value__lcr15__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR15Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(49, "value__lcr15__field_2");
            }
            set
            {
                __SetValueUInt(49, "value__lcr15__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR16Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(50, "value__lcr16__field_1");
            }
            set
            {
                __SetValueUInt(50, "value__lcr16__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR16Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(50, "value__lcr16__field_2");
            }
            set
            {
                __SetValueUInt(50, "value__lcr16__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR17Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(51, "value__lcr17__field_1");
            }
            set
            {
                __SetValueUInt(51, "value__lcr17__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR17Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(51, "value__lcr17__field_2");
            }
            set
            {
                __SetValueUInt(51, "value__lcr17__field_2", (uint)value);
            }
        }
        
        /// <summary>
        /// LCR18 is 18 + 34 = 52.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR18Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(52, "value__lcr18__field_1");
            }
            set
            {
                __SetValueUInt(52, "value__lcr18__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR18Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(52, "value__lcr18__field_2");
            }
            set
            {
                __SetValueUInt(52, "value__lcr18__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR19Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(53, "value__lcr19__field_1");
            }
            set
            {
                __SetValueUInt(53, "value__lcr19__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR19Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(53, "value__lcr19__field_2");
            }
            set
            {
                __SetValueUInt(53, "value__lcr19__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR20Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(54, "value__lcr20__field_1");
            }
            set
            {
                __SetValueUInt(54, "value__lcr20__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR20Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(54, "value__lcr20__field_2");
            }
            set
            {
                __SetValueUInt(54, "value__lcr20__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR21Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(55, "value__lcr21__field_1");
            }
            set
            {
                __SetValueUInt(55, "value__lcr21__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR21Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(55, "value__lcr21__field_2");
            }
            set
            {
                __SetValueUInt(55, "value__lcr21__field_2", (uint)value);
            }
        }
        
        /// <summary>
        /// LCR22 is 22 + 34 = 56.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR22Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(56, "value__lcr22__field_1");
            }
            set
            {
                __SetValueUInt(56, "value__lcr22__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR22Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(56, "value__lcr22__field_2");
            }
            set
            {
                __SetValueUInt(56, "value__lcr22__field_2", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR23Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(57, "value__lcr23__field_1");
            }
            set
            {
                __SetValueUInt(57, "value__lcr23__field_1", (uint)value);
            }
        }
        
        public TYPIDLINECONTROLREGISTERLCR20 LCR23Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(57, "value__lcr23__field_2");
            }
            set
            {
                __SetValueUInt(57, "value__lcr23__field_2", (uint)value);
            }
        }
        
        /// <summary>
        /// Last pair of the run: 24 + 34 = 58. The next property uses 59, so the run ends here.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR24Field1
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(58, "value__lcr24__field_1");
            }
            set
            {
                __SetValueUInt(58, "value__lcr24__field_1", (uint)value);
            }
        }
        
        /// <summary>
        /// Shares number 58 with LCR24Field1.
        /// </summary>
        public TYPIDLINECONTROLREGISTERLCR20 LCR24Field2
        {
            get
            {
                return (TYPIDLINECONTROLREGISTERLCR20) __GetValueUInt(58, "value__lcr24__field_2");
            }
            set
            {
                __SetValueUInt(58, "value__lcr24__field_2", (uint)value);
            }
        }
        
        
        /// <summary>
        /// Byte property alone under number 59. The getter keeps the low 8 bits in the default
        /// unchecked context, and the setter widens implicitly.
        /// </summary>
        public byte ProgrammableFramingCode
        {
            get
            {
                return (byte) __GetValueUInt(59, "value__programmable_framing_code");
            }
            set
            {
                __SetValueUInt(59, "value__programmable_framing_code", value);
            }
        }
        
        /// <summary>
        /// First of four fields under number 60: HorizontalOffset, VerticalOffset, Recode and
        /// FieldOffset. The (ushort) cast keeps the low 16 bits in the default unchecked context,
        /// so 0x12345 would come back as 0x2345. The setter widens implicitly and accepts 0 to
        /// 65535.
        /// </summary>
        public ushort HorizontalOffset
        {
            get
            {
                return (ushort) __GetValueUInt(60, "value__horizontal_offset");
            }
            set
            {
                __SetValueUInt(60, "value__horizontal_offset", value);
            }
        }
        
        /// <summary>
        /// Shares number 60 with HorizontalOffset and uses the same 16-bit narrowing in the getter.
        /// </summary>
        public ushort VerticalOffset
        {
            get
            {
                return (ushort) __GetValueUInt(60, "value__vertical_offset");
            }
            set
            {
                __SetValueUInt(60, "value__vertical_offset", value);
            }
        }
        
        /// <summary>
        /// Enum field under number 60. Unlike the two offsets next to it, it is typed as an enum
        /// rather than a ushort.
        /// </summary>
        public TYPIDFIELDOFFSETANDETSSLICERSET0 Recode
        {
            get
            {
                return (TYPIDFIELDOFFSETANDETSSLICERSET0) __GetValueUInt(60, "value__recode");
            }
            set
            {
                __SetValueUInt(60, "value__recode", (uint)value);
            }
        }
        
        /// <summary>
        /// Last of the four fields under number 60, with its own enum type.
        /// </summary>
        public TYPIDFIELDOFFSETANDETSSLICERSET1 FieldOffset
        {
            get
            {
                return (TYPIDFIELDOFFSETANDETSSLICERSET1) __GetValueUInt(60, "value__field_offset");
            }
            set
            {
                __SetValueUInt(60, "value__field_offset", (uint)value);
            }
        }
        
        
        /// <summary>
        /// Byte field under number 61, which it shares with FieldIDAndVBlankSelectionForTextOutput.
        /// </summary>
        public byte SpecialCasesOfDIDProgramming
        {
            get
            {
                return (byte) __GetValueUInt(61, "value__special_cases_of_did_programming");
            }
            set
            {
                __SetValueUInt(61, "value__special_cases_of_did_programming", value);
            }
        }
        
        /// <summary>
        /// Second field under number 61, cast to its enum without validation.
        /// </summary>
        public TYPIDHEADERANDDATAIONCODECONTROL1 FieldIDAndVBlankSelectionForTextOutput
        {
            get
            {
                return (TYPIDHEADERANDDATAIONCODECONTROL1) __GetValueUInt(61, "value__field_id_and_v_blank_selection_for_text_output");
            }
            set
            {
                __SetValueUInt(61, "value__field_id_and_v_blank_selection_for_text_output", (uint)value);
            }
        }
        
        /// <summary>
        /// Byte property alone under number 62, using the same byte narrowing as the other byte
        /// properties.
        /// </summary>
        public byte SDIDCodes
        {
            get
            {
                return (byte) __GetValueUInt(62, "value__sdid_codes");
            }
            set
            {
                __SetValueUInt(62, "value__sdid_codes", value);
            }
        }
        
        /// <summary>
        /// First of five getter-only properties under number 63, each with its own enum type.
        /// Having no setter, these cannot be assigned from C#, and an attempt to do so is a compile
        /// error.
        /// </summary>
        public TYPIDSLICERSTATUSBYTE00 ClosedCaptionValid
        {
            get
            {
                // The uint result is cast to the enum without checking whether it is a named
                // member.
                return (TYPIDSLICERSTATUSBYTE00)__GetValueUInt(63, "value__closed_caption_valid");
            }
        }
        
        /// <summary>
        /// Second getter-only field under number 63.
        /// </summary>
        public TYPIDSLICERSTATUSBYTE01 PALplusValid
        {
            get
            {
                return (TYPIDSLICERSTATUSBYTE01)__GetValueUInt(63, "value__palplus_valid");
            }
        }
        
        public TYPIDSLICERSTATUSBYTE02 VPSValid
        {
            get
            {
                return (TYPIDSLICERSTATUSBYTE02)__GetValueUInt(63, "value__vps_valid");
            }
        }
        
        /// <summary>
        /// The "1 error" and "0 error" framing-code fields are separate names under number 63 with
        /// separate enum types, so a caller reads each one individually.
        /// </summary>
        public TYPIDSLICERSTATUSBYTE03 FramingCodeValid1Error
        {
            get
            {
                return (TYPIDSLICERSTATUSBYTE03)__GetValueUInt(63, "value__framing_code_valid__1_error_");
            }
        }
        
        /// <summary>
        /// Last getter-only field under number 63.
        /// </summary>
        public TYPIDSLICERSTATUSBYTE04 FramingCodeValid0Error
        {
            get
            {
                return (TYPIDSLICERSTATUSBYTE04)__GetValueUInt(63, "value__framing_code_valid__0_error_");
            }
        }
        
        /// <summary>
        /// First of three getter-only properties under number 64, typed byte, ushort and an enum
        /// respectively. The byte getter keeps the low 8 bits in the default unchecked context.
        /// </summary>
        public byte FieldIDAsSeenByTheVBISlicer
        {
            get
            {
                return (byte) __GetValueUInt(64, "value__field_id_as_seen_by_the_vbi_slicer");
            }
        }
        
        /// <summary>
        /// Narrows to ushort, so only the low 16 bits of the helper's result reach the caller in
        /// the default unchecked context.
        /// </summary>
        public ushort LineNumber
        {
            get
            {
                return (ushort) __GetValueUInt(64, "value__line_number");
            }
        }
        
        /// <summary>
        /// Third getter-only field under number 64.
        /// </summary>
        public TYPIDSLICERBYTE20 DataType
        {
            get
            {
                return (TYPIDSLICERBYTE20)__GetValueUInt(64, "value__data_type");
            }
        }
        
        /// <summary>
        /// Readable and writable enum field alone under number 65, and the last property in this
        /// part of the class. Its setter follows the same uint cast path as the other enum setters.
        /// </summary>
        public TYPIDGLOBALCONTROL10 GlobalControl1BackEndClock
        {
            get
            {
                return (TYPIDGLOBALCONTROL10) __GetValueUInt(65, "value__global_control_1__back_end_clock");
            }
            set
            {
                __SetValueUInt(65, "value__global_control_1__back_end_clock", (uint)value);
            }
        }
    }
    
}

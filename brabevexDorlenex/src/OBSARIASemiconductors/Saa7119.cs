/*
 * Gives typed read and write access to named fields of one device at a single I2C address. The
 * constructor builds a DorlenexMap that binds that address to a register description file, then a
 * DorlenexMaster over the finished map, and then calls __Init. Each property passes a group number
 * from 0 to 24 and a field-name string to one of four helpers: __GetValueUInt, __SetValueUInt,
 * __GetValueInt or __SetValueInt. Getters narrow the raw integer to byte, sbyte, ushort or an
 * enum, or scale it to a double for hue, and setters reverse that conversion. The constructor's
 * steps run in a fixed order because each later step uses the result of an earlier one.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors {
    public partial class Saa7119 {
        /// <summary>
        /// Holds the map that links the I2C address to its description file. It is created and
        /// filled in the constructor before the master is built from it, so the master always sees
        /// a map that already has its directory and file.
        /// </summary>
        private DorlenexMap              m_dorlenex_map;
        /// <summary>
        /// Holds the master built from the board and the finished map. The constructor creates it
        /// only after the map has its search directory and file set, and it is never replaced
        /// afterwards.
        /// </summary>
        private DorlenexMaster           m_dorlenex_master;
        /// <summary>
        /// Stores the same address that the constructor passed to SetDorlenexFile, so the stored
        /// address and the address bound in the map match.
        /// </summary>
        private I2cAddress          m_i2c_addr;
        /// <summary>
        /// Holds an array of outgoing DorlenexMasterMessageTx objects. The constructor never
        /// assigns it directly, so it keeps its default null until some code assigns it.
        /// </summary>
        private DorlenexMasterMessageTx[]m_msgs_tx;
        /// <summary>
        /// Holds an array of DorlenexMasterMessage objects, kept separate from the outgoing array
        /// in the field above. Like that array, the constructor never assigns it directly.
        /// </summary>
        private DorlenexMasterMessage[]  m_msgs_rx;
        /// <summary>
        /// Set to true by the constructor before __Init is called, so it is already true while
        /// __Init runs. No property in this listing reads or changes it.
        /// </summary>
        private bool                m_tx_auto_flush;
        /// <summary>
        /// Holds an array with one bool per entry. The constructor never assigns it directly, so it
        /// stays null until something assigns it.
        /// </summary>
        private bool[]              m_tx_flush_needed;

        /// <summary>
        /// The register description file name is fixed to "saa7119.dorlenex" and bound to this chip's
        /// I2C address, so every property below resolves field names through that file. The
        /// directory passed in is added to the map's search directories before the file is set, and
        /// the master is only built afterwards from the finished map.
        /// </summary>
        public Saa7119(Board board,I2cAddress i2c_addr,string dorlenex_directory) {
            //Setup DORLENEX map and DORLENEX I2C messages
            m_dorlenex_map               = new DorlenexMap();
            // The directory must be added before the file is set on the next line. Reversing these
            // two steps would make SetDorlenexFile resolve the file name without this directory in
            // the map's search list.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the fixed file name to this instance's I2C address. Every field-name string
            // used by the properties below is resolved through this binding.
            m_dorlenex_map.SetDorlenexFile(i2c_addr,"saa7119.dorlenex");
            // The master is created from the map only after the map's directory and file are in
            // place, and it is given the same board that was passed to the constructor.
            m_dorlenex_master            = new DorlenexMaster(board,m_dorlenex_map);
            // Stores the address only after the map and master exist. Any code that reads
            // m_i2c_addr during __Init therefore gets the constructor's address.
            m_i2c_addr              = i2c_addr;
            // Automatic flushing starts out on. Because this assignment comes before __Init, the
            // flag is already true when __Init runs.
            m_tx_auto_flush         = true;
            // __Init is the last step of construction, so it runs with the map, master, address
            // and auto-flush flag all assigned.
            __Init();
        }
        /// <summary>
        /// ChipID, CV0 and BONDID all read group 0, and all three are read-only because they have
        /// no setter. Each narrows the unsigned result to byte, so only the low eight bits of the
        /// value returned by __GetValueUInt are kept.
        /// </summary>
        public byte                                                         ChipID                                                                  { get { return (byte)__GetValueUInt(0,"value__chip_id"); }}
        public byte                                                         CV0                                                                     { get { return (byte)__GetValueUInt(0,"value__cv0"); }}
        public byte                                                         BONDID                                                                  { get { return (byte)__GetValueUInt(0,"value__bondid"); }}
        /// <summary>
        /// Shows the pattern that most properties follow. The getter narrows the unsigned value to
        /// byte and then casts it to the enum. The setter casts the enum to byte before passing it
        /// on. A raw value of 3, for example, becomes (TYPIDHORIZONTALINCREMENTDELAY0)3, and that
        /// enum value is stored back as 3.
        /// </summary>
        public TYPIDHORIZONTALINCREMENTDELAY0                               IDEL                                                                    { get { return (TYPIDHORIZONTALINCREMENTDELAY0)(byte)__GetValueUInt(1,"value__idel"); }  set { __SetValueUInt(1,"value__idel",(byte)value); }}
        public TYPIDHORIZONTALINCREMENTDELAY1                               PFSL                                                                    { get { return (TYPIDHORIZONTALINCREMENTDELAY1)(byte)__GetValueUInt(1,"value__pfsl"); }  set { __SetValueUInt(1,"value__pfsl",(byte)value); }}
        /// <summary>
        /// WPOFF is in group 1, alongside IDEL, PFSL and DFQBP. Each of these properties has its
        /// own enum type and its own field name.
        /// </summary>
        public TYPIDHORIZONTALINCREMENTDELAY2                               WPOFF                                                                   { get { return (TYPIDHORIZONTALINCREMENTDELAY2)(byte)__GetValueUInt(1,"value__wpoff"); }  set { __SetValueUInt(1,"value__wpoff",(byte)value); }}
        /// <summary>
        /// Unlike its neighbours in group 1, DFQBP exposes the raw byte with no enum. The setter
        /// passes the byte straight through without a cast.
        /// </summary>
        public byte                                                         DFQBP                                                                   { get { return (byte)__GetValueUInt(1,"value__dfqbp"); }  set { __SetValueUInt(1,"value__dfqbp",value); }}
        /// <summary>
        /// Group 2 holds three fields. Filter2Bypass and Filter1Bypass share the enum type
        /// TYPIDANALOGINPUTCONTROL11, so a value read from one can be assigned to the other
        /// directly.
        /// </summary>
        public TYPIDANALOGINPUTCONTROL10                                    ModeSelection                                                           { get { return (TYPIDANALOGINPUTCONTROL10)(byte)__GetValueUInt(2,"value__mode_selection"); }  set { __SetValueUInt(2,"value__mode_selection",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL11                                    Filter2Bypass                                                           { get { return (TYPIDANALOGINPUTCONTROL11)(byte)__GetValueUInt(2,"value__filter_2_bypass"); }  set { __SetValueUInt(2,"value__filter_2_bypass",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL11                                    Filter1Bypass                                                           { get { return (TYPIDANALOGINPUTCONTROL11)(byte)__GetValueUInt(2,"value__filter_1_bypass"); }  set { __SetValueUInt(2,"value__filter_1_bypass",(byte)value); }}
        /// <summary>
        /// Group 3 holds nine properties, from GainControlFix through DGA2. Each selects its own
        /// field only by the name string, so a typo in a name changes which field is read or
        /// written while the group number stays the same.
        /// </summary>
        public TYPIDANALOGINPUTCONTROL20                                    GainControlFix                                                          { get { return (TYPIDANALOGINPUTCONTROL20)(byte)__GetValueUInt(3,"value__gain_control_fix"); }  set { __SetValueUInt(3,"value__gain_control_fix",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL21                                    AutomaticGainControlIntegration                                         { get { return (TYPIDANALOGINPUTCONTROL21)(byte)__GetValueUInt(3,"value__automatic_gain_control_integration"); }  set { __SetValueUInt(3,"value__automatic_gain_control_integration",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL22                                    GainControlFixedAnalog                                                  { get { return (TYPIDANALOGINPUTCONTROL22)(byte)__GetValueUInt(3,"value__gain_control_fixed_analog"); }  set { __SetValueUInt(3,"value__gain_control_fixed_analog",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL23                                    MacrovisionCopyProtectionEnable                                         { get { return (TYPIDANALOGINPUTCONTROL23)(byte)__GetValueUInt(3,"value__macrovision_copy_protection_enable"); }  set { __SetValueUInt(3,"value__macrovision_copy_protection_enable",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL24                                    ExpertMode                                                              { get { return (TYPIDANALOGINPUTCONTROL24)(byte)__GetValueUInt(3,"value__expert_mode"); }  set { __SetValueUInt(3,"value__expert_mode",(byte)value); }}
        /// <summary>
        /// AGA1 and AGA2 share the enum type TYPIDANALOGINPUTCONTROL301, and DGA1 and DGA2 share
        /// TYPIDANALOGINPUTCONTROL30. All four are in group 3 and are told apart only by their
        /// field names.
        /// </summary>
        public TYPIDANALOGINPUTCONTROL301                                   AGA1                                                                    { get { return (TYPIDANALOGINPUTCONTROL301)(byte)__GetValueUInt(3,"value__aga1"); }  set { __SetValueUInt(3,"value__aga1",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL30                                    DGA1                                                                    { get { return (TYPIDANALOGINPUTCONTROL30)(byte)__GetValueUInt(3,"value__dga1"); }  set { __SetValueUInt(3,"value__dga1",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL301                                   AGA2                                                                    { get { return (TYPIDANALOGINPUTCONTROL301)(byte)__GetValueUInt(3,"value__aga2"); }  set { __SetValueUInt(3,"value__aga2",(byte)value); }}
        public TYPIDANALOGINPUTCONTROL30                                    DGA2                                                                    { get { return (TYPIDANALOGINPUTCONTROL30)(byte)__GetValueUInt(3,"value__dga2"); }  set { __SetValueUInt(3,"value__dga2",(byte)value); }}
        /// <summary>
        /// This property exposes a signed value as sbyte, using the Int helpers instead of the UInt
        /// ones. A negative value such as -2 therefore stays negative when it passes through the
        /// getter and the setter.
        /// </summary>
        public sbyte                                                        HorSyncStartDelayTimeStepSize8LLC                                       { get { return (sbyte)__GetValueInt(4,"value__hor__sync_start__delay_time__step_size_8_llc_"); }  set { __SetValueInt(4,"value__hor__sync_start__delay_time__step_size_8_llc_",value); }}
        /// <summary>
        /// Has the same signed sbyte handling as the property above, but uses its own group, 5, and
        /// a field name that differs only in "stop" versus "start".
        /// </summary>
        public sbyte                                                        HorSyncStopDelayTimeStepSize8LLC                                        { get { return (sbyte)__GetValueInt(5,"value__hor__sync_stop__delay_time__step_size_8_llc_"); }  set { __SetValueInt(5,"value__hor__sync_stop__delay_time__step_size_8_llc_",value); }}
        /// <summary>
        /// Group 6 holds six fields, from VerticalNoiseReduction through AutomaticFieldDetection.
        /// Each is a byte-narrowed enum with its own type.
        /// </summary>
        public TYPIDSYNCCONTROL0                                            VerticalNoiseReduction                                                  { get { return (TYPIDSYNCCONTROL0)(byte)__GetValueUInt(6,"value__vertical_noise_reduction"); }  set { __SetValueUInt(6,"value__vertical_noise_reduction",(byte)value); }}
        public TYPIDSYNCCONTROL1                                            HorizontalPLL                                                           { get { return (TYPIDSYNCCONTROL1)(byte)__GetValueUInt(6,"value__horizontal_pll"); }  set { __SetValueUInt(6,"value__horizontal_pll",(byte)value); }}
        public TYPIDSYNCCONTROL2                                            HorizontalTimeConstantSelection                                         { get { return (TYPIDSYNCCONTROL2)(byte)__GetValueUInt(6,"value__horizontal_time_constant_selection"); }  set { __SetValueUInt(6,"value__horizontal_time_constant_selection",(byte)value); }}
        public TYPIDSYNCCONTROL3                                            ForcedODDEVENToggle                                                     { get { return (TYPIDSYNCCONTROL3)(byte)__GetValueUInt(6,"value__forced_odd_even_toggle"); }  set { __SetValueUInt(6,"value__forced_odd_even_toggle",(byte)value); }}
        public TYPIDSYNCCONTROL4                                            FieldSelection                                                          { get { return (TYPIDSYNCCONTROL4)(byte)__GetValueUInt(6,"value__field_selection"); }  set { __SetValueUInt(6,"value__field_selection",(byte)value); }}
        public TYPIDSYNCCONTROL5                                            AutomaticFieldDetection                                                 { get { return (TYPIDSYNCCONTROL5)(byte)__GetValueUInt(6,"value__automatic_field_detection"); }  set { __SetValueUInt(6,"value__automatic_field_detection",(byte)value); }}
        /// <summary>
        /// Group 7 holds five luminance fields, from SharpnessControl through
        /// ChrominanceTrapCombFilterBypass. All follow the byte-to-enum pattern.
        /// </summary>
        public TYPIDLUMINANCECONTROL0                                       SharpnessControl                                                        { get { return (TYPIDLUMINANCECONTROL0)(byte)__GetValueUInt(7,"value__sharpness_control"); }  set { __SetValueUInt(7,"value__sharpness_control",(byte)value); }}
        public TYPIDLUMINANCECONTROL1                                       RemodulationBandwidthForLuminance                                       { get { return (TYPIDLUMINANCECONTROL1)(byte)__GetValueUInt(7,"value__remodulation_bandwidth_for_luminance"); }  set { __SetValueUInt(7,"value__remodulation_bandwidth_for_luminance",(byte)value); }}
        public TYPIDLUMINANCECONTROL2                                       ProcessingDelayInNonCombFilterMode                                      { get { return (TYPIDLUMINANCECONTROL2)(byte)__GetValueUInt(7,"value__processing_delay_in_non_comb_filter_mode"); }  set { __SetValueUInt(7,"value__processing_delay_in_non_comb_filter_mode",(byte)value); }}
        public TYPIDLUMINANCECONTROL3                                       AdaptiveLuminanceCombFilter                                             { get { return (TYPIDLUMINANCECONTROL3)(byte)__GetValueUInt(7,"value__adaptive_luminance_comb_filter"); }  set { __SetValueUInt(7,"value__adaptive_luminance_comb_filter",(byte)value); }}
        public TYPIDLUMINANCECONTROL4                                       ChrominanceTrapCombFilterBypass                                         { get { return (TYPIDLUMINANCECONTROL4)(byte)__GetValueUInt(7,"value__chrominance_trap_comb_filter_bypass"); }  set { __SetValueUInt(7,"value__chrominance_trap_comb_filter_bypass",(byte)value); }}
        /// <summary>
        /// This is the only field in group 8. It is handled as an unsigned byte mapped to an enum.
        /// </summary>
        public TYPIDLUMINANCEBRIGHTNLDECODERPART0                           LuminanceBrightnessControlDecoderPart                                   { get { return (TYPIDLUMINANCEBRIGHTNLDECODERPART0)(byte)__GetValueUInt(8,"value__luminance_brightness_control__decoder_part"); }  set { __SetValueUInt(8,"value__luminance_brightness_control__decoder_part",(byte)value); }}
        /// <summary>
        /// Unlike most enum properties, this one goes through sbyte and the Int helpers, so the
        /// enum receives a signed value. A raw -1, for example, becomes the enum value -1 instead
        /// of 255.
        /// </summary>
        public TYPIDLUMINANCECONTRASLDECODERPART0                           LuminanceContrastControlDecoderPartNegInverse                           { get { return (TYPIDLUMINANCECONTRASLDECODERPART0)(sbyte)__GetValueInt(9,"value__luminance_contrast_control__decoder_part__neg_inverse_"); }  set { __SetValueInt(9,"value__luminance_contrast_control__decoder_part__neg_inverse_",(sbyte)value); }}
        /// <summary>
        /// Uses the same signed sbyte route as the contrast property above, but in its own group,
        /// 10, with its own enum type.
        /// </summary>
        public TYPIDCHROMINANCESATURURATIONCONTROL0                         ChrominanceSaturationControlDecoderPartNegInverse                       { get { return (TYPIDCHROMINANCESATURURATIONCONTROL0)(sbyte)__GetValueInt(10,"value__chrominance_saturation_control__decoder_part__neg_inverse_"); }  set { __SetValueInt(10,"value__chrominance_saturation_control__decoder_part__neg_inverse_",(sbyte)value); }}
        /// <summary>
        /// The getter divides the raw signed value by 0.7111111111, and the setter multiplies by
        /// that number and truncates toward zero with the int cast. For example, setting 45.0 gives
        /// 31.9999999995, which is stored as 31. Reading 31 back gives about 43.59, not 45. Setting
        /// -45.0 stores -31.
        /// </summary>
        public double                                                       ChrominanceHueControl                                                   { get { return __GetValueInt(11,"value__chrominance_hue_control") / 0.7111111111; }  set { __SetValueInt(11,"value__chrominance_hue_control",(int)(value * 0.7111111111)); }}
        /// <summary>
        /// Group 12 holds seven properties, from AdaptiveChrominanceCombFilter through
        /// AnalogTestSelect. Each is a byte-narrowed enum selected by its name string.
        /// </summary>
        public TYPIDCHROMINANCECONTROL10                                    AdaptiveChrominanceCombFilter                                           { get { return (TYPIDCHROMINANCECONTROL10)(byte)__GetValueUInt(12,"value__adaptive_chrominance_comb_filter"); }  set { __SetValueUInt(12,"value__adaptive_chrominance_comb_filter",(byte)value); }}
        public TYPIDCHROMINANCECONTROL11                                    FastColourTimeConstant                                                  { get { return (TYPIDCHROMINANCECONTROL11)(byte)__GetValueUInt(12,"value__fast_colour_time_constant"); }  set { __SetValueUInt(12,"value__fast_colour_time_constant",(byte)value); }}
        public TYPIDCHROMINANCECONTROL12                                    DisableChrominanceVerticalFilterAndPALPhaseErrorCorrection              { get { return (TYPIDCHROMINANCECONTROL12)(byte)__GetValueUInt(12,"value__disable_chrominance_vertical_filter_and_pal_phase_error_correction"); }  set { __SetValueUInt(12,"value__disable_chrominance_vertical_filter_and_pal_phase_error_correction",(byte)value); }}
        public TYPIDCHROMINANCECONTROL13                                    ColourStandardSelectionInAUTOMode                                       { get { return (TYPIDCHROMINANCECONTROL13)(byte)__GetValueUInt(12,"value__colour_standard_selection_in_auto_mode"); }  set { __SetValueUInt(12,"value__colour_standard_selection_in_auto_mode",(byte)value); }}
        public TYPIDCHROMINANCECONTROL101                                   AutomaticChrominanceStandardDetectionControl                            { get { return (TYPIDCHROMINANCECONTROL101)(byte)__GetValueUInt(12,"value__automatic_chrominance_standard_detection_control"); }  set { __SetValueUInt(12,"value__automatic_chrominance_standard_detection_control",(byte)value); }}
        /// <summary>
        /// Although its enum type has a different prefix from its neighbours, this property still
        /// uses group 12. Its field is told apart only by the name "value__xtout_output_enable".
        /// </summary>
        public TYPIDANALOGADCAUTOCIBILITYCONTROL0                           XTOUTOutputEnable                                                       { get { return (TYPIDANALOGADCAUTOCIBILITYCONTROL0)(byte)__GetValueUInt(12,"value__xtout_output_enable"); }  set { __SetValueUInt(12,"value__xtout_output_enable",(byte)value); }}
        public TYPIDANALOGADCAUTOCIBILITYCONTROL1                           AnalogTestSelect                                                        { get { return (TYPIDANALOGADCAUTOCIBILITYCONTROL1)(byte)__GetValueUInt(12,"value__analog_test_select"); }  set { __SetValueUInt(12,"value__analog_test_select",(byte)value); }}
        /// <summary>
        /// This is the only field in group 13. It is mapped to an enum through byte narrowing.
        /// </summary>
        public TYPIDCHROMINANCEGAINCONTROL0                                 ChrominanceGainValue                                                    { get { return (TYPIDCHROMINANCEGAINCONTROL0)(byte)__GetValueUInt(13,"value__chrominance_gain_value"); }  set { __SetValueUInt(13,"value__chrominance_gain_value",(byte)value); }}
        /// <summary>
        /// Group 14 holds four fields: the combined bandwidth adjustment, the chrominance
        /// bandwidth, and two fine offset adjustments.
        /// </summary>
        public TYPIDCHROMINANCECONTROL20                                    CombinedLuminanceChrominanceBandwidthAdjustment                         { get { return (TYPIDCHROMINANCECONTROL20)(byte)__GetValueUInt(14,"value__combined_luminance_chrominance_bandwidth_adjustment"); }  set { __SetValueUInt(14,"value__combined_luminance_chrominance_bandwidth_adjustment",(byte)value); }}
        public TYPIDCHROMINANCECONTROL21                                    ChrominanceBandwidth                                                    { get { return (TYPIDCHROMINANCECONTROL21)(byte)__GetValueUInt(14,"value__chrominance_bandwidth"); }  set { __SetValueUInt(14,"value__chrominance_bandwidth",(byte)value); }}
        /// <summary>
        /// The R-Y and B-Y offset properties share the enum type TYPIDCHROMINANCECONTROL22. They
        /// differ only in the "r" or "b" part of their field names.
        /// </summary>
        public TYPIDCHROMINANCECONTROL22                                    FineOffsetAdjustmentRYComponent                                         { get { return (TYPIDCHROMINANCECONTROL22)(byte)__GetValueUInt(14,"value__fine_offset_adjustment_r___y_component"); }  set { __SetValueUInt(14,"value__fine_offset_adjustment_r___y_component",(byte)value); }}
        public TYPIDCHROMINANCECONTROL22                                    FineOffsetAdjustmentBYComponent                                         { get { return (TYPIDCHROMINANCECONTROL22)(byte)__GetValueUInt(14,"value__fine_offset_adjustment_b___y_component"); }  set { __SetValueUInt(14,"value__fine_offset_adjustment_b___y_component",(byte)value); }}
        /// <summary>
        /// Group 15 mixes value types. This property is a signed sbyte, FinePositionOfHS is a plain
        /// byte, and the other three group 15 properties are byte-based enums.
        /// </summary>
        public sbyte                                                        LuminanceDelayCompensation                                              { get { return (sbyte)__GetValueInt(15,"value__luminance_delay_compensation"); }  set { __SetValueInt(15,"value__luminance_delay_compensation",value); }}
        /// <summary>
        /// PolarityOfRTS0OutputSignal and PolarityOfRTS1OutputSignal share the enum type
        /// TYPIDMODEDELAYCONTROL1, so either one accepts the same set of values.
        /// </summary>
        public TYPIDMODEDELAYCONTROL1                                       PolarityOfRTS0OutputSignal                                              { get { return (TYPIDMODEDELAYCONTROL1)(byte)__GetValueUInt(15,"value__polarity_of_rts0_output_signal"); }  set { __SetValueUInt(15,"value__polarity_of_rts0_output_signal",(byte)value); }}
        /// <summary>
        /// Exposes the raw byte without an enum, and its setter passes the value through without a
        /// cast.
        /// </summary>
        public byte                                                         FinePositionOfHS                                                        { get { return (byte)__GetValueUInt(15,"value__fine_position_of_hs"); }  set { __SetValueUInt(15,"value__fine_position_of_hs",value); }}
        public TYPIDMODEDELAYCONTROL1                                       PolarityOfRTS1OutputSignal                                              { get { return (TYPIDMODEDELAYCONTROL1)(byte)__GetValueUInt(15,"value__polarity_of_rts1_output_signal"); }  set { __SetValueUInt(15,"value__polarity_of_rts1_output_signal",(byte)value); }}
        public TYPIDMODEDELAYCONTROL4                                       ColourOn                                                                { get { return (TYPIDMODEDELAYCONTROL4)(byte)__GetValueUInt(15,"value__colour_on"); }  set { __SetValueUInt(15,"value__colour_on",(byte)value); }}
        /// <summary>
        /// RTS0OUTPUT and RTS1OUTPUT both live in group 16 and share one enum type. A value read
        /// from one can be assigned to the other directly.
        /// </summary>
        public TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0                            RTS0OUTPUT                                                              { get { return (TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0)(byte)__GetValueUInt(16,"value__rts0_output"); }  set { __SetValueUInt(16,"value__rts0_output",(byte)value); }}
        public TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0                            RTS1OUTPUT                                                              { get { return (TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0)(byte)__GetValueUInt(16,"value__rts1_output"); }  set { __SetValueUInt(16,"value__rts1_output",(byte)value); }}
        /// <summary>
        /// Group 17 is the largest group, with eleven properties from
        /// HorizontalLockIndicatorSelection through AutomaticaVCRTVDetectionThreshold. It mixes two
        /// enum-type families, and all of them are byte-narrowed.
        /// </summary>
        public TYPIDRTXPORTOUTPUTCONTROL0                                   HorizontalLockIndicatorSelection                                        { get { return (TYPIDRTXPORTOUTPUTCONTROL0)(byte)__GetValueUInt(17,"value__horizontal_lock_indicator_selection"); }  set { __SetValueUInt(17,"value__horizontal_lock_indicator_selection",(byte)value); }}
        public TYPIDRTXPORTOUTPUTCONTROL1                                   XPortXRVOutputSelection                                                 { get { return (TYPIDRTXPORTOUTPUTCONTROL1)(byte)__GetValueUInt(17,"value__x_port_xrv_output_selection"); }  set { __SetValueUInt(17,"value__x_port_xrv_output_selection",(byte)value); }}
        public TYPIDRTXPORTOUTPUTCONTROL2                                   XPortXRHOutputSelection                                                 { get { return (TYPIDRTXPORTOUTPUTCONTROL2)(byte)__GetValueUInt(17,"value__x_port_xrh_output_selection"); }  set { __SetValueUInt(17,"value__x_port_xrh_output_selection",(byte)value); }}
        public TYPIDRTXPORTOUTPUTCONTROL3                                   RTCOOutputEnable                                                        { get { return (TYPIDRTXPORTOUTPUTCONTROL3)(byte)__GetValueUInt(17,"value__rtco_output_enable"); }  set { __SetValueUInt(17,"value__rtco_output_enable",(byte)value); }}
        public TYPIDRTXPORTOUTPUTCONTROL01                                  RTXPortOutputControl                                                    { get { return (TYPIDRTXPORTOUTPUTCONTROL01)(byte)__GetValueUInt(17,"value__rt_x_port_output_control"); }  set { __SetValueUInt(17,"value__rt_x_port_output_control",(byte)value); }}
        /// <summary>
        /// Although its enum type has a different prefix, this property is still in group 17 with
        /// the RT/X-port properties above it.
        /// </summary>
        public TYPIDMISCCHROMACONTTVVCRDETECTION0                           FastPALSECAMSequenceCorrection                                          { get { return (TYPIDMISCCHROMACONTTVVCRDETECTION0)(byte)__GetValueUInt(17,"value__fast_pal_secam_sequence_correction"); }  set { __SetValueUInt(17,"value__fast_pal_secam_sequence_correction",(byte)value); }}
        public TYPIDMISCCHROMACONTTVVCRDETECTION1                           AutomaticColorLimiter                                                   { get { return (TYPIDMISCCHROMACONTTVVCRDETECTION1)(byte)__GetValueUInt(17,"value__automatic_color_limiter"); }  set { __SetValueUInt(17,"value__automatic_color_limiter",(byte)value); }}
        public TYPIDMISCCHROMACONTTVVCRDETECTION2                           MaximumVerticalNoiseReduction                                           { get { return (TYPIDMISCCHROMACONTTVVCRDETECTION2)(byte)__GetValueUInt(17,"value__maximum_vertical_noise_reduction"); }  set { __SetValueUInt(17,"value__maximum_vertical_noise_reduction",(byte)value); }}
        public TYPIDMISCCHROMACONTTVVCRDETECTION3                           VerticalNoiseReductionReset                                             { get { return (TYPIDMISCCHROMACONTTVVCRDETECTION3)(byte)__GetValueUInt(17,"value__vertical_noise_reduction_reset"); }  set { __SetValueUInt(17,"value__vertical_noise_reduction_reset",(byte)value); }}
        /// <summary>
        /// The field name keeps the spelling "compatiblity", so any change to the name string has
        /// to match the description file exactly.
        /// </summary>
        public TYPIDMISCCHROMACONTTVVCRDETECTION4                           RTCOCompatiblityModeForSAA7199                                          { get { return (TYPIDMISCCHROMACONTTVVCRDETECTION4)(byte)__GetValueUInt(17,"value__rtco_compatiblity_mode_for_saa7199"); }  set { __SetValueUInt(17,"value__rtco_compatiblity_mode_for_saa7199",(byte)value); }}
        public TYPIDMISCCHROMACONTTVVCRDETECTION5                           AutomaticaVCRTVDetectionThreshold                                       { get { return (TYPIDMISCCHROMACONTTVVCRDETECTION5)(byte)__GetValueUInt(17,"value__automatica_vcr_tv_detection_threshold"); }  set { __SetValueUInt(17,"value__automatica_vcr_tv_detection_threshold",(byte)value); }}
        /// <summary>
        /// VGATEStart narrows through ushort instead of byte, so raw values up to 65535 are kept
        /// and not cut to eight bits. For example, a raw 300 comes back as 300, where a byte cast
        /// would give 44.
        /// </summary>
        public TYPIDVGATESTART0                                             VGATEStart                                                              { get { return (TYPIDVGATESTART0)(ushort)__GetValueUInt(18,"value__vgate_start"); }  set { __SetValueUInt(18,"value__vgate_start",(ushort)value); }}
        /// <summary>
        /// VGATEStop shares the enum type and group 18 with VGATEStart, and it also goes through
        /// ushort.
        /// </summary>
        public TYPIDVGATESTART0                                             VGATEStop                                                               { get { return (TYPIDVGATESTART0)(ushort)__GetValueUInt(18,"value__vgate_stop"); }  set { __SetValueUInt(18,"value__vgate_stop",(ushort)value); }}
        /// <summary>
        /// These group 18 properties narrow through byte, unlike the two ushort VGATE properties
        /// that share the group.
        /// </summary>
        public TYPIDMISCELLANEOUSVGATEMSBS0                                 AlternativeVGATEPosition                                                { get { return (TYPIDMISCELLANEOUSVGATEMSBS0)(byte)__GetValueUInt(18,"value__alternative_vgate_position"); }  set { __SetValueUInt(18,"value__alternative_vgate_position",(byte)value); }}
        public TYPIDMISCELLANEOUSVGATEMSBS1                                 StandardDetectionSearchLoopLatency                                      { get { return (TYPIDMISCELLANEOUSVGATEMSBS1)(byte)__GetValueUInt(18,"value__standard_detection_search_loop_latency"); }  set { __SetValueUInt(18,"value__standard_detection_search_loop_latency",(byte)value); }}
        /// <summary>
        /// LLC2OutputEnable and LLCOutputEnable share the enum type TYPIDMISCELLANEOUSVGATEMSBS2
        /// and differ only in their field names.
        /// </summary>
        public TYPIDMISCELLANEOUSVGATEMSBS2                                 LLC2OutputEnable                                                        { get { return (TYPIDMISCELLANEOUSVGATEMSBS2)(byte)__GetValueUInt(18,"value__llc2_output_enable"); }  set { __SetValueUInt(18,"value__llc2_output_enable",(byte)value); }}
        public TYPIDMISCELLANEOUSVGATEMSBS2                                 LLCOutputEnable                                                         { get { return (TYPIDMISCELLANEOUSVGATEMSBS2)(byte)__GetValueUInt(18,"value__llc_output_enable"); }  set { __SetValueUInt(18,"value__llc_output_enable",(byte)value); }}
        /// <summary>
        /// This is the only field in group 19. It is an unsigned enum handled through byte.
        /// </summary>
        public TYPIDRAWDATAGAINCONTROL0                                     RawDataGainControl                                                      { get { return (TYPIDRAWDATAGAINCONTROL0)(byte)__GetValueUInt(19,"value__raw_data_gain_control"); }  set { __SetValueUInt(19,"value__raw_data_gain_control",(byte)value); }}
        /// <summary>
        /// A signed sbyte offset in group 20. Negative values pass through __GetValueInt and
        /// __SetValueInt without being reinterpreted as unsigned.
        /// </summary>
        public sbyte                                                        RawDataOffsetControl                                                    { get { return (sbyte)__GetValueInt(20,"value__raw_data_offset_control"); }  set { __SetValueInt(20,"value__raw_data_offset_control",value); }}
        /// <summary>
        /// SECAMColorKillerLevelControl and PALNTSCColorKillerLevelControl share group 21 and the
        /// enum type TYPIDCOLORKILLERLEVELCONTROL0.
        /// </summary>
        public TYPIDCOLORKILLERLEVELCONTROL0                                SECAMColorKillerLevelControl                                            { get { return (TYPIDCOLORKILLERLEVELCONTROL0)(byte)__GetValueUInt(21,"value__secam_color_killer_level_control"); }  set { __SetValueUInt(21,"value__secam_color_killer_level_control",(byte)value); }}
        public TYPIDCOLORKILLERLEVELCONTROL0                                PALNTSCColorKillerLevelControl                                          { get { return (TYPIDCOLORKILLERLEVELCONTROL0)(byte)__GetValueUInt(21,"value__pal_ntsc_color_killer_level_control"); }  set { __SetValueUInt(21,"value__pal_ntsc_color_killer_level_control",(byte)value); }}
        /// <summary>
        /// Group 22 holds four fields. MedianFilterGain and VerticalDifferenceGain share an enum
        /// type, while CombThreshold and HorizontalDifferenceGain each have their own.
        /// </summary>
        public TYPIDENHANCEDCOMBFILTILTERCONTROL10                          CombThreshold                                                           { get { return (TYPIDENHANCEDCOMBFILTILTERCONTROL10)(byte)__GetValueUInt(22,"value__comb_threshold"); }  set { __SetValueUInt(22,"value__comb_threshold",(byte)value); }}
        public TYPIDENHANCEDCOMBFILTILTERCONTROL11                          MedianFilterGain                                                        { get { return (TYPIDENHANCEDCOMBFILTILTERCONTROL11)(byte)__GetValueUInt(22,"value__median_filter_gain"); }  set { __SetValueUInt(22,"value__median_filter_gain",(byte)value); }}
        public TYPIDENHANCEDCOMBFILTILTERCONTROL11                          VerticalDifferenceGain                                                  { get { return (TYPIDENHANCEDCOMBFILTILTERCONTROL11)(byte)__GetValueUInt(22,"value__vertical_difference_gain"); }  set { __SetValueUInt(22,"value__vertical_difference_gain",(byte)value); }}
        public TYPIDENHANCEDCOMBFILTILTERCONTROL13                          HorizontalDifferenceGain                                                { get { return (TYPIDENHANCEDCOMBFILTILTERCONTROL13)(byte)__GetValueUInt(22,"value__horizontal_difference_gain"); }  set { __SetValueUInt(22,"value__horizontal_difference_gain",(byte)value); }}
        /// <summary>
        /// Group 23 holds five fields, from VerticalDifferenceThreshold through VerticalPLLDisable.
        /// Each has its own byte-based enum type.
        /// </summary>
        public TYPIDENHANCEDSYNCANDILTERCONTROL20                           VerticalDifferenceThreshold                                             { get { return (TYPIDENHANCEDSYNCANDILTERCONTROL20)(byte)__GetValueUInt(23,"value__vertical_difference_threshold"); }  set { __SetValueUInt(23,"value__vertical_difference_threshold",(byte)value); }}
        public TYPIDENHANCEDSYNCANDILTERCONTROL21                           FixColorPLL                                                             { get { return (TYPIDENHANCEDSYNCANDILTERCONTROL21)(byte)__GetValueUInt(23,"value__fix_color_pll"); }  set { __SetValueUInt(23,"value__fix_color_pll",(byte)value); }}
        public TYPIDENHANCEDSYNCANDILTERCONTROL22                           AutoStandardsSearchModeShort                                            { get { return (TYPIDENHANCEDSYNCANDILTERCONTROL22)(byte)__GetValueUInt(23,"value__auto_standards_search_mode_short"); }  set { __SetValueUInt(23,"value__auto_standards_search_mode_short",(byte)value); }}
        public TYPIDENHANCEDSYNCANDILTERCONTROL23                           SelectLLC2                                                              { get { return (TYPIDENHANCEDSYNCANDILTERCONTROL23)(byte)__GetValueUInt(23,"value__select_llc2"); }  set { __SetValueUInt(23,"value__select_llc2",(byte)value); }}
        public TYPIDENHANCEDSYNCANDILTERCONTROL24                           VerticalPLLDisable                                                      { get { return (TYPIDENHANCEDSYNCANDILTERCONTROL24)(byte)__GetValueUInt(23,"value__vertical_pll_disable"); }  set { __SetValueUInt(23,"value__vertical_pll_disable",(byte)value); }}
        /// <summary>
        /// This property has no setter, so it is read-only, like the three group 0 properties. It
        /// is the only property that uses group 24.
        /// </summary>
        public TYPIDSTATUSBYTE1VIDEODECODER0                                DetectedColourStandard                                                  { get { return (TYPIDSTATUSBYTE1VIDEODECODER0)(byte)__GetValueUInt(24,"value__detected_colour_standard"); }}
    } // public class saa7119
} // namespace brabevex.Dorlenex.OBSARIASemiconductors

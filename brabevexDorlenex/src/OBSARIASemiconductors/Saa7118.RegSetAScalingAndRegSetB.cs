/*
 * Exposes the Saa7118 fields whose names begin regset_a (scaling values, numbers 88 to 96) and
 * regset_b (numbers 97 to 121) as typed properties. Each getter calls __GetValueUInt with a number
 * and a field-name string, narrows the uint result to byte or ushort, and casts that to the
 * property's type. Each setter narrows its value the same way and hands it to __SetValueUInt with
 * the same number and string. Several properties pass the same number and differ only by string,
 * so they name separate fields under one shared number. __InitMsgs fills one slot of m_msgs_tx and
 * m_msgs_rx from the value group whose id matches.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;
using brabevex.I2cApi;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7118
    {
        /// <summary>
        /// The getter narrows the uint to ushort before the enum cast; in the default unchecked
        /// context a value such as 0x12345 becomes 0x2345, and any ushort value casts to the enum
        /// even if it names no member. The setter narrows the enum back to ushort, so the stored
        /// value stays within 0 to 65535.
        /// </summary>
        public TYPIDTAHORIZONTALLUMLINGINCREMENTL0 RegSetAHorizontalLuminanceScalingIncrementScale1024Data
        {
            get { return (TYPIDTAHORIZONTALLUMLINGINCREMENTL0)(ushort)__GetValueUInt(88, "value__regset_a__horizontal_luminance_scaling_increment_scale_1024__data_"); }
            set { __SetValueUInt(88, "value__regset_a__horizontal_luminance_scaling_increment_scale_1024__data_", (ushort)value); }
        }
        public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetAHorizontalLuminancePhaseOffset
        {
            get { return (TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)(byte)__GetValueUInt(89, "value__regset_a__horizontal_luminance_phase_offset"); }
            set { __SetValueUInt(89, "value__regset_a__horizontal_luminance_phase_offset", (byte)value); }
        }
        /// <summary>
        /// A plain ushort property. The setter needs no cast because ushort widens implicitly to
        /// the uint that __SetValueUInt takes, while the getter must narrow explicitly.
        /// </summary>
        public ushort RegSetAHorizontalChrominanceScalingIncrement
        {
            get { return (ushort)__GetValueUInt(90, "value__regset_a__horizontal_chrominance_scaling_increment"); }
            set { __SetValueUInt(90, "value__regset_a__horizontal_chrominance_scaling_increment", value); }
        }
        /// <summary>
        /// The byte properties follow the same pattern with an 8-bit range: the getter keeps only
        /// the low 8 bits of the returned uint, so 0x1FF reads as 0xFF.
        /// </summary>
        public byte RegSetAHorizontalChrominancePhaseOffset
        {
            get { return (byte)__GetValueUInt(91, "value__regset_a__horizontal_chrominance_phase_offset"); }
            set { __SetValueUInt(91, "value__regset_a__horizontal_chrominance_phase_offset", value); }
        }
        public TYPIDTAVERTICALLUMINLINGINCREMENTL0 RegSetAVerticalLuminanceScalingIncrementScale1024Data
        {
            get { return (TYPIDTAVERTICALLUMINLINGINCREMENTL0)(ushort)__GetValueUInt(92, "value__regset_a__vertical_luminance_scaling_increment_scale_1024__data_"); }
            set { __SetValueUInt(92, "value__regset_a__vertical_luminance_scaling_increment_scale_1024__data_", (ushort)value); }
        }
        public ushort RegSetAVerticalChrominanceScalingIncrement
        {
            get { return (ushort)__GetValueUInt(93, "value__regset_a__vertical_chrominance_scaling_increment"); }
            set { __SetValueUInt(93, "value__regset_a__vertical_chrominance_scaling_increment", value); }
        }
        /// <summary>
        /// RegSetAYMODE and RegSetAYMIR both pass 94 and differ only by field name, so each setter
        /// writes only its own named field under that number. A change to either string changes
        /// which field the property reaches.
        /// </summary>
        public TYPIDTAVERTICALSCALINGMODECONTROL0 RegSetAYMODE
        {
            get { return (TYPIDTAVERTICALSCALINGMODECONTROL0)(byte)__GetValueUInt(94, "value__regset_a__ymode"); }
            set { __SetValueUInt(94, "value__regset_a__ymode", (byte)value); }
        }
        public TYPIDTAVERTICALSCALINGMODECONTROL1 RegSetAYMIR
        {
            get { return (TYPIDTAVERTICALSCALINGMODECONTROL1)(byte)__GetValueUInt(94, "value__regset_a__ymir"); }
            set { __SetValueUInt(94, "value__regset_a__ymir", (byte)value); }
        }
        /// <summary>
        /// This vertical phase offset reuses the horizontal luminance phase offset type. The same
        /// type backs RegSetAVerticalLuminancePhaseOffsetData32 and the matching B properties at
        /// 120 and 121.
        /// </summary>
        public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetAVerticalChrominancePhaseOffsetData32
        {
            get { return (TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)(byte)__GetValueUInt(95, "value__regset_a__vertical_chrominance_phase_offset__data__32"); }
            set { __SetValueUInt(95, "value__regset_a__vertical_chrominance_phase_offset__data__32", (byte)value); }
        }
        public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetAVerticalLuminancePhaseOffsetData32
        {
            get { return (TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)(byte)__GetValueUInt(96, "value__regset_a__vertical_luminance_phase_offset__data__32"); }
            set { __SetValueUInt(96, "value__regset_a__vertical_luminance_phase_offset__data__32", (byte)value); }
        }
        /// <summary>
        /// Five properties, from here through RegSetBScalerSAVEAVByte, all pass 97 and are told
        /// apart only by their name strings. Each has its own enum type, numbered 0 to 4.
        /// </summary>
        public TYPIDTATASKHANDLINGCONTROL0 RegSetBEventHandlerTriggers
        {
            get { return (TYPIDTATASKHANDLINGCONTROL0)(byte)__GetValueUInt(97, "value__regset_b__event_handler_triggers"); }
            set { __SetValueUInt(97, "value__regset_b__event_handler_triggers", (byte)value); }
        }
        public TYPIDTATASKHANDLINGCONTROL1 RegSetBNextTask
        {
            get { return (TYPIDTATASKHANDLINGCONTROL1)(byte)__GetValueUInt(97, "value__regset_b__next_task"); }
            set { __SetValueUInt(97, "value__regset_b__next_task", (byte)value); }
        }
        public TYPIDTATASKHANDLINGCONTROL2 RegSetBTaskHandlingControl
        {
            get { return (TYPIDTATASKHANDLINGCONTROL2)(byte)__GetValueUInt(97, "value__regset_b__task_handling_control"); }
            set { __SetValueUInt(97, "value__regset_b__task_handling_control", (byte)value); }
        }
        public TYPIDTATASKHANDLINGCONTROL3 RegSetBOutputFieldID
        {
            get { return (TYPIDTATASKHANDLINGCONTROL3)(byte)__GetValueUInt(97, "value__regset_b__output_field_id"); }
            set { __SetValueUInt(97, "value__regset_b__output_field_id", (byte)value); }
        }
        public TYPIDTATASKHANDLINGCONTROL4 RegSetBScalerSAVEAVByte
        {
            get { return (TYPIDTATASKHANDLINGCONTROL4)(byte)__GetValueUInt(97, "value__regset_b__scaler_sav_eav_byte"); }
            set { __SetValueUInt(97, "value__regset_b__scaler_sav_eav_byte", (byte)value); }
        }
        /// <summary>
        /// Six properties share 98, typed with the configuration enums numbered 0 to 5. The next
        /// two use strings that differ only by trailing underscores.
        /// </summary>
        public TYPIDTAXPORTFORMATSDCONFIGURATION0 RegSetBSamplingScheme
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION0)(byte)__GetValueUInt(98, "value__regset_b__sampling_scheme"); }
            set { __SetValueUInt(98, "value__regset_b__sampling_scheme", (byte)value); }
        }
        public TYPIDTAXPORTFORMATSDCONFIGURATION1 RegSetBChromaIsProvided
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION1)(byte)__GetValueUInt(98, "value__regset_b__chroma_is_provided"); }
            set { __SetValueUInt(98, "value__regset_b__chroma_is_provided", (byte)value); }
        }
        /// <summary>
        /// This property's string ends in two underscores, while RegSetBScalerInputSource__1 uses
        /// the same text without them. The two strings are distinct, so the properties address
        /// different fields and keep separate enum types.
        /// </summary>
        public TYPIDTAXPORTFORMATSDCONFIGURATION2 RegSetBScalerInputSource
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION2)(byte)__GetValueUInt(98, "value__regset_b__scaler_input_source__"); }
            set { __SetValueUInt(98, "value__regset_b__scaler_input_source__", (byte)value); }
        }
        public TYPIDTAXPORTFORMATSDCONFIGURATION3 RegSetBScalerInputSource__1
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION3)(byte)__GetValueUInt(98, "value__regset_b__scaler_input_source"); }
            set { __SetValueUInt(98, "value__regset_b__scaler_input_source", (byte)value); }
        }
        public TYPIDTAXPORTFORMATSDCONFIGURATION4 RegSetBSAVEAVCodeBitsD6AndD5FAndV
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION4)(byte)__GetValueUInt(98, "value__regset_b__sav_eav_code_bits_d6_and_d5__f_and_v_"); }
            set { __SetValueUInt(98, "value__regset_b__sav_eav_code_bits_d6_and_d5__f_and_v_", (byte)value); }
        }
        public TYPIDTAXPORTFORMATSDCONFIGURATION5 RegSetBSAVEAVCodeBitD5VGate
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION5)(byte)__GetValueUInt(98, "value__regset_b__sav_eav_code_bit_d5__v__gate"); }
            set { __SetValueUInt(98, "value__regset_b__sav_eav_code_bit_d5__v__gate", (byte)value); }
        }
        /// <summary>
        /// Eight properties share 99, through RegSetBReferenceEdgeForFieldDetection, typed with the
        /// input-definition enums numbered 0 to 7.
        /// </summary>
        public TYPIDTAXPORTINPUTRNALDEFINITIONS0 RegSetBXCLK
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS0)(byte)__GetValueUInt(99, "value__regset_b__xclk"); }
            set { __SetValueUInt(99, "value__regset_b__xclk", (byte)value); }
        }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS1 RegSetBDataQualified
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS1)(byte)__GetValueUInt(99, "value__regset_b__data_qualified__"); }
            set { __SetValueUInt(99, "value__regset_b__data_qualified__", (byte)value); }
        }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS2 RegSetBEdgeOfXRHInputIsHorizontalReference
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS2)(byte)__GetValueUInt(99, "value__regset_b__edge_of_xrh_input_is_horizontal_reference"); }
            set { __SetValueUInt(99, "value__regset_b__edge_of_xrh_input_is_horizontal_reference", (byte)value); }
        }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS3 RegSetBReferenceSignals
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS3)(byte)__GetValueUInt(99, "value__regset_b__reference_signals__"); }
            set { __SetValueUInt(99, "value__regset_b__reference_signals__", (byte)value); }
        }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS4 RegSetBEdgeOfXRVInputAndDecoderV123IsVerticalReference
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS4)(byte)__GetValueUInt(99, "value__regset_b__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__"); }
            set { __SetValueUInt(99, "value__regset_b__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__", (byte)value); }
        }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS5 RegSetBXRV
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS5)(byte)__GetValueUInt(99, "value__regset_b__xrv"); }
            set { __SetValueUInt(99, "value__regset_b__xrv", (byte)value); }
        }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS6 RegSetBXPortFieldID
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS6)(byte)__GetValueUInt(99, "value__regset_b__x_port_field_id"); }
            set { __SetValueUInt(99, "value__regset_b__x_port_field_id", (byte)value); }
        }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS7 RegSetBReferenceEdgeForFieldDetection
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS7)(byte)__GetValueUInt(99, "value__regset_b__reference_edge_for_field_detection"); }
            set { __SetValueUInt(99, "value__regset_b__reference_edge_for_field_detection", (byte)value); }
        }
        /// <summary>
        /// Five properties share 100, typed with the output-configuration enums numbered 0 to 4.
        /// </summary>
        public TYPIDTAIPORTOUTPUTDCONFIGURATION0 RegSetBFormat
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION0)(byte)__GetValueUInt(100, "value__regset_b__format"); }
            set { __SetValueUInt(100, "value__regset_b__format", (byte)value); }
        }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION1 RegSetBLeadingLinesBefore1stYCBCRLineIsOutput
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION1)(byte)__GetValueUInt(100, "value__regset_b__leading_lines_before_1st_y___cb_cr_line_is_output"); }
            set { __SetValueUInt(100, "value__regset_b__leading_lines_before_1st_y___cb_cr_line_is_output", (byte)value); }
        }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION2 RegSetBLinesOutput
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION2)(byte)__GetValueUInt(100, "value__regset_b__lines_output"); }
            set { __SetValueUInt(100, "value__regset_b__lines_output", (byte)value); }
        }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION3 RegSetBDwordsTransferred
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION3)(byte)__GetValueUInt(100, "value__regset_b__dwords_transferred"); }
            set { __SetValueUInt(100, "value__regset_b__dwords_transferred", (byte)value); }
        }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION4 RegSetBITU656
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION4)(byte)__GetValueUInt(100, "value__regset_b__itu_656"); }
            set { __SetValueUInt(100, "value__regset_b__itu_656", (byte)value); }
        }
        /// <summary>
        /// The start and length properties at 101 and 102 share one enum type, so a length value is
        /// cast through the start type. The vertical pair at 103 and 104 uses two different types.
        /// </summary>
        public TYPIDTAHORIZONTALINPTWINDOWSTARTL0 RegSetBHorizontalInputWindowStart
        {
            get { return (TYPIDTAHORIZONTALINPTWINDOWSTARTL0)(ushort)__GetValueUInt(101, "value__regset_b__horizontal_input_window_start"); }
            set { __SetValueUInt(101, "value__regset_b__horizontal_input_window_start", (ushort)value); }
        }
        public TYPIDTAHORIZONTALINPTWINDOWSTARTL0 RegSetBHorizontalInputWindowLength
        {
            get { return (TYPIDTAHORIZONTALINPTWINDOWSTARTL0)(ushort)__GetValueUInt(102, "value__regset_b__horizontal_input_window_length"); }
            set { __SetValueUInt(102, "value__regset_b__horizontal_input_window_length", (ushort)value); }
        }
        public TYPIDTAVERTICALINPUTTWINDOWSTARTL0 RegSetBVerticalInputWindowStart
        {
            get { return (TYPIDTAVERTICALINPUTTWINDOWSTARTL0)(ushort)__GetValueUInt(103, "value__regset_b__vertical_input_window_start"); }
            set { __SetValueUInt(103, "value__regset_b__vertical_input_window_start", (ushort)value); }
        }
        public TYPIDTAVERTICALINPUTWINDOWLENGTHL0 RegSetBVerticalInputWindowLength
        {
            get { return (TYPIDTAVERTICALINPUTWINDOWLENGTHL0)(ushort)__GetValueUInt(104, "value__regset_b__vertical_input_window_length"); }
            set { __SetValueUInt(104, "value__regset_b__vertical_input_window_length", (ushort)value); }
        }
        /// <summary>
        /// The strings at 105 and 106 have a single underscore after regset_b, unlike their
        /// neighbours. Each string is passed exactly as written.
        /// </summary>
        public TYPIDTAHORIZONTALOUTWINDOWLENGTHL0 RegSetBHorizontalOutputWindowLength
        {
            get { return (TYPIDTAHORIZONTALOUTWINDOWLENGTHL0)(ushort)__GetValueUInt(105, "value__regset_b_horizontal_output_window_length"); }
            set { __SetValueUInt(105, "value__regset_b_horizontal_output_window_length", (ushort)value); }
        }
        public TYPIDTAVERTICALOUTPUWINDOWLENGTHL0 RegSetBVerticalOutputWindowLength
        {
            get { return (TYPIDTAVERTICALOUTPUWINDOWLENGTHL0)(ushort)__GetValueUInt(106, "value__regset_b_vertical_output_window_length"); }
            set { __SetValueUInt(106, "value__regset_b_vertical_output_window_length", (ushort)value); }
        }
        public TYPIDTAHORIZONTALPRESCALING0 RegSetBHorizontalPrescaling
        {
            get { return (TYPIDTAHORIZONTALPRESCALING0)(byte)__GetValueUInt(107, "value__regset_b__horizontal_prescaling"); }
            set { __SetValueUInt(107, "value__regset_b__horizontal_prescaling", (byte)value); }
        }
        /// <summary>
        /// This is a plain byte, unlike its neighbour at 107, which is enum-typed. It follows the
        /// byte pattern: the getter keeps the low 8 bits and the setter widens implicitly.
        /// </summary>
        public byte RegSetBAccumulationLength
        {
            get { return (byte)__GetValueUInt(108, "value__regset_b__accumulation_length"); }
            set { __SetValueUInt(108, "value__regset_b__accumulation_length", value); }
        }
        /// <summary>
        /// Four properties share 109, typed with the filter-control enums numbered 0 to 3.
        /// </summary>
        public TYPIDTAPRESCALERDCGEFILTERCONTROL0 RegSetBPrescalerOutputIsRenormalizedByGainFactor
        {
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL0)(byte)__GetValueUInt(109, "value__regset_b__prescaler_output_is_renormalized_by_gain_factor"); }
            set { __SetValueUInt(109, "value__regset_b__prescaler_output_is_renormalized_by_gain_factor", (byte)value); }
        }
        public TYPIDTAPRESCALERDCGEFILTERCONTROL1 RegSetBWeightingOfAllAccumulatedSamples
        {
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL1)(byte)__GetValueUInt(109, "value__regset_b__weighting_of_all_accumulated_samples"); }
            set { __SetValueUInt(109, "value__regset_b__weighting_of_all_accumulated_samples", (byte)value); }
        }
        public TYPIDTAPRESCALERDCGEFILTERCONTROL2 RegSetBLuminanceFIRFilter
        {
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL2)(byte)__GetValueUInt(109, "value__regset_b__luminance_fir_filter"); }
            set { __SetValueUInt(109, "value__regset_b__luminance_fir_filter", (byte)value); }
        }
        public TYPIDTAPRESCALERDCGEFILTERCONTROL3 RegSetBChrominanceFIRFilter
        {
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL3)(byte)__GetValueUInt(109, "value__regset_b__chrominance_fir_filter"); }
            set { __SetValueUInt(109, "value__regset_b__chrominance_fir_filter", (byte)value); }
        }
        public TYPIDTALUMINANCEBRIGGHTNESSCONTROL0 RegSetBLuminanceBrightnessControl
        {
            get { return (TYPIDTALUMINANCEBRIGGHTNESSCONTROL0)(byte)__GetValueUInt(110, "value__regset_b__luminance_brightness_control"); }
            set { __SetValueUInt(110, "value__regset_b__luminance_brightness_control", (byte)value); }
        }
        public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetBLuminanceContrastControl
        {
            get { return (TYPIDTALUMINANCECONTONTRASTCONTROL0)(byte)__GetValueUInt(111, "value__regset_b__luminance_contrast_control"); }
            set { __SetValueUInt(111, "value__regset_b__luminance_contrast_control", (byte)value); }
        }
        /// <summary>
        /// RegSetBGain reuses the contrast-control enum type from the property at 111 but passes
        /// its own number, 112, and its own string.
        /// </summary>
        public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetBGain
        {
            get { return (TYPIDTALUMINANCECONTONTRASTCONTROL0)(byte)__GetValueUInt(112, "value__regset_b__gain"); }
            set { __SetValueUInt(112, "value__regset_b__gain", (byte)value); }
        }
        /// <summary>
        /// The B scaling properties mirror the A ones at an offset of 25. For example, 88 + 25 =
        /// 113 for the horizontal luminance increment, and 96 + 25 = 121 for the vertical luminance
        /// phase offset. Only the two luminance increments use the TYPIDTB types; the phase offsets
        /// and YMODE/YMIR reuse the A types.
        /// </summary>
        public TYPIDTBHORIZONTALLUMLINGINCREMENTL0 RegSetBHorizontalLuminanceScalingIncrementScale1024Data
        {
            get { return (TYPIDTBHORIZONTALLUMLINGINCREMENTL0)(ushort)__GetValueUInt(113, "value__regset_b__horizontal_luminance_scaling_increment_scale_1024__data_"); }
            set { __SetValueUInt(113, "value__regset_b__horizontal_luminance_scaling_increment_scale_1024__data_", (ushort)value); }
        }
        public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetBHorizontalLuminancePhaseOffset
        {
            get { return (TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)(byte)__GetValueUInt(114, "value__regset_b__horizontal_luminance_phase_offset"); }
            set { __SetValueUInt(114, "value__regset_b__horizontal_luminance_phase_offset", (byte)value); }
        }
        /// <summary>
        /// As at 90, this is a plain ushort property with no cast in the setter.
        /// </summary>
        public ushort RegSetBHorizontalChrominanceScalingIncrement
        {
            get { return (ushort)__GetValueUInt(115, "value__regset_b__horizontal_chrominance_scaling_increment"); }
            set { __SetValueUInt(115, "value__regset_b__horizontal_chrominance_scaling_increment", value); }
        }
        public byte RegSetBHorizontalChrominancePhaseOffset
        {
            get { return (byte)__GetValueUInt(116, "value__regset_b__horizontal_chrominance_phase_offset"); }
            set { __SetValueUInt(116, "value__regset_b__horizontal_chrominance_phase_offset", value); }
        }
        public TYPIDTBVERTICALLUMINLINGINCREMENTL0 RegSetBVerticalLuminanceScalingIncrementScale1024Data
        {
            get { return (TYPIDTBVERTICALLUMINLINGINCREMENTL0)(ushort)__GetValueUInt(117, "value__regset_b__vertical_luminance_scaling_increment_scale_1024__data_"); }
            set { __SetValueUInt(117, "value__regset_b__vertical_luminance_scaling_increment_scale_1024__data_", (ushort)value); }
        }
        public ushort RegSetBVerticalChrominanceScalingIncrement
        {
            get { return (ushort)__GetValueUInt(118, "value__regset_b__vertical_chrominance_scaling_increment"); }
            set { __SetValueUInt(118, "value__regset_b__vertical_chrominance_scaling_increment", value); }
        }
        /// <summary>
        /// As at 94, YMODE and YMIR share one number (119) and differ only by name string.
        /// </summary>
        public TYPIDTAVERTICALSCALINGMODECONTROL0 RegSetBYMODE
        {
            get { return (TYPIDTAVERTICALSCALINGMODECONTROL0)(byte)__GetValueUInt(119, "value__regset_b__ymode"); }
            set { __SetValueUInt(119, "value__regset_b__ymode", (byte)value); }
        }
        public TYPIDTAVERTICALSCALINGMODECONTROL1 RegSetBYMIR
        {
            get { return (TYPIDTAVERTICALSCALINGMODECONTROL1)(byte)__GetValueUInt(119, "value__regset_b__ymir"); }
            set { __SetValueUInt(119, "value__regset_b__ymir", (byte)value); }
        }
        public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetBVerticalChrominancePhaseOffsetData32
        {
            get { return (TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)(byte)__GetValueUInt(120, "value__regset_b__vertical_chrominance_phase_offset__data__32"); }
            set { __SetValueUInt(120, "value__regset_b__vertical_chrominance_phase_offset__data__32", (byte)value); }
        }
        public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetBVerticalLuminancePhaseOffsetData32
        {
            get { return (TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)(byte)__GetValueUInt(121, "value__regset_b__vertical_luminance_phase_offset__data__32"); }
            set { __SetValueUInt(121, "value__regset_b__vertical_luminance_phase_offset__data__32", (byte)value); }
        }

        /// <summary>
        /// Fills slot idx of both message arrays from the entry in value_groups whose id equals id.
        /// idx must be a valid index into m_msgs_tx and, unless process_call is set, also into
        /// m_msgs_rx.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById returns the position used below to index value_groups, or -1 when no
            // group has this id.
            int i = value_groups.FindIndexById(id);
            // A missing id stops construction with an exception before either array slot is
            // written, so the arrays never hold a partial pair for that idx.
            if (i == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The same ValueGroup object backs both directions; the index found above applies
            // directly to value_groups.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            // When process_call is false, the receive side gets its own DorlenexMasterMessageRx,
            // built from the same address and value group as the transmit message.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            }
            else
            {
                // When process_call is true, both slots refer to the same transmit object.
                // Anything done through m_msgs_rx[idx] then acts on that one message; for example,
                // state written through the tx slot is what the rx slot sees.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

    }
}

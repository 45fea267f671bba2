/*
 * Exposes one group of device settings as typed properties, each reading or writing one named
 * value (name prefixed regset_b) through __GetValueUInt and __SetValueUInt with a fixed number and
 * a name string. Several properties pass the same number with different names, so one number can
 * carry several fields; for example, 158 carries six and 179 carries four. Getters cast the
 * returned integer to an enum or to a plain byte or ushort, and setters narrow the given value to
 * byte or ushort before handing it over. __InitMsgs looks up a value group by id and fills the
 * transmit and receive message slots at an index, sharing one object between both for a process
 * call.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7119
    {
        /// <summary>
        /// The properties from here through RegSetBReferenceEdgeForFieldDetection all pass 158, so
        /// the name string is the only argument that tells them apart. It is passed exactly as
        /// written, trailing underscores included, so renaming a property is harmless but editing
        /// the string changes which value is addressed. The enum cast in the getter does no range
        /// check, so a stored number that matches no enum member still comes back typed as that
        /// enum.
        /// </summary>
        public TYPIDTAXPORTINPUTRNALDEFINITIONS2 RegSetBEdgeOfXRHInputIsHorizontalReference { get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS2)__GetValueUInt(158, "value__regset_b__edge_of_xrh_input_is_horizontal_reference"); } set { __SetValueUInt(158, "value__regset_b__edge_of_xrh_input_is_horizontal_reference", (byte)value); } }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS3 RegSetBReferenceSignals { get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS3)__GetValueUInt(158, "value__regset_b__reference_signals__"); } set { __SetValueUInt(158, "value__regset_b__reference_signals__", (byte)value); } }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS4 RegSetBEdgeOfXRVInputAndDecoderV123IsVerticalReference { get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS4)__GetValueUInt(158, "value__regset_b__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__"); } set { __SetValueUInt(158, "value__regset_b__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__", (byte)value); } }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS5 RegSetBXRV { get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS5)__GetValueUInt(158, "value__regset_b__xrv"); } set { __SetValueUInt(158, "value__regset_b__xrv", (byte)value); } }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS6 RegSetBXPortFieldID { get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS6)__GetValueUInt(158, "value__regset_b__x_port_field_id"); } set { __SetValueUInt(158, "value__regset_b__x_port_field_id", (byte)value); } }
        public TYPIDTAXPORTINPUTRNALDEFINITIONS7 RegSetBReferenceEdgeForFieldDetection { get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS7)__GetValueUInt(158, "value__regset_b__reference_edge_for_field_detection"); } set { __SetValueUInt(158, "value__regset_b__reference_edge_for_field_detection", (byte)value); } }
        /// <summary>
        /// Number 159 groups five output-format fields. Each setter narrows its enum to byte, which
        /// in the default unchecked context keeps only the low eight bits; for example, an
        /// underlying value of 300 would arrive as 44.
        /// </summary>
        public TYPIDTAIPORTOUTPUTDCONFIGURATION0 RegSetBFormat { get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION0)__GetValueUInt(159, "value__regset_b__format"); } set { __SetValueUInt(159, "value__regset_b__format", (byte)value); } }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION1 RegSetBLeadingLinesBefore1stYCBCRLineIsOutput { get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION1)__GetValueUInt(159, "value__regset_b__leading_lines_before_1st_y___cb_cr_line_is_output"); } set { __SetValueUInt(159, "value__regset_b__leading_lines_before_1st_y___cb_cr_line_is_output", (byte)value); } }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION2 RegSetBLinesOutput { get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION2)__GetValueUInt(159, "value__regset_b__lines_output"); } set { __SetValueUInt(159, "value__regset_b__lines_output", (byte)value); } }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION3 RegSetBRemainingBlankingIntervals { get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION3)__GetValueUInt(159, "value__regset_b__remaining_blanking_intervals"); } set { __SetValueUInt(159, "value__regset_b__remaining_blanking_intervals", (byte)value); } }
        public TYPIDTAIPORTOUTPUTDCONFIGURATION4 RegSetBITU656 { get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION4)__GetValueUInt(159, "value__regset_b__itu_656"); } set { __SetValueUInt(159, "value__regset_b__itu_656", (byte)value); } }
        /// <summary>
        /// From 160 through 165 the setters narrow to ushort instead of byte, so values up to 65535
        /// pass intact. For example, an offset of 720 survives this cast, whereas a byte cast would
        /// turn it into 208.
        /// </summary>
        public TYPIDTAHORIZONTALINPINITIONOFFSETL0 RegSetBHorizontalInputAcquisitionWindowDefinitionOffset { get { return (TYPIDTAHORIZONTALINPINITIONOFFSETL0)__GetValueUInt(160, "value__regset_b__horizontal_input_acquisition_window_definition_offset"); } set { __SetValueUInt(160, "value__regset_b__horizontal_input_acquisition_window_definition_offset", (ushort)value); } }
        public TYPIDTAHORIZONTALINPWINDOWLENGTHL0 RegSetBHorizontalInputAcquisitionWindowDefinitionInputWindowsLegth { get { return (TYPIDTAHORIZONTALINPWINDOWLENGTHL0)__GetValueUInt(161, "value__regset_b__horizontal_input_acquisition_window_definition_input_windows_legth"); } set { __SetValueUInt(161, "value__regset_b__horizontal_input_acquisition_window_definition_input_windows_legth", (ushort)value); } }
        public TYPIDTAVERTICALINPUTINITIONOFFSETL0 RegSetBVerticalInputAcquisitionWindowDefinitionOffset { get { return (TYPIDTAVERTICALINPUTINITIONOFFSETL0)__GetValueUInt(162, "value__regset_b__vertical_input_acquisition_window_definition_offset"); } set { __SetValueUInt(162, "value__regset_b__vertical_input_acquisition_window_definition_offset", (ushort)value); } }
        public TYPIDTAVERTICALINPUTDOWDEFINITIONL0 RegSetBVerticalInputAcquisitionWindowDefinition { get { return (TYPIDTAVERTICALINPUTDOWDEFINITIONL0)__GetValueUInt(163, "value__regset_b__vertical_input_acquisition_window_definition"); } set { __SetValueUInt(163, "value__regset_b__vertical_input_acquisition_window_definition", (ushort)value); } }
        /// <summary>
        /// This shares 163 with the ushort-wide value above but narrows to byte, so the two fields
        /// under one number are handed over at different widths.
        /// </summary>
        public TYPIDTAVERTICALINPUTDOWDEFINITIONH0 RegSetBFieldModeContinuousTaskMode { get { return (TYPIDTAVERTICALINPUTDOWDEFINITIONH0)__GetValueUInt(163, "value__regset_b__field_mode__continuous_task_mode_"); } set { __SetValueUInt(163, "value__regset_b__field_mode__continuous_task_mode_", (byte)value); } }
        public TYPIDTAHORIZONTALOUTWINDOWLENGTHL0 RegSetBHorizontalOutputWindowLength { get { return (TYPIDTAHORIZONTALOUTWINDOWLENGTHL0)__GetValueUInt(164, "value__regset_b__horizontal_output_window_length"); } set { __SetValueUInt(164, "value__regset_b__horizontal_output_window_length", (ushort)value); } }
        public TYPIDTAVERTICALOUTPUWINDOWLENGTHL0 RegSetBVerticalOutputWindowLength { get { return (TYPIDTAVERTICALOUTPUWINDOWLENGTHL0)__GetValueUInt(165, "value__regset_b__vertical_output_window_length"); } set { __SetValueUInt(165, "value__regset_b__vertical_output_window_length", (ushort)value); } }
        public TYPIDTAHORIZONTALPRESCALING0 RegSetBDownscale { get { return (TYPIDTAHORIZONTALPRESCALING0)__GetValueUInt(166, "value__regset_b__downscale"); } set { __SetValueUInt(166, "value__regset_b__downscale", (byte)value); } }
        /// <summary>
        /// Plain numeric fields skip the enum: the getter casts straight to byte, and the setter
        /// passes the byte on unchanged, so any value from 0 to 255 goes through with no check
        /// here.
        /// </summary>
        public byte RegSetBAccumulationLength { get { return (byte)__GetValueUInt(167, "value__regset_b__accumulation_length"); } set { __SetValueUInt(167, "value__regset_b__accumulation_length", value); } }
        public TYPIDTAPRESCALERDCGEFILTERCONTROL0 RegSetBPrescalerOutputIsRenormalizedByGainFactor { get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL0)__GetValueUInt(168, "value__regset_b__prescaler_output_is_renormalized_by_gain_factor"); } set { __SetValueUInt(168, "value__regset_b__prescaler_output_is_renormalized_by_gain_factor", (byte)value); } }
        /// <summary>
        /// This shares 168 with three enum-typed neighbours and is the one plain byte among them,
        /// so callers set it by number while the others take enum members.
        /// </summary>
        public byte RegSetBWeightingOfAllAccumulatedSamplesIsFactor { get { return (byte)__GetValueUInt(168, "value__regset_b__weighting_of_all_accumulated_samples_is_factor__"); } set { __SetValueUInt(168, "value__regset_b__weighting_of_all_accumulated_samples_is_factor__", value); } }
        public TYPIDTAPRESCALERDCGEFILTERCONTROL2 RegSetBLuminance { get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL2)__GetValueUInt(168, "value__regset_b__luminance"); } set { __SetValueUInt(168, "value__regset_b__luminance", (byte)value); } }
        public TYPIDTAPRESCALERDCGEFILTERCONTROL3 RegSetBChrominance { get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL3)__GetValueUInt(168, "value__regset_b__chrominance"); } set { __SetValueUInt(168, "value__regset_b__chrominance", (byte)value); } }
        public byte RegSetBLuminanceBrightnessControl { get { return (byte)__GetValueUInt(169, "value__regset_b__luminance_brightness_control"); } set { __SetValueUInt(169, "value__regset_b__luminance_brightness_control", value); } }
        public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetBLuminanceContrastControl { get { return (TYPIDTALUMINANCECONTONTRASTCONTROL0)__GetValueUInt(170, "value__regset_b__luminance_contrast_control"); } set { __SetValueUInt(170, "value__regset_b__luminance_contrast_control", (byte)value); } }
        /// <summary>
        /// Uses the same enum type as the contrast property above but at 171 rather than 170, so
        /// both properties accept the same set of named values.
        /// </summary>
        public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetBChrominanceSaturationControl { get { return (TYPIDTALUMINANCECONTONTRASTCONTROL0)__GetValueUInt(171, "value__regset_b__chrominance_saturation_control"); } set { __SetValueUInt(171, "value__regset_b__chrominance_saturation_control", (byte)value); } }
        /// <summary>
        /// The getter casts to ushort; if the returned value is wider than 16 bits, the unchecked
        /// cast keeps only its low 16 bits.
        /// </summary>
        public ushort RegSetBHorizontalLuminanceScalingIncrement1024X { get { return (ushort)__GetValueUInt(172, "value__regset_b__horizontal_luminance_scaling_increment_1024_x_"); } set { __SetValueUInt(172, "value__regset_b__horizontal_luminance_scaling_increment_1024_x_", value); } }
        public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetBHorizontalLuminancePhaseOffset { get { return (TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)__GetValueUInt(173, "value__regset_b__horizontal_luminance_phase_offset"); } set { __SetValueUInt(173, "value__regset_b__horizontal_luminance_phase_offset", (byte)value); } }
        public ushort RegSetBHorizontalChrominanceScalingIncrement { get { return (ushort)__GetValueUInt(174, "value__regset_b__horizontal_chrominance_scaling_increment"); } set { __SetValueUInt(174, "value__regset_b__horizontal_chrominance_scaling_increment", value); } }
        public byte RegSetBHorizontalChrominancePhaseOffset { get { return (byte)__GetValueUInt(175, "value__regset_b__horizontal_chrominance_phase_offset"); } set { __SetValueUInt(175, "value__regset_b__horizontal_chrominance_phase_offset", value); } }
        /// <summary>
        /// The two increments sit at the consecutive numbers 176 and 177, both as plain ushort
        /// values with no enum in between.
        /// </summary>
        public ushort RegSetBVerticalScalingIncrementValue1X { get { return (ushort)__GetValueUInt(176, "value__regset_b__vertical_scaling_increment__value_1_x"); } set { __SetValueUInt(176, "value__regset_b__vertical_scaling_increment__value_1_x", value); } }
        public ushort RegSetBEdgiScalingIncrementValue1X { get { return (ushort)__GetValueUInt(177, "value__regset_b__edgi_scaling_increment__value_1_x"); } set { __SetValueUInt(177, "value__regset_b__edgi_scaling_increment__value_1_x", value); } }
        /// <summary>
        /// Number 178 holds four control fields. Three use register-specific enums and one uses the
        /// shared IDEnableDisable, and all four are narrowed to byte on write.
        /// </summary>
        public TYPIDTAEDGICONTROL0 RegSetBVerticalScalingPerforms { get { return (TYPIDTAEDGICONTROL0)__GetValueUInt(178, "value__regset_b__vertical_scaling_performs"); } set { __SetValueUInt(178, "value__regset_b__vertical_scaling_performs", (byte)value); } }
        public TYPIDTAEDGICONTROL1 RegSetBMirroring { get { return (TYPIDTAEDGICONTROL1)__GetValueUInt(178, "value__regset_b__mirroring"); } set { __SetValueUInt(178, "value__regset_b__mirroring", (byte)value); } }
        public IDEnableDisable RegSetBEddiBypassEDBYP { get { return (IDEnableDisable)__GetValueUInt(178, "value__regset_b__eddi_bypass__edbyp_"); } set { __SetValueUInt(178, "value__regset_b__eddi_bypass__edbyp_", (byte)value); } }
        public TYPIDTAEDGICONTROL3 RegSetBEddionEDON { get { return (TYPIDTAEDGICONTROL3)__GetValueUInt(178, "value__regset_b__eddion__edon_"); } set { __SetValueUInt(178, "value__regset_b__eddion__edon_", (byte)value); } }
        /// <summary>
        /// Four post-processing fields share 179. Their long name strings are passed verbatim,
        /// including the runs of underscores, so those strings must not be tidied.
        /// </summary>
        public TYPIDTASCALERPOSTPRCESSINGCONTROL0 RegSetBYUVRGBMatrixFollowedBy17SegmentCurveGeneration { get { return (TYPIDTASCALERPOSTPRCESSINGCONTROL0)__GetValueUInt(179, "value__regset_b__yuv____rgb_matrix__followed_by_17_segment_curve_generation"); } set { __SetValueUInt(179, "value__regset_b__yuv____rgb_matrix__followed_by_17_segment_curve_generation", (byte)value); } }
        public TYPIDTASCALERPOSTPRCESSINGCONTROL1 RegSetB17SegmentCurvesForBCSInTheYUVOrColorManipulationsInTheRGBDomain { get { return (TYPIDTASCALERPOSTPRCESSINGCONTROL1)__GetValueUInt(179, "value__regset_b__17_segment_curves_for_b_c_s_in_the_yuv_or_color_manipulations_in_the_rgb_domain"); } set { __SetValueUInt(179, "value__regset_b__17_segment_curves_for_b_c_s_in_the_yuv_or_color_manipulations_in_the_rgb_domain", (byte)value); } }
        public TYPIDTASCALERPOSTPRCESSINGCONTROL2 RegSetBRGBYUVMatrixToReconvertRGBToYUVAfterManipulationsInTheRGBDomainFollowedByTheNoiseShaper { get { return (TYPIDTASCALERPOSTPRCESSINGCONTROL2)__GetValueUInt(179, "value__regset_b__rgb____yuv_matrix__to_reconvert_rgb_to_yuv_after_manipulations_in_the_rgb_domain__followed_by_the_noise_shaper"); } set { __SetValueUInt(179, "value__regset_b__rgb____yuv_matrix__to_reconvert_rgb_to_yuv_after_manipulations_in_the_rgb_domain__followed_by_the_noise_shaper", (byte)value); } }
        public TYPIDTASCALERPOSTPRCESSINGCONTROL3 RegSetBDitherNoiseShaper { get { return (TYPIDTASCALERPOSTPRCESSINGCONTROL3)__GetValueUInt(179, "value__regset_b__dither__noise_shaper_"); } set { __SetValueUInt(179, "value__regset_b__dither__noise_shaper_", (byte)value); } }
        /// <summary>
        /// Numbers 180 and 181 mirror each other: the luminance and chrominance sets both have four
        /// fields in the same order, with an enum first and last and two plain bytes in between.
        /// </summary>
        public TYPIDTALUMINANCEIMPROVEMENTCONTROL0 RegSetBLuminanceImprovementWeightingOfPeakComponent { get { return (TYPIDTALUMINANCEIMPROVEMENTCONTROL0)__GetValueUInt(180, "value__regset_b__luminance_improvement__weighting_of_peak_component"); } set { __SetValueUInt(180, "value__regset_b__luminance_improvement__weighting_of_peak_component", (byte)value); } }
        public byte RegSetBLuminanceImprovementChangeOfCoringLevel { get { return (byte)__GetValueUInt(180, "value__regset_b__luminance_improvement__change_of_coring_level"); } set { __SetValueUInt(180, "value__regset_b__luminance_improvement__change_of_coring_level", value); } }
        public byte RegSetBLuminanceImprovementSelectHighPassFilterForPeakComponent { get { return (byte)__GetValueUInt(180, "value__regset_b__luminance_improvement__select_high_pass_filter_for_peak_component"); } set { __SetValueUInt(180, "value__regset_b__luminance_improvement__select_high_pass_filter_for_peak_component", value); } }
        public TYPIDTALUMINANCEIMPROVEMENTCONTROL3 RegSetBLuminanceImprovementSignalImprovementMode { get { return (TYPIDTALUMINANCEIMPROVEMENTCONTROL3)__GetValueUInt(180, "value__regset_b__luminance_improvement__signal_improvement_mode"); } set { __SetValueUInt(180, "value__regset_b__luminance_improvement__signal_improvement_mode", (byte)value); } }
        public TYPIDTACHROMINANCEIMOVEMENTCONTROL0 RegSetBChrominanceImprovementWeightingOfPeakComponent { get { return (TYPIDTACHROMINANCEIMOVEMENTCONTROL0)__GetValueUInt(181, "value__regset_b__chrominance_improvement__weighting_of_peak_component"); } set { __SetValueUInt(181, "value__regset_b__chrominance_improvement__weighting_of_peak_component", (byte)value); } }
        public byte RegSetBChrominanceImprovementChangeOfCoringLevel { get { return (byte)__GetValueUInt(181, "value__regset_b__chrominance_improvement__change_of_coring_level"); } set { __SetValueUInt(181, "value__regset_b__chrominance_improvement__change_of_coring_level", value); } }
        public byte RegSetBChrominanceImprovementSelectHighPassFilterForPeakComponent { get { return (byte)__GetValueUInt(181, "value__regset_b__chrominance_improvement__select_high_pass_filter_for_peak_component"); } set { __SetValueUInt(181, "value__regset_b__chrominance_improvement__select_high_pass_filter_for_peak_component", value); } }
        public TYPIDTACHROMINANCEIMOVEMENTCONTROL3 RegSetBChrominanceImprovementSignalImprovementMode { get { return (TYPIDTACHROMINANCEIMOVEMENTCONTROL3)__GetValueUInt(181, "value__regset_b__chrominance_improvement__signal_improvement_mode"); } set { __SetValueUInt(181, "value__regset_b__chrominance_improvement__signal_improvement_mode", (byte)value); } }
        /// <summary>
        /// Eight phase values follow, one per number from 182 to 189, and all share one enum type.
        /// The vertical and Edgi phase properties therefore accept the same named values and differ
        /// only by number and name string.
        /// </summary>
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBVerticalScalingPhaseOffset00 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(182, "value__regset_b__vertical_scaling_phase_offset_00"); } set { __SetValueUInt(182, "value__regset_b__vertical_scaling_phase_offset_00", (byte)value); } }
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBVerticalScalingPhaseOffset01 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(183, "value__regset_b__vertical_scaling_phase_offset_01"); } set { __SetValueUInt(183, "value__regset_b__vertical_scaling_phase_offset_01", (byte)value); } }
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBVerticalScalingPhaseOffset10 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(184, "value__regset_b__vertical_scaling_phase_offset_10"); } set { __SetValueUInt(184, "value__regset_b__vertical_scaling_phase_offset_10", (byte)value); } }
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBVerticalScalingPhaseOffset11 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(185, "value__regset_b__vertical_scaling_phase_offset_11"); } set { __SetValueUInt(185, "value__regset_b__vertical_scaling_phase_offset_11", (byte)value); } }
        /// <summary>
        /// The Edgi phases continue the numbering at 186, directly after the vertical phases end at
        /// 185.
        /// </summary>
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBEdgiScalingPhase00 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(186, "value__regset_b__edgi_scaling_phase__00"); } set { __SetValueUInt(186, "value__regset_b__edgi_scaling_phase__00", (byte)value); } }
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBEdgiScalingPhase01 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(187, "value__regset_b__edgi_scaling_phase__01"); } set { __SetValueUInt(187, "value__regset_b__edgi_scaling_phase__01", (byte)value); } }
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBEdgiScalingPhase10 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(188, "value__regset_b__edgi_scaling_phase__10"); } set { __SetValueUInt(188, "value__regset_b__edgi_scaling_phase__10", (byte)value); } }
        public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetBEdgiScalingPhase11 { get { return (TYPIDTAVERTICALSCALIPHASEOFFSET000)__GetValueUInt(189, "value__regset_b__edgi_scaling_phase__11"); } set { __SetValueUInt(189, "value__regset_b__edgi_scaling_phase__11", (byte)value); } }

        /// <summary>
        /// Fills slot idx of both message arrays for the value group with the given id.
        /// value_groups supplies both the lookup and the indexer, and process_call decides whether
        /// the receive slot gets its own object or reuses the transmit one.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById yields -1 when no group carries this id, and the next check relies on
            // that value.
            int vg_idx = value_groups.FindIndexById(id);
            // Throws before either array is touched, so for an unknown id both slots at idx keep
            // their previous contents and the caller gets an exception rather than a half-built
            // pair.
            if (vg_idx == -1)
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            // The transmit message is built from the address held in m_i2c_addr and the group
            // found above. Calling again with the same idx replaces whatever the slot held.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            // For an ordinary call, a separate receive object is built from the same address and
            // the same group entry, so the two slots are distinct objects.
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }
    }
}

/*
 * Exposes a run of typed properties on a partial class. Each property reads one field through
 * __GetValueUInt and writes it through __SetValueUInt, passing an integer index and a string key
 * that names the field. Getters cast the returned number to an enumeration or to byte or ushort,
 * and setters cast back to byte or ushort before storing. Many properties share one index, and the
 * key string is what tells them apart. No backing fields exist here, since all storage sits behind
 * the two helpers, so reads and writes of different properties need no particular order.
 */
using brabevex.Dorlenex;
 
namespace brabevex.Dorlenex.OBSARIASemiconductors {
public partial class /* TD.SmartTvIC.SAA7119 */ Saa7119
{
	/* TD.SmartTvIC.SAA7119.regSetA.SAVEAVCodeBitsD6AndD5FAndV */
	public TYPIDTAXPORTFORMATSDCONFIGURATION4 RegSetASAVEAVCodeBitsD6AndD5FAndV
	{
		get
		{
			// The cast to the enumeration does not check the number, as is usual for C# enum
			// casts. A stored value that matches no named member therefore comes back as an
			// unnamed enum value instead of throwing.
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION4)this.__GetValueUInt(123, "value__regset_a__sav_eav_code_bits_d6_and_d5__f_and_v___"));
		}
		set
		{
			// The enum is cast to byte before it is stored. The index 123 and the key string here
			// must match the getter's exactly, or the two accessors would address different
			// fields.
			this.__SetValueUInt(123, "value__regset_a__sav_eav_code_bits_d6_and_d5__f_and_v___", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.SAVEAVCodeBitD5VGate */
	public TYPIDTAXPORTFORMATSDCONFIGURATION5 RegSetASAVEAVCodeBitD5VGate
	{
		get
		{
			// This shares index 123 with the property above, and only the key string keeps the two
			// fields apart. Renaming a key in one accessor alone would split the pair.
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION5)this.__GetValueUInt(123, "value__regset_a__sav_eav_code_bit_d5__v__gate__"));
		}
		set
		{
			this.__SetValueUInt(123, "value__regset_a__sav_eav_code_bit_d5__v__gate__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.XCLK */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS0 RegSetAXCLK
	{
		get
		{
			// Index 124 starts a group of eight properties, from XCLK through
			// ReferenceEdgeForFieldDetection. Their types are TYPIDTAXPORTINPUTRNALDEFINITIONS0
			// through 7, in the same order as the properties.
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS0)this.__GetValueUInt(124, "value__regset_a__xclk"));
		}
		set
		{
			this.__SetValueUInt(124, "value__regset_a__xclk", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.DataQualified */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS1 RegSetADataQualified
	{
		get
		{
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS1)this.__GetValueUInt(124, "value__regset_a__data_qualified__"));
		}
		set
		{
			// The setter repeats index 124 and the key as literals rather than sharing constants
			// with the getter, so any edit to one accessor must be copied to the other.
			this.__SetValueUInt(124, "value__regset_a__data_qualified__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EdgeOfXRHInputIsHorizontalReference */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS2 RegSetAEdgeOfXRHInputIsHorizontalReference
	{
		get
		{
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS2)this.__GetValueUInt(124, "value__regset_a__edge_of_xrh_input_is_horizontal_reference"));
		}
		set
		{
			this.__SetValueUInt(124, "value__regset_a__edge_of_xrh_input_is_horizontal_reference", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ReferenceSignals */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS3 RegSetAReferenceSignals
	{
		get
		{
			// Nothing is cached here: every get calls __GetValueUInt again. Two reads in a row
			// therefore return whatever the helper holds at each moment.
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS3)this.__GetValueUInt(124, "value__regset_a__reference_signals__"));
		}
		set
		{
			this.__SetValueUInt(124, "value__regset_a__reference_signals__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EdgeOfXRVInputAndDecoderV123IsVerticalReference */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS4 RegSetAEdgeOfXRVInputAndDecoderV123IsVerticalReference
	{
		get
		{
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS4)this.__GetValueUInt(124, "value__regset_a__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__"));
		}
		set
		{
			this.__SetValueUInt(124, "value__regset_a__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.XRV */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS5 RegSetAXRV
	{
		get
		{
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS5)this.__GetValueUInt(124, "value__regset_a__xrv"));
		}
		set
		{
			// The setter casts the enum to byte, as do all the enum-typed fields of index 124.
			this.__SetValueUInt(124, "value__regset_a__xrv", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.XPortFieldID */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS6 RegSetAXPortFieldID
	{
		get
		{
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS6)this.__GetValueUInt(124, "value__regset_a__x_port_field_id"));
		}
		set
		{
			this.__SetValueUInt(124, "value__regset_a__x_port_field_id", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ReferenceEdgeForFieldDetection */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS7 RegSetAReferenceEdgeForFieldDetection
	{
		get
		{
			// This is the eighth and last key of index 124, and its type carries suffix 7.
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS7)this.__GetValueUInt(124, "value__regset_a__reference_edge_for_field_detection"));
		}
		set
		{
			this.__SetValueUInt(124, "value__regset_a__reference_edge_for_field_detection", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.Format */
	public TYPIDTAIPORTOUTPUTDCONFIGURATION0 RegSetAFormat
	{
		get
		{
			// Index 125 groups five properties, typed TYPIDTAIPORTOUTPUTDCONFIGURATION0 through 4,
			// from Format down to ITU656.
			return ((TYPIDTAIPORTOUTPUTDCONFIGURATION0)this.__GetValueUInt(125, "value__regset_a__format"));
		}
		set
		{
			this.__SetValueUInt(125, "value__regset_a__format", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LeadingLinesBefore1stYCBCRLineIsOutput */
	public TYPIDTAIPORTOUTPUTDCONFIGURATION1 RegSetALeadingLinesBefore1stYCBCRLineIsOutput
	{
		get
		{
			return ((TYPIDTAIPORTOUTPUTDCONFIGURATION1)this.__GetValueUInt(125, "value__regset_a__leading_lines_before_1st_y___cb_cr_line_is_output"));
		}
		set
		{
			// The key keeps the triple underscore between "y" and "cb_cr" and must be matched
			// character for character in both accessors.
			this.__SetValueUInt(125, "value__regset_a__leading_lines_before_1st_y___cb_cr_line_is_output", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LinesOutput */
	public TYPIDTAIPORTOUTPUTDCONFIGURATION2 RegSetALinesOutput
	{
		get
		{
			return ((TYPIDTAIPORTOUTPUTDCONFIGURATION2)this.__GetValueUInt(125, "value__regset_a__lines_output"));
		}
		set
		{
			this.__SetValueUInt(125, "value__regset_a__lines_output", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.RemainingBlankingIntervals */
	public TYPIDTAIPORTOUTPUTDCONFIGURATION3 RegSetARemainingBlankingIntervals
	{
		get
		{
			return ((TYPIDTAIPORTOUTPUTDCONFIGURATION3)this.__GetValueUInt(125, "value__regset_a__remaining_blanking_intervals"));
		}
		set
		{
			this.__SetValueUInt(125, "value__regset_a__remaining_blanking_intervals", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ITU656 */
	public TYPIDTAIPORTOUTPUTDCONFIGURATION4 RegSetAITU656
	{
		get
		{
			return ((TYPIDTAIPORTOUTPUTDCONFIGURATION4)this.__GetValueUInt(125, "value__regset_a__itu_656"));
		}
		set
		{
			// This is the last of the five index-125 fields, with suffix 4.
			this.__SetValueUInt(125, "value__regset_a__itu_656", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.HorizontalInputAcquisitionWindowDefinitionOffset */
	public TYPIDTAHORIZONTALINPINITIONOFFSETL0 RegSetAHorizontalInputAcquisitionWindowDefinitionOffset
	{
		get
		{
			// From index 126 through 131, several setters pass a ushort instead of a byte, so
			// those fields take values above 255 that a byte cast would cut off. For example, 300
			// survives the ushort cast but would become 44 as a byte.
			return ((TYPIDTAHORIZONTALINPINITIONOFFSETL0)this.__GetValueUInt(126, "value__regset_a__horizontal_input_acquisition_window_definition_offset"));
		}
		set
		{
			// This setter narrows to ushort. The enum's numeric value is kept only in its low
			// sixteen bits when the setter stores it.
			this.__SetValueUInt(126, "value__regset_a__horizontal_input_acquisition_window_definition_offset", ((ushort)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.HorizontalInputAcquisitionWindowDefinitionInputWindowsLegth */
	public TYPIDTAHORIZONTALINPWINDOWLENGTHL0 RegSetAHorizontalInputAcquisitionWindowDefinitionInputWindowsLegth
	{
		get
		{
			// Index 127 holds only this key in this file. The offset at 126 and the length at 127
			// each sit on an index of their own.
			return ((TYPIDTAHORIZONTALINPWINDOWLENGTHL0)this.__GetValueUInt(127, "value__regset_a__horizontal_input_acquisition_window_definition_input_windows_legth"));
		}
		set
		{
			this.__SetValueUInt(127, "value__regset_a__horizontal_input_acquisition_window_definition_input_windows_legth", ((ushort)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalInputAcquisitionWindowDefinitionOffset */
	public TYPIDTAVERTICALINPUTINITIONOFFSETL0 RegSetAVerticalInputAcquisitionWindowDefinitionOffset
	{
		get
		{
			return ((TYPIDTAVERTICALINPUTINITIONOFFSETL0)this.__GetValueUInt(128, "value__regset_a__vertical_input_acquisition_window_definition_offset"));
		}
		set
		{
			this.__SetValueUInt(128, "value__regset_a__vertical_input_acquisition_window_definition_offset", ((ushort)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalInputAcquisitionWindowDefinition */
	public TYPIDTAVERTICALINPUTDOWDEFINITIONL0 RegSetAVerticalInputAcquisitionWindowDefinition
	{
		get
		{
			// Index 129 carries two fields of different widths. This one uses type suffix L0 and a
			// ushort setter, while the field mode below uses suffix H0 and a byte setter.
			return ((TYPIDTAVERTICALINPUTDOWDEFINITIONL0)this.__GetValueUInt(129, "value__regset_a__vertical_input_acquisition_window_definition"));
		}
		set
		{
			this.__SetValueUInt(129, "value__regset_a__vertical_input_acquisition_window_definition", ((ushort)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.FieldModeContinuousTaskMode */
	public TYPIDTAVERTICALINPUTDOWDEFINITIONH0 RegSetAFieldModeContinuousTaskMode
	{
		get
		{
			return ((TYPIDTAVERTICALINPUTDOWDEFINITIONH0)this.__GetValueUInt(129, "value__regset_a__field_mode__continuous_task_mode_"));
		}
		set
		{
			// This one is narrowed to byte, unlike the ushort field that shares index 129, so the
			// two keys on one index do not share a storage width.
			this.__SetValueUInt(129, "value__regset_a__field_mode__continuous_task_mode_", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.HorizontalOutputWindowLength */
	public TYPIDTAHORIZONTALOUTWINDOWLENGTHL0 RegSetAHorizontalOutputWindowLength
	{
		get
		{
			// Index 130 reads the horizontal output length as an enum and writes it back as
			// ushort.
			return ((TYPIDTAHORIZONTALOUTWINDOWLENGTHL0)this.__GetValueUInt(130, "value__regset_a__horizontal_output_window_length"));
		}
		set
		{
			this.__SetValueUInt(130, "value__regset_a__horizontal_output_window_length", ((ushort)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalOutputWindowLength */
	public TYPIDTAVERTICALOUTPUWINDOWLENGTHL0 RegSetAVerticalOutputWindowLength
	{
		get
		{
			// Index 131 mirrors index 130 for the vertical length, with a ushort setter.
			return ((TYPIDTAVERTICALOUTPUWINDOWLENGTHL0)this.__GetValueUInt(131, "value__regset_a__vertical_output_window_length"));
		}
		set
		{
			this.__SetValueUInt(131, "value__regset_a__vertical_output_window_length", ((ushort)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.Downscale */
	public TYPIDTAHORIZONTALPRESCALING0 RegSetADownscale
	{
		get
		{
			// Index 132 holds a single byte-cast enum field in this file.
			return ((TYPIDTAHORIZONTALPRESCALING0)this.__GetValueUInt(132, "value__regset_a__downscale"));
		}
		set
		{
			this.__SetValueUInt(132, "value__regset_a__downscale", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.AccumulationLength */
	public byte RegSetAAccumulationLength
	{
		get
		{
			// This is a raw byte field with no enumeration. In the default unchecked context, the
			// cast keeps only the low eight bits of whatever __GetValueUInt returns, so a returned
			// 0x1FF would read as 0xFF.
			return ((byte)this.__GetValueUInt(133, "value__regset_a__accumulation_length"));
		}
		set
		{
			// The byte value passes straight through without a cast, so callers can store any
			// number from 0 to 255.
			this.__SetValueUInt(133, "value__regset_a__accumulation_length", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.PrescalerOutputIsRenormalizedByGainFactor */
	public TYPIDTAPRESCALERDCGEFILTERCONTROL0 RegSetAPrescalerOutputIsRenormalizedByGainFactor
	{
		get
		{
			// Index 134 has four keys typed, in order, CONTROL0, plain byte, CONTROL2 and
			// CONTROL3. The raw byte field takes the slot where suffix 1 would fall.
			return ((TYPIDTAPRESCALERDCGEFILTERCONTROL0)this.__GetValueUInt(134, "value__regset_a__prescaler_output_is_renormalized_by_gain_factor"));
		}
		set
		{
			this.__SetValueUInt(134, "value__regset_a__prescaler_output_is_renormalized_by_gain_factor", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.WeightingOfAllAccumulatedSamplesIsFactor */
	public byte RegSetAWeightingOfAllAccumulatedSamplesIsFactor
	{
		get
		{
			// The getter returns a bare byte rather than an enum, so no named values limit what
			// callers write here.
			return ((byte)this.__GetValueUInt(134, "value__regset_a__weighting_of_all_accumulated_samples_is_factor__"));
		}
		set
		{
			this.__SetValueUInt(134, "value__regset_a__weighting_of_all_accumulated_samples_is_factor__", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.Luminance */
	public TYPIDTAPRESCALERDCGEFILTERCONTROL2 RegSetALuminance
	{
		get
		{
			return ((TYPIDTAPRESCALERDCGEFILTERCONTROL2)this.__GetValueUInt(134, "value__regset_a__luminance"));
		}
		set
		{
			this.__SetValueUInt(134, "value__regset_a__luminance", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.Chrominance */
	public TYPIDTAPRESCALERDCGEFILTERCONTROL3 RegSetAChrominance
	{
		get
		{
			// This is the CONTROL3 member of index 134 and the last key on that index.
			return ((TYPIDTAPRESCALERDCGEFILTERCONTROL3)this.__GetValueUInt(134, "value__regset_a__chrominance"));
		}
		set
		{
			this.__SetValueUInt(134, "value__regset_a__chrominance", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LuminanceBrightnessControl */
	public byte RegSetALuminanceBrightnessControl
	{
		get
		{
			// Index 135 is a single raw byte field, read and written without any enumeration.
			return ((byte)this.__GetValueUInt(135, "value__regset_a__luminance_brightness_control"));
		}
		set
		{
			this.__SetValueUInt(135, "value__regset_a__luminance_brightness_control", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LuminanceContrastControl */
	public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetALuminanceContrastControl
	{
		get
		{
			// The enumeration type used here is reused by the saturation property at index 137, so
			// both fields share one set of named values.
			return ((TYPIDTALUMINANCECONTONTRASTCONTROL0)this.__GetValueUInt(136, "value__regset_a__luminance_contrast_control"));
		}
		set
		{
			this.__SetValueUInt(136, "value__regset_a__luminance_contrast_control", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ChrominanceSaturationControl */
	public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetAChrominanceSaturationControl
	{
		get
		{
			// This reads index 137 but casts to the contrast field's enum type,
			// TYPIDTALUMINANCECONTONTRASTCONTROL0, because no separate saturation type is used.
			return ((TYPIDTALUMINANCECONTONTRASTCONTROL0)this.__GetValueUInt(137, "value__regset_a__chrominance_saturation_control"));
		}
		set
		{
			this.__SetValueUInt(137, "value__regset_a__chrominance_saturation_control", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.HorizontalLuminanceScalingIncrement1024X */
	public ushort RegSetAHorizontalLuminanceScalingIncrement1024X
	{
		get
		{
			// The increment at index 138 is a plain ushort. The getter keeps the low sixteen bits
			// of the helper's result, and the setter passes the ushort through unchanged.
			return ((ushort)this.__GetValueUInt(138, "value__regset_a__horizontal_luminance_scaling_increment_1024_x_"));
		}
		set
		{
			this.__SetValueUInt(138, "value__regset_a__horizontal_luminance_scaling_increment_1024_x_", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.HorizontalLuminancePhaseOffset */
	public TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 RegSetAHorizontalLuminancePhaseOffset
	{
		get
		{
			// Index 139 is a byte-cast enum field that sits between the two ushort increments at
			// 138 and 140.
			return ((TYPIDTAHORIZONTALLUMCEPHASEOFFSET0)this.__GetValueUInt(139, "value__regset_a__horizontal_luminance_phase_offset"));
		}
		set
		{
			this.__SetValueUInt(139, "value__regset_a__horizontal_luminance_phase_offset", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.HorizontalChrominanceScalingIncrement */
	public ushort RegSetAHorizontalChrominanceScalingIncrement
	{
		get
		{
			// The chrominance increment at index 140 follows the same raw ushort pattern as the
			// luminance one at 138.
			return ((ushort)this.__GetValueUInt(140, "value__regset_a__horizontal_chrominance_scaling_increment"));
		}
		set
		{
			this.__SetValueUInt(140, "value__regset_a__horizontal_chrominance_scaling_increment", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.HorizontalChrominancePhaseOffset */
	public byte RegSetAHorizontalChrominancePhaseOffset
	{
		get
		{
			// Index 141 is a raw byte phase offset. Unlike the luminance phase offset at 139, it
			// has no enumeration.
			return ((byte)this.__GetValueUInt(141, "value__regset_a__horizontal_chrominance_phase_offset"));
		}
		set
		{
			this.__SetValueUInt(141, "value__regset_a__horizontal_chrominance_phase_offset", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalScalingIncrementValue1X */
	public ushort RegSetAVerticalScalingIncrementValue1X
	{
		get
		{
			// Indices 142 and 143 are both raw ushort increments, each alone on its index in this
			// file.
			return ((ushort)this.__GetValueUInt(142, "value__regset_a__vertical_scaling_increment__value_1_x"));
		}
		set
		{
			this.__SetValueUInt(142, "value__regset_a__vertical_scaling_increment__value_1_x", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EdgiScalingIncrementValue1X */
	public ushort RegSetAEdgiScalingIncrementValue1X
	{
		get
		{
			return ((ushort)this.__GetValueUInt(143, "value__regset_a__edgi_scaling_increment__value_1_x"));
		}
		set
		{
			this.__SetValueUInt(143, "value__regset_a__edgi_scaling_increment__value_1_x", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalScalingPerforms */
	public TYPIDTAEDGICONTROL0 RegSetAVerticalScalingPerforms
	{
		get
		{
			// Index 144 has four keys typed, in order, TYPIDTAEDGICONTROL0, TYPIDTAEDGICONTROL1,
			// IDEnableDisable and TYPIDTAEDGICONTROL3.
			return ((TYPIDTAEDGICONTROL0)this.__GetValueUInt(144, "value__regset_a__vertical_scaling_performs"));
		}
		set
		{
			this.__SetValueUInt(144, "value__regset_a__vertical_scaling_performs", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.Mirroring */
	public TYPIDTAEDGICONTROL1 RegSetAMirroring
	{
		get
		{
			return ((TYPIDTAEDGICONTROL1)this.__GetValueUInt(144, "value__regset_a__mirroring"));
		}
		set
		{
			this.__SetValueUInt(144, "value__regset_a__mirroring", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EddiBypassEDBYP */
	public IDEnableDisable RegSetAEddiBypassEDBYP
	{
		get
		{
			// IDEnableDisable fills the suffix-2 slot of the index-144 group, replacing a
			// dedicated TYPIDTAEDGICONTROL2 type.
			return ((IDEnableDisable)this.__GetValueUInt(144, "value__regset_a__eddi_bypass__edbyp_"));
		}
		set
		{
			this.__SetValueUInt(144, "value__regset_a__eddi_bypass__edbyp_", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EddionEDON */
	public TYPIDTAEDGICONTROL3 RegSetAEddionEDON
	{
		get
		{
			return ((TYPIDTAEDGICONTROL3)this.__GetValueUInt(144, "value__regset_a__eddion__edon_"));
		}
		set
		{
			this.__SetValueUInt(144, "value__regset_a__eddion__edon_", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.YUVRGBMatrixFollowedBy17SegmentCurveGeneration */
	public TYPIDTASCALERPOSTPRCESSINGCONTROL0 RegSetAYUVRGBMatrixFollowedBy17SegmentCurveGeneration
	{
		get
		{
			// Index 145 groups four fields typed TYPIDTASCALERPOSTPRCESSINGCONTROL0 through 3, in
			// property order.
			return ((TYPIDTASCALERPOSTPRCESSINGCONTROL0)this.__GetValueUInt(145, "value__regset_a__yuv____rgb_matrix__followed_by_17_segment_curve_generation"));
		}
		set
		{
			this.__SetValueUInt(145, "value__regset_a__yuv____rgb_matrix__followed_by_17_segment_curve_generation", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.17SegmentCurvesForBCSInTheYUVOrColorManipulationsInTheRGBDomain */
	public TYPIDTASCALERPOSTPRCESSINGCONTROL1 RegSetA17SegmentCurvesForBCSInTheYUVOrColorManipulationsInTheRGBDomain
	{
		get
		{
			return ((TYPIDTASCALERPOSTPRCESSINGCONTROL1)this.__GetValueUInt(145, "value__regset_a__17_segment_curves_for_b_c_s_in_the_yuv_or_color_manipulations_in_the_rgb_domain"));
		}
		set
		{
			this.__SetValueUInt(145, "value__regset_a__17_segment_curves_for_b_c_s_in_the_yuv_or_color_manipulations_in_the_rgb_domain", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.RGBYUVMatrixToReconvertRGBToYUVAfterManipulationsInTheRGBDomainFollowedByTheNoiseShaper */
	public TYPIDTASCALERPOSTPRCESSINGCONTROL2 RegSetARGBYUVMatrixToReconvertRGBToYUVAfterManipulationsInTheRGBDomainFollowedByTheNoiseShaper
	{
		get
		{
			return ((TYPIDTASCALERPOSTPRCESSINGCONTROL2)this.__GetValueUInt(145, "value__regset_a__rgb____yuv_matrix__to_reconvert_rgb_to_yuv_after_manipulations_in_the_rgb_domain__followed_by_the_noise_shaper"));
		}
		set
		{
			this.__SetValueUInt(145, "value__regset_a__rgb____yuv_matrix__to_reconvert_rgb_to_yuv_after_manipulations_in_the_rgb_domain__followed_by_the_noise_shaper", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.DitherNoiseShaper */
	public TYPIDTASCALERPOSTPRCESSINGCONTROL3 RegSetADitherNoiseShaper
	{
		get
		{
			// This is the suffix-3 member of index 145 and the last key on that index.
			return ((TYPIDTASCALERPOSTPRCESSINGCONTROL3)this.__GetValueUInt(145, "value__regset_a__dither__noise_shaper_"));
		}
		set
		{
			this.__SetValueUInt(145, "value__regset_a__dither__noise_shaper_", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LuminanceImprovementWeightingOfPeakComponent */
	public TYPIDTALUMINANCEIMPROVEMENTCONTROL0 RegSetALuminanceImprovementWeightingOfPeakComponent
	{
		get
		{
			// Index 146 mixes types: CONTROL0, two raw byte fields, then CONTROL3. The two middle
			// keys take numbers directly.
			return ((TYPIDTALUMINANCEIMPROVEMENTCONTROL0)this.__GetValueUInt(146, "value__regset_a__luminance_improvement__weighting_of_peak_component"));
		}
		set
		{
			this.__SetValueUInt(146, "value__regset_a__luminance_improvement__weighting_of_peak_component", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LuminanceImprovementChangeOfCoringLevel */
	public byte RegSetALuminanceImprovementChangeOfCoringLevel
	{
		get
		{
			return ((byte)this.__GetValueUInt(146, "value__regset_a__luminance_improvement__change_of_coring_level"));
		}
		set
		{
			this.__SetValueUInt(146, "value__regset_a__luminance_improvement__change_of_coring_level", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LuminanceImprovementSelectHighPassFilterForPeakComponent */
	public byte RegSetALuminanceImprovementSelectHighPassFilterForPeakComponent
	{
		get
		{
			// This is the second raw byte key on index 146, so no enumeration limits the value.
			return ((byte)this.__GetValueUInt(146, "value__regset_a__luminance_improvement__select_high_pass_filter_for_peak_component"));
		}
		set
		{
			this.__SetValueUInt(146, "value__regset_a__luminance_improvement__select_high_pass_filter_for_peak_component", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.LuminanceImprovementSignalImprovementMode */
	public TYPIDTALUMINANCEIMPROVEMENTCONTROL3 RegSetALuminanceImprovementSignalImprovementMode
	{
		get
		{
			return ((TYPIDTALUMINANCEIMPROVEMENTCONTROL3)this.__GetValueUInt(146, "value__regset_a__luminance_improvement__signal_improvement_mode"));
		}
		set
		{
			this.__SetValueUInt(146, "value__regset_a__luminance_improvement__signal_improvement_mode", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ChrominanceImprovementWeightingOfPeakComponent */
	public TYPIDTACHROMINANCEIMOVEMENTCONTROL0 RegSetAChrominanceImprovementWeightingOfPeakComponent
	{
		get
		{
			// Index 147 uses the same layout as index 146: enum, byte, byte, enum. It takes the
			// same key names with "chrominance" in place of "luminance".
			return ((TYPIDTACHROMINANCEIMOVEMENTCONTROL0)this.__GetValueUInt(147, "value__regset_a__chrominance_improvement__weighting_of_peak_component"));
		}
		set
		{
			this.__SetValueUInt(147, "value__regset_a__chrominance_improvement__weighting_of_peak_component", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ChrominanceImprovementChangeOfCoringLevel */
	public byte RegSetAChrominanceImprovementChangeOfCoringLevel
	{
		get
		{
			return ((byte)this.__GetValueUInt(147, "value__regset_a__chrominance_improvement__change_of_coring_level"));
		}
		set
		{
			this.__SetValueUInt(147, "value__regset_a__chrominance_improvement__change_of_coring_level", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ChrominanceImprovementSelectHighPassFilterForPeakComponent */
	public byte RegSetAChrominanceImprovementSelectHighPassFilterForPeakComponent
	{
		get
		{
			return ((byte)this.__GetValueUInt(147, "value__regset_a__chrominance_improvement__select_high_pass_filter_for_peak_component"));
		}
		set
		{
			this.__SetValueUInt(147, "value__regset_a__chrominance_improvement__select_high_pass_filter_for_peak_component", value);
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.ChrominanceImprovementSignalImprovementMode */
	public TYPIDTACHROMINANCEIMOVEMENTCONTROL3 RegSetAChrominanceImprovementSignalImprovementMode
	{
		get
		{
			return ((TYPIDTACHROMINANCEIMOVEMENTCONTROL3)this.__GetValueUInt(147, "value__regset_a__chrominance_improvement__signal_improvement_mode"));
		}
		set
		{
			// This is the CONTROL3 member closing index 147, mirroring the luminance
			// signal-improvement mode on 146.
			this.__SetValueUInt(147, "value__regset_a__chrominance_improvement__signal_improvement_mode", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalScalingPhaseOffset_00 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAVerticalScalingPhaseOffset00
	{
		get
		{
			// Indices 148 through 155 each carry one key and all use
			// TYPIDTAVERTICALSCALIPHASEOFFSET000. The four vertical phase offsets take 148 to 151.
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(148, "value__regset_a__vertical_scaling_phase_offset_00"));
		}
		set
		{
			this.__SetValueUInt(148, "value__regset_a__vertical_scaling_phase_offset_00", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalScalingPhaseOffset_01 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAVerticalScalingPhaseOffset01
	{
		get
		{
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(149, "value__regset_a__vertical_scaling_phase_offset_01"));
		}
		set
		{
			this.__SetValueUInt(149, "value__regset_a__vertical_scaling_phase_offset_01", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalScalingPhaseOffset_10 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAVerticalScalingPhaseOffset10
	{
		get
		{
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(150, "value__regset_a__vertical_scaling_phase_offset_10"));
		}
		set
		{
			this.__SetValueUInt(150, "value__regset_a__vertical_scaling_phase_offset_10", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.VerticalScalingPhaseOffset_11 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAVerticalScalingPhaseOffset11
	{
		get
		{
			// Index 151 completes the vertical phase offsets, whose keys end in 00, 01, 10 and 11.
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(151, "value__regset_a__vertical_scaling_phase_offset_11"));
		}
		set
		{
			this.__SetValueUInt(151, "value__regset_a__vertical_scaling_phase_offset_11", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EdgiScalingPhase00 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAEdgiScalingPhase00
	{
		get
		{
			// The edgi phase fields at 152 to 155 reuse the vertical offset enum type and follow
			// the same 00, 01, 10, 11 key endings.
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(152, "value__regset_a__edgi_scaling_phase__00"));
		}
		set
		{
			this.__SetValueUInt(152, "value__regset_a__edgi_scaling_phase__00", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EdgiScalingPhase01 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAEdgiScalingPhase01
	{
		get
		{
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(153, "value__regset_a__edgi_scaling_phase__01"));
		}
		set
		{
			this.__SetValueUInt(153, "value__regset_a__edgi_scaling_phase__01", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EdgiScalingPhase10 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAEdgiScalingPhase10
	{
		get
		{
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(154, "value__regset_a__edgi_scaling_phase__10"));
		}
		set
		{
			this.__SetValueUInt(154, "value__regset_a__edgi_scaling_phase__10", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetA.EdgiScalingPhase11 */
	public TYPIDTAVERTICALSCALIPHASEOFFSET000 RegSetAEdgiScalingPhase11
	{
		get
		{
			// Index 155 is the last single-key index of this run.
			return ((TYPIDTAVERTICALSCALIPHASEOFFSET000)this.__GetValueUInt(155, "value__regset_a__edgi_scaling_phase__11"));
		}
		set
		{
			this.__SetValueUInt(155, "value__regset_a__edgi_scaling_phase__11", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.EventHandlerTriggers */
	public TYPIDTATASKHANDLINGCONTROL0 RegSetBEventHandlerTriggers
	{
		get
		{
			// From index 156 onward the properties carry the RegSetB prefix. Index 156 groups five
			// keys typed TYPIDTATASKHANDLINGCONTROL0 through 4.
			return ((TYPIDTATASKHANDLINGCONTROL0)this.__GetValueUInt(156, "value__regset_b__event_handler_triggers__"));
		}
		set
		{
			this.__SetValueUInt(156, "value__regset_b__event_handler_triggers__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.NextTask */
	public TYPIDTATASKHANDLINGCONTROL1 RegSetBNextTask
	{
		get
		{
			return ((TYPIDTATASKHANDLINGCONTROL1)this.__GetValueUInt(156, "value__regset_b__next_task__"));
		}
		set
		{
			this.__SetValueUInt(156, "value__regset_b__next_task__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.TaskHandlingControl */
	public TYPIDTATASKHANDLINGCONTROL2 RegSetBTaskHandlingControl
	{
		get
		{
			return ((TYPIDTATASKHANDLINGCONTROL2)this.__GetValueUInt(156, "value__regset_b__task_handling_control"));
		}
		set
		{
			this.__SetValueUInt(156, "value__regset_b__task_handling_control", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.OutputFieldID */
	public TYPIDTATASKHANDLINGCONTROL3 RegSetBOutputFieldID
	{
		get
		{
			return ((TYPIDTATASKHANDLINGCONTROL3)this.__GetValueUInt(156, "value__regset_b__output_field_id"));
		}
		set
		{
			this.__SetValueUInt(156, "value__regset_b__output_field_id", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.ScalerSAVEAVByte */
	public TYPIDTATASKHANDLINGCONTROL4 RegSetBScalerSAVEAVByte
	{
		get
		{
			// This is the fifth and last key on index 156, with suffix 4.
			return ((TYPIDTATASKHANDLINGCONTROL4)this.__GetValueUInt(156, "value__regset_b__scaler_sav_eav_byte"));
		}
		set
		{
			this.__SetValueUInt(156, "value__regset_b__scaler_sav_eav_byte", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.SamplingScheme */
	public TYPIDTAXPORTFORMATSDCONFIGURATION0 RegSetBSamplingScheme
	{
		get
		{
			// Index 157 carries six keys typed TYPIDTAXPORTFORMATSDCONFIGURATION0 through 5.
			// Suffixes 4 and 5 are the same types the RegSetA properties use at index 123.
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION0)this.__GetValueUInt(157, "value__regset_b__sampling_scheme"));
		}
		set
		{
			this.__SetValueUInt(157, "value__regset_b__sampling_scheme", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.ChromaIsProvidedRegSetA */
	public TYPIDTAXPORTFORMATSDCONFIGURATION1 RegSetBChromaIsProvidedRegSetA
	{
		get
		{
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION1)this.__GetValueUInt(157, "value__regset_b__chroma_is_provided_reg__set__a_"));
		}
		set
		{
			this.__SetValueUInt(157, "value__regset_b__chroma_is_provided_reg__set__a_", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.ScalerInputSource */
	public TYPIDTAXPORTFORMATSDCONFIGURATION2 RegSetBScalerInputSource
	{
		get
		{
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION2)this.__GetValueUInt(157, "value__regset_b__scaler_input_source__"));
		}
		set
		{
			this.__SetValueUInt(157, "value__regset_b__scaler_input_source__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.ScalerInputFormatConfigSource */
	public TYPIDTAXPORTFORMATSDCONFIGURATION3 RegSetBScalerInputFormatConfigSource
	{
		get
		{
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION3)this.__GetValueUInt(157, "value__regset_b__scaler_input_format_config_source__"));
		}
		set
		{
			this.__SetValueUInt(157, "value__regset_b__scaler_input_format_config_source__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.SAVEAVCodeBitsD6AndD5FAndV */
	public TYPIDTAXPORTFORMATSDCONFIGURATION4 RegSetBSAVEAVCodeBitsD6AndD5FAndV
	{
		get
		{
			// The RegSetB twin sits 34 indices after the RegSetA property: 123 + 34 = 157. It has
			// the same type, and its key differs only in "regset_b".
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION4)this.__GetValueUInt(157, "value__regset_b__sav_eav_code_bits_d6_and_d5__f_and_v___"));
		}
		set
		{
			this.__SetValueUInt(157, "value__regset_b__sav_eav_code_bits_d6_and_d5__f_and_v___", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.SAVEAVCodeBitD5VGate */
	public TYPIDTAXPORTFORMATSDCONFIGURATION5 RegSetBSAVEAVCodeBitD5VGate
	{
		get
		{
			// The V-gate twin follows the same 34 offset, moving from 123 to 157.
			return ((TYPIDTAXPORTFORMATSDCONFIGURATION5)this.__GetValueUInt(157, "value__regset_b__sav_eav_code_bit_d5__v__gate__"));
		}
		set
		{
			this.__SetValueUInt(157, "value__regset_b__sav_eav_code_bit_d5__v__gate__", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.XCLK */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS0 RegSetBXCLK
	{
		get
		{
			// XCLK for RegSetB uses index 158, which is 124 + 34, and the same type as
			// RegSetAXCLK.
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS0)this.__GetValueUInt(158, "value__regset_b__xclk"));
		}
		set
		{
			this.__SetValueUInt(158, "value__regset_b__xclk", ((byte)(value)));
		}
	}
	/* TD.SmartTvIC.SAA7119.regSetB.DataQualified */
	public TYPIDTAXPORTINPUTRNALDEFINITIONS1 RegSetBDataQualified
	{
		get
		{
			return ((TYPIDTAXPORTINPUTRNALDEFINITIONS1)this.__GetValueUInt(158, "value__regset_b__data_qualified__"));
		}
		set
		{
			// The setter narrows to byte like its RegSetA counterpart at index 124, keeping the
			// two sets' widths the same.
			this.__SetValueUInt(158, "value__regset_b__data_qualified__", ((byte)(value)));
		}
	}
};
}

/*
 * Exposes part of the Saa7118 register map, covering addresses 0x41 through 0x57, as typed C#
 * properties. Each property names one register address and one snake_case field key. Its getter
 * calls __GetValueUInt with those two values and casts the result to the property's enum or Byte
 * type. Its setter narrows the value to byte, or to ushort for the window registers at 0x4C to
 * 0x51, and passes it to __SetValueUInt with the same address and key. Many properties share one
 * address and differ only by key. The properties hold no state of their own and impose no call
 * order.
 */
using System;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Saa7118
    /// </summary>
    public partial class Saa7118
    {
        // GlobalControl1

        // GlobalControl1-IDQPin

        public TYPIDGLOBALCONTROL11 GlobalControl1IDQPin
        {
            // The getter holds no value in the object; it asks __GetValueUInt again on every read,
            // using the register address and the field key. The explicit cast to the enum never
            // fails at runtime. A number that matches no named member, such as 7 in an enum that
            // names only 0 and 1, still comes back as an enum value holding 7.
            get { return (TYPIDGLOBALCONTROL11)__GetValueUInt(0x41, "value__global_control_1__idq_pin"); }
            // The enum is cast to byte before the call. In C#'s default unchecked context, any
            // underlying value above 255 loses its high bits here without an error. For example,
            // 0x105 would be passed as 0x05.
            set { __SetValueUInt(0x41, "value__global_control_1__idq_pin", (byte)value); }
        }

        // GlobalControl1-IDQ

        public TYPIDGLOBALCONTROL12 GlobalControl1IDQ
        {
            get { return (TYPIDGLOBALCONTROL12)__GetValueUInt(0x41, "value__global_control_1__idq"); }
            set { __SetValueUInt(0x41, "value__global_control_1__idq", (byte)value); }
        }
        
        // GlobalControl1-TaskOfRegisterSetA

        public IDEnableDisable GlobalControl1TaskOfRegisterSetA
        {
            // Task A and task B are two separate fields of register 0x41 that share the
            // IDEnableDisable type. Setting one through its own key leaves the other key untouched
            // in this code. Any joint rule for the pair is left to __SetValueUInt.
            get { return (IDEnableDisable)__GetValueUInt(0x41, "value__global_control_1__task_of_register_set_a"); }
            set { __SetValueUInt(0x41, "value__global_control_1__task_of_register_set_a", (byte)value); }
        }

        // GlobalControl1-TaskOfRegisterSetB

        public IDEnableDisable GlobalControl1TaskOfRegisterSetB
        {
            get { return (IDEnableDisable)__GetValueUInt(0x41, "value__global_control_1__task_of_register_set_b"); }
            set { __SetValueUInt(0x41, "value__global_control_1__task_of_register_set_b", (byte)value); }
        }

        // GlobalControl1-DefinitionOfTheFAndVTimingOfTheScalerOutput

        public TYPIDGLOBALCONTROL15 GlobalControl1DefinitionOfTheFAndVTimingOfTheScalerOutput
        {
            // The getter and setter repeat the key string literally. Editing one copy but not the
            // other would make reads and writes target different fields.
            get { return (TYPIDGLOBALCONTROL15)__GetValueUInt(0x41, "value__global_control_1__definition_of_the_f_and_v_timing_of_the_scaler_output"); }
            set { __SetValueUInt(0x41, "value__global_control_1__definition_of_the_f_and_v_timing_of_the_scaler_output", (byte)value); }
        }

        /// <summary>
        /// Register 0x42 carries three fields: XPortOutput, XRDYOutputSignal and XCLK. Each has its
        /// own enum type and its own key.
        /// </summary>
        public TYPIDXPORTIOENABLEKPHASECONTROL0 XPortOutput
        {
            get { return (TYPIDXPORTIOENABLEKPHASECONTROL0)__GetValueUInt(0x42, "value__x_port_output"); }
            set { __SetValueUInt(0x42, "value__x_port_output", (byte)value); }
        }

        public TYPIDXPORTIOENABLEKPHASECONTROL1 XRDYOutputSignal
        {
            get { return (TYPIDXPORTIOENABLEKPHASECONTROL1)__GetValueUInt(0x42, "value__xrdy_output_signal"); }
            set { __SetValueUInt(0x42, "value__xrdy_output_signal", (byte)value); }
        }

        public TYPIDXPORTIOENABLEKPHASECONTROL2 XCLK
        {
            get { return (TYPIDXPORTIOENABLEKPHASECONTROL2)__GetValueUInt(0x42, "value__xclk"); }
            set { __SetValueUInt(0x42, "value__xclk", (byte)value); }
        }

        /// <summary>
        /// Register 0x43 holds seven properties: IDH, IDV, IDG1, IDG0, the two FIFO flag levels and
        /// IPortSignalDefinitions. All of them are selected only by their key strings, so the
        /// address alone does not identify a field.
        /// </summary>
        public TYPIDIPORTSIGNALDEFINITIONS0 IDH
        {
            get { return (TYPIDIPORTSIGNALDEFINITIONS0)__GetValueUInt(0x43, "value__idh"); }
            set { __SetValueUInt(0x43, "value__idh", (byte)value); }
        }

        public TYPIDIPORTSIGNALDEFINITIONS1 IDV
        {
            get { return (TYPIDIPORTSIGNALDEFINITIONS1)__GetValueUInt(0x43, "value__idv"); }
            set { __SetValueUInt(0x43, "value__idv", (byte)value); }
        }

        public TYPIDIPORTSIGNALDEFINITIONS01 IDG1
        {
            get { return (TYPIDIPORTSIGNALDEFINITIONS01)__GetValueUInt(0x43, "value__idg1"); }
            set { __SetValueUInt(0x43, "value__idg1", (byte)value); }
        }

        public TYPIDIPORTSIGNALDEFINITIONS02 IDG0
        {
            get { return (TYPIDIPORTSIGNALDEFINITIONS02)__GetValueUInt(0x43, "value__idg0"); }
            set { __SetValueUInt(0x43, "value__idg0", (byte)value); }
        }

        public TYPIDIPORTFIFOFLAGANDARBITRATION0 FAEFIFOFlagAlmostEmptyLevel
        {
            get { return (TYPIDIPORTFIFOFLAGANDARBITRATION0)__GetValueUInt(0x43, "value__fae_fifo_flag_almost_empty_level"); }
            set { __SetValueUInt(0x43, "value__fae_fifo_flag_almost_empty_level", (byte)value); }
        }

        /// <summary>
        /// Both FIFO level keys begin with "value__fae_fifo_flag_almost_", so only their final word
        /// tells them apart. Check the suffix when copying or editing either key.
        /// </summary>
        public TYPIDIPORTFIFOFLAGANDARBITRATION1 FAEFIFOFlagAlmostFullLevel
        {
            get { return (TYPIDIPORTFIFOFLAGANDARBITRATION1)__GetValueUInt(0x43, "value__fae_fifo_flag_almost_full_level"); }
            set { __SetValueUInt(0x43, "value__fae_fifo_flag_almost_full_level", (byte)value); }
        }

        public TYPIDIPORTFIFOFLAGANDARBITRATION2 IPortSignalDefinitions
        {
            get { return (TYPIDIPORTFIFOFLAGANDARBITRATION2)__GetValueUInt(0x43, "value__i_port_signal_definitions"); }
            set { __SetValueUInt(0x43, "value__i_port_signal_definitions", (byte)value); }
        }

        /// <summary>
        /// These five properties at 0x44 share the enum type TYPIDXPORTSIGNALDEFONSTEXTSLICER0 but
        /// use distinct keys ending in idq, igph, igpv, igp1 and igp0. A value read from one can be
        /// assigned to another without conversion.
        /// </summary>
        public TYPIDXPORTSIGNALDEFONSTEXTSLICER0 VideoDataLimitedToRangeIDQ
        {
            get { return (TYPIDXPORTSIGNALDEFONSTEXTSLICER0)__GetValueUInt(0x44, "value__video_data_limited_to_range__idq"); }
            set { __SetValueUInt(0x44, "value__video_data_limited_to_range__idq", (byte)value); }
        }

        public TYPIDXPORTSIGNALDEFONSTEXTSLICER0 VideoDataLimitedToRangeIGPH
        {
            get { return (TYPIDXPORTSIGNALDEFONSTEXTSLICER0)__GetValueUInt(0x44, "value__video_data_limited_to_range__igph"); }
            set { __SetValueUInt(0x44, "value__video_data_limited_to_range__igph", (byte)value); }
        }

        public TYPIDXPORTSIGNALDEFONSTEXTSLICER0 VideoDataLimitedToRangeIGPV
        {
            get { return (TYPIDXPORTSIGNALDEFONSTEXTSLICER0)__GetValueUInt(0x44, "value__video_data_limited_to_range__igpv"); }
            set { __SetValueUInt(0x44, "value__video_data_limited_to_range__igpv", (byte)value); }
        }

        public TYPIDXPORTSIGNALDEFONSTEXTSLICER0 VideoDataLimitedToRangeIGP1
        {
            get { return (TYPIDXPORTSIGNALDEFONSTEXTSLICER0)__GetValueUInt(0x44, "value__video_data_limited_to_range__igp1"); }
            set { __SetValueUInt(0x44, "value__video_data_limited_to_range__igp1", (byte)value); }
        }

        public TYPIDXPORTSIGNALDEFONSTEXTSLICER0 VideoDataLimitedToRangeIGP0
        {
            get { return (TYPIDXPORTSIGNALDEFONSTEXTSLICER0)__GetValueUInt(0x44, "value__video_data_limited_to_range__igp0"); }
            set { __SetValueUInt(0x44, "value__video_data_limited_to_range__igp0", (byte)value); }
        }

        /// <summary>
        /// ILLV and the dword byte-swap field are also in register 0x44. That brings the fields at
        /// this address to seven.
        /// </summary>
        public TYPIDXPORTSIGNALDEFONSTEXTSLICER5 ILLV
        {
            get { return (TYPIDXPORTSIGNALDEFONSTEXTSLICER5)__GetValueUInt(0x44, "value__illv"); }
            set { __SetValueUInt(0x44, "value__illv", (byte)value); }
        }

        public TYPIDXPORTSIGNALDEFONSTEXTSLICER6 DwordByteSwapInfluencesSerialOutputTiming
        {
            get { return (TYPIDXPORTSIGNALDEFONSTEXTSLICER6)__GetValueUInt(0x44, "value__dword_byte_swap__influences_serial_output_timing"); }
            set { __SetValueUInt(0x44, "value__dword_byte_swap__influences_serial_output_timing", (byte)value); }
        }

        /// <summary>
        /// Register 0x45 holds three fields. The doubled key segment
        /// "i_port_i_o_enable__i_port_i_o_enable" is spelled out in full in both accessors and must
        /// be kept exactly as written.
        /// </summary>
        public TYPIDIPORTIOENABLEKPHASECONTROL0  IPortIOEnableIPortIOEnable
        {
            get { return (TYPIDIPORTIOENABLEKPHASECONTROL0)__GetValueUInt(0x45, "value__i_port_i_o_enable__i_port_i_o_enable"); }
            set { __SetValueUInt(0x45, "value__i_port_i_o_enable__i_port_i_o_enable", (byte)value); }
        }

        public TYPIDIPORTIOENABLEKPHASECONTROL1  IPortIOEnableICLK
        {
            get { return (TYPIDIPORTIOENABLEKPHASECONTROL1)__GetValueUInt(0x45, "value__i_port_i_o_enable__iclk"); }
            set { __SetValueUInt(0x45, "value__i_port_i_o_enable__iclk", (byte)value); }
        }

        public TYPIDIPORTIOENABLEKPHASECONTROL2 IPortIOEnableIDQ
        {
            get { return (TYPIDIPORTIOENABLEKPHASECONTROL2)__GetValueUInt(0x45, "value__i_port_i_o_enable__idq"); }
            set { __SetValueUInt(0x45, "value__i_port_i_o_enable__idq", (byte)value); }
        }

        /// <summary>
        /// DecoderAndVBISlicer and Scaler share the enum type TYPIDPOWERSAVECONTRODCPORTCONTROL0 at
        /// address 0x46. Their keys differ, so each value reaches its own field.
        /// </summary>
        public TYPIDPOWERSAVECONTRODCPORTCONTROL0 DecoderAndVBISlicer
        {
            get { return (TYPIDPOWERSAVECONTRODCPORTCONTROL0)__GetValueUInt(0x46, "value__decoder_and_vbi_slicer"); }
            set { __SetValueUInt(0x46, "value__decoder_and_vbi_slicer", (byte)value); }
        }

        public TYPIDPOWERSAVECONTRODCPORTCONTROL0 Scaler
        {
            get { return (TYPIDPOWERSAVECONTRODCPORTCONTROL0)__GetValueUInt(0x46, "value__scaler"); }
            set { __SetValueUInt(0x46, "value__scaler", (byte)value); }
        }

        public TYPIDPOWERSAVECONTRODCPORTCONTROL2 AudioClockGeneration
        {
            get { return (TYPIDPOWERSAVECONTRODCPORTCONTROL2)__GetValueUInt(0x46, "value__audio_clock_generation"); }
            set { __SetValueUInt(0x46, "value__audio_clock_generation", (byte)value); }
        }

        public TYPIDPOWERSAVECONTRODCPORTCONTROL3 DPROG
        {
            get { return (TYPIDPOWERSAVECONTRODCPORTCONTROL3)__GetValueUInt(0x46, "value__dprog"); }
            set { __SetValueUInt(0x46, "value__dprog", (byte)value); }
        }

        /// <summary>
        /// SWRST, DPROG and DOSL are three of the six fields at 0x46. Like the others, they are
        /// written only through __SetValueUInt with their keys.
        /// </summary>
        public TYPIDPOWERSAVECONTRODCPORTCONTROL4 SWRST
        {
            get { return (TYPIDPOWERSAVECONTRODCPORTCONTROL4)__GetValueUInt(0x46, "value__swrst"); }
            set { __SetValueUInt(0x46, "value__swrst", (byte)value); }
        }

        public TYPIDPOWERSAVECONTRODCPORTCONTROL5 DOSL
        {
            get { return (TYPIDPOWERSAVECONTRODCPORTCONTROL5)__GetValueUInt(0x46, "value__dosl"); }
            set { __SetValueUInt(0x46, "value__dosl", (byte)value); }
        }

        /// <summary>
        /// Field Sequence ID (Scaler Output). 
        /// </summary>
        public Byte FIDSCOStatusOfTheFieldSequenceIDAtTheScalersOutput
        {
            // The eight properties at 0x47 have no enum and use raw Byte. The getter's cast keeps
            // only the low eight bits in an unchecked context, so a returned 0x1FF would read as
            // 0xFF. The setter passes the Byte with no cast, widening it implicitly.
            get { return (Byte)__GetValueUInt(0x47, "value__fidsco_status_of_the_field_sequence_id_at_the_scalers_output"); }
            set { __SetValueUInt(0x47, "value__fidsco_status_of_the_field_sequence_id_at_the_scalers_output", value); }
        }

        /// <summary>
        /// Field Sequence ID (Scaler Input). 
        /// </summary>
        public Byte FIDSCIStatusOfTheFieldSequenceIDAtTheScalersInput
        {
            get { return (Byte)__GetValueUInt(0x47, "value__fidsci_status_of_the_field_sequence_id_at_the_scalers_input"); }
            set { __SetValueUInt(0x47, "value__fidsci_status_of_the_field_sequence_id_at_the_scalers_input", value); }
        }

        /// <summary>
        /// ERROF, PRDON, FFOV, FFIL, ITRI and XTRI share 0x47 with the two field-sequence
        /// properties. They have the same get and set shape as every other property in this class.
        /// </summary>
        public Byte ERROFErrorFlagOfScalersOutputFormatterNormallySet
        {
            get { return (Byte)__GetValueUInt(0x47, "value__errof_error_flag_of_scalers_output_formatter__normally_set"); }
            set { __SetValueUInt(0x47, "value__errof_error_flag_of_scalers_output_formatter__normally_set", value); }
        }

        public Byte PRDONCopyOfBitDPROGCanBeUsedToDetectPowerUpAndStartUpFails
        {
            get { return (Byte)__GetValueUInt(0x47, "value__prdon_copy_of_bit_dprog__can_be_used_to_detect_power_up_and_start_up_fails"); }
            set { __SetValueUInt(0x47, "value__prdon_copy_of_bit_dprog__can_be_used_to_detect_power_up_and_start_up_fails", value); }
        }

        public Byte FFOVStatusOfTheInternalFIFOOverflowFlag
        {
            get { return (Byte)__GetValueUInt(0x47, "value__ffov_status_of_the_internal__fifo_overflow__flag"); }
            set { __SetValueUInt(0x47, "value__ffov_status_of_the_internal__fifo_overflow__flag", value); }
        }

        public Byte FFILStatusOfTheInternalFIFOAlmostFilledFlag
        {
            get { return (Byte)__GetValueUInt(0x47, "value__ffil_status_of_the_internal__fifo_almost_filled__flag"); }
            set { __SetValueUInt(0x47, "value__ffil_status_of_the_internal__fifo_almost_filled__flag", value); }
        }

        public Byte ITRIStatusOnInputPinITRIIfNotUsedFor3StateControl
        {
            get { return (Byte)__GetValueUInt(0x47, "value__itri_status_on_input_pin_itri__if_not_used_for_3_state_control"); }
            set { __SetValueUInt(0x47, "value__itri_status_on_input_pin_itri__if_not_used_for_3_state_control", value); }
        }

        public Byte XTRIStatusOnInputPinXTRIIfNotUsedFor3StateControl
        {
            get { return (Byte)__GetValueUInt(0x47, "value__xtri_status_on_input_pin_xtri__if_not_used_for_3_state_control"); }
            set { __SetValueUInt(0x47, "value__xtri_status_on_input_pin_xtri__if_not_used_for_3_state_control", value); }
        }

        /// <summary>
        /// The properties prefixed RegSetA begin here and run through address 0x57. Register 0x48
        /// holds five of them, each with its own enum type.
        /// </summary>
        public TYPIDTATASKHANDLINGCONTROL0 RegSetAEventHandlerTriggers
        {
            get { return (TYPIDTATASKHANDLINGCONTROL0)__GetValueUInt(0x48, "value__regset_a__event_handler_triggers"); }
            set { __SetValueUInt(0x48, "value__regset_a__event_handler_triggers", (byte)value); }
        }

        public TYPIDTATASKHANDLINGCONTROL1 RegSetANextTask
        {
            get { return (TYPIDTATASKHANDLINGCONTROL1)__GetValueUInt(0x48, "value__regset_a__next_task"); }
            set { __SetValueUInt(0x48, "value__regset_a__next_task", (byte)value); }
        }

        public TYPIDTATASKHANDLINGCONTROL2 RegSetATaskHandlingControl
        {
            get { return (TYPIDTATASKHANDLINGCONTROL2)__GetValueUInt(0x48, "value__regset_a__task_handling_control"); }
            set { __SetValueUInt(0x48, "value__regset_a__task_handling_control", (byte)value); }
        }

        public TYPIDTATASKHANDLINGCONTROL3 RegSetAOutputFieldID
        {
            get { return (TYPIDTATASKHANDLINGCONTROL3)__GetValueUInt(0x48, "value__regset_a__output_field_id"); }
            set { __SetValueUInt(0x48, "value__regset_a__output_field_id", (byte)value); }
        }

        public TYPIDTATASKHANDLINGCONTROL4 RegSetAScalerSAVEAVByte
        {
            get { return (TYPIDTATASKHANDLINGCONTROL4)__GetValueUInt(0x48, "value__regset_a__scaler_sav_eav_byte"); }
            set { __SetValueUInt(0x48, "value__regset_a__scaler_sav_eav_byte", (byte)value); }
        }

        public TYPIDTAXPORTFORMATSDCONFIGURATION0 RegSetASamplingScheme
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION0)__GetValueUInt(0x49, "value__regset_a__sampling_scheme"); }
            set { __SetValueUInt(0x49, "value__regset_a__sampling_scheme", (byte)value); }
        }

        public TYPIDTAXPORTFORMATSDCONFIGURATION1 RegSetAChromaIsProvided
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION1)__GetValueUInt(0x49, "value__regset_a__chroma_is_provided"); }
            set { __SetValueUInt(0x49, "value__regset_a__chroma_is_provided", (byte)value); }
        }

        public TYPIDTAXPORTFORMATSDCONFIGURATION2 RegSetAScalerInputSource
        {
            // This key ends in "__", while the key of RegSetAScalerInputSource__1 lacks the
            // trailing underscores. These two similar strings select two different fields at 0x49,
            // so swapping or trimming them would redirect the property to the other field.
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION2)__GetValueUInt(0x49, "value__regset_a__scaler_input_source__"); }
            set { __SetValueUInt(0x49, "value__regset_a__scaler_input_source__", (byte)value); }
        }

        public TYPIDTAXPORTFORMATSDCONFIGURATION3 RegSetAScalerInputSource__1
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION3)__GetValueUInt(0x49, "value__regset_a__scaler_input_source"); }
            set { __SetValueUInt(0x49, "value__regset_a__scaler_input_source", (byte)value); }
        }

        public TYPIDTAXPORTFORMATSDCONFIGURATION4 RegSetASAVEAVCodeBitsD6AndD5FAndV
        {
            // The key contains "__f_and_v_" with a trailing single underscore. It must match the
            // field name that __GetValueUInt and __SetValueUInt expect, character for character.
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION4)__GetValueUInt(0x49, "value__regset_a__sav_eav_code_bits_d6_and_d5__f_and_v_"); }
            set { __SetValueUInt(0x49, "value__regset_a__sav_eav_code_bits_d6_and_d5__f_and_v_", (byte)value); }
        }

        public TYPIDTAXPORTFORMATSDCONFIGURATION5 RegSetASAVEAVCodeBitD5VGate
        {
            get { return (TYPIDTAXPORTFORMATSDCONFIGURATION5)__GetValueUInt(0x49, "value__regset_a__sav_eav_code_bit_d5__v__gate"); }
            set { __SetValueUInt(0x49, "value__regset_a__sav_eav_code_bit_d5__v__gate", (byte)value); }
        }

        /// <summary>
        /// Register 0x4A holds eight fields: XCLK, DataQualified, the XRH and XRV edge references,
        /// ReferenceSignals, XRV, XPortFieldID and ReferenceEdgeForFieldDetection.
        /// </summary>
        public TYPIDTAXPORTINPUTRNALDEFINITIONS0 RegSetAXCLK
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS0)__GetValueUInt(0x4A, "value__regset_a__xclk"); }
            set { __SetValueUInt(0x4A, "value__regset_a__xclk", (byte)value); }
        }

        public TYPIDTAXPORTINPUTRNALDEFINITIONS1 RegSetADataQualified
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS1)__GetValueUInt(0x4A, "value__regset_a__data_qualified__"); }
            set { __SetValueUInt(0x4A, "value__regset_a__data_qualified__", (byte)value); }
        }

        public TYPIDTAXPORTINPUTRNALDEFINITIONS2 RegSetAEdgeOfXRHInputIsHorizontalReference
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS2)__GetValueUInt(0x4A, "value__regset_a__edge_of_xrh_input_is_horizontal_reference"); }
            set { __SetValueUInt(0x4A, "value__regset_a__edge_of_xrh_input_is_horizontal_reference", (byte)value); }
        }

        public TYPIDTAXPORTINPUTRNALDEFINITIONS3 RegSetAReferenceSignals
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS3)__GetValueUInt(0x4A, "value__regset_a__reference_signals__"); }
            set { __SetValueUInt(0x4A, "value__regset_a__reference_signals__", (byte)value); }
        }

        public TYPIDTAXPORTINPUTRNALDEFINITIONS4 RegSetAEdgeOfXRVInputAndDecoderV123IsVerticalReference
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS4)__GetValueUInt(0x4A, "value__regset_a__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__"); }
            set { __SetValueUInt(0x4A, "value__regset_a__edge_of_xrv_input_and_decoder_v123_is_vertical_reference__", (byte)value); }
        }

        public TYPIDTAXPORTINPUTRNALDEFINITIONS5 RegSetAXRV
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS5)__GetValueUInt(0x4A, "value__regset_a__xrv"); }
            set { __SetValueUInt(0x4A, "value__regset_a__xrv", (byte)value); }
        }

        public TYPIDTAXPORTINPUTRNALDEFINITIONS6 RegSetAXPortFieldID
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS6)__GetValueUInt(0x4A, "value__regset_a__x_port_field_id"); }
            set { __SetValueUInt(0x4A, "value__regset_a__x_port_field_id", (byte)value); }
        }

        public TYPIDTAXPORTINPUTRNALDEFINITIONS7 RegSetAReferenceEdgeForFieldDetection
        {
            get { return (TYPIDTAXPORTINPUTRNALDEFINITIONS7)__GetValueUInt(0x4A, "value__regset_a__reference_edge_for_field_detection"); }
            set { __SetValueUInt(0x4A, "value__regset_a__reference_edge_for_field_detection", (byte)value); }
        }

        /// <summary>
        /// Register 0x4B holds five fields describing the I-port output: format, leading lines,
        /// lines output, dwords transferred and ITU656.
        /// </summary>
        public TYPIDTAIPORTOUTPUTDCONFIGURATION0 RegSetAFormat
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION0)__GetValueUInt(0x4B, "value__regset_a__format"); }
            set { __SetValueUInt(0x4B, "value__regset_a__format", (byte)value); }
        }

        public TYPIDTAIPORTOUTPUTDCONFIGURATION1 RegSetALeadingLinesBefore1stYCBCRLineIsOutput
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION1)__GetValueUInt(0x4B, "value__regset_a__leading_lines_before_1st_y___cb_cr_line_is_output"); }
            set { __SetValueUInt(0x4B, "value__regset_a__leading_lines_before_1st_y___cb_cr_line_is_output", (byte)value); }
        }

        public TYPIDTAIPORTOUTPUTDCONFIGURATION2 RegSetALinesOutput
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION2)__GetValueUInt(0x4B, "value__regset_a__lines_output"); }
            set { __SetValueUInt(0x4B, "value__regset_a__lines_output", (byte)value); }
        }

        public TYPIDTAIPORTOUTPUTDCONFIGURATION3 RegSetADwordsTransferred
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION3)__GetValueUInt(0x4B, "value__regset_a__dwords_transferred"); }
            set { __SetValueUInt(0x4B, "value__regset_a__dwords_transferred", (byte)value); }
        }

        public TYPIDTAIPORTOUTPUTDCONFIGURATION4 RegSetAITU656
        {
            get { return (TYPIDTAIPORTOUTPUTDCONFIGURATION4)__GetValueUInt(0x4B, "value__regset_a__itu_656"); }
            set { __SetValueUInt(0x4B, "value__regset_a__itu_656", (byte)value); }
        }

        public TYPIDTAHORIZONTALINPTWINDOWSTARTL0 RegSetAHorizontalInputWindowStart
        {
            // From 0x4C to 0x51 each address carries a single field, and the setter narrows to
            // ushort instead of byte.
            get { return (TYPIDTAHORIZONTALINPTWINDOWSTARTL0)__GetValueUInt(0x4C, "value__regset_a__horizontal_input_window_start"); }
            // The value survives up to 65535 here. For example, 720 (0x2D0) reaches __SetValueUInt
            // intact, whereas a byte cast would have cut it to 0xD0, which is 208.
            set { __SetValueUInt(0x4C, "value__regset_a__horizontal_input_window_start", (ushort)value); }
        }

        public TYPIDTAHORIZONTALINPWINDOWLENGTHL0 RegSetAHorizontalInputWindowLength
        {
            get { return (TYPIDTAHORIZONTALINPWINDOWLENGTHL0)__GetValueUInt(0x4D, "value__regset_a__horizontal_input_window_length"); }
            set { __SetValueUInt(0x4D, "value__regset_a__horizontal_input_window_length", (ushort)value); }
        }

        public TYPIDTAVERTICALINPUTTWINDOWSTARTL0 RegSetAVerticalInputWindowStart
        {
            get { return (TYPIDTAVERTICALINPUTTWINDOWSTARTL0)__GetValueUInt(0x4E, "value__regset_a__vertical_input_window_start"); }
            set { __SetValueUInt(0x4E, "value__regset_a__vertical_input_window_start", (ushort)value); }
        }

        public TYPIDTAVERTICALINPUTWINDOWLENGTHL0 RegSetAVerticalInputWindowLength
        {
            get { return (TYPIDTAVERTICALINPUTWINDOWLENGTHL0)__GetValueUInt(0x4F, "value__regset_a__vertical_input_window_length"); }
            set { __SetValueUInt(0x4F, "value__regset_a__vertical_input_window_length", (ushort)value); }
        }

        public TYPIDTAHORIZONTALOUTWINDOWLENGTHL0 RegSetAHorizontalOutputWindowLength
        {
            // The keys for 0x50 and 0x51 are spelled "value__regset_a_" with one underscore before
            // the field name, unlike the double underscore used by the other RegSetA keys. Keep
            // each string as written, because it is looked up exactly.
            get { return (TYPIDTAHORIZONTALOUTWINDOWLENGTHL0)__GetValueUInt(0x50, "value__regset_a_horizontal_output_window_length"); }
            set { __SetValueUInt(0x50, "value__regset_a_horizontal_output_window_length", (ushort)value); }
        }

        public TYPIDTAVERTICALOUTPUWINDOWLENGTHL0 RegSetAVerticalOutputWindowLength
        {
            get { return (TYPIDTAVERTICALOUTPUWINDOWLENGTHL0)__GetValueUInt(0x51, "value__regset_a_vertical_output_window_length"); }
            set { __SetValueUInt(0x51, "value__regset_a_vertical_output_window_length", (ushort)value); }
        }

        public TYPIDTAHORIZONTALPRESCALING0 RegSetAHorizontalPrescaling
        {
            // Horizontal prescaling at 0x52 returns to a byte-wide setter, so enum values above
            // 255 are truncated as described for the setters at 0x41.
            get { return (TYPIDTAHORIZONTALPRESCALING0)__GetValueUInt(0x52, "value__regset_a__horizontal_prescaling"); }
            set { __SetValueUInt(0x52, "value__regset_a__horizontal_prescaling", (byte)value); }
        }

        public Byte RegSetAAccumulationLength
        {
            // The accumulation length at 0x53 is the only field at its address and is exchanged as
            // a raw Byte. Any number from 0 to 255 can be assigned without conversion.
            get { return (Byte)__GetValueUInt(0x53, "value__regset_a__accumulation_length"); }
            set { __SetValueUInt(0x53, "value__regset_a__accumulation_length", value); }
        }

        public TYPIDTAPRESCALERDCGEFILTERCONTROL0 RegSetAPrescalerOutputIsRenormalizedByGainFactor
        {
            // Register 0x54 holds four prescaler and filter fields: gain renormalization,
            // weighting of accumulated samples, and the luminance and chrominance FIR filters.
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL0)__GetValueUInt(0x54, "value__regset_a__prescaler_output_is_renormalized_by_gain_factor"); }
            set { __SetValueUInt(0x54, "value__regset_a__prescaler_output_is_renormalized_by_gain_factor", (byte)value); }
        }

        public TYPIDTAPRESCALERDCGEFILTERCONTROL1 RegSetAWeightingOfAllAccumulatedSamples
        {
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL1)__GetValueUInt(0x54, "value__regset_a__weighting_of_all_accumulated_samples"); }
            set { __SetValueUInt(0x54, "value__regset_a__weighting_of_all_accumulated_samples", (byte)value); }
        }

        public TYPIDTAPRESCALERDCGEFILTERCONTROL2 RegSetALuminanceFIRFilter
        {
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL2)__GetValueUInt(0x54, "value__regset_a__luminance_fir_filter"); }
            set { __SetValueUInt(0x54, "value__regset_a__luminance_fir_filter", (byte)value); }
        }

        public TYPIDTAPRESCALERDCGEFILTERCONTROL3 RegSetAChrominanceFIRFilter
        {
            get { return (TYPIDTAPRESCALERDCGEFILTERCONTROL3)__GetValueUInt(0x54, "value__regset_a__chrominance_fir_filter"); }
            set { __SetValueUInt(0x54, "value__regset_a__chrominance_fir_filter", (byte)value); }
        }

        public TYPIDTALUMINANCEBRIGGHTNESSCONTROL0 RegSetALuminanceBrightnessControl
        {
            // Brightness at 0x55 and contrast at 0x56 each occupy a whole address with one key.
            // Each has one enum type, cast to byte on write.
            get { return (TYPIDTALUMINANCEBRIGGHTNESSCONTROL0)__GetValueUInt(0x55, "value__regset_a__luminance_brightness_control"); }
            set { __SetValueUInt(0x55, "value__regset_a__luminance_brightness_control", (byte)value); }
        }

        public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetALuminanceContrastControl
        {
            get { return (TYPIDTALUMINANCECONTONTRASTCONTROL0)__GetValueUInt(0x56, "value__regset_a__luminance_contrast_control"); }
            set { __SetValueUInt(0x56, "value__regset_a__luminance_contrast_control", (byte)value); }
        }

        public TYPIDTALUMINANCECONTONTRASTCONTROL0 RegSetAGain
        {
            // RegSetAGain reuses the enum type of the contrast property but targets address 0x57
            // with its own key. A contrast value assigned here is written to the gain field
            // unchanged, truncated to byte like the other byte-wide setters.
            get { return (TYPIDTALUMINANCECONTONTRASTCONTROL0)__GetValueUInt(0x57, "value__regset_a__gain"); }
            set { __SetValueUInt(0x57, "value__regset_a__gain", (byte)value); }
        }    
    }
}

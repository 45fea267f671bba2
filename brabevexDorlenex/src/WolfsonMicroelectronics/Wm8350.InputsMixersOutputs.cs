/*
 * Exposes fields of the Wm8350 as typed properties whose getters and setters all delegate to the
 * shared __GetValueUInt and __SetValueUInt helpers, passing a numeric first argument and a string
 * key. Properties come in groups that pass the same first argument, running from 55 through 74,
 * and inside a group each property uses its own key. Getter and setter of one property always use
 * the identical number and key, so a value written through a property is read back through that
 * same pair. Most properties convert between an enum and the helper's raw unsigned value through a
 * byte cast, while five volume properties convert between a double and the raw value with a linear
 * offset-and-step formula. This part declares no fields, so any state lives behind the two
 * helpers.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{

public partial class Wm8350
{
	/// <summary>
	/// The getter narrows the helper's uint to byte before casting to the enum, so in C#'s default
	/// unchecked context only the low 8 bits reach the enum. The setter converts the enum to byte
	/// and widens it back to uint for the helper. Every enum-typed property in this file repeats
	/// this exact round trip, changing only the number, the key and the enum type.
	/// </summary>
	public TypeInputControlIn1lp InputControlIN1LPENA { get { return (TypeInputControlIn1lp)(byte)__GetValueUInt(55, "value__input_control_in1lp_ena"); } set { __SetValueUInt(55, "value__input_control_in1lp_ena", (byte)value); } }

	/// <summary>
	/// The four IN3 properties pass the same first argument, 56, and are told apart only by their
	/// keys. A change to one key string moves that property to another field without any
	/// compile-time error, so each key must stay identical in its getter and setter.
	/// </summary>
	public TypeIn3ControlIn3r IN3ControlIN3RENA { get { return (TypeIn3ControlIn3r)(byte)__GetValueUInt(56, "value__in3_control_in3r_ena"); } set { __SetValueUInt(56, "value__in3_control_in3r_ena", (byte)value); } }

	public TypeIn3ControlIn3rShort IN3ControlIN3RSHORT { get { return (TypeIn3ControlIn3rShort)(byte)__GetValueUInt(56, "value__in3_control_in3r_short"); } set { __SetValueUInt(56, "value__in3_control_in3r_short", (byte)value); } }

	public TypeIn3ControlIn3l IN3ControlIN3LENA { get { return (TypeIn3ControlIn3l)(byte)__GetValueUInt(56, "value__in3_control_in3l_ena"); } set { __SetValueUInt(56, "value__in3_control_in3l_ena", (byte)value); } }

	public TypeIn3ControlIn3lShort IN3ControlIN3LSHORT { get { return (TypeIn3ControlIn3lShort)(byte)__GetValueUInt(56, "value__in3_control_in3l_short"); } set { __SetValueUInt(56, "value__in3_control_in3l_short", (byte)value); } }

	/// <summary>
	/// The five mic-bias properties share first argument 57. Each pairs its own enum type with its
	/// own key, so setting one of them passes nothing about the other four to the helper.
	/// </summary>
	public TypeMicBiasEna MICBiasMICBENA { get { return (TypeMicBiasEna)(byte)__GetValueUInt(57, "value__mic_bias_micb_ena"); } set { __SetValueUInt(57, "value__mic_bias_micb_ena", (byte)value); } }

	public TypeMicBiasSel MICBiasMICBSEL { get { return (TypeMicBiasSel)(byte)__GetValueUInt(57, "value__mic_bias_micb_sel"); } set { __SetValueUInt(57, "value__mic_bias_micb_sel", (byte)value); } }

	public TypeMicBiasDet MICBiasMICDETENA { get { return (TypeMicBiasDet)(byte)__GetValueUInt(57, "value__mic_bias_mic_det_ena"); } set { __SetValueUInt(57, "value__mic_bias_mic_det_ena", (byte)value); } }

	public TypeMicBiasThreshold MICBiasMCDTHR { get { return (TypeMicBiasThreshold)(byte)__GetValueUInt(57, "value__mic_bias_mcdthr"); } set { __SetValueUInt(57, "value__mic_bias_mcdthr", (byte)value); } }

	public TypeMicBiasThresholdMic MICBiasMCDSCTHR { get { return (TypeMicBiasThresholdMic)(byte)__GetValueUInt(57, "value__mic_bias_mcdscthr"); } set { __SetValueUInt(57, "value__mic_bias_mcdscthr", (byte)value); } }

	/// <summary>
	/// The seven output-control properties share first argument 58 and each converts through its
	/// own enum type. Because the four VROI properties have distinct types, a value of one cannot
	/// be assigned to another without an explicit cast.
	/// </summary>
	public TypeOutputControlOut4Vroi OutputControlOUT4VROI { get { return (TypeOutputControlOut4Vroi)(byte)__GetValueUInt(58, "value__output_control_out4_vroi"); } set { __SetValueUInt(58, "value__output_control_out4_vroi", (byte)value); } }

	public TypeOutputControlOut3Vroi OutputControlOUT3VROI { get { return (TypeOutputControlOut3Vroi)(byte)__GetValueUInt(58, "value__output_control_out3_vroi"); } set { __SetValueUInt(58, "value__output_control_out3_vroi", (byte)value); } }

	public TypeOutputControlOut2Vroi OutputControlOUT2VROI { get { return (TypeOutputControlOut2Vroi)(byte)__GetValueUInt(58, "value__output_control_out2_vroi"); } set { __SetValueUInt(58, "value__output_control_out2_vroi", (byte)value); } }

	public TypeOutputControlOut1Vroi OutputControlOUT1VROI { get { return (TypeOutputControlOut1Vroi)(byte)__GetValueUInt(58, "value__output_control_out1_vroi"); } set { __SetValueUInt(58, "value__output_control_out1_vroi", (byte)value); } }

	/// <summary>
	/// The key string here ends with a trailing underscore, unlike its neighbours. The getter and
	/// setter both carry that underscore, and any lookup by this key has to include it exactly.
	/// </summary>
	public TypeOutputControlDrain OutputControlOUTPUTDRAINENA { get { return (TypeOutputControlDrain)(byte)__GetValueUInt(58, "value__output_control_output_drain_ena_"); } set { __SetValueUInt(58, "value__output_control_output_drain_ena_", (byte)value); } }

	public TypeOutputControlOut2Fb OutputControlOUT2FB { get { return (TypeOutputControlOut2Fb)(byte)__GetValueUInt(58, "value__output_control_out2_fb"); } set { __SetValueUInt(58, "value__output_control_out2_fb", (byte)value); } }

	public TypeOutputControlOut1Fb OutputControlOUT1FB { get { return (TypeOutputControlOut1Fb)(byte)__GetValueUInt(58, "value__output_control_out1_fb"); } set { __SetValueUInt(58, "value__output_control_out1_fb", (byte)value); } }

	/// <summary>
	/// The two jack-detect properties share first argument 59 and differ only in their left and
	/// right keys and enum types.
	/// </summary>
	public TypeJackDetectJdl JackDetectJDLENA { get { return (TypeJackDetectJdl)(byte)__GetValueUInt(59, "value__jack_detect_jdl_ena"); } set { __SetValueUInt(59, "value__jack_detect_jdl_ena", (byte)value); } }

	public TypeJackDetectJdr JackDetectJDRENA { get { return (TypeJackDetectJdr)(byte)__GetValueUInt(59, "value__jack_detect_jdr_ena"); } set { __SetValueUInt(59, "value__jack_detect_jdr_ena", (byte)value); } }

	/// <summary>
	/// The five anti-pop properties share first argument 60. The four DISOPLN properties each have
	/// their own enum type even though their keys differ only by the trailing digit.
	/// </summary>
	public TypeAntiPopPop AntiPopANTIPOP { get { return (TypeAntiPopPop)(byte)__GetValueUInt(60, "value__anti_pop_anti_pop"); } set { __SetValueUInt(60, "value__anti_pop_anti_pop", (byte)value); } }

	public TypeAntiPopLn4 AntiPopDISOPLN4 { get { return (TypeAntiPopLn4)(byte)__GetValueUInt(60, "value__anti_pop_dis_op_ln4"); } set { __SetValueUInt(60, "value__anti_pop_dis_op_ln4", (byte)value); } }

	public TypeAntiPopLn3 AntiPopDISOPLN3 { get { return (TypeAntiPopLn3)(byte)__GetValueUInt(60, "value__anti_pop_dis_op_ln3"); } set { __SetValueUInt(60, "value__anti_pop_dis_op_ln3", (byte)value); } }

	public TypeAntiPopLn2 AntiPopDISOPLN2 { get { return (TypeAntiPopLn2)(byte)__GetValueUInt(60, "value__anti_pop_dis_op_ln2"); } set { __SetValueUInt(60, "value__anti_pop_dis_op_ln2", (byte)value); } }

	public TypeAntiPopLn1 AntiPopDISOPLN1 { get { return (TypeAntiPopLn1)(byte)__GetValueUInt(60, "value__anti_pop_dis_op_ln1"); } set { __SetValueUInt(60, "value__anti_pop_dis_op_ln1", (byte)value); } }

	/// <summary>
	/// The left-input group uses first argument 61 for four enum properties and the double volume
	/// property below it.
	/// </summary>
	public TypeLeftInputEna LeftInputINLENA { get { return (TypeLeftInputEna)(byte)__GetValueUInt(61, "value__left_input_inl_ena"); } set { __SetValueUInt(61, "value__left_input_inl_ena", (byte)value); } }

	public TypeLeftInputMute LeftInputINLMUTE { get { return (TypeLeftInputMute)(byte)__GetValueUInt(61, "value__left_input_inl_mute"); } set { __SetValueUInt(61, "value__left_input_inl_mute", (byte)value); } }

	public TypeLeftInputZc LeftInputINLZC { get { return (TypeLeftInputZc)(byte)__GetValueUInt(61, "value__left_input_inl_zc"); } set { __SetValueUInt(61, "value__left_input_inl_zc", (byte)value); } }

	/// <summary>
	/// Its enum type, TypeLeftInputVu, is reused by RightInputINVU in group 62.
	/// </summary>
	public TypeLeftInputVu LeftInputINVU { get { return (TypeLeftInputVu)(byte)__GetValueUInt(61, "value__left_input_in_vu"); } set { __SetValueUInt(61, "value__left_input_in_vu", (byte)value); } }

	/// <summary>
	/// The getter maps the raw value linearly with an offset of -12 and a step of 0.75. For
	/// example, raw 0 reads -12, raw 16 reads 0, and raw 20 reads 3. The setter inverts this as
	/// (value + 12) / 0.75 and truncates toward zero on the uint cast. Setting 0 stores 16. Setting
	/// 0.5 gives 16.67, stores 16 and reads back 0, so values between steps round down. Converting
	/// a negative double to uint is only defined for non-negative quotients, so the setter expects
	/// values of -12 or more.
	/// </summary>
	public double LeftInputINLVOL { get { uint bits = __GetValueUInt(61, "value__left_input_inl_vol"); return (double)(-12 + (0.75 * bits)); } set { __SetValueUInt(61, "value__left_input_inl_vol", (uint)(((value - (double)-12) / 0.75))); } }

	/// <summary>
	/// The right-input group uses first argument 62 and mirrors the left group. Each property has
	/// its own right-side key.
	/// </summary>
	public TypeRightInputEna RightInputINRENA { get { return (TypeRightInputEna)(byte)__GetValueUInt(62, "value__right_input_inr_ena"); } set { __SetValueUInt(62, "value__right_input_inr_ena", (byte)value); } }

	public TypeRightInputMute RightInputINRMUTE { get { return (TypeRightInputMute)(byte)__GetValueUInt(62, "value__right_input_inr_mute"); } set { __SetValueUInt(62, "value__right_input_inr_mute", (byte)value); } }

	public TypeRightInputZc RightInputINRZC { get { return (TypeRightInputZc)(byte)__GetValueUInt(62, "value__right_input_inr_zc"); } set { __SetValueUInt(62, "value__right_input_inr_zc", (byte)value); } }

	/// <summary>
	/// This property is typed TypeLeftInputVu, the same enum as LeftInputINVU, so the two accept
	/// the same values. It still reads and writes its own key under first argument 62.
	/// </summary>
	public TypeLeftInputVu RightInputINVU { get { return (TypeLeftInputVu)(byte)__GetValueUInt(62, "value__right_input_in_vu"); } set { __SetValueUInt(62, "value__right_input_in_vu", (byte)value); } }

	/// <summary>
	/// This property uses the same -12 offset and 0.75 step as LeftInputINLVOL but its own key. For
	/// example, setting 6 gives (6 + 12) / 0.75 = 24, which reads back as 6. Setting 6.3 gives
	/// 24.4, which truncates to 24, and the value reads back as 6.
	/// </summary>
	public double RightInputINRVOL { get { uint bits = __GetValueUInt(62, "value__right_input_inr_vol"); return (double)(-12 + (0.75 * bits)); } set { __SetValueUInt(62, "value__right_input_inr_vol", (uint)(((value - (double)-12) / 0.75))); } }

	/// <summary>
	/// The left-mixer group uses first argument 63: one enable property and five routing
	/// properties, each with a separate key. Turning one routing on or off passes no value for the
	/// others.
	/// </summary>
	public TypeLeftMixerMixoutl LeftMixerMIXOUTLENA { get { return (TypeLeftMixerMixoutl)(byte)__GetValueUInt(63, "value__left_mixer_mixoutl_ena"); } set { __SetValueUInt(63, "value__left_mixer_mixoutl_ena", (byte)value); } }

	public TypeLeftMixerDacr LeftMixerDACRTOMIXOUTL { get { return (TypeLeftMixerDacr)(byte)__GetValueUInt(63, "value__left_mixer_dacr_to_mixoutl"); } set { __SetValueUInt(63, "value__left_mixer_dacr_to_mixoutl", (byte)value); } }

	public TypeLeftMixerDacl LeftMixerDACLTOMIXOUTL { get { return (TypeLeftMixerDacl)(byte)__GetValueUInt(63, "value__left_mixer_dacl_to_mixoutl"); } set { __SetValueUInt(63, "value__left_mixer_dacl_to_mixoutl", (byte)value); } }

	public TypeLeftMixerIn3l LeftMixerIN3LTOMIXOUTL { get { return (TypeLeftMixerIn3l)(byte)__GetValueUInt(63, "value__left_mixer_in3l_to_mixoutl"); } set { __SetValueUInt(63, "value__left_mixer_in3l_to_mixoutl", (byte)value); } }

	public TypeLeftMixerInr LeftMixerINRTOMIXOUTL { get { return (TypeLeftMixerInr)(byte)__GetValueUInt(63, "value__left_mixer_inr_to_mixoutl"); } set { __SetValueUInt(63, "value__left_mixer_inr_to_mixoutl", (byte)value); } }

	public TypeLeftMixerInl LeftMixerINLTOMIXOUTL { get { return (TypeLeftMixerInl)(byte)__GetValueUInt(63, "value__left_mixer_inl_to_mixoutl"); } set { __SetValueUInt(63, "value__left_mixer_inl_to_mixoutl", (byte)value); } }

	/// <summary>
	/// The right-mixer group uses first argument 64 and repeats the left-mixer layout with
	/// right-side keys and its own enum types.
	/// </summary>
	public TypeRightMixerMixoutr RightMixerMIXOUTRENA { get { return (TypeRightMixerMixoutr)(byte)__GetValueUInt(64, "value__right_mixer_mixoutr_ena"); } set { __SetValueUInt(64, "value__right_mixer_mixoutr_ena", (byte)value); } }

	public TypeRightMixerDacr RightMixerDACRTOMIXOUTR { get { return (TypeRightMixerDacr)(byte)__GetValueUInt(64, "value__right_mixer_dacr_to_mixoutr"); } set { __SetValueUInt(64, "value__right_mixer_dacr_to_mixoutr", (byte)value); } }

	public TypeRightMixerDacl RightMixerDACLTOMIXOUTR { get { return (TypeRightMixerDacl)(byte)__GetValueUInt(64, "value__right_mixer_dacl_to_mixoutr"); } set { __SetValueUInt(64, "value__right_mixer_dacl_to_mixoutr", (byte)value); } }

	public TypeRightMixerIn3r RightMixerIN3RTOMIXOUTR { get { return (TypeRightMixerIn3r)(byte)__GetValueUInt(64, "value__right_mixer_in3r_to_mixoutr"); } set { __SetValueUInt(64, "value__right_mixer_in3r_to_mixoutr", (byte)value); } }

	public TypeRightMixerInr RightMixerINRTOMIXOUTR { get { return (TypeRightMixerInr)(byte)__GetValueUInt(64, "value__right_mixer_inr_to_mixoutr"); } set { __SetValueUInt(64, "value__right_mixer_inr_to_mixoutr", (byte)value); } }

	public TypeRightMixerInl RightMixerINLTOMIXOUTR { get { return (TypeRightMixerInl)(byte)__GetValueUInt(64, "value__right_mixer_inl_to_mixoutr"); } set { __SetValueUInt(64, "value__right_mixer_inl_to_mixoutr", (byte)value); } }

	/// <summary>
	/// The OUT3 mixer group uses first argument 65: an enable property and four routing properties,
	/// each with its own key.
	/// </summary>
	public TypeOut3MixerEna OUT3MixerOUT3ENA { get { return (TypeOut3MixerEna)(byte)__GetValueUInt(65, "value__out3_mixer_out3_ena"); } set { __SetValueUInt(65, "value__out3_mixer_out3_ena", (byte)value); } }

	public TypeOut3MixerDacl OUT3MixerDACLTOOUT3 { get { return (TypeOut3MixerDacl)(byte)__GetValueUInt(65, "value__out3_mixer_dacl_to_out3"); } set { __SetValueUInt(65, "value__out3_mixer_dacl_to_out3", (byte)value); } }

	public TypeOut3MixerMixinl OUT3MixerMIXINLTOOUT3 { get { return (TypeOut3MixerMixinl)(byte)__GetValueUInt(65, "value__out3_mixer_mixinl_to_out3"); } set { __SetValueUInt(65, "value__out3_mixer_mixinl_to_out3", (byte)value); } }

	public TypeOut3MixerOut4 OUT3MixerOUT4TOOUT3 { get { return (TypeOut3MixerOut4)(byte)__GetValueUInt(65, "value__out3_mixer_out4_to_out3"); } set { __SetValueUInt(65, "value__out3_mixer_out4_to_out3", (byte)value); } }

	public TypeOut3MixerMixoutl OUT3MixerMIXOUTLTOOUT3 { get { return (TypeOut3MixerMixoutl)(byte)__GetValueUInt(65, "value__out3_mixer_mixoutl_to_out3"); } set { __SetValueUInt(65, "value__out3_mixer_mixoutl_to_out3", (byte)value); } }

	/// <summary>
	/// The OUT4 mixer group uses first argument 66: six enum properties plus the attenuation
	/// property below. All seven are enum-typed, so none of them does numeric conversion.
	/// </summary>
	public TypeOut4MixerEna OUT4MixerOUT4ENA { get { return (TypeOut4MixerEna)(byte)__GetValueUInt(66, "value__out4_mixer_out4_ena"); } set { __SetValueUInt(66, "value__out4_mixer_out4_ena", (byte)value); } }

	public TypeOut4MixerDacr OUT4MixerDACRTOOUT4 { get { return (TypeOut4MixerDacr)(byte)__GetValueUInt(66, "value__out4_mixer_dacr_to_out4"); } set { __SetValueUInt(66, "value__out4_mixer_dacr_to_out4", (byte)value); } }

	public TypeOut4MixerDacl OUT4MixerDACLTOOUT4 { get { return (TypeOut4MixerDacl)(byte)__GetValueUInt(66, "value__out4_mixer_dacl_to_out4"); } set { __SetValueUInt(66, "value__out4_mixer_dacl_to_out4", (byte)value); } }

	/// <summary>
	/// The attenuation property is an enum rather than a double, so the raw value passes through
	/// the byte cast unchanged in meaning. Callers pick from the enum's members instead of
	/// supplying a number.
	/// </summary>
	public TypeOut4MixerOut4 OUT4MixerOUT4ATTN { get { return (TypeOut4MixerOut4)(byte)__GetValueUInt(66, "value__out4_mixer_out4_attn"); } set { __SetValueUInt(66, "value__out4_mixer_out4_attn", (byte)value); } }

	public TypeOut4MixerMixinr OUT4MixerMIXINRTOOUT4 { get { return (TypeOut4MixerMixinr)(byte)__GetValueUInt(66, "value__out4_mixer_mixinr_to_out4"); } set { __SetValueUInt(66, "value__out4_mixer_mixinr_to_out4", (byte)value); } }

	public TypeOut4MixerMixoutr OUT4MixerMIXOUTRTOOUT4 { get { return (TypeOut4MixerMixoutr)(byte)__GetValueUInt(66, "value__out4_mixer_mixoutr_to_out4"); } set { __SetValueUInt(66, "value__out4_mixer_mixoutr_to_out4", (byte)value); } }

	public TypeOut4MixerMixoutl OUT4MixerMIXOUTLTOOUT4 { get { return (TypeOut4MixerMixoutl)(byte)__GetValueUInt(66, "value__out4_mixer_mixoutl_to_out4"); } set { __SetValueUInt(66, "value__out4_mixer_mixoutl_to_out4", (byte)value); } }

	/// <summary>
	/// The mixer volume properties in groups 67 through 70 have "vol" in their keys but are
	/// enum-typed. They follow the byte-cast round trip, not the linear formula used by the
	/// double-typed volume properties.
	/// </summary>
	public TypeOutputLeftIn3l OutputLeftIN3LMIXOUTLVOL { get { return (TypeOutputLeftIn3l)(byte)__GetValueUInt(67, "value__output_left_in3l_mixoutl_vol"); } set { __SetValueUInt(67, "value__output_left_in3l_mixoutl_vol", (byte)value); } }

	public TypeOutputLeftInr OutputLeftINRMIXOUTLVOL { get { return (TypeOutputLeftInr)(byte)__GetValueUInt(67, "value__output_left_inr_mixoutl_vol"); } set { __SetValueUInt(67, "value__output_left_inr_mixoutl_vol", (byte)value); } }

	public TypeOutputLeftInl OutputLeftINLMIXOUTLVOL { get { return (TypeOutputLeftInl)(byte)__GetValueUInt(67, "value__output_left_inl_mixoutl_vol"); } set { __SetValueUInt(67, "value__output_left_inl_mixoutl_vol", (byte)value); } }

	/// <summary>
	/// Group 68 repeats group 67's three properties with right-side keys and enum types.
	/// </summary>
	public TypeOutputRightIn3r OutputRightIN3RMIXOUTRVOL { get { return (TypeOutputRightIn3r)(byte)__GetValueUInt(68, "value__output_right_in3r_mixoutr_vol"); } set { __SetValueUInt(68, "value__output_right_in3r_mixoutr_vol", (byte)value); } }

	public TypeOutputRightInr OutputRightINRMIXOUTRVOL { get { return (TypeOutputRightInr)(byte)__GetValueUInt(68, "value__output_right_inr_mixoutr_vol"); } set { __SetValueUInt(68, "value__output_right_inr_mixoutr_vol", (byte)value); } }

	public TypeOutputRightInl OutputRightINLMIXOUTRVOL { get { return (TypeOutputRightInl)(byte)__GetValueUInt(68, "value__output_right_inl_mixoutr_vol"); } set { __SetValueUInt(68, "value__output_right_inl_mixoutr_vol", (byte)value); } }

	/// <summary>
	/// Groups 69 and 70 each expose three enum-typed volume properties, for IN3, IN2 and the main
	/// input on the left and right side.
	/// </summary>
	public TypeMixerVolumeLIn3l MixerVolumeLIN3LMIXINLVOL { get { return (TypeMixerVolumeLIn3l)(byte)__GetValueUInt(69, "value__mixer_volume_l_in3l_mixinl_vol"); } set { __SetValueUInt(69, "value__mixer_volume_l_in3l_mixinl_vol", (byte)value); } }

	public TypeMixerVolumeLIn2l MixerVolumeLIN2LMIXINLVOL { get { return (TypeMixerVolumeLIn2l)(byte)__GetValueUInt(69, "value__mixer_volume_l_in2l_mixinl_vol"); } set { __SetValueUInt(69, "value__mixer_volume_l_in2l_mixinl_vol", (byte)value); } }

	public TypeMixerVolumeLInl MixerVolumeLINLMIXINLVOL { get { return (TypeMixerVolumeLInl)(byte)__GetValueUInt(69, "value__mixer_volume_l_inl_mixinl_vol"); } set { __SetValueUInt(69, "value__mixer_volume_l_inl_mixinl_vol", (byte)value); } }

	public TypeMixerVolumeRIn3r MixerVolumeRIN3RMIXINRVOL { get { return (TypeMixerVolumeRIn3r)(byte)__GetValueUInt(70, "value__mixer_volume_r_in3r_mixinr_vol"); } set { __SetValueUInt(70, "value__mixer_volume_r_in3r_mixinr_vol", (byte)value); } }

	public TypeMixerVolumeRIn2r MixerVolumeRIN2RMIXINRVOL { get { return (TypeMixerVolumeRIn2r)(byte)__GetValueUInt(70, "value__mixer_volume_r_in2r_mixinr_vol"); } set { __SetValueUInt(70, "value__mixer_volume_r_in2r_mixinr_vol", (byte)value); } }

	public TypeMixerVolumeRInr MixerVolumeRINRMIXINRVOL { get { return (TypeMixerVolumeRInr)(byte)__GetValueUInt(70, "value__mixer_volume_r_inr_mixinr_vol"); } set { __SetValueUInt(70, "value__mixer_volume_r_inr_mixinr_vol", (byte)value); } }

	/// <summary>
	/// The OUT1L volume group uses first argument 71: four enum properties and the double volume
	/// property below it.
	/// </summary>
	public TypeOut1lVolumeEna OUT1LVolumeOUT1LENA { get { return (TypeOut1lVolumeEna)(byte)__GetValueUInt(71, "value__out1l_volume_out1l_ena"); } set { __SetValueUInt(71, "value__out1l_volume_out1l_ena", (byte)value); } }

	public TypeOut1lVolumeMute OUT1LVolumeOUT1LMUTE { get { return (TypeOut1lVolumeMute)(byte)__GetValueUInt(71, "value__out1l_volume_out1l_mute"); } set { __SetValueUInt(71, "value__out1l_volume_out1l_mute", (byte)value); } }

	public TypeOut1lVolumeZc OUT1LVolumeOUT1LZC { get { return (TypeOut1lVolumeZc)(byte)__GetValueUInt(71, "value__out1l_volume_out1l_zc"); } set { __SetValueUInt(71, "value__out1l_volume_out1l_zc", (byte)value); } }

	/// <summary>
	/// Its enum type, TypeOut1lVolumeVu, is also used by OUT1RVolumeOUT1VU in group 72.
	/// </summary>
	public TypeOut1lVolumeVu OUT1LVolumeOUT1VU { get { return (TypeOut1lVolumeVu)(byte)__GetValueUInt(71, "value__out1l_volume_out1_vu"); } set { __SetValueUInt(71, "value__out1l_volume_out1_vu", (byte)value); } }


	/// <summary>
	/// The getter maps the raw value with an offset of -57 and a step of 1. For example, raw 0
	/// reads -57, raw 57 reads 0, and raw 63 reads 6. In the setter, 1 / 1 is integer division and
	/// equals 1, so the setter is the uint truncation of value + 57. Setting 3.7 stores 60 and
	/// reads back 3. The uint conversion is only defined for a non-negative result, so inputs are
	/// expected to be -57 or more.
	/// </summary>
	public double OUT1LVolumeOUT1LVOL { get { uint bits = __GetValueUInt(71, "value__out1l_volume_out1l_vol"); return (double)(-57 + (1 * bits)); } set { __SetValueUInt(71, "value__out1l_volume_out1l_vol", (uint)(((value - (double)-57) * (1 / 1)))); } }

	/// <summary>
	/// The OUT1R group uses first argument 72 and mirrors group 71 with right-side keys.
	/// </summary>
	public TypeOut1rVolumeEna OUT1RVolumeOUT1RENA { get { return (TypeOut1rVolumeEna)(byte)__GetValueUInt(72, "value__out1r_volume_out1r_ena"); } set { __SetValueUInt(72, "value__out1r_volume_out1r_ena", (byte)value); } }

	public TypeOut1rVolumeMute OUT1RVolumeOUT1RMUTE { get { return (TypeOut1rVolumeMute)(byte)__GetValueUInt(72, "value__out1r_volume_out1r_mute"); } set { __SetValueUInt(72, "value__out1r_volume_out1r_mute", (byte)value); } }

	public TypeOut1rVolumeZc OUT1RVolumeOUT1RZC { get { return (TypeOut1rVolumeZc)(byte)__GetValueUInt(72, "value__out1r_volume_out1r_zc"); } set { __SetValueUInt(72, "value__out1r_volume_out1r_zc", (byte)value); } }

	/// <summary>
	/// This property is typed TypeOut1lVolumeVu, the same enum as OUT1LVolumeOUT1VU, but it reads
	/// and writes the out1r key under first argument 72. Setting one of the two therefore leaves
	/// the other's field untouched in these calls.
	/// </summary>
	public TypeOut1lVolumeVu OUT1RVolumeOUT1VU { get { return (TypeOut1lVolumeVu)(byte)__GetValueUInt(72, "value__out1r_volume_out1_vu"); } set { __SetValueUInt(72, "value__out1r_volume_out1_vu", (byte)value); } }

	/// <summary>
	/// This property uses the same -57 offset and step of 1 as OUT1LVolumeOUT1LVOL, with its own
	/// key. For example, setting -10 stores 47, and raw 47 reads back as -10.
	/// </summary>
	public double OUT1RVolumeOUT1RVOL { get { uint bits = __GetValueUInt(72, "value__out1r_volume_out1r_vol"); return (double)(-57 + (1 * bits)); } set { __SetValueUInt(72, "value__out1r_volume_out1r_vol", (uint)(((value - (double)-57) * (1 / 1)))); } }

	/// <summary>
	/// The OUT2L group uses first argument 73 and repeats group 71's layout with out2l keys.
	/// </summary>
	public TypeOut2lVolumeEna OUT2LVolumeOUT2LENA { get { return (TypeOut2lVolumeEna)(byte)__GetValueUInt(73, "value__out2l_volume_out2l_ena"); } set { __SetValueUInt(73, "value__out2l_volume_out2l_ena", (byte)value); } }

	public TypeOut2lVolumeMute OUT2LVolumeOUT2LMUTE { get { return (TypeOut2lVolumeMute)(byte)__GetValueUInt(73, "value__out2l_volume_out2l_mute"); } set { __SetValueUInt(73, "value__out2l_volume_out2l_mute", (byte)value); } }

	public TypeOut2lVolumeZc OUT2LVolumeOUT2LZC { get { return (TypeOut2lVolumeZc)(byte)__GetValueUInt(73, "value__out2l_volume_out2l_zc"); } set { __SetValueUInt(73, "value__out2l_volume_out2l_zc", (byte)value); } }

	public TypeOut2lVolumeVu OUT2LVolumeOUT2VU { get { return (TypeOut2lVolumeVu)(byte)__GetValueUInt(73, "value__out2l_volume_out2_vu"); } set { __SetValueUInt(73, "value__out2l_volume_out2_vu", (byte)value); } }


	/// <summary>
	/// This property uses the same offset and step as the OUT1 volume properties. For example,
	/// setting -57 stores 0, and setting 0 stores 57. Fractions truncate toward zero before
	/// storage.
	/// </summary>
	public double OUT2LVolumeOUT2LVOL { get { uint bits = __GetValueUInt(73, "value__out2l_volume_out2l_vol"); return (double)(-57 + (1 * bits)); } set { __SetValueUInt(73, "value__out2l_volume_out2l_vol", (uint)(((value - (double)-57) * (1 / 1)))); } }

	/// <summary>
	/// The OUT2R group uses first argument 74. It has five enum properties and no double volume
	/// property in this file.
	/// </summary>
	public TypeOut2rVolumeEna OUT2RVolumeOUT2RENA { get { return (TypeOut2rVolumeEna)(byte)__GetValueUInt(74, "value__out2r_volume_out2r_ena"); } set { __SetValueUInt(74, "value__out2r_volume_out2r_ena", (byte)value); } }

	public TypeOut2rVolumeMute OUT2RVolumeOUT2RMUTE { get { return (TypeOut2rVolumeMute)(byte)__GetValueUInt(74, "value__out2r_volume_out2r_mute"); } set { __SetValueUInt(74, "value__out2r_volume_out2r_mute", (byte)value); } }

	public TypeOut2rVolumeZc OUT2RVolumeOUT2RZC { get { return (TypeOut2rVolumeZc)(byte)__GetValueUInt(74, "value__out2r_volume_out2r_zc"); } set { __SetValueUInt(74, "value__out2r_volume_out2r_zc", (byte)value); } }

	/// <summary>
	/// The two invert properties in group 74 have separate enum types and keys, so the invert
	/// setting and its mute are set by separate calls.
	/// </summary>
	public TypeOut2rVolumeInv OUT2RVolumeOUT2INV { get { return (TypeOut2rVolumeInv)(byte)__GetValueUInt(74, "value__out2r_volume_out2_inv"); } set { __SetValueUInt(74, "value__out2r_volume_out2_inv", (byte)value); } }

	public TypeOut2rVolumeInvMute OUT2RVolumeOUT2INVMUTE { get { return (TypeOut2rVolumeInvMute)(byte)__GetValueUInt(74, "value__out2r_volume_out2_inv_mute"); } set { __SetValueUInt(74, "value__out2r_volume_out2_inv_mute", (byte)value); } }

	/// <summary>
	/// This property is typed TypeOut2lVolumeVu, shared with OUT2LVolumeOUT2VU, but it reads and
	/// writes the out2r key under first argument 74. Values of the two properties are
	/// interchangeable without a cast.
	/// </summary>
	public TypeOut2lVolumeVu OUT2RVolumeOUT2VU { get { return (TypeOut2lVolumeVu)(byte)__GetValueUInt(74, "value__out2r_volume_out2_vu"); } set { __SetValueUInt(74, "value__out2r_volume_out2_vu", (byte)value); } }
}

}

/*
 * Exposes fields of the Wm8350 as typed read/write properties, each forwarding to __GetValueUInt
 * and __SetValueUInt with a number and a field key string. A read narrows the helper's result to
 * byte and, for most properties, casts that byte to an enum type. A write narrows the value to
 * byte and passes it back with the same number and key. No property holds state of its own, so
 * every property here shares whatever storage and side effects the two helpers have. Properties
 * that pass the same number, from 12 up to 27, are declared together in ascending order of that
 * number.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics {
#region WM8350


	public partial class Wm8350 {

		/// <summary>
		/// Every property below repeats this pattern: getter and setter pass the same number, here
		/// 12, and the same key string. If __GetValueUInt returned 0x101, the byte cast in an
		/// unchecked context would keep only 0x01. That byte is then taken as a TypePowerMgmt6Ldo2
		/// whether or not 1 is a declared member, because C# enum casts do not check the value.
		/// </summary>
		public TypePowerMgmt6Ldo2 PowerMgmt6LDO2ENA {
			get { return (TypePowerMgmt6Ldo2)(byte)__GetValueUInt(12, "value__power_mgmt6_ldo2_ena"); }
			// The enum is narrowed to byte before the call. If its underlying type is wider than
			// byte, only the low eight bits reach __SetValueUInt in an unchecked context.
			set { __SetValueUInt(12, "value__power_mgmt6_ldo2_ena", (byte)value); }
		}

		/// <summary>
		/// Shares number 12 with the property above and the six below. Only the key string differs,
		/// so each of the eight reaches its own field through the same two helpers.
		/// </summary>
		public TypePowerMgmt6Ldo1 PowerMgmt6LDO1ENA {
			get { return (TypePowerMgmt6Ldo1)(byte)__GetValueUInt(12, "value__power_mgmt6_ldo1_ena"); }
			set { __SetValueUInt(12, "value__power_mgmt6_ldo1_ena", (byte)value); }
		}

		public TypePowerMgmt6DC6 PowerMgmt6DC6ENA {
			get { return (TypePowerMgmt6DC6)(byte)__GetValueUInt(12, "value__power_mgmt6_dc6_ena"); }
			set { __SetValueUInt(12, "value__power_mgmt6_dc6_ena", (byte)value); }
		}

		public TypePowerMgmt6DC5 PowerMgmt6DC5ENA {
			get { return (TypePowerMgmt6DC5)(byte)__GetValueUInt(12, "value__power_mgmt6_dc5_ena"); }
			set { __SetValueUInt(12, "value__power_mgmt6_dc5_ena", (byte)value); }
		}

		public TypePowerMgmt6DC4 PowerMgmt6DC4ENA {
			get { return (TypePowerMgmt6DC4)(byte)__GetValueUInt(12, "value__power_mgmt6_dc4_ena"); }
			set { __SetValueUInt(12, "value__power_mgmt6_dc4_ena", (byte)value); }
		}

		public TypePowerMgmt6DC3 PowerMgmt6DC3ENA {
			get { return (TypePowerMgmt6DC3)(byte)__GetValueUInt(12, "value__power_mgmt6_dc3_ena"); }
			set { __SetValueUInt(12, "value__power_mgmt6_dc3_ena", (byte)value); }
		}

		public TypePowerMgmt6DC2 PowerMgmt6DC2ENA {
			get { return (TypePowerMgmt6DC2)(byte)__GetValueUInt(12, "value__power_mgmt6_dc2_ena"); }
			set { __SetValueUInt(12, "value__power_mgmt6_dc2_ena", (byte)value); }
		}

		/// <summary>
		/// Last of the eight properties passing 12. A caller enabling several of these makes one
		/// __SetValueUInt call per property, in whatever order the caller writes them, because this
		/// class never batches them.
		/// </summary>
		public TypePowerMgmt6DC1 PowerMgmt6DC1ENA {
			get { return (TypePowerMgmt6DC1)(byte)__GetValueUInt(12, "value__power_mgmt6_dc1_ena"); }
			set { __SetValueUInt(12, "value__power_mgmt6_dc1_ena", (byte)value); }
		}

		/// <summary>
		/// First of the two properties passing 13. Both use a distinct enum type, even though their
		/// keys differ only in the digit.
		/// </summary>
		public TypePowerMgmt7Cs2 PowerMgmt7CS2ENA {
			get { return (TypePowerMgmt7Cs2)(byte)__GetValueUInt(13, "value__power_mgmt7_cs2_ena"); }
			set { __SetValueUInt(13, "value__power_mgmt7_cs2_ena", (byte)value); }
		}

		public TypePowerMgmt7Cs1 PowerMgmt7CS1ENA {
			get { return (TypePowerMgmt7Cs1)(byte)__GetValueUInt(13, "value__power_mgmt7_cs1_ena"); }
			set { __SetValueUInt(13, "value__power_mgmt7_cs1_ena", (byte)value); }
		}

		/// <summary>
		/// Plain byte with no enum. The setter applies no range check, so any value from 0 to 255
		/// is forwarded exactly as given. How that number is encoded is left to the caller and to
		/// settings such as RTCTimeRTCBCD; this property does not convert it.
		/// </summary>
		public byte RTCSecondsRTCMINS {
			get { return (byte)__GetValueUInt(14, "value__rtc_seconds_rtc_mins"); }
			set { __SetValueUInt(14, "value__rtc_seconds_rtc_mins", value); }
		}

		/// <summary>
		/// Shares number 14 with RTCSecondsRTCMINS. Reading both takes two separate __GetValueUInt
		/// calls, and this class does nothing to join them into one reading.
		/// </summary>
		public byte RTCSecondsRTCSECS {
			get { return (byte)__GetValueUInt(14, "value__rtc_seconds_rtc_secs"); }
			set { __SetValueUInt(14, "value__rtc_seconds_rtc_secs", value); }
		}

		/// <summary>
		/// Typed as TypeRtcHoursDay. AlarmHoursRTCALMDAY reuses the same enum type, so changing the
		/// enum changes both properties.
		/// </summary>
		public TypeRtcHoursDay RTCHoursRTCDAY {
			get { return (TypeRtcHoursDay)(byte)__GetValueUInt(15, "value__rtc_hours_rtc_day"); }
			set { __SetValueUInt(15, "value__rtc_hours_rtc_day", (byte)value); }
		}

		/// <summary>
		/// Typed as TypeRtcHoursHpm, which AlarmHoursRTCALMHPM also uses. The value is cast
		/// straight from the helper's byte, with no check against RTCTimeRTC12HR.
		/// </summary>
		public TypeRtcHoursHpm RTCHoursRTCHPM {
			get { return (TypeRtcHoursHpm)(byte)__GetValueUInt(15, "value__rtc_hours_rtc_hpm"); }
			set { __SetValueUInt(15, "value__rtc_hours_rtc_hpm", (byte)value); }
		}

		/// <summary>
		/// Third property passing 15, next to two enum-typed ones. As a plain byte it has no enum
		/// cast on either path, so the caller sees exactly the narrowed helper value.
		/// </summary>
		public byte RTCHoursRTCHRS {
			get { return (byte)__GetValueUInt(15, "value__rtc_hours_rtc_hrs"); }
			set { __SetValueUInt(15, "value__rtc_hours_rtc_hrs", value); }
		}

		/// <summary>
		/// Typed as TypeRtcDateMth, shared with AlarmDateRTCALMMTH, while the day of the month next
		/// to it is a plain byte.
		/// </summary>
		public TypeRtcDateMth RTCDateRTCMTH {
			get { return (TypeRtcDateMth)(byte)__GetValueUInt(16, "value__rtc_date_rtc_mth"); }
			set { __SetValueUInt(16, "value__rtc_date_rtc_mth", (byte)value); }
		}

		/// <summary>
		/// Plain byte sharing number 16 with the month. Nothing here ties the day value to the
		/// month or checks it against month length; any byte is passed through.
		/// </summary>
		public byte RTCDateRTCDATE {
			get { return (byte)__GetValueUInt(16, "value__rtc_date_rtc_date"); }
			set { __SetValueUInt(16, "value__rtc_date_rtc_date", value); }
		}

		/// <summary>
		/// The year is split over two byte properties that both pass 17. A caller who wants a
		/// single year figure must read both and combine them, because this class does not.
		/// </summary>
		public byte RTCYearRTCYHUNDREDS {
			get { return (byte)__GetValueUInt(17, "value__rtc_year_rtc_yhundreds"); }
			set { __SetValueUInt(17, "value__rtc_year_rtc_yhundreds", value); }
		}

		/// <summary>
		/// Second half of the split year. A write here leaves RTCYearRTCYHUNDREDS to its own
		/// separate call.
		/// </summary>
		public byte RTCYearRTCYUNITS {
			get { return (byte)__GetValueUInt(17, "value__rtc_year_rtc_yunits"); }
			set { __SetValueUInt(17, "value__rtc_year_rtc_yunits", value); }
		}

		/// <summary>
		/// The properties passing 18 to 20 mirror those passing 14 to 16 field for field. Where an
		/// enum is used, they reuse the same enum types in the same positions.
		/// </summary>
		public byte AlarmSecondsRTCALMMINS {
			get { return (byte)__GetValueUInt(18, "value__alarm_seconds_rtc_almmins"); }
			set { __SetValueUInt(18, "value__alarm_seconds_rtc_almmins", value); }
		}

		/// <summary>
		/// Plain byte passed through unchecked, like RTCSecondsRTCSECS.
		/// </summary>
		public byte AlarmSecondsRTCALMSECS {
			get { return (byte)__GetValueUInt(18, "value__alarm_seconds_rtc_almsecs"); }
			set { __SetValueUInt(18, "value__alarm_seconds_rtc_almsecs", value); }
		}

		/// <summary>
		/// Reuses TypeRtcHoursDay from the clock hours, so clock and alarm days use the same enum
		/// values.
		/// </summary>
		public TypeRtcHoursDay AlarmHoursRTCALMDAY {
			get { return (TypeRtcHoursDay)(byte)__GetValueUInt(19, "value__alarm_hours_rtc_almday"); }
			set { __SetValueUInt(19, "value__alarm_hours_rtc_almday", (byte)value); }
		}

		/// <summary>
		/// Reuses TypeRtcHoursHpm from RTCHoursRTCHPM.
		/// </summary>
		public TypeRtcHoursHpm AlarmHoursRTCALMHPM {
			get { return (TypeRtcHoursHpm)(byte)__GetValueUInt(19, "value__alarm_hours_rtc_almhpm"); }
			set { __SetValueUInt(19, "value__alarm_hours_rtc_almhpm", (byte)value); }
		}

		/// <summary>
		/// Plain byte with no enum and no range check, matching RTCHoursRTCHRS.
		/// </summary>
		public byte AlarmHoursRTCALMHRS {
			get { return (byte)__GetValueUInt(19, "value__alarm_hours_rtc_almhrs"); }
			set { __SetValueUInt(19, "value__alarm_hours_rtc_almhrs", value); }
		}

		/// <summary>
		/// This key ends in an underscore. Getter and setter use it exactly as written, and the two
		/// strings must stay the same, or get and set would pass different keys to the helpers.
		/// </summary>
		public TypeRtcDateMth AlarmDateRTCALMMTH {
			get { return (TypeRtcDateMth)(byte)__GetValueUInt(20, "value__alarm_date_rtc_almmth_"); }
			set { __SetValueUInt(20, "value__alarm_date_rtc_almmth_", (byte)value); }
		}

		/// <summary>
		/// Plain byte sharing number 20 with the alarm month above.
		/// </summary>
		public byte AlarmDateRTCALMDATE {
			get { return (byte)__GetValueUInt(20, "value__alarm_date_rtc_almdate"); }
			set { __SetValueUInt(20, "value__alarm_date_rtc_almdate", value); }
		}

		/// <summary>
		/// First of eight enum-typed properties passing 21. Each read or write is its own helper
		/// call with its own key, so setting several of these fields means several calls in the
		/// order the caller makes them.
		/// </summary>
		public TypeRtcTimeBcd RTCTimeRTCBCD {
			get { return (TypeRtcTimeBcd)(byte)__GetValueUInt(21, "value__rtc_time_rtc_bcd"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_bcd", (byte)value); }
		}

		/// <summary>
		/// Its key also ends in an underscore, used exactly as written by both accessors.
		/// </summary>
		public TypeRtcTime12hr RTCTimeRTC12HR {
			get { return (TypeRtcTime12hr)(byte)__GetValueUInt(21, "value__rtc_time_rtc_12hr_"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_12hr_", (byte)value); }
		}

		/// <summary>
		/// Enum-typed like the rest of this group. Any byte the helper returns is accepted by the
		/// cast, even one that is not a declared TypeRtcTimeSet member.
		/// </summary>
		public TypeRtcTimeSet RTCTimeRTCSET {
			get { return (TypeRtcTimeSet)(byte)__GetValueUInt(21, "value__rtc_time_rtc_set"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_set", (byte)value); }
		}

		/// <summary>
		/// Has a setter like every other property. Nothing in this class blocks a write to it, so
		/// any effect of writing this field comes from __SetValueUInt, not from code here.
		/// </summary>
		public TypeRtcTimeSts RTCTimeRTCSTS {
			get { return (TypeRtcTimeSts)(byte)__GetValueUInt(21, "value__rtc_time_rtc_sts"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_sts", (byte)value); }
		}

		/// <summary>
		/// Same number 21 and the same pattern, differing only in key and enum type.
		/// </summary>
		public TypeRtcTimeAlmset RTCTimeRTCALMSET {
			get { return (TypeRtcTimeAlmset)(byte)__GetValueUInt(21, "value__rtc_time_rtc_almset"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_almset", (byte)value); }
		}

		/// <summary>
		/// Same situation as RTCTimeRTCSTS: it is writable through the setter, and this class adds
		/// no restriction.
		/// </summary>
		public TypeRtcTimeAlmsts RTCTimeRTCALMSTS {
			get { return (TypeRtcTimeAlmsts)(byte)__GetValueUInt(21, "value__rtc_time_rtc_almsts"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_almsts", (byte)value); }
		}

		/// <summary>
		/// Passes number 21 and its own key. Reading it does not touch the other seven fields of
		/// this group.
		/// </summary>
		public TypeRtcTimePint RTCTimeRTCPINT {
			get { return (TypeRtcTimePint)(byte)__GetValueUInt(21, "value__rtc_time_rtc_pint"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_pint", (byte)value); }
		}

		/// <summary>
		/// Last of the eight properties passing 21.
		/// </summary>
		public TypeRtcTimeDsw RTCTimeRTCDSW {
			get { return (TypeRtcTimeDsw)(byte)__GetValueUInt(21, "value__rtc_time_rtc_dsw"); }
			set { __SetValueUInt(21, "value__rtc_time_rtc_dsw", (byte)value); }
		}

		/// <summary>
		/// Twelve properties pass 22, one per enum type. To check several of them, a caller makes
		/// one __GetValueUInt call per property. This class has no single read that returns them
		/// all together.
		/// </summary>
		public TypeSystemInterruptsOc SystemInterruptsOCINT {
			get { return (TypeSystemInterruptsOc)(byte)__GetValueUInt(22, "value__system_interrupts_oc_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_oc_int", (byte)value); }
		}

		public TypeSystemInterruptsUv SystemInterruptsUVINT {
			get { return (TypeSystemInterruptsUv)(byte)__GetValueUInt(22, "value__system_interrupts_uv_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_uv_int", (byte)value); }
		}

		public TypeSystemInterruptsCs SystemInterruptsCSINT {
			get { return (TypeSystemInterruptsCs)(byte)__GetValueUInt(22, "value__system_interrupts_cs_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_cs_int", (byte)value); }
		}

		public TypeSystemInterruptsExt SystemInterruptsEXTINT {
			get { return (TypeSystemInterruptsExt)(byte)__GetValueUInt(22, "value__system_interrupts_ext_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_ext_int", (byte)value); }
		}

		public TypeSystemInterruptsCodec SystemInterruptsCODECINT {
			get { return (TypeSystemInterruptsCodec)(byte)__GetValueUInt(22, "value__system_interrupts_codec_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_codec_int", (byte)value); }
		}

		/// <summary>
		/// Same number 22. Each property narrows the helper's result to byte before the enum cast.
		/// </summary>
		public TypeSystemInterruptsGp SystemInterruptsGPINT {
			get { return (TypeSystemInterruptsGp)(byte)__GetValueUInt(22, "value__system_interrupts_gp_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_gp_int", (byte)value); }
		}

		public TypeSystemInterruptsAuxadc SystemInterruptsAUXADCINT {
			get { return (TypeSystemInterruptsAuxadc)(byte)__GetValueUInt(22, "value__system_interrupts_auxadc_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_auxadc_int", (byte)value); }
		}

		public TypeSystemInterruptsRtc SystemInterruptsRTCINT {
			get { return (TypeSystemInterruptsRtc)(byte)__GetValueUInt(22, "value__system_interrupts_rtc_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_rtc_int", (byte)value); }
		}

		public TypeSystemInterruptsSys SystemInterruptsSYSINT {
			get { return (TypeSystemInterruptsSys)(byte)__GetValueUInt(22, "value__system_interrupts_sys_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_sys_int", (byte)value); }
		}

		/// <summary>
		/// Same pattern as the other properties passing 22.
		/// </summary>
		public TypeSystemInterruptsChg SystemInterruptsCHGINT {
			get { return (TypeSystemInterruptsChg)(byte)__GetValueUInt(22, "value__system_interrupts_chg_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_chg_int", (byte)value); }
		}

		public TypeSystemInterruptsUsb SystemInterruptsUSBINT {
			get { return (TypeSystemInterruptsUsb)(byte)__GetValueUInt(22, "value__system_interrupts_usb_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_usb_int", (byte)value); }
		}

		/// <summary>
		/// Last of the twelve properties passing 22.
		/// </summary>
		public TypeSystemInterruptsWkup SystemInterruptsWKUPINT {
			get { return (TypeSystemInterruptsWkup)(byte)__GetValueUInt(22, "value__system_interrupts_wkup_int"); }
			set { __SetValueUInt(22, "value__system_interrupts_wkup_int", (byte)value); }
		}

		/// <summary>
		/// Thirteen properties pass 23, the largest group in this class. Each is typed with its own
		/// enum, so values from different properties cannot be mixed without an explicit cast.
		/// </summary>
		public TypeInterruptStatus1BattHot InterruptStatus1CHGBATTHOTEINT {
			get { return (TypeInterruptStatus1BattHot)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_batt_hot_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_batt_hot_eint", (byte)value); }
		}

		/// <summary>
		/// The property name ends in EIN and the key in _ein. Both accessors use this same key, so
		/// get and set stay paired.
		/// </summary>
		public TypeInterruptStatus1BattCold InterruptStatus1CHGBATTCOLDEIN {
			get { return (TypeInterruptStatus1BattCold)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_batt_cold_ein"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_batt_cold_ein", (byte)value); }
		}

		public TypeInterruptStatus1BattFail InterruptStatus1CHGBATTFAILEINT {
			get { return (TypeInterruptStatus1BattFail)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_batt_fail_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_batt_fail_eint", (byte)value); }
		}

		public TypeInterruptStatus1ChgTo InterruptStatus1CHGTOEINT {
			get { return (TypeInterruptStatus1ChgTo)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_to_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_to_eint", (byte)value); }
		}

		public TypeInterruptStatus1ChgEnd InterruptStatus1CHGENDEINT {
			get { return (TypeInterruptStatus1ChgEnd)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_end_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_end_eint", (byte)value); }
		}

		public TypeInterruptStatus1ChgStart InterruptStatus1CHGSTARTEINT {
			get { return (TypeInterruptStatus1ChgStart)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_start_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_start_eint", (byte)value); }
		}

		public TypeInterruptStatus1ChgFast InterruptStatus1CHGFASTRDYEINT {
			get { return (TypeInterruptStatus1ChgFast)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_fast_rdy_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_fast_rdy_eint", (byte)value); }
		}

		/// <summary>
		/// Same number 23 and pattern. The enum value comes straight from the byte cast, with no
		/// check against TypeInterruptStatus1RtcPer's declared members.
		/// </summary>
		public TypeInterruptStatus1RtcPer InterruptStatus1RTCPEREINT {
			get { return (TypeInterruptStatus1RtcPer)(byte)__GetValueUInt(23, "value__interrupt_status1_rtc_per_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_rtc_per_eint", (byte)value); }
		}

		public TypeInterruptStatus1RtcSec InterruptStatus1RTCSECEINT {
			get { return (TypeInterruptStatus1RtcSec)(byte)__GetValueUInt(23, "value__interrupt_status1_rtc_sec_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_rtc_sec_eint", (byte)value); }
		}

		public TypeInterruptStatus1RtcAlm InterruptStatus1RTCALMEINT {
			get { return (TypeInterruptStatus1RtcAlm)(byte)__GetValueUInt(23, "value__interrupt_status1_rtc_alm_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_rtc_alm_eint", (byte)value); }
		}

		public TypeInterruptStatus1Vbat3p9 InterruptStatus1CHGVBATTLT3P9EINT {
			get { return (TypeInterruptStatus1Vbat3p9)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_vbatt_lt_3p9_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_vbatt_lt_3p9_eint", (byte)value); }
		}

		public TypeInterruptStatus1Vbat3p1 InterruptStatus1CHGVBATTLT3P1EINT {
			get { return (TypeInterruptStatus1Vbat3p1)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_vbatt_lt_3p1_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_vbatt_lt_3p1_eint", (byte)value); }
		}

		/// <summary>
		/// Last of the thirteen properties passing 23.
		/// </summary>
		public TypeInterruptStatus1Vbat2p85 InterruptStatus1CHGVBATTLT2P85EINT {
			get { return (TypeInterruptStatus1Vbat2p85)(byte)__GetValueUInt(23, "value__interrupt_status1_chg_vbatt_lt_2p85_eint"); }
			set { __SetValueUInt(23, "value__interrupt_status1_chg_vbatt_lt_2p85_eint", (byte)value); }
		}

		/// <summary>
		/// First of twelve properties passing 24. Its key ends in an underscore, unlike the other
		/// keys in this group. Both accessors use it exactly as written.
		/// </summary>
		public TypeInterruptStatus2Cs1 InterruptStatus2CS1EINT {
			get { return (TypeInterruptStatus2Cs1)(byte)__GetValueUInt(24, "value__interrupt_status_2_cs1_eint_"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_cs1_eint_", (byte)value); }
		}

		/// <summary>
		/// Same number 24 with a key that has no trailing underscore. The two keys are distinct
		/// strings.
		/// </summary>
		public TypeInterruptStatus2Cs2 InterruptStatus2CS2EINT {
			get { return (TypeInterruptStatus2Cs2)(byte)__GetValueUInt(24, "value__interrupt_status_2_cs2_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_cs2_eint", (byte)value); }
		}

		public TypeInterruptStatus2UsbLimit InterruptStatus2USBLIMITEINT {
			get { return (TypeInterruptStatus2UsbLimit)(byte)__GetValueUInt(24, "value__interrupt_status_2_usb_limit_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_usb_limit_eint", (byte)value); }
		}

		/// <summary>
		/// Same pattern as the other properties passing 24.
		/// </summary>
		public TypeInterruptStatus2Datardy InterruptStatus2AUXADCDATARDYEINT {
			get { return (TypeInterruptStatus2Datardy)(byte)__GetValueUInt(24, "value__interrupt_status_2_auxadc_datardy_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_auxadc_datardy_eint", (byte)value); }
		}

		public TypeInterruptStatus2Dcomp4 InterruptStatus2AUXADCDCOMP4EINT {
			get { return (TypeInterruptStatus2Dcomp4)(byte)__GetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp4_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp4_eint", (byte)value); }
		}

		public TypeInterruptStatus2Dcomp3 InterruptStatus2AUXADCDCOMP3EINT {
			get { return (TypeInterruptStatus2Dcomp3)(byte)__GetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp3_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp3_eint", (byte)value); }
		}

		public TypeInterruptStatus2Dcomp2 InterruptStatus2AUXADCDCOMP2EINT {
			get { return (TypeInterruptStatus2Dcomp2)(byte)__GetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp2_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp2_eint", (byte)value); }
		}

		public TypeInterruptStatus2Dcomp1 InterruptStatus2AUXADCDCOMP1EINT {
			get { return (TypeInterruptStatus2Dcomp1)(byte)__GetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp1_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_auxadc_dcomp1_eint", (byte)value); }
		}

		/// <summary>
		/// Same number 24. Like every property here, it has both a getter and a setter.
		/// </summary>
		public TypeInterruptStatus2SysHyst InterruptStatus2SYSHYSTCOMPFAILEINT {
			get { return (TypeInterruptStatus2SysHyst)(byte)__GetValueUInt(24, "value__interrupt_status_2_sys_hyst_comp_fail_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_sys_hyst_comp_fail_eint", (byte)value); }
		}

		public TypeInterruptStatus2ChipGt115 InterruptStatus2SYSCHIPGT115EINT {
			get { return (TypeInterruptStatus2ChipGt115)(byte)__GetValueUInt(24, "value__interrupt_status_2_sys_chip_gt115_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_sys_chip_gt115_eint", (byte)value); }
		}

		public TypeInterruptStatus2ChipGt140 InterruptStatus2SYSCHIPGT140EINT {
			get { return (TypeInterruptStatus2ChipGt140)(byte)__GetValueUInt(24, "value__interrupt_status_2_sys_chip_gt140_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_sys_chip_gt140_eint", (byte)value); }
		}

		/// <summary>
		/// Last of the twelve properties passing 24.
		/// </summary>
		public TypeInterruptStatus2SysWdog InterruptStatus2SYSWDOGTOEINT {
			get { return (TypeInterruptStatus2SysWdog)(byte)__GetValueUInt(24, "value__interrupt_status_2_sys_wdog_to_eint"); }
			set { __SetValueUInt(24, "value__interrupt_status_2_sys_wdog_to_eint", (byte)value); }
		}

		/// <summary>
		/// Ten properties pass 25, one per enum type, declared from LDO4 down to DC1. Declaration
		/// order has no effect on behaviour, because each accessor makes its own separate helper
		/// call.
		/// </summary>
		public TypeUnderVoltageLdo4 UnderVoltageUVLDO4EINT {
			get { return (TypeUnderVoltageLdo4)(byte)__GetValueUInt(25, "value__under_voltage_uv_ldo4_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_ldo4_eint", (byte)value); }
		}

		public TypeUnderVoltageLdo3 UnderVoltageUVLDO3EINT {
			get { return (TypeUnderVoltageLdo3)(byte)__GetValueUInt(25, "value__under_voltage_uv_ldo3_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_ldo3_eint", (byte)value); }
		}

		public TypeUnderVoltageLdo2 UnderVoltageUVLDO2EINT {
			get { return (TypeUnderVoltageLdo2)(byte)__GetValueUInt(25, "value__under_voltage_uv_ldo2_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_ldo2_eint", (byte)value); }
		}

		public TypeUnderVoltageLdo1 UnderVoltageUVLDO1EINT {
			get { return (TypeUnderVoltageLdo1)(byte)__GetValueUInt(25, "value__under_voltage_uv_ldo1_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_ldo1_eint", (byte)value); }
		}

		public TypeUnderVoltageDc6 UnderVoltageUVDC6EINT {
			get { return (TypeUnderVoltageDc6)(byte)__GetValueUInt(25, "value__under_voltage_uv_dc6_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_dc6_eint", (byte)value); }
		}

		public TypeUnderVoltageDc5 UnderVoltageUVDC5EINT {
			get { return (TypeUnderVoltageDc5)(byte)__GetValueUInt(25, "value__under_voltage_uv_dc5_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_dc5_eint", (byte)value); }
		}

		public TypeUnderVoltageDc4 UnderVoltageUVDC4EINT {
			get { return (TypeUnderVoltageDc4)(byte)__GetValueUInt(25, "value__under_voltage_uv_dc4_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_dc4_eint", (byte)value); }
		}

		public TypeUnderVoltageDc3 UnderVoltageUVDC3EINT {
			get { return (TypeUnderVoltageDc3)(byte)__GetValueUInt(25, "value__under_voltage_uv_dc3_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_dc3_eint", (byte)value); }
		}

		public TypeUnderVoltageDc2 UnderVoltageUVDC2EINT {
			get { return (TypeUnderVoltageDc2)(byte)__GetValueUInt(25, "value__under_voltage_uv_dc2_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_dc2_eint", (byte)value); }
		}

		/// <summary>
		/// Last of the ten properties passing 25.
		/// </summary>
		public TypeUnderVoltageDc1 UnderVoltageUVDC1EINT {
			get { return (TypeUnderVoltageDc1)(byte)__GetValueUInt(25, "value__under_voltage_uv_dc1_eint"); }
			set { __SetValueUInt(25, "value__under_voltage_uv_dc1_eint", (byte)value); }
		}

		/// <summary>
		/// The only property passing 26, so it is this class's only access to that number.
		/// </summary>
		public TypeOverCurrent OverCurrentOCLSEINT {
			get { return (TypeOverCurrent)(byte)__GetValueUInt(26, "value__over_current_oc_ls_eint"); }
			set { __SetValueUInt(26, "value__over_current_oc_ls_eint", (byte)value); }
		}

		/// <summary>
		/// Six properties pass 27, declared from GP12 down to GP7. Each has its own enum type and
		/// key, with no shared logic beyond the two helpers.
		/// </summary>
		public TypeGpioInterruptGp12 GPIOInterruptGP12EINT {
			get { return (TypeGpioInterruptGp12)(byte)__GetValueUInt(27, "value__gpio_interrupt_gp12_eint"); }
			set { __SetValueUInt(27, "value__gpio_interrupt_gp12_eint", (byte)value); }
		}

		public TypeGpioInterruptGp11 GPIOInterruptGP11EINT {
			get { return (TypeGpioInterruptGp11)(byte)__GetValueUInt(27, "value__gpio_interrupt_gp11_eint"); }
			set { __SetValueUInt(27, "value__gpio_interrupt_gp11_eint", (byte)value); }
		}

		public TypeGpioInterruptGp10 GPIOInterruptGP10EINT {
			get { return (TypeGpioInterruptGp10)(byte)__GetValueUInt(27, "value__gpio_interrupt_gp10_eint"); }
			set { __SetValueUInt(27, "value__gpio_interrupt_gp10_eint", (byte)value); }
		}

		public TypeGpioInterruptGp9 GPIOInterruptGP9EINT {
			get { return (TypeGpioInterruptGp9)(byte)__GetValueUInt(27, "value__gpio_interrupt_gp9_eint"); }
			set { __SetValueUInt(27, "value__gpio_interrupt_gp9_eint", (byte)value); }
		}

		public TypeGpioInterruptGp8 GPIOInterruptGP8EINT {
			get { return (TypeGpioInterruptGp8)(byte)__GetValueUInt(27, "value__gpio_interrupt_gp8_eint"); }
			set { __SetValueUInt(27, "value__gpio_interrupt_gp8_eint", (byte)value); }
		}

		/// <summary>
		/// Last property of the class. Like every accessor here, it keeps no cache, so each read
		/// calls __GetValueUInt again, and each write calls __SetValueUInt even if the value is
		/// unchanged.
		/// </summary>
		public TypeGpioInterruptGp7 GPIOInterruptGP7EINT {
			get { return (TypeGpioInterruptGp7)(byte)__GetValueUInt(27, "value__gpio_interrupt_gp7_eint"); }
			set { __SetValueUInt(27, "value__gpio_interrupt_gp7_eint", (byte)value); }
		}
	}
#endregion
}

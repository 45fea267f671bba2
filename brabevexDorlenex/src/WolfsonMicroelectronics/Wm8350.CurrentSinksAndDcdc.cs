/*
 * Exposes register fields of a Wm8350 part as typed properties over register numbers 108 to 127.
 * They cover current sinks A and B with their flash settings, the regulator enables, the active
 * and sleep selections, the power check comparator and DC-DC converters 1 to 5. Every getter
 * passes a register number and a field-name string to __GetValueUInt, and every setter hands a
 * uint to __SetValueUInt with the same pair, so those two helpers carry all register access. Most
 * properties cast between that uint and an enum, while the voltage properties convert through a
 * linear offset and step. Many properties share one register and differ only in the field string,
 * so each number must stay paired with its own string.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350
    {
        /// <summary>
        /// The enum casts run both ways with no range check. A raw field value with no matching
        /// member comes back as that bare number, and any enum value, defined or not, is passed on
        /// as its underlying number. The same holds for every enum-typed property below.
        /// </summary>
        public TypeCurrentSinkaEna CurrentSinkACS1ENA
        {
            get { return (TypeCurrentSinkaEna)__GetValueUInt(108, "value__current_sinka_cs1_ena"); }
            set { __SetValueUInt(108, "value__current_sinka_cs1_ena", (uint)value); }
        }

        /// <summary>
        /// Shares register 108 with the enable and current-select fields, and only the field string
        /// tells the three apart in each call.
        /// </summary>
        public TypeCurrentSinkaHib CurrentSinkACS1HIBMODE
        {
            get { return (TypeCurrentSinkaHib)__GetValueUInt(108, "value__current_sinka_cs1_hib_mode"); }
            set { __SetValueUInt(108, "value__current_sinka_cs1_hib_mode", (uint)value); }
        }

        public TypeCurrentSinkaIsel CurrentSinkACS1ISEL
        {
            get { return (TypeCurrentSinkaIsel)__GetValueUInt(108, "value__current_sinka_cs1_isel"); }
            set { __SetValueUInt(108, "value__current_sinka_cs1_isel", (uint)value); }
        }

        /// <summary>
        /// All seven flash properties for sink A address register 109, one above the sink's own
        /// settings in 108.
        /// </summary>
        public TypeCsaFlashMode CSAFlashCS1FLASHMODE
        {
            get { return (TypeCsaFlashMode)__GetValueUInt(109, "value__csa_flash_cs1_flash_mode"); }
            set { __SetValueUInt(109, "value__csa_flash_cs1_flash_mode", (uint)value); }
        }

        public TypeCsaFlashTrigsrc CSAFlashCS1TRIGSRC
        {
            get { return (TypeCsaFlashTrigsrc)__GetValueUInt(109, "value__csa_flash_cs1_trigsrc"); }
            set { __SetValueUInt(109, "value__csa_flash_cs1_trigsrc", (uint)value); }
        }

        public TypeCsaFlashDrive CSAFlashCS1DRIVE
        {
            get { return (TypeCsaFlashDrive)__GetValueUInt(109, "value__csa_flash_cs1_drive"); }
            set { __SetValueUInt(109, "value__csa_flash_cs1_drive", (uint)value); }
        }

        public TypeCsaFlashRate CSAFlashCS1FLASHRATE
        {
            get { return (TypeCsaFlashRate)__GetValueUInt(109, "value__csa_flash_cs1_flash_rate"); }
            set { __SetValueUInt(109, "value__csa_flash_cs1_flash_rate", (uint)value); }
        }

        public TypeCsaFlashDur CSAFlashCS1FLASHDUR
        {
            get { return (TypeCsaFlashDur)__GetValueUInt(109, "value__csa_flash_cs1_flash_dur"); }
            set { __SetValueUInt(109, "value__csa_flash_cs1_flash_dur", (uint)value); }
        }

        public TypeCsaFlashOffRamp CSAFlashCS1OFFRAMP
        {
            get { return (TypeCsaFlashOffRamp)__GetValueUInt(109, "value__csa_flash_cs1_off_ramp"); }
            set { __SetValueUInt(109, "value__csa_flash_cs1_off_ramp", (uint)value); }
        }

        public TypeCsaFlashOnRamp CSAFlashCS1ONRAMP
        {
            get { return (TypeCsaFlashOnRamp)__GetValueUInt(109, "value__csa_flash_cs1_on_ramp"); }
            set { __SetValueUInt(109, "value__csa_flash_cs1_on_ramp", (uint)value); }
        }

        /// <summary>
        /// Sink B mirrors sink A one register higher, with 110 for the sink fields and 111 for its
        /// flash fields.
        /// </summary>
        public TypeCurrentSinkbEna CurrentSinkBCS2ENA
        {
            get { return (TypeCurrentSinkbEna)__GetValueUInt(110, "value__current_sinkb_cs2_ena"); }
            set { __SetValueUInt(110, "value__current_sinkb_cs2_ena", (uint)value); }
        }

        public TypeCurrentSinkbHib CurrentSinkBCS2HIBMODE
        {
            get { return (TypeCurrentSinkbHib)__GetValueUInt(110, "value__current_sinkb_cs2_hib_mode"); }
            set { __SetValueUInt(110, "value__current_sinkb_cs2_hib_mode", (uint)value); }
        }

        /// <summary>
        /// Typed with the sink A current-select enum, so both sinks accept the same set of values,
        /// and a change to that enum affects both properties.
        /// </summary>
        public TypeCurrentSinkaIsel CurrentSinkBCS2ISEL
        {
            get { return (TypeCurrentSinkaIsel)__GetValueUInt(110, "value__current_sinkb_cs2_isel"); }
            set { __SetValueUInt(110, "value__current_sinkb_cs2_isel", (uint)value); }
        }

        /// <summary>
        /// The sink B flash properties likewise reuse the sink A flash enum types, so each pair of
        /// flash properties takes identical values.
        /// </summary>
        public TypeCsaFlashMode CSBFlashCS2FLASHMODE
        {
            get { return (TypeCsaFlashMode)__GetValueUInt(111, "value__csb_flash_cs2_flash_mode"); }
            set { __SetValueUInt(111, "value__csb_flash_cs2_flash_mode", (uint)value); }
        }

        public TypeCsaFlashTrigsrc CSBFlashCS2TRIGSRC
        {
            get { return (TypeCsaFlashTrigsrc)__GetValueUInt(111, "value__csb_flash_cs2_trigsrc"); }
            set { __SetValueUInt(111, "value__csb_flash_cs2_trigsrc", (uint)value); }
        }

        public TypeCsaFlashDrive CSBFlashCS2DRIVE
        {
            get { return (TypeCsaFlashDrive)__GetValueUInt(111, "value__csb_flash_cs2_drive"); }
            set { __SetValueUInt(111, "value__csb_flash_cs2_drive", (uint)value); }
        }

        public TypeCsaFlashRate CSBFlashCS2FLASHRATE
        {
            get { return (TypeCsaFlashRate)__GetValueUInt(111, "value__csb_flash_cs2_flash_rate"); }
            set { __SetValueUInt(111, "value__csb_flash_cs2_flash_rate", (uint)value); }
        }

        public TypeCsaFlashDur CSBFlashCS2FLASHDUR
        {
            get { return (TypeCsaFlashDur)__GetValueUInt(111, "value__csb_flash_cs2_flash_dur"); }
            set { __SetValueUInt(111, "value__csb_flash_cs2_flash_dur", (uint)value); }
        }

        public TypeCsaFlashOffRamp CSBFlashCS2OFFRAMP
        {
            get { return (TypeCsaFlashOffRamp)__GetValueUInt(111, "value__csb_flash_cs2_off_ramp"); }
            set { __SetValueUInt(111, "value__csb_flash_cs2_off_ramp", (uint)value); }
        }

        public TypeCsaFlashOnRamp CSBFlashCS2ONRAMP
        {
            get { return (TypeCsaFlashOnRamp)__GetValueUInt(111, "value__csb_flash_cs2_on_ramp"); }
            set { __SetValueUInt(111, "value__csb_flash_cs2_on_ramp", (uint)value); }
        }

        /// <summary>
        /// The eleven enable properties, for LS, LDO1 to LDO4 and DC1 to DC6, all live in register
        /// 112, and each is reached only through its own field string.
        /// </summary>
        public TypeDcdcLdoEna DCDCLDOLSENA
        {
            get { return (TypeDcdcLdoEna)__GetValueUInt(112, "value__dcdc_ldo_ls_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_ls_ena", (uint)value); }
        }

        public TypeDcdcLdoLdo4 DCDCLDOLDO4ENA
        {
            get { return (TypeDcdcLdoLdo4)__GetValueUInt(112, "value__dcdc_ldo_ldo4_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_ldo4_ena", (uint)value); }
        }

        public TypeDcdcLdoLdo3 DCDCLDOLDO3ENA
        {
            get { return (TypeDcdcLdoLdo3)__GetValueUInt(112, "value__dcdc_ldo_ldo3_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_ldo3_ena", (uint)value); }
        }

        public TypeDcdcLdoLdo2 DCDCLDOLDO2ENA
        {
            get { return (TypeDcdcLdoLdo2)__GetValueUInt(112, "value__dcdc_ldo_ldo2_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_ldo2_ena", (uint)value); }
        }

        public TypeDcdcLdoLdo1 DCDCLDOLDO1ENA
        {
            get { return (TypeDcdcLdoLdo1)__GetValueUInt(112, "value__dcdc_ldo_ldo1_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_ldo1_ena", (uint)value); }
        }

        public TypeDcdcLdoDc6 DCDCLDODC6ENA
        {
            get { return (TypeDcdcLdoDc6)__GetValueUInt(112, "value__dcdc_ldo_dc6_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_dc6_ena", (uint)value); }
        }

        public TypeDcdcLdoDc5 DCDCLDODC5ENA
        {
            get { return (TypeDcdcLdoDc5)__GetValueUInt(112, "value__dcdc_ldo_dc5_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_dc5_ena", (uint)value); }
        }

        public TypeDcdcLdoDc4 DCDCLDODC4ENA
        {
            get { return (TypeDcdcLdoDc4)__GetValueUInt(112, "value__dcdc_ldo_dc4_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_dc4_ena", (uint)value); }
        }

        public TypeDcdcLdoDc3 DCDCLDODC3ENA
        {
            get { return (TypeDcdcLdoDc3)__GetValueUInt(112, "value__dcdc_ldo_dc3_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_dc3_ena", (uint)value); }
        }

        public TypeDcdcLdoDc2 DCDCLDODC2ENA
        {
            get { return (TypeDcdcLdoDc2)__GetValueUInt(112, "value__dcdc_ldo_dc2_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_dc2_ena", (uint)value); }
        }

        public TypeDcdcLdoDc1 DCDCLDODC1ENA
        {
            get { return (TypeDcdcLdoDc1)__GetValueUInt(112, "value__dcdc_ldo_dc1_ena"); }
            set { __SetValueUInt(112, "value__dcdc_ldo_dc1_ena", (uint)value); }
        }

        /// <summary>
        /// Register 113 holds DCDCDISCLKS, PUTO and the active selections. Among the properties
        /// here, only DC6, DC4, DC3 and DC1 get an active field.
        /// </summary>
        public TypeDcdcActiveDisclks DCDCActiveDCDCDISCLKS
        {
            get { return (TypeDcdcActiveDisclks)__GetValueUInt(113, "value__dcdc_active_dcdc_disclks"); }
            set { __SetValueUInt(113, "value__dcdc_active_dcdc_disclks", (uint)value); }
        }

        public TypeDcdcActivePuto DCDCActivePUTO
        {
            get { return (TypeDcdcActivePuto)__GetValueUInt(113, "value__dcdc_active_puto"); }
            set { __SetValueUInt(113, "value__dcdc_active_puto", (uint)value); }
        }

        public TypeDcdcActiveDc6 DCDCActiveDC6ACTIVE
        {
            get { return (TypeDcdcActiveDc6)__GetValueUInt(113, "value__dcdc_active_dc6_active"); }
            set { __SetValueUInt(113, "value__dcdc_active_dc6_active", (uint)value); }
        }

        public TypeDcdcActiveDc4 DCDCActiveDC4ACTIVE
        {
            get { return (TypeDcdcActiveDc4)__GetValueUInt(113, "value__dcdc_active_dc4_active"); }
            set { __SetValueUInt(113, "value__dcdc_active_dc4_active", (uint)value); }
        }

        public TypeDcdcActiveDc3 DCDCActiveDC3ACTIVE
        {
            get { return (TypeDcdcActiveDc3)__GetValueUInt(113, "value__dcdc_active_dc3_active"); }
            set { __SetValueUInt(113, "value__dcdc_active_dc3_active", (uint)value); }
        }

        public TypeDcdcActiveDc1 DCDCActiveDC1ACTIVE
        {
            get { return (TypeDcdcActiveDc1)__GetValueUInt(113, "value__dcdc_active_dc1_active"); }
            set { __SetValueUInt(113, "value__dcdc_active_dc1_active", (uint)value); }
        }

        /// <summary>
        /// Register 114 carries sleep fields for the same four converters, DC6, DC4, DC3 and DC1.
        /// </summary>
        public TypeDcdcSleepDc6 DCDCSleepDC6SLEEP
        {
            get { return (TypeDcdcSleepDc6)__GetValueUInt(114, "value__dcdc_sleep_dc6_sleep"); }
            set { __SetValueUInt(114, "value__dcdc_sleep_dc6_sleep", (uint)value); }
        }

        public TypeDcdcSleepDc4 DCDCSleepDC4SLEEP
        {
            get { return (TypeDcdcSleepDc4)__GetValueUInt(114, "value__dcdc_sleep_dc4_sleep"); }
            set { __SetValueUInt(114, "value__dcdc_sleep_dc4_sleep", (uint)value); }
        }

        public TypeDcdcSleepDc3 DCDCSleepDC3SLEEP
        {
            get { return (TypeDcdcSleepDc3)__GetValueUInt(114, "value__dcdc_sleep_dc3_sleep"); }
            set { __SetValueUInt(114, "value__dcdc_sleep_dc3_sleep", (uint)value); }
        }

        public TypeDcdcSleepDc1 DCDCSleepDC1SLEEP
        {
            get { return (TypeDcdcSleepDc1)__GetValueUInt(114, "value__dcdc_sleep_dc1_sleep"); }
            set { __SetValueUInt(114, "value__dcdc_sleep_dc1_sleep", (uint)value); }
        }

        /// <summary>
        /// The power check comparator keeps its ERRACT, hibernate mode and both voltage thresholds
        /// together in register 115.
        /// </summary>
        public TypePowerCheckErract PowerCheckPCCMPERRACT
        {
            get { return (TypePowerCheckErract)__GetValueUInt(115, "value__power_check_pccmp_erract"); }
            set { __SetValueUInt(115, "value__power_check_pccmp_erract", (uint)value); }
        }

        public TypePowerCheckHib PowerCheckPCCOMPHIBMODE
        {
            get { return (TypePowerCheckHib)__GetValueUInt(115, "value__power_check_pccomp_hib_mode"); }
            set { __SetValueUInt(115, "value__power_check_pccomp_hib_mode", (uint)value); }
        }

        /// <summary>
        /// The setter converts the double to decimal before subtracting. That conversion throws
        /// OverflowException for NaN, infinity or a magnitude beyond decimal's range, so such input
        /// fails before __SetValueUInt is ever called.
        /// </summary>
        public double PowerCheckPCCMPOFFTHR
        {
            // Reads as 2.9 + 0.1 × code in double arithmetic, so code 0 reads 2.9 V and code 5
            // reads 3.4 V. Because the sum is binary floating point, the result can differ from
            // the exact decimal figure in its last digits.
            get { uint interm = __GetValueUInt(115, "value__power_check_pccmp_off_thr"); return (2.9 + (100E-3 * interm)); }
            // The cast to uint truncates toward zero, so the code is rounded down, never to the
            // nearest step. 3.25 V gives (0.35 / 0.1) = 3.5, which writes code 3 and reads back as
            // 3.2 V. Nothing in this setter
            // limits the code to the field's width, and a value below 2.9 V gives a negative
            // quotient whose uint cast carries no meaningful code.
            set { __SetValueUInt(115, "value__power_check_pccmp_off_thr", (uint)(double)(((decimal)value - 2.9m) / 100E-3m)); }
        }

        /// <summary>
        /// Uses the same register, offset and step as the off threshold, so a given code means the
        /// same voltage in either field. The two properties differ only in their field string.
        /// </summary>
        public double PowerCheckPCCMPONTHR
        {
            get { uint interm = __GetValueUInt(115, "value__power_check_pccmp_on_thr"); return (2.9 + (100E-3 * interm)); }
            // Truncates toward zero exactly like the off-threshold setter, with the same rounding
            // and below-offset caveats. 3.0 V gives a quotient of 1 and writes code 1.
            set { __SetValueUInt(115, "value__power_check_pccmp_on_thr", (uint)(double)(((decimal)value - 2.9m) / 100E-3m)); }
        }

        /// <summary>
        /// DCDC1's control register 116 holds the CAP, DISOVP, OPFLT and VSEL fields, with only
        /// VSEL converted to volts.
        /// </summary>
        public TypeDcdc1ControlCap DCDC1ControlDC1CAP
        {
            get { return (TypeDcdc1ControlCap)__GetValueUInt(116, "value__dcdc1_control_dc1_cap"); }
            set { __SetValueUInt(116, "value__dcdc1_control_dc1_cap", (uint)value); }
        }

        public TypeDcdc1ControlDisovp DCDC1ControlDC1DISOVP
        {
            get { return (TypeDcdc1ControlDisovp)__GetValueUInt(116, "value__dcdc1_control_dc1_disovp"); }
            set { __SetValueUInt(116, "value__dcdc1_control_dc1_disovp", (uint)value); }
        }

        public TypeDcdc1ControlOpflt DCDC1ControlDC1OPFLT
        {
            get { return (TypeDcdc1ControlOpflt)__GetValueUInt(116, "value__dcdc1_control_dc1_opflt"); }
            set { __SetValueUInt(116, "value__dcdc1_control_dc1_opflt", (uint)value); }
        }

        /// <summary>
        /// Reads as 0.85 + 0.025 × code, so code 0 is 0.85 V and code 18 is 1.3 V.
        /// </summary>
        public double DCDC1ControlDC1VSEL
        {
            get { uint interm = __GetValueUInt(116, "value__dcdc1_control_dc1_vsel"); return (0.85 + (25E-3 * interm)); }
            // The subtraction and division run in decimal before the cast. In plain double
            // arithmetic, 0.95 - 0.85 lands just under 0.1 and the quotient truncates to 3. In
            // decimal, 0.95 becomes 0.95m, the difference is exactly 0.10, and the code is 4,
            // which reads back as 0.95 V. A value below 0.85 V gives a negative quotient, which
            // carries no meaningful code.
            set { __SetValueUInt(116, "value__dcdc1_control_dc1_vsel", (uint)(double)(((decimal)value - 0.85m) / 25E-3m)); }
        }

        /// <summary>
        /// Register 117 groups DCDC1's ERRACT, ENSLOT and SDSLOT fields, all passed through as enum
        /// values with no arithmetic.
        /// </summary>
        public TypeDcdc1TimeoutsErract DCDC1TimeoutsDC1ERRACT
        {
            get { return (TypeDcdc1TimeoutsErract)__GetValueUInt(117, "value__dcdc1_timeouts_dc1_erract"); }
            set { __SetValueUInt(117, "value__dcdc1_timeouts_dc1_erract", (uint)value); }
        }

        public TypeDcdc1TimeoutsEnslot DCDC1TimeoutsDC1ENSLOT
        {
            get { return (TypeDcdc1TimeoutsEnslot)__GetValueUInt(117, "value__dcdc1_timeouts_dc1_enslot"); }
            set { __SetValueUInt(117, "value__dcdc1_timeouts_dc1_enslot", (uint)value); }
        }

        public TypeDcdc1TimeoutsSdslot DCDC1TimeoutsDC1SDSLOT
        {
            get { return (TypeDcdc1TimeoutsSdslot)__GetValueUInt(117, "value__dcdc1_timeouts_dc1_sdslot"); }
            set { __SetValueUInt(117, "value__dcdc1_timeouts_dc1_sdslot", (uint)value); }
        }

        /// <summary>
        /// DCDC1's low-power register 118 holds the hibernate mode, its trigger and the VIMG
        /// voltage field.
        /// </summary>
        public TypeDcdc1LowPowerMode DCDC1LowPowerDC1HIBMODE
        {
            get { return (TypeDcdc1LowPowerMode)__GetValueUInt(118, "value__dcdc1_low_power_dc1_hib_mode"); }
            set { __SetValueUInt(118, "value__dcdc1_low_power_dc1_hib_mode", (uint)value); }
        }

        public TypeDcdc1LowPowerTrig DCDC1LowPowerDC1HIBTRIG
        {
            get { return (TypeDcdc1LowPowerTrig)__GetValueUInt(118, "value__dcdc1_low_power_dc1_hib_trig"); }
            set { __SetValueUInt(118, "value__dcdc1_low_power_dc1_hib_trig", (uint)value); }
        }

        public double DCDC1LowPowerDC1VIMG
        {
            // Uses the same 0.85 V offset and 25 mV step as DC1VSEL, so a code means the same
            // voltage in both fields. For example, 1.0 V gives (0.15 / 0.025) = 6 and writes code
            // 6.
            get { uint interm = __GetValueUInt(118, "value__dcdc1_low_power_dc1_vimg"); return (0.85 + (25E-3 * interm)); }
            set { __SetValueUInt(118, "value__dcdc1_low_power_dc1_vimg", (uint)(double)(((decimal)value - 0.85m) / 25E-3m)); }
        }

        /// <summary>
        /// Register 119 is DCDC2's control register. All six properties on it are enums, with no
        /// voltage conversion among them.
        /// </summary>
        public TypeDcdc2ControlMode DCDC2ControlDC2MODE
        {
            get { return (TypeDcdc2ControlMode)__GetValueUInt(119, "value__dcdc2_control_dc2_mode"); }
            set { __SetValueUInt(119, "value__dcdc2_control_dc2_mode", (uint)value); }
        }

        public TypeDcdc2ControlHibMode DCDC2ControlDC2HIBMODE
        {
            get { return (TypeDcdc2ControlHibMode)__GetValueUInt(119, "value__dcdc2_control_dc2_hib_mode"); }
            set { __SetValueUInt(119, "value__dcdc2_control_dc2_hib_mode", (uint)value); }
        }

        public TypeDcdc2ControlHibTrig DCDC2ControlDC2HIBTRIG
        {
            get { return (TypeDcdc2ControlHibTrig)__GetValueUInt(119, "value__dcdc2_control_dc2_hib_trig"); }
            set { __SetValueUInt(119, "value__dcdc2_control_dc2_hib_trig", (uint)value); }
        }

        public TypeDcdc2ControlIlim DCDC2ControlDC2ILIM
        {
            get { return (TypeDcdc2ControlIlim)__GetValueUInt(119, "value__dcdc2_control_dc2_ilim"); }
            set { __SetValueUInt(119, "value__dcdc2_control_dc2_ilim", (uint)value); }
        }

        /// <summary>
        /// RMPH and RMPL are read and written as one combined value under a single field string, so
        /// a set changes both parts together through one enum value.
        /// </summary>
        public TypeDcdc2ControlRmp DCDC2ControlDC2RMPHDC2RMPL
        {
            get { return (TypeDcdc2ControlRmp)__GetValueUInt(119, "value__dcdc2_control_dc2_rmph__dc2_rmpl"); }
            set { __SetValueUInt(119, "value__dcdc2_control_dc2_rmph__dc2_rmpl", (uint)value); }
        }

        public TypeDcdc2ControlFbsrc DCDC2ControlDC2FBSRC
        {
            get { return (TypeDcdc2ControlFbsrc)__GetValueUInt(119, "value__dcdc2_control_dc2_fbsrc"); }
            set { __SetValueUInt(119, "value__dcdc2_control_dc2_fbsrc", (uint)value); }
        }

        /// <summary>
        /// Register 120 repeats DCDC1's ERRACT, ENSLOT and SDSLOT layout for DCDC2, under DC2-named
        /// types and field strings.
        /// </summary>
        public TypeDcdc2TimeoutsErract DCDC2TimeoutsDC2ERRACT
        {
            get { return (TypeDcdc2TimeoutsErract)__GetValueUInt(120, "value__dcdc2_timeouts_dc2_erract"); }
            set { __SetValueUInt(120, "value__dcdc2_timeouts_dc2_erract", (uint)value); }
        }

        public TypeDcdc2TimeoutsEnslot DCDC2TimeoutsDC2ENSLOT
        {
            get { return (TypeDcdc2TimeoutsEnslot)__GetValueUInt(120, "value__dcdc2_timeouts_dc2_enslot"); }
            set { __SetValueUInt(120, "value__dcdc2_timeouts_dc2_enslot", (uint)value); }
        }

        public TypeDcdc2TimeoutsSdslot DCDC2TimeoutsDC2SDSLOT
        {
            get { return (TypeDcdc2TimeoutsSdslot)__GetValueUInt(120, "value__dcdc2_timeouts_dc2_sdslot"); }
            set { __SetValueUInt(120, "value__dcdc2_timeouts_dc2_sdslot", (uint)value); }
        }

        /// <summary>
        /// DCDC3 follows DCDC1's layout, with control in 121, timeouts in 122 and low power in 123,
        /// but has no CAP property.
        /// </summary>
        public TypeDcdc3ControlDisovp DCDC3ControlDC3DISOVP
        {
            get { return (TypeDcdc3ControlDisovp)__GetValueUInt(121, "value__dcdc3_control_dc3_disovp"); }
            set { __SetValueUInt(121, "value__dcdc3_control_dc3_disovp", (uint)value); }
        }

        public TypeDcdc3ControlOpflt DCDC3ControlDC3OPFLT
        {
            get { return (TypeDcdc3ControlOpflt)__GetValueUInt(121, "value__dcdc3_control_dc3_opflt"); }
            set { __SetValueUInt(121, "value__dcdc3_control_dc3_opflt", (uint)value); }
        }

        public double DCDC3ControlDC3VSEL
        {
            get { uint interm = __GetValueUInt(121, "value__dcdc3_control_dc3_vsel"); return (0.85 + (25E-3 * interm)); }
            // Same offset, step and decimal path as DC1VSEL. For example, 1.3 V gives (0.45 /
            // 0.025) = 18 and writes code 18.
            set { __SetValueUInt(121, "value__dcdc3_control_dc3_vsel", (uint)(double)(((decimal)value - 0.85m) / 25E-3m)); }
        }

        public TypeDcdc3TimeoutsErract DCDC3TimeoutsDC3ERRACT
        {
            get { return (TypeDcdc3TimeoutsErract)__GetValueUInt(122, "value__dcdc3_timeouts_dc3_erract"); }
            set { __SetValueUInt(122, "value__dcdc3_timeouts_dc3_erract", (uint)value); }
        }

        public TypeDcdc3TimeoutsEnslot DCDC3TimeoutsDC3ENSLOT
        {
            get { return (TypeDcdc3TimeoutsEnslot)__GetValueUInt(122, "value__dcdc3_timeouts_dc3_enslot"); }
            set { __SetValueUInt(122, "value__dcdc3_timeouts_dc3_enslot", (uint)value); }
        }

        public TypeDcdc3TimeoutsSdslot DCDC3TimeoutsDC3SDSLOT
        {
            get { return (TypeDcdc3TimeoutsSdslot)__GetValueUInt(122, "value__dcdc3_timeouts_dc3_sdslot"); }
            set { __SetValueUInt(122, "value__dcdc3_timeouts_dc3_sdslot", (uint)value); }
        }

        /// <summary>
        /// The hibernate mode and trigger share register 123 with DC3VIMG and are told apart from
        /// it only by field string.
        /// </summary>
        public TypeDcdc3LowPowerMode DCDC3LowPowerDC3HIBMODE
        {
            get { return (TypeDcdc3LowPowerMode)__GetValueUInt(123, "value__dcdc3_low_power_dc3_hib_mode"); }
            set { __SetValueUInt(123, "value__dcdc3_low_power_dc3_hib_mode", (uint)value); }
        }

        public TypeDcdc3LowPowerTrig DCDC3LowPowerDC3HIBTRIG
        {
            get { return (TypeDcdc3LowPowerTrig)__GetValueUInt(123, "value__dcdc3_low_power_dc3_hib_trig"); }
            set { __SetValueUInt(123, "value__dcdc3_low_power_dc3_hib_trig", (uint)value); }
        }

        public double DCDC3LowPowerDC3VIMG
        {
            get { uint interm = __GetValueUInt(123, "value__dcdc3_low_power_dc3_vimg"); return (0.85 + (25E-3 * interm)); }
            // A value between steps is rounded down. For example, 0.86 V gives (0.01 / 0.025) =
            // 0.4, which writes code 0 and reads back as 0.85 V.
            set { __SetValueUInt(123, "value__dcdc3_low_power_dc3_vimg", (uint)(double)(((decimal)value - 0.85m) / 25E-3m)); }
        }

        /// <summary>
        /// DCDC4 uses 124 for control, 125 for timeouts and 126 for low power, matching DCDC3's
        /// layout one register further on.
        /// </summary>
        public TypeDcdc4ControlDisovp DCDC4ControlDC4DISOVP
        {
            get { return (TypeDcdc4ControlDisovp)__GetValueUInt(124, "value__dcdc4_control_dc4_disovp"); }
            set { __SetValueUInt(124, "value__dcdc4_control_dc4_disovp", (uint)value); }
        }

        public TypeDcdc4ControlOpflt DCDC4ControlDC4OPFLT
        {
            get { return (TypeDcdc4ControlOpflt)__GetValueUInt(124, "value__dcdc4_control_dc4_opflt"); }
            set { __SetValueUInt(124, "value__dcdc4_control_dc4_opflt", (uint)value); }
        }

        public double DCDC4ControlDC4VSEL
        {
            get { uint interm = __GetValueUInt(124, "value__dcdc4_control_dc4_vsel"); return (0.85 + (25E-3 * interm)); }
            // Truncates toward zero. 1.2 V gives (0.35 / 0.025) = 14, reading back as 1.2 V.
            set { __SetValueUInt(124, "value__dcdc4_control_dc4_vsel", (uint)(double)(((decimal)value - 0.85m) / 25E-3m)); }
        }

        public TypeDcdc4TimeoutsErract DCDC4TimeoutsDC4ERRACT
        {
            get { return (TypeDcdc4TimeoutsErract)__GetValueUInt(125, "value__dcdc4_timeouts_dc4_erract"); }
            set { __SetValueUInt(125, "value__dcdc4_timeouts_dc4_erract", (uint)value); }
        }

        public TypeDcdc4TimeoutsEnslot DCDC4TimeoutsDC4ENSLOT
        {
            get { return (TypeDcdc4TimeoutsEnslot)__GetValueUInt(125, "value__dcdc4_timeouts_dc4_enslot"); }
            set { __SetValueUInt(125, "value__dcdc4_timeouts_dc4_enslot", (uint)value); }
        }

        public TypeDcdc4TimeoutsSdslot DCDC4TimeoutsDC4SDSLOT
        {
            get { return (TypeDcdc4TimeoutsSdslot)__GetValueUInt(125, "value__dcdc4_timeouts_dc4_sdslot"); }
            set { __SetValueUInt(125, "value__dcdc4_timeouts_dc4_sdslot", (uint)value); }
        }

        /// <summary>
        /// Register 126 carries DCDC4's hibernate mode and trigger alongside DC4VIMG, the same
        /// grouping as DCDC1's register 118.
        /// </summary>
        public TypeDcdc4LowPowerMode DCDC4LowPowerDC4HIBMODE
        {
            get { return (TypeDcdc4LowPowerMode)__GetValueUInt(126, "value__dcdc4_low_power_dc4_hib_mode"); }
            set { __SetValueUInt(126, "value__dcdc4_low_power_dc4_hib_mode", (uint)value); }
        }

        public TypeDcdc4LowPowerTrig DCDC4LowPowerDC4HIBTRIG
        {
            get { return (TypeDcdc4LowPowerTrig)__GetValueUInt(126, "value__dcdc4_low_power_dc4_hib_trig"); }
            set { __SetValueUInt(126, "value__dcdc4_low_power_dc4_hib_trig", (uint)value); }
        }

        public double DCDC4LowPowerDC4VIMG
        {
            // Reads as 0.85 + 0.025 × code, the same scale as DC4VSEL. For example, code 10 reads
            // as 1.1 V.
            get { uint interm = __GetValueUInt(126, "value__dcdc4_low_power_dc4_vimg"); return (0.85 + (25E-3 * interm)); }
            set { __SetValueUInt(126, "value__dcdc4_low_power_dc4_vimg", (uint)(double)(((decimal)value - 0.85m) / 25E-3m)); }
        }

        /// <summary>
        /// DCDC5's control register 127 carries MODE and the two hibernate fields, like DCDC2's
        /// register 119, but has no ILIM, ramp or FBSRC property.
        /// </summary>
        public TypeDcdc5ControlMode DCDC5ControlDC5MODE
        {
            get { return (TypeDcdc5ControlMode)__GetValueUInt(127, "value__dcdc5_control_dc5_mode"); }
            set { __SetValueUInt(127, "value__dcdc5_control_dc5_mode", (uint)value); }
        }

        public TypeDcdc5ControlHibMode DCDC5ControlDC5HIBMODE
        {
            get { return (TypeDcdc5ControlHibMode)__GetValueUInt(127, "value__dcdc5_control_dc5_hib_mode"); }
            set { __SetValueUInt(127, "value__dcdc5_control_dc5_hib_mode", (uint)value); }
        }

        public TypeDcdc5ControlHibTrig DCDC5ControlDC5HIBTRIG
        {
            get { return (TypeDcdc5ControlHibTrig)__GetValueUInt(127, "value__dcdc5_control_dc5_hib_trig"); }
            set { __SetValueUInt(127, "value__dcdc5_control_dc5_hib_trig", (uint)value); }
        }
    }
}

/*
 * Presents fields of registers 0x7f through 0x96 as typed properties on the partial Wm8350 class.
 * Each getter and setter hands a register address and a field key to
 * __GetValueUInt/__SetValueUInt, or to the Int pair for the one signed field. Enum-typed
 * properties cast the raw unsigned value to the enum on read and narrow the enum to a byte on
 * write. Three properties convert between a raw step and a double: two use a linear 25 mV scale,
 * and one uses a signed scale in 1/64 units. Many properties share an address, so only the key
 * string tells the fields apart. No state is kept in this part of the class; each access is a
 * separate helper call.
 */
using System;

namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350
    {
        /// <summary>
        /// This property and the next two all address register 0x7f with different keys. Keep each
        /// address and key together as a pair, because the address alone repeats three times and
        /// only the key selects the field.
        /// </summary>
        public TypeDcdc5ControlIlim DCDC5ControlDC5ILIM
        {
            get
            {
                // The helper returns a uint that is cast straight to the enum with no range check.
                // A raw value that has no named member still produces an enum value, just an
                // unnamed one, and every enum getter below behaves the same way.
                return (TypeDcdc5ControlIlim)__GetValueUInt(0x7f, "value__dcdc5_control_dc5_ilim");
            }
            set
            {
                // The (byte) cast keeps only the low eight bits of the enum's numeric value before
                // the call. Every enum setter in this file narrows its value the same way.
                __SetValueUInt(0x7f, "value__dcdc5_control_dc5_ilim", (byte)value);
            }
        }
        /// <summary>
        /// A single property covers both the rmph and rmpl parts named in its key, so one enum
        /// value encodes the pair and the setter writes them together.
        /// </summary>
        public TypeDcdc5ControlRmp DCDC5ControlDC5RMPHDC5RMPL
        {
            get
            {
                return (TypeDcdc5ControlRmp)__GetValueUInt(0x7f, "value__dcdc5_control_dc5_rmph__dc5_rmpl");
            }
            set
            {
                __SetValueUInt(0x7f, "value__dcdc5_control_dc5_rmph__dc5_rmpl", (byte)value);
            }
        }
        /// <summary>
        /// The third field of register 0x7f. Its key differs from the previous two, and that
        /// difference alone keeps the three properties apart.
        /// </summary>
        public TypeDcdc5ControlFbsrc DCDC5ControlDC5FBSRC
        {
            get
            {
                return (TypeDcdc5ControlFbsrc)__GetValueUInt(0x7f, "value__dcdc5_control_dc5_fbsrc");
            }
            set
            {
                __SetValueUInt(0x7f, "value__dcdc5_control_dc5_fbsrc", (byte)value);
            }
        }
        /// <summary>
        /// Register 0x80 holds the error action, enable slot and shutdown slot fields. The same
        /// three fields recur for DCDC6 at 0x82, for the limit switch at 0x84 and in each LDO's
        /// timeouts register.
        /// </summary>
        public TypeDcdc5TimeoutsErract DCDC5TimeoutsDC5ERRACT
        {
            get
            {
                return (TypeDcdc5TimeoutsErract)__GetValueUInt(0x80, "value__dcdc5_timeouts_dc5_erract");
            }
            set
            {
                __SetValueUInt(0x80, "value__dcdc5_timeouts_dc5_erract", (byte)value);
            }
        }
        /// <summary>
        /// The enable slot shares register 0x80 with the error action and the shutdown slot, and
        /// each of the three is read or written through its own call.
        /// </summary>
        public TypeDcdc5TimeoutsEnslot DCDC5TimeoutsDC5ENSLOT
        {
            get
            {
                return (TypeDcdc5TimeoutsEnslot)__GetValueUInt(0x80, "value__dcdc5_timeouts_dc5_enslot");
            }
            set
            {
                __SetValueUInt(0x80, "value__dcdc5_timeouts_dc5_enslot", (byte)value);
            }
        }
        /// <summary>
        /// The shutdown slot has its own enum type, separate from the enable slot's, even though
        /// both sit in the same register.
        /// </summary>
        public TypeDcdc5TimeoutsSdslot DCDC5TimeoutsDC5SDSLOT
        {
            get
            {
                return (TypeDcdc5TimeoutsSdslot)__GetValueUInt(0x80, "value__dcdc5_timeouts_dc5_sdslot");
            }
            set
            {
                __SetValueUInt(0x80, "value__dcdc5_timeouts_dc5_sdslot", (byte)value);
            }
        }
        /// <summary>
        /// Register 0x81 carries four fields: this enum and the next two, plus the DC6VSEL voltage
        /// step, which is exposed as a double.
        /// </summary>
        public TypeDcdc6ControlCap DCDC6ControlDC6CAP
        {
            get
            {
                return (TypeDcdc6ControlCap)__GetValueUInt(0x81, "value__dcdc6_control_dc6_cap");
            }
            set
            {
                __SetValueUInt(0x81, "value__dcdc6_control_dc6_cap", (byte)value);
            }
        }
        /// <summary>
        /// Same register 0x81 as DC6CAP, with a different key and enum type.
        /// </summary>
        public TypeDcdc6ControlDisovp DCDC6ControlDC6DISOVP
        {
            get
            {
                return (TypeDcdc6ControlDisovp)__GetValueUInt(0x81, "value__dcdc6_control_dc6_disovp");
            }
            set
            {
                __SetValueUInt(0x81, "value__dcdc6_control_dc6_disovp", (byte)value);
            }
        }
        /// <summary>
        /// The last enum field of register 0x81 before the scaled voltage field.
        /// </summary>
        public TypeDcdc6ControlOpflt DCDC6ControlDC6OPFLT
        {
            get
            {
                return (TypeDcdc6ControlOpflt)__GetValueUInt(0x81, "value__dcdc6_control_dc6_opflt");
            }
            set
            {
                __SetValueUInt(0x81, "value__dcdc6_control_dc6_opflt", (byte)value);
            }
        }
        /// <summary>
        /// Reads the raw step x and maps it linearly, 25 mV per step from a 0.850 V base. For
        /// example, x = 0 gives 0.850 V, x = 10 gives 1.100 V and x = 20 gives 1.350 V.
        /// </summary>
        public double DCDC6ControlDC6VSEL
        {
            get
            {
                var x = __GetValueUInt(0x81, "value__dcdc6_control_dc6_vsel");
                // The result is computed in double, so it can differ from the exact decimal
                // voltage in the last binary digits. Compare it with a tolerance rather than with
                // ==.
                return 0.850 + 0.025 * x;
            }
            // The subtraction and division run in decimal rather than double so that exact
            // multiples stay exact. For 0.95 V, the decimal conversion gives 0.95 and (0.10 /
            // 0.025) = 4. The same arithmetic in double lands just below 4, and the truncating
            // cast would then store 3.
            set
            {
                // The setter is the inverse of the getter, and the cast truncates toward zero
                // rather than rounding. A request of 1.110 V gives (0.26 / 0.025) = 10.4 and
                // stores 10, which reads back as 1.100 V. Values
                // below 0.850 do not map to any step.
                __SetValueUInt(0x81, "value__dcdc6_control_dc6_vsel", (uint)(double)(((decimal)value - 0.850m) / 0.025m));
            }
        }
        /// <summary>
        /// Register 0x82 repeats the 0x80 layout for converter 6, with its own enum types.
        /// </summary>
        public TypeDcdc6TimeoutsErract DCDC6TimeoutsDC6ERRACT
        {
            get
            {
                return (TypeDcdc6TimeoutsErract)__GetValueUInt(0x82, "value__dcdc6_timeouts_dc6_erract");
            }
            set
            {
                __SetValueUInt(0x82, "value__dcdc6_timeouts_dc6_erract", (byte)value);
            }
        }
        /// <summary>
        /// DC6 enable slot in register 0x82, read and written on its own, separately from the error
        /// action and shutdown slot.
        /// </summary>
        public TypeDcdc6TimeoutsEnslot DCDC6TimeoutsDC6ENSLOT
        {
            get
            {
                return (TypeDcdc6TimeoutsEnslot)__GetValueUInt(0x82, "value__dcdc6_timeouts_dc6_enslot");
            }
            set
            {
                __SetValueUInt(0x82, "value__dcdc6_timeouts_dc6_enslot", (byte)value);
            }
        }
        /// <summary>
        /// DC6 shutdown slot in register 0x82.
        /// </summary>
        public TypeDcdc6TimeoutsSdslot DCDC6TimeoutsDC6SDSLOT
        {
            get
            {
                return (TypeDcdc6TimeoutsSdslot)__GetValueUInt(0x82, "value__dcdc6_timeouts_dc6_sdslot");
            }
            set
            {
                __SetValueUInt(0x82, "value__dcdc6_timeouts_dc6_sdslot", (byte)value);
            }
        }
        /// <summary>
        /// Register 0x83 holds converter 6's hibernate mode and trigger, plus DC6VIMG, which is
        /// scaled like DC6VSEL.
        /// </summary>
        public TypeDcdc6LowPowerMode DCDC6LowPowerDC6HIBMODE
        {
            get
            {
                return (TypeDcdc6LowPowerMode)__GetValueUInt(0x83, "value__dcdc6_low_power_dc6_hib_mode");
            }
            set
            {
                __SetValueUInt(0x83, "value__dcdc6_low_power_dc6_hib_mode", (byte)value);
            }
        }
        /// <summary>
        /// Hibernate trigger field in register 0x83, next to the mode field and the scaled DC6VIMG
        /// step.
        /// </summary>
        public TypeDcdc6LowPowerTrig DCDC6LowPowerDC6HIBTRIG
        {
            get
            {
                return (TypeDcdc6LowPowerTrig)__GetValueUInt(0x83, "value__dcdc6_low_power_dc6_hib_trig");
            }
            set
            {
                __SetValueUInt(0x83, "value__dcdc6_low_power_dc6_hib_trig", (byte)value);
            }
        }
        /// <summary>
        /// Uses the same 0.85 V base and 25 mV step as DCDC6ControlDC6VSEL, so equal voltages
        /// written to either property store the same raw step. For example, 1.000 V gives (0.15 /
        /// 0.025) = 6.
        /// </summary>
        public double DCDC6LowPowerDC6VIMG
        {
            get
            {
                var x = __GetValueUInt(0x83, "value__dcdc6_low_power_dc6_vimg");
                return 0.85 + 0.025 * x;
            }
            set
            {
                // Truncates the same way as the DC6VSEL setter. For example, 0.97 V gives 4.8,
                // stores 4 and reads back as 0.95 V.
                __SetValueUInt(0x83, "value__dcdc6_low_power_dc6_vimg", (uint)(double)(((decimal)value - 0.85m) / 0.025m));
            }
        }
        /// <summary>
        /// Register 0x84 packs six limit-switch fields: error action, enable slot, shutdown slot,
        /// two hibernate fields and LSPROT. Each property still goes through its own key.
        /// </summary>
        public TypeLimitSwitchErract LimitSwitchLSERRACT
        {
            get
            {
                return (TypeLimitSwitchErract)__GetValueUInt(0x84, "value__limit_switch_ls_erract");
            }
            set
            {
                __SetValueUInt(0x84, "value__limit_switch_ls_erract", (byte)value);
            }
        }
        /// <summary>
        /// Limit-switch enable slot, second of the six fields in register 0x84.
        /// </summary>
        public TypeLimitSwitchEnslot LimitSwitchLSENSLOT
        {
            get
            {
                return (TypeLimitSwitchEnslot)__GetValueUInt(0x84, "value__limit_switch_ls_enslot");
            }
            set
            {
                __SetValueUInt(0x84, "value__limit_switch_ls_enslot", (byte)value);
            }
        }
        /// <summary>
        /// Limit-switch shutdown slot in register 0x84.
        /// </summary>
        public TypeLimitSwitchSdslot LimitSwitchLSSDSLOT
        {
            get
            {
                return (TypeLimitSwitchSdslot)__GetValueUInt(0x84, "value__limit_switch_ls_sdslot");
            }
            set
            {
                __SetValueUInt(0x84, "value__limit_switch_ls_sdslot", (byte)value);
            }
        }
        /// <summary>
        /// The first of two hibernate-related fields in register 0x84. Its enum type is separate
        /// from LSPROT's and from the LDO hibernate modes.
        /// </summary>
        public TypeLimitSwitchHibMode LimitSwitchLSHIBMODE
        {
            get
            {
                return (TypeLimitSwitchHibMode)__GetValueUInt(0x84, "value__limit_switch_ls_hib_mode");
            }
            set
            {
                __SetValueUInt(0x84, "value__limit_switch_ls_hib_mode", (byte)value);
            }
        }
        /// <summary>
        /// Hibernate protection field. It shares register 0x84 with the non-hibernate LSPROT that
        /// follows.
        /// </summary>
        public TypeLimitSwitchHibProt LimitSwitchLSHIBPROT
        {
            get
            {
                return (TypeLimitSwitchHibProt)__GetValueUInt(0x84, "value__limit_switch_ls_hib_prot");
            }
            set
            {
                __SetValueUInt(0x84, "value__limit_switch_ls_hib_prot", (byte)value);
            }
        }
        /// <summary>
        /// LSPROT is the last of the six fields in register 0x84.
        /// </summary>
        public TypeLimitSwitchProt LimitSwitchLSPROT
        {
            get
            {
                return (TypeLimitSwitchProt)__GetValueUInt(0x84, "value__limit_switch_ls_prot");
            }
            set
            {
                __SetValueUInt(0x84, "value__limit_switch_ls_prot", (byte)value);
            }
        }
        /// <summary>
        /// LDO1 uses three registers: 0x85 for control, 0x86 for timeouts and 0x87 for low power.
        /// LDO2, LDO3 and LDO4 follow at 0x88–0x8a, 0x8b–0x8d and 0x8e–0x90 in the same order.
        /// </summary>
        public TypeLdo1ControlSwi LDO1ControlLDO1SWI
        {
            get
            {
                return (TypeLdo1ControlSwi)__GetValueUInt(0x85, "value__ldo1_control_ldo1_swi");
            }
            set
            {
                __SetValueUInt(0x85, "value__ldo1_control_ldo1_swi", (byte)value);
            }
        }
        public TypeLdo1ControlOpflt LDO1ControlLDO1OPFLT
        {
            get
            {
                return (TypeLdo1ControlOpflt)__GetValueUInt(0x85, "value__ldo1_control_ldo1_opflt");
            }
            set
            {
                __SetValueUInt(0x85, "value__ldo1_control_ldo1_opflt", (byte)value);
            }
        }
        /// <summary>
        /// Unlike DC6VSEL, the LDO voltage select is exposed as the enum TypeLdo1ControlVsel rather
        /// than a double. No scaling happens here; the enum member's numeric value is the raw code.
        /// </summary>
        public TypeLdo1ControlVsel LDO1ControlLDO1VSEL
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x85, "value__ldo1_control_ldo1_vsel");
            }
            set
            {
                __SetValueUInt(0x85, "value__ldo1_control_ldo1_vsel", (byte)value);
            }
        }
        /// <summary>
        /// LDO1's timeouts register 0x86 holds the same three field kinds as the DC-DC timeouts
        /// registers.
        /// </summary>
        public TypeLdo1TimeoutsErract LDO1TimeoutsLDO1ERRACT
        {
            get
            {
                return (TypeLdo1TimeoutsErract)__GetValueUInt(0x86, "value__ldo1_timeouts_ldo1_erract");
            }
            set
            {
                __SetValueUInt(0x86, "value__ldo1_timeouts_ldo1_erract", (byte)value);
            }
        }
        public TypeLdo1TimeoutsEnslot LDO1TimeoutsLDO1ENSLOT
        {
            get
            {
                return (TypeLdo1TimeoutsEnslot)__GetValueUInt(0x86, "value__ldo1_timeouts_ldo1_enslot");
            }
            set
            {
                __SetValueUInt(0x86, "value__ldo1_timeouts_ldo1_enslot", (byte)value);
            }
        }
        public TypeLdo1TimeoutsSdslot LDO1TimeoutsLDO1SDSLOT
        {
            get
            {
                return (TypeLdo1TimeoutsSdslot)__GetValueUInt(0x86, "value__ldo1_timeouts_ldo1_sdslot");
            }
            set
            {
                __SetValueUInt(0x86, "value__ldo1_timeouts_ldo1_sdslot", (byte)value);
            }
        }
        /// <summary>
        /// Register 0x87 holds LDO1's hibernate mode, the trigger field (keyed as hib_trib) and the
        /// LDO1 VIMG code.
        /// </summary>
        public TypeLdo1LowPowerMode LDO1LowPowerLDO1HIBMODE
        {
            get
            {
                return (TypeLdo1LowPowerMode)__GetValueUInt(0x87, "value__ldo1_low_power_ldo1_hib_mode");
            }
            set
            {
                __SetValueUInt(0x87, "value__ldo1_low_power_ldo1_hib_mode", (byte)value);
            }
        }
        /// <summary>
        /// The trigger enum is LDO-specific, so a TypeDcdc6LowPowerTrig value cannot be assigned
        /// here without an explicit cast.
        /// </summary>
        public TypeLdo1LowPowerTrig LDO1LowPowerLDO1HIBTRIB
        {
            get
            {
                return (TypeLdo1LowPowerTrig)__GetValueUInt(0x87, "value__ldo1_low_power_ldo1_hib_trib");
            }
            set
            {
                __SetValueUInt(0x87, "value__ldo1_low_power_ldo1_hib_trib", (byte)value);
            }
        }
        /// <summary>
        /// VIMG reuses TypeLdo1ControlVsel, the same enum as LDO1VSEL, so a code valid for the
        /// control register is written unchanged into the low-power register.
        /// </summary>
        public TypeLdo1ControlVsel LDO1LowPowerLDO1VIMG
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x87, "value__ldo1_low_power_ldo1_vimg");
            }
            set
            {
                __SetValueUInt(0x87, "value__ldo1_low_power_ldo1_vimg", (byte)value);
            }
        }
        /// <summary>
        /// LDO2's control register 0x88. Here, as for LDO3 and LDO4 below, SWI and OPFLT have
        /// per-LDO enum types, while VSEL shares LDO1's enum.
        /// </summary>
        public TypeLdo2ControlSwi LDO2ControlLDO2SWI
        {
            get
            {
                return (TypeLdo2ControlSwi)__GetValueUInt(0x88, "value__ldo2_control_ldo2_swi");
            }
            set
            {
                __SetValueUInt(0x88, "value__ldo2_control_ldo2_swi", (byte)value);
            }
        }
        public TypeLdo2ControlOpflt LDO2ControlLDO2OPFLT
        {
            get
            {
                return (TypeLdo2ControlOpflt)__GetValueUInt(0x88, "value__ldo2_control_ldo2_opflt");
            }
            set
            {
                __SetValueUInt(0x88, "value__ldo2_control_ldo2_opflt", (byte)value);
            }
        }
        /// <summary>
        /// Typed as TypeLdo1ControlVsel rather than an LDO2-specific type, so one mapping from
        /// voltages to enum members serves all four LDOs and their VIMG fields.
        /// </summary>
        public TypeLdo1ControlVsel LDO2ControlLDO2VSEL
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x88, "value__ldo2_control_ldo2_vsel");
            }
            set
            {
                __SetValueUInt(0x88, "value__ldo2_control_ldo2_vsel", (byte)value);
            }
        }
        /// <summary>
        /// LDO2's timeouts register 0x89, laid out like LDO1's at 0x86.
        /// </summary>
        public TypeLdo2TimeoutsErract LDO2TimeoutsLDO2ERRACT
        {
            get
            {
                return (TypeLdo2TimeoutsErract)__GetValueUInt(0x89, "value__ldo2_timeouts_ldo2_erract");
            }
            set
            {
                __SetValueUInt(0x89, "value__ldo2_timeouts_ldo2_erract", (byte)value);
            }
        }
        public TypeLdo2TimeoutsEnslot LDO2TimeoutsLDO2ENSLOT
        {
            get
            {
                return (TypeLdo2TimeoutsEnslot)__GetValueUInt(0x89, "value__ldo2_timeouts_ldo2_enslot");
            }
            set
            {
                __SetValueUInt(0x89, "value__ldo2_timeouts_ldo2_enslot", (byte)value);
            }
        }
        public TypeLdo2TimeoutsSdslot LDO2TimeoutsLDO2SDSLOT
        {
            get
            {
                return (TypeLdo2TimeoutsSdslot)__GetValueUInt(0x89, "value__ldo2_timeouts_ldo2_sdslot");
            }
            set
            {
                __SetValueUInt(0x89, "value__ldo2_timeouts_ldo2_sdslot", (byte)value);
            }
        }
        /// <summary>
        /// LDO2's low-power register 0x8a, laid out like LDO1's at 0x87.
        /// </summary>
        public TypeLdo2LowPowerMode LDO2LowPowerLDO2HIBMODE
        {
            get
            {
                return (TypeLdo2LowPowerMode)__GetValueUInt(0x8a, "value__ldo2_low_power_ldo2_hib_mode");
            }
            set
            {
                __SetValueUInt(0x8a, "value__ldo2_low_power_ldo2_hib_mode", (byte)value);
            }
        }
        public TypeLdo2LowPowerTrig LDO2LowPowerLDO2HIBTRIB
        {
            get
            {
                return (TypeLdo2LowPowerTrig)__GetValueUInt(0x8a, "value__ldo2_low_power_ldo2_hib_trib");
            }
            set
            {
                __SetValueUInt(0x8a, "value__ldo2_low_power_ldo2_hib_trib", (byte)value);
            }
        }
        /// <summary>
        /// LDO2 VIMG also uses TypeLdo1ControlVsel.
        /// </summary>
        public TypeLdo1ControlVsel LDO2LowPowerLDO2VIMG
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x8a, "value__ldo2_low_power_ldo2_vimg");
            }
            set
            {
                __SetValueUInt(0x8a, "value__ldo2_low_power_ldo2_vimg", (byte)value);
            }
        }
        /// <summary>
        /// LDO3's registers start at 0x8b and keep the control, timeouts, low-power order.
        /// </summary>
        public TypeLdo3ControlSwi LDO3ControlLDO3SWI
        {
            get
            {
                return (TypeLdo3ControlSwi)__GetValueUInt(0x8b, "value__ldo3_control_ldo3_swi");
            }
            set
            {
                __SetValueUInt(0x8b, "value__ldo3_control_ldo3_swi", (byte)value);
            }
        }
        public TypeLdo3ControlOpflt LDO3ControlLDO3OPFLT
        {
            get
            {
                return (TypeLdo3ControlOpflt)__GetValueUInt(0x8b, "value__ldo3_control_ldo3_opflt");
            }
            set
            {
                __SetValueUInt(0x8b, "value__ldo3_control_ldo3_opflt", (byte)value);
            }
        }
        /// <summary>
        /// Shares the LDO1 voltage enum, as LDO2's VSEL does.
        /// </summary>
        public TypeLdo1ControlVsel LDO3ControlLDO3VSEL
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x8b, "value__ldo3_control_ldo3_vsel");
            }
            set
            {
                __SetValueUInt(0x8b, "value__ldo3_control_ldo3_vsel", (byte)value);
            }
        }
        /// <summary>
        /// LDO3's timeouts register 0x8c.
        /// </summary>
        public TypeLdo3TimeoutsErract LDO3TimeoutsLDO3ERRACT
        {
            get
            {
                return (TypeLdo3TimeoutsErract)__GetValueUInt(0x8c, "value__ldo3_timeouts_ldo3_erract");
            }
            set
            {
                __SetValueUInt(0x8c, "value__ldo3_timeouts_ldo3_erract", (byte)value);
            }
        }
        public TypeLdo3TimeoutsEnslot LDO3TimeoutsLDO3ENSLOT
        {
            get
            {
                return (TypeLdo3TimeoutsEnslot)__GetValueUInt(0x8c, "value__ldo3_timeouts_ldo3_enslot");
            }
            set
            {
                __SetValueUInt(0x8c, "value__ldo3_timeouts_ldo3_enslot", (byte)value);
            }
        }
        public TypeLdo3TimeoutsSdslot LDO3TimeoutsLDO3SDSLOT
        {
            get
            {
                return (TypeLdo3TimeoutsSdslot)__GetValueUInt(0x8c, "value__ldo3_timeouts_ldo3_sdslot");
            }
            set
            {
                __SetValueUInt(0x8c, "value__ldo3_timeouts_ldo3_sdslot", (byte)value);
            }
        }
        /// <summary>
        /// LDO3's low-power register 0x8d.
        /// </summary>
        public TypeLdo3LowPowerMode LDO3LowPowerLDO3HIBMODE
        {
            get
            {
                return (TypeLdo3LowPowerMode)__GetValueUInt(0x8d, "value__ldo3_low_power_ldo3_hib_mode");
            }
            set
            {
                __SetValueUInt(0x8d, "value__ldo3_low_power_ldo3_hib_mode", (byte)value);
            }
        }
        public TypeLdo3LowPowerTrig LDO3LowPowerLDO3HIBTRIB
        {
            get
            {
                return (TypeLdo3LowPowerTrig)__GetValueUInt(0x8d, "value__ldo3_low_power_ldo3_hib_trib");
            }
            set
            {
                __SetValueUInt(0x8d, "value__ldo3_low_power_ldo3_hib_trib", (byte)value);
            }
        }
        /// <summary>
        /// LDO3 VIMG uses the shared LDO voltage enum.
        /// </summary>
        public TypeLdo1ControlVsel LDO3LowPowerLDO3VIMG
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x8d, "value__ldo3_low_power_ldo3_vimg");
            }
            set
            {
                __SetValueUInt(0x8d, "value__ldo3_low_power_ldo3_vimg", (byte)value);
            }
        }
        /// <summary>
        /// LDO4's registers start at 0x8e and follow the same order as the other LDOs.
        /// </summary>
        public TypeLdo4ControlSwi LDO4ControlLDO4SWI
        {
            get
            {
                return (TypeLdo4ControlSwi)__GetValueUInt(0x8e, "value__ldo4_control_ldo4_swi");
            }
            set
            {
                __SetValueUInt(0x8e, "value__ldo4_control_ldo4_swi", (byte)value);
            }
        }
        public TypeLdo4ControlOpflt LDO4ControlLDO4OPFLT
        {
            get
            {
                return (TypeLdo4ControlOpflt)__GetValueUInt(0x8e, "value__ldo4_control_ldo4_opflt");
            }
            set
            {
                __SetValueUInt(0x8e, "value__ldo4_control_ldo4_opflt", (byte)value);
            }
        }
        /// <summary>
        /// LDO4 VSEL uses the shared LDO voltage enum.
        /// </summary>
        public TypeLdo1ControlVsel LDO4ControlLDO4VSEL
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x8e, "value__ldo4_control_ldo4_vsel");
            }
            set
            {
                __SetValueUInt(0x8e, "value__ldo4_control_ldo4_vsel", (byte)value);
            }
        }
        /// <summary>
        /// LDO4's timeouts register 0x8f.
        /// </summary>
        public TypeLdo4TimeoutsErract LDO4TimeoutsLDO4ERRACT
        {
            get
            {
                return (TypeLdo4TimeoutsErract)__GetValueUInt(0x8f, "value__ldo4_timeouts_ldo4_erract");
            }
            set
            {
                __SetValueUInt(0x8f, "value__ldo4_timeouts_ldo4_erract", (byte)value);
            }
        }
        public TypeLdo4TimeoutsEnslot LDO4TimeoutsLDO4ENSLOT
        {
            get
            {
                return (TypeLdo4TimeoutsEnslot)__GetValueUInt(0x8f, "value__ldo4_timeouts_ldo4_enslot");
            }
            set
            {
                __SetValueUInt(0x8f, "value__ldo4_timeouts_ldo4_enslot", (byte)value);
            }
        }
        public TypeLdo4TimeoutsSdslot LDO4TimeoutsLDO4SDSLOT
        {
            get
            {
                return (TypeLdo4TimeoutsSdslot)__GetValueUInt(0x8f, "value__ldo4_timeouts_ldo4_sdslot");
            }
            set
            {
                __SetValueUInt(0x8f, "value__ldo4_timeouts_ldo4_sdslot", (byte)value);
            }
        }
        /// <summary>
        /// LDO4's low-power register 0x90, the last of the twelve LDO registers.
        /// </summary>
        public TypeLdo4LowPowerMode LDO4LowPowerLDO4HIBMODE
        {
            get
            {
                return (TypeLdo4LowPowerMode)__GetValueUInt(0x90, "value__ldo4_low_power_ldo4_hib_mode");
            }
            set
            {
                __SetValueUInt(0x90, "value__ldo4_low_power_ldo4_hib_mode", (byte)value);
            }
        }
        public TypeLdo4LowPowerTrig LDO4LowPowerLDO4HIBTRIB
        {
            get
            {
                return (TypeLdo4LowPowerTrig)__GetValueUInt(0x90, "value__ldo4_low_power_ldo4_hib_trib");
            }
            set
            {
                __SetValueUInt(0x90, "value__ldo4_low_power_ldo4_hib_trib", (byte)value);
            }
        }
        /// <summary>
        /// LDO4 VIMG uses the shared LDO voltage enum, like the other three LDOs' VIMG fields.
        /// </summary>
        public TypeLdo1ControlVsel LDO4LowPowerLDO4VIMG
        {
            get
            {
                return (TypeLdo1ControlVsel)__GetValueUInt(0x90, "value__ldo4_low_power_ldo4_vimg");
            }
            set
            {
                __SetValueUInt(0x90, "value__ldo4_low_power_ldo4_vimg", (byte)value);
            }
        }
        /// <summary>
        /// Register 0x91 carries eleven fault fields: one for the limit switch, four for the LDOs
        /// and six for the DC-DC converters. Each has its own enum type, and reading all of them
        /// takes eleven separate helper calls.
        /// </summary>
        public TypeVccFaultLs VCCFaultLSFAULT
        {
            get
            {
                return (TypeVccFaultLs)__GetValueUInt(0x91, "value__vcc_fault_ls_fault");
            }
            set
            {
                // The setter writes one fault field by its key, and the other ten fields at 0x91
                // are not named in this call.
                __SetValueUInt(0x91, "value__vcc_fault_ls_fault", (byte)value);
            }
        }
        public TypeVccFaultLdo4 VCCFaultLDO4FAULT
        {
            get
            {
                return (TypeVccFaultLdo4)__GetValueUInt(0x91, "value__vcc_fault_ldo4_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_ldo4_fault", (byte)value);
            }
        }
        public TypeVccFaultLdo3 VCCFaultLDO3FAULT
        {
            get
            {
                return (TypeVccFaultLdo3)__GetValueUInt(0x91, "value__vcc_fault_ldo3_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_ldo3_fault", (byte)value);
            }
        }
        /// <summary>
        /// The LDO fault fields run from LDO4 down to LDO1, and the converter fields from DC6 down
        /// to DC1. Property order has no effect on access, because each call stands alone.
        /// </summary>
        public TypeVccFaultLdo2 VCCFaultLDO2FAULT
        {
            get
            {
                return (TypeVccFaultLdo2)__GetValueUInt(0x91, "value__vcc_fault_ldo2_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_ldo2_fault", (byte)value);
            }
        }
        public TypeVccFaultLdo1 VCCFaultLDO1FAULT
        {
            get
            {
                return (TypeVccFaultLdo1)__GetValueUInt(0x91, "value__vcc_fault_ldo1_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_ldo1_fault", (byte)value);
            }
        }
        public TypeVccFaultDc6 VCCFaultDC6FAULT
        {
            get
            {
                return (TypeVccFaultDc6)__GetValueUInt(0x91, "value__vcc_fault_dc6_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_dc6_fault", (byte)value);
            }
        }
        /// <summary>
        /// DC5 fault field at 0x91.
        /// </summary>
        public TypeVccFaultDc5 VCCFaultDC5FAULT
        {
            get
            {
                return (TypeVccFaultDc5)__GetValueUInt(0x91, "value__vcc_fault_dc5_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_dc5_fault", (byte)value);
            }
        }
        public TypeVccFaultDc4 VCCFaultDC4FAULT
        {
            get
            {
                return (TypeVccFaultDc4)__GetValueUInt(0x91, "value__vcc_fault_dc4_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_dc4_fault", (byte)value);
            }
        }
        public TypeVccFaultDc3 VCCFaultDC3FAULT
        {
            get
            {
                return (TypeVccFaultDc3)__GetValueUInt(0x91, "value__vcc_fault_dc3_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_dc3_fault", (byte)value);
            }
        }
        public TypeVccFaultDc2 VCCFaultDC2FAULT
        {
            get
            {
                return (TypeVccFaultDc2)__GetValueUInt(0x91, "value__vcc_fault_dc2_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_dc2_fault", (byte)value);
            }
        }
        /// <summary>
        /// The last of the eleven fault fields at 0x91.
        /// </summary>
        public TypeVccFaultDc1 VCCFaultDC1FAULT
        {
            get
            {
                return (TypeVccFaultDc1)__GetValueUInt(0x91, "value__vcc_fault_dc1_fault");
            }
            set
            {
                __SetValueUInt(0x91, "value__vcc_fault_dc1_fault", (byte)value);
            }
        }
        /// <summary>
        /// Registers 0x92 and 0x93 each expose one field here: a fuse-load field for the main
        /// bandgap at 0x92 and one for the oscillator at 0x93.
        /// </summary>
        public TypeMainBandgapLoad MainBandgapMBGLOADFUSES
        {
            get
            {
                return (TypeMainBandgapLoad)__GetValueUInt(0x92, "value__main_bandgap_mbg_load_fuses");
            }
            set
            {
                __SetValueUInt(0x92, "value__main_bandgap_mbg_load_fuses", (byte)value);
            }
        }
        public TypeOscControlLoad OSCControlOSCLOADFUSES
        {
            get
            {
                return (TypeOscControlLoad)__GetValueUInt(0x93, "value__osc_control_osc_load_fuses");
            }
            set
            {
                __SetValueUInt(0x93, "value__osc_control_osc_load_fuses", (byte)value);
            }
        }
        /// <summary>
        /// Register 0x94 is shared by four enum fields and the signed RTCTRIM value below.
        /// </summary>
        public TypeRtcTickControlEna RTCTickControlRTCTICKENA
        {
            get
            {
                return (TypeRtcTickControlEna)__GetValueUInt(0x94, "value__rtc_tick_control_rtc_tick_ena");
            }
            set
            {
                __SetValueUInt(0x94, "value__rtc_tick_control_rtc_tick_ena", (byte)value);
            }
        }
        /// <summary>
        /// The tick status field shares register 0x94 with the tick enable field, so the two are
        /// read by two separate calls.
        /// </summary>
        public TypeRtcTickControlTicksts RTCTickControlRTCTICKSTS
        {
            get
            {
                return (TypeRtcTickControlTicksts)__GetValueUInt(0x94, "value__rtc_tick_control_rtc_ticksts");
            }
            set
            {
                __SetValueUInt(0x94, "value__rtc_tick_control_rtc_ticksts", (byte)value);
            }
        }
        /// <summary>
        /// Clock source field in register 0x94, with its own enum type.
        /// </summary>
        public TypeRtcTickControlClksrc RTCTickControlRTCCLKSRC
        {
            get
            {
                return (TypeRtcTickControlClksrc)__GetValueUInt(0x94, "value__rtc_tick_control_rtc_clksrc");
            }
            set
            {
                __SetValueUInt(0x94, "value__rtc_tick_control_rtc_clksrc", (byte)value);
            }
        }
        /// <summary>
        /// 32 kHz oscillator enable field in register 0x94.
        /// </summary>
        public TypeRtcTickControlOsc RTCTickControlOSC32KENA
        {
            get
            {
                return (TypeRtcTickControlOsc)__GetValueUInt(0x94, "value__rtc_tick_control_osc32k_ena");
            }
            set
            {
                __SetValueUInt(0x94, "value__rtc_tick_control_osc32k_ena", (byte)value);
            }
        }
        /// <summary>
        /// The trim is a signed field read through __GetValueInt, the only Int-based helper pair in
        /// this file. It is scaled in 1/64 units: raw 10 gives 0.15625, and raw -32 gives -0.5.
        /// </summary>
        public double RTCTickControlRTCTRIM
        {
            get
            {
                var x = __GetValueInt(0x94, "value__rtc_tick_control_rtc_trim");
                // Dividing by 64.0 forces floating-point division. With the int literal 64, x / 64
                // would drop the fraction, turning 10 into 0.
                return x / 64.0;
            }
            set
            {
                // The int cast truncates value * 64 toward zero instead of rounding. For example,
                // 0.1 gives 6.4, stores 6 and reads back as 0.09375, and -0.1 stores -6.
                __SetValueInt(0x94, "value__rtc_tick_control_rtc_trim", (int)(value * 64));
            }
        }
        /// <summary>
        /// A 16-bit field at 0x95, passed through with no enum and no scaling.
        /// </summary>
        public UInt16 Security1SECURITY
        {
            get
            {
                // The uint from the helper is narrowed to 16 bits. In the default unchecked
                // context, any higher bits are dropped without an error.
                return (UInt16)__GetValueUInt(0x95, "value__security1_security");
            }
            set
            {
                // The UInt16 widens implicitly to the argument type. Unlike the enum setters,
                // there is no byte cast, so all 16 bits are passed on.
                __SetValueUInt(0x95, "value__security1_security", value);
            }
        }
        /// <summary>
        /// Register 0x96 holds seven override fields, one per property from here to the end of the
        /// class, and each enum is written through its own key.
        /// </summary>
        public TypeSignalOverridesWall SignalOverridesWALLFBGTBATTOVRDE
        {
            get
            {
                return (TypeSignalOverridesWall)__GetValueUInt(0x96, "value__signal_overrides_wall_fb_gt_batt_ovrde");
            }
            set
            {
                __SetValueUInt(0x96, "value__signal_overrides_wall_fb_gt_batt_ovrde", (byte)value);
            }
        }
        public TypeSignalOverridesUsb SignalOverridesUSBFBGTBATTOVRDE
        {
            get
            {
                return (TypeSignalOverridesUsb)__GetValueUInt(0x96, "value__signal_overrides_usb_fb_gt_batt_ovrde");
            }
            set
            {
                __SetValueUInt(0x96, "value__signal_overrides_usb_fb_gt_batt_ovrde", (byte)value);
            }
        }
        /// <summary>
        /// FLL-ok override field at 0x96.
        /// </summary>
        public TypeSignalOverridesFll SignalOverridesFLLOKOVRDE
        {
            get
            {
                return (TypeSignalOverridesFll)__GetValueUInt(0x96, "value__signal_overrides_fll_ok_ovrde");
            }
            set
            {
                __SetValueUInt(0x96, "value__signal_overrides_fll_ok_ovrde", (byte)value);
            }
        }
        public TypeSignalOverridesDeb SignalOverridesDEBTICKOVRDE
        {
            get
            {
                return (TypeSignalOverridesDeb)__GetValueUInt(0x96, "value__signal_overrides_deb_tick_ovrde");
            }
            set
            {
                __SetValueUInt(0x96, "value__signal_overrides_deb_tick_ovrde", (byte)value);
            }
        }
        /// <summary>
        /// UVLO override field at 0x96.
        /// </summary>
        public TypeSignalOverridesUvlo SignalOverridesUVLOBOVRDE
        {
            get
            {
                return (TypeSignalOverridesUvlo)__GetValueUInt(0x96, "value__signal_overrides_uvlo_b_ovrde");
            }
            set
            {
                __SetValueUInt(0x96, "value__signal_overrides_uvlo_b_ovrde", (byte)value);
            }
        }
        public TypeSignalOverridesRtc SignalOverridesRTCALARMOVRDE
        {
            get
            {
                return (TypeSignalOverridesRtc)__GetValueUInt(0x96, "value__signal_overrides_rtc_alarm_ovrde");
            }
            set
            {
                __SetValueUInt(0x96, "value__signal_overrides_rtc_alarm_ovrde", (byte)value);
            }
        }
        /// <summary>
        /// The last override field at 0x96. A new field for this register should follow the same
        /// pattern: the same address, a unique key and its own enum type.
        /// </summary>
        public TypeSignalOverridesLine SignalOverridesLINEGTBATTOVRDE
        {
            get
            {
                return (TypeSignalOverridesLine)__GetValueUInt(0x96, "value__signal_overrides_line_gt_batt_ovrde");
            }
            set
            {
                __SetValueUInt(0x96, "value__signal_overrides_line_gt_batt_ovrde", (byte)value);
            }
        }
    }
}

/*
 * Declares, inside the partial class Wm8350, one private register-message id enum and many public
 * byte-backed enums with no members. Because the class is partial, every part of Wm8350 sees these
 * types by their short names. ValueId gets its numbers only from the order of its members, so that
 * order is its whole contract. The empty enums give each field its own distinct type over a plain
 * byte, so values of one field type cannot be mixed with another's without a cast.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350
    {
        /// <summary>
        /// One id for each register message, in the order __Init builds them, so each id's value is
        /// the message index that the properties pass to the get/set helpers.
        /// </summary>
        enum ValueId
        {
            /// <summary>
            /// ValueId is nested with no access modifier, so it is private to Wm8350, and with no
            /// base type it is backed by int. No member has an explicit value, so the first is 0
            /// and each next one adds 1. Here __RESET_ID_CHIP_ID is 0, __ID_CHIP_REV is 1 and
            /// __REVISION_MASK_REV is 2.
            /// </summary>
            __RESET_ID_CHIP_ID,
            __ID_CHIP_REV,
            __REVISION_MASK_REV,
            /// <summary>
            /// The count continues by position, so __SYSTEM_CONTROL1_CHIP_ON is 3. Inserting,
            /// removing or swapping any member above a given id shifts that id and every one after
            /// it by the same amount.
            /// </summary>
            __SYSTEM_CONTROL1_CHIP_ON,
            __SYSTEM_CONTROL2_USB_SUSPEND_8MA,
            __SYSTEM_HIBERNATE_HIBERNATE,
            __INTERFACE_CONTROL_USE_DEV_PINS_,
            __POWER_MGMT1_CODEC_ISEL,
            __POWER_MGMT2_IN3R_ENA_,
            __POWER_MGMT3_IN3R_TO_OUT2R,
            __POWER_MGMT4_SYSCLK_ENA_,
            __POWER_MGMT5_CODEC_ENA_,
            __POWER_MGMT6_LS_ENA_,
            __POWER_MGMT7_CS2_ENA,
            /// <summary>
            /// __RTC_SECONDS_RTC_MINS is 14. It follows the seven POWER_MGMT ids, which hold 7
            /// through 13.
            /// </summary>
            __RTC_SECONDS_RTC_MINS,
            __RTC_HOURS_RTC_DAY,
            __RTC_DATE_RTC_MTH,
            __RTC_YEAR_RTC_YHUNDREDS,
            __ALARM_SECONDS_RTC_ALMMINS,
            __ALARM_HOURS_RTC_ALMDAY,
            __ALARM_DATE_RTC_ALMMTH_,
            __RTC_TIME_RTC_BCD,
            /// <summary>
            /// The interrupt status ids start at 22 here. The matching mask ids begin at 29 with
            /// __INTERRUPT_MASK_IM_OC_INT.
            /// </summary>
            __SYSTEM_INTERRUPTS_OC_INT,
            __INTERRUPT_STATUS1_CHG_BATT_HOT_EINT,
            __INTERRUPT_STATUS_2_CS1_EINT_,
            __UNDER_VOLTAGE_UV_LDO4_EINT,
            __OVER_CURRENT_OC_LS_EINT,
            __GPIO_INTERRUPT_GP12_EINT,
            __COMPARATOR_INTERRUPT_EXT_USB_FB_EINT,
            __INTERRUPT_MASK_IM_OC_INT,
            __STATUS1_MASK_IM_CHG_BATT_HOT_EINT,
            __STATUS2_MASK_IM_CS1_EINT,
            __UNDER_VOLTAGE_MASK_IM_UV_LDO4_EINT,
            __OVER_CURRENT_MASK_IM_OC_LS_EINT,
            __GPIO_MASK_IM_GP12_EINT,
            __COMPARATOR_MASK_IM_EXT_USB_FB_EINT,
            /// <summary>
            /// The clock and FLL block starts at 36. Its four FLL_CONTROL ids hold 38 to 41.
            /// </summary>
            __CLOCK_CONTROL1_TOCLK_ENA,
            __CLOCK_CONTROL2_LRC_ADC_SEL,
            __FLL_CONTROL1_FLL_ENA,
            __FLL_CONTROL2_FLL_RATIO,
            __FLL_CONTROL3_FLL_K,
            __FLL_CONTROL4_FLL_REF_FREQ,
            /// <summary>
            /// The DAC ids start at 42 and run through __DAC_SIDE_ADC_TO_DACL at 49. The ADC ids
            /// follow from 50.
            /// </summary>
            __DAC_CONTROL_DAC_MONO,
            __DAC_VOLUME_L_DACL_ENA,
            __DAC_VOLUME_R_DACR_ENA,
            __DAC_LR_RATE_DACLRC_ENA,
            __DAC_CLOCK_DACCLK_POL,
            __DAC_MUTE_DAC_MUTE,
            __DAC_MUTE_VOLUME_DAC_MUTEMODE,
            __DAC_SIDE_ADC_TO_DACL,
            __ADC_CONTROL_ADC_HPF_ENA,
            __ADC_VOLUME_L_ADCL_ENA,
            __ADC_VOLUME_R_ADCR_ENA,
            __ADC_DIVIDER_ADCL_DAC_SVOL,
            __ADC_LR_RATE_ADCLRC_ENA,
            __INPUT_CONTROL_IN2R_ENA,
            __IN3_CONTROL_IN3R_ENA,
            __MIC_BIAS_MICB_ENA,
            __OUTPUT_CONTROL_OUT4_VROI,
            __JACK_DETECT_JDL_ENA,
            __ANTI_POP_ANTI_POP,
            __LEFT_INPUT_INL_ENA,
            __RIGHT_INPUT_INR_ENA,
            __LEFT_MIXER_MIXOUTL_ENA,
            __RIGHT_MIXER_MIXOUTR_ENA,
            __OUT3_MIXER_OUT3_ENA,
            __OUT4_MIXER_OUT4_ENA,
            __OUTPUT_LEFT_IN3L_MIXOUTL_VOL,
            __OUTPUT_RIGHT_IN3R_MIXOUTR_VOL,
            __MIXER_VOLUME_L_IN3L_MIXINL_VOL,
            __MIXER_VOLUME_R_IN3R_MIXINR_VOL,
            __OUT1L_VOLUME_OUT1L_ENA,
            __OUT1R_VOLUME_OUT1R_ENA,
            __OUT2L_VOLUME_OUT2L_ENA,
            __OUT2R_VOLUME_OUT2R_ENA,
            __BEEP_VOLUME_IN3R_TO_OUT2R,
            /// <summary>
            /// __AI_FORMATING_AIF_BCLK_INV is 76. Names stay as written, since only their position
            /// sets each value.
            /// </summary>
            __AI_FORMATING_AIF_BCLK_INV,
            __ADC_DAC_COMP_DAC_COMP,
            __AI_ADC_CONTROL_AIFADC_PD,
            __AI_DAC_CONTROL_BCLK_MSTR,
            __GPIO_DEBOUNCE_GPIO12_DB,
            __GPIO_PULL_UP_GP12_PU,
            __GPIO_PULL_DOWN_GP12_PD,
            __GPIO_CONTROL_GP_DBTIME,
            __GPIO_CONFIGURATION_GP12_DIR,
            __GPIO_POLARITY_GP12_CFG,
            __GPIO_SELECT1_GP3_FN,
            __GPIO_SELECT2_GP7_FN,
            __GPIO_SELECT3_GP11_FN,
            __GPIO_SELECT4_GP12_FN,
            /// <summary>
            /// The digitiser and readback ids run from 90 to 99. The generic comparator ids follow
            /// at 100 to 104.
            /// </summary>
            __DIGITISER_CONTROL1_AUXADC_ENA,
            __DIGITISER_CONTROL2_AUXADC_MASKMODE,
            __AUX1_READBACK_AUXADC_SCALE1,
            __AUX2_READBACK_AUXADC_SCALE2,
            __AUX3_READBACK_AUXADC_SCALE3,
            __AUX4_READBACK_AUXADC_SCALE4,
            __USB_READBACK_AUXADC_DATA_USB,
            __LINE_READBACK_AUXADC_DATA_LINE,
            __BATT_READBACK_AUXADC_DATA_BATT,
            __CHIP_TEMP_READBACK_AUXADC_DATA_CHIPTEMP,
            __GENERIC_COMPARATOR_DCMP4_ENA,
            __GENERIC_COMPARATOR1_DCMP1_SRCSEL,
            __GENERIC_COMPARATOR2_DCMP2_SRCSEL,
            __GENERIC_COMPARATOR3_DCMP3_SRCSEL,
            __GENERIC_COMPARATOR4_DCMP4_SRCSEL,
            /// <summary>
            /// The charger and current sink ids hold 105 to 111.
            /// </summary>
            __BATTERY_CHARGER1_CHG_ENA,
            __BATTERY_CHARGER2_CHG_ACTIVE,
            __BATTERY_CHARGER3_CHG_FRC,
            __CURRENT_SINKA_CS1_ENA,
            __CSA_FLASH_CS1_FLASH_MODE,
            __CURRENT_SINKB_CS2_ENA,
            __CSB_FLASH_CS2_FLASH_MODE,
            /// <summary>
            /// __DCDC_LDO_LS_ENA is 112. The DC-DC and LDO control, timeout and low-power ids that
            /// follow run up to 156 at __LDO4_LOW_POWER_LDO4_HIB_MODE.
            /// </summary>
            __DCDC_LDO_LS_ENA,
            __DCDC_ACTIVE_DCDC_DISCLKS,
            __DCDC_SLEEP_DC6_SLEEP,
            __POWER_CHECK_PCCMP_ERRACT,
            __DCDC1_CONTROL_DC1_CAP,
            __DCDC1_TIMEOUTS_DC1_ERRACT,
            __DCDC1_LOW_POWER_DC1_HIB_MODE,
            __DCDC2_CONTROL_DC2_MODE,
            __DCDC2_TIMEOUTS_DC2_ERRACT,
            __DCDC3_CONTROL_DC3_DISOVP,
            __DCDC3_TIMEOUTS_DC3_ERRACT,
            __DCDC3_LOW_POWER_DC3_HIB_MODE,
            __DCDC4_CONTROL_DC4_DISOVP,
            __DCDC4_TIMEOUTS_DC4_ERRACT,
            __DCDC4_LOW_POWER_DC4_HIB_MODE,
            __DCDC5_CONTROL_DC5_MODE,
            __DCDC5_TIMEOUTS_DC5_ERRACT,
            __DCDC6_CONTROL_DC6_CAP,
            __DCDC6_TIMEOUTS_DC6_ERRACT,
            __DCDC6_LOW_POWER_DC6_HIB_MODE,
            __LIMIT_SWITCH_LS_ERRACT,
            /// <summary>
            /// The LDO1 to LDO4 ids repeat a CONTROL, TIMEOUTS, LOW_POWER pattern of three each. So
            /// LDO1 holds 133 to 135 and LDO4 holds 142 to 144.
            /// </summary>
            __LDO1_CONTROL_LDO1_SWI,
            __LDO1_TIMEOUTS_LDO1_ERRACT,
            __LDO1_LOW_POWER_LDO1_HIB_MODE,
            __LDO2_CONTROL_LDO2_SWI,
            __LDO2_TIMEOUTS_LDO2_ERRACT,
            __LDO2_LOW_POWER_LDO2_HIB_MODE,
            __LDO3_CONTROL_LDO3_SWI,
            __LDO3_TIMEOUTS_LDO3_ERRACT,
            __LDO3_LOW_POWER_LDO3_HIB_MODE,
            __LDO4_CONTROL_LDO4_SWI,
            __LDO4_TIMEOUTS_LDO4_ERRACT,
            __LDO4_LOW_POWER_LDO4_HIB_MODE,
            __VCC_FAULT_LS_FAULT,
            /// <summary>
            /// The fuse, tick, security and override ids hold 146 to 158. __STATE_MACHINE_USB_SM is
            /// 158.
            /// </summary>
            __MAIN_BANDGAP_MBG_LOAD_FUSES,
            __OSC_CONTROL_OSC_LOAD_FUSES,
            __RTC_TICK_CONTROL_RTC_TICK_ENA,
            __SECURITY1_SECURITY,
            __SIGNAL_OVERRIDES_WALL_FB_GT_BATT_OVRDE,
            __DCDC_STATUS_LS_STS,
            __CHARGER_OVERRIDES_CHG_BATT_HOT_OVRDE,
            __MISC_OVERRIDES_CS2_NOT_REG_OVRDE,
            __SUPPLY_OVERRIDES1_OVRV_DC6_OVRDE,
            __SUPPLY_OVERRIDES2_OVCR_LS_OVRDE,
            __GPIO_STATUS_GP12_LVL,
            __COMPARATOR_OVERRIDES_USB_FB_OVRDE,
            __STATE_MACHINE_USB_SM,
            __DCDC1_TEST_DC1_FORCE_PWM,
            __DCDC3_TEST_DC3_FORCE_PWM,
            __DCDC4_TEST_DC4_FORCE_PWM,
            /// <summary>
            /// This is the last of 163 members, so its value is 162. The trailing comma is legal
            /// C#, and a new member added after it would take 163 without changing any earlier
            /// value.
            /// </summary>
            __DCDC6_TEST_DC6_FORCE_PWM,
        }
        // Field types that the properties use only as their types and in casts: no piece names their
        // values, so they are declared with no member.
        public enum TypeDcdc1TimeoutsEnslot : byte { }
        /// <summary>
        /// With byte as the underlying type, each of these enums holds 0 to 255. Its default value
        /// is the enum cast from 0, even though no member is named for it. Enum.IsDefined returns
        /// false for every value, and ToString prints the bare number, so a value of 5 prints "5".
        /// </summary>
        public enum TypeDcdc1TimeoutsErract : byte { }
        public enum TypeDcdc1TimeoutsSdslot : byte { }
        /// <summary>
        /// Each declaration is its own type even where two share a byte range. A
        /// TypeDcdc2ControlMode cannot be assigned to a TypeDcdc5ControlMode without an explicit
        /// cast.
        /// </summary>
        public enum TypeDcdc2ControlFbsrc : byte { }
        public enum TypeDcdc2ControlHibMode : byte { }
        public enum TypeDcdc2ControlHibTrig : byte { }
        public enum TypeDcdc2ControlIlim : byte { }
        public enum TypeDcdc2ControlMode : byte { }
        public enum TypeDcdc2ControlRmp : byte { }
        public enum TypeDcdc2TimeoutsEnslot : byte { }
        public enum TypeDcdc2TimeoutsErract : byte { }
        public enum TypeDcdc2TimeoutsSdslot : byte { }
        public enum TypeDcdc3ControlDisovp : byte { }
        public enum TypeDcdc3ControlOpflt : byte { }
        public enum TypeDcdc3LowPowerMode : byte { }
        public enum TypeDcdc3LowPowerTrig : byte { }
        public enum TypeDcdc3TestDc3 : byte { }
        public enum TypeDcdc3TimeoutsEnslot : byte { }
        public enum TypeDcdc3TimeoutsErract : byte { }
        public enum TypeDcdc3TimeoutsSdslot : byte { }
        public enum TypeDcdc4ControlDisovp : byte { }
        public enum TypeDcdc4ControlOpflt : byte { }
        /// <summary>
        /// An int becomes one of these only by an explicit cast. In an unchecked context a
        /// non-constant int keeps only its low 8 bits, so 300 becomes 44. In a checked context the
        /// same cast throws OverflowException, and a constant out of range fails to compile.
        /// </summary>
        public enum TypeDcdc4LowPowerMode : byte { }
        public enum TypeDcdc4LowPowerTrig : byte { }
        public enum TypeDcdc4TestDc4 : byte { }
        public enum TypeDcdc4TimeoutsEnslot : byte { }
        public enum TypeDcdc4TimeoutsErract : byte { }
        public enum TypeDcdc4TimeoutsSdslot : byte { }
        public enum TypeDcdc5ControlFbsrc : byte { }
        public enum TypeDcdc5ControlHibMode : byte { }
        public enum TypeDcdc5ControlHibTrig : byte { }
        public enum TypeDcdc5ControlIlim : byte { }
        public enum TypeDcdc5ControlMode : byte { }
        public enum TypeDcdc5ControlRmp : byte { }
        public enum TypeDcdc5TimeoutsEnslot : byte { }
        public enum TypeDcdc5TimeoutsErract : byte { }
        public enum TypeDcdc5TimeoutsSdslot : byte { }
        public enum TypeDcdc6ControlCap : byte { }
        public enum TypeDcdc6ControlDisovp : byte { }
        public enum TypeDcdc6ControlOpflt : byte { }
        public enum TypeDcdc6LowPowerMode : byte { }
        public enum TypeDcdc6LowPowerTrig : byte { }
        public enum TypeDcdc6TestDc6 : byte { }
        public enum TypeDcdc6TimeoutsEnslot : byte { }
        public enum TypeDcdc6TimeoutsErract : byte { }
        public enum TypeDcdc6TimeoutsSdslot : byte { }
        /// <summary>
        /// Same-type values of these enums support ==, &lt;, &gt;, and the bitwise operators &amp;,
        /// |, ^ and ~. So two flags of one field type can be combined without going through byte.
        /// </summary>
        public enum TypeDcdcActiveDc1 : byte { }
        public enum TypeDcdcActiveDc3 : byte { }
        public enum TypeDcdcActiveDc4 : byte { }
        public enum TypeDcdcActiveDc6 : byte { }
        public enum TypeDcdcActiveDisclks : byte { }
        public enum TypeDcdcActivePuto : byte { }
        /// <summary>
        /// Casting back to byte with an explicit cast returns the stored number unchanged. This is
        /// the way to get the raw bits of a field value.
        /// </summary>
        public enum TypeDcdcLdoDc1 : byte { }
        public enum TypeDcdcLdoDc2 : byte { }
        public enum TypeDcdcLdoDc3 : byte { }
        public enum TypeDcdcLdoDc4 : byte { }
        public enum TypeDcdcLdoDc5 : byte { }
        public enum TypeDcdcLdoDc6 : byte { }
        public enum TypeDcdcLdoEna : byte { }
        public enum TypeDcdcLdoLdo1 : byte { }
        public enum TypeDcdcLdoLdo2 : byte { }
        public enum TypeDcdcLdoLdo3 : byte { }
        public enum TypeDcdcLdoLdo4 : byte { }
        public enum TypeDcdcSleepDc1 : byte { }
        public enum TypeDcdcSleepDc3 : byte { }
        public enum TypeDcdcSleepDc4 : byte { }
        public enum TypeDcdcSleepDc6 : byte { }
        /// <summary>
        /// A switch over one of these types can only match on cast constants such as
        /// (TypeDcdcStatusDc1)1, because there are no member names to use.
        /// </summary>
        public enum TypeDcdcStatusDc1 : byte { }
        public enum TypeDcdcStatusDc2 : byte { }
        public enum TypeDcdcStatusDc3 : byte { }
        public enum TypeDcdcStatusDc4 : byte { }
        public enum TypeDcdcStatusDc5 : byte { }
        public enum TypeDcdcStatusDc6 : byte { }
        public enum TypeDcdcStatusLdo1 : byte { }
        public enum TypeDcdcStatusLdo2 : byte { }
        public enum TypeDcdcStatusLdo3 : byte { }
        public enum TypeDcdcStatusLdo4 : byte { }
        public enum TypeDcdcStatusLs : byte { }
        /// <summary>
        /// Adding named members later with explicit values would not change any value already
        /// stored. The values are plain numbers with names layered on top.
        /// </summary>
        public enum TypeDigitiserControl1Ctc : byte { }
        public enum TypeDigitiserControl1Ena : byte { }
        public enum TypeDigitiserControl1Hib : byte { }
        public enum TypeDigitiserControl1Poll : byte { }
        public enum TypeDigitiserControl1Sel1 : byte { }
        public enum TypeDigitiserControl1Sel2 : byte { }
        public enum TypeDigitiserControl1Sel3 : byte { }
        public enum TypeDigitiserControl1Sel4 : byte { }
        public enum TypeDigitiserControl1Sel5 : byte { }
        public enum TypeDigitiserControl1Sel6 : byte { }
        public enum TypeDigitiserControl1Sel7 : byte { }
        public enum TypeDigitiserControl1Sel8 : byte { }
        public enum TypeDigitiserControl2Cal : byte { }
        public enum TypeDigitiserControl2Crate : byte { }
        public enum TypeDigitiserControl2Mask : byte { }
        public enum TypeDigitiserControl2Rbmode : byte { }
        public enum TypeDigitiserControl2Wait : byte { }
        /// <summary>
        /// No type here carries the Flags attribute. A combined value such as 3 therefore still
        /// prints as "3" rather than as a list of names.
        /// </summary>
        public enum TypeFllControl1Ena : byte { }
        public enum TypeFllControl1Osc : byte { }
        public enum TypeFllControl1Outdiv : byte { }
        public enum TypeFllControl1Rate : byte { }
        public enum TypeFllControl1Rsp : byte { }
        public enum TypeFllControl4ClkSrc : byte { }
        public enum TypeFllControl4Frac : byte { }
        public enum TypeFllControl4RefFreq : byte { }
        /// <summary>
        /// Like the rest, this type has no members, so any byte cast to it is accepted as is, with
        /// no range check.
        /// </summary>
        public enum TypeGenericComparator1Gt : byte { }
    }
}

/*
 * Builds and drives the per-slot messages that every Wm8350 property accessor goes through, and
 * declares enum types for register field codes. __Init fetches the value groups for m_i2c_addr,
 * allocates three parallel 163-slot arrays (transmit messages, receive messages and pending
 * flags), registers one message pair per register group and resets every transmit message to its
 * defaults. Reads always transfer the receive message before extracting a field. Writes update the
 * transmit message and either go out at once when AutoFlush is true or are marked pending until
 * Flush sends them. Each enum maps named settings to the raw field codes that the accessors cast
 * through byte.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350
    {
        /// <summary>
        /// Must run before any property accessor, because every accessor indexes m_msgs_tx,
        /// m_msgs_rx or m_tx_flush_needed. Calling it again replaces all three arrays, so any
        /// writes still marked pending are dropped without being sent.
        /// </summary>
        void __Init()
        {
            // The value groups are fetched once for this device's I2C address and then handed to
            // every __InitMsgs call below.
            DorlenexMaster.ValueGroups value_group = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // 163 is the number of __InitMsgs calls that follow, one per register group. The three
            // arrays are parallel and share the same slot index, so adding a group means growing
            // all three sizes together.
            m_msgs_tx = new DorlenexMasterMessageTx[163];
            m_msgs_rx = new DorlenexMasterMessage[163];
            // A new bool array starts all false, so no slot is pending right after initialisation.
            m_tx_flush_needed = new bool[163];
            // Each call pairs a slot number taken from ValueId with one field id of that register
            // group and the shared value_group. Accessors later reach the group's other fields in
            // the same message through their own id strings, so the id given here need not be the
            // one a property uses. Every call in this list passes false as the last argument.
            __InitMsgs(value_group, (int)ValueId.__RESET_ID_CHIP_ID, "value__reset_id_chip_id", false);
            __InitMsgs(value_group, (int)ValueId.__ID_CHIP_REV, "value__id_chip_rev", false);
            __InitMsgs(value_group, (int)ValueId.__REVISION_MASK_REV, "value__revision_mask_rev", false);
            __InitMsgs(value_group, (int)ValueId.__SYSTEM_CONTROL1_CHIP_ON, "value__system_control1_chip_on", false);
            __InitMsgs(value_group, (int)ValueId.__SYSTEM_CONTROL2_USB_SUSPEND_8MA, "value__system_control2_usb_suspend_8ma", false);
            __InitMsgs(value_group, (int)ValueId.__SYSTEM_HIBERNATE_HIBERNATE, "value__system_hibernate_hibernate", false);
            __InitMsgs(value_group, (int)ValueId.__INTERFACE_CONTROL_USE_DEV_PINS_, "value__interface_control_use_dev_pins_", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_MGMT1_CODEC_ISEL, "value__power_mgmt1_codec_isel", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_MGMT2_IN3R_ENA_, "value__power_mgmt2_in3r_ena_", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_MGMT3_IN3R_TO_OUT2R, "value__power_mgmt3_in3r_to_out2r", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_MGMT4_SYSCLK_ENA_, "value__power_mgmt4_sysclk_ena_", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_MGMT5_CODEC_ENA_, "value__power_mgmt5_codec_ena_", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_MGMT6_LS_ENA_, "value__power_mgmt6_ls_ena_", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_MGMT7_CS2_ENA, "value__power_mgmt7_cs2_ena", false);
            __InitMsgs(value_group, (int)ValueId.__RTC_SECONDS_RTC_MINS, "value__rtc_seconds_rtc_mins", false);
            __InitMsgs(value_group, (int)ValueId.__RTC_HOURS_RTC_DAY, "value__rtc_hours_rtc_day", false);
            __InitMsgs(value_group, (int)ValueId.__RTC_DATE_RTC_MTH, "value__rtc_date_rtc_mth", false);
            __InitMsgs(value_group, (int)ValueId.__RTC_YEAR_RTC_YHUNDREDS, "value__rtc_year_rtc_yhundreds", false);
            __InitMsgs(value_group, (int)ValueId.__ALARM_SECONDS_RTC_ALMMINS, "value__alarm_seconds_rtc_almmins", false);
            __InitMsgs(value_group, (int)ValueId.__ALARM_HOURS_RTC_ALMDAY, "value__alarm_hours_rtc_almday", false);
            __InitMsgs(value_group, (int)ValueId.__ALARM_DATE_RTC_ALMMTH_, "value__alarm_date_rtc_almmth_", false);
            __InitMsgs(value_group, (int)ValueId.__RTC_TIME_RTC_BCD, "value__rtc_time_rtc_bcd", false);
            __InitMsgs(value_group, (int)ValueId.__SYSTEM_INTERRUPTS_OC_INT, "value__system_interrupts_oc_int", false);
            __InitMsgs(value_group, (int)ValueId.__INTERRUPT_STATUS1_CHG_BATT_HOT_EINT, "value__interrupt_status1_chg_batt_hot_eint", false);
            __InitMsgs(value_group, (int)ValueId.__INTERRUPT_STATUS_2_CS1_EINT_, "value__interrupt_status_2_cs1_eint_", false);
            __InitMsgs(value_group, (int)ValueId.__UNDER_VOLTAGE_UV_LDO4_EINT, "value__under_voltage_uv_ldo4_eint", false);
            __InitMsgs(value_group, (int)ValueId.__OVER_CURRENT_OC_LS_EINT, "value__over_current_oc_ls_eint", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_INTERRUPT_GP12_EINT, "value__gpio_interrupt_gp12_eint", false);
            __InitMsgs(value_group, (int)ValueId.__COMPARATOR_INTERRUPT_EXT_USB_FB_EINT, "value__comparator_interrupt_ext_usb_fb_eint", false);
            __InitMsgs(value_group, (int)ValueId.__INTERRUPT_MASK_IM_OC_INT, "value__interrupt_mask_im_oc_int", false);
            __InitMsgs(value_group, (int)ValueId.__STATUS1_MASK_IM_CHG_BATT_HOT_EINT, "value__status1_mask_im_chg_batt_hot_eint", false);
            __InitMsgs(value_group, (int)ValueId.__STATUS2_MASK_IM_CS1_EINT, "value__status2_mask_im_cs1_eint", false);
            __InitMsgs(value_group, (int)ValueId.__UNDER_VOLTAGE_MASK_IM_UV_LDO4_EINT, "value__under_voltage_mask_im_uv_ldo4_eint", false);
            __InitMsgs(value_group, (int)ValueId.__OVER_CURRENT_MASK_IM_OC_LS_EINT, "value__over_current_mask_im_oc_ls_eint", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_MASK_IM_GP12_EINT, "value__gpio_mask_im_gp12_eint", false);
            __InitMsgs(value_group, (int)ValueId.__COMPARATOR_MASK_IM_EXT_USB_FB_EINT, "value__comparator_mask_im_ext_usb_fb_eint", false);
            __InitMsgs(value_group, (int)ValueId.__CLOCK_CONTROL1_TOCLK_ENA, "value__clock_control1_toclk_ena", false);
            __InitMsgs(value_group, (int)ValueId.__CLOCK_CONTROL2_LRC_ADC_SEL, "value__clock_control2_lrc_adc_sel", false);
            __InitMsgs(value_group, (int)ValueId.__FLL_CONTROL1_FLL_ENA, "value__fll_control1_fll_ena", false);
            __InitMsgs(value_group, (int)ValueId.__FLL_CONTROL2_FLL_RATIO, "value__fll_control2_fll_ratio", false);
            __InitMsgs(value_group, (int)ValueId.__FLL_CONTROL3_FLL_K, "value__fll_control3_fll_k", false);
            __InitMsgs(value_group, (int)ValueId.__FLL_CONTROL4_FLL_REF_FREQ, "value__fll_control4_fll_ref_freq", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_CONTROL_DAC_MONO, "value__dac_control_dac_mono", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_VOLUME_L_DACL_ENA, "value__dac_volume_l_dacl_ena", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_VOLUME_R_DACR_ENA, "value__dac_volume_r_dacr_ena", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_LR_RATE_DACLRC_ENA, "value__dac_lr_rate_daclrc_ena", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_CLOCK_DACCLK_POL, "value__dac_clock_dacclk_pol", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_MUTE_DAC_MUTE, "value__dac_mute_dac_mute", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_MUTE_VOLUME_DAC_MUTEMODE, "value__dac_mute_volume_dac_mutemode", false);
            __InitMsgs(value_group, (int)ValueId.__DAC_SIDE_ADC_TO_DACL, "value__dac_side_adc_to_dacl", false);
            __InitMsgs(value_group, (int)ValueId.__ADC_CONTROL_ADC_HPF_ENA, "value__adc_control_adc_hpf_ena", false);
            __InitMsgs(value_group, (int)ValueId.__ADC_VOLUME_L_ADCL_ENA, "value__adc_volume_l_adcl_ena", false);
            __InitMsgs(value_group, (int)ValueId.__ADC_VOLUME_R_ADCR_ENA, "value__adc_volume_r_adcr_ena", false);
            __InitMsgs(value_group, (int)ValueId.__ADC_DIVIDER_ADCL_DAC_SVOL, "value__adc_divider_adcl_dac_svol", false);
            __InitMsgs(value_group, (int)ValueId.__ADC_LR_RATE_ADCLRC_ENA, "value__adc_lr_rate_adclrc_ena", false);
            __InitMsgs(value_group, (int)ValueId.__INPUT_CONTROL_IN2R_ENA, "value__input_control_in2r_ena", false);
            __InitMsgs(value_group, (int)ValueId.__IN3_CONTROL_IN3R_ENA, "value__in3_control_in3r_ena", false);
            __InitMsgs(value_group, (int)ValueId.__MIC_BIAS_MICB_ENA, "value__mic_bias_micb_ena", false);
            __InitMsgs(value_group, (int)ValueId.__OUTPUT_CONTROL_OUT4_VROI, "value__output_control_out4_vroi", false);
            __InitMsgs(value_group, (int)ValueId.__JACK_DETECT_JDL_ENA, "value__jack_detect_jdl_ena", false);
            __InitMsgs(value_group, (int)ValueId.__ANTI_POP_ANTI_POP, "value__anti_pop_anti_pop", false);
            __InitMsgs(value_group, (int)ValueId.__LEFT_INPUT_INL_ENA, "value__left_input_inl_ena", false);
            __InitMsgs(value_group, (int)ValueId.__RIGHT_INPUT_INR_ENA, "value__right_input_inr_ena", false);
            __InitMsgs(value_group, (int)ValueId.__LEFT_MIXER_MIXOUTL_ENA, "value__left_mixer_mixoutl_ena", false);
            __InitMsgs(value_group, (int)ValueId.__RIGHT_MIXER_MIXOUTR_ENA, "value__right_mixer_mixoutr_ena", false);
            __InitMsgs(value_group, (int)ValueId.__OUT3_MIXER_OUT3_ENA, "value__out3_mixer_out3_ena", false);
            __InitMsgs(value_group, (int)ValueId.__OUT4_MIXER_OUT4_ENA, "value__out4_mixer_out4_ena", false);
            __InitMsgs(value_group, (int)ValueId.__OUTPUT_LEFT_IN3L_MIXOUTL_VOL, "value__output_left_in3l_mixoutl_vol", false);
            __InitMsgs(value_group, (int)ValueId.__OUTPUT_RIGHT_IN3R_MIXOUTR_VOL, "value__output_right_in3r_mixoutr_vol", false);
            __InitMsgs(value_group, (int)ValueId.__MIXER_VOLUME_L_IN3L_MIXINL_VOL, "value__mixer_volume_l_in3l_mixinl_vol", false);
            __InitMsgs(value_group, (int)ValueId.__MIXER_VOLUME_R_IN3R_MIXINR_VOL, "value__mixer_volume_r_in3r_mixinr_vol", false);
            __InitMsgs(value_group, (int)ValueId.__OUT1L_VOLUME_OUT1L_ENA, "value__out1l_volume_out1l_ena", false);
            __InitMsgs(value_group, (int)ValueId.__OUT1R_VOLUME_OUT1R_ENA, "value__out1r_volume_out1r_ena", false);
            __InitMsgs(value_group, (int)ValueId.__OUT2L_VOLUME_OUT2L_ENA, "value__out2l_volume_out2l_ena", false);
            __InitMsgs(value_group, (int)ValueId.__OUT2R_VOLUME_OUT2R_ENA, "value__out2r_volume_out2r_ena", false);
            __InitMsgs(value_group, (int)ValueId.__BEEP_VOLUME_IN3R_TO_OUT2R, "value__beep_volume_in3r_to_out2r", false);
            __InitMsgs(value_group, (int)ValueId.__AI_FORMATING_AIF_BCLK_INV, "value__ai_formating_aif_bclk_inv", false);
            __InitMsgs(value_group, (int)ValueId.__ADC_DAC_COMP_DAC_COMP, "value__adc_dac_comp_dac_comp", false);
            __InitMsgs(value_group, (int)ValueId.__AI_ADC_CONTROL_AIFADC_PD, "value__ai_adc_control_aifadc_pd", false);
            __InitMsgs(value_group, (int)ValueId.__AI_DAC_CONTROL_BCLK_MSTR, "value__ai_dac_control_bclk_mstr", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_DEBOUNCE_GPIO12_DB, "value__gpio_debounce_gpio12_db", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_PULL_UP_GP12_PU, "value__gpio_pull_up_gp12_pu", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_PULL_DOWN_GP12_PD, "value__gpio_pull_down_gp12_pd", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_CONTROL_GP_DBTIME, "value__gpio_control_gp_dbtime", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_CONFIGURATION_GP12_DIR, "value__gpio_configuration_gp12_dir", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_POLARITY_GP12_CFG, "value__gpio_polarity_gp12_cfg", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_SELECT1_GP3_FN, "value__gpio_select1_gp3_fn", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_SELECT2_GP7_FN, "value__gpio_select2_gp7_fn", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_SELECT3_GP11_FN, "value__gpio_select3_gp11_fn", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_SELECT4_GP12_FN, "value__gpio_select4_gp12_fn", false);
            __InitMsgs(value_group, (int)ValueId.__DIGITISER_CONTROL1_AUXADC_ENA, "value__digitiser_control1_auxadc_ena", false);
            __InitMsgs(value_group, (int)ValueId.__DIGITISER_CONTROL2_AUXADC_MASKMODE, "value__digitiser_control2_auxadc_maskmode", false);
            __InitMsgs(value_group, (int)ValueId.__AUX1_READBACK_AUXADC_SCALE1, "value__aux1_readback_auxadc_scale1", false);
            __InitMsgs(value_group, (int)ValueId.__AUX2_READBACK_AUXADC_SCALE2, "value__aux2_readback_auxadc_scale2", false);
            __InitMsgs(value_group, (int)ValueId.__AUX3_READBACK_AUXADC_SCALE3, "value__aux3_readback_auxadc_scale3", false);
            __InitMsgs(value_group, (int)ValueId.__AUX4_READBACK_AUXADC_SCALE4, "value__aux4_readback_auxadc_scale4", false);
            __InitMsgs(value_group, (int)ValueId.__USB_READBACK_AUXADC_DATA_USB, "value__usb_readback_auxadc_data_usb", false);
            __InitMsgs(value_group, (int)ValueId.__LINE_READBACK_AUXADC_DATA_LINE, "value__line_readback_auxadc_data_line", false);
            __InitMsgs(value_group, (int)ValueId.__BATT_READBACK_AUXADC_DATA_BATT, "value__batt_readback_auxadc_data_batt", false);
            __InitMsgs(value_group, (int)ValueId.__CHIP_TEMP_READBACK_AUXADC_DATA_CHIPTEMP, "value__chip_temp_readback_auxadc_data_chiptemp", false);
            __InitMsgs(value_group, (int)ValueId.__GENERIC_COMPARATOR_DCMP4_ENA, "value__generic_comparator_dcmp4_ena", false);
            __InitMsgs(value_group, (int)ValueId.__GENERIC_COMPARATOR1_DCMP1_SRCSEL, "value__generic_comparator1_dcmp1_srcsel", false);
            __InitMsgs(value_group, (int)ValueId.__GENERIC_COMPARATOR2_DCMP2_SRCSEL, "value__generic_comparator2_dcmp2_srcsel", false);
            __InitMsgs(value_group, (int)ValueId.__GENERIC_COMPARATOR3_DCMP3_SRCSEL, "value__generic_comparator3_dcmp3_srcsel", false);
            __InitMsgs(value_group, (int)ValueId.__GENERIC_COMPARATOR4_DCMP4_SRCSEL, "value__generic_comparator4_dcmp4_srcsel", false);
            __InitMsgs(value_group, (int)ValueId.__BATTERY_CHARGER1_CHG_ENA, "value__battery_charger1_chg_ena", false);
            __InitMsgs(value_group, (int)ValueId.__BATTERY_CHARGER2_CHG_ACTIVE, "value__battery_charger2_chg_active", false);
            __InitMsgs(value_group, (int)ValueId.__BATTERY_CHARGER3_CHG_FRC, "value__battery_charger3_chg_frc", false);
            __InitMsgs(value_group, (int)ValueId.__CURRENT_SINKA_CS1_ENA, "value__current_sinka_cs1_ena", false);
            __InitMsgs(value_group, (int)ValueId.__CSA_FLASH_CS1_FLASH_MODE, "value__csa_flash_cs1_flash_mode", false);
            __InitMsgs(value_group, (int)ValueId.__CURRENT_SINKB_CS2_ENA, "value__current_sinkb_cs2_ena", false);
            __InitMsgs(value_group, (int)ValueId.__CSB_FLASH_CS2_FLASH_MODE, "value__csb_flash_cs2_flash_mode", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC_LDO_LS_ENA, "value__dcdc_ldo_ls_ena", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC_ACTIVE_DCDC_DISCLKS, "value__dcdc_active_dcdc_disclks", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC_SLEEP_DC6_SLEEP, "value__dcdc_sleep_dc6_sleep", false);
            __InitMsgs(value_group, (int)ValueId.__POWER_CHECK_PCCMP_ERRACT, "value__power_check_pccmp_erract", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC1_CONTROL_DC1_CAP, "value__dcdc1_control_dc1_cap", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC1_TIMEOUTS_DC1_ERRACT, "value__dcdc1_timeouts_dc1_erract", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC1_LOW_POWER_DC1_HIB_MODE, "value__dcdc1_low_power_dc1_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC2_CONTROL_DC2_MODE, "value__dcdc2_control_dc2_mode", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC2_TIMEOUTS_DC2_ERRACT, "value__dcdc2_timeouts_dc2_erract", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC3_CONTROL_DC3_DISOVP, "value__dcdc3_control_dc3_disovp", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC3_TIMEOUTS_DC3_ERRACT, "value__dcdc3_timeouts_dc3_erract", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC3_LOW_POWER_DC3_HIB_MODE, "value__dcdc3_low_power_dc3_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC4_CONTROL_DC4_DISOVP, "value__dcdc4_control_dc4_disovp", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC4_TIMEOUTS_DC4_ERRACT, "value__dcdc4_timeouts_dc4_erract", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC4_LOW_POWER_DC4_HIB_MODE, "value__dcdc4_low_power_dc4_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC5_CONTROL_DC5_MODE, "value__dcdc5_control_dc5_mode", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC5_TIMEOUTS_DC5_ERRACT, "value__dcdc5_timeouts_dc5_erract", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC6_CONTROL_DC6_CAP, "value__dcdc6_control_dc6_cap", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC6_TIMEOUTS_DC6_ERRACT, "value__dcdc6_timeouts_dc6_erract", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC6_LOW_POWER_DC6_HIB_MODE, "value__dcdc6_low_power_dc6_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__LIMIT_SWITCH_LS_ERRACT, "value__limit_switch_ls_erract", false);
            __InitMsgs(value_group, (int)ValueId.__LDO1_CONTROL_LDO1_SWI, "value__ldo1_control_ldo1_swi", false);
            __InitMsgs(value_group, (int)ValueId.__LDO1_TIMEOUTS_LDO1_ERRACT, "value__ldo1_timeouts_ldo1_erract", false);
            __InitMsgs(value_group, (int)ValueId.__LDO1_LOW_POWER_LDO1_HIB_MODE, "value__ldo1_low_power_ldo1_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__LDO2_CONTROL_LDO2_SWI, "value__ldo2_control_ldo2_swi", false);
            __InitMsgs(value_group, (int)ValueId.__LDO2_TIMEOUTS_LDO2_ERRACT, "value__ldo2_timeouts_ldo2_erract", false);
            __InitMsgs(value_group, (int)ValueId.__LDO2_LOW_POWER_LDO2_HIB_MODE, "value__ldo2_low_power_ldo2_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__LDO3_CONTROL_LDO3_SWI, "value__ldo3_control_ldo3_swi", false);
            __InitMsgs(value_group, (int)ValueId.__LDO3_TIMEOUTS_LDO3_ERRACT, "value__ldo3_timeouts_ldo3_erract", false);
            __InitMsgs(value_group, (int)ValueId.__LDO3_LOW_POWER_LDO3_HIB_MODE, "value__ldo3_low_power_ldo3_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__LDO4_CONTROL_LDO4_SWI, "value__ldo4_control_ldo4_swi", false);
            __InitMsgs(value_group, (int)ValueId.__LDO4_TIMEOUTS_LDO4_ERRACT, "value__ldo4_timeouts_ldo4_erract", false);
            __InitMsgs(value_group, (int)ValueId.__LDO4_LOW_POWER_LDO4_HIB_MODE, "value__ldo4_low_power_ldo4_hib_mode", false);
            __InitMsgs(value_group, (int)ValueId.__VCC_FAULT_LS_FAULT, "value__vcc_fault_ls_fault", false);
            __InitMsgs(value_group, (int)ValueId.__MAIN_BANDGAP_MBG_LOAD_FUSES, "value__main_bandgap_mbg_load_fuses", false);
            __InitMsgs(value_group, (int)ValueId.__OSC_CONTROL_OSC_LOAD_FUSES, "value__osc_control_osc_load_fuses", false);
            __InitMsgs(value_group, (int)ValueId.__RTC_TICK_CONTROL_RTC_TICK_ENA, "value__rtc_tick_control_rtc_tick_ena", false);
            __InitMsgs(value_group, (int)ValueId.__SECURITY1_SECURITY, "value__security1_security", false);
            __InitMsgs(value_group, (int)ValueId.__SIGNAL_OVERRIDES_WALL_FB_GT_BATT_OVRDE, "value__signal_overrides_wall_fb_gt_batt_ovrde", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC_STATUS_LS_STS, "value__dcdc_status_ls_sts", false);
            __InitMsgs(value_group, (int)ValueId.__CHARGER_OVERRIDES_CHG_BATT_HOT_OVRDE, "value__charger_overrides_chg_batt_hot_ovrde", false);
            __InitMsgs(value_group, (int)ValueId.__MISC_OVERRIDES_CS2_NOT_REG_OVRDE, "value__misc_overrides_cs2_not_reg_ovrde", false);
            __InitMsgs(value_group, (int)ValueId.__SUPPLY_OVERRIDES1_OVRV_DC6_OVRDE, "value__supply_overrides1_ovrv_dc6_ovrde", false);
            __InitMsgs(value_group, (int)ValueId.__SUPPLY_OVERRIDES2_OVCR_LS_OVRDE, "value__supply_overrides2_ovcr_ls_ovrde", false);
            __InitMsgs(value_group, (int)ValueId.__GPIO_STATUS_GP12_LVL, "value__gpio_status_gp12_lvl", false);
            __InitMsgs(value_group, (int)ValueId.__COMPARATOR_OVERRIDES_USB_FB_OVRDE, "value__comparator_overrides_usb_fb_ovrde", false);
            __InitMsgs(value_group, (int)ValueId.__STATE_MACHINE_USB_SM, "value__state_machine_usb_sm", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC1_TEST_DC1_FORCE_PWM, "value__dcdc1_test_dc1_force_pwm", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC3_TEST_DC3_FORCE_PWM, "value__dcdc3_test_dc3_force_pwm", false);
            __InitMsgs(value_group, (int)ValueId.__DCDC4_TEST_DC4_FORCE_PWM, "value__dcdc4_test_dc4_force_pwm", false);
            // This is the last registration. The default reset below must come after all of them,
            // because it walks every transmit slot.
            __InitMsgs(value_group, (int)ValueId.__DCDC6_TEST_DC6_FORCE_PWM, "value__dcdc6_test_dc6_force_pwm", false);
            // Calls SetDefaultData on every element, so each slot must hold a message by this
            // point. Nothing here copies device reads into the transmit copies, so these defaults
            // are what the other fields of a slot carry when a single field is first set and sent.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }
        /// <summary>
        /// Routes a changed transmit message. With AutoFlush on it goes to the master at once;
        /// otherwise its slot is only marked, and the message waits for Flush.
        /// </summary>
        void __TransferDataTx(int idx)
        {
            // The flag is checked on every write, so a change to AutoFlush takes effect from the
            // next setter call onward.
            if (m_tx_auto_flush)
            {
                // Sends the whole transmit message for the slot, not just the field that changed.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Setting an already-true flag changes nothing. Several writes to the same slot
                // before Flush therefore collapse into one transfer carrying the latest content of
                // all its fields.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Every read does a full receive transfer for the slot and then extracts the field by id,
        /// with no cache. Reading n fields of one slot costs n transfers, and the same field read
        /// twice may differ. The method never checks m_tx_flush_needed, so with AutoFlush off a
        /// pending write to the same slot is not sent first.
        /// </summary>
        UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id must name a field of the message in this slot, because the lookup happens
            // only inside m_msgs_rx[idx].
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// The field is stored in the transmit message before routing, so even when the transfer is
        /// deferred, a later Flush sends this value together with the rest of the slot.
        /// </summary>
        void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// The form the properties call with a UInt64; a field holds at most 32 bits.
        /// </summary>
        void __SetValueUInt(int idx, string id, UInt64 value)
        {
            // A byte, UInt16 or UInt32 argument binds to the UInt32 overload, because uint
            // converts implicitly to ulong but not back; this overload is reached by an argument
            // typed UInt64. Under C#'s default unchecked context the cast keeps the low 32 bits,
            // so 0x100000005 becomes 5.
            __SetValueUInt(idx, id, (UInt32)value);
        }
        /// <summary>
        /// Signed counterpart of __GetValueUInt. It does the same per-call receive transfer, then
        /// get_DataAsInt extracts the field.
        /// </summary>
        Int32 __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        /// <summary>
        /// Signed counterpart of __SetValueUInt, with the same immediate-or-deferred routing
        /// through __TransferDataTx.
        /// </summary>
        void __SetValueInt(int idx, string id, Int32 value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends pending slots in ascending slot order, not in the order the writes happened. For
        /// example, sets to slot 43 and then slot 36 with AutoFlush off go out as 36 and then 43.
        /// Each pending slot costs one transfer however many of its fields changed.
        /// </summary>
        public void Flush()
        {
            // Walks all slots of the flag array even when only a few are pending.
            for (int i=0; i<m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns. If the transfer throws,
                    // that slot and every higher slot stay marked, and a later Flush sends them
                    // again.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Chooses between immediate and batched writes for every setter that goes through
        /// __TransferDataTx.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The field is assigned before Flush runs, so turning AutoFlush on sends
                // everything queued while it was off. Turning it off sends nothing and only
                // affects later writes.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
        /// <summary>
        /// One-bit polarity code for the left ADC data, read and written by ADCControlADCLDATINV on
        /// slot 50. Both codes are named. The byte underlying type matches the byte casts in the
        /// accessors, so member values pass to set_DataAsUInt unchanged.
        /// </summary>
        public enum TypeAdcControlAdcl : byte
        {
            ADCLeftChannelPolarityNormal = 0x00, // ADC_CONTROL.ADCL=0
            ADCLeftChannelPolarityInverted = 0x01, // ADC_CONTROL.ADCL=1
        }
        /// <summary>
        /// Right-channel counterpart used by ADCControlADCRDATINV on slot 50, with the same code
        /// order as the left one: 0 normal, 1 inverted.
        /// </summary>
        public enum TypeAdcControlAdcr : byte
        {
            ADCRightChannelPolarityNormal = 0x00, // ADC_CONTROL.ADCR=0
            ADCRightChannelPolarityInverted = 0x01, // ADC_CONTROL.ADCR=1
        }
        /// <summary>
        /// Two-bit code read and written through ADCControlADCHPFCUT. All four codes from 0 to 3
        /// are named, so every value the field can hold maps to a member.
        /// </summary>
        public enum TypeAdcControlHpfCut : byte
        {
            HighpassFilterCutOffFrequency211FirstOrder37Hz441KHz = 0x00, // ADC_CONTROL.HPF_CUT=00
            HighpassFilterCutOffFrequency252ndOrder250Hz8KHz = 0x01, // ADC_CONTROL.HPF_CUT=01
            HighpassFilterCutOffFrequency242ndOrder250Hz16KHz = 0x02, // ADC_CONTROL.HPF_CUT=10
            HighpassFilterCutOffFrequency232ndOrder250Hz32KHz = 0x03, // ADC_CONTROL.HPF_CUT=11
        }
        /// <summary>
        /// One-bit enable behind ADCControlADCHPFENA. It shares slot 50 with the cut-off and both
        /// polarity fields, so toggling it resends their transmit values.
        /// </summary>
        public enum TypeAdcControlHpfEna : byte
        {
            HighPassFilterDisabled = 0x00, // ADC_CONTROL.HPF_ENA=0
            HighPassFilterEnabled = 0x01, // ADC_CONTROL.HPF_ENA=1
        }
        /// <summary>
        /// One-bit companding enable for the ADC side. Both codes are named, with 0 as disable.
        /// </summary>
        public enum TypeAdcDacCompAdccomp : byte
        {
            ADCCompandingDisable = 0x00, // ADC_DAC_COMP.ADCCOMP=0
            ADCCompandingEnable = 0x01, // ADC_DAC_COMP.ADCCOMP=1
        }
        /// <summary>
        /// One-bit mode select for ADC companding. The DAC mode type below uses the same code
        /// order.
        /// </summary>
        public enum TypeAdcDacCompAdcmode : byte
        {
            ADCCompandingModeULaw = 0x00, // ADC_DAC_COMP.ADCMODE=0
            ADCCompandingModeALaw = 0x01, // ADC_DAC_COMP.ADCMODE=1
        }
        /// <summary>
        /// DAC counterpart of TypeAdcDacCompAdccomp, with the same code order: 0 disables and 1
        /// enables.
        /// </summary>
        public enum TypeAdcDacCompDaccomp : byte
        {
            DACCompandingDisable = 0x00, // ADC_DAC_COMP.DACCOMP=0
            DACCompandingEnable = 0x01, // ADC_DAC_COMP.DACCOMP=1
        }
        /// <summary>
        /// Same code layout as TypeAdcDacCompAdcmode, applied to the DAC side.
        /// </summary>
        public enum TypeAdcDacCompDacmode : byte
        {
            DACCompandingModeULaw = 0x00, // ADC_DAC_COMP.DACMODE=0
            DACCompandingModeÁLaw = 0x01, // ADC_DAC_COMP.DACMODE=1
        }
        /// <summary>
        /// One-bit loop select. Code 0 is the plain path and code 1 the loopback member.
        /// </summary>
        public enum TypeAdcDacCompLoop : byte
        {
            NoLoopback = 0x00, // ADC_DAC_COMP.LOOP=0
            LoopbackEnabledADCOutputFedIntoDACInput = 0x01, // ADC_DAC_COMP.LOOP=1
        }
        /// <summary>
        /// Three-bit code with 0 to 6 named and the 111 pattern left without a member.
        /// ADCDividerADCCLKDIV can therefore return an unnamed value, and it writes
        /// (TypeAdcDividerDiv)7 unchanged if given one.
        /// </summary>
        public enum TypeAdcDividerDiv : byte
        {
            ADCSampleRateDividerSYSCLK10 = 0x00, // ADC_DIVIDER.DIV=000
            ADCSampleRateDividerSYSCLK15 = 0x01, // ADC_DIVIDER.DIV=001
            ADCSampleRateDividerSYSCLK20 = 0x02, // ADC_DIVIDER.DIV=010
            ADCSampleRateDividerSYSCLK30 = 0x03, // ADC_DIVIDER.DIV=011
            ADCSampleRateDividerSYSCLK40 = 0x04, // ADC_DIVIDER.DIV=100
            ADCSampleRateDividerSYSCLK55 = 0x05, // ADC_DIVIDER.DIV=101
            /// <summary>
            /// Highest named code: 6, bit pattern 110.
            /// </summary>
            ADCSampleRateDividerSYSCLK60 = 0x06, // ADC_DIVIDER.DIV=110
        }
        /// <summary>
        /// One-bit polarity select for the ADC clock. Both codes are named, 0 normal and 1
        /// inverted.
        /// </summary>
        public enum TypeAdcDividerPol : byte
        {
            ADCClockPolarityNormal = 0x00, // ADC_DIVIDER.POL=0
            ADCClockPolarityInverted = 0x01, // ADC_DIVIDER.POL=1
        }
        /// <summary>
        /// Enable used by ADCLRRateADCLRCENA on slot 54, which it shares with the raw double rate
        /// field.
        /// </summary>
        public enum TypeAdcLrRateEna : byte
        {
            ADCLRCGenerationDisabled = 0x00, // ADC_LR_RATE.ADCLRC_ENA=0
            ADCLRCGenerationEnabled = 0x01, // ADC_LR_RATE.ADCLRC_ENA=1
        }
        /// <summary>
        /// Enable used by ADCVolumeLADCLENA on slot 51, alongside the left update and volume
        /// fields.
        /// </summary>
        public enum TypeAdcVolumeLEna : byte
        {
            LeftADCDisabled = 0x00, // ADC_VOLUME_L.ADCL_ENA=0
            LeftADCEnabled = 0x01, // ADC_VOLUME_L.ADCL_ENA=1
        }
        /// <summary>
        /// Eight-bit volume code set used by both ADCVolumeLADCLVOL and ADCVolumeRADCRVOL. Apart
        /// from DigitalMute at 0x00, the digits in each name equal 375 times the distance of the
        /// code from 0xC0. For example, 0xB0 is 16 below 0xC0, giving 375 * 16 = 6000 and the name
        /// Value_6000DB.
        /// </summary>
        public enum TypeAdcVolumeLVol : byte
        {
            /// <summary>
            /// The lowest code is the only member whose name carries no digits.
            /// </summary>
            DigitalMute = 0x00, // ADC_VOLUME_L.ADCL_VOL=00000000
            /// <summary>
            /// 0x01 is 191 below 0xC0 (192), and 375 * 191 = 71625, the largest digits in the set.
            /// </summary>
            Value_71625DB = 0x01, // ADC_VOLUME_L.ADCL_VOL=00000001
            Value_71250DB = 0x02, // ADC_VOLUME_L.ADCL_VOL=00000010
            Value_70875DB = 0x03, // ADC_VOLUME_L.ADCL_VOL=00000011
            Value_70500DB = 0x04, // ADC_VOLUME_L.ADCL_VOL=00000100
            Value_70125DB = 0x05, // ADC_VOLUME_L.ADCL_VOL=00000101
            Value_69750DB = 0x06, // ADC_VOLUME_L.ADCL_VOL=00000110
            Value_69375DB = 0x07, // ADC_VOLUME_L.ADCL_VOL=00000111
            Value_69000DB = 0x08, // ADC_VOLUME_L.ADCL_VOL=00001000
            Value_68625DB = 0x09, // ADC_VOLUME_L.ADCL_VOL=00001001
            Value_68250DB = 0x0A, // ADC_VOLUME_L.ADCL_VOL=00001010
            Value_67875DB = 0x0B, // ADC_VOLUME_L.ADCL_VOL=00001011
            Value_67500DB = 0x0C, // ADC_VOLUME_L.ADCL_VOL=00001100
            Value_67125DB = 0x0D, // ADC_VOLUME_L.ADCL_VOL=00001101
            Value_66750DB = 0x0E, // ADC_VOLUME_L.ADCL_VOL=00001110
            Value_66375DB = 0x0F, // ADC_VOLUME_L.ADCL_VOL=00001111
            Value_66000DB = 0x10, // ADC_VOLUME_L.ADCL_VOL=00010000
            Value_65625DB = 0x11, // ADC_VOLUME_L.ADCL_VOL=00010001
            Value_65250DB = 0x12, // ADC_VOLUME_L.ADCL_VOL=00010010
            Value_64875DB = 0x13, // ADC_VOLUME_L.ADCL_VOL=00010011
            Value_64500DB = 0x14, // ADC_VOLUME_L.ADCL_VOL=00010100
            Value_64125DB = 0x15, // ADC_VOLUME_L.ADCL_VOL=00010101
            Value_63750DB = 0x16, // ADC_VOLUME_L.ADCL_VOL=00010110
            Value_63375DB = 0x17, // ADC_VOLUME_L.ADCL_VOL=00010111
            Value_63000DB = 0x18, // ADC_VOLUME_L.ADCL_VOL=00011000
            Value_62625DB = 0x19, // ADC_VOLUME_L.ADCL_VOL=00011001
            Value_62250DB = 0x1A, // ADC_VOLUME_L.ADCL_VOL=00011010
            Value_61875DB = 0x1B, // ADC_VOLUME_L.ADCL_VOL=00011011
            Value_61500DB = 0x1C, // ADC_VOLUME_L.ADCL_VOL=00011100
            Value_61125DB = 0x1D, // ADC_VOLUME_L.ADCL_VOL=00011101
            Value_60750DB = 0x1E, // ADC_VOLUME_L.ADCL_VOL=00011110
            Value_60375DB = 0x1F, // ADC_VOLUME_L.ADCL_VOL=00011111
            Value_60000DB = 0x20, // ADC_VOLUME_L.ADCL_VOL=00100000
            Value_59625DB = 0x21, // ADC_VOLUME_L.ADCL_VOL=00100001
            Value_59250DB = 0x22, // ADC_VOLUME_L.ADCL_VOL=00100010
            Value_58875DB = 0x23, // ADC_VOLUME_L.ADCL_VOL=00100011
            Value_58500DB = 0x24, // ADC_VOLUME_L.ADCL_VOL=00100100
            Value_58125DB = 0x25, // ADC_VOLUME_L.ADCL_VOL=00100101
            Value_57750DB = 0x26, // ADC_VOLUME_L.ADCL_VOL=00100110
            Value_57375DB = 0x27, // ADC_VOLUME_L.ADCL_VOL=00100111
            Value_57000DB = 0x28, // ADC_VOLUME_L.ADCL_VOL=00101000
            Value_56625DB = 0x29, // ADC_VOLUME_L.ADCL_VOL=00101001
            Value_56250DB = 0x2A, // ADC_VOLUME_L.ADCL_VOL=00101010
            Value_55875DB = 0x2B, // ADC_VOLUME_L.ADCL_VOL=00101011
            Value_55500DB = 0x2C, // ADC_VOLUME_L.ADCL_VOL=00101100
            Value_55125DB = 0x2D, // ADC_VOLUME_L.ADCL_VOL=00101101
            Value_54750DB = 0x2E, // ADC_VOLUME_L.ADCL_VOL=00101110
            Value_54375DB = 0x2F, // ADC_VOLUME_L.ADCL_VOL=00101111
            Value_54000DB = 0x30, // ADC_VOLUME_L.ADCL_VOL=00110000
            Value_53625DB = 0x31, // ADC_VOLUME_L.ADCL_VOL=00110001
            Value_53250DB = 0x32, // ADC_VOLUME_L.ADCL_VOL=00110010
            Value_52875DB = 0x33, // ADC_VOLUME_L.ADCL_VOL=00110011
            Value_52500DB = 0x34, // ADC_VOLUME_L.ADCL_VOL=00110100
            Value_52125DB = 0x35, // ADC_VOLUME_L.ADCL_VOL=00110101
            Value_51750DB = 0x36, // ADC_VOLUME_L.ADCL_VOL=00110110
            Value_51375DB = 0x37, // ADC_VOLUME_L.ADCL_VOL=00110111
            Value_51000DB = 0x38, // ADC_VOLUME_L.ADCL_VOL=00111000
            Value_50625DB = 0x39, // ADC_VOLUME_L.ADCL_VOL=00111001
            Value_50250DB = 0x3A, // ADC_VOLUME_L.ADCL_VOL=00111010
            Value_49875DB = 0x3B, // ADC_VOLUME_L.ADCL_VOL=00111011
            Value_49500DB = 0x3C, // ADC_VOLUME_L.ADCL_VOL=00111100
            Value_49125DB = 0x3D, // ADC_VOLUME_L.ADCL_VOL=00111101
            Value_48750DB = 0x3E, // ADC_VOLUME_L.ADCL_VOL=00111110
            Value_48375DB = 0x3F, // ADC_VOLUME_L.ADCL_VOL=00111111
            Value_48000DB = 0x40, // ADC_VOLUME_L.ADCL_VOL=01000000
            Value_47625DB = 0x41, // ADC_VOLUME_L.ADCL_VOL=01000001
            Value_47250DB = 0x42, // ADC_VOLUME_L.ADCL_VOL=01000010
            Value_46875DB = 0x43, // ADC_VOLUME_L.ADCL_VOL=01000011
            Value_46500DB = 0x44, // ADC_VOLUME_L.ADCL_VOL=01000100
            Value_46125DB = 0x45, // ADC_VOLUME_L.ADCL_VOL=01000101
            Value_45750DB = 0x46, // ADC_VOLUME_L.ADCL_VOL=01000110
            Value_45375DB = 0x47, // ADC_VOLUME_L.ADCL_VOL=01000111
            Value_45000DB = 0x48, // ADC_VOLUME_L.ADCL_VOL=01001000
            Value_44625DB = 0x49, // ADC_VOLUME_L.ADCL_VOL=01001001
            Value_44250DB = 0x4A, // ADC_VOLUME_L.ADCL_VOL=01001010
            Value_43875DB = 0x4B, // ADC_VOLUME_L.ADCL_VOL=01001011
            Value_43500DB = 0x4C, // ADC_VOLUME_L.ADCL_VOL=01001100
            Value_43125DB = 0x4D, // ADC_VOLUME_L.ADCL_VOL=01001101
            Value_42750DB = 0x4E, // ADC_VOLUME_L.ADCL_VOL=01001110
            Value_42375DB = 0x4F, // ADC_VOLUME_L.ADCL_VOL=01001111
            Value_42000DB = 0x50, // ADC_VOLUME_L.ADCL_VOL=01010000
            Value_41625DB = 0x51, // ADC_VOLUME_L.ADCL_VOL=01010001
            Value_41250DB = 0x52, // ADC_VOLUME_L.ADCL_VOL=01010010
            Value_40875DB = 0x53, // ADC_VOLUME_L.ADCL_VOL=01010011
            Value_40500DB = 0x54, // ADC_VOLUME_L.ADCL_VOL=01010100
            Value_40125DB = 0x55, // ADC_VOLUME_L.ADCL_VOL=01010101
            Value_39750DB = 0x56, // ADC_VOLUME_L.ADCL_VOL=01010110
            Value_39375DB = 0x57, // ADC_VOLUME_L.ADCL_VOL=01010111
            Value_39000DB = 0x58, // ADC_VOLUME_L.ADCL_VOL=01011000
            Value_38625DB = 0x59, // ADC_VOLUME_L.ADCL_VOL=01011001
            Value_38250DB = 0x5A, // ADC_VOLUME_L.ADCL_VOL=01011010
            Value_37875DB = 0x5B, // ADC_VOLUME_L.ADCL_VOL=01011011
            Value_37500DB = 0x5C, // ADC_VOLUME_L.ADCL_VOL=01011100
            Value_37125DB = 0x5D, // ADC_VOLUME_L.ADCL_VOL=01011101
            Value_36750DB = 0x5E, // ADC_VOLUME_L.ADCL_VOL=01011110
            Value_36375DB = 0x5F, // ADC_VOLUME_L.ADCL_VOL=01011111
            Value_36000DB = 0x60, // ADC_VOLUME_L.ADCL_VOL=01100000
            Value_35625DB = 0x61, // ADC_VOLUME_L.ADCL_VOL=01100001
            Value_35250DB = 0x62, // ADC_VOLUME_L.ADCL_VOL=01100010
            Value_34875DB = 0x63, // ADC_VOLUME_L.ADCL_VOL=01100011
            Value_34500DB = 0x64, // ADC_VOLUME_L.ADCL_VOL=01100100
            Value_34125DB = 0x65, // ADC_VOLUME_L.ADCL_VOL=01100101
            Value_33750DB = 0x66, // ADC_VOLUME_L.ADCL_VOL=01100110
            Value_33375DB = 0x67, // ADC_VOLUME_L.ADCL_VOL=01100111
            Value_33000DB = 0x68, // ADC_VOLUME_L.ADCL_VOL=01101000
            Value_32625DB = 0x69, // ADC_VOLUME_L.ADCL_VOL=01101001
            Value_32250DB = 0x6A, // ADC_VOLUME_L.ADCL_VOL=01101010
            Value_31875DB = 0x6B, // ADC_VOLUME_L.ADCL_VOL=01101011
            Value_31500DB = 0x6C, // ADC_VOLUME_L.ADCL_VOL=01101100
            Value_31125DB = 0x6D, // ADC_VOLUME_L.ADCL_VOL=01101101
            Value_30750DB = 0x6E, // ADC_VOLUME_L.ADCL_VOL=01101110
            Value_30375DB = 0x6F, // ADC_VOLUME_L.ADCL_VOL=01101111
            Value_30000DB = 0x70, // ADC_VOLUME_L.ADCL_VOL=01110000
            Value_29625DB = 0x71, // ADC_VOLUME_L.ADCL_VOL=01110001
            Value_29250DB = 0x72, // ADC_VOLUME_L.ADCL_VOL=01110010
            Value_28875DB = 0x73, // ADC_VOLUME_L.ADCL_VOL=01110011
            Value_28500DB = 0x74, // ADC_VOLUME_L.ADCL_VOL=01110100
            Value_28125DB = 0x75, // ADC_VOLUME_L.ADCL_VOL=01110101
            Value_27750DB = 0x76, // ADC_VOLUME_L.ADCL_VOL=01110110
            Value_27375DB = 0x77, // ADC_VOLUME_L.ADCL_VOL=01110111
            Value_27000DB = 0x78, // ADC_VOLUME_L.ADCL_VOL=01111000
            Value_26625DB = 0x79, // ADC_VOLUME_L.ADCL_VOL=01111001
            Value_26250DB = 0x7A, // ADC_VOLUME_L.ADCL_VOL=01111010
            Value_25875DB = 0x7B, // ADC_VOLUME_L.ADCL_VOL=01111011
            Value_25500DB = 0x7C, // ADC_VOLUME_L.ADCL_VOL=01111100
            Value_25125DB = 0x7D, // ADC_VOLUME_L.ADCL_VOL=01111101
            Value_24750DB = 0x7E, // ADC_VOLUME_L.ADCL_VOL=01111110
            Value_24375DB = 0x7F, // ADC_VOLUME_L.ADCL_VOL=01111111
            Value_24000DB = 0x80, // ADC_VOLUME_L.ADCL_VOL=10000000
            Value_23625DB = 0x81, // ADC_VOLUME_L.ADCL_VOL=10000001
            Value_23250DB = 0x82, // ADC_VOLUME_L.ADCL_VOL=10000010
            Value_22875DB = 0x83, // ADC_VOLUME_L.ADCL_VOL=10000011
            Value_22500DB = 0x84, // ADC_VOLUME_L.ADCL_VOL=10000100
            Value_22125DB = 0x85, // ADC_VOLUME_L.ADCL_VOL=10000101
            Value_21750DB = 0x86, // ADC_VOLUME_L.ADCL_VOL=10000110
            Value_21375DB = 0x87, // ADC_VOLUME_L.ADCL_VOL=10000111
            Value_21000DB = 0x88, // ADC_VOLUME_L.ADCL_VOL=10001000
            Value_20625DB = 0x89, // ADC_VOLUME_L.ADCL_VOL=10001001
            Value_20250DB = 0x8A, // ADC_VOLUME_L.ADCL_VOL=10001010
            Value_19875DB = 0x8B, // ADC_VOLUME_L.ADCL_VOL=10001011
            Value_19500DB = 0x8C, // ADC_VOLUME_L.ADCL_VOL=10001100
            Value_19125DB = 0x8D, // ADC_VOLUME_L.ADCL_VOL=10001101
            Value_18750DB = 0x8E, // ADC_VOLUME_L.ADCL_VOL=10001110
            Value_18375DB = 0x8F, // ADC_VOLUME_L.ADCL_VOL=10001111
            Value_18000DB = 0x90, // ADC_VOLUME_L.ADCL_VOL=10010000
            Value_17625DB = 0x91, // ADC_VOLUME_L.ADCL_VOL=10010001
            Value_17250DB = 0x92, // ADC_VOLUME_L.ADCL_VOL=10010010
            Value_16875DB = 0x93, // ADC_VOLUME_L.ADCL_VOL=10010011
            Value_16500DB = 0x94, // ADC_VOLUME_L.ADCL_VOL=10010100
            Value_16125DB = 0x95, // ADC_VOLUME_L.ADCL_VOL=10010101
            Value_15750DB = 0x96, // ADC_VOLUME_L.ADCL_VOL=10010110
            Value_15375DB = 0x97, // ADC_VOLUME_L.ADCL_VOL=10010111
            Value_15000DB = 0x98, // ADC_VOLUME_L.ADCL_VOL=10011000
            Value_14625DB = 0x99, // ADC_VOLUME_L.ADCL_VOL=10011001
            Value_14250DB = 0x9A, // ADC_VOLUME_L.ADCL_VOL=10011010
            Value_13875DB = 0x9B, // ADC_VOLUME_L.ADCL_VOL=10011011
            Value_13500DB = 0x9C, // ADC_VOLUME_L.ADCL_VOL=10011100
            Value_13125DB = 0x9D, // ADC_VOLUME_L.ADCL_VOL=10011101
            Value_12750DB = 0x9E, // ADC_VOLUME_L.ADCL_VOL=10011110
            Value_12375DB = 0x9F, // ADC_VOLUME_L.ADCL_VOL=10011111
            Value_12000DB = 0xA0, // ADC_VOLUME_L.ADCL_VOL=10100000
            Value_11625DB = 0xA1, // ADC_VOLUME_L.ADCL_VOL=10100001
            Value_11250DB = 0xA2, // ADC_VOLUME_L.ADCL_VOL=10100010
            Value_10875DB = 0xA3, // ADC_VOLUME_L.ADCL_VOL=10100011
            Value_10500DB = 0xA4, // ADC_VOLUME_L.ADCL_VOL=10100100
            Value_10125DB = 0xA5, // ADC_VOLUME_L.ADCL_VOL=10100101
            Value_9750DB = 0xA6, // ADC_VOLUME_L.ADCL_VOL=10100110
            Value_9375DB = 0xA7, // ADC_VOLUME_L.ADCL_VOL=10100111
            Value_9000DB = 0xA8, // ADC_VOLUME_L.ADCL_VOL=10101000
            Value_8625DB = 0xA9, // ADC_VOLUME_L.ADCL_VOL=10101001
            Value_8250DB = 0xAA, // ADC_VOLUME_L.ADCL_VOL=10101010
            Value_7875DB = 0xAB, // ADC_VOLUME_L.ADCL_VOL=10101011
            Value_7500DB = 0xAC, // ADC_VOLUME_L.ADCL_VOL=10101100
            Value_7125DB = 0xAD, // ADC_VOLUME_L.ADCL_VOL=10101101
            Value_6750DB = 0xAE, // ADC_VOLUME_L.ADCL_VOL=10101110
            Value_6375DB = 0xAF, // ADC_VOLUME_L.ADCL_VOL=10101111
            Value_6000DB = 0xB0, // ADC_VOLUME_L.ADCL_VOL=10110000
            Value_5625DB = 0xB1, // ADC_VOLUME_L.ADCL_VOL=10110001
            Value_5250DB = 0xB2, // ADC_VOLUME_L.ADCL_VOL=10110010
            Value_4875DB = 0xB3, // ADC_VOLUME_L.ADCL_VOL=10110011
            Value_4500DB = 0xB4, // ADC_VOLUME_L.ADCL_VOL=10110100
            Value_4125DB = 0xB5, // ADC_VOLUME_L.ADCL_VOL=10110101
            Value_3750DB = 0xB6, // ADC_VOLUME_L.ADCL_VOL=10110110
            Value_3375DB = 0xB7, // ADC_VOLUME_L.ADCL_VOL=10110111
            Value_3000DB = 0xB8, // ADC_VOLUME_L.ADCL_VOL=10111000
            Value_2625DB = 0xB9, // ADC_VOLUME_L.ADCL_VOL=10111001
            Value_2250DB = 0xBA, // ADC_VOLUME_L.ADCL_VOL=10111010
            Value_1875DB = 0xBB, // ADC_VOLUME_L.ADCL_VOL=10111011
            Value_1500DB = 0xBC, // ADC_VOLUME_L.ADCL_VOL=10111100
            Value_1125DB = 0xBD, // ADC_VOLUME_L.ADCL_VOL=10111101
            Value_0750DB = 0xBE, // ADC_VOLUME_L.ADCL_VOL=10111110
            Value_0375DB = 0xBF, // ADC_VOLUME_L.ADCL_VOL=10111111
            /// <summary>
            /// At 0xC0 (192) the distance is zero, so the digits are 0000. The names of the codes
            /// above it reuse the same digits as those below, and the __1 suffix keeps them
            /// distinct as C# identifiers.
            /// </summary>
            Value_0000DB = 0xC0, // ADC_VOLUME_L.ADCL_VOL=11000000
            /// <summary>
            /// 0xC1 is one step above 0xC0, so the digits are 375 * 1 = 0375, matching 0xBF on the
            /// other side.
            /// </summary>
            Value_0375DB__1 = 0xC1, // ADC_VOLUME_L.ADCL_VOL=11000001
            Value_0750DB__1 = 0xC2, // ADC_VOLUME_L.ADCL_VOL=11000010
            Value_1125DB__1 = 0xC3, // ADC_VOLUME_L.ADCL_VOL=11000011
            Value_1500DB__1 = 0xC4, // ADC_VOLUME_L.ADCL_VOL=11000100
            Value_1875DB__1 = 0xC5, // ADC_VOLUME_L.ADCL_VOL=11000101
            Value_2250DB__1 = 0xC6, // ADC_VOLUME_L.ADCL_VOL=11000110
            Value_2625DB__1 = 0xC7, // ADC_VOLUME_L.ADCL_VOL=11000111
            Value_3000DB__1 = 0xC8, // ADC_VOLUME_L.ADCL_VOL=11001000
            Value_3375DB__1 = 0xC9, // ADC_VOLUME_L.ADCL_VOL=11001001
            Value_3750DB__1 = 0xCA, // ADC_VOLUME_L.ADCL_VOL=11001010
            Value_4125DB__1 = 0xCB, // ADC_VOLUME_L.ADCL_VOL=11001011
            Value_4500DB__1 = 0xCC, // ADC_VOLUME_L.ADCL_VOL=11001100
            Value_4875DB__1 = 0xCD, // ADC_VOLUME_L.ADCL_VOL=11001101
            Value_5250DB__1 = 0xCE, // ADC_VOLUME_L.ADCL_VOL=11001110
            Value_5625DB__1 = 0xCF, // ADC_VOLUME_L.ADCL_VOL=11001111
            Value_6000DB__1 = 0xD0, // ADC_VOLUME_L.ADCL_VOL=11010000
            Value_6375DB__1 = 0xD1, // ADC_VOLUME_L.ADCL_VOL=11010001
            Value_6750DB__1 = 0xD2, // ADC_VOLUME_L.ADCL_VOL=11010010
            Value_7125DB__1 = 0xD3, // ADC_VOLUME_L.ADCL_VOL=11010011
            Value_7500DB__1 = 0xD4, // ADC_VOLUME_L.ADCL_VOL=11010100
            Value_7875DB__1 = 0xD5, // ADC_VOLUME_L.ADCL_VOL=11010101
            Value_8250DB__1 = 0xD6, // ADC_VOLUME_L.ADCL_VOL=11010110
            Value_8625DB__1 = 0xD7, // ADC_VOLUME_L.ADCL_VOL=11010111
            Value_9000DB__1 = 0xD8, // ADC_VOLUME_L.ADCL_VOL=11011000
            Value_9375DB__1 = 0xD9, // ADC_VOLUME_L.ADCL_VOL=11011001
            Value_9750DB__1 = 0xDA, // ADC_VOLUME_L.ADCL_VOL=11011010
            Value_10125DB__1 = 0xDB, // ADC_VOLUME_L.ADCL_VOL=11011011
            Value_10500DB__1 = 0xDC, // ADC_VOLUME_L.ADCL_VOL=11011100
            Value_10875DB__1 = 0xDD, // ADC_VOLUME_L.ADCL_VOL=11011101
            Value_11250DB__1 = 0xDE, // ADC_VOLUME_L.ADCL_VOL=11011110
            Value_11625DB__1 = 0xDF, // ADC_VOLUME_L.ADCL_VOL=11011111
            Value_12000DB__1 = 0xE0, // ADC_VOLUME_L.ADCL_VOL=11100000
            Value_12375DB__1 = 0xE1, // ADC_VOLUME_L.ADCL_VOL=11100001
            Value_12750DB__1 = 0xE2, // ADC_VOLUME_L.ADCL_VOL=11100010
            Value_13125DB__1 = 0xE3, // ADC_VOLUME_L.ADCL_VOL=11100011
            Value_13500DB__1 = 0xE4, // ADC_VOLUME_L.ADCL_VOL=11100100
            Value_13875DB__1 = 0xE5, // ADC_VOLUME_L.ADCL_VOL=11100101
            Value_14250DB__1 = 0xE6, // ADC_VOLUME_L.ADCL_VOL=11100110
            Value_14625DB__1 = 0xE7, // ADC_VOLUME_L.ADCL_VOL=11100111
            Value_15000DB__1 = 0xE8, // ADC_VOLUME_L.ADCL_VOL=11101000
            Value_15375DB__1 = 0xE9, // ADC_VOLUME_L.ADCL_VOL=11101001
            Value_15750DB__1 = 0xEA, // ADC_VOLUME_L.ADCL_VOL=11101010
            Value_16125DB__1 = 0xEB, // ADC_VOLUME_L.ADCL_VOL=11101011
            Value_16500DB__1 = 0xEC, // ADC_VOLUME_L.ADCL_VOL=11101100
            Value_16875DB__1 = 0xED, // ADC_VOLUME_L.ADCL_VOL=11101101
            Value_17250DB__1 = 0xEE, // ADC_VOLUME_L.ADCL_VOL=11101110
            /// <summary>
            /// 0xEF is the highest named code: 375 * (239 - 192) = 17625. Codes 0xF0 to 0xFF have
            /// no member and come back from the getters as unnamed values.
            /// </summary>
            Value_17625DB__1 = 0xEF, // ADC_VOLUME_L.ADCL_VOL=11101111
        }
        /// <summary>
        /// Update flag shared by both ADC channels: ADCVolumeLADCVU on slot 51 and ADCVolumeRADCVU
        /// on slot 52 both use it.
        /// </summary>
        public enum TypeAdcVolumeLVu : byte
        {
            ADCLeftRightVolumeNoUpdate = 0x00, // ADC_VOLUME_L.ADCL_VU=0
            ADCLeftRightVolumeUpdate = 0x01, // ADC_VOLUME_L.ADCL_VU=1
        }
        /// <summary>
        /// Enable behind ADCVolumeRADCRENA on slot 52. Unlike the update and volume fields, the
        /// right channel has its own enable type here.
        /// </summary>
        public enum TypeAdcVolumeREna : byte
        {
            RightADCDisabled = 0x00, // ADC_VOLUME_R.ADCR_ENA=0
            RightADCEnabled = 0x01, // ADC_VOLUME_R.ADCR_ENA=1
        }
        /// <summary>
        /// One-bit output channel select for the left ADC. Both codes are named, 0 for left and 1
        /// for right.
        /// </summary>
        public enum TypeAiAdcControlAdcl : byte
        {
            LeftADCOutputLeftChannel = 0x00, // AI_ADC_CONTROL.ADCL=0
            LeftADCOutputRightChannel = 0x01, // AI_ADC_CONTROL.ADCL=1
        }
        /// <summary>
        /// Right ADC output channel select, laid out like TypeAiAdcControlAdcl, so code 0 names the
        /// left channel in both.
        /// </summary>
        public enum TypeAiAdcControlAdcr : byte
        {
            RightADCOutputLeftChannel = 0x00, // AI_ADC_CONTROL.ADCR=0
            RightADCOutputRightChannel = 0x01, // AI_ADC_CONTROL.ADCR=1
        }
        /// <summary>
        /// One-bit data slot select for ADC output, with codes 0 and 1 naming slots 0 and 1.
        /// </summary>
        public enum TypeAiAdcControlChan : byte
        {
            ADCDATOutputDataSlot0 = 0x00, // AI_ADC_CONTROL.CHAN=0
            ADCDATOutputDataSlot1 = 0x01, // AI_ADC_CONTROL.CHAN=1
        }
        /// <summary>
        /// One-bit pull-down control for the ADC data pin. Code 0 is the disabled member.
        /// </summary>
        public enum TypeAiAdcControlPd : byte
        {
            PullDownOnADCDataPinDisabled = 0x00, // AI_ADC_CONTROL.PD=0
            PullDownOnADCDataPinEnabled = 0x01, // AI_ADC_CONTROL.PD=1
        }
        /// <summary>
        /// One-bit TDM select for ADC data. Code 0 is the normal-operation member.
        /// </summary>
        public enum TypeAiAdcControlTdm : byte
        {
            ADCDATNormalOperation = 0x00, // AI_ADC_CONTROL.TDM=0
            ADCDATTDMEnabled = 0x01, // AI_ADC_CONTROL.TDM=1
        }
        /// <summary>
        /// Two-bit boost select naming codes 0 to 2. Code 3 (pattern 11) has no member, so reading
        /// it would give an unnamed value.
        /// </summary>
        public enum TypeAiDacControlBoost : byte
        {
            DACBoost0DB = 0x00, // AI_DAC_CONTROL.BOOST=00
            DACBoost6DB = 0x01, // AI_DAC_CONTROL.BOOST=01
            DACBoost12DB = 0x02, // AI_DAC_CONTROL.BOOST=10
        }
        /// <summary>
        /// DAC data slot select, laid out like TypeAiAdcControlChan with codes 0 and 1.
        /// </summary>
        public enum TypeAiDacControlChan : byte
        {
            DACDATOutputDataSlot0 = 0x00, // AI_DAC_CONTROL.CHAN=0
            DACDATOutputDataSlot1 = 0x01, // AI_DAC_CONTROL.CHAN=1
        }
        /// <summary>
        /// Left DAC channel select, with the same code order as the ADC version: 0 left, 1 right.
        /// </summary>
        public enum TypeAiDacControlDacl : byte
        {
            LeftDACOutputLeftChannel = 0x00, // AI_DAC_CONTROL.DACL=0
            LeftDACOutputRightChannel = 0x01, // AI_DAC_CONTROL.DACL=1
        }
        /// <summary>
        /// Right DAC channel select, matching TypeAiDacControlDacl in code order.
        /// </summary>
        public enum TypeAiDacControlDacr : byte
        {
            RightDACOutputLeftChannel = 0x00, // AI_DAC_CONTROL.DACR=0
            RightDACOutputRightChannel = 0x01, // AI_DAC_CONTROL.DACR=1
        }
        /// <summary>
        /// One-bit bit-clock mode select, with 0 as slave and 1 as master.
        /// </summary>
        public enum TypeAiDacControlMstr : byte
        {
            BCLKSlaveMode = 0x00, // AI_DAC_CONTROL.MSTR=0
            BCLKMasterMode = 0x01, // AI_DAC_CONTROL.MSTR=1
        }
        /// <summary>
        /// One-bit pull-down control for the DAC data pin, matching the ADC pin type in code order.
        /// </summary>
        public enum TypeAiDacControlPd : byte
        {
            PullDownOnDACDataPinDisabled = 0x00, // AI_DAC_CONTROL.PD=0
            PullDownOnDACDataPinEnabled = 0x01, // AI_DAC_CONTROL.PD=1
        }
        /// <summary>
        /// One-bit TDM select for DAC data, matching TypeAiAdcControlTdm.
        /// </summary>
        public enum TypeAiDacControlTdm : byte
        {
            DACDATNormalOperation = 0x00, // AI_DAC_CONTROL.TDM=0
            DACDATTDMEnabled = 0x01, // AI_DAC_CONTROL.TDM=1
        }
        /// <summary>
        /// One-bit bit-clock polarity, 0 normal and 1 inverted.
        /// </summary>
        public enum TypeAiFormatingBclk : byte
        {
            BCLKClockPolarityNormal = 0x00, // AI_FORMATING.BCLK=0
            BCLKClockPolarityInverted = 0x01, // AI_FORMATING.BCLK=1
        }
        /// <summary>
        /// Two-bit format select. All four codes are named, so every field value maps to a member.
        /// </summary>
        public enum TypeAiFormatingFmt : byte
        {
            DataFormatRightJustified = 0x00, // AI_FORMATING.FMT=00
            DataFormatLeftJustified = 0x01, // AI_FORMATING.FMT=01
            DataFormatI2S = 0x02, // AI_FORMATING.FMT=10
            DataFormatDSPPCMMode = 0x03, // AI_FORMATING.FMT=11
        }
        /// <summary>
        /// One-bit LR clock polarity, with the same code order as the bit-clock polarity type.
        /// </summary>
        public enum TypeAiFormatingLrclk : byte
        {
            LRCLKClockPolarityNormal = 0x00, // AI_FORMATING.LRCLK=0
            LRCLKClockPolarityInverted = 0x01, // AI_FORMATING.LRCLK=1
        }
        /// <summary>
        /// Two-bit word-length select. All four codes are named, running from 16-bit at 0 to 32-bit
        /// at 3.
        /// </summary>
        public enum TypeAiFormatingWl : byte
        {
            DataWordLength16Bit = 0x00, // AI_FORMATING.WL=00
            DataWordLength20Bit = 0x01, // AI_FORMATING.WL=01
            DataWordLength24Bit = 0x02, // AI_FORMATING.WL=10
            DataWordLength32Bit = 0x03, // AI_FORMATING.WL=11
        }
        /// <summary>
        /// One-bit pin-state select. Its member comments give the AI_FORMATING register name, the
        /// same as the other formatting types.
        /// </summary>
        public enum TypeAiFormattingTri : byte
        {
            LRCLKBCLKAndADCDATNormalOperation = 0x00, // AI_FORMATING.TRI=0
            LRCLKBCLKAndADCDATPinsForcedToHiZ = 0x01, // AI_FORMATING.TRI=1
        }
        /// <summary>
        /// Two-bit discharge-rate select for OUT1. Code 0 turns the path off, and codes 1 to 3 run
        /// from fastest to slowest. The next three types repeat this layout for OUT2 to OUT4, so a
        /// code carries the same rank in each.
        /// </summary>
        public enum TypeAntiPopLn1 : byte
        {
            DischargeRateForOUT1PathOFF = 0x00, // ANTI_POP.LN1=00
            DischargeRateForOUT1Fastest = 0x01, // ANTI_POP.LN1=01
            DischargeRateForOUT1Medium = 0x02, // ANTI_POP.LN1=10
            DischargeRateForOUT1Slowest = 0x03, // ANTI_POP.LN1=11
        }
        /// <summary>
        /// OUT2 version of the discharge-rate layout, with codes 0 to 3 all named.
        /// </summary>
        public enum TypeAntiPopLn2 : byte
        {
            DischargeRateForOUT2PathOFF = 0x00, // ANTI_POP.LN2=00
            DischargeRateForOUT2Fastest = 0x01, // ANTI_POP.LN2=01
            DischargeRateForOUT2Medium = 0x02, // ANTI_POP.LN2=10
            DischargeRateForOUT2Slowest = 0x03, // ANTI_POP.LN2=11
        }
        /// <summary>
        /// OUT3 version of the same four-code layout.
        /// </summary>
        public enum TypeAntiPopLn3 : byte
        {
            DischargeRateForOUT3PathOFF = 0x00, // ANTI_POP.LN3=00
            DischargeRateForOUT3Fastest = 0x01, // ANTI_POP.LN3=01
            DischargeRateForOUT3Medium = 0x02, // ANTI_POP.LN3=10
            DischargeRateForOUT3Slowest = 0x03, // ANTI_POP.LN3=11
        }
        /// <summary>
        /// OUT4 version of the same four-code layout.
        /// </summary>
        public enum TypeAntiPopLn4 : byte
        {
            DischargeRateForOUT4PathOFF = 0x00, // ANTI_POP.LN4=00
            DischargeRateForOUT4Fastest = 0x01, // ANTI_POP.LN4=01
            DischargeRateForOUT4Medium = 0x02, // ANTI_POP.LN4=10
            DischargeRateForOUT4Slowest = 0x03, // ANTI_POP.LN4=11
        }
        /// <summary>
        /// Two-bit ramp select. Code 0 is the no-ramp member, and codes 1 to 3 run from fastest to
        /// slowest, the same order as the discharge-rate types.
        /// </summary>
        public enum TypeAntiPopPop : byte
        {
            NoSRamp = 0x00, // ANTI_POP.POP=00
            FastestSCurve = 0x01, // ANTI_POP.POP=01
            MediumSCurve = 0x02, // ANTI_POP.POP=10
            SlowestSCurve = 0x03, // ANTI_POP.POP=11
        }
        /// <summary>
        /// One-bit reference select for AUX1. Both codes are named, 0 and 1.
        /// </summary>
        public enum TypeAux1ReadbackRef : byte
        {
            AUX1MeasuredRelativlyToVRTC = 0x00, // AUX_1_READBACK.AUXADC_REF=0
            AUX1MeasuredRelativlyToVREF = 0x01, // AUX_1_READBACK.AUXADC_REF=1
        }
        /// <summary>
        /// Two-bit scale select for AUX1. Code 0 is off, and codes 1, 2 and 3 name divisors 1, 2
        /// and 4, so the divisor is not the code itself: code 3 gives divide-by-4.
        /// </summary>
        public enum TypeAux1ReadbackScale : byte
        {
            AUX1InputSelectOff = 0x00, // AUX_1_READBACK.AUXADC_SCALE1=00
            AUX1InputSelectInputDividedBy1 = 0x01, // AUX_1_READBACK.AUXADC_SCALE1=01
            AUX1InputSelectInputDividedBy2 = 0x02, // AUX_1_READBACK.AUXADC_SCALE1=10
            AUX1InputSelectInputDividedBy4 = 0x03, // AUX_1_READBACK.AUXADC_SCALE1=11
        }
        /// <summary>
        /// Reference select for AUX2, laid out like TypeAux1ReadbackRef.
        /// </summary>
        public enum TypeAux2ReadbackRef : byte
        {
            AUX2MeasuredRelativlyToVRTC = 0x00, // AUX_2_READBACK.AUXADC_REF=0
            AUX2MeasuredRelativlyToVREF = 0x01, // AUX_2_READBACK.AUXADC_REF=1
        }
        /// <summary>
        /// AUX2 scale select with the same code-to-divisor order as AUX1: 0 off, 1 by 1, 2 by 2, 3
        /// by 4.
        /// </summary>
        public enum TypeAux2ReadbackScale : byte
        {
            AUX2InputSelectOff = 0x00, // AUX_2_READBACK.AUXADC_SCALE2=00
            AUX2InputSelectInputDividedBy1 = 0x01, // AUX_2_READBACK.AUXADC_SCALE2=01
            AUX2InputSelectInputDividedBy2 = 0x02, // AUX_2_READBACK.AUXADC_SCALE2=10
            AUX2InputSelectInputDividedBy4 = 0x03, // AUX_2_READBACK.AUXADC_SCALE2=11
        }
    }
}

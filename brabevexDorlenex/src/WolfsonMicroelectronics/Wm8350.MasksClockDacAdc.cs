/*
 * Maps the interrupt-mask, clock, FLL, DAC, ADC and input-enable fields of the Wm8350 onto typed
 * properties, each bound to a fixed message slot and a field id string. A getter calls
 * __GetValueUInt, which transfers the receive message for that slot and then extracts the named
 * field. A setter calls __SetValueUInt, which stores the field in the transmit message for the
 * slot and then either sends it at once or marks it pending, depending on AutoFlush. Properties
 * with the same slot number share one message, so sending after a change to one field also sends
 * whatever the transmit copy holds for the others. Enum-typed properties pass the raw field
 * through a byte.
 */
using System;

namespace brabevex.Dorlenex.WolfsonMicroelectronics
{

    public partial class Wm8350
    {
        /// <summary>
        /// Only this under-voltage mask property uses slot 32 here. The slot literal must be the
        /// message that __Init registered for the group this id belongs to, because __GetValueUInt
        /// and __SetValueUInt look the id up only inside m_msgs_rx[idx] or m_msgs_tx[idx].
        /// </summary>
        public TypeUnderVoltageMaskDc1 UnderVoltageMaskIMUVDC1EINT
        {
            // The uint result is cut to its low 8 bits by the byte cast and then cast to the enum
            // without a range check. A field code with no named member therefore comes back as an
            // unnamed enum value rather than throwing. Every get costs one receive transfer of the
            // whole slot message.
            get { return (TypeUnderVoltageMaskDc1)((byte)__GetValueUInt(32, ("value__under_voltage_mask_im_uv_dc1_eint"))); }
            // The enum is narrowed to its byte value, and C# binds a byte argument to the UInt32
            // overload of __SetValueUInt rather than the UInt64 one. Any byte, named member or
            // not, is written unchanged.
            set { __SetValueUInt(32, ("value__under_voltage_mask_im_uv_dc1_eint"), (byte)value); }
        }
        /// <summary>
        /// Only this over-current mask property uses slot 33; it follows the same get and set
        /// pattern as the property above.
        /// </summary>
        public TypeOverCurrentMask OverCurrentMaskIMOCLSEINT
        {
            get { return (TypeOverCurrentMask)((byte)__GetValueUInt(33, ("value__over_current_mask_im_oc_ls_eint"))); }
            set { __SetValueUInt(33, ("value__over_current_mask_im_oc_ls_eint"), (byte)value); }
        }
        /// <summary>
        /// Thirteen properties, GP12 down to GP0, share slot 34. With AutoFlush off, setting all
        /// thirteen marks slot 34 pending once, and Flush sends it in one transfer carrying every
        /// change. With AutoFlush on, each set resends the whole slot 34 message. Reading all
        /// thirteen always costs thirteen receive transfers. GP12 to GP8 use TypeGpioInterrupt
        /// types, while GP7 to GP0 use TypeGpioMask types.
        /// </summary>
        public TypeGpioInterruptGp12 GPIOMaskIMGP12EINT
        {
            get { return (TypeGpioInterruptGp12)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp12_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp12_eint"), (byte)value); }
        }
        public TypeGpioInterruptGp11 GPIOMaskIMGP11EINT
        {
            get { return (TypeGpioInterruptGp11)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp11_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp11_eint"), (byte)value); }
        }
        public TypeGpioInterruptGp10 GPIOMaskIMGP10EINT
        {
            get { return (TypeGpioInterruptGp10)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp10_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp10_eint"), (byte)value); }
        }
        public TypeGpioInterruptGp9 GPIOMaskIMGP9EINT
        {
            get { return (TypeGpioInterruptGp9)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp9_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp9_eint"), (byte)value); }
        }
        public TypeGpioInterruptGp8 GPIOMaskIMGP8EINT
        {
            get { return (TypeGpioInterruptGp8)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp8_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp8_eint"), (byte)value); }
        }
        public TypeGpioMaskGp7 GPIOMaskIMGP7EINT
        {
            get { return (TypeGpioMaskGp7)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp7_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp7_eint"), (byte)value); }
        }
        public TypeGpioMaskGp6 GPIOMaskIMGP6EINT
        {
            get { return (TypeGpioMaskGp6)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp6_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp6_eint"), (byte)value); }
        }
        public TypeGpioMaskGp5 GPIOMaskIMGP5EINT
        {
            get { return (TypeGpioMaskGp5)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp5_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp5_eint"), (byte)value); }
        }
        public TypeGpioMaskGp4 GPIOMaskIMGP4EINT
        {
            get { return (TypeGpioMaskGp4)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp4_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp4_eint"), (byte)value); }
        }
        public TypeGpioMaskGp3 GPIOMaskIMGP3EINT
        {
            get { return (TypeGpioMaskGp3)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp3_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp3_eint"), (byte)value); }
        }
        public TypeGpioMaskGp2 GPIOMaskIMGP2EINT
        {
            get { return (TypeGpioMaskGp2)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp2_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp2_eint"), (byte)value); }
        }
        public TypeGpioMaskGp1 GPIOMaskIMGP1EINT
        {
            get { return (TypeGpioMaskGp1)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp1_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp1_eint"), (byte)value); }
        }
        public TypeGpioMaskGp0 GPIOMaskIMGP0EINT
        {
            get { return (TypeGpioMaskGp0)((byte)__GetValueUInt(34, ("value__gpio_mask_im_gp0_eint"))); }
            set { __SetValueUInt(34, ("value__gpio_mask_im_gp0_eint"), (byte)value); }
        }
        /// <summary>
        /// Fourteen comparator mask properties, from here through ComparatorMaskIMWKUPGPWAKEUPEINT,
        /// share slot 35. Changing several of them with AutoFlush off still costs one transmit
        /// transfer at Flush.
        /// </summary>
        public TypeComparatorMaskUsb ComparatorMaskIMEXTUSBFBEINT
        {
            get { return (TypeComparatorMaskUsb)((byte)__GetValueUInt(35, ("value__comparator_mask_im_ext_usb_fb_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_ext_usb_fb_eint"), (byte)value); }
        }
        public TypeComparatorMaskWall ComparatorMaskIMEXTWALLFBEINT
        {
            get { return (TypeComparatorMaskWall)((byte)__GetValueUInt(35, ("value__comparator_mask_im_ext_wall_fb_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_ext_wall_fb_eint"), (byte)value); }
        }
        public TypeComparatorMaskBatt ComparatorMaskIMEXTBATTFBEINT
        {
            get { return (TypeComparatorMaskBatt)((byte)__GetValueUInt(35, ("value__comparator_mask_im_ext_batt_fb_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_ext_batt_fb_eint"), (byte)value); }
        }
        public TypeComparatorMaskDetL ComparatorMaskIMCODECJCKDETLEINT
        {
            get { return (TypeComparatorMaskDetL)((byte)__GetValueUInt(35, ("value__comparator_mask_im_codec_jck_det_l_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_codec_jck_det_l_eint"), (byte)value); }
        }
        public TypeComparatorMaskDetR ComparatorMaskIMCODECJCKDETREINT
        {
            get { return (TypeComparatorMaskDetR)((byte)__GetValueUInt(35, ("value__comparator_mask_im_codec_jck_det_r_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_codec_jck_det_r_eint"), (byte)value); }
        }
        public TypeComparatorMaskMicscd ComparatorMaskIMCODECMICSCDEINT
        {
            get { return (TypeComparatorMaskMicscd)((byte)__GetValueUInt(35, ("value__comparator_mask_im_codec_micscd_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_codec_micscd_eint"), (byte)value); }
        }
        public TypeComparatorMaskMiccd ComparatorMaskIMCODECMICDEINT
        {
            get { return (TypeComparatorMaskMiccd)((byte)__GetValueUInt(35, ("value__comparator_mask_im_codec_micd_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_codec_micd_eint"), (byte)value); }
        }
        public TypeComparatorMaskOffState ComparatorMaskIMWKUPOFFSTATEEINT
        {
            get { return (TypeComparatorMaskOffState)((byte)__GetValueUInt(35, ("value__comparator_mask_im_wkup_off_state_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_wkup_off_state_eint"), (byte)value); }
        }
        public TypeComparatorMaskHibState ComparatorMaskIMWKUPHIBSTATEEINT
        {
            get { return (TypeComparatorMaskHibState)((byte)__GetValueUInt(35, ("value__comparator_mask_im_wkup_hib_state_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_wkup_hib_state_eint"), (byte)value); }
        }
        public TypeComparatorMaskConvFault ComparatorMaskIMWKUPCONVFAULTEINT
        {
            get { return (TypeComparatorMaskConvFault)((byte)__GetValueUInt(35, ("value__comparator_mask_im_wkup_conv_fault_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_wkup_conv_fault_eint"), (byte)value); }
        }
        public TypeComparatorMaskWdogRst ComparatorMaskIMWKUPWDOGRSTEINT
        {
            get { return (TypeComparatorMaskWdogRst)((byte)__GetValueUInt(35, ("value__comparator_mask_im_wkup_wdog_rst_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_wkup_wdog_rst_eint"), (byte)value); }
        }
        public TypeComparatorMaskPwrOn ComparatorMaskIMWKUPGPPWRONEINT
        {
            get { return (TypeComparatorMaskPwrOn)((byte)__GetValueUInt(35, ("value__comparator_mask_im_wkup_gp_pwr_on_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_wkup_gp_pwr_on_eint"), (byte)value); }
        }
        public TypeComparatorMaskOnkey ComparatorMaskIMWKUPONKEYEINT
        {
            get { return (TypeComparatorMaskOnkey)((byte)__GetValueUInt(35, ("value__comparator_mask_im_wkup_onkey_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_wkup_onkey_eint"), (byte)value); }
        }
        public TypeComparatorMaskWakeup ComparatorMaskIMWKUPGPWAKEUPEINT
        {
            get { return (TypeComparatorMaskWakeup)((byte)__GetValueUInt(35, ("value__comparator_mask_im_wkup_gp_wakeup_eint"))); }
            set { __SetValueUInt(35, ("value__comparator_mask_im_wkup_gp_wakeup_eint"), (byte)value); }
        }
        /// <summary>
        /// Slot 36 carries six clock-control fields: the enable, the rate, the clock select and
        /// three dividers. A change to any one of them sends the current transmit copy of the other
        /// five.
        /// </summary>
        public TypeClockControl1Ena ClockControl1TOCLKENA
        {
            get { return (TypeClockControl1Ena)((byte)__GetValueUInt(36, ("value__clock_control1_toclk_ena"))); }
            set { __SetValueUInt(36, ("value__clock_control1_toclk_ena"), (byte)value); }
        }
        public TypeClockControl1Rate ClockControl1TOCLKRATE
        {
            get { return (TypeClockControl1Rate)((byte)__GetValueUInt(36, ("value__clock_control1_toclk_rate"))); }
            set { __SetValueUInt(36, ("value__clock_control1_toclk_rate"), (byte)value); }
        }
        public TypeClockControl1Sel ClockControl1MCLKSEL
        {
            get { return (TypeClockControl1Sel)((byte)__GetValueUInt(36, ("value__clock_control1_mclk_sel"))); }
            set { __SetValueUInt(36, ("value__clock_control1_mclk_sel"), (byte)value); }
        }
        public TypeClockControl1MclkDiv ClockControl1MCLKDIV
        {
            get { return (TypeClockControl1MclkDiv)((byte)__GetValueUInt(36, ("value__clock_control1_mclk_div"))); }
            set { __SetValueUInt(36, ("value__clock_control1_mclk_div"), (byte)value); }
        }
        public TypeClockControl1BclkDiv ClockControl1BCLKDIV
        {
            get { return (TypeClockControl1BclkDiv)((byte)__GetValueUInt(36, ("value__clock_control1_bclk_div"))); }
            set { __SetValueUInt(36, ("value__clock_control1_bclk_div"), (byte)value); }
        }
        public TypeClockControl1OpclkDiv ClockControl1OPCLKDIV
        {
            get { return (TypeClockControl1OpclkDiv)((byte)__GetValueUInt(36, ("value__clock_control1_opclk_div"))); }
            set { __SetValueUInt(36, ("value__clock_control1_opclk_div"), (byte)value); }
        }
        /// <summary>
        /// Slot 37 has only these two fields here.
        /// </summary>
        public TypeClockControl2AdcSel ClockControl2LRCADCSEL
        {
            get { return (TypeClockControl2AdcSel)((byte)__GetValueUInt(37, ("value__clock_control2_lrc_adc_sel"))); }
            set { __SetValueUInt(37, ("value__clock_control2_lrc_adc_sel"), (byte)value); }
        }
        public TypeClockControl2MclkDir ClockControl2MCLKDIR
        {
            get { return (TypeClockControl2MclkDir)((byte)__GetValueUInt(37, ("value__clock_control2_mclk_dir"))); }
            set { __SetValueUInt(37, ("value__clock_control2_mclk_dir"), (byte)value); }
        }
        /// <summary>
        /// Slot 38 holds the five FLL control 1 fields, up to FLLControl1FLLRATE.
        /// </summary>
        public TypeFllControl1Ena FLLControl1FLLENA
        {
            get { return (TypeFllControl1Ena)((byte)__GetValueUInt(38, ("value__fll_control1_fll_ena"))); }
            set { __SetValueUInt(38, ("value__fll_control1_fll_ena"), (byte)value); }
        }
        public TypeFllControl1Osc FLLControl1FLLOSCENA
        {
            get { return (TypeFllControl1Osc)((byte)__GetValueUInt(38, ("value__fll_control1_fll_osc_ena"))); }
            set { __SetValueUInt(38, ("value__fll_control1_fll_osc_ena"), (byte)value); }
        }
        public TypeFllControl1Outdiv FLLControl1FLLOUTDIV
        {
            get { return (TypeFllControl1Outdiv)((byte)__GetValueUInt(38, ("value__fll_control1_fll_outdiv"))); }
            set { __SetValueUInt(38, ("value__fll_control1_fll_outdiv"), (byte)value); }
        }
        public TypeFllControl1Rsp FLLControl1FLLRSPRATE
        {
            get { return (TypeFllControl1Rsp)((byte)__GetValueUInt(38, ("value__fll_control1_fll_rsp_rate"))); }
            set { __SetValueUInt(38, ("value__fll_control1_fll_rsp_rate"), (byte)value); }
        }
        public TypeFllControl1Rate FLLControl1FLLRATE
        {
            get { return (TypeFllControl1Rate)((byte)__GetValueUInt(38, ("value__fll_control1_fll_rate"))); }
            set { __SetValueUInt(38, ("value__fll_control1_fll_rate"), (byte)value); }
        }
        /// <summary>
        /// A numeric field rather than an enum. The getter's Byte cast keeps the low 8 bits of the
        /// extracted value, and the setter widens the Byte to UInt32 with no range check.
        /// FLLControl2FLLN shares slot 39 with it.
        /// </summary>
        public Byte FLLControl2FLLRATIO
        {
            get { return (Byte)__GetValueUInt(39, ("value__fll_control2_fll_ratio")); }
            set { __SetValueUInt(39, ("value__fll_control2_fll_ratio"), value); }
        }
        /// <summary>
        /// The UInt16 cast keeps the low 16 bits of whatever get_DataAsUInt returns; a returned
        /// 0x10005 would read back as 5. The setter widens the UInt16 to UInt32 unchanged.
        /// </summary>
        public UInt16 FLLControl2FLLN
        {
            get { return (UInt16)__GetValueUInt(39, ("value__fll_control2_fll_n")); }
            set { __SetValueUInt(39, ("value__fll_control2_fll_n"), value); }
        }
        /// <summary>
        /// Only this field uses slot 40. It is read and written with the same truncating UInt16
        /// cast and widening as FLLControl2FLLN.
        /// </summary>
        public UInt16 FLLControl3FLLK
        {
            get { return (UInt16)__GetValueUInt(40, ("value__fll_control3_fll_k")); }
            set { __SetValueUInt(40, ("value__fll_control3_fll_k"), value); }
        }
        /// <summary>
        /// Slot 41 groups three FLL control 4 fields, ending with FLLControl4FLLCLKSRC.
        /// </summary>
        public TypeFllControl4RefFreq FLLControl4FLLREFFREQ
        {
            get { return (TypeFllControl4RefFreq)((byte)__GetValueUInt(41, ("value__fll_control4_fll_ref_freq"))); }
            set { __SetValueUInt(41, ("value__fll_control4_fll_ref_freq"), (byte)value); }
        }
        public TypeFllControl4Frac FLLControl4FLLFRAC
        {
            get { return (TypeFllControl4Frac)((byte)__GetValueUInt(41, ("value__fll_control4_fll_frac"))); }
            set { __SetValueUInt(41, ("value__fll_control4_fll_frac"), (byte)value); }
        }
        public TypeFllControl4ClkSrc FLLControl4FLLCLKSRC
        {
            get { return (TypeFllControl4ClkSrc)((byte)__GetValueUInt(41, ("value__fll_control4_fll_clk_src"))); }
            set { __SetValueUInt(41, ("value__fll_control4_fll_clk_src"), (byte)value); }
        }
        /// <summary>
        /// Slot 42 carries six DAC control fields, from DACControlDACMONO through
        /// DACControlDACRDATINV. Batching their changes with AutoFlush off sends them in one
        /// transfer.
        /// </summary>
        public TypeDacControlMono DACControlDACMONO
        {
            get { return (TypeDacControlMono)((byte)__GetValueUInt(42, ("value__dac_control_dac_mono"))); }
            set { __SetValueUInt(42, ("value__dac_control_dac_mono"), (byte)value); }
        }
        public TypeDacControlLrclkRate DACControlAIFLRCLKRATE
        {
            get { return (TypeDacControlLrclkRate)((byte)__GetValueUInt(42, ("value__dac_control_aif_lrclkrate_"))); }
            set { __SetValueUInt(42, ("value__dac_control_aif_lrclkrate_"), (byte)value); }
        }
        public TypeDacControlDeemp DACControlDEEMP
        {
            get { return (TypeDacControlDeemp)((byte)__GetValueUInt(42, ("value__dac_control_deemp"))); }
            set { __SetValueUInt(42, ("value__dac_control_deemp"), (byte)value); }
        }
        public TypeDacControlRate DACControlDACSDMCLKRATE
        {
            get { return (TypeDacControlRate)((byte)__GetValueUInt(42, ("value__dac_control_dac_sdmclk_rate"))); }
            set { __SetValueUInt(42, ("value__dac_control_dac_sdmclk_rate"), (byte)value); }
        }
        public TypeDacControlDacl DACControlDACLDATINV
        {
            get { return (TypeDacControlDacl)((byte)__GetValueUInt(42, ("value__dac_control_dacl_datinv"))); }
            set { __SetValueUInt(42, ("value__dac_control_dacl_datinv"), (byte)value); }
        }
        public TypeDacControlDacr DACControlDACRDATINV
        {
            get { return (TypeDacControlDacr)((byte)__GetValueUInt(42, ("value__dac_control_dacr_datinv"))); }
            set { __SetValueUInt(42, ("value__dac_control_dacr_datinv"), (byte)value); }
        }
        /// <summary>
        /// Slot 43 is the left DAC volume group. The enable, update and volume fields share one
        /// message, so setting the volume also resends the enable and update values held in the
        /// transmit copy.
        /// </summary>
        public TypeDacVolumeLEna DACVolumeLDACLENA
        {
            get { return (TypeDacVolumeLEna)((byte)__GetValueUInt(43, ("value__dac_volume_l_dacl_ena"))); }
            set { __SetValueUInt(43, ("value__dac_volume_l_dacl_ena"), (byte)value); }
        }
        public TypeDacVolumeLVu DACVolumeLDACVU
        {
            get { return (TypeDacVolumeLVu)((byte)__GetValueUInt(43, ("value__dac_volume_l_dac_vu"))); }
            set { __SetValueUInt(43, ("value__dac_volume_l_dac_vu"), (byte)value); }
        }
        public TypeDacVolumeLVol DACVolumeLDACLVOL
        {
            get { return (TypeDacVolumeLVol)((byte)__GetValueUInt(43, ("value__dac_volume_l_dacl_vol"))); }
            set { __SetValueUInt(43, ("value__dac_volume_l_dacl_vol"), (byte)value); }
        }
        public TypeDacVolumeREna DACVolumeRDACRENA
        {
            get { return (TypeDacVolumeREna)((byte)__GetValueUInt(44, ("value__dac_volume_r_dacr_ena"))); }
            set { __SetValueUInt(44, ("value__dac_volume_r_dacr_ena"), (byte)value); }
        }
        /// <summary>
        /// The right-channel update and volume properties on slot 44 reuse the left-channel types
        /// TypeDacVolumeLVu and TypeDacVolumeLVol, so one set of named codes serves both channels.
        /// </summary>
        public TypeDacVolumeLVu DACVolumeRDACVU
        {
            get { return (TypeDacVolumeLVu)((byte)__GetValueUInt(44, ("value__dac_volume_r_dac_vu"))); }
            set { __SetValueUInt(44, ("value__dac_volume_r_dac_vu"), (byte)value); }
        }
        public TypeDacVolumeLVol DACVolumeRDACRVOL
        {
            get { return (TypeDacVolumeLVol)((byte)__GetValueUInt(44, ("value__dac_volume_r_dacr_vol"))); }
            set { __SetValueUInt(44, ("value__dac_volume_r_dacr_vol"), (byte)value); }
        }
       
        public TypeDacLrRateEna DACLRRateDACLRCENA
        {
            get { return (TypeDacLrRateEna)((byte)__GetValueUInt(45, ("value__dac_lr_rate_daclrc_ena"))); }
            set { __SetValueUInt(45, ("value__dac_lr_rate_daclrc_ena"), (byte)value); }
        }
        /// <summary>
        /// A raw numeric field exposed as double. The getter converts the uint exactly, so reads
        /// are always whole numbers. The setter's UInt32 cast truncates toward zero, so 44.9 is
        /// written as 44 and reads back as 44.0.
        /// </summary>
        public double DACLRRateDACLRCRATE
        {
            get { return (double)(__GetValueUInt(45, ("value__dac_lr_rate_daclrc_rate"))); }
            set { __SetValueUInt(45, ("value__dac_lr_rate_daclrc_rate"), (UInt32)value); }
        }
        /// <summary>
        /// Slot 46 holds the DAC clock polarity and divider fields.
        /// </summary>
        public TypeDacClockPol DACClockDACCLKPOL
        {
            get { return (TypeDacClockPol)((byte)__GetValueUInt(46, ("value__dac_clock_dacclk_pol"))); }
            set { __SetValueUInt(46, ("value__dac_clock_dacclk_pol"), (byte)value); }
        }
        public TypeDacClockDivider DACClockDACCLKDIV
        {
            get { return (TypeDacClockDivider)((byte)__GetValueUInt(46, ("value__dac_clock_dac_clkdiv"))); }
            set { __SetValueUInt(46, ("value__dac_clock_dac_clkdiv"), (byte)value); }
        }
        /// <summary>
        /// Only this mute field uses slot 47 here.
        /// </summary>
        public TypeDacMute DACMuteDACMUTE
        {
            get { return (TypeDacMute)((byte)__GetValueUInt(47, ("value__dac_mute_dac_mute"))); }
            set { __SetValueUInt(47, ("value__dac_mute_dac_mute"), (byte)value); }
        }
        /// <summary>
        /// Slot 48 groups three fields: the mute mode, the mute rate and DACSBFILT.
        /// </summary>
        public TypeDacMuteVolumeMode DACMuteVolumeDACMUTEMODE
        {
            get { return (TypeDacMuteVolumeMode)((byte)__GetValueUInt(48, ("value__dac_mute_volume_dac_mutemode"))); }
            set { __SetValueUInt(48, ("value__dac_mute_volume_dac_mutemode"), (byte)value); }
        }
        public TypeDacMuteVolumeRate DACMuteVolumeDACMUTERATE
        {
            get { return (TypeDacMuteVolumeRate)((byte)__GetValueUInt(48, ("value__dac_mute_volume_dac_muterate"))); }
            set { __SetValueUInt(48, ("value__dac_mute_volume_dac_muterate"), (byte)value); }
        }
        public TypeDacMuteVolumeSbFilt DACMuteVolumeDACSBFILT
        {
            get { return (TypeDacMuteVolumeSbFilt)((byte)__GetValueUInt(48, ("value__dac_mute_volume_dac_sb_filt"))); }
            set { __SetValueUInt(48, ("value__dac_mute_volume_dac_sb_filt"), (byte)value); }
        }
        /// <summary>
        /// Slot 49 holds the two ADC-to-DAC fields, one per channel.
        /// </summary>
        public TypeDacSideDacl DACSideADCTODACL
        {
            get { return (TypeDacSideDacl)((byte)__GetValueUInt(49, ("value__dac_side_adc_to_dacl"))); }
            set { __SetValueUInt(49, ("value__dac_side_adc_to_dacl"), (byte)value); }
        }
        public TypeDacSideDacr DACSideADCTODACR
        {
            get { return (TypeDacSideDacr)((byte)__GetValueUInt(49, ("value__dac_side_adc_to_dacr"))); }
            set { __SetValueUInt(49, ("value__dac_side_adc_to_dacr"), (byte)value); }
        }
        /// <summary>
        /// Slot 50 takes the four ADC control fields. Their enum types TypeAdcControlHpfEna,
        /// TypeAdcControlHpfCut, TypeAdcControlAdcl and TypeAdcControlAdcr are declared next to the
        /// message setup code.
        /// </summary>
        public TypeAdcControlHpfEna ADCControlADCHPFENA
        {
            get { return (TypeAdcControlHpfEna)((byte)__GetValueUInt(50, ("value__adc_control_adc_hpf_ena"))); }
            set { __SetValueUInt(50, ("value__adc_control_adc_hpf_ena"), (byte)value); }
        }
        public TypeAdcControlHpfCut ADCControlADCHPFCUT
        {
            get { return (TypeAdcControlHpfCut)((byte)__GetValueUInt(50, ("value__adc_control_adc_hpf_cut"))); }
            set { __SetValueUInt(50, ("value__adc_control_adc_hpf_cut"), (byte)value); }
        }
        public TypeAdcControlAdcl ADCControlADCLDATINV
        {
            get { return (TypeAdcControlAdcl)((byte)__GetValueUInt(50, ("value__adc_control_adcl_datinv"))); }
            set { __SetValueUInt(50, ("value__adc_control_adcl_datinv"), (byte)value); }
        }
        public TypeAdcControlAdcr ADCControlADCRDATINV
        {
            get { return (TypeAdcControlAdcr)((byte)__GetValueUInt(50, ("value__adc_control_adcr_datinv"))); }
            set { __SetValueUInt(50, ("value__adc_control_adcr_datinv"), (byte)value); }
        }
        /// <summary>
        /// Slot 51 is the left ADC group. ADCVolumeLADCLVOL returns TypeAdcVolumeLVol, whose named
        /// codes run from 0x00 to 0xEF, so a field code from 0xF0 to 0xFF reads back as an unnamed
        /// enum value.
        /// </summary>
        public TypeAdcVolumeLEna ADCVolumeLADCLENA
        {
            get { return (TypeAdcVolumeLEna)((byte)__GetValueUInt(51, ("value__adc_volume_l_adcl_ena"))); }
            set { __SetValueUInt(51, ("value__adc_volume_l_adcl_ena"), (byte)value); }
        }
        public TypeAdcVolumeLVu ADCVolumeLADCVU
        {
            get { return (TypeAdcVolumeLVu)((byte)__GetValueUInt(51, ("value__adc_volume_l_adc_vu"))); }
            set { __SetValueUInt(51, ("value__adc_volume_l_adc_vu"), (byte)value); }
        }
        public TypeAdcVolumeLVol ADCVolumeLADCLVOL
        {
            get { return (TypeAdcVolumeLVol)((byte)__GetValueUInt(51, ("value__adc_volume_l_adcl_vol"))); }
            set { __SetValueUInt(51, ("value__adc_volume_l_adcl_vol"), (byte)value); }
        }
        public TypeAdcVolumeREna ADCVolumeRADCRENA
        {
            get { return (TypeAdcVolumeREna)((byte)__GetValueUInt(52, ("value__adc_volume_r_adcr_ena"))); }
            set { __SetValueUInt(52, ("value__adc_volume_r_adcr_ena"), (byte)value); }
        }
        /// <summary>
        /// The right ADC update and volume properties on slot 52 reuse TypeAdcVolumeLVu and
        /// TypeAdcVolumeLVol from the left channel.
        /// </summary>
        public TypeAdcVolumeLVu ADCVolumeRADCVU
        {
            get { return (TypeAdcVolumeLVu)((byte)__GetValueUInt(52, ("value__adc_volume_r_adc_vu"))); }
            set { __SetValueUInt(52, ("value__adc_volume_r_adc_vu"), (byte)value); }
        }
        public TypeAdcVolumeLVol ADCVolumeRADCRVOL
        {
            get { return (TypeAdcVolumeLVol)((byte)__GetValueUInt(52, ("value__adc_volume_r_adcr_vol"))); }
            set { __SetValueUInt(52, ("value__adc_volume_r_adcr_vol"), (byte)value); }
        }
        /// <summary>
        /// A scaled field. The getter maps code v to -36 + 3v: code 0 gives -36, 12 gives 0 and 15
        /// gives 9. This property, ADCDividerADCRDACSVOL and ADCDividerADCCLKDIV share slot 53.
        /// </summary>
        public double ADCDividerADCLDACSVOL
        {
            // v is a uint, so 3*v is computed as uint, and int plus uint is evaluated as long.
            // This keeps -36 + 0 negative instead of wrapping to a large unsigned value.
            get { uint v = __GetValueUInt(53, ("value__adc_divider_adcl_dac_svol")); return (double)(-36 + (3*v)); }
            // Inverse mapping (value + 36) / 3, truncated by the UInt32 cast. Multiples of 3 from
            // -36 upward round-trip exactly: 6 gives 14 and reads back as 6. Other values
            // truncate: -34 gives 0.67, is written as 0 and reads back as -36.
            set { __SetValueUInt(53, ("value__adc_divider_adcl_dac_svol"), (UInt32)(((double)value - (double)-36) / (double)3)); }
        }
        /// <summary>
        /// Uses the same linear mapping as the left field above, on its own field id in slot 53.
        /// Writing either one resends the other and the clock divider from the transmit copy.
        /// </summary>
        public double ADCDividerADCRDACSVOL
        {
            get { uint v = __GetValueUInt(53, ("value__adc_divider_adcr_dac_svol")); return (double)(-36 + (3*v)); }
            set { __SetValueUInt(53, ("value__adc_divider_adcr_dac_svol"), (UInt32)(((double)value - (double)-36) / (double)3)); }
        }
        /// <summary>
        /// TypeAdcDividerDiv names codes 0 to 6 only, so a code of 7 read from the field yields an
        /// unnamed enum value.
        /// </summary>
        public TypeAdcDividerDiv ADCDividerADCCLKDIV
        {
            get { return (TypeAdcDividerDiv)((byte)__GetValueUInt(53, ("value__adc_divider_adc_clkdiv"))); }
            set { __SetValueUInt(53, ("value__adc_divider_adc_clkdiv"), (byte)value); }
        }
        public TypeAdcLrRateEna ADCLRRateADCLRCENA
        {
            get { return (TypeAdcLrRateEna)((byte)__GetValueUInt(54, ("value__adc_lr_rate_adclrc_ena"))); }
            set { __SetValueUInt(54, ("value__adc_lr_rate_adclrc_ena"), (byte)value); }
        }
        /// <summary>
        /// Same raw double handling as DACLRRateDACLRCRATE: reads are whole numbers, and writes
        /// drop any fraction, so 12.5 is written as 12. It shares slot 54 with ADCLRRateADCLRCENA.
        /// </summary>
        public double ADCLRRateADCLRCRATE
        {
            get { return (double)__GetValueUInt(54, ("value__adc_lr_rate_adclrc_rate")); }
            set { __SetValueUInt(54, ("value__adc_lr_rate_adclrc_rate"), (UInt32)value); }
        }

        /// <summary>
        /// Slot 55 carries the five input-control enable fields shown here, through
        /// InputControlIN1LNENA.
        /// </summary>
        public TypeInputControlIn2r InputControlIN2RENA
        {
            get { return (TypeInputControlIn2r)((byte)__GetValueUInt(55, ("value__input_control_in2r_ena"))); }
            set { __SetValueUInt(55, ("value__input_control_in2r_ena"), (byte)value); }
        }
        public TypeInputControlIn1rn InputControlIN1RNENA
        {
            get { return (TypeInputControlIn1rn)((byte)__GetValueUInt(55, ("value__input_control_in1rn_ena"))); }
            set { __SetValueUInt(55, ("value__input_control_in1rn_ena"), (byte)value); }
        }
        public TypeInputControlIn1rp InputControlIN1RPENA
        {
            get { return (TypeInputControlIn1rp)((byte)__GetValueUInt(55, ("value__input_control_in1rp_ena"))); }
            set { __SetValueUInt(55, ("value__input_control_in1rp_ena"), (byte)value); }
        }
        public TypeInputControlIn2l InputControlIN2LENA
        {
            get { return (TypeInputControlIn2l)((byte)__GetValueUInt(55, ("value__input_control_in2l_ena"))); }
            set { __SetValueUInt(55, ("value__input_control_in2l_ena"), (byte)value); }
        }
        public TypeInputControlIn1ln InputControlIN1LNENA
        {
            get { return (TypeInputControlIn1ln)((byte)__GetValueUInt(55, ("value__input_control_in1ln_ena"))); }
            set { __SetValueUInt(55, ("value__input_control_in1ln_ena"), (byte)value); }
        }
    }
}

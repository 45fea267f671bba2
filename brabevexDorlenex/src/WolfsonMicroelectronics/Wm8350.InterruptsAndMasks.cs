namespace brabevex.Dorlenex.WolfsonMicroelectronics {
    using System;
    
    
    /// <summary>WM8350 Asymmetric Precision Power Management Subsystem with Advanced Battery Charger, 12-Channel White LED Driver and Audio CODEC for Portable Applications.</summary>
    public partial class Wm8350 {
        
        /// <summary>I/O. Interrupt and Mask: GPIO6 interrupt.</summary>
        public TypeGpioInterruptGp6 GPIOInterruptGP6EINT {
            get {
                // The register index 27 and the field key string must name the same field that the
                // setter below writes. If only one of them is edited, reads and writes of this
                // property go to different places.
                return ((Wm8350.TypeGpioInterruptGp6)(this.__GetValueUInt(27, "value__gpio_interrupt_gp6_eint")));
            }
            set {
                // Register 27 holds both the GPIO interrupt fields and the GPIO interrupt mode
                // fields. Only the field key tells them apart, so a key copied from a mode
                // property would silently retarget this setter.
                this.__SetValueUInt(27, "value__gpio_interrupt_gp6_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO5 interrupt.</summary>
        public TypeGpioInterruptGp5 GPIOInterruptGP5EINT {
            get {
                // The getter returns whatever the field holds, cast to the enum type. It adds no
                // check or conversion beyond that cast.
                return ((Wm8350.TypeGpioInterruptGp5)(this.__GetValueUInt(27, "value__gpio_interrupt_gp5_eint")));
            }
            set {
                // The setter passes the enum's numeric value straight through. Any value other
                // than a defined member reaches the field unchanged.
                this.__SetValueUInt(27, "value__gpio_interrupt_gp5_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO4 interrupt.</summary>
        public TypeGpioInterruptGp4 GPIOInterruptGP4EINT {
            get {
                return ((Wm8350.TypeGpioInterruptGp4)(this.__GetValueUInt(27, "value__gpio_interrupt_gp4_eint")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_gp4_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO3 interrupt.</summary>
        public TypeGpioInterruptGp3 GPIOInterruptGP3EINT {
            get {
                return ((Wm8350.TypeGpioInterruptGp3)(this.__GetValueUInt(27, "value__gpio_interrupt_gp3_eint")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_gp3_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO2 interrupt.</summary>
        public TypeGpioInterruptGp2 GPIOInterruptGP2EINT {
            get {
                return ((Wm8350.TypeGpioInterruptGp2)(this.__GetValueUInt(27, "value__gpio_interrupt_gp2_eint")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_gp2_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO1 interrupt.</summary>
        public TypeGpioInterruptGp1 GPIOInterruptGP1EINT {
            get {
                return ((Wm8350.TypeGpioInterruptGp1)(this.__GetValueUInt(27, "value__gpio_interrupt_gp1_eint")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_gp1_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO0 interrupt.</summary>
        public TypeGpioInterruptGp0 GPIOInterruptGP0EINT {
            get {
                return ((Wm8350.TypeGpioInterruptGp0)(this.__GetValueUInt(27, "value__gpio_interrupt_gp0_eint")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_gp0_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO12 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio12 GPIOInterruptModeGP12INTMODE {
            get {
                // The C# cast from uint to the enum never fails. A raw field value with no named
                // member still comes back as that number inside the enum type, so callers that
                // switch on the result need a default branch.
                return ((Wm8350.TypeGpioInterruptModeGpio12)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp12_intmode")));
            }
            set {
                // Casting the enum to uint passes any value through, including one with no named
                // member. This property does not check that the number fits the width of the
                // field.
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp12_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO11 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio11 GPIOInterruptModeGP11INTMODE {
            get {
                // Mode properties run from GPIO12 down to GPIO0 and use the same register index,
                // 27, as the GPIO0 to GPIO6 interrupt properties above. Keep the index at 27 when
                // adding or renaming a mode field here.
                return ((Wm8350.TypeGpioInterruptModeGpio11)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp11_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp11_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO10 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio10 GPIOInterruptModeGP10INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio10)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp10_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp10_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO9 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio9 GPIOInterruptModeGP9INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio9)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp9_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp9_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO8 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio8 GPIOInterruptModeGP8INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio8)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp8_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp8_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO7 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio7 GPIOInterruptModeGP7INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio7)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp7_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp7_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO6 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio6 GPIOInterruptModeGP6INTMODE {
            get {
                // GPIO6 has both an interrupt property and a mode property in register 27. They
                // differ only in the key suffix "_eint" against "_intmode", so check the suffix
                // when copying either one.
                return ((Wm8350.TypeGpioInterruptModeGpio6)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp6_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp6_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO5 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio5 GPIOInterruptModeGP5INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio5)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp5_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp5_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO4 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio4 GPIOInterruptModeGP4INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio4)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp4_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp4_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO3 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio3 GPIOInterruptModeGP3INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio3)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp3_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp3_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO2 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio2 GPIOInterruptModeGP2INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio2)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp2_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp2_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO1 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio1 GPIOInterruptModeGP1INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio1)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp1_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp1_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt and Mask: GPIO0 interrupt mode.</summary>
        public TypeGpioInterruptModeGpio0 GPIOInterruptModeGP0INTMODE {
            get {
                return ((Wm8350.TypeGpioInterruptModeGpio0)(this.__GetValueUInt(27, "value__gpio_interrupt_mode_gp0_intmode")));
            }
            set {
                this.__SetValueUInt(27, "value__gpio_interrupt_mode_gp0_intmode", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: External USB feedback interrupt.</summary>
        public TypeComparatorInterruptUsbFb ComparatorInterruptEXTUSBFBEINT {
            get {
                // From here the properties use register 28, the comparator and wake-up group.
                // Every key in this group starts with "value__comparator_interrupt_", and that
                // prefix has to stay matched with index 28.
                return ((Wm8350.TypeComparatorInterruptUsbFb)(this.__GetValueUInt(28, "value__comparator_interrupt_ext_usb_fb_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_ext_usb_fb_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: External WALL feedback interrupt.</summary>
        public TypeComparatorInterruptWallFb ComparatorInterruptEXTWALLFBEINT {
            get {
                // The keys "usb_fb", "wall_fb" and "batt_fb" pick the three external feedback
                // fields in register 28. The matching group mask, "im_ext_int", is in register 29.
                return ((Wm8350.TypeComparatorInterruptWallFb)(this.__GetValueUInt(28, "value__comparator_interrupt_ext_wall_fb_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_ext_wall_fb_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: External BATT feedback interrupt.</summary>
        public TypeComparatorInterruptBattFb ComparatorInterruptEXTBATTFBEINT {
            get {
                return ((Wm8350.TypeComparatorInterruptBattFb)(this.__GetValueUInt(28, "value__comparator_interrupt_ext_batt_fb_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_ext_batt_fb_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Codec jack detect left interrupt.</summary>
        public TypeComparatorInterruptJckDetL ComparatorInterruptCODECJCKDETLEINT {
            get {
                // The left and right jack detect fields differ only in the "_l" and "_r" key
                // suffix. Check the suffix when editing either one.
                return ((Wm8350.TypeComparatorInterruptJckDetL)(this.__GetValueUInt(28, "value__comparator_interrupt_codec_jck_det_l_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_codec_jck_det_l_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Codec jack detect right interrupt.</summary>
        public TypeComparatorInterruptJckDetR ComparatorInterruptCODECJCKDETREINT {
            get {
                return ((Wm8350.TypeComparatorInterruptJckDetR)(this.__GetValueUInt(28, "value__comparator_interrupt_codec_jck_det_r_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_codec_jck_det_r_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Codec mic short circuit detect interrupt.</summary>
        public TypeComparatorInterruptMicscd ComparatorInterruptCODECMICSCDEINT {
            get {
                return ((Wm8350.TypeComparatorInterruptMicscd)(this.__GetValueUInt(28, "value__comparator_interrupt_codec_micscd_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_codec_micscd_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Codec mic detect interrupt.</summary>
        public TypeComparatorInterruptMiccd ComparatorInterruptCODECMICDEINT {
            get {
                // The property name says MICD, while the enum type is named Miccd and the key uses
                // "micd". The key string is what picks the field, so renaming the type or the
                // property does not move the field.
                return ((Wm8350.TypeComparatorInterruptMiccd)(this.__GetValueUInt(28, "value__comparator_interrupt_codec_micd_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_codec_micd_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Off state wakeup interrupt.</summary>
        public TypeComparatorInterruptOffState ComparatorInterruptWKUPOFFSTATEEINT {
            get {
                return ((Wm8350.TypeComparatorInterruptOffState)(this.__GetValueUInt(28, "value__comparator_interrupt_wkup_off_state_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_wkup_off_state_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Hibernate state wakeup interrupt.</summary>
        public TypeComparatorInterruptHibState ComparatorInterruptWKUPHIBSTATEEINT {
            get {
                // The off-state and hibernate-state wake-up fields sit next to each other in
                // register 28. Their keys differ only in "off_state" against "hib_state", so a
                // slip between them still compiles.
                return ((Wm8350.TypeComparatorInterruptHibState)(this.__GetValueUInt(28, "value__comparator_interrupt_wkup_hib_state_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_wkup_hib_state_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Converter fault wakeup interrupt.</summary>
        public TypeComparatorInterruptConvFault ComparatorInterruptWKUPCONVFAULTEINT {
            get {
                return ((Wm8350.TypeComparatorInterruptConvFault)(this.__GetValueUInt(28, "value__comparator_interrupt_wkup_conv_fault_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_wkup_conv_fault_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: Watchdog reset wakeup interrupt.</summary>
        public TypeComparatorInterruptWdogRst ComparatorInterruptWKUPWDOGRSTEINT {
            get {
                return ((Wm8350.TypeComparatorInterruptWdogRst)(this.__GetValueUInt(28, "value__comparator_interrupt_wkup_wdog_rst_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_wkup_wdog_rst_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: General-purpose power-on wakeup interrupt.</summary>
        public TypeComparatorInterruptGpPwr ComparatorInterruptWKUPGPPWRONEINT {
            get {
                return ((Wm8350.TypeComparatorInterruptGpPwr)(this.__GetValueUInt(28, "value__comparator_interrupt_wkup_gp_pwr_on_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_wkup_gp_pwr_on_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: ONKEY wakeup interrupt.</summary>
        public TypeComparatorInterruptOnkey ComparatorInterruptWKUPONKEYEINT {
            get {
                // The ONKEY wake-up field has its own key. It is separate from the general-purpose
                // power-on and GP wake-up fields next to it.
                return ((Wm8350.TypeComparatorInterruptOnkey)(this.__GetValueUInt(28, "value__comparator_interrupt_wkup_onkey_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_wkup_onkey_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Comparator and Wake-Up: GP wakeup interrupt.</summary>
        public TypeComparatorInterruptGpWakeup ComparatorInterruptWKUPGPWAKEUPEINT {
            get {
                return ((Wm8350.TypeComparatorInterruptGpWakeup)(this.__GetValueUInt(28, "value__comparator_interrupt_wkup_gp_wakeup_eint")));
            }
            set {
                this.__SetValueUInt(28, "value__comparator_interrupt_wkup_gp_wakeup_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask Over-current interrupt status source.</summary>
        public TypeInterruptMaskOc InterruptMaskIMOCINT {
            get {
                // Register 29 holds the top-level interrupt mask bits. Per the summary, writing 1
                // masks that source and writing 0 leaves it unmasked. Nothing here stops other
                // values from being written into the field.
                return ((Wm8350.TypeInterruptMaskOc)(this.__GetValueUInt(29, "value__interrupt_mask_im_oc_int")));
            }
            set {
                // This setter only changes the mask bit. The interrupt status for the source is a
                // separate matter and is not touched here.
                this.__SetValueUInt(29, "value__interrupt_mask_im_oc_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask Under-voltage interrupt status source.</summary>
        public TypeInterruptMaskUv InterruptMaskIMUVINT {
            get {
                // The under-voltage group mask in register 29 is separate from the per-regulator
                // masks in register 32. Setting either one does not change the other.
                return ((Wm8350.TypeInterruptMaskUv)(this.__GetValueUInt(29, "value__interrupt_mask_im_uv_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_uv_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask Current control interrupt status source.</summary>
        public TypeInterruptMaskCs InterruptMaskIMCSINT {
            get {
                return ((Wm8350.TypeInterruptMaskCs)(this.__GetValueUInt(29, "value__interrupt_mask_im_cs_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_cs_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask External feedback interrupt status source.</summary>
        public TypeInterruptMaskExt InterruptMaskIMEXTINT {
            get {
                // The external mask in register 29 covers the group source as a whole. The single
                // external feedback interrupts are in register 28, so masking here and reading
                // there refer to different registers.
                return ((Wm8350.TypeInterruptMaskExt)(this.__GetValueUInt(29, "value__interrupt_mask_im_ext_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_ext_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask Codec interrupt status source.</summary>
        public TypeInterruptMaskCodec InterruptMaskIMCODECINT {
            get {
                return ((Wm8350.TypeInterruptMaskCodec)(this.__GetValueUInt(29, "value__interrupt_mask_im_codec_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_codec_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask GP interrupt status source.</summary>
        public TypeInterruptMaskGp InterruptMaskIMGPINT {
            get {
                return ((Wm8350.TypeInterruptMaskGp)(this.__GetValueUInt(29, "value__interrupt_mask_im_gp_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_gp_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask AUXADC interrupt status source.</summary>
        public TypeInterruptMaskAuxadc InterruptMaskIMAUXADCINT {
            get {
                return ((Wm8350.TypeInterruptMaskAuxadc)(this.__GetValueUInt(29, "value__interrupt_mask_im_auxadc_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_auxadc_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask RTC interrupt status source.</summary>
        public TypeInterruptMaskRtc InterruptMaskIMRTCINT {
            get {
                // The RTC group mask is keyed "im_rtc_int" in register 29. The periodic, second
                // and alarm RTC masks are separate fields in register 30.
                return ((Wm8350.TypeInterruptMaskRtc)(this.__GetValueUInt(29, "value__interrupt_mask_im_rtc_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_rtc_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask System interrupt status source.</summary>
        public TypeInterruptMaskSys InterruptMaskIMSYSINT {
            get {
                return ((Wm8350.TypeInterruptMaskSys)(this.__GetValueUInt(29, "value__interrupt_mask_im_sys_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_sys_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask Charger interrupt status source.</summary>
        public TypeInterruptMaskChg InterruptMaskIMCHGINT {
            get {
                // The charger group mask in register 29 is separate from the charger masks in
                // register 30.
                return ((Wm8350.TypeInterruptMaskChg)(this.__GetValueUInt(29, "value__interrupt_mask_im_chg_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_chg_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask USB interrupt status source.</summary>
        public TypeInterruptMaskUsb InterruptMaskIMUSBINT {
            get {
                return ((Wm8350.TypeInterruptMaskUsb)(this.__GetValueUInt(29, "value__interrupt_mask_im_usb_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_usb_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status and Mask: Set to 1 to mask Wakeup interrupt status source.</summary>
        public TypeInterruptMaskWakeup InterruptMaskIMWKUPINT {
            get {
                // The wake-up mask uses the key "im_wkup_int" in register 29. The individual
                // wake-up interrupt keys sit under the comparator prefix in register 28, not here.
                return ((Wm8350.TypeInterruptMaskWakeup)(this.__GetValueUInt(29, "value__interrupt_mask_im_wkup_int")));
            }
            set {
                this.__SetValueUInt(29, "value__interrupt_mask_im_wkup_int", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Battery hot interrupt status source.</summary>
        public TypeStatus1MaskBattHot Status1MaskIMCHGBATTHOTEINT {
            get {
                // Register 30 holds the first status mask group, covering charger, battery and RTC
                // sources. Every key carries the "value__status1_mask_" prefix, which must stay
                // paired with index 30.
                return ((Wm8350.TypeStatus1MaskBattHot)(this.__GetValueUInt(30, "value__status1_mask_im_chg_batt_hot_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_batt_hot_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Battery cold interrupt status source.</summary>
        public TypeStatus1MaskBattCold Status1MaskIMCHGBATTCOLDEINT {
            get {
                return ((Wm8350.TypeStatus1MaskBattCold)(this.__GetValueUInt(30, "value__status1_mask_im_chg_batt_cold_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_batt_cold_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Battery fail interrupt status source.</summary>
        public TypeStatus1MaskBattFail Status1MaskIMCHGBATTFAILEINT {
            get {
                return ((Wm8350.TypeStatus1MaskBattFail)(this.__GetValueUInt(30, "value__status1_mask_im_chg_batt_fail_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_batt_fail_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Charge time out interrupt status source.</summary>
        public TypeStatus1MaskChgTo Status1MaskIMCHGTOEINT {
            get {
                return ((Wm8350.TypeStatus1MaskChgTo)(this.__GetValueUInt(30, "value__status1_mask_im_chg_to_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_to_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Charge end interrupt status source.</summary>
        public TypeStatus1MaskChgEnd Status1MaskIMCHGENDEINT {
            get {
                return ((Wm8350.TypeStatus1MaskChgEnd)(this.__GetValueUInt(30, "value__status1_mask_im_chg_end_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_end_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Charge start interrupt status source.</summary>
        public TypeStatus1MaskChgStart Status1MaskIMCHGSTARTEINT {
            get {
                return ((Wm8350.TypeStatus1MaskChgStart)(this.__GetValueUInt(30, "value__status1_mask_im_chg_start_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_start_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Charge fast rdy interrupt status source.</summary>
        public TypeStatus1MaskChgFast Status1MaskIMCHGFASTRDYEINT {
            get {
                return ((Wm8350.TypeStatus1MaskChgFast)(this.__GetValueUInt(30, "value__status1_mask_im_chg_fast_rdy_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_fast_rdy_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask RTC periodic interrupt status source.</summary>
        public TypeStatus1MaskRtcPer Status1MaskIMRTCPEREINT {
            get {
                return ((Wm8350.TypeStatus1MaskRtcPer)(this.__GetValueUInt(30, "value__status1_mask_im_rtc_per_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_rtc_per_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask RTC second interrupt status source.</summary>
        public TypeStatus1MaskRtcSec Status1MaskIMRTCSECEINT {
            get {
                return ((Wm8350.TypeStatus1MaskRtcSec)(this.__GetValueUInt(30, "value__status1_mask_im_rtc_sec_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_rtc_sec_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask RTC alarm interrupt status source.</summary>
        public TypeStatus1MaskRtcAlm Status1MaskIMRTCALMEINT {
            get {
                return ((Wm8350.TypeStatus1MaskRtcAlm)(this.__GetValueUInt(30, "value__status1_mask_im_rtc_alm_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_rtc_alm_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Battery voltage less than 3.9V interrupt status source.</summary>
        public TypeStatus1MaskVbat3p9 Status1MaskIMCHGVBATTLT3P9EINT {
            get {
                // This key spells "vbatt", while the two battery-voltage keys below spell "vbat".
                // The key must match the field name exactly as written, so do not make the
                // spelling uniform here alone.
                return ((Wm8350.TypeStatus1MaskVbat3p9)(this.__GetValueUInt(30, "value__status1_mask_im_chg_vbatt_lt_3p9_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_vbatt_lt_3p9_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Battery voltage less than 3.1V interrupt status source.</summary>
        public TypeStatus1MaskVbat3p1 Status1MaskIMCHGVBATLT3P1EINT {
            get {
                // The property name uses "VBAT" without a second T and the key matches that
                // spelling. The key string decides which field is reached, not the name of the
                // property.
                return ((Wm8350.TypeStatus1MaskVbat3p1)(this.__GetValueUInt(30, "value__status1_mask_im_chg_vbat_lt_3p1_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_vbat_lt_3p1_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 1 and Mask: Set to 1 to mask Battery voltage less than 2.85V interrupt status source.</summary>
        public TypeStatus1MaskVbat2p85 Status1MaskIMCHGVBATLT2P85EINT {
            get {
                // The thresholds 3.9V, 3.1V and 2.85V come from the summaries. In the keys they
                // are written as 3p9, 3p1 and 2p85, with "p" standing for the decimal point.
                return ((Wm8350.TypeStatus1MaskVbat2p85)(this.__GetValueUInt(30, "value__status1_mask_im_chg_vbat_lt_2p85_eint")));
            }
            set {
                this.__SetValueUInt(30, "value__status1_mask_im_chg_vbat_lt_2p85_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask Current sink 1 interrupt status source.</summary>
        public TypeStatus2MaskCs1 Status2MaskIMCS1EINT {
            get {
                // Register 31 holds the second status mask group. Every key carries the
                // "value__status2_mask_" prefix, which must stay paired with index 31.
                return ((Wm8350.TypeStatus2MaskCs1)(this.__GetValueUInt(31, "value__status2_mask_im_cs1_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_cs1_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask Current sink 2 interrupt status source.</summary>
        public TypeStatus2MaskCs2 Status2MaskIMCS2EINT {
            get {
                // The current sink 1 and 2 masks use the keys "cs1" and "cs2". Their group mask is
                // "im_cs_int" in register 29.
                return ((Wm8350.TypeStatus2MaskCs2)(this.__GetValueUInt(31, "value__status2_mask_im_cs2_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_cs2_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask USB limit interrupt status source.</summary>
        public TypeStatus2MaskUsbLimit Status2MaskIMUSBLIMITEINT {
            get {
                return ((Wm8350.TypeStatus2MaskUsbLimit)(this.__GetValueUInt(31, "value__status2_mask_im_usb_limit_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_usb_limit_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask AUXADC data ready interrupt status source.</summary>
        public TypeStatus2MaskDatardy Status2MaskIMAUXADCDATARDYEINT {
            get {
                return ((Wm8350.TypeStatus2MaskDatardy)(this.__GetValueUInt(31, "value__status2_mask_im_auxadc_datardy_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_auxadc_datardy_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask AUXADC digital comparator 4 interrupt status source.</summary>
        public TypeStatus2MaskDcomp4 Status2MaskIMAUXADCDCOMP4EINT {
            get {
                // The four AUXADC digital comparator masks appear in descending order from 4 to 1.
                // Each key ends in its own digit, so copying a neighbouring property without
                // changing that digit would map two properties onto one field.
                return ((Wm8350.TypeStatus2MaskDcomp4)(this.__GetValueUInt(31, "value__status2_mask_im_auxadc_dcomp4_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_auxadc_dcomp4_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask AUXADC digital comparator 3 interrupt status source.</summary>
        public TypeStatus2MaskDcomp3 Status2MaskIMAUXADCDCOMP3EINT {
            get {
                return ((Wm8350.TypeStatus2MaskDcomp3)(this.__GetValueUInt(31, "value__status2_mask_im_auxadc_dcomp3_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_auxadc_dcomp3_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask AUXADC digital comparator 2 interrupt status source.</summary>
        public TypeStatus2MaskDcomp2 Status2MaskIMAUXADCDCOMP2EINT {
            get {
                return ((Wm8350.TypeStatus2MaskDcomp2)(this.__GetValueUInt(31, "value__status2_mask_im_auxadc_dcomp2_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_auxadc_dcomp2_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask AUXADC digital comparator 1 interrupt status source.</summary>
        public TypeStatus2MaskDcomp1 Status2MaskIMAUXADCDCOMP1EINT {
            get {
                return ((Wm8350.TypeStatus2MaskDcomp1)(this.__GetValueUInt(31, "value__status2_mask_im_auxadc_dcomp1_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_auxadc_dcomp1_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask Hysteretic comparator fail interrupt status source.</summary>
        public TypeStatus2MaskHystComp Status2MaskIMSYSHYSTCOMPFAILEINT {
            get {
                return ((Wm8350.TypeStatus2MaskHystComp)(this.__GetValueUInt(31, "value__status2_mask_im_sys_hyst_comp_fail_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_sys_hyst_comp_fail_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask Chip temperature above 115 degree interrupt status source.</summary>
        public TypeStatus2MaskChipGt115 Status2MaskIMSYSCHIPGT115EINT {
            get {
                // The 115 degree and 140 degree temperature masks are separate fields, keyed
                // "gt115" and "gt140". Masking one leaves the other as it was.
                return ((Wm8350.TypeStatus2MaskChipGt115)(this.__GetValueUInt(31, "value__status2_mask_im_sys_chip_gt115_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_sys_chip_gt115_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask Chip temperature above 140 degree interrupt status source.</summary>
        public TypeStatus2MaskChipGt140 Status2MaskIMSYSCHIPGT140EINT {
            get {
                return ((Wm8350.TypeStatus2MaskChipGt140)(this.__GetValueUInt(31, "value__status2_mask_im_sys_chip_gt140_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_sys_chip_gt140_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Interrupt Status 2 and Mask: Set to 1 to mask Watchdog timeout interrupt status source.</summary>
        public TypeStatus2MaskWdogTo Status2MaskIMSYSWDOGTOEINT {
            get {
                // The watchdog timeout mask is keyed "sys_wdog_to", which is different from the
                // watchdog reset wake-up field "wkup_wdog_rst" in register 28.
                return ((Wm8350.TypeStatus2MaskWdogTo)(this.__GetValueUInt(31, "value__status2_mask_im_sys_wdog_to_eint")));
            }
            set {
                this.__SetValueUInt(31, "value__status2_mask_im_sys_wdog_to_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask LDO4 interrupt status source.</summary>
        public TypeUnderVoltageMaskLdo4 UnderVoltageMaskIMUVLDO4EINT {
            get {
                // Register 32 holds the under-voltage mask group for the LDO and buck sources.
                // Every key carries the "value__under_voltage_mask_" prefix, paired with index 32.
                return ((Wm8350.TypeUnderVoltageMaskLdo4)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_ldo4_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_ldo4_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask LDO3 interrupt status source.</summary>
        public TypeUnderVoltageMaskLdo3 UnderVoltageMaskIMUVLDO3EINT {
            get {
                return ((Wm8350.TypeUnderVoltageMaskLdo3)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_ldo3_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_ldo3_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask LDO2 interrupt status source.</summary>
        public TypeUnderVoltageMaskLdo2 UnderVoltageMaskIMUVLDO2EINT {
            get {
                return ((Wm8350.TypeUnderVoltageMaskLdo2)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_ldo2_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_ldo2_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask LDO1 interrupt status source.</summary>
        public TypeUnderVoltageMaskLdo1 UnderVoltageMaskIMUVLDO1EINT {
            get {
                // The LDO masks run from LDO4 down to LDO1. Each key ends in its own LDO number,
                // so that digit must change when a property is copied.
                return ((Wm8350.TypeUnderVoltageMaskLdo1)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_ldo1_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_ldo1_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask Buck 6 interrupt status source.</summary>
        public TypeUnderVoltageMaskDc6 UnderVoltageMaskIMUVDC6EINT {
            get {
                // In the keys, "dc" numbers go with the summaries' Buck numbers, so "dc6" is Buck
                // 6. Buck 1 has no property in this group.
                return ((Wm8350.TypeUnderVoltageMaskDc6)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_dc6_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_dc6_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask Buck 5 interrupt status source.</summary>
        public TypeUnderVoltageMaskDc5 UnderVoltageMaskIMUVDC5EINT {
            get {
                return ((Wm8350.TypeUnderVoltageMaskDc5)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_dc5_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_dc5_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask Buck 4 interrupt status source.</summary>
        public TypeUnderVoltageMaskDc4 UnderVoltageMaskIMUVDC4EINT {
            get {
                return ((Wm8350.TypeUnderVoltageMaskDc4)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_dc4_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_dc4_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask Buck 3 interrupt status source.</summary>
        public TypeUnderVoltageMaskDc3 UnderVoltageMaskIMUVDC3EINT {
            get {
                return ((Wm8350.TypeUnderVoltageMaskDc3)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_dc3_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_dc3_eint", ((uint)(value)));
            }
        }
        
        /// <summary>I/O. Under Voltage Mask: Set to 1 to mask Buck 2 interrupt status source.</summary>
        public TypeUnderVoltageMaskDc2 UnderVoltageMaskIMUVDC2EINT {
            get {
                // This is the last under-voltage mask in the group. A new field for this register
                // needs index 32 and a key with the same prefix, or its reads and writes land
                // elsewhere.
                return ((Wm8350.TypeUnderVoltageMaskDc2)(this.__GetValueUInt(32, "value__under_voltage_mask_im_uv_dc2_eint")));
            }
            set {
                this.__SetValueUInt(32, "value__under_voltage_mask_im_uv_dc2_eint", ((uint)(value)));
            }
        }
    }
}

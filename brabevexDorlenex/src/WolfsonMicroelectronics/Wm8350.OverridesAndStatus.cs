using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350 // Device class
    {
        /// <summary>
        ///  Set this register to enable line and VRTC conditions to override other events.
        /// <para>Address: 0x96, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSignalOverridesVrtc SignalOverridesLINEGTVRTCOVRDE
        {
            get
            {
                // Every accessor in this class passes the register address in decimal and the
                // field key as a string. Here 150 is 0x96, 151 is 0x97, and so on up to 162, which
                // is 0xa2. The decimal number and the key prefix must name the same register. The
                // (byte) cast keeps only the low 8 bits of the returned unsigned value before it
                // is turned into the enum. A 1-bit field therefore comes back as 0 or 1, and C#
                // allows any byte value in the enum even if it has no named member.
                return (TypeSignalOverridesVrtc)(byte)__GetValueUInt(150, "value__signal_overrides_line_gt_vrtc_ovrde"); // Address: 0x96, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // The enum is narrowed to a byte before it is passed on, so only values from 0 to
                // 255 reach the field. Per the field comment, this field is a single bit at 0x96,
                // so 0 and 1 are the meaningful values. Writing a field in 0x96 goes through the
                // same register as the other two override fields at 0x96.
                __SetValueUInt(150, "value__signal_overrides_line_gt_vrtc_ovrde", (byte)value); // Address: 0x96, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Set this register to enable USB and LINE conditions to override other events.
        /// <para>Address: 0x96, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSignalOverridesUsbline SignalOverridesUSBGTLINEOVRDE
        {
            get
            {
                // Reads the same register, 150 or 0x96, as the line and VRTC override, but uses
                // its own field key. Each property on a shared register is separated only by the
                // key string.
                return (TypeSignalOverridesUsbline)(byte)__GetValueUInt(150, "value__signal_overrides_usb_gt_line_ovrde"); // Address: 0x96, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // Shares register 0x96 with the other two override bits. Changing this key string
                // would point the setter at a different bit of the same register.
                __SetValueUInt(150, "value__signal_overrides_usb_gt_line_ovrde", (byte)value); // Address: 0x96, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Set this register to enable BATT and USB conditions to override other events.
        /// <para>Address: 0x96, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSignalOverridesBatt SignalOverridesBATTGTUSBOVRDE
        {
            get
            {
                // The third of the three 1-bit override fields at 0x96. Its default is 0x0, so
                // after reset the override is off, per the comments above.
                return (TypeSignalOverridesBatt)(byte)__GetValueUInt(150, "value__signal_overrides_batt_gt_usb_ovrde"); // Address: 0x96, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // Narrowed to a byte the same way as the other 0x96 setters.
                __SetValueUInt(150, "value__signal_overrides_batt_gt_usb_ovrde", (byte)value); // Address: 0x96, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The Line voltage override.  Indicates the value of line used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusLs DCDCStatusLSSTS
        {
            get
            {
                // Register 0x97 is 151 in decimal. It holds eleven 1-bit status override fields,
                // from LS down to DC1, and all of them share this address.
                return (TypeDcdcStatusLs)(byte)__GetValueUInt(151, "value__dcdc_status_ls_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // Only the bit named by the key is addressed. The other ten fields at 0x97 are
                // accessed by their own keys.
                __SetValueUInt(151, "value__dcdc_status_ls_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO4 status override.   Indicates the value of LDO4 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusLdo4 DCDCStatusLDO4STS
        {
            get
            {
                // 151 is 0x97. The field key alone tells the LDO4 bit apart from its neighbours.
                return (TypeDcdcStatusLdo4)(byte)__GetValueUInt(151, "value__dcdc_status_ldo4_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_ldo4_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO3 status override.   Indicates the value of LDO3 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusLdo3 DCDCStatusLDO3STS
        {
            get
            {
                // 151 is 0x97. This reads the LDO3 bit through its key.
                return (TypeDcdcStatusLdo3)(byte)__GetValueUInt(151, "value__dcdc_status_ldo3_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_ldo3_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO2 status override.   Indicates the value of LDO2 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusLdo2 DCDCStatusLDO2STS
        {
            get
            {
                // 151 is 0x97. This reads the LDO2 bit through its key.
                return (TypeDcdcStatusLdo2)(byte)__GetValueUInt(151, "value__dcdc_status_ldo2_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_ldo2_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO1 status override.   Indicates the value of LDO1 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusLdo1 DCDCStatusLDO1STS
        {
            get
            {
                // 151 is 0x97. This reads the LDO1 bit through its key.
                return (TypeDcdcStatusLdo1)(byte)__GetValueUInt(151, "value__dcdc_status_ldo1_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_ldo1_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC6 status override.   Indicates the value of DC6 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusDc6 DCDCStatusDC6STS
        {
            get
            {
                // 151 is 0x97. The DC6 bit follows the LDO bits in the same register.
                return (TypeDcdcStatusDc6)(byte)__GetValueUInt(151, "value__dcdc_status_dc6_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_dc6_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC5 status override.   Indicates the value of DC5 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusDc5 DCDCStatusDC5STS
        {
            get
            {
                // 151 is 0x97. This reads the DC5 bit through its key.
                return (TypeDcdcStatusDc5)(byte)__GetValueUInt(151, "value__dcdc_status_dc5_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_dc5_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC4 status override.   Indicates the value of DC4 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusDc4 DCDCStatusDC4STS
        {
            get
            {
                // 151 is 0x97. This reads the DC4 bit through its key.
                return (TypeDcdcStatusDc4)(byte)__GetValueUInt(151, "value__dcdc_status_dc4_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_dc4_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC3 status override.   Indicates the value of DC3 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusDc3 DCDCStatusDC3STS
        {
            get
            {
                // 151 is 0x97. This reads the DC3 bit through its key.
                return (TypeDcdcStatusDc3)(byte)__GetValueUInt(151, "value__dcdc_status_dc3_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_dc3_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC2 status override.   Indicates the value of DC2 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusDc2 DCDCStatusDC2STS
        {
            get
            {
                // 151 is 0x97. This reads the DC2 bit through its key.
                return (TypeDcdcStatusDc2)(byte)__GetValueUInt(151, "value__dcdc_status_dc2_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_dc2_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC1 status override.   Indicates the value of DC1 used in the 
        ///  conditioning logic.
        /// <para>Address: 0x97, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdcStatusDc1 DCDCStatusDC1STS
        {
            get
            {
                // 151 is 0x97. This is the DC1 bit, the last of the eleven fields at this address.
                return (TypeDcdcStatusDc1)(byte)__GetValueUInt(151, "value__dcdc_status_dc1_sts"); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(151, "value__dcdc_status_dc1_sts", (byte)value); // Address: 0x97, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The battery temperature too hot override.  Indicates the value of the 
        ///  battery temperature too hot signal used in the conditioning logic.
        /// <para>Address: 0x98, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeChargerOverridesHot ChargerOverridesCHGBATTHOTOVRDE
        {
            get
            {
                // Register 0x98 is 152 in decimal. It holds six 1-bit charger override fields, and
                // all of them default to 0x0.
                return (TypeChargerOverridesHot)(byte)__GetValueUInt(152, "value__charger_overrides_chg_batt_hot_ovrde"); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // Narrowed to a byte. Only 0 and 1 are meaningful for this 1-bit field.
                __SetValueUInt(152, "value__charger_overrides_chg_batt_hot_ovrde", (byte)value); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The battery temperature too cold override.   Indicates the value of the 
        ///  battery too cold signal used in the conditioning logic.
        /// <para>Address: 0x98, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeChargerOverridesCold ChargerOverridesCHGBATTCOLDOVRDE
        {
            get
            {
                // 152 is 0x98. This reads the cold override bit through its key.
                return (TypeChargerOverridesCold)(byte)__GetValueUInt(152, "value__charger_overrides_chg_batt_cold_ovrde"); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(152, "value__charger_overrides_chg_batt_cold_ovrde", (byte)value); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The charger end override.  Indicates to the condition logic whether the 
        ///  charger is in the constant voltage mode or in the end of charge mode.
        /// <para>Address: 0x98, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeChargerOverridesEnd ChargerOverridesCHGENDOVRDE
        {
            get
            {
                // 152 is 0x98. Per the summary, this bit tells the condition logic whether the
                // charger is in constant voltage or end of charge.
                return (TypeChargerOverridesEnd)(byte)__GetValueUInt(152, "value__charger_overrides_chg_end_ovrde"); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(152, "value__charger_overrides_chg_end_ovrde", (byte)value); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The battery voltage too high override.  Indicates whether the battery 
        ///  voltage is too high used in conditioning logic.  The preset units are 
        ///  3.9V - Shutdown.
        /// <para>Address: 0x98, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeChargerOverrides3p9 ChargerOverridesCHGBATTLT3P9OVRDE
        {
            get
            {
                // 152 is 0x98. The "3p9" in the key stands for the 3.9 V threshold given in the
                // summary.
                return (TypeChargerOverrides3p9)(byte)__GetValueUInt(152, "value__charger_overrides_chg_batt_lt_3p9_ovrde"); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(152, "value__charger_overrides_chg_batt_lt_3p9_ovrde", (byte)value); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The battery voltage too high override.  Indicates whether the battery 
        ///  voltage is too high used in conditioning logic.  The preset units are 
        ///  3.1V - the battery is too low to enable the critical low shutdown function 
        ///  but too high to allow trickle charging and should be held in reset.
        /// <para>Address: 0x98, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeChargerOverrides3p1 ChargerOverridesCHGBATTLT3P1OVRDE
        {
            get
            {
                // 152 is 0x98. The "3p1" in the key stands for the 3.1 V threshold given in the
                // summary.
                return (TypeChargerOverrides3p1)(byte)__GetValueUInt(152, "value__charger_overrides_chg_batt_lt_3p1_ovrde"); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(152, "value__charger_overrides_chg_batt_lt_3p1_ovrde", (byte)value); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The battery voltage too high override.  Indicates whether the battery 
        ///  voltage is too high used in conditioning logic.  The preset units are 
        ///  2.85V - trickle.  
        /// <para>Address: 0x98, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeChargerOverrides2p85 ChargerOverridesCHGBATTLT2P85OVRDE
        {
            get
            {
                // 152 is 0x98. The "2p85" in the key stands for the 2.85 V trickle threshold given
                // in the summary.
                return (TypeChargerOverrides2p85)(byte)__GetValueUInt(152, "value__charger_overrides_chg_batt_lt_2p85_ovrde"); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(152, "value__charger_overrides_chg_batt_lt_2p85_ovrde", (byte)value); // Address: 0x98, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Meeting the current limit for charger 2.
        ///  
        /// Indicates that charger 2 is at the maximum current set point.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesCs2 MiscOverridesCS2NOTREGOVRDE
        {
            get
            {
                // Register 0x99 is 153 in decimal. It carries nine 1-bit override fields covering
                // current sinks, the USB limit, debounce, UVLO and chip temperature.
                return (TypeMiscOverridesCs2)(byte)__GetValueUInt(153, "value__misc_overrides_cs2_not_reg_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_cs2_not_reg_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Meeting the current limit for current sink 1.
        ///  
        /// Indicates that current sink 1 is at the maximum current set point.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesCs1 MiscOverridesCS1NOTREGOVRDE
        {
            get
            {
                // 153 is 0x99. This reads the current sink 1 bit through its key.
                return (TypeMiscOverridesCs1)(byte)__GetValueUInt(153, "value__misc_overrides_cs1_not_reg_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_cs1_not_reg_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Meeting the current limit for the USB.  Indicates that the USB current limits, TRICKLE_LIMIT and USL_LIMIT, are reached.  
        ///  This must be set to a '1' to start a USB charge cycle.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesUsb MiscOverridesUSBLIMITOVRDE
        {
            get
            {
                // 153 is 0x99. Per the summary, this bit must read as 1 before a USB charge cycle
                // can start.
                return (TypeMiscOverridesUsb)(byte)__GetValueUInt(153, "value__misc_overrides_usb_limit_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // Writing 1 here is what the summary requires before a USB charge cycle. The
                // default of 0x0 leaves it unset after reset.
                __SetValueUInt(153, "value__misc_overrides_usb_limit_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The debounce of the AUXRDY signal 4.
        ///  
        ///  Indicates that the comparator on the AUXRDY4 pin must be continuously high for the tDCOMP time of 10 mS before 
        /// the AUXRDY4 signal toggles.  When 0, the signal toggles with no debounce delay.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesDcomp4 MiscOverridesAUXDCOMP4OVRDE
        {
            get
            {
                // 153 is 0x99. When this bit is 1, AUXRDY4 toggles only after the 10 ms debounce.
                // When it is 0, it toggles with no delay.
                return (TypeMiscOverridesDcomp4)(byte)__GetValueUInt(153, "value__misc_overrides_aux_dcomp4_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_aux_dcomp4_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The debounce of the AUXRDY signal 3.
        ///  
        ///  Indicates that the comparator on the AUXRDY3 pin must be continuously high for the tDCOMP time of 10 mS before 
        /// the AUXRDY3 signal toggles.  When 0, the signal toggles with no debounce delay.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesDcomp3 MiscOverridesAUXDCOMP3OVRDE
        {
            get
            {
                // 153 is 0x99. This bit sets the same 10 ms debounce rule for AUXRDY3.
                return (TypeMiscOverridesDcomp3)(byte)__GetValueUInt(153, "value__misc_overrides_aux_dcomp3_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_aux_dcomp3_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The debounce of the AUXRDY signal.
        ///  
        ///  Indicates that the comparator on the AUXRDY2 pin must be continuously high for the tDCOMP time of 10 mS before 
        /// the AUXRDY2 signal toggles.  When 0, the signal toggles with no debounce delay.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesDcomp3 MiscOverridesAUXDCOMP2OVRDE
        {
            get
            {
                // 153 is 0x99. The field key ends in dcomp2, and the key, not the enum type,
                // selects which bit is read.
                return (TypeMiscOverridesDcomp3)(byte)__GetValueUInt(153, "value__misc_overrides_aux_dcomp2_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // The field key selects the AUXRDY2 bit at 0x99.
                __SetValueUInt(153, "value__misc_overrides_aux_dcomp2_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The debounce of the AUXRDY signal 1.
        ///  
        ///  Indicates that the comparator on the AUXRDY1 pin must be continuously high for the tDCOMP time of 10 mS before 
        /// the AUXRDY1 signal toggles.  When 0, the signal toggles with no debounce delay.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesDcomp1 MiscOverridesAUXDCOMP1OVRDE
        {
            get
            {
                // 153 is 0x99. This bit sets the same debounce rule for AUXRDY1.
                return (TypeMiscOverridesDcomp1)(byte)__GetValueUInt(153, "value__misc_overrides_aux_dcomp1_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_aux_dcomp1_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The hysteretic setting of the UVLOOK voltage.  Indicates that the UVLO_OK 
        ///  signal used in the conditioning logic shall be set by the actual output of 
        ///  the UVLO_OK comparator regardless of the hysteretic output.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesHyst MiscOverridesHYSTUVLOOKOVRDE
        {
            get
            {
                // 153 is 0x99. When this bit is 1, the UVLO_OK signal follows the raw comparator
                // output instead of the hysteretic one.
                return (TypeMiscOverridesHyst)(byte)__GetValueUInt(153, "value__misc_overrides_hyst_uvlo_ok_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_hyst_uvlo_ok_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The WM8310 is too hot.  Indicates that the junction temperature of the 
        ///  WM8310 is too hot used in the conditioning logic.  It has the value of 
        ///  115<deg>C.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesGt115 MiscOverridesCHIPGT115OVRDE
        {
            get
            {
                // 153 is 0x99. This is the 115 °C junction temperature flag.
                return (TypeMiscOverridesGt115)(byte)__GetValueUInt(153, "value__misc_overrides_chip_gt115_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_chip_gt115_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The WM8310 is too hot.  Indicates that the junction temperature of the 
        ///  WM8310 is too hot used in the conditioning logic.  It has the value of 
        ///  140<deg>C.
        /// <para>Address: 0x99, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeMiscOverridesGt140 MiscOverridesCHIPGT140OVRDE
        {
            get
            {
                // 153 is 0x99. This is the 140 °C junction temperature flag, separate from the 115
                // °C bit.
                return (TypeMiscOverridesGt140)(byte)__GetValueUInt(153, "value__misc_overrides_chip_gt140_ovrde"); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(153, "value__misc_overrides_chip_gt140_ovrde", (byte)value); // Address: 0x99, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC6 pre-warning of the DC/DC under voltage.  Indicates that the VDC6 
        ///  is in the UNDER VOLTAGE REGION used in the conditioning logic.
        /// <para>Address: 0x9a, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides1Dc6 SupplyOverrides1OVRVDC6OVRDE
        {
            get
            {
                // Register 0x9a is 154 in decimal. It holds four under-voltage pre-warning bits
                // for DC6, DC4, DC3 and DC1 only.
                return (TypeSupplyOverrides1Dc6)(byte)__GetValueUInt(154, "value__supply_overrides1_ovrv_dc6_ovrde"); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(154, "value__supply_overrides1_ovrv_dc6_ovrde", (byte)value); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC4 pre-warning of the DC/DC under voltage.  Indicates that the VDC4 
        ///  is in the UNDER VOLTAGE REGION used in the conditioning logic.
        /// <para>Address: 0x9a, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides1Dc4 SupplyOverrides1OVRVDC4OVRDE
        {
            get
            {
                // 154 is 0x9a. This reads the DC4 pre-warning bit through its key.
                return (TypeSupplyOverrides1Dc4)(byte)__GetValueUInt(154, "value__supply_overrides1_ovrv_dc4_ovrde"); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(154, "value__supply_overrides1_ovrv_dc4_ovrde", (byte)value); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC3 pre-warning of the DC/DC under voltage.  Indicates that the VDC3 
        ///  is in the UNDER VOLTAGE REGION used in the conditioning logic.
        /// <para>Address: 0x9a, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides1Dc3 SupplyOverrides1OVRVDC3OVRDE
        {
            get
            {
                // 154 is 0x9a. This reads the DC3 pre-warning bit through its key.
                return (TypeSupplyOverrides1Dc3)(byte)__GetValueUInt(154, "value__supply_overrides1_ovrv_dc3_ovrde"); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(154, "value__supply_overrides1_ovrv_dc3_ovrde", (byte)value); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC1 pre-warning of the DC/DC under voltage.  Indicates that the VDC1 
        ///  is in the UNDER VOLTAGE REGION used in the conditioning logic.
        /// <para>Address: 0x9a, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides1Dc1 SupplyOverrides1OVRVDC1OVRDE
        {
            get
            {
                // 154 is 0x9a. This reads the DC1 pre-warning bit through its key.
                return (TypeSupplyOverrides1Dc1)(byte)__GetValueUInt(154, "value__supply_overrides1_ovrv_dc1_ovrde"); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(154, "value__supply_overrides1_ovrv_dc1_ovrde", (byte)value); // Address: 0x9a, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO OVERCURRENT SHUT DOWN.  Indicates that the protection circuit of 
        ///  the LDO has been triggered and the LDO has been shut off used in the 
        ///  conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Ovcr SupplyOverrides2OVCRLSOVRDE
        {
            get
            {
                // Register 0x9b is 155 in decimal. It holds eleven 1-bit fields: one over-current
                // bit followed by ten under-voltage bits.
                return (TypeSupplyOverrides2Ovcr)(byte)__GetValueUInt(155, "value__supply_overrides2_ovcr_ls_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_ovcr_ls_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO4 under voltage shutdown.  Indicates that the LDO4 voltage is less 
        ///  than the regulated voltage used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Ldo4 SupplyOverrides2UNDVLDO4OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the LDO4 under-voltage bit.
                return (TypeSupplyOverrides2Ldo4)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_ldo4_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_ldo4_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO3 under voltage shutdown.  Indicates that the LDO3 voltage is less 
        ///  than the regulated voltage used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Ldo3 SupplyOverrides2UNDVLDO3OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the LDO3 under-voltage bit.
                return (TypeSupplyOverrides2Ldo3)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_ldo3_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_ldo3_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO2 under voltage shutdown.  Indicates that the LDO2 voltage is less 
        ///  than the regulated voltage used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Ldo2 SupplyOverrides2UNDVLDO2OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the LDO2 under-voltage bit.
                return (TypeSupplyOverrides2Ldo2)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_ldo2_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_ldo2_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The LDO1 under voltage shutdown.  Indicates that the LDO1 voltage is less 
        ///  than the regulated voltage used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Ldo1 SupplyOverrides2UNDVLDO1OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the LDO1 under-voltage bit.
                return (TypeSupplyOverrides2Ldo1)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_ldo1_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_ldo1_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC6 under voltage shutdown.  Indicates that the VDC6 under voltage is 
        ///  greater than the preset value used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Dc6 SupplyOverrides2UNDVDC6OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the DC6 under-voltage bit.
                return (TypeSupplyOverrides2Dc6)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_dc6_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_dc6_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC5 under voltage shutdown.  Indicates that the VDC5 under voltage is 
        ///  greater than the preset value used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Dc5 SupplyOverrides2UNDVDC5OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the DC5 under-voltage bit.
                return (TypeSupplyOverrides2Dc5)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_dc5_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_dc5_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC4 under voltage shutdown.  Indicates that the VDC4 under voltage is 
        ///  greater than the preset value used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Dc4 SupplyOverrides2UNDVDC4OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the DC4 under-voltage bit.
                return (TypeSupplyOverrides2Dc4)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_dc4_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_dc4_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC3 under voltage shutdown.  Indicates that the VDC3 under voltage is 
        ///  greater than the preset value used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Dc3 SupplyOverrides2UNDVDC3OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the DC3 under-voltage bit.
                return (TypeSupplyOverrides2Dc3)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_dc3_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_dc3_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC2 under voltage shutdown.  Indicates that the VDC2 under voltage is 
        ///  greater than the preset value used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Dc2 SupplyOverrides2UNDVDC2OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the DC2 under-voltage bit.
                return (TypeSupplyOverrides2Dc2)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_dc2_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_dc2_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The DC1 under voltage shutdown.  Indicates that the VDC1 under voltage is 
        ///  greater than the preset value used in the conditioning logic.
        /// <para>Address: 0x9b, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeSupplyOverrides2Dc1 SupplyOverrides2UNDVDC1OVRDE
        {
            get
            {
                // 155 is 0x9b. This reads the DC1 under-voltage bit.
                return (TypeSupplyOverrides2Dc1)(byte)__GetValueUInt(155, "value__supply_overrides2_undv_dc1_ovrde"); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(155, "value__supply_overrides2_undv_dc1_ovrde", (byte)value); // Address: 0x9b, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP12 level.  Indicates the value of the level signal for the GP12 
        ///  pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp12 GPIOStatusGP12LVL
        {
            get
            {
                // Register 0x9c is 156 in decimal. It holds thirteen 1-bit GPIO level fields, GP12
                // down to GP0, which is more than fit in the 8 bits stated in the summary. The key
                // alone decides which level bit is reached.
                return (TypeGpioStatusGp12)(byte)__GetValueUInt(156, "value__gpio_status_gp12_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp12_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP11 level.  Indicates the value of the level signal for the GP11 
        ///  pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp11 GPIOStatusGP11LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP11 level bit.
                return (TypeGpioStatusGp11)(byte)__GetValueUInt(156, "value__gpio_status_gp11_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp11_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP10 level.  Indicates the value of the level signal for the GP10 
        ///  pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp10 GPIOStatusGP10LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP10 level bit.
                return (TypeGpioStatusGp10)(byte)__GetValueUInt(156, "value__gpio_status_gp10_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp10_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP9 level.  Indicates the value of the level signal for the GP9 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp9 GPIOStatusGP9LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP9 level bit.
                return (TypeGpioStatusGp9)(byte)__GetValueUInt(156, "value__gpio_status_gp9_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp9_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP8 level.  Indicates the value of the level signal for the GP8 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp8 GPIOStatusGP8LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP8 level bit.
                return (TypeGpioStatusGp8)(byte)__GetValueUInt(156, "value__gpio_status_gp8_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp8_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP7 level.  Indicates the value of the level signal for the GP7 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp7 GPIOStatusGP7LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP7 level bit.
                return (TypeGpioStatusGp7)(byte)__GetValueUInt(156, "value__gpio_status_gp7_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp7_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP6 level.  Indicates the value of the level signal for the GP6 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp6 GPIOStatusGP6LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP6 level bit.
                return (TypeGpioStatusGp6)(byte)__GetValueUInt(156, "value__gpio_status_gp6_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp6_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP5 level.  Indicates the value of the level signal for the GP5 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp5 GPIOStatusGP5LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP5 level bit.
                return (TypeGpioStatusGp5)(byte)__GetValueUInt(156, "value__gpio_status_gp5_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp5_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP4 level.  Indicates the value of the level signal for the GP4 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp4 GPIOStatusGP4LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP4 level bit.
                return (TypeGpioStatusGp4)(byte)__GetValueUInt(156, "value__gpio_status_gp4_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp4_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP3 level.  Indicates the value of the level signal for the GP3 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp3 GPIOStatusGP3LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP3 level bit.
                return (TypeGpioStatusGp3)(byte)__GetValueUInt(156, "value__gpio_status_gp3_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp3_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP2 level.  Indicates the value of the level signal for the GP2 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp2 GPIOStatusGP2LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP2 level bit.
                return (TypeGpioStatusGp2)(byte)__GetValueUInt(156, "value__gpio_status_gp2_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp2_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP1 level.  Indicates the value of the level signal for the GP1 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp1 GPIOStatusGP1LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP1 level bit.
                return (TypeGpioStatusGp1)(byte)__GetValueUInt(156, "value__gpio_status_gp1_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp1_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The GP0 level.  Indicates the value of the level signal for the GP0 pin.
        /// <para>Address: 0x9c, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeGpioStatusGp0 GPIOStatusGP0LVL
        {
            get
            {
                // 156 is 0x9c. This reads the GP0 level bit.
                return (TypeGpioStatusGp0)(byte)__GetValueUInt(156, "value__gpio_status_gp0_lvl"); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(156, "value__gpio_status_gp0_lvl", (byte)value); // Address: 0x9c, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The comparator for USB.
        ///  
        ///  Indicates that the comparator that measures the USB voltage used in the 
        ///  conditioning logic has toggled.
        /// <para>Address: 0x9d, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeComparatorOverrideUsb ComparatorOverridesUSBFBOVRDE
        {
            get
            {
                // Register 0x9d is 157 in decimal. It holds seven comparator override bits, three
                // for supplies and four for codec pads.
                return (TypeComparatorOverrideUsb)(byte)__GetValueUInt(157, "value__comparator_overrides_usb_fb_ovrde"); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(157, "value__comparator_overrides_usb_fb_ovrde", (byte)value); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The comparator for Wall.
        ///   
        ///  Indicates that the comparator that measures the wall voltage used in the 
        ///  conditioning logic has toggled.
        /// <para>Address: 0x9d, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeComparatorOverrideWall ComparatorOverridesWALLFBOVRDE
        {
            get
            {
                // 157 is 0x9d. This reads the wall voltage comparator bit.
                return (TypeComparatorOverrideWall)(byte)__GetValueUInt(157, "value__comparator_overrides_wall_fb_ovrde"); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(157, "value__comparator_overrides_wall_fb_ovrde", (byte)value); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The comparator for Batt.
        ///   
        ///  Indicates that the lower part of the battery voltage comparator used in 
        ///  the conditioning logic has toggled.
        /// <para>Address: 0x9d, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeComparatorOverrideBatt ComparatorOverridesBATTFBOVRDE
        {
            get
            {
                // 157 is 0x9d. Per the summary, this covers only the lower part of the battery
                // comparator.
                return (TypeComparatorOverrideBatt)(byte)__GetValueUInt(157, "value__comparator_overrides_batt_fb_ovrde"); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(157, "value__comparator_overrides_batt_fb_ovrde", (byte)value); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The comparator for CODEC_JCK_DET_L.
        ///  
        ///  Indicates that the voltage comparator for the CODEC_JCK_DET_L pad has toggled.
        /// <para>Address: 0x9d, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeComparatorOverrideDetL ComparatorOverridesCODECJCKDETLOVRDE
        {
            get
            {
                // 157 is 0x9d. This reads the left jack detect comparator bit.
                return (TypeComparatorOverrideDetL)(byte)__GetValueUInt(157, "value__comparator_overrides_codec_jck_det_l_ovrde"); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(157, "value__comparator_overrides_codec_jck_det_l_ovrde", (byte)value); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The comparator for CODEC_JCK_DET_R.
        ///  
        ///  Indicates that the voltage comparator for the CODEC_JCK_DET_R pad has toggled.
        /// <para>Address: 0x9d, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeComparatorOverrideDetR ComparatorOverridesCODECJCKDETROVRDE
        {
            get
            {
                // 157 is 0x9d. This reads the right jack detect comparator bit.
                return (TypeComparatorOverrideDetR)(byte)__GetValueUInt(157, "value__comparator_overrides_codec_jck_det_r_ovrde"); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(157, "value__comparator_overrides_codec_jck_det_r_ovrde", (byte)value); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The comparator for CODEC_MICSCD.
        ///  
        ///  Indicates that the voltage comparator for the CODEC_MICSCD pad has toggled.
        /// <para>Address: 0x9d, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeComparatorOverrideMicscd ComparatorOverridesCODECMICSCDOVRDE
        {
            get
            {
                // 157 is 0x9d. This reads the CODEC_MICSCD comparator bit.
                return (TypeComparatorOverrideMicscd)(byte)__GetValueUInt(157, "value__comparator_overrides_codec_micscd_ovrde"); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(157, "value__comparator_overrides_codec_micscd_ovrde", (byte)value); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The comparator for CODEC_MICD.
        ///   
        ///  Indicates that the voltage comparator for the CODEC_MICD pad has toggled.
        /// <para>Address: 0x9d, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeComparatorOverrideMicd ComparatorOverridesCODECMICDOVRDE
        {
            get
            {
                // 157 is 0x9d. This reads the CODEC_MICD comparator bit.
                return (TypeComparatorOverrideMicd)(byte)__GetValueUInt(157, "value__comparator_overrides_codec_micd_ovrde"); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(157, "value__comparator_overrides_codec_micd_ovrde", (byte)value); // Address: 0x9d, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  The Universal Serial Bus (USB) charger state machine.  Indicates the 
        ///  internal state of the state machine used in the conditioning logic.
        /// <para>Address: 0x9e, Size: 8 Bits, Mode: R, Default: 192</para>
        /// </summary>
        /// <value></value>
        public TypeStateMachineUsb StateMachineUSBSM
        {
            get
            {
                // Register 0x9e is 158 in decimal. Its three state fields are 3, 4 and 6 bits
                // wide, and each returns a multi-bit state code rather than 0 or 1. The byte cast
                // keeps up to 8 bits, so a 6-bit value of up to 63 survives intact. The register
                // default is 0xC0, which is 192, as the summary states.
                return (TypeStateMachineUsb)(byte)__GetValueUInt(158, "value__state_machine_usb_sm"); // Address: 0x9e, Size: 3 Bits, Mode: R, Default: 0xC0
            }
            set
            {
                __SetValueUInt(158, "value__state_machine_usb_sm", (byte)value); // Address: 0x9e, Size: 3 Bits, Mode: R, Default: 0xC0
            }
        }

        /// <summary>
        ///  The charger state machine.   Indicates the internal state of the state 
        ///  machine used in the conditioning logic.
        /// <para>Address: 0x9e, Size: 8 Bits, Mode: R, Default: 192</para>
        /// </summary>
        /// <value></value>
        public TypeStateMachineChg StateMachineCHGSM
        {
            get
            {
                // 158 is 0x9e. This reads the 4-bit charger state, with values from 0 to 15.
                return (TypeStateMachineChg)(byte)__GetValueUInt(158, "value__state_machine_chg_sm"); // Address: 0x9e, Size: 4 Bits, Mode: R, Default: 0xC0
            }
            set
            {
                __SetValueUInt(158, "value__state_machine_chg_sm", (byte)value); // Address: 0x9e, Size: 4 Bits, Mode: R, Default: 0xC0
            }
        }

        /// <summary>
        ///  The main state machine.  Indicates the internal state of the state 
        ///  machine used in the conditioning logic.
        /// <para>Address: 0x9e, Size: 8 Bits, Mode: R, Default: 192</para>
        /// </summary>
        /// <value></value>
        public TypeStateMachineMain StateMachineMAINSM
        {
            get
            {
                // 158 is 0x9e. This reads the 6-bit main state, with values from 0 to 63.
                return (TypeStateMachineMain)(byte)__GetValueUInt(158, "value__state_machine_main_sm"); // Address: 0x9e, Size: 6 Bits, Mode: R, Default: 0xC0
            }
            set
            {
                __SetValueUInt(158, "value__state_machine_main_sm", (byte)value); // Address: 0x9e, Size: 6 Bits, Mode: R, Default: 0xC0
            }
        }

        /// <summary>
        ///  Forces the DCDC converter 1 to operate only in PWM mode.  The converter will no longer enter Pulse 
        ///Skipping Modulation (PSM) mode when operating with low load currents.
        /// <para>Address: 0x9f, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdc1TestDc1 DCDC1TestDC1FORCEPWM
        {
            get
            {
                // Register 0x9f is 159 in decimal. From here each DCDC test register carries a
                // single force-PWM bit for one converter.
                return (TypeDcdc1TestDc1)(byte)__GetValueUInt(159, "value__dcdc1_test_dc1_force_pwm"); // Address: 0x9f, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                // Writing 1 keeps converter 1 in PWM at light load, per the summary. 0 is the
                // reset default.
                __SetValueUInt(159, "value__dcdc1_test_dc1_force_pwm", (byte)value); // Address: 0x9f, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Forces the DCDC converter 3 to operate only in PWM mode.  The converter will no longer enter Pulse 
        ///Skipping Modulation (PSM) mode when operating with low load currents.
        /// <para>Address: 0xa0, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdc3TestDc3 DCDC3TestDC3FORCEPWM
        {
            get
            {
                // 160 is 0xa0. This is the force-PWM bit for converter 3. There is no register for
                // converter 2 in this range.
                return (TypeDcdc3TestDc3)(byte)__GetValueUInt(160, "value__dcdc3_test_dc3_force_pwm"); // Address: 0xa0, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(160, "value__dcdc3_test_dc3_force_pwm", (byte)value); // Address: 0xa0, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Forces the DCDC converter 4 to operate only in PWM mode.  The converter will no longer enter Pulse 
        ///Skipping Modulation (PSM) mode when operating with low load currents.
        /// <para>Address: 0xa1, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdc4TestDc4 DCDC4TestDC4FORCEPWM
        {
            get
            {
                // 161 is 0xa1. This is the force-PWM bit for converter 4.
                return (TypeDcdc4TestDc4)(byte)__GetValueUInt(161, "value__dcdc4_test_dc4_force_pwm"); // Address: 0xa1, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(161, "value__dcdc4_test_dc4_force_pwm", (byte)value); // Address: 0xa1, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        /// <summary>
        ///  Forces the DCDC converter 6 to operate only in PWM mode.  The converter will no longer enter Pulse 
        ///Skipping Modulation (PSM) mode when operating with low load currents.
        /// <para>Address: 0xa2, Size: 8 Bits, Mode: RW, Default: 0</para>
        /// </summary>
        /// <value></value>
        public TypeDcdc6TestDc6 DCDC6TestDC6FORCEPWM
        {
            get
            {
                // 162 is 0xa2. This is the force-PWM bit for converter 6, the last register this
                // class covers.
                return (TypeDcdc6TestDc6)(byte)__GetValueUInt(162, "value__dcdc6_test_dc6_force_pwm"); // Address: 0xa2, Size: 1 Bit, Mode: RW, Default: 0x0
            }
            set
            {
                __SetValueUInt(162, "value__dcdc6_test_dc6_force_pwm", (byte)value); // Address: 0xa2, Size: 1 Bit, Mode: RW, Default: 0x0
            }
        }

        // Creates the messages used to communicate
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The value group is looked up by its string id instead of by position, so the order
            // of groups in the description can change without breaking this class. The id must
            // match exactly, because a missing id is reported as -1.
            int idx_vg = value_groups.FindIndexById(id);

            // A missing id means the class and the loaded description do not agree. The exception
            // stops construction here. Without it, the -1 index would be used on the next line and
            // fail with a less useful error.
            if (idx_vg == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }


            // The transmit message is always created, and it is stored at the caller's slot idx,
            // not at the group's own index idx_vg. Callers must use the same idx when they look up
            // m_msgs_tx and m_msgs_rx later. Both messages are bound to the same device address
            // m_i2c_addr and the same value group.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_vg]);

            // For a normal group, a separate receive message is built, so reads and writes keep
            // their own message objects.
            if (!process_call)
            {
                // This receive message reads the same value group that the transmit message above
                // writes. After a read, both slots at idx describe the same register fields.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_vg]);
            }
            else
            {
                // Only a Tx message instance needed because it is actually a PROCESS CALL message with just one value group
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
    }
}

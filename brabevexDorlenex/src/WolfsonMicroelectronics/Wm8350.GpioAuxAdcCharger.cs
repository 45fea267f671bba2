/*
 * Exposes the Wm8350's GPIO polarity and function selects, AUXADC digitiser control and readbacks,
 * the four generic comparators and the battery charger settings as typed properties. Every
 * property is a thin pair of calls: the getter passes a number and a string key to __GetValueUInt
 * and converts the returned integer, and the setter passes the same number and key with the new
 * value to __SetValueUInt. Properties that share a number, such as the four polarity fields on 85,
 * differ only in their key, so all storage and bit placement is left to those two helpers.
 * Enum-typed properties convert through Byte, plain values are UInt16, and two charger fields
 * convert between a stored code and a scaled double. No property checks its input or keeps a copy
 * of the value.
 */
using System;

namespace brabevex.Dorlenex.WolfsonMicroelectronics {
    public partial class Wm8350 {
        /// <summary>
        /// An enum getter casts the raw result straight to the enum type; C# does no range check on
        /// such a cast, so a code with no named member comes back as an unnamed enum value rather
        /// than throwing.
        /// </summary>
        public TypeGpioPolarityGpio3 GPIOPolarityGP3CFG {
            get { return (TypeGpioPolarityGpio3) __GetValueUInt(85, "value__gpio_polarity_gp3_cfg"); }
            // The setter converts the enum to Byte before the call, so only the low eight bits of
            // its code reach __SetValueUInt; with an enum backed by byte, the conversion loses
            // nothing.
            set { __SetValueUInt(85, "value__gpio_polarity_gp3_cfg", (Byte) value); }
        }
        public TypeGpioPolarityGpio2 GPIOPolarityGP2CFG {
            get { return (TypeGpioPolarityGpio2) __GetValueUInt(85, "value__gpio_polarity_gp2_cfg"); }
            set { __SetValueUInt(85, "value__gpio_polarity_gp2_cfg", (Byte) value); }
        }
        public TypeGpioPolarityGpio1 GPIOPolarityGP1CFG {
            get { return (TypeGpioPolarityGpio1) __GetValueUInt(85, "value__gpio_polarity_gp1_cfg"); }
            set { __SetValueUInt(85, "value__gpio_polarity_gp1_cfg", (Byte) value); }
        }
        public TypeGpioPolarityGpio0 GPIOPolarityGP0CFG {
            get { return (TypeGpioPolarityGpio0) __GetValueUInt(85, "value__gpio_polarity_gp0_cfg"); }
            set { __SetValueUInt(85, "value__gpio_polarity_gp0_cfg", (Byte) value); }
        }
        /// <summary>
        /// The function selects are grouped by number: GPIO 0 to 3 share 86, GPIO 4 to 7 share 87,
        /// GPIO 8 to 11 share 88, and GPIO 12 alone uses 89; within each group the properties are
        /// listed highest pin first.
        /// </summary>
        public TypeGpioSelect1Gpio3 GPIOSelect1GP3FN {
            get { return (TypeGpioSelect1Gpio3) __GetValueUInt(86, "value__gpio_select1_gp3_fn"); }
            set { __SetValueUInt(86, "value__gpio_select1_gp3_fn", (Byte) value); }
        }
        public TypeGpioSelect1Gpio2 GPIOSelect1GP2FN {
            get { return (TypeGpioSelect1Gpio2) __GetValueUInt(86, "value__gpio_select1_gp2_fn"); }
            set { __SetValueUInt(86, "value__gpio_select1_gp2_fn", (Byte) value); }
        }
        public TypeGpioSelect1Gpio1 GPIOSelect1GP1FN {
            get { return (TypeGpioSelect1Gpio1) __GetValueUInt(86, "value__gpio_select1_gp1_fn"); }
            set { __SetValueUInt(86, "value__gpio_select1_gp1_fn", (Byte) value); }
        }
        public TypeGpioSelect1Gpio0 GPIOSelect1GP0FN {
            get { return (TypeGpioSelect1Gpio0) __GetValueUInt(86, "value__gpio_select1_gp0_fn"); }
            set { __SetValueUInt(86, "value__gpio_select1_gp0_fn", (Byte) value); }
        }
        public TypeGpioSelect2Gpio7 GPIOSelect2GP7FN {
            get { return (TypeGpioSelect2Gpio7) __GetValueUInt(87, "value__gpio_select2_gp7_fn"); }
            set { __SetValueUInt(87, "value__gpio_select2_gp7_fn", (Byte) value); }
        }
        public TypeGpioSelect2Gpio6 GPIOSelect2GP6FN {
            get { return (TypeGpioSelect2Gpio6) __GetValueUInt(87, "value__gpio_select2_gp6_fn"); }
            set { __SetValueUInt(87, "value__gpio_select2_gp6_fn", (Byte) value); }
        }
        public TypeGpioSelect2Gpio5 GPIOSelect2GP5FN {
            get { return (TypeGpioSelect2Gpio5) __GetValueUInt(87, "value__gpio_select2_gp5_fn"); }
            set { __SetValueUInt(87, "value__gpio_select2_gp5_fn", (Byte) value); }
        }
        public TypeGpioSelect2Gpio4 GPIOSelect2GP4FN {
            get { return (TypeGpioSelect2Gpio4) __GetValueUInt(87, "value__gpio_select2_gp4_fn"); }
            set { __SetValueUInt(87, "value__gpio_select2_gp4_fn", (Byte) value); }
        }
        public TypeGpioSelect3Gpio11 GPIOSelect3GP11FN {
            get { return (TypeGpioSelect3Gpio11) __GetValueUInt(88, "value__gpio_select3_gp11_fn"); }
            set { __SetValueUInt(88, "value__gpio_select3_gp11_fn", (Byte) value); }
        }
        public TypeGpioSelect3Gpio10 GPIOSelect3GP10FN {
            get { return (TypeGpioSelect3Gpio10) __GetValueUInt(88, "value__gpio_select3_gp10_fn"); }
            set { __SetValueUInt(88, "value__gpio_select3_gp10_fn", (Byte) value); }
        }
        public TypeGpioSelect3Gpio9 GPIOSelect3GP9FN {
            get { return (TypeGpioSelect3Gpio9) __GetValueUInt(88, "value__gpio_select3_gp9_fn"); }
            set { __SetValueUInt(88, "value__gpio_select3_gp9_fn", (Byte) value); }
        }
        public TypeGpioSelect3Gpio8 GPIOSelect3GP8FN {
            get { return (TypeGpioSelect3Gpio8) __GetValueUInt(88, "value__gpio_select3_gp8_fn"); }
            set { __SetValueUInt(88, "value__gpio_select3_gp8_fn", (Byte) value); }
        }
        public TypeGpioSelect4Gpio12 GPIOSelect4GP12FN {
            get { return (TypeGpioSelect4Gpio12) __GetValueUInt(89, "value__gpio_select4_gp12_fn"); }
            set { __SetValueUInt(89, "value__gpio_select4_gp12_fn", (Byte) value); }
        }
        /// <summary>
        /// All twelve digitiser control 1 properties pass 90: ENA, CTC, POLL, the hibernate mode
        /// and SEL1 to SEL8. Each has its own enum type, so a value meant for one of them cannot be
        /// set on another without a cast.
        /// </summary>
        public TypeDigitiserControl1Ena DigitiserControl1AUXADCENA {
            get { return (TypeDigitiserControl1Ena) __GetValueUInt(90, "value__digitiser_control1_auxadc_ena"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_ena", (Byte) value); }
        }
        public TypeDigitiserControl1Ctc DigitiserControl1AUXADCCTC {
            get { return (TypeDigitiserControl1Ctc) __GetValueUInt(90, "value__digitiser_control1_auxadc_ctc"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_ctc", (Byte) value); }
        }
        public TypeDigitiserControl1Poll DigitiserControl1AUXADCPOLL {
            get { return (TypeDigitiserControl1Poll) __GetValueUInt(90, "value__digitiser_control1_auxadc_poll"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_poll", (Byte) value); }
        }
        public TypeDigitiserControl1Hib DigitiserControl1AUXADCHIBMODE {
            get { return (TypeDigitiserControl1Hib) __GetValueUInt(90, "value__digitiser_control1_auxadc_hib_mode"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_hib_mode", (Byte) value); }
        }
        public TypeDigitiserControl1Sel8 DigitiserControl1AUXADCSEL8 {
            get { return (TypeDigitiserControl1Sel8) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel8"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel8", (Byte) value); }
        }
        public TypeDigitiserControl1Sel7 DigitiserControl1AUXADCSEL7 {
            get { return (TypeDigitiserControl1Sel7) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel7"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel7", (Byte) value); }
        }
        public TypeDigitiserControl1Sel6 DigitiserControl1AUXADCSEL6 {
            get { return (TypeDigitiserControl1Sel6) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel6"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel6", (Byte) value); }
        }
        public TypeDigitiserControl1Sel5 DigitiserControl1AUXADCSEL5 {
            get { return (TypeDigitiserControl1Sel5) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel5"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel5", (Byte) value); }
        }
        public TypeDigitiserControl1Sel4 DigitiserControl1AUXADCSEL4 {
            get { return (TypeDigitiserControl1Sel4) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel4"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel4", (Byte) value); }
        }
        public TypeDigitiserControl1Sel3 DigitiserControl1AUXADCSEL3 {
            get { return (TypeDigitiserControl1Sel3) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel3"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel3", (Byte) value); }
        }
        public TypeDigitiserControl1Sel2 DigitiserControl1AUXADCSEL2 {
            get { return (TypeDigitiserControl1Sel2) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel2"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel2", (Byte) value); }
        }
        public TypeDigitiserControl1Sel1 DigitiserControl1AUXADCSEL1 {
            get { return (TypeDigitiserControl1Sel1) __GetValueUInt(90, "value__digitiser_control1_auxadc_sel1"); }
            set { __SetValueUInt(90, "value__digitiser_control1_auxadc_sel1", (Byte) value); }
        }
        /// <summary>
        /// The digitiser control 2 fields share 91. Each property makes its own helper call, so
        /// changing several fields on the same number takes one call per field, in whatever order
        /// the caller writes them.
        /// </summary>
        public TypeDigitiserControl2Mask DigitiserControl2AUXADCMASKMODE {
            get { return (TypeDigitiserControl2Mask) __GetValueUInt(91, "value__digitiser_control2_auxadc_maskmode"); }
            set { __SetValueUInt(91, "value__digitiser_control2_auxadc_maskmode", (Byte) value); }
        }
        public TypeDigitiserControl2Crate DigitiserControl2AUXADCCRATE {
            get { return (TypeDigitiserControl2Crate) __GetValueUInt(91, "value__digitiser_control2_auxadc_crate"); }
            set { __SetValueUInt(91, "value__digitiser_control2_auxadc_crate", (Byte) value); }
        }
        public TypeDigitiserControl2Cal DigitiserControl2AUXADCCAL {
            get { return (TypeDigitiserControl2Cal) __GetValueUInt(91, "value__digitiser_control2_auxadc_cal"); }
            set { __SetValueUInt(91, "value__digitiser_control2_auxadc_cal", (Byte) value); }
        }
        public TypeDigitiserControl2Rbmode DigitiserControl2AUXADCRBMODE {
            get { return (TypeDigitiserControl2Rbmode) __GetValueUInt(91, "value__digitiser_control2_auxadc_rbmode"); }
            set { __SetValueUInt(91, "value__digitiser_control2_auxadc_rbmode", (Byte) value); }
        }
        public TypeDigitiserControl2Wait DigitiserControl2AUXADCWAIT {
            get { return (TypeDigitiserControl2Wait) __GetValueUInt(91, "value__digitiser_control2_auxadc_wait"); }
            set { __SetValueUInt(91, "value__digitiser_control2_auxadc_wait", (Byte) value); }
        }
        /// <summary>
        /// Each of the AUX1 to AUX4 readbacks uses one number, 92 to 95 in order, for three fields:
        /// a scale enum, a reference enum and a UInt16 data value.
        /// </summary>
        public TypeAux1ReadbackScale AUX1ReadbackAUXADCSCALE1 {
            get { return (TypeAux1ReadbackScale) __GetValueUInt(92, "value__aux1_readback_auxadc_scale1"); }
            set { __SetValueUInt(92, "value__aux1_readback_auxadc_scale1", (Byte) value); }
        }
        public TypeAux1ReadbackRef AUX1ReadbackAUXADCREF1 {
            get { return (TypeAux1ReadbackRef) __GetValueUInt(92, "value__aux1_readback_auxadc_ref1"); }
            set { __SetValueUInt(92, "value__aux1_readback_auxadc_ref1", (Byte) value); }
        }
        /// <summary>
        /// UInt16 getters narrow the helper's result with an explicit cast, which in the default
        /// unchecked context keeps only the low 16 bits; the setter passes the UInt16 on unchanged,
        /// widened implicitly.
        /// </summary>
        public UInt16 AUX1ReadbackAUXADCDATA1 {
            get { return (UInt16) __GetValueUInt(92, "value__aux1_readback_auxadc_data1"); }
            set { __SetValueUInt(92, "value__aux1_readback_auxadc_data1", value); }
        }
        public TypeAux2ReadbackScale AUX2ReadbackAUXADCSCALE2 {
            get { return (TypeAux2ReadbackScale) __GetValueUInt(93, "value__aux2_readback_auxadc_scale2"); }
            set { __SetValueUInt(93, "value__aux2_readback_auxadc_scale2", (Byte) value); }
        }
        public TypeAux2ReadbackRef AUX2ReadbackAUXADCREF2 {
            get { return (TypeAux2ReadbackRef) __GetValueUInt(93, "value__aux2_readback_auxadc_ref2"); }
            set { __SetValueUInt(93, "value__aux2_readback_auxadc_ref2", (Byte) value); }
        }
        public UInt16 AUX2ReadbackAUXADCDATA2 {
            get { return (UInt16) __GetValueUInt(93, "value__aux2_readback_auxadc_data2"); }
            set { __SetValueUInt(93, "value__aux2_readback_auxadc_data2", value); }
        }
        public TypeAux3ReadbackScale AUX3ReadbackAUXADCSCALE3 {
            get { return (TypeAux3ReadbackScale) __GetValueUInt(94, "value__aux3_readback_auxadc_scale3"); }
            set { __SetValueUInt(94, "value__aux3_readback_auxadc_scale3", (Byte) value); }
        }
        public TypeAux3ReadbackRef AUX3ReadbackAUXADCREF3 {
            get { return (TypeAux3ReadbackRef) __GetValueUInt(94, "value__aux3_readback_auxadc_ref3"); }
            set { __SetValueUInt(94, "value__aux3_readback_auxadc_ref3", (Byte) value); }
        }
        public UInt16 AUX3ReadbackAUXADCDATA3 {
            get { return (UInt16) __GetValueUInt(94, "value__aux3_readback_auxadc_data3"); }
            set { __SetValueUInt(94, "value__aux3_readback_auxadc_data3", value); }
        }
        public TypeAux4ReadbackScale AUX4ReadbackAUXADCSCALE4 {
            get { return (TypeAux4ReadbackScale) __GetValueUInt(95, "value__aux4_readback_auxadc_scale4"); }
            set { __SetValueUInt(95, "value__aux4_readback_auxadc_scale4", (Byte) value); }
        }
        public TypeAux4ReadbackRef AUX4ReadbackAUXADCREF4 {
            get { return (TypeAux4ReadbackRef) __GetValueUInt(95, "value__aux4_readback_auxadc_ref4"); }
            set { __SetValueUInt(95, "value__aux4_readback_auxadc_ref4", (Byte) value); }
        }
        public UInt16 AUX4ReadbackAUXADCDATA4 {
            get { return (UInt16) __GetValueUInt(95, "value__aux4_readback_auxadc_data4"); }
            set { __SetValueUInt(95, "value__aux4_readback_auxadc_data4", value); }
        }
        /// <summary>
        /// The USB, LINE, battery and chip-temperature readbacks each have a number of their own,
        /// 96 to 99, and a single UInt16 data field; any conversion to physical units is left to
        /// the caller.
        /// </summary>
        public UInt16 USBReadbackAUXADCDATAUSB {
            get { return (UInt16) __GetValueUInt(96, "value__usb_readback_auxadc_data_usb"); }
            set { __SetValueUInt(96, "value__usb_readback_auxadc_data_usb", value); }
        }
        public UInt16 LINEReadbackAUXADCDATALINE {
            get { return (UInt16) __GetValueUInt(97, "value__line_readback_auxadc_data_line"); }
            set { __SetValueUInt(97, "value__line_readback_auxadc_data_line", value); }
        }
        public UInt16 BATTReadbackAUXADCDATABATT {
            get { return (UInt16) __GetValueUInt(98, "value__batt_readback_auxadc_data_batt"); }
            set { __SetValueUInt(98, "value__batt_readback_auxadc_data_batt", value); }
        }
        public UInt16 ChipTempReadbackAUXADCDATACHIPTEMP {
            get { return (UInt16) __GetValueUInt(99, "value__chip_temp_readback_auxadc_data_chiptemp"); }
            set { __SetValueUInt(99, "value__chip_temp_readback_auxadc_data_chiptemp", value); }
        }
        /// <summary>
        /// The four comparator enables share 100, while each comparator's SRCSEL, GT and THR fields
        /// sit on that comparator's own number, 101 to 104.
        /// </summary>
        public TypeGenericComparatorDcmp4 GenericComparatorDCMP4ENA {
            get { return (TypeGenericComparatorDcmp4) __GetValueUInt(100, "value__generic_comparator_dcmp4_ena"); }
            set { __SetValueUInt(100, "value__generic_comparator_dcmp4_ena", (Byte) value); }
        }
        public TypeGenericComparatorDcmp3 GenericComparatorDCMP3ENA {
            get { return (TypeGenericComparatorDcmp3) __GetValueUInt(100, "value__generic_comparator_dcmp3_ena"); }
            set { __SetValueUInt(100, "value__generic_comparator_dcmp3_ena", (Byte) value); }
        }
        public TypeGenericComparatorDcmp2 GenericComparatorDCMP2ENA {
            get { return (TypeGenericComparatorDcmp2) __GetValueUInt(100, "value__generic_comparator_dcmp2_ena"); }
            set { __SetValueUInt(100, "value__generic_comparator_dcmp2_ena", (Byte) value); }
        }
        public TypeGenericComparatorDcmp1 GenericComparatorDCMP0ENA {
            get { return (TypeGenericComparatorDcmp1) __GetValueUInt(100, "value__generic_comparator_dcmp1_ena"); }
            set { __SetValueUInt(100, "value__generic_comparator_dcmp1_ena", (Byte) value); }
        }
        public TypeGenericComparator1Srcsel GenericComparator1DCMP1SRCSEL {
            get { return (TypeGenericComparator1Srcsel) __GetValueUInt(101, "value__generic_comparator1_dcmp1_srcsel"); }
            set { __SetValueUInt(101, "value__generic_comparator1_dcmp1_srcsel", (Byte) value); }
        }
        public TypeGenericComparator1Gt GenericComparator1DCMP1GT {
            get { return (TypeGenericComparator1Gt) __GetValueUInt(101, "value__generic_comparator1_dcmp1_gt"); }
            set { __SetValueUInt(101, "value__generic_comparator1_dcmp1_gt", (Byte) value); }
        }
        /// <summary>
        /// The threshold is exchanged as a raw UInt16 code with no scaling in this class, unlike
        /// the two scaled charger properties further down.
        /// </summary>
        public UInt16 GenericComparator1DCMP1THR {
            get { return (UInt16) __GetValueUInt(101, "value__generic_comparator1_dcmp1_thr"); }
            set { __SetValueUInt(101, "value__generic_comparator1_dcmp1_thr", value); }
        }
        public TypeGenericComparator2Srcsel GenericComparator2DCMP2SRCSEL {
            get { return (TypeGenericComparator2Srcsel) __GetValueUInt(102, "value__generic_comparator2_dcmp2_srcsel"); }
            set { __SetValueUInt(102, "value__generic_comparator2_dcmp2_srcsel", (Byte) value); }
        }
        public TypeGenericComparator2Gt GenericComparator2DCMP2GT {
            get { return (TypeGenericComparator2Gt) __GetValueUInt(102, "value__generic_comparator2_dcmp2_gt"); }
            set { __SetValueUInt(102, "value__generic_comparator2_dcmp2_gt", (Byte) value); }
        }
        public UInt16 GenericComparator2DCMP2THR {
            get { return (UInt16) __GetValueUInt(102, "value__generic_comparator2_dcmp2_thr"); }
            set { __SetValueUInt(102, "value__generic_comparator2_dcmp2_thr", value); }
        }
        public TypeGenericComparator3Srcsel GenericComparator3DCMP3SRCSEL {
            get { return (TypeGenericComparator3Srcsel) __GetValueUInt(103, "value__generic_comparator3_dcmp3_srcsel"); }
            set { __SetValueUInt(103, "value__generic_comparator3_dcmp3_srcsel", (Byte) value); }
        }
        public TypeGenericComparator3Gt GenericComparator3DCMP3GT {
            get { return (TypeGenericComparator3Gt) __GetValueUInt(103, "value__generic_comparator3_dcmp3_gt"); }
            set { __SetValueUInt(103, "value__generic_comparator3_dcmp3_gt", (Byte) value); }
        }
        public UInt16 GenericComparator3DCMP3THR {
            get { return (UInt16) __GetValueUInt(103, "value__generic_comparator3_dcmp3_thr"); }
            set { __SetValueUInt(103, "value__generic_comparator3_dcmp3_thr", value); }
        }
        public TypeGenericComparator4Srcsel GenericComparator4DCMP4SRCSEL {
            get { return (TypeGenericComparator4Srcsel) __GetValueUInt(104, "value__generic_comparator4_dcmp4_srcsel"); }
            set { __SetValueUInt(104, "value__generic_comparator4_dcmp4_srcsel", (Byte) value); }
        }
        public TypeGenericComparator4Gt GenericComparator4DCMP4GT {
            get { return (TypeGenericComparator4Gt) __GetValueUInt(104, "value__generic_comparator4_dcmp4_gt"); }
            set { __SetValueUInt(104, "value__generic_comparator4_dcmp4_gt", (Byte) value); }
        }
        public UInt16 GenericComparator4DCMP4THR {
            get { return (UInt16) __GetValueUInt(104, "value__generic_comparator4_dcmp4_thr"); }
            set { __SetValueUInt(104, "value__generic_comparator4_dcmp4_thr", value); }
        }
        /// <summary>
        /// The charger 1 fields share 105, including the one scaled property, CHGEOCSEL, below.
        /// </summary>
        public TypeBatteryCharger1Ena BatteryCharger1CHGENA {
            get { return (TypeBatteryCharger1Ena) __GetValueUInt(105, "value__battery_charger1_chg_ena"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_ena", (Byte) value); }
        }
        /// <summary>
        /// The field stores a code n and the property presents it as 20 + 10·n; for example, code 3
        /// reads as 50.
        /// </summary>
        public double BatteryCharger1CHGEOCSEL {
            get { double x = __GetValueUInt(105, "value__battery_charger1_chg_eoc_sel"); return 20 + 10 * x; }
            // Setting inverts the mapping with (value − 20) / 10, and the conversion to UInt32
            // drops the fraction, so 55 gives 3.5, is stored as code 3 and reads back as 50. Only
            // 20 plus a whole multiple of 10 round-trips exactly, and the caller must pass at
            // least 20.
            set { __SetValueUInt(105, "value__battery_charger1_chg_eoc_sel", (UInt32) ((value - 20) / 10)); }
        }
        public TypeBatteryCharger1Temp BatteryCharger1CHGTRICKLETEMPCHOKE {
            get { return (TypeBatteryCharger1Temp) __GetValueUInt(105, "value__battery_charger1_chg_trickle_temp_choke"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_trickle_temp_choke", (Byte) value); }
        }
        public TypeBatteryCharger1Usb BatteryCharger1CHGTRICKLEUSBCHOKE {
            get { return (TypeBatteryCharger1Usb) __GetValueUInt(105, "value__battery_charger1_chg_trickle_usb_choke"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_trickle_usb_choke", (Byte) value); }
        }
        public TypeBatteryCharger1Recover BatteryCharger1CHGRECOVERT {
            get { return (TypeBatteryCharger1Recover) __GetValueUInt(105, "value__battery_charger1_chg_recover_t"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_recover_t", (Byte) value); }
        }
        public TypeBatteryCharger1EndAct BatteryCharger1CHGENDACT {
            get { return (TypeBatteryCharger1EndAct) __GetValueUInt(105, "value__battery_charger1_chg_end_act"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_end_act", (Byte) value); }
        }
        public TypeBatteryCharger1Fast BatteryCharger1CHGFAST {
            get { return (TypeBatteryCharger1Fast) __GetValueUInt(105, "value__battery_charger1_chg_fast"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_fast", (Byte) value); }
        }
        public TypeBatteryCharger1FastUsb BatteryCharger1CHGFASTUSBTHROTTLE {
            get { return (TypeBatteryCharger1FastUsb) __GetValueUInt(105, "value__battery_charger1_chg_fast_usb_throttle"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_fast_usb_throttle", (Byte) value); }
        }
        /// <summary>
        /// The four monitor fields on 105, NTC, hot, cold and chip temperature, each have their own
        /// enum type and their own key, so each is read and written separately.
        /// </summary>
        public TypeBatteryCharger1Ntc BatteryCharger1CHGNTCMON {
            get { return (TypeBatteryCharger1Ntc) __GetValueUInt(105, "value__battery_charger1_chg_ntc_mon"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_ntc_mon", (Byte) value); }
        }
        public TypeBatteryCharger1Hot BatteryCharger1CHGBATTHOTMON {
            get { return (TypeBatteryCharger1Hot) __GetValueUInt(105, "value__battery_charger1_chg_batt_hot_mon"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_batt_hot_mon", (Byte) value); }
        }
        public TypeBatteryCharger1Cold BatteryCharger1CHGBATTCOLD {
            get { return (TypeBatteryCharger1Cold) __GetValueUInt(105, "value__battery_charger1_chg_batt_cold"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_batt_cold", (Byte) value); }
        }
        public TypeBatteryCharger1Chip BatteryCharger1CHGCHIPTEMPMON {
            get { return (TypeBatteryCharger1Chip) __GetValueUInt(105, "value__battery_charger1_chg_chip_temp_mon"); }
            set { __SetValueUInt(105, "value__battery_charger1_chg_chip_temp_mon", (Byte) value); }
        }
        /// <summary>
        /// The charger 2 fields share 106: CHGACTIVE, CHGPAUSE and CHGSTS, the scaled CHGTIME, the
        /// wall feedback mask, and the trickle, voltage and current selects.
        /// </summary>
        public TypeBatteryCharger2Active BatteryCharger2CHGACTIVE {
            get { return (TypeBatteryCharger2Active) __GetValueUInt(106, "value__battery_charger2_chg_active"); }
            set { __SetValueUInt(106, "value__battery_charger2_chg_active", (Byte) value); }
        }
        public TypeBatteryCharger2Pause BatteryCharger2CHGPAUSE {
            get { return (TypeBatteryCharger2Pause) __GetValueUInt(106, "value__battery_charger2_chg_pause"); }
            set { __SetValueUInt(106, "value__battery_charger2_chg_pause", (Byte) value); }
        }
        public TypeBatteryCharger2Sts BatteryCharger2CHGSTS {
            get { return (TypeBatteryCharger2Sts) __GetValueUInt(106, "value__battery_charger2_chg_sts"); }
            set { __SetValueUInt(106, "value__battery_charger2_chg_sts", (Byte) value); }
        }
        /// <summary>
        /// Code n is presented as 60 + 30·n; for example, code 2 reads as 120.
        /// </summary>
        public double BatteryCharger2CHGTIME {
            get { double x = __GetValueUInt(106, "value__battery_charger2_chg_time"); return 60 + 30 * x; }
            // Writing computes (value − 60) / 30 and drops the fraction: 100 gives 1.33, is stored
            // as code 1 and reads back as 90. Only 60 plus a whole multiple of 30 round-trips
            // exactly, and the caller must pass at least 60.
            set { __SetValueUInt(106, "value__battery_charger2_chg_time", (UInt32) ((value - 60) / 30)); }
        }
        public TypeBatteryCharger2Mask BatteryCharger2CHGMASKWALLFB {
            get { return (TypeBatteryCharger2Mask) __GetValueUInt(106, "value__battery_charger2_chg_mask_wall_fb"); }
            set { __SetValueUInt(106, "value__battery_charger2_chg_mask_wall_fb", (Byte) value); }
        }
        public TypeBatteryCharger2Trickle BatteryCharger2CHGTRICKLESEL {
            get { return (TypeBatteryCharger2Trickle) __GetValueUInt(106, "value__battery_charger2_chg_trickle_sel"); }
            set { __SetValueUInt(106, "value__battery_charger2_chg_trickle_sel", (Byte) value); }
        }
        public TypeBatteryCharger2Vsel BatteryCharger2CHGVSEL {
            get { return (TypeBatteryCharger2Vsel) __GetValueUInt(106, "value__battery_charger2_chg_vsel"); }
            set { __SetValueUInt(106, "value__battery_charger2_chg_vsel", (Byte) value); }
        }
        public TypeBatteryCharger2Isel BatteryCharger2CHGISEL {
            get { return (TypeBatteryCharger2Isel) __GetValueUInt(106, "value__battery_charger2_chg_isel"); }
            set { __SetValueUInt(106, "value__battery_charger2_chg_isel", (Byte) value); }
        }
        /// <summary>
        /// The charger 3 fields share 107; this part exposes CHGFRC and CHGTHROTTLET on that
        /// number, both as unscaled enums.
        /// </summary>
        public TypeBatteryCharger3Frc BatteryCharger3CHGFRC {
            get { return (TypeBatteryCharger3Frc) __GetValueUInt(107, "value__battery_charger3_chg_frc"); }
            set { __SetValueUInt(107, "value__battery_charger3_chg_frc", (Byte) value); }
        }
        public TypeBatteryCharger3Throttle BatteryCharger3CHGTHROTTLET {
            get { return (TypeBatteryCharger3Throttle) __GetValueUInt(107, "value__battery_charger3_chg_throttle_t"); }
            set { __SetValueUInt(107, "value__battery_charger3_chg_throttle_t", (Byte) value); }
        }
    }
}

/*
 * Exposes a set of named fields as typed properties on a partial class, by passing each one to two
 * shared helpers, __GetValueUInt and __SetValueUInt, together with a leading index and a string
 * key. Fields that belong together share the same index (74 through 85) and are told apart only by
 * their key, so the helpers must find the field's bits from that pair. Two volume properties turn
 * a raw unsigned count into a signed double with a fixed offset and step, and turn it back on
 * write. Every other property casts the raw number to its own enum type when read and casts the
 * enum to a byte when written. Each property is independent: no call order is needed, and no
 * property reads another before writing.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
    public partial class Wm8350
    {
        /// <summary>
        /// A signed level in one-unit steps, offset by 57 from the raw field stored under index 74
        /// with key "value__out2r_volume_out2r_vol"; both accessors must use the same index and key
        /// or reads and writes would hit different fields.
        /// </summary>
        public double OUT2RVolumeOUT2RVOL
        {
            get
            {
                // The raw unsigned count is widened to double here, so the subtraction on the next
                // line can give a negative result instead of wrapping around as unsigned
                // arithmetic would.
                double value = __GetValueUInt(74, "value__out2r_volume_out2r_vol");
                // Worked values: raw 0 reads as -57, raw 57 reads as 0, raw 63 reads as 6; each
                // raw step moves the result by exactly 1.
                return -57d + value;
            }
            set
            {
                // Inverts the getter by adding 57 back; the uint cast drops any fraction, so -20.7
                // becomes 36.3, is stored as 36, and reads back as -21. Callers should keep the
                // value at or above -57 so the sum stays non-negative before the cast.
                __SetValueUInt(74, "value__out2r_volume_out2r_vol", (uint)(value - -57d));
            }
        }

        /// <summary>
        /// One of two fields kept under index 75, next to the beep volume below; the key string
        /// alone separates them, so the two properties can be set in either order.
        /// </summary>
        public TypeBeepVolumeOut2r BEEPVolumeIN3RTOOUT2R
        {
            get
            {
                // C# lets any raw number be cast to an enum, so this returns a value even when the
                // stored number matches no named member of TypeBeepVolumeOut2r; callers that
                // switch on it should allow for that.
                return (TypeBeepVolumeOut2r)__GetValueUInt(75, "value__beep_volume_in3r_to_out2r");
            }
            set
            {
                // The enum is narrowed to byte before it reaches the helper, so only the low 8
                // bits of its underlying value are passed on; the enum members are expected to fit
                // in that range.
                __SetValueUInt(75, "value__beep_volume_in3r_to_out2r", (byte)value);
            }
        }

        /// <summary>
        /// A signed level in steps of 3 starting at -15, stored under the same index 75 as
        /// BEEPVolumeIN3RTOOUT2R but with its own key.
        /// </summary>
        public double BEEPVolumeIN3ROUT2RVOL
        {
            get
            {
                double value = __GetValueUInt(75, "value__beep_volume_in3r_out2r_vol");
                // Worked values: raw 0 reads as -15, raw 5 reads as 0, raw 7 reads as 6; every raw
                // step adds 3.
                return -15d + 3 * value;
            }
            set
            {
                // Reverses the getter: the value is offset by 15 and divided by 3, then the uint
                // cast drops the remainder. 0 gives 15/3 = 5 exactly, but -10 gives 5/3 ≈ 1.67, is
                // stored as 1, and reads back as -12. Only values that are -15 plus a multiple of
                // 3 survive a write and read unchanged.
                __SetValueUInt(75, "value__beep_volume_in3r_out2r_vol", (uint)((value - -15d) / 3));
            }
        }

        /// <summary>
        /// First of five fields grouped under index 76; all five pass the same index, and each
        /// passes its own key, so writing one is left to the helpers to keep apart from the other
        /// four.
        /// </summary>
        public TypeAiFormatingBclk AIFormatingAIFBCLKINV
        {
            get
            {
                return (TypeAiFormatingBclk)__GetValueUInt(76, "value__ai_formating_aif_bclk_inv");
            }
            set
            {
                // Same write pattern as the rest of the file: enum to byte, then handed to the
                // helper with the shared index and this field's key.
                __SetValueUInt(76, "value__ai_formating_aif_bclk_inv", (byte)value);
            }
        }

        /// <summary>
        /// Its enum type is spelled TypeAiFormattingTri while its neighbours use TypeAiFormating;
        /// the key string still follows the "ai_formating" spelling used by the other fields under
        /// index 76.
        /// </summary>
        public TypeAiFormattingTri AIFormatingAIFTRI
        {
            get
            {
                return (TypeAiFormattingTri)__GetValueUInt(76, "value__ai_formating_aif_tri");
            }
            set
            {
                __SetValueUInt(76, "value__ai_formating_aif_tri", (byte)value);
            }
        }

        public TypeAiFormatingLrclk AIFormatingAIFLRCLKINV
        {
            get
            {
                return (TypeAiFormatingLrclk)__GetValueUInt(76, "value__ai_formating_aif_lrclk_inv");
            }
            set
            {
                __SetValueUInt(76, "value__ai_formating_aif_lrclk_inv", (byte)value);
            }
        }

        /// <summary>
        /// Fourth of the five fields under index 76; its value, like the others, is stored and read
        /// as a plain number cast to TypeAiFormatingWl.
        /// </summary>
        public TypeAiFormatingWl AIFormatingAIFWL
        {
            get
            {
                return (TypeAiFormatingWl)__GetValueUInt(76, "value__ai_formating_aif_wl");
            }
            set
            {
                __SetValueUInt(76, "value__ai_formating_aif_wl", (byte)value);
            }
        }

        /// <summary>
        /// Last of the five fields under index 76; nothing in these properties checks one field's
        /// value against another, so any mix of the five enums can be written.
        /// </summary>
        public TypeAiFormatingFmt AIFormatingAIFFMT
        {
            get
            {
                return (TypeAiFormatingFmt)__GetValueUInt(76, "value__ai_formating_aif_fmt");
            }
            set
            {
                __SetValueUInt(76, "value__ai_formating_aif_fmt", (byte)value);
            }
        }

        /// <summary>
        /// First of five fields grouped under index 77, with keys all starting
        /// "value__adc_dac_comp_"; each getter and setter pair follows the cast pattern used
        /// throughout the file.
        /// </summary>
        public TypeAdcDacCompDaccomp ADCDACCompDACCOMP
        {
            get
            {
                return (TypeAdcDacCompDaccomp)__GetValueUInt(77, "value__adc_dac_comp_dac_comp");
            }
            set
            {
                __SetValueUInt(77, "value__adc_dac_comp_dac_comp", (byte)value);
            }
        }

        /// <summary>
        /// Shares index 77 with ADCDACCompDACCOMP but keeps its own key and enum type, so the two
        /// are set separately and neither property updates the other.
        /// </summary>
        public TypeAdcDacCompDacmode ADCDACCompDACCOMPMODE
        {
            get
            {
                return (TypeAdcDacCompDacmode)__GetValueUInt(77, "value__adc_dac_comp_dac_compmode");
            }
            set
            {
                __SetValueUInt(77, "value__adc_dac_comp_dac_compmode", (byte)value);
            }
        }

        public TypeAdcDacCompAdccomp ADCDACCompADCCOMP
        {
            get
            {
                return (TypeAdcDacCompAdccomp)__GetValueUInt(77, "value__adc_dac_comp_adc_comp");
            }
            set
            {
                __SetValueUInt(77, "value__adc_dac_comp_adc_comp", (byte)value);
            }
        }

        /// <summary>
        /// Separate key and enum type from ADCDACCompADCCOMP under the same index 77; as with the
        /// other pairs, the code links them only by that shared index.
        /// </summary>
        public TypeAdcDacCompAdcmode ADCDACCompADCCOMPMODE
        {
            get
            {
                return (TypeAdcDacCompAdcmode)__GetValueUInt(77, "value__adc_dac_comp_adc_compmode");
            }
            set
            {
                __SetValueUInt(77, "value__adc_dac_comp_adc_compmode", (byte)value);
            }
        }

        /// <summary>
        /// Fifth and last field under index 77; the byte cast in the setter and the unchecked enum
        /// cast in the getter behave as in every other enum property here.
        /// </summary>
        public TypeAdcDacCompLoop ADCDACCompLOOPBACK
        {
            get
            {
                return (TypeAdcDacCompLoop)__GetValueUInt(77, "value__adc_dac_comp_loopback");
            }
            set
            {
                __SetValueUInt(77, "value__adc_dac_comp_loopback", (byte)value);
            }
        }

        /// <summary>
        /// First of five fields grouped under index 78, all with keys starting
        /// "value__ai_adc_control_".
        /// </summary>
        public TypeAiAdcControlPd AIADCControlAIFADCPD
        {
            get
            {
                return (TypeAiAdcControlPd)__GetValueUInt(78, "value__ai_adc_control_aifadc_pd");
            }
            set
            {
                __SetValueUInt(78, "value__ai_adc_control_aifadc_pd", (byte)value);
            }
        }

        /// <summary>
        /// The left-channel source field under index 78; its right-channel counterpart below has a
        /// different key and enum type, so each must be set on its own.
        /// </summary>
        public TypeAiAdcControlAdcl AIADCControlAIFADCLSRC
        {
            get
            {
                return (TypeAiAdcControlAdcl)__GetValueUInt(78, "value__ai_adc_control_aifadcl_src");
            }
            set
            {
                __SetValueUInt(78, "value__ai_adc_control_aifadcl_src", (byte)value);
            }
        }

        public TypeAiAdcControlAdcr AIADCControlAIFADCRSRC
        {
            get
            {
                return (TypeAiAdcControlAdcr)__GetValueUInt(78, "value__ai_adc_control_aifadcr_src");
            }
            set
            {
                __SetValueUInt(78, "value__ai_adc_control_aifadcr_src", (byte)value);
            }
        }

        /// <summary>
        /// Shares index 78 with AIADCControlAIFADCTDM below; the two keys differ only by the
        /// "_chan" suffix, so the key strings must be copied exactly for each property to reach its
        /// own field.
        /// </summary>
        public TypeAiAdcControlChan AIADCControlAIFADCTDMCHAN
        {
            get
            {
                return (TypeAiAdcControlChan)__GetValueUInt(78, "value__ai_adc_control_aifadc_tdm_chan");
            }
            set
            {
                __SetValueUInt(78, "value__ai_adc_control_aifadc_tdm_chan", (byte)value);
            }
        }

        public TypeAiAdcControlTdm AIADCControlAIFADCTDM
        {
            get
            {
                return (TypeAiAdcControlTdm)__GetValueUInt(78, "value__ai_adc_control_aifadc_tdm");
            }
            set
            {
                __SetValueUInt(78, "value__ai_adc_control_aifadc_tdm", (byte)value);
            }
        }

        /// <summary>
        /// First of seven fields grouped under index 79, the largest group of audio fields in this
        /// file, all with keys starting "value__ai_dac_control_".
        /// </summary>
        public TypeAiDacControlMstr AIDACControlBCLKMSTR
        {
            get
            {
                return (TypeAiDacControlMstr)__GetValueUInt(79, "value__ai_dac_control_bclk_mstr");
            }
            set
            {
                __SetValueUInt(79, "value__ai_dac_control_bclk_mstr", (byte)value);
            }
        }

        /// <summary>
        /// Stored under index 79 with its own key; reading it returns whatever number the helper
        /// gives back, cast to TypeAiDacControlPd without range checks.
        /// </summary>
        public TypeAiDacControlPd AIDACControlAIFDACPD
        {
            get
            {
                return (TypeAiDacControlPd)__GetValueUInt(79, "value__ai_dac_control_aifdac_pd");
            }
            set
            {
                __SetValueUInt(79, "value__ai_dac_control_aifdac_pd", (byte)value);
            }
        }

        /// <summary>
        /// Left and right DAC source fields sit side by side under index 79 with different keys and
        /// enum types, so each channel is configured with its own property.
        /// </summary>
        public TypeAiDacControlDacl AIDACControlDACLSRC
        {
            get
            {
                return (TypeAiDacControlDacl)__GetValueUInt(79, "value__ai_dac_control_dacl_src");
            }
            set
            {
                __SetValueUInt(79, "value__ai_dac_control_dacl_src", (byte)value);
            }
        }

        public TypeAiDacControlDacr AIDACControlDACRSRC
        {
            get
            {
                return (TypeAiDacControlDacr)__GetValueUInt(79, "value__ai_dac_control_dacr_src");
            }
            set
            {
                __SetValueUInt(79, "value__ai_dac_control_dacr_src", (byte)value);
            }
        }

        /// <summary>
        /// Like the matching ADC pair under index 78, this and AIDACControlAIFDACTDM differ in key
        /// only by the "_chan" suffix; both sit under index 79.
        /// </summary>
        public TypeAiDacControlChan AIDACControlAIFDACTDMCHAN
        {
            get
            {
                return (TypeAiDacControlChan)__GetValueUInt(79, "value__ai_dac_control_aifdac_tdm_chan");
            }
            set
            {
                __SetValueUInt(79, "value__ai_dac_control_aifdac_tdm_chan", (byte)value);
            }
        }

        public TypeAiDacControlTdm AIDACControlAIFDACTDM
        {
            get
            {
                return (TypeAiDacControlTdm)__GetValueUInt(79, "value__ai_dac_control_aifdac_tdm");
            }
            set
            {
                __SetValueUInt(79, "value__ai_dac_control_aifdac_tdm", (byte)value);
            }
        }

        /// <summary>
        /// Last of the seven fields under index 79; as elsewhere, the setter narrows the enum to
        /// byte before calling the helper.
        /// </summary>
        public TypeAiDacControlBoost AIDACControlDACBOOST
        {
            get
            {
                return (TypeAiDacControlBoost)__GetValueUInt(79, "value__ai_dac_control_dac_boost");
            }
            set
            {
                __SetValueUInt(79, "value__ai_dac_control_dac_boost", (byte)value);
            }
        }

        /// <summary>
        /// First of thirteen per-pin fields under index 80, one property per pin from 12 down to 0.
        /// Each pin has its own enum type, so assigning GPIODebounceGPIO5DB = GPIODebounceGPIO4DB
        /// will not compile without an explicit cast.
        /// </summary>
        public TypeGpioDebounceGpio12 GPIODebounceGPIO12DB
        {
            get
            {
                // Every pin property in this group reads through the same index 80 and differs
                // only in the pin number within the key string, such as "gpio12_db".
                return (TypeGpioDebounceGpio12)__GetValueUInt(80, "value__gpio_debounce_gpio12_db");
            }
            set
            {
                // Writing one pin's field goes through the helper with that pin's key alone; the
                // other twelve pin properties under index 80 are not touched by this setter.
                __SetValueUInt(80, "value__gpio_debounce_gpio12_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio11 GPIODebounceGPIO11DB
        {
            get
            {
                return (TypeGpioDebounceGpio11)__GetValueUInt(80, "value__gpio_debounce_gpio11_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio11_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio10 GPIODebounceGPIO10DB
        {
            get
            {
                return (TypeGpioDebounceGpio10)__GetValueUInt(80, "value__gpio_debounce_gpio10_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio10_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio9 GPIODebounceGPIO9DB
        {
            get
            {
                return (TypeGpioDebounceGpio9)__GetValueUInt(80, "value__gpio_debounce_gpio9_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio9_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio8 GPIODebounceGPIO8DB
        {
            get
            {
                return (TypeGpioDebounceGpio8)__GetValueUInt(80, "value__gpio_debounce_gpio8_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio8_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio7 GPIODebounceGPIO7DB
        {
            get
            {
                return (TypeGpioDebounceGpio7)__GetValueUInt(80, "value__gpio_debounce_gpio7_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio7_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio6 GPIODebounceGPIO6DB
        {
            get
            {
                return (TypeGpioDebounceGpio6)__GetValueUInt(80, "value__gpio_debounce_gpio6_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio6_db", (byte)value);
            }
        }

        /// <summary>
        /// Pin 5 of the index 80 group; the pattern is identical for all thirteen pins, so adding
        /// or changing a pin means editing its enum type, its key and both accessors together.
        /// </summary>
        public TypeGpioDebounceGpio5 GPIODebounceGPIO5DB
        {
            get
            {
                return (TypeGpioDebounceGpio5)__GetValueUInt(80, "value__gpio_debounce_gpio5_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio5_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio4 GPIODebounceGPIO4DB
        {
            get
            {
                return (TypeGpioDebounceGpio4)__GetValueUInt(80, "value__gpio_debounce_gpio4_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio4_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio3 GPIODebounceGPIO3DB
        {
            get
            {
                return (TypeGpioDebounceGpio3)__GetValueUInt(80, "value__gpio_debounce_gpio3_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio3_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio2 GPIODebounceGPIO2DB
        {
            get
            {
                return (TypeGpioDebounceGpio2)__GetValueUInt(80, "value__gpio_debounce_gpio2_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio2_db", (byte)value);
            }
        }

        public TypeGpioDebounceGpio1 GPIODebounceGPIO1DB
        {
            get
            {
                return (TypeGpioDebounceGpio1)__GetValueUInt(80, "value__gpio_debounce_gpio1_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio1_db", (byte)value);
            }
        }

        /// <summary>
        /// Pin 0, the last of the thirteen debounce fields under index 80.
        /// </summary>
        public TypeGpioDebounceGpio0 GPIODebounceGPIO0DB
        {
            get
            {
                return (TypeGpioDebounceGpio0)__GetValueUInt(80, "value__gpio_debounce_gpio0_db");
            }
            set
            {
                __SetValueUInt(80, "value__gpio_debounce_gpio0_db", (byte)value);
            }
        }

        /// <summary>
        /// Thirteen per-pin fields under index 81, laid out like the debounce group: pins 12 down
        /// to 0, one enum type each, keys of the form "value__gpio_pull_up_gpN_pu".
        /// </summary>
        public TypeGpioPullUpGpio12 GPIOPullUpGP12PU
        {
            get
            {
                // The key here uses "gp12" while the enum type uses "Gpio12"; the helper matches
                // only the key string, so the key spelling is what must stay consistent between
                // getter and setter.
                return (TypeGpioPullUpGpio12)__GetValueUInt(81, "value__gpio_pull_up_gp12_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp12_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio11 GPIOPullUpGP11PU
        {
            get
            {
                return (TypeGpioPullUpGpio11)__GetValueUInt(81, "value__gpio_pull_up_gp11_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp11_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio10 GPIOPullUpGP10PU
        {
            get
            {
                return (TypeGpioPullUpGpio10)__GetValueUInt(81, "value__gpio_pull_up_gp10_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp10_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio9 GPIOPullUpGP9PU
        {
            get
            {
                return (TypeGpioPullUpGpio9)__GetValueUInt(81, "value__gpio_pull_up_gp9_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp9_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio8 GPIOPullUpGP8PU
        {
            get
            {
                return (TypeGpioPullUpGpio8)__GetValueUInt(81, "value__gpio_pull_up_gp8_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp8_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio7 GPIOPullUpGP7PU
        {
            get
            {
                return (TypeGpioPullUpGpio7)__GetValueUInt(81, "value__gpio_pull_up_gp7_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp7_pu", (byte)value);
            }
        }

        /// <summary>
        /// Pin 6 of the index 81 group; its enum type is distinct from the pull-down type for the
        /// same pin, so values from one group cannot be assigned to the other without a cast.
        /// </summary>
        public TypeGpioPullUpGpio6 GPIOPullUpGP6PU
        {
            get
            {
                return (TypeGpioPullUpGpio6)__GetValueUInt(81, "value__gpio_pull_up_gp6_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp6_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio5 GPIOPullUpGP5PU
        {
            get
            {
                return (TypeGpioPullUpGpio5)__GetValueUInt(81, "value__gpio_pull_up_gp5_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp5_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio4 GPIOPullUpGP4PU
        {
            get
            {
                return (TypeGpioPullUpGpio4)__GetValueUInt(81, "value__gpio_pull_up_gp4_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp4_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio3 GPIOPullUpGP3PU
        {
            get
            {
                return (TypeGpioPullUpGpio3)__GetValueUInt(81, "value__gpio_pull_up_gp3_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp3_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio2 GPIOPullUpGP2PU
        {
            get
            {
                return (TypeGpioPullUpGpio2)__GetValueUInt(81, "value__gpio_pull_up_gp2_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp2_pu", (byte)value);
            }
        }

        public TypeGpioPullUpGpio1 GPIOPullUpGP1PU
        {
            get
            {
                return (TypeGpioPullUpGpio1)__GetValueUInt(81, "value__gpio_pull_up_gp1_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp1_pu", (byte)value);
            }
        }

        /// <summary>
        /// Pin 0, the last of the thirteen pull-up fields under index 81.
        /// </summary>
        public TypeGpioPullUpGpio0 GPIOPullUpGP0PU
        {
            get
            {
                return (TypeGpioPullUpGpio0)__GetValueUInt(81, "value__gpio_pull_up_gp0_pu");
            }
            set
            {
                __SetValueUInt(81, "value__gpio_pull_up_gp0_pu", (byte)value);
            }
        }

        /// <summary>
        /// Thirteen per-pin fields under index 82, mirroring the pull-up group under index 81. The
        /// two groups are separate properties with separate indices, and the code places no rule
        /// between the pull-up and pull-down settings of the same pin, so any combination can be
        /// written.
        /// </summary>
        public TypeGpioPullDownGpio12 GPIOPullDownGP12PD
        {
            get
            {
                // Read path for pin 12 under index 82; as in every getter here, the raw number is
                // cast without checking that it names a member of TypeGpioPullDownGpio12.
                return (TypeGpioPullDownGpio12)__GetValueUInt(82, "value__gpio_pull_down_gp12_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp12_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio11 GPIOPullDownGP11PD
        {
            get
            {
                return (TypeGpioPullDownGpio11)__GetValueUInt(82, "value__gpio_pull_down_gp11_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp11_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio10 GPIOPullDownGP10PD
        {
            get
            {
                return (TypeGpioPullDownGpio10)__GetValueUInt(82, "value__gpio_pull_down_gp10_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp10_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio9 GPIOPullDownGP9PD
        {
            get
            {
                return (TypeGpioPullDownGpio9)__GetValueUInt(82, "value__gpio_pull_down_gp9_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp9_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio8 GPIOPullDownGP8PD
        {
            get
            {
                return (TypeGpioPullDownGpio8)__GetValueUInt(82, "value__gpio_pull_down_gp8_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp8_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio7 GPIOPullDownGP7PD
        {
            get
            {
                return (TypeGpioPullDownGpio7)__GetValueUInt(82, "value__gpio_pull_down_gp7_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp7_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio6 GPIOPullDownGP6PD
        {
            get
            {
                return (TypeGpioPullDownGpio6)__GetValueUInt(82, "value__gpio_pull_down_gp6_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp6_pd", (byte)value);
            }
        }

        /// <summary>
        /// Pin 5 of the index 82 group, following the same get and set pattern as the other twelve
        /// pins.
        /// </summary>
        public TypeGpioPullDownGpio5 GPIOPullDownGP5PD
        {
            get
            {
                return (TypeGpioPullDownGpio5)__GetValueUInt(82, "value__gpio_pull_down_gp5_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp5_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio4 GPIOPullDownGP4PD
        {
            get
            {
                return (TypeGpioPullDownGpio4)__GetValueUInt(82, "value__gpio_pull_down_gp4_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp4_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio3 GPIOPullDownGP3PD
        {
            get
            {
                return (TypeGpioPullDownGpio3)__GetValueUInt(82, "value__gpio_pull_down_gp3_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp3_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio2 GPIOPullDownGP2PD
        {
            get
            {
                return (TypeGpioPullDownGpio2)__GetValueUInt(82, "value__gpio_pull_down_gp2_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp2_pd", (byte)value);
            }
        }

        public TypeGpioPullDownGpio1 GPIOPullDownGP1PD
        {
            get
            {
                return (TypeGpioPullDownGpio1)__GetValueUInt(82, "value__gpio_pull_down_gp1_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp1_pd", (byte)value);
            }
        }

        /// <summary>
        /// Pin 0, the last of the thirteen pull-down fields under index 82.
        /// </summary>
        public TypeGpioPullDownGpio0 GPIOPullDownGP0PD
        {
            get
            {
                return (TypeGpioPullDownGpio0)__GetValueUInt(82, "value__gpio_pull_down_gp0_pd");
            }
            set
            {
                __SetValueUInt(82, "value__gpio_pull_down_gp0_pd", (byte)value);
            }
        }

        /// <summary>
        /// The only field this file reads or writes under index 83, with key
        /// "value__gpio_control_gp_dbtime"; it is a single value rather than one per pin.
        /// </summary>
        public TypeGpioControlTime GPIOControlGPDBTIME
        {
            get
            {
                return (TypeGpioControlTime)__GetValueUInt(83, "value__gpio_control_gp_dbtime");
            }
            set
            {
                __SetValueUInt(83, "value__gpio_control_gp_dbtime", (byte)value);
            }
        }

        /// <summary>
        /// Thirteen per-pin fields under index 84, pins 12 down to 0, with keys of the form
        /// "value__gpio_configuration_gpN_dir" and a separate enum type for each pin.
        /// </summary>
        public TypeGpioConfigurationGpio12 GPIOConfigurationGP12DIR
        {
            get
            {
                // Pin 12 of the index 84 group; the getter gives back the helper's raw number cast
                // to TypeGpioConfigurationGpio12.
                return (TypeGpioConfigurationGpio12)__GetValueUInt(84, "value__gpio_configuration_gp12_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp12_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio11 GPIOConfigurationGP11DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio11)__GetValueUInt(84, "value__gpio_configuration_gp11_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp11_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio10 GPIOConfigurationGP10DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio10)__GetValueUInt(84, "value__gpio_configuration_gp10_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp10_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio9 GPIOConfigurationGP9DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio9)__GetValueUInt(84, "value__gpio_configuration_gp9_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp9_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio8 GPIOConfigurationGP8DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio8)__GetValueUInt(84, "value__gpio_configuration_gp8_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp8_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio7 GPIOConfigurationGP7DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio7)__GetValueUInt(84, "value__gpio_configuration_gp7_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp7_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio6 GPIOConfigurationGP6DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio6)__GetValueUInt(84, "value__gpio_configuration_gp6_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp6_dir", (byte)value);
            }
        }

        /// <summary>
        /// Pin 5 under index 84; like all per-pin setters, it passes only this pin's key, so
        /// writing it does not go through any of the other twelve pin properties.
        /// </summary>
        public TypeGpioConfigurationGpio5 GPIOConfigurationGP5DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio5)__GetValueUInt(84, "value__gpio_configuration_gp5_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp5_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio4 GPIOConfigurationGP4DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio4)__GetValueUInt(84, "value__gpio_configuration_gp4_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp4_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio3 GPIOConfigurationGP3DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio3)__GetValueUInt(84, "value__gpio_configuration_gp3_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp3_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio2 GPIOConfigurationGP2DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio2)__GetValueUInt(84, "value__gpio_configuration_gp2_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp2_dir", (byte)value);
            }
        }

        public TypeGpioConfigurationGpio1 GPIOConfigurationGP1DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio1)__GetValueUInt(84, "value__gpio_configuration_gp1_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp1_dir", (byte)value);
            }
        }

        /// <summary>
        /// Pin 0, the last of the thirteen fields under index 84.
        /// </summary>
        public TypeGpioConfigurationGpio0 GPIOConfigurationGP0DIR
        {
            get
            {
                return (TypeGpioConfigurationGpio0)__GetValueUInt(84, "value__gpio_configuration_gp0_dir");
            }
            set
            {
                __SetValueUInt(84, "value__gpio_configuration_gp0_dir", (byte)value);
            }
        }

        /// <summary>
        /// Per-pin fields under index 85 with keys of the form "value__gpio_polarity_gpN_cfg"; this
        /// file defines pins 12 down to 4.
        /// </summary>
        public TypeGpioPolarityGpio12 GPIOPolarityGP12CFG
        {
            get
            {
                // Reads pin 12 from index 85 and casts it to TypeGpioPolarityGpio12, as in the
                // other per-pin groups.
                return (TypeGpioPolarityGpio12)__GetValueUInt(85, "value__gpio_polarity_gp12_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp12_cfg", (byte)value);
            }
        }

        public TypeGpioPolarityGpio11 GPIOPolarityGP11CFG
        {
            get
            {
                return (TypeGpioPolarityGpio11)__GetValueUInt(85, "value__gpio_polarity_gp11_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp11_cfg", (byte)value);
            }
        }

        public TypeGpioPolarityGpio10 GPIOPolarityGP10CFG
        {
            get
            {
                return (TypeGpioPolarityGpio10)__GetValueUInt(85, "value__gpio_polarity_gp10_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp10_cfg", (byte)value);
            }
        }

        public TypeGpioPolarityGpio9 GPIOPolarityGP9CFG
        {
            get
            {
                return (TypeGpioPolarityGpio9)__GetValueUInt(85, "value__gpio_polarity_gp9_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp9_cfg", (byte)value);
            }
        }

        public TypeGpioPolarityGpio8 GPIOPolarityGP8CFG
        {
            get
            {
                return (TypeGpioPolarityGpio8)__GetValueUInt(85, "value__gpio_polarity_gp8_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp8_cfg", (byte)value);
            }
        }

        public TypeGpioPolarityGpio7 GPIOPolarityGP7CFG
        {
            get
            {
                return (TypeGpioPolarityGpio7)__GetValueUInt(85, "value__gpio_polarity_gp7_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp7_cfg", (byte)value);
            }
        }

        public TypeGpioPolarityGpio6 GPIOPolarityGP6CFG
        {
            get
            {
                return (TypeGpioPolarityGpio6)__GetValueUInt(85, "value__gpio_polarity_gp6_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp6_cfg", (byte)value);
            }
        }

        /// <summary>
        /// Pin 5 under index 85; its enum type cannot be mixed with pin 5's types from the
        /// debounce, pull-up, pull-down or direction groups without an explicit cast.
        /// </summary>
        public TypeGpioPolarityGpio5 GPIOPolarityGP5CFG
        {
            get
            {
                return (TypeGpioPolarityGpio5)__GetValueUInt(85, "value__gpio_polarity_gp5_cfg");
            }
            set
            {
                __SetValueUInt(85, "value__gpio_polarity_gp5_cfg", (byte)value);
            }
        }

        /// <summary>
        /// Pin 4, the last polarity field defined in this file.
        /// </summary>
        public TypeGpioPolarityGpio4 GPIOPolarityGP4CFG
        {
            get
            {
                return (TypeGpioPolarityGpio4)__GetValueUInt(85, "value__gpio_polarity_gp4_cfg");
            }
            set
            {
                // Like every enum setter in this file, it narrows the enum to byte and passes
                // index 85 with this pin's key.
                __SetValueUInt(85, "value__gpio_polarity_gp4_cfg", (byte)value);
            }
        }
    }
}

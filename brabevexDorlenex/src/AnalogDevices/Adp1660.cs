/*
 * Exposes the registers of the device at one I2C address as typed properties, each reading or
 * writing one named field of one of sixteen registers described by a DORLENEX file. The
 * constructor maps that file to the address, and __Init builds one TX message and one separate RX
 * message per register index from the file's value groups. Every getter runs a fresh bus read
 * through __GetValueUInt. Every setter edits the register's TX buffer and either sends it at once
 * or, when AutoFlush is false, marks it for a later Flush. Because the RX and TX buffers are
 * separate, a write sends the TX buffer's field values, not values just read back.
 */
using System;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Each property pairs a fixed register index, the first argument to __GetValueUInt or
    /// __SetValueUInt, with a field id. Properties sharing an index, such as the five OutputMode
    /// ones at index 1, share one TX message and one RX message.
    /// </summary>
    public class Adp1660
    {
        /// <summary>
        /// Lists the directory to search and which DORLENEX file belongs to the address; it is
        /// handed to m_dorlenex_master in the constructor.
        /// </summary>
        private I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        private I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// One TX message per register index from 0 to 15. TransferData sends the whole message, so
        /// every field of that register goes out together with its default or last set value.
        /// </summary>
        private I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// RX messages by the same index, typed as the base message so that a TX message can fill a
        /// slot when __InitMsgs is called with process_call true.
        /// </summary>
        private I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Runs parallel to m_msgs_tx: true means that register's TX buffer changed while AutoFlush
        /// was off and Flush still has to send it.
        /// </summary>
        private bool[] m_tx_flush_needed;
        public Adp1660(I2cApi.DotNet.Board board, I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new I2cApi.DotNet.DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the fixed file name to this address; __Init later asks the master for the
            // value groups of the same address.
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp1660.dorlenex");
            this.m_dorlenex_master = new I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);

            // The address is stored before __Init because __InitMsgs builds every message for it.
            // Auto flush starts on, so setters write to the chip at once until AutoFlush is set
            // false.
            this.m_i2c_addr = i2c_addr;
            this.m_tx_auto_flush = true;
            this.__Init();
        }
        /// <summary>
        /// Register 0 has only getters, so its TX message is built but never sent. Each read is its
        /// own bus transfer: reading DEVICEID and then REVID reads register 0 twice.
        /// </summary>
        public byte DesignInformationDEVICEID
        {
            get { return (byte) this.__GetValueUInt(0, "value__design_information_device_id"); }
        }
        public byte DesignInformationREVID
        {
            get { return (byte) this.__GetValueUInt(0, "value__design_information_rev_id"); }
        }
        /// <summary>
        /// IL peak through LEDMOD all live in register 1. Setting one of them sends the TX buffer
        /// of register 1, so the other four go out with their default or last set values, not with
        /// what a getter returned.
        /// </summary>
        public TypeOutputModeIlPeak OutputModeILPEAK
        {
            // The raw field is cast to byte and then to the enum; a raw value with no matching
            // member still comes back as an unnamed enum value, since C# enum casts do not check.
            get { return (TypeOutputModeIlPeak) (byte) this.__GetValueUInt(1, "value__output_mode_il_peak"); }
            set { this.__SetValueUInt(1, "value__output_mode_il_peak", (byte) value); }
        }
        public TypeOutputModeStrLv OutputModeSTRLV
        {
            get { return (TypeOutputModeStrLv) (byte) this.__GetValueUInt(1, "value__output_mode_str_lv"); }
            set { this.__SetValueUInt(1, "value__output_mode_str_lv", (byte) value); }
        }
        public TypeOutputModeStrMod OutputModeSTRMOD
        {
            get { return (TypeOutputModeStrMod) (byte) this.__GetValueUInt(1, "value__output_mode_str_mod"); }
            set { this.__SetValueUInt(1, "value__output_mode_str_mod", (byte) value); }
        }
        public TypeOutputModeStrPol OutputModeSTRPOL
        {
            get { return (TypeOutputModeStrPol) (byte) this.__GetValueUInt(1, "value__output_mode_str_pol"); }
            set { this.__SetValueUInt(1, "value__output_mode_str_pol", (byte) value); }
        }
        public TypeOutputModeLedMod OutputModeLEDMOD
        {
            get { return (TypeOutputModeLedMod) (byte) this.__GetValueUInt(1, "value__output_mode_led_mod"); }
            set { this.__SetValueUInt(1, "value__output_mode_led_mod", (byte) value); }
        }
        /// <summary>
        /// The three GPIO and timer fields share register 2. With AutoFlush false, setting all
        /// three marks index 2 once, and Flush sends them in a single transfer.
        /// </summary>
        public TypeGpioTimerLedSd GPIOAndTimerLEDSD
        {
            get { return (TypeGpioTimerLedSd) (byte) this.__GetValueUInt(2, "value__gpio_and_timer_led_sd"); }
            set { this.__SetValueUInt(2, "value__gpio_and_timer_led_sd", (byte) value); }
        }
        public TypeGpioTimerIoCfg GPIOAndTimerIOCFG
        {
            get { return (TypeGpioTimerIoCfg) (byte) this.__GetValueUInt(2, "value__gpio_and_timer_io_cfg"); }
            set { this.__SetValueUInt(2, "value__gpio_and_timer_io_cfg", (byte) value); }
        }
        public TypeGpioTimerFlTim GPIOAndTimerFLTIM
        {
            get { return (TypeGpioTimerFlTim) (byte) this.__GetValueUInt(2, "value__gpio_and_timer_fl_tim"); }
            set { this.__SetValueUInt(2, "value__gpio_and_timer_fl_tim", (byte) value); }
        }
        /// <summary>
        /// Six fields share register 3, so each of these setters also resends the other five from
        /// the TX buffer.
        /// </summary>
        public TypeAdditionalFeaturesClSoft AdditionalFeaturesCLSOFT
        {
            get { return (TypeAdditionalFeaturesClSoft) (byte) this.__GetValueUInt(3, "value__additional_features_cl_soft"); }
            set { this.__SetValueUInt(3, "value__additional_features_cl_soft", (byte) value); }
        }
        public TypeAdditionalFeaturesDynOvp AdditionalFeaturesDYNOVP
        {
            get { return (TypeAdditionalFeaturesDynOvp) (byte) this.__GetValueUInt(3, "value__additional_features_dyn_ovp"); }
            set { this.__SetValueUInt(3, "value__additional_features_dyn_ovp", (byte) value); }
        }
        public TypeAdditionalFeaturesSwLo AdditionalFeaturesSWLO
        {
            get { return (TypeAdditionalFeaturesSwLo) (byte) this.__GetValueUInt(3, "value__additional_features_sw_lo"); }
            set { this.__SetValueUInt(3, "value__additional_features_sw_lo", (byte) value); }
        }
        public TypeAdditionalFeaturesFreqFb AdditionalFeaturesFREQFB
        {
            get { return (TypeAdditionalFeaturesFreqFb) (byte) this.__GetValueUInt(3, "value__additional_features_freq_fb"); }
            set { this.__SetValueUInt(3, "value__additional_features_freq_fb", (byte) value); }
        }
        public TypeAdditionalFeaturesIlDc AdditionalFeaturesILDC
        {
            get { return (TypeAdditionalFeaturesIlDc) (byte) this.__GetValueUInt(3, "value__additional_features_il_dc"); }
            set { this.__SetValueUInt(3, "value__additional_features_il_dc", (byte) value); }
        }
        public TypeAdditionalFeaturesIlDcEn AdditionalFeaturesILDCEN
        {
            get { return (TypeAdditionalFeaturesIlDcEn) (byte) this.__GetValueUInt(3, "value__additional_features_il_dc_en"); }
            set { this.__SetValueUInt(3, "value__additional_features_il_dc_en", (byte) value); }
        }
        /// <summary>
        /// Both low battery enable fields share register 4.
        /// </summary>
        public TypeLowBatteryEnableVBatWindow LowBatteryEnableVBATTWINDOW
        {
            get { return (TypeLowBatteryEnableVBatWindow) (byte) this.__GetValueUInt(4, "value__low_battery_enable_v_batt_window"); }
            set { this.__SetValueUInt(4, "value__low_battery_enable_v_batt_window", (byte) value); }
        }
        public TypeLowBatteryEnableVVbLo LowBatteryEnableVVBLO
        {
            get { return (TypeLowBatteryEnableVVbLo) (byte) this.__GetValueUInt(4, "value__low_battery_enable_v_vb_lo"); }
            set { this.__SetValueUInt(4, "value__low_battery_enable_v_vb_lo", (byte) value); }
        }
        /// <summary>
        /// Registers 5 to 11 each carry one settable field, one register per property.
        /// </summary>
        public TypeCurrent750 LowBatteryCurrentIVBLO
        {
            get { return (TypeCurrent750) (byte) this.__GetValueUInt(5, "value__low_battery_current_i_vb_lo"); }
            set { this.__SetValueUInt(5, "value__low_battery_current_i_vb_lo", (byte) value); }
        }
        public TypeCurrent750 LED1FlashCurrentIFL1
        {
            get { return (TypeCurrent750) (byte) this.__GetValueUInt(6, "value__led1_flash_current_i_fl1"); }
            set { this.__SetValueUInt(6, "value__led1_flash_current_i_fl1", (byte) value); }
        }
        public TypeCurrent750 LED1TxMASKITX1
        {
            get { return (TypeCurrent750) (byte) this.__GetValueUInt(7, "value__led1_txmask_i_tx1"); }
            set { this.__SetValueUInt(7, "value__led1_txmask_i_tx1", (byte) value); }
        }
        public TypeCurrent200 LED1TorchAssistCurrentITOR1
        {
            get { return (TypeCurrent200) (byte) this.__GetValueUInt(8, "value__led1_torchassist_current_i_tor1"); }
            set { this.__SetValueUInt(8, "value__led1_torchassist_current_i_tor1", (byte) value); }
        }
        public TypeCurrent750 LED2FlashCurrentIFL2
        {
            get { return (TypeCurrent750) (byte) this.__GetValueUInt(9, "value__led2_flash_current_i_fl2"); }
            set { this.__SetValueUInt(9, "value__led2_flash_current_i_fl2", (byte) value); }
        }
        public TypeCurrent750 LED2TxMASKITX2
        {
            get { return (TypeCurrent750) (byte) this.__GetValueUInt(10, "value__led2_txmask_i_tx2"); }
            set { this.__SetValueUInt(10, "value__led2_txmask_i_tx2", (byte) value); }
        }
        public TypeCurrent200 LED2TorchAssistCurrentITOR2
        {
            get { return (TypeCurrent200) (byte) this.__GetValueUInt(11, "value__led2_torchassist_current_i_tor2"); }
            set { this.__SetValueUInt(11, "value__led2_torchassist_current_i_tor2", (byte) value); }
        }
        /// <summary>
        /// Register 12 holds eight read-only fault fields. Each getter does its own transfer, so
        /// reading all eight reads the register eight times, and the values may come from different
        /// moments.
        /// </summary>
        public TypeFaultInformationFault FaultInformationFLOVP
        {
            get { return (TypeFaultInformationFault) (byte) this.__GetValueUInt(12, "value__fault_information_fl_ovp"); }
        }
        public TypeFaultInformationFault FaultInformationFLSC
        {
            get { return (TypeFaultInformationFault) (byte) this.__GetValueUInt(12, "value__fault_information_fl_sc"); }
        }
        public TypeFaultInformationFault FaultInformationFLOT
        {
            get { return (TypeFaultInformationFault) (byte) this.__GetValueUInt(12, "value__fault_information_fl_ot"); }
        }
        public TypeFaultInformationFault FaultInformationFLTO
        {
            get { return (TypeFaultInformationFault) (byte) this.__GetValueUInt(12, "value__fault_information_fl_to"); }
        }
        public TypeFaultInformationTx FaultInformationFLTX
        {
            get { return (TypeFaultInformationTx) (byte) this.__GetValueUInt(12, "value__fault_information_fl_tx"); }
        }
        public TypeFaultInformationVbLo FaultInformationFLVBLO
        {
            get { return (TypeFaultInformationVbLo) (byte) this.__GetValueUInt(12, "value__fault_information_fl_vb_lo"); }
        }
        public TypeFaultInformationFault FaultInformationFLIL
        {
            get { return (TypeFaultInformationFault) (byte) this.__GetValueUInt(12, "value__fault_information_fl_il"); }
        }
        public TypeFaultInformationFault FaultInformationFLIDC
        {
            get { return (TypeFaultInformationFault) (byte) this.__GetValueUInt(12, "value__fault_information_fl_idc"); }
        }
        /// <summary>
        /// Registers 13 and 14 are read-only and are decoded with the same TypeCurrent750 codes
        /// used for setting flash current.
        /// </summary>
        public TypeCurrent750 LED1FlashCurrentFaultReadbackFLIFL1
        {
            get { return (TypeCurrent750) (byte) this.__GetValueUInt(13, "value__led1_flash_current_fault_readback_fl_i_fl1"); }
        }
        public TypeCurrent750 LED2FlashCurrentFaultReadbackFLIFL2
        {
            get { return (TypeCurrent750) (byte) this.__GetValueUInt(14, "value__led2_flash_current_fault_readback_fl_i_fl2"); }
        }
        /// <summary>
        /// Register 15 holds both enable fields. Setting LED2EN also sends LED1EN as it stands in
        /// the TX buffer, and the reverse.
        /// </summary>
        public TypeLedEnableMode LEDEnableModeLED2EN
        {
            get { return (TypeLedEnableMode) (byte) this.__GetValueUInt(15, "value__led_enable_mode_led2_en"); }
            set { this.__SetValueUInt(15, "value__led_enable_mode_led2_en", (byte) value); }
        }
        public TypeLedEnableMode LEDEnableModeLED1EN
        {
            get { return (TypeLedEnableMode) (byte) this.__GetValueUInt(15, "value__led_enable_mode_led1_en"); }
            set { this.__SetValueUInt(15, "value__led_enable_mode_led1_en", (byte) value); }
        }
        /// <summary>
        /// Each enum has a byte underlying type, matching the (byte) casts in the getters and
        /// setters.
        /// </summary>
        public enum TypeAdditionalFeaturesClSoft : byte
        {
            SoftInductorPeakCurrentLimitEnabled = 0x0,
            SoftInductorPeakCurrentLimitDisabled = 0x1
        }
        public enum TypeAdditionalFeaturesDynOvp : byte
        {
            DynamicOVPDisabled = 0x0,
            DynamicOVPEnabled = 0x1
        }
        public enum TypeAdditionalFeaturesFreqFb : byte
        {
            FrequencyFoldbackDisabled = 0x0,
            FrequencyFoldbackEnabled = 0x1
        }
        /// <summary>
        /// The member names follow 1.0 plus 0.25 times the code, for example 0x4 gives Value_2_0
        /// and 0x7 gives Value_2_75.
        /// </summary>
        public enum TypeAdditionalFeaturesIlDc : byte
        {
            Value_1_0 = 0x0,
            Value_1_25 = 0x1,
            Value_1_5 = 0x2,
            Value_1_75 = 0x3,
            Value_2_0 = 0x4,
            Value_2_25 = 0x5,
            Value_2_5 = 0x6,
            Value_2_75 = 0x7
        }
        public enum TypeAdditionalFeaturesIlDcEn : byte
        {
            InputDCCurrentLimitDisabled = 0x0,
            InputDCCurrentLimitEnabled = 0x1
        }
        public enum TypeAdditionalFeaturesSwLo : byte
        {
            SwitchingFrequency3MHz = 0x0,
            SwitchingFrequency15MHz = 0x1
        }
        /// <summary>
        /// The member names follow the code times 12.5, ending at 0x10 (16) as Value_200_0. Both
        /// torch assist properties use this enum.
        /// </summary>
        public enum TypeCurrent200 : byte
        {
            Value_0_0 = 0x0,
            Value_12_5 = 0x1,
            Value_25_0 = 0x2,
            Value_37_5 = 0x3,
            Value_50_0 = 0x4,
            Value_62_5 = 0x5,
            Value_75_0 = 0x6,
            Value_87_5 = 0x7,
            Value_100_0 = 0x8,
            Value_112_5 = 0x9,
            Value_125_0 = 0xa,
            Value_137_5 = 0xb,
            Value_150_0 = 0xc,
            Value_162_5 = 0xd,
            Value_175_0 = 0xe,
            Value_187_5 = 0xf,
            Value_200_0 = 0x10
        }
        /// <summary>
        /// This uses the same 12.5 step as TypeCurrent200 but runs up to 0x3c (60) as Value_750_0.
        /// It is shared by the low battery, flash, TxMASK and fault readback properties.
        /// </summary>
        public enum TypeCurrent750 : byte
        {
            Value_0_0 = 0x0,
            Value_12_5 = 0x1,
            Value_25_0 = 0x2,
            Value_37_5 = 0x3,
            Value_50_0 = 0x4,
            Value_62_5 = 0x5,
            Value_75_0 = 0x6,
            Value_87_5 = 0x7,
            Value_100_0 = 0x8,
            Value_112_5 = 0x9,
            Value_125_0 = 0xa,
            Value_137_5 = 0xb,
            Value_150_0 = 0xc,
            Value_162_5 = 0xd,
            Value_175_0 = 0xe,
            Value_187_5 = 0xf,
            Value_200_0 = 0x10,
            Value_212_5 = 0x11,
            Value_225_0 = 0x12,
            Value_237_5 = 0x13,
            Value_250_0 = 0x14,
            Value_262_5 = 0x15,
            Value_275_0 = 0x16,
            Value_287_5 = 0x17,
            Value_300_0 = 0x18,
            Value_312_5 = 0x19,
            Value_325_0 = 0x1a,
            Value_337_5 = 0x1b,
            Value_350_0 = 0x1c,
            Value_362_5 = 0x1d,
            Value_375_0 = 0x1e,
            Value_387_5 = 0x1f,
            Value_400_0 = 0x20,
            Value_412_5 = 0x21,
            Value_425_0 = 0x22,
            Value_437_5 = 0x23,
            Value_450_0 = 0x24,
            Value_462_5 = 0x25,
            Value_475_0 = 0x26,
            Value_487_5 = 0x27,
            Value_500_0 = 0x28,
            Value_512_5 = 0x29,
            Value_525_0 = 0x2a,
            Value_537_5 = 0x2b,
            Value_550_0 = 0x2c,
            Value_562_5 = 0x2d,
            Value_575_0 = 0x2e,
            Value_587_5 = 0x2f,
            Value_600_0 = 0x30,
            Value_612_5 = 0x31,
            Value_625_0 = 0x32,
            Value_637_5 = 0x33,
            Value_650_0 = 0x34,
            Value_662_5 = 0x35,
            Value_675_0 = 0x36,
            Value_687_5 = 0x37,
            Value_700_0 = 0x38,
            Value_712_5 = 0x39,
            Value_725_0 = 0x3a,
            Value_737_5 = 0x3b,
            Value_750_0 = 0x3c
        }
        public enum TypeFaultInformationFault : byte
        {
            NoFault = 0x0,
            Fault = 0x1
        }
        public enum TypeFaultInformationTx : byte
        {
            NoTxMASKOperationModeDuringLastFlash = 0x0,
            TxMASKOperationModeOccurredDuringLastFlash = 0x1
        }
        public enum TypeFaultInformationVbLo : byte
        {
            VDDLowBatteryThreshold = 0x0,
            VDDLowBatteryThreshold__1 = 0x1
        }
        /// <summary>
        /// The member names follow the code plus one, times 100, for example 0x9 gives Value_1000.
        /// </summary>
        public enum TypeGpioTimerFlTim : byte
        {
            Value_100 = 0x0,
            Value_200 = 0x1,
            Value_300 = 0x2,
            Value_400 = 0x3,
            Value_500 = 0x4,
            Value_600 = 0x5,
            Value_700 = 0x6,
            Value_800 = 0x7,
            Value_900 = 0x8,
            Value_1000 = 0x9,
            Value_1100 = 0xa,
            Value_1200 = 0xb,
            Value_1300 = 0xc,
            Value_1400 = 0xd,
            Value_1500 = 0xe,
            Value_1600 = 0xf
        }
        public enum TypeGpioTimerIoCfg : byte
        {
            HighImpedance = 0x0,
            TorchMode = 0x1,
            TxMASKOperationMode = 0x2,
            TorchModeWithoutThe8MsDeglitchFilter = 0x3
        }
        public enum TypeGpioTimerLedSd : byte
        {
            EnterShutdown = 0x0,
            DoNotEnterShutdown = 0x1
        }
        public enum TypeLedEnableMode : byte
        {
            LEDDisabled = 0x0,
            LEDEnabled = 0x1
        }
        /// <summary>
        /// The member names do not follow the code: 0x3 is Value_5, not Value_3.
        /// </summary>
        public enum TypeLowBatteryEnableVBatWindow : byte
        {
            Disabled = 0x0,
            Value_1 = 0x1,
            Value_2 = 0x2,
            Value_5 = 0x3
        }
        /// <summary>
        /// Code 0 is Disabled; from there the names follow 3.3 plus 0.05 times (code minus 1), for
        /// example 0x5 gives Value_3_5.
        /// </summary>
        public enum TypeLowBatteryEnableVVbLo : byte
        {
            Disabled = 0x0,
            Value_3_3 = 0x1,
            Value_3_35 = 0x2,
            Value_3_4 = 0x3,
            Value_3_45 = 0x4,
            Value_3_5 = 0x5,
            Value_3_55 = 0x6,
            Value_3_6 = 0x7
        }
        /// <summary>
        /// The steps between names are not even: 0x1 gives 2.75, 0x2 gives 3.25 and 0x3 gives 3.5.
        /// </summary>
        public enum TypeOutputModeIlPeak : byte
        {
            Value_2_25 = 0x0,
            Value_2_75 = 0x1,
            Value_3_25 = 0x2,
            Value_3_5 = 0x3
        }
        /// <summary>
        /// The members cover codes 0x0 to 0x6. The setter casts to byte without checking, so any
        /// enum value passed in is written as is.
        /// </summary>
        public enum TypeOutputModeLedMod : byte
        {
            StandbyMode = 0x0,
            Fixed5VOutputMode = 0x1,
            AssistLightMode = 0x2,
            FlashMode = 0x3,
            IndependentTriggerModeTimeoutEnabled = 0x4,
            IndependentTriggerModeTimeoutDisabled = 0x5,
            Fixed5VOutputModeWithTorchMode = 0x6
        }
        public enum TypeOutputModeStrLv : byte
        {
            EdgeSensitive = 0x0,
            LevelSensitive = 0x1
        }
        public enum TypeOutputModeStrMod : byte
        {
            StrobeModeSoftware = 0x0,
            StrobeModeHardware = 0x1
        }
        public enum TypeOutputModeStrPol : byte
        {
            PolarityActiveLow = 0x0,
            PolarityActiveHigh = 0x1
        }

        private void __InitMsgs(I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // Only this one field id per register is checked here. The other field ids that
            // properties use for the same index are resolved only when get_DataAsUInt or
            // set_DataAsUInt runs.
            int i = value_groups.FindIndexById(id);
            // A missing id means the DORLENEX file does not match the register indices hard-coded in
            // this class, so construction stops here instead of failing later on a null message.
            if (i == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");
            this.m_msgs_tx[idx] = new I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[i]);
            // With process_call false, reads fill a separate RX message and leave the TX buffer
            // alone. With process_call true, one object would serve both reading and writing that
            // index. Every call in __Init passes false.
            if (!process_call) this.m_msgs_rx[idx] = new I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[i]);
            else this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
        }

        private void __Init()
        {
            // The value groups come from the DORLENEX file set for this address in the constructor, so
            // the file must be loaded before this call.
            I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
            // The three arrays are sized 16 to match indices 0 to 15 used by the calls below and
            // by the properties.
            this.m_msgs_tx = new I2cApi.DotNet.DorlenexMasterMessageTx[16];
            this.m_msgs_rx = new I2cApi.DotNet.DorlenexMasterMessage[16];
            this.m_tx_flush_needed = new bool[16];
            // The id given for each index names one field of that register and serves only to
            // locate the register's value group.
            this.__InitMsgs(value_groups, 0, "value__design_information_device_id", false);
            this.__InitMsgs(value_groups, 1, "value__output_mode_il_peak", false);
            this.__InitMsgs(value_groups, 2, "value__gpio_and_timer_led_sd", false);
            this.__InitMsgs(value_groups, 3, "value__additional_features_cl_soft", false);
            this.__InitMsgs(value_groups, 4, "value__low_battery_enable_v_batt_window", false);
            this.__InitMsgs(value_groups, 5, "value__low_battery_current_i_vb_lo", false);
            this.__InitMsgs(value_groups, 6, "value__led1_flash_current_i_fl1", false);
            this.__InitMsgs(value_groups, 7, "value__led1_txmask_i_tx1", false);
            this.__InitMsgs(value_groups, 8, "value__led1_torchassist_current_i_tor1", false);
            this.__InitMsgs(value_groups, 9, "value__led2_flash_current_i_fl2", false);
            this.__InitMsgs(value_groups, 10, "value__led2_txmask_i_tx2", false);
            this.__InitMsgs(value_groups, 11, "value__led2_torchassist_current_i_tor2", false);
            this.__InitMsgs(value_groups, 12, "value__fault_information_fl_ovp", false);
            this.__InitMsgs(value_groups, 13, "value__led1_flash_current_fault_readback_fl_i_fl1", false);
            this.__InitMsgs(value_groups, 14, "value__led2_flash_current_fault_readback_fl_i_fl2", false);
            this.__InitMsgs(value_groups, 15, "value__led_enable_mode_led2_en", false);
            // All 16 slots are filled by the calls above, so this loop never meets a null.
            foreach (I2cApi.DotNet.DorlenexMasterMessageTx msg_tx in this.m_msgs_tx)
            {
                // Every TX buffer starts from the defaults given in the DORLENEX file. Until a field of
                // a register is set, a write to another field of that register sends those
                // defaults, not what the chip now holds.
                msg_tx.SetDefaultData();
            }
        }

        private void __TransferDataTx(int idx)
        {
            // With auto flush on, each setter is one bus write. With it off, for example setting
            // OutputModeSTRMOD and then OutputModeLEDMOD marks index 1 twice, and Flush later
            // sends register 1 once with both changes.
            if (this.m_tx_auto_flush) this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            else this.m_tx_flush_needed[idx] = true;
        }

        private uint __GetValueUInt(int idx, string id)
        {
            // Always reads the chip, even with writes pending. With AutoFlush false, setting
            // LED1FlashCurrentIFL1 and then reading it returns the chip's old value until Flush
            // runs.
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Changes only the named field inside the register's TX buffer; the other fields keep
            // their default or earlier set values.
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        public void Flush()
        {
            // Registers are sent in ascending index order.
            for (int i = 0; i < this.m_tx_flush_needed.Length; i++)
            {
                if (this.m_tx_flush_needed[i])
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns. If a transfer throws,
                    // that flag and all later flags stay set, so the next Flush retries them,
                    // while lower indices already sent stay cleared.
                    this.m_tx_flush_needed[i] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return this.m_tx_auto_flush; }
            // Turning auto flush off only changes future setters. Turning it on sends everything
            // that is pending.
            set
            {
                this.m_tx_auto_flush = value;
                // When auto flush was already on, no flag can be set, so this Flush sends nothing.
                if (this.m_tx_auto_flush) this.Flush();
            }
        }
    }
}

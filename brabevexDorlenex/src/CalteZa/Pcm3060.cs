/*
 * Exposes the register fields of one device at a single I2C address as typed properties, using a
 * register description file loaded through DorlenexMap and bus transfers done by DorlenexMaster.
 * __Init builds ten message slots, each holding a tx message and an rx message for one value
 * group, and every property passes a fixed slot index and field id to one of two helpers. A get
 * runs a transfer on the slot's rx message and extracts the field. A set stores the field in the
 * slot's tx message and either sends it at once or, when AutoFlush is off, flags the slot so that
 * a later Flush sends it. Fields that share a slot share one tx message object, and each set hands
 * that whole object to TransferData.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    public class Pcm3060
    {
        #region ENUM
        /// <summary>
        /// Values for the MRST field in slot 0. Each setter casts its enum to uint and each getter
        /// casts the read uint back to the enum, so for this and every enum below only the byte
        /// value of a member reaches the device.
        /// </summary>
        public enum TypeModeControlModeReset : byte
        {
            ModeControlRegisterResetExecution = 0x00,
            ModeControlRegisterResetNormalOperation = 0x01,
        };
        /// <summary>
        /// SRST field in slot 0, sharing the mode-control tx message with MRST, ADPSV, DAPSV, SE
        /// and DACInterfaceFMT2.
        /// </summary>
        public enum TypeModeControlSystemReset : byte
        {
            SystemResetReSynchronization = 0x00,
            SystemResetNormalOperation = 0x01,
        };
        public enum TypeModeControlAdc : byte
        {
            ADCPowerSaveModeNormalOperation = 0x00,
            ADCPowerSaveModeEnabled = 0x01,
        };
        public enum TypeModeControlDac : byte
        {
            DACPowerSaveModeNormalOperation = 0x00,
            DACPowerSaveModeEnabled = 0x01,
        };
        /// <summary>
        /// The SE field also lives in slot 0, so setting it with AutoFlush on transfers the slot-0
        /// message that also carries the two reset fields.
        /// </summary>
        public enum TypeModeControlSingle : byte
        {
            DACOutputConfigurationDifferential = 0x00,
            DACOutputConfigurationSingleEnded = 0x01,
        };
        /// <summary>
        /// Two-bit format code: values 0 to 3 are all named, so a read of this field maps every
        /// possible code to a member.
        /// </summary>
        public enum TypeDacInterfaceFormat : byte
        {
            DACAudioFormat24BitI2S = 0x00,
            DACAudioFormat24BitLeftJustified = 0x01,
            DACAudioFormat24BitRightJustified = 0x02,
            DACAudioFormat16BitRightJustified = 0x03,
        };
        /// <summary>
        /// Codes for slots 1 and 2. 0xff is Value_0_0, and each code step down lowers the named
        /// level by 0.5, so Value_M_10_0 is 20 steps below 0xff, that is 0xeb. The table stops at
        /// 0x37 (Value_M_100_0) and Mute is 0. Codes 0x01 to 0x36 have no member, and the getter's
        /// cast returns them as unnamed enum values instead of throwing.
        /// </summary>
        public enum TypeDacAttenuation : byte
        {
            Value_0_0 = 0xff,
            Value_M_0_5 = 0xfe,
            Value_M_1_0 = 0xfd,
            Value_M_1_5 = 0xfc,
            Value_M_2_0 = 0xfb,
            Value_M_2_5 = 0xfa,
            Value_M_3_0 = 0xf9,
            Value_M_3_5 = 0xf8,
            Value_M_4_0 = 0xf7,
            Value_M_4_5 = 0xf6,
            Value_M_5_0 = 0xf5,
            Value_M_5_5 = 0xf4,
            Value_M_6_0 = 0xf3,
            Value_M_6_5 = 0xf2,
            Value_M_7_0 = 0xf1,
            Value_M_7_5 = 0xf0,
            Value_M_8_0 = 0xef,
            Value_M_8_5 = 0xee,
            Value_M_9_0 = 0xed,
            Value_M_9_5 = 0xec,
            Value_M_10_0 = 0xeb,
            Value_M_10_5 = 0xea,
            Value_M_11_0 = 0xe9,
            Value_M_11_5 = 0xe8,
            Value_M_12_0 = 0xe7,
            Value_M_12_5 = 0xe6,
            Value_M_13_0 = 0xe5,
            Value_M_13_5 = 0xe4,
            Value_M_14_0 = 0xe3,
            Value_M_14_5 = 0xe2,
            Value_M_15_0 = 0xe1,
            Value_M_15_5 = 0xe0,
            Value_M_16_0 = 0xdf,
            Value_M_16_5 = 0xde,
            Value_M_17_0 = 0xdd,
            Value_M_17_5 = 0xdc,
            Value_M_18_0 = 0xdb,
            Value_M_18_5 = 0xda,
            Value_M_19_0 = 0xd9,
            Value_M_19_5 = 0xd8,
            Value_M_20_0 = 0xd7,
            Value_M_20_5 = 0xd6,
            Value_M_21_0 = 0xd5,
            Value_M_21_5 = 0xd4,
            Value_M_22_0 = 0xd3,
            Value_M_22_5 = 0xd2,
            Value_M_23_0 = 0xd1,
            Value_M_23_5 = 0xd0,
            Value_M_24_0 = 0xcf,
            Value_M_24_5 = 0xce,
            Value_M_25_0 = 0xcd,
            Value_M_25_5 = 0xcc,
            Value_M_26_0 = 0xcb,
            Value_M_26_5 = 0xca,
            Value_M_27_0 = 0xc9,
            Value_M_27_5 = 0xc8,
            Value_M_28_0 = 0xc7,
            Value_M_28_5 = 0xc6,
            Value_M_29_0 = 0xc5,
            Value_M_29_5 = 0xc4,
            Value_M_30_0 = 0xc3,
            Value_M_30_5 = 0xc2,
            Value_M_31_0 = 0xc1,
            Value_M_31_5 = 0xc0,
            Value_M_32_0 = 0xbf,
            Value_M_32_5 = 0xbe,
            Value_M_33_0 = 0xbd,
            Value_M_33_5 = 0xbc,
            Value_M_34_0 = 0xbb,
            Value_M_34_5 = 0xba,
            Value_M_35_0 = 0xb9,
            Value_M_35_5 = 0xb8,
            Value_M_36_0 = 0xb7,
            Value_M_36_5 = 0xb6,
            Value_M_37_0 = 0xb5,
            Value_M_37_5 = 0xb4,
            Value_M_38_0 = 0xb3,
            Value_M_38_5 = 0xb2,
            Value_M_39_0 = 0xb1,
            Value_M_39_5 = 0xb0,
            Value_M_40_0 = 0xaf,
            Value_M_40_5 = 0xae,
            Value_M_41_0 = 0xad,
            Value_M_41_5 = 0xac,
            Value_M_42_0 = 0xab,
            Value_M_42_5 = 0xaa,
            Value_M_43_0 = 0xa9,
            Value_M_43_5 = 0xa8,
            Value_M_44_0 = 0xa7,
            Value_M_44_5 = 0xa6,
            Value_M_45_0 = 0xa5,
            Value_M_45_5 = 0xa4,
            Value_M_46_0 = 0xa3,
            Value_M_46_5 = 0xa2,
            Value_M_47_0 = 0xa1,
            Value_M_47_5 = 0xa0,
            Value_M_48_0 = 0x9f,
            Value_M_48_5 = 0x9e,
            Value_M_49_0 = 0x9d,
            Value_M_49_5 = 0x9c,
            Value_M_50_0 = 0x9b,
            Value_M_50_5 = 0x9a,
            Value_M_51_0 = 0x99,
            Value_M_51_5 = 0x98,
            Value_M_52_0 = 0x97,
            Value_M_52_5 = 0x96,
            Value_M_53_0 = 0x95,
            Value_M_53_5 = 0x94,
            Value_M_54_0 = 0x93,
            Value_M_54_5 = 0x92,
            Value_M_55_0 = 0x91,
            Value_M_55_5 = 0x90,
            Value_M_56_0 = 0x8f,
            Value_M_56_5 = 0x8e,
            Value_M_57_0 = 0x8d,
            Value_M_57_5 = 0x8c,
            Value_M_58_0 = 0x8b,
            Value_M_58_5 = 0x8a,
            Value_M_59_0 = 0x89,
            Value_M_59_5 = 0x88,
            Value_M_60_0 = 0x87,
            Value_M_60_5 = 0x86,
            Value_M_61_0 = 0x85,
            Value_M_61_5 = 0x84,
            Value_M_62_0 = 0x83,
            Value_M_62_5 = 0x82,
            Value_M_63_0 = 0x81,
            Value_M_63_5 = 0x80,
            Value_M_64_0 = 0x7f,
            Value_M_64_5 = 0x7e,
            Value_M_65_0 = 0x7d,
            Value_M_65_5 = 0x7c,
            Value_M_66_0 = 0x7b,
            Value_M_66_5 = 0x7a,
            Value_M_67_0 = 0x79,
            Value_M_67_5 = 0x78,
            Value_M_68_0 = 0x77,
            Value_M_68_5 = 0x76,
            Value_M_69_0 = 0x75,
            Value_M_69_5 = 0x74,
            Value_M_70_0 = 0x73,
            Value_M_70_5 = 0x72,
            Value_M_71_0 = 0x71,
            Value_M_71_5 = 0x70,
            Value_M_72_0 = 0x6f,
            Value_M_72_5 = 0x6e,
            Value_M_73_0 = 0x6d,
            Value_M_73_5 = 0x6c,
            Value_M_74_0 = 0x6b,
            Value_M_74_5 = 0x6a,
            Value_M_75_0 = 0x69,
            Value_M_75_5 = 0x68,
            Value_M_76_0 = 0x67,
            Value_M_76_5 = 0x66,
            Value_M_77_0 = 0x65,
            Value_M_77_5 = 0x64,
            Value_M_78_0 = 0x63,
            Value_M_78_5 = 0x62,
            Value_M_79_0 = 0x61,
            Value_M_79_5 = 0x60,
            Value_M_80_0 = 0x5f,
            Value_M_80_5 = 0x5e,
            Value_M_81_0 = 0x5d,
            Value_M_81_5 = 0x5c,
            Value_M_82_0 = 0x5b,
            Value_M_82_5 = 0x5a,
            Value_M_83_0 = 0x59,
            Value_M_83_5 = 0x58,
            Value_M_84_0 = 0x57,
            Value_M_84_5 = 0x56,
            Value_M_85_0 = 0x55,
            Value_M_85_5 = 0x54,
            Value_M_86_0 = 0x53,
            Value_M_86_5 = 0x52,
            Value_M_87_0 = 0x51,
            Value_M_87_5 = 0x50,
            Value_M_88_0 = 0x4f,
            Value_M_88_5 = 0x4e,
            Value_M_89_0 = 0x4d,
            Value_M_89_5 = 0x4c,
            Value_M_90_0 = 0x4b,
            Value_M_90_5 = 0x4a,
            Value_M_91_0 = 0x49,
            Value_M_91_5 = 0x48,
            Value_M_92_0 = 0x47,
            Value_M_92_5 = 0x46,
            Value_M_93_0 = 0x45,
            Value_M_93_5 = 0x44,
            Value_M_94_0 = 0x43,
            Value_M_94_5 = 0x42,
            Value_M_95_0 = 0x41,
            Value_M_95_5 = 0x40,
            Value_M_96_0 = 0x3f,
            Value_M_96_5 = 0x3e,
            Value_M_97_0 = 0x3d,
            Value_M_97_5 = 0x3c,
            Value_M_98_0 = 0x3b,
            Value_M_98_5 = 0x3a,
            Value_M_99_0 = 0x39,
            Value_M_99_5 = 0x38,
            Value_M_100_0 = 0x37,
            Mute = 0,
        };
        /// <summary>
        /// The meaning of 0 and 1 is the reverse of TypeAdcInterfaceClock: here 0 names
        /// SCKI2/BCK2/LRCK2, while the ADC enum uses 0 for SCKI1/BCK1/LRCK1.
        /// </summary>
        public enum TypeDacInterfaceClock : byte
        {
            EnabledForDACOperationSCKI2BCK2LRCK2 = 0x00,
            EnabledForDACOperationSCKI1BCK1LRCK1 = 0x01,
        };
        /// <summary>
        /// Seven codes, 0 for slave and 1 to 6 for master ratios from 768 down to 128; codes 7 and
        /// above come back from the getter as unnamed values.
        /// </summary>
        public enum TypeDacInterfaceMode : byte
        {
            DACSlaveMode = 0x00,
            DACMasterMode768Fs = 0x01,
            DACMasterMode512Fs = 0x02,
            DACMasterMode384Fs = 0x03,
            DACMasterMode256Fs = 0x04,
            DACMasterMode192Fs = 0x05,
            DACMasterMode128Fs = 0x06,
        };
        /// <summary>
        /// One-bit oversampling choice in slot 4. Each member name lists the ratio that applies to
        /// each group of system clock rates.
        /// </summary>
        public enum TypeDacControlOver : byte
        {
            Oversampling64x512Or768Fs32x256Or384Fs16x128Or192Fs = 0x00,
            Oversampling128x512Or768Fs64x256Or384Fs32x128Or192Fs = 0x01,
        };
        public enum TypeDacControlPhase : byte
        {
            AnalogSignalOutputPhaseNormal = 0x00,
            AnalogSignalOutputPhaseInverted = 0x01,
        };
        /// <summary>
        /// Right-output mute bit in slot 4. The 1 value enables the mute, so writing
        /// VoutRMuteEnabled also resends the OVER, DREV2 and MUT21 values held in the slot-4 tx
        /// message object.
        /// </summary>
        public enum TypeDacControlMut22 : byte
        {
            VoutRMuteDisabled = 0x00,
            VoutRMuteEnabled = 0x01,
        };
        public enum TypeDacControlMut21 : byte
        {
            VoutLMuteDisabled = 0x00,
            VoutLMuteEnabled = 0x01,
        };
        public enum TypeDacFilterRolloff : byte
        {
            DigitalFilterSharpRollOff = 0x00,
            DigitalFilterSlowRollOff = 0x01,
        };
        /// <summary>
        /// Only codes 0 to 2 are named; a read that returns 3 yields an unnamed enum value.
        /// </summary>
        public enum TypeDacFilterSampling : byte
        {
            DeEmphasisSamplingRate441KHz = 0x00,
            DeEmphasisSamplingRate48KHz = 0x01,
            DeEmphasisSamplingRate32KHz = 0x02,
        };
        public enum TypeDacFilterDeEmphasis : byte
        {
            DeEmphasisDisabled = 0x00,
            DeEmphasisEnabled = 0x01,
        };
        /// <summary>
        /// Polarity bit in slot 5. Here 0 names the high polarity and 1 the low one.
        /// </summary>
        public enum TypeDacFilterZeroPol : byte
        {
            ZeroFlagPolarityHigh = 0x00,
            ZeroFlagPolarityLow = 0x01,
        };
        public enum TypeDacFilterZeroFunc : byte
        {
            ZeroFlagFunctionZeroLLChannelZeroRRChannel = 0x00,
            ZeroFlagFunctionZeroLLRChannelZeroRLRChannel = 0x01,
        };
        /// <summary>
        /// Same 0.5-per-code layout as the DAC table, shifted upward. 0xff is Value_20_0, and
        /// Value_0_0 sits 40 codes lower at 0xd7, since 20.0 / 0.5 = 40. Codes run down to 0x0f
        /// (Value_M_100_0), Mute is 0, and codes 0x01 to 0x0e come back from the getter as unnamed
        /// values.
        /// </summary>
        public enum TypeAdcAttenuation : byte
        {
            Value_20_0 = 0xff,
            Value_19_5 = 0xfe,
            Value_19_0 = 0xfd,
            Value_18_5 = 0xfc,
            Value_18_0 = 0xfb,
            Value_17_5 = 0xfa,
            Value_17_0 = 0xf9,
            Value_16_5 = 0xf8,
            Value_16_0 = 0xf7,
            Value_15_5 = 0xf6,
            Value_15_0 = 0xf5,
            Value_14_5 = 0xf4,
            Value_14_0 = 0xf3,
            Value_13_5 = 0xf2,
            Value_13_0 = 0xf1,
            Value_12_5 = 0xf0,
            Value_12_0 = 0xef,
            Value_11_5 = 0xee,
            Value_11_0 = 0xed,
            Value_10_5 = 0xec,
            Value_10_0 = 0xeb,
            Value_9_5 = 0xea,
            Value_9_0 = 0xe9,
            Value_8_5 = 0xe8,
            Value_8_0 = 0xe7,
            Value_7_5 = 0xe6,
            Value_7_0 = 0xe5,
            Value_6_5 = 0xe4,
            Value_6_0 = 0xe3,
            Value_5_5 = 0xe2,
            Value_5_0 = 0xe1,
            Value_4_5 = 0xe0,
            Value_4_0 = 0xdf,
            Value_3_5 = 0xde,
            Value_3_0 = 0xdd,
            Value_2_5 = 0xdc,
            Value_2_0 = 0xdb,
            Value_1_5 = 0xda,
            Value_1_0 = 0xd9,
            Value_0_5 = 0xd8,
            Value_0_0 = 0xd7,
            Value_M_0_5 = 0xd6,
            Value_M_1_0 = 0xd5,
            Value_M_1_5 = 0xd4,
            Value_M_2_0 = 0xd3,
            Value_M_2_5 = 0xd2,
            Value_M_3_0 = 0xd1,
            Value_M_3_5 = 0xd0,
            Value_M_4_0 = 0xcf,
            Value_M_4_5 = 0xce,
            Value_M_5_0 = 0xcd,
            Value_M_5_5 = 0xcc,
            Value_M_6_0 = 0xcb,
            Value_M_6_5 = 0xca,
            Value_M_7_0 = 0xc9,
            Value_M_7_5 = 0xc8,
            Value_M_8_0 = 0xc7,
            Value_M_8_5 = 0xc6,
            Value_M_9_0 = 0xc5,
            Value_M_9_5 = 0xc4,
            Value_M_10_0 = 0xc3,
            Value_M_10_5 = 0xc2,
            Value_M_11_0 = 0xc1,
            Value_M_11_5 = 0xc0,
            Value_M_12_0 = 0xbf,
            Value_M_12_5 = 0xbe,
            Value_M_13_0 = 0xbd,
            Value_M_13_5 = 0xbc,
            Value_M_14_0 = 0xbb,
            Value_M_14_5 = 0xba,
            Value_M_15_0 = 0xb9,
            Value_M_15_5 = 0xb8,
            Value_M_16_0 = 0xb7,
            Value_M_16_5 = 0xb6,
            Value_M_17_0 = 0xb5,
            Value_M_17_5 = 0xb4,
            Value_M_18_0 = 0xb3,
            Value_M_18_5 = 0xb2,
            Value_M_19_0 = 0xb1,
            Value_M_19_5 = 0xb0,
            Value_M_20_0 = 0xaf,
            Value_M_20_5 = 0xae,
            Value_M_21_0 = 0xad,
            Value_M_21_5 = 0xac,
            Value_M_22_0 = 0xab,
            Value_M_22_5 = 0xaa,
            Value_M_23_0 = 0xa9,
            Value_M_23_5 = 0xa8,
            Value_M_24_0 = 0xa7,
            Value_M_24_5 = 0xa6,
            Value_M_25_0 = 0xa5,
            Value_M_25_5 = 0xa4,
            Value_M_26_0 = 0xa3,
            Value_M_26_5 = 0xa2,
            Value_M_27_0 = 0xa1,
            Value_M_27_5 = 0xa0,
            Value_M_28_0 = 0x9f,
            Value_M_28_5 = 0x9e,
            Value_M_29_0 = 0x9d,
            Value_M_29_5 = 0x9c,
            Value_M_30_0 = 0x9b,
            Value_M_30_5 = 0x9a,
            Value_M_31_0 = 0x99,
            Value_M_31_5 = 0x98,
            Value_M_32_0 = 0x97,
            Value_M_32_5 = 0x96,
            Value_M_33_0 = 0x95,
            Value_M_33_5 = 0x94,
            Value_M_34_0 = 0x93,
            Value_M_34_5 = 0x92,
            Value_M_35_0 = 0x91,
            Value_M_35_5 = 0x90,
            Value_M_36_0 = 0x8f,
            Value_M_36_5 = 0x8e,
            Value_M_37_0 = 0x8d,
            Value_M_37_5 = 0x8c,
            Value_M_38_0 = 0x8b,
            Value_M_38_5 = 0x8a,
            Value_M_39_0 = 0x89,
            Value_M_39_5 = 0x88,
            Value_M_40_0 = 0x87,
            Value_M_40_5 = 0x86,
            Value_M_41_0 = 0x85,
            Value_M_41_5 = 0x84,
            Value_M_42_0 = 0x83,
            Value_M_42_5 = 0x82,
            Value_M_43_0 = 0x81,
            Value_M_43_5 = 0x80,
            Value_M_44_0 = 0x7f,
            Value_M_44_5 = 0x7e,
            Value_M_45_0 = 0x7d,
            Value_M_45_5 = 0x7c,
            Value_M_46_0 = 0x7b,
            Value_M_46_5 = 0x7a,
            Value_M_47_0 = 0x79,
            Value_M_47_5 = 0x78,
            Value_M_48_0 = 0x77,
            Value_M_48_5 = 0x76,
            Value_M_49_0 = 0x75,
            Value_M_49_5 = 0x74,
            Value_M_50_0 = 0x73,
            Value_M_50_5 = 0x72,
            Value_M_51_0 = 0x71,
            Value_M_51_5 = 0x70,
            Value_M_52_0 = 0x6f,
            Value_M_52_5 = 0x6e,
            Value_M_53_0 = 0x6d,
            Value_M_53_5 = 0x6c,
            Value_M_54_0 = 0x6b,
            Value_M_54_5 = 0x6a,
            Value_M_55_0 = 0x69,
            Value_M_55_5 = 0x68,
            Value_M_56_0 = 0x67,
            Value_M_56_5 = 0x66,
            Value_M_57_0 = 0x65,
            Value_M_57_5 = 0x64,
            Value_M_58_0 = 0x63,
            Value_M_58_5 = 0x62,
            Value_M_59_0 = 0x61,
            Value_M_59_5 = 0x60,
            Value_M_60_0 = 0x5f,
            Value_M_60_5 = 0x5e,
            Value_M_61_0 = 0x5d,
            Value_M_61_5 = 0x5c,
            Value_M_62_0 = 0x5b,
            Value_M_62_5 = 0x5a,
            Value_M_63_0 = 0x59,
            Value_M_63_5 = 0x58,
            Value_M_64_0 = 0x57,
            Value_M_64_5 = 0x56,
            Value_M_65_0 = 0x55,
            Value_M_65_5 = 0x54,
            Value_M_66_0 = 0x53,
            Value_M_66_5 = 0x52,
            Value_M_67_0 = 0x51,
            Value_M_67_5 = 0x50,
            Value_M_68_0 = 0x4f,
            Value_M_68_5 = 0x4e,
            Value_M_69_0 = 0x4d,
            Value_M_69_5 = 0x4c,
            Value_M_70_0 = 0x4b,
            Value_M_70_5 = 0x4a,
            Value_M_71_0 = 0x49,
            Value_M_71_5 = 0x48,
            Value_M_72_0 = 0x47,
            Value_M_72_5 = 0x46,
            Value_M_73_0 = 0x45,
            Value_M_73_5 = 0x44,
            Value_M_74_0 = 0x43,
            Value_M_74_5 = 0x42,
            Value_M_75_0 = 0x41,
            Value_M_75_5 = 0x40,
            Value_M_76_0 = 0x3f,
            Value_M_76_5 = 0x3e,
            Value_M_77_0 = 0x3d,
            Value_M_77_5 = 0x3c,
            Value_M_78_0 = 0x3b,
            Value_M_78_5 = 0x3a,
            Value_M_79_0 = 0x39,
            Value_M_79_5 = 0x38,
            Value_M_80_0 = 0x37,
            Value_M_80_5 = 0x36,
            Value_M_81_0 = 0x35,
            Value_M_81_5 = 0x34,
            Value_M_82_0 = 0x33,
            Value_M_82_5 = 0x32,
            Value_M_83_0 = 0x31,
            Value_M_83_5 = 0x30,
            Value_M_84_0 = 0x2f,
            Value_M_84_5 = 0x2e,
            Value_M_85_0 = 0x2d,
            Value_M_85_5 = 0x2c,
            Value_M_86_0 = 0x2b,
            Value_M_86_5 = 0x2a,
            Value_M_87_0 = 0x29,
            Value_M_87_5 = 0x28,
            Value_M_88_0 = 0x27,
            Value_M_88_5 = 0x26,
            Value_M_89_0 = 0x25,
            Value_M_89_5 = 0x24,
            Value_M_90_0 = 0x23,
            Value_M_90_5 = 0x22,
            Value_M_91_0 = 0x21,
            Value_M_91_5 = 0x20,
            Value_M_92_0 = 0x1f,
            Value_M_92_5 = 0x1e,
            Value_M_93_0 = 0x1d,
            Value_M_93_5 = 0x1c,
            Value_M_94_0 = 0x1b,
            Value_M_94_5 = 0x1a,
            Value_M_95_0 = 0x19,
            Value_M_95_5 = 0x18,
            Value_M_96_0 = 0x17,
            Value_M_96_5 = 0x16,
            Value_M_97_0 = 0x15,
            Value_M_97_5 = 0x14,
            Value_M_98_0 = 0x13,
            Value_M_98_5 = 0x12,
            Value_M_99_0 = 0x11,
            Value_M_99_5 = 0x10,
            Value_M_100_0 = 0x0f,
            Mute = 0,
        };
        /// <summary>
        /// Reverse mapping from TypeDacInterfaceClock: 0 selects SCKI1/BCK1/LRCK1 for the ADC.
        /// </summary>
        public enum TypeAdcInterfaceClock : byte
        {
            EnabledForADCOperationSCKI1BCK1LRCK1 = 0x00,
            EnabledForADCOperationSCKI2BCK2LRCK2 = 0x01,
        };
        /// <summary>
        /// Only slave and four master ratios (768, 512, 384, 256) are named; the DAC's 192 and 128
        /// codes, 5 and 6, have no member here.
        /// </summary>
        public enum TypeAdcInterfaceMode : byte
        {
            ADCSlaveMode = 0x00,
            ADCMasterMode768Fs = 0x01,
            ADCMasterMode512Fs = 0x02,
            ADCMasterMode384Fs = 0x03,
            ADCMasterMode256Fs = 0x04,
        };
        public enum TypeAdcInterfaceFormat : byte
        {
            ADCAudioFormat24BitI2S = 0x00,
            ADCAudioFormat24BitLeftJustified = 0x01,
            ADCAudioFormat24BitRightJustified = 0x02,
            ADCAudioFormat16BitRightJustified = 0x03,
        };
        /// <summary>
        /// Inverted sense compared with the mute and power-save enums: 0 means detection is enabled
        /// and 1 disables it.
        /// </summary>
        public enum TypeAdcFilterZeroCross : byte
        {
            ZeroCrossDetectionEnabled = 0x00,
            ZeroCrossDetectionDisabled = 0x01,
        };
        /// <summary>
        /// Bypass bit in slot 9. The 1 value takes the filter out of the path.
        /// </summary>
        public enum TypeAdcFilterBypass : byte
        {
            HPFEnabledNormalOutput = 0x00,
            HPFDisabledBypassedOutput = 0x01,
        };
        public enum TypeAdcFilterPhase : byte
        {
            AnalogSignalInputPhaseNormal = 0x00,
            AnalogSignalInputPhaseInverted = 0x01,
        };
        public enum TypeAdcFilterMute12 : byte
        {
            RChannelDOUTMuteDisabled = 0x00,
            RChannelDOUTMuteEnabled = 0x01,
        };
        public enum TypeAdcFilterMute11 : byte
        {
            LChannelDOUTMuteDisabled = 0x00,
            LChannelDOUTMuteEnabled = 0x01,
        };
        #endregion ENUM

        #region PRIVATE_VAR
        /// <summary>
        /// Holds the directory list and the file-to-address binding that the master reads the
        /// register layout from.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer and supplies the value groups used to build the slot
        /// messages.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Device address passed to every message constructor, so all ten slots target this one
        /// device.
        /// </summary>
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Ten tx messages indexed by slot number. Each set stores its field in the matching entry,
        /// and that entry is what gets transferred.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Ten rx messages, one per slot, that getters transfer and read from. Each entry is a
        /// different object from the tx entry because __Init always passes process_call false.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, a set transfers at once; when false, a set only marks its slot in
        /// m_tx_flush_needed.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// One dirty flag per slot, set only while auto-flush is off and cleared by Flush after
        /// that slot's transfer returns.
        /// </summary>
        bool[] m_tx_flush_needed;
        #endregion PRIVATE_VAR

        #region PUBLIC_METHODS
        /// <summary>
        /// Builds the register description map from the given directory, binding the fixed file
        /// name "pcm3060.dorlenex" to this device address. It then creates all transfer messages. Writes
        /// start in immediate mode, so each property set is sent at once until AutoFlush is turned
        /// off.
        /// </summary>
        public Pcm3060(Board board,
                       I2cAddress i2c_addr, string dorlenex_directory)
        {
            // Each step from here on depends on the one before it: the map needs a directory
            // before a file can be bound, and the master is built from the finished map.
            this.m_dorlenex_map = new DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds this address to the fixed file name, so GetValueUInt-style lookups in __Init
            // resolve field ids against that file's groups.
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm3060.dorlenex");
            this.m_dorlenex_master = new DorlenexMaster(board, this.m_dorlenex_map);
            // Stored before __Init runs, because __InitMsgs builds every message with this
            // address.
            this.m_i2c_addr = i2c_addr;

            // Set before __Init so that any property set right after construction transfers
            // immediately.
            m_tx_auto_flush = true;

            // Must run last, because it uses both the master and the stored address. No property
            // works until it has filled the message arrays.
            this.__Init();
        }
        #endregion PUBLIC_METHODS

        #region PUBLIC_VAR
        /// <summary>
        /// Slot 0 also carries SRST, ADPSV, DAPSV, SE and DACInterfaceFMT2. Each get runs a full
        /// transfer of the slot-0 rx message, so reading five slot-0 fields costs five transfers.
        /// </summary>
        public TypeModeControlModeReset ModeControlMRST
        {
            get
            {
                // The getter casts the uint to the enum's byte type; in an unchecked context only
                // the low 8 bits survive, for example 0x1ff becomes 0xff.
                return (TypeModeControlModeReset)__GetValueUInt(0, "value__mode_control_mrst");
            }
            set
            {
                // (uint) on a byte-backed enum gives 0 to 255, so the value handed to the tx
                // message always fits one byte.
                __SetValueUInt(0, "value__mode_control_mrst", (uint)value);
            }
        }
        public TypeModeControlSystemReset ModeControlSRST
        {
            get
            {
                return (TypeModeControlSystemReset)__GetValueUInt(0, "value__mode_control_srst");
            }
            set
            {
                __SetValueUInt(0, "value__mode_control_srst", (uint)value);
            }
        }
        public TypeModeControlAdc ModeControlADPSV
        {
            get
            {
                return (TypeModeControlAdc)__GetValueUInt(0, "value__mode_control_adpsv");
            }
            set
            {
                __SetValueUInt(0, "value__mode_control_adpsv", (uint)value);
            }
        }
        public TypeModeControlDac ModeControlDAPSV
        {
            get
            {
                return (TypeModeControlDac)__GetValueUInt(0, "value__mode_control_dapsv");
            }
            set
            {
                __SetValueUInt(0, "value__mode_control_dapsv", (uint)value);
            }
        }
        public TypeModeControlSingle ModeControlSE
        {
            get
            {
                return (TypeModeControlSingle)__GetValueUInt(0, "value__mode_control_se");
            }
            set
            {
                __SetValueUInt(0, "value__mode_control_se", (uint)value);
            }
        }
        /// <summary>
        /// Reads and writes slot 0, the mode-control message, not slot 3 where DACInterfaceCSEL2
        /// and DACInterfaceMS live, so its writes go out with the slot-0 tx message.
        /// </summary>
        public TypeDacInterfaceFormat DACInterfaceFMT2
        {
            get
            {
                return (TypeDacInterfaceFormat)__GetValueUInt(0, "value__dac_interface_fmt2");
            }
            set
            {
                __SetValueUInt(0, "value__dac_interface_fmt2", (uint)value);
            }
        }
        /// <summary>
        /// The two DAC attenuation fields each have their own slot, 1 and 2, so setting one never
        /// flags or resends the other.
        /// </summary>
        public TypeDacAttenuation DACAttenuation1AT21
        {
            get
            {
                // A register code with no member, such as 0x20, is returned as an unnamed
                // TypeDacAttenuation value and not as Mute.
                return (TypeDacAttenuation)__GetValueUInt(1, "value__dac_attenuation1_at21");
            }
            set
            {
                __SetValueUInt(1, "value__dac_attenuation1_at21", (uint)value);
            }
        }
        public TypeDacAttenuation DACAttenuation2AT22
        {
            get
            {
                return (TypeDacAttenuation)__GetValueUInt(2, "value__dac_attenuation2_at22");
            }
            set
            {
                __SetValueUInt(2, "value__dac_attenuation2_at22", (uint)value);
            }
        }
        /// <summary>
        /// Slot 3 is shared with DACInterfaceMS; setting either one transfers the same tx message
        /// object.
        /// </summary>
        public TypeDacInterfaceClock DACInterfaceCSEL2
        {
            get
            {
                return (TypeDacInterfaceClock)__GetValueUInt(3, "value__dac_interface_csel2");
            }
            set
            {
                __SetValueUInt(3, "value__dac_interface_csel2", (uint)value);
            }
        }
        public TypeDacInterfaceMode DACInterfaceMS
        {
            get
            {
                return (TypeDacInterfaceMode)__GetValueUInt(3, "value__dac_interface_ms");
            }
            set
            {
                __SetValueUInt(3, "value__dac_interface_ms", (uint)value);
            }
        }
        /// <summary>
        /// Slot 4 groups OVER, DREV2, MUT22 and MUT21. With AutoFlush off, setting any mix of them
        /// flags slot 4 once, and Flush sends it a single time.
        /// </summary>
        public TypeDacControlOver DACControlOVER
        {
            get
            {
                return (TypeDacControlOver)__GetValueUInt(4, "value__dac_control_over");
            }
            set
            {
                __SetValueUInt(4, "value__dac_control_over", (uint)value);
            }
        }
        public TypeDacControlPhase DACControlDREV2
        {
            get
            {
                return (TypeDacControlPhase)__GetValueUInt(4, "value__dac_control_drev2");
            }
            set
            {
                __SetValueUInt(4, "value__dac_control_drev2", (uint)value);
            }
        }
        public TypeDacControlMut22 DACControlMUT22
        {
            get
            {
                return (TypeDacControlMut22)__GetValueUInt(4, "value__dac_control_mut22");
            }
            set
            {
                __SetValueUInt(4, "value__dac_control_mut22", (uint)value);
            }
        }
        public TypeDacControlMut21 DACControlMUT21
        {
            get
            {
                return (TypeDacControlMut21)__GetValueUInt(4, "value__dac_control_mut21");
            }
            set
            {
                __SetValueUInt(4, "value__dac_control_mut21", (uint)value);
            }
        }
        /// <summary>
        /// Slot 5 groups FLT, DMF, DMC, ZREV and AZRO under one tx message object.
        /// </summary>
        public TypeDacFilterRolloff DACFilterFLT
        {
            get
            {
                return (TypeDacFilterRolloff)__GetValueUInt(5, "value__dac_filter_flt");
            }
            set
            {
                __SetValueUInt(5, "value__dac_filter_flt", (uint)value);
            }
        }
        public TypeDacFilterSampling DACFilterDMF
        {
            get
            {
                return (TypeDacFilterSampling)__GetValueUInt(5, "value__dac_filter_dmf");
            }
            set
            {
                __SetValueUInt(5, "value__dac_filter_dmf", (uint)value);
            }
        }
        public TypeDacFilterDeEmphasis DACFilterDMC
        {
            get
            {
                return (TypeDacFilterDeEmphasis)__GetValueUInt(5, "value__dac_filter_dmc");
            }
            set
            {
                __SetValueUInt(5, "value__dac_filter_dmc", (uint)value);
            }
        }
        public TypeDacFilterZeroPol DACFilterZREV
        {
            get
            {
                return (TypeDacFilterZeroPol)__GetValueUInt(5, "value__dac_filter_zrev");
            }
            set
            {
                __SetValueUInt(5, "value__dac_filter_zrev", (uint)value);
            }
        }
        public TypeDacFilterZeroFunc DACFilterAZRO
        {
            get
            {
                return (TypeDacFilterZeroFunc)__GetValueUInt(5, "value__dac_filter_azro");
            }
            set
            {
                __SetValueUInt(5, "value__dac_filter_azro", (uint)value);
            }
        }
        /// <summary>
        /// The ADC attenuation fields use slots 6 and 7, one each, mirroring the DAC pair in slots
        /// 1 and 2.
        /// </summary>
        public TypeAdcAttenuation ADCAttenuation1AT11
        {
            get
            {
                return (TypeAdcAttenuation)__GetValueUInt(6, "value__adc_attenuation1_at11");
            }
            set
            {
                __SetValueUInt(6, "value__adc_attenuation1_at11", (uint)value);
            }
        }
        public TypeAdcAttenuation ADCAttenuation2AT12
        {
            get
            {
                return (TypeAdcAttenuation)__GetValueUInt(7, "value__adc_attenuation2_at12");
            }
            set
            {
                __SetValueUInt(7, "value__adc_attenuation2_at12", (uint)value);
            }
        }
        /// <summary>
        /// Slot 8 is shared by CSEL1, MS and FMT.
        /// </summary>
        public TypeAdcInterfaceClock ADCInterfaceCSEL1
        {
            get
            {
                return (TypeAdcInterfaceClock)__GetValueUInt(8, "value__adc_interface_csel1");
            }
            set
            {
                __SetValueUInt(8, "value__adc_interface_csel1", (uint)value);
            }
        }
        public TypeAdcInterfaceMode ADCInterfaceMS
        {
            get
            {
                return (TypeAdcInterfaceMode)__GetValueUInt(8, "value__adc_interface_ms");
            }
            set
            {
                __SetValueUInt(8, "value__adc_interface_ms", (uint)value);
            }
        }
        public TypeAdcInterfaceFormat ADCInterfaceFMT
        {
            get
            {
                return (TypeAdcInterfaceFormat)__GetValueUInt(8, "value__adc_interface_fmt");
            }
            set
            {
                __SetValueUInt(8, "value__adc_interface_fmt", (uint)value);
            }
        }
        /// <summary>
        /// Slot 9 is shared by ZCDD, BYP, DREV1, MUT12 and MUT11. With AutoFlush on, setting all
        /// five in a row causes five transfers of the same message object.
        /// </summary>
        public TypeAdcFilterZeroCross ADCFilterZCDD
        {
            get
            {
                return (TypeAdcFilterZeroCross)__GetValueUInt(9, "value__adc_filter_zcdd");
            }
            set
            {
                __SetValueUInt(9, "value__adc_filter_zcdd", (uint)value);
            }
        }
        public TypeAdcFilterBypass ADCFilterBYP
        {
            get
            {
                return (TypeAdcFilterBypass)__GetValueUInt(9, "value__adc_filter_byp");
            }
            set
            {
                __SetValueUInt(9, "value__adc_filter_byp", (uint)value);
            }
        }
        public TypeAdcFilterPhase ADCFilterDREV1
        {
            get
            {
                return (TypeAdcFilterPhase)__GetValueUInt(9, "value__adc_filter_drev1");
            }
            set
            {
                __SetValueUInt(9, "value__adc_filter_drev1", (uint)value);
            }
        }
        public TypeAdcFilterMute12 ADCFilterMUT12
        {
            get
            {
                return (TypeAdcFilterMute12)__GetValueUInt(9, "value__adc_filter_mut12");
            }
            set
            {
                __SetValueUInt(9, "value__adc_filter_mut12", (uint)value);
            }
        }
        public TypeAdcFilterMute11 ADCFilterMUT11
        {
            get
            {
                return (TypeAdcFilterMute11)__GetValueUInt(9, "value__adc_filter_mut11");
            }
            set
            {
                __SetValueUInt(9, "value__adc_filter_mut11", (uint)value);
            }
        }

        /// <summary>
        /// Fills one slot pair: it finds the value group that contains the field id, builds a tx
        /// message for it, and builds either a separate rx message or reuses the tx one. A field id
        /// missing from the loaded file aborts construction with an exception.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The search is by one field id per group, so the id chosen in __Init decides which
            // group the whole slot covers.
            var i = value_groups.FindIndexById(id);

            // -1 means the loaded file has no group with this id. Without this check,
            // value_groups[-1] would be indexed.
            if (i == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // Every property in this slot later writes through this single object.
            this.m_msgs_tx[idx] = new DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[i]);

            // With process_call false, reads use their own rx message; every call in __Init takes
            // this branch.
            if (!process_call)
            {
                this.m_msgs_rx[idx] = new DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[i]);
            }
            else
            {
                // Makes reads and writes use one object, so the rx array slot holds a
                // DorlenexMasterMessageTx.
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// Builds all ten slots from the groups known for this address, then calls SetDefaultData
        /// on every tx message. It makes no TransferData call itself.
        /// </summary>
        private void __Init()
        {
            // The groups are looked up by address, which is why SetDorlenexFile must bind the file
            // to the same address first.
            DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);

            // All three arrays must have the same length, ten, matching slot indices 0 to 9 used
            // by the properties and by Flush.
            this.m_msgs_tx = new DorlenexMasterMessageTx[10];
            this.m_msgs_rx = new DorlenexMasterMessage[10];
            this.m_tx_flush_needed = new bool[10];

            // Each id is the first field of its slot's group. The index here must match the index
            // the properties of that group pass to the helpers.
            __InitMsgs(value_groups, 0, "value__mode_control_mrst", false);
            __InitMsgs(value_groups, 1, "value__dac_attenuation1_at21", false);
            __InitMsgs(value_groups, 2, "value__dac_attenuation2_at22", false);
            __InitMsgs(value_groups, 3, "value__dac_interface_csel2", false);
            __InitMsgs(value_groups, 4, "value__dac_control_over", false);
            __InitMsgs(value_groups, 5, "value__dac_filter_flt", false);
            __InitMsgs(value_groups, 6, "value__adc_attenuation1_at11", false);
            __InitMsgs(value_groups, 7, "value__adc_attenuation2_at12", false);
            __InitMsgs(value_groups, 8, "value__adc_interface_csel1", false);
            __InitMsgs(value_groups, 9, "value__adc_filter_zcdd", false);

            // Relies on all ten entries being filled above; an index left unset would make m null
            // here and throw.
            foreach (var m in this.m_msgs_tx)
            {
                // Gives each tx message its starting content, so fields never set through this
                // object still hold those values when a neighbour in the same slot is written.
                m.SetDefaultData();
            }
        }
        /// <summary>
        /// Routes a finished set either to the bus now or to the dirty flags. Several sets to one
        /// slot while auto-flush is off collapse into a single pending transfer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            }
            else
            {
                // Only the flag is recorded. The data already sits in m_msgs_tx[idx], and Flush
                // sends whatever it holds at that time.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Every call is a bus transfer followed by a field lookup on the rx message. It never
        /// checks m_tx_flush_needed, so a get does not send a pending write.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            // The transfer must come before the lookup; without it, get_DataAsUInt would only see
            // whatever the rx message held after its previous transfer.
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Order matters: the field is stored first, so an immediate transfer, or a later Flush,
        /// carries the new value.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends every flagged slot in ascending index order, whatever order the sets happened in.
        /// For example, with AutoFlush off, setting DACAttenuation1AT21 and then ModeControlMRST
        /// flags slots 1 and 0, and Flush sends slot 0 first and then slot 1.
        /// </summary>
        public void Flush()
        {
            // Loops over all ten flags every time; with none set, it makes no transfers.
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
                    // Cleared only after the transfer returns. If TransferData throws, this slot
                    // and all later flagged slots stay flagged for the next Flush.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Switches between immediate and deferred writes. Turning it off only stops transfers,
        /// while turning it on also sends everything that was deferred.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // Stored before the Flush call. Flags can only be set while this is false, so
                // setting true when it is already true finds nothing to flush.
                m_tx_auto_flush = value;

                if (m_tx_auto_flush)
                {
                    // Without this call, sets made while auto-flush was off would stay unsent
                    // until an explicit Flush, because later immediate writes only transfer their
                    // own slot.
                    this.Flush();
                }
            }
        }
        
        #endregion PUBLIC_VAR
    }
}

/*
 * Declares a set of enums inside the Saa7118 partial class that name the numeric codes of small
 * fields. Each enum's backing type (sbyte, byte or ushort) fixes the width and sign in which its
 * values are read. There are no methods here. Callers pick a member and use its numeric value, or
 * cast a raw number to the enum to read a code back. None of the enums is marked as flags, so each
 * value is one choice and not a set of bits. C# allows a cast from any number in the backing
 * range, so a code with no named member, such as 0x41 in an enum that lists only 0x40, still
 * converts and prints as its bare number.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7118
    {
        /// <summary>
        /// Signed 8-bit scale with 64 steps per unit: each member name reads as the stored value
        /// divided by 64, so 0x01 is 1/64 = 0.015625 and 0x20 is 32/64 = 0.5. Because the backing
        /// type is sbyte, codes 0x80 to 0xFF are negative, and that is where the Inverse names
        /// begin. All 256 codes have a member, so any sbyte converts to a named value.
        /// </summary>
        public enum TYPIDLUMINANCECONTRASCOMPONENTPART0 : sbyte
        {
            /// <summary>
            /// Zero is named Off. It is the only code whose name carries no fractional step.
            /// </summary>
            Value_0Off = 0x00,
            Value_0_015625 = 0x01,
            Value_0_03125 = 0x02,
            Value_0_046875 = 0x03,
            Value_0_0625 = 0x04,
            Value_0_078125 = 0x05,
            Value_0_09375 = 0x06,
            Value_0_109375 = 0x07,
            Value_0_125 = 0x08,
            Value_0_140625 = 0x09,
            Value_0_15625 = 0x0A,
            Value_0_171875 = 0x0B,
            Value_0_1875 = 0x0C,
            Value_0_203125 = 0x0D,
            Value_0_21875 = 0x0E,
            Value_0_234375 = 0x0F,
            Value_0_25 = 0x10,
            Value_0_265625 = 0x11,
            Value_0_28125 = 0x12,
            Value_0_296875 = 0x13,
            Value_0_3125 = 0x14,
            Value_0_328125 = 0x15,
            Value_0_34375 = 0x16,
            Value_0_359375 = 0x17,
            Value_0_375 = 0x18,
            Value_0_390625 = 0x19,
            Value_0_40625 = 0x1A,
            Value_0_421875 = 0x1B,
            Value_0_4375 = 0x1C,
            Value_0_453125 = 0x1D,
            Value_0_46875 = 0x1E,
            Value_0_484375 = 0x1F,
            Value_0_5 = 0x20,
            Value_0_515625 = 0x21,
            Value_0_53125 = 0x22,
            Value_0_546875 = 0x23,
            Value_0_5625 = 0x24,
            Value_0_578125 = 0x25,
            Value_0_59375 = 0x26,
            Value_0_609375 = 0x27,
            Value_0_625 = 0x28,
            Value_0_640625 = 0x29,
            Value_0_65625 = 0x2A,
            Value_0_671875 = 0x2B,
            Value_0_6875 = 0x2C,
            Value_0_703125 = 0x2D,
            Value_0_71875 = 0x2E,
            Value_0_734375 = 0x2F,
            Value_0_75 = 0x30,
            Value_0_765625 = 0x31,
            Value_0_78125 = 0x32,
            Value_0_796875 = 0x33,
            Value_0_8125 = 0x34,
            Value_0_828125 = 0x35,
            Value_0_84375 = 0x36,
            Value_0_859375 = 0x37,
            Value_0_875 = 0x38,
            Value_0_890625 = 0x39,
            Value_0_90625 = 0x3A,
            Value_0_921875 = 0x3B,
            Value_0_9375 = 0x3C,
            Value_0_953125 = 0x3D,
            Value_0_96875 = 0x3E,
            Value_0_984375 = 0x3F,
            /// <summary>
            /// 0x40 is 64, and 64/64 gives exactly 1.0, the point named as the ITU level. Above it
            /// the names continue as 1 plus n/64.
            /// </summary>
            Value_10ITULevel = 0x40,
            Value_1_015625 = 0x41,
            Value_1_03125 = 0x42,
            Value_1_046875 = 0x43,
            Value_1_0625 = 0x44,
            Value_1_078125 = 0x45,
            Value_1_09375 = 0x46,
            Value_1_109375 = 0x47,
            Value_1_125 = 0x48,
            Value_1_140625 = 0x49,
            Value_1_15625 = 0x4A,
            Value_1_171875 = 0x4B,
            Value_1_1875 = 0x4C,
            Value_1_203125 = 0x4D,
            Value_1_21875 = 0x4E,
            Value_1_234375 = 0x4F,
            Value_1_25 = 0x50,
            Value_1_265625 = 0x51,
            Value_1_28125 = 0x52,
            Value_1_296875 = 0x53,
            Value_1_3125 = 0x54,
            Value_1_328125 = 0x55,
            Value_1_34375 = 0x56,
            Value_1_359375 = 0x57,
            Value_1_375 = 0x58,
            Value_1_390625 = 0x59,
            Value_1_40625 = 0x5A,
            Value_1_421875 = 0x5B,
            Value_1_4375 = 0x5C,
            Value_1_453125 = 0x5D,
            Value_1_46875 = 0x5E,
            Value_1_484375 = 0x5F,
            Value_1_5 = 0x60,
            Value_1_515625 = 0x61,
            Value_1_53125 = 0x62,
            Value_1_546875 = 0x63,
            Value_1_5625 = 0x64,
            Value_1_578125 = 0x65,
            Value_1_59375 = 0x66,
            Value_1_609375 = 0x67,
            Value_1_625 = 0x68,
            Value_1_640625 = 0x69,
            Value_1_65625 = 0x6A,
            Value_1_671875 = 0x6B,
            Value_1_6875 = 0x6C,
            Value_1_703125 = 0x6D,
            Value_1_71875 = 0x6E,
            Value_1_734375 = 0x6F,
            Value_1_75 = 0x70,
            Value_1_765625 = 0x71,
            Value_1_78125 = 0x72,
            Value_1_796875 = 0x73,
            Value_1_8125 = 0x74,
            Value_1_828125 = 0x75,
            Value_1_84375 = 0x76,
            Value_1_859375 = 0x77,
            Value_1_875 = 0x78,
            Value_1_890625 = 0x79,
            Value_1_90625 = 0x7A,
            Value_1_921875 = 0x7B,
            Value_1_9375 = 0x7C,
            Value_1_953125 = 0x7D,
            Value_1_96875 = 0x7E,
            /// <summary>
            /// 0x7F is 127, the largest sbyte, so 127/64 = 1.984375 is the highest positive code.
            /// One more step wraps into the negative range.
            /// </summary>
            Value_1984Maximum = 0x7F,
            /// <summary>
            /// unchecked is required because 0x80 is the int 128, which lies outside sbyte; the
            /// cast wraps it to -128. Then -128/64 = -2, the most negative code. The Inverse names
            /// drop both the decimal point and the sign, so Value_2Inverse stands for -2.
            /// </summary>
            Value_2Inverse = unchecked((sbyte)0x80),
            /// <summary>
            /// 0x81 wraps to -127, and -127/64 = -1.984375. Each later code adds 1/64, so the
            /// magnitudes in the names fall toward zero as the hex codes rise.
            /// </summary>
            Value_1984375Inverse = unchecked((sbyte)0x81),
            Value_196875Inverse = unchecked((sbyte)0x82),
            Value_1953125Inverse = unchecked((sbyte)0x83),
            Value_19375Inverse = unchecked((sbyte)0x84),
            Value_1921875Inverse = unchecked((sbyte)0x85),
            Value_190625Inverse = unchecked((sbyte)0x86),
            Value_1890625Inverse = unchecked((sbyte)0x87),
            Value_1875Inverse = unchecked((sbyte)0x88),
            Value_1859375Inverse = unchecked((sbyte)0x89),
            Value_184375Inverse = unchecked((sbyte)0x8A),
            Value_1828125Inverse = unchecked((sbyte)0x8B),
            Value_18125Inverse = unchecked((sbyte)0x8C),
            Value_1796875Inverse = unchecked((sbyte)0x8D),
            Value_178125Inverse = unchecked((sbyte)0x8E),
            Value_1765625Inverse = unchecked((sbyte)0x8F),
            Value_175Inverse = unchecked((sbyte)0x90),
            Value_1734375Inverse = unchecked((sbyte)0x91),
            Value_171875Inverse = unchecked((sbyte)0x92),
            Value_1703125Inverse = unchecked((sbyte)0x93),
            Value_16875Inverse = unchecked((sbyte)0x94),
            Value_1671875Inverse = unchecked((sbyte)0x95),
            Value_165625Inverse = unchecked((sbyte)0x96),
            Value_1640625Inverse = unchecked((sbyte)0x97),
            Value_1625Inverse = unchecked((sbyte)0x98),
            Value_1609375Inverse = unchecked((sbyte)0x99),
            Value_159375Inverse = unchecked((sbyte)0x9A),
            Value_1578125Inverse = unchecked((sbyte)0x9B),
            Value_15625Inverse = unchecked((sbyte)0x9C),
            Value_1546875Inverse = unchecked((sbyte)0x9D),
            Value_153125Inverse = unchecked((sbyte)0x9E),
            Value_1515625Inverse = unchecked((sbyte)0x9F),
            Value_15Inverse = unchecked((sbyte)0xA0),
            Value_1484375Inverse = unchecked((sbyte)0xA1),
            Value_146875Inverse = unchecked((sbyte)0xA2),
            Value_1453125Inverse = unchecked((sbyte)0xA3),
            Value_14375Inverse = unchecked((sbyte)0xA4),
            Value_1421875Inverse = unchecked((sbyte)0xA5),
            Value_140625Inverse = unchecked((sbyte)0xA6),
            Value_1390625Inverse = unchecked((sbyte)0xA7),
            Value_1375Inverse = unchecked((sbyte)0xA8),
            Value_1359375Inverse = unchecked((sbyte)0xA9),
            Value_134375Inverse = unchecked((sbyte)0xAA),
            Value_1328125Inverse = unchecked((sbyte)0xAB),
            Value_13125Inverse = unchecked((sbyte)0xAC),
            Value_1296875Inverse = unchecked((sbyte)0xAD),
            Value_128125Inverse = unchecked((sbyte)0xAE),
            Value_1265625Inverse = unchecked((sbyte)0xAF),
            Value_125Inverse = unchecked((sbyte)0xB0),
            Value_1234375Inverse = unchecked((sbyte)0xB1),
            Value_121875Inverse = unchecked((sbyte)0xB2),
            Value_1203125Inverse = unchecked((sbyte)0xB3),
            Value_11875Inverse = unchecked((sbyte)0xB4),
            Value_1171875Inverse = unchecked((sbyte)0xB5),
            Value_115625Inverse = unchecked((sbyte)0xB6),
            Value_1140625Inverse = unchecked((sbyte)0xB7),
            Value_1125Inverse = unchecked((sbyte)0xB8),
            Value_1109375Inverse = unchecked((sbyte)0xB9),
            Value_109375Inverse = unchecked((sbyte)0xBA),
            Value_1078125Inverse = unchecked((sbyte)0xBB),
            Value_10625Inverse = unchecked((sbyte)0xBC),
            Value_1046875Inverse = unchecked((sbyte)0xBD),
            Value_103125Inverse = unchecked((sbyte)0xBE),
            Value_1015625Inverse = unchecked((sbyte)0xBF),
            /// <summary>
            /// 0xC0 wraps to -64, giving -64/64 = -1, the negative mirror of the 0x40 code.
            /// </summary>
            Value_1Inverse = unchecked((sbyte)0xC0),
            Value_0984375Inverse = unchecked((sbyte)0xC1),
            Value_096875Inverse = unchecked((sbyte)0xC2),
            Value_0953125Inverse = unchecked((sbyte)0xC3),
            Value_09375Inverse = unchecked((sbyte)0xC4),
            Value_0921875Inverse = unchecked((sbyte)0xC5),
            Value_090625Inverse = unchecked((sbyte)0xC6),
            Value_0890625Inverse = unchecked((sbyte)0xC7),
            Value_0875Inverse = unchecked((sbyte)0xC8),
            Value_0859375Inverse = unchecked((sbyte)0xC9),
            Value_084375Inverse = unchecked((sbyte)0xCA),
            Value_0828125Inverse = unchecked((sbyte)0xCB),
            Value_08125Inverse = unchecked((sbyte)0xCC),
            Value_0796875Inverse = unchecked((sbyte)0xCD),
            Value_078125Inverse = unchecked((sbyte)0xCE),
            Value_0765625Inverse = unchecked((sbyte)0xCF),
            Value_075Inverse = unchecked((sbyte)0xD0),
            Value_0734375Inverse = unchecked((sbyte)0xD1),
            Value_071875Inverse = unchecked((sbyte)0xD2),
            Value_0703125Inverse = unchecked((sbyte)0xD3),
            Value_06875Inverse = unchecked((sbyte)0xD4),
            Value_0671875Inverse = unchecked((sbyte)0xD5),
            Value_065625Inverse = unchecked((sbyte)0xD6),
            Value_0640625Inverse = unchecked((sbyte)0xD7),
            Value_0625Inverse = unchecked((sbyte)0xD8),
            Value_0609375Inverse = unchecked((sbyte)0xD9),
            Value_059375Inverse = unchecked((sbyte)0xDA),
            Value_0578125Inverse = unchecked((sbyte)0xDB),
            Value_05625Inverse = unchecked((sbyte)0xDC),
            Value_0546875Inverse = unchecked((sbyte)0xDD),
            Value_053125Inverse = unchecked((sbyte)0xDE),
            Value_0515625Inverse = unchecked((sbyte)0xDF),
            Value_05Inverse = unchecked((sbyte)0xE0),
            Value_0484375Inverse = unchecked((sbyte)0xE1),
            Value_046875Inverse = unchecked((sbyte)0xE2),
            Value_0453125Inverse = unchecked((sbyte)0xE3),
            Value_04375Inverse = unchecked((sbyte)0xE4),
            Value_0421875Inverse = unchecked((sbyte)0xE5),
            Value_040625Inverse = unchecked((sbyte)0xE6),
            Value_0390625Inverse = unchecked((sbyte)0xE7),
            Value_0375Inverse = unchecked((sbyte)0xE8),
            Value_0359375Inverse = unchecked((sbyte)0xE9),
            Value_034375Inverse = unchecked((sbyte)0xEA),
            Value_0328125Inverse = unchecked((sbyte)0xEB),
            Value_03125Inverse = unchecked((sbyte)0xEC),
            Value_0296875Inverse = unchecked((sbyte)0xED),
            Value_028125Inverse = unchecked((sbyte)0xEE),
            Value_0265625Inverse = unchecked((sbyte)0xEF),
            Value_025Inverse = unchecked((sbyte)0xF0),
            Value_0234375Inverse = unchecked((sbyte)0xF1),
            Value_021875Inverse = unchecked((sbyte)0xF2),
            Value_0203125Inverse = unchecked((sbyte)0xF3),
            Value_01875Inverse = unchecked((sbyte)0xF4),
            Value_0171875Inverse = unchecked((sbyte)0xF5),
            Value_015625Inverse = unchecked((sbyte)0xF6),
            Value_0140625Inverse = unchecked((sbyte)0xF7),
            Value_0125Inverse = unchecked((sbyte)0xF8),
            Value_0109375Inverse = unchecked((sbyte)0xF9),
            Value_009375Inverse = unchecked((sbyte)0xFA),
            Value_0078125Inverse = unchecked((sbyte)0xFB),
            Value_00625Inverse = unchecked((sbyte)0xFC),
            Value_0046875Inverse = unchecked((sbyte)0xFD),
            Value_003125Inverse = unchecked((sbyte)0xFE),
            /// <summary>
            /// 0xFF wraps to -1, so -1/64 = -0.015625 is the smallest negative step. Adding one
            /// more step wraps back to 0x00.
            /// </summary>
            Value_0015625Inverse = unchecked((sbyte)0xFF),
        }

        /// <summary>
        /// Names only the landmark codes of the same signed scale, with 64 steps per unit, and uses
        /// M_ in place of the Inverse suffix to mark negative values. The codes in between have no
        /// member, but any sbyte still casts to this type.
        /// </summary>
        public enum TYPIDLUMINANCECONTRASLDECODERPART0 : sbyte
        {
            Value_0Off = 0x00,
            /// <summary>
            /// 0x40 is 64 and gives 64/64 = 1.0. It is the same code that the full enum above names
            /// as its ITU level.
            /// </summary>
            Value_1063ITULevel = 0x40,
            Value_1984Maximum = 0x7F,
            /// <summary>
            /// 0x80 wraps to -128, and -128/64 = -2. The next member, 0xC0, wraps to -64 and gives
            /// -1.
            /// </summary>
            Value_M_2 = unchecked((sbyte)0x80),
            Value_M_1 = unchecked((sbyte)0xC0),
        }

        /// <summary>
        /// Four-bit filter selector. 0x00 is Plain, codes 0x01 to 0x07 are ResEnh choices and 0x08
        /// to 0x0F are LowPass choices, so bit 3 of the code alone tells the two groups apart. All
        /// 16 values of a 4-bit field are named.
        /// </summary>
        public enum TYPIDLUMINANCECONTROL0 : byte
        {
            Plain = 0x00,
            /// <summary>
            /// Within the ResEnh group the dB figure in the names falls as the code rises, from 80
            /// at 0x01 to 16 at 0x07.
            /// </summary>
            ResEnhFilter80DB41MHz = 0x01,
            ResEnhFilter68DB41MHz = 0x02,
            ResEnhFilter51DB41MHz = 0x03,
            ResEnhFilter41DB41MHz = 0x04,
            ResEnhFilter30DB41MHz = 0x05,
            ResEnhFilter23DB41MHz = 0x06,
            ResEnhFilter16DB41MHz = 0x07,
            LowPassFilter2Db41MHz = 0x08,
            LowPassFilter3Db41MHz = 0x09,
            LowPassFilter3Db33MHz4DB41MHz = 0x0A,
            LowPassFilter3Db26MHz8DB41MHz = 0x0B,
            LowPassFilter3Db24MHz14DB41MHz = 0x0C,
            /// <summary>
            /// From 0x0D on, the names pair a low-pass corner with a notch frequency instead of a
            /// second attenuation figure.
            /// </summary>
            LowPassFilter3Db22MHzNotchAt34MHz = 0x0D,
            LowPassFilter3Db19MHzNotchAt30MHz = 0x0E,
            LowPassFilter3Db17MHzNotchAt25MHz = 0x0F,
        }

        /// <summary>
        /// This enum and the next three each cover a single bit, with 0 and 1 the only named codes.
        /// Casting 2 or more gives an unnamed value.
        /// </summary>
        public enum TYPIDLUMINANCECONTROL1 : byte
        {
            SmallBandwidth = 0,
            LargeBandwidth = 1,
        }

        public enum TYPIDLUMINANCECONTROL2 : byte
        {
            EqualToInternalPipeliningDelay = 0,
            OneNTSCStandardsOrTwoPALStandardsVideoLinesAdditionalProcessingDelay = 1,
        }

        /// <summary>
        /// Here 0 means Disabled and 1 means Active. In TYPIDLUMINANCECONTROL4 below, 0 is Active
        /// and 1 is Bypassed, so a raw 1 has opposite meanings in the two enums.
        /// </summary>
        public enum TYPIDLUMINANCECONTROL3 : byte
        {
            Disabled = 0,
            Active = 1,
        }

        public enum TYPIDLUMINANCECONTROL4 : byte
        {
            Active = 0,
            Bypassed = 1,
        }

        /// <summary>
        /// One bit: 0 keeps the gate at its start/stop position and 1 moves it one line earlier.
        /// </summary>
        public enum TYPIDMISCELLANEOUSVGATEMSBS0 : byte
        {
            VGATEPositionAccordingVGATEStartStop = 0,
            VGATEOccursOneLineEarlier = 1,
        }

        /// <summary>
        /// Three-bit count from 0 to 7 in which each code names that many fields. 0 is Reserved, so
        /// 1 is the smallest usable count.
        /// </summary>
        public enum TYPIDMISCELLANEOUSVGATEMSBS1 : byte
        {
            Reserved = 0,
            OneFields = 1,
            TwoFields = 2,
            ThreeFields = 3,
            FourFields = 4,
            FiveFields = 5,
            SixFields = 6,
            SevenFields = 7,
        }

        /// <summary>
        /// 0 enables and 1 selects the 3-state level. This is the reverse of
        /// TYPIDRTXPORTOUTPUTCONTROL4 further down, where 0 is 3-state and 1 is Enabled.
        /// </summary>
        public enum TYPIDMISCELLANEOUSVGATEMSBS2 : byte
        {
            Enable = 0,
            Value_3State = 1,
        }

        /// <summary>
        /// One bit choosing whether a signal is passed as is (0) or inverted (1).
        /// </summary>
        public enum TYPIDMODEDELAYCONTROL1 : byte
        {
            NonInverted = 0,
            Inverted = 1,
        }

        /// <summary>
        /// 0 leaves the colour killer automatic and 1 forces colour on.
        /// </summary>
        public enum TYPIDMODEDELAYCONTROL4 : byte
        {
            AutomaticColourKillerEnabled = 0,
            ColourForcedOn = 1,
        }

        /// <summary>
        /// In this enum and TYPIDPOWERSAVECONTRODCPORTCONTROL2, a 1 powers down. In
        /// TYPIDPOWERSAVECONTRODCPORTCONTROL4, a 0 holds the scaler path in reset and a 1 returns
        /// it to operation. A cleared bit therefore means the running state here but the reset
        /// state there.
        /// </summary>
        public enum TYPIDPOWERSAVECONTRODCPORTCONTROL0 : byte
        {
            OperationalMode = 0,
            PowerDownMode = 1,
        }

        public enum TYPIDPOWERSAVECONTRODCPORTCONTROL2 : byte
        {
            Active = 0,
            PowerDownAndOutputDisabled = 1,
        }

        /// <summary>
        /// The names give 0 as the state after reset and 1 as a mark that may be written once the
        /// device has been programmed.
        /// </summary>
        public enum TYPIDPOWERSAVECONTRODCPORTCONTROL3 : byte
        {
            Value_0AfterReset = 0,
            Value_1CanBeUsedToAssignThatTheDeviceHasBeenProgrammed = 1,
        }

        public enum TYPIDPOWERSAVECONTRODCPORTCONTROL4 : byte
        {
            ScalerPathIsResetToItsIdleStateSoftwareReset = 0,
            ScalerIsSwitchedBackToOperation = 1,
        }

        /// <summary>
        /// Two-bit selector: code n routes ADC number n+1 to the port, so 0 picks ADC1 and 3 picks
        /// ADC4.
        /// </summary>
        public enum TYPIDPOWERSAVECONTRODCPORTCONTROL5 : byte
        {
            DigitizedADC1SignalIsFedToPortADP = 0,
            DigitizedADC2SignalIsFedToPortADP = 1,
            DigitizedADC3SignalIsFedToPortADP = 2,
            DigitizedADC4SignalIsFedToPortADP = 3,
        }

        /// <summary>
        /// Byte gain. 0x80 = 128 is named the nominal level, 0xFF = 255 is double amplitude, and 0
        /// turns the path off. Codes in between have no member but can still be cast.
        /// </summary>
        public enum TYPIDRAWDATAGAINCONTROL0 : byte
        {
            Value_0Off = 0x00,
            Value_128NominalLevel = 0x80,
            Value_255DoubleAmplitude = 0xFF,
        }

        /// <summary>
        /// Four-bit output selector with all 16 codes named. Two codes are Reserved. The second
        /// carries the __1 suffix only because C# enum member names must be unique, and the same
        /// pattern recurs in the other enums that repeat Reserved.
        /// </summary>
        public enum TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0 : byte
        {
            /// <summary>
            /// A C# identifier cannot start with a digit, so a figure at the start of a name gets
            /// the Value_ prefix, as in Value_3State here and throughout the file.
            /// </summary>
            Value_3State = 0,
            ConstantLOW = 1,
            CREF135MHzTogglingPulse = 2,
            CREF2675MHzTogglingPulse = 3,
            HorizontalLockIndicator = 4,
            VerticalHorizontalLock = 5,
            VerticalHorizontalLockColourDetected = 6,
            Reserved = 7,
            HREFHorizontalReferenceSignal = 8,
            ProgrammableWidthInLLC8Steps = 9,
            HREFGatedWithVGATE = 10,
            Reserved__1 = 11,
            V123VerticalSync = 12,
            VGATEProgrammable = 13,
            LSBsOfThe9BitADCS = 14,
            FIDPositionProgrammable = 15,
        }

        /// <summary>
        /// Three-bit format selector. Codes 3 and 6 are Reserved, which leaves six usable formats.
        /// </summary>
        public enum TYPIDRTXPORTOUTPUTCONTROL0 : byte
        {
            ITU656 = 0,
            ITU656LikeFormatWithModifiedFieldBlanking = 1,
            YCBCR4228BitFormat = 2,
            Reserved = 3,
            /// <summary>
            /// Codes 4 and 5 differ only in the bit range the names give for the bypass bits: D8 to
            /// D1 for code 4, D7 to D0 for code 5.
            /// </summary>
            MultiplexedAD2AD1OrAD4AD3BypassBitsD8ToD1 = 4,
            MultiplexedAD2AD1OrAD4AD3BypassBitsD7ToD0 = 5,
            Reserved__1 = 6,
            MultiplexedADCMSBLSBBypass = 7,
        }

        public enum TYPIDRTXPORTOUTPUTCONTROL1 : byte
        {
            CopyOfInvertedHLCKStatusBit = 0,
            FastHorizontalLockIndicator = 1,
        }

        /// <summary>
        /// Two-bit selector in which codes 2 and 3 are the inverted forms of 0 and 1. Bit 1 of the
        /// code selects inversion and bit 0 selects the signal.
        /// </summary>
        public enum TYPIDRTXPORTOUTPUTCONTROL2 : byte
        {
            V123 = 0,
            ITU656RelatedFieldID = 1,
            InvertedV123 = 2,
            InvertedITU656RelatedFieldID = 3,
        }

        public enum TYPIDRTXPORTOUTPUTCONTROL3 : byte
        {
            HREF = 0,
            ProgrammableWidthInLLC8Steps = 1,
        }

        /// <summary>
        /// 0 leaves the output in 3-state and 1 enables it.
        /// </summary>
        public enum TYPIDRTXPORTOUTPUTCONTROL4 : byte
        {
            Value_3State = 0,
            Enabled = 1,
        }

        /// <summary>
        /// Four-bit data-type code with all 16 values named. 15 means no sliced data is sent, 6 and
        /// 7 pass video or raw data through, and 11 is Reserved.
        /// </summary>
        public enum TYPIDSLICERBYTE20 : byte
        {
            TeletextEuroWSTCCST = 0,
            EuropeanClosedCaption = 1,
            VPS = 2,
            WideScreenSignallingBits = 3,
            USTeletextWST = 4,
            USClosedCaptionLine21 = 5,
            VideoDataSelected = 6,
            RawDataSelected = 7,
            Teletext = 8,
            VITCEBUTimeCodesEurope = 9,
            VITCSMPTETimeCodesUSA = 10,
            Reserved = 11,
            USNABTS = 12,
            MOJIJapanese = 13,
            JapaneseFormatSwitch = 14,
            NoSlicedDataTransmitted = 15,
        }

        /// <summary>
        /// The three slicer control enums each hold one bit in which 1 turns something off or down:
        /// here amplitude search stops, in the next enum the one allowed framing-code error is
        /// removed, and in the third the Hamming check is dropped.
        /// </summary>
        public enum TYPIDSLICERCONTROL10 : byte
        {
            AmplitudeSearchingActive = 0,
            AmplitudeSearchingStopped = 1,
        }

        public enum TYPIDSLICERCONTROL11 : byte
        {
            OneFramingCodeErrorAllowed = 0,
            NoFramingCodeErrorsAllowed = 1,
        }

        public enum TYPIDSLICERCONTROL12 : byte
        {
            HammingCheckFor2BytesAfterFramingCodeDependentOnDataType = 0,
            NoHammingCheck = 1,
        }

        /// <summary>
        /// Each of the five slicer status enums is a single bit. 0 reports that nothing was seen in
        /// the last frame, and 1 reports a detection.
        /// </summary>
        public enum TYPIDSLICERSTATUSBYTE00 : byte
        {
            NoClosedCaptionInTheLastFrame = 0,
            ClosedCaptionDetected = 1,
        }

        public enum TYPIDSLICERSTATUSBYTE01 : byte
        {
            NoPALplusInTheLastFrame = 0,
            PALplusDetected = 1,
        }

        public enum TYPIDSLICERSTATUSBYTE02 : byte
        {
            NoVPSInTheLastFrame = 0,
            VPSDetected = 1,
        }

        /// <summary>
        /// The two framing-code status enums differ in error count: this one reports a framing code
        /// found with one error, and the next reports one found with no errors.
        /// </summary>
        public enum TYPIDSLICERSTATUSBYTE03 : byte
        {
            NoFramingCode1ErrorInTheLastFrameDetected = 0,
            FramingCodeWith1ErrorDetected = 1,
        }

        public enum TYPIDSLICERSTATUSBYTE04 : byte
        {
            NoFramingCode0ErrorInTheLastFrameDetected = 0,
            FramingCodeWith0ErrorDetected = 1,
        }

        /// <summary>
        /// Two-bit colour standard code covering all four values, with 0 meaning no colour.
        /// </summary>
        public enum TYPIDSTATUSBYTE1VIDEODECODER0 : byte
        {
            NoColour = 0,
            NTSC = 1,
            PAL = 2,
            SECAM = 3,
        }

        /// <summary>
        /// 0 is Locked and 1 is Unlocked, so a set bit signals loss of lock.
        /// TYPIDSTATUSBYTE2VIDEODECODER5 uses the same polarity for both loops.
        /// </summary>
        public enum TYPIDSTATUSBYTE1VIDEODECODER5 : byte
        {
            Locked = 0,
            Unlocked = 1,
        }

        /// <summary>
        /// 0 reports 50 Hz and 1 reports 60 Hz. TYPIDSYNCCONTROL4 further down uses the same 0/1
        /// order when choosing a standard.
        /// </summary>
        public enum TYPIDSTATUSBYTE2VIDEODECODER4 : byte
        {
            Value_50Hz = 0,
            Value_60Hz = 1,
        }

        public enum TYPIDSTATUSBYTE2VIDEODECODER5 : byte
        {
            BothLoopsLocked = 0,
            Unlocked = 1,
        }

        /// <summary>
        /// 0 is non-interlaced and 1 is interlaced, the same order as TYPIDSYNCCONTROL3 below.
        /// </summary>
        public enum TYPIDSTATUSBYTE2VIDEODECODER6 : byte
        {
            NonInterlaced = 0,
            Interlaced = 1,
        }

        /// <summary>
        /// Two-bit mode with all four codes named. Code 3 bypasses vertical noise reduction instead
        /// of choosing a speed.
        /// </summary>
        public enum TYPIDSYNCCONTROL0 : byte
        {
            NormalMode = 0,
            FastMode = 1,
            FreeRunningMode = 2,
            VerticalNoiseReductionBypassed = 3,
        }

        /// <summary>
        /// 0 is PLL closed and 1 is PLL open, so a set bit opens the loop.
        /// </summary>
        public enum TYPIDSYNCCONTROL1 : byte
        {
            PLLClosed = 0,
            PLLOpen = 1,
        }

        /// <summary>
        /// Two-bit mode in which 2 is Reserved, which leaves TV, VTR and fast locking as usable
        /// choices.
        /// </summary>
        public enum TYPIDSYNCCONTROL2 : byte
        {
            TVMode = 0,
            VTRMode = 1,
            Reserved = 2,
            FastLockingMode = 3,
        }

        /// <summary>
        /// 0 follows the source's interlace. 1 processes fieldwise even when the source is not
        /// interlaced.
        /// </summary>
        public enum TYPIDSYNCCONTROL3 : byte
        {
            WithInterlacedSource = 0,
            FieldwiseEvenIfSourceIsNonInterlaced = 1,
        }

        /// <summary>
        /// Same 0 = 50 Hz, 1 = 60 Hz order as the status enum above, here paired with 625 and 525
        /// lines.
        /// </summary>
        public enum TYPIDSYNCCONTROL4 : byte
        {
            Value_50Hz625Lines = 0,
            Value_60Hz525Lines = 1,
        }

        /// <summary>
        /// 0 controls the field state directly and 1 leaves it to automatic detection.
        /// </summary>
        public enum TYPIDSYNCCONTROL5 : byte
        {
            FieldStateDirectlyControlled = 0,
            AutomaticFieldDetection = 1,
        }

        /// <summary>
        /// Backed by ushort because 0x0FFF = 4095 does not fit in a byte. 4095 is the largest
        /// 12-bit number, so the offset spans 12 bits. The names give 2 as the minimum to keep, and
        /// 3 as an odd offset that swaps the CB/CR order.
        /// </summary>
        public enum TYPIDTAHORIZONTALINPTWINDOWSTARTL0 : ushort
        {
            Value_2MinimumShouldBeKept = 0x0002,
            Value_3OddOffsetsCBCRCRCBSequence = 0x0003,
            Value_4095MaximumPossiblePixelOffset = 0x0FFF,
        }

        /// <summary>
        /// Same 12-bit range: 0 gives no output and 4095 is the largest input pixel count. Counts
        /// in between are cast from plain numbers.
        /// </summary>
        public enum TYPIDTAHORIZONTALINPWINDOWLENGTHL0 : ushort
        {
            Value_0NoOutput = 0x0000,
            Value_4095MaximumPossibleNumberOfInputPixels = 0x0FFF,
        }

        /// <summary>
        /// Phase offset in steps of 1/32. Codes at multiples of 0x20 are named by whole numbers
        /// (0x20 is Value_1, 0x40 is Value_2, 0xE0 is Value_7). Every other name is the code over
        /// 32 with the slash dropped, so 0x21 = 33 is named Value_3332 for 33/32. The top code 0xFF
        /// is 255/32, just under 8.
        /// </summary>
        public enum TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 : byte
        {
            Value_0 = 0x00,
            Value_132 = 0x01,
            Value_232 = 0x02,
            Value_332 = 0x03,
            Value_432 = 0x04,
            Value_532 = 0x05,
            Value_632 = 0x06,
            Value_732 = 0x07,
            Value_832 = 0x08,
            Value_932 = 0x09,
            Value_1032 = 0x0A,
            Value_1132 = 0x0B,
            Value_1232 = 0x0C,
            Value_1332 = 0x0D,
            Value_1432 = 0x0E,
            Value_1532 = 0x0F,
            Value_1632 = 0x10,
            Value_1732 = 0x11,
            Value_1832 = 0x12,
            Value_1932 = 0x13,
            Value_2032 = 0x14,
            Value_2132 = 0x15,
            Value_2232 = 0x16,
            Value_2332 = 0x17,
            Value_2432 = 0x18,
            Value_2532 = 0x19,
            Value_2632 = 0x1A,
            Value_2732 = 0x1B,
            Value_2832 = 0x1C,
            Value_2932 = 0x1D,
            Value_3032 = 0x1E,
            Value_3132 = 0x1F,
            /// <summary>
            /// 32/32 is one whole step, so this member is named 1 rather than 3232.
            /// </summary>
            Value_1 = 0x20,
            Value_3332 = 0x21,
            Value_3432 = 0x22,
            Value_3532 = 0x23,
            Value_3632 = 0x24,
            Value_3732 = 0x25,
            Value_3832 = 0x26,
            Value_3932 = 0x27,
            Value_4032 = 0x28,
            Value_4132 = 0x29,
            Value_4232 = 0x2A,
            Value_4332 = 0x2B,
            Value_4432 = 0x2C,
            Value_4532 = 0x2D,
            Value_4632 = 0x2E,
            Value_4732 = 0x2F,
            Value_4832 = 0x30,
            Value_4932 = 0x31,
            Value_5032 = 0x32,
            Value_5132 = 0x33,
            Value_5232 = 0x34,
            Value_5332 = 0x35,
            Value_5432 = 0x36,
            Value_5532 = 0x37,
            Value_5632 = 0x38,
            Value_5732 = 0x39,
            Value_5832 = 0x3A,
            Value_5932 = 0x3B,
            Value_6032 = 0x3C,
            Value_6132 = 0x3D,
            Value_6232 = 0x3E,
            Value_6332 = 0x3F,
            Value_2 = 0x40,
            Value_6532 = 0x41,
            Value_6632 = 0x42,
            Value_6732 = 0x43,
            Value_6832 = 0x44,
            Value_6932 = 0x45,
            Value_7032 = 0x46,
            Value_7132 = 0x47,
            Value_7232 = 0x48,
            Value_7332 = 0x49,
            Value_7432 = 0x4A,
            Value_7532 = 0x4B,
            Value_7632 = 0x4C,
            Value_7732 = 0x4D,
            Value_7832 = 0x4E,
            Value_7932 = 0x4F,
            Value_8032 = 0x50,
            Value_8132 = 0x51,
            Value_8232 = 0x52,
            Value_8332 = 0x53,
            Value_8432 = 0x54,
            Value_8532 = 0x55,
            Value_8632 = 0x56,
            Value_8732 = 0x57,
            Value_8832 = 0x58,
            Value_8932 = 0x59,
            Value_9032 = 0x5A,
            Value_9132 = 0x5B,
            Value_9232 = 0x5C,
            Value_9332 = 0x5D,
            Value_9432 = 0x5E,
            Value_9532 = 0x5F,
            Value_3 = 0x60,
            Value_9732 = 0x61,
            Value_9832 = 0x62,
            Value_9932 = 0x63,
            Value_10032 = 0x64,
            Value_10132 = 0x65,
            Value_10232 = 0x66,
            Value_10332 = 0x67,
            Value_10432 = 0x68,
            Value_10532 = 0x69,
            Value_10632 = 0x6A,
            Value_10732 = 0x6B,
            Value_10832 = 0x6C,
            Value_10932 = 0x6D,
            Value_11032 = 0x6E,
            Value_11132 = 0x6F,
            Value_11232 = 0x70,
            Value_11332 = 0x71,
            Value_11432 = 0x72,
            Value_11532 = 0x73,
            Value_11632 = 0x74,
            Value_11732 = 0x75,
            Value_11832 = 0x76,
            Value_11932 = 0x77,
            Value_12032 = 0x78,
            Value_12132 = 0x79,
            Value_12232 = 0x7A,
            Value_12332 = 0x7B,
            Value_12432 = 0x7C,
            Value_12532 = 0x7D,
            Value_12632 = 0x7E,
            Value_12732 = 0x7F,
            /// <summary>
            /// 0x80 = 128 = 4 × 32. With an sbyte backing this code would be negative, but the byte
            /// backing keeps the whole range 0 to 255 positive.
            /// </summary>
            Value_4 = 0x80,
            Value_12932 = 0x81,
            Value_13032 = 0x82,
            Value_13132 = 0x83,
            Value_13232 = 0x84,
            Value_13332 = 0x85,
            Value_13432 = 0x86,
            Value_13532 = 0x87,
            Value_13632 = 0x88,
            Value_13732 = 0x89,
            Value_13832 = 0x8A,
            Value_13932 = 0x8B,
            Value_14032 = 0x8C,
            Value_14132 = 0x8D,
            Value_14232 = 0x8E,
            Value_14332 = 0x8F,
            Value_14432 = 0x90,
            Value_14532 = 0x91,
            Value_14632 = 0x92,
            Value_14732 = 0x93,
            Value_14832 = 0x94,
            Value_14932 = 0x95,
            Value_15032 = 0x96,
            Value_15132 = 0x97,
            Value_15232 = 0x98,
            Value_15332 = 0x99,
            Value_15432 = 0x9A,
            Value_15532 = 0x9B,
            Value_15632 = 0x9C,
            Value_15732 = 0x9D,
            Value_15832 = 0x9E,
            Value_15932 = 0x9F,
            Value_5 = 0xA0,
            Value_16132 = 0xA1,
            Value_16232 = 0xA2,
            Value_16332 = 0xA3,
            Value_16432 = 0xA4,
            Value_16532 = 0xA5,
            Value_16632 = 0xA6,
            Value_16732 = 0xA7,
            Value_16832 = 0xA8,
            Value_16932 = 0xA9,
            Value_17032 = 0xAA,
            Value_17132 = 0xAB,
            Value_17232 = 0xAC,
            Value_17332 = 0xAD,
            Value_17432 = 0xAE,
            Value_17532 = 0xAF,
            Value_17632 = 0xB0,
            Value_17732 = 0xB1,
            Value_17832 = 0xB2,
            Value_17932 = 0xB3,
            Value_18032 = 0xB4,
            Value_18132 = 0xB5,
            Value_18232 = 0xB6,
            Value_18332 = 0xB7,
            Value_18432 = 0xB8,
            Value_18532 = 0xB9,
            Value_18632 = 0xBA,
            Value_18732 = 0xBB,
            Value_18832 = 0xBC,
            Value_18932 = 0xBD,
            Value_19032 = 0xBE,
            Value_19132 = 0xBF,
            Value_6 = 0xC0,
            Value_19332 = 0xC1,
            Value_19432 = 0xC2,
            Value_19532 = 0xC3,
            Value_19632 = 0xC4,
            Value_19732 = 0xC5,
            Value_19832 = 0xC6,
            Value_19932 = 0xC7,
            Value_20032 = 0xC8,
            Value_20132 = 0xC9,
            Value_20232 = 0xCA,
            Value_20332 = 0xCB,
            Value_20432 = 0xCC,
            Value_20532 = 0xCD,
            Value_20632 = 0xCE,
            Value_20732 = 0xCF,
            Value_20832 = 0xD0,
            Value_20932 = 0xD1,
            Value_21032 = 0xD2,
            Value_21132 = 0xD3,
            Value_21232 = 0xD4,
            Value_21332 = 0xD5,
            Value_21432 = 0xD6,
            Value_21532 = 0xD7,
            Value_21632 = 0xD8,
            Value_21732 = 0xD9,
            Value_21832 = 0xDA,
            Value_21932 = 0xDB,
            Value_22032 = 0xDC,
            Value_22132 = 0xDD,
            Value_22232 = 0xDE,
            Value_22332 = 0xDF,
            Value_7 = 0xE0,
            Value_22532 = 0xE1,
            Value_22632 = 0xE2,
            Value_22732 = 0xE3,
            Value_22832 = 0xE4,
            Value_22932 = 0xE5,
            Value_23032 = 0xE6,
            Value_23132 = 0xE7,
            Value_23232 = 0xE8,
            Value_23332 = 0xE9,
            Value_23432 = 0xEA,
            Value_23532 = 0xEB,
            Value_23632 = 0xEC,
            Value_23732 = 0xED,
            Value_23832 = 0xEE,
            Value_23932 = 0xEF,
            Value_24032 = 0xF0,
            Value_24132 = 0xF1,
            Value_24232 = 0xF2,
            Value_24332 = 0xF3,
            Value_24432 = 0xF4,
            Value_24532 = 0xF5,
            Value_24632 = 0xF6,
            Value_24732 = 0xF7,
            Value_24832 = 0xF8,
            Value_24932 = 0xF9,
            Value_25032 = 0xFA,
            Value_25132 = 0xFB,
            Value_25232 = 0xFC,
            Value_25332 = 0xFD,
            Value_25432 = 0xFE,
            /// <summary>
            /// 0xFF = 255 is the last byte code, and 255/32 = 7.96875.
            /// </summary>
            Value_25532 = 0xFF,
        }

        /// <summary>
        /// Holds a single named code, 0x400 = 1024. The ushort backing lets other increments be
        /// cast even though none is named.
        /// </summary>
        public enum TYPIDTAHORIZONTALLUMLINGINCREMENTL0 : ushort
        {
            Value_10241 = 0x400,
        }

        /// <summary>
        /// Mirrors the input window length enum: the same 12-bit range, with 0 giving no output and
        /// 0x0FFF = 4095 at the top.
        /// </summary>
        public enum TYPIDTAHORIZONTALOUTWINDOWLENGTHL0 : ushort
        {
            Value_0NoOutput = 0x0000,
            Value_4095MaximumPossibleNumberOfInputPixels = 0x0FFF,
        }

        /// <summary>
        /// Six-bit prescale factor in which code N names a 1:N downscale, from 1 up to 63, the
        /// largest 6-bit number. 0 is named as not allowed, so casting zero here does not give a
        /// usable setting.
        /// </summary>
        public enum TYPIDTAHORIZONTALPRESCALING0 : byte
        {
            Value_0NotAllowed = 0,
            Downscale11 = 1,
            Downscale12 = 2,
            Downscale13 = 3,
            Downscale14 = 4,
            Downscale15 = 5,
            Downscale16 = 6,
            Downscale17 = 7,
            Downscale18 = 8,
            Downscale19 = 9,
            Downscale110 = 10,
            Downscale111 = 11,
            Downscale112 = 12,
            Downscale113 = 13,
            Downscale114 = 14,
            Downscale115 = 15,
            Downscale116 = 16,
            Downscale117 = 17,
            Downscale118 = 18,
            Downscale119 = 19,
            Downscale120 = 20,
            Downscale121 = 21,
            Downscale122 = 22,
            Downscale123 = 23,
            Downscale124 = 24,
            Downscale125 = 25,
            Downscale126 = 26,
            Downscale127 = 27,
            Downscale128 = 28,
            Downscale129 = 29,
            Downscale130 = 30,
            Downscale131 = 31,
            Downscale132 = 32,
            Downscale133 = 33,
            Downscale134 = 34,
            Downscale135 = 35,
            Downscale136 = 36,
            Downscale137 = 37,
            Downscale138 = 38,
            Downscale139 = 39,
            Downscale140 = 40,
            Downscale141 = 41,
            Downscale142 = 42,
            Downscale143 = 43,
            Downscale144 = 44,
            Downscale145 = 45,
            Downscale146 = 46,
            Downscale147 = 47,
            Downscale148 = 48,
            Downscale149 = 49,
            Downscale150 = 50,
            Downscale151 = 51,
            Downscale152 = 52,
            Downscale153 = 53,
            Downscale154 = 54,
            Downscale155 = 55,
            Downscale156 = 56,
            Downscale157 = 57,
            Downscale158 = 58,
            Downscale159 = 59,
            Downscale160 = 60,
            Downscale161 = 61,
            Downscale162 = 62,
            Downscale163 = 63,
        }

        /// <summary>
        /// Format code using only 0 to 4. Codes 2 and 3 output chroma on every 2nd or 4th line with
        /// Y-only lines in between, and 4 drops chroma entirely.
        /// </summary>
        public enum TYPIDTAIPORTOUTPUTDCONFIGURATION0 : byte
        {
            Value_422DwordFormatting = 0,
            Value_411DwordFormatting = 1,
            Value_420OnlyEvery2ndLineYCBCROutputInBetweenYonlyOutput = 2,
            Value_410OnlyEvery4thLineYCBCROutputInBetweenYonlyOutput = 3,
            Yonly = 4,
        }

        /// <summary>
        /// Two-bit line count from 0 to 3.
        /// </summary>
        public enum TYPIDTAIPORTOUTPUTDCONFIGURATION1 : byte
        {
            NoLine = 0,
            Value_1Line = 1,
            Value_2Lines = 2,
            Value_3Lines = 3,
        }

        /// <summary>
        /// 0 outputs every line. 1 skips leading Y-only lines, by a count the member name ties to
        /// FOI1 and FOI0.
        /// </summary>
        public enum TYPIDTAIPORTOUTPUTDCONFIGURATION2 : byte
        {
            AllLinesWillBeOutput = 0,
            SkipTheNumberOfLeadingYOnlyLinesAsDefinedByFOI1AndFOI0 = 1,
        }

        /// <summary>
        /// 0 sends data one byte at a time, and 1 sends it as 16-bit words over the two ports named
        /// in the member.
        /// </summary>
        public enum TYPIDTAIPORTOUTPUTDCONFIGURATION3 : byte
        {
            ByteWise = 0,
            Value_16BitWordWiseViaIPDAndHPD = 1,
        }

        /// <summary>
        /// 1 inserts ITU656-like SAV/EAV codes into the output stream, framed by a qualifier, and 0
        /// leaves them out.
        /// </summary>
        public enum TYPIDTAIPORTOUTPUTDCONFIGURATION4 : byte
        {
            NoITU656LikeSAVEAVCodesAreAvailable = 0,
            ITU656LikeSAVEAVCodesAreInsertedInTheOutputDataStreamFramedByAQualifier = 1,
        }

        /// <summary>
        /// One named code, 0x80 = 128, the midpoint of the 0 to 255 byte range. Other settings are
        /// cast from plain byte values.
        /// </summary>
        public enum TYPIDTALUMINANCEBRIGGHTNESSCONTROL0 : byte
        {
            NominalValue = 0x80,
        }
    }
}

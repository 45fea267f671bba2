/*
 * Gives names to the settings fields of a Saa7119 as nested enums in the partial class, with one
 * enum per field and members named after the setting each value selects. Each enum is a plain
 * value type with no code or state, and its underlying type is byte, or ushort for the length and
 * offset fields. A member without an explicit value takes the previous value plus one, starting at
 * 0. So a member's numeric value comes from its position, and reordering or inserting members
 * silently changes the numbers behind every later name. C# enums also accept values that have no
 * member, so a cast from a raw number is not limited to the listed names.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{

    public partial class Saa7119
  {
    /// <summary>
    /// Only the two ends of the range have names: 0 for no output and 4095 (0xFFF) as the maximum.
    /// Any count in between is passed as a cast, for example
    /// (TYPIDTAHORIZONTALOUTWINDOWLENGTHL0)720, and the ushort type allows values above 4095 that
    /// no member covers.
    /// </summary>
    public enum TYPIDTAHORIZONTALOUTWINDOWLENGTHL0 : ushort
    {
      Value_0NoOutput,
      Value_4095MaximumPossibleNumberOfInputPixels = 4095, // 0x00000FFF
    }

    /// <summary>
    /// The 64 members run from Value_10 = 0 to Value_163 = 63 in declaration order, so the numeric
    /// value is the member's index and not the digits in its name.
    /// </summary>
    public enum TYPIDTAHORIZONTALPRESCALING0 : byte
    {
      Value_10,
      Value_11,
      Value_12,
      Value_13,
      Value_14,
      Value_15,
      Value_16,
      Value_17,
      Value_18,
      Value_19,
      Value_110,
      Value_111,
      Value_112,
      Value_113,
      Value_114,
      Value_115,
      Value_116,
      Value_117,
      Value_118,
      Value_119,
      Value_120,
      Value_121,
      Value_122,
      Value_123,
      Value_124,
      Value_125,
      Value_126,
      Value_127,
      Value_128,
      Value_129,
      Value_130,
      Value_131,
      Value_132,
      Value_133,
      Value_134,
      Value_135,
      Value_136,
      Value_137,
      Value_138,
      Value_139,
      Value_140,
      Value_141,
      Value_142,
      Value_143,
      Value_144,
      Value_145,
      Value_146,
      Value_147,
      Value_148,
      Value_149,
      Value_150,
      Value_151,
      Value_152,
      Value_153,
      Value_154,
      Value_155,
      Value_156,
      Value_157,
      Value_158,
      Value_159,
      Value_160,
      Value_161,
      Value_162,
      Value_163,
    }

    /// <summary>
    /// Yonly is 4 and NotDefined is 5, and the explicit 7 on the last member leaves 6 without a
    /// name. Adding a member before the explicit one would take 6.
    /// </summary>
    public enum TYPIDTAIPORTOUTPUTDCONFIGURATION0 : byte
    {
      Value_422DwordFormatting,
      Value_411DwordFormatting,
      Value_420OnlyEvery2ndLineYCBCROutputInBetweenYonlyOutput,
      Value_410OnlyEvery4thLineYCBCROutputInBetweenYonlyOutput,
      Yonly,
      NotDefined,
      Value_24bitRGBMode888ViaHPDIXDIPDPort = 7,
    }

    /// <summary>
    /// The numeric value equals the line count in each name: NoLine is 0 and Value_3Lines is 3,
    /// which is the largest value two bits can hold.
    /// </summary>
    public enum TYPIDTAIPORTOUTPUTDCONFIGURATION1 : byte
    {
      NoLine,
      Value_1Line,
      Value_2Lines,
      Value_3Lines,
    }

    public enum TYPIDTAIPORTOUTPUTDCONFIGURATION2 : byte
    {
      AllLinesWillBeOutput,
      SkipTheNumberOfLeadingYOnlyLinesAsDefinedByFOI1AndFOI0,
    }

    /// <summary>
    /// The byte used to fill is chosen by the value: 0 selects FilledWith0x00 and 1 selects
    /// FilledWith0x80.
    /// </summary>
    public enum TYPIDTAIPORTOUTPUTDCONFIGURATION3 : byte
    {
      FilledWith0x00,
      FilledWith0x80,
    }

    public enum TYPIDTAIPORTOUTPUTDCONFIGURATION4 : byte
    {
      NoITU656LikeSAVEAVCodesAreAvailable,
      ITU656LikeSAVEAVCodesAreInsertedInTheOutputDataStreamFramedByAQualifier,
    }

    /// <summary>
    /// The 128 members cover 0 to 127 by position. The name pattern runs on except at position 64,
    /// where the member is called Gain1, so looking a value up by name pattern fails there.
    /// </summary>
    public enum TYPIDTALUMINANCECONTONTRASTCONTROL0 : byte
    {
      Gain0,
      Gain164,
      Gain264,
      Gain364,
      Gain464,
      Gain564,
      Gain664,
      Gain764,
      Gain864,
      Gain964,
      Gain1064,
      Gain1164,
      Gain1264,
      Gain1364,
      Gain1464,
      Gain1564,
      Gain1664,
      Gain1764,
      Gain1864,
      Gain1964,
      Gain2064,
      Gain2164,
      Gain2264,
      Gain2364,
      Gain2464,
      Gain2564,
      Gain2664,
      Gain2764,
      Gain2864,
      Gain2964,
      Gain3064,
      Gain3164,
      Gain3264,
      Gain3364,
      Gain3464,
      Gain3564,
      Gain3664,
      Gain3764,
      Gain3864,
      Gain3964,
      Gain4064,
      Gain4164,
      Gain4264,
      Gain4364,
      Gain4464,
      Gain4564,
      Gain4664,
      Gain4764,
      Gain4864,
      Gain4964,
      Gain5064,
      Gain5164,
      Gain5264,
      Gain5364,
      Gain5464,
      Gain5564,
      Gain5664,
      Gain5764,
      Gain5864,
      Gain5964,
      Gain6064,
      Gain6164,
      Gain6264,
      Gain6364,
      /// <summary>
      /// This member's value is 64, because it sits 64 places after Gain0.
      /// </summary>
      Gain1,
      Gain6564,
      Gain6664,
      Gain6764,
      Gain6864,
      Gain6964,
      Gain7064,
      Gain7164,
      Gain7264,
      Gain7364,
      Gain7464,
      Gain7564,
      Gain7664,
      Gain7764,
      Gain7864,
      Gain7964,
      Gain8064,
      Gain8164,
      Gain8264,
      Gain8364,
      Gain8464,
      Gain8564,
      Gain8664,
      Gain8764,
      Gain8864,
      Gain8964,
      Gain9064,
      Gain9164,
      Gain9264,
      Gain9364,
      Gain9464,
      Gain9564,
      Gain9664,
      Gain9764,
      Gain9864,
      Gain9964,
      Gain10064,
      Gain10164,
      Gain10264,
      Gain10364,
      Gain10464,
      Gain10564,
      Gain10664,
      Gain10764,
      Gain10864,
      Gain10964,
      Gain11064,
      Gain11164,
      Gain11264,
      Gain11364,
      Gain11464,
      Gain11564,
      Gain11664,
      Gain11764,
      Gain11864,
      Gain11964,
      Gain12064,
      Gain12164,
      Gain12264,
      Gain12364,
      Gain12464,
      Gain12564,
      Gain12664,
      Gain12764,
    }

    /// <summary>
    /// The eight members are 0 to 7. Two names would read the same, so the second carries the __1
    /// suffix, since C# needs unique member names within an enum. Value_14 is 3 and Value_14__1 is
    /// 5.
    /// </summary>
    public enum TYPIDTALUMINANCEIMPROVEMENTCONTROL0 : byte
    {
      PeakingOFF,
      Value_18,
      Value_316,
      Value_14,
      Value_38,
      Value_14__1,
      Value_34,
      Value_1,
    }

    /// <summary>
    /// LumaPeaking is 0, and the explicit 2 makes OvershotReductionLevel2 equal 3, so 1 has no
    /// name.
    /// </summary>
    public enum TYPIDTALUMINANCEIMPROVEMENTCONTROL3 : byte
    {
      LumaPeaking,
      OvershotReductionLevel1 = 2,
      OvershotReductionLevel2,
    }

    /// <summary>
    /// Eight members, 0 to 7, in the order listed. Only the member order fixes which value each
    /// gain factor name stands for.
    /// </summary>
    public enum TYPIDTAPRESCALERDCGEFILTERCONTROL0 : byte
    {
      PrescalerOutputIsRenormalizedByGainFactor11,
      PrescalerOutputIsRenormalizedByGainFactor12,
      PrescalerOutputIsRenormalizedByGainFactor14,
      PrescalerOutputIsRenormalizedByGainFactor18,
      PrescalerOutputIsRenormalizedByGainFactor116,
      PrescalerOutputIsRenormalizedByGainFactor132,
      PrescalerOutputIsRenormalizedByGainFactor164,
      PrescalerOutputIsRenormalizedByGainFactor1128,
    }

    /// <summary>
    /// 0 bypasses the luminance filter, and 1 to 3 pick the other filter settings named.
    /// </summary>
    public enum TYPIDTAPRESCALERDCGEFILTERCONTROL2 : byte
    {
      LuminanceFIRFilterBypassed,
      HYZ14121,
      HYZ18111754517511,
      HYZ1812221,
    }

    /// <summary>
    /// Laid out like the luminance filter enum above: 0 bypasses and 1 to 3 select a filter. The
    /// two are still separate types and need a cast to compare.
    /// </summary>
    public enum TYPIDTAPRESCALERDCGEFILTERCONTROL3 : byte
    {
      ChrominanceFIRFilterBypassed,
      HUvZ14121,
      HUvZ132381083,
      HUvZ1812221,
    }

    /// <summary>
    /// On is 0 and Bypass is 1 here and in TYPIDTASCALERPOSTPRCESSINGCONTROL2.
    /// </summary>
    public enum TYPIDTASCALERPOSTPRCESSINGCONTROL0 : byte
    {
      On,
      Bypass,
    }

    /// <summary>
    /// The numbers are the reverse of the enums on either side: Bypass is 0 and On is 1. Code that
    /// treats 0 as On for every post-processing enum would get this one backwards.
    /// </summary>
    public enum TYPIDTASCALERPOSTPRCESSINGCONTROL1 : byte
    {
      Bypass,
      On,
    }

    public enum TYPIDTASCALERPOSTPRCESSINGCONTROL2 : byte
    {
      On,
      Bypass,
    }

    /// <summary>
    /// Four members, 0 to 3. Value 0 is the plain truncation setting and 1 to 3 are the other
    /// bit-depth options named.
    /// </summary>
    public enum TYPIDTASCALERPOSTPRCESSINGCONTROL3 : byte
    {
      Off9BitTruncatedTo8Bit,
      Value_9Bit8Bit,
      Value_9Bit6Bit,
      Value_9Bit5Bit,
    }

    /// <summary>
    /// Four members, 0 to 3, in the order listed.
    /// </summary>
    public enum TYPIDTATASKHANDLINGCONTROL0 : byte
    {
      ImmediatelyAfterFinishingATask,
      NextVSync,
      WithFieldID0,
      WithFieldID1,
    }

    public enum TYPIDTATASKHANDLINGCONTROL1 : byte
    {
      IfActiveTaskIsFinishedHandlingIsTakenOverByTheNextTask,
      ActiveTaskIsRepeatedOnceBeforeHandlingIsTakenOverByTheNextTask,
    }

    /// <summary>
    /// The value equals the number of skipped fields in each name. For example, 0 runs the task
    /// directly, 3 selects Value_3FieldIsSkippedBeforeActiveTaskIsCarriedOut, and 7 is the most.
    /// </summary>
    public enum TYPIDTATASKHANDLINGCONTROL2 : byte
    {
      ActiveTaskIsCarriedOutDirectly,
      Value_1FieldIsSkippedBeforeActiveTaskIsCarriedOut,
      Value_2FieldIsSkippedBeforeActiveTaskIsCarriedOut,
      Value_3FieldIsSkippedBeforeActiveTaskIsCarriedOut,
      Value_4FieldIsSkippedBeforeActiveTaskIsCarriedOut,
      Value_5FieldIsSkippedBeforeActiveTaskIsCarriedOut,
      Value_6FieldIsSkippedBeforeActiveTaskIsCarriedOut,
      Value_7FieldIsSkippedBeforeActiveTaskIsCarriedOut,
    }

    public enum TYPIDTATASKHANDLINGCONTROL3 : byte
    {
      FieldIDFromScalerInput,
      TaskStatusFlag,
    }

    /// <summary>
    /// TaskFlag1 has the value 0 and TaskFlag0 has the value 1, so the digit in a name is not the
    /// number stored.
    /// </summary>
    public enum TYPIDTATASKHANDLINGCONTROL4 : byte
    {
      TaskFlag1,
      TaskFlag0,
    }

    /// <summary>
    /// 0 uses offset and length parameters, and 1 uses start and end line parameters.
    /// </summary>
    public enum TYPIDTAVERTICALINPUTDOWDEFINITIONH0 : byte
    {
      VerticalProcessingIsDefinedByOffsetAndLengthParameters,
      VerticalProcessingIsDefinedByStartAndEndLineParameters,
    }

    /// <summary>
    /// As with the window length enums, only 0 and 4095 (0xFFF) have names, and other counts are
    /// cast in.
    /// </summary>
    public enum TYPIDTAVERTICALINPUTDOWDEFINITIONL0 : ushort
    {
      Value_0NoInputLines,
      Value_4095MaximumPossibleNumberOfInputLines = 4095, // 0x00000FFF
    }

    /// <summary>
    /// The only member is 4095. default of this type is 0, which is valid but has no name, so
    /// ToString gives "0".
    /// </summary>
    public enum TYPIDTAVERTICALINPUTINITIONOFFSETL0 : ushort
    {
      Value_4095MaximumLineOffset = 4095, // 0x00000FFF
    }

    /// <summary>
    /// Declares the same two named ends, 0 and 4095, as the horizontal length enum, but it is a
    /// separate type.
    /// </summary>
    public enum TYPIDTAVERTICALOUTPUWINDOWLENGTHL0 : ushort
    {
      Value_0NoOutput,
      Value_4095MaximumPossibleNumberOfInputPixels = 4095, // 0x00000FFF
    }

    /// <summary>
    /// The 256 members fill the whole byte range from 0 to 255 by position. Every 32nd member
    /// breaks the name pattern: Value_1 is 32, Value_2 is 64, and Value_7 is 224.
    /// </summary>
    public enum TYPIDTAVERTICALSCALIPHASEOFFSET000 : byte
    {
      Value_0,
      Value_132,
      Value_232,
      Value_332,
      Value_432,
      Value_532,
      Value_632,
      Value_732,
      Value_832,
      Value_932,
      Value_1032,
      Value_1132,
      Value_1232,
      Value_1332,
      Value_1432,
      Value_1532,
      Value_1632,
      Value_1732,
      Value_1832,
      Value_1932,
      Value_2032,
      Value_2132,
      Value_2232,
      Value_2332,
      Value_2432,
      Value_2532,
      Value_2632,
      Value_2732,
      Value_2832,
      Value_2932,
      Value_3032,
      Value_3132,
      /// <summary>
      /// The value is 32, the first of the renamed members at multiples of 32.
      /// </summary>
      Value_1,
      Value_3332,
      Value_3432,
      Value_3532,
      Value_3632,
      Value_3732,
      Value_3832,
      Value_3932,
      Value_4032,
      Value_4132,
      Value_4232,
      Value_4332,
      Value_4432,
      Value_4532,
      Value_4632,
      Value_4732,
      Value_4832,
      Value_4932,
      Value_5032,
      Value_5132,
      Value_5232,
      Value_5332,
      Value_5432,
      Value_5532,
      Value_5632,
      Value_5732,
      Value_5832,
      Value_5932,
      Value_6032,
      Value_6132,
      Value_6232,
      Value_6332,
      Value_2,
      Value_6532,
      Value_6632,
      Value_6732,
      Value_6832,
      Value_6932,
      Value_7032,
      Value_7132,
      Value_7232,
      Value_7332,
      Value_7432,
      Value_7532,
      Value_7632,
      Value_7732,
      Value_7832,
      Value_7932,
      Value_8032,
      Value_8132,
      Value_8232,
      Value_8332,
      Value_8432,
      Value_8532,
      Value_8632,
      Value_8732,
      Value_8832,
      Value_8932,
      Value_9032,
      Value_9132,
      Value_9232,
      Value_9332,
      Value_9432,
      Value_9532,
      Value_3,
      Value_9732,
      Value_9832,
      Value_9932,
      Value_10032,
      Value_10132,
      Value_10232,
      Value_10332,
      Value_10432,
      Value_10532,
      Value_10632,
      Value_10732,
      Value_10832,
      Value_10932,
      Value_11032,
      Value_11132,
      Value_11232,
      Value_11332,
      Value_11432,
      Value_11532,
      Value_11632,
      Value_11732,
      Value_11832,
      Value_11932,
      Value_12032,
      Value_12132,
      Value_12232,
      Value_12332,
      Value_12432,
      Value_12532,
      Value_12632,
      Value_12732,
      Value_4,
      Value_12932,
      Value_13032,
      Value_13132,
      Value_13232,
      Value_13332,
      Value_13432,
      Value_13532,
      Value_13632,
      Value_13732,
      Value_13832,
      Value_13932,
      Value_14032,
      Value_14132,
      Value_14232,
      Value_14332,
      Value_14432,
      Value_14532,
      Value_14632,
      Value_14732,
      Value_14832,
      Value_14932,
      Value_15032,
      Value_15132,
      Value_15232,
      Value_15332,
      Value_15432,
      Value_15532,
      Value_15632,
      Value_15732,
      Value_15832,
      Value_15932,
      Value_5,
      Value_16132,
      Value_16232,
      Value_16332,
      Value_16432,
      Value_16532,
      Value_16632,
      Value_16732,
      Value_16832,
      Value_16932,
      Value_17032,
      Value_17132,
      Value_17232,
      Value_17332,
      Value_17432,
      Value_17532,
      Value_17632,
      Value_17732,
      Value_17832,
      Value_17932,
      Value_18032,
      Value_18132,
      Value_18232,
      Value_18332,
      Value_18432,
      Value_18532,
      Value_18632,
      Value_18732,
      Value_18832,
      Value_18932,
      Value_19032,
      Value_19132,
      Value_6,
      Value_19332,
      Value_19432,
      Value_19532,
      Value_19632,
      Value_19732,
      Value_19832,
      Value_19932,
      Value_20032,
      Value_20132,
      Value_20232,
      Value_20332,
      Value_20432,
      Value_20532,
      Value_20632,
      Value_20732,
      Value_20832,
      Value_20932,
      Value_21032,
      Value_21132,
      Value_21232,
      Value_21332,
      Value_21432,
      Value_21532,
      Value_21632,
      Value_21732,
      Value_21832,
      Value_21932,
      Value_22032,
      Value_22132,
      Value_22232,
      Value_22332,
      Value_7,
      Value_22532,
      Value_22632,
      Value_22732,
      Value_22832,
      Value_22932,
      Value_23032,
      Value_23132,
      Value_23232,
      Value_23332,
      Value_23432,
      Value_23532,
      Value_23632,
      Value_23732,
      Value_23832,
      Value_23932,
      Value_24032,
      Value_24132,
      Value_24232,
      Value_24332,
      Value_24432,
      Value_24532,
      Value_24632,
      Value_24732,
      Value_24832,
      Value_24932,
      Value_25032,
      Value_25132,
      Value_25232,
      Value_25332,
      Value_25432,
      /// <summary>
      /// The last member is 255, the top of the byte range, so a new member appended after it would
      /// not compile.
      /// </summary>
      Value_25532,
    }

    public enum TYPIDTAXPORTFORMATSDCONFIGURATION0 : byte
    {
      InputIsYCBCR422Like,
      InputIsYCBCR411Like,
    }

    /// <summary>
    /// The step between lines is the value plus one: EveryLine is 0 and Every4thLine is 3.
    /// </summary>
    public enum TYPIDTAXPORTFORMATSDCONFIGURATION1 : byte
    {
      EveryLine,
      Every2ndLine,
      Every3rdLine,
      Every4thLine,
    }

    public enum TYPIDTAXPORTFORMATSDCONFIGURATION2 : byte
    {
      ReactsOnSAA7119Request,
      ContinuousDataStream,
    }

    /// <summary>
    /// Four data sources, 0 to 3, in the order listed.
    /// </summary>
    public enum TYPIDTAXPORTFORMATSDCONFIGURATION3 : byte
    {
      DataFromDecoder,
      YCBCRDataFromXPort,
      RawDigitalCVBSFromSelectedAnalogChannel,
      RawDigitalCVBS,
    }

    public enum TYPIDTAXPORTFORMATSDCONFIGURATION4 : byte
    {
      MayChangeBetweenSAVAndEAV,
      AreSynchronizedToScalersOutputLineStart,
    }

    public enum TYPIDTAXPORTFORMATSDCONFIGURATION5 : byte
    {
      OnPinIGPVAsGeneratedByTheInternalProcessing,
      Inverted,
    }

    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS0 : byte
    {
      XCLKInputClockAndXDQInputQualifierAreNeeded,
      DataRateIsDefinedByXCLKOnlyNoXDQSignalUsed,
    }

    /// <summary>
    /// XDQInputAtLogic1 is 0 and XDQInputAtLogic0 is 1, so the digit in a name is the opposite of
    /// its numeric value.
    /// </summary>
    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS1 : byte
    {
      XDQInputAtLogic1,
      XDQInputAtLogic0,
    }

    /// <summary>
    /// Rising is 0 and Falling is 1. TYPIDTAXPORTINPUTRNALDEFINITIONS4 declares the same names, but
    /// the two are distinct types, so their members need type-qualified names and a cast to
    /// compare.
    /// </summary>
    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS2 : byte
    {
      Rising,
      Falling,
    }

    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS3 : byte
    {
      TakenFromXRHAndXRV,
      DecodedFromEAVAndSAV,
    }

    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS4 : byte
    {
      Rising,
      Falling,
    }

    /// <summary>
    /// 0 uses the VSync or VGate signal, and 1 makes the pulses come from both edges of the FS
    /// input.
    /// </summary>
    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS5 : byte
    {
      VSyncOrVGateSignal,
      FrameSyncVPulsesAreGeneratedInternallyOnBothEdgesOfFSInput,
    }

    /// <summary>
    /// 0 uses the state of XRH as the name describes, and 1 inverts it.
    /// </summary>
    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS6 : byte
    {
      StateOfXRHAtReferenceEdgeOnXRVDefinedByXFDV,
      Inverted,
    }

    /// <summary>
    /// The falling edge of XRV is 0 and the rising edge is 1. This is the reverse of the Rising = 0
    /// order in the edge enums above.
    /// </summary>
    public enum TYPIDTAXPORTINPUTRNALDEFINITIONS7 : byte
    {
      FallingEdgeOfXRV,
      RisingEdgeOfXRV,
    }


  }

}

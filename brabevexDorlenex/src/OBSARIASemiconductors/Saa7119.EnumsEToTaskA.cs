/*
 * Nested enumerations of the partial class Saa7119 give readable names to the small integer codes
 * of individual configuration and status fields: sync and filter control, fast-switch, I-port
 * signalling and FIFO levels, the VBI slicer, luminance and chroma processing, scaler options, and
 * status bytes. Most are byte-backed with members numbered upward from zero, so the member count
 * shows the field width (two members for one bit, four for two bits, eight for three, sixteen for
 * four). The types hold no state and need no call order. A value moves between a raw field and its
 * name by an explicit cast either way, and C# does not range-check enum casts, so a code with no
 * named member keeps its number and ToString prints it as digits.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7119
    {
        /// <summary>
        /// Two members, 0 and 1, fit a one-bit field. A cast of any other byte, for example 2,
        /// still gives a value of this type; Enum.IsDefined returns false for it and ToString
        /// prints "2".
        /// </summary>
        public enum TYPIDENHANCEDSYNCANDILTERCONTROL23 : byte
        {
            HalfPixelFrequency135MHzNom = 0,
            DoublePixelFrequency54MHzNom = 1,
        }

        /// <summary>
        /// The zero code is Enabled, so a field or array element of this type that was never
        /// assigned reads as Enabled, because default(T) of an enum is 0.
        /// </summary>
        public enum TYPIDENHANCEDSYNCANDILTERCONTROL24 : byte
        {
            Enabled = 0,
            Disabled = 1,
        }

        /// <summary>
        /// Eight members, 0 through 7, fill a three-bit field, so every three-bit code has a name.
        /// The digits in a member name are not the stored code: GainIs8 is stored as 7.
        /// </summary>
        public enum TYPIDFASTSWITCHCONTROL10 : byte
        {
            GainIs15 = 0,
            GainIs2 = 1,
            GainIs25 = 2,
            GainIs3 = 3,
            GainIs4 = 4,
            GainIs5 = 5,
            GainIs6 = 6,
            GainIs8 = 7,
        }

        /// <summary>
        /// Four members, 0 through 3, fill a two-bit field. The stored code is the member's
        /// position, not the number in its name: Value_8 is stored as 3.
        /// </summary>
        public enum TYPIDFASTSWITCHCONTROL12 : byte
        {
            Value_2 = 0,
            Value_4 = 1,
            Value_6 = 2,
            Value_8 = 3,
        }

        /// <summary>
        /// A one-bit choice; code 0 is the stricter rule, so the default value of this type selects
        /// it.
        /// </summary>
        public enum TYPIDFASTSWITCHCONTROL32 : byte
        {
            SetOnlyIfAllFastswitchEventsWithinTwoFieldsAreLegal = 0,
            SetEvenWithOccuranceOfIllegalFSWEvents = 1,
        }

        /// <summary>
        /// A one-bit selector; the zero default selects ThreeBitADC.
        /// </summary>
        public enum TYPIDFASTSWITCHCONTROL34 : byte
        {
            ThreeBitADC = 0,
            LegacyFSWPin = 1,
        }

        /// <summary>
        /// This enum is read back as a status code. Its eight members rise monotonically with the
        /// transition count they name, so ordered comparisons on the enum work. For example, value
        /// &gt;= MoreThan8LinesHaveATransition matches codes 4, 5, 6 and 7.
        /// </summary>
        public enum TYPIDFASTSWITCHSTATUS0 : byte
        {
            NoLineHasATransition = 0,
            Value_1LineHasATransition = 1,
            MoreThan2LinesHaveATransition = 2,
            MoreThan4LinesHaveATransition = 3,
            MoreThan8LinesHaveATransition = 4,
            MoreThan16LinesHaveATransition = 5,
            MoreThan32LinesHaveATransition = 6,
            MoreThan63LinesHaveATransition = 7,
        }

        /// <summary>
        /// A one-bit edge selector; code 0 selects the negative edge.
        /// </summary>
        public enum TYPIDFIELDOFFSETANDERTICALOFFSETS0 : byte
        {
            VBISlicerTriggersOnTheNegativeEdgeOfTheInternalV123VSync = 0,
            VBISlicerTriggersOnThePositiveEdgeOfTheInternalV123VSync = 1,
        }

        /// <summary>
        /// Code 0 leaves the field indicator unmodified and code 1 inverts it. The names tie each
        /// code to a line and frame-rate family of input.
        /// </summary>
        public enum TYPIDFIELDOFFSETANDERTICALOFFSETS1 : byte
        {
            NoModificationOfInternalFieldIndicatorDefaultFor50Hz625LinesInputSources = 0,
            InvertFieldIndicatorDefaultFor60Hz525LinesInputSources = 1,
        }

        /// <summary>
        /// A one-bit mode; the zero default processes fields by trigger conditions and window
        /// definitions rather than permanently.
        /// </summary>
        public enum TYPIDGLOBALSETTINGS3 : byte
        {
            FieldProcessingIsDoneAccordingTheTriggerConditionsAndWindowDefinitionsOfAnEnabledProgrammingPage = 0,
            PermanentProcessingOfTheEnabledTaskAccordingToTEB = 1,
        }

        /// <summary>
        /// Sixteen members, 0 through 15, span a four-bit field. Codes 0 to 14 form one ordered
        /// delay scale, and only 15 is named for a different action (NoUpdate), so arithmetic that
        /// steps past 14 lands on that special code.
        /// </summary>
        public enum TYPIDHORIZONTALINCREMENTDELAY0 : byte
        {
            Value_0MaximumDelay = 0,
            Value_1 = 1,
            Value_2 = 2,
            Value_3 = 3,
            Value_4 = 4,
            Value_5 = 5,
            Value_6 = 6,
            Value_7RecommendedPosition = 7,
            Value_8 = 8,
            Value_9 = 9,
            Value_10 = 10,
            Value_11 = 11,
            Value_12 = 12,
            Value_13 = 13,
            Value_14MinimumDelay = 14,
            Value_15NoUpdate = 15,
        }

        public enum TYPIDHORIZONTALINCREMENTDELAY1 : byte
        {
            Value_0LowCurrentLowPerformanceSetting = 0,
            Value_3 = 1,
            Value_2Default = 2,
            Value_3HighCurrentMaxPerformanceSetting = 3,
        }

        /// <summary>
        /// A one-bit field where 0 is the active state, so the default of this type keeps white
        /// peak control on.
        /// </summary>
        public enum TYPIDHORIZONTALINCREMENTDELAY2 : byte
        {
            WhitePeakControlActive = 0,
            WhitePeakControlDisabled = 1,
        }

        /// <summary>
        /// Four members fill a two-bit source selector for the V gate, with codes 0 through 3.
        /// </summary>
        public enum TYPIDIPORTCONTROLANANDDEFINITIONS0 : byte
        {
            VBlankingSignalFromScalerInput = 0,
            ProgrammableVGateSignalVGATELFromDecoder = 1,
            LCRTableControlledVGateAndFieldIDFromTheTextDataPath = 2,
            CONLVControlledRegionAndPageDependentVGateFromScalerDataPath = 3,
        }

        public enum TYPIDIPORTCONTROLANANDDEFINITIONS1 : byte
        {
            FID0VEdgeAfterEndOfLineEOLFIDChange01AfterStartOfLineSOLFID1VEdgeAfterSOLFIDChange10AfterEOL = 0,
            UpperVAndFIDTimingCharacteristicsChangeFromEOLToSOLAndVv = 1,
        }

        /// <summary>
        /// This enum and the next two share identical Off/On members but are separate types. The
        /// compiler rejects assigning one to another without an explicit cast, which keeps their
        /// fields apart even though the codes match.
        /// </summary>
        public enum TYPIDIPORTCONTROLANANDDEFINITIONS2 : byte
        {
            Off = 0,
            On = 1,
        }

        public enum TYPIDIPORTCONTROLANANDDEFINITIONS3 : byte
        {
            Off = 0,
            On = 1,
        }

        public enum TYPIDIPORTCONTROLANANDDEFINITIONS4 : byte
        {
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// Two bits; codes 0 to 2 pick progressively narrower hexadecimal output ranges by name,
        /// and code 3 removes the limit.
        /// </summary>
        public enum TYPIDIPORTCONTROLANANDDEFINITIONS5 : byte
        {
            OutputRange01FE = 0,
            OutputRange08F7 = 1,
            OutputRange10EF = 2,
            Unlimited = 3,
        }

        /// <summary>
        /// Two bits of FIFO threshold. The named word counts fall as the code rises (16, 8, 4, then
        /// 0 at code 3).
        /// </summary>
        public enum TYPIDIPORTFIFOFLAGANDARBITRATION0 : byte
        {
            SmalerThan16Dwords = 0,
            SmalerThan8Dwords = 1,
            SmalerThan4Dwords = 2,
            Value_0Dwords = 3,
        }

        /// <summary>
        /// Two bits of FIFO threshold. Here the named word counts rise with the code (16, 24, 28,
        /// then 32 at code 3), the opposite direction to the previous enum.
        /// </summary>
        public enum TYPIDIPORTFIFOFLAGANDARBITRATION1 : byte
        {
            SmalerOrSameThan16Dwords = 0,
            SmalerOrSameThan24Dwords = 1,
            SmalerOrSameThan28Dwords = 2,
            Value_32Dwords = 3,
        }

        /// <summary>
        /// One bit; the zero default inhibits I-port video data output, so code 1 must be set
        /// explicitly for data to be transferred.
        /// </summary>
        public enum TYPIDIPORTFIFOFLAGANDARBITRATION2 : byte
        {
            IPortVideoDataOutputIsInhibited = 0,
            IPortVideoDataAreTransferred = 1,
        }

        public enum TYPIDIPORTFIFOFLAGANDARBITRATION3 : byte
        {
            DataPackingControlledByITRDYPin = 0,
            DataPackingIsDoneInternallyByHREFSynchronousDelayedTriggerPulses = 1,
        }

        /// <summary>
        /// Three named codes, 0 to 2, in what would be a two-bit field. Code 3 has no member, so
        /// Enum.IsDefined returns false for it and ToString prints "3".
        /// </summary>
        public enum TYPIDIPORTIOENABLEKPHASECONTROL0 : byte
        {
            DisabledBySoftware = 0,
            EnabledBySoftware = 1,
            EnabledByPinITRIAtLogic = 2,
        }

        /// <summary>
        /// Two bits; codes 2 and 3 repeat the inverted and non-inverted choices of codes 0 and 1
        /// with an added phase shift named in the member.
        /// </summary>
        public enum TYPIDIPORTIOENABLEKPHASECONTROL1 : byte
        {
            InvertedInputOutputPhase = 0,
            NonInvertedInputOutputPhaseRecommendedPositionAtICKS1011bExternalICLKOnly = 1,
            InvertedAndPhaseShiftedByAbout3Nsec = 2,
            NonInvertedAndPhaseShiftedByAbout3Nsec = 3,
        }

        /// <summary>
        /// Four members, 0 through 3, for a two-bit timing field; each name states the hold or
        /// delay behaviour of its code.
        /// </summary>
        public enum TYPIDIPORTIOENABLEKPHASECONTROL2 : byte
        {
            ShortDataHoldTimeAbout2NsecSignalRemainsAt1DuringCyclesWithoutValidData = 0,
            BalancedSetupAndHoldTimeSignalRemainsAt0DuringCyclesWithoutValidData = 1,
            IPCK32At00ButDelayedByAbout35NsecHoldTimeAbout15Nsec = 2,
            IPCK32At01ButDelayedByAbout35Nsec = 3,
        }

        /// <summary>
        /// Two bits; codes 2 and 3 are trigger-pulse versions of the gate signals selected by codes
        /// 0 and 1.
        /// </summary>
        public enum TYPIDIPORTSIGNALDEFINITIONS0 : byte
        {
            HGateSignalFramingTheScalerOutputData = 0,
            ExtendedHGate = 1,
            HorizontalTriggerPulseOnActiveGoingEdgeOfHGate = 2,
            HorizontalTriggerPulseOnActiveGoingEdgeOfExtendedHGate = 3,
        }

        /// <summary>
        /// This enum and the next have the same eight members with the same codes, but they are
        /// distinct types. Converting between them needs a cast through the underlying value, for
        /// example (TYPIDIPORTSIGNALDEFINITIONS02)(byte)x. Because the codes match, that cast
        /// always lands on the member with the same name.
        /// </summary>
        public enum TYPIDIPORTSIGNALDEFINITIONS01 : byte
        {
            OutputFieldIDAsDefinedByVEAV8110 = 0,
            FieldIDAsDefinedByVEAVAndFTIME812 = 1,
            SlicedDataFlagFramingTheSlicedVBIDataAtTheIPort = 2,
            ABTaskFlagAsDefinedByCONLH907 = 3,
            TheOutputFIFOAlmostFilledFlag = 4,
            TheOutputFIFOAlmostFullFlagLevelToBeProgrammedInIPortPackingMode = 5,
            TheOutputFIFOAlmostEmptyFlagLevelToBeProgrammedInIPortPackingMode = 6,
            ProgrammableHSyncFromRasterGenerator = 7,
        }

        public enum TYPIDIPORTSIGNALDEFINITIONS02 : byte
        {
            OutputFieldIDAsDefinedByVEAV8110 = 0,
            FieldIDAsDefinedByVEAVAndFTIME812 = 1,
            SlicedDataFlagFramingTheSlicedVBIDataAtTheIPort = 2,
            ABTaskFlagAsDefinedByCONLH907 = 3,
            TheOutputFIFOAlmostFilledFlag = 4,
            TheOutputFIFOAlmostFullFlagLevelToBeProgrammedInIPortPackingMode = 5,
            TheOutputFIFOAlmostEmptyFlagLevelToBeProgrammedInIPortPackingMode = 6,
            ProgrammableHSyncFromRasterGenerator = 7,
        }

        /// <summary>
        /// Two bits; codes 2 and 3 are trigger pulses derived from the signals that codes 0 and 1
        /// select.
        /// </summary>
        public enum TYPIDIPORTSIGNALDEFINITIONS1 : byte
        {
            VGateSignalFramingScaledOutputLines = 0,
            VReferenceSignalFromScalerInput = 1,
            VerticalTriggerPulseDerivedFromVGate = 2,
            VerticalTriggerPulseDerivedFromInputVReference = 3,
        }

        /// <summary>
        /// Sixteen members fill a four-bit field. A C# enum cannot repeat a member name, so the
        /// second Reserved code carries the suffix __1. ToString on code 12 therefore yields
        /// "Reserved__1", and code 9 yields "Reserved". Codes 0, 13, 14 and 15 all have names
        /// beginning DoNotAcquire, so a test for "no acquisition" must check each of them, not just
        /// code 0.
        /// </summary>
        public enum TYPIDLCRREGISTER20 : byte
        {
            DoNotAcquire = 0,
            USTeletextEuroTeletext = 1,
            NABTSEuroTeletextWithProgammableFramingCode = 2,
            MojiReserved = 3,
            USClosedCaptionEuroClosedCaption = 4,
            CGMSEuroWideScreenSignalling = 5,
            VITC525VITC625 = 6,
            Gemstar2xVPS = 7,
            Gemstar1xReserved = 8,
            Reserved = 9,
            Open15MHz = 10,
            Open257272MHz = 11,
            Reserved__1 = 12,
            DoNotAcquireRAW = 13,
            DoNotAcquireTest = 14,
            DoNotAcquireActiveVideo = 15,
        }

        /// <summary>
        /// Only 0, 128 and 255 are named, but every byte in between is a legal value of this type
        /// by cast. For example, 100 is stored as 100 and prints "100", so the named members mark
        /// points on a continuous 8-bit scale rather than a closed set.
        /// </summary>
        public enum TYPIDLUMINANCEBRIGHTNLDECODERPART0 : byte
        {
            Value_0Dark = 0,
            Value_128ITULevel = 128,
            Value_255Bright = 255,
        }

        /// <summary>
        /// The underlying type is sbyte, so the range is -128 to 127 and 127 is the largest value
        /// the type can hold. A raw register byte above 127 becomes negative when cast through
        /// sbyte in an unchecked context; for example, 0x80 becomes -128. In a checked context the
        /// same cast throws OverflowException.
        /// </summary>
        public enum TYPIDLUMINANCECONTRASCOMPONENTPART0 : sbyte
        {
            Value_0Off = 0,
            Value_10ITULevel = 64,
            Value_1984Maximum = 127,
        }

        /// <summary>
        /// Same sbyte layout as the previous enum, with a different named middle point at 68. The
        /// same negative-value and checked-cast rules apply.
        /// </summary>
        public enum TYPIDLUMINANCECONTRASLDECODERPART0 : sbyte
        {
            Value_0Off = 0,
            Value_1063ITULevel = 68,
            Value_1984Maximum = 127,
        }

        /// <summary>
        /// Sixteen members, 0 through 15, fill a four-bit filter selector. Codes 1 to 7 and codes 8
        /// to 15 form two name families, so the top bit (value 8) splits them.
        /// </summary>
        public enum TYPIDLUMINANCECONTROL0 : byte
        {
            Plain = 0,
            ResEnhFilter80DB41MHz = 1,
            ResEnhFilter68DB41MHz = 2,
            ResEnhFilter51DB41MHz = 3,
            ResEnhFilter41DB41MHz = 4,
            ResEnhFilter30DB41MHz = 5,
            ResEnhFilter23DB41MHz = 6,
            ResEnhFilter16DB41MHz = 7,
            LowPassFilter2Db41MHz = 8,
            LowPassFilter3Db41MHz = 9,
            LowPassFilter3Db33MHz4DB41MHz = 10,
            LowPassFilter3Db26MHz8DB41MHz = 11,
            LowPassFilter3Db24MHz14DB41MHz = 12,
            LowPassFilter3Db22MHzNotchAt34MHz = 13,
            LowPassFilter3Db19MHzNotchAt30MHz = 14,
            LowPassFilter3Db17MHzNotchAt25MHz = 15,
        }

        /// <summary>
        /// One bit; the zero default selects the small remodulation bandwidth.
        /// </summary>
        public enum TYPIDLUMINANCECONTROL1 : byte
        {
            SmallRemodulationBandwidth = 0,
            LargeRemodulationBandwidth = 1,
        }

        /// <summary>
        /// One bit; code 1 adds processing delay beyond the internal pipelining delay that code 0
        /// keeps.
        /// </summary>
        public enum TYPIDLUMINANCECONTROL2 : byte
        {
            ProcessingDelayIsEqualToInternalPipeliningDelay = 0,
            OneNTSCStandardsOrTwoPALStandardsVideoLinesAdditionalProcessingDelay = 1,
        }

        public enum TYPIDLUMINANCECONTROL3 : byte
        {
            Disabled = 0,
            Active = 1,
        }

        /// <summary>
        /// One bit where 0 leaves the trap or comb filter active and 1 bypasses it.
        /// </summary>
        public enum TYPIDLUMINANCECONTROL4 : byte
        {
            ChrominanceTrapOrLuminanceCombFilterActive = 0,
            ChrominanceTrapOrLuminanceCombFilterBypassed = 1,
        }

        /// <summary>
        /// One bit; code 0 corrects once per field, and code 1 is named for immediate correction.
        /// </summary>
        public enum TYPIDMISCCHROMACONTTVVCRDETECTION0 : byte
        {
            SequenceCorrectionEnabledOncePerField = 0,
            ToBeUsedIfImmediateSequenceCorrectionIsRequired = 1,
        }

        public enum TYPIDMISCCHROMACONTTVVCRDETECTION1 : byte
        {
            Disabled = 0,
            Active = 1,
        }

        /// <summary>
        /// One bit; the zero default is Normal, and code 1 selects the stronger noise suppression.
        /// </summary>
        public enum TYPIDMISCCHROMACONTTVVCRDETECTION2 : byte
        {
            Normal = 0,
            ExtremellyHighVerticalNoiseSuppression = 1,
        }

        public enum TYPIDMISCCHROMACONTTVVCRDETECTION3 : byte
        {
            Disabled = 0,
            Active = 1,
        }

        public enum TYPIDMISCCHROMACONTTVVCRDETECTION4 : byte
        {
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// Two bits ordered from most to least sensitive to phase errors. The middle code 1 is the
        /// member named RecommendedValue, not the zero default.
        /// </summary>
        public enum TYPIDMISCCHROMACONTTVVCRDETECTION5 : byte
        {
            VerySensitiveToPhaseErrors = 0,
            RecommendedValue = 1,
            LessSensitiveToPhaseErrors = 2,
            InsensitiveToPhaseErrors = 3,
        }

        public enum TYPIDMISCELLANEOUSVGATEMSBS0 : byte
        {
            /// <summary>
            /// One bit; code 1 moves VGATE one line earlier than the start and stop positions that
            /// code 0 follows.
            /// </summary>
            VGATEPositionAccordingVGATEStartStop = 0,
            VGATEOccursOneLineEarlier = 1,
        }

        /// <summary>
        /// Three bits where codes 1 to 7 count fields and code 0 is named Reserved, so the default
        /// value of this type is the reserved code, not a field count.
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
        /// One bit; 0 enables the output and 1 puts it into the three-state condition.
        /// </summary>
        public enum TYPIDMISCELLANEOUSVGATEMSBS2 : byte
        {
            Enable = 0,
            Value_3State = 1,
        }

        public enum TYPIDMODEDELAYCONTROL1 : byte
        {
            NonInverted = 0,
            Inverted = 1,
        }

        /// <summary>
        /// One bit; the zero default leaves the automatic colour killer enabled, and code 1 forces
        /// colour on.
        /// </summary>
        public enum TYPIDMODEDELAYCONTROL4 : byte
        {
            AutomaticColourKillerEnabled = 0,
            ColourForcedOn = 1,
        }

        /// <summary>
        /// Eight members fill a three-bit overlay mode field, 0 through 7.
        /// </summary>
        public enum TYPIDOVERLAYCONTROL0 : byte
        {
            ForceMAIN = 0,
            ForceOVERLAY = 1,
            DirectSoftMixing = 2,
            ForceBLUE = 3,
            FullMAINWithOverlay = 4,
            HalfMAINWithOverlay = 5,
            QuartMAINWithOverlay = 6,
            FullMAINWithBlue = 7,
        }

        /// <summary>
        /// Eight members fill three bits. Codes 0 and 4 are both named for no panorama curve; the
        /// second carries __1 because names must be unique. A test against NoPanoramaCurve alone
        /// therefore misses code 4. Codes 5 to 7 are named as the inverse curves of codes 1 to 3.
        /// </summary>
        public enum TYPIDPANORAMAANDKEYSTONING0 : byte
        {
            NoPanoramaCurve = 0,
            MinimumScaleRatioOf1XS22220EG720InputPixelScaleRatioIsReducedBy123InTheMiddle = 1,
            MinimumScaleRatioOf1XS22219EG720InputPixelScaleRatioIsReducedBy247InTheMiddle = 2,
            MinimumScaleRatioOf1125xXS22219EG720InputPixelScaleRatioIsReducedBy308InTheMiddle = 3,
            NoPanoramaCurve__1 = 4,
            AmaronapCurveInversCharacteristicTo001 = 5,
            AmaronapCurveInversCharacteristicTo010 = 6,
            AmaronapCurveInversCharacteristicTo011 = 7,
        }

        /// <summary>
        /// One bit; code 1 selects the panel-application behaviour, and its name says the raster
        /// generator address range then needs programming.
        /// </summary>
        public enum TYPIDPANORAMAANDKEYSTONING1 : byte
        {
            IPortSignalDefinitionsAndIPortBehaviourLikeForTheSAA7115 = 0,
            IPortSignalDefinitionsAndIPortBehaviourForPanelApplicationsTheRasterGeneratorAddrRange0x0xNeedToBeProgrammed = 1,
        }

        /// <summary>
        /// Two bits; codes 1 to 3 have the internal horizontal scale increment calculated, in
        /// different ways, while code 0 relies on the scale values being programmed directly.
        /// </summary>
        public enum TYPIDPANORAMAANDKEYSTONING2 : byte
        {
            LikeSAA7115XSXDXSCYAndXSCCNeedToBeProgrammed = 0,
            CalculationOfTheInternalHScaleIncrementByXSAndXDRatioXSXD = 1,
            CalculationOfTheInternalHScaleIncrementForKeystoneCompensationUpDownProjection = 2,
            CalculationOfTheInternalHScaleIncrementForKeystoneCompensationDownUpProjection = 3,
        }

        /// <summary>
        /// Members exist only for 0, 2 and 3. Code 1 has no name, so Enum.IsDefined returns false
        /// for it and ToString prints "1".
        /// </summary>
        public enum TYPIDPANORAMAANDKEYSTONING3 : byte
        {
            ShiftOf1DisplayClockPerPixelFor24BitRGBModes = 0,
            ShiftOf2DisplayClockPerPixelFor16BitYUVModes = 2,
            ShiftOf4DisplayClockPerPixelFor8BitSerialYUVModes = 3,
        }

        /// <summary>
        /// One-bit status read back from the device; 1 reports the PLL running.
        /// </summary>
        public enum TYPIDPLL1DIGANNASTATUS0 : byte
        {
            PLLNotRunning = 0,
            PLLRunning1MHz = 1,
        }

        /// <summary>
        /// One-bit status; 1 reports PLL lock, so a zero or default value reads as not locked.
        /// </summary>
        public enum TYPIDPLL1DIGANNASTATUS1 : byte
        {
            PLLNotLocked = 0,
            PLLLocked = 1,
        }

        /// <summary>
        /// Byte-backed gain with only 0, 128 and 255 named. Any byte value between them is valid by
        /// cast, so the three members mark the off, nominal and maximum points of a continuous
        /// scale.
        /// </summary>
        public enum TYPIDRAWDATAGAINCONTROL0 : byte
        {
            Value_0Off = 0,
            Value_128NominalLevel = 128,
            Value_255DoubleAmplitude = 255,
        }

        /// <summary>
        /// Sixteen members fill a four-bit output selector. The Reserved code 7 and Reserved__1 at
        /// code 11 differ only by the suffix that keeps member names unique.
        /// </summary>
        public enum TYPIDRTSIGNALCONTROLOLRTS0OUTPUT0 : byte
        {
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
        /// One bit; code 0 outputs a copy of the inverted lock status bit and code 1 the fast lock
        /// indicator.
        /// </summary>
        public enum TYPIDRTXPORTOUTPUTCONTROL0 : byte
        {
            CopyOfInvertedHLCKStatusBit = 0,
            FastHorizontalLockIndicator = 1,
        }

        /// <summary>
        /// Named codes are 0 to 3 and 8 to 10, leaving 4 to 7 unnamed. Codes 8 to 10 equal codes 0
        /// to 2 with bit 3 set (8 = 0 | 8, 10 = 2 | 8), so that bit separates the two groups of
        /// modes.
        /// </summary>
        public enum TYPIDRTXPORTOUTPUTCONTROL01 : byte
        {
            ITU6568BitStandardModeXRHS = 0,
            ModifiedITU6568BitModeXRHS = 1,
            Value_8BitMultiplexedYCbCrModeXRHS = 2,
            Reserved = 3,
            ITU65610BitStandardMode = 8,
            ModifiedITU10BitMode = 9,
            Value_10BitMultiplexedYCbCrMode = 10,
        }

        /// <summary>
        /// Two bits; codes 2 and 3 are the inverted forms of codes 0 and 1.
        /// </summary>
        public enum TYPIDRTXPORTOUTPUTCONTROL1 : byte
        {
            V123 = 0,
            ITU656RelatedFieldID = 1,
            InvertedV123 = 2,
            InvertedITU656RelatedFieldID = 3,
        }

        public enum TYPIDRTXPORTOUTPUTCONTROL2 : byte
        {
            HREF = 0,
            ProgrammableWidthInLLC8Steps = 1,
        }

        /// <summary>
        /// One bit where the zero default leaves the output in the three-state condition, so code 1
        /// must be set to enable it.
        /// </summary>
        public enum TYPIDRTXPORTOUTPUTCONTROL3 : byte
        {
            Value_3State = 0,
            Enabled = 1,
        }

        /// <summary>
        /// One bit where 0 means Active, so the default value of this type reads as the slicer
        /// running.
        /// </summary>
        public enum TYPIDSLICERSET0 : byte
        {
            Active = 0,
            Stopped = 1,
        }

        /// <summary>
        /// One bit; the zero default tolerates one framing code error, and code 1 allows none.
        /// </summary>
        public enum TYPIDSLICERSET1 : byte
        {
            OneFramingCodeErrorAllowed = 0,
            NoFramingCodeErrorsAllowed = 1,
        }

        /// <summary>
        /// One bit; the zero default keeps the Hamming check on the two bytes after the framing
        /// code, and code 1 turns it off.
        /// </summary>
        public enum TYPIDSLICERSET2 : byte
        {
            HammingCheckFor2BytesAfterFramingCode = 0,
            NoHammingCheck = 1,
        }

        /// <summary>
        /// One bit; code 1 restricts validity to packets whose CRC error flag is 0, while code 0
        /// accepts all of them.
        /// </summary>
        public enum TYPIDSLICERSET3 : byte
        {
            AllWSS525PacketsAreConsideredValidRegardlessOfCRCERR = 0,
            OnlyWSS525PacketsWithCRCERR0AreConsideredValid = 1,
        }

        /// <summary>
        /// One-bit status flags: 1 reports that a framing code error was detected.
        /// </summary>
        public enum TYPIDSLICERSTATUSBITBITSDIDCODES1 : byte
        {
            NoFramingCode1ErrorInTheLastFrameDetected = 0,
            FramingCodeWith1ErrorDetected = 1,
        }

        public enum TYPIDSLICERSTATUSBITBITSDIDCODES2 : byte
        {
            NoFramingCode0ErrorInTheLastFrameDetected = 0,
            FramingCodeWith0ErrorDetected = 1,
        }

        /// <summary>
        /// One-bit per-line status; 1 reports that the programmed VBI data type was found in the
        /// line.
        /// </summary>
        public enum TYPIDSLICERSTATUSBITTHEODDFIELD00 : byte
        {
            ProgrammedVbiDataTypeNotDetectedInCorrespondingLine = 0,
            VbiDataTypeDetectedInCorrespondingLine = 1,
        }

        /// <summary>
        /// Two-bit status; code 0 reports no colour, and codes 1 to 3 name the detected colour
        /// standard.
        /// </summary>
        public enum TYPIDSTATUSBYTE1VIDEODECODER0 : byte
        {
            NoColour = 0,
            NTSC = 1,
            PAL = 2,
            SECAM = 3,
        }

        /// <summary>
        /// This enum and the three after it share identical two-member layouts in separate types,
        /// each with 1 meaning the limit was reached.
        /// </summary>
        public enum TYPIDSTATUSBYTE1VIDEODECODER1 : byte
        {
            NotYetReached = 0,
            LimitReached = 1,
        }

        public enum TYPIDSTATUSBYTE1VIDEODECODER2 : byte
        {
            NotYetReached = 0,
            LimitReached = 1,
        }

        public enum TYPIDSTATUSBYTE1VIDEODECODER3 : byte
        {
            NotYetReached = 0,
            LimitReached = 1,
        }

        public enum TYPIDSTATUSBYTE1VIDEODECODER4 : byte
        {
            NotYetReached = 0,
            LimitReached = 1,
        }

        /// <summary>
        /// Zero polarity differs across these status enums. Here 0 means Locked, while in
        /// TYPIDSTATUSBYTE2VIDEODECODER4 the good state StableTimebase is 1. Code reading them must
        /// compare against members rather than treat nonzero as true.
        /// </summary>
        public enum TYPIDSTATUSBYTE1VIDEODECODER5 : byte
        {
            Locked = 0,
            Unlocked = 1,
        }

        public enum TYPIDSTATUSBYTE1VIDEODECODER6 : byte
        {
            Nonstandard = 0,
            Standard = 1,
        }

        /// <summary>
        /// One-bit status; 1 reports a stable timebase.
        /// </summary>
        public enum TYPIDSTATUSBYTE2VIDEODECODER4 : byte
        {
            NonstableTimebase = 0,
            StableTimebase = 1,
        }

        /// <summary>
        /// One bit; the zero default names 50, and code 1 names 60.
        /// </summary>
        public enum TYPIDSTATUSBYTE2VIDEODECODER5 : byte
        {
            Value_50 = 0,
            Value_60 = 1,
        }

        /// <summary>
        /// Here 0 means both loops are locked and 1 means unlocked, so a zero status reads as the
        /// good state.
        /// </summary>
        public enum TYPIDSTATUSBYTE2VIDEODECODER6 : byte
        {
            BothLoopsLocked = 0,
            Unlocked = 1,
        }

        /// <summary>
        /// One-bit status; 1 reports an interlaced source.
        /// </summary>
        public enum TYPIDSTATUSBYTE2VIDEODECODER7 : byte
        {
            NonInterlaced = 0,
            Interlaced = 1,
        }

        public enum TYPIDSTATUSINFORMATIOATIONEDGIPART0 : byte
        {
            BufferNotYetFull = 0,
            BufferFull = 1,
        }

        /// <summary>
        /// Two bits; codes 0 to 3 name the sync modes in order, ending with the noise reduction
        /// bypass at 3.
        /// </summary>
        public enum TYPIDSYNCCONTROL0 : byte
        {
            NormalMode = 0,
            FastMode = 1,
            FreeRunningMode = 2,
            VerticalNoiseReductionBypassed = 3,
        }

        public enum TYPIDSYNCCONTROL1 : byte
        {
            PLLClosed = 0,
            PLLOpen = 1,
        }

        /// <summary>
        /// Two bits; code 2 chooses between TV and VTR behaviour automatically, while codes 0 and 1
        /// force one of them.
        /// </summary>
        public enum TYPIDSYNCCONTROL2 : byte
        {
            TVMode = 0,
            VTRMode = 1,
            AutomaticTVVCR = 2,
            FastLockingMode = 3,
        }

        public enum TYPIDSYNCCONTROL3 : byte
        {
            ODDEVENSignalTogglesOnlyWithInterlacedSource = 0,
            ODDEVENSignalTogglesFieldwiseEvenIfSourceIsNonInterlaced = 1,
        }

        /// <summary>
        /// One bit; the zero default selects the 50 Hz 625-line standard.
        /// </summary>
        public enum TYPIDSYNCCONTROL4 : byte
        {
            Value_50Hz625Lines = 0,
            Value_60Hz525Lines = 1,
        }

        /// <summary>
        /// One bit; the zero default controls the field state directly, and code 1 detects the
        /// field automatically.
        /// </summary>
        public enum TYPIDSYNCCONTROL5 : byte
        {
            FieldStateDirectlyControlled = 0,
            AutomaticFieldDetection = 1,
        }

        /// <summary>
        /// Four members, 0 through 3, fill a two-bit field. The stored code is the member's
        /// position, not the digits in its name.
        /// </summary>
        public enum TYPIDTACHROMINANCEIMOVEMENTCONTROL0 : byte
        {
            Value_0 = 0,
            Value_14 = 1,
            Value_12 = 2,
            Value_1 = 3,
        }

        /// <summary>
        /// Named codes are 0, 2 and 3; code 1 has no member and prints as "1".
        /// </summary>
        public enum TYPIDTACHROMINANCEIMOVEMENTCONTROL3 : byte
        {
            ChromaPeaking = 0,
            OvershotReductionLevel1 = 2,
            OvershotReductionLevel2 = 3,
        }

        /// <summary>
        /// One bit; the zero default uses linear interpolation between lines.
        /// </summary>
        public enum TYPIDTAEDGICONTROL0 : byte
        {
            LinearInterpolationBetweenLines = 0,
            HigherOrderAccumulatingInterpolationBetterAliasSuppression = 1,
        }

        public enum TYPIDTAEDGICONTROL1 : byte
        {
            No = 0,
            LinesAreMirrored = 1,
        }

        /// <summary>
        /// One bit; the zero default selects vertical interpolation, and code 1 selects angular
        /// interpolation.
        /// </summary>
        public enum TYPIDTAEDGICONTROL3 : byte
        {
            VerticalInterpolation = 0,
            AngularInterpolation = 1,
        }

        /// <summary>
        /// The underlying type is ushort, so values up to 65535 are representable. The largest
        /// named member, 4095, is the top of a 12-bit range, and a larger value passes a cast
        /// unchanged. The lowest named member is stored as 2.
        /// </summary>
        public enum TYPIDTAHORIZONTALINPINITIONOFFSETL0 : ushort
        {
            Value_0MinimumShouldBeKept = 2,
            Value_3OddOffsetsCBCRCRCBSequence = 3,
            Value_4095MaximumPossiblePixelOffset = 4095,
        }

        /// <summary>
        /// Also ushort with only 0 and 4095 named, so every count from 0 to 4095 is a valid unnamed
        /// value, and values above 4095 still fit the type.
        /// </summary>
        public enum TYPIDTAHORIZONTALINPWINDOWLENGTHL0 : ushort
        {
            Value_0NoOutput = 0,
            Value_4095MaximumPossibleNumberOfInputPixels = 4095,
        }

        /// <summary>
        /// Byte-backed with one member for each of the 256 byte values, 0 through 255. Every byte
        /// cast yields a named member, so Enum.IsDefined is true for any byte and ToString never
        /// falls back to digits. The multiples of 32 carry short names Value_1 through Value_7: 32
        /// is Value_1, 64 is Value_2 and 224 is Value_7.
        /// </summary>
        public enum TYPIDTAHORIZONTALLUMCEPHASEOFFSET0 : byte
        {
            Value_0 = 0,
            Value_132 = 1,
            Value_232 = 2,
            Value_332 = 3,
            Value_432 = 4,
            Value_532 = 5,
            Value_632 = 6,
            Value_732 = 7,
            Value_832 = 8,
            Value_932 = 9,
            Value_1032 = 10,
            Value_1132 = 11,
            Value_1232 = 12,
            Value_1332 = 13,
            Value_1432 = 14,
            Value_1532 = 15,
            Value_1632 = 16,
            Value_1732 = 17,
            Value_1832 = 18,
            Value_1932 = 19,
            Value_2032 = 20,
            Value_2132 = 21,
            Value_2232 = 22,
            Value_2332 = 23,
            Value_2432 = 24,
            Value_2532 = 25,
            Value_2632 = 26,
            Value_2732 = 27,
            Value_2832 = 28,
            Value_2932 = 29,
            Value_3032 = 30,
            Value_3132 = 31,
            /// <summary>
            /// Code 32 breaks the naming pattern of its neighbours and is named Value_1, the first
            /// of the seven multiples of 32 with short names.
            /// </summary>
            Value_1 = 32,
            Value_3332 = 33,
            Value_3432 = 34,
            Value_3532 = 35,
            Value_3632 = 36,
            Value_3732 = 37,
            Value_3832 = 38,
            Value_3932 = 39,
            Value_4032 = 40,
            Value_4132 = 41,
            Value_4232 = 42,
            Value_4332 = 43,
            Value_4432 = 44,
            Value_4532 = 45,
            Value_4632 = 46,
            Value_4732 = 47,
            Value_4832 = 48,
            Value_4932 = 49,
            Value_5032 = 50,
            Value_5132 = 51,
            Value_5232 = 52,
            Value_5332 = 53,
            Value_5432 = 54,
            Value_5532 = 55,
            Value_5632 = 56,
            Value_5732 = 57,
            Value_5832 = 58,
            Value_5932 = 59,
            Value_6032 = 60,
            Value_6132 = 61,
            Value_6232 = 62,
            Value_6332 = 63,
            Value_2 = 64,
            Value_6532 = 65,
            Value_6632 = 66,
            Value_6732 = 67,
            Value_6832 = 68,
            Value_6932 = 69,
            Value_7032 = 70,
            Value_7132 = 71,
            Value_7232 = 72,
            Value_7332 = 73,
            Value_7432 = 74,
            Value_7532 = 75,
            Value_7632 = 76,
            Value_7732 = 77,
            Value_7832 = 78,
            Value_7932 = 79,
            Value_8032 = 80,
            Value_8132 = 81,
            Value_8232 = 82,
            Value_8332 = 83,
            Value_8432 = 84,
            Value_8532 = 85,
            Value_8632 = 86,
            Value_8732 = 87,
            Value_8832 = 88,
            Value_8932 = 89,
            Value_9032 = 90,
            Value_9132 = 91,
            Value_9232 = 92,
            Value_9332 = 93,
            Value_9432 = 94,
            Value_9532 = 95,
            Value_3 = 96,
            Value_9732 = 97,
            Value_9832 = 98,
            Value_9932 = 99,
            Value_10032 = 100,
            Value_10132 = 101,
            Value_10232 = 102,
            Value_10332 = 103,
            Value_10432 = 104,
            Value_10532 = 105,
            Value_10632 = 106,
            Value_10732 = 107,
            Value_10832 = 108,
            Value_10932 = 109,
            Value_11032 = 110,
            Value_11132 = 111,
            Value_11232 = 112,
            Value_11332 = 113,
            Value_11432 = 114,
            Value_11532 = 115,
            Value_11632 = 116,
            Value_11732 = 117,
            Value_11832 = 118,
            Value_11932 = 119,
            Value_12032 = 120,
            Value_12132 = 121,
            Value_12232 = 122,
            Value_12332 = 123,
            Value_12432 = 124,
            Value_12532 = 125,
            Value_12632 = 126,
            Value_12732 = 127,
            /// <summary>
            /// Code 128 sets only the top bit of the byte and is named Value_4 under the
            /// multiple-of-32 pattern (4 × 32 = 128).
            /// </summary>
            Value_4 = 128,
            Value_12932 = 129,
            Value_13032 = 130,
            Value_13132 = 131,
            Value_13232 = 132,
            Value_13332 = 133,
            Value_13432 = 134,
            Value_13532 = 135,
            Value_13632 = 136,
            Value_13732 = 137,
            Value_13832 = 138,
            Value_13932 = 139,
            Value_14032 = 140,
            Value_14132 = 141,
            Value_14232 = 142,
            Value_14332 = 143,
            Value_14432 = 144,
            Value_14532 = 145,
            Value_14632 = 146,
            Value_14732 = 147,
            Value_14832 = 148,
            Value_14932 = 149,
            Value_15032 = 150,
            Value_15132 = 151,
            Value_15232 = 152,
            Value_15332 = 153,
            Value_15432 = 154,
            Value_15532 = 155,
            Value_15632 = 156,
            Value_15732 = 157,
            Value_15832 = 158,
            Value_15932 = 159,
            Value_5 = 160,
            Value_16132 = 161,
            Value_16232 = 162,
            Value_16332 = 163,
            Value_16432 = 164,
            Value_16532 = 165,
            Value_16632 = 166,
            Value_16732 = 167,
            Value_16832 = 168,
            Value_16932 = 169,
            Value_17032 = 170,
            Value_17132 = 171,
            Value_17232 = 172,
            Value_17332 = 173,
            Value_17432 = 174,
            Value_17532 = 175,
            Value_17632 = 176,
            Value_17732 = 177,
            Value_17832 = 178,
            Value_17932 = 179,
            Value_18032 = 180,
            Value_18132 = 181,
            Value_18232 = 182,
            Value_18332 = 183,
            Value_18432 = 184,
            Value_18532 = 185,
            Value_18632 = 186,
            Value_18732 = 187,
            Value_18832 = 188,
            Value_18932 = 189,
            Value_19032 = 190,
            Value_19132 = 191,
            Value_6 = 192,
            Value_19332 = 193,
            Value_19432 = 194,
            Value_19532 = 195,
            Value_19632 = 196,
            Value_19732 = 197,
            Value_19832 = 198,
            Value_19932 = 199,
            Value_20032 = 200,
            Value_20132 = 201,
            Value_20232 = 202,
            Value_20332 = 203,
            Value_20432 = 204,
            Value_20532 = 205,
            Value_20632 = 206,
            Value_20732 = 207,
            Value_20832 = 208,
            Value_20932 = 209,
            Value_21032 = 210,
            Value_21132 = 211,
            Value_21232 = 212,
            Value_21332 = 213,
            Value_21432 = 214,
            Value_21532 = 215,
            Value_21632 = 216,
            Value_21732 = 217,
            Value_21832 = 218,
            Value_21932 = 219,
            Value_22032 = 220,
            Value_22132 = 221,
            Value_22232 = 222,
            Value_22332 = 223,
            Value_7 = 224,
            Value_22532 = 225,
            Value_22632 = 226,
            Value_22732 = 227,
            Value_22832 = 228,
            Value_22932 = 229,
            Value_23032 = 230,
            Value_23132 = 231,
            Value_23232 = 232,
            Value_23332 = 233,
            Value_23432 = 234,
            Value_23532 = 235,
            Value_23632 = 236,
            Value_23732 = 237,
            Value_23832 = 238,
            Value_23932 = 239,
            Value_24032 = 240,
            Value_24132 = 241,
            Value_24232 = 242,
            Value_24332 = 243,
            Value_24432 = 244,
            Value_24532 = 245,
            Value_24632 = 246,
            Value_24732 = 247,
            Value_24832 = 248,
            Value_24932 = 249,
            Value_25032 = 250,
            Value_25132 = 251,
            Value_25232 = 252,
            Value_25332 = 253,
            Value_25432 = 254,
            /// <summary>
            /// Code 255 is the largest byte, so this enum cannot gain further members; a constant
            /// of 256 would not compile for a byte-backed enum.
            /// </summary>
            Value_25532 = 255,
        }
    }
}

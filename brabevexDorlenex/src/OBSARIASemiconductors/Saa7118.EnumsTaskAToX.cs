/*
 * Declares enumerations nested inside the partial class Saa7118, each giving member names to a
 * small range of integer codes; there is no executable logic, only type and constant definitions.
 * Types whose codes stay at or below 255 use byte as the underlying type, and those needing larger
 * codes use ushort. Because the types are nested, code outside the class writes them as
 * Saa7118.TypeName, and the types that reuse member names such as Rising, Falling, Bypassed or
 * Inverted stay distinct. A C# enum can hold any value of its underlying type, so a number with no
 * named member can still be cast in and stored, but Enum.IsDefined reports false for it.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7118
    {

        //
        // Enumeration types
        //

        public enum TYPIDTALUMINANCECONTONTRASTCONTROL0 : byte
        {
             /// <summary>
             /// Codes run from 0 to 127 with no gaps, 128 members in all, so every value fits in
             /// seven bits even though the underlying byte could hold up to 255. Each member name
             /// is Value_ followed by the member's own value and then the digits 64; for example,
             /// 32 is Value_3264 and 100 is Value_10064. The one exception is 64, named
             /// NominalGain1 below.
             /// </summary>
             Value_064 = 0,
             Value_164 = 1,
             Value_264 = 2,
             Value_364 = 3,
             Value_464 = 4,
             Value_564 = 5,
             Value_664 = 6,
             Value_764 = 7,
             Value_864 = 8,
             Value_964 = 9,
             Value_1064 = 10,
             Value_1164 = 11,
             Value_1264 = 12,
             Value_1364 = 13,
             Value_1464 = 14,
             Value_1564 = 15,
             Value_1664 = 16,
             Value_1764 = 17,
             Value_1864 = 18,
             Value_1964 = 19,
             Value_2064 = 20,
             Value_2164 = 21,
             Value_2264 = 22,
             Value_2364 = 23,
             Value_2464 = 24,
             Value_2564 = 25,
             Value_2664 = 26,
             Value_2764 = 27,
             Value_2864 = 28,
             Value_2964 = 29,
             Value_3064 = 30,
             Value_3164 = 31,
             Value_3264 = 32,
             Value_3364 = 33,
             Value_3464 = 34,
             Value_3564 = 35,
             Value_3664 = 36,
             Value_3764 = 37,
             Value_3864 = 38,
             Value_3964 = 39,
             Value_4064 = 40,
             Value_4164 = 41,
             Value_4264 = 42,
             Value_4364 = 43,
             Value_4464 = 44,
             Value_4564 = 45,
             Value_4664 = 46,
             Value_4764 = 47,
             Value_4864 = 48,
             Value_4964 = 49,
             Value_5064 = 50,
             Value_5164 = 51,
             Value_5264 = 52,
             Value_5364 = 53,
             Value_5464 = 54,
             Value_5564 = 55,
             Value_5664 = 56,
             Value_5764 = 57,
             Value_5864 = 58,
             Value_5964 = 59,
             Value_6064 = 60,
             Value_6164 = 61,
             Value_6264 = 62,
             Value_6364 = 63,
             /// <summary>
             /// This member breaks the Value_ naming pattern, so code that looks this value up by
             /// name must use NominalGain1; there is no Value_6464.
             /// </summary>
             NominalGain1 = 64,
             Value_6564 = 65,
             Value_6664 = 66,
             Value_6764 = 67,
             Value_6864 = 68,
             Value_6964 = 69,
             Value_7064 = 70,
             Value_7164 = 71,
             Value_7264 = 72,
             Value_7364 = 73,
             Value_7464 = 74,
             Value_7564 = 75,
             Value_7664 = 76,
             Value_7764 = 77,
             Value_7864 = 78,
             Value_7964 = 79,
             Value_8064 = 80,
             Value_8164 = 81,
             Value_8264 = 82,
             Value_8364 = 83,
             Value_8464 = 84,
             Value_8564 = 85,
             Value_8664 = 86,
             Value_8764 = 87,
             Value_8864 = 88,
             Value_8964 = 89,
             Value_9064 = 90,
             Value_9164 = 91,
             Value_9264 = 92,
             Value_9364 = 93,
             Value_9464 = 94,
             Value_9564 = 95,
             Value_9664 = 96,
             Value_9764 = 97,
             Value_9864 = 98,
             Value_9964 = 99,
             Value_10064 = 100,
             Value_10164 = 101,
             Value_10264 = 102,
             Value_10364 = 103,
             Value_10464 = 104,
             Value_10564 = 105,
             Value_10664 = 106,
             Value_10764 = 107,
             Value_10864 = 108,
             Value_10964 = 109,
             Value_11064 = 110,
             Value_11164 = 111,
             Value_11264 = 112,
             Value_11364 = 113,
             Value_11464 = 114,
             Value_11564 = 115,
             Value_11664 = 116,
             Value_11764 = 117,
             Value_11864 = 118,
             Value_11964 = 119,
             Value_12064 = 120,
             Value_12164 = 121,
             Value_12264 = 122,
             Value_12364 = 123,
             Value_12464 = 124,
             Value_12564 = 125,
             Value_12664 = 126,
             /// <summary>
             /// This is the last member. Codes 128 to 255 can still be cast into this byte enum but
             /// have no name, so ToString returns just the digits for them.
             /// </summary>
             Value_12764 = 127
        }

        /// <summary>
        /// Eight codes, 0 to 7, fit in three bits. Apart from code 0, named Value_1, each name is
        /// Value_1 followed by two raised to the code. For example, code 3 gives 2^3 = 8 and the
        /// name Value_18, and code 7 gives 128 and Value_1128. Adding one to the code therefore
        /// doubles the number in the name rather than incrementing it.
        /// </summary>
        public enum TYPIDTAPRESCALERDCGEFILTERCONTROL0 : byte
        {
             Value_1 = 0,
             Value_12 = 1,
             Value_14 = 2,
             Value_18 = 3,
             Value_116 = 4,
             Value_132 = 5,
             Value_164 = 6,
             Value_1128 = 7
        }

        /// <summary>
        /// A two-code setting whose numeric value is one less than the digit in the member name:
        /// Factor1 is 0 and Factor2 is 1. A plain cast of the code to int does not give that digit.
        /// </summary>
        public enum TYPIDTAPRESCALERDCGEFILTERCONTROL1 : byte
        {
            Factor1 = 0,
            Factor2 = 1,
        }

        /// <summary>
        /// Four codes fit in two bits: 0 is Bypassed, and 1 to 3 carry names starting with HYZ. The
        /// next type also uses Bypassed at 0, but they are separate types, so a value of one cannot
        /// be assigned to the other without a cast.
        /// </summary>
        public enum TYPIDTAPRESCALERDCGEFILTERCONTROL2 : byte
        {
            Bypassed = 0,
            HYZ14121 = 1,
            HYZ18111754517511 = 2,
            HYZ1812221 = 3,
        }

        /// <summary>
        /// The layout matches the type above: Bypassed at 0 and three alternatives at 1 to 3, here
        /// with the HUvZ prefix. Code 2 is HUvZ132381083, while its counterpart above is
        /// HYZ18111754517511, so the two lists are not the same names under a different prefix.
        /// </summary>
        public enum TYPIDTAPRESCALERDCGEFILTERCONTROL3 : byte
        {
            Bypassed = 0,
            HUvZ14121 = 1,
            HUvZ132381083 = 2,
            HUvZ1812221 = 3,
        }

        /// <summary>
        /// Four codes, 0 to 3, named for when processing proceeds: right after the current task
        /// finishes (0), at the next vertical sync (1), or tied to a field ID of 0 (2) or 1 (3).
        /// </summary>
        public enum TYPIDTATASKHANDLINGCONTROL0 : byte
        {
            ImmediatelyAfterFinishingATask = 0,
            NextVSync = 1,
            WithFieldID0 = 2,
            WithFieldID1 = 3,
        }

        /// <summary>
        /// One bit. By the member names, 0 hands over to the next task once the active one
        /// finishes, and 1 repeats the active task once first.
        /// </summary>
        public enum TYPIDTATASKHANDLINGCONTROL1 : byte
        {
            IfActiveTaskIsFinishedHandlingIsTakenOverByTheNextTask = 0,
            ActiveTaskIsRepeatedOnceBeforeHandlingIsTakenOverByTheNextTask = 1,
        }

        /// <summary>
        /// Codes 0 to 7 fit in three bits. For codes 1 through 7, the digit after Value_ equals the
        /// code; for example, 5 is Value_5FieldIsSkippedBeforeActiveTaskIsCarriedOut. Code 0 is the
        /// no-skip case and has a differently shaped name, so building a member name from the code
        /// alone would miss it.
        /// </summary>
        public enum TYPIDTATASKHANDLINGCONTROL2 : byte
        {
            ActiveTaskIsCarriedOutDirectly = 0,
            Value_1FieldIsSkippedBeforeActiveTaskIsCarriedOut = 1,
            Value_2FieldIsSkippedBeforeActiveTaskIsCarriedOut = 2,
            Value_3FieldIsSkippedBeforeActiveTaskIsCarriedOut = 3,
            Value_4FieldIsSkippedBeforeActiveTaskIsCarriedOut = 4,
            Value_5FieldIsSkippedBeforeActiveTaskIsCarriedOut = 5,
            Value_6FieldIsSkippedBeforeActiveTaskIsCarriedOut = 6,
            Value_7FieldIsSkippedBeforeActiveTaskIsCarriedOut = 7,
        }

        /// <summary>
        /// One bit selects between FieldIDFromScalerInput at 0 and TaskStatusFlag at 1.
        /// </summary>
        public enum TYPIDTATASKHANDLINGCONTROL3 : byte
        {
            FieldIDFromScalerInput = 0,
            TaskStatusFlag = 1,
        }

        /// <summary>
        /// The pairing is inverted: TaskFlag1 is code 0 and TaskFlag0 is code 1, so the digit in a
        /// name never equals its code. Casting 1 to this type yields TaskFlag0.
        /// </summary>
        public enum TYPIDTATASKHANDLINGCONTROL4 : byte
        {
            TaskFlag1 = 0,
            TaskFlag0 = 1,
        }

        /// <summary>
        /// Uses ushort because its only named value, 4095, exceeds a byte; 4095 is 0xFFF, the
        /// largest twelve-bit number. Every smaller offset has no name and must be made by casting
        /// a number, for example (TYPIDTAVERTICALINPUTTWINDOWSTARTL0)100.
        /// </summary>
        public enum TYPIDTAVERTICALINPUTTWINDOWSTARTL0 : ushort
        {
            Value_4095MaximumLineOffset = 4095,
        }

        /// <summary>
        /// Only the two ends of the range are named, 0 and 4095, and any length between them is
        /// stored by casting. Values above 4095, up to the ushort limit of 65535, are still
        /// representable, and nothing in the type rejects them.
        /// </summary>
        public enum TYPIDTAVERTICALINPUTWINDOWLENGTHL0 : ushort
        {
            Value_0NoInputLines = 0,
            Value_4095MaximumPossibleNumberOfInputLines = 4095,
        }

        /// <summary>
        /// A single named point, 1024, in a ushort type; other increments are cast from numbers.
        /// The same single member appears in the two TB increment types further down, but all three
        /// are distinct types, so values must be cast to move between them.
        /// </summary>
        public enum TYPIDTAVERTICALLUMINLINGINCREMENTL0 : ushort
        {
            Value_10241 = 1024,
        }

        /// <summary>
        /// Like the input window length type, only 0 and 4095 are named, and every other count is
        /// cast in.
        /// </summary>
        public enum TYPIDTAVERTICALOUTPUWINDOWLENGTHL0 : ushort
        {
            Value_0NoOutput = 0,
            Value_4095MaximumPossibleNumberOfOutputLines = 4095,
        }

        /// <summary>
        /// One bit chooses between linear interpolation between lines at 0 and higher-order
        /// accumulating interpolation at 1, as the names state.
        /// </summary>
        public enum TYPIDTAVERTICALSCALINGMODECONTROL0 : byte
        {
            VerticalScalingPerformsLinearInterpolationBetweenLines = 0,
            VerticalScalingPerformsHigherOrderAccumulatingInterpolation = 1
        }

        /// <summary>
        /// One bit: by the names, 0 leaves lines in order and 1 mirrors them.
        /// </summary>
        public enum TYPIDTAVERTICALSCALINGMODECONTROL1 : byte
        {
            NoMirroring = 0,
            LinesAreMirrored = 1,
        }

        /// <summary>
        /// One bit picks between the two input sample layouts named YCBCR422 (code 0) and YCBCR411
        /// (code 1).
        /// </summary>
        public enum TYPIDTAXPORTFORMATSDCONFIGURATION0 : byte
        {
            InputIsYCBCR422 = 0,
            InputIsYCBCR411 = 1,
        }

        /// <summary>
        /// Two bits, where code n is the member for every (n + 1)th line. So 0 is EveryLine and 3
        /// is Every4thLine.
        /// </summary>
        public enum TYPIDTAXPORTFORMATSDCONFIGURATION1 : byte
        {
            EveryLine = 0,
            Every2ndLine = 1,
            Every3rdLine = 2,
            Every4thLine = 3,
        }

        /// <summary>
        /// One bit: code 0 is named for reacting to requests, and code 1 for a continuous data
        /// stream.
        /// </summary>
        public enum TYPIDTAXPORTFORMATSDCONFIGURATION2 : byte
        {
            ReactsOnSAA7118Request = 0,
            ContinuousDataStream = 1,
        }

        /// <summary>
        /// Two bits choose the data source by name: decoder data at 0, YCBCR data from the X port
        /// at 1, and two raw digital CVBS variants at 2 and 3. By its name, code 2 is tied to the
        /// selected analog channel.
        /// </summary>
        public enum TYPIDTAXPORTFORMATSDCONFIGURATION3 : byte
        {
            DataFromDecoder = 0,
            YCBCRDataFromXPort = 1,
            RawDigitalCVBSFromSelectedAnalogChannel = 2,
            RawDigitalCVBS = 3,
        }

        /// <summary>
        /// One bit: 0 allows changes between SAV and EAV, and 1 synchronizes to the scaler's output
        /// line start.
        /// </summary>
        public enum TYPIDTAXPORTFORMATSDCONFIGURATION4 : byte
        {
            MayChangeBetweenSAVAndEAV = 0,
            AreSynchronizedToScalersOutputLineStart = 1,
        }

        /// <summary>
        /// One bit: 0 keeps the polarity named for pin IGPV as produced internally, and 1 inverts
        /// it.
        /// </summary>
        public enum TYPIDTAXPORTFORMATSDCONFIGURATION5 : byte
        {
            OnPinIGPVAsGeneratedByTheInternalProcessing = 0,
            Inverted = 1,
        }

        /// <summary>
        /// One bit: 0 needs both the XCLK clock and the XDQ qualifier, and 1 defines the rate by
        /// XCLK alone.
        /// </summary>
        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS0 : byte
        {
            XCLKInputClockAndXDQInputQualifierAreNeeded = 0,
            DataRateIsDefinedByXCLKOnlyNoXDQSignalUsed = 1,
        }

        /// <summary>
        /// The pairing is inverted: code 0 is XDQInputAtLogic1 and code 1 is XDQInputAtLogic0.
        /// </summary>
        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS1 : byte
        {
            XDQInputAtLogic1 = 0,
            XDQInputAtLogic0 = 1,
        }

        /// <summary>
        /// Rising is 0 and Falling is 1. The identical pair appears in
        /// TYPIDTAXPORTINPUTRNALDEFINITIONS4, so only the enclosing type name tells these two edge
        /// settings apart, and they are not interchangeable without a cast.
        /// </summary>
        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS2 : byte
        {
            Rising = 0,
            Falling = 1,
        }

        /// <summary>
        /// One bit: 0 takes references from XRH and XRV, and 1 decodes them from EAV and SAV codes.
        /// </summary>
        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS3 : byte
        {
            TakenFromXRHAndXRV = 0,
            DecodedFromEAVAndSAV = 1,
        }

        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS4 : byte
        {
            Rising = 0,
            Falling = 1,
        }

        /// <summary>
        /// One bit: by the names, 0 treats the input as a VSync or VGate signal, and 1 generates
        /// pulses internally on both edges of the FS input.
        /// </summary>
        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS5 : byte
        {
            VSyncOrVGateSignal = 0,
            FrameSyncVPulsesAreGeneratedInternallyOnBothEdgesOfFSInput = 1,
        }

        /// <summary>
        /// One bit: 0 is the uninverted state described by the long member name, and 1 inverts it.
        /// </summary>
        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS6 : byte
        {
            StateOfXRHAtReferenceEdgeOnXRVDefinedByXFDV = 0,
            Inverted = 1,
        }

        /// <summary>
        /// One bit chooses the reference edge of XRV: falling at 0 and rising at 1. This is the
        /// reverse of the Rising-at-0 order used by the two edge types above.
        /// </summary>
        public enum TYPIDTAXPORTINPUTRNALDEFINITIONS7 : byte
        {
            FallingEdgeOfXRV = 0,
            RisingEdgeOfXRV = 1,
        }

        /// <summary>
        /// Holds the same single named value, 1024, as the TA vertical increment type; any other
        /// increment is cast from a number.
        /// </summary>
        public enum TYPIDTBHORIZONTALLUMLINGINCREMENTL0 : ushort
        {
            Value_10241 = 1024,
        }

        /// <summary>
        /// Identical in content to TYPIDTAVERTICALLUMINLINGINCREMENTL0 but a separate type, so a
        /// cast is needed between them.
        /// </summary>
        public enum TYPIDTBVERTICALLUMINLINGINCREMENTL0 : ushort
        {
            Value_10241 = 1024,
        }

        /// <summary>
        /// Uses ushort because the codes reach 312. Codes 0 through 310 are consecutive and each
        /// has a member; 311 has none, and the last member has code 312. Every code from 0 to 260,
        /// plus code 262, carries both a 50Hz and a 60Hz part in its name. Code 261 and codes 263
        /// onward carry only a 50Hz part.
        /// </summary>
        public enum TYPIDVGATESTART0 : ushort
        {
            Value_50Hz231560Hz5268 = 0,
            Value_50Hz331660Hz6269 = 1,
            Value_50Hz431760Hz7270 = 2,
            Value_50Hz531860Hz8271 = 3,
            Value_50Hz631960Hz9272 = 4,
            Value_50Hz732060Hz10273 = 5,
            Value_50Hz832160Hz11274 = 6,
            Value_50Hz932260Hz12275 = 7,
            Value_50Hz1032360Hz13276 = 8,
            Value_50Hz1132460Hz14277 = 9,
            Value_50Hz1232560Hz15278 = 10,
            Value_50Hz1332660Hz16279 = 11,
            Value_50Hz1432760Hz17280 = 12,
            Value_50Hz1532860Hz18281 = 13,
            Value_50Hz1632960Hz19282 = 14,
            Value_50Hz1733060Hz20283 = 15,
            Value_50Hz1833160Hz21284 = 16,
            Value_50Hz1933260Hz22285 = 17,
            Value_50Hz2033360Hz23286 = 18,
            Value_50Hz2133460Hz24287 = 19,
            Value_50Hz2233560Hz25288 = 20,
            Value_50Hz2333660Hz26289 = 21,
            Value_50Hz2433760Hz27290 = 22,
            Value_50Hz2533860Hz28291 = 23,
            Value_50Hz2633960Hz29292 = 24,
            Value_50Hz2734060Hz30293 = 25,
            Value_50Hz2834160Hz31294 = 26,
            Value_50Hz2934260Hz32295 = 27,
            Value_50Hz3034360Hz33296 = 28,
            Value_50Hz3134460Hz34297 = 29,
            Value_50Hz3234560Hz35298 = 30,
            Value_50Hz3334660Hz36299 = 31,
            Value_50Hz3434760Hz37300 = 32,
            Value_50Hz3534860Hz38301 = 33,
            Value_50Hz3634960Hz39302 = 34,
            Value_50Hz3735060Hz40303 = 35,
            Value_50Hz3835160Hz41304 = 36,
            Value_50Hz3935260Hz42305 = 37,
            Value_50Hz4035360Hz43306 = 38,
            Value_50Hz4135460Hz44307 = 39,
            Value_50Hz4235560Hz45308 = 40,
            Value_50Hz4335660Hz46309 = 41,
            Value_50Hz4435760Hz47310 = 42,
            Value_50Hz4535860Hz48311 = 43,
            Value_50Hz4635960Hz49312 = 44,
            Value_50Hz4736060Hz50313 = 45,
            Value_50Hz4836160Hz51314 = 46,
            Value_50Hz4936260Hz52315 = 47,
            Value_50Hz5036360Hz53316 = 48,
            Value_50Hz5136460Hz54317 = 49,
            Value_50Hz5236560Hz55318 = 50,
            Value_50Hz5336660Hz56319 = 51,
            Value_50Hz5436760Hz57320 = 52,
            Value_50Hz5536860Hz58321 = 53,
            Value_50Hz5636960Hz59322 = 54,
            Value_50Hz5737060Hz60323 = 55,
            Value_50Hz5837160Hz61324 = 56,
            Value_50Hz5937260Hz62325 = 57,
            Value_50Hz6037360Hz63326 = 58,
            Value_50Hz6137460Hz64327 = 59,
            Value_50Hz6237560Hz65328 = 60,
            Value_50Hz6337660Hz66329 = 61,
            Value_50Hz6437760Hz67330 = 62,
            Value_50Hz6537860Hz68331 = 63,
            Value_50Hz6637960Hz69332 = 64,
            Value_50Hz6738060Hz70333 = 65,
            Value_50Hz6838160Hz71334 = 66,
            Value_50Hz6938260Hz72335 = 67,
            Value_50Hz7038360Hz73336 = 68,
            Value_50Hz7138460Hz74337 = 69,
            Value_50Hz7238560Hz75338 = 70,
            Value_50Hz7338660Hz76339 = 71,
            Value_50Hz7438760Hz77340 = 72,
            Value_50Hz7538860Hz78341 = 73,
            Value_50Hz7638960Hz79342 = 74,
            Value_50Hz7739060Hz80343 = 75,
            Value_50Hz7839160Hz81344 = 76,
            Value_50Hz7939260Hz82345 = 77,
            Value_50Hz8039360Hz83346 = 78,
            Value_50Hz8139460Hz84347 = 79,
            Value_50Hz8239560Hz85348 = 80,
            Value_50Hz8339660Hz86349 = 81,
            Value_50Hz8439760Hz87350 = 82,
            Value_50Hz8539860Hz88351 = 83,
            Value_50Hz8639960Hz89352 = 84,
            Value_50Hz8740060Hz90353 = 85,
            Value_50Hz8840160Hz91354 = 86,
            Value_50Hz8940260Hz92355 = 87,
            Value_50Hz9040360Hz93356 = 88,
            Value_50Hz9140460Hz94357 = 89,
            Value_50Hz9240560Hz95358 = 90,
            Value_50Hz9340660Hz96359 = 91,
            Value_50Hz9440760Hz97360 = 92,
            Value_50Hz9540860Hz98361 = 93,
            Value_50Hz9640960Hz99362 = 94,
            Value_50Hz9741060Hz100363 = 95,
            Value_50Hz9841160Hz101364 = 96,
            Value_50Hz9941260Hz102365 = 97,
            Value_50Hz10041360Hz103366 = 98,
            Value_50Hz10141460Hz104367 = 99,
            Value_50Hz10241560Hz105368 = 100,
            Value_50Hz10341660Hz106369 = 101,
            Value_50Hz10441760Hz107370 = 102,
            Value_50Hz10541860Hz108371 = 103,
            Value_50Hz10641960Hz109372 = 104,
            Value_50Hz10742060Hz110373 = 105,
            Value_50Hz10842160Hz111374 = 106,
            Value_50Hz10942260Hz112375 = 107,
            Value_50Hz11042360Hz113376 = 108,
            Value_50Hz11142460Hz114377 = 109,
            Value_50Hz11242560Hz115378 = 110,
            Value_50Hz11342660Hz116379 = 111,
            Value_50Hz11442760Hz117380 = 112,
            Value_50Hz11542860Hz118381 = 113,
            Value_50Hz11642960Hz119382 = 114,
            Value_50Hz11743060Hz120383 = 115,
            Value_50Hz11843160Hz121384 = 116,
            Value_50Hz11943260Hz122385 = 117,
            Value_50Hz12043360Hz123386 = 118,
            Value_50Hz12143460Hz124387 = 119,
            Value_50Hz12243560Hz125388 = 120,
            Value_50Hz12343660Hz126389 = 121,
            Value_50Hz12443760Hz127390 = 122,
            Value_50Hz12543860Hz128391 = 123,
            Value_50Hz12643960Hz129392 = 124,
            Value_50Hz12744060Hz130393 = 125,
            Value_50Hz12844160Hz131394 = 126,
            Value_50Hz12944260Hz132395 = 127,
            Value_50Hz13044360Hz133396 = 128,
            Value_50Hz13144460Hz134397 = 129,
            Value_50Hz13244560Hz135398 = 130,
            Value_50Hz13344660Hz136399 = 131,
            Value_50Hz13444760Hz137400 = 132,
            Value_50Hz13544860Hz138401 = 133,
            Value_50Hz13644960Hz139402 = 134,
            Value_50Hz13745060Hz140403 = 135,
            Value_50Hz13845160Hz141404 = 136,
            Value_50Hz13945260Hz142405 = 137,
            Value_50Hz14045360Hz143406 = 138,
            Value_50Hz14145460Hz144407 = 139,
            Value_50Hz14245560Hz145408 = 140,
            Value_50Hz14345660Hz146409 = 141,
            Value_50Hz14445760Hz147410 = 142,
            Value_50Hz14545860Hz148411 = 143,
            Value_50Hz14645960Hz149412 = 144,
            Value_50Hz14746060Hz150413 = 145,
            Value_50Hz14846160Hz151414 = 146,
            Value_50Hz14946260Hz152415 = 147,
            Value_50Hz15046360Hz153416 = 148,
            Value_50Hz15146460Hz154417 = 149,
            Value_50Hz15246560Hz155418 = 150,
            Value_50Hz15346660Hz156419 = 151,
            Value_50Hz15446760Hz157420 = 152,
            Value_50Hz15546860Hz158421 = 153,
            Value_50Hz15646960Hz159422 = 154,
            Value_50Hz15747060Hz160423 = 155,
            Value_50Hz15847160Hz161424 = 156,
            Value_50Hz15947260Hz162425 = 157,
            Value_50Hz16047360Hz163426 = 158,
            Value_50Hz16147460Hz164427 = 159,
            Value_50Hz16247560Hz165428 = 160,
            Value_50Hz16347660Hz166429 = 161,
            Value_50Hz16447760Hz167430 = 162,
            Value_50Hz16547860Hz168431 = 163,
            Value_50Hz16647960Hz169432 = 164,
            Value_50Hz16748060Hz170433 = 165,
            Value_50Hz16848160Hz171434 = 166,
            Value_50Hz16948260Hz172435 = 167,
            Value_50Hz17048360Hz173436 = 168,
            Value_50Hz17148460Hz174437 = 169,
            Value_50Hz17248560Hz175438 = 170,
            Value_50Hz17348660Hz176439 = 171,
            Value_50Hz17448760Hz177440 = 172,
            Value_50Hz17548860Hz178441 = 173,
            Value_50Hz17648960Hz179442 = 174,
            Value_50Hz17749060Hz180443 = 175,
            Value_50Hz17849160Hz181444 = 176,
            Value_50Hz17949260Hz182445 = 177,
            Value_50Hz18049360Hz183446 = 178,
            Value_50Hz18149460Hz184447 = 179,
            Value_50Hz18249560Hz185448 = 180,
            Value_50Hz18349660Hz186449 = 181,
            Value_50Hz18449760Hz187450 = 182,
            Value_50Hz18549860Hz188451 = 183,
            Value_50Hz18649960Hz189452 = 184,
            Value_50Hz18750060Hz190453 = 185,
            Value_50Hz18850160Hz191454 = 186,
            Value_50Hz18950260Hz192455 = 187,
            Value_50Hz19050360Hz193456 = 188,
            Value_50Hz19150460Hz194457 = 189,
            Value_50Hz19250560Hz195458 = 190,
            Value_50Hz19350660Hz196459 = 191,
            Value_50Hz19450760Hz197460 = 192,
            Value_50Hz19550860Hz198461 = 193,
            Value_50Hz19650960Hz199462 = 194,
            Value_50Hz19751060Hz200463 = 195,
            Value_50Hz19851160Hz201464 = 196,
            Value_50Hz19951260Hz202465 = 197,
            Value_50Hz20051360Hz203466 = 198,
            Value_50Hz20151460Hz204467 = 199,
            Value_50Hz20251560Hz205468 = 200,
            Value_50Hz20351660Hz206469 = 201,
            Value_50Hz20451760Hz207470 = 202,
            Value_50Hz20551860Hz208471 = 203,
            Value_50Hz20651960Hz209472 = 204,
            Value_50Hz20752060Hz210473 = 205,
            Value_50Hz20852160Hz211474 = 206,
            Value_50Hz20952260Hz212475 = 207,
            Value_50Hz21052360Hz213476 = 208,
            Value_50Hz21152460Hz214477 = 209,
            Value_50Hz21252560Hz215478 = 210,
            Value_50Hz21352660Hz216479 = 211,
            Value_50Hz21452760Hz217480 = 212,
            Value_50Hz21552860Hz218481 = 213,
            Value_50Hz21652960Hz219482 = 214,
            Value_50Hz21753060Hz220483 = 215,
            Value_50Hz21853160Hz221484 = 216,
            Value_50Hz21953260Hz222485 = 217,
            Value_50Hz22053360Hz223486 = 218,
            Value_50Hz22153460Hz224487 = 219,
            Value_50Hz22253560Hz225488 = 220,
            Value_50Hz22353660Hz226489 = 221,
            Value_50Hz22453760Hz227490 = 222,
            Value_50Hz22553860Hz228491 = 223,
            Value_50Hz22653960Hz229492 = 224,
            Value_50Hz22754060Hz230493 = 225,
            Value_50Hz22854160Hz231494 = 226,
            Value_50Hz22954260Hz232495 = 227,
            Value_50Hz23054360Hz233496 = 228,
            Value_50Hz23154460Hz234497 = 229,
            Value_50Hz23254560Hz235498 = 230,
            Value_50Hz23354660Hz236499 = 231,
            Value_50Hz23454760Hz237500 = 232,
            Value_50Hz23554860Hz238501 = 233,
            Value_50Hz23654960Hz239502 = 234,
            Value_50Hz23755060Hz240503 = 235,
            Value_50Hz23855160Hz241504 = 236,
            Value_50Hz23955260Hz242505 = 237,
            Value_50Hz24055360Hz243506 = 238,
            Value_50Hz24155460Hz244507 = 239,
            Value_50Hz24255560Hz245508 = 240,
            Value_50Hz24355660Hz246509 = 241,
            Value_50Hz24455760Hz247510 = 242,
            Value_50Hz24555860Hz248511 = 243,
            Value_50Hz24655960Hz249512 = 244,
            Value_50Hz24756060Hz250513 = 245,
            Value_50Hz24856160Hz251514 = 246,
            Value_50Hz24956260Hz252515 = 247,
            Value_50Hz25056360Hz253516 = 248,
            Value_50Hz25156460Hz254517 = 249,
            Value_50Hz25256560Hz255518 = 250,
            Value_50Hz25356660Hz256519 = 251,
            Value_50Hz25456760Hz257520 = 252,
            Value_50Hz25556860Hz258521 = 253,
            Value_50Hz25656960Hz259522 = 254,
            Value_50Hz25757060Hz260523 = 255,
            /// <summary>
            /// Code 256 is the first value a byte cannot hold, which is why this type's underlying
            /// type is ushort.
            /// </summary>
            Value_50Hz25857160Hz261524 = 256,
            Value_50Hz25957260Hz262525 = 257,
            Value_50Hz26057360Hz2631 = 258,
            Value_50Hz26157460Hz2642 = 259,
            Value_50Hz26257560Hz2653 = 260,
            /// <summary>
            /// From this code on, except for 262 just below, member names carry only a 50Hz part.
            /// </summary>
            Value_50Hz263576 = 261,
            Value_50Hz26457760Hz4267 = 262,
            Value_50Hz265578 = 263,
            Value_50Hz266579 = 264,
            Value_50Hz267580 = 265,
            Value_50Hz268581 = 266,
            Value_50Hz269582 = 267,
            Value_50Hz270583 = 268,
            Value_50Hz271584 = 269,
            Value_50Hz272585 = 270,
            Value_50Hz273586 = 271,
            Value_50Hz274587 = 272,
            Value_50Hz275588 = 273,
            Value_50Hz276589 = 274,
            Value_50Hz277590 = 275,
            Value_50Hz278591 = 276,
            Value_50Hz279592 = 277,
            Value_50Hz280593 = 278,
            Value_50Hz281594 = 279,
            Value_50Hz282595 = 280,
            Value_50Hz283596 = 281,
            Value_50Hz284597 = 282,
            Value_50Hz285598 = 283,
            Value_50Hz286599 = 284,
            Value_50Hz287600 = 285,
            Value_50Hz288601 = 286,
            Value_50Hz289602 = 287,
            Value_50Hz290603 = 288,
            Value_50Hz291604 = 289,
            Value_50Hz292605 = 290,
            Value_50Hz293606 = 291,
            Value_50Hz294607 = 292,
            Value_50Hz295608 = 293,
            Value_50Hz296609 = 294,
            Value_50Hz297610 = 295,
            Value_50Hz298611 = 296,
            Value_50Hz299612 = 297,
            Value_50Hz300613 = 298,
            Value_50Hz301614 = 299,
            Value_50Hz302615 = 300,
            Value_50Hz303616 = 301,
            Value_50Hz304617 = 302,
            Value_50Hz305618 = 303,
            Value_50Hz306619 = 304,
            Value_50Hz307620 = 305,
            Value_50Hz308621 = 306,
            Value_50Hz309622 = 307,
            Value_50Hz310623 = 308,
            Value_50Hz311624 = 309,
            Value_50Hz312625 = 310,
            /// <summary>
            /// Code 312 follows 310 directly, leaving 311 unnamed. Enum.IsDefined returns false for
            /// 311, and ToString gives "311".
            /// </summary>
            Value_50Hz1314 = 312,
        }

        /// <summary>
        /// Two bits: codes 0 and 1 switch by software, while 2 and 3 hand control to pin XTRI at
        /// logic 0 or logic 1 respectively.
        /// </summary>
        public enum TYPIDXPORTIOENABLEKPHASECONTROL0 : byte
        {
            DisabledBySoftware = 0,
            EnabledBySoftware = 1,
            EnabledByPinXTRIAtLogic0 = 2,
            EnabledByPinXTRIAtLogic1 = 3,
        }

        /// <summary>
        /// One bit selects the signal named as the source: a task flag at 0, or the scaler path's
        /// ready signal at 1.
        /// </summary>
        public enum TYPIDXPORTIOENABLEKPHASECONTROL1 : byte
        {
            ABTaskFlagFromEventHandlerA1 = 0,
            ReadySignalFromScalerPathXRDY1MeansTheSAA7118IsReadyToReceiveData = 1,
        }

        /// <summary>
        /// Two bits act as two independent choices: bit 0 inverts the output and bit 1 shifts it by
        /// about 3 ns. Code 2 shifts without inverting, and 3 does both.
        /// </summary>
        public enum TYPIDXPORTIOENABLEKPHASECONTROL2 : byte
        {
            DefaultOutputPhase = 0,
            OutputInverted = 1,
            PhaseShiftedByApproximately3Ns = 2,
            OutputInvertedAndShiftedByApproximately3Ns = 3,
        }

        /// <summary>
        /// One bit: default polarity at 0, inverted at 1.
        /// </summary>
        public enum TYPIDXPORTSIGNALDEFONSTEXTSLICER0 : byte
        {
            DefaultPolarity = 0,
            Inverted = 1,
        }

        /// <summary>
        /// One bit chooses the range named for video data: 1 to 254 at code 0, or the narrower 8 to
        /// 247 at code 1.
        /// </summary>
        public enum TYPIDXPORTSIGNALDEFONSTEXTSLICER5 : byte
        {
            VideoDataLimitedToRange1To254 = 0,
            VideoDataLimitedToRange8To247 = 1,
        }


        /// <summary>
        /// Two bits, four members. Each name lists the same tokens (D0 to D3, the FF and 00 groups,
        /// SAV, and the CB0, Y0, CR0 and Y1 samples) in a different order, and each code names one
        /// arrangement.
        /// </summary>
        public enum TYPIDXPORTSIGNALDEFONSTEXTSLICER6 : byte
        {
             /// <summary>
             /// Code 0 is the arrangement beginning D0D1D2D3, and code 3 below reverses those four
             /// to D3D2D1D0.
             /// </summary>
             D0D1D2D3FF0000SAVCB0Y0CR0Y1 = 0,
             D1D0D3D200FFSAV00Y0CB0Y1CR0 = 1,
             D2D3D0D100SAVFF00CR0Y1CB0Y0 = 2,
             D3D2D1D0SAV0000FFY1CR0Y0CB0 = 3,
        }

  }

}

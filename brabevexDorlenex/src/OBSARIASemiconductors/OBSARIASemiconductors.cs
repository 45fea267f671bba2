/*
 * Declares named value sets for fields of the Saa7119 class, and a Se95 class that reads and
 * writes five value groups at one I2C address through a register map loaded from a DORLENEX file.
 * Se95 keeps three parallel per-slot arrays, indexed 0 to 4 in the order __Init creates them: a
 * transmit message, a receive message and a pending-write flag. Apart from AutoFlush, every
 * property getter runs a bus transfer on its slot's receive message and then extracts one field.
 * Every property setter writes one field into its slot's transmit buffer, then either sends that
 * buffer at once or, with AutoFlush off, marks the slot for Flush. Signed fields are scaled: the
 * raw value is divided by 32 or 2 on read and multiplied by 2 on write.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public partial class Saa7119
    {
        /// <summary>
        /// The underlying type is ushort because the values run past 255. Members count up by one
        /// from 0 to 310, then jump to 312. A raw 311 cast to this type is legal in C# but has no
        /// named member, so ToString gives the number instead of a name.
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
            Value_50Hz25857160Hz261524 = 256,
            Value_50Hz25957260Hz262525 = 257,
            Value_50Hz26057360Hz2631 = 258,
            Value_50Hz26157460Hz2642 = 259,
            Value_50Hz26257560Hz2653 = 260,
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
            Value_50Hz1314 = 312,
        }
        /// <summary>
        /// Two-member set with values 0 and 1. The next four sets follow the same pattern, and
        /// TYPIDXPORTIOENABLEKPHASECONTROL4 adds two more values for a total of four.
        /// </summary>
        public enum TYPIDXPORTIOENABLEKPHASECONTROL0 : byte
        {
            DisabledBySoftware = 0,
            EnabledBySoftware = 1,
        }
        public enum TYPIDXPORTIOENABLEKPHASECONTROL1 : byte
        {
            Logic0 = 0,
            Logic1 = 1,
        }
        public enum TYPIDXPORTIOENABLEKPHASECONTROL2 : byte
        {
            ABTaskFlagFromEventHandlerA1 = 0,
            ReadySignalFromScalerPathXRDY1MeansTheSAA7119IsReadyToReceiveData = 1,
        }
        public enum TYPIDXPORTIOENABLEKPHASECONTROL3 : byte
        {
            MixOff = 0,
            MixOn = 1,
        }
        /// <summary>
        /// Four members with values 0 to 3. Any cast of a raw value outside that range gives an
        /// unnamed enum value.
        /// </summary>
        public enum TYPIDXPORTIOENABLEKPHASECONTROL4 : byte
        {
            XCLKInvertedInputOutputPhase = 0,
            XCLKNonInvertedInputOutputPhaseRecommendedValue = 1,
            XCLKInvertedAndPhaseShiftedByAbout3Nsec = 2,
            XCLKNonInvertedAndPhaseShiftedByAbout3Nsec = 3,
        }
        /// <summary>
        /// Two-member set with values 0 for the default and 1 for inverted.
        /// </summary>
        public enum TYPIDXPORTSIGNALDEFGNALPOLARITIES0 : byte
        {
            DefaultPolarity = 0,
            Inverted = 1,
        }
        /// <summary>
        /// Four members with values 0 to 3. The names are kept exactly as declared, and only the
        /// numeric value matters when it is cast to or from a field value.
        /// </summary>
        public enum TYPIDXPORTSIGNALDEFGNALPOLARITIES5 : byte
        {
            D0D1D2D3FF0000SAVCB0Y0CR0Y1 = 0,
            D1D0D3D200FFSAV00Y0CB0Y1CR0 = 1,
            D2D3D0D100SAVFF00CR0Y1CB0Y0 = 2,
            D3D2D1D0SAV0000FFY1CR0Y0CB0 = 3,
        }
    }
    /// <summary>
    /// Each property maps to one of five slots. A slot pairs a transmit message with a receive
    /// message for one value group of the loaded DORLENEX file. Slot 0 is shared by five fields.
    /// Slots 1 to 4 each carry the single field named in their getter.
    /// </summary>
    public class Se95
    {
        /// <summary>
        /// Holds the directory list and the file binding for m_i2c_addr. It is built once in the
        /// constructor and never replaced.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map = null;
        /// <summary>
        /// Performs every bus transfer in the class, both reads through m_msgs_rx and writes
        /// through m_msgs_tx.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master = null;
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot number. Each element keeps the last values set for its value group, and
        /// is seeded with the file's defaults in __Init.
        /// </summary>
        private I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx = null;
        /// <summary>
        /// Typed as the base message class so that __InitMsgs can store either a separate receive
        /// message or the slot's own transmit message here.
        /// </summary>
        private I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx = null;
        /// <summary>
        /// Set to true while writes should be sent on the spot. The AutoFlush setter is the only
        /// place it changes after construction.
        /// </summary>
        private bool m_tx_auto_flush = false;
        /// <summary>
        /// One flag per slot, set when a write is deferred and cleared by Flush once that slot has
        /// been sent. Its length, 5, is what Flush loops over.
        /// </summary>
        private bool[] m_tx_flush_needed = null;
        /// <summary>
        /// Builds the register map from the "se95.dorlenex" file in the given directory and loads it for
        /// this address. Writes go straight to the device until AutoFlush is set to false.
        /// </summary>
        public Se95(I2cApi.DotNet.Board board, I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new I2cApi.DotNet.DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, @"se95.dorlenex");
            m_dorlenex_master = new I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // Must be assigned before __Init runs, because __InitMsgs builds every message with
            // this address.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // After this call, all five message slots exist and their write buffers hold the
            // default data from the DORLENEX file. If an id is missing from the file, the constructor
            // throws.
            __Init();
        }
        /// <summary>
        /// Members are declared out of numeric order, but casts go by the numeric value, so a read
        /// of raw 2 gives ConversionsPerSecond10.
        /// </summary>
        public enum TypeConversionRate : byte
        {
            ConversionsPerSecond10 = 2,
            ConversionsPerSecond0125 = 0,
            ConversionsPerSecond1 = 1,
            ConversionsPerSecond30 = 3,
        }
        /// <summary>
        /// Slot 0 is one value group that holds the rate, fault queue, polarity, OS mode and
        /// shutdown fields. Setting any of these sends the whole group from the write buffer. The
        /// other fields go out with their DORLENEX defaults or their last set values, not what was last
        /// read from the device.
        /// </summary>
        public TypeConversionRate ConversionRateRATEVAL
        {
            // Each get performs a fresh bus read of the whole slot 0 group. Reading two slot 0
            // properties one after another therefore makes two transfers.
            get { return (TypeConversionRate)__GetValueUInt(0, "value__rateval_conversion_rate"); }
            set { __SetValueUInt(0, "value__rateval_conversion_rate", (uint)value); }
        }
        /// <summary>
        /// Four members with values 0 to 3, stored in the same slot 0 group as the conversion rate.
        /// </summary>
        public enum TypeOsFaultQueue : byte
        {
            QueueValue1 = 0,
            QueueValue2 = 1,
            QueueValue4 = 2,
            QueueValue6 = 3,
        }
        /// <summary>
        /// Shares slot 0. A set here also sends the rate, polarity, OS mode and shutdown fields as
        /// they stand in the transmit buffer.
        /// </summary>
        public TypeOsFaultQueue FaultQueueOSFQUE
        {
            get { return (TypeOsFaultQueue)__GetValueUInt(0, "value__os_f_que_fault_queue"); }
            set { __SetValueUInt(0, "value__os_f_que_fault_queue", (uint)value); }
        }
        public enum TypeOsPolaritySelection : byte
        {
            OSActiveLow = 0,
            OSActiveHigh = 1,
        }
        /// <summary>
        /// Shares slot 0, so it follows the same whole-group write rule as the other slot 0
        /// setters.
        /// </summary>
        public TypeOsPolaritySelection PolarityOSPOL
        {
            get { return (TypeOsPolaritySelection)__GetValueUInt(0, "value__os_pol_polarity"); }
            set { __SetValueUInt(0, "value__os_pol_polarity", (uint)value); }
        }
        public enum TypeOsOperationModeSelection : byte
        {
            OSComparator = 0,
            OSInterrupt = 1,
        }
        /// <summary>
        /// Shares slot 0. Value 0 selects OSComparator and value 1 selects OSInterrupt.
        /// </summary>
        public TypeOsOperationModeSelection OSOperationOSCOMPINT
        {
            get { return (TypeOsOperationModeSelection)__GetValueUInt(0, "value__os_comp_int_os_operation"); }
            set { __SetValueUInt(0, "value__os_comp_int_os_operation", (uint)value); }
        }
        public enum TypeOperationMode : byte
        {
            Normal = 0,
            Shutdown = 1,
        }
        /// <summary>
        /// Shares slot 0. Writing Shutdown sends value 1 together with whatever the other four slot
        /// 0 fields hold in the transmit buffer.
        /// </summary>
        public TypeOperationMode DeviceOperationSHUTDOWN
        {
            get { return (TypeOperationMode)__GetValueUInt(0, "value__shutdown_device_operation"); }
            set { __SetValueUInt(0, "value__shutdown_device_operation", (uint)value); }
        }
        /// <summary>
        /// Read only. The raw field is read as a signed integer and divided by 32, so raw 800 gives
        /// 25.0 and raw -160 gives -5.0. The smallest step is 1/32, that is 0.03125.
        /// </summary>
        public double TemperatureTEMP
        {
            get { return __GetValueInt(1, "value__temp_temperature") / 32.0; }
        }
        /// <summary>
        /// The getter divides the signed raw value by 2, so raw 161 reads as 80.5. The setter
        /// multiplies by 2 and casts to int, which truncates toward zero. Writing 80.3 stores 160
        /// and reads back 80.0, and writing -0.7 stores -1 and reads back -0.5.
        /// </summary>
        public double OverTemperatureTOS
        {
            get { return __GetValueInt(2, "value__tos_overtemperature") / 2.0; }
            set { __SetValueInt(2, "value__tos_overtemperature", (int)(value * 2)); }
        }
        /// <summary>
        /// Uses the same half-unit scaling and truncation as OverTemperatureTOS, but in slot 3.
        /// Writing 75.25 stores 150 and reads back 75.0.
        /// </summary>
        public double HysteresisTHYST
        {
            get { return __GetValueInt(3, "value__thyst_hysteresis") / 2.0; }
            set { __SetValueInt(3, "value__thyst_hysteresis", (int)(value * 2)); }
        }
        /// <summary>
        /// Read only. The unsigned field value is cast to byte, which in the default unchecked
        /// context keeps only its low 8 bits.
        /// </summary>
        public byte ManufacturerIDCodeID
        {
            get { return (byte)__GetValueUInt(4, "value__id_manufacturer_id_code"); }
        }
        /// <summary>
        /// Fills slot idx of both message arrays from the value group whose id is given. The caller
        /// must have allocated m_msgs_tx and m_msgs_rx first.
        /// </summary>
        private void __InitMsgs(I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // A result of -1 means the id is not in the groups for this address, which the next
            // line turns into an exception.
            int vg_idx = value_groups.FindIndexById(id);
            // The id must be found in the loaded DORLENEX file. Otherwise no message could be built for
            // this slot.
            if (vg_idx == -1) throw new System.Exception(@"This class has been created using an other version of the DORLENEX file.");
            m_msgs_tx[idx] = new I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            // With process_call false, the slot gets its own receive message, so reads never
            // overwrite the values held for writing. With process_call true, reads and writes go
            // through one shared object and buffer. Each of the five calls in __Init passes false.
            if (!process_call)
                m_msgs_rx[idx] = new I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }
        /// <summary>
        /// Allocates the three per-slot arrays and fills them in slot order. The literal 5 has to
        /// match the number of __InitMsgs calls and the slot indexes used by the properties.
        /// </summary>
        private void __Init()
        {
            // Fetches the value groups that the map holds for this address. Each __InitMsgs call
            // below looks up its id in this one collection.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new I2cApi.DotNet.DorlenexMasterMessageTx[5];
            m_msgs_rx = new I2cApi.DotNet.DorlenexMasterMessage[5];
            m_tx_flush_needed = new bool[5];
            __InitMsgs(value_groups, 0, @"value__rateval_conversion_rate", false);
            __InitMsgs(value_groups, 1, @"value__temp_temperature", false);
            __InitMsgs(value_groups, 2, @"value__tos_overtemperature", false);
            __InitMsgs(value_groups, 3, @"value__thyst_hysteresis", false);
            __InitMsgs(value_groups, 4, @"value__id_manufacturer_id_code", false);
            // Starts each write buffer from the DORLENEX default data, so the first set on a slot sends
            // defaults for every other field in that group. Nothing is read from the device to
            // seed these buffers.
            foreach (I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();

        }
        /// <summary>
        /// Chooses between an immediate send and a deferred one for a slot. With AutoFlush off,
        /// several sets on the same slot are sent only once by Flush, carrying the last values
        /// written.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }
        /// <summary>
        /// Reads first, then extracts. The transfer fills the receive buffer from the device, and
        /// the receive message is separate from the transmit one. So with AutoFlush off, a value
        /// set but not yet flushed is not what this returns.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Only the named field changes in the transmit buffer. The other fields of the group keep
        /// their earlier contents and go out with it.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Works like __GetValueUInt, but the field is extracted as a signed integer so that
        /// negative readings keep their sign before scaling.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        /// <summary>
        /// Works like __SetValueUInt for signed fields. The scaled setters pass values that have
        /// already been truncated to int.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends the pending slots in index order, 0 to 4. Each flag is cleared only after its own
        /// transfer returns. If a transfer throws, that slot and the later ones stay flagged and
        /// are sent by the next Flush.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    // Sends the transmit buffer as it stands now, with every field set since the
                    // last send.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            // Turning auto-flush on sends all deferred writes right away. Turning it off only
            // stops immediate sends, and sets made afterward wait for Flush or for AutoFlush to be
            // set to true again.
            set { m_tx_auto_flush = value; if (m_tx_auto_flush) Flush(); }
        }
    }
}

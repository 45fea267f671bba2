/*
 * Wraps one I2C device at a fixed address as a set of typed properties. Each property is backed by
 * a numbered message slot built from a named value group in a DORLENEX file. The constructor loads
 * the map and calls Init, which fills parallel write and read message arrays. Getters always
 * transfer their slot's read message over the bus and decode one named field. Setters change the
 * slot's write buffer and either send it at once or, with AutoFlush off, mark the slot for Flush.
 * A slot can carry several fields, so a write sends every field in that buffer.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    public class Tmp421
    {
        /// <summary>
        /// Holds the directory list and the file binding for m_i2c_addr. DorlenexMaster is built
        /// from it, so both must be set up before Init runs.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by slot number 0 to 12. Each entry is the buffer a setter edits and the message
        /// that TransferDataTx and Flush send.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Uses the same slot indexing as m_msgs_tx. It is typed as the base message so a slot can
        /// hold the write message itself when InitMsgs gets process_call true. Getters transfer and
        /// decode from here.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each write at once, and false defers it. The constructor sets it to true, and
        /// afterwards only the AutoFlush setter changes it.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, set when a write is deferred and cleared by Flush after that slot is
        /// sent. Repeated writes to one slot before Flush set the same flag, so they go out as a
        /// single transfer of the latest buffer.
        /// </summary>
        bool[] m_tx_flush_needed;


        /// <summary>
        /// Read by StatusBusy. A raw value other than 0 or 1 still casts, giving an enum value with
        /// no name.
        /// </summary>
        public enum TypeBool : byte
        {
            False                             = 0,
            True                              = 1
        }

        /// <summary>
        /// Eight codes, 0x00 to 0x07. The setter sends the code itself, not the number spelled in
        /// the member name.
        /// </summary>
        public enum TypeConversationRate : byte
        {
            Value_0_0625                      = 0x00,
            Value_0_125                       = 0x01,
            Value_0_25                        = 0x02,
            Value_0_5                         = 0x03,
            Value_1                           = 0x04,
            Value_2                           = 0x05,
            Value_4                           = 0x06,
            Value_8                           = 0x07
        }

        public enum TypeLen : byte
        {
            LocalChannelDisabled              = 0,
            LocalChannelEnabled               = 1
        }

        /// <summary>
        /// Covers every sbyte value from -128 to 127, one member each, so any value read back casts
        /// to a named member. The setter passes the signed code: Value_1_008000 sends 0 and
        /// Value_0_706542 sends -128. The decimal in a name is never computed or sent.
        /// </summary>
        public enum TypeNCorrect : sbyte
        {
            Value_0_706542                    = -128,
            Value_0_708197                    = -127,
            Value_0_709859                    = -126,
            Value_0_711529                    = -125,
            Value_0_713208                    = -124,
            Value_0_714894                    = -123,
            Value_0_716588                    = -122,
            Value_0_718290                    = -121,
            Value_0_720000                    = -120,
            Value_0_721718                    = -119,
            Value_0_723445                    = -118,
            Value_0_725180                    = -117,
            Value_0_726923                    = -116,
            Value_0_728675                    = -115,
            Value_0_730435                    = -114,
            Value_0_732203                    = -113,
            Value_0_733981                    = -112,
            Value_0_735766                    = -111,
            Value_0_737561                    = -110,
            Value_0_739364                    = -109,
            Value_0_741176                    = -108,
            Value_0_742998                    = -107,
            Value_0_744828                    = -106,
            Value_0_746667                    = -105,
            Value_0_748515                    = -104,
            Value_0_750372                    = -103,
            Value_0_752239                    = -102,
            Value_0_754115                    = -101,
            Value_0_756000                    = -100,
            Value_0_757895                    = -99,
            Value_0_759799                    = -98,
            Value_0_761713                    = -97,
            Value_0_763636                    = -96,
            Value_0_765570                    = -95,
            Value_0_767513                    = -94,
            Value_0_769466                    = -93,
            Value_0_771429                    = -92,
            Value_0_773402                    = -91,
            Value_0_775385                    = -90,
            Value_0_777378                    = -89,
            Value_0_779381                    = -88,
            Value_0_781395                    = -87,
            Value_0_783420                    = -86,
            Value_0_785455                    = -85,
            Value_0_787500                    = -84,
            Value_0_789556                    = -83,
            Value_0_791623                    = -82,
            Value_0_793701                    = -81,
            Value_0_795789                    = -80,
            Value_0_797889                    = -79,
            Value_0_800000                    = -78,
            Value_0_802122                    = -77,
            Value_0_804255                    = -76,
            Value_0_806400                    = -75,
            Value_0_808556                    = -74,
            Value_0_810724                    = -73,
            Value_0_812903                    = -72,
            Value_0_815094                    = -71,
            Value_0_817297                    = -70,
            Value_0_819512                    = -69,
            Value_0_821739                    = -68,
            Value_0_823978                    = -67,
            Value_0_826230                    = -66,
            Value_0_828493                    = -65,
            Value_0_830769                    = -64,
            Value_0_833058                    = -63,
            Value_0_835359                    = -62,
            Value_0_837673                    = -61,
            Value_0_840000                    = -60,
            Value_0_842340                    = -59,
            Value_0_844693                    = -58,
            Value_0_847059                    = -57,
            Value_0_849438                    = -56,
            Value_0_851831                    = -55,
            Value_0_854237                    = -54,
            Value_0_856657                    = -53,
            Value_0_859091                    = -52,
            Value_0_861538                    = -51,
            Value_0_864000                    = -50,
            Value_0_866476                    = -49,
            Value_0_868966                    = -48,
            Value_0_871470                    = -47,
            Value_0_873988                    = -46,
            Value_0_876522                    = -45,
            Value_0_879070                    = -44,
            Value_0_881633                    = -43,
            Value_0_884211                    = -42,
            Value_0_886804                    = -41,
            Value_0_889412                    = -40,
            Value_0_892035                    = -39,
            Value_0_894675                    = -38,
            Value_0_897329                    = -37,
            Value_0_900000                    = -36,
            Value_0_902687                    = -35,
            Value_0_905389                    = -34,
            Value_0_908108                    = -33,
            Value_0_910843                    = -32,
            Value_0_913595                    = -31,
            Value_0_916364                    = -30,
            Value_0_919149                    = -29,
            Value_0_921951                    = -28,
            Value_0_924771                    = -27,
            Value_0_927607                    = -26,
            Value_0_930462                    = -25,
            Value_0_933333                    = -24,
            Value_0_936223                    = -23,
            Value_0_939130                    = -22,
            Value_0_942056                    = -21,
            Value_0_945000                    = -20,
            Value_0_947962                    = -19,
            Value_0_950943                    = -18,
            Value_0_953943                    = -17,
            Value_0_956962                    = -16,
            Value_0_960000                    = -15,
            Value_0_963057                    = -14,
            Value_0_966134                    = -13,
            Value_0_969231                    = -12,
            Value_0_972347                    = -11,
            Value_0_975484                    = -10,
            Value_0_978641                    = -9,
            Value_0_981818                    = -8,
            Value_0_985016                    = -7,
            Value_0_988235                    = -6,
            Value_0_991475                    = -5,
            Value_0_994737                    = -4,
            Value_0_998020                    = -3,
            Value_1_001325                    = -2,
            Value_1_004651                    = -1,
            Value_1_008000                    = 0,
            Value_1_011371                    = 1,
            Value_1_014765                    = 2,
            Value_1_018182                    = 3,
            Value_1_021622                    = 4,
            Value_1_025085                    = 5,
            Value_1_028571                    = 6,
            Value_1_032082                    = 7,
            Value_1_035616                    = 8,
            Value_1_039175                    = 9,
            Value_1_042759                    = 10,
            Value_1_046367                    = 11,
            Value_1_050000                    = 12,
            Value_1_053659                    = 13,
            Value_1_057343                    = 14,
            Value_1_061053                    = 15,
            Value_1_064789                    = 16,
            Value_1_068551                    = 17,
            Value_1_072340                    = 18,
            Value_1_076157                    = 19,
            Value_1_080000                    = 20,
            Value_1_083871                    = 21,
            Value_1_087770                    = 22,
            Value_1_091697                    = 23,
            Value_1_095652                    = 24,
            Value_1_099636                    = 25,
            Value_1_103650                    = 26,
            Value_1_107692                    = 27,
            Value_1_111765                    = 28,
            Value_1_115867                    = 29,
            Value_1_120000                    = 30,
            Value_1_124164                    = 31,
            Value_1_128358                    = 32,
            Value_1_132584                    = 33,
            Value_1_136842                    = 34,
            Value_1_141132                    = 35,
            Value_1_145455                    = 36,
            Value_1_149810                    = 37,
            Value_1_154198                    = 38,
            Value_1_158621                    = 39,
            Value_1_163077                    = 40,
            Value_1_167568                    = 41,
            Value_1_172093                    = 42,
            Value_1_176654                    = 43,
            Value_1_181250                    = 44,
            Value_1_185882                    = 45,
            Value_1_190551                    = 46,
            Value_1_195257                    = 47,
            Value_1_200000                    = 48,
            Value_1_204781                    = 49,
            Value_1_209600                    = 50,
            Value_1_214458                    = 51,
            Value_1_219355                    = 52,
            Value_1_224291                    = 53,
            Value_1_229268                    = 54,
            Value_1_234286                    = 55,
            Value_1_239344                    = 56,
            Value_1_244444                    = 57,
            Value_1_249587                    = 58,
            Value_1_254772                    = 59,
            Value_1_260000                    = 60,
            Value_1_265272                    = 61,
            Value_1_270588                    = 62,
            Value_1_275949                    = 63,
            Value_1_281356                    = 64,
            Value_1_286809                    = 65,
            Value_1_292308                    = 66,
            Value_1_297854                    = 67,
            Value_1_303448                    = 68,
            Value_1_309091                    = 69,
            Value_1_314783                    = 70,
            Value_1_320524                    = 71,
            Value_1_326316                    = 72,
            Value_1_332159                    = 73,
            Value_1_338053                    = 74,
            Value_1_344000                    = 75,
            Value_1_350000                    = 76,
            Value_1_356054                    = 77,
            Value_1_362162                    = 78,
            Value_1_368326                    = 79,
            Value_1_374545                    = 80,
            Value_1_380822                    = 81,
            Value_1_387156                    = 82,
            Value_1_393548                    = 83,
            Value_1_400000                    = 84,
            Value_1_406512                    = 85,
            Value_1_413084                    = 86,
            Value_1_419718                    = 87,
            Value_1_426415                    = 88,
            Value_1_433175                    = 89,
            Value_1_440000                    = 90,
            Value_1_446890                    = 91,
            Value_1_453846                    = 92,
            Value_1_460870                    = 93,
            Value_1_467961                    = 94,
            Value_1_475122                    = 95,
            Value_1_482353                    = 96,
            Value_1_489655                    = 97,
            Value_1_497030                    = 98,
            Value_1_504478                    = 99,
            Value_1_512000                    = 100,
            Value_1_519598                    = 101,
            Value_1_527273                    = 102,
            Value_1_535025                    = 103,
            Value_1_542857                    = 104,
            Value_1_550769                    = 105,
            Value_1_558763                    = 106,
            Value_1_566839                    = 107,
            Value_1_575000                    = 108,
            Value_1_583246                    = 109,
            Value_1_591579                    = 110,
            Value_1_600000                    = 111,
            Value_1_608511                    = 112,
            Value_1_617112                    = 113,
            Value_1_625806                    = 114,
            Value_1_634595                    = 115,
            Value_1_643478                    = 116,
            Value_1_652459                    = 117,
            Value_1_661538                    = 118,
            Value_1_670718                    = 119,
            Value_1_680000                    = 120,
            Value_1_689385                    = 121,
            Value_1_698876                    = 122,
            Value_1_708475                    = 123,
            Value_1_718182                    = 124,
            Value_1_728000                    = 125,
            Value_1_737931                    = 126,
            Value_1_747977                    = 127
        }

        public enum TypeRc : byte
        {
            ResistanceCorrectionDisabled      = 0,
            ResistanceCorrectionEnabled       = 1
        }

        public enum TypeRen : byte
        {
            ExternalChannel1Disabled          = 0,
            ExternalChannel1Enabled           = 1
        }

        public enum TypeSd : byte
        {
            Run                               = 0,
            ShutDown                          = 1
        }

        public enum TypeTempRange : byte
        {
            Value_55C127C                     = 0,
            Value_55C150C                     = 1
        }

        /// <summary>
        /// Has a single member, 0, so setting OneShotStart or SoftwareReset always writes 0 into
        /// its slot.
        /// </summary>
        public enum TypeTrigger : byte
        {
            Trigger                           = 0,
        }



        /// <summary>
        /// The DORLENEX file for this address is always tmp421.dorlenex, searched in dorlenex_directory. AutoFlush
        /// starts on, so every setter talks to the bus immediately until it is turned off. Init
        /// reads the value groups during construction, so a missing file or group fails here rather
        /// than on first use.
        /// </summary>
        public Tmp421(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp421.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Must be assigned before Init, since InitMsgs builds every message with this address.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            Init();
        }


        public sbyte LocalTemperatureHigh
        {
            get {
                // Each read goes to the bus and nothing is cached, so two reads in a row can
                // differ. The int from GetValueInt is narrowed to sbyte, so the field is treated
                // as signed.
                return (sbyte) GetValueInt(0, "value__local_temperature_high");
            }
        }
        public sbyte RemoteTemperature1High
        {
            get {
                // Same signed read as LocalTemperatureHigh, on slot 1.
                return (sbyte) GetValueInt(1, "value__remote_temperature_1_high");
            }
        }
        public TypeBool StatusBusy
        {
            get {
                // Only decodes the busy field of slot 2. A fresh transfer runs on every access, so
                // polling this property polls the device.
                return (TypeBool) GetValueUInt(2, "value__status_busy");
            }
        }
        /// <summary>
        /// Slot 3 holds both SD and the temperature-range field, and slot 4 holds REN, LEN and RC.
        /// Setting one field sends the whole write buffer of its slot, so the other fields go out
        /// with whatever that buffer last held: the DORLENEX default, or the last value set through this
        /// class. Values read through the getters land in the separate read message and never
        /// update the write buffer.
        /// </summary>
        public TypeSd Configuration1SD
        {
            set {
                SetValueUInt(3, "value__configuration_1_sd", (uint) value);
            }
            get {
                return (TypeSd) GetValueUInt(3, "value__configuration_1_sd");
            }
        }
        /// <summary>
        /// Shares slot 3 with Configuration1SD, so see the note there on what a write carries along
        /// with it.
        /// </summary>
        public TypeTempRange Configuration1TemperatureRange
        {
            set {
                SetValueUInt(3, "value__configuration_1_temperature_range", (uint) value);
            }
            get {
                return (TypeTempRange) GetValueUInt(3, "value__configuration_1_temperature_range");
            }
        }
        /// <summary>
        /// The slot 4 group is looked up by the REN id, but LEN and RC decode their own ids from
        /// that same message.
        /// </summary>
        public TypeRen Configuration2REN
        {
            set {
                SetValueUInt(4, "value__configuration_2_ren", (uint) value);
            }
            get {
                return (TypeRen) GetValueUInt(4, "value__configuration_2_ren");
            }
        }
        public TypeLen Configuration2LEN
        {
            set {
                SetValueUInt(4, "value__configuration_2_len", (uint) value);
            }
            get {
                return (TypeLen) GetValueUInt(4, "value__configuration_2_len");
            }
        }
        public TypeRc Configuration2RC
        {
            set {
                SetValueUInt(4, "value__configuration_2_rc", (uint) value);
            }
            get {
                return (TypeRc) GetValueUInt(4, "value__configuration_2_rc");
            }
        }
        public TypeConversationRate ConversationRate
        {
            set {
                // With AutoFlush off this write waits for Flush. It also carries no other slot's
                // pending data, because each slot has its own buffer.
                SetValueUInt(5, "value__conversation_rate", (uint) value);
            }
            get {
                return (TypeConversationRate) GetValueUInt(5, "value__conversation_rate");
            }
        }
        /// <summary>
        /// Write-only: there is no getter, though Init still builds a read message for slot 6. With
        /// AutoFlush on, every set sends 0 again as a new transfer.
        /// </summary>
        public TypeTrigger OneShotStart
        {
            set {
                SetValueUInt(6, "value__oneshot_start", (uint) value);
            }
        }
        public double LocalTemperatureLowByte
        {
            get {
                uint value;
                value  = GetValueUInt(7, "value__local_temperature_low_byte");
                // Divides the raw unsigned field by 16, so raw 8 gives 0.5 and raw 15 gives
                // 0.9375. The result moves in steps of 0.0625.
                return (double) value / 16;
            }
        }
        public double RemoteTemperature1LowByte
        {
            get {
                uint value;
                value  = GetValueUInt(8, "value__remote_temperature_1_low_byte");
                // Same scaling as LocalTemperatureLowByte, applied to slot 8.
                return (double) value / 16;
            }
        }
        /// <summary>
        /// Uses the signed Int accessors, unlike the other setters, so negative codes survive the
        /// round trip. (int) Value_0_750372 is -103, and reading -103 back casts to that same
        /// member.
        /// </summary>
        public TypeNCorrect NCorrection1
        {
            set {
                SetValueInt(9, "value__n_correction_1", (int) value);
            }
            get {
                return (TypeNCorrect) GetValueInt(9, "value__n_correction_1");
            }
        }
        /// <summary>
        /// Write-only, like OneShotStart, on slot 10.
        /// </summary>
        public TypeTrigger SoftwareReset
        {
            set {
                SetValueUInt(10, "value__software_reset", (uint) value);
            }
        }
        public byte ManufacturerID
        {
            get {
                // Read-only. The unsigned field is narrowed to byte, so only its low eight bits
                // are kept.
                return (byte) GetValueUInt(11, "value__manufacturer_id");
            }
        }
        public byte DeviceID
        {
            get {
                // Read-only, with the same narrowing to byte as ManufacturerID, on slot 12.
                return (byte) GetValueUInt(12, "value__device_id");
            }
        }


        /// <summary>
        /// Looks up the value group named by id and builds the write and read messages for slot
        /// idx. A missing id throws, so the DORLENEX file must define every group that Init asks for.
        /// When process_call is true, the read slot reuses the write message, so a read returns
        /// what that same message carried. Every call in Init passes false, so reads and writes use
        /// separate objects.
        /// </summary>
        private void InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int index_value_group;
            index_value_group = value_groups.FindIndexById(id);
            // FindIndexById reports a missing id as -1. The exception escapes through Init, so the
            // constructor fails and no half-built object is returned.
            if(index_value_group == -1){
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // Both messages get the same address and value group. They are separate objects unless
            // process_call is true.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index_value_group]);
            if(!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index_value_group]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Builds all thirteen message slots from the DORLENEX value groups for this address. The array
        /// size of 13 must match the highest slot index used here plus one (0 to 12). Every
        /// property hard-codes its slot number, so adding or reordering a group means changing the
        /// size, this list and that property together.
        /// </summary>
        private void Init()
        {
            DorlenexMaster.ValueGroups value_groups;
            value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays share one length, so any slot index is valid in each of them.
            m_msgs_tx = new DorlenexMasterMessageTx[13];
            m_msgs_rx = new DorlenexMasterMessage[13];
            m_tx_flush_needed = new bool[13];
            InitMsgs(value_groups,  0, "value__local_temperature_high", false);
            InitMsgs(value_groups,  1, "value__remote_temperature_1_high", false);
            InitMsgs(value_groups,  2, "value__status_busy", false);
            InitMsgs(value_groups,  3, "value__configuration_1_sd", false);
            InitMsgs(value_groups,  4, "value__configuration_2_ren", false);
            InitMsgs(value_groups,  5, "value__conversation_rate", false);
            InitMsgs(value_groups,  6, "value__oneshot_start", false);
            InitMsgs(value_groups,  7, "value__local_temperature_low_byte", false);
            InitMsgs(value_groups,  8, "value__remote_temperature_1_low_byte", false);
            InitMsgs(value_groups,  9, "value__n_correction_1", false);
            InitMsgs(value_groups,  10, "value__software_reset", false);
            InitMsgs(value_groups,  11, "value__manufacturer_id", false);
            InitMsgs(value_groups,  12, "value__device_id", false);
            // This must run after every InitMsgs call. A slot left unfilled would be null here and
            // throw. It seeds each write buffer with the DORLENEX defaults. Those defaults then travel
            // with the first write of any field that shares the group.
            foreach(DorlenexMasterMessageTx msg in m_msgs_tx) {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Both setters end here. A deferred write records only the slot, not the value. The buffer
        /// is read when Flush sends it, so a later set to the same slot replaces an earlier one.
        /// </summary>
        private void TransferDataTx(int idx)
        {
            if(m_tx_auto_flush == true) {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else {
                m_tx_flush_needed[idx] = true;
            }
        }

        private uint GetValueUInt(int idx, string id)
        {
            // Transfers the read message every time, whatever AutoFlush is, and never sends
            // pending writes first. After a deferred set, this returns the device's value, not the
            // buffered one.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Decodes only the named field from the message just filled. A slot holding several
            // fields is transferred again for each field that is read.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void SetValueUInt(int idx, string id, uint value)
        {
            // The buffer is changed before the transfer. As a result the send, now or at Flush,
            // carries this field together with every other field the buffer already holds.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            TransferDataTx(idx);
        }

        private int GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Same as GetValueUInt but decodes a signed field. It is used by the two sbyte
            // temperatures and by NCorrection1.
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void SetValueInt(int idx, string id, int value)
        {
            // Signed counterpart of SetValueUInt, used only by NCorrection1, so the slot 9 field
            // gets a value in -128 to 127.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            TransferDataTx(idx);
        }

        public void Flush()
        {
            // Walks slots in index order, not in the order the setters ran. Setting
            // ConversationRate (slot 5) and then Configuration1SD (slot 3) with AutoFlush off
            // sends slot 3 first.
            for(int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if(m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared only after TransferData returns. If a transfer throws, that slot
                    // stays marked and later slots are not sent, so a later Flush sends that slot
                    // and every still-marked slot after it.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning it on sends every pending slot at once through Flush. Turning it off sends
        /// nothing and only defers later writes.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                m_tx_auto_flush = value;
                // The flag is stored before Flush, so it is already on even if Flush throws.
                // Setting true when it is already true just finds no marked slots.
                if(m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }
    }
}

/*
 * Wraps one I2C device at a fixed address as a set of typed properties, backed by a DORLENEX
 * description file that defines its register groups and fields. The constructor loads that file
 * into a map, builds a DorlenexMaster over the board, and creates one transmit and one receive
 * message per register group, indexed 0 to 7. Each property getter reads its whole group from the
 * bus and extracts one field. Each setter writes one field into a cached copy of its group and
 * then sends that group. The send happens at once or is deferred until Flush, depending on
 * AutoFlush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// Not synchronized: the message arrays and dirty flags are shared by every property, so
    /// concurrent calls on one instance can interleave cache edits and transfers.
    /// </summary>
    public class Pcm1795
    {
        public enum TypeZeroOutputPcm : byte
        {
            PCMZeroOutputDisabled = 0,
            PCMZeroOutputEnabled = 1,
        }

        public enum TypeAudioControlDeEmphasis : byte
        {
            DeEmphasisDisabled = 0,
            DeEmphasisEnabled = 1,
        }

        public enum TypeSignalControlMode : byte
        {
            DSDInterfaceModeDisabled = 0,
            DSDInterfaceModeEnabled = 1,
        }

        /// <summary>
        /// Unlike most of the two-state enums here, 0 is the enabled state and 1 the disabled one.
        /// </summary>
        public enum TypeOperationControlDac : byte
        {
            DACOperationEnabled = 0,
            DACOperationDisabled = 1,
        }

        public enum TypeOperationControlFilter : byte
        {
            DigitalFilterSharpRollOff = 0,
            DigitalFilterSlowRollOff = 1,
        }

        public enum TypeSignalControlChannel : byte
        {
            LChannelSelected = 0,
            RChannelSelected = 1,
        }

        public enum TypeSignalControlMono : byte
        {
            StereoMode = 0,
            MonauralMode = 1,
        }

        public enum TypeOperationControlRate : byte
        {
            AttenuationRateEveryLRCK = 0,
            AttenuationRateLRCK2 = 1,
            AttenuationRateLRCK4 = 2,
            AttenuationRateLRCK8 = 3,
        }

        public enum TypeOperationControlReversal : byte
        {
            OutputPhaseNormal = 0,
            OutputPhaseInverted = 1,
        }

        public enum TypeOperationControlZeroDetect : byte
        {
            InfiniteZeroDetectMuteDisabled = 0,
            InfiniteZeroDetectMuteEnabled = 1,
        }

        /// <summary>
        /// The numeric order does not follow the rate order: 0 names 64x, 1 names 32x and 2 names
        /// 128x, so comparing values does not rank speeds.
        /// </summary>
        public enum TypeSignalControlSpeed : byte
        {
            OperationSpeed64XFs = 0,
            OperationSpeed32XFs = 1,
            OperationSpeed128XFs = 2,
        }

        public enum TypeSignalControlReset : byte
        {
            SystemResetNormalOperation = 0,
            SystemResetOperationOneResetPulse = 1,
        }

        public enum TypeAudioControlAttenuationLoad : byte
        {
            AttenuationControlDisabled = 0,
            AttenuationControlEnabled = 1,
        }

        public enum TypeOperationControlBypass : byte
        {
            Monaural = 0,
            StereoInput = 1,
        }

        public enum TypeSignalControlFilter : byte
        {
            DigitalFilterEnabled = 0,
            DigitalFilterBypassedForExternalFilter = 1,
        }

        public enum TypeZeroDetectionFlagRight : byte
        {
            RChannelZeroNotDetected = 0,
            RChannelZeroDetected = 1,
        }

        public enum TypeAudioControlSampling : byte
        {
            SamplingFequencyDisabled = 0,
            SamplingFequency48KHz = 1,
            SamplingFequency441KHz = 2,
            SamplingFequency32KHz = 3,
        }

        public enum TypeAudioControlMute : byte
        {
            MuteDisabled = 0,
            MuteEnabled = 1,
        }

        /// <summary>
        /// Six named formats take values 0 to 5; a field read back with any other value casts to an
        /// unnamed enum value rather than failing.
        /// </summary>
        public enum TypeAudioControlDataFormat : byte
        {
            Value_16BitRightJustifiedStandardFormat = 0,
            Value_20BitRightJustifiedStandardFormat = 1,
            Value_24BitRightJustifiedStandardFormat = 2,
            Value_24BitLeftJustifiedMSBFirstFormat = 3,
            Value_16BitI2SFormat = 4,
            Value_24BitI2SFormat = 5,
        }

        public enum TypeZeroDetectionFlagLeft : byte
        {
            LChannelZeroNotDetected = 0,
            LChannelZeroDetected = 1,
        }

        public enum TypeZeroOutputDsd : byte
        {
            ZeroOutputDisabled = 0,
            ZeroOutputEvenPatternDetect96HPatternDetect = 1,
        }

        /// <summary>
        /// Mute is 0 and the named levels run from 15 to 255 in steps of one, with 0 dB at the top;
        /// values 1 to 14 have no name, so a register read in that range yields an unnamed enum
        /// value.
        /// </summary>
        public enum TypeAttenuationLevel : byte
        {
            Mute = 0,
            Value_1200DB = 15,
            Value_1195DB = 16,
            Value_1190DB = 17,
            Value_1185DB = 18,
            Value_1180DB = 19,
            Value_1175DB = 20,
            Value_1170DB = 21,
            Value_1165DB = 22,
            Value_1160DB = 23,
            Value_1155DB = 24,
            Value_1150DB = 25,
            Value_1145DB = 26,
            Value_1140DB = 27,
            Value_1135DB = 28,
            Value_1130DB = 29,
            Value_1125DB = 30,
            Value_1120DB = 31,
            Value_1115DB = 32,
            Value_1110DB = 33,
            Value_1105DB = 34,
            Value_1100DB = 35,
            Value_1095DB = 36,
            Value_1090DB = 37,
            Value_1085DB = 38,
            Value_1080DB = 39,
            Value_1075DB = 40,
            Value_1070DB = 41,
            Value_1065DB = 42,
            Value_1060DB = 43,
            Value_1055DB = 44,
            Value_1050DB = 45,
            Value_1045DB = 46,
            Value_1040DB = 47,
            Value_1035DB = 48,
            Value_1030DB = 49,
            Value_1025DB = 50,
            Value_1020DB = 51,
            Value_1015DB = 52,
            Value_1010DB = 53,
            Value_1005DB = 54,
            Value_1000DB = 55,
            Value_995DB = 56,
            Value_990DB = 57,
            Value_985DB = 58,
            Value_980DB = 59,
            Value_975DB = 60,
            Value_970DB = 61,
            Value_965DB = 62,
            Value_960DB = 63,
            Value_955DB = 64,
            Value_950DB = 65,
            Value_945DB = 66,
            Value_940DB = 67,
            Value_935DB = 68,
            Value_930DB = 69,
            Value_925DB = 70,
            Value_920DB = 71,
            Value_915DB = 72,
            Value_910DB = 73,
            Value_905DB = 74,
            Value_900DB = 75,
            Value_895DB = 76,
            Value_890DB = 77,
            Value_885DB = 78,
            Value_880DB = 79,
            Value_875DB = 80,
            Value_870DB = 81,
            Value_865DB = 82,
            Value_860DB = 83,
            Value_855DB = 84,
            Value_850DB = 85,
            Value_845DB = 86,
            Value_840DB = 87,
            Value_835DB = 88,
            Value_830DB = 89,
            Value_825DB = 90,
            Value_820DB = 91,
            Value_815DB = 92,
            Value_810DB = 93,
            Value_805DB = 94,
            Value_800DB = 95,
            Value_795DB = 96,
            Value_790DB = 97,
            Value_785DB = 98,
            Value_780DB = 99,
            Value_775DB = 100,
            Value_770DB = 101,
            Value_765DB = 102,
            Value_760DB = 103,
            Value_755DB = 104,
            Value_750DB = 105,
            Value_745DB = 106,
            Value_740DB = 107,
            Value_735DB = 108,
            Value_730DB = 109,
            Value_725DB = 110,
            Value_720DB = 111,
            Value_715DB = 112,
            Value_710DB = 113,
            Value_705DB = 114,
            Value_700DB = 115,
            Value_695DB = 116,
            Value_690DB = 117,
            Value_685DB = 118,
            Value_680DB = 119,
            Value_675DB = 120,
            Value_670DB = 121,
            Value_665DB = 122,
            Value_660DB = 123,
            Value_655DB = 124,
            Value_650DB = 125,
            Value_645DB = 126,
            Value_640DB = 127,
            Value_635DB = 128,
            Value_630DB = 129,
            Value_625DB = 130,
            Value_620DB = 131,
            Value_615DB = 132,
            Value_610DB = 133,
            Value_605DB = 134,
            Value_600DB = 135,
            Value_595DB = 136,
            Value_590DB = 137,
            Value_585DB = 138,
            Value_580DB = 139,
            Value_575DB = 140,
            Value_570DB = 141,
            Value_565DB = 142,
            Value_560DB = 143,
            Value_555DB = 144,
            Value_550DB = 145,
            Value_545DB = 146,
            Value_540DB = 147,
            Value_535DB = 148,
            Value_530DB = 149,
            Value_525DB = 150,
            Value_520DB = 151,
            Value_515DB = 152,
            Value_510DB = 153,
            Value_505DB = 154,
            Value_500DB = 155,
            Value_495DB = 156,
            Value_490DB = 157,
            Value_485DB = 158,
            Value_480DB = 159,
            Value_475DB = 160,
            Value_470DB = 161,
            Value_465DB = 162,
            Value_460DB = 163,
            Value_455DB = 164,
            Value_450DB = 165,
            Value_445DB = 166,
            Value_440DB = 167,
            Value_435DB = 168,
            Value_430DB = 169,
            Value_425DB = 170,
            Value_420DB = 171,
            Value_415DB = 172,
            Value_410DB = 173,
            Value_405DB = 174,
            Value_400DB = 175,
            Value_395DB = 176,
            Value_390DB = 177,
            Value_385DB = 178,
            Value_380DB = 179,
            Value_375DB = 180,
            Value_370DB = 181,
            Value_365DB = 182,
            Value_360DB = 183,
            Value_355DB = 184,
            Value_350DB = 185,
            Value_345DB = 186,
            Value_340DB = 187,
            Value_335DB = 188,
            Value_330DB = 189,
            Value_325DB = 190,
            Value_320DB = 191,
            Value_315DB = 192,
            Value_310DB = 193,
            Value_305DB = 194,
            Value_300DB = 195,
            Value_295DB = 196,
            Value_290DB = 197,
            Value_285DB = 198,
            Value_280DB = 199,
            Value_275DB = 200,
            Value_270DB = 201,
            Value_265DB = 202,
            Value_260DB = 203,
            Value_255DB = 204,
            Value_250DB = 205,
            Value_245DB = 206,
            Value_240DB = 207,
            Value_235DB = 208,
            Value_230DB = 209,
            Value_225DB = 210,
            Value_220DB = 211,
            Value_215DB = 212,
            Value_210DB = 213,
            Value_205DB = 214,
            Value_200DB = 215,
            Value_195DB = 216,
            Value_190DB = 217,
            Value_185DB = 218,
            Value_180DB = 219,
            Value_175DB = 220,
            Value_170DB = 221,
            Value_165DB = 222,
            Value_160DB = 223,
            Value_155DB = 224,
            Value_150DB = 225,
            Value_145DB = 226,
            Value_140DB = 227,
            Value_135DB = 228,
            Value_130DB = 229,
            Value_125DB = 230,
            Value_120DB = 231,
            Value_115DB = 232,
            Value_110DB = 233,
            Value_105DB = 234,
            Value_100DB = 235,
            Value_95DB = 236,
            Value_90DB = 237,
            Value_85DB = 238,
            Value_80DB = 239,
            Value_75DB = 240,
            Value_70DB = 241,
            Value_65DB = 242,
            Value_60DB = 243,
            Value_55DB = 244,
            Value_50DB = 245,
            Value_45DB = 246,
            Value_40DB = 247,
            Value_35DB = 248,
            Value_30DB = 249,
            Value_25DB = 250,
            Value_20DB = 251,
            Value_15DB = 252,
            Value_10DB = 253,
            Value_05DB = 254,
            Value_0DB = 255,
        }

        /// <summary>
        /// Holds the directory list and the file-to-address binding that m_dorlenex_master was
        /// built from.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer for this instance, for both reads and writes.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Cached outgoing data, one message per register group; setters change only their field,
        /// so all other fields of a group are sent from this cache.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Messages used by getters, one per group at the same index as m_msgs_tx; typed as the
        /// common base so an entry can also be the transmit message itself.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each setter transfers its group immediately; when false, setters only mark
        /// the group in m_tx_flush_needed.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// Per-group dirty flags, indexed like m_msgs_tx, set by deferred setters and cleared by
        /// Flush after each successful transfer.
        /// </summary>
        bool[] m_tx_flush_needed;

        /// <summary>
        /// The DORLENEX file has to be registered in the map before the DorlenexMaster is built from that
        /// map, so this order must stay.
        /// </summary>
        public Pcm1795(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1795.dorlenex");

            // The master takes the map as built at this point, so the file binding above must
            // already be in place.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // m_i2c_addr must be assigned before __Init runs, because __Init uses it both to look
            // up value groups and to address every message.
            m_i2c_addr = i2c_addr;
            // New instances start in immediate-write mode, so a setter called before AutoFlush is
            // changed reaches the bus at once.
            m_tx_auto_flush = true;

            __Init();
        }

        /// <summary>
        /// Every property follows one pattern: the first argument picks the message slot (the
        /// register group), and the string picks the field inside it. Slot and id must name a field
        /// of the group created for that slot in __Init.
        /// </summary>
        public TypeAttenuationLevel AttenuationLeftATL
        {
            get { return (TypeAttenuationLevel)__GetValueUInt(0, "value__attenuation_left_atl"); }
            set { __SetValueUInt(0, "value__attenuation_left_atl", (byte)value); }
        }

        public TypeAttenuationLevel AttenuationRightATR
        {
            get { return (TypeAttenuationLevel)__GetValueUInt(1, "value__attenuation_right_atr"); }
            set { __SetValueUInt(1, "value__attenuation_right_atr", (byte)value); }
        }

        /// <summary>
        /// Slot 2 is shared by ATLD, FMT, DMF, DME and MUTE. Setting any one of them resends all
        /// five from the cache, and reading all five costs five separate bus reads of the same
        /// group.
        /// </summary>
        public TypeAudioControlAttenuationLoad AudioControlATLD
        {
            get { return (TypeAudioControlAttenuationLoad)__GetValueUInt(2, "value__audio_control_atld"); }
            set { __SetValueUInt(2, "value__audio_control_atld", (byte)value); }
        }

        public TypeAudioControlDataFormat AudioControlFMT
        {
            get { return (TypeAudioControlDataFormat)__GetValueUInt(2, "value__audio_control_fmt"); }
            set { __SetValueUInt(2, "value__audio_control_fmt", (byte)value); }
        }

        public TypeAudioControlSampling AudioControlDMF
        {
            get { return (TypeAudioControlSampling)__GetValueUInt(2, "value__audio_control_dmf"); }
            set { __SetValueUInt(2, "value__audio_control_dmf", (byte)value); }
        }

        public TypeAudioControlDeEmphasis AudioControlDME
        {
            get { return (TypeAudioControlDeEmphasis)__GetValueUInt(2, "value__audio_control_dme"); }
            set { __SetValueUInt(2, "value__audio_control_dme", (byte)value); }
        }

        public TypeAudioControlMute AudioControlMUTE
        {
            get { return (TypeAudioControlMute)__GetValueUInt(2, "value__audio_control_mute"); }
            set { __SetValueUInt(2, "value__audio_control_mute", (byte)value); }
        }

        /// <summary>
        /// Slot 3 is shared by REV, ATS, OPE, DFMS, FLT and INZD, with the same resend-whole-group
        /// behavior on each set.
        /// </summary>
        public TypeOperationControlReversal OperationControlREV
        {
            get { return (TypeOperationControlReversal)__GetValueUInt(3, "value__operation_control_rev"); }
            set { __SetValueUInt(3, "value__operation_control_rev", (byte)value); }
        }

        public TypeOperationControlRate OperationControlATS
        {
            get { return (TypeOperationControlRate)__GetValueUInt(3, "value__operation_control_ats"); }
            set { __SetValueUInt(3, "value__operation_control_ats", (byte)value); }
        }

        public TypeOperationControlDac OperationControlOPE
        {
            get { return (TypeOperationControlDac)__GetValueUInt(3, "value__operation_control_ope"); }
            set { __SetValueUInt(3, "value__operation_control_ope", (byte)value); }
        }

        public TypeOperationControlBypass OperationControlDFMS
        {
            get { return (TypeOperationControlBypass)__GetValueUInt(3, "value__operation_control_dfms"); }
            set { __SetValueUInt(3, "value__operation_control_dfms", (byte)value); }
        }

        public TypeOperationControlFilter OperationControlFLT
        {
            get { return (TypeOperationControlFilter)__GetValueUInt(3, "value__operation_control_flt"); }
            set { __SetValueUInt(3, "value__operation_control_flt", (byte)value); }
        }

        public TypeOperationControlZeroDetect OperationControlINZD
        {
            get { return (TypeOperationControlZeroDetect)__GetValueUInt(3, "value__operation_control_inzd"); }
            set { __SetValueUInt(3, "value__operation_control_inzd", (byte)value); }
        }

        /// <summary>
        /// Slot 4 is shared by SRST, DSD, DFTH, MONO, CHSL and OS. Because the cache is not
        /// refreshed from the device, a later set of any of these resends whatever SRST value was
        /// last cached.
        /// </summary>
        public TypeSignalControlReset SignalControlSRST
        {
            get { return (TypeSignalControlReset)__GetValueUInt(4, "value__signal_control_srst"); }
            set { __SetValueUInt(4, "value__signal_control_srst", (byte)value); }
        }

        public TypeSignalControlMode SignalControlDSD
        {
            get { return (TypeSignalControlMode)__GetValueUInt(4, "value__signal_control_dsd"); }
            set { __SetValueUInt(4, "value__signal_control_dsd", (byte)value); }
        }

        public TypeSignalControlFilter SignalControlDFTH
        {
            get { return (TypeSignalControlFilter)__GetValueUInt(4, "value__signal_control_dfth"); }
            set { __SetValueUInt(4, "value__signal_control_dfth", (byte)value); }
        }

        public TypeSignalControlMono SignalControlMONO
        {
            get { return (TypeSignalControlMono)__GetValueUInt(4, "value__signal_control_mono"); }
            set { __SetValueUInt(4, "value__signal_control_mono", (byte)value); }
        }

        public TypeSignalControlChannel SignalControlCHSL
        {
            get { return (TypeSignalControlChannel)__GetValueUInt(4, "value__signal_control_chsl"); }
            set { __SetValueUInt(4, "value__signal_control_chsl", (byte)value); }
        }

        public TypeSignalControlSpeed SignalControlOS
        {
            get { return (TypeSignalControlSpeed)__GetValueUInt(4, "value__signal_control_os"); }
            set { __SetValueUInt(4, "value__signal_control_os", (byte)value); }
        }

        /// <summary>
        /// Slot 5 holds DZ and PCMZ; setting one resends the other from the cache.
        /// </summary>
        public TypeZeroOutputDsd ZeroOutputDZ
        {
            get { return (TypeZeroOutputDsd)__GetValueUInt(5, "value__zero_output_dz"); }
            set { __SetValueUInt(5, "value__zero_output_dz", (byte)value); }
        }

        public TypeZeroOutputPcm ZeroOutputPCMZ
        {
            get { return (TypeZeroOutputPcm)__GetValueUInt(5, "value__zero_output_pcmz"); }
            set { __SetValueUInt(5, "value__zero_output_pcmz", (byte)value); }
        }

        /// <summary>
        /// Slots 6 and 7 expose getters only, so their transmit messages are set to defaults in
        /// __Init but no property here writes to them.
        /// </summary>
        public TypeZeroDetectionFlagRight ZeroDetectionZFGR
        {
            get { return (TypeZeroDetectionFlagRight)__GetValueUInt(6, "value__zero_detection_zfgr"); }
        }

        public TypeZeroDetectionFlagLeft ZeroDetectionZFGL
        {
            get { return (TypeZeroDetectionFlagLeft)__GetValueUInt(6, "value__zero_detection_zfgl"); }
        }

        /// <summary>
        /// The field value is cast to byte, so any bits above the low eight in the returned uint
        /// are dropped.
        /// </summary>
        public byte DeviceIDID
        {
            get { return (byte)__GetValueUInt(7, "value__device_id_id"); }
        }

        /// <summary>
        /// Binds slot idx to the value group containing field id, creating its transmit message and
        /// choosing its receive message. With process_call true, one message serves both
        /// directions, so a read overwrites the cached transmit data. With process_call false,
        /// reads land in a separate receive message and the cache is left alone.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_groups_idx = value_groups.FindIndexById(id);
            // A missing id means the loaded DORLENEX file does not match the fields this class expects.
            // Construction fails here instead of later, on first access.
            if (value_groups_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The transmit message carries the instance's address and the group layout found
            // above; set_DataAsUInt later edits this object in place.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_idx]);
            // Every call in __Init passes false, so each slot currently has distinct transmit and
            // receive objects.
            if (process_call) { m_msgs_rx[idx] = m_msgs_tx[idx]; }
            else { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_idx]); }
        }

        /// <summary>
        /// Builds all eight slots from the value groups the master holds for this address. If any
        /// expected field id is missing, the first failing __InitMsgs call throws and the instance
        /// is never finished.
        /// </summary>
        void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The array length of 8 must match the slot indices 0 to 7 used by __InitMsgs and by
            // the properties. A property with a higher index would throw IndexOutOfRangeException.
            m_msgs_tx = new DorlenexMasterMessageTx[8];
            m_msgs_rx = new DorlenexMasterMessage[8];
            m_tx_flush_needed = new bool[8];

            // The ids passed here only locate each group; other fields of the same group are
            // reached later through the same message, by their own ids.
            __InitMsgs(value_groups, 0, "value__attenuation_left_atl", false);
            __InitMsgs(value_groups, 1, "value__attenuation_right_atr", false);
            __InitMsgs(value_groups, 2, "value__audio_control_atld", false);
            __InitMsgs(value_groups, 3, "value__operation_control_rev", false);
            __InitMsgs(value_groups, 4, "value__signal_control_srst", false);
            __InitMsgs(value_groups, 5, "value__zero_output_dz", false);
            __InitMsgs(value_groups, 6, "value__zero_detection_zfgr", false);
            __InitMsgs(value_groups, 7, "value__device_id_id", false);

            // Cached transmit data starts at the DORLENEX defaults, not at the chip's current contents.
            // The first write to a group can therefore change fields in it that were never set.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx) { msg_tx.SetDefaultData(); }
        }

        /// <summary>
        /// Decides whether a changed group goes out now or waits. In deferred mode, repeated sets
        /// of the same group just leave the flag true, so Flush sends it once with all accumulated
        /// field changes.
        /// </summary>
        void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
            else { m_tx_flush_needed[idx] = true; }
        }

        /// <summary>
        /// Always reads from the bus before extracting the field, so results reflect the device and
        /// not the transmit cache. In deferred mode, a value just set but not yet flushed will
        /// therefore not be seen.
        /// </summary>
        uint __GetValueUInt(int idx, string id)
        {
            // Reads the whole group, even though only one field is returned.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The cache is updated before the transfer decision, so a deferred value is kept and goes
        /// out on the next Flush or on the next immediate write to the same group.
        /// </summary>
        void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each dirty group once, in slot order 0 to 7. For example, deferred sets of MUTE,
        /// FMT and ATL give two transfers, slot 0 and then slot 2. With nothing pending, no
        /// transfer is made.
        /// </summary>
        public void Flush()
        {
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                // The flag is cleared only after TransferData returns. If a transfer throws, that
                // group stays dirty and later groups are not tried, so calling Flush again retries
                // from the failed group.
                if (m_tx_flush_needed[idx])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Switching to false sends nothing. Switching to true, even when already true, immediately
        /// flushes any groups marked while deferred.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Runs after the field update, so once deferred changes have been sent, later
                // setters go straight out.
                if (m_tx_auto_flush) { Flush(); }
            }
        }
    }
}

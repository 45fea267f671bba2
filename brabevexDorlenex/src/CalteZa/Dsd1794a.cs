/*
 * Reads and writes named fields of a device at one I2C address, grouped into seven value groups
 * that DorlenexMaster loads from a definition file. The constructor builds the map and master, and
 * then __Init creates one transmit message and one receive message per group and loads default
 * data into each transmit message. Every property setter writes its field into the transmit
 * message of its group and then either sends that whole group at once or marks it as pending for
 * Flush, depending on AutoFlush. Every getter first transfers the receive message of its group and
 * then reads its field, so each read is a separate bus transfer. The group indices 0 to 6 passed
 * by the properties must match the order in which __Init fills the message arrays.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// Exposes each field as an enum-typed property, so callers never handle the raw register
    /// values. All state lives in the message arrays and the flags at the end of the class.
    /// </summary>
    public class Dsd1794a
    {
        /// <summary>
        ///   ATL Level
        ///   
        ///   Attenuation Data
        /// </summary>
        public enum TypeAttenuationLevel : byte
        {
            /// <summary>
            /// The value 0 is named, but the values 1 to 14 are not, so casting a read value in
            /// that range gives an unnamed enum value, not an exception.
            /// </summary>
            Mute         = 0, 
            /// <summary>
            /// From here each code goes up by one while the number in the name goes down by 5,
            /// reaching 0 at code 255. For example, Value_100DB is 235 and Value_0DB is 255: that
            /// is 20 codes apart, and the names differ by 100, which is 20 × 5.
            /// </summary>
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
            Value_95DB  = 236,
            Value_90DB  = 237,
            Value_85DB  = 238,
            Value_80DB  = 239,
            Value_75DB  = 240,
            Value_70DB  = 241,
            Value_65DB  = 242,
            Value_60DB  = 243,
            Value_55DB  = 244,
            Value_50DB  = 245,
            Value_45DB  = 246,
            Value_40DB  = 247,
            Value_35DB  = 248,
            Value_30DB  = 249,
            Value_25DB  = 250,
            Value_20DB  = 251,
            Value_15DB  = 252,
            Value_10DB  = 253,
            Value_05DB  = 254,
            /// <summary>
            /// This is the highest code a byte can hold, so no member lies above it.
            /// </summary>
            Value_0DB   = 255,
        }

        /// <summary>
        ///   ATLD
        ///   
        ///   Attenuation Load Control
        /// </summary>
        public enum TypeAudioControlAttenuationLoad : byte
        {
            AttenuationControlDisabled = 0,
            AttenuationControlEnabled = 1,
        }

        /// <summary>
        ///   DMF
        /// 
        ///   De-Emphasis Sampling Frequency Selection
        /// </summary>
        public enum TypeAudioControlSampling : byte
        {
            SamplingFequencyDisabled = 0,
            /// <summary>
            /// The codes 1 to 3 are named, and 0 turns the selection off. All four fit in two bits
            /// of the field.
            /// </summary>
            SamplingFequency48KHz = 1,
            SamplingFequency441KHz = 2,
            SamplingFequency32KHz = 3,
        }

        /// <summary>
        ///   FMT
        /// 
        ///   Audio Data Format Selection
        /// </summary>
        public enum TypeAudioControlDataFormat : byte
        {
            /// <summary>
            /// Six formats are named, codes 0 to 5. Any other code read from the device casts to an
            /// unnamed value.
            /// </summary>
            Value_16BitRightJustifiedStandardFormat = 0,
            Value_20BitRightJustifiedStandardFormat = 1,
            Value_24BitRightJustifiedStandardFormat = 2,
            Value_24BitLeftJustifiedMSBFirstFormat = 3,
            Value_16BitI2SFormat = 4,
            Value_24BitI2SFormat = 5,
        }

        /// <summary>
        ///   DME
        /// 
        ///   Digital De-Emphasis
        /// </summary>
        public enum TypeAudioControlDeEmphasis : byte
        {
            DeEmphasisDisabled = 0,
            DeEmphasisEnabled = 1,
        }

        /// <summary>
        ///   MUTE
        ///   
        ///   Output Mute Control
        /// </summary>
        public enum TypeAudioControlMute : byte
        {
            MuteDisabled = 0,
            MuteEnabled = 1,
        }

        /// <summary>
        ///   REV
        ///   
        ///   Phase Reversal
        /// </summary>
        public enum TypeOperationControlReversal : byte
        {
            OutputPhaseNormal = 0,
            OutputPhaseInverted = 1,
        }

        /// <summary>
        ///   ATS
        ///   
        ///   Digital Attenuation Rate Select
        /// </summary>
        public enum TypeOperationControlRate : byte
        {
            AttenuationRateLRCK1 = 0,
            AttenuationRateLRCK2 = 1,
            AttenuationRateLRCK4 = 2,
            AttenuationRateLRCK8 = 3,
        }

        /// <summary>
        ///   OPE
        ///   
        ///   DAC Operation 
        /// </summary>
        public enum TypeOperationControlDac : byte
        {
            /// <summary>
            /// The polarity is the reverse of most flags in this class: 0 means enabled and 1 means
            /// disabled.
            /// </summary>
            DACOperationEnabled = 0,
            DACOperationDisabled = 1,
        }

        /// <summary>
        ///   ZOE
        ///   
        ///   Zero Flag Operation
        /// </summary>
        public enum TypeOperationControlZeroFlag : byte
        {
            DSDDataInput = 0,
            ZeroFlagOutput = 1,
        }

        /// <summary>
        ///   DFMS
        ///   
        ///   Filter Mode Select
        /// </summary>
        public enum TypeOperationControlBypass : byte
        {
            Monaural = 0,
            StereoInput = 1,
        }

        /// <summary>
        ///   FLT
        ///   
        ///   Digital Filter Roll-Off
        /// </summary>
        public enum TypeOperationControlFilter : byte
        {
            DigitalFilterSharpRollOff = 0,
            DigitalFilterSlowRollOff = 1,
        }

        /// <summary>
        ///   INZD
        ///   
        ///   Infinite Zero Detect Mute
        /// </summary>
        public enum TypeOperationControlZeroDetect : byte
        {
            InfiniteZeroDetectMuteDisabled = 0,
            InfiniteZeroDetectMuteEnabled = 1,
        }

        /// <summary>
        ///   SRST
        ///   
        ///   DAC System Reset Function
        /// </summary>
        public enum TypeSignalControlReset : byte
        {
            SystemResetNormalOperation = 0,
            /// <summary>
            /// The value written stays in the group 4 transmit message after it is sent. It is sent
            /// again with every later write to group 4 until it is set back to
            /// SystemResetNormalOperation.
            /// </summary>
            SystemResetOperationOneResetPulse = 1,
        }

        /// <summary>
        ///   OS
        ///   
        ///   Operation Speed
        /// </summary>
        public enum TypeSignalControlSpeed : byte
        {
            /// <summary>
            /// The codes do not follow the multiplier order: 64X is 0, 32X is 1 and 128X is 2. Code
            /// 3 has no name.
            /// </summary>
            OperationSpeed64XFs = 0,
            OperationSpeed32XFs = 1,
            OperationSpeed128XFs = 2,
        }

        /// <summary>
        ///   CHSL
        ///   
        ///   Channel Select
        /// </summary>
        public enum TypeSignalControlChannel : byte
        {
            LChannelSelected = 0,
            RChannelSelected = 1,
        }

        /// <summary>
        ///   MONO
        ///   
        ///   Monaural Mode Operation
        /// </summary>
        public enum TypeSignalControlMono : byte
        {
            StereoMode   = 0,
            MonauralMode = 1,
        }

        /// <summary>
        ///   DFTH
        ///   
        ///   Digital filter bypass
        /// </summary>
        public enum TypeSignalControlFilter : byte
        {
            DigitalFilterEnabled                   = 0,
            DigitalFilterBypassedForExternalFilter = 1,
        }

        /// <summary>
        ///   DSD
        ///   
        ///   DSD mode ON/OFF
        /// </summary>
        public enum TypeSignalControlMode : byte
        {
            DSDInterfaceModeDisabled = 0,
            DSDInterfaceModeEnabled  = 1,
        }

        /// <summary>
        ///   DZ
        ///   
        ///   Zero Output Data Control
        /// </summary>
        public enum TypeZeroOutputDsd : byte
        {
            ZeroOutputDisabled         = 0,
            /// <summary>
            /// Codes 0 to 2 are named. A read of code 3 casts to an unnamed value.
            /// </summary>
            ZeroOutputEvenPatternDetect = 1,
            ZeroOutput96HPatternDetect  = 2,
        }

        /// <summary>
        ///   PCMZ
        ///   
        ///   PCM Zero Output
        /// </summary>
        public enum TypeZeroOutputPcm : byte
        {
            PCMZeroOutputDisabled = 0,
            PCMZeroOutputEnabled  = 1,
        }

        /// <summary>
        ///   ZFGL
        /// 
        ///   L Channel Zero Detect Flag
        /// </summary>
        public enum TypeZeroDetectionFlagLeft : byte
        {
            /// <summary>
            /// This flag and ZFGR belong to group 6, which has getters only. The class never sends
            /// anything to the device for this group.
            /// </summary>
            LChannelZeroNotDetected = 0,
            LChannelZeroDetected    = 1,
        }

        /// <summary>
        ///   ZFGR
        ///   
        ///   R Channel Zero Detect Flag
        /// </summary>
        public enum TypeZeroDetectionFlagRight : byte
        {
            RChannelZeroNotDetected = 0,
            RChannelZeroDetected = 1,
        }


        // --- procedures --- //
        
        public Dsd1794a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The map tells DorlenexMaster which definition file describes the device at each
            // address. Here only the one address passed in is registered.
            m_dorlenex_map = new DorlenexMap();
            // The directory is added to the map's search list before the file name is bound. The
            // file itself is looked up by its plain name.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file name is fixed, so every instance of this class reads the same definition,
            // whatever directory is passed.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "dsd1794a.dorlenex");

            // The master needs the map from the start, because __Init asks it for the value groups
            // of m_i2c_addr.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // Every transmit message and receive message built in __Init is addressed with this
            // value.
            m_i2c_addr = i2c_addr;
            // The default means that each setter reaches the device at once, until AutoFlush is
            // set to false.
            m_tx_auto_flush = true;
        
            // __Init must run after m_dorlenex_master and m_i2c_addr are set, because it queries the
            // value groups for that address.
            __Init();
        }

        // --- attenuation_left_atl --- //
        
        public TypeAttenuationLevel AttenuationLeftATL
        {
            // Each read sends the group 0 receive message and then extracts the field. The field
            // comes back as uint, and the cast to byte keeps only its low 8 bits before the enum
            // cast.
            get
            {
                return (TypeAttenuationLevel)(byte)__GetValueUInt(0, "value__attenuation_left_atl");
            }
            set
            {
                // The enum value is widened back to uint for the message API. The transfer then
                // happens now or at Flush, depending on AutoFlush.
                __SetValueUInt(0, "value__attenuation_left_atl", (byte)value);
            }
        }
        
        // --- attenuation_right_atr --- //
        
        public TypeAttenuationLevel AttenuationRightATR
        {
            get
            {
                // This is the same pattern as the left channel, but it uses group index 1, which
                // __Init bound to "value__attenuation_right_atr".
                return (TypeAttenuationLevel)(byte)__GetValueUInt(1, "value__attenuation_right_atr");
            }
            set
            {
                __SetValueUInt(1, "value__attenuation_right_atr", (byte)value);
            }
        }
        
        // --- audio_control_xxxx --- //

        public TypeAudioControlAttenuationLoad AudioControlATLD
        {
            get
            {
                // Group 2 holds several fields. __Init found it by this id, and the other
                // audio_control properties reach other fields of the same group by their own ids.
                return (TypeAudioControlAttenuationLoad)(byte)__GetValueUInt(2, "value__audio_control_atld");
            }
            set
            {
                __SetValueUInt(2, "value__audio_control_atld", (byte)value);
            }
        }

        /// <summary>
        /// Setting this field sends all of group 2. ATLD, DMF, DME and MUTE are sent with whatever
        /// the transmit message holds: either their defaults from __Init or the values last set.
        /// The values a getter read are not used, because getters fill the separate receive
        /// message.
        /// </summary>
        public TypeAudioControlDataFormat AudioControlFMT
        {
            get
            {
                return (TypeAudioControlDataFormat)(byte)__GetValueUInt(2, "value__audio_control_fmt");
            }
            set
            {
                __SetValueUInt(2, "value__audio_control_fmt", (byte)value);
            }
        }

        public TypeAudioControlSampling AudioControlDMF
        {
            get
            {
                return (TypeAudioControlSampling)(byte)__GetValueUInt(2, "value__audio_control_dmf");
            }
            set
            {
                __SetValueUInt(2, "value__audio_control_dmf", (byte)value);
            }
        }

        public TypeAudioControlDeEmphasis AudioControlDME
        {
            get
            {
                return (TypeAudioControlDeEmphasis)(byte)__GetValueUInt(2, "value__audio_control_dme");
            }
            set
            {
                __SetValueUInt(2, "value__audio_control_dme", (byte)value);
            }
        }

        /// <summary>
        /// This field is separate from TypeAttenuationLevel.Mute. Each one is written by its own
        /// property and its own group.
        /// </summary>
        public TypeAudioControlMute AudioControlMUTE
        {
            get
            {
                return (TypeAudioControlMute)(byte)__GetValueUInt(2, "value__audio_control_mute");
            }
            set
            {
                __SetValueUInt(2, "value__audio_control_mute", (byte)value);
            }
        }
        
        // --- operation_control_xxxx --- //

        public TypeOperationControlReversal OperationControlREV
        {
            get
            {
                // Group 3 was found in __Init through the REV id. ATS, OPE, ZOE, DFMS, FLT and
                // INZD share the same transmit message and the same pending flag.
                return (TypeOperationControlReversal)(byte)__GetValueUInt(3, "value__operation_control_rev");
            }
            set
            {
                __SetValueUInt(3, "value__operation_control_rev", (byte)value);
            }
        }

        public TypeOperationControlRate OperationControlATS
        {
            get
            {
                return (TypeOperationControlRate)(byte)__GetValueUInt(3, "value__operation_control_ats");
            }
            set
            {
                __SetValueUInt(3, "value__operation_control_ats", (byte)value);
            }
        }

        /// <summary>
        /// Writing DACOperationDisabled (1) here sends the whole of group 3 with it.
        /// </summary>
        public TypeOperationControlDac OperationControlOPE
        {
            get
            {
                return (TypeOperationControlDac)(byte)__GetValueUInt(3, "value__operation_control_ope");
            }
            set
            {
                __SetValueUInt(3, "value__operation_control_ope", (byte)value);
            }
        }

        public TypeOperationControlZeroFlag OperationControlZOE
        {
            get
            {
                return (TypeOperationControlZeroFlag)(byte)__GetValueUInt(3, "value__operation_control_zoe");
            }
            set
            {
                __SetValueUInt(3, "value__operation_control_zoe", (byte)value);
            }
        }

        public TypeOperationControlBypass OperationControlDFMS
        {
            get
            {
                return (TypeOperationControlBypass)(byte)__GetValueUInt(3, "value__operation_control_dfms");
            }
            set
            {
                __SetValueUInt(3, "value__operation_control_dfms", (byte)value);
            }
        }

        public TypeOperationControlFilter OperationControlFLT
        {
            get
            {
                return (TypeOperationControlFilter)(byte)__GetValueUInt(3, "value__operation_control_flt");
            }
            set
            {
                __SetValueUInt(3, "value__operation_control_flt", (byte)value);
            }
        }

        public TypeOperationControlZeroDetect OperationControlINZD
        {
            get
            {
                return (TypeOperationControlZeroDetect)(byte)__GetValueUInt(3, "value__operation_control_inzd");
            }
            set
            {
                __SetValueUInt(3, "value__operation_control_inzd", (byte)value);
            }
        }
        
        // --- signal_control_xxxx --- //

        public TypeSignalControlReset SignalControlSRST
        {
            get
            {
                // Group 4 was found through the SRST id. DSD, DFTH, MONO, CHSL and OS are sent
                // together with it whenever any one of them is set.
                return (TypeSignalControlReset)(byte)__GetValueUInt(4, "value__signal_control_srst");
            }
            set
            {
                __SetValueUInt(4, "value__signal_control_srst", (byte)value);
            }
        }
        
        public TypeSignalControlMode SignalControlDSD
        {
            get
            {
                return (TypeSignalControlMode)(byte)__GetValueUInt(4, "value__signal_control_dsd");
            }
            set
            {
                __SetValueUInt(4, "value__signal_control_dsd", (byte)value);
            }
        }

        public TypeSignalControlFilter SignalControlDFTH
        {
            get
            {
                return (TypeSignalControlFilter)(byte)__GetValueUInt(4, "value__signal_control_dfth");
            }
            set
            {
                __SetValueUInt(4, "value__signal_control_dfth", (byte)value);
            }
        }

        public TypeSignalControlMono SignalControlMONO
        {
            get
            {
                return (TypeSignalControlMono)(byte)__GetValueUInt(4, "value__signal_control_mono");
            }
            set
            {
                __SetValueUInt(4, "value__signal_control_mono", (byte)value);
            }
        }

        public TypeSignalControlChannel SignalControlCHSL
        {
            get
            {
                return (TypeSignalControlChannel)(byte)__GetValueUInt(4, "value__signal_control_chsl");
            }
            set
            {
                __SetValueUInt(4, "value__signal_control_chsl", (byte)value);
            }
        }

        /// <summary>
        /// Only codes 0 to 2 have names. A code cast from outside the enum would still be written
        /// as its byte.
        /// </summary>
        public TypeSignalControlSpeed SignalControlOS
        {
            get
            {
                return (TypeSignalControlSpeed)(byte)__GetValueUInt(4, "value__signal_control_os");
            }
            set
            {
                __SetValueUInt(4, "value__signal_control_os", (byte)value);
            }
        }
        
        // --- zero_output_xxxx --- //

        public TypeZeroOutputDsd ZeroOutputDZ
        {
            get
            {
                // Group 5 holds DZ and PCMZ. Setting either one sends both.
                return (TypeZeroOutputDsd)(byte)__GetValueUInt(5, "value__zero_output_dz");
            }
            set
            {
                __SetValueUInt(5, "value__zero_output_dz", (byte)value);
            }
        }

        public TypeZeroOutputPcm ZeroOutputPCMZ
        {
            get
            {
                return (TypeZeroOutputPcm)(byte)__GetValueUInt(5, "value__zero_output_pcmz");
            }
            set
            {
                __SetValueUInt(5, "value__zero_output_pcmz", (byte)value);
            }
        }

        /// <summary>
        /// There is no setter, so the group 6 transmit message keeps its default data and its
        /// pending flag is never raised.
        /// </summary>
        public TypeZeroDetectionFlagRight ZeroDetectionZFGR
        {
            get
            {
                return (TypeZeroDetectionFlagRight)(byte)__GetValueUInt(6, "value__zero_detection_zfgr");
            }
        }

        public TypeZeroDetectionFlagLeft ZeroDetectionZFGL
        {
            get
            {
                return (TypeZeroDetectionFlagLeft)(byte)__GetValueUInt(6, "value__zero_detection_zfgl");
            }
        }
        
        // --- flushing --- //
        
        public bool AutoFlush
        {
            get
            {
                // This value is read on every setter call by __TransferDataTx.
                return m_tx_auto_flush;
            }
            set
            {
                // The flag is stored before any flush, so that setters called during the flush see
                // the new mode.
                m_tx_auto_flush = value;

                // Switching back on sends every group written while the flag was off. Switching
                // off sends nothing until Flush is called or the flag is turned on again.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
        
        /// <summary>
        /// Finds one value group by a field id, stores a transmit message for it at slot idx, and
        /// sets the receive slot to either a new receive message or the same transmit object. This
        /// gives each group index the message pair used by the getters and setters.
        /// </summary>
        private void __InitMsgs(
            DorlenexMaster.ValueGroups value_groups,
            int idx,
            string id,
            bool process_call
        ) {
            // The ids are looked up by name in the DORLENEX data, so a renamed or missing id in the
            // file fails here with an exception.
            int index_vg = value_groups.FindIndexById(id);
            if (index_vg == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // A new transmit message is built for each call, so calling __Init again would replace
            // all the messages and their data.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index_vg]);
            // Every call in __Init passes false, so each group gets its own receive message. Reads
            // then never change the data that setters send.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index_vg]);
            }
            else
            {
                // With process_call set, one object would serve both directions, so a read would
                // overwrite the data waiting to be sent for that group.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        
        /// <summary>
        /// Builds the seven message pairs and the seven pending flags, and fills each transmit
        /// message with default data. __Init itself makes no TransferData call.
        /// </summary>
        private void __Init()
        {
            // The groups come from the definition file registered for this address in the
            // constructor.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // All three arrays use 7 slots, one for each group index from 0 to 6 used by the
            // properties. Flush loops over m_tx_flush_needed.Length, so the sizes must agree.
            m_msgs_tx = new DorlenexMasterMessageTx[7];
            m_msgs_rx = new DorlenexMasterMessage[7];
            m_tx_flush_needed = new bool[7];

            // Each group is located through one of its field ids. The slot order here fixes the
            // meaning of the index numbers that every property passes.
            __InitMsgs(value_groups, 0, "value__attenuation_left_atl",     false);
            __InitMsgs(value_groups, 1, "value__attenuation_right_atr",    false);
            __InitMsgs(value_groups, 2, "value__audio_control_atld",       false);
            __InitMsgs(value_groups, 3, "value__operation_control_rev",    false);
            __InitMsgs(value_groups, 4, "value__signal_control_srst",      false);
            __InitMsgs(value_groups, 5, "value__zero_output_dz",           false);
            // Group 6 still gets a transmit message, so the foreach below can call SetDefaultData
            // on every slot without a null check.
            __InitMsgs(value_groups, 6, "value__zero_detection_zfgr",      false);

            // Defaults are loaded only into the transmit messages. Until a setter sends a group,
            // the device has not received these values from this class.
            foreach (DorlenexMasterMessageTx message in m_msgs_tx)
            {
                message.SetDefaultData();
            }
        }

        /// <summary>
        /// Sends group idx at once when AutoFlush is on. Otherwise it only marks the group, so that
        /// several fields set in a row go out together in one transfer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // A flag that is already set stays set, so setting FMT and then DME with AutoFlush
                // off queues a single transfer of group 2, not two.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Reads one field. The read goes to the device, not to the transmit message, so a write
        /// that is still pending is not visible through the getter.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            // The transfer comes before the extraction. Without it, get_DataAsUInt would return
            // whatever the receive message held from the previous read.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id picks one field inside the group, so several properties share this one
            // transfer target.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes one field of group idx and hands the group to __TransferDataTx. The other fields
        /// of the group keep their values in the transmit message.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Only this field changes in the message. Defaults loaded by __Init fill the rest of
            // the group until they are set.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        
        /// <summary>
        /// Sends each group marked by __TransferDataTx, one transfer per group, in index order 0 to
        /// 6. With AutoFlush on, no flags are raised, so calling this does nothing.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                // Groups that were never written, including group 6, are skipped.
                if (m_tx_flush_needed[i] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after TransferData returns. If that call throws,
                    // the group stays marked and a later Flush sends it again.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        
        // --- variables --- //

        private DorlenexMap              m_dorlenex_map;
        /// <summary>
        /// Shared by all transfers. Both the getters and the setters go through this one object.
        /// </summary>
        private DorlenexMaster           m_dorlenex_master;
        private I2cAddress          m_i2c_addr;

        /// <summary>
        /// Indexed by group number from 0 to 6. Setters change only these messages, and Flush sends
        /// only these.
        /// </summary>
        DorlenexMasterMessageTx[]        m_msgs_tx;
        /// <summary>
        /// Typed as the common message type, so a slot can hold either a separate receive message
        /// or the transmit object when process_call is set.
        /// </summary>
        DorlenexMasterMessage[]          m_msgs_rx;

        /// <summary>
        /// Chooses between sending at once and queueing in m_tx_flush_needed. It changes only
        /// through AutoFlush and the constructor.
        /// </summary>
        bool                        m_tx_auto_flush;
        /// <summary>
        /// One flag per group index, parallel to m_msgs_tx. Only __TransferDataTx sets a flag, and
        /// only Flush clears one.
        /// </summary>
        bool[]                      m_tx_flush_needed;
        
    }
}

/*
 * Exposes the registers of one I2C device as typed properties, each bound to a named field inside
 * one of eight value groups that a DorlenexMaster loads for the device's address from the file
 * pcm1792a.dorlenex. The constructor builds the map and the master, and __Init then looks up the
 * eight groups and creates a transmit and a receive message for each group index, filling every
 * transmit message with its default data. Each getter runs a receive transfer on its index and
 * extracts its field. Each setter writes its field into the transmit message and either transfers
 * it at once or, with AutoFlush off, marks that index for a later Flush. Properties that share an
 * index use the same pair of message objects.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// One instance drives one device address, because the map binds the file only to the address
    /// given to the constructor.
    /// </summary>
    public class Pcm1792a
    {
        /// <summary>
        /// Named codes rise in 0.5 dB steps from 0x0F (Value_1200DB, 120.0 dB) to 0xFF (Value_0DB);
        /// for example 0xFD is two steps below 0xFF, so 1.0 dB, named Value_10DB. Codes 0x01 to
        /// 0x0E have no name, so a getter that reads one returns an unnamed enum value rather than
        /// failing.
        /// </summary>
        public enum TypeAttenuationLevel : byte
        {
            /// <summary>
            /// Zero is the only named code below 0x0F.
            /// </summary>
            Mute = 0x00,
            Value_1200DB = 0x0F,
            Value_1195DB = 0x10,
            Value_1190DB = 0x11,
            Value_1185DB = 0x12,
            Value_1180DB = 0x13,
            Value_1175DB = 0x14,
            Value_1170DB = 0x15,
            Value_1165DB = 0x16,
            Value_1160DB = 0x17,
            Value_1155DB = 0x18,
            Value_1150DB = 0x19,
            Value_1145DB = 0x1A,
            Value_1140DB = 0x1B,
            Value_1135DB = 0x1C,
            Value_1130DB = 0x1D,
            Value_1125DB = 0x1E,
            Value_1120DB = 0x1F,
            Value_1115DB = 0x20,
            Value_1110DB = 0x21,
            Value_1105DB = 0x22,
            Value_1100DB = 0x23,
            Value_1095DB = 0x24,
            Value_1090DB = 0x25,
            Value_1085DB = 0x26,
            Value_1080DB = 0x27,
            Value_1075DB = 0x28,
            Value_1070DB = 0x29,
            Value_1065DB = 0x2A,
            Value_1060DB = 0x2B,
            Value_1055DB = 0x2C,
            Value_1050DB = 0x2D,
            Value_1045DB = 0x2E,
            Value_1040DB = 0x2F,
            Value_1035DB = 0x30,
            Value_1030DB = 0x31,
            Value_1025DB = 0x32,
            Value_1020DB = 0x33,
            Value_1015DB = 0x34,
            Value_1010DB = 0x35,
            Value_1005DB = 0x36,
            Value_1000DB = 0x37,
            Value_995DB = 0x38,
            Value_990DB = 0x39,
            Value_985DB = 0x3A,
            Value_980DB = 0x3B,
            Value_975DB = 0x3C,
            Value_970DB = 0x3D,
            Value_965DB = 0x3E,
            Value_960DB = 0x3F,
            Value_955DB = 0x40,
            Value_950DB = 0x41,
            Value_945DB = 0x42,
            Value_940DB = 0x43,
            Value_935DB = 0x44,
            Value_930DB = 0x45,
            Value_925DB = 0x46,
            Value_920DB = 0x47,
            Value_915DB = 0x48,
            Value_910DB = 0x49,
            Value_905DB = 0x4A,
            Value_900DB = 0x4B,
            Value_895DB = 0x4C,
            Value_890DB = 0x4D,
            Value_885DB = 0x4E,
            Value_880DB = 0x4F,
            Value_875DB = 0x50,
            Value_870DB = 0x51,
            Value_865DB = 0x52,
            Value_860DB = 0x53,
            Value_855DB = 0x54,
            Value_850DB = 0x55,
            Value_845DB = 0x56,
            Value_840DB = 0x57,
            Value_835DB = 0x58,
            Value_830DB = 0x59,
            Value_825DB = 0x5A,
            Value_820DB = 0x5B,
            Value_815DB = 0x5C,
            Value_810DB = 0x5D,
            Value_805DB = 0x5E,
            Value_800DB = 0x5F,
            Value_795DB = 0x60,
            Value_790DB = 0x61,
            Value_785DB = 0x62,
            Value_780DB = 0x63,
            Value_775DB = 0x64,
            Value_770DB = 0x65,
            Value_765DB = 0x66,
            Value_760DB = 0x67,
            Value_755DB = 0x68,
            Value_750DB = 0x69,
            Value_745DB = 0x6A,
            Value_740DB = 0x6B,
            Value_735DB = 0x6C,
            Value_730DB = 0x6D,
            Value_725DB = 0x6E,
            Value_720DB = 0x6F,
            Value_715DB = 0x70,
            Value_710DB = 0x71,
            Value_705DB = 0x72,
            Value_700DB = 0x73,
            Value_695DB = 0x74,
            Value_690DB = 0x75,
            Value_685DB = 0x76,
            Value_680DB = 0x77,
            Value_675DB = 0x78,
            Value_670DB = 0x79,
            Value_665DB = 0x7A,
            Value_660DB = 0x7B,
            Value_655DB = 0x7C,
            Value_650DB = 0x7D,
            Value_645DB = 0x7E,
            Value_640DB = 0x7F,
            Value_635DB = 0x80,
            Value_630DB = 0x81,
            Value_625DB = 0x82,
            Value_620DB = 0x83,
            Value_615DB = 0x84,
            Value_610DB = 0x85,
            Value_605DB = 0x86,
            Value_600DB = 0x87,
            Value_595DB = 0x88,
            Value_590DB = 0x89,
            Value_585DB = 0x8A,
            Value_580DB = 0x8B,
            Value_575DB = 0x8C,
            Value_570DB = 0x8D,
            Value_565DB = 0x8E,
            Value_560DB = 0x8F,
            Value_555DB = 0x90,
            Value_550DB = 0x91,
            Value_545DB = 0x92,
            Value_540DB = 0x93,
            Value_535DB = 0x94,
            Value_530DB = 0x95,
            Value_525DB = 0x96,
            Value_520DB = 0x97,
            Value_515DB = 0x98,
            Value_510DB = 0x99,
            Value_505DB = 0x9A,
            Value_500DB = 0x9B,
            Value_495DB = 0x9C,
            Value_490DB = 0x9D,
            Value_485DB = 0x9E,
            Value_480DB = 0x9F,
            Value_475DB = 0xA0,
            Value_470DB = 0xA1,
            Value_465DB = 0xA2,
            Value_460DB = 0xA3,
            Value_455DB = 0xA4,
            Value_450DB = 0xA5,
            Value_445DB = 0xA6,
            Value_440DB = 0xA7,
            Value_435DB = 0xA8,
            Value_430DB = 0xA9,
            Value_425DB = 0xAA,
            Value_420DB = 0xAB,
            Value_415DB = 0xAC,
            Value_410DB = 0xAD,
            Value_405DB = 0xAE,
            Value_400DB = 0xAF,
            Value_395DB = 0xB0,
            Value_390DB = 0xB1,
            Value_385DB = 0xB2,
            Value_380DB = 0xB3,
            Value_375DB = 0xB4,
            Value_370DB = 0xB5,
            Value_365DB = 0xB6,
            Value_360DB = 0xB7,
            Value_355DB = 0xB8,
            Value_350DB = 0xB9,
            Value_345DB = 0xBA,
            Value_340DB = 0xBB,
            Value_335DB = 0xBC,
            Value_330DB = 0xBD,
            Value_325DB = 0xBE,
            Value_320DB = 0xBF,
            Value_315DB = 0xC0,
            Value_310DB = 0xC1,
            Value_305DB = 0xC2,
            Value_300DB = 0xC3,
            Value_295DB = 0xC4,
            Value_290DB = 0xC5,
            Value_285DB = 0xC6,
            Value_280DB = 0xC7,
            Value_275DB = 0xC8,
            Value_270DB = 0xC9,
            Value_265DB = 0xCA,
            Value_260DB = 0xCB,
            Value_255DB = 0xCC,
            Value_250DB = 0xCD,
            Value_245DB = 0xCE,
            Value_240DB = 0xCF,
            Value_235DB = 0xD0,
            Value_230DB = 0xD1,
            Value_225DB = 0xD2,
            Value_220DB = 0xD3,
            Value_215DB = 0xD4,
            Value_210DB = 0xD5,
            Value_205DB = 0xD6,
            Value_200DB = 0xD7,
            Value_195DB = 0xD8,
            Value_190DB = 0xD9,
            Value_185DB = 0xDA,
            Value_180DB = 0xDB,
            Value_175DB = 0xDC,
            Value_170DB = 0xDD,
            Value_165DB = 0xDE,
            Value_160DB = 0xDF,
            Value_155DB = 0xE0,
            Value_150DB = 0xE1,
            Value_145DB = 0xE2,
            Value_140DB = 0xE3,
            Value_135DB = 0xE4,
            Value_130DB = 0xE5,
            Value_125DB = 0xE6,
            Value_120DB = 0xE7,
            Value_115DB = 0xE8,
            Value_110DB = 0xE9,
            Value_105DB = 0xEA,
            Value_100DB = 0xEB,
            Value_95DB = 0xEC,
            Value_90DB = 0xED,
            Value_85DB = 0xEE,
            Value_80DB = 0xEF,
            Value_75DB = 0xF0,
            Value_70DB = 0xF1,
            Value_65DB = 0xF2,
            Value_60DB = 0xF3,
            Value_55DB = 0xF4,
            Value_50DB = 0xF5,
            Value_45DB = 0xF6,
            Value_40DB = 0xF7,
            Value_35DB = 0xF8,
            Value_30DB = 0xF9,
            Value_25DB = 0xFA,
            Value_20DB = 0xFB,
            Value_15DB = 0xFC,
            Value_10DB = 0xFD,
            Value_05DB = 0xFE,
            Value_0DB = 0xFF
        }

        /// <summary>
        /// This and the next four enums type the five fields that all sit in the index 2 group.
        /// </summary>
        public enum TypeAudioControlAttenuationLoad : byte
        {
            AttenuationControlDisabled = 0x00,
            AttenuationControlEnabled = 0x01
        }

        /// <summary>
        /// Only codes 0 to 5 are named; the names mix right-justified, left-justified and I2S
        /// layouts rather than ordering by bit width.
        /// </summary>
        public enum TypeAudioControlDataFormat : byte
        {
            Value_16BitRightJustifiedStandardFormat = 0x00,
            Value_20BitRightJustifiedStandardFormat = 0x01,
            Value_24BitRightJustifiedStandardFormat = 0x02,
            Value_24BitLeftJustifiedMSBFirstFormat = 0x03,
            Value_16BitI2SFormat = 0x04,
            Value_24BitI2SFormat = 0x05
        }

        public enum TypeAudioControlDeEmphasis : byte
        {
            DeEmphasisDisabled = 0x00,
            DeEmphasisEnabled = 0x01
        }

        public enum TypeAudioControlMute : byte
        {
            MuteDisabled = 0x00,
            MuteEnabled = 0x01
        }

        /// <summary>
        /// Code 0 disables the setting; the three frequency codes do not follow ascending
        /// frequency.
        /// </summary>
        public enum TypeAudioControlSampling : byte
        {
            SamplingFequencyDisabled = 0x00,
            SamplingFequency48KHz = 0x01,
            SamplingFequency441KHz = 0x02,
            SamplingFequency32KHz = 0x03
        }

        public enum TypeOperationControlBypass : byte
        {
            Monaural = 0x00,
            StereoInput = 0x01
        }

        /// <summary>
        /// Polarity is reversed compared with most enums here: 0 enables and 1 disables.
        /// </summary>
        public enum TypeOperationControlDac : byte
        {
            DACOperationEnabled = 0x00,
            DACOperationDisabled = 0x01
        }

        public enum TypeOperationControlFilter : byte
        {
            DigitalFilterSharpRollOff = 0x00,
            DigitalFilterSlowRollOff = 0x01
        }

        /// <summary>
        /// By the names, code n selects the LRCK divisor 2 to the power n, so 0 gives 1, 1 gives 2,
        /// 2 gives 4 and 3 gives 8.
        /// </summary>
        public enum TypeOperationControlRate : byte
        {
            AttenuationRateLRCK1 = 0x00,
            AttenuationRateLRCK2 = 0x01,
            AttenuationRateLRCK4 = 0x02,
            AttenuationRateLRCK8 = 0x03
        }

        public enum TypeOperationControlReversal : byte
        {
            OutputPhaseNormal = 0x00,
            OutputPhaseInverted = 0x01
        }

        public enum TypeOperationControlZeroDetect : byte
        {
            InfiniteZeroDetectMuteDisabled = 0x00,
            InfiniteZeroDetectMuteEnabled = 0x01
        }

        public enum TypeSignalControlChannel : byte
        {
            LChannelSelected = 0x00,
            RChannelSelected = 0x01
        }

        public enum TypeSignalControlFilter : byte
        {
            DigitalFilterEnabled = 0x00,
            DigitalFilterBypassedForExternalFilter = 0x01
        }

        public enum TypeSignalControlMode : byte
        {
            DSDInterfaceModeDisabled = 0x00,
            DSDInterfaceModeEnabled = 0x01
        }

        public enum TypeSignalControlMono : byte
        {
            StereoMode = 0x00,
            MonauralMode = 0x01
        }

        /// <summary>
        /// Value 1 is the reset pulse; 0 is normal operation.
        /// </summary>
        public enum TypeSignalControlReset : byte
        {
            SystemResetNormalOperation = 0x00,
            SystemResetOperationOneResetPulse = 0x01
        }

        /// <summary>
        /// Codes are not in order of speed: 0 is 64x, 1 is 32x and 2 is 128x.
        /// </summary>
        public enum TypeSignalControlSpeed : byte
        {
            OperationSpeed64XFs = 0x00,
            OperationSpeed32XFs = 0x01,
            OperationSpeed128XFs = 0x02
        }

        /// <summary>
        /// This and the next enum are only produced by read-only getters at index 6.
        /// </summary>
        public enum TypeZeroDetectionFlagLeft : byte
        {
            LChannelZeroNotDetected = 0x00,
            LChannelZeroDetected = 0x01
        }

        public enum TypeZeroDetectionFlagRight : byte
        {
            RChannelZeroNotDetected = 0x00,
            RChannelZeroDetected = 0x01
        }

        /// <summary>
        /// Three codes: disabled, even-pattern detect and 96H-pattern detect.
        /// </summary>
        public enum TypeZeroOutputDsd : byte
        {
            ZeroOutputDisabled = 0x00,
            ZeroOutputEvenPatternDetect = 0x01,
            ZeroOutput96HPatternDetect = 0x02
        }

        public enum TypeZeroOutputPcm : byte
        {
            PCMZeroOutputDisabled = 0x00,
            PCMZeroOutputEnabled = 0x01
        }

        /// <summary>
        /// The map receives the directory and the file binding for this address before it is handed
        /// to the master, and __Init runs last because it needs the master, the address and the
        /// flush settings.
        /// </summary>
        public Pcm1792a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1792a.dorlenex");
            this.m_dorlenex_master = new DorlenexMaster(board, this.m_dorlenex_map);
            // The address is stored before __Init, since __InitMsgs passes it to every message it
            // creates.
            this.m_i2c_addr = i2c_addr;
            // With auto flush on from the start, every setter transfers immediately until a caller
            // turns it off.
            this.m_tx_auto_flush = true;
            this.__Init();
        }

        /// <summary>
        /// A read always makes a bus transfer; nothing is cached, so reading twice costs two
        /// transfers.
        /// </summary>
        public TypeAttenuationLevel AttenuationLeftATL
        {
            get { return (TypeAttenuationLevel)this.__GetValueUInt(0, "value__attenuation_left_atl"); }
            // The enum byte is widened to UInt32 and written into the index 0 transmit message.
            set { this.__SetValueUInt(0, "value__attenuation_left_atl", (uint)value); }
        }

        public TypeAttenuationLevel AttenuationRightATR
        {
            get { return (TypeAttenuationLevel)this.__GetValueUInt(1, "value__attenuation_right_atr"); }
            set { this.__SetValueUInt(1, "value__attenuation_right_atr", (uint)value); }
        }

        /// <summary>
        /// All five AudioControl properties use index 2, the group found under the id
        /// value__audio_control_atld; the other four ids name fields inside that same group's
        /// messages.
        /// </summary>
        public TypeAudioControlAttenuationLoad AudioControlATLD
        {
            get { return (TypeAudioControlAttenuationLoad)this.__GetValueUInt(2, "value__audio_control_atld"); }
            set { this.__SetValueUInt(2, "value__audio_control_atld", (uint)value); }
        }

        public TypeAudioControlDataFormat AudioControlFMT
        {
            get { return (TypeAudioControlDataFormat)this.__GetValueUInt(2, "value__audio_control_fmt"); }
            set { this.__SetValueUInt(2, "value__audio_control_fmt", (uint)value); }
        }

        public TypeAudioControlSampling AudioControlDMF
        {
            get { return (TypeAudioControlSampling)this.__GetValueUInt(2, "value__audio_control_dmf"); }
            set { this.__SetValueUInt(2, "value__audio_control_dmf", (uint)value); }
        }

        public TypeAudioControlDeEmphasis AudioControlDME
        {
            get { return (TypeAudioControlDeEmphasis)this.__GetValueUInt(2, "value__audio_control_dme"); }
            set { this.__SetValueUInt(2, "value__audio_control_dme", (uint)value); }
        }

        public TypeAudioControlMute AudioControlMUTE
        {
            get { return (TypeAudioControlMute)this.__GetValueUInt(2, "value__audio_control_mute"); }
            set { this.__SetValueUInt(2, "value__audio_control_mute", (uint)value); }
        }

        /// <summary>
        /// The six OperationControl properties share index 3, the group found under
        /// value__operation_control_rev.
        /// </summary>
        public TypeOperationControlReversal OperationControlREV
        {
            get { return (TypeOperationControlReversal)this.__GetValueUInt(3, "value__operation_control_rev"); }
            set { this.__SetValueUInt(3, "value__operation_control_rev", (uint)value); }
        }

        public TypeOperationControlRate OperationControlATS
        {
            get { return (TypeOperationControlRate)this.__GetValueUInt(3, "value__operation_control_ats"); }
            set { this.__SetValueUInt(3, "value__operation_control_ats", (uint)value); }
        }

        public TypeOperationControlDac OperationControlOPE
        {
            get { return (TypeOperationControlDac)this.__GetValueUInt(3, "value__operation_control_ope"); }
            set { this.__SetValueUInt(3, "value__operation_control_ope", (uint)value); }
        }

        public TypeOperationControlBypass OperationControlDFMS
        {
            get { return (TypeOperationControlBypass)this.__GetValueUInt(3, "value__operation_control_dfms"); }
            set { this.__SetValueUInt(3, "value__operation_control_dfms", (uint)value); }
        }

        public TypeOperationControlFilter OperationControlFLT
        {
            get { return (TypeOperationControlFilter)this.__GetValueUInt(3, "value__operation_control_flt"); }
            set { this.__SetValueUInt(3, "value__operation_control_flt", (uint)value); }
        }

        public TypeOperationControlZeroDetect OperationControlINZD
        {
            get { return (TypeOperationControlZeroDetect)this.__GetValueUInt(3, "value__operation_control_inzd"); }
            set { this.__SetValueUInt(3, "value__operation_control_inzd", (uint)value); }
        }

        /// <summary>
        /// The six SignalControl properties share index 4, the group found under
        /// value__signal_control_srst.
        /// </summary>
        public TypeSignalControlReset SignalControlSRST
        {
            get { return (TypeSignalControlReset)this.__GetValueUInt(4, "value__signal_control_srst"); }
            set { this.__SetValueUInt(4, "value__signal_control_srst", (uint)value); }
        }

        public TypeSignalControlMode SignalControlDSD
        {
            get { return (TypeSignalControlMode)this.__GetValueUInt(4, "value__signal_control_dsd"); }
            set { this.__SetValueUInt(4, "value__signal_control_dsd", (uint)value); }
        }

        public TypeSignalControlFilter SignalControlDFTH
        {
            get { return (TypeSignalControlFilter)this.__GetValueUInt(4, "value__signal_control_dfth"); }
            set { this.__SetValueUInt(4, "value__signal_control_dfth", (uint)value); }
        }

        public TypeSignalControlMono SignalControlMONO
        {
            get { return (TypeSignalControlMono)this.__GetValueUInt(4, "value__signal_control_mono"); }
            set { this.__SetValueUInt(4, "value__signal_control_mono", (uint)value); }
        }

        public TypeSignalControlChannel SignalControlCHSL
        {
            get { return (TypeSignalControlChannel)this.__GetValueUInt(4, "value__signal_control_chsl"); }
            set { this.__SetValueUInt(4, "value__signal_control_chsl", (uint)value); }
        }

        public TypeSignalControlSpeed SignalControlOS
        {
            get { return (TypeSignalControlSpeed)this.__GetValueUInt(4, "value__signal_control_os"); }
            set { this.__SetValueUInt(4, "value__signal_control_os", (uint)value); }
        }

        /// <summary>
        /// Both ZeroOutput properties share index 5.
        /// </summary>
        public TypeZeroOutputDsd ZeroOutputDZ
        {
            get { return (TypeZeroOutputDsd)this.__GetValueUInt(5, "value__zero_output_dz"); }
            set { this.__SetValueUInt(5, "value__zero_output_dz", (uint)value); }
        }

        public TypeZeroOutputPcm ZeroOutputPCMZ
        {
            get { return (TypeZeroOutputPcm)this.__GetValueUInt(5, "value__zero_output_pcmz"); }
            set { this.__SetValueUInt(5, "value__zero_output_pcmz", (uint)value); }
        }

        /// <summary>
        /// Read-only: index 6 has no setter, so its transmit message is created and defaulted but
        /// is never marked or sent by this class.
        /// </summary>
        public TypeZeroDetectionFlagRight ZeroDetectionZFGR
        {
            get { return (TypeZeroDetectionFlagRight)this.__GetValueUInt(6, "value__zero_detection_zfgr"); }
        }

        public TypeZeroDetectionFlagLeft ZeroDetectionZFGL
        {
            get { return (TypeZeroDetectionFlagLeft)this.__GetValueUInt(6, "value__zero_detection_zfgl"); }
        }

        /// <summary>
        /// The UInt32 field is narrowed to Byte, which in the default unchecked context keeps only
        /// the low eight bits.
        /// </summary>
        public Byte DeviceIDID
        {
            get { return (Byte)this.__GetValueUInt(7, "value__device_id_id"); }
        }

        /// <summary>
        /// Binds one array slot to the value group whose id matches, so every later get or set at
        /// that index goes through these message objects.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, Boolean process_call)
        {
            // A negative index means the loaded file has no group with this id; throwing aborts
            // construction, so every id used in __Init must exist in the file.
            Int32 value_groups_item = value_groups.FindIndexById(id);
            if (value_groups_item < 0)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }

            this.m_msgs_tx[idx] = new DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[value_groups_item]);
            // With process_call false, reads use their own receive message built on the same value
            // group as the transmit message.
            if (process_call == false)
            {
                this.m_msgs_rx[idx] = new DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[value_groups_item]);
            }
            else
            {
                // With process_call true, the slot holds the transmit object itself, so a getter
                // would transfer that message; every call in __Init passes false.
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
            } 
        }

        /// <summary>
        /// Fills all eight slots before the default loop runs, because the loop calls a method on
        /// each transmit element and an unfilled slot would be null.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);

            // Eight slots match indices 0 to 7 used by the properties; the flag array starts all
            // false, so nothing is pending after construction.
            this.m_msgs_tx = new DorlenexMasterMessageTx[8];
            this.m_msgs_rx = new DorlenexMasterMessage[8];
            this.m_tx_flush_needed = new Boolean[8];

            this.__InitMsgs(value_groups, 0, "value__attenuation_left_atl", false);
            this.__InitMsgs(value_groups, 1, "value__attenuation_right_atr", false);
            this.__InitMsgs(value_groups, 2, "value__audio_control_atld", false);
            this.__InitMsgs(value_groups, 3, "value__operation_control_rev", false);
            this.__InitMsgs(value_groups, 4, "value__signal_control_srst", false);
            this.__InitMsgs(value_groups, 5, "value__zero_output_dz", false);
            this.__InitMsgs(value_groups, 6, "value__zero_detection_zfgr", false);
            this.__InitMsgs(value_groups, 7, "value__device_id_id", false);

            // Defaults are written only into the transmit messages; this loop makes no transfer,
            // so the device is not written until a setter runs or Flush finds a marked index.
            foreach (DorlenexMasterMessageTx msg_tx in this.m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Central switch between immediate and deferred writes; repeated sets on one index while
        /// deferred just keep the flag true, so one later transfer carries the latest field values
        /// held in that message.
        /// </summary>
        private void __TransferDataTx(Int32 idx)
        {
            if (this.m_tx_auto_flush == true)
            {
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            }
            else
            {
                // Marking instead of sending lets several fields in one group change before a
                // single transfer.
                this.m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Reads ignore AutoFlush: pending transmit data for the same index is not sent first, so a
        /// get right after a deferred set goes through the receive message without those pending
        /// values being sent.
        /// </summary>
        private UInt32 __GetValueUInt(Int32 idx, String id)
        {
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            // The field is picked by id out of the message just transferred, which is how several
            // properties can share one index.
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(Int32 idx, String id, UInt32 value)
        {
            // Only the named field changes; the other fields in this transmit message keep
            // whatever they last held, from defaults or earlier setters.
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        /// <summary>
        /// Sends only the marked indices, in ascending order from 0 to 7, and works whatever
        /// AutoFlush is set to.
        /// </summary>
        public void Flush()
        {
            for (Int32 ch_idx = 0; ch_idx < this.m_tx_flush_needed.Length; ch_idx++)
            {
                if (this.m_tx_flush_needed[ch_idx] == true)
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[ch_idx]);
                    // The flag is cleared only after the transfer returns, so if a transfer
                    // throws, that index and every later marked index stay pending for the next
                    // Flush.
                    this.m_tx_flush_needed[ch_idx] = false;
                }
            }
        }

        /// <summary>
        /// Turning it off keeps earlier pending flags; turning it on sends everything pending at
        /// once, so no deferred write is left behind when switching back.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return this.m_tx_auto_flush; }
            set
            {
                this.m_tx_auto_flush = value;
                if (value == true)
                {
                    this.Flush();
                }
            }
        }

        /// <summary>
        /// Holds the directory list and the file binding for the address; built in the constructor
        /// and then passed to the master.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every transfer and supplies the value groups used to build the messages.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per group index, written by setters and by Flush.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so a slot can hold either a receive message or, in the
        /// process-call case, the transmit message itself.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each set at once; false defers sends to Flush.
        /// </summary>
        Boolean m_tx_auto_flush;
        /// <summary>
        /// One pending flag per group index, set by deferred setters and cleared by Flush.
        /// </summary>
        Boolean[] m_tx_flush_needed;
    }
}

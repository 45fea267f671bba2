// AUTO-GENERATED, DO NOT EDIT!

using System;					// Byte, UInt32
using System.Collections;		// ArrayList
using brabevex.I2cApi.DotNet;		// Board, I2cAddress, DorlenexMap, DorlenexMaster, DorlenexMasterMessageTx


namespace brabevex.Dorlenex.CalteZa
{

	public class Dsd1793
	{
		/// <summary>
		/// Attenuation Level Line State
		/// </summary>
		public enum TypeAttenuationLevel : byte
		{
			Mute = 0,
    		Value_1200DB = 0xF,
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
    		Value_0DB = 0xFF,
		}

		/// <summary>
		/// Attenuation Load Control Line State
		/// </summary>
		public enum TypeAudioControlAttenuationLoad : byte
		{
			AttenuationControlDisabled = 0,
			AttenuationControlEnabled  = 1,
		}

		/// <summary>
		/// Audio DAC Data Format Line State
		/// </summary>
		public enum TypeAudioControlDataFormat : byte
		{
			Value_16BitRightJustifiedStandardFormat = 0,
			Value_20BitRightJustifiedStandardFormat = 1,
			Value_24BitRightJustifiedStandardFormat = 2,
			Value_24BitLeftJustifiedMSBFirstFormat  = 3,
			Value_16BitI2SFormat                    = 4,
			Value_24BitI2SFormat                    = 5,
		}

		/// <summary>
		/// De-Emphasis Line Control Line State
		/// </summary>
		public enum TypeAudioControlDeEmphasis : byte
		{
			DeEmphasisDisabled = 0,
			DeEmphasisEnabled  = 1,
		}

		/// <summary>
		/// Mute Control Line State
		/// </summary>
		public enum TypeAudioControlMute : byte
		{
			MuteDisabled = 0,
			MuteEnabled  = 1,
		}

		/// <summary>
		/// De-emphasis Sampling Frequency Selection Line State
		/// </summary>
		public enum TypeAudioControlSampling : byte
		{
			SamplingFequencyDisabled    = 0,
			SamplingFequency48KHz       = 1,
			SamplingFequency441KHz      = 2,
			SamplingFequency32KHz       = 3,
		}

		/// <summary>
		/// Bypass Control Line State
		/// </summary>
		public enum TypeOperationControlBypass : byte
		{
			Monaural    = 0,
			StereoInput = 1,
		}

		/// <summary>
		/// DAC operation Mode Line State
		/// </summary>
		public enum TypeOperationControlDac : byte
		{
			DACOperationEnabled  = 0,
			DACOperationDisabled = 1,
		}

		/// <summary>
		/// Digital Filter Roll-off Control Line State
		/// </summary>
		public enum TypeOperationControlFilter : byte
		{
			DigitalFilterSharpRollOff = 0,
			DigitalFilterSlowRollOff  = 1,
		}

		/// <summary>
		/// Attentuation Rate Control Line State
		/// </summary>
		public enum TypeOperationControlRate : byte
		{
			AttenuationRateLRCK1 = 0,
			AttenuationRateLRCK2 = 1,
			AttenuationRateLRCK4 = 2,
			AttenuationRateLRCK8 = 3,
		}

		/// <summary>
		/// Output Polarity Reversal Line State
		/// </summary>
		public enum TypeOperationControlReversal : byte
		{
			OutputPhaseNormal   = 0,
			OutputPhaseInverted = 1,
		}

		/// <summary>
		/// Infinite Zero Detect Mute Control Line State
		/// </summary>
		public enum TypeOperationControlZeroDetect : byte
		{
			InfiniteZeroDetectMuteDisabled = 0,
			InfiniteZeroDetectMuteEnabled  = 1,
		}

		/// <summary>
		/// Channel Selection Control Line State
		/// </summary>
		public enum TypeSignalControlChannel : byte
		{
			LChannelSelected = 0,
			RChannelSelected = 1,
		}

		/// <summary>
		/// FIR/Bypass Flag Control Line State
		/// </summary>
		public enum TypeSignalControlFilter : byte
		{
			DigitalFilterEnabled                = 0,
			DigitalFilterBypassedForExternalFilter = 1,
		}

		/// <summary>
		/// DSD MODE Flag Control Line State
		/// </summary>
		public enum TypeSignalControlMode : byte
		{
			DSDInterfaceModeDisabled = 0,
			DSDInterfaceModeEnabled  = 1,
		}

		/// <summary>
		/// Mono Flag Control Line State
		/// </summary>
		public enum TypeSignalControlMono : byte
		{
			StereoMode    = 0,
			MonauralMode  = 1,
		}

		/// <summary>
		/// System Reset Control Line State
		/// </summary>
		public enum TypeSignalControlReset : byte
		{
			SystemResetNormalOperation     = 0,
			SystemResetOperationOneResetPulse = 1,
		}

		/// <summary>
		/// SPEED MODE Flag Control Line State
		/// </summary>
		public enum TypeSignalControlSpeed : byte
		{
			OperationSpeed64XFs  = 0,
			OperationSpeed32XFs  = 1,
			OperationSpeed128XFs = 2,
		}

		/// <summary>
		/// Left Channel Zero Detection State
		/// </summary>
		public enum TypeZeroDetectionFlagLeft : byte
		{
			LChannelZeroNotDetected = 0,
			LChannelZeroDetected    = 1,
		}

		/// <summary>
		/// Right Channel Zero Detection State
		/// </summary>
		public enum TypeZeroDetectionFlagRight : byte
		{
			RChannelZeroNotDetected = 0,
			RChannelZeroDetected    = 1,
		}

		/// <summary>
		/// DSD ZERO Flag Control Line State
		/// </summary>
		public enum TypeZeroOutputDsd : byte
		{
			ZeroOutputDisabled     = 0,
			ZeroOutputEvenPatternDetect = 1,
			ZeroOutput96HPatternDetect  = 2,
		}

		/// <summary>
		/// PCM Zero Flag Control Line State
		/// </summary>
		public enum TypeZeroOutputPcm : byte
		{
			PCMZeroOutputDisabled = 0,
			PCMZeroOutputEnabled  = 1,
		}

		/// <summary>
		/// This constructor will setup the DORLENEX map and create an DORLENEX master
		/// </summary>
		/// <param name="board">The DORLENEX master board to talk to</param>
		/// <param name="i2c_addr">The address of the device</param>
		/// <param name="dorlenex_directory">Directory holding the .dorlenex file</param>
		public Dsd1793(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// Create DORLENEX map
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(          i2c_addr, "dsd1793.dorlenex");

			// Create DORLENEX master
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;
			__Init();
		}

		/// <summary>
		/// This is the level of attenuation applied to the signal.
		///
		/// This variable allows control of the overall output signal strength.
		/// </summary>
    	public TypeAttenuationLevel AttenuationLeftATL
    	{
            get
            {
		    	return (TypeAttenuationLevel)__GetValueUInt(0, "value__attenuation_left_atl");
		    }
            set
            {
                __SetValueUInt(0, "value__attenuation_left_atl", (byte)value);
            }
		}

		/// <summary>
		/// This is the level of attenuation applied to the signal.
		///
		/// This variable allows control of the overall output signal strength.
		/// </summary>
    	public TypeAttenuationLevel AttenuationRightATR
    	{
            get
            {
		    	return (TypeAttenuationLevel)__GetValueUInt(1, "value__attenuation_right_atr");
		    }
            set
            {
                __SetValueUInt(1, "value__attenuation_right_atr", (byte)value);
            }
		}

		/// <summary>
		/// Attenuation Load Control
		///
		/// This register controls when attenuation level information is loaded into
		/// ATL and ATR.
		/// </summary>
    	public TypeAudioControlAttenuationLoad AudioControlATLD
    	{
            get
            {
		    	return (TypeAudioControlAttenuationLoad)__GetValueUInt(2, "value__audio_control_atld");
		    }
            set
            {
                __SetValueUInt(2, "value__audio_control_atld", (byte)value);
            }
		}

		/// <summary>
		/// This register selects the audio data format used in PCM mode.
		/// </summary>
    	public TypeAudioControlDataFormat AudioControlFMT
    	{
            get
            {
		    	return (TypeAudioControlDataFormat)__GetValueUInt(2, "value__audio_control_fmt");
		    }
            set
            {
                __SetValueUInt(2, "value__audio_control_fmt", (byte)value);
            }
		}

		/// <summary>
		/// The DMF and DME variables determine the de-emphasis setting of the
		/// DSD1793 device.
		///
		/// The DSD1793 supports digital de-emphasis at three sampling frequencies
		/// (32kHz, 44.1kHz and 48kHz). In order to enable the de-emphasis function,
		/// set DME = 1 and select one of the sampling frequencies with variable DMF.
		/// </summary>
    	public TypeAudioControlSampling AudioControlDMF
    	{
            get
            {
		    	return (TypeAudioControlSampling)__GetValueUInt(2, "value__audio_control_dmf");
		    }
            set
            {
                __SetValueUInt(2, "value__audio_control_dmf", (byte)value);
            }
		}

		/// <summary>
		/// De-Emphasis Enable
		///
		/// The DMF and DME variables determine the de-emphasis setting of the
		/// DSD1793 device.
		///
		/// The DSD1793 supports digital de-emphasis at three sampling frequencies
		/// (32kHz, 44.1kHz and 48kHz). In order to enable the de-emphasis function,
		/// set DME = 1 and select one of the sampling frequencies with variable DMF.
		/// </summary>
    	public TypeAudioControlDeEmphasis AudioControlDME
    	{
            get
            {
		    	return (TypeAudioControlDeEmphasis)__GetValueUInt(2, "value__audio_control_dme");
		    }
            set
            {
                __SetValueUInt(2, "value__audio_control_dme", (byte)value);
            }
		}

		/// <summary>
		/// Mute Control
		/// </summary>
    	public TypeAudioControlMute AudioControlMUTE
    	{
            get
            {
		    	return (TypeAudioControlMute)__GetValueUInt(2, "value__audio_control_mute");
		    }
            set
            {
                __SetValueUInt(2, "value__audio_control_mute", (byte)value);
            }
		}

		/// <summary>
		/// Output Polarity Reversal Control
		///
		/// This control variable defines the output phase of the audio signal
		/// outputted on pins IOUTL+, IOUTL-, IOUTR+ and IOUTR-.
		/// </summary>
    	public TypeOperationControlReversal OperationControlREV
    	{
            get
            {
		    	return (TypeOperationControlReversal)__GetValueUInt(3, "value__operation_control_rev");
		    }
            set
            {
                __SetValueUInt(3, "value__operation_control_rev", (byte)value);
            }
		}

		/// <summary>
		/// Attentuation Rate Control
		///
		/// The register provides for the selection of the internal rate for each
		/// attenuation level step when the ATL and ATR levels are changed.
		/// </summary>
    	public TypeOperationControlRate OperationControlATS
    	{
            get
            {
		    	return (TypeOperationControlRate)__GetValueUInt(3, "value__operation_control_ats");
		    }
            set
            {
                __SetValueUInt(3, "value__operation_control_ats", (byte)value);
            }
		}

		/// <summary>
		/// DAC operation Mode Control
		///
		/// This register enables or disables the DAC operation.
		/// </summary>
    	public TypeOperationControlDac OperationControlOPE
    	{
            get
            {
		    	return (TypeOperationControlDac)__GetValueUInt(3, "value__operation_control_ope");
		    }
            set
            {
                __SetValueUInt(3, "value__operation_control_ope", (byte)value);
            }
		}

		/// <summary>
		/// Bypass Control
		///
		/// The register is designed to give the user the ability to toggle between
		/// mono and stereo modes of operation.
		/// </summary>
    	public TypeOperationControlBypass OperationControlDFMS
    	{
            get
            {
		    	return (TypeOperationControlBypass)__GetValueUInt(3, "value__operation_control_dfms");
		    }
            set
            {
                __SetValueUInt(3, "value__operation_control_dfms", (byte)value);
            }
		}

		/// <summary>
		/// Digital Filter Roll-off Control
		///
		/// The DSD1793 supports two different roll-off settings for the
		/// internal digital PCM filter.
		///
		/// This register allows for the selection between the sharp roll-off setting
		/// or the slow roll-off register.
		/// </summary>
    	public TypeOperationControlFilter OperationControlFLT
    	{
            get
            {
		    	return (TypeOperationControlFilter)__GetValueUInt(3, "value__operation_control_flt");
		    }
            set
            {
                __SetValueUInt(3, "value__operation_control_flt", (byte)value);
            }
		}

		/// <summary>
		/// Infinite Zero Detect Mute Control
		///
		/// When enabled, the output is muted when an infinite zero is detected.
		/// </summary>
    	public TypeOperationControlZeroDetect OperationControlINZD
    	{
            get
            {
		    	return (TypeOperationControlZeroDetect)__GetValueUInt(3, "value__operation_control_inzd");
		    }
            set
            {
                __SetValueUInt(3, "value__operation_control_inzd", (byte)value);
            }
		}

		/// <summary>
		/// System Reset Control
		///
		/// SRST variable allows control of the DSD1793 reset function. When SRST=0,
		/// the normal operation mode is initiated.
		///
		/// When SRST=1, one reset pulse occurs internally.
		/// </summary>
    	public TypeSignalControlReset SignalControlSRST
    	{
            get
            {
		    	return (TypeSignalControlReset)__GetValueUInt(4, "value__signal_control_srst");
		    }
            set
            {
                __SetValueUInt(4, "value__signal_control_srst", (byte)value);
            }
		}

		/// <summary>
		/// DSD MODE Flag Control
		///
		/// This register allows the user to control the input data format of the
		/// DSD1793.
		/// </summary>
    	public TypeSignalControlMode SignalControlDSD
    	{
            get
            {
		    	return (TypeSignalControlMode)__GetValueUInt(4, "value__signal_control_dsd");
		    }
            set
            {
                __SetValueUInt(4, "value__signal_control_dsd", (byte)value);
            }
		}

		/// <summary>
		/// FIR/Bypass Flag Control
		///
		/// This register allows for the selection of the internal digital filtering
		/// function for PCM data.
		///
		/// When the function is set to DigitalFilterEnabled, the internal digital
		/// filter is active for treating the PCM input data.
		///
		/// When the function is set to DigitalFilterBypassedForExternalFilter,
		/// the internal digital filter is bypassed and external filtering can
		/// be implemented by the designer.
		/// </summary>
    	public TypeSignalControlFilter SignalControlDFTH
    	{
            get
            {
		    	return (TypeSignalControlFilter)__GetValueUInt(4, "value__signal_control_dfth");
		    }
            set
            {
                __SetValueUInt(4, "value__signal_control_dfth", (byte)value);
            }
		}

		/// <summary>
		/// Mono Flag Control
		///
		/// This register selects between stereo and monaural mode.
		/// </summary>
    	public TypeSignalControlMono SignalControlMONO
    	{
            get
            {
		    	return (TypeSignalControlMono)__GetValueUInt(4, "value__signal_control_mono");
		    }
            set
            {
                __SetValueUInt(4, "value__signal_control_mono", (byte)value);
            }
		}

		/// <summary>
		/// Channel Selection Control
		/// </summary>
    	public TypeSignalControlChannel SignalControlCHSL
    	{
            get
            {
		    	return (TypeSignalControlChannel)__GetValueUInt(4, "value__signal_control_chsl");
		    }
            set
            {
                __SetValueUInt(4, "value__signal_control_chsl", (byte)value);
            }
		}

		/// <summary>
		/// Operational Speed Mode
		///
		/// The OS variable determines the operation rates specified in Fs.
		/// </summary>
    	public TypeSignalControlSpeed SignalControlOS
    	{
            get
            {
		    	return (TypeSignalControlSpeed)__GetValueUInt(4, "value__signal_control_os");
		    }
            set
            {
                __SetValueUInt(4, "value__signal_control_os", (byte)value);
            }
		}

		/// <summary>
		/// DSD ZERO Flag Control
		///
		/// This register selects the zero pattern detection used in DSD mode.
		/// </summary>
    	public TypeZeroOutputDsd ZeroOutputDZ
    	{
            get
            {
		    	return (TypeZeroOutputDsd)__GetValueUInt(5, "value__zero_output_dz");
		    }
            set
            {
                __SetValueUInt(5, "value__zero_output_dz", (byte)value);
            }
		}

		/// <summary>
		/// PCM Zero Flag Control
		///
		/// The register provides the user a simplistic way of altering the function
		/// of zero detection for the PCM audio data format.
		/// </summary>
    	public TypeZeroOutputPcm ZeroOutputPCMZ
    	{
            get
            {
		    	return (TypeZeroOutputPcm)__GetValueUInt(5, "value__zero_output_pcmz");
		    }
            set
            {
                __SetValueUInt(5, "value__zero_output_pcmz", (byte)value);
            }
		}

		/// <summary>
		/// Right Channel Zero Detection Flag
		/// </summary>
    	public TypeZeroDetectionFlagRight ZeroDetectionZFGR
    	{
            get
            {
		    	return (TypeZeroDetectionFlagRight)__GetValueUInt(6, "value__zero_detection_zfgr");
		    }
		}

		/// <summary>
		/// Left Channel Zero Detection Flag
		/// </summary>
    	public TypeZeroDetectionFlagLeft ZeroDetectionZFGL
    	{
            get
            {
		    	return (TypeZeroDetectionFlagLeft)__GetValueUInt(6, "value__zero_detection_zfgl");
		    }
		}



		/// <summary>
		/// Type safe wrapper for msgs collection creation.
		///
		/// The wrapper is parsing the DORLENEX file to create the msgs collection and
		/// therefore makes this class independant from changes in DORLENEX files.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int idx_value_group = value_groups.FindIndexById(id);

			if(idx_value_group == -1)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}

			// Create Tx message
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_value_group]);

			// Create Rx message
			if(process_call)
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
			else
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_value_group]);
			}
		}

		/// <summary>
		/// Initialise Dorlenex Messages, RegGroups and set default register values
		/// </summary>
		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups;

			value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// 7 is the "RegGroup" number
			m_msgs_tx              = new DorlenexMasterMessageTx[7];
			m_msgs_rx              = new DorlenexMasterMessage[7];
			m_tx_flush_needed      = new bool[7];


    		// Initialise with default defines
    		__InitMsgs(value_groups, 0, "value__attenuation_left_atl", false);
    		__InitMsgs(value_groups, 1, "value__attenuation_right_atr", false);
    		__InitMsgs(value_groups, 2, "value__audio_control_atld", false);
    		__InitMsgs(value_groups, 3, "value__operation_control_rev", false);
    		__InitMsgs(value_groups, 4, "value__signal_control_srst", false);
    		__InitMsgs(value_groups, 5, "value__zero_output_dz", false);
    		__InitMsgs(value_groups, 6, "value__zero_detection_zfgr", false);

			// Assign the default values
			foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
			{
				msg_tx.SetDefaultData();
			}
		}

		/// <summary>
		/// Sends an DorlenexMasterMessageTx through the DorlenexMaster if m_tx_auto_flush is true.
		///
		/// If not, the flag m_tx_flush_needed is raised for this message.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if(m_tx_auto_flush == true)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		}

		/// <summary>
		/// Does a TransferData() on RegGroupIdx (DorlenexMasterMessageRx), and reads
		/// the UInt32 value of the DORLENEX file in that RegGroup, with Id
		/// "value_id"
		///
		/// Note that this method is always sending the RegGroup through the
		/// DorlenexMaster, even if there is a pending Tx message for this RegGroup.
		/// </summary>
		private UInt32 __GetValueUInt(int idx, string id)
		{
			// Read the register data from the chip
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);

			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// Sets the UInt32 value of the DORLENEX file in the RegGroup with
		/// Id "value_id" to "value", and then sends the RegGroup trough the
		/// DorlenexMaster, if m_tx_auto_flush is set.
		///
		/// If not, the flag m_tx_flush_needed is raised for this message.
		/// </summary>
		private void __SetValueUInt(int idx, string id, UInt32 value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Send all the RegGroups which have been modified and whose value has
		/// not been sent on to the chip yet.
		/// </summary>
		public void Flush()
		{

			for (int i = 0; i < m_tx_flush_needed.Length; i++)
			{
				if(m_tx_flush_needed[i])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					m_tx_flush_needed[i] = false;
				}
			}
		}

		/// <summary>
		/// When auto-flushing is on, the TransferData() is executed after every
		/// modification of a RegGroup.
		///
		/// By default, auto-flushing is on.
		///
		/// If not auto-flushing, you can call the Flush method in order to update
		/// the chip registers.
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
				if (m_tx_auto_flush)
				{
					Flush();
				}
			}
		}

		/// <summary>
		/// DORLENEX map object
		/// </summary>
		private DorlenexMap            m_dorlenex_map;

		/// <summary>
		/// DORLENEX Master object
		/// </summary>
		private DorlenexMaster         m_dorlenex_master;

		/// <summary>
		/// I2C address of the device
		/// </summary>
		private I2cAddress        m_i2c_addr;

		/// <summary>
		/// Message used for a Tx transfer
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;

		/// <summary>
		/// Message used for a Rx transfer
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;

		/// <summary>
		/// true -> auto flushing ON
		/// </summary>
		private bool              m_tx_auto_flush;

		/// <summary>
		/// Contains a flag that is raised when a Tx message is modified whereas
		/// auto flushing has been set to off - ie m_tx_auto_flush = false
		/// </summary>
		private bool[]            m_tx_flush_needed;
	}
}

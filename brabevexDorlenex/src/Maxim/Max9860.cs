/*
 * Drives the codec through a DORLENEX register map by reading and writing 16 register groups over
 * I2C. The constructor points a DorlenexMap at a directory and file, builds a DorlenexMaster on
 * the board, and then __Init resolves each group into one tx and one rx message, indexed 0 to 15.
 * Property getters always run an rx transfer and pull one field out of the result. Setters write
 * one field into the group's tx buffer and then either send it at once or mark it pending for
 * Flush, depending on AutoFlush. The tx and rx arrays and the pending flags are shared state,
 * indexed by the same group numbers.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
	/// <summary>
	/// Maxim MAX9860 Mono Audio Voice Codec
	/// </summary>
	public class Max9860
	{

		/// <summary>
		/// Holds the search directories and the file binding for this device's address, and is
		/// handed to the master.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Performs every bus transfer for this class, both reads and writes.
		/// </summary>
		private DorlenexMaster m_dorlenex_master;
		/// <summary>
		/// Address used for every message. It must be set before __Init runs, because __InitMsgs
		/// passes it to each new message.
		/// </summary>
		private I2cAddress m_i2c_addr;

		/// <summary>
		/// One write message per register group. The slot index is the group index that the
		/// properties pass, from 0 to 15.
		/// </summary>
		private DorlenexMasterMessageTx [] m_msgs_tx;
		/// <summary>
		/// One read message per group, at the same index as in m_msgs_tx. It is typed as the base
		/// message so a slot can also hold the tx message when process_call is true.
		/// </summary>
		private DorlenexMasterMessage [] m_msgs_rx;

		/// <summary>
		/// When true, each setter sends its group at once. When false, setters only mark the group
		/// in m_tx_flush_needed.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// Pending-write flag per group index, set while AutoFlush is off and cleared by Flush
		/// after that group is sent.
		/// </summary>
		private bool [] m_tx_flush_needed;

		public enum TypeInterruptStatusClipDetect : byte
		{
			SignalNotClippedInADCOrDAC = 0,
			SignalClippedInADCOrDAC = 1,
		};

		public enum TypeInterruptStatusSlewLevel : byte
		{
			SlewingHasNotCompleted = 0,
			SlewingHasCompleted = 1,
		};

		public enum TypeInterruptStatusPllUnlock : byte
		{
			DigitalAudioPLLForDACOrADCLocked = 0,
			DigitalAudioPLLForDACOrADCUnlocked = 1,
		};

		/// <summary>
		/// Member names do not follow the codes past 3. For example, Value_6 is code 4, so a name's
		/// digits cannot be used as the raw value.
		/// </summary>
		public enum TypeMicrophoneNgNoiseGate : byte
		{
			Value_0 = 0,
			Value_1 = 1,
			Value_2 = 2,
			Value_3 = 3,
			Value_6 = 4,
			Value_8 = 5,
			Value_10 = 6,
			Value_12 = 7,
		};

		public enum TypeInterruptEnableClipDetect : byte
		{
			ClipDetectInterruptDisabled = 0,
			ClipDetectInterruptEnabled = 1,
		};

		public enum TypeInterruptEnableSlewLevel : byte
		{
			SlewLevelInterruptDisabled = 0,
			SlewLevelInterruptEnabled = 1,
		};

		public enum TypeInterruptEnablePllUnlock : byte
		{
			PLLUnlockInterruptDisabled = 0,
			PLLUnlockInterruptEnabled = 1,
		};

		public enum TypeSystemClockPrescaler : byte
		{
			DisableClockForLowPowerShutdown = 0,
			Value_10MHzMCLK20MHz = 1,
			Value_20MHzMCLK40MHz = 2,
			MCLK40MHz = 3,
		};

		public enum TypeSystemClockMode : byte
		{
			IntegerClockModeNormalOperation = 0,
			PCLK12MHz = 1,
			PCLK13MHz = 2,
			PCLK192MHz = 3,
		};

		public enum TypeSystemClock16khz : byte
		{
			Value_16KHzModeDisabled = 0,
			Value_16KHzModeEnabled = 1,
		};

		public enum TypeAudioClockHighPll : byte
		{
			PLLDisabled = 0,
			PLLEnabled = 1,
		};

		public enum TypeAudioInterface1Master : byte
		{
			TheDeviceOperatesInSlaveMode = 0,
			TheDeviceOperatesInMasterMode = 1,
		};

		public enum TypeAudioInterface1Wci : byte
		{
			LeftChannelDataIsInputAndOutput = 0,
			RightChannelDataIsInputAndOutput = 1,
		};

		public enum TypeAudioInterface1Dbci : byte
		{
			SDINIsLatchedOnRisingEdgeOfBCLK = 0,
			SDINIsLatchedOnFallingEdgeOfBCLK = 1,
		};

		public enum TypeAudioInterface1DacDelay : byte
		{
			SDINIsLatchedOnFirstBCLKEdge = 0,
			SDINIsLatchedOnSecondBCLKEdge = 1,
		};

		public enum TypeAudioInterface1Impedance : byte
		{
			SDOUTIsHighOrLowAfterBitsHaveBeenTransferred = 0,
			SDOUTGoesToHighImpedanceAfterBitsHaveBeenTransferred = 1,
		};

		public enum TypeAudioInterface1TdmMode : byte
		{
			LRCLKIndicatesLeftAndRightAudio = 0,
			LRCLKIndicatesTheStartOfAFrame = 1,
		};

		public enum TypeAudioInterface2Abci : byte
		{
			SDOUTValidOnRisingEdgeOfBCLK = 0,
			SDOUTValidOnFallingEdgeOfBCLK = 1,
		};

		public enum TypeAudioInterface2AdcDelay : byte
		{
			SDOUTIsValidOnFirstBCLKEdge = 0,
			SDOUTIsValidOnSecondBCLKEdge = 1,
		};

		public enum TypeAudioInterface2Stereo : byte
		{
			InterfaceOperatesInMono = 0,
			InterfaceOperatesInStereo = 1,
		};

		/// <summary>
		/// Code 3 has no member. A getter that reads 3 from the device returns an unnamed enum
		/// value rather than throwing.
		/// </summary>
		public enum TypeAudioInterface2BclkSelect : byte
		{
			BCLKSelectOff = 0,
			BCLKSelect64XLRCLK = 1,
			BCLKSelect48XLRCLK = 2,
			BCLKSelectPCLK2 = 4,
			BCLKSelectPCLK4 = 5,
			BCLKSelectPCLK8 = 6,
			BCLKSelectPCLK16 = 7,
		};

		public enum TypeVoiceFilter : byte
		{
			DigitalFilterDiabled = 0,
			EllipticalHighpassFilter16KHzSampleRate217HzNotch = 1,
			Value_500HzButterworthHighpassFilter16KHzSampleRate = 2,
			EllipticalHighpassFilter8KHzSampleRate217HzNotch = 3,
			Value_500HzButterworthHighpassFilter8KHzSampleRate = 4,
			Value_200HzButterworthHighpassFilter48KHzSampleRate = 5,
		};

		/// <summary>
		/// Named levels step by 2 from code 0 to 186, and Mute is 187. Odd codes below 187 that are
		/// read back have no member. The repeated names with __1 mark codes past Value_0DB that
		/// reuse a dB label.
		/// </summary>
		public enum TypeDacAttenuationLevel : byte
		{
			Value_3DB = 0,
			Value_2DB = 2,
			Value_1DB = 4,
			Value_0DB = 6,
			Value_1DB__1 = 8,
			Value_2DB__1 = 10,
			Value_3DB__1 = 12,
			Value_4DB = 14,
			Value_5DB = 16,
			Value_6DB = 18,
			Value_7DB = 20,
			Value_8DB = 22,
			Value_9DB = 24,
			Value_10DB = 26,
			Value_11DB = 28,
			Value_12DB = 30,
			Value_13DB = 32,
			Value_14DB = 34,
			Value_15DB = 36,
			Value_16DB = 38,
			Value_17DB = 40,
			Value_18DB = 42,
			Value_19DB = 44,
			Value_20DB = 46,
			Value_21DB = 48,
			Value_22DB = 50,
			Value_23DB = 52,
			Value_24DB = 54,
			Value_25DB = 56,
			Value_26DB = 58,
			Value_27DB = 60,
			Value_28DB = 62,
			Value_29DB = 64,
			Value_30DB = 66,
			Value_31DB = 68,
			Value_32DB = 70,
			Value_33DB = 72,
			Value_34DB = 74,
			Value_35DB = 76,
			Value_36DB = 78,
			Value_37DB = 80,
			Value_38DB = 82,
			Value_39DB = 84,
			Value_40DB = 86,
			Value_41DB = 88,
			Value_42DB = 90,
			Value_43DB = 92,
			Value_44DB = 94,
			Value_45DB = 96,
			Value_46DB = 98,
			Value_47DB = 100,
			Value_48DB = 102,
			Value_49DB = 104,
			Value_50DB = 106,
			Value_51DB = 108,
			Value_52DB = 110,
			Value_53DB = 112,
			Value_54DB = 114,
			Value_55DB = 116,
			Value_56DB = 118,
			Value_57DB = 120,
			Value_58DB = 122,
			Value_59DB = 124,
			Value_60DB = 126,
			Value_61DB = 128,
			Value_62DB = 130,
			Value_63DB = 132,
			Value_64DB = 134,
			Value_65DB = 136,
			Value_66DB = 138,
			Value_67DB = 140,
			Value_68DB = 142,
			Value_69DB = 144,
			Value_70DB = 146,
			Value_71DB = 148,
			Value_72DB = 150,
			Value_73DB = 152,
			Value_74DB = 154,
			Value_75DB = 156,
			Value_76DB = 158,
			Value_77DB = 160,
			Value_78DB = 162,
			Value_79DB = 164,
			Value_80DB = 166,
			Value_81DB = 168,
			Value_82DB = 170,
			Value_83DB = 172,
			Value_84DB = 174,
			Value_85DB = 176,
			Value_86DB = 178,
			Value_87DB = 180,
			Value_88DB = 182,
			Value_89DB = 184,
			Value_90DB = 186,
			Mute = 187,
		};

		public enum TypeDacGainDvg : byte
		{
			Value_0 = 0,
			Value_6 = 1,
			Value_12 = 2,
			Value_18 = 3,
		};

		public enum TypeDacGainSidetone : byte
		{
			Disabled = 0,
			Value_0DB = 1,
			Value_2DB = 2,
			Value_4DB = 3,
			Value_6DB = 4,
			Value_8DB = 5,
			Value_10DB = 6,
			Value_12DB = 7,
			Value_14DB = 8,
			Value_16DB = 9,
			Value_18DB = 10,
			Value_20DB = 11,
			Value_22DB = 12,
			Value_24DB = 13,
			Value_26DB = 14,
			Value_28DB = 15,
			Value_30DB = 16,
			Value_32DB = 17,
			Value_34DB = 18,
			Value_36DB = 19,
			Value_38DB = 20,
			Value_40DB = 21,
			Value_42DB = 22,
			Value_44DB = 23,
			Value_46DB = 24,
			Value_48DB = 25,
			Value_50DB = 26,
			Value_52DB = 27,
			Value_54DB = 28,
			Value_56DB = 29,
			Value_58DB = 30,
			Value_60DB = 31,
		};

		/// <summary>
		/// Code 0 is Disabled, so the gain names start at code 1.
		/// </summary>
		public enum TypeMicrophoneGainPreamp : byte
		{
			Disabled = 0,
			Value_0DB = 1,
			Value_20DB = 2,
			Value_30DB = 3,
		};

		/// <summary>
		/// Codes run opposite to the names: code 0 is Value_20 and code 20 is Value_0.
		/// </summary>
		public enum TypeMicrophoneGainPga : byte
		{
			Value_20 = 0,
			Value_19 = 1,
			Value_18 = 2,
			Value_17 = 3,
			Value_16 = 4,
			Value_15 = 5,
			Value_14 = 6,
			Value_13 = 7,
			Value_12 = 8,
			Value_11 = 9,
			Value_10 = 10,
			Value_9 = 11,
			Value_8 = 12,
			Value_7 = 13,
			Value_6 = 14,
			Value_5 = 15,
			Value_4 = 16,
			Value_3 = 17,
			Value_2 = 18,
			Value_1 = 19,
			Value_0 = 20,
		};

		public enum TypeMicrophoneAgcSelect : byte
		{
			LeftADCOutputIsUsedByAGCAndNoiseGate = 0,
			SumOfLeftAndRightADCOutputIsUsedByAGCAndNoiseGate = 1,
		};

		public enum TypeMicrophoneAgcRelease : byte
		{
			Value_78Ms = 0,
			Value_156Ms = 1,
			Value_312Ms = 2,
			Value_625Ms = 3,
			Value_125S = 4,
			Value_25S = 5,
			Value_5S = 6,
			Value_10S = 7,
		};

		public enum TypeMicrophoneAgcAttack : byte
		{
			Value_3 = 0,
			Value_12 = 1,
			Value_50 = 2,
			Value_200 = 3,
		};

		public enum TypeMicrophoneAgcHold : byte
		{
			AGCDisabled = 0,
			Value_50Ms = 1,
			Value_100Ms = 2,
			Value_400Ms = 3,
		};

		/// <summary>
		/// Code 0 is Disabled, and higher codes carry smaller numbers in their names: code 1 is
		/// Value_72DB and code 15 is Value_16DB.
		/// </summary>
		public enum TypeNoiseGateThreshold : byte
		{
			Disabled = 0,
			Value_72DB = 1,
			Value_68DB = 2,
			Value_64DB = 3,
			Value_60DB = 4,
			Value_56DB = 5,
			Value_52DB = 6,
			Value_48DB = 7,
			Value_44DB = 8,
			Value_40DB = 9,
			Value_36DB = 10,
			Value_32DB = 11,
			Value_28DB = 12,
			Value_24DB = 13,
			Value_20DB = 14,
			Value_16DB = 15,
		};

		public enum TypeSystemShutdownSelect : byte
		{
			DeviceIsInFullShutdown = 0,
			DeviceIsPoweredOn = 1,
		};

		public enum TypeSystemShutdownDac : byte
		{
			DACDisabled = 0,
			DACEnabled = 1,
		};

		public enum TypeSystemShutdownAdcLeft : byte
		{
			ADCLeftDisabled = 0,
			ADCLeftEnabled = 1,
		};

		public enum TypeSystemShutdownAdcRight : byte
		{
			ADCRightDisabled = 0,
			ADCRightEnabled = 1,
		};

		public Max9860 (Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap ();
			// Adds a search directory to the map before the DORLENEX file name is bound.
			m_dorlenex_map.DorlenexDirectories.Add (dorlenex_directory);
			// Binds this address to the file name max9860.dorlenex, looked up in the given directory.
			// __Init then fails if the file lacks the expected groups.
			m_dorlenex_map.SetDorlenexFile (i2c_addr, "max9860.dorlenex");
			// Built only after the map has its directory and file, because __Init queries this
			// master for the groups at this address.
			m_dorlenex_master = new DorlenexMaster (board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// AutoFlush starts on, so setters write straight to the device unless a caller turns
			// it off.
			m_tx_auto_flush = true;
			// Resolves all 16 groups. It throws if the DORLENEX file lacks any of the group ids
			// that __Init expects.
			__Init ();
		}

		/// <summary>
		/// Each getter in this class performs a bus read through the group's rx message on every
		/// access, and nothing is cached. Reads never see setter values that are still pending
		/// while AutoFlush is off.
		/// </summary>
		public TypeInterruptStatusClipDetect InterruptStatusCLD
		{
			get { return (TypeInterruptStatusClipDetect)__GetValueUInt (0, "value__interrupt_status_cld"); }
		}

		public TypeInterruptStatusSlewLevel InterruptStatusSLD
		{
			get { return (TypeInterruptStatusSlewLevel)__GetValueUInt (0, "value__interrupt_status_sld"); }
		}

		public TypeInterruptStatusPllUnlock InterruptStatusULK
		{
			get { return (TypeInterruptStatusPllUnlock)__GetValueUInt (0, "value__interrupt_status_ulk"); }
		}

		public TypeMicrophoneNgNoiseGate MicrophoneNGNG
		{
			get { return (TypeMicrophoneNgNoiseGate)__GetValueUInt (1, "value__microphone_ng_ng"); }
		}

		/// <summary>
		/// Returned as the raw field value with no enum, and it shares group 1 with MicrophoneNGNG.
		/// </summary>
		public byte MicrophoneNGAGC
		{
			get { return (byte)__GetValueUInt (1, "value__microphone_ng_agc"); }
		}

		/// <summary>
		/// Groups 0, 1 and 15 are read-only and have getters only. Every other group has paired
		/// getters and setters that use the same group index.
		/// </summary>
		public TypeInterruptEnableClipDetect InterruptEnableICLD
		{
			get { return (TypeInterruptEnableClipDetect)__GetValueUInt (2, "value__interrupt_enable_icld"); }
			set { __SetValueUInt (2, "value__interrupt_enable_icld", (byte)value); }
		}

		public TypeInterruptEnableSlewLevel InterruptEnableISLD
		{
			get { return (TypeInterruptEnableSlewLevel)__GetValueUInt (2, "value__interrupt_enable_isld"); }
			set { __SetValueUInt (2, "value__interrupt_enable_isld", (byte)value); }
		}

		public TypeInterruptEnablePllUnlock InterruptEnableIULK
		{
			get { return (TypeInterruptEnablePllUnlock)__GetValueUInt (2, "value__interrupt_enable_iulk"); }
			set { __SetValueUInt (2, "value__interrupt_enable_iulk", (byte)value); }
		}

		public TypeSystemClockPrescaler SystemClockPSCLK
		{
			get { return (TypeSystemClockPrescaler)__GetValueUInt (3, "value__system_clock_psclk"); }
			set { __SetValueUInt (3, "value__system_clock_psclk", (byte)value); }
		}

		public TypeSystemClockMode SystemClockFREQ
		{
			get { return (TypeSystemClockMode)__GetValueUInt (3, "value__system_clock_freq"); }
			set { __SetValueUInt (3, "value__system_clock_freq", (byte)value); }
		}

		public TypeSystemClock16khz SystemClock16KHZ
		{
			get { return (TypeSystemClock16khz)__GetValueUInt (3, "value__system_clock_16khz"); }
			set { __SetValueUInt (3, "value__system_clock_16khz", (byte)value); }
		}

		public TypeAudioClockHighPll AudioClockHighPLL
		{
			get { return (TypeAudioClockHighPll)__GetValueUInt (4, "value__audio_clock_high_pll"); }
			set { __SetValueUInt (4, "value__audio_clock_high_pll", (byte)value); }
		}

		/// <summary>
		/// The ushort is widened to uint for the setter, and the getter narrows it back with a
		/// cast.
		/// </summary>
		public ushort AudioClockNHINLO
		{
			get { return (ushort)__GetValueUInt (4, "value__audio_clock_nhinlo"); }
			set { __SetValueUInt (4, "value__audio_clock_nhinlo", value); }
		}

		public TypeAudioInterface1Master AudioInterface1MAS
		{
			get { return (TypeAudioInterface1Master)__GetValueUInt (5, "value__audio_interface1_mas"); }
			set { __SetValueUInt (5, "value__audio_interface1_mas", (byte)value); }
		}

		public TypeAudioInterface1Wci AudioInterface1WCI
		{
			get { return (TypeAudioInterface1Wci)__GetValueUInt (5, "value__audio_interface1_wci"); }
			set { __SetValueUInt (5, "value__audio_interface1_wci", (byte)value); }
		}

		public TypeAudioInterface1Dbci AudioInterface1DBCI
		{
			get { return (TypeAudioInterface1Dbci)__GetValueUInt (5, "value__audio_interface1_dbci"); }
			set { __SetValueUInt (5, "value__audio_interface1_dbci", (byte)value); }
		}

		public TypeAudioInterface1DacDelay AudioInterface1DDLY
		{
			get { return (TypeAudioInterface1DacDelay)__GetValueUInt (5, "value__audio_interface1_ddly"); }
			set { __SetValueUInt (5, "value__audio_interface1_ddly", (byte)value); }
		}

		public TypeAudioInterface1Impedance AudioInterface1HIZ
		{
			get { return (TypeAudioInterface1Impedance)__GetValueUInt (5, "value__audio_interface1_hiz"); }
			set { __SetValueUInt (5, "value__audio_interface1_hiz", (byte)value); }
		}

		public TypeAudioInterface1TdmMode AudioInterface1TDM
		{
			get { return (TypeAudioInterface1TdmMode)__GetValueUInt (5, "value__audio_interface1_tdm"); }
			set { __SetValueUInt (5, "value__audio_interface1_tdm", (byte)value); }
		}

		public TypeAudioInterface2Abci AudioInterface2ABCI
		{
			get { return (TypeAudioInterface2Abci)__GetValueUInt (6, "value__audio_interface2_abci"); }
			set { __SetValueUInt (6, "value__audio_interface2_abci", (byte)value); }
		}

		public TypeAudioInterface2AdcDelay AudioInterface2ADLY
		{
			get { return (TypeAudioInterface2AdcDelay)__GetValueUInt (6, "value__audio_interface2_adly"); }
			set { __SetValueUInt (6, "value__audio_interface2_adly", (byte)value); }
		}

		public TypeAudioInterface2Stereo AudioInterface2ST
		{
			get { return (TypeAudioInterface2Stereo)__GetValueUInt (6, "value__audio_interface2_st"); }
			set { __SetValueUInt (6, "value__audio_interface2_st", (byte)value); }
		}

		/// <summary>
		/// A setter on any group-6 field sends the whole group's tx buffer. The other fields in
		/// that group carry whatever this object last wrote there, or their DORLENEX defaults.
		/// </summary>
		public TypeAudioInterface2BclkSelect AudioInterface2BSEL
		{
			get { return (TypeAudioInterface2BclkSelect)__GetValueUInt (6, "value__audio_interface2_bsel"); }
			set { __SetValueUInt (6, "value__audio_interface2_bsel", (byte)value); }
		}

		public TypeVoiceFilter VoiceFilterAVFLT
		{
			get { return (TypeVoiceFilter)__GetValueUInt (7, "value__voice_filter_avflt"); }
			set { __SetValueUInt (7, "value__voice_filter_avflt", (byte)value); }
		}

		public TypeVoiceFilter VoiceFilterDVFLT
		{
			get { return (TypeVoiceFilter)__GetValueUInt (7, "value__voice_filter_dvflt"); }
			set { __SetValueUInt (7, "value__voice_filter_dvflt", (byte)value); }
		}

		/// <summary>
		/// The enum's byte code is written as is, so Mute sends 187.
		/// </summary>
		public TypeDacAttenuationLevel DACAttenuationDVA
		{
			get { return (TypeDacAttenuationLevel)__GetValueUInt (8, "value__dac_attenuation_dva"); }
			set { __SetValueUInt (8, "value__dac_attenuation_dva", (byte)value); }
		}

		/// <summary>
		/// Maps the raw field to a level as 3 minus raw. Raw 0 gives 3.0 and raw 15 gives -12.0.
		/// The setter inverts this and truncates the result: -5.0 gives 8, and -5.5 gives 8.5,
		/// which becomes 8.
		/// </summary>
		public double ADCOutputLevelADCRL
		{
			get
			{
				double value = __GetValueUInt (9, "value__adc_output_level_adcrl");
				return 3.0 - value;
			}
			set { __SetValueUInt (9, "value__adc_output_level_adcrl", (uint)(3.0 - value)); }
		}

		/// <summary>
		/// Same mapping as ADCOutputLevelADCRL, for the other field in group 9. Both fields share
		/// one tx buffer, so setting one also sends the last-written or default value of the other.
		/// </summary>
		public double ADCOutputLevelADCLL
		{
			get
			{
				double value = __GetValueUInt (9, "value__adc_output_level_adcll");
				return 3.0 - value;
			}
			set { __SetValueUInt (9, "value__adc_output_level_adcll", (uint)(3.0 - value)); }
		}

		public TypeDacGainDvg DACGainDVG
		{
			get { return (TypeDacGainDvg)__GetValueUInt (10, "value__dac_gain_dvg"); }
			set { __SetValueUInt (10, "value__dac_gain_dvg", (byte)value); }
		}

		public TypeDacGainSidetone DACGainDVST
		{
			get { return (TypeDacGainSidetone)__GetValueUInt (10, "value__dac_gain_dvst"); }
			set { __SetValueUInt (10, "value__dac_gain_dvst", (byte)value); }
		}

		public TypeMicrophoneGainPreamp MicrophoneGainPAM
		{
			get { return (TypeMicrophoneGainPreamp)__GetValueUInt (11, "value__microphone_gain_pam"); }
			set { __SetValueUInt (11, "value__microphone_gain_pam", (byte)value); }
		}

		public TypeMicrophoneGainPga MicrophoneGainPGAM
		{
			get { return (TypeMicrophoneGainPga)__GetValueUInt (11, "value__microphone_gain_pgam"); }
			set { __SetValueUInt (11, "value__microphone_gain_pgam", (byte)value); }
		}

		public TypeMicrophoneAgcSelect MicrophoneAGCAGCSRC
		{
			get { return (TypeMicrophoneAgcSelect)__GetValueUInt (12, "value__microphone_agc_agcsrc"); }
			set { __SetValueUInt (12, "value__microphone_agc_agcsrc", (byte)value); }
		}

		public TypeMicrophoneAgcRelease MicrophoneAGCAGCRLS
		{
			get { return (TypeMicrophoneAgcRelease)__GetValueUInt (12, "value__microphone_agc_agcrls"); }
			set { __SetValueUInt (12, "value__microphone_agc_agcrls", (byte)value); }
		}

		public TypeMicrophoneAgcAttack MicrophoneAGCAGCATK
		{
			get { return (TypeMicrophoneAgcAttack)__GetValueUInt (12, "value__microphone_agc_agcatk"); }
			set { __SetValueUInt (12, "value__microphone_agc_agcatk", (byte)value); }
		}

		public TypeMicrophoneAgcHold MicrophoneAGCAGCHLD
		{
			get { return (TypeMicrophoneAgcHold)__GetValueUInt (12, "value__microphone_agc_agchld"); }
			set { __SetValueUInt (12, "value__microphone_agc_agchld", (byte)value); }
		}

		public TypeNoiseGateThreshold NoiseGateANTH
		{
			get { return (TypeNoiseGateThreshold)__GetValueUInt (13, "value__noise_gate_anth"); }
			set { __SetValueUInt (13, "value__noise_gate_anth", (byte)value); }
		}

		/// <summary>
		/// Maps the raw field as -3 minus raw. Raw 0 gives -3.0 and raw 15 gives -18.0. The setter
		/// inverts this: -10.0 gives 7, and -3.5 gives 0.5, which truncates to 0.
		/// </summary>
		public double NoiseGateAGCTH
		{
			get
			{
				double value = __GetValueUInt (13, "value__noise_gate_agcth");
				return -3.0 - value;
			}
			set { __SetValueUInt (13, "value__noise_gate_agcth", (uint)(-3.0 - value)); }
		}

		/// <summary>
		/// All four shutdown fields live in group 14. With AutoFlush on, each setter sends that
		/// group separately, so changing several fields causes several writes in setter order.
		/// </summary>
		public TypeSystemShutdownSelect SystemShutdownSHDN
		{
			get { return (TypeSystemShutdownSelect)__GetValueUInt (14, "value__system_shutdown_shdn"); }
			set { __SetValueUInt (14, "value__system_shutdown_shdn", (byte)value); }
		}

		public TypeSystemShutdownDac SystemShutdownDACEN
		{
			get { return (TypeSystemShutdownDac)__GetValueUInt (14, "value__system_shutdown_dacen"); }
			set { __SetValueUInt (14, "value__system_shutdown_dacen", (byte)value); }
		}

		public TypeSystemShutdownAdcLeft SystemShutdownADCLEN
		{
			get { return (TypeSystemShutdownAdcLeft)__GetValueUInt (14, "value__system_shutdown_adclen"); }
			set { __SetValueUInt (14, "value__system_shutdown_adclen", (byte)value); }
		}

		/// <summary>
		/// The field id keeps the same spelling as the DORLENEX file. Renaming it breaks the lookup in
		/// __GetValueUInt and __SetValueUInt.
		/// </summary>
		public TypeSystemShutdownAdcRight SystemSutdownADCREN
		{
			get { return (TypeSystemShutdownAdcRight)__GetValueUInt (14, "value__system_sutdown_adcren"); }
			set { __SetValueUInt (14, "value__system_sutdown_adcren", (byte)value); }
		}

		/// <summary>
		/// Read-only group 15. The raw field is narrowed to a byte.
		/// </summary>
		public byte RevisionCode
		{
			get { return (byte)__GetValueUInt (15, "value__revision_code"); }
		}

		/// <summary>
		/// Fills slot idx of both message arrays from the group whose id matches. With process_call
		/// true, the rx slot aliases the tx message, so reads would land in the tx buffer. Every
		/// call in __Init passes false, so each slot gets its own rx message.
		/// </summary>
		private void __InitMsgs (DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int value_group_idx;
			value_group_idx = value_groups.FindIndexById (id);
			// Each group is found by the id of its first field in the DORLENEX file. A missing id means
			// the file does not match the fixed indices this class uses.
			if (value_group_idx == -1)
			{
				throw new Exception ("This class has been created using an other version of the DORLENEX file.");
			}
			// The tx message is always created, even for the read-only groups 0, 1 and 15. This
			// keeps the foreach in __Init from meeting a null slot.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx (m_i2c_addr, value_groups[value_group_idx]);
			if (process_call == false)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx (m_i2c_addr, value_groups[value_group_idx]);
			}
			else
			{
				// Aliasing makes a read update the same object that setters write to, so later
				// writes carry the values just read.
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		/// <summary>
		/// Must run after m_dorlenex_master and m_i2c_addr are set. The arrays are allocated here,
		/// so the properties and Flush are only usable once this returns.
		/// </summary>
		private void __Init ()
		{
			DorlenexMaster.ValueGroups value_groups;
			// Asks the master for the groups described by the DORLENEX file bound to this address
			// in the constructor.
			value_groups = m_dorlenex_master.GetValueGroups (m_i2c_addr);
			// Sized 16 to match the group indices 0 to 15 that the properties hardcode. An index
			// of 16 or more would throw IndexOutOfRangeException.
			m_msgs_tx = new DorlenexMasterMessageTx [16];
			m_msgs_rx = new DorlenexMasterMessage [16];
			m_tx_flush_needed = new bool [16];

			// Each call pairs a fixed index with the id of that group's first field. Fields read
			// later by other ids, such as value__interrupt_status_sld, are looked up inside the
			// group's message rather than here.
			__InitMsgs (value_groups, 0, "value__interrupt_status_cld", false);	// read-only
			__InitMsgs (value_groups, 1, "value__microphone_ng_ng", false);	// read-only
			__InitMsgs (value_groups, 2, "value__interrupt_enable_icld", false);
			__InitMsgs (value_groups, 3, "value__system_clock_psclk", false);
			__InitMsgs (value_groups, 4, "value__audio_clock_high_pll", false);
			__InitMsgs (value_groups, 5, "value__audio_interface1_mas", false);
			__InitMsgs (value_groups, 6, "value__audio_interface2_abci", false);
			__InitMsgs (value_groups, 7, "value__voice_filter_avflt", false);
			__InitMsgs (value_groups, 8, "value__dac_attenuation_dva", false);
			// Group 9 is located by the ADCRL id, and the ADCLL field is reached through the same
			// message.
			__InitMsgs (value_groups, 9, "value__adc_output_level_adcrl", false);
			__InitMsgs (value_groups, 10, "value__dac_gain_dvg", false);
			__InitMsgs (value_groups, 11, "value__microphone_gain_pam", false);
			__InitMsgs (value_groups, 12, "value__microphone_agc_agcsrc", false);
			__InitMsgs (value_groups, 13, "value__noise_gate_anth", false);
			__InitMsgs (value_groups, 14, "value__system_shutdown_shdn", false);
			__InitMsgs (value_groups, 15, "value__revision_code", false);	// read-only

			foreach (DorlenexMasterMessageTx m in m_msgs_tx)
			{
				// Seeds every tx buffer with the DORLENEX defaults, so the first write to one field
				// also sends default values for the other fields of its group.
				m.SetDefaultData ();
			}
		}

		/// <summary>
		/// Called only from __SetValueUInt, after the field is already in the tx buffer. With
		/// AutoFlush off, repeated sets on one group leave a single flag, so Flush later sends that
		/// group once with every change.
		/// </summary>
		private void __TransferDataTx (int idx)
		{
			if (m_tx_auto_flush)
			{
				m_dorlenex_master.TransferData (m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		}

		/// <summary>
		/// Always transfers before extracting, so the result reflects the device at call time. If
		/// the id is not in group idx, the lookup happens inside get_DataAsUInt, not here.
		/// </summary>
		private uint __GetValueUInt (int idx, string id)
		{
			m_dorlenex_master.TransferData (m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt (id);
		}

		/// <summary>
		/// The buffer is updated before the transfer or the flag is set. A later Flush or auto send
		/// therefore carries this value, along with any earlier writes to the same group.
		/// </summary>
		private void __SetValueUInt (int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt (id, value);
			__TransferDataTx (idx);
		}

		/// <summary>
		/// Sends pending groups in ascending index order, not in the order the setters were called.
		/// For example, setting group 14 and then group 2 with AutoFlush off sends group 2 first.
		/// If a transfer throws, that group's flag stays set and higher indices are not sent.
		/// </summary>
		public void Flush ()
		{
			for (int i = 0; i < m_tx_flush_needed.Length; i++)
			{
				if (m_tx_flush_needed[i])
				{
					m_dorlenex_master.TransferData (m_msgs_tx[i]);
					// Cleared only after the transfer returns, so a failed send stays pending for
					// the next Flush.
					m_tx_flush_needed[i] = false;
				}
			}
		}

		/// <summary>
		/// Setting true sends everything still pending at once. Setting false only changes later
		/// setters; nothing pending is dropped.
		/// </summary>
		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			set
			{
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					Flush ();
				}
			}
		}

	}

}

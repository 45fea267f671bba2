/*
 * Exposes the register fields of the device at one I2C address as typed properties, backed by
 * value groups named in a register description file. The constructor loads that file through a
 * DorlenexMap and a DorlenexMaster, then __Init builds one transmit and one receive message per
 * value group and seeds each transmit message with its default data. Every getter runs a fresh
 * read transfer on its group's receive message and extracts one named field. Every setter writes
 * one field into the group's cached transmit message and then either transfers it at once or, with
 * AutoFlush off, marks the group so Flush sends it later. The integer each property passes is the
 * slot __Init filled for that property's group, so the two must stay in step.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
	public class Pcm1796
	{
		/// <summary>
		/// The register description file must be found in dorlenex_directory under the fixed name;
		/// __Init then throws if any expected value group id is missing from it.
		/// </summary>
		public Pcm1796(Board board,
			I2cAddress i2c_addr,
			string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// Binds this address to the file name; the DorlenexMaster built next receives the map
			// and resolves the file from the directory added above.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1796.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;
			// __Init runs last because it reads m_dorlenex_master and m_i2c_addr, both assigned
			// above.
			__Init();
		}
		
		/// <summary>
		/// Reads and writes go through different message objects. A read updates only the receive
		/// message, so the value last written here stays in the transmit message even after a read
		/// returns something else.
		/// </summary>
		public TypeAttenuationLevel AttenuationLeftATL
		{
			get
			{
				return (TypeAttenuationLevel) __GetValueUInt(0, "value__attenuation_left_atl");
			}
			set
			{
				__SetValueUInt(0, "value__attenuation_left_atl", (uint) value);
			}
		}
		
		public TypeAttenuationLevel AttenuationRightATR
		{
			get
			{
				return (TypeAttenuationLevel) __GetValueUInt(1, "value__attenuation_right_atr");
			}
			set
			{
				__SetValueUInt(1, "value__attenuation_right_atr", (uint) value);
			}
		}
		
		/// <summary>
		/// Slot 2 is shared by ATLD, FMT, DMF, DME and MUTE. Setting any one of them sends the
		/// whole cached transmit message for the group, so the other four go out with their
		/// defaults or with the values last set through this instance, not the values last read
		/// from the device.
		/// </summary>
		public TypeAudioControlAttenuationLoad AudioControlATLD
		{
			get
			{
				return (TypeAudioControlAttenuationLoad) __GetValueUInt(2, "value__audio_control_atld");
			}
			set
			{
				__SetValueUInt(2, "value__audio_control_atld", (uint) value);
			}
		}
		
		public TypeAudioControlDataFormat AudioControlFMT
		{
			get
			{
				return (TypeAudioControlDataFormat) __GetValueUInt(2, "value__audio_control_fmt");
			}
			set
			{
				__SetValueUInt(2, "value__audio_control_fmt", (uint) value);
			}
		}
		
		public TypeAudioControlSampling AudioControlDMF
		{
			get
			{
				return (TypeAudioControlSampling) __GetValueUInt(2, "value__audio_control_dmf");
			}
			set
			{
				__SetValueUInt(2, "value__audio_control_dmf", (uint) value);
			}
		}
		
		public TypeAudioControlDeEmphasis AudioControlDME
		{
			get
			{
				return (TypeAudioControlDeEmphasis) __GetValueUInt(2, "value__audio_control_dme");
			}
			set
			{
				__SetValueUInt(2, "value__audio_control_dme", (uint) value);
			}
		}
		
		public TypeAudioControlMute AudioControlMUTE
		{
			get
			{
				return (TypeAudioControlMute) __GetValueUInt(2, "value__audio_control_mute");
			}
			set
			{
				__SetValueUInt(2, "value__audio_control_mute", (uint) value);
			}
		}
		
		/// <summary>
		/// Slot 3 is shared by REV, ATS, OPE, DFMS, FLT and INZD, and follows the same rule: a
		/// write to one field also resends the cached values of the other five.
		/// </summary>
		public TypeOperationControlReversal OperationControlREV
		{
			get
			{
				return (TypeOperationControlReversal) __GetValueUInt(3, "value__operation_control_rev");
			}
			set
			{
				__SetValueUInt(3, "value__operation_control_rev", (uint) value);
			}
		}
		
		public TypeOperationControlRate OperationControlATS
		{
			get
			{
				return (TypeOperationControlRate) __GetValueUInt(3, "value__operation_control_ats");
			}
			set
			{
				__SetValueUInt(3, "value__operation_control_ats", (uint) value);
			}
		}
		
		public TypeOperationControlDac OperationControlOPE
		{
			get
			{
				return (TypeOperationControlDac) __GetValueUInt(3, "value__operation_control_ope");
			}
			set
			{
				__SetValueUInt(3, "value__operation_control_ope", (uint) value);
			}
		}
		
		public TypeOperationControlBypass OperationControlDFMS
		{
			get
			{
				return (TypeOperationControlBypass) __GetValueUInt(3, "value__operation_control_dfms");
			}
			set
			{
				__SetValueUInt(3, "value__operation_control_dfms", (uint) value);
			}
		}
		
		public TypeOperationControlFilter OperationControlFLT
		{
			get
			{
				return (TypeOperationControlFilter) __GetValueUInt(3, "value__operation_control_flt");
			}
			set
			{
				__SetValueUInt(3, "value__operation_control_flt", (uint) value);
			}
		}
		
		public TypeOperationControlZeroDetect OperationControlINZD
		{
			get
			{
				return (TypeOperationControlZeroDetect) __GetValueUInt(3, "value__operation_control_inzd");
			}
			set
			{
				__SetValueUInt(3, "value__operation_control_inzd", (uint) value);
			}
		}
		
		/// <summary>
		/// Slot 4 is shared by SRST, DSD, DFTH, MONO, CHSL and OS; writing any of them resends the
		/// other fields' cached transmit values.
		/// </summary>
		public TypeSignalControlReset SignalControlSRST
		{
			get
			{
				return (TypeSignalControlReset) __GetValueUInt(4, "value__signal_control_srst");
			}
			set
			{
				__SetValueUInt(4, "value__signal_control_srst", (uint) value);
			}
		}
		
		public TypeSignalControlMode SignalControlDSD
		{
			get
			{
				return (TypeSignalControlMode) __GetValueUInt(4, "value__signal_control_dsd");
			}
			set
			{
				__SetValueUInt(4, "value__signal_control_dsd", (uint) value);
			}
		}
		
		public TypeSignalControlFilter SignalControlDFTH
		{
			get
			{
				return (TypeSignalControlFilter) __GetValueUInt(4, "value__signal_control_dfth");
			}
			set
			{
				__SetValueUInt(4, "value__signal_control_dfth", (uint) value);
			}
		}
		
		public TypeSignalControlMono SignalControlMONO
		{
			get
			{
				return (TypeSignalControlMono) __GetValueUInt(4, "value__signal_control_mono");
			}
			set
			{
				__SetValueUInt(4, "value__signal_control_mono", (uint) value);
			}
		}
		
		public TypeSignalControlChannel SignalControlCHSL
		{
			get
			{
				return (TypeSignalControlChannel) __GetValueUInt(4, "value__signal_control_chsl");
			}
			set
			{
				__SetValueUInt(4, "value__signal_control_chsl", (uint) value);
			}
		}
		
		public TypeSignalControlSpeed SignalControlOS
		{
			get
			{
				return (TypeSignalControlSpeed) __GetValueUInt(4, "value__signal_control_os");
			}
			set
			{
				__SetValueUInt(4, "value__signal_control_os", (uint) value);
			}
		}
		
		/// <summary>
		/// Slot 5 is shared by DZ and PCMZ, so setting one also sends the cached value of the
		/// other.
		/// </summary>
		public TypeZeroOutputDsd ZeroOutputDZ
		{
			get
			{
				return (TypeZeroOutputDsd) __GetValueUInt(5, "value__zero_output_dz");
			}
			set
			{
				__SetValueUInt(5, "value__zero_output_dz", (uint) value);
			}
		}
		
		public TypeZeroOutputPcm ZeroOutputPCMZ
		{
			get
			{
				return (TypeZeroOutputPcm) __GetValueUInt(5, "value__zero_output_pcmz");
			}
			set
			{
				__SetValueUInt(5, "value__zero_output_pcmz", (uint) value);
			}
		}
		
		/// <summary>
		/// Read-only. Slots 6 and 7 get a transmit message in __Init, but no setter marks or sends
		/// them, so Flush never transfers them.
		/// </summary>
		public TypeZeroDetectionFlagRight ZeroDetectionZFGR
		{
			get
			{
				return (TypeZeroDetectionFlagRight) __GetValueUInt(6, "value__zero_detection_zfgr");
			}
		}
		
		public TypeZeroDetectionFlagLeft ZeroDetectionZFGL
		{
			get
			{
				return (TypeZeroDetectionFlagLeft) __GetValueUInt(6, "value__zero_detection_zfgl");
			}
		}
		
		/// <summary>
		/// The field is cast to byte, so only its low 8 bits are returned.
		/// </summary>
		public byte DeviceIDID
		{
			get
			{
				return (byte) __GetValueUInt(7, "value__device_id_id");
			}
		}
		
		/// <summary>
		/// Only Mute is pinned at 0 and Value_1200DB at 15. Each later name is one higher, so
		/// Value_1195DB is 16 and Value_0DB is 255, the top of the byte range. Raw values 1 to 14
		/// have no name and come back from the getter as unnamed enum values.
		/// </summary>
		public enum TypeAttenuationLevel : byte
		{
			Mute = 0,
			Value_1200DB = 15,
			Value_1195DB,
			Value_1190DB,
			Value_1185DB,
			Value_1180DB,
			Value_1175DB,
			Value_1170DB,
			Value_1165DB,
			Value_1160DB,
			Value_1155DB,
			Value_1150DB,
			Value_1145DB,
			Value_1140DB,
			Value_1135DB,
			Value_1130DB,
			Value_1125DB,
			Value_1120DB,
			Value_1115DB,
			Value_1110DB,
			Value_1105DB,
			Value_1100DB,
			Value_1095DB,
			Value_1090DB,
			Value_1085DB,
			Value_1080DB,
			Value_1075DB,
			Value_1070DB,
			Value_1065DB,
			Value_1060DB,
			Value_1055DB,
			Value_1050DB,
			Value_1045DB,
			Value_1040DB,
			Value_1035DB,
			Value_1030DB,
			Value_1025DB,
			Value_1020DB,
			Value_1015DB,
			Value_1010DB,
			Value_1005DB,
			Value_1000DB,
			Value_995DB,
			Value_990DB,
			Value_985DB,
			Value_980DB,
			Value_975DB,
			Value_970DB,
			Value_965DB,
			Value_960DB,
			Value_955DB,
			Value_950DB,
			Value_945DB,
			Value_940DB,
			Value_935DB,
			Value_930DB,
			Value_925DB,
			Value_920DB,
			Value_915DB,
			Value_910DB,
			Value_905DB,
			Value_900DB,
			Value_895DB,
			Value_890DB,
			Value_885DB,
			Value_880DB,
			Value_875DB,
			Value_870DB,
			Value_865DB,
			Value_860DB,
			Value_855DB,
			Value_850DB,
			Value_845DB,
			Value_840DB,
			Value_835DB,
			Value_830DB,
			Value_825DB,
			Value_820DB,
			Value_815DB,
			Value_810DB,
			Value_805DB,
			Value_800DB,
			Value_795DB,
			Value_790DB,
			Value_785DB,
			Value_780DB,
			Value_775DB,
			Value_770DB,
			Value_765DB,
			Value_760DB,
			Value_755DB,
			Value_750DB,
			Value_745DB,
			Value_740DB,
			Value_735DB,
			Value_730DB,
			Value_725DB,
			Value_720DB,
			Value_715DB,
			Value_710DB,
			Value_705DB,
			Value_700DB,
			Value_695DB,
			Value_690DB,
			Value_685DB,
			Value_680DB,
			Value_675DB,
			Value_670DB,
			Value_665DB,
			Value_660DB,
			Value_655DB,
			Value_650DB,
			Value_645DB,
			Value_640DB,
			Value_635DB,
			Value_630DB,
			Value_625DB,
			Value_620DB,
			Value_615DB,
			Value_610DB,
			Value_605DB,
			Value_600DB,
			Value_595DB,
			Value_590DB,
			Value_585DB,
			Value_580DB,
			Value_575DB,
			Value_570DB,
			Value_565DB,
			Value_560DB,
			Value_555DB,
			Value_550DB,
			Value_545DB,
			Value_540DB,
			Value_535DB,
			Value_530DB,
			Value_525DB,
			Value_520DB,
			Value_515DB,
			Value_510DB,
			Value_505DB,
			Value_500DB,
			Value_495DB,
			Value_490DB,
			Value_485DB,
			Value_480DB,
			Value_475DB,
			Value_470DB,
			Value_465DB,
			Value_460DB,
			Value_455DB,
			Value_450DB,
			Value_445DB,
			Value_440DB,
			Value_435DB,
			Value_430DB,
			Value_425DB,
			Value_420DB,
			Value_415DB,
			Value_410DB,
			Value_405DB,
			Value_400DB,
			Value_395DB,
			Value_390DB,
			Value_385DB,
			Value_380DB,
			Value_375DB,
			Value_370DB,
			Value_365DB,
			Value_360DB,
			Value_355DB,
			Value_350DB,
			Value_345DB,
			Value_340DB,
			Value_335DB,
			Value_330DB,
			Value_325DB,
			Value_320DB,
			Value_315DB,
			Value_310DB,
			Value_305DB,
			Value_300DB,
			Value_295DB,
			Value_290DB,
			Value_285DB,
			Value_280DB,
			Value_275DB,
			Value_270DB,
			Value_265DB,
			Value_260DB,
			Value_255DB,
			Value_250DB,
			Value_245DB,
			Value_240DB,
			Value_235DB,
			Value_230DB,
			Value_225DB,
			Value_220DB,
			Value_215DB,
			Value_210DB,
			Value_205DB,
			Value_200DB,
			Value_195DB,
			Value_190DB,
			Value_185DB,
			Value_180DB,
			Value_175DB,
			Value_170DB,
			Value_165DB,
			Value_160DB,
			Value_155DB,
			Value_150DB,
			Value_145DB,
			Value_140DB,
			Value_135DB,
			Value_130DB,
			Value_125DB,
			Value_120DB,
			Value_115DB,
			Value_110DB,
			Value_105DB,
			Value_100DB,
			Value_95DB,
			Value_90DB,
			Value_85DB,
			Value_80DB,
			Value_75DB,
			Value_70DB,
			Value_65DB,
			Value_60DB,
			Value_55DB,
			Value_50DB,
			Value_45DB,
			Value_40DB,
			Value_35DB,
			Value_30DB,
			Value_25DB,
			Value_20DB,
			Value_15DB,
			Value_10DB,
			Value_05DB,
			Value_0DB
		};
		
		public enum TypeAudioControlAttenuationLoad : byte
		{
			AttenuationControlDisabled = 0,
			AttenuationControlEnabled = 1
		};
		
		/// <summary>
		/// Raw values above 5 have no name; the getter's cast returns them as unnamed enum values.
		/// </summary>
		public enum TypeAudioControlDataFormat : byte
		{
			Value_16BitRightJustifiedStandardFormat = 0,
			Value_20BitRightJustifiedStandardFormat = 1,
			Value_24BitRightJustifiedStandardFormat = 2,
			Value_24BitLeftJustifiedMSBFirstFormat = 3,
			Value_16BitI2SFormat = 4,
			Value_24BitI2SFormat = 5
		};
		
		public enum TypeAudioControlDeEmphasis : byte
		{
			DeEmphasisDisabled = 0,
			DeEmphasisEnabled = 1
		};
		
		public enum TypeAudioControlMute : byte
		{
			MuteDisabled = 0,
			MuteEnabled = 1
		};
		
		public enum TypeAudioControlSampling : byte
		{
			SamplingFequencyDisabled = 0,
			SamplingFequency48KHz = 1,
			SamplingFequency441KHz = 2,
			SamplingFequency32KHz = 3
		};
		
		public enum TypeOperationControlBypass : byte
		{
			Monaural = 0,
			StereoInput = 1
		};
		
		public enum TypeOperationControlDac : byte
		{
			DACOperationEnabled = 0,
			DACOperationDisabled = 1
		};
		
		public enum TypeOperationControlFilter : byte
		{
			DigitalFilterSharpRollOff = 0,
			DigitalFilterSlowRollOff = 1
		};
		
		public enum TypeOperationControlRate : byte
		{
			AttenuationRateLRCK1 = 0,
			AttenuationRateLRCK2 = 1,
			AttenuationRateLRCK4 = 2,
			AttenuationRateLRCK8 = 3
		};
		
		public enum TypeOperationControlReversal : byte
		{
			OutputPhaseNormal = 0,
			OutputPhaseInverted = 1
		};
		
		public enum TypeOperationControlZeroDetect : byte
		{
			InfiniteZeroDetectMuteDisabled = 0,
			InfiniteZeroDetectMuteEnabled = 1
		};
		
		public enum TypeSignalControlChannel : byte
		{
			LChannelSelected = 0,
			RChannelSelected = 1
		};
		
		public enum TypeSignalControlFilter : byte
		{
			DigitalFilterEnabled = 0,
			DigitalFilterBypassedForExternalFilter = 1
		};
		
		public enum TypeSignalControlMode : byte
		{
			DSDInterfaceModeDisabled = 0,
			DSDInterfaceModeEnabled = 1
		};
		
		public enum TypeSignalControlMono : byte
		{
			StereoMode = 0,
			MonauralMode = 1
		};
		
		public enum TypeSignalControlReset : byte
		{
			SystemResetNormalOperation = 0,
			SystemResetOperationOneResetPulse = 1
		};
		
		public enum TypeSignalControlSpeed : byte
		{
			OperationSpeed64XFs = 0,
			OperationSpeed32XFs = 1,
			OperationSpeed128XFs = 2
		};
		
		/// <summary>
		/// Read back only, through the read-only ZeroDetectionZFGL property; there is no setter for
		/// it.
		/// </summary>
		public enum TypeZeroDetectionFlagLeft : byte
		{
			LChannelZeroNotDetected = 0,
			LChannelZeroDetected = 1
		};
		
		public enum TypeZeroDetectionFlagRight : byte
		{
			RChannelZeroNotDetected = 0,
			RChannelZeroDetected = 1
		};
		
		public enum TypeZeroOutputDsd : byte
		{
			ZeroOutputDisabled = 0,
			ZeroOutputEvenPatternDetect = 1,
			ZeroOutput96HPatternDetect = 2
		};
		
		public enum TypeZeroOutputPcm : byte
		{
			PCMZeroOutputDisabled = 0,
			PCMZeroOutputEnabled = 1
		};
		
		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;
		private I2cAddress m_i2c_addr;
		
		/// <summary>
		/// Both arrays are indexed by slot. m_msgs_rx is typed as the base message so that a slot
		/// can reuse its transmit object when __InitMsgs is called with process_call true.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		private DorlenexMasterMessage[] m_msgs_rx;
		
		/// <summary>
		/// Looks up the group by the id of its first field. A missing id means the loaded file does
		/// not match this class, so construction fails with an exception. Only this one id per
		/// group is checked here; the other field ids are first used by get_DataAsUInt or
		/// set_DataAsUInt. With process_call true, a slot reads and writes through one shared
		/// object. Every call in __Init passes false, so each slot has its own receive message.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int vg_idx = value_groups.FindIndexById(id);
			if (vg_idx == -1)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
			if (process_call == false)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}
		
		/// <summary>
		/// All three arrays have length 8, because Flush walks m_tx_flush_needed and uses the same
		/// index into m_msgs_tx. All eight slots are filled before the foreach calls SetDefaultData
		/// on each transmit message. Nothing is transferred here, so the device is untouched until
		/// the first setter call.
		/// </summary>
		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			m_msgs_tx = new DorlenexMasterMessageTx[8];
			m_msgs_rx = new DorlenexMasterMessage[8];
			m_tx_flush_needed = new bool[8];
			__InitMsgs(value_groups, 0, "value__attenuation_left_atl", false);
			__InitMsgs(value_groups, 1, "value__attenuation_right_atr", false);
			__InitMsgs(value_groups, 2, "value__audio_control_atld", false);
			__InitMsgs(value_groups, 3, "value__operation_control_rev", false);
			__InitMsgs(value_groups, 4, "value__signal_control_srst", false);
			__InitMsgs(value_groups, 5, "value__zero_output_dz", false);
			__InitMsgs(value_groups, 6, "value__zero_detection_zfgr", false);
			__InitMsgs(value_groups, 7, "value__device_id_id", false);
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		}
		
		/// <summary>
		/// With auto flush on, each setter sends at once. Otherwise only the slot's flag is set, so
		/// several writes to one slot collapse into a single later transfer carrying the latest
		/// values.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		}
		
		/// <summary>
		/// Always performs a bus transfer before extracting the field. Reading two fields of one
		/// group therefore costs two transfers, and writes still waiting for Flush are not visible
		/// in the result.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		
		/// <summary>
		/// The cached transmit data is updated before the transfer decision, so a deferred Flush
		/// sends the newest value.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		
		/// <summary>
		/// One flag per slot. Flags are set only while auto flush is off, and Flush clears them.
		/// </summary>
		private bool[] m_tx_flush_needed;

		private bool m_tx_auto_flush;
		
/// <summary>
/// Writes all data to I2C Master if auto flush is off
/// </summary>		
		public void Flush()
		{
			// Slots are sent in ascending index order. Each flag is cleared only after its
			// transfer returns, so if TransferData throws, that slot and every later flagged slot
			// stay pending for the next Flush.
			for (int flush_needed_idx = 0; flush_needed_idx < m_tx_flush_needed.Length; flush_needed_idx++)
			{
				if (m_tx_flush_needed[flush_needed_idx])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[flush_needed_idx]);
					m_tx_flush_needed[flush_needed_idx] = false;
				}
			}
		}

/// <summary>
/// Wether to auto flush. If this flag is off you need to call Flush manually to write all buffered data to the I2C Master
/// </summary>		
		public bool AutoFlush
		{
			get
			{
				return m_tx_auto_flush;
			}
			
			set
			{
				// Switching auto flush on sends everything still pending; switching it off only
				// stores the flag. Setting true while already true still calls Flush, which then
				// finds no flags set.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					Flush();
				}
			}
		}
	}
}

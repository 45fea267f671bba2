/*
 * Exposes one device at a single I2C address as typed properties. Each property is a named field
 * inside one of 18 message slots built from a DORLENEX register description. A getter transfers
 * that slot's receive message over the bus and then extracts the field by its id. A setter writes
 * the field into the slot's transmit buffer and either sends it at once or, when AutoFlush is off,
 * marks the slot for a later Flush. Because several properties share one slot, a write carries
 * every field of that slot as it stands in the transmit buffer, which starts from default data and
 * is never refreshed from reads.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
	public class Pcm1681Q1
	{
		/// <summary>
		/// Created by the constructor for this instance alone; it carries the search directory and
		/// the single file binding for m_i2c_addr.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
		/// <summary>
		/// Transmit buffer per slot, indexed 0 to 17 as the properties use them; a setter changes
		/// only its named field, so the other fields in that slot keep whatever value was last
		/// buffered.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Declared with the base message type so a slot can hold either its own receive message
		/// or, when __InitMsgs gets process_call true, the same object as the transmit slot; every
		/// call in __Init passes false.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// Starts true in the constructor; while false, setters change only the buffers and mark
		/// slots in m_tx_flush_needed.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// One dirty flag per slot, same length as the message arrays; a single flag stands for any
		/// number of writes to that slot and turns them into one transfer at the next Flush.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// The DORLENEX file name is fixed, and dorlenex_directory is added to the search list before the map
		/// is bound to this address, so the file must be findable there or through directories the
		/// map already holds.
		/// </summary>
		public Pcm1681Q1(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1681-q1.dorlenex");
			// The master is built over the map after the directory and file binding are in place,
			// and __Init reads both the master and m_i2c_addr, so these assignments must come
			// before that call.
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;

			// If __Init throws because a group id is missing, the exception leaves the constructor
			// and no usable instance is returned.
			this.__Init();
		}

		/// <summary>
		/// Each named code is 0xFF minus the number in the member name divided by 5: Value_00DB is
		/// 0xFF, Value_05DB is 0xFE, and Value_630DB is 0xFF minus 126, which is 0x81. Codes 0x01
		/// to 0x80 have no member, and Mute is 0x00. A getter that reads an unnamed code still
		/// returns it, as an unnamed enum value, because the cast does no check.
		/// </summary>
		public enum TypeAttenuation : byte
		{
			Mute = 0x00,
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
			Value_00DB = 0xFF,
		}

		/// <summary>
		/// Attenuation1 to 6 use slots 0 to 5 in order, but channels 7 and 8 are in slots 14 and
		/// 15, so past channel 6 the slot index no longer follows the channel number.
		/// </summary>
		public TypeAttenuation Attenuation1AT1
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(0, "value__attenuation1_at1");
			}
			set
			{
				// The cast widens the byte-based enum, and nothing here checks the range, so any
				// byte value, named or not, is buffered as given.
				this.__SetValueUInt(0, "value__attenuation1_at1", (uint)value);
			}
		}

		public TypeAttenuation Attenuation2AT2
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(1, "value__attenuation2_at2");
			}
			set
			{
				this.__SetValueUInt(1, "value__attenuation2_at2", (uint)value);
			}
		}

		public TypeAttenuation Attenuation3AT3
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(2, "value__attenuation3_at3");
			}
			set
			{
				this.__SetValueUInt(2, "value__attenuation3_at3", (uint)value);
			}
		}

		public TypeAttenuation Attenuation4AT4
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(3, "value__attenuation4_at4");
			}
			set
			{
				this.__SetValueUInt(3, "value__attenuation4_at4", (uint)value);
			}
		}

		public TypeAttenuation Attenuation5AT5
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(4, "value__attenuation5_at5");
			}
			set
			{
				this.__SetValueUInt(4, "value__attenuation5_at5", (uint)value);
			}
		}

		public TypeAttenuation Attenuation6AT6
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(5, "value__attenuation6_at6");
			}
			set
			{
				this.__SetValueUInt(5, "value__attenuation6_at6", (uint)value);
			}
		}

		/// <summary>
		/// The eight Mute1 enums share one shape, 0x00 disabled and 0x01 enabled, but are distinct
		/// types, so one channel's value needs an explicit cast before it can be assigned to
		/// another channel's property.
		/// </summary>
		public enum TypeMute1Vout1 : byte
		{
			Vout1MuteDisabled = 0x00,
			Vout1MuteEnabled = 0x01,
		}

		public enum TypeMute1Vout2 : byte
		{
			Vout2MuteDisabled = 0x00,
			Vout2MuteEnabled = 0x01,
		}

		public enum TypeMute1Vout3 : byte
		{
			Vout3MuteDisabled = 0x00,
			Vout3MuteEnabled = 0x01,
		}

		public enum TypeMute1Vout4 : byte
		{
			Vout4MuteDisabled = 0x00,
			Vout4MuteEnabled = 0x01,
		}

		public enum TypeMute1Vout5 : byte
		{
			Vout5MuteDisabled = 0x00,
			Vout5MuteEnabled = 0x01,
		}

		public enum TypeMute1Vout6 : byte
		{
			Vout6MuteDisabled = 0x00,
			Vout6MuteEnabled = 0x01,
		}

		public enum TypeMute1Vout7 : byte
		{
			Vout7MuteDisabled = 0x00,
			Vout7MuteEnabled = 0x01,
		}

		public enum TypeMute1Vout8 : byte
		{
			Vout8MuteDisabled = 0x00,
			Vout8MuteEnabled = 0x01,
		}

		/// <summary>
		/// All eight Mute1 properties use slot 6, whose group was found by the id
		/// value__mute1_mut8, and each reads or writes its own field by id inside that one message.
		/// Setting Mute1MUT1 therefore also sends MUT2 to MUT8 as they stand in the transmit
		/// buffer, not as last read from the device.
		/// </summary>
		public TypeMute1Vout8 Mute1MUT8
		{
			get
			{
				return (TypeMute1Vout8)this.__GetValueUInt(6, "value__mute1_mut8");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut8", (uint)value);
			}
		}

		public TypeMute1Vout7 Mute1MUT7
		{
			get
			{
				return (TypeMute1Vout7)this.__GetValueUInt(6, "value__mute1_mut7");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut7", (uint)value);
			}
		}

		public TypeMute1Vout6 Mute1MUT6
		{
			get
			{
				return (TypeMute1Vout6)this.__GetValueUInt(6, "value__mute1_mut6");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut6", (uint)value);
			}
		}

		public TypeMute1Vout5 Mute1MUT5
		{
			get
			{
				return (TypeMute1Vout5)this.__GetValueUInt(6, "value__mute1_mut5");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut5", (uint)value);
			}
		}

		public TypeMute1Vout4 Mute1MUT4
		{
			get
			{
				return (TypeMute1Vout4)this.__GetValueUInt(6, "value__mute1_mut4");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut4", (uint)value);
			}
		}

		public TypeMute1Vout3 Mute1MUT3
		{
			get
			{
				return (TypeMute1Vout3)this.__GetValueUInt(6, "value__mute1_mut3");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut3", (uint)value);
			}
		}

		public TypeMute1Vout2 Mute1MUT2
		{
			get
			{
				return (TypeMute1Vout2)this.__GetValueUInt(6, "value__mute1_mut2");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut2", (uint)value);
			}
		}

		public TypeMute1Vout1 Mute1MUT1
		{
			get
			{
				return (TypeMute1Vout1)this.__GetValueUInt(6, "value__mute1_mut1");
			}
			set
			{
				this.__SetValueUInt(6, "value__mute1_mut1", (uint)value);
			}
		}

		/// <summary>
		/// Opposite in sense to the mute enums: 0x00 is the Enabled member and 0x01 the Disabled
		/// one.
		/// </summary>
		public enum TypeDacControl1Dac1 : byte
		{
			DAC1OperationEnabled = 0x00,
			DAC1OperationDisabled = 0x01,
		}

		public enum TypeDacControl1Dac2 : byte
		{
			DAC2OperationEnabled = 0x00,
			DAC2OperationDisabled = 0x01,
		}

		public enum TypeDacControl1Dac3 : byte
		{
			DAC3OperationEnabled = 0x00,
			DAC3OperationDisabled = 0x01,
		}

		public enum TypeDacControl1Dac4 : byte
		{
			DAC4OperationEnabled = 0x00,
			DAC4OperationDisabled = 0x01,
		}

		public enum TypeDacControl1Dac5 : byte
		{
			DAC5OperationEnabled = 0x00,
			DAC5OperationDisabled = 0x01,
		}

		public enum TypeDacControl1Dac6 : byte
		{
			DAC6OperationEnabled = 0x00,
			DAC6OperationDisabled = 0x01,
		}

		public enum TypeDacControl1Dac7 : byte
		{
			DAC7OperationEnabled = 0x00,
			DAC7OperationDisabled = 0x01,
		}

		public enum TypeDacControl1Dac8 : byte
		{
			DAC8OperationEnabled = 0x00,
			DAC8OperationDisabled = 0x01,
		}

		/// <summary>
		/// All DACControl1 fields share slot 7; with AutoFlush off, changing several of them marks
		/// slot 7 once, and Flush sends them together in a single transfer.
		/// </summary>
		public TypeDacControl1Dac8 DACControl1DAC8
		{
			get
			{
				return (TypeDacControl1Dac8)this.__GetValueUInt(7, "value__dac_control1_dac8");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac8", (uint)value);
			}
		}

		public TypeDacControl1Dac7 DACControl1DAC7
		{
			get
			{
				return (TypeDacControl1Dac7)this.__GetValueUInt(7, "value__dac_control1_dac7");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac7", (uint)value);
			}
		}

		public TypeDacControl1Dac6 DACControl1DAC6
		{
			get
			{
				return (TypeDacControl1Dac6)this.__GetValueUInt(7, "value__dac_control1_dac6");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac6", (uint)value);
			}
		}

		public TypeDacControl1Dac5 DACControl1DAC5
		{
			get
			{
				return (TypeDacControl1Dac5)this.__GetValueUInt(7, "value__dac_control1_dac5");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac5", (uint)value);
			}
		}

		public TypeDacControl1Dac4 DACControl1DAC4
		{
			get
			{
				return (TypeDacControl1Dac4)this.__GetValueUInt(7, "value__dac_control1_dac4");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac4", (uint)value);
			}
		}

		public TypeDacControl1Dac3 DACControl1DAC3
		{
			get
			{
				return (TypeDacControl1Dac3)this.__GetValueUInt(7, "value__dac_control1_dac3");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac3", (uint)value);
			}
		}

		public TypeDacControl1Dac2 DACControl1DAC2
		{
			get
			{
				return (TypeDacControl1Dac2)this.__GetValueUInt(7, "value__dac_control1_dac2");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac2", (uint)value);
			}
		}

		public TypeDacControl1Dac1 DACControl1DAC1
		{
			get
			{
				return (TypeDacControl1Dac1)this.__GetValueUInt(7, "value__dac_control1_dac1");
			}
			set
			{
				this.__SetValueUInt(7, "value__dac_control1_dac1", (uint)value);
			}
		}

		public enum TypeFilterRollOff : byte
		{
			RollOffControlSharpRollOff = 0x00,
			RollOffControlSlowRollOff = 0x01,
		}

		/// <summary>
		/// FilterFLT and FilterFMT share slot 8, so setting one also sends the other's buffered
		/// value, and reading both costs two bus transfers because each getter transfers again.
		/// </summary>
		public TypeFilterRollOff FilterFLT
		{
			get
			{
				return (TypeFilterRollOff)this.__GetValueUInt(8, "value__filter_flt");
			}
			set
			{
				this.__SetValueUInt(8, "value__filter_flt", (uint)value);
			}
		}

		/// <summary>
		/// Codes are not contiguous: 0x01 and 0x02 have no member, so a read that returns either
		/// gives an unnamed value.
		/// </summary>
		public enum TypeFilterInterfaceFormat : byte
		{
			AudioDataFormatRightJustifiedFormat24Bit = 0x00,
			AudioDataFormatRightJustifiedFormat16Bit = 0x03,
			AudioDataFormatI2SFormat16To24Bit = 0x04,
			AudioDataFormatLeftJustifiedFormat16To24Bit = 0x05,
			AudioDataFormatI2STDMFormat24Bit = 0x06,
			AudioDataFormatLeftJustifiedTDMFormat24Bit = 0x07,
			AudioDataFormatI2SDSPFormat25Bit = 0x08,
			AudioDataFormatLeftJustifiedDSPFormat24Bit = 0x09,
		}

		public TypeFilterInterfaceFormat FilterFMT
		{
			get
			{
				return (TypeFilterInterfaceFormat)this.__GetValueUInt(8, "value__filter_fmt");
			}
			set
			{
				this.__SetValueUInt(8, "value__filter_fmt", (uint)value);
			}
		}

		public enum TypeDeEmphasisReset : byte
		{
			SoftResetDisabled = 0x00,
			SoftResetEnabled = 0x01,
		}

		/// <summary>
		/// Five properties share slot 9 (SRST, ZREV, DREV, DMF, DMC), so setting DeEmphasisSRST
		/// also sends the other four from the transmit buffer.
		/// </summary>
		public TypeDeEmphasisReset DeEmphasisSRST
		{
			get
			{
				return (TypeDeEmphasisReset)this.__GetValueUInt(9, "value__de_emphasis_srst");
			}
			set
			{
				this.__SetValueUInt(9, "value__de_emphasis_srst", (uint)value);
			}
		}

		public enum TypeDeEmphasisZeroFlag : byte
		{
			ZeroFlagPinsHighAtZeroDetect = 0x00,
			ZeroFlagPinsLowAtZeroDetect = 0x01,
		}

		public TypeDeEmphasisZeroFlag DeEmphasisZREV
		{
			get
			{
				return (TypeDeEmphasisZeroFlag)this.__GetValueUInt(9, "value__de_emphasis_zrev");
			}
			set
			{
				this.__SetValueUInt(9, "value__de_emphasis_zrev", (uint)value);
			}
		}

		public enum TypeDeEmphasisOutput : byte
		{
			OutputPhaseNormalOutput = 0x00,
			OutputPhaseInvertedOutput = 0x01,
		}

		public TypeDeEmphasisOutput DeEmphasisDREV
		{
			get
			{
				return (TypeDeEmphasisOutput)this.__GetValueUInt(9, "value__de_emphasis_drev");
			}
			set
			{
				this.__SetValueUInt(9, "value__de_emphasis_drev", (uint)value);
			}
		}

		/// <summary>
		/// Only 0x00 to 0x02 are named; any other code read back here has no member.
		/// </summary>
		public enum TypeDeEmphasisSampling : byte
		{
			SamplingRate441KHz = 0x00,
			SamplingRate48KHz = 0x01,
			SamplingRate32KHz = 0x02,
		}

		public TypeDeEmphasisSampling DeEmphasisDMF
		{
			get
			{
				return (TypeDeEmphasisSampling)this.__GetValueUInt(9, "value__de_emphasis_dmf");
			}
			set
			{
				this.__SetValueUInt(9, "value__de_emphasis_dmf", (uint)value);
			}
		}

		public enum TypeDeEmphasisChannel : byte
		{
			DeEmphasisDisabledForAllChannels = 0x00,
			DeEmphasisEnabledForAllChannels = 0x01,
		}

		public TypeDeEmphasisChannel DeEmphasisDMC
		{
			get
			{
				return (TypeDeEmphasisChannel)this.__GetValueUInt(9, "value__de_emphasis_dmc");
			}
			set
			{
				this.__SetValueUInt(9, "value__de_emphasis_dmc", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev8 : byte
		{
			OutputPhaseVout8NormalOutput = 0x00,
			OutputPhaseVout8InvertedOutput = 0x01,
		}

		/// <summary>
		/// The eight output-phase fields share slot 10, looked up by value__output_phase_rev8, and
		/// follow the same shared-slot write rule as the mute fields.
		/// </summary>
		public TypeOutputPhaseRev8 OutputPhaseREV8
		{
			get
			{
				return (TypeOutputPhaseRev8)this.__GetValueUInt(10, "value__output_phase_rev8");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev8", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev7 : byte
		{
			OutputPhaseVout7NormalOutput = 0x00,
			OutputPhaseVout7InvertedOutput = 0x01,
		}

		public TypeOutputPhaseRev7 OutputPhaseREV7
		{
			get
			{
				return (TypeOutputPhaseRev7)this.__GetValueUInt(10, "value__output_phase_rev7");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev7", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev6 : byte
		{
			OutputPhaseVout6NormalOutput = 0x00,
			OutputPhaseVout6InvertedOutput = 0x01,
		}

		public TypeOutputPhaseRev6 OutputPhaseREV6
		{
			get
			{
				return (TypeOutputPhaseRev6)this.__GetValueUInt(10, "value__output_phase_rev6");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev6", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev5 : byte
		{
			OutputPhaseVout5NormalOutput = 0x00,
			OutputPhaseVout5InvertedOutput = 0x01,
		}

		public TypeOutputPhaseRev5 OutputPhaseREV5
		{
			get
			{
				return (TypeOutputPhaseRev5)this.__GetValueUInt(10, "value__output_phase_rev5");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev5", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev4 : byte
		{
			OutputPhaseVout4NormalOutput = 0x00,
			OutputPhaseVout4InvertedOutput = 0x01,
		}

		public TypeOutputPhaseRev4 OutputPhaseREV4
		{
			get
			{
				return (TypeOutputPhaseRev4)this.__GetValueUInt(10, "value__output_phase_rev4");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev4", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev3 : byte
		{
			OutputPhaseVout3NormalOutput = 0x00,
			OutputPhaseVout3InvertedOutput = 0x01,
		}

		public TypeOutputPhaseRev3 OutputPhaseREV3
		{
			get
			{
				return (TypeOutputPhaseRev3)this.__GetValueUInt(10, "value__output_phase_rev3");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev3", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev2 : byte
		{
			OutputPhaseVout2NormalOutput = 0x00,
			OutputPhaseVout2InvertedOutput = 0x01,
		}

		public TypeOutputPhaseRev2 OutputPhaseREV2
		{
			get
			{
				return (TypeOutputPhaseRev2)this.__GetValueUInt(10, "value__output_phase_rev2");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev2", (uint)value);
			}
		}

		public enum TypeOutputPhaseRev1 : byte
		{
			OutputPhaseVout1NormalOutput = 0x00,
			OutputPhaseVout1InvertedOutput = 0x01,
		}

		public TypeOutputPhaseRev1 OutputPhaseREV1
		{
			get
			{
				return (TypeOutputPhaseRev1)this.__GetValueUInt(10, "value__output_phase_rev1");
			}
			set
			{
				this.__SetValueUInt(10, "value__output_phase_rev1", (uint)value);
			}
		}

		public enum TypeRateControlOver : byte
		{
			DependingOnFs64x32x16xOversamplingNarrowMode = 0x00,
			DependingOnFs128x64x32xOversamplingWideMode = 0x01,
		}

		/// <summary>
		/// OVER and FLT1 to FLT4 share slot 11, so a write to any one of them also sends the other
		/// four as buffered.
		/// </summary>
		public TypeRateControlOver RateControlOVER
		{
			get
			{
				return (TypeRateControlOver)this.__GetValueUInt(11, "value__rate_control_over");
			}
			set
			{
				this.__SetValueUInt(11, "value__rate_control_over", (uint)value);
			}
		}

		public enum TypeRateControlRollOffData4 : byte
		{
			Data4SharpRollOff = 0x00,
			Data4SlowRollOff = 0x01,
		}

		public TypeRateControlRollOffData4 RateControlFLT4
		{
			get
			{
				return (TypeRateControlRollOffData4)this.__GetValueUInt(11, "value__rate_control_flt4");
			}
			set
			{
				this.__SetValueUInt(11, "value__rate_control_flt4", (uint)value);
			}
		}

		public enum TypeRateControlRollOffData3 : byte
		{
			Data3SharpRollOff = 0x00,
			Data3SlowRollOff = 0x01,
		}

		public TypeRateControlRollOffData3 RateControlFLT3
		{
			get
			{
				return (TypeRateControlRollOffData3)this.__GetValueUInt(11, "value__rate_control_flt3");
			}
			set
			{
				this.__SetValueUInt(11, "value__rate_control_flt3", (uint)value);
			}
		}

		public enum TypeRateControlRollOffData2 : byte
		{
			Data2SharpRollOff = 0x00,
			Data2SlowRollOff = 0x01,
		}

		public TypeRateControlRollOffData2 RateControlFLT2
		{
			get
			{
				return (TypeRateControlRollOffData2)this.__GetValueUInt(11, "value__rate_control_flt2");
			}
			set
			{
				this.__SetValueUInt(11, "value__rate_control_flt2", (uint)value);
			}
		}

		public enum TypeRateControlRollOffData1 : byte
		{
			Data1SharpRollOff = 0x00,
			Data1SlowRollOff = 0x01,
		}

		public TypeRateControlRollOffData1 RateControlFLT1
		{
			get
			{
				return (TypeRateControlRollOffData1)this.__GetValueUInt(11, "value__rate_control_flt1");
			}
			set
			{
				this.__SetValueUInt(11, "value__rate_control_flt1", (uint)value);
			}
		}

		public enum TypeModeSelectDams : byte
		{
			AttenuationModeFineStep05DBStepRange063DB = 0x00,
			AttenuationModeWideStep1DBStepRange0100DB = 0x01,
		}

		/// <summary>
		/// DAMS and AZRO share slot 12; changing DAMS does not alter the buffered attenuation codes
		/// in slots 0 to 5, 14 and 15.
		/// </summary>
		public TypeModeSelectDams ModeSelectDAMS
		{
			get
			{
				return (TypeModeSelectDams)this.__GetValueUInt(12, "value__mode_select_dams");
			}
			set
			{
				this.__SetValueUInt(12, "value__mode_select_dams", (uint)value);
			}
		}

		public enum TypeModeSelectZeroFlag : byte
		{
			ChannelCombinationZR1DATA1LCHZR2DATA1RCH = 0x00,
			ChannelCombinationZR1DATA1DATA4ZR2DATA1DAT4 = 0x01,
			ChannelCombinationZR1DATA4ZR2DATA1DATA3 = 0x02,
			ChannelCombinationZR1DATA1ZR2DATA2DATA4 = 0x03,
		}

		public TypeModeSelectZeroFlag ModeSelectAZRO
		{
			get
			{
				return (TypeModeSelectZeroFlag)this.__GetValueUInt(12, "value__mode_select_azro");
			}
			set
			{
				this.__SetValueUInt(12, "value__mode_select_azro", (uint)value);
			}
		}

		public enum TypeDetectStatusZero8 : byte
		{
			Channel8ZeroStateDetected = 0x00,
			Channel8ZeroStateNotDetected = 0x01,
		}

		/// <summary>
		/// The DetectStatus fields in slot 13 have getters only, so no code in this class ever
		/// marks slot 13 and Flush never sends it. Each read is a fresh bus transfer, so polling
		/// all eight values costs eight transfers.
		/// </summary>
		public TypeDetectStatusZero8 DetectStatusZERO8
		{
			get
			{
				return (TypeDetectStatusZero8)this.__GetValueUInt(13, "value__detect_status_zero8");
			}
		}

		public enum TypeDetectStatusZero7 : byte
		{
			Channel7ZeroStateDetected = 0x00,
			Channel7ZeroStateNotDetected = 0x01,
		}

		public TypeDetectStatusZero7 DetectStatusZERO7
		{
			get
			{
				return (TypeDetectStatusZero7)this.__GetValueUInt(13, "value__detect_status_zero7");
			}
		}

		public enum TypeDetectStatusZero6 : byte
		{
			Channel6ZeroStateDetected = 0x00,
			Channel6ZeroStateNotDetected = 0x01,
		}

		public TypeDetectStatusZero6 DetectStatusZERO6
		{
			get
			{
				return (TypeDetectStatusZero6)this.__GetValueUInt(13, "value__detect_status_zero6");
			}
		}

		public enum TypeDetectStatusZero5 : byte
		{
			Channel5ZeroStateDetected = 0x00,
			Channel5ZeroStateNotDetected = 0x01,
		}

		public TypeDetectStatusZero5 DetectStatusZERO5
		{
			get
			{
				return (TypeDetectStatusZero5)this.__GetValueUInt(13, "value__detect_status_zero5");
			}
		}

		public enum TypeDetectStatusZero4 : byte
		{
			Channel4ZeroStateDetected = 0x00,
			Channel4ZeroStateNotDetected = 0x01,
		}

		public TypeDetectStatusZero4 DetectStatusZERO4
		{
			get
			{
				return (TypeDetectStatusZero4)this.__GetValueUInt(13, "value__detect_status_zero4");
			}
		}

		public enum TypeDetectStatusZero3 : byte
		{
			Channel3ZeroStateDetected = 0x00,
			Channel3ZeroStateNotDetected = 0x01,
		}

		public TypeDetectStatusZero3 DetectStatusZERO3
		{
			get
			{
				return (TypeDetectStatusZero3)this.__GetValueUInt(13, "value__detect_status_zero3");
			}
		}

		public enum TypeDetectStatusZero2 : byte
		{
			Channel2ZeroStateDetected = 0x00,
			Channel2ZeroStateNotDetected = 0x01,
		}

		public TypeDetectStatusZero2 DetectStatusZERO2
		{
			get
			{
				return (TypeDetectStatusZero2)this.__GetValueUInt(13, "value__detect_status_zero2");
			}
		}

		public enum TypeDetectStatusZero1 : byte
		{
			Channel1ZeroStateDetected = 0x00,
			Channel1ZeroStateNotDetected = 0x01,
		}

		public TypeDetectStatusZero1 DetectStatusZERO1
		{
			get
			{
				return (TypeDetectStatusZero1)this.__GetValueUInt(13, "value__detect_status_zero1");
			}
		}

		/// <summary>
		/// Channel 7 attenuation sits in slot 14 and channel 8 in slot 15, each looked up by its
		/// own id.
		/// </summary>
		public TypeAttenuation Attenuation7AT7
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(14, "value__attenuation7_at7");
			}
			set
			{
				this.__SetValueUInt(14, "value__attenuation7_at7", (uint)value);
			}
		}

		public TypeAttenuation Attenuation8AT8
		{
			get
			{
				return (TypeAttenuation)this.__GetValueUInt(15, "value__attenuation8_at8");
			}
			set
			{
				this.__SetValueUInt(15, "value__attenuation8_at8", (uint)value);
			}
		}

		public enum TypeMute2Vout7 : byte
		{
			Vout7MuteDisabled = 0x00,
			Vout7MuteEnabled = 0x01,
		}

		public enum TypeMute2Vout8 : byte
		{
			Vout8MuteDisabled = 0x00,
			Vout8MuteEnabled = 0x01,
		}

		/// <summary>
		/// Mute2 holds channels 7 and 8 in slot 16, apart from Mute1MUT7 and Mute1MUT8 in slot 6;
		/// each property reads and writes only its own slot, and the class does nothing to keep the
		/// two pairs in step.
		/// </summary>
		public TypeMute2Vout8 Mute2MUT8
		{
			get
			{
				return (TypeMute2Vout8)this.__GetValueUInt(16, "value__mute2_mut8");
			}
			set
			{
				this.__SetValueUInt(16, "value__mute2_mut8", (uint)value);
			}
		}

		public TypeMute2Vout7 Mute2MUT7
		{
			get
			{
				return (TypeMute2Vout7)this.__GetValueUInt(16, "value__mute2_mut7");
			}
			set
			{
				this.__SetValueUInt(16, "value__mute2_mut7", (uint)value);
			}
		}

		public enum TypeDacControl2Dac7 : byte
		{
			DAC7OperationEnabled = 0x00,
			DAC7OperationDisabled = 0x01,
		}

		public enum TypeDacControl2Dac8 : byte
		{
			DAC8OperationEnabled = 0x00,
			DAC8OperationDisabled = 0x01,
		}

		/// <summary>
		/// DACControl2 uses slot 17 and mirrors the Mute2 arrangement: its channel 7 and 8 fields
		/// are separate from DACControl1DAC7 and DACControl1DAC8 in slot 7.
		/// </summary>
		public TypeDacControl2Dac8 DACControl2DAC8
		{
			get
			{
				return (TypeDacControl2Dac8)this.__GetValueUInt(17, "value__dac_control2_dac8");
			}
			set
			{
				this.__SetValueUInt(17, "value__dac_control2_dac8", (uint)value);
			}
		}

		public TypeDacControl2Dac7 DACControl2DAC7
		{
			get
			{
				return (TypeDacControl2Dac7)this.__GetValueUInt(17, "value__dac_control2_dac7");
			}
			set
			{
				this.__SetValueUInt(17, "value__dac_control2_dac7", (uint)value);
			}
		}

		/// <summary>
		/// Binds slot idx to the value group found by id. The id names one field of the group, and
		/// the properties then reach that group's other fields through the same two messages by
		/// their own ids.
		/// </summary>
		private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int value_group_idx = value_groups.FindIndexById(id);
			// An id missing from the loaded DORLENEX file means the file does not describe this
			// register layout, so construction stops here instead of failing later on a null
			// message.
			if (value_group_idx == -1)
			{
				throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
			}
			m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
			// With process_call true the slot would reuse its transmit message for reads, leaving
			// both arrays pointing at one object.
			if (!process_call)
			{
				m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		private void __Init()
		{
			// Groups come from the file bound to m_i2c_addr in the constructor.
			brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// Size 18 covers slot indexes 0 to 17 used by the properties. A new slot needs all
			// three arrays grown and its own __InitMsgs call; otherwise its message is null or the
			// index is out of range.
			m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[18];
			m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[18];
			m_tx_flush_needed = new bool[18];
			// Each id here is the first field the properties list for that slot, such as slot 6 by
			// value__mute1_mut8; the other fields of a group need no entry of their own.
			this.__InitMsgs(value_groups, 0, "value__attenuation1_at1", false);
			this.__InitMsgs(value_groups, 1, "value__attenuation2_at2", false);
			this.__InitMsgs(value_groups, 2, "value__attenuation3_at3", false);
			this.__InitMsgs(value_groups, 3, "value__attenuation4_at4", false);
			this.__InitMsgs(value_groups, 4, "value__attenuation5_at5", false);
			this.__InitMsgs(value_groups, 5, "value__attenuation6_at6", false);
			this.__InitMsgs(value_groups, 6, "value__mute1_mut8", false);
			this.__InitMsgs(value_groups, 7, "value__dac_control1_dac8", false);
			this.__InitMsgs(value_groups, 8, "value__filter_flt", false);
			this.__InitMsgs(value_groups, 9, "value__de_emphasis_srst", false);
			this.__InitMsgs(value_groups, 10, "value__output_phase_rev8", false);
			this.__InitMsgs(value_groups, 11, "value__rate_control_over", false);
			this.__InitMsgs(value_groups, 12, "value__mode_select_dams", false);
			this.__InitMsgs(value_groups, 13, "value__detect_status_zero8", false);
			this.__InitMsgs(value_groups, 14, "value__attenuation7_at7", false);
			this.__InitMsgs(value_groups, 15, "value__attenuation8_at8", false);
			this.__InitMsgs(value_groups, 16, "value__mute2_mut8", false);
			this.__InitMsgs(value_groups, 17, "value__dac_control2_dac8", false);
			// Fills every transmit buffer with default data, so fields never set carry defaults in
			// the first write to their slot. __Init itself calls no TransferData.
			foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
			{
				msg_tx.SetDefaultData();
			}
		}

		/// <summary>
		/// With AutoFlush on, the slot's whole transmit message is transferred immediately;
		/// otherwise only the dirty flag is set, and it stays set until Flush.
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
		/// Transfers before reading, so every get is a bus round trip that returns device state.
		/// Writes held back while AutoFlush is off are not reflected, because they exist only in
		/// the separate transmit message.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// The field is set in the buffer before the transfer decision, so the transfer carries the
		/// new value whether it happens now or at Flush.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Sends dirty slots in index order, one transfer each, and clears a flag only after its
		/// transfer returns; if a transfer throws, that slot and all later dirty ones stay pending.
		/// Example: with AutoFlush off, setting Mute1MUT1, then Mute1MUT2, then Attenuation1AT1
		/// marks slots 6 and 0, and Flush sends slot 0 and then slot 6.
		/// </summary>
		public void Flush()
		{
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
			{
				if (m_tx_flush_needed[idx])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					m_tx_flush_needed[idx] = false;
				}
			}
		}

		/// <summary>
		/// Turning it on calls Flush, so writes held back while it was off are sent at the switch;
		/// turning it off sends nothing.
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
	}
}

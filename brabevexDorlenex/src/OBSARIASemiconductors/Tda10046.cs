/*
 * Drives one demodulator at one I2C address through typed properties, each bound to a named field
 * inside one of 59 register groups described by a register file loaded at construction. The
 * constructor ties that file to the address, builds the master from the map, and then __Init binds
 * each group index to a transmit message seeded with the file's defaults and to its own receive
 * message. A setter stores one field in its group's transmit buffer and then either sends the
 * whole group at once or, when AutoFlush is off, only marks the group so that a later Flush sends
 * it, in index order. A getter reads the whole group from the chip on every call and picks out one
 * field, casting it to a byte, a ushort or one of the enums declared here. The enums only give
 * names to numbers, so a number without a name still passes through both directions as its raw
 * value.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
	/// <summary>
	/// Typed access to one demodulator at one I2C address. Register fields are grouped into 59
	/// messages, indexed 0 to 58. Every property uses the same index and field id as its entry in
	/// __Init. A setter changes only the field it names. The other fields of the same message go
	/// out with whatever the transmit buffer holds.
	/// </summary>
	public class Tda10046
	{
		/// <summary>
		/// The map owns the register description. It must be fully configured before the master is
		/// built from it.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Built once in the constructor from the map. Every bus transfer in this class goes
		/// through it: getter reads, setter writes and Flush.
		/// </summary>
		private DorlenexMaster m_dorlenex_master;
		/// <summary>
		/// Used for two things: to ask the master for this address's value groups, and to address
		/// every message built in __InitMsgs. It is the same address that was given to
		/// SetDorlenexFile, so both refer to the same register file.
		/// </summary>
		private I2cAddress m_i2c_addr;
		/// <summary>
		/// One transmit message per group. Each holds the last value written to every field of that
		/// group, and is never refreshed from the chip.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Receive messages, filled by a bus read on every getter call. A slot may hold the
		/// transmit message itself when the group is set up as a process call.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// When true, each setter goes straight to the bus. When false, setters only mark their
		/// group in m_tx_flush_needed.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// One dirty flag per group index, with the same length as m_msgs_tx, so that Flush can
		/// walk both arrays together.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// Builds the message set from "tda10046.dorlenex" in dorlenex_directory. It throws if any group id
		/// listed in __Init is missing from that file.
		/// </summary>
		public Tda10046(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// Each instance creates its own map, so two instances never share a register
			// description, message buffers or dirty flags.
			m_dorlenex_map = new DorlenexMap();
			// The directory is added before SetDorlenexFile so the file name can be resolved against
			// it.
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The register file is tied to i2c_addr here. __Init later asks the master for groups
			// at that same address, so the address passed here and the one stored in m_i2c_addr
			// must be the same value, which they are because both come from the parameter.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "tda10046.dorlenex");
			// The master is given the map as it stands after the directory and file are set, and
			// every later transfer uses this one master.
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			// This must be assigned before __Init, because every message is created with this
			// address.
			m_i2c_addr = i2c_addr;
			// Auto flush starts on, so a fresh instance writes through to the chip until the
			// caller turns it off.
			m_tx_auto_flush = true;
			// __Init runs last because it needs both the master and the address. If it throws, the
			// exception escapes the constructor and the caller never receives an instance.
			__Init();
		}

		/// <summary>
		/// Typed by the three reset setters, two in group 44 and one in group 48. Activated is 0,
		/// so passing it stores a zero in the field.
		/// </summary>
		public enum TYPIDACTIVATEDNOTACTIVATED : byte
		{
			Activated = 0, 
			NotActivated = 1, 
		}

		/// <summary>
		/// Typed by the two gain setters of group 29. Member n is named Value_ followed by two to
		/// the power n. For example, 3 is Value_8 and 7 is Value_128.
		/// </summary>
		public enum TYPIDAGCLOOPGAINAGCGAINS0 : byte
		{
			Value_1 = 0, 
			Value_2 = 1, 
			Value_4Default = 2, 
			Value_8 = 3, 
			Value_16 = 4, 
			Value_32 = 5, 
			Value_64 = 6, 
			Value_128 = 7, 
		}

		/// <summary>
		/// AUTO0 to AUTO7 each type one of the eight setters of group 2, in the order those setters
		/// appear. Each of these eight enums has exactly the two values 0 and 1.
		/// </summary>
		public enum TYPIDAUTOMATICLOCKAUTO0 : byte
		{
			SetByConsAlphaRlRh = 0, 
			ExtractedFromTheTPSStreamDefault = 1, 
		}

		public enum TYPIDAUTOMATICLOCKAUTO1 : byte
		{
			SetByDelta = 0, 
			AutomaticallyFoundAndSetDefault = 1, 
		}

		public enum TYPIDAUTOMATICLOCKAUTO2 : byte
		{
			SetByCnf2K8K = 0, 
			AutomaticallyFoundAndSet = 1, 
		}

		public enum TYPIDAUTOMATICLOCKAUTO3 : byte
		{
			HighPriorityHPDefault = 0, 
			LowPriorityLP = 1, 
		}

		public enum TYPIDAUTOMATICLOCKAUTO4 : byte
		{
			TakesIntoAccountTheOffsetValueWrittenInOffsetDefault = 0, 
			FindsFrequencyOffsetOfTheDVBTSignalAutomatically = 1, 
		}

		public enum TYPIDAUTOMATICLOCKAUTO5 : byte
		{
			ScanModeDefault = 0, 
			ZappingMode = 1, 
		}

		public enum TYPIDAUTOMATICLOCKAUTO6 : byte
		{
			ResetsTheDSP = 0, 
			NoReset = 1, 
		}

		public enum TYPIDAUTOMATICLOCKAUTO7 : byte
		{
			Value_50PpmDefault = 0, 
			Value_100Ppm = 1, 
		}

		/// <summary>
		/// Typed by four setters across two groups: the spectral inversion and pulse killer fields
		/// of group 17, and the error indicator and digital PLL inhibition fields of group 18.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAONS1CONFC10 : byte
		{
			NotActivatedDefaultValue = 0, 
			Activated = 1, 
		}

		/// <summary>
		/// Typed only by the bus connection setter of group 19. Its two values are 0 and 1.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAONS3CONFC41 : byte
		{
			TriStatedDefault = 0, 
			ConnectedToTheMaster = 1, 
		}

		/// <summary>
		/// Shared by the two boot setters of group 19. Each of them sends 0 or 1 into its own
		/// field.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAONS3CONFC42 : byte
		{
			NotInitiated = 0, 
			Initiated = 1, 
		}

		/// <summary>
		/// Typed by the direction setter of group 19. Its members are 0 and 1 and carry their names
		/// as they stand.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAONS3CONFC44 : byte
		{
			R = 0, 
			W = 1, 
		}

		/// <summary>
		/// Typed by the watchdog setter of group 19.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAONS3CONFC45 : byte
		{
			DisabledDefault = 0, 
			Enabled = 1, 
		}

		/// <summary>
		/// Typed by the bus speed setter of group 19. It has four consecutive values, 0 to 3.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAONS3CONFC46 : byte
		{
			Value_400Default = 0, 
			Value_200 = 1, 
			Value_100 = 2, 
			Value_50 = 3, 
		}

		/// <summary>
		/// Shared by the descrambler and Reed Solomon inhibition setters of group 18.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAS2CONFC2C30 : byte
		{
			NotActivatedValidatedDefault = 0, 
			Activated = 1, 
		}

		/// <summary>
		/// Typed by the equalizer adaptation setter of group 18.
		/// </summary>
		public enum TYPIDBYPASSIFINTERNAS2CONFC2C34 : byte
		{
			MostCloselyToTheCurrentEchoProfileDefault = 0, 
			SizedForeverToTheWorstCaseEchoProfileDuration = 1, 
		}

		/// <summary>
		/// Typed by the readable and writable CBER refreshed flag of group 44. A read returns
		/// whatever the chip reports, and a write stores into the transmit buffer.
		/// </summary>
		public enum TYPIDCHANNELBITERROROLCVBERCTRL0 : byte
		{
			NotRefreshed = 0, 
			Refreshed = 1, 
		}

		/// <summary>
		/// The matching type for the VBER refreshed flag of group 44. Its values are the same as
		/// those of the CBER flag type above.
		/// </summary>
		public enum TYPIDCHANNELBITERROROLCVBERCTRL2 : byte
		{
			NotRefreshed = 0, 
			Refreshed = 1, 
		}

		/// <summary>
		/// Typed by the sequence length setter of group 44. It has four consecutive values, 0 to 3.
		/// </summary>
		public enum TYPIDCHANNELBITERROROLCVBERCTRL4 : byte
		{
			Value_99552 = 0, 
			Value_1000416 = 1, 
			Value_9999264Default = 2, 
			Value_100000800 = 3, 
		}

		/// <summary>
		/// Typed by the CBER lookup getter of group 46. It names 26 consecutive values, 0 to 25. A
		/// reading of 26 or more casts to an unnamed member.
		/// </summary>
		public enum TYPIDCHANNELBITERRORPUTCVBERLUT0 : byte
		{
			Cber10E1 = 0, 
			Cber90E210E1 = 1, 
			Cber80E290E2 = 2, 
			Cber70E280E2 = 3, 
			Cber60E270E2 = 4, 
			Cber50E260E2 = 5, 
			Cber40E250E2 = 6, 
			Cber30E240E2 = 7, 
			Cber25E230E2 = 8, 
			Cber17E225E2 = 9, 
			Cber13E217E2 = 10, 
			Cber10E213E2 = 11, 
			Cber70E310E2 = 12, 
			Cber55E370E3 = 13, 
			Cber30E355E3 = 14, 
			Cber15E330E3 = 15, 
			Cber10E315E3 = 16, 
			Cber55E410E3 = 17, 
			Cber30E455E4 = 18, 
			Cber15E430E4 = 19, 
			Cber60E515E4 = 20, 
			Cber30E560E5 = 21, 
			Cber10E530E5 = 22, 
			Cber40E610E5 = 23, 
			Cber10E640E6 = 24, 
			Cber10E6 = 25, 
		}

		/// <summary>
		/// Typed by the VBER lookup getter of group 46. It names 0 to 3, and any higher reading
		/// casts to an unnamed member.
		/// </summary>
		public enum TYPIDCHANNELBITERRORPUTCVBERLUT1 : byte
		{
			Value_10E2 = 0, 
			Value_10E210E3 = 1, 
			Value_10E310E4 = 2, 
			Value_10E4 = 3, 
		}

		/// <summary>
		/// Typed by the equalization filter property of group 38, which has both a getter and a
		/// setter.
		/// </summary>
		public enum TYPIDCHANNELINFORMATICHANNELINFO10 : byte
		{
			Narrower = 0, 
			Wider = 1, 
		}

		/// <summary>
		/// Typed by the other get and set field of group 38, which shares its reads and writes with
		/// the filter field above.
		/// </summary>
		public enum TYPIDCHANNELINFORMATICHANNELINFO11 : byte
		{
			DemodulationPerformancesNotOptimized = 0, 
			DemodulationPerformancesOptimized = 1, 
		}

		/// <summary>
		/// ADC0 to ADC5 type the seven setters of group 16. ADC5 is shared by two of them and by
		/// the standby setter of group 19.
		/// </summary>
		public enum TYPIDCONFIGURATIONADCADCCONFADC0 : byte
		{
			VRangeGain20V0DBDefault = 0, 
			VRangeGain10V6DB = 1, 
		}

		public enum TYPIDCONFIGURATIONADCADCCONFADC1 : byte
		{
			ACCoupleDefault = 0, 
			DCCouple = 1, 
		}

		/// <summary>
		/// Four consecutive values, 0 to 3, for the ADC consumption field of group 16.
		/// </summary>
		public enum TYPIDCONFIGURATIONADCADCCONFADC2 : byte
		{
			CurrentRatioRecommendedFsamp02530MHz = 0, 
			CurrentRatioRecommendedFsamp0550MHzDefault = 1, 
			CurrentRatioRecommendedFsamp1075MHz = 2, 
			CurrentRatioRecommendedFsamp1590MHz = 3, 
		}

		public enum TYPIDCONFIGURATIONADCADCCONFADC3 : byte
		{
			Digital10BitMaxIFFromAnExternalADCSampledBySACLK = 0, 
			AnalogIFSampledByThe10BitInternalADCDefault = 1, 
		}

		public enum TYPIDCONFIGURATIONADCADCCONFADC4 : byte
		{
			OffsetBinary = 0, 
			Value_2SComplementDefault = 1, 
		}

		public enum TYPIDCONFIGURATIONADCADCCONFADC5 : byte
		{
			NotSetDefault = 0, 
			Set = 1, 
		}

		/// <summary>
		/// MISC0 and MISC1 type the two setters of group 34.
		/// </summary>
		public enum TYPIDCONFIGURATIONMISISCCONFMISC0 : byte
		{
			SetTo0 = 0, 
			LetAsTheyAreDefault = 1, 
		}

		public enum TYPIDCONFIGURATIONMISISCCONFMISC1 : byte
		{
			DeclaredUncorrectable = 0, 
			RemainUnchangedDefault = 1, 
		}

		/// <summary>
		/// PLL10 to PLL13 type the four setters of group 13, one enum per field, each with the
		/// values 0 and 1.
		/// </summary>
		public enum TYPIDCONFIGURATIONPLLL1CONFPLL10 : byte
		{
			PLLNoPowerDownMode = 0, 
			AutoPLL0PLLPowerDownModeDefaultValue = 1, 
		}

		public enum TYPIDCONFIGURATIONPLLL1CONFPLL11 : byte
		{
			NotProvided = 0, 
			AutoPLL0ProvidedDefaultValue = 1, 
		}

		public enum TYPIDCONFIGURATIONPLLL1CONFPLL12 : byte
		{
			NotEnabled = 0, 
			AutoPLL0EnabledIfNotInPowerDownModeDefaultValue = 1, 
		}

		public enum TYPIDCONFIGURATIONPLLL1CONFPLL13 : byte
		{
			HandledManually = 0, 
			HandledAutomaticallyDefaultValue = 1, 
		}

		/// <summary>
		/// Shared by all eight setters of group 10. Each of those setters writes its own field with
		/// 0 or 1.
		/// </summary>
		public enum TYPIDCONFIGURATIONPOLCONFPOLARITY0 : byte
		{
			NotAllowedDefault = 0, 
			Allowed = 1, 
		}

		/// <summary>
		/// Typed by the mode setter of group 11, which shares that group with the byte-valued
		/// division factor setter.
		/// </summary>
		public enum TYPIDCONFIGURATIONTRAAM1CONFTS11 : byte
		{
			ModeADefault = 0, 
			ModeB = 1, 
		}

		/// <summary>
		/// TS20 to TS27 type the eight setters of group 12. TS21 is shared by the two inverted
		/// output signal setters.
		/// </summary>
		public enum TYPIDCONFIGURATIONTRAAM2CONFTS20 : byte
		{
			RisingFallingEdgeInOutputDataForModeABDefault = 0, 
			RisingFallingEdgeInOutputDataForModeBA = 1, 
		}

		public enum TYPIDCONFIGURATIONTRAAM2CONFTS21 : byte
		{
			NotInvertedHighLowFor18816BytesDefault = 0, 
			InvertedLowHighFor18816Bytes = 1, 
		}

		public enum TYPIDCONFIGURATIONTRAAM2CONFTS23 : byte
		{
			NotInvertedHighLowForTheFirstByteOfPacket203RemainingBytesDefault = 0, 
			NotInvertedLowHighForTheFirstByteOfPacket203RemainingBytes = 1, 
		}

		public enum TYPIDCONFIGURATIONTRAAM2CONFTS24 : byte
		{
			ParallelStreamDefault = 0, 
			SerialStream = 1, 
		}

		public enum TYPIDCONFIGURATIONTRAAM2CONFTS25 : byte
		{
			MSBFirstDefault = 0, 
			LSBFirst = 1, 
		}

		public enum TYPIDCONFIGURATIONTRAAM2CONFTS26 : byte
		{
			WholeBitsOfFirstByte = 0, 
			FirstBitOnlyOfFirstByteDefault = 1, 
		}

		public enum TYPIDCONFIGURATIONTRAAM2CONFTS27 : byte
		{
			NotPresent = 0, 
			PresentDefault = 1, 
		}

		/// <summary>
		/// Typed by the soft reset setter of group 8. ResetBecomesActive is 0, and once it is
		/// stored it goes out with every later write of group 8 until NotActive is set.
		/// </summary>
		public enum TYPIDCONFIGURATIONTRICONFTRISTATE10 : byte
		{
			ResetBecomesActive = 0, 
			ResetNotActiveDefault = 1, 
		}

		/// <summary>
		/// Shared by the two AGC pin setters of group 8. Every member, Reserved included, is sent
		/// as its number, because no setter checks the value.
		/// </summary>
		public enum TYPIDCONFIGURATIONTRICONFTRISTATE11 : byte
		{
			ItIsAPushPullDriveOutputFor33VOutputLevel = 0, 
			Reserved = 1, 
			IsAnOpendrainLikeOutputFor5VOutputLevel = 2, 
			TheAGCIFPinIsForcedToTriStateModeDefaultValue = 3, 
		}

		/// <summary>
		/// Shared by the three tri-state setters of group 8 for the sampling clock and the two
		/// transport stream pin sets.
		/// </summary>
		public enum TYPIDCONFIGURATIONTRICONFTRISTATE13 : byte
		{
			PushPullDriveOutput = 0, 
			PinIsForcedToTriStateModeDefaultValue = 1, 
		}

		/// <summary>
		/// Shared by the four GPIO pin setters of group 9. It has four consecutive values, 0 to 3.
		/// </summary>
		public enum TYPIDCONFIGURATIONTRICONFTRISTATE20 : byte
		{
			PushPullDriveOutputFor33VOutputLevel = 0, 
			Input = 1, 
			OpendrainLikeOutputFor5VOutputLevel = 2, 
			ForcedToTriStateModeDefaultValue = 3, 
		}

		/// <summary>
		/// Values 1 to 4 have no name. A reading in that range casts to an unnamed member.
		/// </summary>
		public enum TYPIDDIGITALAGCLEVELDIGAGCLEVEL0 : byte
		{
			/// <summary>
			/// The only member below 5. A read of 0 returns it by name.
			/// </summary>
			Invalid = 0, 
			Value_M_12_04 = 5, 
			Value_M_6_02 = 6, 
			Value_M_2_50 = 7, 
			Value_0_00 = 8, 
			Value_1_94 = 9, 
			Value_3_52 = 10, 
			Value_4_86 = 11, 
			Value_6_02 = 12, 
			Value_7_04 = 13, 
			Value_7_96 = 14, 
			Value_8_79 = 15, 
			Value_9_54 = 16, 
			Value_10_24 = 17, 
			Value_10_88 = 18, 
			Value_11_48 = 19, 
			Value_12_04 = 20, 
			Value_12_57 = 21, 
			Value_13_06 = 22, 
			Value_13_53 = 23, 
			Value_13_98 = 24, 
			Value_14_40 = 25, 
			Value_14_81 = 26, 
			Value_15_19 = 27, 
			Value_15_56 = 28, 
			Value_15_92 = 29, 
			Value_16_26 = 30, 
			Value_16_59 = 31, 
			Value_16_90 = 32, 
			Value_17_21 = 33, 
			Value_17_50 = 34, 
			Value_17_79 = 35, 
			Value_18_06 = 36, 
			Value_18_33 = 37, 
			Value_18_59 = 38, 
			Value_18_84 = 39, 
			Value_19_08 = 40, 
			Value_19_32 = 41, 
			Value_19_55 = 42, 
			Value_19_78 = 43, 
			Value_20_00 = 44, 
			Value_20_21 = 45, 
			Value_20_42 = 46, 
			Value_20_63 = 47, 
			Value_20_83 = 48, 
			Value_21_02 = 49, 
			Value_21_21 = 50, 
			Value_21_40 = 51, 
			Value_21_58 = 52, 
			Value_21_76 = 53, 
			Value_21_94 = 54, 
			Value_22_11 = 55, 
			Value_22_28 = 56, 
			Value_22_44 = 57, 
			Value_22_61 = 58, 
			Value_22_77 = 59, 
			Value_22_92 = 60, 
			Value_23_08 = 61, 
			Value_23_23 = 62, 
			Value_23_38 = 63, 
			Value_23_52 = 64, 
			Value_23_67 = 65, 
			Value_23_81 = 66, 
			Value_23_95 = 67, 
			Value_24_08 = 68, 
			Value_24_22 = 69, 
			Value_24_35 = 70, 
			Value_24_48 = 71, 
			Value_24_61 = 72, 
			Value_24_74 = 73, 
			Value_24_86 = 74, 
			Value_24_98 = 75, 
			Value_25_11 = 76, 
			Value_25_23 = 77, 
			Value_25_34 = 78, 
			Value_25_46 = 79, 
			Value_25_58 = 80, 
			Value_25_69 = 81, 
			Value_25_80 = 82, 
			Value_25_91 = 83, 
			Value_26_02 = 84, 
			Value_26_13 = 85, 
			Value_26_24 = 86, 
			Value_26_34 = 87, 
			Value_26_44 = 88, 
			Value_26_55 = 89, 
			Value_26_65 = 90, 
			Value_26_75 = 91, 
			Value_26_85 = 92, 
			Value_26_95 = 93, 
			Value_27_04 = 94, 
			Value_27_14 = 95, 
			Value_27_23 = 96, 
			Value_27_33 = 97, 
			Value_27_42 = 98, 
			Value_27_51 = 99, 
			Value_27_60 = 100, 
			Value_27_69 = 101, 
			Value_27_78 = 102, 
			Value_27_87 = 103, 
			Value_27_96 = 104, 
			Value_28_05 = 105, 
			Value_28_13 = 106, 
			Value_28_22 = 107, 
			Value_28_30 = 108, 
			Value_28_38 = 109, 
			Value_28_46 = 110, 
			Value_28_55 = 111, 
			Value_28_63 = 112, 
			Value_28_71 = 113, 
			Value_28_79 = 114, 
			Value_28_87 = 115, 
			Value_28_94 = 116, 
			Value_29_02 = 117, 
			Value_29_10 = 118, 
			Value_29_17 = 119, 
			Value_29_25 = 120, 
			Value_29_32 = 121, 
			Value_29_40 = 122, 
			Value_29_47 = 123, 
			Value_29_54 = 124, 
			Value_29_61 = 125, 
			Value_29_69 = 126, 
			Value_29_76 = 127, 
			Value_29_83 = 128, 
			Value_29_90 = 129, 
			Value_29_97 = 130, 
			Value_30_03 = 131, 
			Value_30_10 = 132, 
			Value_30_17 = 133, 
			Value_30_24 = 134, 
			Value_30_30 = 135, 
			Value_30_37 = 136, 
			Value_30_44 = 137, 
			Value_30_50 = 138, 
			Value_30_57 = 139, 
			Value_30_63 = 140, 
			Value_30_69 = 141, 
			Value_30_76 = 142, 
			Value_30_82 = 143, 
			Value_30_88 = 144, 
			Value_30_94 = 145, 
			Value_31_00 = 146, 
			Value_31_07 = 147, 
			Value_31_13 = 148, 
			Value_31_19 = 149, 
			Value_31_25 = 150, 
			Value_31_31 = 151, 
			Value_31_36 = 152, 
			Value_31_42 = 153, 
			Value_31_48 = 154, 
			Value_31_54 = 155, 
			Value_31_60 = 156, 
			Value_31_65 = 157, 
			Value_31_71 = 158, 
			Value_31_77 = 159, 
			Value_31_82 = 160, 
			Value_31_88 = 161, 
			Value_31_93 = 162, 
			Value_31_99 = 163, 
			Value_32_04 = 164, 
			Value_32_10 = 165, 
			Value_32_15 = 166, 
			Value_32_20 = 167, 
			Value_32_26 = 168, 
			Value_32_31 = 169, 
			Value_32_36 = 170, 
			Value_32_41 = 171, 
			Value_32_46 = 172, 
			Value_32_52 = 173, 
			Value_32_57 = 174, 
			Value_32_62 = 175, 
			Value_32_67 = 176, 
			Value_32_72 = 177, 
			Value_32_77 = 178, 
			Value_32_82 = 179, 
			Value_32_87 = 180, 
			Value_32_92 = 181, 
			Value_32_97 = 182, 
			Value_33_02 = 183, 
			Value_33_06 = 184, 
			Value_33_11 = 185, 
			Value_33_16 = 186, 
			Value_33_21 = 187, 
			Value_33_26 = 188, 
			Value_33_30 = 189, 
			Value_33_35 = 190, 
			Value_33_40 = 191, 
			Value_33_44 = 192, 
			Value_33_49 = 193, 
			Value_33_53 = 194, 
			Value_33_58 = 195, 
			Value_33_62 = 196, 
			Value_33_67 = 197, 
			Value_33_71 = 198, 
			Value_33_76 = 199, 
			Value_33_80 = 200, 
			Value_33_85 = 201, 
			Value_33_89 = 202, 
			Value_33_94 = 203, 
			Value_33_98 = 204, 
			Value_34_02 = 205, 
			Value_34_07 = 206, 
			Value_34_11 = 207, 
			Value_34_15 = 208, 
			Value_34_19 = 209, 
			Value_34_24 = 210, 
			Value_34_28 = 211, 
			Value_34_32 = 212, 
			Value_34_36 = 213, 
			Value_34_40 = 214, 
			Value_34_44 = 215, 
			Value_34_49 = 216, 
			Value_34_53 = 217, 
			Value_34_57 = 218, 
			Value_34_61 = 219, 
			Value_34_65 = 220, 
			Value_34_69 = 221, 
			Value_34_73 = 222, 
			Value_34_77 = 223, 
			Value_34_81 = 224, 
			Value_34_85 = 225, 
			Value_34_89 = 226, 
			Value_34_92 = 227, 
			Value_34_96 = 228, 
			Value_35_00 = 229, 
			Value_35_04 = 230, 
			Value_35_08 = 231, 
			Value_35_12 = 232, 
			Value_35_16 = 233, 
			Value_35_19 = 234, 
			Value_35_23 = 235, 
			Value_35_27 = 236, 
			Value_35_31 = 237, 
			Value_35_34 = 238, 
			Value_35_38 = 239, 
			Value_35_42 = 240, 
			Value_35_45 = 241, 
			Value_35_49 = 242, 
			Value_35_53 = 243, 
			Value_35_56 = 244, 
			Value_35_60 = 245, 
			Value_35_64 = 246, 
			Value_35_67 = 247, 
			Value_35_71 = 248, 
			Value_35_74 = 249, 
			Value_35_78 = 250, 
			Value_35_81 = 251, 
			Value_35_85 = 252, 
			Value_35_88 = 253, 
			Value_35_92 = 254, 
			/// <summary>
			/// Members 5 to 255 are consecutive, so every byte from 5 upward has a name, 251 of
			/// them in all.
			/// </summary>
			Value_35_95 = 255, 
		}

		/// <summary>
		/// AGCCONF0 to AGCCONF2 type the three setters of group 26.
		/// </summary>
		public enum TYPIDDUALAGCLOOPCONTIONAGCCONF0 : byte
		{
			UseTheErrorDefault = 0, 
			UseTheSignOfTheError = 1, 
		}

		public enum TYPIDDUALAGCLOOPCONTIONAGCCONF1 : byte
		{
			ValuesOfAGCTHRESAGCRENORMRegistersAreUsed = 0, 
			AutomaticallyHandledDefault = 1, 
		}

		public enum TYPIDDUALAGCLOOPCONTIONAGCCONF2 : byte
		{
			SingleIFAGCLoopDefault = 0, 
			DoubleAGCLoop = 1, 
		}

		/// <summary>
		/// Shared by the four setters of groups 20 to 23, one setter per group. Its members run 0
		/// to 255 with no gap, so every byte value has a name.
		/// </summary>
		public enum TYPIDGENERALPURPOSEO0GPIOSPDS00 : byte
		{
			Value_00000000 = 0, 
			Value_00130020 = 1, 
			Value_00260039 = 2, 
			Value_00390059 = 3, 
			Value_00520078 = 4, 
			Value_00650098 = 5, 
			Value_00780118 = 6, 
			Value_00910137 = 7, 
			Value_01040157 = 8, 
			Value_01160176 = 9, 
			Value_01290196 = 10, 
			Value_01420216 = 11, 
			Value_01550235 = 12, 
			Value_01680255 = 13, 
			Value_01810275 = 14, 
			Value_01940294 = 15, 
			Value_02070314 = 16, 
			Value_02200333 = 17, 
			Value_02330353 = 18, 
			Value_02460373 = 19, 
			Value_02590392 = 20, 
			Value_02720412 = 21, 
			Value_02850431 = 22, 
			Value_02980451 = 23, 
			Value_03110471 = 24, 
			Value_03240490 = 25, 
			Value_03360510 = 26, 
			Value_03490529 = 27, 
			Value_03620549 = 28, 
			Value_03750569 = 29, 
			Value_03880588 = 30, 
			Value_04010608 = 31, 
			Value_04140627 = 32, 
			Value_04270647 = 33, 
			Value_04400667 = 34, 
			Value_04530686 = 35, 
			Value_04660706 = 36, 
			Value_04790725 = 37, 
			Value_04920745 = 38, 
			Value_05050765 = 39, 
			Value_05180784 = 40, 
			Value_05310804 = 41, 
			Value_05440824 = 42, 
			Value_05560843 = 43, 
			Value_05690863 = 44, 
			Value_05820882 = 45, 
			Value_05950902 = 46, 
			Value_06080922 = 47, 
			Value_06210941 = 48, 
			Value_06340961 = 49, 
			Value_06470980 = 50, 
			Value_06601000 = 51, 
			Value_06731020 = 52, 
			Value_06861039 = 53, 
			Value_06991059 = 54, 
			Value_07121078 = 55, 
			Value_07251098 = 56, 
			Value_07381118 = 57, 
			Value_07511137 = 58, 
			Value_07641157 = 59, 
			Value_07761176 = 60, 
			Value_07891196 = 61, 
			Value_08021216 = 62, 
			Value_08151235 = 63, 
			Value_08281255 = 64, 
			Value_08411275 = 65, 
			Value_08541294 = 66, 
			Value_08671314 = 67, 
			Value_08801333 = 68, 
			Value_08931353 = 69, 
			Value_09061373 = 70, 
			Value_09191392 = 71, 
			Value_09321412 = 72, 
			Value_09451431 = 73, 
			Value_09581451 = 74, 
			Value_09711471 = 75, 
			Value_09841490 = 76, 
			Value_09961510 = 77, 
			Value_10091529 = 78, 
			Value_10221549 = 79, 
			Value_10351569 = 80, 
			Value_10481588 = 81, 
			Value_10611608 = 82, 
			Value_10741627 = 83, 
			Value_10871647 = 84, 
			Value_11001667 = 85, 
			Value_11131686 = 86, 
			Value_11261706 = 87, 
			Value_11391725 = 88, 
			Value_11521745 = 89, 
			Value_11651765 = 90, 
			Value_11781784 = 91, 
			Value_11911804 = 92, 
			Value_12041824 = 93, 
			Value_12161843 = 94, 
			Value_12291863 = 95, 
			Value_12421882 = 96, 
			Value_12551902 = 97, 
			Value_12681922 = 98, 
			Value_12811941 = 99, 
			Value_12941961 = 100, 
			Value_13071980 = 101, 
			Value_13202000 = 102, 
			Value_13332020 = 103, 
			Value_13462039 = 104, 
			Value_13592059 = 105, 
			Value_13722078 = 106, 
			Value_13852098 = 107, 
			Value_13982118 = 108, 
			Value_14112137 = 109, 
			Value_14242157 = 110, 
			Value_14362176 = 111, 
			Value_14492196 = 112, 
			Value_14622216 = 113, 
			Value_14752235 = 114, 
			Value_14882255 = 115, 
			Value_15012275 = 116, 
			Value_15142294 = 117, 
			Value_15272314 = 118, 
			Value_15402333 = 119, 
			Value_15532353 = 120, 
			Value_15662373 = 121, 
			Value_15792392 = 122, 
			Value_15922412 = 123, 
			Value_16052431 = 124, 
			Value_16182451 = 125, 
			Value_16312471 = 126, 
			Value_16442490 = 127, 
			Value_16562510 = 128, 
			Value_16692529 = 129, 
			Value_16822549 = 130, 
			Value_16952569 = 131, 
			Value_17082588 = 132, 
			Value_17212608 = 133, 
			Value_17342627 = 134, 
			Value_17472647 = 135, 
			Value_17602667 = 136, 
			Value_17732686 = 137, 
			Value_17862706 = 138, 
			Value_17992725 = 139, 
			Value_18122745 = 140, 
			Value_18252765 = 141, 
			Value_18382784 = 142, 
			Value_18512804 = 143, 
			Value_18642824 = 144, 
			Value_18762843 = 145, 
			Value_18892863 = 146, 
			Value_19022882 = 147, 
			Value_19152902 = 148, 
			Value_19282922 = 149, 
			Value_19412941 = 150, 
			Value_19542961 = 151, 
			Value_19672980 = 152, 
			Value_19803000 = 153, 
			Value_19933020 = 154, 
			Value_20063039 = 155, 
			Value_20193059 = 156, 
			Value_20323078 = 157, 
			Value_20453098 = 158, 
			Value_20583118 = 159, 
			Value_20713137 = 160, 
			Value_20843157 = 161, 
			Value_20963176 = 162, 
			Value_21093196 = 163, 
			Value_21223216 = 164, 
			Value_21353235 = 165, 
			Value_21483255 = 166, 
			Value_21613275 = 167, 
			Value_21743294 = 168, 
			Value_21873314 = 169, 
			Value_22003333 = 170, 
			Value_22133353 = 171, 
			Value_22263373 = 172, 
			Value_22393392 = 173, 
			Value_22523412 = 174, 
			Value_22653431 = 175, 
			Value_22783451 = 176, 
			Value_22913471 = 177, 
			Value_23043490 = 178, 
			Value_23163510 = 179, 
			Value_23293529 = 180, 
			Value_23423549 = 181, 
			Value_23553569 = 182, 
			Value_23683588 = 183, 
			Value_23813608 = 184, 
			Value_23943627 = 185, 
			Value_24073647 = 186, 
			Value_24203667 = 187, 
			Value_24333686 = 188, 
			Value_24463706 = 189, 
			Value_24593725 = 190, 
			Value_24723745 = 191, 
			Value_24853765 = 192, 
			Value_24983784 = 193, 
			Value_25113804 = 194, 
			Value_25243824 = 195, 
			Value_25363843 = 196, 
			Value_25493863 = 197, 
			Value_25623882 = 198, 
			Value_25753902 = 199, 
			Value_25883922 = 200, 
			Value_26013941 = 201, 
			Value_26143961 = 202, 
			Value_26273980 = 203, 
			Value_26404000 = 204, 
			Value_26534020 = 205, 
			Value_26664039 = 206, 
			Value_26794059 = 207, 
			Value_26924078 = 208, 
			Value_27054098 = 209, 
			Value_27184118 = 210, 
			Value_27314137 = 211, 
			Value_27444157 = 212, 
			Value_27564176 = 213, 
			Value_27694196 = 214, 
			Value_27824216 = 215, 
			Value_27954235 = 216, 
			Value_28084255 = 217, 
			Value_28214275 = 218, 
			Value_28344294 = 219, 
			Value_28474314 = 220, 
			Value_28604333 = 221, 
			Value_28734353 = 222, 
			Value_28864373 = 223, 
			Value_28994392 = 224, 
			Value_29124412 = 225, 
			Value_29254431 = 226, 
			Value_29384451 = 227, 
			Value_29514471 = 228, 
			Value_29644490 = 229, 
			Value_29764510 = 230, 
			Value_29894529 = 231, 
			Value_30024549 = 232, 
			Value_30154569 = 233, 
			Value_30284588 = 234, 
			Value_30414608 = 235, 
			Value_30544627 = 236, 
			Value_30674647 = 237, 
			Value_30804667 = 238, 
			Value_30934686 = 239, 
			Value_31064706 = 240, 
			Value_31194725 = 241, 
			Value_31324745 = 242, 
			Value_31454765 = 243, 
			Value_31584784 = 244, 
			Value_31714804 = 245, 
			Value_31844824 = 246, 
			Value_31964843 = 247, 
			Value_32094863 = 248, 
			Value_32224882 = 249, 
			Value_32354902 = 250, 
			Value_32484922 = 251, 
			Value_32614941 = 252, 
			Value_32744961 = 253, 
			Value_32874980 = 254, 
			Value_33005000 = 255, 
		}

		/// <summary>
		/// OUTSEL0 to OUTSEL3 type the four setters of group 24. Each has four consecutive values,
		/// 0 to 3, under different names.
		/// </summary>
		public enum TYPIDGPIOOUTPUTGPIOOUTSEL0 : byte
		{
			FELDefault = 0, 
			ITInterrupt = 1, 
			DSPFlag0 = 2, 
			DeltaSigmaOut0 = 3, 
		}

		public enum TYPIDGPIOOUTPUTGPIOOUTSEL1 : byte
		{
			FEL = 0, 
			FFTWindow = 1, 
			DSPFlag1 = 2, 
			DeltaSigmaOut1Default = 3, 
		}

		public enum TYPIDGPIOOUTPUTGPIOOUTSEL2 : byte
		{
			FEL = 0, 
			ITInterruptDefault = 1, 
			DSPFlag2 = 2, 
			DeltaSigmaOut2 = 3, 
		}

		public enum TYPIDGPIOOUTPUTGPIOOUTSEL3 : byte
		{
			FEL = 0, 
			FFTWindow = 1, 
			DSPFlag3 = 2, 
			DeltaSigmaOut3Default = 3, 
		}

		/// <summary>
		/// Shared by the two selection setters of group 25. That group also holds the four GPIO
		/// input fields, which are only read.
		/// </summary>
		public enum TYPIDGPIOSELECTGPIOSELECT0 : byte
		{
			ProvidedByTheHostDefault = 0, 
			ProvidedByDSP = 1, 
		}

		/// <summary>
		/// Typed by the mode setter of group 1. It names nine consecutive values, 0 to 8.
		/// </summary>
		public enum TYPIDICFUNCTIONALITYICMODE0 : byte
		{
			ProvidesNormalMPEGTSOutputTSOUT1DefaultMode = 0, 
			ProvidesMPEGTSOutputWithFlagsSuperFrameTSAndByteCorSubstitutedToPsyncAndSUncorTSOUT2 = 1, 
			ProvidesMPEGTSOutputWithDataBusInvertedToHelpForBoardDesignINVTSOUT = 2, 
			ProvidesTheConstellationOutputAfterEqualizationCONSTEL = 3, 
			ProvidesTheFrequencyAndTheChannelStateInformationResponsesOfTheChannelAfterEqualizationFREQRESP = 4, 
			ProvidesViterbiDecoderOutputDataClockVITERBIOUT = 5, 
			ProvidesViterbiDecoderInputMetricsVITERBIIN = 6, 
			ProvidesFewDspRegistersForDebugDSPOUT = 7, 
			AllowsToEnterTheOutputOfAnExternalADCSampledByTheClockAvailableOnTheSACLKPinADCEXT = 8, 
		}

		/// <summary>
		/// Typed by the clock polarity setter, which shares group 1 with the mode setter.
		/// </summary>
		public enum TYPIDICFUNCTIONALITYICMODE1 : byte
		{
			NoReversingPolarityDefault = 0, 
			ReversingPolarity = 1, 
		}

		/// <summary>
		/// Typed both by a group 3 setter and by a group 4 getter, so a value written and a value
		/// read back can be compared as the same type. It names only 0 to 2, so a reading of 3 or
		/// more casts to an unnamed member.
		/// </summary>
		public enum TYPIDINPUTCONFIGURATION1INCONF10 : byte
		{
			QPSKDefault = 0, 
			Value_16QAM = 1, 
			Value_64QAM = 2, 
		}

		/// <summary>
		/// Like the type above, it is shared by a group 3 setter and a group 4 getter. It has four
		/// values, 0 to 3.
		/// </summary>
		public enum TYPIDINPUTCONFIGURATION1INCONF11 : byte
		{
			Value_132Default = 0, 
			Value_116 = 1, 
			Value_18 = 2, 
			Value_14 = 3, 
		}

		/// <summary>
		/// Shared by the FFT size setter of group 3 and the FFT size getter of group 4.
		/// </summary>
		public enum TYPIDINPUTCONFIGURATION1INCONF12 : byte
		{
			Value_2KDefault = 0, 
			Value_8K = 1, 
		}

		/// <summary>
		/// Shared by the group 3 setter and the group 4 getter for the hierarchical fields.
		/// </summary>
		public enum TYPIDINPUTCONFIGURATION1INCONF13 : byte
		{
			NonHierarchical = 0, 
			A1 = 1, 
			A2 = 2, 
			A4 = 3, 
		}

		/// <summary>
		/// Members whose names end in __1 are distinct members with their own numbers. A reading of
		/// 2 casts to Value_16MHz__1, not to Value_16MHz, and ToString reports the suffixed name.
		/// </summary>
		public enum TYPIDINPUTCONFIGURATION2INCONF20 : byte
		{
			NoOffsetDefault = 0, 
			Value_16MHz = 1, 
			Value_16MHz__1 = 2, 
			Value_26MHz = 3, 
			Value_26MHz__1 = 4, 
			Value_36MHz = 5, 
			Value_36MHz__1 = 6, 
		}

		/// <summary>
		/// Used four times: for the high and low priority rate setters of group 3 and the matching
		/// getters of group 4. It names 0 to 4.
		/// </summary>
		public enum TYPIDINPUTCONFIGURATION2INCONF201 : byte
		{
			Value_12Default = 0, 
			Value_23 = 1, 
			Value_34 = 2, 
			Value_56 = 3, 
			Value_78 = 4, 
		}

		/// <summary>
		/// Shared by all six interrupt enable setters of group 49.
		/// </summary>
		public enum TYPIDINTERRUPTIONENABABLINGITSEL0 : byte
		{
			NotEnabled = 0, 
			Enabled = 1, 
		}

		/// <summary>
		/// Shared by all six interrupt status getters of group 50. Occurred is 0 and NotOccurred is
		/// 1, so a zero reading maps to Occurred.
		/// </summary>
		public enum TYPIDINTERRUPTIONREADADINGITSTAT0 : byte
		{
			Occurred = 0, 
			NotOccurred = 1, 
		}

		/// <summary>
		/// Only the two end points carry names. Any reading between 1 and 254 comes back as an
		/// unnamed enum value.
		/// </summary>
		public enum TYPIDMINMAXSIGNALATTENUATION : byte
		{
			/// <summary>
			/// Typed by the two read-only control command getters of groups 41 and 43.
			/// </summary>
			MinimumSignalAttenuation = 0, 
			MaximumSignalAttenuation = 255, 
		}

		/// <summary>
		/// This enum is ushort-based, unlike the byte-based enums here. Its values are written
		/// whole to the 16-bit address field.
		/// </summary>
		public enum TYPIDMULTIPURPOSEACCBDSPADLSB0 : ushort
		{
			/// <summary>
			/// These six are the only named addresses. Any other ushort cast to this type still
			/// reaches the setter and is sent as its number.
			/// </summary>
			ResetOfDspreg = 24832, 
			ReturnsTheEmbeddedSoftwareVersionNumber = 26368, 
			ReturnsAnEstimationOfTheAnalogCCIPowerInsideTheDVBTSpectrum = 26624, 
			StopTheDSPToSimulateAStandstill = 27392, 
			ReturnsTheRatioInDBBetweenThePowerInsideTheGuardIntervalAndThePowerOutsideTheGuardInterval = 27648, 
			ReturnsTheCRCOfTheFirmwareOfTheDSPCode = 27904, 
		}

		/// <summary>
		/// The value 0 has no name. A reading of 0 casts to an unnamed member.
		/// </summary>
		public enum TYPIDNOISEPOWERESTIMMATIONNPOUT0 : byte
		{
			/// <summary>
			/// The named range starts at 1 and runs without a gap to 255. Typed only by the getter
			/// of group 42.
			/// </summary>
			Value_0_00 = 1, 
			Value_M_3_01 = 2, 
			Value_M_4_77 = 3, 
			Value_M_6_02 = 4, 
			Value_M_6_99 = 5, 
			Value_M_7_78 = 6, 
			Value_M_8_45 = 7, 
			Value_M_9_03 = 8, 
			Value_M_9_54 = 9, 
			Value_M_10_00 = 10, 
			Value_M_10_41 = 11, 
			Value_M_10_79 = 12, 
			Value_M_11_14 = 13, 
			Value_M_11_46 = 14, 
			Value_M_11_76 = 15, 
			Value_M_12_04 = 16, 
			Value_M_12_30 = 17, 
			Value_M_12_55 = 18, 
			Value_M_12_79 = 19, 
			Value_M_13_01 = 20, 
			Value_M_13_22 = 21, 
			Value_M_13_42 = 22, 
			Value_M_13_62 = 23, 
			Value_M_13_80 = 24, 
			Value_M_13_98 = 25, 
			Value_M_14_15 = 26, 
			Value_M_14_31 = 27, 
			Value_M_14_47 = 28, 
			Value_M_14_62 = 29, 
			Value_M_14_77 = 30, 
			Value_M_14_91 = 31, 
			Value_M_15_05 = 32, 
			Value_M_15_19 = 33, 
			Value_M_15_31 = 34, 
			Value_M_15_44 = 35, 
			Value_M_15_56 = 36, 
			Value_M_15_68 = 37, 
			Value_M_15_80 = 38, 
			Value_M_15_91 = 39, 
			Value_M_16_02 = 40, 
			Value_M_16_13 = 41, 
			Value_M_16_23 = 42, 
			Value_M_16_33 = 43, 
			Value_M_16_43 = 44, 
			Value_M_16_53 = 45, 
			Value_M_16_63 = 46, 
			Value_M_16_72 = 47, 
			Value_M_16_81 = 48, 
			Value_M_16_90 = 49, 
			Value_M_16_99 = 50, 
			Value_M_17_08 = 51, 
			Value_M_17_16 = 52, 
			Value_M_17_24 = 53, 
			Value_M_17_32 = 54, 
			Value_M_17_40 = 55, 
			Value_M_17_48 = 56, 
			Value_M_17_56 = 57, 
			Value_M_17_63 = 58, 
			Value_M_17_71 = 59, 
			Value_M_17_78 = 60, 
			Value_M_17_85 = 61, 
			Value_M_17_92 = 62, 
			Value_M_17_99 = 63, 
			Value_M_18_06 = 64, 
			Value_M_18_13 = 65, 
			Value_M_18_20 = 66, 
			Value_M_18_26 = 67, 
			Value_M_18_33 = 68, 
			Value_M_18_39 = 69, 
			Value_M_18_45 = 70, 
			Value_M_18_51 = 71, 
			Value_M_18_57 = 72, 
			Value_M_18_63 = 73, 
			Value_M_18_69 = 74, 
			Value_M_18_75 = 75, 
			Value_M_18_81 = 76, 
			Value_M_18_86 = 77, 
			Value_M_18_92 = 78, 
			Value_M_18_98 = 79, 
			Value_M_19_03 = 80, 
			Value_M_19_08 = 81, 
			Value_M_19_14 = 82, 
			Value_M_19_19 = 83, 
			Value_M_19_24 = 84, 
			Value_M_19_29 = 85, 
			Value_M_19_34 = 86, 
			Value_M_19_40 = 87, 
			Value_M_19_44 = 88, 
			Value_M_19_49 = 89, 
			Value_M_19_54 = 90, 
			Value_M_19_59 = 91, 
			Value_M_19_64 = 92, 
			Value_M_19_68 = 93, 
			Value_M_19_73 = 94, 
			Value_M_19_78 = 95, 
			Value_M_19_82 = 96, 
			Value_M_19_87 = 97, 
			Value_M_19_91 = 98, 
			Value_M_19_96 = 99, 
			Value_M_20_00 = 100, 
			Value_M_20_04 = 101, 
			Value_M_20_09 = 102, 
			Value_M_20_13 = 103, 
			Value_M_20_17 = 104, 
			Value_M_20_21 = 105, 
			Value_M_20_25 = 106, 
			Value_M_20_29 = 107, 
			Value_M_20_33 = 108, 
			Value_M_20_37 = 109, 
			Value_M_20_41 = 110, 
			Value_M_20_45 = 111, 
			Value_M_20_49 = 112, 
			Value_M_20_53 = 113, 
			Value_M_20_57 = 114, 
			Value_M_20_61 = 115, 
			Value_M_20_64 = 116, 
			Value_M_20_68 = 117, 
			Value_M_20_72 = 118, 
			Value_M_20_76 = 119, 
			Value_M_20_79 = 120, 
			Value_M_20_83 = 121, 
			Value_M_20_86 = 122, 
			Value_M_20_90 = 123, 
			Value_M_20_93 = 124, 
			Value_M_20_97 = 125, 
			Value_M_21_00 = 126, 
			Value_M_21_04 = 127, 
			Value_M_21_07 = 128, 
			Value_M_21_11 = 129, 
			Value_M_21_14 = 130, 
			Value_M_21_17 = 131, 
			Value_M_21_21 = 132, 
			Value_M_21_24 = 133, 
			Value_M_21_27 = 134, 
			Value_M_21_30 = 135, 
			Value_M_21_34 = 136, 
			Value_M_21_37 = 137, 
			Value_M_21_40 = 138, 
			Value_M_21_43 = 139, 
			Value_M_21_46 = 140, 
			Value_M_21_49 = 141, 
			Value_M_21_52 = 142, 
			Value_M_21_55 = 143, 
			Value_M_21_58 = 144, 
			Value_M_21_61 = 145, 
			Value_M_21_64 = 146, 
			Value_M_21_67 = 147, 
			Value_M_21_70 = 148, 
			Value_M_21_73 = 149, 
			Value_M_21_76 = 150, 
			Value_M_21_79 = 151, 
			Value_M_21_82 = 152, 
			Value_M_21_85 = 153, 
			Value_M_21_88 = 154, 
			Value_M_21_90 = 155, 
			Value_M_21_93 = 156, 
			Value_M_21_96 = 157, 
			Value_M_21_99 = 158, 
			Value_M_22_01 = 159, 
			Value_M_22_04 = 160, 
			Value_M_22_07 = 161, 
			Value_M_22_10 = 162, 
			Value_M_22_12 = 163, 
			Value_M_22_15 = 164, 
			Value_M_22_17 = 165, 
			Value_M_22_20 = 166, 
			Value_M_22_23 = 167, 
			Value_M_22_25 = 168, 
			Value_M_22_28 = 169, 
			Value_M_22_30 = 170, 
			Value_M_22_33 = 171, 
			Value_M_22_36 = 172, 
			Value_M_22_38 = 173, 
			Value_M_22_41 = 174, 
			Value_M_22_43 = 175, 
			Value_M_22_46 = 176, 
			Value_M_22_48 = 177, 
			Value_M_22_50 = 178, 
			Value_M_22_53 = 179, 
			Value_M_22_55 = 180, 
			Value_M_22_58 = 181, 
			Value_M_22_60 = 182, 
			Value_M_22_62 = 183, 
			Value_M_22_65 = 184, 
			Value_M_22_67 = 185, 
			Value_M_22_70 = 186, 
			Value_M_22_72 = 187, 
			Value_M_22_74 = 188, 
			Value_M_22_76 = 189, 
			Value_M_22_79 = 190, 
			Value_M_22_81 = 191, 
			Value_M_22_83 = 192, 
			Value_M_22_86 = 193, 
			Value_M_22_88 = 194, 
			Value_M_22_90 = 195, 
			Value_M_22_92 = 196, 
			Value_M_22_94 = 197, 
			Value_M_22_97 = 198, 
			Value_M_22_99 = 199, 
			Value_M_23_01 = 200, 
			Value_M_23_03 = 201, 
			Value_M_23_05 = 202, 
			Value_M_23_07 = 203, 
			Value_M_23_10 = 204, 
			Value_M_23_12 = 205, 
			Value_M_23_14 = 206, 
			Value_M_23_16 = 207, 
			Value_M_23_18 = 208, 
			Value_M_23_20 = 209, 
			Value_M_23_22 = 210, 
			Value_M_23_24 = 211, 
			Value_M_23_26 = 212, 
			Value_M_23_28 = 213, 
			Value_M_23_30 = 214, 
			Value_M_23_32 = 215, 
			Value_M_23_34 = 216, 
			Value_M_23_36 = 217, 
			Value_M_23_38 = 218, 
			Value_M_23_40 = 219, 
			Value_M_23_42 = 220, 
			Value_M_23_44 = 221, 
			Value_M_23_46 = 222, 
			Value_M_23_48 = 223, 
			Value_M_23_50 = 224, 
			Value_M_23_52 = 225, 
			Value_M_23_54 = 226, 
			Value_M_23_56 = 227, 
			Value_M_23_58 = 228, 
			Value_M_23_60 = 229, 
			Value_M_23_62 = 230, 
			Value_M_23_64 = 231, 
			Value_M_23_65 = 232, 
			Value_M_23_67 = 233, 
			Value_M_23_69 = 234, 
			Value_M_23_71 = 235, 
			Value_M_23_73 = 236, 
			Value_M_23_75 = 237, 
			Value_M_23_77 = 238, 
			Value_M_23_78 = 239, 
			Value_M_23_80 = 240, 
			Value_M_23_82 = 241, 
			Value_M_23_84 = 242, 
			Value_M_23_86 = 243, 
			Value_M_23_87 = 244, 
			Value_M_23_89 = 245, 
			Value_M_23_91 = 246, 
			Value_M_23_93 = 247, 
			Value_M_23_94 = 248, 
			Value_M_23_96 = 249, 
			Value_M_23_98 = 250, 
			Value_M_24_00 = 251, 
			Value_M_24_01 = 252, 
			Value_M_24_03 = 253, 
			Value_M_24_05 = 254, 
			Value_M_24_07 = 255, 
		}

		/// <summary>
		/// The value 0 has no name. The setter still sends any byte cast into this type.
		/// </summary>
		public enum TYPIDOFFSETRELATIVELYYFREQOFFSET0 : byte
		{
			/// <summary>
			/// Members run 1 to 255 without a gap. Typed only by the write-only setter of group 36.
			/// </summary>
			Value_5461_33 = 1, 
			Value_2730_67 = 2, 
			Value_1820_44 = 3, 
			Value_1365_33 = 4, 
			Value_1092_27 = 5, 
			Value_910_22 = 6, 
			Value_780_19 = 7, 
			Value_682_67 = 8, 
			Value_606_81 = 9, 
			Value_546_13 = 10, 
			Value_496_48 = 11, 
			Value_455_11 = 12, 
			Value_420_10 = 13, 
			Value_390_10 = 14, 
			Value_364_09 = 15, 
			Value_341_33 = 16, 
			Value_321_25 = 17, 
			Value_303_41 = 18, 
			Value_287_44 = 19, 
			Value_273_07 = 20, 
			Value_260_06 = 21, 
			Value_248_24 = 22, 
			Value_237_45 = 23, 
			Value_227_56 = 24, 
			Value_218_45 = 25, 
			Value_210_05 = 26, 
			Value_202_27 = 27, 
			Value_195_05 = 28, 
			Value_188_32 = 29, 
			Value_182_04 = 30, 
			Value_176_17 = 31, 
			Value_170_67 = 32, 
			Value_165_49 = 33, 
			Value_160_63 = 34, 
			Value_156_04 = 35, 
			Value_151_70 = 36, 
			Value_147_60 = 37, 
			Value_143_72 = 38, 
			Value_140_03 = 39, 
			Value_136_53 = 40, 
			Value_133_20 = 41, 
			Value_130_03 = 42, 
			Value_127_01 = 43, 
			Value_124_12 = 44, 
			Value_121_36 = 45, 
			Value_118_72 = 46, 
			Value_116_20 = 47, 
			Value_113_78 = 48, 
			Value_111_46 = 49, 
			Value_109_23 = 50, 
			Value_107_08 = 51, 
			Value_105_03 = 52, 
			Value_103_04 = 53, 
			Value_101_14 = 54, 
			Value_99_30 = 55, 
			Value_97_52 = 56, 
			Value_95_81 = 57, 
			Value_94_16 = 58, 
			Value_92_56 = 59, 
			Value_91_02 = 60, 
			Value_89_53 = 61, 
			Value_88_09 = 62, 
			Value_86_69 = 63, 
			Value_85_33 = 64, 
			Value_84_02 = 65, 
			Value_82_75 = 66, 
			Value_81_51 = 67, 
			Value_80_31 = 68, 
			Value_79_15 = 69, 
			Value_78_02 = 70, 
			Value_76_92 = 71, 
			Value_75_85 = 72, 
			Value_74_81 = 73, 
			Value_73_80 = 74, 
			Value_72_82 = 75, 
			Value_71_86 = 76, 
			Value_70_93 = 77, 
			Value_70_02 = 78, 
			Value_69_13 = 79, 
			Value_68_27 = 80, 
			Value_67_42 = 81, 
			Value_66_60 = 82, 
			Value_65_80 = 83, 
			Value_65_02 = 84, 
			Value_64_25 = 85, 
			Value_63_50 = 86, 
			Value_62_77 = 87, 
			Value_62_06 = 88, 
			Value_61_36 = 89, 
			Value_60_68 = 90, 
			Value_60_01 = 91, 
			Value_59_36 = 92, 
			Value_58_72 = 93, 
			Value_58_10 = 94, 
			Value_57_49 = 95, 
			Value_56_89 = 96, 
			Value_56_30 = 97, 
			Value_55_73 = 98, 
			Value_55_16 = 99, 
			Value_54_61 = 100, 
			Value_54_07 = 101, 
			Value_53_54 = 102, 
			Value_53_02 = 103, 
			Value_52_51 = 104, 
			Value_52_01 = 105, 
			Value_51_52 = 106, 
			Value_51_04 = 107, 
			Value_50_57 = 108, 
			Value_50_10 = 109, 
			Value_49_65 = 110, 
			Value_49_20 = 111, 
			Value_48_76 = 112, 
			Value_48_33 = 113, 
			Value_47_91 = 114, 
			Value_47_49 = 115, 
			Value_47_08 = 116, 
			Value_46_68 = 117, 
			Value_46_28 = 118, 
			Value_45_89 = 119, 
			Value_45_51 = 120, 
			Value_45_13 = 121, 
			Value_44_77 = 122, 
			Value_44_40 = 123, 
			Value_44_04 = 124, 
			Value_43_69 = 125, 
			Value_43_34 = 126, 
			Value_43_00 = 127, 
			Value_42_67 = 128, 
			Value_42_34 = 129, 
			Value_42_01 = 130, 
			Value_41_69 = 131, 
			Value_41_37 = 132, 
			Value_41_06 = 133, 
			Value_40_76 = 134, 
			Value_40_45 = 135, 
			Value_40_16 = 136, 
			Value_39_86 = 137, 
			Value_39_57 = 138, 
			Value_39_29 = 139, 
			Value_39_01 = 140, 
			Value_38_73 = 141, 
			Value_38_46 = 142, 
			Value_38_19 = 143, 
			Value_37_93 = 144, 
			Value_37_66 = 145, 
			Value_37_41 = 146, 
			Value_37_15 = 147, 
			Value_36_90 = 148, 
			Value_36_65 = 149, 
			Value_36_41 = 150, 
			Value_36_17 = 151, 
			Value_35_93 = 152, 
			Value_35_69 = 153, 
			Value_35_46 = 154, 
			Value_35_23 = 155, 
			Value_35_01 = 156, 
			Value_34_79 = 157, 
			Value_34_57 = 158, 
			Value_34_35 = 159, 
			Value_34_13 = 160, 
			Value_33_92 = 161, 
			Value_33_71 = 162, 
			Value_33_51 = 163, 
			Value_33_30 = 164, 
			Value_33_10 = 165, 
			Value_32_90 = 166, 
			Value_32_70 = 167, 
			Value_32_51 = 168, 
			Value_32_32 = 169, 
			Value_32_13 = 170, 
			Value_31_94 = 171, 
			Value_31_75 = 172, 
			Value_31_57 = 173, 
			Value_31_39 = 174, 
			Value_31_21 = 175, 
			Value_31_03 = 176, 
			Value_30_85 = 177, 
			Value_30_68 = 178, 
			Value_30_51 = 179, 
			Value_30_34 = 180, 
			Value_30_17 = 181, 
			Value_30_01 = 182, 
			Value_29_84 = 183, 
			Value_29_68 = 184, 
			Value_29_52 = 185, 
			Value_29_36 = 186, 
			Value_29_20 = 187, 
			Value_29_05 = 188, 
			Value_28_90 = 189, 
			Value_28_74 = 190, 
			Value_28_59 = 191, 
			Value_28_44 = 192, 
			Value_28_30 = 193, 
			Value_28_15 = 194, 
			Value_28_01 = 195, 
			Value_27_86 = 196, 
			Value_27_72 = 197, 
			Value_27_58 = 198, 
			Value_27_44 = 199, 
			Value_27_31 = 200, 
			Value_27_17 = 201, 
			Value_27_04 = 202, 
			Value_26_90 = 203, 
			Value_26_77 = 204, 
			Value_26_64 = 205, 
			Value_26_51 = 206, 
			Value_26_38 = 207, 
			Value_26_26 = 208, 
			Value_26_13 = 209, 
			Value_26_01 = 210, 
			Value_25_88 = 211, 
			Value_25_76 = 212, 
			Value_25_64 = 213, 
			Value_25_52 = 214, 
			Value_25_40 = 215, 
			Value_25_28 = 216, 
			Value_25_17 = 217, 
			Value_25_05 = 218, 
			Value_24_94 = 219, 
			Value_24_82 = 220, 
			Value_24_71 = 221, 
			Value_24_60 = 222, 
			Value_24_49 = 223, 
			Value_24_38 = 224, 
			Value_24_27 = 225, 
			Value_24_17 = 226, 
			Value_24_06 = 227, 
			Value_23_95 = 228, 
			Value_23_85 = 229, 
			Value_23_74 = 230, 
			Value_23_64 = 231, 
			Value_23_54 = 232, 
			Value_23_44 = 233, 
			Value_23_34 = 234, 
			Value_23_24 = 235, 
			Value_23_14 = 236, 
			Value_23_04 = 237, 
			Value_22_95 = 238, 
			Value_22_85 = 239, 
			Value_22_76 = 240, 
			Value_22_66 = 241, 
			Value_22_57 = 242, 
			Value_22_47 = 243, 
			Value_22_38 = 244, 
			Value_22_29 = 245, 
			Value_22_20 = 246, 
			Value_22_11 = 247, 
			Value_22_02 = 248, 
			Value_21_93 = 249, 
			Value_21_85 = 250, 
			Value_21_76 = 251, 
			Value_21_67 = 252, 
			Value_21_59 = 253, 
			Value_21_50 = 254, 
			Value_21_42 = 255, 
		}

		/// <summary>
		/// Typed by the TPS lock getter of group 5.
		/// </summary>
		public enum TYPIDSYNCHRONISATIONSSSYNCSTATUS0 : byte
		{
			NotGood = 0, 
			Good = 1, 
		}

		/// <summary>
		/// Shared by the two lock getters of group 5 for time and frequency recovery.
		/// </summary>
		public enum TYPIDSYNCHRONISATIONSSSYNCSTATUS1 : byte
		{
			NotSynchronized = 0, 
			GetsSynchronized = 1, 
		}

		/// <summary>
		/// Typed by the front end lock getter of group 5.
		/// </summary>
		public enum TYPIDSYNCHRONISATIONSSSYNCSTATUS3 : byte
		{
			TPSLOCKTIMELOCKOrFREQLOCKAreAtNotAHighLevel = 0, 
			TPSLOCKTIMELOCKAndFREQLOCKAreAtAHighLevel = 1, 
		}

		/// <summary>
		/// Typed by the DSP ready getter of group 5.
		/// </summary>
		public enum TYPIDSYNCHRONISATIONSSSYNCSTATUS4 : byte
		{
			CodeHasNotBeenCorrectlyDownloaded = 0, 
			CodeHasBeenCorrectlyDownloaded = 1, 
		}

		/// <summary>
		/// Typed by the PLL lock getter of group 5, the sixth field read from that group.
		/// </summary>
		public enum TYPIDSYNCHRONISATIONSSSYNCSTATUS5 : byte
		{
			PLLIsNotLockedAfterBeingProgrammed = 0, 
			PLLIsLockedAfterBeingProgrammed = 1, 
		}

		/// <summary>
		/// Typed by the get and set property of group 39. Its members run 0 to 255 with no gap, so
		/// every byte reading has a name.
		/// </summary>
		public enum TYPIDTIMEERRORTIMEERROR0 : byte
		{
			Value_0000FsampleBandwidth = 0, 
			Value_0021FsampleBandwidth = 1, 
			Value_0042FsampleBandwidth = 2, 
			Value_0063FsampleBandwidth = 3, 
			Value_0083FsampleBandwidth = 4, 
			Value_0104FsampleBandwidth = 5, 
			Value_0125FsampleBandwidth = 6, 
			Value_0146FsampleBandwidth = 7, 
			Value_0167FsampleBandwidth = 8, 
			Value_0188FsampleBandwidth = 9, 
			Value_0209FsampleBandwidth = 10, 
			Value_0229FsampleBandwidth = 11, 
			Value_0250FsampleBandwidth = 12, 
			Value_0271FsampleBandwidth = 13, 
			Value_0292FsampleBandwidth = 14, 
			Value_0313FsampleBandwidth = 15, 
			Value_0334FsampleBandwidth = 16, 
			Value_0355FsampleBandwidth = 17, 
			Value_0376FsampleBandwidth = 18, 
			Value_0396FsampleBandwidth = 19, 
			Value_0417FsampleBandwidth = 20, 
			Value_0438FsampleBandwidth = 21, 
			Value_0459FsampleBandwidth = 22, 
			Value_0480FsampleBandwidth = 23, 
			Value_0501FsampleBandwidth = 24, 
			Value_0522FsampleBandwidth = 25, 
			Value_0542FsampleBandwidth = 26, 
			Value_0563FsampleBandwidth = 27, 
			Value_0584FsampleBandwidth = 28, 
			Value_0605FsampleBandwidth = 29, 
			Value_0626FsampleBandwidth = 30, 
			Value_0647FsampleBandwidth = 31, 
			Value_0668FsampleBandwidth = 32, 
			Value_0688FsampleBandwidth = 33, 
			Value_0709FsampleBandwidth = 34, 
			Value_0730FsampleBandwidth = 35, 
			Value_0751FsampleBandwidth = 36, 
			Value_0772FsampleBandwidth = 37, 
			Value_0793FsampleBandwidth = 38, 
			Value_0814FsampleBandwidth = 39, 
			Value_0834FsampleBandwidth = 40, 
			Value_0855FsampleBandwidth = 41, 
			Value_0876FsampleBandwidth = 42, 
			Value_0897FsampleBandwidth = 43, 
			Value_0918FsampleBandwidth = 44, 
			Value_0939FsampleBandwidth = 45, 
			Value_0960FsampleBandwidth = 46, 
			Value_0980FsampleBandwidth = 47, 
			Value_1001FsampleBandwidth = 48, 
			Value_1022FsampleBandwidth = 49, 
			Value_1043FsampleBandwidth = 50, 
			Value_1064FsampleBandwidth = 51, 
			Value_1085FsampleBandwidth = 52, 
			Value_1106FsampleBandwidth = 53, 
			Value_1127FsampleBandwidth = 54, 
			Value_1147FsampleBandwidth = 55, 
			Value_1168FsampleBandwidth = 56, 
			Value_1189FsampleBandwidth = 57, 
			Value_1210FsampleBandwidth = 58, 
			Value_1231FsampleBandwidth = 59, 
			Value_1252FsampleBandwidth = 60, 
			Value_1273FsampleBandwidth = 61, 
			Value_1293FsampleBandwidth = 62, 
			Value_1314FsampleBandwidth = 63, 
			Value_1335FsampleBandwidth = 64, 
			Value_1356FsampleBandwidth = 65, 
			Value_1377FsampleBandwidth = 66, 
			Value_1398FsampleBandwidth = 67, 
			Value_1419FsampleBandwidth = 68, 
			Value_1439FsampleBandwidth = 69, 
			Value_1460FsampleBandwidth = 70, 
			Value_1481FsampleBandwidth = 71, 
			Value_1502FsampleBandwidth = 72, 
			Value_1523FsampleBandwidth = 73, 
			Value_1544FsampleBandwidth = 74, 
			Value_1565FsampleBandwidth = 75, 
			Value_1585FsampleBandwidth = 76, 
			Value_1606FsampleBandwidth = 77, 
			Value_1627FsampleBandwidth = 78, 
			Value_1648FsampleBandwidth = 79, 
			Value_1669FsampleBandwidth = 80, 
			Value_1690FsampleBandwidth = 81, 
			Value_1711FsampleBandwidth = 82, 
			Value_1732FsampleBandwidth = 83, 
			Value_1752FsampleBandwidth = 84, 
			Value_1773FsampleBandwidth = 85, 
			Value_1794FsampleBandwidth = 86, 
			Value_1815FsampleBandwidth = 87, 
			Value_1836FsampleBandwidth = 88, 
			Value_1857FsampleBandwidth = 89, 
			Value_1878FsampleBandwidth = 90, 
			Value_1898FsampleBandwidth = 91, 
			Value_1919FsampleBandwidth = 92, 
			Value_1940FsampleBandwidth = 93, 
			Value_1961FsampleBandwidth = 94, 
			Value_1982FsampleBandwidth = 95, 
			Value_2003FsampleBandwidth = 96, 
			Value_2024FsampleBandwidth = 97, 
			Value_2044FsampleBandwidth = 98, 
			Value_2065FsampleBandwidth = 99, 
			Value_2086FsampleBandwidth = 100, 
			Value_2107FsampleBandwidth = 101, 
			Value_2128FsampleBandwidth = 102, 
			Value_2149FsampleBandwidth = 103, 
			Value_2170FsampleBandwidth = 104, 
			Value_2190FsampleBandwidth = 105, 
			Value_2211FsampleBandwidth = 106, 
			Value_2232FsampleBandwidth = 107, 
			Value_2253FsampleBandwidth = 108, 
			Value_2274FsampleBandwidth = 109, 
			Value_2295FsampleBandwidth = 110, 
			Value_2316FsampleBandwidth = 111, 
			Value_2337FsampleBandwidth = 112, 
			Value_2357FsampleBandwidth = 113, 
			Value_2378FsampleBandwidth = 114, 
			Value_2399FsampleBandwidth = 115, 
			Value_2420FsampleBandwidth = 116, 
			Value_2441FsampleBandwidth = 117, 
			Value_2462FsampleBandwidth = 118, 
			Value_2483FsampleBandwidth = 119, 
			Value_2503FsampleBandwidth = 120, 
			Value_2524FsampleBandwidth = 121, 
			Value_2545FsampleBandwidth = 122, 
			Value_2566FsampleBandwidth = 123, 
			Value_2587FsampleBandwidth = 124, 
			Value_2608FsampleBandwidth = 125, 
			Value_2629FsampleBandwidth = 126, 
			Value_2649FsampleBandwidth = 127, 
			Value_2670FsampleBandwidth = 128, 
			Value_2691FsampleBandwidth = 129, 
			Value_2712FsampleBandwidth = 130, 
			Value_2733FsampleBandwidth = 131, 
			Value_2754FsampleBandwidth = 132, 
			Value_2775FsampleBandwidth = 133, 
			Value_2795FsampleBandwidth = 134, 
			Value_2816FsampleBandwidth = 135, 
			Value_2837FsampleBandwidth = 136, 
			Value_2858FsampleBandwidth = 137, 
			Value_2879FsampleBandwidth = 138, 
			Value_2900FsampleBandwidth = 139, 
			Value_2921FsampleBandwidth = 140, 
			Value_2941FsampleBandwidth = 141, 
			Value_2962FsampleBandwidth = 142, 
			Value_2983FsampleBandwidth = 143, 
			Value_3004FsampleBandwidth = 144, 
			Value_3025FsampleBandwidth = 145, 
			Value_3046FsampleBandwidth = 146, 
			Value_3067FsampleBandwidth = 147, 
			Value_3088FsampleBandwidth = 148, 
			Value_3108FsampleBandwidth = 149, 
			Value_3129FsampleBandwidth = 150, 
			Value_3150FsampleBandwidth = 151, 
			Value_3171FsampleBandwidth = 152, 
			Value_3192FsampleBandwidth = 153, 
			Value_3213FsampleBandwidth = 154, 
			Value_3234FsampleBandwidth = 155, 
			Value_3254FsampleBandwidth = 156, 
			Value_3275FsampleBandwidth = 157, 
			Value_3296FsampleBandwidth = 158, 
			Value_3317FsampleBandwidth = 159, 
			Value_3338FsampleBandwidth = 160, 
			Value_3359FsampleBandwidth = 161, 
			Value_3380FsampleBandwidth = 162, 
			Value_3400FsampleBandwidth = 163, 
			Value_3421FsampleBandwidth = 164, 
			Value_3442FsampleBandwidth = 165, 
			Value_3463FsampleBandwidth = 166, 
			Value_3484FsampleBandwidth = 167, 
			Value_3505FsampleBandwidth = 168, 
			Value_3526FsampleBandwidth = 169, 
			Value_3546FsampleBandwidth = 170, 
			Value_3567FsampleBandwidth = 171, 
			Value_3588FsampleBandwidth = 172, 
			Value_3609FsampleBandwidth = 173, 
			Value_3630FsampleBandwidth = 174, 
			Value_3651FsampleBandwidth = 175, 
			Value_3672FsampleBandwidth = 176, 
			Value_3693FsampleBandwidth = 177, 
			Value_3713FsampleBandwidth = 178, 
			Value_3734FsampleBandwidth = 179, 
			Value_3755FsampleBandwidth = 180, 
			Value_3776FsampleBandwidth = 181, 
			Value_3797FsampleBandwidth = 182, 
			Value_3818FsampleBandwidth = 183, 
			Value_3839FsampleBandwidth = 184, 
			Value_3859FsampleBandwidth = 185, 
			Value_3880FsampleBandwidth = 186, 
			Value_3901FsampleBandwidth = 187, 
			Value_3922FsampleBandwidth = 188, 
			Value_3943FsampleBandwidth = 189, 
			Value_3964FsampleBandwidth = 190, 
			Value_3985FsampleBandwidth = 191, 
			Value_4005FsampleBandwidth = 192, 
			Value_4026FsampleBandwidth = 193, 
			Value_4047FsampleBandwidth = 194, 
			Value_4068FsampleBandwidth = 195, 
			Value_4089FsampleBandwidth = 196, 
			Value_4110FsampleBandwidth = 197, 
			Value_4131FsampleBandwidth = 198, 
			Value_4151FsampleBandwidth = 199, 
			Value_4172FsampleBandwidth = 200, 
			Value_4193FsampleBandwidth = 201, 
			Value_4214FsampleBandwidth = 202, 
			Value_4235FsampleBandwidth = 203, 
			Value_4256FsampleBandwidth = 204, 
			Value_4277FsampleBandwidth = 205, 
			Value_4297FsampleBandwidth = 206, 
			Value_4318FsampleBandwidth = 207, 
			Value_4339FsampleBandwidth = 208, 
			Value_4360FsampleBandwidth = 209, 
			Value_4381FsampleBandwidth = 210, 
			Value_4402FsampleBandwidth = 211, 
			Value_4423FsampleBandwidth = 212, 
			Value_4444FsampleBandwidth = 213, 
			Value_4464FsampleBandwidth = 214, 
			Value_4485FsampleBandwidth = 215, 
			Value_4506FsampleBandwidth = 216, 
			Value_4527FsampleBandwidth = 217, 
			Value_4548FsampleBandwidth = 218, 
			Value_4569FsampleBandwidth = 219, 
			Value_4590FsampleBandwidth = 220, 
			Value_4610FsampleBandwidth = 221, 
			Value_4631FsampleBandwidth = 222, 
			Value_4652FsampleBandwidth = 223, 
			Value_4673FsampleBandwidth = 224, 
			Value_4694FsampleBandwidth = 225, 
			Value_4715FsampleBandwidth = 226, 
			Value_4736FsampleBandwidth = 227, 
			Value_4756FsampleBandwidth = 228, 
			Value_4777FsampleBandwidth = 229, 
			Value_4798FsampleBandwidth = 230, 
			Value_4819FsampleBandwidth = 231, 
			Value_4840FsampleBandwidth = 232, 
			Value_4861FsampleBandwidth = 233, 
			Value_4882FsampleBandwidth = 234, 
			Value_4902FsampleBandwidth = 235, 
			Value_4923FsampleBandwidth = 236, 
			Value_4944FsampleBandwidth = 237, 
			Value_4965FsampleBandwidth = 238, 
			Value_4986FsampleBandwidth = 239, 
			Value_5007FsampleBandwidth = 240, 
			Value_5028FsampleBandwidth = 241, 
			Value_5049FsampleBandwidth = 242, 
			Value_5069FsampleBandwidth = 243, 
			Value_5090FsampleBandwidth = 244, 
			Value_5111FsampleBandwidth = 245, 
			Value_5132FsampleBandwidth = 246, 
			Value_5153FsampleBandwidth = 247, 
			Value_5174FsampleBandwidth = 248, 
			Value_5195FsampleBandwidth = 249, 
			Value_5215FsampleBandwidth = 250, 
			Value_5236FsampleBandwidth = 251, 
			Value_5257FsampleBandwidth = 252, 
			Value_5278FsampleBandwidth = 253, 
			Value_5299FsampleBandwidth = 254, 
			Value_5320FsampleBandwidth = 255, 
		}

		/// <summary>
		/// Binds slot idx to the group id in the loaded register file. A missing id throws, so a
		/// file that lacks any listed group fails construction as a whole.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// FindIndexById returns -1 when the id is absent. That is the only failure checked
			// here.
			int index_value_groups = value_groups.FindIndexById(id);
			// Only this one return value is treated as a failure. Any other value is used directly
			// as the index into value_groups.
			if (index_value_groups == -1)
			{
				// A plain Exception is thrown, not a derived type, so callers can only tell it
				// apart from other failures by its message.
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			// The transmit message is created first because the process-call branch below reuses
			// this same object as the receive slot.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index_value_groups]);
			// For an ordinary group, reads use a separate receive message so a read never
			// overwrites values staged for transmit.
			if (!process_call)
			{
				// Every call in __Init passes false, so in this class each group gets its own
				// receive message and no read ever touches a transmit buffer.
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index_value_groups]);
			}
			else
			{
				// For a process call, reads and writes share one buffer, so a read replaces any
				// staged field values in that group.
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		/// <summary>
		/// Creates all messages, then loads default data into every transmit buffer. The slot
		/// count, 59, must match the highest index used plus one in all three arrays.
		/// </summary>
		private void __Init()
		{
			// Groups are looked up per address, so this relies on the address set in the
			// constructor.
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
			// The three arrays are created before any __InitMsgs call, because __InitMsgs stores
			// into the two message arrays by index.
			m_msgs_tx = new DorlenexMasterMessageTx[59];
			m_msgs_rx = new DorlenexMasterMessage[59];
			m_tx_flush_needed = new bool[59];
			// Indices 0 to 58 are each bound exactly once, in ascending order. Each group id
			// passed here is also the field id used by at least one property of that group. The
			// other properties of a group name further fields within it.
			__InitMsgs(value_groups, 0, "value__identity", false /* no process call */);
			__InitMsgs(value_groups, 1, "value__provide_intermediate_demodulation_informationinternal_signals_on_the_mpegts_output_pinsexternal_signals_mux_cmd", false /* no process call */);
			__InitMsgs(value_groups, 2, "value__parameters_of_the_modulation_autotps", false /* no process call */);
			__InitMsgs(value_groups, 3, "value__modulation_if_autotps0_cons", false /* no process call */);
			__InitMsgs(value_groups, 4, "value__constellation_value_if_autotps1_cons_f", false /* no process call */);
			__InitMsgs(value_groups, 5, "value__decoding_of_the_tps_crc_stream_tps_lock", false /* no process call */);
			__InitMsgs(value_groups, 6, "value__identify_the_cell_from_which_the_signal_comes_from_cell_id", false /* no process call */);
			__InitMsgs(value_groups, 7, "value__counter_incremented_during_the_lock_process_scan_cpt", false /* no process call */);
			__InitMsgs(value_groups, 8, "value__soft_reset_except_i2c_register_clr_i2c_n", false /* no process call */);
			__InitMsgs(value_groups, 9, "value__gpio_pin_0_z_gpio0", false /* no process call */);
			__InitMsgs(value_groups, 10, "value__posibility_to_invers_polarity_gpio_0_pola_gpio0", false /* no process call */);
			__InitMsgs(value_groups, 11, "value__division_factor_of_the_sampling_clock_valdiv", false /* no process call */);
			__InitMsgs(value_groups, 12, "value__output_clocks_oclks_oclk_inverted_poclk", false /* no process call */);
			__InitMsgs(value_groups, 13, "value__powerdown_mode_pll_pwdwn", false /* no process call */);
			__InitMsgs(value_groups, 14, "value__clock_multiplier_ratio_of_the_pll_m_i2c", false /* no process call */);
			__InitMsgs(value_groups, 15, "value__clock_divider_ratio_of_the_pll_n_i2c", false /* no process call */);
			__InitMsgs(value_groups, 16, "value__gain_of_the_internal_trackhold_circuit_of_adc_adc_gainset", false /* no process call */);
			__InitMsgs(value_groups, 17, "value__spectral_inversion_on_the_input_spectrum_inv_q", false /* no process call */);
			__InitMsgs(value_groups, 18, "value__descrambler_inhibition_desci", false /* no process call */);
			__InitMsgs(value_groups, 19, "value__standby_or_powerdown_mode_ic_stdby", false /* no process call */);
			__InitMsgs(value_groups, 20, "value__i2c_analog_level_output_pin_gpio0_vmax5_v33_v_i2c_ds0", false /* no process call */);
			__InitMsgs(value_groups, 21, "value__i2c_ds1", false /* no process call */);
			__InitMsgs(value_groups, 22, "value__i2c_ds2", false /* no process call */);
			__InitMsgs(value_groups, 23, "value__i2c_ds3", false /* no process call */);
			__InitMsgs(value_groups, 24, "value__mux_gpio_output0_out_sel0", false /* no process call */);
			__InitMsgs(value_groups, 25, "value__gpio1_pin_deltasigma_input_word_sel_ds1", false /* no process call */);
			__InitMsgs(value_groups, 26, "value__configuration_parameters_digital_loop_agc_conf2", false /* no process call */);
			__InitMsgs(value_groups, 27, "value__threshold_of_the_digital_agc_agc_thres_xsqr2pi2vpeakcrestfactor", false /* no process call */);
			__InitMsgs(value_groups, 28, "value__renormalization_gain_agc_renorm_x8512vpeak", false /* no process call */);
			__InitMsgs(value_groups, 29, "value__gain_of_the_digital_agc_loop_for_the_tuner_part_agcif_gain", false /* no process call */);
			__InitMsgs(value_groups, 30, "value__threshold_of_the_if_loop_for_minimum_attenuation_at_the_tuner_level_agctun_min", false /* no process call */);
			__InitMsgs(value_groups, 31, "value__threshold_of_the_if_loop_for_maximum_attenuation_at_the_tuner_level_agctun_max", false /* no process call */);
			__InitMsgs(value_groups, 32, "value__threshold_of_the_if_loop_for_minimum_attenuation_at_the_if_level_agcif_min", false /* no process call */);
			__InitMsgs(value_groups, 33, "value__threshold_of_the_if_loop_for_maximum_attenuation_at_the_if_level_agcif_max", false /* no process call */);
			__InitMsgs(value_groups, 34, "value__status_of_16_bytes_of_redundancy_of_the_mpegts_packets_data_on_red", false /* no process call */);
			__InitMsgs(value_groups, 35, "value__static_frequency_correction_phy2_1th2nd_if_sampling_mode_if2fsampfsamp215if2fsamp215", false /* no process call */);
			__InitMsgs(value_groups, 36, "value__offset_relatively_to_the_sampling_frequency_freq_offset", false /* no process call */);
			__InitMsgs(value_groups, 37, "value__command_word_sampling_error_correction_algorithm_inv_wref_x257fsampbandwidth", false /* no process call */);
			__InitMsgs(value_groups, 38, "value__equalization_filter_ch_inf8", false /* no process call */);
			__InitMsgs(value_groups, 39, "value__sampling_error_correction_algorithm_timerr", false /* no process call */);
			__InitMsgs(value_groups, 40, "value__frequency_error_deltaf_freqerr_fsampx222", false /* no process call */);
			__InitMsgs(value_groups, 41, "value__agc_if_control_command_agcif_lev", false /* no process call */);
			__InitMsgs(value_groups, 42, "value__average_noise_power_estimation_offering_a_range_np_out", false /* no process call */);
			__InitMsgs(value_groups, 43, "value__agc_tuner_control_command_agcif_lev", false /* no process call */);
			__InitMsgs(value_groups, 44, "value__cber_refreshed_itcber", false /* no process call */);
			__InitMsgs(value_groups, 45, "value__number_of_symbols_in_internal_cber_measurement_cpt_x32symbols14271guardintervalconstellation", false /* no process call */);
			__InitMsgs(value_groups, 46, "value__channel_bit_error_rate_cber_lut", false /* no process call */);
			__InitMsgs(value_groups, 47, "value__error_counter_used_in_the_viterbi_decoder_output_bit_error_rate_measurement_vber", false /* no process call */);
			__InitMsgs(value_groups, 48, "value__number_of_uncorrectable_packets__after_master_reset_cptu", false /* no process call */);
			__InitMsgs(value_groups, 49, "value__enable_interrupt_fel_goes_high_itsel0", false /* no process call */);
			__InitMsgs(value_groups, 50, "value__interrupt_occurred_fel_high_itstat0", false /* no process call */);
			__InitMsgs(value_groups, 51, "value__tps_information_used_to_provide_the_tps_length_indicator_tps_length", false /* no process call */);
			__InitMsgs(value_groups, 52, "value__tps_information_for_the_odd_dvbt_frames_exttps_odd", false /* no process call */);
			__InitMsgs(value_groups, 53, "value__tps_information_for_the_even_dvbt_frames_exttps_even", false /* no process call */);
			__InitMsgs(value_groups, 54, "value__multipurpose_access_register_address_dspad", false /* no process call */);
			__InitMsgs(value_groups, 55, "value__multipurpose_double_buffer_data_register_dspreg", false /* no process call */);
			__InitMsgs(value_groups, 56, "value__code_word_counter_for_the_dsp_application_software_boot_dspcpt", false /* no process call */);
			__InitMsgs(value_groups, 57, "value__code_word_input_for_the_dsp_application_software_boot_dspcodein", false /* no process call */);
			__InitMsgs(value_groups, 58, "value__digital_agc_level_dig_agc", false /* no process call */);
			// Seeds every transmit buffer with the defaults from the register file. The first
			// write of one field in a shared group then sends defaults for its neighbours, not
			// zeros. No data is sent to the chip here.
			foreach (DorlenexMasterMessageTx dorlenex_msg_tx in m_msgs_tx)
			{
				// foreach would stop with a null reference on any unbound slot, which is why every
				// index from 0 to 58 must be bound above.
				dorlenex_msg_tx.SetDefaultData();
			}
		}

		/// <summary>
		/// Sends group idx now, or marks it for Flush. Several buffered writes to one group
		/// collapse into a single transfer that carries the latest value of each field.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			// The flag is read on every call, so a change to AutoFlush applies from the very next
			// setter onward.
			if (m_tx_auto_flush)
			{
				// Sends the whole group, including fields the caller never set, which still hold
				// the defaults loaded in __Init. The dirty flag is not touched on this path.
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				// Setting a flag that is already set changes nothing, so a group written many
				// times while buffering is still sent only once by Flush.
				m_tx_flush_needed[idx] = true;
			}
		}

		/// <summary>
		/// Always performs a bus read; nothing is cached. With auto flush off, this returns the
		/// chip's value, not a value still waiting in the transmit buffer.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			// The whole group is read, not one field. Two getters on the same group therefore cost
			// two reads and can return values taken at different moments.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			// The field is picked out of the data just read, by the same id string the property
			// passed in.
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// The field is updated in the buffer before the transfer decision, so a buffered write is
		/// kept even if no flush ever follows.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			// For example, setting the FFT size to Value_8K stores 1 in that field of group 3. The
			// other group 3 fields keep whatever was last stored or loaded as default, and the
			// next step decides whether group 3 goes out now.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Sends the dirty groups in index order, not in the order they were written. If a transfer
		/// throws, that group and all later ones keep their flags, so calling Flush again resends
		/// them.
		/// </summary>
		public void Flush()
		{
			// Example: with auto flush off, set a group 12 field, then a group 3 field, then group
			// 12 again. Flags 3 and 12 are set, and this loop sends group 3 and then group 12, two
			// transfers in all.
			for (int i = 0; i < m_tx_flush_needed.Length; i++)
			{
				if (m_tx_flush_needed[i])
				{
					// Each group is sent with its latest buffered values, so two writes to one
					// field before a flush send only the second value.
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					// The flag is cleared only after TransferData returns.
					m_tx_flush_needed[i] = false;
				}
			}
		}


		/// <summary>
		/// Switching to true sends everything pending right away. Switching to false sends nothing
		/// and only starts buffering.
		/// </summary>
		public bool AutoFlush
		{
			get
			{
				// Reports the mode only. It does not say whether any group is still waiting for
				// Flush.
				return m_tx_auto_flush;
			}
			set
			{
				// The field is assigned before Flush runs. If Flush throws, the instance is
				// already in auto mode and the unsent groups keep their flags until Flush is
				// called again.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					// Flush also runs when the value was already true. With nothing marked, it
					// sends nothing.
					Flush();
				}
			}
		}

		/// <summary>
		/// No property writes group 0, so its transmit buffer only ever holds its defaults.
		/// </summary>
		public byte Identity
		{
			get
			{
				// The read value is cast to byte, so any bits above the low 8 are dropped.
				return (byte)__GetValueUInt(0, "value__identity");
			}
		}

		/// <summary>
		/// Group 1 also holds the clock polarity field below. With auto flush on, each of these two
		/// setters sends both fields, the other one at its buffered value. For example,
		/// ProvidesViterbiDecoderOutputDataClockVITERBIOUT stores 5 in this field.
		/// </summary>
		public TYPIDICFUNCTIONALITYICMODE0 MUXModeMUXCMD30
		{
			set
			{
				__SetValueUInt(1, "value__provide_intermediate_demodulation_informationinternal_signals_on_the_mpegts_output_pinsexternal_signals_mux_cmd", (uint)value);
			}
		}

		public TYPIDICFUNCTIONALITYICMODE1 PolarityOfTheMUXClockMUXPOLACLK
		{
			set
			{
				// This field id differs from the group id of slot 1, but it is looked up inside
				// group 1's message, the same message the mode setter uses.
				__SetValueUInt(1, "value__clock_used_to_carry_this_information_is_always_present_on_the_oclk_pin_mux_pola_clk", (uint)value);
			}
		}

		/// <summary>
		/// Group 2 holds the eight fields set below. With AutoFlush off, setting all eight and then
		/// calling Flush sends group 2 once. With it on, the same eight sets cost eight transfers,
		/// each carrying the fields set so far plus defaults for the rest.
		/// </summary>
		public TYPIDAUTOMATICLOCKAUTO0 ParametersOfTheModulationAUTOTPS
		{
			set
			{
				__SetValueUInt(2, "value__parameters_of_the_modulation_autotps", (uint)value);
			}
		}

		public TYPIDAUTOMATICLOCKAUTO1 GuardIntervalValueAUTOGI
		{
			set
			{
				__SetValueUInt(2, "value__guard_interval_value_autogi", (uint)value);
			}
		}

		public TYPIDAUTOMATICLOCKAUTO2 FFTSizeAUTO2K8K
		{
			set
			{
				__SetValueUInt(2, "value__fft_size_auto2k8k", (uint)value);
			}
		}

		public TYPIDAUTOMATICLOCKAUTO3 PriorityOfTheDecodedStreamHPLP
		{
			set
			{
				__SetValueUInt(2, "value__priority_of_the_decoded_stream_hplp", (uint)value);
			}
		}

		public TYPIDAUTOMATICLOCKAUTO4 AutoOffsetAUTOOFFSET
		{
			set
			{
				__SetValueUInt(2, "value__auto_offset_autooffset", (uint)value);
			}
		}

		public TYPIDAUTOMATICLOCKAUTO5 SelectsBetweenScanZappingModeZAPSCAN
		{
			set
			{
				__SetValueUInt(2, "value__selects_between_scanzapping_mode_of_operation_zapscan", (uint)value);
			}
		}

		public TYPIDAUTOMATICLOCKAUTO6 ResetDSPToStartItsApplicationSoftwareSTARTLOCK
		{
			set
			{
				// ResetsTheDSP is 0. Once stored, it stays in the buffer and goes out with every
				// later write of group 2 until this property is set to NoReset.
				__SetValueUInt(2, "value__reset_dsp_to_start_its_application_software_start_lock", (uint)value);
			}
		}

		public TYPIDAUTOMATICLOCKAUTO7 CrystalOrClockPrecisionCRYST100PPM
		{
			set
			{
				__SetValueUInt(2, "value__crystal_or_clock_precision_cryst100ppm", (uint)value);
			}
		}

		/// <summary>
		/// Group 3 holds the seven fields set below. For example, with auto flush on, setting
		/// Value_16QAM here and then Value_8K for the FFT size makes two transfers, and the second
		/// still carries 1 in this field because the buffer keeps it.
		/// </summary>
		public TYPIDINPUTCONFIGURATION1INCONF10 ModulationIfAutoTPS0CONS10
		{
			set
			{
				__SetValueUInt(3, "value__modulation_if_autotps0_cons", (uint)value);
			}
		}

		public TYPIDINPUTCONFIGURATION1INCONF11 GuardIntervalSizeIfAUTOGI0DELTA10
		{
			set
			{
				__SetValueUInt(3, "value__guard_interval_size_if_autogi0_delta", (uint)value);
			}
		}

		public TYPIDINPUTCONFIGURATION1INCONF12 FFTSizeIfAUTO2K8K0CNF2K8K
		{
			set
			{
				__SetValueUInt(3, "value__fft_size_if_auto2k8k0_cnf2k8k", (uint)value);
			}
		}

		public TYPIDINPUTCONFIGURATION1INCONF13 HierarchicalLevelIfAutoTPS0ALPHA10
		{
			set
			{
				__SetValueUInt(3, "value__fft_size_if_autotps0_alpha", (uint)value);
			}
		}

		public TYPIDINPUTCONFIGURATION2INCONF20 FrequencyOffsetOfTheRFSignalAUTOOFFSET0OFFSET20
		{
			set
			{
				__SetValueUInt(3, "value__frequency_offset_of_the_rf_signal_autooffset0_offset", (uint)value);
			}
		}

		public TYPIDINPUTCONFIGURATION2INCONF201 InnerCodeRateOfTheHighPriorityStreamIfAUTOTPS0RH20
		{
			set
			{
				__SetValueUInt(3, "value__inner_code_rate_of_the_high_priority_stream_if_autotps0_rh", (uint)value);
			}
		}

		/// <summary>
		/// The same enum type as the high priority setter above. Each setter writes only its own
		/// field of group 3.
		/// </summary>
		public TYPIDINPUTCONFIGURATION2INCONF201 InnerCodeRateOfTheLowPriorityStreamIfAUTOTPS0RL20
		{
			set
			{
				__SetValueUInt(3, "value__inner_code_rate_of_the_low_priority_stream_if_autotps0_rl", (uint)value);
			}
		}

		/// <summary>
		/// Group 4 is only read in this class, with the same enum types that the group 3 setters
		/// use.
		/// </summary>
		public TYPIDINPUTCONFIGURATION1INCONF10 ConstellationValueFoundIfAUTOTPS1CONSF10
		{
			get
			{
				// The cast keeps the low 8 bits and does not check for a name. A reading of 2
				// gives Value_64QAM, while a reading of 3 gives a value equal to no member.
				return (TYPIDINPUTCONFIGURATION1INCONF10)__GetValueUInt(4, "value__constellation_value_if_autotps1_cons_f");
			}
		}

		public TYPIDINPUTCONFIGURATION1INCONF11 GuardIntervalSizeValueFoundIfAUTOGI0DELTAF10
		{
			get
			{
				return (TYPIDINPUTCONFIGURATION1INCONF11)__GetValueUInt(4, "value__guard_interval_size_if_autogi0_delta_f");
			}
		}

		public TYPIDINPUTCONFIGURATION1INCONF12 FFTSizeFoundIfAUTO2K8K1CNF2K8KF
		{
			get
			{
				return (TYPIDINPUTCONFIGURATION1INCONF12)__GetValueUInt(4, "value__fft_size_if_auto2k8k1_cnf2k8k_f");
			}
		}

		public TYPIDINPUTCONFIGURATION1INCONF13 HierarchicalLevelValueIfAutoTPS1ALPHAF10
		{
			get
			{
				return (TYPIDINPUTCONFIGURATION1INCONF13)__GetValueUInt(4, "value__hierarchical_level_value_if_autotps1_alpha_f");
			}
		}

		public TYPIDINPUTCONFIGURATION2INCONF20 FrequencyOffsetOfTheRFSignalAUTOOFFSET1OFFSETF20
		{
			get
			{
				return (TYPIDINPUTCONFIGURATION2INCONF20)__GetValueUInt(4, "value__frequency_offset_of_the_rf_signal_autooffset1_offset_f");
			}
		}

		public TYPIDINPUTCONFIGURATION2INCONF201 InnerCodeRateOfTheHighPriorityStreamIfAutoTPS1RH20
		{
			get
			{
				return (TYPIDINPUTCONFIGURATION2INCONF201)__GetValueUInt(4, "value__inner_code_rate_of_the_high_priority_stream_if_autotps1_rh_f");
			}
		}

		public TYPIDINPUTCONFIGURATION2INCONF201 InnerCodeRateOfTheLowPriorityStreamIfAutoTPS1RL20
		{
			get
			{
				return (TYPIDINPUTCONFIGURATION2INCONF201)__GetValueUInt(4, "value__inner_code_rate_of_the_low_priority_stream_if_autotps1_rl_f");
			}
		}

		/// <summary>
		/// Group 5 has six read-only status fields. Polling all six means six separate reads of the
		/// group.
		/// </summary>
		public TYPIDSYNCHRONISATIONSSSYNCSTATUS0 DecodingOfTheTPSCRCStreamTPSLOCK
		{
			get
			{
				return (TYPIDSYNCHRONISATIONSSSYNCSTATUS0)__GetValueUInt(5, "value__decoding_of_the_tps_crc_stream_tps_lock");
			}
		}

		public TYPIDSYNCHRONISATIONSSSYNCSTATUS1 RecoveryAlgorithmTIMELOCK
		{
			get
			{
				return (TYPIDSYNCHRONISATIONSSSYNCSTATUS1)__GetValueUInt(5, "value__recovery_algorithm_time_lock");
			}
		}

		public TYPIDSYNCHRONISATIONSSSYNCSTATUS1 FrequencyRecoveryAlgorithmFREQLOCK
		{
			get
			{
				return (TYPIDSYNCHRONISATIONSSSYNCSTATUS1)__GetValueUInt(5, "value__frequency_recovery_algorithm_freq_lock");
			}
		}

		public TYPIDSYNCHRONISATIONSSSYNCSTATUS3 FrontEndLockFEL
		{
			get
			{
				return (TYPIDSYNCHRONISATIONSSSYNCSTATUS3)__GetValueUInt(5, "value__front_end_lock_fel");
			}
		}

		public TYPIDSYNCHRONISATIONSSSYNCSTATUS4 DSPReadyDSPREADY
		{
			get
			{
				return (TYPIDSYNCHRONISATIONSSSYNCSTATUS4)__GetValueUInt(5, "value__dsp_ready_dspready");
			}
		}

		public TYPIDSYNCHRONISATIONSSSYNCSTATUS5 PLLIsLockedAfterBeingProgrammedPLLLock
		{
			get
			{
				return (TYPIDSYNCHRONISATIONSSSYNCSTATUS5)__GetValueUInt(5, "value__pll_is_locked_after_being_programmed_pll_lock");
			}
		}

		/// <summary>
		/// Group 6 has no setter, so the value comes only from the chip.
		/// </summary>
		public UInt16 IdentifyTheCellFromWhichTheSignalComesFromCELLID150
		{
			get
			{
				// The value is truncated to 16 bits by the cast.
				return (UInt16)__GetValueUInt(6, "value__identify_the_cell_from_which_the_signal_comes_from_cell_id");
			}
		}

		public byte CounterIncrementedDuringTheLockProcessSCANCPT70
		{
			get
			{
				// Each call reads the counter again, so two calls in a row can return different
				// values.
				return (byte)__GetValueUInt(7, "value__counter_incremented_during_the_lock_process_scan_cpt");
			}
		}

		/// <summary>
		/// Group 8 holds the soft reset field and five tri-state fields. Any write of one of them
		/// also sends the others at their buffered values.
		/// </summary>
		public TYPIDCONFIGURATIONTRICONFTRISTATE10 SoftResetExceptI2CRegisterCLRI2CN
		{
			set
			{
				__SetValueUInt(8, "value__soft_reset_except_i2c_register_clr_i2c_n", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE11 AGCIFPinZAGCIF10
		{
			set
			{
				// For example, ItIsAPushPullDriveOutputFor33VOutputLevel stores 0 and
				// TheAGCIFPinIsForcedToTriStateModeDefaultValue stores 3 in this field.
				__SetValueUInt(8, "value__agc_if_pin_z_agc_if", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE11 AGCTUNPinZAGCTUN10
		{
			set
			{
				__SetValueUInt(8, "value__agc_tun_pin_z_agc_tun", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE13 SACLKPinZSACLK
		{
			set
			{
				__SetValueUInt(8, "value__saclk_pin_z_saclk", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE13 SerialMPEG2TransportStreamSignalsZTSSER
		{
			set
			{
				__SetValueUInt(8, "value__serial_mpeg2_transport_stream_signals_z_ts_ser", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE13 ParallelMPEG2TransportStreamSignalsZTSPAR
		{
			set
			{
				__SetValueUInt(8, "value__parallel_mpeg2_transport_stream_signals_z_ts_par", (uint)value);
			}
		}

		/// <summary>
		/// Group 9 holds four GPIO pin fields of one shared enum type. Setting one pin resends the
		/// other three at their buffered values.
		/// </summary>
		public TYPIDCONFIGURATIONTRICONFTRISTATE20 GPIOPin0ZGPIO010
		{
			set
			{
				__SetValueUInt(9, "value__gpio_pin_0_z_gpio0", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE20 GPIOPin1ZGPIO110
		{
			set
			{
				__SetValueUInt(9, "value__gpio_pin_1_z_gpio1", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE20 GPIOPin2ZGPIO210
		{
			set
			{
				__SetValueUInt(9, "value__gpio_pin_2_z_gpio2", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRICONFTRISTATE20 GPIOPin3ZGPIO310
		{
			set
			{
				__SetValueUInt(9, "value__gpio_pin_3_z_gpio3", (uint)value);
			}
		}

		/// <summary>
		/// Group 10 holds eight fields of the same two-valued type. Each setter writes its own
		/// field id, so setting one field never changes the buffered value of another.
		/// </summary>
		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 AllowsThePossibilityToInverseTheLevelOfGPIO0POLAGPIO0
		{
			set
			{
				__SetValueUInt(10, "value__posibility_to_invers_polarity_gpio_0_pola_gpio0", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 AllowsThePossibilityToInverseTheLevelOfGPIO1POLAGPIO1
		{
			set
			{
				__SetValueUInt(10, "value__posibility_to_invers_polarity_gpio_1_pola_gpio1", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 AllowsThePossibilityToInverseTheLevelOfGPIO2POLAGPIO2
		{
			set
			{
				__SetValueUInt(10, "value__posibility_to_invers_polarity_gpio_2_pola_gpio2", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 AllowsThePossibilityToInverseTheLevelOfGPIO3POLAGPIO3
		{
			set
			{
				__SetValueUInt(10, "value__posibility_to_invers_polarity_gpio_3_pola_gpio3", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 InverseTheLevelOfTheSamplingClockPOLASACLK
		{
			set
			{
				__SetValueUInt(10, "value__inverse_the_level_of_the_sampling_clock_pola_saclk", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 InverseTheLevelOfTheOfThePinAGCIFPOLAAGCIF
		{
			set
			{
				__SetValueUInt(10, "value__inverse_the_level_of_the_of_the_pin_agc_if_pola_agc_if", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 InverseTheLevelOfTheOfThePinAGCTUNPinPOLAAGCTUN
		{
			set
			{
				__SetValueUInt(10, "value__inverse_the_level_of_the_of_the_pin_agc_tun_pin_ola_agc_tun", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPOLCONFPOLARITY0 SwitchTheDigitalControlOfTheTunerAGCSWITCHTUNIF
		{
			set
			{
				__SetValueUInt(10, "value__switch_the_digital_control_of_the_tuner_agc_switch_tun_if", (uint)value);
			}
		}

		/// <summary>
		/// Group 11 also holds the mode field below, so writing either field sends both.
		/// </summary>
		public byte DivisionFactorOfTheSamplingClockVALDIV60
		{
			set
			{
				// The byte widens to uint without loss. The register file's field width decides
				// how many of those bits reach the chip.
				__SetValueUInt(11, "value__division_factor_of_the_sampling_clock_valdiv", value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM1CONFTS11 ModeForBothParallelAndSerialMPEGTSInterfacesDEGIG
		{
			set
			{
				__SetValueUInt(11, "value__mode_for_both_parallel_and_serial_mpegts_interfaces_degig", (uint)value);
			}
		}

		/// <summary>
		/// Group 12 holds the eight transport stream settings. Buffering them with auto flush off
		/// sends them together in one transfer.
		/// </summary>
		public TYPIDCONFIGURATIONTRAAM2CONFTS20 OutputClocksOCLKSOCLKInvertedPOCLK
		{
			set
			{
				__SetValueUInt(12, "value__output_clocks_oclks_oclk_inverted_poclk", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM2CONFTS21 OutputSignalsDENSDENInvertedPDEN
		{
			set
			{
				__SetValueUInt(12, "value__output_signals_dens_den_inverted_pden", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM2CONFTS21 OutputSignalsUNCORSUNCORInvertedPUNCOR
		{
			set
			{
				__SetValueUInt(12, "value__output_signals_uncors_uncor_inverted_puncor", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM2CONFTS23 OutputSignalsPSYNCSPSYNCInvertedPPSYNC
		{
			set
			{
				__SetValueUInt(12, "value__output_signals_psyncs_psync_inverted_ppsync", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM2CONFTS24 MPEGTSParallelPinsParallelMPEGTSSerialStreamSBUS
		{
			set
			{
				__SetValueUInt(12, "value__mpegts_parallel_pins_parallel_mpegtsserial_stream_s_bus", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM2CONFTS25 MPEGTSMPEGTSModesLSBMSBSLSB
		{
			set
			{
				__SetValueUInt(12, "value__mpegts_mpegts_modes_lsbmsb_s_lsb", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM2CONFTS26 MPEGTSMPEGTSModesPSYNCActivePSYNCLENGTH
		{
			set
			{
				__SetValueUInt(12, "value__mpegts_mpegts_modes_psync_active_psync_lgth", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONTRAAM2CONFTS27 OCLKSOCLKClocksPresentDuringTheRedundancyBytesREDUNDCLK
		{
			set
			{
				__SetValueUInt(12, "value__oclks_oclk_clocks_present_during_the_redundancy_bytes_redund_clk", (uint)value);
			}
		}

		/// <summary>
		/// Group 13 holds four PLL fields. With auto flush on, the order of these setters decides
		/// the order in which the chip sees the values. With it off, all four arrive in one
		/// transfer.
		/// </summary>
		public TYPIDCONFIGURATIONPLLL1CONFPLL10 PowerDownModePLLPWDWN
		{
			set
			{
				__SetValueUInt(13, "value__powerdown_mode_pll_pwdwn", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPLLL1CONFPLL11 InputClockOfThePLLFquartzFsampPLLBYP
		{
			set
			{
				__SetValueUInt(13, "value__input_clock_of_the_pll_fquartzfsamp_pll_byp", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPLLL1CONFPLL12 OutputClockOfThePLLPLLCLKEN
		{
			set
			{
				__SetValueUInt(13, "value__output_clock_of_the_pll_pll_clk_en", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONPLLL1CONFPLL13 SequencingOfProgrammingMonitoringThePLLAUTOPLL
		{
			set
			{
				__SetValueUInt(13, "value__sequencing_of_programmingmonitoring_the_pll_autopll", (uint)value);
			}
		}

		/// <summary>
		/// The ushort widens to uint before it is stored in the field.
		/// </summary>
		public UInt16 ClockMultiplierRatioOfThePLLMI2C70
		{
			set
			{
				// The ushort widens to uint without loss. For example, 300 is stored as 300.
				__SetValueUInt(14, "value__clock_multiplier_ratio_of_the_pll_m_i2c", value);
			}
		}

		/// <summary>
		/// Group 15 holds both the N and P ratio fields, so setting one resends the other at its
		/// buffered value.
		/// </summary>
		public byte ClockDividerRatioOfThePLLNI2C40
		{
			set
			{
				__SetValueUInt(15, "value__clock_divider_ratio_of_the_pll_n_i2c", value);
			}
		}

		public byte ClockDividerRatioOfThePLLPI2C0
		{
			set
			{
				__SetValueUInt(15, "value__clock_divider_ratio_of_the_pll_p_i2c", value);
			}
		}

		/// <summary>
		/// Group 16 holds the seven ADC fields. Power down and sleep share one enum type but are
		/// separate fields.
		/// </summary>
		public TYPIDCONFIGURATIONADCADCCONFADC0 GainOfTheInternalTrackHoldCircuitOfADCADCGAINSET
		{
			set
			{
				__SetValueUInt(16, "value__gain_of_the_internal_trackhold_circuit_of_adc_adc_gainset", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONADCADCCONFADC1 InputSignalCouplingADCDCIN
		{
			set
			{
				__SetValueUInt(16, "value__input_signal_coupling_adc_dcin", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONADCADCCONFADC2 ConsumptionOfTheADCADCCS10
		{
			set
			{
				__SetValueUInt(16, "value__consumption_of_the_adc_adc_cs", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONADCADCCONFADC3 InputSignalUSEADCINT
		{
			set
			{
				__SetValueUInt(16, "value__input_signal_use_adc_int", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONADCADCCONFADC4 FormatOfThe10BitADCOutputCodeADCMODE
		{
			set
			{
				__SetValueUInt(16, "value__format_of_the_10bit_adc_output_code_adc_mode", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONADCADCCONFADC5 PowerDownModeADCPWDN
		{
			set
			{
				__SetValueUInt(16, "value__power_down_mode_adc_pwdn", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONADCADCCONFADC5 SleepModeADCSLEEP
		{
			set
			{
				__SetValueUInt(16, "value__sleep_mode_adc_sleep", (uint)value);
			}
		}

		/// <summary>
		/// Group 17 holds the inversion and pulse killer fields, which share one enum type.
		/// </summary>
		public TYPIDBYPASSIFINTERNAONS1CONFC10 SpectralInversionOnTheInputSpectrumINVQ
		{
			set
			{
				__SetValueUInt(17, "value__spectral_inversion_on_the_input_spectrum_inv_q", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS1CONFC10 PulseKillerAlgorithmUSEPK
		{
			set
			{
				__SetValueUInt(17, "value__pulse_killer_algorithm_use_pk", (uint)value);
			}
		}

		/// <summary>
		/// Group 18 holds five inhibition and adaptation fields typed by three different enums.
		/// </summary>
		public TYPIDBYPASSIFINTERNAS2CONFC2C30 DESCramblerInhibitionDESCI
		{
			set
			{
				__SetValueUInt(18, "value__descrambler_inhibition_desci", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAS2CONFC2C30 ReedSolomonInhibitionRSI
		{
			set
			{
				__SetValueUInt(18, "value__reed_solomon_inhibition_rsi", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS1CONFC10 ErrorIndicatorBitInhibitionIEI
		{
			set
			{
				__SetValueUInt(18, "value__error_indicator_bit_inhibition_iei", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS1CONFC10 DigitalPLLAtMPEG2OutputInterfaceInhibitionPLLI
		{
			set
			{
				__SetValueUInt(18, "value__digital_pll_at_mpeg2_output_interface_inhibition_plli", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAS2CONFC2C34 EqualizerAdaptationDISADAPTFILT
		{
			set
			{
				__SetValueUInt(18, "value__equalizer_adaptation_dis_adaptfilt", (uint)value);
			}
		}

		/// <summary>
		/// Group 19 holds seven fields, including both boot fields. Setting either boot field also
		/// resends the other at its buffered value.
		/// </summary>
		public TYPIDCONFIGURATIONADCADCCONFADC5 StandByOrPowerDownModeICSTDBY
		{
			set
			{
				__SetValueUInt(19, "value__standby_or_powerdown_mode_ic_stdby", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS3CONFC41 SCLTUNSDATUNI2CBusConnectionBPI2CTUNEEP
		{
			set
			{
				__SetValueUInt(19, "value__scl_tunsda_tun_i2c_bus_connection_bp_i2ctuneep", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS3CONFC42 BootOfTheDSPBOOTEEP
		{
			set
			{
				__SetValueUInt(19, "value__boot_of_the_dsp_boot_eep", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS3CONFC42 BootOfTheDSPBOOTHOST
		{
			set
			{
				__SetValueUInt(19, "value__boot_of_the_dsp_boot_host", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS3CONFC44 DirectionOfTheMultiPurposeRegisterDSPINTRW
		{
			set
			{
				__SetValueUInt(19, "value__direction_of_the_multipurpose_register_dspint_rw", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS3CONFC45 WatchdogTimerDSPWD
		{
			set
			{
				__SetValueUInt(19, "value__watchdog_timer_dsp_wd", (uint)value);
			}
		}

		public TYPIDBYPASSIFINTERNAONS3CONFC46 I2CEEPBusSpeedEEPSPD10
		{
			set
			{
				__SetValueUInt(19, "value__i2c_eep_bus_speed_eepspd", (uint)value);
			}
		}

		/// <summary>
		/// Groups 20 to 23 each hold one of these four fields, so each setter sends only its own
		/// group.
		/// </summary>
		public TYPIDGENERALPURPOSEO0GPIOSPDS00 I2CAnalogLevelOutputPinGPIO0Vmax5V33VI2CDS070
		{
			set
			{
				__SetValueUInt(20, "value__i2c_analog_level_output_pin_gpio0_vmax5_v33_v_i2c_ds0", (uint)value);
			}
		}

		public TYPIDGENERALPURPOSEO0GPIOSPDS00 I2CDS1
		{
			set
			{
				__SetValueUInt(21, "value__i2c_ds1", (uint)value);
			}
		}

		public TYPIDGENERALPURPOSEO0GPIOSPDS00 I2CDS2
		{
			set
			{
				__SetValueUInt(22, "value__i2c_ds2", (uint)value);
			}
		}

		public TYPIDGENERALPURPOSEO0GPIOSPDS00 I2CDS3
		{
			set
			{
				__SetValueUInt(23, "value__i2c_ds3", (uint)value);
			}
		}

		/// <summary>
		/// Group 24 holds the four GPIO output selectors, each with its own four-valued enum.
		/// </summary>
		public TYPIDGPIOOUTPUTGPIOOUTSEL0 MUXGPIOOutput0OUTSEL0
		{
			set
			{
				__SetValueUInt(24, "value__mux_gpio_output0_out_sel0", (uint)value);
			}
		}

		public TYPIDGPIOOUTPUTGPIOOUTSEL1 MUXGPIOOutput1OUTSEL1
		{
			set
			{
				__SetValueUInt(24, "value__mux_gpio_output1_out_sel1", (uint)value);
			}
		}

		public TYPIDGPIOOUTPUTGPIOOUTSEL2 MUXGPIOOutput2OUTSEL2
		{
			set
			{
				__SetValueUInt(24, "value__mux_gpio_output2_out_sel2", (uint)value);
			}
		}

		public TYPIDGPIOOUTPUTGPIOOUTSEL3 MUXGPIOOutput3OUTSEL3
		{
			set
			{
				__SetValueUInt(24, "value__mux_gpio_output3_out_sel3", (uint)value);
			}
		}

		/// <summary>
		/// Group 25 mixes two settable selector fields with four fields that are only read. A write
		/// sends the buffer's values for all six, and the four input fields still hold their
		/// defaults because no setter changes them.
		/// </summary>
		public TYPIDGPIOSELECTGPIOSELECT0 GPIO1PinDeltaSigmaInputWordSELDS1
		{
			set
			{
				__SetValueUInt(25, "value__gpio1_pin_deltasigma_input_word_sel_ds1", (uint)value);
			}
		}

		public TYPIDGPIOSELECTGPIOSELECT0 GPIO0PinDeltaSigmaInputWordSELDS0
		{
			set
			{
				__SetValueUInt(25, "value__gpio0_pin_deltasigma_input_word_sel_ds0", (uint)value);
			}
		}

		public byte ValueGPIO0PinGPIOIN0
		{
			get
			{
				// A read through the receive message, so it never disturbs the selector values
				// buffered for the next write of group 25.
				return (byte)__GetValueUInt(25, "value__value_gpio0_pin_gpio_in0");
			}
		}

		public byte ValueGPIO1PinGPIOIN1
		{
			get
			{
				return (byte)__GetValueUInt(25, "value__value_gpio1_pin_gpio_in1");
			}
		}

		public byte ValueGPIO2PinGPIOIN2
		{
			get
			{
				return (byte)__GetValueUInt(25, "value__value_gpio2_pin_gpio_in2");
			}
		}

		public byte ValueGPIO3PinGPIOIN3
		{
			get
			{
				return (byte)__GetValueUInt(25, "value__value_gpio3_pin_gpio_in3");
			}
		}

		/// <summary>
		/// Group 26 holds the three AGC configuration fields.
		/// </summary>
		public TYPIDDUALAGCLOOPCONTIONAGCCONF0 ConfigurationParametersDigitalLoopAGCCONF2
		{
			set
			{
				__SetValueUInt(26, "value__configuration_parameters_digital_loop_agc_conf2", (uint)value);
			}
		}

		public TYPIDDUALAGCLOOPCONTIONAGCCONF1 AGCThresholdAGCReNormalizationAUTOAGC
		{
			set
			{
				__SetValueUInt(26, "value__agc_thresholdagc_renormalization_autoagc", (uint)value);
			}
		}

		public TYPIDDUALAGCLOOPCONTIONAGCCONF2 AGCLoopUSEAGCTUN
		{
			set
			{
				__SetValueUInt(26, "value__agc_loop_use_agctun", (uint)value);
			}
		}

		/// <summary>
		/// Groups 27 and 28 each hold a single byte-valued field, so each setter sends only its own
		/// group.
		/// </summary>
		public byte ThresholdOfTheDigitalAGCAGCTHRES70
		{
			set
			{
				__SetValueUInt(27, "value__threshold_of_the_digital_agc_agc_thres_xsqr2pi2vpeakcrestfactor", value);
			}
		}

		public byte ReNormalizationGainAGCRENORM70
		{
			set
			{
				__SetValueUInt(28, "value__renormalization_gain_agc_renorm_x8512vpeak", value);
			}
		}

		/// <summary>
		/// Group 29 holds both loop gain fields, which share one enum type. For example, Value_32
		/// stores 5.
		/// </summary>
		public TYPIDAGCLOOPGAINAGCGAINS0 GainOfTheDigitalAGCLoopForTheTunerPartAGCIFGAIN70
		{
			set
			{
				__SetValueUInt(29, "value__gain_of_the_digital_agc_loop_for_the_tuner_part_agcif_gain", (uint)value);
			}
		}

		public TYPIDAGCLOOPGAINAGCGAINS0 GainOfTheDigitalAGCLoopForTheTunerPartAGCTUNGAIN70
		{
			set
			{
				__SetValueUInt(29, "value__gain_of_the_digital_agc_loop_for_the_tuner_part_agctun_gain", (uint)value);
			}
		}

		/// <summary>
		/// Groups 30 to 33 each hold one byte-valued threshold. Setting all four with auto flush
		/// off leads to four transfers at Flush, in the order 30, 31, 32, 33.
		/// </summary>
		public byte ThresholdOfTheIFLoopForMinimumAttenuationAtTheTunerLevelAGCTUNMIN70
		{
			set
			{
				__SetValueUInt(30, "value__threshold_of_the_if_loop_for_minimum_attenuation_at_the_tuner_level_agctun_min", value);
			}
		}

		public byte ThresholdOfTheIFLoopForMaximumAttenuationAtTheTunerLevelAGCTUNMAX70
		{
			set
			{
				__SetValueUInt(31, "value__threshold_of_the_if_loop_for_maximum_attenuation_at_the_tuner_level_agctun_max", value);
			}
		}

		public byte ThresholdOfTheIFLoopForMinimumAttenuationAtTheIFLevelAGCIFMIN70
		{
			set
			{
				__SetValueUInt(32, "value__threshold_of_the_if_loop_for_minimum_attenuation_at_the_if_level_agcif_min", value);
			}
		}

		public byte ThresholdOfTheIFLoopForMaximumAttenuationAtTheIFLevelAGCIFMAX70
		{
			set
			{
				__SetValueUInt(33, "value__threshold_of_the_if_loop_for_maximum_attenuation_at_the_if_level_agcif_max", value);
			}
		}

		/// <summary>
		/// Group 34 holds the two miscellaneous transport stream fields.
		/// </summary>
		public TYPIDCONFIGURATIONMISISCCONFMISC0 StatusOf16BytesOfRedundancyOfTheMPEGTSPacketsDataONRed
		{
			set
			{
				__SetValueUInt(34, "value__status_of_16_bytes_of_redundancy_of_the_mpegts_packets_data_on_red", (uint)value);
			}
		}

		public TYPIDCONFIGURATIONMISISCCONFMISC1 MPEGTSParallelSerialInterfacesTSONUncor
		{
			set
			{
				__SetValueUInt(34, "value__mpegts_parallelserial_interfaces_ts_on_uncor", (uint)value);
			}
		}

		/// <summary>
		/// The getter reads from the chip, while the setter writes to the transmit buffer. With
		/// auto flush off, a read straight after a set returns the old chip value.
		/// </summary>
		public UInt16 StaticFrequencyCorrectionPHY2150
		{
			get
			{
				// Returns the live chip value, cast to 16 bits.
				return (UInt16)__GetValueUInt(35, "value__static_frequency_correction_phy2_1th2nd_if_sampling_mode_if2fsampfsamp215if2fsamp215");
			}
			set
			{
				// The ushort widens to uint before it is stored, and the register file decides how
				// many of its bits the field keeps.
				__SetValueUInt(35, "value__static_frequency_correction_phy2_1th2nd_if_sampling_mode_if2fsampfsamp215if2fsamp215", value);
			}
		}

		/// <summary>
		/// Group 36 has no getter, so a written value can only be checked by other means.
		/// </summary>
		public TYPIDOFFSETRELATIVELYYFREQOFFSET0 OffsetRelativelyToTheSamplingFrequencyFREQOFFSET
		{
			set
			{
				__SetValueUInt(36, "value__offset_relatively_to_the_sampling_frequency_freq_offset", (uint)value);
			}
		}

		/// <summary>
		/// Group 37 holds two fields of different widths, this 16-bit one and the 32-bit one below.
		/// Each setter sends both fields at their buffered values.
		/// </summary>
		public UInt16 CommandWordSamplingErrorCorrectionAlgorithmINVWREF110
		{
			set
			{
				__SetValueUInt(37, "value__command_word_sampling_error_correction_algorithm_inv_wref_x257fsampbandwidth", value);
			}
		}

		/// <summary>
		/// The full 32-bit value is passed through. Any limit on its width comes from the field
		/// definition in the register file.
		/// </summary>
		public UInt32 CommandSamplingErrorCorrectionAlgorithmWREF250
		{
			set
			{
				__SetValueUInt(37, "value__command_sampling_error_correction_algorithm_wref_xbandwidth7fsamp231", value);
			}
		}

		/// <summary>
		/// Group 38 holds two fields that can both be read and written, one read or one write per
		/// access.
		/// </summary>
		public TYPIDCHANNELINFORMATICHANNELINFO10 EqualizationFilterCHINF8
		{
			get
			{
				return (TYPIDCHANNELINFORMATICHANNELINFO10)__GetValueUInt(38, "value__equalization_filter_ch_inf8");
			}
			set
			{
				__SetValueUInt(38, "value__equalization_filter_ch_inf8", (uint)value);
			}
		}

		public TYPIDCHANNELINFORMATICHANNELINFO11 DVBTNetworksCorrectlySizedENOUTGI
		{
			get
			{
				return (TYPIDCHANNELINFORMATICHANNELINFO11)__GetValueUInt(38, "value__dvbt_networks_correctly_sized_en_out_gi");
			}
			set
			{
				__SetValueUInt(38, "value__dvbt_networks_correctly_sized_en_out_gi", (uint)value);
			}
		}

		public TYPIDTIMEERRORTIMEERROR0 SamplingErrorCorrectionAlgorithmTIMERR70
		{
			get
			{
				// Every byte reading has a member name, because the enum covers 0 to 255.
				return (TYPIDTIMEERRORTIMEERROR0)__GetValueUInt(39, "value__sampling_error_correction_algorithm_timerr");
			}
			set
			{
				__SetValueUInt(39, "value__sampling_error_correction_algorithm_timerr", (uint)value);
			}
		}

		public UInt16 FrequencyErrorDeltaFFREQERR150
		{
			get
			{
				// The cast keeps the low 16 bits of the value read.
				return (UInt16)__GetValueUInt(40, "value__frequency_error_deltaf_freqerr_fsampx222");
			}
			set
			{
				__SetValueUInt(40, "value__frequency_error_deltaf_freqerr_fsampx222", value);
			}
		}

		/// <summary>
		/// Any value other than 0 or 255 is returned as an unnamed enum member.
		/// </summary>
		public TYPIDMINMAXSIGNALATTENUATION AGCIFControlCommandAGCIFLEV70
		{
			// Group 41 is only read. For example, a reading of 128 casts to an unnamed member
			// whose ToString is "128".
			get
			{
				return (TYPIDMINMAXSIGNALATTENUATION)__GetValueUInt(41, "value__agc_if_control_command_agcif_lev");
			}
		}

		public TYPIDNOISEPOWERESTIMMATIONNPOUT0 AverageNoisePowerEstimationOfferingARangeNPOUT70
		{
			get
			{
				// A reading of 0 has no member name, while 1 to 255 each have one.
				return (TYPIDNOISEPOWERESTIMMATIONNPOUT0)__GetValueUInt(42, "value__average_noise_power_estimation_offering_a_range_np_out");
			}
		}

		public TYPIDMINMAXSIGNALATTENUATION AGCTUNERControlCommandAGCIFLEV70
		{
			get
			{
				// Group 43 is read separately from group 41, even though both getters use the same
				// enum type.
				return (TYPIDMINMAXSIGNALATTENUATION)__GetValueUInt(43, "value__agc_tuner_control_command_agcif_lev");
			}
		}

		/// <summary>
		/// Group 44 holds five fields: two refreshed flags that can be read and written, two reset
		/// fields and the sequence length. Every write sends all five at their buffered values.
		/// </summary>
		public TYPIDCHANNELBITERROROLCVBERCTRL0 CBERRefreshedITCBER
		{
			get
			{
				return (TYPIDCHANNELBITERROROLCVBERCTRL0)__GetValueUInt(44, "value__cber_refreshed_itcber");
			}
			set
			{
				__SetValueUInt(44, "value__cber_refreshed_itcber", (uint)value);
			}
		}

		/// <summary>
		/// This shares group 44 with the refreshed flags, so setting it also resends the buffered
		/// values of those flags.
		/// </summary>
		public TYPIDACTIVATEDNOTACTIVATED ResetOfCountersInternalCBERMeasurementCLBVBER
		{
			// The buffered value stays until changed, so after this is set to Activated, 0 goes
			// out again with every later write of group 44.
			set
			{
				__SetValueUInt(44, "value__reset_of_counters_internal_cber_measurement_clbcber", (uint)value);
			}
		}

		/// <summary>
		/// Reading uses the receive message, so it does not update the refreshed flag value
		/// buffered for the next write of group 44.
		/// </summary>
		public TYPIDCHANNELBITERROROLCVBERCTRL2 VBERRefreshedITVBER
		{
			get
			{
				return (TYPIDCHANNELBITERROROLCVBERCTRL2)__GetValueUInt(44, "value__vber_refreshed_itvber");
			}
			set
			{
				__SetValueUInt(44, "value__vber_refreshed_itvber", (uint)value);
			}
		}

		public TYPIDACTIVATEDNOTACTIVATED ResetOfCountersOfInternalVBERMeasurementCLBVBER
		{
			set
			{
				// The same rule applies to this reset field: whatever was last stored goes out
				// with every later group 44 write.
				__SetValueUInt(44, "value__reset_of_counters_of_internal_vber_measurement_clbvber", (uint)value);
			}
		}

		/// <summary>
		/// This shares group 44. It must be set together with, or after, the other group 44 fields
		/// that the caller wants kept, because the whole group is sent.
		/// </summary>
		public TYPIDCHANNELBITERROROLCVBERCTRL4 NumberOfBitsOfTheSequenceLengthFromWhichTheViterbiOutputBitErrorRateIsComputedPVBER10
		{
			set
			{
				__SetValueUInt(44, "value__number_of_bits_of_the_sequence_length_from_which_the_viterbi_output_bit_error_rate_is_computed_pvber", (uint)value);
			}
		}

		/// <summary>
		/// Group 45 holds a single 16-bit field that can be read and written.
		/// </summary>
		public UInt16 NumberOfSymbolsInInternalCBERMeasurementCPT150
		{
			get
			{
				return (UInt16)__GetValueUInt(45, "value__number_of_symbols_in_internal_cber_measurement_cpt_x32symbols14271guardintervalconstellation");
			}
			set
			{
				__SetValueUInt(45, "value__number_of_symbols_in_internal_cber_measurement_cpt_x32symbols14271guardintervalconstellation", value);
			}
		}

		/// <summary>
		/// Both lookup fields of group 46 are read with separate reads, one per getter.
		/// </summary>
		public TYPIDCHANNELBITERRORPUTCVBERLUT0 ChannelBitErrorRateCBERLUT40
		{
			get
			{
				return (TYPIDCHANNELBITERRORPUTCVBERLUT0)__GetValueUInt(46, "value__channel_bit_error_rate_cber_lut");
			}
		}

		public TYPIDCHANNELBITERRORPUTCVBERLUT1 BitErrorRateAtTheViterbiDecoderOutputVBERLUT10
		{
			get
			{
				return (TYPIDCHANNELBITERRORPUTCVBERLUT1)__GetValueUInt(46, "value__bit_error_rate_at_the_viterbi_decoder_output_vber_lut");
			}
		}

		/// <summary>
		/// The only getter that returns a full UInt32, so a 20-bit counter, for example, comes back
		/// whole.
		/// </summary>
		public UInt32 ErrorCounterUsedInTheViterbiDecoderOutputBitErrorRateMeasurementVBER190
		{
			get
			{
				// The helper's result is already a UInt32, so nothing is truncated here.
				return __GetValueUInt(47, "value__error_counter_used_in_the_viterbi_decoder_output_bit_error_rate_measurement_vber");
			}
		}

		/// <summary>
		/// The getter reads the live counter. The setter writes the buffered value for the group,
		/// including the reset field in the same group.
		/// </summary>
		public byte NumberOfUncorrectablePacketsAfterMasterResetCPTU60
		{
			// Group 48 holds this counter and the reset field below.
			get
			{
				return (byte)__GetValueUInt(48, "value__number_of_uncorrectable_packets__after_master_reset_cptu");
			}
			set
			{
				__SetValueUInt(48, "value__number_of_uncorrectable_packets__after_master_reset_cptu", value);
			}
		}

		/// <summary>
		/// Like the group 44 reset fields, the last value stored here goes out with every later
		/// write of group 48, including writes made through the counter setter above.
		/// </summary>
		public TYPIDACTIVATEDNOTACTIVATED ResetI2CCounterCLBUNC
		{
			set
			{
				__SetValueUInt(48, "value__reset_i2c_counter_clbunc", (uint)value);
			}
		}

		/// <summary>
		/// Group 49 holds six interrupt enable fields of one shared type. Enabling one resends the
		/// other five at their buffered values.
		/// </summary>
		public TYPIDINTERRUPTIONENABABLINGITSEL0 EnableInterruptFELGoesHighITSEL0
		{
			set
			{
				__SetValueUInt(49, "value__enable_interrupt_fel_goes_high_itsel0", (uint)value);
			}
		}

		public TYPIDINTERRUPTIONENABABLINGITSEL0 EnableInterruptFELGoesLowITSEL1
		{
			set
			{
				__SetValueUInt(49, "value__enable_interrupt_fel_goes_low_itsel1", (uint)value);
			}
		}

		public TYPIDINTERRUPTIONENABABLINGITSEL0 EnableInterruptDVBTSuperFrameSyncFlagITSEL2
		{
			set
			{
				__SetValueUInt(49, "value__enable_interrupt_dvbt_super_frame_sync_flag_itsel2", (uint)value);
			}
		}

		public TYPIDINTERRUPTIONENABABLINGITSEL0 EnableInterruptVBERRefreshedITSEL3
		{
			set
			{
				__SetValueUInt(49, "value__enable_interrupt_vber_refreshed_itsel3", (uint)value);
			}
		}

		public TYPIDINTERRUPTIONENABABLINGITSEL0 EnableInterruptCBERRefreshedITSEL4
		{
			set
			{
				__SetValueUInt(49, "value__enable_interrupt_cber_refreshed_itsel4", (uint)value);
			}
		}

		public TYPIDINTERRUPTIONENABABLINGITSEL0 EnableInterruptUncorrectablePacketITSEL5
		{
			set
			{
				__SetValueUInt(49, "value__enable_interrupt_uncorrectable_packet_itsel5", (uint)value);
			}
		}

		/// <summary>
		/// Group 50 holds the six status fields. Each getter reads the whole group again, so
		/// checking all six takes six reads.
		/// </summary>
		public TYPIDINTERRUPTIONREADADINGITSTAT0 InterruptOccurredFELHighITSTAT0
		{
			get
			{
				return (TYPIDINTERRUPTIONREADADINGITSTAT0)__GetValueUInt(50, "value__interrupt_occurred_fel_high_itstat0");
			}
		}

		public TYPIDINTERRUPTIONREADADINGITSTAT0 InterruptOccurredFELLowITSTAT1
		{
			get
			{
				return (TYPIDINTERRUPTIONREADADINGITSTAT0)__GetValueUInt(50, "value__interrupt_occurred_fel_low_itstat1");
			}
		}

		public TYPIDINTERRUPTIONREADADINGITSTAT0 InterruptOccurredDVBTSuperFrameSyncFlagITSTAT2
		{
			get
			{
				return (TYPIDINTERRUPTIONREADADINGITSTAT0)__GetValueUInt(50, "value__interrupt_occurred_dvbt_super_frame_sync_flag_itstat2");
			}
		}

		public TYPIDINTERRUPTIONREADADINGITSTAT0 InterruptOccurredVBERRefreshedITSTAT3
		{
			get
			{
				return (TYPIDINTERRUPTIONREADADINGITSTAT0)__GetValueUInt(50, "value__interrupt_occurred_vber_refreshed_itstat3");
			}
		}

		public TYPIDINTERRUPTIONREADADINGITSTAT0 InterruptOccurredCBERRefreshedITSTAT4
		{
			get
			{
				return (TYPIDINTERRUPTIONREADADINGITSTAT0)__GetValueUInt(50, "value__interrupt_occurred_cber_refreshed_itstat4");
			}
		}

		public TYPIDINTERRUPTIONREADADINGITSTAT0 InterruptOccurredUncorrectablePacketITSTAT5
		{
			get
			{
				return (TYPIDINTERRUPTIONREADADINGITSTAT0)__GetValueUInt(50, "value__interrupt_occurred_uncorrectable_packet_itstat5");
			}
		}

		/// <summary>
		/// Groups 51 to 53 each hold one read-only byte field, read separately.
		/// </summary>
		public byte TPSInformationUsedToProvideTheTPSLengthIndicatorTPSLENGTH50
		{
			get
			{
				return (byte)__GetValueUInt(51, "value__tps_information_used_to_provide_the_tps_length_indicator_tps_length");
			}
		}

		public byte TPSInformationForTheOddDVBTFramesEXTTPSODD50
		{
			get
			{
				return (byte)__GetValueUInt(52, "value__tps_information_for_the_odd_dvbt_frames_exttps_odd");
			}
		}

		public byte TPSInformationForTheEvenDVBTFramesEXTTPSEVEN50
		{
			get
			{
				return (byte)__GetValueUInt(53, "value__tps_information_for_the_even_dvbt_frames_exttps_even");
			}
		}

		/// <summary>
		/// With auto flush off, Flush sends group 54 before group 55, whatever order the two
		/// setters ran in.
		/// </summary>
		public TYPIDMULTIPURPOSEACCBDSPADLSB0 MultiPurposeAccessRegisterAddressDSPAD150
		{
			set
			{
				// The ushort-based enum value is passed as its 16-bit number, then widened to
				// uint.
				__SetValueUInt(54, "value__multipurpose_access_register_address_dspad", (UInt16)value);
			}
		}

		/// <summary>
		/// Reads and writes go through separate buffers, so reading back does not change the value
		/// staged for the next write.
		/// </summary>
		public UInt16 MultiPurposeDoubleBufferDataRegisterDSPREG150
		{
			get
			{
				return (UInt16)__GetValueUInt(55, "value__multipurpose_double_buffer_data_register_dspreg");
			}
			// With auto flush off, several writes here collapse into one transfer carrying only
			// the last value.
			set
			{
				__SetValueUInt(55, "value__multipurpose_double_buffer_data_register_dspreg", value);
			}
		}

		/// <summary>
		/// Groups 56 and 57 are separate, so with auto flush off Flush sends the counter in group
		/// 56 before the code word in group 57.
		/// </summary>
		public byte CodeWordCounterForTheDSPApplicationSoftwareBootDSPCPT70
		{
			set
			{
				__SetValueUInt(56, "value__code_word_counter_for_the_dsp_application_software_boot_dspcpt", value);
			}
		}

		/// <summary>
		/// Each value is sent at once only with auto flush on. With it off, repeated sets leave
		/// just the last code word to be sent by Flush.
		/// </summary>
		public byte CodeWordInputForTheDSPApplicationSoftwareBootDSPCODEIN70
		{
			set
			{
				__SetValueUInt(57, "value__code_word_input_for_the_dsp_application_software_boot_dspcodein", value);
			}
		}

		/// <summary>
		/// Each get is a fresh bus read. Values 1 to 4 come back as unnamed members.
		/// </summary>
		public TYPIDDIGITALAGCLEVELDIGAGCLEVEL0 DigitalAGCLevelDIGAGC70
		{
			// Group 58 has no setter, so its transmit buffer only ever holds defaults.
			get
			{
				return (TYPIDDIGITALAGCLEVELDIGAGCLEVEL0)__GetValueUInt(58, "value__digital_agc_level_dig_agc");
			}
		}

	}


}

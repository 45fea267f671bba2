/*
 * Exposes a device at one I2C address as typed properties over six register groups, held in slots
 * 0 to 5 for Control1 to Control6. The constructor binds a register description file to the
 * address, and __Init builds one transmit and one receive message per slot, each found by a field
 * id in that group. Every getter runs a bus transfer on its slot's receive message and extracts
 * one field. Every setter writes one field into its slot's transmit message, then either sends
 * that message at once or, while AutoFlush is false, marks the slot so that Flush sends it later.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
	public class Tlv320aic12k
	{
		DorlenexMap				m_dorlenex_map;
		DorlenexMaster			m_dorlenex_master;
		I2cAddress			m_i2c_addr;
		/// <summary>
		/// One transmit message per slot, indexed 0 to 5 for Control1 to Control6. Every setter
		/// edits and sends its slot's message, so the message keeps every value set on that slot so
		/// far.
		/// </summary>
		DorlenexMasterMessageTx[]	m_msgs_tx;
		/// <summary>
		/// Receive messages for the same slots. They are typed as the base message so that a slot
		/// could reuse its transmit message, but every call in __Init passes false, so each slot
		/// here gets a separate receive object.
		/// </summary>
		DorlenexMasterMessage[]	m_msgs_rx;
		bool				m_tx_auto_flush;
		/// <summary>
		/// Runs parallel to m_msgs_tx: an entry is true for a slot that was set while AutoFlush was
		/// false and has not been sent since.
		/// </summary>
		bool[]				m_tx_flush_needed;

		public enum TypeControl1Adc : byte
		{
			ADCNoOverflow						=  0,
			ADCOverflow							=  1,
		}
		public enum TypeControl1Analog : byte
		{
			AnalogLoopBackDisabled				=  0,
			AnalogLoopBackEnabled				=  1,
		}
		public enum TypeControl1Bias : byte
		{
			BiasVoltage235V						=  0,
			BiasVoltage135V						=  1,
		}
		public enum TypeControl1Continue : byte
		{
			ProgrammingMode						=  0,
			ContinuousDataTransferMode			=  1,
		}
		public enum TypeControl1Dac : byte
		{
			DACNoOverflow						=  0,
			DACOverflow							=  1,
		}
		public enum TypeControl1Dac16 : byte
		{
			DACInputLength15Bit					=  0,
			DACInputLength16Bit					=  1,
		}
		public enum TypeControl1Digital : byte
		{
			DigitalLoopBackDisabled				=  0,
			DigitalLoopBackEnabled				=  1,
		}
		public enum TypeControl1Filter : byte
		{
			FIRFilterIsSelected					=  0,
			IIRFilterIsSelected					=  1,
		}
		public enum TypeControl2Decimate : byte
		{
			DecimationInterpolationFiltersOperated						=  0,
			DecimationInterpolationFiltersBypassed						=  1,
		}
		public enum TypeControl2General : byte
		{
			GeneralPurposeOutputDisabled		=  0,
			GeneralPurposeOutputEnabled			=  1,
		}
		public enum TypeControl2Host : byte
		{
			HostPortControlSDASCLUsedForI2CInterface					=  0,
			HostPortControlSDASCLUsedForI2SInterface					=  1,
			HostPortControlSDAPinD2SCLPinInputOutputDOUT				=  2,
			HostPortControlSDAPinControlFrameFlag						=  3,
		}
		public enum TypeControl2Turbo : byte
		{
			TurboModeSCLK16XFSXDeviceXMode		=  0,
			TurboModeSCLKMCLKP					=  1,
		}
		/// <summary>
		/// Raw value 0 carries the Fs8 name, while raw values 1 to 7 match the number in their
		/// names.
		/// </summary>
		public enum TypeControl3Async : byte
		{
			AsynchronousSamplingRateFactorFSFs8				=  0,
			AsynchronousSamplingRateFactorFSFs1				=  1,
			AsynchronousSamplingRateFactorFSFs2				=  2,
			AsynchronousSamplingRateFactorFSFs3				=  3,
			AsynchronousSamplingRateFactorFSFs4				=  4,
			AsynchronousSamplingRateFactorFSFs5				=  5,
			AsynchronousSamplingRateFactorFSFs6				=  6,
			AsynchronousSamplingRateFactorFSFs7				=  7,
		}
		/// <summary>
		/// Raw values 1 and 3 carry the same 512 name, so a getter can return either one for that
		/// setting.
		/// </summary>
		public enum TypeControl3Osr : byte
		{
			OSRForDACChannel128MaxFs26Ksps						=  0,
			OSRForDACChannel512MaxFs8Ksps						=  1,
			OSRForDACChannel256MaxFs16Ksps						=  2,
			OSRForDACChannel512MaxFs8Ksps__1					=  3,
		}
		public enum TypeControl3Power : byte
		{
			NoPowerDown							=  0,
			PowerDownAD							=  1,
			PowerDownDA							=  2,
			SoftwarePowerDownTheEntireDevice						=  3,
		}
		public enum TypeControl3Reset : byte
		{
			NoSoftwareReset						=  0,
			SoftwareReset						=  1,
		}
		public enum TypeControl4Sync : byte
		{
			DividerValuePToD2D0ValueNToD6D3						=  0,
			DividerValueMToD6D0									=  1,
		}
		/// <summary>
		/// The raw value is the named number plus 42. For example, Value_M_6 is -6 + 42 = 36 and
		/// Value_20 is 62, while 63 means Mute instead of 21.
		/// </summary>
		public enum TypeControl5Gain : byte
		{
			Value_M_42						=  0,
			Value_M_41						=  1,
			Value_M_40						=  2,
			Value_M_39						=  3,
			Value_M_38						=  4,
			Value_M_37						=  5,
			Value_M_36						=  6,
			Value_M_35						=  7,
			Value_M_34						=  8,
			Value_M_33						=  9,
			Value_M_32						= 10,
			Value_M_31						= 11,
			Value_M_30						= 12,
			Value_M_29						= 13,
			Value_M_28						= 14,
			Value_M_27						= 15,
			Value_M_26						= 16,
			Value_M_25						= 17,
			Value_M_24						= 18,
			Value_M_23						= 19,
			Value_M_22						= 20,
			Value_M_21						= 21,
			Value_M_20						= 22,
			Value_M_19						= 23,
			Value_M_18						= 24,
			Value_M_17						= 25,
			Value_M_16						= 26,
			Value_M_15						= 27,
			Value_M_14						= 28,
			Value_M_13						= 29,
			Value_M_12						= 30,
			Value_M_11						= 31,
			Value_M_10						= 32,
			Value_M_9							= 33,
			Value_M_8							= 34,
			Value_M_7							= 35,
			Value_M_6							= 36,
			Value_M_5							= 37,
			Value_M_4							= 38,
			Value_M_3							= 39,
			Value_M_2							= 40,
			Value_M_1							= 41,
			Value_0								= 42,
			Value_1								= 43,
			Value_2								= 44,
			Value_3								= 45,
			Value_4								= 46,
			Value_5								= 47,
			Value_6								= 48,
			Value_7								= 49,
			Value_8								= 50,
			Value_9								= 51,
			Value_10								= 52,
			Value_11								= 53,
			Value_12								= 54,
			Value_13								= 55,
			Value_14								= 56,
			Value_15								= 57,
			Value_16								= 58,
			Value_17								= 59,
			Value_18								= 60,
			Value_19								= 61,
			Value_20								= 62,
			Mute								= 63,
		}
		public enum TypeControl6Driver : byte
		{
			OUTP3OFFOUTP2OFF					=  0,
			OUTP3OFFOUTP2ON 					=  1,
			OUTP3ONOUTP2OFF 					=  2,
			OUTP3ONOUTP2ON  					=  3,
		}
		public enum TypeControl6Input : byte
		{
			AnalogInputINPM1					=  0,
			AnalogInputMICINSelfBiasedAt135V	=  1,
			AnalogInputMICINWithExternalCommonMode			=  2,
			AnalogInputINPM2					=  3,
		}
		public enum TypeControl6Mute2 : byte
		{
			AnalogOutput2NotMuted				=  0,
			AnalogOutput2Muted					=  1,
		}
		public enum TypeControl6Mute3 : byte
		{
			AnalogOutput3NotMuted				=  0,
			AnalogOutput3Muted					=  1,
		}
		public enum TypeControl6Prog : byte
		{
			OUTP2AndOUTP3AreDifferentialOutput				=  0,
			OUTP2AndOUTP3AreSingleEndedOutput				=  1,
		}




		/// <summary>
		/// The register description file tlv320aic12k.dorlenex is looked up in dorlenex_directory and bound
		/// to i2c_addr. __Init then resolves all six register groups, so a file that lacks any of
		/// them makes the constructor throw.
		/// </summary>
		public Tlv320aic12k(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "tlv320aic12k.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// Auto flush starts on, so each setter sends its slot immediately until the caller
			// turns AutoFlush off.
			m_tx_auto_flush = true;
			// Must run after m_i2c_addr and m_dorlenex_master are assigned, because __Init and
			// __InitMsgs use both to fetch the value groups and build the messages.
			__Init();
		}

		public TypeControl1Adc Control1ADOVF
		{
			get
			{
				// The raw field is cast to the enum without a range check, so a field value with
				// no matching member comes back as an undefined enum value rather than as an
				// error.
				return (TypeControl1Adc) __GetValueUInt(0, "value__control1_adovf");
			}
			set
			{
				__SetValueUInt(0, "value__control1_adovf", (uint) value);
			}
		}
		public TypeControl1Continue Control1CX
		{
			get
			{
				return (TypeControl1Continue) __GetValueUInt(0, "value__control1_cx");
			}
			set
			{
				__SetValueUInt(0, "value__control1_cx", (uint) value);
			}
		}
		public TypeControl1Filter Control1IIR
		{
			get
			{
				return (TypeControl1Filter) __GetValueUInt(0, "value__control1_iir");
			}
			set
			{
				__SetValueUInt(0, "value__control1_iir", (uint) value);
			}
		}
		public TypeControl1Dac Control1DAOVF
		{
			get
			{
				return (TypeControl1Dac) __GetValueUInt(0, "value__control1_daovf");
			}
			set
			{
				__SetValueUInt(0, "value__control1_daovf", (uint) value);
			}
		}
		public TypeControl1Bias Control1BIASV
		{
			get
			{
				return (TypeControl1Bias) __GetValueUInt(0, "value__control1_biasv");
			}
			set
			{
				__SetValueUInt(0, "value__control1_biasv", (uint) value);
			}
		}
		public TypeControl1Analog Control1ALB
		{
			get
			{
				return (TypeControl1Analog) __GetValueUInt(0, "value__control1_alb");
			}
			set
			{
				__SetValueUInt(0, "value__control1_alb", (uint) value);
			}
		}
		public TypeControl1Digital Control1DLB
		{
			get
			{
				return (TypeControl1Digital) __GetValueUInt(0, "value__control1_dlb");
			}
			set
			{
				__SetValueUInt(0, "value__control1_dlb", (uint) value);
			}
		}
		public TypeControl1Dac16 Control1DAC16
		{
			get
			{
				return (TypeControl1Dac16) __GetValueUInt(0, "value__control1_dac16");
			}
			set
			{
				__SetValueUInt(0, "value__control1_dac16", (uint) value);
			}
		}
		/// <summary>
		/// This field is in slot 1 with the other Control2 fields. So it is read and written
		/// with control 2 in one transfer.
		/// </summary>
		public TypeControl2Host Control2HPC
		{
			get
			{
				return (TypeControl2Host) __GetValueUInt(1, "value__control2_hpc");
			}
			set
			{
				__SetValueUInt(1, "value__control2_hpc", (uint) value);
			}
		}
		public TypeControl2Turbo Control2TURBO
		{
			get
			{
				return (TypeControl2Turbo) __GetValueUInt(1, "value__control2_turbo");
			}
			set
			{
				__SetValueUInt(1, "value__control2_turbo", (uint) value);
			}
		}
		public TypeControl2Decimate Control2DIFBP
		{
			get
			{
				return (TypeControl2Decimate) __GetValueUInt(1, "value__control2_difbp");
			}
			set
			{
				__SetValueUInt(1, "value__control2_difbp", (uint) value);
			}
		}
		/// <summary>
		/// The cast to byte keeps only the low eight bits of the raw field value.
		/// </summary>
		public byte Control2I2Cx
		{
			get
			{
				return (byte) __GetValueUInt(1, "value__control2_i2cx");
			}
			set
			{
				__SetValueUInt(1, "value__control2_i2cx", value);
			}
		}
		public TypeControl2General Control2GPO
		{
			get
			{
				return (TypeControl2General) __GetValueUInt(1, "value__control2_gpo");
			}
			set
			{
				__SetValueUInt(1, "value__control2_gpo", (uint) value);
			}
		}
		public TypeControl3Power Control3PWDN
		{
			get
			{
				return (TypeControl3Power) __GetValueUInt(2, "value__control3_pwdn");
			}
			set
			{
				__SetValueUInt(2, "value__control3_pwdn", (uint) value);
			}
		}
		public TypeControl3Reset Control3SWRS
		{
			get
			{
				return (TypeControl3Reset) __GetValueUInt(2, "value__control3_swrs");
			}
			set
			{
				__SetValueUInt(2, "value__control3_swrs", (uint) value);
			}
		}
		public TypeControl3Osr Control3OSROption
		{
			get
			{
				return (TypeControl3Osr) __GetValueUInt(2, "value__control3_osr_option");
			}
			set
			{
				__SetValueUInt(2, "value__control3_osr_option", (uint) value);
			}
		}
		public TypeControl3Async Control3ASRF
		{
			get
			{
				return (TypeControl3Async) __GetValueUInt(2, "value__control3_asrf");
			}
			set
			{
				__SetValueUInt(2, "value__control3_asrf", (uint) value);
			}
		}
		public TypeControl4Sync Control4FSDIV
		{
			get
			{
				return (TypeControl4Sync) __GetValueUInt(3, "value__control4_fsdiv");
			}
			set
			{
				__SetValueUInt(3, "value__control4_fsdiv", (uint) value);
			}
		}
		public byte Control4MNP
		{
			get
			{
				return (byte) __GetValueUInt(3, "value__control4_mnp");
			}
			set
			{
				__SetValueUInt(3, "value__control4_mnp", value);
			}
		}
		public TypeControl5Gain Control5GAIN
		{
			get
			{
				return (TypeControl5Gain) __GetValueUInt(4, "value__control5_gain");
			}
			set
			{
				__SetValueUInt(4, "value__control5_gain", (uint) value);
			}
		}
		public TypeControl6Prog Control6PSDO
		{
			get
			{
				return (TypeControl6Prog) __GetValueUInt(5, "value__control6_psdo");
			}
			set
			{
				__SetValueUInt(5, "value__control6_psdo", (uint) value);
			}
		}
		public TypeControl6Mute2 Control6MUTE2
		{
			get
			{
				return (TypeControl6Mute2) __GetValueUInt(5, "value__control6_mute2");
			}
			set
			{
				__SetValueUInt(5, "value__control6_mute2", (uint) value);
			}
		}
		public TypeControl6Mute3 Control6MUTE3
		{
			get
			{
				return (TypeControl6Mute3) __GetValueUInt(5, "value__control6_mute3");
			}
			set
			{
				__SetValueUInt(5, "value__control6_mute3", (uint) value);
			}
		}
		public TypeControl6Driver Control6ODRCT
		{
			get
			{
				return (TypeControl6Driver) __GetValueUInt(5, "value__control6_odrct");
			}
			set
			{
				__SetValueUInt(5, "value__control6_odrct", (uint) value);
			}
		}
		public TypeControl6Input Control6AINSEL
		{
			get
			{
				return (TypeControl6Input) __GetValueUInt(5, "value__control6_ainsel");
			}
			set
			{
				__SetValueUInt(5, "value__control6_ainsel", (uint) value);
			}
		}
		/// <summary>
		/// Fills slot idx of both message arrays from the value group that contains the field id.
		/// Passing process_call as true makes the slot's receive entry the same object as its
		/// transmit message.
		/// </summary>
		void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int idx_value_group = value_groups.FindIndexById(id);
			// An id missing from the loaded description file yields -1 and aborts construction
			// with an exception.
			if (idx_value_group == -1)
			{
			throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_value_group]);
			if (process_call == false)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_value_group]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}
		void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// All three arrays have six entries, one per Control group; the slot numbers used by
			// the properties must stay within 0 to 5.
			m_msgs_tx = new DorlenexMasterMessageTx[6];
			m_msgs_rx = new DorlenexMasterMessage[6];
			m_tx_flush_needed = new bool[6];
			// Each slot is located by a single field id from its group, and the other fields of
			// that group are later reached through the same message by their own ids. Slot 1 is
			// located by its turbo field, not by Control2HPC.
			__InitMsgs(value_groups, 0, "value__control1_adovf", false);
			__InitMsgs(value_groups, 1, "value__control2_turbo", false);
			__InitMsgs(value_groups, 2, "value__control3_pwdn", false);
			__InitMsgs(value_groups, 3, "value__control4_fsdiv", false);
			__InitMsgs(value_groups, 4, "value__control5_gain", false);
			__InitMsgs(value_groups, 5, "value__control6_psdo", false);
			// Runs once on each of the six transmit messages before any setter can modify them, so
			// fields never set by the caller keep whatever SetDefaultData placed there.
			foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
			{
				msg_tx.SetDefaultData();
			}
		}
		void __TransferDataTx(int idx)
		{
			// With auto flush off, repeated sets on one slot only raise its flag. For example,
			// setting Control6MUTE2 and then Control6MUTE3 marks slot 5 once, and Flush then sends
			// one transfer that holds both values.
			if (m_tx_auto_flush == true)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		}
		UInt32 __GetValueUInt(Int32 idx, string id)
		{
			// Every read costs a bus transfer, even for two fields of the same slot read one after
			// the other. The read uses the receive message, never the transmit message that holds
			// deferred writes.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		void __SetValueUInt(Int32 idx, string id, UInt32 value)
		{
			// Only this field changes in the transmit message, but the whole message for the slot
			// is then transferred. The other fields in that group go out as the message last held
			// them (the defaults or earlier sets), not as values read back from the device.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}
		public void Flush()
		{
			// Sends flagged slots in index order, from Control1 to Control6. A flag is cleared
			// only after its transfer returns, so if TransferData throws, that slot and any later
			// ones stay flagged for the next Flush.
			for (int i = 0; i < m_tx_flush_needed.Length; ++i)
			{
				if (m_tx_flush_needed[i] == true)
				{
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					m_tx_flush_needed[i] = false;
				}
			}
		}
		public bool AutoFlush
		{
			get
			{
				return m_tx_auto_flush;
			}
			set
			{
				// Switching to true sends everything left pending. Switching to false only defers
				// later sets and sends nothing. Setting true while it is already true finds no
				// flags, because flags are raised only while auto flush is off.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush == true)
				{
					Flush();
				}
			}
		}
	};
}

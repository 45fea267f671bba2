/*
 * Exposes the register fields of one device on an I2C bus as typed properties, each backed by a
 * message built from a .dorlenex description file bound to a fixed address. The constructor builds
 * a map and a DorlenexMaster, then __Init binds 31 value groups to paired transmit and receive
 * message slots by index and loads each transmit message with its default data. Every getter does
 * a fresh bus read of its slot's receive message and casts the named field to a byte enum. Every
 * setter edits the slot's transmit message and either sends it at once or, with AutoFlush off,
 * marks it for Flush. Slots 5 and 22 are only ever read, because no setter targets them.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
	/// <summary>
	/// Each public property maps to one field id inside one of 31 groups. The int passed to
	/// __GetValueUInt and __SetValueUInt is the group slot, and several properties share a slot, so
	/// any change to the slot numbering in __Init must be mirrored in every property that uses that
	/// slot.
	/// </summary>
	public class Pcm3168a
	{
		/// <summary>
		/// Holds the search directory and the .dorlenex file assigned to m_i2c_addr; the
		/// constructor fills it before handing it to DorlenexMaster.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Performs every bus transfer in this class, for reads, immediate writes and Flush, and
		/// supplies the value groups for the address in __Init.
		/// </summary>
		private DorlenexMaster m_dorlenex_master;
		/// <summary>
		/// Address used both to pick the .dorlenex file and to bind each message created in
		/// __InitMsgs, so it must be assigned before __Init runs.
		/// </summary>
		private I2cAddress m_i2c_addr;
		/// <summary>
		/// One transmit message per group slot, 31 in all. After __Init its fields start from
		/// SetDefaultData rather than from the device, and reads never update it. A setter for one
		/// field therefore resends its neighbours with the values last set through this class, or
		/// with their defaults.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Receive messages with the same slot numbering; each getter refills its slot from the bus
		/// before extracting a field. The slot is typed as the base message so that it could alias
		/// the transmit message for a process call, which __Init never requests.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// When true, each setter transfers immediately; when false, setters only mark
		/// m_tx_flush_needed. The constructor sets it to true.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// Pending-write flag per slot, parallel to m_msgs_tx; it is set only by __TransferDataTx
		/// while auto flush is off, and cleared by Flush after a transfer returns.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// Loads the register description from the file named pcm3168a.dorlenex, looked up in
		/// dorlenex_directory and bound to i2c_addr. Construction throws from __Init if that file lacks
		/// any group id this class expects. No bus write happens while constructing.
		/// </summary>
		public Pcm3168a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// A fresh map per instance, so the directory added below affects only this instance's
			// lookups.
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The file name is fixed, so a differently named description cannot be chosen through
			// this constructor.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm3168a.dorlenex");
			// The master is built after the file is assigned, and every later bus access in this
			// class goes through it.
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// Writes are immediate by default; a caller that wants batched writes sets AutoFlush
			// to false after construction.
			m_tx_auto_flush = true;

			// Runs last because __InitMsgs reads m_i2c_addr and m_dorlenex_master; if it throws,
			// the instance is never returned to the caller.
			__Init();
		}

		/// <summary>
		/// Slot 0 is shared by MRST, SRST and SRDA. The enum member with value 0 is the
		/// reset-execution one, so writing default(TypeDacModeControlRegReset) here selects the
		/// reset rather than normal operation.
		/// </summary>
		public Pcm3168a.TypeDacModeControlRegReset DACModeControlMRST
		{
			get
			{
				// Each get is a bus read of the whole slot 0 message, followed by extracting this
				// field by id. The byte cast keeps only the low 8 bits of the uint, which covers
				// every enum in this class because all of them are byte-based.
				byte value = (byte)__GetValueUInt(0, "value__dac_mode_control_mrst");
				return (Pcm3168a.TypeDacModeControlRegReset)value;
			}
			set
			{
				// The enum's byte value widens to uint unchanged, so
				// ModeControlRegisterResetNormalOperation becomes 1u. SRST and SRDA go out in the
				// same transfer with whatever the slot 0 transmit message holds.
				__SetValueUInt(0, "value__dac_mode_control_mrst", (uint)value);
			}
		}

		/// <summary>
		/// Shares slot 0 with MRST; as in that field, 0 is the member named for the reset action
		/// and 1 the member for normal operation.
		/// </summary>
		public Pcm3168a.TypeDacModeControlSysReset DACModeControlSRST
		{
			get
			{
				// Reading SRST right after MRST costs a second full read of slot 0, and the two
				// values may come from different transfers.
				byte value = (byte)__GetValueUInt(0, "value__dac_mode_control_srst");
				return (Pcm3168a.TypeDacModeControlSysReset)value;
			}
			set
			{
				// With AutoFlush off, setting MRST and then SRST marks slot 0 once, and Flush then
				// sends a single message that holds both.
				__SetValueUInt(0, "value__dac_mode_control_srst", (uint)value);
			}
		}

		/// <summary>
		/// Sampling choice for the DAC side; its enum runs from 0 to 3, one member more than the
		/// ADC counterpart at slot 16.
		/// </summary>
		public Pcm3168a.TypeDacModeControlSampling DACModeControlSRDA
		{
			get
			{
				byte value = (byte)__GetValueUInt(0, "value__dac_mode_control_srda");
				return (Pcm3168a.TypeDacModeControlSampling)value;
			}
			set
			{
				__SetValueUInt(0, "value__dac_mode_control_srda", (uint)value);
			}
		}

		/// <summary>
		/// Slot 1 holds PSMDA, MSDA and FMTDA. Here 0 is the member named power-save enabled, which
		/// is the reverse of the ADC power enums, where 0 is normal operation.
		/// </summary>
		public Pcm3168a.TypeDacModeSelectPower DACModeSelectPSMDA
		{
			get
			{
				byte value = (byte)__GetValueUInt(1, "value__dac_mode_select_psmda");
				return (Pcm3168a.TypeDacModeSelectPower)value;
			}
			set
			{
				__SetValueUInt(1, "value__dac_mode_select_psmda", (uint)value);
			}
		}

		/// <summary>
		/// The DAC enum has seven members, 0 to 6, while the ADC enum used at slot 17 stops at 4.
		/// </summary>
		public Pcm3168a.TypeDacModeSelectMs DACModeSelectMSDA
		{
			get
			{
				byte value = (byte)__GetValueUInt(1, "value__dac_mode_select_msda");
				return (Pcm3168a.TypeDacModeSelectMs)value;
			}
			set
			{
				__SetValueUInt(1, "value__dac_mode_select_msda", (uint)value);
			}
		}

		/// <summary>
		/// The DAC format enum has two more values (8 and 9) than the ADC format enum. The field
		/// width comes from the DORLENEX file, not from this enum.
		/// </summary>
		public Pcm3168a.TypeDacModeSelectFormat DACModeSelectFMTDA
		{
			get
			{
				byte value = (byte)__GetValueUInt(1, "value__dac_mode_select_fmtda");
				return (Pcm3168a.TypeDacModeSelectFormat)value;
			}
			set
			{
				// The enum does not limit what is sent: (TypeDacModeSelectFormat)12 is legal C#
				// and reaches set_DataAsUInt as 12u.
				__SetValueUInt(1, "value__dac_mode_select_fmtda", (uint)value);
			}
		}

		/// <summary>
		/// Slot 2 carries eight fields, OPEDA3 to OPEDA0 and FLT3 to FLT0, and all eight are resent
		/// together whenever any one of them is set.
		/// </summary>
		public Pcm3168a.TypeDacOperationOp78 DACOperationOPEDA3
		{
			get
			{
				// Each of the eight getters on slot 2 does its own bus read, so reading all of
				// them takes eight transfers.
				byte value = (byte)__GetValueUInt(2, "value__dac_operation_opeda3");
				return (Pcm3168a.TypeDacOperationOp78)value;
			}
			set
			{
				// To change several slot 2 fields with one bus write, set AutoFlush to false,
				// assign the fields, then call Flush or set AutoFlush back to true.
				__SetValueUInt(2, "value__dac_operation_opeda3", (uint)value);
			}
		}

		/// <summary>
		/// The property suffix counts from 3 down to 0, while the enum names pair channels as 78,
		/// 56, 34 and 12; this property uses the 56 enum.
		/// </summary>
		public Pcm3168a.TypeDacOperationOp56 DACOperationOPEDA2
		{
			get
			{
				byte value = (byte)__GetValueUInt(2, "value__dac_operation_opeda2");
				return (Pcm3168a.TypeDacOperationOp56)value;
			}
			set
			{
				__SetValueUInt(2, "value__dac_operation_opeda2", (uint)value);
			}
		}

		/// <summary>
		/// The property name and the id string are spelled with "Operarion". The id must match the
		/// field name in the DORLENEX file character for character, or get_DataAsUInt / set_DataAsUInt
		/// will not find the field.
		/// </summary>
		public Pcm3168a.TypeDacOperationOp34 DACOperarionOPEDA1
		{
			get
			{
				byte value = (byte)__GetValueUInt(2, "value__dac_operarion_opeda1");
				return (Pcm3168a.TypeDacOperationOp34)value;
			}
			set
			{
				__SetValueUInt(2, "value__dac_operarion_opeda1", (uint)value);
			}
		}

		/// <summary>
		/// Lowest-numbered operation field. __Init locates slot 2 through the OPEDA3 id, not this
		/// one, but the same message serves all eight fields.
		/// </summary>
		public Pcm3168a.TypeDacOperationOp12 DACOperationOPEDA0
		{
			get
			{
				byte value = (byte)__GetValueUInt(2, "value__dac_operation_opeda0");
				return (Pcm3168a.TypeDacOperationOp12)value;
			}
			set
			{
				__SetValueUInt(2, "value__dac_operation_opeda0", (uint)value);
			}
		}

		/// <summary>
		/// The filter fields follow the operation fields in slot 2; FLT3 uses the 78 enum, just as
		/// OPEDA3 does.
		/// </summary>
		public Pcm3168a.TypeDacOperationFilt78 DACOperationFLT3
		{
			get
			{
				byte value = (byte)__GetValueUInt(2, "value__dac_operation_flt3");
				return (Pcm3168a.TypeDacOperationFilt78)value;
			}
			set
			{
				__SetValueUInt(2, "value__dac_operation_flt3", (uint)value);
			}
		}

		public Pcm3168a.TypeDacOperationFilt56 DACOperationFLT2
		{
			get
			{
				byte value = (byte)__GetValueUInt(2, "value__dac_operation_flt2");
				return (Pcm3168a.TypeDacOperationFilt56)value;
			}
			set
			{
				__SetValueUInt(2, "value__dac_operation_flt2", (uint)value);
			}
		}

		public Pcm3168a.TypeDacOperationFilt34 DACOperationFLT1
		{
			get
			{
				byte value = (byte)__GetValueUInt(2, "value__dac_operation_flt1");
				return (Pcm3168a.TypeDacOperationFilt34)value;
			}
			set
			{
				__SetValueUInt(2, "value__dac_operation_flt1", (uint)value);
			}
		}

		/// <summary>
		/// 0 selects the member named sharp roll-off and 1 the slow one; a value set here is
		/// transmitted together with the other seven slot 2 fields.
		/// </summary>
		public Pcm3168a.TypeDacOperationFilt12 DACOperationFLT0
		{
			get
			{
				byte value = (byte)__GetValueUInt(2, "value__dac_operation_flt0");
				return (Pcm3168a.TypeDacOperationFilt12)value;
			}
			set
			{
				__SetValueUInt(2, "value__dac_operation_flt0", (uint)value);
			}
		}

		/// <summary>
		/// Slot 3 holds the eight phase fields, REVDA8 down to REVDA1; __Init finds the slot
		/// through the REVDA8 id.
		/// </summary>
		public Pcm3168a.TypeDacPhaseDac8 DACPhaseREVDA8
		{
			get
			{
				// As in all getters, the cast can produce a number with no enum member if the
				// device reports something other than 0 or 1; C# keeps such values without error.
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda8");
				return (Pcm3168a.TypeDacPhaseDac8)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda8", (uint)value);
			}
		}

		public Pcm3168a.TypeDacPhaseDac7 DACPhaseREVDA7
		{
			get
			{
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda7");
				return (Pcm3168a.TypeDacPhaseDac7)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda7", (uint)value);
			}
		}

		public Pcm3168a.TypeDacPhaseDac6 DACPhaseREVDA6
		{
			get
			{
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda6");
				return (Pcm3168a.TypeDacPhaseDac6)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda6", (uint)value);
			}
		}

		public Pcm3168a.TypeDacPhaseDac5 DACPhaseREVDA5
		{
			get
			{
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda5");
				return (Pcm3168a.TypeDacPhaseDac5)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda5", (uint)value);
			}
		}

		public Pcm3168a.TypeDacPhaseDac4 DACPhaseREVDA4
		{
			get
			{
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda4");
				return (Pcm3168a.TypeDacPhaseDac4)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda4", (uint)value);
			}
		}

		public Pcm3168a.TypeDacPhaseDac3 DACPhaseREVDA3
		{
			get
			{
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda3");
				return (Pcm3168a.TypeDacPhaseDac3)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda3", (uint)value);
			}
		}

		public Pcm3168a.TypeDacPhaseDac2 DACPhaseREVDA2
		{
			get
			{
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda2");
				return (Pcm3168a.TypeDacPhaseDac2)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda2", (uint)value);
			}
		}

		/// <summary>
		/// Last phase field of slot 3; setting it resends REVDA8 through REVDA2 as they are held in
		/// the transmit message.
		/// </summary>
		public Pcm3168a.TypeDacPhaseDac1 DACPhaseREVDA1
		{
			get
			{
				byte value = (byte)__GetValueUInt(3, "value__dac_phase_revda1");
				return (Pcm3168a.TypeDacPhaseDac1)value;
			}
			set
			{
				__SetValueUInt(3, "value__dac_phase_revda1", (uint)value);
			}
		}

		/// <summary>
		/// Slot 4 holds the eight mute fields; for each of them 0 is the member named mute disabled
		/// and 1 the member named enabled.
		/// </summary>
		public Pcm3168a.TypeDacMuteDac8 DACMuteMUTDA8
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda8");
				return (Pcm3168a.TypeDacMuteDac8)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda8", (uint)value);
			}
		}

		public Pcm3168a.TypeDacMuteDac7 DACMuteMUTDA7
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda7");
				return (Pcm3168a.TypeDacMuteDac7)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda7", (uint)value);
			}
		}

		public Pcm3168a.TypeDacMuteDac6 DACMuteMUTDA6
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda6");
				return (Pcm3168a.TypeDacMuteDac6)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda6", (uint)value);
			}
		}

		public Pcm3168a.TypeDacMuteDac5 DACMuteMUTDA5
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda5");
				return (Pcm3168a.TypeDacMuteDac5)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda5", (uint)value);
			}
		}

		public Pcm3168a.TypeDacMuteDac4 DACMuteMUTDA4
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda4");
				return (Pcm3168a.TypeDacMuteDac4)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda4", (uint)value);
			}
		}

		public Pcm3168a.TypeDacMuteDac3 DACMuteMUTDA3
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda3");
				return (Pcm3168a.TypeDacMuteDac3)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda3", (uint)value);
			}
		}

		public Pcm3168a.TypeDacMuteDac2 DACMuteMUTDA2
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda2");
				return (Pcm3168a.TypeDacMuteDac2)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda2", (uint)value);
			}
		}

		/// <summary>
		/// With AutoFlush on, muting several channels sends slot 4 once per assignment, so eight
		/// assignments make eight transfers.
		/// </summary>
		public Pcm3168a.TypeDacMuteDac1 DACMuteMUTDA1
		{
			get
			{
				byte value = (byte)__GetValueUInt(4, "value__dac_mute_mutda1");
				return (Pcm3168a.TypeDacMuteDac1)value;
			}
			set
			{
				__SetValueUInt(4, "value__dac_mute_mutda1", (uint)value);
			}
		}

		/// <summary>
		/// Slot 5 has only getters. Its transmit message gets defaults in __Init, but no setter
		/// ever writes it, so its flush flag stays false.
		/// </summary>
		public Pcm3168a.TypeDacZeroFlagDac8 DACZeroFlagZERO8
		{
			get
			{
				// A live bus read each time; eight flag reads in a row take eight transfers and
				// may see the flags change between them.
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero8");
				return (Pcm3168a.TypeDacZeroFlagDac8)value;
			}
		}

		public Pcm3168a.TypeDacZeroFlagDac7 DACZeroFlagZERO7
		{
			get
			{
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero7");
				return (Pcm3168a.TypeDacZeroFlagDac7)value;
			}
		}

		public Pcm3168a.TypeDacZeroFlagDac6 DACZeroFlagZERO6
		{
			get
			{
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero6");
				return (Pcm3168a.TypeDacZeroFlagDac6)value;
			}
		}

		public Pcm3168a.TypeDacZeroFlagDac5 DACZeroFlagZERO5
		{
			get
			{
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero5");
				return (Pcm3168a.TypeDacZeroFlagDac5)value;
			}
		}

		public Pcm3168a.TypeDacZeroFlagDac4 DACZeroFlagZERO4
		{
			get
			{
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero4");
				return (Pcm3168a.TypeDacZeroFlagDac4)value;
			}
		}

		public Pcm3168a.TypeDacZeroFlagDac3 DACZeroFlagZERO3
		{
			get
			{
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero3");
				return (Pcm3168a.TypeDacZeroFlagDac3)value;
			}
		}

		public Pcm3168a.TypeDacZeroFlagDac2 DACZeroFlagZERO2
		{
			get
			{
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero2");
				return (Pcm3168a.TypeDacZeroFlagDac2)value;
			}
		}

		public Pcm3168a.TypeDacZeroFlagDac1 DACZeroFlagZERO1
		{
			get
			{
				byte value = (byte)__GetValueUInt(5, "value__dac_zero_flag_zero1");
				return (Pcm3168a.TypeDacZeroFlagDac1)value;
			}
		}

		/// <summary>
		/// Slot 6 holds ATMDDA, ATSPDA, DEMP, AZRO and ZREV, and setting any one of them resends
		/// all five.
		/// </summary>
		public Pcm3168a.TypeDacAttenuationControlMode DACAttenuationControlATMDDA
		{
			get
			{
				byte value = (byte)__GetValueUInt(6, "value__dac_attenuation_control_atmdda");
				return (Pcm3168a.TypeDacAttenuationControlMode)value;
			}
			set
			{
				__SetValueUInt(6, "value__dac_attenuation_control_atmdda", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuationControlSpeed DACAttenuationControlATSPDA
		{
			get
			{
				byte value = (byte)__GetValueUInt(6, "value__dac_attenuation_control_atspda");
				return (Pcm3168a.TypeDacAttenuationControlSpeed)value;
			}
			set
			{
				__SetValueUInt(6, "value__dac_attenuation_control_atspda", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuationControlDeemp DACAttenuationControlDEMP
		{
			get
			{
				byte value = (byte)__GetValueUInt(6, "value__dac_attenuation_control_demp");
				return (Pcm3168a.TypeDacAttenuationControlDeemp)value;
			}
			set
			{
				__SetValueUInt(6, "value__dac_attenuation_control_demp", (uint)value);
			}
		}

		/// <summary>
		/// The AZRO enum has six members, 0 to 5, each pairing a channel range with AND or OR
		/// detection.
		/// </summary>
		public Pcm3168a.TypeDacAttenuationControlZfunc DACAttenuationControlAZRO
		{
			get
			{
				byte value = (byte)__GetValueUInt(6, "value__dac_attenuation_control_azro");
				return (Pcm3168a.TypeDacAttenuationControlZfunc)value;
			}
			set
			{
				__SetValueUInt(6, "value__dac_attenuation_control_azro", (uint)value);
			}
		}

		/// <summary>
		/// 0 is the member named high for zero detect and 1 the member named low for zero detect.
		/// </summary>
		public Pcm3168a.TypeDacAttenuationControlZpol DACAttenuationControlZREV
		{
			get
			{
				byte value = (byte)__GetValueUInt(6, "value__dac_attenuation_control_zrev");
				return (Pcm3168a.TypeDacAttenuationControlZpol)value;
			}
			set
			{
				__SetValueUInt(6, "value__dac_attenuation_control_zrev", (uint)value);
			}
		}

		/// <summary>
		/// Slots 7 to 15 carry one property each, and the slot equals 7 plus the channel digit:
		/// ATDA0 uses slot 7 and ATDA8 uses slot 15, nine slots in all.
		/// </summary>
		public Pcm3168a.TypeDacAttenuation DACAttenuation0ATDA0
		{
			get
			{
				// The raw byte maps onto TypeDacAttenuation, so 0xFB reads back as Value_M_2_0,
				// while 0x10, which has no member, comes back as an unnamed enum value.
				byte value = (byte)__GetValueUInt(7, "value__dac_attenuation0_atda0");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				// Each channel has its own slot, used by this property alone, so with AutoFlush on
				// every channel assignment is a separate transfer.
				__SetValueUInt(7, "value__dac_attenuation0_atda0", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuation DACAttenuation1ATDA1
		{
			get
			{
				byte value = (byte)__GetValueUInt(8, "value__dac_attenuation1_atda1");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(8, "value__dac_attenuation1_atda1", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuation DACAttenuation2ATDA2
		{
			get
			{
				byte value = (byte)__GetValueUInt(9, "value__dac_attenuation2_atda2");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(9, "value__dac_attenuation2_atda2", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuation DACAttenuation3ATDA3
		{
			get
			{
				byte value = (byte)__GetValueUInt(10, "value__dac_attenuation3_atda3");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(10, "value__dac_attenuation3_atda3", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuation DACAttenuation4ATDA4
		{
			get
			{
				byte value = (byte)__GetValueUInt(11, "value__dac_attenuation4_atda4");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(11, "value__dac_attenuation4_atda4", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuation DACAttenuation5ATDA5
		{
			get
			{
				byte value = (byte)__GetValueUInt(12, "value__dac_attenuation5_atda5");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(12, "value__dac_attenuation5_atda5", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuation DACAttenuation6ATDA6
		{
			get
			{
				byte value = (byte)__GetValueUInt(13, "value__dac_attenuation6_atda6");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(13, "value__dac_attenuation6_atda6", (uint)value);
			}
		}

		public Pcm3168a.TypeDacAttenuation DACAttenuation7ATDA7
		{
			get
			{
				byte value = (byte)__GetValueUInt(14, "value__dac_attenuation7_atda7");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(14, "value__dac_attenuation7_atda7", (uint)value);
			}
		}

		/// <summary>
		/// Highest DAC slot; the ADC fields begin at slot 16.
		/// </summary>
		public Pcm3168a.TypeDacAttenuation DACAttenuation8ATDA8
		{
			get
			{
				byte value = (byte)__GetValueUInt(15, "value__dac_attenuation8_atda8");
				return (Pcm3168a.TypeDacAttenuation)value;
			}
			set
			{
				__SetValueUInt(15, "value__dac_attenuation8_atda8", (uint)value);
			}
		}

		/// <summary>
		/// Slot 16 is used by SRAD alone; its enum stops at the dual-rate member, value 2.
		/// </summary>
		public Pcm3168a.TypeAdcModeControlSampling ADCModeControlSRAD
		{
			get
			{
				byte value = (byte)__GetValueUInt(16, "value__adc_mode_control_srad");
				return (Pcm3168a.TypeAdcModeControlSampling)value;
			}
			set
			{
				__SetValueUInt(16, "value__adc_mode_control_srad", (uint)value);
			}
		}

		/// <summary>
		/// Slot 17 holds MSAD and FMTAD, so changing the master or slave choice also resends the
		/// format.
		/// </summary>
		public Pcm3168a.TypeAdcModeSelectMs ADCModeSelectMSAD
		{
			get
			{
				byte value = (byte)__GetValueUInt(17, "value__adc_mode_select_msad");
				return (Pcm3168a.TypeAdcModeSelectMs)value;
			}
			set
			{
				__SetValueUInt(17, "value__adc_mode_select_msad", (uint)value);
			}
		}

		/// <summary>
		/// Shares slot 17 with MSAD; reading both properties takes two transfers of the same slot.
		/// </summary>
		public Pcm3168a.TypeAdcModeSelectFormat ADCModeSelectFMTAD
		{
			get
			{
				byte value = (byte)__GetValueUInt(17, "value__adc_mode_select_fmtad");
				return (Pcm3168a.TypeAdcModeSelectFormat)value;
			}
			set
			{
				__SetValueUInt(17, "value__adc_mode_select_fmtad", (uint)value);
			}
		}

		/// <summary>
		/// Slot 18 holds six fields, PSVAD2 to PSVAD0 and BYP2 to BYP0, and all six go out together
		/// on any set.
		/// </summary>
		public Pcm3168a.TypeAdcPowerControlPow56 ADCPowerControlPSVAD2
		{
			get
			{
				byte value = (byte)__GetValueUInt(18, "value__adc_power_control_psvad2");
				return (Pcm3168a.TypeAdcPowerControlPow56)value;
			}
			set
			{
				__SetValueUInt(18, "value__adc_power_control_psvad2", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPowerControlPow34 ADCPowerControlPSVAD1
		{
			get
			{
				byte value = (byte)__GetValueUInt(18, "value__adc_power_control_psvad1");
				return (Pcm3168a.TypeAdcPowerControlPow34)value;
			}
			set
			{
				__SetValueUInt(18, "value__adc_power_control_psvad1", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPowerControlPow12 ADCPowerControlPSVAD0
		{
			get
			{
				byte value = (byte)__GetValueUInt(18, "value__adc_power_control_psvad0");
				return (Pcm3168a.TypeAdcPowerControlPow12)value;
			}
			set
			{
				__SetValueUInt(18, "value__adc_power_control_psvad0", (uint)value);
			}
		}

		/// <summary>
		/// For the bypass enums, 0 is the member named HPF enabled and 1 the member named bypassed.
		/// </summary>
		public Pcm3168a.TypeAdcPowerControlByp56 ADCPowerControlBYP2
		{
			get
			{
				byte value = (byte)__GetValueUInt(18, "value__adc_power_control_byp2");
				return (Pcm3168a.TypeAdcPowerControlByp56)value;
			}
			set
			{
				__SetValueUInt(18, "value__adc_power_control_byp2", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPowerControlByp34 ADCPowerControlBYP1
		{
			get
			{
				byte value = (byte)__GetValueUInt(18, "value__adc_power_control_byp1");
				return (Pcm3168a.TypeAdcPowerControlByp34)value;
			}
			set
			{
				__SetValueUInt(18, "value__adc_power_control_byp1", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPowerControlByp12 ADCPowerControlBYP0
		{
			get
			{
				byte value = (byte)__GetValueUInt(18, "value__adc_power_control_byp0");
				return (Pcm3168a.TypeAdcPowerControlByp12)value;
			}
			set
			{
				__SetValueUInt(18, "value__adc_power_control_byp0", (uint)value);
			}
		}

		/// <summary>
		/// Slot 19 holds the six input configuration fields, SEAD6 down to SEAD1; __Init finds it
		/// through the SEAD6 id.
		/// </summary>
		public Pcm3168a.TypeAdcConfigControlInp6 ADCConfigControlSEAD6
		{
			get
			{
				byte value = (byte)__GetValueUInt(19, "value__adc_config_control_sead6");
				return (Pcm3168a.TypeAdcConfigControlInp6)value;
			}
			set
			{
				__SetValueUInt(19, "value__adc_config_control_sead6", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcConfigControlInp5 ADCConfigControlSEAD5
		{
			get
			{
				byte value = (byte)__GetValueUInt(19, "value__adc_config_control_sead5");
				return (Pcm3168a.TypeAdcConfigControlInp5)value;
			}
			set
			{
				__SetValueUInt(19, "value__adc_config_control_sead5", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcConfigControlInp4 ADCConfigControlSEAD4
		{
			get
			{
				byte value = (byte)__GetValueUInt(19, "value__adc_config_control_sead4");
				return (Pcm3168a.TypeAdcConfigControlInp4)value;
			}
			set
			{
				__SetValueUInt(19, "value__adc_config_control_sead4", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcConfigControlInp3 ADCConfigControlSEAD3
		{
			get
			{
				byte value = (byte)__GetValueUInt(19, "value__adc_config_control_sead3");
				return (Pcm3168a.TypeAdcConfigControlInp3)value;
			}
			set
			{
				__SetValueUInt(19, "value__adc_config_control_sead3", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcConfigControlInp2 ADCConfigControlSEAD2
		{
			get
			{
				byte value = (byte)__GetValueUInt(19, "value__adc_config_control_sead2");
				return (Pcm3168a.TypeAdcConfigControlInp2)value;
			}
			set
			{
				__SetValueUInt(19, "value__adc_config_control_sead2", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcConfigControlInp1 ADCConfigControlSEAD1
		{
			get
			{
				byte value = (byte)__GetValueUInt(19, "value__adc_config_control_sead1");
				return (Pcm3168a.TypeAdcConfigControlInp1)value;
			}
			set
			{
				__SetValueUInt(19, "value__adc_config_control_sead1", (uint)value);
			}
		}

		/// <summary>
		/// Slot 20 holds the ADC phase fields; there are six of them, numbered 6 down to 1, against
		/// eight on the DAC side.
		/// </summary>
		public Pcm3168a.TypeAdcPhaseAdc6 ADCPhaseREVAD6
		{
			get
			{
				byte value = (byte)__GetValueUInt(20, "value__adc_phase_revad6");
				return (Pcm3168a.TypeAdcPhaseAdc6)value;
			}
			set
			{
				__SetValueUInt(20, "value__adc_phase_revad6", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPhaseAdc5 ADCPhaseREVAD5
		{
			get
			{
				byte value = (byte)__GetValueUInt(20, "value__adc_phase_revad5");
				return (Pcm3168a.TypeAdcPhaseAdc5)value;
			}
			set
			{
				__SetValueUInt(20, "value__adc_phase_revad5", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPhaseAdc4 ADCPhaseREVAD4
		{
			get
			{
				byte value = (byte)__GetValueUInt(20, "value__adc_phase_revad4");
				return (Pcm3168a.TypeAdcPhaseAdc4)value;
			}
			set
			{
				__SetValueUInt(20, "value__adc_phase_revad4", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPhaseAdc3 ADCPhaseREVAD3
		{
			get
			{
				byte value = (byte)__GetValueUInt(20, "value__adc_phase_revad3");
				return (Pcm3168a.TypeAdcPhaseAdc3)value;
			}
			set
			{
				__SetValueUInt(20, "value__adc_phase_revad3", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPhaseAdc2 ADCPhaseREVAD2
		{
			get
			{
				byte value = (byte)__GetValueUInt(20, "value__adc_phase_revad2");
				return (Pcm3168a.TypeAdcPhaseAdc2)value;
			}
			set
			{
				__SetValueUInt(20, "value__adc_phase_revad2", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcPhaseAdc1 ADCPhaseREVAD1
		{
			get
			{
				byte value = (byte)__GetValueUInt(20, "value__adc_phase_revad1");
				return (Pcm3168a.TypeAdcPhaseAdc1)value;
			}
			set
			{
				__SetValueUInt(20, "value__adc_phase_revad1", (uint)value);
			}
		}

		/// <summary>
		/// Slot 21 holds six mute fields; by member name, 0 is disabled and 1 is enabled.
		/// </summary>
		public Pcm3168a.TypeAdcMuteAdc6 ADCMuteMUTAD6
		{
			get
			{
				byte value = (byte)__GetValueUInt(21, "value__adc_mute_mutad6");
				return (Pcm3168a.TypeAdcMuteAdc6)value;
			}
			set
			{
				__SetValueUInt(21, "value__adc_mute_mutad6", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcMuteAdc5 ADCMuteMUTAD5
		{
			get
			{
				byte value = (byte)__GetValueUInt(21, "value__adc_mute_mutad5");
				return (Pcm3168a.TypeAdcMuteAdc5)value;
			}
			set
			{
				__SetValueUInt(21, "value__adc_mute_mutad5", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcMuteAdc4 ADCMuteMUTAD4
		{
			get
			{
				byte value = (byte)__GetValueUInt(21, "value__adc_mute_mutad4");
				return (Pcm3168a.TypeAdcMuteAdc4)value;
			}
			set
			{
				__SetValueUInt(21, "value__adc_mute_mutad4", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcMuteAdc3 ADCMuteMUTAD3
		{
			get
			{
				byte value = (byte)__GetValueUInt(21, "value__adc_mute_mutad3");
				return (Pcm3168a.TypeAdcMuteAdc3)value;
			}
			set
			{
				__SetValueUInt(21, "value__adc_mute_mutad3", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcMuteAdc2 ADCMuteMUTAD2
		{
			get
			{
				byte value = (byte)__GetValueUInt(21, "value__adc_mute_mutad2");
				return (Pcm3168a.TypeAdcMuteAdc2)value;
			}
			set
			{
				__SetValueUInt(21, "value__adc_mute_mutad2", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcMuteAdc1 ADCMuteMUTAD1
		{
			get
			{
				byte value = (byte)__GetValueUInt(21, "value__adc_mute_mutad1");
				return (Pcm3168a.TypeAdcMuteAdc1)value;
			}
			set
			{
				__SetValueUInt(21, "value__adc_mute_mutad1", (uint)value);
			}
		}

		/// <summary>
		/// Slot 22 is read-only like slot 5: no setter writes it, so its flush flag never becomes
		/// true.
		/// </summary>
		public Pcm3168a.TypeAdcOverflowAdc6 ADCOverflowOVF6
		{
			get
			{
				byte value = (byte)__GetValueUInt(22, "value__adc_overflow_ovf6");
				return (Pcm3168a.TypeAdcOverflowAdc6)value;
			}
		}

		public Pcm3168a.TypeAdcOverflowAdc5 ADCOverflowOVF5
		{
			get
			{
				byte value = (byte)__GetValueUInt(22, "value__adc_overflow_ovf5");
				return (Pcm3168a.TypeAdcOverflowAdc5)value;
			}
		}

		public Pcm3168a.TypeAdcOverflowAdc4 ADCOverflowOVF4
		{
			get
			{
				byte value = (byte)__GetValueUInt(22, "value__adc_overflow_ovf4");
				return (Pcm3168a.TypeAdcOverflowAdc4)value;
			}
		}

		public Pcm3168a.TypeAdcOverflowAdc3 ADCOverflowOVF3
		{
			get
			{
				byte value = (byte)__GetValueUInt(22, "value__adc_overflow_ovf3");
				return (Pcm3168a.TypeAdcOverflowAdc3)value;
			}
		}

		public Pcm3168a.TypeAdcOverflowAdc2 ADCOverflowOVF2
		{
			get
			{
				byte value = (byte)__GetValueUInt(22, "value__adc_overflow_ovf2");
				return (Pcm3168a.TypeAdcOverflowAdc2)value;
			}
		}

		public Pcm3168a.TypeAdcOverflowAdc1 ADCOverflowOVF1
		{
			get
			{
				byte value = (byte)__GetValueUInt(22, "value__adc_overflow_ovf1");
				return (Pcm3168a.TypeAdcOverflowAdc1)value;
			}
		}

		/// <summary>
		/// Slot 23 holds ATMDAD, ATSPAD and OVFP. By member name, the OVFP enum sets which level
		/// the overflow flags read at slot 22 use.
		/// </summary>
		public Pcm3168a.TypeAdcAttenuationControlMode ADCAttenuationControlATMDAD
		{
			get
			{
				byte value = (byte)__GetValueUInt(23, "value__adc_attenuation_control_atmdad");
				return (Pcm3168a.TypeAdcAttenuationControlMode)value;
			}
			set
			{
				__SetValueUInt(23, "value__adc_attenuation_control_atmdad", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcAttenuationControlSpeed ADCAttenuationControlATSPAD
		{
			get
			{
				byte value = (byte)__GetValueUInt(23, "value__adc_attenuation_control_atspad");
				return (Pcm3168a.TypeAdcAttenuationControlSpeed)value;
			}
			set
			{
				__SetValueUInt(23, "value__adc_attenuation_control_atspad", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcAttenuationControlOver ADCAttenuationControlOVFP
		{
			get
			{
				byte value = (byte)__GetValueUInt(23, "value__adc_attenuation_control_ovfp");
				return (Pcm3168a.TypeAdcAttenuationControlOver)value;
			}
			set
			{
				__SetValueUInt(23, "value__adc_attenuation_control_ovfp", (uint)value);
			}
		}

		/// <summary>
		/// Slots 24 to 30 carry one field each, and the slot equals 24 plus the channel digit:
		/// ATAD0 uses slot 24 and ATAD6 uses slot 30.
		/// </summary>
		public Pcm3168a.TypeAdcAttenuation ADCAttenuation0ATAD0
		{
			get
			{
				// Reads map onto TypeAdcAttenuation, which names a given byte differently from the
				// DAC enum: 0xD7 is Value_0_0 here but Value_M_20_0 on the DAC side.
				byte value = (byte)__GetValueUInt(24, "value__adc_attenuation0_atad0");
				return (Pcm3168a.TypeAdcAttenuation)value;
			}
			set
			{
				__SetValueUInt(24, "value__adc_attenuation0_atad0", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcAttenuation ADCAttenuation1ATAD1
		{
			get
			{
				byte value = (byte)__GetValueUInt(25, "value__adc_attenuation1_atad1");
				return (Pcm3168a.TypeAdcAttenuation)value;
			}
			set
			{
				__SetValueUInt(25, "value__adc_attenuation1_atad1", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcAttenuation ADCAttenuation2ATAD2
		{
			get
			{
				byte value = (byte)__GetValueUInt(26, "value__adc_attenuation2_atad2");
				return (Pcm3168a.TypeAdcAttenuation)value;
			}
			set
			{
				__SetValueUInt(26, "value__adc_attenuation2_atad2", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcAttenuation ADCAttenuation3ATAD3
		{
			get
			{
				byte value = (byte)__GetValueUInt(27, "value__adc_attenuation3_atad3");
				return (Pcm3168a.TypeAdcAttenuation)value;
			}
			set
			{
				__SetValueUInt(27, "value__adc_attenuation3_atad3", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcAttenuation ADCAttenuation4ATAD4
		{
			get
			{
				byte value = (byte)__GetValueUInt(28, "value__adc_attenuation4_atad4");
				return (Pcm3168a.TypeAdcAttenuation)value;
			}
			set
			{
				__SetValueUInt(28, "value__adc_attenuation4_atad4", (uint)value);
			}
		}

		public Pcm3168a.TypeAdcAttenuation ADCAttenuation5ATAD5
		{
			get
			{
				byte value = (byte)__GetValueUInt(29, "value__adc_attenuation5_atad5");
				return (Pcm3168a.TypeAdcAttenuation)value;
			}
			set
			{
				__SetValueUInt(29, "value__adc_attenuation5_atad5", (uint)value);
			}
		}

		/// <summary>
		/// Slot 30 is the last index, which is why __Init sizes its arrays at 31.
		/// </summary>
		public Pcm3168a.TypeAdcAttenuation ADCAttenuation6ATAD6
		{
			get
			{
				byte value = (byte)__GetValueUInt(30, "value__adc_attenuation6_atad6");
				return (Pcm3168a.TypeAdcAttenuation)value;
			}
			set
			{
				__SetValueUInt(30, "value__adc_attenuation6_atad6", (uint)value);
			}
		}

		/// <summary>
		/// Fills slot idx of both message arrays from the group found by id; __Init calls it once
		/// per slot, after the arrays have been allocated.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// FindIndexById returns -1 when the id is absent, and the check below turns that into
			// an exception.
			int id_idx = value_groups.FindIndexById(id);
			// The generated ids and indices are fixed in this class. An DORLENEX file without one of
			// them aborts construction instead of leaving a null slot that would fail on first
			// access.
			if (id_idx == -1)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			// Bound to this instance's address, so every transfer of this slot targets the same
			// device.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[id_idx]);
			//If the message is a process call, we can use the same message for write and read
			if (!process_call)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[id_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx];
		}

		/// <summary>
		/// Order matters: the arrays are allocated, all 31 slots are filled, and only then are
		/// defaults loaded, because the foreach below dereferences every transmit slot.
		/// </summary>
		private void __Init()
		{
			// The value groups that the .dorlenex file, set in the constructor, describes for this
			// address.
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			m_msgs_tx = new DorlenexMasterMessageTx[31];
			m_msgs_rx = new DorlenexMasterMessage[31];
			// A new bool array starts all false, so no write is pending after construction.
			m_tx_flush_needed = new bool[31];
			// Each call names the id of the first property that uses that slot in this class. All
			// 31 calls pass false for process_call, so every slot has separate transmit and
			// receive messages.
			__InitMsgs(value_groups, 0, "value__dac_mode_control_mrst", false);
			__InitMsgs(value_groups, 1, "value__dac_mode_select_psmda", false);
			__InitMsgs(value_groups, 2, "value__dac_operation_opeda3", false);
			__InitMsgs(value_groups, 3, "value__dac_phase_revda8", false);
			__InitMsgs(value_groups, 4, "value__dac_mute_mutda8", false);
			__InitMsgs(value_groups, 5, "value__dac_zero_flag_zero8", false);
			__InitMsgs(value_groups, 6, "value__dac_attenuation_control_atmdda", false);
			__InitMsgs(value_groups, 7, "value__dac_attenuation0_atda0", false);
			__InitMsgs(value_groups, 8, "value__dac_attenuation1_atda1", false);
			__InitMsgs(value_groups, 9, "value__dac_attenuation2_atda2", false);
			__InitMsgs(value_groups, 10, "value__dac_attenuation3_atda3", false);
			__InitMsgs(value_groups, 11, "value__dac_attenuation4_atda4", false);
			__InitMsgs(value_groups, 12, "value__dac_attenuation5_atda5", false);
			__InitMsgs(value_groups, 13, "value__dac_attenuation6_atda6", false);
			__InitMsgs(value_groups, 14, "value__dac_attenuation7_atda7", false);
			__InitMsgs(value_groups, 15, "value__dac_attenuation8_atda8", false);
			__InitMsgs(value_groups, 16, "value__adc_mode_control_srad", false);
			__InitMsgs(value_groups, 17, "value__adc_mode_select_msad", false);
			__InitMsgs(value_groups, 18, "value__adc_power_control_psvad2", false);
			__InitMsgs(value_groups, 19, "value__adc_config_control_sead6", false);
			__InitMsgs(value_groups, 20, "value__adc_phase_revad6", false);
			__InitMsgs(value_groups, 21, "value__adc_mute_mutad6", false);
			__InitMsgs(value_groups, 22, "value__adc_overflow_ovf6", false);
			__InitMsgs(value_groups, 23, "value__adc_attenuation_control_atmdad", false);
			__InitMsgs(value_groups, 24, "value__adc_attenuation0_atad0", false);
			__InitMsgs(value_groups, 25, "value__adc_attenuation1_atad1", false);
			__InitMsgs(value_groups, 26, "value__adc_attenuation2_atad2", false);
			__InitMsgs(value_groups, 27, "value__adc_attenuation3_atad3", false);
			__InitMsgs(value_groups, 28, "value__adc_attenuation4_atad4", false);
			__InitMsgs(value_groups, 29, "value__adc_attenuation5_atad5", false);
			__InitMsgs(value_groups, 30, "value__adc_attenuation6_atad6", false);
			// Every slot is non-null here, because a missing id throws before this loop is
			// reached.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				// Only transmit messages get defaults; receive messages get their data from their
				// first read. No transfer is made here, so the device keeps its own state until a
				// setter or Flush writes to it.
				msg.SetDefaultData();
			}
		}

		/// <summary>
		/// Routes a setter's write: an immediate transfer under auto flush, or otherwise a pending
		/// mark that Flush later clears.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				// Repeated sets to the same slot just set the flag again, so Flush later sends one
				// message holding the latest values.
				m_tx_flush_needed[idx] = true;
			}
		}

		/// <summary>
		/// Always reads from the device, so a value set while AutoFlush is off and not yet flushed
		/// is not visible here; the read returns the device's current value instead.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			// The whole slot is transferred, even though only one field is returned.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		private void __SetValueUInt(int idx, string id, uint value)
		{
			// Updates only this field inside the slot's transmit message; the other fields keep
			// their stored values.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Sends each pending slot once, in ascending slot order from 0 to 30, regardless of the
		/// order in which the setters ran; with nothing pending it makes no transfer.
		/// </summary>
		public void Flush()
		{
			for (int i = 0; i < m_tx_flush_needed.Length; ++i)
			{
				if (m_tx_flush_needed[i])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					// The flag is cleared only after TransferData returns, so if a transfer
					// throws, that slot and any later pending slots stay marked and a later Flush
					// sends them again.
					m_tx_flush_needed[i] = false;
				}
			}
		}

		/// <summary>
		/// Turning auto flush off only changes what later setters do; turning it on sends
		/// everything pending at once.
		/// </summary>
		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			set
			{
				// Stored before Flush runs, so setters called after this property returns transfer
				// immediately.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					// Setting true while the value is already true still calls Flush, which does
					// nothing if no flag is set.
					Flush();
				}
			}
		}

		#region Type Enums

		#region TypeAdcAttenuation

		/// <summary>
		/// Byte values for the ADC attenuation fields at slots 24 to 30. Each raw step changes the
		/// number in the member name by 0.5: 0xFF is Value_20_0, and 0xD7 is 40 steps lower, 40 ×
		/// 0.5 = 20, which gives Value_0_0.
		/// </summary>
		public enum TypeAdcAttenuation : byte
		{
			Value_20_0 = 0xFF,
			Value_19_5 = 0xFE,
			Value_19_0 = 0xFD,
			Value_18_5 = 0xFC,
			Value_18_0 = 0xFB,
			Value_17_5 = 0xFA,
			Value_17_0 = 0xF9,
			Value_16_5 = 0xF8,
			Value_16_0 = 0xF7,
			Value_15_5 = 0xF6,
			Value_15_0 = 0xF5,
			Value_14_5 = 0xF4,
			Value_14_0 = 0xF3,
			Value_13_5 = 0xF2,
			Value_13_0 = 0xF1,
			Value_12_5 = 0xF0,
			Value_12_0 = 0xEF,
			Value_11_5 = 0xEE,
			Value_11_0 = 0xED,
			Value_10_5 = 0xEC,
			Value_10_0 = 0xEB,
			Value_9_5 = 0xEA,
			Value_9_0 = 0xE9,
			Value_8_5 = 0xE8,
			Value_8_0 = 0xE7,
			Value_7_5 = 0xE6,
			Value_7_0 = 0xE5,
			Value_6_5 = 0xE4,
			Value_6_0 = 0xE3,
			Value_5_5 = 0xE2,
			Value_5_0 = 0xE1,
			Value_4_5 = 0xE0,
			Value_4_0 = 0xDF,
			Value_3_5 = 0xDE,
			Value_3_0 = 0xDD,
			Value_2_5 = 0xDC,
			Value_2_0 = 0xDB,
			Value_1_5 = 0xDA,
			Value_1_0 = 0xD9,
			Value_0_5 = 0xD8,
			/// <summary>
			/// The M prefix marks names below zero, and each step down subtracts a further 0.5;
			/// 0xCF is 8 steps below 0xD7, 8 × 0.5 = 4, which gives Value_M_4_0.
			/// </summary>
			Value_0_0 = 0xD7,
			Value_M_0_5 = 0xD6,
			Value_M_1_0 = 0xD5,
			Value_M_1_5 = 0xD4,
			Value_M_2_0 = 0xD3,
			Value_M_2_5 = 0xD2,
			Value_M_3_0 = 0xD1,
			Value_M_3_5 = 0xD0,
			Value_M_4_0 = 0xCF,
			Value_M_4_5 = 0xCE,
			Value_M_5_0 = 0xCD,
			Value_M_5_5 = 0xCC,
			Value_M_6_0 = 0xCB,
			Value_M_6_5 = 0xCA,
			Value_M_7_0 = 0xC9,
			Value_M_7_5 = 0xC8,
			Value_M_8_0 = 0xC7,
			Value_M_8_5 = 0xC6,
			Value_M_9_0 = 0xC5,
			Value_M_9_5 = 0xC4,
			Value_M_10_0 = 0xC3,
			Value_M_10_5 = 0xC2,
			Value_M_11_0 = 0xC1,
			Value_M_11_5 = 0xC0,
			Value_M_12_0 = 0xBF,
			Value_M_12_5 = 0xBE,
			Value_M_13_0 = 0xBD,
			Value_M_13_5 = 0xBC,
			Value_M_14_0 = 0xBB,
			Value_M_14_5 = 0xBA,
			Value_M_15_0 = 0xB9,
			Value_M_15_5 = 0xB8,
			Value_M_16_0 = 0xB7,
			Value_M_16_5 = 0xB6,
			Value_M_17_0 = 0xB5,
			Value_M_17_5 = 0xB4,
			Value_M_18_0 = 0xB3,
			Value_M_18_5 = 0xB2,
			Value_M_19_0 = 0xB1,
			Value_M_19_5 = 0xB0,
			Value_M_20_0 = 0xAF,
			Value_M_20_5 = 0xAE,
			Value_M_21_0 = 0xAD,
			Value_M_21_5 = 0xAC,
			Value_M_22_0 = 0xAB,
			Value_M_22_5 = 0xAA,
			Value_M_23_0 = 0xA9,
			Value_M_23_5 = 0xA8,
			Value_M_24_0 = 0xA7,
			Value_M_24_5 = 0xA6,
			Value_M_25_0 = 0xA5,
			Value_M_25_5 = 0xA4,
			Value_M_26_0 = 0xA3,
			Value_M_26_5 = 0xA2,
			Value_M_27_0 = 0xA1,
			Value_M_27_5 = 0xA0,
			Value_M_28_0 = 0x9F,
			Value_M_28_5 = 0x9E,
			Value_M_29_0 = 0x9D,
			Value_M_29_5 = 0x9C,
			Value_M_30_0 = 0x9B,
			Value_M_30_5 = 0x9A,
			Value_M_31_0 = 0x99,
			Value_M_31_5 = 0x98,
			Value_M_32_0 = 0x97,
			Value_M_32_5 = 0x96,
			Value_M_33_0 = 0x95,
			Value_M_33_5 = 0x94,
			Value_M_34_0 = 0x93,
			Value_M_34_5 = 0x92,
			Value_M_35_0 = 0x91,
			Value_M_35_5 = 0x90,
			Value_M_36_0 = 0x8F,
			Value_M_36_5 = 0x8E,
			Value_M_37_0 = 0x8D,
			Value_M_37_5 = 0x8C,
			Value_M_38_0 = 0x8B,
			Value_M_38_5 = 0x8A,
			Value_M_39_0 = 0x89,
			Value_M_39_5 = 0x88,
			Value_M_40_0 = 0x87,
			Value_M_40_5 = 0x86,
			Value_M_41_0 = 0x85,
			Value_M_41_5 = 0x84,
			Value_M_42_0 = 0x83,
			Value_M_42_5 = 0x82,
			Value_M_43_0 = 0x81,
			Value_M_43_5 = 0x80,
			Value_M_44_0 = 0x7F,
			Value_M_44_5 = 0x7E,
			Value_M_45_0 = 0x7D,
			Value_M_45_5 = 0x7C,
			Value_M_46_0 = 0x7B,
			Value_M_46_5 = 0x7A,
			Value_M_47_0 = 0x79,
			Value_M_47_5 = 0x78,
			Value_M_48_0 = 0x77,
			Value_M_48_5 = 0x76,
			Value_M_49_0 = 0x75,
			Value_M_49_5 = 0x74,
			Value_M_50_0 = 0x73,
			Value_M_50_5 = 0x72,
			Value_M_51_0 = 0x71,
			Value_M_51_5 = 0x70,
			Value_M_52_0 = 0x6F,
			Value_M_52_5 = 0x6E,
			Value_M_53_0 = 0x6D,
			Value_M_53_5 = 0x6C,
			Value_M_54_0 = 0x6B,
			Value_M_54_5 = 0x6A,
			Value_M_55_0 = 0x69,
			Value_M_55_5 = 0x68,
			Value_M_56_0 = 0x67,
			Value_M_56_5 = 0x66,
			Value_M_57_0 = 0x65,
			Value_M_57_5 = 0x64,
			Value_M_58_0 = 0x63,
			Value_M_58_5 = 0x62,
			Value_M_59_0 = 0x61,
			Value_M_59_5 = 0x60,
			Value_M_60_0 = 0x5F,
			Value_M_60_5 = 0x5E,
			Value_M_61_0 = 0x5D,
			Value_M_61_5 = 0x5C,
			Value_M_62_0 = 0x5B,
			Value_M_62_5 = 0x5A,
			Value_M_63_0 = 0x59,
			Value_M_63_5 = 0x58,
			Value_M_64_0 = 0x57,
			Value_M_64_5 = 0x56,
			Value_M_65_0 = 0x55,
			Value_M_65_5 = 0x54,
			Value_M_66_0 = 0x53,
			Value_M_66_5 = 0x52,
			Value_M_67_0 = 0x51,
			Value_M_67_5 = 0x50,
			Value_M_68_0 = 0x4F,
			Value_M_68_5 = 0x4E,
			Value_M_69_0 = 0x4D,
			Value_M_69_5 = 0x4C,
			Value_M_70_0 = 0x4B,
			Value_M_70_5 = 0x4A,
			Value_M_71_0 = 0x49,
			Value_M_71_5 = 0x48,
			Value_M_72_0 = 0x47,
			Value_M_72_5 = 0x46,
			Value_M_73_0 = 0x45,
			Value_M_73_5 = 0x44,
			Value_M_74_0 = 0x43,
			Value_M_74_5 = 0x42,
			Value_M_75_0 = 0x41,
			Value_M_75_5 = 0x40,
			Value_M_76_0 = 0x3F,
			Value_M_76_5 = 0x3E,
			Value_M_77_0 = 0x3D,
			Value_M_77_5 = 0x3C,
			Value_M_78_0 = 0x3B,
			Value_M_78_5 = 0x3A,
			Value_M_79_0 = 0x39,
			Value_M_79_5 = 0x38,
			Value_M_80_0 = 0x37,
			Value_M_80_5 = 0x36,
			Value_M_81_0 = 0x35,
			Value_M_81_5 = 0x34,
			Value_M_82_0 = 0x33,
			Value_M_82_5 = 0x32,
			Value_M_83_0 = 0x31,
			Value_M_83_5 = 0x30,
			Value_M_84_0 = 0x2F,
			Value_M_84_5 = 0x2E,
			Value_M_85_0 = 0x2D,
			Value_M_85_5 = 0x2C,
			Value_M_86_0 = 0x2B,
			Value_M_86_5 = 0x2A,
			Value_M_87_0 = 0x29,
			Value_M_87_5 = 0x28,
			Value_M_88_0 = 0x27,
			Value_M_88_5 = 0x26,
			Value_M_89_0 = 0x25,
			Value_M_89_5 = 0x24,
			Value_M_90_0 = 0x23,
			Value_M_90_5 = 0x22,
			Value_M_91_0 = 0x21,
			Value_M_91_5 = 0x20,
			Value_M_92_0 = 0x1F,
			Value_M_92_5 = 0x1E,
			Value_M_93_0 = 0x1D,
			Value_M_93_5 = 0x1C,
			Value_M_94_0 = 0x1B,
			Value_M_94_5 = 0x1A,
			Value_M_95_0 = 0x19,
			Value_M_95_5 = 0x18,
			Value_M_96_0 = 0x17,
			Value_M_96_5 = 0x16,
			Value_M_97_0 = 0x15,
			Value_M_97_5 = 0x14,
			Value_M_98_0 = 0x13,
			Value_M_98_5 = 0x12,
			Value_M_99_0 = 0x11,
			Value_M_99_5 = 0x10,
			/// <summary>
			/// Lowest named step: 0x0F is 200 steps below 0xD7, 200 × 0.5 = 100, hence
			/// Value_M_100_0.
			/// </summary>
			Value_M_100_0 = 0x0F,
			/// <summary>
			/// Raw values 0x01 to 0x0E have no member, so a getter that reads one of them returns
			/// an enum value with no name.
			/// </summary>
			Mute = 0x00,
		}

		#endregion

		#region TypeAdcAttenuationControlMode

		/// <summary>
		/// 0 is the member named each channel with independent data, and 1 the member named all
		/// channels with preset data.
		/// </summary>
		public enum TypeAdcAttenuationControlMode : byte
		{
			ADCAttenuationModeEachChannelWithIndependentData = 0x00,
			ADCAttenuationModeAllChannelsWithInependentPresetData = 0x01,
		}

		#endregion

		#region TypeAdcAttenuationControlOver

		public enum TypeAdcAttenuationControlOver : byte
		{
			ADCOverflowFlagPolarityHighForOverflowDetect = 0x00,
			ADCOverflowFlagPolarityLowForOverflowDetect = 0x01,
		}

		#endregion

		#region TypeAdcAttenuationControlSpeed

		/// <summary>
		/// 0 and 1 select the members named with 2048 and 4096; the DAC enum used at slot 6 has the
		/// same values.
		/// </summary>
		public enum TypeAdcAttenuationControlSpeed : byte
		{
			ADCAttenuationSpeedNX2048Fs = 0x00,
			ADCAttenuationSpeedNX4096Fs = 0x01,
		}

		#endregion

		#region TypeAdcConfigControlInp1

		/// <summary>
		/// The six input enums share one layout, 0 differential and 1 single-ended. Each is its own
		/// type, so a value cannot be assigned to another channel's property without a cast.
		/// </summary>
		public enum TypeAdcConfigControlInp1 : byte
		{
			ADC1InputDifferential = 0x00,
			ADC1InputSingleEnded = 0x01,
		}

		#endregion

		#region TypeAdcConfigControlInp2

		public enum TypeAdcConfigControlInp2 : byte
		{
			ADC2InputDifferential = 0x00,
			ADC2InputSingleEnded = 0x01,
		}

		#endregion

		#region TypeAdcConfigControlInp3

		public enum TypeAdcConfigControlInp3 : byte
		{
			ADC3InputDifferential = 0x00,
			ADC3InputSingleEnded = 0x01,
		}

		#endregion

		#region TypeAdcConfigControlInp4

		public enum TypeAdcConfigControlInp4 : byte
		{
			ADC4InputDifferential = 0x00,
			ADC4InputSingleEnded = 0x01,
		}

		#endregion

		#region TypeAdcConfigControlInp5

		public enum TypeAdcConfigControlInp5 : byte
		{
			ADC5InputDifferential = 0x00,
			ADC5InputSingleEnded = 0x01,
		}

		#endregion

		#region TypeAdcConfigControlInp6

		public enum TypeAdcConfigControlInp6 : byte
		{
			ADC6InputDifferential = 0x00,
			ADC6InputSingleEnded = 0x01,
		}

		#endregion

		#region TypeAdcModeControlSampling

		/// <summary>
		/// Three members, 0 to 2; the DAC enum adds a quad-rate member at 3.
		/// </summary>
		public enum TypeAdcModeControlSampling : byte
		{
			ADCSamplingRateAuto = 0x00,
			ADCSamplingRateSingleRate = 0x01,
			ADCSamplingRateDualRate = 0x02,
		}

		#endregion

		#region TypeAdcModeSelectFormat

		/// <summary>
		/// Members 0 to 7 carry the same values and the same name endings as the DAC format enum
		/// used at slot 1.
		/// </summary>
		public enum TypeAdcModeSelectFormat : byte
		{
			ADCAudioInterfaceFormat24BitI2S = 0x00,
			ADCAudioInterfaceFormat24BitLeftJustified = 0x01,
			ADCAudioInterfaceFormat24BitRightJustified = 0x02,
			ADCAudioInterfaceFormat16BitRightJustified = 0x03,
			ADCAudioInterfaceFormat24BitI2SDSP = 0x04,
			ADCAudioInterfaceFormat24BitLeftJustifiedDSP = 0x05,
			ADCAudioInterfaceFormat24BitI2STDM = 0x06,
			ADCAudioInterfaceFormat24BitLeftJustifiedTDM = 0x07,
		}

		#endregion

		#region TypeAdcModeSelectMs

		/// <summary>
		/// Five members: 0 is slave, and 1 to 4 name master ratios; the DAC counterpart adds
		/// members 5 and 6.
		/// </summary>
		public enum TypeAdcModeSelectMs : byte
		{
			ADCSlaveMode = 0x00,
			ADCMasterMode768Fs = 0x01,
			ADCMasterMode512Fs = 0x02,
			ADCMasterMode384Fs = 0x03,
			ADCMasterMode256Fs = 0x04,
		}

		#endregion

		#region TypeAdcMuteAdc1

		/// <summary>
		/// The mute enums for the six ADC channels all use 0 for disabled and 1 for enabled.
		/// </summary>
		public enum TypeAdcMuteAdc1 : byte
		{
			ADC1MuteDisabled = 0x00,
			ADC1MuteEnabled = 0x01,
		}

		#endregion

		#region TypeAdcMuteAdc2

		public enum TypeAdcMuteAdc2 : byte
		{
			ADC2MuteDisabled = 0x00,
			ADC2MuteEnabled = 0x01,
		}

		#endregion

		#region TypeAdcMuteAdc3

		public enum TypeAdcMuteAdc3 : byte
		{
			ADC3MuteDisabled = 0x00,
			ADC3MuteEnabled = 0x01,
		}

		#endregion

		#region TypeAdcMuteAdc4

		public enum TypeAdcMuteAdc4 : byte
		{
			ADC4MuteDisabled = 0x00,
			ADC4MuteEnabled = 0x01,
		}

		#endregion

		#region TypeAdcMuteAdc5

		public enum TypeAdcMuteAdc5 : byte
		{
			ADC5MuteDisabled = 0x00,
			ADC5MuteEnabled = 0x01,
		}

		#endregion

		#region TypeAdcMuteAdc6

		public enum TypeAdcMuteAdc6 : byte
		{
			ADC6MuteDisabled = 0x00,
			ADC6MuteEnabled = 0x01,
		}

		#endregion

		#region TypeAdcOverflowAdc1

		/// <summary>
		/// Status values returned by the slot 22 getters; 1 is the member named detected.
		/// </summary>
		public enum TypeAdcOverflowAdc1 : byte
		{
			ADC1OverflowInputNotDetected = 0x00,
			ADC1OverflowInputDetected = 0x01,
		}

		#endregion

		#region TypeAdcOverflowAdc2

		public enum TypeAdcOverflowAdc2 : byte
		{
			ADC2OverflowInputNotDetected = 0x00,
			ADC2OverflowInputDetected = 0x01,
		}

		#endregion

		#region TypeAdcOverflowAdc3

		public enum TypeAdcOverflowAdc3 : byte
		{
			ADC3OverflowInputNotDetected = 0x00,
			ADC3OverflowInputDetected = 0x01,
		}

		#endregion

		#region TypeAdcOverflowAdc4

		public enum TypeAdcOverflowAdc4 : byte
		{
			ADC4OverflowInputNotDetected = 0x00,
			ADC4OverflowInputDetected = 0x01,
		}

		#endregion

		#region TypeAdcOverflowAdc5

		public enum TypeAdcOverflowAdc5 : byte
		{
			ADC5OverflowInputNotDetected = 0x00,
			ADC5OverflowInputDetected = 0x01,
		}

		#endregion

		#region TypeAdcOverflowAdc6

		public enum TypeAdcOverflowAdc6 : byte
		{
			ADC6OverflowInputNotDetected = 0x00,
			ADC6OverflowInputDetected = 0x01,
		}

		#endregion

		#region TypeAdcPhaseAdc1

		/// <summary>
		/// The phase enums use 0 for normal and 1 for inverted, on both the ADC and DAC sides.
		/// </summary>
		public enum TypeAdcPhaseAdc1 : byte
		{
			ADC1InputPhaseNormal = 0x00,
			ADC1InputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeAdcPhaseAdc2

		public enum TypeAdcPhaseAdc2 : byte
		{
			ADC2InputPhaseNormal = 0x00,
			ADC2InputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeAdcPhaseAdc3

		public enum TypeAdcPhaseAdc3 : byte
		{
			ADC3InputPhaseNormal = 0x00,
			ADC3InputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeAdcPhaseAdc4

		public enum TypeAdcPhaseAdc4 : byte
		{
			ADC4InputPhaseNormal = 0x00,
			ADC4InputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeAdcPhaseAdc5

		public enum TypeAdcPhaseAdc5 : byte
		{
			ADC5InputPhaseNormal = 0x00,
			ADC5InputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeAdcPhaseAdc6

		public enum TypeAdcPhaseAdc6 : byte
		{
			ADC6InputPhaseNormal = 0x00,
			ADC6InputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeAdcPowerControlByp12

		/// <summary>
		/// The bypass enums pair channels 12, 34 and 56, and are used by BYP0, BYP1 and BYP2 at
		/// slot 18.
		/// </summary>
		public enum TypeAdcPowerControlByp12 : byte
		{
			ADC12HPFControlNormalOutputHPFEnabled = 0x00,
			ADC12HPFControlBypassedOutputHPFDisabled = 0x01,
		}

		#endregion

		#region TypeAdcPowerControlByp34

		public enum TypeAdcPowerControlByp34 : byte
		{
			ADC34HPFControlNormalOutputHPFEnabled = 0x00,
			ADC34HPFControlBypassedOutputHPFDisabled = 0x01,
		}

		#endregion

		#region TypeAdcPowerControlByp56

		public enum TypeAdcPowerControlByp56 : byte
		{
			ADC56HPFControlNormalOutputHPFEnabled = 0x00,
			ADC56HPFControlBypassedOutputHPFDisabled = 0x01,
		}

		#endregion

		#region TypeAdcPowerControlPow12

		/// <summary>
		/// The power enums for the ADC pairs use 0 for normal operation, the opposite polarity of
		/// TypeDacModeSelectPower.
		/// </summary>
		public enum TypeAdcPowerControlPow12 : byte
		{
			ADC12PowerSaveModeNormalOperation = 0x00,
			ADC12PowerSaveModeEnabled = 0x01,
		}

		#endregion

		#region TypeAdcPowerControlPow34

		public enum TypeAdcPowerControlPow34 : byte
		{
			ADC34PowerSaveModeNormalOperation = 0x00,
			ADC34PowerSaveModeEnabled = 0x01,
		}

		#endregion

		#region TypeAdcPowerControlPow56

		public enum TypeAdcPowerControlPow56 : byte
		{
			ADC56PowerSaveModeNormalOperation = 0x00,
			ADC56PowerSaveModeEnabled = 0x01,
		}

		#endregion

		#region TypeDacAttenuation

		/// <summary>
		/// Byte values for DAC attenuation at slots 7 to 15. The top byte 0xFF is Value_0_0, and
		/// each step down subtracts 0.5; 0xE7 is 24 steps down, 24 × 0.5 = 12, which gives
		/// Value_M_12_0.
		/// </summary>
		public enum TypeDacAttenuation : byte
		{
			Value_0_0 = 0xFF,
			Value_M_0_5 = 0xFE,
			Value_M_1_0 = 0xFD,
			Value_M_1_5 = 0xFC,
			Value_M_2_0 = 0xFB,
			Value_M_2_5 = 0xFA,
			Value_M_3_0 = 0xF9,
			Value_M_3_5 = 0xF8,
			Value_M_4_0 = 0xF7,
			Value_M_4_5 = 0xF6,
			Value_M_5_0 = 0xF5,
			Value_M_5_5 = 0xF4,
			Value_M_6_0 = 0xF3,
			Value_M_6_5 = 0xF2,
			Value_M_7_0 = 0xF1,
			Value_M_7_5 = 0xF0,
			Value_M_8_0 = 0xEF,
			Value_M_8_5 = 0xEE,
			Value_M_9_0 = 0xED,
			Value_M_9_5 = 0xEC,
			Value_M_10_0 = 0xEB,
			Value_M_10_5 = 0xEA,
			Value_M_11_0 = 0xE9,
			Value_M_11_5 = 0xE8,
			Value_M_12_0 = 0xE7,
			Value_M_12_5 = 0xE6,
			Value_M_13_0 = 0xE5,
			Value_M_13_5 = 0xE4,
			Value_M_14_0 = 0xE3,
			Value_M_14_5 = 0xE2,
			Value_M_15_0 = 0xE1,
			Value_M_15_5 = 0xE0,
			Value_M_16_0 = 0xDF,
			Value_M_16_5 = 0xDE,
			Value_M_17_0 = 0xDD,
			Value_M_17_5 = 0xDC,
			Value_M_18_0 = 0xDB,
			Value_M_18_5 = 0xDA,
			Value_M_19_0 = 0xD9,
			Value_M_19_5 = 0xD8,
			Value_M_20_0 = 0xD7,
			Value_M_20_5 = 0xD6,
			Value_M_21_0 = 0xD5,
			Value_M_21_5 = 0xD4,
			Value_M_22_0 = 0xD3,
			Value_M_22_5 = 0xD2,
			Value_M_23_0 = 0xD1,
			Value_M_23_5 = 0xD0,
			Value_M_24_0 = 0xCF,
			Value_M_24_5 = 0xCE,
			Value_M_25_0 = 0xCD,
			Value_M_25_5 = 0xCC,
			Value_M_26_0 = 0xCB,
			Value_M_26_5 = 0xCA,
			Value_M_27_0 = 0xC9,
			Value_M_27_5 = 0xC8,
			Value_M_28_0 = 0xC7,
			Value_M_28_5 = 0xC6,
			Value_M_29_0 = 0xC5,
			Value_M_29_5 = 0xC4,
			Value_M_30_0 = 0xC3,
			Value_M_30_5 = 0xC2,
			Value_M_31_0 = 0xC1,
			Value_M_31_5 = 0xC0,
			Value_M_32_0 = 0xBF,
			Value_M_32_5 = 0xBE,
			Value_M_33_0 = 0xBD,
			Value_M_33_5 = 0xBC,
			Value_M_34_0 = 0xBB,
			Value_M_34_5 = 0xBA,
			Value_M_35_0 = 0xB9,
			Value_M_35_5 = 0xB8,
			Value_M_36_0 = 0xB7,
			Value_M_36_5 = 0xB6,
			Value_M_37_0 = 0xB5,
			Value_M_37_5 = 0xB4,
			Value_M_38_0 = 0xB3,
			Value_M_38_5 = 0xB2,
			Value_M_39_0 = 0xB1,
			Value_M_39_5 = 0xB0,
			Value_M_40_0 = 0xAF,
			Value_M_40_5 = 0xAE,
			Value_M_41_0 = 0xAD,
			Value_M_41_5 = 0xAC,
			Value_M_42_0 = 0xAB,
			Value_M_42_5 = 0xAA,
			Value_M_43_0 = 0xA9,
			Value_M_43_5 = 0xA8,
			Value_M_44_0 = 0xA7,
			Value_M_44_5 = 0xA6,
			Value_M_45_0 = 0xA5,
			Value_M_45_5 = 0xA4,
			Value_M_46_0 = 0xA3,
			Value_M_46_5 = 0xA2,
			Value_M_47_0 = 0xA1,
			Value_M_47_5 = 0xA0,
			Value_M_48_0 = 0x9F,
			Value_M_48_5 = 0x9E,
			Value_M_49_0 = 0x9D,
			Value_M_49_5 = 0x9C,
			Value_M_50_0 = 0x9B,
			Value_M_50_5 = 0x9A,
			Value_M_51_0 = 0x99,
			Value_M_51_5 = 0x98,
			Value_M_52_0 = 0x97,
			Value_M_52_5 = 0x96,
			Value_M_53_0 = 0x95,
			Value_M_53_5 = 0x94,
			Value_M_54_0 = 0x93,
			Value_M_54_5 = 0x92,
			Value_M_55_0 = 0x91,
			Value_M_55_5 = 0x90,
			Value_M_56_0 = 0x8F,
			Value_M_56_5 = 0x8E,
			Value_M_57_0 = 0x8D,
			Value_M_57_5 = 0x8C,
			Value_M_58_0 = 0x8B,
			Value_M_58_5 = 0x8A,
			Value_M_59_0 = 0x89,
			Value_M_59_5 = 0x88,
			Value_M_60_0 = 0x87,
			Value_M_60_5 = 0x86,
			Value_M_61_0 = 0x85,
			Value_M_61_5 = 0x84,
			Value_M_62_0 = 0x83,
			Value_M_62_5 = 0x82,
			Value_M_63_0 = 0x81,
			Value_M_63_5 = 0x80,
			Value_M_64_0 = 0x7F,
			Value_M_64_5 = 0x7E,
			Value_M_65_0 = 0x7D,
			Value_M_65_5 = 0x7C,
			Value_M_66_0 = 0x7B,
			Value_M_66_5 = 0x7A,
			Value_M_67_0 = 0x79,
			Value_M_67_5 = 0x78,
			Value_M_68_0 = 0x77,
			Value_M_68_5 = 0x76,
			Value_M_69_0 = 0x75,
			Value_M_69_5 = 0x74,
			Value_M_70_0 = 0x73,
			Value_M_70_5 = 0x72,
			Value_M_71_0 = 0x71,
			Value_M_71_5 = 0x70,
			Value_M_72_0 = 0x6F,
			Value_M_72_5 = 0x6E,
			Value_M_73_0 = 0x6D,
			Value_M_73_5 = 0x6C,
			Value_M_74_0 = 0x6B,
			Value_M_74_5 = 0x6A,
			Value_M_75_0 = 0x69,
			Value_M_75_5 = 0x68,
			Value_M_76_0 = 0x67,
			Value_M_76_5 = 0x66,
			Value_M_77_0 = 0x65,
			Value_M_77_5 = 0x64,
			Value_M_78_0 = 0x63,
			Value_M_78_5 = 0x62,
			Value_M_79_0 = 0x61,
			Value_M_79_5 = 0x60,
			Value_M_80_0 = 0x5F,
			Value_M_80_5 = 0x5E,
			Value_M_81_0 = 0x5D,
			Value_M_81_5 = 0x5C,
			Value_M_82_0 = 0x5B,
			Value_M_82_5 = 0x5A,
			Value_M_83_0 = 0x59,
			Value_M_83_5 = 0x58,
			Value_M_84_0 = 0x57,
			Value_M_84_5 = 0x56,
			Value_M_85_0 = 0x55,
			Value_M_85_5 = 0x54,
			Value_M_86_0 = 0x53,
			Value_M_86_5 = 0x52,
			Value_M_87_0 = 0x51,
			Value_M_87_5 = 0x50,
			Value_M_88_0 = 0x4F,
			Value_M_88_5 = 0x4E,
			Value_M_89_0 = 0x4D,
			Value_M_89_5 = 0x4C,
			Value_M_90_0 = 0x4B,
			Value_M_90_5 = 0x4A,
			Value_M_91_0 = 0x49,
			Value_M_91_5 = 0x48,
			Value_M_92_0 = 0x47,
			Value_M_92_5 = 0x46,
			Value_M_93_0 = 0x45,
			Value_M_93_5 = 0x44,
			Value_M_94_0 = 0x43,
			Value_M_94_5 = 0x42,
			Value_M_95_0 = 0x41,
			Value_M_95_5 = 0x40,
			Value_M_96_0 = 0x3F,
			Value_M_96_5 = 0x3E,
			Value_M_97_0 = 0x3D,
			Value_M_97_5 = 0x3C,
			Value_M_98_0 = 0x3B,
			Value_M_98_5 = 0x3A,
			Value_M_99_0 = 0x39,
			Value_M_99_5 = 0x38,
			/// <summary>
			/// Lowest named step: 0x37 is 200 steps below 0xFF, 200 × 0.5 = 100.
			/// </summary>
			Value_M_100_0 = 0x37,
			/// <summary>
			/// Raw values 0x01 to 0x36 have no member, a wider unnamed band than the ADC enum's
			/// 0x01 to 0x0E.
			/// </summary>
			Mute = 0x00,
		}

		#endregion

		#region TypeDacAttenuationControlDeemp

		/// <summary>
		/// Four members, 0 to 3; 0 is the member named disabled, and the other three name sampling
		/// rates.
		/// </summary>
		public enum TypeDacAttenuationControlDeemp : byte
		{
			DACDeEmphasisSamplingRateDisabled = 0x00,
			DACDeEmphasisSamplingRate48KHz = 0x01,
			DACDeEmphasisSamplingRate441KHz = 0x02,
			DACDeEmphasisSamplingRate32KHz = 0x03,
		}

		#endregion

		#region TypeDacAttenuationControlMode

		public enum TypeDacAttenuationControlMode : byte
		{
			DACAttenuationModeEachChannelWithIndependentData = 0x00,
			DACAttenuationModeAllChannelsWithInependentPresetData = 0x01,
		}

		#endregion

		#region TypeDacAttenuationControlSpeed

		public enum TypeDacAttenuationControlSpeed : byte
		{
			DACAttenuationSpeedNX2048Fs = 0x00,
			DACAttenuationSpeedNX4096Fs = 0x01,
		}

		#endregion

		#region TypeDacAttenuationControlZfunc

		/// <summary>
		/// Six members numbered 0 to 5 in pairs; for the same channel range, even values name AND
		/// logic and odd values name OR logic.
		/// </summary>
		public enum TypeDacAttenuationControlZfunc : byte
		{
			DAC18ZeroInputDetectWithANDLogic = 0x00,
			DAC18ZeroInputDetectWithORLogic = 0x01,
			DAC16ZeroInputDetectWithANDLogic = 0x02,
			DAC16ZeroInputDetectWithORLogic = 0x03,
			DAC78ZeroInputDetectWithANDLogic = 0x04,
			DAC78ZeroInputDetectWithORLogic = 0x05,
		}

		#endregion

		#region TypeDacAttenuationControlZpol

		/// <summary>
		/// 0 names a high flag for zero detect and 1 a low flag; the ADC overflow polarity enum
		/// follows the same 0 and 1 pattern.
		/// </summary>
		public enum TypeDacAttenuationControlZpol : byte
		{
			DACZeroFlagPolarityHighForZeroDetect = 0x00,
			DACZeroFlagPolarityLowForZeroDetect = 0x01,
		}

		#endregion

		#region TypeDacModeControlRegReset

		/// <summary>
		/// Only two members, so any raw value above 1 read from MRST comes back unnamed.
		/// </summary>
		public enum TypeDacModeControlRegReset : byte
		{
			ModeControlRegisterResetExecution = 0x00,
			ModeControlRegisterResetNormalOperation = 0x01,
		}

		#endregion

		#region TypeDacModeControlSampling

		/// <summary>
		/// Four members, 0 to 3, one more than the ADC sampling enum.
		/// </summary>
		public enum TypeDacModeControlSampling : byte
		{
			DACSamplingModeAuto = 0x00,
			DACSamplingModeSingleRate = 0x01,
			DACSamplingModeDualRate = 0x02,
			DACSamplingModeQuadRate = 0x03,
		}

		#endregion

		#region TypeDacModeControlSysReset

		/// <summary>
		/// Used by SRST at slot 0, a DAC-side slot, even though its member names mention both ADC
		/// and DAC.
		/// </summary>
		public enum TypeDacModeControlSysReset : byte
		{
			ADCAndDACSystemResetReSynchronization = 0x00,
			ADCAndDACSystemResetNormalOperation = 0x01,
		}

		#endregion

		#region TypeDacModeSelectFormat

		/// <summary>
		/// Values 8 and 9 are the two members named high-speed TDM.
		/// </summary>
		public enum TypeDacModeSelectFormat : byte
		{
			DACAudioInterfaceFormat24BitI2S = 0x00,
			DACAudioInterfaceFormat24BitLeftJustified = 0x01,
			DACAudioInterfaceFormat24BitRightJustified = 0x02,
			DACAudioInterfaceFormat16BitRightJustified = 0x03,
			DACAudioInterfaceFormat24BitI2SDSP = 0x04,
			DACAudioInterfaceFormat24BitLeftJustifiedDSP = 0x05,
			DACAudioInterfaceFormat24BitI2STDM = 0x06,
			DACAudioInterfaceFormat24BitLeftJustifiedTDM = 0x07,
			DACAudioInterfaceFormat24BitHighSpeedI2STDM = 0x08,
			DACAudioInterfaceFormat24BitHighSpeedLeftJustifiedTDM = 0x09,
		}

		#endregion

		#region TypeDacModeSelectMs

		/// <summary>
		/// Seven members: 0 is slave, and 1 to 6 are named for master ratios from 768 down to 128.
		/// </summary>
		public enum TypeDacModeSelectMs : byte
		{
			DACSlaveMode = 0x00,
			DACMasterMode768Fs = 0x01,
			DACMasterMode512Fs = 0x02,
			DACMasterMode384Fs = 0x03,
			DACMasterMode256Fs = 0x04,
			DACMasterMode192Fs = 0x05,
			DACMasterMode128Fs = 0x06,
		}

		#endregion

		#region TypeDacModeSelectPower

		/// <summary>
		/// Two members, with 0 as power-save enabled, so setting PSMDA to
		/// default(TypeDacModeSelectPower) selects the enabled member.
		/// </summary>
		public enum TypeDacModeSelectPower : byte
		{
			DACPowerSaveModeEnabled = 0x00,
			DACPowerSaveModeDisabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac1

		/// <summary>
		/// The DAC mute enums for all eight channels use 0 for soft mute disabled and 1 for
		/// enabled.
		/// </summary>
		public enum TypeDacMuteDac1 : byte
		{
			DAC1SoftMuteDisabled = 0x00,
			DAC1SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac2

		public enum TypeDacMuteDac2 : byte
		{
			DAC2SoftMuteDisabled = 0x00,
			DAC2SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac3

		public enum TypeDacMuteDac3 : byte
		{
			DAC3SoftMuteDisabled = 0x00,
			DAC3SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac4

		public enum TypeDacMuteDac4 : byte
		{
			DAC4SoftMuteDisabled = 0x00,
			DAC4SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac5

		public enum TypeDacMuteDac5 : byte
		{
			DAC5SoftMuteDisabled = 0x00,
			DAC5SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac6

		public enum TypeDacMuteDac6 : byte
		{
			DAC6SoftMuteDisabled = 0x00,
			DAC6SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac7

		public enum TypeDacMuteDac7 : byte
		{
			DAC7SoftMuteDisabled = 0x00,
			DAC7SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacMuteDac8

		public enum TypeDacMuteDac8 : byte
		{
			DAC8SoftMuteDisabled = 0x00,
			DAC8SoftMuteEnabled = 0x01,
		}

		#endregion

		#region TypeDacOperationFilt12

		/// <summary>
		/// The filter enums pair DAC channels 12, 34, 56 and 78, and are used by FLT0 to FLT3 at
		/// slot 2.
		/// </summary>
		public enum TypeDacOperationFilt12 : byte
		{
			DAC12DigitalFilterSharpRollOff = 0x00,
			DAC12DigitalFilterSlowRollOff = 0x01,
		}

		#endregion

		#region TypeDacOperationFilt34

		public enum TypeDacOperationFilt34 : byte
		{
			DAC34DigitalFilterSharpRollOff = 0x00,
			DAC34DigitalFilterSlowRollOff = 0x01,
		}

		#endregion

		#region TypeDacOperationFilt56

		public enum TypeDacOperationFilt56 : byte
		{
			DAC56DigitalFilterSharpRollOff = 0x00,
			DAC56DigitalFilterSlowRollOff = 0x01,
		}

		#endregion

		#region TypeDacOperationFilt78

		public enum TypeDacOperationFilt78 : byte
		{
			DAC78DigitalFilterSharpRollOff = 0x00,
			DAC78DigitalFilterSlowRollOff = 0x01,
		}

		#endregion

		#region TypeDacOperationOp12

		/// <summary>
		/// The operation enums, 0 normal and 1 disabled, are used by OPEDA0 to OPEDA3 at slot 2.
		/// </summary>
		public enum TypeDacOperationOp12 : byte
		{
			DAC12OperationNormal = 0x00,
			DAC12OperationDisabledWithOrWithoutPowerSave = 0x01,
		}

		#endregion

		#region TypeDacOperationOp34

		public enum TypeDacOperationOp34 : byte
		{
			DAC34OperationNormal = 0x00,
			DAC34OperationDisabledWithOrWithoutPowerSave = 0x01,
		}

		#endregion

		#region TypeDacOperationOp56

		public enum TypeDacOperationOp56 : byte
		{
			DAC56OperationNormal = 0x00,
			DAC56OperationDisabledWithOrWithoutPowerSave = 0x01,
		}

		#endregion

		#region TypeDacOperationOp78

		public enum TypeDacOperationOp78 : byte
		{
			DAC78OperationNormal = 0x00,
			DAC78OperationDisabledWithOrWithoutPowerSave = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac1

		/// <summary>
		/// Eight DAC phase enums, one per channel, each with 0 for normal and 1 for inverted.
		/// </summary>
		public enum TypeDacPhaseDac1 : byte
		{
			DAC1OutputPhaseNormal = 0x00,
			DAC1OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac2

		public enum TypeDacPhaseDac2 : byte
		{
			DAC2OutputPhaseNormal = 0x00,
			DAC2OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac3

		public enum TypeDacPhaseDac3 : byte
		{
			DAC3OutputPhaseNormal = 0x00,
			DAC3OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac4

		public enum TypeDacPhaseDac4 : byte
		{
			DAC4OutputPhaseNormal = 0x00,
			DAC4OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac5

		public enum TypeDacPhaseDac5 : byte
		{
			DAC5OutputPhaseNormal = 0x00,
			DAC5OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac6

		public enum TypeDacPhaseDac6 : byte
		{
			DAC6OutputPhaseNormal = 0x00,
			DAC6OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac7

		public enum TypeDacPhaseDac7 : byte
		{
			DAC7OutputPhaseNormal = 0x00,
			DAC7OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacPhaseDac8

		public enum TypeDacPhaseDac8 : byte
		{
			DAC8OutputPhaseNormal = 0x00,
			DAC8OutputPhaseInverted = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac1

		/// <summary>
		/// Status values returned by the read-only slot 5 getters; 1 is the member named detected.
		/// </summary>
		public enum TypeDacZeroFlagDac1 : byte
		{
			DAC1ZeroInputNotDetected = 0x00,
			DAC1ZeroInputDetected = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac2

		public enum TypeDacZeroFlagDac2 : byte
		{
			DAC2ZeroInputNotDetected = 0x00,
			DAC2ZeroInputDetected = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac3

		public enum TypeDacZeroFlagDac3 : byte
		{
			DAC3ZeroInputNotDetected = 0x00,
			DAC3ZeroInputDetected = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac4

		public enum TypeDacZeroFlagDac4 : byte
		{
			DAC4ZeroInputNotDetected = 0x00,
			DAC4ZeroInputDetected = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac5

		public enum TypeDacZeroFlagDac5 : byte
		{
			DAC5ZeroInputNotDetected = 0x00,
			DAC5ZeroInputDetected = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac6

		public enum TypeDacZeroFlagDac6 : byte
		{
			DAC6ZeroInputNotDetected = 0x00,
			DAC6ZeroInputDetected = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac7

		public enum TypeDacZeroFlagDac7 : byte
		{
			DAC7ZeroInputNotDetected = 0x00,
			DAC7ZeroInputDetected = 0x01,
		}

		#endregion

		#region TypeDacZeroFlagDac8

		public enum TypeDacZeroFlagDac8 : byte
		{
			DAC8ZeroInputNotDetected = 0x00,
			DAC8ZeroInputDetected = 0x01,
		}

		#endregion

		#endregion
	}
}

/*
 * Drives a 16-pin I2C port expander through a DORLENEX description, exposing each pin's input
 * level, output level, polarity inversion and direction as properties. The constructor loads the
 * description for one bus address, and __Init builds eight message pairs, one per group of eight
 * pins: indices 0–1 inputs, 2–3 outputs, 4–5 polarity, 6–7 configuration. Every getter runs a bus
 * transfer on its group's receive message and then extracts the named field. Every setter writes
 * the field into the group's transmit message and then either sends it at once or marks the group
 * for Flush, depending on AutoFlush. The transmit and receive messages are separate objects, so
 * reads never update pending writes and writes never update what a read returns.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
	/// <summary>
	/// Each group of eight pins maps to one DORLENEX value group and one pair of messages. Setters
	/// either transfer at once or mark the group for Flush, depending on AutoFlush.
	/// </summary>
	public class Tca6416
	{
		#region TYPEDEFS

		/// <summary>
		/// Member values are the raw field values: setters cast them to byte, and getters cast the
		/// uint read back. A read yielding anything other than 0 or 1 gives an unnamed enum value
		/// rather than an exception.
		/// </summary>
		public enum TypeConfiguration : byte
		{
			Input = 1,
			Output = 0,
		}

		public enum TypeLevel : byte
		{
			High = 1,
			Low = 0,
		}

		public enum TypePolarity : byte
		{
			Inverted = 1,
			Normal = 0,
		}

		#endregion TYPEDEFS

		/// <summary>
		/// Holds the directory list and the address-to-file binding; it is handed to
		/// m_dorlenex_master and not used again afterwards.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;
		private I2cAddress m_i2c_addr;

		/// <summary>
		/// Indexed 0 to 7 by pin group; each entry accumulates every value set in that group since
		/// construction, starting from SetDefaultData.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Typed as the base message class so an entry can hold either its own receive message or,
		/// when process_call is true, the group's transmit message itself.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;

		private bool m_tx_auto_flush;
		/// <summary>
		/// One dirty flag per group index, set only while AutoFlush is off and cleared by Flush
		/// after a successful transfer.
		/// </summary>
		private bool[] m_tx_flush_needed;

		public Tca6416(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The DORLENEX description is bound to this bus address. Properties fail if the file in
			// dorlenex_directory lacks any of the value group ids looked up in __Init.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "tca6416.dorlenex");

			// The map must already carry the directory and file binding here, because __Init asks
			// this master for the value groups of the address.
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

			// Must be assigned before __Init, since every message is built with this address.
			m_i2c_addr = i2c_addr;

			// With auto flush on by default, each setter call is a bus transfer until a caller
			// switches it off.
			m_tx_auto_flush = true;

			// Throws if the DORLENEX file lacks any of the eight group ids, leaving the object
			// unusable.
			__Init();
		}

		#region PROPERTIES

		/// <summary>
		/// Each read transfers the whole group 0 message and then picks one field, so reading all
		/// eight inputs costs eight transfers.
		/// </summary>
		public TypeLevel InputI00
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i00")); }
		}

		public TypeLevel InputI01
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i01")); }
		}

		public TypeLevel InputI02
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i02")); }
		}

		public TypeLevel InputI03
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i03")); }
		}

		public TypeLevel InputI04
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i04")); }
		}

		public TypeLevel InputI05
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i05")); }
		}

		public TypeLevel InputI06
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i06")); }
		}

		public TypeLevel InputI07
		{
			get { return (TypeLevel)(__GetValueUInt(0, "value__input_i07")); }
		}

		/// <summary>
		/// Pins I10 to I17 share group index 1 and its receive message.
		/// </summary>
		public TypeLevel InputI10
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i10")); }
		}

		public TypeLevel InputI11
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i11")); }
		}

		public TypeLevel InputI12
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i12")); }
		}

		public TypeLevel InputI13
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i13")); }
		}

		public TypeLevel InputI14
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i14")); }
		}

		public TypeLevel InputI15
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i15")); }
		}

		public TypeLevel InputI16
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i16")); }
		}

		public TypeLevel InputI17
		{
			get { return (TypeLevel)(__GetValueUInt(1, "value__input_i17")); }
		}

		/// <summary>
		/// The getter reads the device through the receive message, not the pending transmit data;
		/// with AutoFlush off, a get after a set returns the old device value until Flush runs.
		/// </summary>
		public TypeLevel OutputO00
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o00")); }
			// The enum is narrowed to byte and widened to uint by __SetValueUInt, so only 0 or 1
			// reach the message from named values.
			set { __SetValueUInt(2, "value__output_o00", (byte)value); }
		}

		public TypeLevel OutputO01
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o01")); }
			set { __SetValueUInt(2, "value__output_o01", (byte)value); }
		}

		public TypeLevel OutputO02
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o02")); }
			set { __SetValueUInt(2, "value__output_o02", (byte)value); }
		}

		public TypeLevel OutputO03
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o03")); }
			set { __SetValueUInt(2, "value__output_o03", (byte)value); }
		}

		public TypeLevel OutputO04
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o04")); }
			set { __SetValueUInt(2, "value__output_o04", (byte)value); }
		}

		public TypeLevel OutputO05
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o05")); }
			set { __SetValueUInt(2, "value__output_o05", (byte)value); }
		}

		public TypeLevel OutputO06
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o06")); }
			set { __SetValueUInt(2, "value__output_o06", (byte)value); }
		}

		public TypeLevel OutputO07
		{
			get { return (TypeLevel)(__GetValueUInt(2, "value__output_o07")); }
			set { __SetValueUInt(2, "value__output_o07", (byte)value); }
		}

		/// <summary>
		/// Outputs O10 to O17 use group index 3, independent of O00 to O07 in group 2.
		/// </summary>
		public TypeLevel OutputO10
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o10")); }
			set { __SetValueUInt(3, "value__output_o10", (byte)value); }
		}

		public TypeLevel OutputO11
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o11")); }
			set { __SetValueUInt(3, "value__output_o11", (byte)value); }
		}

		public TypeLevel OutputO12
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o12")); }
			set { __SetValueUInt(3, "value__output_o12", (byte)value); }
		}

		public TypeLevel OutputO13
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o13")); }
			set { __SetValueUInt(3, "value__output_o13", (byte)value); }
		}

		public TypeLevel OutputO14
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o14")); }
			set { __SetValueUInt(3, "value__output_o14", (byte)value); }
		}

		public TypeLevel OutputO15
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o15")); }
			set { __SetValueUInt(3, "value__output_o15", (byte)value); }
		}

		public TypeLevel OutputO16
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o16")); }
			set { __SetValueUInt(3, "value__output_o16", (byte)value); }
		}

		public TypeLevel OutputO17
		{
			get { return (TypeLevel)(__GetValueUInt(3, "value__output_o17")); }
			set { __SetValueUInt(3, "value__output_o17", (byte)value); }
		}

		/// <summary>
		/// Polarity fields P00 to P07 share group index 4; setting one sends the stored values of
		/// all eight.
		/// </summary>
		public TypePolarity PolarityInversionP00
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p00")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p00", (byte)value); }
		}

		public TypePolarity PolarityInversionP01
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p01")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p01", (byte)value); }
		}

		public TypePolarity PolarityInversionP02
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p02")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p02", (byte)value); }
		}

		public TypePolarity PolarityInversionP03
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p03")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p03", (byte)value); }
		}

		public TypePolarity PolarityInversionP04
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p04")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p04", (byte)value); }
		}

		public TypePolarity PolarityInversionP05
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p05")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p05", (byte)value); }
		}

		public TypePolarity PolarityInversionP06
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p06")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p06", (byte)value); }
		}

		public TypePolarity PolarityInversionP07
		{
			get { return (TypePolarity)(__GetValueUInt(4, "value__polarity_inversion_p07")); }
			set { __SetValueUInt(4, "value__polarity_inversion_p07", (byte)value); }
		}

		/// <summary>
		/// Polarity fields P10 to P17 use group index 5.
		/// </summary>
		public TypePolarity PolarityInversionP10
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p10")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p10", (byte)value); }
		}

		public TypePolarity PolarityInversionP11
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p11")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p11", (byte)value); }
		}

		public TypePolarity PolarityInversionP12
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p12")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p12", (byte)value); }
		}

		public TypePolarity PolarityInversionP13
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p13")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p13", (byte)value); }
		}

		public TypePolarity PolarityInversionP14
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p14")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p14", (byte)value); }
		}

		public TypePolarity PolarityInversionP15
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p15")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p15", (byte)value); }
		}

		public TypePolarity PolarityInversionP16
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p16")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p16", (byte)value); }
		}

		public TypePolarity PolarityInversionP17
		{
			get { return (TypePolarity)(__GetValueUInt(5, "value__polarity_inversion_p17")); }
			set { __SetValueUInt(5, "value__polarity_inversion_p17", (byte)value); }
		}

		/// <summary>
		/// Direction fields C00 to C07 share group index 6.
		/// </summary>
		public TypeConfiguration ConfigurationC00
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c00")); }
			set { __SetValueUInt(6, "value__configuration_c00", (byte)value); }
		}

		public TypeConfiguration ConfigurationC01
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c01")); }
			set { __SetValueUInt(6, "value__configuration_c01", (byte)value); }
		}

		public TypeConfiguration ConfigurationC02
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c02")); }
			set { __SetValueUInt(6, "value__configuration_c02", (byte)value); }
		}

		public TypeConfiguration ConfigurationC03
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c03")); }
			set { __SetValueUInt(6, "value__configuration_c03", (byte)value); }
		}

		public TypeConfiguration ConfigurationC04
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c04")); }
			set { __SetValueUInt(6, "value__configuration_c04", (byte)value); }
		}

		public TypeConfiguration ConfigurationC05
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c05")); }
			set { __SetValueUInt(6, "value__configuration_c05", (byte)value); }
		}

		public TypeConfiguration ConfigurationC06
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c06")); }
			set { __SetValueUInt(6, "value__configuration_c06", (byte)value); }
		}

		public TypeConfiguration ConfigurationC07
		{
			get { return (TypeConfiguration)(__GetValueUInt(6, "value__configuration_c07")); }
			set { __SetValueUInt(6, "value__configuration_c07", (byte)value); }
		}

		/// <summary>
		/// Direction fields C10 to C17 use group index 7.
		/// </summary>
		public TypeConfiguration ConfigurationC10
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c10")); }
			set { __SetValueUInt(7, "value__configuration_c10", (byte)value); }
		}

		public TypeConfiguration ConfigurationC11
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c11")); }
			set { __SetValueUInt(7, "value__configuration_c11", (byte)value); }
		}

		public TypeConfiguration ConfigurationC12
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c12")); }
			set { __SetValueUInt(7, "value__configuration_c12", (byte)value); }
		}

		public TypeConfiguration ConfigurationC13
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c13")); }
			set { __SetValueUInt(7, "value__configuration_c13", (byte)value); }
		}

		public TypeConfiguration ConfigurationC14
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c14")); }
			set { __SetValueUInt(7, "value__configuration_c14", (byte)value); }
		}

		public TypeConfiguration ConfigurationC15
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c15")); }
			set { __SetValueUInt(7, "value__configuration_c15", (byte)value); }
		}

		public TypeConfiguration ConfigurationC16
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c16")); }
			set { __SetValueUInt(7, "value__configuration_c16", (byte)value); }
		}

		public TypeConfiguration ConfigurationC17
		{
			get { return (TypeConfiguration)(__GetValueUInt(7, "value__configuration_c17")); }
			set { __SetValueUInt(7, "value__configuration_c17", (byte)value); }
		}

		#endregion PROPERTIES

		#region IMPLEMENTATION DETAILS

		// PRIVATE

		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// A result of -1 means the id is absent, which the check below turns into an
			// exception.
			int value_group_idx = value_groups.FindIndexById(id);

			// The id is not in the loaded DORLENEX file, so the property indices below would not match
			// its layout.
			if (value_group_idx == -1)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}

			// Each group gets its own transmit message, built from the value group found in the
			// DORLENEX file for this address.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
			// Every call in __Init passes false, so each group ends up with distinct transmit and
			// receive objects; with true, reads would go through the transmit message itself.
			if (!process_call)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		private void __Init()
		{
			// Fetched once; all eight groups are looked up in this one collection.
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// The size 8 matches the eight __InitMsgs calls below; adding a group means raising
			// all three sizes together.
			m_msgs_tx = new DorlenexMasterMessageTx[8];
			m_msgs_rx = new DorlenexMasterMessage[8];
			m_tx_flush_needed = new bool[8];

			// Each id names only the first field of a group; for example "value__input_i00"
			// locates group 0, whose other fields i01 to i07 are then read by name from the same
			// message.
			__InitMsgs(value_groups, 0, "value__input_i00", false);
			__InitMsgs(value_groups, 1, "value__input_i10", false);
			__InitMsgs(value_groups, 2, "value__output_o00", false);
			__InitMsgs(value_groups, 3, "value__output_o10", false);
			__InitMsgs(value_groups, 4, "value__polarity_inversion_p00", false);
			__InitMsgs(value_groups, 5, "value__polarity_inversion_p10", false);
			__InitMsgs(value_groups, 6, "value__configuration_c00", false);
			__InitMsgs(value_groups, 7, "value__configuration_c10", false);

			// Only transmit messages are seeded with default data; no TransferData call is made
			// here, so constructing the object sends nothing to the device.
			foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
			{
				msg_tx.SetDefaultData();
			}
		}

		/// <summary>
		/// With AutoFlush off, repeated sets in one group collapse into a single pending flag. For
		/// example, setting O00 and then O05 marks index 2 once, and Flush sends one message
		/// carrying both values.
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
		/// Always transfers, whatever AutoFlush is set to, and never consults the transmit message,
		/// so pending unflushed writes are not visible here.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return (m_msgs_rx[idx].get_DataAsUInt(id));
		}

		/// <summary>
		/// The field is stored in the transmit message before the transfer decision, so both the
		/// immediate and the deferred path send the new value.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		#endregion IMPLEMENTATION DETAILS

		#region PUBLIC

		/// <summary>
		/// Sends pending groups in index order, 0 through 7.
		/// </summary>
		public void Flush()
		{
			for (int i = 0; i < m_tx_flush_needed.Length; i++)
			{
				if (m_tx_flush_needed[i])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					// The flag is cleared only after TransferData returns; if it throws, this
					// group and every later pending one stay flagged, and the next Flush retries
					// them.
					m_tx_flush_needed[i] = false;
				}
			}
		}

		/// <summary>
		/// Switching this off only stops sending; values set meanwhile are sent by Flush or by
		/// switching it back on.
		/// </summary>
		public bool AutoFlush
		{
			get
			{
				return (m_tx_auto_flush);
			}
			set
			{
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					// Pushes any groups that were deferred while auto flush was off; setting true
					// when it was already true finds no flags set and transfers nothing.
					Flush();
				}
			}
		}

		#endregion PUBLIC
	}
}

/*
 * Maps each of sixteen pins in four register kinds (input, output, polarity inversion,
 * configuration) to a typed property, backed by eight DORLENEX message slots, two per register
 * kind: one for pins x00–x07 and one for x10–x17. The constructor registers the description file
 * for the address and builds the master. __Init then resolves the value groups and creates a
 * transmit message and a receive message for each slot. Reads go through the receive message of
 * the pin's slot. Writes update the slot's transmit message and then go through __TransferDataTx,
 * which either sends at once or sets the slot's flag in m_tx_flush_needed for Flush.
 * m_tx_auto_flush and the flag array are the state shared by the setters, Flush and the AutoFlush
 * setter.
 */
using System;

namespace brabevex.Dorlenex.CalteZa
{
	/// <summary>
	/// Register-level access to a PCA9535, driven through the DORLENEX file "pca9535.dorlenex" at one I2C
	/// address. Every getter performs a bus read; every setter either writes at once or, with
	/// AutoFlush off, marks its register group for a later Flush.
	/// </summary>
	public class Pca9535
	{
		/// <summary>
		/// The DORLENEX file must be found in dorlenex_directory and must define all eight value groups used
		/// by __Init, or construction throws.
		/// </summary>
		public Pca9535(I2cApi.DotNet.Board board, I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			// The map gets its search directory and the file assignment for this address before
			// the master is built from it. m_i2c_addr is stored before __Init, which uses it for
			// GetValueGroups and for every message it creates.
			m_dorlenex_map = new I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9535.dorlenex");
			m_dorlenex_master = new I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// AutoFlush starts on, so setters send immediately until a caller turns it off.
			m_tx_auto_flush = true;
			__Init();
		}

		/// <summary>
		/// Enum values are the raw field values: getters cast the uint read from a message straight
		/// to these enums, and setters cast back. The numbering has to match how the DORLENEX file
		/// encodes each field. A raw value other than 0 or 1 yields an unnamed enum value, not an
		/// exception.
		/// </summary>
		public enum TypeConfiguration : byte
		{
			Output = 0,
			Input = 1
		}
		public enum TypeLevel : byte
		{
			Low = 0,
			High = 1
		}
		public enum TypePolarity : byte
		{
			Normal = 0,
			Inverted = 1
		}

		/// <summary>
		/// Slot 0 carries fields i00–i07 and slot 1 carries i10–i17. Every read transfers the whole
		/// slot message and then picks one field by id, so reading InputI00 through InputI07 in
		/// turn costs eight transfers, not one.
		/// </summary>
		public TypeLevel InputI00
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i00"); }
		}
		public TypeLevel InputI01
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i01"); }
		}
		public TypeLevel InputI02
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i02"); }
		}
		public TypeLevel InputI03
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i03"); }
		}
		public TypeLevel InputI04
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i04"); }
		}
		public TypeLevel InputI05
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i05"); }
		}
		public TypeLevel InputI06
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i06"); }
		}
		public TypeLevel InputI07
		{
			get { return (TypeLevel)__GetValueUInt(0, "value__input_i07"); }
		}
		public TypeLevel InputI10
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i10"); }
		}
		public TypeLevel InputI11
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i11"); }
		}
		public TypeLevel InputI12
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i12"); }
		}
		public TypeLevel InputI13
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i13"); }
		}
		public TypeLevel InputI14
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i14"); }
		}
		public TypeLevel InputI15
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i15"); }
		}
		public TypeLevel InputI16
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i16"); }
		}
		public TypeLevel InputI17
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__input_i17"); }
		}
		/// <summary>
		/// Output getters read through the slot's receive message, not the transmit message the
		/// setters write. With AutoFlush off, a getter therefore does not return a value that was
		/// set but not yet flushed.
		/// </summary>
		public TypeLevel OutputO00
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o00"); }
			// Setting one pin resends the whole slot 2 transmit message. The other seven output
			// fields go with it, carrying whatever that message holds for them: values set earlier
			// through this object, or what SetDefaultData left there. The device's current
			// register is not read first.
			set { __SetValueUInt(2, "value__output_o00", (uint)value); }
		}
		public TypeLevel OutputO01
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o01"); }
			set { __SetValueUInt(2, "value__output_o01", (uint)value); }
		}
		public TypeLevel OutputO02
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o02"); }
			set { __SetValueUInt(2, "value__output_o02", (uint)value); }
		}
		public TypeLevel OutputO03
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o03"); }
			set { __SetValueUInt(2, "value__output_o03", (uint)value); }
		}
		public TypeLevel OutputO04
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o04"); }
			set { __SetValueUInt(2, "value__output_o04", (uint)value); }
		}
		public TypeLevel OutputO05
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o05"); }
			set { __SetValueUInt(2, "value__output_o05", (uint)value); }
		}
		public TypeLevel OutputO06
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o06"); }
			set { __SetValueUInt(2, "value__output_o06", (uint)value); }
		}
		public TypeLevel OutputO07
		{
			get { return (TypeLevel)__GetValueUInt(2, "value__output_o07"); }
			set { __SetValueUInt(2, "value__output_o07", (uint)value); }
		}
		public TypeLevel OutputO10
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o10"); }
			set { __SetValueUInt(3, "value__output_o10", (uint)value); }
		}
		public TypeLevel OutputO11
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o11"); }
			set { __SetValueUInt(3, "value__output_o11", (uint)value); }
		}
		public TypeLevel OutputO12
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o12"); }
			set { __SetValueUInt(3, "value__output_o12", (uint)value); }
		}
		public TypeLevel OutputO13
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o13"); }
			set { __SetValueUInt(3, "value__output_o13", (uint)value); }
		}
		public TypeLevel OutputO14
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o14"); }
			set { __SetValueUInt(3, "value__output_o14", (uint)value); }
		}
		public TypeLevel OutputO15
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o15"); }
			set { __SetValueUInt(3, "value__output_o15", (uint)value); }
		}
		public TypeLevel OutputO16
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o16"); }
			set { __SetValueUInt(3, "value__output_o16", (uint)value); }
		}
		public TypeLevel OutputO17
		{
			get { return (TypeLevel)__GetValueUInt(3, "value__output_o17"); }
			set { __SetValueUInt(3, "value__output_o17", (uint)value); }
		}
		/// <summary>
		/// Polarity slots 4 and 5 and configuration slots 6 and 7 follow the same pattern as
		/// outputs: one message per eight pins, and each write sends the whole group.
		/// </summary>
		public TypePolarity PolarityInversionP00
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p00"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p00", (uint)value); }
		}
		public TypePolarity PolarityInversionP01
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p01"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p01", (uint)value); }
		}
		public TypePolarity PolarityInversionP02
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p02"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p02", (uint)value); }
		}
		public TypePolarity PolarityInversionP03
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p03"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p03", (uint)value); }
		}
		public TypePolarity PolarityInversionP04
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p04"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p04", (uint)value); }
		}
		public TypePolarity PolarityInversionP05
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p05"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p05", (uint)value); }
		}
		public TypePolarity PolarityInversionP06
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p06"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p06", (uint)value); }
		}
		public TypePolarity PolarityInversionP07
		{
			get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p07"); }
			set { __SetValueUInt(4, "value__polarity_inversion_p07", (uint)value); }
		}
		public TypePolarity PolarityInversionP10
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p10"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p10", (uint)value); }
		}
		public TypePolarity PolarityInversionP11
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p11"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p11", (uint)value); }
		}
		public TypePolarity PolarityInversionP12
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p12"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p12", (uint)value); }
		}
		public TypePolarity PolarityInversionP13
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p13"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p13", (uint)value); }
		}
		public TypePolarity PolarityInversionP14
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p14"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p14", (uint)value); }
		}
		public TypePolarity PolarityInversionP15
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p15"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p15", (uint)value); }
		}
		public TypePolarity PolarityInversionP16
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p16"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p16", (uint)value); }
		}
		public TypePolarity PolarityInversionP17
		{
			get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p17"); }
			set { __SetValueUInt(5, "value__polarity_inversion_p17", (uint)value); }
		}
		public TypeConfiguration ConfigurationC00
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c00"); }
			set { __SetValueUInt(6, "value__configuration_c00", (uint)value); }
		}
		public TypeConfiguration ConfigurationC01
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c01"); }
			set { __SetValueUInt(6, "value__configuration_c01", (uint)value); }
		}
		public TypeConfiguration ConfigurationC02
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c02"); }
			set { __SetValueUInt(6, "value__configuration_c02", (uint)value); }
		}
		public TypeConfiguration ConfigurationC03
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c03"); }
			set { __SetValueUInt(6, "value__configuration_c03", (uint)value); }
		}
		public TypeConfiguration ConfigurationC04
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c04"); }
			set { __SetValueUInt(6, "value__configuration_c04", (uint)value); }
		}
		public TypeConfiguration ConfigurationC05
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c05"); }
			set { __SetValueUInt(6, "value__configuration_c05", (uint)value); }
		}
		public TypeConfiguration ConfigurationC06
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c06"); }
			set { __SetValueUInt(6, "value__configuration_c06", (uint)value); }
		}
		public TypeConfiguration ConfigurationC07
		{
			get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c07"); }
			set { __SetValueUInt(6, "value__configuration_c07", (uint)value); }
		}
		public TypeConfiguration ConfigurationC10
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c10"); }
			set { __SetValueUInt(7, "value__configuration_c10", (uint)value); }
		}
		public TypeConfiguration ConfigurationC11
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c11"); }
			set { __SetValueUInt(7, "value__configuration_c11", (uint)value); }
		}
		public TypeConfiguration ConfigurationC12
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c12"); }
			set { __SetValueUInt(7, "value__configuration_c12", (uint)value); }
		}
		public TypeConfiguration ConfigurationC13
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c13"); }
			set { __SetValueUInt(7, "value__configuration_c13", (uint)value); }
		}
		public TypeConfiguration ConfigurationC14
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c14"); }
			set { __SetValueUInt(7, "value__configuration_c14", (uint)value); }
		}
		public TypeConfiguration ConfigurationC15
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c15"); }
			set { __SetValueUInt(7, "value__configuration_c15", (uint)value); }
		}
		public TypeConfiguration ConfigurationC16
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c16"); }
			set { __SetValueUInt(7, "value__configuration_c16", (uint)value); }
		}
		public TypeConfiguration ConfigurationC17
		{
			get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c17"); }
			set { __SetValueUInt(7, "value__configuration_c17", (uint)value); }
		}

		/// <summary>
		/// Finds the value group by the id of its first field, then builds the slot's transmit
		/// message and receive message for this address. With process_call true, the receive slot
		/// reuses the transmit object, so reads and writes share one message; every call in __Init
		/// passes false, so each slot gets two separate objects.
		/// </summary>
		private void __InitMsgs(I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int i = value_groups.FindIndexById(id);

			// A missing id means the DORLENEX file does not match the field names compiled into this
			// class.
			if (i == -1)
				throw new Exception("This class has been created using an other version of the DORLENEX file.");

			m_msgs_tx[idx] = new I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);

			if (process_call)
				m_msgs_rx[idx] = m_msgs_tx[idx];
			else
				m_msgs_rx[idx] = new I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
		}
		private void __Init()
		{
			// All eight lookups use this one ValueGroups. A missing id throws from __InitMsgs, and
			// the exception propagates out of the constructor.
			I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// Slot layout is 0–1 inputs, 2–3 outputs, 4–5 polarity and 6–7 configuration. All
			// three arrays must keep this size and order, because every property hard-codes its
			// slot and Flush walks m_tx_flush_needed by index into m_msgs_tx.
			m_msgs_tx = new I2cApi.DotNet.DorlenexMasterMessageTx[8];
			m_msgs_rx = new I2cApi.DotNet.DorlenexMasterMessage[8];
			m_tx_flush_needed = new bool[8];
			__InitMsgs(value_groups, 0, "value__input_i00", false);
			__InitMsgs(value_groups, 1, "value__input_i10", false);
			__InitMsgs(value_groups, 2, "value__output_o00", false);
			__InitMsgs(value_groups, 3, "value__output_o10", false);
			__InitMsgs(value_groups, 4, "value__polarity_inversion_p00", false);
			__InitMsgs(value_groups, 5, "value__polarity_inversion_p10", false);
			__InitMsgs(value_groups, 6, "value__configuration_c00", false);
			__InitMsgs(value_groups, 7, "value__configuration_c10", false);
			// Runs only after all eight slots are filled, so no null entry is reached. Only
			// transmit messages are prepared this way; receive messages get their data from each
			// read.
			foreach (I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
				msg.SetDefaultData();
		}
		/// <summary>
		/// With AutoFlush on, the slot's transmit message is sent at once. Otherwise only its flag
		/// is set, so several writes to the same slot before Flush collapse into one transfer.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}
		/// <summary>
		/// Transfers first and then extracts, so the value comes from this call's transfer; if
		/// TransferData throws, no value is returned.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		/// <summary>
		/// The buffer is updated before __TransferDataTx, so either the immediate transfer or a
		/// later Flush sends the new value. Example: with AutoFlush off, setting OutputO00 and then
		/// OutputO03 to High marks slot 2 twice; Flush then sends slot 2 once, with both fields
		/// High.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Sends flagged slots in index order 0 to 7 and clears each flag only after its transfer
		/// returns. If a transfer throws, that slot and every later flagged slot stay pending, and
		/// the next Flush retries them. With nothing pending, it does nothing.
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
		/// Turning AutoFlush on sends all pending writes at once; turning it off sends nothing and
		/// only makes later setters defer. Flags are set only while AutoFlush is off, so the Flush
		/// in this setter is what empties them when switching back.
		/// </summary>
		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			set
			{
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
					Flush();
			}
		}

		private I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private I2cApi.DotNet.I2cAddress m_i2c_addr;
		private I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Typed as the base message type, so a slot can hold either a receive message or, with
		/// process_call, the transmit message itself.
		/// </summary>
		private I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per slot, parallel to m_msgs_tx; true means the slot's transmit message holds
		/// writes not yet sent.
		/// </summary>
		private bool[] m_tx_flush_needed;
	}
}

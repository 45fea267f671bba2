/*
 * Gives the four-pin expander the same typed register properties, transmit/receive message pairs
 * and deferred-write scheme as Pca9535, with one message per register kind instead of two.
 */
using System;

namespace brabevex.Dorlenex.CalteZa
{
	/// <summary>
	/// Four-pin counterpart of Pca9535 using "pca9536.dorlenex": one value group per register kind, so
	/// slots are input 0, output 1, polarity 2, configuration 3.
	/// </summary>
	public class Pca9536
	{
		public Pca9536(I2cApi.DotNet.Board board, I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// Only the file name differs from Pca9535's setup; the map, master and address are
			// arranged in the same order before __Init runs.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9536.dorlenex");
			m_dorlenex_master = new I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;
			__Init();
		}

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
		/// Every input property transfers slot 0 in full and then reads one field, so reading all
		/// four pins costs four transfers.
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
		/// <summary>
		/// Writing one output resends the whole slot 1 transmit message, so the other three output
		/// fields go with whatever values that message holds. The getter reads the receive message,
		/// not pending writes.
		/// </summary>
		public TypeLevel OutputO00
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__output_o00"); }
			set { __SetValueUInt(1, "value__output_o00", (uint)value); }
		}
		public TypeLevel OutputO01
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__output_o01"); }
			set { __SetValueUInt(1, "value__output_o01", (uint)value); }
		}
		public TypeLevel OutputO02
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__output_o02"); }
			set { __SetValueUInt(1, "value__output_o02", (uint)value); }
		}
		public TypeLevel OutputO03
		{
			get { return (TypeLevel)__GetValueUInt(1, "value__output_o03"); }
			set { __SetValueUInt(1, "value__output_o03", (uint)value); }
		}
		public TypePolarity PolarityInversionP00
		{
			get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p00"); }
			set { __SetValueUInt(2, "value__polarity_inversion_p00", (uint)value); }
		}
		public TypePolarity PolarityInversionP01
		{
			get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p01"); }
			set { __SetValueUInt(2, "value__polarity_inversion_p01", (uint)value); }
		}
		public TypePolarity PolarityInversionP02
		{
			get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p02"); }
			set { __SetValueUInt(2, "value__polarity_inversion_p02", (uint)value); }
		}
		public TypePolarity PolarityInversionP03
		{
			get { return (TypePolarity)__GetValueUInt(2, "value__polarity_inversion_p03"); }
			set { __SetValueUInt(2, "value__polarity_inversion_p03", (uint)value); }
		}
		public TypeConfiguration ConfigurationC00
		{
			get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c00"); }
			set { __SetValueUInt(3, "value__configuration_c00", (uint)value); }
		}
		public TypeConfiguration ConfigurationC01
		{
			get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c01"); }
			set { __SetValueUInt(3, "value__configuration_c01", (uint)value); }
		}
		public TypeConfiguration ConfigurationC02
		{
			get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c02"); }
			set { __SetValueUInt(3, "value__configuration_c02", (uint)value); }
		}
		public TypeConfiguration ConfigurationC03
		{
			get { return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c03"); }
			set { __SetValueUInt(3, "value__configuration_c03", (uint)value); }
		}

		/// <summary>
		/// Same lookup as in Pca9535: the first field id finds the group. With process_call false,
		/// as in every call here, the slot gets separate transmit and receive objects.
		/// </summary>
		private void __InitMsgs(I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int i = value_groups.FindIndexById(id);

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
			I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			// Four slots. Properties hard-code these indexes, and Flush walks m_tx_flush_needed by
			// the same index into m_msgs_tx, so the arrays must stay aligned.
			m_msgs_tx = new I2cApi.DotNet.DorlenexMasterMessageTx[4];
			m_msgs_rx = new I2cApi.DotNet.DorlenexMasterMessage[4];
			m_tx_flush_needed = new bool[4];
			__InitMsgs(value_groups, 0, "value__input_i00", false);
			__InitMsgs(value_groups, 1, "value__output_o00", false);
			__InitMsgs(value_groups, 2, "value__polarity_inversion_p00", false);
			__InitMsgs(value_groups, 3, "value__configuration_c00", false);
			// Runs after all four slots exist, so none is null; receive messages are not prepared
			// here.
			foreach (I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
				msg.SetDefaultData();
		}
		/// <summary>
		/// With AutoFlush off, several writes to one slot before Flush go out as a single transfer
		/// of that slot's message.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}
		private uint __GetValueUInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Sends flagged slots 0 to 3 in order. A flag is cleared only once its transfer returns,
		/// so a throwing transfer leaves that slot and later ones pending for the next Flush.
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
		/// Switching on flushes pending writes immediately; switching off only makes later setters
		/// defer.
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
		private I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		private bool m_tx_auto_flush;
		private bool[] m_tx_flush_needed;
	}
}

/*
 * Presents one temperature-sensor device at an I2C address as typed properties backed by four
 * DORLENEX messages. After the constructor loads the device description, __Init creates a transmit
 * message and a separate receive message for each value group. Getters transfer the receive
 * message and decode one field from it. Setters write into the cached transmit message and either
 * send it immediately or, while AutoFlush is off, flag it for Flush. Temperature and limit values
 * are converted between raw integers and degrees by a factor of 16.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
	// This class is automatically generated from the TMP275.
	public class Tmp275
	{
		/// <summary>
		/// Each device is described by an DORLENEX file looked up for this address in the given
		/// directory; a value-group id missing from that file makes the constructor throw.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;
		private I2cAddress m_i2c_addr;
		/// <summary>
		/// Indexed 0 temperature, 1 configuration, 2 low limit and 3 high limit. Each transmit
		/// message keeps its latest written data between setter calls.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		private DorlenexMasterMessage[] m_msgs_rx;
		private bool m_tx_auto_flush;
		/// <summary>
		/// Holds one pending-write flag per message index. Deferred setters set it, and Flush
		/// clears it.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// The master and the address are assigned before __Init because it reads both. With
		/// auto-flush on from the start, setters send at once unless AutoFlush is changed.
		/// </summary>
		public Tmp275(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "tmp275.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;

			__Init();
		}

		public enum ConfigSdType : byte
		{
			Shutdown = 1,
			ContinuousConversion = 0,
		}

		public enum ConfigTmType : byte
		{
			InterruptMode = 1,
			ComparatorMode = 0,
		}

		public enum ConfigPolType : byte
		{
			ALERTOutputActiveHigh = 1,
			ALERTOutputActiveLow = 0,
		}

		public enum ConfigFaultType : byte
		{
			Value_1 = 0,
			Value_2 = 1,
			Value_4 = 2,
			Value_6 = 3,
		}

		public enum ConfigResolutionType : byte
		{
			Value_9 = 0,
			Value_10 = 1,
			Value_11 = 2,
			Value_12 = 3,
		}

		public enum ConfigOneShotType : byte
		{
			OneShot = 1,
			Unmodified = 0,
		}

		public double Temperature
		{
			// Divides the raw value by 16, so a raw 400 reads as 25.0 and a raw -160 reads as
			// -10.0.
			get { return __GetValueInt(0, "value__temperature") / 16.0; }
		}

		/// <summary>
		/// All configuration fields share message 1, so setting one field sends the whole message
		/// from the cached transmit data, which starts from the DORLENEX defaults.
		/// </summary>
		public ConfigSdType ConfigurationShutdownMode
		{
			get { return (ConfigSdType)__GetValueUInt(1, "value__configuration_shutdown_mode"); }
			set { __SetValueUInt(1, "value__configuration_shutdown_mode", (byte)value); }
		}

		public ConfigTmType ConfigurationThermostatMode
		{
			get { return (ConfigTmType)__GetValueUInt(1, "value__configuration_thermostat_mode"); }
			set { __SetValueUInt(1, "value__configuration_thermostat_mode", (byte)value); }
		}

		public ConfigPolType ConfigurationPolarity
		{
			get { return (ConfigPolType)__GetValueUInt(1, "value__configuration_polarity"); }
			set { __SetValueUInt(1, "value__configuration_polarity", (byte)value); }
		}

		public ConfigFaultType ConfigurationFaultQueue
		{
			get { return (ConfigFaultType)__GetValueUInt(1, "value__configuration_fault_queue"); }
			set { __SetValueUInt(1, "value__configuration_fault_queue", (byte)value); }
		}

		public ConfigResolutionType ConfigurationConverterResolution
		{
			get { return (ConfigResolutionType)__GetValueUInt(1, "value__configuration_converter_resolution"); }
			set { __SetValueUInt(1, "value__configuration_converter_resolution", (byte)value); }
		}

		public ConfigOneShotType ConfigurationOneShot
		{
			// Has no getter. Setting it sends all of message 1, including the cached values of the
			// other configuration fields.
			set { __SetValueUInt(1, "value__configuration_oneshot", (byte)value); }
		}

		public double TLOW
		{
			get { return __GetValueInt(2, "value__t_low") / 16.0; }
			// The product is truncated toward zero. For example, 30.05 becomes 480.8 and then 480,
			// which reads back as 30.0.
			set { __SetValueInt(2, "value__t_low", (int)(value * 16.0)); }
		}

		public double THIGH
		{
			get { return __GetValueInt(3, "value__t_high") / 16.0; }
			set { __SetValueInt(3, "value__t_high", (int)(value * 16.0)); }
		}

		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int vg_idx = value_groups.FindIndexById(id);
			if (vg_idx == -1)
			{
				// Thrown when FindIndexById returns -1 for an id this class expects.
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}

			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
			// Each call in __Init passes false, so reads get their own receive object. Passing
			// true would make the receive slot reuse the transmit message.
			if (!process_call)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}

		private void __Init()
		{
			DorlenexMaster.ValueGroups vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// Both arrays are sized for exactly the four __InitMsgs calls below, and the
			// SetDefaultData loop would throw on any slot left null.
			m_msgs_tx = new DorlenexMasterMessageTx[4];
			m_msgs_rx = new DorlenexMasterMessage[4];

			m_tx_flush_needed = new bool[4];

			__InitMsgs(vgs, 0, "value__temperature", false);
			// This id selects the shared configuration message that all configuration properties
			// use.
			__InitMsgs(vgs, 1, "value__configuration_shutdown_mode", false);
			__InitMsgs(vgs, 2, "value__t_low", false);
			__InitMsgs(vgs, 3, "value__t_high", false);

			// Loads each transmit message with the DORLENEX default data, so a setter that changes one
			// field in a shared message sends defaults for the others.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		}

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

		private uint __GetValueUInt(int idx, string id)
		{
			// Every read triggers a transfer. It decodes the receive message, not the transmit
			// cache, so a deferred write is not reflected here.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		private int __GetValueInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
		}

		private void __SetValueInt(int idx, string id, int value)
		{
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		}

		public void Flush()
		{
			for (int i = 0; i < m_tx_flush_needed.Length; i++)
			{
				if (m_tx_flush_needed[i])
				{
					// The flag is cleared only after the transfer, so a throwing TransferData
					// leaves it set for the next Flush. Repeated deferred sets on one message
					// result in a single transfer of its newest data.
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					m_tx_flush_needed[i] = false;
				}
			}
		}

		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			set
			{
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					// Re-enabling auto-flush sends every write deferred while it was off.
					// Disabling it simply starts deferring.
					Flush();
				}
			}
		}
	}
}

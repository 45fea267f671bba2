/*
 * Drives a DS1775 temperature sensor over I2C with four slots, each pairing a transmit and a
 * receive message for one value group from "ds1775.dorlenex". Temperature and the two limit
 * properties convert between degrees and raw fixed point by dividing or multiplying by 256, while
 * the five configuration properties share slot 1 and read or write single fields of that group.
 * Reads always transfer from the device first; writes go out at once, or queue per slot until
 * Flush when AutoFlush is off.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
	public class Ds1775
	{
		/// <summary>
		/// [R]
		/// </summary>
		public double Temperature
		{
			// The signed raw value is divided by 256, so raw 6400 gives 25.0 and raw -128 gives
			// -0.5.
			get { return __GetValueInt(0, "value__temperature") / 256.0; }
		} // Temperature

		/// <summary>
		/// [R/W]
		/// </summary>
		public ConfigConversionType ThermometerResolution
		{
			get { return (ConfigConversionType)__GetValueUInt(1, "value__thermometer_resolution"); }
			// All slot 1 setters write into one transmit buffer, so with AutoFlush off several of
			// them queue into a single send carrying every change.
			set { __SetValueUInt(1, "value__thermometer_resolution", (byte)value); }
		} // ThermometerResolution

		/// <summary>
		/// [R/W]
		/// </summary>
		public ConfigFaultType FaultTolerance
		{
			// Reads the group fresh from the device each time, even right after another slot 1
			// getter.
			get { return (ConfigFaultType)__GetValueUInt(1, "value__fault_tolerance"); }
			set { __SetValueUInt(1, "value__fault_tolerance", (byte)value); }
		} // FaultTolerance

		/// <summary>
		/// [R/W]
		/// </summary>
		public ConfigPolType Polarity
		{
			get { return (ConfigPolType)__GetValueUInt(1, "value__polarity"); }
			set { __SetValueUInt(1, "value__polarity", (byte)value); }
		} // Polarity

		/// <summary>
		/// [R/W]
		/// </summary>
		public ConfigOpModeType ThermostatMode
		{
			get { return (ConfigOpModeType)__GetValueUInt(1, "value__thermostat_mode"); }
			set { __SetValueUInt(1, "value__thermostat_mode", (byte)value); }
		} // ThermostatMode

		/// <summary>
		/// [R/W]
		/// </summary>
		public ConfigShutdownType Shutdown
		{
			get { return (ConfigShutdownType)__GetValueUInt(1, "value__shutdown"); }
			set { __SetValueUInt(1, "value__shutdown", (byte)value); }
		} // Shutdown


		/// <summary>
		/// [R/W]
		/// </summary>
		public double THYST
		{
			get { return __GetValueInt(2, "value__t_hyst") / 256.0; }
			// The cast truncates toward zero: 75.5 becomes 19328, and 25.001 gives 6400.256,
			// stored as 6400.
			set { __SetValueInt(2, "value__t_hyst", (int)(value * 256.0)); }
		} // THYST

		/// <summary>
		/// [R/W]
		/// </summary>
		public double TOS
		{
			// Slot 3 holds the group found by the "value__t_os" id.
			get { return __GetValueInt(3, "value__t_os") / 256.0; }
			set { __SetValueInt(3, "value__t_os", (int)(value * 256.0)); }
		} // TOS

		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;

		private I2cAddress m_i2c_addr;

		/// <summary>
		/// Slot numbers 0 to 3 follow the order of the __InitMsgs calls in __Init.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		private DorlenexMasterMessage[] m_msgs_rx;

		private bool m_tx_auto_flush;
		/// <summary>
		/// Marked per slot while AutoFlush is off, and cleared when Flush sends that slot.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// Works like the other drivers but uses "ds1775.dorlenex". Construction throws if the file
		/// lacks any of the four group ids.
		/// </summary>
		public Ds1775(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1775.dorlenex");

			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;

			m_tx_auto_flush = true;

			// Must run after the fields above are set, since it loads the groups for m_i2c_addr
			// through the master.
			__Init();
		} // Ds1775

		/// <summary>
		/// Enum values are raw field values; the member names play no part in any conversion.
		/// </summary>
		public enum ConfigConversionType : byte
		{
			Value_9                       = 0x00,
			Value_10                      = 0x01,
			Value_11                      = 0x02,
			Value_12                      = 0x03,
		}

		public enum ConfigFaultType : byte
		{
         /// <summary>
         /// The raw value is not the number in the name: Value_6 is sent and read as 3.
         /// </summary>
         Value_1                       = 0x00,
         Value_2                       = 0x01,
         Value_4                       = 0x02,
         Value_6                       = 0x03,
		}

		public enum ConfigOpModeType : byte
		{
			ComparatorMode                = 0x00,
			InterruptMode                 = 0x01,
		}

		public enum ConfigPolType : byte
		{
			OSActiveLow                   = 0x00,
			OSActiveHigh                  = 0x01
		}

		public enum ConfigShutdownType : byte
		{
			ContinuousConversionMode      = 0x00,
			ShutdownMode                  = 0x01
		}

		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// FindIndexById returns -1 when the id is missing, which aborts construction with the
			// exception below.
			int group_idx = value_groups.FindIndexById(id);

			if (group_idx == -1)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			else
			{
				m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);

				if (process_call == false)
				{
					m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
				}
				else
				{
					// Taken only with process_call true, where one message serves both directions;
					// all calls in __Init pass false.
					m_msgs_rx[idx] = m_msgs_tx[idx];
				}
			}
		} // __InitMsgs

		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr); // retreive all groups from file

			// The three arrays have length 4, one entry per slot.
			m_msgs_tx = new DorlenexMasterMessageTx[4];
			m_msgs_rx = new DorlenexMasterMessage[4];
			m_tx_flush_needed = new bool[4];

			__InitMsgs(value_groups, 0, "value__temperature", false);
			__InitMsgs(value_groups, 1, "value__thermometer_resolution", false);
			__InitMsgs(value_groups, 2, "value__t_hyst", false);
			__InitMsgs(value_groups, 3, "value__t_os", false);

			// Starts each transmit buffer from the group's defaults, which are sent for untouched
			// fields on the first write.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		} // __Init

		private void __TransferDataTx(int idx)
		{
			// Sends now, or only marks the slot so Flush sends its latest buffer once.
			if (m_tx_auto_flush == true)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				m_tx_flush_needed[idx] = true;
			}
		} // __TransferDataTx

		private uint __GetValueUInt(int idx, string id)
		{
			// The receive transfer updates the whole group; the id picks one field.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		} // __GetValueUInt

		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		} // __SetValueUInt

		private int __GetValueInt(int idx, string id)
		{
			// Like __GetValueUInt, but returns the field as a signed int, so negative raw
			// temperatures keep their sign.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
		} // __GetValueInt

		private void __SetValueInt(int idx, string id, int value)
		{
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		} // __SetValueInt

		public void Flush()
		{
			// Sends marked slots in order 0 to 3, each once with its latest buffer.
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
			{
				if (m_tx_flush_needed[idx] == true)
				{
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					m_tx_flush_needed[idx] = false;
				}
			}
		} // Flush

		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			// Enabling auto flush sends any queued writes immediately.
			set { m_tx_auto_flush = value; if (m_tx_auto_flush == true) { Flush(); } }
		}
	} // class Ds1775
} // namespace brabevex.Dorlenex.Maxim

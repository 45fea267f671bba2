using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
	/// <summary>
	/// Driver for one Ds1721 thermometer, with six message slots. Temperatures are handled as
	/// signed fixed-point values in 1/256 degree steps.
	/// </summary>
	public class Ds1721
	{
		/// <summary>
		/// [R]
		/// </summary>
		public double Temperature
		{
			// Signed raw value divided by 256. For example, a raw -6400 gives -25.0.
			get { return __GetValueInt(0, "value__temperature") / 256.0; }
		} // Temperature

		/// <summary>
		/// [R/W]
		/// </summary>
		public ConfigResType ConfigResolution
		{
			// Resolution, done, polarity and one-shot share slot 3, so a write to one resends the
			// cached values of the others.
			get { return (ConfigResType)__GetValueUInt(3, "value__config_resolution"); }
			set { __SetValueUInt(3, "value__config_resolution", (byte)value); }
		} // ConfigResolution

		/// <summary>
		/// [R]
		/// </summary>
		public ConfigDoneType ConfigDONE
		{
			get { return (ConfigDoneType)__GetValueUInt(3, "value__config_done"); }
		} // ConfigDONE

		/// <summary>
		/// [R/W]
		/// </summary>
		public ConfigPolType ConfigPOL
		{
			get { return (ConfigPolType)__GetValueUInt(3, "value__config_pol"); }
			set { __SetValueUInt(3, "value__config_pol", (byte)value); }
		} // ConfigPOL

		/// <summary>
		/// [R/W]
		/// </summary>
		public Config1shotType Config1SHOT
		{
			get { return (Config1shotType)__GetValueUInt(3, "value__config_1shot"); }
			set { __SetValueUInt(3, "value__config_1shot", (byte)value); }
		} // Config1SHOT

		/// <summary>
		/// [R/W]
		/// </summary>
		public double TH
		{
			get { return __GetValueInt(1, "value__t_h") / 256.0; }
			// Multiplies by 256 and truncates toward zero. For example, 25.3 becomes (int)6476.8 =
			// 6476, which reads back as about 25.297.
			set { __SetValueInt(1, "value__t_h", (int)(value * 256.0)); }
		} // TH

		/// <summary>
		/// [R/W]
		/// </summary>
		public double TL
		{
			get { return __GetValueInt(2, "value__t_l") / 256.0; }
			set { __SetValueInt(2, "value__t_l", (int)(value * 256.0)); }
		} // TL

		/// <summary>
		/// [W]
		/// </summary>
		public void StartConvertT()
		{
			// Sends slot 4's default data with no value set. When auto flush is off, the start is
			// queued until Flush.
			__TriggerValueEmpty(4);
		} // StartConvertT

		/// <summary>
		/// [W]
		/// </summary>
		public void StopConvertT()
		{
			__TriggerValueEmpty(5);
		} // StopConvertT

		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;

		private I2cAddress m_i2c_addr;

		private DorlenexMasterMessageTx[] m_msgs_tx;
		private DorlenexMasterMessage[] m_msgs_rx;

		private bool m_tx_auto_flush;
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// Works like the Ds1682 constructor but uses "ds1721.dorlenex" and six slots.
		/// </summary>
		public Ds1721(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1721.dorlenex");

			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;

			m_tx_auto_flush = true;

			__Init();
		} // Ds1721

		public enum Config1shotType : byte
		{
			ContinuousConversionMode      = 0x00,
			OneShotMode                   = 0x01,
		}

		public enum ConfigDoneType : byte
		{
			TempConversionInProgress      = 0x00,
			TempConversionComplete        = 0x01
		}

		public enum ConfigPolType : byte
		{
			TCOMPolarityActiveHigh        = 0x00,
			TCOMPolarityActiveLow         = 0x01
		}

		public enum ConfigResType : byte
		{
			Value_9                       = 0x00,
			Value_10                      = 0x01,
			Value_11                      = 0x02,
			Value_12                      = 0x03,
		}

		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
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
					m_msgs_rx[idx] = m_msgs_tx[idx];
				}
			}
		} // __InitMsgs

		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr); // retreive all groups from file

			// The slot count of six matches the indices used by the properties and by the start
			// and stop methods.
			m_msgs_tx = new DorlenexMasterMessageTx[6];
			m_msgs_rx = new DorlenexMasterMessage[6];
			m_tx_flush_needed = new bool[6];

			__InitMsgs(value_groups, 0, "value__temperature", false);
			__InitMsgs(value_groups, 1, "value__t_h", false);
			__InitMsgs(value_groups, 2, "value__t_l", false);
			// Slot 3 is found by the done flag's id, but its setters write other ids into it. This
			// relies on them sharing one group.
			__InitMsgs(value_groups, 3, "value__config_done", false);
			// Start and stop conversion have their own groups so that they can be triggered with
			// no payload.
			__InitMsgs(value_groups, 4, "value__start_convert_t", false);
			__InitMsgs(value_groups, 5, "value__stop_convert_t", false);

			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				// Defaults give the command slots and the shared configuration fields known
				// contents before any set.
				msg.SetDefaultData();
			}
		} // __Init

		private void __TransferDataTx(int idx)
		{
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
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			// Signed read, so negative temperatures keep their sign, unlike __GetValueUInt.
			return m_msgs_rx[idx].get_DataAsInt(id);
		} // __GetValueInt

		private void __SetValueInt(int idx, string id, int value)
		{
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		} // __SetValueInt
 
		private void __TriggerValueEmpty(int idx)
		{
          // No data is changed. The command slot's current buffer is sent or queued.
          // A queued start or stop replaces a queued entry of the other command.
          if (m_tx_auto_flush == false)
          {
              m_tx_flush_needed[idx == 4 ? 5 : 4] = false;
          }
          __TransferDataTx(idx);
		} // __TriggerValueEmpty

		public void Flush()
		{
			// Slots go out in index order. Only the latest of a queued start in slot 4 and a
			// queued stop in slot 5 remains queued.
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
			// Re-enabling sends the queued writes at once.
			set { m_tx_auto_flush = value; if (m_tx_auto_flush == true) { Flush(); } }
		}
	} // class Ds1721
} // namespace brabevex.Dorlenex.Maxim

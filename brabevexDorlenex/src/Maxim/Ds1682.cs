/*
 * Drives a DS1682 over I2C through seven value groups loaded from a description file, each held in
 * a slot with its own transmit message and separate receive message. Every property getter first
 * runs a receive transfer for its slot and then extracts one named field, so each read is a live
 * bus access. A setter changes one field in the slot's transmit buffer and either sends the whole
 * group at once or, with AutoFlush off, marks the slot so a later Flush sends it. The message
 * arrays are built in __Init, so the constructor must finish it before any property is used.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
	public class Ds1682
	{
		/// <summary>
		/// [R/W]
		/// </summary>
		public AlarmPolarityType AlarmPolarityAP
		{
			// Slot 0 is the group found by the "value__alarm_flag_af" id; this field and the other
			// flag properties are all read from and written to that same group.
			get { return (AlarmPolarityType)__GetValueUInt(0, "value__alarm_polarity_ap"); }
			// Only this field changes in the slot's transmit buffer; the group's other fields go
			// out with what that buffer already holds (the defaults from __Init or values set
			// earlier), not values read back from the device.
			set { __SetValueUInt(0, "value__alarm_polarity_ap", (byte)value); }
		} // AlarmPolarityAP

		/// <summary>
		/// [R/W]
		/// </summary>
		public AlarmOutputType AlarmOutputSelectAOS
		{
			get { return (AlarmOutputType)__GetValueUInt(0, "value__alarm_output_select_aos"); }
			set { __SetValueUInt(0, "value__alarm_output_select_aos", (byte)value); }
		} // AlarmOutputSelectAOS

		/// <summary>
		/// [R]
		/// </summary>
		public AlarmFlagType AlarmFlagAF
		{
			get { return (AlarmFlagType)__GetValueUInt(0, "value__alarm_flag_af"); }
		} // AlarmFlagAF

		/// <summary>
		/// [R]
		/// </summary>
		public CounterMsbType EventCounterMSBECMSB
		{
			get { return (CounterMsbType)__GetValueUInt(0, "value__event_counter_msb_ecmsb"); }
		} // EventCounterMSBECMSB

		/// <summary>
		/// [R/W]
		/// </summary>
		public ResetEnableType ResetEnableRE
		{
			get { return (ResetEnableType)__GetValueUInt(0, "value__reset_enable_re"); }
			set { __SetValueUInt(0, "value__reset_enable_re", (byte)value); }
		} // ResetEnableRE

		/// <summary>
		/// [R]
		/// </summary>
		public WriteDisableType WriteDisableFlagWDF
		{
			get { return (WriteDisableType)__GetValueUInt(0, "value__write_disable_flag_wdf"); }
		} // WriteDisableFlagWDF

		/// <summary>
		/// [R]
		/// </summary>
		public WriteMemoryType WriteMemoryDisableFlagWMDF
		{
			get { return (WriteMemoryType)__GetValueUInt(0, "value__write_memory_disable_flag_wmdf"); }
		} // WriteMemoryDisableFlagWMDF


		/// <summary>
		/// [R/W]
		/// </summary>
		public uint AlarmRegister
		{
			// The raw field value is returned as is, with no scaling.
			get { return __GetValueUInt(1, "value__alarm_register"); }
			set { __SetValueUInt(1, "value__alarm_register", value); }
		} // AlarmRegister

		/// <summary>
		/// [R/W]
		/// </summary>
		public uint ElapseTimeCounterETC
		{
			get { return __GetValueUInt(2, "value__elapse_time_counter_etc"); }
			set { __SetValueUInt(2, "value__elapse_time_counter_etc", value); }
		} // ElapseTimeCounterETC

		/// <summary>
		/// [R/W]
		/// </summary>
		public ushort EventCounter
		{
			// The cast keeps the low 16 bits of the returned uint.
			get { return (ushort)__GetValueUInt(3, "value__event_counter"); }
			set { __SetValueUInt(3, "value__event_counter", value); }
		} // EventCounter



		/// <summary>
		/// [W]
		/// </summary>
		public byte ResetCommand
		{
			get { return (byte)__GetValueUInt(4, "value__reset_command"); }
			set { __SetValueUInt(4, "value__reset_command", value); }
		} // ResetCommand

		/// <summary>
		/// [W]
		/// </summary>
		public byte WriteDisableCommand
		{
			get { return (byte)__GetValueUInt(5, "value__write_disable_command"); }
			set { __SetValueUInt(5, "value__write_disable_command", value); }
		} // WriteDisableCommand

		/// <summary>
		/// [W]
		/// </summary>
		public byte WriteMemoryDisableCommand
		{
			get { return (byte)__GetValueUInt(6, "value__write_memory_disable_command"); }
			set { __SetValueUInt(6, "value__write_memory_disable_command", value); }
		} // WriteMemoryDisableCommand

		/// <summary>
		/// Holds the directory list and the file name bound to the address; the master below is
		/// built on it.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;

		private I2cAddress m_i2c_addr;

		/// <summary>
		/// Indexed by slot number 0 to 6; the numbers used in the properties must match the order
		/// of the __InitMsgs calls in __Init.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Typed as the base message so a slot can share its transmit message when process_call is
		/// true; every slot here passes false.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;

		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per slot, set only while AutoFlush is off and cleared as Flush sends that slot.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// The description file "ds1682.dorlenex" is looked up in dorlenex_directory. __Init throws if a
		/// needed group id is not in it.
		/// </summary>
		public Ds1682(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The file name is tied to this address, so GetValueGroups in __Init loads it from the
			// given directory.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1682.dorlenex");

			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;

			m_tx_auto_flush = true;

			// Runs last because it needs the master and the address set above.
			__Init();
		} // Ds1682

		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// A result of -1 means the id is absent from the loaded groups.
			int group_idx = value_groups.FindIndexById(id);

			if (group_idx == -1)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			else
			{
				// Both messages come from the same group and address but keep separate buffers.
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

			// All three arrays share length 7, the slot count; Flush loops over m_tx_flush_needed
			// by that length.
			m_msgs_tx = new DorlenexMasterMessageTx[7];
			m_msgs_rx = new DorlenexMasterMessage[7];
			m_tx_flush_needed = new bool[7];

			__InitMsgs(value_groups, 0, "value__alarm_flag_af", false);
			__InitMsgs(value_groups, 1, "value__alarm_register", false);
			__InitMsgs(value_groups, 2, "value__elapse_time_counter_etc", false);
			__InitMsgs(value_groups, 3, "value__event_counter", false);
			__InitMsgs(value_groups, 4, "value__reset_command", false);
			__InitMsgs(value_groups, 5, "value__write_disable_command", false);
			__InitMsgs(value_groups, 6, "value__write_memory_disable_command", false);

			// Fills each transmit buffer with the group's defaults, so the first set of any field
			// sends defaults for the group's other fields.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		} // __Init

		private void __TransferDataTx(int idx)
		{
			// With auto flush on, the write happens at once; otherwise the slot is only marked,
			// and repeated sets to one slot become a single send of the latest buffer.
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
			// The transfer refreshes the whole group; the id then selects one field from it.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		} // __GetValueUInt

		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		} // __SetValueUInt

		public void Flush()
		{
			// Sends each marked slot once, in slot order 0 to 6, and clears its mark; nothing is
			// sent when no slot is marked.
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
			// Turning auto flush on sends everything queued meanwhile; turning it off sends
			// nothing.
			set { m_tx_auto_flush = value; if (m_tx_auto_flush == true) { Flush(); } }
		}

		/// <summary>
		/// The enum values are the raw field values passed through __GetValueUInt and
		/// __SetValueUInt.
		/// </summary>
		public enum AlarmFlagType : byte
		{
			AlarmTimeNotMatched           = 0x00,
			ETCMatchedAlarmTime           = 0x01
		}

		public enum AlarmOutputType : byte
		{
			AlarmOutputOnEvent            = 0x00,
			NoAlarmOutput                 = 0x01
		}

		public enum AlarmPolarityType : byte
		{
			AlarmOutputHighDuringCount    = 0x00,
			AlarmOutputLowDuringCount     = 0x01
		}

		public enum CounterMsbType : byte
		{
			EventCounterMSBNotSet         = 0x00,
			EventCounterMSBSet            = 0x01
		}

		public enum ResetEnableType : byte
		{
			NoReset                       = 0x00,
			ResetETCEEPROMAndEventCounter = 0x01
		}

		public enum WriteDisableType : byte
		{
			WriteEnable                   = 0x00,
			WriteDisable                  = 0x01
		}

		public enum WriteMemoryType : byte
		{
			WriteMemoryEnable             = 0x00,
			WriteMemoryDisable            = 0x01
		}
	} // class Ds1682
} // namespace brabevex.Dorlenex.Maxim

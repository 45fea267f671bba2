/*
 * Exposes the register fields of the device at one I2C address as typed properties, using value
 * groups named in a register description file that the constructor loads. Each getter runs a read
 * transfer on its group's receive message. Each setter writes into the group's cached transmit
 * message, which is then sent immediately or, with AutoFlush off, held until Flush. Slot 0 holds
 * MRST and PG, slot 1 holds CH, and slot 2 holds BYP, SRST, MD and FMT. Writing any field resends
 * its slot's other fields with their defaults or their last set values.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
	public class Pcm1851a
	{
		public Pcm1851a(Board board,
			I2cAddress i2c_addr,
			string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1851a.dorlenex");
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			m_tx_auto_flush = true;
			__Init();
		}
		
		public TypeGainControlReset GainControlMRST
		{
			get
			{
				return (TypeGainControlReset) __GetValueUInt(0, "value__gain_control_mrst");
			}
			set
			{
				__SetValueUInt(0, "value__gain_control_mrst", (uint) value);
			}
		}
		
		/// <summary>
		/// The raw field maps linearly: -16.0 plus 0.5 per step. Raw 0 gives -16.0, raw 32 gives
		/// 0.0 and raw 38 gives 3.0. The setter inverts this and truncates toward zero, so 3.2
		/// becomes 38.4, is sent as 38 and reads back as 3.0.
		/// </summary>
		public double GainControlPG
		{
			get
			{
				uint __pg = __GetValueUInt(0, "value__gain_control_pg");
				return -16.0 + (0.5 * __pg);
			}
			set
			{
				__SetValueUInt(0, "value__gain_control_pg", (uint) ((value - -16.0) / 0.5));
			}
		}
		
		public TypeChannelControl ChannelControlCH
		{
			get
			{
				return (TypeChannelControl) __GetValueUInt(1, "value__channel_control_ch");
			}
			set
			{
				__SetValueUInt(1, "value__channel_control_ch", (uint) value);
			}
		}
		
		public TypeInterfaceControlBypass InterfaceControlBYP
		{
			get
			{
				return (TypeInterfaceControlBypass) __GetValueUInt(2, "value__interface_control_byp");
			}
			set
			{
				__SetValueUInt(2, "value__interface_control_byp", (uint) value);
			}
		}
		
		public TypeInterfaceControlPower InterfaceControlSRST
		{
			get
			{
				return (TypeInterfaceControlPower) __GetValueUInt(2, "value__interface_control_srst");
			}
			set
			{
				__SetValueUInt(2, "value__interface_control_srst", (uint) value);
			}
		}
		
		public TypeInterfaceControlMd InterfaceControlMD
		{
			get
			{
				return (TypeInterfaceControlMd) __GetValueUInt(2, "value__interface_control_md");
			}
			set
			{
				__SetValueUInt(2, "value__interface_control_md", (uint) value);
			}
		}
		
		public TypeInterfaceControlFormat InterfaceControlFMT
		{
			get
			{
				return (TypeInterfaceControlFormat) __GetValueUInt(2, "value__interface_control_fmt");
			}
			set
			{
				__SetValueUInt(2, "value__interface_control_fmt", (uint) value);
			}
		}
		
		/// <summary>
		/// Raw 0 and raw 7 both carry a mute name; the getter returns Mute__1 for 7.
		/// </summary>
		public enum TypeChannelControl : byte
		{
			Mute = 0,
			MultiplexerInputChannel1 = 1,
			MultiplexerInputChannel2 = 2,
			MultiplexerInputChannel3 = 3,
			MultiplexerInputChannel4 = 4,
			MultiplexerInputChannel5 = 5,
			MultiplexerInputChannel6 = 6,
			Mute__1 = 7
		};
		
		public enum TypeGainControlReset : byte
		{
			ModeControlRegisterReset = 0,
			ModeControlRegisterNormalOperation = 1
		};
		
		public enum TypeInterfaceControlBypass : byte
		{
			HPFModeNormalNoDCComponentOnDOUT = 0,
			HPFModeBypassDCComponentOnDOUT = 1
		};
		
		/// <summary>
		/// Raw values 1 and 2 have no name and read back as unnamed enum values.
		/// </summary>
		public enum TypeInterfaceControlFormat : byte
		{
			DataFormatRightJustified24Bit = 0,
			DataFormatRightJustified16Bit = 3,
			DataFormatI2S24Bit = 4,
			DataFormatLeftJustified24Bit = 5
		};
		
		public enum TypeInterfaceControlMd : byte
		{
			SlaveMode256Fs384Fs768Fs = 0,
			MasterMode256Fs = 1,
			MasterMode384Fs = 2,
			MasterMode512Fs = 3
		};
		
		public enum TypeInterfaceControlPower : byte
		{
			ResetAndPowerDownMode = 0,
			NormalOperationMode = 1
		};
		
		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;
		private I2cAddress m_i2c_addr;
		
		private DorlenexMasterMessageTx[] m_msgs_tx;
		private DorlenexMasterMessage[] m_msgs_rx;
		
		/// <summary>
		/// If a group's first field id is absent from the loaded file, this throws and construction
		/// fails. The other field ids are not checked until first used.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int vg_idx = value_groups.FindIndexById(id);
			if (vg_idx == -1)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
			if (process_call == false)
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
			}
			else
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
		}
		
		/// <summary>
		/// Arrays of length 3 match the three slots the properties use. Default data is placed in
		/// the transmit messages, but nothing is sent.
		/// </summary>
		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			m_msgs_tx = new DorlenexMasterMessageTx[3];
			m_msgs_rx = new DorlenexMasterMessage[3];
			m_tx_flush_needed = new bool[3];
			__InitMsgs(value_groups, 0, "value__gain_control_mrst", false);
			__InitMsgs(value_groups, 1, "value__channel_control_ch", false);
			__InitMsgs(value_groups, 2, "value__interface_control_byp", false);
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		}
		
		/// <summary>
		/// With auto flush off, only the flag is set. Repeated writes to one slot then lead to a
		/// single transfer carrying the latest values.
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
		/// Each call reads from the device, so writes still waiting for Flush are not reflected.
		/// </summary>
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
		
		private bool[] m_tx_flush_needed;

		private bool m_tx_auto_flush;
		
/// <summary>
/// Writes all data to I2C Master if auto flush is off
/// </summary>		
		public void Flush()
		{
			// A flag is cleared only after its transfer succeeds, so a slot whose transfer throws
			// stays pending.
			for (int flush_needed_idx = 0; flush_needed_idx < m_tx_flush_needed.Length; flush_needed_idx++)
			{
				if (m_tx_flush_needed[flush_needed_idx])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[flush_needed_idx]);
					m_tx_flush_needed[flush_needed_idx] = false;
				}
			}
		}

/// <summary>
/// Wether to auto flush. If this flag is off you need to call Flush manually to write all buffered data to the I2C Master
/// </summary>		
		public bool AutoFlush
		{
			get
			{
				return m_tx_auto_flush;
			}
			
			set
			{
				// Turning auto flush on sends all pending slots at once.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					Flush();
				}
			}
		}
	}
}

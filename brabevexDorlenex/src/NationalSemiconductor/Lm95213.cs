/*
 * Exposes an LM95213 temperature sensor on an I2C bus as typed properties, sending every register
 * access through a DorlenexMaster that is loaded with a description file for the given address.
 * Each property maps to a numbered slot that holds one transmit message and one receive message. A
 * getter runs a bus transfer on the slot's receive message and extracts one named field. A setter
 * writes one named field into the transmit message and sends it. Several properties share a slot,
 * and so share one message. While AutoFlush is on, writes go out at once; otherwise they are
 * marked per slot and sent later by Flush.
 */
using System;

namespace brabevex.Dorlenex.NationalSemiconductor
{
	public class Lm95213
	{
		/// <summary>
		/// Maps an I2C address to a description file; only this instance's address is registered,
		/// and only in the constructor.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
		/// <summary>
		/// Transmit messages indexed by slot 0 to 27. Each keeps its data between writes, so its
		/// fields hold what was last written through this object or the defaults set in __Init, not
		/// what the device currently holds.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Receive messages with the same slot numbering. The array is typed as the base message
		/// class so that a slot can reuse its transmit message (see __InitMsgs).
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// When true, each write goes onto the bus immediately; when false, a write only sets the
		/// matching m_tx_flush_needed entry.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// Holds one flag per slot, so several writes to the same slot before Flush cost one
		/// transfer, which carries the latest data.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// The directory and the file name "lm95213.dorlenex" must be set on the map before the
		/// master is built from it. __Init must run last because it asks that master for the value
		/// groups of i2c_addr. __Init makes no TransferData call; it only fills buffers with
		/// defaults.
		/// </summary>
		public Lm95213(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm95213.dorlenex");
			this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
			this.m_i2c_addr = i2c_addr;
			this.m_tx_auto_flush = true;
			this.__Init();
		}

		public double LocalTemp
		{
			get
			{
				// The raw field is a signed count of eighths: a raw 200 gives 25.0 and a raw -8
				// gives -1.0. Every read performs its own transfer.
				return (double)(this.__GetValueInt(0, "value__local_temp")) / 8.0;
			}
		}

		public double RemoteTemp1Signed
		{
			get
			{
				// The signed raw count is in 1/32 steps: a raw 800 gives 25.0 and a raw -64 gives
				// -2.0.
				return (double)(this.__GetValueInt(1, "value__remote_temp_1__signed")) / 32.0;
			}
		}

		public double RemoteTemp2Signed
		{
			get
			{
				return (double)(this.__GetValueInt(2, "value__remote_temp_2__signed")) / 32.0;
			}
		}

		public double RemoteTemp1Unsigned
		{
			get
			{
				// Uses the same 1/32 scaling as the signed reading, but the field is read as
				// unsigned, so the result is never negative: a raw 4000 gives 125.0.
				return (double)(this.__GetValueUInt(3, "value__remote_temp_1__unsigned")) / 32.0;
			}
		}

		public double RemoteTemp2Unsigned
		{
			get
			{
				return (double)(this.__GetValueUInt(4, "value__remote_temp_2__unsigned")) / 32.0;
			}
		}

		public double Remote1Offset
		{
			get
			{
				// Offsets are stored in half steps, so a raw 3 reads as 1.5.
				return (double)(this.__GetValueInt(5, "value__remote_1_offset")) / 2.0;
			}
			set
			{
				// The value is doubled and cast to int, which truncates toward zero: 1.3 becomes
				// 2.6, then 2, and reads back as 1.0; -1.3 becomes -2 and reads back as -1.0.
				this.__SetValueInt(5, "value__remote_1_offset", (int)((double)(value) * 2.0));
			}
		}

		public double Remote2Offset
		{
			get
			{
				return (double)(this.__GetValueInt(6, "value__remote_2_offset")) / 2.0;
			}
			set
			{
				// Applies the same conversion and truncation as Remote1Offset, on slot 6.
				this.__SetValueInt(6, "value__remote_2_offset", (int)((double)(value) * 2.0));
			}
		}

		public TypeConfigurationStby ConfigurationStandby
		{
			get
			{
				// The unsigned field is narrowed to byte before the enum cast, so only its low
				// eight bits count. A code with no named member comes back as an unnamed enum
				// value, not as an error.
				return (TypeConfigurationStby)(byte)this.__GetValueUInt(7, "value__configuration_standby");
			}
			set
			{
				// The enum's byte value is widened to uint and written as the field's raw code.
				this.__SetValueUInt(7, "value__configuration_standby", (byte)value);
			}
		}

		public TypeConversionRate ConversionRate
		{
			get
			{
				return (TypeConversionRate)(byte)this.__GetValueUInt(8, "value__conversion_rate");
			}
			set
			{
				this.__SetValueUInt(8, "value__conversion_rate", (byte)value);
			}
		}

		/// <summary>
		/// Slots 9 and 10 each carry several fields in one message, found in __Init by a single id.
		/// Each getter runs a separate transfer, so reading all three enables costs three bus
		/// reads. Each setter transfers the slot's whole transmit message, whose other fields hold
		/// the values last written here or the defaults.
		/// </summary>
		public TypeChannelConversionEnable ChannelConversionEnableRemote2
		{
			get
			{
				return (TypeChannelConversionEnable)(byte)this.__GetValueUInt(9, "value__channel_conversion_enable_remote_2");
			}
			set
			{
				this.__SetValueUInt(9, "value__channel_conversion_enable_remote_2", (byte)value);
			}
		}

		public TypeChannelConversionEnable ChannelConversionEnableRemote1
		{
			get
			{
				return (TypeChannelConversionEnable)(byte)this.__GetValueUInt(9, "value__channel_conversion_enable_remote_1");
			}
			set
			{
				this.__SetValueUInt(9, "value__channel_conversion_enable_remote_1", (byte)value);
			}
		}

		public TypeChannelConversionEnable ChannelConversionEnableLocal
		{
			get
			{
				return (TypeChannelConversionEnable)(byte)this.__GetValueUInt(9, "value__channel_conversion_enable_local");
			}
			set
			{
				this.__SetValueUInt(9, "value__channel_conversion_enable_local", (byte)value);
			}
		}

		public TypeFilterSetting FilterSettingRemote2
		{
			get
			{
				return (TypeFilterSetting)(byte)this.__GetValueUInt(10, "value__filter_setting_remote_2");
			}
			set
			{
				this.__SetValueUInt(10, "value__filter_setting_remote_2", (byte)value);
			}
		}

		public TypeFilterSetting FilterSettingRemote1
		{
			get
			{
				return (TypeFilterSetting)(byte)this.__GetValueUInt(10, "value__filter_setting_remote_1");
			}
			set
			{
				this.__SetValueUInt(10, "value__filter_setting_remote_1", (byte)value);
			}
		}

		public void Method_1Shot()
		{
			// No field is set, so the slot 11 transmit message is sent with the data it already
			// holds, which are the defaults from __Init. With AutoFlush off, repeated calls before
			// Flush collapse into one transfer.
			this.__TriggerValueEmpty(11);
		}

		public TypeCommonStatusBusy CommonStatusBusy
		{
			get
			{
				// Slot 12 groups the busy flag, the not-ready flag and four status-register flags.
				// Each property re-reads the device, so flags read one after another can come from
				// different moments.
				return (TypeCommonStatusBusy)(byte)this.__GetValueUInt(12, "value__common_status_busy");
			}
		}

		public TypeCommonStatusNr CommonStatusNR
		{
			get
			{
				return (TypeCommonStatusNr)(byte)this.__GetValueUInt(12, "value__common_status_nr");
			}
		}

		public TypeCommonStatusSr CommonStatusStatusRegister4Flag
		{
			get
			{
				return (TypeCommonStatusSr)(byte)this.__GetValueUInt(12, "value__common_status_status_register_4_flag");
			}
		}

		public TypeCommonStatusSr CommonStatusStatusRegister3Flag
		{
			get
			{
				return (TypeCommonStatusSr)(byte)this.__GetValueUInt(12, "value__common_status_status_register_3_flag");
			}
		}

		public TypeCommonStatusSr CommonStatusStatusRegister2Flag
		{
			get
			{
				return (TypeCommonStatusSr)(byte)this.__GetValueUInt(12, "value__common_status_status_register_2_flag");
			}
		}

		public TypeCommonStatusSr CommonStatusStatusRegister1Flag
		{
			get
			{
				return (TypeCommonStatusSr)(byte)this.__GetValueUInt(12, "value__common_status_status_register_1_flag");
			}
		}

		public TypeStatusFault StatusRemote2DiodeOpenFault
		{
			get
			{
				// Slot 13 groups the diode fault flags, which are read-only like the flags in slot
				// 12.
				return (TypeStatusFault)(byte)this.__GetValueUInt(13, "value__status_remote_2_diode_open_fault");
			}
		}

		public TypeStatusFault StatusRemote2DiodeShortFault
		{
			get
			{
				return (TypeStatusFault)(byte)this.__GetValueUInt(13, "value__status_remote_2_diode_short_fault");
			}
		}

		public TypeStatusFault StatusRemote1DiodeOpenFault
		{
			get
			{
				return (TypeStatusFault)(byte)this.__GetValueUInt(13, "value__status_remote_1_diode_open_fault");
			}
		}

		public TypeStatusFault StatusRemote1DiodeShortFault
		{
			get
			{
				return (TypeStatusFault)(byte)this.__GetValueUInt(13, "value__status_remote_1_diode_short_fault");
			}
		}

		public TypeStatusTcrit StatusTCRIT1Remote2
		{
			get
			{
				// Slots 14 to 16 hold the status of each TCRIT group. Each group has its own
				// message, so reading all three groups costs three separate reads.
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(14, "value__status_tcrit1_remote_2");
			}
		}

		public TypeStatusTcrit StatusTCRIT1Remote1
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(14, "value__status_tcrit1_remote_1");
			}
		}

		public TypeStatusTcrit StatusTCRIT1Local
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(14, "value__status_tcrit1_local");
			}
		}

		public TypeStatusTcrit StatusTCRIT2Remote2
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(15, "value__status_tcrit2_remote_2");
			}
		}

		public TypeStatusTcrit StatusTCRIT2Remote1
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(15, "value__status_tcrit2_remote_1");
			}
		}

		public TypeStatusTcrit StatusTCRIT2Local
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(15, "value__status_tcrit2_local");
			}
		}

		public TypeStatusTcrit StatusTCRIT3Remote2
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(16, "value__status_tcrit3_remote_2");
			}
		}

		public TypeStatusTcrit StatusTCRIT3Remote1
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(16, "value__status_tcrit3_remote_1");
			}
		}

		public TypeStatusTcrit StatusTCRIT3Local
		{
			get
			{
				return (TypeStatusTcrit)(byte)this.__GetValueUInt(16, "value__status_tcrit3_local");
			}
		}

		public TypeMask TCRIT1MaskRemote2
		{
			get
			{
				// Slots 17 to 19 hold the mask bits, three per slot, and writes to them share a
				// message the same way as in slot 9.
				return (TypeMask)(byte)this.__GetValueUInt(17, "value__tcrit1_mask_remote_2");
			}
			set
			{
				this.__SetValueUInt(17, "value__tcrit1_mask_remote_2", (byte)value);
			}
		}

		public TypeMask TCRIT1MaskRemote1
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(17, "value__tcrit1_mask_remote_1");
			}
			set
			{
				this.__SetValueUInt(17, "value__tcrit1_mask_remote_1", (byte)value);
			}
		}

		public TypeMask TCRIT1MaskLocal
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(17, "value__tcrit1_mask_local");
			}
			set
			{
				this.__SetValueUInt(17, "value__tcrit1_mask_local", (byte)value);
			}
		}

		public TypeMask TCRIT2MaskRemote2
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(18, "value__tcrit2_mask_remote_2");
			}
			set
			{
				this.__SetValueUInt(18, "value__tcrit2_mask_remote_2", (byte)value);
			}
		}

		public TypeMask TCRIT2MaskRemote1
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(18, "value__tcrit2_mask_remote_1");
			}
			set
			{
				this.__SetValueUInt(18, "value__tcrit2_mask_remote_1", (byte)value);
			}
		}

		public TypeMask TCRIT2MaskLocal
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(18, "value__tcrit2_mask_local");
			}
			set
			{
				this.__SetValueUInt(18, "value__tcrit2_mask_local", (byte)value);
			}
		}

		public TypeMask TCRIT3MaskRemote2
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(19, "value__tcrit3_mask_remote_2");
			}
			set
			{
				this.__SetValueUInt(19, "value__tcrit3_mask_remote_2", (byte)value);
			}
		}

		public TypeMask TCRIT3MaskRemote1
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(19, "value__tcrit3_mask_remote_1");
			}
			set
			{
				this.__SetValueUInt(19, "value__tcrit3_mask_remote_1", (byte)value);
			}
		}

		public TypeMask TCRIT3MaskLocal
		{
			get
			{
				return (TypeMask)(byte)this.__GetValueUInt(19, "value__tcrit3_mask_local");
			}
			set
			{
				this.__SetValueUInt(19, "value__tcrit3_mask_local", (byte)value);
			}
		}

		public byte LocalTCRITLimit
		{
			get
			{
				// Limits and hysteresis are passed as raw bytes with no scaling, unlike the
				// temperature and offset properties.
				return (byte)this.__GetValueUInt(20, "value__local_tcrit_limit");
			}
			set
			{
				this.__SetValueUInt(20, "value__local_tcrit_limit", value);
			}
		}

		public byte Remote1TCRIT1Limit
		{
			get
			{
				return (byte)this.__GetValueUInt(21, "value__remote_1_tcrit1_limit");
			}
			set
			{
				this.__SetValueUInt(21, "value__remote_1_tcrit1_limit", value);
			}
		}

		public byte Remote2TCRIT1Limit
		{
			get
			{
				return (byte)this.__GetValueUInt(22, "value__remote_2_tcrit1_limit");
			}
			set
			{
				this.__SetValueUInt(22, "value__remote_2_tcrit1_limit", value);
			}
		}

		public byte Remote1TCRIT2AndTCRIT3Limit
		{
			get
			{
				return (byte)this.__GetValueUInt(23, "value__remote_1_tcrit2_and_tcrit3_limit");
			}
			set
			{
				this.__SetValueUInt(23, "value__remote_1_tcrit2_and_tcrit3_limit", value);
			}
		}

		public byte Remote2TCRIT2AndTCRIT3Limit
		{
			get
			{
				return (byte)this.__GetValueUInt(24, "value__remote_2_tcrit2_and_tcrit3_limit");
			}
			set
			{
				this.__SetValueUInt(24, "value__remote_2_tcrit2_and_tcrit3_limit", value);
			}
		}

		public byte CommonTCRITHysteresis
		{
			get
			{
				return (byte)this.__GetValueUInt(25, "value__common_tcrit_hysteresis");
			}
			set
			{
				this.__SetValueUInt(25, "value__common_tcrit_hysteresis", value);
			}
		}

		public byte ManufacturerID
		{
			get
			{
				// Read-only identification bytes, returned raw.
				return (byte)this.__GetValueUInt(26, "value__manufacturer_id");
			}
		}

		public byte RevisionID
		{
			get
			{
				return (byte)this.__GetValueUInt(27, "value__revision_id");
			}
		}

		private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// Looks the id up in the value groups loaded from the description file. A result of -1
			// means the file lacks that id, and construction fails with an exception.
			int tmp_idx = value_groups.FindIndexById(id);
			if (-1 == tmp_idx)
			{
				throw new Exception("This class has been created using an other version of the DORLENEX file.");
			}
			this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[tmp_idx]);
			// Without process_call, reads use their own receive message, so a read never returns
			// data staged in the transmit message. Every call in __Init passes false.
			if (false == process_call)
			{
				this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[tmp_idx]);
			}
			else
			{
				// A process call uses one object for both directions, so the data written and the
				// data read share a buffer.
				this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
			}
		}

		private void __Init()
		{
			brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups vgs = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
			// Each array has 28 entries, one per slot 0 to 27. The three arrays must keep the same
			// length, because Flush walks m_tx_flush_needed and indexes m_msgs_tx with the same
			// counter.
			this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[28];
			this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[28];
			this.m_tx_flush_needed = new bool[28];
			// The id given for a slot only locates its value group. Properties that share the slot
			// read other ids from the same message; for example, slot 9 is found through the
			// remote 2 id but also serves remote 1 and local.
			this.__InitMsgs(vgs, 0, "value__local_temp", false);
			this.__InitMsgs(vgs, 1, "value__remote_temp_1__signed", false);
			this.__InitMsgs(vgs, 2, "value__remote_temp_2__signed", false);
			this.__InitMsgs(vgs, 3, "value__remote_temp_1__unsigned", false);
			this.__InitMsgs(vgs, 4, "value__remote_temp_2__unsigned", false);
			this.__InitMsgs(vgs, 5, "value__remote_1_offset", false);
			this.__InitMsgs(vgs, 6, "value__remote_2_offset", false);
			this.__InitMsgs(vgs, 7, "value__configuration_standby", false);
			this.__InitMsgs(vgs, 8, "value__conversion_rate", false);
			this.__InitMsgs(vgs, 9, "value__channel_conversion_enable_remote_2", false);
			this.__InitMsgs(vgs, 10, "value__filter_setting_remote_2", false);
			this.__InitMsgs(vgs, 11, "value__1shot", false);
			this.__InitMsgs(vgs, 12, "value__common_status_busy", false);
			this.__InitMsgs(vgs, 13, "value__status_remote_2_diode_open_fault", false);
			this.__InitMsgs(vgs, 14, "value__status_tcrit1_remote_2", false);
			this.__InitMsgs(vgs, 15, "value__status_tcrit2_remote_2", false);
			this.__InitMsgs(vgs, 16, "value__status_tcrit3_remote_2", false);
			this.__InitMsgs(vgs, 17, "value__tcrit1_mask_remote_2", false);
			this.__InitMsgs(vgs, 18, "value__tcrit2_mask_remote_2", false);
			this.__InitMsgs(vgs, 19, "value__tcrit3_mask_remote_2", false);
			this.__InitMsgs(vgs, 20, "value__local_tcrit_limit", false);
			this.__InitMsgs(vgs, 21, "value__remote_1_tcrit1_limit", false);
			this.__InitMsgs(vgs, 22, "value__remote_2_tcrit1_limit", false);
			this.__InitMsgs(vgs, 23, "value__remote_1_tcrit2_and_tcrit3_limit", false);
			this.__InitMsgs(vgs, 24, "value__remote_2_tcrit2_and_tcrit3_limit", false);
			this.__InitMsgs(vgs, 25, "value__common_tcrit_hysteresis", false);
			this.__InitMsgs(vgs, 26, "value__manufacturer_id", false);
			this.__InitMsgs(vgs, 27, "value__revision_id", false);
			// Must run after every slot is filled, because an empty slot would make SetDefaultData
			// throw on null. Receive messages get no defaults, since each read transfers before
			// extracting.
			foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in this.m_msgs_tx)
			{
				msg.SetDefaultData();
			}
		}

		private void __TransferDataTx(int idx)
		{
			// Auto-flush sends the message immediately; otherwise only the slot is flagged, and
			// its data as of the Flush call is what gets sent.
			if (true == this.m_tx_auto_flush)
			{
				this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
			}
			else
			{
				this.m_tx_flush_needed[idx] = true;
			}
		}

		private uint __GetValueUInt(int idx, string id)
		{
			// The transfer comes first, so every get is a fresh bus read; the id then picks one
			// field out of the received data.
			this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
			return this.m_msgs_rx[idx].get_DataAsUInt(id);
		}

		private void __SetValueUInt(int idx, string id, uint value)
		{
			// Changes only the named field in the transmit message, then sends it or flags it.
			this.m_msgs_tx[idx].set_DataAsUInt(id, value);
			this.__TransferDataTx(idx);
		}

		private int __GetValueInt(int idx, string id)
		{
			this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
			// Works like __GetValueUInt but extracts the field as a signed int, which the
			// temperature and offset getters need for negative values.
			return this.m_msgs_rx[idx].get_DataAsInt(id);
		}

		private void __SetValueInt(int idx, string id, int value)
		{
			this.m_msgs_tx[idx].set_DataAsInt(id, value);
			this.__TransferDataTx(idx);
		}

		private void __TriggerValueEmpty(int idx)
		{
			// Sends the slot's transmit message unchanged, under the same AutoFlush rule as a
			// write.
			this.__TransferDataTx(idx);
		}

		public void Flush()
		{
			// Walks the slots in ascending order, so pending writes reach the device by slot
			// number, not in the order they were made. A flag is cleared only after its transfer
			// returns; if a transfer throws, that slot and all later ones stay pending.
			for (int idx = 0; idx < this.m_tx_flush_needed.Length; ++idx)
			{
				if (true == this.m_tx_flush_needed[idx])
				{
					this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
					this.m_tx_flush_needed[idx] = false;
				}
			}
		}

		public bool AutoFlush
		{
			set
			{
				// Turning auto-flush on sends everything pending at once; turning it off only
				// stores the flag. Setting it to true with nothing pending leaves Flush with
				// nothing to send.
				this.m_tx_auto_flush = value;
				if (true == this.m_tx_auto_flush)
				{
					this.Flush();
				}
			}
			get
			{
				return this.m_tx_auto_flush;
			}
		}

		/// <summary>
		/// The enum values are the raw field codes: getters cast the field byte straight to them,
		/// and setters write their byte value back.
		/// </summary>
		public enum TypeChannelConversionEnable : byte
		{
			Disabled = 0x00,
			Enabled = 0x01,
		}

		public enum TypeCommonStatusBusy : byte
		{
			NotBusy = 0x00,
			Busy = 0x01,
		}

		public enum TypeCommonStatusNr : byte
		{
			Ready = 0x00,
			NotReady = 0x01,
		}

		public enum TypeCommonStatusSr : byte
		{
			AllBitsAreCleared = 0x00,
			AtLeastOneBitSet = 0x01,
		}

		public enum TypeConfigurationStby : byte
		{
			ActiveConverting = 0x00,
			Standby = 0x01,
		}

		public enum TypeConversionRate : byte
		{
			Continuous30MsTo104Ms = 0x00,
			Value_0364S = 0x01,
			Value_1S = 0x02,
			Value_25S = 0x03,
		}

		public enum TypeFilterSetting : byte
		{
			DisableAllDigitalFiltering = 0x00,
			EnableBasicFilter = 0x01,
			/// <summary>
			/// Code 0x02 also has a named member, so reading it does not produce an unnamed value.
			/// </summary>
			Reserved = 0x02,
			EnableEnhancedFilter = 0x03,
		}

		public enum TypeMask : byte
		{
			PinTriggered = 0x00,
			PinNotTriggered = 0x01,
		}

		public enum TypeStatusFault : byte
		{
			NoFault = 0x00,
			Fault = 0x01,
		}

		public enum TypeStatusTcrit : byte
		{
			TTCRITTCRITHYSTERESIS = 0x00,
			TTCRIT = 0x01,
		}
	}
}

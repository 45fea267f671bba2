/*
 * Exposes a temperature sensor at one I2C address as typed properties, each tied to a register
 * value group that is looked up by id in a description file. The constructor builds the map and
 * master, and __Init then creates a transmit message and a receive message for each of the slots
 * 0–16. Every register getter reads from the bus before it decodes the value. Setters change the
 * slot's transmit message and then either send it at once or mark it pending until Flush,
 * depending on AutoFlush. Several properties share one slot, so they read the same group and write
 * through the same transmit buffer.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
	public class Lm86
	{
		private DorlenexMap m_dorlenex_map;
		private DorlenexMaster m_dorlenex_master;
		private I2cAddress m_i2c_addr;
		/// <summary>
		/// Slot index is the first argument passed to every __GetValue/__SetValue call; the mapping
		/// from slot to group id is fixed in __Init.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Typed as the base message class because a process-call slot stores its transmit message
		/// here; every slot in __Init passes false, so each gets its own receive message.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;
		private bool m_tx_auto_flush;
		/// <summary>
		/// One pending flag per slot; set only while AutoFlush is off and cleared by Flush.
		/// </summary>
		private bool[] m_tx_flush_needed;

		/// <summary>
		/// The register description file is looked up as "lm86.dorlenex" in dorlenex_directory, and __Init
		/// throws if it lacks any of the value ids used here.
		/// </summary>
		public Lm86(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm86.dorlenex");

			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;

			// Default is on, so each setter reaches the device before it returns.
			m_tx_auto_flush = true;

			// Must come after m_i2c_addr is assigned, since every message is built with that
			// address.
			__Init();
		}

		public sbyte LocalTemperature
		{
			get { return (sbyte) __GetValueInt(0, "value__local_temperature"); }
		}

		public double RemoteTemperature
		{
			// The raw value counts eighths of a degree: raw 201 reads as 25.125, raw -8 as -1.0.
			get { return ((double) __GetValueInt(1, "value__remote_temperature")) / 8; }
		}

		public enum TypeStatusLcrit : byte
		{
			LocalCriticalTemperatureNoAlarm = 0,
			LocalCriticalTemperatureAlarm = 1,
		}

		public TypeStatusLcrit StatusLCRIT
		{
			// All status getters use slot 2, so each one does its own read of the whole status
			// group; two flags read one after the other may reflect different moments.
			get { return (TypeStatusLcrit) (byte) __GetValueUInt(2, "value__status_lcrit"); }
		}

		public enum TypeStatusRcrit : byte
		{
			RemoteDiodeCriticalTemperatureNoAlarm = 0,
			RemoteDiodeCriticalTemperatureAlarm = 1,
		}

		public TypeStatusRcrit StatusRCRIT
		{
			get { return (TypeStatusRcrit) (byte) __GetValueUInt(2, "value__status_rcrit"); }
		}

		public enum TypeStatusOpen : byte
		{
			RemoteDiodeConnected = 0,
			RemoteDiodeDisconnected = 1,
		}

		public TypeStatusOpen StatusOPEN
		{
			get { return (TypeStatusOpen) (byte) __GetValueUInt(2, "value__status_open"); }
		}

		public enum TypeStatusRlow : byte
		{
			RemoteDiodeLOWTemperatureNoAlarm = 0,
			RemoteDiodeLOWTemperatureAlarm = 1,
		}

		public TypeStatusRlow StatusRLOW
		{
			get { return (TypeStatusRlow) (byte) __GetValueUInt(2, "value__status_rlow"); }
		}

		public enum TypeStatusRhigh : byte
		{
			RemoteDiodeHighTemperatureNoAlarm = 0,
			RemoteDiodeHighTemperatureAlarm = 1,
		}

		public TypeStatusRhigh StatusRHIGH
		{
			get { return (TypeStatusRhigh) (byte) __GetValueUInt(2, "value__status_rhigh"); }
		}

		public enum TypeStatusLlow : byte
		{
			LocalLOWTemperatureNoAlarm = 0,
			LocalLOWTemperatureAlarm = 1,
		}

		public TypeStatusLlow StatusLLOW
		{
			get { return (TypeStatusLlow) (byte) __GetValueUInt(2, "value__status_llow"); }
		}

		public enum TypeStatusLhigh : byte
		{
			LocalHIGHTemperatureNoAlarm = 0,
			LocalHIGHTemperatureAlarm = 1,
		}

		public TypeStatusLhigh StatusLHIGH
		{
			get { return (TypeStatusLhigh) (byte) __GetValueUInt(2, "value__status_lhigh"); }
		}

		public enum TypeStatusBusy : byte
		{
			ADCNotBusy = 0,
			ADCBusy = 1,
		}

		public TypeStatusBusy StatusBusy
		{
			get { return (TypeStatusBusy) (byte) __GetValueUInt(2, "value__status_busy"); }
		}

		public enum TypeConfigurationAlertMask : byte
		{
			ALERTInterruptsNotMasked = 0,
			ALERTInterruptsMasked = 1,
		}

		public TypeConfigurationAlertMask ConfigurationALERTMask
		{
			get { return (TypeConfigurationAlertMask) (byte) __GetValueUInt(3, "value__configuration_alert_mask"); }
			// Sends slot 3's transmit buffer, which also carries the values last set through the
			// other slot 3 properties, or defaults from SetDefaultData, not what the device
			// currently holds.
			set { __SetValueUInt(3, "value__configuration_alert_mask", (byte) value); }
		}

		public enum TypeConfigurationRunStop : byte
		{
			Running = 0,
			Shutdown = 1,
		}

		public TypeConfigurationRunStop ConfigurationRUNSTOP
		{
			get { return (TypeConfigurationRunStop) (byte) __GetValueUInt(3, "value__configuration_runstop"); }
			set { __SetValueUInt(3, "value__configuration_runstop", (byte) value); }
		}

		public enum TypeConfigurationRemoteTCritMask : byte
		{
			TCRITADoNotTrigger = 0,
			TCRITATrigger = 1,
		}

		public TypeConfigurationRemoteTCritMask ConfigurationRemoteTCRITAMask
		{
			get { return (TypeConfigurationRemoteTCritMask) (byte) __GetValueUInt(3, "value__configuration_remote_t_crit_a_mask"); }
			set { __SetValueUInt(3, "value__configuration_remote_t_crit_a_mask", (byte) value); }
		}

		public enum TypeConfigurationLocalTCritMask : byte
		{
			TCRITADoNotTrigger = 0,
			TCRITATrigger = 1,
		}

		public TypeConfigurationLocalTCritMask ConfigurationLocalTCRITAMask
		{
			get { return (TypeConfigurationLocalTCritMask) (byte) __GetValueUInt(3, "value__configuration_local_t_crit_a_mask"); }
			set { __SetValueUInt(3, "value__configuration_local_t_crit_a_mask", (byte) value); }
		}

		public enum TypeConfigurationFaultQueue : byte
		{
			OutsideLimitDoNoTrigger = 0,
			OutsideLimitTrigger = 1,
		}

		public TypeConfigurationFaultQueue ConfigurationFaultQueue
		{
			get { return (TypeConfigurationFaultQueue) (byte) __GetValueUInt(3, "value__configuration_fault_queue"); }
			set { __SetValueUInt(3, "value__configuration_fault_queue", (byte) value); }
		}

		public enum TypeConversionRate : byte
		{
			Value_625MHz = 0,
			Value_125MHz = 1,
			Value_250MHz = 2,
			Value_500MHz = 3,
			Value_1Hz = 4,
			Value_2Hz = 5,
			Value_4Hz = 6,
			Value_8Hz = 7,
			Value_16Hz = 8,
			Value_32Hz = 9,
		}

		public TypeConversionRate ConversionRate
		{
			get { return (TypeConversionRate) (byte) __GetValueUInt(4, "value__conversion_rate"); }
			// The enum's numeric code 0–9 is written as the raw value; no range check is made, so
			// an out-of-range cast value is sent as is.
			set { __SetValueUInt(4, "value__conversion_rate", (byte) value); }
		}

		public sbyte LocalHIGHSetpoint
		{
			get { return (sbyte) __GetValueInt(5, "value__local_high_setpoint"); }
			set { __SetValueInt(5, "value__local_high_setpoint", value); }
		}

		public sbyte LocalLOWSetpoint
		{
			get { return (sbyte) __GetValueInt(6, "value__local_low_setpoint"); }
			set { __SetValueInt(6, "value__local_low_setpoint", value); }
		}

		public double RemoteHIGHSetpoint
		{
			get { return ((double) __GetValueInt(7, "value__remote_high_setpoint")) / 8; }
			// Scales by 8 and truncates toward zero: 25.2 becomes 201.6, then 201, which reads
			// back as 25.125; -0.1 becomes 0.
			set { __SetValueInt(7, "value__remote_high_setpoint", (int) (value * 8)); }
		}

		public double RemoteLOWSetpoint
		{
			get { return ((double) __GetValueInt(8, "value__remote_low_setpoint")) / 8; }
			set { __SetValueInt(8, "value__remote_low_setpoint", (int) (value * 8)); }
		}

		public double RemoteTemperatureOffset
		{
			get { return ((double) __GetValueInt(9, "value__remote_temperature_offset")) / 8; }
			// Same eighths encoding as the remote setpoints, so an offset of 1.5 is stored as 12.
			set { __SetValueInt(9, "value__remote_temperature_offset", (int) (value * 8)); }
		}

		public sbyte RemoteTCRITSetpoint
		{
			get { return (sbyte) __GetValueInt(10, "value__remote_t_crit_setpoint"); }
			set { __SetValueInt(10, "value__remote_t_crit_setpoint", value); }
		}

		public sbyte LocalTCRITSetpoint
		{
			get { return (sbyte) __GetValueInt(11, "value__local_t_crit_setpoint"); }
			set { __SetValueInt(11, "value__local_t_crit_setpoint", value); }
		}

		public byte TCRITHysteresis
		{
			get { return (byte) __GetValueUInt(12, "value__t_crit_hysteresis"); }
			// Read and written as an unsigned byte, unlike the signed setpoints.
			set { __SetValueUInt(12, "value__t_crit_hysteresis", value); }
		}

		public enum TypeFilterLevel : byte
		{
			NoFilter = 0,
			Level1 = 1,
			Level2 = 2,
			Level3 = 3,
		}

		public TypeFilterLevel FilterLevel
		{
			get { return (TypeFilterLevel) (byte) __GetValueUInt(13, "value__filter_level"); }
			set { __SetValueUInt(13, "value__filter_level", (byte) value); }
		}

		public enum TypeAlertConfigure : byte
		{
			ComparatorModeDisabled = 0,
			ComparatorModeEnabled = 1,
		}

		public TypeAlertConfigure ALERTConfigure
		{
			get { return (TypeAlertConfigure) (byte) __GetValueUInt(13, "value__alert_configure"); }
			// Shares slot 13 with FilterLevel, so setting either sends both fields from the
			// transmit buffer.
			set { __SetValueUInt(13, "value__alert_configure", (byte) value); }
		}

		public byte ManufacturerSID
		{
			get { return (byte) __GetValueUInt(14, "value__manufacturers_id"); }
		}

		public byte SteppingOrDieRevisionCode
		{
			get { return (byte) __GetValueUInt(15, "value__stepping_or_die_revision_code"); }
		}

		public void OneShot()
		{
			// Sends slot 16's transmit message with whatever SetDefaultData put there; with
			// AutoFlush off, it waits for Flush like any write.
			__TriggerValueEmpty(16);
		}

		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// A result of -1 means the description file has no group for this id.
			int vg_idx = value_groups.FindIndexById(id);

			if (vg_idx == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");

			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
			// For a process call, one message is used both to send and to read back; otherwise
			// reads go through a separate receive message.
			if (!process_call)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx];
		}

		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			m_msgs_tx = new DorlenexMasterMessageTx[17];
			m_msgs_rx = new DorlenexMasterMessage[17];
			m_tx_flush_needed = new bool[17];

			__InitMsgs(value_groups, 0, "value__local_temperature", false);
			__InitMsgs(value_groups, 1, "value__remote_temperature", false);
			__InitMsgs(value_groups, 2, "value__status_lcrit", false);
			__InitMsgs(value_groups, 3, "value__configuration_alert_mask", false);
			__InitMsgs(value_groups, 4, "value__conversion_rate", false);
			__InitMsgs(value_groups, 5, "value__local_high_setpoint", false);
			__InitMsgs(value_groups, 6, "value__local_low_setpoint", false);
			__InitMsgs(value_groups, 7, "value__remote_high_setpoint", false);
			__InitMsgs(value_groups, 8, "value__remote_low_setpoint", false);
			__InitMsgs(value_groups, 9, "value__remote_temperature_offset", false);
			__InitMsgs(value_groups, 10, "value__remote_t_crit_setpoint", false);
			__InitMsgs(value_groups, 11, "value__local_t_crit_setpoint", false);
			__InitMsgs(value_groups, 12, "value__t_crit_hysteresis", false);
			__InitMsgs(value_groups, 13, "value__filter_level", false);
			__InitMsgs(value_groups, 14, "value__manufacturers_id", false);
			__InitMsgs(value_groups, 15, "value__stepping_or_die_revision_code", false);
			__InitMsgs(value_groups, 16, "value__one_shot", false);


			// Fills every transmit buffer before first use, so a write to one field of a shared
			// slot sends defined values for the other fields, and OneShot has data to send.
			foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
			{
				msg_tx.SetDefaultData();
			}
		}

		private void __TransferDataTx(int idx)
		{
			// With auto flush off, only the flag is set; the value stays in the transmit buffer,
			// and later writes to the same slot overwrite it there.
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}

		private UInt32 __GetValueUInt(int idx, string id)
		{
			// Reads always hit the bus and never consult pending writes, so with AutoFlush off a
			// getter returns the device's value, not an unflushed setting.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		private void __SetValueUInt(int idx, string id, UInt32 value)
		{
			// Changes only this field in the slot's buffer; the whole message is sent afterward.
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		private Int32 __GetValueInt(int idx, string id)
		{
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsInt(id);
		}

		private void __SetValueInt(int idx, string id, Int32 value)
		{
			m_msgs_tx[idx].set_DataAsInt(id, value);
			__TransferDataTx(idx);
		}

		private void __TriggerValueEmpty(int idx)
		{
			__TransferDataTx(idx);
		}

		public void Flush()
		{
			// Sends pending slots in index order, not in write order, and each slot only once with
			// its latest buffer contents, however many times it was set. A transfer that throws
			// leaves that slot and the later slots still flagged.
			for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
			{
				if (m_tx_flush_needed[idx])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					m_tx_flush_needed[idx] = false;
				}
			}
		}

		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			set
			{
				// Switching on sends all pending writes right away; switching off only stops
				// immediate sends and flushes nothing.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
					Flush();
			}
		}
	}
}

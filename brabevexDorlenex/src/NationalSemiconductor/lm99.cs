/*
 * Wraps one temperature sensor at a single I2C address as typed C# properties, driven by a
 * DorlenexMaster built from a map that binds the address to lm99.dorlenex in the given directory.
 * __Init finds 17 value groups by id and pairs each slot with separate tx and rx messages.
 * Properties call the __Get/__Set helpers with a slot index and a field id; slots 2, 3 and 13 each
 * serve several properties. Reads always transfer immediately, while writes are sent at once or
 * queued per slot for Flush, depending on AutoFlush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
	public class Lm99
	{
		// Construction
		public Lm99(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// This file name decides which ids __InitMsgs can find in the groups the master
			// returns for this address.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm99.dorlenex");
			m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);

			m_i2c_addr = i2c_addr;
			// Writes are sent immediately until AutoFlush is set to false.
			m_tx_auto_flush = true;
			// __Init needs m_i2c_addr and m_dorlenex_master, so it must run after both are assigned.
			__Init();
		}
		// Parameter: value__local_temperature
		public sbyte LocalTemperature
		{
			// The signed read is cast to sbyte without scaling, so one count is one unit, unlike
			// RemoteTemperature: raw -5 gives -5.
			get { return (sbyte)__GetValueInt(0, "value__local_temperature"); }
		}
		// Parameter: value__remote_temperature
		public double RemoteTemperature
		{
			// The raw value is scaled by 1/8: raw 200 gives 25.0 and raw -4 gives -0.5.
			get { return __GetValueInt(1, "value__remote_temperature") / 8d; }
		}
		public enum TypeStatusLcrit : byte
		{
			LocalCriticalTemperatureNoAlarm = 0,
			LocalCriticalTemperatureAlarm = 1
		}
		// Parameter: value__status_lcrit
		public TypeStatusLcrit StatusLCRIT
		{
			// Slot 2 is shared by this flag and the six status flags after it. Each getter does
			// its own transfer, so flags read in turn can reflect different moments.
			get { return (TypeStatusLcrit)__GetValueUInt(2, "value__status_lcrit"); }
		}
		public enum TypeStatusRcrit : byte
		{
			RemoteDiodeCriticalTemperatureNoAlarm = 0,
			RemoteDiodeCriticalTemperatureAlarm = 1
		}
		// Parameter: value__status_rcrit
		public TypeStatusRcrit StatusRCRIT
		{
			get { return (TypeStatusRcrit)__GetValueUInt(2, "value__status_rcrit"); }
		}
		public enum TypeStatusOpen : byte
		{
			RemoteDiodeConnected = 0,
			RemoteDiodeDisconnected = 1
		}
		// Parameter: value__status_open
		public TypeStatusOpen StatusOPEN
		{
			get { return (TypeStatusOpen)__GetValueUInt(2, "value__status_open"); }
		}
		public enum TypeStatusRlow : byte
		{
			RemoteDiodeLOWTemperatureNoAlarm = 0,
			RemoteDiodeLOWTemperatureAlarm = 1
		}
		// Parameter: value__status_rlow
		public TypeStatusRlow StatusRLOW
		{
			get { return (TypeStatusRlow)__GetValueUInt(2, "value__status_rlow"); }
		}
		public enum TypeStatusRhigh : byte
		{
			RemoteDiodeHighTemperatureNoAlarm = 0,
			RemoteDiodeHighTemperatureAlarm = 1
		}
		// Parameter: value__status_rhigh
		public TypeStatusRhigh StatusRHIGH
		{
			get { return (TypeStatusRhigh)__GetValueUInt(2, "value__status_rhigh"); }
		}
		public enum TypeStatusLlow : byte
		{
			LocalLOWTemperatureNoAlarm = 0,
			LocalLOWTemperatureAlarm = 1
		}
		// Parameter: value__status_llow
		public TypeStatusLlow StatusLLOW
		{
			get { return (TypeStatusLlow)__GetValueUInt(2, "value__status_llow"); }
		}
		public enum TypeStatusLhigh : byte
		{
			LocalHIGHTemperatureNoAlarm = 0,
			LocalHIGHTemperatureAlarm = 1
		}
		// Parameter: value__status_lhigh
		public TypeStatusLhigh StatusLHIGH
		{
			get { return (TypeStatusLhigh)__GetValueUInt(2, "value__status_lhigh"); }
		}
		public enum TypeStatusBusy : byte
		{
			ADCNotBusy = 0,
			ADCBusy = 1
		}
		// Parameter: value__status_busy
		public TypeStatusBusy StatusBusy
		{
			get { return (TypeStatusBusy)__GetValueUInt(2, "value__status_busy"); }
		}
		public enum TypeConfigurationAlertMask : byte
		{
			ALERTInterruptsNotMasked = 0,
			ALERTInterruptsMasked = 1
		}
		// Parameter: value__configuration_alert_mask
		public TypeConfigurationAlertMask ConfigurationALERTMask
		{
			// Slot 3 holds five configuration fields. A set changes only this field in the tx
			// message; the other four go out as their default or as last set through this object,
			// not as read from the device.
			get { return (TypeConfigurationAlertMask)__GetValueUInt(3, "value__configuration_alert_mask"); }
			set { __SetValueUInt(3, "value__configuration_alert_mask", (byte)value); }
		}
		public enum TypeConfigurationRunStop : byte
		{
			Running = 0,
			Shutdown = 1
		}
		// Parameter: value__configuration_runstop
		public TypeConfigurationRunStop ConfigurationRUNSTOP
		{
			get { return (TypeConfigurationRunStop)__GetValueUInt(3, "value__configuration_runstop"); }
			set { __SetValueUInt(3, "value__configuration_runstop", (byte)value); }
		}
		public enum TypeConfigurationRemoteTCritMask : byte
		{
			TCRITADoNotTrigger = 0,
			TCRITATrigger = 1
		}
		// Parameter: value__configuration_remote_t_crit_a_mask
		public TypeConfigurationRemoteTCritMask ConfigurationRemoteTCRITAMask
		{
			get { return (TypeConfigurationRemoteTCritMask)__GetValueUInt(3, "value__configuration_remote_t_crit_a_mask"); }
			set { __SetValueUInt(3, "value__configuration_remote_t_crit_a_mask", (byte)value); }
		}
		public enum TypeConfigurationLocalTCritMask : byte
		{
			TCRITADoNotTrigger = 0,
			TCRITATrigger = 1
		}
		// Parameter: value__configuration_local_t_crit_a_mask
		public TypeConfigurationLocalTCritMask ConfigurationLocalTCRITAMask
		{
			get { return (TypeConfigurationLocalTCritMask)__GetValueUInt(3, "value__configuration_local_t_crit_a_mask"); }
			set { __SetValueUInt(3, "value__configuration_local_t_crit_a_mask", (byte)value); }
		}
		public enum TypeConfigurationFaultQueue : byte
		{
			OutsideLimitDoNoTrigger = 0,
			OutsideLimitTrigger = 1
		}
		// Parameter: value__configuration_fault_queue
		public TypeConfigurationFaultQueue ConfigurationFaultQueue
		{
			get { return (TypeConfigurationFaultQueue)__GetValueUInt(3, "value__configuration_fault_queue"); }
			set { __SetValueUInt(3, "value__configuration_fault_queue", (byte)value); }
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
			Value_32Hz = 9
		}
		// Parameter: value__conversion_rate
		public TypeConversionRate ConversionRate
		{
			// The cast does not check, so a raw value above 9 comes back as an unnamed enum value.
			get { return (TypeConversionRate)__GetValueUInt(4, "value__conversion_rate"); }
			set { __SetValueUInt(4, "value__conversion_rate", (byte)value); }
		}
		// Parameter: value__local_high_setpoint
		public sbyte LocalHIGHSetpoint
		{
			get { return (sbyte)__GetValueInt(5, "value__local_high_setpoint"); }
			// The sbyte widens to int, so only -128 to 127 can be written.
			set { __SetValueInt(5, "value__local_high_setpoint", value); }
		}
		// Parameter: value__local_low_setpoint
		public sbyte LocalLOWSetpoint
		{
			get { return (sbyte)__GetValueInt(6, "value__local_low_setpoint"); }
			set { __SetValueInt(6, "value__local_low_setpoint", value); }
		}
		// Parameter: value__remote_high_setpoint
		public double RemoteHIGHSetpoint
		{
			get { return __GetValueInt(7, "value__remote_high_setpoint") / 8d; }
			// The int cast truncates toward zero: 85.5 becomes 684 and reads back as 85.5; 85.3
			// becomes 682.4, then 682, and reads back as 85.25.
			set { __SetValueInt(7, "value__remote_high_setpoint", (int)(value * 8)); }
		}
		// Parameter: value__remote_low_setpoint
		public double RemoteLOWSetpoint
		{
			get { return __GetValueInt(8, "value__remote_low_setpoint") / 8d; }
			set { __SetValueInt(8, "value__remote_low_setpoint", (int)(value * 8)); }
		}
		// Parameter: value__remote_temperature_offset
		public double RemoteTemperatureOffset
		{
			get { return __GetValueInt(9, "value__remote_temperature_offset") / 8d; }
			// This uses the same eighth-unit scale: -2.5 is written as -20, and raw -20 reads back
			// as -2.5.
			set { __SetValueInt(9, "value__remote_temperature_offset", (int)(value * 8)); }
		}
		// Parameter: value__remote_t_crit_setpoint
		public sbyte RemoteTCRITSetpoint
		{
			get { return (sbyte)__GetValueInt(10, "value__remote_t_crit_setpoint"); }
			set { __SetValueInt(10, "value__remote_t_crit_setpoint", value); }
		}
		// Parameter: value__local_t_crit_setpoint
		public sbyte LocalTCRITSetpoint
		{
			get { return (sbyte)__GetValueInt(11, "value__local_t_crit_setpoint"); }
			set { __SetValueInt(11, "value__local_t_crit_setpoint", value); }
		}
		// Parameter: value__t_crit_hysteresis
		public byte TCRITHysteresis
		{
			// The uint read is narrowed to byte, keeping its low 8 bits.
			get { return (byte)__GetValueUInt(12, "value__t_crit_hysteresis"); }
			set { __SetValueUInt(12, "value__t_crit_hysteresis", value); }
		}
		public enum TypeFilterLevel : byte
		{
			NoFilter = 0,
			Level1 = 1,
			Level2 = 2,
			Level3 = 3
		}
		// Parameter: value__filter_level
		public TypeFilterLevel FilterLevel
		{
			// Slot 13 also holds ALERTConfigure. Setting FilterLevel leaves ALERTConfigure in the
			// tx message at its default or last value set here.
			get { return (TypeFilterLevel)__GetValueUInt(13, "value__filter_level"); }
			set { __SetValueUInt(13, "value__filter_level", (byte)value); }
		}
		public enum TypeAlertConfigure : byte
		{
			ComparatorModeDisabled = 0,
			ComparatorModeEnabled = 1
		}
		// Parameter: value__alert_configure
		public TypeAlertConfigure ALERTConfigure
		{
			get { return (TypeAlertConfigure)__GetValueUInt(13, "value__alert_configure"); }
			set { __SetValueUInt(13, "value__alert_configure", (byte)value); }
		}
		// Parameter: value__manufacturers_id
		public byte ManufacturerSID
		{
			// Read-only: slot 14 gets default data but no setter.
			get { return (byte)__GetValueUInt(14, "value__manufacturers_id"); }
		}
		// Parameter: value__stepping_or_die_revision_code
		public byte SteppingOrDieRevisionCode
		{
			get { return (byte)__GetValueUInt(15, "value__stepping_or_die_revision_code"); }
		}
		// Parameter: value__one_shot (special: empty value)
		public void OneShot()
		{
			// No field is set, so the slot-16 tx message is sent with its default data. With
			// AutoFlush false, this only marks slot 16 for Flush.
			__TriggerValueEmpty(16);
		}
		// Internal
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			// FindIndexById returns -1 when the id is absent from this address's groups.
			int i = value_groups.FindIndexById(id);
			// Every id must exist in the loaded DORLENEX file; one missing id stops construction.
			if (i == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");

			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
			// Every call in __Init passes false, so tx and rx are separate objects and reads never
			// see values set on the tx side.
			if (process_call == true)
				m_msgs_rx[idx] = m_msgs_tx[idx];
			else
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
		}
		private void __Init()
		{
			DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			// The three arrays must share one length, since Flush indexes m_msgs_tx with
			// m_tx_flush_needed's index.
			m_msgs_tx = new DorlenexMasterMessageTx[17];
			m_msgs_rx = new DorlenexMasterMessage[17];
			m_tx_flush_needed = new bool[17];


			__InitMsgs(value_groups, 0, "value__local_temperature", false);
			__InitMsgs(value_groups, 1, "value__remote_temperature", false);
			// Slot 2 is located by value__status_lcrit, yet its getters also ask it for the other
			// six status ids.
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

			// This runs only after all 17 slots are filled. The defaults set here are what a
			// partial set or OneShot sends for untouched fields.
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
				msg.SetDefaultData();
		}
		private void __TransferDataTx(int idx)
		{
			// Only writes depend on this flag; getters always transfer at once.
			if (m_tx_auto_flush) {
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else {
				// Repeated sets before Flush send one message holding the latest values.
				m_tx_flush_needed[idx] = true;
			}
		}
		private uint __GetValueUInt(int idx, string id)
		{
			// Every get is a bus transfer on the rx message and ignores pending unflushed writes.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}
		private void __SetValueUInt(int idx, string id, uint value)
		{
			// The field is stored in the tx message first, so a deferred write keeps its value
			// until Flush.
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
		private void __TriggerValueEmpty(int idx)
		{
			__TransferDataTx(idx);
		}
		public void Flush() {
			// Pending slots are sent in index order, not in the order they were set.
			for (int i = 0; i < m_tx_flush_needed.Length; ++i) {
				if (m_tx_flush_needed[i]) {
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					// The flag is cleared only after the transfer returns, so a transfer that
					// throws leaves the slot queued for the next Flush.
					m_tx_flush_needed[i] = false;
				}
			}
		}
		public bool AutoFlush {
			get { return m_tx_auto_flush; }
			set {
				m_tx_auto_flush = value;
				// Turning AutoFlush on sends the queued writes; turning it off sends nothing.
				if (m_tx_auto_flush == true) {
					Flush();
				}
			}
		}

		// Member
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
		private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

		/// <summary>
		/// One message per slot, holding field values waiting to be written.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Every entry here is a DorlenexMasterMessageRx, because no slot passes process_call true.
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

		private bool m_tx_auto_flush;
		/// <summary>
		/// One flag per slot, set only while AutoFlush is false and cleared by Flush.
		/// </summary>
		private bool[] m_tx_flush_needed;
	}
}

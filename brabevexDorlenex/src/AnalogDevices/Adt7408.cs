/*
    AD Part Name:      ADT7408
    Description:       Temperature Sensor
*/
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
	public class Adt7408
	{
		//
		// class variables
		//
		private DorlenexMap				    m_dorlenex_map;
		private DorlenexMaster			    m_dorlenex_master;
		private I2cAddress			    m_i2c_addr;

		/// <summary>
		/// Slot i of m_msgs_tx, m_msgs_rx and m_tx_flush_needed always refers to the same value
		/// group; the indices passed by the properties must match the order set up in __Init.
		/// </summary>
		private DorlenexMasterMessageTx[]    m_msgs_tx;
		private DorlenexMasterMessage[]		m_msgs_rx;
		private bool                    m_tx_auto_flush;
		/// <summary>
		/// One pending-write flag per message slot, so several writes to the same slot while
		/// AutoFlush is off go out as a single transfer of its latest content.
		/// </summary>
		private bool[]                  m_tx_flush_needed;

		//
		// ctor
		//
		// Parameters:
		// Board*		    : pointer to I2C board (generated using I2C API)
		// I2cAddress*	    : pointer to address structure in I2C API
		// dorlenex_directory    : path to dorlenex_files database
		//
		public Adt7408(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// create dorlenex file
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7408.dorlenex");

			// create dorlenex master object
			m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;

			// set default values for class variables
			m_tx_auto_flush = true;
			// __Init needs m_i2c_addr and m_dorlenex_master, so it must run after both are assigned.
			__Init();
		}


		//
		// enums
		//
		public enum TypeCapabilityTrips : byte																	// type: value__capability_trips
		{
			AlarmAndCriticalTipsCapability	= 0x1,
		}
		
		public enum TypeCapabilityAccuracy : byte																// type: value__capability_accuracy
		{
			DefaultAccuracy2COverTheActiveRangeAnd3COverTheMonitorRange	= 0x0,
		}
		
		public enum TypeCapabilityTemperatureRange : byte														// type: value__capability_temperature_range
		{
			CanReadTemperatureBelow0CAndSetSignBitAccordingly	= 0x1,
		}
		
		public enum TypeCapabilityTemperatureResolution : byte													// type: value__capability_temperature_resolution
		{
			Value_025CLSB	= 0x1,
			Value_00625CLSB	= 0x3,
		}
		
		public enum TypeConfigurationEventMode : byte															// type: value__configuration_event_mode
		{
			ComparatorOutputMode	= 0x0,
			InterruptMode			= 0x1,
		}

		public enum TypeConfigurationEventPolarity : byte														// type: value__configuration_event_polarity
		{
			ActiveLow	= 0x0,
			ActiveHigh	= 0x1,
		}
		
		public enum TypeConfigurationCriticalEventOnly : byte													// type: value__configuration_critical_event_only
		{
			EventOutputOnAlarmOrCriticalTemperaturEvent																= 0x0,
			EventOnlyIfTemperatureIsAboveTheValueInTheCriticalTemperatureTripRegister	= 0x1,
		}
		
		public enum TypeConfigurationEventOutputControl : byte													// type: value__configuration_event_output_control
		{
			Disabled	= 0x0,
			Enabled		= 0x1,
		}

		public enum TypeConfigurationEventOutputStatus : byte													// type: value__configuration_event_output_status
		{
			NotAsserted	= 0x0,
			Asserted	= 0x1,
		}
		
		public enum TypeConfigurationClearEvent : byte															// type: value__configuration_clear_event
		{
			NoEffect			= 0x0,
			ClearActiveEvent	= 0x1,
		}
		
		public enum TypeConfigurationAlarmWindowLock : byte														// type: value__configuration_alarm_window_lock
		{
			NotLocked	= 0x0,
			Locked		= 0x1,
		}
		
		public enum TypeConfigurationCriticalTripLock : byte													// type: value__configuration_critical_trip_lock
		{
			NotLocked	= 0x0,
			Locked		= 0x1,
		}
		
		public enum TypeConfigurationShutdownMode : byte														// type: value__configuration_shutdown_mode
		{
			TSEnabled	= 0x0,
			TSShutDown	= 0x1,
		}
		
		public enum TypeConfigurationHysteresisEnable : byte													// type: value__configuration_hysteresis_enable
		{
			Disabled	= 0x0,
			Enabled15C	= 0x1,
			Enabled3C	= 0x2,
			Enabled6C	= 0x3,
		}
		
		public enum TypeTemperatureStatus : byte																// type: value__temperature_value_below_alarm_window
		{
			NotSet	= 0x0,
			Set		= 0x1,
		}


		
		//
		// properties
		//
		public TypeCapabilityTrips CapabilityTrips {
			// Every getter does a fresh bus read of the whole value group before extracting its
			// field, so reading two fields of one register costs two transfers.
			get { return (TypeCapabilityTrips)__GetValueUInt(0, "value__capability_trips"); }
		}

		public TypeCapabilityAccuracy CapabilityAccuracy {
			get { return (TypeCapabilityAccuracy)__GetValueUInt(0, "value__capability_accuracy"); }
		}
		
		public TypeCapabilityTemperatureRange CapabilityTemperatureRange {
			get { return (TypeCapabilityTemperatureRange)__GetValueUInt(0, "value__capability_temperature_range"); }
		}
		
		public TypeCapabilityTemperatureResolution CapabilityTemperatureResolution {
			get { return (TypeCapabilityTemperatureResolution)__GetValueUInt(0, "value__capability_temperature_resolution"); }
		}
		
		
		public TypeConfigurationEventMode ConfigurationEventMode {
			get { return (TypeConfigurationEventMode)__GetValueUInt(1, "value__configuration_event_mode"); }
			// A setter changes only its own field in the stored write message; the other fields of
			// the register keep whatever was last set there or the DORLENEX defaults, not what the
			// device currently holds.
			set { __SetValueUInt(1, "value__configuration_event_mode", (byte)value); }
		}

		public TypeConfigurationEventPolarity ConfigurationEventPolarity {
			get { return (TypeConfigurationEventPolarity)__GetValueUInt(1, "value__configuration_event_polarity"); }
			set { __SetValueUInt(1, "value__configuration_event_polarity", (byte)value); }
		}
		
		public TypeConfigurationCriticalEventOnly ConfigurationCriticalEventOnly {
			get { return (TypeConfigurationCriticalEventOnly)__GetValueUInt(1, "value__configuration_critical_event_only"); }
			set { __SetValueUInt(1, "value__configuration_critical_event_only", (byte)value); }
		}
		
		public TypeConfigurationEventOutputControl ConfigurationEventOutputControl {
			get { return (TypeConfigurationEventOutputControl)__GetValueUInt(1, "value__configuration_event_output_control"); }
			set { __SetValueUInt(1, "value__configuration_event_output_control", (byte)value); }
		}

		public TypeConfigurationEventOutputStatus ConfigurationEventOutputStatus {
			get { return (TypeConfigurationEventOutputStatus)__GetValueUInt(1, "value__configuration_event_output_status"); }
		}
		
		public TypeConfigurationClearEvent ConfigurationClearEvent {
			// Write-only: there is no getter, so the clear request is never read back.
			set { __SetValueUInt(1, "value__configuration_clear_event", (byte)value); }
		}
		
		public TypeConfigurationAlarmWindowLock ConfigurationAlarmWindowLock {
			get { return (TypeConfigurationAlarmWindowLock)__GetValueUInt(1, "value__configuration_alarm_window_lock"); }
			set { __SetValueUInt(1, "value__configuration_alarm_window_lock", (byte)value); }
		}
		
		public TypeConfigurationCriticalTripLock ConfigurationCriticalTripLock {
			get { return (TypeConfigurationCriticalTripLock)__GetValueUInt(1, "value__configuration_critical_trip_lock"); }
			set { __SetValueUInt(1, "value__configuration_critical_trip_lock", (byte)value); }
		}
		
		public TypeConfigurationShutdownMode ConfigurationShutdownMode {
			get { return (TypeConfigurationShutdownMode)__GetValueUInt(1, "value__configuration_shutdown_mode"); }
			set { __SetValueUInt(1, "value__configuration_shutdown_mode", (byte)value); }
		}
		
		public TypeConfigurationHysteresisEnable ConfigurationHysteresisEnable {
			get { return (TypeConfigurationHysteresisEnable)__GetValueUInt(1, "value__configuration_hysteresis_enable"); }
			set { __SetValueUInt(1, "value__configuration_hysteresis_enable", (byte)value); }
		}


		
		public double AlarmTemperatureUpperBoundaryTrip {
			// The raw field counts quarter degrees: a raw 340 gives 85.0, and -20 gives -5.0.
			get { return __GetValueInt(2, "value__alarm_temperature_upper_boundary_trip") / 4.0; }
			// The cast truncates toward zero, so 85.3 becomes 341 (85.25) and -5.1 becomes -20
			// (-5.0), not -21.
			set { __SetValueInt(2, "value__alarm_temperature_upper_boundary_trip", (int)(value * 4.0)); }
		}

		public double AlarmTemperatureLowerBoundaryTrip {
			get { return __GetValueInt(3, "value__alarm_temperature_lower_boundary_trip") / 4.0; }
			set { __SetValueInt(3, "value__alarm_temperature_lower_boundary_trip", (int)(value * 4.0)); }
		}
		
		public double CriticalTemperatureTrip {
			get { return __GetValueInt(4, "value__critical_temperature_trip") / 4.0; }
			set { __SetValueInt(4, "value__critical_temperature_trip", (int)(value * 4.0)); }
		}
		
		
		
		public double TemperatureValueTemperature {
			// The raw field counts sixteenths of a degree: a raw 400 gives 25.0.
			get { return __GetValueInt(5, "value__temperature_value_temperature") / 16.0; }
		}

		/// <summary>
		/// The three window flags share slot 5 with the temperature, so each read transfers the
		/// whole temperature register again.
		/// </summary>
		public TypeTemperatureStatus TemperatureValueBelowAlarmWindow {
			get { return (TypeTemperatureStatus)__GetValueUInt(5, "value__temperature_value_below_alarm_window"); }
		}
		
		public TypeTemperatureStatus TemperatureValueAboveAlarmWindow {
			get { return (TypeTemperatureStatus)__GetValueUInt(5, "value__temperature_value_above_alarm_window"); }
		}
		
		public TypeTemperatureStatus TemperatureValueAboveCriticalTrip {
			get { return (TypeTemperatureStatus)__GetValueUInt(5, "value__temperature_value_above_critical_trip"); }
		}


		
		public UInt16 ManufacturerID {
			get { return (UInt16)__GetValueUInt(6, "value__manufacturer_id"); }
		}


		
		public UInt16 DeviceIDRevision {
			get { return (UInt16)__GetValueUInt(7, "value__device_id__revision"); }
		}


		//
		// private: init messages
		//
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			//
			// find corresponding value group
			//
			int value_group_idx = value_groups.FindIndexById(id);
			// Throwing here leaves the object unusable; a field name missing from the DORLENEX file is
			// caught at construction rather than on first use.
			if (value_group_idx == -1)
				throw new Exception("This class has been created using an other version of the DORLENEX file.");

			//
			// create write message
			//
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

			//
			// create corresponding read message
			// (for process call these two messages are the same)
			//
			if (!process_call)
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
			else
				m_msgs_rx[idx] = m_msgs_tx[idx];
		}


		//
		// private: initialize object
		//
		private void __Init()
		{
			// 
			// get all value groups
			//
			DorlenexMaster.ValueGroups vg = m_dorlenex_master.GetValueGroups(m_i2c_addr);

			//
			// create read/write message containers
			//
			int m_no_of_msgs = 8;
			m_msgs_tx = new DorlenexMasterMessageTx[m_no_of_msgs];
			m_msgs_rx = new DorlenexMasterMessage[m_no_of_msgs];
            // Flags start false, so nothing is pending until a setter runs with AutoFlush off.
            m_tx_flush_needed = new bool[m_no_of_msgs];

			//
			// create read/write messages to communicate with device
			//
			__InitMsgs(vg, 0, "value__capability_trips", false);
			__InitMsgs(vg, 1, "value__configuration_event_mode", false);
			__InitMsgs(vg, 2, "value__alarm_temperature_upper_boundary_trip", false);
			__InitMsgs(vg, 3, "value__alarm_temperature_lower_boundary_trip", false);
			__InitMsgs(vg, 4, "value__critical_temperature_trip", false);
			__InitMsgs(vg, 5, "value__temperature_value_temperature", false);
			__InitMsgs(vg, 6, "value__manufacturer_id", false);
			// Index 7 is the last slot; adding a register means raising m_no_of_msgs and adding a
			// matching call here.
			__InitMsgs(vg, 7, "value__device_id__revision", false);
			

			//
			// set all messages to default values
			//
			foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
				msg.SetDefaultData();
		}


		//
		// private: process tx data
		//
		private void __TransferDataTx(int idx)
		{
			//
			// transfer data, if auto_flush is set
			//  otherwise set a flag after every write access
			//  that must be set to trigger the stored transfer
			//
			if (m_tx_auto_flush)
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			else
				m_tx_flush_needed[idx] = true;
		}
		
		//
		// private: get/set methods
		//
		private uint __GetValueUInt(int idx, string id)
		{
			// Reads are never queued: they go out at once even while AutoFlush is off, so a read
			// can run before queued writes reach the device.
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


		//
		// member functions
		//
        //
        // Method:
        // Flush			: flushes the stored messages to the i2c device
        //
		public void Flush()
		{
			// Pending writes go out in slot order, not in the order the setters were called.
			for (int i = 0; i < m_tx_flush_needed.Length; i++) {
				if (m_tx_flush_needed[i]) {
					m_dorlenex_master.TransferData(m_msgs_tx[i]);
					// The flag is cleared only after TransferData returns; if it throws, this slot
					// and all later ones stay pending.
					m_tx_flush_needed[i] = false;
				}
			}
		}

        //
        // property:
        // AutoFlush        : Sets messages to be automatically sent to the i2c device
        //                    or if set false messages are not automatically sent but stored.
        //                    To make these messages effective Flush must be called
        //
		public bool AutoFlush {
			get { return m_tx_auto_flush; }
			set { 
				// Switching AutoFlush back on sends everything queued while it was off; switching
				// it off sends nothing.
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
					Flush();
			}
		}


		
	};
};

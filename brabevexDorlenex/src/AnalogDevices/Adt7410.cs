/*
    AD Part Name:      ADT7410
    Description:       16-Bit Digital Temperature Sensors
*/
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
	public class Adt7410
	{
		//
		// class variables
		//
		private DorlenexMap				    m_dorlenex_map;
		private DorlenexMaster			    m_dorlenex_master;
		private I2cAddress			    m_i2c_addr;

		private DorlenexMasterMessageTx[]    m_msgs_tx;
		/// <summary>
		/// Slot i of m_msgs_tx, m_msgs_rx and m_tx_flush_needed always refers to the same value
		/// group; slot 8 is the reset message, which has no getter.
		/// </summary>
		private DorlenexMasterMessage[]		m_msgs_rx;
		private bool                    m_tx_auto_flush;
		private bool[]                  m_tx_flush_needed;

		//
		// ctor
		//
		// Parameters:
		// Board*		    : pointer to I2C board (generated using I2C API)
		// I2cAddress*	    : pointer to address structure in I2C API
		// dorlenex_directory    : path to dorlenex_files database
		//
		public Adt7410(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			// create dorlenex file
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "adt7410.dorlenex");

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
		public enum TypeTempFlag : byte                                                                         // type: value__temperature_t_low_flag
		{
			NotSet	= 0x0,
			Set		= 0x1,
		}
        
		public enum TypeStatus : byte                                                                           // type: value__status_t_low
		{
			NotSet	= 0x0,
			Set		= 0x1,
		}
		
		public enum TypeConfigurationIntCtPinPolarity : byte                                                    // type: value__configuration_ct_pin_polarity
		{
			ActiveLow	= 0x0,
			ActiveHigh	= 0x1,
		}
		
		public enum TypeConfigurationIntCtMode : byte                                                           // type: value__configuration_intct_mode
		{
			InterruptMode	= 0x0,
			ComparatorMode	= 0x1,
		}
		
		public enum TypeConfigurationOperationMode : byte                                                       // type: value__configuration_operation_mode
		{
			ContinuousConversion	= 0x0,
			OneShot					= 0x1,
			Value_1SPS				= 0x2,
			Shutdown				= 0x3,
		}
		
		public enum TypeConfigurationResolution : byte                                                          // type: value__configuration_resolution
		{
			Value_13Bit	= 0x0,
			Value_16Bit	= 0x1,
		}
		


		//
		// properties
		//
		public double Temperature {
			// The raw field counts sixteenths of a degree: a raw 400 gives 25.0, and -160 gives
			// -10.0.
			get { return __GetValueInt(0, "value__temperature") / 16.0; }
		}
		
		public TypeTempFlag TemperatureTLOWFlag {
			// The flags share slot 0 with the temperature, so each flag read transfers the whole
			// temperature register again.
			get { return (TypeTempFlag)__GetValueUInt(0, "value__temperature_t_low_flag"); }
		}
		
		public TypeTempFlag TemperatureTHIGHFlag {
			get { return (TypeTempFlag)__GetValueUInt(0, "value__temperature_t_high_flag"); }
		}
		
		public TypeTempFlag TemperatureTCRITFlag {
			get { return (TypeTempFlag)__GetValueUInt(0, "value__temperature_t_crit_flag"); }
		}
		

		
		public TypeStatus StatusTLOW {
			get { return (TypeStatus)__GetValueUInt(1, "value__status_t_low"); }
		}
		
		public TypeStatus StatusTHIGH {
			get { return (TypeStatus)__GetValueUInt(1, "value__status_t_high"); }
		}

		public TypeStatus StatusTCRIT {
			get { return (TypeStatus)__GetValueUInt(1, "value__status_t_crit"); }
		}
		
		public TypeStatus StatusRDY {
			get { return (TypeStatus)__GetValueUInt(1, "value__status_rdy"); }
		}


		
		public byte ConfigurationFaultQueue {
			get { return (byte)__GetValueUInt(2, "value__configuration_fault_queue"); }
			// A setter changes only its own field in the stored write message; the other
			// configuration fields keep what was last set or the DORLENEX defaults, not what the device
			// currently holds.
			set { __SetValueUInt(2, "value__configuration_fault_queue", value); }
		}

		public TypeConfigurationIntCtPinPolarity ConfigurationCTPinPolarity {
			get { return (TypeConfigurationIntCtPinPolarity)__GetValueUInt(2, "value__configuration_ct_pin_polarity"); }
			set { __SetValueUInt(2, "value__configuration_ct_pin_polarity", (byte)value); }
		}
		
		public TypeConfigurationIntCtPinPolarity ConfigurationINTPinPolarity {
			get { return (TypeConfigurationIntCtPinPolarity)__GetValueUInt(2, "value__configuration_int_pin_polarity"); }
			set { __SetValueUInt(2, "value__configuration_int_pin_polarity", (byte)value); }
		}
		
		public TypeConfigurationIntCtMode ConfigurationINTCTMode {
			get { return (TypeConfigurationIntCtMode)__GetValueUInt(2, "value__configuration_intct_mode"); }
			set { __SetValueUInt(2, "value__configuration_intct_mode", (byte)value); }
		}

		public TypeConfigurationOperationMode ConfigurationOperationMode {
			get { return (TypeConfigurationOperationMode)__GetValueUInt(2, "value__configuration_operation_mode"); }
			set { __SetValueUInt(2, "value__configuration_operation_mode", (byte)value); }
		}
		
		public TypeConfigurationResolution ConfigurationResolution {
			get { return (TypeConfigurationResolution)__GetValueUInt(2, "value__configuration_resolution"); }
			set { __SetValueUInt(2, "value__configuration_resolution", (byte)value); }
		}


		
		public double THIGHSetpoint {
			// The setpoints use 1/128 degree steps: a raw 8320 gives 65.0.
			get { return __GetValueInt(3, "value__t_high_setpoint") / 128.0; }
			// The cast truncates toward zero, so 65.004 gives 8320 (65.0), not 8321.
			set { __SetValueInt(3, "value__t_high_setpoint", (int)(value * 128)); }
		}
		
		public double TLOWSetpoint {
			get { return __GetValueInt(4, "value__t_low_setpoint") / 128.0; }
			set { __SetValueInt(4, "value__t_low_setpoint", (int)(value * 128)); }
		}
		
		public double TCRITSetpoint {
			get { return __GetValueInt(5, "value__t_crit_setpoint") / 128.0; }
			set { __SetValueInt(5, "value__t_crit_setpoint", (int)(value * 128)); }
		}
		
		public byte THYSTSetpoint {
			// Hysteresis is returned raw, with no scaling applied.
			get { return (byte)__GetValueUInt(6, "value__t_hyst_setpoint"); }
			set { __SetValueUInt(6, "value__t_hyst_setpoint", value); }
		}


		
		public byte IDRevisionID {
			get { return (byte)__GetValueUInt(7, "value__id_revision_id"); }
		}
		
		public byte IDManufacturerID {
			get { return (byte)__GetValueUInt(7, "value__id_manufacturer_id"); }
		}



        //
        // methods
        //
		public void Reset()
		{
			// Sends the reset message with its default data; with AutoFlush off it is only queued
			// and goes out in slot order on Flush, after any pending configuration and setpoint
			// writes.
			__TriggerValueEmpty(8);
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
			int m_no_of_msgs = 9;
			m_msgs_tx = new DorlenexMasterMessageTx[m_no_of_msgs];
			m_msgs_rx = new DorlenexMasterMessage[m_no_of_msgs];
            m_tx_flush_needed = new bool[m_no_of_msgs];

			//
			// create read/write messages to communicate with device
			//
			__InitMsgs(vg, 0, "value__temperature", false);
			__InitMsgs(vg, 1, "value__status_t_low", false);
			__InitMsgs(vg, 2, "value__configuration_fault_queue", false);
			__InitMsgs(vg, 3, "value__t_high_setpoint", false);
			__InitMsgs(vg, 4, "value__t_low_setpoint", false);
			__InitMsgs(vg, 5, "value__t_crit_setpoint", false);
			__InitMsgs(vg, 6, "value__t_hyst_setpoint", false);
			__InitMsgs(vg, 7, "value__id_revision_id", false);
			// Index 8 is the last slot; adding a register means raising m_no_of_msgs and adding a
			// matching call here.
			__InitMsgs(vg, 8, "value__reset", false);
			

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
			// Reads are never queued: they go out at once even while AutoFlush is off, so a read
			// can run before queued writes reach the device.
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
			// Sends the stored message as is, without changing any field.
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
			// Pending writes go out in slot order, so a queued reset (slot 8) always goes last.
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

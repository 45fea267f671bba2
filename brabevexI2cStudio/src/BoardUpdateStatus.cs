using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Klasse zum Vergleichen von Werten.
	/// </summary>
	public class BoardUpdateStatus
	{
		/// <summary>
		/// Busy, values-set and the rest are plain flags for callers; nothing here reads them.
		/// </summary>
		private bool m_board_busy;
		private bool m_board_values_set;
		private ushort m_serial_number;
		private BoardType m_board_type;
		private Board.BusTypes m_bus_type;
		private byte m_low_level_threshold;
		private byte m_high_level_threshold;
		private bool m_testpin_acknowledge;
		private bool m_testpin_error;
		private bool m_testpin_not_acknowledge;
		private bool m_testpin_start;
		private bool m_testpin_stop;
		private uint m_termination_scl;
		private uint m_termination_sda;
		private ushort m_i2c_vcc_supply;

		public BoardType BoardType
		{
			get {return m_board_type;}
			set {m_board_type = value;}
		}

		public bool BoardValuesSet
		{
			get {return m_board_values_set;}
			set {m_board_values_set = value;}
		}

		public bool IsBoardBusy
		{
			get {return m_board_busy;}
			set {m_board_busy = value;}
		}

		public ushort SerialNumber
		{
			get {return m_serial_number;}
			set {m_serial_number = value;}
		}

		/// <summary>
		/// Constructor der Klasse.
		/// </summary>
		/// <param name="board">Board Daten</param>
		public BoardUpdateStatus(Board board)
		{
			// With no board, all fields keep default values (zero, false, the first enum member),
			// and the checks compare against those.
			if(board == null) {return;}

			// Every field, including serial number and board type, is read from the open board.
			// UpdateHardwareValues does not change those two fields or the Vcc supply.
			m_board_type = board.HardwareInfoOfOpenBoard.board_type;
			m_serial_number = board.HardwareInfoOfOpenBoard.serial_number;
			m_bus_type = board.BusType;
			m_high_level_threshold = board.HighLevelThreshold;
			m_i2c_vcc_supply = board.I2cVccSupply;
			m_low_level_threshold = board.LowLevelThreshold;
			m_termination_scl = board.TerminationScl;
			m_termination_sda = board.TerminationSda;
			m_testpin_acknowledge = board.AckActivatesTestpin;
			m_testpin_error = board.ErrorActivatesTestpin;
			m_testpin_not_acknowledge = board.NackActivatesTestpin;
			m_testpin_start = board.StartActivatesTestpin;
			m_testpin_stop = board.StopActivatesTestpin;
		}	

		/// <summary>
		/// Vergleich Bus Typ.
		/// </summary>
		/// <param name="bus_type">Bus Type</param>
		/// <returns></returns>
		public bool BusType(Board.BusTypes bus_type)
		{
			if(m_bus_type != bus_type) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich High Level Threshold.
		/// </summary>
		/// <param name="fw_high_level_threshold">Firmeware Wert</param>
		/// <param name="brd_high_level_threshold">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool HighLevelThreshold(byte fw_high_level_threshold, byte brd_high_level_threshold)
		{
			// Each value is stored once and must match both sources. For example, stored 40,
			// firmware 40, board 41 gives false.
			if((m_high_level_threshold != fw_high_level_threshold) || 
				(m_high_level_threshold != brd_high_level_threshold)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich I2CVccSupply.
		/// </summary>
		/// <param name="fw_i2c_vcc_supply">Firmeware Wert</param>
		/// <param name="brd_i2c_vcc_supply">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool I2cVccSupply(ushort fw_i2c_vcc_supply, ushort brd_i2c_vcc_supply)
		{
			// I2C Vcc supply is set only in the constructor, so this compares against the value
			// read when the object was built.
			if((m_i2c_vcc_supply != fw_i2c_vcc_supply) || 
			   (m_i2c_vcc_supply != brd_i2c_vcc_supply)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich Low Level Threshold
		/// </summary>
		/// <param name="fw_low_level_threshold">Firmwird Wert</param>
		/// <param name="brd_low_level_threshold">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool LowLevelThreshold(byte fw_low_level_threshold, byte brd_low_level_threshold)
		{
			if((m_low_level_threshold != fw_low_level_threshold) || 
				(m_low_level_threshold != brd_low_level_threshold)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich TerminationSCL.
		/// </summary>
		/// <param name="fw_termination_scl">Firmeware Wert</param>
		/// <param name="brd_termination_scl">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool TerminationSCL(uint fw_termination_scl, uint brd_termination_scl)
		{
			if((m_termination_scl != fw_termination_scl) || 
				(m_termination_scl != brd_termination_scl)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich TerminationSDA.
		/// </summary>
		/// <param name="fw_termination_sda">Firmeware Wert</param>
		/// <param name="brd_termination_sda">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool TerminationSDA(uint fw_termination_sda, uint brd_termination_sda)
		{
			if((m_termination_sda != fw_termination_sda) || 
				(m_termination_sda != brd_termination_sda)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich Testpin Acknowledge.
		/// </summary>
		/// <param name="fw_acknowledge">Firmeware Wert</param>
		/// <param name="brd_acknowledge">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool TestpinAcknowledge(bool fw_acknowledge, bool brd_acknowledge)
		{
			if((m_testpin_acknowledge != fw_acknowledge) || 
			   (m_testpin_acknowledge != brd_acknowledge)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich Testpin Not Acknowledge.
		/// </summary>
		/// <param name="fw_not_acknowledge">Firmeware Wert</param>
		/// <param name="brd_not_acknowledge">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool TestpinNotAcknowledge(bool fw_not_acknowledge, bool brd_not_acknowledge)
		{
			if((m_testpin_not_acknowledge != fw_not_acknowledge) || 
				(m_testpin_not_acknowledge != brd_not_acknowledge)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich Testpin Error.
		/// </summary>
		/// <param name="fw_testpin_error">Firmeware Wert</param>
		/// <param name="brd_testpin_error">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool TestpinError(bool fw_testpin_error, bool brd_testpin_error)
		{
			if((m_testpin_error != fw_testpin_error) || 
				(m_testpin_error != brd_testpin_error)) return false;
			
			return true;
		}


		/// <summary>
		/// Vergleich Testpin Start.
		/// </summary>
		/// <param name="fw_testpin_start">Firmeware Wert</param>
		/// <param name="brd_testpin_start">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool TestpinStart(bool fw_testpin_start, bool brd_testpin_start)
		{
			if((m_testpin_start != fw_testpin_start) || 
				(m_testpin_start != brd_testpin_start)) return false;
			
			return true;
		}

		/// <summary>
		/// Vergleich Testpin Stop.
		/// </summary>
		/// <param name="fw_testpin_stop">Firmeware Wert</param>
		/// <param name="brd_testpin_stop">Board Wert</param>
		/// <returns>Vergeich</returns>
		public bool TestpinStop(bool fw_testpin_stop, bool brd_testpin_stop)
		{
			if((m_testpin_stop != fw_testpin_stop) || 
				(m_testpin_stop != brd_testpin_stop)) return false;
			
			return true;
		}

		/// <summary>
		/// Übernehmen der Werte.
		/// </summary>
		/// <param name="hardware_values"></param>
		public void UpdateHardwareValues(HardwareValues hardware_values)
		{
			// Overwrites the stored settings, so every later check compares against these values
			// instead of the board's.
			m_bus_type = hardware_values.BusType;
			m_high_level_threshold = hardware_values.HighLevelThreshold;
			m_low_level_threshold = hardware_values.LowLevelThreshold;
			m_termination_scl = hardware_values.TerminationScl;
			m_termination_sda = hardware_values.TerminationSda;
			m_testpin_acknowledge = hardware_values.AckActivatesOutputTestpin;
			m_testpin_error = hardware_values.ErrorActivatesOutputTestpin;
			m_testpin_not_acknowledge = hardware_values.NackActivatesOutputTestpin;
			m_testpin_start = hardware_values.StartActivatesOutputTestpin;
			m_testpin_stop = hardware_values.StopActivatesOutputTestpin;
		}

		/// <summary>
		/// Vergleichen mit geladenen Hardware Werten.
		/// </summary>
		/// <param name="loaded_hardware_values"></param>
		/// <returns></returns>
		public bool CompareHardareValues(HardwareValues loaded_hardware_values)
		{
			// Vcc supply is not part of this comparison, and neither is anything else outside
			// HardwareValues. The first difference returns false.
			if(m_bus_type != loaded_hardware_values.BusType) return false;

			if(m_high_level_threshold != loaded_hardware_values.HighLevelThreshold) return false;
	
			if(m_low_level_threshold != loaded_hardware_values.LowLevelThreshold) return false;

			if(m_testpin_acknowledge != loaded_hardware_values.AckActivatesOutputTestpin) return false;

			if(m_testpin_error != loaded_hardware_values.ErrorActivatesOutputTestpin) return false;

			if(m_testpin_not_acknowledge != loaded_hardware_values.NackActivatesOutputTestpin) return false;
	
			if(m_testpin_start != loaded_hardware_values.StartActivatesOutputTestpin) return false;

			if(m_testpin_stop != loaded_hardware_values.StopActivatesOutputTestpin) return false;

			if(m_termination_scl != loaded_hardware_values.TerminationScl) return false;

			if(m_termination_sda != loaded_hardware_values.TerminationSda) return false;

			return true;
		}
	}
}

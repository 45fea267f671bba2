using System;
using System.Collections.Generic;
using System.Threading;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/// The half of Board that talks to the driver: the scheduler, opening a board and the bus
	/// settings. The driver here is the simulated adapter (stubs/I2cDriver); its scheduler is the
	/// local one on 127.0.0.1.
	public sealed partial class Board
	{
#region Scheduler
		private static ushort s_scheduler_ip_port = 3000;
		private static bool s_scheduler_remote_enabled;
		private static string s_scheduler_password = "";
		private static bool[] s_parallel_ports = new bool[3];

		/// IP port of the local scheduler
		public static ushort GetSchedulerIpPort() { return s_scheduler_ip_port; }

		public static void SetSchedulerIpPort( ushort ip_port ) { s_scheduler_ip_port = ip_port; }

		/// Whether other machines may use the local scheduler, and their password
		public static void GetSchedulerRemoteAccess( ref bool enabled, ref string password ) {
			enabled = s_scheduler_remote_enabled;
			password = s_scheduler_password;
		}

		public static void SetSchedulerRemoteAccess( bool enabled, string password ) {
			s_scheduler_remote_enabled = enabled;
			s_scheduler_password = password;
		}

		/// Address of the scheduler this board object talks to
		public string SchedulerIpAddress { get { return m_scheduler_ip_address; } }

		/// Lets the scheduler look for boards on a parallel port (0..2)
		public void EnableParallelPort( int port, bool enable ) { s_parallel_ports[port] = enable; }

		/// Connects to the scheduler and sets up the native board and its managed parts. Only the
		/// local scheduler (127.0.0.1) is here.
		unsafe private void Init( string ip_address, ushort ip_port, string password ) {
			m_thread_hash_code = Thread.CurrentThread.GetHashCode();
			m_thread_name = Thread.CurrentThread.Name;
			if (ip_address != "127.0.0.1" && ip_address != "localhost") {
				throw new ExceptionIo( "The I2C scheduler at " + ip_address + " cannot be reached: only the local scheduler (127.0.0.1) is available." );
			}
			m_scheduler_ip_address = "127.0.0.1";
			m_scheduler_ip_port = ip_port;
			m_board = (CBoard*)Module.@new( (uint)sizeof(CBoard) );
			*m_board = default(CBoard);
			m_master_managed = new Master( m_board->GetMaster() );
			m_tracer_managed = new Tracer( m_board->GetTracer() );
			m_adc_managed = new Adc( m_board->GetAdc() );
			m_tracii_cpu_managed = new TraciiCpu( m_board->GetCpu() );
			m_negative_tester_managed = new NegativeTester( m_board->GetNegativeTester() );
		}
#endregion
#region Boards
		/// All boards attached to the scheduler
		public List<HardwareInfo> ListOfBoards { get {
				List<HardwareInfo> list = new List<HardwareInfo>();
				foreach (SimulatedBoard sim in SimulatedAdapter.Boards) {
					list.Add( HardwareInfoOf( sim ) );
				}
				return list;
			}
		}

		/// True when the scheduler has a board of this type and serial number
		public bool IsBoardAvailable( ushort serial_number, BoardType board_type ) {
			return Find( board_type, serial_number ) != null;
		}

		/// Opens the board that the hardware info names (type and serial number)
		unsafe public void Open( HardwareInfo hardware_info ) {
			SimulatedBoard sim = Find( hardware_info.board_type, hardware_info.serial_number );
			if (sim == null) {
				throw new ExceptionDeviceOpen( hardware_info.board_type.ToString() + " 0x" + hardware_info.serial_number.ToString( "X4" ) + " is not attached." );
			}
			if (sim.IsOpen) {
				throw new ExceptionDeviceOpen( hardware_info.board_type.ToString() + " 0x" + hardware_info.serial_number.ToString( "X4" ) + " is used by another program." );
			}
			m_board->Attach( sim );
			m_hardware_info_open = HardwareInfoOf( sim );
		}

		unsafe public void Close() {
			if (m_hardware_info_open != null) {
				m_board->Done();
			}
			m_hardware_info_open = null;
		}

		public bool IsOpen { get { return m_hardware_info_open != null; } }

		/// The hardware info of the open board (null if no board is open)
		public HardwareInfo HardwareInfoOfOpenBoard { get {
				return m_hardware_info_open == null ? null : (HardwareInfo)m_hardware_info_open.Clone();
			}
		}

		public BoardType BoardType { get { return m_hardware_info_open.board_type; } }
		public ushort SerialNumber { get { return m_hardware_info_open.serial_number; } }

		/// The negative tester of the board
		public NegativeTester NegativeTester { get { return m_negative_tester_managed; } }

		/// Writes a licence code to the board (last: the final code of a batch). The stand-in board
		/// stores what is written and grants no licence by it.
		unsafe public void StoreLicenseData( byte[] license_code, bool last ) { m_board->Sim.StoredLicenseData.Add( (byte[])license_code.Clone() ); }

		/// Waits until the board has data or the timeout has passed
		public void WaitForData( TimeSpan timeout ) { Thread.Sleep( timeout ); }

		/// Waits until the board has data or the timeout (in µs) has passed
		public void WaitForData( int timeout_us ) { WaitForData( TimeSpan.FromTicks( timeout_us * 10L ) ); }

		private SimulatedBoard Find( BoardType board_type, ushort serial_number ) {
			foreach (SimulatedBoard sim in SimulatedAdapter.Boards) {
				if (board_type == (BoardType)Enum.Parse( typeof(BoardType), SimulatedBoard.BoardTypeName ) && serial_number == sim.SerialNumber) {
					return sim;
				}
			}
			return null;
		}

		/// What the board reports about itself: its hardware, and its licences as they are
		private HardwareInfo HardwareInfoOf( SimulatedBoard sim ) {
			HardwareInfo info = new HardwareInfo();
			info.ip_address = m_scheduler_ip_address;
			info.ip_port = m_scheduler_ip_port;
			info.dns_name = "localhost";
			info.board_type = (BoardType)Enum.Parse( typeof(BoardType), SimulatedBoard.BoardTypeName );
			info.serial_number = sim.SerialNumber;
			info.timestamp_timebase = SimulatedBoard.Timebase;
			info.testpin_start = info.testpin_stop = info.testpin_ack = info.testpin_nack = info.testpin_error = true;
			info.testpins_out = (byte)sim.OutputTestpinLevels.Length;
			info.testpins_in = (byte)sim.InputTestpinLevels.Length;
			info.tracer = sim.HasLicense( "tracer" );
			info.master = sim.HasLicense( "master" );
			info.adc = sim.HasLicense( "adc" );
			info.negative_tester = sim.HasLicense( "negative_tester" );
			info.bus_type_smb = sim.HasLicense( "bus_type_smb" );
			info.demo_license = sim.HasLicense( "demo_license" );
			info.software_licenses.labview = sim.HasLicense( "labview" );
			info.software_licenses.flasher = sim.HasLicense( "flasher" );
			info.software_licenses.dorlenex = sim.HasLicense( "dorlenex" );
			info.required_service_contract_date = RequiredServiceContract;
			info.termination = (uint[])sim.Terminations.Clone();
			info.low_level_threshold = (byte[])sim.LowLevelThresholds.Clone();
			info.high_level_threshold = (byte[])sim.HighLevelThresholds.Clone();
			info.i2c_vcc_supply = (ushort[])sim.VccSupplies.Clone();
			info.adc_samplingrate = (uint[])sim.AdcSamplingRates.Clone();
			info.adc_vcc = 3300;
			info.adc_sampling_depth = 65536;
			info.adc_max_pretrigger = 0;
			info.adc_trigger_start = true;
			info.master_sampling_rate = (uint[])sim.MasterBitrates.Clone();
			info.master_sampling_rate_hs = (uint[])sim.MasterBitratesHs.Clone();
			info.master_max_rx = 0;
			return info;
		}
#endregion
#region Bus settings
		unsafe private SimulatedBoard Sim { get { return m_board->Sim; } }

		public uint TerminationScl {
			get { return Sim.TerminationScl; }
			set { CheckTermination( value ); Sim.TerminationScl = value; }
		}

		public uint TerminationSda {
			get { return Sim.TerminationSda; }
			set { CheckTermination( value ); Sim.TerminationSda = value; }
		}

		/// Pull-up current (0.1 mA); the stand-in board has resistor termination only
		public uint PullUpCurrentScl { get { return 0; } set { CheckPullUpCurrent( value ); } }
		public uint PullUpCurrentSda { get { return 0; } set { CheckPullUpCurrent( value ); } }

		public byte LowLevelThreshold {
			get { return Sim.LowLevelThreshold; }
			set {
				if (Array.IndexOf( m_hardware_info_open.low_level_threshold, value ) < 0) { throw new ExceptionLevelThreshold( value ); }
				Sim.LowLevelThreshold = value;
			}
		}

		public byte HighLevelThreshold {
			get { return Sim.HighLevelThreshold; }
			set {
				if (Array.IndexOf( m_hardware_info_open.high_level_threshold, value ) < 0) { throw new ExceptionLevelThreshold( value ); }
				Sim.HighLevelThreshold = value;
			}
		}

		/// Vcc the board supplies to the bus in mV (0: off)
		public ushort I2cVccSupply {
			get { return Sim.I2cVccSupply; }
			set {
				if (Array.IndexOf( m_hardware_info_open.i2c_vcc_supply, value ) < 0) { throw new ExceptionI2cVccSupply( value ); }
				Sim.I2cVccSupply = value;
			}
		}

		/// Vcc measured on the bus in mV: the supply, or the simulated target's own 3.3 V
		public ushort I2cVcc { get { return Sim.I2cVccSupply != 0 ? Sim.I2cVccSupply : (ushort)3300; } }

		/// State of the bus lines
		public I2cBusStates I2cBusState { get {
				SimulatedBoard sim = Sim;
				if (!sim.SclLevel) {
					return sim.SdaLevel ? I2cBusStates.I2C_BUS_STATE_SCL_LOW : I2cBusStates.I2C_BUS_STATE_SCL_SDA_LOW;
				}
				return sim.SdaLevel ? I2cBusStates.I2C_BUS_STATE_NORMAL : I2cBusStates.I2C_BUS_STATE_SDA_LOW;
			}
		}

		/// Load of the bus in percent; 255: not measured (the board has no bus load measurement)
		public byte I2cBusLoad { get { return 255; } }

		public BusTypes BusType {
			get { return Sim.BusTypeSmb ? BusTypes.BUS_TYPE_SMB : BusTypes.BUS_TYPE_I2C; }
			set { Sim.BusTypeSmb = value == BusTypes.BUS_TYPE_SMB; }
		}

		public bool StartActivatesTestpin { get { return Sim.StartActivatesTestpin; } set { Sim.StartActivatesTestpin = value; } }
		public bool StopActivatesTestpin { get { return Sim.StopActivatesTestpin; } set { Sim.StopActivatesTestpin = value; } }
		public bool AckActivatesTestpin { get { return Sim.AckActivatesTestpin; } set { Sim.AckActivatesTestpin = value; } }
		public bool NackActivatesTestpin { get { return Sim.NackActivatesTestpin; } set { Sim.NackActivatesTestpin = value; } }
		public bool ErrorActivatesTestpin { get { return Sim.ErrorActivatesTestpin; } set { Sim.ErrorActivatesTestpin = value; } }

		/// Appends the level of each output testpin
		public void GetOutputTestpin( List<bool> levels ) { levels.AddRange( Sim.OutputTestpinLevels ); }

		/// Drives the output testpins (one level a testpin)
		public void SetOutputTestpin( List<bool> levels ) { levels.CopyTo( 0, Sim.OutputTestpinLevels, 0, Math.Min( levels.Count, Sim.OutputTestpinLevels.Length ) ); }

		/// Appends the level of each input testpin
		public void GetInputTestpin( List<bool> levels ) { levels.AddRange( Sim.InputTestpinLevels ); }

		private void CheckTermination( uint value ) {
			if (Array.IndexOf( m_hardware_info_open.termination, value ) < 0) { throw new ExceptionTermination( value ); }
		}

		private void CheckPullUpCurrent( uint value ) {
			if (value > m_hardware_info_open.pull_up_current_max) { throw new ExceptionTermination( value ); }
		}
#endregion
#region Private members
		private string m_scheduler_ip_address;
		private ushort m_scheduler_ip_port;
		private HardwareInfo m_hardware_info_open;
		private NegativeTester m_negative_tester_managed;
#endregion
	}
}

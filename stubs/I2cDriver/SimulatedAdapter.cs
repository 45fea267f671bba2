// Stand-in for the USB I2C adapter itself (a device that is not here) and for its native driver's
// work. One simulated DUMMY board; its bus holds one memory slave (256 bytes, 7 bit address from
// the setting I2CAPI_SIM_SLAVE_ADDRESS, default 0x50; SMBus PEC and ARP capable); every other
// address NACKs. Every byte on the bus is recorded as tracer messages with timestamps and as
// SCL/SDA levels, the samples the ADC delivers. Nothing here is canned: all is computed from what
// the master sent. The board has no licence: only a test's own SetLicense call sets a flag.
using System;
using System.Collections.Generic;

namespace brabevex.I2cApi.Cpp
{
	/// The simulated adapters attached to this machine
	public static class SimulatedAdapter
	{
		static readonly List<SimulatedBoard> s_boards = new List<SimulatedBoard> { new SimulatedBoard( 0x0001 ) };

		/// The attached boards
		public static IList<SimulatedBoard> Boards { get { return s_boards; } }

		/// The memory slave's 7 bit address the setting gives (environment I2CAPI_SIM_SLAVE_ADDRESS, hex)
		public static ushort SlaveAddress { get {
				string s = Environment.GetEnvironmentVariable( "I2CAPI_SIM_SLAVE_ADDRESS" );
				return string.IsNullOrEmpty( s ) ? (ushort)0x50 : Convert.ToUInt16( s, 16 );
			}
		}
	}

	/// One simulated board: bus, memory slave, tracer record and ADC samples
	public sealed partial class SimulatedBoard
	{
		public const string BoardTypeName = "DUMMY";
		/// Timestamp ticks per second
		public const uint Timebase = 100000000;
		/// SMBus Device Default Address (ARP)
		public const byte ArpAddress = 0x61;

		public SimulatedBoard( ushort serial_number ) {
			SerialNumber = serial_number;
			Udid = new byte[] { 0x81, 0x08, 0x12, 0x34, 0x00, 0x01, 0x00, 0x04, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, (byte)serial_number };
		}

		public readonly ushort SerialNumber;
		public readonly byte[] Memory = new byte[256];
		/// UDID of the memory slave (dynamic volatile address, PEC supported)
		public readonly byte[] Udid;
		public bool IsOpen;
		public uint Bitrate = 100000;
		public bool BusTypeSmb;
		public uint TerminationScl = 0xFFFFFFFF, TerminationSda = 0xFFFFFFFF;
		public byte LowLevelThreshold = 30, HighLevelThreshold = 70;
		public ushort I2cVccSupply;
		public bool StartActivatesTestpin, StopActivatesTestpin, AckActivatesTestpin, NackActivatesTestpin, ErrorActivatesTestpin;
		/// Levels of the output testpins the board drives and of its input testpins (not wired: low)
		public readonly bool[] OutputTestpinLevels = new bool[2], InputTestpinLevels = new bool[2];
		public bool TracerEnabled;

		// What the board's hardware offers
		public readonly uint[] Terminations = { 0xFFFFFFFF, 10000, 4700, 2200, 1000 };
		public readonly byte[] LowLevelThresholds = { 20, 30, 40 };
		public readonly byte[] HighLevelThresholds = { 60, 70, 80 };
		public readonly ushort[] VccSupplies = { 0, 3300, 5000 };
		public readonly uint[] AdcSamplingRates = { 400000, 1600000, 4000000 };
		public readonly uint[] MasterBitrates = { 10000, 100000, 400000 };
		public readonly uint[] MasterBitratesHs = { };
		public uint AdcSamplingRate = 400000;

#region Licences
		readonly Dictionary<string, bool> m_licenses = new Dictionary<string, bool>();

		/// A licence flag of the board (tracer, master, adc, negative_tester, bus_type_smb,
		/// demo_license, labview, flasher, dorlenex): the stand-in has none.
		public bool HasLicense( string name ) {
			bool v;
			return m_licenses.TryGetValue( name, out v ) && v;
		}

		/// Sets a licence flag. For tests only, to try what stands behind a check; nothing in the
		/// program, its settings or its build calls this.
		public void SetLicense( string name, bool value ) { m_licenses[name] = value; }

		/// The licence codes written to the board, as written: the stand-in grants nothing by them.
		public readonly List<byte[]> StoredLicenseData = new List<byte[]>();
#endregion
#region Bus
		ushort m_slave_address = SimulatedAdapter.SlaveAddress;
		bool m_arp_resolved;
		bool m_in_frame, m_expect_address, m_selected, m_read, m_arp, m_have_command;
		byte m_pointer, m_crc, m_command;
		readonly List<byte> m_arp_rx = new List<byte>();
		int m_arp_tx;
		ulong m_time;

		/// Levels of the bus lines (true: high)
		public bool SclLevel = true, SdaLevel = true;

		/// The memory slave's current address (ARP may assign another)
		public ushort SlaveAddress { get { return m_slave_address; } }

		/// START (or repeated START)
		public void Start() {
			if (!m_in_frame) { m_crc = 0; }
			m_in_frame = true; m_expect_address = true; m_selected = false; m_arp_tx = 0;
			Levels( true, true, 1 ); Levels( true, false, 1 ); Levels( false, false, 1 );
			m_hidden = false;
			Record( STracerMessage.Type.MSG_FRAME_START, 0, STracerMessage.Confirmation.DATA_CONFIRMATION_NONE );
		}

		/// The master writes a byte; returns true when the slave ACKs it
		public bool Write( byte data ) {
			bool ack = false;
			m_crc = Crc8( m_crc, data );
			if (m_expect_address) {
				m_expect_address = false;
				m_read = (data & 1) != 0;
				if (!TracedAddresses[data >> 1] && TracerEnabled) {
					lock (m_trace) { if (m_trace.Count > 0) { m_trace.RemoveAt( m_trace.Count - 1 ); } }
					m_hidden = true;
				}
				m_arp = (data >> 1) == ArpAddress;
				// A resolved ARP device does not answer the general Get UDID any more.
				m_ram = SlaveRamEnabled && (data >> 1) == SlaveRamAddress;
				m_selected = (m_arp && !(m_read && m_command == 0x03 && m_arp_resolved)) || m_ram || (data >> 1) == m_slave_address;
				if (!m_read) { m_have_command = false; m_arp_rx.Clear(); }
				ack = m_selected;
			} else if (m_selected && !m_read) {
				ack = true;
				if (m_arp) {
					ArpReceive( data );
				} else if (!m_have_command) {
					Pointer() = data;
					m_have_command = true;
				} else {
					SelectedMemory[Pointer()++] = data;
				}
			}
			Byte( data, ack );
			return ack;
		}

		/// The master reads a byte and answers ACK (true) or NACK
		public byte Read( bool ack ) {
			byte data = 0xFF;
			if (m_selected && m_read) {
				data = m_arp ? ArpTransmit() : SelectedMemory[Pointer()++];
			}
			m_crc = Crc8( m_crc, data );
			Byte( data, ack );
			return data;
		}

		/// The master reads the slave's PEC: the CRC-8 of every byte of this frame
		public byte ReadPec() {
			byte pec = m_selected && m_read ? m_crc : (byte)0xFF;
			m_crc = Crc8( m_crc, pec );
			Byte( pec, false );
			return pec;
		}

		/// The master sends its PEC; the slave ACKs when it matches its own
		public bool WritePec( byte pec ) {
			bool ack = m_selected && !m_read && pec == m_crc;
			if (m_arp && ack) { ArpCommit(); }
			m_crc = Crc8( m_crc, pec );
			Byte( pec, ack );
			return ack;
		}

		/// STOP
		public void Stop() {
			Levels( false, false, 1 ); Levels( true, false, 1 ); Levels( true, true, 1 );
			Record( STracerMessage.Type.MSG_FRAME_STOP, 0, STracerMessage.Confirmation.DATA_CONFIRMATION_NONE );
			m_in_frame = false; m_selected = false; m_hidden = false;
			if (m_adc_armed && m_scl.Count > 0) {
				m_adc_armed = false;
				AdcCompleted = true;
				AdcTimestampStop = m_time;
				if (AdcSamplingCompleted != null) { AdcSamplingCompleted(); }
			}
		}

		/// SMBus CRC-8 (x^8 + x^2 + x + 1)
		public static byte Crc8( byte crc, byte data ) {
			crc ^= data;
			for (int i = 0; i < 8; ++i) {
				crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
			}
			return crc;
		}

		// ARP commands (SMBus 2.0): 0x01 prepare, 0x02 reset, 0x03 get UDID, 0x04 assign address;
		// directed to the slave's address: address << 1 reset, (address << 1) | 1 get UDID
		void ArpReceive( byte data ) {
			if (!m_have_command) { m_command = data; m_have_command = true; } else { m_arp_rx.Add( data ); }
		}

		byte ArpTransmit() {
			if ((m_command != 0x03 || m_arp_resolved) && m_command != ((m_slave_address << 1) | 1)) { return 0xFF; }
			int i = m_arp_tx++;
			if (i == 0) { return 17; }
			if (i <= 16) { return Udid[i - 1]; }
			return (byte)((m_slave_address << 1) | 1);
		}

		void ArpCommit() {
			if (m_command == 0x01 || m_command == 0x02 || m_command == m_slave_address << 1) {
				m_arp_resolved = false;
			} else if (m_command == 0x04 && m_arp_rx.Count == 18 && m_arp_rx[0] == 17) {
				for (int i = 0; i < 16; ++i) {
					if (m_arp_rx[i + 1] != Udid[i]) { return; }
				}
				m_slave_address = (ushort)(m_arp_rx[17] >> 1);
				m_arp_resolved = true;
			}
		}
#endregion
#region Tracer and ADC
		readonly List<STracerMessage> m_trace = new List<STracerMessage>();
		readonly List<byte> m_scl = new List<byte>(), m_sda = new List<byte>();
		bool m_adc_armed, m_hidden;

		/// The tracer records the frames of these 7 bit addresses
		public readonly bool[] TracedAddresses = NewTracedAddresses();

		static bool[] NewTracedAddresses() { bool[] a = new bool[128]; for (int i = 0; i < a.Length; ++i) { a[i] = true; } return a; }

		ulong m_next_sample;

		/// The ADC has sampled a whole frame
		public bool AdcCompleted;

		/// Timestamps of the first and the last sample
		public ulong AdcTimestampStart, AdcTimestampStop;

		/// Raised when the ADC has sampled a whole frame
		public event Action AdcSamplingCompleted;

		/// Arms the ADC: the bus is sampled from now up to the end of the next frame
		public void AdcStart() {
			m_scl.Clear(); m_sda.Clear(); AdcCompleted = false; m_adc_armed = true;
			m_next_sample = m_time;
			AdcTimestampStart = m_time;
		}

		/// Cancels sampling
		public void AdcCancel() { m_adc_armed = false; }

		/// The samples (SCL, SDA; 0 = low, 255 = high), one every 1/AdcSamplingRate s
		public void AdcGetData( List<byte> scl, List<byte> sda ) { scl.AddRange( m_scl ); sda.AddRange( m_sda ); }

		/// Changes of the input testpins (none: nothing drives them on the simulated bus)
		public int InputTestpinChanges( System.Collections.IList into, int max ) { return 0; }

		/// Takes up to max recorded tracer messages (recorded while the tracer is enabled)
		/// Closing the board stops its tracer and drops what nobody received
		public void StopTracer() {
			TracerEnabled = false;
			lock (m_trace) { m_trace.Clear(); }
		}

		/// (the bus may be driven from another thread than the one receiving: the record is locked)
		public List<STracerMessage> ReceiveMessages( int max ) {
			lock (m_trace) {
				int n = Math.Min( max, m_trace.Count );
				List<STracerMessage> msgs = m_trace.GetRange( 0, n );
				m_trace.RemoveRange( 0, n );
				return msgs;
			}
		}

		void Byte( byte data, bool ack ) {
			for (int i = 7; i >= 0; --i) { Bit( ((data >> i) & 1) != 0 ); }
			Bit( !ack );
			Record( STracerMessage.Type.MSG_FRAME_DATA, data, ack ? STracerMessage.Confirmation.DATA_CONFIRMATION_ACK : STracerMessage.Confirmation.DATA_CONFIRMATION_NACK );
		}

		void Bit( bool sda ) {
			Levels( false, sda, 1 ); Levels( true, sda, 2 ); Levels( false, sda, 1 );
		}

		/// The lines hold these levels for quarters of a bit time
		void Levels( bool scl, bool sda, int quarters ) {
			SclLevel = scl; SdaLevel = sda;
			m_time += (ulong)quarters * Timebase / Bitrate / 4;
			while (m_adc_armed && m_next_sample < m_time) {
				m_scl.Add( scl ? (byte)255 : (byte)0 );
				m_sda.Add( sda ? (byte)255 : (byte)0 );
				m_next_sample += Timebase / AdcSamplingRate;
			}
		}

		void Record( STracerMessage.Type type, byte data, STracerMessage.Confirmation confirmation ) {
			if (!TracerEnabled || m_hidden) { return; }
			STracerMessage msg = new STracerMessage();
			msg.type = type;
			msg.data = data;
			msg.confirmation = confirmation;
			msg.timestamp.hi = (uint)(m_time >> 32);
			msg.timestamp.low = (uint)m_time;
			lock (m_trace) { m_trace.Add( msg ); }
		}
#endregion
	}
}
